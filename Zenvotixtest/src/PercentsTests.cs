/*
 * Checks that IPercents.Mpercents turns a percentage into a fraction by dividing it by 100, for
 * both int and double inputs. The double results are compared exactly.
 */
using Zenvotix.lib.Interfaces;
using Zenvotix.lib.Maths;
using Xunit;

namespace Zenvotix.test
{
    public class PercentsTests
    {
        IPercents percents = new Percents();

        [Fact]
        public void Percent_Ints_ReturnsCorrectValue()
        {
            int value = 100;
            double expected = 1.0;

            // 100 is the whole, so 100 maps to 1.0 and 50 maps to 0.5.
            double result = percents.Mpercents(value);

            Assert.Equal(expected, result);

            value = 50;
            expected = 0.5;

            result = percents.Mpercents(value);

            Assert.Equal(expected, result);

            value = 0;
            expected = 0.0;

            result = percents.Mpercents(value);

            Assert.Equal(expected, result);

            // No range check is expected. Negative percentages and those above 100 are divided
            // through as well, so -50 gives -0.5 and 200 gives 2.0.
            value = -50;
            expected = -0.5;

            result = percents.Mpercents(value);

            Assert.Equal(expected, result);

            value = 200;
            expected = 2.0;

            result = percents.Mpercents(value);

            Assert.Equal(expected, result);
        }

        [Fact]
        public void Percent_Doubles_ReturnsCorrectValue()
        {
            double value = 100.0;
            double expected = 1.0;

            double result = percents.Mpercents(value);

            Assert.Equal(expected, result);

            value = 50.0;
            expected = 0.5;

            result = percents.Mpercents(value);

            Assert.Equal(expected, result);

            value = 0.0;
            expected = 0.0;

            result = percents.Mpercents(value);

            Assert.Equal(expected, result);

            value = -50.0;
            expected = -0.5;

            result = percents.Mpercents(value);

            Assert.Equal(expected, result);

            value = 200.0;
            expected = 2.0;

            result = percents.Mpercents(value);

            Assert.Equal(expected, result);

            // A fractional percentage must also match exactly: 1.25 / 100 is expected as 0.0125,
            // compared with no tolerance.
            value = 1.25;
            expected = 0.0125;

            result = percents.Mpercents(value);

            Assert.Equal(expected, result);
        }
    }
}

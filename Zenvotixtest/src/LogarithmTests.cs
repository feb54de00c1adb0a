/*
 * Specifies ILogarithm.Mlogarithm, which takes the base first and the value second and must return
 * the exact exponent when the value is a power of the base. It must throw InvalidInput for a
 * negative value, a negative base, a base of 0 or a base of 1. Int, double and mixed argument
 * types are all covered.
 */
using Zenvotix.lib.Interfaces;
using Zenvotix.lib.Maths;
using Xunit;

namespace Zenvotix.test
{
    public class LogarithmTests
    {
        ILogarithm logarithm = new Logarithm();
        [Fact]
        public void Logarithm_ValidInts_ReturnsCorrectValue()
        {
            double value = 100;
            double baseValue = 10;
            double expected = 2;

            // Because the base comes first, this is log base 10 of 100, which is 2 because 10
            // squared is 100.
            double result = logarithm.Mlogarithm(baseValue, value);

            Assert.Equal(expected, result);
            // Integer literals are passed in directly; 10 cubed is 1000, so the exact result 3 is
            // required.
            Assert.Equal(3, logarithm.Mlogarithm(10, 1000));
        }

        [Fact]
        public void Logarithm_ValidDoubles_ReturnsCorrectValue()
        {
            double value = 100.0;
            double baseValue = 10.0;
            double expected = 2.0;

            double result = logarithm.Mlogarithm(baseValue, value);

            Assert.Equal(expected, result);
        }

        [Fact]
        public void Logarithm_NegativeInts_ThrowsInvalidInput()
        {
            int value = -100;
            int baseValue = 10;
            // The three negative cases are asserted one by one, so an implementation that checks
            // only the value, or only the base, fails at least one of them.
            Assert.Throws<InvalidInput>(() => logarithm.Mlogarithm(baseValue, value));

            value = 100;
            baseValue = -10;
            Assert.Throws<InvalidInput>(() => logarithm.Mlogarithm(baseValue, value));

            value = -100;
            baseValue = -10;
            Assert.Throws<InvalidInput>(() => logarithm.Mlogarithm(baseValue, value));

        }

        [Fact]
        public void Logarithm_NegativeDoubles_ThrowsInvalidInput()
        {
            double value = -100.0;
            double baseValue = 10.0;
            Assert.Throws<InvalidInput>(() => logarithm.Mlogarithm(baseValue, value));

            value = 100.0;
            baseValue = -10.0;
            Assert.Throws<InvalidInput>(() => logarithm.Mlogarithm(baseValue, value));

            value = -100.0;
            baseValue = -10.0;
            Assert.Throws<InvalidInput>(() => logarithm.Mlogarithm(baseValue, value));

        }


        [Fact]
        public void Logarithm_ZeroBase_ThrowsInvalidInput()
        {
            double value = 100.0;
            double baseValue = 0.0;
            // No power of 0 equals 100, so a base of 0 must be rejected.
            Assert.Throws<InvalidInput>(() => logarithm.Mlogarithm(baseValue, value));
        }

        [Fact]
        public void Logarithm_OneBase_ThrowsInvalidInput()
        {
            double value = 100.0;
            double baseValue = 1.0;
            // Every power of 1 is 1, so 100 can never be reached and the base must be rejected.
            Assert.Throws<InvalidInput>(() => logarithm.Mlogarithm(baseValue, value));
        }

        [Fact]
        public void Logarithm_CombinationsOfValidIntsAndDoubles_ReturnCorrectValue()
        {
            int value = 100;
            double baseValue = 10.0;
            double expected = 2.0;

            double result = logarithm.Mlogarithm(baseValue, value);

            Assert.Equal(expected, result);

            double value2 = 100.0;
            int baseValue2 = 10;
            expected = 2.0;

            result = logarithm.Mlogarithm(baseValue2, value2);

            Assert.Equal(expected, result);

            // A value below 1 gives a negative result: 10 to the power -1 is 0.1, so exactly -1.0
            // is expected.
            double value3 = 0.1;
            int baseValue3 = 10;
            expected = -1.0;

            result = logarithm.Mlogarithm(baseValue3, value3);

            Assert.Equal(expected, result);
        }
    }
}

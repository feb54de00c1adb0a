/*
 * Pins down how an IExponential implementation must behave, using xUnit facts that call
 * Mexponential on an Exponential instance with int, double and mixed int/double arguments.
 * Successful cases are checked with exact Assert.Equal. The last fact requires OverflowException
 * whenever the true result is far outside the range of its type. xUnit creates a new instance of
 * the test class for each fact, so the field carries no state from one fact to the next.
 */
using System;
using Zenvotix.lib.Interfaces;
using Zenvotix.lib.Maths;
using Xunit;

namespace Zenvotix.test
{
    public class ExponentialTests
    {
        /// <summary>
        /// The field is typed as the interface, so every call goes through IExponential rather than
        /// through members that only the concrete class has.
        /// </summary>
        IExponential exponential = new Exponential();

        [Fact]
        public void Exponential_ValidInts_ReturnsCorrectValue()
        {
            // Each fact reuses the same locals and asserts pair by pair, so the first failing pair
            // ends the fact and the later pairs go unchecked.
            int baseValue = 2, exponent = 3;
            int expected = 8;

            int result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            baseValue = 3; exponent = 2;
            expected = 9;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            // 0 raised to the power 0 must give 1, and 0 raised to the power 1 must give 0.
            baseValue = 0; exponent = 0;
            expected = 1;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            baseValue = 0; exponent = 1;
            expected = 0;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            // A negative base with an odd exponent keeps its sign: -2 * -2 * -2 = -8.
            baseValue = -2; exponent = 3;
            expected = -8;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            // With int arguments and an int result, 4 to the power -1 must come out as 0, the
            // integer part of 0.25. The double fact below expects 0.25 for the same inputs.
            baseValue = 4; exponent = -1;
            expected = 0;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);
        }

        [Fact]
        public void Exponential_ValidDoubles_ReturnsCorrectValue()
        {
            double baseValue = 2.0, exponent = 3.0;
            double expected = 8.0;

            double result = exponential.Mexponential(baseValue, exponent);

            // Assert.Equal on doubles with no precision argument compares exactly, so results such
            // as 8.0 must be produced with no rounding error.
            Assert.Equal(expected, result);

            baseValue = 3.0; exponent = 2.0;
            expected = 9.0;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            baseValue = 0.0; exponent = 0.0;
            expected = 1.0;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            baseValue = 0.0; exponent = 1.0;
            expected = 0.0;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            baseValue = -2.0; exponent = 3.0;
            expected = -8.0;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            baseValue = 4.0; exponent = -1.0;
            expected = 0.25;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);
        }

        [Fact]
        public void Exponential_IntDoubleCombinations()
        {
            // Here the base is an int and the exponent a double, and the result is read into a
            // double. The expected values are the same as in the pure int and pure double facts.
            int baseValue = 2; double exponent = 3.0;
            double expected = 8.0;

            double result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            baseValue = 3; exponent = 2.0;
            expected = 9.0;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            baseValue = 0; exponent = 0.0;
            expected = 1.0;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);

            baseValue = 0; exponent = 1.0;
            expected = 0.0;

            result = exponential.Mexponential(baseValue, exponent);

            Assert.Equal(expected, result);
        }

        [Fact]
        public void Exponential_BigNumbers_ThrowsOverflowException()
        {
            int largeInt1 = int.MaxValue;
            int largeInt2 = 1000000;

            // Each pair here has a result far beyond its type's range, such as int.MaxValue to the
            // millionth power. Each call must throw OverflowException instead of returning a
            // value.
            Assert.Throws<OverflowException>(() => exponential.Mexponential(largeInt1, largeInt2));

            double largeDouble1 = double.MaxValue;
            double largeDouble2 = 1000000.0;

            Assert.Throws<OverflowException>(() => exponential.Mexponential(largeDouble1, largeDouble2));

            double largeDouble3 = double.MaxValue;
            int largeInt3 = 1000000;

            Assert.Throws<OverflowException>(() => exponential.Mexponential(largeDouble3, largeInt3));

            int largeInt4 = int.MaxValue;
            double largeDouble4 = 1000000.0;

            Assert.Throws<OverflowException>(() => exponential.Mexponential(largeInt4, largeDouble4));

            // Small bases with an exponent of int.MaxValue or double.MaxValue require overflow to
            // be caught when it comes from the exponent, not only from a huge base.
            int baseValue = 10; int largeExponent = int.MaxValue;

            Assert.Throws<OverflowException>(() => exponential.Mexponential(baseValue, largeExponent));

            double baseDouble = 10.0; int largeExponent2 = int.MaxValue;

            Assert.Throws<OverflowException>(() => exponential.Mexponential(baseDouble, largeExponent2));

            int baseValue3 = 10; double largeExponentDouble = double.MaxValue;

            Assert.Throws<OverflowException>(() => exponential.Mexponential(baseValue3, largeExponentDouble));

            double baseDouble2 = 10.0; double largeExponentDouble2 = double.MaxValue;

            Assert.Throws<OverflowException>(() => exponential.Mexponential(baseDouble2, largeExponentDouble2));
        }
    }
}

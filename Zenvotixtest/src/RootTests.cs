/*
 * Specifies IRoot.Mroot, which takes the value first and the degree of the root second and returns
 * the real root. Odd roots of negative values keep their sign, and a negative degree gives the
 * reciprocal root. A degree of 0, or an even degree with a negative value, must throw
 * InvalidInput. Int, double and mixed argument types are each checked.
 */
using Zenvotix.lib.Interfaces;
using Zenvotix.lib.Maths;
using Xunit;

namespace Zenvotix.test
{
    public class RootTests
    {
        IRoot root = new Root();
        [Fact]
        public void Root_ValidInts_ReturnsCorrectValue()
        {
            int value = 8;
            int rootValue = 3;
            int expected = 2;

            // The value comes first and the degree second, the reverse of the base-first order of
            // Mlogarithm. Mroot(8, 3) is the cube root of 8, which is 2.
            int result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);

            value = 16; rootValue = 4;
            expected = 2;

            result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);

            value = 0; rootValue = 1;
            expected = 0;

            result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);

            // An odd degree of a negative value has a real root: (-2) cubed is -8, so -2 is
            // expected rather than an error.
            value = -8; rootValue = 3;
            expected = -2;

            result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);

            // A negative degree means the reciprocal root, 1 / cbrt(8) = 0.5. With an int result,
            // that 0.5 must come out as 0.
            value = 8; rootValue = -3;
            expected = 0;

            result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);
        }

        [Fact]
        public void Root_ValidDoubles_ReturnsCorrectValue()
        {
            double value = 8.0;
            double rootValue = 3.0;
            double expected = 2.0;

            double result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);

            value = 16.0; rootValue = 4.0;
            expected = 2.0;

            result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);

            value = 0.0; rootValue = 1.0;
            expected = 0.0;

            result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);

            value = -8.0; rootValue = 3.0;
            expected = -2.0;

            result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);

            // These are the same inputs as the int case, but the double result keeps the full 0.5.
            value = 8.0; rootValue = -3.0;
            expected = 0.5;

            result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);
        }

        [Fact]
        public void Root_CombinationsOfIntsAndDoubles_ReturnCorrectValues()
        {
            int value = 8;
            double rootValue = 3.0;
            double expected = 2.0;

            double result = root.Mroot(value, rootValue);

            Assert.Equal(expected, result);

            int value2 = 16;
            double rootValue2 = 4.0;
            expected = 2.0;
            result = root.Mroot(value2, rootValue2);
            Assert.Equal(expected, result);

            // A degree of 1 returns the value unchanged, so 0 stays 0.
            double value3 = 0.0;
            int rootValue3 = 1;
            expected = 0.0;
            result = root.Mroot(value3, rootValue3);
            Assert.Equal(expected, result);

            double value4 = -8.0;
            int rootValue4 = 3;
            expected = -2.0;
            result = root.Mroot(value4, rootValue4);
            Assert.Equal(expected, result);

            double value5 = 8.0;
            int rootValue5 = -3;
            expected = 0.5;
            result = root.Mroot(value5, rootValue5);
            Assert.Equal(expected, result);
        }

        [Fact]
        public void Root_NegativeXAndEvenY_ThrowsInvalidInput()
        {
            // An even degree of a negative value has no real root, so degrees 4 and 2 must both
            // throw, whatever the argument types.
            double value = -8;
            double rootValue = 4;
            Assert.Throws<InvalidInput>(() => root.Mroot(value, rootValue));

            int value2 = -8;
            int rootValue2 = 2;
            Assert.Throws<InvalidInput>(() => root.Mroot(value2, rootValue2));

            double value3 = -16;
            int rootValue3 = 4;
            Assert.Throws<InvalidInput>(() => root.Mroot(value3, rootValue3));

            int value4 = -16;
            double rootValue4 = 2;
            Assert.Throws<InvalidInput>(() => root.Mroot(value4, rootValue4));
        }

        [Fact]
        public void Root_ZeroY_ThrowsInvalidInput()
        {
            // A degree of 0 would mean raising the value to 1/0, so it must throw InvalidInput
            // rather than return a number. Each int/double pairing is checked separately.
            int value = 8;
            int rootValue = 0;
            Assert.Throws<InvalidInput>(() => root.Mroot(value, rootValue));

            double value2 = 8.0;
            double rootValue2 = 0.0;
            Assert.Throws<InvalidInput>(() => root.Mroot(value2, rootValue2));


            int value3 = 8;
            double rootValue3 = 0.0;
            Assert.Throws<InvalidInput>(() => root.Mroot(value3, rootValue3));
            double value4 = 8.0;
            int rootValue4 = 0;
            Assert.Throws<InvalidInput>(() => root.Mroot(value4, rootValue4));
        }

    }
}

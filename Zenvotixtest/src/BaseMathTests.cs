/*
 * Exercises BaseMath through the IBaseMaths interface with xUnit facts for addition, subtraction,
 * multiplication, division, factorial and modulo across int, double and mixed operands. Each test
 * calls the shared field and then checks the runtime type of the returned value, the value itself,
 * or that a specific exception type is thrown. Floating results are compared only after rounding
 * both the actual and the expected value to 5 decimal places, so binary representation error does
 * not fail a correct result. The tests share no state beyond the field, and xUnit builds a new
 * class instance for each fact, so they can run in any order.
 */
using System;
using Zenvotix.lib.Interfaces;
using Zenvotix.lib.Maths;
using Xunit;

namespace Zenvotix.test;

public class BaseMathTests
{
    /// <summary>
    /// Typed as the interface so the tests reach only what IBaseMaths exposes; the literal argument
    /// types in each call decide which int or double overload is bound.
    /// </summary>
    private IBaseMaths zenvotixMath = new BaseMath();

    #region Add

    #region Ints

    [Fact]
    public void Add_PositiveInts_ReturnSumOfThoseInts()
    {
        var result = zenvotixMath.Add(1, 1);
        // The int result is boxed when passed to IsType, so this checks the actual return type of
        // the bound overload; an int addition returning long or double would fail here.
        Assert.IsType<int>(result);
        Assert.Equal(2, result);
    }

    [Fact]
    public void Add_NegativeInts_ReturnSumOfThoseInts()
    {
        var result = zenvotixMath.Add(-1, -1);
        Assert.IsType<int>(result);
        Assert.Equal(-2, result);
    }

    [Fact]
    public void Add_CombinationOfPositiveAndNegativeIntReturnsSumOfThoseInts()
    {
        // Each mixed-sign pair is tried in both argument orders, so a result that depends on which
        // argument is negative fails one of the checks.
        var result = zenvotixMath.Add(1, -1);
        Assert.IsType<int>(result);
        Assert.Equal(0, result);

        result = zenvotixMath.Add(-1, 1);
        Assert.IsType<int>(result);
        Assert.Equal(0, result);

        result = zenvotixMath.Add(-1, 2);
        Assert.IsType<int>(result);
        Assert.Equal(1, result);

        result = zenvotixMath.Add(2, -1);
        Assert.IsType<int>(result);
        Assert.Equal(1, result);
    }

    [Fact]
    public void Add_TooBigIntsWillCauseOverflowException()
    {
        // int.MaxValue + 1 would silently wrap to int.MinValue in unchecked C# arithmetic, so this
        // passes only if Add reports the overflow as OverflowException instead.
        Assert.Throws<OverflowException>(() => zenvotixMath.Add(Int32.MaxValue, 1));

        Assert.Throws<OverflowException>(() => zenvotixMath.Add(Int32.MinValue, -1));
        // 2,000,000,000 + 2,000,000,000 = 4,000,000,000, well above int.MaxValue of 2,147,483,647,
        // so overflow is checked away from the exact boundary too.
        Assert.Throws<OverflowException>(() => zenvotixMath.Add(2000000000, 2000000000));
    }

    #endregion

    #region Doubles

    [Fact]
    public void Add_TooBigFloatsWillCauseOverflowException()
    {
        // IEEE double addition never throws; it yields a finite value or infinity, so the double
        // overload of Add has to raise OverflowException itself for these to pass.
        Assert.Throws<OverflowException>(() => zenvotixMath.Add(Double.MaxValue, 1.0));

        Assert.Throws<OverflowException>(() => zenvotixMath.Add(Double.MinValue, -1.0));
    }

    [Fact]
    public void Add_AddTwoPositiveDoublesReturnsSumOfThoseNumbers_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Add(1.0, 1.0);
        Assert.IsType<double>(result);
        var expected = Math.Round(2.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        // In double arithmetic 1.1 + 1.2 is 2.3000000000000003, which rounds to 2.3 at 5 places
        // and so matches the expected value.
        result = zenvotixMath.Add(1.1, 1.2);
        expected = Math.Round(2.3, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Add_CombinationsOfIntAndDoublesWillReturntSumOfThoseNumbersInDouble_TestingOn5DecimalPlaces()
    {
        // Each call mixes an int and a double, and IsType<double> requires a double result
        // whichever position holds the int.
        var result = zenvotixMath.Add(1, 1.0);
        Assert.IsType<double>(result);
        var expected = Math.Round(2.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Add(1.0, 1);
        Assert.IsType<double>(result);
        expected = Math.Round(2.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Add(-1, 1.1);
        Assert.IsType<double>(result);
        // -1 + 1.1 comes out as 0.10000000000000009 in double, so only the rounding to 5 places
        // lets it equal 0.1.
        expected = Math.Round(0.1, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Add(1.1, -1);
        Assert.IsType<double>(result);
        expected = Math.Round(0.1, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Add(1, -1.1);
        Assert.IsType<double>(result);
        expected = Math.Round(-0.1, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Add(-1.1, 1);
        Assert.IsType<double>(result);
        expected = Math.Round(-0.1, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    #endregion

    #endregion

    #region Subtract

    #region Ints

    [Fact]
    public void Subtract_PositiveInts_ReturnDifferenceOfThoseInts()
    {
        // Equal operands must give exactly zero; the second call fixes the order as first minus
        // second, since 2 - 1 = 1 whereas 1 - 2 would be -1.
        var result = zenvotixMath.Subtract(1, 1);
        Assert.IsType<int>(result);
        Assert.Equal(0, result);

        result = zenvotixMath.Subtract(2, 1);
        Assert.Equal(1, result);
    }

    [Fact]
    public void Subtract_NegativeInts_ReturnDifferenceOfThoseInts()
    {
        var result = zenvotixMath.Subtract(-1, -1);
        Assert.IsType<int>(result);
        Assert.Equal(0, result);
        result = zenvotixMath.Subtract(-2, -1);
        Assert.Equal(-1, result);
    }

    [Fact]
    public void Subtract_NegativeAndPositiveInts_ReturnDifferenceOfThoseInts()
    {
        var result = zenvotixMath.Subtract(1, -1);
        Assert.IsType<int>(result);
        Assert.Equal(2, result);

        // -1 - 1 = -2, checking that a positive subtrahend lowers a negative minuend rather than
        // being added in magnitude.
        result = zenvotixMath.Subtract(-1, 1);
        Assert.Equal(-2, result);

        result = zenvotixMath.Subtract(-1, -1);
        Assert.Equal(0, result);
    }

    [Fact]
    public void Subtract_OfTooBigNumbersThrowsOverflowException()
    {
        // int.MaxValue - (-1) and int.MinValue - 1 each lie one past the int range; unchecked they
        // would wrap to int.MinValue and int.MaxValue respectively.
        Assert.Throws<OverflowException>(() => zenvotixMath.Subtract(int.MaxValue, -1));
        Assert.Throws<OverflowException>(() => zenvotixMath.Subtract(int.MinValue, 1));
        // -2,000,000,000 - 2,000,000,000 = -4,000,000,000, below int.MinValue of -2,147,483,648.
        Assert.Throws<OverflowException>(() => zenvotixMath.Subtract(-2000000000, 2000000000));
    }
    #endregion
    #region Doubles

    [Fact]
    public void Subtract_PositiveDoubles_ReturnDifferenceOfThoseDoubles_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Subtract(1.5, 1.5);
        Assert.IsType<double>(result);
        var expected = Math.Round(0.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        // 1.1 - 1.2 is about -0.09999999999999987 in double, so only the values rounded to 5
        // places match -0.1.
        result = zenvotixMath.Subtract(1.1, 1.2);
        expected = Math.Round(-0.1, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Subtract(1.2, 1.1);
        expected = Math.Round(0.1, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Subtract_NegativeDoubles_ReturnDifferenceOfThoseDoubles_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Subtract(-1.5, -1.5);
        Assert.IsType<double>(result);
        var expected = Math.Round(0.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Subtract(-1.1, -1.2);
        expected = Math.Round(0.1, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Subtract_NegativeAndPositiveDoubles_ReturnDifferenceOfThoseDoubles_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Subtract(1.5, -1.5);
        Assert.IsType<double>(result);
        var expected = Math.Round(3.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        // -1.1 - 1.2 is the negation of 1.1 + 1.2, so the same rounding that matched 2.3 is what
        // matches -2.3 here.
        result = zenvotixMath.Subtract(-1.1, 1.2);
        expected = Math.Round(-2.3, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Subtract_DoublesAndInts_ReturnDifferenceOfThoseDoublesAndInts_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Subtract(1, 1.0);
        Assert.IsType<double>(result);
        var expected = Math.Round(0.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Subtract(1.0, 1);
        Assert.IsType<double>(result);
        expected = Math.Round(0.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        // -1 - 1.1 = -2.1 and 1.1 - (-1) = 2.1 check that the int keeps its sign after conversion
        // and that operand order is preserved.
        result = zenvotixMath.Subtract(-1, 1.1);
        Assert.IsType<double>(result);
        expected = Math.Round(-2.1, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Subtract(1.1, -1);
        Assert.IsType<double>(result);
        expected = Math.Round(2.1, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }
    #endregion
    #endregion

    #region Multiply

    #region Ints

    [Fact]
    public void Multiply_PositiveInts_ReturnsCorrectProduct()
    {
        var result = zenvotixMath.Multiply(1, 2);
        Assert.Equal(2, result);

        result = zenvotixMath.Multiply(2, 3);
        Assert.Equal(6, result);

        // A zero in either position must give 0, so a product that handles zero for only one
        // operand would be caught.
        result = zenvotixMath.Multiply(3, 0);
        Assert.Equal(0, result);

        result = zenvotixMath.Multiply(0, 3);
        Assert.Equal(0, result);
    }

    [Fact]
    public void Multiply_NegativeInts_ReturnsCorrectProduct()
    {
        var result = zenvotixMath.Multiply(-1, -2);
        Assert.Equal(2, result);

        result = zenvotixMath.Multiply(-2, -3);
        Assert.Equal(6, result);
    }

    [Fact]
    public void Multiply_PositiveAndNegativeInts_ReturnsCorrectProduct()
    {
        var result = zenvotixMath.Multiply(-1, 2);
        Assert.Equal(-2, result);

        result = zenvotixMath.Multiply(2, -3);
        Assert.Equal(-6, result);

        // With int there is no negative zero, so -3 × 0 compares exactly with 0.
        result = zenvotixMath.Multiply(-3, 0);
        Assert.Equal(0, result);

        result = zenvotixMath.Multiply(0, -3);
        Assert.Equal(0, result);
    }

    [Fact]
    public void Multiply_TooBigIntsWillCauseOverflowException()
    {
        // Unchecked, int.MaxValue × 2 wraps to -2 and int.MinValue × 2 and int.MinValue × -2 both
        // wrap to 0, so only an explicit overflow check makes these throw.
        Assert.Throws<OverflowException>(() => zenvotixMath.Multiply(int.MaxValue, 2));
        Assert.Throws<OverflowException>(() => zenvotixMath.Multiply(int.MinValue, 2));
        Assert.Throws<OverflowException>(() => zenvotixMath.Multiply(int.MaxValue, -2));
        Assert.Throws<OverflowException>(() => zenvotixMath.Multiply(int.MinValue, -2));
        // 50,000 × 50,000 = 2,500,000,000, just above int.MaxValue, so overflow is also required
        // for ordinary-looking operands.
        Assert.Throws<OverflowException>(() => zenvotixMath.Multiply(50000, 50000));
    }
    #endregion
    #region Doubles
    [Fact]
    public void Multiply_TooBigDoublesWillCauseOverflowException()
    {
        // Under IEEE rules double.MaxValue × 2 is positive infinity and double.MinValue × 2
        // negative infinity, with no exception, so Multiply must turn the out-of-range product
        // into OverflowException.
        Assert.Throws<OverflowException>(() => zenvotixMath.Multiply(double.MaxValue, 2));
        Assert.Throws<OverflowException>(() => zenvotixMath.Multiply(double.MinValue, 2));
        Assert.Throws<OverflowException>(() => zenvotixMath.Multiply(double.MaxValue, -2));
        Assert.Throws<OverflowException>(() => zenvotixMath.Multiply(double.MinValue, -2));
    }
    
    [Fact]
    public void Multiply_PositiveDoubles_ReturnCorrectProduct()
    {
        // 1.5 × 2.5 = 3.75 is exact in binary, so the rounding changes nothing here and only keeps
        // every double comparison in the same form.
        var result = zenvotixMath.Multiply(1.5, 2.5);
        Assert.IsType<double>(result);
        var expected = Math.Round(3.75, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Multiply(2.0, 3.0);
        expected = Math.Round(6.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Multiply(3.0, 0.0);
        expected = Math.Round(0.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Multiply(0.0, 3.0);
        expected = Math.Round(0.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Multiply_NegativeDoubles_ReturnCorrectProduct()
    {
        var result = zenvotixMath.Multiply(-1.5, -2.5);
        Assert.IsType<double>(result);

        var expected = Math.Round(3.75, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Multiply(-2.0, -3.0);
        expected = Math.Round(6.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Multiply_PositiveAndNegativeDoubles_ReturnCorrectProduct()
    {
        var result = zenvotixMath.Multiply(-1.5, 2.5);
        Assert.IsType<double>(result);
        var expected = Math.Round(-3.75, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Multiply(2.0, -3.0);
        expected = Math.Round(-6.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        // -3.0 × 0.0 is negative zero in IEEE arithmetic; -0.0 == 0.0 holds in C#, and the test
        // expects it to match 0.0.
        result = zenvotixMath.Multiply(-3.0, 0.0);
        expected = Math.Round(0.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Multiply(0.0, -3.0);
        expected = Math.Round(0.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Multiply_CombinationOfDoubleAndInt_ReturnCorrectProduct()
    {
        // Each position takes the int in turn, and IsType<double> requires a double product either
        // way.
        var result = zenvotixMath.Multiply(1, 2.5);
        Assert.IsType<double>(result);
        var expected = Math.Round(2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Multiply(2.5, 1);
        Assert.IsType<double>(result);
        expected = Math.Round(2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Multiply(-1, 2.5);
        Assert.IsType<double>(result);
        expected = Math.Round(-2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Multiply(2.5, -1);
        Assert.IsType<double>(result);
        expected = Math.Round(-2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }
    #endregion
    #endregion

    #region Divide
    #region Ints

    [Fact]
    public void Divide_PositiveInts_ReturnsCorrectQuotient_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Divide(2, 1);
        Assert.IsType<double>(result);
        var expected = Math.Round(2.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        // Divide(5, 2) must give 2.5 rather than the truncated 2 of C# integer division, which is
        // why the int case is compared as a double.
        result = zenvotixMath.Divide(5, 2);
        expected = Math.Round(2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Divide_NegativeInts_ReturnsCorrectQuotient_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Divide(-2, -1);
        Assert.IsType<double>(result);
        var expected = Math.Round(2.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        // Two negative operands must give the positive quotient 2.5.
        result = zenvotixMath.Divide(-5, -2);
        expected = Math.Round(2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Divide_NegativeAndPositveInts_ReturnsCorrectQuotient_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Divide(-2, 1);
        Assert.IsType<double>(result);
        var expected = Math.Round(-2.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        // 5 / -2 and -5 / 2 both give -2.5, covering a negative sign in either position.
        result = zenvotixMath.Divide(5, -2);
        expected = Math.Round(-2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Divide(-5, 2);
        expected = Math.Round(-2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    #endregion

    [Fact]
    public void Divide_TooBigDoublesWillCauseOverflowException()
    {
        // Dividing by 0.5 doubles the magnitude, so double.MaxValue / 0.5 would be infinity under
        // IEEE; the test requires OverflowException instead, for every sign of numerator and
        // divisor.
        Assert.Throws<OverflowException>(() => zenvotixMath.Divide(double.MaxValue, 0.5));
        Assert.Throws<OverflowException>(() => zenvotixMath.Divide(double.MinValue, 0.5));
        Assert.Throws<OverflowException>(() => zenvotixMath.Divide(double.MaxValue, -0.5));
        Assert.Throws<OverflowException>(() => zenvotixMath.Divide(double.MinValue, -0.5));
    }

    #region Doubles

    [Fact]
    public void Divide_PositiveDoubles_ReturnsCorrectQuotient_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Divide(2.0, 1.0);
        Assert.IsType<double>(result);
        var expected = Math.Round(2.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Divide(5.0, 2.0);
        expected = Math.Round(2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Divide_NegativeDoubles_ReturnsCorrectQuotient_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Divide(-2.0, -1.0);
        Assert.IsType<double>(result);
        var expected = Math.Round(2.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Divide(-5.0, -2.0);
        expected = Math.Round(2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }

    [Fact]
    public void Divide_NegativeAndPositiveDoubles_ReturnsCorrectQuotient_TestingOn5DecimalPlaces()
    {
        var result = zenvotixMath.Divide(-2.0, 1.0);
        Assert.IsType<double>(result);
        var expected = Math.Round(-2.0, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Divide(5.0, -2.0);
        expected = Math.Round(-2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);

        result = zenvotixMath.Divide(-5.0, 2.0);
        expected = Math.Round(-2.5, 5);
        result = Math.Round(result, 5);
        Assert.Equal(expected, result);
    }
    #endregion
    #region DivideByZeroException
    [Fact]
    public void Divide_DivisionByZero_ThrowsDivideByZeroException()
    {

        // The type is qualified with lib.Maths because both System and Zenvotix.lib.Maths are
        // imported and each has a DivideByZeroException, so the bare name would be ambiguous.
        // Assert.Throws matches the exact type, so throwing System.DivideByZeroException would
        // fail these checks.
        Assert.Throws<lib.Maths.DivideByZeroException>(() => zenvotixMath.Divide(2, 0));
        Assert.Throws<lib.Maths.DivideByZeroException>(() => zenvotixMath.Divide(-1, 0));

        // IEEE double division by 0.0 yields infinity without throwing, so the double path has to
        // check the divisor itself.
        Assert.Throws<lib.Maths.DivideByZeroException>(() => zenvotixMath.Divide(5.0, 0.0));
        Assert.Throws<lib.Maths.DivideByZeroException>(() => zenvotixMath.Divide(-5.0, 0.0));

        // A double numerator with an int zero, and below an int numerator with a double zero, so
        // every operand-type mix must reject a zero divisor.
        Assert.Throws<lib.Maths.DivideByZeroException>(() => zenvotixMath.Divide(2.0, 0));
        Assert.Throws<lib.Maths.DivideByZeroException>(() => zenvotixMath.Divide(-1.0, 0));

        Assert.Throws<lib.Maths.DivideByZeroException>(() => zenvotixMath.Divide(5, 0.0));
        Assert.Throws<lib.Maths.DivideByZeroException>(() => zenvotixMath.Divide(-5, 0.0));
    }
    #endregion
    #endregion

    [Fact]
    public void Factorial_OnIntsReturnValidResolut()
    {
        var result = zenvotixMath.Factorial(0);
        // 0! is 1 by definition, and IsType pins the return type to the unsigned 128-bit UInt128
        // for every input.
        Assert.IsType<UInt128>(result);
        Assert.Equal((UInt128)1, result);

        result = zenvotixMath.Factorial(1);
        Assert.Equal((UInt128)1, result);

        result = zenvotixMath.Factorial(2);
        Assert.Equal((UInt128)2, result);

        result = zenvotixMath.Factorial(3);
        Assert.Equal((UInt128)6, result);

        result = zenvotixMath.Factorial(4);
        Assert.Equal((UInt128)24, result);
    }

    [Fact]
    public void Factorial_OverflowExceptionOnTooBigNumber()
    {
        // 34! is about 2.95 × 10^38 and still fits under UInt128.MaxValue of about 3.40 × 10^38,
        // while 35! is about 1.03 × 10^40, so 35 is the smallest input whose factorial cannot fit.
        Assert.Throws<OverflowException>(() => zenvotixMath.Factorial(35));
    }

    [Fact]
    public void Factorial_InvalidInputExceptionOnNegativeNumber()
    {
        // A negative input must be refused with the library's InvalidInput exception instead of
        // returning a value.
        Assert.Throws<lib.Maths.InvalidInput>(() => zenvotixMath.Factorial(-1));
    }

    [Fact]
    public void Factorial_ThorwsInvalidInputExceptionOnDouble()
    {
        // 1.5 has no implicit conversion to an integer type, so this call binds to a
        // double-accepting member, and that path must reject 1.5 with InvalidInput.
        Assert.Throws<lib.Maths.InvalidInput>(() => zenvotixMath.Factorial(1.5));
    }

    [Fact]
    public void Modulo_Ints()
    {
        var result = zenvotixMath.Modulo(2, 1);
        Assert.IsType<int>(result);
        Assert.Equal(0, result);

        result = zenvotixMath.Modulo(4, 3);
        Assert.Equal(1, result);

        // The expected values follow C#'s % rule, where the remainder takes the sign of the
        // dividend: -4 % 3 = -1, 4 % -3 = 1, -4 % -3 = -1, whereas a floored modulo would give 2,
        // -2 and -1.
        result = zenvotixMath.Modulo(-4, 3);
        Assert.Equal(-1, result);

        result = zenvotixMath.Modulo(4, -3);
        Assert.Equal(1, result);

        result = zenvotixMath.Modulo(-4, -3);
        Assert.Equal(-1, result);
    }

    [Fact]
    public void Modulo_DivideByZeroExceptionOnDivisionByZero()
    {
        // The library's own DivideByZeroException is expected; C# int % 0 throws
        // System.DivideByZeroException, which Assert.Throws would not accept as the exact type.
        Assert.Throws<lib.Maths.DivideByZeroException>(() => zenvotixMath.Modulo(1, 0));
    }

    [Fact]
    public void Modulo_InvalidInputExceptionOnDoubles()
    {
        // Modulo on doubles is refused with InvalidInput even where C# would compute it, as 1.5 %
        // 1.5 would be 0.
        Assert.Throws<lib.Maths.InvalidInput>(() => zenvotixMath.Modulo(1.5, 1.5));
    }

    [Fact]
    public void Modulo_InvalidInputExceptionOnCombinationOfDoubleAndInt()
    {
        // Both orders of an int and a double must be refused, so a double in either argument
        // triggers InvalidInput.
        Assert.Throws<lib.Maths.InvalidInput>(() => zenvotixMath.Modulo(1.5, 1));
        Assert.Throws<lib.Maths.InvalidInput>(() => zenvotixMath.Modulo(1, 1.5));
    }
}

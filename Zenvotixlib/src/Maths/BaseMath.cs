/*
 * Performs arithmetic and integer remainder for every pairing of int and double operands, and
 * factorial for an int or a double. The methods are stateless apart from the protected presnost
 * field, which sets how many decimal places Math.Round keeps on each double result. Each method
 * guards its inputs before computing. Extreme operands raise System.OverflowException, zero
 * divisors raise this namespace's DivideByZeroException, and negative or fractional values raise
 * InvalidInput where a whole number is required. The int-only Add, Subtract and Multiply stay in
 * int and use checked arithmetic instead of rounding.
 */
using Zenvotix.lib.Interfaces;
using System;

namespace Zenvotix.lib.Maths
{
    // класс простой математики
    public class BaseMath : IBaseMaths
    {
        #region Переменые
        /// <summary>
        /// Number of decimal places kept by Math.Round on double results; 1.0 / 3 comes back as
        /// 0.3333333333.
        /// </summary>
        protected int presnost = 10;
        #endregion
        #region Конструкторы
        public BaseMath() { }
        #endregion
        #region Функторы
        /// <summary>
        /// Operands equal to Int32.MaxValue or Int32.MinValue are rejected up front, and the sum
        /// itself is checked, so 2000000000 + 2000000000 throws OverflowException instead of
        /// wrapping.
        /// </summary>
        public int Add(int x, int y)
        {
            // For int operands these comparisons match only the exact limits, so
            // Add(Int32.MaxValue, -1) throws even though the sum would fit.
            if (x >= Int32.MaxValue || y >= Int32.MaxValue || x <= Int32.MinValue || y <= Int32.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (checked(x + y));
            }
        }
        public double Add(int x, double y)
        {
            // NaN fails every comparison, so a NaN y passes this guard, and Math.Round returns
            // NaN.
            if (x >= Int32.MaxValue || y >= Double.MaxValue || x <= Int32.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Round((Convert.ToDouble(x) + y), presnost));
            }
        }
        public double Add(double x, int y)
        {
            if (x >= Double.MaxValue || y >= Int32.MaxValue || x <= Double.MinValue || y <= Int32.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Round((x + Convert.ToDouble(y)), presnost));
            }
        }
        public double Add(double x, double y)
        {
            // No finite double exceeds Double.MaxValue, so this check only catches the exact
            // extremes and infinities; a sum that reaches infinity is returned as is.
            if (x >= Double.MaxValue || y >= Double.MaxValue || x <= Double.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                // Rounding happens once, on the finished sum, so 0.1 + 0.2, which is
                // 0.30000000000000004 before rounding, is returned as 0.3.
                return (Math.Round((x + y), presnost));
            }
        }
        public int Subtract(int x, int y)
        {
            if (x >= Int32.MaxValue || y >= Int32.MaxValue || x <= Int32.MinValue || y <= Int32.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (checked(x - y));
            }
        }
        public double Subtract(int x, double y)
        {
            if (x >= Int32.MaxValue || y >= Double.MaxValue || x <= Int32.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                // Rounding also cleans up binary error in differences: 1 - 0.9 is
                // 0.09999999999999998 before rounding and 0.1 after.
                return (Math.Round((Convert.ToDouble(x) - y), presnost));
            }
        }
        public double Subtract(double x, int y)
        {
            if (x >= Double.MaxValue || y >= Int32.MaxValue || x <= Double.MinValue || y <= Int32.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Round((x - Convert.ToDouble(y)), presnost));
            }
        }
        public double Subtract(double x, double y)
        {
            if (x >= Double.MaxValue || y >= Double.MaxValue || x <= Double.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Round((x - y), presnost));
            }
        }
        /// <summary>
        /// As with Add, the product is checked; 50000 * 50000 overflows int and throws
        /// OverflowException.
        /// </summary>
        public int Multiply(int x, int y)
        {
            if (x >= Int32.MaxValue || y >= Int32.MaxValue || x <= Int32.MinValue || y <= Int32.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (checked(x * y));
            }
        }
        public double Multiply(int x, double y)
        {
            if (x >= Int32.MaxValue || y >= Double.MaxValue || x <= Int32.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                // Only the operands are range-checked, so Multiply(2, 1e308) produces infinity,
                // and Math.Round passes it through unchanged.
                return (Math.Round((Convert.ToDouble(x) * y), presnost));
            }
        }
        public double Multiply(double x, int y)
        {
            if (x >= Double.MaxValue || y >= Int32.MaxValue || x <= Double.MinValue || y <= Int32.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Round((x * Convert.ToDouble(y)), presnost));
            }
        }
        public double Multiply(double x, double y)
        {
            if (x >= Double.MaxValue || y >= Double.MaxValue || x <= Double.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                // Products smaller than 5e-11 in magnitude round to 0 at 10 places, so
                // Multiply(1e-6, 1e-6) returns 0 rather than 1e-12.
                return (Math.Round((x * y), presnost));
            }
        }
        /// <summary>
        /// The zero check must come first; for int operands the range check below can never be
        /// true, so the outcome is the quotient or the zero error.
        /// </summary>
        public double Divide(int x, int y)
        {
            if (y == 0)
            {
                // Without qualification this name resolves to
                // Zenvotix.lib.Maths.DivideByZeroException, so callers of Divide must catch that
                // type, not the System one.
                throw new DivideByZeroException("Division by zero");
            }
            if (x >= Double.MaxValue || y >= Double.MaxValue || x <= Double.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Round((Convert.ToDouble(x) / Convert.ToDouble(y)), presnost));
            }
        }
        public double Divide(int x, double y)
        {
            // Negative zero compares equal to 0.0, so -0.0 is rejected here too. A NaN divisor is
            // not equal to 0.0 and falls through to a NaN result.
            if (y == 0.0)
            {
                throw new DivideByZeroException("Division by zero");
            }
            if (x >= Double.MaxValue || y >= Double.MaxValue || x <= Double.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Round((Convert.ToDouble(x) / y), presnost));
            }
        }
        public double Divide(double x, int y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Division by zero");
            }
            if (x >= Double.MaxValue || y >= Double.MaxValue || x <= Double.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Round((x / Convert.ToDouble(y)), presnost));
            }
        }
        public double Divide(double x, double y)
        {
            if (y == 0.0)
            {
                throw new DivideByZeroException("Division by zero");
            }
            if (x >= Double.MaxValue || y >= Double.MaxValue || x <= Double.MinValue || y <= Double.MinValue)
            {
                throw new OverflowException();
            }
            else
            {
                // The zero check tests only the divisor. Quotients below 5e-11 still round to 0,
                // so Divide(1.0, 1e11) returns 0.
                return (Math.Round((x / y), presnost));
            }
        }
        /// <summary>
        /// 34! still fits in UInt128, but 35! does not, hence the limit of 35. Returns 1 for 0.
        /// </summary>
        public UInt128 Factorial(int x)
        {
            UInt128 result = 1;
            if (x >= 35)
            {
                throw new OverflowException();
            }
            else if (x < 0)
            {
                // Negative arguments reach this branch only after the upper bound test, so
                // Factorial(-1) raises InvalidInput.
                throw new InvalidInput();
            }
            else
            {
                // The bound is x + 1 because the loop runs i from 1 to x inclusive; for x = 5 it
                // multiplies 1 through 5 to give 120.
                for (UInt128 i = 1; i < Convert.ToUInt64(x) + 1; i++)
                {
                    // Each pass multiplies the running product by i, so for x = 4 the result goes
                    // 1, 2, 6, 24.
                    result *= i;
                }
                return (result);
            }
        }
        public UInt128 Factorial(double x)
        {
            UInt128 result = 1;
            // Range checks come before the integer check, so 40.5 raises OverflowException rather
            // than InvalidInput.
            if (x >= 35)
            {
                throw new OverflowException();
            }
            else if (x < 0)
            {
                throw new InvalidInput();
            }
            else if (!Double.IsInteger(x))
            {
                throw new InvalidInput();
            }
            else
            {
                // An integral double below 35 converts to UInt64 exactly, so this loop runs the
                // same bound as the int overload.
                for (UInt128 i = 1; i < Convert.ToUInt64(x) + 1; i++)
                {
                    result *= i;
                }
                return (result);
            }
        }
        /// <summary>
        /// Truncating remainder, where the sign follows the dividend: Modulo(-7, 3) gives -7 - (-2
        /// * 3) = -1, the same as the % operator.
        /// </summary>
        public int Modulo(int x, int y)
        {
            if (y == 0)
            {
                // Modulo throws the namespace's DivideByZeroException with no message, unlike
                // Divide.
                throw new DivideByZeroException();
            }
            else
            {
                // Integer division truncates toward zero. For Modulo(7, -3) the quotient is -2,
                // and the result is 7 - 6 = 1.
                int quotient = x / y;
                return (x - (quotient * y));
            }
        }
        public int Modulo(double x, int y)
        {
            if (y == 0)
            {
                // The zero divisor is tested before the integer check, so Modulo(5.5, 0) raises
                // DivideByZeroException, not InvalidInput.
                throw new DivideByZeroException();
            }
            else if (!Double.IsInteger(x))
            {
                throw new InvalidInput();
            }
            else
            {
                // Convert.ToInt32 throws System.OverflowException for integral doubles outside the
                // int range, so large operands never reach the arithmetic.
                int quotient = Convert.ToInt32(x) / y;
                return (Convert.ToInt32(x) - (quotient * y));
            }
        }
        public int Modulo(int x, double y)
        {
            if (y == 0.0)
            {
                throw new DivideByZeroException();
            }
            else if (!Double.IsInteger(y))
            {
                // Double.IsInteger also rejects NaN and the infinities, so those divisors raise
                // InvalidInput.
                throw new InvalidInput();
            }
            else
            {
                // An integral y outside the int range, such as 3e9, makes Convert.ToInt32 throw
                // System.OverflowException before any division.
                int quotient = x / Convert.ToInt32(y);
                return (x - (quotient * Convert.ToInt32(y)));
            }
        }
        public int Modulo(double x, double y)
        {
            if (y == 0.0)
            {
                throw new DivideByZeroException();
            }
            else if (!Double.IsInteger(x) || !Double.IsInteger(y))
            {
                throw new InvalidInput();
            }
            else
            {
                // Both operands must be integral. Modulo(7.0, 2.0) gives quotient 3 and returns 7
                // - 6 = 1.
                int quotient = Convert.ToInt32(x) / Convert.ToInt32(y);
                return (Convert.ToInt32(x) - (quotient * Convert.ToInt32(y)));
            }
        }
        #endregion
    }
}

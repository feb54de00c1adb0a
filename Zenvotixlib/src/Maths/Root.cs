/*
 * Computes the y-th root of x as Math.Pow(x, 1 / y), with one overload per int/double pairing.
 * Each overload throws InvalidInput for a zero degree or for a negative x with an even degree. A
 * negative x with an odd degree is rooted as |x| and then negated, because Math.Pow gives NaN for
 * a negative base with a non-integer exponent.
 */
using Zenvotix.lib.Interfaces;
using System;

namespace Zenvotix.lib.Maths
{
    public class Root : IRoot
    {
        #region Конструкторы
        public Root() { }
        #endregion
        #region Функторы
        public int Mroot(int x, int y)
        {
            double result = 0;
            // y % 2 keeps the sign of y, so a negative even degree such as -2 gives 0 and is
            // rejected for a negative x, while -3 gives -1 and is treated as odd; x = -8 with y =
            // 3 roots 8 to 2 and returns -2.
            if (y == 0 || (x < 0 && y % 2 == 0))
            {
                throw new InvalidInput();
            }
            else if (x < 0 && y % 2 != 0)
            {
                // Math.Abs throws OverflowException for int.MinValue, which has no positive int
                // counterpart.
                x = Math.Abs(x);
                result = -1 * Math.Pow(x, (1 / Convert.ToDouble(y)));
            }
            else
            {
                result = Math.Pow(x, (1 / Convert.ToDouble(y)));
            }
            // Convert.ToInt32 rounds to nearest, so Mroot(10, 2) returns 3 from 3.1623, and
            // Mroot(8, -3) returns 0 from 0.5 because ties go to even.
            return (Convert.ToInt32(result));
        }
        public double Mroot(int x, double y)
        {
            double result = 0;
            // A fractional degree such as 2.5 has no real root of a negative x, so it is rejected
            // like an even one.
            if (y == 0.0 || (x < 0 && (y % 2 == 0.0 || !Double.IsInteger(y))))
            {
                throw new InvalidInput();
            }
            else if (x < 0 && y % 2 != 0.0)
            {
                x = Math.Abs(x);
                result = -1 * Math.Pow(x, (1 / y));
            }
            else
            {
                result = Math.Pow(x, (1 / y));
            }
            return (result);
        }
        public double Mroot(double x, int y)
        {
            double result = 0;
            if (y == 0 || (x < 0 && y % 2 == 0))
            {
                throw new InvalidInput();
            }
            else if (x < 0 && y % 2 != 0)
            {
                x = Math.Abs(x);
                result = -1 * Math.Pow(x, (1 / Convert.ToDouble(y)));
            }
            else
            {
                result = Math.Pow(x, (1 / Convert.ToDouble(y)));
            }
            return (result);
        }
        public double Mroot(double x, double y)
        {
            double result = 0;
            if (y == 0 || (x < 0 && (y % 2 == 0 || !Double.IsInteger(y))))
            {
                throw new InvalidInput();
            }
            else if (x < 0 && y % 2 != 0)
            {
                x = Math.Abs(x);
                result = -1 * Math.Pow(x, (1 / y));
            }
            else
            {
                result = Math.Pow(x, (1 / y));
            }
            return (result);
        }
        #endregion
    }
}

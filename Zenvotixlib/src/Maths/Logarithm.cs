/*
 * Computes the logarithm of x to base a for each int and double pairing, rejecting a base at or
 * below 1 and a negative x with InvalidInput. Every overload delegates to Math.Log(x, a). The int
 * overload converts the result with Convert.ToInt32, and the others round to presnost decimal
 * places.
 */
using Zenvotix.lib.Interfaces;
using System;
using System.Numerics;

namespace Zenvotix.lib.Maths
{
    public class Logarithm : ILogarithm
    {
        #region Переменные
        /// <summary>
        /// This is a separate copy from BaseMath's field, so changing one does not affect the
        /// other.
        /// </summary>
        protected int presnost = 10;
        #endregion
        #region Конструкторы
        public Logarithm() { }
        #endregion
        #region Функторы
        /// <summary>
        /// This int overload returns the logarithm of x to base a rounded to an int:
        /// Mlogarithm(2, 9) gives 3.
        /// </summary>
        public int Mlogarithm(int a, int x)
        {
            if ((a <= 1) || (x < 0))
            {
                throw new InvalidInput();
            }
            else
            {
                // Convert.ToInt32 rounds to the nearest int. For x = 0, Math.Log gives negative
                // infinity, and the conversion throws System.OverflowException.
                return (Convert.ToInt32(Math.Log(x, a)));
            }
        }

        public double Mlogarithm(int a, double x)
        {
            // The base must be above 1. x = 0 passes and Math.Log returns negative infinity.
            if ((a <= 1) || (x < 0))
            {
                throw new InvalidInput();
            }
            else
            {
                return (Math.Round((Math.Log(x, a)), presnost));
            }
        }

        public double Mlogarithm(double a, int x)
        {
            if ((a <= 1) || (x < 0))
            {
                throw new InvalidInput();
            }
            else
            {
                return (Math.Round((Math.Log(x, a)), presnost));
            }
        }

        public double Mlogarithm(double a, double x)
        {
            if ((a <= 1) || (x < 0))
            {
                throw new InvalidInput();
            }
            else
            {
                // Rounding to 10 places turns a quotient that lands just short of a whole number,
                // as Math.Log(1000, 10) can, into that whole number.
                return (Math.Round((Math.Log(x, a)), presnost));
            }
        }
        #endregion
    }
}

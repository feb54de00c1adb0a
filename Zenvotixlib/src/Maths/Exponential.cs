/*
 * Raises x to the power y through Math.Pow, with one overload per int/double pairing. Each
 * overload throws OverflowException when an argument equals its type's MaxValue exactly, and every
 * other input goes straight to Math.Pow.
 */
using Zenvotix.lib.Interfaces;
using System;

namespace Zenvotix.lib.Maths
{
    public class Exponential : IExponential
    {
        #region Конструкторы
        public Exponential() { }
        #endregion
        #region Функторы
        public int Mexponential(int x, int y)
        {
            if (x == Int32.MaxValue || y == Int32.MaxValue)
            {
                throw new OverflowException();
            }
            else
            {
                // Convert.ToInt32 rounds the double to nearest with ties to even, and throws
                // OverflowException outside int range: 2 and 31 give 2147483648, which throws,
                // while 2 and -1 give 0.5, which rounds to 0.
                return (Convert.ToInt32(Math.Pow(x, y)));
            }
        }
        public double Mexponential(int x, double y)
        {
            if (x == Int32.MaxValue || y == Double.MaxValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Pow(x, y));
            }
        }
        public double Mexponential(double x, int y)
        {
            if (x == Double.MaxValue || y == Int32.MaxValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Pow(x, y));
            }
        }
        public double Mexponential(double x, double y)
        {
            if (x == Double.MaxValue || y == Double.MaxValue)
            {
                throw new OverflowException();
            }
            else
            {
                return (Math.Pow(x, y));
            }
        }
        #endregion
    }
}

/*
 * Converts a percentage to a fraction by dividing by 100; the int overload converts to double
 * first, so 5 gives 0.05 instead of integer division's 0.
 */
using Zenvotix.lib.Interfaces;
using System;

namespace Zenvotix.lib.Maths
{
    public class Percents : IPercents
    {
        #region Конструкторы
        public Percents() { }
        #endregion
        #region Функторы
        public double Mpercents(int x)
        {
            return (Convert.ToDouble(x) / 100);
        }
        public double Mpercents(double x)
        {
            return (x / 100);
        }
        #endregion
    }
}

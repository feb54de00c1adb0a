/*
 * Evaluates the six trigonometric functions and their inverses, each with an int and a double
 * overload taking the same two flags. The arc flag selects the inverse function and IsDegree
 * selects degrees; four separate ifs cover the four flag pairs, so exactly one of them sets
 * result. In forward mode, degrees become radians as x * PI / 180 before the Math call, while in
 * inverse mode the radian result becomes degrees as r * 180 / PI. Tangent, cotangent, secant and
 * cosecant first scan i from -50 to 49 and throw InvalidInput when a forward-mode x equals a pole
 * exactly; inverse mode never throws there. Every result passes through Math.Round with presnost
 * digits.
 */
using Zenvotix.lib.Interfaces;
using System;

namespace Zenvotix.lib.Maths
{
    public class Trigoniometry : ITrigoniometry
    {
        #region Переменные
        /// <summary>
        /// Decimal places every result is rounded to; Math.Round accepts 0 through 15 and throws
        /// ArgumentOutOfRangeException otherwise, which matters if a subclass changes this
        /// protected field.
        /// </summary>
        protected int presnost = 10;
        #endregion
        #region Functory
        //======SINUS======//
        public double Sin(int x, bool arc, bool IsDegree)
        {
            // The initial 0 is always overwritten, since the four ifs below cover every pair of
            // flag values.
            double result = 0;
            if (IsDegree == true && arc == false)
            {
                // x * Math.PI is computed in double, so 30 gives about 0.5236 radians and a sine
                // of 0.5 after rounding.
                result = Math.Sin((x * Math.PI) / 180);
            }
            if (IsDegree == false && arc == false)
            {
                result = Math.Sin(x);
            }
            if (IsDegree == true && arc == true)
            {
                // Math.Asin returns radians in [-PI/2, PI/2] and NaN for |x| > 1, so for an int
                // only -1, 0 and 1 give numbers; an input of 1 gives 90 degrees.
                result = Math.Asin(x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                result = Math.Asin(x);
            }
            // Rounding removes float residue: sin(180 degrees) computes to about 1.22e-16 and
            // returns 0.
            return (Math.Round(result, presnost));
        }
        /// <summary>
        /// Same branches as the int overload; a double allows arcsine inputs such as 0.5, which
        /// gives 30 degrees.
        /// </summary>
        public double Sin(double x, bool arc, bool IsDegree)
        {
            double result = 0;
            if (IsDegree == true && arc == false)
            {
                result = Math.Sin((x * Math.PI) / 180);
            }
            if (IsDegree == false && arc == false)
            {
                result = Math.Sin(x);
            }
            if (IsDegree == true && arc == true)
            {
                result = Math.Asin(x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                result = Math.Asin(x);
            }
            return (Math.Round(result, presnost));
        }
        //=======COSINUS=======//
        public double Cos(int x, bool arc, bool IsDegree)
        {
            double result = 0;
            if (IsDegree == true && arc == false)
            {
                result = Math.Cos((x * Math.PI) / 180);
            }
            if (IsDegree == false && arc == false)
            {
                result = Math.Cos(x);
            }
            if (IsDegree == true && arc == true)
            {
                // Math.Acos returns radians in [0, PI], so degree mode spans 0 to 180; -1 gives
                // 180, and inputs outside [-1, 1] give NaN.
                result = Math.Acos(x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                result = Math.Acos(x);
            }
            // cos(90 degrees) computes to about 6.12e-17, which this rounding turns into 0.
            return (Math.Round(result, presnost));
        }
        public double Cos(double x, bool arc, bool IsDegree)
        {
            double result = 0;
            if (IsDegree == true && arc == false)
            {
                result = Math.Cos((x * Math.PI) / 180);
            }
            if (IsDegree == false && arc == false)
            {
                result = Math.Cos(x);
            }
            if (IsDegree == true && arc == true)
            {
                result = Math.Acos(x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                result = Math.Acos(x);
            }
            return (Math.Round(result, presnost));
        }
        //======TANGENS=======//
        public double Tg(int x, bool arc, bool IsDegree)
        {
            double result = 0;
            // Rejects poles only where the input equals 90 + 180i exactly, for i from -50 to 49;
            // poles past 8910 degrees either way are not rejected.
            for (int i = -50; i < 50; i++)
            {
                if (x == 90 + (i * 180) && IsDegree == true && arc == false)
                {
                    throw new InvalidInput();
                }
                // For an int x this radian test never matches, because every PI/2 + i * PI has a
                // fractional part, so radian input always reaches Math.Tan.
                if (x == (Math.PI / 2 + (i * Math.PI)) && IsDegree == false && arc == false)
                {
                    throw new InvalidInput();
                }
            }
            if (IsDegree == true && arc == false)
            {
                // tan(45 degrees) evaluates to 0.9999999999999999, and the final rounding returns
                // 1.
                result = Math.Tan((x * Math.PI) / 180);
            }
            if (IsDegree == false && arc == false)
            {
                result = Math.Tan(x);
            }
            if (IsDegree == true && arc == true)
            {
                // Math.Atan accepts any x and returns radians in (-PI/2, PI/2), so degree mode
                // gives (-90, 90); an input of 1 gives 45.
                result = Math.Atan(x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                result = Math.Atan(x);
            }
            return (Math.Round(result, presnost));
        }
        /// <summary>
        /// A double degree such as 90.0 or -270.0 equals a tested pole and throws, while 90.0001
        /// passes and yields a tangent of large magnitude.
        /// </summary>
        public double Tg(double x, bool arc, bool IsDegree)
        {
            double result = 0;
            for (int i = -50; i < 50; i++)
            {
                if (x == 90 + (i * 180) && IsDegree == true && arc == false)
                {
                    throw new InvalidInput();
                }
                // A radian x is rejected only when it equals Math.PI / 2 + i * Math.PI bit for
                // bit; 1.5708 passes and gives about -272242.
                if (x == (Math.PI / 2 + (i * Math.PI)) && IsDegree == false && arc == false)
                {
                    throw new InvalidInput();
                }
            }
            if (IsDegree == true && arc == false)
            {
                result = Math.Tan((x * Math.PI) / 180);
            }
            if (IsDegree == false && arc == false)
            {
                result = Math.Tan(x);
            }
            if (IsDegree == true && arc == true)
            {
                result = Math.Atan(x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                result = Math.Atan(x);
            }
            return (Math.Round(result, presnost));
        }
        //======COTANGENS=======//
        public double Cotg(int x, bool arc, bool IsDegree)
        {
            double result = 0;
            double radians = 0;

            for (int i = -50; i < 50; i++)
            {
                // Rejects multiples of 180 degrees or of pi from -50 up to 49 times, where the sine
                // in the denominator is zero.
                if ((x == (i * 180)) && IsDegree == true && arc == false)
                {
                    throw new InvalidInput();
                }
                // For an int x in radians only i = 0 can match, so 0 is the only int rejected in
                // radian mode.
                if ((x == (i * Math.PI)) && IsDegree == false && arc == false)
                {
                    throw new InvalidInput();
                }
            }
            if (IsDegree == true && arc == false)
            {
                radians = (x * Math.PI) / 180;
                // Cotangent is computed as cos / sin of the radian angle; 45 degrees rounds to 1.
                result = (Math.Cos(radians) / Math.Sin(radians));
            }
            if (IsDegree == false && arc == false)
            {
                result = (Math.Cos(x) / Math.Sin(x));
            }
            if (IsDegree == true && arc == true)
            {
                // The inverse branches on sign so that the angle keeps the sign of x: 1 gives PI/2
                // - PI/4 = 45 degrees, -1 gives -PI/2 + PI/4 = -45, and 0 gives 90.
                if (x < 0)
                {
                    radians = (-(Math.PI) / 2) - (Math.Atan(x));
                }
                else
                {
                    radians = (Math.PI) / 2 - Math.Atan(x);
                }
                result = radians * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                if (x < 0)
                {
                    // A negative x maps into (-PI/2, 0) and a non-negative x into (0, PI/2], the
                    // same ranges in radians as the degree branch.
                    result = (-(Math.PI) / 2) - (Math.Atan(x));
                }
                else
                {
                    result = (Math.PI) / 2 - Math.Atan(x);
                }
            }
            return (Math.Round(result, presnost));
        }
        /// <summary>
        /// Same as the int overload; 180.0 degrees and a radian x equal to Math.PI are rejected,
        /// while nearby values divide by a tiny sine and give a large cotangent.
        /// </summary>
        public double Cotg(double x, bool arc, bool IsDegree)
        {
            double result = 0;
            double radians = 0;

            for (int i = -50; i < 50; i++)
            {
                if ((x == (i * 180)) && IsDegree == true && arc == false)
                {
                    throw new InvalidInput();
                }
                if ((x == (i * Math.PI)) && IsDegree == false && arc == false)
                {
                    throw new InvalidInput();
                }
            }
            if (IsDegree == true && arc == false)
            {
                radians = (x * Math.PI) / 180;
                result = (Math.Cos(radians) / Math.Sin(radians));
            }
            if (IsDegree == false && arc == false)
            {
                result = (Math.Cos(x) / Math.Sin(x));
            }
            if (IsDegree == true && arc == true)
            {
                if (x < 0)
                {
                    radians = (-(Math.PI) / 2) - (Math.Atan(x));
                }
                else
                {
                    radians = (Math.PI) / 2 - Math.Atan(x);
                }
                result = radians * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                if (x < 0)
                {
                    result = (-(Math.PI) / 2) - (Math.Atan(x));
                }
                else
                {
                    result = (Math.PI) / 2 - Math.Atan(x);
                }
            }
            return (Math.Round(result, presnost));
        }
        //=======SECANS=========//
        public double Sec(int x, bool arc, bool IsDegree)
        {
            double result = 0;

            for (int i = -50; i < 50; i++)
            {
                // Only odd multiples of 90 are poles, so even i, where the cosine is ±1, are
                // skipped; -49 % 2 is -1, still non-zero, so rejection spans -4410 to 4410
                // degrees.
                if ((x == (i * 90)) && IsDegree == true && arc == false && i % 2 != 0)
                {
                    throw new InvalidInput();
                }
                if ((x == (i * Math.PI / 2)) && IsDegree == false && arc == false && i % 2 != 0)
                {
                    // For an int x this radian test never matches, since each odd multiple of PI/2
                    // has a fractional part.
                    throw new InvalidInput();
                }
            }
            if (IsDegree == true && arc == false)
            {
                double radians = (x * Math.PI) / 180;
                // 60 degrees gives 1 / 0.5 = 2 after rounding, and 180 gives -1.
                result = 1 / Math.Cos(radians);
            }
            if (IsDegree == false && arc == false)
            {
                result = 1 / Math.Cos(x);
            }
            if (IsDegree == true && arc == true)
            {
                // Arcsecant is acos(1/x); 1.0 makes the division double, since 1 / x between ints
                // would truncate to 0 for |x| > 1. An input of 2 gives acos(0.5) = 60 degrees, and
                // 0 gives acos of infinity, which is NaN.
                result = Math.Acos(1.0 / x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                result = Math.Acos(1.0 / x);
            }
            return (Math.Round(result, presnost));
        }
        /// <summary>
        /// Mirrors the int overload; a double x such as 90.0 or -270.0 degrees matches a pole and
        /// throws.
        /// </summary>
        public double Sec(double x, bool arc, bool IsDegree)
        {
            double result = 0;

            for (int i = -50; i < 50; i++)
            {
                if ((x == (i * 90)) && IsDegree == true && arc == false && i % 2 != 0)
                {
                    throw new InvalidInput();
                }
                if ((x == (i * Math.PI / 2)) && IsDegree == false && arc == false && i % 2 != 0)
                {
                    throw new InvalidInput();
                }
            }
            if (IsDegree == true && arc == false)
            {
                double radians = (x * Math.PI) / 180;
                result = 1 / Math.Cos(radians);
            }
            if (IsDegree == false && arc == false)
            {
                result = 1 / Math.Cos(x);
            }
            if (IsDegree == true && arc == true)
            {
                // Replacing x with its reciprocal affects only this call; -1 gives acos(-1) = 180
                // degrees, while 0.0 becomes infinity, so Acos returns NaN.
                x = 1 / x;
                result = Math.Acos(x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                x = 1 / x;
                result = Math.Acos(x);
            }
            return (Math.Round(result, presnost));
        }
        //==========COSECANS=============//
        public double Cosec(int x, bool arc, bool IsDegree)
        {
            double result = 0;

            for (int i = -50; i < 50; i++)
            {
                // Poles sit at every multiple of 180 degrees within the scanned range, including
                // 0, where the sine below would be zero.
                if ((x == (i * 180)) && IsDegree == true && arc == false)
                {
                    throw new InvalidInput();
                }
                if ((x == (i * Math.PI)) && IsDegree == false && arc == false)
                {
                    throw new InvalidInput();
                }
            }
            if (IsDegree == true && arc == false)
            {
                double radians = (x * Math.PI) / 180;
                // 30 degrees gives a sine of 0.49999999999999994, and 1 / sine rounds to 2.
                result = 1 / Math.Sin(radians);
            }
            if (IsDegree == false && arc == false)
            {
                result = 1 / Math.Sin(x);
            }
            if (IsDegree == true && arc == true)
            {
                // Arccosecant is asin(1/x), giving degrees in [-90, 90]; 2 gives 30, -1 gives -90,
                // and 0 gives NaN.
                result = Math.Asin(1.0 / x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                result = Math.Asin(1.0 / x);
            }
            return (Math.Round(result, presnost));
        }
        /// <summary>
        /// Mirrors the int overload; a double degree of 0.0, 180.0 or -360.0 matches a pole and
        /// throws.
        /// </summary>
        public double Cosec(double x, bool arc, bool IsDegree)
        {
            double result = 0;

            for (int i = -50; i < 50; i++)
            {
                if ((x == (i * 180)) && IsDegree == true && arc == false)
                {
                    throw new InvalidInput();
                }
                if ((x == (i * Math.PI)) && IsDegree == false && arc == false)
                {
                    throw new InvalidInput();
                }
            }
            if (IsDegree == true && arc == false)
            {
                double radians = (x * Math.PI) / 180;
                result = 1 / Math.Sin(radians);
            }
            if (IsDegree == false && arc == false)
            {
                result = 1 / Math.Sin(x);
            }
            if (IsDegree == true && arc == true)
            {
                // The reciprocal comes first, so 2.0 becomes 0.5 and gives 30 degrees; any |x| <
                // 1, including 0, gives a reciprocal beyond 1, and Asin returns NaN.
                x = 1 / x;
                result = Math.Asin(x) * 180 / Math.PI;
            }
            if (IsDegree == false && arc == true)
            {
                x = 1 / x;
                result = Math.Asin(x);
            }
            return (Math.Round(result, presnost));
        }
        #endregion
    }
}

/*
 * Declares contracts for logarithm, root, exponential, percentage and trigonometric operations,
 * each overloaded so an operand may be int or double, plus two constants. In the logarithm, root
 * and exponential contracts the int-and-int overload returns int, and every other overload returns
 * double. Each trigonometric method takes two bool flags, arc and IsDegree, alongside the value.
 */
using System;

namespace Zenvotix.lib.Interfaces
{
    //ABSOLUTLY NOT USABLE INTERFACE!//
    public interface ITransform
    {
        /// <summary>
        /// Nothing in the library implements it.
        /// </summary>
        int IsInt(double value);
        double ToDouble(string value);
    }
    /// <summary>
    /// Logarithm implements this contract, taking a as the base and x as the argument.
    /// </summary>
    public interface ILogarithm
    {
        int Mlogarithm(int a, int x);
        double Mlogarithm(int a, double x);
        double Mlogarithm(double a, int x);
        double Mlogarithm(double a, double x);
    }
    public interface IRoot
    {
        int Mroot(int x, int y);
        double Mroot(int x, double y);
        double Mroot(double x, int y);
        double Mroot(double x, double y);
    }
    public interface IExponential
    {
        int Mexponential(int x, int y);
        double Mexponential(int x, double y);
        double Mexponential(double x, int y);
        double Mexponential(double x, double y);
    }
    public interface IPercents
    {
        double Mpercents(int x);
        double Mpercents(double x);
    }
    /// <summary>
    /// Each function has an int and a double overload with the same two flags, and both return
    /// double.
    /// </summary>
    public interface ITrigoniometry
    {
        //=====SIN=====//
        double Sin(int x, bool arc, bool IsDegree);
        double Sin(double x, bool arc, bool IsDegree);
        //=====COS=====//
        double Cos(int x, bool arc, bool IsDegree);
        double Cos(double x, bool arc, bool IsDegree);
        //======TG=====//
        double Tg(int x, bool arc, bool IsDegree);
        double Tg(double x, bool arc, bool IsDegree);
        //======CTG====//
        double Cotg(int x, bool arc, bool IsDegree);
        double Cotg(double x, bool arc, bool IsDegree);
        //=======SEC====//
        double Sec(int x, bool arc, bool IsDegree);
        double Sec(double x, bool arc, bool IsDegree);
        //=======COSEC==//
        double Cosec(int x, bool arc, bool IsDegree);
        double Cosec(double x, bool arc, bool IsDegree);
    }

    /// <summary>
    /// Public aliases for Math.PI and Math.E.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Because these are const, their values are compiled into any code that reads them.
        /// </summary>
        public const double PI = Math.PI;
        public const double E = Math.E;
    }
}

/*
 * Declares the arithmetic contract: add, subtract, multiply, divide and modulo each come in four
 * overloads covering every int/double pairing, and factorial takes an int or a double.
 */
using System;

namespace Zenvotix.lib.Interfaces
{
    public interface IBaseMaths
    {
        //add
        int Add(int x, int y);
        double Add(int x, double y);
        double Add(double x, int y);
        double Add(double x, double y);
        //subtract
        int Subtract(int x, int y);
        double Subtract(int x, double y);
        double Subtract(double x, int y);
        double Subtract(double x, double y);
        //multiply
        int Multiply(int x, int y);
        double Multiply(int x, double y);
        double Multiply(double x, int y);
        double Multiply(double x, double y);
        //divide
        double Divide(int x, int y);
        double Divide(int x, double y);
        double Divide(double x, int y);
        double Divide(double x, double y);
        //factorial
        UInt128 Factorial(int x);
        UInt128 Factorial(double x);
        //Modulo
        int Modulo(int x, int y);
        int Modulo(int x, double y);
        int Modulo(double x, int y);
        int Modulo(double x, double y);
    }
}

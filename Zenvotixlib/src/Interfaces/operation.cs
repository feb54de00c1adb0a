/*
 * Describes one calculation: an Operation to apply and two operands stored as doubles, with flags
 * recording which operand was an int.
 */
namespace Zenvotix.lib.Interfaces
{
    public enum Operation
    {
        Add, Subtract, Multiply, Divide,
        Factorial, Modulo, Power
    }
    
    public struct Formula
    {
        public double DOperand1 { get; set; }
        public double DOperand2 { get; set; }
        public bool IsFirstOperandInt { get; set; }
        public bool IsSecondOperandInt { get; set; }
        public Operation Operation { get; set; }
    }
}

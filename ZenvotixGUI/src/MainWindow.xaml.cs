/*
 * Calculator window: keypad buttons and keyboard keys append entries to the formula text in
 * txtInput, and "=" or Enter passes that text to Parser.Result, whose value is written to
 * txtResult. Parser splits the formula into tokens, reorders them into postfix (reverse Polish)
 * order with a shunting-yard pass, and evaluates that order with a value stack backed by the
 * library math interfaces. The two text boxes are the only state the handlers share, and Parser
 * keeps none between calls. Evaluation errors come back as exceptions, which the handlers show in
 * message boxes.
 */
using Zenvotix.lib.Interfaces;
using Zenvotix.lib.Maths;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zenvotix.GUI
{
    /// <summary>
    /// Interakční logika pro MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Handler shared by the keypad buttons; it dispatches on the button's Content text, so the
        /// labels in XAML must match these strings exactly. "C" clears only the formula, while "CE"
        /// also clears the result.
        /// </summary>
        private void AddToCalc_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                string clickedButton = button.Content.ToString();
                if (clickedButton == "C")
                {
                    txtInput.Text = "";
                }
                else if (clickedButton=="CE")
                {
                    txtInput.Text = "";
                    txtResult.Text = "";
                }
                else if (clickedButton == "back")
                {
                    // Removes the last character only when there is one, because Substring(0,
                    // Length - 1) on an empty string would throw.
                    if (txtInput.Text.Length>0) txtInput.Text=txtInput.Text.Substring(0, txtInput.Text.Length-1);
                }
                else if (clickedButton == "=")
                {
                    try
                    {
                        // The value is rounded to five decimals before display, so 2÷3 =
                        // 0.666666... shows as 0.66667. ToString uses the current culture, so the
                        // decimal separator follows the system settings.
                        txtResult.Text = Math.Round(Parser.Result(txtInput.Text), 5).ToString();
                    }
                    catch (Exception ex)
                    {
                        // When the message equals "Stack empty." (an empty formula), a general format
                        // dialog is shown first, and the original message follows in a second dialog.
                        if (ex.Message == "Stack empty.") MessageBox.Show("Invalid input format", "Chyba", MessageBoxButton.OK, MessageBoxImage.Error);
                        MessageBox.Show(ex.Message, "Chyba", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else if (clickedButton != null) AddToCalc(clickedButton);
            }
        }
        /// <summary>
        /// Appends one entry to the formula text. "back" is handled here as well because keyboard
        /// Backspace reaches this method directly rather than going through the click handler.
        /// </summary>
        private void AddToCalc(string entry)
        {
            if(entry == "back")
            {
                if (txtInput.Text.Length > 0) txtInput.Text = txtInput.Text.Substring(0, txtInput.Text.Length - 1);
                return;
            }
            // A lone "0" is treated as an empty field, so the first entry replaces it instead of
            // leaving a leading zero.
            if (txtInput.Text == "0") txtInput.Text = "";
            // The labels x!, √x and x^n map to their bare symbols. These branches return early, so
            // no separating space is inserted before these symbols.
            if (entry == "x!")
            {
                txtInput.Text += "!";
                return;
            }
            else if (entry == "√x")
            {
                txtInput.Text += "√";
                return;
            }
            else if (entry == "x^n")
            {
                txtInput.Text += "^";
                return;
            }
            else
            { 
                if (txtInput.Text.Length > 0)
                {
                    // Only the last single character is tested, so a space follows "+" or "√" but
                    // not "sin" or "log", whose last letters are not operators. For example, "3+"
                    // followed by "4" becomes "3+ 4". Tokenize returns that space as its own
                    // token, and Result ignores it.
                    if (Parser.Operators(txtInput.Text.ToLower().Last().ToString()))txtInput.Text += " "; 
                }
                txtInput.Text += entry;
            }
        }
        /// <summary>
        /// Maps physical keys to the same entries the buttons produce. Top-row digit keys give a
        /// symbol when Shift is held, while numpad keys always give digits. The altGrPressed flag
        /// tests the Alt modifier bit.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            bool shiftPressed = (e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
            bool altGrPressed = (e.KeyboardDevice.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt;

            switch (e.Key)
            {
                case Key.Back:
                    AddToCalc("back");
                    break;
                case Key.Enter:
                    try
                    {
                        // Unlike the "=" button, Enter shows the unrounded value and shows only
                        // the exception's own message.
                        txtResult.Text = Parser.Result(txtInput.Text).ToString();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Chyba", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    break;
                case Key.NumPad0:
                    AddToCalc("0");
                    break;
                case Key.D0:
                    AddToCalc("0");
                    break;
                case Key.NumPad1:
                    AddToCalc("1");
                    break;
                case Key.D1:
                    AddToCalc(shiftPressed ? "+" : "1");
                    break;
                case Key.NumPad2:
                    AddToCalc("2");
                    break;
                case Key.D2:
                    AddToCalc(shiftPressed ? "\"" : "2");
                    break;
                case Key.NumPad3:
                    AddToCalc("3");
                    break;
                case Key.D3:
                    AddToCalc(shiftPressed ? "*" : "3");
                    break;
                case Key.NumPad4:
                    AddToCalc("4");
                    break;
                case Key.D4:
                    AddToCalc(shiftPressed ? "!" : "4");
                    break;
                case Key.NumPad5:
                    AddToCalc("5");
                    break;
                case Key.D5:
                    AddToCalc(shiftPressed ? "%" : "5");
                    break;
                case Key.NumPad6:
                    AddToCalc("6");
                    break;
                case Key.D6:
                    AddToCalc(shiftPressed ? "&" : "6");
                    break;
                case Key.NumPad7:
                    AddToCalc("7");
                    break;
                case Key.D7:
                    AddToCalc(shiftPressed ? "/" : "7");
                    break;
                case Key.NumPad8:
                    AddToCalc("8");
                    break;
                case Key.D8:
                    AddToCalc(shiftPressed ? "(" : "8");
                    break;
                case Key.NumPad9:
                    AddToCalc("9");
                    break;
                case Key.D9:
                    AddToCalc(shiftPressed ? ")" : "9");
                    break;
                case Key.Add:
                    AddToCalc("+");
                    break;
                case Key.OemPlus:
                    AddToCalc("+");
                    break;
                case Key.Subtract:
                    AddToCalc("-");
                    break;
                case Key.OemMinus:
                    AddToCalc("-");
                    break;
                case Key.Multiply:
                    AddToCalc("×");
                    break;
                case Key.Divide:
                    AddToCalc("÷");
                    break;
                case Key.OemQuestion:
                    AddToCalc("÷");
                    break;
                case Key.Decimal:
                    AddToCalc(".");
                    break;
                case Key.OemPeriod:
                    AddToCalc(".");
                    break;
                // Escape does the same as CE and clears both the formula and the result.
                case Key.Escape:
                    txtInput.Text = "";
                    txtResult.Text = "";
                    break;
                case Key.P:
                    AddToCalc(altGrPressed ? "π" : "p");
                    break;
                case Key.E:
                    AddToCalc("e");
                    break;
                case Key.F:
                    AddToCalc("x!");
                    break;
                case Key.R:
                    AddToCalc("√x");
                    break;
                case Key.L:
                    AddToCalc("log");
                    break;
                case Key.X:
                    AddToCalc("x^n");
                    break;
            }
        }

        /// <summary>
        /// Starts cmd with "/c start" and a fixed address so that the system opens the address with
        /// its default handler. CreateNoWindow keeps the console hidden, and the returned Process
        /// is not kept.
        /// </summary>
        private void RegisterBtn(object sender, RoutedEventArgs e)
        {
            string url = "https://docs.example/static/downloads/documentation.pdf";
            var psi = new System.Diagnostics.ProcessStartInfo
            {
                FileName = "cmd",
                Arguments = "/c start " + url,
                CreateNoWindow = true
            };
            System.Diagnostics.Process.Start(psi);
        }
    }
    /// <summary>
    /// Each call to Result builds its own queue and stacks, so calls do not affect one another.
    /// </summary>
    public static class Parser
    {
        /// <summary>
        /// Matches the binary symbols, postfix "!", "√" and the named functions. Tokenize uses it
        /// to decide when a run of letters is complete, and Result uses it to route tokens to the
        /// operator stack.
        /// </summary>
        public static bool Operators(string c) => c == "+" || c == "-" || c == "*" || c == "/" || c=="!" || c=="÷" || c=="×" || c=="^" ||c=="√"
            || c == "sin" || c == "cos" || c == "tan" || c == "cot" || c == "sec" || c == "csc" || c =="log";


        /// <summary>
        /// Splits the formula lazily into tokens. Digits, "." and "," collect into one number, with
        /// "," normalized to "." and letters collect until the run matches an operator name, so
        /// "sin30" yields "sin" and then "30". Any other character, including spaces and
        /// parentheses, ends the current token and is returned on its own.
        /// </summary>
        private static IEnumerable<string> Tokenize(string formula)
        {
            StringBuilder token = new StringBuilder();
            for (int i = 0; i < formula.Length; i++)
            {
                char c = formula[i];

                if (char.IsDigit(c) || c == '.' || c==',')
                {
                    token.Append(c == ',' ? '.' : c);
                }
                else if (char.IsLetter(c))  
                {
                    token.Append(c);  

                    // The check runs after every letter, so "sin" is emitted as soon as its "n" is
                    // read. A letter run that never matches, such as "π" or "e", is emitted only
                    // when a character that is neither a letter nor a digit arrives, or when the
                    // input ends.
                    if (Operators(token.ToString()))  
                    {
                        yield return token.ToString();
                        token.Clear();
                    }
                }
                else
                {
                    if (token.Length > 0)
                    {
                        yield return token.ToString();
                        token.Clear();
                    }
                    yield return c.ToString();
                }
            }
            // Flushes the trailing number or letter run, such as the "5" in "3+5".
            if (token.Length > 0)
            {
                yield return token.ToString();
            }
        }
        /// <summary>
        /// Converts infix tokens to postfix order and then evaluates that order. A formula that
        /// yields no tokens leaves both collections empty, so evaluation fails on its final Pop.
        /// </summary>
        public static double Result(string formula)
        {
            Queue<string> rpnQueue = new Queue<string>();
            Stack<string> operatorStack = new Stack<string>();

            // π and e are replaced by their numeric values written with the invariant culture. The
            // TryParse calls also use the invariant culture, so they read these values back
            // regardless of the system's decimal separator.
            IEnumerable<string> tokens = Tokenize(formula).Select(t => t == "π" ? Constants.PI.ToString(System.Globalization.CultureInfo.InvariantCulture)
                : t == "e" ? Constants.E.ToString(System.Globalization.CultureInfo.InvariantCulture) : t);

            // Tokens that are not a number, an operator or a parenthesis, such as the spaces that
            // AddToCalc inserts, match no branch and are dropped.
            foreach (var token in tokens)
            {
                if (double.TryParse(token,System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out _))
                {
                    rpnQueue.Enqueue(token);
                }
                else if (Operators(token))
                {
                    // Pops while the stacked operator has equal or higher precedence, which makes
                    // equal ranks left-associative. So "2^3^2" gives 2 3 ^ 2 ^, which is (2^3)^2 =
                    // 64. Functions rank 4, so in "2+sin30" sin stacks above "+" and the output is
                    // 2 30 sin +.
                    while (operatorStack.Count > 0 && operatorStack.Peek() != "(" && GetPrecedence(operatorStack.Peek()) >= GetPrecedence(token))
                    {
                        rpnQueue.Enqueue(operatorStack.Pop());
                    }
                    operatorStack.Push(token);
                }
                else if (token == "(")
                {
                    operatorStack.Push(token);
                }
                else if (token == ")")
                {
                    // Moves operators to the output back to the matching "(", which is then
                    // discarded. A ")" with no "(" left on the stack throws "Mismatched
                    // parentheses".
                    while (operatorStack.Count > 0 && operatorStack.Peek() != "(")
                    {
                        rpnQueue.Enqueue(operatorStack.Pop());
                    }
                    if (operatorStack.Count == 0 || operatorStack.Pop() != "(")
                    {
                        throw new Exception("Mismatched parentheses");
                    }
                }
            }

            // The remaining operators go to the output in stack order. An unclosed "(" is enqueued
            // here too, and EvaluateRPN then treats it as a two-operand operator and throws,
            // either for too few operands or as an unknown operator.
            while (operatorStack.Count > 0)
            {
                rpnQueue.Enqueue(operatorStack.Pop());
            }

            return EvaluateRPN(rpnQueue);
        }
        /// <summary>
        /// A higher number binds tighter, and "!" is highest, so "3+5!" becomes 3 5 ! +. "(" never
        /// arrives here, because the loop in Result stops at it.
        /// </summary>
        private static int GetPrecedence(string @operator)
        {
            return @operator switch
            {
                "+" or "-" => 1,
                "*" or "/" or "×" or "÷" => 2,
                "^" or "√" => 3, 
                "sin" or "cos" or "cot" or "log" or "tan" or "sec" or "csc" => 4,
                "!" => 5,
                _ => throw new Exception("Unknown operator")
            };
        }

        /// <summary>
        /// Evaluates the postfix tokens with a value stack: each number is pushed, and each
        /// operator pops its operands and pushes its result. Arithmetic, trigonometry, logarithm
        /// and root calculations go to the library objects created here, and only "^" calls
        /// Math.Pow directly.
        /// </summary>
        private static double EvaluateRPN(Queue<string> rpnQueue)
        {
            Stack<double> stack = new Stack<double>();
            IBaseMaths baseMath = new BaseMath();
            ITrigoniometry trig = new Trigoniometry();
            ILogarithm logarithm = new Logarithm();
            IRoot root = new Root();
            while (rpnQueue.Count > 0)
            {
                string token = rpnQueue.Dequeue();

                if (double.TryParse(token,
                    System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out double num))
                {
                    stack.Push(num);
                }
                else
                {
                    double result = 0;

                    if (token == "!")
                    {
                        if (stack.Count < 1)
                        {
                            throw new InvalidOperationException("Stack is empty. Factorial requires one operand.");
                        }

                        double operand = stack.Pop();
                        // The double overload refuses fractions such as 2.5 with InvalidInput.
                        result = (double)baseMath.Factorial(operand);
                    }
                    else if (token == "sin" || token == "cos" || token == "tan" || token == "cot" || token == "sec" || token == "csc" || token == "log")
                    {
                        if (stack.Count < 1)
                        {
                            throw new InvalidOperationException("Stack is empty. Function '" + token + "' requires one operand.");
                        }

                        double operand = stack.Pop(); 

                        // The trigonometric calls pass fixed flag arguments, and sin differs from
                        // the others in its third argument. log passes 10 as the first argument to
                        // Mlogarithm.
                        switch (token)
                        {
                            case "sin":
                                result = trig.Sin(operand, false, true);
                                break;
                            case "cos":
                                result = trig.Cos(operand, false, false);
                                break;
                            case "tan":
                                result = trig.Tg(operand, false, false);
                                break;
                            case "cot":
                                result = trig.Cotg(operand, false, false);
                                break;
                            case "sec":
                                result = trig.Sec(operand, false, false);
                                break;
                            case "csc":
                                result = trig.Cosec(operand, false, false);
                                break;
                            case "log":
                                result = logarithm.Mlogarithm(10,operand);
                                break;
                        }
                    }
                    else
                    {
                        if (stack.Count < 2)
                        {
                            throw new InvalidOperationException("Stack is empty. Operator '" + token + "' requires two operands.");
                        }

                        // Operands come off in reverse order, so b is the right-hand value. For 7
                        // 2 -, a is 7 and b is 2, which gives 7 - 2.
                        double b = stack.Pop();
                        double a = stack.Pop();

                        switch (token)
                        {
                            case "+":
                                result = baseMath.Add(a, b);
                                break;
                            case "-":
                                result = baseMath.Subtract(a, b);
                                break;
                            case "*" or "×":
                                result = baseMath.Multiply(a, b);
                                break;
                            case "/" or "÷":
                                result = baseMath.Divide(a,b);
                                break;
                            case "^":
                                result = Math.Pow(a, b);
                                break;
                            case "√":
                                // Here the argument order is swapped: "2√9" becomes 2 9 √ and
                                // calls Mroot(9, 2).
                                result = root.Mroot(b,a);
                                break;
                            default:
                                throw new Exception("Unknown operator");
                        }
                    }
                    stack.Push(result);
                }
            }
            // Only the top value is returned. If no value is left, Stack.Pop throws
            // InvalidOperationException with the message "Stack empty.", which the "=" handler
            // checks for. Values beneath the top are dropped, so "2 3", which has no operator,
            // returns 3.
            return stack.Pop();
        }
    }
}

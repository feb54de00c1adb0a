/*
 * Reads one line from standard input, splits it into numbers and prints their sample standard
 * deviation. GetNumbers builds the numbers, Mean averages them, and SampleStandardDeviation uses
 * that mean in a sum-of-squares formula, all through BaseMath and Root calls.
 */
using System.Globalization;
using Zenvotix.lib.Maths;


namespace Zenvotix.KSO;

public class Program
{
	public static void Main(string[] args)
	{
		string? cinResult = Console.ReadLine();

		// A null result (end of input) or an empty line prints a message instead of computing.
		if (string.IsNullOrEmpty(cinResult)) {
			Console.WriteLine("Input cannot be empty.");
			return;
		}
		Console.WriteLine(SampleStandardDeviation(GetNumbers(cinResult).ToArray()));
	}

	static List<double> GetNumbers(string input) 
	{
		List<double> numbers = [];
		var num = string.Empty;

		for (int i = 0; i < input.Length; i++)
		{
			var c = input[i];
			// Whitespace ends the current number, if any, which is parsed and then cleared for the
			// next one.
			if (char.IsWhiteSpace(c)) {
				if (num.Length > 0) numbers.Add(double.Parse(num, CultureInfo.InvariantCulture));
				num = string.Empty;
				continue;
			}
			// Any other character, including a minus sign, throws, so negative numbers are
			// rejected.
			if (c != '.' && c != ',' && !char.IsDigit(c))
				throw new ArgumentException($"Neplatný znak '{c}' v čísle.");
			// A comma becomes '.', so "2,5" and "2.5" both parse under the invariant culture.
			num = num + (c == ',' ? '.' : c);
		}
		// Adds the last token, because the input need not end with whitespace.
		if (num.Length > 0) numbers.Add(double.Parse(num, CultureInfo.InvariantCulture));

		return numbers;
	}

	static double Mean(double[] values) 
	{
		var bMath = new BaseMath();

		if (values.Length == 0)
			throw new ArgumentException("Pole hodnot nesmí být prázdné.");

		double sum = 0;
		foreach (var x in values) 
			sum = bMath.Add(sum, x);
		
		return bMath.Divide(sum, values.Length);
	}

	static double SampleStandardDeviation(double[] values) 
	{
		var rootMath = new Root();
		var bMath = new BaseMath();

		var n = values.Length;
		// Fewer than two values would make the n - 1 divisor zero.
		if (n < 2)
			throw new ArgumentException("Musí být alespoň dvě hodnoty pro výpočet směrodatné odchylky.");

		double mean = Mean(values);
		double sumOfSquares = 0;
		foreach (var x in values) 
			sumOfSquares = bMath.Add(sumOfSquares, bMath.Multiply(x, x));
		
		// For "1 2 3", the mean is 2 and the sum of squares is 14, so the variance is (14 - 3*4) /
		// 2 = 1.
		var variance = bMath.Divide(bMath.Subtract(sumOfSquares, bMath.Multiply(n, bMath.Multiply(mean, mean))), bMath.Subtract(n, 1));
		
		return rootMath.Mroot(variance, 2);
	}
}

/*
 * Feeds each input through redirected console streams into the KSO program and compares its
 * trimmed printed output.
 */
using System;
using System.IO;
using Xunit;

namespace Zenvotix.test;

public class KSOTests
{
    [Fact]
    public void Main_PrintsSampleStandardDeviation_EmptyLineIsRefused()
    {
        // For "2 4": mean 3, squared deviations sum 2, divided by n−1 = 1, giving √2.
        foreach (var (input, expected) in new[] { ("2 4", Math.Sqrt(2).ToString()), (" 1,5  2,5 ", Math.Sqrt(0.5).ToString()), ("", "Input cannot be empty.") })
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            Zenvotix.KSO.Program.Main([]);
            Assert.Equal(expected, output.ToString().Trim());
        }
    }
}

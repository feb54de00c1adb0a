/*
 * Checks Parser.Result on parentheses, factorial and π, plus the errors it throws.
 */
using System;
using Zenvotix.GUI;
using Zenvotix.lib.Maths;
using Xunit;

namespace Zenvotix.test;

public class ParserTests
{
    [Fact]
    public void Result_EvaluatesParenthesesFactorialAndPi()
    {
        Assert.Equal(9, Parser.Result("(1+2)×3"));
        Assert.Equal(120, Parser.Result("5!"));
        // Exact equality with 6.2831853072 means the result is rounded to ten decimal places.
        Assert.Equal(6.2831853072, Parser.Result("2× π"));
        Assert.Throws<InvalidInput>(() => Parser.Result("2.5!"));
        Assert.Equal("Mismatched parentheses", Assert.Throws<Exception>(() => Parser.Result("1+2)")).Message);
    }
}

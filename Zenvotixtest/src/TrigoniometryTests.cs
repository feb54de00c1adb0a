/*
 * Checks a Trigoniometry instance, used through the ITrigoniometry interface, against table values
 * of sine, cosine, tangent, cotangent, secant and cosecant and their inverses. Every call passes a
 * value and two flags. The first flag set to true asks for the inverse function, so the value is a
 * ratio and the result is an angle. The second flag set to true means angles, whether going in or
 * coming out, are in degrees rather than radians. Points where a function is undefined are
 * expected to throw InvalidInput, and irrational expectations are written already rounded to 10
 * decimal places because Assert.Equal compares the doubles exactly.
 */
using System;
using Zenvotix.lib.Maths;
using Zenvotix.lib.Interfaces;
using System.Xml.Serialization;
using Xunit;

namespace Zenvotix.test;

public class TrigoniometryTests
{
    /// <summary>
    /// xUnit builds a new instance of the test class for each fact, so every test gets its own
    /// Trigoniometry. The field is typed as the interface, so only interface members are exercised.
    /// </summary>
    ITrigoniometry _trigonometry = new Trigoniometry();

    [Fact]
    public void Sin_Degrees_TableValues()
    {
        // Here the flags false, true mean a forward sine of an angle in degrees. The exact 0.0 and
        // 0.5 expectations require results free of floating residue, since Math.Sin(Math.PI) on
        // its own is about 1.2e-16.
        Assert.Equal(0.0, _trigonometry.Sin(0, false, true));
        Assert.Equal(0.5, _trigonometry.Sin(30, false, true));
        Assert.Equal(1.0, _trigonometry.Sin(90, false, true));
        Assert.Equal(0.0, _trigonometry.Sin(180, false, true));
        Assert.Equal(-1.0, _trigonometry.Sin(270, false, true));
        Assert.Equal(0.0, _trigonometry.Sin(360, false, true));
    }

    [Fact]
    public void Sin_Radians_TableValues()
    {
        // Radian inputs such as Math.PI / 6 are themselves inexact, yet the same exact table
        // values as in the degree test are expected.
        Assert.Equal(0.0, _trigonometry.Sin(0, false, false));
        Assert.Equal(0.5, _trigonometry.Sin(Math.PI / 6, false, false));
        Assert.Equal(1.0, _trigonometry.Sin(Math.PI / 2, false, false));
        Assert.Equal(0.0, _trigonometry.Sin(Math.PI, false, false));
        Assert.Equal(-1.0, _trigonometry.Sin(3 * Math.PI / 2, false, false));
        // A full turn of 2 * Math.PI must also give exactly 0.0, not the small residue plain
        // Math.Sin leaves there.
        Assert.Equal(0.0, _trigonometry.Sin(2 * Math.PI, false, false));
    }

    [Fact]
    public void Cos_Degrees_TableValues()
    {
        Assert.Equal(1.0, _trigonometry.Cos(0, false, true));
        // Math.Sqrt(3) / 2 is 0.8660254037844386, and rounding to 10 places gives 0.8660254038,
        // the form the exact comparison expects for cos 30.
        double root3 = Math.Round(Math.Sqrt(3) / 2, 10);
        Assert.Equal(root3, _trigonometry.Cos(30, false, true));
        // cos 90 degrees must be exactly 0.0, not a residue like the 6.1e-17 that Math.Cos(Math.PI
        // / 2) yields.
        Assert.Equal(0.0, _trigonometry.Cos(90, false, true));
        Assert.Equal(-1.0, _trigonometry.Cos(180, false, true));
        Assert.Equal(0.0, _trigonometry.Cos(270, false, true));
        Assert.Equal(1.0, _trigonometry.Cos(360, false, true));
    }

    [Fact]
    public void Cos_Radians_TableValues()
    {
        Assert.Equal(1.0, _trigonometry.Cos(0, false, false));
        double root3 = Math.Round(Math.Sqrt(3) / 2, 10);
        Assert.Equal(root3, _trigonometry.Cos(Math.PI / 6, false, false));
        Assert.Equal(0.0, _trigonometry.Cos(Math.PI / 2, false, false));
        Assert.Equal(-1.0, _trigonometry.Cos(Math.PI, false, false));
        Assert.Equal(0.0, _trigonometry.Cos(3 * Math.PI / 2, false, false));
        Assert.Equal(1.0, _trigonometry.Cos(2 * Math.PI, false, false));
    }

    [Fact]
    public void Tg_Degrees_TableValues()
    {
        Assert.Equal(0.0, _trigonometry.Tg(0, false, true));
        // Math.Sqrt(3) / 3 is 0.5773502691896257, so it is expected as 0.5773502692.
        double root3Over3 = Math.Round(Math.Sqrt(3) / 3, 10);
        Assert.Equal(root3Over3, _trigonometry.Tg(30, false, true));
        Assert.Equal(1.0, _trigonometry.Tg(45, false, true));
        // Tangent is undefined where cosine is zero, so 90 degrees must throw InvalidInput instead
        // of returning a huge or infinite value.
        Assert.Throws<InvalidInput>(() => _trigonometry.Tg(90, false, true));
        // -90 checks that the pole is also caught on the negative side.
        Assert.Throws<InvalidInput>(() => _trigonometry.Tg(-90, false, true));
        double negRoot3Over3 = Math.Round(-Math.Sqrt(3) / 3, 10);
        // 150 degrees lies in the second quadrant, so the expected tangent is the negative of tan
        // 30.
        Assert.Equal(negRoot3Over3, _trigonometry.Tg(150, false, true));
        Assert.Equal(0.0, _trigonometry.Tg(180, false, true));
    }

    [Fact]
    public void Tg_Radians_TableValues()
    {
        Assert.Equal(0.0, _trigonometry.Tg(0, false, false));
        double root3Over3 = Math.Round(Math.Sqrt(3) / 3, 10);
        Assert.Equal(root3Over3, _trigonometry.Tg(Math.PI / 6, false, false));
        Assert.Equal(1.0, _trigonometry.Tg(Math.PI / 4, false, false));
        // The throw is expected even though Math.Cos(Math.PI / 2) is about 6.1e-17 rather than
        // exactly zero.
        Assert.Throws<InvalidInput>(() => _trigonometry.Tg(Math.PI / 2, false, false));
        double negRoot3Over3 = Math.Round(-Math.Sqrt(3) / 3, 10);
        Assert.Equal(negRoot3Over3, _trigonometry.Tg(5 * Math.PI / 6, false, false));
        Assert.Equal(0.0, _trigonometry.Tg(Math.PI, false, false));
    }

    [Fact]
    public void Cotg_Degrees_TableValues()
    {
        // Cotangent is undefined where sine is zero, which here means 0, 180 and -180 degrees.
        Assert.Throws<InvalidInput>(() => _trigonometry.Cotg(0, false, true));
        double root3 = Math.Round(Math.Sqrt(3), 10);
        Assert.Equal(root3, _trigonometry.Cotg(30, false, true));
        Assert.Equal(1.0, _trigonometry.Cotg(45, false, true));
        // At 90 degrees the cotangent is cos/sin with a zero numerator, so exactly 0.0 is expected
        // rather than an exception.
        Assert.Equal(0.0, _trigonometry.Cotg(90, false, true));
        double negRoot3 = Math.Round(-Math.Sqrt(3), 10);
        Assert.Equal(negRoot3, _trigonometry.Cotg(150, false, true));
        Assert.Throws<InvalidInput>(() => _trigonometry.Cotg(180, false, true));
        Assert.Throws<InvalidInput>(() => _trigonometry.Cotg(-180, false, true));
    }

    [Fact]
    public void Cotg_Radians_TableValues()
    {
        Assert.Throws<InvalidInput>(() => _trigonometry.Cotg(0, false, false));
        // Math.Sqrt(3) is 1.7320508075688772, so it is expected as 1.7320508076.
        double root3 = Math.Round(Math.Sqrt(3), 10);
        Assert.Equal(root3, _trigonometry.Cotg(Math.PI / 6, false, false));
        Assert.Equal(1.0, _trigonometry.Cotg(Math.PI / 4, false, false));
        Assert.Equal(0.0, _trigonometry.Cotg(Math.PI / 2, false, false));
        double negRoot3 = Math.Round(-Math.Sqrt(3), 10);
        Assert.Equal(negRoot3, _trigonometry.Cotg(5 * Math.PI / 6, false, false));
        Assert.Throws<InvalidInput>(() => _trigonometry.Cotg(Math.PI, false, false));
    }

    [Fact]
    public void Sec_Degrees_TableValues()
    {
        Assert.Equal(1.0, _trigonometry.Sec(0, false, true));
        // 2 / Math.Sqrt(3) is 1.1547005383792517, so it is expected as 1.1547005384.
        double sec30 = Math.Round(2 / Math.Sqrt(3), 10);
        Assert.Equal(sec30, _trigonometry.Sec(30, false, true));
        // Secant is 1/cos, so each zero of cosine tested here (90, 270 and -90 degrees) must
        // throw.
        Assert.Throws<InvalidInput>(() => _trigonometry.Sec(90, false, true));
        Assert.Equal(-1.0, _trigonometry.Sec(180, false, true));
        Assert.Throws<InvalidInput>(() => _trigonometry.Sec(270, false, true));
        Assert.Throws<InvalidInput>(() => _trigonometry.Sec(-90, false, true));
        Assert.Equal(1.0, _trigonometry.Sec(360, false, true));
    }

    [Fact]
    public void Sec_Radians_TableValues()
    {
        Assert.Equal(1.0, _trigonometry.Sec(0, false, false));
        double sec30 = Math.Round(2 / Math.Sqrt(3), 10);
        Assert.Equal(sec30, _trigonometry.Sec(Math.PI / 6, false, false));
        Assert.Throws<InvalidInput>(() => _trigonometry.Sec(Math.PI / 2, false, false));
        Assert.Equal(-1.0, _trigonometry.Sec(Math.PI, false, false));
        Assert.Throws<InvalidInput>(() => _trigonometry.Sec(3 * Math.PI / 2, false, false));
        Assert.Equal(1.0, _trigonometry.Sec(2 * Math.PI, false, false));
    }

    [Fact]
    public void Cosec_Degrees_TableValues()
    {
        // Cosecant is 1/sin and must throw at each zero of sine, including the full turn at 360
        // degrees.
        Assert.Throws<InvalidInput>(() => _trigonometry.Cosec(0, false, true));
        // sin 30 is 0.5, so an exact 2.0 is expected.
        Assert.Equal(2.0, _trigonometry.Cosec(30, false, true));
        Assert.Equal(1.0, _trigonometry.Cosec(90, false, true));
        Assert.Throws<InvalidInput>(() => _trigonometry.Cosec(180, false, true));
        Assert.Throws<InvalidInput>(() => _trigonometry.Cosec(-180, false, true));
        Assert.Equal(-1.0, _trigonometry.Cosec(270, false, true));
        Assert.Throws<InvalidInput>(() => _trigonometry.Cosec(360, false, true));
    }

    [Fact]
    public void Cosec_Radians_TableValues()
    {
        Assert.Throws<InvalidInput>(() => _trigonometry.Cosec(0, false, false));
        Assert.Equal(2.0, _trigonometry.Cosec(Math.PI / 6, false, false));
        Assert.Equal(1.0, _trigonometry.Cosec(Math.PI / 2, false, false));
        Assert.Throws<InvalidInput>(() => _trigonometry.Cosec(Math.PI, false, false));
        Assert.Equal(-1.0, _trigonometry.Cosec(3 * Math.PI / 2, false, false));
        Assert.Throws<InvalidInput>(() => _trigonometry.Cosec(2 * Math.PI, false, false));
    }

    [Fact]
    public void Sin_Arc_Degrees_TableValues()
    {
        // With the inverse flag set, the first argument is a ratio and the result is an angle in
        // degrees. Arcsine covers -90 to 90, so -0.5 maps to -30.
        Assert.Equal(0.0, _trigonometry.Sin(0, true, true));
        Assert.Equal(30.0, _trigonometry.Sin(0.5, true, true));
        Assert.Equal(90.0, _trigonometry.Sin(1, true, true));
        Assert.Equal(-90.0, _trigonometry.Sin(-1, true, true));
        Assert.Equal(-30.0, _trigonometry.Sin(-0.5, true, true));
    }

    [Fact]
    public void Sin_Arc_Radians_TableValues()
    {
        Assert.Equal(0.0, _trigonometry.Sin(0, true, false));
        // Expected radian angles are written rounded, so Math.PI / 6, which is 0.5235987755982988,
        // becomes 0.5235987756.
        double expected30 = Math.Round(Math.PI / 6, 10);
        Assert.Equal(expected30, _trigonometry.Sin(0.5, true, false));
        double expected90 = Math.Round(Math.PI / 2, 10);
        Assert.Equal(expected90, _trigonometry.Sin(1, true, false));
        double expectedNeg90 = Math.Round(-Math.PI / 2, 10);
        Assert.Equal(expectedNeg90, _trigonometry.Sin(-1, true, false));
        double expectedNeg30 = Math.Round(-Math.PI / 6, 10);
        Assert.Equal(expectedNeg30, _trigonometry.Sin(-0.5, true, false));
    }

    [Fact]
    public void Cos_Arc_Degrees_TableValues()
    {
        // Arccosine returns angles from 0 to 180. A ratio of 0 gives 90, and negative ratios land
        // in the second quadrant: -0.5 gives 120 and -1 gives 180.
        Assert.Equal(90.0, _trigonometry.Cos(0, true, true));
        Assert.Equal(60.0, _trigonometry.Cos(0.5, true, true));
        Assert.Equal(0.0, _trigonometry.Cos(1, true, true));
        Assert.Equal(180.0, _trigonometry.Cos(-1, true, true));
        Assert.Equal(120.0, _trigonometry.Cos(-0.5, true, true));
    }

    [Fact]
    public void Cos_Arc_Radians_TableValues()
    {
        double expected0 = Math.Round(Math.PI / 2, 10);
        Assert.Equal(expected0, _trigonometry.Cos(0, true, false));
        double expected60 = Math.Round(Math.PI / 3, 10);
        Assert.Equal(expected60, _trigonometry.Cos(0.5, true, false));
        // Arccos(1) is exactly zero, so this expectation needs no rounding.
        Assert.Equal(0.0, _trigonometry.Cos(1, true, false));
        // Math.PI rounds to 3.1415926536.
        double expected180 = Math.Round(Math.PI, 10);
        Assert.Equal(expected180, _trigonometry.Cos(-1, true, false));
        // 2 * Math.PI / 3 is 2.0943951023931953, so it is expected as 2.0943951024.
        double expected120 = Math.Round(2 * Math.PI / 3, 10);
        Assert.Equal(expected120, _trigonometry.Cos(-0.5, true, false));
    }

    [Fact]
    public void Tg_Arc_Degrees_TableValues()
    {
        Assert.Equal(0.0, _trigonometry.Tg(0, true, true));
        // The input Math.Sqrt(3) / 3 is unrounded, yet exactly 30.0 is expected, so the returned
        // angle must not carry the input's floating error.
        Assert.Equal(30.0, _trigonometry.Tg(Math.Sqrt(3) / 3, true, true));
        Assert.Equal(45.0, _trigonometry.Tg(1, true, true));
        Assert.Equal(-45.0, _trigonometry.Tg(-1, true, true));
        Assert.Equal(-30.0, _trigonometry.Tg(-Math.Sqrt(3) / 3, true, true));
    }

    [Fact]
    public void Tg_Arc_Radians_TableValues()
    {
        Assert.Equal(0.0, _trigonometry.Tg(0, true, false));
        double expected30 = Math.Round(Math.PI / 6, 10);
        Assert.Equal(expected30, _trigonometry.Tg(Math.Sqrt(3) / 3, true, false));
        double expected45 = Math.Round(Math.PI / 4, 10);
        Assert.Equal(expected45, _trigonometry.Tg(1, true, false));
        double expectedNeg45 = Math.Round(-Math.PI / 4, 10);
        Assert.Equal(expectedNeg45, _trigonometry.Tg(-1, true, false));
        double expectedNeg30 = Math.Round(-Math.PI / 6, 10);
        Assert.Equal(expectedNeg30, _trigonometry.Tg(-Math.Sqrt(3) / 3, true, false));
    }

    [Fact]
    public void Cotg_Arc_Degrees_TableValues()
    {
        // Arccotangent is expected above -90 and up to 90, the same values as arctan(1/x) with 0
        // mapping to 90. Negative ratios therefore give negative angles: -1 gives -45 and
        // -sqrt(3)/3 gives -60.
        Assert.Equal(90.0, _trigonometry.Cotg(0, true, true));
        Assert.Equal(30.0, _trigonometry.Cotg(Math.Sqrt(3), true, true));
        Assert.Equal(45.0, _trigonometry.Cotg(1, true, true));
        Assert.Equal(-45.0, _trigonometry.Cotg(-1, true, true));
        Assert.Equal(-60.0, _trigonometry.Cotg(-Math.Sqrt(3) / 3, true, true));
    }

    [Fact]
    public void Cotg_Arc_Radians_TableValues()
    {
        double expected0 = Math.Round(Math.PI / 2, 10);
        Assert.Equal(expected0, _trigonometry.Cotg(0, true, false));
        double expected30 = Math.Round(Math.PI / 6, 10);
        Assert.Equal(expected30, _trigonometry.Cotg(Math.Sqrt(3), true, false));
        double expected45 = Math.Round(Math.PI / 4, 10);
        Assert.Equal(expected45, _trigonometry.Cotg(1, true, false));
        double expectedNeg45 = Math.Round(-Math.PI / 4, 10);
        Assert.Equal(expectedNeg45, _trigonometry.Cotg(-1, true, false));
        double expectedNeg30 = Math.Round(-Math.PI / 6, 10);
        // An input of -Math.Sqrt(3) gives -30 degrees, which is -Math.PI / 6 rounded to
        // -0.5235987756.
        Assert.Equal(expectedNeg30, _trigonometry.Cotg(-Math.Sqrt(3), true, false));
    }

    [Fact]
    public void Sec_Arc_Degrees_TableValues()
    {
        // Arcsecant is expected to match arccos(1/x): 1 gives 0, 2 gives 60 and -1 gives 180. Only
        // ratios with magnitude of at least 1 are tested.
        Assert.Equal(0.0, _trigonometry.Sec(1, true, true));
        Assert.Equal(30.0, _trigonometry.Sec(2 / Math.Sqrt(3), true, true));
        Assert.Equal(180.0, _trigonometry.Sec(-1, true, true));
        Assert.Equal(60.0, _trigonometry.Sec(2, true, true));
    }

    [Fact]
    public void Sec_Arc_Radians_TableValues()
    {
        Assert.Equal(0.0, _trigonometry.Sec(1, true, false));
        double expected30 = Math.Round(Math.PI / 6, 10);
        Assert.Equal(expected30, _trigonometry.Sec(2 / Math.Sqrt(3), true, false));
        double expected180 = Math.Round(Math.PI, 10);
        Assert.Equal(expected180, _trigonometry.Sec(-1, true, false));
        double expected60 = Math.Round(Math.PI / 3, 10);
        Assert.Equal(expected60, _trigonometry.Sec(2, true, false));
    }

    [Fact]
    public void Cosec_Arc_Degrees_TableValues()
    {
        // Arccosecant is expected to match arcsin(1/x): 2 gives 30, 2/sqrt(3) gives 60 and -1
        // gives -90.
        Assert.Equal(90.0, _trigonometry.Cosec(1, true, true));
        Assert.Equal(60.0, _trigonometry.Cosec(2 / Math.Sqrt(3), true, true));
        Assert.Equal(-90.0, _trigonometry.Cosec(-1, true, true));
        Assert.Equal(30.0, _trigonometry.Cosec(2, true, true));
    }

    [Fact]
    public void Cosec_Arc_Radians_TableValues()
    {
        // Math.PI / 2 is 1.5707963267948966, so it is expected as 1.5707963268.
        double expected90 = Math.Round(Math.PI / 2, 10);
        Assert.Equal(expected90, _trigonometry.Cosec(1, true, false));
        double expected60 = Math.Round(Math.PI / 3, 10);
        Assert.Equal(expected60, _trigonometry.Cosec(2 / Math.Sqrt(3), true, false));
        double expectedNeg90 = Math.Round(-Math.PI / 2, 10);
        Assert.Equal(expectedNeg90, _trigonometry.Cosec(-1, true, false));
        double expected30 = Math.Round(Math.PI / 6, 10);
        Assert.Equal(expected30, _trigonometry.Cosec(2, true, false));
    }
}

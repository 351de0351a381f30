/*
 * Checks the stress and strain values that cubeData.swStCube and hollowCylinderData.swStHC give
 * for small hand-built tests, and checks NiceScale rounding and the chartData min/max pass. Each
 * expected value is worked out by hand from the records, so a formula change shows up as a numeric
 * mismatch. The hollow-cylinder tests set the shared static Form1.OSP.bSIUnits to true before
 * computing.
 */
using System;
using LORRALIO;
using plotData;
using Xunit;

public class CalculationTests {
    static cubeData cube() {
        var c = new cubeData(3) { b_Value = 0.4f };
        c.records[0] = new cubeDataRecord { Lx = 10, Ly = 10, Lz = 10, Sx = 100, Sy = 100, Sz = 100, PP = 20 };
        c.records[1] = new cubeDataRecord { Lx = 10.1f, Ly = 10, Lz = 9.8f, Sx = 100, Sy = 150, Sz = 300, PP = 20 };
        c.records[2] = new cubeDataRecord { Lx = 10, Ly = 10, Lz = 10, Sx = 120, Sy = 120, Sz = 50, PP = 20 };
        return c;
    }

    [Fact]
    public void CubePrincipalValuesFollowTheSortedEffectiveStressesAndStrains() {
        var c = cube();
        // Record 1 less pore pressure 20 gives 80, 130 and 280, returned largest first.
        Assert.Equal(280f, c.swStCube(fuTag.S1, 1));
        Assert.Equal(130f, c.swStCube(fuTag.S2, 1));
        Assert.Equal(80f, c.swStCube(fuTag.S3, 1));
        // Lz shortens from 10 to 9.8 and Lx lengthens to 10.1, giving the largest and smallest log
        // strains; Ly is unchanged, so E2 is 0.
        Assert.Equal(Math.Log(10 / 9.8), c.swStCube(fuTag.E1, 1), 5);
        Assert.Equal(0, c.swStCube(fuTag.E2, 1), 6);
        Assert.Equal(Math.Log(10 / 10.1), c.swStCube(fuTag.E3, 1), 5);
        // Sx and Sy tie: the middle and the largest are both 120 less PP.
        Assert.Equal(100f, c.swStCube(fuTag.S1, 2));
        Assert.Equal(100f, c.swStCube(fuTag.S2, 2));
        Assert.Equal(30f, c.swStCube(fuTag.S3, 2));
        // sqrt(150² + 50² + 200²)/3 = sqrt(65000)/3 ≈ 84.98.
        Assert.Equal(Math.Sqrt(65000) / 3, c.swStCube(fuTag.TauOct, 1), 3);
    }

    [Fact]
    public void CubeMeanStressIsEffectiveAndCalculatedBFallsBackToTheBValue() {
        var c = cube();
        // The mean of 100, 150 and 300 is 550/3; less 20 that is ≈ 163.33, which is also the mean
        // of the principal values.
        Assert.Equal(550 / 3.0 - 20, c.swStCube(fuTag.Sm, 1), 3);
        Assert.Equal(c.swStCube(fuTag.Sm, 1), (c.swStCube(fuTag.S1, 1) + c.swStCube(fuTag.S2, 1) + c.swStCube(fuTag.S3, 1)) / 3, 3);
        // (130 − 80)/(280 − 80) = 0.25. Record 0 has S1 = S3, so b_Value 0.4 comes back.
        Assert.Equal(0.25f, c.swStCube(fuTag.calBValue, 1));
        Assert.Equal(0.4f, c.swStCube(fuTag.calBValue, 0));
        Assert.Equal(Math.Asin(Math.Sqrt(0.4)), c.Angle(), 5);
        // xUnit's Throws wants the exact type, so torque on a cube raises a plain Exception.
        Assert.Throws<Exception>(() => c.swStCube(fuTag.Torque, 0));
    }

    // Outer radius 2, inner 1: area 3π, mean radius 14/9, height 10, effective cell pressure 100.
    static hollowCylinderData hc(params float[][] alAdTo) {
        var h = new hollowCylinderData(alAdTo.Length) { height = 10, outerRadius = 2, innerRadius = 1 };
        h.area = (float)(3 * Math.PI);
        h.volume = h.area * h.height;
        for (int i = 0; i < alAdTo.Length; i++)
            h.records[i] = new hcDataRecord { Al = alAdTo[i][0], Ad = alAdTo[i][1], Cp = 200, Pp = 100, To = alAdTo[i][2] };
        return h;
    }

    [Fact]
    public void HollowCylinderMohrCircleGivesPrincipalStressesAndCalculatedB() {
        Form1.OSP.bSIUnits = true;
        float a = (float)(3 * Math.PI), rm = 14f / 9f;
        // Axial stress 60 and shear 40 kPa: centre 130, radius 50; then pure shear 30: 130 and 70.
        var h = hc(new float[] { 0, 0, 0 }, new float[] { 6 * a, 0, 0.04f * rm * a }, new float[] { 0, 0, 0.03f * rm * a });
        Assert.Equal(rm, h.swStHC(fuTag.Rmean, 1), 4);
        Assert.Equal(60, h.swStHC(fuTag.SigmaAx, 1), 3);
        Assert.Equal(40, h.swStHC(fuTag.TauThetaZ, 1), 3);
        // S1 = 130 + 50 and S3 = 130 − 50. The radial 100 is the middle stress, so b = (100 −
        // 80)/(180 − 80) = 0.2.
        Assert.Equal(180, h.swStHC(fuTag.S1, 1), 3);
        Assert.Equal(100, h.swStHC(fuTag.S2, 1), 3);
        Assert.Equal(80, h.swStHC(fuTag.S3, 1), 3);
        Assert.Equal(0.2, h.swStHC(fuTag.calBValue, 1), 4);
        // Reading 0 has S1 = S3, so it takes reading 2's b.
        Assert.Equal(0.5, h.swStHC(fuTag.calBValue, 0), 4);
        // Pure shear 30 about 100 gives 130 and 70, so b = (100 − 70)/(130 − 70) = 0.5.
        Assert.Equal(0.5, h.swStHC(fuTag.calBValue, 2), 4);
    }

    [Fact]
    public void HollowCylinderSecantModulusReturnsTheStrainWhenItIsWithinIota() {
        Form1.OSP.bSIUnits = true;
        var h = hc(new float[] { 0, 0, 0 }, new float[] { 30, 0, 0 }, new float[] { 50, 0.1f, 0 });
        // Zero displacement means zero strain, and 0 comes back.
        Assert.Equal(0f, h.swStHC(fuTag.SecModAxial, 1));
        // Height 9.9: area 3π·10/9.9, stress 500/that, strain ln(10/9.9).
        double s = 500 / (30 * Math.PI / 9.9);
        // 500/(30π/9.9) ≈ 52.5, divided by ln(10/9.9) ≈ 0.01005, is about 5226; precision 0
        // compares after rounding to whole numbers.
        Assert.Equal(s / Math.Log(10 / 9.9), h.swStHC(fuTag.SecModAxial, 2), 0);
    }
}

public class PlotDataTests {
    [Fact]
    public void NiceScaleRoundsToNiceTicksAndDecades() {
        double range, tick, min, max;
        // 3..87 with at most 11 ticks gives spacing 10, bounds 0 and 90, and range 100.
        NiceScale.Calculate(3, 87, 11, out range, out tick, out min, out max);
        Assert.Equal(new[] { 100.0, 10, 0, 90 }, new[] { range, tick, min, max });
        NiceScale.CalculateLog(3, 450, out min, out max);
        Assert.Equal(new[] { 1.0, 1000 }, new[] { min, max });
        NiceScale.CalculateLog(0.02, 100, out min, out max);
        // A maximum of exactly 100 still gives 1000; the tolerance absorbs rounding in the
        // computed 0.01.
        Assert.Equal(new[] { 0.01, 1000 }, new[] { min, max }, new Tolerance());
    }

    class Tolerance : System.Collections.Generic.IEqualityComparer<double> {
        public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-12; }
        /// <summary>
        /// Every value hashes alike, the only hash consistent with equality inside a tolerance.
        /// </summary>
        public int GetHashCode(double a) { return 0; }
    }

    [Fact]
    public void CalculateMinMaxSpansEverySeriesAndFailsOnAnUnfilledOne() {
        var cd = new chartData(2);
        cd.series[0] = new dataSeries("a", 2);
        cd.series[0].pointDs[0] = new pointD(1, 5);
        cd.series[0].pointDs[1] = new pointD(2, -3);
        cd.series[1] = new dataSeries("b", 1);
        cd.series[1].pointDs[0] = new pointD(-4, 8);
        Assert.True(cd.calulateMinMax());
        Assert.Equal(new[] { -4.0, 2, -3, 8 }, new[] { cd.xMin, cd.xMax, cd.yMin, cd.yMax });
        Assert.True(cd.setMinMax);

        var empty = new chartData(1);
        empty.series[0] = new dataSeries("c", 1);
        // Series c has a slot that was never filled, so the pass fails and setMinMax stays false.
        Assert.False(empty.calulateMinMax());
        Assert.False(empty.setMinMax);
    }
}

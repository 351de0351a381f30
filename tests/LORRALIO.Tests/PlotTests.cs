/*
 * Checks that choosing X and Y quantities on a shown Form1 fills the xyPlot with one series per
 * selected test, built from the same swStCube and swStHC values, and that the offered quantities
 * follow the selection. Also checks that calculateAxes takes NiceScale's axes, a held range or log
 * decades as the chart properties say. plot selects tests and sets both combo boxes, relying on
 * the form's handlers to rebuild the chart, then returns the plot control.
 */
using System.Linq;
using System.Windows.Forms;
using LORRALIO;
using plotData;
using Xunit;

public class PlotTests {
    static xyPlot plot(Form1 f, string x, string y, params int[] tests) {
        var list = Form1Tests.find<ListBox>(f, "listBoxTests");
        // Selections add to what is already selected, so callers clear the list first for a fresh
        // set.
        foreach (int i in tests) list.SetSelected(i, true);
        Form1Tests.find<ComboBox>(f, "comboBoxX").SelectedItem = x;
        Form1Tests.find<ComboBox>(f, "comboBoxY").SelectedItem = y;
        return Form1Tests.find<xyPlot>(f, "xyPlot1");
    }

    [Fact]
    public void ChoosingXAndYPlotsOneSeriesPerSelectedTest() {
        using (var f = new Form1()) {
            f.Show();
            var cd = plot(f, "Volumetric Strain", "Principal Stress Difference", 0, 1).data;
            Assert.Equal(2, cd.count);
            Assert.Equal("Tests/Cube/Nevada/C202", cd.series[1].name);
            Assert.Equal("Principal Stress Difference (kPa)", cd.Y_AxisTitle);
            for (int k = 0; k < 2; k++) {
                cubeData c = f.invs.cubeDA.cubeArray[k];
                Assert.Equal(c.count, cd.series[k].count);
                for (int j = 0; j < c.count; j++) {
                    // Point j is record j, with EpsV on x and S1_S3 on y, compared exactly.
                    Assert.Equal(c.swStCube(fuTag.EpsV, j), cd.series[k].pointDs[j].X);
                    Assert.Equal(c.swStCube(fuTag.S1_S3, j), cd.series[k].pointDs[j].Y);
                }
            }

            var list = Form1Tests.find<ListBox>(f, "listBoxTests");
            list.ClearSelected();
            cd = plot(f, "Shear Strain", "Shear Stress", 2, 3).data;
            for (int k = 0; k < 2; k++) {
                hollowCylinderData h = f.invs.hcDA.hcArray[k];
                for (int j = 0; j < h.count; j++) {
                    Assert.Equal(h.swStHC(fuTag.GammaThetaZ, j), cd.series[k].pointDs[j].X);
                    Assert.Equal(h.swStHC(fuTag.TauThetaZ, j), cd.series[k].pointDs[j].Y);
                }
            }
            // With only HC tests, Axial Load is offered and Strain X is not; adding a cube test
            // drops Axial Load but keeps Shear Strain.
            var items = Form1Tests.find<ComboBox>(f, "comboBoxX").Items.Cast<string>().ToList();
            Assert.Contains("Axial Load", items);
            Assert.DoesNotContain("Strain X", items);
            list.SetSelected(0, true);
            items = Form1Tests.find<ComboBox>(f, "comboBoxX").Items.Cast<string>().ToList();
            Assert.DoesNotContain("Axial Load", items);
            Assert.Contains("Shear Strain", items);
            Assert.Equal(3, Form1Tests.find<xyPlot>(f, "xyPlot1").data.count);

            list.ClearSelected();
            // Clearing the selection leaves the plot with no data.
            Assert.Null(Form1Tests.find<xyPlot>(f, "xyPlot1").data);

            // The last cube entry lies past the end of the shorter cube-and-HC list.
            plot(f, "Volumetric Strain", "Calculated b Value", 0);
            list.SetSelected(2, true);
            Assert.Equal("Calculated b Value", Form1Tests.find<ComboBox>(f, "comboBoxY").SelectedItem);
            // The y choice survives the new selection; series 1 is the HC test at list index 2,
            // and its point 3 matches record 3's b.
            Assert.Equal(f.invs.hcDA.hcArray[0].swStHC(fuTag.calBValue, 3), Form1Tests.find<xyPlot>(f, "xyPlot1").data.series[1].pointDs[3].Y);
        }
    }

    [Fact]
    public void AxesComeFromNiceScaleUnlessARangeIsSetOrTheAxisIsLog() {
        using (var f = new Form1()) {
            f.Show();
            var p = plot(f, "Volumetric Strain", "Principal Stress Difference", 0, 1);
            Assert.True(p.calculateAxes());
            double range, tick, min, max;
            NiceScale.Calculate(p.data.xMin, p.data.xMax, 11, out range, out tick, out min, out max);
            // The default granularity passes 11 ticks, so x must match NiceScale run on the data's
            // extent.
            Assert.Equal(new[] { min, max, tick }, new[] { p.xMin, p.xMax, p.xTick });
            Assert.Equal(new[] { 0.0, 400, 50 }, new[] { p.yMin, p.yMax, p.yTick });

            Form1Tests.menu(f, "coarseToolStripMenuItem").PerformClick();
            p.calculateAxes();
            // Coarse passes 6 ticks, which doubles the y spacing from 50 to 100.
            Assert.Equal(100, p.yTick);

            p.data.cProporties.axisYmin = 120;
            p.data.cProporties.axisYmax = 180;
            p.calculateAxes();
            // A held range is used as it stands, without rounding.
            Assert.Equal(new[] { 120.0, 180 }, new[] { p.yMin, p.yMax });

            Form1Tests.menu(f, "logXToolStripMenuItem").PerformClick();
            Assert.True(p.data.cProporties.axisXIsLog);
            p.calculateAxes();
            // The first records are 0, which a log axis leaves out.
            double lowest = p.data.series.SelectMany(s => s.pointDs).Where(pt => pt.X > 0).Min(pt => pt.X);
            NiceScale.CalculateLog(lowest, p.data.xMax, out min, out max);
            // Because data.xMin is 0, the axis starts from the smallest positive x, as axis()
            // does.
            Assert.Equal(new[] { min, max }, new[] { p.xMin, p.xMax });
        }
    }
}

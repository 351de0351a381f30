/*
 * Builds a real Form1, shows it, and drives it through check boxes, list selections and menu
 * clicks, then reads back the test list, the detail text and the raw-data window. Controls are
 * found by name through find and menu, which fail the test unless exactly one item matches. Each
 * form is disposed by its using block.
 */
using System.Linq;
using System.Windows.Forms;
using LORRALIO;
using Xunit;

public class Form1Tests {
    internal static T find<T>(Control c, string name) where T : Control {
        // Searches every nested control; Single throws unless exactly one matches.
        return (T)c.Controls.Find(name, true).Single();
    }
    internal static ToolStripMenuItem menu(Form1 f, string name) {
        // Mono's Find does not look into drop-down items.
        var items = f.MainMenuStrip.Items.Cast<ToolStripItem>();
        // Searches the top-level items plus one level of drop-down items, so an item nested deeper
        // is not found.
        return items.Concat(items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()))
            .OfType<ToolStripMenuItem>().Single(m => m.Name == name);
    }
    static string[] listed(Form1 f) {
        return find<ListBox>(f, "listBoxTests").Items.Cast<string>().ToArray();
    }
    static frmRawTestData openRawData(Form1 f) {
        menu(f, "rawTestDataToolStripMenuItem").PerformClick();
        // Lets the click's window open before the lookup; the newest raw-data window is returned,
        // or null.
        Application.DoEvents();
        return Application.OpenForms.OfType<frmRawTestData>().LastOrDefault();
    }

    [Fact]
    public void TickingFilterBoxesNarrowsAndWidensTheTestList() {
        using (var f = new Form1()) {
            f.Show();
            string[] all = { "Tests/Cube/Ottawa/C101", "Tests/Cube/Nevada/C202", "Tests/HC/Ottawa/H301", "Tests/HC/Nevada/H402" };
            Assert.Equal(all, listed(f));
            var loose = find<CheckBox>(f, "ctr_Loose");
            loose.Checked = true;
            // Loose keeps C101 and H402; adding HC keeps only H402, so ticks in different groups
            // narrow the list together.
            Assert.Equal(new[] { all[0], all[3] }, listed(f));
            find<CheckBox>(f, "ctr_HC").Checked = true;
            Assert.Equal(new[] { all[3] }, listed(f));
            find<CheckBox>(f, "ctr_HC").Checked = false;
            find<CheckBox>(f, "ctr_Dense").Checked = true;
            // Ticking Dense beside Loose widens the list back to all four; with nothing ticked, no
            // filter applies.
            Assert.Equal(all, listed(f));
            find<CheckBox>(f, "ctr_Dense").Checked = false;
            loose.Checked = false;
            Assert.Equal(all, listed(f));
        }
    }

    [Fact]
    public void SelectingATestShowsItsDetails() {
        using (var f = new Form1()) {
            f.Show();
            // Index 3 is H402.
            find<ListBox>(f, "listBoxTests").SetSelected(3, true);
            string s = find<TextBox>(f, "textBoxDetails").Text;
            Assert.Contains("Extension", s);
            Assert.Contains("Lakeshore Institute of Mechanics", s);
            Assert.Contains("Silty sands, sand-silt mixtures.", s);
        }
    }

    [Fact]
    public void RawTestDataWindowReportsTheSelectedCubeAndHCTests() {
        using (var f = new Form1()) {
            f.Show();
            var list = find<ListBox>(f, "listBoxTests");
            list.SetSelected(0, true);
            list.SetSelected(2, true);
            var raw = openRawData(f);
            var rtb = find<RichTextBox>(raw, "richTextBox1");
            Assert.Contains("Cube Test", rtb.Text);
            Assert.Contains("Unit Weight                 1.645 (gm/cc)", rtb.Text);
            Assert.Contains("    1       0   10.000   10.000   10.000    100.0    100.0    100.0", rtb.Text);

            var combo = (ToolStripComboBox)raw.MainMenuStrip.Items.Find("toolStripComboBox1", true).Single();
            // Index 1 switches the report from the cube test to the HC test.
            combo.SelectedIndex = 1;
            Assert.Contains("Hollow Cylinder Test", rtb.Text);
            Assert.Contains("Mean  Radius          4.083 (cm)", rtb.Text);
            Assert.DoesNotContain("NaN", rtb.Text);
            raw.Close();

            // The click turns SI units off and the reopened window shows the other unit label; the
            // second click restores SI, so later tests that share the static OSP start from SI.
            menu(f, "siUnitsToolStripMenuItem").PerformClick();
            Assert.False(Form1.OSP.bSIUnits);
            raw = openRawData(f);
            Assert.Contains("1.645 (lb/ft^3)", find<RichTextBox>(raw, "richTextBox1").Text);
            raw.Close();
            menu(f, "siUnitsToolStripMenuItem").PerformClick();
            Assert.True(Form1.OSP.bSIUnits);
        }
    }

    [Fact]
    public void RawTestDataWindowClosesItselfWithNothingSelected() {
        using (var f = new Form1()) {
            f.Show();
            var raw = openRawData(f);
            // With nothing selected the window may never appear, may be disposed or may be hidden;
            // any of these passes.
            Assert.True(raw == null || raw.IsDisposed || !raw.Visible);
        }
    }
}

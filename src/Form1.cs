/*
 * Lets a user browse a test inventory and plot it. The constructor builds invs, adds one group of
 * filter check boxes per inventory group, then fills the test list. Ticking a box calls
 * refreshTestList, which rebuilds lShown and the list box in the same order, so list index i is
 * always lShown[i]. Changing the selection updates the details text and the X and Y choices. That
 * refresh ends in rebuildPlot, which builds one series per selected test and then calls
 * applyPlotMenu. OSP is static and holds the unit choice that both the axis titles and the
 * raw-data window read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using plotData;

namespace LORRALIO {
    /// <summary>
    /// Options the whole program reads; the shipped data are in SI units, so SI is on at start.
    /// </summary>
    public class optionSettings {
        /// <summary>
        /// Chooses between unit and USUnit in axis titles, and is copied into each raw-data window
        /// when it opens.
        /// </summary>
        public bool bSIUnits { get; set; }

        public optionSettings() {
            bSIUnits = true;
        }
    }

    public partial class Form1 : Form {
        /// <summary>
        /// Static, so every Form1 reads and writes the same settings.
        /// </summary>
        public static optionSettings OSP = new optionSettings();
        public Inventories invs;
        // The tests the list shows, in its order.
        List<Inventory> lShown = new List<Inventory>();
        /// <summary>
        /// isListed uses it to find the key an inventory falls under in a group.
        /// </summary>
        InventoryCounter keyHelper = new InventoryCounter();
        // The test values the X and Y lists offer, in their order.
        List<testValues> plotChoices = new List<testValues>();
        // Set while the X and Y lists are refilled, when their indexes may not match plotChoices.
        bool refillingPlotChoices;

        public Form1() {
            InitializeComponent();
            invs = new Inventories();
            // The designer leaves this item unchecked, so setting it true raises CheckedChanged
            // and rebuildPlot; with nothing selected yet, that only clears the plot.
            siUnitsToolStripMenuItem.Checked = OSP.bSIUnits;
            addFilterGroups();
            refreshTestList();
        }
        /// <summary>
        /// One group box per invGroup, with one check box per key bound to its invCtrFilter.
        /// </summary>
        void addFilterGroups() {
            foreach (invGroup g in invs.invGroups) {
                GroupBox gb = new GroupBox();
                gb.Text = g.Tp.ToString();
                // Rows start at y = 18 and are 22 pixels apart, so a group with 3 filters is 24 +
                // 66 = 90 pixels tall.
                gb.Size = new Size(215, 24 + 22 * g.invAF.count);
                int y = 18;
                foreach (invCtrFilter f in g.invAF.collCtrFilter) {
                    CheckBox cb = new CheckBox();
                    cb.Name = f.controlName;
                    cb.Text = f.controlLabel + " (" + g.Name[f.controlLabel] + ")";
                    cb.Location = new Point(10, y);
                    cb.Size = new Size(195, 20);
                    // Writes each tick into filterValue as it changes, so isListed reads the
                    // filter objects rather than the check boxes.
                    cb.DataBindings.Add("Checked", f, "filterValue", false, DataSourceUpdateMode.OnPropertyChanged);
                    cb.CheckedChanged += filter_CheckedChanged;
                    gb.Controls.Add(cb);
                    y += 22;
                }
                flowLayoutPanel1.Controls.Add(gb);
            }
        }
        private void filter_CheckedChanged(object sender, EventArgs e) {
            refreshTestList();
        }
        /// <summary>
        /// A test is listed when, in every group with a ticked box, the box of its own key is
        /// ticked.
        /// </summary>
        bool isListed(Inventory inv) {
            foreach (invGroup g in invs.invGroups) {
                // A mask of zero skips the group, so a group with no ticked box does not narrow
                // the list.
                if (g.invAF.mask == 0) continue;
                // A one-item list gives a collection keyed by that inventory's own value for g.Tp;
                // the first key is that value.
                string key = keyHelper.getCollection(new List<Inventory> { inv }, g.Tp).Keys.First();
                // With only Sand ticked in a soil-type group, a SiltySand test finds no ticked
                // filter labelled with its key and is left out.
                if (!g.invAF.collCtrFilter.Exists(f => f.controlLabel == key && f.filterValue)) return false;
            }
            return true;
        }
        void refreshTestList() {
            // Keeps the order of aInventory, and the loop below adds items in that order, so list
            // indexes map straight onto lShown.
            lShown = invs.aInventory.Where(isListed).ToList();
            listBoxTests.Items.Clear();
            foreach (Inventory inv in lShown) {
                listBoxTests.Items.Add(inv.fileSpec.relativePath());
            }
            // The list was just cleared and has no selection, so this empties the details and the
            // axis choices.
            showDetails();
            refreshPlotChoices();
        }
        void showDetails() {
            if (listBoxTests.SelectedIndex < 0) {
                textBoxDetails.Text = string.Empty;
                return;
            }
            // With several tests selected, only the one at SelectedIndex is described.
            Inventory inv = lShown[listBoxTests.SelectedIndex];
            string s = inv.testSpec() + "\nInstitution: " + inv.testingSpec.InsitutionFullName() +
                "\n\nGroup Symbol: " + inv.soilSpec.GroupSymbol + "\n" + inv.soilSpec.groupSymbolDesciption(inv.soilSpec.GroupSymbol);
            // CRLF is first turned into LF so that every break ends as exactly one CRLF, which a
            // multiline TextBox needs; without the first step an existing CRLF would become CR CR
            // LF.
            textBoxDetails.Text = s.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
        private void listBoxTests_SelectedIndexChanged(object sender, EventArgs e) {
            showDetails();
            refreshPlotChoices();
        }
        /// <summary>
        /// The selected tests, or null when none is selected.
        /// </summary>
        List<Inventory> selectedTests() {
            // Returns null rather than an empty list; rebuildPlot checks for it and
            // refreshPlotChoices replaces it.
            if (listBoxTests.SelectedIndices.Count == 0) return null;
            List<Inventory> l = new List<Inventory>();
            foreach (int i in listBoxTests.SelectedIndices) l.Add(lShown[i]);
            return l;
        }
        private void rawTestDataToolStripMenuItem_Click(object sender, EventArgs e) {
            // With nothing selected lInv is null, and the window closes itself on load.
            frmRawTestData frm = new frmRawTestData();
            frm.lInv = selectedTests();
            frm.dV = testValuesTable.dV;
            frm.cubeDA = invs.cubeDA;
            frm.hcDA = invs.hcDA;
            // A bool is copied by value, so ticking SI Units later does not reach a window that is
            // already open.
            frm.bSIunits = OSP.bSIUnits;
            frm.Show();
        }
        private void siUnitsToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            OSP.bSIUnits = siUnitsToolStripMenuItem.Checked;
            // Rebuilds so the axis titles pick up the new unit.
            rebuildPlot();
        }
        /// <summary>
        /// Offers the test values that apply to every kind of selected test, keeping the chosen
        /// ones where they still apply.
        /// </summary>
        void refreshPlotChoices() {
            List<Inventory> l = selectedTests() ?? new List<Inventory>();
            bool cube = l.Exists(i => i.fileSpec.DataFormat == DataFormat.CUBE);
            // Any format other than CUBE, VOID0 included, counts as hollow-cylinder data.
            bool hc = l.Exists(i => i.fileSpec.DataFormat != DataFormat.CUBE);
            // With nothing selected the list is empty; with only cube tests a value needs bCU;
            // with both kinds it needs bCU and bHC.
            plotChoices = testValuesTable.dV.Where(t => (cube || hc) && (!cube || t.bCU) && (!hc || t.bHC)).ToList();
            // Clearing and refilling raises SelectedIndexChanged while indexes may not match
            // plotChoices; the flag stops those rebuilds and leaves one rebuild at the end.
            refillingPlotChoices = true;
            foreach (ComboBox cb in new[] { comboBoxX, comboBoxY }) {
                object chosen = cb.SelectedItem;
                cb.Items.Clear();
                foreach (testValues t in plotChoices) cb.Items.Add(t.description);
                // Reselects by description text, so the first entry with that text is chosen, and
                // a value no longer offered leaves the axis unset.
                cb.SelectedIndex = chosen == null ? -1 : cb.Items.IndexOf(chosen);
            }
            refillingPlotChoices = false;
            rebuildPlot();
        }
        private void comboBoxAxis_SelectedIndexChanged(object sender, EventArgs e) {
            if (!refillingPlotChoices) rebuildPlot();
        }
        int recordCount(Inventory inv) {
            // arraryIndex points into cubeArray for CUBE tests and into hcArray for every other
            // format.
            int i = inv.fileSpec.arraryIndex;
            return inv.fileSpec.DataFormat == DataFormat.CUBE ? invs.cubeDA.cubeArray[i].count : invs.hcDA.hcArray[i].count;
        }
        /// <summary>
        /// j is the record number; both axes of a point read the same j, so each point pairs two
        /// values from one record.
        /// </summary>
        float testValue(Inventory inv, fuTag tag, int j) {
            int i = inv.fileSpec.arraryIndex;
            return inv.fileSpec.DataFormat == DataFormat.CUBE ? invs.cubeDA.cubeArray[i].swStCube(tag, j) : invs.hcDA.hcArray[i].swStHC(tag, j);
        }
        string axisTitle(testValues t) {
            return t.description + " (" + (OSP.bSIUnits ? t.unit : t.USUnit) + ")";
        }
        /// <summary>
        /// One series per selected test, one point per record, for the chosen X and Y.
        /// </summary>
        void rebuildPlot() {
            List<Inventory> l = selectedTests();
            // No plot without selected tests and both axes chosen; a null data clears it.
            if (l == null || comboBoxX.SelectedIndex < 0 || comboBoxY.SelectedIndex < 0) {
                xyPlot1.data = null;
            } else {
                // Safe to index because both lists were filled from plotChoices in order and are
                // refilled before any rebuild.
                testValues tx = plotChoices[comboBoxX.SelectedIndex], ty = plotChoices[comboBoxY.SelectedIndex];
                chartData cd = new chartData(l.Count, ty.description + " vs " + tx.description, axisTitle(tx), axisTitle(ty));
                for (int k = 0; k < l.Count; k++) {
                    cd.series[k] = new dataSeries(l[k].fileSpec.relativePath(), recordCount(l[k]));
                    for (int j = 0; j < cd.series[k].count; j++)
                        cd.series[k].pointDs[j] = new pointD(testValue(l[k], tx.dVT, j), testValue(l[k], ty.dVT, j));
                }
                xyPlot1.data = cd;
                // Runs after data is replaced, because style and log settings live on the new
                // chartData and would otherwise keep its defaults.
                applyPlotMenu();
            }
            // Repaints in both branches, so a cleared plot also redraws.
            xyPlot1.Invalidate();
        }
        private void plotMenuItem_Click(object sender, EventArgs e) {
            ToolStripMenuItem[] granularity = { coarseToolStripMenuItem, mediumToolStripMenuItem, fineToolStripMenuItem };
            // The interval items have no CheckOnClick, so this makes them act as one choice: only
            // the clicked one stays checked.
            if (granularity.Contains(sender)) {
                foreach (ToolStripMenuItem mi in granularity) mi.Checked = mi == sender;
            }
            applyPlotMenu();
            xyPlot1.Invalidate();
        }
        void applyPlotMenu() {
            plotProperties pp = xyPlot1.properties;
            pp.colorTheme = darkThemeToolStripMenuItem.Checked ? xyPlot.ColorTheme.dark : xyPlot.ColorTheme.light;
            pp.enableLegend = legendToolStripMenuItem.Checked;
            pp.enableCrosshair = crosshairToolStripMenuItem.Checked;
            pp.mouseWheelZoom = wheelZoomToolStripMenuItem.Checked;
            pp.xAxisZoom = xAxisZoomToolStripMenuItem.Checked;
            pp.yAxisZoom = yAxisZoomToolStripMenuItem.Checked;
            // Coarse is checked before fine, and medium is used when neither is checked.
            pp.intervalGranularity = coarseToolStripMenuItem.Checked ? xyPlot.IntervalGranularity.coarse :
                fineToolStripMenuItem.Checked ? xyPlot.IntervalGranularity.fine : xyPlot.IntervalGranularity.medium;
            // The settings below belong to the chart data, so they wait for a plot.
            if (xyPlot1.data == null) return;
            xyPlot1.data.style = pointsToolStripMenuItem.Checked ? chartData.PlotStyle.LinesWithPoints : chartData.PlotStyle.Lines;
            chartData.chartProperites cp = xyPlot1.data.cProporties;
            // A zoomed range does not carry over when an axis turns log or linear.
            if (cp.axisXIsLog != logXToolStripMenuItem.Checked) cp.axisXmin = cp.axisXmax = double.NaN;
            // For example, turning X to log keeps the Y range but sets both X bounds to NaN.
            if (cp.axisYIsLog != logYToolStripMenuItem.Checked) cp.axisYmin = cp.axisYmax = double.NaN;
            cp.axisXIsLog = logXToolStripMenuItem.Checked;
            cp.axisYIsLog = logYToolStripMenuItem.Checked;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LORRALIO {
    /// <summary>
    /// Options the whole program reads; the shipped data are in SI units, so SI is on at start.
    /// </summary>
    public class optionSettings {
        public bool bSIUnits { get; set; }

        public optionSettings() {
            bSIUnits = true;
        }
    }

    public partial class Form1 : Form {
        public static optionSettings OSP = new optionSettings();
        public Inventories invs;
        // The tests the list shows, in its order.
        List<Inventory> lShown = new List<Inventory>();
        MyNewClass keyHelper = new MyNewClass();

        public Form1() {
            InitializeComponent();
            invs = new Inventories();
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
                gb.Size = new Size(215, 24 + 22 * g.invAF.count);
                int y = 18;
                foreach (invCtrFilter f in g.invAF.collCtrFilter) {
                    CheckBox cb = new CheckBox();
                    cb.Name = f.controlName;
                    cb.Text = f.controlLabel + " (" + g.Name[f.controlLabel] + ")";
                    cb.Location = new Point(10, y);
                    cb.Size = new Size(195, 20);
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
                if (g.invAF.mask == 0) continue;
                string key = keyHelper.getCollection(new List<Inventory> { inv }, g.Tp).Keys.First();
                if (!g.invAF.collCtrFilter.Exists(f => f.controlLabel == key && f.filterValue)) return false;
            }
            return true;
        }
        void refreshTestList() {
            lShown = invs.aInventory.Where(isListed).ToList();
            listBoxTests.Items.Clear();
            foreach (Inventory inv in lShown) {
                listBoxTests.Items.Add(inv.fileSpec.relativePath());
            }
            showDetails();
        }
        void showDetails() {
            if (listBoxTests.SelectedIndex < 0) {
                textBoxDetails.Text = string.Empty;
                return;
            }
            Inventory inv = lShown[listBoxTests.SelectedIndex];
            string s = inv.testSpec() + "\nInstitution: " + inv.testingSpec.InsitutionFullName() +
                "\n\nGroup Symbol: " + inv.soilSpec.GroupSymbol + "\n" + inv.soilSpec.groupSymbolDesciption(inv.soilSpec.GroupSymbol);
            textBoxDetails.Text = s.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
        private void listBoxTests_SelectedIndexChanged(object sender, EventArgs e) {
            showDetails();
        }
        /// <summary>
        /// The selected tests, or null when none is selected.
        /// </summary>
        List<Inventory> selectedTests() {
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
            frm.bSIunits = OSP.bSIUnits;
            frm.Show();
        }
        private void siUnitsToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            OSP.bSIUnits = siUnitsToolStripMenuItem.Checked;
        }
    }
}

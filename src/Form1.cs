using System;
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

        public Form1() {
            InitializeComponent();
            invs = new Inventories();
        }
    }
}

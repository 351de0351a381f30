/*
 * Shows the raw records of one inventory entry at a time as fixed-width text in a read-only rich
 * text box, with the entry chosen from a drop-down. Choosing an entry uses its DataFormat and
 * arraryIndex to pick cube or hollow-cylinder data, builds a header block and a series of column
 * tables in a StringBuilder, and loads that text into the box. The plain result is copied to
 * rtbAscii before the box's RTF is rewritten to draw Greek symbols and subscripts, and the unit
 * rows are underlined after that rewrite. Print and Save to RTF File read rtbAscii, while CSV
 * export rebuilds its values from the data arrays using the flags in dV. Load reads lInv and at
 * once selects the first entry, so dV, lInv, the data arrays and bSIunits must already be set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace LORRALIO {
    public partial class frmRawTestData : Form {
        /// <summary>
        /// Metadata for every displayable quantity. Table columns find their entry by fuTag, and
        /// each entry's label, unit, USUnit, FixLength and DecimalPrecision set the cell text and
        /// width; CSV export walks the array in order.
        /// </summary>
        public testValues[] dV;
        public List<Inventory> lInv;
        /// <summary>
        /// Record stores for the two formats; the selected entry's fileSpec.arraryIndex picks one
        /// element from whichever store matches its DataFormat.
        /// </summary>
        public cubeDataArray cubeDA;
        public hcDataArray hcDA;
        /// <summary>
        /// Pairs each convertUnits tag with a factor and an SI and a US unit label; getV reads only
        /// the labels, so values are printed as they are passed in.
        /// </summary>
        public readonly conversionStruct[] conSIUS = new conversionStruct[] {
            new conversionStruct(convertUnits.cm_in,   Constants.cm_in, "cm",   "in"),
            new conversionStruct(convertUnits.cm2_in2, 0.155000311F, "cm^2", "in^2"),
            new conversionStruct(convertUnits.cm3_in3, Constants.cc_in3, "cc",   "in^3"),
            new conversionStruct(convertUnits.gm_lb   ,Constants.gm_lb, "gm",   "lb"),
            new conversionStruct(convertUnits.gmcc_lbft3,Constants.gmcc_lbcf,"gm/cc","lb/ft^3")
        };
        public Inventory inv;
        public bool bSIunits;
        /// <summary>
        /// Scratch list reused for every column group: the display methods clear and refill it
        /// before each table call, so its contents hold only for that call.
        /// </summary>
        public List<fuTag> lVT = new List<fuTag>();

        /// <summary>
        /// Index of the entry last drawn; starting at -1 makes the first selection draw, and a
        /// selection equal to it skips the redraw.
        /// </summary>
        int currentListIndex = -1;
        public float RadToDeg = Constants.Rad_Degrees;

        /// <summary>
        /// Holds the report as RTF captured before the Greek-symbol rewrite, so it keeps the ASCII
        /// labels; printing and Save to RTF File read it, not richTextBox1.
        /// </summary>
        public RichTextBox rtbAscii = new RichTextBox();
        /// <summary>
        /// Column groups for the current format, one inner list per table in display order, filled
        /// by addList_CubefuTags or addList_HCfuTags.
        /// </summary>
        List<List<fuTag>> lfuTag = new List<List<fuTag>>();
        // One underline font serves every match of every unit row; it is disposed with the form.
        Font underLineFont = new Font("Courier New", 14, FontStyle.Underline);
        public frmRawTestData() {
            InitializeComponent();
        }
        /// <summary>
        /// Formats value with sForSI or sForUS, left-pads it to n characters and appends the unit
        /// label of the conSIUS entry whose Tag equals cu. For example 12.5 with "0.000", n = 9 and
        /// label cm gives "   12.500 (cm)" in a culture using a dot. If no entry matches, csu stays
        /// default-constructed and its label fields are used as they are.
        /// </summary>
        public string getV(float value,convertUnits cu,string sForSI, string sForUS,int n) {
            string s = string.Empty;
            conversionStruct csu = new conversionStruct();
            foreach (conversionStruct cs in conSIUS) {
                if (cs.Tag == cu) {
                    csu = cs; break;
                }
            }
            if (bSIunits) {
                s = value.ToString(sForSI).PadLeft(n) + " (" + csu.SI + ")";
            } else {
                s = value.ToString(sForUS).PadLeft(n) + " (" + csu.US + ")";
            }
            return s;
        }
        /// <summary>
        /// A null list closes the form right away. Otherwise the drop-down gets each entry's
        /// relative path in lInv order, so a combo index is also the lInv index that the selection
        /// handler uses.
        /// </summary>
        private void frmRawTestData_Load(object sender, EventArgs e) {
            this.Text = "Test Results";
            if (lInv == null) {
                this.Close(); 
                return;
            }
            foreach (var i in lInv) {
                toolStripComboBox1.Items.Add(getLabel(i));
            }

            // A monospaced font keeps the PadLeft columns aligned; 14 points matches the \fs28
            // size that greekCoded restores after each symbol.
            Font f = new Font("Courier New", 14, FontStyle.Regular);
            richTextBox1.Font = f;
            this.Refresh();

            // Setting index 0 raises SelectedIndexChanged, which draws the first entry, so lInv
            // must hold at least one item here.
            toolStripComboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears the box, takes the Inventory at the selected index and passes its arraryIndex to
        /// DisplayCube or DisplayHC; any other DataFormat leaves the box empty.
        /// </summary>
        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e) {

            if (currentListIndex != toolStripComboBox1.SelectedIndex) {
                currentListIndex = toolStripComboBox1.SelectedIndex;

                Cursor.Current = Cursors.WaitCursor;
                richTextBox1.Clear();

                // inv stays set after drawing, and the CSV export reads it to save the same entry.
                inv = lInv[toolStripComboBox1.SelectedIndex];
                int i = inv.fileSpec.arraryIndex;
                if (inv.fileSpec.DataFormat == DataFormat.CUBE) {
                    DisplayCube(i);                   
                } else if (inv.fileSpec.DataFormat == DataFormat.HC) {
                    DisplayHC(i);
                }

                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// KeyPreview is turned on in the designer, so Ctrl+S reaches the form even while the text
        /// box has focus; it writes one line per dV entry to dvStrut.csv in the current directory
        /// and replaces any file already there.
        /// </summary>
        private void frmRawTestData_KeyUp(object sender, KeyEventArgs e) {
            if (e.Control && e.KeyCode == Keys.S) {
                StringBuilder sb = new StringBuilder();
                foreach (var d in dV) {
                    sb.Append(d.description + ", ");
                    sb.Append(d.dVT + ", ");
                    sb.Append(d.label + ", ");
                    sb.Append(d.unit + ", ");
                    sb.Append(d.bHC.ToString() + ", ");
                    sb.AppendLine(d.bCU.ToString());
                }
                File.WriteAllText("dvStrut.csv", sb.ToString());
            }
        }
        private string getLabel(Inventory record) {
            return record.fileSpec.relativePath();
        }
        /// <summary>
        /// Linear search returning the index of the first dV entry whose dVT equals Tag, or -1 if
        /// none does; the tables call it once per cell, so the cost grows with records times
        /// columns times dV.Length.
        /// </summary>
        private int getTestValueIndex(fuTag Tag) {
            for (int i = 0; i < dV.Length; i++) {
                if (dV[i].dVT == Tag) return i;
            }
            return -1;
        }
        /// <summary>
        /// Builds the cube report: a header whose measurements come from the first record, then one
        /// table per group from addList_CubefuTags, then the RTF rewrite and the underlining of
        /// every unit row. The caller has just cleared the box, and cD.records needs at least one
        /// element.
        /// </summary>
        void DisplayCube(int i) {
            StringBuilder sb = new StringBuilder();
            List<string> unitRows = new List<string>();

            cubeData cD = cubeDA.cubeArray[i];
            // Volume uses only the first record's three lengths; Lx = Ly = Lz = 10 gives V = 1000.
            float V = cD.records[0].Lx * cD.records[0].Ly * cD.records[0].Lz;
            // Gross 2100 minus membrane 100 over V = 1000 gives 2.0. A V of zero gives Infinity or
            // NaN in float arithmetic rather than an exception.
            float unitWeight = (cD.grossWeight - cD.membraneWeight) / V;

            sb.AppendLine(" Processing File " + inv.fileSpec.relativePath());
            sb.AppendLine(" Cube Test");
            sb.AppendLine("");
            // The "xxp" spelling keeps the " Ex" pattern in swapGreekSymbols from turning "
            // Experimenter" into a strain symbol; the Replace after the swap puts "Exp" back.
            sb.AppendLine(" xxperimenter                " + cD.experimenter);
            sb.AppendLine(" Test                        " + cD.externalFileName);
            sb.AppendLine(" Test Description            " + cD.internalTestName);
            sb.AppendLine(" Records Count               " + cD.count.ToString().PadLeft(0));
            sb.AppendLine("\n Initial Measurements:");
            sb.AppendLine(" Gross Weight            " + getV(cD.grossWeight,        convertUnits.gm_lb,     "", "0.000", 9));
            sb.AppendLine(" Membrane Weight         " + getV(cD.membraneWeight,     convertUnits.gm_lb,     "", "0.000", 9));
            sb.AppendLine(" Length in X Dir         " + getV(cD.records[0].Lx,      convertUnits.cm_in, "0.000", "0.000", 9));
            sb.AppendLine(" Length in Y Dir         " + getV(cD.records[0].Ly,      convertUnits.cm_in, "0.000", "0.000", 9));
            sb.AppendLine(" Length in Z Dir         " + getV(cD.records[0].Lz,      convertUnits.cm_in, "0.000", "0.000", 9));
            sb.AppendLine(" Volume                  " + getV(V,                     convertUnits.cm3_in3, "0.000", "0.000", 9));
            sb.AppendLine(" Unit Weight             " + getV(unitWeight,            convertUnits.gmcc_lbft3, "0.000", "0.000", 9));
            sb.AppendLine(" Project Values:");
            // A negative b_Value marks it as undefined, so the angle line appears only for values
            // of zero or more.
            if (cD.b_Value >= 0) {
                sb.AppendLine(" b Value                     " + cD.b_Value.ToString().PadLeft(5));
                sb.AppendLine(" Angle                       " + (cD.Angle() * RadToDeg).ToString("0.0").PadLeft(5) + " (deg)");
            } else {
                sb.AppendLine(" b Value undefined for this test!");
            }

            sb.AppendLine("");

            // The add method appends, so without this Clear the tables of the previous selection
            // would be drawn again.
            lfuTag.Clear();
            addList_CubefuTags();
            foreach(var lfT in lfuTag) {
                // lVT is refilled from this group alone, and each call returns that table's unit
                // row, kept for underlining once the text is in the box.
                lVT.Clear();
                foreach (var fut in lfT) { lVT.Add(fut); }
                unitRows.Add(pushCubeContent(sb, cD, lVT)); 
            }

            richTextBox1.Text += sb.ToString();
            // Captured before symbol substitution, so rtbAscii keeps the plain labels.
            rtbAscii.Rtf = richTextBox1.Rtf;
            // Setting Rtf replaces the formatting of every character, which is why the unit rows
            // are underlined only after this rewrite.
            richTextBox1.Rtf = swapGreekSymbols(richTextBox1.Rtf);
            richTextBox1.Rtf = richTextBox1.Rtf.Replace("xxp", "Exp");

            richTextBox1.Refresh();//' bombs without this in Win7-64
            // Each unit row is searched for in the visible text and every occurrence is
            // underlined; a row shared by several groups is simply underlined again.
            foreach(var s in unitRows) {
                setUnderLine(s);
            }
            // Puts the caret at the start so the view opens on the report header.
            richTextBox1.SelectionStart = 0;
            richTextBox1.SelectionLength = 0;
            richTextBox1.ScrollToCaret();
        }
        /// <summary>
        /// Follows the same steps as DisplayCube for hollow-cylinder data, except that the geometry
        /// is read from fields on hcD, the mean radius comes from swStHC for record 0, and b comes
        /// from inv.testingSpec rather than from the data record.
        /// </summary>
        void DisplayHC(int i) {
            StringBuilder sb = new StringBuilder();
            List<string> unitRows = new List<string>();
            hollowCylinderData hcD = hcDA.hcArray[i];
            float bValue=inv.testingSpec.bValue;

            sb.AppendLine(" Processing File " + inv.fileSpec.relativePath());              
            sb.AppendLine(" Hollow Cylinder Test");
            sb.AppendLine("");
            sb.AppendLine(" xxperimenter        " + hcD.experimenter);
            sb.AppendLine(" Test                " + hcD.externalFileName);
            sb.AppendLine(" Internal Test Name  " + hcD.internalTestName);
            sb.AppendLine(" Records Count:      " + hcD.count.ToString().PadLeft(0));
            sb.AppendLine("\n Initial Measurements:");
            sb.AppendLine(" Height              " + getV(hcD.height,      convertUnits.cm_in,     "0.000", "0.000", 7));
            sb.AppendLine(" Area                " + getV(hcD.area,        convertUnits.cm2_in2, "0.000", "0.000", 7));
            sb.AppendLine(" Volume              " + getV(hcD.volume,      convertUnits.cm3_in3,    "0.000", "0.000", 7));
            sb.AppendLine(" Inner Radius        " + getV(hcD.innerRadius, convertUnits.cm_in,     "0.000", "0.000", 7));
            sb.AppendLine(" Outer Radius        " + getV(hcD.outerRadius, convertUnits.cm_in,     "0.000", "0.000", 7));
            sb.AppendLine(" Mean  Radius        " + getV(hcD.swStHC(fuTag.Rmean,0), convertUnits.cm_in,     "0.000", "0.000", 7));
            sb.AppendLine(" Project Values:");
            if (bValue >= 0) {
                sb.AppendLine(" b Value               " + bValue.ToString("0.000").PadLeft(5));
                // The angle is asin(sqrt(b)): b = 0.5 gives sqrt 0.7071 and asin 0.7854 radians,
                // which is then scaled by RadToDeg. For b above 1 the root exceeds 1, and
                // Math.Asin returns NaN, which is formatted and printed rather than thrown.
                float angle = (float)Math.Asin(Math.Sqrt(bValue));
                sb.AppendLine(" Angle               " + (angle * RadToDeg).ToString("0.0").PadLeft(5) + "   (deg)");
            } else {
                sb.AppendLine(" b Value undefined for this test!");
            }

            sb.AppendLine("");

            lfuTag.Clear();
            addList_HCfuTags();
            foreach (var lfT in lfuTag) {
                lVT.Clear();
                foreach (var fut in lfT) { lVT.Add(fut); }
                unitRows.Add(pushHCContent(sb, hcD, lVT));
            }

            richTextBox1.Text += sb.ToString();
            rtbAscii.Rtf = richTextBox1.Rtf;
            richTextBox1.Rtf = swapGreekSymbols(richTextBox1.Rtf);
            richTextBox1.Rtf = richTextBox1.Rtf.Replace("xxp", "Exp");

            richTextBox1.Refresh();//' bombs without this in Win7-64
            foreach (var s in unitRows) {
                setUnderLine(s);
            }
            richTextBox1.SelectionStart = 0;
            richTextBox1.SelectionLength = 0;
            richTextBox1.ScrollToCaret();
        }
        /// <summary>
        /// Writes one table to sb: a label row, a units row, then one line for each record from 0
        /// to cD.count - 1, with one right-aligned cell per tag in lN. Every cell is padded to its
        /// tag's FixLength, which keeps header and values aligned in the monospaced font. Returns
        /// the units row for the caller to underline.
        /// </summary>
        string pushCubeContent(StringBuilder sb, cubeData cD, List<fuTag> lN) {
            string figHeader = string.Empty;
            string lenAndUnits = string.Empty;

            // The header loop uses the search result as an index without checking it, so every tag
            // in lN needs an entry in dV.
            foreach (var fT in lN) {
                int i = getTestValueIndex(fT);
                figHeader +=dV[i].label.PadLeft(dV[i].FixLength);
                if (bSIunits) {
                    lenAndUnits += dV[i].unit.PadLeft(dV[i].FixLength);
                } else {
                    lenAndUnits += dV[i].USUnit.PadLeft(dV[i].FixLength);
                }
            }
            // The trailing space keeps the returned row non-empty even for an empty lN, which
            // setUnderLine needs in order to end.
            lenAndUnits += " ";
            sb.AppendLine(figHeader);
            sb.AppendLine(lenAndUnits);

            for (int i = 0; i < cD.count; i++) {
                foreach (var fT in lN) {
                    int j = getTestValueIndex(fT);
                    if (j != -1) {
                        string fmt;
                        // The pattern has DecimalPrecision zeros after the point: precision 3
                        // gives {0:0.000}, so 1.23456 prints as 1.235, and precision 0 gives
                        // {0:0}, which rounds to a whole number.
                        if (dV[j].DecimalPrecision == 0) { fmt = "{0:0}"; } else { fmt = "{0:0." + new string('0', dV[j].DecimalPrecision) + "}"; }
                        string va = string.Format(fmt, cD.swStCube(fT, i));
                        sb.Append(va.PadLeft(dV[j].FixLength));
                    } else {
                        sb.Append(cD.swStCube(fT, i) + "  "); //hack for DPN
                    }
                }
                sb.AppendLine("");
            }
            sb.AppendLine(""); setUnderLine(lenAndUnits);
            return lenAndUnits;
        }
        /// <summary>
        /// Mirrors pushCubeContent for hollow-cylinder data and reads each value through swStHC;
        /// the parameter named cD is a hollowCylinderData here.
        /// </summary>
        string pushHCContent(StringBuilder sb, hollowCylinderData cD, List<fuTag> lN) {
            string figHeader = string.Empty;
            string lenAndUnits = string.Empty;

            foreach (var fT in lN) {
                int i = getTestValueIndex(fT);
                figHeader += dV[i].label.PadLeft(dV[i].FixLength);
                if (bSIunits) {
                    lenAndUnits += dV[i].unit.PadLeft(dV[i].FixLength);
                } else {
                    lenAndUnits += dV[i].USUnit.PadLeft(dV[i].FixLength);
                }
            }
            lenAndUnits += " ";
            sb.AppendLine(figHeader);
            sb.AppendLine(lenAndUnits);

            for (int i = 0; i < cD.count; i++) {
                foreach (var fT in lN) {
                    int j = getTestValueIndex(fT);
                    if (j != -1) {
                        string fmt;
                        if (dV[j].DecimalPrecision == 0) { fmt = "{0:0}"; } else { fmt = "{0:0." + new string('0', dV[j].DecimalPrecision) + "}"; }
                        string va = string.Format(fmt, cD.swStHC(fT, i));
                        sb.Append(va.PadLeft(dV[j].FixLength));
                    } else {
                        sb.Append(cD.swStHC(fT, i) + "  "); //hack for DPN
                    }
                }
                sb.AppendLine("");
            }
            sb.AppendLine(""); setUnderLine(lenAndUnits);
            return lenAndUnits;
        }
        /// <summary>
        /// Scans the box's text from left to right. Each hit is selected and given underLineFont,
        /// the selection is collapsed, and the search resumes just past the hit. For s = "ab" in
        /// "ab ab", hits come at 0 and 3, and the search from 5 returns -1, which ends the loop. s
        /// must not be empty, because IndexOf of an empty string returns the start index and i
        /// would never advance.
        /// </summary>
        void setUnderLine(string s) {
            int i = 0;
            do {
                i = richTextBox1.Text.IndexOf(s, i);
                if (i != -1) {
                    richTextBox1.SelectionStart = i;
                    richTextBox1.SelectionLength = s.Length;
                    // SelectionFont sets the whole font of the matched characters, so they take
                    // Courier New 14 underlined, whatever font the rewrite gave them.
                    richTextBox1.SelectionFont = underLineFont;
                    richTextBox1.SelectionLength = 0; 
                    i += s.Length;
                }
            } while (i != -1);
            richTextBox1.Refresh();//' bombs without this in Win7-64
        }
        /// <summary>
        /// Each list is one cube table in display order, nine in all. Every list starts with DPN,
        /// so DPN is the first column of each table, and every tag needs an entry in dV.
        /// </summary>
        void addList_CubefuTags() {
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.Time, fuTag.LZ, fuTag.LY, fuTag.LX, fuTag.SZ, fuTag.SY, fuTag.SX });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.LZ, fuTag.LY, fuTag.LX, fuTag.AreaZ, fuTag.AreaY, fuTag.AreaX });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.dTime, fuTag.dSz, fuTag.dSy, fuTag.dSx, fuTag.dLZ, fuTag.dLY, fuTag.dLX });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.dTime, fuTag.dSz, fuTag.dSy, fuTag.dSx, fuTag.EZ, fuTag.EY, fuTag.EX });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.S1, fuTag.S2, fuTag.S3, fuTag.E1, fuTag.E2, fuTag.E3 });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.DS1, fuTag.DS2, fuTag.DS3, fuTag.IE1, fuTag.IE2, fuTag.IE3 });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.S1_S3, fuTag.E1_E3, fuTag.Sm, fuTag.S1_S3NSm, fuTag.q, fuTag.p });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.TauOct, fuTag.GammaOct, fuTag.TauOctNSm, fuTag.WorkDonePerUnitVolume, fuTag.EpsV });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.SigmaAx, fuTag.EpsZ, fuTag.TauThetaZ, fuTag.GammaThetaZ, fuTag.calBValue });
        }
        /// <summary>
        /// Hollow-cylinder groups, eight tables, each also starting with DPN.
        /// </summary>
        void addList_HCfuTags() {
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.Height, fuTag.Rmean, fuTag.Area, fuTag.Volume });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.AxialLoad, fuTag.AxialDeformation, fuTag.CellPressure, fuTag.PP, fuTag.VolumeChange, fuTag.Torque, fuTag.Rotation });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.SigmaAx, fuTag.EpsZ, fuTag.EpsR, fuTag.EpsV, fuTag.TauThetaZ, fuTag.GammaThetaZ});
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.SigmaAx, fuTag.EpsZ, fuTag.SecModAxial, fuTag.TauThetaZ, fuTag.GammaThetaZ,fuTag.SecModShear});
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.S1, fuTag.S2, fuTag.S3, fuTag.E1, fuTag.E2, fuTag.E3 });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.DS1, fuTag.DS2, fuTag.DS3, fuTag.IE1, fuTag.IE2, fuTag.IE3 });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.Sm, fuTag.TauOct, fuTag.GammaOct, fuTag.TauOctNSm, fuTag.q, fuTag.p, fuTag.calBValue, fuTag.calAngle });
            lfuTag.Add(new List<fuTag> { fuTag.DPN, fuTag.S1_S3,fuTag.E1_E3, fuTag.S1_S3NSm, fuTag.WorkDonePerUnitVolume});
        }
        private void closeToolStripMenuItem1_Click(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// Prints from a new RichTextBox loaded with rtbAscii's RTF, set to black on white with a
        /// smaller monospaced font, so the Greek symbols and underlines of the on-screen box are
        /// not part of the printout.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e) {
            RichTextBox printBox = new RichTextBox();
            printBox.Rtf = rtbAscii.Rtf;
            printBox.ForeColor = System.Drawing.Color.Black;
            printBox.BackColor = System.Drawing.Color.White;
            printBox.Font = new Font("Courier New", 10, FontStyle.Regular); //preserve 120 character line
            PrintDialog pd1 = new PrintDialog();
            PrintDocument pd = new PrintDocument();
            // Assigning Document makes pd1.PrinterSettings the same object as pd.PrinterSettings,
            // so the margins and page range set below are what printBox.Print receives.
            pd1.Document = pd;
            pd1.AllowSomePages = true;
            pd1.AllowCurrentPage = true;
            pd1.AllowSelection = true;

            pd1.PrinterSettings.DefaultPageSettings.Landscape = false; 
            // Margins are in hundredths of an inch: 25 is a quarter inch at each side and 50 half
            // an inch at top and bottom.
            pd1.PrinterSettings.DefaultPageSettings.Margins.Left = 25; 
            pd1.PrinterSettings.DefaultPageSettings.Margins.Right = 25; 
            pd1.PrinterSettings.DefaultPageSettings.Margins.Top = 50; 
            pd1.PrinterSettings.DefaultPageSettings.Margins.Bottom = 50;
            pd1.PrinterSettings.PrintRange = PrintRange.SomePages;

            if (pd1.ShowDialog() == DialogResult.OK) {
                // Printing happens only when the dialog returns OK, using the settings confirmed
                // there.
                printBox.Print(pd.PrinterSettings);
            }
        }

        /// <summary>
        /// Saves rtbAscii with RichTextBoxStreamType.PlainText, so the file holds the report's
        /// ASCII text without RTF markup or Greek symbols.
        /// </summary>
        private void saveAsTextToolStripMenuItem_Click(object sender, EventArgs e) {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "*.rtf";
            saveFileDialog1.Filter = "RTF Files|*.rtf";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK &&
                saveFileDialog1.FileName.Length > 0) {
                  rtbAscii.SaveFile(saveFileDialog1.FileName, RichTextBoxStreamType.PlainText);
            }
        }

        /// <summary>
        /// Exports the current entry as a label row followed by one row per record. Columns are the
        /// dV entries flagged bCU in the cube branch or bHC in the hollow-cylinder branch, in dV
        /// order rather than in the on-screen groups, and values use ToString in the current
        /// culture rather than DecimalPrecision. Relies on inv set by the last selection.
        /// </summary>
        private void saveAsCVSToolStripMenuItem_Click(object sender, EventArgs e) {

            StringBuilder sb = new StringBuilder();
            int i = inv.fileSpec.arraryIndex;
            string s = string.Empty;
            if (inv.fileSpec.DataFormat == DataFormat.CUBE) {
                cubeData cD = cubeDA.cubeArray[i];
                
                sb.Clear();
                foreach (testValues tV in dV) { if (tV.bCU) { sb.Append(tV.label + ", "); } }
                sb.Append(Environment.NewLine);
                for (int j = 0; j < cD.count; j++) {
                    foreach (testValues tV in dV) {
                        if (tV.bCU) { sb.Append(cD.swStCube(tV.dVT, j).ToString() + ", "); }
                    }
                    sb.Append(Environment.NewLine);
                }
            } else if (inv.fileSpec.DataFormat == DataFormat.HC) {
                hollowCylinderData hcD = hcDA.hcArray[i];

                sb.Clear();
                foreach (testValues tV in dV) { if (tV.bHC) { sb.Append(tV.label + ", "); } }
                sb.Append(Environment.NewLine);
                for (int j = 0; j < hcD.count; j++) {
                    foreach (testValues tV in dV) {
                        if (tV.bHC) { sb.Append(hcD.swStHC(tV.dVT, j).ToString() + ", "); }
                    }
                    sb.Append(Environment.NewLine);
                }
            }
            s = sb.ToString();
            // Each cell is written with a trailing ", ", and this Replace removes the separator
            // before each line end: "a, b, " plus NewLine becomes "a, b" plus NewLine. A
            // DataFormat matching neither branch leaves s empty and saves an empty file.
            s=s.Replace(", " + Environment.NewLine, Environment.NewLine);
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "*.csv";
            saveFileDialog1.Filter = "CSV Files|*.csv";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK &&
                saveFileDialog1.FileName.Length > 0) {
                File.WriteAllText(saveFileDialog1.FileName,s);
            }
        }
        /// <summary>
        /// Cuts the control's RTF header just after the first "New;}" plus one more character and
        /// prepends a header whose font table makes f0 Courier New with Greek charset 161 and f1
        /// Courier New with charset 0. ASCII label patterns are then replaced by runs that
        /// greekCoded builds.
        /// </summary>
        private string swapGreekSymbols(string tp) {
            string fmt = @"{\rtf1\fbidis\ansi\ansicpg1252\deff0\deflang1033\deflangfe1033 " +
                    @"{\fonttbl " + @"{\f0\fmodern\fprq1\fcharset161 {\*\fname Courier New;} Courier New Greek;}" +
                    @"{\f1\fmodern\fprq1\fcharset0 Courier New;}}" +
                    @"{\colortbl ;\red0\green0\blue0;}";
            int j = tp.IndexOf("New;}");
            // The extra character dropped after "New;}" is the brace closing the control's font
            // table when that table holds the single Courier New font set in Load; the new header
            // brings its own closed table.
            string s1 = tp.Substring(j + "New;}".Length + 1);
            tp = fmt + s1;
            // Order matters: longer patterns run before the shorter ones they contain, such as
            // "(S1-S3)/Sm" before "(S1-S3)", " IE1" before " E1", " DS1" before " S1" and "dLx"
            // before "Lx". In the other order the inner part would be replaced first and the
            // longer pattern would never match.
            tp = tp.Replace("(S1-S3)/Sm", greekCoded(1, 32, 28, "(", fontScript.Normal, 0) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(0, 32, 28, " 1", fontScript.subScript, 0) + greekCoded(1, 32, 28, "-", fontScript.Normal, 0) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(0, 32, 28, " 3", fontScript.subScript, 0) + greekCoded(1, 32, 28, ")", fontScript.Normal, 0) + greekCoded(1, 32, 28, "/", fontScript.Normal, 0) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " m", fontScript.subScript, 0));
            tp = tp.Replace("(S1-S3)", greekCoded(1, 32, 28, "(", fontScript.Normal, 0) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(0, 32, 28, " 1", fontScript.subScript, 0) + greekCoded(1, 32, 28, "-", fontScript.Normal, 0) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(0, 32, 28, " 3", fontScript.subScript, 0) + greekCoded(1, 32, 28, ")", fontScript.Normal, 0));
            tp = tp.Replace("(E1-E3)", greekCoded(1, 32, 28, "(", fontScript.Normal, 0) + greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 0) + greekCoded(0, 32, 28, " 1", fontScript.subScript, 0) + greekCoded(1, 32, 28, "-", fontScript.Normal, 0) + greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 0) + greekCoded(0, 32, 28, " 3", fontScript.subScript, 0) + greekCoded(1, 32, 28, ")", fontScript.Normal, 0));
            tp = tp.Replace(" IE1", greekCoded(0, 32, 28, @"\'e4", fontScript.Normal, 1) + greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 0) + greekCoded(1, 32, 28, " 1", fontScript.subScript, 0));
            tp = tp.Replace(" IE2", greekCoded(0, 32, 28, @"\'e4", fontScript.Normal, 1) + greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 0) + greekCoded(1, 32, 28, " 2", fontScript.subScript, 0));
            tp = tp.Replace(" IE3", greekCoded(0, 32, 28, @"\'e4", fontScript.Normal, 1) + greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 0) + greekCoded(1, 32, 28, " 3", fontScript.subScript, 0));
            // A pattern with a leading space passes spaceBefore 1 so greekCoded writes that space
            // back: " E1" becomes a space, one symbol and a subscript 1, three visible characters
            // like the original, so the padded columns stay aligned.
            tp = tp.Replace(" E1", greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 1) + greekCoded(1, 32, 28, " 1", fontScript.subScript, 0));
            tp = tp.Replace(" E2", greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 1) + greekCoded(1, 32, 28, " 2", fontScript.subScript, 0));
            tp = tp.Replace(" E3", greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 1) + greekCoded(1, 32, 28, " 3", fontScript.subScript, 0));
            // Matches can occur anywhere in the RTF, header lines and file paths included; that is
            // why the header spells the experimenter line with "xxp".
            tp = tp.Replace(" Ex", greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 1) + greekCoded(1, 32, 28, " x", fontScript.subScript, 0));
            tp = tp.Replace(" Ey", greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 1) + greekCoded(1, 32, 28, " y", fontScript.subScript, 0));
            tp = tp.Replace(" Ez", greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 1) + greekCoded(1, 32, 28, " z", fontScript.subScript, 0));
            tp = tp.Replace("dLx", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 0) + "L" + greekCoded(1, 32, 28, " x", fontScript.subScript, 0));
            tp = tp.Replace("dLy", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 0) + "L" + greekCoded(1, 32, 28, " y", fontScript.subScript, 0));
            tp = tp.Replace("dLz", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 0) + "L" + greekCoded(1, 32, 28, " z", fontScript.subScript, 0));
            tp = tp.Replace("Lx", greekCoded(1, 32, 28, "L", fontScript.Normal, 0) + greekCoded(1, 32, 28, " x", fontScript.subScript, 0));
            tp = tp.Replace("Ly", greekCoded(1, 32, 28, "L", fontScript.Normal, 0) + greekCoded(1, 32, 28, " y", fontScript.subScript, 0));
            tp = tp.Replace("Lz", greekCoded(1, 32, 28, "L", fontScript.Normal, 0) + greekCoded(1, 32, 28, " z", fontScript.subScript, 0));
            tp = tp.Replace("Ax", greekCoded(1, 32, 28, "A", fontScript.Normal, 0) + greekCoded(1, 32, 28, " x", fontScript.subScript, 0));
            tp = tp.Replace("Ay", greekCoded(1, 32, 28, "A", fontScript.Normal, 0) + greekCoded(1, 32, 28, " y", fontScript.subScript, 0));
            tp = tp.Replace("Az", greekCoded(1, 32, 28, "A", fontScript.Normal, 0) + greekCoded(1, 32, 28, " z", fontScript.subScript, 0));
            tp = tp.Replace(" DS1", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 1) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " 1", fontScript.subScript, 0));
            tp = tp.Replace(" DS2", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 1) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " 2", fontScript.subScript, 0));
            tp = tp.Replace(" DS3", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 1) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " 3", fontScript.subScript, 0));
            tp = tp.Replace(" S1", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 1) + greekCoded(1, 32, 28, " 1", fontScript.subScript, 0));
            tp = tp.Replace(" S2", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 1) + greekCoded(1, 32, 28, " 2", fontScript.subScript, 0));
            tp = tp.Replace(" S3", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 1) + greekCoded(1, 32, 28, " 3", fontScript.subScript, 0));
            tp = tp.Replace(" dSx", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 1) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " x", fontScript.subScript, 0));
            tp = tp.Replace(" dSy", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 1) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " y", fontScript.subScript, 0));
            tp = tp.Replace(" dSz", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 1) + greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " z", fontScript.subScript, 0));
            tp = tp.Replace("Sx", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " x", fontScript.subScript, 0));
            tp = tp.Replace("Sy", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " y", fontScript.subScript, 0));
            tp = tp.Replace("Sz", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " z", fontScript.subScript, 0));
            tp = tp.Replace("SX", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " x", fontScript.subScript, 0));
            tp = tp.Replace("SY", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " y", fontScript.subScript, 0));
            tp = tp.Replace("SZ", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " z", fontScript.subScript, 0));
            tp = tp.Replace(" Sm", greekCoded(0, 32, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " m", fontScript.subScript, 0));
            tp = tp.Replace("  E_tangent", "    E" + greekCoded(1, 38, 28, " tangent", fontScript.subScript, 0));
            tp = tp.Replace("  G_tangent", "    G" + greekCoded(1, 38, 28, " tangent", fontScript.subScript, 0));
            tp = tp.Replace("  E_secant", "    E" + greekCoded(1, 38, 28, " secant", fontScript.subScript, 0));
            tp = tp.Replace("  G_secant", "    G" + greekCoded(1, 38, 28, " secant", fontScript.subScript, 0));
            tp = tp.Replace("Toct/Sm", greekCoded(0, 32, 28, @"\'f4", fontScript.Normal, 0) + greekCoded(0, 32, 28, " oct", fontScript.subScript, 0) + "/" + greekCoded(0, 38, 28, @"\'f3", fontScript.Normal, 0) + greekCoded(1, 32, 28, " m", fontScript.subScript, 0));
            tp = tp.Replace("Toct", greekCoded(0, 32, 28, @"\'f4", fontScript.Normal, 1) + greekCoded(0, 32, 28, " oct", fontScript.subScript, 0));
            tp = tp.Replace("Goct", greekCoded(0, 32, 28, @"\'e3", fontScript.Normal, 1) + greekCoded(0, 32, 28, " oct", fontScript.subScript, 0));
            tp = tp.Replace("Tau", greekCoded(0, 32, 28, @"\'f4", fontScript.Normal, 0) + greekCoded(0, 32, 28, @"\'e8", fontScript.subScript, 0) + greekCoded(1, 32, 28, " z", fontScript.subScript, 0));
            tp = tp.Replace("Gamma", greekCoded(0, 32, 28, @"\'e3", fontScript.Normal, 2) + greekCoded(0, 32, 28, @"\'e8", fontScript.subScript, 0) + greekCoded(1, 32, 28, " z", fontScript.subScript, 0));
            tp = tp.Replace("Eps_R", greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 3) + greekCoded(1, 32, 28, " r", fontScript.subScript, 0));
            tp = tp.Replace("EpsV", greekCoded(0, 32, 28, @"\'e5", fontScript.Normal, 2) + greekCoded(1, 32, 28, " v", fontScript.subScript, 0));       
            tp = tp.Replace("Calc_Angle", greekCoded(0, 32, 28, @"\'e2", fontScript.Normal, 9));
            tp = tp.Replace(" dTime", greekCoded(0, 32, 28, @"\'c4", fontScript.Normal, 1) + "Time");
            // Calc_b, NDP and hc_ become blanks of the same width, six and three characters, so
            // the columns keep their alignment.
            tp = tp.Replace("Calc_b", "     b");
            tp = tp.Replace("NDP", "   ");
            tp = tp.Replace("hc_", "   ");

            tp = tp.Replace(" W/V", "W/V");
            return tp;
        }
        enum fontScript { Normal, subScript, superScript }
        /// <summary>
        /// Returns an RTF run that switches to font Index at size half-points, enters sub- or
        /// superscript if asked, writes chr, leaves script mode, restores defaultSize and ends on
        /// f1. For example greekCoded(1, 32, 28, " 1", subScript, 0) gives "\f0 \f1\fs32\sub
        /// 1\nosupersub\fs28\f1 "; the space in chr is taken as the delimiter after \sub, so only
        /// "1" shows.
        /// </summary>
        private string greekCoded(int Index, int size, int defaultSize, string chr, fontScript fs, int spaceBefore) {
            StringBuilder sb = new StringBuilder();
            // RTF \fs counts half-points, so 32 is 16 points and the default 28 is 14 points, the
            // size of the box's font.
            sb.Append(@"\f" + Index.ToString());
            sb.Append(@"\fs" + size.ToString());
            if (fs == fontScript.subScript) { sb.Append(@"\sub"); }
            if (fs == fontScript.superScript) { sb.Append(@"\super"); }
            sb.Append(chr);
            if (fs == fontScript.subScript || fs == fontScript.superScript) { sb.Append(@"\nosupersub"); }
            sb.Append(@"\fs" + defaultSize.ToString());
            string s = sb.ToString();
            string ss = string.Empty;
            // These spaces follow the delimiter of the leading \f0, so they show as literal spaces
            // ahead of the run, standing in for the leading space that the pattern matched.
            for (int i = 0; i < spaceBefore; i++) { ss += " "; }
            // Ending on \f1 returns the following text to the charset-0 Courier New font, so text
            // after the run is not drawn in the Greek font.
            s = @"\f0 " + ss + s + @"\f1 ";
            return s;
        }
    }
}

/**
 * Business logic class for Inventories.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace LORRALIO
{
    /// <summary>
    /// One test record, combining file location and format, soil properties and loading conditions.
    /// BinaryFormatter restores lists of these from the inventory data, and it requires the
    /// Serializable attribute here and on the three specification classes.
    /// </summary>
    [Serializable]
    public class Inventory
    {
        /// <summary>
        /// Each part starts as a fresh specification whose enum fields hold VOID placeholder
        /// members, so a new record is counted under those names until its fields are set.
        /// </summary>
        internal FileSpecification fileSpec = new FileSpecification();
        internal SoilSpecification soilSpec = new SoilSpecification();
        internal LoadingSpecification testingSpec = new LoadingSpecification();

        /// <summary>
        /// The constructor is internal, so records are created only inside this assembly or
        /// restored by deserialization.
        /// </summary>
        internal Inventory() { }

        /// <summary>
        /// Truncates the pressure, pads it to at least three digits, and appends the truncated
        /// value multiplied by Constants.kPa_Psi in parentheses with one decimal. For example, 50.9
        /// gives "050 (" followed by 50 times that constant. InventoryCounter uses this string as
        /// the ECP group key.
        /// </summary>
        public static string convertECPtoNorm(float value)
        {
            int a = (int)value;
            return a.ToString("D3") + " (" + (a * Constants.kPa_Psi).ToString("0.0") + ")";
        }

        /// <summary>
        /// Multiplies by 100, rounds up and pads to three digits: 0.5 gives "050" and 0.505 gives
        /// "051". A b value of 0 gives "000".
        /// </summary>
        public static string convertbValuetoNorm(float value)
        { return ((int)Math.Ceiling(value * 100)).ToString("D3"); }

        /// <summary>
        /// Create a dictionary collection
        /// </summary>
        /// <param name="eType">one member of Inventory's nested structure enumeration.
        /// </param>
        /// <returns></returns>
        internal Dictionary<string, int> getEnumCount(List<Inventory> lInv, Enum eType)
        {
            // The record this is called on is not used; the result depends only on lInv and eType.
            // Every name of eType's enum type starts at 0, and eType's own name picks the field,
            // so DataFormat.VOID0 counts fileSpec.DataFormat.
            var collection = new Dictionary<string, int>();

            // initialize each item in the dictionary
            foreach (string item in Enum.GetNames(eType.GetType()))
                collection.Add(item, 0);

            // fill out the dictionary item
            foreach (var invData in lInv)
            {
                switch (Enum.GetName(eType.GetType(), eType))
                {
                    case "VOID0": // DataFormat
                        // Works only when eType's enum type matches the field's type, since
                        // incrementing a missing key throws KeyNotFoundException.
                        collection[invData.fileSpec.DataFormat.ToString()]++;
                        break;
                    case "VOID1": // Soil Type
                        collection[invData.soilSpec.Type.ToString()]++;
                        break;
                    case "VOID2": // Group Symbol
                        collection[invData.soilSpec.GroupSymbol.ToString()]++;
                        break;
                    case "VOID3": // Relative Density
                        collection[invData.soilSpec.RelativeDensity.ToString()]++;
                        break;
                    case "VOID4": // Material Symmetry
                        collection[invData.soilSpec.MaterialSymmetry.ToString()]++;
                        break;
                    case "VOID5": // Consolidation
                        collection[invData.testingSpec.Consolidation.ToString()]++;
                        break;
                    case "VOID6": // Loading Pattern
                        collection[invData.testingSpec.LoadingPattern.ToString()]++;
                        break;
                    case "VOID7": // Loading Type
                        collection[invData.testingSpec.LoadingType.ToString()]++;
                        break;
                    case "VOID8": // Loading Rate
                        collection[invData.testingSpec.LoadingRate.ToString()]++;
                        break;
                    case "VOID9": // Mean Stress
                        collection[invData.testingSpec.MeanStress.ToString()]++;
                        break;
                    case "VOID10": // Drainage
                        collection[invData.testingSpec.Drainage.ToString()]++;
                        break;
                    default:
                        break;
                }
            }
            return collection;
        }


        /// <summary>
        /// Create a dictionary collection
        /// </summary>
        /// <param name="lInv">List of inventory</param>
        /// <returns>Dictionary collection</returns>
        internal Dictionary<int, int> getECPCount(List<Inventory> lInv)
        {
            // ECP values in the current inventory set
            var collection = new Dictionary<int, int>();

            // fill out the dictionary item
            foreach (var invData in lInv)
            {
                // Truncates toward zero, so 99.9 is counted under 99. The dictionary holds only
                // pressures that actually occur in lInv.
                int key = (int)invData.testingSpec.EffPressure;

                if (collection.ContainsKey(key))
                    collection[key]++;
                else
                    collection.Add(key, 1);
            }
            return collection;
        }

        /// <summary>
        /// Create a dictionary collection
        /// </summary>
        /// <param name="lInv">List of inventory</param>
        /// <returns>Dictionary collection</returns>
        internal Dictionary<int, int> getbValueCount(List<Inventory> lInv)
        {
            // b values in the current inventory set
            var collection = new Dictionary<int, int>();

            // fill out the dictionary item
            foreach (var invData in lInv)
            {
                // Hundredths rounded up, the same number convertbValuetoNorm pads into a key, so
                // counts here line up with the b_Value group.
                int key = (int)Math.Ceiling(invData.testingSpec.bValue * 100);

                if (collection.ContainsKey(key))
                    collection[key]++;
                else
                    collection.Add(key, 1);
            }
            return collection;
        }

        /// <summary>
        /// Builds a multi-line summary with a blank line after the soil block and after the b value
        /// and pressure block.
        /// </summary>
        public string testSpec()
        {
            StringBuilder a = new StringBuilder();

            // DeviceDir is already a string, so ToString returns the same text, or throws if the
            // directory was set to null.
            a.AppendLine("Test Device: " + this.fileSpec.DeviceDir.ToString());
            a.AppendLine("Soil:        " + this.soilSpec.Identification);
            a.AppendLine("Soil Type:   " + this.soilSpec.Type.ToString());
            a.AppendLine("Density:     " + this.soilSpec.RelativeDensity.ToString());
            a.AppendLine("");

            // "0.000" always prints three decimals, so 0.5 shows as 0.500.
            a.AppendLine("b Value:     " + this.testingSpec.bValue.ToString("0.000"));
            // The "0." format rounds to a whole number, so 99.6 shows as 100 while its ECP group
            // key starts with "099".
            a.AppendLine("ECP:         " + this.testingSpec.EffPressure.ToString("0."));
            a.AppendLine("");

            a.AppendLine("Mean Stress: " + this.testingSpec.MeanStress.ToString());
            a.AppendLine("Loading Pattern: " + this.testingSpec.LoadingPattern.ToString());

            return a.ToString();
        }
    }

    /// <summary>
    /// Holds the file location, index and format of a record; relativePath and shortName join its
    /// directory names.
    /// </summary>
    [Serializable]
    internal class FileSpecification
    {
        /// <summary>
        /// Holds -1 from the constructor until an index is assigned. Inventories.getMasterIndex
        /// matches on this value together with DataFormat.
        /// </summary>
        internal int arraryIndex { get; set; }

        internal string testNameCheck { get; set; }
        internal string RootDir { get; set; }
        internal string DeviceDir { get; set; }
        internal string SoilDir { get; set; }
        internal string FileName { get; set; }

        /// <summary>
        /// Backing field for DataFormat; writing it directly skips the check in the property
        /// setter.
        /// </summary>
        internal DataFormat _DataFormat;
        internal DateTime FileDate { get; set; }

        /// <summary>
        /// BinaryFormatter writes fields, so deserialized records restore _DataFormat directly. The
        /// setter's check therefore applies only to assignments made in code.
        /// </summary>
        internal DataFormat DataFormat
        {
            get
            {
                return this._DataFormat;
            }
            set
            {
                // Only CUBE and HC are kept. Any other value, including one cast from an integer,
                // is stored as VOID0.
                if (value == DataFormat.CUBE || value == DataFormat.HC)
                    this._DataFormat = value;
                else
                    this._DataFormat = DataFormat.VOID0;
            }
        }

        /// <summary>
        /// Sets every string to empty rather than null, so the comparisons in relativePath and the
        /// concatenation in shortName work on a fresh object.
        /// </summary>
        internal FileSpecification()
        {
            this.arraryIndex = -1;
            this.testNameCheck = RootDir = DeviceDir = SoilDir = FileName = string.Empty;
            this.DataFormat = DataFormat.VOID0;
            this.FileDate = DateTime.MinValue;
        }

        internal string relativePath()
        {
            // SoilDir is not checked, so an empty soil directory yields a double slash, as in
            // "root/dev//file". If the root, device or file name is empty, the result is empty.
            if (RootDir != string.Empty &&
                DeviceDir != string.Empty &&
                FileName != string.Empty)
                return RootDir + "/" + DeviceDir + "/" + SoilDir + "/" + FileName;
            else
                return string.Empty;
        }
        /// <summary>
        /// Joins device, soil directory and file name with the given delimiter, without checking
        /// for empty parts.
        /// </summary>
        internal string shortName(string DELIMITSTRING)
        {
            return (DeviceDir + DELIMITSTRING +
                SoilDir + DELIMITSTRING +
                FileName);
        }
    }

    /// <summary>
    /// Soil properties of a record; enum fields start at their VOID members and numeric fields at
    /// 0.
    /// </summary>
    [Serializable]
    internal class SoilSpecification
    {
        // the id number from the soil inventory
        internal string Identification { get; set; }

        // soil index properties obtained by soil grain size distribution curve
        internal SoilType Type { get; set; }

        // soil index properties defined in UCSC system
        internal GroupSymbol GroupSymbol { get; set; }

        // the ratio of the density of water -> Ws/Vs
        internal float SpecificGravity { get; set; }

        // Vv/Vs
        internal float VoidRatio { get; set; }

        // obtained from testing reports
        internal RelativeDensity RelativeDensity { get; set; }

        internal float WaterContent { get; set; }

        // Vw/Vv
        internal float Saturation { get; set; }

        // obtained from testing reports
        internal MaterialSymmetry MaterialSymmetry { get; set; }

        /// <summary>
        /// Sets placeholder defaults: an empty identification, VOID members for the four enums and
        /// 0 for the measured numbers, so an unset record groups under the VOID names.
        /// </summary>
        internal SoilSpecification()
        {
            this.Identification = string.Empty;
            this.Type = SoilType.VOID1;
            this.GroupSymbol = GroupSymbol.VOID2;
            this.SpecificGravity = 0f;
            this.VoidRatio = 0f;
            this.RelativeDensity = RelativeDensity.VOID3;
            this.WaterContent = 0f;
            this.Saturation= 0f;
            this.MaterialSymmetry = MaterialSymmetry.VOID4;
        }

        /// <summary>
        /// Depends only on gs, not on the instance. VOID2 gets its own "undefined" text, and
        /// members without a case return the empty string.
        /// </summary>
        internal string groupSymbolDesciption(GroupSymbol gs)
        {
            string aDescription = "";

            // Each case yields a category line followed by tab-indented sub-lines, all joined with
            // newline characters.
            switch (gs)
            {
                case GroupSymbol.VOID2:
                    aDescription = "Group Symbol undefined or not set.";
                    break;
                case GroupSymbol.GW:
                    aDescription = "Course Grained Soil\n" +
                        "\tClean Gravels\n" +
                        "\tWell graded gravels and gravel-sand mixtures, little or no fines.";
                    break;
                case GroupSymbol.GP:
                    aDescription = "Course Grained Soil\n" +
                        "\tClean Gravels\n" +
                        "\tPoorly graded gravels and gravel-sand mixtures, little or no fines.";
                    break;
                case GroupSymbol.GM:
                    aDescription = "Course Grained Soil\n" +
                        "\tGravels with fines\n" +
                        "\tSilty gravels, gravel sand silt mixtures.";
                    break;
                case GroupSymbol.GC:
                    aDescription = "Course Grained Soil\n" +
                        "\tGravels with fines\n" +
                        "\tClayey gravels, gravel sand clay mixtures.";
                    break;
                case GroupSymbol.SW:
                    aDescription = "Course Grained Soil\n" +
                        "\tClean Sands\n" +
                        "\tWell graded sands and gravelly sands, little or no fines.";
                    break;
                case GroupSymbol.SP:
                    aDescription = "Course Grained Soil\n" +
                        "\tClean Sands\n" +
                        "\tPoorly graded sands and gravelly sands, little or no fines.";
                    break;
                case GroupSymbol.SM:
                    aDescription = "Course Grained Soil\n" +
                        "\tSands with fines\n" +
                        "\tSilty sands, sand-silt mixtures.";
                    break;
                case GroupSymbol.SC:
                    aDescription = "Course Grained Soil\n" +
                        "\tSands with fines\n" +
                        "\tClayey sands, sand-clay mixtures.";
                    break;
                case GroupSymbol.ML:
                    aDescription = "Fine grained soils\n" +
                        "\tLiquid limit < 50\n" +
                        "\tInorganic\n" +
                        "\tInorganic silts, very fine snads, rock flour, silty or clayey fine sands.";
                    break;
                case GroupSymbol.CL:
                    aDescription = "Fine grained soils\n" +
                        "\tLiquid limit < 50\n" +
                        "\tInorganic\n" +
                        "\tInorganic clays of low to mdeium plasticity, gravelly clays, sandy clays, silty clays, lean clays.";
                    break;
                case GroupSymbol.OL:
                    aDescription = "Fine grained soils\n" +
                        "\tLiquid limit < 50\n" +
                        "\tOrganic\n" +
                        "\tOrgainc silt, organic silty clays of low plasticity.";
                    break;
                case GroupSymbol.MH:
                    aDescription = "Fine grained soils\n" +
                        "\tLiquid limit >= 50\n" +
                        "\tInorganic\n" +
                        "\tSilt of high plasticity, elastic silt.";
                    break;
                case GroupSymbol.CH:
                    aDescription = "Fine grained soils\n" +
                        "\tLiquid limit >= 50\n" +
                        "\tInorganic\n" +
                        "\tClay of high plasticity, fat clay.";
                    break;
                case GroupSymbol.OH:
                    aDescription = "Fine grained soils\n" +
                        "\tLiquid limit >= 50\n" +
                        "\tOrganic\n" +
                        "\tOrganic clay, organic silt.";
                    break;
                case GroupSymbol.PT:
                    aDescription = "Highly orgainic soils\n" +
                        "\tPeat";
                    break;
            }
            return aDescription;
        }
    }

    /// <summary>
    /// Loading conditions of a record. InventoryCounter reads them for the ECP, b value, loading
    /// pattern and mean stress groups, and testSpec reads them for the summary.
    /// </summary>
    [Serializable]
    internal class LoadingSpecification
    {
        internal string Institution { get; set; }
        internal DateTime TestDate { get; set; }
        internal Consolidation Consolidation { get; set; }
        internal Boolean Rebound { get; set; }
        /// <summary>
        /// Truncated to a whole number for grouping keys and counts, but rounded in testSpec.
        /// </summary>
        internal float EffPressure { get; set; }
        internal float OCR { get; set; }
        internal float BackPressure { get; set; }

        internal LoadingPattern LoadingPattern { get; set; }
        internal LoadingType LoadingType { get; set; }
        internal LoadingRate LoadingRate { get; set; }

        /// <summary>
        /// Grouped in hundredths, rounded up.
        /// </summary>
        internal float bValue { get; set; }
        internal MeanStress MeanStress { get; set; }

        internal Drainage Drainage { get; set; }

        /// <summary>
        /// Sets placeholders: VOID members for every enum, 0 for the pressures, OCR and b, and
        /// DateTime.MinValue for the date. A new record therefore has ECP key "000 (0.0)" and b key
        /// "000".
        /// </summary>
        internal LoadingSpecification()
        {
            // New records default to the "U2" tag, which InsitutionFullName maps to a full name.
            this.Institution = "U2";
            this.TestDate = DateTime.MinValue;
            this.Consolidation = Consolidation.VOID5;
            this.Rebound = false;
            this.EffPressure = 0.0F;
            this.OCR = 0.0F;
            this.BackPressure = 0.0F;
            this.LoadingPattern = LoadingPattern.VOID6;
            this.LoadingType = LoadingType.VOID7;
            this.LoadingRate = LoadingRate.VOID8;
            this.bValue = 0.0F;
            this.MeanStress = MeanStress.VOID9;
            this.Drainage = Drainage.VOID10;
        }

        /// <summary>
        /// Maps the two known tags to full names. Any other tag, including an empty one, returns
        /// the fallback text.
        /// </summary>
        internal string InsitutionFullName()
        {
            string aInstiution = "Unknow Institution Tag";

            switch (this.Institution)
            {
                case "U1": aInstiution = "Northgate Research University"; break;
                case "U2": aInstiution = "Lakeshore Institute of Mechanics"; break;
            }

            return aInstiution;
        }
    }
}

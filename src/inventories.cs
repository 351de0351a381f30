/*
 * Loads a serialized list of Inventory records and two test data sets, then groups the records by
 * testing property. Each load tries a resource embedded in the executing assembly first and falls
 * back to a file under a relative DB folder. Inventories does all of this in its constructor, and
 * the record list must be loaded before loadInvGroupSortedArray runs, because every group counts
 * keys over that list through InventoryCounter. getMasterIndex and getGroupIndex then look up
 * positions in the loaded list and in the fixed group order, while InventoryHelpFunction and
 * InventoryCounter tally records per enum member, per pressure or per b value.
 */
namespace LORRALIO
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO;

    /// <summary>
    /// Holds the loaded records, the two test data sets and the eight property groups; nothing is
    /// reloaded after construction, so every member reflects the data as found when the instance
    /// was built.
    /// </summary>
    public class Inventories
    {
        /// <summary>
        /// Getter and Setter for aInventory
        /// </summary>
        public List<Inventory> aInventory { get; set; }

        /// <summary>
        /// Getter and Setter for cubeDA
        /// </summary>
        public cubeDataArray cubeDA { get; set; }

        /// <summary>
        /// Getter and Setter for hcDA
        /// </summary>
        public hcDataArray hcDA { get; set; }

        /// <summary>
        /// Filled by loadInvGroupSortedArray in a fixed order: DataFormat, Soil, SoilType, Density,
        /// LoadingPattern, MeanStress, ECP, b_Value. getGroupIndex returns positions in this order,
        /// so ECP is at index 6.
        /// </summary>
        public List<invGroup> invGroups = new List<invGroup>();

        /// <summary>
        /// Every construction reads the resources or files again; no loaded data is shared between
        /// instances.
        /// </summary>
        public Inventories()
        {
            // create array of inventory
            this.aInventory = new List<Inventory>();

            // a data set that cannot be read leaves the inventory empty
            this.aInventory = loadInventoryData() ?? this.aInventory;

            // Must follow the record load. With an empty list all eight groups are still added,
            // but each has no keys and so no filter entries.
            loadInvGroupSortedArray(invGroups, aInventory);

            // load famous CUBE test data set
            this.cubeDA = loadCubeData();

            // load famous HC test data set
            this.hcDA = loadHCData();
        }

        #region Inventory Access
        /// <summary>
        /// Search the index in the master list of the inventory entry
        /// with the given data format and array index.
        /// </summary>
        /// <param name="DF">data format name</param>
        /// <param name="sIdx">array index</param>
        /// <returns>master index, or -1 if not found</returns>
        public int getMasterIndex(string DF, int sIdx)
        {
            // default entry -> the first element of an empty list
            int _idx = -1;
            // Linear scan that keeps the first match. A record whose arraryIndex is still the -1
            // set by FileSpecification's constructor matches only when sIdx is also -1.
            Inventory invData;
            for (int i = 0; i < this.aInventory.Count; i++)
            {
                invData = this.aInventory[i];
                // DF is compared with the enum member name, so it must be spelled exactly as the
                // member, such as "CUBE" or "HC"; string == is ordinal and case-sensitive.
                if (invData.fileSpec.DataFormat.ToString() == DF && invData.fileSpec.arraryIndex == sIdx)
                {
                    _idx = i;
                    break;
                }
            }
            return _idx;
        }

        /// <summary>
        /// Returns the position of the first group whose Tp equals value. When no group matches,
        /// the loop ends with aIndex equal to invGroups.Count, which is 8 after construction.
        /// </summary>
        public int getGroupIndex(TestingProperty value)
        {
            int aIndex = 0;
            foreach (invGroup invG in invGroups)
            {
                if (invG.Tp == value)
                    return aIndex;
                aIndex++;
            }
            return aIndex;
        }
        #endregion

        #region Serializing
        /// <summary>
        /// Tries the embedded resource first. Only when no resource name ends with "cubeDA" does it
        /// read the DB\cubeDA file, whose relative path is resolved against the current working
        /// directory.
        /// </summary>
        private static cubeDataArray loadCubeData()
        {
            cubeDataArray aCUBEDataSet = null;
            // A null buffer means no matching resource, not an empty one.
            byte[] _buffer = getEmbeddedBinaryFile("cubeDA");

            if (_buffer == null)
            {
                // A missing or unreadable file yields null from ReadFromBinaryFile, so cubeDA can
                // be null after construction.
                aCUBEDataSet = ReadFromBinaryFile<cubeDataArray>("DB\\cubeDA");
            }
            else
            {
                // Exceptions thrown while deserializing embedded bytes are not caught here, so
                // they propagate out of the Inventories constructor.
                Stream stream = new MemoryStream(_buffer);
                BinaryFormatter formatter = new BinaryFormatter();
                aCUBEDataSet = (cubeDataArray)formatter.Deserialize(stream);
            }
            return aCUBEDataSet;
        }

        /// <summary>
        /// Same two-step lookup as loadCubeData, using "hcDA" as both the resource suffix and the
        /// file name; a failed file read leaves hcDA null.
        /// </summary>
        private static hcDataArray loadHCData()
        {
            hcDataArray aHCDataSet = null;
            byte[] _buffer = getEmbeddedBinaryFile("hcDA");

            if (_buffer == null)
            {
                aHCDataSet = ReadFromBinaryFile<hcDataArray>("DB\\hcDA");
            }
            else
            {
                Stream stream = new MemoryStream(_buffer);
                BinaryFormatter formatter = new BinaryFormatter();
                aHCDataSet = (hcDataArray)formatter.Deserialize(stream);
            }
            return aHCDataSet;
        }

        /// <summary>
        /// Same lookup again, for "Inventory". A null result is what the constructor replaces with
        /// its empty list.
        /// </summary>
        private static List<Inventory> loadInventoryData()
        {
            List<Inventory> lInv = null;
            // The suffix match ignores case, so any resource name ending in "inventory", in any
            // casing, is taken.
            byte[] _buffer = getEmbeddedBinaryFile("Inventory");

            if (_buffer == null)
            {
                lInv = ReadFromBinaryFile<List<Inventory>>("DB\\Inventory");
            }
            else
            {
                Stream stream = new MemoryStream(_buffer);
                BinaryFormatter formatter = new BinaryFormatter();
                lInv = (List<Inventory>)formatter.Deserialize(stream);
            }
            return lInv;
        }

        /// <summary>
        /// Get the embedded resource content
        /// </summary>
        /// <param name="resName"></param>
        /// <returns></returns>
        private static byte[] getEmbeddedBinaryFile(string resName)
        {
            // Stays null when no resource matches, which is the signal the load methods use to
            // fall back to files.
            byte[] _buffer = null;

            foreach (string resFilename in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                // Matches by suffix, ignoring case. The first name in enumeration order that
                // matches wins.
                if (resFilename.EndsWith(resName, StringComparison.InvariantCultureIgnoreCase))
                {
                    using (Stream resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resFilename))
                    {
                        // Sizes the buffer to the whole resource length and reads it with a single
                        // call.
                        _buffer = new byte[resFilestream.Length];
                        resFilestream.Read(_buffer, 0, _buffer.Length);
                    }
                    // Stops at the first match, so later resources with the same suffix are
                    // ignored.
                    break;
                }
            }
            return _buffer;
        }


        /// <summary>
        /// Deserializes a T from a file. Any exception, whether from opening or from deserializing,
        /// is written to the console and turned into default(T), which is null for the reference
        /// types loaded here.
        /// </summary>
        private static T ReadFromBinaryFile<T>(string filePath)
        {
            try
            {
                // FileMode.Open requires the file to exist. A missing file throws, and the catch
                // below handles it.
                using (Stream stream = File.Open(filePath, FileMode.Open))
                {
                    var binaryFormatter = new BinaryFormatter();
                    T objData = (T)binaryFormatter.Deserialize(stream);
                    return objData;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Unable to read binary file: " + filePath + "\n" + ex.Message);
                // Callers treat this null as "not loaded": the constructor keeps its empty
                // inventory list, and the data set properties stay null.
                return default(T);
            }
        }

        /// <summary>
        /// Builds eight groups, each from the key counts of one testing property. The counts are
        /// copied into a SortedDictionary so keys come out in sorted order, and invGroup then makes
        /// one filter entry per key in that order. Groups are appended to the list passed in, so
        /// its earlier contents are kept.
        /// </summary>
        private static void loadInvGroupSortedArray(List<invGroup> invGroups, List<Inventory> Inventory)
        {
            // One counter serves all eight properties, because getCollection keeps no state
            // between calls.
            var getHelper = new InventoryCounter();
            invGroups.Add(new invGroup(
                TestingProperty.DataFormat,
                new SortedDictionary<string, int>(
                    getHelper.getCollection(Inventory, TestingProperty.DataFormat))));

            invGroups.Add(new invGroup(
                TestingProperty.Soil,
                new SortedDictionary<string, int>(
                    getHelper.getCollection(Inventory, TestingProperty.Soil))));

            invGroups.Add(new invGroup(
                TestingProperty.SoilType,
                new SortedDictionary<string, int>(
                    getHelper.getCollection(Inventory, TestingProperty.SoilType))));

            invGroups.Add(new invGroup(
                TestingProperty.Density,
                new SortedDictionary<string, int>(
                    getHelper.getCollection(Inventory, TestingProperty.Density))));

            invGroups.Add(new invGroup(
                TestingProperty.LoadingPattern,
                new SortedDictionary<string, int>(
                    getHelper.getCollection(Inventory, TestingProperty.LoadingPattern))));

            invGroups.Add(new invGroup(
                TestingProperty.MeanStress,
                new SortedDictionary<string, int>(
                    getHelper.getCollection(Inventory, TestingProperty.MeanStress))));

            // ECP keys start with the truncated pressure padded to three digits, so for pressures
            // from 0 to 999 the string order follows numeric order; for example, "050 (" sorts
            // before "100 (".
            invGroups.Add(new invGroup(
                TestingProperty.ECP,
                new SortedDictionary<string, int>(
                    getHelper.getCollection(Inventory, TestingProperty.ECP))));

            // b_Value keys are three-digit hundredths such as "050", so they sort numerically for
            // b values up to 9.99.
            invGroups.Add(new invGroup(
                TestingProperty.b_Value,
                new SortedDictionary<string, int>(
                    getHelper.getCollection(Inventory, TestingProperty.b_Value))));
        }

        #endregion
    }
    #region Help Function

    /// <summary>
    /// Counts records per member of an enum. InventoryCounter.getEnumCount and
    /// Inventory.getEnumCount repeat the same logic.
    /// </summary>
    internal class InventoryHelpFunction
    {
        /// <summary>
        /// Every name of eType's enum type is first set to 0, so members with no records still
        /// appear. The case is chosen by eType's own name: passing SoilType.VOID1 picks the "VOID1"
        /// case and counts soilSpec.Type. A value with any other name matches no case and leaves
        /// every count at 0.
        /// </summary>
        internal static Dictionary<string, int> getEnumCount(List<Inventory> lInv, Enum eType)
        {
            var collection = new Dictionary<string, int>();

            // initialize each item in the dictionary
            foreach (string item in Enum.GetNames(eType.GetType()))
                collection.Add(item, 0);

            // fill out the dictionary item
            foreach (var invData in lInv)
            {

                // The name is computed again for each record; it is the same every time, so all
                // records go through the same case.
                switch (Enum.GetName(eType.GetType(), eType))
                {
                    case "VOID0": // DataFormat
                        // Indexing assumes the key exists. That holds when eType belongs to the
                        // same enum type as the counted field; otherwise a missing name throws
                        // KeyNotFoundException.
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
            // With an empty list the result holds all names of the enum, each with a count of 0.
            return collection;
        }
    }

    /// <summary>
    /// Counts the tests of an inventory list by their key for a testing property
    /// </summary>
    class InventoryCounter
    {
        /// <summary>
        /// Counts records per key of the chosen property. Keys come from enum names, the soil
        /// directory string, or the normalized ECP and b value strings. A property without a case
        /// maps every record to the empty-string key, so the result has one entry counting all
        /// records. An empty list gives an empty dictionary.
        /// </summary>
        public Dictionary<string, int> getCollection(List<Inventory> lInv, TestingProperty TP)
        {
            var collection = new Dictionary<string, int>();

            // fill out the dictionary item
            foreach (var invData in lInv)
            {
                string key = string.Empty;

                switch (TP)
                {
                    case TestingProperty.ECP:
                        // Truncates the pressure and pads it, so 100.7 gives a key starting with
                        // "100 (".
                        key = Inventory.convertECPtoNorm(invData.testingSpec.EffPressure);
                        break;
                    case TestingProperty.b_Value:
                        // Rounds b up to hundredths: 0.501 becomes 50.1, then 51, giving the key
                        // "051".
                        key = Inventory.convertbValuetoNorm(invData.testingSpec.bValue);
                        break;
                    case TestingProperty.DataFormat:
                        key = invData.fileSpec.DataFormat.ToString();
                        break;
                    case TestingProperty.Soil:
                        // SoilDir is a string, so keys are directory names as stored, including ""
                        // for records without one.
                        key = invData.fileSpec.SoilDir.ToString();
                        break;
                    case TestingProperty.SoilType:
                        key = invData.soilSpec.Type.ToString();
                        break;
                    case TestingProperty.Density:
                        key = invData.soilSpec.RelativeDensity.ToString();
                        break;
                    case TestingProperty.LoadingPattern:
                        key = invData.testingSpec.LoadingPattern.ToString();
                        break;
                    case TestingProperty.MeanStress:
                        key = invData.testingSpec.MeanStress.ToString();
                        break;
                    default:
                        key = string.Empty;
                        break;
                }
                // The first occurrence of a key adds it with a count of 1; later occurrences
                // increment it.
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
        public Dictionary<int, int> getECPCount(List<Inventory> lInv)
        {
            // ECP values in the current inventory set
            var collection = new Dictionary<int, int>();

            // fill out the dictionary item
            foreach (var invData in lInv)
            {
                // The cast truncates toward zero, so 99.9 and 99.1 are both counted under 99; only
                // pressures that occur get an entry.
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
        public Dictionary<int, int> getbValueCount(List<Inventory> lInv)
        {
            // b values in the current inventory set
            var collection = new Dictionary<int, int>();

            // fill out the dictionary item
            foreach (var invData in lInv)
            {
                // The key is hundredths rounded up: 0.25 times 100 is 25 and stays 25, while 0.251
                // gives 26. These are the same numbers convertbValuetoNorm pads into the b_Value
                // keys.
                int key = (int)Math.Ceiling(invData.testingSpec.bValue * 100);

                if (collection.ContainsKey(key))
                    collection[key]++;
                else
                    collection.Add(key, 1);
            }
            return collection;
        }

        /// <summary>
        /// Same logic as InventoryHelpFunction.getEnumCount: every name of eType's enum type is set
        /// to 0, and eType's own name picks the field to count.
        /// </summary>
        public Dictionary<string, int> getEnumCount(List<Inventory> lInv, Enum eType)
        {
            var collection = new Dictionary<string, int>();

            // initialize each item in the dictionary
            foreach (string item in Enum.GetNames(eType.GetType()))
                collection.Add(item, 0);

            // fill out the dictionary item
            foreach (var invData in lInv)
            {

                // For example, DataFormat.VOID0 selects the first case and counts
                // fileSpec.DataFormat; a non-VOID value such as DataFormat.CUBE falls through to
                // default.
                switch (Enum.GetName(eType.GetType(), eType))
                {
                    case "VOID0": // DataFormat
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
    }
    #endregion
}

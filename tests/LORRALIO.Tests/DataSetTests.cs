/*
 * Checks that the shipped test inventory loads with the expected counts, that the counting helpers
 * and index lookups agree with it, and that FileSpecification checks its format and builds
 * relative paths. A single Inventories instance is loaded once and shared by every test in the
 * class.
 */
using System.Collections.Generic;
using System.Linq;
using LORRALIO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DataSetTests {
    static readonly Inventories invs = new Inventories();

    [Fact]
    public void InventoriesLoadsTheShippedDataSet() {
        Assert.Equal(4, invs.aInventory.Count);
        Assert.Equal(2, invs.cubeDA.length);
        Assert.Equal(2, invs.hcDA.length);
        Assert.True(invs.cubeDA.cubeArray.All(c => c.count >= 5 && c.records.Length == c.count));
        Assert.True(invs.hcDA.hcArray.All(h => h.count >= 5 && h.records.Length == h.count));
        Assert.Equal(8, invs.invGroups.Count);
        Assert.All(invs.invGroups, g => Assert.True(g.Name.Count >= 2, g.Tp.ToString()));
        var df = invs.invGroups[invs.getGroupIndex(TestingProperty.DataFormat)];
        Assert.Equal(new[] { "CUBE", "HC" }, df.Name.Keys.ToArray());
        // Filter check boxes are named ctr_ plus the group key; Form1Tests looks them up by that
        // name.
        Assert.Equal(new[] { "ctr_CUBE", "ctr_HC" }, df.invAF.collCtrFilter.Select(c => c.controlName).ToArray());
        Assert.Equal(0u, df.invAF.mask);
    }

    [Fact]
    public void InventoryHelpersCountTheShippedData() {
        var lInv = invs.aInventory;
        var byFormat = lInv[0].getEnumCount(lInv, DataFormat.VOID0);
        // The VOID0 key is present with count 0.
        Assert.Equal(0, byFormat["VOID0"]);
        Assert.Equal(2, byFormat["CUBE"]);
        Assert.Equal(2, byFormat["HC"]);
        Assert.Equal(2, InventoryHelpFunction.getEnumCount(lInv, RelativeDensity.VOID3)["Dense"]);
        Assert.Equal(new Dictionary<int, int> { { 100, 2 }, { 200, 2 } }, lInv[0].getECPCount(lInv));
        Assert.Equal(new Dictionary<int, int> { { 25, 2 }, { 50, 1 }, { 75, 1 } }, new InventoryCounter().getbValueCount(lInv));

        // The second HC entry is inventory 3, after the two cube entries; an index past the last
        // entry or an unknown format gives −1.
        Assert.Equal(3, invs.getMasterIndex("HC", 1));
        Assert.Equal(-1, invs.getMasterIndex("HC", 2));
        Assert.Equal(-1, invs.getMasterIndex("VOID0", 0));
        Assert.Equal(6, invs.getGroupIndex(TestingProperty.ECP));
        // An unknown property gives the group count, one past the end, not −1.
        Assert.Equal(invs.invGroups.Count, invs.getGroupIndex((TestingProperty)99));
    }

    [Fact]
    public void FileSpecificationKeepsOnlyKnownFormatsAndNeedsAFullPath() {
        var fs = new FileSpecification();
        fs.DataFormat = DataFormat.HC;
        Assert.Equal(DataFormat.HC, fs.DataFormat);
        fs.DataFormat = (DataFormat)7;
        // A value outside the enum falls back to VOID0.
        Assert.Equal(DataFormat.VOID0, fs.DataFormat);

        fs.RootDir = "Tests"; fs.DeviceDir = "Cube"; fs.SoilDir = "Ottawa";
        // Without a file name the path is empty; an empty soil folder leaves a doubled slash.
        Assert.Equal(string.Empty, fs.relativePath());
        fs.FileName = "C101";
        Assert.Equal("Tests/Cube/Ottawa/C101", fs.relativePath());
        fs.SoilDir = string.Empty;
        Assert.Equal("Tests/Cube//C101", fs.relativePath());
    }
}

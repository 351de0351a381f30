/*
 * Declares the enumerations shared across the program: unit-conversion labels, the tags that pick
 * a quantity out of a test's records, the testing properties, and the categories a test can fall
 * under.
 */
namespace LORRALIO
{
    /// <summary>
    /// SI to US conversions that frmRawTestData.conSIUS labels.
    /// </summary>
    public enum convertUnits { cm_in, cm2_in2, cm3_in3, gm_lb, gmcc_lbft3 }

    /// <summary>
    /// Tags of every quantity that cubeData.swStCube and hollowCylinderData.swStHC return.
    /// </summary>
    public enum fuTag
    {
        /// <summary>
        /// Form1 passes these tags through testValues.dVT to read each point's X and Y.
        /// </summary>
        DPN, Time, dTime,
        LX, LY, LZ, dLX, dLY, dLZ, AreaX, AreaY, AreaZ,
        Height, Area, Volume, Rmean,
        SX, SY, SZ, dSx, dSy, dSz, PP, dPP,
        AxialLoad, AxialDeformation, CellPressure, dCp, VolumeChange, Torque, Rotation,
        EX, EY, EZ, IEX, IEY, IEZ, EpsV, EpsR,
        SigmaAx, EpsZ, TauThetaZ, GammaThetaZ,
        S1, S2, S3, DS1, DS2, DS3, E1, E2, E3, IE1, IE2, IE3,
        S1_S3, E1_E3, q, p, Sm, S1_S3NSm, TauOct, GammaOct, TauOctNSm,
        WorkDonePerUnitVolume, DevWorkDonePerUnitVolume,
        SecModAxial, SecModShear, TanModAx2, TanModSh2, calBValue, calAngle
    }

    /// <summary>
    /// Several members share a name with an enumeration below, such as DataFormat, SoilType,
    /// LoadingPattern and MeanStress.
    /// </summary>
    public enum TestingProperty { DataFormat, Soil, SoilType, Density, LoadingPattern, MeanStress, ECP, b_Value }

    // Each enumeration starts with the VOIDn member that Inventory.getEnumCount switches on.
    public enum DataFormat { VOID0, CUBE, HC }
    public enum SoilType { VOID1, Sand, SiltySand }
    /// <summary>
    /// Form1 shows a test's symbol together with the text that groupSymbolDesciption returns for
    /// it.
    /// </summary>
    public enum GroupSymbol { VOID2, GW, GP, GM, GC, SW, SP, SM, SC, ML, CL, OL, MH, CH, OH, PT }
    public enum RelativeDensity { VOID3, Loose, Dense }
    public enum MaterialSymmetry { VOID4, CrossAnisotropic }
    public enum Consolidation { VOID5, Isotropic }
    public enum LoadingPattern { VOID6, Compression, Extension }
    public enum LoadingType { VOID7, Monotonic }
    public enum LoadingRate { VOID8, StrainControlled }
    public enum MeanStress { VOID9, Constant, Increasing, Decreasing }
    public enum Drainage { VOID10, Drained }
}

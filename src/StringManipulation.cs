/*
 * Holds the shared tables for unit handling: multipliers from SI or metric units to US customary
 * units, a per-quantity table of test values with display settings and unit names, and
 * serializable wrappers around arrays of cube and hollow-cylinder data. Each factor works by
 * multiplication, so 100 kPa times kPa_Psi gives about 14.5 psi. conversionStruct pairs a
 * convertUnits tag with one such factor and two axis-label strings. The only shared state is the
 * static readonly table and the array that each wrapper owns.
 */
using System;
using System.Windows.Forms;

namespace LORRALIO
{
    //// All the structs and constants
    public struct conversionStruct
    {
        /// <summary>
        /// Because conversionStruct is a struct, assigning or passing it copies every field, so
        /// changing a copy leaves the original unchanged.
        /// </summary>
        public convertUnits Tag;
        /// <summary>
        /// Nothing in the struct ties this factor to the SI and US labels, so whoever builds one
        /// must keep the three consistent.
        /// </summary>
        public float conversion;
        public string SI;       //for graph y axis labeling
        public string US;       //for graph y axis labeling

        /// <summary>
        /// Stores every argument as given with no checks, so a null label or a zero factor is kept.
        /// </summary>
        public conversionStruct(convertUnits cU, float value, string SILabel, string USLabel)
        {
            Tag = cU;
            conversion = value;
            SI = SILabel;
            US = USLabel;
        }

    }//end conversionStruct

    /// <summary>
    /// Multiply a value in the left-hand unit by the factor to get the right-hand unit, so 10 cm
    /// times cm_in gives about 3.94 in. Because these are const, their values are copied into every
    /// assembly that uses them when it is compiled.
    /// </summary>
    public class Constants
    {
        //Constants
        public const float kPa_Psi = 0.1450377f;
        public const float cm_in = 0.3937098f;
        public const float cm2_in2 = 0.1550003f;
        public const float cc_in3 = 0.0610237f;
        public const float N_lbs = 0.2248089f;
        /// <summary>
        /// Degrees_Rad and Rad_Degrees are reciprocals: 0.0174533 times 57.29578 is about 1.0000,
        /// so 90 degrees converted to radians and back returns 90 within float rounding.
        /// </summary>
        public const float Degrees_Rad = 0.0174533f;
        public const float Rad_Degrees = 57.29578f;
        public const float Nm_FtLb = 0.7375621f;
        /// <summary>
        /// For example, 1000 g times 0.00220462 gives about 2.2 lb.
        /// </summary>
        public const float gm_lb = 0.00220462f;
        public const float gmcc_lbcf = 62.427963f; //convert gm/cc to lb/ft3
    }
    
    /// <summary>
    /// One row of the quantity table: a long description, the fuTag the row belongs to, a short
    /// label, the SI unit, a decimal count and a length, the bHC and bCU flags, and the US factor
    /// with its unit name.
    /// </summary>
    public struct testValues
    {
        public string description;
        public fuTag dVT;
        public string label;
        public string unit;
        /// <summary>
        /// In the table this is 0 for counts, times and moduli, 1 for stresses, 2 or 3 for volumes,
        /// lengths and work, and 4 or 5 for dimensionless ratios and strains.
        /// </summary>
        public int DecimalPrecision;
        /// <summary>
        /// Table values run from 5 (DPN) to 12, and each one exceeds its row's DecimalPrecision;
        /// stresses, for instance, pair 9 with 1 decimal.
        /// </summary>
        public int FixLength;
        public bool bHC;
        public bool bCU;
        /// <summary>
        /// Every row whose unit and USUnit strings match carries 1f, so multiplying by it leaves
        /// the value unchanged.
        /// </summary>
        public float convertSItoUS;
        public string USUnit;

        /// <summary>
        /// Fields are assigned straight from the arguments without validation. Both ints come
        /// before both bools, so swapping the decimal count and the length still compiles but gives
        /// the wrong row.
        /// </summary>
        public testValues(string desValue, fuTag dVTvalue, string labelValue, string unitValue, int NumberOfDecimalPlaces, int FixLengthValue, bool bHCValue, bool bCUValue, float conSItoUS, string USunitValue)
        {
            description = desValue;
            dVT = dVTvalue;
            label = labelValue;
            unit = unitValue;
            DecimalPrecision = NumberOfDecimalPlaces;
            FixLength = FixLengthValue;
            bHC = bHCValue;
            bCU = bCUValue;
            convertSItoUS = conSItoUS;
            USUnit = USunitValue;

        }
    }//end struct testValues

    /// <summary>
    /// The test-value table: one entry per fuTag, flagged bHC or bCU where swStHC or swStCube has
    /// a case for it. Labels are the ones swapGreekSymbols turns into symbols; "NDP" marks a
    /// dimensionless quantity.
    /// </summary>
    public static class testValuesTable
    {
        /// <summary>
        /// Being static readonly only stops dV itself from being replaced; because the elements are
        /// structs stored in the array, code can still change a field in place through dV[i]. Each
        /// dVT is distinct across the rows, but labels are not: "Ez" belongs to both Strain Z and
        /// Axial Strain. The two work-per-volume rows reuse kPa_Psi because 1 kJ/m^3 equals 1 kPa
        /// and 1 in-lb/in^3 equals 1 psi.
        /// </summary>
        public static readonly testValues[] dV = new testValues[] {
            new testValues("Data Point Number", fuTag.DPN, "DPN", "NDP", 0, 5, true, true, 1f, "NDP"),
            new testValues("Time", fuTag.Time, "Time", "sec", 0, 8, true, true, 1f, "sec"),
            new testValues("Time Change", fuTag.dTime, "dTime", "sec", 0, 8, false, true, 1f, "sec"),
            new testValues("Length X", fuTag.LX, "Lx", "cm", 3, 9, false, true, Constants.cm_in, "in"),
            new testValues("Length Y", fuTag.LY, "Ly", "cm", 3, 9, false, true, Constants.cm_in, "in"),
            new testValues("Length Z", fuTag.LZ, "Lz", "cm", 3, 9, false, true, Constants.cm_in, "in"),
            new testValues("Length Change X", fuTag.dLX, "dLx", "cm", 3, 9, false, true, Constants.cm_in, "in"),
            new testValues("Length Change Y", fuTag.dLY, "dLy", "cm", 3, 9, false, true, Constants.cm_in, "in"),
            new testValues("Length Change Z", fuTag.dLZ, "dLz", "cm", 3, 9, false, true, Constants.cm_in, "in"),
            new testValues("Area X", fuTag.AreaX, "Ax", "cm^2", 3, 10, false, true, Constants.cm2_in2, "in^2"),
            new testValues("Area Y", fuTag.AreaY, "Ay", "cm^2", 3, 10, false, true, Constants.cm2_in2, "in^2"),
            new testValues("Area Z", fuTag.AreaZ, "Az", "cm^2", 3, 10, false, true, Constants.cm2_in2, "in^2"),
            new testValues("Height", fuTag.Height, "H", "cm", 3, 9, true, false, Constants.cm_in, "in"),
            new testValues("Area", fuTag.Area, "A", "cm^2", 3, 9, true, false, Constants.cm2_in2, "in^2"),
            new testValues("Volume", fuTag.Volume, "V", "cc", 2, 10, true, false, Constants.cc_in3, "in^3"),
            new testValues("Mean Radius", fuTag.Rmean, "Rm", "cm", 3, 9, true, false, Constants.cm_in, "in"),
            new testValues("Stress X", fuTag.SX, "SX", "kPa", 1, 9, false, true, Constants.kPa_Psi, "psi"),
            new testValues("Stress Y", fuTag.SY, "SY", "kPa", 1, 9, false, true, Constants.kPa_Psi, "psi"),
            new testValues("Stress Z", fuTag.SZ, "SZ", "kPa", 1, 9, false, true, Constants.kPa_Psi, "psi"),
            new testValues("Stress Change X", fuTag.dSx, "dSx", "kPa", 1, 9, false, true, Constants.kPa_Psi, "psi"),
            new testValues("Stress Change Y", fuTag.dSy, "dSy", "kPa", 1, 9, false, true, Constants.kPa_Psi, "psi"),
            new testValues("Stress Change Z", fuTag.dSz, "dSz", "kPa", 1, 9, false, true, Constants.kPa_Psi, "psi"),
            new testValues("Pore Pressure", fuTag.PP, "PP", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Pore Pressure Change", fuTag.dPP, "dPP", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Axial Load", fuTag.AxialLoad, "Al", "N", 1, 9, true, false, Constants.N_lbs, "lbs"),
            new testValues("Axial Deformation", fuTag.AxialDeformation, "Ad", "cm", 3, 9, true, false, Constants.cm_in, "in"),
            new testValues("Cell Pressure", fuTag.CellPressure, "Cp", "kPa", 1, 9, true, false, Constants.kPa_Psi, "psi"),
            new testValues("Cell Pressure Change", fuTag.dCp, "dCp", "kPa", 1, 9, true, false, Constants.kPa_Psi, "psi"),
            new testValues("Volume Change", fuTag.VolumeChange, "Vc", "cc", 2, 9, true, false, Constants.cc_in3, "in^3"),
            new testValues("Torque", fuTag.Torque, "To", "N-m", 2, 9, true, false, Constants.Nm_FtLb, "ft-lb"),
            new testValues("Rotation", fuTag.Rotation, "Ro", "deg", 2, 9, true, false, 1f, "deg"),
            new testValues("Strain X", fuTag.EX, "Ex", "NDP", 5, 10, false, true, 1f, "NDP"),
            new testValues("Strain Y", fuTag.EY, "Ey", "NDP", 5, 10, false, true, 1f, "NDP"),
            new testValues("Strain Z", fuTag.EZ, "Ez", "NDP", 5, 10, false, true, 1f, "NDP"),
            new testValues("Strain Increment X", fuTag.IEX, "IEx", "NDP", 5, 10, false, true, 1f, "NDP"),
            new testValues("Strain Increment Y", fuTag.IEY, "IEy", "NDP", 5, 10, false, true, 1f, "NDP"),
            new testValues("Strain Increment Z", fuTag.IEZ, "IEz", "NDP", 5, 10, false, true, 1f, "NDP"),
            new testValues("Volumetric Strain", fuTag.EpsV, "EpsV", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Radial Strain", fuTag.EpsR, "Eps_R", "NDP", 5, 10, true, false, 1f, "NDP"),
            new testValues("Axial Stress", fuTag.SigmaAx, "Sz", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Axial Strain", fuTag.EpsZ, "Ez", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Shear Stress", fuTag.TauThetaZ, "Tau", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Shear Strain", fuTag.GammaThetaZ, "Gamma", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Major Principal Stress", fuTag.S1, "S1", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Intermediate Principal Stress", fuTag.S2, "S2", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Minor Principal Stress", fuTag.S3, "S3", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Major Principal Stress Change", fuTag.DS1, "DS1", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Intermediate Principal Stress Change", fuTag.DS2, "DS2", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Minor Principal Stress Change", fuTag.DS3, "DS3", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Major Principal Strain", fuTag.E1, "E1", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Intermediate Principal Strain", fuTag.E2, "E2", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Minor Principal Strain", fuTag.E3, "E3", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Major Principal Strain Increment", fuTag.IE1, "IE1", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Intermediate Principal Strain Increment", fuTag.IE2, "IE2", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Minor Principal Strain Increment", fuTag.IE3, "IE3", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Principal Stress Difference", fuTag.S1_S3, "(S1-S3)", "kPa", 1, 10, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Principal Strain Difference", fuTag.E1_E3, "(E1-E3)", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Half Stress Difference q", fuTag.q, "q", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Mean of S1 and S3 p", fuTag.p, "p", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Mean Stress", fuTag.Sm, "Sm", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Stress Difference over Initial Mean Stress", fuTag.S1_S3NSm, "(S1-S3)/Sm", "NDP", 4, 12, true, true, 1f, "NDP"),
            new testValues("Octahedral Shear Stress", fuTag.TauOct, "Toct", "kPa", 1, 9, true, true, Constants.kPa_Psi, "psi"),
            new testValues("Octahedral Shear Strain", fuTag.GammaOct, "Goct", "NDP", 5, 10, true, true, 1f, "NDP"),
            new testValues("Octahedral Shear Stress over Initial Mean Stress", fuTag.TauOctNSm, "Toct/Sm", "NDP", 4, 10, true, true, 1f, "NDP"),
            new testValues("Work Done per Unit Volume", fuTag.WorkDonePerUnitVolume, "W/V", "kJ/m^3", 3, 12, true, true, Constants.kPa_Psi, "in-lb/in^3"),
            new testValues("Deviatoric Work Done per Unit Volume", fuTag.DevWorkDonePerUnitVolume, "dW/V", "kJ/m^3", 3, 12, true, true, Constants.kPa_Psi, "in-lb/in^3"),
            new testValues("Axial Secant Modulus", fuTag.SecModAxial, "E_secant", "kPa", 0, 11, true, false, Constants.kPa_Psi, "psi"),
            new testValues("Shear Secant Modulus", fuTag.SecModShear, "G_secant", "kPa", 0, 11, true, false, Constants.kPa_Psi, "psi"),
            new testValues("Axial Tangent Modulus", fuTag.TanModAx2, "E_tangent", "kPa", 0, 12, true, false, Constants.kPa_Psi, "psi"),
            new testValues("Shear Tangent Modulus", fuTag.TanModSh2, "G_tangent", "kPa", 0, 12, true, false, Constants.kPa_Psi, "psi"),
            new testValues("Calculated b Value", fuTag.calBValue, "Calc_b", "NDP", 3, 9, true, true, 1f, "NDP"),
            new testValues("Calculated Principal Stress Angle", fuTag.calAngle, "Calc_Angle", "deg", 1, 12, true, false, 1f, "deg")
        };
    }//end class testValuesTable

    /// <summary>
    /// Binary serialization writes the array's backing field along with the object, so it succeeds
    /// only if the cubeData element type is serializable too.
    /// </summary>
    [Serializable()]
    public class cubeDataArray
    {
        /// <summary>
        /// The public setter lets callers replace the whole array, even with null or an array of
        /// another length; length then reports the new array's size.
        /// </summary>
        public cubeData[] cubeArray
        {
            get;
            set;
        }
        public int length
        {
            // Reads cubeArray.Length directly, so it throws NullReferenceException once the array
            // has been set to null.
            get { return cubeArray.Length; }
        }

        /// <summary>
        /// Allocates count elements, each at its type's default value; a count of 0 gives an empty
        /// array, and a negative count throws OverflowException.
        /// </summary>
        public cubeDataArray(int count)
        {
            cubeArray = new cubeData[count];
        }
    }//end class cubeDataArray

    /// <summary>
    /// Same shape and rules as cubeDataArray, but it holds hollowCylinderData elements.
    /// </summary>
    [Serializable()]
    public class hcDataArray
    {
        public hollowCylinderData[] hcArray
        {
            get;
            set;
        }
        public int length
        {
            // Throws NullReferenceException if hcArray has been set to null.
            get { return hcArray.Length; }
        }

        /// <summary>
        /// Elements start at their default value, and count must be zero or more.
        /// </summary>
        public hcDataArray(int count)
        {
            hcArray = new hollowCylinderData[count];
        }
    }//end class hcDataArray

}//end LORRALIO

using System;
using System.Windows.Forms;

namespace LORRALIO
{
    //// All the structs and constants
    public struct conversionStruct
    {
        public convertUnits Tag;
        public float conversion;
        public string SI;       //for graph y axis labeling
        public string US;       //for graph y axis labeling

        public conversionStruct(convertUnits cU, float value, string SILabel, string USLabel)
        {
            Tag = cU;
            conversion = value;
            SI = SILabel;
            US = USLabel;
        }

    }//end conversionStruct

    /// <summary>
    /// Multiply an SI value by a factor to get the US value, e.g. 100 kPa * 0.1450377 = 14.50377
    /// psi.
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
        /// Degrees_Rad and Rad_Degrees are reciprocals, e.g. 180 degrees * 0.0174533 = 3.14159 rad.
        /// </summary>
        public const float Degrees_Rad = 0.0174533f;
        public const float Rad_Degrees = 57.29578f;
        public const float Nm_FtLb = 0.7375621f;
        public const float gm_lb = 0.00220462f;
        /// <summary>
        /// For example 2.0 gm/cc * 62.427963 = 124.86 lb/ft3.
        /// </summary>
        public const float gmcc_lbcf = 62.427963f; //convert gm/cc to lb/ft3
    }
    
    public struct testValues
    {
        public string description;
        public fuTag dVT;
        public string label;
        public string unit;
        public int DecimalPrecision;
        public int FixLength;
        public bool bHC;
        public bool bCU;
        public float convertSItoUS;
        public string USUnit;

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

    [Serializable()]
    public class cubeDataArray
    {
        public cubeData[] cubeArray
        {
            get;
            set;
        }
        /// <summary>
        /// Reads cubeArray.Length, so it throws if cubeArray has been set to null.
        /// </summary>
        public int length
        {
            get { return cubeArray.Length; }
        }

        /// <summary>
        /// A negative count throws OverflowException; every element starts at the default value of
        /// cubeData.
        /// </summary>
        public cubeDataArray(int count)
        {
            cubeArray = new cubeData[count];
        }
    }//end class cubeDataArray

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
            // Reads hcArray.Length, so it throws if hcArray has been set to null.
            get { return hcArray.Length; }
        }

        /// <summary>
        /// A negative count throws OverflowException; every element starts at the default value of
        /// hollowCylinderData.
        /// </summary>
        public hcDataArray(int count)
        {
            hcArray = new hollowCylinderData[count];
        }
    }//end class hcDataArray

}//end LORRALIO

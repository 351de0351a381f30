/*
 * Stores the measured lengths, stresses, pore pressure and time of each data point in a cube test,
 * and derives strains, principal stresses, work and shear quantities from them. Record 0 is the
 * reference state: strains compare every record's lengths with record 0, and the stress and length
 * deltas subtract record 0's values. Callers go through swStCube, which maps a fuTag to the
 * matching derived value for one data point. The records array must be filled in before any
 * calculation.
 */
using System;

namespace LORRALIO
{
    [Serializable]
    public class cubeData
    {
        const float FZERO = 0.0F;
        public int count { get; set; }
        public string externalFileName { get; set; }                        // The name of the file with the actual data in it.
        public string internalTestName { get; set; }                        // The name internal to the file, also stored as a separate file name
        public string experimenter { get; set; }
        public float grossWeight { get; set; }
        public float membraneWeight { get; set; }
        public float b_Value { get; set; }                                  // b value
        /// <summary>
        /// Several methods check the index against count, while the length, area and work methods
        /// index this array directly.
        /// </summary>
        public cubeDataRecord[] records { get; set; }

        #region Constructor
        /// <summary>
        /// Constructor sets count and allocates the records
        /// </summary>
        public cubeData(int size)
        {
            // Count and array length are set from the same size here, so the bounds checks against
            // count match the array.
            count = size;
            records = new cubeDataRecord[size];
        }
        #endregion

        #region Calculation Procedures

        public float Angle()
        {
            // Maps b to an angle in radians as asin(sqrt(b)), so b = 0.25 gives asin(0.5) ≈
            // 0.5236. A negative b returns -1 as a marker, and b above 1 gives NaN.
            return b_Value >= 0 ? (float)Math.Asin(Math.Sqrt(b_Value)) : -1.0F;
        }
        float Ex(int i)
        {
            // Natural strain ln(L0/Li), positive when the side shortens; for example L0 = 100 and
            // Li = 90 give about 0.1054. An index outside 0..count-1 returns 0 rather than
            // throwing.
            return i > -1 && i < count ? (float)Math.Log(records[0].Lx / records[i].Lx) : 0;
        }
        float Ey(int i)
        {
            return i > -1 && i < count ? (float)Math.Log(records[0].Ly / records[i].Ly) : 0;
        }
        float Ez(int i)
        {
            return i > -1 && i < count ? (float)Math.Log(records[0].Lz / records[i].Lz) : 0;
        }
        float EpsV(int i)
        {
            // Volumetric strain as the sum of the three natural strains.
            return Ex(i) + Ey(i) + Ez(i);
        }
        float dLx(int i)
        {
            // Shortening from the first record, so it is positive under compression.
            return records[0].Lx - records[i].Lx;
        }
        float dLy(int i)
        {
            return records[0].Ly - records[i].Ly;
        }
        float dLz(int i)
        {
            return records[0].Lz - records[i].Lz;
        }
        float AreaX(int i)
        {
            // Area of the face normal to x, taken from the current side lengths.
            return records[i].Ly * records[i].Lz;
        }
        float AreaY(int i)
        {
            return records[i].Lx * records[i].Lz;
        }
        float AreaZ(int i)
        {
            return records[i].Ly * records[i].Lx;
        }
        float S1(int i)
        {
            // Principal effective stresses come from sorting Sx, Sy and Sz and subtracting pore
            // pressure. For example, Sx = 200, Sy = 150, Sz = 100 and PP = 50 give S1 = 150, S2 =
            // 100 and S3 = 50.
            return i > -1 && i < count ? Maximum3(records[i].Sx, records[i].Sy, records[i].Sz) - records[i].PP : 0;
        }
        float S2(int i)
        {
            return i > -1 && i < count ? Middle3(records[i].Sx, records[i].Sy, records[i].Sz) - records[i].PP : 0;
        }
        float S3(int i)
        {
            return i > -1 && i < count ? Minimum3(records[i].Sx, records[i].Sy, records[i].Sz) - records[i].PP : 0;
        }
        float E1(int i)
        {
            return Maximum3(Ex(i), Ey(i), Ez(i));
        }

        float E2(int i)
        {
            return Middle3(Ex(i), Ey(i), Ez(i));
        }

        float E3(int i)
        {
            return Minimum3(Ex(i), Ey(i), Ez(i));
        }
        float Maximum3(float A, float B, float C)
        {
            return A >= B ? A >= C ? A : C : B >= C ? B : C;
        }
        float Middle3(float A, float B, float C)
        {
            // Returns the median of the three values, and returns A when A equals B. Trace for A =
            // 3, B = 1, C = 2: A > B, C is not ≥ A, B is not ≥ C, so C = 2.
            return A > B ? C >= A ? A : B >= C ? B : C :
                            B > A ? C >= B ? B : A >= C ? A : C :
                                    A;
        }
        float Minimum3(float A, float B, float C)
        {
            return A <= B ? A <= C ? A : C : B <= C ? B : C;
        }
        float IE1(int i)
        {
            // The step change between consecutive points. The ordering is redone at every point,
            // so E1 at i and at i-1 can come from different axes.
            return i > 0 ? E1(i) - E1(i - 1) : 0;
        }
        float IE2(int i)
        {
            return i > 0 ? E2(i) - E2(i - 1) : 0;
        }
        float IE3(int i)
        {
            return i > 0 ? E3(i) - E3(i - 1) : 0;
        }
        float IEx(int i)
        {
            return i > 0 ? Ex(i) - Ex(i - 1) : 0;
        }
        float IEy(int i)
        {
            return i > 0 ? Ey(i) - Ey(i - 1) : 0;
        }
        float IEz(int i)
        {
            return i > 0 ? Ez(i) - Ez(i - 1) : 0;
        }
        float DS1(int i)
        {
            // Change of the principal stress from the first point.
            return i > -1 && i < count ? S1(i) - S1(0) : 0;
        }
        float DS2(int i)
        {
            return i > -1 && i < count ? S2(i) - S2(0) : 0;
        }
        float DS3(int i)
        {
            return i > -1 && i < count ? S3(i) - S3(0) : 0;
        }
        double DevIncWorkDonePerUnitVolumne(int i)
        {
            // Incremental deviatoric work uses the trapezoidal mean stress of points i-1 and i,
            // less the initial stress, times each axis strain increment. For example, Sx = 100
            // then 120 with Sx0 = 100 and IEx = 0.01 gives (110 - 100) × 0.01 = 0.1.
            return i <= 0 ? 0
                          : ((records[i].Sx + records[i - 1].Sx) / 2.0 - records[0].Sx) * IEx(i) +
                            ((records[i].Sy + records[i - 1].Sy) / 2.0 - records[0].Sy) * IEy(i) +
                            ((records[i].Sz + records[i - 1].Sz) / 2.0 - records[0].Sz) * IEz(i);
        }
        float DevSumWorkDonePerUnitVolume(int i)
        {
            double sum = 0;

            // Sums every increment from point 0, whose term is 0. Each call is linear in i, so
            // evaluating a whole series costs quadratic time.
            for (int k = 0; k <= i; k++)
                sum += DevIncWorkDonePerUnitVolumne(k);
            return (float)sum;
        }
        double IncWorkDonePerUnitVolumne(int i)
        {
            // Uses total stresses, with pore pressure not subtracted, and the same trapezoidal
            // rule without the initial offset.
            return i <= 0 ? 0
                          : ((records[i].Sx + records[i - 1].Sx) / 2.0) * IEx(i) +
                            ((records[i].Sy + records[i - 1].Sy) / 2.0 ) * IEy(i) +
                            ((records[i].Sz + records[i - 1].Sz) / 2.0) * IEz(i);
        }
        float SumWorkDonePerUnitVolume(int i)
        {
            double sum = 0;

            for (int k = 0; k <= i; k++)
                sum += IncWorkDonePerUnitVolumne(k);
            return (float)sum;
        }
        float S1minusS3(int i)
        {
            return S1(i) - S3(i);
        }
        float E1minusE3(int i)
        {
            return E1(i) - E3(i);
        }
        float Sm(int i)
        {
            // Effective mean stress: the mean of Sx, Sy and Sz less pore pressure, as S1..S3.
            return (float)(((records[i].Sx + records[i].Sy + records[i].Sz) / 3.0) - records[i].PP);
        }
        float S1minusS3NSm(int i)
        {
            // Normalised by the initial mean effective stress Sm(0). A zero Sm(0) yields an
            // infinite or NaN float.
            return (float)((double)S1minusS3(i) / Sm(0));
        }
        float Toct(int i)
        {
            // Octahedral shear stress. For S1 = 150, S2 = 100 and S3 = 50, the squared differences
            // sum to 15000, whose root is 122.47, and a third of that is 40.82.
            return (float)(Math.Sqrt(Math.Pow(S1(i) - S2(i), 2) + Math.Pow(S2(i) - S3(i), 2) + Math.Pow(S3(i) - S1(i), 2)) * (1.0 / 3.0));
        }
        float Goct(int i)
        {
            // Octahedral shear strain uses the factor 2/3 on the same form built from the
            // principal strains.
            return (float)(Math.Sqrt(Math.Pow(E1(i) - E2(i), 2) + Math.Pow(E2(i) - E3(i), 2) + Math.Pow(E3(i) - E1(i), 2)) * (2.0 / 3.0));
        }
        float ToctNSm(int i)
        {
            return (float)((double)Toct(i) / Sm(0));
        }
        float SigAx(int i)
        {
            if (b_Value >= 0)
            {
                // Normal stress on the plane at angle 2θ of the S1–S3 Mohr circle, taken as the
                // change from point 0.
                double cost = Math.Cos(2.0 * Angle());
                return (float)(((S1(i) + S3(i)) / 2.0 + (S1(i) - S3(i)) / 2.0 * cost) -
                                ((S1(0) + S3(0)) / 2.0 + (S1(0) - S3(0)) / 2.0 * cost));
            }
            else
                return 0;
        }
        float EpsZ(int i)
        {
            // Axial strain by the same rotation, using only Ez and Ex. It has no b check, so a
            // negative b feeds the -1 marker angle in here.
            return (float)((Ez(i) + Ex(i)) / 2.0 + (Ez(i) - Ex(i)) / 2.0 * Math.Cos(2.0 * Angle()));
        }
        float Tau(int i)
        {
            if (b_Value >= 0)
            {
                double sint = Math.Sin(2.0 * Angle());
                // Shear stress on the rotated plane, taken relative to point 0.
                return (float)((S1(i) - S3(i)) / 2.0 * sint - (S1(0) - S3(0)) / 2.0 * sint);
            }
            else
                return 0;
        }
        float Gamma(int i)                                  // Shear strain
        {
            // Shear strain is reported as an absolute value and is zero unless the angle is
            // positive.
            if (Angle() > 0.0)
                return (float)Math.Abs((Ez(i) - Ex(i)) * Math.Sin(2 * Angle()));
            else
                return 0;
        }
        float CalulatedB(int i)
        {
            // Lode-type b = (S2 - S3)/(S1 - S3); S1 = 150, S2 = 100 and S3 = 50 give 0.5. When all
            // three stresses are equal the ratio is 0/0, which gives NaN, and the stored b_Value
            // is returned instead.
            float tB = (float) ((double)(S2(i) - S3(i)) / (S1(i) - S3(i)));
            return float.IsNaN(tB) ? b_Value : tB;
        }
        float q(int i)
        {
            // Mohr circle radius; p below is its centre.
            return (S1(i) - S3(i)) / 2.0f;
        }
        float p(int i)
        {
            return (S1(i) + S3(i)) / 2.0f;
        }
        #endregion

        #region Software Routines

        public float swStCube(fuTag Tag, int j)
        {
            switch (Tag)
            {
                // Data point number is one-based for display.
                case fuTag.DPN: return j + 1;
                case fuTag.Time: return records[j].time;
                case fuTag.LX: return records[j].Lx;
                case fuTag.LY: return records[j].Ly;
                case fuTag.LZ: return records[j].Lz;
                case fuTag.AreaX: return AreaX(j);
                case fuTag.AreaY: return AreaY(j);
                case fuTag.AreaZ: return AreaZ(j);
                case fuTag.SX: return records[j].Sx;
                case fuTag.SY: return records[j].Sy;
                case fuTag.SZ: return records[j].Sz;
                case fuTag.PP: return records[j].PP;
                case fuTag.dLX: return dLx(j);
                case fuTag.dLY: return dLy(j);
                case fuTag.dLZ: return dLz(j);
                case fuTag.dTime: return records[j].time - records[0].time;
                case fuTag.dPP: return records[j].PP - records[0].PP;
                case fuTag.dSx: return records[j].Sx - records[0].Sx;
                case fuTag.dSy: return records[j].Sy - records[0].Sy;
                case fuTag.dSz: return records[j].Sz - records[0].Sz;
                case fuTag.EX: return Ex(j);
                case fuTag.EY: return Ey(j);
                case fuTag.EZ: return Ez(j);
                case fuTag.EpsV: return EpsV(j);
                case fuTag.IEX: return IEx(j);
                case fuTag.IEY: return IEy(j);
                case fuTag.IEZ: return IEz(j);
                case fuTag.S1: return S1(j);
                case fuTag.S2: return S2(j);
                case fuTag.S3: return S3(j);
                case fuTag.DS1: return DS1(j);
                case fuTag.DS2: return DS2(j);
                case fuTag.DS3: return DS3(j);
                case fuTag.E1: return E1(j);
                case fuTag.E2: return E2(j);
                case fuTag.E3: return E3(j);
                case fuTag.IE1: return IE1(j);
                case fuTag.IE2: return IE2(j);
                case fuTag.IE3: return IE3(j);
                case fuTag.S1_S3: return S1minusS3(j);
                case fuTag.E1_E3: return E1minusE3(j);
                case fuTag.q: return q(j);
                case fuTag.p: return p(j);
                case fuTag.Sm: return Sm(j);
                case fuTag.S1_S3NSm:return S1minusS3NSm(j);
                case fuTag.TauOct: return Toct(j);
                case fuTag.GammaOct: return Goct(j);
                case fuTag.TauOctNSm: return ToctNSm(j);
                case fuTag.WorkDonePerUnitVolume: return SumWorkDonePerUnitVolume(j);
                case fuTag.DevWorkDonePerUnitVolume: return DevSumWorkDonePerUnitVolume(j);
                case fuTag.SigmaAx: return SigAx(j);
                case fuTag.EpsZ: return EpsZ(j);
                case fuTag.TauThetaZ: return Tau(j);
                case fuTag.GammaThetaZ: return Gamma(j);
                case fuTag.calBValue:return CalulatedB(j);
            }
            // Reached for any tag that has no case above.
            throw new Exception("Missing Cube routine for " + Tag.ToString());
        }
        #endregion

    }
}

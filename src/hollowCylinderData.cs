/*
 * Derives hollow cylinder test quantities on demand from the per-step readings in records and the
 * specimen's initial height, volume and radii; nothing is cached, so each swStHC call recomputes
 * its value. Current height, area and volume feed axial stress, strains and shear terms, which
 * feed S1 to S3 and E1 to E3 through Mohr, which in turn feed the octahedral, work and modulus
 * values. Many results are measured against record 0 or the previous record, so records must be
 * filled in step order before querying. Unit scaling follows the shared Form1.OSP.bSIUnits flag.
 */
using System;

namespace LORRALIO
{
    [Serializable]
    public class hollowCylinderData
    {
        public int count { get; set; }

        public string externalFileName { get; set; }
        public string internalTestName { get; set; }
        public string experimenter { get; set; }
        public string testDescription { get; set; }
        public float height { get; set; }
        public float area { get; set; }
        public float volume { get; set; }
        public float outerRadius { get; set; }
        public float innerRadius { get; set; }

        public float meanRadius { get; set; }
        public hcDataRecord[] records { get; set; }

        /// <summary>
        /// Value reported by the IE1 to IE3 increments at record 0, which has no predecessor.
        /// </summary>
        const float FZERO = 0.00F;
        /// <summary>
        /// When the strain change from record 0 is no larger than this, the secant moduli skip the
        /// division and return that tiny change itself.
        /// </summary>
        const float iota = 0.000001F;

        /// <summary>
        /// Allocates size null slots; each stays null until the caller assigns a record, and any
        /// query touching an unassigned index throws a NullReferenceException.
        /// </summary>
        public hollowCylinderData(int size) {

            count = size;
            records = new hcDataRecord[size];
        } // end constructor hollowCylinderData

        private float Height(int i)
        {
            return height - records[i].Ad;
        }
        private float Rmean(int i)
        {
            // z is the inner radius that gives the current area at a fixed outer to inner ratio v,
            // since area equals pi times inner radius squared times (v squared minus 1); the
            // result equals (2/3)(ro cubed minus ri cubed)/(ro squared minus ri squared) in terms
            // of that radius. Needs innerRadius nonzero and v not equal to 1.
            double v = outerRadius / innerRadius;
            double z = Math.Sqrt(Area(i) / (Math.PI * (v * v - 1)));
            return (float)((2.0 / 3.0) * ((Math.Pow(v, 3) - 1) / (Math.Pow(v, 2) - 1)) * z);
        } // end Rmean
        private float Area(int i)
        {
            // Current area is current volume over current height, so volume and height changes
            // both alter it.
            return (volume - records[i].Vc) / (height - records[i].Ad);
        }
        private float Volume(int i)
        {
            return volume - records[i].Vc;
        }
        private float SigAx(int i)
        {
            // Reads global state, so the same record gives different values if Form1.OSP.bSIUnits
            // changes between calls.
            if (Form1.OSP.bSIUnits)
            {
                return (records[i].Al / Area(i)) * 10;
            }
            else { return (records[i].Al / Area(i)); }
        } // end SigAx
        private float EpsZ(int i)
        {
            // Natural log strain, positive as the specimen shortens; e.g. height 100 with current
            // height 95 gives about 0.0513.
            return ((float)Math.Log(height / Height(i)));
        } // end EpsZ
        private float EpsV(int i)
        {
            return (float)Math.Log(volume / Volume(i));
        } // end EpsV
        private float EpsR(int i)
        {
            // Derived on the basis that volumetric strain equals axial strain plus twice radial
            // strain.
            return (EpsV(i) - EpsZ(i)) / 2;
        } // end EpsR
        private float TauThetaZ(int i)
        {
            if (Form1.OSP.bSIUnits)
            {
                return (1000 * (records[i].To / (Rmean(i) * Area(i))));
            }
            else { return (12 * (records[i].To / (Rmean(i) * Area(i)))); }
        } // end TauThetaZ
        private float GamThetaZ(int i)
        {
            // Rotation from records[i].Ro is converted with Constants.Degrees_Rad, multiplied by
            // the mean radius and divided by the current height.
            return (records[i].Ro * Constants.Degrees_Rad * Rmean(i) / (height - records[i].Ad));
        } // end GamThetaZ

        enum sign { plus, minus }

        /// <summary>
        /// Returns ave plus or minus the radius sqrt(q squared + t squared); e.g. ave 5, q 3, t 4
        /// gives radius 5, so plus yields 10 and minus yields 0.
        /// </summary>
        private float Mohr(float ave, float q, float t, sign s)
        {
            float r = (float)Math.Sqrt((double)(q * q) + (double)(t * t));

            if (s == sign.plus)
            {
                return ave + r;
            }
            return ave - r;
        } // end mohr

        private float S1(int i)
        {
            // S1 and S3 share this setup and differ only in the sign passed to Mohr; the centre a
            // adds Cp minus Pp to half the axial stress, and the radius combines half the axial
            // stress with the shear stress.
            float ave = SigAx(i) / 2.0F;
            float q = TauThetaZ(i);
            float a = ave + (records[i].Cp - records[i].Pp);
            return Mohr(a, ave, q, sign.plus);
        } // end S1
        private float S2(int i)
        {
            // Depends only on Cp minus Pp of the same record, with no axial or shear term.
            return records[i].Cp - records[i].Pp;
        } // end S2
        private float S3(int i)
        {
            float ave = SigAx(i) / 2.0F;
            float q = TauThetaZ(i);
            float a = ave + (records[i].Cp - records[i].Pp);
            return Mohr(a, ave, q, sign.minus);
        } // end S3
        private float DS1(int i)
        {
            // DS1 to DS3, DPp and DCp are changes from record 0, so record 0 itself yields zero.
            return S1(i) - S1(0);
        } // end DS1
        private float DS2(int i)
        {
            return S2(i) - S2(0);
        } // end DS2
        private float DS3(int i)
        {
            return S3(i) - S3(0);
        }
        private float DPp(int i)
        {
            return records[i].Pp - records[0].Pp;
        } // end DPp
        private float DCp(int i)
        {
            return records[i].Cp - records[0].Cp;
        } // end DCp
        private float E1(int i)
        {
            // Strain counterpart of S1: the centre is the mean of EpsZ and EpsR, and the radius
            // combines half GamThetaZ with half their difference.
            float ave = (EpsZ(i) + EpsR(i)) / 2.0F;
            float q = GamThetaZ(i) / 2.0F;
            float a = (EpsZ(i) - EpsR(i)) / 2.0F;
            return Mohr(ave, q, a, sign.plus);
        } // end E1
        private float E2(int i)
        {
            return EpsR(i);
        } //end E2
        private float E3(int i)
        {
            float ave = (EpsZ(i) + EpsR(i)) / 2.0F;
            float q = GamThetaZ(i) / 2.0F;
            float a = (EpsZ(i) - EpsR(i)) / 2.0F;
            return Mohr(ave, q, a, sign.minus);
        } // end E3
        private float IE1(int i)
        {
            // Change from the previous record; record 0 has none and yields FZERO.
            if (i > 0)
            {
                return E1(i) - E1(i - 1);
            }
            return FZERO;
        } // end IE1
        private float IE2(int i)
        {
            if (i > 0)
            {
                return E2(i) - E2(i - 1);
            }
            return FZERO;
        } // end IE2
        private float IE3(int i)
        {
            if (i > 0)
            {
                return E3(i) - E3(i - 1);
            }
            return FZERO;
        } // end IE3
        private float Toct(int i)
        {
            // With S2 equal to S3 this reduces to sqrt(2)/3 times (S1 minus S3); e.g. S1 10 and S2
            // = S3 = 4 gives sqrt(72)/3, about 2.83.
            return ((float)Math.Sqrt(Math.Pow((double)S1(i) - S2(i), 2.0) + Math.Pow((double)S2(i) - S3(i), 2.0) + Math.Pow((double)S3(i) - S1(i), 2.0)) / 3.0F);
        } // end Toct
        private float Goct(int i)
        {
            // Same form as Toct applied to E1 to E3, then doubled.
            return ((float)Math.Sqrt(Math.Pow((double)E1(i) - E2(i), 2.0) + Math.Pow((double)E2(i) - E3(i), 2.0) + Math.Pow((double)E3(i) - E1(i), 2.0)) / 3.0F) * 2.0F;
        } //end Goct
        private float Sm(int i)
        {
            return (S1(i) + S2(i) + S3(i)) / 3.0F;
        } // end Sm
        private float ToctNSm(int i)
        {
            // Divided by Sm at record 0, not at record i, so every row shares one divisor.
            return Toct(i) / Sm(0);
        } // end ToctNSm
        private double DevIncWorkDonePerUnitVolumne(int i)
        {
            if (i > 0)
            {
                // Trapezoidal work increment: each principal stress averaged over the step and
                // measured from its record 0 value, times the matching strain increment.
                double inc1 = (S1(i) + S1(i - 1)) / 2.0 - S1(0);
                double inc2 = (S2(i) + S2(i - 1)) / 2.0 - S2(0);
                double inc3 = (S3(i) + S3(i - 1)) / 2.0 - S3(0);
                return (inc1 * IE1(i) + inc2 * IE2(i) + inc3 * IE3(i));
            }
            return 0.0;
        } // end DevIncWorkDonePerUnitVolumne
        private float DevSumWorkDonePerUnitVolume(int i)
        {
            double Sum = 0.0;
            // Re-sums every increment from record 0 on each call, so querying all rows takes time
            // quadratic in count.
            for (int o = 0; o <= i; o++)
            { Sum += DevIncWorkDonePerUnitVolumne(o); }
            return (float)Sum;
        } // end DevSumWorkDonePerUnitVolume
        private double IncWorkDonePerUnitVolumne(int i)
        {
            if (i > 0)
            {
                // Same trapezoidal rule with absolute stresses; e.g. S1 of 10 and 12 over an IE1
                // of 0.01 adds 0.11.
                double inc1 = (S1(i) + S1(i - 1)) / 2.0;
                double inc2 = (S2(i) + S2(i - 1)) / 2.0;
                double inc3 = (S3(i) + S3(i - 1)) / 2.0;
                return (inc1 * IE1(i) + inc2 * IE2(i) + inc3 * IE3(i));
            }
            return 0.0;
        } // end IncWorkDonePerUnitVolumne
        private float SumWorkDonePerUnitVolume(int i)
        {
            double Sum = 0.0;
            for (int o = 0; o <= i; o++)
            { Sum += IncWorkDonePerUnitVolumne(o); }
            return (float)Sum;
        } // end SumWorkDonePerUnitVolume
        private float S1minusS3(int i)
        {
            return S1(i) - S3(i);
        } // end S1minusS3
        private float E1minusE3(int i)
        {
            return E1(i) - E3(i);
        } // end E1minusE3
        private float S1minusS3NSm(int i)
        {
            return (S1minusS3(i) / Sm(0));
        } // end S1minusS3NSm
        private float q(int i)
        {
            return (S1(i) - S3(i)) / 2.0F;
        } // end q
        private float p(int i)
        {
            return (S1(i) + S3(i)) / 2.0F;
        } // end p
        private float TanModAx2(int i)
        {
            // Record 0: slope at zero strain of the parabola through the origin and the points at
            // records 1 and 2; e.g. strains 1 and 2 with stresses 2 and 6 give 1. Needs count of
            // at least 3.
            if (i == 0)
            {
                return ((SigAx(1) * EpsZ(2) * EpsZ(2) - SigAx(2) * EpsZ(1) * EpsZ(1)) / (EpsZ(1) * EpsZ(2) * EpsZ(2) - EpsZ(2) * EpsZ(1) * EpsZ(1)));
            }
            else if (i == (count - 1))
            {
                return ((SigAx(count - 1) - SigAx(count - 2)) / (EpsZ(count - 1) - EpsZ(count - 2)));
            }
            else
            {
                // Interior records: backward slope times (1 + forward/backward ratio)/2, which
                // equals the mean of the two slopes; e.g. stresses 0, 2, 6 at strains 0, 1, 2 give
                // 2 and 4, so 3.
                double ra = (SigAx(i + 1) - SigAx(i)) / (SigAx(i) - SigAx(i - 1));
                ra *= (EpsZ(i) - EpsZ(i - 1)) / (EpsZ(i + 1) - EpsZ(i));
                return (float)((SigAx(i) - SigAx(i - 1)) / (EpsZ(i) - EpsZ(i - 1)) * (1.0 + ra) / 2.0);
            }
        } // end TanModAx2
        private float SecantModulusAxial(int i)
        {
            float val = float.PositiveInfinity;
            // Record 0 has no span for a secant, so it reports the tangent estimate instead.
            if (i == 0) { return (TanModAx2(0)); }
            val = (EpsZ(i) - EpsZ(0));
            if (Math.Abs(val) > iota) { return ((SigAx(i) - SigAx(0)) / val); }
            else { return (val); }
        } // end SecantModulusAxial
        private float TanModSh2(int i)
        {
            // Same three cases as TanModAx2, with TauThetaZ against GamThetaZ.
            if (i == 0)
            {
                return ((TauThetaZ(1) * GamThetaZ(2) * GamThetaZ(2) - TauThetaZ(2) * GamThetaZ(1) * GamThetaZ(1)) / (GamThetaZ(1) * GamThetaZ(2) * GamThetaZ(2) - GamThetaZ(2) * GamThetaZ(1) * GamThetaZ(1)));
            }
            else if (i == (count - 1))
            {
                return ((TauThetaZ(count - 1) - TauThetaZ(count - 2)) / (GamThetaZ(count - 1) - GamThetaZ(count - 2)));
            }
            else
            {
                double ra = (TauThetaZ(i + 1) - TauThetaZ(i)) / (TauThetaZ(i) - TauThetaZ(i - 1));
                ra *= (GamThetaZ(i) - GamThetaZ(i - 1)) / (GamThetaZ(i + 1) - GamThetaZ(i));
                return (float)((TauThetaZ(i) - TauThetaZ(i - 1)) / (GamThetaZ(i) - GamThetaZ(i - 1)) * (1.0 + ra) / 2.0);
            }
        } // end TanModSh2
        private float SecantModulusShear(int i)
        {
            float val = float.PositiveInfinity;
            if (i == 0) { return (TanModSh2(0)); }
            val = (GamThetaZ(i) - GamThetaZ(0));
            if (Math.Abs(val) > iota) { return ((TauThetaZ(i) - TauThetaZ(0)) / val); }
            else { return (val); }
        } // end SecantModulusShear
        private float CalulatedB(int i)
        {
            // Position of S2 between S3 and S1; e.g. S1 10, S2 4, S3 2 gives 0.25, while equal S1
            // and S3 give NaN or infinity.
            float r = (S2(i) - S3(i)) / (S1(i) - S3(i));
            if (float.IsNaN(r))
            {
                // Only record 0 falls back, borrowing record 2's value; NaN at any other record is
                // returned as is.
                if (i == 0) return CalulatedB(2);
            }
            return r;
        } // end calulatedB
        private float calulatedAngle(int i)
        {
            double r = float.NaN;
            if (i != 0)
            {
                // Half the arctangent of twice the shear stress over SigAx less the change in Cp
                // minus Pp since record 0, converted to degrees.
                double numer = 2 * TauThetaZ(i);
                double denom = records[i].Cp - records[0].Cp - (records[i].Pp - records[0].Pp);
                denom = SigAx(i) - denom;
                r = numer / denom;
                r = Math.Atan(r) / 2.0 * Constants.Rad_Degrees;
                // A negative denominator shifts the angle by 90 degrees; e.g. a raw -20 becomes
                // 70.
                if (denom < 0)
                { r = 90 + r; }
            }
            else { return (calulatedAngle(1)); }

            return (float)r;
        } // calulatedAngle
        /// <summary>
        /// j is the zero-based record index; each tag returns a raw field of records[j] or a
        /// derived value for that record.
        /// </summary>
        public float swStHC(fuTag Tag, int j)
        {
            switch (Tag)
            {
                case fuTag.DPN: { return (j + 1); }
                case fuTag.Time: { return (0.0F); }
                case fuTag.Area: { return (Area(j)); }
                case fuTag.Rmean: { return (Rmean(j)); }
                case fuTag.Height: { return (Height(j)); }
                case fuTag.Volume: { return (Volume(j)); }
                case fuTag.AxialLoad: { return (records[j].Al); }
                case fuTag.AxialDeformation: { return (records[j].Ad); }
                case fuTag.CellPressure: { return (records[j].Cp); }
                case fuTag.PP: { return (records[j].Pp); }
                case fuTag.VolumeChange: { return (records[j].Vc); }
                case fuTag.Torque: { return (records[j].To); }
                case fuTag.Rotation: { return (records[j].Ro); }
                case fuTag.dPP: { return (DPp(j)); }
                case fuTag.dCp: { return (DCp(j)); }
                case fuTag.SigmaAx: { return (SigAx(j)); }
                case fuTag.EpsZ: { return (EpsZ(j)); }
                case fuTag.EpsR: { return (EpsR(j)); }
                case fuTag.EpsV: { return (EpsV(j)); }
                case fuTag.TauThetaZ: { return (TauThetaZ(j)); }
                case fuTag.GammaThetaZ: { return (GamThetaZ(j)); }
                case fuTag.S1: { return (S1(j)); }
                case fuTag.S2: { return (S2(j)); }
                case fuTag.S3: { return (S3(j)); }
                case fuTag.E1: { return (E1(j)); }
                case fuTag.E2: { return (E2(j)); }
                case fuTag.E3: { return (E3(j)); }
                case fuTag.IE1: { return (IE1(j)); }
                case fuTag.IE2: { return (IE2(j)); }
                case fuTag.IE3: { return (IE3(j)); }
                case fuTag.DS1: { return (DS1(j)); }
                case fuTag.DS2: { return (DS2(j)); }
                case fuTag.DS3: { return (DS3(j)); }
                case fuTag.Sm: { return (Sm(j)); }
                case fuTag.TauOct: { return (Toct(j)); }
                case fuTag.GammaOct: { return (Goct(j)); }
                case fuTag.TauOctNSm: { return (ToctNSm(j)); }
                case fuTag.S1_S3: { return (S1minusS3(j)); }
                case fuTag.E1_E3: { return (E1minusE3(j)); }
                case fuTag.S1_S3NSm: { return (S1minusS3NSm(j)); }
                // Work tags report running totals from record 0, not single-step increments.
                case fuTag.WorkDonePerUnitVolume: { return (SumWorkDonePerUnitVolume(j)); }
                case fuTag.DevWorkDonePerUnitVolume: { return (DevSumWorkDonePerUnitVolume(j)); }
                case fuTag.q: { return (q(j)); }
                case fuTag.p: { return (p(j)); }
                case fuTag.SecModAxial: { return (SecantModulusAxial(j)); }
                case fuTag.SecModShear: { return (SecantModulusShear(j)); }
                case fuTag.TanModAx2: { return (TanModAx2(j)); }
                case fuTag.TanModSh2: { return (TanModSh2(j)); }
                case fuTag.calBValue: { return (CalulatedB(j)); }
                case fuTag.calAngle: { return (calulatedAngle(j)); }
                default:
                    // Tags with no case here raise a plain Exception naming the tag.
                    throw new Exception("Missing Hollow Cylinder routine for " + Tag.ToString());
            }// end of switch
        } // end swStHC
    } // end hollowCylinderData
}

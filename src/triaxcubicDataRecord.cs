/*
 * Plain serializable holders for one test step each: cubeDataRecord keeps an integer time and
 * seven floats, while hcDataRecord keeps the seven floats that hollowCylinderData stores in its
 * records array and reads by index.
 */
using System;
using System.Windows.Forms;

namespace LORRALIO
{
    [Serializable]
    public class cubeDataRecord
    {

        public int time { get; set; }
        public float Lx { get; set; }
        public float Ly { get; set; }
        public float Lz { get; set; }
        public float Sx { get; set; }
        public float Sy { get; set; }
        public float Sz { get; set; }
        public float PP { get; set; }

    } // end cubeDataRecord

    [Serializable]
    public class hcDataRecord
    {
        public float Al { get; set; }
        public float Ad { get; set; }
        public float Cp { get; set; }
        public float Vc { get; set; }
        public float Pp { get; set; }
        public float To { get; set; }
        public float Ro { get; set; }

    } // end hcDataRecord
}

/*
 * Holds calcMatch output: the load's R, X and magnitude Z, and the coil and capacitor that bring
 * it to 50 ohms.
 */
namespace tune2
{
    public class LCresult
    {
        public double R;
        public double X;
        public double Z;
        public double Rp;
        public double Xp;
        public double cap_pF;
        public double ind_uH;
        /// <summary>
        /// True puts the shunt element directly across the load; false puts the series element next
        /// to it.
        /// </summary>
        public bool LtoANT;
    }
}

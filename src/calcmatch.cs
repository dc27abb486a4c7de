/*
 * Computes an L-network that matches a load to a 50 ohm line, where the load is a resistance plus
 * a capacitor or an inductor at a given frequency. The constructor converts the inputs to SI
 * units. calc then finds the load reactance and its parallel equivalent, tries two lowpass or two
 * highpass designs, and writes the chosen parts into a shared LCresult.
 */
using System;

namespace tune2
{
    public class calcMatch
    {
        private double real;
        private double c;
        private double l;
        private double freq;
        private double w;
        private bool highpass;
        /// <summary>
        /// Every calc call fills and returns this same instance, so each call overwrites the
        /// previous result.
        /// </summary>
        private LCresult res = new LCresult();
        public calcMatch(double r, double cap, double ind, double frequenz, bool HP)
        {

            real = r;
            // Inputs arrive in pF, µH and MHz, so 100 pF becomes 1e-10 F and 7 MHz becomes 7e6 Hz.
            c = cap * 0.000000000001;
            l = ind * 0.000001;
            freq = frequenz * 1000000;
            w = 2.0 * Math.PI * freq;
            highpass = HP;
        }
        public LCresult calc()
        {
            // A nonzero inductance takes precedence over the capacitor. At 7 MHz with 100 pF the
            // reactance is about -227 ohms.
            double icomplex = -(1 / (w * c));
            if (l != 0) icomplex = w * l;
            res.R = real;
            res.X = icomplex;
            res.Z = Math.Sqrt(res.R * res.R + res.X * res.X);

            //Parallelkombination 
           res.Rp = real + (icomplex * icomplex) / real;
           // This is the series-to-parallel conversion of the load, which the designs that match
           // to Zp use.
           res.Xp = icomplex + (real * real) / icomplex;

            // lowpass from Z to Zp
            double lowpassL = 50000 / (w) * Math.Sqrt(res.Rp / 50 - 1) / 1000;
            // These need Rp above 50 ohms; below that Sqrt returns NaN, and the positive checks
            // fail.
            double lowpassC = (1e8 / (w * res.Rp) * Math.Sqrt((res.Rp) / 50 - 1) + 1e8 / (w * res.Xp)) / 100;

            // lowpass directly from Zline to Z
            double lowpass2L = (1000 * real / w * Math.Sqrt(50 / real - 1) - 1000 * icomplex / w) / 1000;
            // The direct designs need a resistance below 50 ohms, for the same reason.
            double lowpass2C = (2e6 / w * Math.Sqrt(50 / real - 1)) / 100;

            // high pass from Z to Zp
            double highpassL = 1000 / (w * Math.Sqrt((res.Rp) / 50 - 1) / res.Rp - w / res.Xp) / 1000;
            double highpassC = 1e8 / Math.Sqrt((res.Rp) / 50 - 1) / w / 50 / 100;

            // high pass directly from Zline to Z
            double highpass2L = 50000 / (w * Math.Sqrt(50 / real - 1)) / 1000;
            double highpass2C = (100 / (1 / (1e6 / (w * real * Math.Sqrt(50 / real - 1))) + 1 / (1e6 / (w * icomplex)))) / 100;
            // Both values stay zero when no design gives positive parts, and LtoANT then keeps its
            // previous value.
            res.cap_pF = res.ind_uH = 0;
            try
            {
                if (highpass == false)
                {
                    if (lowpassL > 0 && lowpassC > 0)
                    {
                        res.ind_uH = lowpassL * 1000000; res.cap_pF = lowpassC * 1000000; res.LtoANT = true;
                    }
                    // This runs after the first check, so a valid direct design overrides it and
                    // sets LtoANT to false.
                    if (lowpass2L > 0 && lowpass2C > 0)
                    {
                        res.ind_uH = lowpass2L * 1000000; res.cap_pF = lowpass2C * 1000000; res.LtoANT = false;
                    }


                }
                else
                {
                    if (highpassL > 0 && highpassC > 0)
                    {
                        res.ind_uH = highpassL * 1000000; res.cap_pF = highpassC * 1000000; res.LtoANT = true;
                    }
                    if (highpass2L > 0 && highpass2C > 0)
                    {
                        res.ind_uH = highpass2L * 1000000; res.cap_pF = highpass2C * 1000000; res.LtoANT = false;
                    }
                }
            }
            catch { }
            return res;
        }
    }
}

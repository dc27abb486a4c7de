/*
 * Reads ohms, pF, uH and MHz from the command line, runs calcMatch, and prints every public
 * LCresult field by reflection to three decimals.
 */
using System;
using System.Globalization;

namespace tune2
{
    class Program
    {
        // Usage: ohms pF uH MHz [hp]
        static void Main(string[] args)
        {
            double[] v = new double[4];
            // Invariant culture makes a dot the decimal separator in any locale.
            for (int i = 0; i < 4; i++) v[i] = double.Parse(args[i], CultureInfo.InvariantCulture);
            // Only a fifth argument of exactly "hp" selects the high-pass network.
            LCresult res = new calcMatch(v[0], v[1], v[2], v[3], args.Length > 4 && args[4] == "hp").calc();
            foreach (var f in typeof(LCresult).GetFields())
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} = {1:0.###}", f.Name, f.GetValue(res)));
        }
    }
}

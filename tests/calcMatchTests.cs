using System;
using System.Numerics;
using Xunit;

namespace tune2
{
    public class calcMatchTests
    {
        private const double w = 2 * Math.PI * 14e6;

        // At 14 MHz: 25 ohms takes the direct network and 200 ohms the one through the parallel
        // equivalent. 25 ohms with 100 pF has no direct high-pass network, so 1000 pF is used.
        [Theory]
        [InlineData(25, 100, false, false)]
        [InlineData(200, 100, false, true)]
        [InlineData(25, 1000, true, false)]
        [InlineData(200, 100, true, true)]
        public void matchesCapacitiveLoadTo50Ohm(double r, double pF, bool hp, bool LtoANT)
        {
            AssertMatch(new calcMatch(r, pF, 0, 14, hp).calc(), new Complex(r, -1 / (w * pF * 1e-12)), hp, LtoANT);
        }

        [Fact]
        public void inductanceReplacesCapacitance()
        {
            AssertMatch(new calcMatch(25, 100, 1, 14, false).calc(), new Complex(25, w * 1e-6), false, true);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void zeroResistanceGivesNoNetwork(bool hp)
        {
            LCresult res = new calcMatch(0, 100, 0, 14, hp).calc();
            Assert.Equal(0, res.ind_uH);
            Assert.Equal(0, res.cap_pF);
        }

        // The coil and capacitor, placed as LtoANT says, must bring the load to 50 + j0 ohms.
        private static void AssertMatch(LCresult res, Complex load, bool hp, bool LtoANT)
        {
            Assert.Equal(load.Real, res.R, 6);
            Assert.Equal(load.Imaginary, res.X, 6);
            Assert.Equal(load.Magnitude, res.Z, 6);
            Assert.Equal(LtoANT, res.LtoANT);
            Complex coil = new Complex(0, w * res.ind_uH * 1e-6);
            Complex cap = new Complex(0, -1 / (w * res.cap_pF * 1e-12));
            Complex series = hp ? cap : coil, shunt = hp ? coil : cap;
            Complex zin = LtoANT ? series + Parallel(load, shunt) : Parallel(load + series, shunt);
            Assert.Equal(50, zin.Real, 6);
            Assert.Equal(0, zin.Imaginary, 6);
        }

        private static Complex Parallel(Complex a, Complex b)
        {
            return a * b / (a + b);
        }
    }
}

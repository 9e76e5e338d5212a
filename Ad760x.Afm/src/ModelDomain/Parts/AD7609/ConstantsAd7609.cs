/*
 * Fixed figures for an 18-bit part whose ranges are named 10V and 20V instead of 5V and 10V. The
 * class itself is public, but only the four absolute voltage limits are public members; everything
 * else is internal to the assembly.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7609
{
    public static class ConstantsAd7609
    {
        internal const int numberOfBits = 18;

        internal const double internalSamplingFrequency = 200000;
        internal const double oversamplingTime = 0.000005;
        internal const double conversionTime = 0.000004;
        internal const double acquisitionTime = 0.000001;
        internal const double convstDefaultWidth = 0.0000005;
        internal const double inputImpedance = 1000000;

        internal const double inl = 2.5;
        internal const double refTC = 10;
        internal const double offsetError = 3.5;
        internal const double gainError = 15;

        internal const double conversionIvdd = 0.021;
        internal const double conversionIvio = 0.000775;
        internal const double acquireIvdd = 0.016;
        internal const double acquireIvio = 0;

        /// <summary>
        /// The 10V coefficients are identical to the AD7608 10V set.
        /// </summary>
        internal const double pgaCoeffA010V = 9.488530354e9;
        internal const double pgaCoeffB010V = 2.05958388537905e10;
        internal const double pgaCoeffB110V = 197905.091790444;
        internal const double pgaCoeffH010V = 0.460701330108827;

        /// <summary>
        /// In the 20V set, A0 and B0 both equal 4.00641e+10 and H is 1.
        /// </summary>
        internal const double pgaCoeffA020V = 4.00641e+10;
        internal const double pgaCoeffB120V = 282051.3;
        internal const double pgaCoeffB020V = 4.00641e+10;
        internal const double pgaCoeffH020V = 1;

        internal const double adcVoltageReference = 2.5;
        internal const double adcNoise = 0.000000135;
        internal const double pgaAndResistorNoise10V = 0.00000011827;
        /// <summary>
        /// The 20V noise figure, 0.00000008, is lower than the 10V figure of 0.00000011827.
        /// </summary>
        internal const double pgaAndResistorNoise20V = 0.00000008;
        internal const double inputResistance = 1.0e6;
        internal const double offsetVoltage = 0.0000286102;

        internal const double pulldownCurrent10V = 0.000001315;
        internal const double pulldownCurrent20V = 0.00000169;
        /// <summary>
        /// The common-mode bounds are -5 to 5 for both ranges.
        /// </summary>
        internal const double commonModeMin20V = -5;
        internal const double commonModeMax20V = 5;
        internal const double commonModeMin10V = -5;
        internal const double commonModeMax10V = 5;

        /// <summary>
        /// The absolute limits are symmetric: -9 to 9 for 10V and -14 to 14 for 20V. These are the
        /// only members reachable from outside the assembly.
        /// </summary>
        public const double absoluteVoltageLimitMax10V = 9;
        public const double absoluteVoltageLimitMin10V = -9;
        public const double absoluteVoltageLimitMax20V = 14;
        public const double absoluteVoltageLimitMin20V = -14;
    }
}

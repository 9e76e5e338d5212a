/*
 * Fixed figures for the 16-bit part: timing, error, supply-current, PGA coefficient, noise and
 * input-bias values, split by range where they differ. The class and all its members are internal
 * to the assembly.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606
{
    internal static class ConstantsAd7606
    {
        /// <summary>
        /// 16 bits gives 2^16 = 65536 codes.
        /// </summary>
        internal const int numberOfBits = 16;
        /// <summary>
        /// 1 / 200000 = 0.000005, which equals oversamplingTime and also the sum of the conversion
        /// and acquisition times, 0.000004 + 0.000001.
        /// </summary>
        internal const double internalSamplingFrequency = 200000;
        internal const double oversamplingTime = 0.000005;
        internal const double conversionTime = 0.000004;
        internal const double acquisitionTime = 0.000001;
        internal const double convstDefaultWidth = 0.0000005;
        internal const double inputImpedance = 1000000;

        internal const double inl = 0.5;
        internal const double refTC = 10;
        internal const double offsetError = 3;
        internal const double gainError = 8;

        /// <summary>
        /// Current pairs for the conversion and acquisition phases; the acquire IVIO value is zero.
        /// </summary>
        internal const double conversionIvdd = 0.021;
        internal const double conversionIvio = 0.000775;
        internal const double acquireIvdd = 0.016;
        internal const double acquireIvio = 0;

        /// <summary>
        /// There is one coefficient set per range suffix, 5V and 10V, and each set has the same
        /// four names: A0, B0, B1 and H.
        /// </summary>
        internal const double pgaCoeffB05V = 8.602749659e9;
        internal const double pgaCoeffB15V = 134064;
        internal const double pgaCoeffA05V = 7.909750381e9;
        internal const double pgaCoeffH05V = 0.9194;

        internal const double pgaCoeffB010V = 2.0595838854e10;
        internal const double pgaCoeffB110V = 197905;
        internal const double pgaCoeffA010V = 9.488530354e9;
        internal const double pgaCoeffH010V = 0.4607;

        internal const double adcVoltageReference = 2.5;
        internal const double adcNoise = 0.000000135;
        internal const double pgaAndResistorNoise10V = 0.00000011827;
        internal const double pgaAndResistorNoise5V = 0.00000019100;
        internal const double inputResistance = 1.0e6;
        internal const double offsetVoltage = 0.0000286102;

        internal const double pulldownCurrent5V = 0.000001315;
        internal const double pulldownCurrent10V = 0.00000169;
        /// <summary>
        /// Common-mode bounds for each range: -0.7 to 1.9 for 10V and -0.1 to 2.7 for 5V.
        /// </summary>
        internal const double commonModeMin10V = -0.7;
        internal const double commonModeMax10V = 1.9;
        internal const double commonModeMin5V = -0.1;
        internal const double commonModeMax5V = 2.7;
    }
}

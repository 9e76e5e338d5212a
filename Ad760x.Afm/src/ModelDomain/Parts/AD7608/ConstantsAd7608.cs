/*
 * Fixed figures for an 18-bit part, with the same members as the AD7606 constants. Only
 * resolution, INL, offset error and gain error take different values; the PGA coefficients differ
 * only in the number of digits, for example H for 5V is 0.919444444444444 here against 0.9194. All
 * members are internal to the assembly.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7608
{
    internal static class ConstantsAd7608
    {
        /// <summary>
        /// 18 bits gives 2^18 = 262144 codes, four times the 16-bit count.
        /// </summary>
        internal const int numberOfBits = 18;

        /// <summary>
        /// The period 1 / 200000 = 0.000005 equals oversamplingTime and also conversionTime plus
        /// acquisitionTime.
        /// </summary>
        internal const double internalSamplingFrequency = 200000;
        internal const double oversamplingTime = 0.000005;
        internal const double conversionTime = 0.000004;
        internal const double acquisitionTime = 0.000001;
        internal const double convstDefaultWidth = 0.0000005;
        internal const double inputImpedance = 1000000;

        /// <summary>
        /// These error figures are larger than the 16-bit part's: INL is 2.5 against 0.5, offset
        /// error 3.5 against 3, and gain error 15 against 8.
        /// </summary>
        internal const double inl = 2.5;
        internal const double refTC = 10;
        internal const double offsetError = 3.5;
        internal const double gainError = 15;

        internal const double conversionIvdd = 0.021;
        internal const double conversionIvio = 0.000775;
        internal const double acquireIvdd = 0.016;
        internal const double acquireIvio = 0;

        internal const double pgaCoeffB05V = 8.60274965902142e9;
        internal const double pgaCoeffB15V = 134063.57792931;
        internal const double pgaCoeffA05V = 7.90975038093358e9;
        internal const double pgaCoeffH05V = 0.919444444444444;

        internal const double pgaCoeffB010V = 2.05958388537905e10;
        internal const double pgaCoeffB110V = 197905.091790444;
        internal const double pgaCoeffA010V = 9.488530354e9;
        internal const double pgaCoeffH010V = 0.460701330108827;

        internal const double adcVoltageReference = 2.5;
        internal const double adcNoise = 0.000000135;
        internal const double pgaAndResistorNoise10V = 0.00000011827;
        internal const double pgaAndResistorNoise5V = 0.00000019100;
        internal const double inputResistance = 1.0e6;
        internal const double offsetVoltage = 0.0000286102;

        /// <summary>
        /// The pulldown and common-mode values are the same as the AD7606 figures for each of the
        /// 5V and 10V ranges.
        /// </summary>
        internal const double pulldownCurrent5V = 0.000001315;
        internal const double pulldownCurrent10V = 0.00000169;
        internal const double commonModeMin10V = -0.7;
        internal const double commonModeMax10V = 1.9;
        internal const double commonModeMin5V = -0.1;
        internal const double commonModeMax5V = 2.7;
    }
}

/*
 * Holds fixed numeric and string parameters for this part model in one class, grouped under the
 * section comments. Every member except the last two is a const, so its value is copied into
 * calling code at compile time.
 */
using System.Numerics;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16
{
    /// <summary>
    /// No access modifier on a top-level class means internal, so only this assembly can reach it,
    /// and static means it is never instantiated.
    /// </summary>
    static class ConstantsAd7606C_16
    {
        /// <summary>
        /// 16 bits give 65536 codes, 0 to 65535; the same 65535 is the status-off and register CRC
        /// maximum below.
        /// </summary>
        internal const int numberOfBits = 16;
        /// <summary>
        /// The reciprocal of this value, 1 / 1000000.0 = 0.000001, equals oversamplingTime on the
        /// next line.
        /// </summary>
        internal const double internalSamplingFrequency = 1000000.0;
        internal const double oversamplingTime = 0.000001;
        internal const double conversionTime = 0.00000055;
        internal const double acquisitionTime = 0.0000005;
        internal const double powerupOutStandby = 0.000001;
        internal const double oversamplingPaddingClockPeriod = 0.00000007812;
        internal const double inputImpedance = 1000000.0;
        /// <summary>
        /// This is 120000.0 more than inputImpedance, a factor of 1.12, so code that picks one over
        /// the other gets different results.
        /// </summary>
        internal const double actualInputImpedance = 1120000.0;
        internal const double inl = 1.00;
        internal const double refTC = 3.00;
        internal const double offsetError = 2.00;
        internal const double gainError = 5.00;
        internal const double conversionIvdd = 0.0752000;
        internal const double conversionIvio = 0.00327000;
        internal const double StandbyIvdd = 0.00500000;
        internal const double StandbyIvio = 0.00000250;
        internal const double acquireIvdd = 0.00813000;
        internal const double acquireIvio = 0.00000305;
        /// <summary>
        /// With the minimum below, this bounds the register to 0..255, the range of an unsigned
        /// 8-bit value, the same width as offsetRegisterBits at the end of the class.
        /// </summary>
        internal const int phaseDelayRegisterMaxValue = 255;
        internal const int phaseDelayRegisterMinValue = 0;
        internal const double phaseDelayCalibrationResolution = 0.000001;
        internal const double phaseDelayRegisterResolution = 1.00;
        /// <summary>
        /// The 0..15 padding range is that of a 4-bit value.
        /// </summary>
        internal const double oversamplingPaddingMaxValue = 15.00;
        internal const double oversamplingPaddingMinValue = 0.00;
        /// <summary>
        /// Each A/K pair holds the same number, so code reading either member of a pair gets the
        /// same value.
        /// </summary>
        internal const double pgaCoeffA010VLow = 158336.0;
        internal const double pgaCoeffK10VLow = 158336.0;
        internal const double pgaCoeffA02V5High = 942000.0;
        internal const double pgaCoeffK2V5High = 942000.0;
        internal const double pgaCoeffA010VHigh = 1381600.0;
        internal const double pgaCoeffK10VHigh = 1381600.0;
        internal const double adcVoltageReference = 4.40000;
        internal const double adcNoise = 0.000000088;
        internal const double quantizationNoise = 0.00003876250;
        /// <summary>
        /// Suffixes name the range and input mode. Some entries share a value: 12p5V_SEU equals
        /// 10V_SEU, 12p5V_DIFF equals 12p5V_SEB, and 10V_DIFF equals 6p25V_SEB.
        /// </summary>
        internal const double pgaAndResistorNoise12p5V_SEU = 0.0000004353850;
        internal const double pgaAndResistorNoise10V_SEU = 0.0000004353850;
        internal const double pgaAndResistorNoise5V_SEU = 0.0000007663840;
        internal const double pgaAndResistorNoise20V_DIFF = 0.0000001714010;
        internal const double pgaAndResistorNoise12p5V_DIFF = 0.0000002665540;
        internal const double pgaAndResistorNoise10V_DIFF = 0.0000003094730;
        internal const double pgaAndResistorNoise5V_DIFF = 0.0000003932400;
        internal const double pgaAndResistorNoise12p5V_SEB = 0.0000002665540;
        internal const double pgaAndResistorNoise10V_SEB = 0.0000002213970;
        internal const double pgaAndResistorNoise6p25V_SEB = 0.0000003094730;
        internal const double pgaAndResistorNoise5V_SEB = 0.0000003514400;
        internal const double pgaAndResistorNoise2p5V_SEB = 0.0000006143160;
        internal const double gainErrorCoefficient = 0.00015000;
        internal const double gainErrorCalibrationStep = 1024.00;
        internal const double offsetVoltage = 0.00;
        internal const double pulldownCurrent2V5 = 0.000000182;
        internal const double pulldownCurrent5V = 0.000000268;
        internal const double pulldownCurrent10V = 0.000000349;
        //Crc
        internal const long crcMaximumSerialStatusOff = 65535;
        internal const long crcMaximumSerialStatusOn = 16777215;
        internal const long crcMaximumParallelStatusOff = 65535;
        internal const long crcMaximumParallelStatusOn = 4294967295;
        internal const long crcMaximumRegisterData = 65535;
        /// <summary>
        /// Four hex digits per string match the 16-bit status-off maximum. The status-on strings
        /// have six digits, matching 24 bits, and the parallel ones have eight, matching 32 bits.
        /// </summary>
        internal const string crcInterfaceCheckChannel0StatusOff = "ACCA";
        internal const string crcInterfaceCheckChannel1StatusOff = "5CC5";
        internal const string crcInterfaceCheckChannel2StatusOff = "A33A";
        internal const string crcInterfaceCheckChannel3StatusOff = "5335";
        internal const string crcInterfaceCheckChannel4StatusOff = "CAAC";
        internal const string crcInterfaceCheckChannel5StatusOff = "C55C";
        internal const string crcInterfaceCheckChannel6StatusOff = "3AA3";
        internal const string crcInterfaceCheckChannel7StatusOff = "3553";
        /// <summary>
        /// Each string is the channel's status-off string followed by the channel index as two
        /// digits, e.g. channel 3: "5335" + "03" = "533503".
        /// </summary>
        internal const string crcInterfaceCheckChannel0StatusOn = "ACCA00";
        internal const string crcInterfaceCheckChannel1StatusOn = "5CC501";
        internal const string crcInterfaceCheckChannel2StatusOn = "A33A02";
        internal const string crcInterfaceCheckChannel3StatusOn = "533503";
        internal const string crcInterfaceCheckChannel4StatusOn = "CAAC04";
        internal const string crcInterfaceCheckChannel5StatusOn = "C55C05";
        internal const string crcInterfaceCheckChannel6StatusOn = "3AA306";
        internal const string crcInterfaceCheckChannel7StatusOn = "355307";
        /// <summary>
        /// The parallel forms pad the index to four digits instead, e.g. channel 7: "3553" +
        /// "0007".
        /// </summary>
        internal const string crcParallelInterfaceCheckChannel0StatusOn = "ACCA0000";
        internal const string crcParallelInterfaceCheckChannel1StatusOn = "5CC50001";
        internal const string crcParallelInterfaceCheckChannel2StatusOn = "A33A0002";
        internal const string crcParallelInterfaceCheckChannel3StatusOn = "53350003";
        internal const string crcParallelInterfaceCheckChannel4StatusOn = "CAAC0004";
        internal const string crcParallelInterfaceCheckChannel5StatusOn = "C55C0005";
        internal const string crcParallelInterfaceCheckChannel6StatusOn = "3AA30006";
        internal const string crcParallelInterfaceCheckChannel7StatusOn = "35530007";
        //Open detect
        internal const int openDetectMaxResolution = 350;
        internal const int openDetectAdcTolerance = 10;
        /// <summary>
        /// For 2.5, 5 and 10 the resistance halves each time the range doubles, 2016000 -&gt;
        /// 1008000 -&gt; 504000, so range times resistance is 5040000. The 6.25 and 12.5 entries
        /// give 4902500 and 4900000.
        /// </summary>
        internal const double PgaFeedbackResistor2V5 = 2016000.0;
        internal const double PgaFeedbackResistor5V = 1008000.0;
        internal const double PgaFeedbackResistor6p25V = 784400.0;
        internal const double PgaFeedbackResistor10V = 504000.0;
        internal const double PgaFeedbackResistor12p5V = 392000.0;
        internal const double openDetectNormalCommonMode = 2.37426794277;
        internal const double openDetectTestCommonMode = 3.42088407629;
        /// <summary>
        /// Bounds are 5..255, so the lowest allowed value is 5 higher than the phase delay
        /// register's 0.
        /// </summary>
        internal const int openDetectRegisterMinimum = 5;
        internal const int openDetectRegisterMaximum = 255;
        internal const int openDetectCommonModeStepMin = 20;
        //common mode
        internal const double recommendedPulldownResistance = 20000.00;
        //DIFF
        internal const double commonModeMin20V_DIFF      = -10.0;
        internal const double commonModeMax20V_DIFF      =  10.0;
        internal const double commonModeMin12p5V_DIFF    =  -7.8;
        internal const double commonModeMax12p5V_DIFF    =  +7.8;
        internal const double commonModeMin10V_DIFF      =  -6.0;
        internal const double commonModeMax10V_DIFF      =   7.0;
        internal const double commonModeMin5V_DIFF       =   -3.0;
        internal const double commonModeMax5V_DIFF       =    5.0;
        //SEU
        internal const double commonModeMin12p5V_SEU     = -6.5;
        internal const double commonModeMax12p5V_SEU     =  1.2;
        internal const double commonModeMin10V_SEU       =  -4.9;
        internal const double commonModeMax10V_SEU       =   1.7;
        internal const double commonModeMin5V_SEU        =   -2.3;
        internal const double commonModeMax5V_SEU        =    4.0;
        //SEB
        internal const double commonModeMin12p5V_SEB     =  -1.0;
        internal const double commonModeMax12p5V_SEB     =   1.6;
        internal const double commonModeMin10V_SEB       =  -0.6;
        internal const double commonModeMax10V_SEB       =   1.9;
        internal const double commonModeMin6p25V_SEB     =  -0.4;
        internal const double commonModeMax6p25V_SEB     =   2.5;
        internal const double commonModeMin5V_SEB        =   -0.1;
        internal const double commonModeMax5V_SEB        =    2.7;
        internal const double commonModeMin2p5V_SEB      =   -0.05;   //not specified as a note in the datasheet
        internal const double commonModeMax2p5V_SEB      =    3.0;    //not specified as a note in the datasheet
        //gain
        internal const double maximumResistanceForGainErrorCompensation = 65536.00;
        /// <summary>
        /// These two are static fields, not const, so they are read at run time and can be
        /// reassigned; 40e-9 equals 0.00000004.
        /// </summary>
        internal static double convstDefaultWidth = 40e-9;
        internal static int offsetRegisterBits = 8;
    }
}

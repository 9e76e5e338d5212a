/*
 * Holds the AD7606B model's fixed figures for timing, error, noise, PGA, CRC and open-detect
 * limits, which the part's calculators and input validator read directly. Times are in seconds,
 * since the conversion-time and validator formulas add them to reciprocals of hertz values.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606B
{
    static internal class ConstantsAd7606B
    {
        /// <summary>
        /// Resolution used as LSB = 2 × range / 2^16. For the ±10 V range that is 20 / 65536 ≈
        /// 305.2 µV.
        /// </summary>
        internal const int numberOfBits = 16;
        internal const double internalSamplingFrequency = 800e3;
        /// <summary>
        /// This is the reciprocal of the internal rate above (1 / 800e3 = 1.25 µs). It is used as
        /// the length of each extra internal-clock oversample and as the phase delay register step.
        /// </summary>
        internal const double oversamplingTime = 1.25e-6;
        /// <summary>
        /// Added once per conversion in ConversionTimeAd7606B and in most of the validator's
        /// throughput limits.
        /// </summary>
        internal const double conversionTime = 750e-9;
        /// <summary>
        /// Added to busyTime when the validator derives the highest CNVST rate allowed in
        /// auto-standby mode.
        /// </summary>
        internal const double powerupOutStandby = 1e-6;
        /// <summary>
        /// Multiplied by OsPadding and the oversampling ratio. Padding 15 at ratio 4 adds 15 ×
        /// 78.12 ns × 4 ≈ 4.69 µs.
        /// </summary>
        internal const double oversamplingPaddingClockPeriod = 78.12e-9;
        /// <summary>
        /// inputImpedance is the value DcAd7606B reports. actualInputImpedance is the resistance in
        /// its uncalibrated gain-error divider.
        /// </summary>
        internal const double inputImpedance = 5e6;
        internal const double actualInputImpedance = 4.75e6;
        internal const double inl = 1.0;
        internal const double refTC = 3.0;
        internal const double offsetError = 3.5;
        /// <summary>
        /// Reported as the gain error when the computed gain term is zero, for example when there
        /// is no filter.
        /// </summary>
        internal const double gainError = 2.0;
        internal const double conversionIvdd = 66.62e-3;
        internal const double conversionIvio = 1.822e-3;
        internal const double StandbyIvdd = 3.5e-3;
        internal const double StandbyIvio = 1.6e-6;
        internal const double acquireIvdd = 7.56e-3;
        internal const double acquireIvio = 16.5e-6;
        /// <summary>
        /// The validator accepts phase delays up to 255 × 1.25 µs = 318.75 µs, which is the top of
        /// this register range.
        /// </summary>
        internal const int phaseDelayRegisterMaxValue = 255;
        internal const int phaseDelayRegisterMinValue = 0;
        internal const double phaseDelayCalibrationResolution = 1.25e-6;
        internal const double phaseDelayRegisterResolution = 1.0;
        /// <summary>
        /// Inclusive bounds applied to OsPadding by ValidateOsPadding.
        /// </summary>
        internal const double oversamplingPaddingMaxValue = 15.0;
        internal const double oversamplingPaddingMinValue = 0.0;
        internal const double pgaCoeffA02V5 = 73287.5;
        internal const double pgaCoeffK2V5 = 74346.1;
        internal const double pgaCoeffA05V = 94760.8;
        internal const double pgaCoeffK5V = 94627.5;
        internal const double pgaCoeffA010V = 145117.0;
        internal const double pgaCoeffK10V = 145120.0;
        internal const double adcVoltageReference = 4.4;
        internal const double adcNoise = 1.05e-7;
        internal const double quantizationNoise = 38.7625e-6;
        internal const double pgaAndResistorNoise10V = 343.23e-9;
        internal const double pgaAndResistorNoise5V = 541e-9;
        internal const double pgaAndResistorNoise2V5 = 980e-9;
        /// <summary>
        /// Gain-error term whenever gain calibration is on with a filter: 150e-6 × 2^15 ≈ 4.92.
        /// </summary>
        internal const double gainErrorCoefficient = 150e-6;
        /// <summary>
        /// Resistance per gain register step. A 10 kΩ filter resistance gives round(10000 / 1024) =
        /// 10.
        /// </summary>
        internal const double gainErrorCalibrationStep = 1024.0;
        internal const double offsetVoltage = 0.0;
        internal const double pulldownCurrent2V5 = 182e-9;
        internal const double pulldownCurrent5V = 268e-9;
        internal const double pulldownCurrent10V = 349e-9;

        /// <summary>
        /// The CRC maxima are all-ones values of 16, 24 and 32 bits. Serial data with status append
        /// may use 24 bits, parallel data with status append 32 bits, and every other case 16 bits.
        /// </summary>
        internal const long crcMaximumSerialStatusOff = 0xFFFF;
        internal const long crcMaximumSerialStatusOn = 0xFFFFFF;
        internal const long crcMaximumParallelStatusOff = 0xFFFF;
        internal const long crcMaximumParallelStatusOn = 0xFFFFFFFF;
        internal const long crcMaximumRegisterData = 0xFFFF;
        /// <summary>
        /// There are eight per-channel strings for each layout. Their lengths of 4, 6 and 8
        /// characters match the hex digit counts of the 16-, 24- and 32-bit maxima above.
        /// </summary>
        internal const string crcInterfaceCheckChannel0StatusOff = "ACCA";
        internal const string crcInterfaceCheckChannel1StatusOff = "5CC5";
        internal const string crcInterfaceCheckChannel2StatusOff = "A33A";
        internal const string crcInterfaceCheckChannel3StatusOff = "5335";
        internal const string crcInterfaceCheckChannel4StatusOff = "CAAC";
        internal const string crcInterfaceCheckChannel5StatusOff = "C55C";
        internal const string crcInterfaceCheckChannel6StatusOff = "3AA3";
        internal const string crcInterfaceCheckChannel7StatusOff = "3553";
        internal const string crcInterfaceCheckChannel0StatusOn = "ACCA00";
        internal const string crcInterfaceCheckChannel1StatusOn = "5CC501";
        internal const string crcInterfaceCheckChannel2StatusOn = "A33A02";
        internal const string crcInterfaceCheckChannel3StatusOn = "533503";
        internal const string crcInterfaceCheckChannel4StatusOn = "CAAC04";
        internal const string crcInterfaceCheckChannel5StatusOn = "C55C05";
        internal const string crcInterfaceCheckChannel6StatusOn = "3AA306";
        internal const string crcInterfaceCheckChannel7StatusOn = "355307";
        internal const string crcParallelInterfaceCheckChannel0StatusOn = "ACCA0000";
        internal const string crcParallelInterfaceCheckChannel1StatusOn = "5CC50001";
        internal const string crcParallelInterfaceCheckChannel2StatusOn = "A33A0002";
        internal const string crcParallelInterfaceCheckChannel3StatusOn = "53350003";
        internal const string crcParallelInterfaceCheckChannel4StatusOn = "CAAC0004";
        internal const string crcParallelInterfaceCheckChannel5StatusOn = "C55C0005";
        internal const string crcParallelInterfaceCheckChannel6StatusOn = "3AA30006";
        internal const string crcParallelInterfaceCheckChannel7StatusOn = "35530007";

        internal const int openDetectMaxResolution = 350;
        internal const int openDetectAdcTolerance = 5;
        internal const double PgaFeedbackResistor2V5 = 8.064e6;
        internal const double PgaFeedbackResistor5V = 4.032e6;
        internal const double PgaFeedbackResistor10V = 2.016e6;
        internal const double PgaFeedbackCapacitor2V5 = 2.709e-12;
        internal const double PgaFeedbackCapacitor5V = 3.354e-12;
        internal const double PgaFeedbackCapacitor10V = 4.644e-12;
        internal const double openDetectNormalCommonMode = 2.37;
        internal const double openDetectTestCommonMode = 3.42;
        /// <summary>
        /// Inclusive bounds that ValidateOpenDetect applies to OpenDetectRegister.
        /// </summary>
        internal const int openDetectRegisterMinimum = 5;
        internal const int openDetectRegisterMaximum = 255;
        internal const int openDetectCommonModeStepMin = 20;

        /// <summary>
        /// Compared for exact equality with OpenDetectPulldownResistor. Any other value only
        /// produces a warning, never an error.
        /// </summary>
        internal const double recommendedPulldownResistance = 50e3;
        /// <summary>
        /// Per-range common-mode bounds. ValidateInputSignalSingleEnded applies the same numbers as
        /// literals to VinmOffset.
        /// </summary>
        internal const double commonModeMin10V = -0.7;
        internal const double commonModeMax10V = 1.9;
        internal const double commonModeMin5V = -0.1;
        internal const double commonModeMax5V = 2.7;
        internal const double commonModeMin2p5V = -0.1;
        internal const double commonModeMax2p5V = 3.1;
        /// <summary>
        /// Upper limit on R1, or on R1 + R2, while gain calibration is on. At 1024 Ω per step this
        /// corresponds to a gain register value of 64.
        /// </summary>
        internal const double maximumResistanceForGainErrorCompensation = 65536.0; //Ohm
        /// <summary>
        /// These two are static fields, not constants, so they can be reassigned at run time.
        /// DcAd7606B takes its offset register midpoint, 2^8 / 2 = 128, from offsetRegisterBits.
        /// </summary>
        internal static double convstDefaultWidth = 40e-9;
        internal static int offsetRegisterBits = 8;
    }
}

/*
 * Fixed device parameters for the AD7606C-18 model, grouped by the section headings below. They
 * cover bit depth, timing, input impedance, DC error, supply currents, calibration register
 * limits, PGA coefficients, noise terms, pulldown currents, CRC reference values, open-detect
 * settings and common-mode limits. A second class maps user-facing labels to numeric input ranges
 * and oversampling ratios. Everything here is a compile-time constant except two static fields and
 * the two dictionaries.
 */
using System.Collections.Generic;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18
{
    internal static class ConstantsAd7606C_18
    {
        // Architecture.
        internal const int numberOfBits = 18;
        
        // Frequency settings.
        internal const double maxCnvstFrequencyAutoStandbyMode = 675e3;
        /// <summary>
        /// Its period, 1/1e6 = 1 µs, equals the oversamplingTime value below.
        /// </summary>
        internal const double internalSamplingFrequency = 1e6;

        // Timing settings.
        internal const double oversamplingTime = 1e-6;
        internal const double conversionTime = 0.55e-6;
        internal const double acquisitionTime = 0.5e-6;
        internal const double powerupOutStandby = 1e-6;
        internal const double oversamplingPaddingClockPeriod = 7.812e-8;

        // Input settings.
        internal const double inputImpedance = 1e6;
        /// <summary>
        /// This is 12% above the nominal inputImpedance value, and both are kept as separate
        /// constants.
        /// </summary>
        internal const double actualInputImpedance = 1.12e6;

        // DC error specs.
        internal const double inl = 2;
        internal const double refTC = 3; // [ppm/degC].
        internal const double offsetError = 10;
        internal const double gainError = 20;

        // Idd and Ivio specs.
        internal const double conversionIvdd = 75.2e-3;
        internal const double conversionIvio = 3.27e-3;
        internal const double StandbyIvdd = 5e-3;
        internal const double StandbyIvio = 2.5e-6;
        internal const double acquireIvdd = 8.13e-3;
        internal const double acquireIvio = 3.05e-6;
        
        // Calibration settings.
        internal const int phaseDelayRegisterMaxValue = 255;
        internal const int phaseDelayRegisterMinValue = 0;
        /// <summary>
        /// At this resolution, the 255 register steps amount to 255 µs.
        /// </summary>
        internal const double phaseDelayCalibrationResolution = 1e-6; // [s].
        internal const double phaseDelayRegisterResolution = 1.0;
        internal const double oversamplingPaddingMaxValue = 15.0; // Maximum value of the OS[3:0] register.
        internal const double oversamplingPaddingMinValue = 0.0; // Minimum value of the OS[3:0] register.
        
        // PGA filter coefficients.
        internal const double pgaCoeffA010VLow = 1.58336e5;
        internal const double pgaCoeffK10VLow = 1.58336e5; // Same as A0 @ 10 V.
        internal const double pgaCoeffA02V5High = 9.42e5;
        internal const double pgaCoeffK2V5High = 9.42e5; // Same as A0 @ 2.5 V.
        internal const double pgaCoeffA010VHigh = 1.3816e6;
        internal const double pgaCoeffK10VHigh = 1.3816e6; // Same as A0 @ 10 V. Same as A0 @ 5V.
        
        // ADC noise.
        internal const double adcVoltageReference = 4.4;
        /// <summary>
        /// The expression 4.4 / 50e6 evaluates to 8.8e−8.
        /// </summary>
        internal const double adcNoise = adcVoltageReference / 50e6; // 50 MHz sampling rate.

        // Quantization noise.
        internal const double quantizationNoise = 9.69063e-6;
        
        // PGA to ADC noise mapping.
        // SEU: Single Ended Unipolar, Diff: Differential, SEB: Single Ended Bipolar.
        internal const double pgaAndResistorNoise12p5V_SEU = 4.35385e-7;
        /// <summary>
        /// Some noise entries are aliases: this one reuses the 12.5 V value, and several SEB
        /// entries below reuse DIFF values. Changing a referenced constant therefore changes its
        /// aliases too.
        /// </summary>
        internal const double pgaAndResistorNoise10V_SEU = pgaAndResistorNoise12p5V_SEU;
        internal const double pgaAndResistorNoise5V_SEU = 7.66384e-7;
        
        internal const double pgaAndResistorNoise20V_DIFF = 1.71401e-7;
        internal const double pgaAndResistorNoise12p5V_DIFF = 2.66554e-7;
        internal const double pgaAndResistorNoise10V_DIFF = 3.09473e-7;
        internal const double pgaAndResistorNoise5V_DIFF = 3.9324e-7;
        
        internal const double pgaAndResistorNoise12p5V_SEB = pgaAndResistorNoise12p5V_DIFF;
        internal const double pgaAndResistorNoise10V_SEB = 2.21397e-7;
        /// <summary>
        /// The 6.25 V single-ended bipolar entry takes the 10 V differential figure.
        /// </summary>
        internal const double pgaAndResistorNoise6p25V_SEB = pgaAndResistorNoise10V_DIFF;
        internal const double pgaAndResistorNoise5V_SEB = 3.5144e-7;
        internal const double pgaAndResistorNoise2p5V_SEB = 6.14316e-7;

        // Gain error calibration.
        internal const double gainErrorCoefficient = 150e-6;
        internal const double gainErrorCalibrationStep = 1024; // 65536/64
        
        // Offset error calibration (offset register).
        internal const double offsetVoltage = 0.0;
        /// <summary>
        /// Unlike its neighbours, this field and offsetRegisterBits are static fields rather than
        /// const. They can be reassigned at run time and are not inlined into callers.
        /// </summary>
        internal static double convstDefaultWidth = 40e-9;
        internal static int offsetRegisterBits = 8;

        // Pulldown currents.
        internal const double pulldownCurrent2V5 = 0.182e-6;
        internal const double pulldownCurrent5V = 0.268e-6;
        /// <summary>
        /// 6.25 V shares the 5 V current. 10 V and 12.5 V hold equal but separate literals, so
        /// editing one does not change the other.
        /// </summary>
        internal const double pulldownCurrent6p25V = pulldownCurrent5V;
        internal const double pulldownCurrent10V = 0.349e-6;
        internal const double pulldownCurrent12p5V = 0.349e-6;

        // CRC results. Used to produce hex CRC value max which gives 18 '1' bits when represented in binary format.
        internal const long crcMaximumSerialStatusOff = 262143;
        /// <summary>
        /// Each maximum is an all-ones bit pattern: 262143 = 2^18−1, 67108863 = 2^26−1, 4294967295
        /// = 2^32−1 and 65535 = 2^16−1. long is required because 2^32−1 exceeds the int range.
        /// </summary>
        internal const long crcMaximumSerialStatusOn = 67108863;
        internal const long crcMaximumParallelStatusOff = 4294967295;
        internal const long crcMaximumParallelStatusOn = 4294967295;
        internal const long crcMaximumRegisterData = 65535;

        /// <summary>
        /// These are reference values for channels 0 to 7 as five-digit hex strings. Each status-on
        /// value below is the matching status-off value followed by two hex digits equal to the
        /// channel number.
        /// </summary>
        internal const string crcInterfaceCheckChannel0StatusOff = "2ACCA";
        internal const string crcInterfaceCheckChannel1StatusOff = "15CC5";
        internal const string crcInterfaceCheckChannel2StatusOff = "2A33A";
        internal const string crcInterfaceCheckChannel3StatusOff = "15335";
        internal const string crcInterfaceCheckChannel4StatusOff = "0CAAC";
        internal const string crcInterfaceCheckChannel5StatusOff = "0C55C";
        internal const string crcInterfaceCheckChannel6StatusOff = "33AA3";
        internal const string crcInterfaceCheckChannel7StatusOff = "33553";
        
        internal const string crcInterfaceCheckChannel0StatusOn = "2ACCA00";
        internal const string crcInterfaceCheckChannel1StatusOn = "15CC501";
        internal const string crcInterfaceCheckChannel2StatusOn = "2A33A02";
        internal const string crcInterfaceCheckChannel3StatusOn = "1533503";
        internal const string crcInterfaceCheckChannel4StatusOn = "0CAAC04";
        internal const string crcInterfaceCheckChannel5StatusOn = "0C55C05";
        internal const string crcInterfaceCheckChannel6StatusOn = "33AA306";
        internal const string crcInterfaceCheckChannel7StatusOn = "3355307";
        
        /// <summary>
        /// The parallel values are eight hex digits. The status-on set differs only in the last
        /// digit, which equals the channel number, so channel 0 is the same in both sets.
        /// </summary>
        internal const string crcParallelInterfaceCheckChannel0StatusOff = "AB328000";
        internal const string crcParallelInterfaceCheckChannel1StatusOff = "57314000";
        internal const string crcParallelInterfaceCheckChannel2StatusOff = "A8CE8000";
        internal const string crcParallelInterfaceCheckChannel3StatusOff = "54CD4000";
        internal const string crcParallelInterfaceCheckChannel4StatusOff = "32AB0000";
        internal const string crcParallelInterfaceCheckChannel5StatusOff = "31570000";
        internal const string crcParallelInterfaceCheckChannel6StatusOff = "CEA8C000";
        internal const string crcParallelInterfaceCheckChannel7StatusOff = "CD54C000";
        
        internal const string crcParallelInterfaceCheckChannel0StatusOn = "AB328000";
        internal const string crcParallelInterfaceCheckChannel1StatusOn = "57314001";
        internal const string crcParallelInterfaceCheckChannel2StatusOn = "A8CE8002";
        internal const string crcParallelInterfaceCheckChannel3StatusOn = "54CD4003";
        internal const string crcParallelInterfaceCheckChannel4StatusOn = "32AB0004";
        internal const string crcParallelInterfaceCheckChannel5StatusOn = "31570005";
        internal const string crcParallelInterfaceCheckChannel6StatusOn = "CEA8C006";
        internal const string crcParallelInterfaceCheckChannel7StatusOn = "CD54C007";
        
        // Open detect.
        internal const int openDetectMaxResolution = 350; // Maximum resolution indicated in data sheet.
        internal const int openDetectAdcTolerance = 10; // Usually caused by noise so it shouldn't trigger an openDetect.
        /// <summary>
        /// The resistor values halve as the range doubles: 2.5 V gives 2.016 MΩ, 5 V gives 1.008 MΩ
        /// and 10 V gives 504 kΩ, while 12.5 V gives half the 6.25 V value.
        /// </summary>
        internal const double PgaFeedbackResistor2V5 = 2.016e6;
        internal const double PgaFeedbackResistor5V = 1.008e6;
        internal const double PgaFeedbackResistor6p25V = 7.844e5;
        internal const double PgaFeedbackResistor10V = 5.04e5;
        internal const double PgaFeedbackResistor12p5V = 3.92e5;
        // CAGND generates the following common mode in open detect for each valid PGA input range.
        // ±2.5 V pulldown range is an exception since IN0A/B use a pullup current. This parameter is not placed here.
        internal const double openDetectNormalCommonMode = 2.37426794277;
        internal const double openDetectTestCommonMode = 3.42088407629;
        internal const int openDetectRegisterMinimum = 5; // 00000101 in binary.
        internal const int openDetectRegisterMaximum = 255; // 11111111 in binary.
        internal const int openDetectCommonModeStepMin = 20;
        
        // Recommended configurations.
        internal const double recommendedPulldownResistance = 2e4; // Provides a nearly ideal slew rate unipolar square wave (according to the data sheet).
        
        // Common Mode Range (SOS300D range).
        internal const double commonModeMin20V_DIFF = -10.0;
        /// <summary>
        /// Each range and mode has its own min/max pair, and many are not symmetric about zero. For
        /// example, 10 V DIFF allows −6.0 to 7.0.
        /// </summary>
        internal const double commonModeMax20V_DIFF = 10.0;
        internal const double commonModeMin12p5V_DIFF = -7.8;
        internal const double commonModeMax12p5V_DIFF = 7.8;
        internal const double commonModeMin10V_DIFF = -6.0;
        internal const double commonModeMax10V_DIFF = 7.0;
        internal const double commonModeMin5V_DIFF = -3.0;
        internal const double commonModeMax5V_DIFF = 5.0; // According to the tables in the data sheet it should be 4.6 V, however a mimimum of 5V according to chapter 3 of the user guide.
        internal const double commonModeMin12p5V_SEU = -6.5;
        internal const double commonModeMax12p5V_SEU = 1.2;
        internal const double commonModeMin10V_SEU = -4.9;
        internal const double commonModeMax10V_SEU = 1.7;
        internal const double commonModeMin5V_SEU = -2.3;
        internal const double commonModeMax5V_SEU = 4.0;
        internal const double commonModeMin12p5V_SEB = -1.0;
        internal const double commonModeMax12p5V_SEB = 1.6;
        internal const double commonModeMin10V_SEB = -0.6;
        internal const double commonModeMax10V_SEB = 1.9;
        internal const double commonModeMin6p25V_SEB = -0.4;
        internal const double commonModeMax6p25V_SEB = 2.5;
        internal const double commonModeMin5V_SEB = -0.1;
        internal const double commonModeMax5V_SEB = 2.7;
        internal const double commonModeMin2p5V_SEB = -0.05;
        internal const double commonModeMax2p5V_SEB = 3.0;

        // Resistance.
        internal const double maximumResistanceForGainErrorCompensation = 65536.0;
    }
    
    /// <summary>
    /// Maps user-facing labels to numeric values. Several input range labels share one value (SE
    /// ±5, Diff ±5 and SE 0-&gt;5 all give 5.0), so the number alone does not identify the mode and
    /// a reverse lookup by value is ambiguous.
    /// </summary>
    public static class DictionariesAd7606C_18
    {
        /// <summary>
        /// readonly fixes only the field reference, so entries can still be added or changed.
        /// Ad7606C_18.GetDictionaries hands out these same instances.
        /// </summary>
        public static readonly Dictionary<string, double> inputRange = new Dictionary<string, double>
        {
            {"SE ±2.5", 2.5}, 
            {"SE ±5", 5.0}, 
            {"SE ±6.25", 6.25}, 
            {"SE ±10", 10.0}, 
            {"SE ±12.5", 12.5}, 
            {"Diff ±5", 5.0}, 
            {"Diff ±10", 10.0}, 
            {"Diff ±12.5", 12.5}, 
            {"Diff ±20", 20.0}, 
            {"SE 0->5", 5.0}, 
            {"SE 0->10", 10.0}, 
            {"SE 0->12.5", 12.5}
        };
        
        /// <summary>
        /// The ratios are the powers of two from 1 to 256, stored as doubles and keyed by the same
        /// number written as text.
        /// </summary>
        public static readonly Dictionary<string, double> oversamplingRatio = new Dictionary<string, double> 
        {
            {"1", 1.0},
            {"2", 2.0},
            {"4", 4.0},
            {"8", 8.0},
            {"16", 16.0},
            {"32", 32.0},
            {"64", 64.0},
            {"128", 128.0},
            {"256", 256.0}
        };
    }
}

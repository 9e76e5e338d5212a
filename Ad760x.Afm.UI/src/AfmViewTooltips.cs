/*
 * Holds the fixed user-facing message texts for the main form: input validation messages and
 * multi-line hints for configuration, sampling, supply, calibration, performance, CRC, button and
 * chart controls. Most entries are static readonly strings joined with Environment.NewLine, which
 * gives one line break per segment when shown. That call is not a compile-time constant, so those
 * strings cannot be const. Two validation messages are const and one is a plain static field. The
 * class holds no logic, and each value is read by name.
 */
using System;
using System.Linq;

namespace Ad760x.Afm.UI
{
    static class AfmViewTooltips
    {
        // Input Validation
        internal const string notANumber = "Input a numerical value! Decimal points and scientific notation (such as 1e6) are allowed.";
        /// <summary>
        /// As const values, this text and the one above are copied into each place that uses them
        /// at compile time. They stay single-line because const text cannot include
        /// Environment.NewLine.
        /// </summary>
        internal const string notAnInteger = "Input an integer!";
        /// <summary>
        /// This one is neither const nor readonly, so any code in the assembly can assign a new
        /// text to it at run time.
        /// </summary>
        internal static string notAHexNumber = "Input a hexadecimal value!";


        // Configuration Section Tooltips
        internal static readonly string rangeTooltip = "Select input range setting from the list of available options." + Environment.NewLine
                                        + "(SE = Single Ended, Diff = Differential)";
        /// <summary>
        /// Two segments give a two-line tip; the second line says the value only feeds the input
        /// signal display, not the part configuration.
        /// </summary>
        internal static readonly string signalTypeTooltip = "AD4858 signal types. Part does not need to know this info." + Environment.NewLine
                                        + "This info is only for dispaying Signals in Input Signals Tab.";
        /// <summary>
        /// This text and the Vin- offset text share their last two lines word for word, so a
        /// wording change to the mode rule belongs in both.
        /// </summary>
        internal static readonly string vinpOffsetTooltip = "Set the DC offset of the input sine wave at Vin+ Terminal." + Environment.NewLine
                                        + "This field is only active for Single Ended Bipolar and Single Ended Unipolar Modes" + Environment.NewLine
                                        + "See Input Signal tab for visual explanation.";
        /// <summary>
        /// Carries the same single-ended mode rule as the Vin+ offset text above.
        /// </summary>
        internal static readonly string vinmOffsetTooltip = "Set the DC offset of the input sine wave at Vin- Terminal." + Environment.NewLine
                                        + "This field is only active for Single Ended Bipolar and Single Ended Unipolar Modes" + Environment.NewLine
                                        + "See Input Signal tab for visual explanation.";
        /// <summary>
        /// Five segments. The amplitude meaning differs by mode: half of peak to peak in single
        /// ended bipolar, full peak to peak in single ended unipolar. For a 2 V peak to peak wave
        /// that is 1 V and 2 V respectively.
        /// </summary>
        internal static readonly string vinpAmpTooltip = "Set the amplitude of the input sine wave at Vin+ terminal." + Environment.NewLine
                                        + "This field is only active for Single Ended Bipolar and Single Ended Unipolar Modes" + Environment.NewLine
                                        + "Single Ended Bipolar -> Vin+ Amp is (Peak to Peak)/2 amplitude." + Environment.NewLine
                                        + "Single Ended Unipolar -> Vin+ Amp is Peak to Peak amplitude." + Environment.NewLine
                                        + "See Input Signal tab for visual explanation.";
        /// <summary>
        /// The common mode and differential amplitude texts both say they apply only in
        /// differential mode, the counterpart of the single-ended fields above.
        /// </summary>
        internal static readonly string vdiffCommTooltip =  "Set DC Differential common mode voltage at the input." + Environment.NewLine
                                        + "This field is only active for Differential Mode" + Environment.NewLine
                                        + "See Input Signal tab for visual explanation.";
        /// <summary>
        /// Here amplitude is the peak of Vin+ minus Vin-, so a 5 V entry means the difference
        /// swings between +5 V and -5 V.
        /// </summary>
        internal static readonly string vdiffAmpTooltip =   "Set the Peak amplitude of the Differential input sine wave at Vin+ - Vin- terminals." + Environment.NewLine
                                        + "This field is only active for Differential Mode" + Environment.NewLine
                                        + "See Input Signal tab for visual explanation.";
        /// <summary>
        /// Three lines: the scope of the option, then one approximate -3 dB corner per bandwidth
        /// setting.
        /// </summary>
        internal static readonly string bandwidthModeToolTip = "Low and High Bandwidth Options for AD7606C-16 and AD7606c-18 Generics." + Environment.NewLine
                                        + "Low Bandwidth: 3dB Frequency ~ 25kHz." + Environment.NewLine
                                        + "High Bandwidth: 3dB Frequency ~ 220kHz.";
        /// <summary>
        /// This is the mode that the dynamic range result text below refers to as SHDR.
        /// </summary>
        internal static readonly string shdrModeToolTip =   "Seamless High Dynamic Range Mode for AD4858 Generic." + Environment.NewLine
                                        + "This mode improves the dynamic range of the AD4858 with no impact on linearity.";
        /// <summary>
        /// This text and the four component texts below point to schematic diagrams and say which
        /// filter order uses each part: R1 and C1 in both orders, R2 and C2 only in second order.
        /// </summary>
        internal static readonly string rcFilterOrderToolTip = "Selects order of Low Pass Filter on Analog I/P pins." + Environment.NewLine
                                        + "See schematic diagrams.";
        internal static readonly string resistorR1ToolTip = "Resistor R1 in 1st Order and 2nd Order. See schematic diagrams.";
        internal static readonly string resistorR2ToolTip = "Resistor R2 in 2nd Order. See schematic diagrams.";
        internal static readonly string capacitorC1ToolTip = "Capacitor C1 in 1st Order and 2nd Order. See schematic diagrams.";
        internal static readonly string capacitorC2ToolTip = "Capacitor C2 in 2nd Order. See schematic diagrams.";
        /// <summary>
        /// States the limits the user must meet: a positive frequency below half the sampling
        /// frequency. At Fs = 1 MHz the input must stay under 500 kHz. DC inputs are sent to the
        /// histogram view instead.
        /// </summary>
        internal static readonly string inputFrequencyTooltip = "Set the frequency of the input sine wave signal." + Environment.NewLine
                                        + "Affects Phase Delay, Aliasing calculations or Time Domain chart." + Environment.NewLine
                                        + "Has to be a positive number smaller than Fs / 2." + Environment.NewLine
                                        + "To evaluate DC input signals, go to DC Histogram tab.";


        // Sampling Section Tooltips
        internal static readonly string CnvstFrequencyTooltip = "Set the sampling frequency of the CNVST signal.";
        /// <summary>
        /// Its second segment notes that hardware mode limits oversampling to two ranges, while the
        /// tool lists every option in software mode.
        /// </summary>
        internal static readonly string oversamplingRatioTooltip = "Select the Oversampling Ratio for Digital Filter." + Environment.NewLine
                                        + "Note in Hardware Mode only SE+-10V and SE+-5V are available for: AD7606B, AD7606C-16 and AD7606C-18 Generics. Tool displays all Oversamplong Options in Software Mode.";
        /// <summary>
        /// Names the parts that support an external clock and why regular sampling is preferred;
        /// the oversampling padding text below makes the two features exclusive.
        /// </summary>
        internal static readonly string OsClockExternalTooltip =   "External Clock option only available for AD7606B, AD7606C-16, AD7606C-18 and AD4858 Generics." + Environment.NewLine
                                        + "External Clock allows regurlar sampling which is optimum for Anti-Aliaising and also gives better AC perormance at higher I/P frequencies";


        // Voltages Section Tooltips
        internal static readonly string vddTooltip =    "5V Supply voltage.";
        /// <summary>
        /// The supply texts from here are single-line strings; only the LDO text that follows them
        /// spans several lines.
        /// </summary>
        internal static readonly string vioTooltip =    "Digital Interface Supply Voltage.";
        internal static readonly string vccTooltip =    "Positive High Voltage Supply for AD4858 Generic.";
        internal static readonly string veeTooltip =    "Negative High Voltage Supply for AD4858 Generic.";
        internal static readonly string vddhTooltip =   "Internal Regulator Supply voltage for AD4858 Generic.";
        /// <summary>
        /// Notes that this supply can come from inside the part, which ties it to the LDO choice
        /// described next.
        /// </summary>
        internal static readonly string vddlTooltip =   "1.8V Supply voltage for AD4858 Generic. The voltage on this pin can be generated internally or supplied externally.";
        /// <summary>
        /// Gives the two supply arrangements as exclusive cases. With the internal regulator, VDDH
        /// takes 2.2 V to 5.25 V. Without it, VDDH is held at 0 V and VDDL takes 1.71 V to 1.89 V.
        /// </summary>
        internal static readonly string useLdoToolTip = "Use internal 1.8V LDO for AD4858 Generic." + Environment.NewLine
                                        + "Using Internal LDO: Apply external Supply to pin VDDH (range 2.2V to 5.25V)." + Environment.NewLine
                                        + "Not Using Internal LDO: Apply 0V to pin VDDH and external Supply to pin VDDL (range 1.71V to 1.89V).";

        // RC Filter Section Tooltips
        internal static readonly string gainErrorTooltip =  "Enable Gain Error Calibration per Channel." + Environment.NewLine
                                        + "AD7606B, AD7606C-16, and AD7606C-18 Generics:" + Environment.NewLine
                                        + "Tool returns the value to be written in the Gain Calibration Register for eliminating Gain error caused by Resistor in External Filter." + Environment.NewLine
                                        + "AD4858 Generic:" + Environment.NewLine
                                        + "Tool returns the value to be written in the Gain Calibration Register to meet the requestesd attenuation/amplification of the Digital output";
        /// <summary>
        /// Gain is entered relative to 100: below 100 attenuates and above 100 amplifies, so 90
        /// asks for a smaller output and 110 for a larger one.
        /// </summary>
        internal static readonly string gainErrorValueTooltip = "Set the desired gain attenuation (< 100) or ampliciation (> 100) of digital output for AD4858." + Environment.NewLine
                                        + "This entry box is disabled for AD7606B, AD7606C-16, and AD7606C-18 Generics. The gain error generated by Resistor (R1+R2) in RC Filter Tab is removed.";
        /// <summary>
        /// Lists the parts with phase calibration and the condition that the oversampling ratio
        /// exceed 1 on one of them; the result is a register value, not a delay.
        /// </summary>
        internal static readonly string phaseDelayCalTooltip = "Enable Phase Delay Calibration per Channel." + Environment.NewLine
                                        + "Feature only available on AD7606B, AD7606C-16, AD7606C-18 and AD4858 Generics." + Environment.NewLine
                                        + "Oversamling Ratio must be > 1 for Phase Delay Calibration to be used on AD4858" + Environment.NewLine
                                        + "Tool returns the value to be written in the Phase Calibration Register for eliminating Phase error caused by External Components.";
        /// <summary>
        /// Unlike the neighbouring calibration entries this one is a single line; the delay is
        /// measured from the CNVST rising edge.
        /// </summary>
        internal static readonly string phaseDelayValueTooltip =    "Set the desired phase delay between the CNVST signal rising edge and the Internal Sampling Instant." ;
        /// <summary>
        /// Ends with Environment.NewLine after the last sentence, unlike the other entries, so the
        /// shown text finishes with a line break.
        /// </summary>
        internal static readonly string offsetErrorTooltip =    "Enable Offset Error Calibration per Channel." + Environment.NewLine 
                                        + "Feature only available on AD7606B, AD7606C-16, AD7606C-18 and AD4858 Generics." + Environment.NewLine
                                        + "Tool returns the value to be written to the Offset Calibration Register for eliminating external Offset errors." + Environment.NewLine;
        /// <summary>
        /// Paired with the offset calibration text above, as value and enable texts are paired for
        /// gain and phase.
        /// </summary>
        internal static readonly string offsetErrorValueTooltip =   "Set the desired offset to be removed from digital output.";


        // Other Configuration Section Tooltips
        internal static readonly string oversamplingPaddingTooltip =    "Oversanpling Padding available on AD7606B, AD7606C-16 and AD7606C-18 Generics." + Environment.NewLine 
                                        + "When oversampling is on, this feature allows the user to delay the" + Environment.NewLine
                                        + "internal sampling so that the input is sampled at regular intervals." + Environment.NewLine
                                        + "Sampling at regular intervals is optimal." + Environment.NewLine
                                        + "See the effect of this feature in the Timing Diagram tab." + Environment.NewLine
                                        + "This feature is incompatible with Phase Delay Calibration or External Clock Mode.";
        /// <summary>
        /// This text and the nap text describe the same power-down behaviour for different parts:
        /// entry on the BUSY falling edge, wake on the next CNVST rising edge.
        /// </summary>
        internal static readonly string autostandbyTooltip =    "Autostandby mode available on AD7606B, AD7606C-16 and AD7606C-18 Generics."+ Environment.NewLine 
                                        + "In autostandby mode, the device automatically enters standby upon BUSY signal falling edge." + Environment.NewLine
                                        + "The part automatically wakes up on next CNVST rising edge." + Environment.NewLine
                                        + "See Timing Diagram tab to find out more about BUSY and CNVST signals.";
        /// <summary>
        /// Adds a condition the standby text lacks: nap is entered only while CNVST is still high.
        /// </summary>
        internal static readonly string napTooltip =    "Nap mode available on AD4858 Generic"+ Environment.NewLine 
                                        + "In nap mode, the device automatically enters nap mode upon BUSY signal falling edge and CNVST is still high." + Environment.NewLine
                                        + "AD4858 automatically wakes up on next CNVST rising edge." + Environment.NewLine
                                        + "See Timing Diagram tab to find out more about BUSY and CNVST signals.";


        // Performance Overview Tooltips
        internal static readonly string resolutionTooltip = "The number of bits of the ADC.";
        /// <summary>
        /// The performance texts from here on describe computed figures; several point the user to
        /// a chart tab for the full curve.
        /// </summary>
        internal static readonly string snrTooltip =    "Typical Signal-to-Noise Ratio of the ADC." + Environment.NewLine
                                        + "To maximize the SNR, use large input signal amplitude and high oversampling ratio.";
        /// <summary>
        /// Refers to the high dynamic range mode whose own text appears in the configuration group
        /// above.
        /// </summary>
        internal static readonly string dynamicRangeTooltip =   "Typical Dynamic Range for the ADC." + Environment.NewLine
                                        + "Enabling SHDR feature on Octane greatly improves the Dynamic Range.";
        internal static readonly string bandwidthTooltip = "The -3 dB frequency of the ADC.";
        /// <summary>
        /// Defines settling as reaching within 0.01% of the final value, so after a 10 V step the
        /// output must be within 1 mV.
        /// </summary>
        internal static readonly string settlingTimeTooltip =   "The time it takes for the ADC's PGA output signal to settle within" + Environment.NewLine
                                        + "0.01% of the final value after a step at the ADC's input." + Environment.NewLine
                                        + "See Step Response tab chart for details.";
        /// <summary>
        /// Phase delay depends on the Fin value entered in the configuration group, whose own text
        /// lists phase delay among what it affects.
        /// </summary>
        internal static readonly string phaseDelayTooltip = "Typical phase delay between input and output signals at the specified Fin frequency." + Environment.NewLine
                                        + "To see the full phase delay vs. frequency function, see Phase Delay tab.";
        internal static readonly string inputImpedanceTooltip = "Typical Input Impedance of the ADC.";
        internal static readonly string inlTooltip = "Typical Integral NonLinearity of the ADC, expressed in LSB.";
        internal static readonly string bzTooltip = "Typical Bipolar Zero Error for the ADC.";
        /// <summary>
        /// Ties the full-scale error to the external filter resistor and notes that gain
        /// calibration removes it, matching the gain calibration texts.
        /// </summary>
        internal static readonly string pfsNfsTooltip = "Typical PFS/NFS Error for the ADC" + Environment.NewLine
                                        + "The external Resistor in Low Pass filter impacts this result for AD7606X family." + Environment.NewLine
                                        + "Gain Calibration feature in AD7606B, AD7606C-16 and AD7606C-18 removes this error";
        internal static readonly string refTooltip = "Typical Reference TC Error.";
        internal static readonly string iddVddTooltip = "Typical supply current in Vdd Supply using Internal Reference and Buffer.";
        /// <summary>
        /// Contrasts two test conditions: a sine input whose current scales with oversampling
        /// ratio, versus a full-scale input whose current does not.
        /// </summary>
        internal static readonly string iddVioTooltip =  "Typical supply current in Vio Supply." + Environment.NewLine 
                                        + "AD4858 Generic: I/P is a Sine wave, Packet Size = 01, IDD scales with Oversampling Ratio in model." + Environment.NewLine
                                        + "Other Generic: I/P is at +FS or -FS, IDD does not scales with Oversampling Ratio in model." ;
        /// <summary>
        /// This text and the next three supply current texts each name only the one part that has
        /// that supply.
        /// </summary>
        internal static readonly string iddVccTooltip = "Typical supply current in Vcc Supply for AD4858 Generic.";
        internal static readonly string iddVeeTooltip = "Typical supply current in Vee Supply for AD4858 Generic.";
        internal static readonly string iddVddlTooltip = "Typical supply current in Vddl Supply for AD4858 Generic.";
        internal static readonly string iddVddhTooltip = "Typical supply current in Vddh Supply for AD4858 Generic.";
        internal static readonly string powerTooltip = "Typical total power. ";
        /// <summary>
        /// Conversion time equals the BUSY high pulse width shown in the timing diagram.
        /// </summary>
        internal static readonly string conversionTimeTooltip =   "Time it takes for a single full conversion to finish, " + Environment.NewLine
                                        + "equal to length of BUSY signal positive pulse (see Timing Diagram).";
        internal static readonly string internalSamplingTooltip =   "Internal sampling frequency of the ADC.";
        /// <summary>
        /// Gives aliasing as Fsi minus Fin: with Fsi = 200 kHz and Fin = 30 kHz the alias sits at
        /// 170 kHz.
        /// </summary>
        internal static readonly string finAliasFreqTooltip =   "Aliasing frequency of the input signal, equal to Fsi - Fin.";

        // 3rd Party Aliasing Section Tooltips
        internal static readonly string rejectionTooltip =  "The gain of the ADC at the Fin Aliasing frequency (Fsi - Fin).";
        /// <summary>
        /// Relates to the padding and external clock texts: both aim at evenly spaced samples,
        /// which this figure measures.
        /// </summary>
        internal static readonly string oversamplingEfficiencyTooltip = "A measure of how evenly the input signal is sampled when oversampling is on." + Environment.NewLine 
                                        + "Regular and evenly spaced sampling is optimal for anti-aliasing performance.";

        // Dynamic Registers Section Tooltips
        internal static readonly string phaseRegisterTooltip = "The value of the Phase Delay Register corresponding the best to desired Phase Delay Value.";
        /// <summary>
        /// The three register texts describe values chosen as the closest register setting to the
        /// requested phase, gain or offset correction.
        /// </summary>
        internal static readonly string gainErrorRegisterTooltip = "The value of the Gain Error Register providing the best gain error compensation for the given external RC components.";
        internal static readonly string offsetErrorRegisterTooltip =    "The value of the Offset Error Register providing the best offset error compensation" + Environment.NewLine
                                        + "for the given offset error at the ADC's input.";

        // Histogram DC Input Section Tooltips
        internal static readonly string histogramDcInputTooltip =   "Input a differential DC voltage." + Environment.NewLine
                                        + "The histogram will show the typical statistical distribution of codes for the given DC signal." + Environment.NewLine
                                        + "This setting does not affect any other calculations or the Input Signal tab.";

        // Open Detect Section Tooltips
        internal static readonly string openDetectPulldownTooltip = "Set the resistance of the RPD resistor (see schematic diagram) or insert 0 to disconnect it.";
        /// <summary>
        /// Entered as the input voltage at the instant the connection breaks; together with the
        /// pull-down resistance it sets up the open-detect case.
        /// </summary>
        internal static readonly string voltageWhenOpenTooltip = "Insert the value of the ADC's input voltage at the instant of connection break.";
        /// <summary>
        /// The text gives 2 to 255 as the accepted count of unchanged conversions; a value such as
        /// 1 or 256 lies outside it.
        /// </summary>
        internal static readonly string openDetectRegisterTooltip = "Insert the minimum number of subsequent conversions with no output code change required" + Environment.NewLine
                                        + "before the PGA common mode voltage is internally changed to test whether there is a disconnect at the ADC input." + Environment.NewLine
                                        + "Accepted range is 2 to 255.";
        /// <summary>
        /// The two outputs give the detection delay once as a count of CNVST conversions and once
        /// as a time.
        /// </summary>
        internal static readonly string openDetectNumConvsTooltip = "Number of conversions (Cnvst) it takes to detect open on input.";
        internal static readonly string openDetectTimeErrorTooltip = "Time it takes to detect open on input.";


        // CRC Section Tooltips
        internal static readonly string crcPartSelectionTooltip =   "To enable a Part, select it in one of the Configs in the Configuration section to the left."; 
        /// <summary>
        /// The CRC texts say which settings apply to which part; for one part the interface and
        /// Dout count instead default to serial and 8.
        /// </summary>
        internal static readonly string crcInterfaceTooltip =   "Selects Interface Type." + Environment.NewLine 
                                        + "This feature does not apply to AD4858 Generic, defaults to Serial.";
        internal static readonly string crcNumDoutTooltip =    "Controls the number of Dout Lines in Serial Mode." + Environment.NewLine 
                                        + "This feature does not apply to AD4858 Generic, defaults to 8.";
        internal static readonly string crcStatusAppendTooltip =   "Append Status Header to the ADC conversion result." + Environment.NewLine 
                                        + "This feature does not apply to AD4858 Generic."   + Environment.NewLine 
                                        + "The Status Header contains information about potential errors, over/undervoltage, open detect etc.";
        /// <summary>
        /// Packet format and the separate oversampling entry below apply only to the part the other
        /// CRC settings skip.
        /// </summary>
        internal static readonly string crcPacketTooltip =   "Controls the format of the ADC data." + Environment.NewLine 
                                        + "This feature only applies to AD4858 Generic.";
        /// <summary>
        /// Its last line states that this oversampling choice is independent of the sampling
        /// section's oversampling ratio.
        /// </summary>
        internal static readonly string crcOversamplingTooltip = "Digital Fiter OverSampling Ratio impacts the format of ADC Data." + Environment.NewLine 
                                        + "This feature only applies to AD4858 Generic." + Environment.NewLine 
                                        + "This Combo box entry is independent of Combo box 'Oversampling Ratio' in Sampling Tabs";
        /// <summary>
        /// Describes a fixed-code output mode and names the term each datasheet uses for it.
        /// </summary>
        internal static readonly string crcInterfaceCheckTooltip =  "This feature oututs fixed ADC digital values codes." + Environment.NewLine 
                                        + "This feature is documented as Interface Check in AD7606B, AD7606C-16 and AD7606C-18 Datasheets." + Environment.NewLine 
                                        + "This feature is documented as Test Pattern Packet Format in AD4858 Datasheet." + Environment.NewLine 
                                        + "This is useful for verifying the integrity of the digital interface between the ADC and its controller.";


        // Main Buttons Tooltips
        internal static readonly string saveConfigurationTooltip = "Save the current Evaluation Model state to file.";
        /// <summary>
        /// The save and load texts describe the whole model state going to and from a file.
        /// </summary>
        internal static readonly string loadConfigurationTooltip = "Load Evaluation Model state from a file.";
        internal static readonly string datasheetTooltip = "Click to open the selected part's datasheet in your default Internet browser.";
        /// <summary>
        /// Lists three run button states: a green tick when results match inputs, a blue arrow when
        /// inputs changed, and a red exclamation mark when any input is invalid.
        /// </summary>
        internal static readonly string runButtonTooltip =  "Click to Run the Evaluation Model." + Environment.NewLine
                                        + "Green tick: Model recalculated successfully, current user inputs match the displayed results." + Environment.NewLine
                                        + "Blue arrow: User inputs have been changed, click this button to recalculate the results." + Environment.NewLine
                                        + "Red exclamation mark: At least one of the user inputs is invalid, please fix all issues before proceeding.";
        internal static readonly string defaultButtonTooltip = "Click to reset the Evaluation Model to its default state.";


        // Chart Tooltips
        internal static readonly string inputSignalSetupTooltip =   "These charts illustrate the interaction between Input Voltage Range and supported signal swings on Vin+ and Vin-." + Environment.NewLine
                                        + "AD4858 Generic: Vin+ and Vin- must remain within the input buffer supply headroom limits of VEE + 3.2V to VCC – 3.2V.";
        /// <summary>
        /// This text and the phase delay chart text share their last two lines on zooming by drag
        /// and showing a point's coordinates.
        /// </summary>
        internal static readonly string frequencyResponseTooltip =  "Gain response of the ADC." + Environment.NewLine
                                        + "This chart is zoomable (click and drag your mouse)." + Environment.NewLine
                                        + "Point the cursor on a datapoint to display its coordinates.";
        internal static readonly string phaseDelayChartTooltip =    "Phase delay between input and output waveforms." + Environment.NewLine
                                        + "This chart is zoomable (click and drag your mouse)." + Environment.NewLine
                                        + "Point the cursor on a datapoint to display its coordinates.";
        /// <summary>
        /// Frame choices differ per chart: step response offers 2, 5, 10 or Auto, time domain
        /// offers 1, 2 or FS/Fin, and the timing diagram offers 1 or 2.
        /// </summary>
        internal static readonly string stepResponseFramesTooltip = "Select number of visible Convst Frames when viewing Step Response." + Environment.NewLine
                                        + "Select 2, 5, 10 or Auto to make the chart automatically re-scale to fit the PGA output settling waveform.";
        /// <summary>
        /// FS/Fin frames cover one input period; with FS = 100 kHz and Fin = 1 kHz that is 100
        /// frames.
        /// </summary>
        internal static readonly string timeDomainFramesTooltip = "Select number of visible Convst Frames when viewing Time Domain Analog Waveforms." + Environment.NewLine
                                        + "Select 1, 2 or FS/Fin to see full period of I/P Sine Wave.";
        internal static readonly string timingDiagramFramesTooltip = "Select number of visible Convst Frames when viewing Timing Diagrams." + Environment.NewLine
                                        + "Select 1 or 2.";
    }
}

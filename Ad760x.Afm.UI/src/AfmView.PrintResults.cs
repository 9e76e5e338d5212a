/*
 * Fills the form's result displays after a run and resets the CRC input settings. PrintOutputs
 * runs a fixed series of print steps. Each step reads the shared output object for config A and
 * config B and writes formatted numbers into text boxes, but only for result groups whose Valid
 * flag is set. When a group is invalid, its boxes are not touched and keep their earlier text.
 * Values are rescaled for display (by 1000, 1E6 or 100), register values are shown in hex, and
 * power totals combine measured currents with supply voltages taken from the shared input object.
 * The open-detect and CRC steps also set or clear warning marks, and ClearCrcErrorsResetData puts
 * both configs' CRC settings back to defaults and clears every CRC text box's error mark.
 */
namespace Ad760x.Afm.UI
{
    using Ad760x.Afm.CommonInterfaces;
    using Ad760x.Afm.CommonTypes;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using System.Windows.Forms;

    /// <summary>
    /// The AfmView is responsible for capturing user input and updating the display with processed outputs
    /// </summary>
    public partial class AfmView : Form, IAfmView
    {                

        /// <summary>
        /// Clears all error messages resets all crc data members
        ///Call this after running a test
        /// </summary>
        private void ClearCrcErrorsResetData()
        {
            // Config A and config B are reset in pairs so that neither config carries
            // oversampling, interface-check or status-append flags from the previous run into the
            // next one.
            input.ConfigA.Crc.Oversampling = false;
            input.ConfigB.Crc.Oversampling = false;
            input.ConfigA.Crc.InterfaceCheck = false;
            input.ConfigB.Crc.InterfaceCheck = false;
            input.ConfigA.Crc.StatusAppend = false;
            input.ConfigB.Crc.StatusAppend = false;
            // The defaults after a reset are a packet value of 1, two DOUT lines and the serial
            // interface, with all check flags off, as the CRC combo boxes show them.
            input.ConfigA.Crc.Packet = 1;
            input.ConfigB.Crc.Packet = 1;
            input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
            input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
            input.ConfigA.Crc.Interface = CrcInterface.Serial;
            input.ConfigB.Crc.Interface = CrcInterface.Serial;
            // Error marks are cleared on every CRC text box of every layout: serial SDO, 8, 4, 2
            // and 1 DOUT, parallel SDO and register data. This way a warning left from an earlier
            // run does not stay on a box the next run never writes.
            ClearError(crcSdo0TextBox);
            ClearError(crcSdo1TextBox);
            ClearError(crcSdo2TextBox);
            ClearError(crcSdo3TextBox);
            ClearError(crcSdo4TextBox);
            ClearError(crcSdo5TextBox);
            ClearError(crcSdo6TextBox);
            ClearError(crcSdo7TextBox);
            ClearError(crc8DoutATextBox);
            ClearError(crc8DoutBTextBox);
            ClearError(crc8DoutCTextBox);
            ClearError(crc8DoutDTextBox);
            ClearError(crc8DoutETextBox);
            ClearError(crc8DoutFTextBox);
            ClearError(crc8DoutGTextBox);
            ClearError(crc8DoutHTextBox);
            ClearError(crc4DoutA0TextBox);
            ClearError(crc4DoutA1TextBox);
            ClearError(crc4DoutB0TextBox);
            ClearError(crc4DoutB1TextBox);
            ClearError(crc4DoutC0TextBox);
            ClearError(crc4DoutC1TextBox);
            ClearError(crc4DoutD0TextBox);
            ClearError(crc4DoutD1TextBox);
            ClearError(crc2DoutA0TextBox);
            ClearError(crc2DoutA1TextBox);
            ClearError(crc2DoutA2TextBox);
            ClearError(crc2DoutA3TextBox);
            ClearError(crc2DoutB0TextBox);
            ClearError(crc2DoutB1TextBox);
            ClearError(crc2DoutB2TextBox);
            ClearError(crc2DoutB3TextBox);
            ClearError(crc1DoutA0TextBox);
            ClearError(crc1DoutA1TextBox);
            ClearError(crc1DoutA2TextBox);
            ClearError(crc1DoutA3TextBox);
            ClearError(crc1DoutA4TextBox);
            ClearError(crc1DoutA5TextBox);
            ClearError(crc1DoutA6TextBox);
            ClearError(crc1DoutA7TextBox);
            ClearError(crcParallelSdo0TextBox);
            ClearError(crcParallelSdo1TextBox);
            ClearError(crcParallelSdo2TextBox);
            ClearError(crcParallelSdo3TextBox);
            ClearError(crcParallelSdo4TextBox);
            ClearError(crcParallelSdo5TextBox);
            ClearError(crcParallelSdo6TextBox);
            ClearError(crcParallelSdo7TextBox);
            ClearError(crcRegisterDataTextBox);
        }

        /// <summary>
        /// The print steps run in this fixed order, and each one reads the shared input and output
        /// fields. Any step whose result group is invalid writes nothing, so the rest of the
        /// display is still filled in.
        /// </summary>
        private void PrintOutputs()
        {
            PrintInputSignalSetup();
            PrintGainResponseChart();
            PrintPhaseResponseChart();
            PrintACResults();
            PrintDCResults();
            PrintSamplingResults();
            PrintCalibrationResults();
            PrintIddPowerResults();
            PrintTimeDomainChart();
            PrintStepResponseChart();
            PrintShdrNoiseChart();
            PrintHistogram();
            PrintCrc();
            PrintTimingDiagram();
            // The range type is known once validated, so the chart or its disabled label is
            // placed here, where a range change takes effect.
            SetupOpenDetectTab();
            // The open-detect values and charts come after SetupOpenDetectTab, so they fill
            // whichever chart or label that setup has just placed.
            PrintOpenDetectOutputs();
            PrintOpenDetectCharts();
        }

                /// <summary>
                /// Each text box is written only when the result group it comes from is marked
                /// Valid for that config. Resolution, SNR and dynamic range depend on
                /// ResolutionAndSnr. Bandwidth and phase delay depend on TransferFunction, and
                /// settling time depends on StepResponse. Config A and config B are checked
                /// independently, so one side can update while the other keeps its old text.
                /// </summary>
                private void PrintACResults()
        {
            if (output.ConfigA.Data.ResolutionAndSnr.Valid)
                resolutionATextBox.Text = output.ConfigA.Data.ResolutionAndSnr.NumberOfBits.ToString();
            if (output.ConfigB.Data.ResolutionAndSnr.Valid)
                resolutionBTextBox.Text = output.ConfigB.Data.ResolutionAndSnr.NumberOfBits.ToString();
            if (output.ConfigA.Data.ResolutionAndSnr.Valid)
                snrATextBox.Text = output.ConfigA.Data.ResolutionAndSnr.Snr.ToString("0.#");
            if (output.ConfigB.Data.ResolutionAndSnr.Valid)
                snrBTextBox.Text = output.ConfigB.Data.ResolutionAndSnr.Snr.ToString("0.#");
            if (output.ConfigA.Data.ResolutionAndSnr.Valid)
                drATextBox.Text = output.ConfigA.Data.ResolutionAndSnr.DynamicRange.ToString("0..#");
            if (output.ConfigB.Data.ResolutionAndSnr.Valid)
                drBTextBox.Text = output.ConfigB.Data.ResolutionAndSnr.DynamicRange.ToString("0..#");
            // Item1 of the bandwidth point is divided by 1000.0, which keeps the division in
            // floating point. For example, an Item1 of 250000 is shown as 250.
            if (output.ConfigA.Data.TransferFunction.Valid)
                bandwidthATextBox.Text = (output.ConfigA.Data.TransferFunction.BandwidthPoint.Item1 / 1000.0).ToString("0..#");
            if (output.ConfigB.Data.TransferFunction.Valid)
                bandwidthBTextBox.Text = (output.ConfigB.Data.TransferFunction.BandwidthPoint.Item1 / 1000.0).ToString("0..#");

            // Warnings
            SetWarning(inputFreqATextBox, output.ConfigA.Data.TransferFunction.WarningMessage);
            // Unlike the values above, both transfer-function warning messages are passed to
            // SetWarning without checking Valid. The input-frequency boxes therefore get the
            // current message on every run.
            SetWarning(inputFreqBTextBox, output.ConfigB.Data.TransferFunction.WarningMessage);
            
            // Full-scale step response and phase response
            if (output.ConfigA.Data.StepResponse.Valid)
                if (output.ConfigA.Data.StepResponse.SettlingTime < (1E-6))
                    settlingTimeATextBox.Text = (output.ConfigA.Data.StepResponse.SettlingTime * 1E6).ToString("0.###");
                else
                    settlingTimeATextBox.Text = (output.ConfigA.Data.StepResponse.SettlingTime * 1E6).ToString("0.#");

            // Config B uses the same rule as A. The settling time is multiplied by 1E6, and when
            // it was below 1E-6 before scaling, three decimals are kept instead of one. For
            // example, 4.5E-7 becomes 0.45 and shows "0.45", while 2.34E-6 becomes 2.34 and shows
            // "2.3".
            if (output.ConfigB.Data.StepResponse.Valid)
                if (output.ConfigB.Data.StepResponse.SettlingTime < (1E-6))
                    settlingTimeBTextBox.Text = (output.ConfigB.Data.StepResponse.SettlingTime * 1E6).ToString("0.###");
                else
                    settlingTimeBTextBox.Text = (output.ConfigB.Data.StepResponse.SettlingTime * 1E6).ToString("0.#");

            // Only available if the Calculate H(f) in psuedo-calibrated mode checkbox is checked
            if (output.ConfigA.Data.TransferFunction.Valid)
                if (output.ConfigA.Data.TransferFunction.TimeDelayAtInputFrequency < (1E-6))
                    phaseDelayATextBox.Text = (output.ConfigA.Data.TransferFunction.TimeDelayAtInputFrequency * 1E6).ToString("0.###");
                else
                    phaseDelayATextBox.Text = (output.ConfigA.Data.TransferFunction.TimeDelayAtInputFrequency * 1E6).ToString("0.#");

            // Only available if the Calculate H(f) in psuedo-calibrated mode checkbox is checked
            if (output.ConfigB.Data.TransferFunction.Valid)
                if (output.ConfigB.Data.TransferFunction.TimeDelayAtInputFrequency < (1E-6))
                    phaseDelayBTextBox.Text = (output.ConfigB.Data.TransferFunction.TimeDelayAtInputFrequency * 1E6).ToString("0.###");
                else
                    phaseDelayBTextBox.Text = (output.ConfigB.Data.TransferFunction.TimeDelayAtInputFrequency * 1E6).ToString("0.#");
        }

        /// <summary>
        /// All six DC values of a config are written together under a single Valid check, so they
        /// always come from the same run.
        /// </summary>
        private void PrintDCResults()
        {
            if (output.ConfigA.Data.DC.Valid)
            {               
                // The input impedance is divided by 1.0E6 and shown with no decimals, so 1.2E6
                // shows as "1".
                impedanceResultATextBox.Text = (output.ConfigA.Data.DC.InputImpedance / 1.0E6).ToString("0");
                refResultATextBox.Text = output.ConfigA.Data.DC.RefTC.ToString("0");
                offsetErrorResultATextBox.Text = output.ConfigA.Data.DC.OffsetError.ToString("0.#");
                gainErrorResultATextBox.Text = output.ConfigA.Data.DC.GainError.ToString("0.#");
                inlResultATextBox.Text = output.ConfigA.Data.DC.INL.ToString("0.#");
                // The LSB is multiplied by 1.0E6 before formatting. For example, 3.05E-5 becomes
                // 30.5 and shows "30.5".
                lsbResultATextBox.Text = (output.ConfigA.Data.DC.LSB * 1.0E6).ToString("0.#");
            }

            if (output.ConfigB.Data.DC.Valid)
            {                
                impedanceResultBTextBox.Text = (output.ConfigB.Data.DC.InputImpedance / 1.0E6).ToString("0");
                refResultBTextBox.Text = output.ConfigB.Data.DC.RefTC.ToString("0");
                offsetErrorResultBTextBox.Text = output.ConfigB.Data.DC.OffsetError.ToString("0.#");
                gainErrorResultBTextBox.Text = output.ConfigB.Data.DC.GainError.ToString("0.#");
                inlResultBTextBox.Text = output.ConfigB.Data.DC.INL.ToString("0.#");
                lsbResultBTextBox.Text = (output.ConfigB.Data.DC.LSB * 1.0E6).ToString("0.#");
            }
        }

        /// <summary>
        /// The calibration register values are shown as hex with a "0x" prefix. The phase delay
        /// register depends on TransferFunction being Valid, while the offset and gain registers
        /// depend on DC being Valid.
        /// </summary>
        private void PrintCalibrationResults()
        {
            // "X2" gives upper-case hex padded to at least two digits, so 10 shows as "0x0A" and
            // 300 shows as "0x12C".
            if (output.ConfigA.Data.TransferFunction.Valid)
                phaseDelayRegATextBox.Text = "0x" + output.ConfigA.Data.TransferFunction.PhaseDelayRegister.ToString("X2");
            if (output.ConfigB.Data.TransferFunction.Valid)
                phaseDelayRegBTextBox.Text = "0x" + output.ConfigB.Data.TransferFunction.PhaseDelayRegister.ToString("X2");

            if (output.ConfigA.Data.DC.Valid)
            {
                offsetErrorRegATextBox.Text = "0x" + output.ConfigA.Data.DC.OffsetRegisterValue.ToString("X2");
                gainErrorRegATextBox.Text = "0x" + output.ConfigA.Data.DC.GainRegisterValue.ToString("X2");
            }

            if (output.ConfigB.Data.DC.Valid)
            {
                offsetErrorRegBTextBox.Text = "0x" + output.ConfigB.Data.DC.OffsetRegisterValue.ToString("X2");
                gainErrorRegBTextBox.Text = "0x" + output.ConfigB.Data.DC.GainRegisterValue.ToString("X2");
            }
        }

        /// <summary>
        /// Every sampling box except conversion time depends on AntiAliasing.Valid. This includes
        /// the internal sampling rate, even though that value comes from the input
        /// SamplingFrequency rather than from the output. A sampling frequency of 2000000 shows as
        /// "2000".
        /// </summary>
        private void PrintSamplingResults()
        {
            // Sampling - not based on pseudo-calibration            
            if (output.ConfigA.Data.AntiAliasing.Valid)
                internalSamplingATextBox.Text = (input.ConfigA.SamplingFrequency / 1000.0).ToString("0.#");
            if (output.ConfigB.Data.AntiAliasing.Valid)
                internalSamplingBTextBox.Text = (input.ConfigB.SamplingFrequency / 1000.0).ToString("0.#");
            // InputSignalAliasing pairs an alias frequency (Item1) with a rejection value (Item2).
            // Only the frequency is divided by 1000; the rejection is shown as it is.
            if (output.ConfigA.Data.AntiAliasing.Valid)
                finAliasFreqATextBox.Text = (output.ConfigA.Data.AntiAliasing.InputSignalAliasing.Item1 / 1000.0).ToString("0.#");
            if (output.ConfigB.Data.AntiAliasing.Valid)
                finAliasFreqBTextBox.Text = (output.ConfigB.Data.AntiAliasing.InputSignalAliasing.Item1 / 1000.0).ToString("0.#");
            if (output.ConfigA.Data.AntiAliasing.Valid)
                aaRejectionATextBox.Text = output.ConfigA.Data.AntiAliasing.InputSignalAliasing.Item2.ToString("0.#");
            if (output.ConfigB.Data.AntiAliasing.Valid)
                aaRejectionBTextBox.Text = output.ConfigB.Data.AntiAliasing.InputSignalAliasing.Item2.ToString("0.#");
            // Conversion time has its own Valid flag. It is multiplied by 1.0E6, so 1.25E-6 shows
            // as "1.3", rounded to one decimal.
            if (output.ConfigA.Data.ConversionTime.Valid)
                conversionTimeATextBox.Text = (output.ConfigA.Data.ConversionTime.ConversionTime * 1.0E6).ToString("0.#");
            if (output.ConfigB.Data.ConversionTime.Valid)
                conversionTimeBTextBox.Text = (output.ConfigB.Data.ConversionTime.ConversionTime * 1.0E6).ToString("0.#");
            // The oversampling efficiency is multiplied by 100, so 0.875 shows as "87.5".
            if (output.ConfigA.Data.AntiAliasing.Valid)
                oversamplingEfficiencyATextBox.Text = (output.ConfigA.Data.AntiAliasing.OversamplingEfficiency * 100.0).ToString("0.#");
            if (output.ConfigB.Data.AntiAliasing.Valid)
                oversamplingEfficiencyBTextBox.Text = (output.ConfigB.Data.AntiAliasing.OversamplingEfficiency * 100.0).ToString("0.#");
        }

        /// <summary>
        /// For each config whose Idd result is Valid, this shows each supply current multiplied by
        /// 1000. It then builds a power total from current times supply voltage for the rails in
        /// use. Which extra rails count depends on the configured part string and the UseLdo flag.
        /// </summary>
        private void PrintIddPowerResults()
        {
            // Every power term starts at zero, so the total only includes the rails whose branch
            // actually ran. A rail marked "N/A" contributes nothing.
            double powerVddVioA = 0.0, powerVddVioB = 0.0, powerVccVeeA = 0.0,
                powerVddlA = 0.0, powerVddhA = 0.0,
                powerVccVeeB = 0.0, powerVddlB = 0.0, powerVddhB = 0.0;

            if (output.ConfigA.Data.Idd.Valid)
            {
                iddVddATextBox.Text = (output.ConfigA.Data.Idd.Ivdd * 1000.0).ToString("0.#");
                iddVioATextBox.Text = (output.ConfigA.Data.Idd.Ivio * 1000.0).ToString("0.#");
                // Supply currents are scaled by 1000 before being multiplied by the supply
                // voltage, so each term is in milliamps times volts. For example, Ivdd 0.012 at
                // SupplyVdd 5 gives 60, and Ivio 0.002 at SupplyVio 1.8 gives 3.6, together 63.6.
                powerVddVioA = ((output.ConfigA.Data.Idd.Ivdd * 1000) * input.ConfigA.SupplyVdd) + ((output.ConfigA.Data.Idd.Ivio * 1000) * input.ConfigA.SupplyVio);

                // The part name is compared exactly, including case, with the string literal. Only
                // that part shows Vcc, Vee and one of the Vddl or Vddh rails; every other part
                // shows all four as "N/A".
                if (input.ConfigA.Part == "AD4858")
                {
                    iddVccATextBox.Text = (output.ConfigA.Data.Idd.Ivcc * 1000.0).ToString("0.#");
                    iddVeeATextBox.Text = (output.ConfigA.Data.Idd.Ivee * 1000.0).ToString("0.#");
                    powerVccVeeA = ((output.ConfigA.Data.Idd.Ivcc * 1000) * input.ConfigA.SupplyVcc) + ((output.ConfigA.Data.Idd.Ivee * 1000) * input.ConfigA.SupplyVee);

                    // With UseLdo set, the Vddh current and power are used and Vddl shows "N/A".
                    // Without it, Vddl is used and Vddh shows "N/A". Exactly one of the two adds
                    // to the total.
                    if (input.ConfigA.UseLdo)
                    {
                        iddVddlATextBox.Text = "N/A";
                        iddVddhATextBox.Text = (output.ConfigA.Data.Idd.Ivddh * 1000.0).ToString("0.#");
                        powerVddhA = (output.ConfigA.Data.Idd.Ivddh * 1000) * input.ConfigA.SupplyVddh;
                    }
                    else
                    {
                        iddVddlATextBox.Text = (output.ConfigA.Data.Idd.Ivddl * 1000.0).ToString("0.#");
                        iddVddhATextBox.Text = "N/A";
                        powerVddlA = (output.ConfigA.Data.Idd.Ivddl * 1000) * input.ConfigA.SupplyVddl;
                    }
                }
                else
                {
                    // For other parts the total is just the Vdd and Vio terms. For example, Ivdd
                    // 0.01 at SupplyVdd 5 and Ivio 0.001 at SupplyVio 3.3 give 50 + 3.3, shown as
                    // "53.3".
                    iddVccATextBox.Text = "N/A";
                    iddVeeATextBox.Text = "N/A";
                    iddVddlATextBox.Text = "N/A";
                    iddVddhATextBox.Text = "N/A";
                }

                // The four terms are summed and shown with one decimal. If a part used Vcc, Vee
                // and Vddh, those terms join the Vdd and Vio term here.
                powerTotalATextbox.Text = (powerVddVioA + powerVccVeeA + powerVddlA + powerVddhA).ToString("0.#");
            }

            // Config B repeats the A logic using its own input supply voltages, part string and
            // UseLdo flag. The two totals never mix.
            if (output.ConfigB.Data.Idd.Valid)
            {
                iddVddBTextBox.Text = (output.ConfigB.Data.Idd.Ivdd * 1000.0).ToString("0.#");
                iddVioBTextBox.Text = (output.ConfigB.Data.Idd.Ivio * 1000.0).ToString("0.#");
                powerVddVioB = ((output.ConfigB.Data.Idd.Ivdd * 1000) * input.ConfigB.SupplyVdd) + ((output.ConfigB.Data.Idd.Ivio * 1000) * input.ConfigB.SupplyVio);

                if (input.ConfigB.Part == "AD4858")
                {
                    iddVccBTextBox.Text = (output.ConfigB.Data.Idd.Ivcc * 1000.0).ToString("0.#");
                    iddVeeBTextBox.Text = (output.ConfigB.Data.Idd.Ivee * 1000.0).ToString("0.#");
                    powerVccVeeB = ((output.ConfigB.Data.Idd.Ivcc * 1000) * input.ConfigB.SupplyVcc) + ((output.ConfigB.Data.Idd.Ivee * 1000) * input.ConfigB.SupplyVee);

                    if (input.ConfigB.UseLdo)
                    {
                        iddVddlBTextBox.Text = "N/A";
                        iddVddhBTextBox.Text = (output.ConfigB.Data.Idd.Ivddh * 1000.0).ToString("0.#");
                        powerVddhB = (output.ConfigB.Data.Idd.Ivddh * 1000) * input.ConfigB.SupplyVddh;
                    }
                    else
                    {
                        iddVddlBTextBox.Text = (output.ConfigB.Data.Idd.Ivddl * 1000.0).ToString("0.#");
                        iddVddhBTextBox.Text = "N/A";
                        powerVddlB = (output.ConfigB.Data.Idd.Ivddl * 1000) * input.ConfigB.SupplyVddl;
                    }
                }
                else
                {
                    iddVccBTextBox.Text = "N/A";
                    iddVeeBTextBox.Text = "N/A";
                    iddVddlBTextBox.Text = "N/A";
                    iddVddhBTextBox.Text = "N/A";
                }

                powerTotalBTextBox.Text = (powerVddVioB + powerVccVeeB + powerVddlB + powerVddhB).ToString("0.#");
            }
        }

        /// <summary>
        /// For each config with a Valid open-detect result, this shows the time to error multiplied
        /// by 1000 with up to two decimals, along with the conversion count. It then sets or clears
        /// a warning on the time-to-error box depending on the status message.
        /// </summary>
        private void PrintOpenDetectOutputs()
        {
            if (output.ConfigA.Data.OpenDetect.Valid)
            {
                // For example, a TimeToError of 0.01234 is scaled to 12.34 and shows "12.34";
                // 0.005 shows "5".
                openDetectTimeToErrorATextBox.Text = (output.ConfigA.Data.OpenDetect.TimeToError * 1000.0).ToString("0.##");
                openDetectNumberOfConversionsATextBox.Text = output.ConfigA.Data.OpenDetect.ConversionsToError.ToString();

                // A null or empty status message clears the mark, so a warning from an earlier run
                // is removed once the condition no longer reports.
                if (!string.IsNullOrEmpty(output.ConfigA.Data.OpenDetect.StatusMessage))
                {
                    // Config A sets the message straight on warningProvider and puts the icon to
                    // the left of the box.
                    warningProvider.SetError(openDetectTimeToErrorATextBox, output.ConfigA.Data.OpenDetect.StatusMessage);
                    warningProvider.SetIconAlignment(openDetectTimeToErrorATextBox, ErrorIconAlignment.MiddleLeft);
                }
                else
                    ClearError(openDetectTimeToErrorATextBox);
            }

            if (output.ConfigB.Data.OpenDetect.Valid)
            {
                openDetectTimeToErrorBTextBox.Text = (output.ConfigB.Data.OpenDetect.TimeToError * 1000.0).ToString("0.##");
                openDetectNumberOfConversionsBTextBox.Text = output.ConfigB.Data.OpenDetect.ConversionsToError.ToString();

                if (!string.IsNullOrEmpty(output.ConfigB.Data.OpenDetect.StatusMessage))
                {
                    // Config B passes its message through SetWarning instead.
                    SetWarning(openDetectTimeToErrorBTextBox, output.ConfigB.Data.OpenDetect.StatusMessage);
                }
                else
                    ClearError(openDetectTimeToErrorBTextBox);
            }
        }

        /// <summary>
        /// This fills the CRC boxes from only one config: the one named by crcActiveConfig. That
        /// happens only while crcActive is set and that config's CRC result is Valid. In every
        /// other case nothing is written.
        /// </summary>
        private void PrintCrc()
        {
            // A null value here means no config qualified, and that skips all the display work
            // below.
            CrcOutputs crcOutputs = null;
            // crcActiveConfig holds a single value, so at most one of these two branches can
            // select outputs.
            if (crcActive && crcActiveConfig == Config.ConfigA && output.ConfigA.Data.Crc.Valid)
            {
                crcOutputs = output.ConfigA.Data.Crc;
            }
            else if (crcActive && crcActiveConfig == Config.ConfigB && output.ConfigB.Data.Crc.Valid)
            {
                crcOutputs = output.ConfigB.Data.Crc;
            }

            if (crcOutputs != null)
            {
                // Whether the interface-check values are shown is decided by config A's
                // InterfaceCheck flag, whichever config supplied crcOutputs.
                if (input.ConfigA.Crc.InterfaceCheck)
                {
                    // The same eight InterfaceCheck values are copied to every layout's boxes in
                    // order. For example, InterfaceCheck2 appears in crcSdo2, crc8DoutC,
                    // crc4DoutB0, crc2DoutA2, crc1DoutA2 and crcParallelSdo2.
                    crcSdo0TextBox.Text = crcOutputs.InterfaceCheck0.ToString(crcSerialHexFormatting);
                    crcSdo1TextBox.Text = crcOutputs.InterfaceCheck1.ToString(crcSerialHexFormatting);
                    crcSdo2TextBox.Text = crcOutputs.InterfaceCheck2.ToString(crcSerialHexFormatting);
                    crcSdo3TextBox.Text = crcOutputs.InterfaceCheck3.ToString(crcSerialHexFormatting);
                    crcSdo4TextBox.Text = crcOutputs.InterfaceCheck4.ToString(crcSerialHexFormatting);
                    crcSdo5TextBox.Text = crcOutputs.InterfaceCheck5.ToString(crcSerialHexFormatting);
                    crcSdo6TextBox.Text = crcOutputs.InterfaceCheck6.ToString(crcSerialHexFormatting);
                    crcSdo7TextBox.Text = crcOutputs.InterfaceCheck7.ToString(crcSerialHexFormatting);
                    crc8DoutATextBox.Text = crcOutputs.InterfaceCheck0.ToString(crcSerialHexFormatting);
                    crc8DoutBTextBox.Text = crcOutputs.InterfaceCheck1.ToString(crcSerialHexFormatting);
                    crc8DoutCTextBox.Text = crcOutputs.InterfaceCheck2.ToString(crcSerialHexFormatting);
                    crc8DoutDTextBox.Text = crcOutputs.InterfaceCheck3.ToString(crcSerialHexFormatting);
                    crc8DoutETextBox.Text = crcOutputs.InterfaceCheck4.ToString(crcSerialHexFormatting);
                    crc8DoutFTextBox.Text = crcOutputs.InterfaceCheck5.ToString(crcSerialHexFormatting);
                    crc8DoutGTextBox.Text = crcOutputs.InterfaceCheck6.ToString(crcSerialHexFormatting);
                    crc8DoutHTextBox.Text = crcOutputs.InterfaceCheck7.ToString(crcSerialHexFormatting);
                    crc4DoutA0TextBox.Text = crcOutputs.InterfaceCheck0.ToString(crcSerialHexFormatting);
                    crc4DoutA1TextBox.Text = crcOutputs.InterfaceCheck1.ToString(crcSerialHexFormatting);
                    crc4DoutB0TextBox.Text = crcOutputs.InterfaceCheck2.ToString(crcSerialHexFormatting);
                    crc4DoutB1TextBox.Text = crcOutputs.InterfaceCheck3.ToString(crcSerialHexFormatting);
                    crc4DoutC0TextBox.Text = crcOutputs.InterfaceCheck4.ToString(crcSerialHexFormatting);
                    crc4DoutC1TextBox.Text = crcOutputs.InterfaceCheck5.ToString(crcSerialHexFormatting);
                    crc4DoutD0TextBox.Text = crcOutputs.InterfaceCheck6.ToString(crcSerialHexFormatting);
                    crc4DoutD1TextBox.Text = crcOutputs.InterfaceCheck7.ToString(crcSerialHexFormatting);
                    crc2DoutA0TextBox.Text = crcOutputs.InterfaceCheck0.ToString(crcSerialHexFormatting);
                    crc2DoutA1TextBox.Text = crcOutputs.InterfaceCheck1.ToString(crcSerialHexFormatting);
                    crc2DoutA2TextBox.Text = crcOutputs.InterfaceCheck2.ToString(crcSerialHexFormatting);
                    crc2DoutA3TextBox.Text = crcOutputs.InterfaceCheck3.ToString(crcSerialHexFormatting);
                    crc2DoutB0TextBox.Text = crcOutputs.InterfaceCheck4.ToString(crcSerialHexFormatting);
                    crc2DoutB1TextBox.Text = crcOutputs.InterfaceCheck5.ToString(crcSerialHexFormatting);
                    crc2DoutB2TextBox.Text = crcOutputs.InterfaceCheck6.ToString(crcSerialHexFormatting);
                    crc2DoutB3TextBox.Text = crcOutputs.InterfaceCheck7.ToString(crcSerialHexFormatting);
                    crc1DoutA0TextBox.Text = crcOutputs.InterfaceCheck0.ToString(crcSerialHexFormatting);
                    crc1DoutA1TextBox.Text = crcOutputs.InterfaceCheck1.ToString(crcSerialHexFormatting);
                    crc1DoutA2TextBox.Text = crcOutputs.InterfaceCheck2.ToString(crcSerialHexFormatting);
                    crc1DoutA3TextBox.Text = crcOutputs.InterfaceCheck3.ToString(crcSerialHexFormatting);
                    crc1DoutA4TextBox.Text = crcOutputs.InterfaceCheck4.ToString(crcSerialHexFormatting);
                    crc1DoutA5TextBox.Text = crcOutputs.InterfaceCheck5.ToString(crcSerialHexFormatting);
                    crc1DoutA6TextBox.Text = crcOutputs.InterfaceCheck6.ToString(crcSerialHexFormatting);
                    crc1DoutA7TextBox.Text = crcOutputs.InterfaceCheck7.ToString(crcSerialHexFormatting);
                    // The parallel boxes use crcParallelHexFormatting, whereas every serial and
                    // DOUT box uses crcSerialHexFormatting.
                    crcParallelSdo0TextBox.Text = crcOutputs.InterfaceCheck0.ToString(crcParallelHexFormatting);
                    crcParallelSdo1TextBox.Text = crcOutputs.InterfaceCheck1.ToString(crcParallelHexFormatting);
                    crcParallelSdo2TextBox.Text = crcOutputs.InterfaceCheck2.ToString(crcParallelHexFormatting);
                    crcParallelSdo3TextBox.Text = crcOutputs.InterfaceCheck3.ToString(crcParallelHexFormatting);
                    crcParallelSdo4TextBox.Text = crcOutputs.InterfaceCheck4.ToString(crcParallelHexFormatting);
                    crcParallelSdo5TextBox.Text = crcOutputs.InterfaceCheck5.ToString(crcParallelHexFormatting);
                    crcParallelSdo6TextBox.Text = crcOutputs.InterfaceCheck6.ToString(crcParallelHexFormatting);
                    crcParallelSdo7TextBox.Text = crcOutputs.InterfaceCheck7.ToString(crcParallelHexFormatting);
                }

                // Results
                crc8SdoResultATextBox.Text = crcOutputs.EightSdoACrc.ToString("X4");
                // The result CRCs are written whenever crcOutputs was selected, with or without
                // the interface-check flag. "X4" pads to at least four upper-case hex digits, so
                // 0x1F shows as "001F".
                crc8SdoResultBTextBox.Text = crcOutputs.EightSdoBCrc.ToString("X4");
                crc8SdoResultCTextBox.Text = crcOutputs.EightSdoCCrc.ToString("X4");
                crc8SdoResultDTextBox.Text = crcOutputs.EightSdoDCrc.ToString("X4");
                crc8SdoResultETextBox.Text = crcOutputs.EightSdoECrc.ToString("X4");
                crc8SdoResultFTextBox.Text = crcOutputs.EightSdoFCrc.ToString("X4");
                crc8SdoResultGTextBox.Text = crcOutputs.EightSdoGCrc.ToString("X4");
                crc8SdoResultHTextBox.Text = crcOutputs.EightSdoHCrc.ToString("X4");
                // crc8SdoResult0TextBox shows the same EightSdoACrc value as
                // crc8SdoResultATextBox.
                crc8SdoResult0TextBox.Text = crcOutputs.EightSdoACrc.ToString("X4");
                crc4SdoResultATextBox.Text = crcOutputs.FourSdoACrc.ToString("X4");
                crc4SdoResultBTextBox.Text = crcOutputs.FourSdoBCrc.ToString("X4");
                crc4SdoResultCTextBox.Text = crcOutputs.FourSdoCCrc.ToString("X4");
                crc4SdoResultDTextBox.Text = crcOutputs.FourSdoDCrc.ToString("X4");
                crc2SdoResultATextBox.Text = crcOutputs.TwoSdoACrc.ToString("X4");
                crc2SdoResultBTextBox.Text = crcOutputs.TwoSdoBCrc.ToString("X4");
                crc1SdoResultATextBox.Text = crcOutputs.OneSdoACrc.ToString("X4");
                crcParallelResultTextBox.Text = crcOutputs.ParallelCrc.ToString("X4");
                // The register-data CRC uses "X2", so 7 shows as "07", while every other result
                // here uses four digits.
                crcRegisterDataResultTextBox.Text = crcOutputs.RegisterDataCrc.ToString("X2");
            }
        }
    }
}

/*
 * Checks one ADC configuration and builds a ConfigInputValidation report that holds a checked
 * flag, a valid flag and a message for each field. Validate resets the per-call state, runs the
 * injected external RC validator, then runs each field check in a fixed order. Every failure adds
 * to an error count, and AllInputsValid is true only when there are no errors and the RC check
 * passes. The order matters because checks write derived values into the passed ConfigInputs and
 * into fields. ValidateInputRange sets InputRange and InputRangeType for later checks,
 * ValidatePhaseDelayValue sets PhaseDelayRegister before ValidateCnvstFrequency reads it, and
 * ValidateCnvstFrequency fills busyTime for ValidateAutoStandby.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18
{
    class InputValidatorAd7606C_18 : IInputValidator
    {
        /// <summary>
        /// Injected checker for the external RC components; its boolean result is combined into
        /// AllInputsValid only at the end of Validate.
        /// </summary>
        private ExternalRcComponentValidator externalRcComponentValidator;
        /// <summary>
        /// Per-call state: Validate overwrites the input, the report and the error count on every
        /// call, so one instance must not validate two configurations at the same time.
        /// </summary>
        private ConfigInputs input;
        private ConfigInputValidation outputValidation;
        private int errors;
        /// <summary>
        /// Filled in only by ValidateCnvstFrequency, and only when phase delay calibration is on
        /// with the internal oversampling clock. Validate sets it to zero at the start of each call,
        /// and ValidateAutoStandby reads it.
        /// </summary>
        private double busyTime;

        /// <summary>
        /// Validate calls this validator on every run, so it must be supplied non-null.
        /// </summary>
        public InputValidatorAd7606C_18(ExternalRcComponentValidator _externalRcComponentValidator)
        {
            externalRcComponentValidator = _externalRcComponentValidator;
        }

        /// <summary>
        /// Returns a new report on each call and, as a side effect, writes InputRange,
        /// InputRangeType and PhaseDelayRegister into the given ConfigInputs object.
        /// </summary>
        public ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            this.input = _configInputs;

            // A fresh report and zeroed counters keep the results of an earlier call from carrying
            // over into this one.
            outputValidation = new ConfigInputValidation();
            errors = 0;
            busyTime = 0;

            // The RC check runs before the field checks, so ValidateGainErrorCalibration can later
            // set ResistorR1 and ResistorR2 to invalid in the same report.
            bool isValidExtRC = externalRcComponentValidator.Validate(input, outputValidation);

            this.ValidateSupplyVdd();
            this.ValidateSupplyVio();
            this.ValidateInputRange();
            // This runs before ValidateOsPadding, so a padding value outside 0 to 15 still enters
            // its throughput formula.
            this.ValidateOversamplingRatio();
            this.ValidatePhaseDelayValue();
            this.ValidateCnvstFrequency();
            this.ValidateInputFrequency();
            this.ValidateGainErrorCalibration();
            this.ValidateOffsetErrorValue();
            this.ValidateOsPadding();
            // Besides reading busyTime, this check can overwrite the CnvstFrequency error message
            // that was written earlier.
            this.ValidateAutoStandby();

            // CRC data is checked only when CRC is active; those checks add errors and messages
            // but set no Checked or Valid flags.
            if ((input.Crc.Active)) this.ValidateCrc();

            this.ValidateOpenDetect();

            // The RC result is counted separately from errors, so a failing RC check alone marks
            // the whole set invalid.
            outputValidation.AllInputsValid = (errors == 0 && isValidExtRC == true);

            return outputValidation;
        }

        private void ValidateSupplyVdd()
        {
            outputValidation.SupplyVdd.Checked = true;

            // Bounds are inclusive: exactly 4.75 V or 5.25 V passes.
            if (input.SupplyVdd < 4.75 || input.SupplyVdd > 5.25)
            {
                errors++;
                outputValidation.SupplyVdd.ErrorMessage = "Range for Supply: 4.75V < VDD < 5.25V";
            }
            else
            {
                outputValidation.SupplyVdd.Valid = true;
            }
        }

        private void ValidateSupplyVio()
        {
            outputValidation.SupplyVio.Checked = true;

            // Same inclusive pattern as VDD, with a window from 1.71 V to 5.25 V.
            if (input.SupplyVio < 1.71 || input.SupplyVio > 5.25)
            {
                errors++;
                outputValidation.SupplyVio.ErrorMessage = "Range for Supply: 1.71V < VIO < 5.25V";
            }
            else
            {
                outputValidation.SupplyVio.Valid = true;
            }
        }

        private void ValidateInputRange()
        {
            double value = 0;
            bool success = false;

            // An unknown key throws ArgumentOutOfRangeException instead of counting an error, so
            // the caller must handle it. On success, the looked-up value replaces input.InputRange
            // for all later checks.
            success = DictionariesAd7606C_18.inputRange.TryGetValue(input.InputRangeKey, out value);
            if (!success) { throw new ArgumentOutOfRangeException("InputRangeKey"); }

            input.InputRange = value;

            // The range type comes from the key's text prefix: "SE ±" maps to SEB, "SE 0" to SEU
            // and "Diff ±" to DIFF. If none of them match, InputRangeType keeps the value it
            // already had.
            if (input.InputRangeKey.Substring(0, 4) == "SE ±")
            {
                input.InputRangeType = RangeType.SEB;
            }
            else if (input.InputRangeKey.Substring(0, 4) == "SE 0")
            {
                input.InputRangeType = RangeType.SEU;
            }
            else if (input.InputRangeKey.Substring(0, 6) == "Diff ±")
            {
                input.InputRangeType = RangeType.DIFF;
            }

            // Only one of the two signal checks runs; a type outside these three leaves
            // InputSignal unchecked.
            if (input.InputRangeType == RangeType.DIFF)
            {
                ValidateInputSignalDifferential();
            }
            else if (input.InputRangeType == RangeType.SEB || input.InputRangeType == RangeType.SEU)
            {
                ValidateInputSignalSingleEnded();
            }
        }

        private void ValidateInputSignalDifferential()
        {
            // Common-mode limits default to ±1 V and are replaced for each listed differential
            // range; an unlisted range keeps the default. For example, range 10 allows −6 V to 7
            // V.
            double minVdiffCm = -1;
            double maxVdiffCm = 1;

            // Valid starts false and only the final else sets it to true, so every failing path
            // leaves it false.
            outputValidation.InputSignal.Checked = true;
            outputValidation.InputSignal.Valid = false;

            if (input.InputRangeType == RangeType.DIFF)
            {
                // Ranges are matched by exact double equality against the value taken from the
                // dictionary.
                if (input.InputRange == 20)
                {
                    maxVdiffCm = 10;
                    minVdiffCm = -10;
                }
                else if (input.InputRange == 12.5)
                {
                    maxVdiffCm = 7.8;
                    minVdiffCm = -7.8;
                }
                else if (input.InputRange == 10)
                {
                    maxVdiffCm = 7;
                    minVdiffCm = -6;
                }
                else if (input.InputRange == 5)
                {
                    maxVdiffCm = 5;
                    minVdiffCm = -3;
                }
            }

            // Checks stop at the first failure, so only one message is reported. The amplitude
            // must be positive, then no larger than the range, then the common mode must fall
            // within the limits.
            if (input.VdiffAmp <= 0)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "VdiffAmp " + input.VdiffAmp.ToString() + " V has to be positive number.";
            }
            else if (input.VdiffAmp > input.InputRange)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "VdiffAmp " + input.VdiffAmp.ToString() + " V is greater than Max VdiffAmp of " + input.InputRange.ToString() + "V";
            }
            else if (input.VdiffCommonMode < minVdiffCm || input.VdiffCommonMode > maxVdiffCm)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Diff Common Mode voltage level can range from " + minVdiffCm.ToString() + " V to " + maxVdiffCm.ToString() + " V.";
            }
            else outputValidation.InputSignal.Valid = true;
        }

        private void ValidateInputSignalSingleEnded()
        {
            // Vin− offset limits are chosen by range type and range. A combination not listed
            // below leaves both at 0, so only a Vin− offset of exactly 0 V passes.
            double maxVinmOffset = 0,
                   minVinmOffset = 0;

            double vinp, vinpMin, vinm;

            outputValidation.InputSignal.Checked = true;
            outputValidation.InputSignal.Valid = false;

            // Peak of Vin+ is its amplitude on top of its offset; Vin− is modelled as a constant
            // offset with no amplitude.
            vinp = input.VinpAmp + input.VinpOffset;
            // Lowest point of Vin+ (offset minus amplitude). Vin- is subtracted from it below.
            vinpMin = -1 * input.VinpAmp + input.VinpOffset;
            vinm = input.VinmOffset;

            double maxVdiff = input.InputRange;
            // Bipolar ranges allow Vin+ − Vin− down to minus the range; unipolar ranges only allow
            // it down to 0 V.
            double minVdiff = input.InputRangeType == RangeType.SEB ? -1 * input.InputRange : 0;

            if (input.InputRangeType == RangeType.SEB)
            {
                // These are the Vin− offset windows for bipolar ranges; 6.25 and 2.5 appear only
                // here, not in the unipolar list.
                if (input.InputRange == 12.5)
                {
                    maxVinmOffset = 1.6;
                    minVinmOffset = -1;
                }
                else if (input.InputRange == 10)
                {
                    maxVinmOffset = 1.9;
                    minVinmOffset = -0.6;
                }
                else if (input.InputRange == 6.25)
                {
                    maxVinmOffset = 2.5;
                    minVinmOffset = -0.4;
                }
                else if (input.InputRange == 5)
                {
                    maxVinmOffset = 2.7;
                    minVinmOffset = -0.1;
                }
                else if (input.InputRange == 2.5)
                {
                    maxVinmOffset = 3;
                    minVinmOffset = -0.05;
                }
            }
            else if (input.InputRangeType == RangeType.SEU)
            {
                if (input.InputRange == 12.5)
                {
                    maxVinmOffset = 1.2;
                    minVinmOffset = -6.5;
                }
                else if (input.InputRange == 10)
                {
                    maxVinmOffset = 1.7;
                    minVinmOffset = -4.9;
                }
                else if (input.InputRange == 5)
                {
                    maxVinmOffset = 4;
                    minVinmOffset = -2.3;
                }
            }

            // The first failing test wins. Example, SEB 10 V with amplitude 4 V, Vin+ offset 1 V
            // and Vin− 0.5 V: the peaks of 5 V and −3 V give differences of 4.5 V and −3.5 V, both
            // inside ±10 V. Since 0.5 V lies within −0.6 V to 1.9 V, the signal is valid.
            if (input.VinpAmp <= 0)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin+ Amp " + input.VinpAmp.ToString() + " V has to be positive number.";
            }
            else if (input.VinpAmp > maxVdiff)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin+ Amp " + input.VinpAmp.ToString() + " V is greater than max differential of " + maxVdiff.ToString() + "V";
            }
            else if (vinp - vinm > maxVdiff)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " + (vinp - vinm).ToString() + " V is greater than max differential of " + maxVdiff.ToString() + "V";
            }
            else if (vinpMin - vinm < minVdiff)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " + (vinpMin - vinm).ToString() + " V is less than min differential of " + minVdiff.ToString() + "V";
            }
            else if (vinm > maxVinmOffset)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset.ToString() + " V is greater than max Vin- Offset of " + maxVinmOffset.ToString() + "V";
            }
            else if (vinm < minVinmOffset)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset.ToString() + " V is less than min Vin- Offset of " + minVinmOffset.ToString() + "V";
            }
            else outputValidation.InputSignal.Valid = true;
        }

        private void ValidateCnvstFrequency()
        {
            outputValidation.CnvstFrequency.Checked = true;

            // The accepted range is 1 Hz to 1 MHz, inclusive. Valid is set true only on the path
            // where phase-delay calibration with the internal clock passes the throughput test.
            if (input.CnvstFrequency < 1 || input.CnvstFrequency > 1000e3)
            {
                errors++;
                outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency has to be larger than" + 1.ToString() + " Hz and smaller than " + 1000.ToString() + " kHz.";
            }
            else if (input.PhaseDelayCalibration && !input.OsClockExternal)
            {
                // Busy time grows by 1 µs for each phase-delay step and each extra oversample,
                // plus a fixed 1 µs. It is stored in the field even when the comparison below
                // fails. Example, register 10 and OSR 4: busy time is 14 µs, so the maximum
                // throughput is 1 / 14.5 µs ≈ 68.97 kHz.
                busyTime = (1e-6 * (input.PhaseDelayRegister + (input.OversamplingRatio - 1))) + 1e-6;

                double maxProcessingFrequency = 1 / (busyTime + 500E-9);
                if (input.CnvstFrequency > maxProcessingFrequency)
                {
                    errors++;
                    // Only the advice text differs: with OSR 1, lowering the ratio is not
                    // suggested.
                    if (input.OversamplingRatio == 1)
                        outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency is higher than max Throughput (" + (maxProcessingFrequency / 1000).ToString("0..#") + " kHz)." + System.Environment.NewLine
                                                                     + "Choose lower value of Cnvst Frequency or decrease Phase Delay Value.";
                    else
                        outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency is higher than max Throughput (" + (maxProcessingFrequency / 1000).ToString("0..#") + " kHz)." + System.Environment.NewLine
                                                                     + "Choose lower value of Cnvst Frequency or decrease lower Oversampling Ratio or Phase Delay Value.";
                }
                else outputValidation.CnvstFrequency.Valid = true;
            }
        }

        private void ValidateInputFrequency()
        {
            outputValidation.InputFrequency.Checked = true;

            // With the internal clock, the input must lie between 0.1 Hz and half the CNVST rate;
            // the message shows that limit in kHz by dividing by 2000.
            if (!input.OsClockExternal)
            {
                if (input.InputFrequency < 0.1 || input.InputFrequency > (input.CnvstFrequency / 2))
                {
                    errors++;
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than 0.1 Hz and smaller than " + (input.CnvstFrequency / 2000).ToString() + " kHz (Fs/2)." + System.Environment.NewLine
                        + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else outputValidation.InputFrequency.Valid = true;
            }
            else
            {
                // With an external clock, the limit is half the oversampled output rate; for
                // example 200 kHz with OSR 4 gives 25 kHz.
                double maxInputFrequency = (input.CnvstFrequency / (2 * input.OversamplingRatio));
                if (input.InputFrequency < 0.1 || input.InputFrequency > maxInputFrequency)
                {
                    errors++;
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than " + 0.1.ToString() + " Hz and smaller than " + maxInputFrequency.ToString() + " Hz (Fextclk/(2*OSR))." + System.Environment.NewLine
                        + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else outputValidation.InputFrequency.Valid = true;
            }
        }

        /// <summary>
        /// Throughput limit for internal-clock oversampling. OSR 1 or an external clock skips the
        /// test and is valid.
        /// </summary>
        private void ValidateOversamplingRatio()
        {
            outputValidation.OversamplingRatio.Checked = true;

            if ((input.OversamplingRatio != 1) && !input.OsClockExternal)
            {
                // This local hides the busyTime field, so it does not feed ValidateAutoStandby.
                // Example, OSR 4 with padding 0: 3 µs + 550 ns = 3.55 µs, plus 500 ns gives 4.05
                // µs, so CNVST may reach about 246.9 kHz.
                double busyTime = (1e-6 * (input.OversamplingRatio - 1)) + 550E-9 + (input.OsPadding * 78.12E-9 * input.OversamplingRatio);
                double maxProcessingFrequency = 1 / (busyTime + 500E-9);
                if (input.CnvstFrequency > maxProcessingFrequency)
                {
                    errors++;
                    outputValidation.OversamplingRatio.ErrorMessage = "Cnvst frequency is higher than max Throughput (" + (maxProcessingFrequency / 1000).ToString("0..#") + " kHz)." + System.Environment.NewLine
                                                                      + "Choose lower value of Cnvst Frequency or choose a lower Oversampling Ratio.";
                }
                else outputValidation.OversamplingRatio.Valid = true;
            }
            else outputValidation.OversamplingRatio.Valid = true;
        }

        private void ValidateGainErrorCalibration()
        {
            outputValidation.GainErrorCalibration.Checked = true;

            // With calibration on, the limit is 65536 Ω on R1 for a first-order filter or on R1 +
            // R2 for a second-order filter. Other filter orders pass without any resistor test.
            if(input.GainErrorCalibration)
            {
                input.GainErrorCalibration = true;

                if(input.FilterOrder == 1)
                {
                    if (input.ResistorR1 > 65536)
                    {
                        errors++;
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + System.Environment.NewLine
                                                                            + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        outputValidation.ResistorR1.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + System.Environment.NewLine
                                                                 + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        // ResistorR1.Valid is forced to false whatever earlier checks left in it,
                        // and the failure counts as a single error although several entries get
                        // messages.
                        outputValidation.ResistorR1.Valid = false;
                    }
                    else outputValidation.GainErrorCalibration.Valid = true;
                }
                else if (input.FilterOrder == 2)
                {
                    // A second-order filter is limited by the series sum; for example 40 kΩ + 30
                    // kΩ = 70 kΩ fails.
                    if(input.ResistorR1 + input.ResistorR2 > 65536)
                    {
                        errors++;
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + System.Environment.NewLine
                                                                            + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + System.Environment.NewLine
                                                                 + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.Valid = false;
                        outputValidation.ResistorR2.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + 65536.ToString() + " Ohms." + System.Environment.NewLine
                                                                 + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR2.Valid = false;
                    }
                    else outputValidation.GainErrorCalibration.Valid = true;
                }
                else outputValidation.GainErrorCalibration.Valid = true;
            }
            else
            {
                input.GainErrorCalibration = false;
                outputValidation.GainErrorCalibration.Valid = true;
            }
        }

        private void ValidatePhaseDelayValue()
        {
            outputValidation.PhaseDelayValue.Checked = true;

            // PhaseDelayValue is in seconds, and 0 to 255 µs is accepted. When calibration is off,
            // PhaseDelayRegister is not written here and keeps its earlier value.
            if (input.PhaseDelayCalibration)
            {
                if (input.PhaseDelayValue < 0 || input.PhaseDelayValue > (255 * 1E-6))
                {
                    errors++;
                    outputValidation.PhaseDelayValue.ErrorMessage = "Insert number between " + 0.ToString() + " and " + 255.ToString() + " us.";
                }
                else
                {
                    // Converts the value to whole microsecond steps. Math.Round rounds halves to
                    // even, so 12.5 µs gives 12, and the clamp caps the register at 255.
                    input.PhaseDelayRegister = (Int32)Math.Round(input.PhaseDelayValue / 1E-6);
                    if (input.PhaseDelayRegister > 255) input.PhaseDelayRegister = 255;
                    outputValidation.PhaseDelayValue.Valid = true;
                }
            }
            else outputValidation.PhaseDelayValue.Valid = true;
        }

        private void ValidateOffsetErrorValue()
        {
            outputValidation.OffsetErrorValue.Checked = true;

            if (input.OffsetErrorCalibration)
            {
                // One code step is 2 × range / 2^18, and the offset code spans −128 to 127. The
                // accepted voltage window is that span negated: for range 10 V a step is about
                // 76.29 µV, giving −9.69 mV to 9.77 mV inclusive.
                double maxOffsetCodeVoltage = 127 * ((input.InputRange * 2) / (Math.Pow(2, 18)));
                double minOffsetCodeVoltage = -128 * ((input.InputRange * 2) / (Math.Pow(2, 18)));

                if (input.OffsetErrorValue < -maxOffsetCodeVoltage || input.OffsetErrorValue > -minOffsetCodeVoltage)
                {
                    errors++;
                    outputValidation.OffsetErrorValue.ErrorMessage = "Insert an offset voltage between " + (-maxOffsetCodeVoltage * 1000).ToString("0..##") + " mV and " + (-minOffsetCodeVoltage * 1000).ToString("0..##") + " mV.";
                }
                else outputValidation.OffsetErrorValue.Valid = true;
            }
            else outputValidation.OffsetErrorValue.Valid = true;
        }

        private void ValidateCrc()
        {
            // Serial CRC data is checked according to the number of output lines, then the
            // register data is checked. Any line count other than eight, four or two uses the
            // single-line check.
            if (input.Crc.Interface == CrcInterface.Serial)
            {
                if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Eight) this.ValidateSdo8();
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four) this.ValidateSdo4();
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two) this.ValidateSdo2();
                else this.ValidateSdo1();

                this.ValidateRegisterData();
            }
            else this.ValidateParallel();
        }

        private void ValidateSdo8()
        {
            if (input.Crc.StatusAppend)
            {
                // Each of the eight words is checked on its own against the 26-bit limit when
                // status append is on, or the 18-bit limit otherwise. Each failing word adds one
                // error.
                if (input.Crc.EightSdoA0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8A.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.EightSdoB0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8B.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.EightSdoC0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8C.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.EightSdoD0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8D.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.EightSdoE0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8E.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.EightSdoF0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8F.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.EightSdoG0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8G.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.EightSdoH0 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8H.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
            }
            else
            {
                if (input.Crc.EightSdoA0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8A.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.EightSdoB0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8B.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.EightSdoC0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8C.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.EightSdoD0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8D.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.EightSdoE0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8E.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.EightSdoF0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8F.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.EightSdoG0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8G.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.EightSdoH0 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo8H.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
            }
        }

        private void ValidateSdo4()
        {
            if (input.Crc.StatusAppend)
            {
                // Each line carries two words here; if either word is over the limit, that line
                // adds one error.
                if (input.Crc.FourSdoA0 > 0x3FFFFFF || input.Crc.FourSdoA1 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.FourSdoB0 > 0x3FFFFFF || input.Crc.FourSdoB1 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.FourSdoC0 > 0x3FFFFFF || input.Crc.FourSdoC1 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if (input.Crc.FourSdoD0 > 0x3FFFFFF || input.Crc.FourSdoD1 > 0x3FFFFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
            }
            else
            {
                if (input.Crc.FourSdoA0 > 0x3FFFF || input.Crc.FourSdoA1 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.FourSdoB0 > 0x3FFFF || input.Crc.FourSdoB1 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.FourSdoC0 > 0x3FFFF || input.Crc.FourSdoC1 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if (input.Crc.FourSdoD0 > 0x3FFFF || input.Crc.FourSdoD1 > 0x3FFFF)
                {
                    errors++;
                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
            }
        }

        private void ValidateSdo2()
        {
            if (input.Crc.StatusAppend)
            {
                // Each line carries four words; a line adds one error no matter how many of its
                // words fail.
                if ((input.Crc.TwoSdoA0 > 0x3FFFFFF || input.Crc.TwoSdoA1 > 0x3FFFFFF || input.Crc.TwoSdoA2 > 0x3FFFFFF || input.Crc.TwoSdoA3 > 0x3FFFFFF))
                {
                    errors++;
                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
                if ((input.Crc.TwoSdoB0 > 0x3FFFFFF || input.Crc.TwoSdoB1 > 0x3FFFFFF || input.Crc.TwoSdoB2 > 0x3FFFFFF || input.Crc.TwoSdoB3 > 0x3FFFFFF))
                {
                    errors++;
                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
            }
            else
            {
                if ((input.Crc.TwoSdoA0 > 0x3FFFF || input.Crc.TwoSdoA1 > 0x3FFFF || input.Crc.TwoSdoA2 > 0x3FFFF || input.Crc.TwoSdoA3 > 0x3FFFF))
                {
                    errors++;
                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
                if ((input.Crc.TwoSdoB0 > 0x3FFFF || input.Crc.TwoSdoB1 > 0x3FFFF || input.Crc.TwoSdoB2 > 0x3FFFF || input.Crc.TwoSdoB3 > 0x3FFFF))
                {
                    errors++;
                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
            }
        }

        private void ValidateSdo1()
        {
            if (input.Crc.StatusAppend)
            {
                // All eight words on the single line share one message and add at most one error.
                if ((input.Crc.OneSdoA0 > 0x3FFFFFF || input.Crc.OneSdoA1 > 0x3FFFFFF || input.Crc.OneSdoA2 > 0x3FFFFFF || input.Crc.OneSdoA3 > 0x3FFFFFF || input.Crc.OneSdoA4 > 0x3FFFFFF || input.Crc.OneSdoA5 > 0x3FFFFFF || input.Crc.OneSdoA6 > 0x3FFFFFF || input.Crc.OneSdoA7 > 0x3FFFFFF))
                {
                    errors++;
                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data with status append is 0x" + (0x3FFFFFF).ToString("X");
                }
            }
            else
            {
                if ((input.Crc.OneSdoA0 > 0x3FFFF || input.Crc.OneSdoA1 > 0x3FFFF || input.Crc.OneSdoA2 > 0x3FFFF || input.Crc.OneSdoA3 > 0x3FFFF || input.Crc.OneSdoA4 > 0x3FFFF || input.Crc.OneSdoA5 > 0x3FFFF || input.Crc.OneSdoA6 > 0x3FFFF || input.Crc.OneSdoA7 > 0x3FFFF))
                {
                    errors++;
                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data is 0x" + (0x3FFFF).ToString("X");
                }
            }
        }

        private void ValidateParallel()
        {
            if (input.Crc.StatusAppend)
            {
                // Both branches use the same 32-bit limit, so StatusAppend changes only the
                // message text.
                if ((input.Crc.Parallel0 > 0xFFFFFFFF || input.Crc.Parallel1 > 0xFFFFFFFF || input.Crc.Parallel2 > 0xFFFFFFFF || input.Crc.Parallel3 > 0xFFFFFFFF || input.Crc.Parallel4 > 0xFFFFFFFF || input.Crc.Parallel5 > 0xFFFFFFFF || input.Crc.Parallel6 > 0xFFFFFFFF || input.Crc.Parallel7 > 0xFFFFFFFF))
                {
                    errors++;
                    outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data with status append is 0x" + (0xFFFFFFFF).ToString("X");
                }
            }
            else
            {
                if ((input.Crc.Parallel0 > 0xFFFFFFFF || input.Crc.Parallel1 > 0xFFFFFFFF || input.Crc.Parallel2 > 0xFFFFFFFF || input.Crc.Parallel3 > 0xFFFFFFFF || input.Crc.Parallel4 > 0xFFFFFFFF || input.Crc.Parallel5 > 0xFFFFFFFF || input.Crc.Parallel6 > 0xFFFFFFFF || input.Crc.Parallel7 > 0xFFFFFFFF))
                {
                    errors++;
                    outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data is 0x" + (0xFFFFFFFF).ToString("X");
                }
            }
        }

        private void ValidateRegisterData()
        {
            // Register data above 16 bits adds an error, and its message is written to the
            // Crc.Parallel entry of the report.
            if (input.Crc.RegisterData > 0xFFFF)
            {
                errors++;
                outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of the register data is 0x" + (0xFFFF).ToString("X");
            }
        }

        private void ValidateOsPadding()
        {
            outputValidation.OversamplingPadding.Checked = true;

            // Accepted padding is 0 to 15 inclusive.
            if (input.OsPadding > 15 || input.OsPadding < 0)
            {
                errors++;
                outputValidation.OversamplingPadding.ErrorMessage = "Insert value between " + 0.ToString() + " and " + 15.ToString() + ".";
            }
            else outputValidation.OversamplingPadding.Valid = true;
        }

        private void ValidateAutoStandby()
        {
            // This limit is computed in every mode from busyTime. With busyTime 0 it is 1000 kHz.
            // With 14 µs it is 1 / 15 µs ≈ 66.67 kHz, which Convert.ToInt32 rounds to 67, so CNVST
            // may reach 67000 Hz.
            int convertedData = Convert.ToInt32((1 / (1e-06 + busyTime))/1000);

            if (input.AutostandbyMode)
            {
                // A failure here adds an error and replaces the CnvstFrequency message, but leaves
                // CnvstFrequency.Valid as ValidateCnvstFrequency set it.
                if (input.CnvstFrequency > convertedData*1000)
                {
                    errors++;
                    outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency has to be less than " + convertedData.ToString() + "kHz in AutoStandBy Mode.";
                }
            }
        }

        private void ValidateOpenDetect()
        {
            outputValidation.OpenDetectRegister.Checked = true;
            outputValidation.VoltageWhenOpen.Checked = true;

            // The open-circuit voltage must lie within ±InputRange, inclusive, using the range set
            // by ValidateInputRange.
            if (input.VoltageWhenOpen < (-1 * input.InputRange) || input.VoltageWhenOpen > input.InputRange)
            {
                errors++;
                outputValidation.VoltageWhenOpen.ErrorMessage = "Input voltage between " + (-1 * input.InputRange).ToString() + " V and " + input.InputRange.ToString() + " V.";
            }
            else outputValidation.VoltageWhenOpen.Valid = true;

            // Register values from 5 to 255 inclusive are accepted.
            if (input.OpenDetectRegister < 5 || input.OpenDetectRegister > 255)
            {
                errors++;
                outputValidation.OpenDetectRegister.ErrorMessage = "Input value between " + 5.ToString() + " and " + 255.ToString() + ".";
            }
            else outputValidation.OpenDetectRegister.Valid = true;

            // A pulldown other than 20000 Ω only adds a warning; it adds no error and changes no
            // Valid flag.
            if (input.OpenDetectPulldownResistor != 20000)
            {
                outputValidation.PulldownResistor.WarningMessage = "For proper Open Detect functionality, 20 kOhm RPD resistance is recommended.";
            }
        }
    }
}

/*
 * Checks a ConfigInputs against AD7606B limits. Each check records Checked, Valid and messages in
 * a fresh ConfigInputValidation and counts failures in errors. AllInputsValid is true only when no
 * check failed and the external RC component validator also passed. The validator writes derived
 * values back into the caller's input (InputRange, InputRangeType and PhaseDelayRegister), which
 * the DC and conversion-time calculations read. Checks run in a fixed order because several read
 * values that earlier checks set.
 */
using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B
{
    class InputValidatorAd7606B : IInputValidator
    {
        /// <summary>
        /// Validates the external R and C values against the same inputs and result object. Its
        /// boolean result is combined with the error count at the end of Validate.
        /// </summary>
        private readonly ExternalRcComponentValidator externalRcComponentValidator;
        /// <summary>
        /// Every private check reads and writes these shared fields instead of taking parameters.
        /// Validate replaces them at the start of each call.
        /// </summary>
        private ConfigInputs input;
        private ConfigInputValidation outputValidation;
        /// <summary>
        /// Number of failed checks in the current call. Warnings and Checked flags do not change
        /// it.
        /// </summary>
        private int errors;
        /// <summary>
        /// Busy time in seconds, assigned only by the internal-clock branches of
        /// ValidateCnvstFrequency and read later by ValidateAutoStandby. Validate does not reset
        /// it.
        /// </summary>
        private double busyTime;

        public InputValidatorAd7606B(ExternalRcComponentValidator _externalRcComponentValidator)
        {
            externalRcComponentValidator = _externalRcComponentValidator;
        }

        /// <summary>
        /// Returns a new result object on each call, while the input object is modified in place.
        /// </summary>
        public ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            //Get inputs from the user
            input = _configInputs;

            //Make a new ConfigInputValidation object
            outputValidation = new ConfigInputValidation();

            //Reset error count
            errors = 0;

            //Validation part of calculations
            var rcComponentsValid = externalRcComponentValidator.Validate(input, outputValidation);

            ValidateSupplyVdd();
            ValidateSupplyVio();
            // Sets InputRange. ValidateOffsetErrorValue and ValidateOpenDetect below read it, so
            // this call must stay ahead of them.
            ValidateInputRange();
            // Sets PhaseDelayRegister, which ValidateCnvstFrequency reads next.
            ValidatePhaseDelayValue();
            ValidateCnvstFrequency();
            ValidateInputFrequency();
            ValidateGainErrorCalibration();
            ValidateOffsetErrorValue();
            ValidateOsPadding();
            // Uses busyTime as ValidateCnvstFrequency left it, so it must follow that call.
            ValidateAutoStandby();
            // CRC fields are only examined while CRC is active. Otherwise they add no errors and
            // are not marked checked.
            if (input.Crc.Active)
                ValidateCrc();
            ValidateOpenDetect();

            // Warnings, such as the pulldown-resistor one, are not counted, so they never make
            // AllInputsValid false.
            if (errors == 0 & rcComponentsValid)
                outputValidation.AllInputsValid = true;
            else
                outputValidation.AllInputsValid = false;

            //Return
            return outputValidation;
        }

        private void ValidateSupplyVdd()
        {
            // Both limits are inclusive: 4.75 V and 5.25 V pass, while 4.74 V fails.
            outputValidation.SupplyVdd.Checked = true;

            //Check if supply is in proper range
            if ((input.SupplyVdd < 4.75) || (input.SupplyVdd > 5.25))
            {
                errors++;
                outputValidation.SupplyVdd.ErrorMessage = "Range for Supply: 4.75V < VDD < 5.25V";
            }
            else
                outputValidation.SupplyVdd.Valid = true;
        }

        private void ValidateSupplyVio()
        {
            // Inclusive limits: 1.71 V and 3.6 V pass.
            outputValidation.SupplyVio.Checked = true;

            //Check if supply is in proper range
            if ((input.SupplyVio < 1.71) || (input.SupplyVio > 3.6))
            {
                errors++;
                outputValidation.SupplyVio.ErrorMessage = "Range for Supply: 1.71V < VIO < 3.6V";
            }
            else
                outputValidation.SupplyVio.Valid = true;
        }

        private void ValidateInputRange()
        {
            var valueIsInDictionaryRange = false;

            // An unknown key throws ArgumentOutOfRangeException out of Validate instead of
            // counting as an error, so no result object is returned for that input.
            valueIsInDictionaryRange =
                DictionariesAd7606B.inputRange.TryGetValue(input.InputRangeKey, out double rangeValue);
            if (!valueIsInDictionaryRange)
                throw new ArgumentOutOfRangeException(nameof(input.InputRangeKey));

            // Written back into the caller's input. DcAd7606B derives the LSB and the differential
            // span from it.
            input.InputRange = rangeValue;
            // Every key is given RangeType.SEB.
            input.InputRangeType = RangeType.SEB;

            // The single-ended signal check is the only one run, for every range.
            ValidateInputSignalSingleEnded();
        }

        /// <summary>
        /// Models Vin+ as a signal of amplitude VinpAmp around VinpOffset, with Vin- fixed at
        /// VinmOffset. The if/else chain reports only the first failing condition, so at most one
        /// error is added. Example: range 10, amplitude 8, Vin+ offset 1, Vin- offset 0 gives
        /// extremes +9 V and −7 V, both within ±10 V. Vin- at 0 V is within −0.7..1.9 V, so the
        /// signal is valid.
        /// </summary>
        private void ValidateInputSignalSingleEnded()
        {
            //Input range can be: +/-2.5V, +/-5V, +/-10V

            outputValidation.InputSignal.Checked = true;
            // Starts invalid. Only the final else, reached when every condition passes, sets it
            // true.
            outputValidation.InputSignal.Valid = false;

            // Vin- has no amplitude, so its positive and negative extremes are both VinmOffset.
            var voltageAtInpPositive = input.VinpAmp + input.VinpOffset;
            var voltageAtInpNegative = -1 * input.VinpAmp + input.VinpOffset;
            var voltageAtInmPositive = input.VinmOffset;
            var voltageAtInmNegative = input.VinmOffset;

            var inputRangePositive = input.InputRange;
            var inputRangeNegative = -1 * input.InputRange;

            double hardLimitCommonModeMax = 0;
            double hardLimitCommonModeMin = 0;

            // These limits equal the commonMode constants. For a range other than 10, 5 or 2.5
            // both limits stay 0, so only a Vin- offset of exactly 0 passes the two common-mode
            // checks.
            if (input.InputRange == 10)
            {
                hardLimitCommonModeMax = 1.9;
                hardLimitCommonModeMin = -0.7;
            }
            else if (input.InputRange == 5)
            {
                hardLimitCommonModeMax = 2.7;
                hardLimitCommonModeMin = -0.1;
            }
            else if (input.InputRange == 2.5)
            {
                hardLimitCommonModeMax = 3.1;
                hardLimitCommonModeMin = -0.1;
            }

            // An amplitude of exactly 0 fails here, as does any negative amplitude.
            if (input.VinpAmp <= 0)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage =
                    "Vin+ Amp " + input.VinpAmp + " V has to be positive number.";
            }
            else if (input.VinpAmp > inputRangePositive)
            {
                // The amplitude alone may not exceed the range (for example 12 V on ±10 V), before
                // any offset is considered.
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin+ Amp " + input.VinpAmp +
                                                            " V is greater than max differential of " +
                                                            inputRangePositive + "V";
            }
            else if (voltageAtInpPositive - voltageAtInmNegative > inputRangePositive)
            {
                // Positive peak difference. Range 10 with amplitude 8, Vin+ offset 3 and Vin-
                // offset 0 gives 11 V, which is over 10 V and is reported here.
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " +
                                                            (voltageAtInpPositive - voltageAtInmNegative) +
                                                            " V is greater than max differential of " +
                                                            inputRangePositive + "V";
            }
            else if (voltageAtInpNegative - voltageAtInmPositive < inputRangeNegative)
            {
                // Negative peak difference. Amplitude 8 with Vin+ offset −3 gives −11 V, which is
                // below −10 V.
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " +
                                                            (voltageAtInpNegative - voltageAtInmPositive) +
                                                            " V is less than min differential of " +
                                                            inputRangeNegative + "V";
            }
            else if (voltageAtInmPositive > hardLimitCommonModeMax)
            {
                // Vin- is compared with the per-range limits only after the differential checks
                // pass. On ±10 V a Vin- offset of 2 V fails here, being above 1.9 V.
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset +
                                                            " V is greater than max Vin- Offset of " +
                                                            hardLimitCommonModeMax +
                                                            "V";
            }
            else if (voltageAtInmNegative < hardLimitCommonModeMin)
            {
                // On ±5 V a Vin- offset of −0.2 V fails here, being below −0.1 V.
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset +
                                                            " V is less than min Vin- Offset of " +
                                                            hardLimitCommonModeMin +
                                                            "V";
            }
            //If there are no errors, confirm user input is valid
            else
                outputValidation.InputSignal.Valid = true;
        }

        /// <summary>
        /// First enforces the 1 Hz–800 kHz range. Then, for the internal clock only, it computes
        /// busyTime for one of three cases and rejects a CNVST rate above 1 / busy time. With an
        /// external oversampling clock only the range is checked and busyTime is not assigned.
        /// </summary>
        private void ValidateCnvstFrequency()
        {
            // Both bounds are inclusive. A rate outside them skips the throughput branches, so
            // busyTime is not assigned on that path.
            outputValidation.CnvstFrequency.Checked = true;

            //Check if frequency smaller is than 800000 Hz
            if (input.CnvstFrequency < 1 || input.CnvstFrequency > 800e3)
            {
                errors++;
                outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency has to be larger than" + 1 +
                                                               " Hz and smaller than " + 800 + " kHz.";
            }
            //If there are no errors, confirm user input is valid
            else if (input.PhaseDelayCalibration && (input.PhaseDelayRegister != 0) && !input.OsClockExternal)
            {
                // Phase delay applied: register 8 at ratio 1 gives 1.25 µs × 8 + 1.25 µs = 11.25
                // µs. Adding the 500 ns margin gives 11.75 µs, so the maximum rate is ≈ 85.1 kHz.
                busyTime = ConstantsAd7606B.oversamplingTime *
                           (input.PhaseDelayRegister + (input.OversamplingRatio - 1)) +
                           ConstantsAd7606B.oversamplingTime;
                // The first two branches add a 500 ns margin before taking the reciprocal. The
                // third branch does not.
                var maxFrequency = 1 / (busyTime + 500e-9);

                if (input.CnvstFrequency > maxFrequency)
                {
                    errors++;
                    outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency is higher than max Throughput (" +
                                                                    maxFrequency.ToString("0..#") +
                                                                   " Hz)." + Environment.NewLine +
                                                                   "Choose lower value of Cnvst Frequency or " +
                                                                   "decrease Phase Delay Value in Calibration Tab.";
                }
                else
                    outputValidation.CnvstFrequency.Valid = true;
            }
            else if (!input.PhaseDelayCalibration && input.OversamplingRatio != 1 && !input.OsClockExternal)
            {
                // No phase calibration, ratio 4, padding 0: 3.75 µs + 0.75 µs = 4.5 µs, plus 0.5
                // µs, gives a 200 kHz limit. Padding 15 adds ≈ 4.69 µs and lowers the limit to ≈
                // 103.2 kHz.
                busyTime = ConstantsAd7606B.oversamplingTime * (input.OversamplingRatio - 1) +
                            ConstantsAd7606B.conversionTime + input.OsPadding *
                            ConstantsAd7606B.oversamplingPaddingClockPeriod * input.OversamplingRatio;
                var maxFrequency = 1 / (busyTime + 500e-9);

                if (input.CnvstFrequency > maxFrequency)
                {
                    errors++;
                    outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency is higher than max Throughput (" +
                                                                   maxFrequency.ToString("0..#") +
                                                                   " Hz)." + Environment.NewLine +
                                                                   "Choose lower value of Cnvst Frequency, " +
                                                                   "decrease Oversampling Padding or " +
                                                                   "choose a lower Oversampling Ratio.";
                }
                else outputValidation.CnvstFrequency.Valid = true;
            }
            else if (!input.OsClockExternal)
            {
                // Reached with the internal clock when calibration is on with register 0, or when
                // calibration is off at ratio 1. Ratio 1 with register 0 gives 750 ns, a limit of
                // ≈ 1.33 MHz, so only the 800 kHz range check can fail in that case.
                busyTime = ConstantsAd7606B.oversamplingTime * (input.PhaseDelayRegister + (input.OversamplingRatio - 1)) +
                           ConstantsAd7606B.conversionTime;
                var maxFrequency = 1 / busyTime;

                if (input.CnvstFrequency > maxFrequency)
                {
                    errors++;
                    outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency is higher than max Throughput (" +
                                                                   maxFrequency.ToString("0..#") +
                                                                   " Hz)." + Environment.NewLine +
                                                                   "Choose lower value of Cnvst Frequency or " +
                                                                   "choose a lower Oversampling Ratio.";
                }
                else outputValidation.CnvstFrequency.Valid = true;
            }
        }

        /// <summary>
        /// The upper bound is the Nyquist limit of the rate at which results are produced. The
        /// lower bound of 0.1 Hz sends DC signals to a separate histogram evaluation.
        /// </summary>
        private void ValidateInputFrequency()
        {
            outputValidation.InputFrequency.Checked = true;

            if (!input.OsClockExternal)
            {
                // Internal clock: inclusive range 0.1 Hz..CNVST / 2. At 200 kHz the limit is 100
                // kHz, and the message shows it in kHz by dividing by 2000.
                if (input.InputFrequency < 0.1 || input.InputFrequency > (input.CnvstFrequency / 2))
                {
                    errors++;
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be " +
                                                                   "larger than 0.1 Hz and smaller than "
                                                                   + (input.CnvstFrequency / 2000).ToString() +
                                                                   " kHz (Fs/2)." +
                                                                   Environment.NewLine +
                                                                   "To evaluate DC input signals, go to " +
                                                                   "DC Histogram tab.";
                }
                else
                    outputValidation.InputFrequency.Valid = true;
            }
            else
            {
                // External clock: the limit is divided by the oversampling ratio as well. 800 kHz
                // with ratio 4 gives 100 kHz.
                var externalOutputFrequencyLimit =
                    input.CnvstFrequency / (2 * input.OversamplingRatio);
                if (input.InputFrequency < 0.1 ||
                    input.InputFrequency > externalOutputFrequencyLimit)
                {
                    errors++;
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be " +
                                                                   "larger than " + 0.1 + " Hz and " +
                                                                   "smaller than " + externalOutputFrequencyLimit +
                                                                   " Hz (Fextclk/(2*OSR))." +
                                                                   Environment.NewLine +
                                                                   "To evaluate DC input signals, go to " +
                                                                   "DC Histogram tab.";
                }
                else
                    outputValidation.InputFrequency.Valid = true;
            }
        }

        /// <summary>
        /// When gain calibration is on, the series filter resistance must not exceed 65536 Ω. A
        /// failure is reported on the calibration field and on the resistor fields involved.
        /// </summary>
        private void ValidateGainErrorCalibration()
        {
            outputValidation.GainErrorCalibration.Checked = true;
            if (input.GainErrorCalibration)
            {
                input.GainErrorCalibration = true;

                // Filter orders other than 1 and 2, including 0 (no filter), pass without a
                // resistance check.
                if (input.FilterOrder == 1) /* Single RC Filter */
                {
                    // The 65536 Ω limit is inclusive. At 1024 Ω per step it corresponds to gain
                    // register 64 in DcAd7606B.
                    if (input.ResistorR1 >
                        ConstantsAd7606B.maximumResistanceForGainErrorCompensation)
                    {
                        errors++;
                        outputValidation.GainErrorCalibration.ErrorMessage =
                            "Maximum resistance of resistor R1 that can be compensated with " +
                            "Gain Error Calibration is " +
                            ConstantsAd7606B.maximumResistanceForGainErrorCompensation +
                            " Ohms." +
                            Environment.NewLine +
                            "Disable Gain Error Calibration or select a lower resistance for resistor R1.";

                        // This runs after the RC component validator, so marking R1 invalid here
                        // replaces any R1 validity set there.
                        outputValidation.ResistorR1.ErrorMessage =
                            "Maximum resistance of resistor R1 that can be compensated with " +
                            "Gain Error Calibration is " +
                            ConstantsAd7606B.maximumResistanceForGainErrorCompensation + " Ohms." +
                            Environment.NewLine +
                            "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        outputValidation.ResistorR1.Valid = false;
                    }
                    else
                        outputValidation.GainErrorCalibration.Valid = true;
                }

                else if (input.FilterOrder == 2) /* Double RC Filter */
                {
                    // Double filter: the sum is limited. For example, 40 kΩ + 30 kΩ = 70 kΩ fails,
                    // and both R1 and R2 get the message and are marked invalid.
                    if ((input.ResistorR1 + input.ResistorR2) >
                        ConstantsAd7606B.maximumResistanceForGainErrorCompensation)
                    {
                        errors++;
                        outputValidation.GainErrorCalibration.ErrorMessage =
                            "Maximum total resistance of resistors R1 and R2 that can be compensated with " +
                            "Gain Error Calibration is " +
                            ConstantsAd7606B.maximumResistanceForGainErrorCompensation + " Ohms." +
                            Environment.NewLine +
                            "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.ErrorMessage =
                            "Maximum total resistance of resistors R1 and R2 that can be compensated with " +
                            "Gain Error Calibration is " +
                            ConstantsAd7606B.maximumResistanceForGainErrorCompensation + " Ohms." +
                            Environment.NewLine +
                            "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.Valid = false;
                        outputValidation.ResistorR2.ErrorMessage =
                            "Maximum total resistance of resistors R1 and R2 that can be compensated with " +
                            "Gain Error Calibration is " +
                            ConstantsAd7606B.maximumResistanceForGainErrorCompensation + " Ohms." +
                            Environment.NewLine +
                            "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR2.Valid = false;
                    }
                    else
                        outputValidation.GainErrorCalibration.Valid = true;
                }

                else
                    outputValidation.GainErrorCalibration.Valid = true;
            }

            else
            {
                input.GainErrorCalibration = false;
                outputValidation.GainErrorCalibration.Valid = true;
            }
        }

        /// <summary>
        /// Accepts a phase delay in seconds from 0 to 255 × 1.25 µs = 318.75 µs, and derives
        /// PhaseDelayRegister by rounding to 1.25 µs steps. The message states the bounds in µs.
        /// </summary>
        private void ValidatePhaseDelayValue()
        {
            // When calibration is off the check passes and PhaseDelayRegister is left as supplied.
            outputValidation.PhaseDelayValue.Checked = true;

            //Check if manual phase delay delay is in proper range
            if (input.PhaseDelayCalibration)
            {
                if ((input.PhaseDelayValue < ConstantsAd7606B.phaseDelayRegisterMinValue)
                    || (input.PhaseDelayValue > 1.25e-6 * 255))
                {
                    errors++;
                    outputValidation.PhaseDelayValue.ErrorMessage = "Insert number between "
                                                                    + ConstantsAd7606B.phaseDelayRegisterMinValue +
                                                                    " and " +
                                                                    (255 * 1.25)
                                                                    + " us.";
                }
                else
                {
                    // 10 µs gives exactly 8. 3.1 µs gives round(2.48) = 2.
                    input.PhaseDelayRegister =
                        (int) Math.Round(
                            input.PhaseDelayValue / ConstantsAd7606B.oversamplingTime);
                    if (input.PhaseDelayRegister > 255)
                        input.PhaseDelayRegister = 255;
                    outputValidation.PhaseDelayValue.Valid = true;
                }
            }
            else
                outputValidation.PhaseDelayValue.Valid = true;
        }

        /// <summary>
        /// Only checked while offset calibration is on. The accepted span is −127..+128 LSB of
        /// offset, so the DcAd7606B register round(−offset / LSB) + 128 stays within 0..255.
        /// </summary>
        private void ValidateOffsetErrorValue()
        {
            outputValidation.OffsetErrorValue.Checked = true;

            if (input.OffsetErrorCalibration)
            {
                // On ±10 V the LSB is ≈ 305.18 µV, so the accepted offset runs from −38.76 mV to
                // +39.06 mV. The upper end maps to register 0 and the lower end to 255.
                var maxOffsetVoltage = (input.InputRange * 2) * 127 / Math.Pow(2, ConstantsAd7606B.numberOfBits);
                var minOffsetVoltage = (input.InputRange * 2) * -128 / Math.Pow(2, ConstantsAd7606B.numberOfBits);
                if ((input.OffsetErrorValue < -maxOffsetVoltage) ||
                    (input.OffsetErrorValue > -minOffsetVoltage))
                {
                    errors++;
                    outputValidation.OffsetErrorValue.ErrorMessage = "Insert an offset voltage between " +
                                                                     (-maxOffsetVoltage * 1000).ToString("0..##") +
                                                                     " mV and " +
                                                                     (-minOffsetVoltage * 1000).ToString("0..##") +
                                                                     " mV.";
                }
                else
                {
                    outputValidation.OffsetErrorValue.Valid = true;
                }
            }
            else
                outputValidation.OffsetErrorValue.Valid = true;
        }

        /// <summary>
        /// Inclusive range 0..15. Each padding unit adds 78.12 ns per oversample in the timing
        /// formulas.
        /// </summary>
        private void ValidateOsPadding()
        {
            outputValidation.OversamplingPadding.Checked = true;

            if (input.OsPadding > ConstantsAd7606B.oversamplingPaddingMaxValue ||
                input.OsPadding < ConstantsAd7606B.oversamplingPaddingMinValue)
            {
                errors++;
                outputValidation.OversamplingPadding.ErrorMessage = "Insert value between "
                                                                    + ConstantsAd7606B.oversamplingPaddingMinValue +
                                                                    " and " +
                                                                    ConstantsAd7606B
                                                                        .oversamplingPaddingMaxValue +
                                                                    ".";
            }
            else
            {
                outputValidation.OversamplingPadding.Valid = true;
            }
        }
        
        /// <summary>
        /// Converts busyTime plus the 1 µs standby power-up time into a rate limit in kHz, which is
        /// rounded by Convert.ToInt32. Ratio 4 without padding gives busyTime 4.5 µs, so 1 / 5.5 µs
        /// ≈ 181.8 kHz rounds to 182 kHz.
        /// </summary>
        private void ValidateAutoStandby()
        {
            var maxFsWhenAutoStandbyIsActive = Convert.ToInt32(1 /
                                (ConstantsAd7606B.powerupOutStandby + busyTime) / 1000);
            if (input.AutostandbyMode)
            {
                // The limit is enforced only in auto-standby mode. It uses the CnvstFrequency
                // message slot, replacing any message ValidateCnvstFrequency put there.
                if (input.CnvstFrequency > (maxFsWhenAutoStandbyIsActive * 1000))
                {
                    errors++;
                    outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency has to be less than " +
                                                                   maxFsWhenAutoStandbyIsActive + "kHz " + "in " +
                                                                   "AutoStandBy Mode.";
                }
            }
        }
        
        /// <summary>
        /// Serial data is checked according to the number of DOUT lines, followed by the register
        /// data. Parallel data is checked as eight words.
        /// </summary>
        private void ValidateCrc()
        {
            if (input.Crc.Interface == CrcInterface.Serial)
            {
                // Any line count other than Four or Two is handled as a single line.
                if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four)
                {
                    ValidateSdo4();
                }
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two)
                {
                    ValidateSdo2();
                }
                else
                {
                    ValidateSdo1();
                }
                ValidateRegisterData();
            }
            else
            {
                ValidateParallel();
            }
        }
        
        /// <summary>
        /// Four lines carry two values each, eight in all. Each line group adds at most one error,
        /// however many of its values exceed the limit.
        /// </summary>
        private void ValidateSdo4()
        {
            if (input.Crc.StatusAppend)
            {
                if ((input.Crc.FourSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.FourSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOn))
                {
                    errors++;

                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data with status " +
                                                              "append is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }

                if ((input.Crc.FourSdoB0 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.FourSdoB1 > ConstantsAd7606B.crcMaximumSerialStatusOn))
                {
                    errors++;

                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data with status " +
                                                              "append is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }

                if ((input.Crc.FourSdoC0 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.FourSdoC1 > ConstantsAd7606B.crcMaximumSerialStatusOn))
                {
                    errors++;

                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data with status " +
                                                              "append is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }

                if ((input.Crc.FourSdoD0 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.FourSdoD1 > ConstantsAd7606B.crcMaximumSerialStatusOn))
                {
                    errors++;

                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data with status " +
                                                              "append is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
            }
            else
            {
                if ((input.Crc.FourSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.FourSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOff))
                {
                    errors++;

                    outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }

                if ((input.Crc.FourSdoB0 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.FourSdoB1 > ConstantsAd7606B.crcMaximumSerialStatusOff))
                {
                    errors++;

                    outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }

                if ((input.Crc.FourSdoC0 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.FourSdoC1 > ConstantsAd7606B.crcMaximumSerialStatusOff))
                {
                    errors++;

                    outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }

                if ((input.Crc.FourSdoD0 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.FourSdoD1 > ConstantsAd7606B.crcMaximumSerialStatusOff))
                {
                    errors++;

                    outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
            }
        }
        
        /// <summary>
        /// Two lines carry four values each. Each line adds at most one error.
        /// </summary>
        private void ValidateSdo2()
        {
            if (input.Crc.StatusAppend)
            {
                if ((input.Crc.TwoSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.TwoSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.TwoSdoA2 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.TwoSdoA3 > ConstantsAd7606B.crcMaximumSerialStatusOn))
                {
                    errors++;

                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data with status " +
                                                              "append is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }

                if ((input.Crc.TwoSdoB0 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.TwoSdoB1 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.TwoSdoB2 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.TwoSdoB3 > ConstantsAd7606B.crcMaximumSerialStatusOn))
                {
                    errors++;

                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data with status " +
                                                              "append is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
            }
            else
            {
                if ((input.Crc.TwoSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.TwoSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.TwoSdoA2 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.TwoSdoA3 > ConstantsAd7606B.crcMaximumSerialStatusOff))
                {
                    errors++;

                    outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }

                if ((input.Crc.TwoSdoB0 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.TwoSdoB1 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.TwoSdoB2 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.TwoSdoB3 > ConstantsAd7606B.crcMaximumSerialStatusOff))
                {
                    errors++;

                    outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
            }
        }
        
        /// <summary>
        /// One line carries all eight values, so the whole group adds at most one error.
        /// </summary>
        private void ValidateSdo1()
        {
            if (input.Crc.StatusAppend)
            {
                if ((input.Crc.OneSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.OneSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.OneSdoA2 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.OneSdoA3 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.OneSdoA4 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.OneSdoA5 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.OneSdoA6 > ConstantsAd7606B.crcMaximumSerialStatusOn)
                    || (input.Crc.OneSdoA7 > ConstantsAd7606B.crcMaximumSerialStatusOn))
                {
                    errors++;

                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data with status " +
                                                              "append is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOn.ToString("X");
                }
            }
            else
            {
                if ((input.Crc.OneSdoA0 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.OneSdoA1 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.OneSdoA2 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.OneSdoA3 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.OneSdoA4 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.OneSdoA5 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.OneSdoA6 > ConstantsAd7606B.crcMaximumSerialStatusOff)
                    || (input.Crc.OneSdoA7 > ConstantsAd7606B.crcMaximumSerialStatusOff))
                {
                    errors++;

                    outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data is 0x" +
                                                              ConstantsAd7606B.crcMaximumSerialStatusOff.ToString("X");
                }
            }
        }
        
        /// <summary>
        /// Parallel words may use 32 bits with status append and 16 bits without. The eight words
        /// together add at most one error.
        /// </summary>
        private void ValidateParallel()
        {
            if (input.Crc.StatusAppend)
            {
                if ((input.Crc.Parallel0 > ConstantsAd7606B.crcMaximumParallelStatusOn)
                    || (input.Crc.Parallel1 > ConstantsAd7606B.crcMaximumParallelStatusOn)
                    || (input.Crc.Parallel2 > ConstantsAd7606B.crcMaximumParallelStatusOn)
                    || (input.Crc.Parallel3 > ConstantsAd7606B.crcMaximumParallelStatusOn)
                    || (input.Crc.Parallel4 > ConstantsAd7606B.crcMaximumParallelStatusOn)
                    || (input.Crc.Parallel5 > ConstantsAd7606B.crcMaximumParallelStatusOn)
                    || (input.Crc.Parallel6 > ConstantsAd7606B.crcMaximumParallelStatusOn)
                    || (input.Crc.Parallel7 > ConstantsAd7606B.crcMaximumParallelStatusOn))
                {
                    errors++;

                    outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data with status " +
                                                                 "append is 0x" +
                                                                 ConstantsAd7606B.crcMaximumParallelStatusOn.ToString(
                                                                     "X");
                }
            }
            else
            {
                if ((input.Crc.Parallel0 > ConstantsAd7606B.crcMaximumParallelStatusOff)
                    || (input.Crc.Parallel1 > ConstantsAd7606B.crcMaximumParallelStatusOff)
                    || (input.Crc.Parallel2 > ConstantsAd7606B.crcMaximumParallelStatusOff)
                    || (input.Crc.Parallel3 > ConstantsAd7606B.crcMaximumParallelStatusOff)
                    || (input.Crc.Parallel4 > ConstantsAd7606B.crcMaximumParallelStatusOff)
                    || (input.Crc.Parallel5 > ConstantsAd7606B.crcMaximumParallelStatusOff)
                    || (input.Crc.Parallel6 > ConstantsAd7606B.crcMaximumParallelStatusOff)
                    || (input.Crc.Parallel7 > ConstantsAd7606B.crcMaximumParallelStatusOff))
                {
                    errors++;

                    outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data is 0x" +
                                                                 ConstantsAd7606B.crcMaximumParallelStatusOff.ToString(
                                                                     "X");
                }
            }
        }
        
        /// <summary>
        /// Only reached for the serial interface. The limit is 16 bits.
        /// </summary>
        private void ValidateRegisterData()
        {
            if (input.Crc.RegisterData > ConstantsAd7606B.crcMaximumRegisterData)
            {
                errors++;

                outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of the register data is 0x" +
                                                             ConstantsAd7606B.crcMaximumRegisterData.ToString("X");
            }
        }
    
        /// <summary>
        /// Checks the open-circuit voltage against ±InputRange and the open-detect register against
        /// 5..255, all bounds inclusive. The pulldown resistor only produces a warning.
        /// </summary>
        private void ValidateOpenDetect()
        {
            outputValidation.OpenDetectRegister.Checked = true;
            outputValidation.VoltageWhenOpen.Checked = true;

            // 12 V on the ±10 V range fails, while exactly ±10 V passes.
            if (input.VoltageWhenOpen < -1 * input.InputRange || input.VoltageWhenOpen > input.InputRange)
            {
                errors++;
                outputValidation.VoltageWhenOpen.ErrorMessage = "Input voltage between " +
                                                                (-1 * input.InputRange) + " V and " +
                                                                input.InputRange +
                                                                " V.";
            }
            else
                outputValidation.VoltageWhenOpen.Valid = true;
            //Check if register is in proper range
            if ((input.OpenDetectRegister < ConstantsAd7606B.openDetectRegisterMinimum)
                || (input.OpenDetectRegister > ConstantsAd7606B.openDetectRegisterMaximum))
            {
                errors++;
                outputValidation.OpenDetectRegister.ErrorMessage = "Input value between " +
                                                                   ConstantsAd7606B.openDetectRegisterMinimum +
                                                                   " and " +
                                                                   ConstantsAd7606B.openDetectRegisterMaximum +
                                                                   ".";
            }
            else
            {
                outputValidation.OpenDetectRegister.Valid = true;
            }

            // Exact floating-point comparison: 49.9 kΩ triggers the warning. No error is counted
            // and no Valid flag changes.
            if (input.OpenDetectPulldownResistor != ConstantsAd7606B.recommendedPulldownResistance)
            {
                outputValidation.PulldownResistor.WarningMessage = "For proper Open Detect functionality, " +
                                                                   "50 kOhm RPD resistance is recommended.";
            }
        }
    }
}

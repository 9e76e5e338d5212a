/*
 * Checks one configuration field by field, setting per-field Checked, Valid and message entries in
 * a new validation result and counting failures in a shared errors field. The overall result is
 * valid only when that count is zero and the external RC component check passed. Validate runs the
 * checks in a fixed order because some of them write derived values into input that later checks
 * read. The range lookup fills InputRange and InputRangeType, the phase delay check fills
 * PhaseDelayRegister, and the conversion-rate check may set busyTime for the auto-standby check.
 * An unknown range key throws instead of counting an error.
 */
using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16
{
    /// <summary>
    /// Per-call state is kept in fields, so two overlapping Validate calls on one instance would
    /// overwrite each other's input, result and error count.
    /// </summary>
    class InputValidatorAd7606C_16 : IInputValidator
    {
        /// <summary>
        /// This runs first and writes into the same validation result, and its boolean result is
        /// combined into AllInputsValid.
        /// </summary>
        private ExternalRcComponentValidator externalRcComponentValidator;
        private ConfigInputs input;
        private ConfigInputValidation outputValidation;
        /// <summary>
        /// Counts the failed checks for the current Validate call; any nonzero value makes the
        /// whole result invalid.
        /// </summary>
        private int errors;

        /// <summary>
        /// Conversion busy time in seconds, set only by ValidateCnvstFrequency and read by
        /// ValidateAutoStandby.
        /// </summary>
        private double busyTime;


        public InputValidatorAd7606C_16(ExternalRcComponentValidator _externalRcComponentValidator)
        {
            this.externalRcComponentValidator = _externalRcComponentValidator;
        }

        #region IInputValidator

        public ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            outputValidation = new ConfigInputValidation();
            // Both values are reset here so that a reused validator does not carry failures or a
            // busy time over from an earlier call.
            errors = 0;
            busyTime = 0;

            // ValidateGainErrorCalibration can later set ResistorR1 and ResistorR2 to invalid on
            // this same result.
            var validRcComponents = externalRcComponentValidator.Validate(input, outputValidation);

            //Complex inputs
            ValidateSupplyVdd();
            ValidateSupplyVio();
            // This must come before ValidateOffsetErrorValue and ValidateOpenDetect, which read
            // the InputRange it writes.
            ValidateInputRange();

            //Simple inputs
            ValidateOversamplingRatio();
            // This writes PhaseDelayRegister, which ValidateCnvstFrequency reads next, so these
            // two calls must stay in this order.
            ValidatePhaseDelayValue();
            // This step sets the busyTime field only when phase delay calibration is on with the
            // internal clock. ValidateAutoStandby then reads busyTime, which stays zero when this
            // call did not set it.
            ValidateCnvstFrequency();
            ValidateInputFrequency();
            ValidateGainErrorCalibration();
            ValidateOffsetErrorValue();
            ValidateOsPadding();
            ValidateAutoStandby();
            // The CRC words are checked only when CRC is active, and the CRC checks never set
            // Checked or Valid flags; they only add errors and messages.
            if (input.Crc.Active) ValidateCrc();
            ValidateOpenDetect();


            //General error validation
            outputValidation.AllInputsValid = ((errors == 0) && validRcComponents) ? true : false;
            return outputValidation;
        }

        #endregion IInputValidator

        #region Complex input validation

        private void ValidateSupplyVdd()
        {
            outputValidation.SupplyVdd.Checked = true;
            // Both bounds are inclusive, so exactly 4.75 V or 5.25 V passes.
            if (input.SupplyVdd < 4.75 || input.SupplyVdd > 5.25)
            {
                errors++;
                outputValidation.SupplyVdd.ErrorMessage = "Range for Supply: 4.75V < VDD < 5.25V";
            }
            else outputValidation.SupplyVdd.Valid = true;
        }

        private void ValidateSupplyVio()
        {
            outputValidation.SupplyVio.Checked = true;
            // VIO accepts 1.71 V to 5.25 V inclusive, which is a wider window than VDD.
            if (input.SupplyVio < 1.71 || input.SupplyVio > 5.25)
            {
                errors++;
                outputValidation.SupplyVio.ErrorMessage = "Range for Supply: 1.71V < VIO < 5.25V";
            }
            else outputValidation.SupplyVio.Valid = true;
        }

        private void ValidateInputRange()
        {
            double parsedDouble = 0;
            bool parsed = false;
            //Parse double number from input range key and store it in input range
            parsed = DictionariesAd7606C_16.inputRange.TryGetValue(input.InputRangeKey, out parsedDouble);
            // An unknown key throws here rather than adding to errors, so Validate returns no
            // result for it.
            if (!parsed) throw new System.ArgumentOutOfRangeException("InputRangeKey");
            input.InputRange = parsedDouble;

            //Use input range key to determine type of range selected
            if (input.InputRangeKey.Substring(0, 4) == "SE ±") input.InputRangeType = CommonTypes.RangeType.SEB;
            else if (input.InputRangeKey.Substring(0, 4) == "SE 0") input.InputRangeType = CommonTypes.RangeType.SEU;
            else if (input.InputRangeKey.Substring(0, 6) == "Diff ±") input.InputRangeType = CommonTypes.RangeType.DIFF;

            //Validate range type
            if (input.InputRangeType == RangeType.DIFF) ValidateInputSignalDifferential();
            else if (input.InputRangeType == RangeType.SEB || input.InputRangeType == RangeType.SEU) ValidateInputSignalSingleEnded();
        }

        private void ValidateInputSignalDifferential()
        {
            // These ±1 V common-mode limits stay in force when the range matches none of the
            // listed spans.
            double Vdiff_CM_min = -1;
            double Vdiff_CM_max = 1;
            //Validate both amplitude and common mode signals

            outputValidation.InputSignal.Checked = true;
            outputValidation.InputSignal.Valid = false;

            //Set valid parameters for specific differential range selection
            if (input.InputRangeType == RangeType.DIFF)
            {
                // The spans are compared by exact double equality, so only table values equal to
                // these literals pick their window; InputRange 10, for example, allows a common
                // mode from -6 V to 7 V.
                if (input.InputRange == 20)
                {
                    Vdiff_CM_max = 10;
                    Vdiff_CM_min = -10;
                }
                else if (input.InputRange == 12.5)
                {
                    Vdiff_CM_max = 7.8;
                    Vdiff_CM_min = -7.8;
                }
                else if (input.InputRange == 10)
                {
                    Vdiff_CM_max = 7;
                    Vdiff_CM_min = -6;
                }
                else if (input.InputRange == 5)
                {
                    Vdiff_CM_max = 5;
                    Vdiff_CM_min = -3;
                }
            }

            //Validate that:
            //  the amplitude is a positive number
            //  the amplitude is smaller than max amplitude
            //  the Common Mode is in its signal swing capacity.
            if (input.VdiffAmp <= 0)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "VdiffAmp " + input.VdiffAmp + " V has to be positive number.";

            }
            else if (input.VdiffAmp > input.InputRange)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "VdiffAmp " + input.VdiffAmp + " V is greater than Max VdiffAmp of " + input.InputRange + "V";
            }
            else if (input.VdiffCommonMode < Vdiff_CM_min || input.VdiffCommonMode > Vdiff_CM_max)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Diff Common Mode voltage level can range from " + Vdiff_CM_min + " V to " + Vdiff_CM_max + " V.";
            }
            else outputValidation.InputSignal.Valid = true;
        }

        private void ValidateInputSignalSingleEnded()
        {
            //Validate specific single ended signal constrains.
            double vin_pos, vin_pos_min, vin_neg, min_vin_neg, vdiff_min_out, max_input_range;
            double min_vin_neg_out = 0;
            double max_vin_neg_out = 0;

            outputValidation.InputSignal.Checked = true;
            outputValidation.InputSignal.Valid = false;

            //Determine max and min voltages for vin+,vin-,vdiff_min and max_input_range
            vin_pos = input.VinpAmp + input.VinpOffset;
            vin_pos_min = (-1.0) * input.VinpAmp + input.VinpOffset;
            min_vin_neg = vin_neg = input.VinmOffset;

            max_input_range = input.InputRange;
            // A bipolar single-ended range lets the difference go down to minus the range, while a
            // unipolar range allows nothing below 0 V.
            vdiff_min_out = (input.InputRangeType == RangeType.SEB) ? -1 * input.InputRange : 0;

            //Set valid parameters for specific single ended supported range
            if (input.InputRangeType == RangeType.SEB)
            {
                // A range that is not listed leaves both Vin- limits at 0, so only a Vin- offset
                // of exactly 0 V passes.
                if (input.InputRange == 12.5)
                {
                    max_vin_neg_out = 1.6;
                    min_vin_neg_out = -1;
                }
                else if (input.InputRange == 10)
                {
                    max_vin_neg_out = 1.9;
                    min_vin_neg_out = -0.6;
                }
                else if (input.InputRange == 6.25)
                {
                    max_vin_neg_out = 2.5;
                    min_vin_neg_out = -0.4;
                }
                else if (input.InputRange == 5)
                {
                    max_vin_neg_out = 2.7;
                    min_vin_neg_out = -0.1;
                }
                else if (input.InputRange == 2.5)
                {
                    max_vin_neg_out = 3;
                    min_vin_neg_out = -0.05;
                }
            }
            else if (input.InputRangeType == RangeType.SEU)
            {

                if (input.InputRange == 12.5)
                {
                    max_vin_neg_out = 1.2;
                    min_vin_neg_out = -6.5;
                }
                else if (input.InputRange == 10)
                {
                    max_vin_neg_out = 1.7;
                    min_vin_neg_out = -4.9;
                }
                else if (input.InputRange == 5)
                {
                    max_vin_neg_out = 4;
                    min_vin_neg_out = -2.3;
                }
            }

            //Validate that:
            // the amplitude is a positive number
            // the input range is bigger than the amplitude
            // the differential max input signal is smaller than the select differential range
            // the differential min input signal is smaller than the select differential range
            // the negative min offset is not too high for the selected range.
            if (input.VinpAmp <= 0)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin+ Amp " + input.VinpAmp + " V has to be positive number.";
            }
            else if (input.VinpAmp > max_input_range)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin+ Amp " + input.VinpAmp + " V is greater than max differential of " + max_input_range + "V";
            }
            else if (vin_pos - vin_neg > max_input_range)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " + (vin_pos - vin_neg) + " V is greater than max differential of " + max_input_range + "V";
            }
            else if (vin_pos_min - vin_neg < vdiff_min_out)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " + (vin_pos_min - vin_neg) + " V is less than min differential of " + vdiff_min_out + "V";
            }
            else if (min_vin_neg > max_vin_neg_out)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset + " V is greater than max Vin- Offset of " + max_vin_neg_out + "V";
            }
            else if (vin_neg < min_vin_neg_out)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset + " V is less than min Vin- Offset of " + min_vin_neg_out + "V";
            }
            else outputValidation.InputSignal.Valid = true;
        }

        private void ValidateCnvstFrequency()
        {
            outputValidation.CnvstFrequency.Checked = true;
            // The accepted range is 1 Hz to 1 MHz inclusive, which the message quotes as 1000 kHz.
            if (input.CnvstFrequency < 1 || input.CnvstFrequency > 1000 * 1000)
            {
                errors++;
                outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency has to be larger than" + 1 + " Hz and smaller than " + 1000 + " kHz.";
            }
            //if Phase delay calibration is enabled and no external clock needs to be validated
            else if (input.PhaseDelayCalibration && input.OsClockExternal == false)
            {
                //Check that Throughput for a given OSR including Phase Delay is smaller than new cnvst.
                busyTime = (1E-06 * (input.PhaseDelayRegister + (input.OversamplingRatio - 1))) + 1E-06;
                // Busy time is 1 µs per phase-delay register step and per extra oversample, plus 1
                // µs, and 500 ns is added before inverting. For example, register 10 with OSR 4
                // gives 14 µs and a limit of 1/14.5 µs ≈ 69 kHz.
                double maxThroughput = (1 / (busyTime + 500E-09)); //Maximum Throughput depending on OSR value and Phase delay is approx. 800ksps.

                if (input.CnvstFrequency > maxThroughput)
                {
                    errors++;
                    // Only the suggested remedy differs here, because with OSR 1 the ratio adds
                    // nothing to the busy time.
                    if (input.OversamplingRatio == 1)
                    {
                        outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency is higher than max Throughput (" + (maxThroughput / 1000).ToString("0..#") + " kHz)." + System.Environment.NewLine + "Choose lower value of Cnvst Frequency or decrease Phase Delay Value.";
                    }
                    else
                    {
                        outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency is higher than max Throughput (" + (maxThroughput / 1000).ToString("0..#") + " kHz)." + System.Environment.NewLine + "Choose lower value of Cnvst Frequency or decrease lower Oversampling Ratio or Phase Delay Value.";
                    }
                }
                else outputValidation.CnvstFrequency.Valid = true;
            }
        }

        private void ValidateInputFrequency()
        {
            outputValidation.InputFrequency.Checked = true;

            if (input.OsClockExternal == false)
            {
                //Internal clock
                //Check that the input frequency is positive and smaller than fs/2.
                if (input.InputFrequency < 0.1 || input.InputFrequency > input.CnvstFrequency / 2)
                {
                    errors++;
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than 0.1 Hz and smaller than " + (input.CnvstFrequency / 1000 / 2) + " kHz (Fs/2)." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else outputValidation.InputFrequency.Valid = true;
            }
            else
            {
                //External clock applied
                //Maximum input frequency depends on external clock frequency and OSR.
                double maximumFrequency = input.CnvstFrequency / (2 * input.OversamplingRatio);
                // With an external clock the rate is also divided by OSR, so 1 MHz with OSR 4
                // allows up to 125 kHz.
                if (input.InputFrequency < 0.1 || input.InputFrequency > maximumFrequency)
                {
                    errors++;
                    outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than " + (0.1) + " Hz and smaller than " + (maximumFrequency) + " Hz (Fextclk/(2*OSR))." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else outputValidation.InputFrequency.Valid = true;
            }
        }

        private void ValidateOversamplingRatio()
        {
            outputValidation.OversamplingRatio.Checked = true;
            // OSR 1 and the external clock need no throughput check and are valid.
            if (input.OversamplingRatio != 1 && input.OsClockExternal == false)
            {
                //Check that Throughput for a given OSR is smaller than new cnvst.
                double busyTime = (1E-06 * (input.OversamplingRatio - 1)) + (5.5E-07) + (input.OsPadding * 7.812E-08 * input.OversamplingRatio);
                // This busy time is a local value that does not update the busyTime field, so the
                // auto-standby check never sees it. It adds 1 µs per extra oversample, 550 ns, and
                // 78.12 ns per padding step per oversample. OSR 4 with padding 0 gives 3.55 µs and
                // a limit of 1/4.05 µs ≈ 247 kHz, while padding 15 raises it to about 8.24 µs, or
                // roughly 114 kHz.
                double maxThroughput = (1 / (busyTime + 500E-09)); //Maximum Throughput depending on OSR value and Phase delay is approx. 800ksps.

                // OsPadding is used here before ValidateOsPadding checks that it lies in 0..15.
                if (input.CnvstFrequency > maxThroughput)
                {
                    errors++;
                    outputValidation.OversamplingRatio.ErrorMessage = "Cnvst frequency is higher than max Throughput (" + (maxThroughput / 1000).ToString("0..#") + " kHz)." + System.Environment.NewLine + "Choose lower value of Cnvst Frequency or choose a lower Oversampling Ratio.";
                }
                else outputValidation.OversamplingRatio.Valid = true;
            }
            else outputValidation.OversamplingRatio.Valid = true;
        }

        private void ValidateGainErrorCalibration()
        {
            outputValidation.GainErrorCalibration.Checked = true;

            //Check If Gain error calibration is enabled
            if (input.GainErrorCalibration)
            {
                input.GainErrorCalibration = true;

                //While Gain error calibration is enabled, a maximum total resistance of 1024*0xFFFF = 65536 Ohms is supported by the chip.
                if (input.FilterOrder == FilterOrders.SecondOrder)
                {
                    //Validate that resistor R1 is smaller than the maximum supported value
                    if (input.ResistorR1 > 65536)
                    {
                        // A failure also marks ResistorR1 invalid with the same text, so the
                        // resistor field shows the problem too.
                        errors++;
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + 65536 + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        outputValidation.ResistorR1.ErrorMessage = "Maximum resistance of resistor R1 that can be compensated with Gain Error Calibration is " + 65536 + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower resistance for resistor R1.";
                        outputValidation.ResistorR1.Valid = false;
                    }
                    else outputValidation.GainErrorCalibration.Valid = true;
                }
                else if (input.FilterOrder == FilterOrders.ThirdOrder)
                {
                    //Validate that the sum of resistors R1 and R2 is smaller than the maximum supported value
                    if (input.ResistorR1 + input.ResistorR2 > 65536)
                    {
                        // The limit applies to the sum, so 40 kOhm plus 30 kOhm fails even though
                        // each resistor alone is below 65536 Ohms, and both resistor fields are
                        // marked.
                        errors++;
                        outputValidation.GainErrorCalibration.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + 65536 + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + 65536 + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
                        outputValidation.ResistorR1.Valid = false;
                        outputValidation.ResistorR2.ErrorMessage = "Maximum total resistance of resistors R1 and R2 that can be compensated with Gain Error Calibration is " + 65536 + " Ohms." + Environment.NewLine + "Disable Gain Error Calibration or select a lower total resistance for resistors R1 and R2.";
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
            //If Phase Delay Calibration selected
            if (input.PhaseDelayCalibration)
            {
                //Validate that the value is a number between the available range.
                if (input.PhaseDelayValue < 0 || input.PhaseDelayValue > 255 * 1E-06)
                {
                    // PhaseDelayValue is in seconds, so the accepted window is 0 to 255 µs
                    // inclusive.
                    errors++;
                    outputValidation.PhaseDelayValue.ErrorMessage = "Insert number between " + 0 + " and " + 255 + " us.";
                }
                else
                {
                    //While modifying the phase delay value, the user may insert values to fine grained. change that phase delay value in terms of the registers HEX value, using 1 us as "1" .
                    input.PhaseDelayRegister = (int)Math.Round(input.PhaseDelayValue / 1E-06);

                    //limit the register value to 255.
                    if (input.PhaseDelayRegister > 255)
                    {
                        // The value is rounded to whole microseconds, so 12.4 µs gives register
                        // 12, and this cap keeps a value at the top of the window from going past
                        // 255.
                        input.PhaseDelayRegister = 255;
                    }

                    outputValidation.PhaseDelayValue.Valid = true;
                }
            }
            else outputValidation.PhaseDelayValue.Valid = true;
        }

        private void ValidateOffsetErrorValue()
        {
            outputValidation.OffsetErrorValue.Checked = true;

            //If offset error calibration is selected
            if (input.OffsetErrorCalibration)
            {
                //Validate that the input value of offset voltage is in between the calibration range.
                double maxOffsetVoltage = (1 * (127) * (input.InputRange * 2)) / Math.Pow(2, (16)); //127 LSBs
                // The limits are 127 and -128 codes of a span of twice the range; for InputRange
                // 10 that is 127·20/65536 ≈ 38.76 mV and -128·20/65536 ≈ -39.06 mV.
                double minOffsetVoltage = (1 * (-128) * (input.InputRange * 2)) / Math.Pow(2, (16)); //-128 LSBs

                // Both limits are negated to match the register, which cancels the offset. For
                // that range the accepted value runs from -38.76 mV to +39.06 mV, and with the
                // bipolar LSB in the DC calculation this maps to register shifts from +127 down to
                // -128 codes.
                if (input.OffsetErrorValue < -maxOffsetVoltage || input.OffsetErrorValue > -minOffsetVoltage)
                {
                    errors++;
                    outputValidation.OffsetErrorValue.ErrorMessage = "Insert an offset voltage between " + (-maxOffsetVoltage * 1000).ToString("0..##") + " mV and " + (-minOffsetVoltage * 1000).ToString("0..##") + " mV.";
                }
                else outputValidation.OffsetErrorValue.Valid = true;
            }
            else outputValidation.OffsetErrorValue.Valid = true;
        }

        private void ValidateCrc()
        {
            //If serial interface
            if (input.Crc.Interface == CommonTypes.CrcInterface.Serial)
            {
                // Any line count other than Eight, Four or Two is treated as a single output line.
                if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Eight) ValidateSdo8();
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Four) ValidateSdo4();
                else if (input.Crc.NumberOfDoutLines == CrcNumberOfDoutLines.Two) ValidateSdo2();
                else ValidateSdo1();

                // Register data is checked only on the serial interface.
                ValidateRegisterData();
            }
            else ValidateParallel(); // if Parallel interface is used.
            return;
        }

        private void ValidateSdo8()
        {
            if (input.Crc.StatusAppend)
            {
                // Status append widens each serial word from 16 to 24 bits, and here each
                // over-limit word adds its own error.
                if (input.Crc.EightSdoA0 > 0xFFFFFF)
                {
                    errors++; outputValidation.Crc.Sdo8A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X");
                }

                if (input.Crc.EightSdoB0 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo8B.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.EightSdoC0 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo8C.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.EightSdoD0 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo8D.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.EightSdoE0 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo8E.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.EightSdoF0 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo8F.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.EightSdoG0 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo8G.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.EightSdoH0 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo8H.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }
            }
            else
            {
                if (input.Crc.EightSdoA0 > 0xFFFF) { errors++; outputValidation.Crc.Sdo8A.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.EightSdoB0 > 0xFFFF) { errors++; outputValidation.Crc.Sdo8B.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.EightSdoC0 > 0xFFFF) { errors++; outputValidation.Crc.Sdo8C.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.EightSdoD0 > 0xFFFF) { errors++; outputValidation.Crc.Sdo8D.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.EightSdoE0 > 0xFFFF) { errors++; outputValidation.Crc.Sdo8E.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.EightSdoF0 > 0xFFFF) { errors++; outputValidation.Crc.Sdo8F.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.EightSdoG0 > 0xFFFF) { errors++; outputValidation.Crc.Sdo8G.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.EightSdoH0 > 0xFFFF) { errors++; outputValidation.Crc.Sdo8H.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }
            }
        }

        private void ValidateSdo4()
        {
            if (input.Crc.StatusAppend)
            {
                // Words are grouped by output line, and one error is counted per line even when
                // both words on it are too large.
                if (input.Crc.FourSdoA0 > 0xFFFFFF || input.Crc.FourSdoA1 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.FourSdoB0 > 0xFFFFFF || input.Crc.FourSdoB1 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.FourSdoC0 > 0xFFFFFF || input.Crc.FourSdoC1 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.FourSdoD0 > 0xFFFFFF || input.Crc.FourSdoD1 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }
            }
            else
            {
                if (input.Crc.FourSdoA0 > 0xFFFF || input.Crc.FourSdoA1 > 0xFFFF) { errors++; outputValidation.Crc.Sdo4A.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.FourSdoB0 > 0xFFFF || input.Crc.FourSdoB1 > 0xFFFF) { errors++; outputValidation.Crc.Sdo4B.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.FourSdoC0 > 0xFFFF || input.Crc.FourSdoC1 > 0xFFFF) { errors++; outputValidation.Crc.Sdo4C.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.FourSdoD0 > 0xFFFF || input.Crc.FourSdoD1 > 0xFFFF) { errors++; outputValidation.Crc.Sdo4D.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }
            }
        }

        private void ValidateSdo2()
        {
            if (input.Crc.StatusAppend)
            {
                // Each of the two lines carries four words, and at most one error is counted per
                // line.
                if (input.Crc.TwoSdoA0 > 0xFFFFFF || input.Crc.TwoSdoA1 > 0xFFFFFF || input.Crc.TwoSdoA2 > 0xFFFFFF || input.Crc.TwoSdoA3 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }

                if (input.Crc.TwoSdoB0 > 0xFFFFFF || input.Crc.TwoSdoB1 > 0xFFFFFF || input.Crc.TwoSdoB2 > 0xFFFFFF || input.Crc.TwoSdoB3 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }
            }
            else
            {
                if (input.Crc.TwoSdoA0 > 0xFFFF || input.Crc.TwoSdoA1 > 0xFFFF || input.Crc.TwoSdoA2 > 0xFFFF || input.Crc.TwoSdoA3 > 0xFFFF) { errors++; outputValidation.Crc.Sdo2A.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }

                if (input.Crc.TwoSdoB0 > 0xFFFF || input.Crc.TwoSdoB1 > 0xFFFF || input.Crc.TwoSdoB2 > 0xFFFF || input.Crc.TwoSdoB3 > 0xFFFF) { errors++; outputValidation.Crc.Sdo2B.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }
            }
        }

        private void ValidateSdo1()
        {
            if (input.Crc.StatusAppend)
            {
                // A single line carries all eight words, so at most one error is counted here.
                if (input.Crc.OneSdoA0 > 0xFFFFFF || input.Crc.OneSdoA1 > 0xFFFFFF || input.Crc.OneSdoA2 > 0xFFFFFF || input.Crc.OneSdoA3 > 0xFFFFFF || input.Crc.OneSdoA4 > 0xFFFFFF || input.Crc.OneSdoA5 > 0xFFFFFF || input.Crc.OneSdoA6 > 0xFFFFFF || input.Crc.OneSdoA7 > 0xFFFFFF) { errors++; outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data with status append is 0x" + 0xFFFFFF.ToString("X"); }
            }
            else
            {
                if (input.Crc.OneSdoA0 > 0xFFFF || input.Crc.OneSdoA1 > 0xFFFF || input.Crc.OneSdoA2 > 0xFFFF || input.Crc.OneSdoA3 > 0xFFFF || input.Crc.OneSdoA4 > 0xFFFF || input.Crc.OneSdoA5 > 0xFFFF || input.Crc.OneSdoA6 > 0xFFFF || input.Crc.OneSdoA7 > 0xFFFF) { errors++; outputValidation.Crc.Sdo1A.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFF.ToString("X"); }
            }
        }

        private void ValidateParallel()
        {
            if (input.Crc.StatusAppend)
            {
                // Parallel words may use 32 bits with status append and 16 bits without, and one
                // error at most is counted for all eight words.
                if (input.Crc.Parallel0 > 0xFFFFFFFF || input.Crc.Parallel1 > 0xFFFFFFFF || input.Crc.Parallel2 > 0xFFFFFFFF || input.Crc.Parallel3 > 0xFFFFFFFF || input.Crc.Parallel4 > 0xFFFFFFFF || input.Crc.Parallel5 > 0xFFFFFFFF || input.Crc.Parallel6 > 0xFFFFFFFF || input.Crc.Parallel7 > 0xFFFFFFFF) { errors++; outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data with status append is 0x" + 0xFFFFFFFF.ToString("X"); }
            }
            else
            {
                if (input.Crc.Parallel0 > 0xFFFF || input.Crc.Parallel1 > 0xFFFF || input.Crc.Parallel2 > 0xFFFF || input.Crc.Parallel3 > 0xFFFF || input.Crc.Parallel4 > 0xFFFF || input.Crc.Parallel5 > 0xFFFF || input.Crc.Parallel6 > 0xFFFF || input.Crc.Parallel7 > 0xFFFF) { errors++; outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of parallel data is 0x" + 0xFFFF.ToString("X"); }
            }
        }

        /// <summary>
        /// Allows register data up to 16 bits and writes its message to the Crc.Parallel field.
        /// </summary>
        private void ValidateRegisterData()
        {
            //Maximum value of register data
            if (input.Crc.RegisterData > 0xFFFF) { errors++; outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of the register data is 0x" + 0xFFFF.ToString("X"); }
        }

        private void ValidateOsPadding()
        {
            //Validate that Padding is between 0 and 15
            outputValidation.OversamplingPadding.Checked = true;
            if (input.OsPadding > 15 || input.OsPadding < 0)
            {
                errors++;
                outputValidation.OversamplingPadding.ErrorMessage = "Insert value between " + 0 + " and " + 15 + ".";
            }
            else outputValidation.OversamplingPadding.Valid = true;
        }

        private void ValidateAutoStandby()
        {
            // This is computed even when auto-standby is off, but it is used only when
            // auto-standby is on. With busyTime at 0 it gives 1/1 µs = 1000 kHz; with 14 µs it
            // gives 1/15 µs ≈ 66.7 kHz, which Convert.ToInt32 rounds to 67.
            int autostandbyThroughput = Convert.ToInt32((1 / (((1E-6)) + busyTime)) / 1000);
            if (input.AutostandbyMode == true)
                if (input.CnvstFrequency > autostandbyThroughput * 1000)
                {
                    errors++;
                    // This reuses the CnvstFrequency field, replacing any message set there
                    // earlier, and leaves its Valid flag as it was.
                    outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency has to be less than " + autostandbyThroughput + "kHz in AutoStandBy Mode.";
                }
        }

        private void ValidateOpenDetect()
        {
            outputValidation.OpenDetectRegister.Checked = true;
            outputValidation.VoltageWhenOpen.Checked = true;

            //Validate that the register value is between 0x5 and 0xFF and that the voltage level is between the selected range.
            if (input.VoltageWhenOpen < -1 * input.InputRange || input.VoltageWhenOpen > input.InputRange)
            {
                errors++;
                outputValidation.VoltageWhenOpen.ErrorMessage = "Input voltage between " + (-1 * input.InputRange) + " V and " + input.InputRange + " V.";
            }
            else outputValidation.VoltageWhenOpen.Valid = true;
            // The register value must lie in 5..255 inclusive.
            if (input.OpenDetectRegister < 5 || input.OpenDetectRegister > 255)
            {
                errors++;
                outputValidation.OpenDetectRegister.ErrorMessage = "Input value between " + 5 + " and " + 255 + ".";
            }
            else outputValidation.OpenDetectRegister.Valid = true;
            // A pull-down other than 20 kOhm only sets a warning and is not counted as an error,
            // so it never makes the result invalid.
            if (input.OpenDetectPulldownResistor != 20000)
            {
                outputValidation.PulldownResistor.WarningMessage = "For proper Open Detect functionality, 20 kOhm RPD resistance is recommended.";
            }
        }

        #endregion Complex input validation
    }
}

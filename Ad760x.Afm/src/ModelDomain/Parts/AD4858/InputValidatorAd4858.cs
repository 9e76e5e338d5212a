/*
 * Checks a set of AD4858 inputs against fixed supply, signal, frequency, calibration and CRC
 * limits, and fills a new ConfigInputValidation with per-field Checked and Valid flags and error
 * or warning messages. Validate is the only public entry point. It stores the inputs and the
 * result object in fields, runs the external RC-component check, then calls the private checks in
 * a fixed order, and each failing check adds to a shared error counter. Some checks write derived
 * values back into the inputs (InputRange, InputRangeType, PhaseDelayRegister), so later checks
 * and the calculation classes depend on that order. The set counts as valid only when the counter
 * stays at zero and the RC check has passed.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.CommonTypes;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858
{
    /// <summary>
    /// Class for the logic of input validation for AD4858 Family.
    /// </summary>
    class InputValidatorAd4858 : IInputValidator //implements interface
    {
        /// <summary>
        /// Object for cross-part input validation involving R and C components.
        /// </summary>
        private ExternalRcComponentValidator externalRcComponentValidator;

        /// <summary>
        /// Object to manipulate input from GUI.
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// Object to manipulate output validation. 
        /// </summary>
        private ConfigInputValidation outputValidation;

        /// <summary>
        /// Counter for errors; 0 if no errors are found, greater then 0 for number of found errors.
        /// </summary>
        private int errors;

        /// <summary>
        /// New instance of AD4858 InputValidator.
        /// </summary>
        /// <param name="_externalRcComponentValidator"> Instance of ExternalRcComponentValidator class, used for cross-part validation.</param>
        public InputValidatorAd4858(ExternalRcComponentValidator _externalRcComponentValidator)
        {
            // Every Validate call on this instance reuses the same RC validator.
            this.externalRcComponentValidator = _externalRcComponentValidator;
        }

        /// <summary>
        /// Method that validates Ad4858 family of AFM ADCs.
        /// </summary>
        /// <param name="_configInputs">ConfigInput object used to pass ADC member values to Validate method.</param>
        /// <returns>ConfigInputValidation object that contains every validation information for GUI.</returns>
        public ConfigInputValidation Validate(ConfigInputs _configInputs) // implements interface method
        {
            // The helpers read and write this shared reference, so the derived values set below
            // land in the caller's own ConfigInputs object.
            this.input = _configInputs;
            // A new result object on each call keeps flags and messages from an earlier run from
            // carrying over.
            this.outputValidation = new ConfigInputValidation();

            // This runs before the counter is reset and reports only through its return value. It
            // fills fields of the same result object, but its failures never raise the counter.
            bool rcValidatorOutput = externalRcComponentValidator.Validate(this.input, this.outputValidation);

            // The counter lives in a field, so it must be reset on every call. Each failing check
            // then adds exactly one.
            this.errors = 0;

            // The supply checks only read inputs, so their order among themselves does not matter.
            // VCC and VEE each also test the VCC − VEE span, so a single bad span can add two
            // errors.
            this.ValidateSupplyVdd();
            this.ValidateSupplyVio();
            this.ValidateSupplyVddh();
            this.ValidateSupplyVddl();
            this.ValidateSupplyVcc();
            this.ValidateSupplyVee();

            // This must run before the offset check, which reads the InputRange and InputRangeType
            // set here. For an unknown range key it throws instead of recording an error.
            this.ValidateInputRange();
            // Errors are only counted and never stop the sequence. The input frequency and phase
            // delay checks therefore still divide by CnvstFrequency when this check has failed.
            this.ValidateCnvstFrequency();
            this.ValidateInputFrequency();

            // This writes PhaseDelayRegister, which the conversion-time calculation reads when
            // phase delay calibration is on.
            this.ValidatePhaseDelayValue();
            this.ValidateOffsetErrorValue();
            this.ValidateGainErrorValue();

            // When CRC is inactive, none of the CRC fields are examined or given messages.
            if (this.input.Crc.Active)
                this.ValidateCrc();

            // Because == binds tighter than &, this reads as (errors == 0) & rcValidatorOutput.
            // One failed check, or a failed RC check, makes the whole set invalid.
            this.outputValidation.AllInputsValid = this.errors == 0 & rcValidatorOutput ? true : false;

            return this.outputValidation;
        }

        /// <summary>
        /// Method that validates input SupplyVdd.
        /// </summary>
        private void ValidateSupplyVdd()
        {
            // Checked is set before the test, so the field is marked as examined whether it passes
            // or fails. The bounds themselves pass: 4.75 V and 5.25 V are both valid.
            this.outputValidation.SupplyVdd.Checked = true;
            if (this.input.SupplyVdd < 4.75 || this.input.SupplyVdd > 5.25)
            {
                this.errors += 1;
                this.outputValidation.SupplyVdd.ErrorMessage = "Range for Supply: 4.75V < VDD < 5.25V";
            }
            else //no error
                this.outputValidation.SupplyVdd.Valid = true;
        }

        /// <summary>
        /// Method that validates input SupplyVio.
        /// </summary>
        private void ValidateSupplyVio()
        {
            this.outputValidation.SupplyVio.Checked = true;
            // The bounds are inclusive, so 0.9 V and 5.25 V are both accepted.
            if (this.input.SupplyVio < 0.9 || this.input.SupplyVio > 5.25)
            {
                this.errors += 1;
                this.outputValidation.SupplyVio.ErrorMessage = "Range for Supply: 0.9V < VIO < 5.25V";
            }
            else //no error
                this.outputValidation.SupplyVio.Valid = true;
        }

        /// <summary>
        /// Method that validates input SupplyVddl.
        /// </summary>
        private void ValidateSupplyVddl()
        {
            // VDDL is tested only without the LDO and VDDH only with it. With the LDO on, VDDL is
            // marked checked but gets neither a Valid flag nor a message.
            this.outputValidation.SupplyVddl.Checked = true; // check for GUI
            if (!this.input.UseLdo) // if we not use LDO
            {
                if (this.input.SupplyVddl < 1.71 || this.input.SupplyVddl > 1.89)
                {
                    this.errors += 1;
                    this.outputValidation.SupplyVddl.ErrorMessage = "Range for Supply: 1.71V < VDDL < 1.89V";
                }
                else //no error
                    this.outputValidation.SupplyVddl.Valid = true;
            }
        }

        /// <summary>
        /// Method that validates input SupplyVddh.
        /// </summary>
        private void ValidateSupplyVddh()
        {
            this.outputValidation.SupplyVddh.Checked = true;
            // When the LDO is not used, VDDH stays checked with no Valid flag and no message.
            if (this.input.UseLdo) // if we use LDO
            {
                if (this.input.SupplyVddh < 2.2 || this.input.SupplyVddh > 5.25)
                {
                    this.errors += 1;
                    this.outputValidation.SupplyVddh.ErrorMessage = "Range for Supply: 2.2V < VDDH < 5.25V";
                }
                else //no error
                    this.outputValidation.SupplyVddh.Valid = true;
            }
        }

        /// <summary>
        /// Method that validates input SupplyVcc.
        /// </summary>
        private void ValidateSupplyVcc()
        {
            this.outputValidation.SupplyVcc.Checked = true;
            // VCC's own range is tested first. The span test runs only when VEE is also in its
            // range, so with VEE out of range VCC gets no Valid flag and no message here.
            if (this.input.SupplyVcc < 7.25 || this.input.SupplyVcc > 48)
            {
                this.errors += 1;
                this.outputValidation.SupplyVcc.ErrorMessage = "Range for Supply: " + 7.25.ToString() + "V < VCC < " + 48.0D.ToString() + "V";
            }
            else if (this.input.SupplyVee >= -40.75 && this.input.SupplyVee <= 0)
            {
                // Example: VCC 40 V with VEE −10 V gives a span of 50 V, above 48. VCC fails here,
                // and VEE fails the same test in ValidateSupplyVee, so two errors are added.
                if (this.input.SupplyVcc - this.input.SupplyVee < 0 || this.input.SupplyVcc - this.input.SupplyVee > 48)
                {
                    this.errors += 1;
                    this.outputValidation.SupplyVcc.ErrorMessage = "Range for Supply Difference: " + 0.0D.ToString() + "V < VCC - VEE < " + 48.0D.ToString() + "V";
                }
                else //no error
                    this.outputValidation.SupplyVcc.Valid = true;
            }
        }

        /// <summary>
        /// Method that validates input SupplyVee.
        /// </summary>
        private void ValidateSupplyVee()
        {
            this.outputValidation.SupplyVee.Checked = true;
            // This mirrors ValidateSupplyVcc with one difference: when VCC is outside its own
            // range, the final else still marks VEE valid.
            if (this.input.SupplyVee < -40.75 || this.input.SupplyVee > 0.0)
            {
                this.errors += 1;
                this.outputValidation.SupplyVee.ErrorMessage = "Range for Supply: " + (-40.75).ToString() + "V < VEE < " + 0.0D.ToString() + "V";
            }
            else if (this.input.SupplyVcc >= 7.25 && this.input.SupplyVcc <= 48)
            {
                if (this.input.SupplyVcc - this.input.SupplyVee < 0 || this.input.SupplyVcc - this.input.SupplyVee > 48)
                {
                    this.errors += 1;
                    this.outputValidation.SupplyVee.ErrorMessage = "Range for Supply Difference: " + 0.0D.ToString() + "V < VCC - VEE < " + 48.0D.ToString() + "V";
                }
                else //no error
                    this.outputValidation.SupplyVee.Valid = true;
            }
            else //no errors
                this.outputValidation.SupplyVee.Valid = true;
        }

        ///<summary>
        ///Method that validates input InputRange.
        ///</summary>
        private void ValidateInputRange()
        {
            Double rangeValue = 0.0D;
            bool rangeFound = false;
            // A null key makes TryGetValue throw ArgumentNullException, and an unknown key throws
            // just below. In both cases Validate ends without returning a result.
            rangeFound = DictionariesAd4858.inputRange.TryGetValue(this.input.InputRangeKey, out rangeValue);
            if (!rangeFound) // if TryGetValue returns false
                throw new ArgumentOutOfRangeException(nameof(this.input.InputRangeKey));
            // The numeric range is written back into the inputs. "SoftSpan ±10" and "SoftSpan
            // 0->10" both give 10.
            this.input.InputRange = rangeValue;

            if (this.input.InputRangeKey.Substring(0, 10) == "SoftSpan ±" && this.input.SignalTypeKey.Substring(0, 6) == "Single")
                this.input.InputRangeType = RangeType.SEB;
            else if (this.input.InputRangeKey.Substring(0, 10) == "SoftSpan 0" && this.input.SignalTypeKey.Substring(0, 6) == "Single")
                this.input.InputRangeType = RangeType.SEU;
            else if (this.input.SignalTypeKey.Substring(0, 4) == "Diff")
                this.input.InputRangeType = RangeType.DIFF;
            else if (this.input.InputRangeKey.Substring(0, 10) == "SoftSpan 0" && this.input.SignalTypeKey.Substring(0, 9) == "Arbitrary")
                this.input.InputRangeType = RangeType.ARB_UN;
            else if (this.input.InputRangeKey.Substring(0, 10) == "SoftSpan ±" && this.input.SignalTypeKey.Substring(0, 9) == "Arbitrary")
                this.input.InputRangeType = RangeType.ARB;

            // The arbitrary types ARB and ARB_UN get no signal check, so InputSignal is neither
            // checked nor flagged for them.
            if (this.input.InputRangeType == RangeType.DIFF)
                this.ValidateInputDifferential();
            else if (this.input.InputRangeType == RangeType.SEB || this.input.InputRangeType == RangeType.SEU)
                this.ValidateInputSingleEnded();
        }

        /// <summary>
        /// Method for analysis of differential input signal.
        /// </summary>
        private void ValidateInputDifferential()
        {
            // Valid is cleared first so that only the final else can set it, even if an earlier
            // run on the same result object had set it.
            this.outputValidation.InputSignal.Checked = true;
            this.outputValidation.InputSignal.Valid = false;

            // The amplitude is split evenly around the common mode. VdiffAmp 10 V at a 2.5 V
            // common mode gives Vin+ 7.5 V and Vin− −2.5 V.
            Double dblVinpAmp = this.input.VdiffAmp / 2 + this.input.VdiffCommonMode;
            Double dblVinmAmp = (-1 * this.input.VdiffAmp / 2) + this.input.VdiffCommonMode;

            Double thresholdMax;
            // Each rail keeps 3.2 V of headroom. With VCC 15 V and VEE −15 V the pins must stay
            // within −11.8 V and 11.8 V, which the example above meets.
            Double thresholdMin = this.input.SupplyVee + 3.2;
            thresholdMax = this.input.SupplyVcc - 3.2;

            // Zero also fails. The branches are exclusive, so one call adds at most one error and
            // reports only the first failed condition.
            if (this.input.VdiffAmp <= 0) // differential amp must be positive number
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vdiff Amp " + this.input.VdiffAmp.ToString() + " V has to be positive number.";
            }
            else if (this.input.VdiffAmp > this.input.InputRange) // if selected input amp is greater then input ranges max value
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vdiff Amp " + this.input.VdiffAmp.ToString() + " V is greater than Max VdiffAmp of " + this.input.InputRange.ToString() + "V";
            }
            else if (dblVinpAmp > thresholdMax)
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vin+ and Vin- " + dblVinpAmp.ToString() + " V is greater than input buffer supply headroom limit (VCC – 3.2V) =" + thresholdMax.ToString() + "V";
            }
            else if (dblVinmAmp < thresholdMin)
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vin+ and Vin- " + dblVinpAmp.ToString() + " V is less than input buffer supply headroom limit (VEE + 3.2V) =" + thresholdMin.ToString() + "V";
            }
            else //no errors
                this.outputValidation.InputSignal.Valid = true;
        }

        /// <summary>
        /// Method for analysis of single-ended input signal.
        /// </summary>
        private void ValidateInputSingleEnded()
        {
            this.outputValidation.InputSignal.Checked = true;
            this.outputValidation.InputSignal.Valid = false;

            Double thresholdMin = this.input.SupplyVee + 3.2;
            Double thresholdMax = this.input.SupplyVcc - 3.2;
            // Vin+ swings VinpOffset ± VinpAmp, while Vin− is held at VinmOffset, so its maximum
            // and minimum are the same value.
            Double MaxP = this.input.VinpAmp + this.input.VinpOffset;
            Double MinP = (-1 * this.input.VinpAmp) + this.input.VinpOffset;
            Double MaxN, MinN;
            MaxN = MinN = this.input.VinmOffset;

            Double MaxDiff = this.input.InputRange;
            // Bipolar single-ended (SEB) allows Vin+ − Vin− down to −InputRange. Unipolar (SEU)
            // needs it to stay at or above 0.
            Double MinDiff = this.input.InputRangeType == RangeType.SEB ? -1 * this.input.InputRange : 0.0D;

            // Only the first failing test is reported. Example: SEU with a 10 V range, VinpAmp 5,
            // VinpOffset 5 and VinmOffset 0 gives MaxP 10 and MinP 0. The differentials 10 and 0
            // sit exactly on the limits and pass, and with VCC 15 V and VEE −15 V the headroom
            // tests pass as well.
            if (this.input.VinpAmp <= 0) // positive input signal should be non-negative
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vin+ Amp " + this.input.VinpAmp.ToString() + " V has to be positive number.";
            }
            else if (this.input.VinpAmp > MaxDiff) // if Input Signal Peak Amplitude set with max cha
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vin+ Amp " + this.input.VinpAmp.ToString() + " V is greater than max differential of " + MaxDiff.ToString() + "V";
            }
            else if (MaxP - MaxN > MaxDiff) // if Max differential voltage is not satisfied
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-)  " + (MaxP - MaxN).ToString() + " V is greater than max differential of " + MaxDiff.ToString() + "V";
            }
            else if (MinP - MinN < MinDiff) // if Min differential voltage is not satisfied
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-)  " + (MinP - MinN).ToString() + " V is less than min differential of " + MinDiff.ToString() + "V";
            }
            else if (MaxP > thresholdMax)
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vin+ " + MaxP.ToString() + " V is greater than input buffer supply headroom limit (VCC – 3.2V) =" + thresholdMax.ToString() + "V";
            }
            else if (MaxN > thresholdMax)
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vin- " + MaxN.ToString() + " V is greater than input buffer supply headroom limit (VCC – 3.2V) = " + thresholdMax.ToString() + "V";
            }
            else if (MinP < thresholdMin)
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vin+ " + MinP.ToString() + " V is less than input buffer supply headroom limit (VEE – 3.2V) = " + thresholdMin.ToString() + "V";
            }
            else if (MinN < thresholdMin)
            {
                this.errors += 1;
                this.outputValidation.InputSignal.ErrorMessage = "Vin- " + MinN.ToString() + " V is less than input buffer supply headroom limit (VEE – 3.2V)  " + thresholdMin.ToString() + "V";
            }
            else //no errors
                this.outputValidation.InputSignal.Valid = true;
        }

        /// <summary>
        /// Method that validates input CnvstFrequency.
        /// </summary>
        private void ValidateCnvstFrequency()
        {
            // Convert.ToInt32 rounds this to 707, which is stored as a double and compared in kHz
            // below. The Nap Mode warning therefore starts above 707000 Hz.
            Double dblMaxValue = Convert.ToInt32(706.7137809187278);

            this.outputValidation.CnvstFrequency.Checked = true;

            // The bounds are inclusive: 1 Hz and 1 MHz both pass.
            if (this.input.CnvstFrequency < 1.0D || this.input.CnvstFrequency > 1000000.0D)
            {
                this.errors += 1;
                this.outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency has to be larger than" + 1.0D.ToString() + " Hz and smaller than " + 1000.0D.ToString() + " kHz.";
            }
            // Runs even if the range check above failed and only warns; no Valid flag is ever set
            // in this method.
            if (this.input.NapMode)
                if (this.input.CnvstFrequency > dblMaxValue * 1000)
                {
                    this.outputValidation.CnvstFrequency.WarningMessage = "Nap Mode only provides power savings for Cnvst frequency less than " + dblMaxValue.ToString() + "kHz.";
                }
        }

        /// <summary>
        /// Method that validates input InputFrequency.
        /// </summary>
        private void ValidateInputFrequency()
        {
            this.outputValidation.InputFrequency.Checked = true;

            if (!this.input.OsClockExternal) // if we use Oversampling Clock
            {
                // The upper limit is half the conversion rate: at 1 MHz, inputs up to 500000 Hz
                // pass. Anything below 0.1 Hz fails too.
                if (this.input.InputFrequency < 0.1 || this.input.InputFrequency > this.input.CnvstFrequency / 2)
                {
                    this.errors += 1;
                    this.outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than 0.1 Hz and smaller than " + (this.input.CnvstFrequency / 2000).ToString() + " kHz (Fs/2)." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else // no errors
                    this.outputValidation.InputFrequency.Valid = true;
            }
            else // if we use External Clock
            {
                // With the external clock the limit is also divided by the oversampling ratio. At
                // 1 MHz with OSR 4 it is 125000 Hz.
                double dblLimit = this.input.CnvstFrequency / (2 * this.input.OversamplingRatio);
                if (this.input.InputFrequency < 0.1 || this.input.InputFrequency > dblLimit)
                {
                    this.errors += 1;
                    this.outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than " + (0.1).ToString() + " Hz and smaller than " + dblLimit.ToString() + " Hz (Fextclk/(2*OSR))." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
                }
                else // no errors
                    this.outputValidation.InputFrequency.Valid = true;
            }
        }

        /// <summary>
        /// Method that validates input PhaseDelayValue.
        /// </summary>
        private void ValidatePhaseDelayValue()
        {
            // Checked is set even when calibration is off; in that case the value is ignored and
            // marked valid below.
            this.outputValidation.PhaseDelayValue.Checked = true;
            if (this.input.PhaseDelayCalibration)
            {
                // The accepted window runs from one period of CnvstFrequency up to
                // OversamplingRatio periods. At 1 MHz with OSR 4 that is 1 µs to 4 µs. Values
                // below zero or above the top fail here, and values under one period fail the next
                // test.
                if (this.input.PhaseDelayValue < 0 || this.input.PhaseDelayValue > (1 / this.input.CnvstFrequency) * this.input.OversamplingRatio)
                {
                    this.errors += 1;
                    this.outputValidation.PhaseDelayValue.ErrorMessage = "Insert number between " + (1E+06 * (1 / this.input.CnvstFrequency)).ToString() + "uSec and " + (1E+06 * (1 / this.input.CnvstFrequency) * this.input.OversamplingRatio).ToString() + " uSec " +
                        "Or else increase Oversampling Ratio ";
                }
                else if (this.input.PhaseDelayValue < (1 / this.input.CnvstFrequency))
                {
                    this.errors += 1;
                    this.outputValidation.PhaseDelayValue.ErrorMessage = "Minimum phase that can be compensated is" + (1E+06 * (1 / this.input.CnvstFrequency)).ToString() + " uSec";
                }
                else // no errors
                {
                    // Delay in whole conversion periods: 3.4 µs at 1 MHz rounds to 3, then is
                    // capped to fit the 16-bit register.
                    this.input.PhaseDelayRegister = (int)Math.Round(this.input.PhaseDelayValue / (1 / this.input.CnvstFrequency));
                    // Math.Round defaults to round-half-to-even, so 2.5 periods become 2 and 3.5
                    // become 4 before this cap applies.
                    if (this.input.PhaseDelayRegister > ConstantsAd4858.phaseDelayRegisterMaxValue)
                        this.input.PhaseDelayRegister = ConstantsAd4858.phaseDelayRegisterMaxValue;

                    this.outputValidation.PhaseDelayValue.Valid = true;
                }
            }
            else // no warnings
                this.outputValidation.PhaseDelayValue.Valid = true;
        }

        /// <summary>
        /// Method that validates input OffsetErrorValue.
        /// </summary>
        private void ValidateOffsetErrorValue()
        {
            this.outputValidation.OffsetErrorValue.Checked = true;
            if (this.input.OffsetErrorCalibration) // if selected
            {
                Double thresholdMax, thresholdMin;
                // Unipolar types (SEU, ARB_UN) accept offsets from 0 upward, and the other types
                // are symmetric about zero. The step is twice InputRange over 2^20 codes. For a 10
                // V range the maximum is (2^19 − 1) × 20 / 2^20 ≈ 9.99998 V, and the bipolar
                // minimum is −2^19 × 20 / 2^20 = −10 V.
                if (this.input.InputRangeType == RangeType.SEU || this.input.InputRangeType == RangeType.ARB_UN)
                {
                    thresholdMax = (Math.Pow(2, 19) - 1) * (this.input.InputRange * 2) / Math.Pow(2, 20);
                    thresholdMin = 0;
                }
                else
                {
                    thresholdMax = (Math.Pow(2, 19) - 1) * (this.input.InputRange * 2) / Math.Pow(2, 20);
                    thresholdMin = -1 * Math.Pow(2, 19) * (this.input.InputRange * 2) / Math.Pow(2, 20);
                }
                if (this.input.OffsetErrorValue < thresholdMin || this.input.OffsetErrorValue > thresholdMax)
                {
                    this.errors += 1;
                    this.outputValidation.OffsetErrorValue.ErrorMessage = "Insert an offset voltage between " + (thresholdMin * 1000).ToString("0..##") + " mV and " + (thresholdMax * 1000).ToString("0..##") + " mV.";
                }
                else // no errors
                    this.outputValidation.OffsetErrorValue.Valid = true;
            }
            else // no errors
                this.outputValidation.OffsetErrorValue.Valid = true;
        }

        /// <summary>
        /// Method that validates input GainErrorValue.
        /// </summary>
        private void ValidateGainErrorValue()
        {
            this.outputValidation.GainErrorValue.Checked = true;
            if (this.input.GainErrorCalibration) // if selected
            {
                // The bounds are inclusive, so 0 and 1.99997 are both accepted. When calibration
                // is off the value is simply marked valid.
                if (this.input.GainErrorValue < 0 || this.input.GainErrorValue > 1.99997)
                {
                    this.errors += 1;
                    this.outputValidation.GainErrorValue.ErrorMessage = "Insert a Gain Error voltage between 0 and 1.99997%.";
                }
                else // no errors
                    this.outputValidation.GainErrorValue.Valid = true;
            }
            else // no errors
                this.outputValidation.GainErrorValue.Valid = true;
        }

        /// <summary>
        /// Method that validates input CRC.
        /// </summary>
        private void ValidateCrc()
        {
            // With InterfaceCheck set, only the register data is tested. Otherwise serial data and
            // the Or/Ur flags are tested first. None of the CRC checks set Checked or Valid; they
            // only add errors and messages.
            if (!this.input.Crc.InterfaceCheck)
            {
                this.ValidateSerialData();
                this.ValidateOrUr();
            }

            this.ValidateRegisterData();
        }

        /// <summary>
        /// Method that validates Or/Ur data input range.
        /// </summary>
        private void ValidateOrUr()
        {
            // Each of the eight Or/Ur inputs is tested on its own, so several can fail in one run,
            // each adding an error. Any value above 1 fails.
            if (this.input.Crc.OrUr0 > 1)
            {
                this.errors += 1;
                this.outputValidation.Crc.OrUr0.ErrorMessage = "Maximum value of Or/Ur data is 0x" + 1L.ToString("X");
            }
            if (this.input.Crc.OrUr1 > 1)
            {
                this.errors += 1;
                this.outputValidation.Crc.OrUr1.ErrorMessage = "Maximum value of Or/Ur data is 0x" + 1L.ToString("X");
            }
            if (this.input.Crc.OrUr2 > 1)
            {
                this.errors += 1;
                this.outputValidation.Crc.OrUr2.ErrorMessage = "Maximum value of Or/Ur data is 0x" + 1L.ToString("X");
            }
            if (this.input.Crc.OrUr3 > 1)
            {
                this.errors += 1;
                this.outputValidation.Crc.OrUr3.ErrorMessage = "Maximum value of Or/Ur data is 0x" + 1L.ToString("X");
            }
            if (this.input.Crc.OrUr4 > 1)
            {
                this.errors += 1;
                this.outputValidation.Crc.OrUr4.ErrorMessage = "Maximum value of Or/Ur data is 0x" + 1L.ToString("X");
            }
            if (this.input.Crc.OrUr5 > 1)
            {
                this.errors += 1;
                this.outputValidation.Crc.OrUr5.ErrorMessage = "Maximum value of Or/Ur data is 0x" + 1L.ToString("X");
            }
            if (this.input.Crc.OrUr6 > 1)
            {
                this.errors += 1;
                this.outputValidation.Crc.OrUr6.ErrorMessage = "Maximum value of Or/Ur data is 0x" + 1L.ToString("X");
            }
            if (this.input.Crc.OrUr7 > 1)
            {
                this.errors += 1;
                this.outputValidation.Crc.OrUr7.ErrorMessage = "Maximum value of Or/Ur data is 0x" + 1L.ToString("X");
            }
        }

        /// <summary>
        /// Method that validates Serial data input range.
        /// </summary>
        private void ValidateSerialData()
        {
            // Without oversampling, or with packet 0, each channel must fit in 0x0FFFFF (20 bits).
            // Oversampling with a nonzero packet allows up to 0xFFFFFF (24 bits). The channels A
            // to H report to Sdo80 to Sdo87, and each failure is counted separately.
            if ((!this.input.Crc.Oversampling) || (this.input.Crc.Oversampling && this.input.Crc.Packet == 0))
            {
                if (this.input.Crc.EightSdoA0 > 0x0FFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo80.ErrorMessage = "Maximum value of serial data is 0x" + 0x0FFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoB0 > 0x0FFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo81.ErrorMessage = "Maximum value of serial data is 0x" + 0x0FFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoC0 > 0x0FFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo82.ErrorMessage = "Maximum value of serial data is 0x" + 0x0FFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoD0 > 0x0FFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo83.ErrorMessage = "Maximum value of serial data is 0x" + 0x0FFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoE0 > 0x0FFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo84.ErrorMessage = "Maximum value of serial data is 0x" + 0x0FFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoF0 > 0x0FFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo85.ErrorMessage = "Maximum value of serial data is 0x" + 0x0FFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoG0 > 0x0FFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo86.ErrorMessage = "Maximum value of serial data is 0x" + 0x0FFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoH0 > 0x0FFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo87.ErrorMessage = "Maximum value of serial data is 0x" + 0x0FFFFFL.ToString("X");
                }
            }
            else // 32 bit mode
            {
                if (this.input.Crc.EightSdoA0 > 0xFFFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo80.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoB0 > 0xFFFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo81.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoC0 > 0xFFFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo82.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoD0 > 0xFFFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo83.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoE0 > 0xFFFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo84.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoF0 > 0xFFFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo85.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoG0 > 0xFFFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo86.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFFFFL.ToString("X");
                }
                if (this.input.Crc.EightSdoH0 > 0xFFFFFF)
                {
                    this.errors += 1;
                    this.outputValidation.Crc.Sdo87.ErrorMessage = "Maximum value of serial data is 0x" + 0xFFFFFFL.ToString("X");
                }
            }
        }

        /// <summary>
        /// Method that validates Register input range.
        /// </summary>
        private void ValidateRegisterData()
        {
            // Register data must fit in 16 bits, so 0xFFFF passes and 0x10000 fails. The message
            // goes to the Parallel entry.
            if (this.input.Crc.RegisterData > 0xFFFF)
            {
                this.errors += 1;
                this.outputValidation.Crc.Parallel.ErrorMessage = "Maximum value of the register data is 0x" + 0xFFFFL.ToString("X");
            }
        }
    }
}

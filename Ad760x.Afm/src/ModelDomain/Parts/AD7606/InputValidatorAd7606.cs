/*
 * Checks an AD7606 configuration field by field. Each check sets Checked on its entry in a
 * ConfigInputValidation and then sets either Valid or an error message, and every failure adds one
 * to a shared error counter. Validate resets this shared state, runs the private checks, and then
 * hands the same result object to the external RC component validator. The input-range check
 * writes the resolved numeric range and range type back into the ConfigInputs it was given, and
 * the signal check it calls reads those values from there.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606
{
    internal class InputValidatorAd7606 : IInputValidator
    {
        /// <summary>
        /// Checks the external resistors and capacitors; its pass flag is combined with this
        /// class's own error count.
        /// </summary>
        private ExternalRcComponentValidator externalRcComponentValidator;

        public InputValidatorAd7606(ExternalRcComponentValidator _externalRcComponentValidator)
        {
            this.externalRcComponentValidator = _externalRcComponentValidator;
        }

        /// <summary>
        /// The input and result of the current Validate call are kept in fields so that the private
        /// checks can share them without taking parameters.
        /// </summary>
        private ConfigInputs input;
        private ConfigInputValidation outputValidation;
        private int errors;

        #region Validate
        public ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            outputValidation = new ConfigInputValidation();
            // The counter lives on the instance, so it must be reset on every call or errors from
            // an earlier call would carry over.
            errors = 0;

            ValidateSupplyVdd();
            ValidateSupplyVio();
            // Sets input.InputRange from the key and then checks the input signal against it; an
            // unknown key throws instead of being recorded as an error.
            ValidateInputRange();
            ValidateOversamplingRatio();
            ValidateCnvstFrequency();
            ValidateInputFrequency();
            ValidateOversamplingRatio();

            // The RC validator receives the same result object and returns a pass flag of its own.
            bool resistorAndCapacitorsValidation = externalRcComponentValidator.Validate(input, outputValidation);
            // All inputs are valid only when no private check failed and the RC validator also
            // passed.
            outputValidation.AllInputsValid = errors == 0 && resistorAndCapacitorsValidation ? true : false;

            return outputValidation;
        }
        #endregion
        #region Private methods
        private void ValidateSupplyVdd()
        {
            outputValidation.SupplyVdd.Checked = true;
            // The bounds are inclusive, so exactly 4.75 V or 5.25 V passes.
            if (input.SupplyVdd < 4.75 || input.SupplyVdd > 5.25)
            {
                errors++;
                outputValidation.SupplyVdd.ErrorMessage = "Range for Supply: 4.75V < VDD < 5.25V";
            }
            else
                outputValidation.SupplyVdd.Valid = true;
        }

        private void ValidateSupplyVio()
        {
            outputValidation.SupplyVio.Checked = true;
            if (input.SupplyVio < 2.3 || input.SupplyVio > 5.25)
            {
                errors++;
                outputValidation.SupplyVio.ErrorMessage = "Range for Supply: 2.3V < VIO < 5.25V";
            }
            else
                outputValidation.SupplyVio.Valid = true;
        }

        private void ValidateInputRange()
        {
            double value = 0;
            bool isValid = false;
            // On a miss TryGetValue leaves value at 0, but the miss throws before value is used.
            isValid = DictionariesAd7606.inputRange.TryGetValue(input.InputRangeKey, out value);

            if (!isValid)
                throw new ArgumentOutOfRangeException("InputRangeKey");

            input.InputRange = value;
            // Every key in the AD7606 table maps to RangeType.SEB, so the type is set without a
            // lookup.
            input.InputRangeType = RangeType.SEB;

            ValidateInputSignalSingleEnded();
        }

        private void ValidateOversamplingRatio()
        {
            outputValidation.OversamplingRatio.Checked = true;
            // A ratio of 1 needs no throughput check and is valid.
            if (input.OversamplingRatio != 1)
            {
                // This uses the same conversion-time formula as ConversionTimeAd7606, plus 1 µs;
                // with a ratio of 4 it gives 19 µs + 1 µs = 20 µs, so maxFs is 50 kHz and a CNVST
                // frequency of 60 kHz fails.
                double convstPeriod = ((input.OversamplingRatio - 1) * 5e-6 + 4e-6);
                double maxFs = 1 / (convstPeriod + 1 / 1000000.0);
                if (input.CnvstFrequency > maxFs)
                {
                    errors++;
                    outputValidation.OversamplingRatio.ErrorMessage = "Cnvst frequency is higher than max Throughput (" + (maxFs / 1000).ToString("0..#") + " kHz)." + Environment.NewLine + "Choose lower value of Cnvst Frequency or choose a lower Oversampling Ratio.";
                }
                else
                    outputValidation.OversamplingRatio.Valid = true;
            }
            else
                outputValidation.OversamplingRatio.Valid = true;
        }

        /// <summary>
        /// Vin+ swings ±VinpAmp around VinpOffset while Vin- is a fixed level. Only the first rule
        /// that fails sets the message and adds to errors.
        /// </summary>
        private void ValidateInputSignalSingleEnded()
        {
            outputValidation.InputSignal.Checked = true;
            // The entry starts out invalid, so no error branch has to clear Valid.
            outputValidation.InputSignal.Valid = false;

            double vinpMax = input.VinpAmp + input.VinpOffset;
            double vinpMin = -1 * input.VinpAmp + input.VinpOffset;
            // Vin- is treated as a DC level, so its maximum and minimum are both its offset.
            double vinmMax = input.VinmOffset;
            double vinmMin = input.VinmOffset;
            double vinDiffMax = input.InputRange;
            double vinDiffMin = -1 * input.InputRange;

            double vinmOffsetMax = 0;
            double vinmOffsetMin = 0;

            // The Vin- offset limits depend on the range; a range other than 10 or 5 would leave
            // both limits at 0.
            if (input.InputRange == 10)
            {
                vinmOffsetMax = 1.9;
                vinmOffsetMin = -0.7;
            }
            else if (input.InputRange == 5)
            {
                vinmOffsetMax = 2.7;
                vinmOffsetMin = -0.1;
            }

            // The rules are checked in order: amplitude sign, amplitude against the range, the
            // differential maximum and minimum, then the Vin- offset limits. For example, on the
            // ±10 V range, VinpAmp 6 with VinpOffset 5 and VinmOffset 0 gives 11 − 0 = 11 > 10, so
            // the Vdiff message is the one reported.
            if (input.VinpAmp <= 0)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin+ Amp " + input.VinpAmp.ToString() + " V has to be positive number.";
            }
            else if (input.VinpAmp > vinDiffMax)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin+ Amp " + input.VinpAmp.ToString() + " V is greater than max differential of " + vinDiffMax.ToString() + "V";
            }
            else if (vinpMax - vinmMin > vinDiffMax)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " + (vinpMax - vinmMin).ToString() + " V is greater than max differential of " + vinDiffMax.ToString() + "V";
            }
            else if (vinpMin - vinmMin < vinDiffMin)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " + (vinpMin - vinmMin).ToString() + " V is less than min differential of " + vinDiffMin.ToString() + "V";
            }
            else if (vinmMax > vinmOffsetMax)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset.ToString() + " V is greater than max Vin- Offset of " + vinmOffsetMax.ToString() + "V";
            }
            else if (vinmMin < vinmOffsetMin)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset.ToString() + " V is less than min Vin- Offset of " + vinmOffsetMin.ToString() + "V";
            }
            else
                outputValidation.InputSignal.Valid = true;
        }

        private void ValidateCnvstFrequency()
        {
            outputValidation.CnvstFrequency.Checked = true;
            // Accepts 1 Hz to 200 kHz inclusive.
            if (input.CnvstFrequency < 1.0 || input.CnvstFrequency > 200000.0)
            {
                errors++;
                outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency has to be larger than " + (1).ToString() + " Hz and smaller than " + (200).ToString() + " kHz.";
            }
            else
                outputValidation.CnvstFrequency.Valid = true;
        }

        private void ValidateInputFrequency()
        {
            outputValidation.InputFrequency.Checked = true;
            // The input frequency must lie between 0.1 Hz and the Nyquist limit CnvstFrequency /
            // 2, so sampling at 200 kHz allows up to 100 kHz.
            if (input.InputFrequency < 0.1 || input.InputFrequency > input.CnvstFrequency / 2)
            {
                errors++;
                outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than 0.1 Hz and smaller than " + (input.CnvstFrequency / (2.0 * 1000)).ToString() + " kHz (Fs/2)." + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
            }
            else
                outputValidation.InputFrequency.Valid = true;
        }
        #endregion
    }
}

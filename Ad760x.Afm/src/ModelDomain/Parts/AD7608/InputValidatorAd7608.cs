/*
 * Checks one set of configuration inputs for this part and records, for each input, whether it was
 * checked, whether it passed and an error message. Validate resets the shared per-call fields and
 * runs each check in a fixed order. It then hands the same result object to the RC component
 * validator, and reports all inputs valid only when no check counted an error and that validator
 * also passed. The checks also write into the caller's ConfigInputs: the input-range check stores
 * the looked-up range and range type, and the input-signal check then reads them.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608
{
    internal class InputValidatorAd7608 : IInputValidator
    {
        //Sub-validators
        ExternalRcComponentValidator externalRcComponentValidator;
        
        //Inputs
        ConfigInputs input;

        //Outputs        
        ConfigInputValidation outputValidation;

        /// <summary>
        /// Count of failed checks for the current Validate call; any non-zero value makes
        /// AllInputsValid false.
        /// </summary>
        int errors;

        public InputValidatorAd7608(ExternalRcComponentValidator _externalRcComponentValidator)
        {            
            externalRcComponentValidator = _externalRcComponentValidator;
        }


        public ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            outputValidation = new ConfigInputValidation();
            // The fields are reset here, so results and the error count never carry over from an
            // earlier call on the same instance.
            errors = 0;

            ValidateSupplyVdd();
            ValidateSupplyVio();
            // This check must run before any use of input.InputRange, because it is what fills
            // that value from the range key; an unknown key throws here, after the supply checks
            // have already written their results.
            ValidateInputRange();
            ValidateOversamplingRatio();
            ValidateCnvstFrequency();
            ValidateInputFrequency();

            // The sub-validator receives the same result object so it can add its own entries; its
            // return value is combined with the local error count below.
            bool rcComponentsValid = externalRcComponentValidator.Validate(input,outputValidation);

            outputValidation.AllInputsValid = errors == 0 && rcComponentsValid;

            return outputValidation;
        }

        void ValidateSupplyVdd()
        {
            outputValidation.SupplyVdd.Checked = true;
            // The bounds are inclusive: exactly 4.75 or 5.25 passes.
            if (input.SupplyVdd < 4.75 || input.SupplyVdd > 5.25)
            {
                errors++;
                outputValidation.SupplyVdd.ErrorMessage = "Range for Supply: 4.75V < VDD < 5.25V";
            }
            else
                outputValidation.SupplyVdd.Valid = true;
        }

        void ValidateSupplyVio()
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

        void ValidateInputRange()
        {
            double parsedValue = 0;
            bool convertedToDouble = false;

            // The label chosen by the user becomes its numeric range, e.g. "SE ±10" becomes 10.
            convertedToDouble = DictionariesAd7608.inputRange.TryGetValue(input.InputRangeKey, out parsedValue);
            if (!convertedToDouble)
                throw new ArgumentOutOfRangeException("InputRangeKey");

            input.InputRange = parsedValue;

            input.InputRangeType = CommonTypes.RangeType.SEB;
            ValidateInputSignalSingleEnded();
        }

        void ValidateOversamplingRatio()
        {
            outputValidation.OversamplingRatio.Checked = true;
            // A ratio of 1 passes with no throughput check; any other ratio is valid only if the
            // CNVST frequency fits the time that one oversampled frame needs.
            outputValidation.OversamplingRatio.Valid = input.OversamplingRatio == 1;
            if(input.OversamplingRatio != 1)
            {
                double maxCnvstFrequency;
                // For a ratio of 4: 5 µs × 3 + 4 µs = 19 µs, plus 1 µs gives 20 µs per frame, so
                // the limit is 50 kHz and a 60 kHz CNVST frequency fails.
                double variableTime = 5e-6 * (input.OversamplingRatio - 1) + 4e-6;

                maxCnvstFrequency = 1 / (variableTime + 1e-6);

                if (input.CnvstFrequency > maxCnvstFrequency)
                {
                    errors++;
                    outputValidation.OversamplingRatio.ErrorMessage = "Cnvst frequency is higher than max Throughput (" + (maxCnvstFrequency / 1000).ToString("0..#") + " kHz)." + Environment.NewLine + 
                        "Choose lower value of Cnvst Frequency or choose a lower Oversampling Ratio.";
                }
                else
                    outputValidation.OversamplingRatio.Valid = true;
            }           
        }

        /// <summary>
        /// Checks the single-ended input signal against the selected range; only the first failing
        /// condition is reported, and the signal is valid only if none fails.
        /// </summary>
        void ValidateInputSignalSingleEnded()
        {
            double VIP;
            double VIPLow;
            double VIN;
            double vinmOffsetMax = 0, vinmOffsetMin = 0;
            double valueToCheck1 = 0;
            double vinDiffMax = 0;

            outputValidation.InputSignal.Checked = true;
            outputValidation.InputSignal.Valid = false;

            // VIP and VIPLow are the peak and trough of Vin+ (offset ± amplitude); Vin- is treated
            // as a constant offset.
            VIP = input.VinpAmp + input.VinpOffset;
            VIPLow = (-1 * input.VinpAmp) + input.VinpOffset;
            valueToCheck1 = VIN = input.VinmOffset;
            vinDiffMax = input.InputRange;

            // The allowed Vin- offset window depends on the range; for any range other than 10 or
            // 5, both bounds stay 0.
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

            // Example with range 10, amplitude 4, Vin+ offset 3 and Vin- 0: the peak difference 7
            // ≤ 10, the trough difference -1 ≥ -10, and 0 lies in [-0.7, 1.9], so the signal is
            // valid.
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
            else if (VIP - VIN > vinDiffMax)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " + (VIP - VIN).ToString() + " V is greater than max differential of " + vinDiffMax.ToString() + "V";
            }
            else if (VIPLow - VIN < vinDiffMax * -1)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vdiff (Vin+-Vin-) " + (VIPLow - VIN).ToString() + " V is less than min differential of " + (vinDiffMax * -1).ToString() + "V";
            }
            else if (valueToCheck1 > vinmOffsetMax)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset.ToString() + " V is greater than max Vin- Offset of " + vinmOffsetMax.ToString() + "V";
            }
            else if (VIN < vinmOffsetMin)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage = "Vin- Offset " + input.VinmOffset.ToString() + " V is less than min Vin- Offset of " + vinmOffsetMin.ToString() + "V";
            }
            else
                outputValidation.InputSignal.Valid = true;
        }

        void ValidateCnvstFrequency()
        {
            outputValidation.CnvstFrequency.Checked = true;
            // The accepted CNVST frequency is 1 Hz to 200 kHz inclusive.
            if (input.CnvstFrequency < 1 || input.CnvstFrequency > 200e3)
            {
                errors++;
                outputValidation.CnvstFrequency.ErrorMessage = "Cnvst frequency has to be larger than " + 1.ToString() + " Hz and smaller than " + 200.ToString() + " kHz.";
            }
            else
                outputValidation.CnvstFrequency.Valid = true;
        }

        void ValidateInputFrequency()
        {
            outputValidation.InputFrequency.Checked = true;
            // The upper limit is half the CNVST frequency, e.g. 100 kHz at a 200 kHz CNVST; this
            // uses the CNVST value even if its own check just failed.
            if (input.InputFrequency < 0.1 || input.InputFrequency > input.CnvstFrequency / 2)
            {
                errors++;
                outputValidation.InputFrequency.ErrorMessage = "Input signal frequency has to be larger than 0.1 Hz and smaller than " + (input.CnvstFrequency / 2000).ToString() + " kHz (Fs/2)." + Environment.NewLine +
                    "To evaluate DC input signals, go to DC Histogram tab.";
            }
            else
                outputValidation.InputFrequency.Valid = true;
        }
    }
}

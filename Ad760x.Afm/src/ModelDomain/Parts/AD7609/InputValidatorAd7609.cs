/*
 * Checks a configuration field by field. Each check writes a Checked flag into the matching entry
 * of a ConfigInputValidation, sets Valid on success or an error message on failure, and counts
 * failures. Validate also resolves the input range key into InputRange and sets InputRangeType on
 * the ConfigInputs it receives, so it changes its argument. The overall result is valid only when
 * no check failed and the injected RC component validator, which writes into the same result
 * object, also returns true. State lives in fields that are reset at the start of each Validate
 * call.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609
{
    internal class InputValidatorAd7609 : IInputValidator
    {
        /// <summary>
        /// RC component checks are delegated to this validator, which the caller supplies.
        /// </summary>
        private ExternalRcComponentValidator externalRcComponentValidator;
        private ConfigInputs input;
        private ConfigInputValidation outputValidation;
        private int errors;


        public InputValidatorAd7609(ExternalRcComponentValidator _externalRcComponentValidator)
        {
            externalRcComponentValidator = _externalRcComponentValidator;
        }

        public ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            outputValidation = new ConfigInputValidation();
            // errors must restart at zero, because each private check only increments it.
            errors = 0;

            ValidateSupplyVdd();
            ValidateSupplyVio();

            // ValidateInputSignal  --  Part of ValidateInputRange()
            ValidateInputRange();

            ValidateOversamplingRatio();
            ValidateCnvstFrequency();
            ValidateInputFrequency();
            // The RC validator runs last, after InputRange has been resolved. Its result is
            // combined with the error count rather than added to it.
            bool externalRcComponentValidatorResult=externalRcComponentValidator.Validate(input, outputValidation);
            outputValidation.AllInputsValid = (errors == 0 && externalRcComponentValidatorResult);

            return outputValidation;
        }

        private void ValidateSupplyVdd()
        {
            // Checked marks the entry as examined whether or not it passes.
            outputValidation.SupplyVdd.Checked = true;
            // Values exactly at the limits pass; only values beyond 4.75 or 5.25 fail.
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
            Double tmpFGSRange = 0;
            bool ifSuccess = false;

            //Find corresponding value(FGS Range in [V] - maximum differential) for the inputRangeKey,
            //Then, modify the input(single ended) to differential
            //Save the Max FGS voltage range
            ifSuccess = DictionariesAd7609.inputRange.TryGetValue(input.InputRangeKey, out tmpFGSRange);
            // An unknown key throws rather than recording an error, so Validate ends without
            // returning a result.
            if (!ifSuccess)
                throw new ArgumentOutOfRangeException("InputRangeKey");
            else
                input.InputRange = tmpFGSRange;
            input.InputRangeType = CommonTypes.RangeType.DIFF;

            // The range has to be stored before this call, because the amplitude limit and the
            // common-mode limits are taken from it.
            ValidateInputSignalDifferential();
        }

        private void ValidateOversamplingRatio()
        {
            outputValidation.OversamplingRatio.Checked = true;

            //Throughput limit
            if (input.OversamplingRatio != 1)
            {
                // This is the conversion-time formula plus 1E-6. Ratio 4 gives 19E-6 + 1E-6 =
                // 20E-6, so a CNVST above 50 kHz fails. Ratio 1 is always accepted.
                double osClockTime = (input.OversamplingRatio - 1) * 5E-6 + 4E-6;
                double maxFrequency = 1 / (osClockTime + 1E-6);
                if (input.CnvstFrequency > maxFrequency)
                {
                    errors++;
                    outputValidation.OversamplingRatio.ErrorMessage =
                        "Cnvst frequency is higher than max Throughput (" + (maxFrequency / 1000).ToString("0..#") + " kHz)." +
                        Environment.NewLine + "Choose lower value of Cnvst Frequency or choose a lower Oversampling Ratio.";
                }
                else
                {
                    outputValidation.OversamplingRatio.Valid = true;
                }
            }
            else
            {
                outputValidation.OversamplingRatio.Valid = true;
            }



        }

        private void ValidateInputSignalDifferential()
        {
            double commonModeMax = -1;
            double commonModeMin = 1;
            // Valid is cleared first because only the success branch sets it.
            outputValidation.InputSignal.Checked = true;
            outputValidation.InputSignal.Valid = false;

            //Setting limits for Common Mode voltages depending on the Input Range
            if (input.InputRange == 20)
            {
                // Ranges 20 and 10 both allow common-mode levels from -5 to 5.
                commonModeMin = -5;
                commonModeMax = 5;
            }
            else if (input.InputRange == 10)
            {
                commonModeMin = -5;
                commonModeMax = 5;
            }

            //Validation
            if (input.VdiffAmp <= 0)
            {
                // The checks stop at the first failure, so at most one error is counted. The order
                // is a non-positive amplitude, then an amplitude above the range, then a common
                // mode outside the limits. An amplitude equal to the range passes.
                errors++;
                outputValidation.InputSignal.ErrorMessage =
                    "VdiffAmp " + input.VdiffAmp.ToString() + " V has to be positive number.";

            }
            else if (input.VdiffAmp > input.InputRange)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage =
                    "VdiffAmp " + input.VdiffAmp.ToString() + " V is greater than Max VdiffAmp of " + input.InputRange.ToString() + "V";
            }
            else if (input.VdiffCommonMode < commonModeMin || input.VdiffCommonMode > commonModeMax)
            {
                errors++;
                outputValidation.InputSignal.ErrorMessage =
                    "Diff Common Mode voltage level can range from " + commonModeMin.ToString() + " V to " + commonModeMax.ToString() + " V.";
            }
            else
            {
                outputValidation.InputSignal.Valid = true;
            }
        }

        private void ValidateCnvstFrequency()
        {
            outputValidation.CnvstFrequency.Checked = true;
            // CNVST from 1 to 200000 inclusive is accepted; the message gives the upper bound in
            // kHz.
            if (input.CnvstFrequency < 1 || input.CnvstFrequency > 200000)
            {
                errors++;
                outputValidation.CnvstFrequency.ErrorMessage =
                    "Cnvst frequency has to be larger than " + (1).ToString() + " and smaller than " + (200).ToString() + " kHz.";
            }
            else
            {
                outputValidation.CnvstFrequency.Valid = true;
            }
        }

        private void ValidateInputFrequency()
        {
            outputValidation.InputFrequency.Checked = true;
            // The input frequency must lie between 0.1 and half the CNVST frequency, both
            // inclusive, so a 200 kHz CNVST allows up to 100 kHz. This check runs even when the
            // CNVST check failed.
            if (input.InputFrequency < 0.1 || input.InputFrequency > (input.CnvstFrequency / 2))
            {
                errors++;
                outputValidation.InputFrequency.ErrorMessage =
                "Input signal frequency has to be larger than 0.1 Hz and smaller than "
                + (input.CnvstFrequency / (2 * 1000)).ToString() + " kHz (Fs/2)."
                + Environment.NewLine + "To evaluate DC input signals, go to DC Histogram tab.";
            }
            else
            {
                outputValidation.InputFrequency.Valid = true;
            }
        }
    }
}

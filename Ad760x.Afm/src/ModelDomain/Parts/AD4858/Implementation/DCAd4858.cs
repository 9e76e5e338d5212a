/*
 * Produces DC figures for one configuration. Calculate stores the inputs, then fills the gain and
 * offset register codes, the LSB size, and the offset, gain and INL errors expressed in LSBs.
 * CalculateGainReg and CalculateOffsetReg read the input field and write the output field that
 * Calculate sets, so they only work as steps inside Calculate.
 */
using System;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    internal class DCAd4858 : IDC
    {
        #region members
        private ConfigInputs input;
        private DCOutputs output;
        #endregion

        #region methods
        /// <summary>
        /// Calculate method.
        /// </summary>
        /// <param name="_configInputs">_input parameters of type ConfigInputs (defined in DataTransferObjects)</param>
        /// <returns>Returns output parameters of type DCOutputs (defined in DataTransferObjects/FunctionOutputs)</returns>
        public DCOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new DCOutputs();

            CalculateGainReg();
            CalculateOffsetReg();

            output.InputImpedance = 1e12;
            output.RefTC = 2;
            // A key containing "0->" marks a unipolar range whose span is InputRange; otherwise
            // the span is 2×InputRange. The span is divided by 2^20 without oversampling and 2^24
            // with it. Example: a bipolar 10 V range gives 20/1048576 ≈ 19.07 µV.
            if (input.InputRangeKey.Contains("0->"))
                output.LSB = input.OversamplingRatio == 1 ? input.InputRange / Math.Pow(2,20) : input.InputRange / Math.Pow(2, 24);
            else
                output.LSB = input.OversamplingRatio == 1 ? (2 * input.InputRange) / Math.Pow(2, 20) : (2 * input.InputRange) / Math.Pow(2, 24);
            // With the 19.07 µV LSB above, 0.1 mV is about 5.24 LSB.
            output.OffsetError = 0.0001 / output.LSB;                               // 0.1 mV
            // This is about 104.86 LSB on a 20-bit scale whatever the oversampling; SEU and ARB_UN
            // ranges halve it.
            output.GainError = 0.0001 * Math.Pow(2, 20);                            // 0.01% FSR -> LSB
            if (input.InputRangeType == RangeType.SEU || input.InputRangeType == RangeType.ARB_UN)
                output.GainError = output.GainError / 2.0;
            // The INL band is picked by exact equality of InputRange with the listed values; any
            // other range falls through to 15 µV.
            if (input.InputRange == 40.0)
                output.INL = 0.00016 / output.LSB;
            else if (input.InputRange == 25.0 || input.InputRange == 20.0)
                output.INL = 0.0001 / output.LSB;
            else if (input.InputRange == 12.5 || input.InputRange == 10.0)
                output.INL = 0.00005 / output.LSB;
            else if (input.InputRange == 6.25 || input.InputRange == 5.0)
                output.INL = 0.000025 / output.LSB;
            else
                output.INL = 0.000015 / output.LSB;
            output.Valid = true;
            return output;
        }

        /// <summary>
        /// Calculates the gain register.
        /// </summary>
        public void CalculateGainReg()
        {
            // Scales the gain so that 1.0 gives 32768, truncating the fraction; results above
            // 65535 (gain above about 2.0) are capped.
            output.GainRegisterValue = (int)(32768.0 * input.GainErrorValue);
            if (output.GainRegisterValue > 65535)                   // Check if gain is above max bit threshold
                output.GainRegisterValue = 65535;
        }

        /// <summary>
        /// Calculates the offset error register. 
        /// </summary>
        public void CalculateOffsetReg()
        {
            double maxOffsetMag;
            double minOffsetMag;
            // One LSB of a 20-bit bipolar span, used for both range types.
            double intermediate = (2.0 * input.InputRange) / Math.Pow(2, 20);
            int newOffsetError = (int)Math.Round(input.OffsetErrorValue / intermediate);

            // Unipolar: the code runs from 0 to 2^20 − 1 = 1048575, and offsets outside that range
            // clamp to the nearer end.
            if (input.InputRangeType == RangeType.SEU || input.InputRangeType == RangeType.ARB_UN)
            {
                maxOffsetMag = ((Math.Pow(2, 19) - 1) * (input.InputRange * 2)) / Math.Pow(2, 20);
                minOffsetMag = 0.0;
                output.VdiffMin = 0.0;
                output.VdiffMax = input.InputRange;
                if (input.OffsetErrorValue > maxOffsetMag)
                    output.OffsetRegisterValue = (int)Math.Pow(2, 20) - 1;
                else if (input.OffsetErrorValue < minOffsetMag)
                    output.OffsetRegisterValue = 0;
                else
                    output.OffsetRegisterValue = newOffsetError;
            }
            else
            {
                // Bipolar: the code is 20-bit two's complement. Too high clamps to 524287 and too
                // low to 524288, the most negative code. A negative offset is stored as 2^20 plus
                // the count; for example, −1 mV on a 10 V range rounds to −52 and is stored as
                // 1048524.
                maxOffsetMag = ((Math.Pow(2, 19) - 1) * (input.InputRange * 2)) / Math.Pow(2, 20);
                minOffsetMag = (-Math.Pow(2, 19) * (input.InputRange * 2)) / Math.Pow(2, 20);
                output.VdiffMin = -input.InputRange;
                output.VdiffMax = input.InputRange;
                if (input.OffsetErrorValue > maxOffsetMag)
                    output.OffsetRegisterValue = (int)Math.Pow(2, 19) - 1;
                else if (input.OffsetErrorValue < minOffsetMag)
                    output.OffsetRegisterValue = (int)Math.Pow(2, 19);
                else if (input.OffsetErrorValue < 0)
                    output.OffsetRegisterValue = (int)Math.Pow(2, 20) + newOffsetError;
                else
                    output.OffsetRegisterValue = newOffsetError;
            }
        }
        #endregion
    }
}

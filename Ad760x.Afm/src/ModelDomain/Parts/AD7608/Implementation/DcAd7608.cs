/*
 * Fills the DC outputs: fixed offset, INL, reference drift and input impedance figures, a gain
 * error from the divider the filter resistors form against 1000000, and the LSB size and
 * differential limits derived from the input range. Filter orders other than 0, 1 or 2 raise
 * ArgumentOutOfRangeException before any output is set.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    class DcAd7608 : IDC
    {
        private ConfigInputs input;
        private DCOutputs output;

        public DCOutputs Calculate(ConfigInputs _configInputs)
        {
            // Initialisation
            input = _configInputs;
            output = new DCOutputs();

            // Calculations
            var offsetGainError = (input.FilterOrder == 0)
                ? 0          // Filter order 0
                : (input.FilterOrder == 1)
                    ? input.ResistorR1 / (input.ResistorR1 + 1000000)  // Filter order 1
                    : (input.FilterOrder == 2)
                        ? (input.ResistorR1 + input.ResistorR2) / (input.ResistorR1 + input.ResistorR2 + 1000000)  // Filter order 2
                        : throw new ArgumentOutOfRangeException("FilterOrderKey");

            output.InputImpedance = 1000000;
            output.RefTC = 10;  // ppm/degC
            output.OffsetError = 3.5;
            // With a zero ratio a fixed 15 is used; otherwise R1 = 1000 at order 1 gives 1000 /
            // 1001000 × 2^17 ≈ 130.9.
            output.GainError = offsetGainError == 0 ? 15 : offsetGainError * Math.Pow(2, 17);
            output.INL = 2.5;
            // An input range of 10 gives 20 / 262144 ≈ 7.63e-5 per code.
            output.LSB = 2 * input.InputRange / Math.Pow(2, 18);
            output.VdiffMin = -input.InputRange;
            output.VdiffMax = input.InputRange;
            output.Valid = true;

            // Reset
            input = null;

            return output;
        }
    }
}

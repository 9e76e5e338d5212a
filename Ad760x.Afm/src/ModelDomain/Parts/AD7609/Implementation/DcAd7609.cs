/*
 * Fills the DC error figures for one configuration. Offset, INL and reference drift are fixed
 * values. The gain error depends on the external filter resistors. The code size and the input
 * span follow from the input range.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects;

using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    internal class DcAd7609 : IDC
    {
        private ConfigInputs input;
        private DataTransferObjects.FunctionOutputs.DCOutputs output;

        public DataTransferObjects.FunctionOutputs.DCOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;

            output = new DataTransferObjects.FunctionOutputs.DCOutputs();

            double gainMultiplier;

            // The gain multiplier is the divider ratio that the series filter resistance forms
            // with the fixed 1E6 input impedance. Filter orders other than 0, 1 or 2 throw.
            switch (input.FilterOrder)
            {
                case 0:
                    gainMultiplier = 0;
                    break;
                case 1:
                    gainMultiplier = (input.ResistorR1) / (input.ResistorR1 + 1E6);
                    break;
                case 2:
                    gainMultiplier = (input.ResistorR1 + input.ResistorR2) / (input.ResistorR1 + input.ResistorR2 + 1E6);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }

            output.InputImpedance = 1E6;  //Input impedance does not depend on the filter order. It is 1M for all cases.
            output.RefTC = 10;
            output.OffsetError = 3.5;
            // With no filter resistance the gain error is fixed at 15. Otherwise the ratio is
            // scaled by 2^17, so R1 = 1000 gives 1000 / 1001000 × 131072 ≈ 130.9.
            output.GainError = gainMultiplier == 0 ? 15 : gainMultiplier * Math.Pow(2, 17);
            output.INL = 2.5;
            // One code spans twice the range divided over 2^18 codes, so a range of 10 gives 20 /
            // 262144 ≈ 76.3E-6.
            output.LSB = 2 * input.InputRange / Math.Pow(2, 18);
            output.VdiffMin = -input.InputRange;
            output.VdiffMax = input.InputRange;
            output.Valid = true;
            input = null;
            return output;
        }
    }
}

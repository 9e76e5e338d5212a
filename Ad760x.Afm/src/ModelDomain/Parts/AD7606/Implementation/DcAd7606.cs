/*
 * Fills in the DC accuracy figures for an AD7606 configuration: fixed impedance, reference drift,
 * offset and INL values, plus a gain error taken from the external filter resistors and an LSB
 * size taken from the selected input range.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    internal class DcAd7606 : IDC
    {
        private ConfigInputs input;
        private DCOutputs output;

        public DCOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;

            output = new DCOutputs();

            double gainRatio;

            // gainRatio sets the external series resistance against the 1e6 Ω also reported as
            // InputImpedance: R1 alone for a first-order filter, R1 + R2 for second order, and any
            // other FilterOrder throws.
            switch (input.FilterOrder)
            {
                case 0:
                    gainRatio = 0;
                    break;
                case 1:
                    gainRatio = input.ResistorR1 / (input.ResistorR1 + 1e6);
                    break;
                case 2:
                    gainRatio = (input.ResistorR1 + input.ResistorR2) / (input.ResistorR1 + input.ResistorR2 + 1e6);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }

            output.InputImpedance = 1E6;
            output.RefTC = 10;
            output.OffsetError = 3;
            // With no filter the gain error is the fixed 8; otherwise the ratio is scaled by 2^15,
            // so R1 = 1 kΩ gives 1000 / 1001000 × 32768 ≈ 32.7.
            output.GainError = gainRatio == 0 ? 8 : gainRatio * Math.Pow(2, 15);
            output.INL = 0.5;
            // One LSB is the full bipolar span divided into 16 bits, so ±10 V gives 20 / 65536 ≈
            // 305 µV.
            output.LSB = (2 * input.InputRange) / Math.Pow(2, 16);
            output.VdiffMin = -input.InputRange;
            output.VdiffMax = input.InputRange;


            output.Valid = true;

            input = null;  // Released

            return output;
        }

    }
}

/*
 * Fills the AD7606B DC outputs: fixed error and impedance figures, then the LSB size and
 * differential span from the resolved input range, then gain and offset calibration values.
 * Calculate must run first, because it stores the inputs and creates the output that
 * CalculateGainReg and CalculateOffsetReg write into. CalculateOffsetReg also divides by the LSB
 * set there. Filter orders outside 0–2 throw ArgumentOutOfRangeException instead of giving a
 * result.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    class DcAd7606B : IDC
    {
        private ConfigInputs input;
        private DCOutputs output;
        public DCOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            // InputRange must already hold the resolved range, which InputValidatorAd7606B sets
            // from the range key. For ±5 V the LSB is 10 / 65536 ≈ 152.6 µV.
            output = new DCOutputs
            {
                InputImpedance = ConstantsAd7606B.inputImpedance,
                RefTC = ConstantsAd7606B.refTC,
                OffsetError = ConstantsAd7606B.offsetError,
                INL = ConstantsAd7606B.inl,
                LSB = 2 * input.InputRange / Math.Pow(2, ConstantsAd7606B.numberOfBits),
                VdiffMin = -input.InputRange,
                VdiffMax = input.InputRange
            };
            // Gain must come before offset only by convention. Offset, however, needs LSB, which
            // is filled in above.
            CalculateGainReg();
            CalculateOffsetReg();
            output.Valid = true;
            return output;
        }

        public void CalculateGainReg()
        {
            double gainCalculation;
            // With calibration on, the filter resistance is expressed in 1024 Ω register steps and
            // a fixed residual coefficient is used. Math.Round rounds halves to even, so 2560 Ω
            // (2.5 steps) gives register 2.
            if (input.GainErrorCalibration)
            {
                switch (input.FilterOrder)
                {

                    case 0: /* No Filter */
                        gainCalculation = 0;
                        output.GainRegisterValue = 0;
                        break;
                    case 1: /* Single RC Filter */
                        gainCalculation = ConstantsAd7606B.gainErrorCoefficient;
                        output.GainRegisterValue = Convert.ToInt32(Math.Round(input.ResistorR1
                                                                   / ConstantsAd7606B.gainErrorCalibrationStep));
                        break;
                    case 2: /* Double RC Filter */
                        gainCalculation = ConstantsAd7606B.gainErrorCoefficient;
                        output.GainRegisterValue = Convert.ToInt32(Math.Round((input.ResistorR1
                                                                                + input.ResistorR2)
                                                                   / ConstantsAd7606B.gainErrorCalibrationStep));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }
            else
            {
                switch (input.FilterOrder)
                {

                    case 0: /* No Filter */
                        gainCalculation = 0;
                        output.GainRegisterValue = 0;
                        break;
                    case 1: /* Single RC Filter */
                        // Without calibration, the gain term is the divider ratio R / (R + 4.75
                        // MΩ). R1 = 10 kΩ gives ≈ 0.0021, which becomes ≈ 68.8 after scaling by
                        // 2^15.
                        gainCalculation = (input.ResistorR1
                                                / (input.ResistorR1
                                                    + ConstantsAd7606B.actualInputImpedance));
                        output.GainRegisterValue = 0;
                        break;
                    case 2: /* Double RC Filter */
                        gainCalculation = ((input.ResistorR1 + input.ResistorR2)
                                                / (input.ResistorR1 + input.ResistorR2
                                                    + ConstantsAd7606B.actualInputImpedance));
                        output.GainRegisterValue = 0;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }

            // A zero term falls back to the constant gainError of 2.0. This happens with no
            // filter, or with zero filter resistance when calibration is off.
            if (gainCalculation == 0)
                output.GainError = ConstantsAd7606B.gainError;
            else
                output.GainError = gainCalculation * Math.Pow(2, (ConstantsAd7606B.numberOfBits-1));
        }

        public void CalculateOffsetReg()
        {
            // Register midpoint: 2^8 / 2 = 128 is the value a zero offset maps to.
            var registerOffset =
                (int) Math.Pow(2, ConstantsAd7606B.offsetRegisterBits) / 2;

            // The offset is converted to LSBs, sign inverted and rounded. On ±10 V, a +1 mV offset
            // gives round(−3.28) = −3, so the register becomes 125.
            var calculatedOffset =
                (int) Math.Round(-1.0 * input.OffsetErrorValue / output.LSB);

            // The result is clamped to the 8-bit register range 0..255 instead of wrapping.
            if (calculatedOffset + registerOffset > 255)
                output.OffsetRegisterValue = 255;
            else if (calculatedOffset + registerOffset < 0)
                output.OffsetRegisterValue = 0;
            else
                output.OffsetRegisterValue = calculatedOffset + registerOffset;
        }
    }
}

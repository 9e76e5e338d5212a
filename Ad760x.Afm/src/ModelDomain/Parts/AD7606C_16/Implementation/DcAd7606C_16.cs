/*
 * Works out the DC performance figures for one configuration. It sets fixed per-range constants,
 * derives the code width (LSB) and input span from the selected range, then works out the gain and
 * offset calibration register values. Calculate stores the inputs and a new output object in
 * fields, and the two register helpers read and write those fields. The helpers therefore only
 * work after Calculate has set the fields, and the offset helper also needs output.LSB to be
 * filled first.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    class DcAd7606C_16 : IDC
    {
        /// <summary>
        /// Set on each Calculate call and read by both register helpers.
        /// </summary>
        private ConfigInputs input;
        private DCOutputs output;

        #region IDc

        public DCOutputs Calculate(ConfigInputs _configInputs)
        {
            //Simple assignment
            input = _configInputs;

            //Create and initialize output instance
            output = new DCOutputs();
            output.InputImpedance = 1E06; // 1MOhm for all ranges
            output.RefTC = 3; // 3 ppm/˚C for all ranges
            output.OffsetError = 2; // 2 counts for all ranges
            output.INL = 1; // 1 LSB

            // A unipolar range spreads the range over 65536 codes, while bipolar and differential
            // ranges spread twice the range; for example a ±10 V bipolar range gives 20/65536 ≈
            // 305 µV per code.
            output.LSB = (input.InputRangeType == RangeType.SEU) ? input.InputRange / (Math.Pow(2, 16)) : 2 * input.InputRange / (Math.Pow(2, 16));
            output.VdiffMin = (input.InputRangeType == RangeType.SEU) ? 0 : -input.InputRange;
            output.VdiffMax = input.InputRange;

            // The order matters because CalculateOffsetReg divides by output.LSB, which is set
            // just above.
            CalculateGainReg();
            CalculateOffsetReg();

            output.Valid = true;
            return output;
        }

        #endregion IDc

        public void CalculateGainReg()
        {
            // This stays 0 for first order, and a zero ratio is reported as a gain error of 5 at
            // the end.
            double gainErrorRatio = 0;

            if (input.GainErrorCalibration == true)
            {
                switch (input.FilterOrder)
                {
                    case FilterOrders.FirstOrder:
                        gainErrorRatio = 0; //0% error
                        output.GainRegisterValue = 0;
                        break;
                    case FilterOrders.SecondOrder:
                        gainErrorRatio = (0.00015); //150 ppm at 25 'c
                        // The register counts resistance in 1024 Ohm steps, so for example R1 =
                        // 10000 gives round(9.77) = 10.
                        output.GainRegisterValue = Convert.ToInt32(Math.Round(input.ResistorR1 / 1024));
                        break;
                    case FilterOrders.ThirdOrder:
                        gainErrorRatio = (0.00015); //150 ppm at 25 'c
                        output.GainRegisterValue = Convert.ToInt32(Math.Round((input.ResistorR1 + input.ResistorR2) / 1024));
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException("FilterOrderKey");
                }
            }
            else
            {
                switch (input.FilterOrder)
                {
                    case FilterOrders.FirstOrder:
                        gainErrorRatio = 0;
                        output.GainRegisterValue = 0;
                        break;
                    case FilterOrders.SecondOrder:
                        // Without calibration the error is the divider between the filter
                        // resistance and 1.12 MOhm, so R1 = 10 kOhm gives 10000/1130000 ≈ 0.00885.
                        gainErrorRatio = (input.ResistorR1) / (input.ResistorR1 + 1.12E06);
                        output.GainRegisterValue = 0;
                        break;
                    case FilterOrders.ThirdOrder:
                        gainErrorRatio = (input.ResistorR1 + input.ResistorR2) / (input.ResistorR1 + input.ResistorR2 + 1.12E06);
                        output.GainRegisterValue = 0;
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException("FilterOrderKey");
                }
            }

            // The ratio is scaled by 2^15 into counts: 150 ppm gives about 4.92 and 0.00885 gives
            // about 290.
            output.GainError = gainErrorRatio == 0 ? 5 : gainErrorRatio * Math.Pow(2, 15);
        }

        public void CalculateOffsetReg()
        {
            int offsetRegisterValueMidPoint = (int)Math.Pow(2, ConstantsAd7606C_16.offsetRegisterBits) / 2;

            //calculate the offset register value.
            int offsetRegisterValue = (int)Math.Round(-1 * input.OffsetErrorValue / output.LSB);

            //limit the register value between 0 to 255
            if (offsetRegisterValue + offsetRegisterValueMidPoint > 255)
            {
                output.OffsetRegisterValue = 255;
            }
            else if (offsetRegisterValue + offsetRegisterValueMidPoint < 0)
            {
                output.OffsetRegisterValue = 0;
            }
            else
            {
                output.OffsetRegisterValue = offsetRegisterValue + offsetRegisterValueMidPoint;
            }
        }
    }
}

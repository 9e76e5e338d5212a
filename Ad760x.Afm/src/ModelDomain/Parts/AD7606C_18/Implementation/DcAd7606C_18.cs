/*
 * Derives the AD7606C_18 DC figures from a configuration. It sets fixed specifications, then works
 * out the LSB size and differential input span from the range type, then a gain error with its
 * gain register code, then an offset register code. Calculate stores the inputs and a fresh output
 * object. The two register helpers read and write those shared fields, so they only work after
 * Calculate has set them. The offset step also depends on the LSB computed before it.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System;

    using Ad760x.Afm.CommonTypes;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    /// <summary>
    /// Class AD7606C_18 implementation of DC interface
    /// </summary>
    internal class DcAd7606C_18 : IDC
    {
        #region Fields

        /// <summary>
        /// Input variables
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// Output variables
        /// </summary>
        private DCOutputs output;        

        #endregion        

        #region Public Methods

        /// <summary>
        /// Method that calculates DC specifications
        /// </summary>
        /// <param name="_configInputs">Configuration input data</param>
        /// <returns>DC specifications</returns>
        public DCOutputs Calculate(ConfigInputs _configInputs)
        {
            this.input = _configInputs;

            this.output = new DCOutputs();
            this.output.InputImpedance = 1000000.0;

            this.output.RefTC = 3;
            this.output.OffsetError = 10;
            this.output.INL = 2;

            // Single-ended unipolar ranges spread InputRange over 2^18 codes, while other range
            // types span twice that. Example: InputRange 10, bipolar, gives 20 / 262144 ≈ 76.3 µV
            // per code.
            this.output.LSB = (this.input.InputRangeType == RangeType.SEU) ? (this.input.InputRange / Math.Pow(2, 18)) : (2 * this.input.InputRange / Math.Pow(2, 18));
            // Only SEU starts at 0 V; the other range types run symmetrically from -InputRange to
            // +InputRange.
            this.output.VdiffMin = (this.input.InputRangeType == RangeType.SEU) ? 0 : -this.input.InputRange;
            this.output.VdiffMax = this.input.InputRange;

            this.CalculateGainReg();
            // Must run after LSB is set above, because the offset correction is counted in LSBs.
            this.CalculateOffsetReg();

            // Reached only if CalculateGainReg did not throw on a filter order other than 0, 1 or
            // 2.
            this.output.Valid = true;

            return this.output;
        }

        /// <summary>
        /// Method for Gain register calculation
        /// </summary>
        public void CalculateGainReg()
        {
            double gainError;
            // With calibration on, the register takes up the filter resistance and a fixed 150 ppm
            // residual error remains. With it off, the register stays 0 and the error comes from
            // the resistor ratio against 1120000.
            if (this.input.GainErrorCalibration)
            {
                switch (this.input.FilterOrder)
                {
                    case 0:
                        gainError = 0;
                        this.output.GainRegisterValue = 0;
                        break;
                    case 1:
                        gainError = 150.0 / 1000000;
                        // Example: R1 of 10240 gives a register value of 10.
                        this.output.GainRegisterValue = Convert.ToInt32(Math.Round(this.input.ResistorR1 / 1024));
                        break;
                    case 2:
                        gainError = 150.0 / 1000000;
                        this.output.GainRegisterValue = Convert.ToInt32(Math.Round((this.input.ResistorR1 + this.input.ResistorR2) / 1024));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }
            else
            {
                switch (this.input.FilterOrder)
                {
                    case 0:
                        gainError = 0;
                        this.output.GainRegisterValue = 0;
                        break;
                    case 1:
                        // Example: R1 = 1120000 gives a fraction of 0.5.
                        gainError = this.input.ResistorR1 / (this.input.ResistorR1 + 1120000);
                        this.output.GainRegisterValue = 0;
                        break;
                    case 2:
                        gainError = (this.input.ResistorR1 + this.input.ResistorR2) / (this.input.ResistorR1 + this.input.ResistorR2 + 1120000);
                        this.output.GainRegisterValue = 0;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }
            // A zero error is reported as 20. Otherwise the fraction is scaled by 2^17, so the 150
            // ppm case gives about 19.7 and a fraction of 0.5 gives 65536.
            this.output.GainError = (gainError == 0) ? 20 : gainError * Math.Pow(2, 17);
        }

        /// <summary>
        /// Method for Offset register calculating
        /// </summary>
        public void CalculateOffsetReg()
        {
            // The signed correction is added onto the midscale of the offset register.
            var offsetRegisterMidpoint = (int)Math.Pow(2, ConstantsAd7606C_18.offsetRegisterBits) / 2;
            // Negated so the register cancels the error. Example: OffsetErrorValue of 1 mV with a
            // 76.3 µV LSB gives -13 codes, which is then added to the midscale.
            var offsetCorrectionCodes = (int)Math.Round((-1 * this.input.OffsetErrorValue) / this.output.LSB);
            // The sum is clamped into 0..255 rather than allowed to go out of range.
            if (offsetCorrectionCodes + offsetRegisterMidpoint > 255)
            {
                this.output.OffsetRegisterValue = 255;
            }
            else if (offsetCorrectionCodes + offsetRegisterMidpoint < 0)
            {
                this.output.OffsetRegisterValue = 0;
            }
            else
            {
                this.output.OffsetRegisterValue = offsetCorrectionCodes + offsetRegisterMidpoint;
            }
        }

        #endregion        
    }
}

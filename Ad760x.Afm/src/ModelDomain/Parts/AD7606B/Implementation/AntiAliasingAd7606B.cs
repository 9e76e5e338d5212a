/*
 * Computes where an input tone folds back to, the gain the given transfer function applies there,
 * and an oversampling efficiency figure. Calculate keeps the inputs in a field only while it runs
 * and returns a fresh output, so GetOversamplingEfficiency works only during Calculate.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    /// <summary>
    /// Implementation for anti-aliasing
    /// </summary>
    internal class AntiAliasingAd7606B : IAntiAliasing
    {
        #region Private Members

        /// <summary>
        /// The input
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// The output
        /// </summary>
        private AntiAliasingOutputs output;

        #endregion

        #region Interface Methods

        public AntiAliasingOutputs Calculate(
            ConfigInputs _configInputs,
            ITransferFunction _transferFunction)
        {
            this.input = _configInputs;
            this.output = new AntiAliasingOutputs();

            // ***************************** OUTPUT ***************************** \\
            double inputSignalAliasingFrequency = this.input.SamplingFrequency - this.input.InputFrequency;
            // The folded frequency is the sampling frequency minus the input frequency, e.g.
            // 800000 − 790000 = 10000. Its amplitude is the transfer function's gain response at
            // that frequency, using the same inputs.
            double inputSignalAliasingAmplitude = _transferFunction.CalculateGainResponseAtFrequency(
                this.input, inputSignalAliasingFrequency);

            this.output.InputSignalAliasing =
                new System.Tuple<double, double>(inputSignalAliasingFrequency, inputSignalAliasingAmplitude);
            // This call must come before input is set to null below, because
            // GetOversamplingEfficiency reads this.input.
            this.output.OversamplingEfficiency = this.GetOversamplingEfficiency();
            this.output.Valid = true;

            // set inputs to null
            this.input = null;

            return this.output;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get the oversampling efficiency
        /// </summary>
        /// <returns>The oversampling efficiency</returns>
        private double GetOversamplingEfficiency()
        {
            double oversamplingEfficiency;

            // An external oversampling clock gives an efficiency of 1, whatever the other inputs
            // are.
            if (this.input.OsClockExternal)
                oversamplingEfficiency = 1;
            else
            {
                // A ratio of 1 gives 0. Otherwise the result is ratio × time × CnvstFrequency, and
                // phase delay calibration drops the OsPadding term. Example: ratio 4,
                // CnvstFrequency 100000, no calibration and padding 2 give 4 × (1.25e-6 + 2 ×
                // 7.812e-8) × 100000 ≈ 0.5625.
                if (this.input.OversamplingRatio == 1)
                    oversamplingEfficiency = 0;
                else if (this.input.PhaseDelayCalibration)
                    oversamplingEfficiency = this.input.OversamplingRatio * (1.25e-06) * this.input.CnvstFrequency;
                else
                    oversamplingEfficiency = this.input.OversamplingRatio * (1.25e-06 + 0.00000007812 * this.input.OsPadding) * this.input.CnvstFrequency;
            }

            return oversamplingEfficiency;
        }

        #endregion
    }
}

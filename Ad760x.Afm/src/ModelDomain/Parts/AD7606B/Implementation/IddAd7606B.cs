/*
 * Estimates average Ivdd and Ivio as time-weighted averages over one sample period, using fixed
 * coefficients for conversion time, standby time and, in autostandby mode, idle time.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    /// <summary>
    /// Implementation for Idd
    /// </summary>
    internal class IddAd7606B : IIdd
    {
        #region Private Members

        /// <summary>
        /// The input
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// The output
        /// </summary>
        private IddOutputs output;

        #endregion

        #region Interface Methods

        public IddOutputs Calculate(
            ConfigInputs _configInputs,
            double _conversionTime)
        {
            this.input = _configInputs;
            this.output = new IddOutputs();
           
            // ***************************** LOGIC ***************************** \\
            double sampleRate;
            double standbyTime;

            // With an external oversampling clock, the sample rate is CnvstFrequency divided by
            // the oversampling ratio.
            if (this.input.OsClockExternal)
                sampleRate = this.input.CnvstFrequency / this.input.OversamplingRatio;
            else
                sampleRate = this.input.CnvstFrequency;

            if (this.input.AutostandbyMode)
            {
                // Autostandby fixes standby at 1e-6 and counts the rest of the period as idle
                // time. Example: a period of 10e-6 with 4e-6 conversion gives 5e-6 idle and Ivdd ≈
                // 0.02915.
                standbyTime = 0.000001;
                double idleTime = (1 / sampleRate) - _conversionTime - standbyTime;
                this.output.Ivdd = ((0.06662 * _conversionTime) + (0.00756 * standbyTime) + (0.0035 * idleTime)) / (1 / sampleRate);
                this.output.Ivio = ((0.001822 * _conversionTime) + (0.0000165 * standbyTime) + (0.0000016 * idleTime)) / (1 / sampleRate);
            }
            else
            {
                // Without autostandby, all time outside conversion counts as standby. With the
                // same 10e-6 period and 4e-6 conversion, Ivdd = (0.06662 × 4e-6 + 0.00756 × 6e-6)
                // / 10e-6 ≈ 0.0312.
                standbyTime = (1 / sampleRate) - _conversionTime;
                this.output.Ivdd = ((0.06662 * _conversionTime) + (0.00756 * standbyTime)) / (1 / sampleRate);
                this.output.Ivio = ((0.001822 * _conversionTime) + (0.0000165 * standbyTime)) / (1 / sampleRate);
            }

            // ***************************** OUTPUT ***************************** \\
            this.output.Valid = true;

            // set inputs to null
            this.input = null;

            return this.output;
        }

        #endregion
    }

}

/*
 * Estimates average VDD and VIO supply currents over one frame period. Fixed per-phase currents
 * are weighted by the time spent converting, in standby and, in autostandby mode, idle, and the
 * total is divided by the period.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    /// <summary>
    /// Implementation of signal chain model for AD7606C_18 - IDD Calculations
    /// </summary>
    internal class IddAd7606C_18 : IIdd
    {
        #region Fields

        /// <summary>
        /// Input variables
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// Output variables
        /// </summary>
        private IddOutputs output;

        #endregion

        #region Public Methods

        /// <summary>
        /// Method that calculates AD7606C_18 IDD specifications
        /// </summary>
        /// <param name="_configInputs">Configuration input data</param>
        /// <param name="_conversionTime">Conversion time</param>
        /// <returns>IDD specifications</returns>
        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            this.input = _configInputs;

            this.output = new IddOutputs();

            var frameRate = this.input.CnvstFrequency;
            // With an external oversampling clock, the caller's conversion time is replaced.
            // Example: a ratio of 4 gives 3.55 µs, and a CNVST of 400 kHz becomes a 100 kHz frame
            // rate, a 10 µs period.
            if (this.input.OsClockExternal)
            {
                _conversionTime = (this.input.OversamplingRatio - 1) * 0.000001 + 0.00000055;
                frameRate = this.input.CnvstFrequency / this.input.OversamplingRatio;
            }

            double standbyTime;
            if (this.input.AutostandbyMode)
            {
                // Autostandby spends a fixed 1 µs in standby, and whatever remains of the period
                // after conversion is idle.
                standbyTime = 0.000001;
                var idleTime = (1.0 / frameRate) - _conversionTime - standbyTime;

                this.output.Ivdd = ((0.0752 * _conversionTime) + (0.00813 * standbyTime) + (0.005 * idleTime)) / (1.0 / frameRate);
                this.output.Ivio = ((0.00327 * _conversionTime) + (0.00000305 * standbyTime) + (0.0000025 * idleTime)) / (1.0 / frameRate);
            }
            else
            {
                // Without autostandby, the whole remainder is standby. Example: 10 − 3.55 = 6.45
                // µs, giving Ivdd = (0.0752·3.55 + 0.00813·6.45) / 10 ≈ 0.0319.
                standbyTime = (1.0 / frameRate) - _conversionTime;

                this.output.Ivdd = ((0.0752 * _conversionTime) + (0.00813 * standbyTime)) / (1.0 / frameRate);
                this.output.Ivio = ((0.00327 * _conversionTime) + (0.00000305 * standbyTime)) / (1.0 / frameRate);
            }

            this.output.Valid = true;

            // Clears the configuration reference once the results are stored.
            input = null;

            return this.output;
        }

        #endregion
    }
}

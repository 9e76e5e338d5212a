namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains ADC conversion time calculations and timing analysis parameters.
    /// </summary>
    public class ConversionTimeOutputs
    {
        /// <summary>
        /// Indicates whether conversion time calculations are valid for the input.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Calculated ADC conversion time in microseconds.
        /// </summary>
        public double ConversionTime { get; internal set; }

        /// <summary>
        /// Initializes conversion time outputs with invalid calculation state.
        /// </summary>
        public ConversionTimeOutputs()
        {
            // Valid false means ConversionTime is a placeholder; a zero time should not be shown
            // as a real result.
            Valid = false;
            ConversionTime = 0;
        }
    }
}

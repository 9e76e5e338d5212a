namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains ADC resolution and signal-to-noise ratio calculations including PGA parameters.
    /// </summary>
    public class ResolutionAndSnrOutputs
    {
        /// <summary>
        /// Indicates whether resolution and SNR calculations are valid for the input.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Calculated signal-to-noise ratio in decibels Volts (dBV).
        /// </summary>
        public double Snr { get; internal set; }
        /// <summary>
        /// Dynamic range of the ADC in decibels.
        /// </summary>
        public double DynamicRange { get; internal set; }
        /// <summary>
        /// Input-referred noise in microvolts root mean square.
        /// </summary>
        public double Noise { get; internal set; }
        /// <summary>
        /// Noise calculated from Simulink simulation in microvolts.
        /// </summary>
        public double NoiseSimulink { get; internal set; }
        /// <summary>
        /// Effective number of bits of the ADC.
        /// </summary>
        public int NumberOfBits { get; internal set; }
        /// <summary>
        /// PGA coefficient A2 in millivolts.
        /// </summary>
        public double PGA_A2 { get; internal set; }
        /// <summary>
        /// PGA coefficient A1 in millivolts.
        /// </summary>
        public double PGA_A1 { get; internal set; }
        /// <summary>
        /// PGA coefficient A0 in millivolts.
        /// </summary>
        public double PGA_A0 { get; internal set; }
        /// <summary>
        /// Filter coefficient H0 in millivolts.
        /// </summary>
        public double PGA_H0 { get; internal set; }

        /// <summary>
        /// Initializes resolution and SNR outputs with default calculation values.
        /// </summary>
        public ResolutionAndSnrOutputs()
        {
            // NumberOfBits is an int, so any fractional effective-bits figure is truncated or
            // rounded before it is stored.
            Valid = false;
            // A zero Snr or Noise means not computed only when Valid is false.
            Snr = 0;
            Noise = 0;
            NoiseSimulink = 0;
            DynamicRange = 0;
            NumberOfBits = 0;
            PGA_H0 = 0;
            PGA_A0 = 0;
            PGA_A1 = 0;
            PGA_A2 = 0;
        }
    }
}

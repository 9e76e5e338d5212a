namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains supply current consumption analysis results for all power supply rails.
    /// </summary>
    public class IddOutputs
    {
        /// <summary>
        /// Indicates whether current consumption calculations are valid for the input configuration.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Calculated VDD supply current consumption in microamps.
        /// </summary>
        public double Ivdd { get; internal set; }
        /// <summary>
        /// Calculated VIO supply current consumption in microamps.
        /// </summary>
        public double Ivio { get; internal set; }
        /// <summary>
        /// Calculated VCC supply current consumption in microamps.
        /// </summary>
        public double Ivcc { get; internal set; }
        /// <summary>
        /// Calculated VEE supply current consumption in microamps.
        /// </summary>
        public double Ivee { get; internal set; }
        /// <summary>
        /// Calculated VDDL supply current consumption in microamps.
        /// </summary>
        public double Ivddl { get; internal set; }
        /// <summary>
        /// Calculated VDDH supply current consumption in microamps.
        /// </summary>
        public double Ivddh { get; internal set; }

        /// <summary>
        /// Initializes current consumption outputs with zero values and invalid state.
        /// </summary>
        public IddOutputs()
        {
            // Rails that a device does not use stay at zero, so a zero current cannot be told
            // apart from a rail with no computation; use Valid.
            Valid = false;
            Ivdd = 0;
            Ivio = 0;
            Ivcc = 0;
            Ivee = 0;
            Ivddl = 0;
            Ivddh = 0;
        }
    }
}

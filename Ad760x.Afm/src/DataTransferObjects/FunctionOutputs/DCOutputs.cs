namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains DC performance characteristics including offset errors and gain calibration.
    /// </summary>
    public class DCOutputs
    {
        /// <summary>
        /// Indicates whether DC parameter calculations are valid for the input.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Calculated offset error in LSBs.
        /// </summary>
        public double OffsetError { get; internal set; }
        /// <summary>
        /// Calculated gain error as a percentage.
        /// </summary>
        public double GainError { get; internal set; }
        /// <summary>
        /// Input impedance in ohms.
        /// </summary>
        public double InputImpedance { get; internal set; }
        /// <summary>
        /// Reference temperature coefficient in ppm/°C.
        /// </summary>
        public double RefTC { get; internal set; }
        /// <summary>
        /// Calculated integral non-linearity in LSBs.
        /// </summary>
        public double INL { get; internal set; }
        /// <summary>
        /// Least Significant Bit value in volts.
        /// </summary>
        public double LSB { get; internal set; }
        /// <summary>
        /// Minimum differential voltage for calibration register setting in volts.
        /// </summary>
        public double VdiffMin { get; internal set; }
        /// <summary>
        /// Maximum differential voltage for calibration register setting in volts.
        /// </summary>
        public double VdiffMax { get; internal set; }
        /// <summary>
        /// Gain calibration register value for hardware configuration.
        /// </summary>
        public int GainRegisterValue { get; internal set; }
        /// <summary>
        /// Offset calibration register value for hardware configuration.
        /// </summary>
        public int OffsetRegisterValue { get; internal set; }

        /// <summary>
        /// Initializes DC performance outputs with default calculation values.
        /// </summary>
        public DCOutputs()
        {
            // Until Valid is true, the zero LSB and zero VdiffMin/VdiffMax are placeholders; a
            // zero LSB would make any code-to-voltage division undefined.
            Valid = false;
            OffsetError = 0;
            GainError = 0;
            INL = 0;
            LSB = 0;
            VdiffMin = 0;
            VdiffMax = 0;
            InputImpedance = 0;
            RefTC = 0;
            // The register values are ints with no range check in this class.
            GainRegisterValue = 0;
            OffsetRegisterValue = 0;
        }
    }
}

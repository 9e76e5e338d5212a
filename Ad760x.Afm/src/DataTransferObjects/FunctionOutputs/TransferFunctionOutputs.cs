using System;
using System.Collections.Generic;

namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains transfer function analysis results including gain response and phase delay characteristics.
    /// </summary>
    public class TransferFunctionOutputs
    {
        /// <summary>
        /// Indicates whether transfer function calculations are valid for the input configuration.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Warning message for invalid input signals or error conditions.
        /// </summary>
        public string WarningMessage { get; internal set; }
        /// <summary>
        /// Gain response data points across frequency spectrum in linear scale.
        /// </summary>
        public List<Tuple<double, double>> Gain { get; internal set; }
        /// <summary>
        /// Phase delay data points across frequency spectrum in degrees.
        /// </summary>
        public List<Tuple<double, double>> PhaseDelay { get; internal set; }
        /// <summary>
        /// Time delay data points across frequency spectrum in seconds.
        /// </summary>
        public List<Tuple<double, double>> TimeDelay { get; internal set; }
        /// <summary>
        /// Phase delay value at the input signal frequency in degrees.
        /// </summary>
        public double PhaseDelayAtInputFrequency { get; internal set; }
        /// <summary>
        /// Time delay value at the input signal frequency in seconds.
        /// </summary>
        public double TimeDelayAtInputFrequency { get; internal set; }
        /// <summary>
        /// Bandwidth point indicating bandwidth limit and corresponding gain value.
        /// </summary>
        public Tuple<double, double> BandwidthPoint { get; internal set; }
        /// <summary>
        /// PGA and DSP bandwidth point for system-level bandwidth analysis.
        /// </summary>
        public Tuple<double, double> PgaAndDspBandwidthPoint { get; internal set; }
        /// <summary>
        /// Phase delay register setting value for hardware configuration.
        /// </summary>
        public int PhaseDelayRegister { get; internal set; }

        /// <summary>
        /// Initializes transfer function outputs with default values and empty calculation data.
        /// </summary>
        public TransferFunctionOutputs()
        {
            // WarningMessage can be set while Valid stays false, which lets the reason for a
            // failure be reported alongside it.
            Valid = false;
            WarningMessage = null;
            // The curves and both bandwidth points stay null until computed; dereferencing
            // BandwidthPoint.Item1 before then throws.
            Gain = null;
            PhaseDelay = null;
            TimeDelay = null;
            PhaseDelayAtInputFrequency = 0;
            TimeDelayAtInputFrequency = 0;
            BandwidthPoint = null;
            PgaAndDspBandwidthPoint = null;
            // PhaseDelayRegister defaults to zero, which cannot be told apart from a computed zero
            // setting without checking Valid.
            PhaseDelayRegister = 0;
        }
    }
}

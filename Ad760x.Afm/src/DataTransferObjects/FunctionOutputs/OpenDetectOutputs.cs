using System;
using System.Collections.Generic;

namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains open detection analysis results including signal timing and common mode step analysis.
    /// </summary>
    public class OpenDetectOutputs
    {
        /// <summary>
        /// Indicates whether open detection calculations are valid for the input configuration.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Input signal waveform data points for open detection analysis.
        /// </summary>
        public List<Tuple<double, double>> InputSignal { get; internal set; }
        /// <summary>
        /// Detect signal waveform data points showing open detection response.
        /// </summary>
        public List<Tuple<double, double>> DetectSignal { get; internal set; }
        /// <summary>
        /// CNVST signal waveform data points for conversion timing reference.
        /// </summary>
        public List<Tuple<double, double>> Convst { get; internal set; }
        /// <summary>
        /// Calculated time to error detection in microseconds.
        /// </summary>
        public double TimeToError { get; internal set; }
        /// <summary>
        /// Number of conversions to error detection.
        /// </summary>
        public int ConversionsToError { get; internal set; }
        /// <summary>
        /// Maximum common mode step threshold in volts.
        /// </summary>
        public double CommonModeStepMaximum { get; internal set; }
        /// <summary>
        /// Status message describing the open detection result.
        /// </summary>
        public string StatusMessage { get; internal set; }

        /// <summary>
        /// Initializes open detection outputs with default values and empty waveform data.
        /// </summary>
        public OpenDetectOutputs()
        {
            // StatusMessage is not set here, so it also starts null like the waveforms.
            Valid = false;
            InputSignal = null;
            DetectSignal = null;
            Convst = null;
            TimeToError = 0;
            ConversionsToError = 0;
            // TimeToError and ConversionsToError stay at zero until computed, and zero looks like
            // an immediate detection, so check Valid first.
            CommonModeStepMaximum = 0;
        }
    }
    
}

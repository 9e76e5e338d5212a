using System;
using System.Collections.Generic;

namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains time domain analysis results including input signals and ADC responses.
    /// </summary>
    public class TimeDomainOutputs
    {
        /// <summary>
        /// Indicates whether time domain calculations are valid for the input configuration.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Input sine wave time-domain data points for analog input visualization.
        /// </summary>
        public List<Tuple<double, double>> InputSinewave { get; internal set; }
        /// <summary>
        /// Analog output time-domain data points showing ADC response.
        /// </summary>
        public List<Tuple<double, double>> AnalogOutput { get; internal set; }
        /// <summary>
        /// Sampling point data indicating when ADC samples are taken.
        /// </summary>
        public List<Tuple<double, double>> SamplingPoints { get; internal set; }
        /// <summary>
        /// Digital output points showing ADC conversion levels.
        /// </summary>
        public List<Tuple<double, double>> DigitalOutputPoints { get; internal set; }

        /// <summary>
        /// Initializes time domain outputs with default values and empty waveform data.
        /// </summary>
        public TimeDomainOutputs()
        {
            // All four series stay null until computed, and each Tuple is a time and value pair
            // for plotting.
            Valid = false;
            InputSinewave = null;
            AnalogOutput = null;
            SamplingPoints = null;
            DigitalOutputPoints = null;
        }
    }
}

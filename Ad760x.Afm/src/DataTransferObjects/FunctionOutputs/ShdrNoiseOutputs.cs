using System;
using System.Collections.Generic;

namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains noise analysis results for SHDR periodic sequencer mode operation.
    /// </summary>
    public class ShdrNoiseOutputs
    {
        /// <summary>
        /// Indicates whether SHDR noise calculations are valid for the input configuration.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Input sine wave time-domain data points for noise analysis visualization.
        /// </summary>
        public List<Tuple<double, double>> InputSinewave { get; internal set; }
        /// <summary>
        /// Noise waveform time-domain data points for SHDR mode analysis.
        /// </summary>
        public List<Tuple<double, double>> NoiseWave { get; internal set; }

        /// <summary>
        /// Initializes SHDR noise outputs with default values and empty waveform data.
        /// </summary>
        public ShdrNoiseOutputs()
        {
            // Both waveforms stay null until computed; check Valid or null before use.
            Valid = false;
            InputSinewave = null;
            NoiseWave = null;
        }
    }
}

using System;
using System.Collections.Generic;

namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains timing diagram analysis results for digital interface signals and timing metrics.
    /// </summary>
    public class TimingDiagramOutputs
    {
        /// <summary>
        /// Indicates whether timing diagram calculations are valid for the input configuration.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Array of timing samples for CNVST conversion sequences.
        /// </summary>
        public int[] ConvstSamples = new int[10];
        /// <summary>
        /// Data line 1 timing waveform data points.
        /// </summary>
        public List<Tuple<double, double>> Data1 { get; internal set; }
        /// <summary>
        /// Data line 1 information string for display purposes.
        /// </summary>
        public string Data1Info;
        /// <summary>
        /// Data line 2 timing waveform data points.
        /// </summary>
        public List<Tuple<double, double>> Data2 { get; internal set; }
        /// <summary>
        /// Data line 2 information string for display purposes.
        /// </summary>
        public string Data2Info;
        /// <summary>
        /// BUSY signal timing waveform data points.
        /// </summary>
        public List<Tuple<double, double>> Busy { get; internal set; }
        /// <summary>
        /// Internal CNVST signal timing waveform data points.
        /// </summary>
        public List<Tuple<double, double>> InternalConvst { get; internal set; }
        /// <summary>
        /// External CNVST signal timing waveform data points.
        /// </summary>
        public List<Tuple<double, double>> Convst { get; internal set; }

        /// <summary>
        /// Initializes timing diagram outputs with default values and empty waveform data.
        /// </summary>
        public TimingDiagramOutputs()
        {
            // ConvstSamples is a public field created at construction with 10 zero entries and is
            // not reset here, unlike the nullable series below it.
            Valid = false;
            Data1 = null;
            Data2 = null;
            Busy = null;
            InternalConvst = null;
            Convst = null;
            // The info strings are public fields with no internal setter, so code outside the
            // assembly can overwrite them.
            Data1Info = null;
            Data2Info = null;
        }
    }
}

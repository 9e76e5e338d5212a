using System;
using System.Collections.Generic;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains statistical histogram analysis of simulated output codes from ADC operation.
    /// </summary>
    public class HistogramOutputs
    {
        /// <summary>
        /// Indicates whether histogram calculations are valid for the input configuration.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Mean value of input codes used in histogram analysis.
        /// </summary>
        public double CodeMean { get; internal set; }
        /// <summary>
        /// Standard deviation of input codes in LSBs.
        /// </summary>
        public double CodeStd { get; internal set; }
        /// <summary>
        /// Mean voltage value corresponding to the input code mean.
        /// </summary>
        public double VoltageMean { get; internal set; }
        /// <summary>
        /// Standard deviation of voltage values in millivolts.
        /// </summary>
        public double VoltageStd { get; internal set; }
        /// <summary>
        /// X-axis scaling factor for histogram visualization.
        /// </summary>
        public double ScaleXaxis { get; internal set; }
        /// <summary>
        /// Histogram data points with X-axis values and corresponding Y-axis sample counts.
        /// </summary>
        public List<Tuple<double, int>> Data { get; internal set; }

        /// <summary>
        /// Initializes histogram outputs with default values and empty data collections.
        /// </summary>
        public HistogramOutputs()
        {
            // Data is null rather than an empty list until computed, so consumers must check Valid
            // or check for null before iterating.
            Valid = false;
            CodeMean = 0;
            CodeStd = 0;
            VoltageMean = 0;
            VoltageStd = 0;
            ScaleXaxis = 0;
            // Each Tuple pairs an x-axis value with a sample count.
            Data = null;
        }
    }
}

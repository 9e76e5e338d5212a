using System;

namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains anti-aliasing filter analysis results and oversampling performance metrics.
    /// </summary>
    public class AntiAliasingOutputs
    {
        /// <summary>
        /// Indicates whether anti-aliasing filter calculations are valid for the input.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Input signal aliasing frequency and corresponding attenuation value in decibels.
        /// </summary>
        public Tuple<double, double> InputSignalAliasing { get; internal set; }
        /// <summary>
        /// Oversampling efficiency ratio compared to non-oversampling operation.
        /// </summary>
        public double OversamplingEfficiency { get; internal set; }

        /// <summary>
        /// Initializes anti-aliasing outputs with default values and invalid state.
        /// </summary>
        public AntiAliasingOutputs()
        {
            // InputSignalAliasing stays null until computed, so reading Item1 before then throws
            // NullReferenceException.
            Valid = false;
            InputSignalAliasing = null;
            OversamplingEfficiency = 0;
        }
    }
}

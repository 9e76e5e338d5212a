using System;
using System.Collections.Generic;

namespace Ad760x.Afm.DataTransferObjects.FunctionOutputs
{
    /// <summary>
    /// Contains step response analysis results including input step signals and ADC settling characteristics.
    /// </summary>
    public class StepResponseOutputs
    {
        /// <summary>
        /// Indicates whether step response calculations are valid for the input configuration.
        /// </summary>
        public bool Valid { get; internal set; }
        /// <summary>
        /// Input step signal time-domain data points for analog input visualization.
        /// </summary>
        public List<Tuple<double, double>> InputStep { get; internal set; }
        /// <summary>
        /// Analog output time-domain data points showing ADC response to step input.
        /// </summary>
        public List<Tuple<double, double>> AnalogOutput { get; internal set; }
        /// <summary>
        /// Sampling point data indicating when ADC samples are taken during step response.
        /// </summary>
        public List<Tuple<double, double>> SamplingPoints { get; internal set; }
        /// <summary>
        /// Digital output points showing ADC conversion levels after step input.
        /// </summary>
        public List<Tuple<double, double>> DigitalOutputPoints { get; internal set; }
        /// <summary>
        /// Calculated settling time for the step response in microseconds.
        /// </summary>
        public double SettlingTime { get; internal set; }

        /// <summary>
        /// Initializes step response outputs with default values and empty waveform data.
        /// </summary>
        public StepResponseOutputs()
        {
            // The step series stay null and SettlingTime stays zero until computed; treat zero as
            // unset unless Valid is true.
            Valid = false;
            InputStep = null;
            AnalogOutput = null;
            SamplingPoints = null;
            DigitalOutputPoints = null;
            SettlingTime = 0;
        }
    }
}

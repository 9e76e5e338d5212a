using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    /// <summary>
    /// Class for calculations regarding the aliasing frequency.
    /// </summary>
    class AntiAliasingAd4858 : IAntiAliasing //implements interface
    {
        /// <summary>
        /// Object to manipulate input from GUI.
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// Object to manipulate output on GUI. 
        /// </summary>
        private AntiAliasingOutputs output;

        /// <summary>
        /// Method for calculation of gains with TransferFunction.CalculateGainResponseAtFrequency().
        /// </summary>
        /// <param name="_configInputs">ConfigInputs object used to pass ADC member values to Impelementation classes.</param>
        /// <param name="_transferFunction">ITransferFunction object used to pass CalculateGainResponseAtFrequency method from TransferFunction class.</param>
        /// <returns>AntiAliasingOutputs object that contains all outputs from calculations for GUI.</returns>
        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction) //implements interface method
        {
            this.input = _configInputs;
            this.output = new AntiAliasingOutputs();

            //aliasing frequency calculations
            double aliasingFrequency = input.SamplingFrequency - input.InputFrequency;
            // Filter gain at that frequency, showing how strongly the alias is attenuated.
            double gain = _transferFunction.CalculateGainResponseAtFrequency(input, aliasingFrequency);
            output.InputSignalAliasing = new System.Tuple<double, double> (aliasingFrequency, gain);

            // Fixed at 1 for this part; the oversampling ratio is not used here.
            output.OversamplingEfficiency = 1;

            output.Valid = true;
            // Releases the reference to the caller's inputs so this instance holds no state
            // between calls.
            this.input = null;
            return output;
        }
    }
}

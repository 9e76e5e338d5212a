using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    /// <summary>
    /// Responsible for the calculation of the anti-aliasing
    /// </summary>
    internal class AntiAliasingAd7606: IAntiAliasing
    {
        // Input Variables
        private ConfigInputs input;
        private AntiAliasingOutputs output;

        /// <summary>
        /// Carries out the calculation of the signal aliasing
        /// </summary>
        /// <param name="_configInputs"></param>
        /// <param name="_transferFunction"></param>
        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            // Set Inputs to the ones arriving from the Front End
            input = _configInputs;

            // empty result class init
            output = new AntiAliasingOutputs();

            // An input at fs - fin aliases onto fin, so the filter gain at this frequency is the
            // attenuation applied to the alias.
            double freq         = input.SamplingFrequency - input.InputFrequency;
            double gainResponse = _transferFunction.CalculateGainResponseAtFrequency(input, freq);

            output.InputSignalAliasing     = new Tuple<double, double>(freq, gainResponse);
            output.OversamplingEfficiency  = GetOversamplingEfficiency();

            // Set Validity flag
            output.Valid = true;
            
            // clear inputs
            input = null;

            return output;
        }

        /// <summary>
        /// The more you oversample, the more time you spend on the actual conversion
        /// </summary>
        /// <returns></returns>
        private double GetOversamplingEfficiency()
        {
            double retVal;
            // Each conversion is assumed to take 5 µs.
            const double average = 5e-6;
            
            // A ratio of 1 means no oversampling, so the efficiency is reported as 0 rather than
            // the single-conversion load.
            if (input.OversamplingRatio == 1)
                retVal = 0;
            else
                retVal = input.OversamplingRatio * average * input.CnvstFrequency;

            return retVal;
        }
    }
}

/*
 * Computes two anti-aliasing figures for one configuration: the frequency that folds back, taken
 * as sampling frequency minus input frequency, with the gain the supplied transfer function gives
 * there, and an oversampling efficiency figure. The fields hold the inputs only while Calculate
 * runs, and it clears the input reference before returning.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    class AntiAliasingAd7608 : IAntiAliasing
    {
        private ConfigInputs input;
        private AntiAliasingOutputs output;

        public AntiAliasingOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction)
        {
            // Initialisation
            input = _configInputs;
            output = new AntiAliasingOutputs();
            
            // Signal Aliasing
            var fin = input.SamplingFrequency - input.InputFrequency;
            // Example: sampling at 200000 with an input at 150000 gives 50000, which is the
            // frequency passed to the transfer function.
            var fvAtfin = _transferFunction.CalculateGainResponseAtFrequency(input, fin);
            output.InputSignalAliasing = new System.Tuple<double, double>(fin, fvAtfin);

            // Oversampling Efficiency
            output.OversamplingEfficiency = GetOversamplingEfficiency();
            output.Valid = true;

            // Reset
            input = null;
            
            return output;
        }

        private double GetOversamplingEfficiency()
        {
            double oversamplingEfficiency;

            // A ratio of 1 gives 0; otherwise ratio 4 at a CnvstFrequency of 10000 gives 4 ×
            // 0.000005 × 10000 = 0.2.
            if (input.OversamplingRatio == 1)
            {
                oversamplingEfficiency = 0;
            }
            else
            {
                oversamplingEfficiency = input.OversamplingRatio * 0.000005 * input.CnvstFrequency;
            }
            
            return oversamplingEfficiency;
        }
    }
}

/*
 * Assembles the AD7606C-18 model. The constructor takes the shared validator and common function
 * set plus open-detect and CRC calculators, and Recalculate runs every calculation for one set of
 * inputs into a ConfigOutputData. The calculations run in a fixed order because later steps
 * consume earlier results. GetDictionaries exposes the selectable input ranges and oversampling
 * ratios.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18
{
    internal class Ad7606C_18 : Part, IPart
    {
        private IOpenDetect openDetect;
        private ICrc crc;
        
        internal Ad7606C_18(IInputValidator _inputValidator, ICommonFunctions _commonFunctions,
            IOpenDetect _openDetect, ICrc _crc)
            : base(_inputValidator, _commonFunctions)
        {
            this.openDetect = _openDetect;
            this.crc = _crc;
            this.PartName = "AD7606C-18";
        }

        public override ConfigOutputData Recalculate(ConfigInputs _configInputs)
        {
            ConfigOutputData outputData = new ConfigOutputData();

            // When any input fails validation, the returned object comes back with none of its
            // results filled in.
            var inputValidation = base.Validate(_configInputs);
            
            if (inputValidation.AllInputsValid)
            {
                // This step must run first. Its PgaAndDspBandwidthPoint feeds the noise and
                // histogram steps, and the transfer function object itself is passed to the
                // anti-aliasing, time-domain and step-response steps.
                outputData.TransferFunction = commonFunctions.TransferFunction.Calculate(_configInputs);
                outputData.ResolutionAndSnr = commonFunctions.ResolutionAndSnr.Calculate(_configInputs,
                    outputData.TransferFunction.PgaAndDspBandwidthPoint.Item1); // Use bandwidth -3 dB point for DSP and PGA filter.
                // The supply current, timing diagram, time-domain and step-response steps all take
                // the conversion time, so it is computed before them.
                outputData.ConversionTime = commonFunctions.ConversionTime.Calculate(_configInputs);
                outputData.Idd = commonFunctions.Idd.Calculate(_configInputs, outputData.ConversionTime.ConversionTime);
                outputData.DC = commonFunctions.DC.Calculate(_configInputs);
                outputData.AntiAliasing = commonFunctions.AntiAliasing.Calculate(_configInputs, commonFunctions.TransferFunction);
                outputData.TimingDiagram = commonFunctions.TimingDiagram.Calculate(_configInputs, outputData.ConversionTime.ConversionTime);
                outputData.TimeDomain = commonFunctions.TimeDomain.Calculate(_configInputs, commonFunctions.TransferFunction,
                    outputData.DC.GainError, outputData.ConversionTime.ConversionTime);
                outputData.StepResponse = commonFunctions.StepResponse.Calculate(_configInputs, commonFunctions.TransferFunction, outputData.ConversionTime.ConversionTime);
                // The histogram needs the LSB from the DC step and the noise and bandwidth
                // computed above.
                outputData.Histogram = commonFunctions.Histogram.Calculate(_configInputs, outputData.DC.LSB, outputData.ResolutionAndSnr.Noise, outputData.TransferFunction.PgaAndDspBandwidthPoint.Item1);
                outputData.Crc = this.crc.Calculate(_configInputs.Crc);
                // Open detect comes last because it uses the settling time from the step response.
                outputData.OpenDetect = this.openDetect.Calculate(_configInputs, outputData.StepResponse.SettlingTime);
            }

            return outputData;
        }

        /// <summary>
        /// The inputs are not used. The result references the shared static dictionaries, so a
        /// change made through it is seen by every later caller.
        /// </summary>
        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            ConfigDictionaries dictionaries = new ConfigDictionaries();

            dictionaries.InputRange = DictionariesAd7606C_18.inputRange;
            dictionaries.OversamplingRatio = DictionariesAd7606C_18.oversamplingRatio;
            
            return dictionaries;
        }
    }
}

/*
 * Defines the AD7606B part. Recalculate validates the config inputs and, only when all of them are
 * valid, runs the shared calculators from the base class plus the part's own CRC and open-detect
 * functions. The steps run in an order where each result is ready before a later step reads it.
 * GetDictionaries returns the part's fixed input-range and oversampling choices.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B
{
    /// <summary>
    /// Class for part Ad7606B with all components needed for calculation
    /// </summary>
    internal class Ad7606B : Part, IPart
    {
        /// <summary>
        /// These part-specific functions are used beside the shared commonFunctions from the base
        /// class, and the constructor sets them once.
        /// </summary>
        private IOpenDetect openDetect;
        private ICrc crc;

        #region Constructor
        /// <summary>
        /// Part Ad7606B constructor that initializes dependencies
        /// </summary>
        /// <param name="_inputValidator">Input validation</param>
        /// <param name="_commonFunctions">Common functions</param>
        /// <param name="_openDetect">Open circuit detection function</param>
        /// <param name="_crc">Cyclic redundancy check function</param>
        internal Ad7606B(IInputValidator _inputValidator, ICommonFunctions _commonFunctions,
            IOpenDetect _openDetect, ICrc _crc)
            : base(_inputValidator, _commonFunctions)
        {
            this.openDetect = _openDetect;
            this.crc = _crc;

            this.PartName = "AD7606B";
        }
        #endregion

        #region Function
        /// <summary>Function for recalculating everything that needs to be recalculated
        /// </summary>
        /// <param name="_configInputs">Inputs for all functions in this config</param>
        /// <returns>All outputs of every function in correct order</returns>
        public override ConfigOutputData Recalculate(ConfigInputs _configInputs)
        {
            ConfigOutputData configOutputData = new ConfigOutputData();
            // When any input fails validation nothing is calculated, and the caller gets a
            // ConfigOutputData with no results filled in.
            var configValidation = this.Validate(_configInputs);

            if (configValidation.AllInputsValid)
            {
                // Runs first because its PGA-and-DSP -3 dB frequency feeds ResolutionAndSnr, and
                // the calculator object itself is later passed to AntiAliasing, TimeDomain and
                // StepResponse.
                configOutputData.TransferFunction = commonFunctions.TransferFunction.Calculate(_configInputs);

                configOutputData.ResolutionAndSnr = commonFunctions.ResolutionAndSnr.Calculate(_configInputs,
                    configOutputData.TransferFunction.PgaAndDspBandwidthPoint.Item1);

                // Conversion time feeds Idd, TimingDiagram, TimeDomain and StepResponse, so it has
                // to be calculated before all of them.
                configOutputData.ConversionTime = commonFunctions.ConversionTime.Calculate(_configInputs);

                configOutputData.Idd = commonFunctions.Idd.Calculate(_configInputs, configOutputData.ConversionTime.ConversionTime);

                configOutputData.DC = commonFunctions.DC.Calculate(_configInputs);

                // Receives the transfer-function calculator object rather than the curves it has
                // already produced.
                configOutputData.AntiAliasing = commonFunctions.AntiAliasing.Calculate(_configInputs,
                    commonFunctions.TransferFunction);

                configOutputData.TimingDiagram = commonFunctions.TimingDiagram.Calculate(_configInputs,
                    configOutputData.ConversionTime.ConversionTime);

                configOutputData.TimeDomain = commonFunctions.TimeDomain.Calculate(_configInputs,
                        commonFunctions.TransferFunction, configOutputData.DC.GainError, configOutputData.ConversionTime.ConversionTime);

                configOutputData.StepResponse = commonFunctions.StepResponse.
                    Calculate(_configInputs, commonFunctions.TransferFunction, configOutputData.ConversionTime.ConversionTime);

                // Needs the LSB from DC and the noise from ResolutionAndSnr, so it comes after
                // both.
                configOutputData.Histogram = commonFunctions.Histogram.
                    Calculate(_configInputs, configOutputData.DC.LSB, configOutputData.ResolutionAndSnr.Noise, configOutputData.TransferFunction.PgaAndDspBandwidthPoint.Item1);

                // The CRC function reads only its own sub-inputs, not the whole config.
                configOutputData.Crc = crc.Calculate(_configInputs.Crc);

                // Runs last because it needs the settling time from the step response.
                configOutputData.OpenDetect = openDetect.Calculate(_configInputs, configOutputData.StepResponse.SettlingTime);

            }
            return configOutputData;
        }
        #endregion

        #region Get Dictionaries

        /// <summary>
        /// Returns the part's fixed tables from DictionariesAd7606B, and the inputs passed in are
        /// not read.
        /// </summary>
        public override ConfigDictionaries GetDictionaries(ConfigInputs _configInputs)
        {
            ConfigDictionaries configDictionaries = new ConfigDictionaries();
            configDictionaries.InputRange = DictionariesAd7606B.inputRange;
            configDictionaries.OversamplingRatio = DictionariesAd7606B.oversamplingRatio;

            return configDictionaries;
        }
        #endregion


    }
}

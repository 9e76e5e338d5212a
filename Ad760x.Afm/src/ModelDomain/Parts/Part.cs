/*
 * Base behaviour for every part model. Validate passes the inputs to the injected validator, and
 * Recalculate runs the shared calculator chain only when validation passes. Derived parts supply
 * GetDictionaries and may override Validate or Recalculate.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;

namespace Ad760x.Afm.ModelDomain.Parts
{
    internal abstract class Part : IPart
    {
        public string PartName { get; protected set; }

        protected IInputValidator inputValidator;
        protected ICommonFunctions commonFunctions;

        public Part(IInputValidator _inputValidator, ICommonFunctions _commonFunctions)
        {
            inputValidator = _inputValidator;
            commonFunctions = _commonFunctions;
        }

        public abstract ConfigDictionaries GetDictionaries(ConfigInputs _configInputs);

        public virtual ConfigInputValidation Validate(ConfigInputs _configInputs)
        {
            return inputValidator.Validate(_configInputs);
        }

        public virtual ConfigOutputData Recalculate(ConfigInputs _configInputs)
        {
            ConfigOutputData output = new ConfigOutputData();
            // Validation runs again here even if the caller has already validated, so Recalculate
            // never computes on failing inputs. On failure the caller gets an empty
            // ConfigOutputData rather than null.
            ConfigInputValidation validation = Validate(_configInputs);

            if (validation.AllInputsValid)
                output = RecalculateCommonFunctions(_configInputs);

            return output;
        }

        /// <summary>
        /// The order of calls follows the data dependencies. TransferFunction comes first because
        /// ResolutionAndSnr and Histogram read its bandwidth point. ConversionTime feeds Idd,
        /// TimeDomain, StepResponse and TimingDiagram. DC supplies the gain error and the LSB, and
        /// ResolutionAndSnr supplies the noise used by Histogram. Moving a call ahead of the call
        /// it reads from would read a field that has not been set yet.
        /// </summary>
        protected ConfigOutputData RecalculateCommonFunctions(ConfigInputs _configInputs)
        {
            ConfigOutputData dataOut = new ConfigOutputData();

            dataOut.TransferFunction = commonFunctions.TransferFunction.Calculate(_configInputs);
            dataOut.ResolutionAndSnr = commonFunctions.ResolutionAndSnr.Calculate(_configInputs, dataOut.TransferFunction.PgaAndDspBandwidthPoint.Item1);
            dataOut.ConversionTime = commonFunctions.ConversionTime.Calculate(_configInputs);
            dataOut.Idd = commonFunctions.Idd.Calculate(_configInputs, dataOut.ConversionTime.ConversionTime);
            dataOut.DC = commonFunctions.DC.Calculate(_configInputs);
            // AntiAliasing, TimeDomain and StepResponse receive the transfer-function calculator
            // itself, not its computed result.
            dataOut.AntiAliasing = commonFunctions.AntiAliasing.Calculate(_configInputs, commonFunctions.TransferFunction);
            dataOut.TimeDomain = commonFunctions.TimeDomain.Calculate(_configInputs, commonFunctions.TransferFunction, dataOut.DC.GainError, dataOut.ConversionTime.ConversionTime);
            dataOut.StepResponse = commonFunctions.StepResponse.Calculate(_configInputs, commonFunctions.TransferFunction, dataOut.ConversionTime.ConversionTime);
            dataOut.Histogram = commonFunctions.Histogram.Calculate(_configInputs, dataOut.DC.LSB, dataOut.ResolutionAndSnr.Noise, dataOut.TransferFunction.PgaAndDspBandwidthPoint.Item1);
            dataOut.TimingDiagram = commonFunctions.TimingDiagram.Calculate(_configInputs, dataOut.ConversionTime.ConversionTime);

            return dataOut;
        }
    }
}

/*
 * Frequency-response contract. Calculate returns the full transfer function outputs, while each
 * AtFrequency method returns one value at a given frequency. The analog methods give gain or phase
 * for the analog path only.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common
{
    internal interface ITransferFunction
    {
        TransferFunctionOutputs Calculate(ConfigInputs _configInputs);
        double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency);
        double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency);
        double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency);
    }
}

/*
 * Contract for open-detect results, computed from the configuration and a settling time passed in
 * by the caller.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional
{
    internal interface IOpenDetect
    {
        OpenDetectOutputs Calculate(ConfigInputs _configInputs, double _settlingTime);
    }
}

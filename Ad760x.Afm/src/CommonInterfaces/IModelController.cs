/*
 * Controller contract holding the current inputs and outputs, with recalculation, dictionary
 * lookup and validation each driven by user inputs.
 */
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.CommonInterfaces
{
    public interface IModelController
    {
        UserInputs Inputs { get; }
        ModelOutputs Outputs { get; }
        void RecalculateModel(UserInputs _userInputs);
        void GetDictionaries(UserInputs _userInputs);
        void ValidateModel(UserInputs _userInputs);
    }
}

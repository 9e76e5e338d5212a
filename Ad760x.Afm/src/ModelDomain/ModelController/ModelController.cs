/*
 * Keeps two part models, one for configuration A and one for B, and drives each one through
 * validation, recalculation or dictionary lookup. Results go into the Outputs object given to the
 * constructor. Every public method first stores the inputs. It then asks the factory for a new
 * part when the requested part name differs from the current part's PartName. Because of this, the
 * methods can be called in any order.
 */
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts;

namespace Ad760x.Afm.ModelDomain.ModelController
{
    public class ModelController : IModelController
    {
        private IPart partA;
        private IPart partB;
        private PartFactory partFactory;

        public UserInputs Inputs { get; private set; }
        public ModelOutputs Outputs { get; private set; }

        public ModelController(PartFactory _partFactory, ModelOutputs _modelOutputs)
        {
            Outputs = _modelOutputs;
            partFactory = _partFactory;

            // Both slots start as AD7606B so that the PartName comparisons have a part to compare
            // against before any inputs arrive.
            partA = partFactory.CreatePart("AD7606B");
            partB = partFactory.CreatePart("AD7606B");
        }

        public void RecalculateModel(UserInputs _userInputs)
        {
            Inputs = _userInputs;
            // An unknown name makes the factory throw. If that happens for B, A has already been
            // replaced.
            if (Inputs.ConfigA.Part != partA.PartName) partA = partFactory.CreatePart(Inputs.ConfigA.Part);
            if (Inputs.ConfigB.Part != partB.PartName) partB = partFactory.CreatePart(Inputs.ConfigB.Part);

            Outputs.ConfigA.Data = partA.Recalculate(Inputs.ConfigA);
            Outputs.ConfigB.Data = partB.Recalculate(Inputs.ConfigB);
        }

        public void GetDictionaries(UserInputs _userInputs)
        {
            Inputs = _userInputs;
            if (Inputs.ConfigA.Part != partA.PartName) partA = partFactory.CreatePart(Inputs.ConfigA.Part);
            if (Inputs.ConfigB.Part != partB.PartName) partB = partFactory.CreatePart(Inputs.ConfigB.Part);

            Outputs.ConfigA.Dictionaries = partA.GetDictionaries(Inputs.ConfigA);
            Outputs.ConfigB.Dictionaries = partB.GetDictionaries(Inputs.ConfigB);
        }

        public void ValidateModel(UserInputs _userInputs)
        {
            Inputs = _userInputs;
            if (Inputs.ConfigA.Part != partA.PartName) partA = partFactory.CreatePart(Inputs.ConfigA.Part);
            if (Inputs.ConfigB.Part != partB.PartName) partB = partFactory.CreatePart(Inputs.ConfigB.Part);

            Outputs.ConfigA.Validation = partA.Validate(Inputs.ConfigA);
            Outputs.ConfigB.Validation = partB.Validate(Inputs.ConfigB);
        }
    }
}

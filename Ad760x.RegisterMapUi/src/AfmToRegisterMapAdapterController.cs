/*
 * Runs the evaluation model on the view's current inputs and, if the chosen configuration is
 * valid, passes its inputs and model data to the adapter to write into the given register map.
 * Each import reads the view input, validates and recalculates the model, and refreshes the view
 * before the outputs are checked. The result is then shown in a message box. The two import
 * methods differ only in using ConfigA or ConfigB. The userInputs field is replaced on every
 * import call.
 */
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using System;
using System.Windows.Forms;

namespace Ad760x.RegisterMapUi
{
    public class AfmToRegisterMapAdapterController
    {
        /// <summary>
        /// Shared by both import paths, which read Outputs from it only after ValidateModel and
        /// RecalculateModel have run.
        /// </summary>
        IModelController modelController;
        IAfmView afmView;
        UserInputs userInputs;
        IAfmToRegMapAdapter adapter;

        public AfmToRegisterMapAdapterController(IAfmView _view, IModelController _modelController, IAfmToRegMapAdapter _adapter)
        {
            this.afmView = _view;
            this.modelController = _modelController;
            this.adapter = _adapter;
        }

        public void ImportAfmSettingsConfigA(RegisterMapAggregate _registerMapAggregate)
        {
            // Validation and recalculation must run before Outputs is read, or the validity check
            // and imported data would reflect the previous inputs.
            userInputs = afmView.Input;
            modelController.ValidateModel(userInputs);
            modelController.RecalculateModel(userInputs);
            afmView.RefreshAndPrint(modelController.Outputs);

            // When any input is invalid, nothing is written to the register map and only the error
            // box appears.
            if (modelController.Outputs.ConfigA.Validation.AllInputsValid)
            {
                // With no space file set, the import is skipped silently, with no message.
                if (userInputs.ConfigA.SpaceFile != null)
                {
                    ConfigInputs configInputs = userInputs.ConfigA;
                    string changedBitFields = null;
                    changedBitFields = adapter.Import(configInputs, modelController.Outputs.ConfigA.Data, _registerMapAggregate);

                    // A non-null result is shown as the list of changed bitfields, and a null
                    // result as no changes.
                    if (changedBitFields != null)
                    {
                        MessageBox.Show("Config imported successfully. Following bitfields were updated with new values:" +
                            Environment.NewLine + changedBitFields, "Config Import Success",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Config imported successfully. No changes have been made.", "Config Import Success",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
                MessageBox.Show("Some of the inputs in the Evaluation Model are invalid." +
                    Environment.NewLine + "Please return to the Evaluation Model and ensure the Model runs correctly before proceeding.", "Config Import Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ImportAfmSettingsConfigB(RegisterMapAggregate _registerMapAggregate)
        {
            userInputs = afmView.Input;
            modelController.ValidateModel(userInputs);
            modelController.RecalculateModel(userInputs);
            afmView.RefreshAndPrint(modelController.Outputs);

            // Only ConfigB's validity gates this import, so an invalid ConfigA does not block it.
            if (modelController.Outputs.ConfigB.Validation.AllInputsValid)
            {
                if (userInputs.ConfigB.SpaceFile != null)
                {
                    ConfigInputs configInputs = userInputs.ConfigB;
                    string changedBitFields = null;
                    changedBitFields = adapter.Import(configInputs, modelController.Outputs.ConfigB.Data, _registerMapAggregate);

                    if (changedBitFields != null)
                    {
                        MessageBox.Show("Config imported successfully. Following bitfields were updated with new values:" +
                            Environment.NewLine + changedBitFields, "Config Import Success",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Config imported successfully. No changes have been made.", "Config Import Success",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
                MessageBox.Show("Some of the inputs in the Evaluation Model are invalid." +
                    Environment.NewLine + "Please return to the Evaluation Model and ensure the Model runs correctly before proceeding.", "Config Import Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

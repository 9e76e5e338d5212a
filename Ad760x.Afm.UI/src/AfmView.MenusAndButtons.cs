/*
 * Handles the form's menu and button clicks. It writes configuration B's settings and last
 * computed results as a script of assignments, and it saves or loads the whole user-input object
 * with BinaryFormatter. It also runs the model or leads the user to the first invalid control, and
 * restores defaults. A load replaces the form's input field and fires RefreshModel and
 * RecalculateModel. It then rebuilds the GUI with suppressEvents held true, reloads both register
 * maps from the loaded SpaceFile paths and updates the register map tabs. ShowRegisterMapTabs is
 * called after each place here that may change the parts, so the tabs match whether each part has
 * a SpaceFile.
 */
using System;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.RegisterMapUi;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Security.Cryptography;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using System.Media;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region Saving, Loading and other Menu Button Clicks
        /// <summary>
        /// Each line is "name = value;" with configuration B's PartSimulinkName as the name prefix.
        /// Oversampling ratio and sampling frequency come from the inputs. The other values are
        /// read from the model output as it was last computed.
        /// </summary>
        private void generateConfigBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The suggested name is the part name plus a suffix: a PartSimulinkName of P gives
            // "P_param.m".
            saveFileDialog.FileName = input.ConfigB.PartSimulinkName + "_param.m";
            saveFileDialog.Filter = "MATLAB Code | *.m";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The pop-up stays open only while the lines are written and is disposed before
                // the success message appears.
                StatusPopUp statusPopUp = new StatusPopUp()
                {
                    Text = "Writing to file..."
                };
                statusPopUp.Show();

                StreamWriter sw = new StreamWriter(saveFileDialog.OpenFile());
                sw.WriteLine("% Simulink Model Parameters");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_resolution = " + output.ConfigB.Data.ResolutionAndSnr.NumberOfBits + ";");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_vmin = " + output.ConfigB.Data.DC.VdiffMin + ";");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_vmax = " + output.ConfigB.Data.DC.VdiffMax + ";");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_noise = " + output.ConfigB.Data.ResolutionAndSnr.NoiseSimulink + ";");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_oversampling_ratio = " + input.ConfigB.OversamplingRatio + ";");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_sampling_freq = " + input.ConfigB.CnvstFrequency + ";");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_pga_a2 = " + output.ConfigB.Data.ResolutionAndSnr.PGA_A2 + ";");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_pga_a1 = " + output.ConfigB.Data.ResolutionAndSnr.PGA_A1 + ";");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_pga_a0 = " + output.ConfigB.Data.ResolutionAndSnr.PGA_A0 + ";");
                sw.WriteLine(input.ConfigB.PartSimulinkName + "_pga_h0 = " + output.ConfigB.Data.ResolutionAndSnr.PGA_H0 + ";");
                sw.Dispose();
                sw.Close();

                statusPopUp.Dispose();
                MessageBox.Show(
                    "Register Map Data written successfully to path" + Environment.NewLine + saveFileDialog.FileName,
                    "Save Register Map Data Success",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Writes the state only when the user confirms the dialog; cancelling does nothing.
        /// </summary>
        private void saveEvaluationModelStateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "AD7606_Family_Software_Model_Saved_State.ser";
            saveFileDialog.Filter = "Serialized Object | *.ser";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                SaveEvaluationModelState(saveFileDialog.FileName);
        }

        /// <summary>
        /// Writes the user inputs to the file chosen in the save dialog.
        /// </summary>
        private void SaveEvaluationModelState(string _fileName)
        {
            // FileMode.Create truncates an existing file, so a save always replaces the whole
            // previous content.
            using (Stream stream = System.IO.File.Open(_fileName, FileMode.Create))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // Serializes the whole object graph under the form's input field;
                // LoadEvaluationModelState reads it back and checks its version.
                formatter.Serialize(stream, input);
                stream.Close();
            }
        }

        private void loadEvaluationModelStateFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Serialized Object | *.ser";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
                LoadEvaluationModelState(openFileDialog.FileName);
        }

        /// <summary>
        /// Replaces the user inputs with those saved in the file chosen in the open dialog.
        /// </summary>
        private void LoadEvaluationModelState(string _fileName)
        {
            // This local shadows the field, so the form's inputs change only once the version
            // check passes. A refused or unreadable file leaves this.input as it was.
            UserInputs input;
            try
            {
                using (Stream stream = System.IO.File.Open(_fileName, FileMode.Open))
                {
                    // The wait cursor is set inside the try, so the catch also resets it when an
                    // exception skips the reset further down.
                    this.Cursor = Cursors.WaitCursor;
                    BinaryFormatter formatter = new BinaryFormatter();
                    // The binder is asked for every type named in the stream before any object of
                    // it is built.
                    formatter.Binder = new UserInputsBinder();

                    // A stream that is not a serialized object, or a type the binder refuses,
                    // throws SerializationException. A root of another type from the same library
                    // throws InvalidCastException. Each of these ends in the catch's error box.
                    input = (UserInputs)formatter.Deserialize(stream);
                    // The saved version must match CommonConstants.currentVersion exactly. Any
                    // other value shows the incompatible-version box and changes nothing.
                    if (input.version == CommonConstants.currentVersion)
                    {
                        // Set before the swap so that no control handler reacts while the model
                        // refreshes and recalculates for the new inputs.
                        suppressEvents = true;
                        this.input = input;
                        // The model is refreshed before it is recalculated, so the recalculation
                        // runs on the loaded inputs.
                        RefreshModel?.Invoke(this, EventArgs.Empty);
                        RecalculateModel?.Invoke(this, EventArgs.Empty);
                        // Both calls above end with events on; the part boxes set by SetupGui
                        // must not run their handlers, which would overwrite the loaded inputs.
                        suppressEvents = true;
                        // Fills every control from the loaded inputs; suppressEvents keeps their
                        // change handlers from writing back.
                        SetupGui();
                        // The register maps and their tabs follow the loaded parts.
                        RegisterMapAModule.LoadRegisterMap(input.ConfigA.SpaceFile);
                        RegisterMapBModule.LoadRegisterMap(input.ConfigB.SpaceFile);
                        ShowRegisterMapTabs();
                        SetButtonIcon();
                        // Validation runs after the GUI holds the loaded values, so error marks
                        // and the run state describe the loaded configuration.
                        ValidateInputs();
                        // Events are turned back on only after the GUI, register maps, tabs and
                        // validation all reflect the loaded file.
                        suppressEvents = false;
                        MessageBox.Show("Configuration loaded successfully.",
                            "Load Configuration",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Cannot use the selected configuration!"
                            + Environment.NewLine + "The selected configuratioon was generated by an"
                            + " incompatible version of the software (" + input.version + ")." + Environment.NewLine
                            + " Current version: Version 3.1",
                            "Load Configuration Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Could not read selected file!"
                    + Environment.NewLine + "The selected file is either not a valid Serialized Object"
                    + Environment.NewLine + "comes from an incompatible older version of the software, or has been corrupted.",
                    "Load Configuration Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Lets a state file build only the types of the model's own library, which hold the saved
        /// inputs, so that a file from elsewhere cannot build any other object.
        /// </summary>
        private sealed class UserInputsBinder : SerializationBinder
        {
            public override Type BindToType(string _assemblyName, string _typeName)
            {
                Assembly inputsAssembly = typeof(UserInputs).Assembly;
                if (new AssemblyName(_assemblyName).Name != inputsAssembly.GetName().Name)
                    throw new SerializationException("A saved state holds no " + _typeName + ".");
                return inputsAssembly.GetType(_typeName, true);
            }
        }

        /// <summary>
        /// Acts only on configuration A's register map module; B has no menu entry here.
        /// </summary>
        private void saveRegisterMapDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegisterMapAModule.SaveToTextFile();
        }

        private void loadRegisterMapDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RegisterMapAModule.LoadFromTextFile();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #endregion

        #region Button Clicks
        /// <summary>
        /// With valid inputs, recalculates under a wait cursor. Otherwise it beeps and brings
        /// forward the tab page holding the first entry of invalidControls.
        /// </summary>
        private void runModelButton_Click(object sender, EventArgs e)
        {
            if (state != State.Invalid)
            {
                this.Cursor = Cursors.WaitCursor;
                RecalculateModel?.Invoke(this, EventArgs.Empty);
                this.Cursor = Cursors.Default;
            }
            else
            {
                SystemSounds.Exclamation.Play();
                if (invalidControls.Count > 0)
                {
                    // The pages are tried in this order and the first that holds the control wins.
                    // Configuration pages switch configTabControl, while the histogram,
                    // open-detect and CRC pages switch chartTabControl. If no page holds it, no
                    // tab changes.
                    if (FindControlInControl(suppliesTabPage, invalidControls.First()))
                        configTabControl.SelectedTab = suppliesTabPage;
                    else if (FindControlInControl(pgaSignalTabPage, invalidControls.First()))
                        configTabControl.SelectedTab = pgaSignalTabPage;
                    else if (FindControlInControl(rcFilterTabPage, invalidControls.First()))
                        configTabControl.SelectedTab = rcFilterTabPage;
                    else if (FindControlInControl(samplingTabPage, invalidControls.First()))
                        configTabControl.SelectedTab = samplingTabPage;
                    else if (FindControlInControl(calibrationTabPage, invalidControls.First()))
                        configTabControl.SelectedTab = calibrationTabPage;
                    else if (FindControlInControl(miscTabPage, invalidControls.First()))
                        configTabControl.SelectedTab = miscTabPage;
                    else if (FindControlInControl(histogramTabPage, invalidControls.First()))
                        chartTabControl.SelectedTab = histogramTabPage;
                    else if (FindControlInControl(openDetectTabPage, invalidControls.First()))
                        chartTabControl.SelectedTab = openDetectTabPage;
                    else if (FindControlInControl(crcTabPage, invalidControls.First()))
                        chartTabControl.SelectedTab = crcTabPage;
                }
            }
        }

        /// <summary>
        /// Shows the register map tab of each configuration whose part has a map, A before B, and
        /// removes it otherwise.
        /// </summary>
        private void ShowRegisterMapTabs()
        {
            // A's map tab is inserted at index 1, straight after the first page, and B's is
            // appended at the end, so A always comes before B. The Contains checks keep a tab from
            // being added twice when both parts keep their maps.
            if (input.ConfigA.SpaceFile == null) mainTabControl.TabPages.Remove(registerMapATabPage);
            else if (!mainTabControl.TabPages.Contains(registerMapATabPage)) mainTabControl.TabPages.Insert(1, registerMapATabPage);
            if (input.ConfigB.SpaceFile == null) mainTabControl.TabPages.Remove(registerMapBTabPage);
            else if (!mainTabControl.TabPages.Contains(registerMapBTabPage)) mainTabControl.TabPages.Add(registerMapBTabPage);
        }

        /// <summary>
        /// Depth-first search that returns true as soon as any level reports holding _target, and
        /// false once every child has been searched.
        /// </summary>
        private bool FindControlInControl(Control _container, Control _target)
        {
            if (_container.Contains(_target))
                return true;

            foreach (Control child in _container.Controls)
            {
                if (FindControlInControl(child, _target))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// After the defaults are set, both register maps are reloaded for the default parts and
        /// the map tabs follow. The chosen tabs, frame-count selections and histogram unit labels
        /// are then put back to their starting state.
        /// </summary>
        private void defaultSettingsButton_Click(object sender, EventArgs e)
        {
            SetToDefault();
            runModelButton.Focus();
            
            RegisterMapAModule.LoadRegisterMap(input.ConfigA.SpaceFile);
            RegisterMapBModule.LoadRegisterMap(input.ConfigB.SpaceFile);
            ShowRegisterMapTabs();

            chartTabControl.SelectedTab = inputSignalSetupTabPage;
            configTabControl.SelectedTab = pgaSignalTabPage;
            resultsTabControl.SelectedTab = ACResultsTabPage;

            numberOfFramesTimeDomainComboBox.SelectedIndex = 0;
            numberOfFramesStepResponseComboBox.SelectedIndex = 0;
            numberOfFramesTimingDiagramComboBox.SelectedIndex = 0;
            histogramAMeanUnitLabel.Text = "LSB";
            histogramAStdUnitLabel.Text = "LSB";
            histogramBMeanUnitLabel.Text = "LSB";
            histogramBStdUnitLabel.Text = "LSB";
        }
        #endregion

        #region User Interface Events
        /// <summary>
        /// Unchecked, the schematics row collapses to a fixed 1-pixel height rather than being
        /// removed. Checked, AutoSize gives it back the height of its content.
        /// </summary>
        private void showSchematicsMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (showSchematicsMenuItem.Checked == false)
                evalModelRightSideTLP.RowStyles[1] = new RowStyle(SizeType.Absolute, 1);
            else
                evalModelRightSideTLP.RowStyles[1] = new RowStyle(SizeType.AutoSize);
        }
        #endregion

        #region Miscellaneous Methods
        /// <summary>
        /// Keeps the last _maxLength characters: "abcdef" with 3 gives "def". A string no longer
        /// than the limit is returned unchanged. A negative _maxLength on a longer string makes
        /// Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private string CutStringToLengthFromLeft(string _input, int _maxLength)
        {
            if (_input.Length > _maxLength)
            {
                return _input.Substring(_input.Length - _maxLength, _maxLength);
            }
            else
            {
                return _input;
            }
        }
        #endregion

        /// <summary>
        /// The designer's component container is released only on an explicit Dispose (disposing
        /// true), before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnalogDevices.Csa.Evaluation.MemoryMap;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// Shows the register map of configuration A or B in a host control: one row per register with
    /// its name, its value and one control per bit field (a CheckBox for one-bit fields, a
    /// MaskedTextBox otherwise), under buttons that import the model's settings, set the defaults
    /// and generate the AD4858 register map CRC. Every edit recalculates the map.
    /// </summary>
    public class RegisterMapModule
    {
        #region Private members

        private AfmToRegisterMapAdapterController adapterController;
        private Control host;
        private string name;
        private string part;

        #endregion Private members

        #region Properties

        /// <summary>
        /// The register map shown, or null when the part has none.
        /// </summary>
        internal RegisterMapAggregate Aggregate { get; private set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Create an instance of the RegisterMapModule object.
        /// </summary>
        /// <param name="_adapterController">Imports the model's settings into the map.</param>
        /// <param name="_spaceFile">Definition file of the map, loaded by Setup.</param>
        /// <param name="_name">Configuration, "A" or "B".</param>
        /// <param name="_part">Part name, e.g. "AD7606C-18"; it names the part of every map loaded.</param>
        public RegisterMapModule(AfmToRegisterMapAdapterController _adapterController, string _spaceFile, string _name, string _part)
        {
            adapterController = _adapterController;
            name = _name;
            part = _part;
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Builds the module in its host control and loads the map.
        /// </summary>
        /// <param name="_host">The control the module fills.</param>
        /// <param name="_spaceFile">Definition file of the map, or null.</param>
        /// <param name="_name">Configuration, "A" or "B".</param>
        /// <param name="_part">Part name.</param>
        public void Setup(Control _host, string _spaceFile, string _name, string _part)
        {
            host = _host;
            name = _name;
            part = _part;
            LoadRegisterMap(_spaceFile);
        }

        /// <summary>
        /// Shows the map of a definition file in place of the one shown; null only clears it, for a
        /// part without register map.
        /// </summary>
        /// <param name="_spaceFile">Definition file of the map, or null.</param>
        public void LoadRegisterMap(string _spaceFile)
        {
            while (host.Controls.Count > 0)
                host.Controls[0].Dispose();
            Aggregate = null;
            if (_spaceFile == null)
                return;

            IRegisterMap registerMap = new MemoryMapFactory().GetRegisterMap(_spaceFile, 0);
            DBTableLayoutPanel tableLayoutPanel = new DBTableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 3 };
            Aggregate = new RegisterMapAggregate(registerMap, tableLayoutPanel, (PartsWithRegisterMap)Enum.Parse(typeof(PartsWithRegisterMap), part.Replace('-', '_')));
            Aggregate.RegisterCount = registerMap.Registers.Count();
            tableLayoutPanel.SuspendLayout();
            foreach (IRegister register in registerMap.Registers)
                AddRegister(register, tableLayoutPanel);
            Aggregate.SetToDefault();
            tableLayoutPanel.ResumeLayout();

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            AddButton(buttonPanel, "Import Config " + name, ImportSettings);
            AddButton(buttonPanel, "Set to Default", Aggregate.SetToDefault);
            AddButton(buttonPanel, "Generate Register Map CRC", Aggregate.AD4858RegisterMapCrc);
            // The panel added last is docked first, so the buttons sit above the table.
            host.Controls.Add(tableLayoutPanel);
            host.Controls.Add(buttonPanel);
        }

        /// <summary>
        /// Asks for a file and saves the register map data to it.
        /// </summary>
        public void SaveToTextFile()
        {
            if (Aggregate == null)
            {
                MessageBox.Show("Config " + name + " has no register map.", "Save Register Map Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "Register_Map_Config_" + name + ".txt";
            saveFileDialog.Filter = "Text File | *.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    SaveToTextFile(saveFileDialog.FileName);
                    MessageBox.Show("Register Map Data written successfully to path" + Environment.NewLine + saveFileDialog.FileName,
                        "Save Register Map Data Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, "Save Register Map Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Saves the register map data: one "0xADDRESS,0xVALUE" line per register.
        /// </summary>
        /// <param name="_path">The file to write.</param>
        public void SaveToTextFile(string _path)
        {
            // An invalid register holds -1, which no register can be loaded with.
            if (!Aggregate.Valid)
                throw new InvalidOperationException("Some bit fields hold invalid values. Correct them before saving.");

            File.WriteAllLines(_path, Aggregate.Registers.Select(register => "0x" + register.Address.ToString("X2") + ",0x" + ((int)register.Value).ToString("X2")));
        }

        /// <summary>
        /// Asks for a file saved by SaveToTextFile and loads its register map data.
        /// </summary>
        public void LoadFromTextFile()
        {
            if (Aggregate == null)
            {
                MessageBox.Show("Config " + name + " has no register map.", "Load Register Map Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text File | *.txt";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string changedBitFields = LoadFromTextFile(openFileDialog.FileName);
                    MessageBox.Show("Register Map Data loaded successfully. Following bitfields differ from their defaults:" + Environment.NewLine + changedBitFields,
                        "Load Register Map Data Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Register Map Data could not be loaded from" + Environment.NewLine + openFileDialog.FileName + Environment.NewLine + exception.Message,
                        "Load Register Map Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads register map data saved by SaveToTextFile; registers not in the file get their
        /// defaults, addresses not in the map are skipped.
        /// </summary>
        /// <param name="_path">The file to read.</param>
        /// <returns>The names of the bit fields that differ from their defaults, or null.</returns>
        public string LoadFromTextFile(string _path)
        {
            List<Tuple<int, int>> data = File.ReadAllLines(_path).Select(line => line.Split(','))
                .Select(pair => new Tuple<int, int>(Convert.ToInt32(pair[0], 16), Convert.ToInt32(pair[1], 16))).ToList();
            return Aggregate.Fill(data);
        }

        #endregion Public methods

        #region Internal methods

        /// <summary>
        /// Imports the model's settings of this configuration into the map.
        /// </summary>
        internal void ImportSettings()
        {
            if (name == "A")
                adapterController.ImportAfmSettingsConfigA(Aggregate);
            else
                adapterController.ImportAfmSettingsConfigB(Aggregate);
        }

        #endregion Internal methods

        #region Private methods

        /// <summary>
        /// Adds a register row: name, value and the controls of its bit fields in rising bit order.
        /// </summary>
        private void AddRegister(IRegister _register, DBTableLayoutPanel _tableLayoutPanel)
        {
            bool readOnly = _register.Access == "R";
            int row = Aggregate.Registers.Count;
            Label nameLabel = new Label { Text = "0x" + _register.Address.ToString("X2") + "  " + _register.Name, AutoSize = true };
            Label valueLabel = new Label { AutoSize = true };
            FlowLayoutPanel bitFieldPanel = new FlowLayoutPanel { AutoSize = true };
            _tableLayoutPanel.Controls.Add(nameLabel, 0, row);
            _tableLayoutPanel.Controls.Add(valueLabel, 1, row);
            _tableLayoutPanel.Controls.Add(bitFieldPanel, 2, row);
            Aggregate.AddRegister(_register, readOnly, _tableLayoutPanel, nameLabel, valueLabel);

            foreach (IBitField bitField in _register.GetBitFieldsWithinElement(true))
            {
                IBitSlice bitSlice = bitField.Slices.First(slice => slice.TargetBinding.Element.Name == _register.Name);
                Label bitFieldLabel = new Label { Text = bitSlice.Name, AutoSize = true };
                Control control;
                if (bitField.Width == 1)
                    control = new CheckBox { AutoSize = true };
                else
                    control = new MaskedTextBox { Width = 70 };
                control.Enabled = !readOnly;
                bitFieldPanel.Controls.Add(bitFieldLabel);
                bitFieldPanel.Controls.Add(control);
                Aggregate.Registers.Last().AddBitField(bitField, bitSlice, control, bitFieldLabel);
                // Wired after AddBitField, which already shows the default.
                if (control is CheckBox)
                    ((CheckBox)control).CheckedChanged += BitField_Changed;
                else
                    control.TextChanged += BitField_Changed;
            }
        }

        /// <summary>
        /// Recalculates the map after an edit and writes each valid field into its slice, so the
        /// memory map follows the controls (split fields read their slices on import and reset).
        /// </summary>
        private void BitField_Changed(object sender, EventArgs e)
        {
            Aggregate.Recalculate();
            foreach (RegisterAggregate register in Aggregate.Registers)
                foreach (BitFieldAggregate bitField in register.BitFields)
                    if (bitField.Valid)
                        bitField.BitField.Slices.First(slice => slice.TargetBinding.Element.Name == register.Register.Name).Data = bitField.Value;
        }

        private void AddButton(FlowLayoutPanel _buttonPanel, string _text, Action _action)
        {
            Button button = new Button { Text = _text, AutoSize = true };
            button.Click += (sender, e) => _action();
            _buttonPanel.Controls.Add(button);
        }

        #endregion Private methods
    }
}

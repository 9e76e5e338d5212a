/*
 * Builds a register map module for configuration A of a given part from the definition files in
 * the UI project folder. The module is joined to a real ModelController through the adapter
 * controller and a stub view holding the inputs. Tests change bit field controls or model inputs,
 * then compare the registers' value labels. Snapshots from Values allow whole-map comparisons
 * across imports, defaults and text file round trips. The error-path tests expect refused imports
 * to leave the values alone, refused saves to write no file, and bad lines to throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.ModelController;
using Ad760x.Afm.ModelDomain.Parts;
using Ad760x.RegisterMapUi;
using Xunit;

namespace Ad760x.Tests
{
    /// <summary>
    /// The register map jobs of RegisterMapModule, on the definition files shipped with Ad760x.Afm.UI.
    /// </summary>
    public class RegisterMapTests
    {
        #region Jobs

        [Theory]
        [InlineData("AD7606B", 31, "CH1_OFFSET")]
        [InlineData("AD7606C-18", 32, "CH8_OFFSET")]
        [InlineData("AD4858", 69, "CH7_GAIN_H")]
        public void LoadRegisterMap_ShowsEveryRegisterOfThePartsFileWithAControlPerBitField(string _part, int _registerCount, string _registerAt0x80)
        {
            RegisterMapModule module = Module(_part, out _);

            Assert.Equal(_registerCount, module.Aggregate.Registers.Count);
            // The named register's default value label must read "0x80".
            Assert.Equal("0x80", Register(module, _registerAt0x80).ValueLabel.Text);
            Assert.All(module.Aggregate.Registers.SelectMany(register => register.BitFields),
                bitField => Assert.IsType(bitField.Width == 1 ? typeof(CheckBox) : typeof(MaskedTextBox), bitField.Control));
        }

        [Theory]
        [InlineData("AD7606B", "SE ±10", 4, "RANGE_CH1_CH2=0x22", "OVERSAMPLING=0x02")]
        [InlineData("AD7606C-18", "SE ±10", 4, "RANGE_CH7_CH8=0x33", "OVERSAMPLING=0x02")]
        [InlineData("AD4858", "SoftSpan ±6.25", 4, "CH0_SOFTSPAN=0x05", "OVERSAMPLE=0x11", "SEAMLESS_HDR=0xFF")]
        [InlineData("AD4858", "SoftSpan ±6.25", 512, "OVERSAMPLE=0x18")]
        public void ImportSettings_ShowsTheModelsSettingsInTheirRegisters(string _part, string _inputRangeKey, int _oversamplingRatio, params string[] _registerValues)
        {
            RegisterMapModule module = Module(_part, out UserInputs inputs);
            inputs.ConfigA.InputRangeKey = _inputRangeKey;
            inputs.ConfigA.OversamplingRatio = _oversamplingRatio;
            inputs.ConfigA.CnvstFrequency = 100e3;
            inputs.ConfigA.InputFrequency = 10;

            // ClosingMessageBoxes closes the box the import shows and returns its text, which must
            // report success.
            Assert.Contains("Config Import Success", RunningProgram.ClosingMessageBoxes(module.ImportSettings));
            foreach (string registerValue in _registerValues)
                Assert.Equal(registerValue.Split('=')[1], Register(module, registerValue.Split('=')[0]).ValueLabel.Text);
        }

        [Theory]
        [InlineData("0xG", RegisterMapTooltips.notAHex)]
        [InlineData("0x10", RegisterMapTooltips.outOfRange)]
        public void EditingABitField_RefusesAValueThatIsNotHexOrOutOfRangeWithItsTooltip(string _text, string _tooltip)
        {
            RegisterMapModule module = Module("AD7606B", out _);

            // Setting the text triggers validation: the register's label shows the tooltip text
            // instead of a hex value and the whole map becomes invalid.
            BitField(module, "OVERSAMPLING", "OS_RATIO").Text = _text;

            Assert.Equal(_tooltip, Register(module, "OVERSAMPLING").ValueLabel.Text);
            Assert.False(module.Aggregate.Valid);
        }

        [Fact]
        public void SetToDefault_AfterAnImportIntoSplitFieldsShowsTheDefaultsAgain()
        {
            RegisterMapModule module = Module("AD4858", out UserInputs inputs);
            // A gain error of 1.5 makes the import put 0xC0 into CH0_GAIN_H. The defaults are
            // captured before the import so SetToDefault can be checked against them.
            inputs.ConfigA.GainErrorValue = 1.5;
            string[] defaults = Values(module);
            RunningProgram.ClosingMessageBoxes(module.ImportSettings);
            Assert.Equal("0xC0", Register(module, "CH0_GAIN_H").ValueLabel.Text);

            module.Aggregate.SetToDefault();

            Assert.Equal(defaults, Values(module));
        }

        [Fact]
        public void SaveToTextFileThenLoadFromTextFile_GivesBackTheRegisterValues()
        {
            RegisterMapModule module = Module("AD4858", out _);
            // Two MaskedTextBox fields and one CheckBox are changed, so the round trip covers both
            // kinds of control.
            BitField(module, "CH0_GAIN_H", "CH0_GAIN").Text = "0x12";
            BitField(module, "OVERSAMPLE", "os_ratio").Text = "0x3";
            ((CheckBox)BitField(module, "SEAMLESS_HDR", "ch2_shdr_en")).Checked = true;
            string path = Path.GetTempFileName();
            string[] saved = Values(module);

            module.SaveToTextFile(path);
            module.Aggregate.SetToDefault();
            // The map must differ after the reset, so matching after the load shows that the file
            // restored the values.
            Assert.NotEqual(saved, Values(module));
            module.LoadFromTextFile(path);

            Assert.Equal(saved, Values(module));
            File.Delete(path);
        }

        [Fact]
        public void GenerateCrc_FillsRegmapCrcFromTheRegisters()
        {
            RegisterMapModule module = Module("AD4858", out _);
            BitField(module, "OVERSAMPLE", "os_ratio").Text = "0x3";

            Assert.Contains("Register Map CRC", RunningProgram.ClosingMessageBoxes(module.Aggregate.AD4858RegisterMapCrc));

            // With os_ratio at 3 and every other register at its default, the generated CRC splits
            // into low byte 0xD7 and high byte 0xBF.
            Assert.Equal("0xD7", Register(module, "REGMAP_CRC_L").ValueLabel.Text);
            Assert.Equal("0xBF", Register(module, "REGMAP_CRC_H").ValueLabel.Text);
        }

        [Fact]
        public void LoadRegisterMapNull_ClearsTheMap()
        {
            RegisterMapModule module = Module("AD7606C-18", out _);
            // The host is captured first because Aggregate becomes null once the map is cleared.
            Control host = module.Aggregate.TableLayoutPanel.Parent;

            module.LoadRegisterMap(null);

            Assert.Null(module.Aggregate);
            Assert.Empty(host.Controls);
        }

        #endregion Jobs

        #region Error paths

        [Fact]
        public void ImportSettings_ImportsNothingWhenTheModelsInputsAreInvalid()
        {
            RegisterMapModule module = Module("AD7606B", out UserInputs inputs);
            // A ratio of 3 makes the model inputs invalid, so the import reports an error and the
            // values stay at their defaults.
            inputs.ConfigA.OversamplingRatio = 3;
            string[] defaults = Values(module);

            Assert.Contains("Config Import Error", RunningProgram.ClosingMessageBoxes(module.ImportSettings));
            Assert.Equal(defaults, Values(module));
        }

        [Fact]
        public void SaveToTextFile_RefusesAMapWithAnInvalidBitField()
        {
            RegisterMapModule module = Module("AD7606B", out _);
            BitField(module, "OVERSAMPLING", "OS_RATIO").Text = "0xG";
            // A fresh name is used rather than GetTempFileName, which would create the file, so
            // File.Exists afterwards shows whether anything was written.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

            Assert.Throws<InvalidOperationException>(() => module.SaveToTextFile(path));
            Assert.False(File.Exists(path));
        }

        [Theory]
        [InlineData("0x07,0x100")]
        [InlineData("0x07")]
        public void LoadFromTextFile_ThrowsOnALineItCannotLoad(string _line)
        {
            RegisterMapModule module = Module("AD7606B", out _);
            string path = Path.GetTempFileName();
            File.WriteAllText(path, _line);

            Assert.ThrowsAny<Exception>(() => module.LoadFromTextFile(path));
            File.Delete(path);
        }

        #endregion Error paths

        #region Helpers

        /// <summary>
        /// Builds the module of configuration A for a part, joined to the model as Program.cs joins it.
        /// </summary>
        private static RegisterMapModule Module(string _part, out UserInputs _inputs)
        {
            _inputs = new UserInputs();
            _inputs.ConfigA.DefaultCommonInGenerics();
            // The part's defaults method is found by name: "AD7606C-18" becomes DefaultAD7606C_18,
            // invoked on ConfigA after the common defaults.
            typeof(ConfigInputs).GetMethod("Default" + _part.Replace('-', '_')).Invoke(_inputs.ConfigA, null);
            IModelController modelController = new ModelController(new PartFactory(), new ModelOutputs());
            var adapterController = new AfmToRegisterMapAdapterController(new View { Input = _inputs }, modelController, new AfmToRegMapAdapter());
            var module = new RegisterMapModule(adapterController, _inputs.ConfigA.SpaceFile, "A", _part);
            // SpaceFile is a path relative to the UI project folder; a fresh UserControl serves as
            // the host of the map's controls.
            module.Setup(new UserControl(), Path.Combine(UiFolder(), _inputs.ConfigA.SpaceFile), "A", _part);
            return module;
        }

        /// <summary>
        /// The Ad760x.Afm.UI folder, whose Resources hold the definition files.
        /// </summary>
        private static string UiFolder()
        {
            // Climbs from the test output folder until a parent holds Ad760x.Afm.UI. If none does,
            // Parent turns null and the loop throws.
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "Ad760x.Afm.UI")))
                folder = folder.Parent;
            return Path.Combine(folder.FullName, "Ad760x.Afm.UI");
        }

        private static RegisterAggregate Register(RegisterMapModule _module, string _name)
        {
            return _module.Aggregate.Registers.Single(register => register.Register.Name == _name);
        }

        private static Control BitField(RegisterMapModule _module, string _register, string _name)
        {
            return Register(_module, _register).BitFields.Single(bitField => bitField.BitField.Name == _name).Control;
        }

        private static string[] Values(RegisterMapModule _module)
        {
            // Value labels in register order, used as snapshots of the whole map.
            return _module.Aggregate.Registers.Select(register => register.ValueLabel.Text).ToArray();
        }

        /// <summary>
        /// The view as the adapter controller sees it: the user inputs.
        /// </summary>
        private class View : IAfmView
        {
            public UserInputs Input { get; set; }
            public event EventHandler RecalculateModel { add { } remove { } }
            public event EventHandler RefreshModel { add { } remove { } }
            public void RefreshOutputData(ModelOutputs _modelOutputs) { }
            public void RefreshAndPrint(ModelOutputs _modelOutputs) { }
            public void RefreshAndCalculate() { }
            public void SetToDefault() { }
        }

        #endregion Helpers
    }
}

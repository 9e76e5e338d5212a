/*
 * xUnit tests that drive the real AfmView through RunningProgram, doing each check inside
 * program.Ui. They type into text boxes, select combo box entries and click buttons, then read
 * result boxes, message box titles and the model's UserInputs. CRC results are compared with
 * values recomputed directly from the part CRC classes, with the Crc helper packing fixed-width
 * words into hex. Private members are reached by name: Field for controls, Call for private
 * methods through reflection, and ClickHandler for the delegate wired to a menu item. The
 * save/load test covers a matching state, an older version, a file that is not a state, and a file
 * whose root object comes from another assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation;
using Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation;
using Ad760x.Afm.UI;
using Ad760x.RegisterMapUi;
using Xunit;

namespace Ad760x.Tests
{
    /// <summary>
    /// The CRC tab, the File, View, Datasheets and Help menus and the register map pages of the
    /// running program.
    /// </summary>
    public class FormFileAndCrcJobsTests
    {
        #region CRC tab

        [Fact]
        public void CrcTab_ComputesTheCrcOfTheDataEnteredWithTheOptionsShownAndRefusesDataThatIsNotHex()
        {
            using (var program = new RunningProgram())
                program.Ui(() =>
                {
                    // Each table shows its data boxes in the wide column and its result in the narrow one.
                    foreach (string table in new[] { "crc1Sdos", "crc2Sdos", "crc4Sdos", "crcParallel", "crc8SdoAd4858", "crcRegisterData" })
                    {
                        TableLayoutPanel panel = program.Field<TableLayoutPanel>(table + "TableLayoutPanel");
                        // Every control whose name contains "DataGroupBox" must sit in column 0
                        // and every other control in column 1.
                        Assert.All(panel.Controls.Cast<Control>(), control => Assert.Equal(control.Name.Contains("DataGroupBox") ? 0 : 1, panel.GetColumn(control)));
                    }

                    // AD7606C-18 (B) at start: serial, two DOUT lines, 18-bit words.
                    Assert.Equal("Serial|2", Selected(program, "crcInterfaceComboBox") + "|" + Selected(program, "crcDoutLinesComboBox"));
                    // Enter takes name/text pairs; here three boxes are filled in one call.
                    Enter(program, "crc2DoutA0TextBox", "12345", "crc2DoutA3TextBox", "3FFFF", "crcRegisterDataTextBox", "8421");
                    Run(program);
                    // Four 18-bit words are packed, with the two boxes not filled counting as
                    // zero: 0x12345, 0, 0, 0x3FFFF.
                    Assert.Equal(Crc(18, 0x12345, 0, 0, 0x3FFFF), program.Field<TextBox>("crc2SdoResultATextBox").Text);
                    // The register CRC shown must equal the calculator's result on the same text,
                    // formatted as two uppercase hex digits.
                    Assert.Equal(new CrcAd7606B().CalculateRegisterCrc("8421", false).ToString("X2"), program.Field<TextBox>("crcRegisterDataResultTextBox").Text);

                    // "G1" is not hex: the box gets the notAHexNumber error and the model keeps
                    // the earlier 0x12345, so invalid text never reaches the inputs. The valid
                    // value is entered again before the next step.
                    Enter(program, "crc2DoutA0TextBox", "G1");
                    Assert.Equal(AfmViewTooltips.notAHexNumber, program.Field<ErrorProvider>("errorProvider").GetError(program.Field<TextBox>("crc2DoutA0TextBox")));
                    Assert.Equal(0x12345, program.View.Input.ConfigB.Crc.TwoSdoA0);
                    Enter(program, "crc2DoutA0TextBox", "12345");

                    // Parallel: the parallel data boxes are shown and their 32-bit words are used.
                    program.Field<ComboBox>("crcInterfaceComboBox").SelectedIndex = 0;
                    // A non-zero height of row 3 means the row holding the parallel data boxes is
                    // visible.
                    Assert.NotEqual(0, program.Field<TableLayoutPanel>("crcReadingAdcTableLayoutPanel").RowStyles[3].Height);
                    Enter(program, "crcParallelSdo7TextBox", "ABCD");
                    Run(program);
                    // Eight 32-bit words with only the last set. The leading zero words vanish
                    // from the hex, so the calculator gets "0000ABCD".
                    Assert.Equal(Crc(32, 0, 0, 0, 0, 0, 0, 0, 0xABCD), program.Field<TextBox>("crcParallelResultTextBox").Text);

                    // AD4858 (A), packet 1: data, channel ID and two status digits on one line.
                    program.Field<RadioButton>("crcAd4858RadioButton").Checked = true;
                    Enter(program, "crcSdo0TextBox", "12345", "crcSdoDeviceStatusTextBox", "A5");
                    Run(program);
                    // The frame is eight groups of five data digits followed by the channel digit
                    // 0 to 7, then the status "A5". That gives "123450" + "000001" + … + "000007"
                    // + "A5", 50 characters in all.
                    string frame = string.Concat(Enumerable.Range(0, 8).Select(i => (i == 0 ? "12345" : "00000") + i)) + "A5";
                    Assert.Equal(new CrcAd4858().CalculateCrc(frame).ToString("X4"), program.Field<TextBox>("crc8SdoResult0TextBox").Text);
                });
        }

        /// <summary>
        /// Each row picks part B's index, the calculator radio button, the DOUT line index, and the
        /// data box and result box to use.
        /// </summary>
        [Theory]
        [InlineData(3, "crcAd7606BRadioButton", 2, "crc4DoutA1TextBox", "crc4SdoResultATextBox")]
        [InlineData(2, "crcAd7606C16RadioButton", 3, "crc8DoutBTextBox", "crc8SdoResultBTextBox")]
        public void CrcTab_ComputesTheCrcOfTheAd7606BAndC16WithTheStatusAppended(int _partB, string _radioButton, int _doutLines, string _dataBox, string _resultBox)
        {
            using (var program = new RunningProgram())
                program.Ui(() =>
                {
                    program.Field<ComboBox>("partBComboBox").SelectedIndex = _partB;
                    program.Field<RadioButton>(_radioButton).Checked = true;
                    program.Field<ComboBox>("crcDoutLinesComboBox").SelectedIndex = _doutLines;
                    // Status option 1 makes the 24-bit word 0x1234A5 carry the status byte A5
                    // after its data.
                    program.Field<ComboBox>("crcStatusComboBox").SelectedIndex = 1;
                    Enter(program, _dataBox, "1234A5");
                    Run(program);
                    // One 24-bit word: 0x1234A5 becomes "1234A5", padded to "001234A5" before the
                    // CRC is taken.
                    Assert.Equal(Crc(24, 0x1234A5), program.Field<TextBox>(_resultBox).Text);
                });
        }

        #endregion CRC tab

        #region File, View, Datasheets and Help

        [Fact]
        public void SaveStateThenLoadState_ReplacesTheInputsAndTheRegisterMapsFollowTheLoadedParts()
        {
            string path = Path.GetTempFileName();
            using (var program = new RunningProgram())
                program.Ui(() =>
                {
                    // The state is saved with part indexes 4 and 3. The later switch to 0 and 1
                    // means a correct load has to change them back.
                    Select(program, "partAComboBox", 4, "partBComboBox", 3);
                    program.Field<TextBox>("cnvstFreqATextBox").Text = "150";
                    Call(program, "SaveEvaluationModelState", path);
                    Select(program, "partAComboBox", 0, "partBComboBox", 1);

                    // The only box expected is the success box titled "Load Configuration".
                    Assert.Equal("Load Configuration;", RunningProgram.ClosingMessageBoxes(() => Call(program, "LoadEvaluationModelState", path)));

                    UserInputs input = program.View.Input;
                    // The 150 typed in the frequency box is held in the input as 150000.
                    Assert.Equal("AD7606|AD7606B|150000", input.ConfigA.Part + "|" + input.ConfigB.Part + "|" + input.ConfigA.CnvstFrequency);
                    Assert.Equal("150", program.Field<TextBox>("cnvstFreqATextBox").Text);
                    // A's loaded part has no register map, so its module is empty and its tab is
                    // removed. B's map is loaded with 31 registers and its tab is shown.
                    Assert.Null(program.View.RegisterMapAModule.Aggregate);
                    Assert.Equal(31, program.View.RegisterMapBModule.Aggregate.Registers.Count);
                    var tabs = program.Field<TabControl>("mainTabControl").TabPages;
                    Assert.False(tabs.Contains(program.Field<TabPage>("registerMapATabPage")));
                    Assert.True(tabs.Contains(program.Field<TabPage>("registerMapBTabPage")));

                    // A file of another version, or not a saved state, leaves the inputs alone.
                    typeof(UserInputs).GetField("version").SetValue(input, "Version 3.0");
                    Call(program, "SaveEvaluationModelState", path);
                    Assert.Equal("Load Configuration Error;", RunningProgram.ClosingMessageBoxes(() => Call(program, "LoadEvaluationModelState", path)));
                    File.WriteAllText(path, "not a saved state");
                    Assert.Equal("Load Configuration Error;", RunningProgram.ClosingMessageBoxes(() => Call(program, "LoadEvaluationModelState", path)));
                    // A file holding an object of another type is refused before that object is built.
                    using (Stream stream = File.Create(path))
                        new BinaryFormatter().Serialize(stream, new OtherObject());
                    // OtherObject lives in the test assembly, so the binder refuses it. Its
                    // OnDeserialized callback never runs and Built stays false.
                    Assert.Equal("Load Configuration Error;", RunningProgram.ClosingMessageBoxes(() => Call(program, "LoadEvaluationModelState", path)));
                    Assert.False(OtherObject.Built);
                    // The same object instance survives all three refused loads.
                    Assert.Same(input, program.View.Input);
                });
            File.Delete(path);
        }

        [Fact]
        public void ViewHelpDatasheetsAndExit_ToggleTheSchematicsShowAboutWireEachDatasheetAndEndTheProgram()
        {
            // Not disposed in a using: the Exit click is expected to end the program, which is
            // then checked through Ended.
            var program = new RunningProgram();
            program.Ui(() =>
            {
                var schematics = program.Field<ToolStripMenuItem>("showSchematicsMenuItem");
                var rows = program.Field<TableLayoutPanel>("evalModelRightSideTLP").RowStyles;
                // The first click unchecks the item, collapsing row 1 to an absolute height; the
                // second restores AutoSize.
                schematics.PerformClick();
                Assert.Equal(SizeType.Absolute, rows[1].SizeType);
                schematics.PerformClick();
                Assert.Equal(SizeType.AutoSize, rows[1].SizeType);

                program.Field<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
                // Single fails unless exactly one About pop-up is open after the click.
                Form about = Application.OpenForms.OfType<AboutPopUp>().Single();
                Assert.Equal(CommonConstants.currentVersion, about.Controls[0].Text);
                about.Close();

                // Process.Start of a URL is not run here: no browser may open.
                var datasheets = program.Field<ToolStripMenuItem>("datasheetsToolStripMenuItem").DropDownItems.Cast<ToolStripItem>();
                // The handler is read without clicking, so no browser opens. Item
                // "xToolStripMenuItem1" must be wired to "xToolStripMenuItem_Click"; a name
                // without the "1" keeps its own name.
                Assert.All(datasheets, item => Assert.Equal(item.Name.Replace("ToolStripMenuItem1", "ToolStripMenuItem") + "_Click", ClickHandler(item).Method.Name));

                program.Field<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
            });
            Assert.True(program.Ended);
        }

        #endregion File, View, Datasheets and Help

        #region Register map pages

        [Fact]
        public void RegisterMapPages_ImportTheFormsSettingsSetDefaultsAndGenerateTheAd4858Crc()
        {
            using (var program = new RunningProgram())
                program.Ui(() =>
                {
                    var tabs = program.Field<TabControl>("mainTabControl");
                    ComboBox range = program.Field<ComboBox>("inputRangeAComboBox");
                    // The range items are KeyValuePair<string, double>; Single fails unless
                    // exactly one key matches.
                    range.SelectedItem = range.Items.Cast<KeyValuePair<string, double>>().Single(item => item.Key == "SoftSpan ±6.25");
                    tabs.SelectedTab = program.Field<TabPage>("registerMapATabPage");
                    RegisterMapModule mapA = program.View.RegisterMapAModule;

                    // Importing configuration A writes the chosen range into CH0_SOFTSPAN, and Set
                    // to Default clears it again.
                    Assert.Contains("Config Import Success", RunningProgram.ClosingMessageBoxes(Button(program.View.RegisterMapAPanel, "Import Config A").PerformClick));
                    Assert.Equal("0x05", Register(mapA, "CH0_SOFTSPAN").ValueLabel.Text);
                    Button(program.View.RegisterMapAPanel, "Set to Default").PerformClick();
                    Assert.Equal("0x00", Register(mapA, "CH0_SOFTSPAN").ValueLabel.Text);

                    Register(mapA, "OVERSAMPLE").BitFields.Single(bitField => bitField.BitField.Name == "os_ratio").Control.Text = "0x3";
                    Assert.Equal("0x03", Register(mapA, "OVERSAMPLE").ValueLabel.Text);
                    Assert.Contains("Register Map CRC", RunningProgram.ClosingMessageBoxes(Button(program.View.RegisterMapAPanel, "Generate Register Map CRC").PerformClick));
                    // The CRC registers must not both stay at zero after generating the CRC over
                    // the edited map.
                    Assert.NotEqual("0x00|0x00", Register(mapA, "REGMAP_CRC_L").ValueLabel.Text + "|" + Register(mapA, "REGMAP_CRC_H").ValueLabel.Text);

                    tabs.SelectedTab = program.Field<TabPage>("registerMapBTabPage");
                    RunningProgram.ClosingMessageBoxes(Button(program.View.RegisterMapBPanel, "Import Config B").PerformClick);
                    Assert.Equal("0x33", Register(program.View.RegisterMapBModule, "RANGE_CH1_CH2").ValueLabel.Text);
                });
        }

        #endregion Register map pages

        #region Helpers

        /// <summary>
        /// An object that is not a saved state, and notes when a file builds it.
        /// </summary>
        [Serializable]
        private class OtherObject
        {
            /// <summary>
            /// Static, so it is shared across every load in the process; only the deserialization
            /// callback sets it.
            /// </summary>
            public static bool Built;

            /// <summary>
            /// OnDeserialized runs only after the object has been built from a stream. Built being
            /// true would mean the binder let the type through.
            /// </summary>
            [OnDeserialized]
            private void OnBuilt(StreamingContext _context)
            {
                Built = true;
            }
        }

        private static void Enter(RunningProgram _program, params string[] _namesAndTexts)
        {
            // Reads name/text pairs; an odd count makes the last name read past the array's end.
            for (int i = 0; i < _namesAndTexts.Length; i += 2)
                _program.Field<TextBox>(_namesAndTexts[i]).Text = _namesAndTexts[i + 1];
        }

        private static void Select(RunningProgram _program, string _comboBoxA, int _indexA, string _comboBoxB, int _indexB)
        {
            _program.Field<ComboBox>(_comboBoxA).SelectedIndex = _indexA;
            _program.Field<ComboBox>(_comboBoxB).SelectedIndex = _indexB;
        }

        private static void Run(RunningProgram _program)
        {
            _program.Field<Button>("runModelButton").PerformClick();
        }

        private static string Selected(RunningProgram _program, string _comboBox)
        {
            return ((KeyValuePair<string, double>)_program.Field<ComboBox>(_comboBox).SelectedItem).Key;
        }

        /// <summary>
        /// The CRC of words of a bit width sent one after another (AD7606B calculator on their hex digits).
        /// </summary>
        private static string Crc(int _width, params long[] _words)
        {
            // Each word is shifted into its own _width bits, first word highest. For 24-bit words
            // 0x12 and 0x34 the value is 0x12 << 24 | 0x34.
            BigInteger bits = _words.Aggregate(BigInteger.Zero, (all, word) => (all << _width) | word);
            string hex = bits.ToString("X");
            // BigInteger's "X" format adds a leading 0 when the top digit is 8 or more, and
            // leading zero words disappear. Padding to a multiple of four digits evens this out:
            // "1234A5" becomes "001234A5" and "0ABCD" becomes "0000ABCD".
            return new CrcAd7606B().CalculateCrc(hex.PadLeft((hex.Length + 3) / 4 * 4, '0'), false).ToString("X4");
        }

        private static void Call(RunningProgram _program, string _method, params object[] _arguments)
        {
            // GetMethod returns null for a wrong name, making Invoke throw. An exception inside
            // the method reaches the caller wrapped in TargetInvocationException.
            typeof(AfmView).GetMethod(_method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_program.View, _arguments);
        }

        /// <summary>
        /// Finds ToolStripItem's private static event key whose field name contains "Click" but not
        /// "Double", then returns the delegate stored under it in the item's Events list. Single
        /// throws unless exactly one field matches, and the result is null when no handler is
        /// wired.
        /// </summary>
        private static Delegate ClickHandler(ToolStripItem _item)
        {
            object key = typeof(ToolStripItem).GetFields(BindingFlags.NonPublic | BindingFlags.Static)
                .Single(field => field.Name.Contains("Click") && !field.Name.Contains("Double")).GetValue(null);
            var events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_item);
            return events[key];
        }

        private static Button Button(Control _host, string _text)
        {
            // Depth-first search: a Button is matched on its text and is not searched inside, any
            // other control with children is searched, and null is returned when nothing matches.
            return _host.Controls.Cast<Control>().Select(control => control as Button ?? (control.HasChildren ? Button(control, _text) : null))
                .FirstOrDefault(button => button != null && button.Text == _text);
        }

        private static RegisterAggregate Register(RegisterMapModule _module, string _name)
        {
            return _module.Aggregate.Registers.Single(register => register.Register.Name == _name);
        }

        #endregion Helpers
    }
}

/*
 * Drives the running form through its controls as a user would: it types into text boxes, picks
 * combo items by their shown text and clicks Run Model or Default Settings, then reads the results
 * back from the form's private fields by name through RunningProgram.Field. Each form test builds
 * its own RunningProgram, runs its whole body inside p.Ui and disposes the program when the using
 * block ends. The last three tests skip the form. They change configuration A of a fresh
 * UserInputs, then call ValidateModel before RecalculateModel on a new ModelController and check
 * the numbers it returns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.ModelController;
using Ad760x.Afm.ModelDomain.Parts;
using Xunit;

namespace Ad760x.Tests
{
    /// <summary>
    /// The model jobs of the form as a user runs them (Run Model, validation, part selection, the
    /// configuration tabs, Default Settings), then AD4858 rules their results rest on.
    /// </summary>
    public class FormModelJobsTests
    {
        /// <summary>
        /// Selects the first item whose displayed text, as GetItemText formats it, equals _text.
        /// First throws when no item matches, so a renamed choice fails the test here instead of
        /// leaving the old selection. Setting SelectedIndex raises SelectedIndexChanged, just as a
        /// pick with the mouse would.
        /// </summary>
        private static void Pick(RunningProgram _program, string _name, string _text)
        {
            var box = _program.Field<ComboBox>(_name);
            box.SelectedIndex = Enumerable.Range(0, box.Items.Count).First(i => box.GetItemText(box.Items[i]) == _text);
        }

        private static TextBox Box(RunningProgram _program, string _name) => _program.Field<TextBox>(_name);

        private static void Run(RunningProgram _program) => _program.Field<Button>("runModelButton").PerformClick();

        private static ModelOutputs Outputs(RunningProgram _program) => _program.Field<ModelOutputs>("output");

        /// <summary>
        /// Joins every public ConfigInputs property except Crc as name=value pairs separated by
        /// ';'. Two snapshots then compare all the other settings in a single assertion, and a
        /// mismatch message names the differing property.
        /// </summary>
        private static string Snapshot(ConfigInputs _config) =>
            string.Join(";", typeof(ConfigInputs).GetProperties().Where(p => p.Name != "Crc").Select(p => p.Name + "=" + p.GetValue(_config)));

        [Fact]
        public void RunModel_AfterChangingInputs_RecalculatesBothConfigurationsAndRedrawsTheirCharts()
        {
            using (var p = new RunningProgram()) p.Ui(() =>
            {
                Func<string, Axis> axisX = name => p.Field<Chart>(name).ChartAreas[0].AxisX;
                // The result texts are read before any change, so the assertions after Run can
                // show that the run rewrote them.
                string drA = Box(p, "drATextBox").Text, snrB = Box(p, "snrBTextBox").Text;
                Pick(p, "shdrModeAComboBox", "Off");
                Pick(p, "inputRangeBComboBox", "Diff \u00B110");
                Box(p, "vdiffAmpBTextBox").Text = "8";
                // The chained assignment gives both configurations the same rate, so the
                // comparison of the two time axes below needs one expected value.
                Box(p, "cnvstFreqATextBox").Text = Box(p, "cnvstFreqBTextBox").Text = "300";
                Pick(p, "numberOfFramesTimeDomainComboBox", "1");
                Pick(p, "histogramXaxisAComboBox", "Voltage");
                Run(p);

                // LightGreen follows a run that passed validation; the invalid-entry test shows
                // LightPink otherwise.
                Assert.Equal(Color.LightGreen, p.Field<Button>("runModelButton").BackColor);
                Assert.NotEqual(drA, Box(p, "drATextBox").Text);
                Assert.NotEqual(snrB, Box(p, "snrBTextBox").Text);
                // One frame at 300 kHz lasts 3.33 us: both time axes end at 4 us, past the last sample.
                Assert.Equal(new[] { 4.0, 4.0 }, new[] { axisX("timeDomainChartA").Maximum, axisX("timeDomainChartB").Maximum });
                Assert.StartsWith("Output Voltage", axisX("histogramChartA").Title);
                Assert.Equal(4096, p.Field<Chart>("shdrDomainChartA").Series["Input Vdiff"].Points.Count);
                // A differential range has no open detect: its label takes the chart's place.
                var openDetectB = p.Field<TableLayoutPanel>("openDetectBTableLayoutPanel").Controls.Cast<Control>().ToList();
                Assert.DoesNotContain(p.Field<Chart>("openDetectBChart"), openDetectB);
                Assert.Contains(p.Field<Label>("openDetectDisabledBLabel"), openDetectB);

                // Checking the box re-scales both step-response axes at once, with no second Run.
                // Both the minimum and the maximum must match.
                p.Field<CheckBox>("sameAxisStepResponseCheckBox").Checked = true;
                Assert.Equal(axisX("stepResponseChartA").Maximum, axisX("stepResponseChartB").Maximum);
                Assert.Equal(axisX("stepResponseChartA").Minimum, axisX("stepResponseChartB").Minimum);
            });
        }

        [Fact]
        public void RunModel_WithAnInvalidEntry_MarksItAndJumpsToItsTabInsteadOfComputing()
        {
            using (var p = new RunningProgram()) p.Ui(() =>
            {
                // Counts the view's RecalculateModel events, so zero proves that a blocked run
                // computed nothing.
                int runs = 0;
                p.View.RecalculateModel += (sender, e) => runs++;
                var errors = p.Field<ErrorProvider>("errorProvider");
                var warnings = p.Field<ErrorProvider>("warningProvider");
                var button = p.Field<Button>("runModelButton");
                var tabs = p.Field<TabControl>("configTabControl");
                Func<string, TabPage> page = p.Field<TabPage>;
                string aliasB = Box(p, "finAliasFreqBTextBox").Text;

                // Each tuple holds the box, a bad text, the tab that holds the box and a valid
                // text to restore. A non-number and an empty text both raise the same error as
                // soon as the text changes, before any run.
                foreach (var entry in new[] { Tuple.Create("vinpAmpBTextBox", "abc", "pgaSignalTabPage", "10"), Tuple.Create("vddBTextBox", "", "suppliesTabPage", "5") })
                {
                    Box(p, entry.Item1).Text = entry.Item2;
                    Assert.StartsWith("Input a numerical value", errors.GetError(Box(p, entry.Item1)));
                    Assert.Equal(Color.LightPink, button.BackColor);
                    // The misc tab is selected first so that the following check proves Run jumped
                    // to the entry's own tab.
                    tabs.SelectedTab = page("miscTabPage");
                    Run(p);
                    Assert.Equal(0, runs);
                    Assert.Same(page(entry.Item3), tabs.SelectedTab);
                    // The valid value is restored, or this entry's error would still block the
                    // next entry's run and the checks after the loop.
                    Box(p, entry.Item1).Text = entry.Item4;
                }

                // "9" is a number, so the entry check passes and the run goes ahead (runs becomes
                // 1). The model's own check then rejects VDD: the box gets a VDD message, the
                // supplies tab is shown and the button stays pink. The unchanged alias text shows
                // that no new results for B reached the form.
                Box(p, "vddBTextBox").Text = "9";
                tabs.SelectedTab = page("miscTabPage");
                Run(p);
                Assert.Equal(1, runs);
                Assert.Contains("VDD", errors.GetError(Box(p, "vddBTextBox")));
                Assert.Same(page("suppliesTabPage"), tabs.SelectedTab);
                Assert.Equal(Color.LightPink, button.BackColor);
                Assert.Equal(aliasB, Box(p, "finAliasFreqBTextBox").Text);

                // Warnings mark their entry and leave the results computed.
                Box(p, "vddBTextBox").Text = "5";
                // Two warnings, one per configuration. The Nap Mode warning for A is set on A's
                // conversion-rate box, not on the nap mode box.
                Box(p, "inputFreqBTextBox").Text = "200";
                Pick(p, "napModeAComboBox", "On");
                Run(p);
                Assert.Equal(2, runs);
                Assert.Contains("Bandwidth", warnings.GetError(Box(p, "inputFreqBTextBox")));
                Assert.Contains("Nap Mode", warnings.GetError(Box(p, "cnvstFreqATextBox")));
                Assert.Equal(Color.LightGreen, button.BackColor);
                // The changed alias text proves that B was recalculated despite its warning.
                Assert.NotEqual(aliasB, Box(p, "finAliasFreqBTextBox").Text);
            });
        }

        [Fact]
        public void PartSelection_SetsEachPartsDefaultsListsAndMapPage_AndLeavesTheOtherConfigurationAsShown()
        {
            using (var p = new RunningProgram()) p.Ui(() =>
            {
                // These are set before the loop. The check near the end of the loop proves that
                // switching parts on side B leaves A's OSR 16 in place.
                Pick(p, "osRatioAComboBox", "16");
                Pick(p, "bandwidthModeBComboBox", "High");
                // Side B goes first, so A still holds its OSR 16 while every part is picked for B;
                // then A cycles through all seven parts.
                foreach (var side in new[] { "B", "A" })
                    foreach (var part in new[] { "AD7606C-16", "AD4858", "AD7606B", "AD7606", "AD7608", "AD7609", "AD7606C-18" })
                    {
                        Pick(p, "part" + side + "ComboBox", part);
                        // The config is read after the pick, so it holds the defaults that the
                        // pick loaded.
                        var config = side == "A" ? p.View.Input.ConfigA : p.View.Input.ConfigB;
                        var lists = side == "A" ? Outputs(p).ConfigA.Dictionaries : Outputs(p).ConfigB.Dictionaries;
                        Func<string, ComboBox> box = name => p.Field<ComboBox>(name + side + "ComboBox");
                        Assert.Equal(part, config.Part);
                        Assert.Equal(config.InputRangeKey, box("inputRange").Text);
                        // Equal item counts show that both combo lists were rebuilt from the new
                        // part's dictionaries.
                        Assert.Equal(new[] { lists.InputRange.Count, lists.OversamplingRatio.Count }, new[] { box("inputRange").Items.Count, box("osRatio").Items.Count });
                        // The register map tab is shown only when the part's config has a
                        // SpaceFile, and it is removed when a part without one is picked.
                        Assert.Equal(config.SpaceFile != null, p.Field<TabControl>("mainTabControl").TabPages.Contains(p.Field<TabPage>("registerMap" + side + "TabPage")));
                        if (config.SpaceFile != null)
                            Assert.Equal(part == "AD4858" ? 69 : part == "AD7606B" ? 31 : 32, (side == "A" ? p.View.RegisterMapAModule : p.View.RegisterMapBModule).Aggregate.RegisterCount);
                        if (part.StartsWith("AD7606C"))
                            Assert.Equal(config.BandwidthModeLow ? "Low" : "High", box("bandwidthMode").Text);
                        if (side == "B")
                            Assert.Equal("16", p.Field<ComboBox>("osRatioAComboBox").Text);

                        Run(p);
                        var result = side == "A" ? Outputs(p).ConfigA : Outputs(p).ConfigB;
                        Assert.True(result.Validation.AllInputsValid, part);
                        // The box shows the model's SNR formatted as "0.#"; for example, 89.96
                        // rounds to 90.0 and shows as "90".
                        Assert.Equal(result.Data.ResolutionAndSnr.Snr.ToString("0.#"), Box(p, "snr" + side + "TextBox").Text);
                    }
            });
        }

        [Fact]
        public void ConfigurationTabs_WriteTheirValuesIntoTheModel_AndRunModelShowsNewResults()
        {
            using (var p = new RunningProgram()) p.Ui(() =>
            {
                var a = p.View.Input.ConfigA;
                var b = p.View.Input.ConfigB;
                // Each step holds an action on the controls, a getter for the model value it
                // should change, that value in model units, and a result box that must change
                // after Run. The values show the scaling: R1 text "2" becomes 2000.0, rate "500"
                // becomes 500e3 and phase "2" becomes 2e-6.
                var steps = new (Action Set, Func<object> Model, object Expected, string Result)[]
                {
                    (() => Box(p, "vccATextBox").Text = "20", () => a.SupplyVcc, 20.0, "iddVccATextBox"),
                    (() => Pick(p, "bandwidthModeBComboBox", "High"), () => b.BandwidthModeLow, false, "bandwidthBTextBox"),
                    (() => { Pick(p, "rcFilterOrderBComboBox", "1"); Box(p, "resistorR1BTextBox").Text = "2"; }, () => b.ResistorR1, 2000.0, "settlingTimeBTextBox"),
                    (() => Box(p, "cnvstFreqBTextBox").Text = "500", () => b.CnvstFrequency, 500e3, "internalSamplingBTextBox"),
                    (() => Pick(p, "osRatioAComboBox", "8"), () => a.OversamplingRatio, 8, "snrATextBox"),
                    (() => { p.Field<CheckBox>("phaseCalACheckBox").Checked = true; Box(p, "phaseValueATextBox").Text = "2"; }, () => a.PhaseDelayValue, 2e-6, "phaseDelayRegATextBox"),
                    (() => Pick(p, "autostandbyModeBComboBox", "On"), () => b.AutostandbyMode, true, "iddVddBTextBox"),
                };
                // All steps run in order on one program, so every change stays in effect for the
                // steps after it; "before" is read afresh for each step.
                foreach (var step in steps)
                {
                    string before = Box(p, step.Result).Text;
                    step.Set();
                    Assert.Equal(step.Expected, step.Model());
                    Run(p);
                    // Both configurations must stay valid after every step; step.Result names the
                    // failing step in the message.
                    Assert.True(Outputs(p).ConfigA.Validation.AllInputsValid && Outputs(p).ConfigB.Validation.AllInputsValid, step.Result);
                    Assert.NotEqual(before, Box(p, step.Result).Text);
                }
                // The phase step set 2 with calibration on. The later autostandby step on B leaves
                // A's register text, which shows as two-digit hex.
                Assert.Equal("0x02", Box(p, "phaseDelayRegATextBox").Text);
            });
        }

        [Fact]
        public void DefaultSettings_RestoresBothConfigurationsAndBothRegisterMaps()
        {
            using (var p = new RunningProgram()) p.Ui(() =>
            {
                var pages = p.Field<TabControl>("mainTabControl").TabPages;
                // Both snapshots are taken before any change and are compared after Default
                // Settings.
                string a = Snapshot(p.View.Input.ConfigA), b = Snapshot(p.View.Input.ConfigB);
                Pick(p, "shdrModeAComboBox", "Off");
                Pick(p, "napModeAComboBox", "On");
                Pick(p, "osRatioAComboBox", "4");
                Box(p, "vddATextBox").Text = "4.9";
                Pick(p, "bandwidthModeBComboBox", "High");
                // Registers[1] is written through Fill with an (address, value) pair. The
                // inequality check makes sure that the reset below is visible.
                var register = p.View.RegisterMapAModule.Aggregate.Registers[1];
                p.View.RegisterMapAModule.Aggregate.Fill(new[] { Tuple.Create(register.Address, 0x5A) }.ToList());
                Assert.NotEqual(register.DefaultValue, register.Value);
                // AD7606 has no register map, so its tab disappears. Default Settings must bring
                // the tab back in its place, as the page order checked below shows.
                Pick(p, "partBComboBox", "AD7606");
                Assert.False(pages.Contains(p.Field<TabPage>("registerMapBTabPage")));

                p.Field<Button>("defaultSettingsButton").PerformClick();

                Assert.Equal(a, Snapshot(p.View.Input.ConfigA));
                Assert.Equal(b, Snapshot(p.View.Input.ConfigB));
                // These are the texts the controls show after the reset; they must match the
                // defaults, not the values picked above.
                Assert.Equal(new[] { "On", "Off", "1", "5", "Low" },
                    new[] { "shdrModeAComboBox", "napModeAComboBox", "osRatioAComboBox", "vddATextBox", "bandwidthModeBComboBox" }.Select(n => p.Field<Control>(n).Text));
                Assert.Equal(new[] { "evalModelTabPage", "registerMapATabPage", "registerMapBTabPage" }, pages.Cast<TabPage>().Select(t => t.Name));
                Assert.All(p.View.RegisterMapAModule.Aggregate.Registers, r => Assert.Equal(r.DefaultValue, r.Value));
            });
        }

        /// <summary>
        /// Runs the model on new UserInputs with only the caller's change to configuration A.
        /// Validation comes before the recalculation, and the assertion makes every number returned
        /// here come from valid inputs.
        /// </summary>
        private static ConfigOutputData Ad4858(Action<ConfigInputs> _change)
        {
            var inputs = new UserInputs();
            _change(inputs.ConfigA);
            var controller = new ModelController(new PartFactory(), new ModelOutputs());
            controller.ValidateModel(inputs);
            controller.RecalculateModel(inputs);
            Assert.True(controller.Outputs.ConfigA.Validation.AllInputsValid);
            return controller.Outputs.ConfigA.Data;
        }

        [Fact]
        public void Ad4858Shdr_AddsOnePercentOfEachRailsOwnCurrent()
        {
            var off = Ad4858(c => c.ShdrModeOn = false).Idd;
            var on = Ad4858(c => c.ShdrModeOn = true).Idd;

            // SHDR on must scale each rail's current by exactly 1.01, checked to 12 decimal
            // places.
            Assert.Equal(off.Ivdd * 1.01, on.Ivdd, 12);
            Assert.Equal(off.Ivddh * 1.01, on.Ivddh, 12);
        }

        [Fact]
        public void Ad4858DcHistogram_HasTheSameNoiseForEitherSignOfTheInput()
        {
            double positive = Ad4858(c => c.HistDiffInp = 20).Histogram.CodeStd, negative = Ad4858(c => c.HistDiffInp = -20).Histogram.CodeStd;

            // The ratio must lie within 0.8–1.25, so the noise at +20 and at −20 agrees within 25
            // percent either way.
            Assert.InRange(negative / positive, 0.8, 1.25);
        }

        [Fact]
        public void Ad4858AtHighOversampling_UsesThePhaseRegisterItShows_AndComputesBelowTheFrequencyGrid()
        {
            var data = Ad4858(c => { c.OversamplingRatio = 1024; c.InputFrequency = 100; c.PhaseDelayCalibration = true; c.PhaseDelayValue = 400e-6; });
            // A phase delay of 400e-6 shows as register 400, which is one count per 1e-6.
            Assert.Equal(400, data.TransferFunction.PhaseDelayRegister);
            // The conversion time is (OSR − 1 + phase register) × 1e-6 plus 665e-9; here (1023 +
            // 400) / 1e6 + 665e-9 = 1.423665e-3.
            Assert.Equal((1024 - 1 + 400) / 1e6 + 665e-9, data.ConversionTime.ConversionTime, 12);

            // At OSR 65536 the bandwidth lies below the 10 Hz start of the frequency grid.
            data = Ad4858(c => { c.OversamplingRatio = 65536; c.InputFrequency = 5; });
            // All three results must still be valid when the bandwidth lies below the grid.
            Assert.True(data.ResolutionAndSnr.Valid && data.Histogram.Valid && data.ShdrNoise.Valid);
            Assert.InRange(data.ResolutionAndSnr.Snr, 130, 160);
        }
    }
}

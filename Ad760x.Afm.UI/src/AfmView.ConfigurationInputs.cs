/*
 * Routes each edit on the configuration tabs into the two channel configurations, input.ConfigA
 * and input.ConfigB, and shows value tooltips on the result charts. Each input handler does
 * nothing while suppressEvents is set. Otherwise it parses or reads its control, scales the value
 * to the form the config stores, clears error marks on related controls, sets state to Ready when
 * invalidControls is empty, and then calls SetButtonIcon. Combo boxes hold KeyValuePair<string,
 * double> items, and each handler reads either the Key or the Value. The chart MouseMove handlers
 * hit-test the cursor and show a tooltip for a data point within ten pixels of it.
 */
namespace Ad760x.Afm.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    using Ad760x.Afm;
    using Ad760x.Afm.CommonInterfaces;

    public partial class AfmView : Form, IAfmView
    {
        #region Analog Input Tab Controls

        /// <summary>
        /// Copies the parsed text into ConfigB.VinpAmp unscaled. Like the other analog input
        /// handlers, it clears the error mark on the channel's input signal chart rather than on
        /// the text box itself.
        /// </summary>
        private void vinpAmpBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // While suppressEvents is true the handler returns without effect, so text the form
            // writes under that flag never reaches input.
            if (!this.suppressEvents)
            {
                double val;
                // When parsing fails the assignment is skipped and ConfigB.VinpAmp keeps its last
                // good value; the steps below still run either way.
                if (TextBoxTryParseDouble(this.vinpAmpBTextBox, out val)) input.ConfigB.VinpAmp = val;
                this.ClearError(this.inputSignalBChart);
                // state is only ever moved to Ready here, never away from it; while any control
                // remains in invalidControls, state keeps whatever value it had.
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Writes channel A's VdiffAmp unscaled and clears the mark on inputSignalAChart, matching
        /// the B-side pattern.
        /// </summary>
        private void vdiffAmpATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.vdiffAmpATextBox, out val)) input.ConfigA.VdiffAmp = val;
                this.ClearError(this.inputSignalAChart);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B counterpart of the VdiffAmp handler; it writes ConfigB only, so the two
        /// channels stay independent.
        /// </summary>
        private void vdiffAmpBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.vdiffAmpBTextBox, out val)) input.ConfigB.VdiffAmp = val;
                this.ClearError(this.inputSignalBChart);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }
            
        /// <summary>
        /// The common-mode value is stored as typed, with no unit factor, into
        /// ConfigA.VdiffCommonMode.
        /// </summary>
        private void vdiffCommATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.vdiffCommATextBox, out val)) input.ConfigA.VdiffCommonMode = val;
                this.ClearError(this.inputSignalAChart);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Same as the A handler but writes ConfigB.VdiffCommonMode and clears the mark on
        /// inputSignalBChart.
        /// </summary>
        private void vdiffCommBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.vdiffCommBTextBox, out val)) input.ConfigB.VdiffCommonMode = val;
                this.ClearError(this.inputSignalBChart);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Stores the positive-input offset for channel A unscaled; a failed parse leaves
        /// ConfigA.VinpOffset unchanged.
        /// </summary>
        private void vinpOffsetATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.vinpOffsetATextBox, out val)) input.ConfigA.VinpOffset = val;
                this.ClearError(this.inputSignalAChart);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it touches only ConfigB and inputSignalBChart.
        /// </summary>
        private void vinpOffsetBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.vinpOffsetBTextBox, out val)) input.ConfigB.VinpOffset = val;
                this.ClearError(this.inputSignalBChart);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Stores the negative-input offset for channel A unscaled; it clears the same chart mark
        /// as the other channel A analog handlers.
        /// </summary>
        private void vinmOffsetATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.vinmOffsetATextBox, out val)) input.ConfigA.VinmOffset = val;
                this.ClearError(this.inputSignalAChart);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version of the negative-input offset handler.
        /// </summary>
        private void vinmOffsetBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.vinmOffsetBTextBox, out val)) input.ConfigB.VinmOffset = val;
                this.ClearError(this.inputSignalBChart);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }
        #endregion
        #region ADC Clock Tab Controls

        /// <summary>
        /// The typed number is multiplied by 1e3 before storing, so typing 250 stores
        /// CnvstFrequency = 250000.
        /// </summary>
        private void cnvstFreqATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.cnvstFreqATextBox, out val)) input.ConfigA.CnvstFrequency = val * 1e3;
                // The oversampling ratio and input frequency controls of channel A both lose their
                // error mark after this edit, so a mark set there does not outlive a change to
                // this value.
                this.ClearError(this.osRatioAComboBox);
                this.ClearError(this.inputFreqATextBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it applies the same 1e3 factor and clears the same two marks for
        /// channel B.
        /// </summary>
        private void cnvstFreqBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.cnvstFreqBTextBox, out val)) input.ConfigB.CnvstFrequency = val * 1e3;
                this.ClearError(this.osRatioBComboBox);
                this.ClearError(this.inputFreqBTextBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Input frequency also uses a 1e3 factor (1.5 becomes 1500). Unlike the conversion-rate
        /// handler, this one clears no error marks.
        /// </summary>
        private void inputFreqATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.inputFreqATextBox, out val)) input.ConfigA.InputFrequency = val* 1e3;
                if(invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version of the input frequency handler, with the same 1e3 factor and no
        /// ClearError calls.
        /// </summary>
        private void inputFreqBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.inputFreqBTextBox, out val)) input.ConfigB.InputFrequency = val * 1e3;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// The ratio comes from the item's Key text, not its Value. Convert.ToInt32 on a string
        /// needs integer text such as "16"; any other text throws FormatException, and a null
        /// SelectedItem makes the unboxing cast throw.
        /// </summary>
        private void osRatioAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.OversamplingRatio = Convert.ToInt32(((KeyValuePair<string, double>)this.osRatioAComboBox.SelectedItem).Key);
                // ConfigA is written before SetupCalTabElements and SetupMiscTabElements run, so
                // anything they read from it already holds the new ratio.
                SetupCalTabElements();
                SetupMiscTabElements();
                // A ratio change clears the marks on all three clock controls of channel A,
                // including this combo box itself.
                this.ClearError(this.inputFreqATextBox);
                this.ClearError(this.cnvstFreqATextBox);
                this.ClearError(this.osRatioAComboBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it parses the Key the same way and calls the same two setup methods,
        /// which are shared by both channels.
        /// </summary>
        private void osRatioBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigB.OversamplingRatio = Convert.ToInt32(((KeyValuePair<string, double>)this.osRatioBComboBox.SelectedItem).Key);
                SetupCalTabElements();
                SetupMiscTabElements();
                this.ClearError(this.inputFreqBTextBox);
                this.ClearError(this.cnvstFreqBTextBox);
                this.ClearError(this.osRatioBComboBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// OsClockExternal is true when the selected Key contains "External" anywhere. The
        /// single-argument String.Contains is ordinal and case-sensitive, so "external" selects
        /// false.
        /// </summary>
        private void osClockAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.OsClockExternal = ((KeyValuePair<string, double>)this.osClockAComboBox.SelectedItem).Key.Contains("External");
                // Only the misc tab is set up again here; unlike the ratio handler, this one does
                // not call SetupCalTabElements.
                SetupMiscTabElements();
                this.ClearError(this.cnvstFreqATextBox);
                this.ClearError(this.osRatioAComboBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it clears channel B's conversion-rate and ratio marks.
        /// </summary>
        private void osClockBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigB.OsClockExternal = ((KeyValuePair<string, double>)this.osClockBComboBox.SelectedItem).Key.Contains("External");
                SetupMiscTabElements();
                this.ClearError(this.cnvstFreqBTextBox);
                this.ClearError(this.osRatioBComboBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Filter order is taken from the item's Value, a double, not its Key. Convert.ToInt32
        /// rounds half to even, so 2.0 gives 2 and 2.5 would also give 2. SetupRCTabTextBoxes and
        /// SetupSchematicDiagrams then run after ConfigA is updated.
        /// </summary>
        private void rcFilterOrderAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.FilterOrder = Convert.ToInt32(((KeyValuePair<string, double>)this.rcFilterOrderAComboBox.SelectedItem).Value);
                SetupRCTabTextBoxes();
                SetupSchematicDiagrams();
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version. It calls the same two shared setup methods, which run for either
        /// channel's change.
        /// </summary>
        private void rcFilterOrderBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigB.FilterOrder = Convert.ToInt32(((KeyValuePair<string, double>)this.rcFilterOrderBComboBox.SelectedItem).Value);
                SetupRCTabTextBoxes();
                SetupSchematicDiagrams();
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }
        #endregion
        #region RC Filter Tab Controls

        /// <summary>
        /// Resistance is multiplied by 1e3 before storing, so typing 4.7 gives ResistorR1 = 4700.
        /// </summary>
        private void resistorR1ATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.resistorR1ATextBox, out val)) input.ConfigA.ResistorR1 = val * 1e3;
                // R1 and C1 clear each other's mark, so an error placed on either box of the pair
                // is dropped when the other box changes.
                this.ClearError(this.capacitorC1ATextBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version, with the same 1e3 factor; it clears capacitorC1BTextBox.
        /// </summary>
        private void resistorR1BTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.resistorR1BTextBox, out val)) input.ConfigB.ResistorR1 = val * 1e3;
                this.ClearError(this.capacitorC1BTextBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Capacitance is multiplied by 1e-9 before storing, so typing 10 gives CapacitorC1 = 1e-8.
        /// </summary>
        private void capacitorC1ATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.capacitorC1ATextBox, out val)) input.ConfigA.CapacitorC1 = val * 1e-9;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
                // ClearError runs here after the Ready check and SetButtonIcon, the reverse of the
                // R1 handler's order, so invalidControls is read before the R1 mark is cleared.
                this.ClearError(this.resistorR1ATextBox);
            }
        }

        /// <summary>
        /// Channel B version; it uses the same 1e-9 factor and the same clear-after-check order.
        /// </summary>
        private void capacitorC1BTextBox_TextChanged(object sender, System.EventArgs e)
        {
            
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.capacitorC1BTextBox, out val)) input.ConfigB.CapacitorC1 = val * 1e-9;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
                this.ClearError(this.resistorR1BTextBox);
            }
        }
        
        /// <summary>
        /// R2 uses the same 1e3 factor as R1 and pairs with C2 in the same way; here ClearError
        /// comes after SetButtonIcon.
        /// </summary>
        private void resistorR2ATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.resistorR2ATextBox, out val)) input.ConfigA.ResistorR2 = val * 1e3;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
                this.ClearError(this.capacitorC2ATextBox);
            }
        }

        /// <summary>
        /// Channel B version; it clears capacitorC2BTextBox after the state check.
        /// </summary>
        private void resistorR2BTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.resistorR2BTextBox, out val)) input.ConfigB.ResistorR2 = val * 1e3;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
                this.ClearError(this.capacitorC2BTextBox);
            }
        }
        
        /// <summary>
        /// C2 uses the 1e-9 factor (22 gives 2.2e-8) and clears the R2 mark last.
        /// </summary>
        private void capacitorC2ATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.capacitorC2ATextBox, out val)) input.ConfigA.CapacitorC2 = val * 1e-9;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
                this.ClearError(this.resistorR2ATextBox);
            }
        }

        /// <summary>
        /// Channel B version of the C2 handler.
        /// </summary>
        private void capacitorC2BTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val;
                if (TextBoxTryParseDouble(this.capacitorC2BTextBox, out val)) input.ConfigB.CapacitorC2 = val * 1e-9;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
                this.ClearError(this.resistorR2BTextBox);
            }
        }
        #endregion
        #region Calibration Tab Controls

        /// <summary>
        /// Writes the checkbox state into ConfigA.GainErrorCalibration. Every toggle, on or off,
        /// also brings calibrationResultsTabPage to the front of resultsTabControl.
        /// </summary>
        private void gainCalACheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.GainErrorCalibration = this.gainCalACheckBox.Checked;
                // Because && binds tighter than ?:, the box is enabled only when gain calibration
                // is on and ConfigA.Part equals "AD4858" exactly. For any other part the box stays
                // disabled even when checked.
                this.gainValueATextBox.Enabled = input.ConfigA.GainErrorCalibration && input.ConfigA.Part == "AD4858" ? true : false;
                this.resultsTabControl.SelectedTab = this.calibrationResultsTabPage;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it checks ConfigB.Part independently, so the two channels can differ.
        /// </summary>
        private void gainCalBCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigB.GainErrorCalibration = this.gainCalBCheckBox.Checked;
                this.gainValueBTextBox.Enabled = input.ConfigB.GainErrorCalibration && input.ConfigB.Part == "AD4858" ? true : false;
                this.resultsTabControl.SelectedTab = this.calibrationResultsTabPage;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }
        
        /// <summary>
        /// The phase value box follows the checkbox with no part check. After writing the flag, the
        /// handler calls SetupMiscTabElements and clears the conversion-rate and ratio marks of
        /// channel A.
        /// </summary>
        private void phaseCalACheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.PhaseDelayCalibration = this.phaseCalACheckBox.Checked;
                this.phaseValueATextBox.Enabled = input.ConfigA.PhaseDelayCalibration;
                this.resultsTabControl.SelectedTab = this.calibrationResultsTabPage;
                SetupMiscTabElements();
                this.ClearError(this.cnvstFreqATextBox);
                this.ClearError(this.osRatioAComboBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it also switches to the calibration results tab and calls the same
        /// shared setup method.
        /// </summary>
        private void phaseCalBCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigB.PhaseDelayCalibration = this.phaseCalBCheckBox.Checked;
                this.phaseValueBTextBox.Enabled = input.ConfigB.PhaseDelayCalibration;
                this.resultsTabControl.SelectedTab = this.calibrationResultsTabPage;
                SetupMiscTabElements();
                this.ClearError(this.cnvstFreqBTextBox);
                this.ClearError(this.osRatioBComboBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// The value box follows the checkbox, as with phase calibration.
        /// </summary>
        private void offsetCalACheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.OffsetErrorCalibration = this.offsetCalACheckBox.Checked;
                this.offsetValueATextBox.Enabled = input.ConfigA.OffsetErrorCalibration;
                // Each toggle, on or off, resets ConfigA.OffsetErrorValue to the value in
                // defaultInput.ConfigA, discarding any value parsed earlier; offsetValueATextBox's
                // text is not changed here.
                input.ConfigA.OffsetErrorValue = defaultInput.ConfigA.OffsetErrorValue;
                this.resultsTabControl.SelectedTab = this.calibrationResultsTabPage;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it resets from defaultInput.ConfigB.
        /// </summary>
        private void offsetCalBCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigB.OffsetErrorCalibration = this.offsetCalBCheckBox.Checked;
                this.offsetValueBTextBox.Enabled = input.ConfigB.OffsetErrorCalibration;
                input.ConfigB.OffsetErrorValue = defaultInput.ConfigB.OffsetErrorValue;
                this.resultsTabControl.SelectedTab = this.calibrationResultsTabPage;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }
        
        /// <summary>
        /// Reads phaseValueATextBox, the box enabled by phaseCalACheckBox. The value is multiplied
        /// by 1e-6, so typing 2.5 stores 2.5e-6. It clears the same two channel A marks as the
        /// phase checkbox.
        /// </summary>
        private void phaseDelayValueATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val; if (TextBoxTryParseDouble(this.phaseValueATextBox, out val)) input.ConfigA.PhaseDelayValue = val * 1e-6;
                this.ClearError(this.cnvstFreqATextBox);
                this.ClearError(this.osRatioAComboBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it uses the same 1e-6 factor and clears channel B's conversion-rate
        /// and ratio marks.
        /// </summary>
        private void phaseDelayValueBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val; if (TextBoxTryParseDouble(this.phaseValueBTextBox, out val)) input.ConfigB.PhaseDelayValue = val * 1e-6;
                this.ClearError(this.cnvstFreqBTextBox);
                this.ClearError(this.osRatioBComboBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }
        #endregion
        #region AD7606 Calibration Tab Controls

        /// <summary>
        /// Gain error is stored exactly as parsed, with no scale factor, and it clears no marks.
        /// </summary>
        private void gainErrorValueATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val; if (TextBoxTryParseDouble(this.gainValueATextBox, out val)) input.ConfigA.GainErrorValue = val;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it writes ConfigB.GainErrorValue.
        /// </summary>
        private void gainErrorValueBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val; if (TextBoxTryParseDouble(this.gainValueBTextBox, out val)) input.ConfigB.GainErrorValue = val;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// The offset value is divided by 1e3 before storing, so typing 5 gives 0.005. Toggling
        /// offsetCalACheckBox later overwrites this stored value with the default.
        /// </summary>
        private void offsetErrorValueATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val; if (TextBoxTryParseDouble(this.offsetValueATextBox, out val)) input.ConfigA.OffsetErrorValue = val / 1e3;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version, with the same division by 1e3.
        /// </summary>
        private void offsetErrorValueBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                double val; if (TextBoxTryParseDouble(this.offsetValueBTextBox, out val)) input.ConfigB.OffsetErrorValue = val / 1e3;
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }
        #endregion
        #region Miscellaneous Tab Controls

        /// <summary>
        /// Padding is parsed through TextBoxTryParseInt, so only whole numbers are stored,
        /// unscaled; a failed parse keeps the previous OsPadding.
        /// </summary>
        private void osPaddingATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                int val;
                if (TextBoxTryParseInt(this.osPaddingATextBox, out val)) input.ConfigA.OsPadding = val;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version; it writes ConfigB.OsPadding.
        /// </summary>
        private void osPaddingBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                int val;
                if (TextBoxTryParseInt(this.osPaddingBTextBox, out val)) input.ConfigB.OsPadding = val;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Autostandby is on only when the Key equals "On" exactly; any other label, including
        /// "ON", stores false.
        /// </summary>
        private void autostandbyModeAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.AutostandbyMode = ((KeyValuePair<string, double>)this.autostandbyModeAComboBox.SelectedItem).Key == "On";
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Channel B version, with the same exact "On" comparison.
        /// </summary>
        private void autostandbyModeBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigB.AutostandbyMode = ((KeyValuePair<string, double>)this.autostandbyModeBComboBox.SelectedItem).Key == "On";
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Nap mode uses the same exact "On" test and also clears channel A's conversion-rate mark.
        /// </summary>
        private void napModeAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.NapMode = ((KeyValuePair<string, double>)this.napModeAComboBox.SelectedItem).Key == "On" ;
                this.ClearError(this.cnvstFreqATextBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }
        
        /// <summary>
        /// Channel B version; it clears cnvstFreqBTextBox.
        /// </summary>
        private void napModeBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigB.NapMode = ((KeyValuePair<string, double>)this.napModeBComboBox.SelectedItem).Key == "On" ;
                this.ClearError(this.cnvstFreqBTextBox);
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// One combo box sets the step response frame count for both channels. The Value is
        /// converted to int, written to ConfigA, then copied to ConfigB, so both configs hold the
        /// same count after this runs.
        /// </summary>
        private void numberOfFramesStepResponseComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.StepResponseNumberOfFrames = Convert.ToInt32(((KeyValuePair<string, double>)this.numberOfFramesStepResponseComboBox.SelectedItem).Value);
                input.ConfigB.StepResponseNumberOfFrames = input.ConfigA.StepResponseNumberOfFrames;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// The time domain frame count is shared the same way: ConfigA gets the converted Value and
        /// ConfigB copies it.
        /// </summary>
        private void numberOfFramesTimeDomainComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.TimeDomainNumberOfFrames = Convert.ToInt32(((KeyValuePair<string, double>)this.numberOfFramesTimeDomainComboBox.SelectedItem).Value);
                input.ConfigB.TimeDomainNumberOfFrames = input.ConfigA.TimeDomainNumberOfFrames;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Reads numberOfFramesTimingDiagramComboBox and, like the other frame counts, writes
        /// ConfigA first and then mirrors it into ConfigB.
        /// </summary>
        private void timingDiagramNumberOfFramesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.suppressEvents)
            {
                input.ConfigA.TimingDiagramNumberOfFrames = Convert.ToInt32(((KeyValuePair<string, double>)this.numberOfFramesTimingDiagramComboBox.SelectedItem).Value);
                input.ConfigB.TimingDiagramNumberOfFrames = input.ConfigA.TimingDiagramNumberOfFrames;
                if (invalidControls.Count == 0) this.state = State.Ready;
                SetButtonIcon();
            }
        }
        #endregion
        #region Results Tab Control

        /// <summary>
        /// Shows the frequency response point under the cursor in a tooltip. Unlike the input
        /// handlers, it does not check suppressEvents.
        /// </summary>
        private void freqResponseChart_MouseMove(object sender, MouseEventArgs e)
        {
            var mouseCoords = e.Location;
            // A MouseMove at the same position as the last handled one returns at once, leaving
            // any shown tooltip in place instead of removing and re-showing it.
            if (this.freqResponsePointPrevPosition.HasValue && mouseCoords == this.freqResponsePointPrevPosition.Value)
                return;

            // The old tooltip is removed before the hit test, so it disappears when no point
            // qualifies.
            this.freqResponsePointTooltip.RemoveAll();
            this.freqResponsePointPrevPosition = mouseCoords;
            // HitTest is asked for DataPoint elements with ignoreTransparent false; the loop still
            // filters by element type and by the cast to DataPoint.
            var results = this.freqResponseChart.HitTest(mouseCoords.X, mouseCoords.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var dataPoint = result.Object as DataPoint;
                    if (dataPoint != null)
                    {
                        // The point's values are mapped back to pixels so that the distance test
                        // is done in screen coordinates.
                        var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(dataPoint.XValue);
                        var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(dataPoint.YValues[0]);

                        // check if the cursor is really close to the point (10 pixels around the point)
                        if (Math.Abs(mouseCoords.X - pointXPixel) < 10 &&
                            Math.Abs(mouseCoords.Y - pointYPixel) < 10)
                        {
                            // With a point at pixel (200, 100), a cursor at (208, 95) qualifies
                            // but one at (210, 100) does not, because the test is strict. The
                            // tooltip appears 15 pixels above the cursor; "##,0.#" shows 12345.67
                            // as 12,345.7 under comma grouping, and "0.#" shows -3.04 as -3.
                            this.freqResponsePointTooltip.Show(
                                "X=" + dataPoint.XValue.ToString("##,0.#") + " kHz, " + "Y=" + dataPoint.YValues[0].ToString("0.#") + " dB",
                                this.freqResponseChart,
                                mouseCoords.X,
                                mouseCoords.Y - 15);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lookup as the frequency chart, with its own previous-position field and tooltip, so
        /// the two charts never share state.
        /// </summary>
        private void phaseResponseChart_MouseMove(object sender, MouseEventArgs e)
        {
            var mouseCoords = e.Location;
            if (this.phaseResponsePointPrevPosition.HasValue && mouseCoords == this.phaseResponsePointPrevPosition.Value)
                return;

            this.phaseResponsePointTooltip.RemoveAll();
            this.phaseResponsePointPrevPosition = mouseCoords;
            var results = this.phaseResponseChart.HitTest(mouseCoords.X, mouseCoords.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var dataPoint = result.Object as DataPoint;
                    if (dataPoint != null)
                    {
                        var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(dataPoint.XValue);
                        var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(dataPoint.YValues[0]);

                        // check if the cursor is really close to the point (10 pixels around the point)
                        if (Math.Abs(mouseCoords.X - pointXPixel) < 10 &&
                            Math.Abs(mouseCoords.Y - pointYPixel) < 10)
                        {
                            // Y uses "0.##", two decimals, so 0.1234 shows as 0.12; the label text
                            // is " us".
                            this.phaseResponsePointTooltip.Show(
                                "X=" + dataPoint.XValue.ToString("##,0.#") + " kHz, " + "Y=" + dataPoint.YValues[0].ToString("0.##") + " us",
                                this.phaseResponseChart,
                                mouseCoords.X,
                                mouseCoords.Y - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tooltip lookup for channel A's time domain chart, with state kept in the timeDomainA
        /// fields.
        /// </summary>
        private void timeDomainChartA_MouseMove(object sender, MouseEventArgs e)
        {
            var mouseCoords = e.Location;
            if (this.timeDomainAPointPrevPosition.HasValue && mouseCoords == this.timeDomainAPointPrevPosition.Value)
                return;

            this.timeDomainAPointTooltip.RemoveAll();
            this.timeDomainAPointPrevPosition = mouseCoords;
            var results = this.timeDomainChartA.HitTest(mouseCoords.X, mouseCoords.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var dataPoint = result.Object as DataPoint;
                    if (dataPoint != null)
                    {
                        var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(dataPoint.XValue);
                        var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(dataPoint.YValues[0]);

                        // check if the cursor is really close to the point (10 pixels around the point)
                        if (Math.Abs(mouseCoords.X - pointXPixel) < 10 &&
                            Math.Abs(mouseCoords.Y - pointYPixel) < 10)
                        {
                            // Y uses "0.###", so 1.23456 shows as 1.235; X keeps one decimal with
                            // grouping.
                            this.timeDomainAPointTooltip.Show(
                                "X=" + dataPoint.XValue.ToString("##,0.#") + " us, " + "Y=" + dataPoint.YValues[0].ToString("0.###") + " V",
                                this.timeDomainChartA,
                                mouseCoords.X,
                                mouseCoords.Y - 15);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Channel B version; it uses its own previous position and tooltip, so moving over one
        /// chart does not affect the other.
        /// </summary>
        private void timeDomainChartB_MouseMove(object sender, MouseEventArgs e)
        {
            var mouseCoords = e.Location;
            if (this.timeDomainBPointPrevPosition.HasValue && mouseCoords == this.timeDomainBPointPrevPosition.Value)
                return;

            this.timeDomainBPointTooltip.RemoveAll();
            this.timeDomainBPointPrevPosition = mouseCoords;
            var results = this.timeDomainChartB.HitTest(mouseCoords.X, mouseCoords.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var dataPoint = result.Object as DataPoint;
                    if (dataPoint != null)
                    {
                        var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(dataPoint.XValue);
                        var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(dataPoint.YValues[0]);

                        // check if the cursor is really close to the point (10 pixels around the point)
                        if (Math.Abs(mouseCoords.X - pointXPixel) < 10 &&
                            Math.Abs(mouseCoords.Y - pointYPixel) < 10)
                        {
                            this.timeDomainBPointTooltip.Show(
                                "X=" + dataPoint.XValue.ToString("##,0.#") + " us, " + "Y=" + dataPoint.YValues[0].ToString("0.###") + " V",
                                this.timeDomainChartB,
                                mouseCoords.X,
                                mouseCoords.Y - 15);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Tooltip lookup for channel A's step response chart, with the same 10-pixel test and
        /// formats as the time domain charts.
        /// </summary>
        private void stepResponseChartA_MouseMove(object sender, MouseEventArgs e)
        {
            var mouseCoords = e.Location;
            if (this.stepResponseAPointPrevPosition.HasValue && mouseCoords == this.stepResponseAPointPrevPosition.Value)
                return;

            this.stepResponseAPointTooltip.RemoveAll();
            this.stepResponseAPointPrevPosition = mouseCoords;
            var results = this.stepResponseChartA.HitTest(mouseCoords.X, mouseCoords.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                // Hits on Series[0] are skipped, so points of the first series never get a
                // tooltip; points of every later series do.
                if (result.ChartElementType == ChartElementType.DataPoint && result.Series != this.stepResponseChartA.Series[0])
                {
                    var dataPoint = result.Object as DataPoint;
                    if (dataPoint != null)
                    {
                        var pointXPixel = result.ChartArea.AxisX.ValueToPixelPosition(dataPoint.XValue);
                        var pointYPixel = result.ChartArea.AxisY.ValueToPixelPosition(dataPoint.YValues[0]);

                        // check if the cursor is really close to the point (10 pixels around the point)
                        if (Math.Abs(mouseCoords.X - pointXPixel) < 10 &&
                            Math.Abs(mouseCoords.Y - pointYPixel) < 10)
                        {
                            this.stepResponseAPointTooltip.Show(
                                "X=" + dataPoint.XValue.ToString("##,0.#") + " us, " + "Y=" + dataPoint.YValues[0].ToString("0.###") + " V",
                                this.stepResponseChartA,
                                mouseCoords.X,
                                mouseCoords.Y - 15);
                        }
                    }
                }
            }
        }
        #endregion
    }
}

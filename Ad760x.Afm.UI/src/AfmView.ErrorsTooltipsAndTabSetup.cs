/*
 * Validation feedback, tooltips and the first fill of the setup tabs for the two configurations, A
 * and B, held in input. The parse helpers turn text box input into integers and report the outcome
 * through SetError and ClearError. Those two share the invalidControls list and the state field:
 * SetError always sets state to Invalid, and ClearError sets it back to Ready only once the list
 * is empty. SetupGui copies values from input.ConfigA and input.ConfigB into the controls, one tab
 * after another. Along the way it enables or disables controls by part name, and the B steps
 * repeat the A steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Globalization;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.CommonInterfaces;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        /// <summary>
        /// Succeeds only when events are not suppressed and the whole text parses as an Int32 with
        /// the default integer style, so surrounding spaces and a leading sign are accepted. For
        /// example, " -7 " gives -7 and returns true, while "4.2" or "3000000000" gives 0, false,
        /// red text and the error message.
        /// </summary>
        private bool TextBoxTryParseInt(TextBox _textBox, out int _output)
        {
            // While suppressEvents is true nothing is parsed and no error marker changes, so a
            // false result here does not mean the text is bad.
            if (suppressEvents == false)
            {
                int output = 0;

                if (Int32.TryParse(_textBox.Text, out output))
                {
                    _output = output;
                    // A good parse clears any earlier error on this box, and that can return the
                    // form to Ready.
                    ClearError(_textBox);
                    return true;
                }
                else
                {
                    _output = 0;
                    // The failure path lists the box in invalidControls, which keeps state Invalid
                    // until ClearError is called on this same box.
                    SetError(_textBox, "Input an integer!");
                    return false;
                }
            }
            else
            {
                _output = 0;
                return false;
            }
        }

        /// <summary>
        /// Checks the length first and then parses the text as hexadecimal. With _chars = 4, "FFFF"
        /// gives 65535, "1FFFF" fails with the length message, and an empty string passes the
        /// length test but fails the parse. AllowHexSpecifier takes hex digits only, so a "0x"
        /// prefix, a sign or spaces all fail. Eight digits can give a negative result: "FFFFFFFF"
        /// parses to -1.
        /// </summary>
        private bool TextBoxTryParseHex(TextBox _textBox, int _chars, out int _output)
        {
            if (suppressEvents == false)
            {
                int output = 0;

                // The length test comes first, so text that is too long gets the length message
                // even when it is valid hex.
                if (_textBox.Text.Length <= _chars) 
                {
                    if (Int32.TryParse(_textBox.Text, NumberStyles.AllowHexSpecifier, null, out output))
                    {
                        _output = output;
                        ClearError(_textBox);
                        return true;
                    }
                    else
                    {
                        _output = 0;
                        SetError(_textBox, AfmViewTooltips.notAHexNumber);
                        return false;
                    }
                }
                else
                {
                    _output = 0;
                    // The message names the limit taken from _chars, so it changes with whatever
                    // the caller passes.
                    SetError(_textBox, "Maximum of " + _chars.ToString() + " hex characters allowed for the current settings.");
                    return false;
                }
            }
            else
            {
                _output = 0;
                return false;
            }
        }

        /// <summary>
        /// An error wins over a warning. A warning only shows an icon from warningProvider: it
        /// neither adds the control to invalidControls nor changes state. When neither message is
        /// set, ClearError runs and state is worked out again.
        /// </summary>
        private void ValidateControl(Control _control, ValidationOutputs _validationOutputs)
        {
            if (!String.IsNullOrEmpty(_validationOutputs.ErrorMessage))
                SetError(_control, _validationOutputs.ErrorMessage);
            else if (!String.IsNullOrEmpty(_validationOutputs.WarningMessage))
                SetWarning(_control, _validationOutputs.WarningMessage);
            else ClearError(_control);
        }

        /// <summary>
        /// A variant with no warning path, where the padding moves the error icon. A null or empty
        /// string clears the control.
        /// </summary>
        private void ValidateControl(Control _control, string _errorString, int _padding)
        {
            if (!String.IsNullOrEmpty(_errorString))
                SetError(_control, _errorString, _padding);
            else ClearError(_control);
        }

        /// <summary>
        /// Adds the control to invalidControls only if it is not already there, so each control is
        /// listed at most once and a single ClearError call removes it.
        /// </summary>
        private void SetError(Control _control, string _message)
        {
            errorProvider.SetIconAlignment(_control, ErrorIconAlignment.MiddleLeft);
            errorProvider.SetError(_control, _message);
            // Only text boxes turn red, but ClearError resets the ForeColor of any listed control
            // to black.
            if (_control is TextBox)
                _control.ForeColor = Color.Red;
            // State becomes Invalid at once, whatever else is listed.
            state = State.Invalid;
            if (!invalidControls.Contains(_control))
                invalidControls.Add(_control);
        }

        /// <summary>
        /// Warnings use their own provider and never touch state or invalidControls, so a control
        /// can show a warning while the form is Ready. ClearError removes the warning icon.
        /// </summary>
        private void SetWarning(Control _control, string _message)
        {
            warningProvider.SetIconAlignment(_control, ErrorIconAlignment.MiddleLeft);
            warningProvider.SetError(_control, _message);
        }

        /// <summary>
        /// Works like the two-argument SetError, but also sets the icon padding. ClearError leaves
        /// that padding as it is.
        /// </summary>
        private void SetError(Control _control, string _message, int _padding)
        {
            errorProvider.SetIconAlignment(_control, ErrorIconAlignment.MiddleLeft);
            errorProvider.SetError(_control, _message);
            errorProvider.SetIconPadding(_control, _padding);
            if (_control is TextBox)
                _control.ForeColor = Color.Red;
            state = State.Invalid;
            if (!invalidControls.Contains(_control))
                invalidControls.Add(_control);
        }

        /// <summary>
        /// Always clears the warning. The error icon is cleared and the colour reset only for
        /// listed controls, so a control never passed to SetError keeps its ForeColor. State is
        /// then taken from the list count, and disabled controls count too.
        /// </summary>
        private void ClearError(Control _control)
        {
            warningProvider.SetError(_control, String.Empty);
            if (invalidControls.Contains(_control))
            {
                errorProvider.SetError(_control, String.Empty);
                _control.ForeColor = Color.Black;
                invalidControls.Remove(_control);
            }

            // For example, with two controls listed, clearing one leaves one, and state stays
            // Invalid.
            if (invalidControls.Count == 0)
                state = State.Ready;
            else state = State.Invalid;
        }

        /// <summary>
        /// Only enabled controls count here, so a disabled control that is still listed leaves the
        /// form Ready. The method removes nothing from invalidControls, so that control stays
        /// listed until ClearError is called on it.
        /// </summary>
        private void RefreshListOfInvalidControls()
        {
            int invalidCount = 0;

            foreach (Control control in invalidControls)
            {
                if (control.Enabled)
                    invalidCount++;
            }
            // With two listed controls, one of them disabled, invalidCount is 1 and state is
            // Invalid. If both are disabled, state is Ready.
            if (invalidCount > 0)
                state = State.Invalid;
            else state = State.Ready;
        }

        /// <summary>
        /// Builds a new ToolTip for the form and stores it in the toolTip field. It then attaches
        /// texts from AfmViewTooltips to labels, group boxes, radio buttons, buttons and charts.
        /// Menu items set their own ToolTipText instead.
        /// </summary>
        private void SetTooltips()
        {
            // The delays are in milliseconds: a tip appears after 350 ms and stays for 10 s.
            // ShowAlways lets tips appear even when the form is not the active window.
            toolTip = new ToolTip() { AutoPopDelay = 10000, InitialDelay = 350, ReshowDelay = 350, ShowAlways = true };

            toolTip.SetToolTip(vddLabel, AfmViewTooltips.vddTooltip);
            toolTip.SetToolTip(vioLabel, AfmViewTooltips.vioTooltip);
            toolTip.SetToolTip(vccLabel, AfmViewTooltips.vccTooltip);
            toolTip.SetToolTip(veeLabelx, AfmViewTooltips.veeTooltip);
            toolTip.SetToolTip(vddhLabel, AfmViewTooltips.vddhTooltip);
            toolTip.SetToolTip(vddlLabel, AfmViewTooltips.vddlTooltip);
            toolTip.SetToolTip(useLdoLabel, AfmViewTooltips.useLdoToolTip);
            toolTip.SetToolTip(inputRangeLabel, AfmViewTooltips.rangeTooltip);
            toolTip.SetToolTip(signalTypeLabel, AfmViewTooltips.signalTypeTooltip);
            toolTip.SetToolTip(vinmOffsetLabel, AfmViewTooltips.vinmOffsetTooltip);
            toolTip.SetToolTip(vinpOffsetLabel, AfmViewTooltips.vinpOffsetTooltip);
            toolTip.SetToolTip(vinpAmpLabel, AfmViewTooltips.vinpAmpTooltip);
            toolTip.SetToolTip(vdiffCommLabel, AfmViewTooltips.vdiffCommTooltip);
            toolTip.SetToolTip(vdiffAmpLabel, AfmViewTooltips.vdiffAmpTooltip);
            toolTip.SetToolTip(bandwidthModeLabel, AfmViewTooltips.bandwidthModeToolTip);
            toolTip.SetToolTip(shdrLabel, AfmViewTooltips.shdrModeToolTip);
            toolTip.SetToolTip(rcFilterOrderLabel, AfmViewTooltips.rcFilterOrderToolTip);
            toolTip.SetToolTip(resistorR1Label, AfmViewTooltips.resistorR1ToolTip);
            toolTip.SetToolTip(resistorR2Label, AfmViewTooltips.resistorR2ToolTip);
            toolTip.SetToolTip(capacitorC1Label, AfmViewTooltips.capacitorC1ToolTip);
            toolTip.SetToolTip(capacitorC2Label, AfmViewTooltips.capacitorC2ToolTip);
            toolTip.SetToolTip(inputFreqLabel, AfmViewTooltips.inputFrequencyTooltip);
            toolTip.SetToolTip(samplingFreqLabel, AfmViewTooltips.CnvstFrequencyTooltip);
            toolTip.SetToolTip(oversamplingRatioLabel, AfmViewTooltips.oversamplingRatioTooltip);
            toolTip.SetToolTip(externalClockLabel, AfmViewTooltips.OsClockExternalTooltip);
            toolTip.SetToolTip(gainCalLabel, AfmViewTooltips.gainErrorTooltip);
            toolTip.SetToolTip(gainValueLabel, AfmViewTooltips.gainErrorValueTooltip);
            toolTip.SetToolTip(phaseCalLabel, AfmViewTooltips.phaseDelayCalTooltip);
            toolTip.SetToolTip(phaseValueLabel, AfmViewTooltips.phaseDelayValueTooltip);
            toolTip.SetToolTip(offsetCalLabel, AfmViewTooltips.offsetErrorTooltip);
            toolTip.SetToolTip(offsetValueLabel, AfmViewTooltips.offsetErrorValueTooltip);
            // Paired A and B labels share one text, so a change to that text applies to both.
            toolTip.SetToolTip(openDetectPulldownResistorALabel, AfmViewTooltips.openDetectPulldownTooltip);
            toolTip.SetToolTip(openDetectPulldownResistorBLabel, AfmViewTooltips.openDetectPulldownTooltip);
            toolTip.SetToolTip(osPaddingLabel, AfmViewTooltips.oversamplingPaddingTooltip);
            toolTip.SetToolTip(autostandbyModeLabel, AfmViewTooltips.autostandbyTooltip);
            toolTip.SetToolTip(napModeLabel, AfmViewTooltips.napTooltip);
            toolTip.SetToolTip(resolutionLabel, AfmViewTooltips.resolutionTooltip);
            toolTip.SetToolTip(snrLabel, AfmViewTooltips.snrTooltip);
            toolTip.SetToolTip(drLabel, AfmViewTooltips.dynamicRangeTooltip);
            toolTip.SetToolTip(bandwidthLabel, AfmViewTooltips.bandwidthTooltip);
            toolTip.SetToolTip(settlingTimeLabel, AfmViewTooltips.settlingTimeTooltip);
            toolTip.SetToolTip(phaseDelayLabel, AfmViewTooltips.phaseDelayTooltip);
            toolTip.SetToolTip(impedanceLabel, AfmViewTooltips.inputImpedanceTooltip);
            toolTip.SetToolTip(inlLabel, AfmViewTooltips.inlTooltip);
            toolTip.SetToolTip(offsetErrorLabel, AfmViewTooltips.bzTooltip);
            toolTip.SetToolTip(gainErrorLabel, AfmViewTooltips.pfsNfsTooltip);
            toolTip.SetToolTip(refTCLabel, AfmViewTooltips.refTooltip);
            toolTip.SetToolTip(iddVddLabel, AfmViewTooltips.iddVddTooltip);
            toolTip.SetToolTip(iddVioLabel, AfmViewTooltips.iddVioTooltip);
            toolTip.SetToolTip(iddVeeLabel, AfmViewTooltips.iddVeeTooltip);
            toolTip.SetToolTip(iddVccLabel, AfmViewTooltips.iddVccTooltip);
            toolTip.SetToolTip(iddVddlLabel, AfmViewTooltips.iddVddlTooltip);
            toolTip.SetToolTip(iddVddhLabel, AfmViewTooltips.iddVddhTooltip);
            toolTip.SetToolTip(powerTotalLabel, AfmViewTooltips.powerTooltip);
            toolTip.SetToolTip(internalSamplingLabel, AfmViewTooltips.internalSamplingTooltip);
            toolTip.SetToolTip(conversionTimeLabel, AfmViewTooltips.conversionTimeTooltip);
            toolTip.SetToolTip(finAliasFreqLabel, AfmViewTooltips.finAliasFreqTooltip);
            toolTip.SetToolTip(aaRejectionLabel, AfmViewTooltips.rejectionTooltip);
            toolTip.SetToolTip(oversamplingEfficiencyLabel, AfmViewTooltips.oversamplingEfficiencyTooltip);
            toolTip.SetToolTip(gainErrorRegLabel, AfmViewTooltips.gainErrorRegisterTooltip);
            toolTip.SetToolTip(phaseDelayRegLabel, AfmViewTooltips.phaseRegisterTooltip);
            toolTip.SetToolTip(offsetErrorRegLabel, AfmViewTooltips.offsetErrorRegisterTooltip);
            toolTip.SetToolTip(histogramDcInputALabel, AfmViewTooltips.histogramDcInputTooltip);
            toolTip.SetToolTip(histogramDcInputBLabel, AfmViewTooltips.histogramDcInputTooltip);
            toolTip.SetToolTip(openDetectVoltageWhenOpenALabel, AfmViewTooltips.voltageWhenOpenTooltip);
            toolTip.SetToolTip(openDetectVoltageWhenOpenBLabel, AfmViewTooltips.voltageWhenOpenTooltip);
            toolTip.SetToolTip(openDetectRegisterALabel, AfmViewTooltips.openDetectRegisterTooltip);
            toolTip.SetToolTip(openDetectRegisterBLabel, AfmViewTooltips.openDetectRegisterTooltip);
            toolTip.SetToolTip(openDetectNumberOfConversionsALabel, AfmViewTooltips.openDetectNumConvsTooltip);
            toolTip.SetToolTip(openDetectNumberOfConversionsBLabel, AfmViewTooltips.openDetectNumConvsTooltip);
            toolTip.SetToolTip(openDetectTimeToErrorALabel, AfmViewTooltips.openDetectTimeErrorTooltip);
            toolTip.SetToolTip(openDetectTimeToErrorBLabel, AfmViewTooltips.openDetectTimeErrorTooltip);
            // The group box and its three radio buttons share one text, so the same tip shows
            // wherever the pointer rests over the part choice.
            toolTip.SetToolTip(crcPartGroupBox, AfmViewTooltips.crcPartSelectionTooltip);
            toolTip.SetToolTip(crcAd7606BRadioButton, AfmViewTooltips.crcPartSelectionTooltip);
            toolTip.SetToolTip(crcAd7606C16RadioButton, AfmViewTooltips.crcPartSelectionTooltip);
            toolTip.SetToolTip(crcAd7606C18RadioButton, AfmViewTooltips.crcPartSelectionTooltip);
            toolTip.SetToolTip(crcInterfaceLabel, AfmViewTooltips.crcInterfaceTooltip);
            toolTip.SetToolTip(crcNumDoutLabel, AfmViewTooltips.crcNumDoutTooltip);
            toolTip.SetToolTip(crcStatusAppendLabel, AfmViewTooltips.crcStatusAppendTooltip);
            toolTip.SetToolTip(crcOversamplingLabel, AfmViewTooltips.crcOversamplingTooltip);
            toolTip.SetToolTip(crcPacketLabel, AfmViewTooltips.crcPacketTooltip);
            toolTip.SetToolTip(crcInterfaceCheckLabel, AfmViewTooltips.crcInterfaceCheckTooltip);


            // Menu items are ToolStripItems, not Controls, so ToolTip.SetToolTip cannot take them;
            // they carry their own ToolTipText.
            saveEvaluationModelStateToolStripMenuItem.ToolTipText = AfmViewTooltips.saveConfigurationTooltip;
            loadEvaluationModelStateFromFileToolStripMenuItem.ToolTipText = AfmViewTooltips.loadConfigurationTooltip;
            datasheetsToolStripMenuItem.ToolTipText = AfmViewTooltips.datasheetTooltip;

            toolTip.SetToolTip(runModelButton, AfmViewTooltips.runButtonTooltip);
            toolTip.SetToolTip(defaultSettingsButton, AfmViewTooltips.defaultButtonTooltip);

            // Chart tips attach to the whole chart control, not to single points or series.
            toolTip.SetToolTip(inputSignalAChart, AfmViewTooltips.inputSignalSetupTooltip);
            toolTip.SetToolTip(inputSignalBChart, AfmViewTooltips.inputSignalSetupTooltip);
            toolTip.SetToolTip(freqResponseChart, AfmViewTooltips.frequencyResponseTooltip);
            toolTip.SetToolTip(phaseResponseChart, AfmViewTooltips.phaseDelayChartTooltip);

            toolTip.SetToolTip(numberOfFramesStepResponseLabel, AfmViewTooltips.stepResponseFramesTooltip);
            toolTip.SetToolTip(numberOfFramesTimeDomainLabel, AfmViewTooltips.timeDomainFramesTooltip);
            toolTip.SetToolTip(timingDiagramNumberOfFramesLabel, AfmViewTooltips.timingDiagramFramesTooltip);

        }

        /// <summary>
        /// Fills the form from input, beginning with the part combo boxes and the captions over the
        /// schematics, and then runs each tab's setup in a fixed order. The PGA steps run with
        /// Initialise set to true, so their text boxes are filled from the model. Some steps call
        /// ClearError, which also works out state again.
        /// </summary>
        private void SetupGui()
        {
            partAComboBox.Text = input.ConfigA.Part;
            partBComboBox.Text = input.ConfigB.Part;
            // No reference to this label is kept. Setting Parent adds it to the picture box's
            // Controls, so the picture box holds it, and it sits at the default location, the
            // top-left corner.
            new Label()
            {
                Text = "Config A",
                BackColor = Color.Transparent,
                Parent = schematicAPictureBox,
                ForeColor = Color.Black,
                Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold)
            };
            new Label()
            {
                Text = "Config B",
                BackColor = Color.Transparent,
                Parent = schematicBPictureBox,
                ForeColor = Color.Black,
                Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold)
            };
            SetupSupplyTabElements();
            SetupPGASignalATabElements(Initialise: true);
            SetupPGASignalBTabElements(Initialise: true);
            SetupSamplingTabElements();
            SetupCalTabElements();
            SetupMiscTabElements();
            SetupCrcTab();
            // Runs right after SetupCrcTab, so whatever that call sets can be changed by it.
            CrcTabAD7606BCDefault();
            SetupSHDRTab();
            SetupOpenDetectTab();
            SetupSchematicDiagrams();
            SetupRCTabTextBoxes();
            SetupHistogramTab();
        }

        /// <summary>
        /// Clears errors on the supply boxes that depend on the part before they may be disabled or
        /// filled with "N/A". A listed box that was left behind would keep state Invalid, because
        /// ClearError counts disabled controls.
        /// </summary>
        private void SetupSupplyTabElements()
        {
            ClearError(vccATextBox);
            ClearError(veeATextBox);
            ClearError(vddl_ATextBox);
            ClearError(vddh_ATextBox);

            ClearError(vccBTextBox);
            ClearError(veeBTextBox);
            ClearError(vddl_BTextBox);
            ClearError(vddh_BTextBox);


            vddATextBox.Text = input.ConfigA.SupplyVdd.ToString();
            vioATextBox.Text = input.ConfigA.SupplyVio.ToString();

            // The LDO box is ticked on every setup, whatever the input holds, and is enabled only
            // for AD4858.
            useLdoACheckBox.Checked = true;
            // For AD4858, VEE, VCC and VDDH can be edited, while VDDL is computed and read-only.
            // VDDH is set to 2.5 both in the box and in the model, which replaces any loaded
            // value. VDDL is shown as VDD × 1.8 / 5, so VDD 5 gives 1.8. The model's VDDL is not
            // written here.
            if (input.ConfigA.Part == "AD4858")
            {
                veeATextBox.Enabled = true;
                vccATextBox.Enabled = true;
                useLdoACheckBox.Enabled = true;
                vddh_ATextBox.Enabled = true;
                vddl_ATextBox.Enabled = false;

                vddh_ATextBox.Text = "2.5";
                input.ConfigA.SupplyVddh = 2.5;
                // Convert.ToString(double) uses the current culture, so the decimal separator
                // follows the user's settings.
                vddl_ATextBox.Text = Convert.ToString(input.ConfigA.SupplyVdd * 1.8 / 5);

                veeATextBox.Text = input.ConfigA.SupplyVee.ToString();
                vccATextBox.Text = input.ConfigA.SupplyVcc.ToString();

                iddVeeATextBox.Enabled = true;
                iddVccATextBox.Enabled = true;
                iddVddhATextBox.Enabled = true;
                iddVddlATextBox.Enabled = false;
            }
            else
            {
                veeATextBox.Enabled = false;
                vccATextBox.Enabled = false;
                vddh_ATextBox.Enabled = false;
                vddl_ATextBox.Enabled = false;
                useLdoACheckBox.Enabled = false;

                veeATextBox.Text = "N/A";
                vccATextBox.Text = "N/A";
                vddh_ATextBox.Text = "N/A";
                vddl_ATextBox.Text = "N/A";

                iddVeeATextBox.Enabled = false;
                iddVccATextBox.Enabled = false;
                iddVddhATextBox.Enabled = false;
                iddVddlATextBox.Enabled = false;
            }

            // Config B repeats the A steps, so a change to the rules by part must be made in both
            // halves.
            vddBTextBox.Text = input.ConfigB.SupplyVdd.ToString();
            vioBTextBox.Text = input.ConfigB.SupplyVio.ToString();

            useLdoBCheckBox.Checked = true;
            if (input.ConfigB.Part == "AD4858")
            {
                veeBTextBox.Enabled = true;
                vccBTextBox.Enabled = true;
                useLdoBCheckBox.Enabled = true;
                vddh_BTextBox.Enabled = true;
                vddl_BTextBox.Enabled = false;

                vddh_BTextBox.Text = "2.5";
                input.ConfigB.SupplyVddh = 2.5;
                vddl_BTextBox.Text = Convert.ToString(input.ConfigB.SupplyVdd * 1.8 / 5);

                veeBTextBox.Text = input.ConfigB.SupplyVee.ToString();
                vccBTextBox.Text = input.ConfigB.SupplyVcc.ToString();

                iddVeeBTextBox.Enabled = true;
                iddVccBTextBox.Enabled = true;
                iddVddhBTextBox.Enabled = true;
                iddVddlBTextBox.Enabled = false;
            }
            else
            {
                veeBTextBox.Enabled = false;
                vccBTextBox.Enabled = false;
                vddh_BTextBox.Enabled = false;
                vddl_BTextBox.Enabled = false;
                useLdoBCheckBox.Enabled = false;

                veeBTextBox.Text = "N/A";
                vccBTextBox.Text = "N/A";
                vddh_BTextBox.Text = "N/A";
                vddl_BTextBox.Text = "N/A";

                iddVeeBTextBox.Enabled = false;
                iddVccBTextBox.Enabled = false;
                iddVddhBTextBox.Enabled = false;
                iddVddlBTextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Picks which amplitude and offset boxes are enabled from the range key and the signal
        /// type, and tests three cases in order. A range key containing "Diff", or a Differential
        /// type, enables only the differential boxes. A key containing "SE", or the type Single
        /// Ended, enables only the single-ended boxes. Arbitrary disables all five.
        /// </summary>
        private void SetupPGASignalATabElements(bool Initialise)
        {
            inputRangeAComboBox.Text = input.ConfigA.InputRangeKey;
            // The first test wins, so a key containing "Diff" with type "Single Ended" still takes
            // the differential branch. Contains is case-sensitive, and a key that matches no case
            // leaves the enabled states as they were.
            if (input.ConfigA.InputRangeKey.Contains("Diff") || input.ConfigA.SignalTypeKey == "Differential")
            {
                vinmOffsetATextBox.Enabled = false;
                vinpOffsetATextBox.Enabled = false;
                vinpAmpATextBox.Enabled = false;

                vdiffAmpATextBox.Enabled = true;
                vdiffCommATextBox.Enabled = true;
            }
            else if (input.ConfigA.InputRangeKey.Contains("SE") || input.ConfigA.SignalTypeKey == "Single Ended")
            {
                vinmOffsetATextBox.Enabled = true;
                vinpOffsetATextBox.Enabled = true;
                vinpAmpATextBox.Enabled = true;

                vdiffAmpATextBox.Enabled = false;
                vdiffCommATextBox.Enabled = false;
            }
            else if (input.ConfigA.SignalTypeKey == "Arbitrary")
            {
                vinmOffsetATextBox.Enabled = false;
                vinpOffsetATextBox.Enabled = false;
                vinpAmpATextBox.Enabled = false;

                vdiffAmpATextBox.Enabled = false;
                vdiffCommATextBox.Enabled = false;
            }

            // With Initialise false, only the enabled states are worked out again and any typed
            // text is kept. With true, all five boxes are filled from the model, the disabled ones
            // too.
            if (Initialise == true)
            {
                vinpAmpATextBox.Text = input.ConfigA.VinpAmp.ToString();
                vdiffAmpATextBox.Text = input.ConfigA.VdiffAmp.ToString();

                vinmOffsetATextBox.Text = input.ConfigA.VinmOffset.ToString();
                vinpOffsetATextBox.Text = input.ConfigA.VinpOffset.ToString();
                vdiffCommATextBox.Text = input.ConfigA.VdiffCommonMode.ToString();
            }
        }

        /// <summary>
        /// The same rules as SetupPGASignalATabElements, applied to config B and its controls.
        /// </summary>
        private void SetupPGASignalBTabElements(bool Initialise)
        {
            inputRangeBComboBox.Text = input.ConfigB.InputRangeKey;
            if (input.ConfigB.InputRangeKey.Contains("Diff") || input.ConfigB.SignalTypeKey == "Differential")
            {
                vinmOffsetBTextBox.Enabled = false;
                vinpOffsetBTextBox.Enabled = false;
                vinpAmpBTextBox.Enabled = false;
                vdiffAmpBTextBox.Enabled = true;
                vdiffCommBTextBox.Enabled = true;
            }
            else if (input.ConfigB.InputRangeKey.Contains("SE") || input.ConfigB.SignalTypeKey == "Single Ended")
            {
                vinmOffsetBTextBox.Enabled = true;
                vinpOffsetBTextBox.Enabled = true;
                vinpAmpBTextBox.Enabled = true;
                vdiffAmpBTextBox.Enabled = false;
                vdiffCommBTextBox.Enabled = false;
            }
            else if (input.ConfigB.SignalTypeKey == "Arbitrary")
            {
                vinmOffsetBTextBox.Enabled = false;
                vinpOffsetBTextBox.Enabled = false;
                vinpAmpBTextBox.Enabled = false;
                vdiffAmpBTextBox.Enabled = false;
                vdiffCommBTextBox.Enabled = false;
            }

            if (Initialise == true)
            {
                vdiffAmpBTextBox.Text = input.ConfigB.VdiffAmp.ToString();
                vinpAmpBTextBox.Text = input.ConfigB.VinpAmp.ToString();

                vinmOffsetBTextBox.Text = input.ConfigB.VinmOffset.ToString();
                vinpOffsetBTextBox.Text = input.ConfigB.VinpOffset.ToString();
                vdiffCommBTextBox.Text = input.ConfigB.VdiffCommonMode.ToString();
            }
        }

        /// <summary>
        /// Shows the conversion and input frequencies in thousands of the stored unit, so a stored
        /// 1000000 shows as 1000. Config A and Config B are filled in the same way.
        /// </summary>
        private void SetupSamplingTabElements()
        {
            
            cnvstFreqATextBox.Text = (input.ConfigA.CnvstFrequency/1000).ToString();
            cnvstFreqBTextBox.Text = (input.ConfigB.CnvstFrequency/1000).ToString();
            inputFreqATextBox.Text = (input.ConfigA.InputFrequency/1000).ToString();
            inputFreqBTextBox.Text = (input.ConfigB.InputFrequency/1000).ToString();

            // The stored ratio is chosen only when an item is already selected. A box with no
            // selection stays at -1.
            if (osRatioAComboBox.SelectedIndex != -1)
                osRatioAComboBox.Text = input.ConfigA.OversamplingRatio.ToString();
            if (osRatioBComboBox.SelectedIndex != -1)
                osRatioBComboBox.Text = input.ConfigB.OversamplingRatio.ToString();

            // AD7606 parts show the stored choice of clock source. AD4858 is fixed to External and
            // other parts to Internal, with the box disabled. OsClockExternal in the model is not
            // changed in the fixed branches.
            if (input.ConfigA.Part == "AD7606C-18" || input.ConfigA.Part == "AD7606C-16" || input.ConfigA.Part == "AD7606B")
            {
                // The enum value is used as the item index, so the combo box items must stay in
                // OsClockSource order. AD7606 parts may pick a source, shown from the inputs.
                osClockAComboBox.SelectedIndex = input.ConfigA.OsClockExternal ? (int)OsClockSource.External : (int)OsClockSource.Internal;
                osClockAComboBox.Enabled = true;
            }
            else if (input.ConfigA.Part == "AD4858")
            {
                osClockAComboBox.SelectedIndex = (int)OsClockSource.External;
                osClockAComboBox.Enabled = false;
            }
            else
            {
                osClockAComboBox.SelectedIndex = (int)OsClockSource.Internal;
                osClockAComboBox.Enabled = false;
            }

            // Config B follows the same three cases as Config A.
            if (input.ConfigB.Part == "AD7606C-18" || input.ConfigB.Part == "AD7606C-16" || input.ConfigB.Part == "AD7606B")
            {
                osClockBComboBox.SelectedIndex = input.ConfigB.OsClockExternal ? (int)OsClockSource.External : (int)OsClockSource.Internal;
                osClockBComboBox.Enabled = true;
            }
            else if (input.ConfigB.Part == "AD4858")
            {
                osClockBComboBox.SelectedIndex = (int)OsClockSource.External;
                osClockBComboBox.Enabled = false;
            }
            else
            {
                osClockBComboBox.SelectedIndex = (int)OsClockSource.Internal;
                osClockBComboBox.Enabled = false;
            }

        }

        /// <summary>
        /// Fills the calibration boxes with scaled model values: the offset is multiplied by 1000,
        /// the gain is shown as stored, and the phase delay is multiplied by 1e6. For example, a
        /// stored offset of 0.5 shows as 500. After that it enables the calibration controls by
        /// part.
        /// </summary>
        private void SetupCalTabElements()
        {
            offsetValueATextBox.Text = (input.ConfigA.OffsetErrorValue * 1000).ToString();
            offsetValueBTextBox.Text = (input.ConfigB.OffsetErrorValue * 1000).ToString();
            gainValueATextBox.Text = (input.ConfigA.GainErrorValue).ToString();
            gainValueBTextBox.Text = (input.ConfigB.GainErrorValue).ToString();
            phaseValueATextBox.Text = (input.ConfigA.PhaseDelayValue * 1e6).ToString();
            phaseValueBTextBox.Text = (input.ConfigB.PhaseDelayValue * 1e6).ToString();

            // For the four listed parts, each checkbox copies its model flag and each value box is
            // enabled only when its checkbox is ticked. The register boxes are enabled. Outside
            // this list, the checkboxes keep their Checked value and are disabled.
            if (input.ConfigA.Part == "AD7606C-18" || input.ConfigA.Part == "AD7606C-16" || input.ConfigA.Part == "AD7606B" || input.ConfigA.Part == "AD4858")
            {
                gainCalACheckBox.Enabled = true;
                gainCalACheckBox.Checked = input.ConfigA.GainErrorCalibration;
                gainValueATextBox.Enabled = gainCalACheckBox.Checked;
                gainErrorRegATextBox.Enabled = true;

                phaseCalACheckBox.Enabled = true;
                phaseCalACheckBox.Checked = input.ConfigA.PhaseDelayCalibration;
                phaseValueATextBox.Enabled = phaseCalACheckBox.Checked;
                phaseDelayRegATextBox.Enabled = true;

                offsetCalACheckBox.Enabled = true;
                offsetCalACheckBox.Checked = input.ConfigA.OffsetErrorCalibration;
                offsetValueATextBox.Enabled = offsetCalACheckBox.Checked;
                offsetErrorRegATextBox.Enabled = true;
            }
            else
            {
                gainCalACheckBox.Enabled = false;
                gainErrorRegATextBox.Enabled = false;

                phaseCalACheckBox.Enabled = false;
                phaseValueATextBox.Enabled = false;
                phaseDelayRegATextBox.Enabled = false;

                offsetCalACheckBox.Enabled = false;
                offsetValueATextBox.Enabled = false;
                offsetErrorRegATextBox.Enabled = false;
            }
            // This must run after the part branch: it turns phase calibration off again for AD4858
            // when the model's oversampling ratio is 1, even if the step above enabled it. It
            // reads the model, not the combo box.
            if (input.ConfigA.Part == "AD4858" && input.ConfigA.OversamplingRatio == 1)
            {
                phaseCalACheckBox.Enabled = false;
                phaseValueATextBox.Enabled = false;
                phaseDelayRegATextBox.Enabled = false;
            }

            // Config B follows the same calibration rules as Config A, including the AD4858
            // override below.
            if (input.ConfigB.Part == "AD7606C-18" || input.ConfigB.Part == "AD7606C-16" || input.ConfigB.Part == "AD7606B" || input.ConfigB.Part == "AD4858")
            {
                gainCalBCheckBox.Enabled = true;
                gainCalBCheckBox.Checked = input.ConfigB.GainErrorCalibration;
                gainValueBTextBox.Enabled = gainCalBCheckBox.Checked;
                gainErrorRegBTextBox.Enabled = true;

                phaseCalBCheckBox.Enabled = true;
                phaseCalBCheckBox.Checked = input.ConfigB.PhaseDelayCalibration;
                phaseValueBTextBox.Enabled = phaseCalBCheckBox.Checked;
                phaseDelayRegBTextBox.Enabled = true;

                offsetCalBCheckBox.Enabled = true;
                offsetCalBCheckBox.Checked = input.ConfigB.OffsetErrorCalibration;
                offsetValueBTextBox.Enabled = offsetCalBCheckBox.Checked;
                offsetErrorRegBTextBox.Enabled = true;
            }
            else
            {
                gainCalBCheckBox.Enabled = false;
                gainErrorRegBTextBox.Enabled = false;

                phaseCalBCheckBox.Enabled = false;
                phaseValueBTextBox.Enabled = false;
                phaseDelayRegBTextBox.Enabled = false;

                offsetCalBCheckBox.Enabled = false;
                offsetValueBTextBox.Enabled = false;
                offsetErrorRegBTextBox.Enabled = false;
            }
            // The same override for Config B, which again must come after its part branch.
            if (input.ConfigB.Part == "AD4858" && input.ConfigB.OversamplingRatio == 1)
            {
                phaseCalBCheckBox.Enabled = false;
                phaseValueBTextBox.Enabled = false;
                phaseDelayRegBTextBox.Enabled = false;
            }

        }

    }
}

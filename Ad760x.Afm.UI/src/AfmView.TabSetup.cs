/*
 * Copies the two configurations held in input, ConfigA and ConfigB, onto the form's tab widgets:
 * text boxes, combo boxes, schematic pictures, chart panels and the CRC controls. Each setup
 * method handles the A side and then the B side in the same way, using the Part string,
 * FilterOrder, InputRangeType or UseLdo to decide which controls are enabled, shown or swapped in.
 * Some methods also write back to input: when a control is disabled, RC and open-detect values are
 * reset from defaultInput and their error marks are cleared. SetupCrcTab ends by calling
 * SetActiveCrc, which reads the radio buttons that SetupCrcTab has just set, so their states must
 * be settled first.
 */
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.UI.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        # region Tab and Widget Setup Methods
        /// <summary>
        /// Sets the oversampling padding boxes for both configs. Only the AD7606C-18, AD7606C-16
        /// and AD7606B parts use padding. Every other part gets a disabled box that reads "N/A".
        /// </summary>
        private void SetupMiscTabElements()
        {
            //Phase Cal and OS Padding
            if ((input.ConfigA.Part == "AD7606C-18" || input.ConfigA.Part == "AD7606C-16") || input.ConfigA.Part == "AD7606B")
            {
                // Padding is forced off when phase calibration is ticked, the oversampling clock
                // is external, or the ratio is 1. The box then shows "0", but
                // input.ConfigA.OsPadding itself is left unchanged.
                if (phaseCalACheckBox.Checked == true || Input.ConfigA.OsClockExternal == true || Input.ConfigA.OversamplingRatio == 1)
                {
                    osPaddingATextBox.Enabled = false;
                    osPaddingATextBox.Text = "0";
                }
                else
                {
                    // Otherwise the box is editable and shows the stored padding value.
                    osPaddingATextBox.Enabled = true;
                    osPaddingATextBox.Text = input.ConfigA.OsPadding.ToString();
                }
            }
            else
            {
                // Parts outside the three listed above fall through to here.
                osPaddingATextBox.Enabled = false;
                osPaddingATextBox.Text = "N/A";
            }

            // This is the same rule for ConfigB, using its own phase calibration check box.
            if ((input.ConfigB.Part == "AD7606C-18" || input.ConfigB.Part == "AD7606C-16") || input.ConfigB.Part == "AD7606B")
            {
                // With phase calibration, an external oversampling clock or a ratio of 1, the box
                // shows "0" and is not editable.
                if (phaseCalBCheckBox.Checked == true || Input.ConfigB.OsClockExternal == true || Input.ConfigB.OversamplingRatio == 1)
                {
                    osPaddingBTextBox.Enabled = false;
                    osPaddingBTextBox.Text = "0";
                }
                else
                {
                    // Only this branch makes the ConfigB padding box editable.
                    osPaddingBTextBox.Enabled = true;
                    osPaddingBTextBox.Text = input.ConfigB.OsPadding.ToString();
                }
            }
            else
            {
                // A ConfigB part without padding support shows "N/A".
                osPaddingBTextBox.Enabled = false;
                osPaddingBTextBox.Text = "N/A";
            }
        }

        /// <summary>
        /// Fills the histogram tab from HistDiffInp for each config and resets both X-axis combo
        /// boxes to their first entry.
        /// </summary>
        private void SetupHistogramTab()
        {
            histogramDcInputATextBox.Text = input.ConfigA.HistDiffInp.ToString();
            histogramDcInputBTextBox.Text = input.ConfigB.HistDiffInp.ToString();

            // The X-axis choice is not read from input. It always goes back to index 0 whenever
            // this method runs.
            histogramXaxisAComboBox.SelectedIndex = 0;
            histogramXaxisBComboBox.SelectedIndex = 0;

            // The shared-axis check box is enabled here on every call, and nothing in this method
            // disables it.
            sameAxisHistogramCheckBox.Enabled = true;
        }

        /// <summary>
        /// Shows the RC filter values and enables only the R and C boxes that the filter order
        /// uses. Unused values are reset to defaultInput.
        /// </summary>
        private void SetupRCTabTextBoxes()
        {
            // Resistors are shown divided by 1000, so a stored 2200 reads "2.2".
            resistorR1ATextBox.Text = (input.ConfigA.ResistorR1 / 1e3).ToString();
            resistorR1BTextBox.Text = (input.ConfigB.ResistorR1 / 1e3).ToString();

            // Capacitors are shown multiplied by 1e9, so a stored 4.7e-9 reads as about 4.7.
            capacitorC1ATextBox.Text = (input.ConfigA.CapacitorC1 * 1e9).ToString();
            capacitorC1BTextBox.Text = (input.ConfigB.CapacitorC1 * 1e9).ToString();

            resistorR2ATextBox.Text = (input.ConfigA.ResistorR2 / 1e3).ToString();
            resistorR2BTextBox.Text = (input.ConfigB.ResistorR2 / 1e3).ToString();

            capacitorC2ATextBox.Text = (input.ConfigA.CapacitorC2 * 1e9).ToString();
            capacitorC2BTextBox.Text = (input.ConfigB.CapacitorC2 * 1e9).ToString();

            //ConfigA
            if (input.ConfigA.FilterOrder == 0)
            {
                // Order 0 means no filter. All four boxes are disabled, and the four stored values
                // are replaced with the defaults so that no hidden value stays in input.
                rcFilterOrderAComboBox.SelectedIndex = 0;
                resistorR1ATextBox.Enabled = false;
                capacitorC1ATextBox.Enabled = false;
                resistorR2ATextBox.Enabled = false;
                capacitorC2ATextBox.Enabled = false;
                input.ConfigA.ResistorR1 = defaultInput.ConfigA.ResistorR1;
                input.ConfigA.CapacitorC1 = defaultInput.ConfigA.CapacitorC1;
                input.ConfigA.ResistorR2 = defaultInput.ConfigA.ResistorR2;
                input.ConfigA.CapacitorC2 = defaultInput.ConfigA.CapacitorC2;
                // Clearing the marks keeps an old validation error from staying on a box the user
                // can no longer edit.
                ClearError(resistorR1ATextBox);
                ClearError(capacitorC1ATextBox);
                ClearError(resistorR2ATextBox);
                ClearError(capacitorC2ATextBox);
            }
            else if (input.ConfigA.FilterOrder == 1)
            {
                // Order 1 uses only R1 and C1. The second stage is disabled, reset and cleared.
                rcFilterOrderAComboBox.SelectedIndex = 1;
                resistorR1ATextBox.Enabled = true;
                capacitorC1ATextBox.Enabled = true;
                resistorR2ATextBox.Enabled = false;
                capacitorC2ATextBox.Enabled = false;
                // Only the second-stage values are reset here. The R1 and C1 values the user
                // entered are kept.
                input.ConfigA.ResistorR2 = defaultInput.ConfigA.ResistorR2;
                input.ConfigA.CapacitorC2 = defaultInput.ConfigA.CapacitorC2;
                ClearError(resistorR2ATextBox);
                ClearError(capacitorC2ATextBox);
            }
            else
            {
                // This branch handles order 2 and also any other order value, so an unexpected
                // order shows as second order with all four boxes enabled.
                rcFilterOrderAComboBox.SelectedIndex = 2;
                resistorR1ATextBox.Enabled = true;
                capacitorC1ATextBox.Enabled = true;
                resistorR2ATextBox.Enabled = true;
                capacitorC2ATextBox.Enabled = true;
            }

            //ConfigB
            if (input.ConfigB.FilterOrder == 0)
            {
                // ConfigB follows the same rules. Order 0 disables all four boxes and resets their
                // values to the ConfigB defaults.
                rcFilterOrderBComboBox.SelectedIndex = 0;
                resistorR1BTextBox.Enabled = false;
                capacitorC1BTextBox.Enabled = false;
                resistorR2BTextBox.Enabled = false;
                capacitorC2BTextBox.Enabled = false;
                input.ConfigB.ResistorR1 = defaultInput.ConfigB.ResistorR1;
                input.ConfigB.CapacitorC1 = defaultInput.ConfigB.CapacitorC1;
                input.ConfigB.ResistorR2 = defaultInput.ConfigB.ResistorR2;
                input.ConfigB.CapacitorC2 = defaultInput.ConfigB.CapacitorC2;
                ClearError(resistorR1BTextBox);
                ClearError(capacitorC1BTextBox);
                ClearError(resistorR2BTextBox);
                ClearError(capacitorC2BTextBox);
            }
            else if (input.ConfigB.FilterOrder == 1)
            {
                // Order 1 for ConfigB keeps R1 and C1 editable and resets the second stage.
                rcFilterOrderBComboBox.SelectedIndex = 1;
                resistorR1BTextBox.Enabled = true;
                capacitorC1BTextBox.Enabled = true;
                resistorR2BTextBox.Enabled = false;
                capacitorC2BTextBox.Enabled = false;
                input.ConfigB.ResistorR2 = defaultInput.ConfigB.ResistorR2;
                input.ConfigB.CapacitorC2 = defaultInput.ConfigB.CapacitorC2;
                ClearError(resistorR2BTextBox);
                ClearError(capacitorC2BTextBox);
            }
            else
            {
                // Any ConfigB order other than 0 or 1 selects index 2 and enables all four boxes.
                rcFilterOrderBComboBox.SelectedIndex = 2;
                resistorR1BTextBox.Enabled = true;
                capacitorC1BTextBox.Enabled = true;
                resistorR2BTextBox.Enabled = true;
                capacitorC2BTextBox.Enabled = true;
            }
        }

        /// <summary>
        /// Chooses each config's schematic picture from its Part and FilterOrder. Only orders 0, 1
        /// and 2 and the listed part strings are matched. Any other combination leaves the current
        /// picture unchanged.
        /// </summary>
        private void SetupSchematicDiagrams()
        {
            //Setup Logo
            adiLogoPictureBox.Image = Resources.RALDAREN_Logo_AWP_Tagline_RGB_Solid_crop;

            //Setup ConfigA Schematic
            if (input.ConfigA.FilterOrder == 0)
            {
                // For AD7606B and both AD7606C parts, the RPD variant is used while the
                // open-detect chart tab is selected. This method therefore has to run again when
                // that tab selection changes, or the picture will stay stale.
                if (input.ConfigA.Part == "AD7606B") { schematicAPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606B_NoRCRPD : Resources.AD7606B_NoRC; }
                else if (input.ConfigA.Part == "AD7606") { schematicAPictureBox.Image = Resources.AD7606_NoRC; }
                else if (input.ConfigA.Part == "AD7608") { schematicAPictureBox.Image = Resources.AD7608_NoRC; }
                else if (input.ConfigA.Part == "AD7609") { schematicAPictureBox.Image = Resources.AD7609_NoRC; }
                else if (input.ConfigA.Part == "AD7606C-16") { schematicAPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C16_NoRCRPD : Resources.AD7606C16_NoRC; }
                else if (input.ConfigA.Part == "AD7606C-18") { schematicAPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C18_NoRCRPD : Resources.AD7606C18_NoRC; }
                else if (input.ConfigA.Part == "AD4858") { schematicAPictureBox.Image = (input.ConfigA.UseLdo) ? Resources.AD4858_NoRC : Resources.AD4858_VDDL_NoRC; }
            }
            else if (input.ConfigA.FilterOrder == 1)
            {
                // This is the first-order set of images. The same tab test picks the RPD variant
                // for the parts that have one.
                if (input.ConfigA.Part == "AD7606B") { schematicAPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606B_1stOrderRPD : Resources.AD7606B_1stOrder; }
                else if (input.ConfigA.Part == "AD7606") { schematicAPictureBox.Image = Resources.AD7606_1stOrder; }
                else if (input.ConfigA.Part == "AD7608") { schematicAPictureBox.Image = Resources.AD7608_1stOrder; }
                else if (input.ConfigA.Part == "AD7609") { schematicAPictureBox.Image = Resources.AD7609_1stOrder; }
                else if (input.ConfigA.Part == "AD7606C-16") { schematicAPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C16_1stOrderRPD : Resources.AD7606C16_1stOrder; }
                else if (input.ConfigA.Part == "AD7606C-18") { schematicAPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C18_1stOrderRPD : Resources.AD7606C18_1stOrder; }
                else if (input.ConfigA.Part == "AD4858") { schematicAPictureBox.Image = (input.ConfigA.UseLdo) ? Resources.AD4858_1stOrder : Resources.AD4858_VDDL_1stOrder; }
            }
            else if (input.ConfigA.FilterOrder == 2)
            {
                // This is the second-order set. For AD4858, UseLdo true picks the plain image and
                // false picks the VDDL image.
                if (input.ConfigA.Part == "AD7606B") { schematicAPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606B_2ndOrderRPD : Resources.AD7606B_2ndOrder; }
                else if (input.ConfigA.Part == "AD7606") { schematicAPictureBox.Image = Resources.AD7606_2ndOrder; }
                else if (input.ConfigA.Part == "AD7608") { schematicAPictureBox.Image = Resources.AD7608_2ndOrder; }
                else if (input.ConfigA.Part == "AD7609") { schematicAPictureBox.Image = Resources.AD7609_2ndOrder; }
                else if (input.ConfigA.Part == "AD7606C-16") { schematicAPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C16_2ndOrderRPD : Resources.AD7606C16_2ndOrder; }
                else if (input.ConfigA.Part == "AD7606C-18") { schematicAPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C18_2ndOrderRPD : Resources.AD7606C18_2ndOrder; }
                else if (input.ConfigA.Part == "AD4858") { schematicAPictureBox.Image = (input.ConfigA.UseLdo) ? Resources.AD4858_2ndOrder : Resources.AD4858_VDDL_2ndOrder; }
            }

            //Setup ConfigB Schematic
            if (input.ConfigB.FilterOrder == 0)
            {
                // ConfigB uses the same selection in schematicBPictureBox, so for example an
                // AD7606B at order 0 with the open-detect tab selected shows the no-RC RPD
                // picture.
                if (input.ConfigB.Part == "AD7606B") { schematicBPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606B_NoRCRPD : Resources.AD7606B_NoRC; }
                else if (input.ConfigB.Part == "AD7606") { schematicBPictureBox.Image = Resources.AD7606_NoRC; }
                else if (input.ConfigB.Part == "AD7608") { schematicBPictureBox.Image = Resources.AD7608_NoRC; }
                else if (input.ConfigB.Part == "AD7609") { schematicBPictureBox.Image = Resources.AD7609_NoRC; }
                else if (input.ConfigB.Part == "AD7606C-16") { schematicBPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C16_NoRCRPD : Resources.AD7606C16_NoRC; }
                else if (input.ConfigB.Part == "AD7606C-18") { schematicBPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C18_NoRCRPD : Resources.AD7606C18_NoRC; }
                else if (input.ConfigB.Part == "AD4858") { schematicBPictureBox.Image = (input.ConfigB.UseLdo) ? Resources.AD4858_NoRC : Resources.AD4858_VDDL_NoRC; }
            }
            else if (input.ConfigB.FilterOrder == 1)
            {
                // This is the first-order selection for ConfigB.
                if (input.ConfigB.Part == "AD7606B") { schematicBPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606B_1stOrderRPD : Resources.AD7606B_1stOrder; }
                else if (input.ConfigB.Part == "AD7606") { schematicBPictureBox.Image = Resources.AD7606_1stOrder; }
                else if (input.ConfigB.Part == "AD7608") { schematicBPictureBox.Image = Resources.AD7608_1stOrder; }
                else if (input.ConfigB.Part == "AD7609") { schematicBPictureBox.Image = Resources.AD7609_1stOrder; }
                else if (input.ConfigB.Part == "AD7606C-16") { schematicBPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C16_1stOrderRPD : Resources.AD7606C16_1stOrder; }
                else if (input.ConfigB.Part == "AD7606C-18") { schematicBPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C18_1stOrderRPD : Resources.AD7606C18_1stOrder; }
                else if (input.ConfigB.Part == "AD4858") { schematicBPictureBox.Image = (input.ConfigB.UseLdo) ? Resources.AD4858_1stOrder : Resources.AD4858_VDDL_1stOrder; }
            }
            else if (input.ConfigB.FilterOrder == 2)
            {
                // This is the second-order selection for ConfigB. An order above 2 matches none of
                // these branches.
                if (input.ConfigB.Part == "AD7606B") { schematicBPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606B_2ndOrderRPD : Resources.AD7606B_2ndOrder; }
                else if (input.ConfigB.Part == "AD7606") { schematicBPictureBox.Image = Resources.AD7606_2ndOrder; }
                else if (input.ConfigB.Part == "AD7608") { schematicBPictureBox.Image = Resources.AD7608_2ndOrder; }
                else if (input.ConfigB.Part == "AD7609") { schematicBPictureBox.Image = Resources.AD7609_2ndOrder; }
                else if (input.ConfigB.Part == "AD7606C-16") { schematicBPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C16_2ndOrderRPD : Resources.AD7606C16_2ndOrder; }
                else if (input.ConfigB.Part == "AD7606C-18") { schematicBPictureBox.Image = (chartTabControl.SelectedTab == openDetectTabPage) ? Resources.AD7606C18_2ndOrderRPD : Resources.AD7606C18_2ndOrder; }
                else if (input.ConfigB.Part == "AD4858") { schematicBPictureBox.Image = (input.ConfigB.UseLdo) ? Resources.AD4858_2ndOrder : Resources.AD4858_VDDL_2ndOrder; }
            }
        }

        /// <summary>
        /// Both configs share shdrTableLayoutPanel: ConfigA sits in column 0 and ConfigB in column 1.
        /// Only AD4858 gets a chart; any other part gets the disabled label in that cell.
        /// </summary>
        private void SetupSHDRTab()
        {
            //Set up ConfigA tableLayoutPanels
            if (input.ConfigA.Part != "AD4858")
            {
                // The Contains check avoids calling Remove for a chart that is not present. The
                // label then takes the cell at column 0.
                if (shdrTableLayoutPanel.Contains(shdrDomainChartA)) { shdrTableLayoutPanel.Controls.Remove(shdrDomainChartA); }
                // The label is added on every call for a part other than AD4858, which also places
                // it back into column 0 after it was removed in an earlier AD4858 pass.
                shdrTableLayoutPanel.Controls.Add(shdrDisabledALabel, 0, 0);
                shdrDisabledALabel.Dock = DockStyle.Fill;
                shdrDisabledALabel.Visible = true;
            }
            else
            {
                // The panel is enabled whenever either config is AD4858. No branch here disables
                // it again.
                shdrTableLayoutPanel.Enabled = true;
                shdrTableLayoutPanel.Controls.Remove(shdrDisabledALabel);
                // The chart is added only if it is absent, so repeated calls don't insert it
                // twice.
                if (shdrTableLayoutPanel.Contains(shdrDomainChartA) == false) { shdrTableLayoutPanel.Controls.Add(shdrDomainChartA, 0, 0); }
            }

            //Set up ConfigB tableLayoutPanels
            if (input.ConfigB.Part != "AD4858")
            {
                // ConfigB's chart and label also live in shdrTableLayoutPanel, at column 1.
                if (shdrTableLayoutPanel.Contains(shdrDomainChartB)) { shdrTableLayoutPanel.Controls.Remove(shdrDomainChartB); }
                // Cell (1, 0) is the ConfigB column. The label fills it so that the column is not
                // left empty.
                shdrTableLayoutPanel.Controls.Add(shdrDisabledBLabel, 1, 0);
                shdrDisabledBLabel.Dock = DockStyle.Fill;
                shdrDisabledBLabel.Visible = true;
            }
            else
            {
                // The AD4858 branch for ConfigB swaps the label out and the chart back into column
                // 1.
                shdrTableLayoutPanel.Enabled = true;
                shdrTableLayoutPanel.Controls.Remove(shdrDisabledBLabel);
                if (shdrTableLayoutPanel.Contains(shdrDomainChartB) == false) { shdrTableLayoutPanel.Controls.Add(shdrDomainChartB, 1, 0); }
            }
        }

        /// <summary>
        /// Open-circuit detection is offered for AD7606B in any range, and for AD7606C-16 and
        /// AD7606C-18 only with an SEB range. Every other case shows the disabled label
        /// instead of the chart.
        /// </summary>
        private void SetupOpenDetectTab()
        {
            //Setup temp/other Text Boxes
            openDetectPulldownResistorATextBox.Text = (input.ConfigA.OpenDetectPulldownResistor / 1000d).ToString();
            // Like ConfigA, the pulldown resistor is shown divided by 1000, so 1000000 reads
            // "1000".
            openDetectPulldownResistorBTextBox.Text = (input.ConfigB.OpenDetectPulldownResistor / 1000d).ToString();
            // The voltage and register boxes show the raw stored values.
            openDetectVoltageWhenOpenATextBox.Text = input.ConfigA.VoltageWhenOpen.ToString();
            openDetectVoltageWhenOpenBTextBox.Text = input.ConfigB.VoltageWhenOpen.ToString();
            openDetectRegisterATextBox.Text = input.ConfigA.OpenDetectRegister.ToString();
            openDetectRegisterBTextBox.Text = input.ConfigB.OpenDetectRegister.ToString();
            // Passing an empty string to SetError removes any warning icon left on the
            // time-to-error boxes from an earlier run.
            warningProvider.SetError(openDetectTimeToErrorATextBox, string.Empty);
            warningProvider.SetError(openDetectTimeToErrorBTextBox, string.Empty);
            // The zoom box starts disabled and is re-enabled below if either config supports open
            // detect. Because of this order, one supported side is enough to turn zoom on.
            openDetectZoomCheckBox.Enabled = false;

            //Setup ConfigA tableLayoutPanels
            if (input.ConfigA.Part == "AD7606B" || (input.ConfigA.Part == "AD7606C-16" && input.ConfigA.InputRangeType == RangeType.SEB) || (input.ConfigA.Part == "AD7606C-18" && input.ConfigA.InputRangeType == RangeType.SEB))
            {
                // This is the supported case. The chart is added back only if missing, the
                // disabled label is hidden, and the ConfigA controls are enabled.
                if (openDetectATableLayoutPanel.Contains(openDetectAChart) == false) { openDetectATableLayoutPanel.Controls.Add(openDetectAChart, 0, 0); }
                openDetectDisabledALabel.Visible = false;
                openDetectControlsATableLayoutPanel.Enabled = true;
                openDetectZoomCheckBox.Enabled = true;
            }
            else
            {
                // In the unsupported case, the chart is removed and the disabled label fills cell
                // (0, 0) in its place.
                if (openDetectATableLayoutPanel.Contains(openDetectAChart)) { openDetectATableLayoutPanel.Controls.Remove(openDetectAChart); }
                openDetectDisabledALabel.Visible = true;
                openDetectControlsATableLayoutPanel.Enabled = false;
                openDetectATableLayoutPanel.Controls.Add(openDetectDisabledALabel, 0, 0);
                openDetectDisabledALabel.Dock = DockStyle.Fill;
                // The stored open-circuit voltage and register are reset to defaults, and their
                // error marks are cleared, because the user can no longer edit them.
                input.ConfigA.VoltageWhenOpen = defaultInput.ConfigA.VoltageWhenOpen;
                input.ConfigA.OpenDetectRegister = defaultInput.ConfigA.OpenDetectRegister;
                ClearError(openDetectVoltageWhenOpenATextBox);
                ClearError(openDetectRegisterATextBox);
            }

            //Setup ConfigB tableLayoutPanels
            if (input.ConfigB.Part == "AD7606B" || (input.ConfigB.Part == "AD7606C-16" && input.ConfigB.InputRangeType == RangeType.SEB) || (input.ConfigB.Part == "AD7606C-18" && input.ConfigB.InputRangeType == RangeType.SEB))
            {
                // ConfigB is checked independently. An AD7606C-16 with a range type other than
                // SEB, for example, lands in the else branch below.
                if (openDetectBTableLayoutPanel.Contains(openDetectBChart) == false) { openDetectBTableLayoutPanel.Controls.Add(openDetectBChart, 0, 0); }
                openDetectDisabledBLabel.Visible = false;
                openDetectControlsBTableLayoutPanel.Enabled = true;
                openDetectZoomCheckBox.Enabled = true;
            }
            else
            {
                // The unsupported ConfigB path removes the chart and shows the label, as the
                // ConfigA path does.
                if (openDetectBTableLayoutPanel.Contains(openDetectBChart)) { openDetectBTableLayoutPanel.Controls.Remove(openDetectBChart); }
                openDetectDisabledBLabel.Visible = true;
                openDetectControlsBTableLayoutPanel.Enabled = false;
                openDetectBTableLayoutPanel.Controls.Add(openDetectDisabledBLabel, 0, 0);
                openDetectDisabledBLabel.Dock = DockStyle.Fill;
                // The stored ConfigB voltage and register values are overwritten here, as they are
                // for ConfigA.
                input.ConfigB.VoltageWhenOpen = defaultInput.ConfigA.VoltageWhenOpen;
                input.ConfigB.OpenDetectRegister = defaultInput.ConfigA.OpenDetectRegister;
                ClearError(openDetectVoltageWhenOpenBTextBox);
                ClearError(openDetectRegisterBTextBox);
            }
        }

        /// <summary>
        /// Enables the CRC group boxes when either config uses AD7606B, AD7606C-16, AD7606C-18 or
        /// AD4858. It enables each part's radio button only if that part is present, then works out
        /// which config has CRC active.
        /// </summary>
        private void SetupCrcTab()
        {
            // This runs before any control states change, on every call.
            ClearCrcErrorsResetData();
            if (input.ConfigA.Part == "AD7606B" || input.ConfigB.Part == "AD7606B" || input.ConfigA.Part == "AD7606C-16" || input.ConfigB.Part == "AD7606C-16" || input.ConfigA.Part == "AD7606C-18" || input.ConfigB.Part == "AD7606C-18" || input.ConfigA.Part == "AD4858" || input.ConfigB.Part == "AD4858")
            {
                // All four CRC group boxes are enabled together whenever any supported part is
                // present in either config.
                crcPartGroupBox.Enabled = true;
                crcConfigGroupBox.Enabled = true;
                crcRegisterDataGroupBox.Enabled = true;
                crcReadingAdcGroupBox.Enabled = true;

                if (input.ConfigA.Part == "AD7606B" || input.ConfigB.Part == "AD7606B") { crcAd7606BRadioButton.Enabled = true; }
                else
                {
                    // A radio button for a part that neither config uses is disabled and also
                    // unchecked, so SetActiveCrc cannot pick an absent part.
                    crcAd7606BRadioButton.Enabled = false;
                    crcAd7606BRadioButton.Checked = false;
                }

                // AD7606C-16 is handled like AD7606B: the button is enabled but its checked state
                // is left alone.
                if (input.ConfigA.Part == "AD7606C-16" || input.ConfigB.Part == "AD7606C-16") { crcAd7606C16RadioButton.Enabled = true; }
                else
                {
                    crcAd7606C16RadioButton.Enabled = false;
                    crcAd7606C16RadioButton.Checked = false;
                }

                if (input.ConfigA.Part == "AD7606C-18" || input.ConfigB.Part == "AD7606C-18")
                {
                    // Only the AD7606C-18 button is also checked automatically when its part is
                    // present.
                    crcAd7606C18RadioButton.Enabled = true;
                    crcAd7606C18RadioButton.Checked = true;
                }
                else
                {
                    crcAd7606C18RadioButton.Enabled = false;
                    crcAd7606C18RadioButton.Checked = false;
                }

                // The AD4858 button is enabled, and its checked state is left as it was.
                if (input.ConfigA.Part == "AD4858" || input.ConfigB.Part == "AD4858") { crcAd4858RadioButton.Enabled = true; }
                else
                {
                    crcAd4858RadioButton.Enabled = false;
                    crcAd4858RadioButton.Checked = false;
                }
            }
            else
            {
                // With no supported part, the groups are disabled, but the radio checked states
                // are not touched. SetActiveCrc still runs below and finds no matching part, so
                // CRC ends up inactive.
                crcPartGroupBox.Enabled = false;
                crcRegisterDataGroupBox.Enabled = false;
                crcReadingAdcGroupBox.Enabled = false;
                crcConfigGroupBox.Enabled = false;
            }
            // This runs in both branches, so the active CRC flags always reflect the radio states
            // set above.
            SetActiveCrc();
        }

        /// <summary>
        /// Clears all CRC flags, then sets them for the first checked radio button, tested in the
        /// order AD7606B, AD7606C-18, AD7606C-16, AD4858.
        /// </summary>
        private void SetActiveCrc()
        {
            // The reset comes first, so when nothing matches, crcActive stays false and neither
            // Crc.Active is set. crcActiveConfig is assigned only when a match is found, so on its
            // own it may still hold an earlier choice.
            crcActive = false;
            input.ConfigA.Crc.Active = false;
            input.ConfigB.Crc.Active = false;
            if (crcAd7606BRadioButton.Checked)
            {
                // When both configs use the checked part, ConfigA wins and ConfigB's Crc.Active
                // stays false. At most one config is marked active.
                if (input.ConfigA.Part == "AD7606B")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigA;
                    input.ConfigA.Crc.Active = true;
                }
                else if (input.ConfigB.Part == "AD7606B")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigB;
                    input.ConfigB.Crc.Active = true;
                }
            }
            else if (crcAd7606C18RadioButton.Checked)
            {
                // AD7606C-18 follows the same rule: ConfigA first, then ConfigB.
                if (input.ConfigA.Part == "AD7606C-18")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigA;
                    input.ConfigA.Crc.Active = true;
                }
                else if (input.ConfigB.Part == "AD7606C-18")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigB;
                    input.ConfigB.Crc.Active = true;
                }
            }
            else if (crcAd7606C16RadioButton.Checked)
            {
                // AD7606C-16 is checked after AD7606C-18, so if both buttons were checked, the
                // C-18 branch would win.
                if (input.ConfigA.Part == "AD7606C-16")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigA;
                    input.ConfigA.Crc.Active = true;
                }
                else if (input.ConfigB.Part == "AD7606C-16")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigB;
                    input.ConfigB.Crc.Active = true;
                }
            }
            else if (crcAd4858RadioButton.Checked)
            {
                // AD4858 is tested last. If its button is checked but neither config uses AD4858,
                // all flags stay false.
                if (input.ConfigA.Part == "AD4858")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigA;
                    input.ConfigA.Crc.Active = true;
                }
                else if (input.ConfigB.Part == "AD4858")
                {
                    crcActive = true;
                    crcActiveConfig = Config.ConfigB;
                    input.ConfigB.Crc.Active = true;
                }
            }
        }
        #endregion
    }
}

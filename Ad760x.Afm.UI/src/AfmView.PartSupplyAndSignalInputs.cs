#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.UI
{
    partial class AfmView
    {
        #region Functions

        /// <summary>
        /// Redraws both open-detect charts. The A and B blocks differ only in the configuration and
        /// chart they use, so a change to one belongs in the other.
        /// </summary>
        private void PrintOpenDetectCharts()
        {
            int nPoints = 0;
            foreach (var series in openDetectAChart.Series) series.Points.Clear();
            foreach (var series in openDetectBChart.Series) series.Points.Clear();
            openDetectAChart.Annotations.Clear();
            openDetectBChart.Annotations.Clear();
            // Drawn only for AD7606B, or AD7606C-16/-18 in the SEB range, and only with a valid
            // result. Otherwise the chart stays empty after the clearing above.
            if ((input.ConfigA.Part == "AD7606B"
                || (input.ConfigA.Part == "AD7606C-16" && input.ConfigA.InputRangeType == RangeType.SEB)
                || (input.ConfigA.Part == "AD7606C-18" && input.ConfigA.InputRangeType == RangeType.SEB))
                && output.ConfigA.Data.OpenDetect.Valid)
            {
                // Decimation step that keeps the plotted input series near 1000 points. For
                // example, 2500 samples give a step of 2 and 1250 plotted points. Fewer than 1000
                // samples give step 0, which is raised to 1 so every sample is plotted and the
                // loop below never divides by zero.
                nPoints = output.ConfigA.Data.OpenDetect.InputSignal.Count / 1000;
                if (nPoints == 0) nPoints = 1;

                // Count / nPoints times nPoints never exceeds Count, so i * nPoints stays in
                // range.
                for (int i = 0; i < output.ConfigA.Data.OpenDetect.InputSignal.Count / nPoints; i++)
                {
                    var item = output.ConfigA.Data.OpenDetect.InputSignal[i * nPoints];
                    openDetectAChart.Series["Input Voltage"].Points.AddXY(1000000 * item.Item1, item.Item2);
                }
                foreach (var item in output.ConfigA.Data.OpenDetect.DetectSignal)
                    openDetectAChart.Series["Detect"].Points.AddXY(1000000 * item.Item1, item.Item2);
                foreach (var item in output.ConfigA.Data.OpenDetect.Convst)
                    openDetectAChart.Series["Convst"].Points.AddXY(1000000 * item.Item1, item.Item2);

                // First() and Last() throw on an empty list, so a Valid result must carry at least
                // one InputSignal point and one Convst point. The axis limits use the same
                // 1,000,000 factor as the plotted X values.
                openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisX.Minimum = System.Math.Round(1000000 * output.ConfigA.Data.OpenDetect.InputSignal.First().Item1);
                openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisX.Maximum = System.Math.Round(1000000 * output.ConfigA.Data.OpenDetect.InputSignal.Last().Item1);
                openDetectAChart.ChartAreas["ChartAreaDigital"].AxisX.Minimum = System.Math.Round(1000000 * output.ConfigA.Data.OpenDetect.Convst.First().Item1);
                openDetectAChart.ChartAreas["ChartAreaDigital"].AxisX.Maximum = System.Math.Round(1000000 * output.ConfigA.Data.OpenDetect.Convst.Last().Item1);
                // Lines the digital area up with the analog area so both time axes match.
                openDetectAChart.ChartAreas["ChartAreaDigital"].AlignWithChartArea = "ChartAreaAnalog";

                // Zoom applies only when the largest common-mode step is positive. The top is 1.5
                // times that step, e.g. 0.2 gives 0.3, with up to three decimals on the labels.
                if (openDetectZoomCheckBox.Checked && output.ConfigA.Data.OpenDetect.CommonModeStepMaximum > 0)
                {
                    openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1.5 * output.ConfigA.Data.OpenDetect.CommonModeStepMaximum;
                    openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "0.###";
                }
                else
                {
                    // Without zoom, the Y range follows VoltageWhenOpen. 0 gives 0 to 1, and 0.1
                    // or more gives 0 to that value. A value between 0 and 0.1 gives 0 to 0.1. A
                    // negative value gives that value up to 0.1, e.g. -2 gives -2 to 0.1.
                    if (input.ConfigA.VoltageWhenOpen == 0)
                    {
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1;
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else if (input.ConfigA.VoltageWhenOpen > 0 && input.ConfigA.VoltageWhenOpen >= 0.1)
                    {
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = input.ConfigA.VoltageWhenOpen;
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else if (input.ConfigA.VoltageWhenOpen > 0 && input.ConfigA.VoltageWhenOpen < 0.1)
                    {
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else
                    {
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = input.ConfigA.VoltageWhenOpen;
                        openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                    }
                    // Clears the label format left by an earlier zoomed drawing.
                    openDetectAChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                }

                // The Convst label is pinned to point 2 × ConversionsToError, e.g. 3 gives point
                // 6. The guard keeps that index inside the series and skips the label when
                // ConversionsToError is zero or less.
                if (2 * output.ConfigA.Data.OpenDetect.ConversionsToError < openDetectAChart.Series["Convst"].Points.Count && 2 * output.ConfigA.Data.OpenDetect.ConversionsToError > 0)
                {
                    var annotationOpenDetectConvst = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                    annotationOpenDetectConvst.Text = openDetectAChart.Series["Convst"].Name;
                    annotationOpenDetectConvst.ForeColor = openDetectAChart.Series["Convst"].Color;
                    annotationOpenDetectConvst.AnchorDataPoint = openDetectAChart.Series["Convst"].Points[2 * output.ConfigA.Data.OpenDetect.ConversionsToError];
                    annotationOpenDetectConvst.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
                    openDetectAChart.Annotations.Add(annotationOpenDetectConvst);
                }
                if (output.ConfigA.Data.OpenDetect.ConversionsToError > 0)
                {
                    var annotationOpenDetectDetect = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                    annotationOpenDetectDetect.Text = "Open Detect Flag";
                    annotationOpenDetectDetect.ForeColor = openDetectAChart.Series["Detect"].Color;
                    // Points[1] needs at least two Detect points whenever ConversionsToError is
                    // positive.
                    annotationOpenDetectDetect.AnchorDataPoint = openDetectAChart.Series["Detect"].Points[1];
                    annotationOpenDetectDetect.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
                    openDetectAChart.Annotations.Add(annotationOpenDetectDetect);
                }
                var annotationOpenDetectInput = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                annotationOpenDetectInput.Text = openDetectAChart.Series["Input Voltage"].Name;
                annotationOpenDetectInput.ForeColor = openDetectAChart.Series["Input Voltage"].Color;
                // Anchored at 85 % of the plotted input series, e.g. 1000 points give index 850.
                // An empty series would make index 0 throw.
                int x = openDetectAChart.Series["Input Voltage"].Points.Count * 85 / 100;
                annotationOpenDetectInput.AnchorDataPoint = openDetectAChart.Series["Input Voltage"].Points[x];
                annotationOpenDetectInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
                openDetectAChart.Annotations.Add(annotationOpenDetectInput);
            }

            // Same steps as the A block, for configuration B.
            if ((input.ConfigB.Part == "AD7606B"
                || (input.ConfigB.Part == "AD7606C-16" && input.ConfigB.InputRangeType == RangeType.SEB)
                || (input.ConfigB.Part == "AD7606C-18" && input.ConfigB.InputRangeType == RangeType.SEB))
                && output.ConfigB.Data.OpenDetect.Valid)
            {
                nPoints = output.ConfigB.Data.OpenDetect.InputSignal.Count / 1000;
                if (nPoints == 0) nPoints = 1;

                for (int i = 0; i < output.ConfigB.Data.OpenDetect.InputSignal.Count / nPoints; i++)
                {
                    var item = output.ConfigB.Data.OpenDetect.InputSignal[i * nPoints];
                    openDetectBChart.Series["Input Voltage"].Points.AddXY(1000000 * item.Item1, item.Item2);
                }
                foreach (var item in output.ConfigB.Data.OpenDetect.DetectSignal)
                    openDetectBChart.Series["Detect"].Points.AddXY(1000000 * item.Item1, item.Item2);
                foreach (var item in output.ConfigB.Data.OpenDetect.Convst)
                    openDetectBChart.Series["Convst"].Points.AddXY(1000000 * item.Item1, item.Item2);

                openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisX.Minimum = System.Math.Round(1000000 * output.ConfigB.Data.OpenDetect.InputSignal.First().Item1);
                openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisX.Maximum = System.Math.Round(1000000 * output.ConfigB.Data.OpenDetect.InputSignal.Last().Item1);
                openDetectBChart.ChartAreas["ChartAreaDigital"].AxisX.Minimum = System.Math.Round(1000000 * output.ConfigB.Data.OpenDetect.Convst.First().Item1);
                openDetectBChart.ChartAreas["ChartAreaDigital"].AxisX.Maximum = System.Math.Round(1000000 * output.ConfigB.Data.OpenDetect.Convst.Last().Item1);
                openDetectBChart.ChartAreas["ChartAreaDigital"].AlignWithChartArea = "ChartAreaAnalog";

                if (openDetectZoomCheckBox.Checked && output.ConfigB.Data.OpenDetect.CommonModeStepMaximum > 0)
                {
                    openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1.5 * output.ConfigB.Data.OpenDetect.CommonModeStepMaximum;
                    openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "0.###";
                }
                else
                {
                    if (input.ConfigB.VoltageWhenOpen == 0)
                    {
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 1;
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else if (input.ConfigB.VoltageWhenOpen > 0 && input.ConfigB.VoltageWhenOpen >= 0.1)
                    {
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = input.ConfigB.VoltageWhenOpen;
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else if (input.ConfigB.VoltageWhenOpen > 0 && input.ConfigB.VoltageWhenOpen < 0.1)
                    {
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = 0;
                    }
                    else
                    {
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Minimum = input.ConfigB.VoltageWhenOpen;
                        openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.Maximum = 0.1;
                    }
                    openDetectBChart.ChartAreas["ChartAreaAnalog"].AxisY.LabelStyle.Format = "";
                }

                if (2 * output.ConfigB.Data.OpenDetect.ConversionsToError < openDetectBChart.Series["Convst"].Points.Count && 2 * output.ConfigB.Data.OpenDetect.ConversionsToError > 0)
                {
                    var annotationOpenDetectConvst = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                    annotationOpenDetectConvst.Text = openDetectBChart.Series["Convst"].Name;
                    annotationOpenDetectConvst.ForeColor = openDetectBChart.Series["Convst"].Color;
                    annotationOpenDetectConvst.AnchorDataPoint = openDetectBChart.Series["Convst"].Points[2 * output.ConfigB.Data.OpenDetect.ConversionsToError];
                    annotationOpenDetectConvst.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
                    openDetectBChart.Annotations.Add(annotationOpenDetectConvst);
                }
                if (output.ConfigB.Data.OpenDetect.ConversionsToError > 0)
                {
                    var annotationOpenDetectDetect = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                    annotationOpenDetectDetect.Text = "Open Detect Flag";
                    annotationOpenDetectDetect.ForeColor = openDetectBChart.Series["Detect"].Color;
                    annotationOpenDetectDetect.AnchorDataPoint = openDetectBChart.Series["Detect"].Points[1];
                    annotationOpenDetectDetect.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
                    openDetectBChart.Annotations.Add(annotationOpenDetectDetect);
                }
                var annotationOpenDetectInput = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                annotationOpenDetectInput.Text = openDetectBChart.Series["Input Voltage"].Name;
                annotationOpenDetectInput.ForeColor = openDetectBChart.Series["Input Voltage"].Color;
                int x = openDetectBChart.Series["Input Voltage"].Points.Count * 85 / 100;
                annotationOpenDetectInput.AnchorDataPoint = openDetectBChart.Series["Input Voltage"].Points[x];
                annotationOpenDetectInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
                openDetectBChart.Annotations.Add(annotationOpenDetectInput);
            }
        }

        /// <summary>
        /// Resets the frame-count boxes and the frame counts of both configurations, even when only
        /// one part changed.
        /// </summary>
        private void SetupNumberOfFrames()
        {
            numberOfFramesTimeDomainComboBox.SelectedIndex = 0;
            numberOfFramesStepResponseComboBox.SelectedIndex = 0;
            numberOfFramesTimingDiagramComboBox.SelectedIndex = 0;

            input.ConfigA.TimeDomainNumberOfFrames = input.ConfigB.TimeDomainNumberOfFrames = 2;
            input.ConfigA.StepResponseNumberOfFrames = input.ConfigB.StepResponseNumberOfFrames = 0;
            input.ConfigA.TimingDiagramNumberOfFrames = input.ConfigB.TimingDiagramNumberOfFrames = 2;
        }

        private void partAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                // The cast needs the combo items to be KeyValuePair<string, double>; any other
                // item type throws.
                input.ConfigA.Part = ((KeyValuePair<string, double>)partAComboBox.SelectedItem).Key;

                // Raised before the defaults and SetupGui so the control updates they cause do not
                // re-enter handlers and overwrite the new defaults.
                suppressEvents = true;

                // dispatch a series of defaults (common in generics, part specific init, setup axis, etc.)
                input.ConfigA.DefaultCommonInGenerics();
                SetupNumberOfFrames();
                // A part not listed here keeps only the common defaults.
                switch (input.ConfigA.Part)
                {
                    case "AD4858": input.ConfigA.DefaultAD4858(); break;
                    case "AD7606C-18": input.ConfigA.DefaultAD7606C_18(); break;
                    case "AD7606C-16": input.ConfigA.DefaultAD7606C_16(); break;
                    case "AD7606B": input.ConfigA.DefaultAD7606B(); break;
                    case "AD7606": input.ConfigA.DefaultAD7606(); break;
                    case "AD7608": input.ConfigA.DefaultAD7608(); break;
                    case "AD7609": input.ConfigA.DefaultAD7609(); break;
                }
                // A part without a register map loses its tab; Add appends the tab at the end.
                if (input.ConfigA.SpaceFile != null)
                {
                    RegisterMapAModule.LoadRegisterMap(input.ConfigA.SpaceFile);
                    if (!mainTabControl.TabPages.Contains(registerMapATabPage)) mainTabControl.TabPages.Add(registerMapATabPage);
                }
                else mainTabControl.TabPages.Remove(registerMapATabPage);
                // SetupGui runs after all defaults so the controls show the new values.
                SetupGui();
                ClearAErrors();
                RefreshModel?.Invoke(this, EventArgs.Empty);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                // The check above only ever raises state to Ready. An earlier Invalid state stays
                // as long as any control is still invalid.
                SetButtonIcon();

                suppressEvents = false;
            }
        }

        /// <summary>
        /// Mirrors the configuration A handler for B.
        /// </summary>
        private void partBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigB.Part = ((KeyValuePair<string, double>)partBComboBox.SelectedItem).Key;

                suppressEvents = true;

                // dispatch a series of defaults (common in generics, part specific init, setup axis, etc.)
                input.ConfigB.DefaultCommonInGenerics();
                SetupNumberOfFrames();
                switch (input.ConfigB.Part)
                {
                    case "AD4858": input.ConfigB.DefaultAD4858(); break;
                    case "AD7606C-18": input.ConfigB.DefaultAD7606C_18(); break;
                    case "AD7606C-16": input.ConfigB.DefaultAD7606C_16(); break;
                    case "AD7606B": input.ConfigB.DefaultAD7606B(); break;
                    case "AD7606": input.ConfigB.DefaultAD7606(); break;
                    case "AD7608": input.ConfigB.DefaultAD7608(); break;
                    case "AD7609": input.ConfigB.DefaultAD7609(); break;
                }
                if (input.ConfigB.SpaceFile != null)
                {
                    RegisterMapBModule.LoadRegisterMap(input.ConfigB.SpaceFile);
                    if (!mainTabControl.TabPages.Contains(registerMapBTabPage)) mainTabControl.TabPages.Add(registerMapBTabPage);
                }
                else mainTabControl.TabPages.Remove(registerMapBTabPage);
                suppressEvents = true;

                SetupGui();
                ClearBErrors();
                RefreshModel?.Invoke(this, EventArgs.Empty);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();

                suppressEvents = false;
            }
        }

        /// <summary>
        /// Clears the error marks on A's signal, sampling, PGA, filter, histogram and open-detect
        /// controls; the supply boxes are not in this list.
        /// </summary>
        private void ClearAErrors()
        {
            ClearError(inputSignalAChart);
            ClearError(cnvstFreqATextBox);
            ClearError(osRatioAComboBox);
            ClearError(gainValueATextBox);
            ClearError(phaseValueATextBox);
            ClearError(offsetValueATextBox);
            ClearError(osPaddingATextBox);
            ClearError(resistorR1ATextBox);
            ClearError(resistorR2ATextBox);
            ClearError(capacitorC1ATextBox);
            ClearError(capacitorC2ATextBox);
            ClearError(histogramDcInputATextBox);
            ClearError(openDetectRegisterATextBox);
            ClearError(openDetectVoltageWhenOpenATextBox);
        }

        private void ClearBErrors()
        {
            ClearError(inputSignalBChart);
            ClearError(cnvstFreqBTextBox);
            ClearError(osRatioBComboBox);
            ClearError(gainValueBTextBox);
            ClearError(phaseValueBTextBox);
            ClearError(offsetValueBTextBox);
            ClearError(osPaddingBTextBox);
            ClearError(resistorR1BTextBox);
            ClearError(resistorR2BTextBox);
            ClearError(capacitorC1BTextBox);
            ClearError(capacitorC2BTextBox);
            ClearError(histogramDcInputBTextBox);
            ClearError(openDetectRegisterBTextBox);
            ClearError(openDetectVoltageWhenOpenBTextBox);
        }

        private void vddATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                // A failed parse leaves SupplyVdd at its previous value.
                if (TextBoxTryParseDouble(vddATextBox, out double v)) input.ConfigA.SupplyVdd = v;

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vddBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vddBTextBox, out double v)) input.ConfigB.SupplyVdd = v;

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vioATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vioATextBox, out double v)) input.ConfigA.SupplyVio = v;

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vioBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vioBTextBox, out double v)) input.ConfigB.SupplyVio = v;

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void veeATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(veeATextBox, out double v)) input.ConfigA.SupplyVee = v;

                // Vee and Vcc clear each other's error, and the input chart's, whenever either one
                // changes.
                ClearError(vccATextBox);
                ClearError(inputSignalAChart);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void veeBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(veeBTextBox, out var v)) input.ConfigB.SupplyVee = v;

                ClearError(vccBTextBox);
                ClearError(inputSignalBChart);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vccATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vccATextBox, out double v)) input.ConfigA.SupplyVcc = v;

                ClearError(veeATextBox);
                ClearError(inputSignalAChart);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vccBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vccBTextBox, out var v)) input.ConfigB.SupplyVcc = v;

                ClearError(veeBTextBox);
                ClearError(inputSignalBChart);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vddlATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vddl_ATextBox, out double v)) input.ConfigA.SupplyVddl = v;

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vddlBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vddl_BTextBox, out var v)) input.ConfigB.SupplyVddl = v;

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vddhATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vddh_ATextBox, out double v)) input.ConfigA.SupplyVddh = v;

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vddhBTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vddh_BTextBox, out var v)) input.ConfigB.SupplyVddh = v;

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// With the LDO on, the Vddh pair of boxes is enabled and the Vddl pair disabled; turning
        /// it off does the reverse.
        /// </summary>
        private void useLdoACheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigA.UseLdo = useLdoACheckBox.Checked;

                if (useLdoACheckBox.Checked)
                {
                    vddh_ATextBox.Enabled = true;
                    vddl_ATextBox.Enabled = false;
                    iddVddhATextBox.Enabled = true;
                    iddVddlATextBox.Enabled = false;
                    // Events are on, so setting Text here also runs the Vddh handler, which stores
                    // the parsed value. The assignment above keeps the model right either way. The
                    // match is on the exact text "0", so "0.0" is left alone.
                    if (vddh_ATextBox.Text == "0")
                    {
                        input.ConfigA.SupplyVddh = 2.5;
                        vddh_ATextBox.Text = "2.5";
                    }
                    if (vddl_ATextBox.Text == "0")
                    {
                        // Vddl defaults to Vdd scaled by 1.8/5, e.g. Vdd 5 gives 1.8 and Vdd 3.3
                        // gives 1.188. The text is set first, and its handler stores the parsed
                        // text. The next line then stores the exact product. Convert.ToString uses
                        // the current culture.
                        vddl_ATextBox.Text = Convert.ToString(input.ConfigA.SupplyVdd * 1.8 / 5);
                        input.ConfigA.SupplyVddl = input.ConfigA.SupplyVdd * 1.8 / 5;
                    }
                }
                else
                {
                    vddh_ATextBox.Enabled = false;
                    vddl_ATextBox.Enabled = true;
                    iddVddhATextBox.Enabled = false;
                    iddVddlATextBox.Enabled = true;
                    // Events are on, so this runs the Vddh handler, which parses "0" and stores 0
                    // in SupplyVddh.
                    vddh_ATextBox.Text = "0";
                }

                ClearError(vddh_ATextBox);
                ClearError(vddl_ATextBox);
                // Schematics are rebuilt after UseLdo changes.
                SetupSchematicDiagrams();

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        /// <summary>
        /// Mirrors the A handler for configuration B.
        /// </summary>
        private void useLdoBCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigB.UseLdo = useLdoBCheckBox.Checked;

                if (useLdoBCheckBox.Checked)
                {
                    vddh_BTextBox.Enabled = true;
                    vddl_BTextBox.Enabled = false;
                    iddVddhBTextBox.Enabled = true;
                    iddVddlBTextBox.Enabled = false;
                    if (vddh_BTextBox.Text == "0")
                    {
                        input.ConfigB.SupplyVddh = 2.5;
                        vddh_BTextBox.Text = "2.5";
                    }
                    if (vddl_BTextBox.Text == "0")
                    {
                        vddl_BTextBox.Text = Convert.ToString(input.ConfigB.SupplyVdd * 1.8 / 5);
                        input.ConfigB.SupplyVddl = input.ConfigB.SupplyVdd * 1.8 / 5;
                    }
                }
                else
                {
                    vddh_BTextBox.Enabled = false;
                    vddl_BTextBox.Enabled = true;
                    iddVddhBTextBox.Enabled = false;
                    iddVddlBTextBox.Enabled = true;
                    vddh_BTextBox.Text = "0";
                }

                ClearError(vddh_BTextBox);
                ClearError(vddl_BTextBox);
                SetupSchematicDiagrams();

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void inputRangeAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                // The previous key is kept for FillComboBoxASignalType, which receives it after
                // the new key has already been stored.
                string oldKey = input.ConfigA.InputRangeKey;
                input.ConfigA.InputRangeKey = ((KeyValuePair<string, double>)inputRangeAComboBox.SelectedItem).Key;
                // Key and index are stored together and must stay in step with the combo box.
                input.ConfigA.InputRangeIndex = inputRangeAComboBox.SelectedIndex;

                // Suppressed only while the signal-type box is refilled, so its handler does not
                // fire. Events are on again for SetupPGASignalATabElements.
                suppressEvents = true;

                FillComboBoxASignalType(oldKey, false);

                suppressEvents = false;

                SetupPGASignalATabElements(false);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
                ClearAErrors();
            }
        }

        /// <summary>
        /// Mirrors the A handler for configuration B.
        /// </summary>
        private void inputRangeBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                string oldKey = input.ConfigB.InputRangeKey;
                input.ConfigB.InputRangeKey = ((KeyValuePair<string, double>)inputRangeBComboBox.SelectedItem).Key;
                input.ConfigB.InputRangeIndex = inputRangeBComboBox.SelectedIndex;

                suppressEvents = true;

                FillComboBoxBSignalType(oldKey, false);

                suppressEvents = false;

                SetupPGASignalBTabElements(false);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
                ClearBErrors();
            }
        }

        /// <summary>
        /// Stores the signal type and lays out the PGA tab again for configuration A.
        /// </summary>
        private void signalTypeAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigA.SignalTypeKey = ((KeyValuePair<string, double>)signalTypeAComboBox.SelectedItem).Key;
                SetupPGASignalATabElements(false);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void signalTypeBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigB.SignalTypeKey = ((KeyValuePair<string, double>)signalTypeBComboBox.SelectedItem).Key;
                SetupPGASignalBTabElements(false);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void bandwidthModeAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                // BandwidthModeLow is true only for the key "Low"; any other key counts as not
                // low.
                input.ConfigA.BandwidthModeLow = ((KeyValuePair<string, double>)bandwidthModeAComboBox.SelectedItem).Key == "Low";

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void bandwidthModeBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigB.BandwidthModeLow = ((KeyValuePair<string, double>)bandwidthModeBComboBox.SelectedItem).Key == "Low";

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void shdrModeAComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                // ShdrModeOn is true only for the key "On".
                input.ConfigA.ShdrModeOn = ((KeyValuePair<string, double>)shdrModeAComboBox.SelectedItem).Key == "On";

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void shdrModeBComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigB.ShdrModeOn = ((KeyValuePair<string, double>)shdrModeBComboBox.SelectedItem).Key == "On";

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        private void vinpAmpATextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseDouble(vinpAmpATextBox, out double v)) input.ConfigA.VinpAmp = v;

                // The input chart's error is cleared on every amplitude edit, even when the text
                // does not parse.
                ClearError(inputSignalAChart);

                // good to go - turn on start test button and set icon
                if (invalidControls.Count == 0) state = State.Ready;
                SetButtonIcon();
            }
        }

        #endregion
    }
}

#pragma warning restore 1591

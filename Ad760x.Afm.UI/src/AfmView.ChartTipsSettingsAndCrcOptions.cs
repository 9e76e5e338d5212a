using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using System.Resources;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {

        #region Charting hit test tool tips

        /// <summary>
        /// stepResponseChartB has chart points that we want to show the value when the mouse is over the point
        /// </summary>
        private void stepResponseChartB_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            // Showing the tooltip can raise another MouseMove at the same location. Returning
            // early stops the tooltip from being cleared and shown again on every such event,
            // which would flicker.
            if (stepResponseBPointPrevPosition.HasValue && pos == stepResponseBPointPrevPosition.Value)
                return;
            // Clear the previous tooltip before the hit test, so it disappears once the cursor
            // moves off a point.
            stepResponseBPointTooltip.RemoveAll();
            stepResponseBPointPrevPosition = pos;
            // The hit test can return several results. If more than one point is within 10 pixels,
            // each Show replaces the text on the same control, so the last matching point is the
            // one left visible.
            var results = stepResponseChartB.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);

            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint && result.Series != stepResponseChartB.Series[0]) // Check if we are hovering over the point and it's not in series 0 which is channel A
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        // We convert the x and y values to pixel positions because when you hover real close to a point in the graph itself you will trigger the tooltip without this conversion
                        var pixelPointX = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue); //Xvalue is in us for this graph, converts from axis-only coordinates (us) to axis + graph area coordinates(pixels)
                        var pixelPointY = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]); //Yvalue is in V for this graph, converts from axis-only coordinates (V) to axis + graph area coordinates(pixels)

                        // check if the cursor is really close to the point (within 10 pixels)
                        if (Math.Abs(pos.X - pixelPointX) < 10 &&
                            Math.Abs(pos.Y - pixelPointY) < 10)
                        {
                            // The tooltip is drawn 15 pixels above the cursor so it does not sit
                            // under the pointer. For example, X = 1234.56 is shown as "1,234.6"
                            // and Y = 0.12345 as "0.123".
                            stepResponseBPointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " us, Y=" + prop.YValues[0].ToString("0.###") + " V", stepResponseChartB, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// shdrChartA has chart points that we want to show the value when the mouse is over the point
        /// </summary>
        private void shdrChartA_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            if (shdrResponseAPointPrevPosition.HasValue && pos == shdrResponseAPointPrevPosition.Value)
                return;
            shdrResponseAPointTooltip.RemoveAll();
            shdrResponseAPointPrevPosition = pos;
            // This hit-tests shdrDomainChartA directly rather than the sender, and it has no
            // series filter, so points of every series on this chart get a tooltip.
            var results = shdrDomainChartA.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        // We convert the x and y values to pixel positions because when you hover real close to a point in the graph itself you will trigger the tooltip without this conversion
                        var pixelPointX = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue);  //Xvalue is in ms for this graph, converts from axis-only coordinates (ms) to axis + graph area coordinates(pixels)
                        // Only the first Y value of each point is read and shown.
                        var pixelPointY = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]); //Yvalue is in uVrms for this graph, converts from axis-only coordinates (uVrms) to axis + graph area coordinates(pixels)

                        // check if the cursor is really close to the point (within 10 pixels)
                        if (Math.Abs(pos.X - pixelPointX) < 10 &&
                            Math.Abs(pos.Y - pixelPointY) < 10)
                        {
                            shdrResponseAPointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " mSec, Y=" + prop.YValues[0].ToString("0.###") + " uVrms",
                                                            shdrDomainChartA, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// shdrChartB has chart points that we want to show the value when the mouse is over the point
        /// </summary>
        private void shdrChartB_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            if (shdrResponseBPointPrevPosition.HasValue && pos == shdrResponseBPointPrevPosition.Value)
                return;
            shdrResponseBPointTooltip.RemoveAll();
            shdrResponseBPointPrevPosition = pos;
            // As on chart A, every series is included here.
            var results = shdrDomainChartB.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        // We convert the x and y values to pixel positions because when you hover real close to a point in the graph itself you will trigger the tooltip without this conversion
                        var pixelPointX = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue); //Xvalue is in ms for this graph, converts from axis-only coordinates (ms) to axis + graph area coordinates(pixels)
                        var pixelPointY = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]); //Yvalue is in uVrms for this graph, converts from axis-only coordinates (uVrms) to axis + graph area coordinates(pixels)

                        // check if the cursor is really close to the point (within 10 pixels)
                        if (Math.Abs(pos.X - pixelPointX) < 10 &&
                            Math.Abs(pos.Y - pixelPointY) < 10)
                        {
                            shdrResponseBPointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " mSec, Y=" + prop.YValues[0].ToString("0.###") + " uVrms",
                                                            shdrDomainChartB, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// inputSignalAChart has chart points that we want to show the value when the mouse is over the point
        /// </summary>
        private void inputSignalChartA_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            if (inputSignalAPointPrevPosition.HasValue && pos == inputSignalAPointPrevPosition.Value)
                return;
            inputSignalAPointTooltip.RemoveAll();
            inputSignalAPointPrevPosition = pos;
            var results = inputSignalAChart.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        // We convert the x and y values to pixel positions because when you hover real close to a point in the graph itself you will trigger the tooltip without this conversion
                        var pixelPointX = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue); //Xvalue is in us for this graph, converts from axis-only coordinates (us) to axis + graph area coordinates(pixels)
                        var pixelPointY = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]); //Yvalue is in V for this graph, converts from axis-only coordinates (V) to axis + graph area coordinates(pixels)

                        // check if the cursor is really close to the point (within 10 pixels)
                        if (Math.Abs(pos.X - pixelPointX) < 10 &&
                            Math.Abs(pos.Y - pixelPointY) < 10)
                        {
                            inputSignalAPointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " us, Y=" + prop.YValues[0].ToString("0.###") + " V", inputSignalAChart, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// inputSignalBChart has chart points that we want to show the value when the mouse is over the point
        /// </summary>
        private void inputSignalChartB_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.Location;
            if (inputSignalBPointPrevPosition.HasValue && pos == inputSignalBPointPrevPosition.Value)
                return;
            inputSignalBPointTooltip.RemoveAll();
            inputSignalBPointPrevPosition = pos;
            var results = inputSignalBChart.HitTest(pos.X, pos.Y, false, ChartElementType.DataPoint);
            foreach (var result in results)
            {
                if (result.ChartElementType == ChartElementType.DataPoint)
                {
                    var prop = result.Object as DataPoint;
                    if (prop != null)
                    {
                        // We convert the x and y values to pixel positions because when you hover real close to a point in the graph itself you will trigger the tooltip without this conversion
                        var pixelPointX = result.ChartArea.AxisX.ValueToPixelPosition(prop.XValue); //Xvalue is in us for this graph, converts from axis-only coordinates (us) to axis + graph area coordinates(pixels)
                        var pixelPointY = result.ChartArea.AxisY.ValueToPixelPosition(prop.YValues[0]); //Yvalue is in V for this graph, converts from axis-only coordinates (V) to axis + graph area coordinates(pixels)

                        // check if the cursor is really close to the point (within 10 pixels)
                        if (Math.Abs(pos.X - pixelPointX) < 10 &&
                            Math.Abs(pos.Y - pixelPointY) < 10)
                        {
                            inputSignalBPointTooltip.Show("X=" + prop.XValue.ToString("##,0.#") + " us, Y=" + prop.YValues[0].ToString("0.###") + " V", inputSignalBChart, pos.X, pos.Y - 15);
                        }
                    }
                }
            }
        }
        #endregion

        #region Header panel & about menu

        /// <summary>
        /// The logo is only shown when the box is taller than 150 pixels. Below that the image is
        /// removed so nothing is drawn squeezed. The zoom mode is set each time the image is
        /// assigned.
        /// </summary>
        private void adiLogoPictureBox_SizeChanged(object sender, EventArgs e)
        {
            if (adiLogoPictureBox.Size.Height > 150)
            {
                adiLogoPictureBox.Image = Ad760x.Afm.UI.Properties.Resources.RALDAREN_Logo_AWP_Tagline_RGB_Solid;
                adiLogoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
                adiLogoPictureBox.Image = null;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new modeless window is opened on every click, so repeated clicks open several
            // About windows.
            AboutPopUp aboutForm = new AboutPopUp();
            aboutForm.Show();
        }
        #endregion

        #region Settings Tab

        #region Output Panel

        /// <summary>
        /// updates the panel when the sameAxisStepResponseCheckBox is checked
        /// </summary>
        private void sameAxisStepResponseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // suppressEvents is set while the form changes controls itself. Checking it here
            // avoids redrawing the chart in the middle of such an update.
            if (!suppressEvents)
            {
                PrintStepResponseChart();
            }
        }

        /// <summary>
        /// updates the panel when the sameAxisTimeDomainCheckBox is checked
        /// </summary>
        private void sameAxisTimeDomainCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                PrintTimeDomainChart();
            }
        }

        /// <summary>
        /// updates the panel when the sameAxisHistogramCheckBox is checked
        /// </summary>
        private void sameAxisHistogramCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                PrintHistogram();
            }
        }

        #endregion

        #region Input Frame

        /// <summary>
        /// updates the panel when the text changes in this given textbox
        /// </summary>
        private void histogramDcInputATextBox_TextChanged(object sender, EventArgs e)
        {
            // If textbox is parseable, input.ConfigA is updated. Textboxes that are not parseable are red.
            if (!suppressEvents && TextBoxTryParseDouble(histogramDcInputATextBox, out double val))
            {
                // If the text does not parse, HistDiffInp keeps its last valid value.
                input.ConfigA.HistDiffInp = val;
            }
            // This runs even when the text is invalid or events are suppressed, so the run button
            // always reflects the current validity of the inputs.
            SetButtonIcon();
        }

        /// <summary>
        /// updates the panel when the text changes in this given textbox
        /// </summary>
        private void histogramDcInputBTextBox_TextChanged(object sender, EventArgs e)
        {
            // If textbox is parseable, input.ConfigB is updated. Textboxes that are not parseable are red.
            if (!suppressEvents && TextBoxTryParseDouble(histogramDcInputBTextBox, out double val))
            {
                input.ConfigB.HistDiffInp = val;
            }
            SetButtonIcon();
        }

        /// <summary>
        /// updates the panel when the x axis option is changed,
        /// the input.ConfigA object is updated, and if the unit of input.ConfigA.HistXaxisCode
        /// changed between LSB and V, the unit of mean and sigma is also changed
        /// </summary>
        private void histogramAComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // XaxisCode = 1 is the code.
                input.ConfigA.HistXaxisCode = ((KeyValuePair<string, double>)histogramXaxisAComboBox.SelectedItem).Key == "Code";

                // True means the x axis is in codes, so mean and sigma are in LSB. Otherwise mean
                // is shown in V and sigma in uV.
                if (input.ConfigA.HistXaxisCode)
                {
                    histogramAMeanUnitLabel.Text = "LSB";
                    histogramAStdUnitLabel.Text = "LSB";
                }
                else
                {
                    histogramAMeanUnitLabel.Text = "V";
                    histogramAStdUnitLabel.Text = "uV";
                }

                // Channel A and B histograms in different units cannot share one axis. The box is
                // unchecked before it is disabled, so it is never left checked and disabled at
                // once.
                if (input.ConfigA.HistXaxisCode != input.ConfigB.HistXaxisCode)
                {
                    sameAxisHistogramCheckBox.Checked = false;
                    sameAxisHistogramCheckBox.Enabled = false;
                }
                else
                    sameAxisHistogramCheckBox.Enabled = true;

                // State only moves to Ready when no control is marked invalid. Otherwise the state
                // is left as it was.
                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the panel when the x axis option is changed,
        /// the input.ConfigB object is updated, and if the unit of input.ConfigB.HistXaxisCode
        /// changed between LSB and V, the unit of mean and sigma is also changed
        /// </summary>
        private void histogramBComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // XaxisCode = 1 is the code.
                input.ConfigB.HistXaxisCode = ((KeyValuePair<string, double>)histogramXaxisBComboBox.SelectedItem).Key == "Code";

                if (input.ConfigB.HistXaxisCode)
                {
                    histogramBMeanUnitLabel.Text = "LSB";
                    histogramBStdUnitLabel.Text = "LSB";
                }
                else
                {
                    histogramBMeanUnitLabel.Text = "V";
                    histogramBStdUnitLabel.Text = "uV";
                }

                // This compares both channels, the same as the channel A handler, so the rule
                // holds whichever combo changed last.
                if (input.ConfigA.HistXaxisCode != input.ConfigB.HistXaxisCode)
                {
                    sameAxisHistogramCheckBox.Checked = false;
                    sameAxisHistogramCheckBox.Enabled = false;
                }
                else
                    sameAxisHistogramCheckBox.Enabled = true;

                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }

        #region Open Detect Inputs	

        /// <summary>
        /// update the panel when the text changes in this given textbox
        /// </summary>
        private void pulldownResistorATextBox_TextChanged(object sender, EventArgs e)
        {
            // If textbox is parseable, input.ConfigA is updated. Textboxes that are not parseable are red.
            if (TextBoxTryParseDouble(openDetectPulldownResistorATextBox, out double val))
            {
                // Unlike most handlers here, there is no suppressEvents check, so this also runs
                // on programmatic text changes. The entered value is scaled by 1000 before
                // storing, for example 4.7 is stored as 4700.
                input.ConfigA.OpenDetectPulldownResistor = val * 1000;
            }
            // The schematics are redrawn even when parsing fails, so they keep showing the last
            // valid resistor value.
            SetupSchematicDiagrams();
            SetButtonIcon();
        }

        /// <summary>
        /// update the panel when the text changes in this given textbox
        /// </summary>
        private void pulldownResistorBTextBox_TextChanged(object sender, EventArgs e)
        {
            // If textbox is parseable, input.ConfigB is updated. Textboxes that are not parseable are red.
            if (TextBoxTryParseDouble(openDetectPulldownResistorBTextBox, out double val))
            {
                // The scaling by 1000 matches channel A, for example 10 is stored as 10000.
                input.ConfigB.OpenDetectPulldownResistor = val * 1000;
            }
            SetupSchematicDiagrams();
            SetButtonIcon();
        }

        /// <summary>
        /// update the panel when the text changes in this given textbox
        /// </summary>
        private void openDetectVoltageWhenOpenATextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // If textbox is parseable, input.ConfigA is updated. Textboxes that are not parseable are red.
                if (TextBoxTryParseDouble(sender as TextBox, out double val))
                {
                    // Both the textbox and the target come from this handler, with the sender cast
                    // to TextBox. A non-TextBox sender reaches the parse helper as null.
                    input.ConfigA.VoltageWhenOpen = val;
                }
            }
            // This sits outside the suppressEvents check, so the button icon updates on
            // programmatic changes as well.
            SetButtonIcon();
        }

        /// <summary>
        /// update the panel when the text changes in this given textbox
        /// </summary>
        private void openDetectRegisterATextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // If textbox is parseable, input.ConfigA is updated. Textboxes that are not parseable are red.
                if (TextBoxTryParseInt(sender as TextBox, out int val))
                {
                    // Parsed as an integer, so decimal text leaves OpenDetectRegister unchanged.
                    input.ConfigA.OpenDetectRegister = val;
                }
            }
            SetButtonIcon();
        }

        /// <summary>
        /// update the panel when the text changes in this given textbox
        /// </summary>
        private void openDetectVoltageWhenOpenBTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // If textbox is parseable, input.ConfigB is updated. Textboxes that are not parseable are red.
                if (TextBoxTryParseDouble(sender as TextBox, out double val))
                {
                    input.ConfigB.VoltageWhenOpen = val;
                }
            }
            SetButtonIcon();
        }

        /// <summary>
        /// update the panel when the text changes in this given textbox
        /// </summary>
        private void openDetectRegisterBTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // If textbox is parseable, input.ConfigB is updated. Textboxes that are not parseable are red.
                if (TextBoxTryParseInt(sender as TextBox, out int val))
                {
                    input.ConfigB.OpenDetectRegister = val;
                }
            }
            SetButtonIcon();
        }

        /// <summary>
        /// update the open detect chart when the check box is changed
        /// </summary>
        private void openDetectZoomCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents) PrintOpenDetectCharts();
        }

        #endregion
        
        #region CRC Tab

        /// <summary>
        /// updates the appropriate input when crcAd4858RadioButton is checked
        /// </summary>
        private void crcAD4858RadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being unchecked and for the one being
            // checked. Testing Checked means only the newly selected device runs this.
            if (!suppressEvents && crcAd4858RadioButton.Checked)
            {
                // Events are suppressed while the combo box is refilled and the defaults are
                // written. Otherwise the combo handlers would fire on each intermediate value and
                // write partial settings into both configs.
                suppressEvents = true;
                SetActiveCrc();
                FillComboBox(crcDoutLinesComboBox, CommonDictionaries.crcNumberDout);
                CrcTabAD4858Default();
                // Cleared before the state and icon are updated, so later user edits are handled
                // normally.
                suppressEvents = false;

                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }
        /// <summary>
        /// updates the appropriate input when crcAd7606C16RadioButton is checked
        /// </summary>
        private void crcAD7606C16RadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents && crcAd7606C16RadioButton.Checked)
            {
                suppressEvents = true;
                SetActiveCrc();
                FillComboBox(crcDoutLinesComboBox, CommonDictionaries.crcNumberDout);
                // The C16, C18 and B variants all load the same default set. Only the DOUT-line
                // choices differ.
                CrcTabAD7606BCDefault();
                suppressEvents = false;

                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }
        /// <summary>
        /// updates the appropriate input when crcAd7606C18RadioButton is checked
        /// </summary>
        private void crcAD7606C18RadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents && crcAd7606C18RadioButton.Checked)
            {
                suppressEvents = true;
                SetActiveCrc();
                FillComboBox(crcDoutLinesComboBox, CommonDictionaries.crcNumberDout);
                CrcTabAD7606BCDefault();
                suppressEvents = false;

                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crcAd7606BRadioButton is checked
        /// </summary>
        private void crcAD7606BRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (!suppressEvents && crcAd7606BRadioButton.Checked)
            {
                suppressEvents = true;
                SetActiveCrc();
                // The B variant fills the DOUT combo from its own dictionary, so its list of line
                // counts can differ from the other devices.
                FillComboBox(crcDoutLinesComboBox, CommonDictionaries.crcNumberDoutAD7606B);
                CrcTabAD7606BCDefault();
                suppressEvents = false;

                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crcInterfaceComboBox is changed
        /// </summary>
        private void crcInterfaceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // Any key other than "Serial" is treated as Parallel. Both channels are always set
                // to the same interface.
                if (((KeyValuePair<string, double>)crcInterfaceComboBox.SelectedItem).Key == "Serial")
                {
                    input.ConfigA.Crc.Interface = CrcInterface.Serial;
                    input.ConfigB.Crc.Interface = CrcInterface.Serial;
                    // The DOUT line count only applies to the serial interface, so the combo is
                    // disabled for parallel.
                    crcDoutLinesComboBox.Enabled = true;
                }
                else
                {
                    input.ConfigA.Crc.Interface = CrcInterface.Parallel;
                    input.ConfigB.Crc.Interface = CrcInterface.Parallel;
                    crcDoutLinesComboBox.Enabled = false;
                }

                // CrcTabAD7606BCOptions changes other CRC controls, so events stay suppressed
                // while it runs to avoid their handlers firing again.
                suppressEvents = true;
                CrcTabAD7606BCOptions();
                suppressEvents = false;

                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crcNumberOfDoutsComboBox is changed
        /// </summary>
        private void crcDoutLinesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // Keys other than "8", "4" and "2" fall through to OneWire.
                if (((KeyValuePair<string, double>)crcDoutLinesComboBox.SelectedItem).Key == "8")
                {
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Eight;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Eight;
                }
                else if (((KeyValuePair<string, double>)crcDoutLinesComboBox.SelectedItem).Key == "4")
                {
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Four;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Four;
                }
                else if (((KeyValuePair<string, double>)crcDoutLinesComboBox.SelectedItem).Key == "2")
                {
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.Two;
                }
                else
                {
                    input.ConfigA.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.One;
                    input.ConfigB.Crc.NumberOfDoutLines = CrcNumberOfDoutLines.One;
                }

                suppressEvents = true;    
                CrcTabAD7606BCOptions();
                suppressEvents = false;
                
                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crcStatusComboBox is changed
        /// </summary>
        private void crcStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // Only the exact key "On" enables status append. Any other key disables it.
                input.ConfigA.Crc.StatusAppend = ((KeyValuePair<string, double>)crcStatusComboBox.SelectedItem).Key == "On";
                input.ConfigB.Crc.StatusAppend = ((KeyValuePair<string, double>)crcStatusComboBox.SelectedItem).Key == "On";

                suppressEvents = true;
                CrcTabAD7606BCOptions();
                suppressEvents = false;
                
                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crcOversamplingComboBox is changed
        /// </summary>
        private void crcOversamplingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigA.Crc.Oversampling = ((KeyValuePair<string, double>)crcOversamplingComboBox.SelectedItem).Key == "On";
                input.ConfigB.Crc.Oversampling = ((KeyValuePair<string, double>)crcOversamplingComboBox.SelectedItem).Key == "On";

                suppressEvents = true;
                // Oversampling and packet changes refresh the AD4858 options, while interface,
                // DOUT and status changes refresh the AD7606B/C options.
                CrcTabAD4858Options();
                suppressEvents = false;
                
                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crcPacketComboBox is changed
        /// </summary>
        private void crcPacketComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // Keys other than "0", "1" and "2" map to packet 3.
                if (((KeyValuePair<string, double>)crcPacketComboBox.SelectedItem).Key == "0")
                {
                    input.ConfigA.Crc.Packet = 0;
                    input.ConfigB.Crc.Packet = 0;
                }
                else if (((KeyValuePair<string, double>)crcPacketComboBox.SelectedItem).Key == "1")
                {
                    input.ConfigA.Crc.Packet = 1;
                    input.ConfigB.Crc.Packet = 1;
                }
                else if (((KeyValuePair<string, double>)crcPacketComboBox.SelectedItem).Key == "2")
                {
                    input.ConfigA.Crc.Packet = 2;
                    input.ConfigB.Crc.Packet = 2;
                }
                else
                {
                    input.ConfigA.Crc.Packet = 3;
                    input.ConfigB.Crc.Packet = 3;
                }

                suppressEvents = true;
                CrcTabAD4858Options();
                suppressEvents = false;
                
                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }

        }

        /// <summary>
        /// updates the appropriate input when crcInterfaceCheckComboBox is changed
        /// </summary>
        private void crcInterfaceCheckComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                input.ConfigA.Crc.InterfaceCheck = ((KeyValuePair<string, double>)crcInterfaceCheckComboBox.SelectedItem).Key == "On";
                input.ConfigB.Crc.InterfaceCheck = ((KeyValuePair<string, double>)crcInterfaceCheckComboBox.SelectedItem).Key == "On";

                // Events stay suppressed from here until every read-only flag and the options
                // refresh have been applied.
                suppressEvents = true;

                // Only ConfigA is tested, which is enough because both configs were set to the
                // same value just above. With interface check on and a non-AD4858 device, all
                // serial and parallel CRC fields become read-only.
                if (input.ConfigA.Crc.InterfaceCheck && !crcAd4858RadioButton.Checked)
                {
                    crc8DoutATextBox.ReadOnly = true;
                    crc8DoutBTextBox.ReadOnly = true;
                    crc8DoutCTextBox.ReadOnly = true;
                    crc8DoutDTextBox.ReadOnly = true;
                    crc8DoutETextBox.ReadOnly = true;
                    crc8DoutFTextBox.ReadOnly = true;
                    crc8DoutGTextBox.ReadOnly = true;
                    crc8DoutHTextBox.ReadOnly = true;
                    crc4DoutA0TextBox.ReadOnly = true;
                    crc4DoutA1TextBox.ReadOnly = true;
                    crc4DoutB0TextBox.ReadOnly = true;
                    crc4DoutB1TextBox.ReadOnly = true;
                    crc4DoutC0TextBox.ReadOnly = true;
                    crc4DoutC1TextBox.ReadOnly = true;
                    crc4DoutD0TextBox.ReadOnly = true;
                    crc4DoutD1TextBox.ReadOnly = true;
                    crc2DoutA0TextBox.ReadOnly = true;
                    crc2DoutA1TextBox.ReadOnly = true;
                    crc2DoutA2TextBox.ReadOnly = true;
                    crc2DoutA3TextBox.ReadOnly = true;
                    crc2DoutB0TextBox.ReadOnly = true;
                    crc2DoutB1TextBox.ReadOnly = true;
                    crc2DoutB2TextBox.ReadOnly = true;
                    crc2DoutB3TextBox.ReadOnly = true;
                    crc1DoutA0TextBox.ReadOnly = true;
                    crc1DoutA1TextBox.ReadOnly = true;
                    crc1DoutA2TextBox.ReadOnly = true;
                    crc1DoutA3TextBox.ReadOnly = true;
                    crc1DoutA4TextBox.ReadOnly = true;
                    crc1DoutA5TextBox.ReadOnly = true;
                    crc1DoutA6TextBox.ReadOnly = true;
                    crc1DoutA7TextBox.ReadOnly = true;
                    crcParallelSdo0TextBox.ReadOnly = true;
                    crcParallelSdo1TextBox.ReadOnly = true;
                    crcParallelSdo2TextBox.ReadOnly = true;
                    crcParallelSdo3TextBox.ReadOnly = true;
                    crcParallelSdo4TextBox.ReadOnly = true;
                    crcParallelSdo5TextBox.ReadOnly = true;
                    crcParallelSdo6TextBox.ReadOnly = true;
                    crcParallelSdo7TextBox.ReadOnly = true;
                }
                else 
                {
                    crc8DoutATextBox.ReadOnly = false;
                    crc8DoutBTextBox.ReadOnly = false;
                    crc8DoutCTextBox.ReadOnly = false;
                    crc8DoutDTextBox.ReadOnly = false;
                    crc8DoutETextBox.ReadOnly = false;
                    crc8DoutFTextBox.ReadOnly = false;
                    crc8DoutGTextBox.ReadOnly = false;
                    crc8DoutHTextBox.ReadOnly = false;
                    crc4DoutA0TextBox.ReadOnly = false;
                    crc4DoutA1TextBox.ReadOnly = false;
                    crc4DoutB0TextBox.ReadOnly = false;
                    crc4DoutB1TextBox.ReadOnly = false;
                    crc4DoutC0TextBox.ReadOnly = false;
                    crc4DoutC1TextBox.ReadOnly = false;
                    crc4DoutD0TextBox.ReadOnly = false;
                    crc4DoutD1TextBox.ReadOnly = false;
                    crc2DoutA0TextBox.ReadOnly = false;
                    crc2DoutA1TextBox.ReadOnly = false;
                    crc2DoutA2TextBox.ReadOnly = false;
                    crc2DoutA3TextBox.ReadOnly = false;
                    crc2DoutB0TextBox.ReadOnly = false;
                    crc2DoutB1TextBox.ReadOnly = false;
                    crc2DoutB2TextBox.ReadOnly = false;
                    crc2DoutB3TextBox.ReadOnly = false;
                    crc1DoutA0TextBox.ReadOnly = false;
                    crc1DoutA1TextBox.ReadOnly = false;
                    crc1DoutA2TextBox.ReadOnly = false;
                    crc1DoutA3TextBox.ReadOnly = false;
                    crc1DoutA4TextBox.ReadOnly = false;
                    crc1DoutA5TextBox.ReadOnly = false;
                    crc1DoutA6TextBox.ReadOnly = false;
                    crc1DoutA7TextBox.ReadOnly = false;
                    crcParallelSdo0TextBox.ReadOnly = false;
                    crcParallelSdo1TextBox.ReadOnly = false;
                    crcParallelSdo2TextBox.ReadOnly = false;
                    crcParallelSdo3TextBox.ReadOnly = false;
                    crcParallelSdo4TextBox.ReadOnly = false;
                    crcParallelSdo5TextBox.ReadOnly = false;
                    crcParallelSdo6TextBox.ReadOnly = false;
                    crcParallelSdo7TextBox.ReadOnly = false;
                }

                // For the AD4858, interface check disables the oversampling choice instead of
                // locking the CRC fields.
                if (input.ConfigA.Crc.InterfaceCheck && crcAd4858RadioButton.Checked)
                    crcOversamplingComboBox.Enabled = false;
                else
                    crcOversamplingComboBox.Enabled = true;

                // The options refresh follows the selected device, matching the handlers that set
                // each device's defaults.
                if (crcAd4858RadioButton.Checked) 
                    CrcTabAD4858Options();
                else 
                    CrcTabAD7606BCOptions();

                suppressEvents = false;
                
                if (invalidControls.Count == 0) // Just to check inputX. Method in GUI sets invalid list.
                    state = State.Ready;

                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crcRegisterDataTextBox changes
        /// </summary>
        private void crcRegisterDataTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // The register data is limited to 4 hex characters.
                if (TextBoxTryParseHex(sender as TextBox, CommonConstants.crcMaxRegisterDataCharacters, out int val))
                {
                    input.ConfigA.Crc.RegisterData = val;
                    input.ConfigB.Crc.RegisterData = val;
                    ClearError(crcRegisterDataLabel);
                }
                // Here the icon update is inside the suppressEvents check, unlike the histogram
                // and open-detect handlers.
                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crcSdoDeviceStatusTextBox changes
        /// </summary>
        private void crcSdoDeviceStatusTextBox_TextChanged(object sender, EventArgs e)
        {
            // The allowed hex length depends on the packet setting: 1 character when Packet is 0,
            // otherwise 2. There is no suppressEvents check, so this also runs on programmatic
            // changes.
            var maxCharCount = input.ConfigA.Crc.Packet == 0 ? 1 : 2;

            if (TextBoxTryParseHex(sender as TextBox, maxCharCount, out int val))
            {
                input.ConfigA.Crc.DeviceStatus = val;
                input.ConfigB.Crc.DeviceStatus = val;
                // A successful parse clears the error shown on crcSdo7SoftSpanLabel.
                ClearError(crcSdo7SoftSpanLabel);
            }
            SetButtonIcon();
        }

        /// <summary>
        /// updates the appropriate input when crc8DoutATextBox changes
        /// </summary>
        private void crc8DoutATextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                // The allowed length is read again on every change, so it follows the current CRC
                // settings.
                if (TextBoxTryParseHex(sender as TextBox, GetCrcSerialMaxCharacters(), out int val))
                {
                    input.ConfigA.Crc.EightSdoA0 = val;
                    input.ConfigB.Crc.EightSdoA0 = val;
                    ClearError(crc8DoutALabel);
                    // The 8-wire DOUT A value also feeds parallel SDO0, so both error labels are
                    // cleared. Each later handler pairs its letter with the next SDO label in the
                    // same way (B with 1, C with 2 and so on).
                    ClearError(crcSdo0Label);
                }
                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crc8DoutBTextBox changes
        /// </summary>
        private void crc8DoutBTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseHex(sender as TextBox, GetCrcSerialMaxCharacters(), out int val))
                {
                    input.ConfigA.Crc.EightSdoB0 = val;
                    input.ConfigB.Crc.EightSdoB0 = val;
                    ClearError(crc8DoutBLabel);
                    ClearError(crcSdo1Label);
                }
                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crc8DoutCTextBox changes
        /// </summary>
        private void crc8DoutCTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseHex(sender as TextBox, GetCrcSerialMaxCharacters(), out int val))
                {
                    input.ConfigA.Crc.EightSdoC0 = val;
                    input.ConfigB.Crc.EightSdoC0 = val;
                    ClearError(crc8DoutCLabel);
                    ClearError(crcSdo2Label);
                }
                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crc8DoutDTextBox changes
        /// </summary>
        private void crc8DoutDTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseHex(sender as TextBox, GetCrcSerialMaxCharacters(), out int val))
                {
                    input.ConfigA.Crc.EightSdoD0 = val;
                    input.ConfigB.Crc.EightSdoD0 = val;
                    ClearError(crc8DoutDLabel);
                    ClearError(crcSdo3Label);
                }
                SetButtonIcon();
            }
        }

        /// <summary>
        /// updates the appropriate input when crc8DoutETextBox changes
        /// </summary>
        private void crc8DoutETextBox_TextChanged(object sender, EventArgs e)
        {
            if (!suppressEvents)
            {
                if (TextBoxTryParseHex(sender as TextBox, GetCrcSerialMaxCharacters(), out int val))
                {
                    input.ConfigA.Crc.EightSdoE0 = val;
                    input.ConfigB.Crc.EightSdoE0 = val;
                    ClearError(crc8DoutELabel);
                    ClearError(crcSdo4Label);
                }
                SetButtonIcon();
            }
        }

        #endregion

        #endregion

        #endregion
    }
}

/*
 * Redraws two input-signal charts, one for configuration A and one for B, and a
 * gain-versus-frequency chart, all from the form's shared input and output fields.
 * PrintInputSignalSetup runs inputSignalVisualisationCalculator on input and clears both signal
 * charts. For each configuration it then plots the waveforms and flat limit lines, sets y-axis
 * limits on multiples of five and a tick interval, and adds a row of colour-keyed text labels near
 * the bottom. PrintGainResponseChart plots each valid configuration's gain points on a logarithmic
 * x-axis and turns on zooming and cursor selection. Both methods clear old points and annotations
 * first, so repeated calls replace the drawing rather than add to it. Every series and the
 * "ChartArea" chart area are looked up by name, so those names must exist on the charts.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.UI.InputSignalVisualisation;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region Print

        /// <summary>
        /// Clears both signal charts and rebuilds them from one calculator result, handling A and B
        /// as two copies of the same sequence. The steps run in order: plot the waveforms, add the
        /// limit lines, size the axes, then add the labels. The labels depend on the last "Vdiff
        /// Min" point and on the final y-axis range.
        /// </summary>
        private void PrintInputSignalSetup()
        {
            // Horizontal position of the first bottom label. The labels after it add 65, then
            // another 65, then 95 and then 160, so they sit in one row: 20, 85, 150, 245 and, for
            // AD4858, 405.
            int annotationsLeftOffset = 20;
            // A single result holds the Vin+, Vin-, Vdiff and validity data for both A and B, so
            // the two charts always come from the same input snapshot.
            var inputSignalVisualisationOutputs = inputSignalVisualisationCalculator.Calculate(input);

            // clear chart
            foreach (var series in (inputSignalAChart.Series))
                series.Points.Clear();
            // Annotations are cleared along with the points. Otherwise every redraw would stack
            // another set of labels on top of the old ones.
            inputSignalAChart.Annotations.Clear();
            foreach (var series in (inputSignalBChart.Series))
                series.Points.Clear();
            inputSignalBChart.Annotations.Clear();

            // When the calculator reports invalid output, nothing below runs, and both charts stay
            // empty after the clearing above.
            if (inputSignalVisualisationOutputs.Valid)
            {
                // A
                for (int i = 0; i < inputSignalVisualisationOutputs.SineWaveVinpA.Count; i++)
                    inputSignalAChart.Series["Vin+"].Points.AddXY(i, inputSignalVisualisationOutputs.SineWaveVinpA[i]);
                // Vdiff gets its own loop over its own count, so its length may differ from Vin+
                // without indexing past either list.
                for (int i = 0; i < inputSignalVisualisationOutputs.SineWaveDiffA.Count; i++)
                    inputSignalAChart.Series["Vdiff"].Points.AddXY(i, inputSignalVisualisationOutputs.SineWaveDiffA[i]);

                // DIFF, SEU and SEB plot the calculated Vin- waveform, a flat line at VinmOffset
                // for the single-ended types. Any other range type leaves Vin- with no points.
                if (input.ConfigA.InputRangeType == RangeType.DIFF ||
                     input.ConfigA.InputRangeType == RangeType.SEU ||
                     input.ConfigA.InputRangeType == RangeType.SEB)
                {
                    for (int i = 0; i < inputSignalVisualisationOutputs.SineWaveVinmA.Count; i++)
                        inputSignalAChart.Series["Vin-"].Points.AddXY(i, inputSignalVisualisationOutputs.SineWaveVinmA[i]);
                }
                
                // Each limit is a horizontal line made of two points, from x = 0 to x = the Vin+
                // sample count. For example, InputRange 10 with 500 samples gives (0, 10) and
                // (500, 10).
                inputSignalAChart.Series["Vdiff Max"].Points.AddXY(0, input.ConfigA.InputRange);
                inputSignalAChart.Series["Vdiff Max"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpA.Count, input.ConfigA.InputRange);

                // The unipolar single-ended type (SEU) has a lower limit of 0. Every other range
                // type mirrors the upper limit to -InputRange.
                if (input.ConfigA.InputRangeType == RangeType.SEU)
                {
                    inputSignalAChart.Series["Vdiff Min"].Points.AddXY(0, 0);
                    inputSignalAChart.Series["Vdiff Min"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpA.Count, 0);
                }
                else
                {
                    inputSignalAChart.Series["Vdiff Min"].Points.AddXY(0, -1 * input.ConfigA.InputRange);
                    inputSignalAChart.Series["Vdiff Min"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpA.Count, -1 * input.ConfigA.InputRange);
                }
                
                // Only this part gets the supply-derived lines at Vcc - 3.2 and Vee + 3.2. For
                // other parts these two series keep no points. For example, Vcc 15 and Vee -15
                // give lines at 11.8 and -11.8.
                if (input.ConfigA.Part == "AD4858")
                {
                    inputSignalAChart.Series["Vin+- Max"].Points.AddXY(0, input.ConfigA.SupplyVcc - 3.2);
                    inputSignalAChart.Series["Vin+- Max"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpA.Count, input.ConfigA.SupplyVcc - 3.2);
                    inputSignalAChart.Series["Vin+- Min"].Points.AddXY(0, input.ConfigA.SupplyVee + 3.2);
                    inputSignalAChart.Series["Vin+- Min"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpA.Count, input.ConfigA.SupplyVee + 3.2);
                }

                // chart y axis
                double max, min;
                // offset is the number of extra 5-unit steps of padding added beyond the data on
                // each end of the y-axis.
                double offset;
                if (input.ConfigA.Part == "AD4858")
                {
                    // For this part, an InputRange of 10 or more gets two steps of padding;
                    // smaller ranges get one. The other parts use 20 as the threshold instead.
                    offset = (input.ConfigA.InputRange >= 10) ? 2:1;
                    if (input.ConfigA.InputRangeType == RangeType.DIFF)
                    {
                        // The top of the plot has to clear the supply line, the Vdiff peak
                        // (amplitude plus common mode) and the range limit rounded up. Taking the
                        // largest of the three keeps every line drawn above inside the axis.
                        max = Math.Max(input.ConfigA.SupplyVcc - 3.2, 
                            Math.Max(input.ConfigA.VdiffAmp + input.ConfigA.VdiffCommonMode, 
                            Math.Ceiling(input.ConfigA.InputRange)));
                        // This mirrors the max: the supply floor, the negative Vdiff peak shifted
                        // by the common mode, and minus the rounded-up range.
                        min = Math.Min(input.ConfigA.SupplyVee + 3.2,
                            Math.Min(-1 * input.ConfigA.VdiffAmp + input.ConfigA.VdiffCommonMode,
                            -1 * Math.Ceiling(input.ConfigA.InputRange)));
                    }
                    else if (input.ConfigA.InputRangeType == RangeType.SEB || input.ConfigA.InputRangeType == RangeType.SEU)
                    {
                        // The single-ended max covers the Vin+ peak, the flat Vin- level, the
                        // difference peak, the rounded range and the supply line.
                        max = Math.Max(input.ConfigA.VinpAmp + input.ConfigA.VinpOffset, 
                            Math.Max(input.ConfigA.VinmOffset, 
                            Math.Max(input.ConfigA.VinpAmp + input.ConfigA.VinpOffset - input.ConfigA.VinmOffset,
                            Math.Max(Math.Ceiling(input.ConfigA.InputRange), 
                            input.ConfigA.SupplyVcc - 3.2))));
                        // Math.Ceiling(-InputRange) rounds toward zero for negative values. For
                        // example, InputRange 10.5 contributes -10 here, while the DIFF branch
                        // uses -11.
                        min = Math.Min(-1 * input.ConfigA.VinpAmp + input.ConfigA.VinpOffset, 
                            Math.Min(input.ConfigA.VinmOffset,
                            Math.Min(-1 * input.ConfigA.VinpAmp + input.ConfigA.VinpOffset - input.ConfigA.VinmOffset,
                            Math.Min(Math.Ceiling(-1 * input.ConfigA.InputRange),
                            input.ConfigA.SupplyVee + 3.2))));
                    }
                    else
                    {
                        // For range types other than DIFF, SEB and SEU, the axis is sized only
                        // from the supply lines and the range.
                        max = Math.Max(input.ConfigA.SupplyVcc - 3.2, Math.Ceiling(input.ConfigA.InputRange));
                        min = Math.Min(input.ConfigA.SupplyVee + 3.2, -1 * Math.Ceiling(input.ConfigA.InputRange));
                    }
                    // Truncate(max / 5) + offset, times 5, moves the top up to a multiple of five.
                    // For example, max 11.8 with offset 2 gives Truncate(2.36) = 2, then 4, then
                    // 20.
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum = (Math.Truncate(max / 5) + offset) * 5;
                    // If the rounded top sits less than 2 above max, it moves up another 5. For
                    // example, max 14.5 with offset 1 gives 15, which is only 0.5 above, so the
                    // top becomes 20.
                    if ((inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum - max) < 2)
                        inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum += 5;
                    // Truncate goes toward zero, so for a negative min the subtraction of offset
                    // is what moves the bottom down. For example, min -11.8 with offset 2 gives
                    // -2, then -4, then -20.
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum = (Math.Truncate(min / 5) - offset) * 5;
                    // The same 2-unit headroom rule as the top. Math.Abs makes it hold whether min
                    // is negative or positive.
                    if (Math.Abs(inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum - min) < 2)
                        inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum -= 5;
                }
                else
                {
                    // For parts other than AD4858, an InputRange of 20 or more gets two steps of
                    // padding, and anything smaller gets one.
                    offset = input.ConfigA.InputRange >= 20? 2:1;
                    if (input.ConfigA.InputRangeType == RangeType.DIFF)
                    {
                        // No supply lines exist on this path, so DIFF sizes the axis only from the
                        // Vdiff peak and the rounded range.
                        max = Math.Max(input.ConfigA.VdiffAmp + input.ConfigA.VdiffCommonMode, Math.Ceiling(input.ConfigA.InputRange));
                        min = Math.Min(-1 * input.ConfigA.VdiffAmp + input.ConfigA.VdiffCommonMode, -1 * Math.Ceiling(input.ConfigA.InputRange));
                    }
                    else if (input.ConfigA.InputRangeType == RangeType.SEB)
                    {
                        // The SEB lower bound uses the negative Vin+ peak and
                        // -InputRange rounded up.
                        max = Math.Max(input.ConfigA.VinpAmp + input.ConfigA.VinpOffset, Math.Max(input.ConfigA.VinmOffset, Math.Max(input.ConfigA.VinpAmp + input.ConfigA.VinpOffset - input.ConfigA.VinmOffset, Math.Ceiling(input.ConfigA.InputRange))));
                        min = Math.Min(-1 * input.ConfigA.VinpAmp + input.ConfigA.VinpOffset, Math.Min(input.ConfigA.VinmOffset, Math.Min(-1 * input.ConfigA.VinpAmp + input.ConfigA.VinpOffset - input.ConfigA.VinmOffset, Math.Ceiling(-1 * input.ConfigA.InputRange))));
                    }
                    else
                    {
                        // This branch covers SEU and any range type other than DIFF and SEB. Its
                        // min takes VinpOffset rather than the negative Vin+ peak, and uses 0 in
                        // place of -InputRange, so the bottom does not extend to a negative range
                        // limit.
                        max = Math.Max(input.ConfigA.VinpAmp + input.ConfigA.VinpOffset, Math.Max(input.ConfigA.VinmOffset, Math.Max(input.ConfigA.VinpAmp + input.ConfigA.VinpOffset - input.ConfigA.VinmOffset, Math.Ceiling(input.ConfigA.InputRange))));
                        min = Math.Min(input.ConfigA.VinpOffset, Math.Min(input.ConfigA.VinmOffset, Math.Min(-1 * input.ConfigA.VinpAmp + input.ConfigA.VinpOffset - input.ConfigA.VinmOffset, 0)));
                    }
                    // This path has no 2-unit headroom check. For example, max 9.8 with offset 1
                    // gives Truncate(1.96) = 1, then 2, then 10, leaving only 0.2 above the data.
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum = (Math.Truncate(max / 5) + offset) * 5;
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum = (Math.Truncate(min / 5) - offset) * 5;
                }
                // The final span of the axis sets both the tick interval and the height of the
                // label row above the axis minimum.
                var inputYrange = inputSignalAChart.ChartAreas["ChartArea"].AxisY.Maximum - inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum;
                // The x-axis is fixed at 500 whatever the sample count, so the same number of
                // samples always fills the same width.
                inputSignalAChart.ChartAreas["ChartArea"].AxisX.Maximum = 500;
                // The interval grows with the span. For example, -20 to 20 is a span of 40, so
                // ticks fall every 2; a span of 45 gives every 5; 120 gives every 10.
                if (inputYrange <= 20)
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Interval = 1;
                else if (inputYrange <= 40)
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Interval = 2;
                else if (inputYrange <= 100)
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Interval = 5;
                else
                    inputSignalAChart.ChartAreas["ChartArea"].AxisY.Interval = 10;

                // annotations on the bottom
                var currentAnnotation = new TextAnnotation
                {
                    Text = inputSignalAChart.Series["Vdiff"].Name,
                    ForeColor = inputSignalAChart.Series["Vdiff"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold),
                    AnchorDataPoint = inputSignalAChart.Series["Vdiff Min"].Points.Last(),
                    AnchorX = annotationsLeftOffset,
                    AnchorY = inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalAChart.Size.Height / 8)) * inputYrange,
                };
                // The label's y position is Minimum plus inputYrange / (Height / 8), and Height /
                // 8 is integer division. For example, a 400-pixel chart with a span of 40 puts the
                // label 40 / 50 = 0.8 above the bottom.
                inputSignalAChart.Annotations.Add(currentAnnotation);
                // The Vin+ label shares the row and the y formula with the Vdiff label, but sits
                // 65 further right. Its text and colour come from its series, so renaming or
                // recolouring the series changes the label too.
                currentAnnotation = new TextAnnotation
                {
                    Text = inputSignalAChart.Series["Vin+"].Name,
                    ForeColor = inputSignalAChart.Series["Vin+"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold),
                    AnchorDataPoint = inputSignalAChart.Series["Vdiff Min"].Points.Last(),
                    AnchorX = annotationsLeftOffset + 65,
                    AnchorY = inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalAChart.Size.Height / 8)) * inputYrange,
                };
                inputSignalAChart.Annotations.Add(currentAnnotation);
                // The Vin- label is added even when Vin- has no points for the current range type.
                // It only needs the series' name and colour.
                currentAnnotation = new TextAnnotation
                {
                    Text = inputSignalAChart.Series["Vin-"].Name,
                    ForeColor = inputSignalAChart.Series["Vin-"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold),
                    AnchorDataPoint = inputSignalAChart.Series["Vdiff Min"].Points.Last(),
                    AnchorX = annotationsLeftOffset + 65 + 65,
                    AnchorY = inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalAChart.Size.Height / 8)) * inputYrange,
                };
                inputSignalAChart.Annotations.Add(currentAnnotation);
                // One underlined label stands for both limit lines. It takes the colour of "Vdiff
                // Min" alone, so both limit series should share one colour for the key to hold.
                currentAnnotation = new TextAnnotation
                {
                    Text = "Vdiff Min/Max",
                    ForeColor = inputSignalAChart.Series["Vdiff Min"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Underline),
                    AnchorDataPoint = inputSignalAChart.Series["Vdiff Min"].Points.Last(),
                    AnchorX = annotationsLeftOffset + 65 + 65 + 95,
                    AnchorY = inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalAChart.Size.Height / 8)) * inputYrange,
                };
                inputSignalAChart.Annotations.Add(currentAnnotation);
                // The right-hand label anchors on the last point of "Vin+- Max", which is filled
                // only for this part. LINQ Last() throws on an empty series, so this label must
                // stay inside the same part check.
                if (input.ConfigA.Part == "AD4858")
                {
                    var rightAnnotation = new TextAnnotation
                    {
                        Text = "Vee+3.2V/Vcc-3.2V",
                        ForeColor = inputSignalAChart.Series["Vin+- Min"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Underline),
                        AnchorDataPoint = inputSignalAChart.Series["Vin+- Max"].Points.Last(),
                        AnchorX = annotationsLeftOffset + 65 + 65 + 95 + 160,
                        AnchorY = inputSignalAChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalAChart.Size.Height / 8)) * inputYrange,
                    };
                    // The other labels all anchor on "Vdiff Min", which always gets two points
                    // above, so their Last() calls have a point to use.
                    inputSignalAChart.Annotations.Add(rightAnnotation);
                }

                // B
                for (int i = 0; i < inputSignalVisualisationOutputs.SineWaveVinpB.Count; i++)
                    inputSignalBChart.Series["Vin+"].Points.AddXY(i, inputSignalVisualisationOutputs.SineWaveVinpB[i]);
                // Configuration B repeats every A step against inputSignalBChart and ConfigB. A
                // change to either half needs the matching change in the other.
                for (int i = 0; i < inputSignalVisualisationOutputs.SineWaveDiffB.Count; i++)
                    inputSignalBChart.Series["Vdiff"].Points.AddXY(i, inputSignalVisualisationOutputs.SineWaveDiffB[i]);

                // As for A, only DIFF, SEU and SEB give Vin- any points.
                if (input.ConfigB.InputRangeType == RangeType.DIFF ||
                     input.ConfigB.InputRangeType == RangeType.SEU ||
                     input.ConfigB.InputRangeType == RangeType.SEB)
                {
                    for (int i = 0; i < inputSignalVisualisationOutputs.SineWaveVinmB.Count; i++)
                        inputSignalBChart.Series["Vin-"].Points.AddXY(i, inputSignalVisualisationOutputs.SineWaveVinmB[i]);
                }
                
                // The B limit lines span the B Vin+ sample count, which may differ from A's.
                inputSignalBChart.Series["Vdiff Max"].Points.AddXY(0, input.ConfigB.InputRange);
                inputSignalBChart.Series["Vdiff Max"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpB.Count, input.ConfigB.InputRange);

                // SEU puts the lower line at 0, and every other type at -InputRange.
                if (input.ConfigB.InputRangeType == RangeType.SEU)
                {
                    inputSignalBChart.Series["Vdiff Min"].Points.AddXY(0, 0);
                    inputSignalBChart.Series["Vdiff Min"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpB.Count, 0);
                }
                else
                {
                    inputSignalBChart.Series["Vdiff Min"].Points.AddXY(0, -1 * input.ConfigB.InputRange);
                    inputSignalBChart.Series["Vdiff Min"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpB.Count, -1 * input.ConfigB.InputRange);
                }
               
                // The supply lines again apply only when configuration B's own Part is AD4858,
                // independent of A.
                if (input.ConfigB.Part == "AD4858")
                {
                    inputSignalBChart.Series["Vin+- Max"].Points.AddXY(0, input.ConfigB.SupplyVcc - 3.2);
                    inputSignalBChart.Series["Vin+- Max"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpB.Count, input.ConfigB.SupplyVcc - 3.2);
                    inputSignalBChart.Series["Vin+- Min"].Points.AddXY(0, input.ConfigB.SupplyVee + 3.2);
                    inputSignalBChart.Series["Vin+- Min"].Points.AddXY(inputSignalVisualisationOutputs.SineWaveVinpB.Count, input.ConfigB.SupplyVee + 3.2);
                }

                // chart y axis
                if (input.ConfigB.Part == "AD4858")
                {
                    // B reuses max, min and offset from the A section, but every branch below
                    // assigns all three before use.
                    offset = input.ConfigB.InputRange >= 10 ? 2:1;
                    if (input.ConfigB.InputRangeType == RangeType.DIFF)
                    {
                        max = Math.Max(input.ConfigB.SupplyVcc - 3.2,
                            Math.Max(input.ConfigB.VdiffAmp + input.ConfigB.VdiffCommonMode,
                            Math.Ceiling(input.ConfigB.InputRange)));
                        min = Math.Min(input.ConfigB.SupplyVee + 3.2,
                            Math.Min(-1 * input.ConfigB.VdiffAmp + input.ConfigB.VdiffCommonMode,
                            -1 * Math.Ceiling(input.ConfigB.InputRange)));
                    }
                    else if (input.ConfigB.InputRangeType == RangeType.SEB || input.ConfigB.InputRangeType == RangeType.SEU)
                    {
                        max = Math.Max(input.ConfigB.VinpAmp + input.ConfigB.VinpOffset, 
                            Math.Max(input.ConfigB.VinmOffset, 
                            Math.Max(input.ConfigB.VinpAmp + input.ConfigB.VinpOffset - input.ConfigB.VinmOffset,
                            Math.Max(Math.Ceiling(input.ConfigB.InputRange),
                            input.ConfigB.SupplyVcc - 3.2))));
                        min = Math.Min(-1 * input.ConfigB.VinpAmp + input.ConfigB.VinpOffset,
                            Math.Min(input.ConfigB.VinmOffset, 
                            Math.Min(-1 * input.ConfigB.VinpAmp + input.ConfigB.VinpOffset - input.ConfigB.VinmOffset, 
                            Math.Min(Math.Ceiling(-1 * input.ConfigB.InputRange),
                            input.ConfigB.SupplyVee + 3.2))));
                    }
                    else
                    {
                        max = Math.Max(input.ConfigB.SupplyVcc - 3.2, Math.Ceiling(input.ConfigB.InputRange));
                        min = Math.Min(input.ConfigB.SupplyVee + 3.2, 
                            -1 * Math.Ceiling(input.ConfigB.InputRange));
                    }
                    // The same rounding rule as A: truncate to a multiple of five, pad by offset
                    // steps, then add 5 more if fewer than 2 units of headroom remain.
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum = (Math.Truncate(max / 5) + offset) * 5;
                    if ((inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum - max) < 2)
                        inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum += 5;
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum = (Math.Truncate(min / 5) - offset) * 5;
                    if (Math.Abs(inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum - min) < 2)
                        inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum -= 5;
                }
                else
                {
                    // Parts other than AD4858 again use a threshold of 20 for the padding and skip
                    // the headroom checks.
                    offset = input.ConfigB.InputRange >= 20 ? 2:1;
                    if (input.ConfigB.InputRangeType == RangeType.DIFF)
                    {
                        max = Math.Max(input.ConfigB.VdiffAmp + input.ConfigB.VdiffCommonMode, Math.Ceiling(input.ConfigB.InputRange));
                        min = Math.Min(-1 * input.ConfigB.VdiffAmp + input.ConfigB.VdiffCommonMode, -1 * Math.Ceiling(input.ConfigB.InputRange));
                    }
                    else if (input.ConfigB.InputRangeType == RangeType.SEB)
                    {
                        max = Math.Max(input.ConfigB.VinpAmp + input.ConfigB.VinpOffset, Math.Max(input.ConfigB.VinmOffset, Math.Max(input.ConfigB.VinpAmp + input.ConfigB.VinpOffset - input.ConfigB.VinmOffset, Math.Ceiling(input.ConfigB.InputRange))));
                        min = Math.Min(-1 * input.ConfigB.VinpAmp + input.ConfigB.VinpOffset, Math.Min(input.ConfigB.VinmOffset, Math.Min(-1 * input.ConfigB.VinpAmp + input.ConfigB.VinpOffset - input.ConfigB.VinmOffset, Math.Ceiling(-1 * input.ConfigB.InputRange))));
                    }
                    else
                    {
                        max = Math.Max(input.ConfigB.VinpAmp + input.ConfigB.VinpOffset, Math.Max(input.ConfigB.VinmOffset, Math.Max(input.ConfigB.VinpAmp + input.ConfigB.VinpOffset - input.ConfigB.VinmOffset, Math.Ceiling(input.ConfigB.InputRange))));
                        // As for A, this fallback min uses VinpOffset and 0, not the negative Vin+
                        // peak or -InputRange.
                        min = Math.Min(input.ConfigB.VinpOffset, Math.Min(input.ConfigB.VinmOffset, Math.Min(-1 * input.ConfigB.VinpAmp + input.ConfigB.VinpOffset - input.ConfigB.VinmOffset, 0)));
                    }
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum = (Math.Truncate(max / 5) + offset) * 5;
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum = (Math.Truncate(min / 5) - offset) * 5;
                }
                // A separate span variable keeps B's tick interval and label height independent of
                // A's.
                var inputYrangeB = inputSignalBChart.ChartAreas["ChartArea"].AxisY.Maximum - inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum;
                inputSignalBChart.ChartAreas["ChartArea"].AxisX.Maximum = 500;
                if (inputYrangeB <= 20)
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Interval = 1;
                else if (inputYrangeB <= 40)
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Interval = 2;
                else if (inputYrangeB <= 100)
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Interval = 5;
                else
                    inputSignalBChart.ChartAreas["ChartArea"].AxisY.Interval = 10;

                // annotations on the bottom
                currentAnnotation = new TextAnnotation
                {
                    Text = inputSignalBChart.Series["Vdiff"].Name,
                    ForeColor = inputSignalBChart.Series["Vdiff"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold),
                    AnchorDataPoint = inputSignalBChart.Series["Vdiff Min"].Points.Last(),
                    AnchorX = annotationsLeftOffset,
                    AnchorY = inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalBChart.Size.Height / 8)) * inputYrangeB,
                };
                // The B labels use the same x offsets as A, so the two legends line up vertically
                // between the charts.
                inputSignalBChart.Annotations.Add(currentAnnotation);
                currentAnnotation = new TextAnnotation
                {
                    Text = inputSignalBChart.Series["Vin+"].Name,
                    ForeColor = inputSignalBChart.Series["Vin+"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold),
                    AnchorDataPoint = inputSignalBChart.Series["Vdiff Min"].Points.Last(),
                    AnchorX = annotationsLeftOffset + 65,
                    AnchorY = inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalBChart.Size.Height / 8)) * inputYrangeB,
                };
                inputSignalBChart.Annotations.Add(currentAnnotation);
                currentAnnotation = new TextAnnotation
                {
                    Text = inputSignalBChart.Series["Vin-"].Name,
                    ForeColor = inputSignalBChart.Series["Vin-"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold),
                    AnchorDataPoint = inputSignalBChart.Series["Vdiff Min"].Points.Last(),
                    AnchorX = annotationsLeftOffset + 65 + 65,
                    AnchorY = inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalBChart.Size.Height / 8)) * inputYrangeB,
                };
                inputSignalBChart.Annotations.Add(currentAnnotation);
                currentAnnotation = new TextAnnotation
                {
                    Text = "Vdiff Min/Max",
                    ForeColor = inputSignalBChart.Series["Vdiff Min"].Color,
                    Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Underline),
                    AnchorDataPoint = inputSignalBChart.Series["Vdiff Min"].Points.Last(),
                    AnchorX = annotationsLeftOffset + 65 + 65 + 95,
                    AnchorY = inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalBChart.Size.Height / 8)) * inputYrangeB,
                };
                inputSignalBChart.Annotations.Add(currentAnnotation);
                // The guard is needed for the same reason as in A: "Vin+- Max" in the B chart has
                // points only for this part.
                if (input.ConfigB.Part == "AD4858")
                {
                    var rightAnnotation = new TextAnnotation
                    {
                        Text = "Vee+3.2V/Vcc-3.2V",
                        ForeColor = inputSignalBChart.Series["Vin+- Min"].Color,
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Underline),
                        AnchorDataPoint = inputSignalBChart.Series["Vin+- Max"].Points.Last(),
                        AnchorX = annotationsLeftOffset + 65 + 65 + 95 + 160,
                        AnchorY = inputSignalBChart.ChartAreas["ChartArea"].AxisY.Minimum + (1.0 / (inputSignalBChart.Size.Height / 8)) * inputYrangeB,
                    };
                    inputSignalBChart.Annotations.Add(rightAnnotation);
                }
            }
        }

        /// <summary>
        /// Replots gain against frequency for configurations A and B on one shared chart, using
        /// output.ConfigX.Data.TransferFunction. A configuration whose transfer function is invalid
        /// contributes no points.
        /// </summary>
        private void PrintGainResponseChart()
        {
            // clear past data points
            foreach (var series in freqResponseChart.Series)
                series.Points.Clear();
            freqResponseChart.Annotations.Clear();
            // The axis is reset to linear with fixed limits of 0.01 to 100000. With no valid data
            // the chart keeps these limits; the logarithmic scale is switched on below only once
            // some points exist.
            freqResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = false;
            freqResponseChart.ChartAreas["ChartArea"].AxisX.Maximum = 100E3;
            freqResponseChart.ChartAreas["ChartArea"].AxisX.Minimum = 10E-3;



            // config A
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                foreach (var point in output.ConfigA.Data.TransferFunction.Gain)
                {
                    // Item1 is divided by 1000 before plotting, and Item2 is plotted as is. The
                    // x-axis therefore shows Item1 in thousands.
                    freqResponseChart.Series["Config A"].Points.AddXY(point.Item1 / 1E3, point.Item2);
                }
            }// config B
            // B is checked independently of A, so either configuration can be shown alone or both
            // can be overlaid.
            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                foreach (var point in output.ConfigB.Data.TransferFunction.Gain)
                {
                    freqResponseChart.Series["Config B"].Points.AddXY(point.Item1 / 1E3, point.Item2);
                }
            }

            // calculate everything, scale, etc.,
            if (output.ConfigA.Data.TransferFunction.Valid || output.ConfigB.Data.TransferFunction.Valid)
            {
                // Logarithmic scaling is enabled only after points exist, which keeps it off for
                // an empty chart.
                freqResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = true;
                // Axis labels show two decimal places, for example 0.10 or 12.50.
                freqResponseChart.ChartAreas["ChartArea"].AxisX.LabelStyle.Format = "0.00";

                // Recalculating here makes the scale reflect the points just added. The check that
                // follows reads AxisY.Minimum, so this call has to come first.
                freqResponseChart.ChartAreas["ChartArea"].RecalculateAxesScale();
                // Gain values below -140 would stretch the axis. Clamping the minimum to -140
                // keeps the useful part of the curve visible, and points below it fall outside the
                // plot.
                if (freqResponseChart.ChartAreas["ChartArea"].AxisY.Minimum < -140)
                    freqResponseChart.ChartAreas["ChartArea"].AxisY.Minimum = -140;
                // Zooming is enabled on both axes together with cursor selection and auto-scroll,
                // so dragging across the chart selects a region to zoom into.
                freqResponseChart.ChartAreas["ChartArea"].AxisX.ScaleView.Zoomable = true;
                freqResponseChart.ChartAreas["ChartArea"].AxisY.ScaleView.Zoomable = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorX.AutoScroll = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorY.AutoScroll = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorX.IsUserSelectionEnabled = true;
                freqResponseChart.ChartAreas["ChartArea"].CursorY.IsUserSelectionEnabled = true;
            }
        }

        #endregion
    }
}

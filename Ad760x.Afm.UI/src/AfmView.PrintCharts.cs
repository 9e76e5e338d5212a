/*
 * Fills the form's result charts and text boxes from the computed results held in output, drawing
 * configuration A on the left-hand controls and configuration B on the right-hand ones. Each
 * drawing method first clears every series of its charts, then adds points only for a
 * configuration whose validity flag is set, scaling X and sometimes Y values as it copies them,
 * and finally sets axis limits, intervals and titles from the data it just added. When the
 * matching "same axis" checkbox is ticked, the two charts' limits are merged into one range; for
 * the time-domain, SHDR and step-response charts this merge sits inside configuration B's branch
 * and so runs only when B is valid. Some choices also read the settings held in input, such as the
 * part name and whether the histogram X axis shows codes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Media;

using System.IO.Ports;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, Ad760x.Afm.CommonInterfaces.IAfmView
    {
        /////////////////////////////////////// plots ///////////////////////////////////////
        private void PrintPhaseResponseChart()
        {
            // clear the old chart
            foreach (var series in phaseResponseChart.Series)
                series.Points.Clear();

            // The X axis is put back to linear with fixed bounds of 0.01 to 100000 before any data
            // is added, so when neither configuration is valid the empty chart keeps this range;
            // the logarithmic switch further down happens only once there is data.
            phaseResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = false;
            phaseResponseChart.ChartAreas["ChartArea"].AxisX.Maximum = 100000;
            phaseResponseChart.ChartAreas["ChartArea"].AxisX.Minimum = 0.01;

            // Each TimeDelay pair is copied with X divided by 1000 and Y multiplied by 1e6, so a
            // pair (2500, 3.2e-7) is plotted at (2.5, 0.32).
            if (this.output.ConfigA.Data.TransferFunction.Valid)
            {
                foreach (Tuple<double, double> datum in output.ConfigA.Data.TransferFunction.TimeDelay)
                    phaseResponseChart.Series["Config A"].Points.AddXY(datum.Item1 / 1e3, datum.Item2 * 1e6);
            }

            // Same scaling as for A, into the "Config B" series; the two series share one chart
            // area and one set of axes.
            if (this.output.ConfigB.Data.TransferFunction.Valid)
            {
                foreach (Tuple<double, double> datum in output.ConfigB.Data.TransferFunction.TimeDelay)
                    phaseResponseChart.Series["Config B"].Points.AddXY(datum.Item1 / 1e3, datum.Item2 * 1e6);
            }

            // zoom adjustments
            if (this.output.ConfigA.Data.TransferFunction.Valid || this.output.ConfigB.Data.TransferFunction.Valid)
            {
                // Logarithmic scaling is switched on only after points exist, and
                // RecalculateAxesScale then recalculates the axis scale under the new setting.
                phaseResponseChart.ChartAreas["ChartArea"].AxisX.IsLogarithmic = true;
                phaseResponseChart.ChartAreas["ChartArea"].AxisX.LabelStyle.Format = "0.00";
                phaseResponseChart.ChartAreas["ChartArea"].RecalculateAxesScale();

                // Zooming and mouse range selection are turned on for both axes only in this
                // branch; nothing in this method turns them off again, so once data has been drawn
                // they stay on for later calls.
                phaseResponseChart.ChartAreas["ChartArea"].AxisX.ScaleView.Zoomable = true;
                phaseResponseChart.ChartAreas["ChartArea"].AxisY.ScaleView.Zoomable = true;

                phaseResponseChart.ChartAreas["ChartArea"].CursorX.AutoScroll = true;
                phaseResponseChart.ChartAreas["ChartArea"].CursorY.AutoScroll = true;
                phaseResponseChart.ChartAreas["ChartArea"].CursorX.IsUserSelectionEnabled = true;
                phaseResponseChart.ChartAreas["ChartArea"].CursorY.IsUserSelectionEnabled = true;
            }
        }


        /// <summary>
        /// Draws the time-domain charts, one per configuration. The input sinewave and analog
        /// output are thinned to every eighth point, while sampled points and digital output points
        /// are drawn in full; X values are multiplied by 1e6 and each chart's X axis runs from 0 to
        /// its last input-sinewave time rounded up.
        /// </summary>
        private void PrintTimeDomainChart()
        {
            // Only every subSampling-th point is plotted: with 1000 input points the loop runs
            // 1000 / 8 = 125 times over indices 0, 8, ..., 992, and any remainder left by integer
            // division is dropped.
            int subSampling = 8;
            Tuple<double, double> leftPoint;
            Tuple<double, double> rightPoint; 
            // Stay 0 for a configuration that is not drawn; the shared-axis step at the end relies
            // on this.
            double endTimeA = 0;
            double endTimeB = 0; 

            // clear the old chart
            foreach (var series in timeDomainChartA.Series)
                series.Points.Clear();

            foreach (var series in timeDomainChartB.Series)
                series.Points.Clear();

            // Drawing depends on the transfer function's validity flag even though the data read
            // here is the time-domain data.
            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                for (int i = 0; i < output.ConfigA.Data.TimeDomain.InputSinewave.Count / subSampling; i++)
                {
                    leftPoint = output.ConfigA.Data.TimeDomain.InputSinewave[subSampling * i];
                    timeDomainChartA.Series["Vdiff"].Points.AddXY(leftPoint.Item1 * 1e6, leftPoint.Item2);

                    // AnalogOutput is read at the same indices as InputSinewave, so it must hold
                    // at least as many points as the loop reaches, or indexing throws.
                    leftPoint = output.ConfigA.Data.TimeDomain.AnalogOutput[subSampling * i];
                    timeDomainChartA.Series["PGA Output"].Points.AddXY(leftPoint.Item1 * 1e6, leftPoint.Item2);
                }

                for (int i = 0; i < output.ConfigA.Data.TimeDomain.SamplingPoints.Count; i++)
                {
                    leftPoint = output.ConfigA.Data.TimeDomain.SamplingPoints[i];
                    // Every sampled point is drawn, with 1e-9 added to its scaled X, so it sits
                    // just right of an input point at the same time.
                    timeDomainChartA.Series["Sampled Points"].Points.AddXY(leftPoint.Item1 * 1e6 + 1e-9, leftPoint.Item2);
                }

                for (int i = 0; i < output.ConfigA.Data.TimeDomain.DigitalOutputPoints.Count; i++)
                {
                    leftPoint = output.ConfigA.Data.TimeDomain.DigitalOutputPoints[i];
                    // The series is chosen by how many digital points there are: 200 or more go to
                    // "Digital Output Line", fewer go to "Digital Output"; the test is on the
                    // total count, so all points of one run land in the same series.
                    if (output.ConfigA.Data.TimeDomain.DigitalOutputPoints.Count >= 200)
                        timeDomainChartA.Series["Digital Output Line"].Points.AddXY(leftPoint.Item1 * 1e6, leftPoint.Item2);
                    else
                        timeDomainChartA.Series["Digital Output"].Points.AddXY(leftPoint.Item1 * 1e6, leftPoint.Item2);
                }
                // Last() throws on an empty list. The end is rounded up to a whole number: a last
                // X of 12.3e-6 scales to 12.3 and gives an axis maximum of 13.
                endTimeA = Math.Ceiling(output.ConfigA.Data.TimeDomain.InputSinewave.Last().Item1 * 1e6);
                timeDomainChartA.ChartAreas["ChartArea"].AxisX.Minimum = 0;
                timeDomainChartA.ChartAreas["ChartArea"].AxisX.Maximum = endTimeA;
            }

            // Mirrors the A branch on the right-hand chart, using rightPoint and endTimeB.
            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                for (int i = 0; i < output.ConfigB.Data.TimeDomain.InputSinewave.Count / subSampling; i++)
                {
                    rightPoint = output.ConfigB.Data.TimeDomain.InputSinewave[subSampling * i];
                    timeDomainChartB.Series["Vdiff"].Points.AddXY(rightPoint.Item1 * 1e6, rightPoint.Item2);

                    rightPoint = output.ConfigB.Data.TimeDomain.AnalogOutput[subSampling * i];
                    timeDomainChartB.Series["PGA Output"].Points.AddXY(rightPoint.Item1 * 1e6, rightPoint.Item2);
                }
                for (int i = 0; i < output.ConfigB.Data.TimeDomain.SamplingPoints.Count; i++)
                {
                    rightPoint = output.ConfigB.Data.TimeDomain.SamplingPoints[i];
                    timeDomainChartB.Series["Sampled Points"].Points.AddXY(rightPoint.Item1 * 1e6 + 1e-9, rightPoint.Item2);
                }
                for (int i = 0; i < output.ConfigB.Data.TimeDomain.DigitalOutputPoints.Count; i++)
                {
                    rightPoint = output.ConfigB.Data.TimeDomain.DigitalOutputPoints[i];
                    if (output.ConfigB.Data.TimeDomain.DigitalOutputPoints.Count >= 200)
                        timeDomainChartB.Series["Digital Output Line"].Points.AddXY(rightPoint.Item1 * 1e6, rightPoint.Item2);
                    else
                        timeDomainChartB.Series["Digital Output"].Points.AddXY(rightPoint.Item1 * 1e6, rightPoint.Item2);
                }

                timeDomainChartB.ChartAreas["ChartArea"].AxisX.Minimum = 0;
                // As for A, the end is rounded up so the last sample stays inside the axis.
                endTimeB = Math.Ceiling(output.ConfigB.Data.TimeDomain.InputSinewave.Last().Item1 * 1e6);
                timeDomainChartB.ChartAreas["ChartArea"].AxisX.Maximum = endTimeB;

                // The shared maximum is applied only when B is valid. If A was not drawn, endTimeA
                // is still 0, so both charts take B's end.
                if (sameAxisTimeDomainCheckBox.Checked)
                {
                    // Only the maximum needs merging because both minimums are already 0; with
                    // ends of 13 for A and 20 for B both charts run from 0 to 20.
                    timeDomainChartA.ChartAreas["ChartArea"].AxisX.Maximum = Math.Max(endTimeA, endTimeB);
                    timeDomainChartB.ChartAreas["ChartArea"].AxisX.Maximum = Math.Max(endTimeA, endTimeB);
                }
            }
        }

        /// <summary>
        /// Draws the SHDR noise charts, only for a configuration whose part name equals the literal
        /// below and whose transfer function is valid. For each it plots the input sinewave and the
        /// noise wave, tracks their ranges, and sets two Y axes: AxisY from the noise values
        /// rounded outward to multiples of 10, AxisY2 from the sinewave values rounded outward to
        /// integers.
        /// </summary>
        private void PrintShdrNoiseChart()
        {
            // read data
            Tuple<double, double> inPoint;
            Tuple<double, double> outPoint;
            // left chart
            var leftSinewaveMin = 0.0;
            var leftSinewaveMax = 0.0;
            var leftNoiseMin = 0.0;
            var leftNoiseMax = 0.0;
            // right chart
            var rightSinewaveMin = 0.0;
            var rightSinewaveMax = 0.0;
            var rightNoiseMin = 0.0;
            var rightNoiseMax = 0.0;

            // clear the old chart
            foreach (var series in this.shdrDomainChartA.Series)
                series.Points.Clear();

            // clear the old chart
            foreach (var series in this.shdrDomainChartB.Series)
                series.Points.Clear();

            // Both conditions must hold; a configuration with another part leaves its chart empty
            // after the clear above, even when its results are valid.
            if (input.ConfigA.Part == "AD4858" && output.ConfigA.Data.TransferFunction.Valid)
            {
                // copy to the chart
                const int startIdx = 0;
                // Exactly 2 * 2048 = 4096 points are copied from index startIdx, so InputSinewave
                // and NoiseWave must each have at least 4096 entries; points past that are not
                // drawn.
                for (var i = 0; i < 2 * 2048; ++i)
                {
                    inPoint = output.ConfigA.Data.ShdrNoise.InputSinewave[startIdx + i];
                    this.shdrDomainChartA.Series["Input Vdiff"].Points.AddXY(inPoint.Item1, inPoint.Item2);
                    outPoint = output.ConfigA.Data.ShdrNoise.NoiseWave[startIdx + i];
                    this.shdrDomainChartA.Series["Input Referred Noise"].Points.AddXY(outPoint.Item1, outPoint.Item2);

                    // calculate the min/max
                    if (i == 0)
                    {
                        // The first point seeds all four extremes, which is why the else-if below
                        // is enough: once min and max start from the same seed, no later value can
                        // be both above the maximum and below the minimum.
                        leftSinewaveMin = leftSinewaveMax = inPoint.Item2;
                        leftNoiseMin = leftNoiseMax = outPoint.Item2;
                    }

                    if (inPoint.Item2 > leftSinewaveMax)
                        leftSinewaveMax = inPoint.Item2;
                    else if (inPoint.Item2 < leftSinewaveMin)
                        leftSinewaveMin = inPoint.Item2;

                    if (outPoint.Item2 > leftNoiseMax)
                        leftNoiseMax = outPoint.Item2;
                    else if (outPoint.Item2 < leftNoiseMin)
                        leftNoiseMin = outPoint.Item2;
                }

                // order of assignment is important
                this.shdrDomainChartA.ChartAreas["ChartArea"].AxisX.Minimum = 0.0;
                // The axis end comes from the last entry of the full InputSinewave list, which is
                // the last copied point when the list holds exactly 4096 entries.
                this.shdrDomainChartA.ChartAreas["ChartArea"].AxisX.Maximum = output.ConfigA.Data.ShdrNoise.InputSinewave.Last().Item1;
                this.shdrDomainChartA.ChartAreas["ChartArea"].AxisX.LabelStyle.Format = "0.##";
                // Noise limits are rounded outward to multiples of 10 and split into two
                // intervals: a noise range of -23.4 to 17.2 gives -30 to 20 with an interval of
                // 25, so grid lines fall at -30, -5 and 20.
                this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Minimum = Math.Floor(leftNoiseMin / 10) * 10;
                this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Maximum = Math.Ceiling(leftNoiseMax / 10) * 10;
                this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Interval = (this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Maximum - this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Minimum) / 2;
                // Sinewave limits are rounded outward to whole numbers for the secondary Y axis:
                // -1.6 to 1.6 gives -2 to 2, and Round(4) / 2 makes an interval of 2.
                this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY2.Minimum = Math.Floor(leftSinewaveMin);
                this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY2.Maximum = Math.Ceiling(leftSinewaveMax);
                this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY2.Interval = Math.Round(this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY2.Maximum - this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY2.Minimum) / 2;
            }
            // Same part check, copying and range tracking as for A, into the right-hand chart.
            if (input.ConfigB.Part == "AD4858" && output.ConfigB.Data.TransferFunction.Valid)
            {
                // copy to the chart
                const int startIdx = 0;
                for (var i = 0; i < 2*2048; ++i)
                {
                    inPoint = output.ConfigB.Data.ShdrNoise.InputSinewave[startIdx + i];
                    this.shdrDomainChartB.Series["Input Vdiff"].Points.AddXY(inPoint.Item1, inPoint.Item2);
                    outPoint = output.ConfigB.Data.ShdrNoise.NoiseWave[startIdx + i];
                    this.shdrDomainChartB.Series["Input Referred Noise"].Points.AddXY(outPoint.Item1, outPoint.Item2);

                    // calculate the min/max
                    if (i == 0)
                    {
                        rightSinewaveMin = rightSinewaveMax = inPoint.Item2;
                        rightNoiseMin = rightNoiseMax = outPoint.Item2;
                    }

                    if (inPoint.Item2 > rightSinewaveMax)
                        rightSinewaveMax = inPoint.Item2;
                    else if (inPoint.Item2 < rightSinewaveMin)
                        rightSinewaveMin = inPoint.Item2;

                    if (outPoint.Item2 > rightNoiseMax)
                        rightNoiseMax = outPoint.Item2;
                    else if (outPoint.Item2 < rightNoiseMin)
                        rightNoiseMin = outPoint.Item2;
                }
                // Axis setup mirrors A's, with the same rounding rules for both Y axes.
                this.shdrDomainChartB.ChartAreas["ChartArea"].AxisX.Minimum = 0.0;
                this.shdrDomainChartB.ChartAreas["ChartArea"].AxisX.Maximum = output.ConfigB.Data.ShdrNoise.InputSinewave.Last().Item1;
                this.shdrDomainChartB.ChartAreas["ChartArea"].AxisX.LabelStyle.Format = "0.##";
                this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Minimum = Math.Floor(rightNoiseMin / 10) * 10;
                this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Maximum = Math.Ceiling(rightNoiseMax / 10) * 10;
                this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Interval = (this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Maximum - this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Minimum) / 2;
                this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY2.Minimum = Math.Floor(rightSinewaveMin);
                this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY2.Maximum = Math.Ceiling(rightSinewaveMax);
                this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY2.Interval = Math.Round(this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY2.Maximum - this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY2.Minimum) / 2;

                // Merging runs only inside B's branch. If A was not drawn in this call, A's AxisY
                // still holds whatever limits it had before, and those take part in the
                // comparison.
                if (sameAxisSHDRCheckBox.Checked == true)
                {
                    // match the Y axis of the chart, some sort of fake two Y-axis
                    if (this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Minimum < this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Minimum)
                        this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Minimum = this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Minimum;
                    else
                        this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Minimum = this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Minimum;

                    // Each chart ends with the lower of the two minimums and the higher of the two
                    // maximums: A at -30..20 and B at -40..10 both become -40..20.
                    if (this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Maximum > this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Maximum)
                        this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Maximum = this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Maximum;
                    else
                        this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Maximum = this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Maximum;

                    // Intervals are recomputed from the merged limits so each axis still has two
                    // intervals, 30 each in the example above. Only AxisY is merged; the AxisY2
                    // limits stay per chart.
                    this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Interval = (this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Maximum - this.shdrDomainChartA.ChartAreas["ChartArea"].AxisY.Minimum) / 2;
                    this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Interval = (this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Maximum - this.shdrDomainChartB.ChartAreas["ChartArea"].AxisY.Minimum) / 2;
                }
            }
        }


        /// <summary>
        /// Draws the step-response charts. Input step and analog output are thinned to every eighth
        /// point, sampled and digital points are drawn in full, and each configuration picks its
        /// own time factor, 1e6 or 1e9, applied to every X value and shown in its axis title.
        /// </summary>
        private void PrintStepResponseChart()
        {
            int subSampling = 8;
            Tuple<double, double> leftPoint;
            Tuple<double, double> rightPoint;

            // Default factors; each is replaced by 1e9 only when its own configuration is drawn
            // and its step record is short.
            double unitA = 1e6;
            double unitB = 1e6;
            
            // clear the old chart
            foreach (var series in stepResponseChartA.Series)
                series.Points.Clear();

            foreach (var series in stepResponseChartB.Series)
                series.Points.Clear();

            if (output.ConfigA.Data.TransferFunction.Valid)
            {
                // Short records switch to the larger factor: a last X of 5e-7 is under 1e-6, so it
                // is plotted as 500 with the nSec title instead of 0.5. Last() throws if InputStep
                // is empty.
                if (output.ConfigA.Data.StepResponse.InputStep.Last().Item1 < 1e-6)
                    unitA = 1e9;
                
                // Same thinning as the time-domain chart: integer division drops the remainder,
                // and AnalogOutput is read at the same indices as InputStep.
                for (int i = 0; i < output.ConfigA.Data.StepResponse.InputStep.Count / subSampling; i++)
                {
                    leftPoint = output.ConfigA.Data.StepResponse.InputStep[subSampling * i];
                    stepResponseChartA.Series["Input Signal"].Points.AddXY(unitA * leftPoint.Item1, leftPoint.Item2);

                    leftPoint = output.ConfigA.Data.StepResponse.AnalogOutput[subSampling * i];
                    stepResponseChartA.Series["PGA Output"].Points.AddXY(unitA * leftPoint.Item1, leftPoint.Item2);
                }

                // Sampled and digital points use the same factor as the thinned curves, so they
                // line up on the same time axis.
                for (int i = 0; i < output.ConfigA.Data.StepResponse.SamplingPoints.Count; i++)
                {
                    leftPoint = output.ConfigA.Data.StepResponse.SamplingPoints[i];
                    stepResponseChartA.Series["Sampled Points"].Points.AddXY(unitA * leftPoint.Item1, leftPoint.Item2);
                }

                for (int i = 0; i < output.ConfigA.Data.StepResponse.DigitalOutputPoints.Count; i++)
                {
                    leftPoint = output.ConfigA.Data.StepResponse.DigitalOutputPoints[i];
                    stepResponseChartA.Series["Digital Output"].Points.AddXY(unitA * leftPoint.Item1, leftPoint.Item2);
                }

                // The title is tied to the factor chosen above, so points and title always use the
                // same scale.
                if (unitA == 1e9)
                    stepResponseChartA.ChartAreas["ChartArea"].AxisX.Title = "Time [nSec]";
                else
                    stepResponseChartA.ChartAreas["ChartArea"].AxisX.Title = "Time [uSec]";
            }

            // Mirrors the A branch with its own factor unitB, so the two charts can use different
            // time scales.
            if (output.ConfigB.Data.TransferFunction.Valid)
            {
                if (output.ConfigB.Data.StepResponse.InputStep.Last().Item1 < 1e-6)
                    unitB = 1e9;

                for (int i = 0; i < output.ConfigB.Data.StepResponse.InputStep.Count / subSampling; i++)
                {
                    rightPoint = output.ConfigB.Data.StepResponse.InputStep[subSampling * i];
                    stepResponseChartB.Series["Input Signal"].Points.AddXY(unitB * rightPoint.Item1, rightPoint.Item2);

                    rightPoint = output.ConfigB.Data.StepResponse.AnalogOutput[subSampling * i];
                    stepResponseChartB.Series["PGA Output"].Points.AddXY(unitB * rightPoint.Item1, rightPoint.Item2);
                }

                for (int i = 0; i < output.ConfigB.Data.StepResponse.SamplingPoints.Count; i++)
                {
                    rightPoint = output.ConfigB.Data.StepResponse.SamplingPoints[i];
                    stepResponseChartB.Series["Sampled Points"].Points.AddXY(unitB * rightPoint.Item1, rightPoint.Item2);
                }

                for (int i = 0; i < output.ConfigB.Data.StepResponse.DigitalOutputPoints.Count; i++)
                {
                    rightPoint = output.ConfigB.Data.StepResponse.DigitalOutputPoints[i];
                    stepResponseChartB.Series["Digital Output"].Points.AddXY(unitB * rightPoint.Item1, rightPoint.Item2);
                }

                if (unitB == 1e9)
                    stepResponseChartB.ChartAreas["ChartArea"].AxisX.Title = "Time [nSec]";
                else
                    stepResponseChartB.ChartAreas["ChartArea"].AxisX.Title = "Time [uSec]";

                // X axis limits for both charts are set only here, inside B's branch. Without the
                // shared axis each chart spans its own first to last input-step X, scaled by its
                // own factor and rounded to a whole number.
                if (sameAxisStepResponseCheckBox.Checked == false)
                {
                    stepResponseChartA.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(unitA * output.ConfigA.Data.StepResponse.InputStep.First().Item1);
                    stepResponseChartA.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(unitA * output.ConfigA.Data.StepResponse.InputStep.Last().Item1);

                    stepResponseChartB.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(unitB * output.ConfigB.Data.StepResponse.InputStep.First().Item1);
                    stepResponseChartB.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(unitB * output.ConfigB.Data.StepResponse.InputStep.Last().Item1);
                }
                else
                {
                    // Extremes are taken from the unscaled time values, so A and B are compared on
                    // the same footing before each chart applies its own factor.
                    double MinimumB = output.ConfigB.Data.StepResponse.InputStep.First().Item1,
                           MaximumB = output.ConfigB.Data.StepResponse.InputStep.Last().Item1,
                           MinimumA = output.ConfigA.Data.StepResponse.InputStep.First().Item1,
                           MaximumA = output.ConfigA.Data.StepResponse.InputStep.Last().Item1;

                    // The earlier start is used for both charts: with MinimumA 0 and MinimumB
                    // -1e-7, A gets Round(1e6 * -1e-7) = Round(-0.1), which is 0, while B with
                    // factor 1e9 gets -100.
                    if (MinimumB < MinimumA)
                    {
                        stepResponseChartA.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(unitA * MinimumB);
                        stepResponseChartB.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(unitB * MinimumB);
                    }
                    else
                    {
                        stepResponseChartA.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(unitA * MinimumA);
                        stepResponseChartB.ChartAreas["ChartArea"].AxisX.Minimum = Math.Round(unitB * MinimumA);
                    }
                    // Likewise the later end is used for both charts, each scaled by its own
                    // factor and rounded.
                    if (MaximumB > MaximumA)
                    {
                        stepResponseChartA.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(unitA * MaximumB);
                        stepResponseChartB.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(unitB * MaximumB);
                    }
                    else
                    {
                        stepResponseChartA.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(unitA * MaximumA);
                        stepResponseChartB.ChartAreas["ChartArea"].AxisX.Maximum = Math.Round(unitB * MaximumA);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the histograms. For each valid configuration the X range comes from the smallest
        /// and largest data X; it is widened by one code when the X axis shows codes, or passed to
        /// HistogramScale with the label arrays when it shows voltage. Data pairs go to the "Codes"
        /// series and the mean and standard deviation go to the text boxes. With the shared-axis
        /// box ticked and both histograms valid, the two charts get one common range.
        /// </summary>
        void PrintHistogram()
        {
            // min max of left and right axises
            double maxXA = 0, minXA = 0;
            double maxXB = 0, minXB = 0;
            double lmn, lmx;

            // Five slots each, matching the five custom labels (indices 0 to 4) added when labels
            // are used; with the interval set to a quarter of the range the axis has five tick
            // positions.
            double[] labelToA = new double[5];
            double[] labelFromA = new double[5];
            string[] labelTextA = new string[] { "", "", "", "", "" };

            double[] labelToB = new double[5];
            double[] labelFromB = new double[5];
            string[] labelTextB = new string[] { "", "", "", "", "" };

            // clear the old chart
            foreach (var series in histogramChartA.Series)
                series.Points.Clear();

            foreach (var series in histogramChartB.Series)
                series.Points.Clear();

            // clear the custom label
            histogramChartA.ChartAreas["ChartArea"].AxisX.CustomLabels.Clear();
            histogramChartB.ChartAreas["ChartArea"].AxisX.CustomLabels.Clear();

            // left
            if (output.ConfigA.Data.Histogram.Valid)
            {
                // maxXA and minXA are the largest and smallest X. Data must be non-empty, or First()
                // throws.
                maxXA = output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1).First().Item1;
                minXA = output.ConfigA.Data.Histogram.Data.OrderByDescending(x => x.Item1).Last().Item1;

                // With codes on the X axis the range is widened by one code each side: data from
                // 100 to 110 gives an axis of 99 to 111 and an interval of (111 - 99) / 4 = 3.
                if (input.ConfigA.HistXaxisCode)
                {
                    maxXA++;
                    minXA--;
                    histogramChartA.ChartAreas["ChartArea"].AxisX.Title = "Output Code [LSB]";
                }
                else
                {
                    // minXA and maxXA are passed by reference, so the axis limits set below use
                    // whatever values HistogramScale leaves in them; the label arrays it receives
                    // are what the custom labels below read.
                    HistogramScale(ref minXA, ref maxXA, ref labelTextA, ref labelFromA, ref labelToA, output.ConfigA.Data.Histogram.ScaleXaxis);

                    // The title follows ScaleXaxis: 1e6 and 1e3 give the uV and mV titles with
                    // default labels, and any other value gives the V title plus five custom
                    // labels built from the arrays.
                    if (output.ConfigA.Data.Histogram.ScaleXaxis == 1e6)
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Title = "Output Voltage [uV]";
                    else if (output.ConfigA.Data.Histogram.ScaleXaxis == 1e3)
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Title = "Output Voltage [mV]";
                    else
                    {
                        histogramChartA.ChartAreas["ChartArea"].AxisX.Title = "Output Voltage [V]";
                        for (int i = 0; i <= 4; i++)
                        {
                            CustomLabel label = new CustomLabel(labelFromA[i], labelToA[i], labelTextA[i], 0, LabelMarkStyle.SideMark);
                            histogramChartA.ChartAreas["ChartArea"].AxisX.CustomLabels.Add(label);
                        }
                    }
                }
                // The interval is a quarter of the final range, so the axis is split into four
                // equal intervals.
                histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum = maxXA;
                histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum = minXA;
                histogramChartA.ChartAreas["ChartArea"].AxisX.Interval = (histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum - histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum) / 4;

                // Each data pair is plotted as it stands; the handling above changes only axis
                // limits, titles and labels, not the points.
                foreach (var datum in output.ConfigA.Data.Histogram.Data)
                    this.histogramChartA.Series["Codes"].Points.AddXY(datum.Item1, datum.Item2);

                // The text follows the same code/voltage choice as the axis; in voltage mode the
                // standard deviation is shown multiplied by 1e6.
                if (input.ConfigA.HistXaxisCode)
                {
                    histogramAMeanTextBox.Text = output.ConfigA.Data.Histogram.CodeMean.ToString("0..##");
                    histogramARmsTextBox.Text = output.ConfigA.Data.Histogram.CodeStd.ToString("0..##");
                }
                else
                {
                    histogramAMeanTextBox.Text = output.ConfigA.Data.Histogram.VoltageMean.ToString("0..######");
                    histogramARmsTextBox.Text = (output.ConfigA.Data.Histogram.VoltageStd * 1e6).ToString("0..##");
                }
            }

            // right
            if (output.ConfigB.Data.Histogram.Valid)
            {
                // Same steps as for A, read from configuration B into the right-hand chart and
                // text boxes.
                maxXB = output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1).First().Item1;
                minXB = output.ConfigB.Data.Histogram.Data.OrderByDescending(x => x.Item1).Last().Item1;
                if (input.ConfigB.HistXaxisCode)
                {
                    maxXB++;
                    minXB--;
                    histogramChartB.ChartAreas["ChartArea"].AxisX.Title = "Output Code [LSB]";
                }
                else
                {
                    HistogramScale(ref minXB, ref maxXB, ref labelTextB, ref labelFromB, ref labelToB, output.ConfigB.Data.Histogram.ScaleXaxis);

                    if (output.ConfigB.Data.Histogram.ScaleXaxis == 1e6)
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Title = "Output Voltage [uV]";
                    else if (output.ConfigB.Data.Histogram.ScaleXaxis == 1e3)
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Title = "Output Voltage [mV]";
                    else
                    {
                        histogramChartB.ChartAreas["ChartArea"].AxisX.Title = "Output Voltage [V]";
                        for (int i = 0; i <= 4; i++)
                        {
                            CustomLabel label = new CustomLabel(labelFromB[i], labelToB[i], labelTextB[i], 0, LabelMarkStyle.SideMark);
                            histogramChartB.ChartAreas["ChartArea"].AxisX.CustomLabels.Add(label);
                        }
                    }
                }
                histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum = maxXB;
                histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum = minXB;
                histogramChartB.ChartAreas["ChartArea"].AxisX.Interval = (histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum - histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum) / 4;

                foreach (var datum in output.ConfigB.Data.Histogram.Data)
                    this.histogramChartB.Series["Codes"].Points.AddXY(datum.Item1, datum.Item2);

                if (input.ConfigB.HistXaxisCode)
                {
                    histogramBMeanTextBox.Text = output.ConfigB.Data.Histogram.CodeMean.ToString("0..##");
                    histogramBRmsTextBox.Text = output.ConfigB.Data.Histogram.CodeStd.ToString("0..##");
                }
                else
                {
                    histogramBMeanTextBox.Text = output.ConfigB.Data.Histogram.VoltageMean.ToString("0..######");
                    histogramBRmsTextBox.Text = (output.ConfigB.Data.Histogram.VoltageStd * 1e6).ToString("0..##");
                }
            }

            // syncronization
            if (sameAxisHistogramCheckBox.Checked && output.ConfigA.Data.Histogram.Valid && output.ConfigB.Data.Histogram.Valid)
            {
                // lmn..lmx spans both histograms.
                lmn = Math.Min(minXA, minXB);
                lmx = Math.Max(maxXA, maxXB);

                // Both charts get the same limits: A at 99..111 and B at 95..105 both become
                // 95..111, with an interval of (111 - 95) / 4 = 4.
                histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum = lmn;
                histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum = lmn;
                histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum = lmx;
                histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum = lmx;

                histogramChartA.ChartAreas["ChartArea"].AxisX.Interval = (histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum - histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum) / 4;
                histogramChartB.ChartAreas["ChartArea"].AxisX.Interval = (histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum - histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum) / 4;

                // Labels are rebuilt only when A's axis shows voltage and both scale factors are
                // 1, the case in which the per-chart code added custom labels; only A's code
                // setting is checked here.
                if (input.ConfigA.HistXaxisCode != true && output.ConfigA.Data.Histogram.ScaleXaxis == 1 && output.ConfigB.Data.Histogram.ScaleXaxis == 1)
                {
                    // custom axis labels shared by both graphs, like the per-chart labels above
                    histogramChartA.ChartAreas["ChartArea"].AxisX.CustomLabels.Clear();
                    histogramChartB.ChartAreas["ChartArea"].AxisX.CustomLabels.Clear();

                    // lmn goes into the same slot that the per-chart calls fill with the smaller
                    // value (minXA/minXB).
                    HistogramScale(ref lmn, ref lmx, ref labelTextA, ref labelFromA, ref labelToA, output.ConfigA.Data.Histogram.ScaleXaxis);
                    // The same five CustomLabel objects are added to both charts' label
                    // collections, so both axes show identical text.
                    for (int i = 0; i <= 4; i++)
                    {
                        CustomLabel label = new CustomLabel(labelFromA[i], labelToA[i], labelTextA[i], 0, LabelMarkStyle.SideMark);
                        histogramChartA.ChartAreas["ChartArea"].AxisX.CustomLabels.Add(label);
                        histogramChartB.ChartAreas["ChartArea"].AxisX.CustomLabels.Add(label);
                    }

                    // apply the scaled limits to both charts
                    histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum = lmn;
                    histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum = lmn;
                    histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum = lmx;
                    histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum = lmx;

                    // Intervals are recomputed from the final limits, keeping four equal intervals
                    // on each axis.
                    histogramChartA.ChartAreas["ChartArea"].AxisX.Interval = (histogramChartA.ChartAreas["ChartArea"].AxisX.Maximum - histogramChartA.ChartAreas["ChartArea"].AxisX.Minimum) / 4;
                    histogramChartB.ChartAreas["ChartArea"].AxisX.Interval = (histogramChartB.ChartAreas["ChartArea"].AxisX.Maximum - histogramChartB.ChartAreas["ChartArea"].AxisX.Minimum) / 4;
                }
            }
        }
    }
}

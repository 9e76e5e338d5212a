/*
 * Computes histogram axis scaling and draws the two timing diagrams of the AfmView form.
 * HistogramScale snaps a min/max range to a step chosen from the width of the range and, for Scale
 * 1, builds five x-axis labels and value bands around a rounded midpoint, returning everything
 * through its ref parameters. PrintTimingDiagram reads the form's output and input fields, clears
 * both timing charts, and then redraws each configuration whose timing data is flagged valid: it
 * fills five series, sets the axis limits and adds text annotations anchored to fixed points. The
 * A and B charts go through identical steps, each using its own configuration.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
    #region Private Member Functions

    /// <summary>
    /// Adjusts a histogram's x range in place. The midpoint is rounded to two decimals; with Scale
    /// 1 the range becomes offsets from that midpoint times 1e6, otherwise min and max are used as
    /// given. A step is picked from the span and min and max are widened outward to multiples of
    /// it. With a span of 100 or less the step is 1 and nothing is changed. Only the Scale 1 path
    /// with a step above 1 writes labels and bands, so all three arrays then need at least five
    /// elements; on the other paths they are left untouched.
    /// </summary>
    private void HistogramScale(ref double min, ref double max, 
            ref string[] xaxisLabels, ref double[] xaxisFrom, 
            ref double[] xaxisTo, double Scale)
    {
        // Snapping step. The value 1 means no snapping and no output at all.
        int ADCStepsInDeltaLSB;
        double max1uV;
        double min1uV;
        // Math.Round here uses its default round-half-to-even rule. Example: min 2.499775 and max
        // 2.500225 sum to 5.0, giving middle 2.5.
        double middle = Math.Round((max + min) / 2, 2);

        if (Scale == 1)
        {
            // Continuing the example: the offsets come out near -225 and 225, a span of about 450,
            // whatever floating-point noise the subtraction leaves.
            min1uV = (min - middle) * 1000000;
            max1uV = (max - middle) * 1000000;
        }
        else
        {
            // Values are taken unchanged here, so they must already be in the units the span
            // thresholds below compare against.
            max1uV = max;
            min1uV = min;
        }

        // Dot size of the histogram depends on the span 
        if ((max1uV - min1uV) > 5000)
            ADCStepsInDeltaLSB = 1000;
        else if ((max1uV - min1uV) > 2000)
            ADCStepsInDeltaLSB = 400;
        else if ((max1uV - min1uV) > 1000)
            ADCStepsInDeltaLSB = 200;
        else if ((max1uV - min1uV) > 500)
            ADCStepsInDeltaLSB = 100;
        else if ((max1uV - min1uV) > 100)
            ADCStepsInDeltaLSB = 20;
        else
            ADCStepsInDeltaLSB = 1;

        // Adjust min/max to fit the dot size
        if ((ADCStepsInDeltaLSB != 1) && (Scale != 1))
        {
            // Example without Scale 1: min 130 and max 870 span 740, so the step is 100, giving
            // max 900 and min 100.
            max = Math.Ceiling(max1uV / ADCStepsInDeltaLSB) * ADCStepsInDeltaLSB;
            min = Math.Floor(min1uV / ADCStepsInDeltaLSB) * ADCStepsInDeltaLSB;
        }
        else if ((ADCStepsInDeltaLSB != 1) && (Scale == 1))
        {
            // Example with Scale 1: a span of 450 is above 100, so the step is 20. max becomes
            // ceil(11.25)*20 = 240 and min becomes floor(-11.25)*20 = -240. Rounding outward means
            // the snapped range always contains the original one.
            max = Math.Ceiling(max1uV / ADCStepsInDeltaLSB) * ADCStepsInDeltaLSB;
            min = Math.Floor(min1uV / ADCStepsInDeltaLSB) * ADCStepsInDeltaLSB;
            // The snapped values are already whole multiples of the step, so these calls keep them
            // whole. Later code uses them as whole offsets, both for the label text and for the
            // band widths.
            double maxOffset = Math.Ceiling(max);
            double minOffset = Math.Floor(min);
            // Offsets are turned back into absolute values by dividing by 1e6. Example: 2.5 +
            // 240/1e6 = 2.50024 and 2.5 - 240/1e6 = 2.49976, and these are returned through max
            // and min.
            max = middle + maxOffset / 1000000;
            min = middle + minOffset / 1000000;
            // No "+" is inserted in the lower two labels; when minOffset is negative, its own minus
            // sign appears in the text. The example gives "2.5-500u", "2.5-250u", "2.5",
            // "2.5+250u" and "2.5+500u". Convert.ToString uses the current culture, so the decimal
            // separator follows the machine's settings.
            xaxisLabels[0] = Convert.ToString(middle) + Convert.ToString(minOffset) + "u";
            // The labels sit at five positions: the two snapped ends, halfway to each end, and the
            // middle. Example: the second label marks 2.5 - 120u, which is 2.49988.
            xaxisLabels[1] = Convert.ToString(middle) + Convert.ToString(minOffset / 2) + "u";
            xaxisLabels[2] = Convert.ToString(middle);
            xaxisLabels[3] = Convert.ToString(middle) + "+" + Convert.ToString(maxOffset / 2) + "u";
            xaxisLabels[4] = Convert.ToString(middle) + "+" + Convert.ToString(maxOffset) + "u";
            // Adjust table graph limits to adjust to the histogram dot size
            double halfbinmin = Math.Abs(minOffset / 2000000);
            double halfbinmax = Math.Abs(maxOffset / 2000000);
            // Traced example: the bands are [2.4997, 2.49982], [2.49982, 2.49994], [2.49994,
            // 2.50006], [2.50006, 2.50018] and [2.50018, 2.5003]. Each is centred on its label
            // value (2.49976, 2.49988, 2.5, 2.50012, 2.50024), and the bands meet edge to edge
            // when the two offsets are equal in size.
            xaxisFrom[0] = min - halfbinmin / 2;
            xaxisFrom[1] = min + halfbinmin / 2;
            xaxisFrom[2] = middle - halfbinmin / 2;
            xaxisFrom[3] = middle + halfbinmax / 2;
            xaxisFrom[4] = max - halfbinmax / 2;
            xaxisTo[0] = min + halfbinmin / 2;
            // The inner bands start from the From value just set and add a full band width, so
            // their end depends on the order of these assignments.
            xaxisTo[1] = xaxisFrom[1] + halfbinmin;
            xaxisTo[2] = xaxisFrom[2] + halfbinmax;
            xaxisTo[3] = xaxisFrom[3] + halfbinmax;
            xaxisTo[4] = max + halfbinmax / 2;
        }
    }
    /// <summary>
    /// Redraws both timing charts from the shared output and input fields, which must be set before
    /// the call. Series and chart areas are looked up by name, so each chart needs series named
    /// Convst, IntConvst, Busy, Data1 and Data2 and an area named "ChartArea". For each valid
    /// diagram, every series needs enough points for the fixed anchor indexes used below.
    /// </summary>
    private void PrintTimingDiagram()
    {
        // Both charts are cleared before either is checked for validity. Repeated calls therefore
        // never pile up points or labels, and a diagram that is no longer valid is left empty
        // rather than stale.
        foreach (System.Windows.Forms.DataVisualization.Charting.Series s in this.timingDiagramAChart.Series)
            s.Points.Clear(); 

        foreach (System.Windows.Forms.DataVisualization.Charting.Series s in this.timingDiagramBChart.Series)
            s.Points.Clear(); 

        // Annotations are separate from series points, so they need their own clear; otherwise
        // every call would add another set of labels.
        this.timingDiagramAChart.Annotations.Clear();
        this.timingDiagramBChart.Annotations.Clear();

        // Event for drawing timing diagram A
        if (output.ConfigA.Data.TimingDiagram.Valid)
        {
            // Time values are multiplied by 1e6 for microseconds or 1e9 for nanoseconds, which
            // means they arrive in seconds.
            TimingDiagramOutputs outputs = output.ConfigA.Data.TimingDiagram;

            // Change timing diagram time scale to nanoseconds if needed
            double timeScaleA;
            // The unit is chosen from the first Convst time alone. Example: -2e-6 s gives 2, which
            // is above 1, so microseconds are used; 5e-7 s gives 0.5, so nanoseconds are used.
            // First() throws when Convst is empty.
            if (Math.Abs(1000000 * outputs.Convst.First().Item1) > 1)
            {
                timeScaleA = 1000000;
                this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Title = "Time [uSec]";
            }
            else
            {
                timeScaleA = 1000000000;
                this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Title = "Time [nSec]";
            }

            // Load DataPoint object
            foreach (Tuple<double, double> p in outputs.Convst)
                this.timingDiagramAChart.Series["Convst"].Points.AddXY(timeScaleA * p.Item1, p.Item2);

            // Every series is scaled by the same factor so that all traces share one x axis.
            foreach (Tuple<double, double> p in outputs.InternalConvst)
                this.timingDiagramAChart.Series["IntConvst"].Points.AddXY(timeScaleA * p.Item1, p.Item2);

            foreach (Tuple<double, double> p in outputs.Busy)
                this.timingDiagramAChart.Series["Busy"].Points.AddXY(timeScaleA * p.Item1, p.Item2);

            foreach (Tuple<double, double> p in outputs.Data1)
                this.timingDiagramAChart.Series["Data1"].Points.AddXY(timeScaleA * p.Item1, p.Item2);

            foreach (Tuple<double, double> p in outputs.Data2)
                this.timingDiagramAChart.Series["Data2"].Points.AddXY(timeScaleA * p.Item1, p.Item2);

            // Setup the plot, parameters are plot window width (max-min) and
            // XaxisInterval - total spacing of each tic
            this.timingDiagramAChart.Series["IntConvst"].Enabled =
                input.ConfigA.Part == "AD4858" ? false : true;

            // Tick layout comes from the last Convst time after scaling. Example: 37.2 rounds up
            // to 38, which is below 100, so the step is 1. This gives Xaxismax 38 and Xaxismin
            // floor(-3.8) = -4, and the axis interval is 42/2 = 21. For 250.3 the step is 10,
            // giving 260, -26 and 286/11 = 26.
            int XaxisInterval;
            if (Math.Ceiling(timeScaleA * outputs.Convst.Last().Item1) < 100)
                XaxisInterval = 1;
            else
                XaxisInterval = 10;
            double Xaxismax = Math.Ceiling(timeScaleA * outputs.Convst.Last().Item1
                / XaxisInterval) * XaxisInterval;
            // Floor of minus a tenth of the maximum leaves a margin of at least a tenth of the
            // width to the left of zero.
            double Xaxismin = Math.Floor(-Xaxismax / 10);
            this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Minimum = Xaxismin;
            this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Maximum = Xaxismax;
            this.timingDiagramAChart.ChartAreas["ChartArea"].AxisX.Interval =
                (Xaxismax - Xaxismin) / (XaxisInterval + 1);
            // The y ceiling depends on the part, using the same "AD4858" test that hides the
            // IntConvst series.
            this.timingDiagramAChart.ChartAreas["ChartArea"].AxisY.Maximum =
                input.ConfigA.Part == "AD4858" ? 8 : 10;

            // Add series labels
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation annotation;

            // The name label is anchored to point 1 of its series, so Convst must hold at least
            // two points.
            annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            annotation.Text = this.timingDiagramAChart.Series["Convst"].Name;
            annotation.ForeColor = this.timingDiagramAChart.Series["Convst"].Color;
            annotation.AnchorDataPoint
                = this.timingDiagramAChart.Series["Convst"].Points[1];
            annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            timingDiagramAChart.Annotations.Add(annotation);

            if (input.ConfigA.Part != "AD4858")
            {
                annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                annotation.Text = this.timingDiagramAChart.Series["IntConvst"].Name;
                annotation.ForeColor = this.timingDiagramAChart.Series["IntConvst"].Color;
                annotation.AnchorDataPoint
                    = this.timingDiagramAChart.Series["IntConvst"].Points[1];
                annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(annotation);
            }

            // Calibration labels are added only in this mode. They are anchored to points derived
            // from the sample numbers and to fixed points of the data series.
            if (input.ConfigA.PhaseDelayCalibration == true)
            {
                int i;

                // Add Convst edge labels for phase delay calibration 
                if (input.ConfigA.OsClockExternal == true)
                {
                    i = 0;

                    // ConvstSamples is read up to its first zero entry, so a zero must follow the
                    // last sample number. Each entry n gives the label "Sn" anchored at Convst
                    // point 4*n. Example: entries 1, 3, 0 put S1 at point 4 and S3 at point 12.
                    // The i++ inside the index runs after Text has already read the same entry.
                    while (outputs.ConvstSamples[i] != 0)
                    {
                        annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                        annotation.Text = "S" + Convert.ToString(outputs.ConvstSamples[i]);
                        annotation.AnchorDataPoint
                            = this.timingDiagramAChart.Series["Convst"].Points[4
                            * outputs.ConvstSamples[i++]];
                        annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                        timingDiagramAChart.Annotations.Add(annotation);
                    }
                }
                else
                {
                    i = 0;

                    // If OsClock is internal, Convst and Internal Convst are
                    // aligned
                    while (outputs.ConvstSamples[i] != 0)
                    {
                        annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                        annotation.Text = "S" + Convert.ToString(outputs.ConvstSamples[i]);
                        annotation.AnchorDataPoint
                            = this.timingDiagramAChart.Series["IntConvst"].Points[4
                            * outputs.ConvstSamples[i++]];
                        annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                        timingDiagramAChart.Annotations.Add(annotation);
                    }
                }

                // If Delay Calibration is enabled, add sample labels
                System.Windows.Forms.DataVisualization.Charting.TextAnnotation annotation1;

                // The Data1Info text is anchored at Data1 point 2 and the Data2Info text at Data2
                // point 5, so those series need at least three and six points respectively.
                annotation1 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                annotation1.Text = outputs.Data1Info;
                annotation1.ForeColor
                    = this.timingDiagramAChart.Series["Data1"].Color;
                annotation1.AnchorDataPoint
                    = this.timingDiagramAChart.Series["Data1"].Points[2];
                annotation1.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(annotation1);

                System.Windows.Forms.DataVisualization.Charting.TextAnnotation annotation2;

                annotation2 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                annotation2.Text = outputs.Data2Info;
                annotation2.ForeColor
                    = this.timingDiagramAChart.Series["Data1"].Color;
                annotation2.AnchorDataPoint
                    = this.timingDiagramAChart.Series["Data2"].Points[5];
                annotation2.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                timingDiagramAChart.Annotations.Add(annotation2);
            }

            // Add additional series labels
            annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            // The Busy label and the generic "Data" label are added to every valid diagram,
            // whether or not calibration is on. They are anchored at point 1, like the other name
            // labels.
            annotation.Text = this.timingDiagramAChart.Series["Busy"].Name;
            annotation.ForeColor = this.timingDiagramAChart.Series["Busy"].Color;
            annotation.AnchorDataPoint
                = this.timingDiagramAChart.Series["Busy"].Points[1];
            annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            timingDiagramAChart.Annotations.Add(annotation);

            annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            annotation.Text = "Data";
            annotation.ForeColor
                = this.timingDiagramAChart.Series["Data1"].Color;
            annotation.AnchorDataPoint
                = this.timingDiagramAChart.Series["Data1"].Points[1];
            annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            timingDiagramAChart.Annotations.Add(annotation);
        }

        // Event for drawing timing diagram B
        if (output.ConfigB.Data.TimingDiagram.Valid)
        {
            // This block repeats the A steps for ConfigB and timingDiagramBChart. Any change to
            // one block has to be made in the other as well to keep the two charts consistent.
            TimingDiagramOutputs outputs = output.ConfigB.Data.TimingDiagram;

            // Change timing diagram time scale to nanoseconds if needed
            double timeScaleB;
            // The unit is chosen from chart B's own first Convst time, so the two charts can end
            // up with different units.
            if (Math.Abs(1000000 * outputs.Convst.First().Item1) > 1)
            {
                timeScaleB = 1000000;
                timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Title = "Time [uSec]";
            }
            else
            {
                timeScaleB = 1000000000;
                timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Title = "Time [nSec]";
            }

            // Load DataPoint object
            foreach (Tuple<double, double> p in outputs.Convst)
                this.timingDiagramBChart.Series["Convst"].Points.AddXY(timeScaleB * p.Item1, p.Item2);

            foreach (Tuple<double, double> p in outputs.InternalConvst)
                this.timingDiagramBChart.Series["IntConvst"].Points.AddXY(timeScaleB * p.Item1, p.Item2);

            foreach (Tuple<double, double> p in outputs.Busy)
                this.timingDiagramBChart.Series["Busy"].Points.AddXY(timeScaleB * p.Item1, p.Item2);

            foreach (Tuple<double, double> p in outputs.Data1)
                this.timingDiagramBChart.Series["Data1"].Points.AddXY(timeScaleB * p.Item1, p.Item2);

            foreach (Tuple<double, double> p in outputs.Data2)
                this.timingDiagramBChart.Series["Data2"].Points.AddXY(timeScaleB * p.Item1, p.Item2);

            // Setup the plot, parameters are plot window width (max-min) and
            // XaxisInterval - total spacing of each tic
            this.timingDiagramBChart.Series["IntConvst"].Enabled =
                input.ConfigB.Part == "AD4858" ? false : true;

            int XaxisInterval;
            // Same tick rule as chart A: a step of 1 below 100 scaled units and 10 otherwise, with
            // the minimum set a tenth of the width below zero.
            if (Math.Ceiling(timeScaleB * outputs.Convst.Last().Item1) < 100)
                XaxisInterval = 1;
            else
                XaxisInterval = 10;
            double Xaxismax = Math.Ceiling(timeScaleB * outputs.Convst.Last().Item1
                / XaxisInterval) * XaxisInterval;
            double Xaxismin = Math.Floor(-Xaxismax / 10);
            timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Minimum = Xaxismin;
            timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Maximum = Xaxismax;
            timingDiagramBChart.ChartAreas["ChartArea"].AxisX.Interval =
                (Xaxismax - Xaxismin) / (XaxisInterval + 1);
            timingDiagramBChart.ChartAreas["ChartArea"].AxisY.Maximum =
                input.ConfigB.Part == "AD4858" ? 8 : 10;

            // Add series labels
            System.Windows.Forms.DataVisualization.Charting.TextAnnotation annotation;

            annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            annotation.Text = this.timingDiagramBChart.Series["Convst"].Name;
            annotation.ForeColor
                = this.timingDiagramBChart.Series["Convst"].Color;
            annotation.AnchorDataPoint
                = this.timingDiagramBChart.Series["Convst"].Points[1];
            annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            timingDiagramBChart.Annotations.Add(annotation);

            if (input.ConfigB.Part != "AD4858")
            {
                annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                annotation.Text = this.timingDiagramBChart.Series["IntConvst"].Name;
                annotation.ForeColor
                    = this.timingDiagramBChart.Series["IntConvst"].Color;
                annotation.AnchorDataPoint
                    = this.timingDiagramBChart.Series["IntConvst"].Points[1];
                annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(annotation);
            }

            if (input.ConfigB.PhaseDelayCalibration == true)
            {
                int i;

                // Add Convst edge labels for phase delay calibration 
                if (input.ConfigB.OsClockExternal == true)
                {
                    i = 0;

                    // The same zero-terminated walk over ConvstSamples as for chart A, placing
                    // each "Sn" label at Convst point 4*n.
                    while (outputs.ConvstSamples[i] != 0)
                    {
                        annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                        annotation.Text = "S" + Convert.ToString(outputs.ConvstSamples[i]);
                        annotation.AnchorDataPoint
                            = this.timingDiagramBChart.Series["Convst"].Points[4
                            * outputs.ConvstSamples[i++]];
                        annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                        timingDiagramBChart.Annotations.Add(annotation);
                    }
                }
                else
                {
                    i = 0;

                    // If OsClock is internal, Convst and Internal Convst are
                    // aligned
                    while (outputs.ConvstSamples[i] != 0)
                    {
                        annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                        annotation.Text = "S" + Convert.ToString(outputs.ConvstSamples[i]);
                        annotation.AnchorDataPoint
                            = this.timingDiagramBChart.Series["IntConvst"].Points[4
                            * outputs.ConvstSamples[i++]];
                        annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                        timingDiagramBChart.Annotations.Add(annotation);
                    }
                }

                // If Delay Calibration is enabled, add sample labels
                System.Windows.Forms.DataVisualization.Charting.TextAnnotation annotation1;

                // The same fixed anchors as chart A: Data1 point 2 and Data2 point 5.
                annotation1 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                annotation1.Text = outputs.Data1Info;
                annotation1.ForeColor
                    = this.timingDiagramBChart.Series["Data1"].Color;
                annotation1.AnchorDataPoint
                    = this.timingDiagramBChart.Series["Data1"].Points[2];
                annotation1.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(annotation1);

                System.Windows.Forms.DataVisualization.Charting.TextAnnotation annotation2;

                annotation2 = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
                annotation2.Text = outputs.Data2Info;
                annotation2.ForeColor
                    = this.timingDiagramBChart.Series["Data1"].Color;
                annotation2.AnchorDataPoint
                    = this.timingDiagramBChart.Series["Data2"].Points[5];
                annotation2.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
                timingDiagramBChart.Annotations.Add(annotation2);
            }

            // Add additional series labels
            annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            annotation.Text = this.timingDiagramBChart.Series["Busy"].Name;
            annotation.ForeColor
                = this.timingDiagramBChart.Series["Busy"].Color;
            annotation.AnchorDataPoint
                = this.timingDiagramBChart.Series["Busy"].Points[1];
            annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            timingDiagramBChart.Annotations.Add(annotation);

            annotation = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
            annotation.Text = "Data";
            annotation.ForeColor
                = this.timingDiagramBChart.Series["Data1"].Color;
            annotation.AnchorDataPoint
                = this.timingDiagramBChart.Series["Data1"].Points[1];
            annotation.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            timingDiagramBChart.Annotations.Add(annotation);
        }
    }

    #endregion
    }
}

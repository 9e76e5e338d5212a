/*
 * Builds timing-diagram traces for one configuration as lists of (time in seconds, plot level)
 * vertices. Each signal stays within its own pair of levels: CONVST 6/7, internal CONVST 8/9, BUSY
 * 4/5, and the two data lines, which swap between 1 and 3. Calculate runs Setup first, which
 * derives the plotted window, the frame start times and the pulse widths and allocates fresh
 * lists. The builder methods then append vertices frame by frame. All working state lives in
 * fields that each call overwrites, and the input reference is cleared before returning.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    internal class TimingDiagramAd7606C_18 : ITimingDiagram
    {
        /// <summary>
        /// input is set only for the duration of Calculate; every helper reads it, so none of them
        /// can run outside that call.
        /// </summary>
        private TimingDiagramOutputs output;
        private ConfigInputs input;

        /// <summary>
        /// BUSY high time in seconds, as passed to Calculate; it also sizes the window when no
        /// frames are requested.
        /// </summary>
        private double busyTime;
        private double oversamplingTime;
        private double convstPulseWidth;
        private double conversionTime;
        private double startTime;
        private double endTime;
        /// <summary>
        /// Frame start times: always 0, plus one more frame start only when exactly two frames are
        /// requested.
        /// </summary>
        private List<double> convstStartTimes;
        private double samplingPeriod;
        private double edgeTime;
        private int numberOfFrames;
        private double externalClockPeriod;
        private int phaseDelayRegister;
        private int osPadding;

        /// <summary>
        /// SamplesInfo writes only indices 0 to 4; the array is created once per instance and
        /// reused by later calls.
        /// </summary>
        private int[] ConvstSamples = new int[10];
        private string Data1Info;
        private string Data2Info;

        /// <summary>
        /// Each list is a polyline; a transition is drawn as two vertices edgeTime (1 ns) apart,
        /// one at the old level and one at the new.
        /// </summary>
        private List<Tuple<double, double>> convst;
        private List<Tuple<double, double>> intConvst;
        private List<Tuple<double, double>> busy;
        private List<Tuple<double, double>> data1;
        private List<Tuple<double, double>> data2;

        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {
            // Set parameters. Create new plot data holder.
            this.input = _configInputs;
            this.busyTime = _busyTime;
            this.output = new TimingDiagramOutputs();
            // Setup must come before any builder because it fills the window, start times and
            // widths they read and replaces the lists left by the previous call.
            this.Setup();

            // With the external clock, CONVST carries one pulse per oversampling sample, so both
            // CONVST traces are built together. Otherwise CONVST pulses once per frame and the
            // internal trace repeats on the internal cycle.
            if (this.input.OsClockExternal)
            {
                this.CalculateConvstSignalsExternalClock();
            }
            else
            {
                // CONVST
                this.CalculateConvst();

                // Internal CONVST
                this.CalculateIntConvst();
            }

            // BUSY
            this.CalculateBusy();

            // Data / Labels
            this.CalculateData();

            // Optional: samples info
            if (this.input.PhaseDelayCalibration)
            {
                // Labels and sample indices are produced only with phase-delay calibration on.
                this.SamplesInfo();
            }

            // Outputs
            this.output.Convst = this.convst;
            this.output.InternalConvst = this.intConvst;
            this.output.Busy = this.busy;
            this.output.Data1 = this.data1;
            this.output.Data2 = this.data2;
            this.output.Data1Info = this.Data1Info;
            this.output.Data2Info = this.Data2Info;
            this.output.ConvstSamples = this.ConvstSamples;
            this.output.Valid = true;
            // The helpers depend on input being set again by the next Calculate.
            this.input = null;
            return this.output;
        }

        private void Setup()
        {
            // Setup
            this.numberOfFrames = this.input.TimingDiagramNumberOfFrames;
            // Internal oversampling step of 1 µs, which CalculateIntConvst lengthens by osPadding.
            this.oversamplingTime = 1.0e-6;
            this.conversionTime = 0.55e-6;
            this.samplingPeriod = 1.0 / this.input.CnvstFrequency;
            this.edgeTime = 0.001e-6;
            this.externalClockPeriod = 1.0 / this.input.CnvstFrequency;
            // With the external clock, a CONVST pulse lasts one full clock period; otherwise it
            // uses the part's default width constant.
            this.convstPulseWidth = this.input.OsClockExternal ? 1.0 / this.input.CnvstFrequency : ConstantsAd7606C_18.convstDefaultWidth;
            // Phase delay adds extra samples per frame only when calibration is on. Padding is
            // dropped with calibration or the external clock, so both cases use the bare 1 µs
            // cycle.
            this.phaseDelayRegister = this.input.PhaseDelayCalibration ? this.input.PhaseDelayRegister : 0;
            this.osPadding = this.input.PhaseDelayCalibration || this.input.OsClockExternal ? 0 : this.input.OsPadding;
            if (this.input.OsClockExternal)
            {
                // An external clock with 0 frames is drawn as one frame, because the window below
                // is scaled by the frame count.
                if (this.numberOfFrames == 0)
                {
                    this.numberOfFrames = 1;
                }

                // The window starts one ninth of the total span before zero. Example: 1 MHz clock,
                // ratio 4, register 0, one frame gives a 4 µs span, a startTime of about -0.444 µs
                // and an endTime of 4 µs.
                this.startTime = -(this.externalClockPeriod * (this.input.OversamplingRatio + this.phaseDelayRegister) * this.numberOfFrames) * (1.0 / 9.0);
            }
            else
            {
                if (this.numberOfFrames != 0)
                {
                    // Example: 100 kHz CONVST with two frames gives a 20 µs span and a startTime
                    // of about -2.22 µs.
                    this.startTime = -(this.samplingPeriod * this.numberOfFrames) * (1.0 / 9.0);
                }
                else
                {
                    // With no frames, only one BUSY pulse is shown. For a 1 µs busyTime, the
                    // window runs from -0.125 µs to 1.125 µs (see the endTime below).
                    this.startTime = -this.busyTime / 8.0;
                }
            }

            this.convstStartTimes = new List<double>();
            this.convstStartTimes.Add(0.0);
            if (this.input.OsClockExternal)
            {
                // A second start time exists only for exactly two frames; any other non-zero count
                // still draws one frame but stretches endTime by the count.
                if (this.numberOfFrames == 2)
                {
                    // The second frame starts after a full set of oversampling plus phase-delay
                    // clock periods.
                    this.convstStartTimes.Add(this.convstStartTimes.First() + (this.externalClockPeriod * (this.input.OversamplingRatio + this.phaseDelayRegister)));
                }

                this.endTime = Math.Abs(this.convstStartTimes.First() + (this.externalClockPeriod * (this.input.OversamplingRatio + this.phaseDelayRegister) * this.numberOfFrames));
            }
            else
            {
                if (this.numberOfFrames == 2)
                {
                    this.convstStartTimes.Add(this.convstStartTimes.First() + this.samplingPeriod);
                }

                if (this.numberOfFrames != 0)
                {
                    this.endTime = Math.Abs(this.convstStartTimes.First() + (this.samplingPeriod * this.numberOfFrames));
                }
                else
                {
                    this.endTime = Math.Abs(this.convstStartTimes.First() + this.busyTime + Math.Abs(this.startTime));
                }
            }

            this.convst = new List<Tuple<double, double>>();
            this.intConvst = new List<Tuple<double, double>>();
            this.busy = new List<Tuple<double, double>>();
            this.data1 = new List<Tuple<double, double>>();
            this.data2 = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// Builds CONVST: low across the lead-in, then one pulse per frame start, then low to
        /// endTime.
        /// </summary>
        private void CalculateConvst()
        {
            // Convst: Front part
            this.convst.Add(new Tuple<double, double>(this.startTime, 6));
            this.convst.Add(new Tuple<double, double>(this.startTime / 2, 6));

            // Convst: Start Times
            foreach (var convstStartTime in this.convstStartTimes)
            {
                this.convst.Add(new Tuple<double, double>(convstStartTime, 6));
                this.convst.Add(new Tuple<double, double>(convstStartTime + this.edgeTime, 7));
                if (this.input.AutostandbyMode)
                {
                    // In autostandby mode the pulse stays high until 1 µs before the next sampling
                    // period. With a 10 µs period, it rises at 0.001 µs and falls from 9 µs to
                    // 9.001 µs.
                    this.convst.Add(new Tuple<double, double>(convstStartTime + this.samplingPeriod - 1.0e-6, 7));
                    this.convst.Add(new Tuple<double, double>(convstStartTime + this.samplingPeriod - 1.0e-6 + this.edgeTime, 6));
                }
                else
                {
                    this.convst.Add(new Tuple<double, double>(convstStartTime + this.convstPulseWidth, 7));
                    this.convst.Add(new Tuple<double, double>(convstStartTime + this.convstPulseWidth + this.edgeTime, 6));
                }
            }

            // Convst: End part
            this.convst.Add(new Tuple<double, double>(this.endTime, 6));
        }

        private void CalculateIntConvst()
        {
            // Internal Convst: Front part
            this.intConvst.Add(new Tuple<double, double>(this.startTime, 8));
            this.intConvst.Add(new Tuple<double, double>(this.startTime / 2, 8));
            // Each internal cycle is 1 µs plus 78.12 ns per padding step; a padding of 2 gives
            // 1.15624 µs.
            var internalConvstCycle = this.oversamplingTime + (this.osPadding * 0.07812e-6);

            // Intconv: Start Times
            foreach (var convstStartTime in this.convstStartTimes)
            {
                // A frame has ratio plus phase-delay-register pulses. Ratio 4 with padding 2
                // places them at 0, 1.156, 2.312 and 3.469 µs, each convstPulseWidth wide.
                for (int i = 0; i < this.phaseDelayRegister + this.input.OversamplingRatio; i++)
                {
                    this.intConvst.Add(new Tuple<double, double>(convstStartTime + (i * internalConvstCycle), 8));
                    this.intConvst.Add(new Tuple<double, double>(convstStartTime + (i * internalConvstCycle) + this.edgeTime, 9));
                    this.intConvst.Add(new Tuple<double, double>(convstStartTime + (i * internalConvstCycle) + this.convstPulseWidth, 9));
                    this.intConvst.Add(new Tuple<double, double>(convstStartTime + (i * internalConvstCycle) + this.convstPulseWidth + this.edgeTime, 8));
                }
            }

            // Intconv: End Part
            this.intConvst.Add(new Tuple<double, double>(this.endTime, 8));
        }

        /// <summary>
        /// Builds text labels that name which sample numbers each data read covers at phase 0 and
        /// at the configured phase delay, plus a numeric copy of those sample numbers.
        /// </summary>
        private void SamplesInfo()
        {
            this.Data1Info = string.Empty;
            this.Data2Info = string.Empty;
            // Ratio 1, register 3 and a 3 µs delay give "Phase 0uSec -> (S1)" and "Phase 3uSec ->
            // (S4)". A second frame adds S5 and S8. The microsecond value is formatted with
            // Convert.ToString(double), so it follows the current culture.
            if (this.input.OversamplingRatio == 1)
            {
                this.Data1Info += "Phase 0uSec -> (";
                this.Data1Info += "S1";
                this.Data1Info += ")";
                this.Data1Info += Environment.NewLine;
                this.Data1Info += "Phase " + Convert.ToString(this.input.PhaseDelayValue * 1.0e+6) + "uSec -> (";
                this.Data1Info += "S" + Convert.ToString(this.phaseDelayRegister + 1);
                this.Data1Info += ")";
                if (this.numberOfFrames == 2)
                {
                    this.Data2Info += "Phase 0uSec -> (";
                    this.Data2Info += "S" + Convert.ToString(this.phaseDelayRegister + 2);
                    this.Data2Info += ")";
                    this.Data2Info += Environment.NewLine;
                    this.Data2Info += "Phase " + Convert.ToString(this.input.PhaseDelayValue * 1.0e+6) + "uSec -> (";
                    this.Data2Info += "S" + Convert.ToString((2 * this.phaseDelayRegister) + 2);
                    this.Data2Info += ")";
                }

                // Index 0 is always sample 1. With a zero register, index 1 becomes 2 and index 2
                // is cleared.
                this.ConvstSamples[0] = 1;
                if (this.phaseDelayRegister != 0)
                {
                    this.ConvstSamples[1] = this.phaseDelayRegister + 1;
                    // Entries for the second frame are 0 unless two frames are drawn.
                    this.ConvstSamples[2] = this.numberOfFrames == 2 ? this.phaseDelayRegister + 2 : 0;
                    this.ConvstSamples[3] = this.numberOfFrames == 2 ? (2 * this.phaseDelayRegister) + 2 : 0;
                }
                else
                {
                    this.ConvstSamples[1] = 2;
                    this.ConvstSamples[2] = 0;
                }

                this.ConvstSamples[4] = 0;
            }
            else
            {
                // Ratio 4 with register 2 gives "(S1+..S4)/4" and "(S3+..S6)/4". A second frame
                // adds "(S7+..S10)/4" and "(S9+..S12)/4".
                this.Data1Info += "Phase 0uSec -> (";
                this.Data1Info += "S1" + Convert.ToString("+..") + Convert.ToString("S" + this.input.OversamplingRatio);
                this.Data1Info += ")" + Convert.ToString("/" + this.input.OversamplingRatio);
                this.Data1Info += Environment.NewLine;
                this.Data1Info += "Phase " + Convert.ToString(this.input.PhaseDelayValue * 1.0e+6) + "uSec -> (";
                this.Data1Info += "S" + Convert.ToString(this.phaseDelayRegister + 1) + Convert.ToString("+..") + Convert.ToString("S" + (this.input.OversamplingRatio + this.phaseDelayRegister));
                this.Data1Info += ")" + Convert.ToString("/" + this.input.OversamplingRatio);
                if (this.numberOfFrames == 2)
                {
                    this.Data2Info += "Phase 0uSec -> (";
                    this.Data2Info += "S" + Convert.ToString(this.input.OversamplingRatio + this.phaseDelayRegister + 1) + Convert.ToString("+..") + Convert.ToString("S" + ((2 * this.input.OversamplingRatio) + this.phaseDelayRegister));
                    this.Data2Info += ")" + Convert.ToString("/" + this.input.OversamplingRatio);
                    this.Data2Info += Environment.NewLine;
                    this.Data2Info += "Phase " + Convert.ToString(this.input.PhaseDelayValue * 1.0e+6) + "uSec -> (";
                    this.Data2Info += "S" + Convert.ToString(this.input.OversamplingRatio + (2 * this.phaseDelayRegister) + 1) + Convert.ToString("+..") + Convert.ToString("S" + ((2 * this.input.OversamplingRatio) + (2 * this.phaseDelayRegister)));
                    this.Data2Info += ")" + Convert.ToString("/" + this.input.OversamplingRatio);
                }

                this.ConvstSamples[0] = 1;
                // For the same ratio 4, register 2 and two frames, the array starts 1, 6, 7, 12,
                // 0.
                this.ConvstSamples[1] = this.input.OversamplingRatio + this.phaseDelayRegister;
                this.ConvstSamples[2] = this.numberOfFrames == 2 ? this.input.OversamplingRatio + this.phaseDelayRegister + 1 : 0;
                this.ConvstSamples[3] = this.numberOfFrames == 2 ? (2 * this.input.OversamplingRatio) + (2 * this.phaseDelayRegister) : 0;
                this.ConvstSamples[4] = 0;
            }
        }

        /// <summary>
        /// Builds BUSY: one pulse per frame start that goes high 1 ns after the frame begins and
        /// falls busyTime later.
        /// </summary>
        private void CalculateBusy()
        {
            // BUSY: Front part
            this.busy.Add(new Tuple<double, double>(this.startTime, 4));
            this.busy.Add(new Tuple<double, double>(this.startTime / 2, 4));

            // BUSY: Start Times
            foreach (var convstStartTime in this.convstStartTimes)
            {
                this.busy.Add(new Tuple<double, double>(convstStartTime, 4));
                this.busy.Add(new Tuple<double, double>(convstStartTime + this.edgeTime, 5));
                this.busy.Add(new Tuple<double, double>(convstStartTime + this.busyTime, 5));
                this.busy.Add(new Tuple<double, double>(convstStartTime + this.busyTime + this.edgeTime, 4));
            }

            // BUSY: End part
            this.busy.Add(new Tuple<double, double>(this.endTime, 4));
        }

        /// <summary>
        /// Builds the two data lines as complementary traces that cross over at the end of each
        /// BUSY pulse, the way a bus changing value is drawn.
        /// </summary>
        private void CalculateData()
        {
            // Data: Front parts
            this.data1.Add(new Tuple<double, double>(this.startTime, 1));
            this.data2.Add(new Tuple<double, double>(this.startTime, 3));
            this.data1.Add(new Tuple<double, double>(this.startTime / 2, 1));
            this.data2.Add(new Tuple<double, double>(this.startTime / 2, 3));

            foreach (var convstStartTime in this.convstStartTimes)
            {
                // The branch follows data1's last level. Both lines start with data1 at 1, so the
                // first frame swaps the lines and a second frame swaps them back.
                if (this.data1.Last().Item2 == 1)
                {
                    // Data1
                    this.data1.Add(new Tuple<double, double>(convstStartTime + (this.busyTime / 2), 1));
                    this.data1.Add(new Tuple<double, double>(convstStartTime + this.busyTime, 1));
                    this.data1.Add(new Tuple<double, double>(convstStartTime + this.busyTime + this.edgeTime, 3));

                    // Data2
                    this.data2.Add(new Tuple<double, double>(convstStartTime + (this.busyTime / 2), 3));
                    this.data2.Add(new Tuple<double, double>(convstStartTime + this.busyTime, 3));
                    this.data2.Add(new Tuple<double, double>(convstStartTime + this.busyTime + this.edgeTime, 1));
                }
                else
                {
                    // Data1
                    this.data1.Add(new Tuple<double, double>(convstStartTime + (this.busyTime / 2), 3));
                    this.data1.Add(new Tuple<double, double>(convstStartTime + this.busyTime, 3));
                    this.data1.Add(new Tuple<double, double>(convstStartTime + this.busyTime + this.edgeTime, 1));

                    // Data2
                    this.data2.Add(new Tuple<double, double>(convstStartTime + (this.busyTime / 2), 1));
                    this.data2.Add(new Tuple<double, double>(convstStartTime + this.busyTime, 1));
                    this.data2.Add(new Tuple<double, double>(convstStartTime + this.busyTime + this.edgeTime, 3));
                }
            }

            // Data: End Parts
            this.data1.Add(new Tuple<double, double>(this.endTime, this.data1.Last().Item2));
            this.data2.Add(new Tuple<double, double>(this.endTime, this.data2.Last().Item2));
        }

        /// <summary>
        /// External-clock variant: each CONVST clock period produces one high half-period on both
        /// CONVST traces, repeated for ratio plus register periods per frame.
        /// </summary>
        private void CalculateConvstSignalsExternalClock()
        {
            // Convst: Front part
            this.convst.Add(new Tuple<double, double>(this.startTime, 6));
            this.convst.Add(new Tuple<double, double>(this.startTime / 2, 6));

            // Internal Convst: Front part
            this.intConvst.Add(new Tuple<double, double>(this.startTime, 8));
            this.intConvst.Add(new Tuple<double, double>(this.startTime / 2, 8));

            // Convst And Internal Convst: Start Times
            foreach (var convstStartTime in this.convstStartTimes)
            {
                for (int i = 0; i < this.phaseDelayRegister + this.input.OversamplingRatio; i++)
                {
                    // Convst
                    this.convst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * this.externalClockPeriod / 2), 6));
                    this.convst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * this.externalClockPeriod / 2) + this.edgeTime, 7));
                    // In autostandby mode, only the last pulse of a frame instead falls at 1 µs
                    // before the end of that pulse's clock period.
                    if (this.input.AutostandbyMode && i == this.phaseDelayRegister + this.input.OversamplingRatio - 1)
                    {
                        this.convst.Add(new Tuple<double, double>(convstStartTime + ((2 * (i + 1) * this.externalClockPeriod) / 2) - 1.0e-6, 7));
                        this.convst.Add(new Tuple<double, double>(convstStartTime + ((2 * (i + 1) * this.externalClockPeriod) / 2) - 1.0e-6 + this.edgeTime, 6));
                    }
                    else
                    {
                        this.convst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * this.externalClockPeriod / 2) + (this.externalClockPeriod / 2), 7));
                        this.convst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * this.externalClockPeriod / 2) + (this.externalClockPeriod / 2) + this.edgeTime, 6));
                    }

                    // IntConvst
                    this.intConvst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * this.externalClockPeriod / 2), 8));
                    this.intConvst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * this.externalClockPeriod / 2) + this.edgeTime, 9));
                    this.intConvst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * this.externalClockPeriod / 2) + (this.externalClockPeriod / 2), 9));
                    this.intConvst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * this.externalClockPeriod / 2) + (this.externalClockPeriod / 2) + this.edgeTime, 8));
                }
            }

            // Convst And Internal Convst: End part
            this.convst.Add(new Tuple<double, double>(this.endTime, 6));
            this.intConvst.Add(new Tuple<double, double>(this.endTime, 8));
        }
    }
}

/*
 * Builds an AD7606B timing diagram with CONVST, internal CONVST, BUSY and two data traces. Each
 * trace is a list of (time, level) points in which every edge is drawn as two points 1 ns apart,
 * and each trace moves between its own pair of levels. Calculate stores the inputs in fields, and
 * Setup derives the time window and conversion start times from them. The signal builders then
 * read those shared fields, so Setup must run before any of them. With an external oversampling
 * clock one method builds CONVST and internal CONVST together; otherwise each has its own builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    internal class TimingDiagramAd7606B : ITimingDiagram
    {
        TimingDiagramOutputs output;

        /// <summary>
        /// Set at the start of Calculate and cleared at its end; every helper reads it, so the
        /// helpers only work inside Calculate.
        /// </summary>
        ConfigInputs input;
        /// <summary>
        /// Length of each BUSY pulse and the delay from a conversion start to the data trace swap;
        /// it also sizes the window when the frame count is zero.
        /// </summary>
        double busyTime;

        //constant times
        double oversamplingTime;
        double convstPulseWidth;
        double conversionTime;
        /// <summary>
        /// startTime is negative so the plot shows idle time before the first conversion at time 0;
        /// endTime is the last point of every trace.
        /// </summary>
        double startTime;
        double endTime;

        /// <summary>
        /// Time of each conversion start: always 0, plus a second start only when exactly two
        /// frames are drawn.
        /// </summary>
        List<double> convstStartTimes;
        /// <summary>
        /// Sample indices written by SamplesInfo, which assigns only entries 0 to 4; the array
        /// object itself is handed to the output.
        /// </summary>
        int[] ConvstSamples = new int[10];
        double samplingPeriod;
        double edgeTime;
        int numberOfFrames;
        double externalClockPeriod;
        /// <summary>
        /// Setup zeroes phaseDelayRegister unless calibration is on, and zeroes osPadding when
        /// calibration or the external clock is on.
        /// </summary>
        int phaseDelayRegister;
        int osPadding;



        /// <summary>
        /// Text labels built by SamplesInfo that list which samples are averaged for each phase.
        /// </summary>
        string Data1Info;
        string Data2Info;
        /// <summary>
        /// Each list holds (time, level) points in time order and is recreated by Setup on every
        /// call.
        /// </summary>
        List<Tuple<double, double>> convst;
        List<Tuple<double, double>> intConvst;
        List<Tuple<double, double>> busy;
        List<Tuple<double, double>> data1;
        List<Tuple<double, double>> data2;



        /// <summary>
        /// Returns a new output marked Valid without checks of its own; _busyTime sets both the
        /// BUSY pulse length and when the data traces swap.
        /// </summary>
        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {
            this.input = _configInputs;
            this.busyTime = _busyTime;
            output = new TimingDiagramOutputs();

            Setup();

            // With the external clock both CONVST traces follow the same clock period, so they are
            // built in one pass; the internal path uses separate builders with their own widths
            // and spacing.
            if (input.OsClockExternal)
                CalculateConvstSignalsExternalClock();
            else
            {
                CalculateConvst();
                CalculateIntConvst();
            }

            // BUSY and the data traces are built the same way in both modes, from convstStartTimes
            // and busyTime.
            CalculateBusy();
            CalculateData();

            // The labels depend on phaseDelayRegister, which Setup leaves nonzero only in this
            // mode.
            if (input.PhaseDelayCalibration)
                SamplesInfo();
            

            output.Convst = convst;
            output.InternalConvst = intConvst;
            output.Busy = busy;
            output.Data1 = data1;
            output.Data2 = data2;
           
            output.Data1Info = Data1Info;
            output.Data2Info = Data2Info;
            output.ConvstSamples = ConvstSamples;
            output.Valid = true;
            // Drops the reference to the inputs; the helpers must not run again until the next
            // Calculate sets it.
            input = null;
            return output;
        }

        /// <summary>
        /// Sets values depending on input parameters.
        /// </summary>
        void Setup()
        {
            numberOfFrames = input.TimingDiagramNumberOfFrames;
            // Fixed spacing of internal conversions before any padding is added.
            oversamplingTime = 0.00000125;
            conversionTime = 0.00000075;
            samplingPeriod = 1 / input.CnvstFrequency;
            edgeTime = 0.000000001; //set very small time for graphical purpose
            externalClockPeriod = 1 / input.CnvstFrequency;
            // With the external clock the pulse width is one full clock period; otherwise it comes
            // from ConstantsAd7606B.convstDefaultWidth.
            convstPulseWidth = input.OsClockExternal ? 1 / input.CnvstFrequency : ConstantsAd7606B.convstDefaultWidth;
            phaseDelayRegister = input.PhaseDelayCalibration ? input.PhaseDelayRegister : 0;
            osPadding = input.PhaseDelayCalibration || input.OsClockExternal ? 0 : input.OsPadding;

            // A zero frame count is raised to 1 only here, because this window is sized purely
            // from frames; the internal path falls back to busyTime instead.
            if (input.OsClockExternal)
            {
                if (numberOfFrames == 0)
                    numberOfFrames = 1;

                // Starts one ninth of the whole window before time 0. Example: CnvstFrequency 250
                // kHz (period 4 µs), OversamplingRatio 4, phaseDelayRegister 0 and one frame give
                // a frame length of 16 µs, a startTime of about -1.78 µs and an endTime of 16 µs.
                startTime = -(externalClockPeriod * (input.OversamplingRatio + phaseDelayRegister) * numberOfFrames) * 1.0 / 9;
            }
            else
            {
                // Example: CnvstFrequency 200 kHz with two frames gives a samplingPeriod of 5 µs,
                // a startTime of about -1.11 µs, starts at 0 and 5 µs, and an endTime of 10 µs.
                // With zero frames and a busyTime of 2 µs, startTime is -0.25 µs and endTime is
                // 2.25 µs.
                if (numberOfFrames != 0)
                    startTime = -(samplingPeriod * numberOfFrames) * 1.0 / 9;
                else
                    startTime = -busyTime / 8;
            }

            convstStartTimes = new List<double>();
            convstStartTimes.Add(0); //first conversion

            if (input.OsClockExternal)
            {
                // Only a count of exactly 2 adds a second start; other counts draw one conversion
                // while endTime still scales with the count.
                if (numberOfFrames == 2)
                    convstStartTimes.Add(convstStartTimes.First() + (externalClockPeriod * (input.OversamplingRatio + phaseDelayRegister)));

                // The result is the start at 0 plus frames times the external frame length;
                // Math.Abs keeps it positive.
                endTime = Math.Abs((convstStartTimes.First() + (externalClockPeriod * (input.OversamplingRatio +
                                                            phaseDelayRegister) * numberOfFrames)));
                
            }
            else
            {
                if (numberOfFrames == 2)
                    convstStartTimes.Add(convstStartTimes.First() + samplingPeriod);

                if (numberOfFrames != 0)
                    endTime = Math.Abs((convstStartTimes.First() + (samplingPeriod * numberOfFrames)));
                else
                    endTime = Math.Abs(convstStartTimes.First() + busyTime + Math.Abs(startTime));
            }

            // Fresh lists on each call, so points never accumulate across calls.
            convst = new List<Tuple<double, double>>();
            intConvst = new List<Tuple<double, double>>();
            busy = new List<Tuple<double, double>>();
            data1 = new List<Tuple<double, double>>();
            data2 = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// Calculates CONVST diagram from start to end time.
        /// </summary>
        void CalculateConvst()
        {
            // Every trace opens with two idle points at startTime and startTime / 2, giving a flat
            // segment before time 0.
            convst.Add(new Tuple<double, double>(
            startTime,
            6));

            convst.Add(new Tuple<double, double>(
            startTime / 2,
            6));

            // Each start draws one pulse, rising at the start and falling after the pulse width.
            foreach (var convstStartTime in convstStartTimes)
            {
                convst.Add(new Tuple<double,
                    double>(
                    convstStartTime,
                    6));

                convst.Add(new Tuple<double,
                    double>(
                    convstStartTime + edgeTime,
                    7));

                // In autostandby mode the pulse stays high until 1 µs (0.000001 s) before the next
                // sampling period, instead of ending after the default width.
                if (input.AutostandbyMode)
                {
                    convst.Add(new Tuple<double,
                        double>(
                        convstStartTime + samplingPeriod - 0.000001,
                        7));

                    convst.Add(new Tuple<double,
                        double>(
                        convstStartTime + samplingPeriod - 0.000001 + edgeTime,
                        6));
                }
                else
                {
                    convst.Add(new Tuple<double,
                        double>(
                        convstStartTime + convstPulseWidth,
                        7));

                    convst.Add(new Tuple<double,
                        double>(
                        convstStartTime + convstPulseWidth + edgeTime,
                        6));
                }
            }

            // Holds the idle level out to endTime.
            convst.Add(new Tuple<double,
                    double>(
                    endTime,
                    6));
        }

        /// <summary>
        /// Calculate internal CONVST diagram from start to end time.
        /// </summary>
        void CalculateIntConvst()
        {
            intConvst.Add(new Tuple<double,
                    double>(
                    startTime,
                    8));

            intConvst.Add(new Tuple<double,
                    double>(
                    startTime / 2,
                    8));

            // Internal conversions are spaced by oversamplingTime plus osPadding steps of
            // 0.00000007812 s. Example: osPadding 0 gives 1.25 µs, so OversamplingRatio 4 with no
            // phase delay puts pulses at 0, 1.25, 2.5 and 3.75 µs.
            double frameTime = oversamplingTime + osPadding * 0.00000007812;
            foreach (var convstStartTime in convstStartTimes)
            {
                // Phase delay adds phaseDelayRegister conversions on top of the oversampled set,
                // so each frame draws their sum.
                for (int j = 0; j < phaseDelayRegister + input.OversamplingRatio; j++)
                {
                    intConvst.Add(new Tuple<double,
                        double>(
                        convstStartTime + j * frameTime,
                        8));

                    intConvst.Add(new Tuple<double,
                        double>(
                        convstStartTime + j * frameTime + edgeTime,
                        9));

                    // Each internal pulse has the CONVST pulse width chosen in Setup.
                    intConvst.Add(new Tuple<double,
                        double>(
                        convstStartTime + j * frameTime + convstPulseWidth,
                        9));

                    intConvst.Add(new Tuple<double,
                        double>(
                        convstStartTime + j * frameTime + convstPulseWidth + edgeTime,
                        8));
                }
            }

            intConvst.Add(new Tuple<double,
                    double>(
                    endTime,
                    8));
        }

        /// <summary>
        /// Sets data1 and data2 info.
        /// </summary>
        void SamplesInfo()
        {
            // Both strings are reset, so each call builds its labels from scratch.
            Data1Info = "";
            Data2Info = "";

            // Without oversampling each phase names a single sample; otherwise each label names an
            // averaged run of OversamplingRatio samples.
            if (input.OversamplingRatio.Equals(1))
            {
                Data1Info += "Phase 0uSec -> (";
                Data1Info += "S1";
                Data1Info += ")";
                Data1Info += Environment.NewLine;

                // PhaseDelayValue is multiplied by 1000000 so that the label shows microseconds.
                Data1Info += "Phase " + Convert.ToString(input.PhaseDelayValue * 1000000) + "uSec -> (";
                // The delayed sample is S(phaseDelayRegister + 1). Example: phaseDelayRegister 3
                // gives S1 and S4 for the first frame, and S5 and S8 for a second frame.
                Data1Info += "S" + Convert.ToString(phaseDelayRegister + 1);
                Data1Info += ")";

                if (numberOfFrames == 2)
                {
                    Data2Info += "Phase 0uSec -> (";
                    Data2Info += "S" + Convert.ToString(phaseDelayRegister + 2);
                    Data2Info += ")";
                    Data2Info += Environment.NewLine;

                    Data2Info += "Phase " + Convert.ToString(input.PhaseDelayValue * 1000000) + "uSec -> (";
                    Data2Info += "S" + Convert.ToString(2 * phaseDelayRegister + 2);
                    Data2Info += ")";
                }

                // Entries mirror the label indices, with 0 meaning there is no second frame;
                // phaseDelayRegister 3 with two frames gives 1, 4, 5, 8.
                ConvstSamples[0] = 1;
                if (phaseDelayRegister != 0)
                {
                    ConvstSamples[1] = phaseDelayRegister + 1;
                    ConvstSamples[2] = numberOfFrames != 2 ? 0 : (phaseDelayRegister + 2);
                    ConvstSamples[3] = numberOfFrames != 2 ? 0 : ((2 * phaseDelayRegister) + 2);
                }
                else
                {
                    // With no delay, the second entry is set to 2.
                    ConvstSamples[1] = 2;
                    ConvstSamples[2] = 0;
                }

                ConvstSamples[4] = 0;
            }
            else
            {
                // Example: OversamplingRatio 4 with phaseDelayRegister 2 averages S1..S4 and
                // S3..S6 in frame one, and S7..S10 and S9..S12 in a second frame.
                Data1Info += "Phase 0uSec -> (";
                Data1Info += "S1+.." + "S" + Convert.ToString(input.OversamplingRatio);
                Data1Info += ")/" + Convert.ToString(input.OversamplingRatio);
                Data1Info += Environment.NewLine;

                Data1Info += "Phase " + Convert.ToString(input.PhaseDelayValue * 1000000) + "uSec -> (";
                Data1Info += "S" + Convert.ToString(phaseDelayRegister + 1) + "+.." + "S" +
                             Convert.ToString(input.OversamplingRatio + phaseDelayRegister);
                Data1Info += ")/" + Convert.ToString(input.OversamplingRatio);

                if (numberOfFrames == 2)
                {
                    Data2Info += "Phase 0uSec -> (";
                    Data2Info += "S" + Convert.ToString(input.OversamplingRatio + phaseDelayRegister + 1) + "+.." +
                                 "S" + Convert.ToString(2 * input.OversamplingRatio + phaseDelayRegister);
                    Data2Info += ")/" + Convert.ToString(input.OversamplingRatio);
                    Data2Info += Environment.NewLine;

                    Data2Info += "Phase " + Convert.ToString(input.PhaseDelayValue * 1000000) + "uSec -> (";
                    Data2Info += "S" + Convert.ToString(input.OversamplingRatio + 2 * phaseDelayRegister + 1) + "+.." +
                                 "S" + Convert.ToString(2 * input.OversamplingRatio + 2 * phaseDelayRegister);
                    Data2Info += ")/" + Convert.ToString(input.OversamplingRatio);
                }

                ConvstSamples[0] = 1;
                // The same example gives 1, 6, 7, 12, 0: the first sample, the last delayed sample
                // of frame one, and the first and last samples of frame two.
                ConvstSamples[1] = input.OversamplingRatio + phaseDelayRegister;
                ConvstSamples[2] = numberOfFrames != 2
                                   ? 0
                                   : input.OversamplingRatio + phaseDelayRegister + 1;
                ConvstSamples[3] = numberOfFrames != 2
                                   ? 0
                                   : 2 * input.OversamplingRatio + 2 * phaseDelayRegister;
                ConvstSamples[4] = 0;
            }

        }

        /// <summary>
        /// Calculates BUSY diagram from start to end time.
        /// </summary>
        void CalculateBusy()
        {
            busy.Add(new Tuple<double,
                    double>(
                    startTime,
                    4));

            busy.Add(new Tuple<double,
                    double>(
                    startTime / 2,
                    4));

            // BUSY rises at each start and falls busyTime later; starts at 0 and 5 µs with a
            // busyTime of 2 µs give high spans from 0 to 2 µs and from 5 to 7 µs.
            foreach (var convstStartTime in convstStartTimes)
            {
                busy.Add(new Tuple<double,
                        double>(
                        convstStartTime,
                        4));

                busy.Add(new Tuple<double,
                        double>(
                        convstStartTime + edgeTime,
                        5));

                busy.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime,
                        5));

                busy.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime + edgeTime,
                        4));
            }
            
            busy.Add(new Tuple<double,
                double>(
                endTime,
                4));
        }

        /// <summary>
        /// Calculates data bus diagrams from start to end time.
        /// </summary>
        void CalculateData()
        {
            // data1 and data2 start on opposite levels, 1 and 3, and swap at the end of every BUSY
            // pulse, so the two traces cross once per conversion.
            data1.Add(new Tuple<double, double>(
            startTime,
            1));

            data2.Add(new Tuple<double, double>(
            startTime,
            3));

            data1.Add(new Tuple<double, double>(
            startTime / 2,
            1));

            data2.Add(new Tuple<double, double>(
            startTime / 2,
            3));

            foreach (var convstStartTime in convstStartTimes)
            {
                // The level data1 currently ends on sets the direction of the swap, so consecutive
                // frames alternate between the two branches.
                if (data1.Last().Item2 == 1)
                {
                    // The point at busyTime / 2 repeats the current level and adds no edge.
                    data1.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime / 2,
                        1));

                    data1.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime,
                        1));

                    data1.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime + edgeTime,
                        3));

                    data2.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime / 2,
                        3));

                    data2.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime,
                        3));

                    data2.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime + edgeTime,
                        1));
                }
                else
                {
                    data1.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime / 2,
                        3));

                    data1.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime,
                        3));

                    data1.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime + edgeTime,
                        1));

                    data2.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime / 2,
                        1));

                    data2.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime,
                        1));

                    data2.Add(new Tuple<double,
                        double>(
                        convstStartTime + busyTime + edgeTime,
                        3));
                }
            }

            // Both traces are held at their last level out to endTime.
            data1.Add(new Tuple<double,
                    double>(
                    endTime,
                    data1.Last().Item2));

            data2.Add(new Tuple<double,
                    double>(
                    endTime,
                    data2.Last().Item2));
        }

        void CalculateConvstSignalsExternalClock()
        {
            // Both CONVST traces start idle at startTime and startTime / 2, then each frame draws
            // one pulse per external clock period.
            convst.Add(new Tuple<double,
                double>(
                startTime,
                6));

            convst.Add(new Tuple<double,
                double>(
                startTime / 2,
                6));

            intConvst.Add(new Tuple<double,
                double>(
                startTime,
                8));

            intConvst.Add(new Tuple<double,
                double>(
                startTime / 2,
                8));

            foreach (var item in convstStartTimes)
            {
                // Draws phaseDelayRegister + OversamplingRatio periods per frame, matching the
                // frame length Setup used for endTime.
                for (int j = 0; j < phaseDelayRegister + input.OversamplingRatio; j++)
                {
                    // 2 * j * externalClockPeriod / 2 equals j clock periods after the frame
                    // start.
                    convst.Add(new Tuple<double, double>(
                                        item + 2 * j * externalClockPeriod / 2,
                                        6));

                    convst.Add(new Tuple<double, double>(
                                        item + 2 * j * externalClockPeriod / 2 + edgeTime,
                                        7));

                    // In autostandby mode the last pulse of a frame stays high until 1 µs before
                    // the frame ends. Example: with a 4 µs period and four periods, the last pulse
                    // rises at 12 µs and falls at 15 µs instead of 14 µs.
                    if (input.AutostandbyMode && j == (phaseDelayRegister + input.OversamplingRatio) - 1)
                    {
                        convst.Add(new Tuple<double,
                            double>(
                            item + 2 * (j + 1) * externalClockPeriod / 2 - 0.000001,
                            7));

                        convst.Add(new Tuple<double,
                            double>(
                            item + 2 * (j + 1) * externalClockPeriod / 2 - 0.000001 + edgeTime,
                            6));
                    }
                    else
                    {
                        // Otherwise each pulse is high for half a clock period.
                        convst.Add(new Tuple<double,
                            double>(
                            item + 2 * j * externalClockPeriod / 2 + externalClockPeriod / 2,
                            7));

                        convst.Add(new Tuple<double,
                            double>(
                            item + 2 * j * externalClockPeriod / 2 + externalClockPeriod / 2 + edgeTime,
                            6));
                    }

                    // Internal CONVST copies each half-period pulse without the autostandby
                    // extension.
                    intConvst.Add(new Tuple<double,
                        double>(
                        item + 2 * j * externalClockPeriod / 2,
                        8));

                    intConvst.Add(new Tuple<double,
                        double>(
                        item + 2 * j * externalClockPeriod / 2 + edgeTime,
                        9));

                    intConvst.Add(new Tuple<double,
                        double>(
                        item + 2 * j * externalClockPeriod / 2 + externalClockPeriod / 2,
                        9));

                    intConvst.Add(new Tuple<double,
                        double>(
                        item + 2 * j * externalClockPeriod / 2 + externalClockPeriod / 2 + edgeTime,
                        8));
                }
            }

            convst.Add(new Tuple<double,
                    double>(
                    endTime,
                    6));

            intConvst.Add(new Tuple<double,
                    double>(
                    endTime,
                    8));
        }
    }
}

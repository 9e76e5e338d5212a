/*
 * Builds the point lists for the AD4858 timing-diagram plot, where each signal is a list of (time
 * in seconds, y-value) tuples and paired points one edge time apart draw a vertical transition.
 * Calculate runs Setup first, which derives the plot window and the start time of each frame from
 * the CONVST frequency, oversampling ratio and phase-delay register. The CONVST, BUSY and data
 * builders then all walk those same frame starts. Sample-window labels are added only when
 * phase-delay calibration is on. Working state lives in instance fields that each call overwrites,
 * so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    //Class that calculates output values for timing diagram plot 
    internal class TimingDiagramAd4858 : ITimingDiagram
    {
        private TimingDiagramOutputs output;
        private ConfigInputs input;
        private double busyTime;
        private double convstPulseWidth;
        private double conversionTime;
        private double startTime;
        private double endTime;
        private List<double> convstStartTimes;
        private double samplingPeriod;
        private double edgeTime;
        private int numberOfFrames;
        private double externalClockPeriod;
        private int phaseDelayRegister;

        private string Data1Info;
        private string Data2Info;
        /// <summary>
        /// Allocated once per instance and handed to every output this object returns; SamplesInfo
        /// writes only indices 0 to 4.
        /// </summary>
        private int[] ConvstSamples = new int[10];

        private List<Tuple<double, double>> convst;
        private List<Tuple<double, double>> intConvst;
        private List<Tuple<double, double>> busy;
        private List<Tuple<double, double>> data1;
        private List<Tuple<double, double>> data2;

        /// <summary>
        /// Setup must run first because it creates the lists and frame start times the builders
        /// append to; busyTime sets the width of the first frame's BUSY pulse only. The input
        /// reference is dropped before returning, while the output keeps the lists built here.
        /// </summary>
        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {
            input = _configInputs;
            busyTime = _busyTime;

            output = new TimingDiagramOutputs();
            Setup();
            CalculateConvst();
            CalculateBusy();
            CalculateData();
            // Data1Info, Data2Info and ConvstSamples are written only by SamplesInfo, so without
            // calibration the output gets whatever these fields already hold.
            if (input.PhaseDelayCalibration) SamplesInfo();

            output.Convst = convst;
            output.InternalConvst = intConvst;
            output.Busy = busy;
            output.Data1 = data1;
            output.Data2 = data2;
            output.Data1Info = Data1Info;
            output.Data2Info = Data2Info;
            output.ConvstSamples = ConvstSamples;
            output.Valid = true;

            input = null;
            return output;
        }

        /// <summary>
        /// Worked example, external clock at 1 MHz, OSR 4, no phase delay, 2 frames: period 1 µs,
        /// startTime = -8 µs / 9 ≈ -0.89 µs, frame starts 0 and 4 µs, endTime 8 µs.
        /// </summary>
        private void Setup()
        {
            numberOfFrames = input.TimingDiagramNumberOfFrames;
            convstPulseWidth = ConstantsAd4858.convstDefaultWidth;
            conversionTime = 6.65e-7;
            samplingPeriod = 1 / input.CnvstFrequency;
            edgeTime = 1e-9;
            externalClockPeriod = 1 / input.CnvstFrequency;
            // The register adds that many extra CONVST periods to the first frame, and only while
            // calibration is on.
            phaseDelayRegister = input.PhaseDelayCalibration ? input.PhaseDelayRegister : 0;

            // The window opens a ninth of the drawn span before zero; with the internal clock that
            // span is one sampling period per frame instead of OSR plus register periods.
            startTime = input.OsClockExternal
                ? -(externalClockPeriod * (input.OversamplingRatio + phaseDelayRegister) * numberOfFrames) * 1.0 / 9.0
                : -(samplingPeriod * numberOfFrames) * 1.0 / 9.0;

            convstStartTimes = new List<double>();
            convstStartTimes.Add(0);
            // Any frame count other than 1 gives exactly two frames; the second starts after the
            // first frame's OSR plus register periods.
            if (numberOfFrames != 1)
                convstStartTimes.Add(convstStartTimes.First() + externalClockPeriod * (input.OversamplingRatio + phaseDelayRegister));

            // The end covers the first frame, plus OSR more periods when a second frame is drawn.
            if (numberOfFrames == 1)
                endTime = Math.Abs(convstStartTimes.First() + externalClockPeriod * (input.OversamplingRatio + phaseDelayRegister));
            else
                endTime = Math.Abs(convstStartTimes.First() + externalClockPeriod * (input.OversamplingRatio + phaseDelayRegister) +
                              (externalClockPeriod * input.OversamplingRatio));

            convst = new List<Tuple<double, double>>();
            intConvst = new List<Tuple<double, double>>();
            busy = new List<Tuple<double, double>>();
            data1 = new List<Tuple<double, double>>();
            data2 = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// CONVST is drawn at y 6 when low and 7 when high, starting low at startTime and
        /// startTime/2. The first frame (start 0) gets OSR plus register pulses and later frames
        /// OSR pulses, so the frames' pulses run back to back.
        /// </summary>
        private void CalculateConvst()
        {
            convst.Add(new Tuple<double, double>(startTime, 6));
            convst.Add(new Tuple<double, double>(startTime / 2, 6));

            foreach (var item in convstStartTimes)
            {
                var convstPulses = item == 0 ? phaseDelayRegister + input.OversamplingRatio : input.OversamplingRatio;

                for (var i = 0; i < convstPulses; i++)
                {
                    convst.Add(new Tuple<double, double>(item + i * externalClockPeriod, 6));
                    convst.Add(new Tuple<double, double>(item + i * externalClockPeriod + edgeTime, 7));

                    // In nap mode the last pulse of each frame stays high until 750 ns before the
                    // next period edge; at 1 MHz a pulse rising at t falls at t + 250 ns. Every
                    // other pulse lasts convstPulseWidth.
                    if (input.NapMode && i == convstPulses - 1)
                    {
                        convst.Add(new Tuple<double, double>(item + (i + 1) * externalClockPeriod - 750e-9, 7));
                        convst.Add(new Tuple<double, double>(item + (i + 1) * externalClockPeriod - 750e-9 + edgeTime, 6));
                    }
                    else
                    {
                        convst.Add(new Tuple<double, double>(item + i * externalClockPeriod + convstPulseWidth, 7));
                        convst.Add(new Tuple<double, double>(item + i * externalClockPeriod + convstPulseWidth + edgeTime, 6));
                    }
                }
            }
            // The trace is held low to the end of the window.
            convst.Add(new Tuple<double, double>(endTime, 6));
        }

        /// <summary>
        /// Labels which CONVST samples are averaged for phase 0 and for the calibrated phase. E.g.
        /// OSR 4, register 2, two frames: Data1Info lists S1..S4 and S3..S6 over 4, Data2Info
        /// S5..S8 and S7..S10 over 4. With OSR 1 both strings stay empty.
        /// </summary>
        private void SamplesInfo() 
        {
            Data1Info = "";
            Data2Info = "";

            if (input.OversamplingRatio > 1 && input.PhaseDelayCalibration)
            {
                Data1Info += "Phase 0uSec -> (";
                Data1Info += "S1+..S" + Convert.ToString(input.OversamplingRatio);
                Data1Info += ")/" + Convert.ToString(input.OversamplingRatio);
                Data1Info += Environment.NewLine;
                Data1Info += "Phase " + Convert.ToString(input.PhaseDelayValue * 1e6) + "uSec -> (";
                Data1Info += "S" + Convert.ToString(phaseDelayRegister + 1) + "+..S" + Convert.ToString(input.OversamplingRatio + phaseDelayRegister);
                Data1Info += ")/" + Convert.ToString(input.OversamplingRatio);
                if (numberOfFrames == 2)
                {
                    Data2Info += "Phase 0uSec -> (";
                    Data2Info += "S" + Convert.ToString(input.OversamplingRatio + 1) + "+..S" + Convert.ToString(2 * input.OversamplingRatio);
                    Data2Info += ")/" + Convert.ToString(input.OversamplingRatio);
                    Data2Info += Environment.NewLine;
                    Data2Info += "Phase " + Convert.ToString(input.PhaseDelayValue * 1e6) + "uSec -> (";
                    Data2Info += "S" + Convert.ToString(input.OversamplingRatio + phaseDelayRegister+1) + "+..S" + Convert.ToString(2 * input.OversamplingRatio + phaseDelayRegister);
                    Data2Info += ")/" + Convert.ToString(input.OversamplingRatio);
                }
            }

            // Stores the first and last sample number of each frame's window; for the example
            // above this gives 1, 6, 7, 10, 0, and for one frame entries 2 and 3 are 0.
            ConvstSamples[0] = 1;
            ConvstSamples[1] = input.OversamplingRatio + phaseDelayRegister;
            ConvstSamples[2] = numberOfFrames == 2 ? input.OversamplingRatio + phaseDelayRegister + 1 : 0;
            ConvstSamples[3] = numberOfFrames == 2 ? 2 * input.OversamplingRatio + phaseDelayRegister : 0;
            ConvstSamples[4] = 0;
        }

        /// <summary>
        /// BUSY is drawn at y 4 low and 5 high and rises one edge time after each frame start. The
        /// first pulse lasts busyTime; later pulses last (OSR − 1) / CNVST frequency + 665 ns, e.g.
        /// 3.665 µs at OSR 4 and 1 MHz.
        /// </summary>
        private void CalculateBusy()
        {
            busy.Add(new Tuple<double, double>(startTime, 4));
            busy.Add(new Tuple<double, double>(startTime / 2, 4));

            foreach (var item in convstStartTimes)
            {
                var busyStartTime = item == 0 ? busyTime : (input.OversamplingRatio - 1) / input.CnvstFrequency + 6.65e-7;
                busy.Add(new Tuple<double, double>(item, 4));
                busy.Add(new Tuple<double, double>(item + edgeTime, 5));
                busy.Add(new Tuple<double, double>(item + busyStartTime, 5));
                busy.Add(new Tuple<double, double>(item + busyStartTime + edgeTime, 4));
            }
            busy.Add(new Tuple<double, double>(endTime, 4));
        }

        /// <summary>
        /// The two data traces sit at y 1 and 3 and swap levels where BUSY falls, marking a new
        /// result; the point at half the busy time repeats the current level.
        /// </summary>
        private void CalculateData()
        {
            data1.Add(new Tuple<double, double>(startTime, 1));
            data2.Add(new Tuple<double, double>(startTime, 3));
            data1.Add(new Tuple<double, double>(startTime / 2, 1));
            data2.Add(new Tuple<double, double>(startTime / 2, 3));

            foreach (var item in convstStartTimes)
            {
                var busyStartTime = item == 0 ? busyTime : (input.OversamplingRatio - 1) / input.CnvstFrequency + 6.65e-7;
                
                // Branching on data1's current level makes successive frames alternate: with two
                // frames data1 goes 1 to 3 then 3 to 1, and data2 the reverse.
                if (data1.Last().Item2 == 1)
                {
                    data1.Add(new Tuple<double, double>(item + busyStartTime/2, 1));
                    data1.Add(new Tuple<double, double>(item + busyStartTime, 1));
                    data1.Add(new Tuple<double, double>(item + busyStartTime + edgeTime, 3));
                    data2.Add(new Tuple<double, double>(item + busyStartTime/2, 3));
                    data2.Add(new Tuple<double, double>(item + busyStartTime, 3));
                    data2.Add(new Tuple<double, double>(item + busyStartTime + edgeTime, 1));
                }
                else
                {
                    data1.Add(new Tuple<double, double>(item + busyStartTime/2, 3));
                    data1.Add(new Tuple<double, double>(item + busyStartTime, 3));
                    data1.Add(new Tuple<double, double>(item + busyStartTime + edgeTime, 1));
                    data2.Add(new Tuple<double, double>(item + busyStartTime/2, 1));
                    data2.Add(new Tuple<double, double>(item + busyStartTime, 1));
                    data2.Add(new Tuple<double, double>(item + busyStartTime + edgeTime, 3));
                }
            }
            // Both traces hold their last level out to the end of the window.
            data1.Add(new Tuple<double, double>(endTime, data1.Last().Item2));
            data2.Add(new Tuple<double, double>(endTime, data2.Last().Item2));
        }
    }
}

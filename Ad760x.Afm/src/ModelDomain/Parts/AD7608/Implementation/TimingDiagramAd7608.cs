/*
 * Builds piecewise-linear timing-diagram traces as lists of (time, level) points: CONVST, the
 * internal conversion strobes, BUSY, and two data lines that are always opposite. Calculate stores
 * the inputs and the caller's busy time in fields. Setup then derives the time window and the
 * start time of each frame and creates empty trace lists. The four Calculate* steps fill those
 * lists in time order, and the lists are then attached to the output. CONVST switches between
 * levels 6 and 7, the internal strobes between 8 and 9, and BUSY between 4 and 5, while both data
 * lines use levels 1 and 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    internal class TimingDiagramAd7608 : ITimingDiagram
    {
        private TimingDiagramOutputs output;
        private ConfigInputs input;
        private double busyTime;
        private double oversamplingTime;
        private double convstPulseWidth;
        private double conversionTime;
        private double startTime;
        private double endTime;
        private List<double> convstStartTimes;
        private double samplingPeriod;
        /// <summary>
        /// 1 ns: each change of level is drawn as two points this far apart instead of as a
        /// vertical step.
        /// </summary>
        private double edgeTime;
        private int numberOfFrames;

        /// <summary>
        /// Each tuple is (time in seconds, level).
        /// </summary>
        private List<System.Tuple<double, double>> convst;
        private List<System.Tuple<double, double>> intConvst;
        private List<System.Tuple<double, double>> busy;
        private List<System.Tuple<double, double>> data1;
        private List<System.Tuple<double, double>> data2;

        /// <summary>
        /// busyTime is supplied by the caller; it sets the width of BUSY and the moment the data
        /// lines change.
        /// </summary>
        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {
            input = _configInputs;
            busyTime = _busyTime;

            output = new TimingDiagramOutputs();

            Setup();

            CalculateConvst();
            CalculateIntConvst();
            CalculateBusy();
            CalculateData();

            output.Convst = convst;
            output.InternalConvst = intConvst;
            output.Busy = busy;
            output.Data1 = data1;
            output.Data2 = data2;

            output.Valid = true;

            input = null;  // Released

            return output;
        }

        private void Setup()
        {
            numberOfFrames = input.TimingDiagramNumberOfFrames;
            oversamplingTime = 5E-6;
            convstPulseWidth = 5e-7;
            conversionTime = 4E-6;
            samplingPeriod = 1 / input.CnvstFrequency;
            edgeTime = 1E-9;

            // With frames, the window opens one ninth of the shown frames' length before the first
            // CONVST; with zero frames it opens busyTime / 8 early. For example, 100 kHz with 2
            // frames gives samplingPeriod = 10 µs and startTime ≈ −2.22 µs.
            if (numberOfFrames != 0)
                startTime = -(samplingPeriod * numberOfFrames) * 1 / 9.0;
            else
                startTime = -(busyTime) / 8;

            convstStartTimes = new List<double>();
            convstStartTimes.Add(0);

            // Only a count of exactly 2 adds a second CONVST one sampling period later; any other
            // count keeps a single pulse.
            if (numberOfFrames == 2)
                convstStartTimes.Add(convstStartTimes.First() + samplingPeriod);

            // The window ends after all frames, or with zero frames after the busy time plus the
            // lead-in; 2 frames at 100 kHz end at 20 µs.
            if (numberOfFrames != 0)
                endTime = Math.Abs(convstStartTimes.First() + samplingPeriod * numberOfFrames);
            else
                endTime = Math.Abs(convstStartTimes.First() + busyTime + Math.Abs(startTime));

            convst = new List<System.Tuple<double, double>>();
            intConvst = new List<System.Tuple<double, double>>();
            busy = new List<System.Tuple<double, double>>();
            data1 = new List<System.Tuple<double, double>>();
            data2 = new List<System.Tuple<double, double>>();
        }

        private void CalculateConvst()
        {
            // Every trace begins with two flat points, at startTime and halfway to zero, before
            // its first transition.
            convst.Add(new Tuple<double, double>(startTime, 6));
            convst.Add(new Tuple<double, double>(startTime / 2, 6));

            // Each CONVST pulse rises at its start time, stays at level 7 for convstPulseWidth
            // (0.5 µs), and then falls back.
            foreach (double start in convstStartTimes)
            {
                convst.Add(new Tuple<double, double>(start, 6));
                convst.Add(new Tuple<double, double>(start + edgeTime, 7));
                convst.Add(new Tuple<double, double>(start + convstPulseWidth, 7));
                convst.Add(new Tuple<double, double>(start + convstPulseWidth + edgeTime, 6));
            }

            convst.Add(new Tuple<double, double>(endTime, 6));
        }

        private void CalculateIntConvst()
        {
            intConvst.Add(new Tuple<double, double>(startTime, 8));
            intConvst.Add(new Tuple<double, double>(startTime / 2, 8));

            // Each CONVST produces OversamplingRatio internal strobes spaced oversamplingTime (5
            // µs) apart and each conversionTime (4 µs) long, so a ratio of 4 puts them at 0, 5, 10
            // and 15 µs.
            foreach (double start in convstStartTimes)
                for (int i = 0; i < input.OversamplingRatio; i++)
                {
                    intConvst.Add(new Tuple<double, double>(start + i * oversamplingTime, 8));
                    intConvst.Add(new Tuple<double, double>(start + i * oversamplingTime + edgeTime, 9));
                    intConvst.Add(new Tuple<double, double>(start + i * oversamplingTime + conversionTime, 9));
                    intConvst.Add(new Tuple<double, double>(start + i * oversamplingTime + conversionTime + edgeTime, 8));
                }

            intConvst.Add(new Tuple<double, double>(endTime, 8));
        }

        private void CalculateBusy()
        {
            busy.Add(new Tuple<double, double>(startTime, 4));
            busy.Add(new Tuple<double, double>(startTime / 2, 4));

            // BUSY is high from each CONVST until busyTime has passed.
            foreach (double start in convstStartTimes)
            {
                busy.Add(new Tuple<double, double>(start, 4));
                busy.Add(new Tuple<double, double>(start + edgeTime, 5));
                busy.Add(new Tuple<double, double>(start + busyTime, 5));
                busy.Add(new Tuple<double, double>(start + busyTime + edgeTime, 4));
            }

            busy.Add(new Tuple<double, double>(endTime, 4));
        }

        private void CalculateData()
        {
            data1.Add(new Tuple<double, double>(startTime, 1));
            data2.Add(new Tuple<double, double>(startTime, 3));
            data1.Add(new Tuple<double, double>(startTime / 2, 1));
            data2.Add(new Tuple<double, double>(startTime / 2, 3));

            // At the end of each busy period the data lines swap: the branch reads data1's last
            // level and toggles both lines, which keeps data2 opposite to data1.
            foreach (double start in convstStartTimes)
            {
                if (data1.Last().Item2 == 1)
                {
                    data1.Add(new Tuple<double, double>(start + busyTime, 1));
                    data1.Add(new Tuple<double, double>(start + busyTime + edgeTime, 3));
                    data2.Add(new Tuple<double, double>(start + busyTime, 3));
                    data2.Add(new Tuple<double, double>(start + busyTime + edgeTime, 1));
                }
                else
                {
                    data1.Add(new Tuple<double, double>(start + busyTime, 3));
                    data1.Add(new Tuple<double, double>(start + busyTime + edgeTime, 1));
                    data2.Add(new Tuple<double, double>(start + busyTime, 1));
                    data2.Add(new Tuple<double, double>(start + busyTime + edgeTime, 3));
                }
            }

            // The final points hold each line's last level out to endTime.
            data1.Add(new Tuple<double, double>(endTime, data1.Last().Item2));
            data2.Add(new Tuple<double, double>(endTime, data2.Last().Item2));
        }
    }
}

/*
 * Builds the point lists for a timing diagram of the conversion cycle. The traces are the external
 * CONVST pulse, the internal conversion pulses (one per oversampling step), the BUSY pulse, and
 * two data lines that swap level when each busy pulse ends. Calculate stores the configuration and
 * busy time in fields, and Setup derives the visible time window and the start time of each drawn
 * conversion. The four trace builders then append points whose square edges rise or fall over 1
 * ns. The filled lists go to the output object, which is marked valid, and the input reference is
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    internal class TimingDiagramAd7606 : ITimingDiagram
    {
        private TimingDiagramOutputs output;
        /// <summary>
        /// Held only for the length of one Calculate call and set to null before it returns; the
        /// private helpers read it and are only called from Calculate.
        /// </summary>
        private ConfigInputs input;
        /// <summary>
        /// Busy pulse length supplied by the caller; it sets where BUSY falls and where the data
        /// lines swap, and it sizes the time window when no frames are drawn.
        /// </summary>
        private double busyTime;
        private double oversamplingTime;
        private double convstPulseWidth;
        private double conversionTime;
        private double startTime;
        private double endTime;
        /// <summary>
        /// Start time of each drawn conversion. It holds just 0 for a single frame or none, and
        /// adds one sampling period later when two frames are drawn.
        /// </summary>
        private List<double> convstStartTimes;
        private double samplingPeriod;
        /// <summary>
        /// Every transition is spread over this interval so each edge is a steep slope rather than
        /// two points at the same time.
        /// </summary>
        private double edgeTime;
        private int numberOfFrames;

        /// <summary>
        /// Each trace is a list of (time, plot level) points. Every trace uses its own pair of
        /// levels (data 1 and 3, BUSY 4 and 5, CONVST 6 and 7, internal conversion 8 and 9), so the
        /// traces stack without overlapping.
        /// </summary>
        private List<Tuple<double, double>> convst;
        private List<Tuple<double, double>> intConvst;
        private List<Tuple<double, double>> busy;
        private List<Tuple<double, double>> data1;
        private List<Tuple<double, double>> data2;

        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {
            input = _configInputs;
            busyTime = _busyTime;
            
            output = new TimingDiagramOutputs();
            
            // Setup must run first. Every trace builder reads startTime, endTime and
            // convstStartTimes, and appends to the lists Setup allocates.
            this.Setup();
            
            this.CalculateConvst();
            this.CalculateIntConvst();
            this.CalculateBusy();
            this.CalculateData();
            
            output.Convst = convst;
            output.InternalConvst = intConvst;
            output.Busy = busy;
            output.Data1 = data1;
            output.Data2 = data2;
            
            output.Valid = true;
            input = null;
            return output;
        }

        private void Setup()
        {
            numberOfFrames = input.TimingDiagramNumberOfFrames;
            
            oversamplingTime = 5e-6;
            convstPulseWidth = 500e-9;
            conversionTime = 4e-6;
            // With two frames at a 100 kHz CnvstFrequency, samplingPeriod is 10 µs and startTime
            // is −10e−6·2/9 ≈ −2.22 µs. convstStartTimes is then {0, 10 µs} and endTime is 20 µs.
            samplingPeriod = 1.0 / input.CnvstFrequency;
            edgeTime = 1e-9;
            
            // If N_Frames = 0, then no data frame is included.
            if (numberOfFrames != 0)
                startTime = -samplingPeriod * numberOfFrames * (1.0 / 9.0);
            else
                startTime = -busyTime/8.0;

            convstStartTimes = new List<double>();
            convstStartTimes.Add(0.0);
            // Only a frame count of exactly 2 adds a second conversion; any other count keeps the
            // single start at 0.
            if (numberOfFrames == 2) convstStartTimes.Add(convstStartTimes.First() + samplingPeriod);
            
            // With no frames and a 4 µs busy time, startTime is −0.5 µs and endTime is 0 + 4 + 0.5
            // = 4.5 µs. The window therefore shows one busy pulse with an equal margin on each
            // side.
            if (numberOfFrames != 0)
                endTime = Math.Abs(convstStartTimes.First() + samplingPeriod * numberOfFrames);
            else
                endTime = Math.Abs(convstStartTimes.First() + busyTime + Math.Abs(startTime));

            convst = new List<Tuple<double, double>>();
            intConvst = new List<Tuple<double, double>>();
            busy = new List<Tuple<double, double>>();
            data1 = new List<Tuple<double, double>>();
            data2 = new List<Tuple<double, double>>();
        }

        private void CalculateConvst()
        {
            convst.Add(new Tuple<double, double>(startTime, 6.0));
            convst.Add(new Tuple<double, double>(startTime / 2.0, 6.0)); // Extra point to extend chopped off beginning line.
            // For each conversion, four points draw a rectangle: low at the start, high one edge
            // later, high until the 500 ns pulse width ends, then low again.
            foreach (double convstStartTime in convstStartTimes)
            {
                convst.Add(new Tuple<double, double>(convstStartTime, 6.0));
                convst.Add(new Tuple<double, double>(convstStartTime + edgeTime, 7.0));
                convst.Add(new Tuple<double, double>(convstStartTime + convstPulseWidth, 7.0));
                convst.Add(new Tuple<double, double>(convstStartTime + convstPulseWidth + edgeTime, 6.0));
            }

            // The closing point holds the low level out to the window end.
            convst.Add(new Tuple<double, double>(endTime, 6.0));
        }

        private void CalculateIntConvst()
        {
            intConvst.Add(new Tuple<double, double>(startTime, 8.0));
            intConvst.Add(new Tuple<double, double>(startTime / 2.0, 8.0)); // Extra point to extend chopped off beginning line.
            foreach (double convstStartTime in convstStartTimes)
            {
                // Each oversampling step produces one pulse, high for 4 µs out of every 5 µs step.
                // With OversamplingRatio 4 and one frame, pulses begin at 0, 5, 10 and 15 µs.
                for (int i = 0; i < input.OversamplingRatio; ++i)
                {
                    intConvst.Add(new Tuple<double, double>(convstStartTime + i * oversamplingTime, 8.0));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + i * oversamplingTime + edgeTime, 9.0));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + i * oversamplingTime + conversionTime, 9.0));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + i * oversamplingTime + conversionTime + edgeTime, 8.0));
                }
            }
            
            intConvst.Add(new Tuple<double, double>(endTime, 8.0));
        }

        private void CalculateBusy()
        {
            busy.Add(new Tuple<double, double>(startTime, 4.0));
            busy.Add(new Tuple<double, double>(startTime / 2.0, 4.0)); // Extra point to extend chopped off beginning line.
            foreach (var convstStartTime in convstStartTimes)
            {
                busy.Add(new Tuple<double, double>(convstStartTime, 4.0));
                busy.Add(new Tuple<double, double>(convstStartTime + edgeTime, 5.0));
                // BUSY stays high for the caller's busyTime from each conversion start, not for
                // the fixed conversionTime used by the internal pulses.
                busy.Add(new Tuple<double, double>(convstStartTime + busyTime, 5.0));
                busy.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 4.0));
            }

            busy.Add(new Tuple<double, double>(endTime, 4.0));
        }

        private void CalculateData()
        {
            data1.Add(new Tuple<double, double>(startTime, 1.0));
            data1.Add(new Tuple<double, double>(startTime / 2.0, 1.0)); // Extra point to extend chopped off beginning line.
            data2.Add(new Tuple<double, double>(startTime, 3.0));
            data2.Add(new Tuple<double, double>(startTime / 2.0, 3.0)); // Extra point to extend chopped off beginning line.

            // data1 starts low and data2 starts high, and they cross at the end of each busy
            // pulse. With two frames, data1 rises to 3 after the first busy pulse and returns to 1
            // after the second, while data2 does the opposite.
            foreach (double convstStartTime in convstStartTimes)
            {
                data1.Add(new Tuple<double, double>(convstStartTime, data1.Last().Item2));
                // The point just added holds the previous level, so the data lines swap levels on
                // each conversion.
                if (data1.Last().Item2 == 1.0)
                {
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime, 1.0));
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 3.0));
                    
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime, 3.0));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 1.0));
                }
                else
                {
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime, 3.0));
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 1.0));
                    
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime, 1.0));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 3.0));
                }
            }

            // The final points carry each line's last level out to the window end.
            data1.Add(new Tuple<double, double>(endTime, data1.Last().Item2));
            data2.Add(new Tuple<double, double>(endTime, data2.Last().Item2));
        }
    }
}

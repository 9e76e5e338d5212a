/*
 * Builds the plot points for a timing diagram of one or two conversion frames: the external CNVST
 * pulse, an internal conversion pulse for each oversample, the BUSY signal and two complementary
 * data-bus traces. Calculate stores the inputs in fields. Setup must run first, because it fixes
 * the time window, the frame start times and the empty point lists that the four trace builders
 * then fill. Each trace is a step waveform drawn on its own pair of vertical levels (data 1 and 3,
 * BUSY 4 and 5, CNVST 6 and 7, internal CNVST 8 and 9), so the traces stack without overlapping.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using System;
using ITimingDiagram = Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common.ITimingDiagram;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    internal class TimingDiagramAd7609 : ITimingDiagram
    {
        //Inputs/outputs
        TimingDiagramOutputs output;
        ConfigInputs input;

        //Calculation variables        
        double busyTime;
        double oversamplingTime;
        double convstPulseWidth;
        double conversionTime;

        double startTime;
        double endTime;
        List<double> convstStartTimes;
        double samplingPeriod;
        double edgeTime;
        int numberOfFrames;
     

        //Plot points
        List<Tuple<double, double>> convst;
        List<Tuple<double, double>> intConvst;
        List<Tuple<double, double>> busy;
        List<Tuple<double, double>> data1;
        List<Tuple<double, double>> data2;

        /// <summary>
        /// The busy time comes from the caller and sets both the BUSY pulse width and the moment
        /// the data traces switch.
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
            input = null;

            return output;
        }

        private void Setup()
        {
            numberOfFrames = input.TimingDiagramNumberOfFrames;
            oversamplingTime = 5 * Math.Pow(10, -6);
            convstPulseWidth = 5 * Math.Pow(10, -7);
            conversionTime = 4 * Math.Pow(10, -6);
            samplingPeriod = 1 / input.CnvstFrequency;
            edgeTime = 1 * Math.Pow(10, -9);

            // When frames are set, a short lead-in of one ninth of the frames' span is shown
            // before time 0, e.g. at 200 kHz with one frame, 5 µs / 9 ≈ 0.56 µs; with zero frames
            // the view is sized from the busy time instead and starts busyTime/8 early.
            if (numberOfFrames != 0) startTime = -1 * samplingPeriod * numberOfFrames * (1d/9d); else startTime = -1 * busyTime / 8;

            convstStartTimes = new List<double>();
            convstStartTimes.Add(0);
            // Only a value of 2 adds a second CNVST start one sampling period later; every other
            // value draws a single start at 0.
            if (numberOfFrames == 2) convstStartTimes.Add(convstStartTimes.First() + samplingPeriod);
            // The window ends after the frames' total span (5 µs per frame at 200 kHz), or, with
            // zero frames, after the busy time plus the lead-in.
            if (numberOfFrames != 0) endTime = Math.Abs(convstStartTimes.First() + (samplingPeriod * numberOfFrames)); else endTime = Math.Abs(convstStartTimes.First() + busyTime + Math.Abs(startTime));

            convst = new List<Tuple<double, double>>();
            intConvst = new List<Tuple<double, double>>();
            busy = new List<Tuple<double, double>>();
            data1 = new List<Tuple<double, double>>();
            data2 = new List<Tuple<double, double>>();
        }

        void CalculateConvst()
        {
            // Each trace begins with two idle points before time 0, so the plot shows a flat level
            // ahead of the first edge.
            convst.Add(new Tuple<double, double>(startTime, 6)); 
            convst.Add(new Tuple<double, double>(startTime / 2, 6));

            foreach (double convstStartTime in convstStartTimes)
            {
                convst.Add(new Tuple<double, double>(convstStartTime, 6));
                // Edges are drawn 1 ns wide, so each transition is a near-vertical step between
                // two distinct points.
                convst.Add(new Tuple<double, double>(convstStartTime + edgeTime, 7));
                convst.Add(new Tuple<double, double>(convstStartTime + convstPulseWidth, 7));
                convst.Add(new Tuple<double, double>(convstStartTime + convstPulseWidth + edgeTime, 6));
            }

            convst.Add(new Tuple<double, double>(endTime, 6));
        }

        void CalculateIntConvst()
        {
            intConvst.Add(new Tuple<double, double>(startTime, 8));
            intConvst.Add(new Tuple<double, double>(startTime / 2, 8));

            foreach (double convstStartTime in convstStartTimes)
            {
                // Draws one 4 µs internal pulse per oversample, each starting 5 µs after the
                // previous one; with a ratio of 4 the last pulse starts at 15 µs and ends at 19
                // µs.
                for (int m = 0; m < input.OversamplingRatio; m++)
                {
                    intConvst.Add(new Tuple<double, double>(convstStartTime + (m * oversamplingTime), 8));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + (m * oversamplingTime) + edgeTime, 9));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + (m * oversamplingTime) + conversionTime, 9));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + (m * oversamplingTime) + conversionTime + edgeTime, 8));
                }
            }

            intConvst.Add(new Tuple<double, double>(endTime, 8));
        }

        void CalculateBusy()
        {
            busy.Add(new Tuple<double, double>(startTime, 4));
            busy.Add(new Tuple<double, double>(startTime / 2, 4));

            foreach (double convstStartTime in convstStartTimes)
            {
                busy.Add(new Tuple<double, double>(convstStartTime, 4));
                busy.Add(new Tuple<double, double>(convstStartTime + edgeTime, 5));
                // BUSY stays high for the supplied busy time after each CNVST start.
                busy.Add(new Tuple<double, double>(convstStartTime + busyTime, 5));
                busy.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 4));
            }

            busy.Add(new Tuple<double, double>(endTime, 4));
        }

        void CalculateData()
        {
            data1.Add(new Tuple<double, double>(startTime, 1)); 
            data2.Add(new Tuple<double, double>(startTime, 3));

            data1.Add(new Tuple<double, double>(startTime / 2, 1));
            data2.Add(new Tuple<double, double>(startTime / 2, 3));
            
            foreach (double convstStartTime in convstStartTimes)
            {
                // The data traces toggle at each BUSY falling edge, and the level last added to
                // data1 decides the direction; with two frames the second frame switches them
                // back, and data2 always takes the opposite level.
                if (data1.Last().Item2 == 1.0)
                {
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime, 1));
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 3));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime, 3));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 1));
                }
                else
                {
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime, 3));
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 1));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime, 1));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 3));
                }
            }

            // The final points hold each data trace at its last level until the end of the window.
            data1.Add(new Tuple<double, double>(endTime, data1.Last().Item2));
            data2.Add(new Tuple<double, double>(endTime, data2.Last().Item2));
        }
    }
}

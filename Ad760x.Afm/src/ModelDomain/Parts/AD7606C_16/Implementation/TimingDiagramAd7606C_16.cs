/*
 * Builds the AD7606C-16 timing diagram as piecewise-linear waveforms, where each signal is a list
 * of (time, level) points for CONVST, internal CONVST, BUSY and two data lines. Calculate stores
 * the inputs and then runs Setup, which derives the frame start times and the plot window that
 * every signal builder reads. In external-clock mode CONVST and internal CONVST are drawn
 * together, one pulse per clock cycle; in internal-clock mode they are drawn separately. BUSY and
 * the data lines are drawn the same way in both modes. With phase-delay calibration on,
 * SamplesInfo adds labels naming the samples each output averages. All working state lives in
 * fields, so calls on one instance share it.
 */
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    internal class TimingDiagramAd7606C_16 : ITimingDiagram
    {
        #region Private data

        /// <summary>
        /// This is per-call state: Calculate replaces the output and the signal lists, and it sets
        /// input back to null before returning.
        /// </summary>
        private TimingDiagramOutputs output;
        private ConfigInputs input;

        /// <summary>
        /// Width of each BUSY pulse, passed in by the caller; the data lines also switch at its
        /// end, and with infinite frames in internal-clock mode it sets the plot margins.
        /// </summary>
        private double busyTime;        // Conversion Time + t2

        // Calculated both for internal and external clock
        private double oversamplingTime; // tOSC or tOS
        /// <summary>
        /// How long CONVST stays high outside auto-standby: one external clock period in
        /// external-clock mode, otherwise the part's default width constant.
        /// </summary>
        private double convstPulseWidth; // tCONV
        private double conversionTime;   // tCONV+tt=th conversion time

        // Common
        private double startTime;       // time of first wave edge
        /// <summary>
        /// startTime is negative, so the plot begins before the first frame at time 0, and every
        /// signal first draws a flat low segment from startTime to startTime/2; endTime is the last
        /// plotted time.
        /// </summary>
        private double endTime;         // time of last wave edge
        /// <summary>
        /// Start time of each drawn frame: it always holds 0, and gets a second entry only when two
        /// frames are requested.
        /// </summary>
        private List<double> convstStartTimes;
        #region Phse delay register
        private double samplingPeriod;  // tSAM or tsample
        /// <summary>
        /// Every transition is drawn as two points 1 ns apart, so each edge is a short slope
        /// instead of two points at the same time.
        /// </summary>
        private double edgeTime;
        #endregion
        #region Burst (External Clock)
        /// <summary>
        /// Copied from the inputs in Setup; 0 is replaced by 1 only in external-clock mode, and
        /// only the value 2 adds a second frame.
        /// </summary>
        private int numberOfFrames;
        #endregion

        #region External clock burst

        /// <summary>
        /// Period of the external conversion clock; in external mode each oversampling conversion
        /// takes one such period.
        /// </summary>
        private double externalClockPeriod;

        #endregion External clock

        /// <summary>
        /// Stays zero unless phase-delay calibration is on, so without calibration no extra
        /// conversions are added to a frame.
        /// </summary>
        private int phaseDelayRegister;
        /// <summary>
        /// Honoured only in internal-clock mode without calibration; otherwise it is forced to 0
        /// and adds no spacing.
        /// </summary>
        private int osPadding;

        /// <summary>
        /// These label strings are built only by SamplesInfo, which runs only when calibration is
        /// on.
        /// </summary>
        private string Data1Info;
        private string Data2Info;

        // Signals
        private List<Tuple<double, double>> convst;
        private List<Tuple<double, double>> intConvst;
        private List<Tuple<double, double>> busy;
        private List<Tuple<double, double>> data1;
        private List<Tuple<double, double>> data2;

        #endregion Private data

        #region Preliminary calculations

        /// <summary>Timing Diagram function for AD7606C-16
        /// </summary>
        /// <param name="_configInputs"> Configuration inputs bundle</param>
        /// <param name="_busyTime"> Conversion Time + tD2 </param>
        /// <returns>X axis (time in seconds) and Y axis (diferent signals start and end points)</returns>
        public TimingDiagramOutputs Calculate(ConfigInputs _configInputs, double _busyTime)
        {
            // Initialize config data
            input = _configInputs;
            busyTime = _busyTime;

            // Initialize data signals data
            convst = new List<Tuple<double, double>>();
            intConvst = new List<Tuple<double, double>>();
            busy = new List<Tuple<double, double>>();
            data1 = new List<Tuple<double, double>>();
            data2 = new List<Tuple<double, double>>();
            // New lists are created on each call, so an output returned by an earlier call keeps
            // its own points.
            output = new TimingDiagramOutputs();

            // Preliminary calculations
            Setup();

            // Setup must already have run, because every builder reads startTime, endTime and
            // convstStartTimes. An external clock draws both CONVST signals from the clock period;
            // an internal clock draws them from the sampling period and the 1 µs conversion
            // spacing.
            if (input.OsClockExternal)
            {
                CalculateConvstSignalsExternalClock();
            }
            else
            {
                CalculateConvst();
                CalculateIntConvst();
            }
           
            CalculateBusy();
            CalculateData();

            // The sample labels and ConvstSamples are rewritten only when calibration is on.
            if (input.PhaseDelayCalibration)
                SamplesInfo();

            //Return timing diagram signals
            output.Convst = convst;
            output.InternalConvst = intConvst;
            output.Busy = busy;
            output.Data1 = data1;
            output.Data2 = data2;
            output.Data1Info = Data1Info;
            output.Data2Info = Data2Info;
            // ConvstSamples is the instance's own array, created once with the object and handed
            // out by reference.
            output.ConvstSamples = ConvstSamples;

            // Data OK
            output.Valid = true;

            // Drops the reference to the caller's inputs once all the signals are built.
            input = null;
            return output;
        }
        #region Preparing data for timing diagram

        /// <summary>
        /// Preliminary calculations independent from internal/external clock
        /// </summary>
        private void Setup()
        {
            this.numberOfFrames = input.TimingDiagramNumberOfFrames;
            // Fixed spacings: 1 µs per internal conversion and 1 ns per edge.
            this.oversamplingTime = 1e-6;
            this.conversionTime = 5.5e-7;
            this.samplingPeriod = 1 / input.CnvstFrequency;
            this.edgeTime = 1E-9;
            this.externalClockPeriod = 1 / input.CnvstFrequency;

            this.convstPulseWidth = input.OsClockExternal? 1/input.CnvstFrequency : ConstantsAd7606C_16.convstDefaultWidth;
            this.phaseDelayRegister = input.PhaseDelayCalibration ? input.PhaseDelayRegister : 0;
            this.osPadding = (!input.PhaseDelayCalibration && !input.OsClockExternal) ? input.OsPadding : 0;

            if (input.OsClockExternal)
            {
                if (numberOfFrames == 0)    //numberOfFrames == "Infinite"
                    numberOfFrames = 1;

                // The margin before time 0 is one ninth of the whole span of frames. For example,
                // CnvstFrequency 1 MHz, OversamplingRatio 4, register 0 and one frame give 1 µs ×
                // 4 × 1 / 9 ≈ 0.444 µs, so startTime ≈ -0.444 µs.
                this.startTime = - ((this.externalClockPeriod * (input.OversamplingRatio + phaseDelayRegister)) * numberOfFrames) * 1 / 9;
            }
            // Internal clock
            else
            {
                // Set convstStartTime
                if (numberOfFrames != 0)   //numberOfFrames != "Infinite"
                    this.startTime = -((this.samplingPeriod * numberOfFrames) * 1 / 9);
                else
                    this.startTime = -(this.busyTime / 8);
                   
            }

            // Set convstStartTimes
            this.convstStartTimes = new List<double>();
            convstStartTimes.Add(0);
            if (input.OsClockExternal)
            {
                // The second frame begins one full oversampling cycle later, which is
                // (OversamplingRatio + register) clock periods.
                if (numberOfFrames == 2)
                    convstStartTimes.Add(convstStartTimes.First() + (this.externalClockPeriod * (input.OversamplingRatio + phaseDelayRegister)));
                // endTime covers all frames from 0. For example, 1 MHz, ratio 4, register 2 and
                // two frames give 1 µs × 6 × 2 = 12 µs.
                this.endTime = Math.Abs(convstStartTimes.First() + (this.externalClockPeriod * (input.OversamplingRatio + phaseDelayRegister)) * numberOfFrames);
            }
            else
            {
                if (numberOfFrames == 2)
                    convstStartTimes.Add(convstStartTimes.First() + this.samplingPeriod);
                // With finite frames the internal-clock margin is again one ninth of frames ×
                // sampling period. With infinite frames startTime is -busyTime/8 and endTime is
                // busyTime + busyTime/8, so a single BUSY pulse sits between equal margins.
                if (numberOfFrames != 0)   //numberOfFrames != "Infinite"
                    this.endTime = Math.Abs(convstStartTimes.First() + (this.samplingPeriod * numberOfFrames));
                else
                    this.endTime = Math.Abs(convstStartTimes.First() + busyTime + Math.Abs(this.startTime));
            }
        }
        
        // Convst Signal
        private void CalculateConvst()
        {
            convst.Add(new Tuple<double, double>(startTime, 6));
            convst.Add(new Tuple<double, double>(startTime/2, 6));

            foreach (double convstStartTime in convstStartTimes)
            {
                convst.Add(new Tuple<double, double>(convstStartTime, 6));        // Start
                convst.Add(new Tuple<double, double>(convstStartTime + edgeTime, 7));
                // In auto-standby, CONVST stays high until 1 µs before the next sampling period;
                // at 100 kHz it rises at 0 and falls at 9 µs. Otherwise it falls after
                // convstPulseWidth.
                if (input.AutostandbyMode) 
                {
                    convst.Add(new Tuple<double, double>(convstStartTime + samplingPeriod - 1E-6, 7));
                    convst.Add(new Tuple<double, double>(convstStartTime + samplingPeriod - 1E-6 + edgeTime, 6));
                }
                else
                {
                    convst.Add(new Tuple<double, double>(convstStartTime + convstPulseWidth, 7));
                    convst.Add(new Tuple<double, double>(convstStartTime + convstPulseWidth + edgeTime, 6));
                }                
            }

            // The final point holds the low level out to endTime.
            convst.Add(new Tuple<double, double>(endTime, 6));
        }

        // Internal Convst Signal
        private void CalculateIntConvst() {
            intConvst.Add(new Tuple<double, double>(startTime, 8));
            intConvst.Add(new Tuple<double, double>(startTime/2, 8));

            // Each padding step stretches the conversion spacing by 7.812E-8 s, so OsPadding 2
            // gives 1 µs + 0.15624 µs = 1.15624 µs between pulses.
            double oversamplingAndPaddingTime = oversamplingTime + osPadding * 7.812E-8;


            foreach (double convstStartTime in convstStartTimes) {
                // Draws one pulse per conversion, OversamplingRatio plus the phase-delay count in
                // all, each convstPulseWidth wide and spaced from the frame start.
                for (int i = 0; i < phaseDelayRegister + input.OversamplingRatio ; i++) {
                    intConvst.Add(new Tuple<double, double>(convstStartTime + i * oversamplingAndPaddingTime, 8));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + i * oversamplingAndPaddingTime + edgeTime, 9));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + i * oversamplingAndPaddingTime + convstPulseWidth, 9));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + i * oversamplingAndPaddingTime + convstPulseWidth + edgeTime, 8));
                }
            }

            intConvst.Add(new Tuple<double, double>(endTime, 8));
        }

        // Busy Signal
        private void CalculateBusy()
        {
            busy.Add(new Tuple<double, double>(startTime, 4));
            busy.Add(new Tuple<double, double>(startTime/2, 4));

            foreach (double convstStartTime in convstStartTimes)
            {
                busy.Add(new Tuple<double, double>(convstStartTime, 4));
                busy.Add(new Tuple<double, double>(convstStartTime + edgeTime, 5));
                // BUSY rises at each frame start and falls busyTime later.
                busy.Add(new Tuple<double, double>(convstStartTime + busyTime, 5));
                busy.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 4));
            }

            busy.Add(new Tuple<double, double>(endTime, 4));
        }

        // Data Signal
        private void CalculateData()
        {
            // Start
            data1.Add(new Tuple<double, double>(startTime, 1));
            data2.Add(new Tuple<double, double>(startTime, 3));
            data1.Add(new Tuple<double, double>(startTime/2, 1));
            data2.Add(new Tuple<double, double>(startTime/2, 3));

            foreach (double convstStartTime in convstStartTimes)
            {
                // The data lines swap levels at the end of each BUSY pulse, and the last level of
                // data1 decides which way. Trace: data1 starts at 1 and data2 at 3; after the
                // first frame data1 is 3 and data2 is 1, and a second frame swaps them back. The
                // busyTime/2 point keeps the old level, so the line stays flat until BUSY falls.
                if (data1.Last().Item2 == 1)
                {
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime / 2, 1));
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime, 1));
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 3));

                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime / 2, 3));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime, 3));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 1));
                }
                else
                {
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime / 2, 3));
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime, 3));
                    data1.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 1));

                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime / 2, 1));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime, 1));
                    data2.Add(new Tuple<double, double>(convstStartTime + busyTime + edgeTime, 3));
                }
            }
            
            // Extends both lines at whatever level they last reached.
            data1.Add(new Tuple<double, double>(endTime, data1.Last().Item2));
            data2.Add(new Tuple<double, double>(endTime, data2.Last().Item2));
        }

        // external clock: Convst Signals
        private void CalculateConvstSignalsExternalClock() {
            // Draws one half-period-high pulse per external clock cycle on both CONVST and
            // internal CONVST; (2 * i) * period / 2 is simply i periods. For example, with a 1 µs
            // period, i = 3 rises at 3 µs and falls at 3.5 µs.
            convst.Add(new Tuple<double, double>(startTime, 6));
            convst.Add(new Tuple<double, double>(startTime / 2, 6));
            intConvst.Add(new Tuple<double, double>(startTime, 8));
            intConvst.Add(new Tuple<double, double>(startTime / 2, 8));

            foreach (double convstStartTime in convstStartTimes)
            {
                for (int i = 0; i < phaseDelayRegister + input.OversamplingRatio; i++)
                {
                    convst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * externalClockPeriod / 2), 6));        // Start
                    convst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * externalClockPeriod / 2) + edgeTime, 7));
                    // In auto-standby the last pulse of a frame stays high until 1 µs before that
                    // clock cycle ends. For example, period 5 µs, ratio 4 and register 0 make the
                    // last i = 3, which falls at 4 × 5 − 1 = 19 µs. Internal CONVST keeps the
                    // plain half-period pulse.
                    if (input.AutostandbyMode && i == phaseDelayRegister + input.OversamplingRatio - 1)
                    {
                        convst.Add(new Tuple<double, double>(convstStartTime + ((2 * (i + 1)) * externalClockPeriod / 2) - 1E-6, 7));
                        convst.Add(new Tuple<double, double>(convstStartTime + ((2 * (i + 1)) * externalClockPeriod / 2) - 1E-6 + edgeTime, 6));
                    }
                    else
                    {
                        convst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * externalClockPeriod / 2) + externalClockPeriod / 2, 7));
                        convst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * externalClockPeriod / 2) + externalClockPeriod / 2 + edgeTime, 6));
                    }

                    intConvst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * externalClockPeriod / 2), 8));        // Start
                    intConvst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * externalClockPeriod / 2) + edgeTime, 9));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * externalClockPeriod / 2) + externalClockPeriod / 2, 9));
                    intConvst.Add(new Tuple<double, double>(convstStartTime + ((2 * i) * externalClockPeriod / 2) + externalClockPeriod / 2 + edgeTime, 8));

                }
            }               
            convst.Add(new Tuple<double, double>(endTime, 6));
            intConvst.Add(new Tuple<double, double>(endTime, 8));
        }

        /// <summary>
        /// Sample numbers returned with the diagram; SamplesInfo writes entries 0 to 4.
        /// </summary>
        private int[] ConvstSamples = new int[10];
        #region Phase Delay Register
        /// <summary>
        /// Builds labels naming the samples S1, S2, … that each data output averages at phase 0 and
        /// at the programmed phase delay. Samples are counted as ratio plus register per frame,
        /// matching the signal builders.
        /// </summary>
        private void SamplesInfo()
        {
            this.Data1Info = "";
            this.Data2Info = "";
            // With no oversampling each output is a single sample. For example, register 3 with
            // two frames gives S1 and S4 for the first output, S5 and S8 for the second, and
            // ConvstSamples [1, 4, 5, 8, 0].
            if (input.OversamplingRatio == 1)
            {
                this.Data1Info += "Phase 0uSec -> ("; 
                this.Data1Info += "S1";
                this.Data1Info += ")";
                this.Data1Info += Environment.NewLine;

                // PhaseDelayValue is multiplied by 1E6 to show it in microseconds in the label.
                this.Data1Info += "Phase " + Convert.ToString(input.PhaseDelayValue * 1E6) + "uSec -> ";
                this.Data1Info += "(";
                this.Data1Info += "S" + Convert.ToString(phaseDelayRegister + 1);
                this.Data1Info += ")";

                if (numberOfFrames == 2)
                {
                    this.Data2Info += "Phase 0uSec -> ";
                    this.Data2Info += "(";
                    this.Data2Info += "S" + Convert.ToString(phaseDelayRegister + 2);
                    this.Data2Info += ")";
                    this.Data2Info += Environment.NewLine;
                    this.Data2Info +=
                        "Phase " + Convert.ToString(input.PhaseDelayValue * 1E6) + "uSec -> ";
                    this.Data2Info += "(";
                    this.Data2Info += "S" + Convert.ToString((2 * phaseDelayRegister) + 2);
                    this.Data2Info += ")";
                }

                ConvstSamples[0] = 1;
                if (phaseDelayRegister != 0)
                {
                    ConvstSamples[1] = phaseDelayRegister + 1;
                    ConvstSamples[2] = (numberOfFrames == 2) ? phaseDelayRegister + 2 : 0;
                    ConvstSamples[3] = (numberOfFrames == 2) ? 2 * phaseDelayRegister + 2 : 0;
                }
                else
                {
                    ConvstSamples[1] = 2;
                    ConvstSamples[2] =  0;
                }
                ConvstSamples[4] = 0;
            }
            else
            {
                // For example, ratio 4, register 2 and two frames give (S1+..S4)/4 and (S3+..S6)/4
                // for the first output, and (S7+..S10)/4 and (S9+..S12)/4 for the second.
                this.Data1Info += "Phase 0uSec -> (";
                this.Data1Info += "S1+..S" +
                                  Convert.ToString(input.OversamplingRatio);
                this.Data1Info += ")/" + Convert.ToString(input.OversamplingRatio);
                this.Data1Info += Environment.NewLine;
                this.Data1Info += "Phase " + Convert.ToString(input.PhaseDelayValue * 1E6) + "uSec -> (";
                this.Data1Info += "S" + Convert.ToString(phaseDelayRegister + 1) + "+..S" +
                                  Convert.ToString(input.OversamplingRatio +
                                                   phaseDelayRegister);
                this.Data1Info += ")/" + Convert.ToString(input.OversamplingRatio);
                if (numberOfFrames == 2)
                {
                    this.Data2Info += "Phase 0uSec -> (";
                    this.Data2Info += "S" + Convert.ToString(input.OversamplingRatio +
                                                             phaseDelayRegister + 1) + "+..S" +
                                      Convert.ToString(2 * input.OversamplingRatio +
                                                       phaseDelayRegister);
                    this.Data2Info += ")/" + Convert.ToString(input.OversamplingRatio);
                    this.Data2Info += Environment.NewLine;
                    this.Data2Info += "Phase " + Convert.ToString(input.PhaseDelayValue * 1E6) +
                                      "uSec -> (";
                    this.Data2Info += "S" + Convert.ToString(input.OversamplingRatio +
                                                             (2 * phaseDelayRegister) + 1) + "+..S" +
                                      Convert.ToString(2 * input.OversamplingRatio +
                                                       (2 * phaseDelayRegister));
                    this.Data2Info += ")/" + Convert.ToString(input.OversamplingRatio);
                }

                // For the same example ConvstSamples becomes [1, 6, 7, 12, 0], holding the first
                // and last sample of frame one and then of frame two; the frame-two entries are
                // zeros when only one frame is drawn.
                ConvstSamples[0] = 1;
                ConvstSamples[1] = input.OversamplingRatio + phaseDelayRegister;
                ConvstSamples[2] = (numberOfFrames == 2) ? input.OversamplingRatio + phaseDelayRegister + 1 : 0;
                ConvstSamples[3] = (numberOfFrames == 2) ? 2 * input.OversamplingRatio + 2 * phaseDelayRegister : 0;
                ConvstSamples[4] = 0;
            }
        }
        #endregion
        #endregion
        #endregion
    }  
}

/*
 * Simulates how the analog front end, an RC filter followed by a PGA stage, answers a voltage
 * step, and samples that answer into per-frame output points. Calculate picks the step height from
 * the range type. Setup then sizes a 4096-point time axis and sets the PGA and RC parameters,
 * CalculateStepResponse fills the input step and the analog trace, CalculateDigitalDomain samples
 * the trace into averaged points, and CalculateSettlingTime scans it for the settling time. With a
 * nonzero frame count, a first pass on an automatically sized axis yields the settling time, and a
 * second pass with the requested frames rebuilds every list but keeps that time. Parameters and
 * intermediate results live in fields, so within one Calculate these steps must run in this order.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataTransferObjects.FunctionOutputs;
    using DataTransferObjects;
    using CommonTypes;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    internal class StepResponseAd7606C_18 : IStepResponse
    {
        #region Fields
        private ConfigInputs input;
        private StepResponseOutputs output;
        private ITransferFunction transferFunction;
        private int numberOfFrames;
        private double timeAxisSize;
        private double timeStep;
        private double conversionTime;
        private double[] rcFilterResponse;
        private double currentTime;
        private double timeConstant;
        private double chartTimeConstant;
        private double s1, s2, s3;
        private double ratio1denom, ratio2denom, ratio3denom;
        private double a0;
        private double K;
        private double pgaAlpha;
        private double previousPgaResult;
        private bool autoMode = false;
        private double outputDataRate;
        /// <summary>
        /// First axis index whose time is at or after zero. Setup resets it to -1 so each pass
        /// finds its own step.
        /// </summary>
        private int stepIndex = -1;
        private double oversamplingPaddingTime;
        private double oversamplingTime;
        private int phaseDelayValue;
        #endregion

        #region FunctionMembers
        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime)
        {
            input = _configInputs;
            transferFunction = _transferFunction;
            conversionTime = _conversionTime;
            output = new StepResponseOutputs();
            rcFilterResponse = new double[4096];
            double vdiff;
            // SEU doubles VinpAmp, so an amplitude of 5 V gives a 10 V step. SEB uses VinpAmp as
            // is, and every other type uses VdiffAmp.
            if (input.InputRangeType == RangeType.SEB)
                vdiff = input.VinpAmp;
            else if (input.InputRangeType == RangeType.SEU)
                vdiff = 2 * input.VinpAmp;
            else
                vdiff = input.VdiffAmp;

            // Setup(0) turns on auto mode, whose axis spans 11 chart time constants. The settling
            // time comes only from that pass, because the next Setup replaces all output lists for
            // the requested frame count.
            if (input.StepResponseNumberOfFrames != 0)
            {
                Setup(0);
                CalculateStepResponse(vdiff);
                CalculateDigitalDomain();
                CalculateSettlingTime(vdiff);
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse(vdiff);
                CalculateDigitalDomain();
            }
            else
            {
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse(vdiff);
                CalculateDigitalDomain();
                CalculateSettlingTime(vdiff);
            }
            output.Valid = true;

            input = null; //In order to ensure we don't misuse
            return output;
        }
        /// <summary>
        /// Walks the axis in index order, and that order matters: CalculatePgaResponse is recursive
        /// through previousPgaResult and reads rcFilterResponse[i], which is written just before
        /// it. Points before time zero get a 0 input.
        /// </summary>
        private void CalculateStepResponse(double _vdiff)
        {
            double PgaResult = 0;
            for (int i = 0; i < 4096; i++)
            {
                currentTime = GetCurrentTime(i);
                if (currentTime >= 0)
                {
                    output.InputStep.Add(new Tuple<double, double>(
                        currentTime, _vdiff));
                    if (stepIndex == -1)
                        stepIndex = i;
                }
                else
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, 0));
                }
                rcFilterResponse[i] = CalculateRcFilterResponse(i, _vdiff);
                PgaResult = CalculatePgaResponse(i);
                output.AnalogOutput.Add(new Tuple<double, double>(
                    currentTime, PgaResult
                    ));
            }
            NormalizePgaResponse();
        }
        /// <summary>
        /// Relies on stepIndex and AnalogOutput from CalculateStepResponse. Frames start half a
        /// frame period before the step, 2.5 µs earlier at 200 kHz, so the step falls inside the
        /// first frame.
        /// </summary>
        private void CalculateDigitalDomain()
        {
            double avgResult, time, inputSample;
            double firstSamplingPointTime = output.InputStep[stepIndex].Item1
                - 1 / (2 * outputDataRate);
            //Trim samples data in order to avoid aliasing
            int precisionFactorFrames;
            // Above 200 frames only every (frames/200)-th frame is evaluated, so 1000 frames give
            // a factor of 5 and 200 loop passes. Oversampled clocks are thinned the same way: 100
            // frames at ratio 8 give 800/200 = 4.
            if (numberOfFrames > 200)
                precisionFactorFrames = numberOfFrames / 200;
            else
                precisionFactorFrames = 1;

            int precisionFactorClks;
            if (numberOfFrames * input.OversamplingRatio > 200)
                precisionFactorClks = numberOfFrames * input.OversamplingRatio / 200;
            else
                precisionFactorClks = 1;

            int sampleCounter = 0;
            for (int i = 0; i < numberOfFrames / precisionFactorFrames; i++)
            {
                avgResult = 0;
                // Oversampling runs only below 200 frames, where precisionFactorFrames is 1 and i
                // is the frame number. Clocks are oversamplingTime plus padding apart, and those
                // below phaseDelayValue are skipped: ratio 4 with a delay of 2 walks k = 0..5 and
                // averages k = 2..5.
                if (numberOfFrames < 200)
                {
                    sampleCounter = 0;
                    for (int k = 0;
                         k < (input.OversamplingRatio + phaseDelayValue) / precisionFactorClks; k++)
                    {
                        time =
                            firstSamplingPointTime
                            + i / outputDataRate
                            + precisionFactorClks * k
                            * (oversamplingTime + oversamplingPaddingTime);
                        if (time >= output.AnalogOutput.First().Item1 && time < output.AnalogOutput.Last().Item1)
                        {
                            if (precisionFactorClks * k > phaseDelayValue - 1) //due to phase delay
                            {
                                inputSample = GetApproxValueAtTime(output.AnalogOutput, time);
                                output.SamplingPoints
                                    .Add(new Tuple<double, double>(
                                        time, inputSample));
                                sampleCounter++;
                                avgResult += inputSample;
                            }
                        }
                    }
                }
                // Each digital point sits conversionTime after its frame start. It takes the mean
                // of the frame's samples, or the nearest analog value when there are 200 or more
                // frames or no sample fell on the axis. It is dropped if its time lies outside the
                // analog axis, and its value is not quantized.
                time =
                    firstSamplingPointTime
                    + precisionFactorFrames * i / outputDataRate
                    + conversionTime;
                double analogOutputResult;
                if (numberOfFrames < 200 && sampleCounter > 0)
                    analogOutputResult = avgResult / sampleCounter;
                else
                    analogOutputResult = GetApproxValueAtTime(output.AnalogOutput, time);
                if (time >= output.AnalogOutput.First().Item1 && time < output.AnalogOutput.Last().Item1)

                    output.DigitalOutputPoints.Add(new Tuple<double, double>(time,
                                                                             analogOutputResult));
            }

        }
        /// <summary>
        /// With an external oversampling clock, CnvstFrequency paces each conversion and the output
        /// rate is that frequency over the ratio: 800 kHz at ratio 4 gives 200 kHz and 1.25 µs
        /// spacing. Otherwise conversions are 1 µs apart and CnvstFrequency is the output rate.
        /// </summary>
        private void Setup(int _numberOfFrames)
        {
            if (input.OsClockExternal)
            {
                oversamplingTime = 1 / input.CnvstFrequency;
                outputDataRate = input.CnvstFrequency / input.OversamplingRatio;
            }
            else
            {
                oversamplingTime = 1e-6;
                outputDataRate = input.CnvstFrequency;
            }
            stepIndex = -1;
            numberOfFrames = _numberOfFrames;
            if (numberOfFrames == 0)
                autoMode = true;
            else
                autoMode = false;
            if (input.PhaseDelayCalibration)
                phaseDelayValue = input.PhaseDelayRegister;
            else
                phaseDelayValue = 0;

            // SetPgaParameters must come before SetRcFilterParameters, which floors
            // chartTimeConstant at 1.5/a0. Both must come before the auto-mode axis, which is 11
            // chart time constants long and sets numberOfFrames to the frames it covers plus two.
            SetPgaParameters();
            SetRcFilterParameters();

            // A fixed frame count gives an axis of frames + 0.5 frame periods; 10 frames at 200
            // kHz span 52.5 µs, making timeStep about 12.8 ns.
            if (!autoMode)
                timeAxisSize = (numberOfFrames + 0.5) / outputDataRate;
            else
            {
                timeAxisSize = 11 * chartTimeConstant;
                numberOfFrames = (int)(timeAxisSize * outputDataRate + 2);
            }
            timeStep = timeAxisSize / 4095;
            oversamplingPaddingTime = input.OsPadding * 78.12e-9;
            // New lists are assigned on every Setup, so the second pass in Calculate discards the
            // points of the first.
            output.InputStep = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }
        /// <summary>
        /// First order uses tau = 2·R1·C1 and shows 1.5·tau before the step. Second order finds the
        /// roots s2 and s3 of a·s² + b·s + 1, adds s1 = 0 for the step, and stores the derivative
        /// 3a·s² + 2b·s + 1 at each root, so CalculateRcFilterResponse can sum the residues
        /// exp(s·t)/D'(s). At s1 = 0 that term is 1, the final value. Other orders rely on the PGA
        /// floor alone.
        /// </summary>
        private void SetRcFilterParameters()
        {
            if (input.FilterOrder == (int)FilterOrder.FirstOrder)
            {
                timeConstant = 2 * input.CapacitorC1 * input.ResistorR1;
                chartTimeConstant = 1.5 * timeConstant;
            }
            else if (input.FilterOrder == (int)FilterOrder.SecondOrder)
            {
                double a = 4 * input.CapacitorC1 * input.ResistorR1
                    * input.CapacitorC2 * input.ResistorR2;
                double b = 2 * input.CapacitorC2 * input.ResistorR2
                    + 2 * input.CapacitorC1 * input.ResistorR1
                    + 2 * input.CapacitorC2 * input.ResistorR1;
                double c = 1;

                s1 = 0;
                s2 = (-b + Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);
                s3 = (-b - Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);

                ratio1denom = Math.Pow(s1, 2) * 3 * a + 2 * b * s1 + 1;
                ratio2denom = Math.Pow(s2, 2) * 3 * a + 2 * b * s2 + 1;
                ratio3denom = Math.Pow(s3, 2) * 3 * a + 2 * b * s3 + 1;

                chartTimeConstant = 1.5 * b;
            }
            else
            {
                chartTimeConstant = 1.5 / a0;
            }
            if (chartTimeConstant < 1.5 / a0)
                chartTimeConstant = 1.5 / a0;
        }
        /// <summary>
        /// a0 and K are always equal, which gives the recursive PGA stage a steady-state gain near
        /// one. Resetting previousPgaResult to 0 keeps the second pass from continuing where the
        /// first ended.
        /// </summary>
        private void SetPgaParameters()
        {
            if (input.BandwidthModeLow)
            {
                a0 = 158.336e3;
                K = 158.336e3;
            }
            else
            {
                if (input.InputRange == 2.5 &&
                    input.InputRangeType == RangeType.SEB
                    ||
                    input.InputRange == 5 &&
                    input.InputRangeType == RangeType.SEU)
                {
                    a0 = 847.8e3;
                    K = 847.8e3;
                }
                else
                {
                    a0 = 967.1199999999999e3;
                    K = 967.1199999999999e3;
                }
            }
            pgaAlpha = timeStep / (1 / a0 + timeStep);
            previousPgaResult = 0;
        }
        /// <summary>
        /// Returns 0 before the step, and any FilterOrder other than the three handled throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private double CalculateRcFilterResponse(int _timeInPoints, double _vdiff)
        {
            double result;
            double time = GetCurrentTime(_timeInPoints);
            if (time >= 0)
            {
                switch (input.FilterOrder)
                {
                    case (int)FilterOrder.IdealFilter:
                        result = _vdiff;
                        break;
                    case (int)FilterOrder.FirstOrder:
                        result = _vdiff * (1 - Math.Exp(-1 * time / timeConstant));
                        break;
                    case (int)FilterOrder.SecondOrder:
                        double ratio1 = Math.Exp(time * s1) / ratio1denom;
                        double ratio2 = Math.Exp(time * s2) / ratio2denom;
                        double ratio3 = Math.Exp(time * s3) / ratio3denom;
                        result = _vdiff * (ratio1 + ratio2 + ratio3);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }
            }
            else
                result = 0;
            return result;
        }
        /// <summary>
        /// Discrete form of K/(s + a0): each step decays the previous state by exp(−a0·dt), adds K
        /// times the current RC output and scales by dt. A constant input therefore settles near
        /// K·dt/(1 − exp(−a0·dt)); with a0 = 967120 and dt = 12.8 ns that is about 1.006 rather
        /// than exactly 1.
        /// </summary>
        private double CalculatePgaResponse(int _timeInPoints)
        {
            double PGA_Continuous = K * rcFilterResponse[_timeInPoints]
                + Math.Exp(-timeStep * a0) * previousPgaResult;
            previousPgaResult = PGA_Continuous;
            return PGA_Continuous * timeStep;
        }
        /// <summary>
        /// Compares the last point with the one 40 points earlier at index 4055. If they agree
        /// within ±0.1%, the trace counts as flat and every point is rescaled so the final value
        /// equals the step height; a final 10.06 V for a 10 V step gives a gain of about 0.994. A
        /// trace that is still moving is left unscaled.
        /// </summary>
        private void NormalizePgaResponse()
        {
            double gain;

            double valueNearEnd = output.AnalogOutput[4055].Item2;
            double endOfScaleValue = output.AnalogOutput.Last().Item2;

            //this point shows us that we have time constant less than the end of scale
            if (endOfScaleValue <= valueNearEnd + Math.Abs(valueNearEnd) * 0.001 && endOfScaleValue >= valueNearEnd - Math.Abs(valueNearEnd) * 0.001)
            {
                //this means that we need more than 4096 points to see the full response and the ratio differs from ideal response by 1000ppm
                gain = output.InputStep.Last().Item2 / endOfScaleValue;
                for (int i = 0; i < 4096; i++)
                {
                    output.AnalogOutput[i] = new Tuple<double, double>(
                        output.AnalogOutput[i].Item1,
                        gain * output.AnalogOutput[i].Item2
                        );
                }
            }
        }

        /// <summary>
        /// With a fixed frame count, time zero sits at index 8192/(3·frames) by integer division:
        /// 273 for 10 frames and 0 above 2730 frames. In auto mode the axis starts one chart time
        /// constant before the step, so with 11 constants over 4095 steps the first non-negative
        /// time is at index 373.
        /// </summary>
        private double GetCurrentTime(int _timeInPoints)
        {
            if (!autoMode)
                return (_timeInPoints - 8192 / (3 * numberOfFrames)) * timeStep;
            else
                return _timeInPoints * timeStep - chartTimeConstant;

        }
        /// <summary>
        /// The band is ±0.01% of |vdiff|, for example 9.999 to 10.001 V for a 10 V step. Scanning
        /// backwards, the last point outside the band gives the settling time, measured from the
        /// step. If that point is the final one, the result is NaN, and if no point is outside,
        /// SettlingTime keeps the value it already had.
        /// </summary>
        public void CalculateSettlingTime(double _vdiff)
        {
            //this function calculates the time it takes for the response get to error band and stays there until the end of view. Also takes into account the situations where signal doesn't touch the end of view
            double errorPercentage = 0.01;
            double maxErrorPoint = _vdiff + (errorPercentage / 100.0) * Math.Abs(_vdiff);
            double minErrorPoint = _vdiff - (errorPercentage / 100.0) * Math.Abs(_vdiff);
            double curValue, curTime;
            for (int i = 4095; i >= 0; i--)
            {
                curValue = output.AnalogOutput[i].Item2;
                curTime = output.AnalogOutput[i].Item1;
                if (curValue < minErrorPoint || curValue > maxErrorPoint)
                {
                    if (i == 4095)
                    {
                        output.SettlingTime = double.NaN;
                    }
                    else
                    {
                        //Settling time has been checked and it is ok
                        output.SettlingTime = curTime;
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// Nearest-neighbour lookup by a full linear scan over the list, with no interpolation.
        /// When two points are equally distant, the later one wins.
        /// </summary>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            double ret;
            var nearest = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            ret = nearest.Item2;
            return ret;
        }
        #endregion
    }
}

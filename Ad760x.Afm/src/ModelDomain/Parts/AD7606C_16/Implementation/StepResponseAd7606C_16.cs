/*
 * Simulates how the input filter and PGA respond to a voltage step, then derives sampled digital
 * output points and a settling time. Setup must run before each pass: it fixes the time axis,
 * filter poles and PGA constants that the other methods read from fields, and it replaces the
 * output point lists. When a frame count is given, an automatic-length pass runs first and
 * supplies the settling time. A second pass at the requested count then replaces the plotted
 * lists. Every curve has 4096 points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    internal class StepResponseAd7606C_16 : IStepResponse
    {
        private ConfigInputs input;
        private StepResponseOutputs output;

        private ITransferFunction transferFunction;

        private int numberOfFrames;

        /// <summary>
        /// True when the frame count is zero; the axis length then comes from chartTimeConstant
        /// instead of the output data rate.
        /// </summary>
        private bool autoMode = false;

        private double timeAxisSize;
        private double timeStep;

        /// <summary>
        /// Index of the first point at or after time zero. It stays -1 until CalculateStepResponse
        /// finds one, and CalculateDigitalDomain aligns its sampling to that point.
        /// </summary>
        private int stepIndex = -1;

        private double conversionTime;

        private double[] rcFilterResponse;
        private double currentTime;

        private double timeConstant;
        /// <summary>
        /// Sets how much axis precedes the step in auto mode, and the axis length, which is 11
        /// times this value.
        /// </summary>
        private double chartTimeConstant;

        /// <summary>
        /// s1 to s3 are the poles of the second-order step response, with s1 = 0 for the step
        /// itself.
        /// </summary>
        private double s1;
        private double s2;
        private double s3;

        private double ratio1denom;
        private double ratio2denom;
        private double ratio3denom;

        /// <summary>
        /// a0 is the PGA decay rate and K its gain; every branch sets them equal, which makes the
        /// steady-state PGA output match its input.
        /// </summary>
        private double a0;
        private double K;
        private double pgaAlpha;
        /// <summary>
        /// Holds the recursion state between CalculatePgaResponse calls, so points must be computed
        /// in increasing order; SetPgaParameters resets it.
        /// </summary>
        private double previousPgaResult;

        private double outputDataRate;
        private double oversamplingPaddingTime;
        private double oversamplingTime;

        private int phaseDelayValue;

        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime) {
            input = _configInputs;
            transferFunction = _transferFunction;
            conversionTime = _conversionTime;
            
            output = new StepResponseOutputs();

            rcFilterResponse = new double[4096];

            // Sets the step height by range type: SEU uses twice VinpAmp, and anything not
            // single-ended uses VdiffAmp.
            double vint;
            if (input.InputRangeType == RangeType.SEB) {
                vint = input.VinpAmp;
            }
            else if (input.InputRangeType == RangeType.SEU) {
                vint = 2* input.VinpAmp;
            }
            else {
                vint = input.VdiffAmp;
            }

            // The settling time from the automatic pass survives the second Setup, which replaces
            // the lists but does not touch SettlingTime.
            if (input.StepResponseNumberOfFrames != 0) {
                Setup(0);
                CalculateStepResponse(vint);
                CalculateDigitalDomain();
                CalculateSettlingTime(vint);
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse(vint);
                CalculateDigitalDomain();
            }
            else {
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse(vint);
                CalculateDigitalDomain();
                CalculateSettlingTime(vint);
            }

            output.Valid = true;
            input = null;
            return output;
        }

        /// <summary>
        /// The RC value is stored in rcFilterResponse before CalculatePgaResponse reads it for the
        /// same index.
        /// </summary>
        private void CalculateStepResponse(double _vdiff) {
            double currentAnalogOutput = 0;
            for (int i = 0; i < 4096; i++) {
                currentTime = GetCurrentTime(i);

                if(currentTime >= 0) {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, _vdiff));
                    if (stepIndex == -1) {
                        stepIndex = i;
                    }
                }
                else{
                    output.InputStep.Add(new Tuple<double, double>(currentTime, 0.0));
                }

                rcFilterResponse[i] = CalculateRcFilterResponse(i, _vdiff);
                currentAnalogOutput = CalculatePgaResponse(i);

                output.AnalogOutput.Add(new Tuple<double, double>(currentTime, currentAnalogOutput));
            }
            NormalizePgaResponse();
        }

        private void CalculateDigitalDomain() {
            double sum, approxTime, sampledValue;
            // Sampling starts half an output period before the step: ODR 1e6 with the step point
            // at time 0 gives an offset of -0.5e-6.
            var offset = output.InputStep[stepIndex].Item1 - 1.0 / (2 * outputDataRate);
            // These are decimation strides. 1000 frames computes every 5th frame, giving 200
            // points. 100 frames at OSR 4 gives 400 oversamples, so every 2nd one is taken.
            var everyPointToCalculate = numberOfFrames > 200 ? numberOfFrames / 200 : 1;
            var everyOsdrPointToCalculate = numberOfFrames * input.OversamplingRatio > 200 ? (numberOfFrames * input.OversamplingRatio) / 200 : 1;
            var osdrPointsCounter = 0;
            for (var sample = 0; sample < numberOfFrames / everyPointToCalculate; sample++) {
                sum = 0;
                double outputValue;
                if (numberOfFrames < 200) {
                    osdrPointsCounter = 0;
                    // Oversamples are averaged only below 200 frames. The loop runs
                    // phaseDelayValue extra steps and skips the first phaseDelayValue samples, so
                    // the averaged window shifts later.
                    for (var osdr = 0; osdr < (input.OversamplingRatio + phaseDelayValue) / everyOsdrPointToCalculate; osdr++) {
                        approxTime = offset + (sample / outputDataRate) + (everyOsdrPointToCalculate * osdr * (oversamplingTime + oversamplingPaddingTime));
                        if (approxTime >= output.AnalogOutput.First().Item1 && approxTime < output.AnalogOutput.Last().Item1) {
                            if (everyOsdrPointToCalculate * osdr > phaseDelayValue - 1) {
                                sampledValue = GetApproxValueAtTime(output.AnalogOutput, approxTime);
                                output.SamplingPoints.Add(new Tuple<double, double>(approxTime, sampledValue));
                                sum += sampledValue;
                                osdrPointsCounter++;
                            }
                        }
                    }
                }
                // Each output point lies conversionTime after its frame start. Its value is the
                // average of the collected oversamples, or else the nearest analog value. Points
                // outside the analog curve are dropped.
                approxTime = offset + (everyPointToCalculate * sample / outputDataRate) + conversionTime;
                if (approxTime >= output.AnalogOutput.First().Item1 && approxTime < output.AnalogOutput.Last().Item1) {
                    if (numberOfFrames < 200 && osdrPointsCounter > 0) {
                        outputValue = sum / osdrPointsCounter;
                    }
                    else {
                        outputValue = GetApproxValueAtTime(output.AnalogOutput, approxTime);
                    }
                    output.DigitalOutputPoints.Add(new Tuple<double, double>(approxTime, outputValue));
                }
            }
        }

        private void Setup(int _numberOfFrames) {
            // With an external clock, each CNVST period is one oversample, so ODR = CNVST / OSR.
            // With the internal clock, oversamples take 1e-6 each and one output is produced per
            // CNVST.
            if (input.OsClockExternal == true) {
                oversamplingTime = 1 / input.CnvstFrequency;
                outputDataRate = input.CnvstFrequency / input.OversamplingRatio;
            }
            else {
                oversamplingTime = 1e-6;
                outputDataRate = input.CnvstFrequency;
            }

            stepIndex = -1;

            numberOfFrames = _numberOfFrames;

            if (numberOfFrames == 0)
                autoMode = true;
            else
                autoMode = false;

            if (input.PhaseDelayCalibration == true) {
                phaseDelayValue = input.PhaseDelayRegister;
            }
            else {
                phaseDelayValue = 0;
            }

            // SetPgaParameters must run first, because SetRcFilterParameters floors
            // chartTimeConstant with 1.5 / a0.
            SetPgaParameters();
            SetRcFilterParameters();

            // With ODR 1e6 and 10 frames, the axis is 10.5e-6 and timeStep = 10.5e-6 / 4095 ≈
            // 2.564e-9. In auto mode, chartTimeConstant 1e-6 gives an 11e-6 axis and (int)(11 + 2)
            // = 13 frames.
            if (autoMode == false) {
                timeAxisSize = (numberOfFrames + 0.5) / outputDataRate;
            }
            else {
                timeAxisSize = 11 * chartTimeConstant;
                numberOfFrames = ((int)(timeAxisSize * outputDataRate + 2));
            }
            timeStep = timeAxisSize / (4096 - 1);

            // Adds padding to each oversample period: OsPadding 2 gives 156.24e-9.
            oversamplingPaddingTime = input.OsPadding * (78.12 * 1E-9);

            output.InputStep = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// The first-order case uses tau = 2 * R1 * C1. The second-order case takes the roots of a
        /// s^2 + b s + 1 plus a pole at 0. Each ratio denominator is the derivative of a s^3 + b
        /// s^2 + s at its pole, so Exp(s t) divided by it is a partial-fraction residue term. At s1
        /// = 0 that term is 1, so the response settles to the step height.
        /// </summary>
        private void SetRcFilterParameters() {
            if (input.FilterOrder == 1) {
                timeConstant = 2 * (input.CapacitorC1) * input.ResistorR1;
                chartTimeConstant = 1.5 * timeConstant;
            }
            else if (input.FilterOrder == 2) {
                double a = 4 * (input.CapacitorC1) * input.ResistorR1 * (input.CapacitorC2) * input.ResistorR2;
                double b = 2 * (input.CapacitorC2) * input.ResistorR2 + 2 * (input.CapacitorC1) * input.ResistorR1 + 2 * (input.CapacitorC2) * input.ResistorR1;
                double c = 1;
                s1 = 0;
                s2 = (-b + Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);
                s3 = (-b - Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);
                ratio1denom = Math.Pow(s1, 2) * 3 * a + 2 * b * s1 + 1;
                ratio2denom = Math.Pow(s2, 2) * 3 * a + 2 * b * s2 + 1;
                ratio3denom = Math.Pow(s3, 2) * 3 * a + 2 * b * s3 + 1;
                chartTimeConstant = 1.5 * b;
            }
            else {
                chartTimeConstant = 1.5 / a0;
            }
            // The floor keeps the axis at least as long as the PGA's own settling scale.
            if (chartTimeConstant < 1.5 / a0)
                chartTimeConstant = 1.5 / a0;
        }

        private void SetPgaParameters() {
            if (input.BandwidthModeLow) {
                a0 = 158336;
                K = 158336;
            }
            else {
                if ((input.InputRange == 2.5 && input.InputRangeType == RangeType.SEB) || input.InputRange == 5 && input.InputRangeType == RangeType.SEU) {
                    a0 = 847800;
                    K = 847800;
                }
                else {
                    a0 = 967119.9999999999;
                    K = 967119.9999999999;
                }
            }
            //Calculate alpha value.
            pgaAlpha = timeStep / (1 / a0 + timeStep);
            previousPgaResult = 0;
        }

        /// <summary>
        /// Negative time returns 0, so the filter starts at rest. Order 0 passes the step straight
        /// through, and any order outside 0 to 2 throws.
        /// </summary>
        private double CalculateRcFilterResponse(int _timeInPoints, double Vdiff) {
            double rcResult;
            double time = GetCurrentTime(_timeInPoints);

            if (time < 0) {
                return 0;
            }

            switch (input.FilterOrder) {
                case 0:
                   rcResult = Vdiff;
                   break;
                case 1:
                    rcResult = Vdiff * (1 - Math.Exp(-(1) * time / timeConstant));
                    break;
                case 2:
                    double ratio1 = Math.Exp(time * s1) / (ratio1denom);
                    double ratio2 = Math.Exp(time * s2) / (ratio2denom);
                    double ratio3 = Math.Exp(time * s3) / (ratio3denom);
                    rcResult = Vdiff * (ratio1 + ratio2 + ratio3);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }
            return rcResult;
        }

        /// <summary>
        /// Computes y[n] = K x[n] + e^(-a0 dt) y[n-1] and returns y times dt, a discrete
        /// convolution with K e^(-a0 t). With K = a0, the steady state is x times a0 dt / (1 -
        /// e^(-a0 dt)). For a0 dt ≈ 0.00248 that factor is about 1.0012, a slight excess that
        /// NormalizePgaResponse removes.
        /// </summary>
        private double CalculatePgaResponse(int _timeInPoints) {
            double pgaResult = K * rcFilterResponse[_timeInPoints] + Math.Exp(-timeStep * a0) * previousPgaResult;
            previousPgaResult = pgaResult;
            return (pgaResult * timeStep);
        }

        /// <summary>
        /// Compares the point 40 places before the end with the last point. If the last point is
        /// within 0.1% of it (±0.005006 for 5.006), the curve counts as settled and is scaled so
        /// its last value equals the step height. Otherwise it is left unscaled.
        /// </summary>
        private void NormalizePgaResponse() {
            double preLastOut = output.AnalogOutput[4055].Item2;
            double lastOut = output.AnalogOutput.Last().Item2;
            if (lastOut <= preLastOut + Math.Abs(preLastOut) * 1 / 1000 && lastOut >= preLastOut - Math.Abs(preLastOut) * 1 / 1000) {
                double normalizationRatio = output.InputStep.Last().Item2 / lastOut;
                for (int i = 0; i < 4096; i++) {
                    output.AnalogOutput[i] = new Tuple<double, double>(output.AnalogOutput[i].Item1, normalizationRatio * output.AnalogOutput[i].Item2);
                }
            }
        }

        /// <summary>
        /// In fixed mode the step is shifted by 8192 / (3 * frames) points, using integer division:
        /// 10 frames gives 273 points before time zero, and above 2730 frames the shift is 0. Auto
        /// mode places chartTimeConstant, about 1/11 of the axis, before the step.
        /// </summary>
        private double GetCurrentTime(int _timeInPoints) {
            if (autoMode == false)
                return ((_timeInPoints - (8192 / (3 * numberOfFrames))) * timeStep);

            return (_timeInPoints * timeStep - chartTimeConstant);
        }
        /// <summary>
        /// The tolerance is in percent, so a step of 5 gives a band of 4.9995 to 5.0005. The scan
        /// runs backwards and reports the time of the last point outside the band, or NaN if the
        /// final point is outside. If every point is inside, SettlingTime is not assigned.
        /// </summary>
        public void CalculateSettlingTime(double _vdiff) {
            double tolerance = 0.01;
            double maxOK = _vdiff + (tolerance / 100) * Math.Abs(_vdiff);
            double minOK = _vdiff - (tolerance / 100) * Math.Abs(_vdiff);

            for (int i = 4095; i >= 0; i--) {
                var value = output.AnalogOutput[i].Item2;
                var time = output.AnalogOutput[i].Item1;

                if (value < minOK || value > maxOK) {
                    if (i == 4095) {
                        output.SettlingTime = double.NaN;
                        return;
                    }
                    else {
                        output.SettlingTime = time;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the nearest point with a linear scan of the whole list, and ties go to the later
        /// point. Aggregate throws InvalidOperationException on an empty list.
        /// </summary>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time) {
            var closestPoint = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            return closestPoint.Item2;
        }
    }
}

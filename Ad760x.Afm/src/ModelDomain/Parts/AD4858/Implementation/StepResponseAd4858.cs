/*
 * Simulates the response to a voltage step: an ideal step passes through an optional first- or
 * second-order RC filter, then a one-pole PGA model, and the result is sampled at the conversion
 * rate and averaged into output data points. Calculate drives Setup, CalculateStepResponse,
 * CalculateDigitalDomain and CalculateSettlingTime in that order, and these share state through
 * fields (time scale, filter roots, PGA recursion state, step index) that Setup resets. When a
 * frame count is given, an auto-scaled pass sets the settling time and a second pass redraws the
 * charts at that length; otherwise one auto-scaled pass does both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    internal class StepResponseAd4858 : IStepResponse
    {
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
        private double s1;
        private double s2;
        private double s3;
        private double ratio1denom;
        private double ratio2denom;
        private double ratio3denom;
        private double a0;
        private double K;
        private double pgaAlpha;
        private double previousPgaResult;
        private double outputDataRate;
        private double oversamplingTime;
        private bool autoMode = false;
        private int phaseDelayValue;
        private int stepIndex = -1;

        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction,
            double _conversionTime)
        {
            input = _configInputs;
            transferFunction = _transferFunction;
            conversionTime = _conversionTime;
            output = new StepResponseOutputs();

            rcFilterResponse = new double[4096];

            // Step height per range type: SEU doubles VinpAmp, ARB and ARB_UN use the full
            // InputRange, and any other type falls back to VdiffAmp.
            double vdiff;
            if (input.InputRangeType == RangeType.SEB)
                vdiff = input.VinpAmp;
            else if (input.InputRangeType == RangeType.SEU)
                vdiff = input.VinpAmp * 2;
            else if (input.InputRangeType == RangeType.ARB_UN || input.InputRangeType == RangeType.ARB)
                vdiff = input.InputRange;
            else
                vdiff = input.VdiffAmp;

            // With no RC filter, an auto-scaled request is replaced by two frames. This writes
            // into the caller's ConfigInputs, because input refers to that same object. It also
            // means the single-pass branch below runs only when a filter is set.
            if (input.FilterOrder == 0 && input.StepResponseNumberOfFrames == 0)
                input.StepResponseNumberOfFrames = 2;

#region CalculateValue

            //Run twice if a number of frames is given: settling time comes from the auto-scaled run
            if (input.StepResponseNumberOfFrames != 0)
            {
                // Setup(0) selects auto scaling. The settling time from this pass stays in output,
                // because Setup only replaces the four chart lists before the second pass.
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

#endregion

            output.Valid = true;
            // Clearing input means the private steps only work inside Calculate, where input is
            // assigned first.
            input = null;
            return output;
        }

        private void CalculateStepResponse(double _vdiff)
        {
            double pgaOut = 0;

            // For each of the 4096 points, the ideal step, the RC filter output and the PGA output
            // are computed. The RC value is stored in rcFilterResponse first because
            // CalculatePgaResponse reads it by index.
            for (int i = 0; i < 4096; i++)
            {
                currentTime = GetCurrentTime(i);

                if (currentTime >= 0)
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, _vdiff));
                    // stepIndex records the first point at or after t = 0. CalculateDigitalDomain
                    // anchors its sampling on it, and Setup resets it to -1 for each pass.
                    if (stepIndex == -1)
                        stepIndex = i;
                }
                else
                    output.InputStep.Add(new Tuple<double, double>(currentTime, 0));

                //Calculate RC filter response
                rcFilterResponse[i] = CalculateRcFilterResponse(i, _vdiff);

                //Calculate PGA response
                pgaOut = CalculatePgaResponse(i);

                output.AnalogOutput.Add(new Tuple<double, double>(currentTime, pgaOut));
            }

            //Normalize PGA output
            NormalizePgaResponse();
        }

        private void CalculateDigitalDomain()
        {
            int numberOfSamplesToCheck;
            double sampleTime;
            double sampledValue;
            double conversionDigitalErr;
            
            // Sampling starts half an output period before the step.
            double startTime = output.InputStep[stepIndex].Item1 - (1.0 / (2.0 * outputDataRate));

            int packetSize;
            // Packets group frames so that no more than about 200 output points are produced. For
            // example, 1000 frames gives packetSize 5 and 200 iterations.
            if (numberOfFrames > 200)
                packetSize = numberOfFrames / 200;
            else
                packetSize = 1;

            int pointSize;
            // pointSize thins the conversions inside each frame. For example, 10 frames at ratio
            // 64 gives 640 > 200, so pointSize is 640/200 = 3 by integer division, and each frame
            // checks 64/3 = 21 samples.
            if (numberOfFrames * input.OversamplingRatio > 200)
                pointSize = numberOfFrames * input.OversamplingRatio / 200;
            else
                pointSize = 1;

            int _validSamplingPoints = 0;
            for (int i = 0; i < numberOfFrames / packetSize; i++)
            {
                // The first frame also covers the phaseDelayValue extra conversions that precede
                // it.
                if (i == 0)
                    numberOfSamplesToCheck = (input.OversamplingRatio + phaseDelayValue) / pointSize;
                else
                    numberOfSamplesToCheck = input.OversamplingRatio / pointSize;

                sampledValue = 0;

                // Below 200 frames, individual conversions are taken and averaged. From 200 frames
                // up, no sampling points are recorded and each output value is read straight from
                // the analog curve.
                if (numberOfFrames < 200)
                {
                    _validSamplingPoints = 0;
                    for (int j = 0; j < numberOfSamplesToCheck; j++)
                    {
                        // Sample positions are counted in conversions from startTime and turned
                        // into seconds by dividing by the conversion frequency. Later frames skip
                        // the first frame's ratio-plus-delay conversions.
                        sampleTime = i == 0
                            ? (j * pointSize) / input.CnvstFrequency
                            : (phaseDelayValue + input.OversamplingRatio + ((i - 1) * input.OversamplingRatio) + (j * pointSize)) /
                              input.CnvstFrequency;
                        sampleTime += startTime;

                        // Only sample times inside the charted analog range are kept and counted
                        // toward the mean.
                        if (sampleTime >= output.AnalogOutput.First().Item1 &&
                            sampleTime < output.AnalogOutput.Last().Item1)
                        {
                            conversionDigitalErr = GetApproxValueAtTime(output.AnalogOutput, sampleTime);
                            output.SamplingPoints.Add(new Tuple<double, double>(sampleTime, conversionDigitalErr));

                            sampledValue += conversionDigitalErr;

                            _validSamplingPoints++;
                        }
                    }
                }

                // Each output point appears one conversionTime after the start of its packet, and
                // it is emitted only if it falls inside the chart.
                double currentOutPoint = startTime + (packetSize * i) / outputDataRate + conversionTime;
                if (currentOutPoint >= output.AnalogOutput.First().Item1 &&
                    currentOutPoint < output.AnalogOutput.Last().Item1)
                {
                    double outValue;
                    // The output value is the mean of the samples in this frame. When no sample
                    // fell inside the chart, or there are 200 or more frames, the analog value
                    // nearest the output time is used instead.
                    if (numberOfFrames < 200 && _validSamplingPoints > 0)
                        outValue = sampledValue / _validSamplingPoints; //Mean.
                    else
                        outValue = GetApproxValueAtTime(output.AnalogOutput, currentOutPoint);

                    output.DigitalOutputPoints.Add(new Tuple<double, double>(currentOutPoint, outValue));
                }
            }
        }

        private void Setup(int _numberOfFrames)
        {
            oversamplingTime = 1.0 / input.CnvstFrequency;
            // Output data rate is the conversion frequency divided by the oversampling ratio. For
            // example, 1 MHz at ratio 4 gives 250 kHz.
            outputDataRate = input.CnvstFrequency / input.OversamplingRatio;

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

            SetPgaParameters();
            SetRcFilterParameters();

            // A fixed frame count shows that many output periods plus half a period. Auto mode
            // spans eleven chart time constants and derives the frame count from that span: for
            // example, 1e-4 s at 250 kHz gives (int)(25 + 2) = 27 frames.
            if (!autoMode)
                timeAxisSize = (numberOfFrames + 0.5) / outputDataRate;
            else
            {
                timeAxisSize = 11 * chartTimeConstant;
                numberOfFrames = (int) (timeAxisSize * outputDataRate + 2);
            }

            // The window is spread over 4095 intervals, so 4096 points reach its end exactly.
            timeStep = timeAxisSize / 4095;

            output.InputStep = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void SetRcFilterParameters()
        {
            if (input.FilterOrder == 1)
            {
                // The first-order time constant is 2·R1·C1, and the chart is scaled to 1.5 times
                // it.
                timeConstant = 2 * input.CapacitorC1 * input.ResistorR1;
                chartTimeConstant = 1.5 * timeConstant;
            }
            else if (input.FilterOrder == 2)
            {
                // alpha and beta are the coefficients of the filter denominator alpha·s² + beta·s
                // + 1 for the two-stage RC network.
                var _2ndOrderLalpha = 4 * input.CapacitorC1 * input.ResistorR1 * input.CapacitorC2 * input.ResistorR2;
                var _2ndOrderLbeta = 2 * input.CapacitorC2 * input.ResistorR2 + 2 * input.CapacitorC1 * input.ResistorR1
                                     + 2 * input.CapacitorC2 * input.ResistorR1;
                var _2ndOrderLgamma = 1;

                // s1 = 0 is the pole contributed by the step itself, and s2 and s3 are the roots
                // of the filter denominator. Math.Sqrt gives real roots only while beta² ≥
                // 4·alpha.
                s1 = 0;
                s2 = (-1 * _2ndOrderLbeta + Math.Sqrt(Math.Pow(_2ndOrderLbeta, 2) - 4 * _2ndOrderLalpha * _2ndOrderLgamma)) /
                     (2 * _2ndOrderLalpha);
                s3 = (-1 * _2ndOrderLbeta - Math.Sqrt(Math.Pow(_2ndOrderLbeta, 2) - 4 * _2ndOrderLalpha * _2ndOrderLgamma)) /
                     (2 * _2ndOrderLalpha);

                // Each denominator is the derivative of s·(alpha·s² + beta·s + 1) at one pole,
                // which gives the inverse-Laplace residues of the step response. At s1 = 0 it
                // equals 1, so the a term is constant 1, and the three terms sum to 0 at t = 0 and
                // tend to 1.
                ratio1denom = Math.Pow(s1, 2) * 3 * _2ndOrderLalpha + 2 * _2ndOrderLbeta * s1 + 1;
                ratio2denom = Math.Pow(s2, 2) * 3 * _2ndOrderLalpha + 2 * _2ndOrderLbeta * s2 + 1;
                ratio3denom = Math.Pow(s3, 2) * 3 * _2ndOrderLalpha + 2 * _2ndOrderLbeta * s3 + 1;

                chartTimeConstant = 1.5 * _2ndOrderLbeta;
            }
            else
            {
                //No RC filter
                chartTimeConstant = (1.5 / a0);
            }

            // The chart time constant is never shorter than 1.5/a0, so the window always covers
            // the PGA's own settling.
            if (chartTimeConstant < 1.5 / a0)
                chartTimeConstant = (1.5 / a0);
        }

        private void SetPgaParameters()
        {
            // a0 and K are equal, so the PGA's steady-state output is close to its input when
            // a0·timeStep is small.
            a0 = 6.908e7;

            K = 6.908e7;
            pgaAlpha = (timeStep) / ((1 / a0) + (timeStep));
            // The recursion restarts from rest on every pass.
            previousPgaResult = 0;
        }

        private double CalculateRcFilterResponse(int _timeInPoints, double Vdiff)
        {
            double rcResponse;
            double currentTime = GetCurrentTime(_timeInPoints);

            // Before the step the filter output is zero.
            if (currentTime < 0)
                return 0;

            switch (input.FilterOrder)
            {
                case 0:
                    rcResponse = Vdiff;
                    break;
                case 1:
                    rcResponse = Vdiff * (1 - Math.Exp((-1 * currentTime) / timeConstant));
                    break;
                case 2:
                    double a = Math.Exp(currentTime * s1) / ratio1denom;
                    double b = Math.Exp(currentTime * s2) / ratio2denom;
                    double c = Math.Exp(currentTime * s3) / ratio3denom;

                    rcResponse = Vdiff * (a + b + c);
                    break;
                default:
                    // Filter orders other than 0, 1 and 2 throw.
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }
            return rcResponse;
        }

        private double CalculatePgaResponse(int _timeInPoints)
        {
            // This is a discrete one-pole recursion: y[n] = K·x[n] + e^(-a0·dt)·y[n-1], and the
            // return value is y·dt. Its steady state is K·x·dt/(1 - e^(-a0·dt)); for example,
            // a0·dt = 0.1 gives about 1.05·x, which NormalizePgaResponse corrects.
            double currentResult = K * rcFilterResponse[_timeInPoints] + Math.Exp(-1 * timeStep * a0) * previousPgaResult;

            previousPgaResult = currentResult;
            return currentResult * timeStep;
        }

        private void NormalizePgaResponse()
        {
            // The curve is rescaled only if the last point lies within ±0.1 % of the point at
            // index 4055, meaning the output has flattened. The scale factor makes the final value
            // equal the step height; otherwise the curve is left as computed.
            double prelastStepValue = output.AnalogOutput[4055].Item2;
            double lastStepValue = output.AnalogOutput.Last().Item2;
            if (lastStepValue <= prelastStepValue + Math.Abs(prelastStepValue) * 0.001
                && lastStepValue >= prelastStepValue - Math.Abs(prelastStepValue) * 0.001)
            {
                double normalization = output.InputStep.Last().Item2 / lastStepValue;
                for (int i = 0; i < 4096; i++)
                {
                    output.AnalogOutput[i] = new Tuple<double, double>(output.AnalogOutput[i].Item1,
                        normalization * output.AnalogOutput[i].Item2);
                }
            }
        }

        private double GetCurrentTime(int _timeInPoints)
        {
            // In fixed mode the step sits 8192/(3·frames) points into the window, using integer
            // division: 2 frames gives 1365 points before the step, and more than 2730 frames
            // gives 0. In auto mode the window starts at -chartTimeConstant, so the step falls at
            // 1/11 of the window.
            if (!autoMode)
                return (_timeInPoints - 8192 / (3 * numberOfFrames)) * timeStep;
            else
                return _timeInPoints * timeStep - chartTimeConstant;
        }

        public void CalculateSettlingTime(double _vdiff)
        {
            // The tolerance is in percent, so the band is ±0.01 % of the step height. For example,
            // vdiff 10 gives 9.999 to 10.001.
            double settlingTolerance = 0.01;            
            double upLimit = _vdiff + (settlingTolerance / 100) * _vdiff;
            double lowLimit = _vdiff - (settlingTolerance / 100) * _vdiff;
            double value;
            double valueTime;

            // The scan runs backwards and takes the time of the latest point outside the band. If
            // the final point is outside, the result is NaN. If every point is inside, the loop
            // leaves SettlingTime unchanged before the fixed offset is added.
            for (int i = 4095; i >= 0; i--)
            {
                value = output.AnalogOutput[i].Item2;
                valueTime = output.AnalogOutput[i].Item1;
                if (value < lowLimit || value > upLimit)
                {
                    if (i == 4095)
                    {
                        output.SettlingTime = double.NaN;
                        break;
                    }
                    else
                    {
                        output.SettlingTime = valueTime;
                        break;
                    }
                }
            }
            output.SettlingTime += 8.7e-8;
        }

        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            double value;
            // The nearest point is found by a linear scan over the whole list on every call. On
            // equal distance the later point wins, and Aggregate throws InvalidOperationException
            // on an empty list.
            Tuple<double, double> tupleAtNearestX = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            value = tupleAtNearestX.Item2;

            return value;
        }
    }
}

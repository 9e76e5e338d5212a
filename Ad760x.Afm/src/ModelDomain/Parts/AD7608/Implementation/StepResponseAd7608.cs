/*
 * Simulates the response to a differential step of VinpAmp through an RC input filter of order 0,
 * 1 or 2 and a second-order PGA stage. It then samples that analog trace into oversampled points
 * and output frames and finds a settling time. Each pass runs Setup, CalculateStepResponse and
 * CalculateDigitalDomain in that order; Setup resets the PGA history and recreates the output
 * lists, so a second pass replaces the charts of the first. The analog trace always has 4096
 * points, and the PGA stage is a recurrence that must receive those points in index order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    class StepResponseAd7608 : IStepResponse
    {
        private const int NUMBER_OF_POINTS = 4096;
        private ConfigInputs input;
        private StepResponseOutputs output;
        private ITransferFunction transferFunction;

        private bool autoMode = false;
        private int numberOfFrames;
        private double timeAxisSize;
        private double timeStep;
        private double conversionTime;
        private double[] rcFilterResponse;

        /// <summary>
        /// Index of the first point at or after time zero; -1 until CalculateStepResponse finds it,
        /// and reset by Setup.
        /// </summary>
        private int stepIndex = -1;
        private double outputDataRate;
        private double oversamplingTime;

        private double currentTime;
        private double timeConstant;
        private double chartTimeConstant;
        /// <summary>
        /// Poles of the second-order filter and their residue denominators, set only when
        /// FilterOrder is 2.
        /// </summary>
        private double s1, s2, s3;
        private double ratio1denom, ratio2denom, ratio3denom;

        private double b0;
        private double b1;
        private double a0;
        private double H0;
        private Complex sqrtPga;
        /// <summary>
        /// The two previous PGA outputs read by the recurrence in CalculatePgaResponse;
        /// SetPgaParameters zeroes them.
        /// </summary>
        private Complex previousPgaResult;
        private Complex prePreviousPgaResult;

        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime)
        {
            // Initialisation
            input = _configInputs;
            transferFunction = _transferFunction;
            conversionTime = _conversionTime;
            output = new StepResponseOutputs();
            rcFilterResponse = new double[NUMBER_OF_POINTS];

            var stepStartVdiff = input.VinpAmp;
            // With a requested frame count, a first pass in auto mode supplies the settling time;
            // the second pass at that frame count replaces the chart lists, while SettlingTime
            // keeps the first pass's value.
            if (input.StepResponseNumberOfFrames != 0)
            {
                Setup(0);
                CalculateStepResponse(stepStartVdiff);
                CalculateDigitalDomain();
                CalculateSettlingTime(stepStartVdiff);

                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse(stepStartVdiff);
                CalculateDigitalDomain();
            }
            else
            {
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse(stepStartVdiff);
                CalculateDigitalDomain();
                CalculateSettlingTime(stepStartVdiff);
            }

            output.Valid = true;

            // Reset
            input = null;

            return output;
        }

        private void CalculateStepResponse(double _vdiff)
        {
            var pgaResult = 0.0;

            // The RC value is stored per index before the PGA step because CalculatePgaResponse
            // reads rcFilterResponse at the same index.
            for (var i = 0; i < NUMBER_OF_POINTS; ++i)
            {
                currentTime = GetCurrentTime(i);

                // Source output
                if (currentTime >= 0)
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, _vdiff));
                    if (stepIndex == -1) stepIndex = i;
                }
                else
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, 0));
                }

                // RC filter Output
                rcFilterResponse[i] = CalculateRcFilterResponse(i, _vdiff);

                // Overall Response
                pgaResult = CalculatePgaResponse(i);
                output.AnalogOutput.Add(new Tuple<double, double>(currentTime, pgaResult));
            }

            NormalizePgaResponse();
        }

        private void CalculateDigitalDomain()
        {
            double _oneOverCnvstFrequency = 1 / outputDataRate;
            double sum, currentFrameOutputTime, currentOversamplingTime, tempOutputValue;

            // Frames are timed from half a conversion period before the step; with CnvstFrequency
            // 100000 that is 5e-6 earlier.
            double nearestStep = output.InputStep[stepIndex].Item1 - 1/(2 * input.CnvstFrequency);

            int numberOfFramesToDraw;
            // Both strides thin the chart to about 200 points: 1000 frames draw every fifth frame,
            // and 10 frames at ratio 64 give 640 / 200 = 3, so 64 / 3 = 21 oversampled points per
            // frame.
            if (numberOfFrames > 200)
            {
                numberOfFramesToDraw = numberOfFrames / 200;
            }
            else
            {
                numberOfFramesToDraw = 1;
            }

            int numberOfOversamplingPointsToDraw;
            if (numberOfFrames * input.OversamplingRatio > 200)
            {
                numberOfOversamplingPointsToDraw = (numberOfFrames * input.OversamplingRatio) / 200;
            }
            else
            {
                numberOfOversamplingPointsToDraw = 1;
            }

            int samplesNumber = 0;
            for (int frameNumber = 0; frameNumber < (numberOfFrames / numberOfFramesToDraw); frameNumber++)
            {
                sum = 0;

                // Under 200 frames each frame value is the mean of its oversampled points; from
                // 200 frames up it is the analog value nearest the frame output time.
                if (numberOfFrames < 200)
                {
                    // Oversampling Filter 
                    samplesNumber = 0;
                    for (int oversamplingPoint = 0; oversamplingPoint < (input.OversamplingRatio / numberOfOversamplingPointsToDraw); oversamplingPoint++)
                    {
                        currentOversamplingTime = nearestStep + (frameNumber / outputDataRate) + (numberOfOversamplingPointsToDraw * oversamplingPoint * oversamplingTime);
                        // Points outside the analog trace's time span are left out, and a frame
                        // with none of them is skipped.
                        if (currentOversamplingTime >= output.AnalogOutput.First().Item1 && currentOversamplingTime < output.AnalogOutput.Last().Item1)
                        {
                            tempOutputValue = GetApproxValueAtTime(output.AnalogOutput, currentOversamplingTime);
                            output.SamplingPoints.Add(new Tuple<double, double>(currentOversamplingTime, tempOutputValue));
                            sum += tempOutputValue;
                            samplesNumber++;
                        }

                    }
                }

                // Frame outputs appear one conversion time after the frame start.
                currentFrameOutputTime = nearestStep + (numberOfFramesToDraw * frameNumber) * (_oneOverCnvstFrequency) + conversionTime;
                double pointToAdd;
                if (numberOfFrames < 200)
                {
                    if (samplesNumber == 0) continue;
                    pointToAdd = sum / samplesNumber;
                }
                else
                {
                    pointToAdd = GetApproxValueAtTime(output.AnalogOutput, currentFrameOutputTime);
                }

                output.DigitalOutputPoints.Add(new Tuple<double, double>(currentFrameOutputTime, pointToAdd));
            }
        }


        private void Setup(int _numberOfFrames)
        {
            stepIndex = -1;
            numberOfFrames = _numberOfFrames;
            // A frame count of 0 selects auto mode, where the time axis comes from the filter and
            // PGA time constants and the frame count is derived from it.
            if (numberOfFrames == 0)
                autoMode = true;
            else 
                autoMode = false;

            // SetPgaParameters has to run first because SetRcFilterParameters reads b1.
            SetPgaParameters();
            SetRcFilterParameters();

            if (!autoMode)
            {
                timeAxisSize = (numberOfFrames + 0.5) / input.CnvstFrequency;
            }
            else
            {
                timeAxisSize = 11 * chartTimeConstant;
                // Example: a chart time constant of 1e-4 gives a 1.1e-3 axis and, at
                // CnvstFrequency 100000, (int)(110 + 2) = 112 frames.
                numberOfFrames = (int)(timeAxisSize * input.CnvstFrequency + 2);
            }

            // Divides by 4095 so the 4096 points reach the end of the axis.
            timeStep = timeAxisSize / (NUMBER_OF_POINTS - 1);

            outputDataRate = input.CnvstFrequency;
            oversamplingTime = 0.000005;
            output.InputStep = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void SetRcFilterParameters()
        {
            if (input.FilterOrder == 1)
            {
                // First order: time constant 2·R1·C1, with the chart allowing 1.5 times that.
                timeConstant = 2 * input.CapacitorC1 * input.ResistorR1;
                chartTimeConstant = 1.5 * timeConstant;
            }
            else if (input.FilterOrder == 2)
            {
                var a = 4 * input.CapacitorC1 * input.ResistorR1 * input.CapacitorC2 * input.ResistorR2;
                var b = 2 * input.CapacitorC2 * input.ResistorR2 +
                         2 * input.CapacitorC1 * input.ResistorR1 +
                         2 * input.CapacitorC2 * input.ResistorR1;
                double c = 1;
                s1 = 0;
                // Poles of the second-order RC network. s1 = 0 is the step term, and s2 and s3 are
                // the roots of a*s^2 + b*s + 1.
                s2 = (-b + Math.Sqrt(Math.Pow(b, 2) - (4 * a * c))) / (2 * a);
                s3 = (-b - Math.Sqrt(Math.Pow(b, 2) - (4 * a * c))) / (2 * a);

                // These are the derivative 3a s^2 + 2b s + 1 of a s^3 + b s^2 + s at each pole,
                // which are the residue denominators for a step into 1/(a s^2 + b s + 1); at s1 =
                // 0 the value is 1.
                ratio1denom = (Math.Pow(s1, 2) * 3 * a) + (2 * b * s1) + 1;
                ratio2denom = (Math.Pow(s2, 2) * 3 * a) + (2 * b * s2) + 1;
                ratio3denom = (Math.Pow(s3, 2) * 3 * a) + (2 * b * s3) + 1;

                chartTimeConstant = 1.5 * b;
            }
            else
            {
                chartTimeConstant = 5 / b1;
            }

            // Keeps the chart at least 5 / b1 long so the PGA stage has time to settle; for range
            // 10 that is about 2.5e-5.
            if (chartTimeConstant < (5 / b1)) chartTimeConstant = 5 / b1;
        }


        private void SetPgaParameters()
        {
            if (input.InputRange == 10)
            {
                b0 = 20595838853.7905;
                b1 = 197905.091790444;
                a0 = 9488530354.0;
                H0 = 0.460701330108827;
            }
            else
            {
                b0 = 8602749659.02142;
                b1 = 134063.57792931;
                a0 = 7909750380.93358;
                H0 = 0.919444444444444;
            }

            // For both coefficient sets b0 exceeds b1^2 / 4, so sqrtPga is purely imaginary, and
            // the hyperbolic terms in the recurrence act as sine and cosine, giving an underdamped
            // response.
            sqrtPga = Complex.Sqrt(((Math.Pow(b1, 2) / 4) - b0));
            prePreviousPgaResult = 0;
            previousPgaResult = 0;
        }

        private double CalculateRcFilterResponse(int _timeInPoints, double Vdiff)
        {
            double rcResult;
            var timeCurrent = GetCurrentTime(_timeInPoints);
            // Before time zero the step has not arrived, so the filter output is 0.
            if (timeCurrent < 0)
                return 0;

            switch (input.FilterOrder)
            {
                case 0:  // No filter
                    rcResult = Vdiff;
                    break;
                case 1:  // First order filter
                    rcResult = Vdiff * (1 - Math.Exp(-timeCurrent / timeConstant));
                    break;
                case 2:  // Second order filter
                    // Sum of residue terms: at t = 0 the three terms cancel, so the output starts
                    // at 0, and with positive R and C the s2 and s3 terms decay, leaving Vdiff.
                    rcResult = Vdiff * (Math.Exp(timeCurrent * s1) / ratio1denom +
                                        Math.Exp(timeCurrent * s2) / ratio2denom +
                                        Math.Exp(timeCurrent * s3) / ratio3denom);

                    break;
                default: 
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }

            return rcResult;
        }

        private double CalculatePgaResponse(int _timeInPoints)
        {
            Complex result = 0;

            // Each step mixes the current RC value with the two previous complex outputs, weighted
            // by exp(b1·dt/2) and the sinh and cosh of sqrtPga·dt.
            result = ((a0 * Math.Exp(timeStep * b1 / 2) * Complex.Sinh(timeStep * sqrtPga) * rcFilterResponse[_timeInPoints])
                + (2 * H0 * sqrtPga * Math.Exp(timeStep * b1 / 2) * Complex.Cosh(timeStep * sqrtPga) * previousPgaResult)
                - (H0 * sqrtPga * prePreviousPgaResult)) / (H0 * sqrtPga * Math.Exp(timeStep * b1));

            prePreviousPgaResult = previousPgaResult;
            previousPgaResult = result;

            var value = result.Magnitude * timeStep;
            // Magnitude loses the sign, so the sign is restored from the real component.
            if (result.Real < 0)
                value *= -1;

            return value;
        }

        private void NormalizePgaResponse()
        {
            var x1 = output.AnalogOutput[NUMBER_OF_POINTS - 41].Item2;
            var x2 = output.AnalogOutput.Last().Item2;

            // Rescales only when the trace has flattened: point 4055 and the last point must agree
            // within 0.1% of the former, for example 0.999 to 1.001 around 1.0. The scale then
            // makes the last point equal the step level.
            if (x2 <= x1 + Math.Abs(x1) * 0.001 && x2 >= x1 - Math.Abs(x1) * 0.001)
            {
                var ratio = output.InputStep.Last().Item2 / x2;
                for (var i = 0; i < NUMBER_OF_POINTS; ++i)
                {
                    output.AnalogOutput[i] = new Tuple<double, double>(output.AnalogOutput[i].Item1, ratio * output.AnalogOutput[i].Item2);
                }
            }
        }

        private double GetCurrentTime(int _timeInPoints)
        {
            // In auto mode time zero falls chartTimeConstant into the axis, about one eleventh of
            // the way along; otherwise the integer count (4096 × 2) / (3 × frames) of points comes
            // before it, which is 682 for 4 frames.
            return autoMode
                ? _timeInPoints * timeStep - chartTimeConstant
                : (_timeInPoints - (NUMBER_OF_POINTS * 2) / (3 * numberOfFrames)) * timeStep;
        }


        public void CalculateSettlingTime(double _vdiff)
        {
            var accuracyInPercent = 0.01;
            // The band is ±0.01% of |vdiff|: a step of 2 gives 1.9998 to 2.0002.
            var vdiffMax = _vdiff + (accuracyInPercent / 100) * Math.Abs(_vdiff);
            var vdiffMin = _vdiff - (accuracyInPercent / 100) * Math.Abs(_vdiff);

            double vdiffCurrent, currentTime;
            // Scans backward for the last point outside the band and reports its time; the result
            // is NaN if even the final point is outside, and SettlingTime is left unset when every
            // point lies inside.
            for (var i = NUMBER_OF_POINTS - 1; i >= 0; --i)
            {
                vdiffCurrent = output.AnalogOutput[i].Item2;
                currentTime = output.AnalogOutput[i].Item1;
                if (vdiffCurrent < vdiffMin || vdiffCurrent > vdiffMax)
                {
                    output.SettlingTime = (i == NUMBER_OF_POINTS - 1) ? double.NaN : currentTime;
                    return;
                }
            }
        }

        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            // Finds the nearest point by a linear scan of the whole list; on equal distances the
            // later point wins.
            var closestPoint = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            return closestPoint.Item2;
        }
    }
}

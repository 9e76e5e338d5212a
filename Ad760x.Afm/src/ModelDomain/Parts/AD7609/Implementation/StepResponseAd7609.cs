/*
 * Simulates the converter's response to a voltage step. The step passes through a zero-, first- or
 * second-order RC filter evaluated in closed form, then through a second-order PGA model stepped
 * as a recurrence over 4096 time points. The resulting analog curve is sampled into oversampling
 * points and averaged digital outputs. Setup fixes the time axis and resets the recurrence and
 * output lists. CalculateStepResponse fills the input and analog curves, CalculateDigitalDomain
 * reads those curves, and CalculateSettlingTime scans the analog curve backwards. These stages
 * share state through fields, so they must run in that order on one instance.
 */
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.CommonTypes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    internal class StepResponseAd7609 : IStepResponse
    {
        /// <summary>
        /// Set when zero frames are requested. The time axis then comes from the filter and PGA
        /// time constants instead of from the frame count.
        /// </summary>
        private bool autoMode = false;
        /// <summary>
        /// Index of the first point at or after the step. It is -1 until CalculateStepResponse
        /// finds that point, and Setup resets it.
        /// </summary>
        private int stepIndex = -1;

        private ConfigInputs input;
        private DataTransferObjects.FunctionOutputs.StepResponseOutputs output;
        private ITransferFunction transferFunction;

        private int numberOfFrames;
        private double timeAxisSize;
        private double timeStep;
        private double conversionTime;
        private double[] rcFilterResponse;

        private double outputDataRate;
        private double oversamplingTime;

        private double currentTime;
        private double timeConstant;
        /// <summary>
        /// Time scale for the chart. The auto-mode axis is 11 times this value and starts at minus
        /// this value.
        /// </summary>
        private double chartTimeConstant;
        private double s1, s2, s3;                  //Complex frequencies, used for 2nd order RC
        private double ratio1denom, ratio2denom, ratio3denom;  //RC Filter devided into 3 parts (Y=(A+B+C))
        private double b0, b1, a0;                              //PGA parameters
        private double H0;

        /// <summary>
        /// State of the PGA recurrence: the complex square-root term and the two previous results,
        /// carried from one point to the next.
        /// </summary>
        private Complex sqrtPga;
        private Complex previousPgaResult;
        private Complex prePreviousPgaResult;

        public DataTransferObjects.FunctionOutputs.StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime)
        {
            input = _configInputs;
            transferFunction = _transferFunction;
            conversionTime = _conversionTime;

            output = new DataTransferObjects.FunctionOutputs.StepResponseOutputs();

            double vdiff = input.VdiffAmp;

            rcFilterResponse = new double[4096];

            // When a frame count is given, a first pass in auto mode computes the settling time
            // over an axis long enough for the curve to settle. A second pass then redraws the
            // curves for the requested frames. SettlingTime survives the second pass because Setup
            // replaces only the curve lists.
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
            input = null;
            return output;
        }

        private void CalculateStepResponse(double _vdiff)
        {
            double pgaOutput = 0;

            // Each point stores its RC value before CalculatePgaResponse runs, because the
            // recurrence reads rcFilterResponse at the same index.
            for (int i = 0; i < 4096; i++)
            {
                currentTime = GetCurrentTime(i);

                if (currentTime >= 0)
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, _vdiff));
                    // Records the first non-negative time as the step position that
                    // CalculateDigitalDomain starts from.
                    if (stepIndex == -1)
                        stepIndex = i;
                }
                else
                    output.InputStep.Add(new Tuple<double, double>(currentTime, 0));

                rcFilterResponse[i] = CalculateRcFilterResponse(i, _vdiff);
                pgaOutput = CalculatePgaResponse(i);

                output.AnalogOutput.Add(new Tuple<double, double>(currentTime, pgaOutput));
            }

            NormalizePgaResponse();
        }

        private void CalculateDigitalDomain()
        {
            double time, vCode, tempCode;
            // Sampling starts half a CNVST period before the step.
            double startTime = output.InputStep[stepIndex].Item1 - 1 / (2 * input.CnvstFrequency);
            int samplingPointsInterval;
            // Both intervals thin the plotted points to about 200. With integer division, 1000
            // frames give an interval of 5 and 200 digital points.
            if (numberOfFrames > 200)
                samplingPointsInterval = numberOfFrames / 200;
            else
                samplingPointsInterval = 1;

            int oversamplingPointsInterval;
            if ((numberOfFrames * input.OversamplingRatio) > 200)
                oversamplingPointsInterval = (numberOfFrames * input.OversamplingRatio) / 200;
            else
                oversamplingPointsInterval = 1;

            int aveDevNumber = 0;

            for (int n = 0; n < (numberOfFrames / samplingPointsInterval); n++)
            {
                vCode = 0;

                // Below 200 frames, each frame also plots its oversampling instants, spaced
                // oversamplingTime times the interval apart, and the digital point is their
                // average. For example, 50 frames at ratio 4 give four instants 5E-6 apart.
                // Instants outside the analog curve's time span are skipped.
                if (numberOfFrames < 200)
                {
                    aveDevNumber = 0;
                    for (int j = 0; j < (input.OversamplingRatio / oversamplingPointsInterval); j++)
                    {
                        time = startTime + (n) / outputDataRate + oversamplingPointsInterval * j * oversamplingTime;
                        if (time >= output.AnalogOutput.First().Item1 && time < output.AnalogOutput.Last().Item1)
                        {
                            tempCode = GetApproxValueAtTime(output.AnalogOutput, time);
                            output.SamplingPoints.Add(new Tuple<double, double>(time, tempCode));
                            vCode += tempCode;
                            aveDevNumber++;
                        }
                    }
                }
                // The digital point is placed one conversion time after the frame start. If no
                // oversampling instant fell inside the curve, the analog value at that time is
                // used instead.
                time = startTime + samplingPointsInterval * n / outputDataRate + conversionTime;

                if (numberOfFrames < 200 && aveDevNumber > 0)
                    tempCode = vCode / aveDevNumber;
                else
                    tempCode = GetApproxValueAtTime(output.AnalogOutput, time);

                output.DigitalOutputPoints.Add(new Tuple<double, double>(time, tempCode));

            }
        }

        private void Setup(int _numberOfFrames)
        {
            stepIndex = -1;
            numberOfFrames = _numberOfFrames;

            if (numberOfFrames == 0)
                autoMode = true;
            else
                autoMode = false;

            // PGA parameters must be set before the RC parameters, because SetRcFilterParameters
            // reads b1 for its lower bound.
            SetPgaParameters();
            SetRcFilterParameters();

            // The manual axis spans the requested frames plus half a period. The auto axis is 11
            // chart time constants and the frame count is derived from it: 25.3E-6 × 11 ≈ 278E-6
            // at 100 kHz gives 27.8 + 2, which becomes 29 frames.
            if (!autoMode)
                timeAxisSize = (numberOfFrames + 0.5) / input.CnvstFrequency;
            else
            {
                timeAxisSize = 11 * chartTimeConstant;
                numberOfFrames = (int)(timeAxisSize * input.CnvstFrequency + 2);
            }

            // 4096 points span the axis, so there are 4095 steps between them.
            timeStep = timeAxisSize / 4095;
            outputDataRate = input.CnvstFrequency;
            oversamplingTime = 5E-6;

            output.InputStep = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void SetRcFilterParameters()
        {
            if (input.FilterOrder == 1)
            {
                // First order uses a time constant of 2·R1·C1, and the chart constant is 1.5 times
                // that.
                timeConstant = 2 * input.CapacitorC1 * input.ResistorR1;
                chartTimeConstant = 1.5 * timeConstant;
            }
            else if (input.FilterOrder == 2)
            {
                //Unified Method for Second-Order, http://www.mathcaptain.com/algebra/roots-quadratic-equation.html
                double a = 4 * input.CapacitorC1 * input.ResistorR1 * input.CapacitorC2 * input.ResistorR2;
                double b = 2 * input.CapacitorC2 * input.ResistorR2 + 2 * input.CapacitorC1 * input.ResistorR1 + 2 * input.CapacitorC2 * input.ResistorR1;
                double c = 1;
                // This is the step response of 1/(a·s² + b·s + 1). s1 = 0 is the step's pole, and
                // s2 and s3 are the roots of the quadratic. Each ratio denominator is the
                // derivative of s·(a·s² + b·s + 1) at its pole, which gives the residues used in
                // CalculateRcFilterResponse.
                s1 = 0;
                s2 = (-b + Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);
                s3 = (-b - Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);
                ratio1denom = Math.Pow(s1, 2) * 3 * a + 2 * b * s1 + 1;
                ratio2denom = Math.Pow(s2, 2) * 3 * a + 2 * b * s2 + 1;
                ratio3denom = Math.Pow(s3, 2) * 3 * a + 2 * b * s3 + 1;

                chartTimeConstant = 1.5 * b;
            }
            else //(input.FilterOrder == 0)
            {
                chartTimeConstant = 5 / b1;
            }

            // The chart constant is never below 5/b1, so the PGA transient fits on the axis. For
            // range 10, b1 = 197905 gives about 25.3E-6.
            if (chartTimeConstant < 5 / b1)
                chartTimeConstant = 5 / b1;
        }

        private void SetPgaParameters()
        {
            if (input.InputRange == 10)
            {
                b0 = 20595838853.7905;
                b1 = 197905.091790444;
                a0 = 9488530354;
                H0 = 0.460701330108827;
            }
            else
            {
                b0 = 4.00641E10;
                b1 = 282051.3;
                a0 = 4.00641E10;
                H0 = 1;
            }

            // Both coefficient sets make b1²/4 − b0 negative (about 9.79E9 − 2.06E10 for range
            // 10), so the root is imaginary. Zeroing the two previous results starts each pass
            // from rest.
            sqrtPga = Complex.Sqrt(Math.Pow(b1, 2) / 4 - b0);
            prePreviousPgaResult = 0;
            previousPgaResult = 0;
        }

        private double CalculateRcFilterResponse(int _timeInPoints, double Vdiff)
        {
            double currentTime = GetCurrentTime(_timeInPoints);
            double tempVout;

            // Before the step the RC output is 0; order 0 passes the step straight through.
            if (currentTime < 0)
                return 0;
            else
            {
                switch (input.FilterOrder)
                {
                    case 0:
                        tempVout = Vdiff;
                        break;
                    case 1:
                        tempVout = Vdiff * (1 - Math.Exp((-1) * currentTime / timeConstant));
                        break;
                    case 2:
                        // Sum of the residue terms. With s1 = 0, the first part is the constant 1
                        // / ratio1denom = 1.
                        double part1 = Math.Exp(currentTime * s1) / ratio1denom;
                        double part2 = Math.Exp(currentTime * s2) / ratio2denom;
                        double part3 = Math.Exp(currentTime * s3) / ratio3denom;
                        tempVout = Vdiff * (part1 + part2 + part3);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("FilterOrderKey");
                }

                return tempVout;
            }
        }

        private double CalculatePgaResponse(int _timeInPoints)
        {
            Complex currentPga = 0;

            // Each new PGA value comes from the current RC value and the two previous PGA values,
            // so points must be processed in increasing order.
            currentPga = (Complex)(a0 * Math.Exp(timeStep * b1 / 2)) *
               Complex.Sinh(timeStep * sqrtPga) * rcFilterResponse[_timeInPoints] +
               (Complex)(2 * H0) * sqrtPga * Math.Exp(timeStep * b1 / 2) * Complex.Cosh(timeStep * sqrtPga) *
               previousPgaResult - H0 * sqrtPga * prePreviousPgaResult;

            currentPga /= (Complex)(H0) * sqrtPga * Math.Exp(timeStep * b1);

            prePreviousPgaResult = previousPgaResult;
            previousPgaResult = currentPga;

            // The complex magnitude times the time step becomes the plotted value.
            double result = currentPga.Magnitude * timeStep;

            // The magnitude loses its sign, so the sign is restored from the real part.
            if (currentPga.Real < 0)
                result *= -1;

            return result;
        }

        private void NormalizePgaResponse()
        {
            //If PGA output has settled at the end (transient is done), normalize output
            double temp = output.AnalogOutput[4055].Item2;
            double last = output.AnalogOutput.Last().Item2;
            // The curve counts as settled when the last point is within 0.1% of the point 40
            // samples earlier. Only then is the whole curve scaled so that its final value equals
            // the step amplitude.
            if (last <= (temp + Math.Abs(temp) * 0.001) && last >= (temp - Math.Abs(temp) * 0.001))
            {
                double normalizationRatio = output.InputStep.Last().Item2 / last;

                for (int i = 0; i < 4096; i++)
                {
                    output.AnalogOutput[i] = new Tuple<double, double>(output.AnalogOutput[i].Item1, normalizationRatio * output.AnalogOutput[i].Item2);
                }
            }
        }

        private double GetCurrentTime(int _timeInPoints)
        {
            // Manual mode shifts the axis by 8192 / (3·frames) points using integer division, so
            // 10 frames give 273 points before the step. Auto mode starts at minus the chart time
            // constant, which puts the step about 4095 / 11 ≈ 372 points in.
            if (!autoMode)
                return (_timeInPoints - 8192 / (3 * numberOfFrames)) * timeStep;
            else
                return _timeInPoints * timeStep - chartTimeConstant;
        }

        public void CalculateSettlingTime(double _vdiff)
        {
            // The band is 0.01% of the step, so a step of 5 gives limits of 5 ± 0.0005.
            double outputBand = 0.01;
            double upLimit = _vdiff + (outputBand / 100) * Math.Abs(_vdiff);
            double downLimit = _vdiff - (outputBand / 100) * Math.Abs(_vdiff);
            double tempValue, tempTime;
            int index = 4095;

            // Scanning backwards finds the last point outside the band, and its time becomes the
            // settling time. If the final point is outside, NaN is reported. If no point is
            // outside, SettlingTime is left unchanged.
            while (index >= 0)
            {
                tempValue = output.AnalogOutput[index].Item2;
                tempTime = output.AnalogOutput[index].Item1;
                if (tempValue < downLimit || tempValue > upLimit)
                {
                    if (index == 4095)
                    {
                        output.SettlingTime = Double.NaN;
                        return;
                    }
                    else
                    {
                        output.SettlingTime = tempTime;
                        return;
                    }
                }
                index--;
            }
        }

        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            double value;
            // Finds the nearest point by scanning the whole curve, with no interpolation. On a tie
            // the later point wins.
            Tuple<double, double> closestPoint = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            value = closestPoint.Item2;

            return value;
        }
    }
}

/*
 * Draws a sine input over a chart of a few frames, its copy after the analog transfer function
 * with a gain-error scale applied, and digital samples taken from that copy. CalculateAnalogDomain
 * builds two 4096-point traces; CalculateDigitalDomain reads the filtered trace at oversampled
 * instants, quantizes the readings to the LSB and averages them per frame. Setup must run first,
 * since both steps read its time step and frame count and add to the lists it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    class TimeDomainAd7608 : ITimeDomain
    {
        private ConfigInputs input;
        private TimeDomainOutputs output;
        private ITransferFunction transferFunction;

        private int numberOfFrames;
        private double gainError;
        private double maxTimeOnScale;
        private double timeStep;
        private double conversionTime;

        private double outputDataRate;
        private double oversamplingTime;

        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime)
        {
            // Initialisation
            input = _configInputs;
            transferFunction = _transferFunction;
            gainError = _gainError;
            conversionTime = _conversionTime;
            output = new TimeDomainOutputs();
            
            Setup();

            CalculateAnalogDomain();
            CalculateDigitalDomain();

            // Reset
            input = null;
            output.Valid = true;

            return output;
        }

        private void Setup()
        {
            // One or two frames are used as given. Otherwise the chart spans floor(fs/fin) frames,
            // about one input period, and at least one.
            if (input.TimeDomainNumberOfFrames == 1 || input.TimeDomainNumberOfFrames == 2)
                numberOfFrames = input.TimeDomainNumberOfFrames;
            else
                numberOfFrames = Math.Max(1, (int)Math.Floor(input.CnvstFrequency / input.InputFrequency));

            // The chart spans whole frames, and 4095 steps put the last of the 4096 points at its
            // end; 4 frames at 100000 give 4e-5 and a step of about 9.8e-9.
            maxTimeOnScale = numberOfFrames / input.CnvstFrequency;
            timeStep = maxTimeOnScale / 4095;

            outputDataRate = input.CnvstFrequency;
            oversamplingTime = 0.000005;

            output.InputSinewave = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void CalculateAnalogDomain()
        {
            double vtemp, outputVoltage;
            // Scales the amplitude by the gain error counted in codes out of 2^17; a gain error of
            // 131.072 gives 0.999.
            var normScGain = 1 - gainError / Math.Pow(2, 17);
            var vdiff_aa = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            var phase_aa = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);

            for (var i = 0; i < 4096; i++)
            {
                vtemp = i * timeStep;
                outputVoltage = input.VinpAmp * Math.Sin(2 * Math.PI * input.InputFrequency * vtemp) + input.VinpOffset - input.VinmOffset;
                // The transfer function gain is used as decibels and its phase as radians added to
                // the sine argument; the offsets pass through unchanged.
                var outputVoltageAnalogFilter = normScGain * input.VinpAmp * Math.Pow(10, vdiff_aa / 20) * Math.Sin(2 * Math.PI * input.InputFrequency * vtemp + phase_aa) +
                                                input.VinpOffset - input.VinmOffset;

                output.InputSinewave.Add(new Tuple<double, double>(vtemp, outputVoltage));
                output.AnalogOutput.Add(new Tuple<double, double>(vtemp, outputVoltageAnalogFilter));
            }
        }

        private void CalculateDigitalDomain()
        {
            double _oneCnvstFrequency = 1 / outputDataRate;
            // With input range 10 one code is 20 / 262144 ≈ 7.63e-5.
            double lsb = 2 * input.InputRange / Math.Pow(2, 18);

            double sum, currentFrameOutputTime, currentOversamplingTime, tempOutputValue, samplesNumber;

            // As in the step response, over 200 frames only every n-th frame is drawn, and
            // oversampled points are strided so that frames times points stays near 200.
            int numberOfFramesToDraw;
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

            // The loop runs numberOfFrames / stride times in integer division, drawing frames 0,
            // stride, 2·stride and so on; 450 frames give stride 2 and 225 drawn frames.
            for (int frameNumber = 0; frameNumber < (numberOfFrames / numberOfFramesToDraw); frameNumber++)
            {
                sum = 0;
                samplesNumber = 0;
                if (numberOfFrames < 200)
                {
                    // Oversampling Filter 
                    samplesNumber = 0;
                    for (int oversamplingPoint = 0; oversamplingPoint < (input.OversamplingRatio / numberOfOversamplingPointsToDraw); oversamplingPoint++)
                    {
                        // Oversampled instants start at each frame boundary and are spaced stride
                        // × 0.000005 apart.
                        currentOversamplingTime = frameNumber * (1 / outputDataRate) + numberOfOversamplingPointsToDraw * oversamplingPoint * oversamplingTime;
                        if (currentOversamplingTime >= output.AnalogOutput.First().Item1 && currentOversamplingTime < output.AnalogOutput.Last().Item1)
                        {
                            tempOutputValue = GetApproxValueAtTime(output.AnalogOutput, currentOversamplingTime);
                            // Sums whole codes; 0.0001 / 7.63e-5 ≈ 1.31 rounds to code 1, which is
                            // also stored as the drawn sample value 7.63e-5.
                            sum += (int)Math.Round(tempOutputValue / lsb);
                            var roundedValue = lsb * ((int)Math.Round(tempOutputValue / lsb));
                            output.SamplingPoints.Add(new Tuple<double, double>(currentOversamplingTime, roundedValue));
                            samplesNumber++;
                        }
                    }
                }

                // Unlike the step response, frame times here start at zero with no step offset;
                // only the conversion time shifts them.
                currentFrameOutputTime = numberOfFramesToDraw * frameNumber * (_oneCnvstFrequency) + conversionTime;
                double pointToAdd;

                if (numberOfFrames < 200)
                {
                    // Casting truncates the mean code toward zero before scaling back to volts: a
                    // mean of -2.6 codes gives -2.
                    pointToAdd = lsb * ((int)(sum / samplesNumber));
                }
                else
                {
                    pointToAdd = GetApproxValueAtTime(output.AnalogOutput, currentFrameOutputTime);
                }

                // Output points, including those from the nearest-value path used at 200 frames
                // and more, are clamped to ±InputRange.
                if (pointToAdd > input.InputRange)
                    pointToAdd = input.InputRange;
                else if (pointToAdd < -1 * input.InputRange)
                    pointToAdd = -1 * input.InputRange;

                output.DigitalOutputPoints.Add(new Tuple<double, double>(currentFrameOutputTime, pointToAdd));
            }
        }
        
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            // Linear nearest-time search over the 4096 points; equal distances resolve to the
            // later point.
            var closestPoint = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            return closestPoint.Item2;
        }
    }
}

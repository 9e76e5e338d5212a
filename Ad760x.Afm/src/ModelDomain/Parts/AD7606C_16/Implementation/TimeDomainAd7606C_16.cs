/*
 * Simulates a sine input passing through the analog front end, then being oversampled and
 * quantized to 16-bit codes over a window of whole output frames. Calculate runs Setup,
 * CalculateAnalogDomain and CalculateDigitalDomain in that order. Setup fixes the frame count,
 * time axis and clock timing; the analog pass fills a 4096-point curve; the digital pass samples
 * that curve. The transfer function supplies gain and phase at the input frequency, and the gain
 * error scales the amplitude.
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
    internal class TimeDomainAd7606C_16 : ITimeDomain
    {
        private ConfigInputs input;
        private TimeDomainOutputs output;

        private ITransferFunction transferFunction;

        private int numberOfFrames;

        private double gainError;
        private double maxTimeOnScale;
        private double timeStep;

        private double conversionTime;

        private double oversamplingTime;
        private double outputDataRate;

        private int phaseDelayValue;
        private double oversamplingPadding;

        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime) {
            input = _configInputs;
            transferFunction = _transferFunction;
            gainError = _gainError;
            conversionTime = _conversionTime;
            
            output = new TimeDomainOutputs();

            Setup();
            CalculateAnalogDomain();
            CalculateDigitalDomain();

            output.Valid = true;
            input = null;
            return output;
        }

        private void Setup() {
            if (input.OsClockExternal == true) {
                oversamplingTime = 1 / input.CnvstFrequency;
                outputDataRate = input.CnvstFrequency / input.OversamplingRatio;
            }
            else {
                oversamplingTime = 1e-6;
                outputDataRate = input.CnvstFrequency;
            }

            // Frame counts of 1 or 2 are used as given. Any other value becomes the number of
            // output periods per input period, with a minimum of 1: ODR 200000 with InputFrequency
            // 1000 gives 200 frames.
            numberOfFrames = (input.TimeDomainNumberOfFrames == 1 || input.TimeDomainNumberOfFrames == 2) ? input.TimeDomainNumberOfFrames : Math.Max(1, (int)(Math.Floor(outputDataRate / input.InputFrequency)));
            phaseDelayValue = (input.PhaseDelayCalibration == true) ? input.PhaseDelayRegister : 0;
            maxTimeOnScale = numberOfFrames / outputDataRate;
            timeStep = maxTimeOnScale / (4096 - 1);
            // Adds padding to each oversample period: OsPadding 2 gives 156.24e-9.
            oversamplingPadding = input.OsPadding * (78.12 * 1E-9);

            output.InputSinewave = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void CalculateAnalogDomain() {
            // gainError 16 gives a factor of 1 - 16 / 32768 ≈ 0.99951. The gain is applied as
            // decibels through 10^(gain / 20), and the phase is added to the sine argument.
            double gainErrorFactor = 1 - gainError / Math.Pow(2, 15);
            double gain = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            double phase = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);

            double time = 0, sineWaveValue = 0, analogOutputValue = 0, inputSignalAmp, dcOffset = 0;

            // Only single-ended ranges add VinpOffset - VinmOffset to both curves; differential
            // curves have no offset.
            if (input.InputRangeType == RangeType.SEB || input.InputRangeType == RangeType.SEU) {
                inputSignalAmp = input.VinpAmp;
                dcOffset = input.VinpOffset - input.VinmOffset;
            }
            else {
                inputSignalAmp = input.VdiffAmp;
            }

            // Time runs from 0 to exactly maxTimeOnScale, since point 4095 times timeStep lands on
            // the end.
            for (int i = 0; i < 4096; i++) {
                time = i * timeStep;
                sineWaveValue = inputSignalAmp * Math.Sin(2 * Math.PI * input.InputFrequency * time) + dcOffset;
                analogOutputValue = gainErrorFactor * inputSignalAmp * Math.Pow(10, (gain / 20)) * Math.Sin(2 * Math.PI * input.InputFrequency * time + phase) + dcOffset;

                output.InputSinewave.Add(new Tuple<double, double>(time, sineWaveValue));
                output.AnalogOutput.Add(new Tuple<double, double>(time, analogOutputValue));
            }
        }

        private void CalculateDigitalDomain() {
            double codeSum, approxTime, sampledValue;
            // One code step: InputRange 10 gives 20 / 65536 ≈ 305.2e-6.
            double digitalStep = 2 * input.InputRange / Math.Pow(2, 16);
            int outValue;
            double outputValue;


            // These strides limit the work to about 200 frames and 200 oversamples, as in the step
            // response.
            var everyPointToCalculate = numberOfFrames > 200 ? numberOfFrames / 200 : 1;
            var everyOsdrPointToCalculate = numberOfFrames * input.OversamplingRatio > 200 ? (numberOfFrames * input.OversamplingRatio) / 200 : 1;

            var osdrPointsCounter = 0;

            for (var n = 0; n < numberOfFrames / everyPointToCalculate; n++) {
                codeSum = 0;
                if (numberOfFrames < 200) {
                    osdrPointsCounter = 0;
                    // The first phaseDelayValue oversamples are skipped, and the loop is
                    // lengthened by the same count.
                    for (var m = 0; m < (input.OversamplingRatio + phaseDelayValue) / everyOsdrPointToCalculate; m++) {
                        approxTime = (n * (1.0 / outputDataRate)) + ((everyOsdrPointToCalculate * m) * (oversamplingTime + oversamplingPadding));
                        if (approxTime >= output.AnalogOutput.First().Item1 && approxTime < output.AnalogOutput.Last().Item1) {
                            if (everyOsdrPointToCalculate * m > phaseDelayValue - 1) {
                                sampledValue = GetApproxValueAtTime(output.AnalogOutput, approxTime);
                                // Math.Round rounds midpoints to the even code by default; whole
                                // codes are summed, not volts.
                                outValue = (int)Math.Round(sampledValue / digitalStep);
                                outputValue = digitalStep * outValue;
                                output.SamplingPoints.Add(new Tuple<double, double>(approxTime, outputValue));
                                codeSum += outValue;
                                osdrPointsCounter++;
                            }
                        }
                    }
                }

                approxTime = (everyPointToCalculate * n * (1.0 / outputDataRate)) + conversionTime;

                // Frames with no oversample inside the curve produce no point, which also avoids
                // dividing by a zero count.
                if (numberOfFrames < 200 && osdrPointsCounter == 0)
                    continue;
                if (numberOfFrames < 200) {
                    // The cast truncates the average toward zero, not to the nearest code.
                    outputValue = digitalStep * (int)(codeSum / osdrPointsCounter);
                }
                else {
                    // From 200 frames up, the nearest analog value is used without quantization.
                    outputValue = GetApproxValueAtTime(output.AnalogOutput, approxTime);
                }

                // The result is kept within -InputRange to +InputRange for every range type.
                if (outputValue > input.InputRange && !(input.InputRangeType == RangeType.DIFF)) {
                    outputValue = input.InputRange;
                }
                else if (outputValue > input.InputRange) {
                    outputValue = input.InputRange;
                }
                else if (outputValue < -1 * input.InputRange) {
                    outputValue = -1 * input.InputRange;
                }

                output.DigitalOutputPoints.Add(new Tuple<double, double>(approxTime, outputValue));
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

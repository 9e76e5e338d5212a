/*
 * Simulates a sine input passing through the analog front end and being sampled, quantized and
 * averaged into output data, returning the input, analog output, individual samples and output
 * points as time series. Calculate runs Setup, CalculateAnalogDomain and CalculateDigitalDomain in
 * that order. Setup fixes the frame count and the 4096-point time axis, the analog pass applies
 * the transfer function's gain and phase at the input frequency plus a gain error, and the digital
 * pass reads that waveform at conversion instants. The steps share state only through fields, and
 * input is cleared before returning.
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
    internal class TimeDomainAd4858 : ITimeDomain
    {
        private double Vdiff = 0;
        private double CommonMode = 0;
        private ConfigInputs input;
        private TimeDomainOutputs output;
        private ITransferFunction transferFunction;
        private int numberOfFrames;
        private double gainError;
        private double maxTimeOnScale;
        private double timeStep;
        private double conversionTime;
        private double outputDataRate;
        private int phaseDelayValue;

        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction,
            double _gainError, double _conversionTime)
        {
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

        private void Setup()
        {
            // For example, 1 MHz conversions at ratio 4 give 250 kHz. For a 1 kHz input and a
            // frame setting other than 1 or 2, that yields 250 frames.
            outputDataRate = input.CnvstFrequency / input.OversamplingRatio;

            // Only 1 or 2 frames are honoured as given; any other value shows one input period's
            // worth of output frames, and at least one when the input is faster than the output
            // rate.
            if (input.TimeDomainNumberOfFrames == 1 || input.TimeDomainNumberOfFrames == 2)
                numberOfFrames = input.TimeDomainNumberOfFrames;
            else
                numberOfFrames = Math.Max(1, (int) Math.Floor(outputDataRate / input.InputFrequency));

            // The phase delay register counts only when calibration is on.
            phaseDelayValue = input.PhaseDelayCalibration ? input.PhaseDelayRegister : 0;

            // The window covers every frame's conversions plus the phase delay. For example, 250
            // frames at ratio 4 with no delay at 1 MHz gives 1e-3 s.
            maxTimeOnScale = ((numberOfFrames * input.OversamplingRatio) + phaseDelayValue) / input.CnvstFrequency;
            timeStep = (maxTimeOnScale) / 4095;

            output.InputSinewave = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        private void CalculateAnalogDomain()
        {
            // gainError is scaled by 2^19. For example, 524.288 gives a factor of 0.999.
            double gainErrorSignal = 1 - gainError / Math.Pow(2, 19);
            // The gain is converted from decibels with 10^(gain/20), and the phase is added to the
            // sine argument.
            double gain = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            double phase = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);

            double t = 0;
            double y = 0;
            double yout = 0;

            // Unlisted range types keep the Vdiff and CommonMode left from an earlier call,
            // because both are fields. ARB caps its amplitude at the supply difference less 6.4,
            // and ARB_UN uses half the range as both amplitude and offset, capped at half that
            // limit.
            if (input.InputRangeType == RangeType.SEB || input.InputRangeType == RangeType.SEU)
            {
                Vdiff = input.VinpAmp;
                CommonMode = input.VinpOffset - input.VinmOffset;
            }
            else if (input.InputRangeType == RangeType.DIFF)
            {
                Vdiff = input.VdiffAmp;
                CommonMode = 0;
            }
            else if (input.InputRangeType == RangeType.ARB)
            {
                Vdiff = input.InputRange;
                CommonMode = 0;
                if (Vdiff > input.SupplyVcc - input.SupplyVee - 6.4)
                    Vdiff = input.SupplyVcc - input.SupplyVee - 6.4;
            }
            else if (input.InputRangeType == RangeType.ARB_UN)
            {
                Vdiff = input.InputRange / 2;
                CommonMode = input.InputRange / 2;
                if (Vdiff > (input.SupplyVcc - input.SupplyVee - 6.4) / 2)
                    Vdiff = (input.SupplyVcc - input.SupplyVee - 6.4) / 2;
                CommonMode = Vdiff;
            }


            for (int i = 0; i < 4096; i++)
            {
                t = i * timeStep;

                // The analog output scales and shifts only the sine part; the common mode passes
                // through unchanged.
                y = Vdiff * Math.Sin((2 * Math.PI * input.InputFrequency) * t) + CommonMode;
                yout = gainErrorSignal * Vdiff * Math.Pow(10, (gain / 20)) *
                       Math.Sin((2 * Math.PI * input.InputFrequency * t) + phase) + CommonMode;

                output.InputSinewave.Add(new Tuple<double, double>(t, y));
                output.AnalogOutput.Add(new Tuple<double, double>(t, yout));
            }
        }

        private void CalculateDigitalDomain()
        {
            int numberOfSamplesToCheck;
            double sampleTime;
            double sampledValue;
            // One code step is 2·InputRange/2^20. For example, InputRange 10 gives about 19.07e-6.
            double lsb = 2 * input.InputRange / Math.Pow(2, 20);
            int conversionDigital;
            double conversionDigitalErr;

            int packetSize;
            // As in the step response, at most about 200 output points and about 200 conversions
            // per frame are drawn, using integer division.
            if (numberOfFrames > 200)
                packetSize = numberOfFrames / 200;
            else
                packetSize = 1;

            int pointSize;
            if (numberOfFrames * input.OversamplingRatio > 200)
                pointSize = (numberOfFrames * input.OversamplingRatio / 200);
            else
                pointSize = 1;

            int _validSamplingPoints = 0;
            for (int i = 0; i < numberOfFrames / packetSize; i++)
            {
                sampledValue = 0;

                // Below 200 frames, conversions are sampled and quantized individually. From 200
                // frames up, SamplingPoints stays empty and each output comes directly from the
                // analog curve.
                if (numberOfFrames < 200)
                {
                    _validSamplingPoints = 0;
                    if (i == 0)
                        numberOfSamplesToCheck = (input.OversamplingRatio + phaseDelayValue) / pointSize;
                    else
                        numberOfSamplesToCheck = input.OversamplingRatio / pointSize;

                    for (int j = 0; j < numberOfSamplesToCheck; j++)
                    {
                        // At ratio 1 each frame is a single conversion at i/CnvstFrequency, and
                        // the phase-delay offset is not applied to its time.
                        if (input.OversamplingRatio != 1)
                        {
                            sampleTime = i == 0
                                ? (j * pointSize) / input.CnvstFrequency
                                : ((phaseDelayValue + input.OversamplingRatio + (i - 1) * input.OversamplingRatio + j * pointSize)) / input.CnvstFrequency;
                        }
                        else
                            sampleTime = i / input.CnvstFrequency;

                        if (sampleTime >= output.AnalogOutput.First().Item1 &&
                            sampleTime < output.AnalogOutput.Last().Item1)
                        {
                            conversionDigitalErr = GetApproxValueAtTime(output.AnalogOutput, sampleTime);
                            // Math.Round rounds midpoints to even by default. Codes rather than
                            // volts are summed for the mean.
                            conversionDigital = (int) Math.Round(conversionDigitalErr / lsb);

                            double conversionDigitalErrFloat = lsb * conversionDigital;

                            output.SamplingPoints.Add(new Tuple<double, double>(sampleTime, conversionDigitalErrFloat));

                            sampledValue += conversionDigital;

                            _validSamplingPoints++;
                        }
                    }
                }

                // Output times start at zero plus conversionTime, and every frame emits a point
                // even if it lies past the chart.
                double currentOutPoint = (packetSize * i) * (1.0 / outputDataRate) + conversionTime;
                
                double sampledValueErrConverted;                
                if (numberOfFrames < 200)
                {                
                    // The mean code is truncated toward zero by the int cast before being turned
                    // back into volts. For example, codes 100, 101 and 101 give 302/3 = 100.67,
                    // which becomes 100. GainErrorValue multiplies the result when gain-error
                    // calibration is on.
                    sampledValueErrConverted = input.GainErrorCalibration
                        ? input.GainErrorValue * (lsb * ((int) (sampledValue / _validSamplingPoints)))
                        : (lsb * ((int) (sampledValue / _validSamplingPoints)));
                }
                else
                {
                    sampledValueErrConverted = input.GainErrorCalibration
                        ? input.GainErrorValue * GetApproxValueAtTime(output.AnalogOutput, currentOutPoint)
                        : GetApproxValueAtTime(output.AnalogOutput, currentOutPoint);
                }

                // The result is clamped to ±InputRange; both upper branches apply the same cap.
                if (sampledValueErrConverted > input.InputRange &&
                    !(input.InputRangeType == RangeType.DIFF))
                    sampledValueErrConverted = input.InputRange;
                else if (sampledValueErrConverted > input.InputRange)
                    sampledValueErrConverted = input.InputRange;
                else if (sampledValueErrConverted < -1 * input.InputRange)
                    sampledValueErrConverted = -1 * input.InputRange;

                output.DigitalOutputPoints.Add(
                    new Tuple<double, double>(currentOutPoint, sampledValueErrConverted));
            }
        }

        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            double value;
            // The nearest point is found by a linear scan of all 4096 entries, with ties going to
            // the later point.
            Tuple<double, double> tupleAtNearestX =
                _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);
            value = tupleAtNearestX.Item2;

            return value;
        }
    }
}

/*
 * Models a sine input passing through the front end and the 18-bit conversion, over a time axis of
 * whole output frames. Calculate runs Setup to size the 4096-point axis and reset the lists. It
 * then runs CalculateAnalogDomain to build the input sine and its gain- and phase-shifted copy
 * from the transfer function, and CalculateDigitalDomain to sample, quantize, average and clip
 * that copy frame by frame. Each step reads fields the previous one set, so the order is fixed,
 * and the input field is cleared before returning.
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

    internal class TimeDomainAd7606C_18 : ITimeDomain
    {
        #region Fields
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
        #endregion

        #region FunctionMethods
        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime)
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
            input = null; //In order to ensure we don't misuse
            return output;
        }
        private void Setup()
        {
            // With an external clock, CnvstFrequency paces each oversampled conversion and the
            // output rate is that frequency over the ratio. Otherwise conversions are 1 µs apart
            // and CnvstFrequency is the output rate.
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
            // One or two frames are taken as given. Otherwise the axis covers one input period's
            // worth of frames, e.g. 200 kHz / 1 kHz gives 200. Input above outputDataRate gives
            // one frame.
            numberOfFrames = ((input.TimeDomainNumberOfFrames == 1 ||
                               input.TimeDomainNumberOfFrames == 2) ?
                              input.TimeDomainNumberOfFrames :
                              Math.Max(1, (int)Math.Floor(outputDataRate / input.InputFrequency)));
            if (input.PhaseDelayCalibration)
                phaseDelayValue = input.PhaseDelayRegister;
            else
                phaseDelayValue = 0;
            // The axis spans exactly numberOfFrames frame periods from time zero; 200 frames at
            // 200 kHz give 1 ms and a timeStep of about 244 ns.
            maxTimeOnScale = numberOfFrames / outputDataRate;
            timeStep = maxTimeOnScale / 4095;
            oversamplingPadding = input.OsPadding * 78.12e-9;
            output.InputSinewave = new List<Tuple<double, double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }
        private void CalculateAnalogDomain()
        {
            // gainError is scaled by 2^17, so 131.072 gives a gain of 0.999. The transfer
            // function's gain in dB becomes a factor of 10^(dB/20), and its phase is added inside
            // the sine as radians.
            double gain = 1 - gainError / Math.Pow(2, 17);
            double analogGainResponse = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            double analogPhaseResponse = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);

            double time = 0;
            double inputSample = 0;
            double outputSample = 0;
            double vin, offsetSingleEnded = 0;
            // Single-ended types add VinpOffset − VinmOffset to both traces, unaffected by gain or
            // phase. Differential inputs carry no offset.
            if (input.InputRangeType == RangeType.SEB || input.InputRangeType == RangeType.SEU)
            {
                vin = input.VinpAmp;
                offsetSingleEnded = input.VinpOffset - input.VinmOffset;
            }
            else
            {
                vin = input.VdiffAmp;
                offsetSingleEnded = 0;
            }
            for (int i = 0; i < 4096; i++)
            {
                time = i * timeStep;
                inputSample = vin * (Math.Sin(2 * Math.PI * input.InputFrequency * time)) + offsetSingleEnded;
                outputSample = (gain * vin * Math.Pow(10, analogGainResponse / 20) * (Math.Sin(2 * Math.PI * input.InputFrequency * time + analogPhaseResponse)) + offsetSingleEnded);
                output.InputSinewave
                    .Add(new Tuple<double, double>(time, inputSample));
                output.AnalogOutput
                    .Add(new Tuple<double, double>(time, outputSample));
            }
        }
        private void CalculateDigitalDomain()
        {
            // One code step is twice the range over 2^18, so a 10 V range gives about 76.3 µV.
            double lsb = (2 * input.InputRange / Math.Pow(2, 18));
            double avgResult;
            int outputSample;
            double correctedOutputSample;
            double time, inputSample;
            //Trim samples data in order to avoid aliasing
            int precisionFactorFrames;
            // Above 200 frames only every (frames/200)-th frame is produced, so 1000 frames yield
            // at most 200 digital points. Oversampled clocks are thinned by frames·ratio/200 once
            // that product exceeds 200.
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

                if (numberOfFrames < 200)
                {
                    sampleCounter = 0;
                    // Below 200 frames each frame's conversions start at i/outputDataRate with no
                    // offset, spaced by oversamplingTime plus padding. Clocks below
                    // phaseDelayValue are skipped.
                    for (int k = 0; k < (input.OversamplingRatio + phaseDelayValue) / precisionFactorClks; k++)
                    {
                        time =
                            i * (1 / outputDataRate)
                            + precisionFactorClks * k
                            * (oversamplingTime + oversamplingPadding);
                        if (time >= output.AnalogOutput.First().Item1 && time < output.AnalogOutput.Last().Item1)
                        {
                            if (precisionFactorClks * k > phaseDelayValue - 1) //due to phase delay
                            {
                                inputSample = GetApproxValueAtTime(output.AnalogOutput, time);
                                // Math.Round rounds halves to even by default, so exactly 2.5
                                // codes becomes 2. Codes, not volts, are summed for the average.
                                outputSample = (int)Math.Round(inputSample / lsb);
                                correctedOutputSample = lsb * outputSample;
                                output.SamplingPoints
                                    .Add(new Tuple<double, double>(
                                        time, correctedOutputSample));
                                avgResult += outputSample;
                                sampleCounter++;
                            }
                        }
                    }
                }
                time =
                    precisionFactorFrames * i
                    * (1 / outputDataRate)
                    + conversionTime;
                // Below 200 frames, a frame in which no conversion landed on the axis produces no
                // digital point.
                if (numberOfFrames < 200 && sampleCounter == 0)
                    continue;
                // The average code is cut toward zero by the int cast before scaling: codes 3, 4,
                // 4, 4 average 3.75 and give 3 LSB. With 200 or more frames the nearest analog
                // value is used, unquantized.
                double analogOutputResult;
                if (numberOfFrames < 200)
                    analogOutputResult = lsb * (int)(avgResult / sampleCounter);
                else
                    analogOutputResult = GetApproxValueAtTime(
                        output.AnalogOutput,
                        time);


                //saturation effect
                if (analogOutputResult > input.InputRange && input.InputRangeType != RangeType.DIFF)
                {
                    analogOutputResult = input.InputRange;
                }
                else if (analogOutputResult > input.InputRange)
                {
                    analogOutputResult = input.InputRange;
                }
                else if (analogOutputResult < -1 * input.InputRange)
                {
                    analogOutputResult = -1 * input.InputRange;
                }

                // By here the value lies within ±InputRange: the branches above clamp anything
                // higher to InputRange for every range type and anything lower to −InputRange. The
                // point's time, frame start plus conversionTime, is not checked against the end of
                // the axis.
                output.DigitalOutputPoints
                    .Add(new Tuple<double, double>(
                        time,
                        analogOutputResult));
            }
        }
        /// <summary>
        /// Nearest-neighbour lookup by a full linear scan, with no interpolation. When two points
        /// are equally distant, the later one is returned.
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

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    /// <summary>
    /// The time domain calculations.
    /// </summary>
    internal class TimeDomainAd7606B : ITimeDomain
    {
        #region FIELDS

        /// <summary>
        /// The input values from GUI.
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// The time domain outputs.
        /// </summary>
        private TimeDomainOutputs output;

        /// <summary>
        /// The transfer function class.
        /// </summary>
        private ITransferFunction transferFunction;

        /// <summary>
        /// The number of frames to calculate.
        /// </summary>
        private int numberOfFrames;

        /// <summary>
        /// The gain error.
        /// </summary>
        private double gainError;

        /// <summary>
        /// The maximum time on the chart scale.
        /// </summary>
        private double maxTimeOnScale;

        /// <summary>
        /// The time step.
        /// </summary>
        private double timeStep;

        /// <summary>
        /// The conversion time.
        /// </summary>
        private double conversionTime;

        /// <summary>
        /// The oversampling time.
        /// </summary>
        private double oversamplingTime;

        /// <summary>
        /// The output data rate.
        /// </summary>
        private double outputDataRate;

        /// <summary>
        /// The phase delay value.
        /// </summary>
        private int phaseDelayValue;

        /// <summary>
        /// The oversampling padding time.
        /// </summary>
        private double oversamplingPadding;

        #endregion

        #region Interface

        /// <summary>
        /// Calculates the time domain response.
        /// </summary>
        /// <returns> The <see cref="TimeDomainOutputs" />. </returns>
        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime)
        {
            this.input = _configInputs;
            this.transferFunction = _transferFunction;
            this.gainError = _gainError;
            this.conversionTime = _conversionTime;
            this.output = new TimeDomainOutputs();

            this.Setup();
            this.CalculateAnalogDomain();
            this.CalculateDigitalDomain();

            this.output.Valid = true;

            this.input = null;

            return this.output;
        }

        #endregion

        #region Computation

        /// <summary>
        /// Sets the required parameters.
        /// </summary>
        private void Setup()
        {
            if (this.input.OsClockExternal)
            {
                this.oversamplingTime = 1 / this.input.CnvstFrequency;
                this.outputDataRate = this.input.CnvstFrequency / this.input.OversamplingRatio;
            }
            else
            {
                this.oversamplingTime = 1.25e-6;
                this.outputDataRate = this.input.CnvstFrequency;
            }

            // Values of 1 or 2 are taken literally; any other value shows as many whole input
            // periods as fit in one output period, floored, with at least one.
            if ( this.input.TimeDomainNumberOfFrames == 1 || this.input.TimeDomainNumberOfFrames == 2 )
                this.numberOfFrames = this.input.TimeDomainNumberOfFrames;
            else
                this.numberOfFrames = Math.Max(1, (int)Math.Floor(this.outputDataRate / this.input.InputFrequency));

            if (this.input.PhaseDelayCalibration)
                this.phaseDelayValue = this.input.PhaseDelayRegister;
            else
                this.phaseDelayValue = 0;

            this.maxTimeOnScale = this.numberOfFrames / this.outputDataRate;

            // 4096 points span the frames exactly, the last point landing on maxTimeOnScale.
            this.timeStep = this.maxTimeOnScale / 4095;

            this.oversamplingPadding = this.input.OsPadding * 7.812e-8;

            this.output.InputSinewave = new List<Tuple<double, double>>();
            this.output.AnalogOutput = new List<Tuple<double, double>>();
            this.output.SamplingPoints = new List<Tuple<double, double>>();
            this.output.DigitalOutputPoints = new List<Tuple<double, double>>();

        }

        /// <summary>
        /// Calculates the silicon response in analog domain.
        /// </summary>
        private void CalculateAnalogDomain()
        {
            // gainError is in 16-bit LSB units, scaled by 2^15, so 32 LSB makes a 0.1% correction.
            double gainCorrection = 1 - (this.gainError / Math.Pow(2, 15));
            double filterGain = this.transferFunction.CalculateAnalogGainResponseAtFrequency(this.input, this.input.InputFrequency);
            double filterPhase = this.transferFunction.CalculateAnalogPhaseResponseAtFrequency(this.input, this.input.InputFrequency);

            double currentTime = 0;
            double sinewave = 0;
            double analogOutput = 0;

            for (int i = 0; i < 4096; i++)
            {
                currentTime = i * this.timeStep;
                sinewave = (this.input.VinpAmp * Math.Sin((2 * Math.PI * this.input.InputFrequency * currentTime)))
                    + this.input.VinpOffset
                    - this.input.VinmOffset;
                // The filter gain is in dB, converted to linear with 10^(dB/20); the phase shifts
                // the sine, and offsets are added after gain.
                analogOutput = (gainCorrection * this.input.VinpAmp *
                    Math.Pow(10, filterGain / 20) *
                    Math.Sin((2 * Math.PI * this.input.InputFrequency * currentTime) + filterPhase))
                    + this.input.VinpOffset
                    - this.input.VinmOffset;

                this.output.InputSinewave.Add(new Tuple<double, double>(currentTime, sinewave));
                this.output.AnalogOutput.Add(new Tuple<double, double>(currentTime, analogOutput));
            }
        }

        /// <summary>
        /// Calculates the silicon response in digital domain.
        /// </summary>
        private void CalculateDigitalDomain()
        {
            double sum, currentTime, interpolatedValue;
            // The code width is the full span of twice InputRange over 65536 codes; for example,
            // 10 V gives about 305 uV.
            double codeWidth = 2 * this.input.InputRange / Math.Pow(2, 16);
            int signal;
            double sampledValue;

            int framesStep;
            if (this.numberOfFrames > 200)
                framesStep = this.numberOfFrames / 200;
            else
                framesStep = 1;

            int osStep;
            if (this.numberOfFrames * this.input.OversamplingRatio > 200)
                osStep = this.numberOfFrames * this.input.OversamplingRatio / 200;
            else
                osStep = 1;

            int numberOfAveragedOsSamples = 0;

            for (int frameNumber = 0; frameNumber < this.numberOfFrames / framesStep; frameNumber++)
            {
                sum = 0;
                sampledValue = 0;
                if (this.numberOfFrames < 200)
                {
                    numberOfAveragedOsSamples = 0;
                    for (int sample = 0; sample < (this.input.OversamplingRatio + this.phaseDelayValue) / osStep; sample++)
                    {
                        currentTime = (frameNumber * (1 / this.outputDataRate)) + (osStep * sample * (this.oversamplingTime + this.oversamplingPadding));
                        if ((currentTime >= this.output.AnalogOutput.First().Item1) && (currentTime < this.output.AnalogOutput.Last().Item1))
                        {
                            if (osStep * sample > (this.phaseDelayValue - 1))
                            {
                                interpolatedValue = this.GetApproxValueAtTime(this.output.AnalogOutput, currentTime);
                                // Each oversample is quantized to a code; codes are summed so the
                                // average is taken in code units.
                                signal = (int)Math.Round(interpolatedValue / codeWidth);
                                sampledValue = codeWidth * signal;
                                this.output.SamplingPoints.Add(new Tuple<double, double>(currentTime, sampledValue));
                                sum += signal;
                                numberOfAveragedOsSamples++;
                            }
                        }
                    }
                }

                currentTime = (framesStep * frameNumber * (1 / this.outputDataRate)) + this.conversionTime;

                if (this.numberOfFrames < 200 && numberOfAveragedOsSamples == 0)
                    continue;
                // Casting to int truncates the averaged code toward zero.
                if (this.numberOfFrames < 200)
                    sampledValue = codeWidth * (int)(sum / numberOfAveragedOsSamples);
                else
                    sampledValue = this.GetApproxValueAtTime(this.output.AnalogOutput, currentTime);

                // The digital value is clipped to plus or minus InputRange, as for full-scale
                // codes.
                if (sampledValue > this.input.InputRange)
                    sampledValue = this.input.InputRange;
                else if (sampledValue < -1 * this.input.InputRange)
                    sampledValue = -1 * this.input.InputRange;

                this.output.DigitalOutputPoints.Add(new Tuple<double, double>(currentTime, sampledValue));
            }
        }

        /// <summary>
        /// Returns the value of the sampled signal closest to the desired time.
        /// </summary>
        /// <param name="_signal"> The signal. </param>
        /// <param name="_time"> The required time in sec. </param>
        /// <returns> The y value in volts. </returns>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            double result;
            Tuple<double, double> closestTimePoint = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);

            result = closestTimePoint.Item2;

            return result;
        }

        #endregion
    }
}

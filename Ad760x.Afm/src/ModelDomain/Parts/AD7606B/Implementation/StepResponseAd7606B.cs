/*
 * Simulates the ADC's response to a voltage step of VinpAmp. A 4096-point time axis is laid out,
 * and the step passes through an optional first- or second-order RC filter and then a first-order
 * PGA recursion. The resulting analog curve is sampled into oversampled points and averaged output
 * codes. Setup must run before each pass because it resets the step index, the PGA state and the
 * output lists, and sets the time step that every later method reads. Settling time is found by
 * scanning the analog curve backwards against a 0.01% band.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DataTransferObjects;
    using DataTransferObjects.FunctionOutputs;
    using FunctionInterfaces.Common;

    /// <summary>
    /// The step response calculations.
    /// </summary>
    internal class StepResponseAd7606B : IStepResponse
    {
        #region FIELDS

        /// <summary>
        /// The input values from GUI.
        /// </summary>
        private ConfigInputs input;

        /// <summary>
        /// The time domain outputs.
        /// </summary>
        private StepResponseOutputs output;

        /// <summary>
        /// The transfer function class.
        /// </summary>
        private ITransferFunction transferFunction;

        /// <summary>
        /// Whether the time axis is sized automatically.
        /// </summary>
        private bool autoMode = false;

        /// <summary>
        /// The number of frames to calculate.
        /// </summary>
        private int numberOfFrames;

        /// <summary>
        /// The time axis size.
        /// </summary>
        private double timeAxisSize;

        /// <summary>
        /// The time step.
        /// </summary>
        private double timeStep;

        /// <summary>
        /// The conversion time (td conv)
        /// </summary>
        private double conversionTime;

        /// <summary>
        /// The rc filter response.
        /// </summary>
        private double[] rcFilterResponse;

        /// <summary>
        /// The current time to calculate in sec.
        /// </summary>
        private double currentTime;


        /// <summary>
        /// The first order rc filter time constant.
        /// </summary>
        private double timeConstant;

        /// <summary>
        /// The time constant to ensure correct chart size.
        /// </summary>
        private double chartTimeConstant;

        /// <summary>
        /// Poles of the second-order filter's step response: s1 is the pole of the step itself, and
        /// s2 and s3 are the roots of a·s² + b·s + 1.
        /// </summary>
        private double s1;

        private double s2;

        private double s3;

        /// <summary>
        /// Denominator of each pole's term in the second-order step response, set by
        /// SetRcFilterParameters.
        /// </summary>
        private double ratio1denom;

        private double ratio2denom;

        private double ratio3denom;

        /// <summary>
        /// The PGA bandwidth (omega_p).
        /// </summary>
        private double a0;

        /// <summary>
        /// The K pga.
        /// </summary>
        private double K;

        /// <summary>
        /// PGA alpha coefficient.
        /// </summary>
        private double pgaAlpha;

        /// <summary>
        /// The previous PGA result.
        /// </summary>
        private double previousPgaResult;

        /// <summary>
        /// The output data rate.
        /// </summary>
        private double outputDataRate;

        /// <summary>
        /// The oversampling padding time.
        /// </summary>
        private double oversamplingPaddingTime;

        /// <summary>
        /// The oversampling time.
        /// </summary>
        private double oversamplingTime;

        /// <summary>
        /// The phase delay value.
        /// </summary>
        private int phaseDelayValue;

        /// <summary>
        /// The step input index.
        /// </summary>
        private int stepIndex = -1;

        #endregion

        #region Interface

        /// <summary>
        /// Calculates the time domain response.
        /// </summary>
        /// <returns> The <see cref="StepResponseOutputs" />. </returns>
        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime)
        {
            this.input = _configInputs;
            this.transferFunction = _transferFunction;
            this.conversionTime = _conversionTime;
            this.output = new StepResponseOutputs();
            // Holds one RC filter value per time point, which CalculatePgaResponse reads back by
            // index, so its size must match the 4096-point loops.
            this.rcFilterResponse = new double[4096];
            double vdiff = this.input.VinpAmp;

            // With a requested frame count, an auto-sized pass runs first to get the settling time
            // over 11 chart time constants. The chart is then rebuilt for the requested frames;
            // Setup replaces the output lists, but SettlingTime from the first pass is kept.
            if (this.input.StepResponseNumberOfFrames != 0)
            {
                this.Setup(0);
                this.CalculateStepResponse(vdiff);
                this.CalculateDigitalDomain();
                this.CalculateSettlingTime(vdiff);
                this.Setup(this.input.StepResponseNumberOfFrames);
                this.CalculateStepResponse(vdiff);
                this.CalculateDigitalDomain();
            }
            else
            {
                // The frame count is 0 here, so this single auto-sized pass also supplies the
                // settling time.
                this.Setup(this.input.StepResponseNumberOfFrames);
                this.CalculateStepResponse(vdiff);
                this.CalculateDigitalDomain();
                this.CalculateSettlingTime(vdiff);
            }

            this.output.Valid = true;

            this.input = null;

            return this.output;
        }

        /// <summary>
        /// Calculates the ADC response to input step.
        /// </summary>
        private void CalculateStepResponse(double _vdiff)
        {
            double pgaResult = 0.0;

            // Points must be visited in increasing order, because CalculatePgaResponse carries its
            // previous result from one call to the next.
            for (int timePoint = 0; timePoint < 4096; timePoint++)
            {
                this.currentTime = this.GetCurrentTime(timePoint);

                // The step is applied at time 0. stepIndex records the first point at or after it,
                // and CalculateDigitalDomain uses it to place the first frame.
                if (this.currentTime >= 0)
                {
                    this.output.InputStep.Add(new Tuple<double, double>(this.currentTime, _vdiff));
                    if (this.stepIndex == -1)
                        this.stepIndex = timePoint;
                }
                else
                    this.output.InputStep.Add(new Tuple<double, double>(this.currentTime, 0));

                // The RC value is stored before the PGA call because the PGA reads it from the
                // array at the same index.
                this.rcFilterResponse[timePoint] = this.CalculateRcFilterResponse(timePoint, _vdiff);
                pgaResult = this.CalculatePgaResponse(timePoint);

                this.output.AnalogOutput.Add(new Tuple<double, double>(this.currentTime, pgaResult));
            }

            this.NormalizePgaResponse();
        }

        /// <summary>
        /// Calculates ADC response in digital domain.
        /// </summary>
        private void CalculateDigitalDomain()
        {
            double sum, currentTime, interpolatedValue;

            // The first frame starts half an output period before the step point; at an output
            // rate of 200 kHz that is 2.5 µs earlier.
            double firstFramePosition = this.output.InputStep[this.stepIndex].Item1 - (1 / (2 * this.outputDataRate));

            int framesStep;
            // Caps the frames computed at about 200: 1000 frames gives framesStep 5, so the loop
            // runs 200 times with frames 5 output periods apart.
            if (this.numberOfFrames > 200)
                framesStep = this.numberOfFrames / 200;
            else
                framesStep = 1;

            int osStep;
            // Thins oversampled points the same way: 50 frames at OSR 16 is 800, so osStep is 4
            // and, with no phase delay, each frame samples at offsets of 0, 4, 8 and 12 oversample
            // periods.
            if (this.numberOfFrames * this.input.OversamplingRatio > 200)
                osStep = this.numberOfFrames * this.input.OversamplingRatio / 200;
            else
                osStep = 1;

            int numberOfAveragedOsSamples = 0;

            for (int frameNumber = 0; frameNumber < this.numberOfFrames / framesStep; frameNumber++)
            {
                sum = 0;
                // Oversampled points exist only below 200 frames; otherwise
                // numberOfAveragedOsSamples stays 0 and the output uses the nearest analog value.
                if (this.numberOfFrames < 200)
                {
                    numberOfAveragedOsSamples = 0;
                    for (int sample = 0; sample < (this.input.OversamplingRatio + this.phaseDelayValue) / osStep; sample++)
                    {
                        // framesStep is always 1 inside this branch, so frameNumber alone gives
                        // the frame offset.
                        currentTime = firstFramePosition + (frameNumber / this.outputDataRate) + (osStep * sample * (this.oversamplingTime + this.oversamplingPaddingTime));

                        if ((currentTime >= this.output.AnalogOutput.First().Item1) && (currentTime < this.output.AnalogOutput.Last().Item1))
                        {
                            // Skips the first phaseDelayValue oversample slots. With a delay of 3
                            // and osStep 1, samples 0 to 2 are dropped, and the loop bound grows
                            // by 3 so that OSR samples remain.
                            if (osStep * sample > (this.phaseDelayValue - 1))
                            {
                                interpolatedValue = this.GetApproxValueAtTime(this.output.AnalogOutput, currentTime);
                                this.output.SamplingPoints.Add(new Tuple<double, double>(currentTime, interpolatedValue));
                                sum += interpolatedValue;
                                numberOfAveragedOsSamples++;
                            }
                        }
                    }
                }

                // The output point is placed conversionTime after the frame start, and it is kept
                // only if it falls inside the analog curve's time span.
                currentTime = (firstFramePosition) + (framesStep * frameNumber / this.outputDataRate) + this.conversionTime;

                if ((currentTime >= this.output.AnalogOutput.First().Item1) && (currentTime < this.output.AnalogOutput.Last().Item1))
                {
                    double sampledValue;
                    // The average covers only samples that landed inside the curve; with none, it
                    // takes the nearest analog value rather than dividing by zero.
                    if ((this.numberOfFrames < 200) && (numberOfAveragedOsSamples > 0))
                        sampledValue = sum / numberOfAveragedOsSamples;
                    else
                        sampledValue = this.GetApproxValueAtTime(this.output.AnalogOutput, currentTime);

                    this.output.DigitalOutputPoints.Add(new Tuple<double, double>(currentTime, sampledValue));
                }
            }
        }

        #endregion

        #region Computation

        /// <summary>
        /// Sets the required parameters.
        /// </summary>
        private void Setup(int _numberOfFrames)
        {
            // With an external OS clock, each CNVST period is one oversample, so the output rate
            // is CNVST/OSR; for example, 800 kHz at OSR 4 gives 200 kHz. Otherwise oversamples are
            // 1.25 µs apart and there is one output per CNVST.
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

            this.stepIndex = -1;

            this.numberOfFrames = _numberOfFrames;
            if (this.numberOfFrames == 0)
                this.autoMode = true;
            else
                this.autoMode = false;

            if (this.input.PhaseDelayCalibration)
                this.phaseDelayValue = this.input.PhaseDelayRegister;
            else
                this.phaseDelayValue = 0;

            // PGA parameters are set first because SetRcFilterParameters clamps the chart time
            // constant to 1.5/a0.
            this.SetPgaParameters();
            this.SetRcFilterParameters();

            // Manual mode fits the requested frames plus half a frame. Auto mode spans 11 chart
            // time constants and derives the frame count: 1e-5 s at 200 kHz gives 1.1e-4 s and
            // (int)(22 + 2) = 24 frames.
            if (!this.autoMode)
                this.timeAxisSize = (this.numberOfFrames + 0.5) / this.outputDataRate;
            else
            {
                this.timeAxisSize = 11 * this.chartTimeConstant;
                this.numberOfFrames = (int)(this.timeAxisSize * this.outputDataRate + 2);
            }

            // Divides by 4095 intervals so that the 4096 points span exactly timeAxisSize.
            this.timeStep = this.timeAxisSize / 4095;

            this.oversamplingPaddingTime = this.input.OsPadding * 7.812e-8;

            // Fresh lists are made on every call, so a second Setup discards the curves from the
            // first pass.
            this.output.InputStep = new List<Tuple<double, double>>();
            this.output.AnalogOutput = new List<Tuple<double, double>>();
            this.output.SamplingPoints = new List<Tuple<double, double>>();
            this.output.DigitalOutputPoints = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// Sets the rc filter parameters.
        /// </summary>
        private void SetRcFilterParameters()
        {
            if (this.input.FilterOrder == 1)
            {
                this.timeConstant = 2 * this.input.CapacitorC1 * this.input.ResistorR1;
                this.chartTimeConstant = 1.5 * this.timeConstant;
            }
            else if (this.input.FilterOrder == 2)
            {
                // Coefficients of the denominator a·s² + b·s + 1. For positive components, b² − 4a
                // is at least 4(C2R2 − C1R1)², so s2 and s3 are real, and their positive product
                // and negative sum make both negative.
                double a = 4 * this.input.CapacitorC1 * this.input.ResistorR1 * this.input.CapacitorC2 * this.input.ResistorR2;
                double b = (2 * this.input.CapacitorC2 * this.input.ResistorR2) + (2 * this.input.CapacitorC1 * this.input.ResistorR1) + (2 * this.input.CapacitorC2 * this.input.ResistorR1);
                double c = 1;

                this.s1 = 0;
                this.s2 = (-b + Math.Sqrt(Math.Pow(b, 2) - (4 * a * c))) / (2 * a);
                this.s3 = (-b - Math.Sqrt(Math.Pow(b, 2) - (4 * a * c))) / (2 * a);

                // Each denominator is the derivative of s·(a·s² + b·s + 1) at that pole, giving
                // the residue of each term. The s1 term equals 1, which is the final value of the
                // normalized step.
                this.ratio1denom = Math.Pow(this.s1, 2) * 3 * a + 2 * b * this.s1 + 1;
                this.ratio2denom = Math.Pow(this.s2, 2) * 3 * a + 2 * b * this.s2 + 1;
                this.ratio3denom = Math.Pow(this.s3, 2) * 3 * a + 2 * b * this.s3 + 1;

                this.chartTimeConstant = 1.5 * b;
            }
            else
            {
                // With no RC time constant, only the PGA sets the chart scale.
                this.chartTimeConstant = 1.5 / this.a0;
            }

            if (this.chartTimeConstant < (1.5 / this.a0))
                this.chartTimeConstant = 1.5 / this.a0;
        }

        /// <summary>
        /// Sets the PGA parameters.
        /// </summary>
        private void SetPgaParameters()
        {
            // The a0 and K pair is chosen by input range; any range other than 10 or 5 uses the
            // last pair.
            if (this.input.InputRange == 10)
            {
                this.a0 = 145117;
                this.K = 145120;
            }
            else if (this.input.InputRange == 5)
            {
                this.a0 = 94760.8;
                this.K = 94627.5;
            }
            else
            {
                this.a0 = 73287.5;
                this.K = 74346.1;
            }

            this.pgaAlpha = this.timeStep / ((1 / this.a0) + this.timeStep);

            // Resetting the recursion state makes each Setup start the PGA from rest.
            this.previousPgaResult = 0;
        }

        /// <summary>
        /// Calculates the rc filter response.
        /// </summary>
        /// <returns> The calculated signal amplitude. </returns>
        private double CalculateRcFilterResponse(int _timeInPoints, double _vdiff)
        {
            double result;
            double currentTime = this.GetCurrentTime(_timeInPoints);
            // The filter output is 0 before the step.
            if (currentTime < 0)
                return 0;

            switch (this.input.FilterOrder)
            {
                case 0:
                    result = _vdiff;
                    break;
                case 1 :
                    result = _vdiff * (1 - Math.Exp(-1 * currentTime / this.timeConstant));
                    break;
                // Sums e^(s·t)/D'(s) over the three poles. The sum is 0 at t = 0 and tends to 1 as
                // the terms with negative poles decay.
                case 2:
                    double ratio1 = Math.Exp(currentTime * this.s1) / this.ratio1denom;
                    double ratio2 = Math.Exp(currentTime * this.s2) / this.ratio2denom;
                    double ratio3 = Math.Exp(currentTime * this.s3) / this.ratio3denom;
                    result = _vdiff * (ratio1 + ratio2 + ratio3);
                    break;
                default:
                    // Orders other than 0, 1 and 2 throw here, while SetRcFilterParameters gives
                    // them the PGA-only chart scale.
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }
            return result;
        }

        /// <summary>
        /// Calcluates the pga response.
        /// </summary>
        /// <returns> The calculated signal amplitude. </returns>
        private double CalculatePgaResponse(int _timeInPoints)
        {
            // Computes y[n] = K·x[n] + e^(−a0·Δt)·y[n−1] and returns y·Δt, a rectangle-rule
            // convolution with K·e^(−a0·t). For a constant input this tends to about (K/a0)·x when
            // a0·Δt is small.
            double result = (this.K * this.rcFilterResponse[_timeInPoints]) + (Math.Exp(-this.timeStep * this.a0) * this.previousPgaResult);
            this.previousPgaResult = result;
            return result * this.timeStep;
        }

        /// <summary>
        /// Normalizes the PGA response to obtain the input step value on stedy vdiff.
        /// </summary>
        private void NormalizePgaResponse()
        {
            double steadyStateValue, pgaOutput;

            // Point 4055 lies 40 points before the end. If the last point is within ±0.1% of it,
            // the curve counts as settled and every point is scaled so the last equals the step
            // value; for example, a last value of 1.0005 with a 1 V step gives a factor of about
            // 0.9995. Otherwise the curve is left unscaled.
            steadyStateValue = this.output.AnalogOutput[4055].Item2;
            pgaOutput = this.output.AnalogOutput.Last().Item2;

            if ((pgaOutput <= (steadyStateValue + Math.Abs(steadyStateValue) * 0.001)) && (pgaOutput >= (steadyStateValue - Math.Abs(steadyStateValue) * 0.001)))
            {
                double normalizationFactor = this.output.InputStep.Last().Item2 / pgaOutput;
                for (int i = 0; i < 4096; i++)
                {
                    this.output.AnalogOutput[i] = new Tuple<double, double>(this.output.AnalogOutput[i].Item1, normalizationFactor * this.output.AnalogOutput[i].Item2);
                }
            }
        }

        /// <summary>
        /// Returns current time depending on step response mode (manual or automatic).
        /// </summary>
        /// <returns> The current time. </returns>
        private double GetCurrentTime(int _timeInPoints)
        {
            // Manual mode puts time 0 at point 8192/(3·frames), using integer division: 10 frames
            // gives point 273, and above 2730 frames it gives point 0. Auto mode puts time 0 one
            // chart time constant in, which is 1/11 of the axis, so the first point at or after
            // the step is 373.
            if (!this.autoMode)
                return (_timeInPoints - 8192 / (3 * this.numberOfFrames)) * this.timeStep;
            else
                return (_timeInPoints * this.timeStep) - this.chartTimeConstant;
        }

        /// <summary>
        /// Caclulates the settling time.
        /// </summary>
        public void CalculateSettlingTime(double _vdiff)
        {
            // percentage is in percent, so the band is ±0.01% of |vdiff|; a 5 V step gives a band
            // of 4.9995 to 5.0005 V.
            double percentage = 0.01;
            double upperLimit = _vdiff + (percentage / 100) * Math.Abs(_vdiff);
            double lowerLimit = _vdiff - (percentage / 100) * Math.Abs(_vdiff);

            double currentVoltage, currentTime;

            // Scanning backwards, the first point outside the band is the last unsettled moment,
            // and its time from the step is reported. If the final point is outside, the result is
            // NaN; if no point is outside, SettlingTime is not assigned.
            for (int i = 4095; i >= 0; i--)
            {
                currentVoltage = this.output.AnalogOutput[i].Item2;
                currentTime = this.output.AnalogOutput[i].Item1;
                if ((currentVoltage < lowerLimit) || (currentVoltage > upperLimit))
                {
                    if (i == 4095)
                    {
                        this.output.SettlingTime = double.NaN;
                        return;
                    }

                    this.output.SettlingTime = currentTime;
                    return;
                }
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
            // Scans the whole list for the nearest time, and on a tie the later point wins. The
            // stored value is returned without interpolation, and Aggregate throws on an empty
            // list.
            Tuple<double, double> closestTimePoint = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);

            result = closestTimePoint.Item2;

            return result;
        }

        #endregion
    }
}

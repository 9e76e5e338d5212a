/*
 * Models the frequency response of the input chain as the product of three gains. They are an
 * optional first- or second-order RC filter, a single-pole PGA stage and the oversampling average,
 * expressed in dB over a log-spaced frequency grid. Phase comes from the analog parts only, and
 * time delay adds the midpoint of the averaging window. Calculate first writes the sampling
 * frequency back into the caller's ConfigInputs, then builds the grid, gain, phase and phase-delay
 * register value. The public per-frequency methods reuse the coefficient step and gain helpers
 * without the grid.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Ad760x.Afm.CommonTypes;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

    internal class TransferFunctionAd7606C_18 : ITransferFunction
    {
        /// <summary>
        /// Shared by every helper; each public entry point assigns it before calling them.
        /// </summary>
        private ConfigInputs input;
        private TransferFunctionOutputs output;

        /// <summary>
        /// Set by CalculateCoefficients from the filter order, resistors, capacitors and bandwidth
        /// mode; every gain and phase helper reads them, so that step must run first.
        /// </summary>
        private double firstOrderRcConstant;
        private double secondOrderRcS2Coefficient;
        private double secondOrderRcS1Coefficient;
        private double pgaCoeffA0;
        private double pgaCoeffK;

        private List<double> frequency;

        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            this.input = _configInputs;
            this.output = new TransferFunctionOutputs();

            // This mutates the caller's ConfigInputs; GetDspGain reads SamplingFrequency from it.
            this.input.SamplingFrequency = this.GetSamplingFrequency(this.input);

            this.SetFrequencyRange();
            this.GetFullGainResponse();
            this.GetFullPhaseResponse();
            this.output.PhaseDelayRegister = this.GetPhaseDelayRegisterValue();

            // BandwidthPoint stays (NaN, NaN) when no -3 dB crossing is found, and a comparison
            // with NaN is false, so no warning is produced then.
            if (this.output.BandwidthPoint.Item1 < this.input.InputFrequency)
            {
                // The attenuation reported is the gain at the grid point nearest the input
                // frequency, not an exact evaluation at that frequency.
                var ampDecrease = this.output.Gain.OrderBy(number => Math.Abs(number.Item1 - this.input.InputFrequency)).First();
                this.output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config." +
                                             Environment.NewLine + "The input signal will be attenuated by " + ampDecrease.Item2.ToString("0.#") + " dB.";
            }

            this.output.Valid = true;

            return this.output;
        }

        private double GetSamplingFrequency(ConfigInputs input)
        {
            double samplingFrequency;
            if (input.OsClockExternal)
            {
                samplingFrequency = input.CnvstFrequency;
            }
            else if (input.OversamplingRatio != 1 && input.PhaseDelayCalibration == false && input.OsPadding != 0)
            {
                // Padding makes each internal sample 1 µs plus 78.12 ns per step; a padding of 2
                // gives 1 / 1.15624 µs, about 864.9 kHz.
                samplingFrequency = 1 / ((0.07812e-6 * input.OsPadding) + 1.00e-06);
            }
            else
            {
                // Without padding, oversampling runs at 1 MHz; with ratio 1, the CONVST frequency
                // is the sample rate.
                samplingFrequency = input.OversamplingRatio == 1 ? input.CnvstFrequency : 1.0e+6;
            }

            return samplingFrequency;
        }

        /// <summary>
        /// Calculate is not needed first, but DSP gain uses input.SamplingFrequency, so the
        /// caller's ConfigInputs must already carry it.
        /// </summary>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            var gainAtFrequency = 0.0;
            this.input = _configInputs;
            var frequency = _frequency;
            this.CalculateCoefficients();
            var analogFilterGain = this.GetAnalogFilterGain(frequency);
            var pgaGain = this.GetPgaGain(frequency);
            var dspGain = this.GetDspGain(frequency);
            gainAtFrequency = analogFilterGain * pgaGain * dspGain;
            return 20 * Math.Log10(Math.Abs(gainAtFrequency));
        }

        /// <summary>
        /// Excludes the oversampling average, so the result depends only on the RC filter and PGA.
        /// </summary>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            var gainAtFrequency = 0.0;
            this.input = _configInputs;
            var frequency = _frequency;
            this.CalculateCoefficients();
            var analogFilterGain = this.GetAnalogFilterGain(frequency);
            var pgaGain = this.GetPgaGain(frequency);
            gainAtFrequency = analogFilterGain * pgaGain;
            return 20 * Math.Log10(Math.Abs(gainAtFrequency));
        }

        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            var phaseAtFrequency = 0.0;
            this.input = _configInputs;
            var frequency = _frequency;
            this.CalculateCoefficients();
            var analogFilterPhase = this.GetAnalogFilterPhase(frequency);
            var pgaPhase = this.GetPgaPhase(frequency);
            phaseAtFrequency = analogFilterPhase + pgaPhase;
            return phaseAtFrequency;
        }

        /// <summary>
        /// Builds 1000 points evenly spaced in log10 from 10 Hz. The step is 7/1000 decades, so the
        /// last point is 10^7.993, about 98.4 MHz, and 100 MHz itself is not included.
        /// </summary>
        private void SetFrequencyRange()
        {
            this.frequency = new List<double>();
            double defLower = 10;
            double defHigher = 100000000;
            int defSizeOfFrequencyList = 1000;

            var lower = Math.Log10(defLower);

            var higher = Math.Log10(defHigher);

            var stepSize = (higher - lower) / defSizeOfFrequencyList;

            var logFrequency = lower;

            for (var n = 0; n < defSizeOfFrequencyList; n++)
            {
                this.frequency.Add(Math.Pow(10, logFrequency));
                logFrequency += stepSize;
            }
        }

        private void GetFullGainResponse()
        {
            List<Tuple<double, double>> gain = new List<Tuple<double, double>>();
            List<Tuple<double, double>> pgaAnddspGain = new List<Tuple<double, double>>();
            // Starts as NaN so that a response that never crosses -3 dB is recognisable.
            this.output.BandwidthPoint = new Tuple<double, double>(double.NaN, double.NaN);
            var signalLevel = 0.0;
            var pgaAndDspSignalLevel = 0.0;
            var analogFilterGain = 0.0;
            var pgaGain = 0.0;
            var dspGain = 0.0;

            this.CalculateCoefficients();

            for (var index = 0; index < this.frequency.Count; index++)
            {
                analogFilterGain = this.GetAnalogFilterGain(this.frequency[index]);
                pgaGain = this.GetPgaGain(this.frequency[index]);
                dspGain = this.GetDspGain(this.frequency[index]);

                signalLevel = 20 * Math.Log10(Math.Abs(analogFilterGain * pgaGain * dspGain));
                // This second curve leaves out the RC filter; its crossing becomes
                // PgaAndDspBandwidthPoint.
                pgaAndDspSignalLevel = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));

                gain.Add(new Tuple<double, double>(this.frequency[index], signalLevel));
                pgaAnddspGain.Add(new Tuple<double, double>(this.frequency[index], pgaAndDspSignalLevel));
            }

            // bandwidth point
            for (var index = 1; index < this.frequency.Count; index++)
            {
                // Both comparisons are strict, so a point exactly at -3.0 dB never matches. The
                // reported point is the last grid point still above -3 dB.
                if (gain[index].Item2 < -3.0 && gain[index - 1].Item2 > -3.0)
                {
                    this.output.BandwidthPoint = gain[index - 1];
                    break;
                }
            }

            // PGA and dsp bandwidth
            for (var index = 1; index < this.frequency.Count; index++)
            {
                if (pgaAnddspGain[index].Item2 < -3.0 && pgaAnddspGain[index - 1].Item2 > -3.0)
                {
                    this.output.PgaAndDspBandwidthPoint = pgaAnddspGain[index - 1];
                    break;
                }
            }

            this.output.Gain = gain;
        }

        private void GetFullPhaseResponse()
        {
            List<Tuple<double, double>> phase = new List<Tuple<double, double>>();
            List<Tuple<double, double>> timeDelay = new List<Tuple<double, double>>();
            var phaseAtFrequency = 0.0;
            var timedelayAtFrequency = 0.0;
            var analogFilterPhase = 0.0;
            var pgaPhase = 0.0;
            double dspStart;
            double dspEnd;

            // The DSP averaging window runs from the phase-delay start to the last averaged
            // sample. Its midpoint is added to every time delay.
            if (this.input.OsClockExternal)
            {
                dspStart = this.input.PhaseDelayRegister * (1.0 / this.input.CnvstFrequency);
                dspEnd = dspStart + (1.0 / this.input.CnvstFrequency * (this.input.OversamplingRatio - 1));
            }
            else
            {
                // Example: register 0, ratio 4, no padding gives a window of 0 to 3 µs and adds
                // 1.5 µs.
                dspStart = this.input.PhaseDelayRegister * 1.0e-06;
                dspEnd = dspStart + (1.00e-6 * (this.input.OversamplingRatio - 1)) + ((this.input.OversamplingRatio - 1) * (this.input.PhaseDelayCalibration ? 0 : this.input.OsPadding) * 0.07812e-6);
            }

            this.CalculateCoefficients();

            for (var index = 0; index < this.frequency.Count; index++)
            {
                var eachFrequency = this.frequency[index];
                analogFilterPhase = this.GetAnalogFilterPhase(eachFrequency);
                pgaPhase = this.GetPgaPhase(eachFrequency);

                phaseAtFrequency = analogFilterPhase + pgaPhase;
                phase.Add(new Tuple<double, double>(eachFrequency, analogFilterPhase + pgaPhase));

                // Converts phase in radians to seconds of delay at that frequency; the negative
                // sign turns lagging phase into positive delay.
                timedelayAtFrequency = (-1 * phaseAtFrequency / (2 * Math.PI * eachFrequency)) + ((dspStart + dspEnd) / 2);
                timeDelay.Add(new Tuple<double, double>(eachFrequency, timedelayAtFrequency));
            }

            this.output.PhaseDelay = phase;
            this.output.TimeDelay = timeDelay;

            analogFilterPhase = this.GetAnalogFilterPhase(this.input.InputFrequency);
            pgaPhase = this.GetPgaPhase(this.input.InputFrequency);
            this.output.PhaseDelayAtInputFrequency = analogFilterPhase + pgaPhase;
            // An input frequency of zero divides by zero here.
            timedelayAtFrequency = (-1 * this.output.PhaseDelayAtInputFrequency) / (2 * Math.PI * this.input.InputFrequency);
            this.output.TimeDelayAtInputFrequency = timedelayAtFrequency + ((dspStart + dspEnd) / 2);
        }

        private void CalculateCoefficients()
        {
            // Any filter order other than 0, 1 or 2 throws; the gain and phase helpers repeat the
            // same check.
            switch (this.input.FilterOrder)
            {
                case 0:
                    {
                        // No filter.
                        firstOrderRcConstant = 0;
                        secondOrderRcS2Coefficient = 0;
                        secondOrderRcS1Coefficient = 0;
                        break;
                    }

                case 1:
                    {
                        // First-order gain is 1/√(1+(2ωR1C1)²). With R1 = 1 kΩ and C1 = 1 nF, the
                        // constant is 5e5 rad/s and the -3 dB point is about 79.6 kHz.
                        firstOrderRcConstant = 1 / (2 * this.input.ResistorR1 * this.input.CapacitorC1);
                        secondOrderRcS2Coefficient = 0;
                        secondOrderRcS1Coefficient = 0;

                        break;
                    }

                case 2:
                    {
                        firstOrderRcConstant = 0;
                        // These are the s² and s terms of the second-order denominator 1 + s·S1 +
                        // s²·S2, with each resistor counted twice.
                        secondOrderRcS2Coefficient = 4 * this.input.CapacitorC1 * this.input.CapacitorC2 * this.input.ResistorR1 * this.input.ResistorR2;
                        secondOrderRcS1Coefficient = (2 * this.input.ResistorR1 * this.input.CapacitorC1) + (2 * this.input.ResistorR1 * this.input.CapacitorC2) + (2 * this.input.ResistorR2 * this.input.CapacitorC2);

                        break;
                    }

                default:
                    {
                        throw new ArgumentOutOfRangeException("FilterOrder");
                    }
            }

            // A0 equals K in every case, so the PGA stage has unity gain at DC. Its pole lies at
            // A0/(2π): about 25.2 kHz here, and about 149.9 kHz and 219.9 kHz for the two cases
            // below.
            if (this.input.BandwidthModeLow)
            {
                pgaCoeffA0 = 158336;
                pgaCoeffK = 158336;
            }
            else
            {
                // This is an exact double comparison, so only ranges stored as exactly 2.5 or 5
                // select this pole.
                if ((this.input.InputRange == 2.5 && this.input.InputRangeType == RangeType.SEB) ||
                    (this.input.InputRange == 5 && this.input.InputRangeType == RangeType.SEU))
                {
                    pgaCoeffA0 = 942000;
                    pgaCoeffK = 942000;
                }
                else
                {
                    pgaCoeffA0 = 1381600;
                    pgaCoeffK = 1381600;
                }
            }
        }

        private double GetAnalogFilterGain(double _frequency)
        {
            double gain = 0;

            switch (this.input.FilterOrder)
            {
                case 0:
                    {
                        // No filter.
                        gain = 1.0;
                        break;
                    }

                case 1:
                    {
                        var secondResPart = Math.Pow(2 * Math.PI * _frequency / firstOrderRcConstant, 2);
                        gain = 1.0 / Math.Sqrt(1 + secondResPart);

                        break;
                    }

                case 2:
                    {
                        var omegaSquared = Math.Pow(2 * Math.PI * _frequency, 2);
                        // For order 2, |H| = 1/√((1 − ω²S2)² + (ωS1)²).
                        var firstResPart = Math.Pow(1 - (omegaSquared * this.secondOrderRcS2Coefficient), 2);
                        var secondResPart = Math.Pow(2 * Math.PI * _frequency * this.secondOrderRcS1Coefficient, 2);
                        gain = 1.0 / Math.Sqrt(firstResPart + secondResPart);

                        break;
                    }

                default:
                    {
                        throw new ArgumentOutOfRangeException("FilterOrder");
                    }
            }

            return gain;
        }

        private double GetPgaGain(double _frequency)
        {
            double gain = 0;

            var pgaDividingPart = Math.Sqrt(Math.Pow(this.pgaCoeffA0, 2) + Math.Pow(2 * Math.PI * _frequency, 2));
            // Falls to 1/√2 when 2πf equals A0.
            gain = this.pgaCoeffK / pgaDividingPart;

            return gain;
        }

        private double GetDspGain(double _frequency)
        {
            double gain = 0;

            // The average of the oversampled samples gives sin(πfN/fs) / (N·sin(πf/fs)). This
            // tends to 1 at low frequency and is zero at fs/N, for example 250 kHz for N = 4 and
            // fs = 1 MHz. At multiples of fs the denominator is zero.
            var numerator = Math.Sin(_frequency * Math.PI * this.input.OversamplingRatio / this.input.SamplingFrequency);
            var denominator = this.input.OversamplingRatio * Math.Sin(_frequency * Math.PI / this.input.SamplingFrequency);
            gain = numerator / denominator;

            return gain;
        }

        private double GetAnalogFilterPhase(double _frequency)
        {
            double phase = 0;

            switch (this.input.FilterOrder)
            {
                case 0:
                    {
                        // No filter.
                        phase = 0.0;
                        break;
                    }

                case 1:
                    {
                        phase = Math.Atan(-2 * this.input.ResistorR1 * this.input.CapacitorC1 * 2 * _frequency * Math.PI);
                        break;
                    }

                case 2:
                    {
                        var omegaSquared = Math.Pow(2 * Math.PI * _frequency, 2);
                        var numerator = -2 * Math.PI * _frequency * this.secondOrderRcS1Coefficient;
                        var denominator = 1 - (omegaSquared * this.secondOrderRcS2Coefficient);
                        // Atan only returns −π/2 to π/2. Once ω²S2 exceeds 1 the denominator turns
                        // negative and the result turns positive, so π is subtracted to continue
                        // the lag past −90°.
                        phase = Math.Atan(numerator / denominator);

                        if (phase > 0)
                        {
                            phase -= Math.PI;  // to make 90..180 range
                        }

                        break;
                    }

                default:
                    {
                        throw new ArgumentOutOfRangeException("FilterOrder");
                    }
            }

            return phase;
        }

        private double GetPgaPhase(double _frequency)
        {
            double phase = 0;
            // Single-pole lag: −45° when 2πf equals A0.
            phase = Math.Atan(-1 * (2 * Math.PI * _frequency) / this.pgaCoeffA0);
            return phase;
        }

        private int GetPhaseDelayRegisterValue()
        {
            int phaseDelay = 0;
            if (this.input.PhaseDelayCalibration)
            {
                // PhaseDelayValue is in seconds and becomes whole microseconds: 2.6e-6 gives 3.
                // Math.Round rounds halves to even, so 2.5e-6 gives 2.
                phaseDelay = (int)Math.Round(this.input.PhaseDelayValue / 1.0e-6);
            }

            return phaseDelay;
        }
    }
}

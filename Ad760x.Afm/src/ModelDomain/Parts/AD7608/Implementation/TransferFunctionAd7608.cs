/*
 * Models the frequency response of an AD7608 signal chain as the product of three stages: an
 * optional first- or second-order external RC filter, a second-order PGA stage whose coefficients
 * depend on the input range, and a DSP stage shaped by oversampling. Calculate sweeps 1000
 * log-spaced frequencies, stores the gain in dB with its first −3 dB crossings, then derives phase
 * and the delay that phase implies, and warns when the input frequency lies past the bandwidth.
 * The coefficient fields are shared by every method, so CalculateCoefficients must run before any
 * Get* helper reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation
{
    internal class TransferFunctionAd7608 : ITransferFunction
    {
        private ConfigInputs input;
        private TransferFunctionOutputs output;
        private double firstOrderRcConstant;
        private double secondOrderRcS2Coefficient;
        private double secondOrderRcS1Coefficient;
        private List<double> frequency;
        private double pgaCoeffB0;
        private double pgaCoeffB1;
        private double pgaNumerator;

        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;

            output = new TransferFunctionOutputs();

            // This overwrites SamplingFrequency on the caller's ConfigInputs. GetDspGain reads
            // that field, and CalculateGainResponseAtFrequency does not set it, so that method
            // uses whatever value the ConfigInputs already holds.
            input.SamplingFrequency = GetSamplingFrequency(input);

            SetFrequencyRange();
            GetFullGainResponse();
            GetFullPhaseResponse();

            // BandwidthPoint stays (NaN, NaN) when no crossing is found, and comparisons with NaN
            // are false, so no warning is given in that case.
            if (output.BandwidthPoint.Item1 < input.InputFrequency)
            {
                // Picks the sweep point whose frequency is closest to the input frequency and
                // reports its gain.
                int index = output.Gain.IndexOf(output.Gain.OrderBy(number => Math.Abs(number.Item1 - input.InputFrequency)).First());
                output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config." + Environment.NewLine + "The input signal will be attenuated by " + output.Gain[index].Item2.ToString("0.#") + " dB.";
            }

            output.Valid = true;

            input = null;  // Released

            return output;
        }

        /// <summary>
        /// Returns a fixed 2e5 Hz whenever oversampling is on, and the CNVST rate when the ratio is
        /// 1.
        /// </summary>
        private double GetSamplingFrequency(ConfigInputs input)
        {
            return input.OversamplingRatio == 1 ? input.CnvstFrequency : 2e5;
        }

        /// <summary>
        /// Gives the full-chain gain in dB at one frequency as RC filter × PGA × DSP, the same
        /// product the sweep uses.
        /// </summary>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double gain = 0;

            input = _configInputs;
            var x = _frequency;

            CalculateCoefficients();

            double analogFilterGain = GetAnalogFilterGain(x);
            double pgaGain = GetPgaGain(x);
            double dspGain = GetDspGain(x);

            gain = analogFilterGain * pgaGain * dspGain;

            input = null;  // Released

            return 20 * Math.Log10(Math.Abs(gain));
        }

        /// <summary>
        /// Same as the method above but without the DSP term, so only the analog stages count.
        /// </summary>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double gain = 0;

            input = _configInputs;
            var x = _frequency;

            CalculateCoefficients();

            double analogFilterGain = GetAnalogFilterGain(x);
            double pgaGain = GetPgaGain(x);

            gain = analogFilterGain * pgaGain;

            input = null;  // Released

            return 20 * Math.Log10(Math.Abs(gain));
        }

        /// <summary>
        /// Gives the phase in radians as RC filter plus PGA; no phase term is added for the DSP
        /// stage.
        /// </summary>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double phase = 0;

            input = _configInputs;
            var x = _frequency;

            CalculateCoefficients();

            double analogFilterPhase = GetAnalogFilterPhase(x);
            double pgaPhase = GetPgaPhase(x);

            phase = analogFilterPhase + pgaPhase;

            return phase;
        }

        /// <summary>
        /// Builds 1000 frequencies evenly spaced in log10 from 10 Hz with a step of 7/1000 decade,
        /// so the last point is 10^(1 + 999 × 0.007) ≈ 98.4 MHz, just short of 100 MHz.
        /// </summary>
        private void SetFrequencyRange()
        {
            double lowBound = Math.Log10(10);
            double topBound = Math.Log10(100E6);
            double resolution = (topBound - lowBound) / 1000;
            double value = lowBound;

            frequency = new List<double>();

            for (int i = 0; i < 1000; i++)
            {
                frequency.Add(Math.Pow(10, value));
                value += resolution;
            }
        }

        private void GetFullGainResponse()
        {
            List<Tuple<double, double>> fullGain = new List<Tuple<double, double>>();
            List<Tuple<double, double>> fullGainPgaAndDsp = new List<Tuple<double, double>>();
            // NaN marks that the full-chain gain never passed through −3 dB within the sweep.
            output.BandwidthPoint = new Tuple<double, double>(double.NaN, double.NaN);

            double gain = 0;
            double gainPgaAndDsp = 0;
            double analogFilterGain = 0;
            double pgaGain = 0;
            double dspGain = 0;
            double currentFrequency = 0;

            CalculateCoefficients();

            for (int i = 0; i < frequency.Count(); i++)
            {
                currentFrequency = frequency[i];
                analogFilterGain = GetAnalogFilterGain(frequency[i]);
                pgaGain = GetPgaGain(frequency[i]);
                dspGain = GetDspGain(frequency[i]);

                gain = 20 * Math.Log10(Math.Abs(analogFilterGain * pgaGain * dspGain));
                // A second curve without the RC filter gives the bandwidth of the PGA and DSP
                // stages alone.
                gainPgaAndDsp = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));

                fullGain.Add(new Tuple<double, double>(frequency[i], gain));
                fullGainPgaAndDsp.Add(new Tuple<double, double>(frequency[i], gainPgaAndDsp));
            }

            // The bandwidth point is the last sample above −3 dB before the first sample below it,
            // so it is only as precise as one sweep step; a sample of exactly −3 dB satisfies
            // neither test.
            for (int i = 1; i < frequency.Count(); i++)
                if (fullGain[i].Item2 < -3 && fullGain[i - 1].Item2 > -3)
                {
                    output.BandwidthPoint = fullGain[i - 1];
                    break;
                }

            // PgaAndDspBandwidthPoint is not assigned here if this curve has no crossing.
            for (int i = 1; i < frequency.Count(); i++)
                if (fullGainPgaAndDsp[i].Item2 < -3 && fullGainPgaAndDsp[i - 1].Item2 > -3)
                {
                    output.PgaAndDspBandwidthPoint = fullGainPgaAndDsp[i - 1];
                    break;
                }

            // Only the full-chain curve is stored; the PGA-and-DSP curve is used just to find its
            // crossing.
            output.Gain = fullGain;
        }

        private void GetFullPhaseResponse()
        {
            List<Tuple<double, double>> fullPhaseResponse = new List<Tuple<double, double>>();
            List<Tuple<double, double>> fullTimeResponse = new List<Tuple<double, double>>();
            double analogFilterPhase = 0;
            double pgaPhase = 0;
            // oversamplingSpan is the time from the first averaged sample to the last, and half of
            // it is added to every delay; a ratio of 8 gives a 35 µs span, so 17.5 µs is added.
            double oversamplingSpan = 5e-6 * (input.OversamplingRatio - 1);
            double timeResponse = 0;

            CalculateCoefficients();

            double currentFrequency = 0;
            double phaseResponse = 0;

            for (int i = 0; i < frequency.Count(); i++)
            {
                currentFrequency = frequency[i];
                analogFilterPhase = GetAnalogFilterPhase(currentFrequency);
                pgaPhase = GetPgaPhase(currentFrequency);
                phaseResponse = analogFilterPhase + pgaPhase;
                fullPhaseResponse.Add(new Tuple<double, double>(currentFrequency, analogFilterPhase + pgaPhase));
                // Delay is −phase / (2πf), so a phase of −π/2 at 1 kHz gives 250 µs before the
                // oversampling term is added.
                timeResponse = -1 * phaseResponse / (2 * Math.PI * currentFrequency) + oversamplingSpan / 2;
                fullTimeResponse.Add(new Tuple<double, double>(currentFrequency, timeResponse));
            }

            output.PhaseDelay = fullPhaseResponse;
            output.TimeDelay = fullTimeResponse;

            // The delay at the input frequency is computed directly instead of being read from the
            // sweep, so it is exact for that frequency.
            analogFilterPhase = GetAnalogFilterPhase(input.InputFrequency);
            pgaPhase = GetPgaPhase(input.InputFrequency);

            output.PhaseDelayAtInputFrequency = analogFilterPhase + pgaPhase;
            timeResponse = -1 * output.PhaseDelayAtInputFrequency / (2 * Math.PI * input.InputFrequency);
            output.TimeDelayAtInputFrequency = timeResponse + oversamplingSpan / 2;
        }

        /// <summary>
        /// Sets the RC filter and PGA coefficient fields from FilterOrder and InputRange; any other
        /// FilterOrder throws.
        /// </summary>
        private void CalculateCoefficients()
        {
            switch (input.FilterOrder)
            {
                case 0:
                    firstOrderRcConstant = 0;
                    secondOrderRcS2Coefficient = 0;
                    secondOrderRcS1Coefficient = 0;
                    break;
                case 1:
                    // Used as the angular corner in GetAnalogFilterGain; R1 = 1 kΩ and C1 = 1 nF
                    // give 5e5 rad/s, about 79.6 kHz.
                    firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
                    secondOrderRcS2Coefficient = 0;
                    secondOrderRcS1Coefficient = 0;
                    break;
                case 2:
                    firstOrderRcConstant = 0;
                    // These make the second-order denominator 1 − ω²·S2 + jω·S1, with S2 =
                    // (2R1C1)(2R2C2) and S1 = 2R1C1 + 2R1C2 + 2R2C2.
                    secondOrderRcS2Coefficient = 4 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 * input.ResistorR2;
                    secondOrderRcS1Coefficient = 2 * input.ResistorR1 * input.CapacitorC1 + 2 * input.ResistorR1 * input.CapacitorC2 + 2 * input.ResistorR2 * input.CapacitorC2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            double a1 = 0;
            double a2 = 0;

            // Any range other than 5 uses the second set of PGA coefficients.
            if (input.InputRange == 5)
            {
                pgaCoeffB0 = 8602749659.02142;
                pgaCoeffB1 = 134063.57792931;
                a1 = 7909750380.93358;
                a2 = 0.919444444444444;
            }
            else
            {
                pgaCoeffB0 = 20595838853.7905;
                pgaCoeffB1 = 197905.091790444;
                a1 = 9488530354.0;
                a2 = 0.460701330108827;
            }

            // GetPgaGain takes the square root of this value, so at 0 Hz the PGA gain works out to
            // (a1 / a2) / pgaCoeffB0.
            pgaNumerator = Math.Pow(a1 / a2, 2);
        }

        private double GetAnalogFilterGain(double _frequency)
        {
            double gain = 0;
            double first;
            double second;
            double third;

            switch (input.FilterOrder)
            {
                case 0:
                    gain = 1;
                    break;
                case 1:
                    first = Math.Pow(2 * Math.PI * _frequency / firstOrderRcConstant, 2);
                    gain = 1 / Math.Sqrt(1 + first);
                    break;
                case 2:
                    first = Math.Pow(2 * Math.PI * _frequency, 2);
                    second = Math.Pow(1 - first * secondOrderRcS2Coefficient, 2);
                    third = Math.Pow(2 * Math.PI * _frequency * secondOrderRcS1Coefficient, 2);
                    gain = 1 / Math.Sqrt(second + third);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return gain;
        }

        /// <summary>
        /// Magnitude of (a1 / a2) / (B0 − ω² + jω·B1), where ω = 2πf.
        /// </summary>
        private double GetPgaGain(double _frequency)
        {
            double gain = 0;

            double pow2PiF = Math.Pow(2 * Math.PI * (_frequency), 2);

            double first = Math.Pow(pgaCoeffB0 - pow2PiF, 2);
            double second = Math.Pow(2 * Math.PI * (_frequency) * pgaCoeffB1, 2);

            gain = Math.Sqrt(pgaNumerator / (first + second));

            return gain;
        }

        private double GetDspGain(double _frequency)
        {
            double gain = 0;

            // Averaging N samples gives sin(Nπf/fs) / (N·sin(πf/fs)), which falls to 0 at fs/N; a
            // ratio of 1 gives 1. At exactly 0 Hz both sines are 0 and the division yields NaN,
            // but the sweep starts at 10 Hz. The sign can be negative, and callers take Math.Abs.
            double first = Math.Sin(_frequency * Math.PI * input.OversamplingRatio / input.SamplingFrequency);
            double second = input.OversamplingRatio * Math.Sin(_frequency * Math.PI / input.SamplingFrequency);

            gain = first / second;

            return gain;
        }

        private double GetAnalogFilterPhase(double _frequency)
        {
            double phase = 0;

            switch (input.FilterOrder)
            {
                case 0:
                    phase = 0;
                    break;
                case 1:
                    // First-order RC phase is atan(−ω·2R1C1), which matches the 1/(2R1C1) corner
                    // used for the gain.
                    phase = Math.Atan(-2 * input.ResistorR1 * input.CapacitorC1 * 2 * _frequency * Math.PI);
                    break;
                case 2:
                    var twoSquarePiF = Math.Pow(2 * Math.PI * _frequency, 2);

                    var num = -1 * 2 * Math.PI * _frequency * secondOrderRcS1Coefficient;
                    var den = 1 - twoSquarePiF * secondOrderRcS2Coefficient;

                    phase = Math.Atan(num / den);

                    // atan returns only −π/2 to π/2; once the denominator turns negative the
                    // result would flip positive, so subtracting π keeps the phase falling toward
                    // −π.
                    if (phase > 0)
                        phase -= Math.PI;

                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return phase;
        }

        private double GetPgaPhase(double _frequency)
        {
            double phase = 0;

            var num = -1 * pgaCoeffB1 * 2 * _frequency * Math.PI;
            var den = pgaCoeffB0 - Math.Pow(2 * Math.PI * (_frequency), 2);

            phase = Math.Atan(num / den);

            // Applies the same unwrapping to the PGA stage, whose denominator turns negative once
            // ω² exceeds pgaCoeffB0.
            if (phase > 0)
                phase -= Math.PI;

            return phase;
        }
    }
}

/*
 * Models the frequency response of a signal chain as the product of three stages. The stages are
 * an optional RC input filter of order 0, 1 or 2 built from R1, R2, C1 and C2; a second-order PGA
 * stage with fixed coefficients chosen by input range; and a digital averaging filter set by the
 * oversampling ratio. Calculate sweeps 1000 log-spaced frequencies to produce total gain in dB,
 * the −3 dB points, analog phase and time delay, plus a warning when the input frequency lies
 * beyond the bandwidth. The single-frequency methods evaluate the same formulas at one point.
 * Coefficients and the current inputs live in instance fields, so CalculateCoefficients must run
 * before any gain or phase helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    internal class TransferFunctionAd7606 : ITransferFunction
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
            // that value, and the single-frequency methods below do not set it, so they use
            // whatever value is already stored there.
            input.SamplingFrequency = GetSamplingFrequency(input);
            
            // The order matters. The frequency list must exist before either sweep, and the gain
            // sweep sets the BandwidthPoint that the warning check reads.
            this.SetFrequencyRange();
            this.GetFullGainResponse();
            this.GetFullPhaseResponse();
            
            // Find attenuation at input frequency if it exceeds BW.
            if (output.BandwidthPoint.Item1 < input.InputFrequency)
            {
                // If the sweep found no −3 dB crossing, BandwidthPoint is NaN, the comparison
                // above is false and no warning is produced. Otherwise the swept point nearest the
                // input frequency is picked by sorting on distance, and its total gain is reported
                // with at most one decimal.
                int inputFrequencyIndex = output.Gain.IndexOf(output.Gain
                    .OrderBy(number =>  Math.Abs(number.Item1 - input.InputFrequency)).First());
                output.WarningMessage = 
                      "Input frequency exceeds the -3 dB Bandwidth of this config." + Environment.NewLine 
                    + "The input signal will be attenuated by " + output.Gain[inputFrequencyIndex].Item2.ToString("0.#") + " dB.";
            }
            
            output.Valid = true;
            input = null;
            
            return output;
        }

        public double GetSamplingFrequency(ConfigInputs input)
        {
            double samplingFrequency;
            
            // For OversamplingRatio 1, GetDspGain reduces to sin(x)/sin(x) = 1, so the rate chosen
            // here only shapes the response for higher ratios, which use a fixed 200 kHz.
            if (input.OversamplingRatio == 1) // Sampling frequency does not need to be equally spaced.
                samplingFrequency = input.CnvstFrequency;
            else
                samplingFrequency = 200e3;
            
            return samplingFrequency;
        }

        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double totalGain = 0;
            input = _configInputs;
            double givenFrequency = _frequency;
            
            CalculateCoefficients();
            double analogueGain = GetAnalogFilterGain(givenFrequency);
            double pgaGain = GetPgaGain(givenFrequency);
            // GetDspGain divides by input.SamplingFrequency, which this method does not set.
            double dspGain = GetDspGain(givenFrequency);

            totalGain = analogueGain * pgaGain * dspGain;
            
            input = null;
            // Abs is taken because the DSP term turns negative in alternate lobes; a product of
            // exactly zero gives negative infinity dB.
            return 20 * Math.Log10(Math.Abs(totalGain)); // dB
        }
        
        /// <summary>
        /// Same as the method above but without the DSP term, giving the analog filter plus PGA
        /// response only.
        /// </summary>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double totalGain = 0;
            input = _configInputs;
            double givenFrequency = _frequency;
            
            CalculateCoefficients();
            double analogueGain = GetAnalogFilterGain(givenFrequency);
            double pgaGain = GetPgaGain(givenFrequency);

            totalGain = analogueGain * pgaGain;
            
            input = null;
            return 20 * Math.Log10(Math.Abs(totalGain)); // dB
        }

        /// <summary>
        /// Returns the summed analog filter and PGA phase in radians; the DSP delay is not
        /// included.
        /// </summary>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double phaseDelay = 0;
            input = _configInputs;
            double givenFrequency = _frequency;
            
            CalculateCoefficients();
            double analogueGainPhase = GetAnalogFilterPhase(givenFrequency);
            double pgaPhase = GetPgaPhase(givenFrequency);

            phaseDelay = analogueGainPhase + pgaPhase;
            
            return phaseDelay;
        }

        private void SetFrequencyRange()
        {
            frequency = new List<double>();
            
            // Exponents run from 1 to 8 in 1000 steps of 0.007. The points therefore go from 10 Hz
            // up to 10^7.993 ≈ 98.4 MHz, and 100 MHz itself is never reached.
            double minFrequency = Math.Log10(10);
            double maxFrequency = Math.Log10(100e6);
            double frequencyStep = (maxFrequency - minFrequency) / 1000.0f;
            
            double tempFrequency = minFrequency;
            for (int i = 0; i < 1000; i++)
            {
                frequency.Add(Math.Pow(10, tempFrequency));
                tempFrequency = tempFrequency + frequencyStep;
            }
        }

        private void GetFullGainResponse()
        {
            List<Tuple<double,double>> gain = new List<Tuple<double, double>>();
            List<Tuple<double,double>> adcGain = new List<Tuple<double, double>>();
            
            output.BandwidthPoint = new Tuple<double, double>(Double.NaN, Double.NaN);

            double totalGain = 0;
            double adcGainTemp = 0; // No analogue gain (including resistors)
            double analogueGain = 0;
            double pgaGain = 0;
            double dspGain = 0;

            // Analogue filter
            CalculateCoefficients();
            double frequencyValue = 0;
            
            for (int i = 0; i < frequency.Count; ++i)
            {
                frequencyValue = frequency[i];
                analogueGain = GetAnalogFilterGain(frequency[i]);
                pgaGain = GetPgaGain(frequency[i]);
                dspGain = GetDspGain(frequency[i]);

                // The total includes the analog filter. The second curve leaves it out, so
                // PgaAndDspBandwidthPoint describes the converter's own stages only.
                totalGain = 20 * Math.Log10(Math.Abs(analogueGain * pgaGain * dspGain));
                adcGainTemp = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));

                gain.Add(new Tuple<double, double>(frequency[i], totalGain));
                adcGain.Add(new Tuple<double, double>(frequency[i], adcGainTemp));
            }
            
            // The loop finds the first step from above −3 dB to below and reports the last point
            // still above. A point exactly at −3.0 satisfies neither test, and a response that
            // never crosses leaves the NaN tuple set above.
            for (int i = 1; i < frequency.Count; ++i)
            {
                if (gain[i].Item2 < -3.0 && gain[i-1].Item2 > -3.0)
                {
                    output.BandwidthPoint = gain[i-1];
                    break;
                }
            }

            for (int i = 1; i < frequency.Count; ++i)
            {
                if (adcGain[i].Item2 < -3.0 && adcGain[i-1].Item2 > -3.0)
                {
                    output.PgaAndDspBandwidthPoint = adcGain[i-1];
                    break;
                }
            }
            
            output.Gain = gain;
        }

        private void GetFullPhaseResponse()
        {
            List<Tuple<double,double>> phaseDelay = new List<Tuple<double, double>>();
            List<Tuple<double,double>> timeDelay = new List<Tuple<double, double>>();
            
            double analogueGainPhase = 0;
            double pgaPhase = 0;
            // This is the delay of averaging OversamplingRatio samples spaced 5 µs, the period of
            // the 200 kHz oversampling rate. Ratio 4 gives 5e−6·3/2 = 7.5 µs, and ratio 1 gives 0.
            double dspPhase = 5e-6 * (input.OversamplingRatio - 1) / 2;
            double timeDelayTemp = 0;

            // Analogue filter
            CalculateCoefficients();
            double frequencyValue = 0;
            double totalPhase = 0;
            
            for (int i = 0; i < frequency.Count; ++i)
            {
                frequencyValue = frequency[i];
                analogueGainPhase = GetAnalogFilterPhase(frequencyValue);
                pgaPhase = GetPgaPhase(frequencyValue);
                totalPhase = analogueGainPhase + pgaPhase;

                phaseDelay.Add(new Tuple<double, double>(frequencyValue, analogueGainPhase + pgaPhase));
                // The phase in radians is converted to time by −phase/(2πf), and the constant DSP
                // delay is then added.
                timeDelayTemp = -totalPhase / (2 * Math.PI * frequencyValue) + dspPhase;
                timeDelay.Add(new Tuple<double, double>(frequencyValue, timeDelayTemp));
            }
            
            output.PhaseDelay = phaseDelay;
            output.TimeDelay = timeDelay;

            // This point is evaluated directly at InputFrequency rather than read from the sweep,
            // so it is exact for that frequency instead of the nearest swept point.
            analogueGainPhase = GetAnalogFilterPhase(input.InputFrequency);
            pgaPhase = GetPgaPhase(input.InputFrequency);
            output.PhaseDelayAtInputFrequency = analogueGainPhase + pgaPhase;
            timeDelayTemp = -output.PhaseDelayAtInputFrequency / (2 * Math.PI * input.InputFrequency);
            output.TimeDelayAtInputFrequency = timeDelayTemp + dspPhase;
        }

        private void CalculateCoefficients()
        {
            // The Get* helpers read these coefficient fields, and every public path calls this
            // method before evaluating anything.
            switch (input.FilterOrder)
            {
                case 0:
                    firstOrderRcConstant = 0;
                    secondOrderRcS2Coefficient = 0;
                    secondOrderRcS1Coefficient = 0;
                    break;
                case 1:
                    // This is the angular frequency where the first-order gain is 1/√2 (−3 dB).
                    // For example, R1 = 1 kΩ and C1 = 1 nF give 1/(2e−6) = 500,000 rad/s, about
                    // 79.6 kHz.
                    firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
                    secondOrderRcS2Coefficient = 0;
                    secondOrderRcS1Coefficient = 0;
                    break;
                case 2:
                    firstOrderRcConstant = 0;
                    // The second-order denominator has the form 1 - ω²·S2Coefficient +
                    // jω·S1Coefficient.
                    secondOrderRcS2Coefficient = 4 * input.CapacitorC1 * input.CapacitorC2
                        * input.ResistorR1 * input.ResistorR2;
                    secondOrderRcS1Coefficient = 2 * input.ResistorR1 * input.CapacitorC1
                        + 2 * input.ResistorR1 * input.CapacitorC2 + 2 * input.ResistorR2 * input.CapacitorC2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            double pga_coeffK = 0;
            double pga_coeffA0 = 0;
            
            // An InputRange of exactly 5.0 selects the first coefficient set; every other value,
            // not only 10.0, takes the second.
            if (input.InputRange == 5.0)
            {
                pgaCoeffB0 = 8.602749659e9;
                pgaCoeffB1 = 134064.0;
                pga_coeffK = 7.909750381e9;
                pga_coeffA0 = 0.9194;
            }
            else // 10.0
            {
                pgaCoeffB0 = 2.0595838854e10;
                pgaCoeffB1 = 197905.0;
                pga_coeffK = 9.488530354e9;
                pga_coeffA0 = 0.4607;
            }

            // At DC the PGA gain works out to K/(A0·B0). That is about 1.00005 for the 5.0 set and
            // about 1.000003 for the other, so low frequencies pass at roughly 0 dB.
            pgaNumerator = Math.Pow(pga_coeffK / pga_coeffA0, 2);
        }

        private double GetAnalogFilterGain(double _frequency)
        {
            double gain = 0;
            
            switch (input.FilterOrder)
            {
                case 0:
                    gain = 1;
                    break;
                case 1:
                    double buffer = Math.Pow(2 * Math.PI * _frequency / firstOrderRcConstant, 2.0);
                    gain = 1 / Math.Sqrt(1 + buffer);
                    break;
                case 2:
                    double bufferOmega = Math.Pow(2 * Math.PI * _frequency, 2.0);
                    double buffer1 = Math.Pow(1 - bufferOmega * secondOrderRcS2Coefficient, 2);
                    double buffer2 = Math.Pow(2 * Math.PI * _frequency * secondOrderRcS1Coefficient, 2);
                    gain = 1 / Math.Sqrt(buffer1 + buffer2);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return gain;
        }

        private double GetPgaGain(double _frequency)
        {
            double pgaGain = 0;
            double omega = Math.Pow(2 * Math.PI * _frequency, 2);
            // This is the magnitude of (K/A0)/(B0 − ω² + jω·B1), where B0 is the squared natural
            // angular frequency and B1 sets the damping.
            double buffer1 = Math.Pow(pgaCoeffB0 - omega, 2);
            double buffer2 = Math.Pow(2 * Math.PI * _frequency * pgaCoeffB1, 2);
            pgaGain = Math.Sqrt(pgaNumerator / (buffer1 + buffer2));
            
            return pgaGain;
        }

        private double GetDspGain(double _frequency)
        {
            double dspGain = 0;
            // The result is sin(πfN/fs)/(N·sin(πf/fs)), the response of averaging N samples. For
            // example, N = 4, fs = 200 kHz and f = 25 kHz give 1/(4·sin(π/8)) ≈ 0.653, about −3.7
            // dB.
            double numerator = Math.Sin(_frequency * Math.PI * input.OversamplingRatio / input.SamplingFrequency);
            double denominator = input.OversamplingRatio * Math.Sin(_frequency * Math.PI / input.SamplingFrequency);
            dspGain = numerator / denominator;
            
            return dspGain;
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
                    // This is atan(−ω·2·R1·C1), which reaches −45° at the angular frequency set
                    // for order 1 in CalculateCoefficients.
                    phase = Math.Atan(-2 * input.ResistorR1 * input.CapacitorC1 * 2 * _frequency * Math.PI);
                    break;
                case 2:
                    double angularFrequency = Math.Pow(2 * Math.PI * _frequency, 2);
                    double numerator = -2 * Math.PI * _frequency * secondOrderRcS1Coefficient;
                    double denominator = 1 - angularFrequency * secondOrderRcS2Coefficient;
                    phase = Math.Atan(numerator / denominator);
                    // Past resonance the denominator turns negative and atan returns a positive
                    // angle. Subtracting π keeps the phase between −π and 0 so it keeps falling.
                    if (phase > 0) // NOTE: There is dicontinuity when phase == 90 degrees.
                        phase -= Math.PI;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return phase;
        }

        private double GetPgaPhase(double _frequency)
        {
            double gainPhase = 0;
            double numerator = -1 * pgaCoeffB1 * 2 * _frequency * Math.PI;
            double denominator = pgaCoeffB0 - Math.Pow(2 * Math.PI * _frequency, 2);
            gainPhase = Math.Atan(numerator / denominator);
            // This applies the same correction as the filter phase: once ω² exceeds B0, the phase
            // continues below −π/2 instead of jumping to a positive value.
            if (gainPhase > 0) // NOTE: There is dicontinuity when phase == 90 degrees.
                gainPhase -= Math.PI;
            
            return gainPhase;
        }
    }
}

/*
 * Models the AD7606B signal chain in the frequency domain as the product of three stages. These
 * are an RC input filter of order 0, 1 or 2, a single-pole PGA stage whose constants depend on
 * InputRange, and an oversampling average set by OversamplingRatio and the sampling frequency.
 * Calculate writes the effective sampling frequency back into the caller's ConfigInputs and builds
 * a fixed logarithmic frequency grid. From that grid it derives gain, -3 dB bandwidth points,
 * phase and time delay, the phase delay register and a warning when the input lies beyond the
 * bandwidth. The public single-frequency methods reload the inputs and coefficients, so they can
 * be called on their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    internal class TransferFunctionAd7606B : ITransferFunction
    {
        /// <summary>
        /// Shared by every helper and replaced on each public call, so the instance handles one
        /// configuration at a time.
        /// </summary>
        ConfigInputs input;
        TransferFunctionOutputs output;

        //RC-CR filter constants
        double firstOrderRcConstant;
        /// <summary>
        /// Set by CalculateCoefficients from FilterOrder; coefficients of the orders not in use are
        /// zeroed.
        /// </summary>
        double secondOrderRcS2Coefficient;
        double secondOrderRcS1Coefficient;

        //PGA constants
        double pgaCoeffA0;
        /// <summary>
        /// pgaCoeffA0 is the PGA pole in rad/s and pgaCoeffK is its numerator, chosen by
        /// InputRange.
        /// </summary>
        double pgaCoeffK;

        /// <summary>
        /// Frequency grid in Hz, filled by SetFrequencyRange and shared by the gain and phase
        /// sweeps.
        /// </summary>
        List<double> frequency;



        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new TransferFunctionOutputs();
            // Overwrites SamplingFrequency on the caller's object, which GetDspGain and any later
            // reader of the same ConfigInputs then use.
            input.SamplingFrequency = GetSamplingFrequency(input);

            // The grid must exist before the sweeps, which index it.
            SetFrequencyRange();
            GetFullGainResponse();
            GetFullPhaseResponse();
            output.PhaseDelayRegister = GetPhaseDelayRegisterValue();

            // When no -3 dB crossing was found, BandwidthPoint is NaN, so this comparison is false
            // and no warning is set.
            if (output.BandwidthPoint.Item1 < input.InputFrequency)
            {
                // Picks the grid point nearest InputFrequency, so the reported attenuation is the
                // total gain at that point rather than at the exact input frequency.
                int index = output.Gain.IndexOf(output.Gain.OrderBy(number => Math.Abs(number.Item1 - input.InputFrequency)).First());

                output.WarningMessage
                    = "Input frequency exceeds the -3 dB Bandwidth of this config."
                      + Environment.NewLine
                      + "The input signal will be attenuated by "
                      + output.Gain[index].Item2.ToString("0.#") + " dB.";
            }

            output.Valid = true;
            return output;
        }

        /// <summary>
        /// Gets sampling frequency depending on input and output mode.
        /// </summary>
        /// <param name="input">config inputs object</param>
        double GetSamplingFrequency(ConfigInputs input)
        {
            double frequency;

            // With an external clock the sampling rate is CnvstFrequency directly.
            if (input.OsClockExternal)
            {
                frequency = input.CnvstFrequency;
            }
            else if ((input.OversamplingRatio != 1) && (input.PhaseDelayCalibration == false)
                     && input.OsPadding != 0)
            {
                // Each padding step lengthens an internal conversion by 0.00000007812 s. Example:
                // OsPadding 4 gives 1 / 1.56248 µs, about 640 kHz.
                frequency = 1 / (0.00000007812 * input.OsPadding + 0.00000125);
            }
            else
            {
                // With oversampling and no padding, 800000 equals the same formula at OsPadding 0
                // (1 / 1.25 µs); without oversampling the CONVST rate is used.
                frequency = input.OversamplingRatio == 1 ? input.CnvstFrequency : 800000;
            }

            return frequency;
        }

        /// <summary>
        /// Returns gain response for frequency.
        /// </summary>
        /// <param name="_configInputs">config inputs</param>
        /// <param name="_frequency">frequency</param>
        /// <returns>gain in dB</returns>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            // Unlike Calculate, this does not set SamplingFrequency, so GetDspGain uses whatever
            // value _configInputs already holds, such as the one Calculate wrote.
            double response = 0;
            input = _configInputs;
            double frequency = _frequency;

            // Coefficients are recomputed because an earlier call may have used another
            // configuration.
            CalculateCoefficients();
            double analogFilterGain = GetAnalogFilterGain(frequency);
            double pgaGain = GetPgaGain(frequency);
            double dspGain = GetDspGain(frequency);
            response = analogFilterGain * pgaGain * dspGain;

            // Math.Abs lets negative sidelobes of the averaging response reach the dB scale; a
            // response of exactly 0 gives negative infinity.
            return 20 * Math.Log10(Math.Abs(response));
        }

        /// <summary>
        /// Returns analog gain response for frequency.
        /// </summary>
        /// <param name="_configInputs">config inputs</param>
        /// <param name="_frequency">frequency</param>
        /// <returns>gain in dB</returns>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double response = 0;
            input = _configInputs;
            double frequency = _frequency;

            CalculateCoefficients();
            double analogFilterGain = GetAnalogFilterGain(frequency);
            double pgaGain = GetPgaGain(frequency);
            // Leaves out the averaging stage, so the result does not depend on the sampling
            // frequency.
            response = analogFilterGain * pgaGain;

            return 20 * Math.Log10(Math.Abs(response));
        }

        /// <summary>
        /// Returns analog phase response for frequency.
        /// </summary>
        /// <param name="_configInputs">config inputs</param>
        /// <param name="_frequency">frequency</param>
        /// <returns>phase in radians</returns>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double response = 0;
            input = _configInputs;
            double frequency = _frequency;

            CalculateCoefficients();
            double analogFilterPhase = GetAnalogFilterPhase(frequency);
            double pgaPhase = GetPgaPhase(frequency);
            // Phases of cascaded stages add; the averaging stage contributes no phase here.
            response = analogFilterPhase + pgaPhase;

            return response;
        }

        /// <summary>
        /// Sets frequency range.
        /// </summary>
        void SetFrequencyRange()
        {
            frequency = new List<double>();
            double frequencyFrom = Math.Log10(10);
            double frequencyTo = Math.Log10(100000000);
            // Places 1000 points 0.007 decades apart starting at 10 Hz; the loop stops before a
            // 1001st point, so the last point is about 98.4 MHz rather than 100 MHz.
            double frequencyInterval = (frequencyTo - frequencyFrom) / 1000;
            var frequencyLog = frequencyFrom;
            for (int i = 0; i < 1000; i++)
            {
                frequency.Add(Math.Pow(10, frequencyLog));
                frequencyLog += frequencyInterval;
            }
        }

        /// <summary>
        /// Gets full gain response.
        /// </summary>
        void GetFullGainResponse()
        {
            var gain = new List<Tuple<double, double>>();
            var pgaAndDspGain = new List<Tuple<double, double>>();

            output.BandwidthPoint = new Tuple<double, double>(
                double.NaN,
                double.NaN);

            double result = 0;
            double pgaAndDspResult = 0;
            double analogFilterGain = 0;
            double pgaGain = 0;
            double dspGain = 0;
            CalculateCoefficients();
            double freq = 0;

            for (int i = 0; i < frequency.Count; i++)
            {
                freq = frequency[i];
                analogFilterGain = GetAnalogFilterGain(frequency[i]);
                pgaGain = GetPgaGain(frequency[i]);
                dspGain = GetDspGain(frequency[i]);

                // Full-chain gain in dB; the next line drops the analog filter to give the PGA and
                // averaging response alone.
                result = 20 * Math.Log10(Math.Abs(analogFilterGain * pgaGain * dspGain));
                pgaAndDspResult = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));

                gain.Add(new Tuple<double, double>(
                    frequency[i],
                    result));

                pgaAndDspGain.Add(new Tuple<double, double>(
                    frequency[i],
                    pgaAndDspResult));
            }

            // The bandwidth point is the last grid point above -3 dB before the first point below
            // it; a point at exactly -3 dB passes neither strict test.
            for (int i = 1; i < frequency.Count; i++)
            {
                if (gain[i].Item2 < -3 && gain[i - 1].Item2 > -3)
                {
                    output.BandwidthPoint = gain[i - 1];
                    break;
                }
            }

            // Runs the same search without the input filter; if there is no crossing,
            // PgaAndDspBandwidthPoint is not assigned here.
            for (int i = 1; i < frequency.Count; i++)
                if (pgaAndDspGain[i].Item2 < -3 && pgaAndDspGain[i - 1].Item2 > -3)
                {
                    output.PgaAndDspBandwidthPoint = pgaAndDspGain[i - 1];
                    break;
                }

            output.Gain = gain;
        }


        /// <summary>
        /// Gets full phase response.
        /// </summary>
        void GetFullPhaseResponse()
        {
            var phaseResponse = new List<Tuple<double, double>>();
            var delayResponse = new List<Tuple<double, double>>();
            double analogFilterPhase = 0;
            double pgaPhase = 0;
            double response = 0;
            double pgaDspDelay = 0;
            double dspStart;
            double dspEnd;

            // dspStart and dspEnd are the times of the first and last averaged conversions after
            // the phase delay; their midpoint is the delay of the averaging stage.
            if (input.OsClockExternal)
            {
                dspStart = input.PhaseDelayRegister * (1 / input.CnvstFrequency);
                dspEnd = dspStart + ((1 / input.CnvstFrequency) * (input.OversamplingRatio - 1));
            }
            else
            {
                // Example: PhaseDelayRegister 2, OversamplingRatio 4 and no padding give a
                // dspStart of 2.5 µs, a dspEnd of 6.25 µs and a midpoint of 4.375 µs.
                dspStart = input.PhaseDelayRegister * 0.00000125;
                dspEnd = dspStart + (0.00000125 * (input.OversamplingRatio - 1))
                         + ((input.OversamplingRatio - 1) * (input.PhaseDelayCalibration ? 0 : input.OsPadding) * 0.00000007812);
            }
            CalculateCoefficients();
            double freq = 0;
            double sum = 0;

            for (int i = 0; i < frequency.Count; i++)
            {
                freq = frequency[i];
                analogFilterPhase = GetAnalogFilterPhase(freq);
                pgaPhase = GetPgaPhase(freq);
                sum = analogFilterPhase + pgaPhase;

                phaseResponse.Add(new Tuple<double, double>(
                    freq,
                    analogFilterPhase + pgaPhase));

                // Time delay is -phase / (2πf) plus the averaging midpoint; the averaging stage
                // adds nothing to PhaseDelay itself.
                response = -1 * sum / (2 * Math.PI * freq) + (dspStart + dspEnd) / 2;

                delayResponse.Add(new Tuple<double, double>(
                    freq,
                    response));
            }

            output.PhaseDelay = phaseResponse;
            output.TimeDelay = delayResponse;

            // value for input frequency
            analogFilterPhase = GetAnalogFilterPhase(input.InputFrequency);
            // Repeats the sweep formula at the exact input frequency, which need not lie on the
            // grid.
            pgaPhase = GetPgaPhase(input.InputFrequency);

            output.PhaseDelayAtInputFrequency = analogFilterPhase + pgaPhase;

            response = -1 * output.PhaseDelayAtInputFrequency / (2 * Math.PI * input.InputFrequency);
            output.TimeDelayAtInputFrequency = response + (dspStart + dspEnd) / 2;
        }

        /// <summary>
        /// Calculates filter design constants.
        /// </summary>
        void CalculateCoefficients()
        {
            // A FilterOrder other than 0, 1 or 2 throws, here and in the gain and phase helpers.
            switch (input.FilterOrder)
            {
                case (0):
                    firstOrderRcConstant = 0;
                    secondOrderRcS2Coefficient = 0;
                    secondOrderRcS1Coefficient = 0;
                    break;

                case (1):
                    // The order-1 gain uses (2πf / this)², which is (4πf·R1·C1)², so -3 dB falls
                    // at f = 1 / (4π·R1·C1).
                    firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
                    secondOrderRcS2Coefficient = 0;
                    secondOrderRcS1Coefficient = 0;
                    break;

                case (2):
                    firstOrderRcConstant = 0;
                    // S2 and S1 are the s² and s coefficients of the denominator 1 + s·S1 + s²·S2,
                    // evaluated at s = jω.
                    secondOrderRcS2Coefficient = 4 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 * input.ResistorR2;
                    secondOrderRcS1Coefficient = 2 * input.ResistorR1 * input.CapacitorC1
                                                     + 2 * input.ResistorR1 * input.CapacitorC2
                                                     + 2 * input.ResistorR2 * input.CapacitorC2;
                    break;

                default: throw new ArgumentOutOfRangeException("FilterOrder");
            }

            // Equals compares exactly, so only 2.5 and 5 select their own pairs; every other range
            // uses the last pair.
            if (input.InputRange.Equals(2.5))
            {
                pgaCoeffA0 = 73287.5;
                pgaCoeffK = 74346.1;
            }
            else if (input.InputRange.Equals(5))
            {
                pgaCoeffA0 = 94760.8;
                pgaCoeffK = 94627.5;
            }
            else
            {
                pgaCoeffA0 = 145117;
                pgaCoeffK = 145120;
            }
        }

        /// <summary>
        /// Returns analog filter gain for given frequency.
        /// </summary>
        /// <param name="_frequency">frequency</param>
        double GetAnalogFilterGain(double _frequency)
        {
            double gain = 0;

            switch (input.FilterOrder)
            {
                case (0):
                    gain = 1;
                    break;

                case (1):
                    double firstOrderRcSquared = Math.Pow(2 * Math.PI * _frequency / firstOrderRcConstant, 2);
                    gain = 1 / Math.Sqrt(1 + firstOrderRcSquared);
                    break;

                case (2):
                    double frequencyFactor = Math.Pow(2 * Math.PI * _frequency, 2);
                    double realPartSquared = Math.Pow(1 - (frequencyFactor * secondOrderRcS2Coefficient), 2);
                    double imagPartSquared = Math.Pow(2 * Math.PI * _frequency * secondOrderRcS1Coefficient, 2);

                    // Magnitude of 1 / ((1 - ω²·S2) + jω·S1), with ω = 2πf.
                    gain = 1 / Math.Sqrt(realPartSquared + imagPartSquared);
                    break;

                default: throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return gain;
        }

        /// <summary>
        /// Returns PGA gain for given frequency.
        /// </summary>
        /// <param name="_frequency">frequency</param>
        double GetPgaGain(double _frequency)
        {
            double gain = 0;
            // Single pole at A0 rad/s: the gain is K / A0 at low frequency and falls 20 dB per
            // decade well above A0 / 2π Hz.
            double denominator = Math.Sqrt((Math.Pow(pgaCoeffA0, 2) + Math.Pow(2 * Math.PI * _frequency, 2)));
            gain = pgaCoeffK / denominator;

            return gain;
        }

        /// <summary>
        /// Returns DSP gain for given frequency.
        /// </summary>
        /// <param name="_frequency">frequency</param>
        double GetDspGain(double _frequency)
        {
            double gain = 0;
            // Ratio sin(πfN / fs) / (N·sin(πf / fs)) for N = OversamplingRatio: it is 1 near 0 Hz
            // and 0 at multiples of fs / N. Example: N = 4 with fs = 800 kHz puts the first null
            // at 200 kHz. N = 1 gives 1 except where sin(πf / fs) is 0.
            double numerator = Math.Sin(_frequency * Math.PI * input.OversamplingRatio/input.SamplingFrequency);
            double denominator = input.OversamplingRatio * Math.Sin(_frequency * Math.PI / input.SamplingFrequency);

            gain = numerator / denominator;
            return gain;
        }

        /// <summary>
        /// Returns analog filter phase response for frequency.
        /// </summary>
        /// <param name="_frequency">frequency</param>
        double GetAnalogFilterPhase(double _frequency)
        {
            double phase = 0;
            switch (input.FilterOrder)
            {
                case (0):
                    phase = 0;
                    break;

                case (1):
                    // Same corner as the gain: atan(-4πf·R1·C1) reaches -45° at f = 1 /
                    // (4π·R1·C1).
                    phase = Math.Atan(-2 * input.ResistorR1 * input.CapacitorC1 * 2 * _frequency * Math.PI);
                    break;

                case (2):
                    double freqFactor = Math.Pow(2 * Math.PI * _frequency, 2);
                    double numerator = -2 * Math.PI * _frequency * secondOrderRcS1Coefficient;
                    double denominator = 1 - (freqFactor * secondOrderRcS2Coefficient);
                    // Atan only returns values in (-π/2, π/2). Once 1 - ω²·S2 turns negative, the
                    // quotient turns positive, so subtracting π keeps the phase moving toward -π.
                    phase = Math.Atan(numerator / denominator);
                    if (phase > 0)
                        phase -= Math.PI;
                    break;

                default: throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return phase;
        }

        /// <summary>
        /// Returns PGA phase response for frequency.
        /// </summary>
        /// <param name="_frequency">frequency</param>
        double GetPgaPhase(double _frequency)
        {
            double phase = 0;

            // Phase of the PGA pole, reaching -45° where 2πf equals A0.
            phase = Math.Atan(-1 * (2 * Math.PI * _frequency) / pgaCoeffA0);

            return phase;
        }

        /// <summary>
        /// Returns phase delay register value depending on input parameters.
        /// </summary>
        /// <returns>phase delay register value</returns>
        int GetPhaseDelayRegisterValue()
        {
            int value = 0;
            // Divides the phase delay in seconds by 1.25 µs and rounds; for example 3.1 µs gives
            // 2.48, which rounds to 2. Without calibration the value is 0.
            if (input.PhaseDelayCalibration)
                value = (int)Math.Round(input.PhaseDelayValue / 0.00000125);

            return value;
        }
    }
}

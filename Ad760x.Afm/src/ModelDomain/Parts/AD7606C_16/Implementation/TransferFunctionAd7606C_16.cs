/*
 * Models the AD7606C-16 frequency response as the product of three stages: an RC input filter of
 * order 0, 1 or 2, a first-order PGA stage whose pole depends on bandwidth mode and input range,
 * and a digital stage that averages the oversampled samples. Calculate derives the sampling
 * frequency and sweeps a log grid from 10 Hz up toward 100 MHz. It fills in gain, phase, time
 * delay, two -3 dB points, and a warning when the input frequency lies beyond the bandwidth. The
 * three public at-one-frequency methods evaluate the same stages at a single point. Every path
 * calls CalculateCoefficients before the stage helpers, because they read the fields it sets.
 */
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    internal class TransferFunctionAd7606C_16 : ITransferFunction
    {
        #region Private data

        /// <summary>
        /// Per-call state shared by the helpers; each public method assigns input before anything
        /// reads it.
        /// </summary>
        private ConfigInputs input;
        private TransferFunctionOutputs output;

        /// <summary>
        /// Set by CalculateCoefficients to 1 / (2·R1·C1) and used as the first-order corner in
        /// rad/s.
        /// </summary>
        private double firstOrderRcConstant;

        private double secondOrderRcS2Coefficient;
        private double secondOrderRcS1Coefficient;

        /// <summary>
        /// The PGA pole in rad/s and its numerator; they are always set equal, so the stage has
        /// unity gain at DC.
        /// </summary>
        private double pgaCoeffA0;
        private double pgaCoeffK;

        /// <summary>
        /// Log-spaced frequency grid in Hz, shared by the gain sweep and the phase sweep.
        /// </summary>
        private List<double> frequency;

        #endregion Private data

        #region Transfer Function for frequency response

        /// <summary>
        /// Metoda za proračun prenosne funkcije AD7606
        /// </summary>
        /// <param name="_configInputs"> Ulazni podaci konfiguracije</param>
        /// <returns>X osa (frekvencija u Hz) i Y osa (izlazni podaci funkcije prenosa)</returns>
        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            // Kopiranje ulaznih podataka
            input = _configInputs;
            output = new TransferFunctionOutputs();

            // Sampling frequency for the selected clock source
            input.SamplingFrequency = GetSamplingFrequency(input);

            // The sampling frequency was just written into the caller's ConfigInputs, because
            // input is the same object, and GetDspGain reads it from there. The grid must exist
            // before both sweeps, and the gain sweep must run before the bandwidth check below.
            SetFrequencyRange();
            GetFullGainResponse();
            GetFullPhaseResponse();

            output.PhaseDelayRegister = GetPhaseDelayRegisterValue();

            // Validate input signal frequency
            if (output.BandwidthPoint.Item1 < input.InputFrequency) {
                // Reached only when the bandwidth frequency is below the input frequency; while it
                // is NaN the comparison is false, so no warning is given. Picks the grid point
                // nearest the input frequency and reports its gain.
                var x = output.Gain
                    .IndexOf(output.Gain
                            .OrderBy(number => Math.Abs(number.Item1 - input.InputFrequency))
                        .First()
                    );

                output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config." + Environment.NewLine + "The input signal will be attenuated by " + output.Gain[x].Item2.ToString("0.#") + " dB.";
            }

            // Output data is OK
            output.Valid = true;

            return output;
        }

        // Sampling frequency depending on: 
        // - clock source 
        // - padding
        // - calibration
        // - oversampling ratio
        private double GetSamplingFrequency(ConfigInputs input) {
            double samplingFrequency;
            // For example, an internal clock with ratio 8, no calibration and OsPadding 2 gives 1
            // / 1.15624 µs ≈ 864.9 kHz. Without padding an oversampled internal clock uses 1 MHz,
            // and ratio 1 uses CnvstFrequency.
            if (input.OsClockExternal)
                samplingFrequency = input.CnvstFrequency;
            else if (input.OversamplingRatio != 1 && !input.PhaseDelayCalibration && input.OsPadding != 0) {
                samplingFrequency = 1 / ((7.812E-8 * input.OsPadding + 1E-6));
            }
            else
                samplingFrequency = input.OversamplingRatio == 1 ? input.CnvstFrequency : 1E6;

            return samplingFrequency;
        }

        /// <summary>
        /// Evaluates the full chain at one frequency in dB. The DSP stage reads
        /// input.SamplingFrequency as it is already stored on the inputs, and Calculate is what
        /// writes it.
        /// </summary>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double result = 0;
            input = _configInputs;
            var frequency = _frequency;
            CalculateCoefficients();
            var analogFilterGain = GetAnalogFilterGain(frequency);
            var pgaGain = GetPgaGain(frequency);
            var filterGain = GetDspGain(frequency);
            result = analogFilterGain * pgaGain * filterGain;

            return 20 * Math.Log10(Math.Abs(result));
        }        
        
        /// <summary>
        /// Leaves out the DSP stage, so the result does not depend on SamplingFrequency.
        /// </summary>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double result = 0;
            input = _configInputs;
            var frequency = _frequency;
            CalculateCoefficients();
            var analogFilterGain = GetAnalogFilterGain(frequency);
            var pgaGain = GetPgaGain(frequency);
            result = analogFilterGain * pgaGain;

            return 20 * Math.Log10(Math.Abs(result));
        }

        /// <summary>
        /// Returns radians rather than dB: the phases of the RC filter and the PGA add because
        /// their gains multiply.
        /// </summary>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double result = 0;
            input = _configInputs;
            var frequency = _frequency;            
            CalculateCoefficients();
            var analogFilterPhase = GetAnalogFilterPhase(frequency);
            var pgaPhase = GetPgaPhase(frequency);
            result = analogFilterPhase + pgaPhase;

            return result;
        }

        //Method to get a list of frequencies in logarithmic scales
        private void SetFrequencyRange() {
            frequency = new List<double>();

            var minFrequency = Math.Log10(10);
            var maxFrequency = Math.Log10(100000000);
            // The step is (8 − 1) / 1000 = 0.007 decades and the loop stops after 1000 points, so
            // the grid runs from 10 Hz to about 98.4 MHz and never reaches 100 MHz itself.
            var frequencyStep = (maxFrequency - minFrequency) / 1000;
            var frequencyForFreqCalc = minFrequency;

            for (var i = 0; i < 1000; i++) {
                frequency.Add(Math.Pow(10, frequencyForFreqCalc));
                frequencyForFreqCalc += frequencyStep;
            }
        }

        private void GetFullGainResponse()
        {
            List<Tuple<double, double>> result = new List<Tuple<double, double>>();
            List<Tuple<double, double>> resultPgaAndDsp = new List<Tuple<double, double>>();
            // NaN marks that no -3 dB crossing was found, which is what remains if the sweep never
            // drops below -3 dB.
            output.BandwidthPoint = new Tuple<double, double>(double.NaN, double.NaN);
            double gain = 0;
            double gainPgaAndDsp = 0;
            double analogFilterGain = 0;
            double pgaGain = 0;
            double filterGain = 0;

            CalculateCoefficients();

            double x = 0;
            for (var i = 0; i < frequency.Count; i++) {
                x = frequency[i];
                analogFilterGain = GetAnalogFilterGain(frequency[i]);
                pgaGain = GetPgaGain(frequency[i]);
                filterGain = GetDspGain(frequency[i]);
                // Gains multiply, so their dB values add; Math.Abs is needed because the DSP ratio
                // can be negative.
                gain = 20 * Math.Log10(Math.Abs(analogFilterGain * pgaGain * filterGain));
                // A second curve without the RC filter, which gives a separate -3 dB point.
                gainPgaAndDsp = 20 * Math.Log10(Math.Abs(pgaGain * filterGain));
                result.Add(new Tuple<double, double>(frequency[i], gain));
                resultPgaAndDsp.Add(new Tuple<double, double>(frequency[i], gainPgaAndDsp));
            }

            //Get -3dB Bandwidth Point
            for (var i = 1; i < frequency.Count; i++)
                if (result[i].Item2 < -3 && result[i-1].Item2 > -3)
                {
                    // Keeps the last grid point above -3 dB rather than an interpolated crossing.
                    // Only the first crossing counts, and a point at exactly -3 dB matches neither
                    // test.
                    output.BandwidthPoint = (result[i-1]);
                    break;
                }

            //Get -3dB Bandwidth Point -- PGA and DSP only
            for (var i = 1; i < frequency.Count; i++)
                if (resultPgaAndDsp[i].Item2 < -3 && resultPgaAndDsp[i - 1].Item2 > -3)
                {
                    // If this curve never crosses -3 dB, PgaAndDspBandwidthPoint stays as the
                    // output object was created.
                    output.PgaAndDspBandwidthPoint = (resultPgaAndDsp[i - 1]);
                    break;
                }

            output.Gain = result;
        }

        private void GetFullPhaseResponse()
        {
            List<Tuple<double, double>> result = new List<Tuple<double, double>>();
            List<Tuple<double, double>> timeDelayResult = new List<Tuple<double, double>>();
            double analogFilterPhase = 0;
            double pgaPhase = 0;
            double phase = 0;
            double timeDelay = 0;

            double groupDelayStart = 0;
            double groupDelayEnd = 0;

            // The added delay is the midpoint of the window of samples being averaged. For
            // example, an internal clock with register 0, ratio 4 and OsPadding 2 without
            // calibration gives an end of 3 µs + 3 × 2 × 78.12 ns = 3.46872 µs, so 1.73436 µs is
            // added.
            if (input.OsClockExternal)
            {
                groupDelayStart = input.PhaseDelayRegister * (1 / input.CnvstFrequency);
                groupDelayEnd = groupDelayStart + (1 / input.CnvstFrequency) * (input.OversamplingRatio  -1);
            }
            else
            {
                groupDelayStart = input.PhaseDelayRegister * 1E-6;
                groupDelayEnd = groupDelayStart + 1E-6 * (input.OversamplingRatio  -1) 
                    + (input.OversamplingRatio -1) * (input.PhaseDelayCalibration ? 0 : input.OsPadding) * 7.812E-8;
            }

            CalculateCoefficients();

            double x = 0, y = 0;
            for (var i = 0; i < frequency.Count; i++)
            {
                y = frequency[i];
                analogFilterPhase = GetAnalogFilterPhase(frequency[i]);
                pgaPhase = GetPgaPhase(frequency[i]);
                phase = analogFilterPhase + pgaPhase;
                result.Add(new Tuple<double, double>(frequency[i], analogFilterPhase + pgaPhase));
                // Phase delay −φ/(2πf) of the analog stages, plus the constant averaging delay.
                timeDelay = -1 * phase / (2 * Math.PI * y) + (groupDelayStart + groupDelayEnd) / 2;
                timeDelayResult.Add(new Tuple<double, double>(frequency[i], timeDelay));
            }

            output.PhaseDelay = result;
            output.TimeDelay = timeDelayResult;

            analogFilterPhase = GetAnalogFilterPhase(input.InputFrequency);
            pgaPhase = GetPgaPhase(input.InputFrequency);

            output.PhaseDelayAtInputFrequency = analogFilterPhase + pgaPhase;
            // Applies the same formula at the input frequency itself, which need not lie on the
            // grid.
            timeDelay = -1 * output.PhaseDelayAtInputFrequency / (2 * Math.PI * input.InputFrequency);

            output.TimeDelayAtInputFrequency = timeDelay + (groupDelayStart + groupDelayEnd) / 2;
        }

        private void CalculateCoefficients()
        {
            // Any FilterOrder other than 0, 1 or 2 throws ArgumentOutOfRangeException here, before
            // any gain is computed.
            switch (input.FilterOrder) {
                case 0:
                    this.firstOrderRcConstant = 0;
                    this.secondOrderRcS2Coefficient = 0;
                    this.secondOrderRcS1Coefficient = 0;
                    break;
                case 1:
                    this.firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
                    this.secondOrderRcS2Coefficient = 0;
                    this.secondOrderRcS1Coefficient = 0;
                    break;
                case 2:
                    this.firstOrderRcConstant = 0;
                    // For second order the fields hold the s² and s coefficients of the RC
                    // denominator.
                    this.secondOrderRcS2Coefficient = 4 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 * input.ResistorR2;
                    this.secondOrderRcS1Coefficient = 2 * input.ResistorR1 * input.CapacitorC1 + 2 * input.ResistorR1 * input.CapacitorC2 + 2 * input.ResistorR2 * input.CapacitorC2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            if (input.BandwidthModeLow)
            {
                pgaCoeffA0 = 158336;
                pgaCoeffK = 158336;
            }
            else
            {
                // && binds tighter than ||, so this matches range 2.5 with SEB or range 5 with
                // SEU; every other range uses the third pole.
                if (input.InputRange == 2.5 && input.InputRangeType == RangeType.SEB ||
                    ((input.InputRange == 5) && (input.InputRangeType == RangeType.SEU)))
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
            double result = 0;

            switch (input.FilterOrder) {
                case 0:
                    result = 1;
                    break;

                case 1:
                    // Computes 1 / sqrt(1 + (ω/ωc)²) with ωc from CalculateCoefficients. For
                    // example, R1 = 1000 and C1 = 1e-9 give ωc = 5e5 rad/s, so -3 dB falls near
                    // 79.6 kHz.
                    double firstOrderRcArgument = Math.Pow(2 * Math.PI * _frequency / this.firstOrderRcConstant, 2.0);
                    result = 1 / Math.Sqrt(1 + firstOrderRcArgument);
                    break;

                case 2:
                    var x = Math.Pow(2 * Math.PI * _frequency, 2);
                    // Magnitude of 1 / (1 − ω²·a + jω·b), where a and b are the s² and s
                    // coefficients.
                    var firstArgument = Math.Pow(1 - x * secondOrderRcS2Coefficient, 2);
                    var secondArgument = Math.Pow(2 * Math.PI * _frequency * this.secondOrderRcS1Coefficient, 2);
                    result = 1 / Math.Sqrt(firstArgument + secondArgument);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return result;
        }

        private double GetPgaGain(double _frequency)
        {
            double result = 0;
            // K / sqrt(A0² + ω²) equals 1 at DC and 1/√2, about -3 dB, when ω equals pgaCoeffA0.
            double firstArgument = Math.Sqrt(Math.Pow(pgaCoeffA0, 2) + Math.Pow(2 * Math.PI * _frequency, 2));
            result = pgaCoeffK / firstArgument;

            return result;
        }

        private double GetDspGain(double _frequency)
        {
            double result = 0;
            // Response of averaging N samples at rate fs: sin(Nπf/fs) / (N·sin(πf/fs)). N = 1
            // gives exactly 1; for N = 4 and fs = 1 MHz the numerator is zero at 250 kHz, a notch.
            double firstArgument = Math.Sin(_frequency * Math.PI * input.OversamplingRatio / input.SamplingFrequency);
            double secondArgument = input.OversamplingRatio * Math.Sin(_frequency * Math.PI / input.SamplingFrequency);
            result = firstArgument / secondArgument;

            return result;
        }

        private double GetAnalogFilterPhase(double _frequency)
        {
            double result = 0;
            double firstArgument = 0, secondArgument = 0;

            switch (input.FilterOrder)
            {
                case 0:
                    result = 0;
                    break;

                case 1:
                    // First-order phase −atan(2·R1·C1·ω), using the same time constant as the
                    // gain.
                    result = Math.Atan((-2 * input.ResistorR1 * input.CapacitorC1) * 2 * _frequency * Math.PI);
                    break;

                case 2:
                    var x = Math.Pow(2 * Math.PI * _frequency, 2);
                    firstArgument = -2 * Math.PI * _frequency * secondOrderRcS1Coefficient;
                    secondArgument = 1 - x * secondOrderRcS2Coefficient;
                    result = Math.Atan(firstArgument / secondArgument);
                    // Atan only spans ±π/2, so once 1 − ω²·a turns negative the raw angle flips
                    // positive; subtracting π keeps the phase continuous, falling from 0 toward
                    // −π.
                    if (result > 0)
                        result -= Math.PI;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return result;
        }

        private double GetPgaPhase(double _frequency)
        {
            double result = 0;
            // Computes −atan(ω/A0), which is −π/4 when ω equals pgaCoeffA0.
            result = Math.Atan((-1 * (2 * Math.PI * _frequency) / pgaCoeffA0));

            return result;
        }

        private int GetPhaseDelayRegisterValue()
        {
            int result = 0;
            if (input.PhaseDelayCalibration)
                result = (int)Math.Round(input.PhaseDelayValue / 1E-6);

            return result;
        }

        #endregion Transfer Function for frequency response
    }
}

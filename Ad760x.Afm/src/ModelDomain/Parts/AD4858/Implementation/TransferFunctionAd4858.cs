/*
 * Models the AD4858 signal chain's frequency response as the product of an optional external RC
 * filter of order 0, 1 or 2, a single-pole PGA and the oversampling average. Calculate fills a
 * 1000-point logarithmic grid with gain in dB, finds the -3 dB points with and without the RC
 * filter, computes phase and time delay, and converts the requested phase delay into a register
 * count. It warns when the input frequency lies beyond the bandwidth. The single-frequency methods
 * reuse the same helpers. Each entry point runs CalculateCoefficients before the gain and phase
 * helpers, which read its results from fields.
 */
using System;
using System.Collections.Generic;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation
{
    //Class that calculates output values for transfer  function plot 
    internal class TransferFunctionAd4858 : ITransferFunction
    {
        private ConfigInputs input;
        private TransferFunctionOutputs output;
        /// <summary>
        /// Refreshed from the input's R and C values by CalculateCoefficients before every use.
        /// </summary>
        private double firstOrderRcConstant;
        private double secondOrderRcS2Coefficient;
        private double secondOrderRcS1Coefficient;

        private double pgaCoeffA0;
        private double pgaCoeffK;

        private List<double> frequency;

        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new TransferFunctionOutputs();

            // GetDspGain reads SamplingFrequency, so it is written on the caller's input before
            // any gain is computed.
            input.SamplingFrequency = input.CnvstFrequency;

            // The grid must exist before the gain and phase loops iterate over it.
            SetFrequencyRange();
            GetFullGainResponse();
            GetFullPhaseResponse();
            // Computed after the phase response, which therefore uses the PhaseDelayRegister
            // already stored on the input, not this count.
            output.PhaseDelayRegister = GetPhaseDelayRegisterValue();

            //Show warning if input frequency exceed -3 dB Bandwidth
            if (output.BandwidthPoint.Item1 < input.InputFrequency)
            {
                // Picks the grid point nearest the input frequency; the "0.#" format shows at most
                // one decimal, e.g. -4.26 dB becomes -4.3. If no -3 dB crossing was found,
                // BandwidthPoint is NaN, the comparison is false and no warning is set.
                var indexOfValue = output.Gain.IndexOf(
                    output.Gain.OrderBy(number => Math.Abs(number.Item1 - input.InputFrequency)).First()
                    );
                output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config."
                                            + Environment.NewLine + "The input signal will be attenuated by "
                                            + output.Gain[indexOfValue].Item2.ToString("0.#") + " dB.";
            }

            output.Valid = true;
            return output;
        }

        /// <summary>
        /// Full-chain gain in dB at one frequency; for the DSP term alone, OSR 2 at fs 1 MHz and
        /// 250 kHz gives 1/√2 ≈ -3.01 dB. It does not set SamplingFrequency, so the input must
        /// already carry it; a gain of exactly zero gives negative infinity.
        /// </summary>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            var gainResponse = 0.0;

            input = _configInputs;
            var frequency = _frequency;
            CalculateCoefficients();

            var gainFilter = GetAnalogFilterGain(frequency);
            var gainPga = GetPgaGain(frequency);
            var gainDsp = GetDspGain(frequency);
            gainResponse = gainFilter * gainPga * gainDsp;

            return 20 * Math.Log10(Math.Abs(gainResponse));
        }

        /// <summary>
        /// Leaves out the oversampling average, so SamplingFrequency is not read.
        /// </summary>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double gainResponse = 0.0;

            input = _configInputs;
            var frequency = _frequency;
            CalculateCoefficients();

            var gainFilter = GetAnalogFilterGain(frequency);
            var gainPga = GetPgaGain(frequency);
            gainResponse = gainFilter * gainPga;
          
            return 20 * Math.Log10(Math.Abs(gainResponse));
        }

        /// <summary>
        /// Phases in radians add because the complex responses multiply.
        /// </summary>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double PhaseResponse = 0.0;

            input = _configInputs;
            var frequency = _frequency;
            CalculateCoefficients();

            var phaseFilter = GetAnalogFilterPhase(frequency);
            var phasePga = GetPgaPhase(frequency);
            PhaseResponse = phaseFilter + phasePga;

            return PhaseResponse;
        }

        /// <summary>
        /// The step is 7/1000 of a decade, so the points run from 10 Hz to 10^7.993 ≈ 98.4 MHz; 100
        /// MHz itself is not included.
        /// </summary>
        private void SetFrequencyRange()
        {
            frequency = new List<double>();
            var minimumFreq = Math.Log10(10.0);
            var maximumFreq = Math.Log10(1e8);
            var step = (maximumFreq - minimumFreq) / 1000;
            var exponent = minimumFreq;


            for (var index = 0; index < 1000; index++)
            {
                frequency.Add(Math.Pow(10, exponent));
                exponent += step;
            }
        }

        private void GetFullGainResponse()
        {
            var gainList = new List<Tuple<double, double>>();
            var gainWithoutFilterList = new List<Tuple<double, double>>();
            output.BandwidthPoint = new Tuple<double, double>(double.NaN, double.NaN);


            var gain = 0.0;
            var gainNoFilter = 0.0;

            var analogFilterGain = 0.0;
            var pgaGain = 0.0;
            var dspGain = 0.0;

            //Get gain from full model for all frequency range 
            CalculateCoefficients();

            var frequencyItem = 0.0;

            for (var i = 0; i < frequency.Count; i++)
            {
                frequencyItem = frequency[i];
                analogFilterGain = GetAnalogFilterGain(frequency[i]);
                pgaGain = GetPgaGain(frequency[i]);
                dspGain = GetDspGain(frequency[i]);
                gain = 20 * Math.Log10(Math.Abs(analogFilterGain * pgaGain * dspGain));
                // Same chain without the RC filter, used for the PGA-and-DSP bandwidth.
                gainNoFilter = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));
                gainList.Add(new Tuple<double, double>(frequency[i], gain));
                gainWithoutFilterList.Add(new Tuple<double, double>(frequency[i], gainNoFilter));
            }

            // Takes the last point above -3 dB before the first point below it; a value of exactly
            // -3 on either side does not count, and with no crossing BandwidthPoint stays NaN.
            for (var i = 1; i < frequency.Count; i++)
                if (gainList[i].Item2 < -3 && gainList[i - 1].Item2 > -3)
                {
                    output.BandwidthPoint = gainList[i - 1];
                    break;
                }

            // If no crossing exists, the bandwidth lies below the grid (high OSR at a low CONVST
            // frequency) and the first grid point stands in for it.
            output.PgaAndDspBandwidthPoint = gainWithoutFilterList[0];
            for (var i = 1; i < frequency.Count; i++)
                if (gainWithoutFilterList[i].Item2 < -3 && gainWithoutFilterList[i - 1].Item2 > -3)
                {
                    output.PgaAndDspBandwidthPoint = gainWithoutFilterList[i - 1];
                    break;
                }

            output.Gain = gainList;
        }

        /// <summary>
        /// The time delay at each frequency is -phase / (2πf) plus half the sum of the register
        /// delay and the static averaging delay. The register delay uses input.PhaseDelayRegister
        /// whether or not calibration is on. E.g. external clock, 1 MHz, OSR 4, register 0: the
        /// static delay is 3 µs, so 1.5 µs is added.
        /// </summary>
        private void GetFullPhaseResponse()
        {
            var phaseList = new List<Tuple<double, double>>();
            var timeDelayList = new List<Tuple<double, double>>();

            var analogFilterPhase = 0.0;
            var pgaPhase = 0.0;
            var phase = 0.0;
            var timeDelay = 0.0;

            var delayFromPhaseDelayRegister = 0.0;
            var delayStaticFrequency = 0.0;
            if (input.OsClockExternal)
            {
                delayFromPhaseDelayRegister = input.PhaseDelayRegister*(1/input.CnvstFrequency);
                delayStaticFrequency = delayFromPhaseDelayRegister + (1 / input.CnvstFrequency) * (input.OversamplingRatio - 1);
            }
            else
            {
                delayFromPhaseDelayRegister = input.PhaseDelayRegister * (1 / input.CnvstFrequency);
                // With the internal clock, each extra averaged sample adds a fixed 1 µs instead of
                // one CONVST period.
                delayStaticFrequency = delayFromPhaseDelayRegister + (1 / 1e6)* (input.OversamplingRatio - 1);
            }
            
            CalculateCoefficients();

            var frequencyItem = 0.0;
            var staticTerm = 0.0;
            for (var i = 0; i < frequency.Count; i++)
            {
                frequencyItem = frequency[i];
                analogFilterPhase = GetAnalogFilterPhase(frequencyItem);
                pgaPhase = GetPgaPhase(frequencyItem);
                staticTerm = analogFilterPhase + pgaPhase;
                phaseList.Add(new Tuple<double, double>(frequencyItem, analogFilterPhase + pgaPhase));
                timeDelay = (-1*staticTerm / (2 * Math.PI * frequencyItem))+((delayFromPhaseDelayRegister + delayStaticFrequency)/2);
                timeDelayList.Add(new Tuple<double, double>(frequencyItem, timeDelay));
            }
            output.PhaseDelay = phaseList;
            output.TimeDelay = timeDelayList;

            analogFilterPhase = GetAnalogFilterPhase(input.InputFrequency);
            pgaPhase = GetPgaPhase(input.InputFrequency);
            output.PhaseDelayAtInputFrequency = analogFilterPhase + pgaPhase;
            timeDelay = (-1*output.PhaseDelayAtInputFrequency/(2*Math.PI*input.InputFrequency))+((delayFromPhaseDelayRegister + delayStaticFrequency)/2);
            output.TimeDelayAtInputFrequency = timeDelay;
        }

        /// <summary>
        /// Order 1 stores 1/(2·R1·C1) in rad/s; the defaults of 10 kΩ and 1 nF give 5e4 rad/s, a
        /// corner near 7.96 kHz. Order 2 stores the s² and s terms of the denominator. Any other
        /// order throws here, before any gain is computed.
        /// </summary>
        private void CalculateCoefficients()
        {
            switch (input.FilterOrder)
            {
                case 0:
                    firstOrderRcConstant = 0.0;
                    secondOrderRcS2Coefficient = 0.0;
                    secondOrderRcS1Coefficient = 0.0;
                    break;
                case 1:
                    firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
                    secondOrderRcS2Coefficient = 0.0;
                    secondOrderRcS1Coefficient = 0.0;
                    break;
                case 2:
                    firstOrderRcConstant = 0.0;
                    secondOrderRcS2Coefficient = 4 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 *
                                                 input.ResistorR2;
                    secondOrderRcS1Coefficient = 2 * input.ResistorR1 * input.CapacitorC1 +
                                                 2 * input.ResistorR1 * input.CapacitorC2 +
                                                 2 * input.ResistorR2 * input.CapacitorC2;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }
            // Equal coefficients give unity gain at DC and a pole at 6.908e7 rad/s, about 11 MHz.
            pgaCoeffA0 = 6.908e7;
            pgaCoeffK = 6.908e7;
        }

        /// <summary>
        /// Magnitude of 1/(1 + jω/k) for order 1 and of 1/((1 − ω²·S2) + jω·S1) for order 2.
        /// </summary>
        private double GetAnalogFilterGain(double _frequency)
        {
            var toReturn = 0.0;
            switch (input.FilterOrder)
            {
                case 0:
                    toReturn = 1.0;
                    break;
                case 1:
                    var firstSquaredFirstOrder = Math.Pow(2 * Math.PI * _frequency / firstOrderRcConstant, 2);
                    toReturn = 1.0 / Math.Sqrt(1 + firstSquaredFirstOrder);
                    break;
                case 2:
                    var firstSquaredSecondOrder = Math.Pow(2 * Math.PI * _frequency, 2);
                    var gainFirstPowSecondOrder =
                        Math.Pow(1 - firstSquaredSecondOrder * secondOrderRcS2Coefficient, 2);
                    var gainSecondPowSecondOrder =
                        Math.Pow(2 * Math.PI * _frequency * secondOrderRcS1Coefficient, 2);
                    toReturn = 1.0 / Math.Sqrt(gainFirstPowSecondOrder + gainSecondPowSecondOrder);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }
            return toReturn;
        }

        /// <summary>
        /// K/√(A0² + ω²) equals 1/√2, or -3 dB, where ω reaches A0.
        /// </summary>
        private double GetPgaGain(double _frequency)
        {
            var toReturn = 0.0;
            var sqrtOf = Math.Sqrt(Math.Pow(pgaCoeffA0, 2) + Math.Pow(2*Math.PI*_frequency, 2));
            
            toReturn = (pgaCoeffK/sqrtOf);
            return toReturn;
        }

        /// <summary>
        /// The average of OSR samples gives sin(πf·OSR/fs) / (OSR·sin(πf/fs)), which is 1 for OSR 1
        /// and drops to near zero where f is a multiple of fs/OSR but not of fs.
        /// </summary>
        private double GetDspGain(double _frequency)
        {
            var toReturn = 0.0;
            var numerator = Math.Sin(_frequency*Math.PI*(input.OversamplingRatio)/input.SamplingFrequency);
            var denominator = input.OversamplingRatio*Math.Sin(_frequency*Math.PI/input.SamplingFrequency);
            toReturn = numerator/denominator;

            return toReturn;
        }

        /// <summary>
        /// For order 2, atan only spans ±π/2, so once 1 − ω²·S2 turns negative the result comes out
        /// positive and π is subtracted, keeping the phase between -π and 0. At exactly zero the
        /// division gives -∞ and the phase is -π/2.
        /// </summary>
        private double GetAnalogFilterPhase(double _frequency)
        {
            var toReturn = 0.0;
            switch (input.FilterOrder)
            {
                case 0:
                    toReturn = 0;
                    break;
                case 1:
                    toReturn = Math.Atan(-2 * input.ResistorR1 * input.CapacitorC1 * 2 * _frequency * Math.PI);
                    break;
                case 2:
                    var firstSquaredSecondOrder = Math.Pow(2 * Math.PI * _frequency, 2);
                    var linearPlusQuadraticSecondOrder = -1 * 2 * Math.PI * _frequency * secondOrderRcS1Coefficient;
                    var gainFirstSecondOrder = (1 - firstSquaredSecondOrder * secondOrderRcS2Coefficient);

                    toReturn = Math.Atan((linearPlusQuadraticSecondOrder/gainFirstSecondOrder));

                    if (toReturn > 0)
                        toReturn -= Math.PI;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }
            return toReturn;
        }

        /// <summary>
        /// Reaches -45° where ω equals A0.
        /// </summary>
        private double GetPgaPhase(double _frequency)
        {
            var toReturn = 0.0;
            toReturn = Math.Atan(-1*(2*Math.PI*_frequency)/pgaCoeffA0);
            return toReturn;
        }

        /// <summary>
        /// Rounds PhaseDelayValue to whole CONVST periods, so 2.4 µs at 1 MHz gives 2. Math.Round
        /// sends halves to the even integer, so 2.5 periods also gives 2. The count is 0 when
        /// calibration is off.
        /// </summary>
        private int GetPhaseDelayRegisterValue()
        {
            var toReturn = 0;
            if (input.PhaseDelayCalibration)
                toReturn = (int)Math.Round(input.PhaseDelayValue / (1 / input.CnvstFrequency));
            return toReturn;
        }
    }
}

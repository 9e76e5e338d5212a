/*
 * Models the frequency response of the input path as the product of three stages: an optional
 * first- or second-order external RC filter, a second-order PGA stage and a digital averaging
 * stage set by the oversampling ratio. Calculate sweeps 1000 log-spaced frequencies and builds
 * gain in dB, phase, time delay and the −3 dB bandwidth points. It also warns when the input
 * frequency lies past that bandwidth. The public single-frequency methods reuse the same helpers.
 * Every helper reads the shared input field and the coefficient fields, so input must be set and
 * CalculateCoefficients run before any gain or phase helper is called.
 */
using Ad760x.Afm.DataTransferObjects;
using ITransferFunction = Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common.ITransferFunction;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    internal class TransferFunctionAd7609 : ITransferFunction
    {
        //Inputs/outputs
        ConfigInputs input;
        TransferFunctionOutputs output;
      
        //Calculation variables     
        double firstOrderRcConstant;
        double secondOrderRcS2Coefficient;

        double secondOrderRcS1Coefficient;
        List<double> frequency;
        double pgaCoeffB0;
        double pgaCoeffB1;
        double pgaNumerator;



        public TransferFunctionOutputs Calculate(ConfigInputs _configInputs)
        {
            input = _configInputs;
            output = new TransferFunctionOutputs();

            // This is written onto the caller's inputs first, because GetDspGain divides by
            // SamplingFrequency for every point of the sweep.
            input.SamplingFrequency = GetSamplingFrequency(input);

            SetFrequencyRange();
            GetFullGainResponse();
            GetFullPhaseResponse();

            // BandwidthPoint stays NaN when the gain never crosses −3 dB; a comparison with NaN is
            // false, so no warning is set in that case.
            if(output.BandwidthPoint.Item1 < input.InputFrequency)
            {
                // Finds the sweep point nearest the input frequency, to report the attenuation
                // there.
                int index = output.Gain.IndexOf(output.Gain.OrderBy(number => Math.Abs(number.Item1 - input.InputFrequency)).First());
                output.WarningMessage = "Input frequency exceeds the -3 dB Bandwidth of this config." + Environment.NewLine +
                    "The input signal will be attenuated by " + output.Gain[index].Item2.ToString("0.#") + " dB.";
            }

            output.Valid = true;
            input = null;

            return output;
        }

        /// <summary>
        /// Any oversampling ratio other than 1 fixes the rate at 200 kHz whatever the CNVST
        /// frequency; a ratio of 1 uses the CNVST frequency directly.
        /// </summary>
        public double GetSamplingFrequency(ConfigInputs input)
        {
            double samplingFrequency;
            if (!(input.OversamplingRatio == 1))
            {
                samplingFrequency = 200000; //Throughput was 200kHz on the 4CH.
            }
            else
            {
                samplingFrequency = input.CnvstFrequency;
            }

            return samplingFrequency;
        }
        
        /// <summary>
        /// Gain of the full path in dB at one frequency: the filter, PGA and digital stages are
        /// multiplied as linear magnitudes, then converted with 20·log10.
        /// </summary>
        public double CalculateGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double totalGainResponse = 0;
            input = _configInputs;
            double computeFrequency = _frequency;

            CalculateCoefficients();

            double analogFilterGain = GetAnalogFilterGain(computeFrequency);
            double pgaGain = GetPgaGain(computeFrequency);
            double dspGain = GetDspGain(computeFrequency);
            totalGainResponse = analogFilterGain * pgaGain * dspGain;

            input = null;
            return 20 * Math.Log10(Math.Abs(totalGainResponse));
        }

        /// <summary>
        /// Same as the full-path gain but without the digital averaging stage, so it needs no
        /// sampling frequency; it serves callers that want only the analog path.
        /// </summary>
        public double CalculateAnalogGainResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double analogGainResponse = 0;
            input = _configInputs;
            double computeFrequency = _frequency;

            CalculateCoefficients();
            
            double analogFilterGain = GetAnalogFilterGain(computeFrequency);
            double pgaGain = GetPgaGain(computeFrequency);

            analogGainResponse = analogFilterGain * pgaGain;

            input = null;
            return 20 * Math.Log10(Math.Abs(analogGainResponse));
        }

        /// <summary>
        /// Returns the analog filter and PGA phases summed, in radians; the digital stage adds no
        /// phase here.
        /// </summary>
        public double CalculateAnalogPhaseResponseAtFrequency(ConfigInputs _configInputs, double _frequency)
        {
            double analogPhaseResponse = 0;
            input = _configInputs;
            double computeFrequency = _frequency;

            CalculateCoefficients();

            double analogFilterPhase = GetAnalogFilterPhase(computeFrequency);
            double pgaPhase = GetPgaPhase(computeFrequency);
            analogPhaseResponse = analogFilterPhase + pgaPhase;
            
            return analogPhaseResponse;
        }

        void SetFrequencyRange()
        {
            frequency = new List<double>();

            // The sweep covers 10 Hz up to just below 100 MHz: the step is 7/1000 of a decade, so
            // the 1000th point is 10^7.993 ≈ 98.4 MHz.
            double startFrequency = Math.Log10(10);
            double endFrequency = Math.Log10(100000000);
            double step = (endFrequency - startFrequency) / 1000;
            double temp = startFrequency;
            for (int i = 0; i < 1000; i++)
            {
                frequency.Add(Math.Pow(10, temp));
                temp += step;
            }
        }

        void GetFullGainResponse()
    {

        List<Tuple<double, double>> totalGain = new List<Tuple<double, double>>();
        List<Tuple<double, double>> pgaAndDspGain = new List<Tuple<double, double>>();


        // NaN marks that no −3 dB crossing was found, for the warning check in Calculate.
        output.BandwidthPoint = new Tuple<double, double>(Double.NaN, Double.NaN);

        double final = 0;
        double pgaAndDspFinal = 0;

        double analogFilterGain = 0;
        double pgaGain = 0;
        double dspGain = 0;


        CalculateCoefficients();

        double computeFrequency = 0;
        for (int i = 0; i < frequency.Count; i++)
        {
            computeFrequency = frequency[i];

            analogFilterGain = GetAnalogFilterGain(frequency[i]);
            pgaGain = GetPgaGain(frequency[i]);
            dspGain = GetDspGain(frequency[i]);
            final = 20 * Math.Log10(Math.Abs(analogFilterGain * pgaGain * dspGain));
            // A second curve without the RC filter gives the bandwidth of the PGA and digital
            // stages alone.
            pgaAndDspFinal = 20 * Math.Log10(Math.Abs(pgaGain * dspGain));

            totalGain.Add(new Tuple<double, double>(frequency[i], final));
            pgaAndDspGain.Add(new Tuple<double, double>(frequency[i], pgaAndDspFinal));
        }

        for (int i = 1; i < frequency.Count; i++)
        {
            // The bandwidth is the last sweep point still above −3 dB where the next point falls
            // below; only the first crossing is taken, and a point at exactly −3 dB matches
            // neither side.
            if (totalGain[i].Item2 < -3 && totalGain[i-1].Item2 > -3)
            {
                output.BandwidthPoint = totalGain[i-1];
                break;
            }
        }

        for (int i = 1; i < frequency.Count; i++)
        {
            if (pgaAndDspGain[i].Item2 < -3 && pgaAndDspGain[i - 1].Item2 > -3)
            {
                // Left unassigned when this curve never crosses −3 dB.
                output.PgaAndDspBandwidthPoint = pgaAndDspGain[i - 1];
                break;
            }
        }

        output.Gain = totalGain;
    }

        void GetFullPhaseResponse()
        {
            List<Tuple<double, double>> phaseResponse = new List<Tuple<double, double>>();
            List<Tuple<double, double>> timeDelayList = new List<Tuple<double, double>>();

            double finalAnalogFilter = 0;
            double finalPga = 0;

            // Extra delay from oversampling is 5 µs per extra sample, e.g. 35 µs for a ratio of 8;
            // half of it is added to every time delay.
            double t = 5*Math.Pow(10,-6) * (input.OversamplingRatio - 1);
            double timeDelay = 0;

            CalculateCoefficients();
            double computeFrequency = 0;
            double totalPhase = 0;
            for (int i = 0; i < frequency.Count; i++)
            {
                computeFrequency = frequency[i];

                finalAnalogFilter = GetAnalogFilterPhase(computeFrequency);
                finalPga = GetPgaPhase(computeFrequency);

                totalPhase = finalAnalogFilter + finalPga;

                phaseResponse.Add(new Tuple<double, double>(computeFrequency, finalAnalogFilter + finalPga));
                // Time delay from phase is −phase/(2πf) plus half the oversampling span; e.g. −π/2
                // rad at 1 kHz gives 250 µs before that term is added.
                timeDelay = (-1 * totalPhase / (2 * Math.PI * computeFrequency)) + (t / 2);
                timeDelayList.Add(new Tuple<double, double>(computeFrequency, timeDelay));

            }          

            output.PhaseDelay = phaseResponse;
            output.TimeDelay = timeDelayList;

            //AT INPUT FREQUENCY
            finalAnalogFilter = GetAnalogFilterPhase(input.InputFrequency);
            finalPga = GetPgaPhase(input.InputFrequency);

            output.PhaseDelayAtInputFrequency = finalAnalogFilter + finalPga;
            timeDelay = (-1 * output.PhaseDelayAtInputFrequency / (2 * Math.PI * input.InputFrequency));
            output.TimeDelayAtInputFrequency = timeDelay + (t / 2);
        }

        void CalculateCoefficients()
        {
            switch (input.FilterOrder)
            {
                case 0:
                    firstOrderRcConstant = 0;
                    secondOrderRcS2Coefficient = 0;
                    secondOrderRcS1Coefficient = 0;
                    break;
                case 1:
                    // With firstOrderRcConstant = 1/(2·R1·C1), the gain helper gives 1/√2 (−3 dB)
                    // where 2πf equals it, i.e. at f = 1/(4π·R1·C1).
                    firstOrderRcConstant = 1 / (2 * input.ResistorR1 * input.CapacitorC1);
                    secondOrderRcS2Coefficient = 0;
                    secondOrderRcS1Coefficient = 0;                    
                    break;
                case 2:
                    firstOrderRcConstant = 0;
                    // These are the s² and s coefficients of the second-order RC denominator: 1 -
                    // ω²·s2Coefficient + jω·s1Coefficient.
                    secondOrderRcS2Coefficient = 4 * input.CapacitorC1 * input.CapacitorC2 * input.ResistorR1 * input.ResistorR2;
                    secondOrderRcS1Coefficient = 2 * input.ResistorR1 * input.CapacitorC1 + 2 * input.ResistorR1 * input.CapacitorC2 + 2 * input.ResistorR2 * input.CapacitorC2;
                    break;
                default:
                    // Any filter order other than 0, 1 or 2 throws here and in every helper that
                    // switches on it.
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            //Formulas and asymptotes are used to find the A-PGA and D-PGA coefficients for gain/phase calculations
            //Stability analysis was performed using SnapCap and criteria from https://apps.dtic.mil/dtic/tr/fulltext/u2/b200386.pdf
            double pgaFactor;
            double pgaFactorAsymptote;
            // The exact value 20 selects the first coefficient set; any other range uses the
            // second.
            if (input.InputRange == 20)
            {
                pgaCoeffB0 = 40064100000;
                pgaCoeffB1 = 282051.3;
                pgaFactor = 40064100000;
                pgaFactorAsymptote = 1;
            }
            else
            {
                pgaCoeffB0 = 20595838853.7905;
                pgaCoeffB1 = 197905.091790444;
                pgaFactor = 9488530354; 
                pgaFactorAsymptote = 0.460701330108827;
            }

            // This scaling makes the PGA magnitude at 0 Hz, √pgaNumerator / pgaCoeffB0, come out
            // at about 1 (0 dB) for both coefficient sets.
            pgaNumerator = Math.Pow(pgaFactor/ pgaFactorAsymptote, 2);
        }

        double GetAnalogFilterGain(double _frequency)
        {
            //analog network from 10Hz to 10MHz
            double analogFilterResult = 0;

            switch (input.FilterOrder)
            {
                case 0:
                    //If filterOrder=0, analog filter gives gain of 1 that will multiply the gain received from GainPGA and DigitalFilter.   
                    analogFilterResult = 1;
                    break;

                case 1:
                    //Derived from https://en.wikipedia.org/wiki/RC_circuit
                    double alpha = Math.Pow((2 * Math.PI * _frequency) / firstOrderRcConstant, 2);
                    analogFilterResult = 1 / Math.Sqrt(1 + alpha);
                    break;
                case 2:
                    //the equation is a*s^2+b*s+c. To find if this 2nd order system will result in gain peaking, the roots:
                    //s1 = -b/2a+sqrt(b^2-4ac)/2a
                    //s2 = -b/2a-sqrt(b^2-4ac)/2a
                    //must be either -1 or -0.5 to avoid peaking. Since we used r1=r2 and c1=c2, 
                    //both formula are driven to these equations, which will always result in s1 and s2 being -1.
                    //According to Bode, if roots left of imaginary axis are zero or negative, the system is stable and has no gain peaking.

                    //These equations are taken from datasheet of the AD7606
                    //Here it shows that this is effectively a second order system.
                    //equation 6
                    double omega = Math.Pow(2 * Math.PI * _frequency, 2);
                    // The magnitude is the inverse length of that complex denominator, so it is 1
                    // at 0 Hz and falls off above the corner.
                    double temp1 = Math.Pow(1 - omega * secondOrderRcS2Coefficient, 2); //Real number squared
                    double temp2 = Math.Pow(2 * Math.PI * _frequency * secondOrderRcS1Coefficient, 2); //Imaginary number squared
                    analogFilterResult = 1 / Math.Sqrt(temp1 + temp2); //r-c constant equal to the length of complex number from origin.
                    break;

                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return analogFilterResult;
        }

        double GetPgaGain(double _frequency)
        {
            double pgaGain = 0;           

            double omega = Math.Pow(2 * Math.PI * _frequency, 2);            
            // Second-order magnitude √pgaNumerator / √((B0 − ω²)² + (ω·B1)²), with ω = 2πf.
            double temp1 = Math.Pow(pgaCoeffB0 - omega, 2);

            double alpha = Math.Pow(2 * Math.PI * _frequency * pgaCoeffB1, 2);

            pgaGain = Math.Sqrt(pgaNumerator / (temp1 + alpha));  

            return pgaGain;
        }

        double GetDspGain(double _frequency)
        {
            double dspGain;

            // This ratio of sines is the magnitude response of averaging N samples at the sampling
            // rate: it is 1 for N = 1, and for N = 2 at 200 kHz it gives 1/(2·sin(π/4)) ≈ 0.707,
            // i.e. −3 dB, at 50 kHz.
            double temp1 = Math.Sin(_frequency * Math.PI * input.OversamplingRatio / input.SamplingFrequency);
            double temp2 = input.OversamplingRatio * Math.Sin(_frequency * Math.PI / input.SamplingFrequency);
            dspGain = (temp1 / temp2);

            return dspGain;
        }

        double GetAnalogFilterPhase(double _frequency)
        {
            double analogFilterPhase = 0;
            switch (input.FilterOrder)
            {
                case 0:
                    analogFilterPhase = 0;
                    break;
                case 1:
                    // atan(−ω·2·R1·C1), matching the first-order corner used by the gain helper.
                    analogFilterPhase = Math.Atan(-1 * input.ResistorR1 * input.CapacitorC1 * 4 * _frequency * Math.PI);
                    break;
                case 2:
                    //Matlab gives this form.
                    double omega = Math.Pow(2 * Math.PI * _frequency, 2);
                    double num = -1 * (2 * Math.PI * _frequency * secondOrderRcS1Coefficient);
                    double den = 1 - (omega * secondOrderRcS2Coefficient);
                    analogFilterPhase = Math.Atan((num / den));
                    // Atan alone turns positive once ω²·secondOrderRcS2Coefficient exceeds 1 and
                    // the denominator goes negative; subtracting π keeps the phase running
                    // continuously from 0 toward −π.
                    if (analogFilterPhase > 0)
                        analogFilterPhase -= Math.PI;                    
                    break;
                default:
                    throw new ArgumentOutOfRangeException("FilterOrder");
            }

            return analogFilterPhase;
        }

        double GetPgaPhase(double _frequency)
        {
            double pgaPhase = 0;

            double num = -1 * pgaCoeffB1 * 2 * _frequency * Math.PI;
            double it1 = Math.Pow(2 * Math.PI * _frequency, 2);
            double den = pgaCoeffB0 - it1;

            pgaPhase = Math.Atan(num / den);
            // The same unwrap as the second-order filter: past ω² = B0 the raw angle turns
            // positive, and subtracting π keeps it between 0 and −π.
            if (pgaPhase > 0)
                pgaPhase -= Math.PI;

            return pgaPhase;
        }
    }
}

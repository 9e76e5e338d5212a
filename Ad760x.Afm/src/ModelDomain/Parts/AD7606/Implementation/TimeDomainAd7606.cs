using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    /// <summary>
    /// Responsible for the calculation of the time domain
    /// </summary>
    internal class TimeDomainAd7606: ITimeDomain
    {
        // Input Variables
        private ConfigInputs input;
        private TimeDomainOutputs output;
        private ITransferFunction transferFunction;
        
        // Other Vars
        private int     numberOfFrames;
        private double  gainError;
        private double  maxTimeOnScale;
        private double  timeStep;
        private double  conversionTime;
        private double  outputDataRate;
        private double  oversamplingTime;

        /// <summary>
        /// Carries out the calculation of the Time Domain
        /// </summary>
        /// <param name="_configInputs"></param>
        /// <param name="_transferFunction"></param>
        /// <param name="_gainError"></param>
        /// <param name="_conversionTime"></param>
        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime)
        {
            // Set Inputs to the ones arriving from the Front End
            input               = _configInputs;
            transferFunction    = _transferFunction;
            gainError           = _gainError;
            conversionTime      = _conversionTime;

            // empty result class init
            output = new TimeDomainOutputs();

            Setup();
            CalculateAnalogDomain();
            CalculateDigitalDomain();

            output.Valid = true;
            
            // clear inputs
            input = null;

            return output;
        }


        private void Setup()
        {
            // One or two frames are used as requested; any other value shows one whole input
            // period's worth of frames, rounded down, with at least one.
            if (input.TimeDomainNumberOfFrames == 1 || input.TimeDomainNumberOfFrames == 2)
                numberOfFrames = input.TimeDomainNumberOfFrames;
            else
                numberOfFrames = Math.Max(1, (int)(Math.Floor(input.CnvstFrequency / input.InputFrequency)));


            // The time axis covers exactly numberOfFrames CNVST periods, split into 4095 steps.
            maxTimeOnScale = numberOfFrames / input.CnvstFrequency;
            timeStep       = maxTimeOnScale / (4096 - 1);

            // Other variables
            outputDataRate   = input.CnvstFrequency;
            oversamplingTime = 5e-6;

            // Init all the arrays to zeroes
            output.InputSinewave   = new List<Tuple<double, double>>();
            output.AnalogOutput    = new List<Tuple<double, double>>();
            output.SamplingPoints  = new List<Tuple<double, double>>();
            output.DigitalOutputPoints  = new List<Tuple<double, double>>();
        }

        private void CalculateAnalogDomain()
        {
            // The gain is reduced by the gain error expressed in LSBs of a 16 bit range
            double coefficient = (1 - gainError / Math.Pow(2, 15));

            // In order to add one pound of de-facto gain error, I need to change one LSB
            double realGain = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            double phaseResponse = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);

            double timeValue = 0;
            double inputSineWave = 0;
            double outputSineWave = 0; 

            for (int i = 0; i < 4096; ++i)
            {
                // time axis
                timeValue = i * timeStep;

                // Input alone (sine) - unfiltered
                inputSineWave  = input.VinpAmp * Math.Sin(2 * Math.PI * input.InputFrequency * timeValue) + input.VinpOffset - input.VinmOffset;

                // Time domain:
                // We implement gain just by adding it to the amplitude
                // Gain Error is reduced by the amount of gainError
                outputSineWave = (coefficient) * (input.VinpAmp) * (Math.Pow(10, realGain / 20)) * Math.Sin(2 * Math.PI * input.InputFrequency * timeValue + phaseResponse) + input.VinpOffset - input.VinmOffset;
                
                output.InputSinewave.Add(new Tuple<double, double>(timeValue, inputSineWave));
                output.AnalogOutput.Add(new Tuple<double, double>(timeValue, outputSineWave));
            }
        }

        private void CalculateDigitalDomain()
        {
            // After having calculated the Analog domain
            // we have all our points of the response -- 4096 points
            // By sampling the analog domain we need to
            // 1) move the sampling in time to the end of the conversion
            // 2) find sampling points since the output depends on the
            // performed oversampling

            // Sampling Readings are multiple of the Analog Front End LSB coefficient
            // Value is multiplied between the sampled value and
            // Analog Front End LSB 
            // LSB = 2 * Input Range / 2 ^ 16
            double inputRange = input.InputRange;
            // The LSB is the full bipolar span over 2^16 codes; with a 10 V range that is about
            // 305 µV.
            double lsbAfe     = 2 * inputRange / Math.Pow(2, 16);

            double normalisedTime;      // Reference time for sampling the analog domain
            double sampledVoltage;            // Value at one of the oversampled points
            int    convertedVoltage;   // Multiplier of LSB
            double digitalValue;

            double average = 0;         // Average value of the analog signal in one sampling window

            // Number of frames more than 200 would blur the chart
            // plus it's not visible enough so the redundancy is avoided
            // in those cases so the time domain gets divided and smaller image is 
            // observed
            int numberToSkipForVisibility;
            if (numberOfFrames > 200)
                numberToSkipForVisibility = numberOfFrames / 200;
            else
                numberToSkipForVisibility = 1;

            int numberOfOversamplingPointsToSkip;
            if (numberOfFrames * input.OversamplingRatio > 200)
                numberOfOversamplingPointsToSkip = (numberOfFrames * input.OversamplingRatio) / 200;
            else
                numberOfOversamplingPointsToSkip = 1;

            int numberOfAveragedPoints = 0;
            // Complete image from the analog output (calculated domain)
            // is 4096 points.
            // Most of those points are invisible on the final graph
            // Therefore, we don't iterate through 4096 points but 
            // we use this averaging at appropriate points so that 
            // the graph is more pretty

            for (int i = 0; i < (numberOfFrames / numberToSkipForVisibility); ++i)
            {
                // We're calculating the digital domain based off the  GetApproxValueAtTime
                // in case of number of frames being reasonably small.
                // Otherwise we never get more than 200 points per graph

                average = 0;

                if (numberOfFrames < 200)
                {
                    numberOfAveragedPoints = 0;
                    for (int j = 0; j < (input.OversamplingRatio / numberOfOversamplingPointsToSkip); ++j)
                    {
                        // The oversampled points in a frame are spaced by 5 µs, with every
                        // numberOfOversamplingPointsToSkip-th point kept.
                        normalisedTime = (i * (1 / outputDataRate)) + (numberOfOversamplingPointsToSkip * j) * oversamplingTime;
                        if (normalisedTime >= output.AnalogOutput.First().Item1 && normalisedTime < output.AnalogOutput.Last().Item1)
                        {
                            sampledVoltage = GetApproxValueAtTime(output.AnalogOutput, normalisedTime);

                            // Convert to LSBs
                            convertedVoltage = (int)Math.Round(sampledVoltage / lsbAfe);
                            // Each sample is quantised to a whole number of LSBs before being
                            // drawn and averaged.
                            sampledVoltage = lsbAfe * convertedVoltage;

                            output.SamplingPoints.Add(new Tuple<double, double>(normalisedTime, sampledVoltage));
                            average += convertedVoltage;
                            numberOfAveragedPoints++;
                        }
                    }
                }

                // Time Calculation for Result
                normalisedTime = ((numberToSkipForVisibility * i) * (1 / outputDataRate)) + conversionTime;
                if (numberOfFrames < 200)
                    digitalValue = lsbAfe * (int)(average / numberOfAveragedPoints);
                else
                    digitalValue = GetApproxValueAtTime(output.AnalogOutput, normalisedTime);

                // The digital output is clamped to ±InputRange, like the converter's full-scale
                // limits.
                if (digitalValue > inputRange)
                    digitalValue = inputRange;
                else if (digitalValue < -1 * inputRange)
                    digitalValue = -1 * inputRange;

                output.DigitalOutputPoints.Add(new Tuple<double, double>(normalisedTime, digitalValue));
            }
        }

        /// <summary>
        /// In Time Domain branch the analog plot is made of the 
        /// array of points forming a sine wave in Time Domain.
        /// However, we need to sample just one single point at particular
        /// normalized moment of time
        /// 
        /// Hence, in these situations, we have array of points which represent
        /// Analog domain and we have to fit just the right one,
        /// OR better interpolate 1 or 2-3 of them  
        /// 
        /// In this case we can guess the point closest to the value by finding its time only
        /// </summary>
        /// <param name="_signal"></param>
        /// <param name="_time"></param>
        private double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            double retVal;

            Tuple<double, double> closestValue = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);

            retVal = closestValue.Item2;

            return retVal;
        }
    }
}

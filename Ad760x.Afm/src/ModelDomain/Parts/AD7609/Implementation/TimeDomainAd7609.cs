using Ad760x.Afm.DataTransferObjects;
using ITransferFunction = Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common.ITransferFunction;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using ITimeDomain = Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common.ITimeDomain;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation
{
    /// <summary>
    /// Builds the time-domain plot for one configuration: a 4096-point input and analog-output
    /// sine, the oversampled sample points, and one averaged digital output per conversion frame.
    /// </summary>
    internal class TimeDomainAd7609 : ITimeDomain
    {
        //Inputs/outputs
        ConfigInputs input;
        TimeDomainOutputs output;

        ITransferFunction transferFunction;

        //Calculation variables
        int numberOfFrames;
        double gainError;
        double maxTimeOnScale;
        double timeStep;
        double conversionTime;
        double outputDataRate;
        double oversamplingTime;


        /// <summary>
        /// The fields are overwritten on every call, so one instance must not run two calculations
        /// at the same time. The input reference is dropped afterwards, but the output lists stay
        /// on the returned object.
        /// </summary>
        public TimeDomainOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _gainError, double _conversionTime)
        {
            input = _configInputs;
            transferFunction = _transferFunction;
            gainError = _gainError;
            conversionTime = _conversionTime;

            output = new TimeDomainOutputs();

            // The order is fixed: Setup sizes the time axis and creates the lists, the analog pass
            // fills AnalogOutput, and the digital pass then looks values up in AnalogOutput.
            Setup();
            CalculateAnalogDomain();
            CalculateDigitalDomain();

            output.Valid = true;
            input = null;

            return output;
        }

        void Setup()
        {       
            // If there is only one clock period, max time on scale should be the period of the input signal.
            if (input.TimeDomainNumberOfFrames == 1 | input.TimeDomainNumberOfFrames == 2)
            {
                // One or two frames are shown as requested. Any other count fills one input
                // period, for example 200 kHz / 5 kHz = 40 frames.
                numberOfFrames = input.TimeDomainNumberOfFrames;
            }

            // Else, show the number of clock cycles that fit in one input signal period, at least one.
            else
                numberOfFrames = Math.Max(1, (int)Math.Floor(input.CnvstFrequency / input.InputFrequency));


            // The axis spans whole conversion periods. Across 4096 points there are 4095
            // intervals, so the last point falls exactly on maxTimeOnScale.
            maxTimeOnScale = numberOfFrames / input.CnvstFrequency; //final time on scale
            timeStep = maxTimeOnScale / 4095; //points on graph
            outputDataRate = input.CnvstFrequency;
            // Spacing between oversampled conversions inside one frame. TimingDiagramAd7609 uses
            // the same 5 µs.
            oversamplingTime = 5e-6;

            output.InputSinewave = new List<Tuple<Double, Double>>();
            output.AnalogOutput = new List<Tuple<double, double>>();
            output.SamplingPoints = new List<Tuple<double, double>>();
            output.DigitalOutputPoints = new List<Tuple<double, double>>();            
        }

        void CalculateAnalogDomain() //Calculate Input/Analog Sinewave
        {
            // The gain error is given in codes of an 18-bit bipolar scale (2^17 codes per side).
            // For example, 131 codes gives a factor of about 0.999.
            double gainErrorFactor = 1 - gainError / Math.Pow(2, 17);
            double gain = transferFunction.CalculateAnalogGainResponseAtFrequency(input, input.InputFrequency);
            double phase = transferFunction.CalculateAnalogPhaseResponseAtFrequency(input, input.InputFrequency);
            double time = 0;
            double vin;
            double vout;

            for (int i = 0; i < 4096; i++)
            {
                time = i * timeStep;
                vin = input.VdiffAmp * Math.Sin(2 * Math.PI * input.InputFrequency * time);
                // The gain comes back in dB, so 10^(dB/20) turns it back into a linear amplitude.
                // The phase is in radians and shifts the output sine.
                vout = gainErrorFactor * input.VdiffAmp * Math.Pow(10, gain / 20) * Math.Sin(2 * Math.PI * input.InputFrequency * time + phase);
                output.InputSinewave.Add(new Tuple<double, double>(time, vin));
                output.AnalogOutput.Add(new Tuple<double, double>(time, vout));
            }           
        }

        void CalculateDigitalDomain()
        {
            //Map analog output to digital domain.
            //Get position corresponding to 4096 points. At 5kHz frequency and a ratio of 8X, we will have 200000/5000=40 frames
            //40 frames*8=320 conversion cycles. Total points possible is 4096. So, at the given parameters, we have the 320 values that are mapped to 262144 (320*819.2=262144)
            double quantizationLevel = (2 * input.InputRange) / Math.Pow(2, 18);
            double sampleTime;
            double digitalApproximateValue, digitalActualValue;
            double sum; 

            int decimatedConversionCycles;
            // Above 200 frames, only every n-th frame is plotted, so at most about 200 output
            // points are drawn. For 1000 frames, n = 5 and 200 points result.
            if (numberOfFrames > 200) decimatedConversionCycles = numberOfFrames / 200; else decimatedConversionCycles = 1;

            int decimatedOversampling;
            // The oversampled points are thinned the same way. For 40 frames at ratio 8, 320 ≤ 200
            // fails, so the step is 320 / 200 = 1 (integer division).
            if (numberOfFrames * input.OversamplingRatio > 200) decimatedOversampling = (numberOfFrames * input.OversamplingRatio) / 200; else decimatedOversampling = 1;

            int sampleNumber = 0;

            for (int frameNumber = 0; frameNumber < numberOfFrames / decimatedConversionCycles; frameNumber++)
            {
                sum = 0;
                double outputValue;

                //4096 actual points will not be plotted since simulation will hang. Decimate here and build 200 points on the timeline.
                if (numberOfFrames < 200)
                {
                    // The counter restarts for each frame so the average divides only by the
                    // samples that landed inside the plotted span.
                    sampleNumber = 0;
                    for (int m = 0; m < input.OversamplingRatio / decimatedOversampling; m++)
                    {
                        sampleTime = (frameNumber * (1 / outputDataRate)) + (decimatedOversampling * m) * oversamplingTime; //get the time of every sinewave sample.
                        // Samples outside the simulated analog window are skipped, because the
                        // nearest-point lookup would otherwise return an edge value.
                        if (sampleTime >= output.AnalogOutput.First().Item1 && sampleTime < output.AnalogOutput.Last().Item1)
                        {
                            digitalApproximateValue = GetApproxValueAtTime(output.AnalogOutput, sampleTime);
                            
                            digitalActualValue = Math.Round(digitalApproximateValue/quantizationLevel);
                            
                            output.SamplingPoints.Add(new Tuple<double, double>(sampleTime, quantizationLevel * digitalActualValue));
                            sum += (int)digitalActualValue;
                            sampleNumber++;
                        }
                    }
                }

                //time at the scope
                sampleTime = (decimatedConversionCycles * frameNumber) * (1 / outputDataRate) + conversionTime;
                
                if (numberOfFrames < 200)
                {
                    // The sum of codes is truncated to an integer code before it is scaled back to
                    // volts. If no sample of the frame fell in range, sampleNumber is 0.
                    outputValue = quantizationLevel * (int)(sum / sampleNumber); //taking the average of values.. 
                }
                else
                {
                    // With 200 or more frames, no oversampled points were built, so the analog
                    // value at the output time is used directly.
                    outputValue = GetApproxValueAtTime(output.AnalogOutput, sampleTime); //taking a straight value.. 
                }

                //Plot points on fixed range      
                if(outputValue > input.InputRange)
                    outputValue = input.InputRange;
                else if(outputValue < -1 * input.InputRange)
                    outputValue = -1 * input.InputRange;

                output.DigitalOutputPoints.Add(new Tuple<double, double>(sampleTime, outputValue));

            }
         
        }

        /// <summary>
        /// Returns the value of the stored point nearest in time. It scans the whole list on every
        /// call, and on a tie the later point wins.
        /// </summary>
        double GetApproxValueAtTime(List<Tuple<double, double>> _signal, double _time)
        {
            double value;
            Tuple<double, double> closestPoint = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y); //find closest node to time
            value = closestPoint.Item2;

            return value;
        }
    }
}

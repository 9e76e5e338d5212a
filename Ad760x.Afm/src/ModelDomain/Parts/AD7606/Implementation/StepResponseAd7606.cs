using System;
using System.Linq;
using System.Numerics;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    /// <summary>
    /// Responsible for the calculation of the VDIFF signal passed through
    /// RC Filter, PGA FIlter, ADC Driver
    /// </summary>
    internal class StepResponseAd7606: IStepResponse
    {
        // Input Variables
        private ConfigInputs        input;
        private StepResponseOutputs output;
        private ITransferFunction   transferFunction;

        // Other Variables
        private bool    autoMode       = false;

        /// <summary>
        /// stepIndex is the first sample at time &gt;= 0. Setup resets it to -1 before every pass.
        /// </summary>
        private int     stepIndex      = -1;
        private int     numberOfFrames;
        private double  timeAxisSize;
        private double  timeStep;
        private double  conversionTime;

        private double[] rcFilterResponse;
        private double  outputDataRate;
        private double  oversamplingTime;
        private double  currentTime;
        private double  timeConstant;
        private double  chartTimeConstant;
        private double  s1;
        private double  s2;
        private double  s3;
        private double  ratio1denom;
        private double  ratio2denom;
        private double  ratio3denom;

        private double  b0;
        private double  b1;
        private double  a0;
        private double  H0;

        private Complex  sqrtPga;
        /// <summary>
        /// These are the two earlier PGA outputs of the recursion. SetPgaParameters sets them to
        /// zero so each pass starts at rest.
        /// </summary>
        private Complex  previousPgaResult;
        private Complex  prePreviousPgaResult;

        /// <summary>
        /// Carries out the calculation of the Step Response
        /// </summary>
        /// <param name="_configInputs"></param>
        /// <param name="_transferFunction"></param>
        /// <param name="_conversionTime"></param>
        public StepResponseOutputs Calculate(ConfigInputs _configInputs, ITransferFunction _transferFunction, double _conversionTime)
        {
            // Set Inputs to the ones arriving from the Front End
            input               = _configInputs;
            transferFunction    = _transferFunction;
            conversionTime      = _conversionTime;

            // empty result class init
            output = new StepResponseOutputs();

            // Space for RC response
            rcFilterResponse = new double[4096];

            double vdiff = input.VinpAmp;

            // With a fixed frame count, an auto pass is run first only to find the settling time;
            // the second pass then replaces the chart lists but keeps output.SettlingTime.
            if (input.StepResponseNumberOfFrames != 0)
            {
                // In case of frame number different than zero, the settling time
                // is first found in Auto Mode and then the response is calculated
                // for the requested number of frames.
                Setup(0);
                CalculateStepResponse(vdiff);
                CalculateDigitalDomain();

                // The settling time must be taken before the second Setup, because Setup replaces
                // AnalogOutput with new, empty lists.
                CalculateSettlingTime(vdiff);

                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse(vdiff);
                CalculateDigitalDomain();
            }
            else
            {
                // In case of frame number = 0 which means Auto Mode
                // First pass to find the settling time
                Setup(input.StepResponseNumberOfFrames);
                CalculateStepResponse(vdiff);

                CalculateDigitalDomain();
                CalculateSettlingTime(vdiff);
            }

            output.Valid = true;
            
            // clear inputs
            input = null;

            return output;
        }

        /// <summary>
        /// Calculates the Step Response
        /// </summary>
        /// <param name="_vdiff"></param>
        private void CalculateStepResponse(double _vdiff)
        {
            double pga = 0;
            // Points must be generated in increasing index order: the PGA recursion and the RC
            // array both depend on the previous steps.
            for (int i = 0; i < 4096; ++i)
            {
                currentTime = GetCurrentTime(i);

                if (currentTime >= 0)
                {
                    output.InputStep.Add(new Tuple<double, double>(currentTime, _vdiff));

                    if (stepIndex == -1)
                        stepIndex = i;
                }
                else
                    output.InputStep.Add(new Tuple<double, double>(currentTime, 0));

                rcFilterResponse[i] = CalculateRcFilterResponse(i, _vdiff);
                pga = CalculatePgaResponse(i);

                output.AnalogOutput.Add(new Tuple<double, double>(currentTime, pga));
            }

            // Normalising after the loop scales the whole curve so that its final value matches
            // the step level.
            NormalizePgaResponse();
        }


        private void CalculateDigitalDomain()
        {
            // After having calculated the analog domain
            // we have all the points of the response.
            // In order to create the digital domain we need to
            // 1) move the samplings in time to the end of the conversion
            // 2) find sampling points since output data rate depends on
            // the performed oversampling.

            double average;         // Average value of the analog signal in one sampling window
            double normalisedTime;  // Reference time for sampling the analog domain
            double samplingPoint;   // Value at one of the oversampled points
            double digitalValue;

            // Sampling starts half a CNVST period before the step, so the first conversion lands
            // inside the pre-step region.
            double normalizedStepInputTime = output.InputStep[stepIndex].Item1 - (1) / (2 * input.CnvstFrequency);

            int numberToSkipForVisibility;
            // At most about 200 digital points are drawn; for example 1000 frames keep every 5th
            // frame.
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
            for (int i = 0; i < numberOfFrames / numberToSkipForVisibility; ++i)
            {
                average = 0;

                // Only below 200 frames are the oversampled points gathered and averaged;
                // otherwise each output point is the analog value at the end of the conversion.
                if (numberOfFrames < 200)
                {
                    numberOfAveragedPoints = 0;
                    for (int j = 0; j < input.OversamplingRatio / numberOfOversamplingPointsToSkip; ++j)
                    {
                        normalisedTime = normalizedStepInputTime + (i / outputDataRate) + (numberOfOversamplingPointsToSkip * j) * oversamplingTime;
                        if (normalisedTime >= output.AnalogOutput.First().Item1 && normalisedTime < output.AnalogOutput.Last().Item1)
                        {
                            samplingPoint = GetApproxValueAtTime(output.AnalogOutput, normalisedTime);

                            output.SamplingPoints.Add(new Tuple<double, double>(normalisedTime, samplingPoint));
                            average += samplingPoint;
                            numberOfAveragedPoints++;
                        }


                    }
                }

                // Each digital point is placed after the conversion time, not at the sampling
                // instant.
                normalisedTime = normalizedStepInputTime + (numberToSkipForVisibility * i) / outputDataRate + (conversionTime);
                if (numberOfFrames < 200)
                    digitalValue = average / numberOfAveragedPoints;
                else
                    digitalValue = GetApproxValueAtTime(output.AnalogOutput, normalisedTime);

                output.DigitalOutputPoints.Add(new Tuple<double, double>(normalisedTime, digitalValue));
            }
        }

        /// <summary>
        /// Different setup for different number of frames
        /// </summary>
        private void Setup(int _numberOfFrames)
        {
            stepIndex = -1;

            // We can implement a dedicated Auto mode
            numberOfFrames = _numberOfFrames;
            // A frame count of 0 selects auto mode, where the time axis is sized from the filter
            // time constant instead.
            if (numberOfFrames == 0)
                autoMode = true;
            else
                autoMode = false;
                
                    // These must run before the time axis is set: auto mode uses
                    // chartTimeConstant, which in turn depends on b1 from the PGA parameters.
                    SetPgaParameters();
                    SetRcFilterParameters();

            // Time axis for 4096 points is: Number of frames + 0.5 for visibility
            if (!autoMode)
                timeAxisSize = (numberOfFrames + 0.5) / input.CnvstFrequency;
            else
            {
                // In this case I'm not interested in the entire step response but
                // the time where the signal reaches the steady State? So this is about 11 Chart Time Constants

                // In order not to lose any data, this has to be chart Time constant
                // so the 11 of it guarantees that we'll never lose it.
                timeAxisSize = 11 * chartTimeConstant;

                // To adjust other places of calculations
                numberOfFrames = (int)(timeAxisSize * input.CnvstFrequency + 2);
            }

            // The spacing is set so the 4096 points span the axis exactly, with the last point at
            // timeAxisSize.
            timeStep = timeAxisSize / (4096 - 1);

            // Other variables
            outputDataRate = input.CnvstFrequency;

            // Oversampling is 5 microseconds
            oversamplingTime = 5e-6;

            output.InputStep            = new System.Collections.Generic.List<Tuple<double, double>>();
            output.AnalogOutput         = new System.Collections.Generic.List<Tuple<double, double>>();
            output.SamplingPoints       = new System.Collections.Generic.List<Tuple<double, double>>();
            output.DigitalOutputPoints  = new System.Collections.Generic.List<Tuple<double, double>>();
        }

        private void SetRcFilterParameters()
        {
            // Time Constants of RC Circuits as: xrc = R*C for first order
            // There are more RC Sections in 2-nd and 3-rd order filters
            // so the equation of the TC is larger

            // First Order Filter
            if (input.FilterOrder == 1)
            {
                // 2·R1·C1 is used because the differential RC has one resistor on each input leg.
                timeConstant       = 2 * input.CapacitorC1 * input.ResistorR1;
                chartTimeConstant  = 1.5 * timeConstant;
            }
            // Second Order Filter
            else if (input.FilterOrder == 2)
            {
                double a = 4 * input.CapacitorC1 * input.ResistorR1 * input.CapacitorC2 * input.ResistorR2;
                double b = 2 * input.CapacitorC2 * input.ResistorR2 + 2 * input.CapacitorC1 * input.ResistorR1 + 2 * input.CapacitorC2 * input.ResistorR1;
                double c = 1;

                s1 = 0;
                // s2 and s3 are the roots of a·s² + b·s + 1; s1 = 0 is the pole added by the
                // step input.
                s2 = (-b + Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);
                s3 = (-b - Math.Sqrt(Math.Pow(b, 2) - 4 * a * c)) / (2 * a);

                // Each denominator is the derivative of s·(a·s² + b·s + 1) evaluated at its
                // root, as in a partial-fraction step response.
                ratio1denom = Math.Pow(s1, 2) * 3 * a + 2 * b * s1 + 1;
                ratio2denom = Math.Pow(s2, 2) * 3 * a + 2 * b * s2 + 1;
                ratio3denom = Math.Pow(s3, 2) * 3 * a + 2 * b * s3 + 1;
                
                chartTimeConstant = 1.5 * b;
            }
            else
            {
                chartTimeConstant = 5/b1;
            }

            // The chart window never becomes shorter than 5/b1, so the PGA's own settling stays
            // visible for fast RC filters.
            if (chartTimeConstant < 5 / b1)
                chartTimeConstant = 5 / b1;
        }

        private void SetPgaParameters()
        {
            // In PGA Equations, the denominator (H(s) is second degree whereas the numerator (Hnum)
            // is the constant element
            if (input.InputRange == 10)
            {
                // The 10 V range uses its own PGA poles and gain; every other range uses the
                // second set.
                b0 = 20595838854;
                b1 = 197905;
                a0 = 9488530354;

                H0 = 460.7e-3;
            }
            else
            {
                b0 = 8602749659;
                b1 = 134064;
                a0 = 7909750381;

                H0 = 919.4e-3;
            }

            // The square root of (b1²/4 - b0) is negative for these coefficients, so it is taken
            // as a complex number, giving an oscillating response.
            sqrtPga = Complex.Sqrt(Math.Pow(b1, 2) / 4 - b0);
            prePreviousPgaResult = 0;
            previousPgaResult    = 0;
        }

        /// <summary>
        /// Returns the value of the signal that goes to PGA
        /// This is basically the Exponential Function described by:
        /// (V2-V1)(1-exp(-t/xrc))
        /// 
        /// Or its soecific implementation in case of First, Second or Third order filter
        /// 
        /// </summary>
        /// <param name="_timeInPoints"></param>
        /// <param name="Vdiff"></param>
        private double CalculateRcFilterResponse(int _timeInPoints, double Vdiff)
        {
            double retVal;
            double time = GetCurrentTime(_timeInPoints);

            // This is because of the shift in normalized time during Step Response Init
            if (time < 0) return 0;

            switch (input.FilterOrder)
            {
                case 0:
                    retVal = Vdiff;
                    break;
                case 1:
                    retVal = Vdiff * (1 - Math.Exp((-1 * time / timeConstant)));
                    break;
                case 2:
                    double ratio1 = Math.Exp(time * s1) / ratio1denom;
                    double ratio2 = Math.Exp(time * s2) / ratio2denom;
                    double ratio3 = Math.Exp(time * s3) / ratio3denom;
                    retVal   = Vdiff * (ratio1 + ratio2 + ratio3);
                    break;
                default:
                    // Only filter orders 0 to 2 are handled here; any other order throws.
                    throw new ArgumentOutOfRangeException("FilterOrderKey");
            }

            return retVal;
        }

        private double CalculatePgaResponse(int _timeInPoints)
        {
            Complex _pgaResp = 0;

            // It passes the current measurement and the time.
            // It assumes that the calculated steps appear one after another
            // since it stores the previous values of the step generated.

            // Normally this is used for iterating through the Analog signal
            // sampled in portions - in FW - but since our signal is calculated
            // analytically we dont' have a sampled domain
            // so we just need to check before PGA response 

            _pgaResp = (a0 * Math.Exp(timeStep * b1 / 2) * Complex.Sinh(timeStep * sqrtPga) * rcFilterResponse[_timeInPoints] + 2 * H0 * sqrtPga * Math.Exp(timeStep * b1 / 2) * Complex.Cosh(timeStep * sqrtPga) * previousPgaResult - H0 * sqrtPga * prePreviousPgaResult) / (H0 * sqrtPga * Math.Exp(timeStep * b1));

            prePreviousPgaResult = previousPgaResult;
            previousPgaResult    = _pgaResp;

            // The sign is taken from the real component, because the magnitude alone is never
            // negative.
            double retVal = _pgaResp.Magnitude * timeStep;
            if (_pgaResp.Real < 0)
                retVal = retVal * (-1);

            return retVal;
        }

        /// <summary>
        /// Takes care that the output of the PGA
        /// Is the same as VDIFF amplitude in steady state
        /// </summary>
        private void NormalizePgaResponse()
        {
            // Index 4055 is about 1% before the end; normalisation happens only if the curve
            // changes by less than 0.1% between it and the last point, i.e. it has settled.
            double arrIndex4055 = output.AnalogOutput[4055].Item2;
            double lastValue    = output.AnalogOutput.Last().Item2;

            if ((lastValue <= arrIndex4055 + Math.Abs(arrIndex4055) * 0.001) &&
                (lastValue >= arrIndex4055 - Math.Abs(arrIndex4055) * 0.001))
            {
                double coefficient = output.InputStep.Last().Item2 / lastValue;

                for (int i = 0; i < 4096; ++i)
                    output.AnalogOutput[i] = new Tuple<double, double>(output.AnalogOutput[i].Item1, coefficient * output.AnalogOutput[i].Item2);

            }
        }

        /// <summary>
        /// Normalize time at zero, respect auto mode
        /// </summary>
        /// <param name="_timeInPoints"></param>
        /// <returns></returns>
        private double GetCurrentTime(int _timeInPoints)
        {
            // For presenting the negative step we move the time axis back
            if (!autoMode)
                return (_timeInPoints - 8192 / (3 * numberOfFrames)) * timeStep;
            else
                return (_timeInPoints) * timeStep - chartTimeConstant;
        }

        /// <summary>
        /// Settling Time is the time after which the response stays within
        /// the given percentage band around the input step level
        /// </summary>
        /// <param name="_vdiff"></param>
        public void CalculateSettlingTime(double _vdiff)
        {
            // The percentage we're going to check is .01 
            double percentage = 0.01;

            // Calculating the upper and lower bound of the difference between 
            // Input step and input step * percentage
            double vdiffMax = _vdiff + (percentage / 100) * Math.Abs(_vdiff);
            // The band is ±0.01% of the step; for a 5 V step that is ±0.5 mV.
            double vdiffMin = _vdiff - (percentage / 100) * Math.Abs(_vdiff);

            // Starting from the end is faster way to get the last point in the steady state



            double time;
            double valueInTheTimePoint;
            // Scanning backward, the first point outside the band is the last excursion, and its
            // time is the settling time.
            for (int i = 4095; i >= 0; i--)
            {
                valueInTheTimePoint = output.AnalogOutput[i].Item2;
                time = output.AnalogOutput[i].Item1;

                // If we get the value in this particular time point which is outside of the boundaries, 
                // then the previous step is the point where the level was settled. So this will be a
                // value for the settling time in the response
                if (valueInTheTimePoint < vdiffMin || valueInTheTimePoint > vdiffMax)
                {
                    // Just in case -  we don't have to worry about it in the end
                    if (i == 4095)
                    {
                        // If even the last point is outside the band, the response never settled
                        // in the window, so NaN is reported.
                        output.SettlingTime = Double.NaN;
                        return;
                    }

                    output.SettlingTime = time;
                    return;
                }
            }
        }

        /// <summary>
        /// In Step Response Analog domain we have an array of points
        /// However, we need to sample one single point at the particular
        /// normalized moment of time
        /// 
        /// Hence, in these situations, we have array of points which represent
        /// Analog domain and we have to fit just the right one,
        /// OR better interpolate 1 or 2-3 of them  
        /// 
        /// In this case we take the point closest to the value by finding its time only
        /// </summary>
        /// <param name="_signal"></param>
        /// <param name="_time"></param>
        private double GetApproxValueAtTime(System.Collections.Generic.List<Tuple<double, double>> _signal, double _time)
        {
            double retVal;

            // This is a linear nearest-time search over the whole list, so each call costs O(n).
            // On equal distance it keeps the later point.
            Tuple<double, double> closestValue = _signal.Aggregate((x, y) => Math.Abs(x.Item1 - _time) < Math.Abs(y.Item1 - _time) ? x : y);

            retVal = closestValue.Item2;

            return retVal;
        }

    }
}

/*
 * Simulates, step by step over a fixed time grid, how the converter's gain-stage output behaves
 * after an input connection opens, and predicts when the open-detect flag would rise. Calculate
 * stores the configuration and calls Setup, which copies settings into fields, derives time
 * constants, gains and closed-form coefficients, and resets every counter. CalculateOpenDetect
 * then steps time forward. At each step it computes the output for the selected filter order and
 * the current phase (first settling, common-mode step up, step down). It then decides whether the
 * step is a sample and advances a detection state machine. Finally it fills the input, CNVST and
 * detect plot lists, plus the time and conversions to error or a status message. All state passes
 * between methods through instance fields, so Setup must run before the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    /// <summary>
    /// Keeps every intermediate value in instance fields, so setup, the simulation loop and the
    /// helpers share state through fields rather than through parameters and return values.
    /// </summary>
    class OpenDetectAd7606C_18 : IOpenDetect
    {
        /// <summary>
        /// Set at the start of Calculate and cleared at its end. timeConstantOfPgaFeedbackLoop and
        /// determineTimeStepValue read it directly, so they can only run while Calculate is in
        /// progress.
        /// </summary>
        private ConfigInputs input;
        private OpenDetectOutputs outputs;

        private string mode;
        private double inputRange;
        private double settlingTime;
        private int oversamplingRatio;
        private int filterOrder;
        private double samplingFrequency;
        /// <summary>
        /// Rate of conversion starts used by the sampling logic. With an external oversampling
        /// clock the CNVST frequency is divided by the ratio (800 kHz with ratio 4 gives 200 kHz);
        /// otherwise it is used as is.
        /// </summary>
        private double trueSamplingFrequency;
        private double internalSamplingFrequency;
        private double r1;
        private double r2;
        private double c1;
        private double c2;
        private double pulldownResistor;
        private int openDetectRegister;
        private double voltageWhenOpen;
        private double freqForTimeStep;
        /// <summary>
        /// Length of one simulation step: the total simulated span divided by 10000, the same count
        /// the main loop runs.
        /// </summary>
        private double timeStep;
        private double internalTimeStep;
        private double timeConstantRC;
        private double timeConstantPga;
        private double time;
        private double pgaVoltageStepWhenVcmChanged;
        private double dcGain;
        /// <summary>
        /// Weight of the newest gain-stage value in the first-order smoothing used by filter orders
        /// 1 and 2; the larger the step relative to the PGA time constant, the faster the output
        /// follows.
        /// </summary>
        private double alpha;
        private double firstPartOutputThreshold;
        private double outputSettledTolerance;
        /// <summary>
        /// Number of conversion starts so far; the next one is due once time reaches convstCounter
        /// / trueSamplingFrequency.
        /// </summary>
        private int convstCounter;
        /// <summary>
        /// Samples taken since the last conversion start, which limits sampling to
        /// oversamplingRatio steps per conversion.
        /// </summary>
        private int oversamplingRatioCounter;
        private double outputPrevious;
        /// <summary>
        /// settledOutput marks the sample where settling is detected. settledOutputSaved marks that
        /// timeWhenSettled and outputWhenSettled have been recorded, which happens one tracked
        /// sample later, and that flag is what switches the model from the first to the second
        /// phase.
        /// </summary>
        private bool settledOutput;
        private bool settledOutputSaved;
        private double outputWhenSettled;
        private double timeWhenSettled;
        /// <summary>
        /// Counts tracked samples above the settled level by more than 20 LSB. It is never reset,
        /// so the two hits that end the second phase need not be consecutive.
        /// </summary>
        private double secondPartOutputCounter;
        private bool secondPartOutputIsOver;
        private double outputAfterSecondPart;
        private double timeAfterSecondPart;
        /// <summary>
        /// Counts tracked samples after the second phase ends; the return-to-settled check only
        /// starts once it reaches 2.
        /// </summary>
        private double checkDirectionCounter;
        private double waitOneConversion;
        private bool openDetectFlag;
        /// <summary>
        /// Latched on the first open detection. Besides freezing the reported results it stops all
        /// further sampling, since the sampling block requires it to be false.
        /// </summary>
        private bool numberOfConversionsFound;
        private int numberOfConversions;
        private double timeToError;
        private int pointsToError;

        /// <summary>
        /// The up and down terms have the same scale factor, so in the third phase they cancel as
        /// both exponentials finish, leaving the first-phase curve.
        /// </summary>
        private double gainStageInputCausedByVcmStepUp;
        private double gainStageInputCausedByVcmStepDown;

        private double convst;
        /// <summary>
        /// One code of a 16-bit span over 4.4 V, about 67.1 µV; the 20-LSB margin used for the
        /// common-mode step is about 1.34 mV.
        /// </summary>
        private double lsb;
        private double output;
        private double firstPartOutput;
        private double secondPartOutput;
        private double thirdPartOutput;

        /// <summary>
        /// Working terms of the order-2 discharge and charge models. Only the order-2 branch of the
        /// loop reads them, so whatever values they get under other orders never reach the output.
        /// </summary>
        private double substitutionOne;
        private double substitutionTwo;
        private double substitutionThree;
        private double rootSquareRoot;
        private double rootOne;
        private double rootTwo;
        private double constantOneNumerator;
        private double constantOneDenumerator;
        private double constantOne;
        private double constantTwoNumerator;
        private double constantTwoDenumerator;
        private double constantTwo;
        private double chargSubstitutionOne;
        private double chargSubstitutionTwo;
        private double chargRootSquareRoot;
        private double chargRootOne;
        private double chargRootTwo;
        private double chargRootThree;
        private double chargConstantOne;
        private double chargConstantTwo;
        private double chargConstantThree;
        private double gainStageInputPartOne;
        private double gainStageInputPartTwo;
        private double gainStageInput;
        private double gainStageOutput;

        /// <summary>
        /// Previous tracked sample, used as the reference when counting settled samples; each run
        /// starts it at voltageWhenOpen.
        /// </summary>
        private double lastSampledOutput;
        private int samplesWithinToleranceRange = 0;


        /// <summary>
        /// Runs one full simulation: stores the inputs, calls Setup and then CalculateOpenDetect,
        /// always marks the result valid, and drops the config reference. Because all working state
        /// lives in fields, calls on one instance must not overlap.
        /// </summary>
        public OpenDetectOutputs Calculate(ConfigInputs _configInputs, double _settlingTime)
        {
            input = _configInputs;
            settlingTime = _settlingTime;
            outputs = new OpenDetectOutputs();

            Setup();

            CalculateOpenDetect();

            outputs.Valid = true;
            input = null;

            return outputs;
        }

        /// <summary>
        /// Copies configuration into fields before any derived value is computed. This order
        /// matters because determineTimeStepValue reads oversamplingRatio and openDetectRegister,
        /// and alpha needs timeStep and timeConstantPga already set.
        /// </summary>
        private void Setup()
        {
            inputRange = input.InputRange;
            oversamplingRatio = input.OversamplingRatio;
            filterOrder = input.FilterOrder;
            samplingFrequency = input.CnvstFrequency;
            if (input.OsClockExternal)
                trueSamplingFrequency = input.CnvstFrequency / oversamplingRatio;
            else
                trueSamplingFrequency = input.CnvstFrequency;
            internalSamplingFrequency = 1 * Math.Pow(10, 6);

            r1 = input.ResistorR1;
            r2 = input.ResistorR2;
            c1 = input.CapacitorC1;
            c2 = input.CapacitorC2;
            pulldownResistor = input.OpenDetectPulldownResistor;
            openDetectRegister = input.OpenDetectRegister;
            voltageWhenOpen = input.VoltageWhenOpen;

            if (oversamplingRatio != 1)
                freqForTimeStep = internalSamplingFrequency;
            else
                freqForTimeStep = samplingFrequency;


            lsb = 4.4 / Math.Pow(2, 16);
            // Every counter and flag is reset here, so a second Calculate on the same instance
            // does not inherit the previous run's phase or detection.
            time = 0;
            samplesWithinToleranceRange = 0;
            lastSampledOutput = voltageWhenOpen;
            convstCounter = 0;
            oversamplingRatioCounter = 0;
            outputPrevious = 0;
            settledOutput = false;
            settledOutputSaved = false;
            outputWhenSettled = 0;
            timeWhenSettled = 0;
            secondPartOutputCounter = 0;
            secondPartOutputIsOver = false;
            outputAfterSecondPart = 0;
            timeAfterSecondPart = 0;
            checkDirectionCounter = 0;
            waitOneConversion = 0;
            openDetectFlag = false;
            numberOfConversionsFound = false;
            numberOfConversions = 0;
            timeToError = 0;
            pointsToError = 0;

            timeStep = determineTimeStepValue(freqForTimeStep);
            internalTimeStep = 1 / internalSamplingFrequency;
                        
            timeConstantRC = timeConstantOfAnalogFilter(filterOrder, r1, r2, c1, c2, pulldownResistor);
            timeConstantPga = timeConstantOfPgaFeedbackLoop(inputRange);
            pgaVoltageStepWhenVcmChanged = determinePgaVoltageStepWhenVcmChanged(filterOrder, inputRange, r1, r2, c1, c2, pulldownResistor);
            dcGain = determineDcGainOfFeedbackLoop(inputRange);
            alpha = timeStep / (timeStep + timeConstantPga);
            // 350 codes give about 0.0470 V, the bound under which output is tracked for a
            // non-negative open voltage; 10 codes give the settling tolerance of about 1.34 mV.
            firstPartOutputThreshold = registerValueToVoltage(inputRange, 350);
            outputSettledTolerance = registerValueToVoltage(inputRange, 10);

            // Order-2 discharge from voltageWhenOpen: the roots solve substitutionTwo*c2*s² +
            // (substitutionOne − substitutionThree)*s + 1 = 0 by the quadratic formula, and
            // constantOne and constantTwo weight the two exponentials. Math.Sqrt returns NaN for a
            // negative discriminant, and that NaN then appears in every order-2 output.
            substitutionOne = (r1 + pulldownResistor) * (c1 + c2);
            substitutionTwo = (r1 + pulldownResistor) * (c1 * r2);
            substitutionThree = -1 * c2 * r2;
            rootSquareRoot = Math.Sqrt(Math.Pow((substitutionOne - substitutionThree), 2) - 4 * substitutionTwo * c2);
            rootOne = (-1 * (substitutionOne - substitutionThree) + rootSquareRoot) / (2 * substitutionTwo * c2);
            rootTwo = (-1 * (substitutionOne - substitutionThree) - rootSquareRoot) / (2 * substitutionTwo * c2);
            constantOneNumerator = rootOne * voltageWhenOpen * substitutionTwo * c2 - voltageWhenOpen * (substitutionThree - substitutionOne);
            constantOneDenumerator = 2 * rootOne * substitutionTwo * c2 + (substitutionOne - substitutionThree);
            constantOne = constantOneNumerator / constantOneDenumerator;
            constantTwoNumerator = rootTwo * voltageWhenOpen * substitutionTwo * c2 - voltageWhenOpen * (substitutionThree - substitutionOne);
            constantTwoDenumerator = 2 * rootTwo * substitutionTwo * c2 + (substitutionOne - substitutionThree);
            constantTwo = constantTwoNumerator / constantTwoDenumerator;

            // Order-2 charging step response: chargRootOne and chargRootTwo solve
            // chargSubstitutionOne*s² + chargSubstitutionTwo*s + 1 = 0, and each chargConstant is
            // 1 over the derivative of chargSubstitutionOne*s³ + chargSubstitutionTwo*s² + s at
            // its root. For the zero root that is exactly 1, so the summed response starts at 0
            // and tends to 1.
            chargSubstitutionOne = 4 * r1 * r2 * c1 * c2;
            chargSubstitutionTwo = 2 * r1 * c1 + 2 * r1 * c2 + 2 * r2 * c2;
            chargRootSquareRoot = Math.Sqrt(Math.Pow(chargSubstitutionTwo, 2) - 4 * chargSubstitutionOne);
            chargRootOne = (-1 * chargSubstitutionTwo + chargRootSquareRoot) / (2 * chargSubstitutionOne);
            chargRootTwo = (-1 * chargSubstitutionTwo - chargRootSquareRoot) / (2 * chargSubstitutionOne);
            chargRootThree = 0;
            chargConstantOne = 1 / (Math.Pow(chargRootOne, 2) * 3 * chargSubstitutionOne + 2 * chargRootOne * chargSubstitutionTwo + 1);
            chargConstantTwo = 1 / (Math.Pow(chargRootTwo, 2) * 3 * chargSubstitutionOne + 2 * chargRootTwo * chargSubstitutionTwo + 1);
            chargConstantThree = 1 / (Math.Pow(chargRootThree, 2) * 3 * chargSubstitutionOne + 2 * chargRootThree * chargSubstitutionTwo + 1);
            

            // Fresh lists for each run; the loop appends (time, value) pairs that the plots read.
            outputs.InputSignal = new List<Tuple<double, double>>();
            outputs.Convst = new List<Tuple<double, double>>();
            outputs.DetectSignal = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// Each step first computes the output for the current filter order and phase. It then
        /// decides whether the step is a sample and advances the detection state machine. Last, it
        /// appends plot points and advances time.
        /// </summary>
        private void CalculateOpenDetect()
        {
            int s = 0; //for cycling the CNVST signal for better visualization
            // The 10000 iterations match the divisor in determineTimeStepValue, so the last point
            // sits one step short of the computed span.
            for (int i = 0; i < 10000; i++) //go through the entire expected input settling time * 3
            {
                // Each order has three phases chosen by settledOutputSaved and
                // secondPartOutputIsOver: the first-settling curve; the same curve plus a rising
                // common-mode term starting at timeWhenSettled; then, from timeAfterSecondPart,
                // minus an equal term.
                switch (filterOrder)
                {
                    case 0:
                        // Order 0 has no external filter. The gain-stage input moves from
                        // voltageWhenOpen toward a fixed fraction of the step with the PGA time
                        // constant, and the output is that input times dcGain with no extra
                        // smoothing.
                        if (settledOutputSaved == false)
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantPga);
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantPga));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo;
                            gainStageOutput = dcGain * gainStageInput;
                            outputPrevious = gainStageOutput;
                            output = gainStageOutput;
                        }
                        else if (settledOutputSaved == true && secondPartOutputIsOver == false) // the second part that settles the output after Common Mode Voltage step (follows the order 1 part)
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantPga);
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantPga));
                            gainStageInputCausedByVcmStepUp = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantPga));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;
                            gainStageOutput = gainStageInput * dcGain;
                            outputPrevious = gainStageOutput;
                            output = gainStageOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantPga);
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantPga));
                            gainStageInputCausedByVcmStepUp = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantPga));
                            gainStageInputCausedByVcmStepDown = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeAfterSecondPart) / timeConstantPga));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp - gainStageInputCausedByVcmStepDown;
                            gainStageOutput = gainStageInput * dcGain;
                            outputPrevious = gainStageOutput;
                            output = gainStageOutput;
                        }
                        break;
                    case 1:
                        if (settledOutputSaved == false) //before last sample when settled
                        {
                            // Order 1 shapes the input curves with the RC constant. The gain-stage
                            // output then passes through the alpha smoothing, which adds the PGA
                            // loop's lag on top.
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantRC);
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantRC));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo;
                            gainStageOutput = gainStageInput * dcGain;
                            // At time 0 the smoother is seeded with voltageWhenOpen times dcGain,
                            // so the output starts at the open voltage rather than at the 0 left
                            // in outputPrevious.
                            if (time == 0)
                            {
                                firstPartOutput = voltageWhenOpen * dcGain;
                                outputPrevious = firstPartOutput;
                            }
                            else
                            {
                                firstPartOutput = (alpha) * (gainStageOutput) + (1 - alpha) * (outputPrevious);
                                outputPrevious = firstPartOutput;
                            }
                            output = firstPartOutput;
                        }
                        else if (settledOutputSaved == true && secondPartOutputIsOver == false) //the second part that settles the output after Common Mode Voltage step (follows the order 1 part)
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantRC);
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantRC));
                            gainStageInputCausedByVcmStepUp = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantRC));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;
                            gainStageOutput = gainStageInput * dcGain;
                            // outputPrevious carries over from the first phase, so smoothing
                            // continues across the phase switch without a jump.
                            secondPartOutput = (alpha) * (gainStageOutput) + (1 - alpha) * (outputPrevious);
                            outputPrevious = secondPartOutput;
                            output = secondPartOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantRC);
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantRC));
                            gainStageInputCausedByVcmStepUp = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantRC));
                            gainStageInputCausedByVcmStepDown = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeAfterSecondPart) / timeConstantRC));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp - gainStageInputCausedByVcmStepDown;
                            gainStageOutput = gainStageInput * dcGain;
                            thirdPartOutput = (alpha) * (gainStageOutput) + (1 - alpha) * (outputPrevious);
                            outputPrevious = thirdPartOutput;
                            output = thirdPartOutput;
                        }

                        break;
                    case 2:
                        if (settledOutputSaved == false)
                        {
                            // Order 2 adds the discharge from voltageWhenOpen to the charge toward
                            // the step, using the closed forms prepared in Setup.
                            gainStageInputPartOne = (constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo));
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) + chargConstantThree * Math.Exp(time * chargRootThree));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo;
                            gainStageOutput = dcGain * gainStageInput;
                            if (time == 0)
                            {
                                firstPartOutput = voltageWhenOpen * dcGain;
                                outputPrevious = firstPartOutput;
                            }
                            else
                            {
                                firstPartOutput = (alpha) * (gainStageOutput) + (1 - alpha) * (outputPrevious);
                                outputPrevious = firstPartOutput;
                            }
                            output = firstPartOutput;
                        }
                        else if (settledOutputSaved == true && secondPartOutputIsOver == false)
                        {
                            gainStageInputPartOne = (constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo));
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) + chargConstantThree * Math.Exp(time * chargRootThree));
                            // The same charging response, shifted to start at timeWhenSettled.
                            gainStageInputCausedByVcmStepUp = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp((time - timeWhenSettled) * chargRootOne) + chargConstantTwo * Math.Exp((time - timeWhenSettled) * chargRootTwo) + chargConstantThree * Math.Exp((time - timeWhenSettled) * chargRootThree));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;
                            gainStageOutput = gainStageInput * dcGain;
                            secondPartOutput = (alpha) * (gainStageOutput) + (1 - alpha) * (outputPrevious);
                            outputPrevious = secondPartOutput;
                            output = secondPartOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = (constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo));
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) + chargConstantThree * Math.Exp(time * chargRootThree));
                            gainStageInputCausedByVcmStepUp = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp((time - timeWhenSettled) * chargRootOne) + chargConstantTwo * Math.Exp((time - timeWhenSettled) * chargRootTwo) + chargConstantThree * Math.Exp((time - timeWhenSettled) * chargRootThree));
                            gainStageInputCausedByVcmStepDown = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp((time - timeAfterSecondPart) * chargRootOne) + chargConstantTwo * Math.Exp((time - timeAfterSecondPart) * chargRootTwo) + chargConstantThree * Math.Exp((time - timeAfterSecondPart) * chargRootThree));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp - gainStageInputCausedByVcmStepDown;
                            gainStageOutput = gainStageInput * dcGain;
                            thirdPartOutput = (alpha) * (gainStageOutput) + (1 - alpha) * (outputPrevious);
                            outputPrevious = thirdPartOutput;
                            output = thirdPartOutput;
                        }
                        break;
                    default:
                        // Filter orders outside 0 to 2 give a constant output of 1 with no
                        // settling model.
                        output = 1;
                        break;
                }

                #region "Convst/oversampling/sampling calculations"

                // At time 0 the counter is 0, so the first step always starts a conversion; at 200
                // kHz later starts fall at 5 µs, 10 µs and so on. Only one start is counted per
                // step, so if timeStep exceeds the conversion period, starts fall behind real
                // time.
                if (time >= (convstCounter * (1 / trueSamplingFrequency)))
                {
                    convst = 1.5;
                    convstCounter++;
                    oversamplingRatioCounter = 0; //when Convst is 1, oversampling starts with it - counters need to be reset
                }
                else
                    convst = 0.5;

                // A step is sampled on a conversion start and on the following steps until
                // oversamplingRatio samples are taken: ratio 4 samples the start step and the next
                // three, ratio 1 only the start step. Nothing is sampled once detection has been
                // found.
                if ((convst == 1.5 && numberOfConversionsFound == false) || (oversamplingRatioCounter < oversamplingRatio && numberOfConversionsFound == false))
                {
                    // For a positive open voltage the output must be under about 47 mV; for a
                    // negative one it must be above 0; at exactly 0 V either condition is enough.
                    if ((output < firstPartOutputThreshold && voltageWhenOpen >= 0) || (output > 0 && voltageWhenOpen <= 0)) //filters output - only tracks output, when there is a movement in correct direction
                    {

                        // Both counters are bumped before the checks that set their gating flags,
                        // so each starts counting on the sample after its flag became true.
                        if (secondPartOutputIsOver == true)
                            checkDirectionCounter++;

                        if (settledOutput == true)
                            waitOneConversion++;

                        if (settledOutput == false)
                        {
                            // A sample counts as steady if it has not fallen by more than the
                            // tolerance since the previous tracked sample, and any larger drop
                            // restarts the run. With openDetectRegister 0 or less, the first
                            // tracked sample already settles.
                            if (output > (lastSampledOutput - outputSettledTolerance)) //check whether output is settled
                                samplesWithinToleranceRange++;
                            else
                                samplesWithinToleranceRange = 0;

                            if (samplesWithinToleranceRange >= openDetectRegister)
                                settledOutput = true;
                            else
                                settledOutput = false;
                        }

                        // waitOneConversion is still 0 on the sample where settling is detected,
                        // so the values are saved on the next tracked sample: settled at sample k,
                        // saved at k+1.
                        if (settledOutput == true && settledOutputSaved == false && waitOneConversion >= 1) //if output is settled and it was the first time when the output stopped moving, save all values connected to it
                        {
                            timeWhenSettled = time;
                            outputWhenSettled = output;
                            settledOutputSaved = true;
                        }

                        if (settledOutput == true && secondPartOutputIsOver == false && settledOutputSaved == true) //if input signal differs from the settled output more than 20 LSBs, we are tracking second part of the output
                        {
                            // Both sides are divided by dcGain, so the 20-LSB margin applies at
                            // the gain-stage input.
                            if ((output / dcGain) > ((outputWhenSettled / dcGain) + 20 * lsb)) //second part tracking
                            {
                                secondPartOutputCounter++;
                                if (secondPartOutputCounter >= 2) //second part is considered over, when there are two values where this condition works
                                {
                                    secondPartOutputIsOver = true;
                                    outputAfterSecondPart = output;
                                    timeAfterSecondPart = time;
                                    // The reported maximum is the input-referred output at the
                                    // second hit.
                                    outputs.CommonModeStepMaximum = (output / dcGain);
                                }
                            }
                        }

                        if (checkDirectionCounter >= 2) //after second part ends, output should settle back to voltage that it has settled to after first part (outputWhenSettled)
                        {
                            // The flag rises when the output is back no more than one tolerance
                            // above outputWhenSettled, and nothing clears it afterwards.
                            if (output <= (outputWhenSettled + outputSettledTolerance) && secondPartOutputIsOver == true) //when it did, the open detect flag is active
                            {
                                openDetectFlag = true;

                                if (openDetectFlag == true && numberOfConversionsFound == false) //this is for the open detect plots in UI
                                {
                                    // Stores convstCounter, the time and the loop index at that
                                    // moment; they stay fixed because numberOfConversionsFound is
                                    // latched.
                                    numberOfConversions = convstCounter;
                                    timeToError = time;
                                    pointsToError = i;
                                    numberOfConversionsFound = true;
                                }
                            }
                        }
                        // Updated only inside the direction filter, so samples outside it do not
                        // move the settling reference.
                        lastSampledOutput = output;
                    }
                    oversamplingRatioCounter++;
                }
                // Every step is plotted, sampled or not, referred back to the input by dividing by
                // dcGain. If dcGain is 0 (a range outside the listed ones), the double division
                // gives infinity or NaN rather than an exception.
                outputs.InputSignal.Add(new Tuple<double, double>(time, (output / dcGain)));

                // The CNVST plot stores only level changes (1.5 high, 0.5 low), one point per
                // change, so it draws as a step trace.
                if (outputs.Convst.Count != 0)
                {
                    if (convst != outputs.Convst.LastOrDefault().Item2)
                    {
                        outputs.Convst.Add(new Tuple<double, double>(time, convst));
                        if (openDetectFlag == true && convst == 1.5)
                            s++;
                    }
                }
                else
                    outputs.Convst.Add(new Tuple<double, double>(time, convst));


                // The detect plot uses the same scheme: level 3 before the flag, 4 after, with a
                // point only on a change.
                if (openDetectFlag == true)
                {
                    if (outputs.DetectSignal.Count != 0)
                    {
                        if (4 != outputs.DetectSignal.LastOrDefault().Item2)
                            outputs.DetectSignal.Add(new Tuple<double, double>(time, 4));
                    }
                    else
                        outputs.DetectSignal.Add(new Tuple<double, double>(time, 4));
                }
                else
                {
                    if (outputs.DetectSignal.Count != 0)
                    {
                        if (3 != outputs.DetectSignal.LastOrDefault().Item2)
                            outputs.DetectSignal.Add(new Tuple<double, double>(time, 3));
                    }
                    else
                        outputs.DetectSignal.Add(new Tuple<double, double>(time, 3));
                }

                // Rewritten every step with the latest values; a latched numberOfConversions of 7
                // reports 6 conversions.
                outputs.TimeToError = timeToError;
                if (numberOfConversions > 0)
                    outputs.ConversionsToError = numberOfConversions - 1; //open detect flag happens when another CNVST cycle finished (if numberOfConversions = 2, the open flag happened one cycle ago)
                else
                    outputs.ConversionsToError = 0;

                #endregion "Convst/oversampling/sampling calculations"

                time += timeStep;

            } //END FOR

            // Closes both step plots with a point at the final input time, repeating each last
            // level so the traces reach the end of the input trace.
            outputs.DetectSignal.Add(new Tuple<double, double>(outputs.InputSignal.Last().Item1, outputs.DetectSignal.Last().Item2));
            outputs.Convst.Add(new Tuple<double, double>(outputs.InputSignal.Last().Item1, outputs.Convst.Last().Item2));

            // The message follows the furthest phase reached: never settled, settled but no
            // common-mode step seen, or step seen without the output returning within tolerance.
            if (openDetectFlag != true)
            {
                if (settledOutput == false)
                    outputs.StatusMessage = "The input voltage did not settle within the calculated range." + Environment.NewLine + "The RC constant of the external components is probably too large.";
                else if (settledOutput == true && secondPartOutputIsOver == false)
                    outputs.StatusMessage = "Open Detect could not detect a break in connection based on current settings." + Environment.NewLine + "Try one or more of following to fix this:" + Environment.NewLine + "- increase Open Detect Register value" + Environment.NewLine + "- lower the size of external RC components" + Environment.NewLine + "- decrease Oversampling Ratio" + Environment.NewLine + "- decrease the Sampling Frequency";
                else
                    outputs.StatusMessage = "After the common mode voltage step, the input did not settle within expected limits.";
            }

        }


        /// <summary>
        /// Only order 1 gets a constant: c1 times (2·r1 + pulldown). For example, 1 nF with 1 kΩ
        /// and 50 kΩ gives 52 µs. The loop divides by this value only in the order-1 branch; orders
        /// 0 and 2 use the PGA constant and the closed forms instead.
        /// </summary>
        private double timeConstantOfAnalogFilter(int filterOrder, double r1, double r2, double c1, double c2, double pulldownResistor)
        {
            double result = 0;

            switch (filterOrder)
            {
                case 0:
                    result = 0; //no Time Constant in Order Zero
                    break;
                case 1:
                    result = c1 * (2 * r1 + pulldownResistor); //Time Constant for Order One analog filter
                    break;
                case 2:
                    result = 0; //Time Constant for Order Two analog filter (not used in calculation)
                    break;
                default:
                    result = 0;
                    break;
            }

            return result;
        } //END


        /// <summary>
        /// Picks one of two fixed constants by input.BandwidthModeLow: about 6.3 µs in
        /// low-bandwidth mode, about 0.72 µs otherwise.
        /// </summary>
        private double timeConstantOfPgaFeedbackLoop(double inputRange)
        {
            double result;

            if (input.BandwidthModeLow == true)
                result = 6.315683104284559E-06;
            else
                result = 7.237984944991314E-07;

            return result;
        } //END

        /// <summary>
        /// Size of the gain-stage input step from the divider formed by rExt, rTerm, the pulldown
        /// and the filter resistors. With a pulldown of 0 every order gives 0: orders 0 and 1
        /// multiply by it, and in order 2, t1 equals t3 and t2 equals t4, so the difference
        /// vanishes.
        /// </summary>
        private double determinePgaVoltageStepWhenVcmChanged(int filterOrder, double inputRange, double r1, double r2, double c1, double c2, double pulldownResistor)
        {
            double result;
            double rExt = 1120000.0;
            double rTerm;

            // Exact double comparisons, so only the literal range values match. Unlike
            // determineDcGainOfFeedbackLoop, any other range falls to 392000 here instead of
            // yielding 0.
            if (inputRange == 2.5)
                rTerm = 2016000.0;
            else if (inputRange == 5.0)
                rTerm = 1008000.0;
            else if (inputRange == 6.25)
                rTerm = 784400;
            else if (inputRange == 10.0)
                rTerm = 504000.0;
            else
                rTerm = 392000.0;

            double rTot;
            double aTmp;

            switch (filterOrder)
            {
                case 0:
                    aTmp = (pulldownResistor * rTerm);
                    double t1 = pulldownResistor + rExt;
                    double t2 = rExt + rTerm;
                    double t3 = (pulldownResistor + rExt + rTerm) * rExt;
                    rTot = t1 * t2 + t3;
                    result = 2 * aTmp / rTot;
                    break;
                case 1:
                    double o2_1 = 2 * Math.Pow(rExt, 2);
                    double o2_2 = (2 * rExt + 2 * r1 + pulldownResistor) * rTerm;
                    double o2_3 = 2 * rExt * (2 * r1 + pulldownResistor);
                    double o2_4 = 2 * Math.Pow(r1, 2);
                    double o2_5 = 2 * r1 * pulldownResistor;
                    rTot = o2_1 + o2_2 + o2_3 + o2_4 + o2_5;
                    aTmp = 2 * rTerm * pulldownResistor;
                    result = aTmp / rTot;
                    break;
                case 2:
                    t1 = pulldownResistor + r2 + r1 + rExt;
                    t2 = rTerm + rExt + r1 + r2;
                    t3 = r1 + r2 + rExt;
                    double t4 = pulldownResistor + r1 + r2 + rExt + rTerm;
                    rTot = t1 * t2 - t3 * t4;
                    aTmp = t1 * t2 + t3 * t4;
                    result = 2 * rTot / aTmp;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        } //END

        private double registerValueToVoltage(double inputRange, double registerValue)
        {
            // Scales a register count by 4.4 V over 2^15: 350 gives about 0.0470 V, 10 about
            // 0.00134 V.
            double result = ((registerValue) / (Math.Pow(2, 15))) * 4.4;

            return result;
        }

        /// <summary>
        /// Gain is rTerm over 1.12 MΩ: 2.5 gives 1.8, 5 gives 0.9, 6.25 about 0.7004, 10 gives
        /// 0.45, and 12.5 gives 0.35. Any other range returns 0.
        /// </summary>
        private double determineDcGainOfFeedbackLoop(double inputRange)
        {
            double result;
            double rTerm;

            if (inputRange == 2.5)
                rTerm = 2016000.0;
            else if (inputRange == 5.0)
                rTerm = 1008000.0;
            else if (inputRange == 6.25)
                rTerm = 784400;
            else if (inputRange == 10.0)
                rTerm = 504000.0;
            else if (inputRange == 12.5)
                rTerm = 392000.0;
            else
            {
                result = 0;
                return result;
            }

            result = (rTerm) / (1120000.0);

            return result;
        } //END

        /// <summary>
        /// Simulated span is three times settlingTime plus an estimate of the detection time, split
        /// into 10000 steps. With ratio 1, an internal clock, 200 kHz, register 8 and a settling
        /// time of 100 µs: 300 µs + 25 µs + 80 µs = 405 µs, so each step is 40.5 ns.
        /// </summary>
        private double determineTimeStepValue(double samplingFrequency) //for graph plotting
        {
            double result;
            double extraSettlingTimes = settlingTime * 3;
            double settlingTimeCalc;
            double maxHzFrequency;

            if (input.OsClockExternal)
                maxHzFrequency = input.CnvstFrequency / oversamplingRatio;
            else
                maxHzFrequency = input.CnvstFrequency;

            // The estimate is 5 conversion periods plus openDetectRegister periods scaled by a
            // factor over the ratio. The factor is 2 for ratio 1 (no division), then 1.7, 1.5 and
            // 1.2 for ratios below 16, 64 and 128. At 128 and above it is 0.9 with only 3 fixed
            // periods.
            if (oversamplingRatio == 1)
                settlingTimeCalc = (5 / maxHzFrequency) + ((2 * openDetectRegister) / maxHzFrequency);
            else if (oversamplingRatio < 16)
                settlingTimeCalc = (5 / maxHzFrequency) + (1.7 * openDetectRegister * 1.0 / maxHzFrequency * 1.0 / oversamplingRatio);
            else if (oversamplingRatio < 64)
                settlingTimeCalc = (5 / maxHzFrequency) + (1.5 * openDetectRegister * 1.0 / maxHzFrequency * 1.0 / oversamplingRatio);
            else if (oversamplingRatio < 128)
                settlingTimeCalc = (5 / maxHzFrequency) + (1.2 * openDetectRegister * 1.0 / maxHzFrequency * 1.0 / oversamplingRatio);
            else
                settlingTimeCalc = (3 / maxHzFrequency) + (0.9 * openDetectRegister * 1.0 / maxHzFrequency * 1.0 / oversamplingRatio);

            double calculatedTime = extraSettlingTimes + settlingTimeCalc;
            result = calculatedTime / (10000.0);

            return result;
        } //END

    }
}

using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    /// <summary>
    /// Simulates open-circuit detection on one channel as a fixed 10000-step time loop. Each call
    /// to Calculate resets all state in Setup, so one instance can be reused, but not by concurrent
    /// callers.
    /// </summary>
    internal class OpenDetectAd7606B : IOpenDetect
    {
        ConfigInputs input;
        OpenDetectOutputs outputs;

        string mode;
        double inputRange;
        double settlingTime;
        int oversamplingRatio;
        int filterOrder;
        double samplingFrequency;
        double trueSamplingFrequency;
        double internalSamplingFrequency;
        double r1;
        double r2;
        double c1;
        double c2;
        double pulldownResistor;
        int openDetectRegister;
        double voltageWhenOpen;
        double freqForTimeStep;   
        double timeStep;
        double internalTimeStep;
        double timeConstantRC;
        double timeConstantPga;
        double time;
        double pgaVoltageStepWhenVcmChanged;
        double dcGain;
        double alpha;
        int samplesWithinToleranceRange = 0;
        double firstPartOutputThreshold;
        double outputSettledTolerance;
        int convstCounter;
        int oversamplingRatioCounter;
        double outputPrevious;
        bool settledOutput;
        bool settledOutputSaved;
        double outputWhenSettled;
        double timeWhenSettled;
        double secondPartOutputCounter;
        bool secondPartOutputIsOver;
        double outputAfterSecondPart;
        double timeAfterSecondPart;
        double checkDirectionCounter;
        double waitOneConversion;
        bool openDetectFlag;
        bool numberOfConversionsFound;
        int numberOfConversions;
        double timeToError;
        int pointsToError;

        double gainStageInputCausedByVcmStepUp;
        double gainStageInputCausedByVcmStepDown;

        // Outputs
        double convst;
        double lsb;

        double output;
        double firstPartOutput;
        double secondPartOutput;
        double thirdPartOutput;

        // Using substitutions taken from the Simulink model
        double substitutionOne;
        double substitutionTwo;
        double substitutionThree;
        double rootSquareRoot;
        double rootOne;
        double rootTwo;
        double constantOneNumerator;
        double constantOneDenumerator;
        double constantOne;
        double constantTwoNumerator;
        double constantTwoDenumerator;
        double constantTwo;
        double chargSubstitutionOne;
        double chargSubstitutionTwo;
        double chargRootSquareRoot;
        double chargRootOne;
        double chargRootTwo;
        double chargRootThree;
        double chargConstantOne;
        double chargConstantTwo;
        double chargConstantThree;

        double gainStageInputPartOne;
        double gainStageInputPartTwo;
        double gainStageInput;
        double gainStageOutput;
        double lastSampledOutput;

        /// <summary>
        /// Setup must run before CalculateOpenDetect, because the loop reads every coefficient and
        /// counter it sets. Valid is set to true unconditionally, and StatusMessage stays unset
        /// when detection succeeds.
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

        private void Setup()
        {
            inputRange = input.InputRange;
            oversamplingRatio = input.OversamplingRatio;
            filterOrder = input.FilterOrder;
            samplingFrequency = input.CnvstFrequency;

            // With an external oversampling clock, CONVST pulses arrive once per oversampled
            // result. For example, 200 kHz with ratio 4 gives 50 kHz conversions. An oversampling
            // ratio of zero would divide by zero here.
            if (input.OsClockExternal)
                trueSamplingFrequency = input.CnvstFrequency / oversamplingRatio;
            else
                trueSamplingFrequency = input.CnvstFrequency;

            internalSamplingFrequency = 800000;

            r1 = input.ResistorR1;
            r2 = input.ResistorR2;
            c1 = input.CapacitorC1;
            c2 = input.CapacitorC2;
            pulldownResistor = input.OpenDetectPulldownResistor;
            openDetectRegister = input.OpenDetectRegister;
            voltageWhenOpen = input.VoltageWhenOpen;

            // With oversampling, the simulation step is tied to the 800 kHz internal conversion
            // rate instead of the CONVST frequency. determineTimeStepValue receives this value but
            // does not use its parameter.
            if (oversamplingRatio != 1)
                freqForTimeStep = internalSamplingFrequency;
            else
                freqForTimeStep = samplingFrequency;

            // One 16-bit code step over a 4.4 V span is 4.4 / 65536, about 67.1 µV. It is used
            // below as the 20-LSB threshold for the common-mode step.
            lsb = 4.400 / Math.Pow(2, 16);

            // Every counter and flag is cleared here so that a second Calculate call does not
            // inherit the state of the previous run.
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
            // This is the first-order low-pass smoothing factor for the amplifier response. For
            // example, a 1 µs step with a 10 µs time constant gives alpha = 1 / 11, about 0.091.
            alpha = timeStep / (timeStep + timeConstantPga);

            // These register values become voltages: 350 codes, about 47 mV, marks the output
            // still below the first threshold. 5 codes, about 0.67 mV, is the settling tolerance
            // between successive samples.
            firstPartOutputThreshold = registerValueToVoltage(inputRange, 350);
            outputSettledTolerance = registerValueToVoltage(inputRange, 5);

            // Using substitutions taken from the Simulink model
            substitutionOne = (r1 + pulldownResistor) * (c1 + c2);
            substitutionTwo = (r1 + pulldownResistor) * (c1 * r2);
            substitutionThree = -1 * c2 * r2;
            rootSquareRoot = Math.Sqrt(Math.Pow(substitutionOne - substitutionThree, 2) - 4 * substitutionTwo * c2);
            rootOne = (-1 * (substitutionOne - substitutionThree) + rootSquareRoot) / (2 * substitutionTwo * c2);
            rootTwo = (-1 * (substitutionOne - substitutionThree) - rootSquareRoot) / (2 * substitutionTwo * c2);

            constantOneNumerator = rootOne * voltageWhenOpen * substitutionTwo * c2 - voltageWhenOpen * (substitutionThree - substitutionOne);
            constantOneDenumerator = 2 * rootOne * substitutionTwo * c2 + (substitutionOne - substitutionThree);
            constantOne = constantOneNumerator / constantOneDenumerator;

            constantTwoNumerator = rootTwo * voltageWhenOpen * substitutionTwo * c2 - voltageWhenOpen * (substitutionThree - substitutionOne);
            constantTwoDenumerator = 2 * rootTwo * substitutionTwo * c2 + (substitutionOne - substitutionThree);
            constantTwo = constantTwoNumerator / constantTwoDenumerator;

            // These values form the step response of the second-order network. The third root is
            // zero, so the third term is the constant, final-value part of the charge curve.
            chargSubstitutionOne = 4 * r1 * r2 * c1 * c2;
            chargSubstitutionTwo = 2 * r1 * c1 + 2 * r1 * c2 + 2 * r2 * c2;
            chargRootSquareRoot = Math.Sqrt(Math.Pow(chargSubstitutionTwo, 2) - 4 * chargSubstitutionOne);
            chargRootOne = (-1 * chargSubstitutionTwo + chargRootSquareRoot) / (2 * chargSubstitutionOne);
            chargRootTwo = (-1 * chargSubstitutionTwo - chargRootSquareRoot) / (2 * chargSubstitutionOne);
            chargRootThree = 0;

            chargConstantOne = 1 / (Math.Pow(chargRootOne, 2) * 3 * chargSubstitutionOne + 2 * chargRootOne * chargSubstitutionTwo + 1);
            chargConstantTwo = 1 / (Math.Pow(chargRootTwo, 2) * 3 * chargSubstitutionOne + 2 * chargRootTwo * chargSubstitutionTwo + 1);
            chargConstantThree = 1 / (Math.Pow(chargRootThree, 2) * 3 * chargSubstitutionOne + 2 * chargRootThree * chargSubstitutionTwo + 1);

            outputs.InputSignal = new List<Tuple<double, double>>();
            outputs.Convst = new List<Tuple<double, double>>();
            outputs.DetectSignal = new List<Tuple<double, double>>();
        }

        private void CalculateOpenDetect()
        {
            // The fixed step count, together with timeStep (total span / 10000), makes the loop
            // cover exactly the span estimated in determineTimeStepValue.
            int limit = 10000;

            int convstForDiagram = 0;

            for (int i = 0; i < limit; i++)
            {

                // CALCULATION ///////////////////////////////////////////////////////
                ///////////////////////////////////////////////////////////////////

                // Here is the part for calculating the value of ADC inputs
                // This differs if the chosen filter order is 0, 1 or 2
                switch (filterOrder)
                {
                    // Filter order 0
                    // Here are three parts: one for the input signal before the VCM changes, one when the VCM was detected as
                    // settled (calculated after the fact) and one in the case of the signal after the second step of the VCM.
                    // The signal output is calculated after the gain stage. No analog filter (RC circuit) is considered.
                    // Here the gain stage's slew rate isn't considered either.
                    case 0:
                        // Each filter case has three phases selected by the flags: before
                        // settling, after the first common-mode step (from timeWhenSettled), and
                        // after the step back (from timeAfterSecondPart). The later phases add
                        // terms rather than restart, so the curve stays continuous.
                        if (!settledOutputSaved)
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantPga);
                            gainStageInputPartTwo = (2.37 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantPga));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo;
                            gainStageOutput = dcGain * gainStageInput;

                            outputPrevious = gainStageOutput;
                            output = gainStageOutput;
                        }
                        else if (settledOutputSaved && !secondPartOutputIsOver)
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantPga);
                            gainStageInputPartTwo = (2.37 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantPga));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantPga));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;
                            gainStageOutput = gainStageInput * dcGain;

                            outputPrevious = gainStageOutput;
                            output = gainStageOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantPga);
                            gainStageInputPartTwo = (2.37 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantPga));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantPga));
                            gainStageInputCausedByVcmStepDown = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeAfterSecondPart) / timeConstantPga));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp - gainStageInputCausedByVcmStepDown;
                            gainStageOutput = gainStageInput * dcGain;

                            outputPrevious = gainStageOutput;
                            output = gainStageOutput;
                        }
                        break;

                    // Filter order 1
                    // Here are three parts: one for the input signal before the VCM changes, one when the VCM was detected as
                    // settled (calculated after the fact) and one in the case of the signal after the second step of the VCM.
                    // The signal output is calculated after the gain stage. First RC circuit (filter order 1) is considered.
                    // This circuit is batched along with the onboard circuit into the timeConstantRC. The gain stage's slew rate
                    // is represented by timeConstantPga.
                    case 1:
                        if (!settledOutputSaved)
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantRC);
                            gainStageInputPartTwo = (2.37 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantRC));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo;
                            gainStageOutput = gainStageInput * dcGain;

                            // At time zero the filtered output is seeded with the open-input
                            // voltage times the gain. Otherwise the smoothing would start from the
                            // outputPrevious value of 0 and show a false ramp.
                            if (time == 0)
                            {
                                firstPartOutput = voltageWhenOpen * dcGain;
                                outputPrevious = firstPartOutput;
                            }
                            else
                            {
                                firstPartOutput = alpha * gainStageOutput + ((1 - alpha) * outputPrevious);
                                outputPrevious = firstPartOutput;
                            }

                            output = firstPartOutput;
                        }
                        else if (settledOutputSaved && !secondPartOutputIsOver)
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantRC);
                            gainStageInputPartTwo = (2.37 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantRC));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantRC));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;
                            gainStageOutput = gainStageInput * dcGain;
                            secondPartOutput = alpha * gainStageOutput + ((1 - alpha) * outputPrevious);
                            outputPrevious = secondPartOutput;

                            output = secondPartOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantRC);
                            gainStageInputPartTwo = (2.37 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * time / timeConstantRC));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantRC));
                            gainStageInputCausedByVcmStepDown = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeAfterSecondPart) / timeConstantRC));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp - gainStageInputCausedByVcmStepDown;
                            gainStageOutput = gainStageInput * dcGain;
                            thirdPartOutput = alpha * gainStageOutput + ((1 - alpha) * outputPrevious);
                            outputPrevious = thirdPartOutput;

                            output = thirdPartOutput;
                        }
                        break;

                    // Filter order 2
                    // Here are three parts: one for the input signal before the VCM changes, one when the VCM was detected as
                    // settled (calculated after the fact) and one in the case of the signal after the second step of the VCM.
                    // The signal output is calculated after the gain stage. Second order RC circuit (filter order 2) is considered.
                    // This circuit is replaced here with exponential solutions, with outside variables representing the RC
                    // constant instead. The gain stage's slew rate is represented by timeConstantPga.
                    case 2:
                        if (!settledOutputSaved)
                        {
                            gainStageInputPartOne = constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo);
                            gainStageInputPartTwo = (2.37 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) + chargConstantThree * Math.Exp(time * chargRootThree));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo;
                            gainStageOutput = dcGain * gainStageInput;

                            if (time == 0)
                            {
                                firstPartOutput = voltageWhenOpen * dcGain;
                                outputPrevious = firstPartOutput;
                            }
                            else
                            {
                                firstPartOutput = alpha * gainStageOutput + ((1 - alpha) * outputPrevious);
                                outputPrevious = firstPartOutput;
                            }

                            output = firstPartOutput;
                        }
                        else if (settledOutputSaved && !secondPartOutputIsOver)
                        {
                            gainStageInputPartOne = constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo);
                            gainStageInputPartTwo = (2.37 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) + chargConstantThree * Math.Exp(time * chargRootThree));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp((time - timeWhenSettled) * chargRootOne) + chargConstantTwo * Math.Exp((time - timeWhenSettled) * chargRootTwo) + chargConstantThree * Math.Exp((time - timeWhenSettled) * chargRootThree));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;
                            gainStageOutput = gainStageInput * dcGain;
                            secondPartOutput = alpha * gainStageOutput + ((1 - alpha) * outputPrevious);
                            outputPrevious = secondPartOutput;

                            output = secondPartOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo);
                            gainStageInputPartTwo = (2.37 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) + chargConstantThree * Math.Exp(time * chargRootThree));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp((time - timeWhenSettled) * chargRootOne) + chargConstantTwo * Math.Exp((time - timeWhenSettled) * chargRootTwo) + chargConstantThree * Math.Exp((time - timeWhenSettled) * chargRootThree));
                            gainStageInputCausedByVcmStepDown = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp((time - timeAfterSecondPart) * chargRootOne) + chargConstantTwo * Math.Exp((time - timeAfterSecondPart) * chargRootTwo) + chargConstantThree * Math.Exp((time - timeAfterSecondPart) * chargRootThree));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp - gainStageInputCausedByVcmStepDown;
                            gainStageOutput = gainStageInput * dcGain;
                            thirdPartOutput = alpha * gainStageOutput + ((1 - alpha) * outputPrevious);
                            outputPrevious = thirdPartOutput;

                            output = thirdPartOutput;
                        }
                        break;

                    // To eliminate an error if the filter order is above 2
                    // Based on the input value from the GUI, this should not be possible
                    default:
                        output = 1;
                        break;
                }

                // Determine conversion pulse
                if (time >= convstCounter * (1 / trueSamplingFrequency))
                {
                    convst = 1.5f;
                    convstCounter++;
                    oversamplingRatioCounter = 0;
                }
                else
                {
                    convst = 0.5f;
                }

                // Save selected output to simulated output buffer
                // Override a previous buffer if this is not the first instance of an alleged open detect condition
                // Match with oversampling; only calculate as many sampled outputs as needed
                // This is important so the twoMs counter won't count more than 2 samples if oversampling ratio is not 1
                // If oversampling ratio is 1, the number of sampled outputs will be twice the oversamplingRatioCounter amount (save one, drop one)
                if ((convst == 1.5 && !numberOfConversionsFound) || (oversamplingRatioCounter < oversamplingRatio && !numberOfConversionsFound))
                {
                    // If the output is below the first threshold, or the input voltage is negative and the output is above 0 (because of direction)
                    if (((output < firstPartOutputThreshold) && (voltageWhenOpen >= 0)) || ((output > 0) && (voltageWhenOpen <= 0)))
                    {
                        if (secondPartOutputIsOver)
                        {
                            checkDirectionCounter++; // End count for open detect release
                        }

                        if (settledOutput)
                        {
                            waitOneConversion++; // Wait one conversion for settling to save useful output
                        }

                        // If the two outputs (current and last) are within a certain range
                        // count the number of these occurrences
                        // else reset the counter
                        // this is used to determine whether an input is settled
                        if (!settledOutput)
                        {
                            // The check is one-sided: a sample counts as settled when it has not
                            // dropped more than the tolerance below the previous sample. Any
                            // larger drop resets the run.
                            if (output > lastSampledOutput - outputSettledTolerance)
                                samplesWithinToleranceRange++;
                            else
                                samplesWithinToleranceRange = 0;
                        }

                        // If there are more tolerance range occurrences than the open detect register
                        // declare the input settled, else it's not settled
                        if (samplesWithinToleranceRange >= openDetectRegister)
                        {
                            settledOutput = true;
                        }
                        else
                        {
                            settledOutput = false;
                        }

                        // Save the settled output and its time if needed
                        if (settledOutput && !settledOutputSaved)
                        {
                            // waitOneConversion only grows while the output is already marked
                            // settled, so the settled value is captured one kept sample after
                            // settling is first seen.
                            if (waitOneConversion >= 1)  // Wait one conversion before declaring the settled output
                            {
                                timeWhenSettled = time;
                                outputWhenSettled = output;
                                settledOutputSaved = true;
                            }
                        }

                        // If the output is settled, is not over yet and the settled output is saved,
                        // check when the second output exceeds the VCM threshold
                        if (settledOutput && !secondPartOutputIsOver && settledOutputSaved)
                        {
                            // The step is recognized when the input-referred output rises more
                            // than 20 LSB (about 1.34 mV) above the settled value. It must do so
                            // on two kept samples before the phase is considered over.
                            if (output / dcGain > outputWhenSettled / dcGain + 20 * lsb)
                            {
                                secondPartOutputCounter++; // Start count for open detect release

                                // Wait one conversion after crossing the threshold
                                if (secondPartOutputCounter >= 2)
                                {
                                    secondPartOutputIsOver = true;
                                    outputAfterSecondPart = output;
                                    timeAfterSecondPart = time;
                                    outputs.CommonModeStepMaximum = output / dcGain;
                                }
                            }
                        }

                        // Detection requires two kept samples after the step, and a sample that
                        // has returned to within the tolerance of the settled value.
                        if (checkDirectionCounter >= 2)
                        {
                            if (output <= outputWhenSettled + outputSettledTolerance) // Second is an offset for sure
                            {
                                if (secondPartOutputIsOver)
                                {
                                    openDetectFlag = true; // Open detect should be released if both the first step of the VCM
                                    // is over and the second part of the output is going back to settled output value
                                    // (or is in tolerance distance)

                                    // Find the number of conversions it took for an open detect to release
                                    // Though if it has been found, do not update it
                                    // If results are aggregated, the resulting open detect will be the slowest one
                                    if (openDetectFlag && !numberOfConversionsFound)
                                    {
                                        numberOfConversions = convstCounter;
                                        timeToError = time;
                                        pointsToError = i;
                                        numberOfConversionsFound = true;
                                    }
                                }
                            }
                        }

                        lastSampledOutput = output;
                    }

                    // Increase oversampling ratio counter so we correctly sample the output
                    // instead of sampling all of outputs from the loop iteration when CONVST pulse falls
                    oversamplingRatioCounter++;
                }

                // Save data from the simulation for CSV export or diagram
                outputs.InputSignal.Add(new Tuple<double, double>(time, output / dcGain));

                // Only level changes are recorded, so the CONVST and detect traces are step lists.
                // They are padded with a final point after the loop.
                if (outputs.Convst.Count != 0)
                {
                    if (convst != outputs.Convst.LastOrDefault().Item2)
                    {
                        outputs.Convst.Add(new Tuple<double, double>(time, convst));

                        if (openDetectFlag && convst == 1.5)
                            convstForDiagram++;
                    }
                }
                else
                {
                    outputs.Convst.Add(new Tuple<double, double>(time, convst));
                }

                if (openDetectFlag)
                {
                    if (outputs.DetectSignal.Count != 0)
                    {
                        // The detect trace is drawn at 4 when open detect has been released and at
                        // 3 otherwise.
                        if (outputs.DetectSignal.LastOrDefault().Item2 != 4)
                        {
                            outputs.DetectSignal.Add(new Tuple<double, double>(time, 4));
                        }
                    }
                    else
                    {
                        outputs.DetectSignal.Add(new Tuple<double, double>(time, 4));
                    }
                }
                else
                {
                    if (outputs.DetectSignal.Count != 0)
                    {
                        if (outputs.DetectSignal.LastOrDefault().Item2 != 3)
                        {
                            outputs.DetectSignal.Add(new Tuple<double, double>(time, 3));
                        }
                    }
                    else
                    {
                        outputs.DetectSignal.Add(new Tuple<double, double>(time, 3));
                    }
                }

                outputs.TimeToError = timeToError;
                // The count is reported one less than the CONVST counter, which is incremented on
                // the edge that started the current conversion. A count of zero means no
                // detection.
                if (numberOfConversions > 0)
                    outputs.ConversionsToError = numberOfConversions - 1;
                else
                    outputs.ConversionsToError = 0;

                // Increment simulation time by time step (simulation time is twice as quick as ADC sampling, due to save one, drop one idea)
                time += timeStep;
            }

            // Pad the outputs so the resulting diagram looks continous
            outputs.DetectSignal.Add(new Tuple<double, double>(outputs.InputSignal.Last().Item1, outputs.DetectSignal.Last().Item2));
            outputs.Convst.Add(new Tuple<double, double>(outputs.InputSignal.Last().Item1, outputs.Convst.Last().Item2));

            // The failure message depends on how far the sequence got: not settled, settled but no
            // step seen, or step seen but no return to the settled value.
            if (!openDetectFlag)
            {
                if (!settledOutput)
                    outputs.StatusMessage = "The input voltage did not settle within the calculated range." + Environment.NewLine +
                        "The RC constant of the external components is probably too large.";
                else if (settledOutput && !secondPartOutputIsOver)
                    outputs.StatusMessage = "Open Detect could not detect a break in connection based on current settings." + Environment.NewLine + 
                        "Try one or more of following to fix this:" + Environment.NewLine +
                        "- increase Open Detect Register value" + Environment.NewLine +
                        "- lower the size of external RC components" + Environment.NewLine +
                        "- decrease Oversampling Ratio" + Environment.NewLine + 
                        "- decrease the Sampling Frequency";
                else
                    outputs.StatusMessage = "After the common mode voltage step, the input did not settle within expected limits.";
            }
        }

        // Determine the RC constant of the RC circuit
        // The product of resistance and capacitance generates an RC constant
        // From it, we can extract the time it needs for the input signal to settle
        private double timeConstantOfAnalogFilter(int filterOrder, double r1, double r2, double c1, double c2, double pulldownResistor)
        {
            double timeConstantRc;

            switch (filterOrder)
            {
                case 0:
                    timeConstantRc = 0;
                    break;
                case 1:
                    timeConstantRc = c1 * (2 * r1 + pulldownResistor);
                    break;
                case 2:
                    timeConstantRc = 0;
                    break;
                default:
                    timeConstantRc = 0;
                    break;

            }

            return timeConstantRc;
        }

        // Find in the datasheet how much time does the input signal need to settle for each input range
        private double timeConstantOfPgaFeedbackLoop(double inputRange)
        {
            double timeConstant;

            // Any range other than 2.5 V or 5 V falls through to the 10 V constant.
            if (inputRange == 2.5)
            {
                timeConstant = 0.000013644891693672181;
            }
            else if (inputRange == 5)
            {
                timeConstant = 0.000010552886847726064;
            }
            else
            {
                timeConstant = 0.000006890991406933716;
            }

            return timeConstant;
        }
        
        /// <summary>
        /// This is the input step, as a fraction of the common-mode change, seen through the
        /// divider of the pulldown resistor, the external resistors and the internal impedances.
        /// Any range other than 2.5 V or 5 V uses the 10 V impedance.
        /// </summary>
        private double determinePgaVoltageStepWhenVcmChanged(int filterOrder, double inputRange, double r1, double r2, double c1, double c2, double pulldownResistor)
        {
            double voltageStep;

            double lowerImpedance = 4750000;
            double higherImpedance;

            if (inputRange == 2.5)
                higherImpedance = 8064000;
            else if (inputRange == 5)
                higherImpedance = 4032000;
            else
                higherImpedance = 2016000; // For input range 10V (default case)

            switch (filterOrder)
            {
                case 0:
                    double numeratorOrderZeroPartOne = pulldownResistor * higherImpedance;
                    double denominatorOrderZeroPartOne = pulldownResistor + lowerImpedance;
                    double denominatorOrderZeroPartTwo = lowerImpedance + higherImpedance;
                    double denominatorOrderZeroPartThree = (pulldownResistor + lowerImpedance + higherImpedance) * lowerImpedance;

                    double numeratorOrderZero = numeratorOrderZeroPartOne;
                    double denominatorOrderZero = denominatorOrderZeroPartOne * denominatorOrderZeroPartTwo + denominatorOrderZeroPartThree;

                    voltageStep = 2 * numeratorOrderZero / denominatorOrderZero;
                    break;

                case 1:
                    double denominatorOrderOnePartOne = 2 * Math.Pow(lowerImpedance, 2);
                    double denominatorOrderOnePartTwo = (2 * lowerImpedance + 2 * r1 + pulldownResistor) * higherImpedance;
                    double denominatorOrderOnePartThree = 2 * lowerImpedance * (2 * r1 + pulldownResistor);
                    double denominatorOrderOnePartFour = 2 * Math.Pow(r1, 2);
                    double denominatorOrderOnePartFive = 2 * r1 * pulldownResistor;

                    double numeratorOrderOne = 2 * higherImpedance * pulldownResistor;
                    double denominatorOrderOne = denominatorOrderOnePartOne + denominatorOrderOnePartTwo + denominatorOrderOnePartThree + denominatorOrderOnePartFour + denominatorOrderOnePartFive;

                    voltageStep = numeratorOrderOne / denominatorOrderOne;
                    break;

                case 2:
                    double numeratorOrderTwoPartOne = (pulldownResistor + r2 + r1 + lowerImpedance) * (higherImpedance + lowerImpedance + r1 + r2);
                    double numeratorOrderTwoPartTwo = (r1 + r2 + lowerImpedance) * (pulldownResistor + r1 + r2 + lowerImpedance + higherImpedance);

                    double denominatorOrderTwoPartOne = (pulldownResistor + r2 + r1 + lowerImpedance) * (higherImpedance + lowerImpedance + r1 + r2);
                    double denominatorOrderTwoPartTwo = (r1 + r2 + lowerImpedance) * (pulldownResistor + r1 + r2 + lowerImpedance + higherImpedance);

                    double numeratorOrderTwo = numeratorOrderTwoPartOne - numeratorOrderTwoPartTwo;
                    double denominatorOrderTwo = denominatorOrderTwoPartOne + denominatorOrderTwoPartTwo;

                    voltageStep = 2 * numeratorOrderTwo / denominatorOrderTwo;
                    break;

                default:
                    voltageStep = 0;
                    break;
            }

                return voltageStep;
        }

        /// <summary>
        /// The inputRange parameter is not used: the conversion is always codes / 32768 × 4.4 V.
        /// For example, 350 codes gives about 0.047 V.
        /// </summary>
        private double registerValueToVoltage(double inputRange, double registerValue)
        {
            double voltage = registerValue / Math.Pow(2, 15) * 4.4;
            return voltage;
        }

        /// <summary>
        /// The gain is the ratio of the top to the bottom resistor. For example, at 10 V it is
        /// 2016000 / 4750000, about 0.424. Unknown ranges return 0, which makes every output /
        /// dcGain division in the loop infinite or NaN.
        /// </summary>
        private double determineDcGainOfFeedbackLoop(double inputRange)
        {
            double dcGain;
            double resistorTop;

            if (inputRange == 2.5)
                resistorTop = 8064000;
            else if (inputRange == 5)
                resistorTop = 4032000;
            else if (inputRange == 10)
                resistorTop = 2016000;
            else
            {
                dcGain = 0;
                return dcGain;
            }

            double resistorBottom = 4750000;

            dcGain = resistorTop / resistorBottom;

            return dcGain;
        }

        // Determine the time step value (for Simulink model consistency)
        private double determineTimeStepValue(double samplingFrequency)
        {
            double timeStep;

            double setlingTime3 = settlingTime * 3;
            double samplingFrequencyOsr;

            if (input.OsClockExternal)
                samplingFrequencyOsr = input.CnvstFrequency / oversamplingRatio;
            else
                samplingFrequencyOsr = input.CnvstFrequency;

            double temp;

            if (oversamplingRatio == 1)
                temp = 5 / samplingFrequencyOsr + 2 * openDetectRegister / samplingFrequencyOsr;
            else if (oversamplingRatio < 16)
                temp = 5 / samplingFrequencyOsr + 1.7 * openDetectRegister * 1 / samplingFrequencyOsr * 1 / oversamplingRatio;
            else if (oversamplingRatio < 64)
                temp = 5 / samplingFrequencyOsr + 1.5 * openDetectRegister * 1 / samplingFrequencyOsr * 1 / oversamplingRatio;
            else if (oversamplingRatio < 128)
                temp = 5 / samplingFrequencyOsr + 1.2 * openDetectRegister * 1 / samplingFrequencyOsr * 1 / oversamplingRatio;
            else
                temp = 3 / samplingFrequencyOsr + 0.9 * openDetectRegister * 1 / samplingFrequencyOsr * 1 / oversamplingRatio;

            double temp2 = setlingTime3 + temp;

            timeStep = temp2 / 10000;

            return timeStep;
        }

    }
}

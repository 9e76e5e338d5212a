/*
 * Models a converter input that starts at the configured open-circuit voltage and decays through
 * the gain stage and an optional RC filter, over a fixed run of 10000 equal time steps, and finds
 * whether and when open detection would flag it. Calculate drives the work. Setup copies the
 * configuration into fields and derives the time step, time constants, gain, step amplitude and
 * thresholds. CalculateOpenDetect then steps the model, samples it on CONVST pulses and runs a
 * settle, rise and return state machine. All working values are fields, so one instance serves one
 * calculation at a time.
 */
namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Ad760x.Afm.DataTransferObjects;
    using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
    using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;

    /// <summary>
    /// Calculate is the only public entry point; every other member builds or reads state for it.
    /// </summary>
    internal class OpenDetectAd7606C_16 : IOpenDetect
    {
        /// <summary>
        /// Held only during Calculate; Setup, determineTimeStepValue and
        /// timeConstantOfPgaFeedbackLoop read it.
        /// </summary>
        private ConfigInputs input;
        /// <summary>
        /// Recreated on each Calculate call; Setup allocates its three series and the loop fills
        /// them.
        /// </summary>
        private OpenDetectOutputs outputs;
        private string mode;
        private double inputRange;
        private double settlingTime;
        private int oversamplingRatio;
        private int filterOrder;
        private double samplingFrequency;
        /// <summary>
        /// Spacing of CONVST pulses: with an external oversampling clock the CONVST frequency is
        /// divided by the oversampling ratio, e.g. 800 kHz with ratio 8 gives 100 kHz.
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
        /// Length of one simulated step; the 10000 loop steps together cover the window computed in
        /// determineTimeStepValue.
        /// </summary>
        private double timeStep;
        private double internalTimeStep;
        /// <summary>
        /// Only filter order 1 gives this a nonzero value, and only that order reads it.
        /// </summary>
        private double timeConstantRC;
        /// <summary>
        /// Decay constant for filter order 0, and the constant inside alpha for the smoothing used
        /// by orders 1 and 2.
        /// </summary>
        private double timeConstantPga;
        /// <summary>
        /// Starts at exactly 0 and grows by timeStep each pass, so the time == 0 tests match only
        /// the first pass.
        /// </summary>
        private double time;
        /// <summary>
        /// Amplitude factor that scales the charge term and both the step-up and step-down terms.
        /// </summary>
        private double pgaVoltageStepWhenVcmChanged;
        private double dcGain;
        /// <summary>
        /// Coefficient of the smoothing y = alpha*x + (1 - alpha)*y_prev; e.g. a 5.5e-8 s step with
        /// the 7.238e-7 s constant gives about 0.071.
        /// </summary>
        private double alpha;
        /// <summary>
        /// For a non-negative open voltage, samples are evaluated only while the output is below
        /// this: 350 / 32768 * 4.4 ≈ 0.0470.
        /// </summary>
        private double firstPartOutputThreshold;
        /// <summary>
        /// 10 / 32768 * 4.4 ≈ 0.00134; the drop allowed between evaluated samples that still counts
        /// as settled, and the margin for the final return test.
        /// </summary>
        private double outputSettledTolerance;
        /// <summary>
        /// Number of CONVST pulses begun; pulse n starts on the first step with time &gt;= n /
        /// trueSamplingFrequency.
        /// </summary>
        private int convstCounter;
        /// <summary>
        /// Evaluated steps since the last pulse; reset to 0 on each pulse, so each conversion
        /// evaluates oversamplingRatio consecutive steps.
        /// </summary>
        private int oversamplingRatioCounter;
        /// <summary>
        /// State of the smoothing; it carries across all three phases, so the output has no jump
        /// when a phase changes.
        /// </summary>
        private double outputPrevious;
        /// <summary>
        /// Set once enough evaluated samples stop falling; never cleared within a run.
        /// </summary>
        private bool settledOutput;
        /// <summary>
        /// Follows settledOutput by one evaluated sample and switches the model into its step-up
        /// phase.
        /// </summary>
        private bool settledOutputSaved;
        /// <summary>
        /// Both stored when settling is saved; the step-up term counts time from timeWhenSettled,
        /// and the rise and return tests compare against outputWhenSettled.
        /// </summary>
        private double outputWhenSettled;
        private double timeWhenSettled;
        /// <summary>
        /// Counts samples more than 20 LSB above the settled level; it is never reset, so the
        /// second such sample confirms the rise even if the two are not consecutive.
        /// </summary>
        private double secondPartOutputCounter;
        /// <summary>
        /// Once true, the model adds the subtracted step-down term, which counts time from
        /// timeAfterSecondPart.
        /// </summary>
        private bool secondPartOutputIsOver;
        private double outputAfterSecondPart;
        private double timeAfterSecondPart;
        /// <summary>
        /// Evaluated samples after the rise was confirmed; the return test waits for at least two.
        /// </summary>
        private double checkDirectionCounter;
        /// <summary>
        /// Incremented before the settling test, so saving the settled point happens on the sample
        /// after the one that first reached the settled count.
        /// </summary>
        private double waitOneConversion;
        private bool openDetectFlag;
        /// <summary>
        /// Once true, the whole sampling block is skipped, so the detection values freeze at the
        /// first detection.
        /// </summary>
        private bool numberOfConversionsFound;
        private int numberOfConversions;
        private double timeToError;
        private int pointsToError;

        /// <summary>
        /// Both start at 0 and grow toward the same scaled amplitude with the active constant; one
        /// is added from timeWhenSettled, the other subtracted from timeAfterSecondPart, so long
        /// after both they cancel.
        /// </summary>
        private double gainStageInputCausedByVcmStepUp;
        private double gainStageInputCausedByVcmStepDown;

        // Declare variables for Gain Stage calculations.
        private double convst;
        /// <summary>
        /// 4.4 / 65536 ≈ 6.71e-5; 20 of these ≈ 0.00134, the same size as outputSettledTolerance.
        /// </summary>
        private double lsb;
        /// <summary>
        /// Gain-stage output modeled for the current step; the series stores it divided by dcGain.
        /// </summary>
        private double output;
        private double firstPartOutput;
        private double secondPartOutput;
        private double thirdPartOutput;
        /// <summary>
        /// Run length of evaluated samples that stayed within tolerance of the previous one;
        /// compared with the register value.
        /// </summary>
        private int samplesWithinToleranceRange = 0;

        // Declare variables for 2-nd order filter only.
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
        /// <summary>
        /// The gain-stage output is the input times dcGain, taken before any smoothing.
        /// </summary>
        private double gainStageInputPartOne;
        private double gainStageInputPartTwo;
        private double gainStageInput;
        private double gainStageOutput;

        /// <summary>
        /// Reference for the settling test; starts at voltageWhenOpen, not scaled by dcGain.
        /// </summary>
        private double lastSampledOutput;

        /// <summary>
        /// Valid is set whatever the simulation found; a missing detection is reported through
        /// StatusMessage instead.
        /// </summary>
        public OpenDetectOutputs Calculate(ConfigInputs _configInputs, double _settlingTime)
        {
            this.input = _configInputs;
            this.settlingTime = _settlingTime;
            this.outputs = new OpenDetectOutputs();

            this.Setup();
            this.CalculateOpenDetect();

            this.outputs.Valid = true;
            // After this, the helpers that read this.input can no longer run outside Calculate.
            this.input = null;

            return this.outputs;
        }

        /// <summary>
        /// Resets every flag and counter left by an earlier run and derives the constants the loop
        /// reads, so it must run before CalculateOpenDetect.
        /// </summary>
        private void Setup()
        {
            this.inputRange = this.input.InputRange;
            this.oversamplingRatio = this.input.OversamplingRatio;
            this.filterOrder = this.input.FilterOrder;
            this.samplingFrequency = this.input.CnvstFrequency; // CONVST FREQUENCY, THIS ONE WE SET MANUALLY. MAKE SURE THAT SAMPLING FREQUENCY IS LOWER THAN INTERNAL SAMPLING FREQUENCY.
            if (this.input.OsClockExternal == true)
			{
                this.trueSamplingFrequency = this.input.CnvstFrequency / this.oversamplingRatio;
			}
            else
			{
                this.trueSamplingFrequency = this.input.CnvstFrequency;
			}
            
            this.internalSamplingFrequency = 1000000; // INTERNAL SAMPLING FREQUENCY. THIS ONE IS automaticaly SET IN REGISTER.
            this.r1 = this.input.ResistorR1;
            this.r2 = this.input.ResistorR2;
            this.c1 = this.input.CapacitorC1;
            this.c2 = this.input.CapacitorC2;
            this.pulldownResistor = this.input.OpenDetectPulldownResistor;
            this.openDetectRegister = this.input.OpenDetectRegister;
            this.voltageWhenOpen = this.input.VoltageWhenOpen;

            if (this.oversamplingRatio == 1)
            {
                this.freqForTimeStep = this.samplingFrequency;
            }
            else
            {
                this.freqForTimeStep = this.internalSamplingFrequency;
            }

            // Derived once here and used by the rise test in the loop.
            this.lsb = 4.4 / Math.Pow(2, 16);
            this.time = 0;
            this.samplesWithinToleranceRange = 0;
            // Seeding with voltageWhenOpen makes the first settling comparison relative to the
            // starting level.
            this.lastSampledOutput = this.voltageWhenOpen;
            this.convstCounter = 0;
            this.oversamplingRatioCounter = 0;
            this.outputPrevious = 0;
            this.settledOutput = false;
            this.settledOutputSaved = false;
            this.outputWhenSettled = 0;
            this.timeWhenSettled = 0;
            this.secondPartOutputCounter = 0;
            this.secondPartOutputIsOver = false;
            this.outputAfterSecondPart = 0;
            this.timeAfterSecondPart = 0;
            this.checkDirectionCounter = 0;
            this.waitOneConversion = 0;
            this.openDetectFlag = false;
            this.numberOfConversionsFound = false;
            this.numberOfConversions = 0;
            this.timeToError = 0;
            this.pointsToError = 0;

            // determineTimeStepValue reads settlingTime, oversamplingRatio and openDetectRegister,
            // so all three must be set before this call.
            this.timeStep = this.determineTimeStepValue(this.freqForTimeStep);
            this.internalTimeStep = 1 / this.internalSamplingFrequency;

            this.timeConstantRC = this.timeConstantOfAnalogFilter(this.filterOrder, this.r1, this.r2, this.c1, this.c2, this.pulldownResistor);
            this.timeConstantPga = this.timeConstantOfPgaFeedbackLoop(this.inputRange);

            this.pgaVoltageStepWhenVcmChanged = this.determinePgaVoltageStepWhenVcmChanged(this.filterOrder, this.inputRange, this.r1, this.r2, this.c1, this.c2, this.pulldownResistor);
            this.dcGain = this.determineDcGainOfFeedbackLoop(this.inputRange);
            // Depends on timeStep and timeConstantPga, so both must be computed first.
            this.alpha = this.timeStep / (this.timeStep + this.timeConstantPga);
            // The result depends only on the register count, so these two values are the same for
            // every input range.
            this.firstPartOutputThreshold = this.registerValueToVoltage(this.inputRange, 350); 
            this.outputSettledTolerance = this.registerValueToVoltage(this.inputRange, 10);

            // Below are special variables for 2-nd order filter. This is because it has two time constants.
            this.substitutionOne = (this.r1 + this.pulldownResistor) * (this.c1 + this.c2);
            this.substitutionTwo = (this.r1 + this.pulldownResistor) * (this.c1 * this.r2);
            this.substitutionThree = -1 * this.c2 * this.r2;
            // Roots of a·s² + b·s + 1 = 0 with a = substitutionTwo·c2 and b = substitutionOne −
            // substitutionThree; writing x = (r1+pulldown)·c1, y = r2·c2, z = (r1+pulldown)·c2,
            // the discriminant (x+y+z)² − 4xy ≥ (x−y)² ≥ 0, so non-negative components give real,
            // negative roots. Only order 2 reads these values.
            this.rootSquareRoot = Math.Sqrt(Math.Pow(this.substitutionOne - this.substitutionThree, 2) - (4 * this.substitutionTwo * this.c2));
            this.rootOne = ((-1 * (this.substitutionOne - this.substitutionThree)) + this.rootSquareRoot) / (2 * this.substitutionTwo * this.c2);
            this.rootTwo = ((-1 * (this.substitutionOne - this.substitutionThree)) - this.rootSquareRoot) / (2 * this.substitutionTwo * this.c2);
            // Since 2·a·root + b equals ±sqrt(discriminant), constantOne + constantTwo reduces to
            // exactly voltageWhenOpen and the starting slope is 0, so the decay starts at the open
            // voltage.
            this.constantOneNumerator = (this.rootOne * this.voltageWhenOpen * this.substitutionTwo * this.c2) - (this.voltageWhenOpen * (this.substitutionThree - this.substitutionOne));
            this.constantOneDenumerator = (2 * this.rootOne * this.substitutionTwo * this.c2) + (this.substitutionOne - this.substitutionThree);
            this.constantOne = this.constantOneNumerator / this.constantOneDenumerator;
            this.constantTwoNumerator = (this.rootTwo * this.voltageWhenOpen * this.substitutionTwo * this.c2) - (this.voltageWhenOpen * (this.substitutionThree - this.substitutionOne));
            this.constantTwoDenumerator = (2 * this.rootTwo * this.substitutionTwo * this.c2) + (this.substitutionOne - this.substitutionThree);
            this.constantTwo = this.constantTwoNumerator / this.constantTwoDenumerator;

            // Below are some special variables for 2-nd order filter. This is because it has two time constants and for Vcm step-change problem we need also one free charge time constant and special equation.
            this.chargSubstitutionOne = 4 * this.r1 * this.r2 * this.c1 * this.c2;
            // A = chargSubstitutionOne and B = chargSubstitutionTwo form A·s² + B·s + 1; its
            // discriminant is non-negative by the same (x−y)² argument as above.
            this.chargSubstitutionTwo = 2 * this.r1 * this.c1 + 2 * this.r1 * this.c2 + 2 * this.r2 * this.c2;
            this.chargRootSquareRoot = Math.Sqrt(Math.Pow(this.chargSubstitutionTwo, 2) - 4 * this.chargSubstitutionOne);
            this.chargRootOne = ((-1 * this.chargSubstitutionTwo) + this.chargRootSquareRoot) / (2 * this.chargSubstitutionOne);
            this.chargRootTwo = ((-1 * this.chargSubstitutionTwo) - this.chargRootSquareRoot) / (2 * this.chargSubstitutionOne);
            this.chargRootThree = 0;
            // Each constant is 1 / (3A·r² + 2B·r + 1), the derivative of A·s³ + B·s² + s at a
            // root, which gives the partial-fraction coefficients of a step through 1/(A·s² + B·s
            // + 1).
            this.chargConstantOne = (1 / ((Math.Pow(this.chargRootOne, 2) * 3 * this.chargSubstitutionOne) + (2 * this.chargRootOne * this.chargSubstitutionTwo) + 1));
            this.chargConstantTwo = (1 / ((Math.Pow(this.chargRootTwo, 2) * 3 * this.chargSubstitutionOne) + (2 * this.chargRootTwo * this.chargSubstitutionTwo) + 1));
            // The zero root gives 1 here, the final value; the three terms add to 0 at time 0 and
            // approach 1, the same 0-to-1 shape as (1 − e^(−t/τ)) in orders 0 and 1.
            this.chargConstantThree = (1 / ((Math.Pow(this.chargRootThree, 2) * 3 * this.chargSubstitutionOne) + (2 * this.chargRootThree * this.chargSubstitutionTwo) + 1));

            // Fresh lists on each run, so a returned result is not changed by later calls.
            this.outputs.InputSignal = new List<Tuple<double, double>>();
            this.outputs.Convst = new List<Tuple<double, double>>();
            this.outputs.DetectSignal = new List<Tuple<double, double>>();
        }

        /// <summary>
        /// Each pass computes the output for the current phase, marks CONVST pulses, runs the
        /// detection state machine on evaluated steps and appends to the series. The phases run in
        /// a fixed order (settling, step-up, step-down), and their flags only move forward within a
        /// run.
        /// </summary>
        private void CalculateOpenDetect()
        {
            int y = 0;

            // determineTimeStepValue divides its window by the same 10000, so the two counts must
            // change together.
            for (int i = 0; i < 10000; i++)
            {
                // Calculate first output AFTER CORRECT amount of Conversion Cycles
                switch (this.filterOrder)
                {
                    // No external filter: the input decays with the gain stage's own constant and
                    // the output is not smoothed.
                    case 0:
                        if (this.settledOutputSaved == false)
						{
                            // Open voltage decaying to 0 plus a charge toward the scaled step
                            // amplitude; at time 0 the input is exactly voltageWhenOpen.
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantPga);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantPga));

                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo;
                            this.gainStageOutput = this.dcGain * this.gainStageInput;
                            this.outputPrevious = this.gainStageOutput;
                            this.output = this.gainStageOutput;
                        }
                        else if (this.settledOutputSaved == true && this.secondPartOutputIsOver == false)
						{
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantPga);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantPga));

                            // Counts from timeWhenSettled, so the term is 0 when the settled point
                            // is saved and grows with the same constant.
                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeWhenSettled) / this.timeConstantPga)); 

                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;
                            this.outputPrevious = this.gainStageOutput;
                            this.output = this.gainStageOutput;
                        }
                        else
                        {
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantPga);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantPga));

                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeWhenSettled) / this.timeConstantPga));
                            // Same amplitude and constant as the step-up term but counted from
                            // timeAfterSecondPart and subtracted below.
                            this.gainStageInputCausedByVcmStepDown = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeAfterSecondPart) / this.timeConstantPga));

                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp - this.gainStageInputCausedByVcmStepDown;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;
                            this.outputPrevious = this.gainStageOutput;
                            this.output = this.gainStageOutput;
                        }
                        break;
                    // First-order RC filter: the exponentials use timeConstantRC, then the
                    // gain-stage output passes through the alpha smoothing.
                    case 1:
                        if (this.settledOutputSaved == false)
						{
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantRC);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantRC));

                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;

                            // On the first pass the smoothing state is seeded with the open
                            // voltage times the gain instead of rising from 0.
                            if (this.time == 0)
                            {
                                this.firstPartOutput = this.voltageWhenOpen * this.dcGain;
                                this.outputPrevious = this.firstPartOutput;
                            }
                            else
                            {
                                this.firstPartOutput = (this.alpha * this.gainStageOutput) + ((1 - this.alpha) * this.outputPrevious);
                                this.outputPrevious = this.firstPartOutput;
                            }

                            this.output = this.firstPartOutput;
                        }
                        else if (this.settledOutputSaved == true && this.secondPartOutputIsOver == false)
						{
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantRC);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantRC));

                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeWhenSettled) / this.timeConstantRC)); 

                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;

                            // outputPrevious still holds the last first-phase value, so the
                            // smoothing goes on without a reset.
                            this.secondPartOutput = (this.alpha * this.gainStageOutput) + ((1 - this.alpha) * this.outputPrevious);
                            this.outputPrevious = this.secondPartOutput;

                            this.output = this.secondPartOutput;
                        }
                        else
                        {
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantRC);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantRC));

                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeWhenSettled) / this.timeConstantRC));
                            this.gainStageInputCausedByVcmStepDown = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeAfterSecondPart) / this.timeConstantRC));

                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp - this.gainStageInputCausedByVcmStepDown;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;

                            this.thirdPartOutput = (this.alpha * this.gainStageOutput) + ((1 - this.alpha) * this.outputPrevious);
                            this.outputPrevious = this.thirdPartOutput;

                            this.output = this.thirdPartOutput;
                        }
                        break;
                    // Second-order filter: the decay uses the two roots and constants from Setup;
                    // the charge, step-up and step-down terms use the three-term step response
                    // that rises from 0 to 1.
                    case 2:
                        if (this.settledOutputSaved == false)
						{
                            this.gainStageInputPartOne = this.constantOne * Math.Exp(this.time * this.rootOne) + this.constantTwo * Math.Exp(this.time * this.rootTwo);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * ((this.chargConstantOne * Math.Exp(this.time * this.chargRootOne) + this.chargConstantTwo * Math.Exp(this.time * this.chargRootTwo) + this.chargConstantThree * Math.Exp(this.time * this.chargRootThree)));

                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo;
                            this.gainStageOutput = this.dcGain * this.gainStageInput;

                            if (this.time == 0)
                            {
                                this.firstPartOutput = this.voltageWhenOpen * this.dcGain;
                                this.outputPrevious = this.firstPartOutput;
                            }
                            else
                            {
                                this.firstPartOutput = (this.alpha * this.gainStageOutput) + ((1 - this.alpha) * this.outputPrevious);
                                this.outputPrevious = this.firstPartOutput;
                            }

                            this.output = this.firstPartOutput;
                        }
                        else if (this.settledOutputSaved == true && this.secondPartOutputIsOver == false)
						{
                            this.gainStageInputPartOne = this.constantOne * Math.Exp(this.time * this.rootOne) + this.constantTwo * Math.Exp(this.time * this.rootTwo);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * ((this.chargConstantOne * Math.Exp(this.time * this.chargRootOne) + this.chargConstantTwo * Math.Exp(this.time * this.chargRootTwo) + this.chargConstantThree * Math.Exp(this.time * this.chargRootThree)));

                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * ((this.chargConstantOne * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootOne) + this.chargConstantTwo * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootTwo) + this.chargConstantThree * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootThree))); 

                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;

                            this.secondPartOutput = (this.alpha * this.gainStageOutput) + ((1 - this.alpha) * this.outputPrevious);
                            this.outputPrevious = this.secondPartOutput;

                            this.output = this.secondPartOutput;
                        }
                        else
                        {
                            this.gainStageInputPartOne = this.constantOne * Math.Exp(this.time * this.rootOne) + this.constantTwo * Math.Exp(this.time * this.rootTwo);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * ((this.chargConstantOne * Math.Exp(this.time * this.chargRootOne) + this.chargConstantTwo * Math.Exp(this.time * this.chargRootTwo) + this.chargConstantThree * Math.Exp(this.time * this.chargRootThree)));

                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * ((this.chargConstantOne * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootOne) + this.chargConstantTwo * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootTwo) + this.chargConstantThree * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootThree))); 
                            this.gainStageInputCausedByVcmStepDown = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * ((this.chargConstantOne * Math.Exp((this.time - this.timeAfterSecondPart) * this.chargRootOne) + this.chargConstantTwo * Math.Exp((this.time - this.timeAfterSecondPart) * this.chargRootTwo) + this.chargConstantThree * Math.Exp((this.time - this.timeAfterSecondPart) * this.chargRootThree))); 

                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp - this.gainStageInputCausedByVcmStepDown; 
                            this.gainStageOutput = this.gainStageInput * this.dcGain;

                            this.thirdPartOutput = (this.alpha * this.gainStageOutput) + ((1 - this.alpha) * this.outputPrevious);
                            this.outputPrevious = this.thirdPartOutput;

                            this.output = this.thirdPartOutput;
                        }
                        break;
                    default:
                        // Any other filter order gives a constant output of 1.
                        this.output = 1;
                        break;
                }

                // Special Conversion Cycle STOPPING section. NOTICE: this is used when checking for OpenDetect.
                if (this.time >= (this.convstCounter * (1 / this.trueSamplingFrequency)))
                {
                    this.convst = 1.5;
                    this.convstCounter++;
                    this.oversamplingRatioCounter = 0;
                }
                else
                {
                    this.convst = 0.5;
                }

                // && binds tighter than ||, so this reads: (pulse step or still inside the
                // oversampling window) and no detection yet; with ratio 4 the pulse step and the
                // next three are evaluated.
                if (this.convst == 1.5 && this.numberOfConversionsFound == false || this.oversamplingRatioCounter < this.oversamplingRatio && this.numberOfConversionsFound == false)
                {
                    //-Variables-//
                    // First part output check. Before OpenDetect settles.
                    if (this.output < this.firstPartOutputThreshold && this.voltageWhenOpen >= 0 || this.output > 0 && this.voltageWhenOpen <= 0)
                    {
                        // Counted before the rise test, so the sample that confirms the rise is
                        // not one of the two the return test needs.
                        if(this.secondPartOutputIsOver == true)
						{
                            this.checkDirectionCounter++;
						}

                        if(this.settledOutput == true)
						{
                            this.waitOneConversion++;
						}

                        // Check settley of OpenDetect signal. If it rises no more, than settling occured.
                        if(this.settledOutput == false)
						{
                            // A drop larger than the tolerance restarts the run; e.g. with
                            // register value 3, three samples in a row within tolerance set
                            // settledOutput. A register value of 0 settles on the first sample.
                            if(this.output > (this.lastSampledOutput - this.outputSettledTolerance))
							{
                                this.samplesWithinToleranceRange = this.samplesWithinToleranceRange + 1;
							}
                            else
							{
                                this.samplesWithinToleranceRange = 0;
							}

                            if(this.samplesWithinToleranceRange >= this.openDetectRegister)
							{
                                this.settledOutput = true;
							}
                            else
							{
                                this.settledOutput = false;
							}
						}

                        // Save time when signal settles.
                        if(this.settledOutput == true && this.settledOutputSaved == false && this.waitOneConversion >= 1)
						{
                            this.timeWhenSettled = this.time;
                            this.outputWhenSettled = this.output; 
                            this.settledOutputSaved = true;
						}

                        if(this.settledOutput == true && this.secondPartOutputIsOver == false && this.settledOutputSaved == true)
						{
                            // Check if Vcm step-down occured
                            if(this.output / this.dcGain > (this.outputWhenSettled / this.dcGain) + (this.lsb * 20))
							{
                                this.secondPartOutputCounter++;

                                if(this.secondPartOutputCounter >= 2)
								{
                                    this.secondPartOutputIsOver = true;
                                    this.outputAfterSecondPart = this.output;
                                    this.timeAfterSecondPart = this.time;

                                    // Stored on the same input-referred scale as InputSignal.
                                    this.outputs.CommonModeStepMaximum = this.output / this.dcGain;
								}
							}
						}

                        // Check signal level direction after the step.
                        if (this.checkDirectionCounter >= 2)
						{
                            // Detection: at least two samples after the rise, the raw output is
                            // back within outputSettledTolerance above the settled level.
                            if(this.output <= this.outputWhenSettled + this.outputSettledTolerance && this.secondPartOutputIsOver == true)
							{
                                this.openDetectFlag = true;

                                if(this.openDetectFlag == true && this.numberOfConversionsFound == false)
								{
                                    // The pulse count includes the conversion in progress;
                                    // pointsToError is the loop index of the detecting step.
                                    this.numberOfConversions = this.convstCounter;
                                    this.timeToError = this.time;
                                    this.pointsToError = i;
                                    this.numberOfConversionsFound = true;
								}
							}
						}

                        // Updated only for samples that passed the threshold test, so settling
                        // compares consecutive evaluated samples, not consecutive steps.
                        this.lastSampledOutput = this.output;
                    }

                    //-Conversion Cycle stopper-//
                    this.oversamplingRatioCounter++;
                }

                //-Create series-//
                this.outputs.InputSignal.Add(new Tuple<double, double>(this.time, this.output / this.dcGain));
                // InputSignal gets a point on every step; Convst keeps its first point and then
                // only the points where the level changes, which gives a step plot.
                if (this.outputs.Convst.Count != 0)
                {
                    if (this.convst != this.outputs.Convst.LastOrDefault().Item2) // Vcm must not be included for Reference check, since it will result in wrong calculation.
                    {
                        this.outputs.Convst.Add(new Tuple<double, double>(this.time, this.convst));
                        if (this.openDetectFlag == true && this.convst == 1.5)
                        {
                            y++;
                        }
                    }
                }
                else
                {
                    this.outputs.Convst.Add(new Tuple<double, double>(this.time, this.convst));
                }

                // Same change-only scheme: level 3 before detection and 4 from the detecting step
                // on. The flag never clears, so this series gets at most two points here.
                if (this.openDetectFlag == true)
                {
                    if (this.outputs.DetectSignal.Count != 0)
                    {
                        if (4 != this.outputs.DetectSignal.LastOrDefault().Item2)
                        {
                            this.outputs.DetectSignal.Add(new Tuple<double, double>(this.time, 4));
                        }
                    }
                    else
                    {
                        this.outputs.DetectSignal.Add(new Tuple<double, double>(this.time, 4));
                    }
                }
                else
                {
                    if (this.outputs.DetectSignal.Count != 0)
                    {
                        if (3 != this.outputs.DetectSignal.LastOrDefault().Item2)
                        {
                            this.outputs.DetectSignal.Add(new Tuple<double, double>(this.time, 3));
                        }
                    }
                    else
                    {
                        this.outputs.DetectSignal.Add(new Tuple<double, double>(this.time, 3));
                    }
                }

                // Written on every pass, so the outputs hold the last pass's values, which stop
                // changing once detection freezes the fields.
                this.outputs.TimeToError = this.timeToError;

                // E.g. detection during the fifth pulse leaves numberOfConversions at 5 and
                // reports 4; with no detection it stays 0.
                if (this.numberOfConversions > 0)
                {
                    this.outputs.ConversionsToError = this.numberOfConversions - 1;
                }
                else
                {
                    this.outputs.ConversionsToError = 0;
                }

                this.time = this.time + this.timeStep;
            } // Here ends Entire first for loop.

            // Closes both step series at the last simulated time with their final level, so they
            // span the same window as InputSignal. Each series got a point on the first pass, so
            // Last() has an element.
            this.outputs.DetectSignal.Add(new Tuple<double, double>(this.outputs.InputSignal.Last().Item1, this.outputs.DetectSignal.Last().Item2));
            this.outputs.Convst.Add(new Tuple<double, double>(this.outputs.InputSignal.Last().Item1, this.outputs.Convst.Last().Item2));

            // The message depends on how far the state machine got: no settling, settled but no
            // confirmed rise, or rise confirmed but no return.
            if (this.openDetectFlag == false)
            {
                if(this.settledOutput == false)
				{
                    this.outputs.StatusMessage = "The input voltage did not settle within the calculated range." + Environment.NewLine + "The RC constant of the external components is probably too large.";
				}
                else if(this.settledOutput == true && this.secondPartOutputIsOver == false)
				{
                    this.outputs.StatusMessage = "Open Detect could not detect a break in connection based on current settings." + Environment.NewLine + "Try one or more of following to fix this:" + Environment.NewLine + "- increase Open Detect Register value" + Environment.NewLine + "- lower the size of external RC components" + Environment.NewLine + "- decrease Oversampling Ratio" + Environment.NewLine + "- decrease the Sampling Frequency";
				}
                else
				{
                    this.outputs.StatusMessage = "After the common mode voltage step, the input did not settle within expected limits.";
				}
            }
        }

        /// <summary>
        /// Only order 1 gets a nonzero constant, c1·(2·r1 + pulldown); e.g. 1 nF with 1 kΩ and 20
        /// kΩ gives 22 µs.
        /// </summary>
        private double timeConstantOfAnalogFilter(int filterOrder, double r1, double r2, double c1, double c2, double pulldownResistor)
        {
            double result;

            switch (filterOrder)
            {
                case 0:
                    result = 0;
                    break;
                case 1:
                    result = c1 * (2 * r1 + pulldownResistor);
                    break;
                case 2:
                    result = 0;
                    break;
                default:
                    result = 0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Picks one of two fixed constants by the low-bandwidth flag; it reads this.input, so it
        /// only works while Calculate holds the configuration.
        /// </summary>
        private double timeConstantOfPgaFeedbackLoop(double inputRange)
        {
            double result;

            if (this.input.BandwidthModeLow == true)
            {
                result = 0.000006315683104284559;
            }
            else
            {
                result = 0.0000007237984944991314;
            }

            return result;
        }

        /// <summary>
        /// Gives the step amplitude factor as a ratio of the pull-down, the filter resistors and a
        /// feedback resistance chosen by input range. Any range not listed, 12.5 included, uses 392
        /// kΩ.
        /// </summary>
        private double determinePgaVoltageStepWhenVcmChanged(int filterOrder, double inputRange, double r1, double r2, double c1, double c2, double pulldownResistor)
        {
            double result;
            double inputResistance = 1120000;

            double feedbackResistance;

            // Ranges are matched exactly as doubles, so a configured value must equal a listed
            // number.
            if (inputRange == 2.5)
            {
                feedbackResistance = 2016000;
            }
            else if (inputRange == 5)
            {
                feedbackResistance = 1008000;
            }
            else if (inputRange == 6.25)
            {
                feedbackResistance = 784400;
            }
            else if (inputRange == 10)
            {
                feedbackResistance = 504000;
            }
            else
            {
                feedbackResistance = 392000;
            }

            switch (filterOrder)
            {
                // E.g. range 10 with a 20 kΩ pull-down: 2·20000·504000 / (1.14e6·1.624e6 +
                // 1.644e6·1.12e6) ≈ 0.00546.
                case 0:
                    // Correct Transfer Function
                    double ss11 = pulldownResistor * feedbackResistance;
                    double ss12 = pulldownResistor + inputResistance;
                    double ss13 = inputResistance + feedbackResistance;
                    double ss14 = (pulldownResistor + inputResistance + feedbackResistance) * inputResistance;

                    double S4 = ss11;
                    double S3 = ss12 * ss13 + ss14;
                    result = 2 * S4 / S3;
                    break;
                case 1:
                    // With r1 = 0 this denominator reduces to the order-0 one, so both orders
                    // agree when the filter resistor is zero.
                    double sf22 = 2 * Math.Pow(inputResistance, 2);
                    double sf23 = (2 * inputResistance + 2 * r1 + pulldownResistor) * feedbackResistance;
                    double sf24 = 2 * inputResistance * (2 * r1 + pulldownResistor);
                    double sf25 = 2 * Math.Pow(r1, 2);
                    double sf26 = 2 * r1 * pulldownResistor;

                    // Correct Transfer Function
                    double S32 = sf22 + sf23 + sf24 + sf25 + sf26;
                    double S42 = 2 * feedbackResistance * pulldownResistor;
                    result = S42 / S32;
                    break;
                case 2:
                    // S3 and S4 here are the variables declared in the order-0 section, since a C#
                    // switch block is one scope. With r1 = r2 = 0 the numerator reduces to
                    // pulldown·feedback and the result matches order 0.
                    double tf31 = pulldownResistor + r2 + r1 + inputResistance;
                    double tf32 = feedbackResistance + inputResistance + r1 + r2;
                    double tf33 = r1 + r2 + inputResistance;
                    double tf34 = pulldownResistor + r1 + r2 + inputResistance + feedbackResistance;

                    // Correct Transfer Function
                    S3 = tf31 * tf32 - tf33 * tf34;
                    S4 = tf31 * tf32 + tf33 * tf34;
                    result = 2 * S3 / S4;
                    break;
                default:
                    // A result of 0 makes the charge, step-up and step-down terms vanish.
                    result = 0;
                    break;
            }

            return result;
        }

        private double registerValueToVoltage(double inputRange, double registerValue)
        {
            return (registerValue / (Math.Pow(2, 15)) * 4.4);
        }

        /// <summary>
        /// Feedback over input resistance; e.g. range 10 gives 504000 / 1120000 = 0.45, and range
        /// 2.5 gives 1.8. Any unlisted range returns 0, unlike the 392 kΩ used by
        /// determinePgaVoltageStepWhenVcmChanged.
        /// </summary>
        private double determineDcGainOfFeedbackLoop(double inputRange)
        {
            double result;
            double inputResistance = 1120000;
            double feedbackResistance;

            if (inputRange == 2.5)
            {
                feedbackResistance = 2016000;
            }
            else if (inputRange == 5)
            {
                feedbackResistance = 1008000;
            }
            else if (inputRange == 6.25)
            {
                feedbackResistance = 784400;
            }
            else if (inputRange == 10)
            {
                feedbackResistance = 504000;
            }
            else if (inputRange == 12.5)
            {
                feedbackResistance = 392000;
            }
            else
            {
                return 0;
            }

            result = feedbackResistance / inputResistance;

            return result;
        }
 
        /// <summary>
        /// The simulated window is three settling times plus some CONVST periods; that count grows
        /// with the register value and shrinks as the oversampling ratio rises. The window is then
        /// split into the 10000 loop steps. fs is worked out the same way as trueSamplingFrequency.
        /// </summary>
        private double determineTimeStepValue(double samplingFrequency)
        {
            double result;
            double x1 = this.settlingTime * 3;
            double x2;
            double fs;

            if (this.input.OsClockExternal == true)
			{
                fs = this.input.CnvstFrequency / this.oversamplingRatio;
			}
            else
			{
                fs = this.input.CnvstFrequency;
			}

            if (this.oversamplingRatio == 1)
            {
                // E.g. 100 kHz, ratio 1, register 10, settling time 0.1 ms: 5e-5 + 2e-4 + 3e-4 =
                // 5.5e-4 s, so each step is 5.5e-8 s.
                x2 = (5 / fs) + (2 * this.openDetectRegister / fs);		
            }
            else if (this.oversamplingRatio < 16)
            {
                x2 = (5 / fs) + (1.7 * this.openDetectRegister * (1 / fs) * (1.0 / this.oversamplingRatio));
            }
            else if (this.oversamplingRatio < 64)
            {
                x2 = (5 / fs) + (1.5 * this.openDetectRegister * (1 / fs) * (1.0 / this.oversamplingRatio));
            }
            else if (this.oversamplingRatio < 128)
            {
                x2 = (5 / fs) + (1.2 * this.openDetectRegister * (1 / fs) * (1.0 / this.oversamplingRatio));
            }
            else
            {
                // From ratio 128 up the fixed part drops to 3 periods and the register factor to
                // 0.9.
                x2 = (3 / fs) + (0.9 * this.openDetectRegister * (1 / fs) * (1.0 / this.oversamplingRatio));
            }

            result = x1 + x2;
            result = result / 10000;

            return result;
        }
    }
}

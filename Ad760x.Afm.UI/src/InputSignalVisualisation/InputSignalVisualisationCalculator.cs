using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.CommonTypes;

namespace Ad760x.Afm.UI.InputSignalVisualisation
{
    /// <summary>
    /// This Class contains the calculations required to estimate the data required to plot Input Signal Sine Waves 
    /// This is an aid to viewing differential input voltages available to the AD7960 within the 'configuration space'.
    /// To estimate the differential input voltage range for signal A or B it creates two sine waves scaled by the Vref voltage.
    /// </summary>
    public class InputSignalVisualisationCalculator
    {
        /// <summary>
        /// Holds the last inputs passed to Calculate; each call overwrites it.
        /// </summary>
        private DataTransferObjects.UserInputs input; //Local copy of User Inputs passed to this class
        private InputSignalVisualisationOutputs output = null; //Local copy of outputs which will be passed to the GUI updater

        /// <summary>
        /// Primary Method for this class.
        /// This calculates AD7960 Diff or unipolar Input Signal Voltages for plotting 'Sine Waves'
        /// </summary>
        /// <param name="_userInputs">All user Inputs:  User Selections, File Inputs etc.</param>
        public InputSignalVisualisationOutputs Calculate(DataTransferObjects.UserInputs _userInputs)
        {

            //Local copy of inputs and outputs for use in this file
            input = _userInputs;
            // A new output object is made on every call, so lists returned by an earlier call are
            // not changed by a later one.
            output = new InputSignalVisualisationOutputs();

            // Every branch adds exactly one point to each list per iteration, so all six lists end
            // with 500 values and share the same index for the same i.
            output.SineWaveVinpA = new List<double>();
            output.SineWaveVinmA = new List<double>();
            output.SineWaveVinpB = new List<double>();
            output.SineWaveVinmB = new List<double>();
            output.SineWaveDiffA = new List<double>();
            output.SineWaveDiffB = new List<double>();

            double VdiffA = 0; //Temp Variable used to create "SineWave" internally each loop
            double VdiffB = 0; //Temp Variable used to create "SineWave" internally each loop

            // diff, yp and ym are assigned here because C# requires ref arguments to be definitely
            // assigned before the call.
            double unipolar;
            double vspan;
            double vcmb;
            double diff=0;
            double yp=0;
            double ym=0;

            // Generate 500 points to give us a smooth sin curve.
            for (int i = -250; i < 250; i++)
            {

                //Estimate Diff Values for Signal A
                if (input.ConfigA.InputRangeType == RangeType.SEB || input.ConfigA.InputRangeType == RangeType.SEU)
                {
                    // i runs from -250 to 249, so PI*i/250 covers one full period from -PI to just
                    // below PI. The peak is at i = 125.
                    VdiffA = input.ConfigA.VinpAmp * Math.Sin(Math.PI * i / 250.0); //Calculate current "SINEWAVE" value
                    output.SineWaveDiffA.Add(VdiffA + input.ConfigA.VinpOffset - input.ConfigA.VinmOffset); //Store Difference value
                    output.SineWaveVinpA.Add(VdiffA + input.ConfigA.VinpOffset); //Store current "Sine Wave" value
                    output.SineWaveVinmA.Add(input.ConfigA.VinmOffset); //Vin- takes no AC amplitude
                }
                else if (input.ConfigA.InputRangeType == RangeType.ARB || input.ConfigA.InputRangeType == RangeType.ARB_UN)
                {
                    // Example: Vcc 15 and Vee -15 give vcmb 0 and vspan 23.6.
                    vcmb = (input.ConfigA.SupplyVcc + input.ConfigA.SupplyVee) / 2;
                    vspan = input.ConfigA.SupplyVcc - input.ConfigA.SupplyVee - 6.4;
                    // unipolar is 1 or 0. ArbWaveforms uses it both as a flag and as a number in its
                    // formulas.
                    unipolar = input.ConfigA.InputRangeType == RangeType.ARB_UN ? 1 : 0;
                    ArbWaveforms(i, unipolar, input.ConfigA.InputRange, vspan, vcmb, ref diff, ref yp, ref ym); //Store current "Sine Wave" value
                    output.SineWaveDiffA.Add(diff);
                    output.SineWaveVinpA.Add(yp);
                    output.SineWaveVinmA.Add(ym);
                }
                else
                {
                    // Each input takes half the amplitude with opposite sign, so Vinp - Vinm peaks
                    // at VdiffAmp. Example: VdiffAmp 10 and common mode 2.5 give Vinp peak 7.5,
                    // Vinm -2.5 and Diff 10.
                    VdiffA = (input.ConfigA.VdiffAmp / 2) * Math.Sin(Math.PI * i / 250.0); //Calculate current "SINEWAVE" value
                    output.SineWaveDiffA.Add(2 * VdiffA); //Store Difference value
                    output.SineWaveVinpA.Add(VdiffA + input.ConfigA.VdiffCommonMode); //Store current "Sine Wave" value
                    output.SineWaveVinmA.Add((-1 * VdiffA) + input.ConfigA.VdiffCommonMode); //Store 'inverse' of "Sine Wave" value
                }


                //Estimate Diff Values for Signal B
                if (input.ConfigB.InputRangeType == RangeType.SEB || input.ConfigB.InputRangeType == RangeType.SEU)
                {
                    // Same three cases as channel A, using ConfigB.
                    VdiffB = input.ConfigB.VinpAmp * Math.Sin(Math.PI * i / 250.0); //Calculate current "SINEWAVE" value
                    output.SineWaveDiffB.Add(VdiffB + input.ConfigB.VinpOffset - input.ConfigB.VinmOffset); //Store Difference value
                    output.SineWaveVinpB.Add(VdiffB + input.ConfigB.VinpOffset); //Store current "Sine Wave" value
                    output.SineWaveVinmB.Add(input.ConfigB.VinmOffset); //Vin- takes no AC amplitude
                }
                else if (input.ConfigB.InputRangeType == RangeType.ARB || input.ConfigB.InputRangeType == RangeType.ARB_UN)
                {
                    vcmb = (input.ConfigB.SupplyVcc + input.ConfigB.SupplyVee) / 2;
                    vspan = input.ConfigB.SupplyVcc - input.ConfigB.SupplyVee - 6.4;

                    unipolar = input.ConfigB.InputRangeType == RangeType.ARB_UN ? 1 : 0;

                    ArbWaveforms(i, unipolar, input.ConfigB.InputRange, vspan, vcmb, ref diff, ref yp, ref ym); //Store current "Sine Wave" value
                    output.SineWaveDiffB.Add(diff);
                    output.SineWaveVinpB.Add(yp);
                    output.SineWaveVinmB.Add(ym);
                }
                else
                {
                    VdiffB = (input.ConfigB.VdiffAmp / 2) * Math.Sin(Math.PI * i / 250.0); //Calculate current "SINEWAVE" value
                    output.SineWaveDiffB.Add(2 * VdiffB); //Store Difference value
                    output.SineWaveVinpB.Add(VdiffB + input.ConfigB.VdiffCommonMode); //Store current "Sine Wave" value
                    output.SineWaveVinmB.Add((-1 * VdiffB) + input.ConfigB.VdiffCommonMode); //Store 'inverse' of "Sine Wave" value
                }
            }

            //Set Valid flag to indicate calcs successfully completed
            output.Valid = true;

            //Pass output class back to caller
            return output;
        }

        /// <summary>
        /// Computes one point of an arbitrary-range waveform and returns it through the ref
        /// arguments. The common mode sweeps away from vcmRails while the differential swing
        /// shrinks. i is expected to be in -250..249.
        /// </summary>
        public void ArbWaveforms(int i, double unipolar, double Range, double vdmRails, double vcmRails, ref double diff, ref double yp, ref double ym)
        {
            double period = 1.5;
            // 2*PI*1.5, so F*i/250 spans three sine cycles over the 500 points.
            double F = 2 * Math.PI * period;
            // Unipolar halves both limits because V then reaches 2*Vpk. Example: vdmRails 23.6 and
            // Range 10 give Vpk 5 for unipolar and 10 for bipolar.
            double Vpk = unipolar == 1 ? Math.Min(vdmRails / (1 + unipolar), Range / 2) : Math.Min(vdmRails / (1 + unipolar), Range);
            // With unipolar = 1 this becomes Vpk*(cos+1), which stays between 0 and 2*Vpk.
            double V = Vpk * (Math.Sin(F * i / 250 + unipolar * Math.PI / 2) + unipolar);
            double incl = 0.6 - 0.1 * unipolar;
            double vd = vdmRails / 2;
            double vcm;
            // The offset is negative for i < 0 and positive otherwise. It reaches vd near i =
            // +/-167.
            if (unipolar == 1)
                vcm = i < 0 ? vd / 2 * (1 - Math.Cos(F * incl * i / 250)) * (-1) + vcmRails : vd / 2 * (( 1 - Math.Cos(F*incl*i/250)))+ vcmRails;
            else
            {
                // Common mode is held at vcmRails for i in -42..41. Its offset then reaches vd
                // near i = +/-181.
                if (i < -42)
                    vcm = vd / 2 * (1 - Math.Cos(F * incl * (i + 42) / 250)) * (-1) + vcmRails;
                else if (i >= -42 && i <42)
                    vcm = vcmRails; 
                else
                    vcm = vd / 2 * (1 - Math.Cos(F * incl * (i - 42) / 250)) + vcmRails;
            }
            // The factor stays between 0 and 1, reaching 0 where the offset equals vd. A vd of
            // zero gives 0/0, so the points become NaN.
            V *= 1 - Math.Abs((vcm - vcmRails) / vd);
            yp = vcm + V / 2;
            ym = vcm - V / 2;
            // Always equal to V.
            diff = (yp - ym);
        }
    }
}

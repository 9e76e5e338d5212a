using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Common;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation
{
    /// <summary>
    /// The supply currents are averaged over one sample period, weighting the converting and idle
    /// parts of the frame by their durations.
    /// </summary>
    internal class IddAd7606: IIdd
    {
        // Input Variables
        private ConfigInputs input;
        private IddOutputs output;

        /// <summary>
        /// Carries out the measurement of the IDD 
        /// </summary>
        /// <param name="_configInputs"></param>
        /// <param name="_conversionTime"></param>
        public IddOutputs Calculate(ConfigInputs _configInputs, double _conversionTime)
        {
            // Set Inputs to the ones arriving from the Front End
            input = _configInputs;

            // empty result class init
            output = new IddOutputs();

            // 0.0210 (mA)RMS: Ivdd analog consumption when converting.
            // 0.0160 (mA)RMS: Ivdd analog consumption during the remaining frame. Active drivers consumption is not
            //                  taken into account in Ivdd.
            double frameRate;
            // With an external oversampling clock, CNVST runs at OversamplingRatio times the
            // output rate, so the frame rate is divided by the ratio.
            if (input.OsClockExternal)
                frameRate = (input.CnvstFrequency / input.OversamplingRatio);
            else
                frameRate = (input.CnvstFrequency);
            // This is negative when the conversion time is longer than the frame, which then
            // lowers Ivdd below the converting current.
            double remainingFrame = (1/frameRate - _conversionTime);

            // Example: at a 100 kHz frame (10 µs) with a 4 µs conversion, Ivdd = (0.021·4 +
            // 0.016·6)/10 = 0.018 mA.
            output.Ivdd = (0.0210 * _conversionTime + 0.0160 * remainingFrame) / (1 / frameRate);

            // Ivio draws current only while converting; the remaining-frame term is weighted by
            // zero.
            output.Ivio = (0.000775 * _conversionTime + 0.0 * remainingFrame) / (1 / frameRate);
            
            
            // Set Validity flag
            output.Valid = true;
            
            // clear inputs
            input = null;

            return output;
        }
    }
}

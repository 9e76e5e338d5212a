/*
 * Holds the plotted voltages for signals A and B and a completion flag; Calculate fills all six
 * lists with 500 points each and only then sets Valid to true.
 */
using System;
using System.Collections.Generic;

namespace Ad760x.Afm.UI.InputSignalVisualisation
{
    public class InputSignalVisualisationOutputs
    {

        //Is Output valid - were the Calcs completed?
        public Boolean Valid { get; internal set; }

        //List of Calculated Sine Wave Values to display
        public List<double> SineWaveVinpA { get; internal set; }
        public List<double> SineWaveVinmA { get; internal set; }
        public List<double> SineWaveVinpB { get; internal set; }
        public List<double> SineWaveVinmB { get; internal set; }
        public List<double> SineWaveDiffA { get; internal set; }
        public List<double> SineWaveDiffB { get; internal set; }




        /// <summary>
        /// Until Calculate replaces them, Valid is false and every list is null, so readers must
        /// check Valid before plotting.
        /// </summary>
        public InputSignalVisualisationOutputs()
        {
            Valid = false;
            SineWaveVinpA = null;
            SineWaveVinmA = null;
            SineWaveVinpB = null;
            SineWaveVinmB = null;
        }
    }

}

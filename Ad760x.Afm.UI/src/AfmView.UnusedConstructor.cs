/*
 * Constructor for the main form: it keeps the user inputs and the input signal calculator in
 * fields, then builds the designer controls.
 */
using System.Windows.Forms;
using Ad760x.Afm.CommonEnums;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.RegisterMapUi;
using System.Windows.Forms.DataVisualization.Charting;
using Ad760x.RegisterMapUi.RegDataModel;
using Ad760x.RegisterMapUi.RegUiModel;
using Ad760x.Afm.UI.InputSignalVisualisation;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        public AfmView(UserInputs userInputs, IInputSignalVisualisationCalculator inputSignalVisualisationCalculator)
        {
            _userInputs = userInputs;
            _inputSignalVisualisationCalculator = inputSignalVisualisationCalculator;
            // Fields are assigned first, so any handler run during InitializeComponent already
            // sees them set.
            InitializeComponent();
        }


    }
}

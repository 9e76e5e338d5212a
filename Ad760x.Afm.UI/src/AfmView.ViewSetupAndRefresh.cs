/*
 * Main form's setup and refresh logic for two side-by-side configurations, A and B. The
 * constructor and SetToDefault load default inputs and fill the combo boxes, and
 * RefreshAndCalculate raises RefreshModel then RecalculateModel so the model can run. The model's
 * results come back through RefreshOutputData, which rebuilds the part-dependent combo boxes, and
 * RefreshAndPrint, which marks invalid controls and prints results only when both configurations
 * validate. The suppressEvents flag is raised around these programmatic updates so that handlers
 * checking it, such as TextBoxTryParseDouble, neither parse nor flag errors while the view is
 * being rewritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Ad760x.Afm.UI.InputSignalVisualisation;
using Ad760x.Afm.UI.Properties;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.RegisterMapUi;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : Form, IAfmView
    {
        #region References
        // Instances of classes
        public UserInputs Input { get { return input; } }

        // Events
        public event EventHandler RecalculateModel;
        /// <summary>
        /// RefreshAndCalculate raises this before RecalculateModel; with no subscriber the field is
        /// null and nothing is raised.
        /// </summary>
        public event EventHandler RefreshModel;

        // Register map
        public Panel RegisterMapAPanel { get { return registerMapATabPage; } }

        /// <summary>
        /// Returns the tab page typed as Panel, which works because TabPage derives from Panel.
        /// </summary>
        public Panel RegisterMapBPanel { get { return registerMapBTabPage; } }

        public RegisterMapModule RegisterMapAModule { get; set; }

        public RegisterMapModule RegisterMapBModule { get; set; }
        #endregion

        #region Class member variables
        /// <summary>
        /// True while the view is changing its own controls; TextBoxTryParseDouble returns false
        /// without parsing or touching error state while it is set.
        /// </summary>
        private bool suppressEvents = false;


        /// <summary>
        /// Built once per configuration with the same text, so each configuration's tab can hold
        /// its own label instance.
        /// </summary>
        private Label openDetectDisabledALabel = new Label()
        {
            Text = "Open Detect feature available for following Generics: AD7606B, AD7606C-16 & AD7606C-18 (Ranges SE+-12.5V, SE+-10V, SE+-5V, SE+-2.5V)",
            Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold),
            TextAlign = ContentAlignment.MiddleCenter};

        private Label openDetectDisabledBLabel = new Label()
        {
            Text = "Open Detect feature available for following Generics: AD7606B, AD7606C-16 & AD7606C-18 (Ranges SE+-12.5V, SE+-10V, SE+-5V, SE+-2.5V)",
            Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold),
            TextAlign = ContentAlignment.MiddleCenter
        };
        
        /// <summary>
        /// Configuration A's notice for the SHDR feature; B has an identical copy below.
        /// </summary>
        private Label shdrDisabledALabel = new Label() {
            Text = "Seamless High Dynamic Range (SHDR) feature only available in AD4858 Generic.",
            Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold),
            TextAlign = ContentAlignment.MiddleCenter };

        private Label shdrDisabledBLabel = new Label() {
            Text = "Seamless High Dynamic Range (SHDR) feature only available in AD4858 Generic.",
            Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold),
            TextAlign = ContentAlignment.MiddleCenter };

        /// <summary>
        /// Picks the run button's icon and colour in SetButtonIcon; RefreshAndPrint sets it to OK
        /// only when both configurations validate.
        /// </summary>
        private State state = State.OK;
        /// <summary>
        /// RefreshAndPrint reads only the first entry of this list to decide which tab to bring
        /// forward.
        /// </summary>
        private List<Control> invalidControls = new List<Control>();

        // For CRC stuff
        private bool crcActive = true;
        /// <summary>
        /// Chooses whose validation results drive the CRC labels in ValidateInputs.
        /// </summary>
        private Config crcActiveConfig = Config.ConfigB;
        /// <summary>
        /// Standard numeric format "X4" gives upper-case hex padded to at least four digits, so
        /// 0x2F prints as 002F.
        /// </summary>
        private string crcSerialHexFormatting = "X4";
        private string crcParallelHexFormatting = "X4";
        private int crcSerialLength = 6;
        private int crcParallelLength = 6;

        // For Frequency Response 
        private Point? freqResponsePointPrevPosition = null;
        /// <summary>
        /// Each chart has a nullable previous position and its own tooltip; null means no position
        /// has been recorded yet.
        /// </summary>
        private ToolTip freqResponsePointTooltip = new ToolTip();

        // For Phase Response
        private Point? phaseResponsePointPrevPosition = null;
        private ToolTip phaseResponsePointTooltip = new ToolTip();

        // For Time Domain A
        private Point? timeDomainAPointPrevPosition = null;
        private ToolTip timeDomainAPointTooltip = new ToolTip();

        // For Time Domain B
        private Point? timeDomainBPointPrevPosition = null;
        private ToolTip timeDomainBPointTooltip = new ToolTip();

        // For  Step Response A
        private Point? stepResponseAPointPrevPosition = null;
        private ToolTip stepResponseAPointTooltip = new ToolTip();

        // For Step Response B
        private Point? stepResponseBPointPrevPosition = null;
        private ToolTip stepResponseBPointTooltip = new ToolTip();

        // For SHDR Response A
        private Point? shdrResponseAPointPrevPosition = null;
        private ToolTip shdrResponseAPointTooltip = new ToolTip();

        // For SHDR Response B
        private Point? shdrResponseBPointPrevPosition = null;
        private ToolTip shdrResponseBPointTooltip = new ToolTip();

        // For Input Signal A
        private Point? inputSignalAPointPrevPosition = null;
        private ToolTip inputSignalAPointTooltip = new ToolTip();

        // For Input Signal B
        private Point? inputSignalBPointPrevPosition = null;
        private ToolTip inputSignalBPointTooltip = new ToolTip();

        /// <summary>
        /// Designer container for components; starts null until designer code assigns it.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region Set up the view
        /// <summary>
        /// Keeps the injected inputs and calculator, builds controls, loads defaults and fills
        /// lists, then opens the input-signal, PGA signal and AC results tabs.
        /// </summary>
        public AfmView(UserInputs _userInputs, InputSignalVisualisationCalculator _inputSignalVisualisationCalculator)
        {
            // Raised first so that the many control updates below do not run parsing or error
            // handling; cleared only after the tabs are selected.
            suppressEvents = true;

            input = _userInputs;
            inputSignalVisualisationCalculator = _inputSignalVisualisationCalculator;

            // Initialize all UI elements
            InitializeComponent();
            DefaultInputs();
            GeneralComboBoxes();
            SetTooltips();
            SetupGui();
            SetButtonIcon();

            // UI control
            chartTabControl.SelectedTab = inputSignalSetupTabPage;
            configTabControl.SelectedTab = pgaSignalTabPage;
            resultsTabControl.SelectedTab = ACResultsTabPage;

            suppressEvents = false;
        }

        /// <summary>
        /// Resets the shared inputs in place, then builds a separate defaultInput object instead of
        /// reusing input.
        /// </summary>
        private void DefaultInputs()
        {
            input.SetToDefault();

            defaultInput = new UserInputs();
            // Common defaults are applied first, then each configuration gets a different
            // part-specific default set on top.
            defaultInput.ConfigA.DefaultCommonInGenerics();
            defaultInput.ConfigB.DefaultCommonInGenerics();
            defaultInput.ConfigA.DefaultAD4858();
            defaultInput.ConfigB.DefaultAD7606C_18();
        }

        /// <summary>
        /// Takes the model's results, marks controls by their validation and prints outputs only
        /// when both configurations are fully valid.
        /// </summary>
        public void RefreshAndPrint(ModelOutputs _modelOutputs)
        {
            suppressEvents = true;

            output = _modelOutputs;

            // ValidateInputs reads the new output, so output must be assigned before this call.
            ValidateInputs();
            // Draws the icon from the state left by the previous run; it is drawn again below once
            // state becomes OK.
            SetButtonIcon();
            PrintInputSignalSetup();

            if (output.ConfigA.Validation.AllInputsValid && output.ConfigB.Validation.AllInputsValid)
            {
                // Output printing is skipped whenever either configuration has an invalid input,
                // so old results stay on screen.
                PrintOutputs();
                state = State.OK;
                SetButtonIcon();
            }
            else
            {
                // The invalid branch leaves state unchanged and only moves the user to where the
                // first invalid control lives.
                if (invalidControls.Count > 0)
                {
                    // The tab is selected only when the control sits directly on a TabPage that
                    // belongs to configTabControl; controls nested deeper or on other tab controls
                    // do not switch tabs.
                    if (invalidControls.First().Parent is TabPage)
                        if (configTabControl.TabPages.Contains((TabPage)invalidControls.First().Parent))
                            configTabControl.SelectedTab = (TabPage)invalidControls.First().Parent;

                    // The input-signal charts are matched by name because their parent is not a
                    // config tab; either one brings the input-signal setup tab forward.
                    if (invalidControls.First().Name == ("inputSignalAChart") || invalidControls.First().Name == ("inputSignalBChart"))
                        chartTabControl.SelectedTab = inputSignalSetupTabPage;
                }
            }
            suppressEvents = false;
        }

        /// <summary>
        /// Only swaps in the new output and rebuilds the part-dependent lists; validation and
        /// printing are left to RefreshAndPrint.
        /// </summary>
        public void RefreshOutputData(ModelOutputs _modelOutputs)
        {
            output = _modelOutputs;
            GenericSpecificComboBoxes();
        }

        /// <summary>
        /// Restores defaults and rebuilds the GUI, then asks the model to refresh and recalculate
        /// while suppressEvents is still set.
        /// </summary>
        public void SetToDefault()
        {
            suppressEvents = true;

            DefaultInputs();
            SetupGui();

            // At this point output still holds the last model results, so controls are marked from
            // those until the model runs again.
            ValidateInputs();
            RefreshAndCalculate();

            suppressEvents = false;
        }

        /// <summary>
        /// Raises RefreshModel before RecalculateModel so the model is refreshed ahead of the
        /// calculation; each is skipped when it has no subscriber.
        /// </summary>
        public void RefreshAndCalculate()
        {
            if (RefreshModel != null)
                RefreshModel(this, EventArgs.Empty);

            if (RecalculateModel != null)
                RecalculateModel(this, EventArgs.Empty);
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Any state other than OK or Invalid falls through to the refresh image on a light blue
        /// button.
        /// </summary>
        private void SetButtonIcon()
        {
            if (state == State.OK)
            {
                runModelButton.Image = Resources.ok;
                runModelButton.BackColor = Color.LightGreen;
            }
            else if (state == State.Invalid)
            {
                runModelButton.Image = Resources.invalid;
                runModelButton.BackColor = Color.LightPink;
            }
            else
            {
                runModelButton.Image = Resources.refresh;
                runModelButton.BackColor = Color.LightBlue;
            }

            // The image is placed before the text on every call, whatever the state.
            runModelButton.ImageAlign = ContentAlignment.MiddleRight;
            runModelButton.TextAlign = ContentAlignment.MiddleLeft;
            runModelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        /// <summary>
        /// Fills the lists that do not depend on the selected part; FillComboBox keeps the current
        /// choice when a list is filled again.
        /// </summary>
        private void GeneralComboBoxes()
        {
            FillComboBox(partAComboBox, CommonDictionaries.parts);
            FillComboBox(partBComboBox, CommonDictionaries.parts);

            FillComboBox(rcFilterOrderAComboBox, CommonDictionaries.rcFilterOrder);
            FillComboBox(rcFilterOrderBComboBox, CommonDictionaries.rcFilterOrder);

            FillComboBox(signalTypeAComboBox, CommonDictionaries.arbitraryDiffSe);
            FillComboBox(signalTypeBComboBox, CommonDictionaries.arbitraryDiffSe);

            FillComboBox(numberOfFramesTimeDomainComboBox, CommonDictionaries.timeDomainFrames);
            FillComboBox(numberOfFramesTimingDiagramComboBox, CommonDictionaries.timingDiagramFrames);
            FillComboBox(numberOfFramesStepResponseComboBox, CommonDictionaries.stepResponseFrames);

            FillComboBox(osClockAComboBox, CommonDictionaries.extint);
            FillComboBox(osClockBComboBox, CommonDictionaries.extint);

            FillComboBox(signalTypeAComboBox, CommonDictionaries.arbitraryDiffSe);
            FillComboBox(signalTypeBComboBox, CommonDictionaries.arbitraryDiffSe);

            FillComboBox(histogramXaxisAComboBox, CommonDictionaries.histXaxis);
            FillComboBox(histogramXaxisBComboBox, CommonDictionaries.histXaxis);

            FillComboBox(crcInterfaceComboBox, CommonDictionaries.crcInterface);
            FillComboBox(crcDoutLinesComboBox, CommonDictionaries.crcNumberDout);
            FillComboBox(crcStatusComboBox, CommonDictionaries.onOff);
            FillComboBox(crcPacketComboBox, CommonDictionaries.crcPacket);
            FillComboBox(crcInterfaceCheckComboBox, CommonDictionaries.onOff);
            FillComboBox(crcOversamplingComboBox, CommonDictionaries.onOff);
        }

        /// <summary>
        /// Rebuilds lists whose entries depend on the chosen part and its output dictionaries, then
        /// selects values from the stored inputs.
        /// </summary>
        private void GenericSpecificComboBoxes()
        {
            // Leaves the flag false on exit whatever its value was on entry, so callers that had
            // it set find it cleared afterwards.
            suppressEvents = true;

            FillComboBox(inputRangeAComboBox, output.ConfigA.Dictionaries.InputRange);
            // The list is refilled first, and then the stored range key is assigned as Text, which
            // selects the matching entry.
            inputRangeAComboBox.Text = input.ConfigA.InputRangeKey;
            FillComboBox(inputRangeBComboBox, output.ConfigB.Dictionaries.InputRange);
            inputRangeBComboBox.Text = input.ConfigB.InputRangeKey;

            FillComboBox(osRatioAComboBox, output.ConfigA.Dictionaries.OversamplingRatio);
            FillComboBox(osRatioBComboBox, output.ConfigB.Dictionaries.OversamplingRatio);

            // Passing null as the previous range makes the signal-type list follow the current
            // range alone, and true selects its first entry and writes it to the inputs.
            FillComboBoxASignalType(null, true);
            FillComboBoxBSignalType(null, true);

            if ((input.ConfigA.Part == "AD7606C-16" || input.ConfigA.Part == "AD7606C-18")) {
                // Refilled only when the box does not already hold the two-entry list. The
                // selection is taken from the inputs, so a part change or Default Settings shows
                // the new defaults and the other configuration keeps its choice.
                if (bandwidthModeAComboBox.Items.Count != 2)
                    FillComboBox(bandwidthModeAComboBox, CommonDictionaries.lowHigh);
                // Index 0 of the two-entry list stands for low bandwidth here.
                bandwidthModeAComboBox.SelectedIndex = input.ConfigA.BandwidthModeLow ? 0 : 1;
            } else FillComboBox(bandwidthModeAComboBox, CommonDictionaries.NA);
            
            if ((input.ConfigB.Part == "AD7606C-16" || input.ConfigB.Part == "AD7606C-18")) {
                if (bandwidthModeBComboBox.Items.Count != 2)
                    FillComboBox(bandwidthModeBComboBox, CommonDictionaries.lowHigh);
                bandwidthModeBComboBox.SelectedIndex = input.ConfigB.BandwidthModeLow ? 0 : 1;
            } else FillComboBox(bandwidthModeBComboBox, CommonDictionaries.NA);

            // Parts outside this check get the NA list; FillComboBox disables any list holding one
            // entry or fewer.
            if (input.ConfigA.Part == "AD7606C-16" || input.ConfigA.Part == "AD7606C-18" || input.ConfigA.Part == "AD7606B") {
                if (autostandbyModeAComboBox.Items.Count != 2)
                    FillComboBox(autostandbyModeAComboBox, CommonDictionaries.onOff);
                // Index 1 of the on/off list stands for On, so a true flag selects it.
                autostandbyModeAComboBox.SelectedIndex = input.ConfigA.AutostandbyMode ? 1 : 0;
            } else FillComboBox(autostandbyModeAComboBox, CommonDictionaries.NA);


            if (input.ConfigB.Part == "AD7606C-16" || input.ConfigB.Part == "AD7606C-18" || input.ConfigB.Part == "AD7606B") {
                if (autostandbyModeBComboBox.Items.Count != 2)
                    FillComboBox(autostandbyModeBComboBox, CommonDictionaries.onOff);
                autostandbyModeBComboBox.SelectedIndex = input.ConfigB.AutostandbyMode ? 1 : 0;
            } else FillComboBox(autostandbyModeBComboBox, CommonDictionaries.NA);

            if (input.ConfigA.Part == "AD4858") {
                if (shdrModeAComboBox.Items.Count != 2)
                    FillComboBox(shdrModeAComboBox, CommonDictionaries.onOff);
                // Index 1 of the on/off list is On.
                shdrModeAComboBox.SelectedIndex = input.ConfigA.ShdrModeOn ? 1 : 0;
                if (napModeAComboBox.Items.Count != 2)
                    FillComboBox(napModeAComboBox, CommonDictionaries.onOff);
                napModeAComboBox.SelectedIndex = input.ConfigA.NapMode ? 1 : 0;
            } else {
                FillComboBox(shdrModeAComboBox, CommonDictionaries.NA);
                FillComboBox(napModeAComboBox, CommonDictionaries.NA);
            }

            if (input.ConfigB.Part == "AD4858") {
                if (shdrModeBComboBox.Items.Count != 2)
                    FillComboBox(shdrModeBComboBox, CommonDictionaries.onOff);
                shdrModeBComboBox.SelectedIndex = input.ConfigB.ShdrModeOn ? 1 : 0;
                if (napModeBComboBox.Items.Count != 2)
                    FillComboBox(napModeBComboBox, CommonDictionaries.onOff);
                napModeBComboBox.SelectedIndex = input.ConfigB.NapMode ? 1 : 0;
            } else {
                FillComboBox(shdrModeBComboBox, CommonDictionaries.NA);
                FillComboBox(napModeBComboBox, CommonDictionaries.NA);
            }

            suppressEvents = false;
        }

        /// <summary>
        /// Chooses the signal-type list for configuration A from its part and input range, then
        /// writes the selected key back into input.ConfigA.
        /// </summary>
        private void FillComboBoxASignalType(string inputRangeKeyPrev, bool setDefault) {

            if (input.ConfigA.Part == "AD4858") {
                // With a previous range given, the list is refilled only when the range moves
                // between the "SoftSpan 0" and "SoftSpan ±" families; otherwise the list and
                // selection stay as they are.
                if (inputRangeKeyPrev != null) {
                    if (input.ConfigA.InputRangeKey.Contains("SoftSpan 0") && inputRangeKeyPrev.Contains("SoftSpan ±"))
                        FillComboBox(signalTypeAComboBox, CommonDictionaries.arbitrarySe);
                    else if (input.ConfigA.InputRangeKey.Contains("SoftSpan ±") && inputRangeKeyPrev.Contains("SoftSpan 0"))
                        FillComboBox(signalTypeAComboBox, CommonDictionaries.arbitraryDiffSe);
                } else { 
                    // Without a previous range the list follows the current range: keys with
                    // "SoftSpan 0" get the single-ended arbitrary list, all others the list that
                    // also holds the differential entries.
                    if (input.ConfigA.InputRangeKey.Contains("SoftSpan 0"))
                        FillComboBox(signalTypeAComboBox, CommonDictionaries.arbitrarySe);
                    else
                        FillComboBox(signalTypeAComboBox, CommonDictionaries.arbitraryDiffSe);
                }
            } else if (input.ConfigA.Part == "AD7606" || input.ConfigA.Part == "AD7606B" || input.ConfigA.Part == "AD7608") {
                // These parts always get the single-ended list, whatever the range.
                FillComboBox(signalTypeAComboBox, CommonDictionaries.Se);
            } else {
                // For other parts a range key containing "Diff", or the part named here, selects
                // the differential list; anything else is single-ended.
                if (input.ConfigA.InputRangeKey.Contains("Diff") || input.ConfigA.Part == "AD7609") {
                    FillComboBox(signalTypeAComboBox, CommonDictionaries.Diff);
                } else FillComboBox(signalTypeAComboBox, CommonDictionaries.Se);
            }

            if (setDefault)
                signalTypeAComboBox.SelectedIndex = 0;
            // Writes the displayed choice into the inputs, so the combo box must have a selected
            // item at this point.
            input.ConfigA.SignalTypeKey = ((KeyValuePair<string, double>)signalTypeAComboBox.SelectedItem).Key;
        }

        /// <summary>
        /// Same selection rules as configuration A, applied to configuration B's part, range and
        /// combo box.
        /// </summary>
        private void FillComboBoxBSignalType(string inputRangeKeyPrev, bool setDefault) {

            if (input.ConfigB.Part == "AD4858") {
                // A previous range that stays within one SoftSpan family leaves the list
                // untouched.
                if (inputRangeKeyPrev != null) { 
                    if (input.ConfigB.InputRangeKey.Contains("SoftSpan 0") && inputRangeKeyPrev.Contains("SoftSpan ±")) {
                        FillComboBox(signalTypeBComboBox, CommonDictionaries.arbitrarySe);
                    } else if (input.ConfigB.InputRangeKey.Contains("SoftSpan ±") && inputRangeKeyPrev.Contains("SoftSpan 0")) {
                        FillComboBox(signalTypeBComboBox, CommonDictionaries.arbitraryDiffSe);
                    }
                } else { 
                    if (input.ConfigB.InputRangeKey.Contains("SoftSpan 0")) {
                        FillComboBox(signalTypeBComboBox, CommonDictionaries.arbitrarySe);
                    } else {
                        FillComboBox(signalTypeBComboBox, CommonDictionaries.arbitraryDiffSe);;
                    }
                }
            } else if (input.ConfigB.Part == "AD7606" || input.ConfigB.Part == "AD7606B" || input.ConfigB.Part == "AD7608") {
                FillComboBox(signalTypeBComboBox, CommonDictionaries.Se);
            } else {
                if (input.ConfigB.InputRangeKey.Contains("Diff") || input.ConfigB.Part == "AD7609") {
                    FillComboBox(signalTypeBComboBox, CommonDictionaries.Diff);
                } else FillComboBox(signalTypeBComboBox, CommonDictionaries.Se);
            }

            // Without setDefault the selection left by FillComboBox is kept, which is the old key
            // when it still exists in the new list.
            if (setDefault)
                signalTypeBComboBox.SelectedIndex = 0;
            input.ConfigB.SignalTypeKey = ((KeyValuePair<string, double>)signalTypeBComboBox.SelectedItem).Key;
        }

        /// <summary>
        /// Rebinds the combo box to the dictionary, shows keys and uses values, and tries to keep
        /// the user's previous choice across the refill.
        /// </summary>
        private void FillComboBox(ComboBox _comboBox, Dictionary<string, double> _dictionary)
        {
            bool dictionaryWasFilled = false;
            KeyValuePair<string, double> oldKeyValue = new KeyValuePair<string, double>();

            // A non-null DataSource shows the box was filled before, so its current entry is
            // remembered for restoring after the rebind.
            if (_comboBox.DataSource != null)
            {
                dictionaryWasFilled = true;
                oldKeyValue = (KeyValuePair<string, double>)_comboBox.SelectedItem;
            }

            // Fill dictionary
            _comboBox.DataSource = new BindingSource(_dictionary, null);
            _comboBox.DisplayMember = "Key";
            _comboBox.ValueMember = "Value";

            // A list with one entry, such as an NA placeholder, is shown but disabled so the user
            // cannot pick from it.
            if (_dictionary.Count > 1)
                _comboBox.Enabled = true;
            else
                _comboBox.Enabled = false;

            // On a refill the old entry is selected again when its key is still present; for
            // example, going from a list with "On"/"Off" to one holding only "NA" selects index 0.
            // A first fill skips this step.
            if (dictionaryWasFilled)
                if (_dictionary.ContainsKey(oldKeyValue.Key))
                    _comboBox.SelectedItem = oldKeyValue;
                else
                    _comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Passes each input control with its validation result to ValidateControl, first for
        /// configuration A and then for B, then does the CRC labels for one configuration.
        /// </summary>
        private void ValidateInputs()
        {
            ConfigInputValidation validatedInputs = output.ConfigA.Validation;

            ValidateControl(vddATextBox, validatedInputs.SupplyVdd);
            ValidateControl(vioATextBox, validatedInputs.SupplyVio);
            ValidateControl(vccATextBox, validatedInputs.SupplyVcc);
            ValidateControl(veeATextBox, validatedInputs.SupplyVee);
            ValidateControl(vddh_ATextBox, validatedInputs.SupplyVddh);
            ValidateControl(vddl_ATextBox, validatedInputs.SupplyVddl);
            ValidateControl(cnvstFreqATextBox, validatedInputs.CnvstFrequency);
            ValidateControl(inputFreqATextBox, validatedInputs.InputFrequency);
            ValidateControl(osRatioAComboBox, validatedInputs.OversamplingRatio);
            ValidateControl(inputSignalAChart, validatedInputs.InputSignal);
            ValidateControl(resistorR1ATextBox, validatedInputs.ResistorR1);
            ValidateControl(capacitorC1ATextBox, validatedInputs.CapacitorC1);
            ValidateControl(resistorR2ATextBox, validatedInputs.ResistorR2);
            ValidateControl(capacitorC2ATextBox, validatedInputs.CapacitorC2);
            ValidateControl(phaseValueATextBox, validatedInputs.PhaseDelayValue);
            ValidateControl(offsetValueATextBox, validatedInputs.OffsetErrorValue);
            ValidateControl(gainValueATextBox, validatedInputs.GainErrorValue);
            ValidateControl(osPaddingATextBox, validatedInputs.OversamplingPadding);
            ValidateControl(openDetectPulldownResistorATextBox, validatedInputs.PulldownResistor);
            ValidateControl(openDetectVoltageWhenOpenATextBox, validatedInputs.VoltageWhenOpen);
            ValidateControl(openDetectRegisterATextBox, validatedInputs.OpenDetectRegister);

            // The same variable is reused for B; the CRC block below relies on it being reassigned
            // or kept.
            validatedInputs = output.ConfigB.Validation;
            ValidateControl(vddBTextBox, validatedInputs.SupplyVdd);
            ValidateControl(vioBTextBox, validatedInputs.SupplyVio);
            ValidateControl(vccBTextBox, validatedInputs.SupplyVcc);
            ValidateControl(veeBTextBox, validatedInputs.SupplyVee);
            ValidateControl(vddh_BTextBox, validatedInputs.SupplyVddh);
            ValidateControl(vddl_BTextBox, validatedInputs.SupplyVddl);
            ValidateControl(cnvstFreqBTextBox, validatedInputs.CnvstFrequency);
            ValidateControl(inputFreqBTextBox, validatedInputs.InputFrequency);
            ValidateControl(osRatioBComboBox, validatedInputs.OversamplingRatio);
            ValidateControl(inputSignalBChart, validatedInputs.InputSignal);
            ValidateControl(resistorR1BTextBox, validatedInputs.ResistorR1);
            ValidateControl(capacitorC1BTextBox, validatedInputs.CapacitorC1);
            ValidateControl(resistorR2BTextBox, validatedInputs.ResistorR2);
            ValidateControl(capacitorC2BTextBox, validatedInputs.CapacitorC2);
            ValidateControl(phaseValueBTextBox, validatedInputs.PhaseDelayValue);
            ValidateControl(offsetValueBTextBox, validatedInputs.OffsetErrorValue);
            ValidateControl(gainValueBTextBox, validatedInputs.GainErrorValue);
            ValidateControl(osPaddingBTextBox, validatedInputs.OversamplingPadding);
            ValidateControl(openDetectPulldownResistorBTextBox, validatedInputs.PulldownResistor);
            ValidateControl(openDetectVoltageWhenOpenBTextBox, validatedInputs.VoltageWhenOpen);
            ValidateControl(openDetectRegisterBTextBox, validatedInputs.OpenDetectRegister);

            // If crcActiveConfig is neither value, the variable still holds configuration B's
            // validation from the lines above.
            if (crcActiveConfig == Config.ConfigA) validatedInputs = output.ConfigA.Validation;
            else if (crcActiveConfig == Config.ConfigB) validatedInputs = output.ConfigB.Validation;

            // Crc serial values
            if (validatedInputs != null) {
                // Serial CRC labels in groups: eight-line outputs, per-line over/under-range
                // labels, then four-, two- and one-line outputs.
                ValidateControl(crcSdo0Label, validatedInputs.Crc.Sdo80);
                ValidateControl(crcSdo1Label, validatedInputs.Crc.Sdo81);
                ValidateControl(crcSdo2Label, validatedInputs.Crc.Sdo82);
                ValidateControl(crcSdo3Label, validatedInputs.Crc.Sdo83);
                ValidateControl(crcSdo4Label, validatedInputs.Crc.Sdo84);
                ValidateControl(crcSdo5Label, validatedInputs.Crc.Sdo85);
                ValidateControl(crcSdo6Label, validatedInputs.Crc.Sdo86);
                ValidateControl(crcSdo7Label, validatedInputs.Crc.Sdo87);

                ValidateControl(crc8DoutALabel, validatedInputs.Crc.Sdo8A);
                ValidateControl(crc8DoutBLabel, validatedInputs.Crc.Sdo8B);
                ValidateControl(crc8DoutCLabel, validatedInputs.Crc.Sdo8C);
                ValidateControl(crc8DoutDLabel, validatedInputs.Crc.Sdo8D);
                ValidateControl(crc8DoutELabel, validatedInputs.Crc.Sdo8E);
                ValidateControl(crc8DoutFLabel, validatedInputs.Crc.Sdo8F);
                ValidateControl(crc8DoutGLabel, validatedInputs.Crc.Sdo8G);
                ValidateControl(crc8DoutHLabel, validatedInputs.Crc.Sdo8H);

                ValidateControl(crcSdo0OrUrLabel, validatedInputs.Crc.OrUr0);
                ValidateControl(crcSdo1OrUrLabel, validatedInputs.Crc.OrUr1);
                ValidateControl(crcSdo2OrUrLabel, validatedInputs.Crc.OrUr2);
                ValidateControl(crcSdo3OrUrLabel, validatedInputs.Crc.OrUr3);
                ValidateControl(crcSdo4OrUrLabel, validatedInputs.Crc.OrUr4);
                ValidateControl(crcSdo5OrUrLabel, validatedInputs.Crc.OrUr5);
                ValidateControl(crcSdo6OrUrLabel, validatedInputs.Crc.OrUr6);
                ValidateControl(crcSdo7OrUrLabel, validatedInputs.Crc.OrUr7);

                ValidateControl(crc4DoutALabel, validatedInputs.Crc.Sdo4A);
                ValidateControl(crc4DoutBLabel, validatedInputs.Crc.Sdo4B);
                ValidateControl(crc4DoutCLabel, validatedInputs.Crc.Sdo4C);
                ValidateControl(crc4DoutDLabel, validatedInputs.Crc.Sdo4D);

                ValidateControl(crc2DoutALabel, validatedInputs.Crc.Sdo2A);
                ValidateControl(crc2DoutBLabel, validatedInputs.Crc.Sdo2B);
                ValidateControl(crc1DoutALabel, validatedInputs.Crc.Sdo1A);

                // Crc parallel values
                ValidateControl(crcParallelSdoLabel, validatedInputs.Crc.Parallel);

                ValidateControl(crcRegisterDataLabel, validatedInputs.Crc.RegisterData);
            }

        }


        /// <summary>
        /// Parses a text box as double and sets or clears its error; while suppressEvents is set it
        /// returns false with 0.0 and leaves the error state alone.
        /// </summary>
        private bool TextBoxTryParseDouble(TextBox _textBox, out double _output)
        {
            if (suppressEvents == false)
            {
                double d = 0.0;
                // Double.TryParse uses the current culture, so "1e6" gives 1000000 and true, while
                // "abc" gives false and the error is set.
                if (Double.TryParse(_textBox.Text, out d))
                {
                    _output = d;
                    ClearError(_textBox);
                    return true;
                }
                else
                {
                    // The out value is always assigned, 0.0 on failure, so callers must check the
                    // return before using it.
                    _output = 0.0;
                    SetError(_textBox, "Input a numerical value! Decimal points and scientific notation (such as 1e6) are allowed.");
                    return false;
                }
            }
            else
            {
                _output = 0.0;
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above, except the padding value is passed to SetError when parsing
        /// fails.
        /// </summary>
        private bool TextBoxTryParseDouble(TextBox _textBox, out double _output, Int32 _padding)
        {
            if (suppressEvents == false)
            {
                double d = 0.0;
                if (Double.TryParse(_textBox.Text, out d))
                {
                    _output = d;
                    ClearError(_textBox);
                    return true;
                }
                else
                {
                    _output = 0.0;
                    SetError(_textBox, "Input a numerical value! Decimal points and scientific notation (such as 1e6) are allowed.", _padding);
                    return false;
                }
            }
            else
            {
                // While events are suppressed no error is set or cleared, so a marker from an
                // earlier parse stays visible.
                _output = 0.0;
                return false;
            }
        }
        #endregion
    }
}

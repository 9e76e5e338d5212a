using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;

namespace Ad760x.Afm.UI
{
    /// <summary>
    /// This part of AfmView was designed in the Windows Forms Designer
    /// </summary>
    public partial class AfmView : Form, IAfmView
    {
        // This method is required by the Windows Forms Designer.
        // Do not modify the contents of this method with the code editor.
        // It creates every control and component of the form, suspends the layout of the containers
        // that InitializeComponentPart10 resumes, and then runs the ten designer parts in order.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datasheetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7606ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7606BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7608ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7609ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.evalModelTabPage = new System.Windows.Forms.TabPage();
            this.registerMapATabPage = new System.Windows.Forms.TabPage();
            this.evalModelTLP = new System.Windows.Forms.TableLayoutPanel();
            this.evalModelRightSideTLP = new System.Windows.Forms.TableLayoutPanel();
            this.evalModelLeftSidePanel = new System.Windows.Forms.Panel();
            this.chartTabControl = new System.Windows.Forms.TabControl();
            this.freqResponseTabPage = new System.Windows.Forms.TabPage();
            this.freqResponseChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.phaseDelayTabPage = new System.Windows.Forms.TabPage();
            this.evalModelLeftSideTLP = new System.Windows.Forms.TableLayoutPanel();
            this.configGroupBox = new System.Windows.Forms.GroupBox();
            this.resultsGroupBox = new System.Windows.Forms.GroupBox();
            this.resultsTabControl = new System.Windows.Forms.TabControl();
            this.ACResultsTabPage = new System.Windows.Forms.TabPage();
            this.antiAliasingTabPage = new System.Windows.Forms.TabPage();
            this.configBLabel = new System.Windows.Forms.Label();
            this.configALabel = new System.Windows.Forms.Label();
            this.partAComboBox = new System.Windows.Forms.ComboBox();
            this.partBComboBox = new System.Windows.Forms.ComboBox();
            this.partLabel = new System.Windows.Forms.Label();
            this.timeDomainTabPage = new System.Windows.Forms.TabPage();
            this.timingDiagramTabPage = new System.Windows.Forms.TabPage();
            this.openDetectTabPage = new System.Windows.Forms.TabPage();
            this.histogramTabPage = new System.Windows.Forms.TabPage();
            this.crcTabPage = new System.Windows.Forms.TabPage();
            this.oversamplingEfficiencyBTextBox = new System.Windows.Forms.TextBox();
            this.oversamplingEfficiencyATextBox = new System.Windows.Forms.TextBox();
            this.aaRejectionLabel = new System.Windows.Forms.Label();
            this.oversamplingEfficiencyLabel = new System.Windows.Forms.Label();
            this.aaRejectionATextBox = new System.Windows.Forms.TextBox();
            this.aaRejectionBTextBox = new System.Windows.Forms.TextBox();
            this.finAliasFreqBTextBox = new System.Windows.Forms.TextBox();
            this.finAliasFreqATextBox = new System.Windows.Forms.TextBox();
            this.internalSamplingLabel = new System.Windows.Forms.Label();
            this.finAliasFreqLabel = new System.Windows.Forms.Label();
            this.internalSamplingATextBox = new System.Windows.Forms.TextBox();
            this.internalSamplingBTextBox = new System.Windows.Forms.TextBox();
            this.settlingTimeBTextBox = new System.Windows.Forms.TextBox();
            this.settlingTimeATextBox = new System.Windows.Forms.TextBox();
            this.bandwidthLabel = new System.Windows.Forms.Label();
            this.settlingTimeLabel = new System.Windows.Forms.Label();
            this.bandwidthATextBox = new System.Windows.Forms.TextBox();
            this.bandwidthBTextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayBTextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayATextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayLabel = new System.Windows.Forms.Label();
            this.snrBTextBox = new System.Windows.Forms.TextBox();
            this.snrATextBox = new System.Windows.Forms.TextBox();
            this.resolutionLabel = new System.Windows.Forms.Label();
            this.resolutionATextBox = new System.Windows.Forms.TextBox();
            this.resolutionBTextBox = new System.Windows.Forms.TextBox();
            this.schematicFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.schematicAPictureBox = new System.Windows.Forms.PictureBox();
            this.schematicBPictureBox = new System.Windows.Forms.PictureBox();
            this.calibrationResultsTabPage = new System.Windows.Forms.TabPage();
            this.offsetErrorRegBTextBox = new System.Windows.Forms.TextBox();
            this.offsetErrorRegATextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayRegLabel = new System.Windows.Forms.Label();
            this.offsetErrorRegLabel = new System.Windows.Forms.Label();
            this.phaseDelayRegATextBox = new System.Windows.Forms.TextBox();
            this.phaseDelayRegBTextBox = new System.Windows.Forms.TextBox();
            this.settlingTimeUnitLabel = new System.Windows.Forms.Label();
            this.bandwidthUnitLabel = new System.Windows.Forms.Label();
            this.snrUnitLabel = new System.Windows.Forms.Label();
            this.oversamplingEfficiencyUnitLabel = new System.Windows.Forms.Label();
            this.aaRejectionUnitLabel = new System.Windows.Forms.Label();
            this.finAliasFreqUnitLabel = new System.Windows.Forms.Label();
            this.internalSamplingUnitLabel = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.gainErrorRegBTextBox = new System.Windows.Forms.TextBox();
            this.gainErrorRegATextBox = new System.Windows.Forms.TextBox();
            this.gainErrorRegLabel = new System.Windows.Forms.Label();
            this.phaseResponseChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.stepResponseTabPage = new System.Windows.Forms.TabPage();
            this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.runModelButton = new System.Windows.Forms.Button();
            this.defaultSettingsButton = new System.Windows.Forms.Button();
            this.numberOfFramesTimeDomainComboBox = new System.Windows.Forms.ComboBox();
            this.numberOfFramesTimeDomainLabel = new System.Windows.Forms.Label();
            this.timeDomainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.timeDomainChartA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timeDomainChartB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.numberOfFramesStepResponseComboBox = new System.Windows.Forms.ComboBox();
            this.numberOfFramesStepResponseLabel = new System.Windows.Forms.Label();
            this.stepResponseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.stepResponseChartB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.stepResponseChartA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.histogramChartsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sameAxisHistogramCheckBox = new System.Windows.Forms.CheckBox();
            this.crcTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crcTitleLabel = new System.Windows.Forms.Label();
            this.crcConfigGroupBox = new System.Windows.Forms.GroupBox();
            this.timingDiagramTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.timingDiagramAChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timingDiagramNumberOfFramesLabel = new System.Windows.Forms.Label();
            this.numberOfFramesTimingDiagramComboBox = new System.Windows.Forms.ComboBox();
            this.timingDiagramBChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.openDetectTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectATableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectAChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.openDetectBTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectBChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.openDetectControlsATableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectControlsBTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.openDetectConfigAGroupBox = new System.Windows.Forms.GroupBox();
            this.openDetectResultAGroupBox = new System.Windows.Forms.GroupBox();
            this.openDetectConfigBGroupBox = new System.Windows.Forms.GroupBox();
            this.openDetectResultBGroupBox = new System.Windows.Forms.GroupBox();
            this.openDetectRegisterUnitALabel = new System.Windows.Forms.Label();
            this.openDetectVoltageWhenOpenUnitALabel = new System.Windows.Forms.Label();
            this.openDetectRegisterATextBox = new System.Windows.Forms.TextBox();
            this.openDetectVoltageWhenOpenATextBox = new System.Windows.Forms.TextBox();
            this.openDetectRegisterALabel = new System.Windows.Forms.Label();
            this.openDetectVoltageWhenOpenALabel = new System.Windows.Forms.Label();
            this.openDetectTimeToErrorUnitALabel = new System.Windows.Forms.Label();
            this.openDetectNumberOfConversionsATextBox = new System.Windows.Forms.TextBox();
            this.openDetectTimeToErrorATextBox = new System.Windows.Forms.TextBox();
            this.openDetectNumberOfConversionsALabel = new System.Windows.Forms.Label();
            this.openDetectTimeToErrorALabel = new System.Windows.Forms.Label();
            this.openDetectRegisterUnitBLabel = new System.Windows.Forms.Label();
            this.openDetectVoltageWhenOpenUnitBLabel = new System.Windows.Forms.Label();
            this.openDetectRegisterBTextBox = new System.Windows.Forms.TextBox();
            this.openDetectVoltageWhenOpenBTextBox = new System.Windows.Forms.TextBox();
            this.openDetectVoltageWhenOpenBLabel = new System.Windows.Forms.Label();
            this.openDetectTimeToErrorUnitBLabel = new System.Windows.Forms.Label();
            this.openDetectNumberOfConversionsBTextBox = new System.Windows.Forms.TextBox();
            this.openDetectTimeToErrorBTextBox = new System.Windows.Forms.TextBox();
            this.openDetectNumberOfConversionsBLabel = new System.Windows.Forms.Label();
            this.openDetectTimeToErrorBLabel = new System.Windows.Forms.Label();
            this.openDetectRegisterBLabel = new System.Windows.Forms.Label();
            this.openDetectZoomCheckBox = new System.Windows.Forms.CheckBox();
            this.warningProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.saveEvaluationModelStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadEvaluationModelStateFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRegisterMapDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.histogramATableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.histogramChartA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.histogramBTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.histogramChartB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.loadRegisterMapDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputSignalSetupTabPage = new System.Windows.Forms.TabPage();
            this.inputSignalSetupTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.inputSignalAChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.inputSignalBChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.histogramConfigAGroupBox = new System.Windows.Forms.GroupBox();
            this.histogramDcInputATextBox = new System.Windows.Forms.TextBox();
            this.histogramDcInputALabel = new System.Windows.Forms.Label();
            this.histogramSetupBGroupBox = new System.Windows.Forms.GroupBox();
            this.histogramDcInputUnitBLabel = new System.Windows.Forms.Label();
            this.histogramDcInputBTextBox = new System.Windows.Forms.TextBox();
            this.histogramDcInputBLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.crcReadingAdcGroupBox = new System.Windows.Forms.GroupBox();
            this.crcReadingAdcTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crcParallelSdoGroupBox = new System.Windows.Forms.GroupBox();
            this.crcParallelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crcParallelResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crcParallelCrcUnitLabel = new System.Windows.Forms.Label();
            this.crcParallelResultTextBox = new System.Windows.Forms.TextBox();
            this.crcParallelCrcLabel = new System.Windows.Forms.Label();
            this.crcParallelDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crcParallelSdo7TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo6TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo5TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo4TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo3TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo2TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdoUnitLabel = new System.Windows.Forms.Label();
            this.crcParallelSdo1TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdo0TextBox = new System.Windows.Forms.TextBox();
            this.crcParallelSdoLabel = new System.Windows.Forms.Label();
            this.crc1SdosGroupBox = new System.Windows.Forms.GroupBox();
            this.crc1SdosTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crc1SdosResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crc1SdoResultUnitALabel = new System.Windows.Forms.Label();
            this.crc1SdoResultATextBox = new System.Windows.Forms.TextBox();
            this.crc1SdoResultALabel = new System.Windows.Forms.Label();
            this.crc1SdosDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crc1DoutA7TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA6TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA5TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA4TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA3TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA2TextBox = new System.Windows.Forms.TextBox();
            this.crc1SdosDataUnitLabelA = new System.Windows.Forms.Label();
            this.crc1DoutA1TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutA0TextBox = new System.Windows.Forms.TextBox();
            this.crc1DoutALabel = new System.Windows.Forms.Label();
            this.crc2SdosGroupBox = new System.Windows.Forms.GroupBox();
            this.crc2SdosTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crc2SdosResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crc2SdoResultUnitBLabel = new System.Windows.Forms.Label();
            this.crc2SdoResultBTextBox = new System.Windows.Forms.TextBox();
            this.crc2SdoResultBLabel = new System.Windows.Forms.Label();
            this.crc2SdoResultUnitALabel = new System.Windows.Forms.Label();
            this.crc2SdoResultATextBox = new System.Windows.Forms.TextBox();
            this.crc2SdoResultALabel = new System.Windows.Forms.Label();
            this.crc2SdosDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crc2DoutB3TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutB2TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutA3TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutA2TextBox = new System.Windows.Forms.TextBox();
            this.crc2SdosDataUnitLabelB = new System.Windows.Forms.Label();
            this.crc2DoutB1TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutB0TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutBLabel = new System.Windows.Forms.Label();
            this.crc2SdosDataUnitLabelA = new System.Windows.Forms.Label();
            this.crc2DoutA1TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutA0TextBox = new System.Windows.Forms.TextBox();
            this.crc2DoutALabel = new System.Windows.Forms.Label();
            this.crc4SdosGroupBox = new System.Windows.Forms.GroupBox();
            this.crc4SdosTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crc4SdosResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crc4SdoResultUnitDLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultDTextBox = new System.Windows.Forms.TextBox();
            this.crc4SdoResultDLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultUnitCLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultCTextBox = new System.Windows.Forms.TextBox();
            this.crc4SdoResultCLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultUnitBLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultBTextBox = new System.Windows.Forms.TextBox();
            this.crc4SdoResultBLabel = new System.Windows.Forms.Label();
            this.crc4SdoResultUnitALabel = new System.Windows.Forms.Label();
            this.crc4SdoResultATextBox = new System.Windows.Forms.TextBox();
            this.crc4SdoResultALabel = new System.Windows.Forms.Label();
            this.crc4SdosDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crc4SdosDataUnitLabelD = new System.Windows.Forms.Label();
            this.crc4DoutD1TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutD0TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutDLabel = new System.Windows.Forms.Label();
            this.crc4SdosDataUnitLabelC = new System.Windows.Forms.Label();
            this.crc4DoutC1TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutC0TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutCLabel = new System.Windows.Forms.Label();
            this.crc4SdosDataUnitLabelB = new System.Windows.Forms.Label();
            this.crc4DoutB1TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutB0TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutBLabel = new System.Windows.Forms.Label();
            this.crc4SdosDataUnitLabelA = new System.Windows.Forms.Label();
            this.crc4DoutA1TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutA0TextBox = new System.Windows.Forms.TextBox();
            this.crc4DoutALabel = new System.Windows.Forms.Label();
            this.crc8SdosGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.crc8SdosResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crc8SdoResultUnitsHLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultHTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultHLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsGLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultGTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultGLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsFLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultFTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultFLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsELabel = new System.Windows.Forms.Label();
            this.crc8SdoResultETextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultELabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsDLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultDTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultDLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsCLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultCTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultCLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitsBLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultBTextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultBLabel = new System.Windows.Forms.Label();
            this.crc8SdoResultUnitALabel = new System.Windows.Forms.Label();
            this.crc8SdoResultATextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoResultALabel = new System.Windows.Forms.Label();
            this.crc8SdosDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crc8DoutHLabel = new System.Windows.Forms.Label();
            this.crc8DoutGLabel = new System.Windows.Forms.Label();
            this.crc8DoutFLabel = new System.Windows.Forms.Label();
            this.crc8DoutELabel = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelH = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelG = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelF = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelE = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelD = new System.Windows.Forms.Label();
            this.crc8DoutHTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutDTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutDLabel = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelC = new System.Windows.Forms.Label();
            this.crc8DoutGTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutCTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutCLabel = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelB = new System.Windows.Forms.Label();
            this.crc8DoutFTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutBTextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutBLabel = new System.Windows.Forms.Label();
            this.crc8SdosDataUnitLabelA = new System.Windows.Forms.Label();
            this.crc8DoutETextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutATextBox = new System.Windows.Forms.TextBox();
            this.crc8DoutALabel = new System.Windows.Forms.Label();
            this.adiLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSchematicsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crcRegisterDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crcRegisterDataTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crcRegisterDataResultsGroupBox = new System.Windows.Forms.GroupBox();
            this.crcRegisterDataResultUnitLabel = new System.Windows.Forms.Label();
            this.crcRegisterDataResultTextBox = new System.Windows.Forms.TextBox();
            this.crcRegisterDataCrcLabel = new System.Windows.Forms.Label();
            this.crcRegisterDataDataGroupBox = new System.Windows.Forms.GroupBox();
            this.crcRegisterDataUnitLabel = new System.Windows.Forms.Label();
            this.crcRegisterDataTextBox = new System.Windows.Forms.TextBox();
            this.crcPartGroupBox = new System.Windows.Forms.GroupBox();
            this.crcAd7606C16RadioButton = new System.Windows.Forms.RadioButton();
            this.crcAd7606BRadioButton = new System.Windows.Forms.RadioButton();
            this.crcAd7606C18RadioButton = new System.Windows.Forms.RadioButton();
            this.ad7606C_18ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7606C_16ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sameAxisStepResponseCheckBox = new System.Windows.Forms.CheckBox();
            this.openDetectPulldownResistorALabel = new System.Windows.Forms.Label();
            this.openDetectPulldownResistorATextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.openDetectPulldownResistorBTextBox = new System.Windows.Forms.TextBox();
            this.openDetectPulldownResistorBLabel = new System.Windows.Forms.Label();
            // vddlBTextBox, textBox2, veeLabel and vddhBTextBox are configured in InitializeComponentPart10 but
            // belong to no container; the Supplies tab uses vddl_BTextBox, vddh_BTextBox and veeLabelx instead.
            this.vddlBTextBox = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.veeLabel = new System.Windows.Forms.Label();
            this.vddhBTextBox = new System.Windows.Forms.TextBox();
            this.resolutionUnitLabel = new System.Windows.Forms.Label();
            this.configTabControl = new System.Windows.Forms.TabControl();
            this.suppliesTabPage = new System.Windows.Forms.TabPage();
            this.vddl_BTextBox = new System.Windows.Forms.TextBox();
            this.vddh_BTextBox = new System.Windows.Forms.TextBox();
            this.vddl_ATextBox = new System.Windows.Forms.TextBox();
            this.vioATextBox = new System.Windows.Forms.TextBox();
            this.veeATextBox = new System.Windows.Forms.TextBox();
            this.veeBTextBox = new System.Windows.Forms.TextBox();
            this.vccBTextBox = new System.Windows.Forms.TextBox();
            this.vddh_ATextBox = new System.Windows.Forms.TextBox();
            this.vioBTextBox = new System.Windows.Forms.TextBox();
            this.vccATextBox = new System.Windows.Forms.TextBox();
            this.vddBTextBox = new System.Windows.Forms.TextBox();
            this.vddATextBox = new System.Windows.Forms.TextBox();
            this.useLdoLabel = new System.Windows.Forms.Label();
            this.useLdoACheckBox = new System.Windows.Forms.CheckBox();
            this.useLdoBCheckBox = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.vddlLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.vddhLabel = new System.Windows.Forms.Label();
            this.vioLabel = new System.Windows.Forms.Label();
            this.vccLabel = new System.Windows.Forms.Label();
            this.veeLabelx = new System.Windows.Forms.Label();
            this.vddLabel = new System.Windows.Forms.Label();
            this.pgaSignalTabPage = new System.Windows.Forms.TabPage();
            this.vinpOffsetLabel = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.vinpOffsetBTextBox = new System.Windows.Forms.TextBox();
            this.vinpOffsetATextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.vdiffAmpLabel = new System.Windows.Forms.Label();
            this.vdiffAmpBTextBox = new System.Windows.Forms.TextBox();
            this.vdiffAmpATextBox = new System.Windows.Forms.TextBox();
            this.vdiffCommBTextBox = new System.Windows.Forms.TextBox();
            this.vdiffCommATextBox = new System.Windows.Forms.TextBox();
            this.vinmOffsetBTextBox = new System.Windows.Forms.TextBox();
            this.vinmOffsetATextBox = new System.Windows.Forms.TextBox();
            this.vinpAmpBTextBox = new System.Windows.Forms.TextBox();
            this.vinpAmpATextBox = new System.Windows.Forms.TextBox();
            this.vdiffCommLabel = new System.Windows.Forms.Label();
            this.signalTypeBComboBox = new System.Windows.Forms.ComboBox();
            this.signalTypeLabel = new System.Windows.Forms.Label();
            this.signalTypeAComboBox = new System.Windows.Forms.ComboBox();
            this.inputRangeBComboBox = new System.Windows.Forms.ComboBox();
            this.inputRangeAComboBox = new System.Windows.Forms.ComboBox();
            this.inputRangeLabel = new System.Windows.Forms.Label();
            this.vinmOffsetLabel = new System.Windows.Forms.Label();
            this.vinpAmpLabel = new System.Windows.Forms.Label();
            this.rcFilterTabPage = new System.Windows.Forms.TabPage();
            this.capacitorC2UnitLabel = new System.Windows.Forms.Label();
            this.resistorR2UnitLabel = new System.Windows.Forms.Label();
            this.capacitorC1UnitLabel = new System.Windows.Forms.Label();
            this.resistorR1UnitLabel = new System.Windows.Forms.Label();
            this.capacitorC2BTextBox = new System.Windows.Forms.TextBox();
            this.capacitorC2ATextBox = new System.Windows.Forms.TextBox();
            this.resistorR2BTextBox = new System.Windows.Forms.TextBox();
            this.resistorR2ATextBox = new System.Windows.Forms.TextBox();
            this.capacitorC1BTextBox = new System.Windows.Forms.TextBox();
            this.capacitorC1ATextBox = new System.Windows.Forms.TextBox();
            this.resistorR1BTextBox = new System.Windows.Forms.TextBox();
            this.resistorR1ATextBox = new System.Windows.Forms.TextBox();
            this.capacitorC2Label = new System.Windows.Forms.Label();
            this.resistorR2Label = new System.Windows.Forms.Label();
            this.rcFilterOrderLabel = new System.Windows.Forms.Label();
            this.rcFilterOrderAComboBox = new System.Windows.Forms.ComboBox();
            this.rcFilterOrderBComboBox = new System.Windows.Forms.ComboBox();
            this.capacitorC1Label = new System.Windows.Forms.Label();
            this.resistorR1Label = new System.Windows.Forms.Label();
            this.samplingTabPage = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.cnvstFreqBTextBox = new System.Windows.Forms.TextBox();
            this.cnvstFreqATextBox = new System.Windows.Forms.TextBox();
            this.samplingFreqLabel = new System.Windows.Forms.Label();
            this.osClockAComboBox = new System.Windows.Forms.ComboBox();
            this.externalClockLabel = new System.Windows.Forms.Label();
            this.osRatioBComboBox = new System.Windows.Forms.ComboBox();
            this.osRatioAComboBox = new System.Windows.Forms.ComboBox();
            this.oversamplingRatioLabel = new System.Windows.Forms.Label();
            this.calibrationTabPage = new System.Windows.Forms.TabPage();
            this.offsetErrorValueUnitLabel = new System.Windows.Forms.Label();
            this.phaseDelayValueUnitLabel = new System.Windows.Forms.Label();
            this.phaseValueBTextBox = new System.Windows.Forms.TextBox();
            this.phaseValueATextBox = new System.Windows.Forms.TextBox();
            this.offsetValueBTextBox = new System.Windows.Forms.TextBox();
            this.offsetValueATextBox = new System.Windows.Forms.TextBox();
            this.offsetCalACheckBox = new System.Windows.Forms.CheckBox();
            this.phaseCalACheckBox = new System.Windows.Forms.CheckBox();
            this.gainCalLabel = new System.Windows.Forms.Label();
            this.phaseCalLabel = new System.Windows.Forms.Label();
            this.offsetValueLabel = new System.Windows.Forms.Label();
            this.miscTabPage = new System.Windows.Forms.TabPage();
            this.autostandbyModeBComboBox = new System.Windows.Forms.ComboBox();
            this.autostandbyModeAComboBox = new System.Windows.Forms.ComboBox();
            this.autostandbyModeLabel = new System.Windows.Forms.Label();
            this.osPaddingUnitLabel = new System.Windows.Forms.Label();
            this.osPaddingBTextBox = new System.Windows.Forms.TextBox();
            this.osPaddingATextBox = new System.Windows.Forms.TextBox();
            this.osPaddingLabel = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.inputFreqBTextBox = new System.Windows.Forms.TextBox();
            this.inputFreqATextBox = new System.Windows.Forms.TextBox();
            this.inputFreqLabel = new System.Windows.Forms.Label();
            this.osClockBComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.snrLabel = new System.Windows.Forms.Label();
            this.conversionTimeUnitLabel = new System.Windows.Forms.Label();
            this.conversionTimeLabel = new System.Windows.Forms.Label();
            this.conversionTimeATextBox = new System.Windows.Forms.TextBox();
            this.conversionTimeBTextBox = new System.Windows.Forms.TextBox();
            this.offsetCalLabel = new System.Windows.Forms.Label();
            this.offsetCalBCheckBox = new System.Windows.Forms.CheckBox();
            this.gainCalBCheckBox = new System.Windows.Forms.CheckBox();
            this.gainCalACheckBox = new System.Windows.Forms.CheckBox();
            this.phaseValueLabel = new System.Windows.Forms.Label();
            this.phaseCalBCheckBox = new System.Windows.Forms.CheckBox();
            this.gainValueATextBox = new System.Windows.Forms.TextBox();
            this.gainValueBTextBox = new System.Windows.Forms.TextBox();
            this.gainValueLabel = new System.Windows.Forms.Label();
            this.suppliesResultsTabPage = new System.Windows.Forms.TabPage();
            this.label30 = new System.Windows.Forms.Label();
            this.powerTotalLabel = new System.Windows.Forms.Label();
            this.powerTotalBTextBox = new System.Windows.Forms.TextBox();
            this.powerTotalATextbox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.iddVddlLabel = new System.Windows.Forms.Label();
            this.iddVddlBTextBox = new System.Windows.Forms.TextBox();
            this.iddVddlATextBox = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.iddVeeLabel = new System.Windows.Forms.Label();
            this.iddVeeBTextBox = new System.Windows.Forms.TextBox();
            this.iddVeeATextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.iddVccLabel = new System.Windows.Forms.Label();
            this.iddVccBTextBox = new System.Windows.Forms.TextBox();
            this.iddVccATextBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.iddVioLabel = new System.Windows.Forms.Label();
            this.iddVioBTextBox = new System.Windows.Forms.TextBox();
            this.iddVioATextBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.iddVddLabel = new System.Windows.Forms.Label();
            this.iddVddBTextBox = new System.Windows.Forms.TextBox();
            this.iddVddATextBox = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.drBTextBox = new System.Windows.Forms.TextBox();
            this.drATextBox = new System.Windows.Forms.TextBox();
            this.drLabel = new System.Windows.Forms.Label();
            this.DCResultsTabPage = new System.Windows.Forms.TabPage();
            this.gainErrorResultUnitLabel = new System.Windows.Forms.Label();
            this.offsetErrorResultBTextBox = new System.Windows.Forms.TextBox();
            this.offsetErrorResultATextBox = new System.Windows.Forms.TextBox();
            this.offsetErrorLabel = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.gainErrorResultBTextBox = new System.Windows.Forms.TextBox();
            this.gainErrorResultATextBox = new System.Windows.Forms.TextBox();
            this.gainErrorLabel = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.inlResultBTextBox = new System.Windows.Forms.TextBox();
            this.inlResultATextBox = new System.Windows.Forms.TextBox();
            this.inlLabel = new System.Windows.Forms.Label();
            this.refTCLabel = new System.Windows.Forms.Label();
            this.refResultATextBox = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.refResultBTextBox = new System.Windows.Forms.TextBox();
            this.bandwidthModeBComboBox = new System.Windows.Forms.ComboBox();
            this.bandwidthModeAComboBox = new System.Windows.Forms.ComboBox();
            this.bandwidthModeLabel = new System.Windows.Forms.Label();
            this.iddVddhBTextBox = new System.Windows.Forms.TextBox();
            this.iddVddhATextBox = new System.Windows.Forms.TextBox();
            this.iddVddhLabel = new System.Windows.Forms.Label();
            this.napModeBComboBox = new System.Windows.Forms.ComboBox();
            this.napModeAComboBox = new System.Windows.Forms.ComboBox();
            this.napModeLabel = new System.Windows.Forms.Label();
            this.shdrLabel = new System.Windows.Forms.Label();
            this.shdrModeBComboBox = new System.Windows.Forms.ComboBox();
            this.shdrModeAComboBox = new System.Windows.Forms.ComboBox();
            // The second menu set (fileToolStripMenuItem1 ... showSchematicMenuItem, except ad4858ToolStripMenuItem1)
            // is read nowhere; its items are created so that no field is null, and are put on no menu.
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.datasheetsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveEvalutationModelStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadEvaluationModelStateFromFileToolStripMenuItem_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRegisterMapDataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadRegisterMapDataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ad4858ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aD7606C16ToolStripMenuItem_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7606c_16ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7606bToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7606ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7608ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ad7609ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showSchematicMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shdrTabPage = new System.Windows.Forms.TabPage();
            this.shdrTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.shdrDomainChartA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.shdrDomainChartB = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.histogramXaxisALabel = new System.Windows.Forms.Label();
            this.histogramXaxisAComboBox = new System.Windows.Forms.ComboBox();
            this.histogramXaxisBComboBox = new System.Windows.Forms.ComboBox();
            this.histogramXaxisBLabel = new System.Windows.Forms.Label();
            this.histogramControlsATableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.histogramResultAGroupBox = new System.Windows.Forms.GroupBox();
            this.histogramARmsLabel = new System.Windows.Forms.Label();
            this.histogramAMeanUnitLabel = new System.Windows.Forms.Label();
            this.histogramAMeanTextBox = new System.Windows.Forms.TextBox();
            this.histogramAMeanLabel = new System.Windows.Forms.Label();
            this.histogramARmsTextBox = new System.Windows.Forms.TextBox();
            this.histogramAStdUnitLabel = new System.Windows.Forms.Label();
            this.histogramControlsBTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.histogramResultBGroupBox = new System.Windows.Forms.GroupBox();
            this.histogramBStdUnitLabel = new System.Windows.Forms.Label();
            this.histogramBRmsTextBox = new System.Windows.Forms.TextBox();
            this.histogramBRmsLabel = new System.Windows.Forms.Label();
            this.histogramBMeanUnitLabel = new System.Windows.Forms.Label();
            this.histogramBMeanTextBox = new System.Windows.Forms.TextBox();
            this.histogramBMeanLabel = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.impedanceResultBTextBox = new System.Windows.Forms.TextBox();
            this.impedanceResultATextBox = new System.Windows.Forms.TextBox();
            this.impedanceLabel = new System.Windows.Forms.Label();
            this.registerMapBTabPage = new System.Windows.Forms.TabPage();
            this.histogramDcInputUnitALabel = new System.Windows.Forms.Label();
            this.crcAd4858RadioButton = new System.Windows.Forms.RadioButton();
            this.crcPacketComboBox = new System.Windows.Forms.ComboBox();
            this.crcPacketLabel = new System.Windows.Forms.Label();
            this.crcStatusComboBox = new System.Windows.Forms.ComboBox();
            this.crcStatusAppendLabel = new System.Windows.Forms.Label();
            this.crcDoutLinesComboBox = new System.Windows.Forms.ComboBox();
            this.crcNumDoutLabel = new System.Windows.Forms.Label();
            this.crcInterfaceLabel = new System.Windows.Forms.Label();
            this.crcInterfaceComboBox = new System.Windows.Forms.ComboBox();
            this.crcInterfaceCheckComboBox = new System.Windows.Forms.ComboBox();
            this.crcInterfaceCheckLabel = new System.Windows.Forms.Label();
            this.crc8SdosAd4858groupBox = new System.Windows.Forms.GroupBox();
            this.crc8SdoAd4858TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.crc8SdosAd4858ResultGroupBox = new System.Windows.Forms.GroupBox();
            this.crc8SdoResultUnit0Label = new System.Windows.Forms.Label();
            this.crc8SdoResult0TextBox = new System.Windows.Forms.TextBox();
            this.crc8SdoLabel0 = new System.Windows.Forms.Label();
            this.crc8SdosAd4858DataGroupBox = new System.Windows.Forms.GroupBox();
            this.crcSdo7Label = new System.Windows.Forms.Label();
            this.crcSdo6Label = new System.Windows.Forms.Label();
            this.crcSdo5Label = new System.Windows.Forms.Label();
            this.crcSdo4Label = new System.Windows.Forms.Label();
            this.crcSdo7OrUrLabel = new System.Windows.Forms.Label();
            this.crcSdo6OrUrLabel = new System.Windows.Forms.Label();
            this.crcSdo5OrUrLabel = new System.Windows.Forms.Label();
            this.crcSdo4OrUrLabel = new System.Windows.Forms.Label();
            this.crcSdo3OrUrLabel = new System.Windows.Forms.Label();
            this.crcSdo7TextBox = new System.Windows.Forms.TextBox();
            this.crcSdo3TextBox = new System.Windows.Forms.TextBox();
            this.crcSdo3Label = new System.Windows.Forms.Label();
            this.crcSdo2OrUrLabel = new System.Windows.Forms.Label();
            this.crcSdo6TextBox = new System.Windows.Forms.TextBox();
            this.crcSdo2TextBox = new System.Windows.Forms.TextBox();
            this.crcSdo2Label = new System.Windows.Forms.Label();
            this.crcSdo1OrUrLabel = new System.Windows.Forms.Label();
            this.crcSdo5TextBox = new System.Windows.Forms.TextBox();
            this.crcSdo1TextBox = new System.Windows.Forms.TextBox();
            this.crcSdo0OrUrLabel = new System.Windows.Forms.Label();
            this.crcSdo4TextBox = new System.Windows.Forms.TextBox();
            this.crcSdo0TextBox = new System.Windows.Forms.TextBox();
            this.crcSdo0Label = new System.Windows.Forms.Label();
            this.crcSdo1OrUrTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo0OrUrTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo2OrUrTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo3OrUrTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo4OrUrTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo1Label = new System.Windows.Forms.Label();
            this.crcSdo5OrUrTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo6OrUrTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo7OrUrTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo0ChIDLabel = new System.Windows.Forms.Label();
            this.crcSdo1ChIDLabel = new System.Windows.Forms.Label();
            this.crcSdo2ChIDLabel = new System.Windows.Forms.Label();
            this.crcSdo3ChIDLabel = new System.Windows.Forms.Label();
            this.crcSdo4ChIDLabel = new System.Windows.Forms.Label();
            this.crcSdo5ChIDLabel = new System.Windows.Forms.Label();
            this.crcSdo6ChIDLabel = new System.Windows.Forms.Label();
            this.crcSdo7ChIDLabel = new System.Windows.Forms.Label();
            this.crcSdo0ChIDTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo1ChIDTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo2ChIDTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo3ChIDTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo4ChIDTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo5ChIDTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo6ChIDTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo7ChIDTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo0SoftSpanLabel = new System.Windows.Forms.Label();
            this.crcSdo1SoftSpanLabel = new System.Windows.Forms.Label();
            this.crcSdo2SoftSpanLabel = new System.Windows.Forms.Label();
            this.crcSdo3SoftSpanLabel = new System.Windows.Forms.Label();
            this.crcSdo4SoftSpanLabel = new System.Windows.Forms.Label();
            this.crcSdo5SoftSpanLabel = new System.Windows.Forms.Label();
            this.crcSdo6SoftSpanLabel = new System.Windows.Forms.Label();
            this.crcSdo0SoftSpanTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo1SoftSpanTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo2SoftSpanTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo3SoftSpanTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo4SoftSpanTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo5SoftSpanTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo6SoftSpanTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo7SoftSpanTextBox = new System.Windows.Forms.TextBox();
            this.crcSdo7SoftSpanLabel = new System.Windows.Forms.Label();
            this.crcSdoDeviceStatusLabel = new System.Windows.Forms.Label();
            this.crcSdoDeviceStatusTextBox = new System.Windows.Forms.TextBox();
            this.crcOversamplingComboBox = new System.Windows.Forms.ComboBox();
            this.crcOversamplingLabel = new System.Windows.Forms.Label();
            this.crcRegisterDataLabel = new System.Windows.Forms.Label();
            this.lsbResultBTextBox = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lsbLabel = new System.Windows.Forms.Label();
            this.lsbResultATextBox = new System.Windows.Forms.TextBox();
            this.sameAxisTimeDomainCheckBox = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.sameAxisSHDRCheckBox = new System.Windows.Forms.CheckBox();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simulinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateConfigAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateConfigBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.evalModelTabPage.SuspendLayout();
            this.evalModelTLP.SuspendLayout();
            this.evalModelRightSideTLP.SuspendLayout();
            this.chartTabControl.SuspendLayout();
            this.inputSignalSetupTabPage.SuspendLayout();
            this.inputSignalSetupTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputSignalBChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputSignalAChart)).BeginInit();
            this.freqResponseTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.freqResponseChart)).BeginInit();
            this.phaseDelayTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phaseResponseChart)).BeginInit();
            this.timeDomainTabPage.SuspendLayout();
            this.timeDomainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeDomainChartB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeDomainChartA)).BeginInit();
            this.stepResponseTabPage.SuspendLayout();
            this.stepResponseTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepResponseChartB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepResponseChartA)).BeginInit();
            this.timingDiagramTabPage.SuspendLayout();
            this.timingDiagramTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timingDiagramBChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timingDiagramAChart)).BeginInit();
            this.histogramTabPage.SuspendLayout();
            this.histogramChartsTableLayoutPanel.SuspendLayout();
            this.histogramATableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.histogramChartA)).BeginInit();
            this.histogramControlsATableLayoutPanel.SuspendLayout();
            this.histogramConfigAGroupBox.SuspendLayout();
            this.histogramResultAGroupBox.SuspendLayout();
            this.histogramBTableLayoutPanel.SuspendLayout();
            this.histogramControlsBTableLayoutPanel.SuspendLayout();
            this.histogramSetupBGroupBox.SuspendLayout();
            this.histogramResultBGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.histogramChartB)).BeginInit();
            this.shdrTabPage.SuspendLayout();
            this.shdrTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shdrDomainChartB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shdrDomainChartA)).BeginInit();
            this.openDetectTabPage.SuspendLayout();
            this.openDetectTableLayoutPanel.SuspendLayout();
            this.openDetectATableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openDetectAChart)).BeginInit();
            this.openDetectControlsATableLayoutPanel.SuspendLayout();
            this.openDetectConfigAGroupBox.SuspendLayout();
            this.openDetectResultAGroupBox.SuspendLayout();
            this.openDetectBTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openDetectBChart)).BeginInit();
            this.openDetectControlsBTableLayoutPanel.SuspendLayout();
            this.openDetectConfigBGroupBox.SuspendLayout();
            this.openDetectResultBGroupBox.SuspendLayout();
            this.crcTabPage.SuspendLayout();
            this.crcTableLayoutPanel.SuspendLayout();
            this.crcConfigGroupBox.SuspendLayout();
            this.crcReadingAdcGroupBox.SuspendLayout();
            this.crcReadingAdcTableLayoutPanel.SuspendLayout();
            this.crc8SdosAd4858groupBox.SuspendLayout();
            this.crc8SdoAd4858TableLayoutPanel.SuspendLayout();
            this.crc8SdosAd4858ResultGroupBox.SuspendLayout();
            this.crc8SdosAd4858DataGroupBox.SuspendLayout();
            this.crc8SdosGroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.crc8SdosResultGroupBox.SuspendLayout();
            this.crc8SdosDataGroupBox.SuspendLayout();
            this.crcParallelSdoGroupBox.SuspendLayout();
            this.crcParallelTableLayoutPanel.SuspendLayout();
            this.crcParallelResultGroupBox.SuspendLayout();
            this.crcParallelDataGroupBox.SuspendLayout();
            this.crc1SdosGroupBox.SuspendLayout();
            this.crc1SdosTableLayoutPanel.SuspendLayout();
            this.crc1SdosResultGroupBox.SuspendLayout();
            this.crc1SdosDataGroupBox.SuspendLayout();
            this.crc2SdosGroupBox.SuspendLayout();
            this.crc2SdosTableLayoutPanel.SuspendLayout();
            this.crc2SdosResultGroupBox.SuspendLayout();
            this.crc2SdosDataGroupBox.SuspendLayout();
            this.crc4SdosGroupBox.SuspendLayout();
            this.crc4SdosTableLayoutPanel.SuspendLayout();
            this.crc4SdosResultGroupBox.SuspendLayout();
            this.crc4SdosDataGroupBox.SuspendLayout();
            this.crcRegisterDataGroupBox.SuspendLayout();
            this.crcRegisterDataTableLayoutPanel.SuspendLayout();
            this.crcRegisterDataResultsGroupBox.SuspendLayout();
            this.crcRegisterDataDataGroupBox.SuspendLayout();
            this.crcPartGroupBox.SuspendLayout();
            this.schematicFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schematicAPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schematicBPictureBox)).BeginInit();
            this.evalModelLeftSidePanel.SuspendLayout();
            this.evalModelLeftSideTLP.SuspendLayout();
            this.buttonTableLayoutPanel.SuspendLayout();
            this.configGroupBox.SuspendLayout();
            this.configTabControl.SuspendLayout();
            this.suppliesTabPage.SuspendLayout();
            this.pgaSignalTabPage.SuspendLayout();
            this.rcFilterTabPage.SuspendLayout();
            this.samplingTabPage.SuspendLayout();
            this.calibrationTabPage.SuspendLayout();
            this.miscTabPage.SuspendLayout();
            this.resultsGroupBox.SuspendLayout();
            this.resultsTabControl.SuspendLayout();
            this.suppliesResultsTabPage.SuspendLayout();
            this.ACResultsTabPage.SuspendLayout();
            this.DCResultsTabPage.SuspendLayout();
            this.antiAliasingTabPage.SuspendLayout();
            this.calibrationResultsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adiLogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningProvider)).BeginInit();
            this.SuspendLayout();
            this.InitializeComponentPart1();
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
            this.InitializeComponentPart9();
            this.InitializeComponentPart10();
        }

        private void InitializeComponentPart1()
        {
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.datasheetsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1369, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveEvaluationModelStateToolStripMenuItem,
            this.loadEvaluationModelStateFromFileToolStripMenuItem,
            this.fileMenuSeparator,
            this.saveRegisterMapDataToolStripMenuItem,
            this.loadRegisterMapDataToolStripMenuItem,
            this.simulinkToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveEvaluationModelStateToolStripMenuItem
            // 
            this.saveEvaluationModelStateToolStripMenuItem.Name = "saveEvaluationModelStateToolStripMenuItem";
            this.saveEvaluationModelStateToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.saveEvaluationModelStateToolStripMenuItem.Text = "Save Evaluation Model State";
            this.saveEvaluationModelStateToolStripMenuItem.Click += new System.EventHandler(this.saveEvaluationModelStateToolStripMenuItem_Click);
            // 
            // loadEvaluationModelStateFromFileToolStripMenuItem
            // 
            this.loadEvaluationModelStateFromFileToolStripMenuItem.Name = "loadEvaluationModelStateFromFileToolStripMenuItem";
            this.loadEvaluationModelStateFromFileToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.loadEvaluationModelStateFromFileToolStripMenuItem.Text = "Load Evaluation Model State From File";
            this.loadEvaluationModelStateFromFileToolStripMenuItem.Click += new System.EventHandler(this.loadEvaluationModelStateFromFileToolStripMenuItem_Click);
            // 
            // fileMenuSeparator
            // 
            this.fileMenuSeparator.Name = "fileMenuSeparator";
            this.fileMenuSeparator.Size = new System.Drawing.Size(287, 6);
            // 
            // saveRegisterMapDataToolStripMenuItem
            // 
            this.saveRegisterMapDataToolStripMenuItem.Name = "saveRegisterMapDataToolStripMenuItem";
            this.saveRegisterMapDataToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.saveRegisterMapDataToolStripMenuItem.Text = "Save Register Map Data";
            this.saveRegisterMapDataToolStripMenuItem.Click += new System.EventHandler(this.saveRegisterMapDataToolStripMenuItem_Click);
            // 
            // loadRegisterMapDataToolStripMenuItem
            // 
            this.loadRegisterMapDataToolStripMenuItem.Name = "loadRegisterMapDataToolStripMenuItem";
            this.loadRegisterMapDataToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.loadRegisterMapDataToolStripMenuItem.Text = "Load Register Map Data";
            this.loadRegisterMapDataToolStripMenuItem.Click += new System.EventHandler(this.loadRegisterMapDataToolStripMenuItem_Click);
            // 
            // simulinkToolStripMenuItem
            // 
            this.simulinkToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateConfigAToolStripMenuItem,
            this.generateConfigBToolStripMenuItem});
            this.simulinkToolStripMenuItem.Name = "simulinkToolStripMenuItem";
            this.simulinkToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.simulinkToolStripMenuItem.Text = "Simulink";
            // 
            // generateConfigAToolStripMenuItem
            // 
            this.generateConfigAToolStripMenuItem.Name = "generateConfigAToolStripMenuItem";
            this.generateConfigAToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.generateConfigAToolStripMenuItem.Text = "Generate Config A";
            this.generateConfigAToolStripMenuItem.Click += new System.EventHandler(this.generateConfigAToolStripMenuItem_Click);
            // 
            // generateConfigBToolStripMenuItem
            // 
            this.generateConfigBToolStripMenuItem.Name = "generateConfigBToolStripMenuItem";
            this.generateConfigBToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.generateConfigBToolStripMenuItem.Text = "Generate Config B";
            this.generateConfigBToolStripMenuItem.Click += new System.EventHandler(this.generateConfigBToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showSchematicsMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // showSchematicsMenuItem
            // 
            this.showSchematicsMenuItem.Checked = true;
            this.showSchematicsMenuItem.CheckOnClick = true;
            this.showSchematicsMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showSchematicsMenuItem.Name = "showSchematicsMenuItem";
            this.showSchematicsMenuItem.Size = new System.Drawing.Size(164, 22);
            this.showSchematicsMenuItem.Text = "Show Schematics";
            this.showSchematicsMenuItem.CheckedChanged += new System.EventHandler(this.showSchematicsMenuItem_CheckedChanged);
            // 
            // datasheetsToolStripMenuItem
            // 
            this.datasheetsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ad4858ToolStripMenuItem1,
            this.ad7606C_18ToolStripMenuItem,
            this.ad7606C_16ToolStripMenuItem,
            this.ad7606BToolStripMenuItem,
            this.ad7606ToolStripMenuItem,
            this.ad7608ToolStripMenuItem,
            this.ad7609ToolStripMenuItem});
            this.datasheetsToolStripMenuItem.Name = "datasheetsToolStripMenuItem";
            this.datasheetsToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.datasheetsToolStripMenuItem.Text = "Datasheets";
            // 
            // ad4858ToolStripMenuItem1
            // 
            this.ad4858ToolStripMenuItem1.Name = "ad4858ToolStripMenuItem1";
            this.ad4858ToolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.ad4858ToolStripMenuItem1.Text = "AD4858";
            this.ad4858ToolStripMenuItem1.Click += new System.EventHandler(this.ad4858ToolStripMenuItem_Click);
            // 
            // ad7606C_18ToolStripMenuItem
            // 
            this.ad7606C_18ToolStripMenuItem.Name = "ad7606C_18ToolStripMenuItem";
            this.ad7606C_18ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ad7606C_18ToolStripMenuItem.Text = "AD7606C-18";
            this.ad7606C_18ToolStripMenuItem.Click += new System.EventHandler(this.ad7606C_18ToolStripMenuItem_Click);
            // 
            // ad7606C_16ToolStripMenuItem
            // 
            this.ad7606C_16ToolStripMenuItem.Name = "ad7606C_16ToolStripMenuItem";
            this.ad7606C_16ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ad7606C_16ToolStripMenuItem.Text = "AD7606C-16";
            this.ad7606C_16ToolStripMenuItem.Click += new System.EventHandler(this.ad7606C_16ToolStripMenuItem_Click);
            // 
            // ad7606BToolStripMenuItem
            // 
            this.ad7606BToolStripMenuItem.Name = "ad7606BToolStripMenuItem";
            this.ad7606BToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ad7606BToolStripMenuItem.Text = "AD7606B";
            this.ad7606BToolStripMenuItem.Click += new System.EventHandler(this.ad7606BToolStripMenuItem_Click);
            // 
            // ad7606ToolStripMenuItem
            // 
            this.ad7606ToolStripMenuItem.Name = "ad7606ToolStripMenuItem";
            this.ad7606ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ad7606ToolStripMenuItem.Text = "AD7606";
            this.ad7606ToolStripMenuItem.Click += new System.EventHandler(this.ad7606ToolStripMenuItem_Click);
            // 
            // ad7608ToolStripMenuItem
            // 
            this.ad7608ToolStripMenuItem.Name = "ad7608ToolStripMenuItem";
            this.ad7608ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ad7608ToolStripMenuItem.Text = "AD7608";
            this.ad7608ToolStripMenuItem.Click += new System.EventHandler(this.ad7608ToolStripMenuItem_Click);
            // 
            // ad7609ToolStripMenuItem
            // 
            this.ad7609ToolStripMenuItem.Name = "ad7609ToolStripMenuItem";
            this.ad7609ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ad7609ToolStripMenuItem.Text = "AD7609";
            this.ad7609ToolStripMenuItem.Click += new System.EventHandler(this.ad7609ToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
        }

        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series11 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series12 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series13 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series14 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series15 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series16 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series17 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series18 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series19 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series20 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series21 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series22 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series23 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series24 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series25 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series26 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series27 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series28 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series29 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series30 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series31 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series32 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend8 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.evalModelTabPage);
            this.mainTabControl.Controls.Add(this.registerMapATabPage);
            this.mainTabControl.Controls.Add(this.registerMapBTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 24);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(1369, 725);
            this.mainTabControl.TabIndex = 1;
            // 
            // evalModelTabPage
            // 
            this.evalModelTabPage.Controls.Add(this.evalModelTLP);
            this.evalModelTabPage.Location = new System.Drawing.Point(4, 22);
            this.evalModelTabPage.Name = "evalModelTabPage";
            this.evalModelTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.evalModelTabPage.Size = new System.Drawing.Size(1361, 699);
            this.evalModelTabPage.TabIndex = 0;
            this.evalModelTabPage.Text = "Evaluation Model";
            this.evalModelTabPage.UseVisualStyleBackColor = true;
            // 
            // evalModelTLP
            // 
            this.evalModelTLP.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.evalModelTLP.ColumnCount = 2;
            this.evalModelTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
            this.evalModelTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evalModelTLP.Controls.Add(this.evalModelRightSideTLP, 1, 0);
            this.evalModelTLP.Controls.Add(this.evalModelLeftSidePanel, 0, 0);
            this.evalModelTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evalModelTLP.Location = new System.Drawing.Point(3, 3);
            this.evalModelTLP.Name = "evalModelTLP";
            this.evalModelTLP.RowCount = 1;
            this.evalModelTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evalModelTLP.Size = new System.Drawing.Size(1355, 693);
            this.evalModelTLP.TabIndex = 0;
            // 
            // evalModelRightSideTLP
            // 
            this.evalModelRightSideTLP.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.evalModelRightSideTLP.ColumnCount = 1;
            this.evalModelRightSideTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evalModelRightSideTLP.Controls.Add(this.chartTabControl, 0, 0);
            this.evalModelRightSideTLP.Controls.Add(this.schematicFlowLayoutPanel, 0, 1);
            this.evalModelRightSideTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evalModelRightSideTLP.Location = new System.Drawing.Point(452, 1);
            this.evalModelRightSideTLP.Margin = new System.Windows.Forms.Padding(0);
            this.evalModelRightSideTLP.Name = "evalModelRightSideTLP";
            this.evalModelRightSideTLP.RowCount = 2;
            this.evalModelRightSideTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.evalModelRightSideTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.evalModelRightSideTLP.Size = new System.Drawing.Size(902, 691);
            this.evalModelRightSideTLP.TabIndex = 2;
            // 
            // chartTabControl
            // 
            this.chartTabControl.Controls.Add(this.inputSignalSetupTabPage);
            this.chartTabControl.Controls.Add(this.freqResponseTabPage);
            this.chartTabControl.Controls.Add(this.phaseDelayTabPage);
            this.chartTabControl.Controls.Add(this.timeDomainTabPage);
            this.chartTabControl.Controls.Add(this.stepResponseTabPage);
            this.chartTabControl.Controls.Add(this.timingDiagramTabPage);
            this.chartTabControl.Controls.Add(this.histogramTabPage);
            this.chartTabControl.Controls.Add(this.shdrTabPage);
            this.chartTabControl.Controls.Add(this.openDetectTabPage);
            this.chartTabControl.Controls.Add(this.crcTabPage);
            this.chartTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartTabControl.Location = new System.Drawing.Point(4, 4);
            this.chartTabControl.Name = "chartTabControl";
            this.chartTabControl.SelectedIndex = 0;
            this.chartTabControl.Size = new System.Drawing.Size(894, 406);
            this.chartTabControl.TabIndex = 0;
            // 
            // inputSignalSetupTabPage
            // 
            this.inputSignalSetupTabPage.Controls.Add(this.inputSignalSetupTableLayoutPanel);
            this.inputSignalSetupTabPage.Location = new System.Drawing.Point(4, 24);
            this.inputSignalSetupTabPage.Name = "inputSignalSetupTabPage";
            this.inputSignalSetupTabPage.Size = new System.Drawing.Size(886, 378);
            this.inputSignalSetupTabPage.TabIndex = 0;
            this.inputSignalSetupTabPage.Text = "Input Signal Setup";
            this.inputSignalSetupTabPage.UseVisualStyleBackColor = true;
            // 
            // inputSignalSetupTableLayoutPanel
            // 
            this.inputSignalSetupTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.inputSignalSetupTableLayoutPanel.ColumnCount = 1;
            this.inputSignalSetupTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.inputSignalSetupTableLayoutPanel.Controls.Add(this.inputSignalBChart, 0, 1);
            this.inputSignalSetupTableLayoutPanel.Controls.Add(this.inputSignalAChart, 0, 0);
            this.inputSignalSetupTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputSignalSetupTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.inputSignalSetupTableLayoutPanel.Name = "inputSignalSetupTableLayoutPanel";
            this.inputSignalSetupTableLayoutPanel.RowCount = 2;
            this.inputSignalSetupTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inputSignalSetupTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.inputSignalSetupTableLayoutPanel.Size = new System.Drawing.Size(886, 378);
            this.inputSignalSetupTableLayoutPanel.TabIndex = 0;
            // 
            // inputSignalBChart
            // 
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.Title = "Voltage [V]";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.Name = "ChartArea";
            this.inputSignalBChart.ChartAreas.Add(chartArea1);
            this.inputSignalBChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Enabled = false;
            legend1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend1.IsTextAutoFit = false;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend1.MaximumAutoSize = 10F;
            legend1.Name = "Legend1";
            this.inputSignalBChart.Legends.Add(legend1);
            this.inputSignalBChart.Location = new System.Drawing.Point(4, 192);
            this.inputSignalBChart.Name = "inputSignalBChart";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Blue;
            series1.Legend = "Legend1";
            series1.Name = "Vin+";
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Green;
            series2.Legend = "Legend1";
            series2.Name = "Vin-";
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Fuchsia;
            series3.Legend = "Legend1";
            series3.Name = "Vdiff";
            series4.BorderWidth = 2;
            series4.ChartArea = "ChartArea";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Red;
            series4.Legend = "Legend1";
            series4.Name = "Vdiff Max";
            series5.BorderWidth = 2;
            series5.ChartArea = "ChartArea";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Red;
            series5.Legend = "Legend1";
            series5.Name = "Vdiff Min";
            series6.BorderWidth = 2;
            series6.ChartArea = "ChartArea";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.Color.DarkOrange;
            series6.Legend = "Legend1";
            series6.Name = "Vin+- Max";
            series7.BorderWidth = 2;
            series7.ChartArea = "ChartArea";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Color = System.Drawing.Color.DarkOrange;
            series7.Legend = "Legend1";
            series7.Name = "Vin+- Min";
            this.inputSignalBChart.Series.Add(series1);
            this.inputSignalBChart.Series.Add(series2);
            this.inputSignalBChart.Series.Add(series3);
            this.inputSignalBChart.Series.Add(series4);
            this.inputSignalBChart.Series.Add(series5);
            this.inputSignalBChart.Series.Add(series6);
            this.inputSignalBChart.Series.Add(series7);
            this.inputSignalBChart.Size = new System.Drawing.Size(878, 182);
            this.inputSignalBChart.TabIndex = 1;
            this.inputSignalBChart.Text = "chart1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "configBTitle";
            title1.Text = "Config B";
            this.inputSignalBChart.Titles.Add(title1);
            this.inputSignalBChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputSignalChartB_MouseMove);
            // 
            // inputSignalAChart
            // 
            chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea2.AxisX.Minimum = 0D;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea2.AxisY.Title = "Voltage [V]";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.Name = "ChartArea";
            this.inputSignalAChart.ChartAreas.Add(chartArea2);
            this.inputSignalAChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Alignment = System.Drawing.StringAlignment.Center;
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend2.Enabled = false;
            legend2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend2.IsTextAutoFit = false;
            legend2.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend2.MaximumAutoSize = 10F;
            legend2.Name = "Legend1";
            this.inputSignalAChart.Legends.Add(legend2);
            this.inputSignalAChart.Location = new System.Drawing.Point(4, 4);
            this.inputSignalAChart.Name = "inputSignalAChart";
            series8.BorderWidth = 2;
            series8.ChartArea = "ChartArea";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series8.Color = System.Drawing.Color.Blue;
            series8.Legend = "Legend1";
            series8.Name = "Vin+";
            series9.BorderWidth = 2;
            series9.ChartArea = "ChartArea";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series9.Color = System.Drawing.Color.Green;
            series9.Legend = "Legend1";
            series9.Name = "Vin-";
            series10.BorderWidth = 2;
            series10.ChartArea = "ChartArea";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series10.Color = System.Drawing.Color.Fuchsia;
            series10.Legend = "Legend1";
            series10.Name = "Vdiff";
            series11.BorderWidth = 2;
            series11.ChartArea = "ChartArea";
            series11.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series11.Color = System.Drawing.Color.Red;
            series11.Legend = "Legend1";
            series11.Name = "Vdiff Max";
            series12.BorderWidth = 2;
            series12.ChartArea = "ChartArea";
            series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series12.Color = System.Drawing.Color.Red;
            series12.Legend = "Legend1";
            series12.Name = "Vdiff Min";
            series13.BorderWidth = 2;
            series13.ChartArea = "ChartArea";
            series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series13.Color = System.Drawing.Color.DarkOrange;
            series13.Legend = "Legend1";
            series13.Name = "Vin+- Max";
            series14.BorderWidth = 2;
            series14.ChartArea = "ChartArea";
            series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series14.Color = System.Drawing.Color.DarkOrange;
            series14.Legend = "Legend1";
            series14.Name = "Vin+- Min";
            this.inputSignalAChart.Series.Add(series8);
            this.inputSignalAChart.Series.Add(series9);
            this.inputSignalAChart.Series.Add(series10);
            this.inputSignalAChart.Series.Add(series11);
            this.inputSignalAChart.Series.Add(series12);
            this.inputSignalAChart.Series.Add(series13);
            this.inputSignalAChart.Series.Add(series14);
            this.inputSignalAChart.Size = new System.Drawing.Size(878, 181);
            this.inputSignalAChart.TabIndex = 0;
            this.inputSignalAChart.Text = "chart1";
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.Name = "configATitle";
            title2.Text = "Config A";
            this.inputSignalAChart.Titles.Add(title2);
            this.inputSignalAChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.inputSignalChartA_MouseMove);
            // 
            // freqResponseTabPage
            // 
            this.freqResponseTabPage.Controls.Add(this.freqResponseChart);
            this.freqResponseTabPage.Location = new System.Drawing.Point(4, 24);
            this.freqResponseTabPage.Name = "freqResponseTabPage";
            this.freqResponseTabPage.Size = new System.Drawing.Size(886, 378);
            this.freqResponseTabPage.TabIndex = 1;
            this.freqResponseTabPage.Text = "Frequency Response";
            this.freqResponseTabPage.UseVisualStyleBackColor = true;
            // 
            // freqResponseChart
            // 
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea3.AxisX.Title = "Frequency [kHz]";
            chartArea3.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea3.AxisY.Title = "Gain [dB]";
            chartArea3.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea3.Name = "ChartArea";
            this.freqResponseChart.ChartAreas.Add(chartArea3);
            this.freqResponseChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Alignment = System.Drawing.StringAlignment.Center;
            legend3.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend3.IsTextAutoFit = false;
            legend3.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend3.MaximumAutoSize = 10F;
            legend3.Name = "Legend1";
            this.freqResponseChart.Legends.Add(legend3);
            this.freqResponseChart.Location = new System.Drawing.Point(0, 0);
            this.freqResponseChart.Name = "freqResponseChart";
            series15.BorderWidth = 2;
            series15.ChartArea = "ChartArea";
            series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series15.Color = System.Drawing.Color.Blue;
            series15.Legend = "Legend1";
            series15.Name = "Config A";
            series16.BorderWidth = 2;
            series16.ChartArea = "ChartArea";
            series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series16.Color = System.Drawing.Color.Red;
            series16.Legend = "Legend1";
            series16.Name = "Config B";
            this.freqResponseChart.Series.Add(series15);
            this.freqResponseChart.Series.Add(series16);
            this.freqResponseChart.Size = new System.Drawing.Size(886, 378);
            this.freqResponseChart.TabIndex = 0;
            this.freqResponseChart.Text = "chart1";
            this.freqResponseChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.freqResponseChart_MouseMove);
            // 
            // phaseDelayTabPage
            // 
            this.phaseDelayTabPage.Controls.Add(this.phaseResponseChart);
            this.phaseDelayTabPage.Location = new System.Drawing.Point(4, 24);
            this.phaseDelayTabPage.Name = "phaseDelayTabPage";
            this.phaseDelayTabPage.Size = new System.Drawing.Size(886, 378);
            this.phaseDelayTabPage.TabIndex = 2;
            this.phaseDelayTabPage.Text = "Phase Delay";
            this.phaseDelayTabPage.UseVisualStyleBackColor = true;
            // 
            // phaseResponseChart
            // 
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea4.AxisX.Title = "Frequency [kHz]";
            chartArea4.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea4.AxisY.Title = "Time Delay [us]";
            chartArea4.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea4.Name = "ChartArea";
            this.phaseResponseChart.ChartAreas.Add(chartArea4);
            this.phaseResponseChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend4.Alignment = System.Drawing.StringAlignment.Center;
            legend4.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend4.IsTextAutoFit = false;
            legend4.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend4.MaximumAutoSize = 10F;
            legend4.Name = "Legend1";
            this.phaseResponseChart.Legends.Add(legend4);
            this.phaseResponseChart.Location = new System.Drawing.Point(0, 0);
            this.phaseResponseChart.Name = "phaseResponseChart";
            series17.BorderWidth = 2;
            series17.ChartArea = "ChartArea";
            series17.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series17.Color = System.Drawing.Color.Blue;
            series17.Legend = "Legend1";
            series17.Name = "Config A";
            series18.BorderWidth = 2;
            series18.ChartArea = "ChartArea";
            series18.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series18.Color = System.Drawing.Color.Red;
            series18.Legend = "Legend1";
            series18.Name = "Config B";
            this.phaseResponseChart.Series.Add(series17);
            this.phaseResponseChart.Series.Add(series18);
            this.phaseResponseChart.Size = new System.Drawing.Size(886, 378);
            this.phaseResponseChart.TabIndex = 0;
            this.phaseResponseChart.Text = "chart1";
            this.phaseResponseChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.phaseResponseChart_MouseMove);
            // 
            // timeDomainTabPage
            // 
            this.timeDomainTabPage.Controls.Add(this.sameAxisTimeDomainCheckBox);
            this.timeDomainTabPage.Controls.Add(this.numberOfFramesTimeDomainComboBox);
            this.timeDomainTabPage.Controls.Add(this.numberOfFramesTimeDomainLabel);
            this.timeDomainTabPage.Controls.Add(this.timeDomainTableLayoutPanel);
            this.timeDomainTabPage.Location = new System.Drawing.Point(4, 24);
            this.timeDomainTabPage.Name = "timeDomainTabPage";
            this.timeDomainTabPage.Size = new System.Drawing.Size(886, 378);
            this.timeDomainTabPage.TabIndex = 7;
            this.timeDomainTabPage.Text = "Time Domain";
            this.timeDomainTabPage.UseVisualStyleBackColor = true;
            // 
            // sameAxisTimeDomainCheckBox
            // 
            this.sameAxisTimeDomainCheckBox.AutoSize = true;
            this.sameAxisTimeDomainCheckBox.Location = new System.Drawing.Point(250, 11);
            this.sameAxisTimeDomainCheckBox.Name = "sameAxisTimeDomainCheckBox";
            this.sameAxisTimeDomainCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sameAxisTimeDomainCheckBox.Size = new System.Drawing.Size(96, 19);
            this.sameAxisTimeDomainCheckBox.TabIndex = 29;
            this.sameAxisTimeDomainCheckBox.Text = "Same X-Axis";
            this.sameAxisTimeDomainCheckBox.UseVisualStyleBackColor = true;
            this.sameAxisTimeDomainCheckBox.CheckedChanged += new System.EventHandler(this.sameAxisTimeDomainCheckBox_CheckedChanged);
            // 
            // numberOfFramesTimeDomainComboBox
            // 
            this.numberOfFramesTimeDomainComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberOfFramesTimeDomainComboBox.FormattingEnabled = true;
            this.numberOfFramesTimeDomainComboBox.Location = new System.Drawing.Point(160, 9);
            this.numberOfFramesTimeDomainComboBox.Name = "numberOfFramesTimeDomainComboBox";
            this.numberOfFramesTimeDomainComboBox.Size = new System.Drawing.Size(67, 23);
            this.numberOfFramesTimeDomainComboBox.TabIndex = 27;
            this.numberOfFramesTimeDomainComboBox.SelectedIndexChanged += new System.EventHandler(this.numberOfFramesTimeDomainComboBox_SelectedIndexChanged);
            // 
            // numberOfFramesTimeDomainLabel
            // 
            this.numberOfFramesTimeDomainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberOfFramesTimeDomainLabel.Location = new System.Drawing.Point(4, 10);
            this.numberOfFramesTimeDomainLabel.Name = "numberOfFramesTimeDomainLabel";
            this.numberOfFramesTimeDomainLabel.Size = new System.Drawing.Size(150, 18);
            this.numberOfFramesTimeDomainLabel.TabIndex = 26;
            this.numberOfFramesTimeDomainLabel.Text = "No. of Convst Frames";
            this.numberOfFramesTimeDomainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timeDomainTableLayoutPanel
            // 
            this.timeDomainTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.timeDomainTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.timeDomainTableLayoutPanel.ColumnCount = 1;
            this.timeDomainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.timeDomainTableLayoutPanel.Controls.Add(this.timeDomainChartB, 0, 1);
            this.timeDomainTableLayoutPanel.Controls.Add(this.timeDomainChartA, 0, 0);
            this.timeDomainTableLayoutPanel.Location = new System.Drawing.Point(0, 39);
            this.timeDomainTableLayoutPanel.Name = "timeDomainTableLayoutPanel";
            this.timeDomainTableLayoutPanel.RowCount = 2;
            this.timeDomainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.timeDomainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.timeDomainTableLayoutPanel.Size = new System.Drawing.Size(886, 339);
            this.timeDomainTableLayoutPanel.TabIndex = 25;
            // 
            // timeDomainChartB
            // 
            chartArea5.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea5.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea5.AxisX.Title = "Time [uSec]";
            chartArea5.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea5.AxisY.Title = "Voltage [V]";
            chartArea5.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea5.Name = "ChartArea";
            this.timeDomainChartB.ChartAreas.Add(chartArea5);
            this.timeDomainChartB.Dock = System.Windows.Forms.DockStyle.Fill;
            legend5.Alignment = System.Drawing.StringAlignment.Center;
            legend5.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend5.IsTextAutoFit = false;
            legend5.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend5.MaximumAutoSize = 10F;
            legend5.Name = "Legend1";
            this.timeDomainChartB.Legends.Add(legend5);
            this.timeDomainChartB.Location = new System.Drawing.Point(4, 173);
            this.timeDomainChartB.Name = "timeDomainChartB";
            series19.BorderWidth = 2;
            series19.ChartArea = "ChartArea";
            series19.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series19.Color = System.Drawing.Color.Fuchsia;
            series19.Legend = "Legend1";
            series19.Name = "Vdiff";
            series20.BorderWidth = 2;
            series20.ChartArea = "ChartArea";
            series20.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series20.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            series20.Legend = "Legend1";
            series20.Name = "PGA Output";
            series21.ChartArea = "ChartArea";
            series21.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series21.Legend = "Legend1";
            series21.MarkerColor = System.Drawing.Color.Red;
            series21.MarkerSize = 6;
            series21.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series21.Name = "Sampled Points";
            series22.ChartArea = "ChartArea";
            series22.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series22.Legend = "Legend1";
            series22.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series22.MarkerSize = 9;
            series22.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series22.Name = "Digital Output";
            series23.BorderWidth = 2;
            series23.ChartArea = "ChartArea";
            series23.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series23.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series23.Legend = "Legend1";
            series23.Name = "Digital Output Line";
            this.timeDomainChartB.Series.Add(series19);
            this.timeDomainChartB.Series.Add(series20);
            this.timeDomainChartB.Series.Add(series21);
            this.timeDomainChartB.Series.Add(series22);
            this.timeDomainChartB.Series.Add(series23);
            this.timeDomainChartB.Size = new System.Drawing.Size(878, 162);
            this.timeDomainChartB.TabIndex = 1;
            this.timeDomainChartB.Text = "chart1";
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title3.Name = "configBTitle";
            title3.Text = "Config B";
            this.timeDomainChartB.Titles.Add(title3);
            this.timeDomainChartB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.timeDomainChartB_MouseMove);
            // 
            // timeDomainChartA
            // 
            chartArea6.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea6.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea6.AxisX.Title = "Time [uSec]";
            chartArea6.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea6.AxisY.Title = "Voltage [V]";
            chartArea6.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea6.Name = "ChartArea";
            this.timeDomainChartA.ChartAreas.Add(chartArea6);
            this.timeDomainChartA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend6.Alignment = System.Drawing.StringAlignment.Center;
            legend6.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend6.IsTextAutoFit = false;
            legend6.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend6.MaximumAutoSize = 10F;
            legend6.Name = "Legend1";
            this.timeDomainChartA.Legends.Add(legend6);
            this.timeDomainChartA.Location = new System.Drawing.Point(4, 4);
            this.timeDomainChartA.Name = "timeDomainChartA";
            series24.BorderWidth = 2;
            series24.ChartArea = "ChartArea";
            series24.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series24.Color = System.Drawing.Color.Fuchsia;
            series24.Legend = "Legend1";
            series24.Name = "Vdiff";
            series25.BorderWidth = 2;
            series25.ChartArea = "ChartArea";
            series25.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series25.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            series25.Legend = "Legend1";
            series25.Name = "PGA Output";
            series26.ChartArea = "ChartArea";
            series26.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series26.Legend = "Legend1";
            series26.MarkerColor = System.Drawing.Color.Red;
            series26.MarkerSize = 6;
            series26.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series26.Name = "Sampled Points";
            series27.ChartArea = "ChartArea";
            series27.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series27.Legend = "Legend1";
            series27.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series27.MarkerSize = 9;
            series27.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series27.Name = "Digital Output";
            series28.BorderWidth = 2;
            series28.ChartArea = "ChartArea";
            series28.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series28.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series28.Legend = "Legend1";
            series28.Name = "Digital Output Line";
            this.timeDomainChartA.Series.Add(series24);
            this.timeDomainChartA.Series.Add(series25);
            this.timeDomainChartA.Series.Add(series26);
            this.timeDomainChartA.Series.Add(series27);
            this.timeDomainChartA.Series.Add(series28);
            this.timeDomainChartA.Size = new System.Drawing.Size(878, 162);
            this.timeDomainChartA.TabIndex = 0;
            this.timeDomainChartA.Text = "chart1";
            title4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title4.Name = "configATitle";
            title4.Text = "Config A";
            this.timeDomainChartA.Titles.Add(title4);
            this.timeDomainChartA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.timeDomainChartA_MouseMove);
            // 
            // stepResponseTabPage
            // 
            this.stepResponseTabPage.Controls.Add(this.sameAxisStepResponseCheckBox);
            this.stepResponseTabPage.Controls.Add(this.numberOfFramesStepResponseComboBox);
            this.stepResponseTabPage.Controls.Add(this.numberOfFramesStepResponseLabel);
            this.stepResponseTabPage.Controls.Add(this.stepResponseTableLayoutPanel);
            this.stepResponseTabPage.Location = new System.Drawing.Point(4, 24);
            this.stepResponseTabPage.Name = "stepResponseTabPage";
            this.stepResponseTabPage.Size = new System.Drawing.Size(886, 378);
            this.stepResponseTabPage.TabIndex = 8;
            this.stepResponseTabPage.Text = "Step Response";
            this.stepResponseTabPage.UseVisualStyleBackColor = true;
            // 
            // sameAxisStepResponseCheckBox
            // 
            this.sameAxisStepResponseCheckBox.AutoSize = true;
            this.sameAxisStepResponseCheckBox.Location = new System.Drawing.Point(250, 11);
            this.sameAxisStepResponseCheckBox.Name = "sameAxisStepResponseCheckBox";
            this.sameAxisStepResponseCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sameAxisStepResponseCheckBox.Size = new System.Drawing.Size(96, 19);
            this.sameAxisStepResponseCheckBox.TabIndex = 29;
            this.sameAxisStepResponseCheckBox.Text = "Same X-Axis";
            this.sameAxisStepResponseCheckBox.UseVisualStyleBackColor = true;
            this.sameAxisStepResponseCheckBox.CheckedChanged += new System.EventHandler(this.sameAxisStepResponseCheckBox_CheckedChanged);
            // 
            // numberOfFramesStepResponseComboBox
            // 
            this.numberOfFramesStepResponseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberOfFramesStepResponseComboBox.FormattingEnabled = true;
            this.numberOfFramesStepResponseComboBox.Location = new System.Drawing.Point(160, 9);
            this.numberOfFramesStepResponseComboBox.Name = "numberOfFramesStepResponseComboBox";
            this.numberOfFramesStepResponseComboBox.Size = new System.Drawing.Size(67, 23);
            this.numberOfFramesStepResponseComboBox.TabIndex = 27;
            this.numberOfFramesStepResponseComboBox.SelectedIndexChanged += new System.EventHandler(this.numberOfFramesStepResponseComboBox_SelectedIndexChanged);
            // 
            // numberOfFramesStepResponseLabel
            // 
            this.numberOfFramesStepResponseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numberOfFramesStepResponseLabel.Location = new System.Drawing.Point(4, 10);
            this.numberOfFramesStepResponseLabel.Name = "numberOfFramesStepResponseLabel";
            this.numberOfFramesStepResponseLabel.Size = new System.Drawing.Size(150, 18);
            this.numberOfFramesStepResponseLabel.TabIndex = 26;
            this.numberOfFramesStepResponseLabel.Text = "No. of Convst Frames";
            this.numberOfFramesStepResponseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stepResponseTableLayoutPanel
            // 
            this.stepResponseTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.stepResponseTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.stepResponseTableLayoutPanel.ColumnCount = 1;
            this.stepResponseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.stepResponseTableLayoutPanel.Controls.Add(this.stepResponseChartB, 0, 1);
            this.stepResponseTableLayoutPanel.Controls.Add(this.stepResponseChartA, 0, 0);
            this.stepResponseTableLayoutPanel.Location = new System.Drawing.Point(0, 39);
            this.stepResponseTableLayoutPanel.Name = "stepResponseTableLayoutPanel";
            this.stepResponseTableLayoutPanel.RowCount = 2;
            this.stepResponseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.stepResponseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.stepResponseTableLayoutPanel.Size = new System.Drawing.Size(886, 339);
            this.stepResponseTableLayoutPanel.TabIndex = 25;
            // 
            // stepResponseChartB
            // 
            chartArea7.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea7.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea7.AxisX.Title = "Time [uSec]";
            chartArea7.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea7.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea7.AxisY.Title = "Voltage [V]";
            chartArea7.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea7.Name = "ChartArea";
            this.stepResponseChartB.ChartAreas.Add(chartArea7);
            this.stepResponseChartB.Dock = System.Windows.Forms.DockStyle.Fill;
            legend7.Alignment = System.Drawing.StringAlignment.Center;
            legend7.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend7.IsTextAutoFit = false;
            legend7.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend7.MaximumAutoSize = 10F;
            legend7.Name = "Legend1";
            this.stepResponseChartB.Legends.Add(legend7);
            this.stepResponseChartB.Location = new System.Drawing.Point(4, 173);
            this.stepResponseChartB.Name = "stepResponseChartB";
            series29.BorderWidth = 2;
            series29.ChartArea = "ChartArea";
            series29.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series29.Color = System.Drawing.Color.Fuchsia;
            series29.Legend = "Legend1";
            series29.Name = "Input Signal";
            series30.BorderWidth = 2;
            series30.ChartArea = "ChartArea";
            series30.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series30.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            series30.Legend = "Legend1";
            series30.Name = "PGA Output";
            series31.ChartArea = "ChartArea";
            series31.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series31.Legend = "Legend1";
            series31.MarkerColor = System.Drawing.Color.Red;
            series31.MarkerSize = 6;
            series31.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series31.Name = "Sampled Points";
            series32.ChartArea = "ChartArea";
            series32.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series32.Legend = "Legend1";
            series32.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series32.MarkerSize = 9;
            series32.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series32.Name = "Digital Output";
            this.stepResponseChartB.Series.Add(series29);
            this.stepResponseChartB.Series.Add(series30);
            this.stepResponseChartB.Series.Add(series31);
            this.stepResponseChartB.Series.Add(series32);
            this.stepResponseChartB.Size = new System.Drawing.Size(878, 162);
            this.stepResponseChartB.TabIndex = 1;
            this.stepResponseChartB.Text = "chart1";
            title5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title5.Name = "configBTitle";
            title5.Text = "Config B";
            this.stepResponseChartB.Titles.Add(title5);
            this.stepResponseChartB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.stepResponseChartB_MouseMove);
            // 
            // stepResponseChartA
            // 
            chartArea8.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea8.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea8.AxisX.Title = "Time [uSec]";
            chartArea8.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea8.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea8.AxisY.Title = "Voltage [V]";
            chartArea8.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea8.Name = "ChartArea";
            this.stepResponseChartA.ChartAreas.Add(chartArea8);
            this.stepResponseChartA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend8.Alignment = System.Drawing.StringAlignment.Center;
            legend8.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend8.IsTextAutoFit = false;
            legend8.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend8.MaximumAutoSize = 10F;
            legend8.Name = "Legend1";
            this.stepResponseChartA.Legends.Add(legend8);
            this.stepResponseChartA.Location = new System.Drawing.Point(4, 4);
            this.stepResponseChartA.Name = "stepResponseChartA";
        }

    }
}

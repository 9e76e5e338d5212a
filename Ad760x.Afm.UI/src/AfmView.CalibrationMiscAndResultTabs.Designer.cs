using System.Windows.Forms;

namespace Ad760x.Afm.UI
{
    public partial class AfmView : System.Windows.Forms.Form, Ad760x.Afm.CommonInterfaces.IAfmView
    {
        private void InitializeComponentPart9()
        {
            osRatioBComboBox.Items.AddRange(new object[] { "+- 10V SE" });
            osRatioBComboBox.Location = new System.Drawing.Point(284, 62);
            osRatioBComboBox.Name = "osRatioBComboBox";
            osRatioBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            osRatioBComboBox.Size = new System.Drawing.Size(94, 23);
            osRatioBComboBox.TabIndex = 21;
            osRatioBComboBox.SelectedIndexChanged += new System.EventHandler(osRatioBComboBox_SelectedIndexChanged);

            osRatioAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            osRatioAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            osRatioAComboBox.FormattingEnabled = true;
            osRatioAComboBox.Location = new System.Drawing.Point(166, 60);
            osRatioAComboBox.Name = "osRatioAComboBox";
            osRatioAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            osRatioAComboBox.Size = new System.Drawing.Size(94, 23);
            osRatioAComboBox.TabIndex = 20;
            osRatioAComboBox.SelectedIndexChanged += new System.EventHandler(osRatioAComboBox_SelectedIndexChanged);
            // 
            // oversamplingRatioLabel
            // 
            oversamplingRatioLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            oversamplingRatioLabel.Location = new System.Drawing.Point(3, 62);
            oversamplingRatioLabel.Name = "oversamplingRatioLabel";
            oversamplingRatioLabel.Size = new System.Drawing.Size(150, 18);
            oversamplingRatioLabel.TabIndex = 19;
            oversamplingRatioLabel.Text = "Oversampling Ratio";
            oversamplingRatioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // calibrationTabPage
            // 
            calibrationTabPage.Controls.Add(gainValueBTextBox);
            calibrationTabPage.Controls.Add(gainValueLabel);
            calibrationTabPage.Controls.Add(gainValueATextBox);
            calibrationTabPage.Controls.Add(gainCalBCheckBox);
            calibrationTabPage.Controls.Add(gainCalACheckBox);
            calibrationTabPage.Controls.Add(phaseValueLabel);
            calibrationTabPage.Controls.Add(phaseCalBCheckBox);
            calibrationTabPage.Controls.Add(offsetCalLabel);
            calibrationTabPage.Controls.Add(offsetCalBCheckBox);
            calibrationTabPage.Controls.Add(offsetErrorValueUnitLabel);
            calibrationTabPage.Controls.Add(phaseDelayValueUnitLabel);
            calibrationTabPage.Controls.Add(phaseValueBTextBox);
            calibrationTabPage.Controls.Add(phaseValueATextBox);
            calibrationTabPage.Controls.Add(offsetValueBTextBox);
            calibrationTabPage.Controls.Add(offsetValueATextBox);
            calibrationTabPage.Controls.Add(offsetCalACheckBox);
            calibrationTabPage.Controls.Add(phaseCalACheckBox);
            calibrationTabPage.Controls.Add(gainCalLabel);
            calibrationTabPage.Controls.Add(phaseCalLabel);
            calibrationTabPage.Controls.Add(offsetValueLabel);
            calibrationTabPage.Location = new System.Drawing.Point(4, 24);
            calibrationTabPage.Margin = new System.Windows.Forms.Padding(0);
            calibrationTabPage.Name = "calibrationTabPage";
            calibrationTabPage.Size = new System.Drawing.Size(428, 257);
            calibrationTabPage.TabIndex = 2;
            calibrationTabPage.Text = "Calibration";
            calibrationTabPage.UseVisualStyleBackColor = true;
            // 
            // gainValueBTextBox
            // 
            gainValueBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            gainValueBTextBox.Location = new System.Drawing.Point(284, 30);
            gainValueBTextBox.Name = "gainValueBTextBox";
            gainValueBTextBox.Size = new System.Drawing.Size(94, 21);
            gainValueBTextBox.TabIndex = 60;
            gainValueBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            gainValueBTextBox.TextChanged += new System.EventHandler(gainErrorValueBTextBox_TextChanged);
            // 
            // gainValueLabel
            // 
            gainValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            gainValueLabel.Location = new System.Drawing.Point(83, 23);
            gainValueLabel.Name = "gainValueLabel";
            gainValueLabel.Size = new System.Drawing.Size(75, 28);
            gainValueLabel.TabIndex = 59;
            gainValueLabel.Text = "Gain";
            gainValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gainValueATextBox
            // 
            gainValueATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            gainValueATextBox.Location = new System.Drawing.Point(166, 30);
            gainValueATextBox.Name = "gainValueATextBox";
            gainValueATextBox.Size = new System.Drawing.Size(94, 21);
            gainValueATextBox.TabIndex = 58;
            gainValueATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            gainValueATextBox.TextChanged += new System.EventHandler(gainErrorValueATextBox_TextChanged);
            // 
            // gainCalBCheckBox
            // 
            gainCalBCheckBox.AutoSize = true;
            gainCalBCheckBox.Location = new System.Drawing.Point(326, 11);
            gainCalBCheckBox.Name = "gainCalBCheckBox";
            gainCalBCheckBox.Size = new System.Drawing.Size(15, 14);
            gainCalBCheckBox.TabIndex = 57;
            gainCalBCheckBox.UseVisualStyleBackColor = true;
            gainCalBCheckBox.CheckedChanged += new System.EventHandler(gainCalBCheckBox_CheckedChanged);
            // 
            // gainCalACheckBox
            // 
            gainCalACheckBox.AutoSize = true;
            gainCalACheckBox.Location = new System.Drawing.Point(211, 11);
            gainCalACheckBox.Name = "gainCalACheckBox";
            gainCalACheckBox.Size = new System.Drawing.Size(15, 14);
            gainCalACheckBox.TabIndex = 56;
            gainCalACheckBox.UseVisualStyleBackColor = true;
            gainCalACheckBox.CheckedChanged += new System.EventHandler(gainCalACheckBox_CheckedChanged);
            // 
            // phaseValueLabel
            // 
            phaseValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            phaseValueLabel.Location = new System.Drawing.Point(75, 82);
            phaseValueLabel.Name = "phaseValueLabel";
            phaseValueLabel.Size = new System.Drawing.Size(83, 19);
            phaseValueLabel.TabIndex = 55;
            phaseValueLabel.Text = "Phase";
            phaseValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // phaseCalBCheckBox
            // 
            phaseCalBCheckBox.AutoSize = true;
            phaseCalBCheckBox.Location = new System.Drawing.Point(326, 59);
            phaseCalBCheckBox.Name = "phaseCalBCheckBox";
            phaseCalBCheckBox.Size = new System.Drawing.Size(15, 14);
            phaseCalBCheckBox.TabIndex = 54;
            phaseCalBCheckBox.UseVisualStyleBackColor = true;
            phaseCalBCheckBox.CheckedChanged += new System.EventHandler(phaseCalBCheckBox_CheckedChanged);
            // 
            // offsetCalLabel
            // 
            offsetCalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            offsetCalLabel.Location = new System.Drawing.Point(68, 102);
            offsetCalLabel.Name = "offsetCalLabel";
            offsetCalLabel.Size = new System.Drawing.Size(92, 24);
            offsetCalLabel.TabIndex = 53;
            offsetCalLabel.Text = "Offset Cal";
            offsetCalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // offsetCalBCheckBox
            // 
            offsetCalBCheckBox.AutoSize = true;
            offsetCalBCheckBox.Location = new System.Drawing.Point(326, 110);
            offsetCalBCheckBox.Name = "offsetCalBCheckBox";
            offsetCalBCheckBox.Size = new System.Drawing.Size(15, 14);
            offsetCalBCheckBox.TabIndex = 52;
            offsetCalBCheckBox.UseVisualStyleBackColor = true;
            offsetCalBCheckBox.CheckedChanged += new System.EventHandler(offsetCalBCheckBox_CheckedChanged);
            // 
            // offsetErrorValueUnitLabel
            // 
            offsetErrorValueUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            offsetErrorValueUnitLabel.Location = new System.Drawing.Point(381, 130);
            offsetErrorValueUnitLabel.Name = "offsetErrorValueUnitLabel";
            offsetErrorValueUnitLabel.Size = new System.Drawing.Size(30, 17);
            offsetErrorValueUnitLabel.TabIndex = 51;
            offsetErrorValueUnitLabel.Text = "mV";
            offsetErrorValueUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // phaseDelayValueUnitLabel
            // 
            phaseDelayValueUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            phaseDelayValueUnitLabel.Location = new System.Drawing.Point(381, 84);
            phaseDelayValueUnitLabel.Name = "phaseDelayValueUnitLabel";
            phaseDelayValueUnitLabel.Size = new System.Drawing.Size(30, 17);
            phaseDelayValueUnitLabel.TabIndex = 50;
            phaseDelayValueUnitLabel.Text = "us";
            phaseDelayValueUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // phaseValueBTextBox
            // 
            phaseValueBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            phaseValueBTextBox.Location = new System.Drawing.Point(284, 82);
            phaseValueBTextBox.Name = "phaseValueBTextBox";
            phaseValueBTextBox.Size = new System.Drawing.Size(94, 21);
            phaseValueBTextBox.TabIndex = 5;
            phaseValueBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            phaseValueBTextBox.TextChanged += new System.EventHandler(phaseDelayValueBTextBox_TextChanged);
            // 
            // phaseValueATextBox
            // 
            phaseValueATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            phaseValueATextBox.Location = new System.Drawing.Point(166, 82);
            phaseValueATextBox.Name = "phaseValueATextBox";
            phaseValueATextBox.Size = new System.Drawing.Size(94, 21);
            phaseValueATextBox.TabIndex = 4;
            phaseValueATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            phaseValueATextBox.TextChanged += new System.EventHandler(phaseDelayValueATextBox_TextChanged);
            // 
            // offsetValueBTextBox
            // 
            offsetValueBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            offsetValueBTextBox.Location = new System.Drawing.Point(284, 130);
            offsetValueBTextBox.Name = "offsetValueBTextBox";
            offsetValueBTextBox.Size = new System.Drawing.Size(94, 21);
            offsetValueBTextBox.TabIndex = 8;
            offsetValueBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            offsetValueBTextBox.TextChanged += new System.EventHandler(offsetErrorValueBTextBox_TextChanged);
            // 
            // offsetValueATextBox
            // 
            offsetValueATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            offsetValueATextBox.Location = new System.Drawing.Point(166, 130);
            offsetValueATextBox.Name = "offsetValueATextBox";
            offsetValueATextBox.Size = new System.Drawing.Size(94, 21);
            offsetValueATextBox.TabIndex = 7;
            offsetValueATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            offsetValueATextBox.TextChanged += new System.EventHandler(offsetErrorValueATextBox_TextChanged);
            // 
            // offsetCalACheckBox
            // 
            offsetCalACheckBox.AutoSize = true;
            offsetCalACheckBox.Location = new System.Drawing.Point(211, 110);
            offsetCalACheckBox.Name = "offsetCalACheckBox";
            offsetCalACheckBox.Size = new System.Drawing.Size(15, 14);
            offsetCalACheckBox.TabIndex = 6;
            offsetCalACheckBox.UseVisualStyleBackColor = true;
            offsetCalACheckBox.CheckedChanged += new System.EventHandler(offsetCalACheckBox_CheckedChanged);
            // 
            // phaseCalACheckBox
            // 
            phaseCalACheckBox.AutoSize = true;
            phaseCalACheckBox.Location = new System.Drawing.Point(211, 59);
            phaseCalACheckBox.Name = "phaseCalACheckBox";
            phaseCalACheckBox.Size = new System.Drawing.Size(15, 14);
            phaseCalACheckBox.TabIndex = 3;
            phaseCalACheckBox.UseVisualStyleBackColor = true;
            phaseCalACheckBox.CheckedChanged += new System.EventHandler(phaseCalACheckBox_CheckedChanged);
            // 
            // gainCalLabel
            // 
            gainCalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            gainCalLabel.Location = new System.Drawing.Point(16, 0);
            gainCalLabel.Name = "gainCalLabel";
            gainCalLabel.Size = new System.Drawing.Size(144, 26);
            gainCalLabel.TabIndex = 30;
            gainCalLabel.Text = "Gain Cal";
            gainCalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // phaseCalLabel
            // 
            phaseCalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            phaseCalLabel.Location = new System.Drawing.Point(80, 53);
            phaseCalLabel.Name = "phaseCalLabel";
            phaseCalLabel.Size = new System.Drawing.Size(80, 24);
            phaseCalLabel.TabIndex = 27;
            phaseCalLabel.Text = "Phase Cal";
            phaseCalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // offsetValueLabel
            // 
            offsetValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            offsetValueLabel.Location = new System.Drawing.Point(86, 126);
            offsetValueLabel.Name = "offsetValueLabel";
            offsetValueLabel.Size = new System.Drawing.Size(72, 25);
            offsetValueLabel.TabIndex = 19;
            offsetValueLabel.Text = "Offset";
            offsetValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // miscTabPage
            // 
            miscTabPage.Controls.Add(napModeBComboBox);
            miscTabPage.Controls.Add(napModeAComboBox);
            miscTabPage.Controls.Add(napModeLabel);
            miscTabPage.Controls.Add(autostandbyModeBComboBox);
            miscTabPage.Controls.Add(autostandbyModeAComboBox);
            miscTabPage.Controls.Add(autostandbyModeLabel);
            miscTabPage.Controls.Add(osPaddingUnitLabel);
            miscTabPage.Controls.Add(osPaddingBTextBox);
            miscTabPage.Controls.Add(osPaddingATextBox);
            miscTabPage.Controls.Add(osPaddingLabel);
            miscTabPage.Location = new System.Drawing.Point(4, 24);
            miscTabPage.Name = "miscTabPage";
            miscTabPage.Padding = new System.Windows.Forms.Padding(3);
            miscTabPage.Size = new System.Drawing.Size(428, 257);
            miscTabPage.TabIndex = 3;
            miscTabPage.Text = "Misc";
            miscTabPage.UseVisualStyleBackColor = true;
            // 
            // napModeBComboBox
            // 
            napModeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            napModeBComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            napModeBComboBox.FormattingEnabled = true;
            napModeBComboBox.Items.AddRange(new object[] { "+- 10V SE" });
            napModeBComboBox.Location = new System.Drawing.Point(284, 44);
            napModeBComboBox.Name = "napModeBComboBox";
            napModeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            napModeBComboBox.Size = new System.Drawing.Size(94, 23);
            napModeBComboBox.TabIndex = 59;
            napModeBComboBox.SelectedIndexChanged += new System.EventHandler(napModeBComboBox_SelectedIndexChanged);
            // 
            // napModeAComboBox
            // 
            napModeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            napModeAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            napModeAComboBox.FormattingEnabled = true;
            napModeAComboBox.Location = new System.Drawing.Point(166, 44);
            napModeAComboBox.Name = "napModeAComboBox";
            napModeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            napModeAComboBox.Size = new System.Drawing.Size(94, 23);
            napModeAComboBox.TabIndex = 58;
            napModeAComboBox.SelectedIndexChanged += new System.EventHandler(napModeAComboBox_SelectedIndexChanged);
            // 
            // napModeLabel
            // 
            napModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            napModeLabel.Location = new System.Drawing.Point(-3, 44);
            napModeLabel.Name = "napModeLabel";
            napModeLabel.Size = new System.Drawing.Size(150, 18);
            napModeLabel.TabIndex = 57;
            napModeLabel.Text = "Nap Mode";
            napModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // autostandbyModeBComboBox
            // 
            autostandbyModeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            autostandbyModeBComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            autostandbyModeBComboBox.FormattingEnabled = true;
            autostandbyModeBComboBox.Items.AddRange(new object[] { "+- 10V SE" });
            autostandbyModeBComboBox.Location = new System.Drawing.Point(284, 15);
            autostandbyModeBComboBox.Name = "autostandbyModeBComboBox";
            autostandbyModeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            autostandbyModeBComboBox.Size = new System.Drawing.Size(94, 23);
            autostandbyModeBComboBox.TabIndex = 56;
            autostandbyModeBComboBox.SelectedIndexChanged += new System.EventHandler(autostandbyModeBComboBox_SelectedIndexChanged);
            // 
            // autostandbyModeAComboBox
            // 
            autostandbyModeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            autostandbyModeAComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            autostandbyModeAComboBox.FormattingEnabled = true;
            autostandbyModeAComboBox.Location = new System.Drawing.Point(166, 15);
            autostandbyModeAComboBox.Name = "autostandbyModeAComboBox";
            autostandbyModeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            autostandbyModeAComboBox.Size = new System.Drawing.Size(94, 23);
            autostandbyModeAComboBox.TabIndex = 55;
            autostandbyModeAComboBox.SelectedIndexChanged += new System.EventHandler(autostandbyModeAComboBox_SelectedIndexChanged);
            // 
            // autostandbyModeLabel
            // 
            autostandbyModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            autostandbyModeLabel.Location = new System.Drawing.Point(-3, 20);
            autostandbyModeLabel.Name = "autostandbyModeLabel";
            autostandbyModeLabel.Size = new System.Drawing.Size(150, 18);
            autostandbyModeLabel.TabIndex = 54;
            autostandbyModeLabel.Text = "Autostandby Mode";
            autostandbyModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // osPaddingUnitLabel
            // 
            osPaddingUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            osPaddingUnitLabel.Location = new System.Drawing.Point(392, 70);
            osPaddingUnitLabel.Name = "osPaddingUnitLabel";
            osPaddingUnitLabel.Size = new System.Drawing.Size(30, 24);
            osPaddingUnitLabel.TabIndex = 53;
            osPaddingUnitLabel.Text = "dec";
            osPaddingUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // osPaddingBTextBox
            // 
            osPaddingBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            osPaddingBTextBox.Location = new System.Drawing.Point(284, 73);
            osPaddingBTextBox.Name = "osPaddingBTextBox";
            osPaddingBTextBox.Size = new System.Drawing.Size(94, 21);
            osPaddingBTextBox.TabIndex = 25;
            osPaddingBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            osPaddingBTextBox.TextChanged += new System.EventHandler(osPaddingBTextBox_TextChanged);
            // 
            // osPaddingATextBox
            // 
            osPaddingATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            osPaddingATextBox.Location = new System.Drawing.Point(166, 73);
            osPaddingATextBox.Name = "osPaddingATextBox";
            osPaddingATextBox.Size = new System.Drawing.Size(94, 21);
            osPaddingATextBox.TabIndex = 24;
            osPaddingATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            osPaddingATextBox.TextChanged += new System.EventHandler(osPaddingATextBox_TextChanged);
            // 
            // osPaddingLabel
            // 
            osPaddingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            osPaddingLabel.Location = new System.Drawing.Point(-3, 70);
            osPaddingLabel.Name = "osPaddingLabel";
            osPaddingLabel.Size = new System.Drawing.Size(150, 18);
            osPaddingLabel.TabIndex = 23;
            osPaddingLabel.Text = "OS Padding Register";
            osPaddingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resultsGroupBox
            // 
            resultsGroupBox.Controls.Add(resultsTabControl);
            resultsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            resultsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)0));
            resultsGroupBox.Location = new System.Drawing.Point(4, 365);
            resultsGroupBox.Name = "resultsGroupBox";
            resultsGroupBox.Size = new System.Drawing.Size(442, 244);
            resultsGroupBox.TabIndex = 2;
            resultsGroupBox.TabStop = false;
            resultsGroupBox.Text = "Results";
            // 
            // resultsTabControl
            // 
            resultsTabControl.Controls.Add(suppliesResultsTabPage);
            resultsTabControl.Controls.Add(ACResultsTabPage);
            resultsTabControl.Controls.Add(DCResultsTabPage);
            resultsTabControl.Controls.Add(antiAliasingTabPage);
            resultsTabControl.Controls.Add(calibrationResultsTabPage);
            resultsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            resultsTabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            resultsTabControl.Location = new System.Drawing.Point(3, 19);
            resultsTabControl.Margin = new Padding(0);
            resultsTabControl.Multiline = true;
            resultsTabControl.Name = "resultsTabControl";
            resultsTabControl.Padding = new System.Drawing.Point(0, 0);
            resultsTabControl.SelectedIndex = 0;
            resultsTabControl.Size = new System.Drawing.Size(436, 222);
            resultsTabControl.TabIndex = 8;
            // 
            // suppliesResultsTabPage
            // 
            suppliesResultsTabPage.Controls.Add(iddVddhBTextBox);
            suppliesResultsTabPage.Controls.Add(iddVddhATextBox);
            suppliesResultsTabPage.Controls.Add(iddVddhLabel);
            suppliesResultsTabPage.Controls.Add(label30);
            suppliesResultsTabPage.Controls.Add(powerTotalLabel);
            suppliesResultsTabPage.Controls.Add(powerTotalBTextBox);
            suppliesResultsTabPage.Controls.Add(powerTotalATextbox);
            suppliesResultsTabPage.Controls.Add(label28);
            suppliesResultsTabPage.Controls.Add(label26);
            suppliesResultsTabPage.Controls.Add(iddVddlLabel);
            suppliesResultsTabPage.Controls.Add(iddVddlBTextBox);
            suppliesResultsTabPage.Controls.Add(iddVddlATextBox);
            suppliesResultsTabPage.Controls.Add(label24);
            suppliesResultsTabPage.Controls.Add(iddVeeLabel);
            suppliesResultsTabPage.Controls.Add(iddVeeBTextBox);
            suppliesResultsTabPage.Controls.Add(iddVeeATextBox);
            suppliesResultsTabPage.Controls.Add(label22);
            suppliesResultsTabPage.Controls.Add(iddVccLabel);
            suppliesResultsTabPage.Controls.Add(iddVccBTextBox);
            suppliesResultsTabPage.Controls.Add(iddVccATextBox);
            suppliesResultsTabPage.Controls.Add(label20);
            suppliesResultsTabPage.Controls.Add(iddVioLabel);
            suppliesResultsTabPage.Controls.Add(iddVioBTextBox);
            suppliesResultsTabPage.Controls.Add(iddVioATextBox);
            suppliesResultsTabPage.Controls.Add(label19);
            suppliesResultsTabPage.Controls.Add(iddVddLabel);
            suppliesResultsTabPage.Controls.Add(iddVddBTextBox);
            suppliesResultsTabPage.Controls.Add(iddVddATextBox);
            suppliesResultsTabPage.Location = new System.Drawing.Point(4, 24);
            suppliesResultsTabPage.Name = "suppliesResultsTabPage";
            suppliesResultsTabPage.Size = new System.Drawing.Size(428, 194);
            suppliesResultsTabPage.TabIndex = 3;
            suppliesResultsTabPage.Text = "Supplies";
            suppliesResultsTabPage.UseVisualStyleBackColor = true;
            // 
            // iddVddhBTextBox
            // 
            iddVddhBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVddhBTextBox.Location = new System.Drawing.Point(284, 113);
            iddVddhBTextBox.Name = "iddVddhBTextBox";
            iddVddhBTextBox.ReadOnly = true;
            iddVddhBTextBox.Size = new System.Drawing.Size(94, 21);
            iddVddhBTextBox.TabIndex = 81;
            iddVddhBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // iddVddhATextBox
            // 
            iddVddhATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVddhATextBox.Location = new System.Drawing.Point(166, 113);
            iddVddhATextBox.Name = "iddVddhATextBox";
            iddVddhATextBox.ReadOnly = true;
            iddVddhATextBox.Size = new System.Drawing.Size(94, 21);
            iddVddhATextBox.TabIndex = 80;
            iddVddhATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // iddVddhLabel
            // 
            iddVddhLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVddhLabel.Location = new System.Drawing.Point(58, 111);
            iddVddhLabel.Name = "iddVddhLabel";
            iddVddhLabel.Size = new System.Drawing.Size(91, 18);
            iddVddhLabel.TabIndex = 79;
            iddVddhLabel.Text = "IDD VDDH";
            iddVddhLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label30.Location = new System.Drawing.Point(384, 164);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(30, 24);
            label30.TabIndex = 78;
            label30.Text = "mW";
            label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // powerTotalLabel
            // 
            powerTotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            powerTotalLabel.Location = new System.Drawing.Point(58, 165);
            powerTotalLabel.Name = "powerTotalLabel";
            powerTotalLabel.Size = new System.Drawing.Size(91, 18);
            powerTotalLabel.TabIndex = 77;
            powerTotalLabel.Text = "Power Total";
            powerTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // powerTotalBTextBox
            // 
            powerTotalBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            powerTotalBTextBox.Location = new System.Drawing.Point(284, 167);
            powerTotalBTextBox.Name = "powerTotalBTextBox";
            powerTotalBTextBox.ReadOnly = true;
            powerTotalBTextBox.Size = new System.Drawing.Size(94, 21);
            powerTotalBTextBox.TabIndex = 76;
            powerTotalBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // powerTotalATextbox
            // 
            powerTotalATextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            powerTotalATextbox.Location = new System.Drawing.Point(166, 167);
            powerTotalATextbox.Name = "powerTotalATextbox";
            powerTotalATextbox.ReadOnly = true;
            powerTotalATextbox.Size = new System.Drawing.Size(94, 21);
            powerTotalATextbox.TabIndex = 75;
            powerTotalATextbox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label28
            // 
            label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label28.Location = new System.Drawing.Point(384, 135);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(30, 24);
            label28.TabIndex = 74;
            label28.Text = "mA";
            label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label26.Location = new System.Drawing.Point(384, 110);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(30, 24);
            label26.TabIndex = 70;
            label26.Text = "mA";
            label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iddVddlLabel
            // 
            iddVddlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVddlLabel.Location = new System.Drawing.Point(58, 138);
            iddVddlLabel.Name = "iddVddlLabel";
            iddVddlLabel.Size = new System.Drawing.Size(91, 18);
            iddVddlLabel.TabIndex = 69;
            iddVddlLabel.Text = "IDD VDDL";
            iddVddlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iddVddlBTextBox
            // 
            iddVddlBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVddlBTextBox.Location = new System.Drawing.Point(284, 139);
            iddVddlBTextBox.Name = "iddVddlBTextBox";
            iddVddlBTextBox.ReadOnly = true;
            iddVddlBTextBox.Size = new System.Drawing.Size(94, 21);
            iddVddlBTextBox.TabIndex = 68;
            iddVddlBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // iddVddlATextBox
            // 
            iddVddlATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVddlATextBox.Location = new System.Drawing.Point(166, 140);
            iddVddlATextBox.Name = "iddVddlATextBox";
            iddVddlATextBox.ReadOnly = true;
            iddVddlATextBox.Size = new System.Drawing.Size(94, 21);
            iddVddlATextBox.TabIndex = 67;
            iddVddlATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label24.Location = new System.Drawing.Point(384, 81);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(30, 24);
            label24.TabIndex = 66;
            label24.Text = "mA";
            label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iddVeeLabel
            // 
            iddVeeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVeeLabel.Location = new System.Drawing.Point(58, 84);
            iddVeeLabel.Name = "iddVeeLabel";
            iddVeeLabel.Size = new System.Drawing.Size(91, 18);
            iddVeeLabel.TabIndex = 65;
            iddVeeLabel.Text = "IDD VEE";
            iddVeeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iddVeeBTextBox
            // 
            iddVeeBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVeeBTextBox.Location = new System.Drawing.Point(284, 87);
            iddVeeBTextBox.Name = "iddVeeBTextBox";
            iddVeeBTextBox.ReadOnly = true;
            iddVeeBTextBox.Size = new System.Drawing.Size(94, 21);
            iddVeeBTextBox.TabIndex = 64;
            iddVeeBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // iddVeeATextBox
            // 
            iddVeeATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVeeATextBox.Location = new System.Drawing.Point(166, 87);
            iddVeeATextBox.Name = "iddVeeATextBox";
            iddVeeATextBox.ReadOnly = true;
            iddVeeATextBox.Size = new System.Drawing.Size(94, 21);
            iddVeeATextBox.TabIndex = 63;
            iddVeeATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label22
            // 
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label22.Location = new System.Drawing.Point(384, 54);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(30, 24);
            label22.TabIndex = 62;
            label22.Text = "mA";
            label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iddVccLabel
            // 
            iddVccLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVccLabel.Location = new System.Drawing.Point(58, 57);
            iddVccLabel.Name = "iddVccLabel";
            iddVccLabel.Size = new System.Drawing.Size(91, 18);
            iddVccLabel.TabIndex = 61;
            iddVccLabel.Text = "IDD VCC";
            iddVccLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iddVccBTextBox
            // 
            iddVccBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVccBTextBox.Location = new System.Drawing.Point(284, 60);
            iddVccBTextBox.Name = "iddVccBTextBox";
            iddVccBTextBox.ReadOnly = true;
            iddVccBTextBox.Size = new System.Drawing.Size(94, 21);
            iddVccBTextBox.TabIndex = 60;
            iddVccBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // iddVccATextBox
            // 
            iddVccATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVccATextBox.Location = new System.Drawing.Point(166, 60);
            iddVccATextBox.Name = "iddVccATextBox";
            iddVccATextBox.ReadOnly = true;
            iddVccATextBox.Size = new System.Drawing.Size(94, 21);
            iddVccATextBox.TabIndex = 59;
            iddVccATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label20.Location = new System.Drawing.Point(384, 30);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(30, 24);
            label20.TabIndex = 58;
            label20.Text = "mA";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iddVioLabel
            // 
            iddVioLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVioLabel.Location = new System.Drawing.Point(58, 33);
            iddVioLabel.Name = "iddVioLabel";
            iddVioLabel.Size = new System.Drawing.Size(91, 18);
            iddVioLabel.TabIndex = 57;
            iddVioLabel.Text = "IDD VIO";
            iddVioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iddVioBTextBox
            // 
            iddVioBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVioBTextBox.Location = new System.Drawing.Point(284, 33);
            iddVioBTextBox.Name = "iddVioBTextBox";
            iddVioBTextBox.ReadOnly = true;
            iddVioBTextBox.Size = new System.Drawing.Size(94, 21);
            iddVioBTextBox.TabIndex = 56;
            iddVioBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // iddVioATextBox
            // 
            iddVioATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVioATextBox.Location = new System.Drawing.Point(166, 33);
            iddVioATextBox.Name = "iddVioATextBox";
            iddVioATextBox.ReadOnly = true;
            iddVioATextBox.Size = new System.Drawing.Size(94, 21);
            iddVioATextBox.TabIndex = 55;
            iddVioATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label19.Location = new System.Drawing.Point(384, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(30, 24);
            label19.TabIndex = 54;
            label19.Text = "mA";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // iddVddLabel
            // 
            iddVddLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVddLabel.Location = new System.Drawing.Point(58, 7);
            iddVddLabel.Name = "iddVddLabel";
            iddVddLabel.Size = new System.Drawing.Size(91, 18);
            iddVddLabel.TabIndex = 50;
            iddVddLabel.Text = "IDD VDD";
            iddVddLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iddVddBTextBox
            // 
            iddVddBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVddBTextBox.Location = new System.Drawing.Point(284, 6);
            iddVddBTextBox.Name = "iddVddBTextBox";
            iddVddBTextBox.ReadOnly = true;
            iddVddBTextBox.Size = new System.Drawing.Size(94, 21);
            iddVddBTextBox.TabIndex = 49;
            iddVddBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // iddVddATextBox
            // 
            iddVddATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            iddVddATextBox.Location = new System.Drawing.Point(166, 6);
            iddVddATextBox.Name = "iddVddATextBox";
            iddVddATextBox.ReadOnly = true;
            iddVddATextBox.Size = new System.Drawing.Size(94, 21);
            iddVddATextBox.TabIndex = 48;
            iddVddATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ACResultsTabPage
            // 
            ACResultsTabPage.Controls.Add(label32);
            ACResultsTabPage.Controls.Add(drBTextBox);
            ACResultsTabPage.Controls.Add(drATextBox);
            ACResultsTabPage.Controls.Add(drLabel);
            ACResultsTabPage.Controls.Add(label1);
            ACResultsTabPage.Controls.Add(settlingTimeUnitLabel);
            ACResultsTabPage.Controls.Add(bandwidthUnitLabel);
            ACResultsTabPage.Controls.Add(snrUnitLabel);
            ACResultsTabPage.Controls.Add(resolutionUnitLabel);
            ACResultsTabPage.Controls.Add(settlingTimeBTextBox);
            ACResultsTabPage.Controls.Add(settlingTimeATextBox);
            ACResultsTabPage.Controls.Add(bandwidthLabel);
            ACResultsTabPage.Controls.Add(settlingTimeLabel);
            ACResultsTabPage.Controls.Add(bandwidthATextBox);
            ACResultsTabPage.Controls.Add(bandwidthBTextBox);
            ACResultsTabPage.Controls.Add(phaseDelayBTextBox);
            ACResultsTabPage.Controls.Add(phaseDelayATextBox);
            ACResultsTabPage.Controls.Add(phaseDelayLabel);
            ACResultsTabPage.Controls.Add(snrBTextBox);
            ACResultsTabPage.Controls.Add(snrATextBox);
            ACResultsTabPage.Controls.Add(resolutionLabel);
            ACResultsTabPage.Controls.Add(resolutionATextBox);
            ACResultsTabPage.Controls.Add(resolutionBTextBox);
            ACResultsTabPage.Controls.Add(snrLabel);
            ACResultsTabPage.Location = new System.Drawing.Point(4, 24);
            ACResultsTabPage.Margin = new System.Windows.Forms.Padding(0);
            ACResultsTabPage.Name = "ACResultsTabPage";
            ACResultsTabPage.Padding = new System.Windows.Forms.Padding(3);
            ACResultsTabPage.Size = new System.Drawing.Size(428, 194);
            ACResultsTabPage.TabIndex = 0;
            ACResultsTabPage.Text = "AC";
            ACResultsTabPage.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label32.Location = new System.Drawing.Point(381, 57);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(41, 24);
            label32.TabIndex = 70;
            label32.Text = "dBFS";
            label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // drBTextBox
            // 
            drBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            drBTextBox.Location = new System.Drawing.Point(284, 59);
            drBTextBox.Name = "drBTextBox";
            drBTextBox.ReadOnly = true;
            drBTextBox.Size = new System.Drawing.Size(94, 21);
            drBTextBox.TabIndex = 69;
            drBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // drATextBox
            // 
            drATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            drATextBox.Location = new System.Drawing.Point(166, 59);
            drATextBox.Name = "drATextBox";
            drATextBox.ReadOnly = true;
            drATextBox.Size = new System.Drawing.Size(94, 21);
            drATextBox.TabIndex = 68;
            drATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // drLabel
            // 
            drLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            drLabel.Location = new System.Drawing.Point(-3, 57);
            drLabel.Name = "drLabel";
            drLabel.Size = new System.Drawing.Size(150, 18);
            drLabel.TabIndex = 67;
            drLabel.Text = "Dynamic Range";
            drLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            label1.Location = new System.Drawing.Point(381, 108);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 24);
            label1.TabIndex = 66;
            label1.Text = "uSec";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // settlingTimeUnitLabel
            // 
            settlingTimeUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            settlingTimeUnitLabel.Location = new System.Drawing.Point(381, 135);
            settlingTimeUnitLabel.Name = "settlingTimeUnitLabel";
            settlingTimeUnitLabel.Size = new System.Drawing.Size(41, 24);
            settlingTimeUnitLabel.TabIndex = 65;
            settlingTimeUnitLabel.Text = "uSec";
            settlingTimeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bandwidthUnitLabel
            // 
            bandwidthUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            bandwidthUnitLabel.Location = new System.Drawing.Point(381, 82);
            bandwidthUnitLabel.Name = "bandwidthUnitLabel";
            bandwidthUnitLabel.Size = new System.Drawing.Size(30, 24);
            bandwidthUnitLabel.TabIndex = 64;
            bandwidthUnitLabel.Text = "kHz";
            bandwidthUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // snrUnitLabel
            // 
            snrUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            snrUnitLabel.Location = new System.Drawing.Point(381, 30);
            snrUnitLabel.Name = "snrUnitLabel";
            snrUnitLabel.Size = new System.Drawing.Size(30, 24);
            snrUnitLabel.TabIndex = 59;
            snrUnitLabel.Text = "dBc";
            snrUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resolutionUnitLabel
            // 
            resolutionUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            resolutionUnitLabel.Location = new System.Drawing.Point(381, 5);
            resolutionUnitLabel.Name = "resolutionUnitLabel";
            resolutionUnitLabel.Size = new System.Drawing.Size(30, 24);
            resolutionUnitLabel.TabIndex = 58;
            resolutionUnitLabel.Text = "bit";
            resolutionUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // settlingTimeBTextBox
            // 
            settlingTimeBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            settlingTimeBTextBox.Location = new System.Drawing.Point(284, 113);
            settlingTimeBTextBox.Name = "settlingTimeBTextBox";
            settlingTimeBTextBox.ReadOnly = true;
            settlingTimeBTextBox.Size = new System.Drawing.Size(94, 21);
            settlingTimeBTextBox.TabIndex = 57;
            settlingTimeBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // settlingTimeATextBox
            // 
            settlingTimeATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            settlingTimeATextBox.Location = new System.Drawing.Point(166, 113);
            settlingTimeATextBox.Name = "settlingTimeATextBox";
            settlingTimeATextBox.ReadOnly = true;
            settlingTimeATextBox.Size = new System.Drawing.Size(94, 21);
            settlingTimeATextBox.TabIndex = 56;
            settlingTimeATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bandwidthLabel
            // 
            bandwidthLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            bandwidthLabel.Location = new System.Drawing.Point(-2, 85);
            bandwidthLabel.Name = "bandwidthLabel";
            bandwidthLabel.Size = new System.Drawing.Size(150, 18);
            bandwidthLabel.TabIndex = 52;
            bandwidthLabel.Text = "-3 dB Bandwidth";
            bandwidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settlingTimeLabel
            // 
            settlingTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            settlingTimeLabel.Location = new System.Drawing.Point(-2, 114);
            settlingTimeLabel.Name = "settlingTimeLabel";
            settlingTimeLabel.Size = new System.Drawing.Size(150, 18);
            settlingTimeLabel.TabIndex = 55;
            settlingTimeLabel.Text = "Settling Time (0.01%)";
            settlingTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bandwidthATextBox
            // 
            bandwidthATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            bandwidthATextBox.Location = new System.Drawing.Point(166, 86);
            bandwidthATextBox.Name = "bandwidthATextBox";
            bandwidthATextBox.ReadOnly = true;
            bandwidthATextBox.Size = new System.Drawing.Size(94, 21);
            bandwidthATextBox.TabIndex = 53;
            bandwidthATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bandwidthBTextBox
            // 
            bandwidthBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            bandwidthBTextBox.Location = new System.Drawing.Point(284, 86);
            bandwidthBTextBox.Name = "bandwidthBTextBox";
            bandwidthBTextBox.ReadOnly = true;
            bandwidthBTextBox.Size = new System.Drawing.Size(94, 21);
            bandwidthBTextBox.TabIndex = 54;
            bandwidthBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // phaseDelayBTextBox
            // 
            phaseDelayBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            phaseDelayBTextBox.Location = new System.Drawing.Point(284, 140);
            phaseDelayBTextBox.Name = "phaseDelayBTextBox";
            phaseDelayBTextBox.ReadOnly = true;
            phaseDelayBTextBox.Size = new System.Drawing.Size(94, 21);
            phaseDelayBTextBox.TabIndex = 45;
            phaseDelayBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // phaseDelayATextBox
            // 
            phaseDelayATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            phaseDelayATextBox.Location = new System.Drawing.Point(166, 140);
            phaseDelayATextBox.Name = "phaseDelayATextBox";
            phaseDelayATextBox.ReadOnly = true;
            phaseDelayATextBox.Size = new System.Drawing.Size(94, 21);
            phaseDelayATextBox.TabIndex = 44;
            phaseDelayATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // phaseDelayLabel
            // 
            phaseDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            phaseDelayLabel.Location = new System.Drawing.Point(-3, 138);
            phaseDelayLabel.Name = "phaseDelayLabel";
            phaseDelayLabel.Size = new System.Drawing.Size(150, 18);
            phaseDelayLabel.TabIndex = 43;
            phaseDelayLabel.Text = "Phase Delay";
            phaseDelayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // snrBTextBox
            // 
            snrBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            snrBTextBox.Location = new System.Drawing.Point(284, 32);
            snrBTextBox.Name = "snrBTextBox";
            snrBTextBox.ReadOnly = true;
            snrBTextBox.Size = new System.Drawing.Size(94, 21);
            snrBTextBox.TabIndex = 39;
            snrBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // snrATextBox
            // 
            snrATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            snrATextBox.Location = new System.Drawing.Point(166, 32);
            snrATextBox.Name = "snrATextBox";
            snrATextBox.ReadOnly = true;
            snrATextBox.Size = new System.Drawing.Size(94, 21);
            snrATextBox.TabIndex = 38;
            snrATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // resolutionLabel
            // 
            resolutionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            resolutionLabel.Location = new System.Drawing.Point(-2, 8);
            resolutionLabel.Name = "resolutionLabel";
            resolutionLabel.Size = new System.Drawing.Size(150, 18);
            resolutionLabel.TabIndex = 34;
            resolutionLabel.Text = "Resolution";
            resolutionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resolutionATextBox
            // 
            resolutionATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            resolutionATextBox.Location = new System.Drawing.Point(166, 5);
            resolutionATextBox.Name = "resolutionATextBox";
            resolutionATextBox.ReadOnly = true;
            resolutionATextBox.Size = new System.Drawing.Size(94, 21);
            resolutionATextBox.TabIndex = 35;
            resolutionATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // resolutionBTextBox
            // 
            resolutionBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            resolutionBTextBox.Location = new System.Drawing.Point(284, 5);
            resolutionBTextBox.Name = "resolutionBTextBox";
            resolutionBTextBox.ReadOnly = true;
            resolutionBTextBox.Size = new System.Drawing.Size(94, 21);
            resolutionBTextBox.TabIndex = 36;
            resolutionBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // snrLabel
            // 
            snrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            snrLabel.Location = new System.Drawing.Point(-3, 33);
            snrLabel.Name = "snrLabel";
            snrLabel.Size = new System.Drawing.Size(150, 18);
            snrLabel.TabIndex = 37;
            snrLabel.Text = "SNR";
            snrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DCResultsTabPage
            // 
            DCResultsTabPage.Controls.Add(lsbResultBTextBox);
            DCResultsTabPage.Controls.Add(label18);
            DCResultsTabPage.Controls.Add(lsbLabel);
            DCResultsTabPage.Controls.Add(lsbResultATextBox);
            DCResultsTabPage.Controls.Add(label21);
            DCResultsTabPage.Controls.Add(impedanceResultBTextBox);
            DCResultsTabPage.Controls.Add(impedanceResultATextBox);
            DCResultsTabPage.Controls.Add(impedanceLabel);
            DCResultsTabPage.Controls.Add(refTCLabel);
            DCResultsTabPage.Controls.Add(refResultATextBox);
            DCResultsTabPage.Controls.Add(label38);
            DCResultsTabPage.Controls.Add(refResultBTextBox);
            DCResultsTabPage.Controls.Add(label36);
            DCResultsTabPage.Controls.Add(gainErrorResultBTextBox);
            DCResultsTabPage.Controls.Add(gainErrorResultATextBox);
            DCResultsTabPage.Controls.Add(gainErrorLabel);
            DCResultsTabPage.Controls.Add(label34);
            DCResultsTabPage.Controls.Add(inlResultBTextBox);
            DCResultsTabPage.Controls.Add(inlResultATextBox);
            DCResultsTabPage.Controls.Add(inlLabel);
            DCResultsTabPage.Controls.Add(gainErrorResultUnitLabel);
            DCResultsTabPage.Controls.Add(offsetErrorResultBTextBox);
            DCResultsTabPage.Controls.Add(offsetErrorResultATextBox);
        }
    }
}

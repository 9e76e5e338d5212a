using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using Ad760x.Afm.CommonInterfaces;
using System.Windows.Forms;
using Ad760x.RegisterMapUi;

namespace Ad760x.Afm.UI
{
    public partial class AfmView
    {
        private void InitializeComponentPart5()
        {
            this.crcStatusComboBox.SelectedIndexChanged += new System.EventHandler(this.crcStatusComboBox_SelectedIndexChanged);
            this.crcStatusComboBox.SystemColorsChanged += new System.EventHandler(this.crcStatusComboBox_SelectedIndexChanged);
            // 
            // crcStatusAppendLabel
            // 
            this.crcStatusAppendLabel.AutoSize = true;
            this.crcStatusAppendLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcStatusAppendLabel.Location = new System.Drawing.Point(245, 19);
            this.crcStatusAppendLabel.Name = "crcStatusAppendLabel";
            this.crcStatusAppendLabel.Size = new System.Drawing.Size(86, 15);
            this.crcStatusAppendLabel.TabIndex = 33;
            this.crcStatusAppendLabel.Text = "Status Append";

            // 
            // crcDoutLinesComboBox
            // 
            this.crcDoutLinesComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcDoutLinesComboBox.FormattingEnabled = true;
            this.crcDoutLinesComboBox.Location = new System.Drawing.Point(202, 16);
            this.crcDoutLinesComboBox.Name = "crcDoutLinesComboBox";
            this.crcDoutLinesComboBox.Size = new System.Drawing.Size(37, 23);
            this.crcDoutLinesComboBox.TabIndex = 32;
            this.crcDoutLinesComboBox.SelectedIndexChanged += new System.EventHandler(this.crcDoutLinesComboBox_SelectedIndexChanged);
            // 
            // crcNumDoutLabel
            // 
            this.crcNumDoutLabel.AutoSize = true;
            this.crcNumDoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcNumDoutLabel.Location = new System.Drawing.Point(133, 19);
            this.crcNumDoutLabel.Name = "crcNumDoutLabel";
            this.crcNumDoutLabel.Size = new System.Drawing.Size(63, 15);
            this.crcNumDoutLabel.TabIndex = 31;
            this.crcNumDoutLabel.Text = "Num Dout";
            // 
            // crcInterfaceLabel
            // 
            this.crcInterfaceLabel.AutoSize = true;
            this.crcInterfaceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcInterfaceLabel.Location = new System.Drawing.Point(10, 19);
            this.crcInterfaceLabel.Name = "crcInterfaceLabel";
            this.crcInterfaceLabel.Size = new System.Drawing.Size(54, 15);
            this.crcInterfaceLabel.TabIndex = 30;
            this.crcInterfaceLabel.Text = "Interface";            
            // 
            // crcInterfaceComboBox
            // 
            this.crcInterfaceComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcInterfaceComboBox.FormattingEnabled = true;
            this.crcInterfaceComboBox.Location = new System.Drawing.Point(65, 16);
            this.crcInterfaceComboBox.Name = "crcInterfaceComboBox";
            this.crcInterfaceComboBox.Size = new System.Drawing.Size(68, 23);
            this.crcInterfaceComboBox.TabIndex = 29;
            this.crcInterfaceComboBox.SelectedIndexChanged += new System.EventHandler(this.crcInterfaceComboBox_SelectedIndexChanged);
            // 
            // crcReadingAdcGroupBox
            // 
            this.crcReadingAdcGroupBox.Controls.Add(this.crcReadingAdcTableLayoutPanel);
            this.crcReadingAdcGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcReadingAdcGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcReadingAdcGroupBox.Location = new System.Drawing.Point(3, 143);
            this.crcReadingAdcGroupBox.Name = "crcReadingAdcGroupBox";
            this.crcReadingAdcGroupBox.Size = new System.Drawing.Size(863, 329);
            this.crcReadingAdcGroupBox.TabIndex = 2;
            this.crcReadingAdcGroupBox.TabStop = false;
            this.crcReadingAdcGroupBox.Text = "Reading ADC Data";
            // 
            // crcReadingAdcTableLayoutPanel
            // 
            this.crcReadingAdcTableLayoutPanel.ColumnCount = 1;
            this.crcReadingAdcTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc8SdosAd4858groupBox, 0, 5);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc8SdosGroupBox, 0, 4);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crcParallelSdoGroupBox, 0, 3);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc1SdosGroupBox, 0, 2);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc2SdosGroupBox, 0, 1);
            this.crcReadingAdcTableLayoutPanel.Controls.Add(this.crc4SdosGroupBox, 0, 0);
            this.crcReadingAdcTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcReadingAdcTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.crcReadingAdcTableLayoutPanel.Name = "crcReadingAdcTableLayoutPanel";
            this.crcReadingAdcTableLayoutPanel.RowCount = 7;
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.crcReadingAdcTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.crcReadingAdcTableLayoutPanel.Size = new System.Drawing.Size(857, 309);
            this.crcReadingAdcTableLayoutPanel.TabIndex = 0;
            // 
            // crc8SdosAd4858groupBox
            // 
            this.crc8SdosAd4858groupBox.Controls.Add(this.crc8SdoAd4858TableLayoutPanel);
            this.crc8SdosAd4858groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc8SdosAd4858groupBox.Location = new System.Drawing.Point(3, 418);
            this.crc8SdosAd4858groupBox.Name = "crc8SdosAd4858groupBox";
            this.crc8SdosAd4858groupBox.Size = new System.Drawing.Size(851, 74);
            this.crc8SdosAd4858groupBox.TabIndex = 10;
            this.crc8SdosAd4858groupBox.TabStop = false;
            // 
            // crc8SdoAd4858TableLayoutPanel
            // 
            this.crc8SdoAd4858TableLayoutPanel.ColumnCount = 2;
            this.crc8SdoAd4858TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc8SdoAd4858TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.crc8SdoAd4858TableLayoutPanel.Controls.Add(this.crc8SdosAd4858ResultGroupBox, 1, 0);
            this.crc8SdoAd4858TableLayoutPanel.Controls.Add(this.crc8SdosAd4858DataGroupBox, 0, 0);
            this.crc8SdoAd4858TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc8SdoAd4858TableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.crc8SdoAd4858TableLayoutPanel.Name = "crc8SdoAd4858TableLayoutPanel";
            this.crc8SdoAd4858TableLayoutPanel.RowCount = 1;
            this.crc8SdoAd4858TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc8SdoAd4858TableLayoutPanel.Size = new System.Drawing.Size(845, 54);
            this.crc8SdoAd4858TableLayoutPanel.TabIndex = 0;
            // 
            // crc8SdosAd4858ResultGroupBox
            // 
            this.crc8SdosAd4858ResultGroupBox.Controls.Add(this.crc8SdoResultUnit0Label);
            this.crc8SdosAd4858ResultGroupBox.Controls.Add(this.crc8SdoResult0TextBox);
            this.crc8SdosAd4858ResultGroupBox.Controls.Add(this.crc8SdoLabel0);
            this.crc8SdosAd4858ResultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc8SdosAd4858ResultGroupBox.Location = new System.Drawing.Point(698, 3);
            this.crc8SdosAd4858ResultGroupBox.Name = "crc8SdosAd4858ResultGroupBox";
            this.crc8SdosAd4858ResultGroupBox.Size = new System.Drawing.Size(144, 48);
            this.crc8SdosAd4858ResultGroupBox.TabIndex = 1;
            this.crc8SdosAd4858ResultGroupBox.TabStop = false;
            this.crc8SdosAd4858ResultGroupBox.Text = "Result";
            // 
            // crc8SdoResultUnit0Label
            // 
            this.crc8SdoResultUnit0Label.AutoSize = true;
            this.crc8SdoResultUnit0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultUnit0Label.Location = new System.Drawing.Point(111, 105);
            this.crc8SdoResultUnit0Label.Name = "crc8SdoResultUnit0Label";
            this.crc8SdoResultUnit0Label.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnit0Label.TabIndex = 18;
            this.crc8SdoResultUnit0Label.Text = "hex";
            // 
            // crc8SdoResult0TextBox
            // 
            this.crc8SdoResult0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResult0TextBox.Location = new System.Drawing.Point(68, 104);
            this.crc8SdoResult0TextBox.Name = "crc8SdoResult0TextBox";
            this.crc8SdoResult0TextBox.ReadOnly = true;
            this.crc8SdoResult0TextBox.Size = new System.Drawing.Size(41, 21);
            this.crc8SdoResult0TextBox.TabIndex = 17;
            this.crc8SdoResult0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc8SdoLabel0
            // 
            this.crc8SdoLabel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoLabel0.Location = new System.Drawing.Point(-2, 104);
            this.crc8SdoLabel0.Name = "crc8SdoLabel0";
            this.crc8SdoLabel0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8SdoLabel0.Size = new System.Drawing.Size(68, 18);
            this.crc8SdoLabel0.TabIndex = 16;
            this.crc8SdoLabel0.Text = "CRC[15:0]";
            this.crc8SdoLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdosAd4858DataGroupBox
            // 
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo7Label);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo6Label);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo5Label);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo4Label);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo7OrUrLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo6OrUrLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo5OrUrLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo4OrUrLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo3OrUrLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo7TextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo3TextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo3Label);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo2OrUrLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo6TextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo2TextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo2Label);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo1OrUrLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo5TextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo1TextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo1OrUrTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo2OrUrTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo3OrUrTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo4OrUrTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo5OrUrTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo6OrUrTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo7OrUrTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo1Label);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo0OrUrLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo4TextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo0TextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo0OrUrTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo0ChIDTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo1ChIDTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo2ChIDTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo3ChIDTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo4ChIDTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo5ChIDTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo6ChIDTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo7ChIDTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo0Label);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo0ChIDLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo1ChIDLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo2ChIDLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo3ChIDLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo4ChIDLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo5ChIDLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo6ChIDLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo7ChIDLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo0SoftSpanLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo1SoftSpanLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo2SoftSpanLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo3SoftSpanLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo4SoftSpanLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo5SoftSpanLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo6SoftSpanLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo7SoftSpanLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo0SoftSpanTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo1SoftSpanTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo2SoftSpanTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo3SoftSpanTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo4SoftSpanTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo5SoftSpanTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo6SoftSpanTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdo7SoftSpanTextBox);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdoDeviceStatusLabel);
            this.crc8SdosAd4858DataGroupBox.Controls.Add(this.crcSdoDeviceStatusTextBox);
            this.crc8SdosAd4858DataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc8SdosAd4858DataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crc8SdosAd4858DataGroupBox.Name = "crc8SdosAd4858DataGroupBox";
            this.crc8SdosAd4858DataGroupBox.Size = new System.Drawing.Size(689, 48);
            this.crc8SdosAd4858DataGroupBox.TabIndex = 0;
            this.crc8SdosAd4858DataGroupBox.TabStop = false;
            this.crc8SdosAd4858DataGroupBox.Text = "Data";
            // 
            // crcSdo7Label
            // 
            this.crcSdo7Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo7Label.Location = new System.Drawing.Point(-15, 209);
            this.crcSdo7Label.Name = "crcSdo7Label";
            this.crcSdo7Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo7Label.Size = new System.Drawing.Size(109, 18);
            this.crcSdo7Label.TabIndex = 23;
            this.crcSdo7Label.Text = "SDO7";
            this.crcSdo7Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo6Label
            // 
            this.crcSdo6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo6Label.Location = new System.Drawing.Point(-15, 181);
            this.crcSdo6Label.Name = "crcSdo6Label";
            this.crcSdo6Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo6Label.Size = new System.Drawing.Size(109, 18);
            this.crcSdo6Label.TabIndex = 22;
            this.crcSdo6Label.Text = "SDO6";
            this.crcSdo6Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo5Label
            // 
            this.crcSdo5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo5Label.Location = new System.Drawing.Point(-16, 155);
            this.crcSdo5Label.Name = "crcSdo5Label";
            this.crcSdo5Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo5Label.Size = new System.Drawing.Size(110, 18);
            this.crcSdo5Label.TabIndex = 21;
            this.crcSdo5Label.Text = "SDO5";
            this.crcSdo5Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo4Label
            // 
            this.crcSdo4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo4Label.Location = new System.Drawing.Point(-19, 128);
            this.crcSdo4Label.Name = "crcSdo4Label";
            this.crcSdo4Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo4Label.Size = new System.Drawing.Size(113, 18);
            this.crcSdo4Label.TabIndex = 20;
            this.crcSdo4Label.Text = "SDO4";
            this.crcSdo4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo7OrUrLabel
            // 
            this.crcSdo7OrUrLabel.AutoSize = true;
            this.crcSdo7OrUrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo7OrUrLabel.Location = new System.Drawing.Point(174, 209);
            this.crcSdo7OrUrLabel.Name = "crcSdo7OrUrLabel";
            this.crcSdo7OrUrLabel.Size = new System.Drawing.Size(46, 15);
            this.crcSdo7OrUrLabel.TabIndex = 19;
            this.crcSdo7OrUrLabel.Text = "OR/UR";
            // 
            // crcSdo6OrUrLabel
            // 
            this.crcSdo6OrUrLabel.AutoSize = true;
            this.crcSdo6OrUrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo6OrUrLabel.Location = new System.Drawing.Point(174, 181);
            this.crcSdo6OrUrLabel.Name = "crcSdo6OrUrLabel";
            this.crcSdo6OrUrLabel.Size = new System.Drawing.Size(46, 15);
            this.crcSdo6OrUrLabel.TabIndex = 18;
            this.crcSdo6OrUrLabel.Text = "OR/UR";
            // 
            // crcSdo5OrUrLabel
            // 
            this.crcSdo5OrUrLabel.AutoSize = true;
            this.crcSdo5OrUrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo5OrUrLabel.Location = new System.Drawing.Point(174, 155);
            this.crcSdo5OrUrLabel.Name = "crcSdo5OrUrLabel";
            this.crcSdo5OrUrLabel.Size = new System.Drawing.Size(46, 15);
            this.crcSdo5OrUrLabel.TabIndex = 17;
            this.crcSdo5OrUrLabel.Text = "OR/UR";
            // 
            // crcSdo4OrUrLabel
            // 
            this.crcSdo4OrUrLabel.AutoSize = true;
            this.crcSdo4OrUrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo4OrUrLabel.Location = new System.Drawing.Point(174, 128);
            this.crcSdo4OrUrLabel.Name = "crcSdo4OrUrLabel";
            this.crcSdo4OrUrLabel.Size = new System.Drawing.Size(46, 15);
            this.crcSdo4OrUrLabel.TabIndex = 16;
            this.crcSdo4OrUrLabel.Text = "OR/UR";
            // 
            // crcSdo3OrUrLabel
            // 
            this.crcSdo3OrUrLabel.AutoSize = true;
            this.crcSdo3OrUrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo3OrUrLabel.Location = new System.Drawing.Point(174, 101);
            this.crcSdo3OrUrLabel.Name = "crcSdo3OrUrLabel";
            this.crcSdo3OrUrLabel.Size = new System.Drawing.Size(46, 15);
            this.crcSdo3OrUrLabel.TabIndex = 15;
            this.crcSdo3OrUrLabel.Text = "OR/UR";
            // 
            // crcSdo7TextBox
            // 
            this.crcSdo7TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo7TextBox.Location = new System.Drawing.Point(100, 206);
            this.crcSdo7TextBox.Name = "crcSdo7TextBox";
            this.crcSdo7TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcSdo7TextBox.TabIndex = 14;
            this.crcSdo7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo7TextBox.TextChanged += new System.EventHandler(this.crc8DoutHTextBox_TextChanged);
            // 
            // crcSdo3TextBox
            // 
            this.crcSdo3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo3TextBox.Location = new System.Drawing.Point(100, 98);
            this.crcSdo3TextBox.Name = "crcSdo3TextBox";
            this.crcSdo3TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcSdo3TextBox.TabIndex = 13;
            this.crcSdo3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo3TextBox.TextChanged += new System.EventHandler(this.crc8DoutDTextBox_TextChanged);
            // 
            // crcSdo3Label
            // 
            this.crcSdo3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo3Label.Location = new System.Drawing.Point(-15, 101);
            this.crcSdo3Label.Name = "crcSdo3Label";
            this.crcSdo3Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo3Label.Size = new System.Drawing.Size(109, 18);
            this.crcSdo3Label.TabIndex = 12;
            this.crcSdo3Label.Text = "SDO3";
            this.crcSdo3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo2OrUrLabel
            // 
            this.crcSdo2OrUrLabel.AutoSize = true;
            this.crcSdo2OrUrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo2OrUrLabel.Location = new System.Drawing.Point(174, 74);
            this.crcSdo2OrUrLabel.Name = "crcSdo2OrUrLabel";
            this.crcSdo2OrUrLabel.Size = new System.Drawing.Size(46, 15);
            this.crcSdo2OrUrLabel.TabIndex = 11;
            this.crcSdo2OrUrLabel.Text = "OR/UR";
            // 
            // crcSdo6TextBox
            // 
            this.crcSdo6TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo6TextBox.Location = new System.Drawing.Point(100, 179);
            this.crcSdo6TextBox.Name = "crcSdo6TextBox";
            this.crcSdo6TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcSdo6TextBox.TabIndex = 10;
            this.crcSdo6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo6TextBox.TextChanged += new System.EventHandler(this.crc8DoutGTextBox_TextChanged);
            // 
            // crcSdo2TextBox
            // 
            this.crcSdo2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo2TextBox.Location = new System.Drawing.Point(100, 71);
            this.crcSdo2TextBox.Name = "crcSdo2TextBox";
            this.crcSdo2TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcSdo2TextBox.TabIndex = 9;
            this.crcSdo2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo2TextBox.TextChanged += new System.EventHandler(this.crc8DoutCTextBox_TextChanged);
            // 
            // crcSdo2Label
            // 
            this.crcSdo2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo2Label.Location = new System.Drawing.Point(-12, 73);
            this.crcSdo2Label.Name = "crcSdo2Label";
            this.crcSdo2Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo2Label.Size = new System.Drawing.Size(106, 18);
            this.crcSdo2Label.TabIndex = 8;
            this.crcSdo2Label.Text = "SDO2";
            this.crcSdo2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo1OrUrLabel
            // 
            this.crcSdo1OrUrLabel.AutoSize = true;
            this.crcSdo1OrUrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo1OrUrLabel.Location = new System.Drawing.Point(174, 47);
            this.crcSdo1OrUrLabel.Name = "crcSdo1OrUrLabel";
            this.crcSdo1OrUrLabel.Size = new System.Drawing.Size(46, 15);
            this.crcSdo1OrUrLabel.TabIndex = 7;
            this.crcSdo1OrUrLabel.Text = "OR/UR";
            // 
            // crcSdo5TextBox
            // 
            this.crcSdo5TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo5TextBox.Location = new System.Drawing.Point(100, 152);
            this.crcSdo5TextBox.Name = "crcSdo5TextBox";
            this.crcSdo5TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcSdo5TextBox.TabIndex = 6;
            this.crcSdo5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo5TextBox.TextChanged += new System.EventHandler(this.crc8DoutFTextBox_TextChanged);
            // 
            // crcSdo1TextBox
            // 
            this.crcSdo1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo1TextBox.Location = new System.Drawing.Point(100, 44);
            this.crcSdo1TextBox.Name = "crcSdo1TextBox";
            this.crcSdo1TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcSdo1TextBox.TabIndex = 5;
            this.crcSdo1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo1TextBox.TextChanged += new System.EventHandler(this.crc8DoutBTextBox_TextChanged);
            // 
            // crcSdo1OrUrTextBox
            // 
            this.crcSdo1OrUrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo1OrUrTextBox.Location = new System.Drawing.Point(226, 44);
            this.crcSdo1OrUrTextBox.Name = "crcSdo1OrUrTextBox";
            this.crcSdo1OrUrTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo1OrUrTextBox.TabIndex = 25;
            this.crcSdo1OrUrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo1OrUrTextBox.TextChanged += new System.EventHandler(this.crcSdo1OrUrTextBox_TextChanged);
            // 
            // crcSdo2OrUrTextBox
            // 
            this.crcSdo2OrUrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo2OrUrTextBox.Location = new System.Drawing.Point(226, 73);
            this.crcSdo2OrUrTextBox.Name = "crcSdo2OrUrTextBox";
            this.crcSdo2OrUrTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo2OrUrTextBox.TabIndex = 26;
            this.crcSdo2OrUrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo2OrUrTextBox.TextChanged += new System.EventHandler(this.crcSdo2OrUrTextBox_TextChanged);
            // 
            // crcSdo3OrUrTextBox
            // 
            this.crcSdo3OrUrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo3OrUrTextBox.Location = new System.Drawing.Point(226, 100);
            this.crcSdo3OrUrTextBox.Name = "crcSdo3OrUrTextBox";
            this.crcSdo3OrUrTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo3OrUrTextBox.TabIndex = 27;
            this.crcSdo3OrUrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo3OrUrTextBox.TextChanged += new System.EventHandler(this.crcSdo3OrUrTextBox_TextChanged);
            // 
            // crcSdo4OrUrTextBox
            // 
            this.crcSdo4OrUrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo4OrUrTextBox.Location = new System.Drawing.Point(226, 126);
            this.crcSdo4OrUrTextBox.Name = "crcSdo4OrUrTextBox";
            this.crcSdo4OrUrTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo4OrUrTextBox.TabIndex = 28;
            this.crcSdo4OrUrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo4OrUrTextBox.TextChanged += new System.EventHandler(this.crcSdo4OrUrTextBox_TextChanged);
            // 
            // crcSdo5OrUrTextBox
            // 
            this.crcSdo5OrUrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo5OrUrTextBox.Location = new System.Drawing.Point(226, 151);
            this.crcSdo5OrUrTextBox.Name = "crcSdo5OrUrTextBox";
            this.crcSdo5OrUrTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo5OrUrTextBox.TabIndex = 29;
            this.crcSdo5OrUrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo5OrUrTextBox.TextChanged += new System.EventHandler(this.crcSdo5OrUrTextBox_TextChanged);
            // 
            // crcSdo6OrUrTextBox
            // 
            this.crcSdo6OrUrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo6OrUrTextBox.Location = new System.Drawing.Point(226, 177);
            this.crcSdo6OrUrTextBox.Name = "crcSdo6OrUrTextBox";
            this.crcSdo6OrUrTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo6OrUrTextBox.TabIndex = 30;
            this.crcSdo6OrUrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo6OrUrTextBox.TextChanged += new System.EventHandler(this.crcSdo6OrUrTextBox_TextChanged);
            // 
            // crcSdo7OrUrTextBox
            // 
            this.crcSdo7OrUrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo7OrUrTextBox.Location = new System.Drawing.Point(226, 205);
            this.crcSdo7OrUrTextBox.Name = "crcSdo7OrUrTextBox";
            this.crcSdo7OrUrTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo7OrUrTextBox.TabIndex = 31;
            this.crcSdo7OrUrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo7OrUrTextBox.TextChanged += new System.EventHandler(this.crcSdo7OrUrTextBox_TextChanged);
            // 
            // crcSdo1Label
            // 
            this.crcSdo1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo1Label.Location = new System.Drawing.Point(-9, 47);
            this.crcSdo1Label.Name = "crcSdo1Label";
            this.crcSdo1Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo1Label.Size = new System.Drawing.Size(103, 18);
            this.crcSdo1Label.TabIndex = 4;
            this.crcSdo1Label.Text = "SDO1";
            this.crcSdo1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo0OrUrLabel
            // 
            this.crcSdo0OrUrLabel.AutoSize = true;
            this.crcSdo0OrUrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo0OrUrLabel.Location = new System.Drawing.Point(174, 20);
            this.crcSdo0OrUrLabel.Name = "crcSdo0OrUrLabel";
            this.crcSdo0OrUrLabel.Size = new System.Drawing.Size(46, 15);
            this.crcSdo0OrUrLabel.TabIndex = 3;
            this.crcSdo0OrUrLabel.Text = "OR/UR";
            // 
            // crcSdo4TextBox
            // 
            this.crcSdo4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo4TextBox.Location = new System.Drawing.Point(100, 125);
            this.crcSdo4TextBox.Name = "crcSdo4TextBox";
            this.crcSdo4TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcSdo4TextBox.TabIndex = 2;
            this.crcSdo4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo4TextBox.TextChanged += new System.EventHandler(this.crc8DoutETextBox_TextChanged);
            // 
            // crcSdo0TextBox
            // 
            this.crcSdo0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo0TextBox.Location = new System.Drawing.Point(100, 17);
            this.crcSdo0TextBox.Name = "crcSdo0TextBox";
            this.crcSdo0TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcSdo0TextBox.TabIndex = 1;
            this.crcSdo0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo0TextBox.TextChanged += new System.EventHandler(this.crc8DoutATextBox_TextChanged);
            // 
            // crcSdo0OrUrTextBox
            // 
            this.crcSdo0OrUrTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo0OrUrTextBox.Location = new System.Drawing.Point(226, 17);
            this.crcSdo0OrUrTextBox.Name = "crcSdo0OrUrTextBox";
            this.crcSdo0OrUrTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo0OrUrTextBox.TabIndex = 24;
            this.crcSdo0OrUrTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo0OrUrTextBox.TextChanged += new System.EventHandler(this.crcSdo0OrUrTextBox_TextChanged);
            // 
            // crcSdo0ChIDTextBox
            // 
            this.crcSdo0ChIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo0ChIDTextBox.Location = new System.Drawing.Point(312, 16);
            this.crcSdo0ChIDTextBox.Name = "crcSdo0ChIDTextBox";
            this.crcSdo0ChIDTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo0ChIDTextBox.TabIndex = 40;
            this.crcSdo0ChIDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcSdo1ChIDTextBox
            // 
            this.crcSdo1ChIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo1ChIDTextBox.Location = new System.Drawing.Point(312, 41);
            this.crcSdo1ChIDTextBox.Name = "crcSdo1ChIDTextBox";
            this.crcSdo1ChIDTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo1ChIDTextBox.TabIndex = 42;
            this.crcSdo1ChIDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcSdo2ChIDTextBox
            // 
            this.crcSdo2ChIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo2ChIDTextBox.Location = new System.Drawing.Point(312, 69);
            this.crcSdo2ChIDTextBox.Name = "crcSdo2ChIDTextBox";
            this.crcSdo2ChIDTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo2ChIDTextBox.TabIndex = 41;
            this.crcSdo2ChIDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcSdo3ChIDTextBox
            // 
            this.crcSdo3ChIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo3ChIDTextBox.Location = new System.Drawing.Point(312, 98);
            this.crcSdo3ChIDTextBox.Name = "crcSdo3ChIDTextBox";
            this.crcSdo3ChIDTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo3ChIDTextBox.TabIndex = 43;
            this.crcSdo3ChIDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcSdo4ChIDTextBox
            // 
            this.crcSdo4ChIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo4ChIDTextBox.Location = new System.Drawing.Point(312, 124);
            this.crcSdo4ChIDTextBox.Name = "crcSdo4ChIDTextBox";
            this.crcSdo4ChIDTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo4ChIDTextBox.TabIndex = 44;
            this.crcSdo4ChIDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcSdo5ChIDTextBox
            // 
            this.crcSdo5ChIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo5ChIDTextBox.Location = new System.Drawing.Point(312, 152);
            this.crcSdo5ChIDTextBox.Name = "crcSdo5ChIDTextBox";
            this.crcSdo5ChIDTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo5ChIDTextBox.TabIndex = 45;
            this.crcSdo5ChIDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcSdo6ChIDTextBox
            // 
            this.crcSdo6ChIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo6ChIDTextBox.Location = new System.Drawing.Point(312, 178);
            this.crcSdo6ChIDTextBox.Name = "crcSdo6ChIDTextBox";
            this.crcSdo6ChIDTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo6ChIDTextBox.TabIndex = 46;
            this.crcSdo6ChIDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcSdo7ChIDTextBox
            // 
            this.crcSdo7ChIDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo7ChIDTextBox.Location = new System.Drawing.Point(312, 204);
            this.crcSdo7ChIDTextBox.Name = "crcSdo7ChIDTextBox";
            this.crcSdo7ChIDTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo7ChIDTextBox.TabIndex = 47;
            this.crcSdo7ChIDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcSdo0Label
            // 
            this.crcSdo0Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo0Label.Location = new System.Drawing.Point(-15, 20);
            this.crcSdo0Label.Name = "crcSdo0Label";
            this.crcSdo0Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo0Label.Size = new System.Drawing.Size(109, 18);
            this.crcSdo0Label.TabIndex = 0;
            this.crcSdo0Label.Text = "SDO0";
            this.crcSdo0Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo0ChIDLabel
            // 
            this.crcSdo0ChIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo0ChIDLabel.Location = new System.Drawing.Point(228, 18);
            this.crcSdo0ChIDLabel.Name = "crcSdo0ChIDLabel";
            this.crcSdo0ChIDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo0ChIDLabel.Size = new System.Drawing.Size(82, 18);
            this.crcSdo0ChIDLabel.TabIndex = 32;
            this.crcSdo0ChIDLabel.Text = "CH ID[2:0]";
            this.crcSdo0ChIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo1ChIDLabel
            // 
            this.crcSdo1ChIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo1ChIDLabel.Location = new System.Drawing.Point(201, 44);
            this.crcSdo1ChIDLabel.Name = "crcSdo1ChIDLabel";
            this.crcSdo1ChIDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo1ChIDLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo1ChIDLabel.TabIndex = 33;
            this.crcSdo1ChIDLabel.Text = "CH ID[2:0]";
            this.crcSdo1ChIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo2ChIDLabel
            // 
            this.crcSdo2ChIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo2ChIDLabel.Location = new System.Drawing.Point(201, 72);
            this.crcSdo2ChIDLabel.Name = "crcSdo2ChIDLabel";
            this.crcSdo2ChIDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo2ChIDLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo2ChIDLabel.TabIndex = 34;
            this.crcSdo2ChIDLabel.Text = "CH ID[2:0]";
            this.crcSdo2ChIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo3ChIDLabel
            // 
            this.crcSdo3ChIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo3ChIDLabel.Location = new System.Drawing.Point(201, 101);
            this.crcSdo3ChIDLabel.Name = "crcSdo3ChIDLabel";
            this.crcSdo3ChIDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo3ChIDLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo3ChIDLabel.TabIndex = 35;
            this.crcSdo3ChIDLabel.Text = "CH ID[2:0]";
            this.crcSdo3ChIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo4ChIDLabel
            // 
            this.crcSdo4ChIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo4ChIDLabel.Location = new System.Drawing.Point(201, 127);
            this.crcSdo4ChIDLabel.Name = "crcSdo4ChIDLabel";
            this.crcSdo4ChIDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo4ChIDLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo4ChIDLabel.TabIndex = 36;
            this.crcSdo4ChIDLabel.Text = "CH ID[2:0]";
            this.crcSdo4ChIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo5ChIDLabel
            // 
            this.crcSdo5ChIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo5ChIDLabel.Location = new System.Drawing.Point(201, 151);
            this.crcSdo5ChIDLabel.Name = "crcSdo5ChIDLabel";
            this.crcSdo5ChIDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo5ChIDLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo5ChIDLabel.TabIndex = 37;
            this.crcSdo5ChIDLabel.Text = "CH ID[2:0]";
            this.crcSdo5ChIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo6ChIDLabel
            // 
            this.crcSdo6ChIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo6ChIDLabel.Location = new System.Drawing.Point(201, 178);
            this.crcSdo6ChIDLabel.Name = "crcSdo6ChIDLabel";
            this.crcSdo6ChIDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo6ChIDLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo6ChIDLabel.TabIndex = 38;
            this.crcSdo6ChIDLabel.Text = "CH ID[2:0]";
            this.crcSdo6ChIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo7ChIDLabel
            // 
            this.crcSdo7ChIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo7ChIDLabel.Location = new System.Drawing.Point(201, 205);
            this.crcSdo7ChIDLabel.Name = "crcSdo7ChIDLabel";
            this.crcSdo7ChIDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo7ChIDLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo7ChIDLabel.TabIndex = 39;
            this.crcSdo7ChIDLabel.Text = "CH ID[2:0]";
            this.crcSdo7ChIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo0SoftSpanLabel
            // 
            this.crcSdo0SoftSpanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo0SoftSpanLabel.Location = new System.Drawing.Point(322, 19);
            this.crcSdo0SoftSpanLabel.Name = "crcSdo0SoftSpanLabel";
            this.crcSdo0SoftSpanLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo0SoftSpanLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo0SoftSpanLabel.TabIndex = 48;
            this.crcSdo0SoftSpanLabel.Text = "SOFT SPAN[3:0]";
            this.crcSdo0SoftSpanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo1SoftSpanLabel
            // 
            this.crcSdo1SoftSpanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo1SoftSpanLabel.Location = new System.Drawing.Point(322, 42);
            this.crcSdo1SoftSpanLabel.Name = "crcSdo1SoftSpanLabel";
            this.crcSdo1SoftSpanLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo1SoftSpanLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo1SoftSpanLabel.TabIndex = 49;
            this.crcSdo1SoftSpanLabel.Text = "SOFT SPAN[3:0]";
            this.crcSdo1SoftSpanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo2SoftSpanLabel
            // 
            this.crcSdo2SoftSpanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo2SoftSpanLabel.Location = new System.Drawing.Point(322, 71);
            this.crcSdo2SoftSpanLabel.Name = "crcSdo2SoftSpanLabel";
            this.crcSdo2SoftSpanLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo2SoftSpanLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo2SoftSpanLabel.TabIndex = 50;
            this.crcSdo2SoftSpanLabel.Text = "SOFT SPAN[3:0]";
            this.crcSdo2SoftSpanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo3SoftSpanLabel
            // 
            this.crcSdo3SoftSpanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo3SoftSpanLabel.Location = new System.Drawing.Point(322, 98);
            this.crcSdo3SoftSpanLabel.Name = "crcSdo3SoftSpanLabel";
            this.crcSdo3SoftSpanLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo3SoftSpanLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo3SoftSpanLabel.TabIndex = 51;
            this.crcSdo3SoftSpanLabel.Text = "SOFT SPAN[3:0]";
            this.crcSdo3SoftSpanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo4SoftSpanLabel
            // 
            this.crcSdo4SoftSpanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo4SoftSpanLabel.Location = new System.Drawing.Point(322, 124);
            this.crcSdo4SoftSpanLabel.Name = "crcSdo4SoftSpanLabel";
            this.crcSdo4SoftSpanLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo4SoftSpanLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo4SoftSpanLabel.TabIndex = 52;
            this.crcSdo4SoftSpanLabel.Text = "SOFT SPAN[3:0]";
            this.crcSdo4SoftSpanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo5SoftSpanLabel
            // 
            this.crcSdo5SoftSpanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo5SoftSpanLabel.Location = new System.Drawing.Point(322, 151);
            this.crcSdo5SoftSpanLabel.Name = "crcSdo5SoftSpanLabel";
            this.crcSdo5SoftSpanLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo5SoftSpanLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo5SoftSpanLabel.TabIndex = 53;
            this.crcSdo5SoftSpanLabel.Text = "SOFT SPAN[3:0]";
            this.crcSdo5SoftSpanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo6SoftSpanLabel
            // 
            this.crcSdo6SoftSpanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo6SoftSpanLabel.Location = new System.Drawing.Point(322, 178);
            this.crcSdo6SoftSpanLabel.Name = "crcSdo6SoftSpanLabel";
            this.crcSdo6SoftSpanLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo6SoftSpanLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo6SoftSpanLabel.TabIndex = 54;
            this.crcSdo6SoftSpanLabel.Text = "SOFT SPAN[3:0]";
            this.crcSdo6SoftSpanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo7SoftSpanLabel
            // 
            this.crcSdo7SoftSpanLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo7SoftSpanLabel.Location = new System.Drawing.Point(322, 204);
            this.crcSdo7SoftSpanLabel.Name = "crcSdo7SoftSpanLabel";
            this.crcSdo7SoftSpanLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdo7SoftSpanLabel.Size = new System.Drawing.Size(109, 18);
            this.crcSdo7SoftSpanLabel.TabIndex = 55;
            this.crcSdo7SoftSpanLabel.Text = "SOFT SPAN[3:0]";
            this.crcSdo7SoftSpanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdo0SoftSpanTextBox
            // 
            this.crcSdo0SoftSpanTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo0SoftSpanTextBox.Location = new System.Drawing.Point(437, 18);
            this.crcSdo0SoftSpanTextBox.Name = "crcSdo0SoftSpanTextBox";
            this.crcSdo0SoftSpanTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo0SoftSpanTextBox.TabIndex = 56;
            this.crcSdo0SoftSpanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo0SoftSpanTextBox.TextChanged += new System.EventHandler(this.crcSdo0SoftSpanTextBox_TextChanged);
            // 
            // crcSdo1SoftSpanTextBox
            // 
            this.crcSdo1SoftSpanTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo1SoftSpanTextBox.Location = new System.Drawing.Point(437, 41);
            this.crcSdo1SoftSpanTextBox.Name = "crcSdo1SoftSpanTextBox";
            this.crcSdo1SoftSpanTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo1SoftSpanTextBox.TabIndex = 57;
            this.crcSdo1SoftSpanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo1SoftSpanTextBox.TextChanged += new System.EventHandler(this.crcSdo1SoftSpanTextBox_TextChanged);
            // 
            // crcSdo2SoftSpanTextBox
            // 
            this.crcSdo2SoftSpanTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo2SoftSpanTextBox.Location = new System.Drawing.Point(437, 68);
            this.crcSdo2SoftSpanTextBox.Name = "crcSdo2SoftSpanTextBox";
            this.crcSdo2SoftSpanTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo2SoftSpanTextBox.TabIndex = 58;
            this.crcSdo2SoftSpanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo2SoftSpanTextBox.TextChanged += new System.EventHandler(this.crcSdo2SoftSpanTextBox_TextChanged);
            // 
            // crcSdo3SoftSpanTextBox
            // 
            this.crcSdo3SoftSpanTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo3SoftSpanTextBox.Location = new System.Drawing.Point(437, 95);
            this.crcSdo3SoftSpanTextBox.Name = "crcSdo3SoftSpanTextBox";
            this.crcSdo3SoftSpanTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo3SoftSpanTextBox.TabIndex = 59;
            this.crcSdo3SoftSpanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo3SoftSpanTextBox.TextChanged += new System.EventHandler(this.crcSdo3SoftSpanTextBox_TextChanged);
            // 
            // crcSdo4SoftSpanTextBox
            // 
            this.crcSdo4SoftSpanTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo4SoftSpanTextBox.Location = new System.Drawing.Point(437, 121);
            this.crcSdo4SoftSpanTextBox.Name = "crcSdo4SoftSpanTextBox";
            this.crcSdo4SoftSpanTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo4SoftSpanTextBox.TabIndex = 60;
            this.crcSdo4SoftSpanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo4SoftSpanTextBox.TextChanged += new System.EventHandler(this.crcSdo4SoftSpanTextBox_TextChanged);
            // 
            // crcSdo5SoftSpanTextBox
            // 
            this.crcSdo5SoftSpanTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo5SoftSpanTextBox.Location = new System.Drawing.Point(437, 148);
            this.crcSdo5SoftSpanTextBox.Name = "crcSdo5SoftSpanTextBox";
            this.crcSdo5SoftSpanTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo5SoftSpanTextBox.TabIndex = 61;
            this.crcSdo5SoftSpanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo5SoftSpanTextBox.TextChanged += new System.EventHandler(this.crcSdo5SoftSpanTextBox_TextChanged);
            // 
            // crcSdo6SoftSpanTextBox
            // 
            this.crcSdo6SoftSpanTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo6SoftSpanTextBox.Location = new System.Drawing.Point(437, 175);
            this.crcSdo6SoftSpanTextBox.Name = "crcSdo6SoftSpanTextBox";
            this.crcSdo6SoftSpanTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo6SoftSpanTextBox.TabIndex = 62;
            this.crcSdo6SoftSpanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo6SoftSpanTextBox.TextChanged += new System.EventHandler(this.crcSdo6SoftSpanTextBox_TextChanged);
            // 
            // crcSdo7SoftSpanTextBox
            // 
            this.crcSdo7SoftSpanTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdo7SoftSpanTextBox.Location = new System.Drawing.Point(437, 201);
            this.crcSdo7SoftSpanTextBox.Name = "crcSdo7SoftSpanTextBox";
            this.crcSdo7SoftSpanTextBox.Size = new System.Drawing.Size(20, 21);
            this.crcSdo7SoftSpanTextBox.TabIndex = 63;
            this.crcSdo7SoftSpanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdo7SoftSpanTextBox.TextChanged += new System.EventHandler(this.crcSdo7SoftSpanTextBox_TextChanged);
            // 
            // crcSdoDeviceStatusLabel
            // 
            this.crcSdoDeviceStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdoDeviceStatusLabel.Location = new System.Drawing.Point(430, 106);
            this.crcSdoDeviceStatusLabel.Name = "crcSdoDeviceStatusLabel";
            this.crcSdoDeviceStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcSdoDeviceStatusLabel.Size = new System.Drawing.Size(155, 18);
            this.crcSdoDeviceStatusLabel.TabIndex = 64;
            this.crcSdoDeviceStatusLabel.Text = "DEVICE STATUS[7:4]";
            this.crcSdoDeviceStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcSdoDeviceStatusTextBox
            // 
            this.crcSdoDeviceStatusTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcSdoDeviceStatusTextBox.Location = new System.Drawing.Point(591, 105);
            this.crcSdoDeviceStatusTextBox.Name = "crcSdoDeviceStatusTextBox";
            this.crcSdoDeviceStatusTextBox.Size = new System.Drawing.Size(30, 21);
            this.crcSdoDeviceStatusTextBox.TabIndex = 65;
            this.crcSdoDeviceStatusTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcSdoDeviceStatusTextBox.TextChanged += new System.EventHandler(this.crcSdoDeviceStatusTextBox_TextChanged);
            // 
            // crc8SdosGroupBox
            // 
            this.crc8SdosGroupBox.Controls.Add(this.tableLayoutPanel1);
            this.crc8SdosGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc8SdosGroupBox.Location = new System.Drawing.Point(3, 313);
            this.crc8SdosGroupBox.Name = "crc8SdosGroupBox";
            this.crc8SdosGroupBox.Size = new System.Drawing.Size(851, 99);
            this.crc8SdosGroupBox.TabIndex = 9;
            this.crc8SdosGroupBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.Controls.Add(this.crc8SdosResultGroupBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.crc8SdosDataGroupBox, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(845, 79);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // crc8SdosResultGroupBox
            // 
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsHLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultHTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultHLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsGLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultGTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultGLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsFLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultFTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultFLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsELabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultETextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultELabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsDLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultDTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultDLabel);
        }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.RegisterMapUi;

namespace Ad760x.Afm.UI {
    public partial class AfmView {

        #region Windows Form Designer generated code

        /// <summary>
        /// Change handlers are attached here, so any later programmatic value change also fires
        /// them.
        /// </summary>
        private void InitializeComponentPart8() {
            suppliesTabPage.Name = "suppliesTabPage";
            suppliesTabPage.Padding = new System.Windows.Forms.Padding(3);
            suppliesTabPage.Size = new System.Drawing.Size(428, 257);
            suppliesTabPage.TabIndex = 6;
            suppliesTabPage.Text = @"Supplies";
            suppliesTabPage.UseVisualStyleBackColor = true;
            // 
            // vddl_BTextBox
            // 
            vddl_BTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vddl_BTextBox.Location = new System.Drawing.Point(284, 168);
            vddl_BTextBox.Name = @"vddl_BTextBox";
            vddl_BTextBox.Size = new System.Drawing.Size(94, 21);
            vddl_BTextBox.TabIndex = 53;
            vddl_BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vddl_BTextBox.TextChanged += new System.EventHandler(vddlBTextBox_TextChanged);
            // 
            // vddh_BTextBox
            // 
            vddh_BTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vddh_BTextBox.Location = new System.Drawing.Point(284, 140);
            vddh_BTextBox.Name = @"vddh_BTextBox";
            vddh_BTextBox.Size = new System.Drawing.Size(94, 21);
            vddh_BTextBox.TabIndex = 52;
            vddh_BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vddh_BTextBox.TextChanged += new System.EventHandler(vddhBTextBox_TextChanged);
            // 
            // vddl_ATextBox
            // 
            vddl_ATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vddl_ATextBox.Location = new System.Drawing.Point(166, 167);
            vddl_ATextBox.Name = @"vddl_ATextBox";
            vddl_ATextBox.Size = new System.Drawing.Size(94, 21);
            vddl_ATextBox.TabIndex = 44;
            vddl_ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vddl_ATextBox.TextChanged += new System.EventHandler(vddlATextBox_TextChanged);
            // 
            // vioATextBox
            // 
            vioATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vioATextBox.Location = new System.Drawing.Point(167, 33);
            vioATextBox.Name = @"vioATextBox";
            vioATextBox.Size = new System.Drawing.Size(94, 21);
            vioATextBox.TabIndex = 37;
            vioATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vioATextBox.TextChanged += new System.EventHandler(vioATextBox_TextChanged);
            // 
            // veeATextBox
            // 
            veeATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            veeATextBox.Location = new System.Drawing.Point(166, 87);
            veeATextBox.Name = @"veeATextBox";
            veeATextBox.Size = new System.Drawing.Size(94, 21);
            veeATextBox.TabIndex = 35;
            veeATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            veeATextBox.TextChanged += new System.EventHandler(veeATextBox_TextChanged);
            // 
            // veeBTextBox
            // 
            veeBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            veeBTextBox.Location = new System.Drawing.Point(284, 88);
            veeBTextBox.Name = @"veeBTextBox";
            veeBTextBox.Size = new System.Drawing.Size(94, 21);
            veeBTextBox.TabIndex = 33;
            veeBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            veeBTextBox.TextChanged += new System.EventHandler(veeBTextBox_TextChanged);
            // 
            // vccBTextBox
            // 
            vccBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vccBTextBox.Location = new System.Drawing.Point(284, 61);
            vccBTextBox.Name = @"vccBTextBox";
            vccBTextBox.Size = new System.Drawing.Size(94, 21);
            vccBTextBox.TabIndex = 31;
            vccBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vccBTextBox.TextChanged += new System.EventHandler(vccBTextBox_TextChanged);
            // 
            // vddh_ATextBox
            // 
            vddh_ATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vddh_ATextBox.Location = new System.Drawing.Point(166, 140);
            vddh_ATextBox.Name = @"vddh_ATextBox";
            vddh_ATextBox.Size = new System.Drawing.Size(94, 21);
            vddh_ATextBox.TabIndex = 30;
            vddh_ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vddh_ATextBox.TextChanged += new System.EventHandler(vddhATextBox_TextChanged);
            // 
            // vioBTextBox
            // 
            vioBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vioBTextBox.Location = new System.Drawing.Point(284, 33);
            vioBTextBox.Name = @"vioBTextBox";
            vioBTextBox.Size = new System.Drawing.Size(94, 21);
            vioBTextBox.TabIndex = 29;
            vioBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vioBTextBox.TextChanged += new System.EventHandler(vioBTextBox_TextChanged);
            // 
            // vccATextBox
            // 
            vccATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vccATextBox.Location = new System.Drawing.Point(167, 60);
            vccATextBox.Name = @"vccATextBox";
            vccATextBox.Size = new System.Drawing.Size(94, 21);
            vccATextBox.TabIndex = 27;
            vccATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vccATextBox.TextChanged += new System.EventHandler(vccATextBox_TextChanged);
            // 
            // vddBTextBox
            // 
            vddBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vddBTextBox.Location = new System.Drawing.Point(284, 6);
            vddBTextBox.Name = @"vddBTextBox";
            vddBTextBox.Size = new System.Drawing.Size(94, 21);
            vddBTextBox.TabIndex = 26;
            vddBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vddBTextBox.TextChanged += new System.EventHandler(vddBTextBox_TextChanged);
            // 
            // vddATextBox
            // 
            vddATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vddATextBox.Location = new System.Drawing.Point(167, 6);
            vddATextBox.Name = @"vddATextBox";
            vddATextBox.Size = new System.Drawing.Size(94, 21);
            vddATextBox.TabIndex = 25;
            vddATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vddATextBox.TextChanged += new System.EventHandler(vddATextBox_TextChanged);
            // 
            // useLdoLabel
            // 
            useLdoLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            useLdoLabel.Location = new System.Drawing.Point(65, 112);
            useLdoLabel.Name = @"useLdoLabel";
            useLdoLabel.Size = new System.Drawing.Size(91, 22);
            useLdoLabel.TabIndex = 51;
            useLdoLabel.Text = @"Use 1.8V LDO";
            useLdoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // useLdoACheckBox
            // 
            useLdoACheckBox.AutoSize = true;
            useLdoACheckBox.Location = new System.Drawing.Point(207, 117);
            useLdoACheckBox.Name = @"useLdoACheckBox";
            useLdoACheckBox.Size = new System.Drawing.Size(15, 14);
            useLdoACheckBox.TabIndex = 50;
            useLdoACheckBox.UseVisualStyleBackColor = true;
            useLdoACheckBox.CheckedChanged += new System.EventHandler(useLdoACheckBox_CheckedChanged);
            // 
            // useLdoBCheckBox
            // 
            useLdoBCheckBox.AutoSize = true;
            useLdoBCheckBox.Location = new System.Drawing.Point(330, 119);
            useLdoBCheckBox.Name = @"useLdoBCheckBox";
            useLdoBCheckBox.Size = new System.Drawing.Size(15, 14);
            useLdoBCheckBox.TabIndex = 48;
            useLdoBCheckBox.UseVisualStyleBackColor = true;
            useLdoBCheckBox.CheckedChanged += new System.EventHandler(useLdoBCheckBox_CheckedChanged);
            // 
            // label10
            // 
            label10.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new System.Drawing.Point(384, 164);
            label10.Name = @"label10";
            label10.Size = new System.Drawing.Size(30, 24);
            label10.TabIndex = 47;
            label10.Text = @"V";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vddlLabel
            // 
            vddlLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vddlLabel.Location = new System.Drawing.Point(6, 162);
            vddlLabel.Name = @"vddlLabel";
            vddlLabel.Size = new System.Drawing.Size(150, 22);
            vddlLabel.TabIndex = 45;
            vddlLabel.Text = @"VDDL";
            vddlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            label8.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new System.Drawing.Point(384, 137);
            label8.Name = @"label8";
            label8.Size = new System.Drawing.Size(30, 24);
            label8.TabIndex = 43;
            label8.Text = @"V";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            label7.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(384, 85);
            label7.Name = @"label7";
            label7.Size = new System.Drawing.Size(30, 24);
            label7.TabIndex = 42;
            label7.Text = @"V";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            label6.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(384, 58);
            label6.Name = @"label6";
            label6.Size = new System.Drawing.Size(30, 24);
            label6.TabIndex = 41;
            label6.Text = @"V";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(384, 30);
            label3.Name = @"label3";
            label3.Size = new System.Drawing.Size(30, 24);
            label3.TabIndex = 40;
            label3.Text = @"V";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(384, 4);
            label2.Name = @"label2";
            label2.Size = new System.Drawing.Size(30, 24);
            label2.TabIndex = 39;
            label2.Text = @"V";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vddhLabel
            // 
            vddhLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vddhLabel.Location = new System.Drawing.Point(6, 136);
            vddhLabel.Name = @"vddhLabel";
            vddhLabel.Size = new System.Drawing.Size(150, 22);
            vddhLabel.TabIndex = 38;
            vddhLabel.Text = @"VDDH";
            vddhLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vioLabel
            // 
            vioLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vioLabel.Location = new System.Drawing.Point(6, 34);
            vioLabel.Name = @"vioLabel";
            vioLabel.Size = new System.Drawing.Size(150, 18);
            vioLabel.TabIndex = 36;
            vioLabel.Text = @"VIO";
            vioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vccLabel
            // 
            vccLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vccLabel.Location = new System.Drawing.Point(6, 61);
            vccLabel.Name = @"vccLabel";
            vccLabel.Size = new System.Drawing.Size(150, 18);
            vccLabel.TabIndex = 32;
            vccLabel.Text = @"VCC";
            vccLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // veeLabelx
            // 
            veeLabelx.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            veeLabelx.Location = new System.Drawing.Point(6, 88);
            veeLabelx.Name = @"veeLabelx";
            veeLabelx.Size = new System.Drawing.Size(150, 18);
            veeLabelx.TabIndex = 28;
            veeLabelx.Text = @"VEE";
            veeLabelx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vddLabel
            // 
            vddLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vddLabel.Location = new System.Drawing.Point(6, 7);
            vddLabel.Name = @"vddLabel";
            vddLabel.Size = new System.Drawing.Size(150, 18);
            vddLabel.TabIndex = 24;
            vddLabel.Text = @"VDD";
            vddLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pgaSignalTabPage
            // 
            pgaSignalTabPage.Controls.Add(label9);
            pgaSignalTabPage.Controls.Add(shdrLabel);
            pgaSignalTabPage.Controls.Add(shdrModeBComboBox);
            pgaSignalTabPage.Controls.Add(shdrModeAComboBox);
            pgaSignalTabPage.Controls.Add(bandwidthModeBComboBox);
            pgaSignalTabPage.Controls.Add(bandwidthModeAComboBox);
            pgaSignalTabPage.Controls.Add(bandwidthModeLabel);
            pgaSignalTabPage.Controls.Add(vinpOffsetLabel);
            pgaSignalTabPage.Controls.Add(label17);
            pgaSignalTabPage.Controls.Add(vinpOffsetBTextBox);
            pgaSignalTabPage.Controls.Add(vinpOffsetATextBox);
            pgaSignalTabPage.Controls.Add(label14);
            pgaSignalTabPage.Controls.Add(label13);
            pgaSignalTabPage.Controls.Add(label12);
            pgaSignalTabPage.Controls.Add(label11);
            pgaSignalTabPage.Controls.Add(vdiffAmpLabel);
            pgaSignalTabPage.Controls.Add(vdiffAmpBTextBox);
            pgaSignalTabPage.Controls.Add(vdiffAmpATextBox);
            pgaSignalTabPage.Controls.Add(vdiffCommBTextBox);
            pgaSignalTabPage.Controls.Add(vdiffCommATextBox);
            pgaSignalTabPage.Controls.Add(vinmOffsetBTextBox);
            pgaSignalTabPage.Controls.Add(vinmOffsetATextBox);
            pgaSignalTabPage.Controls.Add(vinpAmpBTextBox);
            pgaSignalTabPage.Controls.Add(vinpAmpATextBox);
            pgaSignalTabPage.Controls.Add(vdiffCommLabel);
            pgaSignalTabPage.Controls.Add(signalTypeBComboBox);
            pgaSignalTabPage.Controls.Add(signalTypeLabel);
            pgaSignalTabPage.Controls.Add(signalTypeAComboBox);
            pgaSignalTabPage.Controls.Add(inputRangeBComboBox);
            pgaSignalTabPage.Controls.Add(inputRangeAComboBox);
            pgaSignalTabPage.Controls.Add(inputRangeLabel);
            pgaSignalTabPage.Controls.Add(vinmOffsetLabel);
            pgaSignalTabPage.Controls.Add(vinpAmpLabel);
            pgaSignalTabPage.Location = new System.Drawing.Point(4, 24);
            pgaSignalTabPage.Margin = new System.Windows.Forms.Padding(0);
            pgaSignalTabPage.Name = @"pgaSignalTabPage";
            pgaSignalTabPage.Padding = new System.Windows.Forms.Padding(3);
            pgaSignalTabPage.Size = new System.Drawing.Size(428, 257);
            pgaSignalTabPage.TabIndex = 0;
            pgaSignalTabPage.Text = @"PGA+Signal";
            pgaSignalTabPage.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            label9.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new System.Drawing.Point(394, 6);
            label9.Name = @"label9";
            label9.Size = new System.Drawing.Size(30, 24);
            label9.TabIndex = 74;
            label9.Text = @"V";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // shdrLabel
            // 
            shdrLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            shdrLabel.Location = new System.Drawing.Point(12, 228);
            shdrLabel.Name = @"shdrLabel";
            shdrLabel.Size = new System.Drawing.Size(107, 18);
            shdrLabel.TabIndex = 73;
            shdrLabel.Text = @"SHDR";
            shdrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // shdrModeBComboBox
            // 
            shdrModeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            shdrModeBComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            shdrModeBComboBox.FormattingEnabled = true;
            shdrModeBComboBox.Location = new System.Drawing.Point(264, 228);
            shdrModeBComboBox.Name = @"shdrModeBComboBox";
            shdrModeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            shdrModeBComboBox.Size = new System.Drawing.Size(122, 23);
            shdrModeBComboBox.TabIndex = 72;
            shdrModeBComboBox.SelectedIndexChanged += new System.EventHandler(shdrModeBComboBox_SelectedIndexChanged);
            // 
            // shdrModeAComboBox
            // 
            shdrModeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            shdrModeAComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            shdrModeAComboBox.FormattingEnabled = true;
            shdrModeAComboBox.Location = new System.Drawing.Point(125, 228);
            shdrModeAComboBox.Name = @"shdrModeAComboBox";
            shdrModeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            shdrModeAComboBox.Size = new System.Drawing.Size(125, 23);
            shdrModeAComboBox.TabIndex = 71;
            shdrModeAComboBox.SelectedIndexChanged += new System.EventHandler(shdrModeAComboBox_SelectedIndexChanged);
            // 
            // bandwidthModeBComboBox
            // 
            bandwidthModeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            bandwidthModeBComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandwidthModeBComboBox.FormattingEnabled = true;
            bandwidthModeBComboBox.Location = new System.Drawing.Point(265, 200);
            bandwidthModeBComboBox.Name = @"bandwidthModeBComboBox";
            bandwidthModeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            bandwidthModeBComboBox.Size = new System.Drawing.Size(122, 23);
            bandwidthModeBComboBox.TabIndex = 70;
            bandwidthModeBComboBox.SelectedIndexChanged += new System.EventHandler(bandwidthModeBComboBox_SelectedIndexChanged);
            // 
            // bandwidthModeAComboBox
            // 
            bandwidthModeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            bandwidthModeAComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandwidthModeAComboBox.FormattingEnabled = true;
            bandwidthModeAComboBox.Location = new System.Drawing.Point(125, 200);
            bandwidthModeAComboBox.Name = @"bandwidthModeAComboBox";
            bandwidthModeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            bandwidthModeAComboBox.Size = new System.Drawing.Size(125, 23);
            bandwidthModeAComboBox.TabIndex = 69;
            bandwidthModeAComboBox.SelectedIndexChanged += new System.EventHandler(bandwidthModeAComboBox_SelectedIndexChanged);
            // 
            // bandwidthModeLabel
            // 
            bandwidthModeLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bandwidthModeLabel.Location = new System.Drawing.Point(17, 201);
            bandwidthModeLabel.Name = @"bandwidthModeLabel";
            bandwidthModeLabel.Size = new System.Drawing.Size(107, 18);
            bandwidthModeLabel.TabIndex = 68;
            bandwidthModeLabel.Text = @"Bandwidth Mode";
            bandwidthModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vinpOffsetLabel
            // 
            vinpOffsetLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vinpOffsetLabel.Location = new System.Drawing.Point(-26, 65);
            vinpOffsetLabel.Name = @"vinpOffsetLabel";
            vinpOffsetLabel.Size = new System.Drawing.Size(150, 18);
            vinpOffsetLabel.TabIndex = 67;
            vinpOffsetLabel.Text = @"Vin+ Offset (SE)";
            vinpOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            label17.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label17.Location = new System.Drawing.Point(390, 88);
            label17.Name = @"label17";
            label17.Size = new System.Drawing.Size(30, 24);
            label17.TabIndex = 66;
            label17.Text = @"V";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vinpOffsetBTextBox
            // 
            vinpOffsetBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vinpOffsetBTextBox.Location = new System.Drawing.Point(265, 64);
            vinpOffsetBTextBox.Name = @"vinpOffsetBTextBox";
            vinpOffsetBTextBox.Size = new System.Drawing.Size(123, 21);
            vinpOffsetBTextBox.TabIndex = 65;
            vinpOffsetBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vinpOffsetBTextBox.TextChanged += new System.EventHandler(vinpOffsetBTextBox_TextChanged);
            // 
            // vinpOffsetATextBox
            // 
            vinpOffsetATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vinpOffsetATextBox.Location = new System.Drawing.Point(127, 64);
            vinpOffsetATextBox.Name = @"vinpOffsetATextBox";
            vinpOffsetATextBox.Size = new System.Drawing.Size(123, 21);
            vinpOffsetATextBox.TabIndex = 64;
            vinpOffsetATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vinpOffsetATextBox.TextChanged += new System.EventHandler(vinpOffsetATextBox_TextChanged);
            // 
            // label14
            // 
            label14.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label14.Location = new System.Drawing.Point(391, 171);
            label14.Name = @"label14";
            label14.Size = new System.Drawing.Size(30, 24);
            label14.TabIndex = 62;
            label14.Text = @"V";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            label13.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.Location = new System.Drawing.Point(391, 145);
            label13.Name = @"label13";
            label13.Size = new System.Drawing.Size(30, 24);
            label13.TabIndex = 61;
            label13.Text = @"V";
            label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            label12.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label12.Location = new System.Drawing.Point(391, 115);
            label12.Name = @"label12";
            label12.Size = new System.Drawing.Size(30, 24);
            label12.TabIndex = 60;
            label12.Text = @"V";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            label11.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new System.Drawing.Point(392, 64);
            label11.Name = @"label11";
            label11.Size = new System.Drawing.Size(30, 24);
            label11.TabIndex = 59;
            label11.Text = @"V";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // vdiffAmpLabel
            // 
            vdiffAmpLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vdiffAmpLabel.Location = new System.Drawing.Point(-25, 174);
            vdiffAmpLabel.Name = @"vdiffAmpLabel";
            vdiffAmpLabel.Size = new System.Drawing.Size(150, 18);
            vdiffAmpLabel.TabIndex = 41;
            vdiffAmpLabel.Text = @"Amp (Diff)";
            vdiffAmpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vdiffAmpBTextBox
            // 
            vdiffAmpBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vdiffAmpBTextBox.Location = new System.Drawing.Point(264, 173);
            vdiffAmpBTextBox.Name = @"vdiffAmpBTextBox";
            vdiffAmpBTextBox.Size = new System.Drawing.Size(123, 21);
            vdiffAmpBTextBox.TabIndex = 40;
            vdiffAmpBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vdiffAmpBTextBox.TextChanged += new System.EventHandler(vdiffAmpBTextBox_TextChanged);
            // 
            // vdiffAmpATextBox
            // 
            vdiffAmpATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vdiffAmpATextBox.Location = new System.Drawing.Point(126, 173);
            vdiffAmpATextBox.Name = @"vdiffAmpATextBox";
            vdiffAmpATextBox.Size = new System.Drawing.Size(123, 21);
            vdiffAmpATextBox.TabIndex = 39;
            vdiffAmpATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vdiffAmpATextBox.TextChanged += new System.EventHandler(vdiffAmpATextBox_TextChanged);
            // 
            // vdiffCommBTextBox
            // 
            vdiffCommBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vdiffCommBTextBox.Location = new System.Drawing.Point(265, 146);
            vdiffCommBTextBox.Name = @"vdiffCommBTextBox";
            vdiffCommBTextBox.Size = new System.Drawing.Size(123, 21);
            vdiffCommBTextBox.TabIndex = 37;
            vdiffCommBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vdiffCommBTextBox.TextChanged += new System.EventHandler(vdiffCommBTextBox_TextChanged);
            // 
            // vdiffCommATextBox
            // 
            vdiffCommATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vdiffCommATextBox.Location = new System.Drawing.Point(125, 147);
            vdiffCommATextBox.Name = @"vdiffCommATextBox";
            vdiffCommATextBox.Size = new System.Drawing.Size(125, 21);
            vdiffCommATextBox.TabIndex = 36;
            vdiffCommATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vdiffCommATextBox.TextChanged += new System.EventHandler(vdiffCommATextBox_TextChanged);
            // 
            // vinmOffsetBTextBox
            // 
            vinmOffsetBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vinmOffsetBTextBox.Location = new System.Drawing.Point(265, 91);
            vinmOffsetBTextBox.Name = @"vinmOffsetBTextBox";
            vinmOffsetBTextBox.Size = new System.Drawing.Size(123, 21);
            vinmOffsetBTextBox.TabIndex = 5;
            vinmOffsetBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vinmOffsetBTextBox.TextChanged += new System.EventHandler(vinmOffsetBTextBox_TextChanged);
            // 
            // vinmOffsetATextBox
            // 
            vinmOffsetATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vinmOffsetATextBox.Location = new System.Drawing.Point(127, 91);
            vinmOffsetATextBox.Name = @"vinmOffsetATextBox";
            vinmOffsetATextBox.Size = new System.Drawing.Size(123, 21);
            vinmOffsetATextBox.TabIndex = 4;
            vinmOffsetATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vinmOffsetATextBox.TextChanged += new System.EventHandler(vinmOffsetATextBox_TextChanged);
            // 
            // vinpAmpBTextBox
            // 
            vinpAmpBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vinpAmpBTextBox.Location = new System.Drawing.Point(265, 118);
            vinpAmpBTextBox.Name = @"vinpAmpBTextBox";
            vinpAmpBTextBox.Size = new System.Drawing.Size(123, 21);
            vinpAmpBTextBox.TabIndex = 7;
            vinpAmpBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vinpAmpBTextBox.TextChanged += new System.EventHandler(vinpAmpBTextBox_TextChanged);
            // 
            // vinpAmpATextBox
            // 
            vinpAmpATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vinpAmpATextBox.Location = new System.Drawing.Point(126, 118);
            vinpAmpATextBox.Name = @"vinpAmpATextBox";
            vinpAmpATextBox.Size = new System.Drawing.Size(124, 21);
            vinpAmpATextBox.TabIndex = 6;
            vinpAmpATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            vinpAmpATextBox.TextChanged += new System.EventHandler(vinpAmpATextBox_TextChanged);
            // 
            // vdiffCommLabel
            // 
            vdiffCommLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vdiffCommLabel.Location = new System.Drawing.Point(-2, 148);
            vdiffCommLabel.Name = @"vdiffCommLabel";
            vdiffCommLabel.Size = new System.Drawing.Size(127, 18);
            vdiffCommLabel.TabIndex = 38;
            vdiffCommLabel.Text = @"Common Mode (Diff)";
            vdiffCommLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // signalTypeBComboBox
            // 
            signalTypeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            signalTypeBComboBox.DropDownWidth = 124;
            signalTypeBComboBox.FormattingEnabled = true;
            signalTypeBComboBox.Location = new System.Drawing.Point(266, 35);
            signalTypeBComboBox.Name = @"signalTypeBComboBox";
            signalTypeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            signalTypeBComboBox.Size = new System.Drawing.Size(122, 23);
            signalTypeBComboBox.TabIndex = 34;
            signalTypeBComboBox.SelectedIndexChanged += new System.EventHandler(signalTypeBComboBox_SelectedIndexChanged);
            // 
            // signalTypeLabel
            // 
            signalTypeLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            signalTypeLabel.Location = new System.Drawing.Point(22, 40);
            signalTypeLabel.Name = @"signalTypeLabel";
            signalTypeLabel.Size = new System.Drawing.Size(104, 18);
            signalTypeLabel.TabIndex = 35;
            signalTypeLabel.Text = @"Signal Type";
            signalTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // signalTypeAComboBox
            // 
            signalTypeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            signalTypeAComboBox.FormattingEnabled = true;
            signalTypeAComboBox.Location = new System.Drawing.Point(126, 35);
            signalTypeAComboBox.Name = @"signalTypeAComboBox";
            signalTypeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            signalTypeAComboBox.Size = new System.Drawing.Size(124, 23);
            signalTypeAComboBox.TabIndex = 33;
            signalTypeAComboBox.SelectedIndexChanged += new System.EventHandler(signalTypeAComboBox_SelectedIndexChanged);
            // 
            // inputRangeBComboBox
            // 
            inputRangeBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            inputRangeBComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inputRangeBComboBox.FormattingEnabled = true;
            inputRangeBComboBox.Items.AddRange(new object[] {
            @"+- 10V SE"});
            inputRangeBComboBox.Location = new System.Drawing.Point(266, 6);
            inputRangeBComboBox.Name = @"inputRangeBComboBox";
            inputRangeBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            inputRangeBComboBox.Size = new System.Drawing.Size(122, 23);
            inputRangeBComboBox.TabIndex = 32;
            inputRangeBComboBox.SelectedIndexChanged += new System.EventHandler(inputRangeBComboBox_SelectedIndexChanged);
            // 
            // inputRangeAComboBox
            // 
            inputRangeAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            inputRangeAComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inputRangeAComboBox.FormattingEnabled = true;
            inputRangeAComboBox.Location = new System.Drawing.Point(126, 6);
            inputRangeAComboBox.Name = @"inputRangeAComboBox";
            inputRangeAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            inputRangeAComboBox.Size = new System.Drawing.Size(123, 23);
            inputRangeAComboBox.TabIndex = 31;
            inputRangeAComboBox.SelectedIndexChanged += new System.EventHandler(inputRangeAComboBox_SelectedIndexChanged);
            // 
            // inputRangeLabel
            // 
            inputRangeLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inputRangeLabel.Location = new System.Drawing.Point(-23, 11);
            inputRangeLabel.Name = @"inputRangeLabel";
            inputRangeLabel.Size = new System.Drawing.Size(150, 18);
            inputRangeLabel.TabIndex = 30;
            inputRangeLabel.Text = @"Input Voltage Range";
            inputRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vinmOffsetLabel
            // 
            vinmOffsetLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vinmOffsetLabel.Location = new System.Drawing.Point(-26, 92);
            vinmOffsetLabel.Name = @"vinmOffsetLabel";
            vinmOffsetLabel.Size = new System.Drawing.Size(150, 18);
            vinmOffsetLabel.TabIndex = 23;
            vinmOffsetLabel.Text = @"Vin- Offset (SE)";
            vinmOffsetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // vinpAmpLabel
            // 
            vinpAmpLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vinpAmpLabel.Location = new System.Drawing.Point(-25, 121);
            vinpAmpLabel.Name = @"vinpAmpLabel";
            vinpAmpLabel.Size = new System.Drawing.Size(150, 18);
            vinpAmpLabel.TabIndex = 1;
            vinpAmpLabel.Text = @"Vin+ Amp (SE)";
            vinpAmpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rcFilterTabPage
            // 
            rcFilterTabPage.Controls.Add(capacitorC2UnitLabel);
            rcFilterTabPage.Controls.Add(resistorR2UnitLabel);
            rcFilterTabPage.Controls.Add(capacitorC1UnitLabel);
            rcFilterTabPage.Controls.Add(resistorR1UnitLabel);
            rcFilterTabPage.Controls.Add(capacitorC2BTextBox);
            rcFilterTabPage.Controls.Add(capacitorC2ATextBox);
            rcFilterTabPage.Controls.Add(resistorR2BTextBox);
            rcFilterTabPage.Controls.Add(resistorR2ATextBox);
            rcFilterTabPage.Controls.Add(capacitorC1BTextBox);
            rcFilterTabPage.Controls.Add(capacitorC1ATextBox);
            rcFilterTabPage.Controls.Add(resistorR1BTextBox);
            rcFilterTabPage.Controls.Add(resistorR1ATextBox);
            rcFilterTabPage.Controls.Add(capacitorC2Label);
            rcFilterTabPage.Controls.Add(resistorR2Label);
            rcFilterTabPage.Controls.Add(rcFilterOrderLabel);
            rcFilterTabPage.Controls.Add(rcFilterOrderAComboBox);
            rcFilterTabPage.Controls.Add(rcFilterOrderBComboBox);
            rcFilterTabPage.Controls.Add(capacitorC1Label);
            rcFilterTabPage.Controls.Add(resistorR1Label);
            rcFilterTabPage.Location = new System.Drawing.Point(4, 24);
            rcFilterTabPage.Margin = new System.Windows.Forms.Padding(0);
            rcFilterTabPage.Name = @"rcFilterTabPage";
            rcFilterTabPage.Padding = new System.Windows.Forms.Padding(3);
            rcFilterTabPage.Size = new System.Drawing.Size(428, 257);
            rcFilterTabPage.TabIndex = 1;
            rcFilterTabPage.Text = @"RC Filter";
            rcFilterTabPage.UseVisualStyleBackColor = true;
            // 
            // capacitorC2UnitLabel
            // 
            capacitorC2UnitLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            capacitorC2UnitLabel.Location = new System.Drawing.Point(381, 108);
            capacitorC2UnitLabel.Name = @"capacitorC2UnitLabel";
            capacitorC2UnitLabel.Size = new System.Drawing.Size(30, 24);
            capacitorC2UnitLabel.TabIndex = 45;
            capacitorC2UnitLabel.Text = @"nF";
            capacitorC2UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resistorR2UnitLabel
            // 
            resistorR2UnitLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resistorR2UnitLabel.Location = new System.Drawing.Point(381, 84);
            resistorR2UnitLabel.Name = @"resistorR2UnitLabel";
            resistorR2UnitLabel.Size = new System.Drawing.Size(30, 24);
            resistorR2UnitLabel.TabIndex = 44;
            resistorR2UnitLabel.Text = @"kΩ";
            resistorR2UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // capacitorC1UnitLabel
            // 
            capacitorC1UnitLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            capacitorC1UnitLabel.Location = new System.Drawing.Point(382, 60);
            capacitorC1UnitLabel.Name = @"capacitorC1UnitLabel";
            capacitorC1UnitLabel.Size = new System.Drawing.Size(30, 24);
            capacitorC1UnitLabel.TabIndex = 43;
            capacitorC1UnitLabel.Text = @"nF";
            capacitorC1UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // resistorR1UnitLabel
            // 
            resistorR1UnitLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resistorR1UnitLabel.Location = new System.Drawing.Point(382, 33);
            resistorR1UnitLabel.Name = @"resistorR1UnitLabel";
            resistorR1UnitLabel.Size = new System.Drawing.Size(30, 24);
            resistorR1UnitLabel.TabIndex = 42;
            resistorR1UnitLabel.Text = @"kΩ";
            resistorR1UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // capacitorC2BTextBox
            // 
            capacitorC2BTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            capacitorC2BTextBox.Location = new System.Drawing.Point(284, 116);
            capacitorC2BTextBox.Name = @"capacitorC2BTextBox";
            capacitorC2BTextBox.Size = new System.Drawing.Size(92, 21);
            capacitorC2BTextBox.TabIndex = 12;
            capacitorC2BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            capacitorC2BTextBox.TextChanged += new System.EventHandler(capacitorC2BTextBox_TextChanged);
            // 
            // capacitorC2ATextBox
            // 
            capacitorC2ATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            capacitorC2ATextBox.Location = new System.Drawing.Point(166, 116);
            capacitorC2ATextBox.Name = @"capacitorC2ATextBox";
            capacitorC2ATextBox.Size = new System.Drawing.Size(92, 21);
            capacitorC2ATextBox.TabIndex = 11;
            capacitorC2ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            capacitorC2ATextBox.TextChanged += new System.EventHandler(capacitorC2ATextBox_TextChanged);
            // 
            // resistorR2BTextBox
            // 
            resistorR2BTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resistorR2BTextBox.Location = new System.Drawing.Point(283, 89);
            resistorR2BTextBox.Name = @"resistorR2BTextBox";
            resistorR2BTextBox.Size = new System.Drawing.Size(92, 21);
            resistorR2BTextBox.TabIndex = 10;
            resistorR2BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            resistorR2BTextBox.TextChanged += new System.EventHandler(resistorR2BTextBox_TextChanged);
            // 
            // resistorR2ATextBox
            // 
            resistorR2ATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resistorR2ATextBox.Location = new System.Drawing.Point(166, 89);
            resistorR2ATextBox.Name = @"resistorR2ATextBox";
            resistorR2ATextBox.Size = new System.Drawing.Size(92, 21);
            resistorR2ATextBox.TabIndex = 9;
            resistorR2ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            resistorR2ATextBox.TextChanged += new System.EventHandler(resistorR2ATextBox_TextChanged);
            // 
            // capacitorC1BTextBox
            // 
            capacitorC1BTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            capacitorC1BTextBox.Location = new System.Drawing.Point(284, 62);
            capacitorC1BTextBox.Name = @"capacitorC1BTextBox";
            capacitorC1BTextBox.Size = new System.Drawing.Size(92, 21);
            capacitorC1BTextBox.TabIndex = 8;
            capacitorC1BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            capacitorC1BTextBox.TextChanged += new System.EventHandler(capacitorC1BTextBox_TextChanged);
            // 
            // capacitorC1ATextBox
            // 
            capacitorC1ATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            capacitorC1ATextBox.Location = new System.Drawing.Point(166, 62);
            capacitorC1ATextBox.Name = @"capacitorC1ATextBox";
            capacitorC1ATextBox.Size = new System.Drawing.Size(92, 21);
            capacitorC1ATextBox.TabIndex = 7;
            capacitorC1ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            capacitorC1ATextBox.TextChanged += new System.EventHandler(capacitorC1ATextBox_TextChanged);
            // 
            // resistorR1BTextBox
            // 
            resistorR1BTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resistorR1BTextBox.Location = new System.Drawing.Point(284, 35);
            resistorR1BTextBox.Name = @"resistorR1BTextBox";
            resistorR1BTextBox.Size = new System.Drawing.Size(92, 21);
            resistorR1BTextBox.TabIndex = 6;
            resistorR1BTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            resistorR1BTextBox.TextChanged += new System.EventHandler(resistorR1BTextBox_TextChanged);
            // 
            // resistorR1ATextBox
            // 
            resistorR1ATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resistorR1ATextBox.Location = new System.Drawing.Point(166, 35);
            resistorR1ATextBox.Name = @"resistorR1ATextBox";
            resistorR1ATextBox.Size = new System.Drawing.Size(92, 21);
            resistorR1ATextBox.TabIndex = 5;
            resistorR1ATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            resistorR1ATextBox.TextChanged += new System.EventHandler(resistorR1ATextBox_TextChanged);
            // 
            // capacitorC2Label
            // 
            capacitorC2Label.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            capacitorC2Label.Location = new System.Drawing.Point(-3, 116);
            capacitorC2Label.Name = @"capacitorC2Label";
            capacitorC2Label.Size = new System.Drawing.Size(150, 18);
            capacitorC2Label.TabIndex = 36;
            capacitorC2Label.Text = @"Capacitor C2";
            capacitorC2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resistorR2Label
            // 
            resistorR2Label.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resistorR2Label.Location = new System.Drawing.Point(-3, 89);
            resistorR2Label.Name = @"resistorR2Label";
            resistorR2Label.Size = new System.Drawing.Size(150, 18);
            resistorR2Label.TabIndex = 31;
            resistorR2Label.Text = @"Resistor R2";
            resistorR2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rcFilterOrderLabel
            // 
            rcFilterOrderLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rcFilterOrderLabel.Location = new System.Drawing.Point(-1, 7);
            rcFilterOrderLabel.Name = @"rcFilterOrderLabel";
            rcFilterOrderLabel.Size = new System.Drawing.Size(150, 18);
            rcFilterOrderLabel.TabIndex = 27;
            rcFilterOrderLabel.Text = @"RC Filter Order";
            rcFilterOrderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rcFilterOrderAComboBox
            // 
            rcFilterOrderAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            rcFilterOrderAComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rcFilterOrderAComboBox.FormattingEnabled = true;
            rcFilterOrderAComboBox.Location = new System.Drawing.Point(166, 6);
            rcFilterOrderAComboBox.Name = @"rcFilterOrderAComboBox";
            rcFilterOrderAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            rcFilterOrderAComboBox.Size = new System.Drawing.Size(92, 23);
            rcFilterOrderAComboBox.TabIndex = 3;
            rcFilterOrderAComboBox.SelectedIndexChanged += new System.EventHandler(rcFilterOrderAComboBox_SelectedIndexChanged);
            // 
            // rcFilterOrderBComboBox
            // 
            rcFilterOrderBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            rcFilterOrderBComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rcFilterOrderBComboBox.FormattingEnabled = true;
            rcFilterOrderBComboBox.Items.AddRange(new object[] {
            @"+- 10V SE"});
            rcFilterOrderBComboBox.Location = new System.Drawing.Point(284, 6);
            rcFilterOrderBComboBox.Name = @"rcFilterOrderBComboBox";
            rcFilterOrderBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            rcFilterOrderBComboBox.Size = new System.Drawing.Size(92, 23);
            rcFilterOrderBComboBox.TabIndex = 4;
            rcFilterOrderBComboBox.SelectedIndexChanged += new System.EventHandler(rcFilterOrderBComboBox_SelectedIndexChanged);
            // 
            // capacitorC1Label
            // 
            capacitorC1Label.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            capacitorC1Label.Location = new System.Drawing.Point(-3, 62);
            capacitorC1Label.Name = @"capacitorC1Label";
            capacitorC1Label.Size = new System.Drawing.Size(150, 18);
            capacitorC1Label.TabIndex = 22;
            capacitorC1Label.Text = @"Capacitor C1";
            capacitorC1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // resistorR1Label
            // 
            resistorR1Label.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            resistorR1Label.Location = new System.Drawing.Point(-3, 35);
            resistorR1Label.Name = @"resistorR1Label";
            resistorR1Label.Size = new System.Drawing.Size(150, 18);
            resistorR1Label.TabIndex = 19;
            resistorR1Label.Text = @"Resistor R1";
            resistorR1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // samplingTabPage
            // 
            samplingTabPage.Controls.Add(osClockBComboBox);
            samplingTabPage.Controls.Add(label15);
            samplingTabPage.Controls.Add(inputFreqBTextBox);
            samplingTabPage.Controls.Add(inputFreqATextBox);
            samplingTabPage.Controls.Add(inputFreqLabel);
            samplingTabPage.Controls.Add(label16);
            samplingTabPage.Controls.Add(cnvstFreqBTextBox);
            samplingTabPage.Controls.Add(cnvstFreqATextBox);
            samplingTabPage.Controls.Add(samplingFreqLabel);
            samplingTabPage.Controls.Add(osClockAComboBox);
            samplingTabPage.Controls.Add(externalClockLabel);
            samplingTabPage.Controls.Add(osRatioBComboBox);
            samplingTabPage.Controls.Add(osRatioAComboBox);
            samplingTabPage.Controls.Add(oversamplingRatioLabel);
            samplingTabPage.Location = new System.Drawing.Point(4, 24);
            samplingTabPage.Name = @"samplingTabPage";
            samplingTabPage.Padding = new System.Windows.Forms.Padding(3);
            samplingTabPage.Size = new System.Drawing.Size(428, 257);
            samplingTabPage.TabIndex = 4;
            samplingTabPage.Text = @"Sampling";
            samplingTabPage.UseVisualStyleBackColor = true;
            // 
            // osClockBComboBox
            // 
            osClockBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            osClockBComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            osClockBComboBox.FormattingEnabled = true;
            osClockBComboBox.Location = new System.Drawing.Point(284, 93);
            osClockBComboBox.Name = @"osClockBComboBox";
            osClockBComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            osClockBComboBox.Size = new System.Drawing.Size(94, 23);
            osClockBComboBox.TabIndex = 75;
            osClockBComboBox.SelectedIndexChanged += new System.EventHandler(osClockBComboBox_SelectedIndexChanged);
            // 
            // label15
            // 
            label15.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new System.Drawing.Point(381, 35);
            label15.Name = @"label15";
            label15.Size = new System.Drawing.Size(30, 24);
            label15.TabIndex = 74;
            label15.Text = @"kHz";
            label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // inputFreqBTextBox
            // 
            inputFreqBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inputFreqBTextBox.Location = new System.Drawing.Point(284, 35);
            inputFreqBTextBox.Name = @"inputFreqBTextBox";
            inputFreqBTextBox.Size = new System.Drawing.Size(93, 21);
            inputFreqBTextBox.TabIndex = 72;
            inputFreqBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            inputFreqBTextBox.TextChanged += new System.EventHandler(inputFreqBTextBox_TextChanged);
            // 
            // inputFreqATextBox
            // 
            inputFreqATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inputFreqATextBox.Location = new System.Drawing.Point(166, 33);
            inputFreqATextBox.Name = @"inputFreqATextBox";
            inputFreqATextBox.Size = new System.Drawing.Size(94, 21);
            inputFreqATextBox.TabIndex = 71;
            inputFreqATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            inputFreqATextBox.TextChanged += new System.EventHandler(inputFreqATextBox_TextChanged);
            // 
            // inputFreqLabel
            // 
            inputFreqLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inputFreqLabel.Location = new System.Drawing.Point(3, 34);
            inputFreqLabel.Name = @"inputFreqLabel";
            inputFreqLabel.Size = new System.Drawing.Size(150, 18);
            inputFreqLabel.TabIndex = 73;
            inputFreqLabel.Text = @"Input Freq (Fin)";
            inputFreqLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            label16.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label16.Location = new System.Drawing.Point(382, 3);
            label16.Name = @"label16";
            label16.Size = new System.Drawing.Size(40, 24);
            label16.TabIndex = 70;
            label16.Text = @"kHz";
            label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cnvstFreqBTextBox
            // 
            cnvstFreqBTextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cnvstFreqBTextBox.Location = new System.Drawing.Point(284, 6);
            cnvstFreqBTextBox.Name = @"cnvstFreqBTextBox";
            cnvstFreqBTextBox.Size = new System.Drawing.Size(93, 21);
            cnvstFreqBTextBox.TabIndex = 69;
            cnvstFreqBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cnvstFreqBTextBox.TextChanged += new System.EventHandler(cnvstFreqBTextBox_TextChanged);
            // 
            // cnvstFreqATextBox
            // 
            cnvstFreqATextBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cnvstFreqATextBox.Location = new System.Drawing.Point(166, 6);
            cnvstFreqATextBox.Name = @"cnvstFreqATextBox";
            cnvstFreqATextBox.Size = new System.Drawing.Size(94, 21);
            cnvstFreqATextBox.TabIndex = 68;
            cnvstFreqATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            cnvstFreqATextBox.TextChanged += new System.EventHandler(cnvstFreqATextBox_TextChanged);
            // 
            // samplingFreqLabel
            // 
            samplingFreqLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            samplingFreqLabel.Location = new System.Drawing.Point(3, 9);
            samplingFreqLabel.Name = @"samplingFreqLabel";
            samplingFreqLabel.Size = new System.Drawing.Size(150, 18);
            samplingFreqLabel.TabIndex = 67;
            samplingFreqLabel.Text = @"Cnvst Freq";
            samplingFreqLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // osClockAComboBox
            // 
            osClockAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            osClockAComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            osClockAComboBox.FormattingEnabled = true;
            osClockAComboBox.Location = new System.Drawing.Point(166, 91);
            osClockAComboBox.Name = @"osClockAComboBox";
            osClockAComboBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            osClockAComboBox.Size = new System.Drawing.Size(94, 23);
            osClockAComboBox.TabIndex = 66;
            osClockAComboBox.SelectedIndexChanged += new System.EventHandler(osClockAComboBox_SelectedIndexChanged);
            // 
            // externalClockLabel
            // 
            externalClockLabel.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            externalClockLabel.Location = new System.Drawing.Point(3, 91);
            externalClockLabel.Name = @"externalClockLabel";
            externalClockLabel.Size = new System.Drawing.Size(150, 18);
            externalClockLabel.TabIndex = 58;
            externalClockLabel.Text = @"Oversampling Clock";
            externalClockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // osRatioBComboBox
            // 
            osRatioBComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            osRatioBComboBox.Font = new System.Drawing.Font(@"Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            osRatioBComboBox.FormattingEnabled = true;
        }
        #endregion
    }
}

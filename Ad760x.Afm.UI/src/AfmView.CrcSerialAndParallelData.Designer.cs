#pragma warning disable 1591

namespace Ad760x.Afm.UI
{
    partial class AfmView
    {
        private void InitializeComponentPart6()
        {
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsCLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultCTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultCLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitsBLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultBTextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultBLabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultUnitALabel);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultATextBox);
            this.crc8SdosResultGroupBox.Controls.Add(this.crc8SdoResultALabel);
            this.crc8SdosResultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc8SdosResultGroupBox.Location = new System.Drawing.Point(698, 3);
            this.crc8SdosResultGroupBox.Name = "crc8SdosResultGroupBox";
            this.crc8SdosResultGroupBox.Size = new System.Drawing.Size(144, 73);
            this.crc8SdosResultGroupBox.TabIndex = 1;
            this.crc8SdosResultGroupBox.TabStop = false;
            this.crc8SdosResultGroupBox.Text = "Result";
            // 
            // crc8SdoResultUnitsHLabel
            // 
            this.crc8SdoResultUnitsHLabel.AutoSize = true;
            this.crc8SdoResultUnitsHLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultUnitsHLabel.Location = new System.Drawing.Point(111, 209);
            this.crc8SdoResultUnitsHLabel.Name = "crc8SdoResultUnitsHLabel";
            this.crc8SdoResultUnitsHLabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsHLabel.TabIndex = 39;
            this.crc8SdoResultUnitsHLabel.Text = "hex";
            // 
            // crc8SdoResultHTextBox
            // 
            this.crc8SdoResultHTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultHTextBox.Location = new System.Drawing.Point(68, 206);
            this.crc8SdoResultHTextBox.Name = "crc8SdoResultHTextBox";
            this.crc8SdoResultHTextBox.ReadOnly = true;
            this.crc8SdoResultHTextBox.Size = new System.Drawing.Size(37, 21);
            this.crc8SdoResultHTextBox.TabIndex = 38;
            this.crc8SdoResultHTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc8SdoResultHLabel
            // 
            this.crc8SdoResultHLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultHLabel.Location = new System.Drawing.Point(-2, 209);
            this.crc8SdoResultHLabel.Name = "crc8SdoResultHLabel";
            this.crc8SdoResultHLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8SdoResultHLabel.Size = new System.Drawing.Size(68, 18);
            this.crc8SdoResultHLabel.TabIndex = 37;
            this.crc8SdoResultHLabel.Text = "CRC[15:0]";
            this.crc8SdoResultHLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdoResultUnitsGLabel
            // 
            this.crc8SdoResultUnitsGLabel.AutoSize = true;
            this.crc8SdoResultUnitsGLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultUnitsGLabel.Location = new System.Drawing.Point(111, 180);
            this.crc8SdoResultUnitsGLabel.Name = "crc8SdoResultUnitsGLabel";
            this.crc8SdoResultUnitsGLabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsGLabel.TabIndex = 36;
            this.crc8SdoResultUnitsGLabel.Text = "hex";
            // 
            // crc8SdoResultGTextBox
            // 
            this.crc8SdoResultGTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultGTextBox.Location = new System.Drawing.Point(68, 179);
            this.crc8SdoResultGTextBox.Name = "crc8SdoResultGTextBox";
            this.crc8SdoResultGTextBox.ReadOnly = true;
            this.crc8SdoResultGTextBox.Size = new System.Drawing.Size(37, 21);
            this.crc8SdoResultGTextBox.TabIndex = 35;
            this.crc8SdoResultGTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc8SdoResultGLabel
            // 
            this.crc8SdoResultGLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultGLabel.Location = new System.Drawing.Point(-2, 181);
            this.crc8SdoResultGLabel.Name = "crc8SdoResultGLabel";
            this.crc8SdoResultGLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8SdoResultGLabel.Size = new System.Drawing.Size(68, 18);
            this.crc8SdoResultGLabel.TabIndex = 34;
            this.crc8SdoResultGLabel.Text = "CRC[15:0]";
            this.crc8SdoResultGLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdoResultUnitsFLabel
            // 
            this.crc8SdoResultUnitsFLabel.AutoSize = true;
            this.crc8SdoResultUnitsFLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultUnitsFLabel.Location = new System.Drawing.Point(111, 153);
            this.crc8SdoResultUnitsFLabel.Name = "crc8SdoResultUnitsFLabel";
            this.crc8SdoResultUnitsFLabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsFLabel.TabIndex = 33;
            this.crc8SdoResultUnitsFLabel.Text = "hex";
            // 
            // crc8SdoResultFTextBox
            // 
            this.crc8SdoResultFTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultFTextBox.Location = new System.Drawing.Point(68, 152);
            this.crc8SdoResultFTextBox.Name = "crc8SdoResultFTextBox";
            this.crc8SdoResultFTextBox.ReadOnly = true;
            this.crc8SdoResultFTextBox.Size = new System.Drawing.Size(37, 21);
            this.crc8SdoResultFTextBox.TabIndex = 32;
            this.crc8SdoResultFTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc8SdoResultFLabel
            // 
            this.crc8SdoResultFLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultFLabel.Location = new System.Drawing.Point(-2, 155);
            this.crc8SdoResultFLabel.Name = "crc8SdoResultFLabel";
            this.crc8SdoResultFLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8SdoResultFLabel.Size = new System.Drawing.Size(68, 18);
            this.crc8SdoResultFLabel.TabIndex = 31;
            this.crc8SdoResultFLabel.Text = "CRC[15:0]";
            this.crc8SdoResultFLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdoResultUnitsELabel
            // 
            this.crc8SdoResultUnitsELabel.AutoSize = true;
            this.crc8SdoResultUnitsELabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultUnitsELabel.Location = new System.Drawing.Point(111, 126);
            this.crc8SdoResultUnitsELabel.Name = "crc8SdoResultUnitsELabel";
            this.crc8SdoResultUnitsELabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsELabel.TabIndex = 30;
            this.crc8SdoResultUnitsELabel.Text = "hex";
            // 
            // crc8SdoResultETextBox
            // 
            this.crc8SdoResultETextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultETextBox.Location = new System.Drawing.Point(68, 125);
            this.crc8SdoResultETextBox.Name = "crc8SdoResultETextBox";
            this.crc8SdoResultETextBox.ReadOnly = true;
            this.crc8SdoResultETextBox.Size = new System.Drawing.Size(37, 21);
            this.crc8SdoResultETextBox.TabIndex = 29;
            this.crc8SdoResultETextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc8SdoResultELabel
            // 
            this.crc8SdoResultELabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultELabel.Location = new System.Drawing.Point(0, 128);
            this.crc8SdoResultELabel.Name = "crc8SdoResultELabel";
            this.crc8SdoResultELabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8SdoResultELabel.Size = new System.Drawing.Size(66, 18);
            this.crc8SdoResultELabel.TabIndex = 28;
            this.crc8SdoResultELabel.Text = "CRC[15:0]";
            this.crc8SdoResultELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdoResultUnitsDLabel
            // 
            this.crc8SdoResultUnitsDLabel.AutoSize = true;
            this.crc8SdoResultUnitsDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultUnitsDLabel.Location = new System.Drawing.Point(111, 101);
            this.crc8SdoResultUnitsDLabel.Name = "crc8SdoResultUnitsDLabel";
            this.crc8SdoResultUnitsDLabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsDLabel.TabIndex = 27;
            this.crc8SdoResultUnitsDLabel.Text = "hex";
            // 
            // crc8SdoResultDTextBox
            // 
            this.crc8SdoResultDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultDTextBox.Location = new System.Drawing.Point(68, 98);
            this.crc8SdoResultDTextBox.Name = "crc8SdoResultDTextBox";
            this.crc8SdoResultDTextBox.ReadOnly = true;
            this.crc8SdoResultDTextBox.Size = new System.Drawing.Size(37, 21);
            this.crc8SdoResultDTextBox.TabIndex = 26;
            this.crc8SdoResultDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc8SdoResultDLabel
            // 
            this.crc8SdoResultDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultDLabel.Location = new System.Drawing.Point(-2, 101);
            this.crc8SdoResultDLabel.Name = "crc8SdoResultDLabel";
            this.crc8SdoResultDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8SdoResultDLabel.Size = new System.Drawing.Size(68, 18);
            this.crc8SdoResultDLabel.TabIndex = 25;
            this.crc8SdoResultDLabel.Text = "CRC[15:0]";
            this.crc8SdoResultDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdoResultUnitsCLabel
            // 
            this.crc8SdoResultUnitsCLabel.AutoSize = true;
            this.crc8SdoResultUnitsCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultUnitsCLabel.Location = new System.Drawing.Point(111, 72);
            this.crc8SdoResultUnitsCLabel.Name = "crc8SdoResultUnitsCLabel";
            this.crc8SdoResultUnitsCLabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsCLabel.TabIndex = 24;
            this.crc8SdoResultUnitsCLabel.Text = "hex";
            // 
            // crc8SdoResultCTextBox
            // 
            this.crc8SdoResultCTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultCTextBox.Location = new System.Drawing.Point(68, 71);
            this.crc8SdoResultCTextBox.Name = "crc8SdoResultCTextBox";
            this.crc8SdoResultCTextBox.ReadOnly = true;
            this.crc8SdoResultCTextBox.Size = new System.Drawing.Size(37, 21);
            this.crc8SdoResultCTextBox.TabIndex = 23;
            this.crc8SdoResultCTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc8SdoResultCLabel
            // 
            this.crc8SdoResultCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultCLabel.Location = new System.Drawing.Point(-2, 73);
            this.crc8SdoResultCLabel.Name = "crc8SdoResultCLabel";
            this.crc8SdoResultCLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8SdoResultCLabel.Size = new System.Drawing.Size(68, 18);
            this.crc8SdoResultCLabel.TabIndex = 22;
            this.crc8SdoResultCLabel.Text = "CRC[15:0]";
            this.crc8SdoResultCLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdoResultUnitsBLabel
            // 
            this.crc8SdoResultUnitsBLabel.AutoSize = true;
            this.crc8SdoResultUnitsBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultUnitsBLabel.Location = new System.Drawing.Point(111, 45);
            this.crc8SdoResultUnitsBLabel.Name = "crc8SdoResultUnitsBLabel";
            this.crc8SdoResultUnitsBLabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitsBLabel.TabIndex = 21;
            this.crc8SdoResultUnitsBLabel.Text = "hex";
            // 
            // crc8SdoResultBTextBox
            // 
            this.crc8SdoResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultBTextBox.Location = new System.Drawing.Point(68, 44);
            this.crc8SdoResultBTextBox.Name = "crc8SdoResultBTextBox";
            this.crc8SdoResultBTextBox.ReadOnly = true;
            this.crc8SdoResultBTextBox.Size = new System.Drawing.Size(37, 21);
            this.crc8SdoResultBTextBox.TabIndex = 20;
            this.crc8SdoResultBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc8SdoResultBLabel
            // 
            this.crc8SdoResultBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultBLabel.Location = new System.Drawing.Point(-2, 47);
            this.crc8SdoResultBLabel.Name = "crc8SdoResultBLabel";
            this.crc8SdoResultBLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8SdoResultBLabel.Size = new System.Drawing.Size(68, 18);
            this.crc8SdoResultBLabel.TabIndex = 19;
            this.crc8SdoResultBLabel.Text = "CRC[15:0]";
            this.crc8SdoResultBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdoResultUnitALabel
            // 
            this.crc8SdoResultUnitALabel.AutoSize = true;
            this.crc8SdoResultUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultUnitALabel.Location = new System.Drawing.Point(111, 18);
            this.crc8SdoResultUnitALabel.Name = "crc8SdoResultUnitALabel";
            this.crc8SdoResultUnitALabel.Size = new System.Drawing.Size(27, 15);
            this.crc8SdoResultUnitALabel.TabIndex = 18;
            this.crc8SdoResultUnitALabel.Text = "hex";
            // 
            // crc8SdoResultATextBox
            // 
            this.crc8SdoResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultATextBox.Location = new System.Drawing.Point(68, 17);
            this.crc8SdoResultATextBox.Name = "crc8SdoResultATextBox";
            this.crc8SdoResultATextBox.ReadOnly = true;
            this.crc8SdoResultATextBox.Size = new System.Drawing.Size(37, 21);
            this.crc8SdoResultATextBox.TabIndex = 17;
            this.crc8SdoResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc8SdoResultALabel
            // 
            this.crc8SdoResultALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdoResultALabel.Location = new System.Drawing.Point(-2, 20);
            this.crc8SdoResultALabel.Name = "crc8SdoResultALabel";
            this.crc8SdoResultALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8SdoResultALabel.Size = new System.Drawing.Size(68, 18);
            this.crc8SdoResultALabel.TabIndex = 16;
            this.crc8SdoResultALabel.Text = "CRC[15:0]";
            this.crc8SdoResultALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdosDataGroupBox
            // 
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutHLabel);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutGLabel);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutFLabel);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutELabel);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8SdosDataUnitLabelH);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8SdosDataUnitLabelG);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8SdosDataUnitLabelF);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8SdosDataUnitLabelE);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8SdosDataUnitLabelD);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutHTextBox);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutDTextBox);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutDLabel);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8SdosDataUnitLabelC);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutGTextBox);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutCTextBox);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutCLabel);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8SdosDataUnitLabelB);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutFTextBox);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutBTextBox);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutBLabel);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8SdosDataUnitLabelA);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutETextBox);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutATextBox);
            this.crc8SdosDataGroupBox.Controls.Add(this.crc8DoutALabel);
            this.crc8SdosDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc8SdosDataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crc8SdosDataGroupBox.Name = "crc8SdosDataGroupBox";
            this.crc8SdosDataGroupBox.Size = new System.Drawing.Size(689, 73);
            this.crc8SdosDataGroupBox.TabIndex = 0;
            this.crc8SdosDataGroupBox.TabStop = false;
            this.crc8SdosDataGroupBox.Text = "Data";
            // 
            // crc8DoutHLabel
            // 
            this.crc8DoutHLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutHLabel.Location = new System.Drawing.Point(-12, 209);
            this.crc8DoutHLabel.Name = "crc8DoutHLabel";
            this.crc8DoutHLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8DoutHLabel.Size = new System.Drawing.Size(99, 18);
            this.crc8DoutHLabel.TabIndex = 23;
            this.crc8DoutHLabel.Text = "DOUTH";
            this.crc8DoutHLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8DoutGLabel
            // 
            this.crc8DoutGLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutGLabel.Location = new System.Drawing.Point(-12, 181);
            this.crc8DoutGLabel.Name = "crc8DoutGLabel";
            this.crc8DoutGLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8DoutGLabel.Size = new System.Drawing.Size(100, 18);
            this.crc8DoutGLabel.TabIndex = 22;
            this.crc8DoutGLabel.Text = "DOUTG";
            this.crc8DoutGLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8DoutFLabel
            // 
            this.crc8DoutFLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutFLabel.Location = new System.Drawing.Point(-12, 155);
            this.crc8DoutFLabel.Name = "crc8DoutFLabel";
            this.crc8DoutFLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8DoutFLabel.Size = new System.Drawing.Size(100, 18);
            this.crc8DoutFLabel.TabIndex = 21;
            this.crc8DoutFLabel.Text = "DOUTF";
            this.crc8DoutFLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8DoutELabel
            // 
            this.crc8DoutELabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutELabel.Location = new System.Drawing.Point(-12, 128);
            this.crc8DoutELabel.Name = "crc8DoutELabel";
            this.crc8DoutELabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8DoutELabel.Size = new System.Drawing.Size(100, 18);
            this.crc8DoutELabel.TabIndex = 20;
            this.crc8DoutELabel.Text = "DOUTE";
            this.crc8DoutELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdosDataUnitLabelH
            // 
            this.crc8SdosDataUnitLabelH.AutoSize = true;
            this.crc8SdosDataUnitLabelH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdosDataUnitLabelH.Location = new System.Drawing.Point(157, 209);
            this.crc8SdosDataUnitLabelH.Name = "crc8SdosDataUnitLabelH";
            this.crc8SdosDataUnitLabelH.Size = new System.Drawing.Size(27, 15);
            this.crc8SdosDataUnitLabelH.TabIndex = 19;
            this.crc8SdosDataUnitLabelH.Text = "hex";
            // 
            // crc8SdosDataUnitLabelG
            // 
            this.crc8SdosDataUnitLabelG.AutoSize = true;
            this.crc8SdosDataUnitLabelG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdosDataUnitLabelG.Location = new System.Drawing.Point(157, 183);
            this.crc8SdosDataUnitLabelG.Name = "crc8SdosDataUnitLabelG";
            this.crc8SdosDataUnitLabelG.Size = new System.Drawing.Size(27, 15);
            this.crc8SdosDataUnitLabelG.TabIndex = 18;
            this.crc8SdosDataUnitLabelG.Text = "hex";
            // 
            // crc8SdosDataUnitLabelF
            // 
            this.crc8SdosDataUnitLabelF.AutoSize = true;
            this.crc8SdosDataUnitLabelF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdosDataUnitLabelF.Location = new System.Drawing.Point(157, 155);
            this.crc8SdosDataUnitLabelF.Name = "crc8SdosDataUnitLabelF";
            this.crc8SdosDataUnitLabelF.Size = new System.Drawing.Size(27, 15);
            this.crc8SdosDataUnitLabelF.TabIndex = 17;
            this.crc8SdosDataUnitLabelF.Text = "hex";
            // 
            // crc8SdosDataUnitLabelE
            // 
            this.crc8SdosDataUnitLabelE.AutoSize = true;
            this.crc8SdosDataUnitLabelE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdosDataUnitLabelE.Location = new System.Drawing.Point(157, 128);
            this.crc8SdosDataUnitLabelE.Name = "crc8SdosDataUnitLabelE";
            this.crc8SdosDataUnitLabelE.Size = new System.Drawing.Size(27, 15);
            this.crc8SdosDataUnitLabelE.TabIndex = 16;
            this.crc8SdosDataUnitLabelE.Text = "hex";
            // 
            // crc8SdosDataUnitLabelD
            // 
            this.crc8SdosDataUnitLabelD.AutoSize = true;
            this.crc8SdosDataUnitLabelD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdosDataUnitLabelD.Location = new System.Drawing.Point(157, 101);
            this.crc8SdosDataUnitLabelD.Name = "crc8SdosDataUnitLabelD";
            this.crc8SdosDataUnitLabelD.Size = new System.Drawing.Size(27, 15);
            this.crc8SdosDataUnitLabelD.TabIndex = 15;
            this.crc8SdosDataUnitLabelD.Text = "hex";
            // 
            // crc8DoutHTextBox
            // 
            this.crc8DoutHTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutHTextBox.Location = new System.Drawing.Point(93, 206);
            this.crc8DoutHTextBox.Name = "crc8DoutHTextBox";
            this.crc8DoutHTextBox.Size = new System.Drawing.Size(58, 21);
            this.crc8DoutHTextBox.TabIndex = 14;
            this.crc8DoutHTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc8DoutHTextBox.TextChanged += new System.EventHandler(this.crc8DoutHTextBox_TextChanged);
            // 
            // crc8DoutDTextBox
            // 
            this.crc8DoutDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutDTextBox.Location = new System.Drawing.Point(93, 98);
            this.crc8DoutDTextBox.Name = "crc8DoutDTextBox";
            this.crc8DoutDTextBox.Size = new System.Drawing.Size(58, 21);
            this.crc8DoutDTextBox.TabIndex = 13;
            this.crc8DoutDTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc8DoutDTextBox.TextChanged += new System.EventHandler(this.crc8DoutDTextBox_TextChanged);
            // 
            // crc8DoutDLabel
            // 
            this.crc8DoutDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutDLabel.Location = new System.Drawing.Point(-11, 101);
            this.crc8DoutDLabel.Name = "crc8DoutDLabel";
            this.crc8DoutDLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8DoutDLabel.Size = new System.Drawing.Size(99, 18);
            this.crc8DoutDLabel.TabIndex = 12;
            this.crc8DoutDLabel.Text = "DOUTD";
            this.crc8DoutDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdosDataUnitLabelC
            // 
            this.crc8SdosDataUnitLabelC.AutoSize = true;
            this.crc8SdosDataUnitLabelC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdosDataUnitLabelC.Location = new System.Drawing.Point(157, 74);
            this.crc8SdosDataUnitLabelC.Name = "crc8SdosDataUnitLabelC";
            this.crc8SdosDataUnitLabelC.Size = new System.Drawing.Size(27, 15);
            this.crc8SdosDataUnitLabelC.TabIndex = 11;
            this.crc8SdosDataUnitLabelC.Text = "hex";
            // 
            // crc8DoutGTextBox
            // 
            this.crc8DoutGTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutGTextBox.Location = new System.Drawing.Point(93, 179);
            this.crc8DoutGTextBox.Name = "crc8DoutGTextBox";
            this.crc8DoutGTextBox.Size = new System.Drawing.Size(58, 21);
            this.crc8DoutGTextBox.TabIndex = 10;
            this.crc8DoutGTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc8DoutGTextBox.TextChanged += new System.EventHandler(this.crc8DoutGTextBox_TextChanged);
            // 
            // crc8DoutCTextBox
            // 
            this.crc8DoutCTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutCTextBox.Location = new System.Drawing.Point(93, 71);
            this.crc8DoutCTextBox.Name = "crc8DoutCTextBox";
            this.crc8DoutCTextBox.Size = new System.Drawing.Size(58, 21);
            this.crc8DoutCTextBox.TabIndex = 9;
            this.crc8DoutCTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc8DoutCTextBox.TextChanged += new System.EventHandler(this.crc8DoutCTextBox_TextChanged);
            // 
            // crc8DoutCLabel
            // 
            this.crc8DoutCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutCLabel.Location = new System.Drawing.Point(-12, 73);
            this.crc8DoutCLabel.Name = "crc8DoutCLabel";
            this.crc8DoutCLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8DoutCLabel.Size = new System.Drawing.Size(100, 18);
            this.crc8DoutCLabel.TabIndex = 8;
            this.crc8DoutCLabel.Text = "DOUTC";
            this.crc8DoutCLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdosDataUnitLabelB
            // 
            this.crc8SdosDataUnitLabelB.AutoSize = true;
            this.crc8SdosDataUnitLabelB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdosDataUnitLabelB.Location = new System.Drawing.Point(157, 47);
            this.crc8SdosDataUnitLabelB.Name = "crc8SdosDataUnitLabelB";
            this.crc8SdosDataUnitLabelB.Size = new System.Drawing.Size(27, 15);
            this.crc8SdosDataUnitLabelB.TabIndex = 7;
            this.crc8SdosDataUnitLabelB.Text = "hex";
            // 
            // crc8DoutFTextBox
            // 
            this.crc8DoutFTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutFTextBox.Location = new System.Drawing.Point(93, 152);
            this.crc8DoutFTextBox.Name = "crc8DoutFTextBox";
            this.crc8DoutFTextBox.Size = new System.Drawing.Size(58, 21);
            this.crc8DoutFTextBox.TabIndex = 6;
            this.crc8DoutFTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc8DoutFTextBox.TextChanged += new System.EventHandler(this.crc8DoutFTextBox_TextChanged);
            // 
            // crc8DoutBTextBox
            // 
            this.crc8DoutBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutBTextBox.Location = new System.Drawing.Point(93, 44);
            this.crc8DoutBTextBox.Name = "crc8DoutBTextBox";
            this.crc8DoutBTextBox.Size = new System.Drawing.Size(58, 21);
            this.crc8DoutBTextBox.TabIndex = 5;
            this.crc8DoutBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc8DoutBTextBox.TextChanged += new System.EventHandler(this.crc8DoutBTextBox_TextChanged);
            // 
            // crc8DoutBLabel
            // 
            this.crc8DoutBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutBLabel.Location = new System.Drawing.Point(-12, 47);
            this.crc8DoutBLabel.Name = "crc8DoutBLabel";
            this.crc8DoutBLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8DoutBLabel.Size = new System.Drawing.Size(100, 18);
            this.crc8DoutBLabel.TabIndex = 4;
            this.crc8DoutBLabel.Text = "DOUTB";
            this.crc8DoutBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc8SdosDataUnitLabelA
            // 
            this.crc8SdosDataUnitLabelA.AutoSize = true;
            this.crc8SdosDataUnitLabelA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8SdosDataUnitLabelA.Location = new System.Drawing.Point(157, 20);
            this.crc8SdosDataUnitLabelA.Name = "crc8SdosDataUnitLabelA";
            this.crc8SdosDataUnitLabelA.Size = new System.Drawing.Size(27, 15);
            this.crc8SdosDataUnitLabelA.TabIndex = 3;
            this.crc8SdosDataUnitLabelA.Text = "hex";
            // 
            // crc8DoutETextBox
            // 
            this.crc8DoutETextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutETextBox.Location = new System.Drawing.Point(93, 125);
            this.crc8DoutETextBox.Name = "crc8DoutETextBox";
            this.crc8DoutETextBox.Size = new System.Drawing.Size(58, 21);
            this.crc8DoutETextBox.TabIndex = 2;
            this.crc8DoutETextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc8DoutETextBox.TextChanged += new System.EventHandler(this.crc8DoutETextBox_TextChanged);
            // 
            // crc8DoutATextBox
            // 
            this.crc8DoutATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutATextBox.Location = new System.Drawing.Point(93, 17);
            this.crc8DoutATextBox.Name = "crc8DoutATextBox";
            this.crc8DoutATextBox.Size = new System.Drawing.Size(58, 21);
            this.crc8DoutATextBox.TabIndex = 1;
            this.crc8DoutATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc8DoutATextBox.TextChanged += new System.EventHandler(this.crc8DoutATextBox_TextChanged);
            // 
            // crc8DoutALabel
            // 
            this.crc8DoutALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc8DoutALabel.Location = new System.Drawing.Point(-12, 20);
            this.crc8DoutALabel.Name = "crc8DoutALabel";
            this.crc8DoutALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc8DoutALabel.Size = new System.Drawing.Size(100, 18);
            this.crc8DoutALabel.TabIndex = 0;
            this.crc8DoutALabel.Text = "DOUTA";
            this.crc8DoutALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcParallelSdoGroupBox
            // 
            this.crcParallelSdoGroupBox.Controls.Add(this.crcParallelTableLayoutPanel);
            this.crcParallelSdoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcParallelSdoGroupBox.Location = new System.Drawing.Point(3, 153);
            this.crcParallelSdoGroupBox.Name = "crcParallelSdoGroupBox";
            this.crcParallelSdoGroupBox.Size = new System.Drawing.Size(851, 154);
            this.crcParallelSdoGroupBox.TabIndex = 8;
            this.crcParallelSdoGroupBox.TabStop = false;
            // 
            // crcParallelTableLayoutPanel
            // 
            this.crcParallelTableLayoutPanel.ColumnCount = 2;
            this.crcParallelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crcParallelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.crcParallelTableLayoutPanel.Controls.Add(this.crcParallelResultGroupBox, 1, 0);
            this.crcParallelTableLayoutPanel.Controls.Add(this.crcParallelDataGroupBox, 0, 0);
            this.crcParallelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcParallelTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.crcParallelTableLayoutPanel.Name = "crcParallelTableLayoutPanel";
            this.crcParallelTableLayoutPanel.RowCount = 1;
            this.crcParallelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crcParallelTableLayoutPanel.Size = new System.Drawing.Size(845, 134);
            this.crcParallelTableLayoutPanel.TabIndex = 1;
            // 
            // crcParallelResultGroupBox
            // 
            this.crcParallelResultGroupBox.Controls.Add(this.crcParallelCrcUnitLabel);
            this.crcParallelResultGroupBox.Controls.Add(this.crcParallelResultTextBox);
            this.crcParallelResultGroupBox.Controls.Add(this.crcParallelCrcLabel);
            this.crcParallelResultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcParallelResultGroupBox.Location = new System.Drawing.Point(698, 3);
            this.crcParallelResultGroupBox.Name = "crcParallelResultGroupBox";
            this.crcParallelResultGroupBox.Size = new System.Drawing.Size(144, 128);
            this.crcParallelResultGroupBox.TabIndex = 3;
            this.crcParallelResultGroupBox.TabStop = false;
            this.crcParallelResultGroupBox.Text = "Result";
            // 
            // crcParallelCrcUnitLabel
            // 
            this.crcParallelCrcUnitLabel.AutoSize = true;
            this.crcParallelCrcUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelCrcUnitLabel.Location = new System.Drawing.Point(111, 18);
            this.crcParallelCrcUnitLabel.Name = "crcParallelCrcUnitLabel";
            this.crcParallelCrcUnitLabel.Size = new System.Drawing.Size(27, 15);
            this.crcParallelCrcUnitLabel.TabIndex = 27;
            this.crcParallelCrcUnitLabel.Text = "hex";
            // 
            // crcParallelResultTextBox
            // 
            this.crcParallelResultTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelResultTextBox.Location = new System.Drawing.Point(68, 17);
            this.crcParallelResultTextBox.Name = "crcParallelResultTextBox";
            this.crcParallelResultTextBox.ReadOnly = true;
            this.crcParallelResultTextBox.Size = new System.Drawing.Size(41, 21);
            this.crcParallelResultTextBox.TabIndex = 26;
            this.crcParallelResultTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crcParallelCrcLabel
            // 
            this.crcParallelCrcLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelCrcLabel.Location = new System.Drawing.Point(-6, 18);
            this.crcParallelCrcLabel.Name = "crcParallelCrcLabel";
            this.crcParallelCrcLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcParallelCrcLabel.Size = new System.Drawing.Size(71, 18);
            this.crcParallelCrcLabel.TabIndex = 25;
            this.crcParallelCrcLabel.Text = "CRC[15:0]";
            this.crcParallelCrcLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crcParallelDataGroupBox
            // 
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo7TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo6TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo5TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo4TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo3TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo2TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdoUnitLabel);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo1TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdo0TextBox);
            this.crcParallelDataGroupBox.Controls.Add(this.crcParallelSdoLabel);
            this.crcParallelDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crcParallelDataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crcParallelDataGroupBox.Name = "crcParallelDataGroupBox";
            this.crcParallelDataGroupBox.Size = new System.Drawing.Size(689, 128);
            this.crcParallelDataGroupBox.TabIndex = 2;
            this.crcParallelDataGroupBox.TabStop = false;
            this.crcParallelDataGroupBox.Text = "Data";
            // 
            // crcParallelSdo7TextBox
            // 
            this.crcParallelSdo7TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo7TextBox.Location = new System.Drawing.Point(572, 17);
            this.crcParallelSdo7TextBox.Name = "crcParallelSdo7TextBox";
            this.crcParallelSdo7TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcParallelSdo7TextBox.TabIndex = 27;
            this.crcParallelSdo7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo7TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo7TextBox_TextChanged);
            // 
            // crcParallelSdo6TextBox
            // 
            this.crcParallelSdo6TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo6TextBox.Location = new System.Drawing.Point(501, 17);
            this.crcParallelSdo6TextBox.Name = "crcParallelSdo6TextBox";
            this.crcParallelSdo6TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcParallelSdo6TextBox.TabIndex = 26;
            this.crcParallelSdo6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo6TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo6TextBox_TextChanged);
            // 
            // crcParallelSdo5TextBox
            // 
            this.crcParallelSdo5TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo5TextBox.Location = new System.Drawing.Point(430, 17);
            this.crcParallelSdo5TextBox.Name = "crcParallelSdo5TextBox";
            this.crcParallelSdo5TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcParallelSdo5TextBox.TabIndex = 25;
            this.crcParallelSdo5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo5TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo5TextBox_TextChanged);
            // 
            // crcParallelSdo4TextBox
            // 
            this.crcParallelSdo4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo4TextBox.Location = new System.Drawing.Point(360, 17);
            this.crcParallelSdo4TextBox.Name = "crcParallelSdo4TextBox";
            this.crcParallelSdo4TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcParallelSdo4TextBox.TabIndex = 24;
            this.crcParallelSdo4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo4TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo4TextBox_TextChanged);
            // 
            // crcParallelSdo3TextBox
            // 
            this.crcParallelSdo3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo3TextBox.Location = new System.Drawing.Point(290, 17);
            this.crcParallelSdo3TextBox.Name = "crcParallelSdo3TextBox";
            this.crcParallelSdo3TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcParallelSdo3TextBox.TabIndex = 23;
            this.crcParallelSdo3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo3TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo3TextBox_TextChanged);
            // 
            // crcParallelSdo2TextBox
            // 
            this.crcParallelSdo2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo2TextBox.Location = new System.Drawing.Point(220, 17);
            this.crcParallelSdo2TextBox.Name = "crcParallelSdo2TextBox";
            this.crcParallelSdo2TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcParallelSdo2TextBox.TabIndex = 22;
            this.crcParallelSdo2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo2TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo2TextBox_TextChanged);
            // 
            // crcParallelSdoUnitLabel
            // 
            this.crcParallelSdoUnitLabel.AutoSize = true;
            this.crcParallelSdoUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdoUnitLabel.Location = new System.Drawing.Point(642, 20);
            this.crcParallelSdoUnitLabel.Name = "crcParallelSdoUnitLabel";
            this.crcParallelSdoUnitLabel.Size = new System.Drawing.Size(27, 15);
            this.crcParallelSdoUnitLabel.TabIndex = 21;
            this.crcParallelSdoUnitLabel.Text = "hex";
            // 
            // crcParallelSdo1TextBox
            // 
            this.crcParallelSdo1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo1TextBox.Location = new System.Drawing.Point(150, 17);
            this.crcParallelSdo1TextBox.Name = "crcParallelSdo1TextBox";
            this.crcParallelSdo1TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcParallelSdo1TextBox.TabIndex = 20;
            this.crcParallelSdo1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo1TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo1TextBox_TextChanged);
            // 
            // crcParallelSdo0TextBox
            // 
            this.crcParallelSdo0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdo0TextBox.Location = new System.Drawing.Point(80, 17);
            this.crcParallelSdo0TextBox.Name = "crcParallelSdo0TextBox";
            this.crcParallelSdo0TextBox.Size = new System.Drawing.Size(68, 21);
            this.crcParallelSdo0TextBox.TabIndex = 19;
            this.crcParallelSdo0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crcParallelSdo0TextBox.TextChanged += new System.EventHandler(this.crcParallelSdo0TextBox_TextChanged);
            // 
            // crcParallelSdoLabel
            // 
            this.crcParallelSdoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crcParallelSdoLabel.Location = new System.Drawing.Point(-2, 20);
            this.crcParallelSdoLabel.Name = "crcParallelSdoLabel";
            this.crcParallelSdoLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crcParallelSdoLabel.Size = new System.Drawing.Size(84, 18);
            this.crcParallelSdoLabel.TabIndex = 18;
            this.crcParallelSdoLabel.Text = "DB[15:0]";
            this.crcParallelSdoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc1SdosGroupBox
            // 
            this.crc1SdosGroupBox.Controls.Add(this.crc1SdosTableLayoutPanel);
            this.crc1SdosGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc1SdosGroupBox.Location = new System.Drawing.Point(3, 103);
            this.crc1SdosGroupBox.Name = "crc1SdosGroupBox";
            this.crc1SdosGroupBox.Size = new System.Drawing.Size(851, 44);
            this.crc1SdosGroupBox.TabIndex = 7;
            this.crc1SdosGroupBox.TabStop = false;
            // 
            // crc1SdosTableLayoutPanel
            // 
            this.crc1SdosTableLayoutPanel.ColumnCount = 2;
            this.crc1SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc1SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.crc1SdosTableLayoutPanel.Controls.Add(this.crc1SdosResultGroupBox, 1, 0);
            this.crc1SdosTableLayoutPanel.Controls.Add(this.crc1SdosDataGroupBox, 0, 0);
            this.crc1SdosTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc1SdosTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.crc1SdosTableLayoutPanel.Name = "crc1SdosTableLayoutPanel";
            this.crc1SdosTableLayoutPanel.RowCount = 1;
            this.crc1SdosTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc1SdosTableLayoutPanel.Size = new System.Drawing.Size(845, 24);
            this.crc1SdosTableLayoutPanel.TabIndex = 1;
            // 
            // crc1SdosResultGroupBox
            // 
            this.crc1SdosResultGroupBox.Controls.Add(this.crc1SdoResultUnitALabel);
            this.crc1SdosResultGroupBox.Controls.Add(this.crc1SdoResultATextBox);
            this.crc1SdosResultGroupBox.Controls.Add(this.crc1SdoResultALabel);
            this.crc1SdosResultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc1SdosResultGroupBox.Location = new System.Drawing.Point(698, 3);
            this.crc1SdosResultGroupBox.Name = "crc1SdosResultGroupBox";
            this.crc1SdosResultGroupBox.Size = new System.Drawing.Size(144, 18);
            this.crc1SdosResultGroupBox.TabIndex = 3;
            this.crc1SdosResultGroupBox.TabStop = false;
            this.crc1SdosResultGroupBox.Text = "Result";
            // 
            // crc1SdoResultUnitALabel
            // 
            this.crc1SdoResultUnitALabel.AutoSize = true;
            this.crc1SdoResultUnitALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1SdoResultUnitALabel.Location = new System.Drawing.Point(111, 18);
            this.crc1SdoResultUnitALabel.Name = "crc1SdoResultUnitALabel";
            this.crc1SdoResultUnitALabel.Size = new System.Drawing.Size(27, 15);
            this.crc1SdoResultUnitALabel.TabIndex = 27;
            this.crc1SdoResultUnitALabel.Text = "hex";
            // 
            // crc1SdoResultATextBox
            // 
            this.crc1SdoResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1SdoResultATextBox.Location = new System.Drawing.Point(68, 17);
            this.crc1SdoResultATextBox.Name = "crc1SdoResultATextBox";
            this.crc1SdoResultATextBox.ReadOnly = true;
            this.crc1SdoResultATextBox.Size = new System.Drawing.Size(37, 21);
            this.crc1SdoResultATextBox.TabIndex = 26;
            this.crc1SdoResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // crc1SdoResultALabel
            // 
            this.crc1SdoResultALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1SdoResultALabel.Location = new System.Drawing.Point(-6, 20);
            this.crc1SdoResultALabel.Name = "crc1SdoResultALabel";
            this.crc1SdoResultALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc1SdoResultALabel.Size = new System.Drawing.Size(68, 18);
            this.crc1SdoResultALabel.TabIndex = 25;
            this.crc1SdoResultALabel.Text = "CRC[15:0]";
            this.crc1SdoResultALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc1SdosDataGroupBox
            // 
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA7TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA6TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA5TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA4TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA3TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA2TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1SdosDataUnitLabelA);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA1TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutA0TextBox);
            this.crc1SdosDataGroupBox.Controls.Add(this.crc1DoutALabel);
            this.crc1SdosDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc1SdosDataGroupBox.Location = new System.Drawing.Point(3, 3);
            this.crc1SdosDataGroupBox.Name = "crc1SdosDataGroupBox";
            this.crc1SdosDataGroupBox.Size = new System.Drawing.Size(689, 18);
            this.crc1SdosDataGroupBox.TabIndex = 2;
            this.crc1SdosDataGroupBox.TabStop = false;
            this.crc1SdosDataGroupBox.Text = "Data";
            // 
            // crc1DoutA7TextBox
            // 
            this.crc1DoutA7TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA7TextBox.Location = new System.Drawing.Point(530, 17);
            this.crc1DoutA7TextBox.Name = "crc1DoutA7TextBox";
            this.crc1DoutA7TextBox.Size = new System.Drawing.Size(58, 21);
            this.crc1DoutA7TextBox.TabIndex = 27;
            this.crc1DoutA7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA7TextBox.TextChanged += new System.EventHandler(this.crc1DoutA7TextBox_TextChanged);
            // 
            // crc1DoutA6TextBox
            // 
            this.crc1DoutA6TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA6TextBox.Location = new System.Drawing.Point(466, 17);
            this.crc1DoutA6TextBox.Name = "crc1DoutA6TextBox";
            this.crc1DoutA6TextBox.Size = new System.Drawing.Size(58, 21);
            this.crc1DoutA6TextBox.TabIndex = 26;
            this.crc1DoutA6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA6TextBox.TextChanged += new System.EventHandler(this.crc1DoutA6TextBox_TextChanged);
            // 
            // crc1DoutA5TextBox
            // 
            this.crc1DoutA5TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA5TextBox.Location = new System.Drawing.Point(402, 17);
            this.crc1DoutA5TextBox.Name = "crc1DoutA5TextBox";
            this.crc1DoutA5TextBox.Size = new System.Drawing.Size(58, 21);
            this.crc1DoutA5TextBox.TabIndex = 25;
            this.crc1DoutA5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA5TextBox.TextChanged += new System.EventHandler(this.crc1DoutA5TextBox_TextChanged);
            // 
            // crc1DoutA4TextBox
            // 
            this.crc1DoutA4TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA4TextBox.Location = new System.Drawing.Point(340, 17);
            this.crc1DoutA4TextBox.Name = "crc1DoutA4TextBox";
            this.crc1DoutA4TextBox.Size = new System.Drawing.Size(58, 21);
            this.crc1DoutA4TextBox.TabIndex = 24;
            this.crc1DoutA4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA4TextBox.TextChanged += new System.EventHandler(this.crc1DoutA4TextBox_TextChanged);
            // 
            // crc1DoutA3TextBox
            // 
            this.crc1DoutA3TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA3TextBox.Location = new System.Drawing.Point(276, 17);
            this.crc1DoutA3TextBox.Name = "crc1DoutA3TextBox";
            this.crc1DoutA3TextBox.Size = new System.Drawing.Size(58, 21);
            this.crc1DoutA3TextBox.TabIndex = 23;
            this.crc1DoutA3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA3TextBox.TextChanged += new System.EventHandler(this.crc1DoutA3TextBox_TextChanged);
            // 
            // crc1DoutA2TextBox
            // 
            this.crc1DoutA2TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA2TextBox.Location = new System.Drawing.Point(212, 17);
            this.crc1DoutA2TextBox.Name = "crc1DoutA2TextBox";
            this.crc1DoutA2TextBox.Size = new System.Drawing.Size(58, 21);
            this.crc1DoutA2TextBox.TabIndex = 22;
            this.crc1DoutA2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA2TextBox.TextChanged += new System.EventHandler(this.crc1DoutA2TextBox_TextChanged);
            // 
            // crc1SdosDataUnitLabelA
            // 
            this.crc1SdosDataUnitLabelA.AutoSize = true;
            this.crc1SdosDataUnitLabelA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1SdosDataUnitLabelA.Location = new System.Drawing.Point(594, 20);
            this.crc1SdosDataUnitLabelA.Name = "crc1SdosDataUnitLabelA";
            this.crc1SdosDataUnitLabelA.Size = new System.Drawing.Size(27, 15);
            this.crc1SdosDataUnitLabelA.TabIndex = 21;
            this.crc1SdosDataUnitLabelA.Text = "hex";
            // 
            // crc1DoutA1TextBox
            // 
            this.crc1DoutA1TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA1TextBox.Location = new System.Drawing.Point(148, 17);
            this.crc1DoutA1TextBox.Name = "crc1DoutA1TextBox";
            this.crc1DoutA1TextBox.Size = new System.Drawing.Size(58, 21);
            this.crc1DoutA1TextBox.TabIndex = 20;
            this.crc1DoutA1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA1TextBox.TextChanged += new System.EventHandler(this.crc1DoutA1TextBox_TextChanged);
            // 
            // crc1DoutA0TextBox
            // 
            this.crc1DoutA0TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutA0TextBox.Location = new System.Drawing.Point(84, 17);
            this.crc1DoutA0TextBox.Name = "crc1DoutA0TextBox";
            this.crc1DoutA0TextBox.Size = new System.Drawing.Size(58, 21);
            this.crc1DoutA0TextBox.TabIndex = 19;
            this.crc1DoutA0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.crc1DoutA0TextBox.TextChanged += new System.EventHandler(this.crc1DoutA0TextBox_TextChanged);
            // 
            // crc1DoutALabel
            // 
            this.crc1DoutALabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc1DoutALabel.Location = new System.Drawing.Point(-8, 20);
            this.crc1DoutALabel.Name = "crc1DoutALabel";
            this.crc1DoutALabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.crc1DoutALabel.Size = new System.Drawing.Size(92, 18);
            this.crc1DoutALabel.TabIndex = 18;
            this.crc1DoutALabel.Text = "DOUTA";
            this.crc1DoutALabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // crc2SdosGroupBox
            // 
            this.crc2SdosGroupBox.Controls.Add(this.crc2SdosTableLayoutPanel);
            this.crc2SdosGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc2SdosGroupBox.Location = new System.Drawing.Point(3, 53);
            this.crc2SdosGroupBox.Name = "crc2SdosGroupBox";
            this.crc2SdosGroupBox.Size = new System.Drawing.Size(851, 44);
            this.crc2SdosGroupBox.TabIndex = 6;
            this.crc2SdosGroupBox.TabStop = false;
            // 
            // crc2SdosTableLayoutPanel
            // 
            this.crc2SdosTableLayoutPanel.ColumnCount = 2;
            this.crc2SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc2SdosTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.crc2SdosTableLayoutPanel.Controls.Add(this.crc2SdosResultGroupBox, 1, 0);
            this.crc2SdosTableLayoutPanel.Controls.Add(this.crc2SdosDataGroupBox, 0, 0);
            this.crc2SdosTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc2SdosTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.crc2SdosTableLayoutPanel.Name = "crc2SdosTableLayoutPanel";
            this.crc2SdosTableLayoutPanel.RowCount = 1;
            this.crc2SdosTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.crc2SdosTableLayoutPanel.Size = new System.Drawing.Size(845, 24);
            this.crc2SdosTableLayoutPanel.TabIndex = 1;
            // 
            // crc2SdosResultGroupBox
            // 
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultUnitBLabel);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultBTextBox);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultBLabel);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultUnitALabel);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultATextBox);
            this.crc2SdosResultGroupBox.Controls.Add(this.crc2SdoResultALabel);
            this.crc2SdosResultGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crc2SdosResultGroupBox.Location = new System.Drawing.Point(698, 3);
            this.crc2SdosResultGroupBox.Name = "crc2SdosResultGroupBox";
            this.crc2SdosResultGroupBox.Size = new System.Drawing.Size(144, 18);
            this.crc2SdosResultGroupBox.TabIndex = 2;
            this.crc2SdosResultGroupBox.TabStop = false;
            this.crc2SdosResultGroupBox.Text = "Result";
            // 
            // crc2SdoResultUnitBLabel
            // 
            this.crc2SdoResultUnitBLabel.AutoSize = true;
            this.crc2SdoResultUnitBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdoResultUnitBLabel.Location = new System.Drawing.Point(111, 45);
            this.crc2SdoResultUnitBLabel.Name = "crc2SdoResultUnitBLabel";
            this.crc2SdoResultUnitBLabel.Size = new System.Drawing.Size(27, 15);
            this.crc2SdoResultUnitBLabel.TabIndex = 27;
            this.crc2SdoResultUnitBLabel.Text = "hex";
            // 
            // crc2SdoResultBTextBox
            // 
            this.crc2SdoResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.crc2SdoResultBTextBox.Location = new System.Drawing.Point(68, 44);
            this.crc2SdoResultBTextBox.Name = "crc2SdoResultBTextBox";
            this.crc2SdoResultBTextBox.ReadOnly = true;
            this.crc2SdoResultBTextBox.Size = new System.Drawing.Size(41, 21);
        }
    }
}

using System;
using System.Resources;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.RegisterMapUi;
using System.Drawing;
using System.Windows.Forms;

namespace Ad760x.Afm.UI
{
    /// <summary>
    /// This part of AfmView was designed in the Windows Forms Designer
    /// </summary>
    public partial class AfmView : Form, IAfmView
    {
        #region Component Designer generated code

		// This method is required by the Windows Forms Designer.
		// Do not modify the contents of this method with the code editor.
		private void InitializeComponentPart10()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AfmView));
			this.DCResultsTabPage.Controls.Add(this.offsetErrorLabel);
			this.DCResultsTabPage.Location = new System.Drawing.Point(4, 24);
			this.DCResultsTabPage.Name = "DCResultsTabPage";
			this.DCResultsTabPage.Size = new System.Drawing.Size(428, 194);
			this.DCResultsTabPage.TabIndex = 4;
			this.DCResultsTabPage.Text = "DC";
			this.DCResultsTabPage.UseVisualStyleBackColor = true;
			// 
			// lsbResultBTextBox
			// 
			this.lsbResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsbResultBTextBox.Location = new System.Drawing.Point(284, 33);
			this.lsbResultBTextBox.Name = "lsbResultBTextBox";
			this.lsbResultBTextBox.ReadOnly = true;
			this.lsbResultBTextBox.Size = new System.Drawing.Size(94, 21);
			this.lsbResultBTextBox.TabIndex = 87;
			this.lsbResultBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(378, 33);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(61, 24);
			this.label18.TabIndex = 86;
			this.label18.Text = "uVolts";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lsbLabel
			// 
			this.lsbLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsbLabel.Location = new System.Drawing.Point(-3, 34);
			this.lsbLabel.Name = "lsbLabel";
			this.lsbLabel.Size = new System.Drawing.Size(150, 18);
			this.lsbLabel.TabIndex = 85;
			this.lsbLabel.Text = "LSB Voltage";
			this.lsbLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lsbResultATextBox
			// 
			this.lsbResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lsbResultATextBox.Location = new System.Drawing.Point(167, 33);
			this.lsbResultATextBox.Name = "lsbResultATextBox";
			this.lsbResultATextBox.ReadOnly = true;
			this.lsbResultATextBox.Size = new System.Drawing.Size(94, 21);
			this.lsbResultATextBox.TabIndex = 84;
			this.lsbResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.Location = new System.Drawing.Point(378, 6);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(61, 24);
			this.label21.TabIndex = 83;
			this.label21.Text = "MOhm";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// impedanceResultBTextBox
			// 
			this.impedanceResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.impedanceResultBTextBox.Location = new System.Drawing.Point(284, 6);
			this.impedanceResultBTextBox.Name = "impedanceResultBTextBox";
			this.impedanceResultBTextBox.ReadOnly = true;
			this.impedanceResultBTextBox.Size = new System.Drawing.Size(94, 21);
			this.impedanceResultBTextBox.TabIndex = 82;
			this.impedanceResultBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// impedanceResultATextBox
			// 
			this.impedanceResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.impedanceResultATextBox.Location = new System.Drawing.Point(166, 6);
			this.impedanceResultATextBox.Name = "impedanceResultATextBox";
			this.impedanceResultATextBox.ReadOnly = true;
			this.impedanceResultATextBox.Size = new System.Drawing.Size(94, 21);
			this.impedanceResultATextBox.TabIndex = 81;
			this.impedanceResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// impedanceLabel
			// 
			this.impedanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.impedanceLabel.Location = new System.Drawing.Point(-1, 9);
			this.impedanceLabel.Name = "impedanceLabel";
			this.impedanceLabel.Size = new System.Drawing.Size(150, 18);
			this.impedanceLabel.TabIndex = 80;
			this.impedanceLabel.Text = "Input Impedance";
			this.impedanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// refTCLabel
			// 
			this.refTCLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.refTCLabel.Location = new System.Drawing.Point(-2, 142);
			this.refTCLabel.Name = "refTCLabel";
			this.refTCLabel.Size = new System.Drawing.Size(151, 18);
			this.refTCLabel.TabIndex = 79;
			this.refTCLabel.Text = "Reference TC";
			this.refTCLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// refResultATextBox
			// 
			this.refResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.refResultATextBox.Location = new System.Drawing.Point(166, 142);
			this.refResultATextBox.Name = "refResultATextBox";
			this.refResultATextBox.ReadOnly = true;
			this.refResultATextBox.Size = new System.Drawing.Size(94, 21);
			this.refResultATextBox.TabIndex = 78;
			this.refResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label38
			// 
			this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label38.Location = new System.Drawing.Point(378, 139);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(45, 24);
			this.label38.TabIndex = 77;
			this.label38.Text = "ppm/C";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// refResultBTextBox
			// 
			this.refResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.refResultBTextBox.Location = new System.Drawing.Point(284, 141);
			this.refResultBTextBox.Name = "refResultBTextBox";
			this.refResultBTextBox.ReadOnly = true;
			this.refResultBTextBox.Size = new System.Drawing.Size(94, 21);
			this.refResultBTextBox.TabIndex = 76;
			this.refResultBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label36
			// 
			this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label36.Location = new System.Drawing.Point(378, 114);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(30, 24);
			this.label36.TabIndex = 75;
			this.label36.Text = "LSB";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gainErrorResultBTextBox
			// 
			this.gainErrorResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorResultBTextBox.Location = new System.Drawing.Point(284, 114);
			this.gainErrorResultBTextBox.Name = "gainErrorResultBTextBox";
			this.gainErrorResultBTextBox.ReadOnly = true;
			this.gainErrorResultBTextBox.Size = new System.Drawing.Size(94, 21);
			this.gainErrorResultBTextBox.TabIndex = 74;
			this.gainErrorResultBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// gainErrorResultATextBox
			// 
			this.gainErrorResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorResultATextBox.Location = new System.Drawing.Point(166, 114);
			this.gainErrorResultATextBox.Name = "gainErrorResultATextBox";
			this.gainErrorResultATextBox.ReadOnly = true;
			this.gainErrorResultATextBox.Size = new System.Drawing.Size(94, 21);
			this.gainErrorResultATextBox.TabIndex = 73;
			this.gainErrorResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// gainErrorLabel
			// 
			this.gainErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorLabel.Location = new System.Drawing.Point(0, 114);
			this.gainErrorLabel.Name = "gainErrorLabel";
			this.gainErrorLabel.Size = new System.Drawing.Size(150, 18);
			this.gainErrorLabel.TabIndex = 72;
			this.gainErrorLabel.Text = "PFS/NFS Error";
			this.gainErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label34
			// 
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label34.Location = new System.Drawing.Point(378, 60);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(30, 24);
			this.label34.TabIndex = 71;
			this.label34.Text = "LSB";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// inlResultBTextBox
			// 
			this.inlResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inlResultBTextBox.Location = new System.Drawing.Point(284, 60);
			this.inlResultBTextBox.Name = "inlResultBTextBox";
			this.inlResultBTextBox.ReadOnly = true;
			this.inlResultBTextBox.Size = new System.Drawing.Size(94, 21);
			this.inlResultBTextBox.TabIndex = 70;
			this.inlResultBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// inlResultATextBox
			// 
			this.inlResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inlResultATextBox.Location = new System.Drawing.Point(166, 60);
			this.inlResultATextBox.Name = "inlResultATextBox";
			this.inlResultATextBox.ReadOnly = true;
			this.inlResultATextBox.Size = new System.Drawing.Size(94, 21);
			this.inlResultATextBox.TabIndex = 69;
			this.inlResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// inlLabel
			// 
			this.inlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inlLabel.Location = new System.Drawing.Point(-2, 61);
			this.inlLabel.Name = "inlLabel";
			this.inlLabel.Size = new System.Drawing.Size(150, 18);
			this.inlLabel.TabIndex = 68;
			this.inlLabel.Text = "INL";
			this.inlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gainErrorResultUnitLabel
			// 
			this.gainErrorResultUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorResultUnitLabel.Location = new System.Drawing.Point(378, 84);
			this.gainErrorResultUnitLabel.Name = "gainErrorResultUnitLabel";
			this.gainErrorResultUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.gainErrorResultUnitLabel.TabIndex = 67;
			this.gainErrorResultUnitLabel.Text = "LSB";
			this.gainErrorResultUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// offsetErrorResultBTextBox
			// 
			this.offsetErrorResultBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorResultBTextBox.Location = new System.Drawing.Point(284, 87);
			this.offsetErrorResultBTextBox.Name = "offsetErrorResultBTextBox";
			this.offsetErrorResultBTextBox.ReadOnly = true;
			this.offsetErrorResultBTextBox.Size = new System.Drawing.Size(94, 21);
			this.offsetErrorResultBTextBox.TabIndex = 66;
			this.offsetErrorResultBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// offsetErrorResultATextBox
			// 
			this.offsetErrorResultATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorResultATextBox.Location = new System.Drawing.Point(166, 87);
			this.offsetErrorResultATextBox.Name = "offsetErrorResultATextBox";
			this.offsetErrorResultATextBox.ReadOnly = true;
			this.offsetErrorResultATextBox.Size = new System.Drawing.Size(94, 21);
			this.offsetErrorResultATextBox.TabIndex = 65;
			this.offsetErrorResultATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// offsetErrorLabel
			// 
			this.offsetErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorLabel.Location = new System.Drawing.Point(0, 87);
			this.offsetErrorLabel.Name = "offsetErrorLabel";
			this.offsetErrorLabel.Size = new System.Drawing.Size(150, 18);
			this.offsetErrorLabel.TabIndex = 64;
			this.offsetErrorLabel.Text = "BZ Error";
			this.offsetErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// antiAliasingTabPage
			// 
			this.antiAliasingTabPage.Controls.Add(this.conversionTimeUnitLabel);
			this.antiAliasingTabPage.Controls.Add(this.conversionTimeLabel);
			this.antiAliasingTabPage.Controls.Add(this.conversionTimeATextBox);
			this.antiAliasingTabPage.Controls.Add(this.conversionTimeBTextBox);
			this.antiAliasingTabPage.Controls.Add(this.oversamplingEfficiencyUnitLabel);
			this.antiAliasingTabPage.Controls.Add(this.aaRejectionUnitLabel);
			this.antiAliasingTabPage.Controls.Add(this.finAliasFreqUnitLabel);
			this.antiAliasingTabPage.Controls.Add(this.internalSamplingUnitLabel);
			this.antiAliasingTabPage.Controls.Add(this.oversamplingEfficiencyBTextBox);
			this.antiAliasingTabPage.Controls.Add(this.oversamplingEfficiencyATextBox);
			this.antiAliasingTabPage.Controls.Add(this.aaRejectionLabel);
			this.antiAliasingTabPage.Controls.Add(this.oversamplingEfficiencyLabel);
			this.antiAliasingTabPage.Controls.Add(this.aaRejectionATextBox);
			this.antiAliasingTabPage.Controls.Add(this.aaRejectionBTextBox);
			this.antiAliasingTabPage.Controls.Add(this.finAliasFreqBTextBox);
			this.antiAliasingTabPage.Controls.Add(this.finAliasFreqATextBox);
			this.antiAliasingTabPage.Controls.Add(this.internalSamplingLabel);
			this.antiAliasingTabPage.Controls.Add(this.finAliasFreqLabel);
			this.antiAliasingTabPage.Controls.Add(this.internalSamplingATextBox);
			this.antiAliasingTabPage.Controls.Add(this.internalSamplingBTextBox);
			this.antiAliasingTabPage.Location = new System.Drawing.Point(4, 24);
			this.antiAliasingTabPage.Margin = new System.Windows.Forms.Padding(0);
			this.antiAliasingTabPage.Name = "antiAliasingTabPage";
			this.antiAliasingTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.antiAliasingTabPage.Size = new System.Drawing.Size(428, 194);
			this.antiAliasingTabPage.TabIndex = 1;
			this.antiAliasingTabPage.Text = "Sampling";
			this.antiAliasingTabPage.UseVisualStyleBackColor = true;
			// 
			// conversionTimeUnitLabel
			// 
			this.conversionTimeUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.conversionTimeUnitLabel.Location = new System.Drawing.Point(381, 6);
			this.conversionTimeUnitLabel.Name = "conversionTimeUnitLabel";
			this.conversionTimeUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.conversionTimeUnitLabel.TabIndex = 69;
			this.conversionTimeUnitLabel.Text = "us";
			this.conversionTimeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// conversionTimeLabel
			// 
			this.conversionTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.conversionTimeLabel.Location = new System.Drawing.Point(-2, 9);
			this.conversionTimeLabel.Name = "conversionTimeLabel";
			this.conversionTimeLabel.Size = new System.Drawing.Size(150, 18);
			this.conversionTimeLabel.TabIndex = 66;
			this.conversionTimeLabel.Text = "Conversion Time";
			this.conversionTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// conversionTimeATextBox
			// 
			this.conversionTimeATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.conversionTimeATextBox.Location = new System.Drawing.Point(166, 6);
			this.conversionTimeATextBox.Name = "conversionTimeATextBox";
			this.conversionTimeATextBox.ReadOnly = true;
			this.conversionTimeATextBox.Size = new System.Drawing.Size(95, 21);
			this.conversionTimeATextBox.TabIndex = 67;
			this.conversionTimeATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// conversionTimeBTextBox
			// 
			this.conversionTimeBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.conversionTimeBTextBox.Location = new System.Drawing.Point(284, 6);
			this.conversionTimeBTextBox.Name = "conversionTimeBTextBox";
			this.conversionTimeBTextBox.ReadOnly = true;
			this.conversionTimeBTextBox.Size = new System.Drawing.Size(94, 21);
			this.conversionTimeBTextBox.TabIndex = 68;
			this.conversionTimeBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// oversamplingEfficiencyUnitLabel
			// 
			this.oversamplingEfficiencyUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.oversamplingEfficiencyUnitLabel.Location = new System.Drawing.Point(383, 115);
			this.oversamplingEfficiencyUnitLabel.Name = "oversamplingEfficiencyUnitLabel";
			this.oversamplingEfficiencyUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.oversamplingEfficiencyUnitLabel.TabIndex = 65;
			this.oversamplingEfficiencyUnitLabel.Text = "%";
			this.oversamplingEfficiencyUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// aaRejectionUnitLabel
			// 
			this.aaRejectionUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.aaRejectionUnitLabel.Location = new System.Drawing.Point(381, 88);
			this.aaRejectionUnitLabel.Name = "aaRejectionUnitLabel";
			this.aaRejectionUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.aaRejectionUnitLabel.TabIndex = 64;
			this.aaRejectionUnitLabel.Text = "dB";
			this.aaRejectionUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// finAliasFreqUnitLabel
			// 
			this.finAliasFreqUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.finAliasFreqUnitLabel.Location = new System.Drawing.Point(381, 58);
			this.finAliasFreqUnitLabel.Name = "finAliasFreqUnitLabel";
			this.finAliasFreqUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.finAliasFreqUnitLabel.TabIndex = 63;
			this.finAliasFreqUnitLabel.Text = "kHz";
			this.finAliasFreqUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// internalSamplingUnitLabel
			// 
			this.internalSamplingUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.internalSamplingUnitLabel.Location = new System.Drawing.Point(381, 34);
			this.internalSamplingUnitLabel.Name = "internalSamplingUnitLabel";
			this.internalSamplingUnitLabel.Size = new System.Drawing.Size(30, 24);
			this.internalSamplingUnitLabel.TabIndex = 62;
			this.internalSamplingUnitLabel.Text = "kS/s";
			this.internalSamplingUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// oversamplingEfficiencyBTextBox
			// 
			this.oversamplingEfficiencyBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.oversamplingEfficiencyBTextBox.Location = new System.Drawing.Point(284, 114);
			this.oversamplingEfficiencyBTextBox.Name = "oversamplingEfficiencyBTextBox";
			this.oversamplingEfficiencyBTextBox.ReadOnly = true;
			this.oversamplingEfficiencyBTextBox.Size = new System.Drawing.Size(94, 21);
			this.oversamplingEfficiencyBTextBox.TabIndex = 21;
			this.oversamplingEfficiencyBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// oversamplingEfficiencyATextBox
			// 
			this.oversamplingEfficiencyATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.oversamplingEfficiencyATextBox.Location = new System.Drawing.Point(166, 114);
			this.oversamplingEfficiencyATextBox.Name = "oversamplingEfficiencyATextBox";
			this.oversamplingEfficiencyATextBox.ReadOnly = true;
			this.oversamplingEfficiencyATextBox.Size = new System.Drawing.Size(95, 21);
			this.oversamplingEfficiencyATextBox.TabIndex = 20;
			this.oversamplingEfficiencyATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aaRejectionLabel
			// 
			this.aaRejectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.aaRejectionLabel.Location = new System.Drawing.Point(-2, 88);
			this.aaRejectionLabel.Name = "aaRejectionLabel";
			this.aaRejectionLabel.Size = new System.Drawing.Size(150, 18);
			this.aaRejectionLabel.TabIndex = 16;
			this.aaRejectionLabel.Text = "Rejection at Fs - Fin";
			this.aaRejectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// oversamplingEfficiencyLabel
			// 
			this.oversamplingEfficiencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.oversamplingEfficiencyLabel.Location = new System.Drawing.Point(0, 117);
			this.oversamplingEfficiencyLabel.Name = "oversamplingEfficiencyLabel";
			this.oversamplingEfficiencyLabel.Size = new System.Drawing.Size(150, 18);
			this.oversamplingEfficiencyLabel.TabIndex = 19;
			this.oversamplingEfficiencyLabel.Text = "Oversampling Efficiency";
			this.oversamplingEfficiencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aaRejectionATextBox
			// 
			this.aaRejectionATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.aaRejectionATextBox.Location = new System.Drawing.Point(166, 87);
			this.aaRejectionATextBox.Name = "aaRejectionATextBox";
			this.aaRejectionATextBox.ReadOnly = true;
			this.aaRejectionATextBox.Size = new System.Drawing.Size(95, 21);
			this.aaRejectionATextBox.TabIndex = 17;
			this.aaRejectionATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aaRejectionBTextBox
			// 
			this.aaRejectionBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.aaRejectionBTextBox.Location = new System.Drawing.Point(284, 87);
			this.aaRejectionBTextBox.Name = "aaRejectionBTextBox";
			this.aaRejectionBTextBox.ReadOnly = true;
			this.aaRejectionBTextBox.Size = new System.Drawing.Size(94, 21);
			this.aaRejectionBTextBox.TabIndex = 18;
			this.aaRejectionBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// finAliasFreqBTextBox
			// 
			this.finAliasFreqBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.finAliasFreqBTextBox.Location = new System.Drawing.Point(284, 60);
			this.finAliasFreqBTextBox.Name = "finAliasFreqBTextBox";
			this.finAliasFreqBTextBox.ReadOnly = true;
			this.finAliasFreqBTextBox.Size = new System.Drawing.Size(94, 21);
			this.finAliasFreqBTextBox.TabIndex = 15;
			this.finAliasFreqBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// finAliasFreqATextBox
			// 
			this.finAliasFreqATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.finAliasFreqATextBox.Location = new System.Drawing.Point(166, 60);
			this.finAliasFreqATextBox.Name = "finAliasFreqATextBox";
			this.finAliasFreqATextBox.ReadOnly = true;
			this.finAliasFreqATextBox.Size = new System.Drawing.Size(95, 21);
			this.finAliasFreqATextBox.TabIndex = 14;
			this.finAliasFreqATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// internalSamplingLabel
			// 
			this.internalSamplingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.internalSamplingLabel.Location = new System.Drawing.Point(-3, 36);
			this.internalSamplingLabel.Name = "internalSamplingLabel";
			this.internalSamplingLabel.Size = new System.Drawing.Size(150, 18);
			this.internalSamplingLabel.TabIndex = 10;
			this.internalSamplingLabel.Text = "Sampling Frequency (Fs)";
			this.internalSamplingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// finAliasFreqLabel
			// 
			this.finAliasFreqLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.finAliasFreqLabel.Location = new System.Drawing.Point(-2, 63);
			this.finAliasFreqLabel.Name = "finAliasFreqLabel";
			this.finAliasFreqLabel.Size = new System.Drawing.Size(150, 18);
			this.finAliasFreqLabel.TabIndex = 13;
			this.finAliasFreqLabel.Text = "Fin Alias Frequency";
			this.finAliasFreqLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// internalSamplingATextBox
			// 
			this.internalSamplingATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.internalSamplingATextBox.Location = new System.Drawing.Point(166, 33);
			this.internalSamplingATextBox.Name = "internalSamplingATextBox";
			this.internalSamplingATextBox.ReadOnly = true;
			this.internalSamplingATextBox.Size = new System.Drawing.Size(95, 21);
			this.internalSamplingATextBox.TabIndex = 11;
			this.internalSamplingATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// internalSamplingBTextBox
			// 
			this.internalSamplingBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.internalSamplingBTextBox.Location = new System.Drawing.Point(284, 33);
			this.internalSamplingBTextBox.Name = "internalSamplingBTextBox";
			this.internalSamplingBTextBox.ReadOnly = true;
			this.internalSamplingBTextBox.Size = new System.Drawing.Size(94, 21);
			this.internalSamplingBTextBox.TabIndex = 12;
			this.internalSamplingBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// calibrationResultsTabPage
			// 
			this.calibrationResultsTabPage.Controls.Add(this.gainErrorRegBTextBox);
			this.calibrationResultsTabPage.Controls.Add(this.gainErrorRegATextBox);
			this.calibrationResultsTabPage.Controls.Add(this.gainErrorRegLabel);
			this.calibrationResultsTabPage.Controls.Add(this.offsetErrorRegBTextBox);
			this.calibrationResultsTabPage.Controls.Add(this.offsetErrorRegATextBox);
			this.calibrationResultsTabPage.Controls.Add(this.phaseDelayRegLabel);
			this.calibrationResultsTabPage.Controls.Add(this.offsetErrorRegLabel);
			this.calibrationResultsTabPage.Controls.Add(this.phaseDelayRegATextBox);
			this.calibrationResultsTabPage.Controls.Add(this.phaseDelayRegBTextBox);
			this.calibrationResultsTabPage.Location = new System.Drawing.Point(4, 24);
			this.calibrationResultsTabPage.Name = "calibrationResultsTabPage";
			this.calibrationResultsTabPage.Size = new System.Drawing.Size(428, 194);
			this.calibrationResultsTabPage.TabIndex = 2;
			this.calibrationResultsTabPage.Text = "Calibration";
			this.calibrationResultsTabPage.UseVisualStyleBackColor = true;
			// 
			// gainErrorRegBTextBox
			// 
			this.gainErrorRegBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorRegBTextBox.Location = new System.Drawing.Point(284, 6);
			this.gainErrorRegBTextBox.Name = "gainErrorRegBTextBox";
			this.gainErrorRegBTextBox.ReadOnly = true;
			this.gainErrorRegBTextBox.Size = new System.Drawing.Size(94, 21);
			this.gainErrorRegBTextBox.TabIndex = 24;
			this.gainErrorRegBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// gainErrorRegATextBox
			// 
			this.gainErrorRegATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorRegATextBox.Location = new System.Drawing.Point(166, 6);
			this.gainErrorRegATextBox.Name = "gainErrorRegATextBox";
			this.gainErrorRegATextBox.ReadOnly = true;
			this.gainErrorRegATextBox.Size = new System.Drawing.Size(94, 21);
			this.gainErrorRegATextBox.TabIndex = 23;
			this.gainErrorRegATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// gainErrorRegLabel
			// 
			this.gainErrorRegLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gainErrorRegLabel.Location = new System.Drawing.Point(-2, 8);
			this.gainErrorRegLabel.Name = "gainErrorRegLabel";
			this.gainErrorRegLabel.Size = new System.Drawing.Size(150, 18);
			this.gainErrorRegLabel.TabIndex = 22;
			this.gainErrorRegLabel.Text = "Gain Error Register";
			this.gainErrorRegLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// offsetErrorRegBTextBox
			// 
			this.offsetErrorRegBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorRegBTextBox.Location = new System.Drawing.Point(284, 60);
			this.offsetErrorRegBTextBox.Name = "offsetErrorRegBTextBox";
			this.offsetErrorRegBTextBox.ReadOnly = true;
			this.offsetErrorRegBTextBox.Size = new System.Drawing.Size(94, 21);
			this.offsetErrorRegBTextBox.TabIndex = 21;
			this.offsetErrorRegBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// offsetErrorRegATextBox
			// 
			this.offsetErrorRegATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorRegATextBox.Location = new System.Drawing.Point(166, 60);
			this.offsetErrorRegATextBox.Name = "offsetErrorRegATextBox";
			this.offsetErrorRegATextBox.ReadOnly = true;
			this.offsetErrorRegATextBox.Size = new System.Drawing.Size(94, 21);
			this.offsetErrorRegATextBox.TabIndex = 20;
			this.offsetErrorRegATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// phaseDelayRegLabel
			// 
			this.phaseDelayRegLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.phaseDelayRegLabel.Location = new System.Drawing.Point(-2, 33);
			this.phaseDelayRegLabel.Name = "phaseDelayRegLabel";
			this.phaseDelayRegLabel.Size = new System.Drawing.Size(150, 18);
			this.phaseDelayRegLabel.TabIndex = 16;
			this.phaseDelayRegLabel.Text = "Phase Delay Register";
			this.phaseDelayRegLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// offsetErrorRegLabel
			// 
			this.offsetErrorRegLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.offsetErrorRegLabel.Location = new System.Drawing.Point(-2, 60);
			this.offsetErrorRegLabel.Name = "offsetErrorRegLabel";
			this.offsetErrorRegLabel.Size = new System.Drawing.Size(150, 18);
			this.offsetErrorRegLabel.TabIndex = 19;
			this.offsetErrorRegLabel.Text = "Offset Error Register";
			this.offsetErrorRegLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// phaseDelayRegATextBox
			// 
			this.phaseDelayRegATextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.phaseDelayRegATextBox.Location = new System.Drawing.Point(166, 33);
			this.phaseDelayRegATextBox.Name = "phaseDelayRegATextBox";
			this.phaseDelayRegATextBox.ReadOnly = true;
			this.phaseDelayRegATextBox.Size = new System.Drawing.Size(94, 21);
			this.phaseDelayRegATextBox.TabIndex = 17;
			this.phaseDelayRegATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// phaseDelayRegBTextBox
			// 
			this.phaseDelayRegBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.phaseDelayRegBTextBox.Location = new System.Drawing.Point(284, 33);
			this.phaseDelayRegBTextBox.Name = "phaseDelayRegBTextBox";
			this.phaseDelayRegBTextBox.ReadOnly = true;
			this.phaseDelayRegBTextBox.Size = new System.Drawing.Size(94, 21);
			this.phaseDelayRegBTextBox.TabIndex = 18;
			this.phaseDelayRegBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// adiLogoPictureBox
			// 
			this.adiLogoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.adiLogoPictureBox.Location = new System.Drawing.Point(4, 667);
			this.adiLogoPictureBox.Name = "adiLogoPictureBox";
			this.adiLogoPictureBox.Size = new System.Drawing.Size(442, 100);
			this.adiLogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.adiLogoPictureBox.TabIndex = 3;
			this.adiLogoPictureBox.TabStop = false;
			this.adiLogoPictureBox.SizeChanged += new System.EventHandler(this.adiLogoPictureBox_SizeChanged);
			// 
			// registerMapATabPage
			// 
			this.registerMapATabPage.Location = new System.Drawing.Point(4, 22);
			this.registerMapATabPage.Name = "registerMapATabPage";
			this.registerMapATabPage.Padding = new System.Windows.Forms.Padding(3);
			this.registerMapATabPage.Size = new System.Drawing.Size(1361, 699);
			this.registerMapATabPage.TabIndex = 1;
			this.registerMapATabPage.Text = "Register Map Config A";
			this.registerMapATabPage.UseVisualStyleBackColor = true;
			// 
			// registerMapBTabPage
			// 
			this.registerMapBTabPage.Location = new System.Drawing.Point(4, 22);
			this.registerMapBTabPage.Name = "registerMapBTabPage";
			this.registerMapBTabPage.Size = new System.Drawing.Size(1361, 699);
			this.registerMapBTabPage.TabIndex = 2;
			this.registerMapBTabPage.Text = "Register Map Config B";
			this.registerMapBTabPage.UseVisualStyleBackColor = true;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// warningProvider
			// 
			this.warningProvider.ContainerControl = this;
			this.warningProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("warningProvider.Icon")));
			// 
			// vddlBTextBox
			// 
			this.vddlBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vddlBTextBox.Location = new System.Drawing.Point(284, 161);
			this.vddlBTextBox.Name = "vddlBTextBox";
			this.vddlBTextBox.Size = new System.Drawing.Size(94, 21);
			this.vddlBTextBox.TabIndex = 34;
			this.vddlBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.vddlBTextBox.TextChanged += new System.EventHandler(this.vddlBTextBox_TextChanged);
			// 
			// textBox2
			// 
			this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox2.Location = new System.Drawing.Point(284, 188);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(94, 21);
			this.textBox2.TabIndex = 46;
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// veeLabel
			// 
			this.veeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.veeLabel.Location = new System.Drawing.Point(6, 102);
			this.veeLabel.Name = "veeLabel";
			this.veeLabel.Size = new System.Drawing.Size(150, 18);
			this.veeLabel.TabIndex = 28;
			this.veeLabel.Text = "VEE";
			this.veeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// vddhBTextBox
			// 
			this.vddhBTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vddhBTextBox.Location = new System.Drawing.Point(284, 161);
			this.vddhBTextBox.Name = "vddhBTextBox";
			this.vddhBTextBox.Size = new System.Drawing.Size(94, 21);
			this.vddhBTextBox.TabIndex = 34;
			this.vddhBTextBox.Text = "gg";
			this.vddhBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.vddhBTextBox.TextChanged += new System.EventHandler(this.vddlBTextBox_TextChanged);
			// 
			// AfmView
			// 
			this.AcceptButton = this.runModelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1369, 749);
			this.Controls.Add(this.mainTabControl);
			this.Controls.Add(this.menuStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.MinimumSize = new System.Drawing.Size(1000, 600);
			this.Name = "AfmView";
			this.Text = "Sim Sampling Products Bipolar Input 3.1";
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.mainTabControl.ResumeLayout(false);
			this.evalModelTabPage.ResumeLayout(false);
			this.evalModelTLP.ResumeLayout(false);
			this.evalModelRightSideTLP.ResumeLayout(false);
			this.evalModelRightSideTLP.PerformLayout();
			this.chartTabControl.ResumeLayout(false);
			this.inputSignalSetupTabPage.ResumeLayout(false);
			this.inputSignalSetupTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.inputSignalBChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inputSignalAChart)).EndInit();
			this.freqResponseTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.freqResponseChart)).EndInit();
			this.phaseDelayTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.phaseResponseChart)).EndInit();
			this.timeDomainTabPage.ResumeLayout(false);
			this.timeDomainTabPage.PerformLayout();
			this.timeDomainTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timeDomainChartB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeDomainChartA)).EndInit();
			this.stepResponseTabPage.ResumeLayout(false);
			this.stepResponseTabPage.PerformLayout();
			this.stepResponseTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.stepResponseChartB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.stepResponseChartA)).EndInit();
			this.timingDiagramTabPage.ResumeLayout(false);
			this.timingDiagramTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timingDiagramBChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timingDiagramAChart)).EndInit();
			this.histogramTabPage.ResumeLayout(false);
			this.histogramTabPage.PerformLayout();
			this.histogramChartsTableLayoutPanel.ResumeLayout(false);
			this.histogramATableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.histogramChartA)).EndInit();
			this.histogramControlsATableLayoutPanel.ResumeLayout(false);
			this.histogramConfigAGroupBox.ResumeLayout(false);
			this.histogramConfigAGroupBox.PerformLayout();
			this.histogramResultAGroupBox.ResumeLayout(false);
			this.histogramResultAGroupBox.PerformLayout();
			this.histogramBTableLayoutPanel.ResumeLayout(false);
			this.histogramControlsBTableLayoutPanel.ResumeLayout(false);
			this.histogramSetupBGroupBox.ResumeLayout(false);
			this.histogramSetupBGroupBox.PerformLayout();
			this.histogramResultBGroupBox.ResumeLayout(false);
			this.histogramResultBGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.histogramChartB)).EndInit();
			this.shdrTabPage.ResumeLayout(false);
			this.shdrTabPage.PerformLayout();
			this.shdrTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.shdrDomainChartB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shdrDomainChartA)).EndInit();
			this.openDetectTabPage.ResumeLayout(false);
			this.openDetectTabPage.PerformLayout();
			this.openDetectTableLayoutPanel.ResumeLayout(false);
			this.openDetectATableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.openDetectAChart)).EndInit();
			this.openDetectControlsATableLayoutPanel.ResumeLayout(false);
			this.openDetectConfigAGroupBox.ResumeLayout(false);
			this.openDetectConfigAGroupBox.PerformLayout();
			this.openDetectResultAGroupBox.ResumeLayout(false);
			this.openDetectResultAGroupBox.PerformLayout();
			this.openDetectBTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.openDetectBChart)).EndInit();
			this.openDetectControlsBTableLayoutPanel.ResumeLayout(false);
			this.openDetectConfigBGroupBox.ResumeLayout(false);
			this.openDetectConfigBGroupBox.PerformLayout();
			this.openDetectResultBGroupBox.ResumeLayout(false);
			this.openDetectResultBGroupBox.PerformLayout();
			this.crcTabPage.ResumeLayout(false);
			this.crcTableLayoutPanel.ResumeLayout(false);
			this.crcTableLayoutPanel.PerformLayout();
			this.crcConfigGroupBox.ResumeLayout(false);
			this.crcConfigGroupBox.PerformLayout();
			this.crcReadingAdcGroupBox.ResumeLayout(false);
			this.crcReadingAdcTableLayoutPanel.ResumeLayout(false);
			this.crc8SdosAd4858groupBox.ResumeLayout(false);
			this.crc8SdoAd4858TableLayoutPanel.ResumeLayout(false);
			this.crc8SdosAd4858ResultGroupBox.ResumeLayout(false);
			this.crc8SdosAd4858ResultGroupBox.PerformLayout();
			this.crc8SdosAd4858DataGroupBox.ResumeLayout(false);
			this.crc8SdosAd4858DataGroupBox.PerformLayout();
			this.crc8SdosGroupBox.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.crc8SdosResultGroupBox.ResumeLayout(false);
			this.crc8SdosResultGroupBox.PerformLayout();
			this.crc8SdosDataGroupBox.ResumeLayout(false);
			this.crc8SdosDataGroupBox.PerformLayout();
			this.crcParallelSdoGroupBox.ResumeLayout(false);
			this.crcParallelTableLayoutPanel.ResumeLayout(false);
			this.crcParallelResultGroupBox.ResumeLayout(false);
			this.crcParallelResultGroupBox.PerformLayout();
			this.crcParallelDataGroupBox.ResumeLayout(false);
			this.crcParallelDataGroupBox.PerformLayout();
			this.crc1SdosGroupBox.ResumeLayout(false);
			this.crc1SdosTableLayoutPanel.ResumeLayout(false);
			this.crc1SdosResultGroupBox.ResumeLayout(false);
			this.crc1SdosResultGroupBox.PerformLayout();
			this.crc1SdosDataGroupBox.ResumeLayout(false);
			this.crc1SdosDataGroupBox.PerformLayout();
			this.crc2SdosGroupBox.ResumeLayout(false);
			this.crc2SdosTableLayoutPanel.ResumeLayout(false);
			this.crc2SdosResultGroupBox.ResumeLayout(false);
			this.crc2SdosResultGroupBox.PerformLayout();
			this.crc2SdosDataGroupBox.ResumeLayout(false);
			this.crc2SdosDataGroupBox.PerformLayout();
			this.crc4SdosGroupBox.ResumeLayout(false);
			this.crc4SdosTableLayoutPanel.ResumeLayout(false);
			this.crc4SdosResultGroupBox.ResumeLayout(false);
			this.crc4SdosResultGroupBox.PerformLayout();
			this.crc4SdosDataGroupBox.ResumeLayout(false);
			this.crc4SdosDataGroupBox.PerformLayout();
			this.crcRegisterDataGroupBox.ResumeLayout(false);
			this.crcRegisterDataTableLayoutPanel.ResumeLayout(false);
			this.crcRegisterDataResultsGroupBox.ResumeLayout(false);
			this.crcRegisterDataResultsGroupBox.PerformLayout();
			this.crcRegisterDataDataGroupBox.ResumeLayout(false);
			this.crcRegisterDataDataGroupBox.PerformLayout();
			this.crcPartGroupBox.ResumeLayout(false);
			this.crcPartGroupBox.PerformLayout();
			this.schematicFlowLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.schematicAPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.schematicBPictureBox)).EndInit();
			this.evalModelLeftSidePanel.ResumeLayout(false);
			this.evalModelLeftSideTLP.ResumeLayout(false);
			this.buttonTableLayoutPanel.ResumeLayout(false);
			this.configGroupBox.ResumeLayout(false);
			this.configGroupBox.PerformLayout();
			this.configTabControl.ResumeLayout(false);
			this.suppliesTabPage.ResumeLayout(false);
			this.suppliesTabPage.PerformLayout();
			this.pgaSignalTabPage.ResumeLayout(false);
			this.pgaSignalTabPage.PerformLayout();
			this.rcFilterTabPage.ResumeLayout(false);
			this.rcFilterTabPage.PerformLayout();
			this.samplingTabPage.ResumeLayout(false);
			this.samplingTabPage.PerformLayout();
			this.calibrationTabPage.ResumeLayout(false);
			this.calibrationTabPage.PerformLayout();
			this.miscTabPage.ResumeLayout(false);
			this.miscTabPage.PerformLayout();
			this.resultsGroupBox.ResumeLayout(false);
			this.resultsTabControl.ResumeLayout(false);
			this.suppliesResultsTabPage.ResumeLayout(false);
			this.suppliesResultsTabPage.PerformLayout();
			this.ACResultsTabPage.ResumeLayout(false);
			this.ACResultsTabPage.PerformLayout();
			this.DCResultsTabPage.ResumeLayout(false);
			this.DCResultsTabPage.PerformLayout();
			this.antiAliasingTabPage.ResumeLayout(false);
			this.antiAliasingTabPage.PerformLayout();
			this.calibrationResultsTabPage.ResumeLayout(false);
			this.calibrationResultsTabPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.adiLogoPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.warningProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion
	}
}

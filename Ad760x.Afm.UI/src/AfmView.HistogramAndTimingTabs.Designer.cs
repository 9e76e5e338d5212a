namespace Ad760x.Afm.UI
{
    public partial class AfmView : System.Windows.Forms.Form, Ad760x.Afm.CommonInterfaces.IAfmView
    {
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataVisualization.Charting.Series series25 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series26 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series27 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series28 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series29 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series30 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series31 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series32 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series33 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series34 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series35 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series36 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series37 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series38 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title8 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend8 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series39 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title9 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea9 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend9 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            series25.BorderWidth = 2;
            series25.ChartArea = "ChartArea";
            series25.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series25.Color = System.Drawing.Color.Fuchsia;
            series25.Legend = "Legend1";
            series25.Name = "Input Signal";
            series26.BorderWidth = 2;
            series26.ChartArea = "ChartArea";
            series26.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series26.Color = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            series26.Legend = "Legend1";
            series26.Name = "PGA Output";
            series27.ChartArea = "ChartArea";
            series27.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series27.Legend = "Legend1";
            series27.MarkerColor = System.Drawing.Color.Red;
            series27.MarkerSize = 6;
            series27.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series27.Name = "Sampled Points";
            series28.ChartArea = "ChartArea";
            series28.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
            series28.Legend = "Legend1";
            series28.MarkerColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            series28.MarkerSize = 9;
            series28.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series28.Name = "Digital Output";
            this.stepResponseChartA.Series.Add(series25);
            this.stepResponseChartA.Series.Add(series26);
            this.stepResponseChartA.Series.Add(series27);
            this.stepResponseChartA.Series.Add(series28);
            this.stepResponseChartA.Size = new System.Drawing.Size(878, 162);
            this.stepResponseChartA.TabIndex = 0;
            this.stepResponseChartA.Text = "chart1";
            title6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title6.Name = "configATitle";
            title6.Text = "Config A";
            this.stepResponseChartA.Titles.Add(title6);
            this.stepResponseChartA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.stepResponseChartA_MouseMove);

            this.timingDiagramTabPage.Controls.Add(this.numberOfFramesTimingDiagramComboBox);
            this.timingDiagramTabPage.Controls.Add(this.timingDiagramNumberOfFramesLabel);
            this.timingDiagramTabPage.Controls.Add(this.timingDiagramTableLayoutPanel);
            this.timingDiagramTabPage.Location = new System.Drawing.Point( 4, 24 );
            this.timingDiagramTabPage.Name = "timingDiagramTabPage";
            this.timingDiagramTabPage.Size = new System.Drawing.Size( 886, 378 );
            this.timingDiagramTabPage.TabIndex = 3;
            this.timingDiagramTabPage.Text = "Timing Diagram";
            this.timingDiagramTabPage.UseVisualStyleBackColor = true;
            this.numberOfFramesTimingDiagramComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberOfFramesTimingDiagramComboBox.FormattingEnabled = true;
            this.numberOfFramesTimingDiagramComboBox.Location = new System.Drawing.Point( 160, 6 );
            this.numberOfFramesTimingDiagramComboBox.Name = "numberOfFramesTimingDiagramComboBox";
            this.numberOfFramesTimingDiagramComboBox.Size = new System.Drawing.Size( 67, 23 );
            this.numberOfFramesTimingDiagramComboBox.TabIndex = 27;
            this.numberOfFramesTimingDiagramComboBox.SelectedIndexChanged += new System.EventHandler( this.timingDiagramNumberOfFramesComboBox_SelectedIndexChanged );
            this.timingDiagramNumberOfFramesLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.timingDiagramNumberOfFramesLabel.Location = new System.Drawing.Point( 4, 7 );
            this.timingDiagramNumberOfFramesLabel.Name = "timingDiagramNumberOfFramesLabel";
            this.timingDiagramNumberOfFramesLabel.Size = new System.Drawing.Size( 150, 18 );
            this.timingDiagramNumberOfFramesLabel.TabIndex = 26;
            this.timingDiagramNumberOfFramesLabel.Text = "No. of Dout Data Frames";
            this.timingDiagramNumberOfFramesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.timingDiagramTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.timingDiagramTableLayoutPanel.ColumnCount = 1;
            this.timingDiagramTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.timingDiagramTableLayoutPanel.Controls.Add( this.timingDiagramBChart, 0, 1 );
            this.timingDiagramTableLayoutPanel.Controls.Add( this.timingDiagramAChart, 0, 0 );
            this.timingDiagramTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timingDiagramTableLayoutPanel.Location = new System.Drawing.Point( 0, 0 );
            this.timingDiagramTableLayoutPanel.Name = "timingDiagramTableLayoutPanel";
            this.timingDiagramTableLayoutPanel.RowCount = 2;
            this.timingDiagramTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.timingDiagramTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.timingDiagramTableLayoutPanel.Size = new System.Drawing.Size( 886, 378 );
            this.timingDiagramTableLayoutPanel.TabIndex = 25;
            chartArea6.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea6.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea6.AxisX.Title = "Time [us]";
            chartArea6.AxisX.TitleFont = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            chartArea6.AxisY.LabelStyle.Enabled = false;
            chartArea6.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea6.AxisY.MajorGrid.Enabled = false;
            chartArea6.AxisY.MajorTickMark.Enabled = false;
            chartArea6.AxisY.TitleFont = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            chartArea6.Name = "ChartArea";
            this.timingDiagramBChart.ChartAreas.Add( chartArea6 );
            this.timingDiagramBChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend6.Alignment = System.Drawing.StringAlignment.Center;
            legend6.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend6.Enabled = false;
            legend6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            legend6.IsTextAutoFit = false;
            legend6.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend6.MaximumAutoSize = 10F;
            legend6.Name = "Legend1";
            this.timingDiagramBChart.Legends.Add( legend6 );
            this.timingDiagramBChart.Location = new System.Drawing.Point( 4, 192 );
            this.timingDiagramBChart.Name = "timingDiagramBChart";
            series29.BorderWidth = 2;
            series29.ChartArea = "ChartArea";
            series29.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series29.Color = System.Drawing.Color.Black;
            series29.Legend = "Legend1";
            series29.Name = "Convst";
            series30.BorderWidth = 2;
            series30.ChartArea = "ChartArea";
            series30.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series30.Color = System.Drawing.Color.Purple;
            series30.Legend = "Legend1";
            series30.Name = "IntConvst";
            series31.BorderWidth = 2;
            series31.ChartArea = "ChartArea";
            series31.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series31.Color = System.Drawing.Color.Green;
            series31.Legend = "Legend1";
            series31.MarkerColor = System.Drawing.Color.Transparent;
            series31.MarkerSize = 6;
            series31.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series31.Name = "Busy";
            series32.BorderWidth = 2;
            series32.ChartArea = "ChartArea";
            series32.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series32.Color = System.Drawing.Color.Blue;
            series32.Legend = "Legend1";
            series32.MarkerColor = System.Drawing.Color.Transparent;
            series32.MarkerSize = 9;
            series32.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series32.Name = "Data1";
            series33.BorderWidth = 2;
            series33.ChartArea = "ChartArea";
            series33.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series33.Color = System.Drawing.Color.Red;
            series33.Legend = "Legend1";
            series33.Name = "Data2";
            this.timingDiagramBChart.Series.Add( series29 );
            this.timingDiagramBChart.Series.Add( series30 );
            this.timingDiagramBChart.Series.Add( series31 );
            this.timingDiagramBChart.Series.Add( series32 );
            this.timingDiagramBChart.Series.Add( series33 );
            this.timingDiagramBChart.Size = new System.Drawing.Size( 878, 182 );
            this.timingDiagramBChart.TabIndex = 1;
            this.timingDiagramBChart.Text = "chart1";
            title7.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            title7.Name = "configBTitle";
            title7.Text = "Config B";
            this.timingDiagramBChart.Titles.Add( title7 );
            chartArea7.AxisX.LabelStyle.Format = "### ### ### ##0.#";
            chartArea7.AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            chartArea7.AxisX.Title = "Time [us]";
            chartArea7.AxisX.TitleFont = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            chartArea7.AxisY.LabelStyle.Enabled = false;
            chartArea7.AxisY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea7.AxisY.MajorGrid.Enabled = false;
            chartArea7.AxisY.MajorTickMark.Enabled = false;
            chartArea7.AxisY.TitleFont = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            chartArea7.Name = "ChartArea";
            this.timingDiagramAChart.ChartAreas.Add( chartArea7 );
            this.timingDiagramAChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend7.Alignment = System.Drawing.StringAlignment.Center;
            legend7.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend7.Enabled = false;
            legend7.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            legend7.IsTextAutoFit = false;
            legend7.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend7.MaximumAutoSize = 10F;
            legend7.Name = "Legend1";
            this.timingDiagramAChart.Legends.Add( legend7 );
            this.timingDiagramAChart.Location = new System.Drawing.Point( 4, 4 );
            this.timingDiagramAChart.Name = "timingDiagramAChart";
            series34.BorderWidth = 2;
            series34.ChartArea = "ChartArea";
            series34.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series34.Color = System.Drawing.Color.Black;
            series34.Legend = "Legend1";
            series34.Name = "Convst";
            series35.BorderWidth = 2;
            series35.ChartArea = "ChartArea";
            series35.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series35.Color = System.Drawing.Color.Purple;
            series35.Legend = "Legend1";
            series35.Name = "IntConvst";
            series36.BorderWidth = 2;
            series36.ChartArea = "ChartArea";
            series36.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series36.Color = System.Drawing.Color.Green;
            series36.Legend = "Legend1";
            series36.MarkerColor = System.Drawing.Color.Transparent;
            series36.MarkerSize = 6;
            series36.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series36.Name = "Busy";
            series37.BorderWidth = 2;
            series37.ChartArea = "ChartArea";
            series37.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series37.Color = System.Drawing.Color.Red;
            series37.Legend = "Legend1";
            series37.Name = "Data2";
            series38.BorderWidth = 2;
            series38.ChartArea = "ChartArea";
            series38.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            series38.Color = System.Drawing.Color.Blue;
            series38.Legend = "Legend1";
            series38.MarkerColor = System.Drawing.Color.Transparent;
            series38.MarkerSize = 9;
            series38.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Diamond;
            series38.Name = "Data1";
            this.timingDiagramAChart.Series.Add( series34 );
            this.timingDiagramAChart.Series.Add( series35 );
            this.timingDiagramAChart.Series.Add( series36 );
            this.timingDiagramAChart.Series.Add( series37 );
            this.timingDiagramAChart.Series.Add( series38 );
            this.timingDiagramAChart.Size = new System.Drawing.Size( 878, 181 );
            this.timingDiagramAChart.TabIndex = 0;
            this.timingDiagramAChart.Text = "chart1";
            title8.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            title8.Name = "configATitle";
            title8.Text = "Config A";
            this.timingDiagramAChart.Titles.Add( title8 );


            // 
            // histogramTabPage
            // 
            this.histogramTabPage.Controls.Add( this.sameAxisHistogramCheckBox );
            this.histogramTabPage.Controls.Add( this.histogramChartsTableLayoutPanel );
            this.histogramTabPage.Location = new System.Drawing.Point( 4, 24 );
            this.histogramTabPage.Name = "histogramTabPage";
            this.histogramTabPage.Size = new System.Drawing.Size( 886, 378 );
            this.histogramTabPage.TabIndex = 4;
            this.histogramTabPage.Text = "DC Histogram";
            this.histogramTabPage.UseVisualStyleBackColor = true;
            // 
            // sameAxisHistogramCheckBox
            // 
            this.sameAxisHistogramCheckBox.AutoSize = true;
            this.sameAxisHistogramCheckBox.Location = new System.Drawing.Point( 11, 7 );
            this.sameAxisHistogramCheckBox.Name = "sameAxisHistogramCheckBox";
            this.sameAxisHistogramCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.sameAxisHistogramCheckBox.Size = new System.Drawing.Size( 96, 19 );
            this.sameAxisHistogramCheckBox.TabIndex = 29;
            this.sameAxisHistogramCheckBox.Text = "Same X-Axis";
            this.sameAxisHistogramCheckBox.UseVisualStyleBackColor = true;
            this.sameAxisHistogramCheckBox.CheckedChanged += new System.EventHandler( this.sameAxisHistogramCheckBox_CheckedChanged );
            // 
            // histogramChartsTableLayoutPanel
            // 
            this.histogramChartsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.histogramChartsTableLayoutPanel.ColumnCount = 1;
            this.histogramChartsTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.histogramChartsTableLayoutPanel.Controls.Add( this.histogramATableLayoutPanel, 0, 0 );
            this.histogramChartsTableLayoutPanel.Controls.Add( this.histogramBTableLayoutPanel, 0, 1 );
            this.histogramChartsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramChartsTableLayoutPanel.Location = new System.Drawing.Point( 0, 0 );
            this.histogramChartsTableLayoutPanel.Name = "histogramChartsTableLayoutPanel";
            this.histogramChartsTableLayoutPanel.RowCount = 2;
            this.histogramChartsTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.histogramChartsTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.histogramChartsTableLayoutPanel.Size = new System.Drawing.Size( 886, 378 );
            this.histogramChartsTableLayoutPanel.TabIndex = 26;
            // 
            // histogramATableLayoutPanel
            // 
            this.histogramATableLayoutPanel.ColumnCount = 2;
            this.histogramATableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.histogramATableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.histogramATableLayoutPanel.Controls.Add( this.histogramChartA, 0, 0 );
            this.histogramATableLayoutPanel.Controls.Add( this.histogramControlsATableLayoutPanel, 1, 0 );
            this.histogramATableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramATableLayoutPanel.Location = new System.Drawing.Point( 4, 4 );
            this.histogramATableLayoutPanel.Name = "histogramATableLayoutPanel";
            this.histogramATableLayoutPanel.RowCount = 1;
            this.histogramATableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.histogramATableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramATableLayoutPanel.Size = new System.Drawing.Size( 878, 181 );
            this.histogramATableLayoutPanel.TabIndex = 2;
            chartArea8.AxisX.LabelStyle.Format = "### ##0";
            chartArea8.AxisX.Title = "Output Code [LSB]";
            chartArea8.AxisX.TitleFont = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            chartArea8.AxisY.Title = "No. of Occurrences [-]";
            chartArea8.AxisY.TitleFont = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            chartArea8.Name = "ChartArea";
            this.histogramChartA.ChartAreas.Add( chartArea8 );
            this.histogramChartA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend8.Alignment = System.Drawing.StringAlignment.Center;
            legend8.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend8.Enabled = false;
            legend8.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            legend8.IsTextAutoFit = false;
            legend8.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend8.MaximumAutoSize = 10F;
            legend8.Name = "Legend1";
            this.histogramChartA.Legends.Add( legend8 );
            this.histogramChartA.Location = new System.Drawing.Point( 3, 3 );
            this.histogramChartA.Name = "histogramChartA";
            series39.ChartArea = "ChartArea";
            series39.Legend = "Legend1";
            series39.Name = "Codes";
            this.histogramChartA.Series.Add( series39 );
            this.histogramChartA.Size = new System.Drawing.Size( 672, 175 );
            this.histogramChartA.TabIndex = 1;
            this.histogramChartA.Text = "chart1";
            title9.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            title9.Name = "configATitle";
            title9.Text = "Config A";
            this.histogramChartA.Titles.Add( title9 );
            // 
            // histogramControlsATableLayoutPanel
            // 
            this.histogramControlsATableLayoutPanel.ColumnCount = 1;
            this.histogramControlsATableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.histogramControlsATableLayoutPanel.Controls.Add( this.histogramConfigAGroupBox, 0, 0 );
            this.histogramControlsATableLayoutPanel.Controls.Add( this.histogramResultAGroupBox, 0, 1 );
            this.histogramControlsATableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramControlsATableLayoutPanel.Location = new System.Drawing.Point( 678, 0 );
            this.histogramControlsATableLayoutPanel.Margin = new System.Windows.Forms.Padding( 0 );
            this.histogramControlsATableLayoutPanel.Name = "histogramControlsATableLayoutPanel";
            this.histogramControlsATableLayoutPanel.RowCount = 2;
            this.histogramControlsATableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.histogramControlsATableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.histogramControlsATableLayoutPanel.Size = new System.Drawing.Size( 200, 181 );
            this.histogramControlsATableLayoutPanel.TabIndex = 1;
            // 
            // histogramConfigAGroupBox
            // 
            this.histogramConfigAGroupBox.Controls.Add( this.histogramXaxisALabel );
            this.histogramConfigAGroupBox.Controls.Add( this.histogramXaxisAComboBox );
            this.histogramConfigAGroupBox.Controls.Add( this.histogramDcInputUnitALabel );
            this.histogramConfigAGroupBox.Controls.Add( this.histogramDcInputATextBox );
            this.histogramConfigAGroupBox.Controls.Add( this.histogramDcInputALabel );
            this.histogramConfigAGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramConfigAGroupBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramConfigAGroupBox.Location = new System.Drawing.Point( 3, 3 );
            this.histogramConfigAGroupBox.Name = "histogramConfigAGroupBox";
            this.histogramConfigAGroupBox.Size = new System.Drawing.Size( 194, 84 );
            this.histogramConfigAGroupBox.TabIndex = 2;
            this.histogramConfigAGroupBox.TabStop = false;
            this.histogramConfigAGroupBox.Text = "Config A Setup";
            // 
            // histogramXaxisALabel
            // 
            this.histogramXaxisALabel.AutoSize = true;
            this.histogramXaxisALabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramXaxisALabel.Location = new System.Drawing.Point( 9, 46 );
            this.histogramXaxisALabel.Name = "histogramXaxisALabel";
            this.histogramXaxisALabel.Size = new System.Drawing.Size( 37, 15 );
            this.histogramXaxisALabel.TabIndex = 29;
            this.histogramXaxisALabel.Text = "Xaxis";
            // 
            // histogramXaxisAComboBox
            // 
            this.histogramXaxisAComboBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramXaxisAComboBox.FormattingEnabled = true;
            this.histogramXaxisAComboBox.Location = new System.Drawing.Point( 86, 46 );
            this.histogramXaxisAComboBox.Name = "histogramXaxisAComboBox";
            this.histogramXaxisAComboBox.Size = new System.Drawing.Size( 70, 23 );
            this.histogramXaxisAComboBox.TabIndex = 28;
            this.histogramXaxisAComboBox.SelectedIndexChanged += new System.EventHandler( this.histogramAComboBox_SelectedIndexChanged );
            // 
            // histogramDcInputUnitALabel
            // 
            this.histogramDcInputUnitALabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramDcInputUnitALabel.Location = new System.Drawing.Point( 162, 19 );
            this.histogramDcInputUnitALabel.Name = "histogramDcInputUnitALabel";
            this.histogramDcInputUnitALabel.Size = new System.Drawing.Size( 27, 24 );
            this.histogramDcInputUnitALabel.TabIndex = 27;
            this.histogramDcInputUnitALabel.Text = "V";
            this.histogramDcInputUnitALabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // histogramDcInputATextBox
            // 
            this.histogramDcInputATextBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramDcInputATextBox.Location = new System.Drawing.Point( 86, 22 );
            this.histogramDcInputATextBox.Name = "histogramDcInputATextBox";
            this.histogramDcInputATextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.histogramDcInputATextBox.Size = new System.Drawing.Size( 70, 21 );
            this.histogramDcInputATextBox.TabIndex = 1;
            this.histogramDcInputATextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.histogramDcInputATextBox.TextChanged += new System.EventHandler( this.histogramDcInputATextBox_TextChanged );
            // 
            // histogramDcInputALabel
            // 
            this.histogramDcInputALabel.AutoSize = true;
            this.histogramDcInputALabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramDcInputALabel.Location = new System.Drawing.Point( 9, 23 );
            this.histogramDcInputALabel.Name = "histogramDcInputALabel";
            this.histogramDcInputALabel.Size = new System.Drawing.Size( 50, 15 );
            this.histogramDcInputALabel.TabIndex = 0;
            this.histogramDcInputALabel.Text = "Vdiff DC";
            // 
            // histogramResultAGroupBox
            // 
            this.histogramResultAGroupBox.Controls.Add( this.histogramAStdUnitLabel );
            this.histogramResultAGroupBox.Controls.Add( this.histogramARmsTextBox );
            this.histogramResultAGroupBox.Controls.Add( this.histogramARmsLabel );
            this.histogramResultAGroupBox.Controls.Add( this.histogramAMeanUnitLabel );
            this.histogramResultAGroupBox.Controls.Add( this.histogramAMeanTextBox );
            this.histogramResultAGroupBox.Controls.Add( this.histogramAMeanLabel );
            this.histogramResultAGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramResultAGroupBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramResultAGroupBox.Location = new System.Drawing.Point( 3, 93 );
            this.histogramResultAGroupBox.Name = "histogramResultAGroupBox";
            this.histogramResultAGroupBox.Size = new System.Drawing.Size( 194, 85 );
            this.histogramResultAGroupBox.TabIndex = 30;
            this.histogramResultAGroupBox.TabStop = false;
            this.histogramResultAGroupBox.Text = "Config A Results";
            // 
            // histogramAStdUnitLabel
            // 
            this.histogramAStdUnitLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramAStdUnitLabel.Location = new System.Drawing.Point( 161, 40 );
            this.histogramAStdUnitLabel.Name = "histogramAStdUnitLabel";
            this.histogramAStdUnitLabel.Size = new System.Drawing.Size( 36, 41 );
            this.histogramAStdUnitLabel.TabIndex = 31;
            this.histogramAStdUnitLabel.Text = "LSB";
            this.histogramAStdUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // histogramARmsTextBox
            // 
            this.histogramARmsTextBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramARmsTextBox.Location = new System.Drawing.Point( 86, 49 );
            this.histogramARmsTextBox.Name = "histogramARmsTextBox";
            this.histogramARmsTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.histogramARmsTextBox.Size = new System.Drawing.Size( 70, 21 );
            this.histogramARmsTextBox.TabIndex = 30;
            this.histogramARmsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // histogramARmsLabel
            // 
            this.histogramARmsLabel.AutoSize = true;
            this.histogramARmsLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramARmsLabel.Location = new System.Drawing.Point( 9, 49 );
            this.histogramARmsLabel.Name = "histogramARmsLabel";
            this.histogramARmsLabel.Size = new System.Drawing.Size( 68, 15 );
            this.histogramARmsLabel.TabIndex = 29;
            this.histogramARmsLabel.Text = "Rms Noise";
            // 
            // histogramAMeanUnitLabel
            // 
            this.histogramAMeanUnitLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramAMeanUnitLabel.Location = new System.Drawing.Point( 162, 20 );
            this.histogramAMeanUnitLabel.Name = "histogramAMeanUnitLabel";
            this.histogramAMeanUnitLabel.Size = new System.Drawing.Size( 35, 24 );
            this.histogramAMeanUnitLabel.TabIndex = 27;
            this.histogramAMeanUnitLabel.Text = "LSB";
            this.histogramAMeanUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // histogramAMeanTextBox
            // 
            this.histogramAMeanTextBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramAMeanTextBox.Location = new System.Drawing.Point( 86, 22 );
            this.histogramAMeanTextBox.Name = "histogramAMeanTextBox";
            this.histogramAMeanTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.histogramAMeanTextBox.Size = new System.Drawing.Size( 70, 21 );
            this.histogramAMeanTextBox.TabIndex = 1;
            this.histogramAMeanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // histogramAMeanLabel
            // 
            this.histogramAMeanLabel.AutoSize = true;
            this.histogramAMeanLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramAMeanLabel.Location = new System.Drawing.Point( 9, 28 );
            this.histogramAMeanLabel.Name = "histogramAMeanLabel";
            this.histogramAMeanLabel.Size = new System.Drawing.Size( 39, 15 );
            this.histogramAMeanLabel.TabIndex = 0;
            this.histogramAMeanLabel.Text = "Mean";
            // 
            // histogramBTableLayoutPanel
            // 
            this.histogramBTableLayoutPanel.ColumnCount = 2;
            this.histogramBTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.histogramBTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 200F ) );
            this.histogramBTableLayoutPanel.Controls.Add( this.histogramControlsBTableLayoutPanel, 1, 0 );
            this.histogramBTableLayoutPanel.Controls.Add( this.histogramChartB, 0, 0 );
            this.histogramBTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramBTableLayoutPanel.Location = new System.Drawing.Point( 4, 192 );
            this.histogramBTableLayoutPanel.Name = "histogramBTableLayoutPanel";
            this.histogramBTableLayoutPanel.RowCount = 1;
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
            this.histogramBTableLayoutPanel.Size = new System.Drawing.Size( 878, 182 );
            this.histogramBTableLayoutPanel.TabIndex = 3;
            // 
            // histogramControlsBTableLayoutPanel
            // 
            this.histogramControlsBTableLayoutPanel.ColumnCount = 1;
            this.histogramControlsBTableLayoutPanel.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.histogramControlsBTableLayoutPanel.Controls.Add( this.histogramSetupBGroupBox, 0, 0 );
            this.histogramControlsBTableLayoutPanel.Controls.Add( this.histogramResultBGroupBox, 0, 1 );
            this.histogramControlsBTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramControlsBTableLayoutPanel.Location = new System.Drawing.Point( 678, 0 );
            this.histogramControlsBTableLayoutPanel.Margin = new System.Windows.Forms.Padding( 0 );
            this.histogramControlsBTableLayoutPanel.Name = "histogramControlsBTableLayoutPanel";
            this.histogramControlsBTableLayoutPanel.RowCount = 1;
            this.histogramControlsBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.histogramControlsBTableLayoutPanel.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
            this.histogramControlsBTableLayoutPanel.Size = new System.Drawing.Size( 200, 182 );
            this.histogramControlsBTableLayoutPanel.TabIndex = 34;
            // 
            // histogramSetupBGroupBox
            // 
            this.histogramSetupBGroupBox.Controls.Add( this.histogramXaxisBComboBox );
            this.histogramSetupBGroupBox.Controls.Add( this.histogramXaxisBLabel );
            this.histogramSetupBGroupBox.Controls.Add( this.histogramDcInputUnitBLabel );
            this.histogramSetupBGroupBox.Controls.Add( this.histogramDcInputBTextBox );
            this.histogramSetupBGroupBox.Controls.Add( this.histogramDcInputBLabel );
            this.histogramSetupBGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramSetupBGroupBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramSetupBGroupBox.Location = new System.Drawing.Point( 3, 3 );
            this.histogramSetupBGroupBox.Name = "histogramSetupBGroupBox";
            this.histogramSetupBGroupBox.Size = new System.Drawing.Size( 194, 85 );
            this.histogramSetupBGroupBox.TabIndex = 3;
            this.histogramSetupBGroupBox.TabStop = false;
            this.histogramSetupBGroupBox.Text = "Config B Setup";
            // 
            // histogramXaxisBComboBox
            // 
            this.histogramXaxisBComboBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramXaxisBComboBox.FormattingEnabled = true;
            this.histogramXaxisBComboBox.Location = new System.Drawing.Point( 86, 48 );
            this.histogramXaxisBComboBox.Name = "histogramXaxisBComboBox";
            this.histogramXaxisBComboBox.Size = new System.Drawing.Size( 70, 23 );
            this.histogramXaxisBComboBox.TabIndex = 30;
            this.histogramXaxisBComboBox.SelectedIndexChanged += new System.EventHandler( this.histogramBComboBox_SelectedIndexChanged );
            // 
            // histogramXaxisBLabel
            // 
            this.histogramXaxisBLabel.AutoSize = true;
            this.histogramXaxisBLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramXaxisBLabel.Location = new System.Drawing.Point( 6, 52 );
            this.histogramXaxisBLabel.Name = "histogramXaxisBLabel";
            this.histogramXaxisBLabel.Size = new System.Drawing.Size( 37, 15 );
            this.histogramXaxisBLabel.TabIndex = 30;
            this.histogramXaxisBLabel.Text = "Xaxis";
            // 
            // histogramDcInputUnitBLabel
            // 
            this.histogramDcInputUnitBLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramDcInputUnitBLabel.Location = new System.Drawing.Point( 162, 20 );
            this.histogramDcInputUnitBLabel.Name = "histogramDcInputUnitBLabel";
            this.histogramDcInputUnitBLabel.Size = new System.Drawing.Size( 27, 24 );
            this.histogramDcInputUnitBLabel.TabIndex = 27;
            this.histogramDcInputUnitBLabel.Text = "V";
            this.histogramDcInputUnitBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // histogramDcInputBTextBox
            // 
            this.histogramDcInputBTextBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramDcInputBTextBox.Location = new System.Drawing.Point( 86, 21 );
            this.histogramDcInputBTextBox.Name = "histogramDcInputBTextBox";
            this.histogramDcInputBTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.histogramDcInputBTextBox.Size = new System.Drawing.Size( 70, 21 );
            this.histogramDcInputBTextBox.TabIndex = 1;
            this.histogramDcInputBTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.histogramDcInputBTextBox.TextChanged += new System.EventHandler( this.histogramDcInputBTextBox_TextChanged );
            // 
            // histogramDcInputBLabel
            // 
            this.histogramDcInputBLabel.AutoSize = true;
            this.histogramDcInputBLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramDcInputBLabel.Location = new System.Drawing.Point( 6, 27 );
            this.histogramDcInputBLabel.Name = "histogramDcInputBLabel";
            this.histogramDcInputBLabel.Size = new System.Drawing.Size( 50, 15 );
            this.histogramDcInputBLabel.TabIndex = 0;
            this.histogramDcInputBLabel.Text = "Vdiff DC";
            // 
            // histogramResultBGroupBox
            // 
            this.histogramResultBGroupBox.Controls.Add( this.histogramBStdUnitLabel );
            this.histogramResultBGroupBox.Controls.Add( this.histogramBRmsTextBox );
            this.histogramResultBGroupBox.Controls.Add( this.histogramBRmsLabel );
            this.histogramResultBGroupBox.Controls.Add( this.histogramBMeanUnitLabel );
            this.histogramResultBGroupBox.Controls.Add( this.histogramBMeanTextBox );
            this.histogramResultBGroupBox.Controls.Add( this.histogramBMeanLabel );
            this.histogramResultBGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histogramResultBGroupBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramResultBGroupBox.Location = new System.Drawing.Point( 3, 94 );
            this.histogramResultBGroupBox.Name = "histogramResultBGroupBox";
            this.histogramResultBGroupBox.Size = new System.Drawing.Size( 194, 85 );
            this.histogramResultBGroupBox.TabIndex = 33;
            this.histogramResultBGroupBox.TabStop = false;
            this.histogramResultBGroupBox.Text = "Config B Results";
            // 
            // histogramBStdUnitLabel
            // 
            this.histogramBStdUnitLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramBStdUnitLabel.Location = new System.Drawing.Point( 161, 38 );
            this.histogramBStdUnitLabel.Name = "histogramBStdUnitLabel";
            this.histogramBStdUnitLabel.Size = new System.Drawing.Size( 36, 41 );
            this.histogramBStdUnitLabel.TabIndex = 31;
            this.histogramBStdUnitLabel.Text = "LSB";
            this.histogramBStdUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // histogramBRmsTextBox
            // 
            this.histogramBRmsTextBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramBRmsTextBox.Location = new System.Drawing.Point( 86, 48 );
            this.histogramBRmsTextBox.Name = "histogramBRmsTextBox";
            this.histogramBRmsTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.histogramBRmsTextBox.Size = new System.Drawing.Size( 70, 21 );
            this.histogramBRmsTextBox.TabIndex = 30;
            this.histogramBRmsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // histogramBRmsLabel
            // 
            this.histogramBRmsLabel.AutoSize = true;
            this.histogramBRmsLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramBRmsLabel.Location = new System.Drawing.Point( 9, 51 );
            this.histogramBRmsLabel.Name = "histogramBRmsLabel";
            this.histogramBRmsLabel.Size = new System.Drawing.Size( 68, 15 );
            this.histogramBRmsLabel.TabIndex = 29;
            this.histogramBRmsLabel.Text = "Rms Noise";
            // 
            // histogramBMeanUnitLabel
            // 
            this.histogramBMeanUnitLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramBMeanUnitLabel.Location = new System.Drawing.Point( 162, 20 );
            this.histogramBMeanUnitLabel.Name = "histogramBMeanUnitLabel";
            this.histogramBMeanUnitLabel.Size = new System.Drawing.Size( 35, 24 );
            this.histogramBMeanUnitLabel.TabIndex = 27;
            this.histogramBMeanUnitLabel.Text = "LSB";
            this.histogramBMeanUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // histogramBMeanTextBox
            // 
            this.histogramBMeanTextBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramBMeanTextBox.Location = new System.Drawing.Point( 86, 22 );
            this.histogramBMeanTextBox.Name = "histogramBMeanTextBox";
            this.histogramBMeanTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.histogramBMeanTextBox.Size = new System.Drawing.Size( 70, 21 );
            this.histogramBMeanTextBox.TabIndex = 1;
            this.histogramBMeanTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // histogramBMeanLabel
            // 
            this.histogramBMeanLabel.AutoSize = true;
            this.histogramBMeanLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.histogramBMeanLabel.Location = new System.Drawing.Point( 9, 28 );
            this.histogramBMeanLabel.Name = "histogramBMeanLabel";
            this.histogramBMeanLabel.Size = new System.Drawing.Size( 39, 15 );
            this.histogramBMeanLabel.TabIndex = 0;
            this.histogramBMeanLabel.Text = "Mean";
            // 
            // histogramChartB
            // 
            chartArea9.AxisX.LabelStyle.Format = "### ##0";
            chartArea9.AxisX.Title = "Output Code [LSB]";
            chartArea9.AxisX.TitleFont = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            chartArea9.AxisY.Title = "No. of Occurrences [-]";
            chartArea9.AxisY.TitleFont = new System.Drawing.Font( "Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            chartArea9.Name = "ChartArea";
            this.histogramChartB.ChartAreas.Add( chartArea9 );
            this.histogramChartB.Dock = System.Windows.Forms.DockStyle.Fill;
            legend9.Alignment = System.Drawing.StringAlignment.Center;
            legend9.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend9.Enabled = false;
            legend9.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            legend9.IsTextAutoFit = false;
            legend9.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend9.MaximumAutoSize = 10F;
            legend9.Name = "Legend1";
            this.histogramChartB.Legends.Add( legend9 );
            this.histogramChartB.Location = new System.Drawing.Point( 3, 3 );
            this.histogramChartB.Name = "histogramChartB";
        }
    }
}

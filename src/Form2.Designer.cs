namespace ARESII_Data_Transfer
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_File = new System.Windows.Forms.Panel();
            this.button_DestinationFile = new System.Windows.Forms.Button();
            this.label_Method = new System.Windows.Forms.Label();
            this.comboBox_Method = new System.Windows.Forms.ComboBox();
            this.label_Destination = new System.Windows.Forms.Label();
            this.label_Source_list = new System.Windows.Forms.Label();
            this.label_Source = new System.Windows.Forms.Label();
            this.panel_Resistivity = new System.Windows.Forms.Panel();
            this.checkBox_Time_Monitoring = new System.Windows.Forms.CheckBox();
            this.label_Density = new System.Windows.Forms.Label();
            this.textBox_maxResError = new System.Windows.Forms.TextBox();
            this.label_maxResError = new System.Windows.Forms.Label();
            this.textBox_maxRes = new System.Windows.Forms.TextBox();
            this.textBox_minPotential = new System.Windows.Forms.TextBox();
            this.textBox_minRes = new System.Windows.Forms.TextBox();
            this.textBox_Density = new System.Windows.Forms.TextBox();
            this.label_perc_Res_error = new System.Windows.Forms.Label();
            this.label_Ohmm = new System.Windows.Forms.Label();
            this.label_mV = new System.Windows.Forms.Label();
            this.label_mA = new System.Windows.Forms.Label();
            this.label_resRange_line = new System.Windows.Forms.Label();
            this.textBox_minCurrent = new System.Windows.Forms.TextBox();
            this.label_minCurrent = new System.Windows.Forms.Label();
            this.label_minPotential = new System.Windows.Forms.Label();
            this.label_resRange = new System.Windows.Forms.Label();
            this.panel_IP = new System.Windows.Forms.Panel();
            this.checkBox_Uncertain_IP = new System.Windows.Forms.CheckBox();
            this.textBox_IPmaxError = new System.Windows.Forms.TextBox();
            this.comboBox_IPwindow = new System.Windows.Forms.ComboBox();
            this.textBox_IPrange_To = new System.Windows.Forms.TextBox();
            this.label_maxIPError = new System.Windows.Forms.Label();
            this.textBox_IPrange_From = new System.Windows.Forms.TextBox();
            this.label_ipRange = new System.Windows.Forms.Label();
            this.label_ms = new System.Windows.Forms.Label();
            this.label_perc_IP_error = new System.Windows.Forms.Label();
            this.label_perc_IPrange = new System.Windows.Forms.Label();
            this.label_IPtime_line = new System.Windows.Forms.Label();
            this.textBox_ipTimeTo = new System.Windows.Forms.TextBox();
            this.label_IPrange_line = new System.Windows.Forms.Label();
            this.textBox_ipTimeFrom = new System.Windows.Forms.TextBox();
            this.label_IP_window = new System.Windows.Forms.Label();
            this.button_Export = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.panel_File.SuspendLayout();
            this.panel_Resistivity.SuspendLayout();
            this.panel_IP.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_File
            // 
            this.panel_File.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_File.Controls.Add(this.button_DestinationFile);
            this.panel_File.Controls.Add(this.label_Method);
            this.panel_File.Controls.Add(this.comboBox_Method);
            this.panel_File.Controls.Add(this.label_Destination);
            this.panel_File.Controls.Add(this.label_Source_list);
            this.panel_File.Controls.Add(this.label_Source);
            this.panel_File.Location = new System.Drawing.Point(12, 12);
            this.panel_File.Name = "panel_File";
            this.panel_File.Size = new System.Drawing.Size(548, 146);
            this.panel_File.TabIndex = 0;
            // 
            // button_DestinationFile
            // 
            this.button_DestinationFile.Location = new System.Drawing.Point(13, 74);
            this.button_DestinationFile.Name = "button_DestinationFile";
            this.button_DestinationFile.Size = new System.Drawing.Size(25, 23);
            this.button_DestinationFile.TabIndex = 4;
            this.button_DestinationFile.Text = "...";
            this.button_DestinationFile.UseVisualStyleBackColor = true;
            this.button_DestinationFile.Click += new System.EventHandler(this.button_DestinationFile_Click);
            // 
            // label_Method
            // 
            this.label_Method.AutoSize = true;
            this.label_Method.Location = new System.Drawing.Point(10, 120);
            this.label_Method.Name = "label_Method";
            this.label_Method.Size = new System.Drawing.Size(46, 13);
            this.label_Method.TabIndex = 3;
            this.label_Method.Text = "Method:";
            // 
            // comboBox_Method
            // 
            this.comboBox_Method.FormattingEnabled = true;
            this.comboBox_Method.Location = new System.Drawing.Point(61, 115);
            this.comboBox_Method.Name = "comboBox_Method";
            this.comboBox_Method.Size = new System.Drawing.Size(197, 21);
            this.comboBox_Method.TabIndex = 2;
            this.comboBox_Method.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // label_Destination
            // 
            this.label_Destination.AutoSize = true;
            this.label_Destination.Location = new System.Drawing.Point(44, 79);
            this.label_Destination.Name = "label_Destination";
            this.label_Destination.Size = new System.Drawing.Size(79, 13);
            this.label_Destination.TabIndex = 1;
            this.label_Destination.Text = "Destination file:";
            // 
            // label_Source_list
            // 
            this.label_Source_list.AutoSize = true;
            this.label_Source_list.Location = new System.Drawing.Point(74, 9);
            this.label_Source_list.Name = "label_Source_list";
            this.label_Source_list.Size = new System.Drawing.Size(19, 13);
            this.label_Source_list.TabIndex = 0;
            this.label_Source_list.Text = "....";
            // 
            // label_Source
            // 
            this.label_Source.AutoSize = true;
            this.label_Source.Location = new System.Drawing.Point(10, 9);
            this.label_Source.Name = "label_Source";
            this.label_Source.Size = new System.Drawing.Size(65, 13);
            this.label_Source.TabIndex = 0;
            this.label_Source.Text = "Source files:";
            // 
            // panel_Resistivity
            // 
            this.panel_Resistivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Resistivity.Controls.Add(this.checkBox_Time_Monitoring);
            this.panel_Resistivity.Controls.Add(this.label_Density);
            this.panel_Resistivity.Controls.Add(this.textBox_maxResError);
            this.panel_Resistivity.Controls.Add(this.label_maxResError);
            this.panel_Resistivity.Controls.Add(this.textBox_maxRes);
            this.panel_Resistivity.Controls.Add(this.textBox_minPotential);
            this.panel_Resistivity.Controls.Add(this.textBox_minRes);
            this.panel_Resistivity.Controls.Add(this.textBox_Density);
            this.panel_Resistivity.Controls.Add(this.label_perc_Res_error);
            this.panel_Resistivity.Controls.Add(this.label_Ohmm);
            this.panel_Resistivity.Controls.Add(this.label_mV);
            this.panel_Resistivity.Controls.Add(this.label_mA);
            this.panel_Resistivity.Controls.Add(this.label_resRange_line);
            this.panel_Resistivity.Controls.Add(this.textBox_minCurrent);
            this.panel_Resistivity.Controls.Add(this.label_minCurrent);
            this.panel_Resistivity.Controls.Add(this.label_minPotential);
            this.panel_Resistivity.Controls.Add(this.label_resRange);
            this.panel_Resistivity.Location = new System.Drawing.Point(12, 164);
            this.panel_Resistivity.Name = "panel_Resistivity";
            this.panel_Resistivity.Size = new System.Drawing.Size(438, 147);
            this.panel_Resistivity.TabIndex = 1;
            // 
            // checkBox_Time_Monitoring
            // 
            this.checkBox_Time_Monitoring.AutoSize = true;
            this.checkBox_Time_Monitoring.Location = new System.Drawing.Point(294, 125);
            this.checkBox_Time_Monitoring.Name = "checkBox_Time_Monitoring";
            this.checkBox_Time_Monitoring.Size = new System.Drawing.Size(100, 17);
            this.checkBox_Time_Monitoring.TabIndex = 6;
            this.checkBox_Time_Monitoring.Text = "Time monitoring";
            this.checkBox_Time_Monitoring.UseVisualStyleBackColor = true;
            this.checkBox_Time_Monitoring.CheckedChanged += new System.EventHandler(this.checkBox_Time_Monitoring_CheckedChanged);
            // 
            // label_Density
            // 
            this.label_Density.AutoSize = true;
            this.label_Density.Location = new System.Drawing.Point(20, 125);
            this.label_Density.Name = "label_Density";
            this.label_Density.Size = new System.Drawing.Size(45, 13);
            this.label_Density.TabIndex = 0;
            this.label_Density.Text = "Density:";
            // 
            // textBox_maxResError
            // 
            this.textBox_maxResError.Location = new System.Drawing.Point(97, 96);
            this.textBox_maxResError.Name = "textBox_maxResError";
            this.textBox_maxResError.Size = new System.Drawing.Size(100, 20);
            this.textBox_maxResError.TabIndex = 5;
            this.textBox_maxResError.Text = "10.0";
            this.textBox_maxResError.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // label_maxResError
            // 
            this.label_maxResError.AutoSize = true;
            this.label_maxResError.Location = new System.Drawing.Point(19, 101);
            this.label_maxResError.Name = "label_maxResError";
            this.label_maxResError.Size = new System.Drawing.Size(72, 13);
            this.label_maxResError.TabIndex = 0;
            this.label_maxResError.Text = "Maximal error:";
            // 
            // textBox_maxRes
            // 
            this.textBox_maxRes.Location = new System.Drawing.Point(249, 59);
            this.textBox_maxRes.Name = "textBox_maxRes";
            this.textBox_maxRes.Size = new System.Drawing.Size(100, 20);
            this.textBox_maxRes.TabIndex = 5;
            this.textBox_maxRes.Text = "99999.99";
            this.textBox_maxRes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // textBox_minPotential
            // 
            this.textBox_minPotential.Location = new System.Drawing.Point(162, 23);
            this.textBox_minPotential.Name = "textBox_minPotential";
            this.textBox_minPotential.Size = new System.Drawing.Size(100, 20);
            this.textBox_minPotential.TabIndex = 5;
            this.textBox_minPotential.Text = "1.00";
            this.textBox_minPotential.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // textBox_minRes
            // 
            this.textBox_minRes.Location = new System.Drawing.Point(113, 59);
            this.textBox_minRes.Name = "textBox_minRes";
            this.textBox_minRes.Size = new System.Drawing.Size(100, 20);
            this.textBox_minRes.TabIndex = 5;
            this.textBox_minRes.Text = "1.00";
            this.textBox_minRes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // textBox_Density
            // 
            this.textBox_Density.Location = new System.Drawing.Point(97, 122);
            this.textBox_Density.Name = "textBox_Density";
            this.textBox_Density.Size = new System.Drawing.Size(100, 20);
            this.textBox_Density.TabIndex = 5;
            this.textBox_Density.Text = "2";
            this.textBox_Density.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // label_perc_Res_error
            // 
            this.label_perc_Res_error.AutoSize = true;
            this.label_perc_Res_error.Location = new System.Drawing.Point(203, 103);
            this.label_perc_Res_error.Name = "label_perc_Res_error";
            this.label_perc_Res_error.Size = new System.Drawing.Size(15, 13);
            this.label_perc_Res_error.TabIndex = 0;
            this.label_perc_Res_error.Text = "%";
            // 
            // label_Ohmm
            // 
            this.label_Ohmm.AutoSize = true;
            this.label_Ohmm.Location = new System.Drawing.Point(352, 62);
            this.label_Ohmm.Name = "label_Ohmm";
            this.label_Ohmm.Size = new System.Drawing.Size(42, 13);
            this.label_Ohmm.TabIndex = 0;
            this.label_Ohmm.Text = "Ohm/m";
            // 
            // label_mV
            // 
            this.label_mV.AutoSize = true;
            this.label_mV.Location = new System.Drawing.Point(268, 26);
            this.label_mV.Name = "label_mV";
            this.label_mV.Size = new System.Drawing.Size(22, 13);
            this.label_mV.TabIndex = 0;
            this.label_mV.Text = "mV";
            // 
            // label_mA
            // 
            this.label_mA.AutoSize = true;
            this.label_mA.Location = new System.Drawing.Point(268, 8);
            this.label_mA.Name = "label_mA";
            this.label_mA.Size = new System.Drawing.Size(22, 13);
            this.label_mA.TabIndex = 0;
            this.label_mA.Text = "mA";
            // 
            // label_resRange_line
            // 
            this.label_resRange_line.AutoSize = true;
            this.label_resRange_line.Location = new System.Drawing.Point(229, 66);
            this.label_resRange_line.Name = "label_resRange_line";
            this.label_resRange_line.Size = new System.Drawing.Size(14, 13);
            this.label_resRange_line.TabIndex = 0;
            this.label_resRange_line.Text = "~";
            // 
            // textBox_minCurrent
            // 
            this.textBox_minCurrent.Location = new System.Drawing.Point(162, 3);
            this.textBox_minCurrent.Name = "textBox_minCurrent";
            this.textBox_minCurrent.Size = new System.Drawing.Size(100, 20);
            this.textBox_minCurrent.TabIndex = 5;
            this.textBox_minCurrent.Text = "0.10";
            this.textBox_minCurrent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // label_minCurrent
            // 
            this.label_minCurrent.AutoSize = true;
            this.label_minCurrent.Location = new System.Drawing.Point(19, 7);
            this.label_minCurrent.Name = "label_minCurrent";
            this.label_minCurrent.Size = new System.Drawing.Size(121, 13);
            this.label_minCurrent.TabIndex = 0;
            this.label_minCurrent.Text = "Minimal injected current:";
            // 
            // label_minPotential
            // 
            this.label_minPotential.AutoSize = true;
            this.label_minPotential.Location = new System.Drawing.Point(19, 29);
            this.label_minPotential.Name = "label_minPotential";
            this.label_minPotential.Size = new System.Drawing.Size(137, 13);
            this.label_minPotential.TabIndex = 0;
            this.label_minPotential.Text = "Minimal measured potential:";
            // 
            // label_resRange
            // 
            this.label_resRange.AutoSize = true;
            this.label_resRange.Location = new System.Drawing.Point(19, 64);
            this.label_resRange.Name = "label_resRange";
            this.label_resRange.Size = new System.Drawing.Size(87, 13);
            this.label_resRange.TabIndex = 0;
            this.label_resRange.Text = "Resistivity range:";
            // 
            // panel_IP
            // 
            this.panel_IP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_IP.Controls.Add(this.checkBox_Uncertain_IP);
            this.panel_IP.Controls.Add(this.textBox_IPmaxError);
            this.panel_IP.Controls.Add(this.comboBox_IPwindow);
            this.panel_IP.Controls.Add(this.textBox_IPrange_To);
            this.panel_IP.Controls.Add(this.label_maxIPError);
            this.panel_IP.Controls.Add(this.textBox_IPrange_From);
            this.panel_IP.Controls.Add(this.label_ipRange);
            this.panel_IP.Controls.Add(this.label_ms);
            this.panel_IP.Controls.Add(this.label_perc_IP_error);
            this.panel_IP.Controls.Add(this.label_perc_IPrange);
            this.panel_IP.Controls.Add(this.label_IPtime_line);
            this.panel_IP.Controls.Add(this.textBox_ipTimeTo);
            this.panel_IP.Controls.Add(this.label_IPrange_line);
            this.panel_IP.Controls.Add(this.textBox_ipTimeFrom);
            this.panel_IP.Controls.Add(this.label_IP_window);
            this.panel_IP.Location = new System.Drawing.Point(12, 317);
            this.panel_IP.Name = "panel_IP";
            this.panel_IP.Size = new System.Drawing.Size(438, 126);
            this.panel_IP.TabIndex = 2;
            // 
            // checkBox_Uncertain_IP
            // 
            this.checkBox_Uncertain_IP.AutoSize = true;
            this.checkBox_Uncertain_IP.Checked = true;
            this.checkBox_Uncertain_IP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Uncertain_IP.Location = new System.Drawing.Point(290, 81);
            this.checkBox_Uncertain_IP.Name = "checkBox_Uncertain_IP";
            this.checkBox_Uncertain_IP.Size = new System.Drawing.Size(138, 17);
            this.checkBox_Uncertain_IP.TabIndex = 6;
            this.checkBox_Uncertain_IP.Text = "Export also uncertain IP";
            this.checkBox_Uncertain_IP.UseVisualStyleBackColor = true;
            this.checkBox_Uncertain_IP.Visible = false;
            this.checkBox_Uncertain_IP.CheckedChanged += new System.EventHandler(this.checkBox_Time_Monitoring_CheckedChanged);
            // 
            // textBox_IPmaxError
            // 
            this.textBox_IPmaxError.Location = new System.Drawing.Point(115, 77);
            this.textBox_IPmaxError.Name = "textBox_IPmaxError";
            this.textBox_IPmaxError.Size = new System.Drawing.Size(100, 20);
            this.textBox_IPmaxError.TabIndex = 5;
            this.textBox_IPmaxError.Text = "500";
            this.textBox_IPmaxError.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // comboBox_IPwindow
            // 
            this.comboBox_IPwindow.FormattingEnabled = true;
            this.comboBox_IPwindow.Items.AddRange(new object[] {
            "none"});
            this.comboBox_IPwindow.Location = new System.Drawing.Point(111, 15);
            this.comboBox_IPwindow.Name = "comboBox_IPwindow";
            this.comboBox_IPwindow.Size = new System.Drawing.Size(128, 21);
            this.comboBox_IPwindow.TabIndex = 6;
            this.comboBox_IPwindow.SelectedIndexChanged += new System.EventHandler(this.comboBox_IPwindow_SelectedIndexChanged);
            this.comboBox_IPwindow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            // 
            // textBox_IPrange_To
            // 
            this.textBox_IPrange_To.Location = new System.Drawing.Point(191, 47);
            this.textBox_IPrange_To.Name = "textBox_IPrange_To";
            this.textBox_IPrange_To.Size = new System.Drawing.Size(45, 20);
            this.textBox_IPrange_To.TabIndex = 5;
            this.textBox_IPrange_To.Text = "99.90";
            this.textBox_IPrange_To.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // label_maxIPError
            // 
            this.label_maxIPError.AutoSize = true;
            this.label_maxIPError.Location = new System.Drawing.Point(15, 80);
            this.label_maxIPError.Name = "label_maxIPError";
            this.label_maxIPError.Size = new System.Drawing.Size(72, 13);
            this.label_maxIPError.TabIndex = 0;
            this.label_maxIPError.Text = "Maximal error:";
            // 
            // textBox_IPrange_From
            // 
            this.textBox_IPrange_From.Location = new System.Drawing.Point(113, 47);
            this.textBox_IPrange_From.Name = "textBox_IPrange_From";
            this.textBox_IPrange_From.Size = new System.Drawing.Size(45, 20);
            this.textBox_IPrange_From.TabIndex = 5;
            this.textBox_IPrange_From.Text = "0.02";
            this.textBox_IPrange_From.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // label_ipRange
            // 
            this.label_ipRange.AutoSize = true;
            this.label_ipRange.Location = new System.Drawing.Point(15, 51);
            this.label_ipRange.Name = "label_ipRange";
            this.label_ipRange.Size = new System.Drawing.Size(47, 13);
            this.label_ipRange.TabIndex = 0;
            this.label_ipRange.Text = "IP range";
            // 
            // label_ms
            // 
            this.label_ms.AutoSize = true;
            this.label_ms.Location = new System.Drawing.Point(396, 20);
            this.label_ms.Name = "label_ms";
            this.label_ms.Size = new System.Drawing.Size(20, 13);
            this.label_ms.TabIndex = 0;
            this.label_ms.Text = "ms";
            // 
            // label_perc_IP_error
            // 
            this.label_perc_IP_error.AutoSize = true;
            this.label_perc_IP_error.Location = new System.Drawing.Point(222, 81);
            this.label_perc_IP_error.Name = "label_perc_IP_error";
            this.label_perc_IP_error.Size = new System.Drawing.Size(15, 13);
            this.label_perc_IP_error.TabIndex = 0;
            this.label_perc_IP_error.Text = "%";
            // 
            // label_perc_IPrange
            // 
            this.label_perc_IPrange.AutoSize = true;
            this.label_perc_IPrange.Location = new System.Drawing.Point(243, 50);
            this.label_perc_IPrange.Name = "label_perc_IPrange";
            this.label_perc_IPrange.Size = new System.Drawing.Size(15, 13);
            this.label_perc_IPrange.TabIndex = 0;
            this.label_perc_IPrange.Text = "%";
            // 
            // label_IPtime_line
            // 
            this.label_IPtime_line.AutoSize = true;
            this.label_IPtime_line.Location = new System.Drawing.Point(315, 22);
            this.label_IPtime_line.Name = "label_IPtime_line";
            this.label_IPtime_line.Size = new System.Drawing.Size(14, 13);
            this.label_IPtime_line.TabIndex = 0;
            this.label_IPtime_line.Text = "~";
            // 
            // textBox_ipTimeTo
            // 
            this.textBox_ipTimeTo.Location = new System.Drawing.Point(331, 16);
            this.textBox_ipTimeTo.Name = "textBox_ipTimeTo";
            this.textBox_ipTimeTo.Size = new System.Drawing.Size(59, 20);
            this.textBox_ipTimeTo.TabIndex = 5;
            this.textBox_ipTimeTo.Text = "100";
            this.textBox_ipTimeTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // label_IPrange_line
            // 
            this.label_IPrange_line.AutoSize = true;
            this.label_IPrange_line.Location = new System.Drawing.Point(168, 53);
            this.label_IPrange_line.Name = "label_IPrange_line";
            this.label_IPrange_line.Size = new System.Drawing.Size(14, 13);
            this.label_IPrange_line.TabIndex = 0;
            this.label_IPrange_line.Text = "~";
            // 
            // textBox_ipTimeFrom
            // 
            this.textBox_ipTimeFrom.Location = new System.Drawing.Point(256, 16);
            this.textBox_ipTimeFrom.Name = "textBox_ipTimeFrom";
            this.textBox_ipTimeFrom.Size = new System.Drawing.Size(58, 20);
            this.textBox_ipTimeFrom.TabIndex = 5;
            this.textBox_ipTimeFrom.Text = "10";
            this.textBox_ipTimeFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_minCurrent_KeyPress);
            // 
            // label_IP_window
            // 
            this.label_IP_window.AutoSize = true;
            this.label_IP_window.Location = new System.Drawing.Point(14, 20);
            this.label_IP_window.Name = "label_IP_window";
            this.label_IP_window.Size = new System.Drawing.Size(89, 13);
            this.label_IP_window.TabIndex = 0;
            this.label_IP_window.Text = "Export IP window";
            // 
            // button_Export
            // 
            this.button_Export.Location = new System.Drawing.Point(464, 169);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(75, 23);
            this.button_Export.TabIndex = 3;
            this.button_Export.Text = "Export";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(463, 198);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 455);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Export);
            this.Controls.Add(this.panel_IP);
            this.Controls.Add(this.panel_Resistivity);
            this.Controls.Add(this.panel_File);
            this.Name = "Form2";
            this.Text = "Export - data filter";
            this.Shown += new System.EventHandler(this.Form2_Shown);
            this.panel_File.ResumeLayout(false);
            this.panel_File.PerformLayout();
            this.panel_Resistivity.ResumeLayout(false);
            this.panel_Resistivity.PerformLayout();
            this.panel_IP.ResumeLayout(false);
            this.panel_IP.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_File;
        private System.Windows.Forms.Label label_Method;
        private System.Windows.Forms.ComboBox comboBox_Method;
        private System.Windows.Forms.Label label_Destination;
        private System.Windows.Forms.Label label_Source;
        private System.Windows.Forms.Panel panel_Resistivity;
        private System.Windows.Forms.Panel panel_IP;
        private System.Windows.Forms.Label label_Density;
        private System.Windows.Forms.Label label_maxResError;
        private System.Windows.Forms.Label label_resRange_line;
        private System.Windows.Forms.Label label_resRange;
        private System.Windows.Forms.Label label_minPotential;
        private System.Windows.Forms.Label label_minCurrent;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_maxIPError;
        private System.Windows.Forms.Label label_ipRange;
        private System.Windows.Forms.Label label_IPtime_line;
        private System.Windows.Forms.Label label_IPrange_line;
        private System.Windows.Forms.Label label_IP_window;
        private System.Windows.Forms.TextBox textBox_minCurrent;
        private System.Windows.Forms.TextBox textBox_maxResError;
        private System.Windows.Forms.TextBox textBox_maxRes;
        private System.Windows.Forms.TextBox textBox_minPotential;
        private System.Windows.Forms.TextBox textBox_minRes;
        private System.Windows.Forms.TextBox textBox_Density;
        private System.Windows.Forms.ComboBox comboBox_IPwindow;
        private System.Windows.Forms.TextBox textBox_ipTimeFrom;
        private System.Windows.Forms.TextBox textBox_ipTimeTo;
        private System.Windows.Forms.TextBox textBox_IPrange_From;
        private System.Windows.Forms.TextBox textBox_IPrange_To;
        private System.Windows.Forms.TextBox textBox_IPmaxError;
        private System.Windows.Forms.Label label_ms;
        private System.Windows.Forms.Label label_perc_Res_error;
        private System.Windows.Forms.Label label_Ohmm;
        private System.Windows.Forms.Label label_mV;
        private System.Windows.Forms.Label label_mA;
        private System.Windows.Forms.Label label_perc_IP_error;
        private System.Windows.Forms.Label label_perc_IPrange;
        private System.Windows.Forms.Button button_DestinationFile;
        private System.Windows.Forms.Label label_Source_list;
        private System.Windows.Forms.CheckBox checkBox_Time_Monitoring;
        private System.Windows.Forms.CheckBox checkBox_Uncertain_IP;
        private System.Windows.Forms.Button button_Export;
    }
}

using System;

namespace ARESII_Data_Transfer {
    partial class Form4 {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label0 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.button_a = new System.Windows.Forms.Button();
            this.button_prev = new System.Windows.Forms.Button();
            this.button_next = new System.Windows.Forms.Button();
            this.panel_Val_and_Edit = new System.Windows.Forms.Panel();
            this.panel_Info_and_Mpos = new System.Windows.Forms.Panel();
            this.panel_IP = new System.Windows.Forms.Panel();
            this.panel_Layer = new System.Windows.Forms.Panel();
            this.panel_VES = new System.Windows.Forms.Panel();
            this.panel_Hist = new System.Windows.Forms.Panel();
            this.panel_Zone = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label9a = new System.Windows.Forms.Label();
            this.label8a = new System.Windows.Forms.Label();
            this.label7a = new System.Windows.Forms.Label();
            this.label6a = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.button9a = new System.Windows.Forms.Button();
            this.button1a = new System.Windows.Forms.Button();
            this.button_skip = new System.Windows.Forms.Button();
            this.label_SP_1ch = new System.Windows.Forms.Label();
            this.label_Dev_1ch = new System.Windows.Forms.Label();
            this.label_Current_1ch = new System.Windows.Forms.Label();
            this.label_Uout_1ch = new System.Windows.Forms.Label();
            this.label_AppRes_1ch = new System.Windows.Forms.Label();
            this.label_Potent_1ch = new System.Windows.Forms.Label();
            this.label10c = new System.Windows.Forms.Label();
            this.label9c = new System.Windows.Forms.Label();
            this.label10b = new System.Windows.Forms.Label();
            this.label9b = new System.Windows.Forms.Label();
            this.label8c = new System.Windows.Forms.Label();
            this.label8b = new System.Windows.Forms.Label();
            this.label7c = new System.Windows.Forms.Label();
            this.label7b = new System.Windows.Forms.Label();
            this.label6c = new System.Windows.Forms.Label();
            this.label6b = new System.Windows.Forms.Label();
            this.label5c = new System.Windows.Forms.Label();
            this.label5b = new System.Windows.Forms.Label();
            this.label4c = new System.Windows.Forms.Label();
            this.label4b = new System.Windows.Forms.Label();
            this.label3c = new System.Windows.Forms.Label();
            this.label3b = new System.Windows.Forms.Label();
            this.label2c = new System.Windows.Forms.Label();
            this.label2b = new System.Windows.Forms.Label();
            this.label1c = new System.Windows.Forms.Label();
            this.label1b = new System.Windows.Forms.Label();
            this.label_R9 = new System.Windows.Forms.Label();
            this.label_R8 = new System.Windows.Forms.Label();
            this.label_R7 = new System.Windows.Forms.Label();
            this.label_R6 = new System.Windows.Forms.Label();
            this.label_R5 = new System.Windows.Forms.Label();
            this.label_R4 = new System.Windows.Forms.Label();
            this.label_R3 = new System.Windows.Forms.Label();
            this.label_R2 = new System.Windows.Forms.Label();
            this.label_R1 = new System.Windows.Forms.Label();
            this.label_R0 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label10a0 = new System.Windows.Forms.Label();
            this.label9a0 = new System.Windows.Forms.Label();
            this.label8a0 = new System.Windows.Forms.Label();
            this.label7a0 = new System.Windows.Forms.Label();
            this.label6a0 = new System.Windows.Forms.Label();
            this.label5a0 = new System.Windows.Forms.Label();
            this.label4a0 = new System.Windows.Forms.Label();
            this.label3a0 = new System.Windows.Forms.Label();
            this.label2a0 = new System.Windows.Forms.Label();
            this.label1a0 = new System.Windows.Forms.Label();
            this.label_pos0 = new System.Windows.Forms.Label();
            this.label_stat0 = new System.Windows.Forms.Label();
            this.label_stat8 = new System.Windows.Forms.Label();
            this.label_pos4 = new System.Windows.Forms.Label();
            this.label_stat4 = new System.Windows.Forms.Label();
            this.label_pos3 = new System.Windows.Forms.Label();
            this.label_stat7 = new System.Windows.Forms.Label();
            this.label_stat3 = new System.Windows.Forms.Label();
            this.label_pos2 = new System.Windows.Forms.Label();
            this.label_stat6 = new System.Windows.Forms.Label();
            this.label_stat2 = new System.Windows.Forms.Label();
            this.label_pos1 = new System.Windows.Forms.Label();
            this.label_stat5 = new System.Windows.Forms.Label();
            this.label_stat1 = new System.Windows.Forms.Label();
            this.label_pos7 = new System.Windows.Forms.Label();
            this.label_pos6 = new System.Windows.Forms.Label();
            this.label_pos5 = new System.Windows.Forms.Label();
            this.label_pos11 = new System.Windows.Forms.Label();
            this.label_pos13 = new System.Windows.Forms.Label();
            this.label_pos10 = new System.Windows.Forms.Label();
            this.label_pos12 = new System.Windows.Forms.Label();
            this.label_pos9 = new System.Windows.Forms.Label();
            this.label_pos8 = new System.Windows.Forms.Label();
            this.label_ip0 = new System.Windows.Forms.Label();
            this.label_ip20 = new System.Windows.Forms.Label();
            this.label_ip10 = new System.Windows.Forms.Label();
            this.label_ip19 = new System.Windows.Forms.Label();
            this.label_ip9 = new System.Windows.Forms.Label();
            this.label_ip18 = new System.Windows.Forms.Label();
            this.label_ip8 = new System.Windows.Forms.Label();
            this.label_ip17 = new System.Windows.Forms.Label();
            this.label_ip7 = new System.Windows.Forms.Label();
            this.label_ip16 = new System.Windows.Forms.Label();
            this.label_ip6 = new System.Windows.Forms.Label();
            this.label_ip15 = new System.Windows.Forms.Label();
            this.label_ip5 = new System.Windows.Forms.Label();
            this.label_ip14 = new System.Windows.Forms.Label();
            this.label_ip4 = new System.Windows.Forms.Label();
            this.label_ip13 = new System.Windows.Forms.Label();
            this.label_ip3 = new System.Windows.Forms.Label();
            this.label_ip12 = new System.Windows.Forms.Label();
            this.label_ip2 = new System.Windows.Forms.Label();
            this.label_ip11 = new System.Windows.Forms.Label();
            this.label_ip1 = new System.Windows.Forms.Label();
            this.button_ip_left = new System.Windows.Forms.Button();
            this.button_ip_right = new System.Windows.Forms.Button();
            this.label_ip_r9 = new System.Windows.Forms.Label();
            this.label_ip_r8 = new System.Windows.Forms.Label();
            this.label_ip_r7 = new System.Windows.Forms.Label();
            this.label_ip_r6 = new System.Windows.Forms.Label();
            this.label_ip_r0 = new System.Windows.Forms.Label();
            this.label_ip_r5 = new System.Windows.Forms.Label();
            this.label_ip_r1 = new System.Windows.Forms.Label();
            this.label_ip_r2 = new System.Windows.Forms.Label();
            this.label_ip_r3 = new System.Windows.Forms.Label();
            this.label_ip_r4 = new System.Windows.Forms.Label();
            this.label_ipd20 = new System.Windows.Forms.Label();
            this.label_ipd10 = new System.Windows.Forms.Label();
            this.label_ipd19 = new System.Windows.Forms.Label();
            this.label_ipd9 = new System.Windows.Forms.Label();
            this.label_ipd18 = new System.Windows.Forms.Label();
            this.label_ipd8 = new System.Windows.Forms.Label();
            this.label_ipd17 = new System.Windows.Forms.Label();
            this.label_ipd7 = new System.Windows.Forms.Label();
            this.label_ipd16 = new System.Windows.Forms.Label();
            this.label_ipd6 = new System.Windows.Forms.Label();
            this.label_ipd15 = new System.Windows.Forms.Label();
            this.label_ipd5 = new System.Windows.Forms.Label();
            this.label_ipd14 = new System.Windows.Forms.Label();
            this.label_ipd4 = new System.Windows.Forms.Label();
            this.label_ipd13 = new System.Windows.Forms.Label();
            this.label_ipd3 = new System.Windows.Forms.Label();
            this.label_ipd12 = new System.Windows.Forms.Label();
            this.label_ipd2 = new System.Windows.Forms.Label();
            this.label_ipd11 = new System.Windows.Forms.Label();
            this.label_ipd1 = new System.Windows.Forms.Label();
            this.graph_hist = new ZedGraph.ZedGraphControl();
            this.label_hist10 = new System.Windows.Forms.Label();
            this.label_hist9 = new System.Windows.Forms.Label();
            this.label_hist8 = new System.Windows.Forms.Label();
            this.label_hist7 = new System.Windows.Forms.Label();
            this.label_hist6 = new System.Windows.Forms.Label();
            this.label_hist5 = new System.Windows.Forms.Label();
            this.label_hist4 = new System.Windows.Forms.Label();
            this.label_hist3 = new System.Windows.Forms.Label();
            this.label_hist2 = new System.Windows.Forms.Label();
            this.label_hist1 = new System.Windows.Forms.Label();
            this.label_hist0 = new System.Windows.Forms.Label();
            this.button_hist = new System.Windows.Forms.Button();
            this.label_hist10c = new System.Windows.Forms.Label();
            this.label_hist10b = new System.Windows.Forms.Label();
            this.label_hist10a = new System.Windows.Forms.Label();
            this.label_hist9c = new System.Windows.Forms.Label();
            this.label_hist9b = new System.Windows.Forms.Label();
            this.label_hist9a = new System.Windows.Forms.Label();
            this.label_hist8c = new System.Windows.Forms.Label();
            this.label_hist8b = new System.Windows.Forms.Label();
            this.label_hist8a = new System.Windows.Forms.Label();
            this.label_hist_R9 = new System.Windows.Forms.Label();
            this.label_hist7c = new System.Windows.Forms.Label();
            this.label_hist7b = new System.Windows.Forms.Label();
            this.label_hist7a = new System.Windows.Forms.Label();
            this.label_hist_R8 = new System.Windows.Forms.Label();
            this.label_hist6c = new System.Windows.Forms.Label();
            this.label_hist6b = new System.Windows.Forms.Label();
            this.label_hist6a = new System.Windows.Forms.Label();
            this.label_hist5c = new System.Windows.Forms.Label();
            this.label_hist5b = new System.Windows.Forms.Label();
            this.label_hist5a = new System.Windows.Forms.Label();
            this.label_hist_R7 = new System.Windows.Forms.Label();
            this.label_hist4c = new System.Windows.Forms.Label();
            this.label_hist4b = new System.Windows.Forms.Label();
            this.label_hist4a = new System.Windows.Forms.Label();
            this.label_hist_R6 = new System.Windows.Forms.Label();
            this.label_hist3c = new System.Windows.Forms.Label();
            this.label_hist3b = new System.Windows.Forms.Label();
            this.label_hist3a = new System.Windows.Forms.Label();
            this.label_hist2c = new System.Windows.Forms.Label();
            this.label_hist2b = new System.Windows.Forms.Label();
            this.label_hist2a = new System.Windows.Forms.Label();
            this.label_hist1c = new System.Windows.Forms.Label();
            this.label_hist1b = new System.Windows.Forms.Label();
            this.label_hist1a = new System.Windows.Forms.Label();
            this.label_hist_R0 = new System.Windows.Forms.Label();
            this.label_hist_R4 = new System.Windows.Forms.Label();
            this.label_hist_R3 = new System.Windows.Forms.Label();
            this.label_hist_R2 = new System.Windows.Forms.Label();
            this.label_hist_R1 = new System.Windows.Forms.Label();
            this.label_hist_R5 = new System.Windows.Forms.Label();
            this.label_ip_r19 = new System.Windows.Forms.Label();
            this.label_ip_r18 = new System.Windows.Forms.Label();
            this.label_ip_r17 = new System.Windows.Forms.Label();
            this.label_ip_r16 = new System.Windows.Forms.Label();
            this.label_ip_r10 = new System.Windows.Forms.Label();
            this.label_ip_r15 = new System.Windows.Forms.Label();
            this.label_ip_r11 = new System.Windows.Forms.Label();
            this.label_ip_r12 = new System.Windows.Forms.Label();
            this.label_ip_r13 = new System.Windows.Forms.Label();
            this.label_ip_r14 = new System.Windows.Forms.Label();
            this.label_layer0 = new System.Windows.Forms.Label();
            this.graph_layer = new ZedGraph.ZedGraphControl();
            this.label_ves0 = new System.Windows.Forms.Label();
            this.graph_ves = new ZedGraph.ZedGraphControl();
            this.label5a = new System.Windows.Forms.Label();
            this.button_hist_select_last = new System.Windows.Forms.Button();
            this.button_layer_up = new System.Windows.Forms.Button();
            this.button_layer_down = new System.Windows.Forms.Button();
            this.button_VES_left = new System.Windows.Forms.Button();
            this.button_VES_right = new System.Windows.Forms.Button();
            this.button_hist_left = new System.Windows.Forms.Button();
            this.button_hist_right = new System.Windows.Forms.Button();
            this.textBox4a = new System.Windows.Forms.TextBox();
            this.textBox3a = new System.Windows.Forms.TextBox();
            this.textBox5a = new System.Windows.Forms.TextBox();
            this.button_left4 = new System.Windows.Forms.Button();
            this.button_right4 = new System.Windows.Forms.Button();
            this.button_right3 = new System.Windows.Forms.Button();
            this.button_left3 = new System.Windows.Forms.Button();
            this.textBox2b = new System.Windows.Forms.TextBox();
            this.textBox3b = new System.Windows.Forms.TextBox();
            this.textBox1b = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label_R2b = new System.Windows.Forms.Label();
            this.label_R1b = new System.Windows.Forms.Label();
            this.label_R0b = new System.Windows.Forms.Label();
            this.label1a = new System.Windows.Forms.Label();
            this.label10a = new System.Windows.Forms.Label();
            this.label4a = new System.Windows.Forms.Label();
            this.label3a = new System.Windows.Forms.Label();
            this.label2a = new System.Windows.Forms.Label();
            this.button_up = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.button_X = new System.Windows.Forms.Button();
            this.label_R3b = new System.Windows.Forms.Label();
            this.textBox4b = new System.Windows.Forms.TextBox();
            this.label_R4b = new System.Windows.Forms.Label();
            this.textBox5b = new System.Windows.Forms.TextBox();
            this.graph_zone = new ZedGraph.ZedGraphControl();
            this.panel_hist_top = new System.Windows.Forms.Panel();
            this.panel_hist_bottom = new System.Windows.Forms.Panel();
            this.panel_layer_top = new System.Windows.Forms.Panel();
            this.panel_ves_top = new System.Windows.Forms.Panel();
            this.button_layer_size = new System.Windows.Forms.Button();
            this.button_ves_size = new System.Windows.Forms.Button();
            this.button_hist_size = new System.Windows.Forms.Button();
            this.label0a = new System.Windows.Forms.Label();
            this.label_gps_missing = new System.Windows.Forms.Label();
            this.button_STOP = new System.Windows.Forms.Button();
            this.panel_Val_and_Edit.SuspendLayout();
            this.panel_Info_and_Mpos.SuspendLayout();
            this.panel_IP.SuspendLayout();
            this.panel_Layer.SuspendLayout();
            this.panel_VES.SuspendLayout();
            this.panel_Hist.SuspendLayout();
            this.panel_Zone.SuspendLayout();
            this.panel_hist_top.SuspendLayout();
            this.panel_hist_bottom.SuspendLayout();
            this.panel_layer_top.SuspendLayout();
            this.panel_ves_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.TabIndex = 3;
            this.label4.Text = "";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 156);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "";
            this.label5.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 181);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "";
            this.label6.Visible = false;
            // 
            // label0
            // 
            this.label0.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label0.Location = new System.Drawing.Point(8, 6);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(320, 30);
            this.label0.TabIndex = 6;
            this.label0.Text = "";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(160, 156);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(90, 20);
            this.textBox5.TabIndex = 7;
            this.textBox5.Text = "";
            this.textBox5.Visible = false;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(160, 181);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(90, 20);
            this.textBox6.TabIndex = 8;
            this.textBox6.Text = "";
            this.textBox6.Visible = false;
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(160, 206);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(90, 20);
            this.textBox7.TabIndex = 9;
            this.textBox7.Text = "";
            this.textBox7.Visible = false;
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(160, 231);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(90, 20);
            this.textBox8.TabIndex = 10;
            this.textBox8.Text = "";
            this.textBox8.Visible = false;
            // 
            // comboBox8
            // 
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.Location = new System.Drawing.Point(160, 231);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(150, 21);
            this.comboBox8.TabIndex = 11;
            this.comboBox8.Visible = false;
            // 
            // comboBox6
            // 
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.Location = new System.Drawing.Point(160, 181);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(150, 21);
            this.comboBox6.TabIndex = 12;
            this.comboBox6.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(338, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(332, 320);
            this.pictureBox1.TabIndex = 13;
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(160, 256);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(90, 20);
            this.textBox9.TabIndex = 14;
            this.textBox9.Text = "";
            this.textBox9.Visible = false;
            // 
            // comboBox5
            // 
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.Location = new System.Drawing.Point(160, 156);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(150, 21);
            this.comboBox5.TabIndex = 15;
            this.comboBox5.Visible = false;
            // 
            // comboBox7
            // 
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.Location = new System.Drawing.Point(160, 206);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(150, 21);
            this.comboBox7.TabIndex = 16;
            this.comboBox7.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(160, 56);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(90, 20);
            this.textBox1.TabIndex = 17;
            this.textBox1.Text = "";
            this.textBox1.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(160, 81);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(90, 20);
            this.textBox2.TabIndex = 18;
            this.textBox2.Text = "";
            this.textBox2.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(160, 106);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(90, 20);
            this.textBox3.TabIndex = 19;
            this.textBox3.Text = "";
            this.textBox3.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(160, 131);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(90, 20);
            this.textBox4.TabIndex = 20;
            this.textBox4.Text = "";
            this.textBox4.Visible = false;
            // 
            // comboBox9
            // 
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox9.Location = new System.Drawing.Point(160, 256);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(150, 21);
            this.comboBox9.TabIndex = 21;
            this.comboBox9.Visible = false;
            // 
            // button_a
            // 
            this.button_a.Location = new System.Drawing.Point(80, 331);
            this.button_a.Name = "button_a";
            this.button_a.Size = new System.Drawing.Size(34, 20);
            this.button_a.TabIndex = 22;
            this.button_a.Text = "";
            this.button_a.UseVisualStyleBackColor = true;
            this.button_a.Visible = false;
            // 
            // button_prev
            // 
            this.button_prev.Location = new System.Drawing.Point(8, 330);
            this.button_prev.Name = "button_prev";
            this.button_prev.Size = new System.Drawing.Size(100, 30);
            this.button_prev.TabIndex = 23;
            this.button_prev.Text = "< Prev";
            this.button_prev.UseVisualStyleBackColor = true;
            this.button_prev.Click += new System.EventHandler(this.button_next_prev_Click);
            // 
            // button_next
            // 
            this.button_next.Location = new System.Drawing.Point(224, 330);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(100, 30);
            this.button_next.TabIndex = 24;
            this.button_next.Text = "Next >";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.button_next_prev_Click);
            // 
            // panel_Val_and_Edit
            // 
            this.panel_Val_and_Edit.Controls.Add(this.panel_IP);
            this.panel_Val_and_Edit.Controls.Add(this.label_SP_1ch);
            this.panel_Val_and_Edit.Controls.Add(this.label_Dev_1ch);
            this.panel_Val_and_Edit.Controls.Add(this.label_Current_1ch);
            this.panel_Val_and_Edit.Controls.Add(this.label_Uout_1ch);
            this.panel_Val_and_Edit.Controls.Add(this.label_AppRes_1ch);
            this.panel_Val_and_Edit.Controls.Add(this.label_Potent_1ch);
            this.panel_Val_and_Edit.Location = new System.Drawing.Point(338, 0);
            this.panel_Val_and_Edit.Name = "panel_Val_and_Edit";
            this.panel_Val_and_Edit.Size = new System.Drawing.Size(332, 320);
            this.panel_Val_and_Edit.TabIndex = 25;
            this.panel_Val_and_Edit.Visible = false;
            // 
            // panel_Info_and_Mpos
            // 
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos0);
            this.panel_Info_and_Mpos.Controls.Add(this.label_stat0);
            this.panel_Info_and_Mpos.Controls.Add(this.label_stat8);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos4);
            this.panel_Info_and_Mpos.Controls.Add(this.label_stat4);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos3);
            this.panel_Info_and_Mpos.Controls.Add(this.label_stat7);
            this.panel_Info_and_Mpos.Controls.Add(this.label_stat3);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos2);
            this.panel_Info_and_Mpos.Controls.Add(this.label_stat6);
            this.panel_Info_and_Mpos.Controls.Add(this.label_stat2);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos1);
            this.panel_Info_and_Mpos.Controls.Add(this.label_stat5);
            this.panel_Info_and_Mpos.Controls.Add(this.label_stat1);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos7);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos6);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos5);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos11);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos13);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos10);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos12);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos9);
            this.panel_Info_and_Mpos.Controls.Add(this.label_pos8);
            this.panel_Info_and_Mpos.Location = new System.Drawing.Point(676, 0);
            this.panel_Info_and_Mpos.Name = "panel_Info_and_Mpos";
            this.panel_Info_and_Mpos.Size = new System.Drawing.Size(332, 124);
            this.panel_Info_and_Mpos.TabIndex = 26;
            this.panel_Info_and_Mpos.Visible = false;
            // 
            // panel_IP
            // 
            this.panel_IP.Controls.Add(this.label_ip0);
            this.panel_IP.Controls.Add(this.label_ip20);
            this.panel_IP.Controls.Add(this.label_ip10);
            this.panel_IP.Controls.Add(this.label_ip19);
            this.panel_IP.Controls.Add(this.label_ip9);
            this.panel_IP.Controls.Add(this.label_ip18);
            this.panel_IP.Controls.Add(this.label_ip8);
            this.panel_IP.Controls.Add(this.label_ip17);
            this.panel_IP.Controls.Add(this.label_ip7);
            this.panel_IP.Controls.Add(this.label_ip16);
            this.panel_IP.Controls.Add(this.label_ip6);
            this.panel_IP.Controls.Add(this.label_ip15);
            this.panel_IP.Controls.Add(this.label_ip5);
            this.panel_IP.Controls.Add(this.label_ip14);
            this.panel_IP.Controls.Add(this.label_ip4);
            this.panel_IP.Controls.Add(this.label_ip13);
            this.panel_IP.Controls.Add(this.label_ip3);
            this.panel_IP.Controls.Add(this.label_ip12);
            this.panel_IP.Controls.Add(this.label_ip2);
            this.panel_IP.Controls.Add(this.label_ip11);
            this.panel_IP.Controls.Add(this.label_ip1);
            this.panel_IP.Controls.Add(this.button_ip_left);
            this.panel_IP.Controls.Add(this.button_ip_right);
            this.panel_IP.Controls.Add(this.label_ip_r9);
            this.panel_IP.Controls.Add(this.label_ip_r8);
            this.panel_IP.Controls.Add(this.label_ip_r7);
            this.panel_IP.Controls.Add(this.label_ip_r6);
            this.panel_IP.Controls.Add(this.label_ip_r0);
            this.panel_IP.Controls.Add(this.label_ip_r5);
            this.panel_IP.Controls.Add(this.label_ip_r1);
            this.panel_IP.Controls.Add(this.label_ip_r2);
            this.panel_IP.Controls.Add(this.label_ip_r3);
            this.panel_IP.Controls.Add(this.label_ip_r4);
            this.panel_IP.Controls.Add(this.label_ipd20);
            this.panel_IP.Controls.Add(this.label_ipd10);
            this.panel_IP.Controls.Add(this.label_ipd19);
            this.panel_IP.Controls.Add(this.label_ipd9);
            this.panel_IP.Controls.Add(this.label_ipd18);
            this.panel_IP.Controls.Add(this.label_ipd8);
            this.panel_IP.Controls.Add(this.label_ipd17);
            this.panel_IP.Controls.Add(this.label_ipd7);
            this.panel_IP.Controls.Add(this.label_ipd16);
            this.panel_IP.Controls.Add(this.label_ipd6);
            this.panel_IP.Controls.Add(this.label_ipd15);
            this.panel_IP.Controls.Add(this.label_ipd5);
            this.panel_IP.Controls.Add(this.label_ipd14);
            this.panel_IP.Controls.Add(this.label_ipd4);
            this.panel_IP.Controls.Add(this.label_ipd13);
            this.panel_IP.Controls.Add(this.label_ipd3);
            this.panel_IP.Controls.Add(this.label_ipd12);
            this.panel_IP.Controls.Add(this.label_ipd2);
            this.panel_IP.Controls.Add(this.label_ipd11);
            this.panel_IP.Controls.Add(this.label_ipd1);
            this.panel_IP.Controls.Add(this.label_ip_r19);
            this.panel_IP.Controls.Add(this.label_ip_r18);
            this.panel_IP.Controls.Add(this.label_ip_r17);
            this.panel_IP.Controls.Add(this.label_ip_r16);
            this.panel_IP.Controls.Add(this.label_ip_r10);
            this.panel_IP.Controls.Add(this.label_ip_r15);
            this.panel_IP.Controls.Add(this.label_ip_r11);
            this.panel_IP.Controls.Add(this.label_ip_r12);
            this.panel_IP.Controls.Add(this.label_ip_r13);
            this.panel_IP.Controls.Add(this.label_ip_r14);
            this.panel_IP.Location = new System.Drawing.Point(0, 140);
            this.panel_IP.Name = "panel_IP";
            this.panel_IP.Size = new System.Drawing.Size(332, 180);
            this.panel_IP.TabIndex = 27;
            // 
            // panel_Layer
            // 
            this.panel_Layer.Controls.Add(this.graph_layer);
            this.panel_Layer.Controls.Add(this.panel_layer_top);
            this.panel_Layer.Location = new System.Drawing.Point(0, 370);
            this.panel_Layer.Name = "panel_Layer";
            this.panel_Layer.Size = new System.Drawing.Size(332, 338);
            this.panel_Layer.TabIndex = 28;
            this.panel_Layer.Visible = false;
            // 
            // panel_VES
            // 
            this.panel_VES.Controls.Add(this.graph_ves);
            this.panel_VES.Controls.Add(this.panel_ves_top);
            this.panel_VES.Location = new System.Drawing.Point(338, 370);
            this.panel_VES.Name = "panel_VES";
            this.panel_VES.Size = new System.Drawing.Size(332, 338);
            this.panel_VES.TabIndex = 29;
            this.panel_VES.Visible = false;
            // 
            // panel_Hist
            // 
            this.panel_Hist.Controls.Add(this.graph_hist);
            this.panel_Hist.Controls.Add(this.panel_hist_top);
            this.panel_Hist.Controls.Add(this.panel_hist_bottom);
            this.panel_Hist.Location = new System.Drawing.Point(676, 370);
            this.panel_Hist.Name = "panel_Hist";
            this.panel_Hist.Size = new System.Drawing.Size(332, 338);
            this.panel_Hist.TabIndex = 30;
            this.panel_Hist.Visible = false;
            // 
            // panel_Zone
            // 
            this.panel_Zone.Controls.Add(this.graph_zone);
            this.panel_Zone.Location = new System.Drawing.Point(676, 124);
            this.panel_Zone.Name = "panel_Zone";
            this.panel_Zone.Size = new System.Drawing.Size(332, 240);
            this.panel_Zone.TabIndex = 31;
            this.panel_Zone.Visible = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 206);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 20);
            this.label7.TabIndex = 31;
            this.label7.Text = "";
            this.label7.Visible = false;
            // 
            // label9a
            // 
            this.label9a.Location = new System.Drawing.Point(255, 256);
            this.label9a.Name = "label9a";
            this.label9a.Size = new System.Drawing.Size(70, 20);
            this.label9a.TabIndex = 32;
            this.label9a.Text = "";
            this.label9a.Visible = false;
            // 
            // label8a
            // 
            this.label8a.Location = new System.Drawing.Point(255, 231);
            this.label8a.Name = "label8a";
            this.label8a.Size = new System.Drawing.Size(70, 20);
            this.label8a.TabIndex = 33;
            this.label8a.Text = "";
            this.label8a.Visible = false;
            // 
            // label7a
            // 
            this.label7a.Location = new System.Drawing.Point(255, 206);
            this.label7a.Name = "label7a";
            this.label7a.Size = new System.Drawing.Size(70, 20);
            this.label7a.TabIndex = 34;
            this.label7a.Text = "";
            this.label7a.Visible = false;
            // 
            // label6a
            // 
            this.label6a.Location = new System.Drawing.Point(255, 181);
            this.label6a.Name = "label6a";
            this.label6a.Size = new System.Drawing.Size(70, 20);
            this.label6a.TabIndex = 35;
            this.label6a.Text = "";
            this.label6a.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 306);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 20);
            this.button1.TabIndex = 36;
            this.button1.Text = "1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(44, 306);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(34, 20);
            this.button2.TabIndex = 37;
            this.button2.Text = "2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(224, 306);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(34, 20);
            this.button7.TabIndex = 38;
            this.button7.Text = "7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(188, 306);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(34, 20);
            this.button6.TabIndex = 39;
            this.button6.Text = "6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Visible = false;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(296, 306);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(34, 20);
            this.button9.TabIndex = 40;
            this.button9.Text = "9";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Visible = false;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(260, 306);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(34, 20);
            this.button8.TabIndex = 41;
            this.button8.Text = "8";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Visible = false;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(152, 306);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(34, 20);
            this.button5.TabIndex = 42;
            this.button5.Text = "5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(116, 306);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(34, 20);
            this.button4.TabIndex = 43;
            this.button4.Text = "4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(80, 306);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(34, 20);
            this.button3.TabIndex = 44;
            this.button3.Text = "3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 256);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 20);
            this.label9.TabIndex = 45;
            this.label9.Text = "";
            this.label9.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 231);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 20);
            this.label8.TabIndex = 46;
            this.label8.Text = "";
            this.label8.Visible = false;
            // 
            // button9a
            // 
            this.button9a.Location = new System.Drawing.Point(44, 331);
            this.button9a.Name = "button9a";
            this.button9a.Size = new System.Drawing.Size(34, 20);
            this.button9a.TabIndex = 47;
            this.button9a.Text = "";
            this.button9a.UseVisualStyleBackColor = true;
            this.button9a.Visible = false;
            // 
            // button1a
            // 
            this.button1a.Location = new System.Drawing.Point(8, 331);
            this.button1a.Name = "button1a";
            this.button1a.Size = new System.Drawing.Size(34, 20);
            this.button1a.TabIndex = 48;
            this.button1a.Text = "";
            this.button1a.UseVisualStyleBackColor = true;
            this.button1a.Visible = false;
            // 
            // button_skip
            // 
            this.button_skip.Location = new System.Drawing.Point(116, 330);
            this.button_skip.Name = "button_skip";
            this.button_skip.Size = new System.Drawing.Size(100, 30);
            this.button_skip.TabIndex = 49;
            this.button_skip.Text = "Skip";
            this.button_skip.UseVisualStyleBackColor = true;
            this.button_skip.Visible = false;
            this.button_skip.Click += new System.EventHandler(this.button_next_prev_Click);
            // 
            // label_SP_1ch
            // 
            this.label_SP_1ch.Location = new System.Drawing.Point(4, 114);
            this.label_SP_1ch.Name = "label_SP_1ch";
            this.label_SP_1ch.Size = new System.Drawing.Size(324, 20);
            this.label_SP_1ch.TabIndex = 50;
            this.label_SP_1ch.Text = "";
            // 
            // label_Dev_1ch
            // 
            this.label_Dev_1ch.Location = new System.Drawing.Point(4, 70);
            this.label_Dev_1ch.Name = "label_Dev_1ch";
            this.label_Dev_1ch.Size = new System.Drawing.Size(324, 20);
            this.label_Dev_1ch.TabIndex = 51;
            this.label_Dev_1ch.Text = "";
            // 
            // label_Current_1ch
            // 
            this.label_Current_1ch.Location = new System.Drawing.Point(4, 4);
            this.label_Current_1ch.Name = "label_Current_1ch";
            this.label_Current_1ch.Size = new System.Drawing.Size(324, 20);
            this.label_Current_1ch.TabIndex = 52;
            this.label_Current_1ch.Text = "";
            // 
            // label_Uout_1ch
            // 
            this.label_Uout_1ch.Location = new System.Drawing.Point(4, 92);
            this.label_Uout_1ch.Name = "label_Uout_1ch";
            this.label_Uout_1ch.Size = new System.Drawing.Size(324, 20);
            this.label_Uout_1ch.TabIndex = 53;
            this.label_Uout_1ch.Text = "";
            // 
            // label_AppRes_1ch
            // 
            this.label_AppRes_1ch.Location = new System.Drawing.Point(4, 48);
            this.label_AppRes_1ch.Name = "label_AppRes_1ch";
            this.label_AppRes_1ch.Size = new System.Drawing.Size(324, 20);
            this.label_AppRes_1ch.TabIndex = 54;
            this.label_AppRes_1ch.Text = "";
            // 
            // label_Potent_1ch
            // 
            this.label_Potent_1ch.Location = new System.Drawing.Point(4, 26);
            this.label_Potent_1ch.Name = "label_Potent_1ch";
            this.label_Potent_1ch.Size = new System.Drawing.Size(324, 20);
            this.label_Potent_1ch.TabIndex = 55;
            this.label_Potent_1ch.Text = "";
            // 
            // label10c
            // 
            this.label10c.Location = new System.Drawing.Point(225, 281);
            this.label10c.Name = "label10c";
            this.label10c.Size = new System.Drawing.Size(100, 20);
            this.label10c.TabIndex = 56;
            this.label10c.Text = "";
            this.label10c.Visible = false;
            // 
            // label9c
            // 
            this.label9c.Location = new System.Drawing.Point(225, 256);
            this.label9c.Name = "label9c";
            this.label9c.Size = new System.Drawing.Size(100, 20);
            this.label9c.TabIndex = 57;
            this.label9c.Text = "";
            this.label9c.Visible = false;
            // 
            // label10b
            // 
            this.label10b.Location = new System.Drawing.Point(132, 281);
            this.label10b.Name = "label10b";
            this.label10b.Size = new System.Drawing.Size(90, 20);
            this.label10b.TabIndex = 58;
            this.label10b.Text = "";
            this.label10b.Visible = false;
            // 
            // label9b
            // 
            this.label9b.Location = new System.Drawing.Point(132, 256);
            this.label9b.Name = "label9b";
            this.label9b.Size = new System.Drawing.Size(90, 20);
            this.label9b.TabIndex = 59;
            this.label9b.Text = "";
            this.label9b.Visible = false;
            // 
            // label8c
            // 
            this.label8c.Location = new System.Drawing.Point(225, 231);
            this.label8c.Name = "label8c";
            this.label8c.Size = new System.Drawing.Size(100, 20);
            this.label8c.TabIndex = 60;
            this.label8c.Text = "";
            this.label8c.Visible = false;
            // 
            // label8b
            // 
            this.label8b.Location = new System.Drawing.Point(132, 231);
            this.label8b.Name = "label8b";
            this.label8b.Size = new System.Drawing.Size(90, 20);
            this.label8b.TabIndex = 61;
            this.label8b.Text = "";
            this.label8b.Visible = false;
            // 
            // label7c
            // 
            this.label7c.Location = new System.Drawing.Point(225, 206);
            this.label7c.Name = "label7c";
            this.label7c.Size = new System.Drawing.Size(100, 20);
            this.label7c.TabIndex = 62;
            this.label7c.Text = "";
            this.label7c.Visible = false;
            // 
            // label7b
            // 
            this.label7b.Location = new System.Drawing.Point(132, 206);
            this.label7b.Name = "label7b";
            this.label7b.Size = new System.Drawing.Size(90, 20);
            this.label7b.TabIndex = 63;
            this.label7b.Text = "";
            this.label7b.Visible = false;
            // 
            // label6c
            // 
            this.label6c.Location = new System.Drawing.Point(225, 181);
            this.label6c.Name = "label6c";
            this.label6c.Size = new System.Drawing.Size(100, 20);
            this.label6c.TabIndex = 64;
            this.label6c.Text = "";
            this.label6c.Visible = false;
            // 
            // label6b
            // 
            this.label6b.Location = new System.Drawing.Point(132, 181);
            this.label6b.Name = "label6b";
            this.label6b.Size = new System.Drawing.Size(90, 20);
            this.label6b.TabIndex = 65;
            this.label6b.Text = "";
            this.label6b.Visible = false;
            // 
            // label5c
            // 
            this.label5c.Location = new System.Drawing.Point(225, 156);
            this.label5c.Name = "label5c";
            this.label5c.Size = new System.Drawing.Size(100, 20);
            this.label5c.TabIndex = 66;
            this.label5c.Text = "";
            this.label5c.Visible = false;
            // 
            // label5b
            // 
            this.label5b.Location = new System.Drawing.Point(132, 156);
            this.label5b.Name = "label5b";
            this.label5b.Size = new System.Drawing.Size(90, 20);
            this.label5b.TabIndex = 67;
            this.label5b.Text = "";
            this.label5b.Visible = false;
            // 
            // label4c
            // 
            this.label4c.Location = new System.Drawing.Point(225, 131);
            this.label4c.Name = "label4c";
            this.label4c.Size = new System.Drawing.Size(100, 20);
            this.label4c.TabIndex = 68;
            this.label4c.Text = "";
            this.label4c.Visible = false;
            // 
            // label4b
            // 
            this.label4b.Location = new System.Drawing.Point(132, 131);
            this.label4b.Name = "label4b";
            this.label4b.Size = new System.Drawing.Size(90, 20);
            this.label4b.TabIndex = 69;
            this.label4b.Text = "";
            this.label4b.Visible = false;
            // 
            // label3c
            // 
            this.label3c.Location = new System.Drawing.Point(225, 106);
            this.label3c.Name = "label3c";
            this.label3c.Size = new System.Drawing.Size(100, 20);
            this.label3c.TabIndex = 70;
            this.label3c.Text = "";
            this.label3c.Visible = false;
            // 
            // label3b
            // 
            this.label3b.Location = new System.Drawing.Point(132, 106);
            this.label3b.Name = "label3b";
            this.label3b.Size = new System.Drawing.Size(90, 20);
            this.label3b.TabIndex = 71;
            this.label3b.Text = "";
            this.label3b.Visible = false;
            // 
            // label2c
            // 
            this.label2c.Location = new System.Drawing.Point(225, 81);
            this.label2c.Name = "label2c";
            this.label2c.Size = new System.Drawing.Size(100, 20);
            this.label2c.TabIndex = 72;
            this.label2c.Text = "";
            this.label2c.Visible = false;
            // 
            // label2b
            // 
            this.label2b.Location = new System.Drawing.Point(132, 81);
            this.label2b.Name = "label2b";
            this.label2b.Size = new System.Drawing.Size(90, 20);
            this.label2b.TabIndex = 73;
            this.label2b.Text = "";
            this.label2b.Visible = false;
            // 
            // label1c
            // 
            this.label1c.Location = new System.Drawing.Point(225, 56);
            this.label1c.Name = "label1c";
            this.label1c.Size = new System.Drawing.Size(100, 20);
            this.label1c.TabIndex = 74;
            this.label1c.Text = "";
            this.label1c.Visible = false;
            // 
            // label1b
            // 
            this.label1b.Location = new System.Drawing.Point(132, 56);
            this.label1b.Name = "label1b";
            this.label1b.Size = new System.Drawing.Size(90, 20);
            this.label1b.TabIndex = 75;
            this.label1b.Text = "";
            this.label1b.Visible = false;
            // 
            // label_R9
            // 
            this.label_R9.Location = new System.Drawing.Point(8, 281);
            this.label_R9.Name = "label_R9";
            this.label_R9.Size = new System.Drawing.Size(40, 20);
            this.label_R9.TabIndex = 76;
            this.label_R9.Text = "R10";
            this.label_R9.Visible = false;
            // 
            // label_R8
            // 
            this.label_R8.Location = new System.Drawing.Point(8, 256);
            this.label_R8.Name = "label_R8";
            this.label_R8.Size = new System.Drawing.Size(40, 20);
            this.label_R8.TabIndex = 77;
            this.label_R8.Text = "R9";
            this.label_R8.Visible = false;
            // 
            // label_R7
            // 
            this.label_R7.Location = new System.Drawing.Point(8, 231);
            this.label_R7.Name = "label_R7";
            this.label_R7.Size = new System.Drawing.Size(40, 20);
            this.label_R7.TabIndex = 78;
            this.label_R7.Text = "R8";
            this.label_R7.Visible = false;
            // 
            // label_R6
            // 
            this.label_R6.Location = new System.Drawing.Point(8, 206);
            this.label_R6.Name = "label_R6";
            this.label_R6.Size = new System.Drawing.Size(40, 20);
            this.label_R6.TabIndex = 79;
            this.label_R6.Text = "R7";
            this.label_R6.Visible = false;
            // 
            // label_R5
            // 
            this.label_R5.Location = new System.Drawing.Point(8, 181);
            this.label_R5.Name = "label_R5";
            this.label_R5.Size = new System.Drawing.Size(40, 20);
            this.label_R5.TabIndex = 80;
            this.label_R5.Text = "R6";
            this.label_R5.Visible = false;
            // 
            // label_R4
            // 
            this.label_R4.Location = new System.Drawing.Point(8, 156);
            this.label_R4.Name = "label_R4";
            this.label_R4.Size = new System.Drawing.Size(40, 20);
            this.label_R4.TabIndex = 81;
            this.label_R4.Text = "R5";
            this.label_R4.Visible = false;
            // 
            // label_R3
            // 
            this.label_R3.Location = new System.Drawing.Point(8, 131);
            this.label_R3.Name = "label_R3";
            this.label_R3.Size = new System.Drawing.Size(40, 20);
            this.label_R3.TabIndex = 82;
            this.label_R3.Text = "R4";
            this.label_R3.Visible = false;
            // 
            // label_R2
            // 
            this.label_R2.Location = new System.Drawing.Point(8, 106);
            this.label_R2.Name = "label_R2";
            this.label_R2.Size = new System.Drawing.Size(40, 20);
            this.label_R2.TabIndex = 83;
            this.label_R2.Text = "R3";
            this.label_R2.Visible = false;
            // 
            // label_R1
            // 
            this.label_R1.Location = new System.Drawing.Point(8, 81);
            this.label_R1.Name = "label_R1";
            this.label_R1.Size = new System.Drawing.Size(40, 20);
            this.label_R1.TabIndex = 84;
            this.label_R1.Text = "R2";
            this.label_R1.Visible = false;
            // 
            // label_R0
            // 
            this.label_R0.Location = new System.Drawing.Point(8, 56);
            this.label_R0.Name = "label_R0";
            this.label_R0.Size = new System.Drawing.Size(40, 20);
            this.label_R0.TabIndex = 85;
            this.label_R0.Text = "R1";
            this.label_R0.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 281);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 20);
            this.label10.TabIndex = 86;
            this.label10.Text = "";
            this.label10.Visible = false;
            // 
            // label10a0
            // 
            this.label10a0.Location = new System.Drawing.Point(50, 281);
            this.label10a0.Name = "label10a0";
            this.label10a0.Size = new System.Drawing.Size(80, 20);
            this.label10a0.TabIndex = 87;
            this.label10a0.Text = "";
            this.label10a0.Visible = false;
            // 
            // label9a0
            // 
            this.label9a0.Location = new System.Drawing.Point(50, 256);
            this.label9a0.Name = "label9a0";
            this.label9a0.Size = new System.Drawing.Size(80, 20);
            this.label9a0.TabIndex = 88;
            this.label9a0.Text = "";
            this.label9a0.Visible = false;
            // 
            // label8a0
            // 
            this.label8a0.Location = new System.Drawing.Point(50, 231);
            this.label8a0.Name = "label8a0";
            this.label8a0.Size = new System.Drawing.Size(80, 20);
            this.label8a0.TabIndex = 89;
            this.label8a0.Text = "";
            this.label8a0.Visible = false;
            // 
            // label7a0
            // 
            this.label7a0.Location = new System.Drawing.Point(50, 206);
            this.label7a0.Name = "label7a0";
            this.label7a0.Size = new System.Drawing.Size(80, 20);
            this.label7a0.TabIndex = 90;
            this.label7a0.Text = "";
            this.label7a0.Visible = false;
            // 
            // label6a0
            // 
            this.label6a0.Location = new System.Drawing.Point(50, 181);
            this.label6a0.Name = "label6a0";
            this.label6a0.Size = new System.Drawing.Size(80, 20);
            this.label6a0.TabIndex = 91;
            this.label6a0.Text = "";
            this.label6a0.Visible = false;
            // 
            // label5a0
            // 
            this.label5a0.Location = new System.Drawing.Point(50, 156);
            this.label5a0.Name = "label5a0";
            this.label5a0.Size = new System.Drawing.Size(80, 20);
            this.label5a0.TabIndex = 92;
            this.label5a0.Text = "";
            this.label5a0.Visible = false;
            // 
            // label4a0
            // 
            this.label4a0.Location = new System.Drawing.Point(50, 131);
            this.label4a0.Name = "label4a0";
            this.label4a0.Size = new System.Drawing.Size(80, 20);
            this.label4a0.TabIndex = 93;
            this.label4a0.Text = "";
            this.label4a0.Visible = false;
            // 
            // label3a0
            // 
            this.label3a0.Location = new System.Drawing.Point(50, 106);
            this.label3a0.Name = "label3a0";
            this.label3a0.Size = new System.Drawing.Size(80, 20);
            this.label3a0.TabIndex = 94;
            this.label3a0.Text = "";
            this.label3a0.Visible = false;
            // 
            // label2a0
            // 
            this.label2a0.Location = new System.Drawing.Point(50, 81);
            this.label2a0.Name = "label2a0";
            this.label2a0.Size = new System.Drawing.Size(80, 20);
            this.label2a0.TabIndex = 95;
            this.label2a0.Text = "";
            this.label2a0.Visible = false;
            // 
            // label1a0
            // 
            this.label1a0.Location = new System.Drawing.Point(50, 56);
            this.label1a0.Name = "label1a0";
            this.label1a0.Size = new System.Drawing.Size(80, 20);
            this.label1a0.TabIndex = 96;
            this.label1a0.Text = "";
            this.label1a0.Visible = false;
            // 
            // label_pos0
            // 
            this.label_pos0.Location = new System.Drawing.Point(4, 4);
            this.label_pos0.Name = "label_pos0";
            this.label_pos0.Size = new System.Drawing.Size(80, 18);
            this.label_pos0.TabIndex = 97;
            this.label_pos0.Text = "";
            // 
            // label_stat0
            // 
            this.label_stat0.Location = new System.Drawing.Point(4, 82);
            this.label_stat0.Name = "label_stat0";
            this.label_stat0.Size = new System.Drawing.Size(108, 14);
            this.label_stat0.TabIndex = 98;
            this.label_stat0.Text = "";
            // 
            // label_stat8
            // 
            this.label_stat8.Location = new System.Drawing.Point(224, 110);
            this.label_stat8.Name = "label_stat8";
            this.label_stat8.Size = new System.Drawing.Size(108, 14);
            this.label_stat8.TabIndex = 99;
            this.label_stat8.Text = "";
            // 
            // label_pos4
            // 
            this.label_pos4.Location = new System.Drawing.Point(4, 24);
            this.label_pos4.Name = "label_pos4";
            this.label_pos4.Size = new System.Drawing.Size(80, 18);
            this.label_pos4.TabIndex = 100;
            this.label_pos4.Text = "";
            // 
            // label_stat4
            // 
            this.label_stat4.Location = new System.Drawing.Point(114, 96);
            this.label_stat4.Name = "label_stat4";
            this.label_stat4.Size = new System.Drawing.Size(108, 14);
            this.label_stat4.TabIndex = 101;
            this.label_stat4.Text = "";
            // 
            // label_pos3
            // 
            this.label_pos3.Location = new System.Drawing.Point(250, 4);
            this.label_pos3.Name = "label_pos3";
            this.label_pos3.Size = new System.Drawing.Size(80, 18);
            this.label_pos3.TabIndex = 102;
            this.label_pos3.Text = "";
            // 
            // label_stat7
            // 
            this.label_stat7.Location = new System.Drawing.Point(114, 110);
            this.label_stat7.Name = "label_stat7";
            this.label_stat7.Size = new System.Drawing.Size(108, 14);
            this.label_stat7.TabIndex = 103;
            this.label_stat7.Text = "";
            // 
            // label_stat3
            // 
            this.label_stat3.Location = new System.Drawing.Point(4, 96);
            this.label_stat3.Name = "label_stat3";
            this.label_stat3.Size = new System.Drawing.Size(108, 14);
            this.label_stat3.TabIndex = 104;
            this.label_stat3.Text = "";
            // 
            // label_pos2
            // 
            this.label_pos2.Location = new System.Drawing.Point(168, 4);
            this.label_pos2.Name = "label_pos2";
            this.label_pos2.Size = new System.Drawing.Size(80, 18);
            this.label_pos2.TabIndex = 105;
            this.label_pos2.Text = "";
            // 
            // label_stat6
            // 
            this.label_stat6.Location = new System.Drawing.Point(4, 110);
            this.label_stat6.Name = "label_stat6";
            this.label_stat6.Size = new System.Drawing.Size(108, 14);
            this.label_stat6.TabIndex = 106;
            this.label_stat6.Text = "";
            // 
            // label_stat2
            // 
            this.label_stat2.Location = new System.Drawing.Point(224, 82);
            this.label_stat2.Name = "label_stat2";
            this.label_stat2.Size = new System.Drawing.Size(108, 14);
            this.label_stat2.TabIndex = 107;
            this.label_stat2.Text = "";
            // 
            // label_pos1
            // 
            this.label_pos1.Location = new System.Drawing.Point(86, 4);
            this.label_pos1.Name = "label_pos1";
            this.label_pos1.Size = new System.Drawing.Size(80, 18);
            this.label_pos1.TabIndex = 108;
            this.label_pos1.Text = "";
            // 
            // label_stat5
            // 
            this.label_stat5.Location = new System.Drawing.Point(224, 96);
            this.label_stat5.Name = "label_stat5";
            this.label_stat5.Size = new System.Drawing.Size(108, 14);
            this.label_stat5.TabIndex = 109;
            this.label_stat5.Text = "";
            // 
            // label_stat1
            // 
            this.label_stat1.Location = new System.Drawing.Point(114, 82);
            this.label_stat1.Name = "label_stat1";
            this.label_stat1.Size = new System.Drawing.Size(108, 14);
            this.label_stat1.TabIndex = 110;
            this.label_stat1.Text = "";
            // 
            // label_pos7
            // 
            this.label_pos7.Location = new System.Drawing.Point(250, 24);
            this.label_pos7.Name = "label_pos7";
            this.label_pos7.Size = new System.Drawing.Size(80, 18);
            this.label_pos7.TabIndex = 111;
            this.label_pos7.Text = "";
            // 
            // label_pos6
            // 
            this.label_pos6.Location = new System.Drawing.Point(168, 24);
            this.label_pos6.Name = "label_pos6";
            this.label_pos6.Size = new System.Drawing.Size(80, 18);
            this.label_pos6.TabIndex = 112;
            this.label_pos6.Text = "";
            // 
            // label_pos5
            // 
            this.label_pos5.Location = new System.Drawing.Point(86, 24);
            this.label_pos5.Name = "label_pos5";
            this.label_pos5.Size = new System.Drawing.Size(80, 18);
            this.label_pos5.TabIndex = 113;
            this.label_pos5.Text = "";
            // 
            // label_pos11
            // 
            this.label_pos11.Location = new System.Drawing.Point(250, 44);
            this.label_pos11.Name = "label_pos11";
            this.label_pos11.Size = new System.Drawing.Size(80, 18);
            this.label_pos11.TabIndex = 114;
            this.label_pos11.Text = "";
            // 
            // label_pos13
            // 
            this.label_pos13.Location = new System.Drawing.Point(86, 64);
            this.label_pos13.Name = "label_pos13";
            this.label_pos13.Size = new System.Drawing.Size(80, 18);
            this.label_pos13.TabIndex = 115;
            this.label_pos13.Text = "";
            // 
            // label_pos10
            // 
            this.label_pos10.Location = new System.Drawing.Point(168, 44);
            this.label_pos10.Name = "label_pos10";
            this.label_pos10.Size = new System.Drawing.Size(80, 18);
            this.label_pos10.TabIndex = 116;
            this.label_pos10.Text = "";
            // 
            // label_pos12
            // 
            this.label_pos12.Location = new System.Drawing.Point(4, 64);
            this.label_pos12.Name = "label_pos12";
            this.label_pos12.Size = new System.Drawing.Size(80, 18);
            this.label_pos12.TabIndex = 117;
            this.label_pos12.Text = "";
            // 
            // label_pos9
            // 
            this.label_pos9.Location = new System.Drawing.Point(86, 44);
            this.label_pos9.Name = "label_pos9";
            this.label_pos9.Size = new System.Drawing.Size(80, 18);
            this.label_pos9.TabIndex = 118;
            this.label_pos9.Text = "";
            // 
            // label_pos8
            // 
            this.label_pos8.Location = new System.Drawing.Point(4, 44);
            this.label_pos8.Name = "label_pos8";
            this.label_pos8.Size = new System.Drawing.Size(80, 18);
            this.label_pos8.TabIndex = 119;
            this.label_pos8.Text = "";
            // 
            // label_ip0
            // 
            this.label_ip0.Location = new System.Drawing.Point(4, 2);
            this.label_ip0.Name = "label_ip0";
            this.label_ip0.Size = new System.Drawing.Size(240, 18);
            this.label_ip0.TabIndex = 120;
            this.label_ip0.Text = "IP [%] / deviation";
            // 
            // label_ip20
            // 
            this.label_ip20.Location = new System.Drawing.Point(210, 157);
            this.label_ip20.Name = "label_ip20";
            this.label_ip20.Size = new System.Drawing.Size(60, 15);
            this.label_ip20.TabIndex = 121;
            this.label_ip20.Text = "";
            // 
            // label_ip10
            // 
            this.label_ip10.Location = new System.Drawing.Point(46, 157);
            this.label_ip10.Name = "label_ip10";
            this.label_ip10.Size = new System.Drawing.Size(60, 15);
            this.label_ip10.TabIndex = 122;
            this.label_ip10.Text = "";
            // 
            // label_ip19
            // 
            this.label_ip19.Location = new System.Drawing.Point(210, 142);
            this.label_ip19.Name = "label_ip19";
            this.label_ip19.Size = new System.Drawing.Size(60, 15);
            this.label_ip19.TabIndex = 123;
            this.label_ip19.Text = "";
            // 
            // label_ip9
            // 
            this.label_ip9.Location = new System.Drawing.Point(46, 142);
            this.label_ip9.Name = "label_ip9";
            this.label_ip9.Size = new System.Drawing.Size(60, 15);
            this.label_ip9.TabIndex = 124;
            this.label_ip9.Text = "";
            // 
            // label_ip18
            // 
            this.label_ip18.Location = new System.Drawing.Point(210, 127);
            this.label_ip18.Name = "label_ip18";
            this.label_ip18.Size = new System.Drawing.Size(60, 15);
            this.label_ip18.TabIndex = 125;
            this.label_ip18.Text = "";
            // 
            // label_ip8
            // 
            this.label_ip8.Location = new System.Drawing.Point(46, 127);
            this.label_ip8.Name = "label_ip8";
            this.label_ip8.Size = new System.Drawing.Size(60, 15);
            this.label_ip8.TabIndex = 126;
            this.label_ip8.Text = "";
            // 
            // label_ip17
            // 
            this.label_ip17.Location = new System.Drawing.Point(210, 112);
            this.label_ip17.Name = "label_ip17";
            this.label_ip17.Size = new System.Drawing.Size(60, 15);
            this.label_ip17.TabIndex = 127;
            this.label_ip17.Text = "";
            // 
            // label_ip7
            // 
            this.label_ip7.Location = new System.Drawing.Point(46, 112);
            this.label_ip7.Name = "label_ip7";
            this.label_ip7.Size = new System.Drawing.Size(60, 15);
            this.label_ip7.TabIndex = 128;
            this.label_ip7.Text = "";
            // 
            // label_ip16
            // 
            this.label_ip16.Location = new System.Drawing.Point(210, 97);
            this.label_ip16.Name = "label_ip16";
            this.label_ip16.Size = new System.Drawing.Size(60, 15);
            this.label_ip16.TabIndex = 129;
            this.label_ip16.Text = "";
            // 
            // label_ip6
            // 
            this.label_ip6.Location = new System.Drawing.Point(46, 97);
            this.label_ip6.Name = "label_ip6";
            this.label_ip6.Size = new System.Drawing.Size(60, 15);
            this.label_ip6.TabIndex = 130;
            this.label_ip6.Text = "";
            // 
            // label_ip15
            // 
            this.label_ip15.Location = new System.Drawing.Point(210, 82);
            this.label_ip15.Name = "label_ip15";
            this.label_ip15.Size = new System.Drawing.Size(60, 15);
            this.label_ip15.TabIndex = 131;
            this.label_ip15.Text = "";
            // 
            // label_ip5
            // 
            this.label_ip5.Location = new System.Drawing.Point(46, 82);
            this.label_ip5.Name = "label_ip5";
            this.label_ip5.Size = new System.Drawing.Size(60, 15);
            this.label_ip5.TabIndex = 132;
            this.label_ip5.Text = "";
            // 
            // label_ip14
            // 
            this.label_ip14.Location = new System.Drawing.Point(210, 67);
            this.label_ip14.Name = "label_ip14";
            this.label_ip14.Size = new System.Drawing.Size(60, 15);
            this.label_ip14.TabIndex = 133;
            this.label_ip14.Text = "";
            // 
            // label_ip4
            // 
            this.label_ip4.Location = new System.Drawing.Point(46, 67);
            this.label_ip4.Name = "label_ip4";
            this.label_ip4.Size = new System.Drawing.Size(60, 15);
            this.label_ip4.TabIndex = 134;
            this.label_ip4.Text = "";
            // 
            // label_ip13
            // 
            this.label_ip13.Location = new System.Drawing.Point(210, 52);
            this.label_ip13.Name = "label_ip13";
            this.label_ip13.Size = new System.Drawing.Size(60, 15);
            this.label_ip13.TabIndex = 135;
            this.label_ip13.Text = "";
            // 
            // label_ip3
            // 
            this.label_ip3.Location = new System.Drawing.Point(46, 52);
            this.label_ip3.Name = "label_ip3";
            this.label_ip3.Size = new System.Drawing.Size(60, 15);
            this.label_ip3.TabIndex = 136;
            this.label_ip3.Text = "";
            // 
            // label_ip12
            // 
            this.label_ip12.Location = new System.Drawing.Point(210, 37);
            this.label_ip12.Name = "label_ip12";
            this.label_ip12.Size = new System.Drawing.Size(60, 15);
            this.label_ip12.TabIndex = 137;
            this.label_ip12.Text = "";
            // 
            // label_ip2
            // 
            this.label_ip2.Location = new System.Drawing.Point(46, 37);
            this.label_ip2.Name = "label_ip2";
            this.label_ip2.Size = new System.Drawing.Size(60, 15);
            this.label_ip2.TabIndex = 138;
            this.label_ip2.Text = "";
            // 
            // label_ip11
            // 
            this.label_ip11.Location = new System.Drawing.Point(210, 22);
            this.label_ip11.Name = "label_ip11";
            this.label_ip11.Size = new System.Drawing.Size(60, 15);
            this.label_ip11.TabIndex = 139;
            this.label_ip11.Text = "";
            // 
            // label_ip1
            // 
            this.label_ip1.Location = new System.Drawing.Point(46, 22);
            this.label_ip1.Name = "label_ip1";
            this.label_ip1.Size = new System.Drawing.Size(60, 15);
            this.label_ip1.TabIndex = 140;
            this.label_ip1.Text = "";
            // 
            // button_ip_left
            // 
            this.button_ip_left.Location = new System.Drawing.Point(250, 0);
            this.button_ip_left.Name = "button_ip_left";
            this.button_ip_left.Size = new System.Drawing.Size(38, 20);
            this.button_ip_left.TabIndex = 141;
            this.button_ip_left.Text = "<";
            this.button_ip_left.UseVisualStyleBackColor = true;
            this.button_ip_left.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_ip_right
            // 
            this.button_ip_right.Location = new System.Drawing.Point(290, 0);
            this.button_ip_right.Name = "button_ip_right";
            this.button_ip_right.Size = new System.Drawing.Size(38, 20);
            this.button_ip_right.TabIndex = 142;
            this.button_ip_right.Text = ">";
            this.button_ip_right.UseVisualStyleBackColor = true;
            this.button_ip_right.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // label_ip_r9
            // 
            this.label_ip_r9.Location = new System.Drawing.Point(4, 157);
            this.label_ip_r9.Name = "label_ip_r9";
            this.label_ip_r9.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r9.TabIndex = 143;
            this.label_ip_r9.Text = "";
            // 
            // label_ip_r8
            // 
            this.label_ip_r8.Location = new System.Drawing.Point(4, 142);
            this.label_ip_r8.Name = "label_ip_r8";
            this.label_ip_r8.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r8.TabIndex = 144;
            this.label_ip_r8.Text = "";
            // 
            // label_ip_r7
            // 
            this.label_ip_r7.Location = new System.Drawing.Point(4, 127);
            this.label_ip_r7.Name = "label_ip_r7";
            this.label_ip_r7.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r7.TabIndex = 145;
            this.label_ip_r7.Text = "";
            // 
            // label_ip_r6
            // 
            this.label_ip_r6.Location = new System.Drawing.Point(4, 112);
            this.label_ip_r6.Name = "label_ip_r6";
            this.label_ip_r6.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r6.TabIndex = 146;
            this.label_ip_r6.Text = "";
            // 
            // label_ip_r0
            // 
            this.label_ip_r0.Location = new System.Drawing.Point(4, 22);
            this.label_ip_r0.Name = "label_ip_r0";
            this.label_ip_r0.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r0.TabIndex = 147;
            this.label_ip_r0.Text = "";
            // 
            // label_ip_r5
            // 
            this.label_ip_r5.Location = new System.Drawing.Point(4, 97);
            this.label_ip_r5.Name = "label_ip_r5";
            this.label_ip_r5.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r5.TabIndex = 148;
            this.label_ip_r5.Text = "";
            // 
            // label_ip_r1
            // 
            this.label_ip_r1.Location = new System.Drawing.Point(4, 37);
            this.label_ip_r1.Name = "label_ip_r1";
            this.label_ip_r1.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r1.TabIndex = 149;
            this.label_ip_r1.Text = "";
            // 
            // label_ip_r2
            // 
            this.label_ip_r2.Location = new System.Drawing.Point(4, 52);
            this.label_ip_r2.Name = "label_ip_r2";
            this.label_ip_r2.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r2.TabIndex = 150;
            this.label_ip_r2.Text = "";
            // 
            // label_ip_r3
            // 
            this.label_ip_r3.Location = new System.Drawing.Point(4, 67);
            this.label_ip_r3.Name = "label_ip_r3";
            this.label_ip_r3.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r3.TabIndex = 151;
            this.label_ip_r3.Text = "";
            // 
            // label_ip_r4
            // 
            this.label_ip_r4.Location = new System.Drawing.Point(4, 82);
            this.label_ip_r4.Name = "label_ip_r4";
            this.label_ip_r4.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r4.TabIndex = 152;
            this.label_ip_r4.Text = "";
            // 
            // label_ipd20
            // 
            this.label_ipd20.Location = new System.Drawing.Point(272, 157);
            this.label_ipd20.Name = "label_ipd20";
            this.label_ipd20.Size = new System.Drawing.Size(54, 15);
            this.label_ipd20.TabIndex = 153;
            this.label_ipd20.Text = "";
            // 
            // label_ipd10
            // 
            this.label_ipd10.Location = new System.Drawing.Point(108, 157);
            this.label_ipd10.Name = "label_ipd10";
            this.label_ipd10.Size = new System.Drawing.Size(54, 15);
            this.label_ipd10.TabIndex = 154;
            this.label_ipd10.Text = "";
            // 
            // label_ipd19
            // 
            this.label_ipd19.Location = new System.Drawing.Point(272, 142);
            this.label_ipd19.Name = "label_ipd19";
            this.label_ipd19.Size = new System.Drawing.Size(54, 15);
            this.label_ipd19.TabIndex = 155;
            this.label_ipd19.Text = "";
            // 
            // label_ipd9
            // 
            this.label_ipd9.Location = new System.Drawing.Point(108, 142);
            this.label_ipd9.Name = "label_ipd9";
            this.label_ipd9.Size = new System.Drawing.Size(54, 15);
            this.label_ipd9.TabIndex = 156;
            this.label_ipd9.Text = "";
            // 
            // label_ipd18
            // 
            this.label_ipd18.Location = new System.Drawing.Point(272, 127);
            this.label_ipd18.Name = "label_ipd18";
            this.label_ipd18.Size = new System.Drawing.Size(54, 15);
            this.label_ipd18.TabIndex = 157;
            this.label_ipd18.Text = "";
            // 
            // label_ipd8
            // 
            this.label_ipd8.Location = new System.Drawing.Point(108, 127);
            this.label_ipd8.Name = "label_ipd8";
            this.label_ipd8.Size = new System.Drawing.Size(54, 15);
            this.label_ipd8.TabIndex = 158;
            this.label_ipd8.Text = "";
            // 
            // label_ipd17
            // 
            this.label_ipd17.Location = new System.Drawing.Point(272, 112);
            this.label_ipd17.Name = "label_ipd17";
            this.label_ipd17.Size = new System.Drawing.Size(54, 15);
            this.label_ipd17.TabIndex = 159;
            this.label_ipd17.Text = "";
            // 
            // label_ipd7
            // 
            this.label_ipd7.Location = new System.Drawing.Point(108, 112);
            this.label_ipd7.Name = "label_ipd7";
            this.label_ipd7.Size = new System.Drawing.Size(54, 15);
            this.label_ipd7.TabIndex = 160;
            this.label_ipd7.Text = "";
            // 
            // label_ipd16
            // 
            this.label_ipd16.Location = new System.Drawing.Point(272, 97);
            this.label_ipd16.Name = "label_ipd16";
            this.label_ipd16.Size = new System.Drawing.Size(54, 15);
            this.label_ipd16.TabIndex = 161;
            this.label_ipd16.Text = "";
            // 
            // label_ipd6
            // 
            this.label_ipd6.Location = new System.Drawing.Point(108, 97);
            this.label_ipd6.Name = "label_ipd6";
            this.label_ipd6.Size = new System.Drawing.Size(54, 15);
            this.label_ipd6.TabIndex = 162;
            this.label_ipd6.Text = "";
            // 
            // label_ipd15
            // 
            this.label_ipd15.Location = new System.Drawing.Point(272, 82);
            this.label_ipd15.Name = "label_ipd15";
            this.label_ipd15.Size = new System.Drawing.Size(54, 15);
            this.label_ipd15.TabIndex = 163;
            this.label_ipd15.Text = "";
            // 
            // label_ipd5
            // 
            this.label_ipd5.Location = new System.Drawing.Point(108, 82);
            this.label_ipd5.Name = "label_ipd5";
            this.label_ipd5.Size = new System.Drawing.Size(54, 15);
            this.label_ipd5.TabIndex = 164;
            this.label_ipd5.Text = "";
            // 
            // label_ipd14
            // 
            this.label_ipd14.Location = new System.Drawing.Point(272, 67);
            this.label_ipd14.Name = "label_ipd14";
            this.label_ipd14.Size = new System.Drawing.Size(54, 15);
            this.label_ipd14.TabIndex = 165;
            this.label_ipd14.Text = "";
            // 
            // label_ipd4
            // 
            this.label_ipd4.Location = new System.Drawing.Point(108, 67);
            this.label_ipd4.Name = "label_ipd4";
            this.label_ipd4.Size = new System.Drawing.Size(54, 15);
            this.label_ipd4.TabIndex = 166;
            this.label_ipd4.Text = "";
            // 
            // label_ipd13
            // 
            this.label_ipd13.Location = new System.Drawing.Point(272, 52);
            this.label_ipd13.Name = "label_ipd13";
            this.label_ipd13.Size = new System.Drawing.Size(54, 15);
            this.label_ipd13.TabIndex = 167;
            this.label_ipd13.Text = "";
            // 
            // label_ipd3
            // 
            this.label_ipd3.Location = new System.Drawing.Point(108, 52);
            this.label_ipd3.Name = "label_ipd3";
            this.label_ipd3.Size = new System.Drawing.Size(54, 15);
            this.label_ipd3.TabIndex = 168;
            this.label_ipd3.Text = "";
            // 
            // label_ipd12
            // 
            this.label_ipd12.Location = new System.Drawing.Point(272, 37);
            this.label_ipd12.Name = "label_ipd12";
            this.label_ipd12.Size = new System.Drawing.Size(54, 15);
            this.label_ipd12.TabIndex = 169;
            this.label_ipd12.Text = "";
            // 
            // label_ipd2
            // 
            this.label_ipd2.Location = new System.Drawing.Point(108, 37);
            this.label_ipd2.Name = "label_ipd2";
            this.label_ipd2.Size = new System.Drawing.Size(54, 15);
            this.label_ipd2.TabIndex = 170;
            this.label_ipd2.Text = "";
            // 
            // label_ipd11
            // 
            this.label_ipd11.Location = new System.Drawing.Point(272, 22);
            this.label_ipd11.Name = "label_ipd11";
            this.label_ipd11.Size = new System.Drawing.Size(54, 15);
            this.label_ipd11.TabIndex = 171;
            this.label_ipd11.Text = "";
            // 
            // label_ipd1
            // 
            this.label_ipd1.Location = new System.Drawing.Point(108, 22);
            this.label_ipd1.Name = "label_ipd1";
            this.label_ipd1.Size = new System.Drawing.Size(54, 15);
            this.label_ipd1.TabIndex = 172;
            this.label_ipd1.Text = "";
            // 
            // graph_hist
            // 
            this.graph_hist.Location = new System.Drawing.Point(0, 26);
            this.graph_hist.Name = "graph_hist";
            this.graph_hist.Size = new System.Drawing.Size(332, 170);
            this.graph_hist.TabIndex = 173;
            this.graph_hist.ScrollGrace = 0D;
            this.graph_hist.MouseClick += new System.Windows.Forms.MouseEventHandler(this.graph_MouseClick);
            this.graph_hist.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.graph_hist_ZoomEvent);
            // 
            // label_hist10
            // 
            this.label_hist10.Location = new System.Drawing.Point(46, 148);
            this.label_hist10.Name = "label_hist10";
            this.label_hist10.Size = new System.Drawing.Size(70, 14);
            this.label_hist10.TabIndex = 174;
            this.label_hist10.Text = "";
            // 
            // label_hist9
            // 
            this.label_hist9.Location = new System.Drawing.Point(46, 134);
            this.label_hist9.Name = "label_hist9";
            this.label_hist9.Size = new System.Drawing.Size(70, 14);
            this.label_hist9.TabIndex = 175;
            this.label_hist9.Text = "";
            // 
            // label_hist8
            // 
            this.label_hist8.Location = new System.Drawing.Point(46, 120);
            this.label_hist8.Name = "label_hist8";
            this.label_hist8.Size = new System.Drawing.Size(70, 14);
            this.label_hist8.TabIndex = 176;
            this.label_hist8.Text = "";
            // 
            // label_hist7
            // 
            this.label_hist7.Location = new System.Drawing.Point(46, 106);
            this.label_hist7.Name = "label_hist7";
            this.label_hist7.Size = new System.Drawing.Size(70, 14);
            this.label_hist7.TabIndex = 177;
            this.label_hist7.Text = "";
            // 
            // label_hist6
            // 
            this.label_hist6.Location = new System.Drawing.Point(46, 92);
            this.label_hist6.Name = "label_hist6";
            this.label_hist6.Size = new System.Drawing.Size(70, 14);
            this.label_hist6.TabIndex = 178;
            this.label_hist6.Text = "";
            // 
            // label_hist5
            // 
            this.label_hist5.Location = new System.Drawing.Point(46, 78);
            this.label_hist5.Name = "label_hist5";
            this.label_hist5.Size = new System.Drawing.Size(70, 14);
            this.label_hist5.TabIndex = 179;
            this.label_hist5.Text = "";
            // 
            // label_hist4
            // 
            this.label_hist4.Location = new System.Drawing.Point(46, 64);
            this.label_hist4.Name = "label_hist4";
            this.label_hist4.Size = new System.Drawing.Size(70, 14);
            this.label_hist4.TabIndex = 180;
            this.label_hist4.Text = "";
            // 
            // label_hist3
            // 
            this.label_hist3.Location = new System.Drawing.Point(46, 50);
            this.label_hist3.Name = "label_hist3";
            this.label_hist3.Size = new System.Drawing.Size(70, 14);
            this.label_hist3.TabIndex = 181;
            this.label_hist3.Text = "";
            // 
            // label_hist2
            // 
            this.label_hist2.Location = new System.Drawing.Point(46, 36);
            this.label_hist2.Name = "label_hist2";
            this.label_hist2.Size = new System.Drawing.Size(70, 14);
            this.label_hist2.TabIndex = 182;
            this.label_hist2.Text = "";
            // 
            // label_hist1
            // 
            this.label_hist1.Location = new System.Drawing.Point(46, 22);
            this.label_hist1.Name = "label_hist1";
            this.label_hist1.Size = new System.Drawing.Size(70, 14);
            this.label_hist1.TabIndex = 183;
            this.label_hist1.Text = "";
            // 
            // label_hist0
            // 
            this.label_hist0.Location = new System.Drawing.Point(4, 4);
            this.label_hist0.Name = "label_hist0";
            this.label_hist0.Size = new System.Drawing.Size(120, 18);
            this.label_hist0.TabIndex = 184;
            this.label_hist0.Text = "History";
            // 
            // button_hist
            // 
            this.button_hist.Location = new System.Drawing.Point(126, 2);
            this.button_hist.Name = "button_hist";
            this.button_hist.Size = new System.Drawing.Size(110, 22);
            this.button_hist.TabIndex = 185;
            this.button_hist.Text = "->History-graph";
            this.button_hist.UseVisualStyleBackColor = true;
            this.button_hist.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // label_hist10c
            // 
            this.label_hist10c.Location = new System.Drawing.Point(262, 148);
            this.label_hist10c.Name = "label_hist10c";
            this.label_hist10c.Size = new System.Drawing.Size(66, 14);
            this.label_hist10c.TabIndex = 186;
            this.label_hist10c.Text = "";
            // 
            // label_hist10b
            // 
            this.label_hist10b.Location = new System.Drawing.Point(190, 148);
            this.label_hist10b.Name = "label_hist10b";
            this.label_hist10b.Size = new System.Drawing.Size(70, 14);
            this.label_hist10b.TabIndex = 187;
            this.label_hist10b.Text = "";
            // 
            // label_hist10a
            // 
            this.label_hist10a.Location = new System.Drawing.Point(118, 148);
            this.label_hist10a.Name = "label_hist10a";
            this.label_hist10a.Size = new System.Drawing.Size(70, 14);
            this.label_hist10a.TabIndex = 188;
            this.label_hist10a.Text = "";
            // 
            // label_hist9c
            // 
            this.label_hist9c.Location = new System.Drawing.Point(262, 134);
            this.label_hist9c.Name = "label_hist9c";
            this.label_hist9c.Size = new System.Drawing.Size(66, 14);
            this.label_hist9c.TabIndex = 189;
            this.label_hist9c.Text = "";
            // 
            // label_hist9b
            // 
            this.label_hist9b.Location = new System.Drawing.Point(190, 134);
            this.label_hist9b.Name = "label_hist9b";
            this.label_hist9b.Size = new System.Drawing.Size(70, 14);
            this.label_hist9b.TabIndex = 190;
            this.label_hist9b.Text = "";
            // 
            // label_hist9a
            // 
            this.label_hist9a.Location = new System.Drawing.Point(118, 134);
            this.label_hist9a.Name = "label_hist9a";
            this.label_hist9a.Size = new System.Drawing.Size(70, 14);
            this.label_hist9a.TabIndex = 191;
            this.label_hist9a.Text = "";
            // 
            // label_hist8c
            // 
            this.label_hist8c.Location = new System.Drawing.Point(262, 120);
            this.label_hist8c.Name = "label_hist8c";
            this.label_hist8c.Size = new System.Drawing.Size(66, 14);
            this.label_hist8c.TabIndex = 192;
            this.label_hist8c.Text = "";
            // 
            // label_hist8b
            // 
            this.label_hist8b.Location = new System.Drawing.Point(190, 120);
            this.label_hist8b.Name = "label_hist8b";
            this.label_hist8b.Size = new System.Drawing.Size(70, 14);
            this.label_hist8b.TabIndex = 193;
            this.label_hist8b.Text = "";
            // 
            // label_hist8a
            // 
            this.label_hist8a.Location = new System.Drawing.Point(118, 120);
            this.label_hist8a.Name = "label_hist8a";
            this.label_hist8a.Size = new System.Drawing.Size(70, 14);
            this.label_hist8a.TabIndex = 194;
            this.label_hist8a.Text = "";
            // 
            // label_hist_R9
            // 
            this.label_hist_R9.Location = new System.Drawing.Point(4, 148);
            this.label_hist_R9.Name = "label_hist_R9";
            this.label_hist_R9.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R9.TabIndex = 195;
            this.label_hist_R9.Text = "";
            // 
            // label_hist7c
            // 
            this.label_hist7c.Location = new System.Drawing.Point(262, 106);
            this.label_hist7c.Name = "label_hist7c";
            this.label_hist7c.Size = new System.Drawing.Size(66, 14);
            this.label_hist7c.TabIndex = 196;
            this.label_hist7c.Text = "";
            // 
            // label_hist7b
            // 
            this.label_hist7b.Location = new System.Drawing.Point(190, 106);
            this.label_hist7b.Name = "label_hist7b";
            this.label_hist7b.Size = new System.Drawing.Size(70, 14);
            this.label_hist7b.TabIndex = 197;
            this.label_hist7b.Text = "";
            // 
            // label_hist7a
            // 
            this.label_hist7a.Location = new System.Drawing.Point(118, 106);
            this.label_hist7a.Name = "label_hist7a";
            this.label_hist7a.Size = new System.Drawing.Size(70, 14);
            this.label_hist7a.TabIndex = 198;
            this.label_hist7a.Text = "";
            // 
            // label_hist_R8
            // 
            this.label_hist_R8.Location = new System.Drawing.Point(4, 134);
            this.label_hist_R8.Name = "label_hist_R8";
            this.label_hist_R8.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R8.TabIndex = 199;
            this.label_hist_R8.Text = "";
            // 
            // label_hist6c
            // 
            this.label_hist6c.Location = new System.Drawing.Point(262, 92);
            this.label_hist6c.Name = "label_hist6c";
            this.label_hist6c.Size = new System.Drawing.Size(66, 14);
            this.label_hist6c.TabIndex = 200;
            this.label_hist6c.Text = "";
            // 
            // label_hist6b
            // 
            this.label_hist6b.Location = new System.Drawing.Point(190, 92);
            this.label_hist6b.Name = "label_hist6b";
            this.label_hist6b.Size = new System.Drawing.Size(70, 14);
            this.label_hist6b.TabIndex = 201;
            this.label_hist6b.Text = "";
            // 
            // label_hist6a
            // 
            this.label_hist6a.Location = new System.Drawing.Point(118, 92);
            this.label_hist6a.Name = "label_hist6a";
            this.label_hist6a.Size = new System.Drawing.Size(70, 14);
            this.label_hist6a.TabIndex = 202;
            this.label_hist6a.Text = "";
            // 
            // label_hist5c
            // 
            this.label_hist5c.Location = new System.Drawing.Point(262, 78);
            this.label_hist5c.Name = "label_hist5c";
            this.label_hist5c.Size = new System.Drawing.Size(66, 14);
            this.label_hist5c.TabIndex = 203;
            this.label_hist5c.Text = "";
            // 
            // label_hist5b
            // 
            this.label_hist5b.Location = new System.Drawing.Point(190, 78);
            this.label_hist5b.Name = "label_hist5b";
            this.label_hist5b.Size = new System.Drawing.Size(70, 14);
            this.label_hist5b.TabIndex = 204;
            this.label_hist5b.Text = "";
            // 
            // label_hist5a
            // 
            this.label_hist5a.Location = new System.Drawing.Point(118, 78);
            this.label_hist5a.Name = "label_hist5a";
            this.label_hist5a.Size = new System.Drawing.Size(70, 14);
            this.label_hist5a.TabIndex = 205;
            this.label_hist5a.Text = "";
            // 
            // label_hist_R7
            // 
            this.label_hist_R7.Location = new System.Drawing.Point(4, 120);
            this.label_hist_R7.Name = "label_hist_R7";
            this.label_hist_R7.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R7.TabIndex = 206;
            this.label_hist_R7.Text = "";
            // 
            // label_hist4c
            // 
            this.label_hist4c.Location = new System.Drawing.Point(262, 64);
            this.label_hist4c.Name = "label_hist4c";
            this.label_hist4c.Size = new System.Drawing.Size(66, 14);
            this.label_hist4c.TabIndex = 207;
            this.label_hist4c.Text = "";
            // 
            // label_hist4b
            // 
            this.label_hist4b.Location = new System.Drawing.Point(190, 64);
            this.label_hist4b.Name = "label_hist4b";
            this.label_hist4b.Size = new System.Drawing.Size(70, 14);
            this.label_hist4b.TabIndex = 208;
            this.label_hist4b.Text = "";
            // 
            // label_hist4a
            // 
            this.label_hist4a.Location = new System.Drawing.Point(118, 64);
            this.label_hist4a.Name = "label_hist4a";
            this.label_hist4a.Size = new System.Drawing.Size(70, 14);
            this.label_hist4a.TabIndex = 209;
            this.label_hist4a.Text = "";
            // 
            // label_hist_R6
            // 
            this.label_hist_R6.Location = new System.Drawing.Point(4, 106);
            this.label_hist_R6.Name = "label_hist_R6";
            this.label_hist_R6.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R6.TabIndex = 210;
            this.label_hist_R6.Text = "";
            // 
            // label_hist3c
            // 
            this.label_hist3c.Location = new System.Drawing.Point(262, 50);
            this.label_hist3c.Name = "label_hist3c";
            this.label_hist3c.Size = new System.Drawing.Size(66, 14);
            this.label_hist3c.TabIndex = 211;
            this.label_hist3c.Text = "";
            // 
            // label_hist3b
            // 
            this.label_hist3b.Location = new System.Drawing.Point(190, 50);
            this.label_hist3b.Name = "label_hist3b";
            this.label_hist3b.Size = new System.Drawing.Size(70, 14);
            this.label_hist3b.TabIndex = 212;
            this.label_hist3b.Text = "";
            // 
            // label_hist3a
            // 
            this.label_hist3a.Location = new System.Drawing.Point(118, 50);
            this.label_hist3a.Name = "label_hist3a";
            this.label_hist3a.Size = new System.Drawing.Size(70, 14);
            this.label_hist3a.TabIndex = 213;
            this.label_hist3a.Text = "";
            // 
            // label_hist2c
            // 
            this.label_hist2c.Location = new System.Drawing.Point(262, 36);
            this.label_hist2c.Name = "label_hist2c";
            this.label_hist2c.Size = new System.Drawing.Size(66, 14);
            this.label_hist2c.TabIndex = 214;
            this.label_hist2c.Text = "";
            // 
            // label_hist2b
            // 
            this.label_hist2b.Location = new System.Drawing.Point(190, 36);
            this.label_hist2b.Name = "label_hist2b";
            this.label_hist2b.Size = new System.Drawing.Size(70, 14);
            this.label_hist2b.TabIndex = 215;
            this.label_hist2b.Text = "";
            // 
            // label_hist2a
            // 
            this.label_hist2a.Location = new System.Drawing.Point(118, 36);
            this.label_hist2a.Name = "label_hist2a";
            this.label_hist2a.Size = new System.Drawing.Size(70, 14);
            this.label_hist2a.TabIndex = 216;
            this.label_hist2a.Text = "";
            // 
            // label_hist1c
            // 
            this.label_hist1c.Location = new System.Drawing.Point(262, 22);
            this.label_hist1c.Name = "label_hist1c";
            this.label_hist1c.Size = new System.Drawing.Size(66, 14);
            this.label_hist1c.TabIndex = 217;
            this.label_hist1c.Text = "";
            // 
            // label_hist1b
            // 
            this.label_hist1b.Location = new System.Drawing.Point(190, 22);
            this.label_hist1b.Name = "label_hist1b";
            this.label_hist1b.Size = new System.Drawing.Size(70, 14);
            this.label_hist1b.TabIndex = 218;
            this.label_hist1b.Text = "";
            // 
            // label_hist1a
            // 
            this.label_hist1a.Location = new System.Drawing.Point(118, 22);
            this.label_hist1a.Name = "label_hist1a";
            this.label_hist1a.Size = new System.Drawing.Size(70, 14);
            this.label_hist1a.TabIndex = 219;
            this.label_hist1a.Text = "";
            // 
            // label_hist_R0
            // 
            this.label_hist_R0.Location = new System.Drawing.Point(4, 22);
            this.label_hist_R0.Name = "label_hist_R0";
            this.label_hist_R0.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R0.TabIndex = 220;
            this.label_hist_R0.Text = "";
            // 
            // label_hist_R4
            // 
            this.label_hist_R4.Location = new System.Drawing.Point(4, 78);
            this.label_hist_R4.Name = "label_hist_R4";
            this.label_hist_R4.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R4.TabIndex = 221;
            this.label_hist_R4.Text = "";
            // 
            // label_hist_R3
            // 
            this.label_hist_R3.Location = new System.Drawing.Point(4, 64);
            this.label_hist_R3.Name = "label_hist_R3";
            this.label_hist_R3.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R3.TabIndex = 222;
            this.label_hist_R3.Text = "";
            // 
            // label_hist_R2
            // 
            this.label_hist_R2.Location = new System.Drawing.Point(4, 50);
            this.label_hist_R2.Name = "label_hist_R2";
            this.label_hist_R2.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R2.TabIndex = 223;
            this.label_hist_R2.Text = "";
            // 
            // label_hist_R1
            // 
            this.label_hist_R1.Location = new System.Drawing.Point(4, 36);
            this.label_hist_R1.Name = "label_hist_R1";
            this.label_hist_R1.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R1.TabIndex = 224;
            this.label_hist_R1.Text = "";
            // 
            // label_hist_R5
            // 
            this.label_hist_R5.Location = new System.Drawing.Point(4, 92);
            this.label_hist_R5.Name = "label_hist_R5";
            this.label_hist_R5.Size = new System.Drawing.Size(40, 14);
            this.label_hist_R5.TabIndex = 225;
            this.label_hist_R5.Text = "";
            // 
            // label_ip_r19
            // 
            this.label_ip_r19.Location = new System.Drawing.Point(168, 157);
            this.label_ip_r19.Name = "label_ip_r19";
            this.label_ip_r19.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r19.TabIndex = 226;
            this.label_ip_r19.Text = "";
            // 
            // label_ip_r18
            // 
            this.label_ip_r18.Location = new System.Drawing.Point(168, 142);
            this.label_ip_r18.Name = "label_ip_r18";
            this.label_ip_r18.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r18.TabIndex = 227;
            this.label_ip_r18.Text = "";
            // 
            // label_ip_r17
            // 
            this.label_ip_r17.Location = new System.Drawing.Point(168, 127);
            this.label_ip_r17.Name = "label_ip_r17";
            this.label_ip_r17.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r17.TabIndex = 228;
            this.label_ip_r17.Text = "";
            // 
            // label_ip_r16
            // 
            this.label_ip_r16.Location = new System.Drawing.Point(168, 112);
            this.label_ip_r16.Name = "label_ip_r16";
            this.label_ip_r16.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r16.TabIndex = 229;
            this.label_ip_r16.Text = "";
            // 
            // label_ip_r10
            // 
            this.label_ip_r10.Location = new System.Drawing.Point(168, 22);
            this.label_ip_r10.Name = "label_ip_r10";
            this.label_ip_r10.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r10.TabIndex = 230;
            this.label_ip_r10.Text = "";
            // 
            // label_ip_r15
            // 
            this.label_ip_r15.Location = new System.Drawing.Point(168, 97);
            this.label_ip_r15.Name = "label_ip_r15";
            this.label_ip_r15.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r15.TabIndex = 231;
            this.label_ip_r15.Text = "";
            // 
            // label_ip_r11
            // 
            this.label_ip_r11.Location = new System.Drawing.Point(168, 37);
            this.label_ip_r11.Name = "label_ip_r11";
            this.label_ip_r11.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r11.TabIndex = 232;
            this.label_ip_r11.Text = "";
            // 
            // label_ip_r12
            // 
            this.label_ip_r12.Location = new System.Drawing.Point(168, 52);
            this.label_ip_r12.Name = "label_ip_r12";
            this.label_ip_r12.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r12.TabIndex = 233;
            this.label_ip_r12.Text = "";
            // 
            // label_ip_r13
            // 
            this.label_ip_r13.Location = new System.Drawing.Point(168, 67);
            this.label_ip_r13.Name = "label_ip_r13";
            this.label_ip_r13.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r13.TabIndex = 234;
            this.label_ip_r13.Text = "";
            // 
            // label_ip_r14
            // 
            this.label_ip_r14.Location = new System.Drawing.Point(168, 82);
            this.label_ip_r14.Name = "label_ip_r14";
            this.label_ip_r14.Size = new System.Drawing.Size(40, 15);
            this.label_ip_r14.TabIndex = 235;
            this.label_ip_r14.Text = "";
            // 
            // label_layer0
            // 
            this.label_layer0.Location = new System.Drawing.Point(4, 4);
            this.label_layer0.Name = "label_layer0";
            this.label_layer0.Size = new System.Drawing.Size(180, 18);
            this.label_layer0.TabIndex = 236;
            this.label_layer0.Text = "";
            // 
            // graph_layer
            // 
            this.graph_layer.Location = new System.Drawing.Point(0, 26);
            this.graph_layer.Name = "graph_layer";
            this.graph_layer.Size = new System.Drawing.Size(332, 312);
            this.graph_layer.TabIndex = 237;
            this.graph_layer.ScrollGrace = 0D;
            this.graph_layer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.graph_MouseClick);
            // 
            // label_ves0
            // 
            this.label_ves0.Location = new System.Drawing.Point(4, 4);
            this.label_ves0.Name = "label_ves0";
            this.label_ves0.Size = new System.Drawing.Size(180, 18);
            this.label_ves0.TabIndex = 238;
            this.label_ves0.Text = "";
            // 
            // graph_ves
            // 
            this.graph_ves.Location = new System.Drawing.Point(0, 26);
            this.graph_ves.Name = "graph_ves";
            this.graph_ves.Size = new System.Drawing.Size(332, 312);
            this.graph_ves.TabIndex = 239;
            this.graph_ves.ScrollGrace = 0D;
            this.graph_ves.MouseClick += new System.Windows.Forms.MouseEventHandler(this.graph_MouseClick);
            // 
            // label5a
            // 
            this.label5a.Location = new System.Drawing.Point(255, 156);
            this.label5a.Name = "label5a";
            this.label5a.Size = new System.Drawing.Size(70, 20);
            this.label5a.TabIndex = 240;
            this.label5a.Text = "";
            this.label5a.Visible = false;
            // 
            // button_hist_select_last
            // 
            this.button_hist_select_last.Location = new System.Drawing.Point(238, 2);
            this.button_hist_select_last.Name = "button_hist_select_last";
            this.button_hist_select_last.Size = new System.Drawing.Size(44, 22);
            this.button_hist_select_last.TabIndex = 241;
            this.button_hist_select_last.Text = "Last";
            this.button_hist_select_last.UseVisualStyleBackColor = true;
            this.button_hist_select_last.Click += new System.EventHandler(this.button_hist_select_last_Click);
            // 
            // button_layer_up
            // 
            this.button_layer_up.Location = new System.Drawing.Point(186, 2);
            this.button_layer_up.Name = "button_layer_up";
            this.button_layer_up.Size = new System.Drawing.Size(46, 22);
            this.button_layer_up.TabIndex = 242;
            this.button_layer_up.Text = "Up";
            this.button_layer_up.UseVisualStyleBackColor = true;
            this.button_layer_up.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_layer_down
            // 
            this.button_layer_down.Location = new System.Drawing.Point(234, 2);
            this.button_layer_down.Name = "button_layer_down";
            this.button_layer_down.Size = new System.Drawing.Size(46, 22);
            this.button_layer_down.TabIndex = 243;
            this.button_layer_down.Text = "Down";
            this.button_layer_down.UseVisualStyleBackColor = true;
            this.button_layer_down.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_VES_left
            // 
            this.button_VES_left.Location = new System.Drawing.Point(186, 2);
            this.button_VES_left.Name = "button_VES_left";
            this.button_VES_left.Size = new System.Drawing.Size(46, 22);
            this.button_VES_left.TabIndex = 244;
            this.button_VES_left.Text = "<";
            this.button_VES_left.UseVisualStyleBackColor = true;
            this.button_VES_left.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_VES_right
            // 
            this.button_VES_right.Location = new System.Drawing.Point(234, 2);
            this.button_VES_right.Name = "button_VES_right";
            this.button_VES_right.Size = new System.Drawing.Size(46, 22);
            this.button_VES_right.TabIndex = 245;
            this.button_VES_right.Text = ">";
            this.button_VES_right.UseVisualStyleBackColor = true;
            this.button_VES_right.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_hist_left
            // 
            this.button_hist_left.Location = new System.Drawing.Point(4, 2);
            this.button_hist_left.Name = "button_hist_left";
            this.button_hist_left.Size = new System.Drawing.Size(40, 20);
            this.button_hist_left.TabIndex = 246;
            this.button_hist_left.Text = "<";
            this.button_hist_left.UseVisualStyleBackColor = true;
            this.button_hist_left.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_hist_right
            // 
            this.button_hist_right.Location = new System.Drawing.Point(46, 2);
            this.button_hist_right.Name = "button_hist_right";
            this.button_hist_right.Size = new System.Drawing.Size(40, 20);
            this.button_hist_right.TabIndex = 247;
            this.button_hist_right.Text = ">";
            this.button_hist_right.UseVisualStyleBackColor = true;
            this.button_hist_right.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // textBox4a
            // 
            this.textBox4a.Location = new System.Drawing.Point(160, 81);
            this.textBox4a.Name = "textBox4a";
            this.textBox4a.Size = new System.Drawing.Size(90, 20);
            this.textBox4a.TabIndex = 248;
            this.textBox4a.Text = "";
            this.textBox4a.Visible = false;
            // 
            // textBox3a
            // 
            this.textBox3a.Location = new System.Drawing.Point(160, 56);
            this.textBox3a.Name = "textBox3a";
            this.textBox3a.Size = new System.Drawing.Size(90, 20);
            this.textBox3a.TabIndex = 249;
            this.textBox3a.Text = "";
            this.textBox3a.Visible = false;
            // 
            // textBox5a
            // 
            this.textBox5a.Location = new System.Drawing.Point(160, 106);
            this.textBox5a.Name = "textBox5a";
            this.textBox5a.Size = new System.Drawing.Size(90, 20);
            this.textBox5a.TabIndex = 250;
            this.textBox5a.Text = "";
            this.textBox5a.Visible = false;
            // 
            // button_left4
            // 
            this.button_left4.Location = new System.Drawing.Point(255, 81);
            this.button_left4.Name = "button_left4";
            this.button_left4.Size = new System.Drawing.Size(35, 20);
            this.button_left4.TabIndex = 251;
            this.button_left4.Text = "<";
            this.button_left4.UseVisualStyleBackColor = true;
            this.button_left4.Visible = false;
            this.button_left4.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_right4
            // 
            this.button_right4.Location = new System.Drawing.Point(292, 81);
            this.button_right4.Name = "button_right4";
            this.button_right4.Size = new System.Drawing.Size(35, 20);
            this.button_right4.TabIndex = 252;
            this.button_right4.Text = ">";
            this.button_right4.UseVisualStyleBackColor = true;
            this.button_right4.Visible = false;
            this.button_right4.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_right3
            // 
            this.button_right3.Location = new System.Drawing.Point(292, 56);
            this.button_right3.Name = "button_right3";
            this.button_right3.Size = new System.Drawing.Size(35, 20);
            this.button_right3.TabIndex = 253;
            this.button_right3.Text = ">";
            this.button_right3.UseVisualStyleBackColor = true;
            this.button_right3.Visible = false;
            this.button_right3.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_left3
            // 
            this.button_left3.Location = new System.Drawing.Point(255, 56);
            this.button_left3.Name = "button_left3";
            this.button_left3.Size = new System.Drawing.Size(35, 20);
            this.button_left3.TabIndex = 254;
            this.button_left3.Text = "<";
            this.button_left3.UseVisualStyleBackColor = true;
            this.button_left3.Visible = false;
            this.button_left3.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // textBox2b
            // 
            this.textBox2b.Location = new System.Drawing.Point(160, 81);
            this.textBox2b.Name = "textBox2b";
            this.textBox2b.Size = new System.Drawing.Size(90, 20);
            this.textBox2b.TabIndex = 255;
            this.textBox2b.Text = "";
            this.textBox2b.Visible = false;
            // 
            // textBox3b
            // 
            this.textBox3b.Location = new System.Drawing.Point(160, 106);
            this.textBox3b.Name = "textBox3b";
            this.textBox3b.Size = new System.Drawing.Size(90, 20);
            this.textBox3b.TabIndex = 256;
            this.textBox3b.Text = "";
            this.textBox3b.Visible = false;
            // 
            // textBox1b
            // 
            this.textBox1b.Location = new System.Drawing.Point(160, 56);
            this.textBox1b.Name = "textBox1b";
            this.textBox1b.Size = new System.Drawing.Size(90, 20);
            this.textBox1b.TabIndex = 257;
            this.textBox1b.Text = "";
            this.textBox1b.Visible = false;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(160, 281);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(90, 20);
            this.textBox10.TabIndex = 258;
            this.textBox10.Text = "";
            this.textBox10.Visible = false;
            // 
            // label_R2b
            // 
            this.label_R2b.Location = new System.Drawing.Point(8, 106);
            this.label_R2b.Name = "label_R2b";
            this.label_R2b.Size = new System.Drawing.Size(40, 20);
            this.label_R2b.TabIndex = 259;
            this.label_R2b.Text = "";
            this.label_R2b.Visible = false;
            // 
            // label_R1b
            // 
            this.label_R1b.Location = new System.Drawing.Point(8, 81);
            this.label_R1b.Name = "label_R1b";
            this.label_R1b.Size = new System.Drawing.Size(40, 20);
            this.label_R1b.TabIndex = 260;
            this.label_R1b.Text = "";
            this.label_R1b.Visible = false;
            // 
            // label_R0b
            // 
            this.label_R0b.Location = new System.Drawing.Point(8, 56);
            this.label_R0b.Name = "label_R0b";
            this.label_R0b.Size = new System.Drawing.Size(40, 20);
            this.label_R0b.TabIndex = 261;
            this.label_R0b.Text = "";
            this.label_R0b.Visible = false;
            // 
            // label1a
            // 
            this.label1a.Location = new System.Drawing.Point(255, 56);
            this.label1a.Name = "label1a";
            this.label1a.Size = new System.Drawing.Size(70, 20);
            this.label1a.TabIndex = 262;
            this.label1a.Text = "";
            this.label1a.Visible = false;
            // 
            // label10a
            // 
            this.label10a.Location = new System.Drawing.Point(255, 281);
            this.label10a.Name = "label10a";
            this.label10a.Size = new System.Drawing.Size(70, 20);
            this.label10a.TabIndex = 263;
            this.label10a.Text = "";
            this.label10a.Visible = false;
            // 
            // label4a
            // 
            this.label4a.Location = new System.Drawing.Point(255, 131);
            this.label4a.Name = "label4a";
            this.label4a.Size = new System.Drawing.Size(70, 20);
            this.label4a.TabIndex = 264;
            this.label4a.Text = "";
            this.label4a.Visible = false;
            // 
            // label3a
            // 
            this.label3a.Location = new System.Drawing.Point(255, 106);
            this.label3a.Name = "label3a";
            this.label3a.Size = new System.Drawing.Size(70, 20);
            this.label3a.TabIndex = 265;
            this.label3a.Text = "";
            this.label3a.Visible = false;
            // 
            // label2a
            // 
            this.label2a.Location = new System.Drawing.Point(255, 81);
            this.label2a.Name = "label2a";
            this.label2a.Size = new System.Drawing.Size(70, 20);
            this.label2a.TabIndex = 266;
            this.label2a.Text = "";
            this.label2a.Visible = false;
            // 
            // button_up
            // 
            this.button_up.Location = new System.Drawing.Point(255, 256);
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(72, 22);
            this.button_up.TabIndex = 267;
            this.button_up.Text = "Line up";
            this.button_up.UseVisualStyleBackColor = true;
            this.button_up.Visible = false;
            this.button_up.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_down
            // 
            this.button_down.Location = new System.Drawing.Point(255, 281);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(72, 22);
            this.button_down.TabIndex = 268;
            this.button_down.Text = "Line down";
            this.button_down.UseVisualStyleBackColor = true;
            this.button_down.Visible = false;
            this.button_down.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // button_X
            // 
            this.button_X.Location = new System.Drawing.Point(255, 131);
            this.button_X.Name = "button_X";
            this.button_X.Size = new System.Drawing.Size(72, 22);
            this.button_X.TabIndex = 269;
            this.button_X.Text = "Direction";
            this.button_X.UseVisualStyleBackColor = true;
            this.button_X.Visible = false;
            this.button_X.Click += new System.EventHandler(this.Button_Arrows_And_Hist_Click);
            // 
            // label_R3b
            // 
            this.label_R3b.Location = new System.Drawing.Point(8, 131);
            this.label_R3b.Name = "label_R3b";
            this.label_R3b.Size = new System.Drawing.Size(40, 20);
            this.label_R3b.TabIndex = 270;
            this.label_R3b.Text = "";
            this.label_R3b.Visible = false;
            // 
            // textBox4b
            // 
            this.textBox4b.Location = new System.Drawing.Point(160, 131);
            this.textBox4b.Name = "textBox4b";
            this.textBox4b.Size = new System.Drawing.Size(90, 20);
            this.textBox4b.TabIndex = 271;
            this.textBox4b.Text = "";
            this.textBox4b.Visible = false;
            // 
            // label_R4b
            // 
            this.label_R4b.Location = new System.Drawing.Point(8, 156);
            this.label_R4b.Name = "label_R4b";
            this.label_R4b.Size = new System.Drawing.Size(40, 20);
            this.label_R4b.TabIndex = 272;
            this.label_R4b.Text = "";
            this.label_R4b.Visible = false;
            // 
            // textBox5b
            // 
            this.textBox5b.Location = new System.Drawing.Point(160, 156);
            this.textBox5b.Name = "textBox5b";
            this.textBox5b.Size = new System.Drawing.Size(90, 20);
            this.textBox5b.TabIndex = 273;
            this.textBox5b.Text = "";
            this.textBox5b.Visible = false;
            // 
            // graph_zone
            // 
            this.graph_zone.Location = new System.Drawing.Point(0, 0);
            this.graph_zone.Name = "graph_zone";
            this.graph_zone.Size = new System.Drawing.Size(332, 240);
            this.graph_zone.TabIndex = 274;
            this.graph_zone.ScrollGrace = 0D;
            this.graph_zone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.graph_MouseClick);
            this.graph_zone.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.graph_zone_ZoomEvent);
            // 
            // panel_hist_top
            // 
            this.panel_hist_top.Controls.Add(this.label_hist0);
            this.panel_hist_top.Controls.Add(this.button_hist);
            this.panel_hist_top.Controls.Add(this.button_hist_select_last);
            this.panel_hist_top.Controls.Add(this.button_hist_size);
            this.panel_hist_top.Location = new System.Drawing.Point(0, 0);
            this.panel_hist_top.Name = "panel_hist_top";
            this.panel_hist_top.Size = new System.Drawing.Size(332, 26);
            this.panel_hist_top.TabIndex = 275;
            // 
            // panel_hist_bottom
            // 
            this.panel_hist_bottom.Controls.Add(this.label_hist10);
            this.panel_hist_bottom.Controls.Add(this.label_hist9);
            this.panel_hist_bottom.Controls.Add(this.label_hist8);
            this.panel_hist_bottom.Controls.Add(this.label_hist7);
            this.panel_hist_bottom.Controls.Add(this.label_hist6);
            this.panel_hist_bottom.Controls.Add(this.label_hist5);
            this.panel_hist_bottom.Controls.Add(this.label_hist4);
            this.panel_hist_bottom.Controls.Add(this.label_hist3);
            this.panel_hist_bottom.Controls.Add(this.label_hist2);
            this.panel_hist_bottom.Controls.Add(this.label_hist1);
            this.panel_hist_bottom.Controls.Add(this.label_hist10c);
            this.panel_hist_bottom.Controls.Add(this.label_hist10b);
            this.panel_hist_bottom.Controls.Add(this.label_hist10a);
            this.panel_hist_bottom.Controls.Add(this.label_hist9c);
            this.panel_hist_bottom.Controls.Add(this.label_hist9b);
            this.panel_hist_bottom.Controls.Add(this.label_hist9a);
            this.panel_hist_bottom.Controls.Add(this.label_hist8c);
            this.panel_hist_bottom.Controls.Add(this.label_hist8b);
            this.panel_hist_bottom.Controls.Add(this.label_hist8a);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R9);
            this.panel_hist_bottom.Controls.Add(this.label_hist7c);
            this.panel_hist_bottom.Controls.Add(this.label_hist7b);
            this.panel_hist_bottom.Controls.Add(this.label_hist7a);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R8);
            this.panel_hist_bottom.Controls.Add(this.label_hist6c);
            this.panel_hist_bottom.Controls.Add(this.label_hist6b);
            this.panel_hist_bottom.Controls.Add(this.label_hist6a);
            this.panel_hist_bottom.Controls.Add(this.label_hist5c);
            this.panel_hist_bottom.Controls.Add(this.label_hist5b);
            this.panel_hist_bottom.Controls.Add(this.label_hist5a);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R7);
            this.panel_hist_bottom.Controls.Add(this.label_hist4c);
            this.panel_hist_bottom.Controls.Add(this.label_hist4b);
            this.panel_hist_bottom.Controls.Add(this.label_hist4a);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R6);
            this.panel_hist_bottom.Controls.Add(this.label_hist3c);
            this.panel_hist_bottom.Controls.Add(this.label_hist3b);
            this.panel_hist_bottom.Controls.Add(this.label_hist3a);
            this.panel_hist_bottom.Controls.Add(this.label_hist2c);
            this.panel_hist_bottom.Controls.Add(this.label_hist2b);
            this.panel_hist_bottom.Controls.Add(this.label_hist2a);
            this.panel_hist_bottom.Controls.Add(this.label_hist1c);
            this.panel_hist_bottom.Controls.Add(this.label_hist1b);
            this.panel_hist_bottom.Controls.Add(this.label_hist1a);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R0);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R4);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R3);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R2);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R1);
            this.panel_hist_bottom.Controls.Add(this.label_hist_R5);
            this.panel_hist_bottom.Controls.Add(this.button_hist_left);
            this.panel_hist_bottom.Controls.Add(this.button_hist_right);
            this.panel_hist_bottom.Location = new System.Drawing.Point(0, 176);
            this.panel_hist_bottom.Name = "panel_hist_bottom";
            this.panel_hist_bottom.Size = new System.Drawing.Size(332, 162);
            this.panel_hist_bottom.TabIndex = 276;
            // 
            // panel_layer_top
            // 
            this.panel_layer_top.Controls.Add(this.label_layer0);
            this.panel_layer_top.Controls.Add(this.button_layer_up);
            this.panel_layer_top.Controls.Add(this.button_layer_down);
            this.panel_layer_top.Controls.Add(this.button_layer_size);
            this.panel_layer_top.Location = new System.Drawing.Point(0, 0);
            this.panel_layer_top.Name = "panel_layer_top";
            this.panel_layer_top.Size = new System.Drawing.Size(332, 26);
            this.panel_layer_top.TabIndex = 277;
            // 
            // panel_ves_top
            // 
            this.panel_ves_top.Controls.Add(this.label_ves0);
            this.panel_ves_top.Controls.Add(this.button_VES_left);
            this.panel_ves_top.Controls.Add(this.button_VES_right);
            this.panel_ves_top.Controls.Add(this.button_ves_size);
            this.panel_ves_top.Location = new System.Drawing.Point(0, 0);
            this.panel_ves_top.Name = "panel_ves_top";
            this.panel_ves_top.Size = new System.Drawing.Size(332, 26);
            this.panel_ves_top.TabIndex = 278;
            // 
            // button_layer_size
            // 
            this.button_layer_size.Location = new System.Drawing.Point(282, 2);
            this.button_layer_size.Name = "button_layer_size";
            this.button_layer_size.Size = new System.Drawing.Size(46, 22);
            this.button_layer_size.TabIndex = 279;
            this.button_layer_size.Text = "Size";
            this.button_layer_size.UseVisualStyleBackColor = true;
            this.button_layer_size.Click += new System.EventHandler(this.button_size_Click);
            // 
            // button_ves_size
            // 
            this.button_ves_size.Location = new System.Drawing.Point(282, 2);
            this.button_ves_size.Name = "button_ves_size";
            this.button_ves_size.Size = new System.Drawing.Size(46, 22);
            this.button_ves_size.TabIndex = 280;
            this.button_ves_size.Text = "Size";
            this.button_ves_size.UseVisualStyleBackColor = true;
            this.button_ves_size.Click += new System.EventHandler(this.button_size_Click);
            // 
            // button_hist_size
            // 
            this.button_hist_size.Location = new System.Drawing.Point(284, 2);
            this.button_hist_size.Name = "button_hist_size";
            this.button_hist_size.Size = new System.Drawing.Size(44, 22);
            this.button_hist_size.TabIndex = 281;
            this.button_hist_size.Text = "Size";
            this.button_hist_size.UseVisualStyleBackColor = true;
            this.button_hist_size.Click += new System.EventHandler(this.button_size_Click);
            // 
            // label0a
            // 
            this.label0a.Location = new System.Drawing.Point(8, 36);
            this.label0a.Name = "label0a";
            this.label0a.Size = new System.Drawing.Size(320, 18);
            this.label0a.TabIndex = 282;
            this.label0a.Text = "";
            this.label0a.Visible = false;
            // 
            // label_gps_missing
            // 
            this.label_gps_missing.Location = new System.Drawing.Point(8, 306);
            this.label_gps_missing.Name = "label_gps_missing";
            this.label_gps_missing.Size = new System.Drawing.Size(320, 20);
            this.label_gps_missing.TabIndex = 283;
            this.label_gps_missing.Text = "No GPS position";
            this.label_gps_missing.Visible = false;
            // 
            // button_STOP
            // 
            this.button_STOP.Location = new System.Drawing.Point(338, 324);
            this.button_STOP.Name = "button_STOP";
            this.button_STOP.Size = new System.Drawing.Size(332, 40);
            this.button_STOP.TabIndex = 284;
            this.button_STOP.Text = "STOP";
            this.button_STOP.UseVisualStyleBackColor = true;
            this.button_STOP.Visible = false;
            this.button_STOP.Click += new System.EventHandler(this.button_next_prev_Click);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 712);
            this.Controls.Add(this.button_STOP);
            this.Controls.Add(this.label_gps_missing);
            this.Controls.Add(this.label0a);
            this.Controls.Add(this.panel_Zone);
            this.Controls.Add(this.textBox5b);
            this.Controls.Add(this.label_R4b);
            this.Controls.Add(this.textBox4b);
            this.Controls.Add(this.label_R3b);
            this.Controls.Add(this.button_X);
            this.Controls.Add(this.button_down);
            this.Controls.Add(this.button_up);
            this.Controls.Add(this.label2a);
            this.Controls.Add(this.label3a);
            this.Controls.Add(this.label4a);
            this.Controls.Add(this.label10a);
            this.Controls.Add(this.label1a);
            this.Controls.Add(this.label_R0b);
            this.Controls.Add(this.label_R1b);
            this.Controls.Add(this.label_R2b);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.textBox1b);
            this.Controls.Add(this.textBox3b);
            this.Controls.Add(this.textBox2b);
            this.Controls.Add(this.button_left3);
            this.Controls.Add(this.button_right3);
            this.Controls.Add(this.button_right4);
            this.Controls.Add(this.button_left4);
            this.Controls.Add(this.textBox5a);
            this.Controls.Add(this.textBox3a);
            this.Controls.Add(this.textBox4a);
            this.Controls.Add(this.label5a);
            this.Controls.Add(this.label1a0);
            this.Controls.Add(this.label2a0);
            this.Controls.Add(this.label3a0);
            this.Controls.Add(this.label4a0);
            this.Controls.Add(this.label5a0);
            this.Controls.Add(this.label6a0);
            this.Controls.Add(this.label7a0);
            this.Controls.Add(this.label8a0);
            this.Controls.Add(this.label9a0);
            this.Controls.Add(this.label10a0);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label_R0);
            this.Controls.Add(this.label_R1);
            this.Controls.Add(this.label_R2);
            this.Controls.Add(this.label_R3);
            this.Controls.Add(this.label_R4);
            this.Controls.Add(this.label_R5);
            this.Controls.Add(this.label_R6);
            this.Controls.Add(this.label_R7);
            this.Controls.Add(this.label_R8);
            this.Controls.Add(this.label_R9);
            this.Controls.Add(this.label1b);
            this.Controls.Add(this.label1c);
            this.Controls.Add(this.label2b);
            this.Controls.Add(this.label2c);
            this.Controls.Add(this.label3b);
            this.Controls.Add(this.label3c);
            this.Controls.Add(this.label4b);
            this.Controls.Add(this.label4c);
            this.Controls.Add(this.label5b);
            this.Controls.Add(this.label5c);
            this.Controls.Add(this.label6b);
            this.Controls.Add(this.label6c);
            this.Controls.Add(this.label7b);
            this.Controls.Add(this.label7c);
            this.Controls.Add(this.label8b);
            this.Controls.Add(this.label8c);
            this.Controls.Add(this.label9b);
            this.Controls.Add(this.label10b);
            this.Controls.Add(this.label9c);
            this.Controls.Add(this.label10c);
            this.Controls.Add(this.button_skip);
            this.Controls.Add(this.button1a);
            this.Controls.Add(this.button9a);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label6a);
            this.Controls.Add(this.label7a);
            this.Controls.Add(this.label8a);
            this.Controls.Add(this.label9a);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel_Hist);
            this.Controls.Add(this.panel_VES);
            this.Controls.Add(this.panel_Layer);
            this.Controls.Add(this.panel_Info_and_Mpos);
            this.Controls.Add(this.panel_Val_and_Edit);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.button_prev);
            this.Controls.Add(this.button_a);
            this.Controls.Add(this.comboBox9);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox7);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.comboBox6);
            this.Controls.Add(this.comboBox8);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.label0);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Measuring interface";
            this.Load += new System.EventHandler(this.Form4_Load);
            this.panel_Val_and_Edit.ResumeLayout(false);
            this.panel_Info_and_Mpos.ResumeLayout(false);
            this.panel_IP.ResumeLayout(false);
            this.panel_Layer.ResumeLayout(false);
            this.panel_VES.ResumeLayout(false);
            this.panel_Hist.ResumeLayout(false);
            this.panel_Zone.ResumeLayout(false);
            this.panel_hist_top.ResumeLayout(false);
            this.panel_hist_bottom.ResumeLayout(false);
            this.panel_layer_top.ResumeLayout(false);
            this.panel_ves_top.ResumeLayout(false);
            this.ResumeLayout(false);
            // wired last: the handler reads datafile, which the constructor sets after this
            this.graph_zone.SizeChanged += new System.EventHandler(this.graph_zone_SizeChanged);

        }

        private System.Windows.Forms.Panel panel_Zone;

        public bool ADC_Calibration()
        {
            //ADC_Calibration
            if (io_port.StandAloneTestVersion){return true;}

            //Variables
            Byte[] byteDatabuff = new Byte[64];

            //If there is an error actually return with false
            byteDatabuff[0] = 0x14;//ADC calibration
            byteDatabuff[1] = 0x01;//Number of tries - always one
            int intReqSize = 2;
            if ((!io_port.Transmit_Receive_repeated(ref byteDatabuff, ref intReqSize, byteDatabuff, 2,2,2250)) || byteDatabuff[0] != 0x14) { Error_Handler("The ARES II connection failed (#26)"); return false; }
            if (Error_Check(byteDatabuff[1])) { return false; }

            return true;
        }

    }
}

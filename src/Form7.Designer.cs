namespace ARESII_Data_Transfer
{
    partial class Form7
    {
        private void InitializeComponent() {
            this.label_file = new System.Windows.Forms.Label();
            this.textBox_file = new System.Windows.Forms.TextBox();
            this.label_method = new System.Windows.Forms.Label();
            this.textBox_method = new System.Windows.Forms.TextBox();
            this.label_locality = new System.Windows.Forms.Label();
            this.textBox_locality = new System.Windows.Forms.TextBox();
            this.label_operator = new System.Windows.Forms.Label();
            this.textBox_operator = new System.Windows.Forms.TextBox();
            this.label_note = new System.Windows.Forms.Label();
            this.textBox_note = new System.Windows.Forms.TextBox();
            this.label_potential = new System.Windows.Forms.Label();
            this.textBox_potential = new System.Windows.Forms.TextBox();
            this.label_sample_rate = new System.Windows.Forms.Label();
            this.textBox_sample_rate = new System.Windows.Forms.TextBox();
            this.button_method = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_file
            // 
            this.label_file.AutoSize = true;
            this.label_file.Location = new System.Drawing.Point(12, 15);
            this.label_file.Name = "label_file";
            this.label_file.Size = new System.Drawing.Size(120, 13);
            this.label_file.TabIndex = 0;
            this.label_file.Text = "Data file name";
            // 
            // textBox_file
            // 
            this.textBox_file.Location = new System.Drawing.Point(140, 12);
            this.textBox_file.Name = "textBox_file";
            this.textBox_file.Size = new System.Drawing.Size(250, 20);
            this.textBox_file.TabIndex = 1;
            // 
            // label_method
            // 
            this.label_method.AutoSize = true;
            this.label_method.Location = new System.Drawing.Point(12, 42);
            this.label_method.Name = "label_method";
            this.label_method.Size = new System.Drawing.Size(120, 13);
            this.label_method.TabIndex = 2;
            this.label_method.Text = "Method file";
            // 
            // textBox_method
            // 
            this.textBox_method.Location = new System.Drawing.Point(140, 39);
            this.textBox_method.Name = "textBox_method";
            this.textBox_method.Size = new System.Drawing.Size(220, 20);
            this.textBox_method.TabIndex = 3;
            // 
            // label_locality
            // 
            this.label_locality.AutoSize = true;
            this.label_locality.Location = new System.Drawing.Point(12, 69);
            this.label_locality.Name = "label_locality";
            this.label_locality.Size = new System.Drawing.Size(120, 13);
            this.label_locality.TabIndex = 4;
            this.label_locality.Text = "Locality";
            // 
            // textBox_locality
            // 
            this.textBox_locality.Location = new System.Drawing.Point(140, 66);
            this.textBox_locality.Name = "textBox_locality";
            this.textBox_locality.Size = new System.Drawing.Size(250, 20);
            this.textBox_locality.TabIndex = 5;
            // 
            // label_operator
            // 
            this.label_operator.AutoSize = true;
            this.label_operator.Location = new System.Drawing.Point(12, 96);
            this.label_operator.Name = "label_operator";
            this.label_operator.Size = new System.Drawing.Size(120, 13);
            this.label_operator.TabIndex = 6;
            this.label_operator.Text = "Operator";
            // 
            // textBox_operator
            // 
            this.textBox_operator.Location = new System.Drawing.Point(140, 93);
            this.textBox_operator.Name = "textBox_operator";
            this.textBox_operator.Size = new System.Drawing.Size(250, 20);
            this.textBox_operator.TabIndex = 7;
            // 
            // label_note
            // 
            this.label_note.AutoSize = true;
            this.label_note.Location = new System.Drawing.Point(12, 123);
            this.label_note.Name = "label_note";
            this.label_note.Size = new System.Drawing.Size(120, 13);
            this.label_note.TabIndex = 8;
            this.label_note.Text = "Note";
            // 
            // textBox_note
            // 
            this.textBox_note.Location = new System.Drawing.Point(140, 120);
            this.textBox_note.Name = "textBox_note";
            this.textBox_note.Size = new System.Drawing.Size(250, 20);
            this.textBox_note.TabIndex = 9;
            // 
            // label_potential
            // 
            this.label_potential.AutoSize = true;
            this.label_potential.Location = new System.Drawing.Point(12, 150);
            this.label_potential.Name = "label_potential";
            this.label_potential.Size = new System.Drawing.Size(120, 13);
            this.label_potential.TabIndex = 10;
            this.label_potential.Text = "Minimal potential [mV]";
            // 
            // textBox_potential
            // 
            this.textBox_potential.Location = new System.Drawing.Point(140, 147);
            this.textBox_potential.Name = "textBox_potential";
            this.textBox_potential.Size = new System.Drawing.Size(250, 20);
            this.textBox_potential.TabIndex = 11;
            this.textBox_potential.Text = "1";
            // 
            // label_sample_rate
            // 
            this.label_sample_rate.AutoSize = true;
            this.label_sample_rate.Location = new System.Drawing.Point(12, 177);
            this.label_sample_rate.Name = "label_sample_rate";
            this.label_sample_rate.Size = new System.Drawing.Size(120, 13);
            this.label_sample_rate.TabIndex = 12;
            this.label_sample_rate.Text = "Sample rate [Hz]";
            // 
            // textBox_sample_rate
            // 
            this.textBox_sample_rate.Location = new System.Drawing.Point(140, 174);
            this.textBox_sample_rate.Name = "textBox_sample_rate";
            this.textBox_sample_rate.Size = new System.Drawing.Size(250, 20);
            this.textBox_sample_rate.TabIndex = 13;
            this.textBox_sample_rate.Text = "100";
            // 
            // button_method
            // 
            this.button_method.Location = new System.Drawing.Point(364, 38);
            this.button_method.Name = "button_method";
            this.button_method.Size = new System.Drawing.Size(26, 23);
            this.button_method.TabIndex = 14;
            this.button_method.Text = "...";
            this.button_method.UseVisualStyleBackColor = true;
            this.button_method.Click += new System.EventHandler(this.button_method_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(234, 205);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 15;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(315, 205);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 16;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Form7
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(402, 240);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_method);
            this.Controls.Add(this.textBox_sample_rate);
            this.Controls.Add(this.label_sample_rate);
            this.Controls.Add(this.textBox_potential);
            this.Controls.Add(this.label_potential);
            this.Controls.Add(this.textBox_note);
            this.Controls.Add(this.label_note);
            this.Controls.Add(this.textBox_operator);
            this.Controls.Add(this.label_operator);
            this.Controls.Add(this.textBox_locality);
            this.Controls.Add(this.label_locality);
            this.Controls.Add(this.textBox_method);
            this.Controls.Add(this.label_method);
            this.Controls.Add(this.textBox_file);
            this.Controls.Add(this.label_file);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form7";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Full wave IP measurement";
            this.Load += new System.EventHandler(this.Form7_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_file;
        private System.Windows.Forms.TextBox textBox_file;
        private System.Windows.Forms.Label label_method;
        private System.Windows.Forms.TextBox textBox_method;
        private System.Windows.Forms.Label label_locality;
        private System.Windows.Forms.TextBox textBox_locality;
        private System.Windows.Forms.Label label_operator;
        private System.Windows.Forms.TextBox textBox_operator;
        private System.Windows.Forms.Label label_note;
        private System.Windows.Forms.TextBox textBox_note;
        private System.Windows.Forms.Label label_potential;
        private System.Windows.Forms.TextBox textBox_potential;
        private System.Windows.Forms.Label label_sample_rate;
        private System.Windows.Forms.TextBox textBox_sample_rate;
        private System.Windows.Forms.Button button_method;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}

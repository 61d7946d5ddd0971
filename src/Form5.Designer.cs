namespace ARESII_Data_Transfer
{
    partial class Form5
    {
        private void InitializeComponent() {
            this.label_mac = new System.Windows.Forms.Label();
            this.textBox_mac = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_mac
            // 
            this.label_mac.AutoSize = true;
            this.label_mac.Location = new System.Drawing.Point(12, 15);
            this.label_mac.Name = "label_mac";
            this.label_mac.Size = new System.Drawing.Size(120, 13);
            this.label_mac.TabIndex = 0;
            this.label_mac.Text = "MAC address (hex):";
            // 
            // textBox_mac
            // 
            this.textBox_mac.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox_mac.Location = new System.Drawing.Point(138, 12);
            this.textBox_mac.MaxLength = 16;
            this.textBox_mac.Name = "textBox_mac";
            this.textBox_mac.Size = new System.Drawing.Size(140, 20);
            this.textBox_mac.TabIndex = 1;
            this.textBox_mac.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_mac_KeyPress);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(122, 45);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(203, 45);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Form5
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(290, 80);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_mac);
            this.Controls.Add(this.label_mac);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Destination MAC address";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_mac;
        private System.Windows.Forms.TextBox textBox_mac;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}

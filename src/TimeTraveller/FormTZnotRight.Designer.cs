namespace TimeTraveller
{
    partial class FormTZnotRight
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCurrentTZ = new System.Windows.Forms.Label();
            this.lblPreviousTZ = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCurrentTZ
            // 
            this.lblCurrentTZ.AutoSize = true;
            this.lblCurrentTZ.Location = new global::System.Drawing.Point(12, 12);
            this.lblCurrentTZ.Name = "lblCurrentTZ";
            this.lblCurrentTZ.TabIndex = 0;
            // 
            // lblPreviousTZ
            // 
            this.lblPreviousTZ.AutoSize = true;
            this.lblPreviousTZ.Location = new global::System.Drawing.Point(12, 35);
            this.lblPreviousTZ.Name = "lblPreviousTZ";
            this.lblPreviousTZ.TabIndex = 1;
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new global::System.Drawing.Point(12, 58);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new global::System.Drawing.Point(397, 85);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new global::System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormTZnotRight
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(484, 120);
            this.Controls.Add(this.lblCurrentTZ);
            this.Controls.Add(this.lblPreviousTZ);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.btnClose);
            this.Name = "FormTZnotRight";
            this.Text = "Time zone not right?";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
		private System.Windows.Forms.Label lblCurrentTZ;
		private System.Windows.Forms.Label lblPreviousTZ;
		private System.Windows.Forms.Label lblCountry;
		private System.Windows.Forms.Button btnClose;
    }
}

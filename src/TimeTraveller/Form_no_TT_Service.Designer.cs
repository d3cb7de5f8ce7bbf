namespace TimeTraveller
{
    partial class Form_no_TT_Service
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new global::System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(360, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "The TimeTraveller service can't be reached. Please start the TimeTraveller service, then start this program again.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new global::System.Drawing.Point(297, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new global::System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // Form_no_TT_Service
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(384, 95);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Name = "Form_no_TT_Service";
            this.Text = "TimeTraveller";
            this.ResumeLayout(false);

        }

        #endregion
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOK;
    }
}

namespace TimeTraveller
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.btnHide = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblCurrentTimezone = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnEnterLicense = new System.Windows.Forms.Button();
            this.licensestate = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHide
            // 
            this.btnHide.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.btnHide.Location = new global::System.Drawing.Point(348, 202);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new global::System.Drawing.Size(92, 23);
            this.btnHide.TabIndex = 10;
            this.btnHide.Text = "Close";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new global::System.EventHandler(this.btnHide_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnChange);
            this.groupBox2.Controls.Add(this.lblLocation);
            this.groupBox2.Controls.Add(this.lblCurrentTimezone);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new global::System.Drawing.Point(191, 93);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new global::System.Drawing.Size(580, 75);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current location found by Sample Geo real-time location server";
            // 
            // btnChange
            // 
            this.btnChange.Location = new global::System.Drawing.Point(468, 42);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new global::System.Drawing.Size(106, 23);
            this.btnChange.TabIndex = 4;
            this.btnChange.Text = "Not right?";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new global::System.EventHandler(this.btnChange_Click);
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new global::System.Drawing.Point(72, 47);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new global::System.Drawing.Size(116, 13);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "Location not yet found.";
            // 
            // lblCurrentTimezone
            // 
            this.lblCurrentTimezone.AutoSize = true;
            this.lblCurrentTimezone.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentTimezone.Location = new global::System.Drawing.Point(72, 25);
            this.lblCurrentTimezone.Name = "lblCurrentTimezone";
            this.lblCurrentTimezone.Size = new global::System.Drawing.Size(149, 13);
            this.lblCurrentTimezone.TabIndex = 3;
            this.lblCurrentTimezone.Text = "Time zone not yet determined:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(6, 25);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Timezone";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Location:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnEnterLicense);
            this.groupBox1.Controls.Add(this.licensestate);
            this.groupBox1.Location = new global::System.Drawing.Point(191, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new global::System.Drawing.Size(580, 62);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Your TimeTraveller license";
            // 
            // btnEnterLicense
            // 
            this.btnEnterLicense.Location = new global::System.Drawing.Point(468, 23);
            this.btnEnterLicense.Name = "btnEnterLicense";
            this.btnEnterLicense.Size = new global::System.Drawing.Size(106, 23);
            this.btnEnterLicense.TabIndex = 1;
            this.btnEnterLicense.Text = "Enter license";
            this.btnEnterLicense.UseVisualStyleBackColor = true;
            this.btnEnterLicense.Click += new global::System.EventHandler(this.btnEnterLicense_Click);
            // 
            // licensestate
            // 
            this.licensestate.AutoSize = true;
            this.licensestate.Location = new global::System.Drawing.Point(6, 28);
            this.licensestate.Name = "licensestate";
            this.licensestate.Size = new global::System.Drawing.Size(66, 13);
            this.licensestate.TabIndex = 0;
            this.licensestate.Text = "license state";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new global::System.Drawing.Point(13, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new global::System.Windows.Forms.Padding(3);
            this.pictureBox1.Size = new global::System.Drawing.Size(156, 156);
            this.pictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(789, 242);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new global::System.Drawing.Size(805, 280);
            this.MinimumSize = new global::System.Drawing.Size(805, 280);
            this.Name = "FormMain";
            this.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "TimeTraveller";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
		private System.Windows.Forms.Button btnHide;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblCurrentTimezone;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnEnterLicense;
		private System.Windows.Forms.Label licensestate;
		private System.Windows.Forms.PictureBox pictureBox1;
    }
}

namespace MultiScreenPlayer
{
    partial class FrmIDClient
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
            this.TBIDClient = new System.Windows.Forms.TextBox();
            this.BTOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.BTClose = new System.Windows.Forms.Button();
            this.LBLInfo = new System.Windows.Forms.Label();
            this.LinkLBLMail = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.PBMail = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // TBIDClient
            // 
            this.TBIDClient.Location = new System.Drawing.Point(80, 15);
            this.TBIDClient.Name = "TBIDClient";
            this.TBIDClient.Size = new System.Drawing.Size(253, 20);
            this.TBIDClient.TabIndex = 0;
            this.TBIDClient.Text = "demo";
            this.TBIDClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBIDClient_KeyPress);
            // 
            // BTOK
            // 
            this.BTOK.Location = new System.Drawing.Point(258, 41);
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(75, 23);
            this.BTOK.TabIndex = 1;
            this.BTOK.Text = "OK";
            this.BTOK.UseVisualStyleBackColor = true;
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "IDClient:";
            // 
            // BTClose
            // 
            this.BTClose.Location = new System.Drawing.Point(258, 12);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(75, 23);
            this.BTClose.TabIndex = 3;
            this.BTClose.Text = "Fermer";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Visible = false;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // LBLInfo
            // 
            this.LBLInfo.AutoSize = true;
            this.LBLInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LBLInfo.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Italic);
            this.LBLInfo.Location = new System.Drawing.Point(15, 41);
            this.LBLInfo.Name = "LBLInfo";
            this.LBLInfo.Size = new System.Drawing.Size(37, 14);
            this.LBLInfo.TabIndex = 4;
            this.LBLInfo.Text = "label2";
            this.LBLInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // LinkLBLMail
            // 
            this.LinkLBLMail.AutoSize = true;
            this.LinkLBLMail.Location = new System.Drawing.Point(137, 46);
            this.LinkLBLMail.Name = "LinkLBLMail";
            this.LinkLBLMail.Size = new System.Drawing.Size(93, 13);
            this.LinkLBLMail.TabIndex = 5;
            this.LinkLBLMail.TabStop = true;
            this.LinkLBLMail.Text = "info@brilatro.example";
            this.LinkLBLMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LinkLBLMail.Visible = false;
            this.LinkLBLMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLBLMail_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(110, 70);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.linkLabel1.Size = new System.Drawing.Size(123, 13);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.brilatro.example";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::MultiScreenPlayer.Properties.Resources.filetype_url;
            this.pictureBox2.Location = new System.Drawing.Point(271, 75);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(28, 28);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // PBMail
            // 
            this.PBMail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PBMail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PBMail.Image = global::MultiScreenPlayer.Properties.Resources.mail;
            this.PBMail.Location = new System.Drawing.Point(305, 75);
            this.PBMail.Name = "PBMail";
            this.PBMail.Size = new System.Drawing.Size(28, 28);
            this.PBMail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PBMail.TabIndex = 7;
            this.PBMail.TabStop = false;
            this.PBMail.Click += new System.EventHandler(this.PBMail_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::MultiScreenPlayer.Properties.Resources.pdf;
            this.pictureBox1.Location = new System.Drawing.Point(305, 109);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // FrmIDClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 162);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.PBMail);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.LinkLBLMail);
            this.Controls.Add(this.LBLInfo);
            this.Controls.Add(this.BTClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BTOK);
            this.Controls.Add(this.TBIDClient);
            this.MaximumSize = new System.Drawing.Size(368, 200);
            this.MinimumSize = new System.Drawing.Size(368, 200);
            this.Name = "FrmIDClient";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Identification";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmIDClient_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TBIDClient;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BTClose;
        private System.Windows.Forms.Label LBLInfo;
        private System.Windows.Forms.LinkLabel LinkLBLMail;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox PBMail;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}

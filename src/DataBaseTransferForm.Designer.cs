namespace DataBaseTransfer
{
    partial class DataBaseTransferForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBaseTransferForm));
            this.groupTransfer = new System.Windows.Forms.GroupBox();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.lblTableName = new System.Windows.Forms.Label();
            this.groupDestination = new System.Windows.Forms.GroupBox();
            this.Destination_Connection = new System.Windows.Forms.Button();
            this.groupSource = new System.Windows.Forms.GroupBox();
            this.Source_Connection = new System.Windows.Forms.Button();
            this.FormUpdater = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LogWin = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.StepB = new System.Windows.Forms.PictureBox();
            this.HelpBtn = new System.Windows.Forms.PictureBox();
            this.StepA = new System.Windows.Forms.PictureBox();
            this.step5 = new System.Windows.Forms.PictureBox();
            this.step1 = new System.Windows.Forms.PictureBox();
            this.step2 = new System.Windows.Forms.PictureBox();
            this.step4 = new System.Windows.Forms.PictureBox();
            this.step3 = new System.Windows.Forms.PictureBox();
            this.groupTransfer.SuspendLayout();
            this.groupDestination.SuspendLayout();
            this.groupSource.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StepB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.step5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.step1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.step2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.step4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.step3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupTransfer
            // 
            this.groupTransfer.Controls.Add(this.txtTableName);
            this.groupTransfer.Controls.Add(this.btnTransfer);
            this.groupTransfer.Controls.Add(this.lblTableName);
            this.groupTransfer.Location = new System.Drawing.Point(385, 12);
            this.groupTransfer.Name = "groupTransfer";
            this.groupTransfer.Size = new System.Drawing.Size(290, 100);
            this.groupTransfer.TabIndex = 8;
            this.groupTransfer.TabStop = false;
            this.groupTransfer.Text = "Transfer Information";
            // 
            // txtTableName
            // 
            this.txtTableName.Location = new System.Drawing.Point(78, 42);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(95, 20);
            this.txtTableName.TabIndex = 1;
            // 
            // btnTransfer
            // 
            this.btnTransfer.Location = new System.Drawing.Point(179, 42);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(94, 23);
            this.btnTransfer.TabIndex = 0;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // lblTableName
            // 
            this.lblTableName.AutoSize = true;
            this.lblTableName.Location = new System.Drawing.Point(7, 45);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(65, 13);
            this.lblTableName.TabIndex = 2;
            this.lblTableName.Text = "Table Name";
            // 
            // groupDestination
            // 
            this.groupDestination.Controls.Add(this.Destination_Connection);
            this.groupDestination.Location = new System.Drawing.Point(192, 12);
            this.groupDestination.Name = "groupDestination";
            this.groupDestination.Size = new System.Drawing.Size(187, 100);
            this.groupDestination.TabIndex = 7;
            this.groupDestination.TabStop = false;
            this.groupDestination.Text = "Destination Information";
            // 
            // Destination_Connection
            // 
            this.Destination_Connection.Location = new System.Drawing.Point(32, 42);
            this.Destination_Connection.Name = "Destination_Connection";
            this.Destination_Connection.Size = new System.Drawing.Size(122, 23);
            this.Destination_Connection.TabIndex = 14;
            this.Destination_Connection.Text = "Connection Wizard";
            this.Destination_Connection.UseVisualStyleBackColor = true;
            this.Destination_Connection.Click += new System.EventHandler(this.Destination_Connection_Click);
            // 
            // groupSource
            // 
            this.groupSource.Controls.Add(this.Source_Connection);
            this.groupSource.Location = new System.Drawing.Point(14, 12);
            this.groupSource.Name = "groupSource";
            this.groupSource.Size = new System.Drawing.Size(172, 100);
            this.groupSource.TabIndex = 6;
            this.groupSource.TabStop = false;
            this.groupSource.Text = "Source Information";
            // 
            // Source_Connection
            // 
            this.Source_Connection.Location = new System.Drawing.Point(24, 42);
            this.Source_Connection.Name = "Source_Connection";
            this.Source_Connection.Size = new System.Drawing.Size(122, 23);
            this.Source_Connection.TabIndex = 9;
            this.Source_Connection.Text = "Connection Wizard";
            this.Source_Connection.UseVisualStyleBackColor = true;
            this.Source_Connection.Click += new System.EventHandler(this.Source_Connection_Click);
            // 
            // FormUpdater
            // 
            this.FormUpdater.Tick += new System.EventHandler(this.FormUpdater_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Source Connection";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 177);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Destination Connection";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(42, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Source Copied";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 215);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "Destination Updated";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(27, 253);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Process Complete";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LogWin);
            this.groupBox1.Location = new System.Drawing.Point(10, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(665, 166);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Application Transfer Status ";
            // 
            // LogWin
            // 
            this.LogWin.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogWin.FormattingEnabled = true;
            this.LogWin.Location = new System.Drawing.Point(21, 27);
            this.LogWin.Name = "LogWin";
            this.LogWin.ScrollAlwaysVisible = true;
            this.LogWin.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.LogWin.Size = new System.Drawing.Size(628, 121);
            this.LogWin.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Read Table Schema";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(50, 63);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "Create Table";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.StepB);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.HelpBtn);
            this.groupBox2.Controls.Add(this.StepA);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.step5);
            this.groupBox2.Controls.Add(this.step1);
            this.groupBox2.Controls.Add(this.step2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.step4);
            this.groupBox2.Controls.Add(this.step3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(681, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(169, 278);
            this.groupBox2.TabIndex = 33;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Proceses";
            // 
            // StepB
            // 
            this.StepB.Image = global::DataBaseTransfer.Properties.Resources.excl2;
            this.StepB.Location = new System.Drawing.Point(124, 62);
            this.StepB.Name = "StepB";
            this.StepB.Size = new System.Drawing.Size(16, 16);
            this.StepB.TabIndex = 32;
            this.StepB.TabStop = false;
            // 
            // HelpBtn
            // 
            this.HelpBtn.Image = global::DataBaseTransfer.Properties.Resources.help;
            this.HelpBtn.Location = new System.Drawing.Point(147, 0);
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.Size = new System.Drawing.Size(22, 22);
            this.HelpBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.HelpBtn.TabIndex = 17;
            this.HelpBtn.TabStop = false;
            this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
            // 
            // StepA
            // 
            this.StepA.Image = global::DataBaseTransfer.Properties.Resources.excl2;
            this.StepA.Location = new System.Drawing.Point(124, 25);
            this.StepA.Name = "StepA";
            this.StepA.Size = new System.Drawing.Size(16, 16);
            this.StepA.TabIndex = 30;
            this.StepA.TabStop = false;
            // 
            // step5
            // 
            this.step5.Image = global::DataBaseTransfer.Properties.Resources.excl2;
            this.step5.Location = new System.Drawing.Point(125, 254);
            this.step5.Name = "step5";
            this.step5.Size = new System.Drawing.Size(16, 16);
            this.step5.TabIndex = 27;
            this.step5.TabStop = false;
            // 
            // step1
            // 
            this.step1.Image = global::DataBaseTransfer.Properties.Resources.excl2;
            this.step1.Location = new System.Drawing.Point(124, 101);
            this.step1.Name = "step1";
            this.step1.Size = new System.Drawing.Size(16, 16);
            this.step1.TabIndex = 23;
            this.step1.TabStop = false;
            // 
            // step2
            // 
            this.step2.Image = global::DataBaseTransfer.Properties.Resources.excl2;
            this.step2.Location = new System.Drawing.Point(125, 140);
            this.step2.Name = "step2";
            this.step2.Size = new System.Drawing.Size(16, 16);
            this.step2.TabIndex = 25;
            this.step2.TabStop = false;
            // 
            // step4
            // 
            this.step4.Image = global::DataBaseTransfer.Properties.Resources.excl2;
            this.step4.Location = new System.Drawing.Point(126, 215);
            this.step4.Name = "step4";
            this.step4.Size = new System.Drawing.Size(16, 16);
            this.step4.TabIndex = 26;
            this.step4.TabStop = false;
            // 
            // step3
            // 
            this.step3.Image = global::DataBaseTransfer.Properties.Resources.excl2;
            this.step3.Location = new System.Drawing.Point(125, 177);
            this.step3.Name = "step3";
            this.step3.Size = new System.Drawing.Size(16, 16);
            this.step3.TabIndex = 24;
            this.step3.TabStop = false;
            // 
            // DataBaseTransferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 298);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupTransfer);
            this.Controls.Add(this.groupDestination);
            this.Controls.Add(this.groupSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataBaseTransferForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Base Transfer";
            this.groupTransfer.ResumeLayout(false);
            this.groupTransfer.PerformLayout();
            this.groupDestination.ResumeLayout(false);
            this.groupSource.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StepB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StepA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.step5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.step1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.step2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.step4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.step3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupTransfer;
        private System.Windows.Forms.TextBox txtTableName;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.Label lblTableName;
        private System.Windows.Forms.GroupBox groupDestination;
        private System.Windows.Forms.GroupBox groupSource;
        private System.Windows.Forms.Button Destination_Connection;
        private System.Windows.Forms.Button Source_Connection;
        private System.Windows.Forms.PictureBox HelpBtn;
        private System.Windows.Forms.Timer FormUpdater;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox step1;
        private System.Windows.Forms.PictureBox step3;
        private System.Windows.Forms.PictureBox step2;
        private System.Windows.Forms.PictureBox step4;
        private System.Windows.Forms.PictureBox step5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox StepA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox StepB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListBox LogWin;
    }
}

namespace Sydano.Communication.Robot {
    partial class SydanoFanucVarProxyControl {
        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_var1 = new System.Windows.Forms.Button();
            this.comboBox_robotOp = new System.Windows.Forms.ComboBox();
            this.numericUpDown_varNum = new System.Windows.Forms.NumericUpDown();
            this.comboBox_varType = new System.Windows.Forms.ComboBox();
            this.textBox_robotIp = new System.Windows.Forms.TextBox();
            this.label_robotIp = new System.Windows.Forms.Label();
            this.button_setRobotIp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_alarmCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button_raiseAlarm = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBox_varSysOp = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_varSysName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button_var2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_varNum)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button_var1);
            this.groupBox1.Controls.Add(this.comboBox_robotOp);
            this.groupBox1.Controls.Add(this.numericUpDown_varNum);
            this.groupBox1.Controls.Add(this.comboBox_varType);
            this.groupBox1.Location = new System.Drawing.Point(39, 328);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(486, 102);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Attivit√† variabili IO";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(272, 33);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "Attivit";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(176, 33);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "Num";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 33);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "Tipo";
            // 
            // button_var1
            // 
            this.button_var1.Location = new System.Drawing.Point(399, 50);
            this.button_var1.Margin = new System.Windows.Forms.Padding(2);
            this.button_var1.Name = "button_var1";
            this.button_var1.Size = new System.Drawing.Size(74, 26);
            this.button_var1.TabIndex = 4;
            this.button_var1.Text = "Esegui";
            this.button_var1.UseVisualStyleBackColor = true;
            this.button_var1.Click += new System.EventHandler(this.button_var1_Click);
            // 
            // comboBox_robotOp
            // 
            this.comboBox_robotOp.FormattingEnabled = true;
            this.comboBox_robotOp.Location = new System.Drawing.Point(274, 55);
            this.comboBox_robotOp.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_robotOp.Name = "comboBox_robotOp";
            this.comboBox_robotOp.Size = new System.Drawing.Size(92, 20);
            this.comboBox_robotOp.TabIndex = 2;
            // 
            // numericUpDown_varNum
            // 
            this.numericUpDown_varNum.Location = new System.Drawing.Point(178, 54);
            this.numericUpDown_varNum.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDown_varNum.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.numericUpDown_varNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_varNum.Name = "numericUpDown_varNum";
            this.numericUpDown_varNum.Size = new System.Drawing.Size(62, 21);
            this.numericUpDown_varNum.TabIndex = 1;
            this.numericUpDown_varNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBox_varType
            // 
            this.comboBox_varType.FormattingEnabled = true;
            this.comboBox_varType.Location = new System.Drawing.Point(8, 55);
            this.comboBox_varType.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_varType.Name = "comboBox_varType";
            this.comboBox_varType.Size = new System.Drawing.Size(132, 20);
            this.comboBox_varType.TabIndex = 11;
            // 
            // textBox_robotIp
            // 
            this.textBox_robotIp.Location = new System.Drawing.Point(180, 125);
            this.textBox_robotIp.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_robotIp.Name = "textBox_robotIp";
            this.textBox_robotIp.Size = new System.Drawing.Size(173, 21);
            this.textBox_robotIp.TabIndex = 0;
            this.textBox_robotIp.Text = "192.168.0.10";
            // 
            // label_robotIp
            // 
            this.label_robotIp.AutoSize = true;
            this.label_robotIp.Location = new System.Drawing.Point(37, 128);
            this.label_robotIp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_robotIp.Name = "label_robotIp";
            this.label_robotIp.Size = new System.Drawing.Size(119, 12);
            this.label_robotIp.TabIndex = 2;
            this.label_robotIp.Text = "Indirizzo IP del robot";
            // 
            // button_setRobotIp
            // 
            this.button_setRobotIp.Location = new System.Drawing.Point(438, 120);
            this.button_setRobotIp.Margin = new System.Windows.Forms.Padding(2);
            this.button_setRobotIp.Name = "button_setRobotIp";
            this.button_setRobotIp.Size = new System.Drawing.Size(74, 26);
            this.button_setRobotIp.TabIndex = 3;
            this.button_setRobotIp.Text = "Applica";
            this.button_setRobotIp.UseVisualStyleBackColor = true;
            this.button_setRobotIp.Click += new System.EventHandler(this.button_setRobotIp_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox_alarmCode);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.button_raiseAlarm);
            this.groupBox2.Location = new System.Drawing.Point(41, 453);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(486, 103);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Alarm Handling";
            // 
            // textBox_alarmCode
            // 
            this.textBox_alarmCode.Location = new System.Drawing.Point(16, 51);
            this.textBox_alarmCode.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_alarmCode.Name = "textBox_alarmCode";
            this.textBox_alarmCode.Size = new System.Drawing.Size(347, 21);
            this.textBox_alarmCode.TabIndex = 8;
            this.textBox_alarmCode.Text = "SYDANO TEST CODE";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 21);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "Codice/Descrizione dell\'allarme di sistema";
            // 
            // button_raiseAlarm
            // 
            this.button_raiseAlarm.Location = new System.Drawing.Point(397, 47);
            this.button_raiseAlarm.Margin = new System.Windows.Forms.Padding(2);
            this.button_raiseAlarm.Name = "button_raiseAlarm";
            this.button_raiseAlarm.Size = new System.Drawing.Size(74, 26);
            this.button_raiseAlarm.TabIndex = 4;
            this.button_raiseAlarm.Text = "Invia";
            this.button_raiseAlarm.UseVisualStyleBackColor = true;
            this.button_raiseAlarm.Click += new System.EventHandler(this.button_raiseAlarm_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox_varSysOp);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.textBox_varSysName);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.button_var2);
            this.groupBox3.Location = new System.Drawing.Point(41, 582);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(486, 103);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Attivit√† variabili di sistema";
            // 
            // comboBox_varSysOp
            // 
            this.comboBox_varSysOp.FormattingEnabled = true;
            this.comboBox_varSysOp.Location = new System.Drawing.Point(250, 51);
            this.comboBox_varSysOp.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_varSysOp.Name = "comboBox_varSysOp";
            this.comboBox_varSysOp.Size = new System.Drawing.Size(92, 20);
            this.comboBox_varSysOp.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(248, 21);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "Attivit";
            // 
            // textBox_varSysName
            // 
            this.textBox_varSysName.Location = new System.Drawing.Point(16, 51);
            this.textBox_varSysName.Margin = new System.Windows.Forms.Padding(2);
            this.textBox_varSysName.Name = "textBox_varSysName";
            this.textBox_varSysName.Size = new System.Drawing.Size(216, 21);
            this.textBox_varSysName.TabIndex = 8;
            this.textBox_varSysName.Text = "$PARAM_GROUP.$TIMER_OVERRID";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 21);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "Variabile";
            // 
            // button_var2
            // 
            this.button_var2.Location = new System.Drawing.Point(392, 46);
            this.button_var2.Margin = new System.Windows.Forms.Padding(2);
            this.button_var2.Name = "button_var2";
            this.button_var2.Size = new System.Drawing.Size(74, 26);
            this.button_var2.TabIndex = 4;
            this.button_var2.Text = "Esegui";
            this.button_var2.UseVisualStyleBackColor = true;
            this.button_var2.Click += new System.EventHandler(this.button_varSys1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Consolas", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(41, 170);
            this.textBox1.Margin = new System.Windows.Forms.Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(485, 138);
            this.textBox1.TabIndex = 10;
            this.textBox1.Text = "Stand by";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Sydano.Communication.Robot.Properties.Resources.sydano_studio;
            this.pictureBox1.Location = new System.Drawing.Point(39, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // SydanoFanucVarProxyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button_setRobotIp);
            this.Controls.Add(this.label_robotIp);
            this.Controls.Add(this.textBox_robotIp);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SydanoFanucVarProxyControl";
            this.Size = new System.Drawing.Size(562, 725);
            this.Load += new System.EventHandler(this.SydanoFanucVarProxyControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_varNum)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox_robotOp;
        private System.Windows.Forms.NumericUpDown numericUpDown_varNum;
        private System.Windows.Forms.ComboBox comboBox_varType;
        private System.Windows.Forms.TextBox textBox_robotIp;
        private System.Windows.Forms.Label label_robotIp;
        private System.Windows.Forms.Button button_setRobotIp;
        private System.Windows.Forms.Button button_var1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_alarmCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_raiseAlarm;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_varSysName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_var2;
        private System.Windows.Forms.ComboBox comboBox_varSysOp;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}

/*
 * A dialog that lets the user pick On or Off with two radio buttons and returns the choice as a
 * string. The Load handler checks On, so On is the default. Clicking OK stores the choice in
 * FlagValue and closes the form, and the caller then reads FlagValue.
 */
namespace FlagDialog
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class FlagValueForm : Form
    {
        /// <summary>
        /// Stays null until okButton_Click runs, because only that handler assigns it.
        /// </summary>
        private string flagValue;
        private IContainer components;
        private Label valueLabel;
        private Button okButton;
        private RadioButton onRadioButton;
        private RadioButton offRadioButton;

        public FlagValueForm()
        {
            InitializeComponent();
        }

        private void FlagValueForm_Load(object sender, EventArgs e)
        {
            // Both radio buttons sit directly on the form, so they are mutually exclusive, and
            // checking On here unchecks Off.
            onRadioButton.Checked = true;
        }

        public string FlagValue
        {
            get
            {
                return flagValue;
            }

            private set
            {
                flagValue = value;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Only On is tested, so any state where On is unchecked gives "Off".
            FlagValue = onRadioButton.Checked ? "On" : "Off";
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.valueLabel = new Label();
            this.okButton = new Button();
            this.onRadioButton = new RadioButton();
            this.offRadioButton = new RadioButton();
            this.SuspendLayout();
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new Point(32, 46);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new Size(79, 15);
            this.valueLabel.TabIndex = 1;
            this.valueLabel.Text = "FlagValue：";
            this.okButton.Location = new Point(134, 168);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(120, 42);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "能認";
            this.okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(this.okButton_Click);
            this.onRadioButton.AutoSize = true;
            this.onRadioButton.Location = new Point(149, 44);
            this.onRadioButton.Name = "onRadioButton";
            this.onRadioButton.Size = new Size(52, 19);
            this.onRadioButton.TabIndex = 3;
            this.onRadioButton.TabStop = true;
            this.onRadioButton.Text = "On";
            this.onRadioButton.UseVisualStyleBackColor = true;
            this.offRadioButton.AutoSize = true;
            this.offRadioButton.Location = new Point(149, 97);
            this.offRadioButton.Name = "offRadioButton";
            this.offRadioButton.Size = new Size(44, 19);
            this.offRadioButton.TabIndex = 4;
            this.offRadioButton.TabStop = true;
            this.offRadioButton.Text = "Off";
            this.offRadioButton.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(380, 251);
            ControlBox = false;
            this.Controls.Add(this.offRadioButton);
            this.Controls.Add(this.onRadioButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.valueLabel);
            this.Name = "Form1";
            this.Text = "Form1";
            Load += new EventHandler(this.FlagValueForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

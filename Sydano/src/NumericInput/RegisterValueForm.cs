/*
 * A dialog that collects a decimal register value typed into a text box. Load shows the current
 * RegValue, which starts at 2, in the box. OK parses the trimmed text into RegValue and closes the
 * form, and the caller reads RegValue afterwards.
 */
namespace NumericInput
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class RegisterValueForm : Form
    {
        private IContainer components;
        private Label valueLabel;
        private Button okButton;
        private TextBox valueTextBox;
        /// <summary>
        /// The default of 2 matches the designer text "2", and RegValue still returns it if the
        /// first OK click fails to parse.
        /// </summary>
        private decimal regValue = 2m;

        public RegisterValueForm()
        {
            InitializeComponent();
        }

        private void RegisterValueForm_Load(object sender, EventArgs e)
        {
            valueTextBox.Text = RegValue.ToString();
        }

        public decimal RegValue
        {
            get
            {
                return regValue;
            }

            private set
            {
                regValue = value;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            decimal parsed;
            // Parsing uses the current culture. On failure, for example with "abc" or an empty
            // box, RegValue keeps its old value and the form still closes.
            if (decimal.TryParse(valueTextBox.Text.Trim(), out parsed))
            {
                RegValue = parsed;
            }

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
            this.valueTextBox = new TextBox();
            this.SuspendLayout();
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new Point(32, 46);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new Size(71, 15);
            this.valueLabel.TabIndex = 1;
            this.valueLabel.Text = "RegValue：";
            this.okButton.Location = new Point(130, 165);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(120, 42);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "能認";
            this.okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(this.okButton_Click);
            this.valueTextBox.Font = new Font("微軟正黑體", 16F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.valueTextBox.Location = new Point(130, 33);
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.Size = new Size(120, 38);
            this.valueTextBox.TabIndex = 3;
            this.valueTextBox.Text = "2";
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(380, 251);
            ControlBox = false;
            this.Controls.Add(this.valueTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.valueLabel);
            this.Name = "Form1";
            this.Text = "Form1";
            Load += new EventHandler(this.RegisterValueForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

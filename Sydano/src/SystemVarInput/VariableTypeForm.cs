/*
 * A dialog for choosing one of four FRCVarValueType entries and entering a value as text. On OK,
 * the selected item's name is matched against each entry to choose a Type and convert the text,
 * and the form closes. The caller then reads GetValueType and GetValue. Both return null if OK was
 * never clicked. When an Integer or Float parse fails, the type is still set but the value is
 * null.
 */
namespace SystemVarInput
{
    using Sydano.Communication.Robot;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class VariableTypeForm : Form
    {
        /// <summary>
        /// Set together with value in okButton_Click and null before that.
        /// </summary>
        private Type valueType;
        private object value;
        private IContainer components;
        private Label valueLabel;
        private Button okButton;
        private TextBox valueTextBox;
        private Label typeLabel;
        private ComboBox typeComboBox;

        public VariableTypeForm()
        {
            InitializeComponent();
        }

        private void VariableTypeForm_Load(object sender, EventArgs e)
        {
            typeComboBox.Items.Add(FRCVarValueType.Boolean);
            typeComboBox.Items.Add(FRCVarValueType.Integer);
            typeComboBox.Items.Add(FRCVarValueType.Float);
            typeComboBox.Items.Add(FRCVarValueType.String);
            // Selecting index 0 makes Boolean the default choice.
            typeComboBox.SelectedIndex = 0;
        }

        public Type GetValueType()
        {
            return valueType;
        }

        private void SetValueType(Type type)
        {
            valueType = type;
        }

        public object GetValue()
        {
            return value;
        }

        private void SetValue(object newValue)
        {
            value = newValue;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The combo holds enum values, so ToString gives the member name that the comparisons
            // below test against.
            string selectedType = typeComboBox.SelectedItem.ToString();
            // Input is upper-cased for the Boolean, Integer and Float branches; a String value
            // keeps its case.
            string input = valueTextBox.Text.Trim().ToUpper();

            if (selectedType == FRCVarValueType.Boolean.ToString())
            {
                SetValueType(typeof(bool));
                // Any other text, such as the default "OFF" or "1", gives false.
                SetValue(input == "TRUE" || input == "ON");
            }

            if (selectedType == FRCVarValueType.Integer.ToString())
            {
                SetValueType(typeof(int));
                int intValue;
                // For "12" this stores 12. Text like "1.5" fails to parse and stores null, while
                // the type stays int.
                if (int.TryParse(input, out intValue))
                {
                    SetValue(intValue);
                }
                else
                {
                    SetValue(null);
                }
            }

            if (selectedType == FRCVarValueType.Float.ToString())
            {
                SetValueType(typeof(float));
                float floatValue;
                // Parsing uses the current culture, so "1E3" parses to 1000. Text that fails
                // stores null, while the type stays float.
                if (float.TryParse(input, out floatValue))
                {
                    SetValue(floatValue);
                }
                else
                {
                    SetValue(null);
                }
            }

            // The four checks are separate ifs, and since the enum names differ, at most one of
            // them matches.
            if (selectedType == FRCVarValueType.String.ToString())
            {
                SetValueType(typeof(string));
                // This re-reads the box so the text keeps its original case and is only trimmed.
                SetValue(valueTextBox.Text.Trim());
            }

            // The form closes on every path, including when the stored value is null.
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
            this.typeLabel = new Label();
            this.typeComboBox = new ComboBox();
            this.SuspendLayout();
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new Point(41, 169);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new Size(95, 15);
            this.valueLabel.TabIndex = 1;
            this.valueLabel.Text = "數值（取字串）：";
            this.okButton.Location = new Point(135, 235);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(120, 42);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "能認";
            this.okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(this.okButton_Click);
            this.valueTextBox.Font = new Font("微軟正黑體", 16F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.valueTextBox.Location = new Point(178, 156);
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.Size = new Size(120, 38);
            this.valueTextBox.TabIndex = 3;
            this.valueTextBox.Text = "OFF";
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new Point(36, 35);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new Size(127, 15);
            this.typeLabel.TabIndex = 4;
            this.typeLabel.Text = "數值Type（選擇）：";
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Location = new Point(178, 32);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new Size(121, 23);
            this.typeComboBox.TabIndex = 5;
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(380, 344);
            ControlBox = false;
            this.Controls.Add(this.typeComboBox);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.valueTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.valueLabel);
            this.Name = "Form1";
            this.Text = "Form1";
            Load += new EventHandler(this.VariableTypeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

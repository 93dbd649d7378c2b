using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Sydano.Communication.Robot;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each job of SydanoFanucVarProxyControl, hosted in a Form as the example hosts it, against the
    /// robot controller's stand-in.
    /// </summary>
    public class PanelTests
    {
        [Fact]
        public void ApplicaSavesTheTypedAddressAndRequestsGoThere()
        {
            // Nothing listens on this port, so the click in the first panel fails and its message
            // must contain "errore".
            string unused = Robot.Unused();
            Assert.Contains("errore", WithPanel(panel =>
            {
                Apply(panel, unused);
                Click(panel, "button_var1");
            }));

            // This panel only applies the address. The next panel types none, so its text box and
            // its successful read both depend on the address that Apply kept from here.
            WithPanel(panel => Apply(panel, Robot.Address));
            Assert.Contains("successo", WithPanel(panel =>
            {
                Assert.Equal(Robot.Address, Find<TextBox>(panel, "textBox_robotIp").Text);
                Click(panel, "button_var1");
            }));
        }

        [Fact]
        public void IoReadShowsTheRobotsValue()
        {
            Assert.True(SydanoFRVarProxy.Factory.CreateWriteNumericRegRequest(Robot.Address, 7, "42").GetResponse().OperationOk);

            // A read opens no dialog, so no answer is armed.
            string message = IoOperation(FRCVarType.NumericReg, FRCVarOperation.Read, 7, null);

            Assert.Equal("R[7] lettura successo con valore 42_Int", message);
        }

        [Fact]
        public void FlagWriteAnsweredOnThenReadShowsTrue()
        {
            string written = IoOperation(FRCVarType.Flag, FRCVarOperation.Write, 5, dialog =>
            {
                Find<RadioButton>(dialog, "onRadioButton").Checked = true;
            });
            string read = IoOperation(FRCVarType.Flag, FRCVarOperation.Read, 5, null);

            Assert.Equal("Flag[5]=On - Operazione eseguita con successo.", written);
            Assert.Equal("Flag[5] lettura successo con valore True_Boolean", read);
        }

        [Fact]
        public void RegisterWriteThroughTheDialogThenReadShowsTheValue()
        {
            string written = IoOperation(FRCVarType.NumericReg, FRCVarOperation.Write, 9, dialog =>
            {
                Find<TextBox>(dialog, "valueTextBox").Text = "17";
            });
            string read = IoOperation(FRCVarType.NumericReg, FRCVarOperation.Read, 9, null);

            Assert.Equal("R[9]=17 - Operazione eseguita con successo.", written);
            Assert.Equal("R[9] lettura successo con valore 17_Int", read);

            written = DecimalComma.Run(() => IoOperation(FRCVarType.NumericReg, FRCVarOperation.Write, 9, dialog =>
            {
                Find<TextBox>(dialog, "valueTextBox").Text = "2,5";
            }));
            // Read outside DecimalComma; the raw reply "2.5_Real" appears as the robot sent it.
            read = IoOperation(FRCVarType.NumericReg, FRCVarOperation.Read, 9, null);

            Assert.Equal("R[9]=2.5 - Operazione eseguita con successo.", written);
            Assert.Equal("R[9] lettura successo con valore 2.5_Real", read);
        }

        [Fact]
        public void DigitalInputWriteIsRefused()
        {
            // No answer is armed: if a dialog did open, nothing would close it, and WithPanel's 30
            // second wait would fail the test. Only the start and end of the refusal message are
            // compared.
            string message = IoOperation(FRCVarType.DigitalInput, FRCVarOperation.Write, 1, null);

            Assert.StartsWith("Non", message);
            Assert.EndsWith("possibile scrivere una variabile di comunicazione con il PLC di tipo input", message);
        }

        [Fact]
        public void AlarmRaiseSendsItsTextOrSaysItFailed()
        {
            // The padded text is read back below without its spaces. The proxy trims read values
            // (see AReplyIsReadByItsTag), so this holds whether or not the panel trims.
            string pushed = RaiseAlarm(Robot.Address, "  MOTOR OVERHEAT  ");
            // Unused port: the push fails, and the panel must report it in its message rather than
            // throw.
            string failed = RaiseAlarm(Robot.Unused(), "MOTOR OVERHEAT");

            Assert.Equal("Allarme Spinto sul Robot", pushed);
            Assert.Equal("MOTOR OVERHEAT", SydanoFRVarProxy.Factory.CreateReadAlarmRequest(Robot.Address).GetResponse().VarValue);
            Assert.Equal("Non sono riuscito a spingere l'allarme", failed);
        }

        [Fact]
        public void SystemVariableWriteThenReadShowsValueAndType()
        {
            string written = SystemVarOperation("$TEST_NAME", FRCVarOperation.Write, FRCVarValueType.String, "abc");
            string read = SystemVarOperation("$TEST_NAME", FRCVarOperation.Read, FRCVarValueType.None, null);
            // With type Integer, "12a" must give the cancellation message; nothing here checks
            // whether a request was sent.
            string cancelled = SystemVarOperation("$TEST_NUMBER", FRCVarOperation.Write, FRCVarValueType.Integer, "12a");
            string real = DecimalComma.Run(() =>
            {
                SystemVarOperation("$TEST_REAL", FRCVarOperation.Write, FRCVarValueType.Float, "1,5");
                return SystemVarOperation("$TEST_REAL", FRCVarOperation.Read, FRCVarValueType.None, null);
            });

            Assert.Equal("$TEST_NAME scritto con il valore abc - Operazione eseguita con successo", written);
            Assert.Equal("Read: $TEST_NAME - Value: abc_String" + Environment.NewLine +
                "Type: System.String" + Environment.NewLine + "Value: abc", read);
            Assert.Equal("Read: $TEST_REAL - Value: 1.5_Real" + Environment.NewLine +
                "Type: " + typeof(float?) + Environment.NewLine + "Value: 1,5", real);
            Assert.Equal("Richiesta dell'utente annullata", cancelled);
        }

        private static string IoOperation(FRCVarType type, FRCVarOperation operation, int index, Action<Form> answer)
        {
            return WithPanel(panel =>
            {
                Apply(panel, Robot.Address);
                Find<ComboBox>(panel, "comboBox_varType").SelectedItem = type;
                Find<ComboBox>(panel, "comboBox_robotOp").SelectedItem = operation;
                // A value outside the control's Minimum and Maximum throws, which fails the test
                // through WithPanel.
                Find<NumericUpDown>(panel, "numericUpDown_varNum").Value = index;
                // Armed before the click: a modal dialog keeps PerformClick from returning until
                // it closes, so the timer must already be running.
                if (answer != null)
                {
                    AnswerDialog(answer);
                }
                Click(panel, "button_var1");
            });
        }

        private static string RaiseAlarm(string address, string text)
        {
            return WithPanel(panel =>
            {
                Apply(panel, address);
                Find<TextBox>(panel, "textBox_alarmCode").Text = text;
                Click(panel, "button_raiseAlarm");
            });
        }

        /// <summary>
        /// For a write, the dialog gets the value type and text. Reads pass None and null, which
        /// are never used.
        /// </summary>
        private static string SystemVarOperation(string name, FRCVarOperation operation, FRCVarValueType type, string value)
        {
            return WithPanel(panel =>
            {
                Apply(panel, Robot.Address);
                Find<TextBox>(panel, "textBox_varSysName").Text = name;
                Find<ComboBox>(panel, "comboBox_varSysOp").SelectedItem = operation;
                if (operation == FRCVarOperation.Write)
                {
                    AnswerDialog(dialog =>
                    {
                        Find<ComboBox>(dialog, "typeComboBox").SelectedItem = type;
                        Find<TextBox>(dialog, "valueTextBox").Text = value;
                    });
                }
                Click(panel, "button_var2");
            });
        }

        /// <summary>
        /// Opens the panel in a shown Form on a UI thread of its own, runs the steps, and returns the
        /// message that the panel shows in textBox1.
        /// </summary>
        private static string WithPanel(Action<Control> steps)
        {
            // Both are set on the UI thread and read here only after Join, which orders the writes
            // before the reads.
            string message = null;
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (Form form = new Form())
                    {
                        SydanoFanucVarProxyControl panel = new SydanoFanucVarProxyControl();
                        form.ClientSize = panel.Size;
                        form.Controls.Add(panel);
                        form.Show();
                        // Handles the messages queued by Show before the steps act on the panel.
                        Application.DoEvents();
                        steps(panel);
                        // Read before the using block disposes the form and its controls.
                        message = Find<TextBox>(panel, "textBox1").Text;
                    }
                }
                catch (Exception e)
                {
                    // An exception left on this thread would not fail this test. It is kept here
                    // and rethrown on the test thread as the inner exception.
                    error = e;
                }
            });
            // A new thread does not take the caller's culture, so this carries DecimalComma's
            // de-DE onto the panel's thread.
            thread.CurrentCulture = CultureInfo.CurrentCulture;
            // WinForms controls and modal dialogs need a single-threaded apartment, which the test
            // runner's threads need not have.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // A dialog that never closes blocks the thread forever; the 30 second limit turns that
            // into a failure instead of a hang.
            Assert.True(thread.Join(TimeSpan.FromSeconds(30)), "the panel did not finish");
            if (error != null)
            {
                throw new Exception("the panel failed", error);
            }
            return message;
        }

        /// <summary>
        /// Types the address and clicks the apply button; every job calls this first.
        /// </summary>
        private static void Apply(Control panel, string address)
        {
            Find<TextBox>(panel, "textBox_robotIp").Text = address;
            Click(panel, "button_setRobotIp");
        }

        /// <summary>
        /// Once the next modal dialog is open, sets its controls and clicks its OK button.
        /// </summary>
        private static void AnswerDialog(Action<Form> answer)
        {
            // A WinForms timer ticks on this UI thread through the message loop. A modal dialog's
            // loop keeps pumping messages, so ticks arrive while the click that opened the dialog
            // is still blocked. It checks again every 50 ms.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The hosting form is not modal, so the first modal and visible form is the
                // dialog. If none is open yet, the code waits for the next tick.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible);
                if (dialog == null)
                {
                    return;
                }
                // Stopped before answering, so a later tick cannot answer a second time.
                timer.Dispose();
                answer(dialog);
                Click(dialog, "okButton");
            };
            timer.Start();
        }

        private static void Click(Control parent, string name)
        {
            // PerformClick raises Click only when the button can be selected, so a disabled or
            // hidden button gives no click and no error.
            Find<Button>(parent, name).PerformClick();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too. Single throws unless exactly one control has the name,
            // and the cast throws if that control is not a T.
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}

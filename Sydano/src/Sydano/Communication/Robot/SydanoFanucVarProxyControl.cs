/*
 * Provides an operator panel that reads and writes robot variables and raises a system alarm. Each
 * button handler builds one request through SydanoFRVarProxy.Factory, calls GetResponse, and
 * writes the outcome into the read-only text box through ShowMessage. The robot IP is read from
 * Properties.Settings at every click, so an address typed into the box is only used after Apply
 * saves it. The Load handler must fill the combo boxes before any click, because the handlers read
 * SelectedItem from them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Sydano.Communication.Robot {
    public partial class SydanoFanucVarProxyControl : UserControl {

        /// <summary>
        /// The combo boxes are still empty after construction and are only filled by the Load
        /// handler.
        /// </summary>
        public SydanoFanucVarProxyControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the whole text of the output box rather than appending to it. When called from
        /// a thread other than the UI thread, Invoke marshals the update and blocks until the UI
        /// thread has run it.
        /// </summary>
        private void ShowMessage(string msg) {

            Action act = new Action(delegate () {
                this.textBox1.Text = msg;
            });

            if (this.InvokeRequired)
                this.Invoke(act);
            else
                act();
        }

        private void SydanoFanucVarProxyControl_Load(object sender, EventArgs e) {

            // Returning in design mode keeps the designer from reading user settings and adding
            // enum items to the combo boxes.
            if(DesignMode) return;

            this.textBox_robotIp.Text = Properties.Settings.Default.RobotIp;
            this.textBox_varSysName.Text = Properties.Settings.Default.SystemVarName;

            // popola elementi del combobox del tipo di variabili
            this.comboBox_varType.Items.Add(FRCVarType.NumericReg);
            this.comboBox_varType.Items.Add(FRCVarType.Flag);
            this.comboBox_varType.Items.Add(FRCVarType.DigitalInput);
            this.comboBox_varType.Items.Add(FRCVarType.DigitalOutput);
            // Selecting index 0 here ensures SelectedItem is not null when the click handlers call
            // ToString on it.
            this.comboBox_varType.SelectedIndex = 0;

            // popola elementi del combobox del tipo di operazioni da eseguire
            this.comboBox_robotOp.Items.Add(FRCVarOperation.Read);
            this.comboBox_robotOp.Items.Add(FRCVarOperation.Write);
            this.comboBox_robotOp.SelectedIndex = 0;

            // popola elementi del combobox del tipo di operazioni da eseguire
            this.comboBox_varSysOp.Items.Add(FRCVarOperation.Read);
            this.comboBox_varSysOp.Items.Add(FRCVarOperation.Write);
            this.comboBox_varSysOp.SelectedIndex = 0;
        }

        /// <summary>
        /// Dispatches by comparing the selected items' ToString text with enum names. With Write
        /// selected, every one of the four types returns inside the write block, so the read
        /// branches below only run when Read is selected.
        /// </summary>
        private void button_var1_Click(object sender, EventArgs e) {

            if(DesignMode) return;

            string robotIp = Properties.Settings.Default.RobotIp;
            // The designer limits this control to 1 through 4096 with no decimal places, so a
            // value of 12 becomes register number 12.
            uint varNum = (uint)this.numericUpDown_varNum.Value;
            string varType = this.comboBox_varType.SelectedItem.ToString();
            string operation = this.comboBox_robotOp.SelectedItem.ToString();

            SydanoFRCVarResponse resp;
            string val = string.Empty;

            // Example: Write with DigitalInput only shows a refusal and sends nothing, while Write
            // with Flag opens the flag dialog and then sends the request.
            if(operation == FRCVarOperation.Write.ToString()) {
                if (varType == FRCVarType.DigitalInput.ToString()) {
                    ShowMessage("Non Ë possibile scrivere una variabile di comunicazione con il PLC di tipo input");
                    return;
                }

                if(varType == FRCVarType.DigitalOutput.ToString()) {
                    ShowMessage("Non Ë possibile scrivere una variabile di comunicazione con il PLC di tipo output");
                    return;
                }

                if(varType == FRCVarType.Flag.ToString()) {
                    FlagDialog.FlagValueForm cntrl = new FlagDialog.FlagValueForm();
                    // ShowDialog blocks until the form closes. The write then goes ahead with
                    // whatever value the form holds at that point.
                    cntrl.ShowDialog();
                    val = cntrl.FlagValue;
                    cntrl.Dispose();

                    // The flag is written as true only when the dialog returns exactly "On". Any
                    // other text writes false.
                    resp = SydanoFRVarProxy.Factory.CreateWriteFlagRequest(robotIp, varNum, val == "On").GetResponse();
                    ShowMessage($"Flag[{varNum}]={val} - Operazione eseguita con {(resp.OperationOk ? "successo" : "errore")}.");
                    return;
                }

                if(varType == FRCVarType.NumericReg.ToString()) {
                    NumericInput.RegisterValueForm cntrl = new NumericInput.RegisterValueForm();
                    cntrl.ShowDialog();
                    // Formatting with the invariant culture keeps a '.' decimal separator,
                    // whatever culture the machine uses.
                    val = cntrl.RegValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    cntrl.Dispose();

                    resp = SydanoFRVarProxy.Factory.CreateWriteNumericRegRequest(robotIp, varNum, val).GetResponse();
                    ShowMessage($"R[{varNum}]={val} - Operazione eseguita con {(resp.OperationOk ? "successo" : "errore")}.");
                    return;
                }
            }

            // Opperazioni di lettura
            if (varType == FRCVarType.DigitalInput.ToString()) {
                resp = SydanoFRVarProxy.Factory.CreateReadDigitalInputRequest(robotIp, varNum).GetResponse();
                ShowMessage($"DI[{varNum}] lettura {(resp.OperationOk ? "successo" : "errore")} con valore {resp.VarValue}");
                return;
            }

            if (varType == FRCVarType.DigitalOutput.ToString()) {
                resp = SydanoFRVarProxy.Factory.CreateReadDigitalOutputRequest(robotIp, varNum).GetResponse();
                ShowMessage($"DO[{varNum}] lettura {(resp.OperationOk ? "successo" : "errore")} con valore {resp.VarValue}");
                return;
            }

            if (varType == FRCVarType.Flag.ToString()) {
                resp = SydanoFRVarProxy.Factory.CreateReadFlagRequest(robotIp, varNum).GetResponse();
                ShowMessage($"Flag[{varNum}] lettura {(resp.OperationOk ? "successo" : "errore")} con valore {resp.VarValue}");
                return;
            }

            if (varType == FRCVarType.NumericReg.ToString()) {
                resp = SydanoFRVarProxy.Factory.CreateReadNumericRegRequest(robotIp, varNum).GetResponse();
                ShowMessage($"R[{varNum}] lettura {(resp.OperationOk ? "successo" : "errore")} con valore {resp.VarValue}");
                return;
            }
        }

        /// <summary>
        /// Trims the address and saves it. Until this runs, the handlers keep using the previously
        /// saved IP.
        /// </summary>
        private void button_setRobotIp_Click(object sender, EventArgs e) {

            // Registra l'impostazione dell'indirizzo IP
            Properties.Settings.Default.RobotIp = this.textBox_robotIp.Text.Trim();
            Properties.Settings.Default.Save();
        }

        private void button_raiseAlarm_Click(object sender, EventArgs e) {

            // The trimmed text is sent unchanged. An empty box still sends a request.
            string alarmCode = this.textBox_alarmCode.Text.Trim();
            string robotIp = Properties.Settings.Default.RobotIp;

            SydanoFRCVarResponse resp = SydanoFRVarProxy.Factory.CreateRaiseSystemAlarmRequest(robotIp, alarmCode).GetResponse();

            // The message only reports whether OperationOk was set. The response's value is not
            // shown.
            if (resp.OperationOk)
                ShowMessage("Allarme Spinto sul Robot");
            else
                ShowMessage("Non sono riuscito a spingere l'allarme");
        }

        /// <summary>
        /// Reads or writes the named system variable on the robot, using the operation chosen in
        /// comboBox_varSysOp.
        /// </summary>
        private void button_varSys1_Click(object sender, EventArgs e) {

            if(DesignMode) return;

            // Legge le informazoni inserite
            string sysVarName = this.textBox_varSysName.Text.Trim();

            // salva impostazioni di sistema
            Properties.Settings.Default.SystemVarName = sysVarName;
            // The name is saved before the empty check, so a blank name is also stored and will
            // show in the box on the next Load.
            Properties.Settings.Default.Save();

            // An empty or blank name stops here without a request or a message.
            if (string.IsNullOrEmpty(sysVarName)) return;
            Properties.Settings.Default.SystemVarName = sysVarName;

            // Prepara request a null
            SydanoFRVarProxy req = null;
            SydanoFRCVarResponse resp;

            // prepara request a read / write

            string op = this.comboBox_varSysOp.SelectedItem.ToString();
            if(op == FRCVarOperation.Read.ToString()) {

                // A successful read shows the raw VarValue and also the ParsedValueType and
                // ParseVarValue members of the response.
                req = SydanoFRVarProxy.Factory.CreateReadSystemVarRequest(Properties.Settings.Default.RobotIp, sysVarName);
                resp = req.GetResponse();

                if(resp.OperationOk)
                    ShowMessage($"Read: {sysVarName} - Value: {resp.VarValue}{Environment.NewLine}" +
                        $"Type: {resp.ParsedValueType}{Environment.NewLine}" +
                        $"Value: {resp.ParseVarValue}");
                else
                    ShowMessage($"Read: {sysVarName} Error");

            } else {

                // For a write, the dialog supplies both the CLR type and the boxed value. A null
                // value is treated as the user cancelling.
                SystemVarInput.VariableTypeForm cntrl = new SystemVarInput.VariableTypeForm();
                cntrl.ShowDialog();
                Type tval = cntrl.GetValueType();
                object val = cntrl.GetValue();
                cntrl.Dispose();

                if(val == null) {
                    ShowMessage("Richiesta dell'utente annullata");
                    return;
                }

                // BOOL
                if (tval == typeof(bool))
                    req = SydanoFRVarProxy.Factory.CreateWriteSystemVarRequest(Properties.Settings.Default.RobotIp, sysVarName, (bool)val);

                // INT
                else if (tval == typeof(int))
                    req = SydanoFRVarProxy.Factory.CreateWriteSystemVarRequest(Properties.Settings.Default.RobotIp, sysVarName, (int)val);

                // FLOAT
                else if (tval == typeof(float))
                    req = SydanoFRVarProxy.Factory.CreateWriteSystemVarRequest(Properties.Settings.Default.RobotIp, sysVarName, (float)val);

                // STRING
                else if (tval == typeof(string))
                    req = SydanoFRVarProxy.Factory.CreateWriteSystemVarRequest(Properties.Settings.Default.RobotIp, sysVarName, (string)val);

                // If the dialog returns a type other than bool, int, float or string, no request
                // is built. The handler then returns without showing a message.
                if (req == null)
                    return;

                resp = req.GetResponse();
                // The message shows the value through its default ToString, not through the text
                // that was sent to the robot.
                ShowMessage($"{sysVarName} scritto con il valore {val} - Operazione eseguita con {(resp.OperationOk ? "successo" : "errore")}");

            }
        }
    }
}

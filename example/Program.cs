/*
 * Builds one SydanoFanucVarProxyControl, puts it in a Form whose client area is exactly the
 * panel's size, and runs that form until it is closed.
 */
using System;
using System.Windows.Forms;
using Sydano.Communication.Robot;

namespace PanelExample
{
    /// <summary>
    /// Shows SydanoFanucVarProxyControl in a form sized to it.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            SydanoFanucVarProxyControl panel = new SydanoFanucVarProxyControl();
            Form form = new Form { ClientSize = panel.Size, Text = "SydanoFanucVarProxyControl" };
            form.Controls.Add(panel);
            Application.Run(form);
        }
    }
}

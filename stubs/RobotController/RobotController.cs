// Stand-in for the robot controller: not the controller's software, only a plain web server on
// 127.0.0.1 that answers the KAREL helper program's requests, as SydanoFRVarProxyFactory builds
// them, so that the project's code can run here. It keeps what is written in memory.
// Start: mono RobotController.exe PORT
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Stubs
{
    public class RobotController
    {
        private const string ReadTag = "SYDANO_SYSVAR_READ*$";
        private const string Written = "StatusOf*$Running";

        private static readonly Regex RequestPath = new Regex(
            "^/KAREL/.*?(NumericRegister|Flag|SystemAlarm|SystemRegister|SystemDigitalInput|SystemDigitalOutput|SystemPanelInput|SystemPanelOutput)(Read|Write)$");

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> registers = new Dictionary<string, string>();
        private readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();
        private readonly Dictionary<string, string> systemVars = new Dictionary<string, string>();
        private string alarmText = string.Empty;

        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            new RobotController(port);
            Console.WriteLine("Robot controller stand-in listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on 127.0.0.1 at the port and answers on a background thread, one
        /// request at a time.
        /// </summary>
        public RobotController(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                byte[] body = Encoding.UTF8.GetBytes(Answer(context.Request.Url.AbsolutePath, context.Request.QueryString));
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private string Answer(string path, NameValueCollection query)
        {
            Match match = RequestPath.Match(path);
            if (!match.Success)
            {
                return "*$Unknown request " + path;
            }
            string segment = match.Groups[1].Value;
            bool write = match.Groups[2].Value == "Write";
            string index = query["RegisterIndex"];
            string value;

            if (segment == "SystemAlarm")
            {
                if (!write)
                {
                    return ReadTag + alarmText;
                }
                if (query["AlarmText"] == null)
                {
                    return Missing("AlarmText");
                }
                alarmText = query["AlarmText"];
                return Written;
            }

            if (segment == "SystemRegister")
            {
                string name = query["VarName"];
                if (string.IsNullOrEmpty(name))
                {
                    return Missing("VarName");
                }
                if (!write)
                {
                    return ReadTag + (systemVars.TryGetValue(name, out value) ? value : "ERROR");
                }
                value = query["VarValue"];
                if (value == null)
                {
                    return Missing("VarValue");
                }
                systemVars[name] = query["TrueOrFalse"] != null ? Boolean(query["TrueOrFalse"] == "1") : value + NumberSuffix(value, "_String");
                return Written;
            }

            if (index == null)
            {
                return Missing("RegisterIndex");
            }

            if (segment == "NumericRegister")
            {
                if (write)
                {
                    value = query["RegisterValue"];
                    if (value == null || NumberSuffix(value, null) == null)
                    {
                        return "*$RegisterValue is not a number";
                    }
                    registers[index] = value;
                    return Written;
                }
                value = registers.TryGetValue(index, out value) ? value : "0";
                return ReadTag + value + NumberSuffix(value, null);
            }

            if (segment == "Flag")
            {
                if (write)
                {
                    if (query["TrueOrFalse"] == null)
                    {
                        return Missing("TrueOrFalse");
                    }
                    flags[index] = query["TrueOrFalse"] == "1";
                    return Written;
                }
                bool flag;
                return ReadTag + Boolean(flags.TryGetValue(index, out flag) && flag);
            }

            // I/O and operator panel points: nothing writes them, and they read off.
            if (write)
            {
                return "*$" + segment + " can not be written";
            }
            return ReadTag + Boolean(false);
        }

        /// <summary>
        /// "_Int" for a whole number, "_Real" for a decimal, otherwise the given suffix.
        /// </summary>
        private static string NumberSuffix(string value, string otherwise)
        {
            int whole;
            decimal real;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
            {
                return "_Int";
            }
            return decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out real) ? "_Real" : otherwise;
        }

        private static string Boolean(bool value)
        {
            return value ? "True_Boolean" : "False_Boolean";
        }

        private static string Missing(string key)
        {
            return "*$Missing " + key;
        }
    }
}

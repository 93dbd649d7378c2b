using System;

namespace Sydano.Communication.Robot
{
    public class SydanoFRVarProxyFactory
    {

        #region s t a t i c   ****************************************************************
        /// <summary>
        /// The karel progame name
        /// </summary>
        private static string karelProgameName = "FanucVarF";

        /// <summary>
        /// Gets or sets the name of the karel progame.
        /// </summary>
        ///
        /// <value>
        /// The name of the karel progame.
        /// </value>
        public static string KarelProgameName
        {
            get { return SydanoFRVarProxyFactory.karelProgameName; }
            // Static, so changing it affects every factory and every address built afterwards.
            set { karelProgameName = value; }
        }

        /// <summary>
        /// The full ip tmpl
        /// 
        /// {0} : ip 
        /// {1} : karelprogame name
        /// {2} : var type
        /// {3} : operation
        /// </summary>
        private static string fullIpTmpl = "http://{0}/KAREL/{1}{2}{3}?";

        /// <summary>
        /// Gets and frc var operation string.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="varType">
        /// Type of the variable.
        /// </param>
        /// <param name="opt">
        /// The opt.
        /// </param>
        private static string GetFRCVarOperationString(string ip,FRCVarType varType,FRCVarOperation opt)
        {
            string frcVarTypeString = string.Empty;
            // A type not listed below leaves the type segment empty, and the path becomes the
            // program name followed only by "Read" or "Write".
            if (varType==FRCVarType.NumericReg)
            {
                frcVarTypeString = "NumericRegister";
            }
            else if(varType==FRCVarType.Flag)
            {
                frcVarTypeString = "Flag";
            }
            else if (varType == FRCVarType.Alarm)
            {
                frcVarTypeString = "SystemAlarm";
            }
            else if (varType == FRCVarType.SystemVar)
            {
                frcVarTypeString = "SystemRegister";
            }
            else if (varType == FRCVarType.DigitalInput)
            {
                frcVarTypeString = "SystemDigitalInput";
            }
            else if (varType == FRCVarType.DigitalOutput)
            {
                frcVarTypeString = "SystemDigitalOutput";
            }
            else if (varType == FRCVarType.OperatorPanelInput)
            {
                frcVarTypeString = "SystemPanelInput";
            }
            else if (varType == FRCVarType.OperatorPanelOutput)
            {
                frcVarTypeString = "SystemPanelOutput";
            }
            return string.Format(fullIpTmpl, ip, KarelProgameName,frcVarTypeString,opt==FRCVarOperation.Read ? "Read":"Write");
        }

        #endregion

        #region p u b l i c   ****************************************************************
        #region f l a g
        /// <summary>
        /// Creates read flag request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="index">
        /// Zero-based index of the.
        /// </param>
        public SydanoFRVarProxy CreateReadFlagRequest(string ip,uint index)
        {
            // The index goes into the query exactly as given; no range is checked here.
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip,FRCVarType.Flag,FRCVarOperation.Read) +
                string.Format("RegisterIndex={0}",index)
                );
        }

        /// <summary>
        /// Creates a write flag request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="index">
        /// Zero-based index of the.
        /// </param>
        /// <param name="value">
        /// True to value.
        /// </param>
        public SydanoFRVarProxy CreateWriteFlagRequest(string ip, uint index,bool value)
        {
            // The flag value is sent as "1" or "0", for example "RegisterIndex=3&TrueOrFalse=1".
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.Flag, FRCVarOperation.Write) +
                string.Format("RegisterIndex={0}&TrueOrFalse=", index) +
                (value ? "1" : "0")
                );
        }
        #endregion

        #region n u m e r i c   r e g i s t e r
        /// <summary>
        /// Creates read numeric reg request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="index">
        /// Zero-based index of the.
        /// </param>
        public SydanoFRVarProxy CreateReadNumericRegRequest(string ip,uint index)
        {
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.NumericReg, FRCVarOperation.Read) +
                string.Format("RegisterIndex={0}", index)
                );
        }

        /// <summary>
        /// Creates write numeric reg request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="index">
        /// Zero-based index of the.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        public SydanoFRVarProxy CreateWriteNumericRegRequest(string ip, uint index ,string value)
        {
            // The value string is appended without URL encoding, so spaces or '&' in it change the
            // query.
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.NumericReg, FRCVarOperation.Write) +
                string.Format("RegisterIndex={0}&RegisterValue={1}", index, value)
                );
        }
        #endregion

        #region s y s t e m   a l a r m
        /// <summary>
        /// Creates read alarm request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        public SydanoFRVarProxy CreateReadAlarmRequest(string ip)
        {
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.Alarm, FRCVarOperation.Read)
                );
        }


        /// <summary>
        /// Creates raise system alarm request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="alarmText">
        /// The alarm text.
        /// </param>
        public SydanoFRVarProxy CreateRaiseSystemAlarmRequest(string ip,string alarmText)
        {
            // The alarm text is escaped, '&' and '=' too, so that it stays one query value.
            alarmText = Uri.EscapeDataString(alarmText);
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.Alarm, FRCVarOperation.Write) +
                "RaiseAlarm=0&AlarmText="+ alarmText
                );
        }
        #endregion

        #region s y s t e m   v a r i a b l e
        /// <summary>
        /// Creates read system variable request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="varName">
        /// Name of the variable.
        /// </param>
        public SydanoFRVarProxy CreateReadSystemVarRequest(string ip,string varName)
        {
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.SystemVar, FRCVarOperation.Read)+
                "VarName="+ varName
                );
        }

        /// <summary>
        /// Creates a write system variable request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="varName">
        /// Name of the variable.
        /// </param>
        /// <param name="varValue">
        /// True to variable value.
        /// </param>
        public SydanoFRVarProxy CreateWriteSystemVarRequest(string ip, string varName, bool varValue)
        {
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.SystemVar, FRCVarOperation.Write) +
                "VarName=" + varName +
                "&VarValue=TRUE&TrueOrFalse=" +
                 (varValue ? "1" : "0")
                );
        }

        /// <summary>
        /// Creates a write system variable request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="varName">
        /// Name of the variable.
        /// </param>
        /// <param name="varValue">
        /// The variable value.
        /// </param>
        public SydanoFRVarProxy CreateWriteSystemVarRequest(string ip, string varName, int varValue)
        {
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.SystemVar, FRCVarOperation.Write) +
                string.Format("VarName={0}&VarValue={1}", varName, varValue)
                );
        }

        /// <summary>
        /// Creates a write system variable request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="varName">
        /// Name of the variable.
        /// </param>
        /// <param name="varValue">
        /// The variable value.
        /// </param>
        public SydanoFRVarProxy CreateWriteSystemVarRequest(string ip, string varName, float varValue)
        {
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.SystemVar, FRCVarOperation.Write) +
                string.Format(System.Globalization.CultureInfo.InvariantCulture, "VarName={0}&VarValue={1}", varName, varValue)
                );
        }

        /// <summary>
        /// Creates a write system variable request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="varName">
        /// Name of the variable.
        /// </param>
        /// <param name="varValue">
        /// The variable value.
        /// </param>
        [Obsolete("Please use float type as varValue, not double type")]
        public SydanoFRVarProxy CreateWriteSystemVarRequest(string ip, string varName, double varValue)
        {
            // Formatted with a decimal point like the float overload; the double is passed at
            // full precision rather than converted to float.
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.SystemVar, FRCVarOperation.Write) +
                string.Format(System.Globalization.CultureInfo.InvariantCulture, "VarName={0}&VarValue={1}", varName, varValue)
                );
        }

        /// <summary>
        /// Creates a write system variable request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="varName">
        /// Name of the variable.
        /// </param>
        /// <param name="varValue">
        /// The variable value.
        /// </param>
        public SydanoFRVarProxy CreateWriteSystemVarRequest(string ip, string varName, string varValue)
        {
            // The string value is escaped, so characters such as '&', '#' or spaces stay in it.
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.SystemVar, FRCVarOperation.Write) +
                "VarName=" + varName +
                "&VarValue=" + Uri.EscapeDataString(varValue)
                );
        }


        #endregion

        #region d i i
        /// <summary>
        /// Creates read digital input request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="index">
        /// Zero-based index of the.
        /// </param>
        public SydanoFRVarProxy CreateReadDigitalInputRequest(string ip, uint index)
        {
            // The read-only I/O requests below build the same "RegisterIndex=n" query as register
            // reads and differ only in the type segment of the path.
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.DigitalInput, FRCVarOperation.Read) +
                string.Format("RegisterIndex={0}", index)
                );
        }
        #endregion


        #region d o
        /// <summary>
        /// Creates read digital output request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="index">
        /// Zero-based index of the.
        /// </param>
        public SydanoFRVarProxy CreateReadDigitalOutputRequest(string ip, uint index)
        {
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.DigitalOutput, FRCVarOperation.Read) +
                string.Format("RegisterIndex={0}", index)
                );
        }
        #endregion

        #region o p i
        /// <summary>
        /// Creates read operator panel input request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="index">
        /// Zero-based index of the.
        /// </param>
        public SydanoFRVarProxy CreateReadOperatorPanelInputRequest(string ip, uint index)
        {
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.OperatorPanelInput, FRCVarOperation.Read) +
                string.Format("RegisterIndex={0}", index)
                );
        }
        #endregion


        #region p o
        /// <summary>
        /// Creates read operator panel output request.
        /// </summary>
        ///
        /// <param name="ip">
        /// The ip.
        /// </param>
        /// <param name="index">
        /// Zero-based index of the.
        /// </param>
        public SydanoFRVarProxy CreateReadOperatorPanelOutputRequest(string ip, uint index)
        {
            return new SydanoFRVarProxy(
                GetFRCVarOperationString(ip, FRCVarType.OperatorPanelOutput, FRCVarOperation.Read) +
                string.Format("RegisterIndex={0}", index)
                );
        }
        #endregion

        #endregion
    }
}

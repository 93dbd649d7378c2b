using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Sydano.Communication.Robot
{
    /// <summary>
    /// Sends one GET to a fully built request address and turns the helper program's reply into a
    /// SydanoFRCVarResponse.
    /// </summary>
    public class SydanoFRVarProxy
    {

        #region s t a t i c   ****************************************************************

        private static SydanoFRVarProxyFactory factory;
        /// <summary>
        /// Gets the factory.
        /// </summary>
        ///
        /// <value>
        /// The factory.
        /// </value>
        public static SydanoFRVarProxyFactory Factory
        {
            get
            {
                // Lazily creates the shared factory on first use; the check and assignment are not
                // locked.
                if (factory == null)
                {
                    factory = new SydanoFRVarProxyFactory();
                }
                return factory;
            }
        }

        /// <summary>
        /// Names on the robot that the status viewer reads, and the raw value of a point that is on.
        /// </summary>
        public static class StatusNames
        {
            /// <summary>
            /// VarValue of an operator panel point that is on.
            /// </summary>
            public const string PointOn = "True_Boolean";

            /// <summary>
            /// Name of the KAREL helper program on the robot.
            /// </summary>
            public const string KarelProgram = "FanucVarF";

            /// <summary>
            /// System variable that holds the selected file's name.
            /// </summary>
            public const string FileName = "$TP_DEFPROG";

            /// <summary>
            /// System variable that holds the current program's name.
            /// </summary>
            public const string ProgramVar = "$PGTRACECTL[1].$PROG_NAME";
        }

        #endregion

        #region c o n s t r u c t o r   ****************************************************************

        /// <summary>
        /// The full URL of the request.
        /// </summary>
        private string fullUrl;
        /// <summary>
        /// Initializes a new instance of the SYDANO.Communication.Robot.SydanoFRVarProxy class.
        /// </summary>
        ///
        /// <param name="fullUrl">
        /// URL of the full resource.
        /// </param>
        public SydanoFRVarProxy(string fullUrl)
        {
            this.fullUrl = fullUrl;
        }

        /// <summary>
        /// Query if this object has a full URL.
        /// </summary>
        ///
        /// <returns>
        /// true if it has a full URL, false if not.
        /// </returns>
        private bool HasFullUrl()
        {
            // A non-null address passes only when it has "://"; GetResponse throws
            // FormatException unless this returns true.
            return this.fullUrl != null && this.fullUrl.Contains("://");
        }
        #endregion


        #region p u b l i c   ****************************************************************

        /// <summary>
        /// Used as the HttpWebRequest timeout in milliseconds; the default is one second.
        /// </summary>
        private int responseTimeoutInMs = 1000;
        /// <summary>
        /// The sydano  f r  c  var  response  timeout in milliseconds
        /// </summary>
        public int ResponseTimeoutInMs
        {
            get { return responseTimeoutInMs; }
            set { responseTimeoutInMs = value; }
        }

        /// <summary>
        /// Gets the response.
        /// </summary>
        public SydanoFRCVarResponse GetResponse()
        {
            // Starts as a failed result with empty strings, so every early return gives
            // OperationOk false and non-null text.
            SydanoFRCVarResponse result = new SydanoFRCVarResponse()
            {
                OperationOk = false,
                VarValue = string.Empty,
                ErrorMsg = string.Empty
            };

            if (!this.HasFullUrl())
            {
                throw new FormatException("please set full url ");
            }


            // Runs on every call and changes process-wide state through reflection, so it affects
            // all web requests in the process.
            TryDisableHttpRequestHeaderCheck(true);
            string data = null;
            HttpWebRequest request = HttpWebRequest.CreateHttp(this.fullUrl);
            request.Method = "GET";
            // Each request opens a new connection, so no pooled connection is reused between
            // calls.
            request.KeepAlive = false;
            request.Timeout = this.ResponseTimeoutInMs;
  
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                // An HTTP error status comes back as a WebException carrying the response; keeping
                // it lets the status checks below set a message. A timeout or refused connection
                // has no response and returns the empty failed result.
                response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    return result;
                }
            }
            catch (Exception)
            {
                return result;
            }


            // Forbidden and Unauthorized get specific messages; any other non-OK status gets a
            // general message. In each case OperationOk stays false.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                if(response.StatusCode==HttpStatusCode.Forbidden)
                {

                    result.ErrorMsg = "Can not write system or alarm variables because the WR authority is not granted. Please try to quit INTERNAL mode";
                }
                else if(response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    result.ErrorMsg = "Can not access resource because password is required. Please set password correctly";
                }
                else
                {
                    result.ErrorMsg = "Unexcepted error raised. Please check status of executing Karel program.";
                }
                response.Close();
                return result;
            }
            if (response != null)
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), true))
                {
                    data = reader.ReadToEnd();
                }
                response.Close();
            }

            // A reply without the "*$" separator is treated as a failure with no message.
            if (!data.Contains("*$"))
            {
                return result;
            }
            // The reply has the form "tag*$value". With more than one separator, only the first
            // two pieces are used.
            string[] parsedData = data.Split(new string[] { "*$" },StringSplitOptions.None);
            parsedData[1] =  parsedData[1].Trim();
            // An empty tag means the helper program reported an error, and the text after the
            // separator becomes ErrorMsg.
            if (string.IsNullOrEmpty(parsedData[0]))
            {
                result.ErrorMsg = parsedData[1];
                return result;
            }
            if (parsedData[0] == "StatusOf")
            {
                // A status reply succeeds only when its value is exactly "Running".
                result.OperationOk = parsedData[1] == "Running";
            }
            else if (parsedData[0] == "SYDANO_SYSVAR_READ")
            {
                // A variable read succeeds unless the value is "ERROR". The raw suffixed value is
                // kept for ParseVarValue. Any other tag leaves the result marked as failed.
                result.OperationOk = parsedData[1] != "ERROR";
                result.VarValue = parsedData[1];
            }
            return result;
        }
        #endregion

        #region h e l p e r s   ****************************************************************


        /// <summary>
        /// Looks up a non-public static property and a field of WebHeaderCollection by name. If
        /// either one is missing, nothing is changed and no error is raised.
        /// </summary>
        private static void TryDisableHttpRequestHeaderCheck(bool bTryDisable)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetAssembly(typeof(HttpWebRequest));

            if (assembly != null)
            {
                var classType = assembly.GetType("System.Net.WebHeaderCollection");

                if (classType != null)
                {
                    var restrictedHeaders = classType.GetProperty("RestrictedHeaders", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)?.GetValue(null);

                    if (restrictedHeaders != null)
                    {
                        System.Reflection.FieldInfo fieldInfo = classType.GetField("s_RestrictedHeaders", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        if (fieldInfo != null)
                        {
                            fieldInfo.SetValue(restrictedHeaders, bTryDisable);
                        }
                    }
                }
            }
        }
        #endregion

    }
}

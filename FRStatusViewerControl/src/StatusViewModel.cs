/*
 * Holds the observable state behind the status view: the IP and Updating inputs, the polled robot
 * status, and the result of a code lookup. Every setter goes through SetProperty, which raises
 * change notification only when the value differs. The search command sends the escaped code to a
 * fixed web service and stores the reply body, or the error message, in CodeContent.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Sydano.Communication.Robot;
using System.Net;
using System.Threading.Tasks;

namespace FRStatusViewerControl
{
    public class StatusViewModel : ObservableObject
    {
        private string ip;
        private string fno;
        /// <summary>
        /// It starts true, so polling begins reading as soon as a usable IP is entered.
        /// </summary>
        private bool updating = true;
        private bool? running;
        private bool? paused;
        private bool? fault;
        private bool? tpEnabled;
        private string latestAlarm;
        private string currentProg;
        private string codeContent;
        /// <summary>
        /// It stays -1 until the first poll writes a key code.
        /// </summary>
        private int keyBits = -1;
        private string mode;

        public StatusViewModel()
        {
            // The command hands its string parameter to SearchCommandExecute and tracks the
            // returned task.
            this.SearchCommandAsync = new AsyncRelayCommand<string>(this.SearchCommandExecute);
        }

        public string IP
        {
            get => this.ip;
            set => this.SetProperty(ref this.ip, value);
        }

        public string FNO
        {
            get => this.fno;
            set => this.SetProperty(ref this.fno, value);
        }

        public bool Updating
        {
            get => this.updating;
            set => this.SetProperty(ref this.updating, value);
        }

        public bool? Running
        {
            get => this.running;
            set => this.SetProperty(ref this.running, value);
        }

        public bool? Paused
        {
            get => this.paused;
            set => this.SetProperty(ref this.paused, value);
        }

        public bool? Fault
        {
            get => this.fault;
            set => this.SetProperty(ref this.fault, value);
        }

        public bool? TPEnabled
        {
            get => this.tpEnabled;
            set => this.SetProperty(ref this.tpEnabled, value);
        }

        public string LatestAlarm
        {
            get => this.latestAlarm;
            set => this.SetProperty(ref this.latestAlarm, value);
        }

        public string CurrentProg
        {
            get => this.currentProg;
            set => this.SetProperty(ref this.currentProg, value);
        }
        public int KeyBits
        {
            get => keyBits;
            set => this.SetProperty(ref this.keyBits, value);
        }
        public string Mode
        {
            get => this.mode;
            set => this.SetProperty(ref this.mode, value);
        }
        public IAsyncRelayCommand<string> SearchCommandAsync { get; set; }
        private async Task SearchCommandExecute(string code)
        {
            // The code is escaped, so characters such as '&' or spaces stay in its query value.
            const string requestUri = @"http://developer.go.kr/openapi/openApiXmlService/zipcode/getCheckNum?number=";
            // Empty or null input clears the previous result without sending any request.
            if (string.IsNullOrEmpty(code) == true)
            {
                this.CodeContent = string.Empty;
                return;
            }
            string content = null;
            HttpWebResponse response = null;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(requestUri + System.Uri.EscapeDataString(code));
                request.Method = "GET";
                // The request asks for JSON, but the body is stored as raw text without parsing.
                request.Accept = @"application/json";

                response = (HttpWebResponse)await request.GetResponseAsync();
                using (var reader = new System.IO.StreamReader(response.GetResponseStream()))
                {
                    content = reader.ReadToEnd();
                }
            }
            catch (System.Net.WebException webex)
            {
                // A WebException's message replaces the body. Other exceptions are not caught and
                // leave CodeContent unchanged.
                content = webex.Message;
            }
            finally
            {
                // This runs on both paths, and response stays null when the request failed before
                // a reply arrived.
                response?.Close();
            }
            this.CodeContent = content;
        }
        public string CodeContent
        {
            get => this.codeContent;
            set => this.SetProperty(ref this.codeContent, value);
        }
    }
}

using System;
using System.Net;
using System.Text;
using Sydano.Communication.Robot;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules of SydanoFRVarProxy.GetResponse that every job rests on, each request built by
    /// SydanoFRVarProxy.Factory.
    /// </summary>
    public class ProxyRuleTests
    {
        [Fact]
        public void AnAddressWithoutSchemeIsRefused()
        {
            Assert.Throws<FormatException>(() => new SydanoFRVarProxy(Robot.Address + "/KAREL/x").GetResponse());
        }

        [Theory]
        [InlineData(403, "Can not write system or alarm variables")]
        [InlineData(401, "Can not access resource because password is required")]
        [InlineData(500, "Unexcepted error raised")]
        public void AnErrorStatusGivesItsMessage(int status, string message)
        {
            // Only the start of ErrorMsg is compared, so more text may follow the expected
            // message.
            SydanoFRCVarResponse response = ReadFrom(status, string.Empty);

            Assert.False(response.OperationOk);
            Assert.StartsWith(message, response.ErrorMsg);
        }

        [Theory]
        [InlineData("no separator", false, "", "")]
        [InlineData("*$Missing VarName", false, "Missing VarName", "")]
        [InlineData("StatusOf*$Stopped", false, "", "")]
        [InlineData("SYDANO_SYSVAR_READ*$ERROR", false, "", "ERROR")]
        [InlineData("SYDANO_SYSVAR_READ*$ 42_Int ", true, "", "42_Int")]
        public void AReplyIsReadByItsTag(string reply, bool ok, string error, string value)
        {
            SydanoFRCVarResponse response = ReadFrom(200, reply);

            Assert.Equal(ok, response.OperationOk);
            Assert.Equal(error, response.ErrorMsg);
            Assert.Equal(value, response.VarValue);
        }

        [Fact]
        public void ARefusedConnectionGivesTheEmptyFailedResult()
        {
            // Nothing listens, yet no exception escapes. Callers must check OperationOk, since the
            // message is empty too.
            SydanoFRCVarResponse response = SydanoFRVarProxy.Factory.CreateReadSystemVarRequest(Robot.Unused(), "$X").GetResponse();

            Assert.False(response.OperationOk);
            Assert.Equal(string.Empty, response.ErrorMsg);
            Assert.Equal(string.Empty, response.VarValue);
        }

        /// <summary>
        /// Reads a system variable from a listener that answers once with this status and reply.
        /// </summary>
        private static SydanoFRCVarResponse ReadFrom(int status, string reply)
        {
            // The port was free a moment ago; the listener below claims it.
            string address = Robot.Unused();
            HttpListener listener = new HttpListener();
            // HttpListener prefixes must end in "/".
            listener.Prefixes.Add("http://" + address + "/");
            listener.Start();
            // Answers only the first request, on a thread-pool thread.
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.StatusCode = status;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);

            SydanoFRCVarResponse response = SydanoFRVarProxy.Factory.CreateReadSystemVarRequest(address, "$X").GetResponse();
            listener.Close();
            return response;
        }
    }
}

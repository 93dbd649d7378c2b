using System;
using System.Net;
using Sydano.Communication.Robot;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules of SydanoFRVarProxy.GetResponse and SydanoFRCVarResponse that every job rests on.
    /// </summary>
    public class ProxyRuleTests
    {
        [Fact]
        public void AnAddressWithoutSchemeIsRefused()
        {
            Assert.Throws<FormatException>(() => new SydanoFRVarProxy(Robot.Address + "/KAREL/x").GetResponse());
        }

        [Fact]
        public void RepliesThatReportAnErrorFail()
        {
            SydanoFRCVarResponse unknown = new SydanoFRVarProxy("http://" + Robot.Address + "/KAREL/x").GetResponse();
            SydanoFRCVarResponse unheld = SydanoFRVarProxy.Factory.CreateReadSystemVarRequest(Robot.Address, "$NOT_HELD").GetResponse();

            Assert.False(unknown.OperationOk);
            Assert.Equal("Unknown request /KAREL/x", unknown.ErrorMsg);
            Assert.False(unheld.OperationOk);
            Assert.Equal("ERROR", unheld.VarValue);
        }

        [Theory]
        [InlineData(403, "Can not write system or alarm variables")]
        [InlineData(401, "Can not access resource because password is required")]
        [InlineData(500, "Unexcepted error raised")]
        public void AnErrorStatusGivesItsMessage(int status, string message)
        {
            string address = Robot.Unused();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + "/");
            listener.Start();
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                context.Response.StatusCode = status;
                context.Response.Close();
            }, null);

            SydanoFRCVarResponse response = new SydanoFRVarProxy("http://" + address + "/KAREL/x").GetResponse();
            listener.Close();

            Assert.False(response.OperationOk);
            Assert.StartsWith(message, response.ErrorMsg);
        }

        [Theory]
        [InlineData("True_Boolean", true)]
        [InlineData("42_Int", 42)]
        [InlineData("4x_Int", null)]
        [InlineData("1.5_Real", 1.5f)]
        [InlineData("ABC_String", "ABC")]
        [InlineData("ABC", null)]
        public void ValuesAreParsedByTheirTypeSuffix(string raw, object expected)
        {
            Assert.Equal(expected, new SydanoFRCVarResponse { VarValue = raw }.ParseVarValue);
        }
    }
}

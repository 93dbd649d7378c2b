using System.Threading.Tasks;
using FRStatusViewerControl;
using Xunit;

namespace Tests
{
    /// <summary>
    /// StatusViewModel's alarm code search; no test calls the web address that it names.
    /// </summary>
    public class StatusViewModelTests
    {
        [Fact]
        public async Task AnEmptyCodeClearsTheContentWithoutARequest()
        {
            StatusViewModel model = new StatusViewModel { CodeContent = "old" };

            await model.SearchCommandAsync.ExecuteAsync(string.Empty);

            Assert.Equal(string.Empty, model.CodeContent);
        }
    }
}

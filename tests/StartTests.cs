using LotusAPI;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PLCTester.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoggedMessageAppearsInLogView()
        {
            using (var form = new FormPLCTester())
            {
                form.Show();
                Logger.Info("hello from the start test");
                Application.DoEvents();
                Assert.Contains("hello from the start test", form.Controls.Find("logview", true)[0].Text);
            }
        }
    }
}

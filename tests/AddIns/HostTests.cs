using System.Linq;
using System.Windows.Forms;
using BRITEZA.Host;
using Xunit;

namespace Tests.AddIns
{
    public class HostTests
    {
        [Fact]
        public void ADocumentNoPartCarriesOpensATabShowingItsName()
        {
            using (var host = new HostForm())
            {
                host.Show();
                string changed = null;
                host.DocumentChanged += (sender, e) => changed = e.Data;
                host.LoadDocument("报价 0.Category=Instrument-CNIndex-1;0.ItemFunctionId=分时");

                TabPage page = host.Documents.SelectedTab;
                Assert.Equal("报价", page.Text);
                Assert.Equal("报价 0.Category=Instrument-CNIndex-1;0.ItemFunctionId=分时", page.Controls.OfType<Label>().Single().Text);
                Assert.Equal("报价", host.ActiveDocumentName);
                Assert.Equal("报价", changed);
            }
        }
    }
}

using System.Windows.Forms;
using EvtaDor.BizPeri.Client.WinUI;
using Xunit;

public class FrmInventorySearchTests
{
	[Fact]
	public void WindowOpensWithItsIcon()
	{
		using (FrmInventorySearch form = new FrmInventorySearch())
		{
			form.Show();
			Application.DoEvents();
			Assert.NotNull(form.Icon);
			Assert.Equal("库存异动查询", form.Text);
		}
	}
}

/*
 * Drives the stock movement search window through its named controls as a user would, then checks
 * the table bound to its product grid. xUnit builds a new instance for each test, so every test
 * gets a freshly shown window and Dispose closes it afterwards. Count sets the warehouse and
 * dates, clicks the action button and returns the grid's DataTable. Figures and Products then read
 * rows from it, and Figures needs that table to be keyed on product and location.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using EvtaDor.BizPeri.Client.WinUI;
using Infoking.BizPeri.Windows.Control;
using Xunit;

public class FrmInventorySearchTests : IDisposable
{
	readonly FrmInventorySearch form = new FrmInventorySearch();

	public FrmInventorySearchTests()
	{
		form.Show();
		// Pumps pending window messages so work queued by Show finishes before a test touches any
		// control.
		Application.DoEvents();
	}

	public void Dispose()
	{
		form.Dispose();
	}

	T Find<T>(string name) where T : Control
	{
		// Searches the whole control tree and takes the first match. An unknown name throws
		// IndexOutOfRangeException, and a control of another type throws InvalidCastException.
		return (T)form.Controls.Find(name, true)[0];
	}

	DataTable Count(string warehouse, string start, string end)
	{
		Find<ComboBox>("cbLocation").SelectedItem = warehouse;
		Find<DateTimePicker>("StartDate").Value = DateTime.Parse(start);
		Find<DateTimePicker>("EndDate").Value = DateTime.Parse(end);
		Find<Button>("btnAction").PerformClick();
		// Other filters, such as location numbers, categories and the check box, stay as the test
		// set them before calling.
		return (DataTable)Find<DataGrid>("dgProduct").DataSource;
	}

	static object[] Figures(DataTable result, string product, string location)
	{
		// Gives null when no row has this product and location pair.
		DataRow row = result.Rows.Find(new object[] { product, location });
		return row == null ? null : row.ItemArray;
	}

	static object[] Products(DataTable result)
	{
		// Keeps table order, so product-list assertions check the order as well as which products
		// appear.
		return result.Rows.Cast<DataRow>().Select(row => row["产品编号"]).ToArray();
	}

	[Fact]
	public void WindowOpensWithItsIcon()
	{
		Assert.NotNull(form.Icon);
		Assert.Equal("库存异动查询", form.Text);
	}

	[Fact]
	public void WarehouseListLocksAndUnlocksTheLocationNumbers()
	{
		ComboBox warehouses = Find<ComboBox>("cbLocation");
		IKTextButton from = Find<IKTextButton>("tbLocationNo1"), to = Find<IKTextButton>("tbLocationNo2");
		Assert.Equal(new object[] { "全部", "一号仓", "二号仓" }, warehouses.Items.Cast<object>().ToArray());
		Assert.Equal(new object[] { "01", "02", "03" }, Find<ComboBox>("cbType1").Items.Cast<object>().ToArray());
		Assert.Equal("全部", warehouses.SelectedItem);
		Assert.True(from.ReadOnly && to.ReadOnly);

		warehouses.SelectedItem = "一号仓";
		Assert.False(from.ReadOnly || to.ReadOnly);
		from.CValue = "A01";
		to.CValue = "A02";
		warehouses.SelectedItem = "二号仓";
		// Moving between two named warehouses keeps the typed range. Only the first entry clears
		// and locks it.
		Assert.Equal("A01 A02", from.CValue + " " + to.CValue);

		warehouses.SelectedItem = "全部";
		Assert.True(from.ReadOnly && to.ReadOnly);
		Assert.Equal("", from.CValue + to.CValue);
	}

	[Fact]
	public void CountSumsEachKindOfMovementByProductAndLocation()
	{
		DataTable result = Count("全部", "2005-11-01", "2005-11-30");
		Assert.Equal(4, result.Rows.Count);
		// The last value is the fifth value less the sixth, seventh and eleventh, plus the eighth
		// to tenth: 80 − 10 − 5 = 65 here, and 30 − 3 = 27 for P003.
		Assert.Equal(new object[] { "P001", "圆珠笔", "01", "A01", 80m, 10m, 5m, 0m, 0m, 0m, 0m, 65m }, Figures(result, "P001", "A01"));
		Assert.Equal(new object[] { "P001", "圆珠笔", "01", "B01", 0m, 0m, 0m, 0m, 5m, 0m, 0m, 5m }, Figures(result, "P001", "B01"));
		Assert.Equal(new object[] { "P002", "笔记本", "02", "A02", 50m, 0m, 0m, 0m, 0m, 2m, 0m, 52m }, Figures(result, "P002", "A02"));
		Assert.Equal(new object[] { "P003", "订书机", "03", "B01", 0m, 0m, 0m, 30m, 0m, 0m, 3m, 27m }, Figures(result, "P003", "B01"));
	}

	[Fact]
	public void EmptyPutsTheFiltersBackAsTheWindowOpened()
	{
		Find<ComboBox>("cbLocation").SelectedItem = "一号仓";
		Find<IKTextButton>("tbLocationNo1").CValue = "A01";
		Find<ComboBox>("cbType1").SelectedItem = "02";
		Find<ComboBox>("cbType2").Text = "03";
		Find<CheckBox>("ckSuspend").Checked = true;
		DateTime start = Find<DateTimePicker>("StartDate").Value;

		Find<Button>("btnEmpty").PerformClick();

		Assert.Equal("全部", Find<ComboBox>("cbLocation").SelectedItem);
		Assert.True(Find<IKTextButton>("tbLocationNo1").ReadOnly);
		Assert.Equal("", Find<IKTextButton>("tbLocationNo1").CValue);
		Assert.Equal("", Find<ComboBox>("cbType1").Text + Find<ComboBox>("cbType2").Text);
		Assert.False(Find<CheckBox>("ckSuspend").Checked);
		// Clearing leaves the start date where it was.
		Assert.Equal(start, Find<DateTimePicker>("StartDate").Value);
	}

	[Fact]
	public void CountKeepsOnlyTheChosenWarehouseAndLocationRange()
	{
		Assert.Equal(new object[] { "P001", "P003" }, Products(Count("二号仓", "2005-11-01", "2005-11-30")));

		Find<ComboBox>("cbLocation").SelectedItem = "一号仓";
		Find<IKTextButton>("tbLocationNo1").CValue = "A02";
		Assert.Equal(new object[] { "P002" }, Products(Count("一号仓", "2005-11-01", "2005-11-30")));
		Find<IKTextButton>("tbLocationNo1").CValue = "";
		Find<IKTextButton>("tbLocationNo2").CValue = "A01";
		// Either bound alone narrows the range: a lower bound of A02 keeps only A02, and an upper
		// bound of A01 keeps only A01.
		Assert.Equal(new object[] { "P001" }, Products(Count("一号仓", "2005-11-01", "2005-11-30")));
	}

	[Fact]
	public void CountKeepsOnlyTheChosenCategoryRange()
	{
		Find<ComboBox>("cbType1").Text = "02";
		Find<ComboBox>("cbType2").Text = "03";
		Assert.Equal(new object[] { "P002", "P003" }, Products(Count("全部", "2005-11-01", "2005-11-30")));
	}

	[Fact]
	public void CountSplitsMovementsAtTheStartAndEndDates()
	{
		DataTable result = Count("全部", "2005-11-09", "2005-11-09");
		// Movements before the start date fold into the fifth value: 80 − 10 = 70, and the 5 on
		// the day leaves 65. P003's 30 becomes its opening figure, and its 3 falls after the end
		// date.
		Assert.Equal(new object[] { "P001", "圆珠笔", "01", "A01", 70m, 0m, 5m, 0m, 0m, 0m, 0m, 65m }, Figures(result, "P001", "A01"));
		Assert.Equal(new object[] { "P003", "订书机", "03", "B01", 30m, 0m, 0m, 0m, 0m, 0m, 0m, 30m }, Figures(result, "P003", "B01"));
	}

	[Fact]
	public void OnlyChangedLeavesOutRowsWithNoMovementBetweenTheDates()
	{
		Find<CheckBox>("ckSuspend").Checked = true;
		DataTable result = Count("一号仓", "2005-11-09", "2005-11-09");
		Assert.Null(Figures(result, "P002", "A02"));
		Assert.NotNull(Figures(result, "P001", "A01"));
	}
}

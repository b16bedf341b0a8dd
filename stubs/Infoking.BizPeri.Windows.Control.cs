// Stand-in for the maker's control library Infoking.BizPeri.Windows.Control, which is not here:
// the WinForms controls these stand for, with only the members the window uses.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Infoking.BizPeri.Windows.Control
{
	/// <summary>
	/// A label whose background is a horizontal gradient from StartColor to EndColor.
	/// </summary>
	public class IKGradualLabel : Label
	{
		public Color StartColor { get; set; }
		public Color EndColor { get; set; }

		public IKGradualLabel(IContainer container)
		{
			container.Add(this);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			if (this.Width > 0)
			{
				using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, this.StartColor, this.EndColor, LinearGradientMode.Horizontal))
				{
					e.Graphics.FillRectangle(brush, this.ClientRectangle);
				}
			}
		}
	}

	/// <summary>
	/// A text box whose CValue is the value typed in it.
	/// </summary>
	public class IKTextButton : TextBox
	{
		public string CValue
		{
			get { return this.Text; }
			set { this.Text = value; }
		}
	}

	public class IKComboBoxEx : ComboBox
	{
		public bool AllDisplayNoOnly { get; set; }
	}

	/// <summary>
	/// A DataGrid; its toolbar, paging and row-mark settings are only held.
	/// </summary>
	public class IKExtendGrid : DataGrid
	{
		public bool CaptionVisiable
		{
			get { return this.CaptionVisible; }
			set { this.CaptionVisible = value; }
		}

		public bool AutoScroll { get; set; }
		public int CurrentPage { get; set; }
		public int DataSourceCount { get; set; }
		public string DataTableStyleName { get; set; }
		public int RecordCount { get; set; }
		public int RowBeginIndex { get; set; }
		public bool RowHeaderCheck { get; set; }
		public bool ShowRowIndex { get; set; }
		public bool SupportPage { get; set; }
		public bool EnableCopy { get; set; }
		public bool EnableExcel { get; set; }
		public bool EnableFirst { get; set; }
		public bool EnableFirstPage { get; set; }
		public bool EnableLast { get; set; }
		public bool EnableLastPage { get; set; }
		public bool EnableNext { get; set; }
		public bool EnableNextPage { get; set; }
		public bool EnablePaste { get; set; }
		public bool EnablePreview { get; set; }
		public bool EnablePrevious { get; set; }
		public bool EnablePrevPage { get; set; }
		public bool EnablePrint { get; set; }
		public bool EnableQuery { get; set; }
		public bool EnableRefresh { get; set; }
		public bool EnableSort { get; set; }
		public bool VisibleCopy { get; set; }
		public bool VisibleExcel { get; set; }
		public bool VisibleFirst { get; set; }
		public bool VisibleFirstPage { get; set; }
		public bool VisibleLast { get; set; }
		public bool VisibleLastPage { get; set; }
		public bool VisibleNext { get; set; }
		public bool VisibleNextPage { get; set; }
		public bool VisiblePaste { get; set; }
		public bool VisiblePreview { get; set; }
		public bool VisiblePrevious { get; set; }
		public bool VisiblePrevPage { get; set; }
		public bool VisiblePrint { get; set; }
		public bool VisibleQuery { get; set; }
		public bool VisibleRefresh { get; set; }
		public bool VisibleSort { get; set; }
		public bool VisibleSeparatorAfterLast { get; set; }
		public bool VisibleSeparatorAfterPreview { get; set; }
		public bool VisibleSeparatorAfterRefresh { get; set; }
		public bool VisibleSeparatorAfterSort { get; set; }
	}
}

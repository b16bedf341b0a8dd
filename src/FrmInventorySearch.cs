/*
 * Inventory-movement query form that reads products and stock movements from an XML file once,
 * when it is constructed, and fills the warehouse and product-type pickers from that data.
 * Pressing 统计 runs btnAction_Click, which totals the filtered movements into one row per product
 * and location number and binds the result to dgProduct. The grid's column styles also define the
 * result table, so their mapping names must match the column names used in the code and every
 * Movement Kind value. The location boxes stay locked and empty while 全部 is the selected
 * warehouse.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace EvtaDor.BizPeri.Client.WinUI
{
	public class FrmInventorySearch : System.Windows.Forms.Form
	{
		private Infoking.Common.Windows.Control.IKPanel pnlBottom;
		private Infoking.BizPeri.Windows.Control.IKGradualLabel ikGradualLabel1;
		private Infoking.Common.Windows.Control.IKPanel pnlLeft;
		private Infoking.Common.Windows.Control.IKLabel lbStartDate;
		private Infoking.Common.Windows.Control.IKLabel ikLabel1;
		private Infoking.Common.Windows.Control.IKButton btnEmpty;
		private Infoking.Common.Windows.Control.IKButton btnAction;
		private Infoking.Common.Windows.Control.IKDateTimePicker EndDate;
		/// <summary>
		/// StartDate and EndDate are read only by their date part, so both days count in full.
		/// </summary>
		private Infoking.Common.Windows.Control.IKDateTimePicker StartDate;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn8;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn9;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn10;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn11;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn12;
        private Infoking.BizPeri.Windows.Control.IKExtendGrid dgProduct;
        private Infoking.BizPeri.Windows.Control.IKComboBoxEx cbType1;
        private Infoking.Common.Windows.Control.IKLabel ikLabel2;
		private Infoking.Common.Windows.Control.IKLabel ikLabel3;
        private Infoking.BizPeri.Windows.Control.IKComboBoxEx cbType2;
        private Infoking.Common.Windows.Control.IKCheckBox ckSuspend;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn15;
		private Infoking.Common.Windows.Control.IKPanel ikPanel4;
		private Infoking.Common.Windows.Control.IKLabel ikLabel5;
		private Infoking.Common.Windows.Control.IKLabel ikLabel6;
		/// <summary>
		/// Upper bound of the location-number range; tbLocationNo1 holds the lower bound and either
		/// may be left empty.
		/// </summary>
		private Infoking.BizPeri.Windows.Control.IKTextButton tbLocationNo2;
		private Infoking.Common.Windows.Control.IKLabel ikLabel7;
		private Infoking.BizPeri.Windows.Control.IKTextButton tbLocationNo1;
		private Infoking.Common.Windows.Control.IKComboBox cbLocation;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;


		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Products and stock movements, read from StockData.xml beside the program.
		/// </summary>
		private DataSet stock = new DataSet();

		public FrmInventorySearch()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.stock.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StockData.xml"));
			DataTable products = this.stock.Tables["Product"];
			// btnAction_Click looks products up with Rows.Find, which needs this primary key.
			products.PrimaryKey = new DataColumn[] { products.Columns["ProductNo"] };
			this.cbLocation.Items.Add("全部");
			// ToTable(true, ...) keeps only distinct warehouse values, so each appears once after
			// the leading 全部.
			foreach (DataRow warehouse in this.stock.Tables["Movement"].DefaultView.ToTable(true, "Warehouse").Rows)
			{
				this.cbLocation.Items.Add(warehouse[0]);
			}
			// Distinct type numbers sorted ascending, so both range pickers offer the same ordered
			// list.
			foreach (DataRow type in new DataView(products, "", "TypeNo", DataViewRowState.CurrentRows).ToTable(true, "TypeNo").Rows)
			{
				this.cbType1.Items.Add(type[0]);
				this.cbType2.Items.Add(type[0]);
			}
			// Index 0 is 全部, which the filters treat as no warehouse restriction.
			this.cbLocation.SelectedIndex = 0;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventorySearch));
			this.pnlBottom = new Infoking.Common.Windows.Control.IKPanel();
			this.ikPanel4 = new Infoking.Common.Windows.Control.IKPanel();
			this.dgProduct = new Infoking.BizPeri.Windows.Control.IKExtendGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn15 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn9 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn10 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn11 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn12 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.pnlLeft = new Infoking.Common.Windows.Control.IKPanel();
			this.tbLocationNo2 = new Infoking.BizPeri.Windows.Control.IKTextButton();
			this.ikLabel7 = new Infoking.Common.Windows.Control.IKLabel();
			this.tbLocationNo1 = new Infoking.BizPeri.Windows.Control.IKTextButton();
			this.ikLabel6 = new Infoking.Common.Windows.Control.IKLabel();
			this.cbLocation = new Infoking.Common.Windows.Control.IKComboBox();
			this.ikLabel5 = new Infoking.Common.Windows.Control.IKLabel();
			this.cbType2 = new Infoking.BizPeri.Windows.Control.IKComboBoxEx();
			this.ikLabel3 = new Infoking.Common.Windows.Control.IKLabel();
			this.ikLabel2 = new Infoking.Common.Windows.Control.IKLabel();
			this.cbType1 = new Infoking.BizPeri.Windows.Control.IKComboBoxEx();
			this.btnEmpty = new Infoking.Common.Windows.Control.IKButton();
			this.btnAction = new Infoking.Common.Windows.Control.IKButton();
			this.ikLabel1 = new Infoking.Common.Windows.Control.IKLabel();
			this.EndDate = new Infoking.Common.Windows.Control.IKDateTimePicker();
			this.lbStartDate = new Infoking.Common.Windows.Control.IKLabel();
			this.StartDate = new Infoking.Common.Windows.Control.IKDateTimePicker();
			this.ckSuspend = new Infoking.Common.Windows.Control.IKCheckBox();
			this.ikGradualLabel1 = new Infoking.BizPeri.Windows.Control.IKGradualLabel(this.components);
			this.pnlBottom.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.AutoScroll = true;
			this.pnlBottom.AutoScrollMinSize = new System.Drawing.Size(580, 474);
			this.pnlBottom.BackColor = System.Drawing.Color.Lavender;
			this.pnlBottom.Controls.Add(this.ikPanel4);
			this.pnlBottom.Controls.Add(this.dgProduct);
			this.pnlBottom.Controls.Add(this.pnlLeft);
			this.pnlBottom.Controls.Add(this.ikGradualLabel1);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBottom.Location = new System.Drawing.Point(0, 0);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(740, 514);
			this.pnlBottom.TabIndex = 0;
			// 
			// ikPanel4
			// 
			this.ikPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ikPanel4.Location = new System.Drawing.Point(174, 474);
			this.ikPanel4.Name = "ikPanel4";
			this.ikPanel4.Size = new System.Drawing.Size(566, 40);
			this.ikPanel4.TabIndex = 3;
			// 
			// dgProduct
			// 
			this.dgProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dgProduct.AutoScroll = true;
			this.dgProduct.BackColor = System.Drawing.Color.AliceBlue;
			this.dgProduct.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
			this.dgProduct.CaptionFont = new System.Drawing.Font("SimSun", 11.25F, System.Drawing.FontStyle.Bold);
			this.dgProduct.CaptionForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.dgProduct.CaptionText = "";
			this.dgProduct.CaptionVisiable = false;
			this.dgProduct.CurrentPage = 1;
			this.dgProduct.DataSourceCount = 0;
			this.dgProduct.DataTableStyleName = "";
			this.dgProduct.EnableCopy = true;
			this.dgProduct.EnableExcel = true;
			this.dgProduct.EnableFirst = true;
			this.dgProduct.EnableFirstPage = true;
			this.dgProduct.EnableLast = true;
			this.dgProduct.EnableLastPage = true;
			this.dgProduct.EnableNext = true;
			this.dgProduct.EnableNextPage = true;
			this.dgProduct.EnablePaste = true;
			this.dgProduct.EnablePreview = true;
			this.dgProduct.EnablePrevious = true;
			this.dgProduct.EnablePrevPage = true;
			this.dgProduct.EnablePrint = true;
			this.dgProduct.EnableQuery = true;
			this.dgProduct.EnableRefresh = true;
			this.dgProduct.EnableSort = true;
			this.dgProduct.Font = new System.Drawing.Font("SimSun", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgProduct.Location = new System.Drawing.Point(176, 28);
			this.dgProduct.Name = "dgProduct";
			this.dgProduct.ReadOnly = true;
			this.dgProduct.RecordCount = 0;
			this.dgProduct.RowBeginIndex = 1;
			this.dgProduct.RowHeaderCheck = true;
			this.dgProduct.ShowRowIndex = true;
			this.dgProduct.Size = new System.Drawing.Size(564, 444);
			this.dgProduct.SupportPage = false;
			this.dgProduct.TabIndex = 2;
			this.dgProduct.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.dataGridTableStyle1});
			this.dgProduct.VisibleCopy = false;
			this.dgProduct.VisibleExcel = false;
			this.dgProduct.VisibleFirst = true;
			this.dgProduct.VisibleFirstPage = false;
			this.dgProduct.VisibleLast = true;
			this.dgProduct.VisibleLastPage = false;
			this.dgProduct.VisibleNext = true;
			this.dgProduct.VisibleNextPage = false;
			this.dgProduct.VisiblePaste = false;
			this.dgProduct.VisiblePreview = true;
			this.dgProduct.VisiblePrevious = true;
			this.dgProduct.VisiblePrevPage = false;
			this.dgProduct.VisiblePrint = false;
			this.dgProduct.VisibleQuery = true;
			this.dgProduct.VisibleRefresh = true;
			this.dgProduct.VisibleSeparatorAfterLast = true;
			this.dgProduct.VisibleSeparatorAfterPreview = true;
			this.dgProduct.VisibleSeparatorAfterRefresh = true;
			this.dgProduct.VisibleSeparatorAfterSort = false;
			this.dgProduct.VisibleSort = true;
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												   this.dataGridTextBoxColumn1,
																												   this.dataGridTextBoxColumn2,
																												   this.dataGridTextBoxColumn15,
																												   this.dataGridTextBoxColumn4,
																												   this.dataGridTextBoxColumn3,
																												   this.dataGridTextBoxColumn5,
																												   this.dataGridTextBoxColumn6,
																												   this.dataGridTextBoxColumn8,
																												   this.dataGridTextBoxColumn9,
																												   this.dataGridTextBoxColumn10,
																												   this.dataGridTextBoxColumn11,
																												   this.dataGridTextBoxColumn12});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "库存异动";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "产品编号";
			this.dataGridTextBoxColumn1.MappingName = "产品编号";
			this.dataGridTextBoxColumn1.Width = 135;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "产品名称";
			this.dataGridTextBoxColumn2.MappingName = "产品名称";
			this.dataGridTextBoxColumn2.Width = 135;
			// 
			// dataGridTextBoxColumn15
			// 
			this.dataGridTextBoxColumn15.Format = "";
			this.dataGridTextBoxColumn15.FormatInfo = null;
			this.dataGridTextBoxColumn15.HeaderText = "产品大类";
			this.dataGridTextBoxColumn15.MappingName = "产品大类";
			this.dataGridTextBoxColumn15.NullText = "";
			this.dataGridTextBoxColumn15.Width = 75;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Format = "";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "库位编号";
			this.dataGridTextBoxColumn4.MappingName = "库位编号";
			this.dataGridTextBoxColumn4.Width = 75;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn3.Format = "F2";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "期初库存";
			this.dataGridTextBoxColumn3.MappingName = "期初库存";
			this.dataGridTextBoxColumn3.Width = 75;
			// 
			// dataGridTextBoxColumn5
			// 
			this.dataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn5.Format = "F2";
			this.dataGridTextBoxColumn5.FormatInfo = null;
			this.dataGridTextBoxColumn5.HeaderText = "销售出";
			this.dataGridTextBoxColumn5.MappingName = "销售出";
			this.dataGridTextBoxColumn5.Width = 75;
			// 
			// dataGridTextBoxColumn6
			// 
			this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn6.Format = "F2";
			this.dataGridTextBoxColumn6.FormatInfo = null;
			this.dataGridTextBoxColumn6.HeaderText = "异动出";
			this.dataGridTextBoxColumn6.MappingName = "异动出";
			this.dataGridTextBoxColumn6.Width = 75;
			// 
			// dataGridTextBoxColumn8
			// 
			this.dataGridTextBoxColumn8.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn8.Format = "F2";
			this.dataGridTextBoxColumn8.FormatInfo = null;
			this.dataGridTextBoxColumn8.HeaderText = "采购入";
			this.dataGridTextBoxColumn8.MappingName = "采购入";
			this.dataGridTextBoxColumn8.Width = 75;
			// 
			// dataGridTextBoxColumn9
			// 
			this.dataGridTextBoxColumn9.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn9.Format = "F2";
			this.dataGridTextBoxColumn9.FormatInfo = null;
			this.dataGridTextBoxColumn9.HeaderText = "异动入";
			this.dataGridTextBoxColumn9.MappingName = "异动入";
			this.dataGridTextBoxColumn9.Width = 75;
			// 
			// dataGridTextBoxColumn10
			// 
			this.dataGridTextBoxColumn10.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn10.Format = "F2";
			this.dataGridTextBoxColumn10.FormatInfo = null;
			this.dataGridTextBoxColumn10.HeaderText = "盘盈";
			this.dataGridTextBoxColumn10.MappingName = "盘盈";
			this.dataGridTextBoxColumn10.Width = 50;
			// 
			// dataGridTextBoxColumn11
			// 
			this.dataGridTextBoxColumn11.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn11.Format = "F2";
			this.dataGridTextBoxColumn11.FormatInfo = null;
			this.dataGridTextBoxColumn11.HeaderText = "盘亏";
			this.dataGridTextBoxColumn11.MappingName = "盘亏";
			this.dataGridTextBoxColumn11.Width = 50;
			// 
			// dataGridTextBoxColumn12
			// 
			this.dataGridTextBoxColumn12.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.dataGridTextBoxColumn12.Format = "F2";
			this.dataGridTextBoxColumn12.FormatInfo = null;
			this.dataGridTextBoxColumn12.HeaderText = "现有库存";
			this.dataGridTextBoxColumn12.MappingName = "现有库存";
			this.dataGridTextBoxColumn12.Width = 75;
			// 
			// pnlLeft
			// 
			this.pnlLeft.BackColor = System.Drawing.Color.Lavender;
			this.pnlLeft.Controls.Add(this.tbLocationNo2);
			this.pnlLeft.Controls.Add(this.ikLabel7);
			this.pnlLeft.Controls.Add(this.tbLocationNo1);
			this.pnlLeft.Controls.Add(this.ikLabel6);
			this.pnlLeft.Controls.Add(this.cbLocation);
			this.pnlLeft.Controls.Add(this.ikLabel5);
			this.pnlLeft.Controls.Add(this.cbType2);
			this.pnlLeft.Controls.Add(this.ikLabel3);
			this.pnlLeft.Controls.Add(this.ikLabel2);
			this.pnlLeft.Controls.Add(this.cbType1);
			this.pnlLeft.Controls.Add(this.btnEmpty);
			this.pnlLeft.Controls.Add(this.btnAction);
			this.pnlLeft.Controls.Add(this.ikLabel1);
			this.pnlLeft.Controls.Add(this.EndDate);
			this.pnlLeft.Controls.Add(this.lbStartDate);
			this.pnlLeft.Controls.Add(this.StartDate);
			this.pnlLeft.Controls.Add(this.ckSuspend);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Font = new System.Drawing.Font("SimSun", 11.25F);
			this.pnlLeft.Location = new System.Drawing.Point(0, 28);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(174, 486);
			this.pnlLeft.TabIndex = 1;
			this.pnlLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLeft_Paint);
			// 
			// tbLocationNo2
			// 
			this.tbLocationNo2.BackColor = System.Drawing.SystemColors.Control;
			this.tbLocationNo2.Font = new System.Drawing.Font("SimSun", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tbLocationNo2.Location = new System.Drawing.Point(12, 138);
			this.tbLocationNo2.Name = "tbLocationNo2";
			this.tbLocationNo2.ReadOnly = false;
			this.tbLocationNo2.Size = new System.Drawing.Size(109, 21);
			this.tbLocationNo2.TabIndex = 17;
			// 
			// ikLabel7
			// 
			this.ikLabel7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ikLabel7.Location = new System.Drawing.Point(5, 119);
			this.ikLabel7.Name = "ikLabel7";
			this.ikLabel7.Size = new System.Drawing.Size(76, 16);
			this.ikLabel7.TabIndex = 16;
			this.ikLabel7.Text = "到：";
			this.ikLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbLocationNo1
			// 
			this.tbLocationNo1.BackColor = System.Drawing.SystemColors.Control;
			this.tbLocationNo1.Font = new System.Drawing.Font("SimSun", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.tbLocationNo1.Location = new System.Drawing.Point(12, 95);
			this.tbLocationNo1.Name = "tbLocationNo1";
			this.tbLocationNo1.ReadOnly = false;
            this.tbLocationNo1.Size = new System.Drawing.Size(109, 21);
			this.tbLocationNo1.TabIndex = 15;
			// 
			// ikLabel6
			// 
			this.ikLabel6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ikLabel6.Location = new System.Drawing.Point(5, 75);
			this.ikLabel6.Name = "ikLabel6";
			this.ikLabel6.Size = new System.Drawing.Size(76, 16);
			this.ikLabel6.TabIndex = 14;
			this.ikLabel6.Text = "库位编号：";
			this.ikLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbLocation
			// 
			this.cbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLocation.FormattingEnabled = true;
			this.cbLocation.Location = new System.Drawing.Point(12, 37);
			this.cbLocation.Name = "cbLocation";
			this.cbLocation.Size = new System.Drawing.Size(144, 23);
			this.cbLocation.TabIndex = 13;
			this.cbLocation.SelectedIndexChanged += new System.EventHandler(this.cbLocation_SelectedIndexChanged);
			// 
			// ikLabel5
			// 
			this.ikLabel5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ikLabel5.Location = new System.Drawing.Point(5, 13);
			this.ikLabel5.Name = "ikLabel5";
			this.ikLabel5.Size = new System.Drawing.Size(76, 16);
			this.ikLabel5.TabIndex = 12;
			this.ikLabel5.Text = "仓库名称：";
			this.ikLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbType2
			// 
			this.cbType2.AllDisplayNoOnly = true;
			this.cbType2.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cbType2.Location = new System.Drawing.Point(8, 252);
			this.cbType2.Name = "cbType2";
			this.cbType2.Size = new System.Drawing.Size(156, 21);
			this.cbType2.TabIndex = 11;
			// 
			// ikLabel3
			// 
			this.ikLabel3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ikLabel3.Location = new System.Drawing.Point(8, 232);
			this.ikLabel3.Name = "ikLabel3";
			this.ikLabel3.Size = new System.Drawing.Size(76, 16);
			this.ikLabel3.TabIndex = 10;
			this.ikLabel3.Text = "到：";
			this.ikLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ikLabel2
			// 
			this.ikLabel2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ikLabel2.Location = new System.Drawing.Point(8, 188);
			this.ikLabel2.Name = "ikLabel2";
			this.ikLabel2.Size = new System.Drawing.Size(76, 16);
			this.ikLabel2.TabIndex = 9;
			this.ikLabel2.Text = "产品大类：";
			this.ikLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbType1
			// 
			this.cbType1.AllDisplayNoOnly = true;
			this.cbType1.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cbType1.Location = new System.Drawing.Point(8, 207);
			this.cbType1.Name = "cbType1";
			this.cbType1.Size = new System.Drawing.Size(156, 21);
			this.cbType1.TabIndex = 8;
			// 
			// btnEmpty
			// 
			this.btnEmpty.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnEmpty.Location = new System.Drawing.Point(84, 432);
			this.btnEmpty.Name = "btnEmpty";
			this.btnEmpty.Size = new System.Drawing.Size(60, 23);
			this.btnEmpty.TabIndex = 6;
			this.btnEmpty.Text = "清空";
			this.btnEmpty.Click += new System.EventHandler(this.btnEmpty_Click);
			// 
			// btnAction
			// 
			this.btnAction.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAction.Location = new System.Drawing.Point(24, 432);
			this.btnAction.Name = "btnAction";
			this.btnAction.Size = new System.Drawing.Size(60, 23);
			this.btnAction.TabIndex = 5;
			this.btnAction.Text = "统计";
			this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
			// 
			// ikLabel1
			// 
			this.ikLabel1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ikLabel1.Location = new System.Drawing.Point(8, 332);
			this.ikLabel1.Name = "ikLabel1";
			this.ikLabel1.Size = new System.Drawing.Size(80, 16);
			this.ikLabel1.TabIndex = 3;
			this.ikLabel1.Text = "截止日期：";
			this.ikLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EndDate
			// 
			this.EndDate.Location = new System.Drawing.Point(8, 352);
			this.EndDate.Name = "EndDate";
			this.EndDate.Size = new System.Drawing.Size(156, 25);
			this.EndDate.TabIndex = 4;
			this.EndDate.Value = new System.DateTime(2005, 11, 9, 15, 27, 41, 281);
			// 
			// lbStartDate
			// 
			this.lbStartDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbStartDate.Location = new System.Drawing.Point(8, 280);
			this.lbStartDate.Name = "lbStartDate";
			this.lbStartDate.Size = new System.Drawing.Size(76, 16);
			this.lbStartDate.TabIndex = 1;
			this.lbStartDate.Text = "起始日期：";
			this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// StartDate
			// 
			this.StartDate.Location = new System.Drawing.Point(8, 300);
			this.StartDate.Name = "StartDate";
			this.StartDate.Size = new System.Drawing.Size(156, 25);
			this.StartDate.TabIndex = 2;
			this.StartDate.Value = new System.DateTime(2005, 11, 9, 15, 27, 41, 281);
			// 
			// ckSuspend
			// 
			this.ckSuspend.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ckSuspend.Font = new System.Drawing.Font("SimSun", 11.25F);
			this.ckSuspend.Location = new System.Drawing.Point(8, 388);
			this.ckSuspend.Name = "ckSuspend";
			this.ckSuspend.Size = new System.Drawing.Size(156, 36);
			this.ckSuspend.TabIndex = 1;
			this.ckSuspend.Text = "仅列出有变动的产品";
			// 
			// ikGradualLabel1
			// 
			this.ikGradualLabel1.BackColor = System.Drawing.Color.White;
			this.ikGradualLabel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ikGradualLabel1.EndColor = System.Drawing.Color.Empty;
			this.ikGradualLabel1.Font = new System.Drawing.Font("PMingLiU", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.ikGradualLabel1.ForeColor = System.Drawing.Color.White;
			this.ikGradualLabel1.Location = new System.Drawing.Point(0, 0);
			this.ikGradualLabel1.Name = "ikGradualLabel1";
			this.ikGradualLabel1.Size = new System.Drawing.Size(740, 28);
			this.ikGradualLabel1.StartColor = System.Drawing.Color.FromArgb(((System.Byte)(10)), ((System.Byte)(108)), ((System.Byte)(206)));
			this.ikGradualLabel1.TabIndex = 0;
			this.ikGradualLabel1.Text = "库存异动查询";
			this.ikGradualLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FrmInventorySearch
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 18);
			this.ClientSize = new System.Drawing.Size(740, 514);
			this.Controls.Add(this.pnlBottom);
			this.Font = new System.Drawing.Font("SimSun", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmInventorySearch";
			this.Text = "库存异动查询";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.pnlBottom.ResumeLayout(false);
			this.pnlLeft.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void pnlLeft_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void cbLocation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 全部 clears both location bounds, and InRange treats empty bounds as open, so location
			// filtering is switched off.
			if(this.cbLocation.SelectedItem.ToString()=="全部")
			{
				this.tbLocationNo1.ReadOnly = true;
				this.tbLocationNo2.ReadOnly = true;
				this.tbLocationNo1.CValue = "";
				this.tbLocationNo2.CValue = "";
			}
			else
			{
				this.tbLocationNo1.ReadOnly = false;
				this.tbLocationNo2.ReadOnly = false;
			}
		}

		/// <summary>
		/// One row per product and location: the stock before the start date, each kind of movement
		/// from the start date to the end date, both included, and the stock at the end date.
		/// </summary>
		private void btnAction_Click(object sender, System.EventArgs e)
		{
			DataTable result = new DataTable(this.dataGridTableStyle1.MappingName);
			foreach (DataGridTextBoxColumn column in this.dataGridTableStyle1.GridColumnStyles)
			{
				DataColumn field = result.Columns.Add(column.MappingName);
				if (column.Format == "F2")
				{
					field.DataType = typeof(decimal);
					// Numeric columns start at 0 so the running sums below can add to them without
					// null checks.
					field.DefaultValue = 0m;
				}
			}
			// Movements for the same product and location merge into one row through this key.
			result.PrimaryKey = new DataColumn[] { result.Columns["产品编号"], result.Columns["库位编号"] };

			string[] outKinds = { "销售出", "异动出", "盘亏" };
			string warehouse = this.cbLocation.SelectedItem.ToString();
			DateTime start = this.StartDate.Value.Date;
			DateTime end = this.EndDate.Value.Date;
			ArrayList changed = new ArrayList();
			foreach (DataRow move in this.stock.Tables["Movement"].Rows)
			{
				DataRow product = this.stock.Tables["Product"].Rows.Find(move["ProductNo"]);
				string location = (string)move["LocationNo"];
				string type = (string)product["TypeNo"];
				DateTime date = DateTime.Parse((string)move["MoveDate"], CultureInfo.InvariantCulture);
				// Movements before the start date are kept on purpose, because they feed the
				// opening stock.
				if ((warehouse != "全部" && warehouse != (string)move["Warehouse"]) || date > end
					|| !InRange(location, this.tbLocationNo1.CValue, this.tbLocationNo2.CValue)
					|| !InRange(type, this.cbType1.Text, this.cbType2.Text))
				{
					continue;
				}

				DataRow row = result.Rows.Find(new object[] { move["ProductNo"], location });
				if (row == null)
				{
					row = result.Rows.Add(new object[] { move["ProductNo"], product["ProductName"], type, location });
				}
				string kind = (string)move["Kind"];
				decimal quantity = decimal.Parse((string)move["Qty"], CultureInfo.InvariantCulture);
				// Kinds listed in outKinds reduce stock and all other kinds add to it.
				decimal net = Array.IndexOf(outKinds, kind) < 0 ? quantity : -quantity;
				if (date < start)
				{
					// Example: a 采购入 of 5 before the start date and a 销售出 of 2 within the range
					// give 期初库存 5, 销售出 2 and 现有库存 3.
					row["期初库存"] = (decimal)row["期初库存"] + net;
				}
				else
				{
					// Movements inside the period go to the column named by their kind, always as
					// a positive quantity, whatever their direction.
					row[kind] = (decimal)row[kind] + quantity;
					// Marks the row as having at least one movement in the period; the same row
					// may be added more than once, which Contains tolerates.
					changed.Add(row);
				}
				row["现有库存"] = (decimal)row["现有库存"] + net;
			}

			if (this.ckSuspend.Checked)
			{
				// Select() returns a separate array, so rows can be removed from the table while
				// looping.
				foreach (DataRow row in result.Select())
				{
					if (!changed.Contains(row))
					{
						result.Rows.Remove(row);
					}
				}
			}
			this.dgProduct.DataSource = result;
		}

		/// <summary>
		/// Whether value lies from from to to, both included; an empty bound leaves that side open.
		/// </summary>
		private static bool InRange(string value, string from, string to)
		{
			// Ordinal comparison is character by character, so "10" sorts before "9"; for example
			// "A05" lies within "A01" to "A10".
			return (from == "" || string.CompareOrdinal(value, from) >= 0) && (to == "" || string.CompareOrdinal(value, to) <= 0);
		}

		private void btnEmpty_Click(object sender, System.EventArgs e)
		{
			// Choosing "全部" again empties and locks both location numbers.
			this.cbLocation.SelectedIndex = 0;
			// Empty type bounds leave both ends of the type range open.
			this.cbType1.Text = "";
			this.cbType2.Text = "";
			this.ckSuspend.Checked = false;
		}
		
	}
}

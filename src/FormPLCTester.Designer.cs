namespace PLCTester
{
    partial class FormPLCTester
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flatStatusBar1 = new Abeo.Controls.ZeroCode.FlatStatusBar();
            this.flatTitlePanel1 = new Abeo.Controls.ZeroCode.FlatTitlePanel();
            this.btPinmapEdit = new Abeo.Controls.FlatButton();
            this.btConnect = new Abeo.Controls.Roundable.RoundButton();
            this.btSetting = new Abeo.Controls.FlatButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.flatFormButtonsHorizontal1 = new Abeo.Controls.ZeroCode.FlatFormButtonsHorizontal();
            this.logview = new LotusAPI.Controls.LogView();
            this.flatPanel1 = new Abeo.Controls.FlatPanel();
            this.lvDI = new Abeo.Controls.FlatListView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flatLabel1 = new Abeo.Controls.FlatLabel();
            this.flatLabel2 = new Abeo.Controls.FlatLabel();
            this.lvDO = new Abeo.Controls.FlatListView();
            this.pgrid = new Abeo.Controls.FlatPropertyGrid();
            this.flatTitlePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flatStatusBar1
            // 
            this.flatStatusBar1.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.flatStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flatStatusBar1.FixedHeight = 24;
            this.flatStatusBar1.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.flatStatusBar1.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.flatStatusBar1.Location = new System.Drawing.Point(0, 785);
            this.flatStatusBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flatStatusBar1.Name = "flatStatusBar1";
            this.flatStatusBar1.Size = new System.Drawing.Size(1132, 24);
            this.flatStatusBar1.TabIndex = 0;
            // 
            // flatTitlePanel1
            // 
            this.flatTitlePanel1.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.flatTitlePanel1.Controls.Add(this.btPinmapEdit);
            this.flatTitlePanel1.Controls.Add(this.btConnect);
            this.flatTitlePanel1.Controls.Add(this.btSetting);
            this.flatTitlePanel1.Controls.Add(this.pictureBox1);
            this.flatTitlePanel1.Controls.Add(this.flatFormButtonsHorizontal1);
            this.flatTitlePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flatTitlePanel1.FixedHeight = 32;
            this.flatTitlePanel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatTitlePanel1.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatTitlePanel1.Location = new System.Drawing.Point(0, 0);
            this.flatTitlePanel1.Name = "flatTitlePanel1";
            this.flatTitlePanel1.Size = new System.Drawing.Size(1132, 32);
            this.flatTitlePanel1.TabIndex = 1;
            this.flatTitlePanel1.Theme = null;
            // 
            // btPinmapEdit
            // 
            this.btPinmapEdit.BackColor = System.Drawing.Color.Transparent;
            this.btPinmapEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btPinmapEdit.FlatAppearance.BorderSize = 0;
            this.btPinmapEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btPinmapEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 77, 88);
            this.btPinmapEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPinmapEdit.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btPinmapEdit.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.btPinmapEdit.Location = new System.Drawing.Point(96, 0);
            this.btPinmapEdit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btPinmapEdit.Name = "btPinmapEdit";
            this.btPinmapEdit.Size = new System.Drawing.Size(32, 32);
            this.btPinmapEdit.TabIndex = 4;
            this.btPinmapEdit.Text = "📌";
            this.btPinmapEdit.Theme = null;
            this.btPinmapEdit.UseVisualStyleBackColor = false;
            this.btPinmapEdit.Click += new System.EventHandler(this.btPinmapEdit_Click);
            // 
            // btConnect
            // 
            this.btConnect.BackColor = System.Drawing.Color.Transparent;
            this.btConnect.BorderColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.btConnect.BorderCorners = default(Abeo.Controls.Roundable.Corners);
            this.btConnect.BorderRadius = 0;
            this.btConnect.BorderThickness = 0;
            this.btConnect.Checked = false;
            this.btConnect.CheckEnable = true;
            this.btConnect.ContentBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btConnect.ContentBackColorChecked = System.Drawing.Color.FromArgb(134, 150, 0);
            this.btConnect.ContentBackColorMouseDown = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btConnect.ContentBackColorMouseOver = System.Drawing.Color.FromArgb(0, 66, 77);
            this.btConnect.DebugMode = false;
            this.btConnect.Dock = System.Windows.Forms.DockStyle.Right;
            this.btConnect.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btConnect.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btConnect.ForeColorChecked = System.Drawing.Color.FromArgb(0, 44, 55);
            this.btConnect.ForeColorMouseDown = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btConnect.ForeColorMouseOver = System.Drawing.Color.FromArgb(145, 161, 161);
            this.btConnect.Icon = null;
            this.btConnect.IconPortion = 0.3F;
            this.btConnect.IconSize = 24;
            this.btConnect.IconVisible = false;
            this.btConnect.Image = null;
            this.btConnect.ImageSizeMode = Abeo.Controls.Roundable.SizeMode.Zoom;
            this.btConnect.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            this.btConnect.Location = new System.Drawing.Point(900, 0);
            this.btConnect.Margin = new System.Windows.Forms.Padding(0);
            this.btConnect.Name = "btConnect";
            this.btConnect.Size = new System.Drawing.Size(94, 32);
            this.btConnect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.btConnect.TabIndex = 3;
            this.btConnect.TagColor = System.Drawing.Color.FromArgb(218, 66, 129);
            this.btConnect.TagLocation = default(Abeo.Controls.Roundable.TagLocation);
            this.btConnect.TagOffset = 5;
            this.btConnect.TagVisible = false;
            this.btConnect.TagWidth = 5;
            this.btConnect.Text = "Connect";
            this.btConnect.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btConnect.TextIconRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btConnect.Theme = null;
            this.btConnect.Click += new System.EventHandler(this.btConnect_Click);
            // 
            // btSetting
            // 
            this.btSetting.BackColor = System.Drawing.Color.Transparent;
            this.btSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.btSetting.FlatAppearance.BorderSize = 0;
            this.btSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.btSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 77, 88);
            this.btSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSetting.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btSetting.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.btSetting.Location = new System.Drawing.Point(64, 0);
            this.btSetting.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btSetting.Name = "btSetting";
            this.btSetting.Size = new System.Drawing.Size(32, 32);
            this.btSetting.TabIndex = 2;
            this.btSetting.Text = "🛠";
            this.btSetting.Theme = null;
            this.btSetting.UseVisualStyleBackColor = false;
            this.btSetting.Click += new System.EventHandler(this.btSetting_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.ErrorImage = global::PLCTester.Properties.Resources.weldefen_x0;
            this.pictureBox1.Image = global::PLCTester.Properties.Resources.weldefen_x0;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // flatFormButtonsHorizontal1
            // 
            this.flatFormButtonsHorizontal1.BackColor = System.Drawing.Color.Transparent;
            this.flatFormButtonsHorizontal1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flatFormButtonsHorizontal1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatFormButtonsHorizontal1.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatFormButtonsHorizontal1.Location = new System.Drawing.Point(994, 0);
            this.flatFormButtonsHorizontal1.Name = "flatFormButtonsHorizontal1";
            this.flatFormButtonsHorizontal1.Size = new System.Drawing.Size(138, 32);
            this.flatFormButtonsHorizontal1.TabIndex = 0;
            this.flatFormButtonsHorizontal1.Theme = null;
            // 
            // logview
            // 
            this.logview.BackColor = System.Drawing.Color.FromArgb(0, 22, 33);
            this.logview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logview.ColorDateTime = System.Drawing.Color.FromArgb(85, 110, 118);
            this.logview.ColorDebug = System.Drawing.Color.FromArgb(98, 123, 131);
            this.logview.ColorError = System.Drawing.Color.FromArgb(229, 59, 39);
            this.logview.ColorFatal = System.Drawing.Color.FromArgb(218, 66, 129);
            this.logview.ColorInfo = System.Drawing.Color.FromArgb(0, 142, 212);
            this.logview.ColorNormal = System.Drawing.Color.FromArgb(239, 231, 212);
            this.logview.ColorTrace = System.Drawing.Color.FromArgb(98, 123, 131);
            this.logview.ColorWarning = System.Drawing.Color.FromArgb(186, 135, 0);
            this.logview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.logview.Font = new System.Drawing.Font("Consolas", 9F);
            this.logview.ForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.logview.Location = new System.Drawing.Point(0, 521);
            this.logview.Name = "logview";
            this.logview.ReadOnly = true;
            this.logview.ShowDateTime = false;
            this.logview.Size = new System.Drawing.Size(1132, 263);
            this.logview.TabIndex = 2;
            this.logview.Text = "";
            // 
            // flatPanel1
            // 
            this.flatPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flatPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flatPanel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.flatPanel1.ForeColor = System.Drawing.Color.FromArgb(98, 123, 131);
            this.flatPanel1.Location = new System.Drawing.Point(0, 784);
            this.flatPanel1.Name = "flatPanel1";
            this.flatPanel1.Size = new System.Drawing.Size(1132, 1);
            this.flatPanel1.TabIndex = 3;
            this.flatPanel1.Theme = null;
            // 
            // lvDI
            // 
            this.lvDI.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.lvDI.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDI.ColumnNameMap = null;
            this.lvDI.DataSource = null;
            this.lvDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDI.EnableSelection = false;
            this.lvDI.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lvDI.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.lvDI.FullRowSelect = true;
            this.lvDI.HeaderBackColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.lvDI.HeaderForeColor = System.Drawing.Color.FromArgb(218, 223, 225);
            this.lvDI.HideSelection = false;
            this.lvDI.ItemForeColor = System.Drawing.Color.FromArgb(218, 223, 225);
            this.lvDI.Location = new System.Drawing.Point(0, 32);
            this.lvDI.Margin = new System.Windows.Forms.Padding(0);
            this.lvDI.Name = "lvDI";
            this.lvDI.OwnerDraw = true;
            this.lvDI.RowColorEven = System.Drawing.Color.FromArgb(0, 22, 33);
            this.lvDI.RowColorOdd = System.Drawing.Color.FromArgb(0, 33, 44);
            this.lvDI.Size = new System.Drawing.Size(288, 457);
            this.lvDI.TabIndex = 4;
            this.lvDI.UseCompatibleStateImageBehavior = false;
            this.lvDI.View = System.Windows.Forms.View.Details;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.flatLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvDI, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flatLabel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvDO, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(555, 32);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(577, 489);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // flatLabel1
            // 
            this.flatLabel1.BackColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.flatLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel1.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.flatLabel1.ForeColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.flatLabel1.Location = new System.Drawing.Point(0, 0);
            this.flatLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.flatLabel1.Name = "flatLabel1";
            this.flatLabel1.Size = new System.Drawing.Size(288, 32);
            this.flatLabel1.TabIndex = 0;
            this.flatLabel1.Text = "DI";
            this.flatLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.flatLabel1.Theme = null;
            // 
            // flatLabel2
            // 
            this.flatLabel2.BackColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.flatLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flatLabel2.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.flatLabel2.ForeColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.flatLabel2.Location = new System.Drawing.Point(288, 0);
            this.flatLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.flatLabel2.Name = "flatLabel2";
            this.flatLabel2.Size = new System.Drawing.Size(289, 32);
            this.flatLabel2.TabIndex = 0;
            this.flatLabel2.Text = "DO";
            this.flatLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.flatLabel2.Theme = null;
            // 
            // lvDO
            // 
            this.lvDO.BackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.lvDO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDO.ColumnNameMap = null;
            this.lvDO.DataSource = null;
            this.lvDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDO.EnableSelection = false;
            this.lvDO.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lvDO.ForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.lvDO.FullRowSelect = true;
            this.lvDO.HeaderBackColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.lvDO.HeaderForeColor = System.Drawing.Color.FromArgb(218, 223, 225);
            this.lvDO.HideSelection = false;
            this.lvDO.ItemForeColor = System.Drawing.Color.FromArgb(218, 223, 225);
            this.lvDO.Location = new System.Drawing.Point(288, 32);
            this.lvDO.Margin = new System.Windows.Forms.Padding(0);
            this.lvDO.Name = "lvDO";
            this.lvDO.OwnerDraw = true;
            this.lvDO.RowColorEven = System.Drawing.Color.FromArgb(0, 22, 33);
            this.lvDO.RowColorOdd = System.Drawing.Color.FromArgb(0, 33, 44);
            this.lvDO.Size = new System.Drawing.Size(289, 457);
            this.lvDO.TabIndex = 4;
            this.lvDO.UseCompatibleStateImageBehavior = false;
            this.lvDO.View = System.Windows.Forms.View.Details;
            this.lvDO.ItemDoubleClickEvent += new Abeo.Controls.FlatListView.ItemDoubleClickEventHandler(this.lvDO_ItemDoubleClickEvent);
            // 
            // pgrid
            // 
            this.pgrid.BackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgrid.CategoryForeColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.pgrid.CategorySplitterColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pgrid.CommandsActiveLinkColor = System.Drawing.Color.FromArgb(229, 59, 39);
            this.pgrid.CommandsBorderColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgrid.CommandsForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            this.pgrid.CommandsLinkColor = System.Drawing.Color.FromArgb(0, 142, 212);
            this.pgrid.DisabledItemForeColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.pgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgrid.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.pgrid.HelpBackColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pgrid.HelpBorderColor = System.Drawing.Color.FromArgb(0, 44, 55);
            this.pgrid.HelpForeColor = System.Drawing.Color.FromArgb(145, 161, 161);
            this.pgrid.HelpVisible = false;
            this.pgrid.LineColor = System.Drawing.Color.FromArgb(0, 54, 66);
            this.pgrid.Location = new System.Drawing.Point(0, 32);
            this.pgrid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pgrid.Name = "pgrid";
            this.pgrid.SelectedItemWithFocusBackColor = System.Drawing.Color.FromArgb(85, 110, 118);
            this.pgrid.SelectedItemWithFocusForeColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgrid.Size = new System.Drawing.Size(555, 489);
            this.pgrid.TabIndex = 6;
            this.pgrid.ToolbarVisible = false;
            this.pgrid.ViewBackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgrid.ViewBorderColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.pgrid.ViewForeColor = System.Drawing.Color.FromArgb(239, 231, 212);
            // 
            // FormPLCTester
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 33, 44);
            this.ClientSize = new System.Drawing.Size(1132, 809);
            this.Controls.Add(this.pgrid);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.logview);
            this.Controls.Add(this.flatPanel1);
            this.Controls.Add(this.flatTitlePanel1);
            this.Controls.Add(this.flatStatusBar1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormPLCTester";
            this.Text = "PLC Tester";
            this.flatTitlePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Abeo.Controls.ZeroCode.FlatStatusBar flatStatusBar1;
        private Abeo.Controls.ZeroCode.FlatTitlePanel flatTitlePanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Abeo.Controls.ZeroCode.FlatFormButtonsHorizontal flatFormButtonsHorizontal1;
        private Abeo.Controls.FlatButton btSetting;
        private LotusAPI.Controls.LogView logview;
        private Abeo.Controls.FlatPanel flatPanel1;
        private Abeo.Controls.FlatListView lvDI;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Abeo.Controls.FlatLabel flatLabel1;
        private Abeo.Controls.FlatLabel flatLabel2;
        private Abeo.Controls.FlatListView lvDO;
        private Abeo.Controls.FlatPropertyGrid pgrid;
        private Abeo.Controls.Roundable.RoundButton btConnect;
        private Abeo.Controls.FlatButton btPinmapEdit;
    }
}

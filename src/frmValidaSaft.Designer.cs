namespace DorsaNex
{
	partial class frmValidaSaft
	{
		#region Vb to C#

		public int HelpContextID
		{
			get
			{
				return _helpContextID;
			}
			set
			{
				_helpContextID = value;
			}
		}

		#endregion
		#region "Windows Form Designer generated code "
		[System.Diagnostics.DebuggerNonUserCode]
		public frmValidaSaft()
            : base()
        {
            if (m_vb6FormDefInstance == null)
            {
                if (m_InitializingDefInstance)
                {
                    m_vb6FormDefInstance = this;
                }
                else
                {
                    try
                    {
                        //For the start-up form, the first instance created is the default instance.
                        if (System.Reflection.Assembly.GetExecutingAssembly().EntryPoint != null && System.Reflection.Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == this.GetType()) // Correction of the startup form for .NET
                    {
                            m_vb6FormDefInstance = this;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            Platform = Geral.g_Plataforma;
            PostProcessForm(this);
        }
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTipMain;
		public DevExpress.XtraBars.BarManager ActiveBar;
		private System.Windows.Forms.ImageList _tabGeral_ImageList;
		public DevExpress.XtraBars.PopupMenu BandExportacao;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_Selecionar;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_InverterSelecao;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_Ascendente;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_Descendente;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_Enviar;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_Procurar;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_Exportar;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_Html;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_MSWord;
		public DevExpress.XtraBars.BarButtonItem ActiveBar_PopContexto_MSExcel;
		public DevExpress.XtraBars.PopupMenu PopContexto;
		public System.Windows.Forms.TabControl tabGeral;
		private System.Windows.Forms.TabPage _tabGeral_TabPage0;
		public UpgradeHelpers.Spread.FpSpread sprErros;
        private FarPoint.Win.Spread.SheetView sprErros_Sheet1;
		private System.Windows.Forms.TabPage _tabGeral_TabPage1;
		public UpgradeHelpers.Spread.FpSpread sprAvisos;
        private FarPoint.Win.Spread.SheetView sprAvisos_Sheet1;
        private DevExpress.XtraBars.Bar MenuSAFT;
        private DevExpress.XtraBars.BarButtonItem barButtonActualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonCorrigir;
        private DevExpress.XtraBars.BarButtonItem barButtonAjuda;
        private DevExpress.XtraBars.BarButtonItem barButtonSair;
        // NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValidaSaft));
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.InputMap inputMap1;
            FarPoint.Win.Spread.InputMap inputMap2;
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.InputMap inputMap3;
            FarPoint.Win.Spread.InputMap inputMap4;
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.PopContexto = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ActiveBar_PopContexto_Selecionar = new DevExpress.XtraBars.BarButtonItem();
            this.ActiveBar_PopContexto_InverterSelecao = new DevExpress.XtraBars.BarButtonItem();
            this.ActiveBar_PopContexto_Ascendente = new DevExpress.XtraBars.BarButtonItem();
            this.ActiveBar_PopContexto_Descendente = new DevExpress.XtraBars.BarButtonItem();
            this.ActiveBar_PopContexto_Enviar = new DevExpress.XtraBars.BarButtonItem();
            this.ActiveBar_PopContexto_Procurar = new DevExpress.XtraBars.BarButtonItem();
            this.ActiveBar_PopContexto_Exportar = new DevExpress.XtraBars.BarButtonItem();
            this.BandExportacao = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ActiveBar_PopContexto_Html = new DevExpress.XtraBars.BarButtonItem();
            this.ActiveBar_PopContexto_MSWord = new DevExpress.XtraBars.BarButtonItem();
            this.ActiveBar_PopContexto_MSExcel = new DevExpress.XtraBars.BarButtonItem();
            this.ActiveBar = new DevExpress.XtraBars.BarManager(this.components);
            this.MenuSAFT = new DevExpress.XtraBars.Bar();
            this.barButtonActualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCorrigir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAjuda = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSair = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlActiveBarTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlActiveBarBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlActiveBarLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlActiveBarRight = new DevExpress.XtraBars.BarDockControl();
            this._tabGeral_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.tabGeral = new System.Windows.Forms.TabControl();
            this._tabGeral_TabPage0 = new System.Windows.Forms.TabPage();
            this.sprErros = new UpgradeHelpers.Spread.FpSpread();
            this.sprErros_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this._tabGeral_TabPage1 = new System.Windows.Forms.TabPage();
            this.sprAvisos = new UpgradeHelpers.Spread.FpSpread();
            this.sprAvisos_Sheet1 = new FarPoint.Win.Spread.SheetView();
            inputMap1 = new FarPoint.Win.Spread.InputMap();
            inputMap2 = new FarPoint.Win.Spread.InputMap();
            inputMap3 = new FarPoint.Win.Spread.InputMap();
            inputMap4 = new FarPoint.Win.Spread.InputMap();
            ((System.ComponentModel.ISupportInitialize)(this.PopContexto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BandExportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveBar)).BeginInit();
            this.tabGeral.SuspendLayout();
            this._tabGeral_TabPage0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sprErros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprErros_Sheet1)).BeginInit();
            this._tabGeral_TabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sprAvisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprAvisos_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // PopContexto
            // 
            this.PopContexto.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_Selecionar),
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_InverterSelecao),
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_Ascendente),
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_Descendente),
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_Enviar),
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_Procurar),
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_Exportar)});
            this.PopContexto.Manager = this.ActiveBar;
            this.PopContexto.Name = "PopContexto";
            // 
            // ActiveBar_PopContexto_Selecionar
            // 
            resources.ApplyResources(this.ActiveBar_PopContexto_Selecionar, "ActiveBar_PopContexto_Selecionar");
            this.ActiveBar_PopContexto_Selecionar.Id = 1;
            this.ActiveBar_PopContexto_Selecionar.Name = "ActiveBar_PopContexto_Selecionar";
            this.ActiveBar_PopContexto_Selecionar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ActiveBar_PopContexto_InverterSelecao
            // 
            resources.ApplyResources(this.ActiveBar_PopContexto_InverterSelecao, "ActiveBar_PopContexto_InverterSelecao");
            this.ActiveBar_PopContexto_InverterSelecao.Id = 1;
            this.ActiveBar_PopContexto_InverterSelecao.Name = "ActiveBar_PopContexto_InverterSelecao";
            this.ActiveBar_PopContexto_InverterSelecao.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ActiveBar_PopContexto_Ascendente
            // 
            resources.ApplyResources(this.ActiveBar_PopContexto_Ascendente, "ActiveBar_PopContexto_Ascendente");
            this.ActiveBar_PopContexto_Ascendente.Id = 1;
            this.ActiveBar_PopContexto_Ascendente.Name = "ActiveBar_PopContexto_Ascendente";
            this.ActiveBar_PopContexto_Ascendente.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ActiveBar_PopContexto_Descendente
            // 
            resources.ApplyResources(this.ActiveBar_PopContexto_Descendente, "ActiveBar_PopContexto_Descendente");
            this.ActiveBar_PopContexto_Descendente.Id = 1;
            this.ActiveBar_PopContexto_Descendente.Name = "ActiveBar_PopContexto_Descendente";
            this.ActiveBar_PopContexto_Descendente.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ActiveBar_PopContexto_Enviar
            // 
            resources.ApplyResources(this.ActiveBar_PopContexto_Enviar, "ActiveBar_PopContexto_Enviar");
            this.ActiveBar_PopContexto_Enviar.Id = 1;
            this.ActiveBar_PopContexto_Enviar.Name = "ActiveBar_PopContexto_Enviar";
            this.ActiveBar_PopContexto_Enviar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ActiveBar_PopContexto_Procurar
            // 
            resources.ApplyResources(this.ActiveBar_PopContexto_Procurar, "ActiveBar_PopContexto_Procurar");
            this.ActiveBar_PopContexto_Procurar.Id = 1;
            this.ActiveBar_PopContexto_Procurar.Name = "ActiveBar_PopContexto_Procurar";
            this.ActiveBar_PopContexto_Procurar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ActiveBar_PopContexto_Exportar
            // 
            this.ActiveBar_PopContexto_Exportar.ActAsDropDown = true;
            this.ActiveBar_PopContexto_Exportar.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.ActiveBar_PopContexto_Exportar, "ActiveBar_PopContexto_Exportar");
            this.ActiveBar_PopContexto_Exportar.DropDownControl = this.BandExportacao;
            this.ActiveBar_PopContexto_Exportar.Id = 1;
            this.ActiveBar_PopContexto_Exportar.Name = "ActiveBar_PopContexto_Exportar";
            this.ActiveBar_PopContexto_Exportar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BandExportacao
            // 
            this.BandExportacao.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_Html),
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_MSWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.ActiveBar_PopContexto_MSExcel)});
            this.BandExportacao.Manager = this.ActiveBar;
            this.BandExportacao.Name = "BandExportacao";
            // 
            // ActiveBar_PopContexto_Html
            // 
            resources.ApplyResources(this.ActiveBar_PopContexto_Html, "ActiveBar_PopContexto_Html");
            this.ActiveBar_PopContexto_Html.Id = 1;
            this.ActiveBar_PopContexto_Html.Name = "ActiveBar_PopContexto_Html";
            this.ActiveBar_PopContexto_Html.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ActiveBar_PopContexto_MSWord
            // 
            resources.ApplyResources(this.ActiveBar_PopContexto_MSWord, "ActiveBar_PopContexto_MSWord");
            this.ActiveBar_PopContexto_MSWord.Id = 1;
            this.ActiveBar_PopContexto_MSWord.Name = "ActiveBar_PopContexto_MSWord";
            this.ActiveBar_PopContexto_MSWord.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ActiveBar_PopContexto_MSExcel
            // 
            resources.ApplyResources(this.ActiveBar_PopContexto_MSExcel, "ActiveBar_PopContexto_MSExcel");
            this.ActiveBar_PopContexto_MSExcel.Id = 1;
            this.ActiveBar_PopContexto_MSExcel.Name = "ActiveBar_PopContexto_MSExcel";
            this.ActiveBar_PopContexto_MSExcel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ActiveBar
            // 
            this.ActiveBar.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MenuSAFT});
            this.ActiveBar.DockControls.Add(this.barDockControlActiveBarTop);
            this.ActiveBar.DockControls.Add(this.barDockControlActiveBarBottom);
            this.ActiveBar.DockControls.Add(this.barDockControlActiveBarLeft);
            this.ActiveBar.DockControls.Add(this.barDockControlActiveBarRight);
            this.ActiveBar.Form = this;
            this.ActiveBar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ActiveBar_PopContexto_Selecionar,
            this.ActiveBar_PopContexto_InverterSelecao,
            this.ActiveBar_PopContexto_Ascendente,
            this.ActiveBar_PopContexto_Descendente,
            this.ActiveBar_PopContexto_Enviar,
            this.ActiveBar_PopContexto_Procurar,
            this.ActiveBar_PopContexto_Exportar,
            this.barButtonActualizar,
            this.barButtonCorrigir,
            this.barButtonAjuda,
            this.barButtonSair,
            this.ActiveBar_PopContexto_Html,
            this.ActiveBar_PopContexto_MSWord,
            this.ActiveBar_PopContexto_MSExcel});
            this.ActiveBar.MaxItemId = 7;
            this.ActiveBar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ActiveBar_ItemClick);
            // 
            // MenuSAFT
            // 
            this.MenuSAFT.BarName = "Custom 2";
            this.MenuSAFT.DockCol = 0;
            this.MenuSAFT.DockRow = 0;
            this.MenuSAFT.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MenuSAFT.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonActualizar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonCorrigir),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAjuda),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSair)});
            this.MenuSAFT.OptionsBar.AllowQuickCustomization = false;
            this.MenuSAFT.OptionsBar.DisableCustomization = true;
            this.MenuSAFT.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.MenuSAFT, "MenuSAFT");
            // 
            // barButtonActualizar
            // 
            resources.ApplyResources(this.barButtonActualizar, "barButtonActualizar");
            this.barButtonActualizar.Id = 0;
            this.barButtonActualizar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonActualizar.ImageOptions.Image")));
            this.barButtonActualizar.Name = "barButtonActualizar";
            this.barButtonActualizar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonCorrigir
            // 
            resources.ApplyResources(this.barButtonCorrigir, "barButtonCorrigir");
            this.barButtonCorrigir.Id = 1;
            this.barButtonCorrigir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonCorrigir.ImageOptions.Image")));
            this.barButtonCorrigir.Name = "barButtonCorrigir";
            this.barButtonCorrigir.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonAjuda
            // 
            resources.ApplyResources(this.barButtonAjuda, "barButtonAjuda");
            this.barButtonAjuda.Id = 2;
            this.barButtonAjuda.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonAjuda.ImageOptions.Image")));
            this.barButtonAjuda.Name = "barButtonAjuda";
            this.barButtonAjuda.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonSair
            // 
            resources.ApplyResources(this.barButtonSair, "barButtonSair");
            this.barButtonSair.Id = 3;
            this.barButtonSair.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonSair.ImageOptions.Image")));
            this.barButtonSair.Name = "barButtonSair";
            this.barButtonSair.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlActiveBarTop
            // 
            this.barDockControlActiveBarTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlActiveBarTop, "barDockControlActiveBarTop");
            this.barDockControlActiveBarTop.Manager = this.ActiveBar;
            // 
            // barDockControlActiveBarBottom
            // 
            this.barDockControlActiveBarBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlActiveBarBottom, "barDockControlActiveBarBottom");
            this.barDockControlActiveBarBottom.Manager = this.ActiveBar;
            // 
            // barDockControlActiveBarLeft
            // 
            this.barDockControlActiveBarLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlActiveBarLeft, "barDockControlActiveBarLeft");
            this.barDockControlActiveBarLeft.Manager = this.ActiveBar;
            // 
            // barDockControlActiveBarRight
            // 
            this.barDockControlActiveBarRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlActiveBarRight, "barDockControlActiveBarRight");
            this.barDockControlActiveBarRight.Manager = this.ActiveBar;
            // 
            // _tabGeral_ImageList
            // 
            this._tabGeral_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_tabGeral_ImageList.ImageStream")));
            this._tabGeral_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this._tabGeral_ImageList.Images.SetKeyName(0, "");
            this._tabGeral_ImageList.Images.SetKeyName(1, "");
            this._tabGeral_ImageList.Images.SetKeyName(2, "imgAlertas.png");
            this._tabGeral_ImageList.Images.SetKeyName(3, "imgCancel.png");
            this._tabGeral_ImageList.Images.SetKeyName(4, "imgCancelCross.png");
            // 
            // tabGeral
            // 
            this.tabGeral.AllowDrop = true;
            resources.ApplyResources(this.tabGeral, "tabGeral");
            this.tabGeral.Controls.Add(this._tabGeral_TabPage0);
            this.tabGeral.Controls.Add(this._tabGeral_TabPage1);
            this.tabGeral.ImageList = this._tabGeral_ImageList;
            this.tabGeral.Multiline = true;
            this.tabGeral.Name = "tabGeral";
            this.tabGeral.SelectedIndex = 0;
            // 
            // _tabGeral_TabPage0
            // 
            this._tabGeral_TabPage0.Controls.Add(this.sprErros);
            resources.ApplyResources(this._tabGeral_TabPage0, "_tabGeral_TabPage0");
            this._tabGeral_TabPage0.Name = "_tabGeral_TabPage0";
            // 
            // sprErros
            // 
            resources.ApplyResources(this.sprErros, "sprErros");
            this.sprErros.AllowDrop = true;
            this.sprErros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sprErros.CellNoteIndicator = true;
            this.sprErros.ColHeaderDisplay = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.sprErros.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.sprErros.EditModeReplace = true;
            this.sprErros.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sprErros.IgnoreLostFocusSort = false;
            this.sprErros.MaxRows = 500;
            this.sprErros.Name = "sprErros";
            this.sprErros.PrintAbortMsg = null;
            this.sprErros.PrintBorder = false;
            this.sprErros.PrintColHeaders = false;
            this.sprErros.PrintGrid = false;
            this.sprErros.PrintMarginBottom = 0;
            this.sprErros.PrintMarginLeft = 0;
            this.sprErros.PrintMarginRight = 0;
            this.sprErros.PrintMarginTop = 0;
            this.sprErros.PrintOrientation = FarPoint.Win.Spread.PrintOrientation.Auto;
            this.sprErros.PrintPageCount = 0;
            this.sprErros.PrintPageEnd = 0;
            this.sprErros.PrintPageOrder = FarPoint.Win.Spread.PrintPageOrder.Auto;
            this.sprErros.PrintPageStart = 0;
            this.sprErros.PrintRowHeaders = false;
            this.sprErros.PrintShadows = false;
            this.sprErros.PrintType = FarPoint.Win.Spread.PrintType.All;
            this.sprErros.PrintUseDataMax = false;
            this.sprErros.RowHeaderDisplay = FarPoint.Win.Spread.HeaderAutoText.Numbers;
            this.sprErros.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.sprErros.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.sprErros.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells | FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.sprErros.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sprErros_Sheet1});
            this.sprErros.TextTip = FarPoint.Win.Spread.TextTipPolicy.Off;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sprErros.TextTipAppearance = tipAppearance1;
            this.sprErros.TextTipDelay = 250;
            this.sprErros.TypeDateCentury = true;
            this.sprErros.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.sprErros.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), "F4");
            this.sprErros.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // 
            // 
            this.sprErros_Sheet1.Reset();
            this.sprErros_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sprErros_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sprErros_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.sprErros_Sheet1.ColumnHeader.DefaultStyle.BackColor=System.Drawing.Color.Empty;
            generalCellType1.StringTrim = System.Drawing.StringTrimming.Character;
            this.sprErros_Sheet1.ColumnHeader.DefaultStyle.CellType = generalCellType1;
            this.sprErros_Sheet1.ColumnHeader.DefaultStyle.ForeColor=System.Drawing.Color.Empty;
            this.sprErros_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.sprErros_Sheet1.ColumnHeader.DefaultStyle.Renderer = generalCellType1;
            this.sprErros_Sheet1.RowHeader.DefaultStyle.BackColor=System.Drawing.Color.Empty;
            this.sprErros_Sheet1.RowHeader.DefaultStyle.CellType = generalCellType2;
            this.sprErros_Sheet1.RowHeader.DefaultStyle.ForeColor=System.Drawing.Color.Empty;
            this.sprErros_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.sprErros_Sheet1.RowHeader.DefaultStyle.Renderer = generalCellType2;
            this.sprErros_Sheet1.RowHeader.Visible = false;
            this.sprErros_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.sprErros_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // _tabGeral_TabPage1
            // 
            this._tabGeral_TabPage1.Controls.Add(this.sprAvisos);
            resources.ApplyResources(this._tabGeral_TabPage1, "_tabGeral_TabPage1");
            this._tabGeral_TabPage1.Name = "_tabGeral_TabPage1";
            // 
            // sprAvisos
            // 
            resources.ApplyResources(this.sprAvisos, "sprAvisos");
            this.sprAvisos.AllowDrop = true;
            this.sprAvisos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sprAvisos.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
            this.sprAvisos.CellNoteIndicator = true;
            this.sprAvisos.ColHeaderDisplay = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.sprAvisos.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.sprAvisos.EditModeReplace = true;
            this.sprAvisos.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sprAvisos.IgnoreLostFocusSort = false;
            this.sprAvisos.MaxRows = 500;
            this.sprAvisos.Name = "sprAvisos";
            this.sprAvisos.PrintAbortMsg = null;
            this.sprAvisos.PrintBorder = false;
            this.sprAvisos.PrintColHeaders = false;
            this.sprAvisos.PrintGrid = false;
            this.sprAvisos.PrintMarginBottom = 0;
            this.sprAvisos.PrintMarginLeft = 0;
            this.sprAvisos.PrintMarginRight = 0;
            this.sprAvisos.PrintMarginTop = 0;
            this.sprAvisos.PrintOrientation = FarPoint.Win.Spread.PrintOrientation.Auto;
            this.sprAvisos.PrintPageCount = 0;
            this.sprAvisos.PrintPageEnd = 0;
            this.sprAvisos.PrintPageOrder = FarPoint.Win.Spread.PrintPageOrder.Auto;
            this.sprAvisos.PrintPageStart = 0;
            this.sprAvisos.PrintRowHeaders = false;
            this.sprAvisos.PrintShadows = false;
            this.sprAvisos.PrintType = FarPoint.Win.Spread.PrintType.All;
            this.sprAvisos.PrintUseDataMax = false;
            this.sprAvisos.RowHeaderDisplay = FarPoint.Win.Spread.HeaderAutoText.Numbers;
            this.sprAvisos.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.sprAvisos.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.sprAvisos.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells | FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.sprAvisos.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sprAvisos_Sheet1});
            this.sprAvisos.TextTip = FarPoint.Win.Spread.TextTipPolicy.Off;
            tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sprAvisos.TextTipAppearance = tipAppearance2;
            this.sprAvisos.TextTipDelay = 250;
            this.sprAvisos.TypeDateCentury = true;
            this.sprAvisos.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            inputMap3.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.sprAvisos.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap3);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), "F4");
            this.sprAvisos.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap4);
            // 
            // 
            // 
            this.sprAvisos_Sheet1.Reset();
            this.sprAvisos_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sprAvisos_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sprAvisos_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.sprAvisos_Sheet1.ColumnHeader.DefaultStyle.BackColor=System.Drawing.Color.Empty;
            generalCellType3.StringTrim = System.Drawing.StringTrimming.Character;
            this.sprAvisos_Sheet1.ColumnHeader.DefaultStyle.CellType = generalCellType3;
            this.sprAvisos_Sheet1.ColumnHeader.DefaultStyle.ForeColor=System.Drawing.Color.Empty;
            this.sprAvisos_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderDefaultEnhanced";
            this.sprAvisos_Sheet1.ColumnHeader.DefaultStyle.Renderer = generalCellType3;
            this.sprAvisos_Sheet1.RowHeader.DefaultStyle.BackColor=System.Drawing.Color.Empty;
            this.sprAvisos_Sheet1.RowHeader.DefaultStyle.CellType = generalCellType4;
            this.sprAvisos_Sheet1.RowHeader.DefaultStyle.ForeColor=System.Drawing.Color.Empty;
            this.sprAvisos_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefaultEnhanced";
            this.sprAvisos_Sheet1.RowHeader.DefaultStyle.Renderer = generalCellType4;
            this.sprAvisos_Sheet1.RowHeader.Visible = false;
            this.sprAvisos_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.sprAvisos_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmValidaSaft
            // 
            this.AllowDrop = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabGeral);
            this.Controls.Add(this.barDockControlActiveBarLeft);
            this.Controls.Add(this.barDockControlActiveBarRight);
            this.Controls.Add(this.barDockControlActiveBarBottom);
            this.Controls.Add(this.barDockControlActiveBarTop);
            this.Name = "frmValidaSaft";
            this.ShowIcon = false;
            this.Tag = "16429";
            this.Closed += new System.EventHandler(this.Form_Closed);
            this.Shown += new System.EventHandler(this.frmValidaSaft_Shown);
            this.Resize += new System.EventHandler(this.Form_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.PopContexto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BandExportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveBar)).EndInit();
            this.tabGeral.ResumeLayout(false);
            this._tabGeral_TabPage0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sprErros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprErros_Sheet1)).EndInit();
            this._tabGeral_TabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sprAvisos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprAvisos_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		string[] visualControls = new string[] { "components", "ToolTipMain", "sprErros", "_tabGeral_TabPage0", "sprAvisos", "_tabGeral_TabPage1", "tabGeral", "ActiveBar", "_tabGeral_ImageList", "sprAvisos_Sheet1", "sprErros_Sheet1" };
		#endregion
        DevExpress.XtraBars.BarDockControl barDockControlActiveBarTop = null;
        DevExpress.XtraBars.BarDockControl barDockControlActiveBarBottom = null;
        DevExpress.XtraBars.BarDockControl barDockControlActiveBarLeft = null;
        DevExpress.XtraBars.BarDockControl barDockControlActiveBarRight = null;
    }
}

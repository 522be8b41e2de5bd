/*
 * Holds three named icon image lists, loaded from the form's resources and exposed as public
 * fields. A static default instance is created on first use.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace DorsaNex
{
	internal class frmPriSpreadIcons
		: System.Windows.Forms.Form
	{
		#region "Upgrade Support "
		private static frmPriSpreadIcons m_vb6FormDefInstance;
		private static bool m_InitializingDefInstance;
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ToolTip ToolTipMain;
		public System.Windows.Forms.ImageList ImagensActividades;
		public System.Windows.Forms.ImageList ImagensControlos;
		public System.Windows.Forms.ImageList ImagensMenus;
		/// <summary>
		/// Builds a new form when none is cached or the cached one is disposed. The flag set around
		/// CreateInstance tells the constructor it is building the default instance.
		/// </summary>
		public static frmPriSpreadIcons DefInstance
		{
			get
			{
				if (m_vb6FormDefInstance == null || m_vb6FormDefInstance.IsDisposed)
				{
					m_InitializingDefInstance = true;
					m_vb6FormDefInstance = CreateInstance();
					m_InitializingDefInstance = false;
				}
				return m_vb6FormDefInstance;
			}
			set
			{
				m_vb6FormDefInstance = value;
			}
		}

        public static frmPriSpreadIcons CreateInstance()
        {
            frmPriSpreadIcons theInstance = new frmPriSpreadIcons();
            return theInstance;
        }

		string[] visualControls = new string[] { "components", "ToolTipMain", "ImagensActividades", "ImagensControlos", "ImagensMenus" };

        /// <summary>
        /// Each list's images come from a serialized stream in the form resources. SetKeyName
        /// attaches names by index, so reordering these calls changes which image each key returns.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPriSpreadIcons));
            this.ToolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.ImagensActividades = new System.Windows.Forms.ImageList();
            this.ImagensControlos = new System.Windows.Forms.ImageList();
            this.ImagensMenus = new System.Windows.Forms.ImageList();
            this.SuspendLayout();
            // 
            // ImagensActividades
            // 
            this.ImagensActividades.ImageSize = new System.Drawing.Size(18, 18);
            this.ImagensActividades.ImageStream = ((ImageListStreamer)(resources.GetObject("ImagensActividades.ImageStream")));
            this.ImagensActividades.TransparentColor = System.Drawing.Color.Silver;
            this.ImagensActividades.Images.SetKeyName(0, "IMG_FAX");
            this.ImagensActividades.Images.SetKeyName(1, "IMG_COMPROMISSO");
            this.ImagensActividades.Images.SetKeyName(2, "IMG_EMAIL");
            this.ImagensActividades.Images.SetKeyName(3, "IMG_TAREFA");
            this.ImagensActividades.Images.SetKeyName(4, "IMG_REUNIAO");
            this.ImagensActividades.Images.SetKeyName(5, "IMG_APRESENTACAO");
            this.ImagensActividades.Images.SetKeyName(6, "PRIORIDADE_BAIXA");
            this.ImagensActividades.Images.SetKeyName(7, "PRIORIDADE_NORMAL");
            this.ImagensActividades.Images.SetKeyName(8, "PRIORIDADE_ALTA");
            this.ImagensActividades.Images.SetKeyName(9, "PRIORIDADE_URGENTE");
            this.ImagensActividades.Images.SetKeyName(10, "SEM_PRIORIDADE");
            this.ImagensActividades.Images.SetKeyName(11, "OV_PERDIDA");
            this.ImagensActividades.Images.SetKeyName(12, "OV_GANHA");
            this.ImagensActividades.Images.SetKeyName(13, "OV_ABERTA");
            this.ImagensActividades.Images.SetKeyName(14, "MAIS");
            this.ImagensActividades.Images.SetKeyName(15, "MENOS");
            // 
            // ImagensControlos
            // 
            this.ImagensControlos.ImageSize = new System.Drawing.Size(12, 11);
            this.ImagensControlos.ImageStream = ((ImageListStreamer)(resources.GetObject("ImagensControlos.ImageStream")));
            this.ImagensControlos.TransparentColor = System.Drawing.Color.Silver;
            this.ImagensControlos.Images.SetKeyName(0, "UNCHK");
            this.ImagensControlos.Images.SetKeyName(1, "CHK");
            this.ImagensControlos.Images.SetKeyName(2, "CLEAR");
            this.ImagensControlos.Images.SetKeyName(3, "CHK_XIS_DESACTIVADO_P");
            this.ImagensControlos.Images.SetKeyName(4, "CHK_VAZIO_P");
            this.ImagensControlos.Images.SetKeyName(5, "CHK_VISTO_P");
            this.ImagensControlos.Images.SetKeyName(6, "CHK_XIS_ACTIVADO_P");
            this.ImagensControlos.Images.SetKeyName(7, "CHK_VAZIO_V");
            this.ImagensControlos.Images.SetKeyName(8, "CHK_VISTO_V");
            this.ImagensControlos.Images.SetKeyName(9, "CHK_XIS_ACTIVADO_VM");
            this.ImagensControlos.Images.SetKeyName(10, "PRIORIDADE_BAIXA");
            this.ImagensControlos.Images.SetKeyName(11, "PRIORIDADE_ALTA");
            this.ImagensControlos.Images.SetKeyName(12, "PRIORIDADE_MEDIA");
            // 
            // ImagensMenus
            // 
            this.ImagensMenus.ImageSize = new System.Drawing.Size(16, 16);
            this.ImagensMenus.ImageStream = ((ImageListStreamer)(resources.GetObject("ImagensMenus.ImageStream")));
            this.ImagensMenus.TransparentColor = System.Drawing.Color.Silver;
            this.ImagensMenus.Images.SetKeyName(0, "");
            this.ImagensMenus.Images.SetKeyName(1, "COMPRIMIR");
            this.ImagensMenus.Images.SetKeyName(2, "EXPANDIR");
            this.ImagensMenus.Images.SetKeyName(3, "ENCARGOS");
            this.ImagensMenus.Images.SetKeyName(4, "ACERTOS");
            this.ImagensMenus.Images.SetKeyName(5, "ADIANTAMENTOSCC");
            this.ImagensMenus.Images.SetKeyName(6, "CHEQUEDEPOSITADO");
            this.ImagensMenus.Images.SetKeyName(7, "CHEQUEPREDATADO");
            this.ImagensMenus.Images.SetKeyName(8, "CLIENTECREOK");
            this.ImagensMenus.Images.SetKeyName(9, "CLIENTECRESUSPENSO");
            this.ImagensMenus.Images.SetKeyName(10, "DESCONTOSMERC");
            this.ImagensMenus.Images.SetKeyName(11, "DESCONTOSSERV");
            this.ImagensMenus.Images.SetKeyName(12, "DIFERENCACALC");
            this.ImagensMenus.Images.SetKeyName(13, "DOCACTIVO");
            this.ImagensMenus.Images.SetKeyName(14, "DOCDATALIMITE");
            this.ImagensMenus.Images.SetKeyName(15, "DOCDATAULTRAPASSADA");
            this.ImagensMenus.Images.SetKeyName(16, "DOCINACTIVO");
            this.ImagensMenus.Images.SetKeyName(17, "DOCINTCBL");
            this.ImagensMenus.Images.SetKeyName(18, "DOCPENDENTE");
            this.ImagensMenus.Images.SetKeyName(19, "IMPRESSAOCHEQUE");
            this.ImagensMenus.Images.SetKeyName(20, "MOVDIFERENCA");
            this.ImagensMenus.Images.SetKeyName(21, "MOVDIVIDIDO");
            this.ImagensMenus.Images.SetKeyName(22, "MOVRECONCILIADO");
            this.ImagensMenus.Images.SetKeyName(23, "NOTAS");
            this.ImagensMenus.Images.SetKeyName(24, "OUTRASCONDICOES");
            this.ImagensMenus.Images.SetKeyName(25, "OUTROSSERVICOS");
            this.ImagensMenus.Images.SetKeyName(26, "PORTES");
            this.ImagensMenus.Images.SetKeyName(27, "RASTREABILIDADE");
            this.ImagensMenus.Images.SetKeyName(28, "SELECCAOLINHASGRELHA");
            this.ImagensMenus.Images.SetKeyName(29, "SELECCAOTUDO");
            this.ImagensMenus.Images.SetKeyName(30, "ACTIVARDOC");
            this.ImagensMenus.Images.SetKeyName(31, "ACRUBRICAS");
            this.ImagensMenus.Images.SetKeyName(32, "ANALISERECEITAS");
            this.ImagensMenus.Images.SetKeyName(33, "ANULAR");
            this.ImagensMenus.Images.SetKeyName(34, "AVENCAS");
            this.ImagensMenus.Images.SetKeyName(35, "BALANCETES");
            this.ImagensMenus.Images.SetKeyName(36, "BANCOS");
            this.ImagensMenus.Images.SetKeyName(37, "CAIXABANCOS");
            this.ImagensMenus.Images.SetKeyName(38, "CALCULADORA1");
            this.ImagensMenus.Images.SetKeyName(39, "CALCULADORACAMBIOS");
            this.ImagensMenus.Images.SetKeyName(40, "CAMPOSUTIL");
            this.ImagensMenus.Images.SetKeyName(41, "CONFIGEDITORES");
            this.ImagensMenus.Images.SetKeyName(42, "CONSULTAMOV");
            this.ImagensMenus.Images.SetKeyName(43, "CONTACTOS");
            this.ImagensMenus.Images.SetKeyName(44, "CONVERTERECONC");
            this.ImagensMenus.Images.SetKeyName(45, "DESACTIVARDOC");
            this.ImagensMenus.Images.SetKeyName(46, "DETALHARTOTALMENTE");
            this.ImagensMenus.Images.SetKeyName(47, "DUPLICAR");
            this.ImagensMenus.Images.SetKeyName(48, "EDITAR");
            this.ImagensMenus.Images.SetKeyName(49, "EMISSAOETIQUETAS");
            this.ImagensMenus.Images.SetKeyName(50, "EMISSAOCHEQUES");
            this.ImagensMenus.Images.SetKeyName(51, "ENTRADASSAIDAS");
            this.ImagensMenus.Images.SetKeyName(52, "ENVIAR");
            this.ImagensMenus.Images.SetKeyName(53, "ESTADOPOSTOS");
            this.ImagensMenus.Images.SetKeyName(54, "EXPORTACAOPS2");
            this.ImagensMenus.Images.SetKeyName(55, "FECHARTUDO");
            this.ImagensMenus.Images.SetKeyName(56, "GRAFICO");
            this.ImagensMenus.Images.SetKeyName(57, "INDICE");
            this.ImagensMenus.Images.SetKeyName(58, "INFOADICIONAL");
            this.ImagensMenus.Images.SetKeyName(59, "INSERELINHA");
            this.ImagensMenus.Images.SetKeyName(60, "INTRASTAT");
            this.ImagensMenus.Images.SetKeyName(61, "INVENTARIOS");
            this.ImagensMenus.Images.SetKeyName(62, "CALCULADORAJUROS");
            this.ImagensMenus.Images.SetKeyName(63, "LIGABANCOS");
            this.ImagensMenus.Images.SetKeyName(64, "MOVMANUAIS");
            this.ImagensMenus.Images.SetKeyName(65, "NOVO");
            this.ImagensMenus.Images.SetKeyName(66, "ORDENARASC");
            this.ImagensMenus.Images.SetKeyName(67, "ORDENARDESC");
            this.ImagensMenus.Images.SetKeyName(68, "PAINELBORDO");
            this.ImagensMenus.Images.SetKeyName(69, "PENDENTES");
            this.ImagensMenus.Images.SetKeyName(70, "PLANOTESOURARIA");
            this.ImagensMenus.Images.SetKeyName(71, "PREFERENCIAS");
            this.ImagensMenus.Images.SetKeyName(72, "PRIWEB");
            this.ImagensMenus.Images.SetKeyName(73, "PROCURAR");
            this.ImagensMenus.Images.SetKeyName(74, "RECALCULOSTOCKS");
            this.ImagensMenus.Images.SetKeyName(75, "RECONCBANCARIA");
            this.ImagensMenus.Images.SetKeyName(76, "REMOVELINHA");
            this.ImagensMenus.Images.SetKeyName(77, "REORGANIZARICONES");
            this.ImagensMenus.Images.SetKeyName(78, "RESUMIRTOTALMENTE");
            this.ImagensMenus.Images.SetKeyName(79, "STOCKS2");
            this.ImagensMenus.Images.SetKeyName(80, "TALOESDEPOSITO");
            this.ImagensMenus.Images.SetKeyName(81, "VENDAS");
            this.ImagensMenus.Images.SetKeyName(82, "COMPRAS");
            this.ImagensMenus.Images.SetKeyName(83, "STOCKS");
            this.ImagensMenus.Images.SetKeyName(84, "CAIXA");
            this.ImagensMenus.Images.SetKeyName(85, "CALCULADORA");
            this.ImagensMenus.Images.SetKeyName(86, "");
            this.ImagensMenus.Images.SetKeyName(87, "CC");
            this.ImagensMenus.Images.SetKeyName(88, "CONVERSAODOCS");
            this.ImagensMenus.Images.SetKeyName(89, "EXTRACTOCC");
            this.ImagensMenus.Images.SetKeyName(90, "LIGACBL");
            this.ImagensMenus.Images.SetKeyName(91, "LISTAPENDENTES");
            this.ImagensMenus.Images.SetKeyName(92, "MAPAIVA");
            this.ImagensMenus.Images.SetKeyName(93, "REIMPRESSAO");
            this.ImagensMenus.Images.SetKeyName(94, "MNUAJUDA");
            this.ImagensMenus.Images.SetKeyName(95, "MNUANULAR");
            this.ImagensMenus.Images.SetKeyName(96, "MNUGRAVAR");
            this.ImagensMenus.Images.SetKeyName(97, "MNUIMPRIMIR");
            this.ImagensMenus.Images.SetKeyName(98, "MNULISTA");
            this.ImagensMenus.Images.SetKeyName(99, "MNUNOVO");
            this.ImagensMenus.Images.SetKeyName(100, "MNUOPERACOES");
            this.ImagensMenus.Images.SetKeyName(101, "MNUSAIR");
            this.ImagensMenus.Images.SetKeyName(102, "ACTUALIZAR");
            this.ImagensMenus.Images.SetKeyName(103, "APOIOENCOMENDA");
            this.ImagensMenus.Images.SetKeyName(104, "AUTORIZACOMPRAS");
            this.ImagensMenus.Images.SetKeyName(105, "AUTORIZAUTIL");
            this.ImagensMenus.Images.SetKeyName(106, "CALCBANCARIA");
            this.ImagensMenus.Images.SetKeyName(107, "CONFIMPTALOES");
            this.ImagensMenus.Images.SetKeyName(108, "DIASCOBRANCA");
            this.ImagensMenus.Images.SetKeyName(109, "DEFAUTCOMPRAS");
            this.ImagensMenus.Images.SetKeyName(110, "DOCCC");
            this.ImagensMenus.Images.SetKeyName(111, "ENTIDADEASS");
            this.ImagensMenus.Images.SetKeyName(112, "EXPORTCONTAGENS");
            this.ImagensMenus.Images.SetKeyName(113, "IMPORTCONTAGENS");
            this.ImagensMenus.Images.SetKeyName(114, "LINHASDIMENSOES");
            this.ImagensMenus.Images.SetKeyName(115, "LINHASNUMSERIElOTES");
            this.ImagensMenus.Images.SetKeyName(116, "LINHASLOTES");
            this.ImagensMenus.Images.SetKeyName(117, "LINHASNUMSERIE");
            this.ImagensMenus.Images.SetKeyName(118, "LISTADOCS");
            this.ImagensMenus.Images.SetKeyName(119, "LSTTAREFASHOJE");
            this.ImagensMenus.Images.SetKeyName(120, "LSTTAREFASSEMANA");
            this.ImagensMenus.Images.SetKeyName(121, "LSTTAREFAS");
            this.ImagensMenus.Images.SetKeyName(122, "LISTAGEMVENDAS");
            this.ImagensMenus.Images.SetKeyName(123, "MOVIMENTOSBANCARIOS");
            this.ImagensMenus.Images.SetKeyName(124, "OPERACOESLOTE");
            this.ImagensMenus.Images.SetKeyName(125, "PRECOSMOEDA");
            this.ImagensMenus.Images.SetKeyName(126, "PREPARINVENTARIOS");
            this.ImagensMenus.Images.SetKeyName(127, "RETENCAOFONTE");
            this.ImagensMenus.Images.SetKeyName(128, "LIGACAOIMOBILIZADO");
            this.ImagensMenus.Images.SetKeyName(129, "ABERTURACAIXA");
            this.ImagensMenus.Images.SetKeyName(130, "FECHOCAIXA");
            this.ImagensMenus.Images.SetKeyName(131, "NOVOANEXO");
            this.ImagensMenus.Images.SetKeyName(132, "EDITARANEXO");
            this.ImagensMenus.Images.SetKeyName(133, "REMOVERANEXO");
            this.ImagensMenus.Images.SetKeyName(134, "Filtro");
            this.ImagensMenus.Images.SetKeyName(135, "MNUEDITAR");
            this.ImagensMenus.Images.SetKeyName(136, "COPIAR");
            this.ImagensMenus.Images.SetKeyName(137, "CRM_CONTACTOS");
            this.ImagensMenus.Images.SetKeyName(138, "PREVISUALIZAR");
            this.ImagensMenus.Images.SetKeyName(139, "XML");
            this.ImagensMenus.Images.SetKeyName(140, "LOGS");
            // 
            // frmPriSpreadIcons
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(209, 106);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("frmPriSpreadIcons.Icon")));
            this.Location = new Point(334, 207);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frmPriSpreadIcons";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "Form1";
            this.Closed += new System.EventHandler(this.Form_Closed);
            this.ResumeLayout(false);

        }

        private int _helpContextID = 0;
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
		public frmPriSpreadIcons()
			: base()
		{
			// Only claims the default slot while it is empty, either during DefInstance's rebuild
			// or when the entry point's declaring type is this form. Reflection failures are
			// ignored. After disposal the slot is still set, so the getter's own assignment
			// replaces it.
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
						if (System.Reflection.Assembly.GetExecutingAssembly().EntryPoint != null && System.Reflection.Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == this.GetType())
						{
							m_vb6FormDefInstance = this;
						}
					}
					catch
					{
					}
				}
			}
			InitializeComponent();
		}
		#endregion
		private void Form_Closed(Object eventSender, EventArgs eventArgs)
		{
		}
    }
}

namespace BriveVan.Componentes.CALTARIXErro {
	using System;
	using System.Windows.Forms;

	using BriveVan.Componentes.Extensoes;
	using BriveVan.Componentes.Idiomas;
	using BriveVan.Global;

	using DevExpress.XtraEditors;

	/// <summary>Form para exibir a execpion(Erro) e amistosa para o usuário.</summary>
	public partial class frmErro: XtraForm
	{
		/// <summary>
		/// This is set only through CALTARIX_Erro, so copying before that property is set fails on
		/// a null reference.
		/// </summary>
		private uscErro myUscErro;

		#region Construtores

		public frmErro()
		{
			InitializeComponent();

			Inicializar_Componentes();

			// Focus waits for Shown because a control cannot take focus before its form is
			// visible.
			this.Shown += (s, e) =>
			{
				this.ribbonControl_Produto.Focus();
			};

			// This must follow InitializeComponent, which creates the page at index 0.
			Criar_Ribbon(this.ribbonControl_Produto.Pages[0]);
		}


		#endregion

		#region Métodos

		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
		}

		/// <summary>Cria os grupos e botões do Ribbon na página informada.</summary>
		public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
		{
			#region Erro

			var objRibbonPageGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Erro", "ribbonPageGroup_Erro");
			objRibbonPageGroup.Tag = "##";

			var objBotao_Copiar = objRibbonPageGroup.CALTARIX_Criar_Botao_Copiar(null, true, false);
			objBotao_Copiar.Caption = Idioma.CALTARIXErro_Msg_001;
			objBotao_Copiar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Copiar_ItemClick);

			#endregion

			#region Fechar

			var objRibbonPageGroup2 = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			objRibbonPageGroup2.Tag = "##";

			var objBotao_Fechar = objRibbonPageGroup2.CALTARIX_Criar_Botao_Fechar(null, true, false);
			objBotao_Fechar.ItemClick += (e, s) =>
			{
				this.Close();
			};

			#endregion
		}

		/// <summary>Copia o resultado para a área de transferência.</summary>
		private void ObjBotao_Copiar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// Clipboard.SetText rejects empty text, so the details box must already hold the
				// exception text.
				Clipboard.SetText(myUscErro.CALTARIX_Erro);
				GlobalUtil.Mensagem.Exibir_Informacao(Idioma.CALTARIXErro_Msg_002);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#endregion

		#region Props

		public uscErro CALTARIX_Erro
		{
			set
			{
				myUscErro = value;
				myUscErro.Dock = DockStyle.Fill;

				// Clearing first keeps a single error control in the host when the property is set
				// again.
				xtraUserControl_Parent.Controls.Clear();
				xtraUserControl_Parent.Controls.Add(myUscErro);
			}
		}

		#endregion
	}
}

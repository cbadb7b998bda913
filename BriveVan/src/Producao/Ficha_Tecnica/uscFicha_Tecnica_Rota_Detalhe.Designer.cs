using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Producao.Ficha_Tecnica
{
	public class uscFicha_Tecnica_Rota_Detalhe : UserControl
	{
		private clsRota_Fabricacao myRota;

		private clsProduto_Ficha_Tecnica myFicha_Tecnica_Pai;

		private GridControl gridControl_Rota;

		private GridView gridView_Rota;

		private GridColumn gridColumn1;

		private GridColumn gridColumn2;

		private GridColumn gridColumn3;

		private GridColumn gridColumn4;

		private GridColumn gridColumn5;

		private GridColumn gridColumn6;

		private GridColumn gridColumn14;

		private GridColumn gridColumn16;

		private GridColumn gridColumn15;

		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Rota_Produto;

		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;

		private GridControl gridControl_Rota_Produto;

		private GridView gridView_Rota_Produto;

		private DevExpress.XtraLayout.LayoutControlGroup Root;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

		private DevExpress.XtraLayout.SplitterItem splitterItem1;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Rota;

		private DevExpress.XtraBars.BarButtonItem barButtonItem_Rota_Adicionar;

		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;

		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem_Rota_Remover;

		private GridColumn gridColumn10;

		private DevExpress.XtraBars.BarButtonItem barButtonItem_Rota_Alterar;

		private GridColumn gridColumn7;

		private GridColumn gridColumn8;

		private GridColumn gridColumn9;

		private GridColumn gridColumn11;

		private GridColumn gridColumn12;

		private GridColumn gridColumn13;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Produto_Adicionar;

        private DevExpress.XtraBars.BarButtonItem barButtonItem_Produto_Remover;

        public clsProduto_Ficha_Tecnica Ficha_Tecnica_Pai
		{
			get
			{
				return this.myFicha_Tecnica_Pai;
			}
			set
			{
				this.myFicha_Tecnica_Pai = value;
                if (this.myFicha_Tecnica_Pai == null)
                {
                    this.barButtonItem_Produto_Adicionar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    this.barButtonItem_Produto_Remover.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                else
                {
                    this.barButtonItem_Produto_Adicionar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                    this.barButtonItem_Produto_Remover.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
            }
		}

		private IContainer components;

		public uscFicha_Tecnica_Rota_Detalhe()
		{
			this.InitializeComponent();
			this.Inicializar_Componentes();
			this.barButtonItem_Rota_Adicionar.ItemClick += delegate(object s, DevExpress.XtraBars.ItemClickEventArgs e)
			{
				frmRota_Fabricacao_Item frmRota_Fabricacao_Item = new frmRota_Fabricacao_Item();
				frmRota_Fabricacao_Item.Sequencia = (this.gridView_Rota.RowCount + 1) * 10;
				if (frmRota_Fabricacao_Item.ShowDialog() == DialogResult.OK)
				{
					this.Salvar_Item(frmRota_Fabricacao_Item, string.Empty);
					this.CALTARIX_Carregar(this.myRota);
				}
			};
			this.barButtonItem_Rota_Alterar.ItemClick += delegate(object s, DevExpress.XtraBars.ItemClickEventArgs e)
			{
				if (this.gridView_Rota.FocusedRowHandle < 0)
				{
                    return;
                }
				ConexaoSqlClient c = new ConexaoSqlClient(Util.Logon.String_Conexao);
				clsRota_Fabricacao_Item objRota_Item = new clsRota_Fabricacao_Item(Util.Sessao.Sessao_Atual, c);
				objRota_Item.ID = (this.gridView_Rota.GetFocusedRowCellValue("ID")).ToString();
				if (objRota_Item.Carregar())
				{
					frmRota_Fabricacao_Item frmRota_Fabricacao_Item = new frmRota_Fabricacao_Item();
					frmRota_Fabricacao_Item.Operacao_Fabril = objRota_Item.Operacao_Fabril;
					frmRota_Fabricacao_Item.Equipamento = objRota_Item.Equipamento;
					frmRota_Fabricacao_Item.Sequencia = objRota_Item.Sequencia;
					frmRota_Fabricacao_Item.Prioridade = objRota_Item.Sequencia_Prioridade;
					frmRota_Fabricacao_Item.Tempo_Producao = objRota_Item.Tempo_Producao;
					frmRota_Fabricacao_Item.Tempo_Setup = objRota_Item.Tempo_Setup;
					frmRota_Fabricacao_Item.Orientacoes_Fabricacao = objRota_Item.Orientacoes_Fabricacao;
					frmRota_Fabricacao_Item.Ignorar_Centro_Trabalho = objRota_Item.Ignorar_Centro_Trabalho;
					if (frmRota_Fabricacao_Item.ShowDialog() == DialogResult.OK)
					{
						this.Salvar_Item(frmRota_Fabricacao_Item, objRota_Item.ID);
						this.CALTARIX_Carregar(this.myRota);
					}
				}
			};
			this.barButtonItem_Rota_Remover.ItemClick += delegate(object s, DevExpress.XtraBars.ItemClickEventArgs e)
			{
				if (this.gridView_Rota.FocusedRowHandle < 0)
				{
                    return;
                }
				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Idiomas.Mensagens_Telas.uscFicha_Tecnica_Rota_Detalhe_MSG01) == DialogResult.No)
				{
                    return;
				}
				else
                {
					ConexaoSqlClient c = new ConexaoSqlClient(Util.Logon.String_Conexao);
					clsRota_Fabricacao_Item objRota_Item = new clsRota_Fabricacao_Item(Util.Sessao.Sessao_Atual, c);
					objRota_Item.ID = (this.gridView_Rota.GetFocusedRowCellValue("ID")).ToString();
					objRota_Item.Excluir();
					this.CALTARIX_Carregar(this.myRota);
				}
			};
			this.barButtonItem_Produto_Adicionar.ItemClick += delegate(object s, DevExpress.XtraBars.ItemClickEventArgs e)
			{
				if (this.gridView_Rota.FocusedRowHandle < 0)
				{
					return;
				}
				if (this.myFicha_Tecnica_Pai == null)
				{
					return;
				}
				else
                {
					string sDescricao = string.Format("{0} - {1}", this.gridView_Rota.GetFocusedRowCellValue("Sequencia"), this.gridView_Rota.GetFocusedRowCellValue("Operacao_Fabril.Descricao"));
					clsRota_Fabricacao_Item objRota_Fabricacao_Item = new clsRota_Fabricacao_Item((clsSessao)null);
					objRota_Fabricacao_Item.ID = (this.gridView_Rota.GetFocusedRowCellValue("ID")).ToString();
					frmFicha_Tecnica_Rota_Produto_Adicionar frmFicha_Tecnica_Rota_Produto_Adicionar = new frmFicha_Tecnica_Rota_Produto_Adicionar();
					frmFicha_Tecnica_Rota_Produto_Adicionar.Carregar(this.myFicha_Tecnica_Pai, objRota_Fabricacao_Item, sDescricao);
					if (frmFicha_Tecnica_Rota_Produto_Adicionar.ShowDialog() == DialogResult.OK)
					{
						this.Carregar_Produtos_Utilizados();
					}
				}
			};
			this.barButtonItem_Produto_Remover.ItemClick += delegate(object s, DevExpress.XtraBars.ItemClickEventArgs e)
			{
				if (this.gridView_Rota_Produto.FocusedRowHandle < 0)
				{
                    return;
                }
				string sID_Cabecalho = (this.gridView_Rota_Produto.GetFocusedRowCellValue("rotcs_rotfi_id")).ToString();
				string sID_Item = (this.gridView_Rota_Produto.GetFocusedRowCellValue("rotcs_prmi_fkey")).ToString();
				int iID_Cabecalho;
				if (!int.TryParse(sID_Cabecalho, out iID_Cabecalho))
				{
					return;
				}
				string sSQL = "DELETE FROM Rota_Fabricacao_Item_Consumo WHERE rotcs_rotfi_id = " + iID_Cabecalho + " AND rotcs_prmi_fkey = '" + sID_Item.Replace("'", "''") + "'";
				ConexaoSqlClient c = new ConexaoSqlClient(Util.Logon.String_Conexao);
				c.Executar_Sql(sSQL);
				c.Fechar();
				this.Carregar_Produtos_Utilizados();
			};
			this.gridView_Rota.FocusedRowChanged += delegate(object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
			{
				this.Carregar_Produtos_Utilizados();
			};
		}

		private void Inicializar_Componentes()
		{
			BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = false
			};
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Rota, objAtributos);
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Rota_Produto, objAtributos);
		}

		private void Carregar_Produtos_Utilizados()
		{
			if (this.gridView_Rota.FocusedRowHandle < 0 || this.gridView_Rota.GetFocusedRowCellValue("ID") == null)
			{
				this.gridControl_Rota_Produto.DataSource = null;
				this.ribbonControl_Rota_Produto.Enabled = false;
			}
			else
			{
				string sID_Rota_Item = (this.gridView_Rota.GetFocusedRowCellValue("ID")).ToString();
				ConexaoSqlClient c = new ConexaoSqlClient(Util.Logon.String_Conexao);
				CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscFicha_Tecnica_Rota_Detalhe_Carregar_Produtos_Utilizados");
				objSP.Adicionar_Parametro("@rotcs_rotfi_id", SqlDbType.Int, sID_Rota_Item, false);
				c.Carregar_Stored_Procedure(objSP);
				c.Fechar();
				this.gridControl_Rota_Produto.DataSource = objSP.Retorno_DataSet.Tables[0];
				this.ribbonControl_Rota_Produto.Enabled = true;
			}
		}

		public void CALTARIX_Limpar()
		{
			this.gridControl_Rota.DataSource = null;
			this.gridControl_Rota_Produto.DataSource = null;
			this.ribbonControl_Rota.Enabled = false;
			this.ribbonControl_Rota_Produto.Enabled = false;
		}

		public void CALTARIX_Carregar(clsRota_Fabricacao rota)
		{
			this.myRota = rota;
			ConexaoSqlClient c = new ConexaoSqlClient(Util.Logon.String_Conexao);
			clsRota_Fabricacao objRota = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, c);
			objRota.ID = rota.ID;
			if (objRota.Carregar())
			{
				this.gridControl_Rota.DataSource = objRota.Itens;
				this.ribbonControl_Rota.Enabled = true;
				this.Carregar_Produtos_Utilizados();
			}
			else
			{
				this.CALTARIX_Limpar();
			}
			c.Fechar();
		}

		private void Salvar_Item(frmRota_Fabricacao_Item objForm, string sID)
		{
			ConexaoSqlClient c = new ConexaoSqlClient(Util.Logon.String_Conexao);
			clsEquipamento objEquipamento = new clsEquipamento(Util.Sessao.Sessao_Atual, c);
			objEquipamento.ID = objForm.Equipamento.ID;
			objEquipamento.Carregar();
			clsRota_Fabricacao_Item objRota_Item = new clsRota_Fabricacao_Item(Util.Sessao.Sessao_Atual, c);
			objRota_Item.ID = sID;
			objRota_Item.Rota_Fabricacao = this.myRota;
			objRota_Item.Equipamento = objEquipamento;
			objRota_Item.Operacao_Fabril = objForm.Operacao_Fabril;
			objRota_Item.Sequencia = objForm.Sequencia;
			objRota_Item.Sequencia_Prioridade = objForm.Prioridade;
			objRota_Item.Tempo_Producao = objForm.Tempo_Producao;
			objRota_Item.Tempo_Setup = objForm.Tempo_Setup;
			objRota_Item.Orientacoes_Fabricacao = objForm.Orientacoes_Fabricacao;
			objRota_Item.Ignorar_Centro_Trabalho = objForm.Ignorar_Centro_Trabalho;
			objRota_Item.Salvar();
			c.Fechar();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFicha_Tecnica_Rota_Detalhe));
			this.gridControl_Rota = new DevExpress.XtraGrid.GridControl();
			this.gridView_Rota = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.ribbonControl_Rota = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Rota_Adicionar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Rota_Remover = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Rota_Alterar = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonControl_Rota_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonItem_Produto_Adicionar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Produto_Remover = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.gridControl_Rota_Produto = new DevExpress.XtraGrid.GridControl();
			this.gridView_Rota_Produto = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)this.gridControl_Rota).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Rota).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.ribbonControl_Rota).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.ribbonControl_Rota_Produto).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridControl_Rota_Produto).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Rota_Produto).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.splitterItem1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem6).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.gridControl_Rota, "gridControl_Rota");
			this.gridControl_Rota.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Rota.EmbeddedNavigator.AccessibleDescription");
			this.gridControl_Rota.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Rota.EmbeddedNavigator.AccessibleName");
			this.gridControl_Rota.EmbeddedNavigator.AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)resources.GetObject("gridControl_Rota.EmbeddedNavigator.AllowHtmlTextInToolTip");
			this.gridControl_Rota.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("gridControl_Rota.EmbeddedNavigator.Anchor");
			this.gridControl_Rota.EmbeddedNavigator.AutoSize = (bool)resources.GetObject("gridControl_Rota.EmbeddedNavigator.AutoSize");
			this.gridControl_Rota.EmbeddedNavigator.BackgroundImage = (Image)resources.GetObject("gridControl_Rota.EmbeddedNavigator.BackgroundImage");
			this.gridControl_Rota.EmbeddedNavigator.BackgroundImageLayout = (ImageLayout)resources.GetObject("gridControl_Rota.EmbeddedNavigator.BackgroundImageLayout");
			this.gridControl_Rota.EmbeddedNavigator.ImeMode = (ImeMode)resources.GetObject("gridControl_Rota.EmbeddedNavigator.ImeMode");
			this.gridControl_Rota.EmbeddedNavigator.MaximumSize = (Size)resources.GetObject("gridControl_Rota.EmbeddedNavigator.MaximumSize");
			this.gridControl_Rota.EmbeddedNavigator.TextLocation = (DevExpress.XtraEditors.NavigatorButtonsTextLocation)resources.GetObject("gridControl_Rota.EmbeddedNavigator.TextLocation");
			this.gridControl_Rota.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Rota.EmbeddedNavigator.ToolTip");
			this.gridControl_Rota.EmbeddedNavigator.ToolTipIconType = (DevExpress.Utils.ToolTipIconType)resources.GetObject("gridControl_Rota.EmbeddedNavigator.ToolTipIconType");
			this.gridControl_Rota.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Rota.EmbeddedNavigator.ToolTipTitle");
			this.gridControl_Rota.MainView = this.gridView_Rota;
			this.gridControl_Rota.Name = "gridControl_Rota";
			this.gridControl_Rota.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.gridView_Rota
			});
			resources.ApplyResources(this.gridView_Rota, "gridView_Rota");
			this.gridView_Rota.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn1,
				this.gridColumn2,
				this.gridColumn3,
				this.gridColumn4,
				this.gridColumn5,
				this.gridColumn6,
				this.gridColumn14,
				this.gridColumn16,
				this.gridColumn15,
				this.gridColumn10
			});
			this.gridView_Rota.GridControl = this.gridControl_Rota;
			this.gridView_Rota.Name = "gridView_Rota";
			this.gridView_Rota.OptionsView.ColumnAutoWidth = false;
			this.gridView_Rota.OptionsView.ShowFooter = true;
			this.gridView_Rota.OptionsView.ShowGroupPanel = false;
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.FieldName = "Sequencia";
			this.gridColumn1.ImageOptions.ImageKey = resources.GetString("gridColumn1.ImageOptions.ImageKey");
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.FixedWidth = true;
			this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem()
			});
			resources.ApplyResources(this.gridColumn2, "gridColumn2");
			this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.FieldName = "Sequencia_Prioridade";
			this.gridColumn2.ImageOptions.ImageKey = resources.GetString("gridColumn2.ImageOptions.ImageKey");
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.FixedWidth = true;
			resources.ApplyResources(this.gridColumn3, "gridColumn3");
			this.gridColumn3.FieldName = "Operacao_Fabril.Nome";
			this.gridColumn3.ImageOptions.ImageKey = resources.GetString("gridColumn3.ImageOptions.ImageKey");
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem()
			});
			resources.ApplyResources(this.gridColumn4, "gridColumn4");
			this.gridColumn4.FieldName = "Equipamento.Nome";
			this.gridColumn4.ImageOptions.ImageKey = resources.GetString("gridColumn4.ImageOptions.ImageKey");
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem()
			});
			resources.ApplyResources(this.gridColumn5, "gridColumn5");
			this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn5.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn5.FieldName = "Tempo_Producao";
			this.gridColumn5.ImageOptions.ImageKey = resources.GetString("gridColumn5.ImageOptions.ImageKey");
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.OptionsColumn.FixedWidth = true;
			this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("gridColumn5.Summary"), (string)resources.GetObject("gridColumn5.Summary1"), (string)resources.GetObject("gridColumn5.Summary2"))
			});
			resources.ApplyResources(this.gridColumn6, "gridColumn6");
			this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn6.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn6.FieldName = "Tempo_Setup";
			this.gridColumn6.ImageOptions.ImageKey = resources.GetString("gridColumn6.ImageOptions.ImageKey");
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.OptionsColumn.FixedWidth = true;
			this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("gridColumn6.Summary"), (string)resources.GetObject("gridColumn6.Summary1"), (string)resources.GetObject("gridColumn6.Summary2"))
			});
			resources.ApplyResources(this.gridColumn14, "gridColumn14");
			this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn14.FieldName = "rotfi_ignorar_centro_trabalho";
			this.gridColumn14.ImageOptions.ImageKey = resources.GetString("gridColumn14.ImageOptions.ImageKey");
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.OptionsColumn.FixedWidth = true;
			this.gridColumn14.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem()
			});
			resources.ApplyResources(this.gridColumn16, "gridColumn16");
			this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn16.DisplayFormat.FormatString = "{0:C2}";
			this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn16.FieldName = "ouqu_custo_hora";
			this.gridColumn16.ImageOptions.ImageKey = resources.GetString("gridColumn16.ImageOptions.ImageKey");
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem()
			});
			resources.ApplyResources(this.gridColumn15, "gridColumn15");
			this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn15.DisplayFormat.FormatString = "{0:C2}";
			this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn15.FieldName = "custo_total";
			this.gridColumn15.ImageOptions.ImageKey = resources.GetString("gridColumn15.ImageOptions.ImageKey");
			this.gridColumn15.Name = "gridColumn15";
			this.gridColumn15.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)resources.GetObject("gridColumn15.Summary"), (string)resources.GetObject("gridColumn15.Summary1"), (string)resources.GetObject("gridColumn15.Summary2"))
			});
			resources.ApplyResources(this.gridColumn10, "gridColumn10");
			this.gridColumn10.FieldName = "ID";
			this.gridColumn10.ImageOptions.ImageKey = resources.GetString("gridColumn10.ImageOptions.ImageKey");
			this.gridColumn10.Name = "gridColumn10";
			resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
			this.layoutControl_Principal.Controls.Add(this.ribbonControl_Rota);
			this.layoutControl_Principal.Controls.Add(this.ribbonControl_Rota_Produto);
			this.layoutControl_Principal.Controls.Add(this.gridControl_Rota_Produto);
			this.layoutControl_Principal.Controls.Add(this.gridControl_Rota);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle?(new Rectangle(1382, 174, 650, 400));
			this.layoutControl_Principal.Root = this.Root;
			resources.ApplyResources(this.ribbonControl_Rota, "ribbonControl_Rota");
			this.ribbonControl_Rota.AllowMinimizeRibbon = false;
			this.ribbonControl_Rota.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl_Rota.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Rota.ExpandCollapseItem.ImageOptions.ImageIndex = (int)resources.GetObject("ribbonControl_Rota.ExpandCollapseItem.ImageOptions.ImageIndex");
			this.ribbonControl_Rota.ExpandCollapseItem.ImageOptions.LargeImageIndex = (int)resources.GetObject("ribbonControl_Rota.ExpandCollapseItem.ImageOptions.LargeImageIndex");
			this.ribbonControl_Rota.ExpandCollapseItem.ImageOptions.LargeImageKey = resources.GetString("ribbonControl_Rota.ExpandCollapseItem.ImageOptions.LargeImageKey");
			this.ribbonControl_Rota.ExpandCollapseItem.ImageOptions.ImageKey = resources.GetString("ribbonControl_Rota.ExpandCollapseItem.ImageOptions.ImageKey");
			this.ribbonControl_Rota.ExpandCollapseItem.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("ribbonControl_Rota.ExpandCollapseItem.ImageOptions.SvgImage");
			this.ribbonControl_Rota.ExpandCollapseItem.SearchTags = resources.GetString("ribbonControl_Rota.ExpandCollapseItem.SearchTags");
			this.ribbonControl_Rota.Items.AddRange(new DevExpress.XtraBars.BarItem[]
			{
				this.ribbonControl_Rota.ExpandCollapseItem,
				this.barButtonItem_Rota_Adicionar,
				this.barButtonItem_Rota_Remover,
				this.barButtonItem_Rota_Alterar
			});
			this.ribbonControl_Rota.MaxItemId = 20;
			this.ribbonControl_Rota.Name = "ribbonControl_Rota";
			this.ribbonControl_Rota.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[]
			{
				this.ribbonPage2
			});
			this.ribbonControl_Rota.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			this.ribbonControl_Rota.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl_Rota.ShowQatLocationSelector = false;
			this.ribbonControl_Rota.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Rota.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Rota.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			resources.ApplyResources(this.barButtonItem_Rota_Adicionar, "barButtonItem_Rota_Adicionar");
			this.barButtonItem_Rota_Adicionar.Id = 17;
			this.barButtonItem_Rota_Adicionar.ImageOptions.ImageIndex = (int)resources.GetObject("barButtonItem_Rota_Adicionar.ImageOptions.ImageIndex");
			this.barButtonItem_Rota_Adicionar.ImageOptions.LargeImageIndex = (int)resources.GetObject("barButtonItem_Rota_Adicionar.ImageOptions.LargeImageIndex");
			this.barButtonItem_Rota_Adicionar.ImageOptions.LargeImageKey = resources.GetString("barButtonItem_Rota_Adicionar.ImageOptions.LargeImageKey");
			this.barButtonItem_Rota_Adicionar.ImageOptions.ImageKey = resources.GetString("barButtonItem_Rota_Adicionar.ImageOptions.ImageKey");
			this.barButtonItem_Rota_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Rota_Adicionar.ImageOptions.SvgImage");
			this.barButtonItem_Rota_Adicionar.Name = "barButtonItem_Rota_Adicionar";
			resources.ApplyResources(this.barButtonItem_Rota_Remover, "barButtonItem_Rota_Remover");
			this.barButtonItem_Rota_Remover.Id = 18;
			this.barButtonItem_Rota_Remover.ImageOptions.ImageIndex = (int)resources.GetObject("barButtonItem_Rota_Remover.ImageOptions.ImageIndex");
			this.barButtonItem_Rota_Remover.ImageOptions.LargeImageIndex = (int)resources.GetObject("barButtonItem_Rota_Remover.ImageOptions.LargeImageIndex");
			this.barButtonItem_Rota_Remover.ImageOptions.LargeImageKey = resources.GetString("barButtonItem_Rota_Remover.ImageOptions.LargeImageKey");
			this.barButtonItem_Rota_Remover.ImageOptions.ImageKey = resources.GetString("barButtonItem_Rota_Remover.ImageOptions.ImageKey");
			this.barButtonItem_Rota_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Rota_Remover.ImageOptions.SvgImage");
			this.barButtonItem_Rota_Remover.Name = "barButtonItem_Rota_Remover";
			resources.ApplyResources(this.barButtonItem_Rota_Alterar, "barButtonItem_Rota_Alterar");
			this.barButtonItem_Rota_Alterar.Id = 19;
			this.barButtonItem_Rota_Alterar.ImageOptions.ImageIndex = (int)resources.GetObject("barButtonItem_Rota_Alterar.ImageOptions.ImageIndex");
			this.barButtonItem_Rota_Alterar.ImageOptions.LargeImageIndex = (int)resources.GetObject("barButtonItem_Rota_Alterar.ImageOptions.LargeImageIndex");
			this.barButtonItem_Rota_Alterar.ImageOptions.LargeImageKey = resources.GetString("barButtonItem_Rota_Alterar.ImageOptions.LargeImageKey");
			this.barButtonItem_Rota_Alterar.ImageOptions.ImageKey = resources.GetString("barButtonItem_Rota_Alterar.ImageOptions.ImageKey");
			this.barButtonItem_Rota_Alterar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Rota_Alterar.ImageOptions.SvgImage");
			this.barButtonItem_Rota_Alterar.Name = "barButtonItem_Rota_Alterar";
			resources.ApplyResources(this.ribbonPage2, "ribbonPage2");
			this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[]
			{
				this.ribbonPageGroup2
			});
			this.ribbonPage2.ImageOptions.ImageKey = resources.GetString("ribbonPage2.ImageOptions.ImageKey");
			this.ribbonPage2.Name = "ribbonPage2";
			resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
			this.ribbonPageGroup2.ImageOptions.ImageKey = resources.GetString("ribbonPageGroup2.ImageOptions.ImageKey");
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Rota_Adicionar);
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Rota_Remover);
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Rota_Alterar);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			resources.ApplyResources(this.ribbonControl_Rota_Produto, "ribbonControl_Rota_Produto");
			this.ribbonControl_Rota_Produto.AllowMinimizeRibbon = false;
			this.ribbonControl_Rota_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
			this.ribbonControl_Rota_Produto.ExpandCollapseItem.Id = 0;
			this.ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.ImageIndex = (int)resources.GetObject("ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.ImageIndex");
			this.ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.LargeImageIndex = (int)resources.GetObject("ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.LargeImageIndex");
			this.ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.LargeImageKey = resources.GetString("ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.LargeImageKey");
			this.ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.ImageKey = resources.GetString("ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.ImageKey");
			this.ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("ribbonControl_Rota_Produto.ExpandCollapseItem.ImageOptions.SvgImage");
			this.ribbonControl_Rota_Produto.ExpandCollapseItem.SearchTags = resources.GetString("ribbonControl_Rota_Produto.ExpandCollapseItem.SearchTags");
			this.ribbonControl_Rota_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[]
			{
				this.ribbonControl_Rota_Produto.ExpandCollapseItem,
				this.barButtonItem_Produto_Adicionar,
				this.barButtonItem_Produto_Remover
			});
			this.ribbonControl_Rota_Produto.MaxItemId = 19;
			this.ribbonControl_Rota_Produto.Name = "ribbonControl_Rota_Produto";
			this.ribbonControl_Rota_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[]
			{
				this.ribbonPage1
			});
			this.ribbonControl_Rota_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
			this.ribbonControl_Rota_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonControl_Rota_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
			this.ribbonControl_Rota_Produto.ShowQatLocationSelector = false;
			this.ribbonControl_Rota_Produto.ShowToolbarCustomizeItem = false;
			this.ribbonControl_Rota_Produto.Toolbar.ShowCustomizeItem = false;
			this.ribbonControl_Rota_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			resources.ApplyResources(this.barButtonItem_Produto_Adicionar, "barButtonItem_Produto_Adicionar");
			this.barButtonItem_Produto_Adicionar.Id = 17;
			this.barButtonItem_Produto_Adicionar.ImageOptions.ImageIndex = (int)resources.GetObject("barButtonItem_Produto_Adicionar.ImageOptions.ImageIndex");
			this.barButtonItem_Produto_Adicionar.ImageOptions.LargeImageIndex = (int)resources.GetObject("barButtonItem_Produto_Adicionar.ImageOptions.LargeImageIndex");
			this.barButtonItem_Produto_Adicionar.ImageOptions.LargeImageKey = resources.GetString("barButtonItem_Produto_Adicionar.ImageOptions.LargeImageKey");
			this.barButtonItem_Produto_Adicionar.ImageOptions.ImageKey = resources.GetString("barButtonItem_Produto_Adicionar.ImageOptions.ImageKey");
			this.barButtonItem_Produto_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Produto_Adicionar.ImageOptions.SvgImage");
			this.barButtonItem_Produto_Adicionar.Name = "barButtonItem_Produto_Adicionar";
			resources.ApplyResources(this.barButtonItem_Produto_Remover, "barButtonItem_Produto_Remover");
			this.barButtonItem_Produto_Remover.Id = 18;
			this.barButtonItem_Produto_Remover.ImageOptions.ImageIndex = (int)resources.GetObject("barButtonItem_Produto_Remover.ImageOptions.ImageIndex");
			this.barButtonItem_Produto_Remover.ImageOptions.LargeImageIndex = (int)resources.GetObject("barButtonItem_Produto_Remover.ImageOptions.LargeImageIndex");
			this.barButtonItem_Produto_Remover.ImageOptions.LargeImageKey = resources.GetString("barButtonItem_Produto_Remover.ImageOptions.LargeImageKey");
			this.barButtonItem_Produto_Remover.ImageOptions.ImageKey = resources.GetString("barButtonItem_Produto_Remover.ImageOptions.ImageKey");
			this.barButtonItem_Produto_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Produto_Remover.ImageOptions.SvgImage");
			this.barButtonItem_Produto_Remover.Name = "barButtonItem_Produto_Remover";
			resources.ApplyResources(this.ribbonPage1, "ribbonPage1");
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[]
			{
				this.ribbonPageGroup1
			});
			this.ribbonPage1.ImageOptions.ImageKey = resources.GetString("ribbonPage1.ImageOptions.ImageKey");
			this.ribbonPage1.Name = "ribbonPage1";
			resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
			this.ribbonPageGroup1.ImageOptions.ImageKey = resources.GetString("ribbonPageGroup1.ImageOptions.ImageKey");
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Produto_Adicionar);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Produto_Remover);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			resources.ApplyResources(this.gridControl_Rota_Produto, "gridControl_Rota_Produto");
			this.gridControl_Rota_Produto.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Rota_Produto.EmbeddedNavigator.AccessibleDescription");
			this.gridControl_Rota_Produto.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Rota_Produto.EmbeddedNavigator.AccessibleName");
			this.gridControl_Rota_Produto.EmbeddedNavigator.AllowHtmlTextInToolTip = (DevExpress.Utils.DefaultBoolean)resources.GetObject("gridControl_Rota_Produto.EmbeddedNavigator.AllowHtmlTextInToolTip");
			this.gridControl_Rota_Produto.EmbeddedNavigator.Anchor = (AnchorStyles)resources.GetObject("gridControl_Rota_Produto.EmbeddedNavigator.Anchor");
			this.gridControl_Rota_Produto.EmbeddedNavigator.AutoSize = (bool)resources.GetObject("gridControl_Rota_Produto.EmbeddedNavigator.AutoSize");
			this.gridControl_Rota_Produto.EmbeddedNavigator.BackgroundImage = (Image)resources.GetObject("gridControl_Rota_Produto.EmbeddedNavigator.BackgroundImage");
			this.gridControl_Rota_Produto.EmbeddedNavigator.BackgroundImageLayout = (ImageLayout)resources.GetObject("gridControl_Rota_Produto.EmbeddedNavigator.BackgroundImageLayout");
			this.gridControl_Rota_Produto.EmbeddedNavigator.ImeMode = (ImeMode)resources.GetObject("gridControl_Rota_Produto.EmbeddedNavigator.ImeMode");
			this.gridControl_Rota_Produto.EmbeddedNavigator.MaximumSize = (Size)resources.GetObject("gridControl_Rota_Produto.EmbeddedNavigator.MaximumSize");
			this.gridControl_Rota_Produto.EmbeddedNavigator.TextLocation = (DevExpress.XtraEditors.NavigatorButtonsTextLocation)resources.GetObject("gridControl_Rota_Produto.EmbeddedNavigator.TextLocation");
			this.gridControl_Rota_Produto.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Rota_Produto.EmbeddedNavigator.ToolTip");
			this.gridControl_Rota_Produto.EmbeddedNavigator.ToolTipIconType = (DevExpress.Utils.ToolTipIconType)resources.GetObject("gridControl_Rota_Produto.EmbeddedNavigator.ToolTipIconType");
			this.gridControl_Rota_Produto.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Rota_Produto.EmbeddedNavigator.ToolTipTitle");
			this.gridControl_Rota_Produto.MainView = this.gridView_Rota_Produto;
			this.gridControl_Rota_Produto.Name = "gridControl_Rota_Produto";
			this.gridControl_Rota_Produto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.gridView_Rota_Produto
			});
			resources.ApplyResources(this.gridView_Rota_Produto, "gridView_Rota_Produto");
			this.gridView_Rota_Produto.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn7,
				this.gridColumn8,
				this.gridColumn9,
				this.gridColumn11,
				this.gridColumn12,
				this.gridColumn13
			});
			this.gridView_Rota_Produto.GridControl = this.gridControl_Rota_Produto;
			this.gridView_Rota_Produto.Name = "gridView_Rota_Produto";
			this.gridView_Rota_Produto.OptionsView.ColumnAutoWidth = false;
			resources.ApplyResources(this.gridColumn7, "gridColumn7");
			this.gridColumn7.FieldName = "prod_bar__code";
			this.gridColumn7.ImageOptions.ImageKey = resources.GetString("gridColumn7.ImageOptions.ImageKey");
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem()
			});
			resources.ApplyResources(this.gridColumn8, "gridColumn8");
			this.gridColumn8.FieldName = "prod_desc";
			this.gridColumn8.ImageOptions.ImageKey = resources.GetString("gridColumn8.ImageOptions.ImageKey");
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem()
			});
			resources.ApplyResources(this.gridColumn9, "gridColumn9");
			this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn9.FieldName = "prod_unit";
			this.gridColumn9.ImageOptions.ImageKey = resources.GetString("gridColumn9.ImageOptions.ImageKey");
			this.gridColumn9.Name = "gridColumn9";
			resources.ApplyResources(this.gridColumn11, "gridColumn11");
			this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn11.DisplayFormat.FormatString = "{0:N6}";
			this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn11.FieldName = "rotcs_quantidade";
			this.gridColumn11.ImageOptions.ImageKey = resources.GetString("gridColumn11.ImageOptions.ImageKey");
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
			{
				new DevExpress.XtraGrid.GridColumnSummaryItem()
			});
			resources.ApplyResources(this.gridColumn12, "gridColumn12");
			this.gridColumn12.FieldName = "rotcs_rotfi_id";
			this.gridColumn12.ImageOptions.ImageKey = resources.GetString("gridColumn12.ImageOptions.ImageKey");
			this.gridColumn12.Name = "gridColumn12";
			resources.ApplyResources(this.gridColumn13, "gridColumn13");
			this.gridColumn13.FieldName = "rotcs_prmi_fkey";
			this.gridColumn13.ImageOptions.ImageKey = resources.GetString("gridColumn13.ImageOptions.ImageKey");
			this.gridColumn13.Name = "gridColumn13";
			resources.ApplyResources(this.Root, "Root");
			this.Root.BackgroundImageOptions.ImageKey = resources.GetString("Root.BackgroundImageOptions.ImageKey");
			this.Root.CaptionImageOptions.ImageKey = resources.GetString("Root.CaptionImageOptions.ImageKey");
			this.Root.ContentImageOptions.ImageKey = resources.GetString("Root.ContentImageOptions.ImageKey");
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem1,
				this.splitterItem1,
				this.layoutControlItem3,
				this.layoutControlItem6,
				this.layoutControlGroup1
			});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new Size(769, 485);
			this.Root.TextVisible = false;
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.Control = this.gridControl_Rota;
			this.layoutControlItem1.ImageOptions.ImageKey = resources.GetString("layoutControlItem1.ImageOptions.ImageKey");
			this.layoutControlItem1.Location = new Point(0, 34);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new Size(769, 167);
			this.layoutControlItem1.TextVisible = false;
			resources.ApplyResources(this.splitterItem1, "splitterItem1");
			this.splitterItem1.Location = new Point(0, 201);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new Size(769, 10);
			resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
			this.layoutControlItem3.Control = this.ribbonControl_Rota_Produto;
			this.layoutControlItem3.ImageOptions.ImageKey = resources.GetString("layoutControlItem3.ImageOptions.ImageKey");
			this.layoutControlItem3.Location = new Point(0, 211);
			this.layoutControlItem3.MaxSize = new Size(0, 36);
			this.layoutControlItem3.MinSize = new Size(104, 36);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new Size(769, 36);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.TextVisible = false;
			resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
			this.layoutControlItem6.Control = this.ribbonControl_Rota;
			this.layoutControlItem6.ImageOptions.ImageKey = resources.GetString("layoutControlItem6.ImageOptions.ImageKey");
			this.layoutControlItem6.Location = new Point(0, 0);
			this.layoutControlItem6.MaxSize = new Size(0, 34);
			this.layoutControlItem6.MinSize = new Size(209, 34);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new Size(769, 34);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.TextVisible = false;
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
			this.layoutControlGroup1.BackgroundImageOptions.ImageKey = resources.GetString("layoutControlGroup1.BackgroundImageOptions.ImageKey");
			this.layoutControlGroup1.CaptionImageOptions.ImageKey = resources.GetString("layoutControlGroup1.CaptionImageOptions.ImageKey");
			this.layoutControlGroup1.ContentImageOptions.ImageKey = resources.GetString("layoutControlGroup1.ContentImageOptions.ImageKey");
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
			{
				this.layoutControlItem2
			});
			this.layoutControlGroup1.Location = new Point(0, 247);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new Size(769, 238);
			resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
			this.layoutControlItem2.Control = this.gridControl_Rota_Produto;
			this.layoutControlItem2.ImageOptions.ImageKey = resources.GetString("layoutControlItem2.ImageOptions.ImageKey");
			this.layoutControlItem2.Location = new Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new Size(763, 211);
			this.layoutControlItem2.TextVisible = false;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.layoutControl_Principal);
			base.Name = "uscFicha_Tecnica_Rota_Detalhe";
			((System.ComponentModel.ISupportInitialize)this.gridControl_Rota).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Rota).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControl_Principal).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			this.layoutControl_Principal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.ribbonControl_Rota).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ribbonControl_Rota_Produto).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridControl_Rota_Produto).EndInit();
			((System.ComponentModel.ISupportInitialize)this.gridView_Rota_Produto).EndInit();
			((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.splitterItem1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlGroup1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
			this.ResumeLayout(false);
		}
	}
}

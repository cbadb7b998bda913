using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using CALTARIX;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Materiais.Manutencao_Tipos_Produto
{
    [ToolboxItem(false)]
    public class uscManutencao_Tipo_Produto : UserControl
    {
        private bool myCarregado = false;

        private DevExpress.XtraGrid.GridControl gridControl_Tipo_Produto;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tipo_Produto;
        private DevExpress.XtraEditors.PanelControl panelControl_Tipo_Produto;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private System.ComponentModel.IContainer components = null;
        public uscManutencao_Tipo_Produto()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            Atualizar_Grid(string.Empty);
        }
        private void Inicializar_Componentes()
        {
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Tipo_Produto;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Tipo_Produto, objAtributos);
            gridView_Tipo_Produto.DoubleClick -= new System.EventHandler(this.GridView_Ferramenta_DoubleClick);
            gridView_Tipo_Produto.DoubleClick += new System.EventHandler(this.GridView_Ferramenta_DoubleClick);

        }
        private void GridView_Ferramenta_DoubleClick(object sender, System.EventArgs e)
        {
            Detalhar();
        }
        public void Carregar()
        {
            if (!myCarregado) { Inicializar_Componentes(); };
            Atualizar_Grid(string.Empty);
            myCarregado = true;
        }
        private void Atualizar_Grid(string sID_Selecao)
        {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Tipo_Produto_Atualizar");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            this.gridControl_Tipo_Produto.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];


            if (!string.IsNullOrWhiteSpace(sID_Selecao))
            {
                for (int i = 0; i < gridView_Tipo_Produto.RowCount; i++)
                {
                    if (gridView_Tipo_Produto.GetRowCellValue(i, "tipr_pkey").ToString().ToUpper() == sID_Selecao.ToUpper())
                    {
                        gridView_Tipo_Produto.FocusedRowHandle = i;
                        break;
                    }

                }
            }

            objConexao.Fechar();
            objConexao = null;
            Util.Trabalho.Descansar();
        }
        #region Criar_Ribbon
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {

            DevExpress.XtraBars.Ribbon.RibbonPageGroup obRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            obRibbonPageGroup_Principal.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Novo = Funcoes_RibbonControl.Criar_Botao(obRibbonPageGroup_Principal, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Novo16x, eIcones_ImageIndex_16_32.Novo16x, null, true, false);
            objBotao_Novo.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_ItemClick);
            DevExpress.XtraBars.BarButtonItem objBotao_Detalhar = Funcoes_RibbonControl.Criar_Botao(obRibbonPageGroup_Principal, "Detalhar", "barButtonItem_Detalhe", eIcones_ImageIndex_16_32.Untitled_1_016x, eIcones_ImageIndex_16_32.Untitled_1_016x, null, true, false);
            objBotao_Detalhar.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhar_ItemClick);
            DevExpress.XtraBars.BarButtonItem objBotao_Excluir = Funcoes_RibbonControl.Criar_Botao(obRibbonPageGroup_Principal, "Excluir", "barButtonItem_Excluir", eIcones_ImageIndex_16_32.Deletar16x, eIcones_ImageIndex_16_32.Deletar16x, null, true, false);
            objBotao_Excluir.ItemClick += new ItemClickEventHandler(ObjBotao_Excluir_ItemClick);
            DevExpress.XtraBars.Ribbon.RibbonPageGroup obRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            obRibbonPageGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(obRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar16x, eIcones_ImageIndex_16_32.Fechar16x, null, true, false);
            objBotao_Fechar.ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) => { ParentForm.Close(); };
        }
        #endregion

        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {


            if (gridView_Tipo_Produto.SelectedRowsCount <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", this);
                return;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do registro?") == DialogResult.No)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsTipo_Produto objTipo_Produto = new clsTipo_Produto(Util.Sessao.Sessao_Atual, objConexao);
            objTipo_Produto.ID = gridView_Tipo_Produto.GetFocusedRowCellValue("tipr_pkey").ToString();
            objTipo_Produto.Excluir();
            Util.Trabalho.Descansar();
            Atualizar_Grid(string.Empty);
            objConexao.Fechar();
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            frmTipo_Produto objRelatorio = new frmTipo_Produto();
            Util.Trabalho.Descansar();
            if (objRelatorio.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid(objRelatorio.ID);
            }
        }
        private void ObjBotao_Detalhar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Detalhar();
        }
        private void Detalhar()
        {
            if (gridView_Tipo_Produto.SelectedRowsCount <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", this);
                return;
            }

            Util.Trabalho.Iniciar(true);
            frmTipo_Produto objtela = new frmTipo_Produto();
            objtela.ID = gridView_Tipo_Produto.GetFocusedRowCellValue("tipr_pkey").ToString();
            objtela.Carregar();
            Util.Trabalho.Descansar();
            if (objtela.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid(objtela.ID);
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Tipo_Produto = new DevExpress.XtraGrid.GridControl();
            this.gridView_Tipo_Produto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Tipo_Produto = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipo_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipo_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Tipo_Produto)).BeginInit();
            this.panelControl_Tipo_Produto.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_Tipo_Produto
            // 
            this.gridControl_Tipo_Produto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Tipo_Produto.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Tipo_Produto.MainView = this.gridView_Tipo_Produto;
            this.gridControl_Tipo_Produto.Name = "gridControl_Tipo_Produto";
            this.gridControl_Tipo_Produto.Size = new System.Drawing.Size(879, 503);
            this.gridControl_Tipo_Produto.TabIndex = 1;
            this.gridControl_Tipo_Produto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Tipo_Produto});
            // 
            // gridView_Tipo_Produto
            // 
            this.gridView_Tipo_Produto.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Tipo_Produto.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Tipo_Produto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4});
            this.gridView_Tipo_Produto.GridControl = this.gridControl_Tipo_Produto;
            this.gridView_Tipo_Produto.Name = "gridView_Tipo_Produto";
            this.gridView_Tipo_Produto.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "tipr_code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 118;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "tipr_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "fact_Nome", "{0} Registros encontrados")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 1354;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Código Loja Virtual";
            this.gridColumn4.FieldName = "tipr_codigo_loja_virtual";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 150;
            // 
            // panelControl_Tipo_Produto
            // 
            this.panelControl_Tipo_Produto.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl_Tipo_Produto.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Tipo_Produto.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Tipo_Produto.Name = "panelControl_Tipo_Produto";
            this.panelControl_Tipo_Produto.Size = new System.Drawing.Size(879, 36);
            this.panelControl_Tipo_Produto.TabIndex = 2;
            // 
            // evranoOpcoesGridView_Principal
            // 
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(510, 2);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscManutencao_Tipo_Produto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Tipo_Produto);
            this.Controls.Add(this.panelControl_Tipo_Produto);
            this.Name = "uscManutencao_Tipo_Produto";
            this.Size = new System.Drawing.Size(879, 539);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipo_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipo_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Tipo_Produto)).EndInit();
            this.panelControl_Tipo_Produto.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

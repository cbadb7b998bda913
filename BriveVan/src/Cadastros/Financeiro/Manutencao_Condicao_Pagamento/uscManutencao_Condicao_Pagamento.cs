/*
 * Lists payment conditions in a DevExpress grid and lets the user create, open and delete them
 * from ribbon buttons. The host passes a ribbon page to Criar_Ribbon, which builds the buttons and
 * stores the ribbon; Gerenciar_Ribbon later finds buttons by name in that stored ribbon. The host
 * then calls Carregar, which configures the grid once and reloads rows from a stored procedure on
 * every call. Grid focus, selection and filter events all route to Gerenciar_Ribbon, which enables
 * Details and Delete only for a single selected key. Creating or editing happens in
 * frmCondicao_Pagamento, and the grid reloads when that dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;

using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Condicao_Pagamento
{
    /// <summary>
    /// Keeps the control out of the designer toolbox; it is built and placed from code.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Condicao_Pagamento : UserControl
    {
        #region ... Code Gerado Designers e Declarações...


        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Its DataSource is replaced on each Atualizar_Grid with the first table returned by the
        /// stored procedure.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Bound to gridView_Sintetico in Inicializar_Componentes, not in the designer.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Bound to tall_pkey and given no visible index. Its value is what the Details and Delete
        /// handlers read as the record ID.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        #endregion ... Code Gerado Designers e Declarações...
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Stays false until the first Carregar finishes, so grid setup and column generation run
        /// once per instance.
        /// </summary>
        private bool myCarregado = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wires grid events to the ribbon and details handlers.
        /// </summary>
        public uscManutencao_Condicao_Pagamento()
        {
            //  Inicialização dos Desenhos dos Controles.
            this.InitializeComponent();

            ((BaseView)gridView_Sintetico).DoubleClick += (s, ee) =>
            {
                // Passes null event args; the details handler never reads them.
                ObjBotao_Detalhar_ItemClick(s, null);
            };
            ((ColumnView)gridView_Sintetico).FocusedRowChanged += (s, e) =>
            {
                // Focus, selection and filter changes can all change which rows count as selected,
                // so each one recomputes the button states.
                Gerenciar_Ribbon();
            };
            ((ColumnView)gridView_Sintetico).SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            ((ColumnView)gridView_Sintetico).ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        #region ... CODE ...
        private void Inicializar_Componentes()
        {
            // Of its toolbar buttons, the panel shows only columns, export and print.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            ExtGridView.GridView_Atributos myGridViewAtributos = new ExtGridView.GridView_Atributos();
            myGridViewAtributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            myGridViewAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            myGridViewAtributos.Quebrar_Linha_Row = false;
            myGridViewAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            myGridViewAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            myGridViewAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            myGridViewAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            myGridViewAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            myGridViewAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            myGridViewAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            myGridViewAtributos.Exibir_Checkbox_Selecao = false;
            myGridViewAtributos.Exibir_Foco_Na_Selecao = true;
            myGridViewAtributos.Exibir_Painel_Busca = true;
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, myGridViewAtributos);
            // Adds the extension columns for the Condicao_Pagamento registry to the view; both
            // text arguments are empty.
            ExtGridView.CALTARIX_Gerar_Colunas_Extensao_Cadastral(this.gridView_Sintetico, ExtGridView.eExt.Condicao_Pagamento, "", "");
            // Sets the initial button states before any data is loaded.
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            // Set only after the load succeeds. If Atualizar_Grid throws, the next Carregar runs
            // setup again.
            myCarregado = true;
        }
        private void Atualizar_Grid()
        {
            // Busy state for the grid, matched by the Descansar call at the end of the method.
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure mySp = new CALTARIX.Stored_Procedure("sp_uscManutencao_Condicao_Pagamento_Atualizar_Grid");
            myConexao.Carregar_Stored_Procedure(mySp);
            // Columns bind to this table by FieldName, such as tall_pkey, tall_code and tall_desc.
            gridControl_Sintetico.DataSource = mySp.Retorno_DataSet.Tables[0];
            myConexao.Fechar();
            // New rows can change the selection, so button states are recomputed.
            Gerenciar_Ribbon();
            BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
        }
        private void Gerenciar_Ribbon()
        {
            try
            {
                // Collects the tall_pkey values of the selected rows. Example: with 1 row the
                // count is 1, so both buttons turn on; with 0 or 3 rows both turn off.
                List<string> myPKs = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "tall_pkey", false);
                ((BarItem)ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Detalhes", false)).Enabled = myPKs.Count == 1;
                ((BarItem)ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Excluir", false)).Enabled = myPKs.Count == 1;
            }
            catch
            {
                ((BarItem)ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Detalhes", false)).Enabled = false;
                ((BarItem)ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Excluir", false)).Enabled = false;
            }
        }


        // ***
        // *** RIBBON
        // ***
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Stored so Gerenciar_Ribbon can find buttons by name. Until this runs, the field is
            // null.
            myRibbonControl = objRibbonPage.Ribbon;
            RibbonPageGroup objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            BarButtonItem objBotao_Novo = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(objRibbonPageGroup_Principal, null, true, false);
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;
            BarButtonItem objBotao_Detalhe = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(objRibbonPageGroup_Principal, null, true, false);
            objBotao_Detalhe.ItemClick += ObjBotao_Detalhar_ItemClick;
            BarButtonItem objBotao_Excluir = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(objRibbonPageGroup_Principal, null, true, false);
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            BarButtonItem objBotao_Sair = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            // Closes whichever form hosts this control.
            objBotao_Sair.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Warns and stops when no row is selected, before asking for confirmation.
            if (!(gridView_Sintetico.SelectedRowsCount > 0))
            {
                Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", this);
                return;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do registro?") == DialogResult.No)
            {
                return;
            }
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsCondicao_Pagamento myObjeto;
            myObjeto = new BriveVan.Objetos.clsCondicao_Pagamento(Util.Sessao.Sessao_Atual, myConexao);
            // The ID comes from the focused row's hidden tall_pkey cell.
            myObjeto.ID = this.gridView_Sintetico.GetFocusedRowCellValue("tall_pkey").ToString();
            myObjeto.Excluir();
            Util.Trabalho.Descansar();
            // Reloads so the deleted row disappears; the delete connection is closed afterwards.
            this.Atualizar_Grid();
            myConexao.Fechar();
        }
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            // A form with no ID set opens as a new record.
            frmCondicao_Pagamento myForm = new frmCondicao_Pagamento();
            Util.Trabalho.Descansar();
            // The grid is reloaded only when the dialog returns OK; Cancel leaves it as it was.
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }
        private void ObjBotao_Detalhar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike Delete, returns silently. This path is also reached by double-clicking the
            // grid.
            if (!(gridView_Sintetico.SelectedRowsCount > 0)) return;
            Util.Trabalho.Iniciar(true);
            frmCondicao_Pagamento myForm = new frmCondicao_Pagamento();
            // The ID must be set before Carregar, so the form loads that record before it is
            // shown.
            myForm.ID = this.gridView_Sintetico.GetFocusedRowCellValue("tall_pkey").ToString();
            myForm.Carregar();
            Util.Trabalho.Descansar();
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }
        #endregion ... CODE ...

        #region ... Code Gerado ...
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-tracked components only during explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new Point(0, 36);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new Size(839, 470);
            gridControl_Sintetico.TabIndex = 1;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn7, gridColumn6, gridColumn4, gridColumn5 });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "Situação";
            gridColumn1.FieldName = "Situacao";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 80;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Código";
            gridColumn2.FieldName = "tall_code";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 80;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn3.Caption = "Nome";
            gridColumn3.FieldName = "tall_desc";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "tcpr_alia", "{0} Registros encontrados") });
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 300;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "Disponível Vendas";
            gridColumn7.FieldName = "tall_disponivel_vendas";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 3;
            gridColumn7.Width = 80;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "Disponível Compras";
            gridColumn6.FieldName = "tall_disponivel_compras";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 4;
            gridColumn6.Width = 80;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn4.Caption = "Observações";
            gridColumn4.FieldName = "tall_memo";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 5;
            gridColumn4.Width = 194;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "ID";
            gridColumn5.FieldName = "tall_pkey";
            gridColumn5.Name = "gridColumn5";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(evranoOpcoesGridView_Principal);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(839, 36);
            panelControl1.TabIndex = 2;
            // 
            // evranoOpcoesGridView_Principal
            // 
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Principal.Dock = DockStyle.Right;
            evranoOpcoesGridView_Principal.Location = new Point(669, 2);
            evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            evranoOpcoesGridView_Principal.Size = new Size(168, 32);
            evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscManutencao_Condicao_Pagamento
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl1);
            Name = "uscManutencao_Condicao_Pagamento";
            Size = new Size(839, 506);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion ... Code Gerado ...
    }
}

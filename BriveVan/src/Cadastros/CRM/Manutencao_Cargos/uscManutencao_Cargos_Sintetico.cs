/*
 * Lists the positions ("cargos") in a read-only grid filled from a stored procedure, and adds New,
 * Details, Delete and Close buttons to a host-supplied ribbon page. The host calls Criar_Ribbon
 * first, which stores the ribbon, and then Carregar, which sets up the grid once and reloads it on
 * every call. The New and Details buttons open frmCargo modally, and Delete removes the focused
 * row through clsCargo; after a change, each one reloads the grid. Grid focus, selection and
 * filter events all feed Gerenciar_Ribbon, which enables or disables the row-dependent buttons by
 * looking them up by name in the stored ribbon.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using CALTARIX;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.CRM.Manutencao_Cargos
{
    [ToolboxItem(false)]
    public class uscManutencao_Cargos_Sintetico : UserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon runs; Gerenciar_Ribbon is the only reader.
        /// </summary>
        private RibbonControl myRibbonControl;
        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn4;
        private GridColumn gridColumn3;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        /// <summary>
        /// Set after the first Carregar, so the grid options and UI attributes are applied once
        /// while the data is reloaded on every call.
        /// </summary>
        private bool myCarregado = false;
        private IContainer components = null;

        public uscManutencao_Cargos_Sintetico()
        {
            InitializeComponent();

            // Passes null event args; the details handler reads neither sender nor e, only the
            // focused row.
            this.gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes all re-evaluate whether Details and Delete
            // apply.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Sintetico.SelectionChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { this.Gerenciar_Ribbon(); };
        }

        private void Inicializar_Componentes()
        {
            // Binds the options bar to this view; of the toggles set below, only columns, export
            // and print are shown.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, myAtributos);
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Criar_Ribbon should run first; otherwise the button lookups in Gerenciar_Ribbon fail
        /// inside its empty catch and the button states go unchanged.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            this.Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Replaces the whole data source, then focuses the first row whose posi_pkey matches the
        /// given ID ignoring case. For example, "ab12" matches a stored "AB12". An empty or
        /// whitespace ID skips the search, and an ID that is not found leaves focus where the
        /// reload put it.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySP = new Stored_Procedure("sp_uscManutencao_Cargos_Sintetico_Atualizar_Grid");

            myConexao.Carregar_Stored_Procedure(mySP);

            // Only the first table of the result is bound, so its columns must carry the designer
            // FieldNames, from Situacao through posi_pkey.
            this.gridControl_Sintetico.DataSource = mySP.Retorno_DataSet.Tables[0];

            //Re-seleciona o item caso cadastrado/editado/Removido.
            if (string.IsNullOrWhiteSpace(sID_Item_Selecionado) == false)
            {
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(i, "posi_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            myConexao.Fechar();
            myConexao = null;

            // Runs last because both the rows and the focus may have changed.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Details and Delete are enabled only when the key list for posi_pkey has exactly one
        /// entry. Zero rows, or a selection yielding two keys, disables both. The empty catch
        /// absorbs lookup failures, such as grid events firing before Criar_Ribbon has stored a
        /// ribbon.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                List<string> myChaves = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("posi_pkey");

                // Habilitar ou desabilitar comandos relacionados a Item selecionado
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = myChaves.Count == 1;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = myChaves.Count == 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each call adds two new groups to the page and wires fresh click handlers, so it belongs
        /// once per page. The button names that Gerenciar_Ribbon searches for come from the
        /// CALTARIX_Criar_Botao_* helpers.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup myRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            myRibbonPageGroup_Principal.Tag = "##";

            var btnNovo = myRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
            btnNovo.ItemClick += ObjBotao_Novo_ItemClick;

            var btnDetalhes = myRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            btnDetalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            var btnExcluir = myRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir();
            btnExcluir.ItemClick += ObjBotao_Excluir_ItemClick;

            // Grupo: Fechar
            RibbonPageGroup myRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            myRibbonPageGroup_Fechar.Tag = "##";

            var btnFechar = myRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Closes the whole hosting form, not just this control.
            btnFechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }

        /// <summary>
        /// Returns without action when no row is focused (negative handle, as on an empty grid) or
        /// when the user answers No. Errors go to Processar_Erro instead of propagating.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == System.Windows.Forms.DialogResult.No)
                return;

            // Balanced by CALTARIX_Trabalho_Descansar in the finally block, so the pair also
            // completes when the deletion throws.
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            string sPosi_PKEY = this.gridView_Sintetico.GetFocusedRowCellValue("posi_pkey").ToString();

            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCargo myClass = new clsCargo(Util.Sessao.Sessao_Atual, myConexao);
                myClass.ID = sPosi_PKEY;
                myClass.Excluir();

                // No ID is passed, since the deleted row no longer exists to be refocused.
                this.Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // If the connection constructor threw, myConexao is still null here and there is
                // nothing to close.
                if (myConexao != null)
                    myConexao.Fechar();
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// The key is read before the dialog opens, and the grid is reloaded and that same key
        /// refocused only when the dialog returns OK.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            BriveVan.Util.Trabalho.Iniciar(true);

            string sID = this.gridView_Sintetico.GetFocusedRowCellValue("posi_pkey").ToString();

            frmCargo myFormulario = new frmCargo();
            myFormulario.ID = sID;
            // Data is loaded before ShowDialog; the Trabalho pair spans this load only, not the
            // time the dialog is open.
            myFormulario.Carregar();

            BriveVan.Util.Trabalho.Descansar();

            // Any result other than OK leaves the grid and its focus untouched.
            if (myFormulario.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

                //Re-carrega o grid selecionando o registro cadastrado/editado
                this.Atualizar_Grid(sID);

                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmCargo myFormulario = new frmCargo();

            // On OK the grid is reloaded without an ID, so this reload does not move focus to the
            // new record.
            if (myFormulario.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

                //Re-carrega o grid selecionando o registro cadastrado/editado
                this.Atualizar_Grid();

                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The options bar docks at the top and the grid fills the rest. gridColumn7 binds
        /// posi_pkey but is never made visible. Visible order follows VisibleIndex, so Descrição ES
        /// (3) appears before Descrição EN (4).
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "posi_code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "posi_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Situação";
            this.gridColumn4.FieldName = "Situacao";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição EN";
            this.gridColumn3.FieldName = "posi_desc_en";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 98;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Descrição ES";
            this.gridColumn5.FieldName = "posi_desc_es";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Observações";
            this.gridColumn6.FieldName = "posi_memo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "ID";
            this.gridColumn7.FieldName = "posi_pkey";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // uscManutencao_Cargos_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Cargos_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lists project statuses in a grid and handles add, open, delete and close through buttons that
 * this control places on its host's ribbon page. The host calls Criar_Ribbon to add the buttons
 * and Carregar to load. The first Carregar configures the grid and its options bar, and every call
 * reloads the rows from a stored procedure. Grid focus, selection and filter events keep Detalhes
 * and Excluir enabled only while exactly one key is selected. An OK result from the new or edit
 * dialog reloads the grid, and the colour column is painted from its stored Win32 value.
 */
namespace BriveVan.Cadastros.CRM.Manutencao_Status_Projeto
{
    using Trabalho = BriveVan.Util.Trabalho;
    using Mensagem = BriveVan.Util.Mensagem;
    using System.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using CALTARIX;
    using BriveVan.Objetos;
    using static BriveVan.Util;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Componentes;
    using static CALTARIX.Winforms.Util;
    using CALTARIX.Resources.Idiomas;
    using DevExpress.XtraBars;

    [ToolboxItem(false)]
    public class uscManutencao_Status_Projeto_Sintetico : UserControl
    {
        /// <summary>
        /// Set by Criar_Ribbon from the host page. Gerenciar_Ribbon looks up the Detalhes and
        /// Excluir buttons on it by name.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Stays false until the first Carregar completes its reload. It gates the one-time call to
        /// Inicializar_Componentes.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Status_Projeto_Sintetico()
        {
            InitializeComponent();

            // A double-click reuses the Detalhes handler, which never reads its null event args.
            gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Focus, selection and filter changes all re-evaluate which ribbon buttons are
            // enabled.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();

            gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;
        }

        /// <summary>
        /// Inicializar e/ou carregar os componentes deste controle
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Binds the options bar to this grid. Of the buttons set here, only columns, export
            // and print are shown.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos();
            Atributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            Atributos.Quebrar_Linha_Row = false;
            Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            Atributos.Exibir_Checkbox_Selecao = false;
            Atributos.Exibir_Foco_Na_Selecao = true;
            Atributos.Exibir_Painel_Busca = true;

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, Atributos);

            // Sets the initial enabled state of Detalhes and Excluir.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Tratamento de formatação (cor) na Grid.
        /// </summary>
        private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                // The colour value is read for every cell, but it is applied only to the colour
                // column itself. A null or DBNull cell gives 0, which leaves the default background.
                object oCor = gridView_Sintetico.GetRowCellValue(e.RowHandle, "stprj_cor_win32");
                int cor = (oCor == null || oCor == DBNull.Value) ? 0 : Convert.ToInt32(oCor);
                if (e.Column.FieldName == "stprj_cor_win32")
                {
                    // FromWin32 reads the integer as a Win32 COLORREF (0x00BBGGRR), so 255 gives
                    // red and 65280 gives green. A stored 0 (black) cannot be told apart from an
                    // empty cell, so it is left uncoloured.
                    if (cor > 0)
                        e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(cor);
                }
            }
            catch (Exception exception)
            {
                // Styling errors go to Erros.Processar_Erro instead of propagating out of the
                // grid's styling event.
                Erros.Processar_Erro(exception);
            }
        }

        /// <summary>
        /// Carregar o registro na tela do formulário que contem esse controle
        /// </summary>
        public void Carregar()
        {
            // Initialization runs on the first call only, and every call reloads the grid. The
            // flag is set after the reload, so an exception during the first load leaves it false.
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();
            myCarregado = true;
        }

        /// <summary>
        /// Atualizar o grid mantendo a seleção o item selecionado.
        /// </summary>
        private void Atualizar_Grid()
        {
            // Passes an empty ID, which skips the row search, so no row is explicitly focused
            // after the reload.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Atualizar o grid selecionando o item indicado.
        /// </summary>
        /// <param name="sID_Item_Selecionado">ID do item a ser selecionado ao atualizar o grid.</param>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Each refresh opens its own connection and runs the stored procedure. The first
            // result table is bound directly as the grid's data source.
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure SP = new Stored_Procedure("sp_uscManutencao_Status_Projeto_Sintetico_Atualizar_Grid");
            Conexao.Carregar_Stored_Procedure(SP);
            gridControl_Sintetico.DataSource = SP.Retorno_DataSet.Tables[0];

            
            // The match is case-insensitive because both sides go through ToUpper: an ID of "ab1"
            // focuses the row whose stprj_id is "AB1". The loop stops at the first match and
            // leaves focus unchanged if nothing matches.
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "stprj_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            Conexao.Fechar();
            Conexao = null;

            Gerenciar_Ribbon();
        }
        private void Gerenciar_Ribbon()
        {
            // ReSharper disable once EmptyGeneralCatchClause
            try
            {
                var chaveList = gridView_Sintetico.CALTARIX_Pegar_Chaves("stprj_id");

                // Both buttons are enabled only when exactly one stprj_id key is returned, so zero
                // or two keys disable them. Any exception here is discarded and the buttons keep
                // their previous state.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (chaveList.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (chaveList.Count == 1);
            }
            catch { }
        }

        /// <summary>
        /// Este método criar os botões da RibbonPage que terão relação com este controle.
        /// Exemplo: Você pode usar este método para criar o botão "Detalhe" na RibbonPage.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // The page's owning ribbon is kept so that Gerenciar_Ribbon can find the buttons
            // created below by name.
            myRibbonControl = objRibbonPage.Ribbon;

            // Novo, Detalhes and Excluir go in a Principal group, each wired to its handler in
            // this control.
            var tbarGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            tbarGroup_Principal.Tag = "##";

            var tbarButtonItem_Novo = tbarGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            tbarButtonItem_Novo.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_ItemClick);

            var tbarButtonItem_Detalhe = tbarGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            tbarButtonItem_Detalhe.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);

            var tbarButtonItem_Excluir = tbarGroup_Principal.CALTARIX_Criar_Botao_Excluir(null, true, false);
            tbarButtonItem_Excluir.ItemClick += new ItemClickEventHandler(ObjBotao_Excluir_ItemClick);

            // The Fechar group is built through Funcoes_RibbonControl.Criar_Grupo instead of the
            // extension used above. Its button closes the form that hosts this control.
            var tbar_Group_Fechar = Funcoes_RibbonControl.Criar_Grupo(
                objRibbonPage,
                "Fechar", "ribbonPageGroup_Fechar");
            tbar_Group_Fechar.Tag = "##";
            var tbarButtonItem_Fechar = tbar_Group_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            tbarButtonItem_Fechar.ItemClick += (e, s) => ParentForm.Close();
        }
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to delete.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // Only a No answer cancels; any other result goes ahead with the deletion.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            // The ID is read from the focused row before the connection opens. The record is
            // removed through clsStatus_Projeto.Excluir, then the grid reloads with no row to
            // refocus.
            string sID = gridView_Sintetico.GetFocusedRowCellValue("stprj_id").ToString();
            ConexaoSqlClient Conexao = null;
            try
            {
                Conexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsStatus_Projeto Item = new clsStatus_Projeto(Sessao.Sessao_Atual, Conexao);
                Item.ID = sID;
                Item.Excluir();
                Atualizar_Grid();
            }
            catch (Exception exception)
            {
                Erros.Processar_Erro(exception);
            }
            finally
            {
                // Closes the connection if it was opened, and ends the busy state on both success
                // and failure.
                if (Conexao != null)
                    Conexao.Fechar();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // The busy indicator covers loading the record into the dialog. It ends before
            // ShowDialog, so it is not left on while the user edits.
            Trabalho.Iniciar(true);
            string sID = gridView_Sintetico.GetFocusedRowCellValue("stprj_id").ToString();
            frmStatus_Projeto frm = new frmStatus_Projeto();
            frm.ID = sID;
            frm.Carregar();

            Trabalho.Descansar();
            // Only an OK result reloads the grid. The edited ID is passed so the same row is
            // focused again.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid(sID);
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A new dialog gets no ID. After OK the grid reloads without refocusing, since no new
            // ID is known here.
            frmStatus_Projeto frm = new frmStatus_Projeto();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        #region Component Designer generated code

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The grid, panel and options bar are
            // child controls, which the base UserControl disposes along with itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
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
            this.gridColumn1.FieldName = "stprj_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 99;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "stprj_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 1104;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Cor";
            this.gridColumn3.FieldName = "stprj_cor_win32";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // uscManutencao_Status_Projeto_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Status_Projeto_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

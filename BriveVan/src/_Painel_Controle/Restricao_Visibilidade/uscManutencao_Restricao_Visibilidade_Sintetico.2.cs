/*
 * A WinForms user control that lists visibility restriction rules in a DevExpress grid and lets
 * the user add, open or delete a rule from ribbon buttons. Carregar sets up the grid once and then
 * reloads it. Criar_Ribbon stores the ribbon and wires the buttons, and Gerenciar_Ribbon turns
 * Details and Delete on or off whenever focus, selection or filter changes. Each reload runs a
 * stored procedure on a worker thread, uses the grid's progress panel as a busy flag, and then
 * focuses the same revi_id again. Delete runs inside a transaction, and the editing dialogs
 * trigger a reload that targets the edited id when they close with OK.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Winforms.Utilitarios;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;

namespace BriveVan._Painel_Controle.Restricao_Visibilidade
{
    [ToolboxItem(false)]
    public class uscManutencao_Restricao_Visibilidade_Sintetico : UserControl
    {
        /// <summary>
        /// The busy state is the progress panel itself, so one property both shows feedback and
        /// blocks a reload from starting while another is running.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Regra;
        private GridColumn gridColumn_Valores;
        private GridColumn gridColumn_Grupo;
        private GridColumn gridColumn_Para_Quem;
        private GridColumn gridColumn_Usuarios_Atingidos;
        private GridColumn gridColumn_Ativo;
        private GridColumn gridColumn_ID;
        /// <summary>
        /// Set after the first Carregar so the grid options are applied only once; later calls only
        /// reload the data.
        /// </summary>
        private bool myCarregado = false;
        private System.ComponentModel.IContainer components = null;
        public uscManutencao_Restricao_Visibilidade_Sintetico()
        {
            InitializeComponent();
            // devido ao Comportamentos do Grid, esse DoubleClick tem que estar aqui
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes can all change how many keys are selected, so
            // each one re-evaluates the ribbon buttons.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Links the options toolbar to the grid and applies the read-only look with search panel,
        /// grouping and footer; Carregar calls it before the first load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
            Gerenciar_Ribbon();
        }

        ///  CARREGAR
        public void Carregar()
        {
            // Runs setup only on the first call, so calling Carregar again does not re-apply the
            // options.
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // int.MinValue means no target id, and Atualizar_Grid(int) then falls back to the row
            // focused before the reload.
            this.Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// async void, so callers never wait for it. If a load is already running the request is
        /// dropped, not queued. After the await, WinForms resumes on the UI thread, so it is safe
        /// to touch the grid there.
        /// </summary>
        private async void Atualizar_Grid(int iID_Item_Selecionado)
        {
            if (CALTARIX_Trabalhando)
                return;
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Restricao_Visibilidade_Sintetico_Atualizar_Grid");
            CALTARIX_Trabalhando = true;
            try
            {
                // Carregar_Stored_Procedure reports failure by returning the exception instead of
                // throwing, so errors arrive in the else branch below.
                Exception eX = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));
                if (eX == null)
                {
                    // The focused id is read before the data source is replaced, so it refers to
                    // the row the user had. Example: rule 42 is focused, and after the reload the
                    // loop finds revi_id 42 at handle 7 and focuses it. If no row matches, for
                    // example because the rule was deleted, focus is left alone.
                    if (iID_Item_Selecionado == int.MinValue)
                        iID_Item_Selecionado = ID_Focado();
                    // carrega 
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                    // reposiciona 
                    if (iID_Item_Selecionado != int.MinValue)
                    {
                        // Row handles from 0 to RowCount-1 are the data rows the view currently
                        // shows, so a row hidden by a filter is not found.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            if (Convert.ToInt32(gridView_Sintetico.GetRowCellValue(i, "revi_id")) == iID_Item_Selecionado)
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    Util.Erros.Processar_Erro(eX);
                }
            }
            catch (Exception eX)
            {
                Util.Erros.Processar_Erro(eX);
            }
            finally
            {
                // Runs on success and on error, so the buttons are refreshed and the busy flag is
                // always cleared.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }
        /// <summary>
        /// Runs on the worker thread with its own connection and fills objSP.Retorno_DataSet. The
        /// connection is closed only if it ended up open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objCon = null;
            try
            {
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objCon.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception eX)
            {
                return eX;
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }
        /// <summary>
        /// Returns int.MinValue when no data row is focused (a negative handle, such as a group
        /// row) or when revi_id is null or DBNull. Callers treat that value as nothing to act on.
        /// </summary>
        private int ID_Focado()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return int.MinValue;
            object oValor = gridView_Sintetico.GetFocusedRowCellValue("revi_id");
            if (oValor == null || oValor == DBNull.Value)
                return int.MinValue;
            return Convert.ToInt32(oValor);
        }

        ///  RIBBON
        private void Gerenciar_Ribbon()
        {
            // The ribbon does not exist until Criar_Ribbon runs, so calls made before then do
            // nothing.
            if (myRibbonControl == null) return;
            try
            {
                // regra selecionada?
                List<string> lLista_Registros_Selecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("revi_id");
                // Details and Delete need exactly one selected key. Zero keys, or several, disable
                // both buttons.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled =
                    (lLista_Registros_Selecionados.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled =
                    (lLista_Registros_Selecionados.Count == 1);
            }
            catch
            {
                // o acesso pelo Designer não possui essas propriedades 
            }
        }

        /// <summary>
        /// Stores the ribbon so Gerenciar_Ribbon can look buttons up by name; the names used there
        /// must match those the CALTARIX_Criar_Botao_* helpers assign.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            // RibbonPageGroup 
            RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            // BarButtonItem 
            BarButtonItem objBarButtonItem_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
            objBarButtonItem_Novo.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_ItemClick);
            // BarButtonItem 
            BarButtonItem objBarButtonItem_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            objBarButtonItem_Detalhes.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);
            // BarButtonItem 
            BarButtonItem objBarButtonItem_Excluir = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir();
            objBarButtonItem_Excluir.ItemClick += new ItemClickEventHandler(ObjBotao_Excluir_ItemClick);
            // RibbonPageGroup 
            RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            // BarButtonItem 
            BarButtonItem objBarButtonItem_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // Fechar closes the form that hosts this control, not only the control.
            objBarButtonItem_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };
            // Sets the starting Enabled state of the new buttons from the current selection.
            Gerenciar_Ribbon();
        }

        ///  BOTÕES 
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Acts on the focused row, which is the same row the exactly-one-selected rule refers
            // to.
            int iID = ID_Focado();
            if (iID == int.MinValue)
                return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                return;
            ConexaoSqlClient objCon = null;
            bool bTransacao_Iniciada = false;
            try
            {
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objCon.Transacao_Begin();
                // The flag records whether a rollback is still owed. It is cleared after the
                // commit so the catch never rolls back work that is already committed.
                bTransacao_Iniciada = true;

                clsRestricao_Visibilidade objRegra = new clsRestricao_Visibilidade(Util.Sessao.Sessao_Atual, objCon);
                objRegra.ID = iID;
                objRegra.Excluir(new clsCALTARIX_Evento_Params_Simples(this.Name, ""));

                objCon.Transacao_Commit(false);
                bTransacao_Iniciada = false;
                // Called without an id, so the reload tries to focus the deleted row's id again,
                // finds nothing and leaves focus where the grid puts it.
                Atualizar_Grid();
            }
            catch (Exception eX)
            {
                if (bTransacao_Iniciada) objCon.Transacao_Rollback();
                Util.Erros.Processar_Erro(eX);
            }
            finally
            {
                // Closes the connection on both success and failure.
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iID = ID_Focado();
            if (iID == int.MinValue)
                return;
            // Per the message below, Carregar returning false means the rule no longer exists, so
            // the grid is reloaded to drop the row.
            frmRestricao_Visibilidade frm = new frmRestricao_Visibilidade { ID = iID };
            try
            {
                Util.Trabalho.Iniciar(true);
                if (frm.Carregar() == false)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("A regra não existe mais: foi excluída por outro usuário.");
                    Atualizar_Grid();
                    return;
                }
            }
            catch (Exception eX)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(eX);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            // The dialog opens only after the busy indicator is cleared. OK reloads the grid and
            // focuses the edited rule by its id.
            if (frm.ShowDialog() == DialogResult.OK)
                this.Atualizar_Grid(iID);
        }

        /// <summary>
        /// Opens the form with no ID for a new rule. After OK, the reload focuses the row whose
        /// revi_id equals frm.ID.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmRestricao_Visibilidade frm = new frmRestricao_Visibilidade();
            try
            {
                Util.Trabalho.Iniciar(true);
                frm.Carregar();
            }
            catch (Exception eX)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(eX);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
            if (frm.ShowDialog() == DialogResult.OK)
                this.Atualizar_Grid(frm.ID);
        }

        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid is added before the options panel, so WinForms docks the
        /// panel at the top first and the grid fills the rest. The revi_id column is never made
        /// visible but stays in the view, so key and cell lookups by revi_id still work.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl_Opcoes_Grid = new PanelControl();
            caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            gridControl_Sintetico = new GridControl();
            gridView_Sintetico = new GridView();
            gridColumn_Descricao = new GridColumn();
            gridColumn_Regra = new GridColumn();
            gridColumn_Valores = new GridColumn();
            gridColumn_Grupo = new GridColumn();
            gridColumn_Para_Quem = new GridColumn();
            gridColumn_Usuarios_Atingidos = new GridColumn();
            gridColumn_Ativo = new GridColumn();
            gridColumn_ID = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();
            //
            // panelControl_Opcoes_Grid
            //
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            //
            // caltarixOpcoesGridView_Principal
            //
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            //
            // gridControl_Sintetico
            //
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new BaseView[] { gridView_Sintetico });
            //
            // gridView_Sintetico
            //
            gridView_Sintetico.Columns.AddRange(new GridColumn[] { gridColumn_Descricao, gridColumn_Regra, gridColumn_Valores, gridColumn_Grupo, gridColumn_Para_Quem, gridColumn_Usuarios_Atingidos, gridColumn_Ativo, gridColumn_ID });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            //
            // gridColumn_Descricao
            //
            gridColumn_Descricao.Caption = "Descrição";
            gridColumn_Descricao.FieldName = "revi_descricao";
            gridColumn_Descricao.Name = "gridColumn_Descricao";
            gridColumn_Descricao.Visible = true;
            gridColumn_Descricao.VisibleIndex = 0;
            gridColumn_Descricao.Width = 200;
            //
            // gridColumn_Regra
            //
            gridColumn_Regra.Caption = "O que a regra faz";
            gridColumn_Regra.FieldName = "Regra";
            gridColumn_Regra.Name = "gridColumn_Regra";
            gridColumn_Regra.Visible = true;
            gridColumn_Regra.VisibleIndex = 1;
            gridColumn_Regra.Width = 230;
            //
            // gridColumn_Valores
            //
            gridColumn_Valores.Caption = "Itens";
            gridColumn_Valores.FieldName = "Valores";
            gridColumn_Valores.Name = "gridColumn_Valores";
            gridColumn_Valores.Visible = true;
            gridColumn_Valores.VisibleIndex = 2;
            gridColumn_Valores.Width = 260;
            //
            // gridColumn_Grupo
            //
            gridColumn_Grupo.Caption = "Grupo";
            gridColumn_Grupo.FieldName = "Grupo";
            gridColumn_Grupo.Name = "gridColumn_Grupo";
            gridColumn_Grupo.Visible = true;
            gridColumn_Grupo.VisibleIndex = 3;
            gridColumn_Grupo.Width = 180;
            //
            // gridColumn_Para_Quem
            //
            gridColumn_Para_Quem.Caption = "Vale para";
            gridColumn_Para_Quem.FieldName = "Para_Quem";
            gridColumn_Para_Quem.Name = "gridColumn_Para_Quem";
            gridColumn_Para_Quem.OptionsColumn.FixedWidth = true;
            gridColumn_Para_Quem.Visible = true;
            gridColumn_Para_Quem.VisibleIndex = 4;
            gridColumn_Para_Quem.Width = 160;
            //
            // gridColumn_Usuarios_Atingidos
            //
            gridColumn_Usuarios_Atingidos.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Usuarios_Atingidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Usuarios_Atingidos.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Usuarios_Atingidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Usuarios_Atingidos.Caption = "Usuários atingidos";
            gridColumn_Usuarios_Atingidos.FieldName = "Usuarios_Atingidos";
            gridColumn_Usuarios_Atingidos.Name = "gridColumn_Usuarios_Atingidos";
            gridColumn_Usuarios_Atingidos.OptionsColumn.FixedWidth = true;
            gridColumn_Usuarios_Atingidos.Visible = true;
            gridColumn_Usuarios_Atingidos.VisibleIndex = 5;
            gridColumn_Usuarios_Atingidos.Width = 80;
            //
            // gridColumn_Ativo
            //
            gridColumn_Ativo.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Ativo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ativo.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Ativo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ativo.Caption = "Ativa";
            gridColumn_Ativo.FieldName = "revi_ativo";
            gridColumn_Ativo.Name = "gridColumn_Ativo";
            gridColumn_Ativo.OptionsColumn.FixedWidth = true;
            gridColumn_Ativo.Visible = true;
            gridColumn_Ativo.VisibleIndex = 6;
            gridColumn_Ativo.Width = 50;
            //
            // gridColumn_ID
            //
            gridColumn_ID.Caption = "ID";
            gridColumn_ID.FieldName = "revi_id";
            gridColumn_ID.Name = "gridColumn_ID";
            //
            // uscManutencao_Restricao_Visibilidade_Sintetico
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_Restricao_Visibilidade_Sintetico";
            Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }
    }
}

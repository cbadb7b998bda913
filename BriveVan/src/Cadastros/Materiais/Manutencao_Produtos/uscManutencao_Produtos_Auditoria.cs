/*
 * Shows audit groups, the products whose audit was revoked in the focused group, and the event log
 * of the focused product, and lets the user mark selected products as audited from a ribbon
 * button. Data moves down a chain of grids: focusing a group reloads the products grid, and
 * focusing a product reloads the event log. Product focus and selection changes also re-enable
 * ribbon buttons. The host must call Criar_Ribbon to hand over its ribbon before the buttons can
 * be managed, and Carregar to fill the groups grid. Each reload opens a connection, binds the
 * first table of the result to one grid and closes the connection, wrapped in
 * Util.Trabalho.Iniciar/Descansar.
 */
#region [ USING ]
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;
#endregion

namespace BriveVan.Cadastros.Materiais.Manutencao_Produtos
{
    public partial class uscManutencao_Produtos_Auditoria : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon runs. Until then, Gerenciar_Ribbon fails inside its empty
        /// catch and the ribbon buttons are left as they are.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        private const string cntTitulo_Grid_Produtos_Vazio = "Produtos com Auditoria Revogada";
        /// <summary>
        /// The {0} placeholders here and in the participants caption are filled with the grapr_nome
        /// of the focused group row in Atualizar_Grid_Produtos.
        /// </summary>
        private const string cntTitulo_Grid_Produtos_Preenchido = "Produtos com Auditoria Revogada no grupo {0}";
        private const string cntTitulo_Grid_Participantes_Vazio = "Participantes";
        private const string cntTitulo_Grid_Participantes_Preenchido = "Participantes de {0}";
        /// <summary>
        /// Becomes true after the first Carregar, so that call re-applies the grid settings and
        /// later calls only reload the groups.
        /// </summary>
        private bool myCarregado = false;

        #region [ Construtor / Dispose ]
        /// <summary>
        /// Handlers are attached after InitializeComponent because the grids and the button only
        /// exist once it has run.
        /// </summary>
        public uscManutencao_Produtos_Auditoria()
        {
            InitializeComponent();

            // A group focus change reloads the products. When no group is focused, the products
            // and events grids are cleared instead.
            gridView_Grupos.FocusedRowChanged += delegate (object s, FocusedRowChangedEventArgs e)
            {
                Atualizar_Grid_Produtos();
            };

            gridView_Produtos.FocusedRowChanged += GridView_Produtos_FocusedRowChanged;
            // Checkbox selection on the products grid changes how many keys Gerenciar_Ribbon
            // counts, so the buttons are re-evaluated here as well as on focus change.
            gridView_Produtos.SelectionChanged += delegate (object s, DevExpress.Data.SelectionChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };

            simpleButton_Detalhar_Evento.Click += SimpleButton_Detalhar_Evento_Click;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Opens the detail form for the focused event. The busy indicator is stopped before
        /// ShowDialog so it does not stay on while the modal form is open. The form is disposed
        /// once the dialog closes.
        /// </summary>
        private void SimpleButton_Detalhar_Evento_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            // In that case cpdev_id cannot be read.
            if (gridView_Eventos.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            var frm = new BriveVan._Painel_Controle.Eventos.frmPainel_Eventos_Detalhe();
            frm.ID = gridView_Eventos.GetFocusedRowCellValue("cpdev_id").ToString();
            frm.Carregar();

            Util.Trabalho.Descansar();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Product focus drives both the ribbon state and the event log shown below the products.
        /// </summary>
        private void GridView_Produtos_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            Gerenciar_Ribbon();
            Atualizar_Grid_Log_Eventos();
        }

        /// <summary>
        /// Applies three attribute sets. Groups and participants share a read-only set without auto
        /// filter or search. Products add auto filter, selection checkboxes and the search panel,
        /// which feed the multi-key auditing. Events add the footer and group panel.
        /// </summary>
        private void Inicializar_Componentes()
        {
            simpleButton_Detalhar_Evento.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Detalhar, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);

            Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objAtributos.Editavel = DefaultBoolean.False;
            objAtributos.Quebrar_Linha_Header = DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Row = false;
            objAtributos.Exibir_Auto_Filtro = DefaultBoolean.False;
            objAtributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            objAtributos.Exibir_Rodape = DefaultBoolean.False;
            objAtributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            objAtributos.Exibir_Checkbox_Selecao = false;
            objAtributos.Exibir_Foco_Na_Selecao = true;
            objAtributos.Exibir_Painel_Busca = false; // Search Panel
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Grupos, objAtributos);
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Participantes, objAtributos);

            objAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objAtributos.Editavel = DefaultBoolean.False;
            objAtributos.Quebrar_Linha_Header = DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Row = false;
            objAtributos.Exibir_Auto_Filtro = DefaultBoolean.True;
            objAtributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Horizontais = DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            objAtributos.Exibir_Rodape = DefaultBoolean.False;
            objAtributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            objAtributos.Exibir_Checkbox_Selecao = true;
            objAtributos.Exibir_Foco_Na_Selecao = true;
            objAtributos.Exibir_Painel_Busca = true;
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Produtos, objAtributos);

            objAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();
            objAtributos.Editavel = DefaultBoolean.False;
            objAtributos.Quebrar_Linha_Header = DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Row = false;
            objAtributos.Exibir_Auto_Filtro = DefaultBoolean.True;
            objAtributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Horizontais = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Verticais = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Zebradas = DefaultBoolean.True;
            objAtributos.Exibir_Rodape = DefaultBoolean.True;
            objAtributos.Exibir_Painel_Agrupamento = DefaultBoolean.True;
            objAtributos.Exibir_Checkbox_Selecao = false;
            objAtributos.Exibir_Foco_Na_Selecao = true;
            objAtributos.Exibir_Painel_Busca = false;
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Eventos, objAtributos);

            // Replaces the designer caption, which still has an unfilled {0}, with the empty-state
            // text until a group is focused.
            gridView_Produtos.ViewCaption = cntTitulo_Grid_Produtos_Vazio;
            gridView_Participantes.ViewCaption = cntTitulo_Grid_Participantes_Vazio;

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Call after construction to fill the groups grid. Later calls refresh the groups without
        /// re-applying the grid attributes.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid_Grupos_Auditores();
            myCarregado = true;
        }
        #endregion

        #region [ Atualização dos Grids ]
        /// <summary>
        /// Reloads the products for the focused group. The grapr_id cell value is passed as text
        /// but declared as Int for the stored procedure.
        /// </summary>
        private void Atualizar_Grid_Produtos()
        {
            // No focused group (empty or unloaded groups grid): reset both captions and unbind
            // products and events so no stale rows from an earlier group remain.
            if (gridView_Grupos.FocusedRowHandle < 0)
            {
                gridView_Produtos.ViewCaption = cntTitulo_Grid_Produtos_Vazio;
                gridView_Participantes.ViewCaption = cntTitulo_Grid_Participantes_Vazio;
                gridControl_Produtos.DataSource = null;
                gridControl_Eventos.DataSource = null;
            }
            else
            {
                // The group name is read once per caption. A null cell here would throw on
                // ToString.
                gridView_Produtos.ViewCaption = string.Format(cntTitulo_Grid_Produtos_Preenchido, gridView_Grupos.GetFocusedRowCellValue("grapr_nome").ToString());
                gridView_Participantes.ViewCaption = string.Format(cntTitulo_Grid_Participantes_Preenchido, gridView_Grupos.GetFocusedRowCellValue("grapr_nome").ToString());

                Util.Trabalho.Iniciar(true);

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objStored = new Stored_Procedure("sp_uscManutencao_Produtos_Auditoria_Atualizar_Grid_Produtos");
                objStored.Adicionar_Parametro("@praud_grapr_id", SqlDbType.Int, gridView_Grupos.GetFocusedRowCellValue("grapr_id").ToString());
                objConexao.Carregar_Stored_Procedure(objStored);
                // Only the first result table is bound. Any further tables the procedure returns
                // are ignored.
                gridControl_Produtos.DataSource = objStored.Retorno_DataSet.Tables[0];
                objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Loads every audit group through clsGrupo_Auditoria_Produto.Carregar_Todos on a fresh
        /// connection. The first table is bound to the groups grid.
        /// </summary>
        private void Atualizar_Grid_Grupos_Auditores()
        {
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet objTabela = clsGrupo_Auditoria_Produto.Carregar_Todos(objConexao);
            gridControl_Grupos.DataSource = objTabela.Tables[0];
            objConexao.Fechar();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Shows the event log of the focused product, or clears it when no product is focused.
        /// </summary>
        private void Atualizar_Grid_Log_Eventos()
        {
            if (gridView_Produtos.FocusedRowHandle < 0)
            {
                gridControl_Eventos.DataSource = null;
            }
            else
            {
                Util.Trabalho.Iniciar(true);

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objStored = new Stored_Procedure("sp_uscManutencao_Produtos_Auditoria_Atualizar_Grid_Log_Eventos");
                // prod_pkey goes to the procedure as Char, taken from the focused row, not from
                // the checked rows.
                objStored.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, gridView_Produtos.GetFocusedRowCellValue("prod_pkey").ToString());
                objConexao.Carregar_Stored_Procedure(objStored);
                gridControl_Eventos.DataSource = objStored.Retorno_DataSet.Tables[0];
                objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }
        #endregion

        #region [ Ribbon ]
        /// <summary>
        /// Enables Detalhes only when exactly one product key is picked and Auditar when at least
        /// one is. For example, three checked rows leave Detalhes off and Auditar on, and zero rows
        /// turn both off. The empty catch absorbs any failure, such as a null ribbon or a button
        /// missing by name.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                var objChaves = BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Produtos, "prod_pkey");
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = objChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Auditar").Enabled = objChaves.Count > 0;
            }
            catch { }
        }

        /// <summary>
        /// Builds the ribbon groups and buttons on the given page and keeps its ribbon so
        /// Gerenciar_Ribbon can find the buttons by the names given here. Those names must stay in
        /// step with the lookups there.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Detalhes = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Detalhes", "barButtonItem_Detalhes", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar);
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            // This group is created with the caption "Principal", the same caption as the first
            // group, under a different name.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Auditoria = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Auditoria");
            objRibbonPageGroup_Auditoria.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Auditar = objRibbonPageGroup_Auditoria.CALTARIX_Criar_Botao(
                "Auditar",
                "barButtonItem_Auditar",
                CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_flag_1,
                null);
            objBotao_Auditar.ItemClick += ObjBotao_Auditar_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar",
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
            // Closing goes through ParentForm, so the control must be hosted on a form when this
            // button is clicked.
            objBotao_Fechar.ItemClick += delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s)
            {
                this.ParentForm.Close();
            };
        }

        /// <summary>
        /// Audits every selected product in the focused group. It stops silently without a focused
        /// group or without selected keys, and stops on a No answer to the confirmation.
        /// </summary>
        private void ObjBotao_Auditar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Grupos.FocusedRowHandle < 0) return;

            var objProd_Pkeys = Componentes.Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Produtos, "prod_pkey");
            if (objProd_Pkeys.Count == 0) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma auditoria dos itens selecionados?") == System.Windows.Forms.DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The group object is bound to the current session and the connection. Its ID must be
            // set before the authorization check, which is made per group for the logged-in user.
            clsGrupo_Auditoria_Produto objAuditoria_Grupo = new clsGrupo_Auditoria_Produto(Util.Sessao.Sessao_Atual, objConexao);
            objAuditoria_Grupo.ID = gridView_Grupos.GetFocusedRowCellValue("grapr_id").ToString();
            if (!objAuditoria_Grupo.Eh_Usuario_Autorizado(Util.Sessao.Sessao_Atual.Usuario))
            {
                // On denial, the busy indicator is stopped before the warning is shown so it is
                // not left running behind the message box. The connection is still closed.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Acesso Negado. Seu usuário não está habilitado para auditar o grupo selecionado.");
                objConexao.Fechar();
            }
            else
            {
                // All products are audited inside one transaction on the same connection the group
                // object holds, then committed together. Commit is called with false.
                objConexao.Transacao_Begin();
                foreach (var objProd_Pkey in objProd_Pkeys)
                {
                    objAuditoria_Grupo.Auditar(new clsProduto(null) { Pkey = objProd_Pkey });
                }
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();
                // Reloads the products of the same group so the grid reflects what the stored
                // procedure now returns after auditing.
                Atualizar_Grid_Produtos();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Opens the product form for the focused row only, even when several rows are checked.
        /// This is why Gerenciar_Ribbon enables this button for exactly one key. The dialog is
        /// shown after the busy indicator is stopped.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Produtos.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);

            var frm = new BriveVan.Cadastros.Produto.frmCad_Produto();
            frm.Carregar(gridView_Produtos.GetFocusedRowCellValue("prod_pkey").ToString(), BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);

            Util.Trabalho.Descansar();
            frm.ShowDialog();
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            var frm = new BriveVan.Cadastros.Produto.frmCad_Produto();
            frm.Novo();

            Util.Trabalho.Descansar();
            frm.ShowDialog();
        }
        #endregion
    }
}

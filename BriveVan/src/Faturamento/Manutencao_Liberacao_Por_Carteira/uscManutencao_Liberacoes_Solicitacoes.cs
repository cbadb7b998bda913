// Written from its caller: frmManutencao_Liberacoes shows it as "Listagem de Solicitações para Faturamento" (new,
// Criar_Ribbon(page), Gerenciar_Ribbon, Carregar). Its closest sibling is the invoicing screen's request list
// (Manutencao_Faturamento/uscManutencao_Faturamento_Solicitacoes), which also invoices and so needs that screen as its
// owner; this one lists the release requests from the procedure named after it
// (sp_uscManutencao_Liberacoes_Solicitacoes_Atualizar_Grid, no parameters, keyed by solbp_id, with the sibling's
// columns) and offers the sibling's request actions: the request's details (frmSolicitacao_Liberacao), its cancellation
// back to Pendente with a justification (clsPedido_Venda_Solicitacao_Liberacao.Alterar_Situacaoo) and the order's details.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Faturamento.Manutencao_Faturamento;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira
{
    /// <summary>
    /// The list has no filters and every Carregar reloads it. There is no checkbox selection and
    /// only FocusedRowChanged refreshes the buttons, so every action works on the single focused
    /// request.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Liberacoes_Solicitacoes : UserControl
    {
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Sintetico = new GridView();
        /// <summary>
        /// The ribbon of the page given to Criar_Ribbon; while it is null, Gerenciar_Ribbon does
        /// nothing.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Guards only the grid setup; the reload in Carregar runs on every call.
        /// </summary>
        private bool myCarregado;

        public uscManutencao_Liberacoes_Solicitacoes()
        {
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            // Each entry is caption, field name and display format; a null format leaves the
            // default display. The field names must match the column names the procedure returns.
            foreach (string[] objColuna in new[]
            {
                new[] { "Solicitação", "solbp_id", null }, new[] { "Pedido", "Pedido", null }, new[] { "Série", "Série", null },
                new[] { "Cliente", "Cliente", null }, new[] { "UF", "UF", null }, new[] { "Total", "Total", "{0:C2}" },
            })
            {
                // VisibleIndex is the column count before the add, so columns show in array order.
                GridColumn objGridColumn = new GridColumn { Caption = objColuna[0], FieldName = objColuna[1], Name = "gridColumn_" + objColuna[1], Visible = true, VisibleIndex = gridView_Sintetico.Columns.Count };
                if (objColuna[2] != null) objGridColumn.DisplayFormat.FormatString = objColuna[2];
                gridView_Sintetico.Columns.Add(objGridColumn);
            }
            // The grid is the only control and fills the whole panel.
            Controls.Add(gridControl_Sintetico);
            // Double-click opens the same request details as the ribbon's Detalhes button.
            gridView_Sintetico.DoubleClick += (s, e) => Detalhes();
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
        }

        /// <summary>The first call also sets the grid up; every call reloads the list.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Painel_Busca = true,
                });
                myCarregado = true;
            }
            // Runs on every call, including the first, so opening this panel again refreshes the
            // list.
            Atualizar_Grid();
        }

        private void Atualizar_Grid()
        {
            // The focused request's solbp_id is kept so the same request can be refocused once the
            // new rows are bound.
            string sID_Item_Selecionado = gridView_Sintetico.FocusedRowHandle >= 0 ? Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("solbp_id")) : string.Empty;
            ConexaoSqlClient objConexao = null;
            Util.Trabalho.Iniciar(true);
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The procedure takes no parameters, so each refresh returns the complete list.
                Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Liberacoes_Solicitacoes_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objSP);
                // Only the first result table is bound, and it replaces the previous rows.
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                // With no remembered id the loop never runs. Otherwise focus moves to the first
                // row with an equal solbp_id, ignoring case; a request that has left the list
                // leaves focus where the grid put it.
                for (int i = 0; i < gridView_Sintetico.RowCount && sID_Item_Selecionado.Length > 0; i++)
                {
                    if (string.Equals(Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "solbp_id")), sID_Item_Selecionado, StringComparison.OrdinalIgnoreCase))
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it was created and reached Open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
                // Runs after a failure too, so the buttons match whatever rows remain.
                Gerenciar_Ribbon();
            }
        }

        /// <summary>Every request action wants a focused row.</summary>
        public void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            foreach (string sBotao in new[] { "barButtonItem_Cancelar", "barButtonItem_Detalhes", "barButtonItem_Detalhes_PV" })
            {
                BarButtonItem objBotao = myRibbonControl.CALTARIX_FindBarButtonItemByName(sBotao, false);
                // The buttons are enabled exactly when a data row has focus; a button missing from
                // the ribbon is skipped.
                if (objBotao != null) objBotao.Enabled = gridView_Sintetico.FocusedRowHandle >= 0;
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored before the buttons are created so Gerenciar_Ribbon can find them by name.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            // The name barButtonItem_Cancelar must stay in step with the list in Gerenciar_Ribbon.
            objGrupo.CALTARIX_Criar_Botao("Cancelar Liberação", "barButtonItem_Cancelar", CALTARIX.Resources.Icones_16.Cancelar, CALTARIX.Resources.Icones_32.Cancelar).ItemClick += (s, e) => Cancelar_Liberacao();

            RibbonPageGroup objGrupo_Informacoes = objRibbonPage.CALTARIX_Criar_Grupo("Informações", "ribbonPageGroup_Informacoes");
            objGrupo_Informacoes.Tag = "##";
            objGrupo_Informacoes.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => Detalhes();
            // A second button from the same factory gets its own caption and name here.
            // Gerenciar_Ribbon looks it up as barButtonItem_Detalhes_PV.
            BarButtonItem objBotao_Detalhes_PV = objGrupo_Informacoes.CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhes_PV.Caption = "Detalhes do Pedido";
            objBotao_Detalhes_PV.Name = "barButtonItem_Detalhes_PV";
            objBotao_Detalhes_PV.ItemClick += (s, e) => Detalhes_PV();

            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm?.Close();
        }

        private void Detalhes()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // ID is set before ShowDialog because frmSolicitacao_Liberacao reads it in its Load
            // handler.
            frmSolicitacao_Liberacao objForm = new frmSolicitacao_Liberacao { ID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("solbp_id")) };
            objForm.ShowDialog();
        }

        private void Detalhes_PV()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // The order key is selo_id, read from the focused row and converted to Int32; the out
            // result is discarded.
            Exception objErro = Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(ParentForm, Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("selo_id")), false, out _);
            if (objErro != null) Util.Erros.Processar_Erro(objErro);
        }

        /// <summary>As on the invoicing screen: confirmed, justified, then the request goes back to Pendente.</summary>
        private void Cancelar_Liberacao()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // Only a No answer stops here.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento da solicitação?\n\nATENÇÃO, o cancelamento é irreversível.") == DialogResult.No) return;
            string sJustificativa = string.Empty;
            // A false return, as when the justification window is dismissed, stops without any
            // change; on true, sJustificativa holds the entered text through ref.
            if (!new CALTARIXFormularios().CALTARIX_Exibir_Janela_MemoEdit("Alteração de Posição para PENDENTE", Idiomas.Mensagens_Telas.Msg_Solicitacao_Faturamento_Alteracao_Posicao, true, ref sJustificativa)) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The request object uses this connection and is moved to Pendente, recording the
                // justification and the logged-in user.
                new clsPedido_Venda_Solicitacao_Liberacao(Util.Sessao.Sessao_Atual, objConexao) { ID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("solbp_id")) }
                    .Alterar_Situacaoo(clsPedido_Venda_Solicitacao_Liberacao.ePedido_Venda_Solicitacao_Liberacao_Situacao.Pendente, sJustificativa, Util.Logon.Usuario_Logado);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            // Outside the try, so the list is reloaded after both success and failure; the focus
            // returns to the same solbp_id if that request is still listed.
            Atualizar_Grid();
        }
    }
}

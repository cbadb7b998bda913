/*
 * Runs the internal consumption requisition window in two modes: normal requisitions and direct
 * delivery. The constructor loads the filter lookups and creates the in-memory item table
 * myDt_Produtos. That table backs the item grid, and both save paths read their items from it.
 * Carregar fills the form from an existing requisition and locks the header and item list. After
 * that, only pending-balance cancellation, consumption cancellation and observation edits write to
 * the database. Iniciar_Entrega_Direta switches Salvar to a path that creates an approved
 * requisition and records the stock issue for every row in one transaction. Most handlers open
 * their own connection and close it in a finally block.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    public partial class frmRequisicao_Consumo : XtraForm
    {
        /// <summary>
        /// Pkey da requisição, quando houver 
        /// </summary>
        public string ID { set { myID = value; } }
        /// <summary>
        /// Pkey da requisição, quando houver 
        /// </summary>
        string myID = string.Empty;
        /// <summary>
        /// Item rows shown in gridControl_Itens. Its columns are created by Criar_DataSet_Itens and
        /// must match the designer FieldNames. Salvar, Salvar_Entrega_Direta_Executar and
        /// Atualizar_Trava_Almoxarifado all read it, and Carregar_Itens clears and refills it.
        /// </summary>
        DataTable myDt_Produtos;
        /// <summary>
        /// History user control that Inicializar_Componentes docks into the third tab's
        /// placeholder. Carregar fills it only after an existing requisition has loaded.
        /// </summary>
        uscRequisicao_Historico_Consumos_Realizados myHistorico_Consumos_Realizados = new uscRequisicao_Historico_Consumos_Realizados();
        /// <summary>
        /// Set only inside Carregar around the requisitante and department assignments.
        /// Sugerir_Departamento checks it so the stored department is not overwritten.
        /// </summary>
        bool myCarregando;      //silencia eventos na carga
        /// <summary>
        /// Set only by Iniciar_Entrega_Direta, and it is never reset. Salvar checks it first and
        /// hands control to Salvar_Entrega_Direta.
        /// </summary>
        bool myEntrega_Direta;  //true quando a tela opera em modo de entrega direta

        #region Construtores
        public frmRequisicao_Consumo()
        {
            // Designer controls must exist before Inicializar_Componentes configures them. Button
            // and grid handlers are attached last, after the lookups and item table are ready.
            InitializeComponent();
            Inicializar_Componentes();
            barButtonItem_Item_Adicionar.ItemClick += BarButtonItem_Item_Adicionar_ItemClick;
            barButtonItem_Item_Remover.ItemClick += BarButtonItem_Item_Remover_ItemClick;
            barButtonItem_Item_Cancelar.ItemClick += BarButtonItem_Item_Cancelar_ItemClick;
            barButtonItem_Cancelar_Consumo.ItemClick += BarButtonItem_Cancelar_Consumo_ItemClick;
            barButtonItem_Exportar.ItemClick += BarButtonItem_Exportar_ItemClick;
            gridView_Itens.CellValueChanged += GridView_Itens_CellValueChanged;
        }

        /// <summary>
        /// Cancels one recorded stock movement, which is the focused row of the consumption grid.
        /// Its rcitm_id comes from a hidden column of that grid.
        /// </summary>
        private void BarButtonItem_Cancelar_Consumo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (gridView_Consumo.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento da movimentação?") == DialogResult.No)
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsRequisicao_Consumo_Item_Movimento objConsumo_Item_Movimento = new clsRequisicao_Consumo_Item_Movimento(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = gridView_Consumo.GetFocusedRowCellValue("rcitm_id").ToString(),
                };

                // If the movement cannot be loaded, the handler stops silently without writing.
                if (!objConsumo_Item_Movimento.Carregar())
                    return;

                // A set Movimento_Cancelamento means this movement already has a cancelling
                // movement, so it is rejected.
                if (objConsumo_Item_Movimento.Movimento_Cancelamento != null)
                {
                    Util.Mensagem.Exibir_Aviso("O movimento já foi cancelado.");
                    return;
                }

                // A set Movimento_Cancelado means this row is itself a cancellation of another
                // movement, so it cannot be cancelled in turn.
                if (objConsumo_Item_Movimento.Movimento_Cancelado != null)
                {
                    Util.Mensagem.Exibir_Aviso("Um movimento de cancelamento não pode ser cancelado.");
                    return;
                }

                // Cancelling the consumption and the item's pending balance share one transaction,
                // so an error rolls back both.
                objConexao.Transacao_Begin();

                objConsumo_Item_Movimento.Cancelar_Consumo();
                objConsumo_Item_Movimento.Requisicao_Consumo_Item.Cancelar_Saldo_Pendente(Util.Logon.Usuario_Logado);

                objConexao.Transacao_Commit(false);

                // Both grids are refreshed from the reloaded requisition after commit. This reuses
                // the same connection, which the finally block closes.
                Carregar_Itens(objConsumo_Item_Movimento.Requisicao_Consumo_Item.Requisicao_Consumo.Itens);
                Atualizar_Grid_Consumo(objConexao);
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
                // Fechar_e_Rollback already ends the connection, so the variable is cleared to
                // make the finally block skip its close.
                objConexao = null;

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Rejects the remaining pending quantity of the focused item and records a justification.
        /// The requested quantity and the item itself are left in place.
        /// </summary>
        private void BarButtonItem_Item_Cancelar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Itens.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento do saldo pendente?\n\nO cancelamento apenas rejeita a quantidade pendente, não alterando a quantidade original nem excluindo o item.") == DialogResult.No)
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The item ID comes from the hidden rcsit_id column. That column is filled only
                // for items loaded from the database, so it is empty on new rows.
                clsRequisicao_Consumo_Item objConsumo_Item = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = gridView_Itens.GetFocusedRowCellValue("rcsit_id").ToString(),
                };

                if (objConsumo_Item.Carregar())
                {
                    // The current observations seed the memo dialog. The dialog edits them by ref
                    // and returns false when the user backs out, in which case nothing is written.
                    string observacoes = objConsumo_Item.Observacoes;

                    if (caltarixFormularios.CALTARIX_Exibir_Janela_MemoEdit("Cancelamento de Item", "Insira ou modifique uma observação para o item que justifique o seu cancelamento.", true, ref observacoes))
                    {
                        // The cancellation and the new observation text are committed together.
                        objConexao.Transacao_Begin();
                        objConsumo_Item.Cancelar_Saldo_Pendente(Util.Logon.Usuario_Logado);
                        objConsumo_Item.Atualizar_Observacoes(observacoes);
                        objConexao.Transacao_Commit(false);

                        Carregar_Itens(objConsumo_Item.Requisicao_Consumo.Itens);
                    }
                }
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
                objConexao = null;

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }
        }

        /// <summary>
        /// Removes the focused row only from the local table, with no database call. Carregar
        /// disables this button once an existing requisition is shown.
        /// </summary>
        private void BarButtonItem_Item_Remover_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Itens.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            DataRow objDataRow = gridView_Itens.GetFocusedDataRow();
            if (objDataRow != null)
                myDt_Produtos.Rows.Remove(objDataRow);

            // The grid is rebound, and the almoxarifado lock is re-evaluated so that removing the
            // last row unlocks the lookup.
            Atualizar_Grid_Itens();
            Atualizar_Trava_Almoxarifado();
        }

        private void BarButtonItem_Item_Adicionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Runs the validation registered in Inicializar_Componentes, which covers filial,
            // requisitante, department and almoxarifado. This ensures an almoxarifado is chosen
            // before the dialog opens.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            frmRequisicao_Consumo_Adicionar objAdicionar = new frmRequisicao_Consumo_Adicionar();
            // The dialog starts from the current almoxarifado. The row below uses whatever
            // almoxarifado the dialog returns.
            objAdicionar.Almoxarifado = caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado;
            objAdicionar.ShowDialog();

            if (objAdicionar.DialogResult == DialogResult.OK)
            {
                // The almoxarifado is reloaded by key to get its description. This object builds
                // from the connection string, so its connection is closed explicitly once the row
                // is added.
                clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                objAlmoxarifado.Pkey = objAdicionar.Almoxarifado.Pkey;
                objAlmoxarifado.Carregar();

                clsProduto objProduto = objAdicionar.Produto;

                DataRow objDr = myDt_Produtos.NewRow();
                objDr["Codigo"] = objProduto.Codigo;
                objDr["Descricao"] = objProduto.Descricao;
                objDr["UN"] = objAdicionar.Unidade_Medida.ID;
                objDr["Quantidade"] = objAdicionar.Quantidade;
                // A new row has nothing rejected, consumed or pending yet. These columns only
                // become visible after Carregar_Itens runs.
                objDr["Rejeitada"] = 0;
                objDr["Consumida"] = 0;
                objDr["Pendente"] = 0;
                objDr["Unitario"] = objAdicionar.Unitario;
                // The line total is precomputed for the footer sum. For example, Quantidade 4 and
                // Unitario 2.50 give Total 10.00.
                objDr["Total"] = objAdicionar.Quantidade * objAdicionar.Unitario;
                objDr["Almoxarifado"] = objAlmoxarifado.Descricao;
                objDr["almx_pkey"] = objAlmoxarifado.Pkey;
                objDr["prod_pkey"] = objProduto.Pkey;
                myDt_Produtos.Rows.Add(objDr);

                objAlmoxarifado.Conexao.Fechar();
                objAlmoxarifado = null;

                Atualizar_Grid_Itens();
                Atualizar_Trava_Almoxarifado();
            }
        }

        /// <summary>
        /// Once the table holds any row, the almoxarifado lookup becomes read-only and leaves the
        /// tab order. With zero rows it is editable again.
        /// </summary>
        private void Atualizar_Trava_Almoxarifado()
        {
            bool temLinhas = myDt_Produtos.Rows.Count > 0;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = temLinhas;
            caltarixFiltro_Almoxarifado_searchLookUpEdit.TabStop = !temLinhas;
        }

        private void BarButtonItem_Exportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the ribbon print preview of the item grid as it is currently displayed.
            gridView_Itens.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Save callback registered in Inicializar_Componentes. In direct-delivery mode it
        /// delegates entirely to Salvar_Entrega_Direta.
        /// </summary>
        void Salvar()
        {
            if (myEntrega_Direta)
            {
                Salvar_Entrega_Direta();
                return;
            }

            if (caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                // Uses the grid's data row count, not the table's count, to refuse an empty
                // requisition.
                if (gridView_Itens.DataRowCount == 0)
                {
                    Util.Mensagem.Exibir_Aviso("Nenhum produto foi adicionado à requisição.");
                    return;
                }

                // Starts the busy indicator. Each exit path after this point calls
                // Util.Trabalho.Descansar to end it.
                Util.Trabalho.Iniciar(true);
                CALTARIX.ConexaoSqlClient objConexao = null;
                clsRequisicao_Consumo objRequisicao_Consumo;

                try
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    objRequisicao_Consumo = new clsRequisicao_Consumo(Util.Sessao.Sessao_Atual, objConexao);
                    // An empty myID creates a new requisition; a set myID updates the existing
                    // header.
                    objRequisicao_Consumo.ID = myID;
                    // The emission date comes from the database server clock on every save, not
                    // from the local machine.
                    objRequisicao_Consumo.Data_Emissao = objConexao.Pegar_Data_Servidor();
                    objRequisicao_Consumo.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
                    objRequisicao_Consumo.Requisitante = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
                    objRequisicao_Consumo.Departamento = caltarixFiltro_Departamento.CALTARIX_Departamento;
                    objRequisicao_Consumo.Observacoes = memoEdit_Observacoes.Text.Trim();

                    objConexao.Transacao_Begin();
                    objRequisicao_Consumo.Salvar();

                    // Items are inserted only for a new requisition. For an existing one, only the
                    // header fields above are saved, and item changes go through the cancel
                    // handlers instead.
                    if (string.IsNullOrWhiteSpace(myID))
                        for (int i = 0; i < myDt_Produtos.Rows.Count; i++)
                        {
                            clsRequisicao_Consumo_Item objItem = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, objConexao);
                            objItem.Requisicao_Consumo = objRequisicao_Consumo;
                            objItem.Produto = new clsProduto(Util.Sessao.Sessao_Atual)
                            {
                                Pkey = myDt_Produtos.Rows[i]["prod_pkey"].ToString()
                            };
                            // Numeric cells are stored as double in the table and converted to
                            // decimal through their string form.
                            objItem.Quantidade = Convert.ToDecimal(myDt_Produtos.Rows[i]["Quantidade"].ToString());
                            objItem.Unitario = Convert.ToDecimal(myDt_Produtos.Rows[i]["Unitario"].ToString());
                            objItem.Almoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual)
                            {
                                Pkey = myDt_Produtos.Rows[i]["almx_pkey"].ToString()
                            };
                            objItem.Salvar();

                            // Observations typed on an unsaved row stay in the table, because the
                            // grid edit handler skips rows without rcsit_id. They are written
                            // here, after the item has been saved.
                            string rcsit_observacoes = Convert.ToString(myDt_Produtos.Rows[i]["rcsit_observacoes"]);
                            if (!string.IsNullOrWhiteSpace(rcsit_observacoes))
                                objItem.Atualizar_Observacoes(rcsit_observacoes);
                        }

                    // After commit, the requisition and its items are persisted. A failure before
                    // this point rolls everything back and leaves the window open.
                    objConexao.Transacao_Commit(false);
                }
                catch (Exception ex)
                {
                    if (objConexao != null)
                        objConexao.Fechar_e_Rollback();

                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                    return;
                }

                // The e-mail alert runs in its own try after commit. If sending fails, the error
                // is reported but the saved requisition is kept, and the window still closes.
                try
                {
                    if (string.IsNullOrWhiteSpace(myID))
                    {
                        // Only new requisitions trigger the alert, and only when the
                        // ERP_REQ_EMAIL_ALERTA parameter has a non-blank value. The requisition is
                        // reloaded before the HTML is built.
                        string cc = clsParametro.Pegar(objConexao, "ERP_REQ_EMAIL_ALERTA", "").Valor;
                        if (!string.IsNullOrWhiteSpace(cc))
                        {
                            objRequisicao_Consumo.Carregar();
                            objRequisicao_Consumo.Enviar_Html_Montado_Email(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }

                // OK tells the caller the save succeeded. A validation failure or an error during
                // the transaction returns before this line.
                DialogResult = DialogResult.OK;

                Util.Trabalho.Descansar();
                Close();
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Inicializa a tela em modo de entrega direta: requisição já aprovada e com baixa imediata no estoque.
        /// </summary>
        public void Iniciar_Entrega_Direta(List<string> listAlmoxarifados)
        {
            // Salvar checks this flag. The caption change marks the mode for the user.
            myEntrega_Direta = true;
            Text = "Entrega Direta";

            // filtra o combo de almoxarifados aos almoxarifados permitidos para o operador
            if (caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit.Properties.DataSource is DataTable objDt)
            {
                // Iterates backwards so each RemoveAt only shifts rows already visited. With rows
                // 0 to 2, removing row 2 and then row 1 leaves index 0 untouched. Keys are
                // compared in upper case, so listAlmoxarifados must hold upper-case keys.
                for (int i = objDt.Rows.Count - 1; i >= 0; i--)
                {
                    if (!listAlmoxarifados.Contains(objDt.Rows[i]["almx_pkey"].ToString().ToUpper()))
                        objDt.Rows.RemoveAt(i);
                }

                // With exactly one permitted almoxarifado left, it is preselected. With zero or
                // several, the selection is cleared so validation forces a choice.
                if (objDt.Rows.Count == 1)
                    caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual)
                    {
                        Pkey = objDt.Rows[0]["almx_pkey"].ToString()
                    };
                else
                    caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            }

            // a entrega direta pode ser feita para terceiros
            caltarixFiltro_Funcionario_searchLookUpEdit.Enabled = true;
            // Clears the requisitante and department that Inicializar_Componentes defaulted from
            // the logged user, so the recipient must be picked explicitly. The lookup was enabled
            // just above, even when ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE had disabled it.
            caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = null;
            caltarixFiltro_Departamento.CALTARIX_Departamento = null;

            // Re-runs validation with false after the selections above were cleared.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Registra a entrega direta: cria a requisição já aprovada, executa a baixa do estoque
        /// e, com iDFace configurado, captura a facial e registra o acesso EPI.
        /// </summary>
        private async void Salvar_Entrega_Direta()
        {
            // Exceptions from the awaited task are caught here and reported. This includes the
            // rethrow after a rollback, and Descansar ends the busy indicator that task may have
            // started.
            try
            {
                await Salvar_Entrega_Direta_Executar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Works in ordered stages: validate the form, check stock balances, ask for confirmation,
        /// optionally capture the face, write everything in one transaction, then notify and print.
        /// Any stage before the transaction can stop without writing to the database.
        /// </summary>
        private async System.Threading.Tasks.Task Salvar_Entrega_Direta_Executar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // Unlike Salvar, this checks the table's own row count.
            if (myDt_Produtos.Rows.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum produto foi adicionado à requisição.");
                return;
            }

            #region Pré-validação de saldo

            string tipoMovimentoPre;
            bool permitirSemSaldoPre;
            CALTARIX.ConexaoSqlClient objConexaoPre = null;
            BriveVan.Objetos.clsFuncionario objRequisitante;

            try
            {
                objConexaoPre = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Reads the outgoing movement type on a short-lived connection. A null result
                // means ERP_REQ_CONS_SAIDA_MOTY is not configured, and nothing is done.
                clsTipo_Movimento objTipoMovimentoPre = clsRequisicao_Consumo_Entrega.Pegar_Tipo_Movimento_Saida(objConexaoPre);
                if (objTipoMovimentoPre == null)
                {
                    Util.Mensagem.Exibir_Aviso("O Tipo de Movimento para registro da saída não está configurado. (Parâmetro ERP_REQ_CONS_SAIDA_MOTY)");
                    return;
                }

                tipoMovimentoPre = objTipoMovimentoPre.Nome.Trim();
                permitirSemSaldoPre = objTipoMovimentoPre.Permitir_Movimentacao_Sem_Saldo;

                // The full employee record is loaded here because its Matricula and Nome feed the
                // EPI log and the facial recognition call.
                objRequisitante = new BriveVan.Objetos.clsFuncionario(Util.Sessao.Sessao_Atual, objConexaoPre);
                objRequisitante.ID = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario.ID;
                objRequisitante.Carregar();
            }
            finally
            {
                // This pre-check connection is closed before the confirmation and facial dialogs,
                // so no connection stays open while the user responds.
                if (objConexaoPre != null)
                    if (objConexaoPre.Estado_Conexao == ConnectionState.Open)
                        objConexaoPre.Fechar();
            }

            // Builds one balance line per table row. Each line carries the product label, formed
            // as code plus " - " plus description, together with the quantity and keys.
            List<clsRequisicao_Consumo_Entrega.Linha_Saldo> linhasPre = new List<clsRequisicao_Consumo_Entrega.Linha_Saldo>();
            foreach (DataRow objLinhaPre in myDt_Produtos.Rows)
                linhasPre.Add(new clsRequisicao_Consumo_Entrega.Linha_Saldo()
                {
                    Almoxarifado_Pkey = objLinhaPre["almx_pkey"].ToString(),
                    Produto_Pkey = objLinhaPre["prod_pkey"].ToString(),
                    Produto = objLinhaPre["Codigo"].ToString().Trim() + " - " + objLinhaPre["Descricao"].ToString().Trim(),
                    Quantidade = Convert.ToDecimal(objLinhaPre["Quantidade"])
                });

            // Checks availability against the movement type's allow-without-balance flag. A false
            // result stops the process before confirmation.
            if (!clsRequisicao_Consumo_Entrega.Validar_Saldo_Disponivel(linhasPre, permitirSemSaldoPre, tipoMovimentoPre))
                return;

            #endregion

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a entrega direta dos produtos informados?\n\nA requisição será gravada já aprovada e com a baixa no estoque.") == DialogResult.No)
                return;

            #region Captura da facial (opcional)

            // A null result means facial capture and EPI logging are not configured. In that case
            // the flow prints the delivery protocol instead.
            clsIDFace_Settings epiSettings = clsRequisicao_Consumo_Entrega.Pegar_Configuracao_EPI();
            bool bUsarIDFace = false;
            (int intFuncionarioID, int intDispositivoID, string strNome) fonteFacial = (0, 0, string.Empty);

            if (epiSettings != null)
            {
                // Answering No keeps bUsarIDFace false, so the protocol is printed after commit
                // for manual signature.
                bUsarIDFace = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirmar consumo via reconhecimento facial (iDFace)?\n\nEscolha \"Não\" para imprimir o protocolo de entrega para assinatura manual.") == DialogResult.Yes;

                if (bUsarIDFace)
                {
                    var fonte = await clsRequisicao_Consumo_Entrega.Reconhecer_Requisitante_Async(epiSettings, objRequisitante, null);
                    // When recognition fails or is abandoned, Item1 is false and the delivery
                    // stops before any database write.
                    if (!fonte.Item1)
                        return;

                    fonteFacial = (fonte.Item2, fonte.Item3, fonte.Item4);
                }
            }

            #endregion

            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient objConexao = null;
            // Declared outside the try so the post-commit block can pass the lot number to the
            // protocol printout.
            int intBaixa_Lote = 0;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The movement type is fetched again on the writing connection rather than reusing
                // the pre-check object.
                clsTipo_Movimento objTipoMovimento = clsRequisicao_Consumo_Entrega.Pegar_Tipo_Movimento_Saida(objConexao);
                // One GUID tags every movement in this delivery so they can later be grouped into
                // a single lot.
                Guid guidLoteMovimento = Guid.NewGuid();

                objConexao.Transacao_Begin();

                clsRequisicao_Consumo objRequisicao_Consumo = new clsRequisicao_Consumo(Util.Sessao.Sessao_Atual, objConexao);
                objRequisicao_Consumo.Data_Emissao = objConexao.Pegar_Data_Servidor();
                objRequisicao_Consumo.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
                objRequisicao_Consumo.Requisitante = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
                objRequisicao_Consumo.Departamento = caltarixFiltro_Departamento.CALTARIX_Departamento;
                objRequisicao_Consumo.Observacoes = memoEdit_Observacoes.Text.Trim();
                // Entrega_Direta is set before the header is saved, which marks this requisition
                // as a direct delivery.
                objRequisicao_Consumo.Entrega_Direta = true;
                objRequisicao_Consumo.Salvar();

                foreach (DataRow objLinha in myDt_Produtos.Rows)
                {
                    decimal dblQuantidade = Convert.ToDecimal(objLinha["Quantidade"]);

                    clsRequisicao_Consumo_Item objItem = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, objConexao);
                    objItem.Requisicao_Consumo = objRequisicao_Consumo;
                    objItem.Produto = new clsProduto(Util.Sessao.Sessao_Atual) { Pkey = objLinha["prod_pkey"].ToString() };
                    objItem.Quantidade = dblQuantidade;
                    objItem.Unitario = Convert.ToDecimal(objLinha["Unitario"]);
                    objItem.Almoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual) { Pkey = objLinha["almx_pkey"].ToString() };
                    objItem.Salvar();

                    string rcsit_observacoes = Convert.ToString(objLinha["rcsit_observacoes"]);
                    if (!string.IsNullOrWhiteSpace(rcsit_observacoes))
                        objItem.Atualizar_Observacoes(rcsit_observacoes);

                    // Each item is approved for its full quantity at once, so no pending balance
                    // is left for later consumption.
                    objItem.Registrar_Aprovacao(Util.Logon.Usuario_Logado, dblQuantidade, 0);

                    // The item is reloaded by ID to get its persisted state after approval.
                    // Registrar_Consumo is called on this reloaded copy.
                    clsRequisicao_Consumo_Item objItemCarregado = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, objConexao) { ID = objItem.ID };
                    objItemCarregado.Carregar();

                    // The product is loaded from the database only when EPI is configured, because
                    // its Codigo and Descricao are needed only for the access log.
                    clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    objProduto.Pkey = objLinha["prod_pkey"].ToString();
                    if (epiSettings != null)
                        objProduto.Carregar();

                    // -- guidLoteMovimento é compartilhado por todas as linhas; o lote de baixa é gerado uma única vez, ao final
                    objItemCarregado.Registrar_Consumo(objTipoMovimento, dblQuantidade, objProduto, guidLoteMovimento);

                    // Writes one EPI access log per item inside the same transaction. Without
                    // facial capture, fonteFacial keeps its default of zeros and an empty name,
                    // and bUsarIDFace is logged as false.
                    if (epiSettings != null)
                        clsRequisicao_Consumo_Entrega.Gravar_Log_Acesso_EPI(objConexao, "frmRequisicao_Consumo.Salvar_Entrega_Direta()",
                            objRequisicao_Consumo.ID, objItem.ID, dblQuantidade, objRequisitante.Matricula ?? string.Empty, objRequisitante.Nome ?? string.Empty,
                            fonteFacial.intFuncionarioID, fonteFacial.intDispositivoID, fonteFacial.strNome, epiSettings.Host, bUsarIDFace,
                            objProduto.Codigo, objProduto.Descricao);
                }

                // -- gera um único lote para todos os movimentos desta sessão de entrega direta
                intBaixa_Lote = clsRequisicao_Consumo.Gerar_Lote_Baixa(objConexao, guidLoteMovimento);

                // Commit makes the header, items, approvals, movements, logs and lot number all
                // take effect together.
                objConexao.Transacao_Commit(false);
            }
            catch (Exception)
            {
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();

                // The rethrow leaves error reporting to Salvar_Entrega_Direta. The window stays
                // open so the user can retry.
                throw;
            }

            try
            {
                // Post-commit steps run in their own try. If the toast or protocol printing fails,
                // the error is reported, but the delivery is already saved and the window still
                // closes.
                Util.Trabalho.Descansar();
                BriveVan.Componentes.Extensoes.System_Windows_Forms__Control_Toast.CALTARIX_Exibir_Toast(this, "Entrega direta registrada com sucesso.", 2);

                // The printed protocol stands in for the facial confirmation. It is printed only
                // when facial capture was skipped or not configured.
                if (!bUsarIDFace)
                    clsRequisicao_Consumo_Entrega.Imprimir_Protocolo_Entrega(objConexao, intBaixa_Lote);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Does nothing when no ID was set through the ID property. Otherwise it loads the
        /// requisition, fills the form, refreshes both grids and the history control, and locks the
        /// form so the requisition can only be cancelled, not edited.
        /// </summary>
        public void Carregar()
        {
            if (!string.IsNullOrWhiteSpace(myID))
            {
                CALTARIX.ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    clsRequisicao_Consumo objRequisicao_Consumo = new clsRequisicao_Consumo(Util.Sessao.Sessao_Atual, objConexao);
                    objRequisicao_Consumo.ID = myID;

                    if (objRequisicao_Consumo.Carregar())
                    {
                        caltarixFiltro_Filial_searchLookUpEdit.Filial = objRequisicao_Consumo.Filial;

                        // The flag stops the requisitante change from triggering
                        // Sugerir_Departamento. This keeps the department stored on the
                        // requisition, and the finally block resets the flag even if an assignment
                        // throws.
                        myCarregando = true;
                        // An empty stored department ID clears the department lookup instead of
                        // creating an empty department object.
                        try { caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = objRequisicao_Consumo.Requisitante; caltarixFiltro_Departamento.CALTARIX_Departamento = objRequisicao_Consumo.Departamento_ID == string.Empty ? null : new clsDepartamento(Util.Sessao.Sessao_Atual) { ID = objRequisicao_Consumo.Departamento_ID }; }
                        finally { myCarregando = false; }

                        textEdit_Numero.Text = objRequisicao_Consumo.Numero;
                        memoEdit_Observacoes.Text = objRequisicao_Consumo.Observacoes;
                        textEdit_Data_Emissao.Text = objRequisicao_Consumo.Data_Emissao.ToString("dd/MM/yyyy HH:mm");

                        uscSessao_Detalhe_Criacao.CALTARIX_Sessao = objRequisicao_Consumo.Sessao_Criacao;
                        uscSessao_Detalhe_Criacao.CALTARIX_Data = objRequisicao_Consumo.Data_Criacao;
                        uscSessao_Detalhe_Alteracao.CALTARIX_Sessao = objRequisicao_Consumo.Sessao_Alteracao;
                        uscSessao_Detalhe_Alteracao.CALTARIX_Data = objRequisicao_Consumo.Data_Alteracao;

                        Carregar_Itens(objRequisicao_Consumo.Itens);

                        // The almoxarifado lookup shows the first item's almoxarifado. It is
                        // reloaded first without the consumption filter that
                        // Inicializar_Componentes applied.
                        if (objRequisicao_Consumo.Itens.Count > 0)
                        {
                            caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(objConexao);
                            caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = objRequisicao_Consumo.Itens[0].Almoxarifado;
                        }

                        Atualizar_Grid_Consumo(objConexao);

                        // Adding, removing and changing filial, requisitante or almoxarifado are
                        // disabled because Salvar never rewrites the items of an existing
                        // requisition.
                        barButtonItem_Item_Adicionar.Enabled = false;
                        barButtonItem_Item_Remover.Enabled = false;
                        caltarixFiltro_Filial_searchLookUpEdit.Enabled = false;
                        caltarixFiltro_Funcionario_searchLookUpEdit.Enabled = false;
                        caltarixFiltro_Almoxarifado_searchLookUpEdit.Enabled = false;

                        // The cancel actions and the two consumption tabs start disabled in
                        // Inicializar_Componentes and are enabled only here.
                        barButtonItem_Item_Cancelar.Enabled = true;
                        barButtonItem_Cancelar_Consumo.Enabled = true;
                        layoutControlGroup2.Enabled = true;
                        layoutControlGroup3.Enabled = true;

                        // Product keys of the loaded items are turned into an SQL IN list. That
                        // list and the filial ID feed the general consumption history tab.
                        List<string> chaves = gridView_Itens.CALTARIX_Pegar_Chaves("prod_pkey", false);
                        string strFilial = caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.ToString();
                        string strIds_Itens = chaves.CALTARIX_Pegar_Selecionados_SQL_IN();
                        myHistorico_Consumos_Realizados.Carregar(strFilial, strIds_Itens);
                    }
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (objConexao != null)
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Rebuilds the item table from loaded items and reveals the rejected, consumed and pending
        /// columns. It is shared by Carregar and both cancel handlers so the grid reflects the
        /// stored quantities.
        /// </summary>
        private void Carregar_Itens(List<clsRequisicao_Consumo_Item> objConsumo_Itens)
        {
            // Clear keeps the table object and its columns, so the grid binding stays valid while
            // the rows are replaced.
            myDt_Produtos.Clear();
            foreach (clsRequisicao_Consumo_Item objItem in objConsumo_Itens)
            {
                DataRow objDr = myDt_Produtos.NewRow();
                objDr["Codigo"] = objItem.Produto.Codigo;
                objDr["Descricao"] = objItem.Produto.Descricao;
                // A product without a unit of measure leaves UN null instead of throwing.
                objDr["UN"] = objItem.Produto.Unidade_Medida?.ID;
                objDr["Quantidade"] = objItem.Quantidade;
                objDr["Rejeitada"] = objItem.Quantidade_Rejeitada;
                objDr["Consumida"] = objItem.Quantidade_Consumida;
                // Pending quantity is derived, not stored. For example, Quantidade 10 with 2
                // rejected and 3 consumed gives 5 pending.
                objDr["Pendente"] = objItem.Quantidade - objItem.Quantidade_Rejeitada - objItem.Quantidade_Consumida;
                objDr["Unitario"] = objItem.Unitario;
                objDr["Total"] = objItem.Quantidade * objItem.Unitario;
                objDr["Almoxarifado"] = objItem.Almoxarifado.Descricao;
                objDr["almx_pkey"] = objItem.Almoxarifado.Pkey;
                objDr["prod_pkey"] = objItem.Produto.Pkey;
                objDr["rcsit_id"] = objItem.ID;
                objDr["rcsit_observacoes"] = objItem.Observacoes;
                myDt_Produtos.Rows.Add(objDr);
            }

            gridColumn_Rejeitada.Visible = true;
            // The three columns are chained right after Quantidade. With Quantidade at index 3
            // they land at 4, 5 and 6, pushing cost and the columns after it to the right.
            gridColumn_Rejeitada.VisibleIndex = gridColumn_Quantidade.VisibleIndex + 1;
            gridColumn_Consumida.Visible = true;
            gridColumn_Consumida.VisibleIndex = gridColumn_Rejeitada.VisibleIndex + 1;
            gridColumn_Pendente.Visible = true;
            gridColumn_Pendente.VisibleIndex = gridColumn_Consumida.VisibleIndex + 1;

            Atualizar_Grid_Itens();
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Applies the UI setup and lookup loading that every mode needs, and registers Salvar as
        /// the save button action. The item table is created after the database block, so it exists
        /// even if loading the lookups fails.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Configura a interface da Janela
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar);

            // Configura a interface do Grid
            var atributosGrid = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            gridView_Consumo.CALTARIX_Ajustar_UI(atributosGrid);
            gridView_Itens.CALTARIX_Ajustar_UI(atributosGrid);

            // Only the observation column is editable, and it also shows as a preview line under
            // each row. Edits on saved items are persisted by GridView_Itens_CellValueChanged.
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis("rcsit_observacoes");
            gridView_Itens.PreviewFieldName = "rcsit_observacoes";
            gridView_Itens.OptionsView.ShowPreview = true;
            gridView_Itens.OptionsView.ShowPreviewRowLines = DefaultBoolean.True;
            gridView_Itens.OptionsView.AutoCalcPreviewLineCount = true;

            // Desabilitar cancelação do consumo interno
            barButtonItem_Item_Cancelar.Enabled = false;
            barButtonItem_Cancelar_Consumo.Enabled = false;

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

                caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Ativos(objConexao);

                caltarixFiltro_Departamento.CALTARIX_Permitir_Opcao_Todos = false;
                caltarixFiltro_Departamento.CALTARIX_Carregar(objConexao);

                // Any change of requisitant triggers a department suggestion. This is suppressed
                // while Carregar holds myCarregando.
                caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Sugerir_Departamento();

                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // Only almoxarifados matching the Consumo = Obrigatorio filter are offered for new
                // requisitions.
                caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Carregar(objConexao, new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit.Filtros
                {
                    Consumo = clsAlmoxarifado.eObr_Almx.Obrigatorio
                });

                // Se parametrizado, bloqueia alteração do campo Requisitante na tela
                if (clsParametro.Pegar(objConexao, "ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE", "").Valor == "1")
                    caltarixFiltro_Funcionario_searchLookUpEdit.Enabled = false;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }

            myDt_Produtos = Criar_DataSet_Itens();
            // The requisitante defaults to the logged user's employee. This happens after the
            // EditValueChanged handler is attached, so if the assignment raises that event, the
            // department is suggested as well.
            caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = Util.Logon.Usuario_Logado.Funcionario;

            // These four lookups are the ones checked by every CALTARIX_Executar_Validacao call in
            // this form, including before adding items and before saving.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Departamento.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Almoxarifado_searchLookUpEdit.Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // The consumption tabs stay disabled for a new requisition, since it has no movements
            // or history yet. Carregar enables them.
            layoutControlGroup2.Enabled = false;
            layoutControlGroup3.Enabled = false;

            myHistorico_Consumos_Realizados.Dock = DockStyle.Fill;
            xtraUserControl_Historico_Consumo_Realizados.Controls.Add(myHistorico_Consumos_Realizados);
        }

        /// <summary>
        /// Quando o requisitante selecionado estiver cadastrado com um departamento,
        /// preenche o campo de departamento
        /// </summary>
        private void Sugerir_Departamento()
        {
            // Skipped during Carregar so the stored department is kept. It also returns when no
            // requisitante, or one with a blank ID, is selected.
            if (myCarregando)
                return;

            var func = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
            if (func == null || string.IsNullOrWhiteSpace(func.ID))
                return;

            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Loads the full employee record on its own connection. The department is replaced
                // only when that record has one, so an employee without a department leaves the
                // current choice unchanged.
                clsFuncionario completo = new clsFuncionario(Util.Sessao.Sessao_Atual, conexao);
                completo.ID = func.ID;
                if (completo.Carregar() && !string.IsNullOrWhiteSpace(completo.Departamento_ID))
                    caltarixFiltro_Departamento.CALTARIX_Departamento = new clsDepartamento(Util.Sessao.Sessao_Atual) { ID = completo.Departamento_ID };
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null)
                    if (conexao.Estado_Conexao == ConnectionState.Open)
                        conexao.Fechar();
            }
        }

        private void GridView_Itens_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Negative handles, such as new-item or filter rows, are ignored.
            if (e.RowHandle < 0)
                return;

            if (e.Column.FieldName == "rcsit_observacoes")
            {
                // Only items already in the database are written here. Unsaved rows keep their
                // text in the table until Salvar writes it.
                string rcsit_id = Convert.ToString(gridView_Itens.GetRowCellValue(e.RowHandle, "rcsit_id"));
                if (string.IsNullOrWhiteSpace(rcsit_id))
                    return;

                CALTARIX.ConexaoSqlClient conexao = null;
                try
                {
                    conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    // Each edit is saved immediately on a separate connection, outside any
                    // transaction, using only the item ID.
                    clsRequisicao_Consumo_Item objItem = new clsRequisicao_Consumo_Item(Util.Sessao.Sessao_Atual, conexao) { ID = rcsit_id };
                    objItem.Atualizar_Observacoes(Convert.ToString(e.Value));
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (conexao != null)
                        if (conexao.Estado_Conexao == ConnectionState.Open)
                            conexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Defines the item table schema. Numeric columns are double, so Salvar and the
        /// direct-delivery path convert them to decimal when building items.
        /// </summary>
        private DataTable Criar_DataSet_Itens()
        {
            DataTable dataTable_Itens = new DataTable();
            DataColumn colCodigo = new DataColumn("Codigo", typeof(string));
            dataTable_Itens.Columns.Add(colCodigo);
            DataColumn colDescricao = new DataColumn("Descricao", typeof(string));
            dataTable_Itens.Columns.Add(colDescricao);
            DataColumn colUn = new DataColumn("UN", typeof(string));
            dataTable_Itens.Columns.Add(colUn);
            DataColumn colQuantidade = new DataColumn("Quantidade", typeof(double));
            dataTable_Itens.Columns.Add(colQuantidade);
            DataColumn colRejeitada = new DataColumn("Rejeitada", typeof(double));
            dataTable_Itens.Columns.Add(colRejeitada);
            DataColumn colConsumida = new DataColumn("Consumida", typeof(double));
            dataTable_Itens.Columns.Add(colConsumida);
            DataColumn colPendente = new DataColumn("Pendente", typeof(double));
            dataTable_Itens.Columns.Add(colPendente);
            DataColumn colUnitario = new DataColumn("Unitario", typeof(double));
            dataTable_Itens.Columns.Add(colUnitario);
            DataColumn colTotal = new DataColumn("Total", typeof(double));
            dataTable_Itens.Columns.Add(colTotal);
            DataColumn colAlmoxarifado = new DataColumn("Almoxarifado", typeof(string));
            dataTable_Itens.Columns.Add(colAlmoxarifado);
            DataColumn colAlmoxarifado_Pkey = new DataColumn("almx_pkey", typeof(string));
            dataTable_Itens.Columns.Add(colAlmoxarifado_Pkey);
            DataColumn colProduto_Pkey = new DataColumn("prod_pkey", typeof(string));
            dataTable_Itens.Columns.Add(colProduto_Pkey);
            DataColumn colId = new DataColumn("rcsit_id", typeof(string));
            dataTable_Itens.Columns.Add(colId);
            DataColumn col_rcsit_observacoes = new DataColumn("rcsit_observacoes", typeof(string));
            dataTable_Itens.Columns.Add(col_rcsit_observacoes);

            return dataTable_Itens;
        }

        private void Atualizar_Grid_Itens()
        {
            // Rebinding the same table refreshes the grid after rows are added, removed or
            // replaced. The almoxarifado column gridColumn7 is then passed to
            // Resumir_Colunas_Unicas.
            gridControl_Itens.DataSource = myDt_Produtos;

            clsRequisicao_Consumo_Tela.Resumir_Colunas_Unicas(gridView_Itens, null, gridColumn7);
        }

        private void Atualizar_Grid_Consumo(CALTARIX.ConexaoSqlClient objConexao)
        {
            // Lists the movements of this requisition through a stored procedure. The procedure
            // receives myID as an Int parameter, so it expects a loaded requisition's ID.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmRequisicao_Consumo_Atualizar_Grid_Consumo");
            objSP.Adicionar_Parametro("@rcsit_rqcsm_id", SqlDbType.Int, myID, false);
            objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Spc_DataSet);

            // Binds the procedure's first result table. The almoxarifado column is then passed to
            // Resumir_Colunas_Unicas, and column widths are fitted to the data.
            gridControl_Consumos.DataSource = objSP.Retorno_DataSet.Tables[0];
            clsRequisicao_Consumo_Tela.Resumir_Colunas_Unicas(gridView_Consumo, null, gridColumn_Consumo_Almoxarifado);
            gridView_Consumo.BestFitColumns();
        }

        #endregion
    }
}

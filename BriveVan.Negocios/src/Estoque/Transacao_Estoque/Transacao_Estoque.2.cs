/*
 * Controls one stock adjustment transaction: it loads the header and its items, runs every pending
 * item against stock as kardex movements, and offers header updates, audit marking, removal of
 * pending items and adding an item by serial number. Public methods report failure by returning an
 * Exception, with null meaning success, instead of throwing. Most of them open their own
 * ConexaoSqlClient from Logon.String_Conexao, lend it to business objects through their Conexao
 * property, and clear it afterwards. Carregar must run first, because the item operations depend
 * on the Transacao_Estoque_Itens object it creates. Reloads refresh both the items and the
 * execution summary in Info, and raise PropertyChanged so bound grids update.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using CALTARIX;
using static BriveVan.Global.GlobalUtil;

#nullable enable

namespace BriveVan.Negocios.Estoque.Transacao_Estoque
{
    /// <summary>
    /// Classe que representa uma Transação de Ajuste de Estoque.
    /// </summary>
    public class Transacao_Estoque : INotifyPropertyChanged
    {
        /// <summary>
        /// Header object owned by this controller; the constructor fills only its ID, and Carregar
        /// loads the remaining fields.
        /// </summary>
        private clsTransacao_Estoque myTransacao_Estoque;
        /// <summary>
        /// Stays null until Carregar reaches the item load; every method that uses Itens with the
        /// null-forgiving operator needs Carregar to have created it.
        /// </summary>
        private Transacao_Estoque_Itens? myItens;

        /// <summary>
        /// Evento disparado quando uma propriedade é alterada.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Método que notifica para a grid que a lista foi modificada.
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Raises the event only when a subscriber exists; the name is either the explicit one
            // or the caller's member name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Pega a transação de estoque.
        /// </summary>
        public clsTransacao_Estoque Transacao
        {
            // Read-only; the same header instance lives for the controller's lifetime and is
            // refreshed in place by Carregar and Atualizar_Cabecalho.
            get => myTransacao_Estoque;
        }

        /// <summary>
        /// Pega o objeto que controla os itens da transação.
        /// </summary>
        public Transacao_Estoque_Itens? Itens { get => myItens; private set { myItens = value; NotifyPropertyChanged(nameof(Itens)); } }

        /// <summary>
        /// Verifica se os dados da transação de ajuste de estoque, e seus itens, foram carregados.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        /// <summary>
        /// Pega as informações de execução da transação, como quantidade de itens, quantidade de itens pendentes, etc.
        /// </summary>
        public Trans_Info Info
        {
            // Bindings should re-read this property on its PropertyChanged notification, because
            // each refresh replaces the whole object rather than updating it.
            get => myInfo;
        }
        /// <summary>
        /// Starts zeroed; Pegar_Info_Execucao assigns a fresh Trans_Info through its out parameter,
        /// so an earlier reference to Info keeps the old numbers.
        /// </summary>
        private Trans_Info myInfo = new Trans_Info();
        /// <summary>
        /// Informações de execução da transação.
        /// </summary>
        public class Trans_Info
        {
            /// <summary>
            /// Pega ou define a quantidade de itens da transação.
            /// </summary>
            public decimal Quantidade_Itens { get; set; } = 0.0m;

            /// <summary>
            /// Pega ou define a quantidade de itens processados da transação.
            /// </summary>
            public decimal Quantidade_Itens_Processado { get; set; } = 0.0m;

            /// <summary>
            /// Pega ou define a quantidade de itens pendentes da transação.
            /// </summary>
            public decimal Quantidade_Itens_Pendentes { get; set; } = 0.0m;

            /// <summary>
            /// Pega ou define o percentual executado da transação.
            /// </summary>
            public decimal Percentual_Executado { get; set; } = 0.0m;
        }

        /// <summary>
        /// Cria um objeto para controlar uma transação de ajuste de estoque.
        /// </summary>
        /// <param name="transacao">Transação a ser controlada.</param>
        public Transacao_Estoque(clsTransacao_Estoque transacao)
        {
            // The session-bound header gets only the ID of the given object, so later loads read
            // current database values, not the caller's copy.
            myTransacao_Estoque = new clsTransacao_Estoque(Sessao.Sessao_Atual);
            myTransacao_Estoque.ID = transacao.ID;
        }

        /// <summary>
        /// Carrega uma transação de ajuste de estoque e seus itens.
        /// </summary>
        /// <returns></returns>
        public Exception? Carregar()
        {
            // Null means the whole load succeeded; any step that fails leaves its error here and
            // Carregado stays false.
            Exception? retorno = null;
            ConexaoSqlClient? objConexao = null;

            try
            {
                // A single connection serves the header, the items and the execution summary, and
                // the finally block closes it.
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                myTransacao_Estoque.Conexao = objConexao;

                // Carregar and the property reads below run while the header holds the connection;
                // the finally block detaches it, so these values are read now.
                myTransacao_Estoque.Carregar();
                _ = myTransacao_Estoque.Almoxarifado; // Força a carga do almoxarifado.
                _ = myTransacao_Estoque.Sessao_Criacao; // Força a carga da sessao de criação.
                _ = myTransacao_Estoque.Tipo_Movimento_Entrada; // Força a carga do tipo de movimentação de entrada.
                _ = myTransacao_Estoque.Tipo_Movimento_Saida; // Força a carga do tipo de movimentação de saída.

                // A new items object replaces any previous one; it is assigned to the field
                // directly, so no Itens change notification is raised here.
                myItens = new Transacao_Estoque_Itens(Sessao.Sessao_Atual, objConexao);

                // The items are loaded for this header; an error stops the event wiring and leaves
                // Carregado false.
                retorno = myItens.Carregar(myTransacao_Estoque);

                if (retorno == null)
                {
                    // Forwards the items object's own Itens notification as this controller's
                    // Itens notification, so a grid bound here sees list changes.
                    myItens.PropertyChanged += (s, e) =>
                    {
                        if (e.PropertyName == nameof(Itens))
                            NotifyPropertyChanged(nameof(Itens));
                    };

                    // When the items object asks for a reload, the parameterless overload runs,
                    // which opens its own connection; its returned error is discarded.
                    myItens.CALTARIX_Recarregar_Itens += (s, e) =>
                    {
                        Recarregar_Itens();
                    };

                    // On failure the out assignment has already replaced myInfo with a zeroed
                    // Trans_Info, and Carregado stays false.
                    retorno = Pegar_Info_Execucao(objConexao, out myInfo);

                    if (retorno == null)
                    {
                        Carregado = true;
                    }
                }
            }
            catch (Exception bst)
            {
                // Errors are captured rather than rethrown so the caller receives them as the
                // return value.
                retorno = bst;
            }
            finally
            {
                // The connection is closed only if it ended open; a failure in the constructor
                // leaves it null.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                // Both business objects are detached on every path, so later calls must lend them
                // a connection again.
                myTransacao_Estoque.Conexao = null;
                if (myItens != null)
                    myItens.Conexao = null;
            }

            return retorno;
        }

        /// <summary>
        /// Recarrega os itens da transação.
        /// </summary>
        /// <returns></returns>
        public Exception? Recarregar_Itens()
        {
            // Opens a dedicated connection and delegates to the overload; precondition: Carregar
            // has created the items object, otherwise the overload's dereference throws and the
            // exception is returned.
            ConexaoSqlClient? objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // An error returned by the overload is handed on to the caller.
                Exception? retorno = Recarregar_Itens(objConexao);

                // The connection is closed on the normal path even when the overload returned an
                // error.
                objConexao.Fechar();

                return retorno;
            }
            catch (Exception bst)
            {
                // On an exception the connection is closed only if it is still open.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                return bst;
            }
        }

        /// <summary>
        /// Recarrega os itens da transação.
        /// </summary>
        /// <param name="objConexao">Conexão de banco de dados válida e ativa.</param>
        /// <returns></returns>
        public Exception? Recarregar_Itens(ConexaoSqlClient objConexao)
        {
            // The items object borrows the caller's connection only for this load; the caller
            // keeps ownership and closes it.
            myItens!.Conexao = objConexao;

            Exception? retorno = myItens!.Carregar(myTransacao_Estoque);

            myItens.Conexao = null;

            if (retorno == null)
            {
                // The summary is refreshed only after the items load succeeds; if it then fails,
                // myInfo is already a zeroed object, and Info is still notified.
                retorno = Pegar_Info_Execucao(objConexao, out myInfo);
                NotifyPropertyChanged(nameof(Info));
            }

            return retorno;
        }

        /// <summary>
        /// Processa os itens da transação.
        /// </summary>
        /// <param name="iQtde_Itens_Erro">Retorna a quantidade de itens com erro.</param>
        /// <returns></returns>
        public Exception? Processar(out int iQtde_Itens_Erro)
        {
            // Processes every unprocessed item, either all in one database transaction or one
            // transaction per item, as chosen by Tipo_Transacao.
            ConexaoSqlClient? objConexao = null;

            try
            {
                // Set before anything can throw, so the out parameter is always assigned; the
                // catch resets it to 0.
                iQtde_Itens_Erro = 0;
                Exception? retorno = null;
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // A rotating inventory may be processed only when the procedure returns no
                // uncounted items; the check runs before any database transaction is opened.
                if (Transacao.Tipo == clsTransacao_Estoque.eTipo.Inventario_Rotativo)
                {
                    // Verifica se todos os itens foram contados.
                    Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Rotativo_Pegar_Nao_Contados");
                    sp.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID, false);

                    objConexao.Carregar_Stored_Procedure(sp);

                    if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        // The count goes into the message; the catch then sets the out value back
                        // to 0, so the caller learns the count only from the message.
                        iQtde_Itens_Erro = sp.Retorno_DataSet.Tables[0].Rows.Count;

                        throw new MensagemInformativa_Exception($"Existem {iQtde_Itens_Erro} itens que ainda não foram contados. Todos os itens devem ser contados para processar a transação.");
                    }
                }

                // Auditing is required only when the parameter's value is exactly "1"; a missing
                // parameter falls back to "" and disables it.
                bool flag_auditar = (clsParametro.Pegar(objConexao, "ERP_ESTO_TRAN_MAN_AUDITAR", "").Valor == "1");

                Transacao.Conexao = objConexao;

                // In all-or-nothing mode one transaction spans the whole loop and is committed or
                // rolled back after it.
                if (Transacao.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Transacao_Unica) // Transação massiva.
                    objConexao.Transacao_Begin();

                // Each grid row is reloaded by ID on the shared connection; rows that fail to load
                // are skipped.
                foreach (Transacao_Estoque_Item item in Itens!.Itens)
                {
                    clsTransacao_Estoque_Item rtitem = new clsTransacao_Estoque_Item(Sessao.Sessao_Atual, objConexao);
                    rtitem.ID = item.GridCol_ID;

                    if (rtitem.Carregar())
                    {
                        // Items that already have an origin or destination kardex ID count as
                        // processed and are skipped, so running again does not post them twice.
                        if (rtitem.Kardex_Origem_ID.IsNullOrWhiteSpace() && rtitem.Kardex_Destino_ID.IsNullOrWhiteSpace())
                        {
                            // In per-item mode each item gets its own transaction, committed after
                            // the item is handled.
                            if (Transacao.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Transacao_Por_Item)
                                objConexao.Transacao_Begin();

                            // A transfer takes two movements with the same parameter object: an
                            // exit from the origin warehouse, then an entry into the destination.
                            if (rtitem.Tipo == clsTransacao_Estoque_Item.eTipo.Transferencia_Entre_Almoxarifados)
                            {
                                /* Primeiro, movimenta a saida. */

                                Movimentacao.Parametros parms = new Movimentacao.Parametros();
                                parms.Produto_ID = rtitem.Produto_ID;
                                parms.Almoxarifado = rtitem.Almoxarifado_Origem;

                                if (!rtitem.Lote_Numero.IsNullOrWhiteSpace())
                                {
                                    parms.Lote = new clsLote()
                                    {
                                        Produto = rtitem.Produto,
                                        Numero = rtitem.Lote_Numero,
                                        Validade = rtitem.Lote_Validade
                                    };
                                }

                                parms.Documento = rtitem.Documento;
                                parms.Observacoes = rtitem.Observacoes;
                                parms.Custo = decimal.MinValue; // Usa o valor atual de custo atual deste Produto.
                                parms.Data_Movimento = DateTime.MinValue; // Usa a data atual DB.
                                parms.Hora_Movimento = DateTime.MinValue; // Usa a hora atual DB.
                                parms.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Saida;
                                parms.Quantidade = rtitem.Quantidade;

                                // One key is created per item and carried into both legs, because
                                // parms is reused for the entry.
                                parms.Chave_Transferencia = Guid.NewGuid();

                                Movimentacao ctrl_movimentacao = new Movimentacao(Sessao.Sessao_Atual, objConexao);
                                // The exit is posted first, so the entry can copy its resolved
                                // cost and date.
                                retorno = ctrl_movimentacao.Movimentar(parms, out clsKardex mvto_saida);

                                if (retorno == null)
                                {
                                    mvto_saida.Conexao = objConexao;
                                    // Reloading the exit kardex reads the cost and date the
                                    // database actually used, replacing the MinValue placeholders.
                                    mvto_saida.Carregar();

                                    // The entry gets the exit's cost and timestamp, so both legs
                                    // carry the same value and moment.
                                    parms.Custo = mvto_saida.Custo_Movimento;
                                    parms.Data_Movimento = mvto_saida.Data_Movimento;
                                    parms.Hora_Movimento = mvto_saida.Data_Movimento;

                                    parms.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                    parms.Almoxarifado = rtitem.Almoxarifado_Destino;

                                    retorno = ctrl_movimentacao.Movimentar(parms, out clsKardex mvto_entrada);

                                    if (retorno == null)
                                    {
                                        // Both kardex records are linked to the item, which marks
                                        // it as processed for later runs.
                                        rtitem.Registrar_Movimentacao(mvto_saida, mvto_entrada);
                                    }
                                    else // Erro na movimentação de entrada.
                                    {
                                        // In Single mode the exit leg is undone before the error
                                        // is recorded, so no exit is committed without its entry.
                                        if (Transacao.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Transacao_Por_Item)
                                        {
                                            objConexao.Transacao_Rollback();
                                            // A new transaction is opened because the per-item
                                            // commit after this branch needs one to be active.
                                            objConexao.Transacao_Begin();
                                        }

                                        // The item stores the error message and the counter grows;
                                        // in per-item mode the loop goes on to the next item.
                                        rtitem.Atualizar_Erro(retorno.Message);
                                        iQtde_Itens_Erro++;

                                        if (Transacao.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Transacao_Unica)
                                        {
                                            // Leaving the loop here ends in the rollback after it,
                                            // which also undoes the exit leg already posted.
                                            break; // Se a transação for Massiva (tudo ou nada), então sai do loop.
                                        }
                                    }
                                }
                                else // Erro na movimentação de saída.
                                {
                                    // A failed exit leaves nothing to undo for this item, so no
                                    // rollback is done here in per-item mode.
                                    rtitem.Atualizar_Erro(retorno.Message);
                                    iQtde_Itens_Erro++;

                                    if (Transacao.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Transacao_Unica)
                                    {
                                        break; // Se a transação for Massiva (tudo ou nada), então sai do loop.
                                    }
                                }
                            }
                            else // Entrada/ Saída/ Ajuste do Físico
                            {
                                // The audit rule applies only to entry, exit and physical
                                // adjustment items, not to transfers; a transaction counts as
                                // unaudited only when both the audit session ID is blank and the
                                // audit date is MinValue.
                                if (flag_auditar)
                                {
                                    // The check reads the header fields held in memory; Auditar
                                    // does not reload the header, so they change only after
                                    // another Carregar or header reload.
                                    if (Transacao.Sessao_Auditoria_ID.IsNullOrWhiteSpace() && Transacao.Auditoria_Data == DateTime.MinValue)
                                        throw new MensagemInformativa_Exception($"As configurações atuais exigem que a transação seja auditada por usuário autorizado antes de ser processada.");
                                }

                                Movimentacao.Parametros parms = new Movimentacao.Parametros();
                                parms.Produto_ID = rtitem.Produto_ID;
                                parms.Almoxarifado = rtitem.Almoxarifado_Origem;

                                if (!rtitem.Lote_Numero.IsNullOrWhiteSpace())
                                {
                                    parms.Lote = new clsLote()
                                    {
                                        Produto = rtitem.Produto,
                                        Numero = rtitem.Lote_Numero,
                                        Validade = rtitem.Lote_Validade
                                    };
                                }

                                // Unlike transfers, these items post with the cost and date stored
                                // on the item itself.
                                parms.Documento = rtitem.Documento;
                                parms.Observacoes = rtitem.Observacoes;
                                parms.Custo = rtitem.Custo;
                                parms.Data_Movimento = rtitem.Data_Transacao;
                                parms.Hora_Movimento = DateTime.MinValue; // Usa a hora atual DB.

                                if (rtitem.Tipo == clsTransacao_Estoque_Item.eTipo.Somar)
                                {
                                    parms.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                    parms.Quantidade = rtitem.Quantidade;
                                    // Trim removes the leading space when the item had no
                                    // observations; for example "" becomes "[ATMOS: Transação
                                    // Manual Tipo SOMAR]".
                                    parms.Observacoes = $"{parms.Observacoes} [ATMOS: Transação Manual Tipo SOMAR]".Trim();
                                }
                                else if (rtitem.Tipo == clsTransacao_Estoque_Item.eTipo.Subtrair)
                                {
                                    parms.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Saida;
                                    parms.Quantidade = rtitem.Quantidade;
                                    parms.Observacoes = $"{parms.Observacoes} [ATMOS: Transação Manual Tipo SUBTRAIR]".Trim();
                                }
                                else if (rtitem.Tipo == clsTransacao_Estoque_Item.eTipo.Ajustar_Fisico)
                                {
                                    // Physical adjustment turns a target balance into a movement
                                    // of the difference from the current physical balance.
                                    clsEstoque estoque = new clsEstoque(Sessao.Sessao_Atual, objConexao);
                                    estoque.Almoxarifado = parms.Almoxarifado;
                                    estoque.Produto = parms.Produto;
                                    estoque.Carregar_Por_Produto(); // Carrega o estoque atual do produto.

                                    // Example: balance 7 and target 10 post an entry of 3; balance
                                    // 12 and target 10 post an exit of 2.
                                    if (estoque.Saldo_Fisico < rtitem.Quantidade)
                                    {
                                        parms.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                        parms.Quantidade = rtitem.Quantidade - estoque.Saldo_Fisico;
                                    }
                                    else if (estoque.Saldo_Fisico > rtitem.Quantidade)
                                    {
                                        parms.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Saida;
                                        parms.Quantidade = estoque.Saldo_Fisico - rtitem.Quantidade;
                                    }
                                    else
                                    {
                                        // When the balance already equals the target, a
                                        // zero-quantity entry is still posted, so the item gets a
                                        // kardex record and counts as processed.
                                        parms.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                        parms.Quantidade = 0;
                                    }

                                    // The target is recorded in the observations because the
                                    // posted quantity is only the difference.
                                    parms.Observacoes = $"{parms.Observacoes} [ATMOS: Transação Manual Tipo AJUSTAR O FÍSICO - Alvo: {rtitem.Quantidade}]".Trim();
                                }

                                Movimentacao ctrl_movimentacao = new Movimentacao(Sessao.Sessao_Atual, objConexao);
                                retorno = ctrl_movimentacao.Movimentar(parms, out clsKardex mvto);

                                if (retorno == null)
                                {
                                    // Links the single kardex record to the item, marking it as
                                    // processed.
                                    rtitem.Registrar_Movimentacao(mvto);
                                }
                                else // Erro na movimentação.
                                {
                                    rtitem.Atualizar_Erro(retorno.Message);
                                    iQtde_Itens_Erro++;

                                    if (Transacao.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Transacao_Unica)
                                    {
                                        break; // Se a transação for Massiva (tudo ou nada), então sai do loop.
                                    }
                                }
                            }

                            if (Transacao.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Transacao_Por_Item)
                            {
                                // In per-item mode each item is committed independently, so later
                                // failures do not undo earlier items.
                                objConexao.Transacao_Commit(false); // Confirma o item.
                            }
                        }
                    }
                }

                if (Transacao.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Transacao_Unica)
                {
                    // One failed item rolls back the whole batch; in this mode the loop has
                    // already stopped at the first error.
                    if (iQtde_Itens_Erro == 0) // Sem erro durante a execução.
                        objConexao.Transacao_Commit(false);
                    else
                        objConexao.Transacao_Rollback();
                }

                // Reloads the items and summary on the same connection so the grid shows the new
                // processing state and errors; null is returned below whatever this reload
                // returns.
                retorno = Recarregar_Itens(objConexao);

                objConexao.Fechar();

                return null; // Sucesso
            }
            catch (Exception bst)
            {
                // On an exception any open transaction is rolled back along with closing the
                // connection.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar_e_Rollback();

                iQtde_Itens_Erro = 0;

                return bst;
            }
            finally
            {
                // Runs on both paths so the header does not keep a reference to the closed
                // connection.
                Transacao.Conexao = null;
            }
        }

        /// <summary>
        /// Pega as informações de execução da transação.
        /// </summary>
        /// <param name="info">Informações retornadas.</param>
        /// <returns></returns>
        public Exception? Pegar_Info_Execucao(out Trans_Info info)
        {
            Exception? retorno = null;
            // Assigned first so the out parameter holds a zeroed object even when the connection
            // cannot be opened.
            info = new Trans_Info();

            ConexaoSqlClient? objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // The overload's error is returned as is; the connection is closed either way.
                retorno = Pegar_Info_Execucao(objConexao, out info);

                objConexao.Fechar();
            }
            catch (Exception bst)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                retorno = bst;
            }

            return retorno;
        }

        /// <summary>
        /// Pega as informações de execução da transação.
        /// </summary>
        /// <param name="info">Informações retornadas.</param>
        /// <returns></returns>
        public Exception? Pegar_Info_Execucao(ConexaoSqlClient objConexao, out Trans_Info info)
        {
            Exception? retorno = null;
            // The out value stays all zeros unless the procedure returns a row.
            info = new Trans_Info();

            try
            {
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Pegar_Info_Execucao");
                sp.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID, false);

                objConexao.Carregar_Stored_Procedure(sp);

                // Only the first row is read; an empty result means the transaction ID does not
                // exist and is reported as an error.
                if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow row = sp.Retorno_DataSet.Tables[0].Rows[0];

                    // Convert.ToDecimal accepts any numeric column type the procedure returns, so
                    // the four totals arrive as decimals.
                    info.Quantidade_Itens = Convert.ToDecimal(row["Qtde_Itens"]);
                    info.Quantidade_Itens_Pendentes = Convert.ToDecimal(row["Qtde_Itens_Pendentes"]);
                    info.Quantidade_Itens_Processado = Convert.ToDecimal(row["Qtde_Itens_Processado"]);
                    info.Percentual_Executado = Convert.ToDecimal(row["Perc_Executado"]);
                }
                else
                    retorno = new Exception($"Transação {myTransacao_Estoque.ID} não localizada.");
            }
            catch (Exception bst)
            {
                retorno = bst;
            }

            return retorno;
        }

        /// <summary>
        /// Remove os itens pendentes da transação.
        /// </summary>
        /// <returns></returns>
        public Exception? Remover_Itens_Pendentes()
        {
            ConexaoSqlClient? objConexao = null;

            try
            {
                // The procedure deletes the pending items, and the reload then runs on the same
                // connection before the finally block closes it.
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Remover_Itens_Pendentes");
                sp.Adicionar_Parametro_Retorno("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID);

                objConexao.Executar_Stored_Procedure(sp);

                // Without this reload the grid and Info would still show the deleted items.
                Exception? retorno = Recarregar_Itens(objConexao);

                return retorno;
            }
            catch (Exception bst)
            {
                return bst;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Atualiza alguns campos da Transação do Estoque.
        /// </summary>
        /// <param name="entrada">Novo tipo de movimento de entrada a ser usado na transação.</param>
        /// <param name="saida">Novo tipo de movimento de saída a ser usado na transação.</param>
        /// <param name="sObservacoes">Novas observações da transação.</param>
        /// <returns></returns>
        public Exception? Atualizar_Cabecalho(clsTipo_Movimento entrada, clsTipo_Movimento saida, string sObservacoes)
        {
            // Updates the observations and the entry and exit movement types, with the current
            // session ID sent to the procedure.
            ConexaoSqlClient? objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                entrada.Conexao = objConexao;
                // Both movement types are loaded over the new connection before their IDs are sent
                // to the procedure.
                entrada.Carregar();

                saida.Conexao = objConexao;
                saida.Carregar();

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Atualizar_Cabecalho");
                sp.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID, false);
                sp.Adicionar_Parametro("@trest_sessa_id", SqlDbType.Int, Sessao.Sessao_Atual.ID, false);
                sp.Adicionar_Parametro("@trest_observacoes", SqlDbType.VarChar, sObservacoes, false);
                sp.Adicionar_Parametro("@trest_entrada_moty_id", SqlDbType.Int, entrada.ID, false);
                sp.Adicionar_Parametro("@trest_saida_moty_id", SqlDbType.Int, saida.ID, false);

                objConexao.Executar_Stored_Procedure(sp);

                Transacao.Conexao = objConexao;
                // Reloading the header on the same connection makes Transacao reflect the new
                // observations and movement types.
                Transacao.Carregar(); // Recarrega o objeto da Transação para refletir as alterações.

                objConexao.Fechar();

                // These lines run only after the update succeeds; the catch path does not touch
                // the parameters' connections.
                entrada.Conexao = null; // Invalida a conexao do parametro.
                saida.Conexao = null; // Invalida a conexao do parametro.

                return null; // Sucesso
            }
            catch (Exception bst)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                return bst;
            }
        }

        /// <summary>
        /// Adiciona um item na transação.
        /// </summary>
        /// <param name="numero_serie"></param>
        /// <param name="sDocumento"></param>
        /// <param name="sObservacoes"></param>
        /// <returns></returns>
        public Exception? Adicionar_Por_Numero_Serie(string numero_serie, string sDocumento, string sObservacoes)
        {
            ConexaoSqlClient? objConexao = null;

            try
            {
                // The serial number is trimmed before the lookup so surrounding spaces do not make
                // it miss.
                numero_serie = numero_serie.Trim();

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // The lookup returns a tuple: Item1 carries an error, Item2 is the product key and
                // Item5 is the warehouse key used below.
                var retorna_procura = Consultas.Localizar_Numero_de_Serie(objConexao, numero_serie);

                if (retorna_procura.Item1 != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();

                    return retorna_procura.Item1;
                }

                // Empty or whitespace-only document and observation values get fixed defaults.
                if (sDocumento.IsNullOrWhiteSpace())
                    sDocumento = "AJUSTE";

                if (sObservacoes.IsNullOrWhiteSpace())
                    sObservacoes = "ATMOS: SAÍDA POR LEITURA DE N° SÉRIE NO AJUSTE DE ESTOQUE";

                // A serial-number read becomes a Subtrair item of quantity 1 whose lot number is
                // the serial number, taking the unit out of the warehouse where the lookup found
                // it.
                clsTransacao_Estoque_Item objItem = new clsTransacao_Estoque_Item(Sessao.Sessao_Atual);
                objItem.Lote_Numero = numero_serie;
                // MinValue marks a lot with no validity date.
                objItem.Lote_Validade = DateTime.MinValue;
                objItem.Tipo = clsTransacao_Estoque_Item.eTipo.Subtrair;
                objItem.Data_Transacao = DateTime.MinValue; // USa Data/Hora Atual
                objItem.Quantidade = 1;
                objItem.Custo = decimal.MinValue; // Usa o custo atual do Produto
                objItem.Documento = sDocumento;
                objItem.Observacoes = sObservacoes;
                objItem.Transacao_Estoque = Transacao;

                clsAlmoxarifado alm = new clsAlmoxarifado(Sessao.Sessao_Atual, objConexao);
                alm.Pkey = retorna_procura.Item5;
                alm.Carregar();

                objItem.Almoxarifado_Origem = alm;
                // Only Subtrair and transfers use a destination, so this item has none.
                objItem.Almoxarifado_Destino = null;

                // The product is given only by its key from the lookup.
                objItem.Produto = new clsProduto() { Pkey = retorna_procura.Item2 };

                Itens!.Conexao = objConexao;

                // The item is saved through the items object on the borrowed connection; the
                // reload after it runs only on success and its result is not returned.
                Exception? retorno = Itens.Adicionar_Item(objItem);

                if (retorno == null)
                    Recarregar_Itens(objConexao);

                objConexao.Fechar();

                return retorno;
            }
            catch (Exception bst)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                return bst;
            }
            finally
            {
                // Runs on every path, so Itens must be non-null (Carregar must have run) or this
                // line itself throws.
                Itens!.Conexao = null;
            }
        }

        /// <summary>
        /// Marca a transação como auditada (supervisionada).
        /// </summary>
        /// <returns></returns>
        public Exception? Auditar()
        {
            ConexaoSqlClient? objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // Records the current session as supervisor of the transaction; this controller's
                // header object is not reloaded here.
                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Auditar");
                sp.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID, false);
                sp.Adicionar_Parametro("@trest_supervisao_sessa_id", SqlDbType.Int, Sessao.Sessao_Atual.ID, false);

                objConexao.Executar_Stored_Procedure(sp);

                objConexao.Fechar();

                return null; // Sucesso
            }
            catch (Exception bst)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                return bst;
            }
        }
    }
}

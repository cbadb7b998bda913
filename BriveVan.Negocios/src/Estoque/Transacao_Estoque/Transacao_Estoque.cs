/*
 * Wraps one stock transaction (its header, its item list and its progress counters) and runs every
 * database step for it: loading, reloading, processing items into stock movements, removing
 * pending items, editing the header, adding an item by serial number, and auditing. Each public
 * operation opens its own ConexaoSqlClient from the logon connection string. It lends that
 * connection to the header or item objects through their Conexao property, then detaches it and
 * closes the connection. Failures are returned as an Exception instead of being thrown. Carregar
 * must run before the other operations, because it creates the item collection and subscribes to
 * its events. Processar turns each unprocessed item into one or two Movimentar calls, using either
 * one database transaction for the whole run or one transaction per item, and then reloads the
 * items and Info.
 */
using System;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Global;
using System.Data;
using CALTARIX;
using System.Runtime.CompilerServices;
using BriveVan.Negocios.Estoque.Movimentacao;
using BriveVan.Objetos.Complexos;

namespace BriveVan.Negocios.Estoque.Transacao_Estoque
{
    /// <summary>
    /// Raises PropertyChanged for Itens, both from its own setter and forwarded from the item
    /// collection, and for Info after each item reload; Carregado changes are not announced.
    /// </summary>
    public class Transacao_Estoque : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Progress counters of the transaction, filled by Pegar_Info_Execucao from the first row
        /// of its stored procedure; every counter starts at zero.
        /// </summary>
        public class Trans_Info
        {
            public decimal Quantidade_Itens { get; set; } = decimal.Zero;
            public decimal Quantidade_Itens_Processado { get; set; } = decimal.Zero;
            public decimal Quantidade_Itens_Pendentes { get; set; } = decimal.Zero;
            /// <summary>
            /// Copied from the Perc_Executado column as returned; this class never computes it from
            /// the other counts.
            /// </summary>
            public decimal Percentual_Executado { get; set; } = decimal.Zero;
        }

        /// <summary>
        /// Header object owned by this wrapper; the constructor creates it with only its ID set and
        /// Carregar fills it. Its Conexao is meant to be set only for the length of a call.
        /// </summary>
        private BriveVan.Objetos.clsTransacao_Estoque myTransacao_Estoque;
        /// <summary>
        /// Item collection; it stays null until Carregar creates it, so Recarregar_Itens,
        /// Processar, Remover_Itens_Pendentes and Adicionar_Por_Numero_Serie all need Carregar to
        /// have run first.
        /// </summary>
        private Transacao_Estoque_Itens myItens;

        /// <summary>
        /// Evento executado quando qualquer propriedade for alterada
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Responsável por notificar que houve alteracao em alguma propriedade
        /// </summary>
        /// <param name="propertyName">Propriedade alterada</param>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Becomes true only at the very end of a fully successful Carregar and is never reset to
        /// false.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        public BriveVan.Objetos.clsTransacao_Estoque Transacao
        {
            get { return myTransacao_Estoque; }
        }

        /// <summary>
        /// Itens da Transacao de Estoque
        /// </summary>
        public Transacao_Estoque_Itens Itens
        {
            get { return myItens; }
            // The setter raises PropertyChanged, but Carregar writes the field directly, so
            // creating the collection there raises no notification.
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Each Pegar_Info_Execucao call that writes to out myInfo replaces this object rather than
        /// changing it, so a caller holding an earlier Info reference keeps the old values.
        /// </summary>
        private Transacao_Estoque.Trans_Info myInfo = new Trans_Info();
        public Transacao_Estoque.Trans_Info Info
        {
            get { return myInfo; }
        }

        /// <summary>
        /// Construtor da Classe
        /// </summary>
        public Transacao_Estoque(BriveVan.Objetos.clsTransacao_Estoque transacao)
        {
            // A new header object bound to the current session is built and only the ID is copied
            // from the argument; the caller's object is neither kept nor modified, and all other
            // header data comes from Carregar.
            myTransacao_Estoque = new BriveVan.Objetos.clsTransacao_Estoque(GlobalUtil.Sessao.Sessao_Atual);
            myTransacao_Estoque.ID = transacao.ID;
        }

        /// <summary>
        /// Carrega as informacoes da transacao de estoque
        /// </summary>
        /// <returns>Erro Interno</returns>
        public System.Exception Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The header borrows this connection; the finally block sets it back to null
                // whether loading succeeds or fails.
                myTransacao_Estoque.Conexao = objConexao;

                //Carregar a transacao
                myTransacao_Estoque.Carregar();

                //Preencher informacoes das propriedades
                _ = myTransacao_Estoque.Almoxarifado;
                // These reads are discarded and run only for their effect on the header object;
                // they take place while Conexao is still assigned, before the finally block clears
                // it.
                _ = myTransacao_Estoque.Sessao_Criacao;
                _ = myTransacao_Estoque.Tipo_Movimento_Entrada;
                _ = myTransacao_Estoque.Tipo_Movimento_Saida;

                //Carregar os itens
                myItens = new Transacao_Estoque_Itens(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // A new collection replaces any previous one, so a second Carregar drops the old
                // collection together with its event subscriptions. On an error the method returns
                // early; the finally block still closes the connection and Carregado stays false.
                System.Exception erro = myItens.Carregar(myTransacao_Estoque);
                if (erro != null) { return erro; }

                //Registrar eventos
                myItens.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((object s, System.ComponentModel.PropertyChangedEventArgs e) =>
                {
                    // Only the Itens property name is forwarded to this object's listeners; other
                    // changes inside the collection are not raised again here.
                    if (e.PropertyName == "Itens")
                    {
                        NotifyPropertyChanged("Itens");
                    }
                });
                // When the collection asks for a reload, the parameterless overload is used, so
                // the reload opens its own connection because this one is closed when Carregar
                // returns. The error that overload returns is discarded.
                myItens.CALTARIX_Recarregar_Itens += new EventHandler<EventArgs>((object s, EventArgs e) => Recarregar_Itens());

                //Preencher as informacoes de execucao
                erro = Pegar_Info_Execucao(objConexao, out myInfo);
                // The counters use the same connection. A failure here returns an error and leaves
                // Carregado false, even though the header and items have already been loaded.
                if (erro != null) { return erro; }

                //Marcar como carregado
                Carregado = true;

                //Retornar sucesso
                return null;
            }
            catch (Exception ex)
            {
                // Exceptions are returned instead of thrown, the same as in every public method
                // here, so callers must check for a non-null result.
                return ex;
            }
            finally
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
                // Both borrowed connections are detached, so any later operation has to supply its
                // own.
                myTransacao_Estoque.Conexao = null;
                if (myItens != null)
                {
                    myItens.Conexao = null;
                }
            }
        }

        /// <summary>
        /// Recarrega os itens da transacao de estoque.
        /// </summary>
        /// <returns>Erro Interno</returns>
        public System.Exception Recarregar_Itens()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The overload below does not catch exceptions; this wrapper catches them, closes
                // the connection if it is still open, and returns them.
                System.Exception erro = Recarregar_Itens(objConexao);
                objConexao.Fechar();
                return erro;
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
                return ex;
            }
        }

        /// <summary>
        /// Recarrega os itens da transacao de estoque.
        /// </summary>
        /// <param name="objConexao">Conexao a ser utilizada</param>
        /// <returns>Erro Interno</returns>
        public System.Exception Recarregar_Itens(ConexaoSqlClient objConexao)
        {
            // The connection is lent to the collection only for the item load, and it is detached
            // again even when that load returns an error.
            myItens.Conexao = objConexao;
            System.Exception erro = myItens.Carregar(myTransacao_Estoque);
            myItens.Conexao = null;
            if (erro == null)
            {
                // Info is refreshed only after a successful item load. If the info query fails,
                // myInfo becomes a fresh zeroed Trans_Info; the Info notification is raised in
                // both cases.
                erro = Pegar_Info_Execucao(objConexao, out myInfo);
                NotifyPropertyChanged("Info");
            }
            return erro;
        }

        /// <summary>
        /// Executa a transação de estoque
        /// </summary>
        /// <param name="iQtde_Itens_Erro">Quantidade de Itens com Erro (Se houver algum)</param>
        /// <returns>Erro Interno</returns>
        public System.Exception Processar(out int iQtde_Itens_Erro)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // The out count has to be assigned on every path. It starts at zero and counts
                // items whose movement returned an error.
                iQtde_Itens_Erro = 0;
                System.Exception retorno = null;
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                //Caso seja uma transacao rotativa, precisa verificar se todos os itens ja foram contados
                if (Transacao.Tipo == BriveVan.Objetos.clsTransacao_Estoque.eTipo.Rotativo)
                {
                    CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_Negocios_Transacao_Estoque_Rotativo_Pegar_Nao_Contados");
                    objSp.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID, false);
                    objConexao.Carregar_Stored_Procedure(objSp);
                    // For a rotary count, any returned row means some items have not been counted
                    // yet, so processing is refused before any movement or database transaction
                    // starts. For example, three rows put 3 into the message of the informative
                    // exception, which the catch below returns.
                    if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        iQtde_Itens_Erro = objSp.Retorno_DataSet.Tables[0].Rows.Count;
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format("Existem {0} itens que ainda não foram contados. Todos os itens devem ser contados para processar a transação.", iQtde_Itens_Erro));
                    }
                }

                //Verificar se a auditoria esta habilitada
                Boolean bAuditar = (BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_ESTO_TRAN_MAN_AUDITAR", "").Valor == "1");

                // Auditing is required only when the parameter value is exactly "1". From here the
                // header borrows the connection until the finally block.
                myTransacao_Estoque.Conexao = objConexao;
                // Unica wraps every item in one database transaction, begun once here and then
                // committed or rolled back after the loop. Processada instead begins and commits
                // one transaction per item inside the loop.
                if (myTransacao_Estoque.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Unica)
                {
                    objConexao.Transacao_Begin();
                }

                // Items are taken from the in-memory collection, but each one is reloaded by
                // GridCol_ID so the checks below use the values currently in the database.
                foreach (Transacao_Estoque_Item item in myItens.Itens)
                {
                    //Itens processados sao ignorados
                    BriveVan.Objetos.clsTransacao_Estoque_Item objItem = new BriveVan.Objetos.clsTransacao_Estoque_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objItem.ID = item.GridCol_ID;
                    // An item that fails to load is skipped without being counted as an error.
                    if (objItem.Carregar())
                    {
                        // An item with either kardex reference filled is treated as already
                        // processed and skipped, so a rerun after a partial failure only attempts
                        // the remaining items.
                        if (objItem.Kardex_Origem_ID.IsNullOrWhiteSpace() && objItem.Kardex_Destino_ID.IsNullOrWhiteSpace())
                        {
                            if (myTransacao_Estoque.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Processada)
                            {
                                // Begins the per-item transaction for Processada. It is committed
                                // after this item, whether its movement succeeded or its error was
                                // recorded.
                                objConexao.Transacao_Begin();
                            }

                            // A transfer runs as two movements: an output at the origin warehouse,
                            // then an input at the destination that uses the cost and date of that
                            // output.
                            if (objItem.Tipo == clsTransacao_Estoque_Item.eTipo.Transferir)
                            {
                                //Criar parametros de entrada
                                Movimentacao.Parametros objParametros = new Movimentacao.Parametros();

                                //Produto e origem
                                objParametros.Produto_ID = objItem.Produto_ID;
                                objParametros.Almoxarifado = objItem.Almoxarifado_Origem;

                                //Caso tenha o Lote, incluir o parametro
                                if (!objItem.Lote_Numero.IsNullOrWhiteSpace())
                                {
                                    objParametros.Lote = new clsLote(null);
                                    objParametros.Lote.Produto = objItem.Produto;
                                    objParametros.Lote.Numero = objItem.Lote_Numero;
                                    objParametros.Lote.Validade = objItem.Lote_Validade;
                                }

                                //Outras Informacoes
                                objParametros.Documento = objItem.Documento;
                                objParametros.Observacoes = objItem.Observacoes;
                                // The output leg is sent with cost -1 and DateTime.MinValue dates;
                                // the input leg later replaces them with the values read back from
                                // the output's kardex.
                                objParametros.Custo = -1;
                                objParametros.Data_Movimento = DateTime.MinValue;
                                objParametros.Hora_Movimento = DateTime.MinValue;
                                objParametros.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Saida;
                                objParametros.Quantidade = objItem.Quantidade;
                                // One new key serves both legs, because the same parameters object
                                // is reused for the input.
                                objParametros.Chave_Transferencia = Guid.NewGuid();

                                //Executar a movimentacao
                                Movimentacao.Movimentacao objMovimentacao = new Movimentacao.Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                retorno = objMovimentacao.Movimentar(objParametros, out BriveVan.Objetos.Complexos.clsKardex objKardex);
                                if (retorno == null)
                                {
                                    // The output kardex is reloaded on this connection to read the
                                    // cost and date it recorded. The input's Data_Movimento and
                                    // Hora_Movimento both take that kardex's Data_Movimento.
                                    objKardex.Conexao = objConexao;
                                    objKardex.Carregar();
                                    objParametros.Custo = objKardex.Custo_Movimento;
                                    objParametros.Data_Movimento = objKardex.Data_Movimento;
                                    objParametros.Hora_Movimento = objKardex.Data_Movimento;
                                    // Only the movement type, warehouse, cost and dates change for
                                    // the input leg; product, lot, quantity, document,
                                    // observations and transfer key stay the same.
                                    objParametros.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                    objParametros.Almoxarifado = objItem.Almoxarifado_Destino;

                                    //Realizar a Movimentacao da Entrada
                                    retorno = objMovimentacao.Movimentar(objParametros, out BriveVan.Objetos.Complexos.clsKardex objKardex_Entrada);
                                    if (retorno == null)
                                    {
                                        //Registrar o sucesso da execução do processamento--------
                                        objItem.Registrar_Movimentacao(objKardex, objKardex_Entrada);
                                        //--------------------------------------------------------
                                    }
                                    else
                                    {
                                        if (myTransacao_Estoque.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Processada)
                                        {
                                            // In Processada, the rollback undoes the output leg
                                            // already applied, and a new transaction is begun so
                                            // that the error record and the commit further down
                                            // still run inside a transaction.
                                            objConexao.Transacao_Rollback();
                                            objConexao.Transacao_Begin();
                                        }

                                        //Registrar o erro -------------
                                        objItem.Atualizar_Erro(retorno.Message);
                                        //------------------------------

                                        iQtde_Itens_Erro++;
                                        // In Unica the first failure ends the loop, the remaining
                                        // items are not attempted, and the run is rolled back
                                        // after the loop.
                                        if (myTransacao_Estoque.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Unica) { break; } //Transacao Unica = Falha todos os itens
                                    }
                                }
                                else
                                {
                                    //Registrar o erro -------------
                                    objItem.Atualizar_Erro(retorno.Message);
                                    //------------------------------


                                    iQtde_Itens_Erro++;
                                    if (myTransacao_Estoque.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Unica) { break; } //Transacao Unica = Falha todos os itens
                                }
                            }
                            else
                            {
                                //Caso esteja marcado para auditar e o item ainda nao foi auditado, retornar erro informarmando
                                if (bAuditar && myTransacao_Estoque.Sessao_Auditoria_ID.IsNullOrWhiteSpace() && myTransacao_Estoque.Auditoria_Data == DateTime.MinValue)
                                {
                                    // The audit requirement is checked only on this non-transfer
                                    // branch, so transfer items never hit it. Throwing ends the
                                    // whole loop, and in Processada the items committed before
                                    // this point stay committed.
                                    throw new MensagemInformativa_Exception("As configurações atuais exigem que a transação seja auditada por usuário autorizado antes de ser processada.");
                                }

                                Movimentacao.Parametros objParametros = new Movimentacao.Parametros();

                                //Produto e origem
                                objParametros.Produto_ID = objItem.Produto_ID;
                                objParametros.Almoxarifado = objItem.Almoxarifado_Origem;

                                //Caso tenha o Lote, incluir o parametro
                                if (!objItem.Lote_Numero.IsNullOrWhiteSpace())
                                {
                                    objParametros.Lote = new clsLote(null);
                                    objParametros.Lote.Produto = objItem.Produto;
                                    objParametros.Lote.Numero = objItem.Lote_Numero;
                                    objParametros.Lote.Validade = objItem.Lote_Validade;
                                }

                                //Outras Informacoes
                                objParametros.Documento = objItem.Documento;
                                objParametros.Observacoes = objItem.Observacoes;
                                // Unlike transfers, these movements pass the item's own cost and
                                // transaction date straight through.
                                objParametros.Custo = objItem.Custo;
                                objParametros.Data_Movimento = objItem.Data_Transacao;
                                objParametros.Hora_Movimento = DateTime.MinValue;

                                if (objItem.Tipo == clsTransacao_Estoque_Item.eTipo.Somar)
                                {
                                    objParametros.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                    objParametros.Quantidade = objItem.Quantidade;
                                    // The marker is appended to the observations, and Trim removes
                                    // the leading space when there were no observations.
                                    objParametros.Observacoes = (objParametros.Observacoes + " [ATMOS: Transação Manual Tipo SOMAR]").Trim();
                                }
                                else if (objItem.Tipo == clsTransacao_Estoque_Item.eTipo.Subtrair)
                                {
                                    objParametros.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Saida;
                                    objParametros.Quantidade = objItem.Quantidade;
                                    objParametros.Observacoes = (objParametros.Observacoes + " [ATMOS: Transação Manual Tipo SUBTRAIR]").Trim();
                                }
                                else if (objItem.Tipo == clsTransacao_Estoque_Item.eTipo.Ajustar)
                                {
                                    //Calcular a diferenca
                                    BriveVan.Objetos.Complexos.clsEstoque objEstoque = new BriveVan.Objetos.Complexos.clsEstoque(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    objEstoque.Almoxarifado = objParametros.Almoxarifado;
                                    objEstoque.Produto = objParametros.Produto;
                                    // The product's current physical balance in the origin
                                    // warehouse is loaded so the target quantity can be turned
                                    // into a difference.
                                    objEstoque.Carregar_Por_Produto();

                                    // Example: a target of 10 with a balance of 7 gives an input
                                    // of 3, and a balance of 12 gives an output of 2. A balance of
                                    // exactly 10 gives an input of zero, which is still sent to
                                    // Movimentar.
                                    if (objEstoque.Saldo_Fisico < objItem.Quantidade)
                                    {
                                        objParametros.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                        objParametros.Quantidade = (objItem.Quantidade - objEstoque.Saldo_Fisico);
                                    }
                                    else if (objEstoque.Saldo_Fisico > objItem.Quantidade)
                                    {
                                        objParametros.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Saida;
                                        objParametros.Quantidade = (objEstoque.Saldo_Fisico - objItem.Quantidade);
                                    }
                                    else
                                    {
                                        objParametros.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                        objParametros.Quantidade = decimal.Zero;
                                    }
                                    // The marker records the target quantity, not the computed
                                    // difference.
                                    objParametros.Observacoes = (objParametros.Observacoes + " [ATMOS: Transação Manual Tipo AJUSTAR O FÍSICO - Alvo: " + objItem.Quantidade + "]").Trim();
                                }

                                //Executar a movimentacao
                                Movimentacao.Movimentacao objMovimentacao = new Movimentacao.Movimentacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                // Somar, Subtrair and Ajustar each make one movement, so on
                                // success only one kardex is recorded on the item.
                                retorno = objMovimentacao.Movimentar(objParametros, out BriveVan.Objetos.Complexos.clsKardex objKardex);
                                if (retorno == null)
                                {
                                    //Registrar o sucesso da execução do processamento--------
                                    objItem.Registrar_Movimentacao(objKardex);
                                    //--------------------------------------------------------
                                }
                                else
                                {
                                    //Registrar o erro -------------
                                    objItem.Atualizar_Erro(retorno.Message);
                                    //------------------------------

                                    iQtde_Itens_Erro++;
                                    if (myTransacao_Estoque.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Unica) { break; } //Transacao Unica = Falha todos os itens
                                }
                            }

                            // Processada reaches this after every item that was not skipped,
                            // whether it succeeded or had its error recorded, so each item's
                            // outcome is committed separately.
                            if (myTransacao_Estoque.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Processada)
                            {
                                //Fazer commit da transacao
                                objConexao.Transacao_Commit(false);
                            }
                        }
                    }
                }

                if (myTransacao_Estoque.Tipo_Transacao == clsTransacao_Estoque.eTransacao.Unica)
                {
                    // All or nothing: a single counted failure rolls back every movement made in
                    // the run.
                    if (iQtde_Itens_Erro == 0)
                    {
                        objConexao.Transacao_Commit(false);
                    }
                    else
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                // Items and Info are reloaded on the same connection before it is closed. Item
                // failures are reported only through iQtde_Itens_Erro, and null is returned even
                // when that count is above zero.
                retorno = Recarregar_Itens(objConexao);
                objConexao.Fechar();
                return null; //Sucesso
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // The rollback undoes the open transaction: the whole run in Unica, or
                        // only the current item in Processada.
                        objConexao.Fechar_e_Rollback();
                    }
                }
                // On an exception the out count is set to zero and the exception is returned.
                iQtde_Itens_Erro = 0;
                return ex;
            }
            finally
            {
                // The header's borrowed connection is detached on every path.
                myTransacao_Estoque.Conexao = null;
            }
        }

        /// <summary>
        /// Pega as informações sobre o processamento geral
        /// </summary>
        /// <param name="info">Informações sobre a Execução</param>
        /// <returns>Erro Interno</returns>
        public System.Exception Pegar_Info_Execucao(out Transacao_Estoque.Trans_Info info)
        {
            System.Exception retorno = null;
            info = new Trans_Info();
            ConexaoSqlClient objConexao = null; 
            try
            {
                // Opens a private connection for callers that have none; the counters and any
                // error come from the overload below.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                retorno = Pegar_Info_Execucao(objConexao, out info);
                objConexao.Fechar();               
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
                retorno = ex;
            }
            return retorno;
        }

        /// <summary>
        /// Pega as informações sobre o processamento geral
        /// </summary>
        /// <param name="info">Informações sobre a Execução</param>
        /// <param name="objConexao">Conexão a ser utilizada</param>
        /// <returns>Erro Interno</returns>
        public System.Exception Pegar_Info_Execucao(ConexaoSqlClient objConexao, out Transacao_Estoque.Trans_Info info)
        {
            System.Exception retorno = null;
            // info is assigned before the try block, so callers always get a non-null object,
            // which stays zeroed when the query fails early.
            info = new Trans_Info();
            try
            {
                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_Negocios_Transacao_Estoque_Pegar_Info_Execucao");
                objSp.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID, false);
                objConexao.Carregar_Stored_Procedure(objSp);
                // Only the first row is read. When no row comes back, an error naming the
                // transaction ID is returned.
                if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    DataRow objRow = objSp.Retorno_DataSet.Tables[0].Rows[0];

                    // Convert.ToDecimal throws on DBNull. The catch below returns that exception,
                    // and the counters already copied into info stay set.
                    info.Quantidade_Itens = Convert.ToDecimal(objRow["Qtde_Itens"]);
                    info.Quantidade_Itens_Pendentes = Convert.ToDecimal(objRow["Qtde_Itens_Pendentes"]);
                    info.Quantidade_Itens_Processado = Convert.ToDecimal(objRow["Qtde_Itens_Processado"]);
                    info.Percentual_Executado = Convert.ToDecimal(objRow["Perc_Executado"]);
                }
                else
                {
                    retorno = new System.Exception("Transação " + myTransacao_Estoque.ID + " não localizada.");
                }
            }
            catch (Exception ex)
            {
                retorno = ex;
            }
            return retorno;
        }

        /// <summary>
        /// Removel itens pendentes de processar desta transação
        /// </summary>
        /// <returns>Erro Interno</returns>
        public System.Exception Remover_Itens_Pendentes()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_Negocios_Transacao_Estoque_Remover_Itens_Pendentes");
                objSp.Adicionar_Parametro_Retorno("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID);
                objConexao.Executar_Stored_Procedure(objSp);

                // The procedure removes the pending items in the database, then the in-memory
                // collection and Info are rebuilt on the same connection. The result of that
                // reload is what this method returns.
                return Recarregar_Itens(objConexao);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null)
                {
                    // The finally block closes the connection after the reload has used it, on
                    // both the success and the failure path.
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Atualizar informações do cabeçalho
        /// </summary>
        /// <param name="entrada">Tipo de Movimento de Entrada</param>
        /// <param name="saida">Tipo de Movimento de Saída</param>
        /// <param name="sObservacoes">Observações</param>
        /// <returns>Erro Interno</returns>
        public System.Exception Atualizar_Cabecalho(BriveVan.Objetos.clsTipo_Movimento entrada, BriveVan.Objetos.clsTipo_Movimento saida, string sObservacoes)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                entrada.Conexao = objConexao;
                // Both movement types are loaded on this connection before their IDs are read for
                // the procedure parameters below.
                entrada.Carregar();
                saida.Conexao = objConexao;
                saida.Carregar();

                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_Negocios_Transacao_Estoque_Atualizar_Cabecalho");
                objSp.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID, false);
                // The current session is recorded as the one making the header change.
                objSp.Adicionar_Parametro("@trest_sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);
                objSp.Adicionar_Parametro("@trest_observacoes", SqlDbType.VarChar, sObservacoes, false);
                objSp.Adicionar_Parametro("@trest_entrada_moty_id", SqlDbType.Int, entrada.ID, false);
                objSp.Adicionar_Parametro("@trest_saida_moty_id", SqlDbType.Int, saida.ID, false);

                objConexao.Executar_Stored_Procedure(objSp);

                myTransacao_Estoque.Conexao = objConexao;
                // The header is reloaded so that Transacao shows the values just saved.
                myTransacao_Estoque.Carregar(); //Recarregar o cabecalho

                objConexao.Fechar();

                entrada.Conexao = null;
                saida.Conexao = null;

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
                return ex;
            }
        }

        /// <summary>
        /// Adiciona um item com base no número de série a ser passado
        /// </summary>
        /// <param name="numero_serie">Número de Série a Localizar</param>
        /// <param name="sDocumento">Documento</param>
        /// <param name="sObservacoes">Observações</param>
        /// <returns>Erro Interno</returns>
        public System.Exception Adicionar_Por_Numero_Serie(string numero_serie, string sDocumento, string sObservacoes)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // A null serial number throws here before any connection exists, and the catch
                // returns that error. Surrounding spaces are trimmed before the lookup.
                numero_serie = numero_serie.Trim();
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                var erroSERIE = Consultas.Localizar_Numero_de_Serie(objConexao, numero_serie);
                // The lookup returns a tuple in which Item1 is an error, Item2 the product key and
                // Item5 the warehouse key used below. When Item1 is set, the connection is closed
                // and that error is returned.
                if (erroSERIE.Item1 != null)
                {
                    objConexao.Fechar();
                    return erroSERIE.Item1;
                }

                // Defaults are used when the document or the observations are blank.
                if (sDocumento.IsNullOrWhiteSpace())
                {
                    sDocumento = "AJUSTE";
                }

                if (sObservacoes.IsNullOrWhiteSpace())
                {
                    sObservacoes = "ATMOS: SAÍDA POR LEITURA DE N° SÉRIE NO AJUSTE DE ESTOQUE";
                }

                BriveVan.Objetos.clsTransacao_Estoque_Item objItem = new BriveVan.Objetos.clsTransacao_Estoque_Item(GlobalUtil.Sessao.Sessao_Atual);
                objItem.Lote_Numero = numero_serie;
                objItem.Lote_Validade = DateTime.MinValue;
                // The serial number is stored as the lot number of a one-unit Subtrair item, with
                // cost -1, MinValue dates, the warehouse where the number was found as origin, and
                // no destination.
                objItem.Tipo = clsTransacao_Estoque_Item.eTipo.Subtrair;
                objItem.Data_Transacao = DateTime.MinValue;
                objItem.Quantidade = decimal.One;
                objItem.Custo = -1;
                objItem.Documento = sDocumento;
                objItem.Observacoes = sObservacoes;
                objItem.Transacao_Estoque = myTransacao_Estoque;

                BriveVan.Objetos.clsAlmoxarifado objAlmoxarifado = new BriveVan.Objetos.clsAlmoxarifado(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objAlmoxarifado.Pkey = erroSERIE.Item5;
                objAlmoxarifado.Carregar();

                objItem.Almoxarifado_Origem = objAlmoxarifado;
                objItem.Almoxarifado_Destino = null;

                objItem.Produto = new BriveVan.Objetos.clsProduto(null);
                objItem.Produto.Pkey = erroSERIE.Item2;

                // The collection borrows this connection and the finally block detaches it;
                // myItens must already exist, so Carregar has to have run.
                Itens.Conexao = objConexao;
                var erro = myItens.Adicionar_Item(objItem);               
                if (erro == null)
                {
                    // The reload runs only after a successful add, and its error is not returned;
                    // the method returns the add's result.
                    Recarregar_Itens(objConexao);
                }
                objConexao.Fechar();
                return erro;
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
                return ex;
            }
            finally
            {
                // Runs on every path, including the early return after a failed lookup.
                Itens.Conexao = null;
            }
        }

        /// <summary>
        /// Auditar a transação
        /// </summary>
        /// <returns>Erro Interno</returns>
        public System.Exception Auditar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                CALTARIX.Stored_Procedure objSp = new CALTARIX.Stored_Procedure("sp_Negocios_Transacao_Estoque_Auditar");
                objSp.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID, false);
                // The current session is recorded as the supervising session. The header object is
                // not reloaded here, so the audit fields that Processar checks keep their earlier
                // in-memory values until the header is loaded again.
                objSp.Adicionar_Parametro("@trest_supervisao_sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);

                objConexao.Executar_Stored_Procedure(objSp);

                objConexao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
                return ex;
            }
        }
    }
}

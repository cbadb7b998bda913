/*
 * Wraps one stock transaction header and its item list for a bound screen: it loads the header,
 * the items and the execution counters, and turns each pending item into kardex movements through
 * Movimentacao. Every public operation opens its own ConexaoSqlClient from the logon connection
 * string. It lends that connection to the header, item and parameter objects through their Conexao
 * property, then clears or closes it afterwards. The overloads of Recarregar_Itens and
 * Pegar_Info_Execucao that take a connection let an operation reuse one already open. Carregar
 * must succeed before Itens or the item operations are used. Failures come back as Exception
 * values, with null meaning success.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Estoque.Transacao_Estoque
{
    public class Transacao_Estoque 
        : INotifyPropertyChanged
    {
        /// <summary>
        /// Header object for the current session; only its ID is set until Carregar fills the rest.
        /// </summary>
        private Objetos.clsTransacao_Estoque myTransacao_Estoque;
        /// <summary>
        /// Null until Carregar runs; Recarregar_Itens, Processar and Adicionar_Por_Numero_Serie
        /// dereference it.
        /// </summary>
        private Transacao_Estoque_Itens myItens;
        

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public Objetos.clsTransacao_Estoque Transacao
        {
            get
            {
                return myTransacao_Estoque;
            }
        }

        public Transacao_Estoque_Itens Itens
        {
            get
            {
                return myItens;
            }
            private set
            {
                myItens = value;
                NotifyPropertyChanged("Itens");
            }
        }


        /// <summary>
        /// Execution counters, replaced by the out parameter of Pegar_Info_Execucao; "Info" is
        /// raised only when they are refreshed through Recarregar_Itens.
        /// </summary>
        private Trans_Info myInfo = new Trans_Info();
        public Trans_Info Info 
        {
            get => myInfo; 
        }

        /// <summary>
        /// True only after the header, the items and the counters have all loaded without error.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        

        /// <summary>
        /// Copies just the ID into a fresh header bound to the current session, so the caller's
        /// object is never loaded or changed here.
        /// </summary>
        public Transacao_Estoque(Objetos.clsTransacao_Estoque transacao)
        {
            myTransacao_Estoque = new Objetos.clsTransacao_Estoque(Global.GlobalUtil.Sessao.Sessao_Atual);
            myTransacao_Estoque.ID = transacao.ID;
        }

        public Exception Carregar()
        {
            Exception myResult = null;
            ConexaoSqlClient myConexao = null;
            
            try
            {
                //Estrutura
                myConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                // The header loads through this connection, and its movement types and creating
                // session are read right after, while the connection is still set.
                myTransacao_Estoque.Conexao = myConexao;
                myTransacao_Estoque.Carregar();
                Objetos.clsSessao mySessao_Criacao = myTransacao_Estoque.Sessao_Criacao;

                Objetos.clsTipo_Movimento myMovimento_Entrada = myTransacao_Estoque.Tipo_Movimento_Entrada;
                Objetos.clsTipo_Movimento myMovimento_Saida = myTransacao_Estoque.Tipo_Movimento_Saida;


                // The item list shares the same connection, which the finally block later detaches
                // from both objects.
                myItens = new Transacao_Estoque_Itens(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
                myResult = myItens.Carregar(myTransacao_Estoque);
                if(myResult == null)
                {
                    // Forwards item-level changes, which the list raises as "Itens", so bindings
                    // on this object refresh too.
                    myItens.PropertyChanged += (s, e) => 
                    { 
                        if (e.PropertyName == "Itens") 
                            NotifyPropertyChanged("Itens");
                    };
                    // A reload request raised by any item triggers the parameterless
                    // Recarregar_Itens, which opens a new connection of its own.
                    myItens.CALTARIX_Recarregar_Itens += (s, e) =>
                    {
                        this.Recarregar_Itens();
                    };

                    // Counters are fetched only after the items loaded, and Carregado is set only
                    // when this last step also returns null.
                    if ((myResult = Pegar_Info_Execucao(myConexao, out myInfo)) == null)
                    {
                        Carregado = true;
                    }
                }

                return myResult;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only when it is open. Both objects then drop it, so
                // later calls cannot use a closed connection they still hold.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConexao.Fechar();
                myTransacao_Estoque.Conexao = null;
                if (myItens != null)
                    myItens.Conexao = null;


            }
        }

        /// <summary>
        /// Opens a connection only for the reload. On an exception it closes the connection if it
        /// is open and returns the exception instead of throwing.
        /// </summary>
        public Exception Recarregar_Itens()
        {
            ConexaoSqlClient myConexao = null;
            
            try
            {
                myConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                Exception myResult = this.Recarregar_Itens(myConexao);


                myConexao.Fechar();
                return myResult;
            }
            catch(Exception ex)
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConexao.Fechar();

                return ex;
            }
        }


        /// <summary>
        /// Reloads the items on the given connection and raises "Itens" even if that fails. The
        /// counters are re-read, and "Info" raised, only when the item reload succeeded.
        /// </summary>
        public Exception Recarregar_Itens(ConexaoSqlClient objConexao)
        {
            myItens.Conexao = objConexao;
            Exception myResult = myItens.Carregar(myTransacao_Estoque);
            myItens.Conexao = null;
            NotifyPropertyChanged("Itens");

            if (myResult == null)
            {
                myResult = Pegar_Info_Execucao(objConexao, out myInfo);
                NotifyPropertyChanged("Info");
            }

            return myResult;
        }

        /// <summary>
        /// Runs every item that has no kardex link yet and counts the failures in iQtde_Itens_Erro.
        /// Under Tudo_ou_Nada one database transaction covers the whole loop, and the first failure
        /// stops it. Under Um_por_Um each item gets its own transaction, committed at the end of
        /// that item. The method returns null whenever the loop finishes, however many items
        /// failed. Only an exception is returned, and in that case the count is 0.
        /// </summary>
        public Exception Processar(out int iQtde_Itens_Erro)
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                iQtde_Itens_Erro = 0;

                Exception myResult = null;
                myConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                // Reads the parameter once per run; manual audit is required only when its value
                // is exactly "1".
                var myAuditar_Manual = Objetos.clsParametro.Pegar(myConexao, "ERP_ESTO_TRAN_MAN_AUDITAR").Valor == "1";

                Transacao.Conexao = myConexao;
                // For Tudo_ou_Nada the single transaction starts before any item, so commit or
                // rollback after the loop covers all of them.
                if (Transacao.Tipo_Transacao == Objetos.clsTransacao_Estoque.eTransacao.Tudo_ou_Nada)
                    myConexao.Transacao_Begin();

                foreach(Transacao_Estoque_Item kvItem in Itens.Itens)
                {
                    Objetos.clsTransacao_Estoque_Item myItem = new Objetos.clsTransacao_Estoque_Item(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
                    myItem.ID = kvItem.GridCol_ID;
                    
                    // Items whose row cannot be loaded are skipped without being counted as
                    // errors.
                    if (myItem.Carregar())
                    {
                        // An item with either kardex ID filled has already been moved, so running
                        // Processar again only handles the items still pending.
                        if (myItem.Kardex_Origem_ID.IsNullOrWhiteSpace() && myItem.Kardex_Destino_ID.IsNullOrWhiteSpace())
                        {
                            if (Transacao.Tipo_Transacao == Objetos.clsTransacao_Estoque.eTransacao.Um_por_Um)
                                myConexao.Transacao_Begin();


                            // A transfer is an exit from the origin warehouse followed by an entry
                            // into the destination, using the header's exit and entry movement
                            // types.
                            if (myItem.Tipo == Objetos.clsTransacao_Estoque_Item.eTipo.Transferencia_Entre_Almoxarifados)
                            {
                                Movimentacao.Parametros myParm_Origem = new Movimentacao.Parametros();
                                myParm_Origem.Produto_ID = myItem.Produto_ID;
                                myParm_Origem.Almoxarifado = myItem.Almoxarifado_Origem;
                                
                                if(myItem.Lote_Numero.IsNotNullOrWhiteSpace())
                                {
                                    Objetos.clsLote myLote = new Objetos.clsLote();
                                    { 
                                        myLote.Produto = myItem.Produto;
                                        myLote.Numero = myItem.Lote_Numero;
                                        myLote.Validade = myItem.Lote_Validade;
                                    }
                                    myParm_Origem.Lote = myLote;
                                }
                                
                                myParm_Origem.Documento = myItem.Documento;
                                myParm_Origem.Observacoes = myItem.Observacoes;
                                // Cost and date are left unset for the exit; the entry below
                                // copies both from the kardex that the exit produced, so the two
                                // sides match.
                                myParm_Origem.Custo = double.MinValue; //double.MinValue quer dizer que não foi definido o custo.
                                myParm_Origem.Data_Movimento = DateTime.MinValue; //DateTime.MinValue quer dizer que não foi definido a data
                                myParm_Origem.Hora_Movimento = DateTime.MinValue;//DateTime.MinValue quer dizer que não foi preenchido a hora
                                myParm_Origem.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Saida;
                                myParm_Origem.Quantidade = myItem.Quantidade;
                                // One new key per transfer item; the destination parameters are
                                // taken from this same object, so both movements carry it.
                                myParm_Origem.Chave_Transferencia = Guid.NewGuid();


                                Objetos.Complexos.clsKardex myKardex_Origem ;

                                Movimentacao myMovimentacao = new Movimentacao(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
                                myResult = myMovimentacao.Movimentar(myParm_Origem, out myKardex_Origem);

                                if (myResult == null)
                                {
                                    myKardex_Origem.Conexao = myConexao;
                                    myKardex_Origem.Carregar();


                                    // Reuses the origin parameters, keeping product, lot,
                                    // document, quantity and key, and overrides only cost, date,
                                    // movement type and warehouse.
                                    Movimentacao.Parametros myParm_Destino = myParm_Origem;
                                    
                                    myParm_Destino.Custo = myKardex_Origem.Custo_Movimento;
                                    myParm_Destino.Data_Movimento = myKardex_Origem.Data_Movimento;
                                    myParm_Destino.Hora_Movimento = myKardex_Origem.Data_Movimento;
                                    myParm_Destino.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                    myParm_Destino.Almoxarifado = myItem.Almoxarifado_Destino;
                                    
                                    Objetos.Complexos.clsKardex myKardex_Destino;
                                    myResult = myMovimentacao.Movimentar(myParm_Destino, out myKardex_Destino);
                                    if(myResult == null)
                                    {
                                        myItem.Registrar_Movimentacao(myKardex_Origem, myKardex_Destino);
                                    }
                                    else
                                    {
                                        // Under Um_por_Um the rollback undoes the exit already
                                        // made, and the new transaction then holds the error
                                        // record written next, which the commit after the item
                                        // persists.
                                        if (Transacao.Tipo_Transacao == Objetos.clsTransacao_Estoque.eTransacao.Um_por_Um)
                                        {
                                            myConexao.Transacao_Rollback();
                                            myConexao.Transacao_Begin();
                                        }

                                        myItem.Atualizar_Erro(myResult.Message);
                                        iQtde_Itens_Erro++;

                                        // Under Tudo_ou_Nada the first failure ends the loop, and
                                        // the error count above 0 makes the closing step roll
                                        // back.
                                        if(Transacao.Tipo_Transacao == Objetos.clsTransacao_Estoque.eTransacao.Tudo_ou_Nada)
                                            break;
                                    }

                                }
                                else
                                {
                                    myItem.Atualizar_Erro(myResult.Message);
                                    iQtde_Itens_Erro++;

                                    if(Transacao.Tipo_Transacao == Objetos.clsTransacao_Estoque.eTransacao.Tudo_ou_Nada)
                                        break;
                                }
                            }
                            else
                            {
                                // The audit rule applies only to non-transfer items. Throwing
                                // jumps to the catch, which closes the connection with a rollback.
                                if (myAuditar_Manual)
                                {
                                    if (Transacao.Sessao_Auditoria_ID.IsNullOrWhiteSpace() 
                                        && Transacao.Auditoria_Data == DateTime.MinValue)
                                        throw new MensagemInformativa_Exception("As configurações atuais exigem que a transação seja auditada por usuário autorizado antes de ser processada.");
                                }

                                Movimentacao.Parametros myParm = new Movimentacao.Parametros();
                                myParm.Produto_ID = myItem.Produto_ID;
                                myParm.Almoxarifado = myItem.Almoxarifado_Origem;
                                
                                if(myItem.Lote_Numero.IsNotNullOrWhiteSpace())
                                {
                                    Objetos.clsLote myLote = new Objetos.clsLote();
                                    { 
                                        myLote.Produto = myItem.Produto;
                                        myLote.Numero = myItem.Lote_Numero;
                                        myLote.Validade = myItem.Lote_Validade;
                                    }
                                    myParm.Lote = myLote;
                                }
                                
                                myParm.Documento = myItem.Documento;
                                myParm.Observacoes = myItem.Observacoes;
                                myParm.Custo = myItem.Custo;
                                myParm.Data_Movimento = myItem.Data_Transacao;
                                myParm.Hora_Movimento = DateTime.MinValue;


                                Objetos.Complexos.clsKardex myKardex;
                                Movimentacao myMovimentacao = new Movimentacao(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);

                                // Entrada and Baixa move the item quantity as given; each appends
                                // its own tag to the observations, and the appended text is
                                // trimmed.
                                if (myItem.Tipo == Objetos.clsTransacao_Estoque_Item.eTipo.Entrada)
                                {
                                    myParm.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada;
                                    myParm.Quantidade = myItem.Quantidade;
                                    myParm.Observacoes = (myParm.Observacoes + " [ATMOS: Transação Manual Tipo SOMAR]").Trim();
                                }
                                else if (myItem.Tipo == Objetos.clsTransacao_Estoque_Item.eTipo.Baixa)
                                {
                                    myParm.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Saida;
                                    myParm.Quantidade = myItem.Quantidade;
                                    myParm.Observacoes = (myParm.Observacoes + " [ATMOS: Transação Manual Tipo SUBTRAIR]").Trim();
                                }
                                else if (myItem.Tipo == Objetos.clsTransacao_Estoque_Item.eTipo.Ajustar_Fisico)
                                {
                                    Objetos.Complexos.clsEstoque myEstoque = new Objetos.Complexos.clsEstoque(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
                                    myEstoque.Almoxarifado = myParm.Almoxarifado;
                                    myEstoque.Produto = myParm.Produto;
                                    myEstoque.Carregar_Por_Produto();
                                    
                                    // Ajustar_Fisico treats the item quantity as the target
                                    // balance and moves only the difference. For example, a
                                    // physical balance of 7 and a target of 10 give an entry of 3,
                                    // while a balance of 12 gives an exit of 2.
                                    if(myEstoque.Saldo_Fisico < myItem.Quantidade)
                                    {
                                        myParm.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada; //entrada
                                        myParm.Quantidade = myItem.Quantidade - myEstoque.Saldo_Fisico;
                                        
                                    }
                                    else if(myEstoque.Saldo_Fisico > myItem.Quantidade)
                                    {
                                        myParm.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Saida; //saida
                                        myParm.Quantidade = myEstoque.Saldo_Fisico - myItem.Quantidade;
                                    }
                                    else
                                    {
                                        myParm.Tipo_Movimento = myTransacao_Estoque.Tipo_Movimento_Entrada; //entrada
                                        // When the balance already equals the target, an entry of
                                        // quantity 0 is still recorded.
                                        myParm.Quantidade = 0;
                                    }

                                    // The target quantity is kept in the observations, since the
                                    // moved quantity is only the difference.
                                    myParm.Observacoes = string.Format("{0} [ATMOS: Transação Manual Tipo AJUSTAR O FÍSICO - Alvo: {1}]", myParm.Observacoes, myItem.Quantidade).Trim();
                                }
                                
                                myResult = myMovimentacao.Movimentar(myParm, out myKardex);
                                if(myResult == null)
                                {
                                    myItem.Registrar_Movimentacao(myKardex);
                                }
                                else
                                {
                                    myItem.Atualizar_Erro(myResult.Message);
                                    iQtde_Itens_Erro++;

                                    if(Transacao.Tipo_Transacao == Objetos.clsTransacao_Estoque.eTransacao.Tudo_ou_Nada)
                                        break;
                                }
                            }


                            // Commits whatever this item left in its transaction, whether that is
                            // the movement and its link or just the error record.
                            if (Transacao.Tipo_Transacao == Objetos.clsTransacao_Estoque.eTransacao.Um_por_Um)
                            {
                                myConexao.Transacao_Commit();
                            }
                        }
                    }
                }

                // All-or-nothing outcome: commit only when no item failed, otherwise roll back
                // every movement of the run.
                if (Transacao.Tipo_Transacao == Objetos.clsTransacao_Estoque.eTransacao.Tudo_ou_Nada)
                {
                    if (iQtde_Itens_Erro == 0)
                        myConexao.Transacao_Commit();
                    else
                        myConexao.Transacao_Rollback();
                }



                // Reloads the items and counters on the same connection, so the caller sees the
                // new kardex links and error messages.
                myResult = this.Recarregar_Itens(myConexao);



                myConexao.Fechar();
                return null;
            }
            catch(Exception ex)
            {
                // Any exception, including the audit requirement, closes the connection with a
                // rollback of the open transaction.
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    myConexao.Fechar_e_Rollback();

                // Callers receive 0 together with the exception, not the number of failures
                // counted before it.
                iQtde_Itens_Erro = 0;

                return ex;
            }
            finally
            {
                Transacao.Conexao = null;
            }

        }


        /// <summary>
        /// Counters returned by the info stored procedure; all of them stay 0 when no row is found
        /// or the call fails.
        /// </summary>
        public class Trans_Info
        {
            public double Quantidade_Itens { get; set; } = 0;
            public double Quantidade_Itens_Processado { get; set; } = 0;
            public double Quantidade_Itens_Pendentes { get; set; } = 0;
            public double Percentual_Executado { get; set; } = 0;
        }

        /// <summary>
        /// Same as the overload below, but opens and closes its own connection.
        /// </summary>
        public Exception Pegar_Info_Execucao(out Trans_Info info)
        {
            Exception myResult = null;
            info = new Trans_Info();

            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                myResult = this.Pegar_Info_Execucao(myConexao, out info);


                myConexao.Fechar();
            }
            catch(Exception ex)
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
                myResult = ex;
            }

            return myResult;
        }

        public Exception Pegar_Info_Execucao(ConexaoSqlClient objConexao, out Trans_Info info)
        {
            Exception myResult = null;
            info = new Trans_Info(); 

            try
            {
                Stored_Procedure mySP = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Pegar_Info_Execucao");
                mySP.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID);
                objConexao.Carregar_Stored_Procedure(mySP);

                // An empty result is reported as an error, and info is left with every counter at
                // 0.
                if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    var myRow = mySP.Retorno_DataSet.Tables[0].Rows[0];
                    info.Quantidade_Itens = Convert.ToDouble(myRow["Qtde_Itens"]);
                    info.Quantidade_Itens_Pendentes = Convert.ToDouble(myRow["Qtde_Itens_Pendentes"]);
                    info.Quantidade_Itens_Processado = Convert.ToDouble(myRow["Qtde_Itens_Processado"]);
                    info.Percentual_Executado = Convert.ToDouble(myRow["Perc_Executado"]);
                }
                else
                {
                    myResult = new Exception(string.Format("Transação {0} não localizada.", myTransacao_Estoque.ID));
                }
            }
            catch(Exception ex)
            {
                myResult = ex;
            }

            return myResult;
        }

        /// <summary>
        /// Runs the removal procedure for this transaction ID, then reloads the items and counters
        /// on the same connection. The finally block closes the connection in every case.
        /// </summary>
        public Exception Remover_Itens_Pendentes()
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

                Stored_Procedure mySP = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Remover_Itens_Pendentes");
                mySP.Adicionar_Parametro_Retorno("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID);
                myConexao.Executar_Stored_Procedure(mySP);


                Exception myResult = this.Recarregar_Itens(myConexao);

                return myResult;
            }
            catch(Exception ex)
            {
                return ex;
            }
            finally
            {
                if (myConexao != null
                    && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }
        }

        /// <summary>
        /// Loads both movement types on the new connection before their IDs are sent, then saves
        /// them with the observations and the current session ID on the header.
        /// </summary>
        public Exception Atualizar_Cabecalho(Objetos.clsTipo_Movimento entrada, Objetos.clsTipo_Movimento saida, string sObservacoes)
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                entrada.Conexao = myConexao;
                entrada.Carregar();

                saida.Conexao = myConexao;
                saida.Carregar();


                Stored_Procedure mySP = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Atualizar_Cabecalho");
                mySP.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID);
                mySP.Adicionar_Parametro("@trest_sessa_id", SqlDbType.Int, Global.GlobalUtil.Sessao.Sessao_Atual.ID);
                mySP.Adicionar_Parametro("@trest_observacoes", SqlDbType.VarChar, sObservacoes);
                mySP.Adicionar_Parametro("@trest_entrada_moty_id", SqlDbType.Int, entrada.ID);
                mySP.Adicionar_Parametro("@trest_saida_moty_id", SqlDbType.Int, saida.ID);



                myConexao.Executar_Stored_Procedure(mySP);
                myConexao.Fechar();

                entrada.Conexao = null;
                saida.Conexao = null;

                return null;
            }
            catch(Exception ex)
            {
                if (myConexao != null 
                    && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();

                return ex;
            }
        }

        /// <summary>
        /// Adds one exit (Baixa) of quantity 1 for a scanned serial number. The serial number is
        /// stored as the lot number, and the warehouse and product come from the serial lookup.
        /// </summary>
        public Exception Adicionar_Por_Numero_Serie(string numero_serie, string sDocumento, string sObservacoes)
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                numero_serie = numero_serie.Trim();
                

                myConexao = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);

                // When the lookup reports an error, it is returned as is and no item is created.
                var myVerificar = Consultas.Localizar_Numero_de_Serie(myConexao, numero_serie);
                if(myVerificar.Erro != null)
                {
                    myConexao.Fechar();
                    return myVerificar.Erro;
                }

                // A blank document becomes "AJUSTE", and a blank observation becomes a fixed note
                // about the serial-number exit.
                if (sDocumento.IsNullOrWhiteSpace())
                    sDocumento = "AJUSTE";

                if (sObservacoes.IsNullOrWhiteSpace())
                    sObservacoes = "ATMOS: SAÍDA POR LEITURA DE N° SÉRIE NO AJUSTE DE ESTOQUE";

                Objetos.clsTransacao_Estoque_Item myItem = new Objetos.clsTransacao_Estoque_Item(Global.GlobalUtil.Sessao.Sessao_Atual);
                myItem.Lote_Numero = numero_serie;
                myItem.Lote_Validade = DateTime.MinValue;
                myItem.Tipo = Objetos.clsTransacao_Estoque_Item.eTipo.Baixa; //baixa
                myItem.Data_Transacao = DateTime.MinValue;
                myItem.Quantidade = 1;
                // MinValue for date and cost follows the same "not defined" convention as the
                // transfer parameters in Processar.
                myItem.Custo = double.MinValue;
                myItem.Documento = sDocumento;
                myItem.Observacoes = sObservacoes;
                myItem.Transacao_Estoque = myTransacao_Estoque;

                Objetos.clsAlmoxarifado myAlmoxarifado = new Objetos.clsAlmoxarifado(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
                // The warehouse is loaded by its key from the lookup; the product is only an ID
                // reference, not loaded.
                myAlmoxarifado.Pkey = myVerificar.Almoxarifado_Chave;
                myAlmoxarifado.Carregar();
                myItem.Almoxarifado_Origem = myAlmoxarifado;
                myItem.Almoxarifado_Destino = null;

                Objetos.clsProduto myProduto = new Objetos.clsProduto();
                myProduto.ID = myVerificar.Produto_ID;
                myItem.Produto = myProduto;


                // Adicionar_Item runs on this connection, and the finally block detaches it again
                // even when an exception occurs.
                Itens.Conexao = myConexao;
                var myResult = Itens.Adicionar_Item(myItem);
                // Items and counters are refreshed only after a successful insert. The method
                // returns the insert result, not the result of the reload.
                if(myResult == null)
                    this.Recarregar_Itens(myConexao);
                myConexao.Fechar();

                return myResult;
            }
            catch(Exception ex)
            {
                if (myConexao != null 
                    && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();

                return ex;
            }
            finally
            {
                Itens.Conexao = null;
            }
        }

        /// <summary>
        /// Runs the audit procedure for this transaction with the current session as the
        /// supervising session, then closes the connection.
        /// </summary>
        public Exception Auditar()
        {
            ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                Stored_Procedure mySP = new Stored_Procedure("sp_Negocios_Transacao_Estoque_Auditar");
                mySP.Adicionar_Parametro("@trest_id", SqlDbType.Int, myTransacao_Estoque.ID);
                mySP.Adicionar_Parametro("@trest_supervisao_sessa_id", SqlDbType.Int, Global.GlobalUtil.Sessao.Sessao_Atual.ID);

                myConexao.Executar_Stored_Procedure(mySP);


                myConexao.Fechar();

                return null;
            }
            catch(Exception ex)
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();

                return ex;
            }

        }

    }
}

/*
 * Coordinates a service order as three parts (header, items and attachments). It loads them in
 * parallel, resets to a blank order, saves header and items in one transaction, and deletes an
 * order after a revision check. Carregar gives each part its own connection on a worker task,
 * closes it, then links the items' order object to the header's Pkey. Salvar opens one connection,
 * assigns or validates the order number, writes header and items under one transaction, and
 * detaches the connections afterwards. Funcoes holds static helpers for number generation,
 * duplicate checks, export file names and batch generation of receivables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.IO;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Exposes the three parts through properties whose setters raise PropertyChanged; Carregado
    /// turns true only after a Carregar in which no task failed, and false after Novo.
    /// </summary>
    public class Ordem_Servico : INotifyPropertyChanged
    {
        #region Event custom
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        private Ordem_Servico_Cabecalho myCabecalho;
        public Ordem_Servico_Cabecalho Cabecalho
        {
            get
            {
                return myCabecalho;
            }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }

        private Ordem_Servico_Itens myItens;
        public Ordem_Servico_Itens Itens
        {
            get
            {
                return myItens;
            }
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }

        private Ordem_Servico_Anexos myAnexos;
        public Ordem_Servico_Anexos Anexos
        {
            get
            {
                return myAnexos;
            }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Returns null on success, or the AggregateException from Task.WaitAll if any task threw,
        /// leaving Carregado unchanged in that case; other exceptions, such as from building the
        /// parts, propagate to the caller.
        /// </summary>
        public AggregateException Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            try
            {
                List<Task> tasks = new List<Task>();

                // The field is assigned before the task starts, so the part exists even if its
                // load fails; the connection string gives each task a separate connection.
                myCabecalho = new Ordem_Servico_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);//nova conexão por thread
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    myCabecalho.Carregar(objOrdem_Servico);
                    myCabecalho.Conexao.Fechar();
                    myCabecalho.Conexao = null;
                    // Going through the property raises PropertyChanged on the worker thread once
                    // loading is done; the header's load result is not inspected here.
                    Cabecalho = myCabecalho;
                }));

                myItens = new Ordem_Servico_Itens(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);//nova conexão por thread
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    var exItens = myItens.Carregar(objOrdem_Servico);
                    myItens.Conexao.Fechar();
                    myItens.Conexao = null;
                    // The connection is closed and cleared before rethrowing, so a failed load
                    // holds no connection; the thrown exception ends up inside the
                    // AggregateException from WaitAll.
                    if (exItens != null)
                    {
                        throw exItens;
                    }
                    Itens = myItens;
                }));

                myAnexos = new Ordem_Servico_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);//nova conexão por thread
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    var exAnexos = myAnexos.Carregar(objOrdem_Servico);
                    myAnexos.Conexao.Fechar();
                    myAnexos.Conexao = null;
                    if (exAnexos != null)
                    {
                        throw exAnexos;
                    }
                    Anexos = myAnexos;
                }));

                // WaitAll lets all three tasks finish even if one faults, then throws a single
                // AggregateException wrapping every failure, which the catch below returns.
                Task.WaitAll(tasks.ToArray());//Espera todos terminarem

                // Runs only when no task failed; it copies the header's Pkey onto the order object
                // held by the items, so both refer to the same key.
                myItens.Ordem_Servico.Pkey = myCabecalho.Ordem_Servico.Pkey;
                Carregado = true;

                return null;
            }
            catch (AggregateException ex)
            {
                return ex;
            }
        }

        public bool Carregado { get; private set; } = false;

        /// <summary>
        /// Parts built with only the session hold no connection until Salvar attaches one; only the
        /// header gets Novo called, while items and attachments start empty.
        /// </summary>
        public void Novo()
        {
            //instancia perdendo a conexão
            myCabecalho = new Ordem_Servico_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();

            myItens = new Ordem_Servico_Itens(GlobalUtil.Sessao.Sessao_Atual);

            myAnexos = new Ordem_Servico_Anexos(GlobalUtil.Sessao.Sessao_Atual);

            Carregado = false;
        }

        /// <summary>
        /// Returns null on success, an informational exception when a typed number already exists,
        /// or the caught exception after rollback. The finally block runs on every path, including
        /// the early return, and detaches the connections.
        /// </summary>
        public Exception Salvar()
        {
            Exception retorno = null;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Conexao = objConexao;
                myCabecalho.Ordem_Servico.Conexao = objConexao;

                #region Validar código duplicado
                // int.MinValue in ID marks an order not yet stored; only then is the number
                // generated or checked, and this happens before the transaction starts.
                if (myCabecalho.Ordem_Servico.ID == int.MinValue)//Nova os
                {
                    string novo_codigo = myCabecalho.Ordem_Servico.Numero;

                    //o usuario pode digitar seu número de oser, então se o campo estiver em branco,
                    //o sistema gera um novo codigo, caso contrário valida se este codigo não foi duplicado.
                    if (novo_codigo.IsNullOrWhiteSpace())
                    {
                        // A blank number is replaced by the next code from the customization rules
                        // in Funcoes.Pegar_Proximo_Codigo.
                        novo_codigo = Funcoes.Pegar_Proximo_Codigo(objConexao, myCabecalho.Ordem_Servico.Filial, myCabecalho.Ordem_Servico.Cliente);
                    }
                    else
                    {
                        // A typed number is rejected when the same number exists for the same
                        // filial, matched by filial.ID.
                        if (Funcoes.Existe_Codigo(objConexao, myCabecalho.Ordem_Servico.Filial, novo_codigo))
                        {
                            // No transaction has begun yet, so closing is enough here.
                            objConexao.Fechar();
                            return new MensagemInformativa_Exception("Não é possível utilizar o código [" + novo_codigo + "] " +
                                "porque ele já existe em outra OS na mesma filial.");
                        }
                    }

                    myCabecalho.Ordem_Servico.Numero = novo_codigo;
                }
                #endregion


                objConexao.Transacao_Begin();


                #region Validar se os setado para [encerrar]
                // An empty closing date is filled with the server's date when the order's current
                // status has Encerrar_OS set; a closing date already present is kept.
                if (myCabecalho.Ordem_Servico.Data_Encerramento == DateTime.MinValue)
                {
                    var status = new clsOrdem_Servico_Status(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    status.ID = myCabecalho.Ordem_Servico.Ordem_Servico_Status_ID;
                    if (status.Carregar())
                    {
                        if (status.Encerrar_OS)
                            myCabecalho.Ordem_Servico.Data_Encerramento = objConexao.Pegar_Data_Servidor();
                    }
                }
                #endregion

                //Salvar o cabeçalho
                myCabecalho.Ordem_Servico.Salvar();

                //Salvar os itens
                myItens.Conexao = objConexao;
                // An order without its own order object on the items takes the header's just-saved
                // one, so items are written under that order.
                if (myItens.Ordem_Servico == null) myItens.Ordem_Servico = myCabecalho.Ordem_Servico;
                retorno = myItens.Salvar();

                // Items report failure by return value rather than by throwing, so this result
                // decides between commit and rollback.
                if (retorno == null)
                {
                    //Finalização da transação
                    objConexao.Transacao_Commit(false);
                    objConexao.Fechar();
                }
                else//encaminha o evento do erro na escrita dos itens, porém antes faz o rollback da transação
                {
                    objConexao?.Fechar_e_Rollback();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from number generation before the transaction,
                // closes with rollback and is returned instead of thrown.
                objConexao?.Fechar_e_Rollback();
                retorno = ex;
            }
            finally
            {
                //Limpar os objetos para evitar instabilidade na tela que tem persistencia
                myCabecalho.Conexao = null;
                // myAnexos never received a connection in this method, so it is not cleared.
                myCabecalho.Ordem_Servico.Conexao = null;
                myItens.Conexao = null;
            }

            return retorno;
        }

        /// <summary>
        /// Deletes the currently held order by its ID, using the caller's connection when one is
        /// given.
        /// </summary>
        public Exception Excluir(string sLog_Fonte, ConexaoSqlClient objConexao = null)
        {
            return Excluir(sLog_Fonte, myCabecalho.Ordem_Servico.ID, objConexao);
        }
        /// <summary>
        /// The ID and Pkey overloads pass int.MinValue or string.Empty for the key that was not
        /// supplied.
        /// </summary>
        public static Exception Excluir(string sLog_Fonte, int sOser_ID, ConexaoSqlClient objConexao = null)
        {
            return _Excluir(sLog_Fonte, sOser_ID, string.Empty, objConexao);
        }
        public static Exception Excluir(string sLog_Fonte, string sOser_Pkey, ConexaoSqlClient objConexao = null)
        {
            return _Excluir(sLog_Fonte, int.MinValue, sOser_Pkey, objConexao);
        }
        /// <summary>
        /// Loads the order and refuses deletion when the validation procedure's Total is above
        /// zero; otherwise it deletes and logs in one transaction. Returns null or the
        /// informational exception, and rethrows every other failure.
        /// </summary>
        private static Exception _Excluir(string sLog_Fonte, int sOser_ID, string sOser_Pkey, ConexaoSqlClient objConexao = null)
        {
            // flg_conexao_criada marks a connection this method owns and must close;
            // flg_conexao_aberta marks a transaction in progress that must be rolled back on
            // error.
            bool flg_conexao_criada = false;
            bool flg_conexao_aberta = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    flg_conexao_criada = true;
                }

                var oser = new clsOrdem_Servico(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                oser.ID = sOser_ID;
                oser.Pkey = sOser_Pkey;
                oser.Carregar();

                var sp = new Stored_Procedure("sp_Negocios_Ordem_Servico_Excluir_Validacoes");
                // Guid.Parse throws FormatException when the loaded Pkey is not a GUID, which
                // reaches the catch and is rethrown.
                sp.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(oser.Pkey), false);
                objConexao.Carregar_Stored_Procedure(sp);

                // The check runs before the transaction begins, so refusing needs no rollback.
                if (Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0)
                    return new MensagemInformativa_Exception("Esta OS já foi revisada em uma OS superior, não podendo ser excluída. Para excluí-la, é necessário excluir as revisões futuras primeiro.");


                objConexao.Transacao_Begin();


                // Set only after Transacao_Begin returns, so the catch never rolls back a
                // transaction that was not started.
                flg_conexao_aberta = true;

                sp = new Stored_Procedure("sp_Negocios_Ordem_Servico_Excluir_OS");
                sp.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(oser.Pkey), false);
                sp.Adicionar_Parametro("@oser_id", SqlDbType.Int, oser.ID, false);
                objConexao.Executar_Stored_Procedure(sp);


                // The deletion event is written inside the same transaction, so a failure before
                // commit undoes both the delete and the log entry.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Objetos.Eventos.eEventos.OS_Excluir, sLog_Fonte, oser.Numero, oser.ID.ToString(), "");


                objConexao.Transacao_Commit(false);
                flg_conexao_aberta = false;

                return null;
            }
            catch
            {
                // Rollback needs both an open connection and a started transaction; the exception
                // is then rethrown unchanged.
                if (objConexao?.Estado_Conexao == System.Data.ConnectionState.Open && flg_conexao_aberta)
                    objConexao.Transacao_Rollback();
                throw;
            }
            finally
            {
                // A connection passed in by the caller is never closed here, so the caller can
                // keep using it.
                if (objConexao?.Estado_Conexao == System.Data.ConnectionState.Open && flg_conexao_criada)
                    objConexao.Fechar();
            }
        }

        public static class Funcoes
        {
            /// <summary>
            /// Loads the order on a short-lived connection if it is not loaded yet, then builds
            /// "OS_" plus the trimmed number with disallowed file-name characters replaced by '_';
            /// e.g. number " 0000000042" gives "OS_0000000042".
            /// </summary>
            public static string Pegar_Nome_Arquivo_Exportacao(clsOrdem_Servico objOrdem_Servico)
            {
                string nome;
                if (!objOrdem_Servico.Carregado)
                {
                    var con = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    objOrdem_Servico.Conexao = con;
                    objOrdem_Servico.Carregar();
                    con.Fechar();
                }

                nome = "OS_" + objOrdem_Servico.Numero.Trim();
                nome = CALTARIX.IO.Util.Remover_Caracter_Proibido(nome, '_');
                return nome;
            }

            /// <summary>
            /// Doubles each single quote so the value can sit inside a '...' SQL literal; e.g. a'b
            /// becomes a''b, and null stays null.
            /// </summary>
            private static string Escapar_Texto_Sql(string valor)
            {
                return valor?.Replace("'", "''");
            }

            /// <summary>
            /// Proposes the next number from the highest stored one, in a format chosen by
            /// GlobalUtil.Logon.Empresa.ID_Customizacao; the number is returned, not reserved.
            /// Every branch but the first filters by oser_site equal to filial.ID.
            /// </summary>
            public static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, clsFilial filial, clsCliente cliente = null)
            {
                string retorno, sql;
                // The customization test runs first, so cliente is read only for that
                // customization; a blank client ID drops to the default format.
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "LORRADOR" && !cliente.ID.IsNullOrWhiteSpace())//BUG DO MILÊNIO Pode dar erro se quier colocar mais de 1000 os por cliente no mesmo ano
                {
                    // Takes the highest three-digit suffix among numbers whose first five
                    // characters are the client ID's last five and whose characters 6-7 are the
                    // server's two-digit year. E.g. highest suffix 041 gives 42, and the result is
                    // the five client characters, two year digits and 042.
                    sql = "SELECT ISNULL(MAX(RIGHT(oser_docu_numb, 3)), 0) AS Ultimo " +
                           "FROM OS " +
                           "WHERE LEFT(oser_docu_numb, 5) = '" + Escapar_Texto_Sql(cliente.ID.CALTARIX_Pegar_Direita(5)) + "' AND " +
                           "SUBSTRING(oser_docu_numb, 6, 2) = RIGHT(YEAR(GETDATE()), 2)";
                    var proximo = Convert.ToInt32(objConexao.Pegar_Campo(sql)) + 1;

                    string p1 = cliente.ID.CALTARIX_Pegar_Direita(5);
                    string p2 = objConexao.Pegar_Data_Servidor().Year.ToString().CALTARIX_Pegar_Direita(2);
                    string p3 = proximo.ToString().Preencher_Zeros(3);

                    retorno = p1 + p2 + p3;
                }
                else if (GlobalUtil.Logon.Empresa.ID_Customizacao == "EVRANO_WELVAREL")
                {
                    // Treats the first eight characters of numeric numbers at the site as the
                    // sequence, adds one, appends the last two characters of filial.Site and
                    // passes that to Preencher_Zeros(10); e.g. highest 123 and Site ending 07 give
                    // 12407 before padding.
                    sql = "SELECT ISNULL(MAX(CAST(LEFT(oser_docu_numb, 8) AS NUMERIC(20,4))), 0) AS Ultimo " +
                          "FROM OS " +
                          "WHERE ISNUMERIC(oser_docu_numb) = 1 AND " +
                          "oser_site = '" + Escapar_Texto_Sql(filial.ID) + "'";
                    var proximo = Convert.ToInt32(objConexao.Pegar_Campo(sql)) + 1;

                    string numero_novo = proximo.ToString();

                    string p1 = numero_novo;
                    string p2 = filial.Site.CALTARIX_Pegar_Direita(2);
                    retorno = (p1 + p2).Preencher_Zeros(10);
                }
                else if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    // Numbers here take the form sequence.site, which still pass ISNUMERIC;
                    // truncation drops the site part. E.g. highest 57.3 gives 58, and filial.ID
                    // "003" becomes "3", so the result is "58.3"; a non-numeric filial.ID makes
                    // Convert.ToInt32 throw.
                    sql = "SELECT ISNULL(MAX(CAST(oser_docu_numb AS NUMERIC(20,4))), 0) AS Ultimo " +
                          "FROM OS " +
                          "WHERE ISNUMERIC(oser_docu_numb) = 1 AND " +
                          "oser_site = '" + Escapar_Texto_Sql(filial.ID) + "'";
                    var proximo = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(objConexao.Pegar_Campo(sql)))) + 1;
                    string ultimo_numero = proximo.ToString();

                    var ultimo_site = Convert.ToInt32(filial.ID).ToString();

                    retorno = ultimo_numero + "." + ultimo_site;
                }
                else
                {
                    // Default rule: the highest numeric number at the site plus one, passed to
                    // Preencher_Zeros(10); e.g. highest 41 gives 42 before padding.
                    sql = "SELECT ISNULL(MAX(CAST(oser_docu_numb AS NUMERIC(20,4))), 0) AS Ultimo " +
                          "FROM OS " +
                          "WHERE ISNUMERIC(oser_docu_numb) = 1 AND " +
                          "oser_site = '" + Escapar_Texto_Sql(filial.ID) + "'";
                    var proximo = Convert.ToInt32(objConexao.Pegar_Campo(sql)) + 1;
                    retorno = proximo.ToString().Preencher_Zeros(10);
                }

                return retorno;
            }

            /// <summary>
            /// This compares against filial.ID, as the generators filter oser_site by
            /// filial.ID.
            /// </summary>
            public static bool Existe_Codigo(ConexaoSqlClient objConexao, clsFilial filial, string codigo)
            {
                // The number is matched as stored text, so values that differ only in leading
                // zeros count as different codes.
                string sql = "SELECT COUNT(0) AS TOTAL " +
                             "FROM OS " +
                             "WHERE oser_docu_numb = '" + Escapar_Texto_Sql(codigo) + "' AND " +
                             "oser_site = '" + Escapar_Texto_Sql(filial.ID) + "'";
                return Convert.ToInt32(objConexao.Pegar_Campo(sql)) != 0;
            }

            /// <summary>
            /// Generates receivables for several orders on one shared connection and transaction.
            /// It stops at the first order that returns an error, rolls back when there was an
            /// error or no title was produced, and commits otherwise. Unexpected exceptions roll
            /// back if the connection is open and are rethrown.
            /// </summary>
            public static Exception Gerar_Titulos_Receber(List<clsOrdem_Servico> ordens, clsFilial filial, clsCliente cliente, Financeiro.Condicao_Pagamento condicao_pagamento)
            {
                ConexaoSqlClient con = null;

                try
                {
                    con = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    con.Transacao_Begin();

                    int total_titulos = 0;
                    Exception ret = null;
                    foreach (var oser in ordens)
                    {
                        var oser_cab = new Ordem_Servico_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, con);
                        oser_cab.Carregar(oser);

                        ret = oser_cab.Gerar_Titulos_a_Receber(out List<clsTitulo_Receber> gerados, filial, cliente, condicao_pagamento);
                        total_titulos += gerados.Count;

                        if (ret != null)
                        {
                            break;
                        }
                    }

                    // A failure in any order rolls back the whole batch, so no order keeps titles
                    // generated in this call.
                    if (ret != null) con.Fechar_e_Rollback();
                    else if (total_titulos == 0)
                    {
                        con.Fechar_e_Rollback();
                        return new MensagemInformativa_Exception("Não existem títulos a serem gerados!");
                    }
                    else
                    {
                        con.Transacao_Commit(false);
                        con.Fechar();
                    }
                    return ret;
                }
                catch (Exception)
                {
                    if (con?.Estado_Conexao == ConnectionState.Open)
                        con.Fechar_e_Rollback();
                    throw;
                }
            }
        }

    }
}

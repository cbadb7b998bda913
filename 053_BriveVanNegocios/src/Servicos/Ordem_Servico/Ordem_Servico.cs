/*
 * Loads and saves a service order as three parts together: a header, its items and its
 * attachments. Static helpers handle numbering, export file names and receivable titles. Carregar
 * loads the three parts in parallel, each on its own connection, and links the items to the
 * header's key only after all three finish. Salvar uses one connection, numbers a new order before
 * opening the transaction, then saves the header and items inside that transaction. Novo or
 * Carregar must run first, and errors mostly come back as returned exceptions that callers have to
 * check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using EVRANO;
using static EVRANO.Funcoes.Texto;
using CALTARIX.Exceptions;
using CALTARIX.IO;
using CALTARIX.Std.Extensions;
using BriveVan.Negocios;
using BriveVan.Negocios._Especifico.FENVETOR;
using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico : INotifyPropertyChanged
    {
        public static class Funcoes
        {
            /// <summary>
            /// Doubles single quotes so the value can sit inside a '...' SQL literal.
            /// Convert.ToString turns null into an empty string, which gives ''.
            /// </summary>
            private static string Texto_Sql(object valor)
            {
                return Convert.ToString(valor).Replace("'", "''");
            }

            /// <summary>
            /// Loads the order first when Carregado is false, on a short-lived connection that is
            /// closed right after, because Numero is needed. A number of " 000123 " gives
            /// "OS_000123" before Remover_Caracter_Proibido is applied with '_'.
            /// </summary>
            public static string Pegar_Nome_Arquivo_Exportacao(BriveVan.Objetos.clsOrdem_Servico objOrdem_Servico)
            {
                if (objOrdem_Servico.Carregado == false)
                {
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    objOrdem_Servico.Conexao = objConexao;
                    objOrdem_Servico.Carregar();

                    objConexao.Fechar();
                }

                string arquivoExportar = "OS_" + objOrdem_Servico.Numero.Trim();
                arquivoExportar = arquivoExportar.Remover_Caracter_Proibido('_');

                return arquivoExportar;
            }

            /// <summary>
            /// Builds the next order number from the largest stored one, using a different scheme
            /// for each company customization. In every branch ISNULL turns an empty result into 0,
            /// so the first order gets sequence 1. Salvar calls this before it begins its
            /// transaction.
            /// </summary>
            public static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, BriveVan.Objetos.clsFilial filial, BriveVan.Objetos.clsCliente cliente = null)
            {
                string strSqlSelect;
                string strProximoCodigo = "";

                // This scheme needs a client with a non-blank ID. When ID_Customizacao is LORRADOR
                // but there is no such client, control falls through to the final else branch.
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "LORRADOR" && cliente != null && (cliente.ID.IsNullOrWhiteSpace() == false))
                {
                    // For a client ID ending in 01234, this reads the numbers that start with
                    // 01234 and whose characters 6–7 equal the last two digits of the server year,
                    // and takes the max of their last three characters.
                    strSqlSelect = "SELECT ISNULL(MAX(RIGHT(oser_docu_numb, 3)), 0) AS Ultimo FROM OS WHERE LEFT(oser_docu_numb, 5) = '" + Texto_Sql(cliente.ID.CALTARIX_Pegar_Direita(5)) + "' AND SUBSTRING(oser_docu_numb, 6, 2) = RIGHT(YEAR(GETDATE()), 2)"; // Pego o maior número da OS pra capturar o próximo, mas tenho que separar por ano e por cliente (no caso o maior número era manipulado pra poder pegar o próximo bonitinho)

                    // If that max is "007", intNro is 8, and the code becomes 01234, then the
                    // two-digit year, then 8 passed through Preencher_Zeros(3).
                    Int32 intNro = Convert.ToInt32(objConexao.Pegar_Campo(strSqlSelect)) + 1;
                    string numeroCliente = cliente.ID.CALTARIX_Pegar_Direita(5);
                    string ano = objConexao.Pegar_Data_Servidor().Year.ToString().CALTARIX_Pegar_Direita(2);
                    string numeroSeqAno = intNro.ToString().Preencher_Zeros(3);

                    strProximoCodigo = numeroCliente + ano + numeroSeqAno;
                }
                else if (GlobalUtil.Logon.Empresa.ID_Customizacao == "EVRANO_WELVAREL")
                {
                    // Only the first 8 characters of each numeric number in the branch are read as
                    // the sequence. The filter uses filial.ID, while the suffix added below comes
                    // from filial.Site.
                    strSqlSelect = "SELECT ISNULL(MAX(CAST(LEFT(oser_docu_numb, 8) AS NUMERIC(20,4))), 0) AS Ultimo FROM OS WHERE ISNUMERIC(oser_docu_numb) = 1 AND oser_site = '" + Texto_Sql(filial.ID) + "'";

                    Int32 intNro = Convert.ToInt32(objConexao.Pegar_Campo(strSqlSelect)) + 1;
                    string numeroFilial = filial.Site.CALTARIX_Pegar_Direita(2);

                    // With a largest prefix of 1234 and numeroFilial "07", intNro is 1235 and the
                    // text passed to Preencher_Zeros(10) is "123507".
                    strProximoCodigo = string.Format("{0}{1}", intNro, numeroFilial).Preencher_Zeros(10);
                }
                else if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_ALTEDOR")
                {
                    strSqlSelect = "SELECT ISNULL(MAX(CAST(oser_docu_numb AS NUMERIC(20,4))), 0) AS Ultimo FROM OS WHERE ISNUMERIC(oser_docu_numb) = 1 AND oser_site = '" + Texto_Sql(filial.ID) + "'";

                    // Numbers in this scheme carry a decimal part, so the max is truncated before
                    // one is added: a stored 41.3 gives 41, and intNro becomes 42.
                    Int32 intNro = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(objConexao.Pegar_Campo(strSqlSelect)))) + 1;
                    string numeroFilial = Convert.ToInt32(filial.ID).ToString(); // pego o ID tb pq se ficasse pegando o parametro de retaguarda, nao daria certo, tem q ser a propria empresa

                    // Convert.ToInt32 drops leading zeros from filial.ID, so ID "003" and intNro
                    // 42 give "42.3". ISNUMERIC accepts that dotted form, so the number is
                    // included in the next max query.
                    strProximoCodigo = string.Format("{0}.{1}", intNro, numeroFilial);
                }
                else
                {
                    strSqlSelect = "SELECT ISNULL(MAX(CAST(oser_docu_numb AS NUMERIC(20,4))), 0) AS Ultimo FROM OS WHERE ISNUMERIC(oser_docu_numb) = 1 AND oser_site = '" + Texto_Sql(filial.ID) + "'";
                    strProximoCodigo = (Convert.ToInt32(objConexao.Pegar_Campo(strSqlSelect)) + 1).ToString().Preencher_Zeros(10);
                }

                return strProximoCodigo;
            }

            public static bool Existe_Codigo(ConexaoSqlClient objConexao, BriveVan.Objetos.clsFilial filial, string codigo)
            {
                // Compares against filial.ID, as the next-code queries filter oser_site by
                // filial.ID.
                string strSqlSelect = "SELECT COUNT(0) AS TOTAL FROM OS WHERE oser_docu_numb = '" + Texto_Sql(codigo) + @"' AND oser_site = '" + Texto_Sql(filial.ID) + "'";

                return Convert.ToInt32(objConexao.Pegar_Campo(strSqlSelect)) != 0;
            }

            /// <summary>
            /// Generates receivable titles for several orders in one transaction, so either the
            /// titles of every order are committed or none are. Each order gets its own header
            /// object that shares the connection, and the loop stops at the first returned error.
            /// If no titles are produced at all, including when the list is empty, the transaction
            /// is rolled back and an informational exception is returned. Unexpected exceptions are
            /// rolled back and rethrown.
            /// </summary>
            public static Exception Gerar_Titulos_Receber(List<BriveVan.Objetos.clsOrdem_Servico> ordens, 
                                                          BriveVan.Objetos.clsFilial filial,
                                                          BriveVan.Objetos.clsCliente cliente,
                                                          BriveVan.Negocios.Financeiro.Condicao_Pagamento condicao_pagamento)
            {
                ConexaoSqlClient objConexao = null;

                try
                {
                    // ------------------------------------------------------------
                    // Principal todo o processo acontece em transação 
                    // ------------------------------------------------------------
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    objConexao.Transacao_Begin();

                    int totalTitulosGerados = 0;
                    Exception e = null;
                    
                    foreach (BriveVan.Objetos.clsOrdem_Servico ordem in ordens)
                    {
                        Ordem_Servico_Cabecalho os = new Ordem_Servico_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        os.Carregar(ordem);
                        e = os.Gerar_Titulos_a_Receber(out List<BriveVan.Objetos.clsTitulo_Receber> titulos, filial, cliente, condicao_pagamento);
                        totalTitulosGerados += titulos.Count;

                        if (e != null)
                        {
                            break;
                        }
                    }

                    if (e != null)
                        objConexao.Fechar_e_Rollback();
                    else
                    {
                        if (totalTitulosGerados == 0)
                        {
                            objConexao.Fechar_e_Rollback();
                            return new CALTARIX.Exceptions.MensagemInformativa_Exception("Não existem títulos a serem gerados!");
                        }
                        objConexao.Transacao_Commit(false);
                        objConexao.Fechar();
                    }

                    return e;

                }
                catch (Exception)
                {
                    // Rolls back only if a connection was created and is still open, then rethrows
                    // so the caller sees the original exception.
                    if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open))
                        objConexao.Fechar_e_Rollback();

                    throw;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The setters raise PropertyChanged. Carregar calls them inside worker tasks, so handlers
        /// can run on a thread-pool thread, and Novo bypasses them by writing the fields directly.
        /// </summary>
        public Ordem_Servico_Cabecalho Cabecalho { get { return myCabecalho; } private set { myCabecalho = value; NotifyPropertyChanged(); } }

        public Ordem_Servico_Itens Itens { get { return myItens; } private set { myItens = value; NotifyPropertyChanged(); } }

        public Ordem_Servico_Anexos Anexos { get { return myAnexos; } private set { myAnexos = value; NotifyPropertyChanged(); } }

        public bool Carregado { get; private set; } = false;

        private Ordem_Servico_Cabecalho myCabecalho;
        private Ordem_Servico_Itens myItens;
        private Ordem_Servico_Anexos myAnexos;

        /// <summary>
        /// Loads the header, items and attachments in three parallel tasks, each with its own
        /// connection from the logon string, so no connection is shared across threads. Each task
        /// closes and clears its connection when done. Items and attachments return errors, which
        /// are rethrown so that Task.WaitAll gathers them into one AggregateException; that
        /// exception is returned, not thrown.
        /// </summary>
        public AggregateException Carregar(BriveVan.Objetos.clsOrdem_Servico objOrdem_Servico)
        {
            try
            {                
                List<Task> tasks = new List<Task>();

                // The fields are assigned before the tasks start, so they exist even if loading
                // fails. The public properties, and their notifications, are set only for a part
                // that loads without error.
                myCabecalho = new Ordem_Servico_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);

                // Ordem_Servico_Cabecalho
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    myCabecalho.Carregar(objOrdem_Servico);
                    myCabecalho.Conexao.Fechar();
                    myCabecalho.Conexao = null;
                    Cabecalho = myCabecalho;
                }));

                myItens = new Ordem_Servico_Itens(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);

                // Ordem_Servico_Itens
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    var exItens = myItens.Carregar(objOrdem_Servico);
                    myItens.Conexao.Fechar();
                    myItens.Conexao = null;
                    if (exItens != null)
                    {
                        throw exItens;
                    }
                    Itens = myItens;
                }));

                myAnexos = new Ordem_Servico_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);

                // Ordem_Servico_Anexos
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

                Task.WaitAll(tasks.ToArray());

                // The items need the header's Pkey, which is known only once both parallel loads
                // have finished, so the link is made here. This line runs only if WaitAll did not
                // throw.
                myItens.Ordem_Servico.Pkey = myCabecalho.Ordem_Servico.Pkey;

                Carregado = true;

                return null;
            }
            catch (AggregateException ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Starts a blank order: the header is initialized by its own Novo, and items and
        /// attachments are created without a connection string. Salvar assigns a connection later.
        /// </summary>
        public void Novo()
        {
            myCabecalho = new Ordem_Servico_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();

            myItens = new Ordem_Servico_Itens(GlobalUtil.Sessao.Sessao_Atual);
            myAnexos = new Ordem_Servico_Anexos(GlobalUtil.Sessao.Sessao_Atual);

            Carregado = false;
        }

        public Exception Salvar()
        {
            Exception ret = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                myCabecalho.Conexao = objConexao;
                myCabecalho.Ordem_Servico.Conexao = objConexao;

                // Seta o número da Ordem de Servico             
                if (myCabecalho.Ordem_Servico.ID == int.MinValue)
                {
                    // Applies only when ID_Customizacao is FENVETOR_ALTEDOR and a product is set.
                    // Text extension slot 1 gets the value Pegar_Profissional returns for the
                    // client and product, before numbering.
                    if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_ALTEDOR")
                    {
                        if (myCabecalho.Ordem_Servico.Produto != null)
                        {
                            string titAss = UtilFenvetor.Pegar_Profissional(objConexao, myCabecalho.Ordem_Servico.Cliente.ID, myCabecalho.Ordem_Servico.Produto.ID);
                            myCabecalho.Ordem_Servico.Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(1, titAss);
                        }
                    }

                    string numero = myCabecalho.Ordem_Servico.Numero;

                    // A blank number is generated. A typed number is kept only if no other order
                    // in the same branch already has it.
                    if (numero.IsNullOrWhiteSpace())
                    {
                        numero = Funcoes.Pegar_Proximo_Codigo(objConexao, myCabecalho.Ordem_Servico.Filial, myCabecalho.Ordem_Servico.Cliente);
                    }
                    else
                    {
                        if (Funcoes.Existe_Codigo(objConexao, myCabecalho.Ordem_Servico.Filial, numero))
                        {
                            objConexao.Fechar();
                            return new MensagemInformativa_Exception("Não é possível utilizar o código [" + numero + "] porque ele já existe em outra OS na mesma filial.");
                        }
                    }

                    myCabecalho.Ordem_Servico.Numero = numero;

                }
                // ------------------------------------------------------------
                // Principal todo o processo acontece em transação 
                // ------------------------------------------------------------
                objConexao.Transacao_Begin();

                // Runs inside the transaction. When no closing date is set and the order's status
                // loads with Encerrar_OS true, the server date becomes the closing date before the
                // header is saved.
                if (myCabecalho.Ordem_Servico.Data_Encerramento == DateTime.MinValue)
                {
                    clsOrdem_Servico_Status ordemStatus = new clsOrdem_Servico_Status(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    ordemStatus.ID = myCabecalho.Ordem_Servico.Ordem_Servico_Status_ID;

                    if (ordemStatus.Carregar())
                    {
                        if (ordemStatus.Encerrar_OS == true)
                            myCabecalho.Ordem_Servico.Data_Encerramento = objConexao.Pegar_Data_Servidor(); // Se nao veio a data de encerramento e o status da OS define que é para encerrar a OS, seto a propria da inserção
                    }
                }

                // ------------------------------------------------------------
                // Ordem de Servico
                // ------------------------------------------------------------
                myCabecalho.Ordem_Servico.Salvar();

                // Itens da Ordem de Servico
                myItens.Conexao = objConexao;
                // Carregar leaves this set. When it is null, the items are tied to the header's
                // order object so they save against the same order.
                if (myItens.Ordem_Servico == null)
                    myItens.Ordem_Servico = myCabecalho.Ordem_Servico;

                // The header and items share one transaction, so an item error also undoes the
                // header save.
                ret = myItens.Salvar();
                if (ret == null)
                {
                    objConexao.Transacao_Commit(false);
                    objConexao.Fechar();
                }
                else
                {
                    objConexao?.Fechar_e_Rollback();
                }

            }
            catch (Exception ex)
            {
                // Any exception is returned instead of thrown, after a rollback, so callers must
                // check the result.
                objConexao?.Fechar_e_Rollback();
                ret = ex;
            }
            finally
            {
                // Clears the connection from the header, its order and the items on every path,
                // including the early return, so none of them keeps a reference to the closed
                // connection.
                myCabecalho.Conexao = null;
                myCabecalho.Ordem_Servico.Conexao = null;
                myItens.Conexao = null;
            }

            return ret;
        }
    }
}

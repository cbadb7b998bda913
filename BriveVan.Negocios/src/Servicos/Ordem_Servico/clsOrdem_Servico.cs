/*
 * Ordem_Servico loads, creates, saves and deletes a service order made of a header, items and
 * attachments, each held by its own part object. Loading runs the three parts in parallel on
 * separate connections. Saving shares one connection and one transaction between header and items,
 * after first choosing an order number for new records. The nested Funcoes class supplies number
 * generation, duplicate checks and the creation of receivable titles for several orders inside one
 * transaction. Ordem_Servico_Anexos loads attachment records row by row and downloads their files
 * to a local folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// Most operations report failure by returning an Exception instead of throwing. _Excluir and
    /// Gerar_Titulos_Receber rethrow unexpected errors after rolling back.
    /// </summary>
    public class Ordem_Servico : INotifyPropertyChanged
    {
        // Propriedades privadas

        private Ordem_Servico_Cabecalho myCabecalho;
        /// <summary>
        /// The backing fields are set directly by Carregar and Novo before any property setter
        /// runs, so only the setters raise PropertyChanged.
        /// </summary>
        private Ordem_Servico_Itens myItens;
        private Ordem_Servico_Anexos myAnexos;

        // Eventos

        public event PropertyChangedEventHandler PropertyChanged;

        // Métodos

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The event is raised on whatever thread calls the setter, which in Carregar is inside
            // the loading tasks.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        // Propriedades públicas

        public bool Carregado { get; private set; } = false;
        /// <summary>
        /// The setter is private. Callers receive a new header only through Carregar or Novo.
        /// </summary>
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

        // Métodos públicos
        #region Manipulação

        public AggregateException Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            // A failure outside the three tasks, such as a part constructor throwing, is not an
            // AggregateException. It escapes this method instead of being returned.
            try
            {
                var tasks = new List<Task>();

                // Cabecalho

                myCabecalho = new Ordem_Servico_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                // Each part was built with a connection string, so it loads on its own connection,
                // closes it, and then drops it. Publishing through the property raises
                // PropertyChanged only after loading has finished. The header's own load result is
                // not checked here.
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    myCabecalho.Carregar(objOrdem_Servico);
                    myCabecalho.Conexao.Fechar();
                    myCabecalho.Conexao = null;
                    Cabecalho = myCabecalho;
                }));

                // Itens

                myItens = new Ordem_Servico_Itens(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(Task.Factory.StartNew(() =>
                {
                    var exItens = myItens.Carregar(objOrdem_Servico);
                    myItens.Conexao.Fechar();
                    myItens.Conexao = null;
                    if (exItens != null)
                    {
                        // Throwing inside the task makes the task fault. Task.WaitAll below then
                        // wraps this error in an AggregateException, which the catch returns to
                        // the caller.
                        throw exItens;
                    }
                    Itens = myItens;
                }));

                // Anexos

                myAnexos = new Ordem_Servico_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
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

                // Waits for all three tasks. If any task fails, control jumps to the catch, and
                // both the Pkey sync and Carregado = true are skipped.
                Task.WaitAll(tasks.ToArray());
                // Runs only after every task has finished, because the items and the header were
                // loaded independently.
                myItens.Ordem_Servico.Pkey = myCabecalho.Ordem_Servico.Pkey; // garante o uso do pkey no mestre

                Carregado = true;

                return null;
            }
            catch (AggregateException ex)
            {
                return ex;
            }
        }

        public void Novo()
        {
            // These parts are built without a connection string. Salvar attaches a connection
            // later. No PropertyChanged is raised here, because the fields are assigned directly.
            myCabecalho = new Ordem_Servico_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();
            myItens = new Ordem_Servico_Itens(GlobalUtil.Sessao.Sessao_Atual);
            myAnexos = new Ordem_Servico_Anexos(GlobalUtil.Sessao.Sessao_Atual);
            Carregado = false;
        }

        public Exception Salvar()
        {
            // Header and items share this one connection and its transaction, so an item failure
            // also undoes the header save.
            Exception oRetorno = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Conexao = objConexao;
                myCabecalho.Ordem_Servico.Conexao = objConexao;
                // int.MinValue marks a record not yet saved, and only such records get a number. A
                // blank number is generated. A number typed by the user must not already exist in
                // the same branch.
                if (myCabecalho.Ordem_Servico.ID == int.MinValue)
                {
                    var oser_docu_numb = myCabecalho.Ordem_Servico.Numero;
                    if (string.IsNullOrWhiteSpace(oser_docu_numb))
                    {
                        oser_docu_numb = Funcoes.Pegar_Proximo_Codigo(objConexao, myCabecalho.Ordem_Servico.Filial, myCabecalho.Ordem_Servico.Cliente);
                    }
                    else if (Funcoes.Existe_Codigo(objConexao, myCabecalho.Ordem_Servico.Filial, oser_docu_numb))
                    {
                        // This early return still passes through finally, which detaches the
                        // connection from the header and items.
                        objConexao.Fechar();
                        return new MensagemInformativa_Exception("Não é possível utilizar o código [" + oser_docu_numb + "] porque ele já existe em outra OS na mesma filial.");
                    }
                    myCabecalho.Ordem_Servico.Numero = oser_docu_numb;
                }
                // The transaction starts only after numbering, so the numbering queries run
                // outside it.
                objConexao.Transacao_Begin();

                // verificar encerramento

                if (myCabecalho.Ordem_Servico.Data_Encerramento == DateTime.MinValue)
                {
                    // An order that is not yet closed gets a closing date when its status is
                    // loaded and has Encerrar_OS set. The date comes from the database server, not
                    // the local clock.
                    BriveVan.Objetos.clsOrdem_Servico_Status oStatus = new BriveVan.Objetos.clsOrdem_Servico_Status(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    oStatus.ID = myCabecalho.Ordem_Servico.Ordem_Servico_Status_ID;
                    if (oStatus.Carregar() && oStatus.Encerrar_OS)
                    {
                        myCabecalho.Ordem_Servico.Data_Encerramento = objConexao.Pegar_Data_Servidor();
                    }
                }

                // cabecalho

                myCabecalho.Ordem_Servico.Salvar();

                // itens

                myItens.Conexao = objConexao;
                // Items with no order of their own are tied to the header's order object, so they
                // are saved against the record just written.
                if (myItens.Ordem_Servico is null)
                {
                    myItens.Ordem_Servico = myCabecalho.Ordem_Servico;
                }
                oRetorno = myItens.Salvar();

                if (oRetorno is null)
                {
                    objConexao.Transacao_Commit();
                    objConexao.Fechar();
                }
                else
                {
                    // A failure result from the items rolls back the header save as well.
                    objConexao?.Fechar_e_Rollback();
                }
            }
            catch (Exception e)
            {
                objConexao?.Fechar_e_Rollback();
                oRetorno = e;
            }
            finally
            {
                // The parts keep no connection after saving, whether the save succeeded or failed.
                myCabecalho.Conexao = null;
                myCabecalho.Ordem_Servico.Conexao = null;
                myItens.Conexao = null;
            }
            return oRetorno;
        }

        public Exception Excluir(string sLog_Fonte, ConexaoSqlClient objConexao = null)
        {
            // Deletes by the header's current ID. This requires Novo or Carregar to have set the
            // header first.
            return Excluir(sLog_Fonte, myCabecalho.Ordem_Servico.ID, objConexao);
        }

        public static Exception Excluir(string sLog_Fonte, int sOser_ID, ConexaoSqlClient objConexao = null)
        {
            // Only one key is given. The other is passed as int.MinValue or empty, and the order's
            // Carregar is left to locate the record by the key supplied.
            return _Excluir(sLog_Fonte, sOser_ID, string.Empty, objConexao);
        }

        public static Exception Excluir(string sLog_Fonte, string sOser_Pkey, ConexaoSqlClient objConexao = null)
        {
            return _Excluir(sLog_Fonte, int.MinValue, sOser_Pkey, objConexao);
        }

        private static Exception _Excluir(string sLog_Fonte, int sOser_ID, string sOser_Pkey, ConexaoSqlClient objConexao = null)
        {
            // These flags decide cleanup. A connection supplied by the caller is never closed
            // here, and a rollback happens only if this method began the transaction.
            var bConexaoRecemAberta = false;
            var bTransacaoAberta = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexaoRecemAberta = true;
                }
                var oOrdem_Servico = new clsOrdem_Servico(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                oOrdem_Servico.ID = sOser_ID;
                oOrdem_Servico.Pkey = sOser_Pkey;
                oOrdem_Servico.Carregar();

                // validações

                var cmd = new Stored_Procedure("sp_Negocios_Ordem_Servico_Excluir_Validacoes");
                // Guid.Parse throws FormatException if the loaded Pkey is not a GUID string. That
                // error reaches the catch and is rethrown.
                cmd.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(oOrdem_Servico.Pkey));
                objConexao.Carregar_Stored_Procedure(cmd);
                // The validation procedure returns a Total column in its first row. Any value
                // above zero blocks the deletion before a transaction is opened.
                if (Convert.ToDecimal(cmd.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0m)
                {
                    return new MensagemInformativa_Exception("Esta OS já foi revisada em uma OS superior, não podendo ser excluída. Para excluí-la, é necessário excluir as revisões futuras primeiro.");
                }

                // excluir registros

                objConexao.Transacao_Begin();
                bTransacaoAberta = true;

                cmd = new Stored_Procedure("sp_Negocios_Ordem_Servico_Excluir_OS");
                cmd.Adicionar_Parametro("@oser_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(oOrdem_Servico.Pkey));
                cmd.Adicionar_Parametro("@oser_id", SqlDbType.Int, oOrdem_Servico.ID);
                // The delete procedure receives both keys, taken from the loaded record rather
                // than from the arguments.
                objConexao.Executar_Stored_Procedure(cmd);

                // registrar evento
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OS_Excluir, sLog_Fonte, oOrdem_Servico.Numero, oOrdem_Servico.ID.ToString(), string.Empty, null);

                // commit

                objConexao.Transacao_Commit();
                bTransacaoAberta = false;
                return null;
            }
            catch
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        if (bTransacaoAberta)
                        {
                            objConexao.Transacao_Rollback();
                        }
                    }
                }
                // Unlike Salvar, exceptions here are rethrown after the rollback. Only the
                // validation refusal is returned as a value.
                throw;
            }
            finally
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        if (bConexaoRecemAberta)
                        {
                            objConexao.Fechar();
                        }
                    }
                }
            }
        }
        #endregion
        #region Funções

        public static class Funcoes
        {
            private static string Sql_Texto(object valor)
            {
                // Doubles single quotes so a value can sit inside a quoted SQL literal in the
                // queries below.
                return Convert.ToString(valor)?.Replace("'", "''");
            }

            public static string Pegar_Nome_Arquivo_Exportacao(clsOrdem_Servico objOrdem_Servico)
            {
                // An order not yet loaded is loaded on a temporary connection that is closed right
                // after. The name is "OS_" plus the trimmed number, with forbidden characters
                // replaced by underscores.
                if (!objOrdem_Servico.Carregado)
                {
                    var objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    objOrdem_Servico.Conexao = objConexao;
                    objOrdem_Servico.Carregar();
                    objConexao.Fechar();
                }
                return Util.Remover_Caracter_Proibido("OS_" + objOrdem_Servico.Numero.Trim(), '_');
            }

            public static string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao, clsFilial filial, clsCliente cliente = null)
            {
                var retorno = "";
                string oser_docu_numb;
                // The branch is chosen by the company's customisation ID. The LORRADOR rule also
                // needs a client with a non-blank ID. Without one, it falls through every test to
                // the default rule at the end.
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "LORRADOR" && cliente != null && !cliente.ID.IsNullOrWhiteSpace())
                {
                    // The number is the last 5 characters of the client ID, the last 2 digits of
                    // the server year, and a 3-digit sequence. For example, client "01234" with a
                    // highest "01234YY007" gives "01234YY008", where YY is the year digits. MAX
                    // compares the last three characters as text, which orders correctly only
                    // because they are zero-padded.
                    oser_docu_numb = "SELECT ISNULL(MAX(RIGHT(oser_docu_numb, 3)), 0) AS Ultimo FROM OS WHERE LEFT(oser_docu_numb, 5) = '" + Sql_Texto(cliente.ID.CALTARIX_Pegar_Direita(5)) + "' AND SUBSTRING(oser_docu_numb, 6, 2) = RIGHT(YEAR(GETDATE()), 2)";
                    var proximo = Convert.ToInt32(objConexao.Pegar_Campo(oser_docu_numb)) + 1;
                    var oser_docu_cliente = cliente.ID.CALTARIX_Pegar_Direita(5);
                    var oser_docu_ano = objConexao.Pegar_Data_Servidor().Year.ToString().CALTARIX_Pegar_Direita(2);
                    var oser_docu_seq = Texto.Preencher_Zeros(proximo.ToString(), 3);
                    retorno = oser_docu_cliente + oser_docu_ano + oser_docu_seq;
                }
                else if (GlobalUtil.Logon.Empresa.ID_Customizacao == "EVRANO_WELVAREL")
                {
                    // Only numeric numbers of this branch count, and just their first 8 characters
                    // are used. For example, a highest "0000001501" reads as 15, the next counter
                    // is 16, and a site ending in "01" gives "1601" before padding to 10
                    // characters.
                    oser_docu_numb = "SELECT ISNULL(MAX(CAST(LEFT(oser_docu_numb, 8) AS NUMERIC(20,4))), 0) AS Ultimo FROM OS WHERE ISNUMERIC(oser_docu_numb) = 1 AND oser_site = '" + Sql_Texto(filial.ID) + "'";
                    var proximo = Convert.ToInt32(objConexao.Pegar_Campo(oser_docu_numb)) + 1;
                    var sufixo = filial.Site.CALTARIX_Pegar_Direita(2);
                    retorno = Texto.Preencher_Zeros(string.Format("{0}{1}", proximo, sufixo), 10);
                }
                else if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    // The number is the counter, a dot, then the branch ID as an integer. Example:
                    // highest "15.2" casts to 15.2, Math.Truncate cuts it to 15, and the
                    // branch "02" makes the next one "16.2". A non-numeric branch ID throws
                    // FormatException.
                    oser_docu_numb = "SELECT ISNULL(MAX(CAST(oser_docu_numb AS NUMERIC(20,4))), 0) AS Ultimo FROM OS WHERE ISNUMERIC(oser_docu_numb) = 1 AND oser_site = '" + Sql_Texto(filial.ID) + "'";
                    var proximo = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(objConexao.Pegar_Campo(oser_docu_numb)))) + 1;
                    var sufixo = Convert.ToInt32(filial.ID).ToString();
                    retorno = string.Format("{0}.{1}", proximo, sufixo);
                }
                else
                {
                    // The default rule uses the largest numeric number in the branch plus one,
                    // padded to 10 characters. Convert.ToInt32 rounds a fractional maximum rather
                    // than truncating it: 15.2 becomes 15, while 15.5 becomes 16.
                    oser_docu_numb = "SELECT ISNULL(MAX(CAST(oser_docu_numb AS NUMERIC(20,4))), 0) AS Ultimo FROM OS WHERE ISNUMERIC(oser_docu_numb) = 1 AND oser_site = '" + Sql_Texto(filial.ID) + "'";
                    retorno = Texto.Preencher_Zeros((Convert.ToInt32(objConexao.Pegar_Campo(oser_docu_numb)) + 1).ToString(), 10);
                }
                return retorno;
            }

            public static bool Existe_Codigo(ConexaoSqlClient objConexao, clsFilial filial, string codigo)
            {
                string oser_docu_numb;
                // Counts exact matches within one branch only, so the same number may exist in a
                // different branch.
                oser_docu_numb = "SELECT COUNT(0) AS TOTAL FROM OS WHERE oser_docu_numb = '" + Sql_Texto(codigo) + "' AND oser_site = '" + Sql_Texto(filial.ID) + "'";
                var total = Convert.ToInt32(objConexao.Pegar_Campo(oser_docu_numb));
                return total != 0;
            }

            public static Exception Gerar_Titulos_Receber(List<clsOrdem_Servico> ordens, clsFilial filial, clsCliente cliente, Condicao_Pagamento condicao_pagamento)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    // All orders share one connection and one transaction, so the titles are
                    // either all committed or all rolled back.
                    objConexao.Transacao_Begin();

                    var total_titulos = 0;
                    Exception ex = null;
                    foreach (var ordem in ordens)
                    {
                        var cabecalho = new Ordem_Servico_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        cabecalho.Carregar(ordem);
                        ex = cabecalho.Gerar_Titulos_a_Receber(out var titulos, filial, cliente, condicao_pagamento);
                        // Counts the titles from every order processed. The loop stops at the
                        // first order that returns an error.
                        total_titulos += titulos.Count;
                        if (ex != null)
                        {
                            break;
                        }
                    }

                    if (ex != null)
                    {
                        objConexao.Fechar_e_Rollback();
                        return ex;
                    }
                    else
                    {
                        // An empty order list, or orders that produce no titles, leaves the count
                        // at 0. The transaction is then rolled back and an informative exception
                        // is returned.
                        if (total_titulos == 0)
                        {
                            objConexao.Fechar_e_Rollback();
                            return new MensagemInformativa_Exception("Não existem títulos a serem gerados!");
                        }
                        objConexao.Transacao_Commit();
                        objConexao.Fechar();
                        return ex;
                    }
                }
                catch (Exception)
                {
                    if (objConexao != null)
                    {
                        if (objConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            objConexao.Fechar_e_Rollback();
                        }
                    }
                    throw;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds the loaded attachment list for one order. Carregar must run before Download_Anexos,
    /// because the list is null until then.
    /// </summary>
    public class Ordem_Servico_Anexos : ClasseBaseConexao, INotifyPropertyChanged
    {
        // Propriedades privadas

        private List<clsOrdem_Servico_Anexo> myAnexos;

        // Eventos

        public event PropertyChangedEventHandler PropertyChanged;

        // Métodos

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        // Propriedades públicas

        public List<clsOrdem_Servico_Anexo> Anexos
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

        // Construtores

        public Ordem_Servico_Anexos(clsSessao objSessao) : base(objSessao)
        {

        }

        /// <summary>
        /// The connection-string constructor is the one the parallel load in Ordem_Servico uses, so
        /// this part opens its own connection.
        /// </summary>
        public Ordem_Servico_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Ordem_Servico_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        // Métodos públicos

        public Exception Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            try
            {
                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_Ordem_Servico_Anexos_Carregar");
                objStoredProcedure.Adicionar_Parametro("@oser_id", SqlDbType.Int, objOrdem_Servico.ID);
                myConexao.Carregar_Stored_Procedure(objStoredProcedure);
                // The list is replaced only after the procedure succeeds. No PropertyChanged is
                // raised, because the field is set directly.
                myAnexos = new List<clsOrdem_Servico_Anexo>();
                foreach (DataRow dr in objStoredProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each attachment loads itself on a new connection, which is closed and
                    // dropped before the next row. N rows therefore open N extra connections one
                    // after another.
                    var anexo = new clsOrdem_Servico_Anexo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                    anexo.ID = dr["osanx_id"].ToString();
                    anexo.Carregar();
                    anexo.Conexao.Fechar();
                    anexo.Conexao = null;
                    myAnexos.Add(anexo);
                }
                return null;
            }
            catch (Exception e)
            {
                // Errors are returned, not thrown. A failure midway leaves the attachments loaded
                // so far in the list.
                return e;
            }
        }

        public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
        {
            listArquivos_Baixados = new List<string>();
            Exception oRetorno = null;
            // Appends a trailing backslash so the file name can be concatenated straight onto the
            // folder path.
            if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != "\\")
            {
                sCaminho_Local_Destino += "\\";
            }
            foreach (var anexo in myAnexos)
            {
                ConexaoSqlClient objConexaoTemp = null;
                try
                {
                    // The connection is chosen from each attachment's own path, so attachments may
                    // come from different repositories.
                    objConexaoTemp = Repositorio.Pegar_Conexao_Por_Caminho_Completo(this.myConexao, anexo.Caminho);
                    oRetorno = Repositorio.Download_Arquivo(objConexaoTemp, anexo.Caminho, anexo.Arquivo + anexo.Extensao, sCaminho_Local_Destino);
                    if (oRetorno is null)
                    {
                        listArquivos_Baixados.Add(sCaminho_Local_Destino + anexo.Arquivo + anexo.Extensao);
                    }
                    else
                    {
                        // Stops at the first failed download. The out list then holds only the
                        // files saved before that failure.
                        break;
                    }
                }
                catch (Exception ex)
                {
                    oRetorno = ex;
                    break;
                }
                finally
                {
                    try
                    {
                        // Cleanup errors are ignored. If getting the connection failed,
                        // objConexaoTemp is null, and the error from this call is swallowed too.
                        objConexaoTemp.Fechar();
                    }
                    catch
                    {
                        // não faz nada
                    }
                }
            }
            return oRetorno;
        }
    }
}

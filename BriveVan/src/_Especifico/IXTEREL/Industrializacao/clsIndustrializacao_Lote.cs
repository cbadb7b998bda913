using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    /// <summary>
    /// Monta e desmonta os lotes de retorno dos processos de industrialização.
    /// 
    /// Um lote reúne processos de um mesmo fornecedor sob um número único,
    /// que é o maior número de lote já usado mais um.
    /// 
    /// A classe recebe a conexão de fora e não usa nada de interface.
    /// </summary>
    public class clsIndustrializacao_Lote : BriveVan.Objetos.ClasseBaseConexao
    {
        //---------------------------------------------------------------------
        // Construtores
        //---------------------------------------------------------------------
        public clsIndustrializacao_Lote(BriveVan.Objetos.clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsIndustrializacao_Lote(BriveVan.Objetos.clsSessao objSessao, 
                                         string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsIndustrializacao_Lote(BriveVan.Objetos.clsSessao objSessao, 
                                         CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Se a conexão não existe ou não está aberta, para aqui com uma
        /// mensagem em português.
        /// </summary>
        private void _Checar_Conexao()
        {
            // The connection comes from outside and is never opened here. The caller must open it
            // first.
            if (myConexao == null ||
                myConexao.Estado_Conexao != System.Data.ConnectionState.Open)
            {
                throw new MensagemInformativa_Exception(
                    "Não há conexão aberta para o lote de industrialização.");
            }
        }

        //---------------------------------------------------------------------
        // Chaves marcadas na tela (Pkey)
        //---------------------------------------------------------------------

        /// <summary>
        /// Transforma a lista marcada na tela em `'pkey'` separados por vírgula
        /// para o `IN (...)` dos comandos, validando que cada um chega como
        /// Guid. Assim só entra no comando o que tem formato de Pkey.
        /// </summary>
        private static string _Chaves(List<string> listProcessos)
        {
            List<string> listaChaves = new List<string>();

            // A null or malformed entry fails TryParse and stops the whole selection.
            foreach (string sPkey in listProcessos)
            {
                Guid guid;

                if (!Guid.TryParse(sPkey, out guid))
                {
                    throw new MensagemInformativa_Exception(
                        "Há um processo inválido na seleção. Para resolver, " +
                        "atualize a lista e marque de novo.");
                }

                // Parsed and reformatted, so the same key written in upper case or in braces
                // becomes the same text. That lets Distinct drop it.
                listaChaves.Add($"'{guid}'");
            }

            // Distinct: o mesmo processo marcado duas vezes não entra duas
            // vezes
            return string.Join(",", listaChaves.Distinct());
        }

        //---------------------------------------------------------------------
        // Transação com retorno do erro
        //---------------------------------------------------------------------

        /// <summary>
        /// Executa a ação numa transação. Em caso de falha, desfaz até voltar
        /// ao número de transações de antes e devolve o erro em vez de lançar.
        /// </summary>
        private Exception _Em_Transacao(Action fAcao)
        {
            try
            {
                _Checar_Conexao();

                // The depth before this method opens its own transaction. The rollback loop below
                // stops at that depth, so levels the caller already had are left alone.
                int iSaldo = myConexao.Contador_Transacoes;

                try
                {
                    myConexao.Transacao_Begin();

                    fAcao();

                    myConexao.Transacao_Commit(false);
                }
                catch
                {
                    while (myConexao.Contador_Transacoes > iSaldo)
                    {
                        myConexao.Transacao_Rollback();
                    }

                    // Rethrown so the outer catch turns it into the return value.
                    throw;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Errors, including a missing connection or bad keys, are returned, never thrown.
                // Callers must test for null.
                return ex;
            }
        }

        //---------------------------------------------------------------------
        // Gerar lote
        //---------------------------------------------------------------------

        /// <summary>
        /// Coloca os processos marcados num lote novo, e o número do lote sai
        /// do banco mesmo.
        /// 
        /// Os processos têm de ser do mesmo fornecedor, estar em Envio
        /// Pendente ou Retorno Pendente e ainda não estar em lote.
        /// </summary>
        public Exception Gerar(List<string> listProcessos, out int iLote)
        {
            // Working copy for the lambda, because C# does not allow an out parameter inside a
            // lambda. iLote is set from it only after the commit.
            int iNovo = 0;
            iLote = 0;

            if (listProcessos == null || listProcessos.Count == 0)
            {
                return new MensagemInformativa_Exception(
                    "Marque na lista os processos que vão formar o lote.");
            }

            Exception ex = _Em_Transacao(() =>
            {
                string chaves = _Chaves(listProcessos);

                // Leitura travada dos processos marcados
                DataTable dtProcessos = myConexao.Carregar_DataSet(
                    "SELECT RTRIM(indu_docu_numb) AS Numero, " +
                    "indu_dist_fkey, RTRIM(dist_desc) AS Fornecedor, " +
                    "indu_stat, indu_lote " +
                    "FROM Industrialization WITH (UPDLOCK, ROWLOCK) " +
                    "INNER JOIN Distributor ON indu_dist_fkey = dist_pkey " +
                    "WHERE indu_pkey IN (" + chaves + ") " +
                    "ORDER BY indu_docu_numb").Tables[0];

                // Compares with the distinct key count. If one process is marked twice there are 2
                // keys and 2 rows, so this is no mismatch. Guid text has no commas, so Split
                // counts keys exactly.
                if (dtProcessos.Rows.Count != chaves.Split(',').Length)
                {
                    throw new MensagemInformativa_Exception(
                        "Algum processo marcado não foi encontrado. Ele pode " +
                        "ter sido excluído por outro usuário. Para resolver, " +
                        "atualize a lista e marque de novo.");
                }

                // Só entram em lote processos em Envio Pendente ou Retorno
                // Pendente
                List<string> listaInvalidos = dtProcessos.AsEnumerable()
                    .Where(x => Convert.ToInt32(x["indu_stat"]) !=
                        (int)clsIndustrializacao.eStatus.Envio_Pendente &&
                        Convert.ToInt32(x["indu_stat"]) !=
                        (int)clsIndustrializacao.eStatus.Retorno_Pendente)
                    .Select(x => string.Format("{0} - {1}",
                        x["Numero"], clsIndustrializacao.Texto_Status(
                            (clsIndustrializacao.eStatus)Convert.ToInt32(
                                x["indu_stat"]))))
                    .ToList();

                // The checks run in this order: status, then existing lot, then supplier. The user
                // sees only the first one that fails.
                if (listaInvalidos.Count > 0)
                {
                    throw new MensagemInformativa_Exception(
                        "Só entram em lote processos em Envio Pendente ou " +
                        "Retorno Pendente. Estes não podem:\n\n" +
                        string.Join("\n", listaInvalidos) +
                        "\n\nPara resolver, desmarque esses processos.");
                }

                // A lot number is padded to five digits, so lot 42 shows as 00042.
                List<string> listaJaEmLote = dtProcessos.AsEnumerable()
                    .Where(x => x["indu_lote"] != DBNull.Value)
                    .Select(x => string.Format("{0} - lote {1:00000}",
                        x["Numero"], Convert.ToInt32(x["indu_lote"])))
                    .ToList();

                if (listaJaEmLote.Count > 0)
                {
                    throw new MensagemInformativa_Exception(
                        "Estes processos já estão em lote:\n\n" +
                        string.Join("\n", listaJaEmLote) +
                        "\n\nPara mudar de lote, use primeiro o Retirar do Lote.");
                }

                // These are names, but the check below uses supplier keys. If two suppliers share
                // a name, the list can show fewer entries than the check found.
                List<string> listaFornecedores = dtProcessos.AsEnumerable()
                    .Select(x => x["Fornecedor"].ToString()).Distinct().ToList();

                if (dtProcessos.AsEnumerable()
                              .Select(x => x["indu_dist_fkey"].ToString())
                              .Distinct().Count() > 1)
                {
                    throw new MensagemInformativa_Exception(
                        string.Format(
                        "O lote é de um fornecedor só, e os processos " +
                        "marcados são de {0}:\n\n{1}\n\n" +
                        "Para resolver, gere um lote para cada fornecedor.",
                        listaFornecedores.Count,
                        string.Join("\n", listaFornecedores)));
                }

                // MAX covers every supplier's rows. HOLDLOCK keeps the lock until commit, so two
                // concurrent runs cannot both read the same maximum and reuse a number. For
                // example, a highest lot of 41 gives 42, and an empty column gives 1.
                object oMaior = myConexao.Pegar_Campo(
                    "SELECT MAX(indu_lote) " +
                    "FROM Industrialization WITH (UPDLOCK, HOLDLOCK)", null);

                // O número novo é o maior já usado, de todos os fornecedores,
                // mais um
                iNovo = oMaior == null || oMaior == DBNull.Value ? 1
                    : Convert.ToInt32(oMaior) + 1;

                myConexao.Executar_Sql(string.Format(
                    "UPDATE Industrialization SET indu_lote = {0} " +
                    "WHERE indu_pkey IN ({1})", iNovo, chaves));
            });

            if (ex == null)
            {
                // On failure iLote stays 0.
                iLote = iNovo;
            }

            return ex;
        }

        //---------------------------------------------------------------------
        // Retirar do lote
        //---------------------------------------------------------------------

        /// <summary>
        /// Tira os processos marcados do lote. Dá erro só quando nenhum deles
        /// está em lote.
        /// </summary>
        public Exception Retirar(List<string> listProcessos)
        {
            if (listProcessos == null || listProcessos.Count == 0)
            {
                return new MensagemInformativa_Exception(
                    "Marque na lista os processos que vão sair do lote.");
            }

            return _Em_Transacao(() =>
            {
                string chaves = _Chaves(listProcessos);

                // Fails only when none of the marked processes is in a lot. If at least one is,
                // the UPDATE runs for all of them.
                if (System.Convert.ToInt32(myConexao.Pegar_Campo(
                    "SELECT COUNT(*) FROM Industrialization " +
                    "WITH (UPDLOCK, ROWLOCK) " +
                    "WHERE indu_pkey IN (" + chaves + ") " +
                    "AND indu_lote IS NOT NULL", null)) == 0)
                {
                    throw new MensagemInformativa_Exception(
                        "Nenhum dos processos marcados está em lote.");
                }

                // Rows already outside a lot are set to NULL again, which changes nothing. Status
                // is not checked, so a process in any status can leave its lot.
                myConexao.Executar_Sql(
                    "UPDATE Industrialization SET indu_lote = NULL " +
                    "WHERE indu_pkey IN (" + chaves + ")");
            });
        }
    }
}

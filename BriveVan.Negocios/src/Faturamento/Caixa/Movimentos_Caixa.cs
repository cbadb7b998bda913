/*
 * Loads cash-register data through stored procedures and maps the results for callers: openings in
 * a period, account statements with credit and debit totals, invoices and their details, report
 * header data, and generation of a mirror for one opening. Each Carregar_ method follows the same
 * contract. The out value is set to an empty object first, and a Stored_Procedure is built with
 * parameters and run on myConexao, which comes from the base class. Result tables are then taken
 * by position, and the method returns null on success or the caught exception on failure. Only
 * Gerar_Espelho runs its call inside a transaction, and the nested classes hold the mapped
 * results.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Faturamento.Caixa
{
    public class Movimentos_Caixa : BriveVan.Objetos.ClasseBaseConexao {

        /// <summary>
        /// Each constructor forwards the session, plus an optional connection string or an existing
        /// connection, to the base class that supplies myConexao.
        /// </summary>
        public Movimentos_Caixa(Objetos.clsSessao objSessao) : base(objSessao) { }

        public Movimentos_Caixa(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Movimentos_Caixa(Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Carrega aberturas de caixa dentro do período informado (filtrando por filial).
        /// </summary>
        public Exception Carregar_Aberturas(string sFilial, DateTime dData_Inicial, DateTime dData_Final, out DataTable dtAberturas) {

            // This is set before the try so that a failure still leaves the caller an empty table
            // instead of null. Every loader below repeats this pattern.
            dtAberturas = new DataTable();

            try {

                Stored_Procedure stpMovimentos = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Aberturas");
                stpMovimentos.Adicionar_Parametro("@site_site", SqlDbType.Char, sFilial);
                // .Date drops the time of day to match the Date parameter type, so only whole days
                // are sent whatever hour the caller passes.
                stpMovimentos.Adicionar_Parametro("@data_inicial", SqlDbType.Date, dData_Inicial.Date);
                stpMovimentos.Adicionar_Parametro("@data_final", SqlDbType.Date, dData_Final.Date);

                myConexao.Carregar_Stored_Procedure(stpMovimentos);

                // Only the first result table is kept. If the procedure returns no table, the
                // indexer throws and that exception is returned.
                dtAberturas = stpMovimentos.Retorno_DataSet.Tables[0];

                return null;

            } catch (Exception excecao) {
                // Errors are returned, not thrown, so callers must check the return value.
                // dtAberturas then stays the empty table.
                return excecao;
            }

        }

        /// <summary>
        /// Carrega o extrato e o resumo de uma abertura de caixa específica.
        /// </summary>
        public Exception Carregar_Conta_Abertura(string sCade_Pkey, out Conta_Caixa objConta) {

            objConta = new Conta_Caixa();

            try {

                Stored_Procedure stpMovimentos = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Conta");
                // This is the same procedure as Carregar_Conta_Periodo, but it receives only the
                // opening key instead of the filial and dates.
                stpMovimentos.Adicionar_Parametro("@cade_pkey", SqlDbType.Char, sCade_Pkey);

                myConexao.Carregar_Stored_Procedure(stpMovimentos);

                // The constructor reads two tables and totals the credits and debits. If it
                // throws, the catch returns the exception and objConta stays the empty instance
                // created above.
                objConta = new Conta_Caixa(stpMovimentos.Retorno_DataSet);

                return null;

            } catch (Exception excecao) {
                return excecao;
            }

        }

        /// <summary>
        /// Carrega o extrato e o resumo de todos os caixas de uma filial dentro de um período.
        /// </summary>
        public Exception Carregar_Conta_Periodo(string sFilial, DateTime dData_Inicial, DateTime dData_Final, out Conta_Caixa objConta) {

            objConta = new Conta_Caixa();

            try {

                Stored_Procedure stpMovimentos = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Conta");
                stpMovimentos.Adicionar_Parametro("@site_site", SqlDbType.Char, sFilial);
                stpMovimentos.Adicionar_Parametro("@data_inicial", SqlDbType.Date, dData_Inicial.Date);
                stpMovimentos.Adicionar_Parametro("@data_final", SqlDbType.Date, dData_Final.Date);

                myConexao.Carregar_Stored_Procedure(stpMovimentos);

                // The same mapping as Carregar_Conta_Abertura, so the procedure must return the
                // statement table followed by the summary table in this mode too.
                objConta = new Conta_Caixa(stpMovimentos.Retorno_DataSet);

                return null;

            } catch (Exception excecao) {
                return excecao;
            }

        }

        /// <summary>
        /// Carrega o extrato de uma conta de caixa.
        /// </summary>
        public class Conta_Caixa {

            /// <summary>
            /// These are the sums of GridCol_Credito and GridCol_Debito over every Extrato row.
            /// They stay zero when the parameterless constructor is used.
            /// </summary>
            public decimal Creditos { get; private set; }
            public decimal Debitos { get; private set; }

            public DataTable Extrato { get; private set; } = new DataTable();
            public DataTable Resumo { get; private set; } = new DataTable();

            public Conta_Caixa() { }

            /// <summary>
            /// The DataSet needs at least two tables, the statement first and the summary second.
            /// Summary rows are stored but never totaled.
            /// </summary>
            public Conta_Caixa(DataSet ds) {

                Extrato = ds.Tables[0];
                Resumo = ds.Tables[1];

                // For example, rows with credit 100 and debit 0, then credit 0 and debit 30, give
                // Creditos 100 and Debitos 30. Convert.ToDecimal throws on DBNull, so every row
                // needs both values.
                foreach (DataRow dr in Extrato.Rows) {
                    Creditos += Convert.ToDecimal(dr["GridCol_Credito"]);
                    Debitos += Convert.ToDecimal(dr["GridCol_Debito"]);
                }

            }
            
        }

        /// <summary>
        /// Carrega todas as notas de uma filial dentro de um período.
        /// </summary>
        public Exception Carregar_Notas(string sFilial, DateTime dInicio, DateTime dFim, out DataTable dtNotas) {

            dtNotas = new DataTable();

            try {

                Stored_Procedure stpMovimentos = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Notas");
                stpMovimentos.Adicionar_Parametro("@site_site", SqlDbType.Char, sFilial);
                // Unlike the other period loaders, the full DateTime is sent, time of day
                // included, so the caller controls the exact boundaries.
                stpMovimentos.Adicionar_Parametro("@inicio", SqlDbType.DateTime, dInicio);
                stpMovimentos.Adicionar_Parametro("@fim", SqlDbType.DateTime, dFim);
                
                myConexao.Carregar_Stored_Procedure(stpMovimentos);

                dtNotas = stpMovimentos.Retorno_DataSet.Tables[0];

                return null;

            } catch (Exception excecao) {
                return excecao;
            }

        }

        /// <summary>
        /// Carrega os detalhes de uma nota (itens, duplicatas e trocas).
        /// </summary>
        public Exception Carregar_Nota_Detalhe(string sFiou_Pkey, out Nota_Detalhe objDetalhe) {

            objDetalhe = new Nota_Detalhe();

            try {

                Stored_Procedure stpMovimentos = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Nota_Detalhe");
                stpMovimentos.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey);
                
                myConexao.Carregar_Stored_Procedure(stpMovimentos);

                DataSet ds = stpMovimentos.Retorno_DataSet;
                // Tables are mapped by position to Itens, Duplicatas and Trocas in that order.
                // Fewer than three tables throws inside the try, and the exception is returned.
                objDetalhe = new Nota_Detalhe() {
                    Itens = ds.Tables[0],
                    Duplicatas = ds.Tables[1],
                    Trocas = ds.Tables[2]
                };

                return null;

            } catch (Exception excecao) {
                return excecao;
            }

        }

        /// <summary>
        /// Carrega os dados de cabeçalho do relatório de caixa, por abertura ou por filial e período.
        /// </summary>
        public Exception Carregar_Relatorio(string sCade_Pkey, string sFilial, DateTime dData_Inicial, DateTime dData_Final, out Relatorio_Caixa objRelatorio) {

            objRelatorio = new Relatorio_Caixa();

            try {

                Stored_Procedure stpMovimentos = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Relatorio");

                // A non-blank opening key takes priority, and the filial and dates are then
                // ignored. The period parameters are sent only when the key is null, empty or
                // whitespace.
                if (!string.IsNullOrWhiteSpace(sCade_Pkey)) {
                    stpMovimentos.Adicionar_Parametro("@cade_pkey", SqlDbType.Char, sCade_Pkey);
                } else {
                    stpMovimentos.Adicionar_Parametro("@site_site", SqlDbType.Char, sFilial);
                    stpMovimentos.Adicionar_Parametro("@data_inicial", SqlDbType.Date, dData_Inicial.Date);
                    stpMovimentos.Adicionar_Parametro("@data_final", SqlDbType.Date, dData_Final.Date);
                }

                myConexao.Carregar_Stored_Procedure(stpMovimentos);

                // Only the first row is read. An empty table throws here, and the exception is
                // returned with objRelatorio still holding its defaults.
                DataRow drRelatorio = stpMovimentos.Retorno_DataSet.Tables[0].Rows[0];
                objRelatorio.Data_Inicial = Convert.ToDateTime(drRelatorio["data_inicial"]);
                objRelatorio.Data_Final = Convert.ToDateTime(drRelatorio["data_final"]);
                objRelatorio.Conta_Pkey = drRelatorio["bacc_pkey"].ToString().Trim();
                objRelatorio.Saldo_Anterior = Convert.ToDecimal(drRelatorio["saldo_anterior"]);

                // The comma list is split, each entry trimmed and blanks skipped, so "A, ,B,"
                // yields A and B.
                foreach (string sEstacao in drRelatorio["estacoes"].ToString().Split(new char[] { ',' })) {
                    if (!string.IsNullOrWhiteSpace(sEstacao)) {
                        objRelatorio.Estacoes.Add(sEstacao.Trim());
                    }
                }

                return null;

            } catch (Exception excecao) {
                return excecao;
            }

        }

        /// <summary>
        /// Gera o espelho de uma abertura de caixa.
        /// </summary>
        public Exception Gerar_Espelho(string sCade_Pkey) {

            // This is true only between a successful begin and the commit, so the catch rolls back
            // only a transaction this method started and has not finished.
            bool bTransacao = false;

            try {

                // The key is checked before the transaction starts, so a blank key returns a
                // message without touching the connection.
                if (string.IsNullOrWhiteSpace(sCade_Pkey)) {
                    return new MensagemInformativa_Exception("Escolha uma abertura de caixa para imprimir o espelho.");
                }

                myConexao.Transacao_Begin();
                bTransacao = true;

                Stored_Procedure stpEspelho = new Stored_Procedure("sp_Negocios_Movimentos_Caixa_Espelho_Gerar");
                stpEspelho.Adicionar_Parametro("@cade_pkey", SqlDbType.Char, sCade_Pkey);

                myConexao.Carregar_Stored_Procedure(stpEspelho);

                myConexao.Transacao_Commit(false);
                bTransacao = false;

                return null;

            } catch (Exception excecao) {
                // The rollback also requires an open connection. If the connection is no longer
                // open, the exception is returned without attempting one.
                if (bTransacao && myConexao.Estado_Conexao == ConnectionState.Open) {
                    myConexao.Transacao_Rollback();
                }
                return excecao;
            }

        }

        /// <summary>
        /// Holds the three tables of a note. Each starts empty, so a failed load still gives the
        /// caller usable, empty tables.
        /// </summary>
        public class Nota_Detalhe {
            public DataTable Itens { get; set; } = new DataTable();
            public DataTable Duplicatas { get; set; } = new DataTable();
            public DataTable Trocas { get; set; } = new DataTable();
        }

        public class Relatorio_Caixa {
            public decimal Saldo_Anterior { get; set; }
            /// <summary>
            /// The dates start at DateTime.MinValue and keep it if Carregar_Relatorio fails before
            /// reading the row.
            /// </summary>
            public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
            public DateTime Data_Final { get; set; } = DateTime.MinValue;
            public List<string> Estacoes { get; set; } = new List<string>();
            public string Conta_Pkey { get; set; } = string.Empty;
        }
    }
}

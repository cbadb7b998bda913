/*
 * Imports a payroll payment file in two stages. Ler picks the reader registered for a layout and
 * fills a Leitura with lines, file-level warnings and a fatal Erro. Gravar writes an accepted
 * Leitura to the database inside one transaction. It opens an import header, then writes each
 * Linha through _Gravar_Linha with the header id and the payer account the header returned. It
 * then closes the header with the per-result counts, runs the fill procedure and registers an
 * event before committing. Every public method reports failure by returning an Exception instead
 * of throwing, and returns null on success, so callers must test the return value.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace BriveVan.Negocios.Integracao.Folha_Pagamento
{
    public static class Folha_Pagamento_Importacao
    {
        public const string cntPrefixo_Layout = "Folha de Pagamento - ";

        //Lê o arquivo no leitor do layout.
        public static Exception Ler(int iLayout_ID, string sCaminho, out Leitura leitura)
        {
            leitura = null;

            try
            {
                // Pegar gives null for a layout with no reader. That case and the spreadsheet case
                // come back as informative messages, with leitura left null.
                Leitor_Folha_Pagamento objLeitor = Leitor_Folha_Pagamento.Pegar(iLayout_ID);

                if (objLeitor == null)
                {
                    return new MensagemInformativa_Exception(
                        string.Format("O layout {0} ainda não tem leitor no sistema.", iLayout_ID));
                }

                if (objLeitor.Formato != Leitor_Folha_Pagamento.eFormato.Texto)
                {
                    return new MensagemInformativa_Exception(
                        string.Format("O layout {0} é de planilha, e a leitura de planilha ainda não existe nesta tela.", iLayout_ID));
                }

                // A defect in the file does not throw: the reader puts it in leitura.Erro. A null
                // return here only means the reader ran, so the caller must still check leitura.Ok
                // before calling Gravar.
                leitura = objLeitor.Ler(sCaminho);
                return null;
            }
            catch (Exception ex)
            {
                // Failures while opening or reading the file are returned, not thrown, and leitura
                // stays null.
                return ex;
            }
        }

        //Filtro de arquivo do layout escolhido para o diálogo de abrir arquivo.
        public static string Filtro_Arquivo(int iLayout_ID)
        {
            Leitor_Folha_Pagamento objLeitor = Leitor_Folha_Pagamento.Pegar(iLayout_ID);

            // Without a reader for the layout, the dialog falls back to showing every file.
            if (objLeitor != null)
            {
                return objLeitor.Filtro_Arquivo;
            }

            return "Todos os arquivos (*.*)|*.*";
        }

        //Tabela de tipos de folha.
        public static Exception Pegar_Tipos(out DataTable dtTipos)
        {
            dtTipos = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Folha_Pagamento_Tipos");
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Only the first table of the procedure result is used; dtTipos stays null when
                // anything before this throws.
                dtTipos = objSP.Retorno_DataSet.Tables[0];
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed whether the query worked or not; an exception is
                // returned to the caller, not rethrown.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        //Grava o arquivo lido: uma importação com as linhas amarradas nela.
        //Sem conexão de fora, abre e fecha a sua.
        public static Exception Gravar(int iLayout_ID, int iTipo_ID, DateTime dCompetencia,
            string sCaminho, Leitura leitura, string sFonte,
            out Resultado resultado, ConexaoSqlClient objConexao = null)
        {
            // resultado is created first so the out parameter is set even when a check below
            // returns early.
            resultado = new Resultado();

            // These checks run before any connection is opened, so a rejected call touches nothing
            // in the database.
            if (leitura == null || leitura.Ok == false)
            {
                return new MensagemInformativa_Exception(
                    "O arquivo tem defeito que impede a importação. Leia um arquivo sem erro antes de gravar.");
            }

            if (leitura.Linhas.Count == 0)
            {
                return new MensagemInformativa_Exception("O arquivo não tem pagamento para importar.");
            }

            // int.MinValue is the value for no type chosen.
            if (iTipo_ID == int.MinValue)
            {
                return new MensagemInformativa_Exception("Escolha o tipo da folha.");
            }

            // Empty strings go to the database as NULL instead of as empty text.
            Func<string, object> aVazio_Nulo = delegate (string sTexto)
            {
                return string.IsNullOrEmpty(sTexto) ? (object)DBNull.Value : sTexto;
            };

            // bConexao_Local marks a connection opened here, the only kind closed in finally.
            // bTransacao_Aberta tells the catch whether there is anything to roll back.
            bool bConexao_Local = false;
            bool bTransacao_Aberta = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Local = true;
                }

                //Competência é sempre dia 1: o mês é o que conta.
                DateTime dMes = new DateTime(dCompetencia.Year, dCompetencia.Month, 1);
                // Only the file name is stored, cut to 260 characters.
                string sArquivo = Path.GetFileName(sCaminho);

                if (sArquivo.Length > 260)
                {
                    sArquivo = sArquivo.Substring(0, 260);
                }

                int iSessao_ID = Convert.ToInt32(GlobalUtil.Sessao.Sessao_Atual.ID);
                // Counts lines whose Aviso is not empty; a line with several warnings still counts
                // once.
                int iCom_Aviso = leitura.Linhas.Count(p => p.Aviso != string.Empty);

                // Everything from the header to the event runs in one transaction, so a failure on
                // any line leaves no partial import.
                objConexao.Transacao_Begin();
                bTransacao_Aberta = true;

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Folha_Pagamento_Importacao_Abrir");

                objSP.Adicionar_Parametro("@edies_id", SqlDbType.Int, iLayout_ID);
                objSP.Adicionar_Parametro("@ifpt_id", SqlDbType.Int, iTipo_ID);
                objSP.Adicionar_Parametro("@competencia", SqlDbType.DateTime, dMes);
                objSP.Adicionar_Parametro("@arquivo", SqlDbType.VarChar, aVazio_Nulo(sArquivo));
                objSP.Adicionar_Parametro("@empresa_documento", SqlDbType.VarChar, aVazio_Nulo(leitura.Empresa_Documento));
                objSP.Adicionar_Parametro("@banco", SqlDbType.VarChar, aVazio_Nulo(leitura.Banco));
                objSP.Adicionar_Parametro("@agencia", SqlDbType.VarChar, aVazio_Nulo(leitura.Agencia));
                objSP.Adicionar_Parametro("@conta", SqlDbType.VarChar, aVazio_Nulo(leitura.Conta));
                objSP.Adicionar_Parametro("@conta_pagadora", SqlDbType.VarChar, aVazio_Nulo(leitura.Conta_Pagadora));
                objSP.Adicionar_Parametro("@avisos", SqlDbType.VarChar, aVazio_Nulo(string.Join(Environment.NewLine, leitura.Avisos)));
                objSP.Adicionar_Parametro("@linhas_lidas", SqlDbType.Int, leitura.Linhas.Count);
                objSP.Adicionar_Parametro("@com_aviso", SqlDbType.Int, iCom_Aviso);
                objSP.Adicionar_Parametro("@valor_total", SqlDbType.Decimal, leitura.Total);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, iSessao_ID);

                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // The open procedure returns one row with the new import id and the payer account
                // it matched, or NULL in bacc_id when it matched none.
                DataRow objRetorno = objSP.Retorno_DataSet.Tables[0].Rows[0];

                resultado.Importacao_ID = Convert.ToInt32(objRetorno["ifpi_id"]);

                object objConta = objRetorno["bacc_id"];
                // The account value is kept as read, DBNull or an id, and passed unchanged to
                // every line.
                resultado.Conta_Encontrada = (objConta != DBNull.Value);

                objSP.Retorno_DataSet.Dispose();

                foreach (Linha objLinha in leitura.Linhas)
                {
                    string sResultado = _Gravar_Linha(
                        resultado.Importacao_ID, iLayout_ID, iTipo_ID, dMes, objLinha, objConta, objConexao);

                    switch (sResultado)
                    {
                        case "N": resultado.Incluidas++; break;
                        case "A": resultado.Atualizadas++; break;
                        case "I": resultado.Iguais++; break;
                        case "G": resultado.Geradas++; break;
                    }
                }

                // The close procedure receives the final counts only after every line has been
                // written.
                objSP = new Stored_Procedure("sp_Negocios_Folha_Pagamento_Importacao_Fechar");

                objSP.Adicionar_Parametro("@ifpi_id", SqlDbType.Int, resultado.Importacao_ID);
                objSP.Adicionar_Parametro("@incluidas", SqlDbType.Int, resultado.Incluidas);
                objSP.Adicionar_Parametro("@atualizadas", SqlDbType.Int, resultado.Atualizadas);
                objSP.Adicionar_Parametro("@iguais", SqlDbType.Int, resultado.Iguais);
                objSP.Adicionar_Parametro("@geradas", SqlDbType.Int, resultado.Geradas);

                objConexao.Executar_Stored_Procedure(objSP);

                // Runs without parameters in the same transaction, after the header is closed.
                objSP = new Stored_Procedure("sp_Negocios_Folha_Pagamento_Preencher");
                objConexao.Executar_Stored_Procedure(objSP);

                clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();
                objParams.Fonte = sFonte;
                objParams.Documento = sArquivo;
                objParams.Info_Chave = resultado.Importacao_ID.ToString();
                // The text records layout, type, month and year of the competence, number of
                // lines, total with two decimals, the four counts and the number of file warnings.
                objParams.Info_Observacoes =
                    string.Format("Layout {0}, tipo {1}, competência {2:MM/yyyy}: {3} pagamento(s) somando {4:N2}. ",
                        iLayout_ID, iTipo_ID, dMes, leitura.Linhas.Count, leitura.Total) +
                    string.Format("{0} incluída(s), {1} atualizada(s), {2} igual(is), {3} com título, ",
                        resultado.Incluidas, resultado.Atualizadas, resultado.Iguais, resultado.Geradas) +
                    string.Format("{0} aviso(s) do arquivo", leitura.Avisos.Count);

                // The event goes through the same connection before the commit, so it is rolled
                // back with the import if anything fails.
                clsCALTARIX_Evento.Registrar_Evento(GlobalUtil.Sessao.Sessao_Atual, objConexao,
                    eEventos.Financeiro_Folha_Pagamento_Importada, objParams);

                objConexao.Transacao_Commit(false);
                bTransacao_Aberta = false;

                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only when the connection is still open and the transaction was begun
                // but not committed; the exception is then returned, not rethrown.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao_Aberta)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }

                return ex;
            }
            finally
            {
                // A connection passed in by the caller stays open; only one created here is
                // closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bConexao_Local)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Writes one line through the line procedure and returns the single-letter code from the
        /// Resultado column of its first row. It runs on the caller's connection and transaction
        /// and catches nothing, so a failure goes up to Gravar, which rolls back the whole import.
        /// </summary>
        private static string _Gravar_Linha(int iImportacao_ID, int iLayout_ID, int iTipo_ID, DateTime dCompetencia,
            Linha linha, object objConta, ConexaoSqlClient objConexao)
        {
            Func<string, object> aVazio_Nulo = delegate (string sTexto)
            {
                return string.IsNullOrEmpty(sTexto) ? (object)DBNull.Value : sTexto;
            };

            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Folha_Pagamento_Importacao_Gravar_Linha");

            objSP.Adicionar_Parametro("@ifpi_id", SqlDbType.Int, iImportacao_ID);
            objSP.Adicionar_Parametro("@edies_id", SqlDbType.Int, iLayout_ID);
            objSP.Adicionar_Parametro("@ifpt_id", SqlDbType.Int, iTipo_ID);
            objSP.Adicionar_Parametro("@competencia", SqlDbType.DateTime, dCompetencia);
            // Chave and Nome are sent as they are, not turned into NULL; the CNAB reader sets both
            // for every line it keeps.
            objSP.Adicionar_Parametro("@chave", SqlDbType.VarChar, linha.Chave);
            objSP.Adicionar_Parametro("@data_pagamento", SqlDbType.DateTime, linha.Data_Pagamento);
            objSP.Adicionar_Parametro("@favorecido_documento", SqlDbType.VarChar, aVazio_Nulo(linha.Documento));
            objSP.Adicionar_Parametro("@favorecido_codigo", SqlDbType.VarChar, aVazio_Nulo(linha.Codigo));
            objSP.Adicionar_Parametro("@favorecido_nome", SqlDbType.VarChar, linha.Nome);
            objSP.Adicionar_Parametro("@valor", SqlDbType.Decimal, linha.Valor);
            objSP.Adicionar_Parametro("@aviso_arquivo", SqlDbType.VarChar, aVazio_Nulo(linha.Aviso));
            // objConta is DBNull when the header matched no payer account.
            objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, objConta);

            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            string sResultado = objSP.Retorno_DataSet.Tables[0].Rows[0]["Resultado"].ToString();
            objSP.Retorno_DataSet.Dispose();

            return sResultado;
        }

        /// <summary>
        /// One payment read from the file. Chave identifies it when the same file is read again.
        /// Aviso collects the warnings about this line, while Leitura.Avisos holds them for the
        /// whole file.
        /// </summary>
        public class Linha
        {
            public int Linha_Arquivo { get; set; }
            public string Lote { get; set; } = string.Empty;
            public int Sequencia { get; set; }
            public string Chave { get; set; } = string.Empty;

            public decimal Valor { get; set; }
            public DateTime Data_Pagamento { get; set; } = DateTime.MinValue;

            public string Documento { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;

            public string Aviso { get; set; } = string.Empty;
        }

        public class Leitura
        {
            public List<Linha> Linhas { get; } = new List<Linha>();
            public List<string> Avisos { get; } = new List<string>();

            //Não vazio: o arquivo está com defeito e nada vai para o banco.
            public string Erro { get; set; } = string.Empty;

            /// <summary>
            /// Ok depends only on Erro, so warnings never block the import.
            /// </summary>
            public bool Ok { get { return Erro == string.Empty; } }
            /// <summary>
            /// Recomputed from Linhas on every read, so it follows the current list; lines of
            /// 100.00 and 250.50 give 350.50.
            /// </summary>
            public decimal Total { get { return Linhas.Sum(l => l.Valor); } }

            //Conta pagadora declarada no arquivo.
            public string Empresa_Documento { get; set; } = string.Empty;
            public string Banco { get; set; } = string.Empty;
            public string Agencia { get; set; } = string.Empty;
            public string Conta { get; set; } = string.Empty;
            public string Conta_Pagadora { get; set; } = string.Empty;
        }

        public class Resultado
        {
            /// <summary>
            /// Stays int.MinValue until the open procedure returns the import id.
            /// </summary>
            public int Importacao_ID { get; set; } = int.MinValue;
            public bool Conta_Encontrada { get; set; }

            public int Incluidas { get; set; }
            public int Atualizadas { get; set; }
            public int Iguais { get; set; }
            /// <summary>
            /// Geradas counts lines the procedure reported as G, which the event text calls lines
            /// with a title.
            /// </summary>
            public int Geradas { get; set; }
        }
    }
}

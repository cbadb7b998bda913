/*
 * Part of frmDominio holding two batch actions run from ribbon buttons over the chosen branch and
 * period, plus helpers for a results log and for loading the accumulator grids. Each action runs
 * in the same order: check that a branch is chosen, load candidate rows on one connection, ask for
 * confirmation when something will be written, call Preparar_Log, loop over the rows on a second
 * connection logging each outcome with AdicionarLog, then show a summary. Preparar_Log fills
 * _dictDocumentos_Log, which Preencher_Dados_Documento reads to add participant, model, category
 * and dates to a log row by note number. Inside the loops, an Exception returned for one note is
 * logged and the loop moves on, while a thrown exception ends the run through
 * Erros.Processar_Erro.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Funcoes;
using CALTARIX;
using static BriveVan.Util;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BriveVan.Objetos.DOMINIO;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;

namespace BriveVan._Especifico.AZ.Dominio
{
    public partial class frmDominio : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Vincular XML

        /// <summary>
        /// Links each note of the branch that has no access key to its XML in the repository. A
        /// note gets the key only when its row reports exactly one matching XML (qtd_xml = 1). Rows
        /// with 0 or more than 1 are logged as warnings, and models 42/45 are logged as OK without
        /// any lookup. The confirmation counts and the loop both read the same DataTable, so what
        /// the user confirms is what the loop does.
        /// </summary>
        private void barButtonItem_Vincular_XML_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The branch is required because both the listing and the log lookup filter by it.
            if (uscFiltro_Filial_searchLookUpEdit_Filial.Filial == null)
            {
                Mensagem.Exibir_Aviso("Selecione uma filial para vincular os XMLs.");
                return;
            }

            string sFilial_ID = uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
            DateTime dDataInicio = evranoPeriodo_Periodo.CALTARIX_Data_Inicial.Date;
            // Makes the range include the whole last day. An end date of 31/01 becomes 31/01
            // 00:00, then 01/02 00:00 after adding a day, then 31/01 23:59:59 after taking away
            // one second.
            DateTime dDataFinal = evranoPeriodo_Periodo.CALTARIX_Data_Final.Date.AddDays(1).AddSeconds(-1);

            DataTable dtSemChave = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // Errors come back as an Exception instead of being thrown. dtSemChave is filled
                // through ref and read only after the finally has closed the connection.
                Exception erro = clsArquivo_Dominio.Listar_Notas_Sem_Chave(objConexao, sFilial_ID,
                    dDataInicio, dDataFinal, ref dtSemChave);
                if (erro != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(erro);
                    return;
                }
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Trabalho.Descansar();
                Fechar_Conexao(objConexao);
            }

            List<DataRow> lstNotas = dtSemChave.Rows.Cast<DataRow>().ToList();
            if (lstNotas.Count == 0)
            {
                Mensagem.Exibir_Informacao("Nenhuma NFS-e ou CT-e sem chave no período.");
                return;
            }

            // Models 42 and 45 are set aside before counting by qtd_xml, so a 42/45 row never
            // counts as found, missing or ambiguous, whatever its qtd_xml.
            int iModeloSemDFe = lstNotas.Count(dr => Modelo_Sem_DFe(dr) != null);
            List<DataRow> lstComDFe = lstNotas.Where(dr => Modelo_Sem_DFe(dr) == null).ToList();

            int iAchados = lstComDFe.Count(dr => Convert.ToInt32(dr["qtd_xml"]) == 1);
            int iNaoAchados = lstComDFe.Count(dr => Convert.ToInt32(dr["qtd_xml"]) == 0);
            int iAmbiguos = lstComDFe.Count(dr => Convert.ToInt32(dr["qtd_xml"]) > 1);

            // Confirmation is asked only when at least one key will be written. If every note is
            // missing, ambiguous or model 42/45, the run goes straight to the log without asking,
            // since nothing will change.
            if (iAchados > 0)
            {
                string sMensagem = string.Format("{0} notas (NFS-e e CT-e) estão sem chave no período. ", lstComDFe.Count)
                    + string.Format("{0} têm o XML no repositório e vão receber a chave depois da mesma conferência do \"Anexar XML\" (emitente, número e valor). ", iAchados)
                    + string.Format("{0} não têm XML no repositório e {1} têm mais de um: essas ficam como estão e aparecem no log. ", iNaoAchados, iAmbiguos)
                    + (iModeloSemDFe > 0 ? string.Format("{0} são modelo 42/45 (sem XML) e só aparecem no log. ", iModeloSemDFe) : string.Empty)
                    + "Só é gravada chave em nota que está sem chave.";

                if (!new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Confirmacao_Critica("Vincular XML às notas", sMensagem))
                    return;
            }

            // Clears the log and loads the document lookup before the first AdicionarLog call of
            // this run.
            Preparar_Log(sFilial_ID);

            int iVinculados = 0;
            int iAvisos = 0;
            // The first connection was closed in the earlier finally, so a fresh one is opened for
            // the writes.
            objConexao = null;
            try
            {
                Trabalho.Iniciar();
                // Progress counts every note, including those that are only logged, so the bar
                // runs up to lstNotas.Count.
                Trabalho.Progresso.Iniciar(lstNotas.Count, false);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                int iProgresso = 0;
                foreach (DataRow dr in lstNotas)
                {
                    Trabalho.Progresso.Atualizar("Vinculando XML às notas", ++iProgresso);

                    string sNota = dr["fiin_code"].ToString().Trim();
                    // The context starts with "Fornec: " followed by the cleaned CNPJ/CPF.
                    // Preencher_Dados_Documento matches on this prefix to pick the right document
                    // when several share a number.
                    string sContexto = "Fornec: " + Documentos.Limpar_CNPJ_CPF(dr["participante_documento"].ToString());
                    int iAchados_Nota = Convert.ToInt32(dr["qtd_xml"]);
                    string sModeloSemDFe = Modelo_Sem_DFe(dr);

                    if (sModeloSemDFe != null)
                    {
                        AdicionarLog("OK", sNota, sContexto + " | " + sModeloSemDFe + ": não tem XML, não há chave para vincular.");
                        continue;
                    }

                    if (iAchados_Nota == 0)
                    {
                        iAvisos++;
                        AdicionarLog("AVISO", sNota, sContexto + " | XML não está no repositório. Baixe o XML e anexe pela Manutenção de Notas de Terceiros.");
                        continue;
                    }

                    if (iAchados_Nota > 1)
                    {
                        iAvisos++;
                        AdicionarLog("AVISO", sNota, sContexto + " | Há mais de um XML no repositório com o mesmo emitente e número. Anexe o XML certo pela Manutenção de Notas de Terceiros.");
                        continue;
                    }

                    // Reached only for rows with exactly one XML, and dftx_caminho is that XML's
                    // path. A returned error is logged and counted as a warning, and the loop
                    // moves on to the next note.
                    Exception erro = BriveVan.Negocios.DFe.Repositorio_DFe_Terceiros.Vincular_XML_Repositorio_Nota_Terceiros(
                        objConexao, Convert.ToInt32(dr["fiin_id"]), dr["dftx_caminho"].ToString());
                    if (erro == null)
                    {
                        iVinculados++;
                        AdicionarLog("OK", sNota, string.Format("{0} | Chave gravada: {1}", sContexto, dr["dftx_chave"]));
                    }
                    else
                    {
                        iAvisos++;
                        AdicionarLog("AVISO", sNota, string.Format("{0} | Chave não gravada: {1}", sContexto, Uma_Linha(erro.Message)));
                    }
                }
            }
            catch (Exception ex)
            {
                Trabalho.Progresso.Descansar();
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Trabalho.Progresso.Descansar();
                Trabalho.Descansar();
                Fechar_Conexao(objConexao);
            }

            // iAvisos counts missing, ambiguous and failed notes. The 42/45 notes are not in it;
            // they are reported in their own sentence.
            Mensagem.Exibir_Informacao(
                string.Format("{0} notas receberam a chave. {1} ficaram como estavam: veja o motivo de cada uma no log.", iVinculados, iAvisos)
                + (iModeloSemDFe > 0 ? string.Format(" {0} são modelo 42/45, que não têm XML.", iModeloSemDFe) : string.Empty));
        }

        /// <summary>
        /// Modelo 42 (Fatura de Locação) e 45 (Documento não Fiscal) não têm XML,
        /// então o "Vincular XML" não tem o que procurar para elas.
        /// </summary>
        private static string Modelo_Sem_DFe(DataRow drNota)
        {
            // Compares the trimmed model code exactly. Any other value, including empty, gives
            // null, which callers read as a model that can have XML.
            switch (drNota["fiin_fimo_fkey"].ToString().Trim())
            {
                case "42":
                    return "Modelo 42 (Fatura de Locação)";
                case "45":
                    return "Modelo 45 (Documento não Fiscal)";
                default:
                    return null;
            }
        }

        #endregion

        #region Acertar sufixo

        /// <summary>
        /// Fills in the suffix of service-note items that have none. A suggestion has Mttsf_ID set
        /// when a suffix was found, or left empty with a Motivo saying why not. Only suggestions
        /// with a value are written; the rest go to the log as warnings. One note can have several
        /// suggestions, so note counts use distinct Fiin_ID, while progress and the loop run once
        /// per suggestion.
        /// </summary>
        private void barButtonItem_Acertar_Sufixo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (uscFiltro_Filial_searchLookUpEdit_Filial.Filial == null)
            {
                Mensagem.Exibir_Aviso("Selecione uma filial para acertar os sufixos.");
                return;
            }

            string sFilial_ID = uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
            DateTime dDataInicio = evranoPeriodo_Periodo.CALTARIX_Data_Inicial.Date;
            DateTime dDataFinal = evranoPeriodo_Periodo.CALTARIX_Data_Final.Date.AddDays(1).AddSeconds(-1);

            List<clsArquivo_Dominio.Sugestao_Sufixo_NFSe> lstSugestoes = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar();

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // The repository's XML reader is passed as a delegate for the listing to use while
                // it builds the suggestions.
                Exception erro = BriveVan.Objetos.DOMINIO.clsArquivo_Dominio.Listar_Sugestoes_Sufixo_NFSe(objConexao, sFilial_ID,
                    dDataInicio, dDataFinal, BriveVan.Negocios.DFe.Repositorio_DFe_Terceiros.Pegar_Conteudo_XML_Nota_Terceiros,
                    ref lstSugestoes);
                if (erro != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(erro);
                    return;
                }
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Trabalho.Descansar();
                Fechar_Conexao(objConexao);
            }

            if (lstSugestoes.Count == 0)
            {
                Mensagem.Exibir_Informacao("Nenhuma nota de serviço (SV, 42 ou 45) sem sufixo no período.");
                return;
            }

            List<clsArquivo_Dominio.Sugestao_Sufixo_NFSe> lstAAplicar = lstSugestoes.Where(s => s.Mttsf_ID.HasValue).ToList();
            // A note counts as without suffix when any of its suggestions lacks Mttsf_ID. For
            // example, take the suggestions (note 10, set), (note 10, empty) and (note 11, empty).
            // lstAAplicar holds one suggestion and iNotasSemSufixo is 2, so note 10 shows up in
            // both counts.
            int iNotasSemSufixo = lstSugestoes.Where(s => !s.Mttsf_ID.HasValue).Select(s => s.Fiin_ID).Distinct().Count();
            // As in Vincular XML, confirmation is asked only when something will be written.
            if (lstAAplicar.Count > 0)
            {
                string sMensagem = string.Format("{0} notas de serviço ({1} itens) vão receber o sufixo da planilha de acumuladores ",
                        lstSugestoes.Where(s => s.Mttsf_ID.HasValue).Select(s => s.Fiin_ID).Distinct().Count(),
                        lstAAplicar.Sum(s => s.Itens.Count))
                    + "da Domínio ou, se o fornecedor não estiver nela, da última nota do mesmo fornecedor no mesmo tipo de movimento. "
                    + string.Format("{0} ficam sem sufixo e aparecem no log com o motivo. Só são alterados itens que estão sem sufixo.", iNotasSemSufixo);

                if (!new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios().CALTARIX_Exibir_Confirmacao_Critica("Acertar sufixo das notas de serviço", sMensagem))
                    return;
            }

            Preparar_Log(sFilial_ID);

            int iItens_Atualizados = 0;
            objConexao = null;
            // Gravar_Sufixo_NFSe fills this through ref with the number of items it changed for
            // the current suggestion. It is declared outside the loop and reused on every pass.
            int iItens_Da_Nota = 0;
            try
            {
                Trabalho.Iniciar();
                Trabalho.Progresso.Iniciar(lstSugestoes.Count, false);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                int iProgresso = 0;
                foreach (clsArquivo_Dominio.Sugestao_Sufixo_NFSe sugestao in lstSugestoes)
                {
                    Trabalho.Progresso.Atualizar("Acertando o sufixo das notas de serviço", ++iProgresso);

                    string sContexto = "Fornec: " + sugestao.Participante;

                    if (!sugestao.Mttsf_ID.HasValue)
                    {
                        AdicionarLog("AVISO", sugestao.Numero, sContexto + " | Sem sufixo: " + sugestao.Motivo);
                        continue;
                    }

                    // When an error is returned, this suggestion's item count is not added to the
                    // total, and the loop continues with the next suggestion.
                    Exception erro = BriveVan.Objetos.DOMINIO.clsArquivo_Dominio.Gravar_Sufixo_NFSe(objConexao, sugestao, ref iItens_Da_Nota);
                    if (erro != null)
                    {
                        AdicionarLog("AVISO", sugestao.Numero, sContexto + " | Sufixo não gravado: " + Uma_Linha(erro.Message));
                        continue;
                    }

                    iItens_Atualizados += iItens_Da_Nota;

                    // When there is no activity code, the log names the model and says it has no
                    // XML.
                    string sAtividade = !string.IsNullOrEmpty(sugestao.Codigo_Atividade)
                        ? "atividade " + sugestao.Codigo_Atividade : "modelo " + sugestao.Modelo + ", sem XML";

                    AdicionarLog("OK", sugestao.Numero, string.Format("{0} | Sufixo {1} ({2}), copiado da {3} | {4} item(ns)",
                        sContexto, sugestao.Sufixo_Descricao, sAtividade, sugestao.Origem, iItens_Da_Nota));
                }
            }
            catch (Exception ex)
            {
                Trabalho.Progresso.Descansar();
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Trabalho.Progresso.Descansar();
                Trabalho.Descansar();
                Fechar_Conexao(objConexao);
            }

            // iNotasSemSufixo counts notes, not items. It does not include suggestions whose write
            // returned an error; those appear only in the log.
            Mensagem.Exibir_Informacao(string.Format("{0} itens receberam o sufixo. {1} notas de serviço ficaram sem sufixo: veja o motivo de cada uma no log.",
                iItens_Atualizados, iNotasSemSufixo));
        }

        #endregion

        #region Auxiliares

        private static void Fechar_Conexao(ConexaoSqlClient objConexao)
        {
            // Accepts null because the connection constructor may throw before the variable is
            // assigned. A connection that is already closed is left alone.
            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                objConexao.Fechar();
        }

        private static string Uma_Linha(string sTexto)
        {
            // Replaces each run of line breaks, together with the spaces around it, by one space
            // so a multi-line message fits in one log cell. For example, "Falha", a line break,
            // some indentation and "na gravação" become "Falha na gravação". Null gives an empty
            // string.
            return System.Text.RegularExpressions.Regex.Replace(sTexto ?? string.Empty, @"\s*[\r\n]+\s*", " ").Trim();
        }

        // ------------------------------------------------------------------
        // Classificação por FIMO (com prefixo de emoji)
        // ------------------------------------------------------------------
        // The document models of each category, as frmDominio.2.Designer.cs (the older cut of this form) holds them.
        private static readonly string[] arrFimo_Mercadorias   = new string[] { "1", "01", "1B", "4", "04", "55", "65" };
        private static readonly string[] arrFimo_Servicos      = new string[] { "3", "03", "3A", "3B", "21", "22", "SV", "28" };
        private static readonly string[] arrFimo_Transporte    = new string[] { "7", "07", "8", "08", "08B", "09", "10", "11", "26", "27", "57", "67" };
        private static readonly string[] arrFimo_Bilhete       = new string[] { "13", "14", "15", "16", "31" };
        private static readonly string[] arrFimo_Conta_Consumo = new string[] { "6", "06", "28", "29" };
        private static readonly string[] arrFimo_Outros        = new string[] { "17", "18", "20", "23", "24", "25", "30" };

        /// <summary>
        /// The checks run in this order and the lists overlap: "28" is in both Serviços and Conta
        /// de Consumo. Because Serviços is checked first, "28" is always classed as Serviços
        /// Gerais.
        /// </summary>
        private static string Classificar_Categoria(string sFimo)
        {
            // Matches are exact and case-sensitive on the string as given, so "1" and "01" each
            // need their own entry. A value in no list, including empty, gives Não Identificado.
            if (arrFimo_Mercadorias.Contains(sFimo)) return "📦 Mercadorias";
            if (arrFimo_Servicos.Contains(sFimo)) return "🔧 Serviços Gerais";
            if (arrFimo_Transporte.Contains(sFimo)) return "🚚 Transporte";
            if (arrFimo_Bilhete.Contains(sFimo)) return "🎫 Bilhete de Passagem";
            if (arrFimo_Conta_Consumo.Contains(sFimo)) return "💡 Conta de Consumo";
            if (arrFimo_Outros.Contains(sFimo)) return "📋 Outros Documentos";
            return "❓ Não Identificado";
        }

        private static string Classificar_Modelo(string sFimo)
        {
            // Turns the processing class from clsArquivo_Dominio into a label. Anything other than
            // NF-e, CT-e or NFS-e shows as Outros.
            switch (clsArquivo_Dominio.Classificar_Modelo_Processamento(sFimo))
            {
                case clsArquivo_Dominio.eModelo_Processamento.NFe:
                    return "NF-e";
                case clsArquivo_Dominio.eModelo_Processamento.CTe:
                    return "CT-e";
                case clsArquivo_Dominio.eModelo_Processamento.NFSe:
                    return "NFS-e";
                default:
                    return "Outros";
            }
        }

        // ------------------------------------------------------------------
        // Log pós-processamento
        // ------------------------------------------------------------------

        private void Preparar_Log(string sFilial_ID)
        {
            // The null-conditional lets this run when the log table has not been created yet. The
            // grid is refreshed so the emptied log shows at once.
            _dtLog?.Clear();
            gridControl_Log.RefreshDataSource();

            // O enriquecimento do log nunca atrapalha o processamento: se a consulta de
            // documentos falhar, o log continua sendo gerado sem Modelo/Categoria/Emissão.
            _dictDocumentos_Log = null;
            try
            {
                // Passes the period's dates unchanged, because Carregar_Documentos_Log sets the
                // time parts itself.
                _dictDocumentos_Log = Carregar_Documentos_Log(sFilial_ID, evranoPeriodo_Periodo.CALTARIX_Data_Inicial, evranoPeriodo_Periodo.CALTARIX_Data_Final);
            }
            catch (Exception ex)
            {
                AdicionarLog("AVISO", string.Empty, "Não foi possível carregar Modelo/Categoria/Emissão para o log. O processamento não é afetado: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a lookup from normalized note number to all incoming and outgoing documents of
        /// the branch in the period. Several documents can share a number, so each key holds a list
        /// that Preencher_Dados_Documento narrows by participant.
        /// </summary>
        private Dictionary<string, List<DataRow>> Carregar_Documentos_Log(string sFilial_ID, DateTime dData_Inicio, DateTime dData_Final)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            DataSet dsDocumentos;
            try
            {
                // Notas de entrada e de saída da filial no período.
                string sFilial_SQL = (sFilial_ID ?? string.Empty).Replace("'", "''");
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append("SELECT fiin_code, fiin_fimo_fkey, fiin_date, fiin_in___date, ISNULL(fiin_cust_fkey, '') AS Cust_Pkey, ");
                sbSQL.Append("    dist_docu_01, dist_code, dist_desc, cust_docu_01, cust_code, cust_desc ");
                sbSQL.Append("FROM Fiscal_Document_In ");
                sbSQL.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
                sbSQL.Append("LEFT JOIN Customer ON fiin_cust_fkey = cust_pkey ");
                // The times are fixed to 00:00:00 and 23:59:59, so the range covers whole days
                // whatever time the dates carry.
                sbSQL.AppendFormat("WHERE fiin_in___date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                sbSQL.AppendFormat("    AND fiin_site = '{0}' ", sFilial_SQL);
                // In a UNION the column names come from the first SELECT. Outgoing rows therefore
                // show their number as fiin_code, seri_modelo as fiin_fimo_fkey, and fiou_date as
                // both dates, and the code below reads every row by these names.
                sbSQL.Append("UNION ALL ");
                sbSQL.Append("SELECT fiou_docu_numb, seri_modelo, fiou_date, fiou_date, ");
                // For outgoing notes, a distributor on the note forces Cust_Pkey to empty, so the
                // participant comes from the distributor. Only notes with no distributor use the
                // customer.
                sbSQL.Append("    CASE WHEN ISNULL(fiou_dist_fkey, '') <> '' THEN '' ELSE ISNULL(fiou_cust_fkey, '') END, ");
                sbSQL.Append("    dist_docu_01, dist_code, dist_desc, cust_docu_01, cust_code, cust_desc ");
                sbSQL.Append("FROM Fiscal_Document_Out ");
                sbSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
                sbSQL.Append("INNER JOIN Fiscal_Series ON fiou_seri = seri_pkey ");
                sbSQL.Append("LEFT JOIN Distributor ON fiou_dist_fkey = dist_pkey ");
                sbSQL.Append("LEFT JOIN Customer ON fiou_cust_fkey = cust_pkey ");
                sbSQL.AppendFormat("WHERE fiou_date BETWEEN '{0}' AND '{1}' ", dData_Inicio.ToString("yyyy-MM-dd 00:00:00"), dData_Final.ToString("yyyy-MM-dd 23:59:59"));
                sbSQL.AppendFormat("    AND fiou_site = '{0}' ", sFilial_SQL);
                sbSQL.Append("    AND fiou_stat = '4' AND NOT fiou_docu_numb IS NULL AND moty_tipo = 'E' ");
                sbSQL.Append("    AND (fiou_bill_stat = 'EX' OR fiou_deli_stat = 'EX')");

                dsDocumentos = objConexao.Carregar_DataSet(sbSQL.ToString());
            }
            finally
            {
                // Closed in finally so a failed query does not leave the connection open. The
                // exception still propagates to Preparar_Log, which catches it.
                objConexao.Fechar();
                objConexao = null;
            }

            // Sem documento, o código do cadastro identifica o participante.
            DataTable dtDocumentos = dsDocumentos.Tables[0];
            // Adds two computed columns to the loaded table so each row carries its participant
            // key and name for the lookup.
            dtDocumentos.Columns.Add("Participante", typeof(string));
            dtDocumentos.Columns.Add("Participante_Nome", typeof(string));

            Dictionary<string, List<DataRow>> dictDocumentos = new Dictionary<string, List<DataRow>>();
            foreach (DataRow dr in dtDocumentos.Rows)
            {
                if (dr["Cust_Pkey"].ToString().Trim() == string.Empty)
                {
                    string sDocumento = Documentos.Limpar_CNPJ_CPF(dr["dist_docu_01"].ToString());
                    // The key has the same form as the "Fornec: " text in log messages: the
                    // cleaned CNPJ/CPF, or "FOR" plus the distributor code when there is no
                    // document. On the customer side the fallback is "CLI" plus the customer code.
                    dr["Participante"] = sDocumento == string.Empty ? "FOR" + dr["dist_code"].ToString() : sDocumento;
                    dr["Participante_Nome"] = dr["dist_desc"].ToString().Trim();
                }
                else
                {
                    string sDocumento = Documentos.Limpar_CNPJ_CPF(dr["cust_docu_01"].ToString());
                    dr["Participante"] = sDocumento == string.Empty ? "CLI" + dr["cust_code"].ToString() : sDocumento;
                    dr["Participante_Nome"] = dr["cust_desc"].ToString().Trim();
                }

                // Keyed by the normalized number so that "000123" in the table and "123" in the
                // log land on the same entry.
                string sNumero = Normalizar_Numero_Nota(dr["fiin_code"].ToString());
                if (!dictDocumentos.ContainsKey(sNumero))
                    dictDocumentos[sNumero] = new List<DataRow>();

                dictDocumentos[sNumero].Add(dr);
            }

            return dictDocumentos;
        }

        /// <summary>
        /// Fills the Fornecedor, Modelo, Categoria, DataEmissao and DataEntrada columns of one log
        /// row from the lookup. Does nothing when the lookup did not load or no document has that
        /// number.
        /// </summary>
        private void Preencher_Dados_Documento(DataRow drLog)
        {
            if (_dictDocumentos_Log == null)
                return;

            string sNumero = Normalizar_Numero_Nota(drLog["NotaFiscal"].ToString());
            if (!_dictDocumentos_Log.TryGetValue(sNumero, out List<DataRow> lstDocumentos))
                return;

            // As linhas do log trazem o fornecedor como "Fornec: xxx | ..." — o participante reduz
            // os candidatos, para o caso de o mesmo número aparecer em notas de fornecedores
            // diferentes na mesma filial.
            System.Text.RegularExpressions.Match objFornec = System.Text.RegularExpressions.Regex.Match(drLog["Mensagem"].ToString(), @"Fornec:\s*([^|\s]+)");
            // If no candidate matches the participant, every candidate with that number is kept,
            // so the row still gets data, possibly joined from several documents.
            if (objFornec.Success)
            {
                List<DataRow> lstFiltrados = lstDocumentos
                    .Where(d => d["Participante"].ToString() == objFornec.Groups[1].Value).ToList();

                if (lstFiltrados.Count > 0)
                    lstDocumentos = lstFiltrados;
            }

            drLog["Fornecedor"] = string.Join(" / ", lstDocumentos
                .Select(d => d["Participante_Nome"].ToString()).Distinct());

            List<string> lstFimo = lstDocumentos.Select(d => d["fiin_fimo_fkey"].ToString().Trim()).ToList();

            drLog["Modelo"] = string.Join(" / ", lstFimo.Select(Classificar_Modelo).Distinct());
            // Distinct values across candidates are joined with " / ". For example, documents of
            // models "55" and "57" give "📦 Mercadorias / 🚚 Transporte".
            drLog["Categoria"] = string.Join(" / ", lstFimo.Select(Classificar_Categoria).Distinct());

            List<DateTime> lstDataEmissao = lstDocumentos
                .Where(d => d["fiin_date"] != DBNull.Value)
                .Select(d => Convert.ToDateTime(d["fiin_date"]).Date)
                .Distinct().ToList();
            // A date is written only when all candidates agree on a single day. With no dates or
            // several different ones, the cell is left unchanged.
            if (lstDataEmissao.Count == 1)
                drLog["DataEmissao"] = lstDataEmissao[0];

            List<DateTime> lstDataEntrada = lstDocumentos
                .Where(d => d["fiin_in___date"] != DBNull.Value)
                .Select(d => Convert.ToDateTime(d["fiin_in___date"]).Date)
                .Distinct().ToList();
            if (lstDataEntrada.Count == 1)
                drLog["DataEntrada"] = lstDataEntrada[0];
        }

        private static string Normalizar_Numero_Nota(string sNumero)
        {
            // Trims spaces first, then leading zeros, so " 000123 " becomes "123". An all-zero,
            // empty or null number becomes "0" so it still has a key.
            string sNormalizado = (sNumero ?? string.Empty).Trim().TrimStart('0');
            return sNormalizado == string.Empty ? "0" : sNormalizado;
        }

        #endregion

        #region ClsArquivo_Dominio.Evento

        //status de processamento para Montar_DataTable_Dominio
        private void ClsArquivo_Dominio_Status_MontaDominio(string sMensagem, int iProgresso_Atual, int iProgresso_Maximo)
        {
            // A current value above zero means a progress report. Zero or less stops the bar and
            // shows the message as a notice.
            if (iProgresso_Atual > 0)
            {
                // The bar is started on the first report, using the maximum that comes with it.
                if (Trabalho.Progresso.Maximo == 0)
                    Trabalho.Progresso.Iniciar(iProgresso_Maximo, false);

                // When a later report brings a different maximum, the three-argument overload
                // passes it along with the position.
                if (iProgresso_Maximo == Trabalho.Progresso.Maximo)
                    Trabalho.Progresso.Atualizar(sMensagem, iProgresso_Atual);
                else
                    Trabalho.Progresso.Atualizar(sMensagem, iProgresso_Atual, iProgresso_Maximo);
            }
            else
            {
                Trabalho.Progresso.Descansar();
                Trabalho.Atualizar_Aviso(sMensagem, true);
            }
        }

        #endregion

        /// <summary>
        /// Loads the accumulator accounts as the lookup list of a grid editor: the cell stores
        /// doacc_id and displays the Acumulador code. Columns are cleared before
        /// PopulateViewColumns so a reload does not keep earlier columns, and the ID column is then
        /// hidden.
        /// </summary>
        private void Carregar_RepositoryItem_Acumulador()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            DataSet dsAcumulador = objConexao.Carregar_DataSet(@"SELECT doacc_id, doacc_codigo_acumulador AS Acumulador, doacc_conta_debito AS Debito, doacc_conta_credito AS Credito, doacc_codigo_historico AS Historico
                  FROM Dominio_Acumulador_Conta ORDER BY doacc_codigo_acumulador");
            objConexao.Fechar();

            repositoryItemSearchLookUpEdit1.DataSource = dsAcumulador.Tables[0];
            repositoryItemSearchLookUpEdit1.DisplayMember = "Acumulador";
            repositoryItemSearchLookUpEdit1.ValueMember = "doacc_id";
            repositoryItemSearchLookUpEdit1.NullText = string.Empty;
            repositoryItemSearchLookUpEdit1View.Columns.Clear();
            repositoryItemSearchLookUpEdit1.PopulateViewColumns();
            if (repositoryItemSearchLookUpEdit1View.Columns["doacc_id"] != null)
                repositoryItemSearchLookUpEdit1View.Columns["doacc_id"].Visible = false;
        }

        /// <summary>
        /// Binds the account rows to their grid with their raw column names, ordered by accumulator
        /// code.
        /// </summary>
        private void Carregar_Grid_Acumulador()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            DataSet dsAcumulador = objConexao.Carregar_DataSet(@"SELECT doacc_id, doacc_codigo_acumulador, doacc_conta_debito, doacc_conta_credito, doacc_codigo_historico FROM Dominio_Acumulador_Conta ORDER BY doacc_codigo_acumulador");
            objConexao.Fechar();
            gridControl_Acumulador.DataSource = dsAcumulador.Tables[0];
        }

        /// <summary>
        /// Ordered by CFOP and then by suffix, so the suffixes of one CFOP sit together in the
        /// grid.
        /// </summary>
        private void Carregar_Grid_Acumulador_Sufixo()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            DataSet dsAcumulador = objConexao.Carregar_DataSet(@"SELECT doac_id, doac_empresa, doac_cfop, doac_sufixo, doac_descricao, doac_reg_100_codigo_grupo, doac_doacc_id FROM Dominio_Acumulador ORDER BY doac_cfop, doac_sufixo");
            objConexao.Fechar();
            gridControl_Acumulador_Sufixo.DataSource = dsAcumulador.Tables[0];
        }
    }
}

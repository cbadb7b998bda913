using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Financeiro.Manutencao_Titulos;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Faturas
{
    /// <summary>
    /// Monta e grava na pasta de cobrança o PDF da fatura, a NFS-e, o XML e os boletos de cada fatura informada.
    /// O que faltar em cada fatura entra em Pendencias; as pastas usadas ficam em Pastas.
    /// </summary>
    internal class Exportacao_Faturas
    {
        #region Propriedades
        /// <summary>
        /// Folders used, each listed once in order of first use. Like Pendencias, it is never
        /// cleared between Exportar calls.
        /// </summary>
        public System.Collections.Generic.List<string> Pastas { get; } = new System.Collections.Generic.List<string>();

        public System.Collections.Generic.List<string> Pendencias { get; } = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Counts only invoices where nothing was missing.
        /// </summary>
        public int Completas { get; private set; }
        #endregion

        #region Exportar
        /// <summary>
        /// Exporta cada fatura da lista
        /// </summary>
        public void Exportar(List<string> listFaturas)
        {
            // Each invoice is isolated. An exception becomes one pendência with the id and the
            // loop goes on. Pendências and folders already recorded for that invoice remain.
            foreach (var iFatu_ID in listFaturas)
            {
                try
                {
                    this._Exportar(iFatu_ID);
                }
                catch (Exception ex)
                {
                    this.Pendencias.Add("Fatura de código " + iFatu_ID + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Exporta uma fatura: PDF dela, NFS-e (ou o motivo por não ter), XML e um boleto de cada título dela
        /// </summary>
        private void _Exportar(string sFatura)
        {
            var dsFatura = this._Carregar(sFatura);

            // The first table holds the invoice row. The titles are read from Tables[1] below, so
            // a found invoice needs that second table.
            if (dsFatura.Tables.Count == 0 || dsFatura.Tables[0].Rows.Count == 0)
            {
                this.Pendencias.Add("Fatura de código " + sFatura + ": não encontrada.");
                return;
            }

            var dr = dsFatura.Tables[0].Rows[0];

            var sFaturaOrigem = string.Format("Fatura {0} ({1})", dr["cfatu_numero"], dr["Cliente"]);

            // A problem reported by the procedure stops the invoice before any file is written.
            // Line breaks are flattened so each pendência stays on one line.
            var sProblema = dr["Problema"].ToString().Trim();
            if (sProblema != string.Empty)
            {
                this.Pendencias.Add(sFaturaOrigem + ": " + sProblema.Replace("\r\n", " "));
                return;
            }

            var sRaiz = dr["Pasta_Raiz"].ToString().Trim();
            // The root must already exist here. CreateDirectory below would otherwise build the
            // whole tree, root included, on this machine.
            if (!Directory.Exists(sRaiz))
            {
                this.Pendencias.Add(sFaturaOrigem + ": a pasta de exportação " + sRaiz + " não foi encontrada nesta máquina.");
                return;
            }

            // Only exactly "N" means no service invoice. Any other value, empty included, goes
            // through the nota path.
            var bNotaManual = (dr["Emite_Nota"].ToString().Trim() == "N");
            var objArquivos = Arquivos_Fatura.Montar(sRaiz,
                                                     Convert.ToDateTime(dr["Vencimento"]),
                                                     dr["Apelido"].ToString(),
                                                     dr["cfatu_numero"].ToString(),
                                                     dr["Nota_Numero"].ToString(),
                                                     Convert.ToInt32(dr["Notas_No_Mes"]),
                                                     dr["Xml_Arquivo"].ToString());

            //Cria a pasta de cobrança
            Directory.CreateDirectory(objArquivos.Pasta);
            if (!this.Pastas.Contains(objArquivos.Pasta)) { this.Pastas.Add(objArquivos.Pasta); }

            var listFaltou = new List<string>();

            //Fatura
            var exFatura = this._Exportar_Fatura(sFatura, objArquivos.Fatura);
            // Each step records what failed and the next one still runs, so one pass lists every
            // missing piece.
            if (exFatura != null) { listFaltou.Add("fatura (" + exFatura.Message + ")"); }

            //Nota
            //Contrato sem nota (Emite_Nota "N") só precisa ter o título gerado
            if (bNotaManual)
            {
                // Without a nota only the title is checked. Its boletos are still handled below.
                if (Convert.ToInt32(dr["Titulo_Gerado"]) == 0)
                {
                    listFaltou.Add("boleto (a fatura ainda não tem título: use Gerar Nota, que no contrato sem nota gera só o título)");
                }
            }
            else
            {
                var iFiou_ID = Convert.ToInt32(dr["fiou_id"]);
                this._Exportar_Nota(dr, iFiou_ID, objArquivos, listFaltou);
            }

            //Um boleto por título da fatura
            this._Exportar_Boletos(dr, dsFatura.Tables[1], objArquivos, listFaltou);

            // Complete only when every step succeeded. Otherwise all missing pieces go into one
            // pendência line.
            if (listFaltou.Count == 0) { this.Completas++; return; }

            this.Pendencias.Add(sFaturaOrigem + ": faltou " + string.Join(", ", listFaltou) + ".");
        }
        #endregion

        #region _Exportar_Nota
        /// <summary>
        /// Exporta o DANFSe (só no Padrao_NFSe "NACIONAL") e o XML da nota; o que faltar entra como pendência
        /// </summary>
        private void _Exportar_Nota(DataRow dr, int iFiou_ID, Arquivos_Fatura objArquivos, List<string> listFaltou)
        {
            Exception ex;

            // Exact, case-sensitive comparison with no trimming.
            if (dr["Padrao_NFSe"].ToString() == "NACIONAL")
            {
                byte[] arrPDF;
                ex = BriveVan.Componentes.Util.Faturamento.DFe_NFSe_Gerar_DANFSe(iFiou_ID, out arrPDF);
                if (ex == null) { ex = this._Gravar(objArquivos.NFSe, arrPDF); }
                if (ex != null) { listFaltou.Add("DANFSe (" + ex.Message + ")"); }
            }
            else
            {
                // Other standards are always recorded as missing, so such invoices never count as
                // complete.
                listFaltou.Add("DANFSe (só a NFS-e nacional tem DANFSe gerado pelo Atmos)");
            }

            // The XML is tried whatever happened to the DANFSe.
            ex = this._Exportar_XML(iFiou_ID, objArquivos);
            if (ex != null) { listFaltou.Add("XML (" + ex.Message + ")"); }
        }
        #endregion

        #region _Exportar_Boletos
        /// <summary>
        /// Um boleto por título da fatura: o que ainda não tem boleto é gerado na conta do boleto, quando ela gera boleto no sistema,
        /// e depois cada um é exportado em PDF, numerado na ordem dos títulos quando há mais de um
        /// </summary>
        private void _Exportar_Boletos(DataRow dr, DataTable dtBoletos, Arquivos_Fatura objArquivos, List<string> listFaltou)
        {
            Exception ex;
            var sConta = dr["Conta_Boleto"].ToString().Trim();
            var bLocal = (Convert.ToInt32(dr["Boleto_Local"]) == 1);
            // The counter rises before any skip, so file numbers follow the order of the titles
            // even when one fails. Three titles give Boleto, Boleto_2 and Boleto_3.
            var iBoleto = 0;

            foreach (DataRow drBoleto in dtBoletos.Rows)
            {
                iBoleto++;
                var iTore_ID = Convert.ToInt32(drBoleto["tore_id"]);

                if (Convert.ToInt32(drBoleto["Tem_Boleto"]) == 0)
                {
                    // Without an account no boleto can be generated. Titles that already have one
                    // are still exported.
                    if (sConta == string.Empty) { listFaltou.Add("boleto (o contrato não tem conta do boleto, nem os Parâmetros do Fechamento)"); continue; }

                    if (bLocal == false)
                    {
                        //Conta que não gera boleto no sistema: o boleto precisa ser gerado no site do banco
                        listFaltou.Add("boleto (a conta do contrato não gera boleto no Atmos: gere no site do banco e salve como " + Path.GetFileName(objArquivos.Boleto_Numero(iBoleto)) + ")");
                        continue;
                    }

                    // A newly generated boleto falls through to the export below.
                    ex = Util_Financeiro_Boleto.Gerar_Boleto(iTore_ID, sConta);
                    if (ex != null) { listFaltou.Add("boleto (" + ex.Message + ")"); continue; }
                }

                ex = this._Exportar_Boleto(iTore_ID, objArquivos.Boleto_Numero(iBoleto));
                if (ex != null) { listFaltou.Add("boleto (" + ex.Message + ")"); }
            }
        }
        #endregion

        #region _Carregar
        /// <summary>
        /// Carrega os dados da fatura para exportação: a linha dela (1ª tabela) e os títulos (2ª tabela)
        /// </summary>
        private DataSet _Carregar(string sFatura)
        {
            ConexaoSqlClient objConexaoSqlClient = null;
            try
            {
                objConexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var objStored_Procedure = new Stored_Procedure("sp_uscCALTARIX_Faturas_Exportar_Pegar");
                objStored_Procedure.Adicionar_Parametro("@cfatu_id", System.Data.SqlDbType.Int, sFatura, false);
                objConexaoSqlClient.Carregar_Stored_Procedure(objStored_Procedure);
                return objStored_Procedure.Retorno_DataSet;
            }
            finally
            {
                // The connection is closed only when it is open, including when loading throws.
                if (objConexaoSqlClient != null && objConexaoSqlClient.Estado_Conexao == System.Data.ConnectionState.Open) objConexaoSqlClient.Fechar();
            }
        }
        #endregion

        #region _Exportar_Fatura
        /// <summary>
        /// Gera o PDF da fatura pelo relatório da fatura e grava no arquivo informado
        /// </summary>
        private Exception _Exportar_Fatura(string sFatura, string sArquivo)
        {
            //Tira o anterior antes
            var ex = this._Liberar(sArquivo);
            // Removing the old file first makes a locked or read-only file fail before the report
            // is rendered. After a failed render, no stale PDF is left behind.
            if (ex != null) { return ex; }

            var objCrystalPool = new CALTARIXCrystalPool();
            var objCrystalReports = new CALTARIXCrystalReports();
            // The report is filtered to this invoice id, which is inserted as given.
            objCrystalReports.CALTARIX_SelectionFormula = "{vw_CALTARIX_Admin_Fatura_Impressao.cfatu_id}=" + sFatura;

            // Report name (without extension) and output folder both come from sArquivo. The
            // folder is set through Exportacao_Caminho below.
            ex = objCrystalPool.CALTARIX_Renderizar_e_Adicionar(objCrystalReports,
                                                           "atmos_caltarix_fatura.rpt",
                                                           Path.GetFileNameWithoutExtension(sArquivo), "");
            if (ex != null) { return ex; }

            var objModo = new CALTARIXCrystalPool.Modo();
            objModo.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;
            objModo.Exportacao_Caminho = Path.GetDirectoryName(sArquivo);

            return objCrystalPool.CALTARIX_Processar_Fila(objModo, out _, false);
        }
        #endregion

        #region _Exportar_XML
        /// <summary>
        /// Gera o XML da nota em uma pasta temporária e copia para a pasta da fatura
        /// </summary>
        private Exception _Exportar_XML(int iFiou_ID, Arquivos_Fatura objArquivos)
        {
            // A fresh folder per call means the only *.xml found is this note's. Its generated
            // name is not known beforehand.
            var sTemp = Path.Combine(Path.GetTempPath(), "Exportacao_Fatura_" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(sTemp);

                Dictionary<int, string> dicSituacao;
                var ex = BriveVan.Componentes.Util.Faturamento.Serializar_XML_DFe(iFiou_ID, sTemp, out dicSituacao, null);
                if (ex != null) { return ex; }

                var sXML = Directory.GetFiles(sTemp, "*.xml").FirstOrDefault();
                // The situation recorded for the note, when there is one, explains why no XML was
                // produced.
                if (sXML == null) { return new Exception(dicSituacao.ContainsKey(iFiou_ID) ? dicSituacao[iFiou_ID] : "a nota não tem XML."); }

                // Xml_Arquivo fixes the name. Otherwise the generated name is kept, prefixed with
                // the Apelido.
                var sDestino = (objArquivos.XML != string.Empty) ? objArquivos.XML : Path.Combine(objArquivos.Pasta, objArquivos.Apelido + "_" + Path.GetFileName(sXML));
                ex = this._Liberar(sDestino);
                if (ex != null) { return ex; }

                File.Copy(sXML, sDestino, true);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Cleanup errors are ignored so they never replace the result. The temp folder may
                // be left behind.
                try { Directory.Delete(sTemp, true); }
                catch { }
            }

            return null;
        }
        #endregion

        #region _Exportar_Boleto
        /// <summary>
        /// Exporta o boleto do título em PDF e grava no destino informado
        /// </summary>
        private Exception _Exportar_Boleto(int iTore_ID, string sDestino)
        {
            var sTemp = Path.Combine(Path.GetTempPath(), "Exportacao_Boleto_" + Guid.NewGuid().ToString("N"));
            try
            {
                // The destination is freed before printing, so a locked file fails before a boleto
                // is rendered.
                var ex = this._Liberar(sDestino);
                if (ex != null) { return ex; }

                Directory.CreateDirectory(sTemp);

                var objModo = new CALTARIXCrystalPool.Modo();
                objModo.Modo_Renderizacao = CALTARIXCrystalPool.Modo.eModo.Exportar_Modo_PDF_Unitario;
                objModo.Exportacao_Caminho = sTemp;

                ex = BriveVan.Componentes.Util.Financeiro.Imprimir_Boleto(iTore_ID, objModo, out var listArquivos);
                if (ex != null) { return ex; }

                // The first listed file that actually exists on disk is taken.
                var sGerado = listArquivos.FirstOrDefault(x => File.Exists(x));
                if (sGerado == null) { return new Exception("o boleto não foi gerado em PDF."); }

                File.Copy(sGerado, sDestino, true);
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                try { Directory.Delete(sTemp, true); }
                catch { }
            }

            return null;
        }
        #endregion

        #region _Gravar
        /// <summary>
        /// Apaga o arquivo se ele existir e grava o conteúdo no lugar dele
        /// </summary>
        private Exception _Gravar(string sArquivo, byte[] arrConteudo)
        {
            var ex = this._Liberar(sArquivo);
            if (ex != null) { return ex; }

            File.WriteAllBytes(sArquivo, arrConteudo);

            return null;
        }

        /// <summary>
        /// Apaga o arquivo se ele existir; devolve o motivo quando não consegue
        /// </summary>
        private Exception _Liberar(string sArquivo)
        {
            try
            {
                // A missing file is not an error.
                if (File.Exists(sArquivo)) { File.Delete(sArquivo); }
                return null;
            }
            catch (IOException)
            {
                // Any IOException is reported as the file being open elsewhere.
                return new MensagemInformativa_Exception("o arquivo " + Path.GetFileName(sArquivo) + " está aberto em outro programa.");
            }
            catch (UnauthorizedAccessException)
            {
                return new MensagemInformativa_Exception("sem permissão para gravar " + Path.GetFileName(sArquivo) + ".");
            }
        }
        #endregion
    }
}

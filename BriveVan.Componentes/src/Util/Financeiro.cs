/*
 * Prints or exports bank payment slips (boletos) for receivable titles. The public overloads turn
 * one ID or a list of IDs into a SQL WHERE fragment, and the main overload first refuses to go on
 * if any selected title lacks an encoded barcode. It then loads the titles and, for each one,
 * picks the bank's .rpt file, regenerates and stores the barcode image, builds a Crystal report
 * with a selection formula and bank-specific formulas, and queues it in a single pool. The queue
 * is processed once at the end. The barcode image helper is reset once before the loop, so each
 * row's image must be written before the pool renders.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.DevExpress;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.BarCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using static CALTARIX.Necessidades.AtmosInterfaces;
using static BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool;

namespace BriveVan.Componentes.Util
{
    /// <summary>
    /// Bank codes plus the boleto printing routines; errors are returned as Exception values rather
    /// than thrown to callers.
    /// </summary>
    public static class Financeiro
    {
        #region Constantes Banco
        /// <summary>
        /// Each code is compared with tore_boleto_bank_fkey taken from its third character onward
        /// (Substring(2)), so these three-digit strings must match that tail exactly.
        /// </summary>
        public const String cntBankCode_Santander = "033";
        public const String cntBankCode_BancoBrasil = "001";
        public const String cntBankCode_Bradesco = "237";
        public const String cntBankCode_Itau = "341";
        public const String cntBankCode_CAIXA = "104";
        public const String cntBankCode_SICOOB = "756";
        public const string cntBankCode_SICREDI = "748";
        public const string cntBankCode_DAYCOVAL = "707";
        public const string cntBankCode_SOFISA = "637";
        public const string cntBankCode_Inter = "077";
        #endregion Constantes Banco

        #region Funcoes de Imagem
        /// <summary>
        /// Imprime os boletos da Conta a Receber fornecida
        /// </summary>
        /// <param name="chaves_tore_id">Chaves Tore ID.</param>
        /// <param name="opcoes">Opções do boleto.</param>
        /// <returns></returns>
        public static Exception Imprimir_Boleto(List<String> chaves_tore_id, Modo opcoes, out List<String> arquivos_boleto_exportados)
        {
            // Builds an IN list from the keys, e.g. ["10","25"] becomes "tore_id IN (10,25)"; only
            // the parsed Int64 values reach the SQL text.
            String where_tore_id = "tore_id IN (";

            for (Int32 i = 0; i < chaves_tore_id.Count; i++)
            {
                // The first key that is not an integer stops the whole call. The out list is still
                // assigned because C# requires it before returning.
                if (!Int64.TryParse(chaves_tore_id[i], out Int64 tore_id))
                {
                    arquivos_boleto_exportados = new List<String>();
                    return new ArgumentException($"Chave de título inválida: {chaves_tore_id[i]}");
                }
                where_tore_id += tore_id;
                // A comma is added after every item except the last, so no trailing comma appears
                // before the closing parenthesis.
                if (i < chaves_tore_id.Count - 1)
                {
                    where_tore_id += ",";
                }
            }
            where_tore_id += ")";

            return Imprimir_Boleto(where_tore_id, opcoes, out arquivos_boleto_exportados);
        }

        /// <summary>
        /// Imprime os boletos da Conta a Receber fornecida
        /// </summary>
        /// <param name="tore_id">ID do Conta a Receber.</param>
        /// <param name="opcoes">Opções do boleto.</param>
        /// <returns></returns>
        public static Exception Imprimir_Boleto(Int32 tore_id, Modo opcoes, out List<String> arquivos_boleto_exportados) => Imprimir_Boleto($"tore_id = {tore_id}", opcoes, out arquivos_boleto_exportados);

        /// <summary>
        /// Imprime os boletos da Conta a Receber fornecida
        /// </summary>
        /// <param name="where_tore">Parte do WHERE que representa os ID(s) do(s) título(s)</param>
        /// <param name="opcoes">Opções do boleto.</param>
        /// <returns></returns>
        public static Exception Imprimir_Boleto(String where_tore, Modo opcoes, out List<String> arquivos_final_exportado)
        {
            // The single pool collects every title's report during the loop, and
            // CALTARIX_Processar_Fila handles them together at the end.
            CALTARIXCrystalPool crystalPool = new CALTARIXCrystalPool();
            arquivos_final_exportado = new List<String>();
            Exception ex;
            // Initialized to null outside the try so the finally block can tell whether a
            // connection was ever created.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                #region Verifica se TODOS os boletos possuem código de barra gerado.
                StringBuilder sbSql = new StringBuilder();
                sbSql.AppendLine("SELECT COUNT(0)");
                sbSql.AppendLine("FROM Account_ToReceive");
                // Counts the selected titles whose encoded barcode is null or blank; the check
                // runs before any image is generated, so a mixed selection changes nothing.
                sbSql.AppendLine($"WHERE {where_tore} AND RTRIM(LTRIM(ISNULL(tore_boleto_barras_codificado, ''))) = ''");

                // Pegar_Campo's result is compared as text, so only an exact "0" lets printing
                // continue.
                if (objConexao.Pegar_Campo(sbSql.ToString()).ToString() != "0")
                {
                    // Returned, not thrown, so the caller gets this message as the method's result
                    // with an empty export list.
                    return new MensagemInformativa_Exception("Existem títulos selecionados que não possuem boleto gerado. Para imprimir os boletos, é necessário gerá-los primeiro.");
                }
                #endregion

                sbSql = new StringBuilder();
                sbSql.AppendLine("SELECT");
                sbSql.AppendLine("    tore_pkey," +
                "\r\n    tore_id," +
                "\r\n    tore_boleto_bacc_fkey," +
                "\r\n    tore_boleto_bank_fkey," +
                "\r\n    tore_boleto_barras," +
                "\r\n    tore_boleto_barras_codificado," +
                "\r\n    tore_boleto_carteira," +
                "\r\n    tore_boleto_msg_corpo," +
                "\r\n    tore_msg_mora," +
                "\r\n    tore_msg_multa," +
                "\r\n    tore_boleto_nosso_numero," +
                "\r\n    tore_boleto_nosso_numero_dac," +
                "\r\n    tore_boleto_ipte," +
                "\r\n    cust_boleto_filename");
                sbSql.AppendLine("FROM Account_ToReceive");
                sbSql.AppendLine("INNER JOIN Customer ON tore_cust_fkey = cust_pkey");
                sbSql.AppendLine($"WHERE {where_tore}");

                // The join with Customer supplies cust_boleto_filename, which is used later to
                // name exported files.
                DataSet dsReceber = objConexao.Carregar_DataSet(sbSql.ToString());

                // Done once per call, before any row's barcode image is written by
                // _Imprimir_Boleto_Gerar_CodBar.
                CodigoBarras.Resetar_Helper_Imagem_CodBar(objConexao);

                foreach (DataRow row in dsReceber.Tables[0].Rows)
                {
                    // Limits the report to this title, its bank account and the current session's
                    // image rows, e.g. {Account_ToReceive.tore_pkey}='57' AND
                    // {Bank_Account.bacc_pkey} = '3' AND {Util_Imagem.utimg_sessa_id}=12. The
                    // account key is trimmed so padded values still match.
                    String selection_formula = String.Format("{{Account_ToReceive.tore_pkey}}='{0}' AND {{Bank_Account.bacc_pkey}} = '{1}' AND {{Util_Imagem.utimg_sessa_id}}={2}", row["tore_pkey"], row["tore_boleto_bacc_fkey"].ToString().Trim(), GlobalUtil.Sessao.Sessao_Atual.ID);
                    String nome_arquivo_rpt = "";

                    /// Busca aquivo pertinente
                    nome_arquivo_rpt = _Nome_RPT(row["tore_boleto_bank_fkey"].ToString().Substring(2));

                    /// Gera e ajusta o código de barras
                    _Imprimir_Boleto_Gerar_CodBar(objConexao, row);

                    // While preparing for rendering, the report is queued with an empty file name;
                    // every other mode queues it under an export file name.
                    if (opcoes.Modo_Renderizacao == Modo_de_Relatorio.Preparando_Renderizacao)
                    {
                        CALTARIXCrystalReports.CALTARIXCrystalReports crystal_cobranca = new CALTARIXCrystalReports.CALTARIXCrystalReports
                        {
                            CALTARIX_SelectionFormula = selection_formula
                        };

                        _Imprimir_Boleto_Preencher_Formulas(row["tore_boleto_bank_fkey"].ToString().Substring(2), row, crystal_cobranca);

                        ex = crystalPool.CALTARIX_Renderizar_e_Adicionar(crystal_cobranca, nome_arquivo_rpt, "", "");
                        if (ex != null)
                        {
                            return ex;
                        }
                    }
                    else
                    {
                        // The export folder is created on demand, so a missing path does not fail
                        // the export.
                        String caminho = opcoes.Exportacao_Caminho;

                        if (!Directory.Exists(caminho))
                        {
                            Directory.CreateDirectory(caminho);
                        }

                        String arquivo;
                        // Chooses the file name. For example, a customer filename "CLIENTE" with
                        // tore_pkey 57 gives "CLIENTE_Boleto_57", or "CLIENTE_Boleto_" plus the
                        // current month and year in MM.yyyy format under the CALTARIX_SISTEMAS
                        // customization. A blank filename gives "Boleto_57".
                        if (!row["cust_boleto_filename"].ToString().IsNullOrWhiteSpace())
                        {
                            if (GlobalUtil.Logon.Empresa.ID_Customizacao == "CALTARIX_SISTEMAS")
                            {
                                arquivo = $"{row["cust_boleto_filename"]}_Boleto_{DateTime.Now:MM.yyyy}"; //Dupla determinaçao para arquivo nao ser sobrescrito
                            }
                            else
                            {
                                arquivo = $"{row["cust_boleto_filename"]}_Boleto_{row["tore_pkey"]}"; //Dupla determinaçao para arquivo nao ser sobrescrito

                            }
                        }
                        else
                        {
                            arquivo = $"Boleto_{row["tore_pkey"]}";

                        }

                        CALTARIXCrystalReports.CALTARIXCrystalReports crystal_cobranca = new CALTARIXCrystalReports.CALTARIXCrystalReports()
                        {
                            CALTARIX_SelectionFormula = selection_formula
                        };

                        // Uses the same formula filling as the rendering branch, so preview and
                        // export show the same fields.
                        _Imprimir_Boleto_Preencher_Formulas(row["tore_boleto_bank_fkey"].ToString().Substring(2), row, crystal_cobranca);

                        ex = crystalPool.CALTARIX_Renderizar_e_Adicionar(crystal_cobranca, nome_arquivo_rpt, arquivo, "");
                        if (ex != null)
                        {
                            return ex;
                        }
                    }
                }

                // Runs only after every row has been queued; any rendering error earlier has
                // already returned and skipped this step.
                return crystalPool.CALTARIX_Processar_Fila(opcoes, out arquivos_final_exportado, bDeletar_ApenasTMP: false);
            }
            catch (Exception error)
            {
                // Also catches exceptions thrown by the helper methods, such as the barcode length
                // check, and returns them to the caller.
                return error;
            }
            finally
            {
                // The connection is closed only if it was created and is still open, on every exit
                // path including early returns.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Gera o arquivo do código de barras e insere na Tore_Boleto_Barras_Codificado
        /// </summary>
        /// <param name="objConexao">A conexão (para inserir o codbar no banco)</param>
        /// <param name="dr">O título</param>
        private static void _Imprimir_Boleto_Gerar_CodBar(ConexaoSqlClient objConexao, DataRow dr)
        {
            // Pega o código de barras do título.
            String cod_barras = dr["tore_boleto_barras"].ToString().Trim();

            // Checa se o tamanho é difente de 44 caracteres.
            if (cod_barras.Length != 44)
            {
                // Thrown rather than returned; Imprimir_Boleto's catch turns it into its result.
                // Images already written for earlier rows in the batch stay stored.
                throw new CALTARIX.Exceptions.MensagemInformativa_Exception(
                    $"O título {dr["tore_pkey"]} tem código de barras com {cod_barras.Length} posições em vez de {(44)}. Gere o boleto novamente antes de imprimir.");
            }

            // Interleaved 2 of 5 encodes digits in pairs, which fits the 44-digit code. The
            // checksum is not recalculated, so the digits are drawn exactly as stored.
            BarCodeControl barCodeControl = new BarCodeControl()
            {
                Symbology = new Interleaved2of5Generator()
                {
                    CalcCheckSum = false, //NÃO RECALCULAR.
                    WideNarrowRatio = 3, // Valor padrão, conferido em Váárias montagens recentes de boletos.
                },
                Text = cod_barras,
                Module = 3,
                Width = 1235, //Fixo pois o corte zera o tamanho.
                Height = 150,
                ShowText = false, //Esconde o texto embaixo da barra
                AutoModule = false
            };

            // White borders are trimmed off the rendered control image before it is saved.
            Image barCode = CodigoBarras.CortarBordasBrancas(barCodeControl.ExportToImage(), 250);

            // The image is stored per title through the helper that was reset at the start of
            // Imprimir_Boleto.
            CodigoBarras.Gravar_Imagem_CodBar(objConexao, Convert.ToInt32(dr["tore_id"]), barCode);
        }

        /// <summary>
        /// Seleciona o arquivo pertinente dado o código do banco.
        /// </summary>
        /// <param name="sBanco"></param>
        /// <returns></returns>
        private static String _Nome_RPT(String sBanco)
        {

            // Exact string comparison in a fixed order. An unknown code does not throw; for
            // example, "999" yields "NAO_ENCONTRADO_999.RPT", and that name is passed on to the
            // pool.
            if (sBanco == cntBankCode_Santander)
            {
                // Santander Download
                return "atmos_boletosantander.rpt";
            }
            else if (sBanco == cntBankCode_BancoBrasil)
            {
                // Banco Brasil Download
                return "atmos_boletobb.rpt";
            }
            else if (sBanco == cntBankCode_Bradesco)
            {
                // Bradesco Download
                return "atmos_boletobradesco.rpt";
            }
            else if (sBanco == cntBankCode_Itau)
            {
                // ITAU Download
                return "atmos_boletoitau.rpt";
            }
            else if (sBanco == cntBankCode_CAIXA)
            {
                // CAIXA Download
                return "atmos_boletocaixa.rpt";
            }
            else if (sBanco == cntBankCode_SICOOB)
            {
                // SICOOB Download
                return "atmos_boletosicoob.rpt";
            }
            else if (sBanco == cntBankCode_SICREDI)
            {
                // SICREDI Download
                return "atmos_boletosicredi.rpt";
            }
            else if (sBanco == cntBankCode_DAYCOVAL)
            {
                // DAYCOVAL Download
                return "atmos_boletodaycoval.rpt";
            }
            else if (sBanco == cntBankCode_SOFISA)
            {
                // SOFISA Download
                return "atmos_boletosofisa.rpt";
            }
            else if (sBanco == cntBankCode_Inter)
            {
                return "atmos_boletointer.rpt";
            }
            else
            {
                return "NAO_ENCONTRADO_" + sBanco + ".RPT";
            }
        }

        /// <summary>
        /// Liga as fórmulas de cada banco.
        /// </summary>
        /// <param name="sBanco"></param>
        /// <param name="dr"></param>
        /// <param name="crystal"></param>
        private static void _Imprimir_Boleto_Preencher_Formulas(String sBanco, DataRow dr, CALTARIXCrystalReports.CALTARIXCrystalReports crystal)
        {
            // Drops the first three and the last three characters of the stored encoded barcode; a
            // value shorter than six characters makes Substring throw.
            String codigo_barras = dr["tore_boleto_barras_codificado"].ToString();
            codigo_barras = codigo_barras.Substring(3);
            codigo_barras = codigo_barras.Substring(0, codigo_barras.Length - 3);

            crystal.CALTARIX_Adicionar_Formula("f_carteira", $"'{dr["tore_boleto_carteira"]}'");
            // When the trimmed middle is exactly "PNG", no f_codigo_barras formula is added and
            // the report works without it.
            if (codigo_barras != "PNG")
            {
                // Values are wrapped in single quotes as Crystal string literals. Duplicar_Aspa is
                // applied to this and the message and nosso número fields; carteira and IPTE are
                // quoted as they are.
                crystal.CALTARIX_Adicionar_Formula("f_codigo_barras", "'" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(codigo_barras) + "'");
            }
            crystal.CALTARIX_Adicionar_Formula("f_corpo_boleto", "'" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(dr["tore_boleto_msg_corpo"].ToString()) + "'");
            crystal.CALTARIX_Adicionar_Formula("f_msg_mora", "'" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(dr["tore_msg_mora"].ToString()) + "'");
            crystal.CALTARIX_Adicionar_Formula("f_msg_multa", "'" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(dr["tore_msg_multa"].ToString()) + "'");
            crystal.CALTARIX_Adicionar_Formula("f_nosso_numero", "'" + CALTARIX.Funcoes.Texto.Duplicar_Aspa(dr["tore_boleto_nosso_numero"].ToString()) + "'");
            crystal.CALTARIX_Adicionar_Formula("f_IPTE", $"'{dr["tore_boleto_ipte"]}'");

            // Only Itaú, CAIXA, SICOOB, SICREDI, DAYCOVAL and SOFISA add f_nosso_numero_DAC.
            // Santander, Banco do Brasil, Bradesco, Inter and unknown codes keep just the common
            // formulas.
            if (sBanco == cntBankCode_Santander)
            {
            }
            else if (sBanco == cntBankCode_BancoBrasil)
            {
            }
            else if (sBanco == cntBankCode_Bradesco)
            {
            }
            else if (sBanco == cntBankCode_Itau)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", $"'{dr["tore_boleto_nosso_numero_dac"]}'");
            }
            else if (sBanco == cntBankCode_CAIXA)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", $"'{dr["tore_boleto_nosso_numero_dac"]}'");
            }
            else if (sBanco == cntBankCode_SICOOB)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", $"'{dr["tore_boleto_nosso_numero_dac"]}'");
            }
            else if (sBanco == cntBankCode_SICREDI)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", $"'{dr["tore_boleto_nosso_numero_dac"]}'");
            }
            else if (sBanco == cntBankCode_DAYCOVAL)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", $"'{dr["tore_boleto_nosso_numero_dac"]}'");
            }
            else if (sBanco == cntBankCode_SOFISA)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", $"'{dr["tore_boleto_nosso_numero_dac"]}'");
            }
        }
        #endregion
    }
}

/*
 * Prints or exports boletos for receivable titles through Crystal Reports. The list and single-id
 * overloads turn their input into a tore_id SQL filter and hand it to the string overload. That
 * overload checks that every matching title already has an encoded barcode, then loads title and
 * customer data. For each row it writes a barcode image, picks a report file by bank code and
 * fills report formulas. Every report goes into one CALTARIXCrystalPool queue, which is processed
 * once after the loop. Failures reach the caller as a returned Exception, not a thrown one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using DevExpress.XtraEditors;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;

using BriveVan.Global;
using BriveVan.Componentes.CALTARIXCrystalReports;

namespace BriveVan.Componentes.Util
{    
    public static class Financeiro
    {
        #region CONSTANTES CÓDIGO BANCO
        /// <summary>
        /// _Nome_RPT and _Imprimir_Boleto_Preencher_Formulas compare these codes against
        /// tore_boleto_bank_fkey with its first two characters removed, so a match needs exactly
        /// these three characters.
        /// </summary>
        public const String cntBankCode_Santander = "033";
        public const String cntBankCode_BancoBrasil = "001";
        public const String cntBankCode_Bradesco = "237";
        public const String cntBankCode_Itau = "341";
        public const String cntBankCode_CAIXA = "104";
        public const String cntBankCode_SICOOB = "756";
        public const String cntBankCode_SICREDI = "748";
        public const String cntBankCode_DAYCOVAL = "707";
        public const String cntBankCode_SOFISA = "637";
        #endregion

        #region Impressao
        /// <summary>
        /// Builds an IN filter from the keys, so ["10","11"] becomes "tore_id IN (10,11)". Parsing
        /// each key as long means only numeric text reaches the SQL. The first key that fails to
        /// parse stops the loop and returns an ArgumentException with an empty output list.
        /// </summary>
        public static Exception Imprimir_Boleto(List<String> chaves_tore_id, CALTARIXCrystalPool.Modo opcoes, out List<String> arquivos_boleto_exportados)
        {
            String where_tore = "tore_id IN (";
            for (int t = 0; t < chaves_tore_id.Count; t++)
            {
                long chave;
                if (!long.TryParse(chaves_tore_id[t], out chave))
                {
                    arquivos_boleto_exportados = new List<String>();
                    return new ArgumentException(String.Format("Chave de título inválida: {0}", chaves_tore_id[t]));
                }
                // Appending the parsed long, not the raw string, strips surrounding text: a key
                // that parses only as a number is written back in its numeric form.
                where_tore += chave;                
                if (t < chaves_tore_id.Count - 1) where_tore += ",";
            }
            where_tore += ")";
            return Imprimir_Boleto(where_tore, opcoes, out arquivos_boleto_exportados);
        }
        /// <summary>
        /// Single-title shortcut that produces "tore_id = n" and shares all the work of the string
        /// overload.
        /// </summary>
        public static Exception Imprimir_Boleto(int tore_id, CALTARIXCrystalPool.Modo opcoes, out List<String> arquivos_boleto_exportados)
        {
            String where_tore = String.Format("tore_id = {0}", tore_id);
            return Imprimir_Boleto(where_tore, opcoes, out arquivos_boleto_exportados);
        }
        /// <summary>
        /// where_tore is inserted verbatim into both SQL statements, so it must be a valid SQL
        /// condition over Account_ToReceive columns. Exceptions thrown inside, including the
        /// informative one from _Imprimir_Boleto_Gerar_CodBar, are caught and returned. The
        /// connection is closed in finally on every path.
        /// </summary>
        public static Exception Imprimir_Boleto(String where_tore, CALTARIXCrystalPool.Modo opcoes, out List<String> arquivos_final_exportado)
        {
            #region Declarações
            CALTARIXCrystalPool crystalPool = new CALTARIXCrystalPool();
            arquivos_final_exportado = new List<String>();
            Exception exception = null;
            ConexaoSqlClient objConexao = null;
            #endregion

            try
            {
                //Instanciar _Obj
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                //Verificar se para todos os registros tore_id passados, já foram gerados os boletos
                //Caso exista algum registro faltando, retornar exceção
                StringBuilder sbVerificar_Boleto = new StringBuilder();
                sbVerificar_Boleto.AppendLine("SELECT COUNT(0)");
                sbVerificar_Boleto.AppendLine("FROM Account_ToReceive");
                sbVerificar_Boleto.AppendLine("WHERE " + where_tore + " AND RTRIM(LTRIM(ISNULL(tore_boleto_barras_codificado, ''))) = ''");
                // Any title in the filter whose encoded barcode is null, empty or blank makes the
                // count non-zero. The whole batch is then refused before any image is written or
                // report is queued.
                if (objConexao.Pegar_Campo(sbVerificar_Boleto.ToString()).ToString() != "0")
                {
                    return new MensagemInformativa_Exception("Existem títulos selecionados que não possuem boleto gerado. Para imprimir os boletos, é necessário gerá-los primeiro.");
                }

                StringBuilder SQL = new StringBuilder();
                SQL.AppendLine("SELECT");
                SQL.AppendLine("    tore_pkey,");
                SQL.AppendLine("    tore_id,");
                SQL.AppendLine("    tore_boleto_bacc_fkey,");
                SQL.AppendLine("    tore_boleto_bank_fkey,");
                SQL.AppendLine("    tore_boleto_barras,");
                SQL.AppendLine("    tore_boleto_barras_codificado,");
                SQL.AppendLine("    tore_boleto_carteira,");
                SQL.AppendLine("    tore_boleto_msg_corpo,");
                SQL.AppendLine("    tore_msg_mora,");
                SQL.AppendLine("    tore_msg_multa,");
                SQL.AppendLine("    tore_boleto_nosso_numero,");
                SQL.AppendLine("    tore_boleto_nosso_numero_dac,");
                SQL.AppendLine("    tore_boleto_ipte,");
                SQL.AppendLine("    cust_boleto_filename");
                SQL.AppendLine("FROM Account_ToReceive");
                // The inner join keeps only titles that have a matching Customer row, because
                // cust_boleto_filename is needed to name exported files.
                SQL.AppendLine("INNER JOIN Customer ON tore_cust_fkey = cust_pkey");
                SQL.AppendLine("WHERE " + where_tore);


                #region  Preparar geração boletos
                   DataSet dsRetornoSQL = objConexao.Carregar_DataSet(SQL.ToString());
                   // The helper image store is reset once, before the loop. Each row then adds its
                   // own image in turn.
                   CodigoBarras.Resetar_Helper_Imagem_CodBar(objConexao);
                  
                   // For each title, the selection formula limits the report to that title's
                   // tore_pkey, its boleto bank account and the Util_Imagem rows of the current
                   // session ID.
                   foreach (DataRow dr in dsRetornoSQL.Tables[0].Rows)
                   {
                       //FORMULA
                       String FormulaSelection = String.Format("{{Account_ToReceive.tore_pkey}}='{0}' AND {{Bank_Account.bacc_pkey}} = '{1}' AND {{Util_Imagem.utimg_sessa_id}}={2}", dr["tore_pkey"], dr["tore_boleto_bacc_fkey"].ToString().Trim(), GlobalUtil.Sessao.Sessao_Atual.ID);
                        // Substring(2) drops the first two characters of the bank key, so a key of
                        // "00341" gives "341" and selects the Itau report.
                        String NomeRPT = _Nome_RPT(dr["tore_boleto_bank_fkey"].ToString().Substring(2));
                       // The barcode image is written before the report is queued. A barcode whose
                       // length is wrong throws here and ends the whole batch through the catch
                       // block.
                       _Imprimir_Boleto_Gerar_CodBar(objConexao, dr);
                       

                       // Viewer mode queues the report with empty export names. Any other mode
                       // exports files into opcoes.Exportacao_Caminho.
                       if (opcoes.Modo_Renderizacao == CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal)
                       {
                           CALTARIXCrystalReports.CALTARIXCrystalReports RelatorioCrystal = new CALTARIXCrystalReports.CALTARIXCrystalReports();
                           RelatorioCrystal.CALTARIX_SelectionFormula = FormulaSelection;
                           _Imprimir_Boleto_Preencher_Formulas(dr["tore_boleto_bank_fkey"].ToString().Substring(2), dr, RelatorioCrystal);
                           exception = crystalPool.CALTARIX_Renderizar_e_Adicionar(RelatorioCrystal, NomeRPT, "", "");
                           if (exception != null) return exception;
                       }
                       else
                       {
                           // The export folder is created when it is missing, so the first export
                           // into a new path does not fail.
                           String diretorioExportacao = opcoes.Exportacao_Caminho;
                           if ( !System.IO.Directory.Exists(diretorioExportacao) ) System.IO.Directory.CreateDirectory(diretorioExportacao);

                           String nomeExportacao;
                           // A customer file name yields "Name_Boleto_" plus either the current
                           // month and year, for the CALTARIX_SISTEMAS customization, or the
                           // tore_pkey. Without one the name is "Boleto_" plus the tore_pkey;
                           // tore_pkey 57 gives "Boleto_57".
                           if (!dr["cust_boleto_filename"].ToString().IsNullOrWhiteSpace())
                           {
                               if (GlobalUtil.Logon.Empresa.ID_Customizacao == "CALTARIX_SISTEMAS") nomeExportacao = (String.Format("{0}_Boleto_{1:MM.yyyy}", dr["cust_boleto_filename"], DateTime.Now));
                               else nomeExportacao = (String.Format("{0}_Boleto_{1}", dr["cust_boleto_filename"], dr["tore_pkey"]));
                           }                               
                           else nomeExportacao = (String.Format("Boleto_{0}", dr["tore_pkey"]));

                           CALTARIXCrystalReports.CALTARIXCrystalReports RelatorioCrystal = new CALTARIXCrystalReports.CALTARIXCrystalReports();
                           RelatorioCrystal.CALTARIX_SelectionFormula = FormulaSelection;
                           _Imprimir_Boleto_Preencher_Formulas(dr["tore_boleto_bank_fkey"].ToString().Substring(2), dr, RelatorioCrystal);
                           exception = crystalPool.CALTARIX_Renderizar_e_Adicionar(RelatorioCrystal, NomeRPT, nomeExportacao, "");
                           if (exception != null) return exception;
                       }
                   }

                   // The queue is processed only after every row has been added, and the exported
                   // file names come back through the output list.
                   return crystalPool.CALTARIX_Processar_Fila(opcoes, out arquivos_final_exportado, false);
                #endregion
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }       
        /// <summary>
        /// Expects tore_boleto_barras to hold exactly 44 characters after trimming. Any other
        /// length throws a MensagemInformativa_Exception that names the title and the length found.
        /// </summary>
        static void _Imprimir_Boleto_Gerar_CodBar(ConexaoSqlClient objConexao, DataRow dr)
        {            
                #region Preparar código de barras
                    string strBarCode = dr["tore_boleto_barras"].ToString().Trim();
                    if (strBarCode.Length != 44)
                    {
                        throw new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format("O título {0} tem código de barras com {1} posições em vez de {2}. Gere o boleto novamente antes de imprimir.",
                                dr["tore_pkey"],
                                strBarCode.Length,
                                44));
                    }

                    var barcode = new DevExpress.XtraEditors.BarCodeControl();

                    // CalcCheckSum is off, so the 44 characters are encoded exactly as stored,
                    // with no check digit appended by the generator.
                    barcode.Symbology = new DevExpress.XtraPrinting.BarCode.Interleaved2of5Generator() { CalcCheckSum = false, WideNarrowRatio = 3, };

                    barcode.Text = strBarCode;
                    barcode.Module = 3;
                    barcode.Width = 1235;
                    barcode.Height = 150;
                    barcode.ShowText = false;
                    // AutoModule is off, so the fixed Module of 3 and the fixed control size
                    // decide the bar widths.
                    barcode.AutoModule = false;

                    // The exported image is trimmed of white borders and stored under the row's
                    // tore_id for the report to read.
                    System.Drawing.Image image = CodigoBarras.CortarBordasBrancas(barcode.ExportToImage(), 250);
                    CodigoBarras.Gravar_Imagem_CodBar(objConexao, Convert.ToInt32(dr["tore_id"]), image);
                #endregion
        }      
        /// <summary>
        /// Unknown codes do not throw. They produce a file name built from the code itself, such as
        /// "NAO_ENCONTRADO_999.RPT".
        /// </summary>
        static String _Nome_RPT(String sBanco)
        {
            if (sBanco == cntBankCode_Santander) return "atmos_boletosantander.rpt";
            else if (sBanco == cntBankCode_BancoBrasil) return "atmos_boletobb.rpt";
            else if (sBanco == cntBankCode_Bradesco) return "atmos_boletobradesco.rpt";
            else if (sBanco == cntBankCode_Itau) return "atmos_boletoitau.rpt";
            else if (sBanco == cntBankCode_CAIXA) return "atmos_boletocaixa.rpt";            
            else if (sBanco == cntBankCode_SICOOB) return "atmos_boletosicoob.rpt";
            else if (sBanco == cntBankCode_SICREDI) return "atmos_boletosicredi.rpt";
            else if (sBanco == cntBankCode_DAYCOVAL) return "atmos_boletodaycoval.rpt";
            else if (sBanco == cntBankCode_SOFISA) return "atmos_boletosofisa.rpt";
            else return "NAO_ENCONTRADO_" + sBanco + ".RPT";
        }
        /// <summary>
        /// Every bank gets the same seven common formulas. Itau, CAIXA, SICOOB, SICREDI, DAYCOVAL
        /// and SOFISA also get f_nosso_numero_DAC.
        /// </summary>
        static void _Imprimir_Boleto_Preencher_Formulas(String sBanco, DataRow dr, CALTARIXCrystalReports.CALTARIXCrystalReports crystal)
        {
            //Trata código de barras
            String codbar = dr["tore_boleto_barras_codificado"].ToString();
            // Removes three characters from each end of the stored encoded barcode, so the stored
            // value needs at least six characters. When what remains is "PNG", no f_codigo_barras
            // formula is added.
            codbar = codbar.Substring(3);
            codbar = codbar.Substring(0, codbar.Length - 3);

            crystal.CALTARIX_Adicionar_Formula("f_carteira", String.Format("'{0}'", dr["tore_boleto_carteira"]));
            // Text fields go through Texto.Duplicar_Aspa before being wrapped in single quotes.
            // Carteira, IPTE and the DAC are wrapped as they are.
            if (codbar != "PNG") crystal.CALTARIX_Adicionar_Formula("f_codigo_barras", "'" + Texto.Duplicar_Aspa(codbar) + "'");
            crystal.CALTARIX_Adicionar_Formula("f_corpo_boleto", "'" + Texto.Duplicar_Aspa(dr["tore_boleto_msg_corpo"].ToString()) + "'");
            crystal.CALTARIX_Adicionar_Formula("f_msg_mora", "'" + Texto.Duplicar_Aspa(dr["tore_msg_mora"].ToString()) + "'");
            crystal.CALTARIX_Adicionar_Formula("f_msg_multa", "'" + Texto.Duplicar_Aspa(dr["tore_msg_multa"].ToString()) + "'");
            crystal.CALTARIX_Adicionar_Formula("f_nosso_numero", "'" + Texto.Duplicar_Aspa(dr["tore_boleto_nosso_numero"].ToString()) + "'");
            crystal.CALTARIX_Adicionar_Formula("f_IPTE", String.Format("'{0}'", dr["tore_boleto_ipte"]));

            // Santander, Banco do Brasil and Bradesco receive only the common formulas set above.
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
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", String.Format("'{0}'", dr["tore_boleto_nosso_numero_dac"]));
            }
            else if (sBanco == cntBankCode_CAIXA)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", String.Format("'{0}'", dr["tore_boleto_nosso_numero_dac"]));
            }            
            else if (sBanco == cntBankCode_SICOOB)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", String.Format("'{0}'", dr["tore_boleto_nosso_numero_dac"]));
            }
            else if (sBanco == cntBankCode_SICREDI)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", String.Format("'{0}'", dr["tore_boleto_nosso_numero_dac"]));
            }
            else if (sBanco == cntBankCode_DAYCOVAL)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", String.Format("'{0}'", dr["tore_boleto_nosso_numero_dac"]));
            }
            else if (sBanco == cntBankCode_SOFISA)
            {
                crystal.CALTARIX_Adicionar_Formula("f_nosso_numero_DAC", String.Format("'{0}'", dr["tore_boleto_nosso_numero_dac"]));
            }
        }        
        #endregion
    }
}

/*
 * Prints or exports a purchase order through Crystal Reports. _Pegar_Dados_Pedido is always called
 * first. It loads the order, refuses orders that are not approved, and picks the report file and a
 * selection formula for that order's key. Export can also merge extra PDFs named in a system
 * parameter. The base report is written under a temporary marker name, and each listed file is
 * optionally vetted by a configured stored procedure. Files that download successfully are
 * appended, and the result is saved under the plain name.
 */
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;
using CrystalDecisions.Shared;
using DevExpress.Pdf;
using static BriveVan.Util;
using CALTARIX;
using CALTARIX.IO;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public static class Util_Pedido
    {
        public static void Imprimir_Pedido(clsPedido_Compra objPedido)
        {
            string sRPT;
            string sFormula;

            // When the order is not approved, _Pegar_Dados_Pedido has already warned the user, so
            // nothing is rendered.
            if (_Pegar_Dados_Pedido(objPedido, out sRPT, out sFormula))
            {
                var objCALTARIXCrystal = new CALTARIXCrystalReports
                {
                    CALTARIX_SelectionFormula = sFormula
                };

                Exception objErro = objCALTARIXCrystal.CALTARIX_Renderizar_e_Exibir(sRPT);
                if (objErro != null)
                {
                    Util.Erros.Processar_Erro(objErro, null);
                }

            }

        }

        public static bool Exportar_Pedido(clsPedido_Compra objPedido, string sCaminho, CrystalDecisions.Shared.ExportFormatType Formato)
        {
            // An empty name makes the full overload derive the file name from the order.
            return Exportar_Pedido(objPedido, sCaminho, string.Empty, Formato);
        }

        public static bool Exportar_Pedido(clsPedido_Compra objPedido, string sCaminho, string sArquivo_Nome_Sem_Extensao, CrystalDecisions.Shared.ExportFormatType Formato)
        {
            string sRPT;
            string sFormula;
            string arquivoNome;
            CALTARIXCrystalReports objCALTARIXCrystal;
            OpcoesExportacao opcoesExportacao;
            bool bSucesso;
            string spFluxoAprovacao;

            if (_Pegar_Dados_Pedido(objPedido, out sRPT, out sFormula))
            {
                if (string.IsNullOrWhiteSpace(sArquivo_Nome_Sem_Extensao))
                {
                    // Whitespace-only names count as empty and get the order's default export file
                    // name.
                    arquivoNome = (new Pedido_Compra(objPedido)).Pegar_Nome_Arquivo_Exportacao();
                }
                else
                {
                    arquivoNome = sArquivo_Nome_Sem_Extensao;
                }

                var objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                List<string> objListaArquivosAnexados = new List<string>();
                var parametroPDFMergeAnexosEN = clsParametro.Pegar(objConn, "ERP_CPRS_EMAIL_PDF_MERGE", "");

                // The parameter holds attachment paths separated by '|'. Split always returns at
                // least one element, so the empty-entry filter is what really decides. For
                // example, "a.pdf||b.pdf" yields two attachments, and "" yields none. Attachments
                // are used only for PDF exports.
                string[] arParam = ((string)parametroPDFMergeAnexosEN.Valor).Split('|');
                if (arParam.Length > 0 && Formato == ExportFormatType.PortableDocFormat)
                {
                    foreach (string item in arParam)
                    {
                        if (!item.IsNullOrWhiteSpace())
                        {
                            objListaArquivosAnexados.Add(item);
                        }
                    }
                }

                string arquivoNomeSemExt;
                if (objListaArquivosAnexados.Count > 0)
                {
                    // With attachments, the report is exported as name + "___MESCLAR". The merged
                    // file is later saved with the marker removed. For example, "PC10" gives
                    // "PC10___MESCLAR.pdf" for the base file and "PC10.pdf" for the merged one.
                    arquivoNomeSemExt = arquivoNome + "___MESCLAR";
                }
                else
                {
                    arquivoNomeSemExt = arquivoNome;
                }

                //exportação do pdf base saída
                opcoesExportacao = new OpcoesExportacao();
                opcoesExportacao.Arquivo_Nome_Sem_Extensao = arquivoNomeSemExt;
                opcoesExportacao.Formato = Formato;
                opcoesExportacao.Caminho = sCaminho;

                objCALTARIXCrystal = new CALTARIXCrystalReports()
                {
                    CALTARIX_SelectionFormula = sFormula
                };
                // Success means the export returned no error object. The method's return value
                // reflects only this step, not the merge.
                bSucesso = (objCALTARIXCrystal.CALTARIX_Renderizar_e_Exportar(sRPT, opcoesExportacao) == null);

                // An empty procedure name turns off per-attachment vetting, and every downloaded
                // attachment is appended.
                spFluxoAprovacao = clsParametro.Pegar(objConn, "ERP_CPRS_EMAIL_PDF_MERGE_SP_FLUXO", "").Valor.ToString();

                if (bSucesso && objListaArquivosAnexados.Count > 0)
                {

                    using (PdfDocumentProcessor objOutProcessor = new PdfDocumentProcessor())
                    {
                        // Paths are built by plain concatenation, so sCaminho must already end
                        // with a directory separator.
                        objOutProcessor.LoadDocument(sCaminho + arquivoNomeSemExt + ".pdf");

                        // mesclando arquivos
                        foreach (string item in objListaArquivosAnexados)
                        {
                            string arquivoFullPath = Arquivo.Pegar_Parte(item, Arquivo.eParte.CaminhoCompleto);
                            string arquivoName = Arquivo.Pegar_Parte(item, Arquivo.eParte.Arquivo);
                            bool bAnexar = true;

                            if (!spFluxoAprovacao.IsNullOrWhiteSpace())
                            {
                                try
                                {

                                    var sp = new Stored_Procedure(spFluxoAprovacao);
                                    // The three parameters are added only when the procedure name
                                    // ends in "V01". Other names are run without parameters.
                                    if (spFluxoAprovacao.CALTARIX_Pegar_Direita(3) == "V01")
                                    {
                                        sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Sessao.Sessao_Atual.ID);
                                        sp.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objPedido.ID);
                                        sp.Adicionar_Parametro("@Nome_do_Arquivo", SqlDbType.VarChar, arquivoName);
                                    }

                                    objConn.Carregar_Stored_Procedure(sp);

                                    // The first row of the first result table must have a
                                    // "Sucesso" column, and its value decides whether this
                                    // attachment is merged.
                                    bAnexar = Convert.ToBoolean(sp.Retorno_DataSet.Tables[0].Rows[0]["Sucesso"]);
                                }
                                catch (Exception)
                                {
                                    // Exceptions from vetting are rethrown, so the whole export
                                    // fails. The using block still disposes the PDF processor.
                                    throw;
                                }

                            }

                            // Each attachment is downloaded into sCaminho and appended only when
                            // the download returns no error. Failed downloads are skipped without
                            // notice.
                            if (bAnexar && Repositorio.Download_Arquivo(arquivoFullPath, arquivoName, sCaminho) == null)
                            {
                                objOutProcessor.AppendDocument(sCaminho + arquivoName);
                            }


                        }

                        // exportando documento mesclado
                        objOutProcessor.SaveDocument(sCaminho + opcoesExportacao.Arquivo_Nome_Com_Extensao.Replace("___MESCLAR", string.Empty));

                    }
                }

                objConn.Fechar();

                // Returns the base export result, even if some attachments were skipped.
                return bSucesso;
            }

            return false;

        }

        /// <summary>
        /// Both out values start empty, so a false return or a rethrown exception leaves them
        /// unusable for the caller.
        /// </summary>
        private static bool _Pegar_Dados_Pedido(clsPedido_Compra objPedido, out string sRPT, out string sFormula)
        {
            sRPT = string.Empty;
            sFormula = string.Empty;

            try
            {
                var objConn = new ConexaoSqlClient(Util.Logon.String_Conexao);

                objPedido.Conexao = objConn;
                objPedido.Carregar();

                // Only approved orders can be printed or exported. The connection is closed and
                // the busy indicator reset before the modal warning.
                if (clsPedido_Compra.Pegar_Situacao_Aprovacao(objConn, objPedido.Pkey) != clsPedido_Compra.eAprovacao.Aprovado)
                {
                    objConn.Fechar();
                    Trabalho.Descansar();
                    Mensagem.Exibir_Aviso(BriveVan.Negocios.Idiomas.Mensagens.Compras_Msg_00001);
                    return false;
                }

                if (!clsPedido_Compra.Eh_Pedido_Importado(objConn, objPedido.Pkey))
                {
                    // In the customization checked here, orders with the compared movement type
                    // key use the third-party report. This applies when the linked sales order has
                    // a non-empty commission emitter. The key is escaped by doubling quotes before
                    // it goes into the SQL literal.
                    if (Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                    {
                        if (objPedido.Tipo_Movimento.Pkey == "010075" && objConn.Pegar_Campo("SELECT selo_emitente_comissao_cust_fkey FROM buy_order inner join sell_order on buyo_selo_fkey = selo_pkey WHERE buyo_pkey = '" + objPedido.Pkey?.Replace("'", "''") + "'", null).ToString() != string.Empty)
                        {
                            //terceiros
                            sRPT = "Buy_Order_Terceiros.rpt";
                        }
                        else
                        {
                            sRPT = "Buy_Order.rpt";
                        }
                    }
                    else
                    {
                        sRPT = "Buy_Order.rpt";
                    }
                }
                else
                {
                    // Imported orders use the external report. One customization ID selects its R1
                    // variant.
                    if (Logon.Empresa.ID_Customizacao == "AZ") // QUANDO O FORNECEDOR É A EMPRESA DO LOGADO PODE SAIR CUSTOMIZAÇÃO
                    {
                        sRPT = "Buy_Order_Externo_R1.rpt";
                    }
                    else
                    {
                        sRPT = "Buy_Order_Externo.rpt";
                    }
                }
                // The Crystal selection formula limits the report to this order's key.
                sFormula = "{Buy_Order.buyo_pkey}='" + objPedido.Pkey + "'";

                return true;
            }
            catch
            {
                throw;
            }
        }
    }
}

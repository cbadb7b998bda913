/*
 * Prints or exports a purchase order as a Crystal Reports document, and can append configured PDF
 * attachments to the export. Both public paths first call _Pegar_Dados_Pedido, which loads the
 * order, stops with a warning if it is not approved, and picks the .rpt file and the selection
 * formula. Exporting renders into sCaminho. When the ERP_CPRS_EMAIL_PDF_MERGE parameter lists
 * files and the format is PDF, the report is written under a suffixed name. Each listed repository
 * file can be filtered by a stored procedure, then downloaded and appended, and the result is
 * saved without the suffix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Extensions;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public static class Util_Pedido
    {
        /// <summary>
        /// Imprimir pedido de compra
        /// </summary>
        /// <param name="objPedido">Pedido de compra</param>
        public static void Imprimir_Pedido(BriveVan.Objetos.clsPedido_Compra objPedido)
        {
            string sRPT = string.Empty;
            string sFormula = string.Empty;

            // When this returns false the user has already been warned that the order is not
            // approved, so nothing is shown.
            if (_Pegar_Dados_Pedido(objPedido, out sRPT, out sFormula) == true)
            {
                Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objCrystal
                    = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();

                objCrystal.CALTARIX_SelectionFormula = sFormula;

                // Rendering errors come back as a returned Exception rather than being thrown, and
                // they are passed to the shared error handler.
                Exception Excessao = objCrystal.CALTARIX_Renderizar_e_Exibir(sRPT);
                if (Excessao != null)
                    Util.Erros.Processar_Erro(Excessao);
            }
        }

        /// <summary>
        /// Exportar o PDF do Pedido
        /// </summary>
        /// <param name="objPedido">Pedido a ser exportado</param>
        /// <param name="sCaminho">Caminho com barra</param>
        /// <param name="Formato">Se for PDF vai idêntico, caso contrário pode ficar diferente do layout</param>
        /// <returns>True para sucesso</returns>
        public static bool Exportar_Pedido(BriveVan.Objetos.clsPedido_Compra objPedido, string sCaminho, CrystalDecisions.Shared.ExportFormatType Formato)
        {
            // An empty name makes the overload below build the file name from the order through
            // the business object.
            return Exportar_Pedido(objPedido, sCaminho, string.Empty, Formato);
        }

        /// <summary>
        /// Exportar o PDF do Pedido
        /// </summary>
        /// <param name="objPedido">Pedido a ser exportado</param>
        /// <param name="sCaminho">Caminho com barra</param>
        /// <param name="sArquivo_Nome_Sem_Extensao">Nome sem a extensão .pdf</param>
        /// <param name="Formato">Se for PDF vai idêntico, caso contrário pode ficar diferente do layout</param>
        /// <returns>True para sucesso</returns>
        public static bool Exportar_Pedido(BriveVan.Objetos.clsPedido_Compra objPedido, string sCaminho, string sArquivo_Nome_Sem_Extensao, CrystalDecisions.Shared.ExportFormatType Formato)
        {
            string sRPT = string.Empty;
            string sFormula = string.Empty;

            // An order that is not approved gives false, and no file is written.
            if (_Pegar_Dados_Pedido(objPedido, out sRPT, out sFormula) == true)
            {
                //Monta nome do arquivo se estiver vazio
                if (string.IsNullOrWhiteSpace(sArquivo_Nome_Sem_Extensao))
                {
                    Negocios.Compras.Pedido_Compra.Pedido_Compra oNegPedido = new Negocios.Compras.Pedido_Compra.Pedido_Compra(objPedido);
                    sArquivo_Nome_Sem_Extensao = oNegPedido.Pegar_Nome_Arquivo_Exportacao();
                }

                //Verifica se fará merge de PDFs no anexo do e-mail
                CALTARIX.ConexaoSqlClient Cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                List<string> Lista_PDFs_Mesclar = new List<string>();
                // The parameter holds a pipe-separated list of repository paths, and blank entries
                // are dropped. For example, "X|Y|" splits into three strings, and the last one is
                // skipped, which leaves two files to merge.
                string[] Arquivos = Objetos.clsParametro.Pegar(Cnx, "ERP_CPRS_EMAIL_PDF_MERGE", "").Valor.Split('|');
                foreach (string Arquivo in Arquivos)
                    if (!Arquivo.IsNullOrWhiteSpace())
                        Lista_PDFs_Mesclar.Add(Arquivo);

                string Arquivo_Nome_Final;
                // The suffix keeps the rendered report apart from the merged file. For example,
                // "PC_1" renders as "PC_1___MESCLAR" and is later saved as "PC_1". Merging applies
                // only to PDF, so other formats keep the plain name.
                if (Lista_PDFs_Mesclar.Count > 0 && Formato == CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)
                    Arquivo_Nome_Final = sArquivo_Nome_Sem_Extensao + "___MESCLAR";
                else
                    Arquivo_Nome_Final = sArquivo_Nome_Sem_Extensao;

                Componentes.CALTARIXCrystalReports.OpcoesExportacao OpExp = new BriveVan.Componentes.CALTARIXCrystalReports.OpcoesExportacao();
                OpExp.Arquivo_Nome_Sem_Extensao = Arquivo_Nome_Final;
                OpExp.Formato = Formato;
                OpExp.Caminho = sCaminho;

                Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objCrystal = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                objCrystal.CALTARIX_SelectionFormula = sFormula;

                Exception Excessao = objCrystal.CALTARIX_Renderizar_e_Exportar(sRPT, OpExp);
                // The return value reflects only whether the report export succeeded. The merge
                // steps below run only after a successful export.
                bool Exportacao_Sucesso = Excessao == null;
                // An optional stored procedure name. When it is blank, every listed file is merged
                // without a check.
                string SP_Flux = Objetos.clsParametro.Pegar(Cnx, "ERP_CPRS_EMAIL_PDF_MERGE_SP_FLUXO", "").Valor.ToString();

                if (Exportacao_Sucesso && Lista_PDFs_Mesclar.Count > 0 && Formato == CrystalDecisions.Shared.ExportFormatType.PortableDocFormat)
                {
                    using (DevExpress.Pdf.PdfDocumentProcessor Processador = new DevExpress.Pdf.PdfDocumentProcessor())
                    {
                        //Carrega arquivo com o relatório do PC
                        Processador.LoadDocument(sCaminho + Arquivo_Nome_Final + ".pdf");

                        //Percorre os documentos anexos do PC e mescla os que estão configurados
                        foreach (string Caminho_Completo in Lista_PDFs_Mesclar)
                        {
                            // Each list entry is split into a repository folder ID and a file
                            // name, which are used for the procedure check and the download.
                            string ID_CrsRepositorio = CALTARIX.IO.Arquivo.Pegar_Parte(Caminho_Completo, CALTARIX.IO.Arquivo.eParte.Parte2_Pasta_ID);
                            string Nome_Arquivo = CALTARIX.IO.Arquivo.Pegar_Parte(Caminho_Completo, CALTARIX.IO.Arquivo.eParte.Parte3_Arquivo_Nome_Com_Extensao);

                            bool Mesclar_Arquivo = true;

                            if (!SP_Flux.IsNullOrWhiteSpace())
                            {
                                try
                                {
                                    CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure(SP_Flux);

                                    // Parameters are passed only when the procedure name ends in
                                    // "V01". Any other name is called with no parameters.
                                    if (SP_Flux.CALTARIX_Pegar_Direita(3) == "V01")
                                    {
													SP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
													SP.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objPedido.ID);
													SP.Adicionar_Parametro("@Nome_do_Arquivo", SqlDbType.VarChar, Nome_Arquivo);
                                    }

                                    Cnx.Carregar_Stored_Procedure(SP);
                                    // The decision comes from the "Sucesso" column of the first
                                    // row of the first result table. A value of false skips this
                                    // file.
                                    Mesclar_Arquivo = Convert.ToBoolean(SP.Retorno_DataSet.Tables[0].Rows[0]["Sucesso"]);
                                }
                                catch (Exception)
                                {
                                    // A procedure failure propagates out of Exportar_Pedido, which
                                    // ends the merge before anything is saved.
                                    throw;
                                }
                            }

                            if (Mesclar_Arquivo)
                            {
                                // The attachment is downloaded into the same folder under its own
                                // name. A failed download is skipped silently, and the loop moves
                                // on.
                                Exception Excessao_Download = CALTARIX.IO.Repositorio.Download_Arquivo(ID_CrsRepositorio, Nome_Arquivo, sCaminho);

                                //Mesclar arquivos se conseguir baixar
                                if (Excessao_Download == null)
                                {
                                    // Files are appended in the order they appear in the
                                    // parameter, after the report pages.
                                    Processador.AppendDocument(sCaminho + Nome_Arquivo);
                                }
                            }
                        }

                        //Grava novamente removendo texto do nome do arquivo que indica mesclagem
                        Processador.SaveDocument(sCaminho + OpExp.Arquivo_Nome_Com_Extensao.Replace("___MESCLAR", string.Empty));
                    }
                }

                // The connection is kept open through the merge loop because the procedure check
                // uses it.
                Cnx.Fechar();

                return Exportacao_Sucesso;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gera informação para montar o relatório
        /// </summary>
        private static bool _Pegar_Dados_Pedido(BriveVan.Objetos.clsPedido_Compra objPedido, out string sRPT, out string sFormula)
        {
            // The outputs are cleared first, so a false result leaves both of them empty.
            sRPT = string.Empty;
            sFormula = string.Empty;

            try
            {
                CALTARIX.ConexaoSqlClient Cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The order is reloaded on a new connection, so the report reflects the stored
                // data and not unsaved edits.
                objPedido.Conexao = Cnx;
                objPedido.Carregar();

                // Every approval state other than Aprovado blocks printing and export.
                if (BriveVan.Objetos.clsPedido_Compra.Pegar_Situacao_Aprovacao(Cnx, objPedido.Pkey) !=
                    BriveVan.Objetos.clsPedido_Compra.eAprovacao.Aprovado)
                {                    
                    Cnx.Fechar();
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(Negocios.Idiomas.Mensagens.Compras_Msg_00001); //Pedido não aprovado
                    return false;
                }

                // Imported orders always use the external layout, whatever the customization.
                bool Eh_Pedido_Externo = BriveVan.Objetos.clsPedido_Compra.Eh_Pedido_Importado(Cnx, objPedido.Pkey);

                if (!Eh_Pedido_Externo)
                {
                    // Only this customization ID can choose the third-party layout. Every other
                    // setup uses Buy_Order.rpt.
                    if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                    {
                        //Se o pedido for de remessa de pedido de colocação abate de terceiros então emite o pedido de terceiros
                        if ((objPedido.Tipo_Movimento.Pkey == "010075") && (Cnx.Pegar_Campo(
                                @"SELECT selo_emitente_comissao_cust_fkey 
                                    FROM buy_order 
                                    INNER JOIN sell_order on buyo_selo_fkey = selo_pkey WHERE buyo_pkey = '" +
                                    (objPedido.Pkey ?? string.Empty).Replace("'", "''") + "'").ToString() != string.Empty))
                        {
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
                    sRPT = "Buy_Order_Externo_R1.rpt";
                }
 

                // The formula limits the report to this order. For example, Pkey "000123" gives
                // {Buy_Order.buyo_pkey}='000123'.
                sFormula = "{Buy_Order.buyo_pkey}='" + objPedido.Pkey + "'";

                return true;
            }
            catch
            {
                // Exceptions from loading or from the queries reach the caller unchanged.
                throw;
            }
        }
    }
}

/*
 * Builds the same CF-e SAT sale as the generic path, but for the Elgin library. It adds an opening
 * block with issuer, software house and signature, a closing block, per-item discounts, cleaned
 * descriptions and a CNPJ-or-CPF choice for the recipient. PIS and COFINS rates are divided by
 * 100, and the transparency total is summed from the items. EnvioElgin takes the printer model and
 * database name. On acceptance the access key, print text and returned key are saved on the note,
 * and the authorized XML is imported from the folder EnvioElgin reports. Cancelar_Sat_Elgin builds
 * a cancellation from the stored key and series data and returns the library's result.
 */
using CALTARIX.SAT.Std;
using CALTARIX.SAT.Std.Elgin;
using BriveVan.Objetos.Interop;
using System;
using System.Collections.Generic;

namespace BriveVan.Objetos.SAT
{
    /// <summary>
    /// The only state is the folder from the last send, kept on the instance between calls.
    /// </summary>
    public class ClsSatElgin
    {
        /// <summary>
        /// Filled by EnvioElgin's out parameter and read only when the authorized XML is imported;
        /// cleared when the send block throws.
        /// </summary>
        string sPastaCfe = "";
        /// <summary>
        /// Returns true on acceptance and false on refusal or an exception in the send block.
        /// sChaveAcesso is the access key from EnvioElgin, or empty after an exception. Mapping
        /// runs outside the try, so null note parts throw to the caller.
        /// </summary>
        public Boolean Gerar_SAT_ELGIN(clsNota_Fiscal_Propria objNota_Fiscal, out Exception objEx, string ModeloImpressora, string NomeDoBancoDeDados, out string sChaveAcesso)
        {
            CALTARIX.SAT.Std.Elgin.clsSAT objSat = new CALTARIX.SAT.Std.Elgin.clsSAT();
            CALTARIX.SAT.Std.Elgin.clsXML_Inicio objInicio = new CALTARIX.SAT.Std.Elgin.clsXML_Inicio();
            CALTARIX.SAT.Std.Elgin.clsXML_Cabecalho objCabecalho = new CALTARIX.SAT.Std.Elgin.clsXML_Cabecalho();
            List<CALTARIX.SAT.Std.Elgin.clsXML_Item> objItens = new List<CALTARIX.SAT.Std.Elgin.clsXML_Item>();
            List<CALTARIX.SAT.Std.Elgin.clsXML_InfAdicionais_Produto> objInformacoesAdicionaisdoProduto = new List<CALTARIX.SAT.Std.Elgin.clsXML_InfAdicionais_Produto>();
            CALTARIX.SAT.Std.Elgin.clsXML_Totais objTotal = new CALTARIX.SAT.Std.Elgin.clsXML_Totais();
            CALTARIX.SAT.Std.Elgin.clsXML_Pagamento objPagar = new CALTARIX.SAT.Std.Elgin.clsXML_Pagamento();
            CALTARIX.SAT.Std.Elgin.clsXML_Inf_Adicionais_CFe objInfAdcional = new CALTARIX.SAT.Std.Elgin.clsXML_Inf_Adicionais_CFe();
            CALTARIX.SAT.Std.Elgin.clsXML_Fim objFim = new CALTARIX.SAT.Std.Elgin.clsXML_Fim();

            // XML version, software house CNPJ and signature come from the note's fiscal series;
            // issuer CNPJ, IE and name come from the branch.
            objInicio.Versao_XML = objNota_Fiscal.Serie_Fiscal.Seri_Sat_Versao_Xml;
            objInicio.CNPJEmpresa = objNota_Fiscal.Filial.CNPJ;
            objInicio.CNPJSoftHouse = objNota_Fiscal.Serie_Fiscal.SAT_CNPJ_Softhouse;
            objInicio.IEEmpresa = objNota_Fiscal.Filial.IE;
            objInicio.SigAcSat = objNota_Fiscal.Serie_Fiscal.SAT_SIGNAC;
            objInicio.NomeEmpresa = objNota_Fiscal.Filial.Razao_Social;


            // CNPJ wins over CPF. A name goes with a CNPJ always, and with a CPF only when it is
            // non-empty. When both are empty the header has neither document nor name. The checks
            // compare with "", so a null CNPJ still takes the first branch.
            if (objNota_Fiscal.Destinatario.CNPJ != "")
            {
                objCabecalho.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                objCabecalho.Nome = objNota_Fiscal.Destinatario.Razao_Social;
            }
            else if (objNota_Fiscal.Destinatario.CPF != "")
            {
                objCabecalho.CPF = objNota_Fiscal.Destinatario.CPF;
                if (objNota_Fiscal.Destinatario.Razao_Social != "")
                    objCabecalho.Nome = objNota_Fiscal.Destinatario.Razao_Social;
            }
            
            objCabecalho.Regime_tributario = objNota_Fiscal.Filial.Regime_Tributario.ToString();
            // Running sum of per-item transparency values, sent as the note total. Example: items
            // with 1.20 and 0.80 give 2.00.
            decimal vLeiTransparencia = 0;
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                CALTARIX.SAT.Std.Elgin.clsXML_Item objtemSAT = new CALTARIX.SAT.Std.Elgin.clsXML_Item();
                CALTARIX.SAT.Std.Elgin.clsXML_Impostos objICMS = new CALTARIX.SAT.Std.Elgin.clsXML_Impostos();


                objICMS = new CALTARIX.SAT.Std.Elgin.clsXML_Impostos();

                objtemSAT.ProdcProd = objItem.Codigo;
                // The description passes through the library's special-character remover before it
                // is sent.
                objtemSAT.ProdxProd = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(objItem.Descricao);
                objtemSAT.ProdcEAN = objItem.Produto.Codigo_GTIN;
                objtemSAT.ProdCFOP = objItem.CFOPP.ID.Replace(".", "");
                objtemSAT.ProdindRegra = "A";
                objtemSAT.ProdNCM = objItem.Produto.NCM;
                objtemSAT.ProdnItem = objItem.Sequencia;
                objtemSAT.ProdqCom = objItem.Quantidade;
                objtemSAT.ProduCom = objItem.Unidade_Medida.ID;
                objtemSAT.ProdvItem = objItem.Valor_Unitario;
                objtemSAT.ProdvProd = objItem.Total_Produto_Servico;
                objtemSAT.ProdvUnCom = objItem.Unidade_Medida.ID;

                objtemSAT.ProdUnitario = objItem.Valor_Unitario;
                // Each item carries its share of the note discount; the generic path sends none.
                objtemSAT.ProdvRatDesc = objItem.Desconto_Rateado;
                
                objItens.Add(objtemSAT);


                objICMS.vItem12741 = objItem.Lei_Transparencia_Valor_Total;
                vLeiTransparencia += objItem.Lei_Transparencia_Valor_Total;

                if (objCabecalho.Regime_tributario != "Simples_Nacional")
                {
                    // CST 00, 20 and 90 all fill the ICMS00 group here; only CST 20 with a
                    // non-zero total recomputes the rate.
                    if ((objItem.CST_ICMS.ID == "00") || (objItem.CST_ICMS.ID == "20") || (objItem.CST_ICMS.ID == "90"))
                    {
                        objICMS.ICMS00Orig = objItem.CST_ICMS_Origem.ID;
                        objICMS.ICMS00CST = objItem.CST_ICMS.ID;
                        if ((objItem.CST_ICMS.ID == "20") && (objItem.Total_Produto_Servico != 0))
                        {
                            // The same rate as the generic path, scaled and then rounded to two
                            // places. Example: 4.50 / 100 gives 4.50. A zero product total takes
                            // the stored rate below.
                            objICMS.ICMS00pICMS = Math.Round(objItem.ICMS_Valor / objItem.Total_Produto_Servico * 100.0m, 2);
                        }
                        else
                        {
                            objICMS.ICMS00pICMS = objItem.ICMS_Aliquota;
                        }

                        objICMS.ICMS00vICMS = objItem.ICMS_Valor;
                    }

                    // CST 90 goes into the ICMS00 group above with the stored rate.
                    if ((objItem.CST_ICMS.ID == "40") || (objItem.CST_ICMS.ID == "41") || (objItem.CST_ICMS.ID == "50") || (objItem.CST_ICMS.ID == "60"))
                    {
                        // Exempt or non-taxed CSTs send only code and origin.
                        objICMS.ICMS40CST = objItem.CST_ICMS.ID;
                        objICMS.ICMS40SOrig = objItem.CST_ICMS_Origem.ID;
                    }
                }
                else
                {
                    // As in the generic path, CSOSN 101 is reported as 102 and the other three
                    // pass through.
                    if ((objItem.CSOSN.ID == "102") || (objItem.CSOSN.ID == "200") || (objItem.CSOSN.ID == "500") || (objItem.CSOSN.ID == "101"))
                    {
                        if (objItem.CSOSN.ID == "101")
                        {
                            objICMS.ICMS102CSOSN = "102";
                        }
                        else
                        {
                            objICMS.ICMS102CSOSN = objItem.CSOSN.ID;
                        }
                        objICMS.ICMS102NOrig = objItem.CST_ICMS_Origem.ID;
                    }

                    if (objItem.CSOSN.ID == "900")
                    {
                        // Only CSOSN 900 carries a rate and value in Simples Nacional.
                        objICMS.ICMS900Orig = objItem.CST_ICMS_Origem.ID;
                        objICMS.ICMS900CSOSN = objItem.CSOSN.ID;
                        objICMS.ICMS900pICMS = objItem.ICMS_Aliquota;
                        objICMS.ICMS900vICMS = objItem.ICMS_Valor;
                    }
                }


                if ((objItem.CST_PIS.ID == "01") || (objItem.CST_PIS.ID == "02") || (objItem.CST_PIS.ID == "05"))
                {
                    objICMS.PISAliqCST = objItem.CST_PIS.ID;
                    // The stored percentage becomes a fraction. Example: 1.65 is sent as 0.0165.
                    objICMS.PISAliqpPIS = objItem.PIS_Aliquota / Convert.ToDecimal(100);
                    objICMS.PISAliqvBCPIS = objItem.PIS_BC_Valor;
                    objICMS.PISAliqvPIS = objItem.PIS_Valor;
                }

                if (objItem.CST_PIS.ID == "03")
                {
                    // The quantity group also gets the fraction, 1.65 becoming 0.0165.
                    objICMS.PISQtdeAliqProd = objItem.PIS_Aliquota / Convert.ToDecimal(100);
                    objICMS.PISQtdeBCProd = objItem.PIS_BC_Valor;
                    objICMS.PISQtdeCST = objItem.CST_PIS.ID;
                    objICMS.PISQtdevPIS = objItem.PIS_Valor;
                }

                if ((objItem.CST_PIS.ID == "04") || (objItem.CST_PIS.ID == "06") || (objItem.CST_PIS.ID == "07") || (objItem.CST_PIS.ID == "08") || (objItem.CST_PIS.ID == "09"))
                {
                    // Non-taxed PIS CSTs send only the code.
                    objICMS.PISNTCST = objItem.CST_PIS.ID;
                }

                if (objItem.CST_PIS.ID == "49")
                {
                    objICMS.PISSNCST = objItem.CST_PIS.ID;
                }

                if (objItem.CST_PIS.ID == "99")
                {
                    objICMS.PISOutrCST = objItem.CST_PIS.ID;
                    // Only the percentage slot is divided. Example: a rate of 1.65 sends pPIS
                    // 0.0165 and the per-unit slot 1.65, with the item quantity as the quantity
                    // base.
                    objICMS.PISOutrpPIS = objItem.PIS_Aliquota / Convert.ToDecimal(100);
                    objICMS.PISOutrqBCProd = objItem.Quantidade;
                    objICMS.PISOutrvAliqProd = objItem.PIS_Aliquota;
                    objICMS.PISOutrvBC = objItem.PIS_BC_Valor;
                    objICMS.PISOutrvPIS = objItem.PIS_Valor;
                }

                if ((objItem.CST_COFINS.ID == "01") || (objItem.CST_COFINS.ID == "02") || (objItem.CST_COFINS.ID == "05"))
                {
                    objICMS.COFINSAliqCST = objItem.CST_COFINS.ID;
                    // COFINS rates are divided the same way. Example: 7.60 becomes 0.076.
                    objICMS.COFINSAliqpCOFINS = objItem.COFINS_Aliquota / Convert.ToDecimal(100);
                    objICMS.COFINSAliqvCOFINS = objItem.COFINS_Valor;
                    objICMS.COFINSAliqvBC = objItem.COFINS_BC_Valor;
                }

                if (objItem.CST_COFINS.ID == "03")
                {
                    // The quantity group gets the fraction and the base value fills the
                    // quantity-base slot.
                    objICMS.COFINSQtdevAliqProd = objItem.COFINS_Aliquota / Convert.ToDecimal(100);
                    objICMS.COFINSQtdeqBCProd = objItem.COFINS_BC_Valor;
                    objICMS.COFINSQtdeCST = objItem.CST_COFINS.ID;
                    objICMS.COFINSQtdevntCOFINS = objItem.COFINS_Valor;
                }

                if ((objItem.CST_COFINS.ID == "04") || (objItem.CST_COFINS.ID == "06") || (objItem.CST_COFINS.ID == "07") || (objItem.CST_COFINS.ID == "08") || (objItem.CST_COFINS.ID == "09"))
                {
                    objICMS.COFINSNTCST = objItem.CST_COFINS.ID;
                }

                if (objItem.CST_COFINS.ID == "49")
                {
                    objICMS.COFINSSNCST = objItem.CST_COFINS.ID;
                }

                if (objItem.CST_COFINS.ID == "99")
                {
                    objICMS.COFINSOutrCST = objItem.CST_COFINS.ID;
                    // As with PIS, only the percentage slot is divided. Example: 7.60 gives 0.076
                    // there and 7.60 in the per-unit slot.
                    objICMS.COFINSOutrpCOFINS = objItem.COFINS_Aliquota / Convert.ToDecimal(100);
                    objICMS.COFINSOutrqBCProd = objItem.Quantidade;
                    objICMS.COFINSOutrvAliqProd = objItem.COFINS_Aliquota;
                    objICMS.COFINSOutrvBC = objItem.COFINS_BC_Valor;
                    objICMS.COFINSOutrvCOFINS = objItem.COFINS_Valor;
                }
                // The tax object is attached after every branch has run for this item.
                objtemSAT.Imposto = objICMS;
            }

            objTotal.TotaisvBC = objNota_Fiscal.ICMS_Valor_Base;
            objTotal.TotaisvCFe = objNota_Fiscal.Total_Nota;
            objTotal.TotaisvCOFINS = objNota_Fiscal.COFINS_Valor;
            objTotal.TotaisvDesc = objNota_Fiscal.Total_Desconto;
            objTotal.TotaisvICMS = objNota_Fiscal.ICMS_Valor;
            objTotal.TotaisvPIS = objNota_Fiscal.PIS_Valor;
            objTotal.TotaisvProd = objNota_Fiscal.Total_Produtos;
            // The summed item values replace the note's own transparency total.
            objTotal.TotaisvCFelei12741 = vLeiTransparencia;

            // The note's transparency text goes into the complementary information; the generic
            // path sends this block empty.
            objInfAdcional.InfCpl = objNota_Fiscal.Observacoes_Lei_Transparencia;

            // A single payment with code "01" for the whole note total and zero change, as in the
            // generic path.
            objPagar.MPcMP = "01";
            objPagar.MPvMP = objNota_Fiscal.Total_Nota;
            objPagar.MPvTroco = 0;

            // All seven blocks, from opening to closing, are set before the send.
            objSat.XML_Inicio = objInicio;
            objSat.XML_Cabecalho = objCabecalho;
            objSat.XMLItems = objItens;
            objSat.XML_Totais = objTotal;
            objSat.XML_Pagamento = objPagar;
            objSat.XML_Inf_Adicionais_CFe = objInfAdcional;
            objSat.XML_Fim = objFim;
            // EnvioElgin returns three values besides the access key: this key, the print text and
            // the folder. The print text and this key become the second and third arguments of
            // Atualizar_Nota_CFE.
            string sChave = "";

            string sImpressao = "";
            string sRetornandoXML = "";

            try
            {

                // Authorization data is written to the note only when EnvioElgin returns true. The
                // XML file name is the access key plus ".xml" inside sPastaCfe. If either call
                // throws, the error goes to objEx and the method still returns true.
                if (objSat.EnvioElgin(out objEx, out sChaveAcesso, out sImpressao, out sRetornandoXML, ModeloImpressora, out sPastaCfe, out sChave, NomeDoBancoDeDados))
                {
                    try
                    {
                        objNota_Fiscal.Atualizar_Nota_CFE(sChaveAcesso, sImpressao, sChave);
                        objNota_Fiscal.Importar_XML_NFe_Autorizado(sPastaCfe, sChaveAcesso + ".xml");
                    }
                    catch (Exception exPos)
                    {
                        objEx = exPos;
                    }

                    return true;
                }
                else
                {
                    // On refusal the outputs and objEx are left as EnvioElgin set them, and the
                    // note is not updated.
                    return false;
                }
            }
            catch (Exception e)
            {
                // Outputs are reset so a caller never reads a key or folder from a failed send.
                sChaveAcesso = "";
                sPastaCfe = "";
                objEx = e;
                return false;
            }
        }

        /// <summary>
        /// Returns the library's cancellation result. objEx comes from the library, or from the
        /// exception caught here. The request is built outside the try.
        /// </summary>
        public Boolean Cancelar_Sat_Elgin(clsNota_Fiscal_Propria objNota_Fiscal, out Exception objEx, string ModeloImpressora, string NomeDoBancoDeDados)
        {
            CALTARIX.SAT.Std.Elgin.clsSAT objSat = new CALTARIX.SAT.Std.Elgin.clsSAT();
            CALTARIX.SAT.Std.Elgin.clsXML_Cancelar_Sat objCancelarSat = new CALTARIX.SAT.Std.Elgin.clsXML_Cancelar_Sat();

            // The stored access key gets a "CFe" prefix here; the generic cancellation sends the
            // bare key.
            objCancelarSat.Chave = "CFe" + objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
            // The CNPJ sent is the software house's from the fiscal series, together with the
            // recipient's CPF and the series signature.
            objCancelarSat.CNPJ = objNota_Fiscal.Serie_Fiscal.SAT_CNPJ_Softhouse;
            objCancelarSat.CPF = objNota_Fiscal.Destinatario.CPF;
            objCancelarSat.SigAcSat = objNota_Fiscal.Serie_Fiscal.SAT_SIGNAC;

            objSat.XMLCancelar_Sat = objCancelarSat;

            try
            {
                // Library exceptions are caught below and returned through objEx with false.
                return objSat.CANCELAR_SAT(out objEx, NomeDoBancoDeDados);

            }
            catch (Exception e)
            {
                objEx = e;
                return false;
            }

        }
    }
}

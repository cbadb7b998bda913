/*
 * Turns an own fiscal note into a CF-e SAT sale: the header takes the recipient, the items and
 * their tax groups take each note item's CST/CSOSN codes, and the totals and a single payment take
 * the note's totals. Gerar_SAT hands everything to the library's Envio. On acceptance it saves the
 * access key and receipt number on the note. CANCELAR_SAT sends a cancellation for the note's
 * stored access key, and VERIFICAR_IMPRESSORA_CFE only forwards a printer check. Each method makes
 * its own library instance and reports through a bool plus an out exception, so nothing is shared
 * between calls.
 */
using CALTARIX.SAT.Std;
using BriveVan.Objetos.Interop;
using System;
using System.Collections.Generic;

namespace BriveVan.Objetos.SAT
{
    /// <summary>
    /// Holds no fields; every call is independent of the others.
    /// </summary>
    public class clsSAT
    {
        /// <summary>
        /// Returns true when Envio accepts the sale and false when Envio refuses or the send block
        /// throws. Building the XML runs outside the try, so a null recipient, item product or code
        /// object throws straight to the caller.
        /// </summary>
        public Boolean Gerar_SAT(clsNota_Fiscal_Propria objNota_Fiscal, clsInterop_Mensagem objMensagem, out Exception objEx)
        {
            CALTARIX.SAT.Std.clsSAT objSat = new CALTARIX.SAT.Std.clsSAT();
            CALTARIX.SAT.Std.clsXML_Cabecalho objCabecalho = new CALTARIX.SAT.Std.clsXML_Cabecalho();
            List<CALTARIX.SAT.Std.clsXML_Item> objItens = new List<CALTARIX.SAT.Std.clsXML_Item>();
            List<CALTARIX.SAT.Std.clsXML_InfAdicionais_Produto> objInformacoesAdicionaisdoProduto = new List<CALTARIX.SAT.Std.clsXML_InfAdicionais_Produto>();
            CALTARIX.SAT.Std.clsXML_Totais objTotal = new CALTARIX.SAT.Std.clsXML_Totais();
            CALTARIX.SAT.Std.clsXML_Pagamento objPagar = new CALTARIX.SAT.Std.clsXML_Pagamento();
            CALTARIX.SAT.Std.clsXML_Inf_Adicionais_CFe objInfAdcional = new CALTARIX.SAT.Std.clsXML_Inf_Adicionais_CFe();

            if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
            {
            }

            // CNPJ and CPF are both copied as they are; the header gets whichever the recipient
            // has, and possibly both.
            objCabecalho.Nome = objNota_Fiscal.Destinatario.Razao_Social;
            objCabecalho.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
            objCabecalho.CPF = objNota_Fiscal.Destinatario.CPF;
            // The regime is kept as its ToString text, and the item loop compares that text with
            // "Simples_Nacional" to choose CST or CSOSN rules.
            objCabecalho.Regime_tributario = objNota_Fiscal.Filial.Regime_Tributario.ToString();

            if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
            {
            }


            // One XML item per note item, in the note's order, numbered by the item's Sequencia.
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {
                CALTARIX.SAT.Std.clsXML_Item objtemSAT = new CALTARIX.SAT.Std.clsXML_Item();
                CALTARIX.SAT.Std.clsXML_Impostos objICMS = new CALTARIX.SAT.Std.clsXML_Impostos();


                objICMS = new CALTARIX.SAT.Std.clsXML_Impostos();

                objtemSAT.ProdcProd = objItem.Codigo;
                objtemSAT.ProdxProd = objItem.Descricao;
                objtemSAT.ProdcEAN = objItem.Produto.Codigo_GTIN;
                // Dots are stripped from the CFOP, so "5.102" is sent as "5102".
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
                
                objItens.Add(objtemSAT);


                // The transparency-law tax value is sent per item. The note total sent below comes
                // from the note, not from a sum of these.
                objICMS.vItem12741 = objItem.Lei_Transparencia_Valor_Total;

                // Regimes other than Simples Nacional are mapped by CST ICMS; Simples Nacional is
                // mapped by CSOSN. An item whose code matches no branch leaves every ICMS group
                // empty.
                if (objCabecalho.Regime_tributario != "Simples_Nacional")
                {
                    if ((objItem.CST_ICMS.ID == "00") || (objItem.CST_ICMS.ID == "20"))
                    {
                        objICMS.ICMS00Orig = objItem.CST_ICMS_Origem.ID;
                        objICMS.ICMS00CST = objItem.CST_ICMS.ID;
                        // The zero check keeps decimal division from throwing
                        // DivideByZeroException. Example: ICMS_Valor 7.20 on a total of 60.00
                        // gives 0.12 × 100 = 12.00.
                        if ((objItem.CST_ICMS.ID == "20") && (objItem.Total_Produto_Servico != 0))
                        {
                            // For CST 20 the rate is worked out from value over base, scaled
                            // first and then rounded to two places. Example: 12.34 / 100 gives
                            // 12.34. A zero Total_Produto_Servico takes the stored rate below.
                            objICMS.ICMS00pICMS = Math.Round(objItem.ICMS_Valor / objItem.Total_Produto_Servico * 100.0m, 2);
                        }
                        else
                        {
                            // CST 00, and CST 20 with a zero total, send the stored rate
                            // unchanged.
                            objICMS.ICMS00pICMS = objItem.ICMS_Aliquota;
                        }

                        objICMS.ICMS00vICMS = objItem.ICMS_Valor;
                    }

                    // CST 90 fills the same ICMS00 fields with the stored rate, without the
                    // recomputation used for CST 20.
                    if (objItem.CST_ICMS.ID == "90")
                    {
                        objICMS.ICMS00Orig = objItem.CST_ICMS_Origem.ID;
                        objICMS.ICMS00CST = objItem.CST_ICMS.ID;
                        objICMS.ICMS00pICMS = objItem.ICMS_Aliquota;
                        objICMS.ICMS00vICMS = objItem.ICMS_Valor;
                    }

                    // These CSTs send only code and origin; no rate or value is filled.
                    if ((objItem.CST_ICMS.ID == "40") || (objItem.CST_ICMS.ID == "41") || (objItem.CST_ICMS.ID == "50") || (objItem.CST_ICMS.ID == "60"))
                    {
                        objICMS.ICMS40CST = objItem.CST_ICMS.ID;
                        objICMS.ICMS40SOrig = objItem.CST_ICMS_Origem.ID;
                    }
                }
                else
                {
                    // CSOSN 101 is reported as 102. 102, 200 and 500 pass through unchanged, and
                    // origin is set in every case.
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

                    // Only CSOSN 900 carries a rate and value in Simples Nacional.
                    if (objItem.CSOSN.ID == "900")
                    {
                        objICMS.ICMS900Orig = objItem.CST_ICMS_Origem.ID;
                        objICMS.ICMS900CSOSN = objItem.CSOSN.ID;
                        objICMS.ICMS900pICMS = objItem.ICMS_Aliquota;
                        objICMS.ICMS900vICMS = objItem.ICMS_Valor;
                    }
                }


                // PIS rates go to the library as stored here. Example: 1.65 is sent as 1.65, while
                // the Elgin path sends 0.0165.
                if ((objItem.CST_PIS.ID == "01") || (objItem.CST_PIS.ID == "02") || (objItem.CST_PIS.ID == "05"))
                {
                    objICMS.PISAliqCST = objItem.CST_PIS.ID;
                    objICMS.PISAliqpPIS = objItem.PIS_Aliquota;
                    objICMS.PISAliqvBCPIS = objItem.PIS_BC_Valor;
                    objICMS.PISAliqvPIS = objItem.PIS_Valor;
                }

                // CST 03 fills the per-quantity group from the same rate and base fields used for
                // percentage CSTs.
                if (objItem.CST_PIS.ID == "03")
                {
                    objICMS.PISQtdeAliqProd = objItem.PIS_Aliquota;
                    objICMS.PISQtdeBCProd = objItem.PIS_BC_Valor;
                    objICMS.PISQtdeCST = objItem.CST_PIS.ID;
                    objICMS.PISQtdevPIS = objItem.PIS_Valor;
                }

                // Non-taxed PIS CSTs send only the code.
                if ((objItem.CST_PIS.ID == "04") || (objItem.CST_PIS.ID == "06") || (objItem.CST_PIS.ID == "07") || (objItem.CST_PIS.ID == "08") || (objItem.CST_PIS.ID == "09"))
                {
                    objICMS.PISNTCST = objItem.CST_PIS.ID;
                }

                if (objItem.CST_PIS.ID == "49")
                {
                    objICMS.PISSNCST = objItem.CST_PIS.ID;
                }

                // CST 99 sends the same stored rate as both percentage and per-unit rate, and the
                // item quantity as the quantity base.
                if (objItem.CST_PIS.ID == "99")
                {
                    objICMS.PISOutrCST = objItem.CST_PIS.ID;
                    objICMS.PISOutrpPIS = objItem.PIS_Aliquota;
                    objICMS.PISOutrqBCProd = objItem.Quantidade;
                    objICMS.PISOutrvAliqProd = objItem.PIS_Aliquota;
                    objICMS.PISOutrvBC = objItem.PIS_BC_Valor;
                    objICMS.PISOutrvPIS = objItem.PIS_Valor;
                }

                // COFINS follows the same CST grouping as PIS, with rates also sent unscaled.
                if ((objItem.CST_COFINS.ID == "01") || (objItem.CST_COFINS.ID == "02") || (objItem.CST_COFINS.ID == "05"))
                {
                    objICMS.COFINSAliqCST = objItem.CST_COFINS.ID;
                    objICMS.COFINSAliqpCOFINS = objItem.COFINS_Aliquota;
                    objICMS.COFINSAliqvCOFINS = objItem.COFINS_Valor;
                    objICMS.COFINSAliqvBC = objItem.COFINS_BC_Valor;
                }

                // For CST 03 the base value field fills the quantity-base slot.
                if (objItem.CST_COFINS.ID == "03")
                {
                    objICMS.COFINSQtdevAliqProd = objItem.COFINS_Aliquota;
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

                // CST 99 mirrors the PIS "other" group: rate in two slots, item quantity as the
                // quantity base.
                if (objItem.CST_COFINS.ID == "99")
                {
                    objICMS.COFINSOutrCST = objItem.CST_COFINS.ID;
                    objICMS.COFINSOutrpCOFINS = objItem.COFINS_Aliquota;
                    objICMS.COFINSOutrqBCProd = objItem.Quantidade;
                    objICMS.COFINSOutrvAliqProd = objItem.COFINS_Aliquota;
                    objICMS.COFINSOutrvBC = objItem.COFINS_BC_Valor;
                    objICMS.COFINSOutrvCOFINS = objItem.COFINS_Valor;
                }
                // The filled tax object is attached last, after all ICMS, PIS and COFINS branches
                // have run for this item.
                objtemSAT.Imposto = objICMS;
            }

            // Every total is copied from the note header; nothing is re-summed from the items
            // here.
            objTotal.TotaisvBC = objNota_Fiscal.ICMS_Valor_Base;
            objTotal.TotaisvCFe = objNota_Fiscal.Total_Nota;
            objTotal.TotaisvCOFINS = objNota_Fiscal.COFINS_Valor;
            objTotal.TotaisvDesc = objNota_Fiscal.Total_Desconto;
            objTotal.TotaisvICMS = objNota_Fiscal.ICMS_Valor;
            objTotal.TotaisvPIS = objNota_Fiscal.PIS_Valor;
            objTotal.TotaisvProd = objNota_Fiscal.Total_Produtos;
            objTotal.TotaisvCFelei12741 = objNota_Fiscal.Total_Tributos_Lei_Transparencia;

            // A single payment is sent with code "01" for the whole note total and zero change.
            objPagar.MPcMP = "01";
            objPagar.MPvMP = objNota_Fiscal.Total_Nota;
            objPagar.MPvTroco = 0;

            if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
            {
            }

            objSat.XML_Cabecalho = objCabecalho;
            objSat.XMLItems = objItens;
            objSat.XML_Totais = objTotal;
            objSat.XML_Pagamento = objPagar;
            objSat.XML_Inf_Adicionais_CFe = objInfAdcional;

            try
            {
                // The database name and the message's send value are passed to Envio as text. A
                // null objMensagem throws here inside the try, so the method returns false with
                // that exception.
                string NomeBancoDados = objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor().ToString();
                string MesangemEnvioStatus = objMensagem.Envio_Valor.ToString();
                

                if (NomeBancoDados == "GARTEBEX")
                {
                }
                
                // Envio fills objEx through its out parameter, so on either result objEx holds
                // what the library set unless the note update replaces it.
                if (objSat.Envio(NomeBancoDados, MesangemEnvioStatus, out objEx))
                {
                    // On success the access key and receipt number are saved to the note. The
                    // third argument is empty here, while the Elgin path passes its key there. If
                    // the update throws, the error goes to objEx and the method still returns true.
                    try
                    {
                        objNota_Fiscal.Atualizar_Nota_CFE(objSat.ChaveAcesso, objSat.NumeroCupom, "");
                    }
                    catch (Exception exPos)
                    {
                        objEx = exPos;
                    }
                    if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "GARTEBEX")
                    {
                    }
                    
                    return true;
                }
                else
                {
                    // On refusal the note is left unchanged and objEx keeps Envio's error.
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception from the send block ends in false with that exception.
                objEx = e;
                return false;
            }
        }

        /// <summary>
        /// The request is built outside the try, so a note with no electronic-note record or key
        /// object throws to the caller. Success means Cancelar returned without throwing; objEx is
        /// then null.
        /// </summary>
        public Boolean CANCELAR_SAT(clsNota_Fiscal_Propria objNota_Fiscal, out Exception objEx)
        {
            CALTARIX.SAT.Std.clsSAT objSat = new CALTARIX.SAT.Std.clsSAT();
            CALTARIX.SAT.Std.clsXML_Cancelar_Sat objCancelarSat = new CALTARIX.SAT.Std.clsXML_Cancelar_Sat();

            // Uses the recipient's CNPJ and the bare access key. The Elgin path uses the software
            // house's CNPJ and prefixes the key with "CFe".
            objCancelarSat.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
            objCancelarSat.Chave = objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;

            objSat.XMLCancelar_Sat = objCancelarSat;

            try
            {
                objSat.Cancelar();
                objEx = null;
                return true;
            }
            catch (Exception e)
            {
                objEx = e;
                return false;
            }
        
        }

        /// <summary>
        /// The result and exception come straight from the library call; nothing is built from a
        /// note.
        /// </summary>
        public Boolean VERIFICAR_IMPRESSORA_CFE(out Exception objEx)
        {
            CALTARIX.SAT.Std.clsSAT objSat = new CALTARIX.SAT.Std.clsSAT();
            return objSat.Verificar_Impressora_CFE(out objEx);
        
        
        }


    }
}

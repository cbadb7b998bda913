/*
 * Fills the generic library's header, per-item product and tax, totals, payment and
 * additional-information blocks from an own invoice. It sends them with the database name and the
 * message's value, and on success writes the access key and coupon number back to the invoice.
 * Each method creates its own library clsSAT, so no state is kept between calls. Failures come
 * back as false plus the out objEx, except in VERIFICAR_IMPRESSORA_CFE and in block building,
 * which run outside any try.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.SAT.Std;
using BriveVan.Objetos.Interop;
using System;
using System.Collections.Generic;

namespace BriveVan.Objetos.SAT
{
    /// <summary>
    /// Builds the CFe sale coupon from an own invoice and hands it to the CALTARIX.SAT.Std clsSAT
    /// for sending, cancelling and the printer check.
    /// </summary>
    public class clsSAT
    {

        /// <summary>
        /// objMensagem supplies Envio_Valor, sent as text, and the invoice's connection supplies
        /// the database name. Compared with ClsSatElgin, the header takes all three buyer fields,
        /// descriptions go out unchanged, no discount share is sent, and PIS and COFINS rates go
        /// out as stored.
        /// </summary>
        public bool Gerar_SAT(clsNota_Fiscal_Propria objNota_Fiscal , clsInterop_Mensagem objMensagem , out Exception objEx)
        {
            CALTARIX.SAT.Std.clsSAT objSAT = new CALTARIX.SAT.Std.clsSAT () ;
            CALTARIX.SAT.Std.clsXML_Cabecalho objXML_Cabecalho = new CALTARIX.SAT.Std.clsXML_Cabecalho () ;
            List<CALTARIX.SAT.Std.clsXML_Item> objXML_Itens = new List<CALTARIX.SAT.Std.clsXML_Item>();
            CALTARIX.SAT.Std.clsXML_Totais objXML_Totais = new clsXML_Totais ();
            CALTARIX.SAT.Std.clsXML_Pagamento objXML_Pagamento = new clsXML_Pagamento ();
            CALTARIX.SAT.Std.clsXML_Inf_Adicionais_CFe objXML_Inf_Adicionais_CFe = new clsXML_Inf_Adicionais_CFe ();

            // Name, CNPJ and CPF are copied as they are, even when empty, with no choice made
            // between CNPJ and CPF.
            objXML_Cabecalho.Nome = objNota_Fiscal.Destinatario.Razao_Social;
            objXML_Cabecalho.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
            objXML_Cabecalho.CPF = objNota_Fiscal.Destinatario.CPF;

            objXML_Cabecalho.Regime_tributario = objNota_Fiscal.Filial.Regime_Tributario.ToString();

            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {

                CALTARIX.SAT.Std.clsXML_Item objXML_Item = new CALTARIX.SAT.Std.clsXML_Item();
                CALTARIX.SAT.Std.clsXML_Impostos objXML_Impostos = new clsXML_Impostos () ;
                objXML_Impostos = new CALTARIX.SAT.Std.clsXML_Impostos ();
                objXML_Item.ProdcProd = objItem.Codigo;
                objXML_Item.ProdxProd = objItem.Descricao;
                objXML_Item.ProdcEAN = objItem.Produto.Codigo_GTIN;
                objXML_Item.ProdCFOP = objItem.CFOPP.ID.Replace(".", "");
                objXML_Item.ProdindRegra = "A";
                objXML_Item.ProdNCM = objItem.Produto.NCM;
                objXML_Item.ProdnItem = objItem.Sequencia;
                objXML_Item.ProdqCom = objItem.Quantidade;
                objXML_Item.ProduCom = objItem.Unidade_Medida.ID;
                objXML_Item.ProdvItem = objItem.Valor_Unitario;
                objXML_Item.ProdvProd = objItem.Total_Produto_Servico;
                objXML_Item.ProdvUnCom = objItem.Unidade_Medida.ID;
                objXML_Item.ProdUnitario = objItem.Valor_Unitario;

                objXML_Itens.Add(objXML_Item);
                #region Imposto
                objXML_Impostos.vItem12741 = objItem.Lei_Transparencia_Valor_Total;
                // The regime text must equal "Simples_Nacional" for the CSOSN branch to run; any
                // other name takes the CST branch.
                if (objXML_Cabecalho.Regime_tributario != "Simples_Nacional")
                {
                    if (objItem.CST_ICMS.ID == "00" || objItem.CST_ICMS.ID == "20")
                    {
                        objXML_Impostos.ICMS00Orig = objItem.CST_ICMS_Origem.ID;
                        objXML_Impostos.ICMS00CST = objItem.CST_ICMS.ID;
                        if (objItem.CST_ICMS.ID == "20" && objItem.Total_Produto_Servico != 0)
                        {
                            // For CST 20 the rate comes from value over product total, scaled
                            // and then rounded to two places. For example, 12.34 / 100.00 gives
                            // 12.34. A zero Total_Produto_Servico takes the stored rate below.
                            objXML_Impostos.ICMS00pICMS = Math.Round(objItem.ICMS_Valor / objItem.Total_Produto_Servico * 100.0M, 2);

                        }
                        else
                        {
                            objXML_Impostos.ICMS00pICMS = objItem.ICMS_Aliquota;
                        }
                        objXML_Impostos.ICMS00vICMS = objItem.ICMS_Valor;
                    }
                    // CST 90 fills the same ICMS00 group but always with the stored rate, never a
                    // derived one.
                    if (objItem.CST_ICMS.ID == "90")
                    {
                        objXML_Impostos.ICMS00Orig = objItem.CST_ICMS_Origem.ID;
                        objXML_Impostos.ICMS00CST = objItem.CST_ICMS.ID;
                        objXML_Impostos.ICMS00pICMS = objItem.ICMS_Aliquota;
                        objXML_Impostos.ICMS00vICMS = objItem.ICMS_Valor;
                    }
                    // CST 40, 41, 50 and 60 send only CST and origin. Other CSTs in this branch,
                    // such as 10 or 70, get no ICMS group.
                    if (objItem.CST_ICMS.ID == "40" || objItem.CST_ICMS.ID == "41" || objItem.CST_ICMS.ID == "50" || objItem.CST_ICMS.ID == "60")
                    {
                        objXML_Impostos.ICMS40CST = objItem.CST_ICMS.ID;
                        objXML_Impostos.ICMS40SOrig = objItem.CST_ICMS_Origem.ID;

                    }
                }
                else
                {
                    // CSOSN 101 is sent as 102, while 102, 200 and 500 keep their code. Only 900
                    // sends rate and value, and other CSOSN values get no ICMS group.
                    if (objItem.CSOSN.ID == "102" || objItem.CSOSN.ID == "200" || objItem.CSOSN.ID == "500" || objItem.CSOSN.ID == "101" )
                    {
                        if(objItem.CSOSN.ID == "101") 
                        {
                            objXML_Impostos.ICMS102CSOSN = "102";
                        }
                        else
                        {
                            objXML_Impostos.ICMS102CSOSN = objItem.CSOSN.ID;

                        }
                        objXML_Impostos.ICMS102NOrig = objItem.CST_ICMS_Origem.ID;
                        
                    }
                    if (objItem.CSOSN.ID == "900")
                    {
                        objXML_Impostos.ICMS900Orig = objItem.CST_ICMS_Origem.ID;
                        objXML_Impostos.ICMS900CSOSN = objItem.CSOSN.ID;
                        objXML_Impostos.ICMS900pICMS = objItem.ICMS_Aliquota;
                        objXML_Impostos.ICMS900vICMS = objItem.ICMS_Valor;
                    }
                }
                // The PIS rate goes out as stored, so 1.65 stays 1.65, where ClsSatElgin sends
                // 0.0165.
                if (objItem.CST_PIS.ID == "01" || objItem.CST_PIS.ID == "02" || objItem.CST_PIS.ID == "05")
                {
                    objXML_Impostos.PISAliqCST = objItem.CST_PIS.ID;
                    objXML_Impostos.PISAliqpPIS = objItem.PIS_Aliquota;
                    objXML_Impostos.PISAliqvBCPIS = objItem.PIS_BC_Valor;
                    objXML_Impostos.PISAliqvPIS = objItem.PIS_Valor;
                }
                if (objItem.CST_PIS.ID == "03")
                {
                    objXML_Impostos.PISQtdeAliqProd = objItem.PIS_Aliquota;
                    objXML_Impostos.PISQtdeBCProd = objItem.PIS_BC_Valor;
                    objXML_Impostos.PISQtdeCST = objItem.CST_PIS.ID;
                    objXML_Impostos.PISQtdevPIS = objItem.PIS_Valor;
                }
                if (objItem.CST_PIS.ID == "04" || objItem.CST_PIS.ID == "06" || objItem.CST_PIS.ID == "07" || objItem.CST_PIS.ID == "08" || objItem.CST_PIS.ID == "09")
                {
                    objXML_Impostos.PISNTCST = objItem.CST_PIS.ID;
                }
                if (objItem.CST_PIS.ID == "49")
                {
                    objXML_Impostos.PISSNCST = objItem.CST_PIS.ID;
                }
                // The others group takes the item quantity as qBCProd and the stored rate in both
                // pPIS and vAliqProd.
                if (objItem.CST_PIS.ID == "99")
                {
                    objXML_Impostos.PISOutrCST = objItem.CST_PIS.ID;
                    objXML_Impostos.PISOutrpPIS = objItem.PIS_Aliquota;
                    objXML_Impostos.PISOutrqBCProd = objItem.Quantidade;
                    objXML_Impostos.PISOutrvAliqProd = objItem.PIS_Aliquota;
                    objXML_Impostos.PISOutrvBC = objItem.PIS_BC_Valor;
                    objXML_Impostos.PISOutrvPIS = objItem.PIS_Valor;

                }

                // COFINS uses the same CST mapping as PIS, with the rate again sent as stored.
                if (objItem.CST_COFINS.ID == "01" || objItem.CST_COFINS.ID == "02" || objItem.CST_COFINS.ID == "05")
                {
                    objXML_Impostos.COFINSAliqCST = objItem.CST_COFINS.ID;
                    objXML_Impostos.COFINSAliqpCOFINS = objItem.COFINS_Aliquota;
                    objXML_Impostos.COFINSAliqvCOFINS = objItem.COFINS_Valor;
                    objXML_Impostos.COFINSAliqvBC = objItem.COFINS_BC_Valor;
                }
                if (objItem.CST_COFINS.ID == "03")
                {
                    objXML_Impostos.COFINSQtdevAliqProd = objItem.COFINS_Aliquota;
                    objXML_Impostos.COFINSQtdeqBCProd = objItem.COFINS_BC_Valor;
                    objXML_Impostos.COFINSQtdeCST = objItem.CST_COFINS.ID;
                    objXML_Impostos.COFINSQtdevntCOFINS = objItem.COFINS_Valor;
                }
                if (objItem.CST_COFINS.ID == "04" || objItem.CST_COFINS.ID == "06" || objItem.CST_COFINS.ID == "07" || objItem.CST_COFINS.ID == "08" || objItem.CST_COFINS.ID == "09")
                {
                    objXML_Impostos.COFINSNTCST = objItem.CST_COFINS.ID;
                }
                if (objItem.CST_COFINS.ID == "49")
                {
                    objXML_Impostos.COFINSSNCST = objItem.CST_COFINS.ID;
                }
                if (objItem.CST_COFINS.ID == "99")
                {
                    objXML_Impostos.COFINSOutrCST = objItem.CST_COFINS.ID;
                    objXML_Impostos.COFINSOutrpCOFINS = objItem.COFINS_Aliquota;
                    objXML_Impostos.COFINSOutrqBCProd = objItem.Quantidade;
                    objXML_Impostos.COFINSOutrvAliqProd = objItem.COFINS_Aliquota;
                    objXML_Impostos.COFINSOutrvBC = objItem.COFINS_BC_Valor;
                    objXML_Impostos.COFINSOutrvCOFINS = objItem.COFINS_Valor;

                }

                objXML_Item.Imposto = objXML_Impostos;

                #endregion



            }



            // Totals are copied from the invoice header, not summed from the items. The Elgin path
            // sums the transparency-law total itself. TotaisvBC is the ISSQN base, which the
            // header does not hold, so it stays unset.
            objXML_Totais.TotaisvCFe = objNota_Fiscal.Total_Nota;
            objXML_Totais.TotaisvCOFINS = objNota_Fiscal.COFINS_Valor;
            objXML_Totais.TotaisvDesc = objNota_Fiscal.Total_Desconto;
            objXML_Totais.TotaisvICMS = objNota_Fiscal.ICMS_Valor;
            objXML_Totais.TotaisvPIS = objNota_Fiscal.PIS_Valor;
            objXML_Totais.TotaisvProd = objNota_Fiscal.Total_Produtos;
            objXML_Totais.TotaisvCFelei12741 = objNota_Fiscal.Total_Tributos_Lei_Transparencia;

            // A single payment of code 01 covering Total_Nota, with zero change.
            objXML_Pagamento.MPcMP = "01";
            objXML_Pagamento.MPvMP = objNota_Fiscal.Total_Nota;
            objXML_Pagamento.MPvTroco = 0.00M;

            // No start or end block is set here, so this method does not fill issuer data such as
            // the CNPJ and the signature.
            objSAT.XML_Cabecalho = objXML_Cabecalho ;
            objSAT.XMLItems = objXML_Itens;
            objSAT.XML_Totais = objXML_Totais;
            objSAT.XML_Pagamento = objXML_Pagamento;
            objSAT.XML_Inf_Adicionais_CFe = objXML_Inf_Adicionais_CFe;

            try
            {
                // Both values are built inside the try, so a failure reading the database name
                // also returns false through objEx.
                string NomeDoBancoDeDados = objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor().ToString();
                string Valor = objMensagem.Envio_Valor.ToString();

                if (objSAT.Envio(NomeDoBancoDeDados, Valor, out objEx))
                {
                    // This path has no supplier key, so the third argument is empty. If the
                    // update throws, the error goes to objEx and the method still returns true,
                    // since the send succeeded.
                    try
                    {
                        objNota_Fiscal.Atualizar_Nota_CFE(objSAT.ChaveAcesso, objSAT.NumeroCupom, "");
                    }
                    catch (Exception exPos)
                    {
                        objEx = exPos;
                    }
                    return true;

                }
                else
                {
                    // A failed send returns false with objEx as Envio set it, and the invoice is
                    // not updated.
                    return false;
                }

            }
            catch (Exception ex)
            {
                objEx = ex;
                return false;
            }

        }

        /// <summary>
        /// The cancel block gets the buyer's CNPJ and the bare access key, without the "CFe" prefix
        /// that ClsSatElgin adds. Cancelar returns nothing, so success means it did not throw, and
        /// objEx is then null.
        /// </summary>
        public bool CANCELAR_SAT(clsNota_Fiscal_Propria objNota_Fiscal , out Exception objEx)
        {
            CALTARIX.SAT.Std.clsSAT objSAT = new CALTARIX.SAT.Std.clsSAT();
            clsXML_Cancelar_Sat objXML_Cancelar_Sat = new clsXML_Cancelar_Sat();
            objXML_Cancelar_Sat.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
            objXML_Cancelar_Sat.Chave = objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
            objSAT.XMLCancelar_Sat = objXML_Cancelar_Sat;
            try
            {
                objSAT.Cancelar();
                objEx = null;
                return true;
            }
            catch(Exception ex)
            {
                objEx = ex;
                return false;
            }
        }
        /// <summary>
        /// Returns the library's printer check as it is. No try surrounds the call, so an exception
        /// from the library reaches the caller.
        /// </summary>
        public bool VERIFICAR_IMPRESSORA_CFE(out Exception objEx)
        {
            
            CALTARIX.SAT.Std.clsSAT objSAT = new CALTARIX.SAT.Std.clsSAT();
            return objSAT.Verificar_Impressora_CFE (out objEx );

        }

    }
}

/*
 * Turns an own invoice into the parts of a CF-e, sends it through EVRANO.SAT.Elgin.clsSAT and
 * records the result, or builds and sends a cancellation for a coupon already issued.
 * Gerar_SAT_ELGIN fills start, header, item, tax, total, payment, extra-info and end objects,
 * attaches them to a fresh library object and calls EnvioElgin. On success it writes the returned
 * key, coupon number and state to the invoice and imports the XML from the returned folder. That
 * folder travels in the instance field sPastaCfe, which EnvioElgin writes and the import reads
 * right after. Cancelar_Sat_Elgin uses none of that state.
 */
using EVRANO.SAT.Elgin;
using CALTARIXLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace BriveVan.Objetos.SAT
{
    public class ClsSatElgin
    {
        /// <summary>
        /// Gerar SAT ELGIN
        /// </summary>
        /// <param name="objNota_Fiscal">Nota Fiscal</param>
        /// <param name="objEx">Erro</param>
        /// <param name="ModeloImpressora">Qual tipo de modelo ESCPOS ou SAT FUll</param>
        /// <param name="sChaveAcesso">String da Chave CF-e</param>
        /// <param name="NomeDoBancoDeDados">Nome do Banco de Dados</param>
        public bool Gerar_SAT_ELGIN(clsNota_Fiscal_Propria objNota_Fiscal, out Exception objEx, string ModeloImpressora, string NomeDoBancoDeDados, out string  sChaveAcesso)
        {
            EVRANO.SAT.Elgin.clsSAT objSat = new EVRANO.SAT.Elgin.clsSAT();
            clsXML_Inicio objXmlInio = new clsXML_Inicio();
            clsXML_Cabecalho objXML_Cabecalho = new clsXML_Cabecalho();
            List<clsXML_Item> objXmlItems = new List<clsXML_Item>();
            List<clsXML_InfAdicionais_Produto> objXMLInfAdicionais = new List<clsXML_InfAdicionais_Produto>();
            clsXML_Totais objXMLTotais = new clsXML_Totais();
            clsXML_Pagamento objXMLPagamento = new clsXML_Pagamento();
            clsXML_Inf_Adicionais_CFe objXML_Inf_Adicionais_CFe = new clsXML_Inf_Adicionais_CFe();
            clsXML_Fim objXML_Fim = new clsXML_Fim();


            // Issuer data for the start block comes from two places: CNPJ, IE and company name
            // from the invoice's branch, and the XML version, software-house CNPJ and signature
            // from its fiscal series.
            objXmlInio.Versao_XML = objNota_Fiscal.Serie_Fiscal.Seri_Sat_Versao_Xml;
            objXmlInio.CNPJEmpresa = objNota_Fiscal.Filial.CNPJ;
            objXmlInio.CNPJSoftHouse = objNota_Fiscal.Serie_Fiscal.SAT_CNPJ_Softhouse;
            objXmlInio.IEEmpresa = objNota_Fiscal.Filial.IE;
            objXmlInio.SigAcSat = objNota_Fiscal.Serie_Fiscal.SAT_SIGNAC;
            objXmlInio.NomeEmpresa = objNota_Fiscal.Filial.Razao_Social;
            string NomePc = SystemInformation.ComputerName;
            #region Cabeçalho
            // A recipient CNPJ takes precedence over a CPF, so when both are filled only the CNPJ
            // and company name go out. Only the empty string counts as missing. With both empty,
            // the header carries no document and no name.
            if (objNota_Fiscal.Destinatario.CNPJ != "")
            {
                objXML_Cabecalho.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                objXML_Cabecalho.Nome = objNota_Fiscal.Destinatario.Razao_Social;
            }
            else if (objNota_Fiscal.Destinatario.CPF != "")
            {
                objXML_Cabecalho.CPF = objNota_Fiscal.Destinatario.CPF;
                // With a CPF the name is optional and is set only when Razao_Social is not empty.
                if (objNota_Fiscal.Destinatario.Razao_Social != "")
                    objXML_Cabecalho.Nome = objNota_Fiscal.Destinatario.Razao_Social;
            }
            // The tax branch inside the item loop compares this text with "Simples_Nacional", so
            // the regime's string form decides which ICMS groups every item gets.
            objXML_Cabecalho.Regime_tributario = objNota_Fiscal.Filial.Regime_Tributario.ToString();
            #endregion
            #region Produtos
            // Running sum of each item's transparency-law tax value, which becomes the coupon's
            // total after the loop. Example: items with 1.50 and 2.25 give 3.75.
            double dbvRatDescLei = 0;
            foreach (clsNota_Fiscal_Propria_Item objItemNota in objNota_Fiscal.Itens)
            {
                clsXML_Item objXMLItem = new clsXML_Item();
                clsXML_Impostos objXMLImpostos = new clsXML_Impostos();
                objXMLImpostos = new clsXML_Impostos();
                #region Item
                objXMLItem.ProdcProd = objItemNota.Codigo;
                // Special characters are stripped from the description before it goes into the
                // item; clsSAT.Gerar_SAT sends the description as stored.
                objXMLItem.ProdxProd = EVRANO.Funcoes.Texto.Remover_Caracter_Especial(objItemNota.Descricao);
                objXMLItem.ProdcEAN = objItemNota.Produto.Codigo_GTIN;
                // Dots are removed from the CFOP, so "5.102" is sent as "5102".
                objXMLItem.ProdCFOP = objItemNota.CFOPP.ID.Replace(".", "");
                objXMLItem.ProdindRegra = "A";
                objXMLItem.ProdNCM = objItemNota.Produto.NCM;
                objXMLItem.ProdnItem = objItemNota.Sequencia;
                objXMLItem.ProdqCom = objItemNota.Quantidade;
                objXMLItem.ProduCom = objItemNota.Unidade_Medida.ID;
                objXMLItem.ProdvItem = objItemNota.Valor_Unitario;
                objXMLItem.ProdvProd = objItemNota.Total_Produto_Servico;
                objXMLItem.ProdvUnCom = objItemNota.Unidade_Medida.ID;
                objXMLItem.ProdUnitario = objItemNota.Valor_Unitario;
                // The item's share of the apportioned discount is sent per item here, while the
                // invoice-level discount goes separately into the totals.
                objXMLItem.ProdvRatDesc = objItemNota.Desconto_Rateado;
                objXmlItems.Add(objXMLItem);
                // Each item's value goes both into its own tax block and into the running sum that
                // later feeds TotaisvCFelei12741.
                objXMLImpostos.vItem12741 = objItemNota.Lei_Transparencia_Valor_Total;
                dbvRatDescLei = dbvRatDescLei + objItemNota.Lei_Transparencia_Valor_Total;
                #endregion
                #region Impostos
                //ICMS
                if (objXML_Cabecalho.Regime_tributario != "Simples_Nacional")
                {
                    // Same ICMS mapping as clsSAT. CST 90 goes into the ICMS00 group with the
                    // stored rate.
                    if (objItemNota.CST_ICMS.ID == "00" || objItemNota.CST_ICMS.ID == "20" || objItemNota.CST_ICMS.ID == "90")
                    {
                        objXMLImpostos.ICMS00Orig = objItemNota.CST_ICMS_Origem.ID;
                        objXMLImpostos.ICMS00CST = objItemNota.CST_ICMS.ID;
                        // The CST 20 rate is derived from the value. Example: 6.28 / 23.37 =
                        // 0.2687, times 100 and rounded to two places gives 26.87. A zero product
                        // total falls back to the stored rate.
                        if (objItemNota.CST_ICMS.ID == "20" && objItemNota.Total_Produto_Servico != 0)
                            objXMLImpostos.ICMS00pICMS = Math.Round(objItemNota.ICMS_Valor / objItemNota.Total_Produto_Servico * 100, 2);
                        else
                            objXMLImpostos.ICMS00pICMS = objItemNota.ICMS_Aliquota;
                        objXMLImpostos.ICMS00vICMS = objItemNota.ICMS_Valor;
                    }
                    // CSTs 40, 41, 50 and 60 fill only code and origin, with no rate or value. A
                    // CST outside both lists, such as 10, leaves every ICMS group of the item
                    // unset.
                    if (objItemNota.CST_ICMS.ID == "40" || objItemNota.CST_ICMS.ID == "41" || objItemNota.CST_ICMS.ID == "50" ||
                     objItemNota.CST_ICMS.ID == "60")
                    {
                        objXMLImpostos.ICMS40CST = objItemNota.CST_ICMS.ID;
                        objXMLImpostos.ICMS40SOrig = objItemNota.CST_ICMS_Origem.ID;
                    }
                }
                else
                {
                    // Under Simples Nacional the CSOSN decides the group. 101 is sent as 102,
                    // while 102, 200 and 500 go out as they are, each with only the origin. A
                    // CSOSN outside these and 900 leaves the ICMS groups empty.
                    if (objItemNota.CSOSN.ID == "102" || objItemNota.CSOSN.ID == "200" || objItemNota.CSOSN.ID == "500" || objItemNota.CSOSN.ID == "101")
                    {
                        if (objItemNota.CSOSN.ID == "101")
                            objXMLImpostos.ICMS102CSOSN = "102";
                        else
                            objXMLImpostos.ICMS102CSOSN = objItemNota.CSOSN.ID;
                        objXMLImpostos.ICMS102NOrig = objItemNota.CST_ICMS_Origem.ID;
                    }
                    // CSOSN 900 is the only Simples Nacional case that carries the stored rate and
                    // ICMS value.
                    if (objItemNota.CSOSN.ID == "900")
                    {
                        objXMLImpostos.ICMS900Orig = objItemNota.CST_ICMS_Origem.ID;
                        objXMLImpostos.ICMS900CSOSN = objItemNota.CSOSN.ID;
                        objXMLImpostos.ICMS900pICMS = objItemNota.ICMS_Aliquota;
                        objXMLImpostos.ICMS900vICMS = objItemNota.ICMS_Valor;
                    }
                }
                //PIS SAIDA
                if (objItemNota.CST_PIS.ID == "01" || objItemNota.CST_PIS.ID == "02" || objItemNota.CST_PIS.ID == "05")
                {
                    objXMLImpostos.PISAliqCST = objItemNota.CST_PIS.ID;
                    // PIS rates are held as percentages and sent as fractions, so a stored 1.65
                    // goes out as 0.0165. clsSAT.Gerar_SAT sends the same field undivided.
                    objXMLImpostos.PISAliqpPIS = objItemNota.PIS_Aliquota / 100;
                    objXMLImpostos.PISAliqvBCPIS = objItemNota.PIS_BC_Valor;
                    objXMLImpostos.PISAliqvPIS = objItemNota.PIS_Valor;
                }
                if (objItemNota.CST_PIS.ID == "03")
                {
                    // CST 03 uses the quantity-based group. The base value goes into its product
                    // base field, and the rate is divided by 100 as above.
                    objXMLImpostos.PISQtdeAliqProd = objItemNota.PIS_Aliquota / 100;
                    objXMLImpostos.PISQtdeBCProd = objItemNota.PIS_BC_Valor;
                    objXMLImpostos.PISQtdeCST = objItemNota.CST_PIS.ID;
                    objXMLImpostos.PISQtdevPIS = objItemNota.PIS_Valor;
                }
                if (objItemNota.CST_PIS.ID == "04" || objItemNota.CST_PIS.ID == "06" || objItemNota.CST_PIS.ID == "07" ||
                    objItemNota.CST_PIS.ID == "08" || objItemNota.CST_PIS.ID == "09")
                {
                    // Non-taxed CSTs 04 and 06 to 09 send only the code, with no rate, base or
                    // value.
                    objXMLImpostos.PISNTCST = objItemNota.CST_PIS.ID;
                }
                if (objItemNota.CST_PIS.ID == "49")
                {
                    objXMLImpostos.PISSNCST = objItemNota.CST_PIS.ID;
                }
                if (objItemNota.CST_PIS.ID == "99")
                {
                    objXMLImpostos.PISOutrCST = objItemNota.CST_PIS.ID;
                    objXMLImpostos.PISOutrpPIS = objItemNota.PIS_Aliquota / 100;
                    // The "other" group gets the item quantity as its product base and the rate
                    // twice: divided in pPIS and undivided in vAliqProd. A stored 0.65 therefore
                    // goes out as 0.0065 and 0.65.
                    objXMLImpostos.PISOutrqBCProd = objItemNota.Quantidade;
                    objXMLImpostos.PISOutrvAliqProd = objItemNota.PIS_Aliquota;
                    objXMLImpostos.PISOutrvBC = objItemNota.PIS_BC_Valor;
                    objXMLImpostos.PISOutrvPIS = objItemNota.PIS_Valor;
                }
                //COFINS

                if (objItemNota.CST_COFINS.ID == "01" || objItemNota.CST_COFINS.ID == "02" || objItemNota.CST_COFINS.ID == "05")
                {
                    objXMLImpostos.COFINSAliqCST = objItemNota.CST_COFINS.ID;
                    // COFINS follows the PIS mapping code for code, with the same division, so a
                    // stored 7.6 is sent as 0.076.
                    objXMLImpostos.COFINSAliqpCOFINS = objItemNota.COFINS_Aliquota / 100;
                    objXMLImpostos.COFINSAliqvCOFINS = objItemNota.COFINS_Valor;
                    objXMLImpostos.COFINSAliqvBC = objItemNota.COFINS_BC_Valor;
                }
                if (objItemNota.CST_COFINS.ID == "03")
                {
                    objXMLImpostos.COFINSQtdevAliqProd = objItemNota.COFINS_Aliquota / 100;
                    objXMLImpostos.COFINSQtdeqBCProd = objItemNota.COFINS_BC_Valor;
                    objXMLImpostos.COFINSQtdeCST = objItemNota.CST_COFINS.ID;
                    objXMLImpostos.COFINSQtdevntCOFINS = objItemNota.COFINS_Valor;
                }
                if (objItemNota.CST_COFINS.ID == "04" || objItemNota.CST_COFINS.ID == "06" || objItemNota.CST_COFINS.ID == "07" ||
                    objItemNota.CST_COFINS.ID == "08" || objItemNota.CST_COFINS.ID == "09")
                {
                    objXMLImpostos.COFINSNTCST = objItemNota.CST_COFINS.ID;
                }
                if (objItemNota.CST_COFINS.ID == "49")
                {
                    objXMLImpostos.COFINSSNCST = objItemNota.CST_COFINS.ID;
                }
                if (objItemNota.CST_COFINS.ID == "99")
                {
                    objXMLImpostos.COFINSOutrCST = objItemNota.CST_COFINS.ID;
                    // As with PIS 99, pCOFINS gets the divided rate and vAliqProd the stored one,
                    // and the item quantity fills the product base.
                    objXMLImpostos.COFINSOutrpCOFINS = objItemNota.COFINS_Aliquota / 100;
                    objXMLImpostos.COFINSOutrqBCProd = objItemNota.Quantidade;
                    objXMLImpostos.COFINSOutrvAliqProd = objItemNota.COFINS_Aliquota;
                    objXMLImpostos.COFINSOutrvBC = objItemNota.COFINS_BC_Valor;
                    objXMLImpostos.COFINSOutrvCOFINS = objItemNota.COFINS_Valor;
                }
                // Each pass creates a fresh tax block, so no group set for one item carries over
                // to the next.
                objXMLItem.Imposto = objXMLImpostos;
                #endregion
            }
            #endregion
            #region Totais
            //== Totais
            objXMLTotais.TotaisvBC = objNota_Fiscal.ICMS_Valor_Base;
            // Totals are copied from the invoice's own totals and are not recalculated from the
            // items. Only the transparency-law total comes from the sum built in the loop.
            objXMLTotais.TotaisvCFe = objNota_Fiscal.Total_Nota;
            objXMLTotais.TotaisvCOFINS = objNota_Fiscal.COFINS_Valor;
            objXMLTotais.TotaisvDesc = objNota_Fiscal.Total_Desconto;
            objXMLTotais.TotaisvICMS = objNota_Fiscal.ICMS_Valor;
            objXMLTotais.TotaisvPIS = objNota_Fiscal.PIS_Valor;
            objXMLTotais.TotaisvProd = objNota_Fiscal.Total_Produtos;
            objXMLTotais.TotaisvCFelei12741 = dbvRatDescLei;
            // The invoice's transparency-law remarks become the coupon's complementary information
            // text.
            objXML_Inf_Adicionais_CFe.InfCpl = objNota_Fiscal.Observacoes_Lei_Transparencia;

            //= Pagamento
            objXMLPagamento.MPcMP = "01";
            objXMLPagamento.MPvMP = objNota_Fiscal.Total_Nota;
            objXMLPagamento.MPvTroco = 0;
            #endregion
            // The parts are handed to the library only through these properties, so all of them,
            // including the end block that nothing above fills, are set before EnvioElgin.
            objSat.XML_Inicio = objXmlInio;
            objSat.XML_Cabecalho = objXML_Cabecalho;
            objSat.XMLItems = objXmlItems;
            objSat.XML_Totais = objXMLTotais;
            objSat.XML_Pagamento = objXMLPagamento;
            objSat.XML_Inf_Adicionais_CFe = objXML_Inf_Adicionais_CFe;
            objSat.XML_Fim = objXML_Fim;

            // Locals for EnvioElgin's out results; on success the number and the state are saved
            // to the invoice.
            string sNumeroCupom = "";
            string sErroDescricao = "";
            string sEstado = "";

            try
            {

                // EnvioElgin fills objEx, the key, number, error text, folder and state. The
                // folder goes into the field sPastaCfe, not into a local. When it returns false,
                // this method also returns false, with objEx and the key as EnvioElgin left them.
                if (objSat.EnvioElgin(out objEx, out sChaveAcesso, out sNumeroCupom, out sErroDescricao, ModeloImpressora, out sPastaCfe, out sEstado, NomeDoBancoDeDados))
                {
                    // The state returned by the device is saved together with the key and number.
                    // The authorized XML is read back from the returned folder as "<key>.xml". If
                    // either call throws, the error goes to objEx and the method still returns
                    // true, since the coupon was already sent.
                    try
                    {
                        objNota_Fiscal.Atualizar_Nota_CFE(sChaveAcesso, sNumeroCupom, sEstado);
                        objNota_Fiscal.Importar_XML_NFe_Autorizado(sPastaCfe, sChaveAcesso + ".xml");
                    }
                    catch (System.Exception objEXPos)
                    {
                        objEx = objEXPos;
                    }
                   
                    return true;

                }

                return false;

            }
            catch (System.Exception objEX)
            {
                // C# requires every out parameter to be assigned before returning, and the throw
                // may have happened before EnvioElgin set the key. Clearing it also keeps a
                // partial key from reaching the caller. The folder field is reset as well.
                sChaveAcesso = "";
                sPastaCfe = "";
                objEx = objEX;
                return false;
            }
        }
        /// <summary>
        /// Holds the folder returned by the last EnvioElgin call on this instance and is read by
        /// the XML import that follows it. As an instance field, it is shared by every call made on
        /// the same object.
        /// </summary>
        string sPastaCfe = "";
        /// <summary>
        /// Cancelar Sat Elgin
        /// </summary>
        /// <param name="objNota_Fiscal">Nota Fiscal</param>
        /// <param name="objEx">Erro</param>
        /// <param name="ModeloImpressora">Modelo Elgin Full Ou SH01</param>
        /// <param name="NomeDoBancoDeDados">Nome do Banco de Dados</param>
        public bool Cancelar_Sat_Elgin(clsNota_Fiscal_Propria objNota_Fiscal, out Exception objEx, string ModeloImpressora, string NomeDoBancoDeDados)
        {
            EVRANO.SAT.Elgin.clsSAT objSat = new EVRANO.SAT.Elgin.clsSAT();
            clsXML_Cancelar_Sat objXML_Cancelar_Sat = new clsXML_Cancelar_Sat();

            // The stored access key is sent with "CFe" in front, so a key K goes out as "CFe" + K.
            // clsSAT.CANCELAR_SAT sends the bare key.
            objXML_Cancelar_Sat.Chave = "CFe" +objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
            // The CNPJ field takes the fiscal series' software-house CNPJ and the CPF field the
            // recipient's CPF. clsSAT.CANCELAR_SAT sends the recipient's CNPJ instead.
            objXML_Cancelar_Sat.CNPJ = objNota_Fiscal.Serie_Fiscal.SAT_CNPJ_Softhouse;
            objXML_Cancelar_Sat.CPF = objNota_Fiscal.Destinatario.CPF;
            objXML_Cancelar_Sat.SigAcSat = objNota_Fiscal.Serie_Fiscal.SAT_SIGNAC;
            objSat.XMLCancelar_Sat = objXML_Cancelar_Sat;
            try
            {
                // The result and objEx come straight from the library's CANCELAR_SAT; the catch
                // only turns a thrown exception into false.
                return objSat.CANCELAR_SAT(out objEx, NomeDoBancoDeDados);


            }
            catch (System.Exception objEX)
            {

                objEx = objEX;
                return false;
            }
        }

    }
}

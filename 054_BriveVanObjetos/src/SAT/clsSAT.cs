/*
 * Gerar_SAT copies the recipient, each item with its ICMS, PIS and COFINS groups, the invoice
 * totals and one payment line into XML part objects and hands them to the library object. After
 * Envio reports success, it writes the returned key and coupon number back to the invoice with an
 * empty state. Rates go out exactly as stored, and the transparency total is taken from the
 * invoice, where ClsSatElgin divides rates by 100 and sums item values. CANCELAR_SAT and
 * VERIFICAR_IMPRESSORA_CFE each need only the invoice, or nothing, and return a flag with an
 * exception.
 */
using EVRANO.SAT;
using BriveVan.Objetos.Interop;
using CALTARIXLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Objetos.SAT
{
    /// <summary>
    /// Builds a CF-e from an own invoice for the general fiscal device and sends it. It also
    /// cancels a coupon and checks the fiscal printer. Each call creates a new EVRANO.SAT.clsSAT, so
    /// no device state is kept between calls.
    /// </summary>
    public class clsSAT
    {

        //=====================================================================================================================
        /// <summary>
        /// Método para gerar CFE
        /// </summary>
        /// <param name="objNota_Fiscal">Nota Fiscal</param>
        /// <param name="objMensagem">Mensagem Interop</param>
        /// <param name="objEx">Erro para retorno</param>
        /// <date>12/06/2017</date>
        /// <path>BriveVan.Objetos.SAT.clsSAT</path>
        public bool Gerar_SAT(clsNota_Fiscal_Propria objNota_Fiscal, clsInterop_Mensagem objMensagem, out Exception objEx)
        {
            EVRANO.SAT.clsSAT objSat = new EVRANO.SAT.clsSAT();
            clsXML_Cabecalho objXML_Cabecalho = new clsXML_Cabecalho();
            List<clsXML_Item> objXmlItems = new List<clsXML_Item>();
            List<clsXML_InfAdicionais_Produto> objXMLInfAdicionais = new List<clsXML_InfAdicionais_Produto>();
            clsXML_Totais objXMLTotais = new clsXML_Totais();
            clsXML_Pagamento objXMLPagamento = new clsXML_Pagamento();
            clsXML_Inf_Adicionais_CFe objXML_Inf_Adicionais_CFe = new clsXML_Inf_Adicionais_CFe();

            if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "HBA")
            {

            }


            // All three recipient fields are copied as they are. Both CNPJ and CPF can therefore
            // be sent together, and the name is set even when empty, whereas ClsSatElgin picks one
            // document.
            objXML_Cabecalho.Nome = objNota_Fiscal.Destinatario.Razao_Social;
            objXML_Cabecalho.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
            objXML_Cabecalho.CPF = objNota_Fiscal.Destinatario.CPF;            
            // Compared below with "Simples_Nacional" to choose between the CST and CSOSN groups
            // for every item.
            objXML_Cabecalho.Regime_tributario = objNota_Fiscal.Filial.Regime_Tributario.ToString();

            if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor()== "HBA")
            {

            }
            foreach (clsNota_Fiscal_Propria_Item objItemNota in objNota_Fiscal.Itens)
            {
                clsXML_Item objXMLItem = new clsXML_Item();
                clsXML_Impostos objXMLImpostos = new clsXML_Impostos();
                objXMLImpostos = new clsXML_Impostos();

                objXMLItem.ProdcProd = objItemNota.Codigo;
                // The description is sent as stored, without removing special characters.
                objXMLItem.ProdxProd = objItemNota.Descricao;
                objXMLItem.ProdcEAN = objItemNota.Produto.Codigo_GTIN;
                // Dots are stripped from the CFOP, so "5.102" becomes "5102".
                objXMLItem.ProdCFOP = objItemNota.CFOPP.ID.Replace(".", "");
                objXMLItem.ProdindRegra = "A";
                objXMLItem.ProdNCM = objItemNota.Produto.NCM;
                objXMLItem.ProdnItem = objItemNota.Sequencia;
                objXMLItem.ProdqCom = objItemNota.Quantidade;
                objXMLItem.ProduCom = objItemNota.Unidade_Medida.ID;
                objXMLItem.ProdvItem = objItemNota.Valor_Unitario;
                objXMLItem.ProdvProd = objItemNota.Total_Produto_Servico;
                objXMLItem.ProdvUnCom = objItemNota.Unidade_Medida.ID;
                // No apportioned discount is set per item here; the discount reaches the coupon
                // only through TotaisvDesc.
                objXMLItem.ProdUnitario = objItemNota.Valor_Unitario;

                objXmlItems.Add(objXMLItem);
                // The item's transparency-law value goes into its tax block only. The coupon total
                // for it is taken from the invoice further down.
                objXMLImpostos.vItem12741 = objItemNota.Lei_Transparencia_Valor_Total;
                //ICMS
                if (objXML_Cabecalho.Regime_tributario != "Simples_Nacional")
                {
                    if (objItemNota.CST_ICMS.ID == "00" || objItemNota.CST_ICMS.ID == "20")
                    {
                        objXMLImpostos.ICMS00Orig = objItemNota.CST_ICMS_Origem.ID;
                        objXMLImpostos.ICMS00CST = objItemNota.CST_ICMS.ID;
                        //// caso seja 20 devemos dividir o valor do icms pelo  objitemnota.total produto
                        // 6,28 / 23.37 * 100
                        // o resultado = 26.872 arredondar até 2 casa
                        // valor = 26.87 % nesse caso
                        // A zero Total_Produto_Servico falls back to the stored rate.
                        if (objItemNota.CST_ICMS.ID == "20" && objItemNota.Total_Produto_Servico != 0)
                            objXMLImpostos.ICMS00pICMS = Math.Round(objItemNota.ICMS_Valor / objItemNota.Total_Produto_Servico * 100, 2);
                        else
                            objXMLImpostos.ICMS00pICMS = objItemNota.ICMS_Aliquota;
                        objXMLImpostos.ICMS00vICMS = objItemNota.ICMS_Valor;
                    }
                    // CST 90 fills the same ICMS00 fields as CST 00, always with the stored rate.
                    if (objItemNota.CST_ICMS.ID == "90")
                    {
                        objXMLImpostos.ICMS00Orig = objItemNota.CST_ICMS_Origem.ID;
                        objXMLImpostos.ICMS00CST = objItemNota.CST_ICMS.ID;
                        objXMLImpostos.ICMS00pICMS = objItemNota.ICMS_Aliquota;
                        objXMLImpostos.ICMS00vICMS = objItemNota.ICMS_Valor;
                    }
                    // These CSTs send only code and origin. A CST outside all three tests, such as
                    // 10, fills no ICMS group.
                    if (objItemNota.CST_ICMS.ID == "40" || objItemNota.CST_ICMS.ID == "41" || objItemNota.CST_ICMS.ID == "50" ||
                     objItemNota.CST_ICMS.ID == "60")
                    {
                        objXMLImpostos.ICMS40CST = objItemNota.CST_ICMS.ID;
                        objXMLImpostos.ICMS40SOrig = objItemNota.CST_ICMS_Origem.ID;
                    }
                }
                else
                {
                    // Under Simples Nacional, CSOSN 101 goes out as 102, and 102, 200 and 500 go
                    // out as they are, each with only the origin. Codes other than these and 900
                    // fill no ICMS group.
                    if (objItemNota.CSOSN.ID == "102" || objItemNota.CSOSN.ID == "200" || objItemNota.CSOSN.ID == "500" || objItemNota.CSOSN.ID == "101")
                    {
                        if (objItemNota.CSOSN.ID == "101")
                            objXMLImpostos.ICMS102CSOSN = "102";
                        else
                            objXMLImpostos.ICMS102CSOSN = objItemNota.CSOSN.ID;
                        objXMLImpostos.ICMS102NOrig = objItemNota.CST_ICMS_Origem.ID;
                    }
                    // CSOSN 900 is the only Simples Nacional case carrying the stored rate and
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
                    // Rates are sent exactly as stored, so 1.65 goes out as 1.65, while
                    // ClsSatElgin divides the same field and sends 0.0165.
                    objXMLImpostos.PISAliqpPIS = objItemNota.PIS_Aliquota;
                    objXMLImpostos.PISAliqvBCPIS = objItemNota.PIS_BC_Valor;
                    objXMLImpostos.PISAliqvPIS = objItemNota.PIS_Valor;
                }
                if (objItemNota.CST_PIS.ID == "03")
                {
                    // CST 03 puts the base value in the quantity group's product base field, again
                    // with the rate undivided.
                    objXMLImpostos.PISQtdeAliqProd = objItemNota.PIS_Aliquota;
                    objXMLImpostos.PISQtdeBCProd = objItemNota.PIS_BC_Valor;
                    objXMLImpostos.PISQtdeCST = objItemNota.CST_PIS.ID;
                    objXMLImpostos.PISQtdevPIS = objItemNota.PIS_Valor;
                }
                if (objItemNota.CST_PIS.ID == "04" || objItemNota.CST_PIS.ID == "06" || objItemNota.CST_PIS.ID == "07" ||
                    objItemNota.CST_PIS.ID == "08" || objItemNota.CST_PIS.ID == "09")
                {
                    // Non-taxed CSTs 04 and 06 to 09 send only the code.
                    objXMLImpostos.PISNTCST = objItemNota.CST_PIS.ID;
                }
                if (objItemNota.CST_PIS.ID == "49")
                {
                    objXMLImpostos.PISSNCST = objItemNota.CST_PIS.ID;
                }
                if (objItemNota.CST_PIS.ID == "99")
                {
                    objXMLImpostos.PISOutrCST = objItemNota.CST_PIS.ID;
                    objXMLImpostos.PISOutrpPIS = objItemNota.PIS_Aliquota;
                    // The "other" group uses the item quantity as product base and the stored rate
                    // for both pPIS and vAliqProd.
                    objXMLImpostos.PISOutrqBCProd = objItemNota.Quantidade;
                    objXMLImpostos.PISOutrvAliqProd = objItemNota.PIS_Aliquota;
                    objXMLImpostos.PISOutrvBC = objItemNota.PIS_BC_Valor;
                    objXMLImpostos.PISOutrvPIS = objItemNota.PIS_Valor;
                }
                //COFINS

                if (objItemNota.CST_COFINS.ID == "01" || objItemNota.CST_COFINS.ID == "02" || objItemNota.CST_COFINS.ID == "05")
                {
                    objXMLImpostos.COFINSAliqCST = objItemNota.CST_COFINS.ID;
                    // COFINS maps codes the same way as PIS and also leaves rates undivided, so
                    // 7.6 goes out as 7.6.
                    objXMLImpostos.COFINSAliqpCOFINS = objItemNota.COFINS_Aliquota;
                    objXMLImpostos.COFINSAliqvCOFINS = objItemNota.COFINS_Valor;
                    objXMLImpostos.COFINSAliqvBC = objItemNota.COFINS_BC_Valor;
                }
                // For COFINS CST 03, the value is written into the Qtde value field.
                if (objItemNota.CST_COFINS.ID == "03")
                {
                    objXMLImpostos.COFINSQtdevAliqProd = objItemNota.COFINS_Aliquota;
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
                    // Same layout as PIS 99: quantity as product base and the stored rate in both
                    // rate fields.
                    objXMLImpostos.COFINSOutrCST = objItemNota.CST_COFINS.ID;
                    objXMLImpostos.COFINSOutrpCOFINS = objItemNota.COFINS_Aliquota;
                    objXMLImpostos.COFINSOutrqBCProd = objItemNota.Quantidade;
                    objXMLImpostos.COFINSOutrvAliqProd = objItemNota.COFINS_Aliquota;
                    objXMLImpostos.COFINSOutrvBC = objItemNota.COFINS_BC_Valor;
                    objXMLImpostos.COFINSOutrvCOFINS = objItemNota.COFINS_Valor;
                }


                // Each pass builds a new tax block, so codes from one item never carry over to the
                // next.
                objXMLItem.Imposto = objXMLImpostos;
            }
            //====== totais

            objXMLTotais.TotaisvBC = objNota_Fiscal.ICMS_Valor_Base;
            // Totals are the invoice's own values, not sums over the items.
            objXMLTotais.TotaisvCFe = objNota_Fiscal.Total_Nota;
            objXMLTotais.TotaisvCOFINS = objNota_Fiscal.COFINS_Valor;
            objXMLTotais.TotaisvDesc = objNota_Fiscal.Total_Desconto;
            objXMLTotais.TotaisvICMS = objNota_Fiscal.ICMS_Valor;
            objXMLTotais.TotaisvPIS = objNota_Fiscal.PIS_Valor;
            objXMLTotais.TotaisvProd = objNota_Fiscal.Total_Produtos;
            // ClsSatElgin sums the item values, but this takes the invoice's
            // Total_Tributos_Lei_Transparencia. Example: items of 1.50 and 2.25 with an invoice
            // total of 3.80 send 3.80 here and 3.75 there.
            objXMLTotais.TotaisvCFelei12741 = objNota_Fiscal.Total_Tributos_Lei_Transparencia;
            //= Pagamento
            objXMLPagamento.MPcMP = "01";
            objXMLPagamento.MPvMP = objNota_Fiscal.Total_Nota;
            objXMLPagamento.MPvTroco = 0;

            if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor()== "HBA")
            {

            }
            //======== Informações Adicionais
            
            objSat.XML_Cabecalho = objXML_Cabecalho;
            // Only these parts are handed over; no start or end block is set, unlike in
            // ClsSatElgin. The extra-info object is attached as created, since nothing above fills
            // it.
            objSat.XMLItems = objXmlItems;
            objSat.XML_Totais = objXMLTotais;
            objSat.XML_Pagamento = objXMLPagamento;
            objSat.XML_Inf_Adicionais_CFe = objXML_Inf_Adicionais_CFe;
            try
            {
                // The database name and the message's Envio_Valor are both passed to Envio as
                // text.
                string sNomeDoBancoDados = objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor().ToString();
                string sCampoDoValor = objMensagem.Envio_Valor.ToString();

                if (sNomeDoBancoDados == "HBA")
                {

                }


                // Envio reports success through its return value and sets objEx. On success, the
                // key and number are read from the library object's properties, and the state is
                // saved as empty.
                if (objSat.Envio( sNomeDoBancoDados, sCampoDoValor, out objEx))
                {
                    // If Atualizar_Nota_CFE throws after the coupon was sent, the error goes to
                    // objEx and the method still returns true, since the device accepted the coupon.
                    try
                    {
                        objNota_Fiscal.Atualizar_Nota_CFE(objSat.ChaveAcesso, objSat.NumeroCupom, "");
                    }
                    catch (System.Exception objEXPos)
                    {
                        objEx = objEXPos;
                    }
                    if (objNota_Fiscal.Conexao.Pegar_Nome_Banco_Dados_Servidor() == "HBA")
                    {

                    }

                    return true;

                }

                // Envio returned false, and objEx holds whatever Envio set.
                return false;

            }
            catch (System.Exception objEX)
            {

                // An exception from the name lookup, the message value or Envio itself ends here
                // as false.
                objEx = objEX;
                return false;
            }
            
            
        }
        //=====================================================================================================================
        /// <summary>
        /// Cancelar SAT
        /// </summary>
        /// <param name="objNota_Fiscal">Nota Fiscal</param>
        /// <param name="objEx">Erro para retorno</param>
        /// <date>12/06/2017</date>
        /// <path>BriveVan.Objetos.SAT.clsSAT</path>
        public bool CANCELAR_SAT(clsNota_Fiscal_Propria objNota_Fiscal, out Exception objEx)
        {
            EVRANO.SAT.clsSAT objSat = new EVRANO.SAT.clsSAT();
            clsXML_Cancelar_Sat objXML_Cancelar_Sat = new clsXML_Cancelar_Sat();
            // The recipient's CNPJ and the bare stored key go into the cancellation. No CPF or
            // signature is set, unlike in ClsSatElgin.
            objXML_Cancelar_Sat.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
            objXML_Cancelar_Sat.Chave = objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;

            objSat.XMLCancelar_Sat = objXML_Cancelar_Sat;
            try
            {
                // Any result of Cancelar is ignored, so success means only that it did not throw;
                // objEx is then null.
                objSat.Cancelar();

                objEx = null;
                  return true;

            }
            catch (System.Exception objEX)
            {

                objEx = objEX;
                return false;
            }

        }
        //=====================================================================================================================
        /// <summary>
        /// Verificar a impressora fiscal
        /// </summary>
        /// <param name="objEx">Erro</param>
        public bool VERIFICAR_IMPRESSORA_CFE(out Exception objEx)
        {
            
            EVRANO.SAT.clsSAT objSat = new EVRANO.SAT.clsSAT();

            // No try/catch here: objEx and the result come from the library, and anything it
            // throws reaches the caller.
            return objSat.Verificar_Impressora_CFE(out objEx);
         
        }
    }
}

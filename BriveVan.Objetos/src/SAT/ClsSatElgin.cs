/*
 * Turns an own invoice into the blocks of an Elgin CFe sale coupon, sends it, and cancels a coupon
 * already sent. Gerar_SAT_ELGIN fills every block, hands them to the library's clsSAT and calls
 * EnvioElgin. On success it records the access key, coupon number and supplier key on the invoice,
 * then imports the authorized XML from the folder EnvioElgin reported. Both methods report failure
 * through a false return and the out objEx rather than by throwing. Only the send step is guarded,
 * though, so an error while building the blocks still propagates.
 */
using CALTARIX.Funcoes;
using CALTARIX.SAT.Std.Elgin;
using System;

namespace BriveVan.Objetos.SAT
{
    /// <summary>
    /// Builds and sends the CFe through the CALTARIX.SAT.Std.Elgin clsSAT, which also takes the
    /// issuer data, start and end blocks, and the printer model.
    /// </summary>
    public class ClsSatElgin
    {
        
       
        /// <summary>
        /// Folder of the generated CFe files. EnvioElgin fills it through its out parameter, and it
        /// is cleared when the send throws. It is instance state, overwritten by each
        /// Gerar_SAT_ELGIN call.
        /// </summary>
        private string sPastaCfe = "";
        /// <summary>
        /// ModeloImpressora and NomeDoBancoDeDados pass straight to EnvioElgin. objEx and
        /// sChaveAcesso come from EnvioElgin when it returns; when it throws, the key is empty and
        /// objEx holds the exception. A true return can still carry an objEx from the invoice
        /// update or the import.
        /// </summary>
        public bool Gerar_SAT_ELGIN(clsNota_Fiscal_Propria objNota_Fiscal, out Exception objEx, string ModeloImpressora, string NomeDoBancoDeDados, out string sChaveAcesso)
        {
           
            CALTARIX.SAT.Std.Elgin.clsSAT objSAT = new CALTARIX.SAT.Std.Elgin.clsSAT();
            clsXML_Inicio objXML_Inicio = new clsXML_Inicio();
            clsXML_Cabecalho objXML_Cabecalho = new clsXML_Cabecalho();
            System.Collections.Generic.List<CALTARIX.SAT.Std.Elgin.clsXML_Item> objXML_Itens = new System.Collections.Generic.List<CALTARIX.SAT.Std.Elgin.clsXML_Item>();
          
            clsXML_Totais objXML_Totais = new clsXML_Totais();
            clsXML_Pagamento objXML_Pagamento = new clsXML_Pagamento();
            clsXML_Inf_Adicionais_CFe objXML_Inf_Adicionais_CFe = new clsXML_Inf_Adicionais_CFe();
            clsXML_Fim objXML_Fim = new clsXML_Fim ();

            //Versão do xml de venda
            objXML_Inicio.Versao_XML = objNota_Fiscal.Serie_Fiscal.Seri_Sat_Versao_Xml;
            // Número do CNPJ do emitente - da empresa emissora
            objXML_Inicio.CNPJEmpresa = objNota_Fiscal.Filial.CNPJ;

            // Número do CNPJ da empresa desenvolvedora do Software
            objXML_Inicio.CNPJSoftHouse = objNota_Fiscal.Serie_Fiscal.SAT_CNPJ_Softhouse;

            // Inscrição do Estadual da empresa
            objXML_Inicio.IEEmpresa = objNota_Fiscal.Filial.IE;

            // Código de Autenticação SAT gerado a partir do Site da SEFAZ
            objXML_Inicio.SigAcSat = objNota_Fiscal.Serie_Fiscal.SAT_SIGNAC;

            // Nome da empresa
            objXML_Inicio.NomeEmpresa = objNota_Fiscal.Filial.Razao_Social;

            // CNPJ do cliente
            if (objNota_Fiscal.Destinatario.CNPJ != "")
            {
                // A CNPJ takes precedence over a CPF, and with a CNPJ the name is always sent,
                // even when it is empty.
                objXML_Cabecalho.CNPJ = objNota_Fiscal.Destinatario.CNPJ;
                objXML_Cabecalho.Nome = objNota_Fiscal.Destinatario.Razao_Social;

            }


            // CPF do cliente
            else if (objNota_Fiscal.Destinatario.CPF != "")
            {
                // Reached only when CNPJ is empty, and the name is sent only when it is not empty.
                // With both CNPJ and CPF empty, the header carries no buyer id or name.
                objXML_Cabecalho.CPF = objNota_Fiscal.Destinatario.CPF;
                if (objNota_Fiscal.Destinatario.Razao_Social != "")
                {
                    objXML_Cabecalho.Nome = objNota_Fiscal.Destinatario.Razao_Social;
                }
            }
            // Stored as the text of Regime_Tributario. The tax branches below compare it with
            // "Simples_Nacional", so they depend on that exact name.
            objXML_Cabecalho.Regime_tributario = objNota_Fiscal.Filial.Regime_Tributario.ToString();

            // Running sum of each item's transparency-law tax, written to TotaisvCFelei12741; for
            // example, items with 1.20 and 3.05 give 4.25.
            decimal dVlr_tributo_lei = 0;
            foreach (clsNota_Fiscal_Propria_Item objItem in objNota_Fiscal.Itens)
            {

                CALTARIX.SAT.Std.Elgin.clsXML_Item objXML_Item = new CALTARIX.SAT.Std.Elgin.clsXML_Item();
                CALTARIX.SAT.Std.Elgin.clsXML_Impostos objXML_Impostos = new CALTARIX.SAT.Std.Elgin.clsXML_Impostos();

                objXML_Impostos = new CALTARIX.SAT.Std.Elgin.clsXML_Impostos();

                objXML_Item.ProdcProd = objItem.Codigo;
                // Special characters are stripped from the description on this path only; clsSAT
                // sends Descricao unchanged.
                objXML_Item.ProdxProd = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial (objItem.Descricao);
                objXML_Item.ProdcEAN = objItem.Produto.Codigo_GTIN;
                // The CFOP is sent without dots, so 5.102 becomes 5102.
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
                // Each item's share of the invoice discount; the totals block carries the full
                // discount.
                objXML_Item.ProdvRatDesc = objItem.Desconto_Rateado;

                objXML_Itens.Add(objXML_Item);
                #region Imposto
                objXML_Impostos.vItem12741 = objItem.Lei_Transparencia_Valor_Total;
                dVlr_tributo_lei += (objItem.Lei_Transparencia_Valor_Total);
                // As in clsSAT, CST 90 goes into the ICMS00 group with the stored rate.
                if (objXML_Cabecalho.Regime_tributario != "Simples_Nacional")
                {
                    // Outside Simples Nacional, CST 00, 20 and 90 use the ICMS00 group with a rate
                    // and a value. CST 40, 41, 50 and 60 use the ICMS40 group with only CST and
                    // origin. Any other CST gets no ICMS group.
                    if (objItem.CST_ICMS.ID == "00" || objItem.CST_ICMS.ID == "20" || objItem.CST_ICMS.ID == "90")
                    {
                        objXML_Impostos.ICMS00Orig = objItem.CST_ICMS_Origem.ID;
                        objXML_Impostos.ICMS00CST = objItem.CST_ICMS.ID;
                        if (objItem.CST_ICMS.ID == "20" && objItem.Total_Produto_Servico != 0)
                        {
                            // Derived rate: ICMS 18.00 on 100.00 gives 18.00, and 4.50 on 100.00
                            // gives 4.50. A zero total takes the stored rate below.
                            objXML_Impostos.ICMS00pICMS = Math.Round(objItem.ICMS_Valor / objItem.Total_Produto_Servico * 100.0M, 2);

                        }
                        else
                        {
                            objXML_Impostos.ICMS00pICMS = objItem.ICMS_Aliquota;
                        }
                        objXML_Impostos.ICMS00vICMS = objItem.ICMS_Valor;
                    }
                    
                    if (objItem.CST_ICMS.ID == "40" || objItem.CST_ICMS.ID == "41" || objItem.CST_ICMS.ID == "50" || objItem.CST_ICMS.ID == "60")
                    {
                        objXML_Impostos.ICMS40CST = objItem.CST_ICMS.ID;
                        objXML_Impostos.ICMS40SOrig = objItem.CST_ICMS_Origem.ID;

                    }
                }
                else
                {
                    // Under Simples Nacional, CSOSN 101 is sent as 102, while 102, 200 and 500
                    // keep their code, all with origin only. CSOSN 900 also carries rate and
                    // value, and other CSOSN values get no ICMS group.
                    if (objItem.CSOSN.ID == "102" || objItem.CSOSN.ID == "200" || objItem.CSOSN.ID == "500" || objItem.CSOSN.ID == "101")
                    {
                        if (objItem.CSOSN.ID == "101")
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
                // The PIS rate is held as a percentage and sent as a fraction: 1.65 goes out as
                // 0.0165. CST 01, 02 and 05 use the percentage group, 03 the quantity group, 04
                // and 06 to 09 the non-taxed group, 49 the Simples group and 99 the others group.
                // Any other CST gets no PIS group.
                if (objItem.CST_PIS.ID == "01" || objItem.CST_PIS.ID == "02" || objItem.CST_PIS.ID == "05")
                {
                    objXML_Impostos.PISAliqCST = objItem.CST_PIS.ID;
                    objXML_Impostos.PISAliqpPIS = objItem.PIS_Aliquota/100;
                    objXML_Impostos.PISAliqvBCPIS = objItem.PIS_BC_Valor;
                    objXML_Impostos.PISAliqvPIS = objItem.PIS_Valor;
                }
                if (objItem.CST_PIS.ID == "03")
                {
                    objXML_Impostos.PISQtdeAliqProd = objItem.PIS_Aliquota / 100;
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
                if (objItem.CST_PIS.ID == "99")
                {
                    objXML_Impostos.PISOutrCST = objItem.CST_PIS.ID;
                    // In the others group the fraction goes in pPIS, while vAliqProd gets the
                    // undivided rate and qBCProd gets the item quantity.
                    objXML_Impostos.PISOutrpPIS = objItem.PIS_Aliquota/100;
                    objXML_Impostos.PISOutrqBCProd = objItem.Quantidade;
                    objXML_Impostos.PISOutrvAliqProd = objItem.PIS_Aliquota;
                    objXML_Impostos.PISOutrvBC = objItem.PIS_BC_Valor;
                    objXML_Impostos.PISOutrvPIS = objItem.PIS_Valor;

                }

                // COFINS follows the same CST mapping and the same division: 7.60 goes out as
                // 0.076.
                if (objItem.CST_COFINS.ID == "01" || objItem.CST_COFINS.ID == "02" || objItem.CST_COFINS.ID == "05")
                {
                    objXML_Impostos.COFINSAliqCST = objItem.CST_COFINS.ID;
                    objXML_Impostos.COFINSAliqpCOFINS = objItem.COFINS_Aliquota/100;
                    objXML_Impostos.COFINSAliqvCOFINS = objItem.COFINS_Valor;
                    objXML_Impostos.COFINSAliqvBC = objItem.COFINS_BC_Valor;
                }
                if (objItem.CST_COFINS.ID == "03")
                {
                    objXML_Impostos.COFINSQtdevAliqProd = objItem.COFINS_Aliquota/100;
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
                    objXML_Impostos.COFINSOutrpCOFINS = objItem.COFINS_Aliquota/100;
                    objXML_Impostos.COFINSOutrqBCProd = objItem.Quantidade;
                    objXML_Impostos.COFINSOutrvAliqProd = objItem.COFINS_Aliquota;
                    objXML_Impostos.COFINSOutrvBC = objItem.COFINS_BC_Valor;
                    objXML_Impostos.COFINSOutrvCOFINS = objItem.COFINS_Valor;

                }

                objXML_Item.Imposto = objXML_Impostos;
                #endregion
            }

             
            // Totals come from the invoice header except the transparency-law total, which is the
            // sum built in the loop. This path also sends the ICMS base in TotaisvBC.
            objXML_Totais.TotaisvBC = objNota_Fiscal.ICMS_Valor_Base;
            objXML_Totais.TotaisvCFe = objNota_Fiscal.Total_Nota;
            objXML_Totais.TotaisvCOFINS = objNota_Fiscal.COFINS_Valor;
            objXML_Totais.TotaisvDesc = objNota_Fiscal.Total_Desconto;
            objXML_Totais.TotaisvICMS = objNota_Fiscal.ICMS_Valor;
            objXML_Totais.TotaisvPIS = objNota_Fiscal.PIS_Valor;
            objXML_Totais.TotaisvProd = objNota_Fiscal.Total_Produtos;
            objXML_Totais.TotaisvCFelei12741 = dVlr_tributo_lei;       

            // The additional-information text is the invoice's transparency-law observation.
            objXML_Inf_Adicionais_CFe.InfCpl = objNota_Fiscal.Observacoes_Lei_Transparencia;

            // One payment line of code 01 covering the whole invoice total, with zero change.
            objXML_Pagamento.MPcMP = "01";
            objXML_Pagamento.MPvMP = objNota_Fiscal.Total_Nota;
            objXML_Pagamento.MPvTroco = 0.00M;

            objSAT.XML_Inicio = objXML_Inicio ;
            objSAT.XML_Cabecalho = objXML_Cabecalho ;
            objSAT.XMLItems = objXML_Itens ;
            objSAT.XML_Totais = objXML_Totais ;
            objSAT.XML_Pagamento = objXML_Pagamento ;
            objSAT.XML_Inf_Adicionais_CFe = objXML_Inf_Adicionais_CFe;
            objSAT.XML_Fim = objXML_Fim;
            // These locals are pre-set and then overwritten as out arguments of EnvioElgin;
            // sNumero_CFE and sChaveForn are passed on to the invoice update.
            string cixoa, sNumero_CFE,  sChaveForn;
            cixoa = "";
            sNumero_CFE = "";
            sChaveForn = "";
            
            
            try
            {
                


                // The call fills the key, coupon number, folder and supplier key, and reports its
                // errors through objEx. A false return leaves the invoice unchanged.
                if (objSAT.EnvioElgin(out objEx, out sChaveAcesso,out sNumero_CFE,out cixoa, ModeloImpressora,out sPastaCfe, out sChaveForn, NomeDoBancoDeDados))
                {
                    // The key must be recorded before the import, which reads
                    // <sPastaCfe>/<key>.xml. If either call throws, the error goes to objEx and
                    // the method still returns true with the key, since the send succeeded.
                    try
                    {
                        objNota_Fiscal.Atualizar_Nota_CFE(sChaveAcesso, sNumero_CFE, sChaveForn);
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
                    return false;
                }

            }
            catch (Exception ex)
            {
                // A send that throws clears the key and the stored folder, so no folder from an
                // earlier call remains.
                sChaveAcesso = "";
                sPastaCfe = "";

                objEx = ex;
                return false;
            }
        }

        /// <summary>
        /// Cancels the coupon whose access key is stored on the invoice. The key gets a "CFe"
        /// prefix, and the CNPJ sent is the software house's from the fiscal series, along with the
        /// buyer's CPF and the SAT signature; clsSAT.CANCELAR_SAT builds its block differently. The
        /// library's result is returned as it is, and only a thrown exception is turned into false.
        /// </summary>
        public bool Cancelar_Sat_Elgin(clsNota_Fiscal_Propria objNota_Fiscal , out Exception objEx ,string ModeloImpressora, string NomeDoBancoDeDados)
        {
            CALTARIX.SAT.Std.Elgin.clsSAT objSAT = new CALTARIX.SAT.Std.Elgin.clsSAT();
            clsXML_Cancelar_Sat objXML_Cancelar_Sat = new clsXML_Cancelar_Sat();
            objXML_Cancelar_Sat.Chave = "CFe" + objNota_Fiscal.Nota_Fiscal_Eletronica.Chave_Acesso.Chave_Acesso;
            objXML_Cancelar_Sat.CNPJ = objNota_Fiscal.Serie_Fiscal.SAT_CNPJ_Softhouse;
            objXML_Cancelar_Sat.CPF = objNota_Fiscal.Destinatario.CPF;
            objXML_Cancelar_Sat.SigAcSat = objNota_Fiscal.Serie_Fiscal.SAT_SIGNAC;

            objSAT.XMLCancelar_Sat = objXML_Cancelar_Sat;
            try
            {
                return objSAT.CANCELAR_SAT(out objEx,NomeDoBancoDeDados);
            }
            catch (Exception ex)
            {
                objEx = ex;
                return false;
            }
        }
        
    }
}

/*
 * Drives a fiscal sale through the DarumaFramework_SAT calls. Envio opens the coupon with the
 * header XML, sends each item with its tax block, then sends totals, payment and closing data. On
 * success it reads back the access key and coupon number into the fields behind ChaveAcesso and
 * NumeroCupom. The XML fragments come from the ToString of the clsXML_* objects held in the
 * properties, so those must be set before Envio runs. Cancelar cancels by CNPJ and key from
 * XMLCancelar_Sat, Verificar_Impressora_CFE probes the device port, and Enviar runs one sale from
 * fixed XML. Every library call returns an int where 1 counts as success and other values become
 * text through TrataRetorno.
 */
using System;
using CALTARIX.Funcoes;
using System.Text;
using System.Collections.Generic;

namespace CALTARIX.SAT.Std
{
    public class clsSAT
    {
        #region Atributos
        /// <summary>
        /// Empty until Envio finishes a sale; it then holds the first '|'-separated field returned
        /// by extended info query "5".
        /// </summary>
        private string myChaveAcesso = string.Empty;
        /// <summary>
        /// Empty until Envio finishes a sale; it then holds the first '|'-separated field returned
        /// by extended info query "1".
        /// </summary>
        private string myNumeroCupom = string.Empty;
        private clsXML_Cabecalho myXML_Cabecalho;
        private List<clsXML_Item> myXMLItems;
        private clsXML_InfAdicionais_Produto myXML_InfAdicionais_Produto;
        private clsXML_Impostos myXML_Impostos;
        private clsXML_Totais myXML_Totais;
        private clsXML_Pagamento myXML_Pagamento;
        private clsXML_Inf_Adicionais_CFe myXML_Inf_Adicionais_CFe;
        private clsXML_Cancelar_Sat myXML_Cancelar_Sat;

        private object objNota_Fiscal;
        #endregion

        #region Propriedades
        public string NumeroCupom
        {
            get { return myNumeroCupom; }
            set { myNumeroCupom = value; }
        }

        public string ChaveAcesso
        {
            get { return myChaveAcesso; }
            set { myChaveAcesso = value; }
        }

        public clsXML_Inf_Adicionais_CFe XML_Inf_Adicionais_CFe
        {
            get { return myXML_Inf_Adicionais_CFe; }
            set { myXML_Inf_Adicionais_CFe = value; }
        }

        public clsXML_Pagamento XML_Pagamento
        {
            get { return myXML_Pagamento; }
            set { myXML_Pagamento = value; }
        }

        public clsXML_Totais XML_Totais
        {
            get { return myXML_Totais; }
            set { myXML_Totais = value; }
        }

        public clsXML_Impostos XML_Impostos
        {
            get { return myXML_Impostos; }
            set { myXML_Impostos = value; }
        }

        public clsXML_InfAdicionais_Produto XML_InfAdicionais_Produto
        {
            get { return myXML_InfAdicionais_Produto; }
            set { myXML_InfAdicionais_Produto = value; }
        }

        public clsXML_Cabecalho XML_Cabecalho
        {
            get { return myXML_Cabecalho; }
            set { myXML_Cabecalho = value; }
        }

        public List<clsXML_Item> XMLItems
        {
            get
            { return myXMLItems; }
            set
            { myXMLItems = value; }
        }
        public clsXML_Cancelar_Sat XMLCancelar_Sat
        {
            get
            { return myXML_Cancelar_Sat; }
            set
            { myXML_Cancelar_Sat = value; }
        }
        #endregion

        #region Metodos



        /// <summary>
        /// Returns true with objEx null only when opening, every item, totals, payment and closing
        /// each return 1. Any other outcome returns false, with objEx carrying the error text.
        /// </summary>
        public bool Envio(string Servidor,string EnvioValor, out Exception objEx)
        {
            // Receives the text of both extended info reads below; the same builder is passed to
            // each.
            StringBuilder saida = new StringBuilder(700);
            string mensagem = "";

            int retorno = DarumaFramework_SAT.Declaracoes.aCFeAbrir_SAT_Daruma(XML_Cabecalho.ToString());
            string dados = "";
            // On -130 the coupon is cancelled and opening is tried once more. The result of that
            // second open, not of the cancel, decides the branch below.
            if(retorno == -130)
            {
                retorno = DarumaFramework_SAT.Declaracoes.tCFeCancelar_SAT_Daruma();
                retorno = DarumaFramework_SAT.Declaracoes.aCFeAbrir_SAT_Daruma(XML_Cabecalho.ToString());
            }
                     

            if (retorno == 1)
            {
                    // Each item is sent as its own XML followed by its Imposto XML. XMLItems must
                    // be non-null, and an empty list goes straight to totals.
                    foreach (clsXML_Item objItem in XMLItems)
                {
                    dados = objItem.ToString() + objItem.Imposto.ToString();
                    try
                    {
                        retorno = DarumaFramework_SAT.Declaracoes.aCFeVender_SAT_Daruma(dados);
                    }
                    catch (Exception ex)
                    {
                        // An exception from the item call cancels the open coupon. It returns an
                        // exception that appends the cancel result text and keeps the original as
                        // inner exception.
                        mensagem = "Ocorreu erro no registro de item!" + ex.Message;
                        retorno = DarumaFramework_SAT.Declaracoes.tCFeCancelar_SAT_Daruma();
                        mensagem += DarumaFramework_SAT.Declaracoes.TrataRetorno(retorno);
                        objEx = new Exception(mensagem, ex);
                        return (false);
                    }

                    // A result other than 1 also cancels the coupon. The message joins the item
                    // error text with the cancel result text.
                    if (retorno != 1)
                    {
                        
                        mensagem = "Ocorreu erro no registro de item!" + DarumaFramework_SAT.Declaracoes.TrataRetorno(retorno);

                       

                        retorno = DarumaFramework_SAT.Declaracoes.tCFeCancelar_SAT_Daruma();
                        mensagem += DarumaFramework_SAT.Declaracoes.TrataRetorno(retorno);
                       

                        objEx = new Exception(mensagem);
                       
                        return (false);
                        
                    }
                }
                   
                dados = XML_Totais.ToString();
                retorno = DarumaFramework_SAT.Declaracoes.aCFeTotalizar_SAT_Daruma(dados);
                // Unlike item failures, a totals, payment or closing failure returns without
                // calling the cancel function.
                if (retorno != 1)
                {
                    mensagem = "Ocorreu erro no Envio Do Total Do Cupom!" + DarumaFramework_SAT.Declaracoes.TrataRetorno(retorno);


                    objEx = new Exception(mensagem);

                    return (false);
                    
                }
                else
                {
                    //Forma de pagamento

                    dados = XML_Pagamento.ToString();
                    retorno = DarumaFramework_SAT.Declaracoes.aCFeEfetuarPagamento_SAT_Daruma(dados);
                    // This text is replaced on every path that follows.
                    mensagem = DarumaFramework_SAT.Declaracoes.TrataRetorno(retorno);

                    if (retorno != 1)
                    {
                        mensagem = "Ocorreu erro no Envio Da Forma De Pagamento !" + DarumaFramework_SAT.Declaracoes.TrataRetorno(retorno);


                        objEx = new Exception(mensagem);

                        return (false);

                    }
                    else
                    {
                        dados = XML_Inf_Adicionais_CFe.ToString();
                        // Closes the coupon with the additional-information XML. dados holds the
                        // same string, but the argument is built again from the property.
                        retorno=  DarumaFramework_SAT.Declaracoes.tCFeEncerrar_SAT_Daruma(XML_Inf_Adicionais_CFe.ToString());
                        
                        
                        if (retorno != 1)
                        {
                            mensagem = "Ocorreu erro no Envio !" + DarumaFramework_SAT.Declaracoes.TrataRetorno(retorno);


                            objEx = new Exception(mensagem);

                            return (false);

                        }
                        else
                        {
                            mensagem = "Cupom Fiscal Emitido";

                           
                            // Each reply in saida is split on '|' and only the first field is
                            // kept; for example, a reply of "A|B" stores "A".
                            retorno = DarumaFramework_SAT.Declaracoes.rInfoEstendida_SAT_Daruma("5", saida);
                            string[] arraysaida = saida.ToString().Split('|');
                            myChaveAcesso= arraysaida[0];

                            retorno = DarumaFramework_SAT.Declaracoes.rInfoEstendida_SAT_Daruma("1", saida);
                            arraysaida = saida.ToString().Split('|');
                            myNumeroCupom = arraysaida[0];
                           

                            objEx = null;
                            return (true);
                             
                        }
                    }
                }            
            }
            else
            {
                // Opening failed, after the -130 retry if one happened, so no item was sent and no
                // cancel is attempted.
                mensagem = DarumaFramework_SAT.Declaracoes.TrataRetorno(retorno);
                                    

                objEx = new Exception(mensagem);

                return (false);
                
            }
        }

        /// <summary>
        /// Runs a single sale from literal XML. atv and index both start at 1, so each loop runs
        /// once unless a step fails. The payment value is built from atv, giving "1.00". The
        /// returned string is always the TrataRetorno text of the last call plus a suffix, because
        /// the final assignment overwrites any earlier message.
        /// </summary>
        public string Enviar()
        {
            string mensagem = "";
            int atv = Convert.ToInt32(1);
            int valuereturn = 0;
            int index = 0;

            string itens = "<prod><cProd>001</cProd><xProd>Pao de forma</xProd><uCom>kg</uCom><qCom>1.0000</qCom><vUnCom>1.000</vUnCom>";
            itens += "</prod><imposto><ICMS><ICMS00><pICMS>1.00</pICMS></ICMS00></ICMS><PIS><PISAliq><CST>01</CST><vBC>1.00</vBC><pPIS>1.0000</pPIS></PISAliq></PIS>";
            itens += "<PISST><vBC>1.00</vBC><pPIS>1.0000</pPIS></PISST><COFINS><COFINSAliq><CST>01</CST><vBC>1.00</vBC><pCOFINS>1.0000</pCOFINS></COFINSAliq></COFINS></imposto>";

            while (atv != 0)
            {
                valuereturn = DarumaFramework_SAT.Declaracoes.aCFeAbrir_SAT_Daruma("<dest><CNPJ>45170289000125</CNPJ><xNome>Daruma Telecomunicações e Informatica SA</xNome></dest>"); ;

                if (valuereturn == 1)
                {
                    index = Convert.ToInt32(1);
                    while (index != 0)
                    {
                        valuereturn = DarumaFramework_SAT.Declaracoes.aCFeVender_SAT_Daruma(itens);
                        // A failed item ends only the inner loop; totals, payment and closing are
                        // still sent.
                        if (valuereturn != 1)
                        {
                            mensagem = "Ocorreu erro no registro de item!Daruma DLL Framework";
                            break;
                        }

                        index--;
                    }

                    valuereturn = DarumaFramework_SAT.Declaracoes.aCFeTotalizar_SAT_Daruma("<total><DescAcrEntr><vDescSubtot>0.00</vDescSubtot></DescAcrEntr><vCFeLei12741>12.00</vCFeLei12741></total>");
                    valuereturn = DarumaFramework_SAT.Declaracoes.aCFeEfetuarPagamento_SAT_Daruma("<MP><cMP>01</cMP><vMP>" + atv.ToString() + ".00</vMP></MP>");
                    mensagem = "Encerrar: " + valuereturn.ToString();

                    valuereturn = DarumaFramework_SAT.Declaracoes.tCFeEncerrar_SAT_Daruma("<infAdic><infCpl>Obrigada e volte sempre!</infCpl></infAdic>");

                    if (valuereturn != 1)
                    {
                        mensagem = "Ocorreu erro no cupom!Daruma DLL Framework";
                        break;
                    }
                    atv--;
                }
                else
                {
                    mensagem = "Erro ao Iniciar venda " + valuereturn.ToString() + "Daruma DLL Framework";
                    atv = 0;
                }
            }

            mensagem = DarumaFramework_SAT.Declaracoes.TrataRetorno(valuereturn) + "Daruma DLL Framework";

            return mensagem;
        }
        /// <summary>
        /// Cancels by passing CNPJ and Chave from XMLCancelar_Sat, which must be set. Returns an
        /// empty string on result 1, otherwise a fixed error text without the TrataRetorno detail.
        /// </summary>
        public string Cancelar()
        {
            string cRetorno = "";

            int rt = DarumaFramework_SAT.Declaracoes.tCFeCancelarParametrizado_SAT_Daruma(XMLCancelar_Sat.CNPJ, XMLCancelar_Sat.Chave);

            if (rt != 1)
            {
                cRetorno = "Ocorreu erro no registro Do CANCELAMENTO!";

            }
            return cRetorno;
        }

        /// <summary>
        /// Returns true with objEx null when the port and speed search returns 1, otherwise false
        /// with the TrataRetorno text.
        /// </summary>
        public bool Verificar_Impressora_CFE(out Exception objEx)
        {
            string mensagem = "";
            int retorno = DarumaFramework_SAT.Declaracoes.eBuscarPortaVelocidade_DUAL_DarumaFramework();
           
            if (retorno != 1)
            {
                mensagem = DarumaFramework_SAT.Declaracoes.TrataRetorno(retorno);
                objEx = new Exception(mensagem);
                return (false);
            }
            else
            {
                objEx = null;
                return (true);
            }

        }
        #endregion
    }
}

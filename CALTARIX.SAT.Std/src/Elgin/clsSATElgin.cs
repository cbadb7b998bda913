/*
 * Joins the item, totals, payment and additional-information parts of a sale into the text field
 * sLinha, without sending, saving or printing anything. Callers assign XMLItems, XML_Totais,
 * XML_Pagamento and XML_Inf_Adicionais_CFe before calling EnvioElgin; if any of them is null, a
 * NullReferenceException reaches the caller.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Funcoes;

namespace CALTARIX.SAT.Std.Elgin
{
    public class clsSATElgin
    {
        string myChaveAcesso = string.Empty;
        string myNumeroCupom = string.Empty;
        clsXML_Cabecalho myXML_Cabecalho;
        List<clsXML_Item> myXMLItems;
        clsXML_InfAdicionais_Produto myXML_InfAdicionais_Produto;
        clsXML_Impostos myXML_Impostos;
        clsXML_Totais myXML_Totais;
        clsXML_Pagamento myXML_Pagamento;
        clsXML_Inf_Adicionais_CFe myXML_Inf_Adicionais_CFe;
        clsXML_Cancelar_Sat myXML_Cancelar_Sat;

        string mensagem;  
        /// <summary>
        /// sLinha is not cleared between calls, so each EnvioElgin call appends to the text left by
        /// earlier calls on the same instance.
        /// </summary>
        string sLinha = "";

        public string NumeroCupom
        {
            get { return this.myNumeroCupom; }
            set { this.myNumeroCupom = value; }
        }

        public string ChaveAcesso
        {
            get { return this.myChaveAcesso; }
            set { this.myChaveAcesso = value; }
        }

        public clsXML_Inf_Adicionais_CFe XML_Inf_Adicionais_CFe
        {
            get { return this.myXML_Inf_Adicionais_CFe; }
            set { this.myXML_Inf_Adicionais_CFe = value; }
        }

        public clsXML_Pagamento XML_Pagamento
        {
            get { return this.myXML_Pagamento; }
            set { this.myXML_Pagamento = value; }
        }

        public clsXML_Totais XML_Totais
        {
            get { return this.myXML_Totais; }
            set { this.myXML_Totais = value; }
        }

        public clsXML_Impostos XML_Impostos
        {
            get { return this.myXML_Impostos; }
            set { this.myXML_Impostos = value; }
        }

        public clsXML_InfAdicionais_Produto XML_InfAdicionais_Produto
        {
            get { return this.myXML_InfAdicionais_Produto; }
            set { this.myXML_InfAdicionais_Produto = value; }
        }

        public clsXML_Cabecalho XML_Cabecalho
        {
            get { return this.myXML_Cabecalho; }
            set { this.myXML_Cabecalho = value; }
        }

        public List<clsXML_Item> XMLItems
        {
            get { return this.myXMLItems; }
            set { this.myXMLItems = value; }
        }

        public clsXML_Cancelar_Sat XMLCancelar_Sat
        {
            get { return this.myXML_Cancelar_Sat; }
            set { this.myXML_Cancelar_Sat = value; }
        }


        /// <summary>
        /// Returns true with objEx null whenever it finishes. Items are numbered from 1 in det
        /// elements, and no header, start or end part is added.
        /// </summary>
        public bool EnvioElgin(out Exception objEx)
        {
            int nItem = 1;
            foreach (clsXML_Item oItem in this.XMLItems)
            {
                sLinha = sLinha + "<det nItem=\"" + nItem + "\">";
                sLinha = sLinha + oItem.ToString() + oItem.Imposto.ToString();
                sLinha = sLinha + "</det> ";
                nItem++;
            }
            sLinha = sLinha + this.XML_Totais.ToString();
            sLinha = sLinha + this.XML_Pagamento.ToString();
            sLinha = sLinha + this.XML_Inf_Adicionais_CFe.ToString();
            mensagem = "Cupom Fiscal Emitido";
            objEx = null;
            return true;
        }





        /// <summary>
        /// Clears mensagem and returns it, so the result is always an empty string.
        /// </summary>
        public string Cancelar()
        {
            mensagem = "";
            return mensagem;
        }
    }
}

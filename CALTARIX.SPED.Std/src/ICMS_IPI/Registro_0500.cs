/*
 * Holds one register 0500 line, an entry of the chart of accounts, and renders it as
 * pipe-delimited text. The account nature is written as its enum number padded to two digits. The
 * account type is reduced to the letter S or A. The change date is held only as a ddMMyyyy string
 * produced by a write-only DateTime property. Code and name default to empty strings and are
 * stored exactly as given.
 */
using System;
using CALTARIX.Funcoes;
using System.Data.Common;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_0500
    {
        public enum eNatureza_Conta_Contabil
        {
            /// <summary>
            /// The numbers here are the values written out. With the explicit starts,
            /// Contas_de_Passivo through Contas_de_Compensacao are 2 to 5, and Outras is 9.
            /// </summary>
            Contas_de_Ativo = 1,
            Contas_de_Passivo,
            Patrimonio_Liquido,
            Contas_de_Resultado,
            Contas_de_Compensacao,
            Outras = 9
        };

        public enum eIndicador_Tipo_Conta
        {
            /// <summary>
            /// Sintetica is 0 and Analitica is 1, so an unset IND_CTA reads as Sintetica.
            /// </summary>
            Sintetica,
            Analitica,
            // The names 030 SPED/ICMS_IPI.cs uses for the same values.
            S = Sintetica,
            A = Analitica
        }

        private string myREG = "0500";
        private string myDT_ALT;
        private eNatureza_Conta_Contabil myCOD_NAT_CC;
        private eIndicador_Tipo_Conta myIND_CTA;
        private int myNIVEL;
        private string myCOD_CTA = string.Empty;
        private string myNOME_CTA = string.Empty;

        public Registro_0500()
        {
            myREG = "0500";
        }

        public string NOME_CTA
        {
            get { return myNOME_CTA; }
            set { myNOME_CTA = value; }
        }

        public string COD_CTA
        {
            get { return myCOD_CTA; }
            set { myCOD_CTA = value; }
        }

        public int NIVEL
        {
            get { return myNIVEL; }
            set { myNIVEL = value; }
        }

        public eIndicador_Tipo_Conta IND_CTA
        {
            get { return myIND_CTA; }
            set { myIND_CTA = value; }
        }

        public eNatureza_Conta_Contabil COD_NAT_CC
        {
            get { return myCOD_NAT_CC; }
            set { myCOD_NAT_CC = value; }
        }

        public DateTime DT_ALT
        {
            set
            {
                // Formatted at assignment. If DT_ALT is never set, the field stays null and its
                // column is empty.
                myDT_ALT = value.ToString("ddMMyyyy");
            }
        }

        public override string ToString()
        {
            string sLinha = "|";
            sLinha = sLinha + myREG + "|";
            sLinha = sLinha + myDT_ALT + "|";
            // Pads the enum number to two digits. For example, Contas_de_Resultado (4) becomes
            // "04" and Outras becomes "09".
            sLinha = sLinha + Texto.Preencher_Zeros(((int)myCOD_NAT_CC).ToString(), 2) + "|";
            // Only Sintetica and its alias S produce "S". Every other value, including an
            // out-of-range cast, produces "A".
            if (this.IND_CTA == eIndicador_Tipo_Conta.Sintetica)
            {
                sLinha = sLinha + "S|";
            }
            else
            {
                sLinha = sLinha + "A|";
            }
            sLinha = sLinha + myNIVEL.ToString() + "|";
            sLinha = sLinha + myCOD_CTA + "|";
            sLinha = sLinha + myNOME_CTA + "|";
            // No accent removal is applied, so the account name is written exactly as stored.
            return sLinha;
        }
    }
}

/*
 * Holds one account line with an enum nature code, a two-way type flag, a level, a code, a name
 * and a change date. It formats them as |0500|DT_ALT|COD_NAT_CC|IND_CTA|NIVEL|COD_CTA|NOME_CTA|.
 * The setters store values as given; all conversion happens in DT_ALT's setter and in ToString.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{

    public class Registro_0500
    {
        private string myREG;
        private string myDT_ALT;
        private eNatureza_Conta_Contabil myCOD_NAT_CC;
        private eIndicador_Tipo_Conta myIND_CTA;
        private int myNIVEL;
        /// <summary>
        /// Code and name start empty rather than null; DT_ALT has no default and prints as an empty
        /// field if it is never set.
        /// </summary>
        private string myCOD_CTA = string.Empty;
        private string myNOME_CTA = string.Empty;

        public enum eNatureza_Conta_Contabil
        {
            Contas_de_Ativo = 1,
            Contas_de_Passivo = 2,
            Patrimonio_Liquido = 3,
            Contas_de_Resultado = 4,
            Contas_de_Compensacao = 5,
            Outras = 9
        }

        public enum eIndicador_Tipo_Conta
        {
            Sintetica = 0,
            Analitica = 1
        }

        public Registro_0500()
        {
            myREG = "0500";
        }

        public string NOME_CTA {
            get { return myNOME_CTA; }
            set { myNOME_CTA = value; }
        }

        public string COD_CTA {
            get { return myCOD_CTA; }
            set { myCOD_CTA = value; }
        }

        public int NIVEL {
            get { return myNIVEL; }
            set { myNIVEL = value; }
        }

        public eIndicador_Tipo_Conta IND_CTA {
            get { return myIND_CTA; }
            set { myIND_CTA = value; }
        }

        public eNatureza_Conta_Contabil COD_NAT_CC {
            get { return myCOD_NAT_CC; }
            set { myCOD_NAT_CC = value; }
        }

        /// <summary>
        /// Write-only: the date is kept only as day, month and four-digit year with no separators,
        /// so the time of day is dropped.
        /// </summary>
        public DateTime DT_ALT {
            set
            {
                myDT_ALT = value.ToString("ddMMyyyy");
            }
        }

        public override string ToString()
        {
            string a = "|";
            a += myREG + "|";
            a += myDT_ALT + "|";
            // The enum's numeric value is passed as text to Texto.Preencher_Zeros with width 2;
            // for example, Outras gives "9" before that call.
            a += Texto.Preencher_Zeros(((int)myCOD_NAT_CC).ToString(), 2) + "|";
            // Only Sintetica prints S; Analitica and any other integer cast into the enum print A.
            if (myIND_CTA == eIndicador_Tipo_Conta.Sintetica)
                a += "S|";
            else
                a += "A|";
            a += myNIVEL.ToString() + "|";
            a += myCOD_CTA + "|";
            a += myNOME_CTA + "|";
            return a;
        }
    }
}

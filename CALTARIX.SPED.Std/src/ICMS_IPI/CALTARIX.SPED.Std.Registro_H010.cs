/*
 * Holds one H010 line and writes it as a pipe-delimited line. The line has item code, unit,
 * quantity, unit value, item value, IND_PROP, participant code, complement text, account code and
 * VL_ITEM_IR. Only VL_ITEM_IR can be read back; every other property is write-only. ToString
 * builds the whole line first and then passes it through Texto.Remover_Acentos, so that call
 * covers every text field at once.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.SPED.Std.ICMS_IPI
{
    public class Registro_H010
    {
        private string myREG;
        private string myCOD_ITEM;
        private string myUNID;
        private double myQTD;
        private double myVL_UNIT;
        private double myVL_ITEM;
        private Util.eIND_PROP myIND_PROP;
        private string myCOD_PART;
        private string myTXT_COMPL;
        private string myCOD_CTA;
        private double myVL_ITEM_IR;


        public Registro_H010()
        {
            myREG = "H010";
        }

        public double VL_ITEM_IR
        {
            get
            {
                return myVL_ITEM_IR;
            }
            set
            {
                myVL_ITEM_IR = value;
            }
        }

        public string COD_ITEM
        {
            set
            {
                myCOD_ITEM = value;
            }
        }
        public string UNID
        {
            set
            {
                myUNID = value;
            }
        }
        public double QTD
        {
            set
            {
                this.myQTD = value;
            }
        }
        public double VL_UNIT
        {
            set
            {
                myVL_UNIT = value;
            }
        }
        public double VL_ITEM
        {
            set
            {
                myVL_ITEM = value;
            }
        }
        public Util.eIND_PROP IND_PROP
        {
            set
            {
                myIND_PROP = value;
            }
        }
        public string COD_PART
        {
            set
            {
                myCOD_PART = value;
            }
        }
        public string TXT_COMPL
        {
            set
            {
                myTXT_COMPL = value;
            }
        }
        public string COD_CTA
        {
            set
            {
                myCOD_CTA = value;
            }
        }

        public override string ToString()
        {
            string saida = "|";
            saida += myREG + "|";
            saida += myCOD_ITEM + "|";
            saida += myUNID + "|";
            // Numbers get different precision arguments to Formatar_Numero: 3 for QTD, 6 for
            // VL_UNIT, and 2 for VL_ITEM and VL_ITEM_IR, all with pt-BR.
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(myQTD, 3, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(myVL_UNIT, 6, false, "pt-BR") + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(myVL_ITEM, 2, false, "pt-BR") + "|";
            // IND_PROP's Int16 value prints with format "0". When it is unset, it prints the
            // enum's zero value.
            saida += Convert.ToInt16(myIND_PROP).ToString("0") + "|";
            saida += myCOD_PART + "|";
            saida += myTXT_COMPL + "|";
            saida += myCOD_CTA + "|";
            saida += CALTARIX.Funcoes.Numeros.Formatar_Numero(myVL_ITEM_IR, 2, false, "pt-BR") + "|";
            // Remover_Acentos is applied to the assembled line, including pipes and formatted
            // numbers. It runs once per line, not once per field.
            return Texto.Remover_Acentos(saida);
        }
    }
}

/*
 * Holds one goods record "5020": name, NCM, internal code, GTIN, unit, two amounts, import
 * content, FCI code and validation flag. The NCM setter throws unless the cleaned value has
 * exactly eight characters. The unit setter stores "99" for any unit outside a fixed list instead
 * of throwing. The list constructor reads eleven fields and parses the three amounts with "pt-BR",
 * while ToString writes only the first nine. The amount setters accept any decimal, including
 * negative ones.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;

namespace CALTARIX.FCI.Std.Bloco_5
{
    /// <summary>
    /// Registro para descritivo das mercadorias importadas do exterior
    /// </summary>
    public class clsReg_5020
    {
        private String myTIPO_REGISTRO = "5020";
        
        private String myNOME_MERCADORIA = String.Empty;
        public String NOME_MERCADORIA
        {
            get { return myNOME_MERCADORIA; }
            set { myNOME_MERCADORIA = value; }
        }

        private String myCODIGO_NCM = String.Empty;
        public String CODIGO_NCM
        {
            get { return myCODIGO_NCM; }
            set
            {
                //Remover formatação
                value = Texto.Pegar_Numeros(value);
                // A cleaned value of any length other than eight throws the NCM error and keeps
                // the previous code; a valid code is stored in its cleaned form.
                if (value.Length == 8)
                    myCODIGO_NCM = value;
                else
                    throw Erros.Traduzir_Erro(new DocumentoInvalido_Exception("NCM"));
            }
        }

        private String myCODIGO_MERCADORIA = String.Empty;
        public String CODIGO_MERCADORIA
        {
            get { return myCODIGO_MERCADORIA; }
            set { myCODIGO_MERCADORIA = value; }
        }

        private String myCODIGO_GTIN = String.Empty;
        public String CODIGO_GTIN
        {
            get { return myCODIGO_GTIN; }
            set { myCODIGO_GTIN = value; }
        }

        private String myUNIDADE_MERCADORIA = String.Empty;
        /// <summary>
        /// Deve ser atribuida uma das unidades de medida da tabela 6.8.1
        /// </summary>
        /// <returns>Retorna a unidade, caso ela não exista, retorna 99</returns>
        public String UNIDADE_MERCADORIA
        {
            get { return myUNIDADE_MERCADORIA; }
            set
            {
                // Matching is exact and case-sensitive, so "kg" is kept but "KG" or "Kg" is stored
                // as "99". A null unit also ends up as "99".
                if (Eh_Unidade_Valida(value))
                {
                    myUNIDADE_MERCADORIA = value;
                }
                else
                {
                    myUNIDADE_MERCADORIA = "99";
                }
            }
        }

        /// <summary>
        /// Accepted unit symbols. The last entry, "99", is itself accepted and is also what the
        /// setter stores for unknown units.
        /// </summary>
        private String[] myUnidades = { 
            "A", "Ah", "ASTM", "Bq", "°C", "CCD", "cg", "cm", "cm2", "cm3", "cN", "cSt", "DCI", "g", 
            "Gbit", "GHz", "h", "HP", "HRC", "Hz", "ISO", "IV", "kbit", "kcal", "kg", "kgf", "kHz", "kN", "kPa", 
            "kV", "kVA", "kvar", "kW", "l", "m", "m-", "m2", "m3", "mbar", "Mbit", "µCi", "mg", "MHz", 
            "min", "mm", "mN", "MPa", "MW", "N", "n°", "nm", "Nm", "ns", "o-", "p-", "pH", "s", "t", "UV", 
            "V", "vol", "W", "x°", "%", "pç", "unid", "99"
        };
        /// <summary>
        /// Verifica se a unidade passada é válida
        /// </summary>
        public bool Eh_Unidade_Valida(String sUnidade)
        {
            bool Resultado = false;
            // A linear scan with ordinal string equality; it returns false for null or for any
            // string not in the list.
            foreach (String sItem in myUnidades)
            {
                if (sItem == sUnidade)
                {
                    Resultado = true;
                    break;
                }
            }
            return Resultado;
        }

        private decimal myVALOR_SAIDA_MERCADORIA_INTERESTADUAL = 0.0M;
        public decimal VALOR_SAIDA_MERCADORIA_INTERESTADUAL
        {
            get { return myVALOR_SAIDA_MERCADORIA_INTERESTADUAL; }
            set { myVALOR_SAIDA_MERCADORIA_INTERESTADUAL = value; }
        }

        private decimal myVALOR_PARCELA_IMPORTADA_EXTERIOR = 0.0M;
        public decimal VALOR_PARCELA_IMPORTADA_EXTERIOR
        {
            get { return myVALOR_PARCELA_IMPORTADA_EXTERIOR; }
            set { myVALOR_PARCELA_IMPORTADA_EXTERIOR = value; }
        }
        
        private decimal myCONTEUDO_IMPORTACAO_CI = 0.0M;
        public decimal CONTEUDO_IMPORTACAO_CI
        {
            get { return myCONTEUDO_IMPORTACAO_CI; }
            set { myCONTEUDO_IMPORTACAO_CI = value; }
        }

        private String myCODIGO_FCI = String.Empty;
        public String CODIGO_FCI
        {
            get { return myCODIGO_FCI; }
            set { myCODIGO_FCI = value; }
        }

        private String myIN_VALIDACAO_FICHA = String.Empty;
        public String IN_VALIDACAO_FICHA
        {
            get { return myIN_VALIDACAO_FICHA; }
            set { myIN_VALIDACAO_FICHA = value; }
        }

        public clsReg_5020() { }

        public clsReg_5020(List<String> sCampos)
        {
            try
            {
                // Needs at least eleven items, or indexing throws ArgumentOutOfRangeException. NCM
                // and unit are copied as read, skipping the length check and the "99" replacement.
                myTIPO_REGISTRO = sCampos[0];
                myNOME_MERCADORIA = sCampos[1];
                myCODIGO_NCM = sCampos[2];
                myCODIGO_MERCADORIA = sCampos[3];
                myCODIGO_GTIN = sCampos[4];
                myUNIDADE_MERCADORIA = sCampos[5];
                // The amounts are parsed with "pt-BR", matching the format written by ToString,
                // regardless of the machine's culture.
                myVALOR_SAIDA_MERCADORIA_INTERESTADUAL = Convert.ToDecimal(sCampos[6], new System.Globalization.CultureInfo("pt-BR"));
                myVALOR_PARCELA_IMPORTADA_EXTERIOR = Convert.ToDecimal(sCampos[7], new System.Globalization.CultureInfo("pt-BR"));
                // With "pt-BR" the comma is the decimal separator and the dot groups thousands. So
                // "1.234,56" becomes 1234.56 and "12,5" becomes 12.5, while an empty field throws
                // FormatException.
                myCONTEUDO_IMPORTACAO_CI = Convert.ToDecimal(sCampos[8], new System.Globalization.CultureInfo("pt-BR"));
                // These last two fields are only read here; ToString does not write them back.
                myCODIGO_FCI = sCampos[9];
                myIN_VALIDACAO_FICHA = sCampos[10];
            }
            catch
            {
                throw;
            }
        }

        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            registro.AppendFormat("{0}|", myTIPO_REGISTRO);
            registro.AppendFormat("{0}|", myNOME_MERCADORIA);
            registro.AppendFormat("{0}|", myCODIGO_NCM);
            registro.AppendFormat("{0}|", myCODIGO_MERCADORIA);
            registro.AppendFormat("{0}|", myCODIGO_GTIN);
            registro.AppendFormat("{0}|", myUNIDADE_MERCADORIA);
            // Each amount goes through Numeros.Formatar_Numero with 2, false and "pt-BR", the same
            // culture the constructor parses with. The last amount closes the line with no
            // trailing "|".
            registro.AppendFormat("{0}|", Numeros.Formatar_Numero(myVALOR_SAIDA_MERCADORIA_INTERESTADUAL, 2, false, "pt-BR"));
            registro.AppendFormat("{0}|", Numeros.Formatar_Numero(myVALOR_PARCELA_IMPORTADA_EXTERIOR, 2, false, "pt-BR"));
            registro.AppendFormat("{0}", Numeros.Formatar_Numero(myCONTEUDO_IMPORTACAO_CI, 2, false, "pt-BR"));
            return registro.ToString();
        }
    }
}

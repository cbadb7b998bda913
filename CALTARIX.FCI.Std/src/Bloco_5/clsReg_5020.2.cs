/*
 * Holds one goods record of type 5020: description, NCM code, item code, GTIN, unit, interstate
 * sale value, imported share value, import content, FCI code and validation flag. Through the
 * properties, the NCM must come out eight characters long and an unlisted unit is replaced by
 * "99". The list constructor fills the record from a split file line and parses the three amounts
 * with pt-BR number rules. ToString writes the first nine fields, formatting the amounts through
 * Numeros.Formatar_Numero, and leaves out the FCI code and validation flag.
 */
namespace CALTARIX.FCI.Std.Bloco_5
{
    #region Imports
    using CALTARIX.Exceptions;
    using CALTARIX.Funcoes;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    #endregion

    public class clsReg_5020
    {
        #region Campos

        /// <summary>
        /// Accepted unit codes, matched by Eh_Unidade_Valida exactly and case-sensitively; the last
        /// entry, "99", is the fallback the unit setter stores for anything not listed.
        /// </summary>
        string[] myUnidades = new string[]{
            "A", "Ah", "ASTM", "Bq", "°C", "CCD", "cg", "cm", "cm2", "cm3", "cN", "cSt",
            "DCI", "g", "Gbit", "GHz", "h", "HP", "HRC", "Hz", "ISO", "IV", "kbit", "kcal",
            "kg", "kgf", "kHz", "kN", "kPa", "kV", "kVA", "kvar", "kW", "l", "m", "m-", "m2",
            "m3", "mbar", "Mbit", "µCi", "mg", "MHz", "min", "mm", "mN", "MPa", "MW", "N",
            "n°", "nm", "Nm", "ns", "o-", "p-", "pH", "s", "t", "UV", "V", "vol", "W",
            "x°", "%", "pç", "unid", "99" };

        private string myTIPO_REGISTRO = "5020";
        private string myNOME_MERCADORIA = string.Empty;
        private string myCODIGO_NCM = string.Empty;
        private string myCODIGO_MERCADORIA = string.Empty;
        private string myCODIGO_GTIN = string.Empty;
        private string myUNIDADE_MERCADORIA = string.Empty;
        /// <summary>
        /// The three amounts stay 0 until set through a property or parsed by the list constructor.
        /// </summary>
        private double myVALOR_SAIDA_MERCADORIA_INTERESTADUAL = 0;
        private double myVALOR_PARCELA_IMPORTADA_EXTERIOR = 0;
        private double myCONTEUDO_IMPORTACAO_CI = 0;
        private string myCODIGO_FCI = string.Empty;
        private string myIN_VALIDACAO_FICHA = string.Empty;

        #endregion

        #region Propriedades

        public string NOME_MERCADORIA
        {
            get { return myNOME_MERCADORIA; }
            set { myNOME_MERCADORIA = value; }
        }

        public string CODIGO_NCM
        {
            get { return myCODIGO_NCM; }
            set
            {
                // Only the value returned by Texto.Pegar_Numeros is measured and stored. It must
                // be exactly 8 characters, or a translated DocumentoInvalido_Exception for "NCM"
                // is thrown and the previous code is kept.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                if (value.Length == 8)
                    myCODIGO_NCM = value;
                else
                    throw Erros.Traduzir_Erro(new DocumentoInvalido_Exception("NCM"));
            }
        }

        public string CODIGO_MERCADORIA
        {
            get { return myCODIGO_MERCADORIA; }
            set { myCODIGO_MERCADORIA = value; }
        }

        public string CODIGO_GTIN
        {
            get { return myCODIGO_GTIN; }
            set { myCODIGO_GTIN = value; }
        }

        public string UNIDADE_MERCADORIA
        {
            get { return myUNIDADE_MERCADORIA; }
            // No exception is raised here: a value not found in myUnidades, including null or a
            // different letter case such as "KG", is stored as "99".
            set
            {
                //validar se a unidade é válida
                if (Eh_Unidade_Valida(value))
                    myUNIDADE_MERCADORIA = value;
                else
                    myUNIDADE_MERCADORIA = "99";
            }
        }

        public double VALOR_SAIDA_MERCADORIA_INTERESTADUAL
        {
            get { return myVALOR_SAIDA_MERCADORIA_INTERESTADUAL; }
            set { myVALOR_SAIDA_MERCADORIA_INTERESTADUAL = value; }
        }

        public double VALOR_PARCELA_IMPORTADA_EXTERIOR
        {
            get { return myVALOR_PARCELA_IMPORTADA_EXTERIOR; }
            set { myVALOR_PARCELA_IMPORTADA_EXTERIOR = value; }
        }

        public double CONTEUDO_IMPORTACAO_CI
        {
            get { return myCONTEUDO_IMPORTACAO_CI; }
            set { myCONTEUDO_IMPORTACAO_CI = value; }
        }

        public string CODIGO_FCI
        {
            get { return myCODIGO_FCI; }
            set { myCODIGO_FCI = value; }
        }

        public string IN_VALIDACAO_FICHA
        {
            get { return myIN_VALIDACAO_FICHA; }
            set { myIN_VALIDACAO_FICHA = value; }
        }

        #endregion

        #region Construtor

        public clsReg_5020()
        { }

        /// <summary>
        /// Reads indices 0 to 10 and needs at least eleven items. Indices 6 to 8 are parsed with
        /// pt-BR rules, where the comma is the decimal separator and the period groups thousands,
        /// so "1.234,56" becomes 1234.56; text that does not parse throws FormatException. The unit
        /// and NCM are stored raw, bypassing the unit list and the length check.
        /// </summary>
        public clsReg_5020(List<string> sCampos)
        {
            try
            {
                myTIPO_REGISTRO = sCampos[0];
                myNOME_MERCADORIA = sCampos[1];
                myCODIGO_NCM = sCampos[2];
                myCODIGO_MERCADORIA = sCampos[3];
                myCODIGO_GTIN = sCampos[4];
                myUNIDADE_MERCADORIA = sCampos[5];
                myVALOR_SAIDA_MERCADORIA_INTERESTADUAL = Convert.ToDouble(sCampos[6], CultureInfo.GetCultureInfo("pt-BR"));
                myVALOR_PARCELA_IMPORTADA_EXTERIOR = Convert.ToDouble(sCampos[7], CultureInfo.GetCultureInfo("pt-BR"));
                myCONTEUDO_IMPORTACAO_CI = Convert.ToDouble(sCampos[8], CultureInfo.GetCultureInfo("pt-BR"));
                myCODIGO_FCI = sCampos[9];
                myIN_VALIDACAO_FICHA = sCampos[10];
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Scans myUnidades in order and stops at the first match; string == is ordinal and
        /// case-sensitive, and null equals no entry, so null returns false.
        /// </summary>
        public bool Eh_Unidade_Valida(string sUnidade)
        {
            bool bValida = false;

            //validar unidades
            foreach (string sUni in myUnidades)
            {
                if (sUni == sUnidade)
                {
                    bValida = true;
                    break;
                }
            }

            return bValida;
        }

        /// <summary>
        /// Writes nine pipe-separated fields ending with the import content. The amounts go through
        /// Numeros.Formatar_Numero with 2 and "pt-BR", the same culture name the list constructor
        /// parses with.
        /// </summary>
        public override string ToString()
        {
            StringBuilder objBuilder = new StringBuilder();

            objBuilder.AppendFormat("{0}|", myTIPO_REGISTRO);
            objBuilder.AppendFormat("{0}|", myNOME_MERCADORIA);
            objBuilder.AppendFormat("{0}|", myCODIGO_NCM);
            objBuilder.AppendFormat("{0}|", myCODIGO_MERCADORIA);
            objBuilder.AppendFormat("{0}|", myCODIGO_GTIN);
            objBuilder.AppendFormat("{0}|", myUNIDADE_MERCADORIA);
            objBuilder.AppendFormat("{0}|", Numeros.Formatar_Numero(myVALOR_SAIDA_MERCADORIA_INTERESTADUAL, 2, false, "pt-BR"));
            objBuilder.AppendFormat("{0}|", Numeros.Formatar_Numero(myVALOR_PARCELA_IMPORTADA_EXTERIOR, 2, false, "pt-BR"));
            objBuilder.AppendFormat("{0}", Numeros.Formatar_Numero(myCONTEUDO_IMPORTACAO_CI, 2, false, "pt-BR"));

            return objBuilder.ToString();
        }

        #endregion
    }
}

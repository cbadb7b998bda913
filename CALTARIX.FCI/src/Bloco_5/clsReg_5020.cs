/*
 * Models one product sheet of block 5: callers fill it through setters, or the list constructor
 * rebuilds it from a pipe-split line, and ToString gives the line written for each product. The
 * setters normalize input: the NCM keeps only digits and must come to eight, and the unit is
 * checked against the fixed table by Eh_Unidade_Valida, falling back to "99". The constructor
 * stores the text fields raw and parses the three amounts in Brazilian number format, so reading
 * and writing both use a comma for decimals.
 */
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CALTARIX.FCI.Bloco_5
{
    /// <summary>
    /// One product sheet. Only nine fields are written; the FCI code and validation flag come only
    /// from a returned file.
    /// </summary>
    public class clsReg_5020
    {
        #region Fields
        /// <summary>
        /// Accepted units. Comparison is exact and case-sensitive, so "KG" is not "kg"; "99" is the
        /// code for unknown units.
        /// </summary>
        private string[] myUnidades = { "A", "Ah", "ASTM", "Bq", "°C", "CCD", "cg", "cm", "cm2", "cm3", "cN", "cSt", "DCI", "g", "Gbit", "GHz", "h", "HP", "HRC", "Hz", "ISO", "IV", "kbit", "kcal", "kg", "kgf", "kHz", "kN", "kPa", "kV", "kVA", "kvar", "kW", "l", "m", "m-", "m2", "m3", "mbar", "Mbit", "µCi", "mg", "MHz", "min", "mm", "mN", "MPa", "MW", "N", "n°", "nm", "Nm", "ns", "o-", "p-", "pH", "s", "t", "UV", "V", "vol", "W", "x°", "%", "pç", "unid", "99" };

        private string myTIPO_REGISTRO = "5020";
        private string myNOME_MERCADORIA = string.Empty;
        private string myCODIGO_NCM = string.Empty;
        private string myCODIGO_MERCADORIA = string.Empty;
        private string myCODIGO_GTIN = string.Empty;
        private string myUNIDADE_MERCADORIA = string.Empty;
        /// <summary>
        /// The three amounts are independent: nothing here derives the import content from the
        /// other two, and no setter checks range or sign.
        /// </summary>
        private double myVALOR_SAIDA_MERCADORIA_INTERESTADUAL = 0;
        private double myVALOR_PARCELA_IMPORTADA_EXTERIOR = 0;
        private double myCONTEUDO_IMPORTACAO_CI = 0;
        private string myCODIGO_FCI = string.Empty;
        private string myIN_VALIDACAO_FICHA = string.Empty;
        #endregion Fields

        #region Constructors

        public clsReg_5020()
        {
        }

        public clsReg_5020(List<string> sCampos)
        {
            // Needs at least eleven entries, indexes 0 to 10; fewer raise
            // ArgumentOutOfRangeException, which is rethrown unchanged.
            try
            {
                myTIPO_REGISTRO = sCampos[0];
                myNOME_MERCADORIA = sCampos[1];
                myCODIGO_NCM = sCampos[2];
                myCODIGO_MERCADORIA = sCampos[3];
                myCODIGO_GTIN = sCampos[4];
                // Unit and NCM are taken raw here, so a unit outside the table is kept as read
                // rather than turned into "99".
                myUNIDADE_MERCADORIA = sCampos[5];
                // pt-BR uses a period for thousands and a comma for decimals, so "1.234,50" parses
                // to 1234.5; an empty field raises FormatException.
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

        #endregion Constructors

        #region Properties

        public string NOME_MERCADORIA
        {
            set { myNOME_MERCADORIA = value; }
            get { return myNOME_MERCADORIA; }
        }

        /// <summary>
        /// A stripped length other than eight throws and leaves the earlier code in place; for
        /// example "8471.30" gives six digits.
        /// </summary>
        public string CODIGO_NCM
        {
            set
            {
                value = Texto.Pegar_Numeros(value);
                // Eight digits after stripping; "8471.30.12" becomes "84713012" and is accepted.
                if (value.Length == 8)
                    myCODIGO_NCM = value;
                else
                    throw Erros.Traduzir_Erro(new DocumentoInvalido_Exception("NCM"));
            }
            get { return myCODIGO_NCM; }
        }

        public string CODIGO_MERCADORIA
        {
            set { myCODIGO_MERCADORIA = value; }
            get { return myCODIGO_MERCADORIA; }
        }

        public string CODIGO_GTIN
        {
            set { myCODIGO_GTIN = value; }
            get { return myCODIGO_GTIN; }
        }

        public string UNIDADE_MERCADORIA
        {
            set
            {
                // Unknown units are replaced with "99" rather than rejected.
                if (Eh_Unidade_Valida(value))
                    myUNIDADE_MERCADORIA = value;
                else
                    myUNIDADE_MERCADORIA = "99"; // unidades desconhecidas
            }
            get { return myUNIDADE_MERCADORIA; }
        }

        public double VALOR_SAIDA_MERCADORIA_INTERESTADUAL
        {
            set { myVALOR_SAIDA_MERCADORIA_INTERESTADUAL = value; }
            get { return myVALOR_SAIDA_MERCADORIA_INTERESTADUAL; }
        }

        public double VALOR_PARCELA_IMPORTADA_EXTERIOR
        {
            set { myVALOR_PARCELA_IMPORTADA_EXTERIOR = value; }
            get { return myVALOR_PARCELA_IMPORTADA_EXTERIOR; }
        }

        public double CONTEUDO_IMPORTACAO_CI
        {
            set { myCONTEUDO_IMPORTACAO_CI = value; }
            get { return myCONTEUDO_IMPORTACAO_CI; }
        }

        /// <summary>
        /// Set only by callers or the list constructor. ToString leaves it and IN_VALIDACAO_FICHA
        /// out, so neither reaches a written line.
        /// </summary>
        public string CODIGO_FCI
        {
            set { myCODIGO_FCI = value; }
            get { return myCODIGO_FCI; }
        }

        public string IN_VALIDACAO_FICHA
        {
            set { myIN_VALIDACAO_FICHA = value; }
            get { return myIN_VALIDACAO_FICHA; }
        }

        #endregion Properties

        #region Private Methods
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Linear scan with ordinal equality over the table. Null or an empty string matches
        /// nothing and returns false, so the unit setter stores "99" for them.
        /// </summary>
        public bool Eh_Unidade_Valida(string sUnidade)
        {
            bool bRetorno = false;

            foreach (var sUnidValida in myUnidades)
            {
                if (sUnidValida == sUnidade)
                {
                    bRetorno = true;
                    break;
                }
            }

            return bRetorno;
        }

        public override string ToString()
        {
            StringBuilder Linha = new StringBuilder();

            Linha.AppendFormat("{0}|", myTIPO_REGISTRO);
            // Name, product code and GTIN are written as stored; a pipe in any of them would add
            // fields and shift positions when the line is read back.
            Linha.AppendFormat("{0}|", myNOME_MERCADORIA);
            Linha.AppendFormat("{0}|", myCODIGO_NCM);
            Linha.AppendFormat("{0}|", myCODIGO_MERCADORIA);
            Linha.AppendFormat("{0}|", myCODIGO_GTIN);
            Linha.AppendFormat("{0}|", myUNIDADE_MERCADORIA);
            // The values are formatted with 2 decimals in pt-BR, so 1234.5 comes out with a comma
            // as the decimal separator.
            Linha.AppendFormat("{0}|", Numeros.Formatar_Numero(myVALOR_SAIDA_MERCADORIA_INTERESTADUAL, 2, false, "pt-BR"));
            Linha.AppendFormat("{0}|", Numeros.Formatar_Numero(myVALOR_PARCELA_IMPORTADA_EXTERIOR, 2, false, "pt-BR"));
            Linha.AppendFormat("{0}", Numeros.Formatar_Numero(myCONTEUDO_IMPORTACAO_CI, 2, false, "pt-BR"));

            return Linha.ToString();
        }

        #endregion Public Methods
    }
}

/*
 * Holds the establishment record of type 0010 and writes all eight of its fields as one
 * pipe-separated line. The fields are CNPJ, company name, state registration, address, postal
 * code, municipality and state. The CNPJ, registration, postal code and state setters clean or
 * check what they receive, while the name, address and municipality are stored as given. The list
 * constructor fills every field straight from a split line without those checks.
 */
namespace CALTARIX.FCI.Std.Bloco_0
{
    #region Imports
    using CALTARIX.Exceptions;
    using CALTARIX.Funcoes;
    using System.Collections.Generic;
    using System.Text;
    #endregion

    public class clsReg_0010
    {
        #region Campos

        private string myTIPO_REGISTRO = "0010";
        private string myCNPJ_CONTRIBUINTE = string.Empty;
        private string myNOME_RAZAO_SOCIAL = string.Empty;
        private string myINSCRICAO_ESTADUAL = string.Empty;
        private string myENDERECO_ESTABELECIMENTO = string.Empty;
        private string myCEP = string.Empty;
        private string myMUNICIPIO = string.Empty;
        private string myUF = string.Empty;

        #endregion

        #region Propriedades

        public string CNPJ_CONTRIBUINTE
        {
            get { return myCNPJ_CONTRIBUINTE; }
            set
            {
                // As in record 0000, only the result of Texto.Pegar_Numeros is checked by
                // Documentos.Eh_CNPJ_Valido; a rejected value throws and keeps the old CNPJ.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);

                if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                    myCNPJ_CONTRIBUINTE = value;
                else
                    throw Erros.Traduzir_Erro(new DocumentoInvalido_Exception("CNPJ"));
            }
        }

        public string NOME_RAZAO_SOCIAL
        {
            get { return myNOME_RAZAO_SOCIAL; }
            set { myNOME_RAZAO_SOCIAL = value; }
        }

        public string INSCRICAO_ESTADUAL
        {
            get { return myINSCRICAO_ESTADUAL; }
            set
            {
                // Only the result of Texto.Pegar_Numeros is stored, and no check follows, so
                // whatever that call returns is accepted.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                myINSCRICAO_ESTADUAL = value;
            }
        }

        public string ENDERECO_ESTABELECIMENTO
        {
            get { return myENDERECO_ESTABELECIMENTO; }
            set { myENDERECO_ESTABELECIMENTO = value; }
        }

        public string CEP
        {
            get { return myCEP; }
            set
            {
                // Same treatment as the state registration: passed through Texto.Pegar_Numeros and
                // stored with no length check.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);
                myCEP = value;
            }
        }

        public string MUNICIPIO
        {
            get { return myMUNICIPIO; }
            set { myMUNICIPIO = value; }
        }

        public string UF
        {
            get { return myUF; }
            set
            {
                // The value must satisfy Util.Eh_UF_Valida; otherwise a
                // CampoNaoPreenchido_Exception for "UF" is translated and thrown, and the old
                // state value is kept.
                if (CALTARIX.Funcoes.Util.Eh_UF_Valida(value))
                    myUF = value;
                else
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF"));
            }
        }

        #endregion

        #region Construtor

        public clsReg_0010()
        { }

        /// <summary>
        /// Reads indices 0 to 7 in file order and needs at least eight items; values are stored
        /// raw, so a loaded CNPJ or state code is not checked here.
        /// </summary>
        public clsReg_0010(List<string> sCampos)
        {
            try
            {
                myTIPO_REGISTRO = sCampos[0];
                myCNPJ_CONTRIBUINTE = sCampos[1];
                myNOME_RAZAO_SOCIAL = sCampos[2];
                myINSCRICAO_ESTADUAL = sCampos[3];
                myENDERECO_ESTABELECIMENTO = sCampos[4];
                myCEP = sCampos[5];
                myMUNICIPIO = sCampos[6];
                myUF = sCampos[7];
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Emits all eight fields in constructor order, separated by pipes, with no trailing pipe
        /// after the state.
        /// </summary>
        public override string ToString()
        {
            StringBuilder objBuilder = new StringBuilder();

            objBuilder.AppendFormat("{0}|", myTIPO_REGISTRO);
            objBuilder.AppendFormat("{0}|", myCNPJ_CONTRIBUINTE);
            objBuilder.AppendFormat("{0}|", myNOME_RAZAO_SOCIAL);
            objBuilder.AppendFormat("{0}|", myINSCRICAO_ESTADUAL);
            objBuilder.AppendFormat("{0}|", myENDERECO_ESTABELECIMENTO);
            objBuilder.AppendFormat("{0}|", myCEP);
            objBuilder.AppendFormat("{0}|", myMUNICIPIO);
            objBuilder.AppendFormat("{0}", myUF);

            return objBuilder.ToString();
        }

        #endregion
    }
}

/*
 * Holds one company-data line of the FCI file: the setters clean and check values that callers
 * type in, the list constructor rebuilds the record from a line already split on pipes, and
 * ToString joins the eight fields back with seven pipes. The two paths differ. Values from the
 * constructor are stored exactly as read, while the setters strip non-digits from CNPJ,
 * registration and CEP and throw on a bad CNPJ or UF.
 */
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using System.Collections.Generic;
using System.Text;

namespace CALTARIX.FCI.Bloco_0
{
    /// <summary>
    /// Company data record. All eight fields are written in this order, separated by pipes.
    /// </summary>
    public class clsReg_0010
    {

        #region Fields
        /// <summary>
        /// Preset to the record code; the list constructor replaces it with whatever field 0 holds.
        /// </summary>
        private string myTIPO_REGISTRO = "0010";
        private string myCNPJ_CONTRIBUINTE = string.Empty; // tamanho fixo
        private string myNOME_RAZAO_SOCIAL = string.Empty;
        private string myINSCRICAO_ESTADUAL = string.Empty;
        private string myENDERECO_ESTABELECIMENTO = string.Empty;
        private string myCEP = string.Empty;
        private string myMUNICIPIO = string.Empty;
        private string myUF = string.Empty;
        #endregion Fields

        #region Constructors

        public clsReg_0010()
        {
        }

        /// <summary>
        /// Fields are assigned raw from the file and skip the digit stripping and checks the
        /// setters apply.
        /// </summary>
        public clsReg_0010(List<string> sCampos)
        {
            // Needs at least eight entries, since indexes 0 to 7 are read. Fewer raise
            // ArgumentOutOfRangeException through the rethrow, and extra entries are ignored.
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

        #endregion Constructors

        #region Properties

        public string CNPJ_CONTRIBUINTE
        {
            set
            {
                // Digits only; an invalid CNPJ throws instead of being stored.
                value = Texto.Pegar_Numeros(value);
                // The throw comes before any assignment, so on failure the field keeps its
                // previous value.
                if (Documentos.Eh_CNPJ_Valido(value))
                    myCNPJ_CONTRIBUINTE = value;
                else
                    throw Erros.Traduzir_Erro(new DocumentoInvalido_Exception("CNPJ"));
            }
            get { return myCNPJ_CONTRIBUINTE; }
        }

        public string NOME_RAZAO_SOCIAL
        {
            // Stored as given, without the accent removal that the header record applies to its
            // name.
            set { myNOME_RAZAO_SOCIAL = value; }
            get { return myNOME_RAZAO_SOCIAL; }
        }

        public string INSCRICAO_ESTADUAL
        {
            // Only digits are kept, so punctuation in the registration number is dropped.
            set
            {
                value = Texto.Pegar_Numeros(value);
                myINSCRICAO_ESTADUAL = value;
            }
            get { return myINSCRICAO_ESTADUAL; }
        }

        public string ENDERECO_ESTABELECIMENTO
        {
            set { myENDERECO_ESTABELECIMENTO = value; }
            get { return myENDERECO_ESTABELECIMENTO; }
        }

        public string CEP
        {
            set
            {
                // Only digits are kept; the length is not checked.
                value = Texto.Pegar_Numeros(value);
                myCEP = value;
            }
            get { return myCEP; }
        }

        public string MUNICIPIO
        {
            set { myMUNICIPIO = value; }
            get { return myMUNICIPIO; }
        }

        public string UF
        {
            set
            {
                // An invalid UF throws a not-filled error instead of being stored.
                if (Util.Eh_UF_Valida(value))
                    myUF = value;
                else
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF"));
            }
            get { return myUF; }
        }

        #endregion Properties

        #region Private Methods
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// A default instance gives "0010|||||||": seven pipes and eight fields, which Split turns
        /// back into exactly the eight entries the list constructor reads. A pipe inside any value
        /// would add a field and shift every later position when the line is read back.
        /// </summary>
        public override string ToString()
        {
            StringBuilder Linha = new StringBuilder();

            Linha.AppendFormat("{0}|", myTIPO_REGISTRO);
            Linha.AppendFormat("{0}|", myCNPJ_CONTRIBUINTE);
            Linha.AppendFormat("{0}|", myNOME_RAZAO_SOCIAL);
            Linha.AppendFormat("{0}|", myINSCRICAO_ESTADUAL);
            Linha.AppendFormat("{0}|", myENDERECO_ESTABELECIMENTO);
            Linha.AppendFormat("{0}|", myCEP);
            Linha.AppendFormat("{0}|", myMUNICIPIO);
            // UF is last and has no trailing pipe, so the line ends with the state code.
            Linha.AppendFormat("{0}", myUF);

            return Linha.ToString();
        }

        #endregion Public Methods

    }
}

/*
 * Holds the header record of type 0000: the taxpayer's CNPJ, name and layout version, plus hash,
 * reception and validation fields that are set only inside the assembly or by loading. It writes
 * the record back as a pipe-separated line. Fields are filled either through the public
 * properties, which clean and check their input, or all at once by the list constructor, which
 * stores the raw strings of a split line. ToString emits only the first four fields.
 */
namespace CALTARIX.FCI.Std.Bloco_0
{
    #region Imports
    using CALTARIX.Exceptions;
    using CALTARIX.Funcoes;
    using System;
    using System.Collections.Generic;
    using System.Text;
    #endregion

    public class clsReg_0000
    {
        #region Campos

        /// <summary>
        /// Record type written as the first field; the list constructor overwrites it with whatever
        /// the line's first field holds.
        /// </summary>
        private string myTIPO_REGISTRO = "0000";
        private string myCNPJ_CONTRIBUINTE = string.Empty;
        private string myNOME_CONTRIBUINTE = string.Empty;
        private string myVERSAO_LEIAUTE = "1.0";
        private string myHASH_CODE = string.Empty;
        private DateTime myDT_RECEPCAO_ARQUIVO = DateTime.MinValue;
        private string myCOD_RECEPCAO_ARQUIVO = string.Empty;
        private DateTime myDT_VALIDACAO_ARQUIVO = DateTime.MinValue;
        private string myIN_VALIDACAO_ARQUIVO = string.Empty;

        #endregion Campos

        #region Propriedades

        public string CNPJ_CONTRIBUINTE
        {
            get { return myCNPJ_CONTRIBUINTE; }
            set
            {
                // The input is first passed through Texto.Pegar_Numeros, and only that result is
                // checked and stored, not the caller's text.
                value = CALTARIX.Funcoes.Texto.Pegar_Numeros(value);

                // A value rejected by Documentos.Eh_CNPJ_Valido throws the exception returned by
                // Erros.Traduzir_Erro and leaves the previous CNPJ in place.
                if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(value))
                    myCNPJ_CONTRIBUINTE = value;
                else
                    throw Erros.Traduzir_Erro(new DocumentoInvalido_Exception("CNPJ"));
            }
        }

        public string NOME_CONTRIBUINTE
        {
            get { return myNOME_CONTRIBUINTE; }
            // Every assigned name goes through Texto.Remover_Acentos, so the stored name can
            // differ from the text given.
            set { myNOME_CONTRIBUINTE = CALTARIX.Funcoes.Texto.Remover_Acentos(value); }
        }

        public string VERSAO_LEIAUTE
        {
            get { return myVERSAO_LEIAUTE; }
            internal set { myVERSAO_LEIAUTE = value; }
        }

        public string HASH_CODE
        {
            get { return myHASH_CODE; }
            internal set { myHASH_CODE = value; }
        }

        public DateTime DT_RECEPCAO_ARQUIVO
        {
            get { return myDT_RECEPCAO_ARQUIVO; }
            internal set { myDT_RECEPCAO_ARQUIVO = value; }
        }

        public string COD_RECEPCAO_ARQUIVO
        {
            get { return myCOD_RECEPCAO_ARQUIVO; }
            internal set { myCOD_RECEPCAO_ARQUIVO = value; }
        }

        public DateTime DT_VALIDACAO_ARQUIVO
        {
            get { return myDT_VALIDACAO_ARQUIVO; }
            internal set { myDT_VALIDACAO_ARQUIVO = value; }
        }

        public string IN_VALIDACAO_ARQUIVO
        {
            get { return myIN_VALIDACAO_ARQUIVO; }
            internal set { myIN_VALIDACAO_ARQUIVO = value; }
        }

        #endregion

        #region Construtor

        public clsReg_0000()
        { }

        /// <summary>
        /// Expects the fields of one split line in file order, indices 0 to 8, so a list shorter
        /// than nine items throws ArgumentOutOfRangeException. Values bypass the CNPJ check and the
        /// accent removal. Indices 5 and 7 go through Convert.ToDateTime with the current culture,
        /// so date text that culture cannot parse throws FormatException.
        /// </summary>
        public clsReg_0000(List<string> sCampos)
        {
            try
            {
                myTIPO_REGISTRO = sCampos[0];
                myCNPJ_CONTRIBUINTE = sCampos[1];
                myNOME_CONTRIBUINTE = sCampos[2];
                myVERSAO_LEIAUTE = sCampos[3];
                myHASH_CODE = sCampos[4];
                myDT_RECEPCAO_ARQUIVO = Convert.ToDateTime(sCampos[5]);
                myCOD_RECEPCAO_ARQUIVO = sCampos[6];
                myDT_VALIDACAO_ARQUIVO = Convert.ToDateTime(sCampos[7]);
                myIN_VALIDACAO_ARQUIVO = sCampos[8];
            }
            catch
            {
                throw;
            }
        }

        #endregion Construtor

        #region Métodos

        /// <summary>
        /// Writes type, CNPJ, name and version separated by pipes, for example 0000|cnpj|name|1.0;
        /// the hash, reception and validation fields are held but not written here.
        /// </summary>
        public override string ToString()
        {
            StringBuilder objBuilder = new StringBuilder();

            objBuilder.AppendFormat("{0}|", myTIPO_REGISTRO);
            objBuilder.AppendFormat("{0}|", myCNPJ_CONTRIBUINTE);
            objBuilder.AppendFormat("{0}|", myNOME_CONTRIBUINTE);
            objBuilder.AppendFormat("{0}", myVERSAO_LEIAUTE);

            return objBuilder.ToString();
        }

        #endregion Métodos
    }
}

/*
 * Holds the header record of block 0 as nine text and date fields, and writes it back as one
 * pipe-separated line. The list constructor copies fields by position with no checks, while the
 * public CNPJ and name setters clean and validate their input. The other properties can be set
 * only from inside the assembly. ToString emits just the record type, CNPJ, name and layout
 * version, so the reception and validation fields stay in memory but are not written.
 */
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Text;

namespace CALTARIX.FCI.Bloco_0
{
    public class clsReg_0000
    {

        #region Fields
        private string myTIPO_REGISTRO = "0000";
        private string myCNPJ_CONTRIBUINTE = string.Empty; // tamanho fixo
        private string myNOME_CONTRIBUINTE = string.Empty; // tamanho variavel
        private string myVERSAO_LEIAUTE = "1.0"; // tamanho variavel
        private string myHASH_CODE = string.Empty; // tamanho fixo
        private DateTime myDT_RECEPCAO_ARQUIVO = DateTime.MinValue;
        private string myCOD_RECEPCAO_ARQUIVO = string.Empty;
        private DateTime myDT_VALIDACAO_ARQUIVO = DateTime.MinValue;
        private string myIN_VALIDACAO_ARQUIVO = string.Empty;
        #endregion Fields

        #region Constructors

        public clsReg_0000()
        {
        }

        /// <summary>
        /// Fields are taken by position, from index 0 for the record type to index 8 for the
        /// validation indicator, so a list with fewer than nine entries throws
        /// ArgumentOutOfRangeException. Values go straight into the fields, skipping the CNPJ check
        /// and name cleaning that the setters apply.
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
                // Convert.ToDateTime parses with the current culture, and an empty or malformed
                // text throws FormatException. The rethrow below passes that exception to the
                // caller unchanged.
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

        #endregion Constructors

        #region Properties

        public string CNPJ_CONTRIBUINTE
        {
            set
            {
                // Only the result of Texto.Pegar_Numeros is checked and stored. When
                // Documentos.Eh_CNPJ_Valido rejects it, the previous value is kept and the
                // exception built by Erros.Traduzir_Erro is thrown.
                value = Texto.Pegar_Numeros(value);
                if (Documentos.Eh_CNPJ_Valido(value))
                    myCNPJ_CONTRIBUINTE = value;
                else
                    throw Erros.Traduzir_Erro(new DocumentoInvalido_Exception("CNPJ"));
            }
            get { return myCNPJ_CONTRIBUINTE; }
        }

        public string NOME_CONTRIBUINTE
        {
            set
            {
                // The stored name is the result of Texto.Remover_Acentos, so reading it back may
                // differ from what was assigned.
                myNOME_CONTRIBUINTE = Texto.Remover_Acentos(value);
            }
            get { return myNOME_CONTRIBUINTE; }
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

        #endregion Properties

        #region Private Methods
        #endregion Private Methods

        #region Public Methods

        public override string ToString()
        {
            StringBuilder Linha = new StringBuilder();

            Linha.AppendFormat("{0}|", myTIPO_REGISTRO);
            Linha.AppendFormat("{0}|", myCNPJ_CONTRIBUINTE);
            Linha.AppendFormat("{0}|", myNOME_CONTRIBUINTE);
            Linha.AppendFormat("{0}", myVERSAO_LEIAUTE);

            return Linha.ToString();
        }

        #endregion Public Methods
    }
}

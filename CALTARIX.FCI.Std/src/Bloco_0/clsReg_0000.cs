/*
 * Holds the opening record "0000" and turns it to and from a pipe-separated line. Public setters
 * clean and check the CNPJ and strip accents from the name. The reception and validation fields
 * can only be set inside the assembly. The list constructor fills every field straight from a
 * split line, skipping those setter rules. ToString writes back only the type, CNPJ, name and
 * layout version.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;

namespace CALTARIX.FCI.Std.Bloco_0
{
    /// <summary>
    /// Abertura do Arquivo Digital
    /// </summary>
    public class clsReg_0000
    {
        private String myTIPO_REGISTRO = "0000";
        
        private String myCNPJ_CONTRIBUINTE = String.Empty;
        public String CNPJ_CONTRIBUINTE
        {
            get { return myCNPJ_CONTRIBUINTE; }
            set
            {
                //Remover formatação
                value = Documentos.Limpar_CNPJ_CPF(value);
                // Formatting is removed before the check, so a masked CNPJ is judged on its bare
                // form. If the check fails, the error from Erros.Traduzir_Erro is thrown and the
                // previous value stays.
                if(Documentos.Eh_CNPJ_Valido(value))
                    myCNPJ_CONTRIBUINTE = value;
                else
                    throw Erros.Traduzir_Erro(new DocumentoInvalido_Exception("CNPJ"));
            }
        }

        private String myNOME_CONTRIBUINTE = String.Empty;
        public String NOME_CONTRIBUINTE
        {
            get { return myNOME_CONTRIBUINTE; }
            // Accents are removed on every assignment, so the getter returns the altered text
            // rather than what the caller passed.
            set { myNOME_CONTRIBUINTE = Texto.Remover_Acentos(value); }
        }

        private String myVERSAO_LEIAUTE = "1.0";
        public String VERSAO_LEIAUTE
        {
            get { return myVERSAO_LEIAUTE; }
            internal set { myVERSAO_LEIAUTE = value; }
        }

        private String myHASH_CODE = String.Empty;
        public String HASH_CODE
        {
            get { return myHASH_CODE; }
            internal set { myHASH_CODE = value; }
        }

        private DateTime myDT_RECEPCAO_ARQUIVO = DateTime.MinValue;
        public DateTime DT_RECEPCAO_ARQUIVO
        {
            get { return myDT_RECEPCAO_ARQUIVO; }
            internal set { myDT_RECEPCAO_ARQUIVO = value; }
        }

        private String myCOD_RECEPCAO_ARQUIVO = String.Empty;
        public String COD_RECEPCAO_ARQUIVO
        {
            get { return myCOD_RECEPCAO_ARQUIVO; }
            internal set { myCOD_RECEPCAO_ARQUIVO = value; }
        }

        private DateTime myDT_VALIDACAO_ARQUIVO = DateTime.MinValue;
        public DateTime DT_VALIDACAO_ARQUIVO
        {
            get { return myDT_VALIDACAO_ARQUIVO; }
            internal set { myDT_VALIDACAO_ARQUIVO = value; }
        }

        private String myIN_VALIDACAO_ARQUIVO = String.Empty;
        /// <summary>
        /// Propriedade ficará em branco até que seja processado pela SEFAZ
        /// </summary>
        public String IN_VALIDACAO_ARQUIVO
        {
            get { return myIN_VALIDACAO_ARQUIVO; }
            internal set { myIN_VALIDACAO_ARQUIVO = value; }
        }
        public clsReg_0000() { }

        /// <summary>
        /// The list must hold at least nine items in file order, or indexing throws
        /// ArgumentOutOfRangeException. Values go into the fields directly, without the CNPJ check
        /// or accent removal done by the setters.
        /// </summary>
        public clsReg_0000(List<String> sCampos)
        {
            try
            {
                myTIPO_REGISTRO = sCampos[0];
                myCNPJ_CONTRIBUINTE = sCampos[1];
                myNOME_CONTRIBUINTE = sCampos[2];
                myVERSAO_LEIAUTE = sCampos[3];
                myHASH_CODE = sCampos[4];
                // Convert.ToDateTime parses with the current culture, and an empty field throws
                // FormatException. The catch block rethrows it unchanged.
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

        /// <summary>
        /// Retorna a linha para ser inclusa no arquivo de envio do FCI
        /// </summary>
        /// <returns>Linha com os dados do registro</returns>
        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            // Every field but the last is followed by "|", giving four fields such as
            // "0000|<CNPJ>|<name>|1.0".
            registro.AppendFormat("{0}|", myTIPO_REGISTRO);
            registro.AppendFormat("{0}|", myCNPJ_CONTRIBUINTE);
            registro.AppendFormat("{0}|", myNOME_CONTRIBUINTE);
            registro.AppendFormat("{0}", myVERSAO_LEIAUTE);
            return registro.ToString();
        }
    }
}

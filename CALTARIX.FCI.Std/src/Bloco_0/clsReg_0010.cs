/*
 * Holds the contributor record "0010" and writes it as one pipe-separated line. It stores the
 * CNPJ, legal name, state registration, address, postal code, city and UF. The CNPJ and UF setters
 * throw on input they reject. The state registration and postal code setters store the result of
 * Texto.Pegar_Numeros, and the remaining setters keep values as given. The list constructor copies
 * the split line straight into the fields, so none of these setter rules apply to loaded data.
 */
using System;
using System.Collections.Generic;
using CALTARIX.Exceptions;
using CALTARIX.Funcoes;

namespace CALTARIX.FCI.Std.Bloco_0
{
    /// <summary>
    /// Identificação do contribuinte que remeterá o FCI
    /// </summary>
    public class clsReg_0010
    {
        private String myTIPO_REGISTRO = "0010";
        
        private String myCNPJ_CONTRIBUINTE = String.Empty;
        public String CNPJ_CONTRIBUINTE 
        {
            get { return myCNPJ_CONTRIBUINTE; }
            set 
            {
                //Remover formatação
                value = Documentos.Limpar_CNPJ_CPF(value);
                // A CNPJ that still fails Documentos.Eh_CNPJ_Valido after cleaning throws, and the
                // stored value is left unchanged.
                if (Documentos.Eh_CNPJ_Valido(value))
                    myCNPJ_CONTRIBUINTE = value;
                else
                    throw Erros.Traduzir_Erro(new DocumentoInvalido_Exception("CNPJ"));
            }
        }

        private String myNOME_RAZAO_SOCIAL = String.Empty;
        public String NOME_RAZAO_SOCIAL
        {
            get { return myNOME_RAZAO_SOCIAL; }
            set { myNOME_RAZAO_SOCIAL = value; }
        }

        private String myINSCRICAO_ESTADUAL = String.Empty;
        public String INSCRICAO_ESTADUAL
        {
            get { return myINSCRICAO_ESTADUAL; }
            set
            {
                //Remover formatação
                value = Texto.Pegar_Numeros(value);
                // Only the output of Texto.Pegar_Numeros is kept, and no length or emptiness check
                // follows.
                myINSCRICAO_ESTADUAL = value;
            }
        }

        private String myENDERECO_ESTABELECIMENTO = String.Empty;
        public String ENDERECO_ESTABELECIMENTO
        {
            get { return myENDERECO_ESTABELECIMENTO; }
            set { myENDERECO_ESTABELECIMENTO = value; }
        }

        private String myCEP = String.Empty;
        public String CEP
        {
            get { return myCEP; }
            set
            {
                //Remover formatação
                value = Texto.Pegar_Numeros(value);
                myCEP = value;
            }
        }

        private String myMUNICIPIO = String.Empty;
        public String MUNICIPIO
        {
            get { return myMUNICIPIO; }
            set { myMUNICIPIO = value; }
        }

        private String myUF = String.Empty;
        public String UF
        {
            get { return myUF; }
            set
            {
                // Any value rejected by Util.Eh_UF_Valida throws the CampoNaoPreenchido error, and
                // the previous UF stays in place.
                if (Util.Eh_UF_Valida(value))
                    myUF = value;
                else
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF"));
            }
        }
        public clsReg_0010() { }

        public clsReg_0010(List<String> sCampos)
        {
            try
            {
                // Needs at least eight items in file order; fewer throw
                // ArgumentOutOfRangeException, which the catch rethrows unchanged.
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

        /// <summary>
        /// Retorna a linha para ser inclusa no arquivo de envio do FCI
        /// </summary>
        /// <returns>Linha com os dados do registro</returns>
        public override string ToString()
        {
            System.Text.StringBuilder registro = new System.Text.StringBuilder();
            // Writes the eight fields in the same order the constructor reads them, each but the
            // last followed by "|". An empty field therefore shows up as two adjacent separators
            // and keeps its position.
            registro.AppendFormat("{0}|", myTIPO_REGISTRO);
            registro.AppendFormat("{0}|", myCNPJ_CONTRIBUINTE);
            registro.AppendFormat("{0}|", myNOME_RAZAO_SOCIAL);
            registro.AppendFormat("{0}|", myINSCRICAO_ESTADUAL);
            registro.AppendFormat("{0}|", myENDERECO_ESTABELECIMENTO);
            registro.AppendFormat("{0}|", myCEP);
            registro.AppendFormat("{0}|", myMUNICIPIO);
            registro.AppendFormat("{0}", myUF);
            return registro.ToString();
        }
    }
}

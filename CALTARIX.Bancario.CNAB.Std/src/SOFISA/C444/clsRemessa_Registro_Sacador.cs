/*
 * Builds the fixed-width remittance line of record type "5", which describes the sacador of a
 * title: its registration type, its registration number and its address. Callers set the
 * properties and call ToString. The widths passed to the helpers add up to 400 positions: 1 + 120
 * + 2 + 14 + 40 + 12 + 8 + 15 + 2 + 180 + 6. The registration number and CEP are reduced to digits
 * and filled with '0'. The free-text address fields have special characters removed and are filled
 * with blanks.
 */
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRemessa_Registro_Sacador
    {
        /// <summary>
        /// Record type for the first position; "5" identifies the sacador record.
        /// </summary>
        private string myCodigo_Registro = "5";

        /// <summary>
        /// This filler and myCNAB_02 have no property, so they remain empty and are written as 120
        /// and 180 blanks.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Defaults to CNPJ, so any other registration type must be set explicitly.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Pessoa myInscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pessoa.CNPJ;

        private string myInscricao_Numero = string.Empty;

        private string myLogradouro = string.Empty;

        private string myBairro = string.Empty;

        private string myCEP = string.Empty;

        private string myCidade = string.Empty;

        private string myEstado = string.Empty;

        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// Must be set by the caller to this line's position in the file; it is written into the
        /// last six positions.
        /// </summary>
        private int myNumero_Sequencial = 0;

        public string Codigo_Registro
        {
            get
            {
                return myCodigo_Registro;
            }
            set
            {
                myCodigo_Registro = value;
            }
        }

        public clsTipos_Enum.eTipo_Inscricao_Pessoa Inscricao_Tipo
        {
            get
            {
                return myInscricao_Tipo;
            }
            set
            {
                myInscricao_Tipo = value;
            }
        }

        public string Inscricao_Numero
        {
            get
            {
                return myInscricao_Numero;
            }
            set
            {
                myInscricao_Numero = value;
            }
        }

        public string Logradouro
        {
            get
            {
                return myLogradouro;
            }
            set
            {
                myLogradouro = value;
            }
        }

        public string Bairro
        {
            get
            {
                return myBairro;
            }
            set
            {
                myBairro = value;
            }
        }

        public string CEP
        {
            get
            {
                return myCEP;
            }
            set
            {
                myCEP = value;
            }
        }

        public string Cidade
        {
            get
            {
                return myCidade;
            }
            set
            {
                myCidade = value;
            }
        }

        public string Estado
        {
            get
            {
                return myEstado;
            }
            set
            {
                myEstado = value;
            }
        }

        public int Numero_Sequencial
        {
            get
            {
                return myNumero_Sequencial;
            }
            set
            {
                myNumero_Sequencial = value;
            }
        }

        public clsRemessa_Registro_Sacador()
        {
        }

        public override string ToString()
        {
            string xResultado = "";

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 120, ' ');

            // The enum's numeric value is formatted with two digits, so a value of 2 becomes "02".
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myInscricao_Tipo).ToString("00"), 2);

            // Only the digits of the number are kept, so dots, slashes and dashes take up no
            // space. The result is filled with '0' to 14 positions on the Esquerda side.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myInscricao_Numero), 14, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myLogradouro), 40, ' ');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myBairro), 12, ' ');

            // The CEP is also stripped to digits and fitted to 8 positions with '0', so
            // "01310-100" becomes "01310100".
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myCEP), 8, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myCidade), 15, ' ');

            // Unlike the other address fields, Estado is not cleaned of special characters; it is
            // only fitted to 2 positions.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEstado, 2, ' ');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 180, ' ');

            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            return Funcoes.Texto.Remover_Acentos(xResultado);
        }
    }
}

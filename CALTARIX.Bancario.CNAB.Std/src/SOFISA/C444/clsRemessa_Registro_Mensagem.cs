/*
 * Builds one fixed-width remittance line of record type "2", which carries up to five free-text
 * messages for a title. Callers fill the message and sequence properties, then call ToString to
 * get the line. The widths passed to the text helpers add up to 400 positions: 1 + 1 + 5 × 69 + 47
 * + 6.
 */
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRemessa_Registro_Mensagem
    {
        /// <summary>
        /// Record type written in the first position; the default "2" identifies the message
        /// record.
        /// </summary>
        private string myCodigo_Registro = "2";

        /// <summary>
        /// No property exposes this field, so the second position always receives "0".
        /// </summary>
        private string myZero = "0";

        private string myMensagem_1 = string.Empty;

        private string myMensagem_2 = string.Empty;

        private string myMensagem_3 = string.Empty;

        private string myMensagem_4 = string.Empty;

        private string myMensagem_5 = string.Empty;

        /// <summary>
        /// Filler with no property; it stays empty and is written as 47 blanks.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// This line's position within the file, written in the last six positions. The caller must
        /// set it, because it defaults to 0.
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

        public string Mensagem_1
        {
            get
            {
                return myMensagem_1;
            }
            set
            {
                myMensagem_1 = value;
            }
        }

        public string Mensagem_2
        {
            get
            {
                return myMensagem_2;
            }
            set
            {
                myMensagem_2 = value;
            }
        }

        public string Mensagem_3
        {
            get
            {
                return myMensagem_3;
            }
            set
            {
                myMensagem_3 = value;
            }
        }

        public string Mensagem_4
        {
            get
            {
                return myMensagem_4;
            }
            set
            {
                myMensagem_4 = value;
            }
        }

        public string Mensagem_5
        {
            get
            {
                return myMensagem_5;
            }
            set
            {
                myMensagem_5 = value;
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

        public clsRemessa_Registro_Mensagem()
        {
        }

        /// <summary>
        /// Each message has its special characters removed before it is fitted to 69 positions, so
        /// the width applies to the cleaned text. An empty message becomes a run of blanks. Accents
        /// are removed only at the end, over the whole assembled line.
        /// </summary>
        public override string ToString()
        {
            string xResultado = "";

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myZero, 1, '0');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myMensagem_1), 69, ' ');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myMensagem_2), 69, ' ');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myMensagem_3), 69, ' ');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myMensagem_4), 69, ' ');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myMensagem_5), 69, ' ');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 47, ' ');

            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            return Funcoes.Texto.Remover_Acentos(xResultado);
        }
    }
}

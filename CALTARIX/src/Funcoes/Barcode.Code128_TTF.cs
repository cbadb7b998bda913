using System;

namespace CALTARIX.Funcoes
{
    public partial class BarCode
    {
        /// <summary>
        /// Classe para geração de códigos de barra do tipo Code 128.
        /// 
        /// Esta classe realiza um upgrade da classe Code128A (que foi baseada na 
        /// tradução do código em Basic na planilha disponibilizada no link em 
        /// sua descrição). O upgrade consiste em permitir a utilização do tipo de 
        /// codificação B além da A na versão original.
        /// 
        /// 
        /// * Traduzido da rotina Codificar do UC(Controle de Usuario)  PLN_Code128.ascx
        /// 
        /// 
        /// http://www.thecodeproject.com/KB/cs/Code128.aspx
        /// http://www.thecodeproject.com/KB/cs/MSAPPSTRIPBARCODE1.aspx
        /// 
        /// Precisa da fonte justBar128TTF que está na pasta Fonts
        /// 
        /// http://www.fontspace.com/justbarcodes/justbar-128-ttf
        /// </summary>
        public static class Code128_TTF
        {
            /// <summary>
            /// Codifica um texto para impressão em código de barras tipo Code128
            /// Como o padrão de código de barras usa caracteres especiais para 
            /// uma leitura eficaz, os caracteres de entrada para este objeto 
            /// permite a codificação total do código, mas para posterior uso deste,
            /// deve-se converter os caracteres para exibição ou impressão de acordo
            /// com a fonte real de código de barras selecionada.
            /// </summary>
            /// <param name="sTexto">O texto que deve ser transmitida para o BarCode</param>
            /// <returns>O texto de entrada formatado para código de barras</returns>
            public static string Codificar(string sTexto)
            {

                // Output is text for the justBar128TTF font. The start char, packed digit pairs, a
                // mod-103 checksum char and a stop char are all emitted as characters.
                int i;
                long chaine = 0;
                int tableB, intBuff;
                bool inTableC;                

                string result = "";

                // An empty input returns an empty string, and a null input throws at Length.
                if (sTexto.Length > 0)
                {
                    //Verificar se os caracteres são MA ou MB...
                    for (i = 1; i <= sTexto.Length; i++)
                    {
                        // Any character outside 32..126, other than 203, sets i to 0 and the
                        // method returns an empty string. When every character passes, the loop
                        // leaves i at Length + 1.
                        if (((Asc(sTexto.Substring(i - 1, 1)[0]) < 32) ||
                                    (Asc(sTexto.Substring(i - 1, 1)[0]) > 126)) && (Asc(sTexto.Substring(i - 1, 1)[0]) != 203))
                        {
                            i = 0; //Passar false
                            break;
                        }
                    }

                    result = "";

                    // inTableC is false while digits are being packed two per character, and true
                    // while characters are copied one by one.
                    inTableC = true;

                    if (i > 0) //if TableA/B or Table C is possible.
                    {


                        for (i = 1; i <= sTexto.Length; i++)
                        {

                            if (inTableC)
                            {
                                // A run of 4 digits is enough at the start or when exactly four
                                // characters remain (i + 3 == Length). Elsewhere 6 digits are
                                // needed before switching to pairs.
                                if (i == 1 | (i + 3) == sTexto.Length)
                                {
                                    tableB = 4;
                                }
                                else
                                {
                                    tableB = 6;
                                }

                                // A negative result means all tableB characters starting at
                                // position i are digits.
                                tableB = TestNum(tableB, sTexto, i);

                                if (tableB < 0)
                                {
                                    if (i == 1)
                                    {
                                        result = Convert.ToChar(210).ToString();  //Insert Table C                                            
                                    }
                                    else
                                    {
                                        result += "Ì";  //Insert Table C                                            
                                    }

                                    inTableC = false;
                                }
                                else
                                {
                                    if (i == 1)
                                    { //Insert Table B
                                        // A text that does not start with enough digits begins
                                        // with char 209 and is copied character by character.
                                        result = Convert.ToChar(209).ToString();
                                    }
                                }
                            }

                            if (!inTableC)
                            {
                                tableB = 2;
                                // Pairs are packed only while two more digits follow. A lone
                                // trailing digit falls back to single-character mode.
                                tableB = TestNum(tableB, sTexto, i);

                                if (tableB < 0)
                                {
                                    // Two digits give 0..99, and i is advanced past the second one
                                    // below. Example: "12" becomes 12 + 32 = 44, and "99" becomes
                                    // 99 + 105 = 204.
                                    intBuff = Convert.ToInt16(sTexto.Substring(i - 1, 2));

                                    if (intBuff < 95)
                                    {
                                        intBuff += 32;
                                    }
                                    else
                                    {
                                        intBuff += 105;
                                    }

                                    result += ((char)intBuff).ToString();
                                    i += 1;
                                }
                                else
                                {
                                    result += "Í"; //table A or B
                                    inTableC = true;
                                }
                            }


                            if (inTableC)
                            {
                                // Reached both for plain characters and right after the switch
                                // back from pairs, so the current character is never lost.
                                result += sTexto.Substring(i - 1, 1);
                            }
                        }

                        #region CHECKSUM
                        //Analisar o checksum de modo a obter o dígito
                        for (i = 1; i <= result.Length; i++)
                        {
                            // This reverses the shift used when encoding: below 127 subtract 32,
                            // otherwise subtract 105. So 209 and 210 count as 104 and 105.
                            intBuff = Asc(result.Substring(i - 1, 1)[0]);

                            if (intBuff < 127)
                            {
                                intBuff -= 32;
                            }
                            else
                            {
                                intBuff -= 105;
                            }


                            if (i == 1)
                            {
                                chaine = intBuff; //1º caractere começa o checksum
                            }

                            // The first char has weight 1 (chaine starts at its value, plus 0
                            // times it), and the i-th char has weight i - 1. Example for "1234":
                            // result is 210, 44, 66, so (105 + 1*12 + 2*34) % 103 = 82.
                            chaine = ((chaine + ((i - 1) * intBuff))) % 103; //Cálculo do checksum
                        }

                        #region Exibir o último caractere
                        //O checksum deve estar dentro da faixa do conjunto Set A padrão (as fontes do TTF padrão apenas funcionam assim)
                        if (chaine < 95)
                        {
                            // The same shift as packed pairs: 0..94 maps to 32..126, and 95..102
                            // maps to 200..207. Example: 82 becomes 114 ('r').
                            chaine += 32;
                        }
                        else
                        {
                            chaine += 105;
                        }

                        //Adicionar automaticamente o caractere da direita após o verdadeiro checksum ser
                        //calculado, por favor veja a descrição no código de php no link acima
                        //O caractere Ó é o caractere de stop como no TTF padrão
                        result += ((char)chaine).ToString() + Convert.ToChar(211);
                        #endregion
                        #endregion
                    }
                }

                return result;
            }

            /// <summary>
            /// Returns -1 when the mini characters at 1-based position i are all '0'..'9'.
            /// Otherwise it returns a value of 0 or more, including when fewer than mini characters
            /// remain. Callers only test the sign.
            /// </summary>
            private static int TestNum(int mini, string chaine, int i)
            {
                mini -= 1;

                if (i + mini <= chaine.Length)
                {
                    for (; mini >= 0; mini--)
                    {
                        if ((Asc(chaine.Substring(i - 1 + mini, 1)[0]) < 48) || (Asc(chaine.Substring(i - 1 + mini, 1)[0]) > 57))
                        {
                            //Not number
                            break;
                        }
                    }
                }

                return mini;
            }

            /// <summary>
            /// Retorna o código ASCII do caractere de entrada
            /// </summary>
            /// <param name="letra">Letra</param>
            /// <returns>valor ASCII </returns>
            private static int Asc(Char letra)
            {
                // Characters above 32767 make Convert.ToInt16 throw OverflowException before
                // Codificar's range check can reject them.
                return Convert.ToInt16(letra);
            }
        }
    }
}

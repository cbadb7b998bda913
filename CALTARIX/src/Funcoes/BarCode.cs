/*
 * Converts text into the string that a Code 128 barcode font draws. Codificar first validates the
 * input, then emits characters singly or packs runs of digits two per symbol, using TestNum to
 * decide where a run is long enough. It ends with a modulo-103 weighted check character and a
 * closing character. Any unsupported input character gives an empty string.
 */
namespace CALTARIX.Funcoes
{
    using System;

    public partial class BarCode
    {
        public static class Code128_TTF
        {
            public static string Codificar(string sTexto)
            {
                int i;
                long LChrTmp = 0L;
                int ShortInte;
                int mini;
                string strCode128 = "";
                if (sTexto.Length > 0)
                {
                    // Any character outside 32–126, other than code 203, sets i to 0 and stops the
                    // scan. A full pass leaves i at Length + 1, which the check below treats as
                    // valid.
                    for (i = 1; i <= sTexto.Length; i++)
                    {
                        int iCodigo = Asc(sTexto.Substring(i - 1, 1)[0]);
                        if ((iCodigo < 32 || iCodigo > 126) && iCodigo != 203)
                        {
                            i = 0;
                        }
                        if (i == 0)
                        {
                            break;
                        }
                    }
                    strCode128 = "";
                    bool flag = true;
                    if (i > 0)
                    {
                        for (i = 1; i <= sTexto.Length; i++)
                        {
                            if (flag)
                            {
                                // A digit run must be at least 4 long at the start or when exactly
                                // four characters remain, and 6 long elsewhere, before pair mode
                                // begins.
                                if ((i == 1) | (i + 3 == sTexto.Length))
                                {
                                    mini = 4;
                                }
                                else
                                {
                                    mini = 6;
                                }
                                mini = TestNum(mini, sTexto, i);
                                if (mini < 0)
                                {
                                    // 'Ò' opens the symbol directly in pair mode, 'Ì' switches to
                                    // pair mode mid-text, and 'Ñ' opens in single-character mode.
                                    if (i == 1)
                                    {
                                        strCode128 = 'Ò'.ToString();
                                    }
                                    else
                                    {
                                        strCode128 += "Ì";
                                    }

                                    flag = false;
                                }
                                else if (i == 1)
                                {
                                    strCode128 = 'Ñ'.ToString();
                                }
                            }
                            if (!flag)
                            {
                                mini = 2;
                                mini = TestNum(mini, sTexto, i);
                                if (mini < 0)
                                {
                                    // Example: "12" gives 12, which is below 95, so 12 + 32 = 44,
                                    // a comma. Values 95–99 are shifted by 105 instead. i takes an
                                    // extra step because two characters were used.
                                    ShortInte = Convert.ToInt16(sTexto.Substring(i - 1, 2));
                                    if (ShortInte < 95)
                                    {
                                        ShortInte += 0x20;
                                    }
                                    else
                                    {
                                        ShortInte += 0x69;
                                    }

                                    strCode128 += ((char)ShortInte).ToString();
                                    i += 1;
                                }
                                else
                                {
                                    // With fewer than two digits left, 'Í' ends pair mode, and the
                                    // block below then emits the same character singly.
                                    strCode128 += "Í";
                                    flag = true;
                                }
                            }
                            if (flag)
                            {
                                strCode128 += sTexto.Substring(i - 1, 1);
                            }
                        }
                        // Each emitted character is turned back into its value, minus 32 below 127
                        // and minus 105 above. The first value has weight 1 and each later value
                        // is weighted by its position, all modulo 103.
                        for (i = 1; i <= strCode128.Length; i++)
                        {
                            ShortInte = Asc(strCode128.Substring(i - 1, 1)[0]);
                            if (ShortInte < 127)
                            {
                                ShortInte -= 0x20;
                            }
                            else
                            {
                                ShortInte -= 0x69;
                            }

                            if (i == 1)
                            {
                                LChrTmp = ShortInte;
                            }

                            LChrTmp = (LChrTmp + ((i - 1) * ShortInte)) % 0x67L;
                        }
                        if (LChrTmp < 95L)
                        {
                            LChrTmp += 0x20L;
                        }
                        else
                        {
                            LChrTmp += 0x69L;
                        }

                        // The checksum is mapped to a character the same way as a pair value and
                        // followed by 'Ó'.
                        strCode128 = string.Concat(strCode128, ((char)LChrTmp).ToString(), "Ó");
                    }
                }
                return strCode128;
            }

            private static int TestNum(int mini, string chaine, int i)
            {
                // Checks the mini characters starting at i from the last one backwards. It returns
                // -1 only when all are digits, and a value ≥ 0 otherwise, including when the
                // window runs past the end of the text.
                mini--;
                if (i + mini <= chaine.Length)
                {
                    while (mini >= 0)
                    {
                        if ((Asc(chaine.Substring(i - 1 + mini, 1)[0]) < 0x30) | (Asc(chaine.Substring(i - 1 + mini, 1)[0]) > 0x39))
                        {
                            break;
                        }

                        mini--;
                    }
                }
                return mini;
            }

            private static int Asc(char letra)
            {
                return Convert.ToInt16(letra);
            }
        }
    }
}

/*
 * Helpers that turn values read from XML elements into display text for an HTML page. Each lookup
 * goes through Valor, which walks child elements by case-insensitive local name and returns
 * trimmed text, or an empty string when any step is missing. The formatters then treat that empty
 * string as "absent". Money and percentages are formatted with the shared pt-BR culture, and text
 * bound for HTML passes through E for encoding. Other helpers render a QR code as a base64 PNG,
 * detect an image type from its leading bytes, and highlight a history text inside a description.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Xml.Linq;


namespace BriveVan
{
    public partial class Form2 : Form
    {
        private static class DANFSe_Html_Teste
        {
            /// <summary>
            /// Takes the rate from the first source that is present: pAliqAplic, then vISSQN
            /// divided by vBC, then pAliq under tribMun, and otherwise "-". For example, vBC 1000
            /// and vISSQN 50 with no pAliqAplic gives "5,0000 %".
            /// </summary>
            static string Aliquota_Aplicada(XElement valoresNFSe, XElement tribMun)
            {
                string sPercentual = Valor(valoresNFSe, "pAliqAplic");
                if (sPercentual != string.Empty)
                {
                    return Percentual(sPercentual, 4);
                }

                decimal dBase = Numero(Valor(valoresNFSe, "vBC"));
                decimal dValor = Numero(Valor(valoresNFSe, "vISSQN"));

                // Both values must be positive, which also rules out dividing by zero when vBC is
                // missing and Numero returned 0.
                if (dBase > 0 && dValor > 0)
                {
                    return (Math.Round((dValor / dBase) * 100, 4)).ToString("0.0000", ptBR) + " %";
                }

                string sTributacaoPercentual = Valor(tribMun, "pAliq");
                return sTributacaoPercentual != string.Empty
                    ? Percentual(sTributacaoPercentual, 4)
                    : "-";
            }
            /// <summary>
            /// Returns the bare base64 of a PNG, with no data-URI prefix, so the caller must add
            /// the MIME type itself.
            /// </summary>
            static string QRCode_Base64(string sTexto)
            {
                DevExpress.BarCodes.BarCode bc = new DevExpress.BarCodes.BarCode();

                bc.Symbology = DevExpress.BarCodes.Symbology.QRCode;

                bc.CodeText = sTexto;
                //Força modo binário, porque o texto pode ter caracteres UTF-8.
                bc.CodeBinaryData = System.Text.Encoding.UTF8.GetBytes(sTexto);
                // Binary compaction encodes the UTF-8 bytes set above, so accented characters
                // survive in the QR code.
                bc.Options.QRCode.CompactionMode = DevExpress.BarCodes.QRCodeCompactionMode.Binary;
                bc.Options.QRCode.ErrorLevel = DevExpress.BarCodes.QRCodeErrorLevel.Low;
                bc.Options.QRCode.ShowCodeText = false;
                bc.BackColor = System.Drawing.Color.White;
                bc.ForeColor = System.Drawing.Color.Black;
                bc.RotationAngle = 0f;
                bc.DpiX = 96;
                bc.DpiY = 96;
                //Para PNG, Module corresponde ao tamanho da célula/módulo do QR em pixels.
                bc.Module = 4.0;

                // The stream is disposed only after ToArray has copied its bytes for the base64
                // conversion.
                using (MemoryStream ms = new MemoryStream())
                {
                    bc.Save(ms, DevExpress.Drawing.DXImageFormat.Png);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }

            /// <summary>
            /// Checks the leading signature bytes for PNG, GIF and BMP. Any other content,
            /// including an empty array, is reported as JPEG.
            /// </summary>
            static string Tipo_Imagem(byte[] arr)
            {
                if (arr.Length > 3 && arr[0] == 0x89 && arr[1] == 0x50 && arr[2] == 0x4E && arr[3] == 0x47) return "image/png";
                if (arr.Length > 2 && arr[0] == 0x47 && arr[1] == 0x49 && arr[2] == 0x46) return "image/gif";
                if (arr.Length > 1 && arr[0] == 0x42 && arr[1] == 0x4D) return "image/bmp";

                return "image/jpeg";
            }

            /// <summary>
            /// A 14-character CNPJ becomes 00.000.000/0000-00 and an 11-character CPF becomes
            /// 000.000.000-00. Failing those, NIF is used. Any CNPJ or CPF of another length is
            /// returned unmasked, and an empty string comes back when none of the three is present.
            /// </summary>
            static string Documento(XElement el)
            {
                string s = Valor(el, "CNPJ");
                if (s.Length == 14)
                    return s.Substring(0, 2) + "." + s.Substring(2, 3) + "." + s.Substring(5, 3) + "/" + s.Substring(8, 4) + "-" + s.Substring(12, 2);

                s = Valor(el, "CPF");
                if (s.Length == 11)
                    return s.Substring(0, 3) + "." + s.Substring(3, 3) + "." + s.Substring(6, 3) + "-" + s.Substring(9, 2);

                string sNIF = Valor(el, "NIF");
                if (sNIF != string.Empty)
                    return sNIF;

                return Valor(el, "CNPJ") != string.Empty ? Valor(el, "CNPJ") : Valor(el, "CPF");
            }

            static string Endereco(XElement end)
            {
                // A missing address element yields an empty string, and blank parts are dropped by
                // Juntar.
                if (end == null) return string.Empty;

                return Juntar(", ", Valor(end, "xLgr"), Valor(end, "nro"), Valor(end, "xCpl"), Valor(end, "xBairro"));
            }

            /// <summary>
            /// Works on digits only. For example, "011 3333-4444" becomes 01133334444, loses the
            /// leading 0, and returns "(11) 3333-4444". An 11-digit number without a leading 0
            /// keeps a five-digit prefix. Any other length returns the input unchanged, which may
            /// be null.
            /// </summary>
            static string Telefone(string sTelefone)
            {
                string s = new string((sTelefone ?? string.Empty).Where(char.IsDigit).ToArray());

                if (s.Length == 11 && s[0] == '0')
                    s = s.Substring(1);

                if (s.Length == 10)
                    return "(" + s.Substring(0, 2) + ") " + s.Substring(2, 4) + "-" + s.Substring(6);

                if (s.Length == 11)
                    return "(" + s.Substring(0, 2) + ") " + s.Substring(2, 5) + "-" + s.Substring(7);

                return sTelefone;
            }

            /// <summary>
            /// Masks only an 8-character value as 00000-000. Other lengths pass through, and s must
            /// not be null.
            /// </summary>
            static string Cep(string s)
            {
                return s.Length == 8 ? s.Substring(0, 5) + "-" + s.Substring(5) : s;
            }

            static string Codigo_Tributacao(string s)
            {
                // A 6-character code such as "010203" becomes "01.02.03".
                return s.Length == 6 ? s.Substring(0, 2) + "." + s.Substring(2, 2) + "." + s.Substring(4, 2) : s;
            }

            static string NBS(string s)
            {
                // A 9-character code is split 1-4-2-2 with dots; other lengths pass through.
                return s.Length == 9 ? s.Substring(0, 1) + "." + s.Substring(1, 4) + "." + s.Substring(5, 2) + "." + s.Substring(7, 2) : s;
            }

            static string Data(string s)
            {
                DateTime d;
                // Parsing uses the invariant culture; text that fails to parse is shown as it
                // came.
                if (!DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return s;

                return d.ToString("dd/MM/yyyy");
            }

            static string DataHora(string s)
            {
                DateTimeOffset d;
                if (!DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return s;

                // The offset is parsed but the clock time is printed as written, without
                // conversion to local time.
                return d.ToString("dd/MM/yyyy HH:mm:ss");
            }

            static decimal Numero(string s)
            {
                decimal d;
                // Expects a dot as the decimal separator. Empty or unparseable text becomes 0,
                // which callers cannot tell apart from a real zero.
                return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0;
            }

            /// <summary>
            /// An empty value or a value of zero shows "-" unless bZeroComoValor is set. For
            /// example, "1234.5" gives "R$ 1.234,50".
            /// </summary>
            static string Moeda(string s, bool bZeroComoValor = false)
            {
                if (s == string.Empty)
                    return bZeroComoValor ? "R$ 0,00" : "-";

                decimal d = Numero(s);
                if (d == 0 && !bZeroComoValor)
                    return "-";

                return Moeda(d);
            }
            static string Moeda(decimal d)
            {
                return "R$ " + d.ToString("N2", ptBR);
            }

            static string Percentual(string s, int iCasas = 2)
            {
                if (s == string.Empty)
                    return "-";

                decimal d = Numero(s);
                // Any iCasas other than 4 falls back to two decimals, so "5" gives "5,00 %".
                return d.ToString(iCasas == 4 ? "0.0000" : "0.00", ptBR) + " %";
            }
            /// <summary>
            /// Wraps the first occurrence of the history in a strong tag. Matching ignores
            /// whitespace, accents and case, which lets "transporte  escolar" match "Transporte
            /// Escolar". Every piece is HTML-encoded separately so only the tag itself is raw
            /// markup. sDescricao must not be null.
            /// </summary>
            static string Descricao_Com_Historico(string sDescricao, string sHistorico)
            {
                StringBuilder sbHistorico = new StringBuilder();
                Normalizar_Para_Busca(sHistorico ?? string.Empty, sbHistorico, null);
                string sHistoricoNormalizado = sbHistorico.ToString().Trim();

                //Muito curto, ambíguo demais, melhor não destacar
                if (sHistoricoNormalizado.Length < 10)
                    return E(sDescricao);

                StringBuilder sbDescricao = new StringBuilder();
                List<int> lstMapa = new List<int>();
                Normalizar_Para_Busca(sDescricao, sbDescricao, lstMapa);

                string sDescricaoNormalizada = sbDescricao.ToString();
                int iInicioNormalizado = sDescricaoNormalizada.IndexOf(sHistoricoNormalizado, StringComparison.Ordinal);

                if (iInicioNormalizado < 0)
                    return E(sDescricao);

                int iInicio = lstMapa[iInicioNormalizado];
                // Only the first and last matched characters are mapped back, so whitespace inside
                // the match is kept in the highlighted span. The +1 makes iFim exclusive for
                // Substring.
                int iFim = lstMapa[iInicioNormalizado + sHistoricoNormalizado.Length - 1] + 1;

                return E(sDescricao.Substring(0, iInicio))
                    + "<strong class=\"hist\">" + E(sDescricao.Substring(iInicio, iFim - iInicio)) + "</strong>"
                    + E(sDescricao.Substring(iFim));
            }
            /// <summary>
            /// lstPosicao may be null when only the normalized text is needed, as for the history.
            /// </summary>
            static void Normalizar_Para_Busca(string sTexto, StringBuilder sb, List<int> lstPosicao)
            {
                for (int i = 0; i < sTexto.Length; i++)
                {
                    if (char.IsWhiteSpace(sTexto[i]))
                        continue;

                    // Each char, or surrogate pair, is decomposed alone and its accent marks
                    // dropped; every char that is kept records its source index, so the map always
                    // has one entry per normalized char.
                    int iTam = char.IsSurrogatePair(sTexto, i) ? 2 : 1;
                    string s = sTexto.Substring(i, iTam).Normalize(NormalizationForm.FormD);
                    for (int j = 0; j < s.Length; j++)
                    {
                        char c = s[j];
                        if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                            continue;

                        sb.Append(char.ToUpperInvariant(c));
                        // For a surrogate pair, the low half maps to the pair's second index, so
                        // the computed end lands after the whole pair.
                        lstPosicao?.Add(char.IsLowSurrogate(c) ? i + iTam - 1 : i);
                    }
                    // Skips the second unit of a surrogate pair that was already handled.
                    i += iTam - 1;
                }
            }
            static string Xml_Ou_Banco(string sXml, string sBanco, string sPadrao = "")
            {
                // Whitespace-only XML text counts as missing and falls through to the database
                // value.
                if (!string.IsNullOrWhiteSpace(sXml))
                    return sXml;

                if (!string.IsNullOrWhiteSpace(sBanco))
                    return sBanco;

                return sPadrao;
            }

            static string Valor_Banco(decimal d)
            {
                // Zero or negative amounts become an empty string, so Xml_Ou_Banco treats them as
                // absent. Math.Round uses banker's rounding, so 12.345 becomes "12.34".
                return d > 0 ? Math.Round(d, 2).ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
            }

            static string Juntar(string sSep, params string[] partes)
            {
                return string.Join(sSep, partes.Where(p => !string.IsNullOrWhiteSpace(p)));
            }

            /// <summary>
            /// Null is encoded as an empty string, so callers can pass missing values directly.
            /// </summary>
            static string E(string s)
            {
                return WebUtility.HtmlEncode(s ?? string.Empty);
            }

            static bool Eh(XElement el, string sNome)
            {
                // Compares only the local name, so XML namespaces and letter case do not affect
                // matching.
                return el != null && string.Equals(el.Name.LocalName, sNome, StringComparison.OrdinalIgnoreCase);
            }

            static XElement Filho(XElement el, string sNome)
            {
                if (el == null)
                    return null;

                // Searches direct children only and returns the first match.
                return el.Elements().FirstOrDefault(e => Eh(e, sNome));
            }

            static string Valor(XElement el, params string[] caminho)
            {
                XElement atual = el;
                foreach (string s in caminho)
                    atual = Filho(atual, s);

                // Value joins all descendant text. An empty path returns el's own trimmed text,
                // and a null el gives an empty string.
                return atual != null ? atual.Value.Trim() : string.Empty;
            }

            /// <summary>
            /// The pt-BR culture supplies a comma as the decimal separator and a dot for thousands
            /// in every money and percentage string.
            /// </summary>
            static readonly CultureInfo ptBR = CultureInfo.GetCultureInfo("pt-BR");
        }
    }
}

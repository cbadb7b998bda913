/*
 * Turns a factory price worksheet laid out as a matrix into destination lines, one for each priced
 * width. Processar finds the sheet and walks every row of its used range from top to bottom. It
 * keeps the most recent model recognised in the model column, reads the next column as a size, and
 * takes the first numeric cell to its right as the cost. Size text that cannot be parsed and has
 * no price is kept as extra description for the current model. The description joins the model's
 * parts, those extras and the text around the size, with duplicates removed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_064
{
    /// <summary>
    /// Esquema para a tabela de preços de fábrica enviada pela F000966.
    /// A planilha destino é uma matriz: os modelos são nomes em maiúsculas soltos em uma coluna,
    /// as medidas são textos (retangulares ou diâmetros) na coluna seguinte e os preços são
    /// números nas colunas à direita.
    /// </summary>
    public class clsEsquema_C000966_064 : IEsquema
    {
        public const string cntCodigo = "000966_064";

        /// <summary>
        /// Matched exactly after trimming, ignoring case; if no sheet has this name, Pegar_Planilha
        /// falls back to any sheet whose accent-stripped name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "BANCO";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Offsets are counted from the used range's left column, so a used range starting at
        /// column A (index 0) puts models in B and sizes in C.
        /// </summary>
        private const int cntDeslocamento_Modelo = 1;
        private const int cntDeslocamento_Medida = 2;

        /// <summary>
        /// Quando a medida usa "A" para indicar um intervalo de larguras (10 a 70),
        /// as larguras intermediárias são geradas em passos de 10.
        /// </summary>
        private const double cntPasso_Faixa = 10.0d;

        /// <summary>
        /// Applied to accent-stripped uppercase text; requires "INOX POLIDO" followed by at least
        /// one "/WORD", so plain "INOX POLIDO" does not match.
        /// </summary>
        private static readonly Regex myRegex_Acabamentos_Inox = new Regex(@"INOX\s+POLIDO(?:\s*/\s*[A-Z]+)+");

        /// <summary>
        /// Every number here needs a decimal point or comma, so "0,50/0,60 X 0,45 X 0,45" matches
        /// but "50 X 45 X 45" does not. Widths may be joined by "/", "OU" or "A".
        /// </summary>
        private static readonly Regex myRegex_Retangular = new Regex(@"(?<larguras>\d+[.,]\d+(?:\s*(?:/|OU|A)\s*\d+[.,]\d+)*)\s*X\s*(?<profundidade>\d+[.,]\d+)\s*X\s*(?<altura>\d+[.,]\d+)(?:\s*M\b)?");

        /// <summary>
        /// Matches a single diameter written before DIAMETRO, as in "0,40 M DIAMETRO X 0,45 M
        /// ALTURA"; the height group always takes part here and may be a whole number.
        /// </summary>
        private static readonly Regex myRegex_Diametro_Antes = new Regex(@"(?<diametros>\d+[.,]\d+)\s*(?:M\s*)?DIAMETRO\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA");

        /// <summary>
        /// Matches "DIAMETRO DE" followed by one or more diameters; the height is optional, so the
        /// altura group may be unmatched.
        /// </summary>
        private static readonly Regex myRegex_Diametro_Depois = new Regex(@"DIAMETRO\s+DE\s+(?<diametros>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)(?:\s*M\b)?(?:\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA)?");

        private static readonly Regex myRegex_Nome = new Regex(@"^(?<nome>\p{Lu}[\p{Lu}\-]+(?:\s+(?:I{1,3}|IV|\p{Lu}{2,}))*)(?=\s|$)");

        /// <summary>
        /// The name is cut at the first of these words, so "ROMA INOX POLIDO" yields the name
        /// "ROMA".
        /// </summary>
        private static readonly string[] myFim_Nome = new string[] { "INOX", "AÇO", "ACO" };

        /// <summary>
        /// Segments of the model cell matching this (discount notes, "no change" notices, lines
        /// starting with "*") are left out of the model's parts.
        /// </summary>
        private static readonly Regex myRegex_Observacao = new Regex(@"DESCONTO|NAO HA ALTERAC|^\*");

        /// <summary>
        /// Used only when the description built for a line comes out empty; keyed by the exact
        /// model name.
        /// </summary>
        private static readonly Dictionary<string, string> myDescricoes_FENVETOR = new Dictionary<string, string>()
        {
            { "LAZIO", "ESTRUTURA AÇO CARBONO, ESTOFADO" }
        };

        public string Codigo { get { return cntCodigo; } }

        /// <summary>
        /// Converte a planilha destino em linhas de origem, lendo a matriz da coluna Bancos para
        /// a direita, sem depender dos textos dos cabeçalhos de coluna.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> aLinhas = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            int iColunaModelo = objIntervalo.LeftColumnIndex + cntDeslocamento_Modelo;
            int iColunaMedida = objIntervalo.LeftColumnIndex + cntDeslocamento_Medida;

            // Carries over from row to row until another cell in the model column yields a model.
            clsModelo objModelo = null;

            // Holds unpriced extra texts seen before any model exists; they all go to the first
            // model found.
            List<string> aPendentes = new List<string>();

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                var sTextoModelo = Pegar_Texto(objPlanilha, iLinha, iColunaModelo);
                // Non-text cells and text that fails the name pattern give null here, so the
                // current model stays in effect.
                clsModelo objModeloLinha = sTextoModelo.Length > 0 ? Pegar_Modelo(sTextoModelo) : null;

                if (objModeloLinha != null)
                {
                    objModelo = objModeloLinha;
                    objModelo.Extras.AddRange(aPendentes);

                    aPendentes.Clear();
                }

                // A row can both start a model and carry a size, because the size is read after
                // the model is updated.
                var sTextoMedida = Pegar_Texto(objPlanilha, iLinha, iColunaMedida);

                if (sTextoMedida.Length == 0)
                {
                    continue;
                }

                // Read before parsing so that unparsed text can be told apart: text with a price
                // is dropped, text without one may become an extra.
                double? dblCusto = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, iColunaMedida);
                clsMedida objMedida = Pegar_Medida(sTextoMedida);

                if (objMedida == null)
                {
                    // The "no change" notice is skipped here because it has no price and would
                    // otherwise end up in the description.
                    if (!dblCusto.HasValue && !Normalizar(sTextoMedida).Contains("NAO HA ALTERAC"))
                    {
                        if (objModelo == null)
                        {
                            aPendentes.Add(sTextoMedida);
                        }
                        else
                        {
                            objModelo.Extras.Add(sTextoMedida);
                        }
                    }

                    continue;
                }

                if (!dblCusto.HasValue)
                {
                    // iLinha is zero-based, so adding 1 gives the row number the user sees in the
                    // spreadsheet.
                    throw new Exception(string.Format("A medida \"{0}\" (linha {1} da origem) não tem preço à direita.", sTextoMedida, iLinha + 1));
                }

                if (objModelo == null)
                {
                    throw new Exception(string.Format("A medida da linha {0} da origem vem antes de qualquer modelo.", iLinha + 1));
                }

                string sDescricao_Linha = Montar_Descricao(objModelo, objMedida);

                // The fallback replaces only an empty description; a model with any parts, extras
                // or size text never uses it.
                if (sDescricao_Linha.Length == 0 && myDescricoes_FENVETOR.ContainsKey(objModelo.Nome))
                {
                    sDescricao_Linha = myDescricoes_FENVETOR[objModelo.Nome];
                }

                // One line per width, all with the same cost. For example, "0,50 A 0,70 X 0,45 X
                // 0,45" gives widths 50, 60 and 70, so three lines. For round sizes the diameter
                // is written to Profundidade and Largura is left null.
                foreach (double? dblLargura in objMedida.Larguras)
                {
                    aLinhas.Add(new clsLinha_Destino()
                    {
                        Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                        Fornecedor = objContexto.Nome_Fornecedor,
                        Tipo_Produto = cntTipo_Produto,
                        Nome_Produto = objModelo.Nome,
                        Referencia_Fornecedor = objModelo.Nome,
                        Descricao_Acabamento = sDescricao_Linha,
                        Largura = objMedida.Redonda ? (double?)null : dblLargura,
                        Profundidade = objMedida.Redonda ? dblLargura : objMedida.Profundidade,
                        Altura = objMedida.Altura,
                        Linha_Produto = cntLinha_Produto,
                        Unidade = cntUnidade,
                        Custo = dblCusto
                    });
                }
            }

            if (aLinhas.Count == 0)
            {
                throw new Exception("Nenhum banco com medida e preço foi encontrado na planilha de origem.");
            }

            return aLinhas;
        }

        /// <summary>
        /// Returns the first sheet in workbook order that meets each test, so an exact name match
        /// wins over a partial one.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            // Reads the text shown in the cell only when the cell holds text; numbers, dates and
            // empty cells give an empty string, and runs of whitespace collapse to one space.
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
            {
                return string.Empty;
            }

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            // Scans every column up to the used range's right edge, not only the next one, so
            // blank or text cells between the size and its price are skipped.
            for (int iColunaAtual = iColuna + 1; iColunaAtual <= objIntervalo.RightColumnIndex; iColunaAtual++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iColunaAtual];

                if (objCelula.Value.IsNumeric)
                {
                    return objCelula.Value.NumericValue;
                }
            }

            return null;
        }

        private static clsModelo Pegar_Modelo(string sTexto)
        {
            // The name pattern runs on the original text, while the remainder is cut from this
            // uppercased copy using the name's length. This works because the name is a prefix of
            // the text and ToUpper keeps its length.
            string sTexto_Unico = sTexto.ToUpper();

            Match objMatch_Nome = myRegex_Nome.Match(sTexto);

            if (!objMatch_Nome.Success)
            {
                return null;
            }

            var aPartes_Nome = new List<string>();

            foreach (string sPalavra in objMatch_Nome.Groups["nome"].Value.Split(' '))
            {
                if (Array.IndexOf(myFim_Nome, sPalavra) >= 0)
                {
                    break;
                }

                aPartes_Nome.Add(sPalavra);
            }

            var objModelo = new clsModelo();
            objModelo.Nome = string.Join(" ", aPartes_Nome);

            // The remainder loses everything from "*" on and the words BANCO or BANCOS. It is
            // split on runs of three or more hyphens, observation segments are dropped, and the
            // rest is split on "/" into trimmed parts. "ROMA INOX POLIDO / PRETO" gives parts
            // "INOX POLIDO" and "PRETO".
            string sResto = sTexto_Unico.Substring(objModelo.Nome.Length);
            sResto = Regex.Replace(sResto, @"\*.*$", " ");
            sResto = Regex.Replace(sResto, @"\bBANCOS?\b", " ");

            foreach (string sTraco in Regex.Split(sResto, "-{3,}"))
            {
                if (myRegex_Observacao.IsMatch(Normalizar(sTraco.Trim())))
                {
                    continue;
                }

                foreach (string sParte in sTraco.Split('/'))
                {
                    string sParte_Normalizada = Regex.Replace(sParte, @"\s+", " ").Trim(' ', '.', ',', '-');

                    if (sParte_Normalizada.Length > 0)
                    {
                        objModelo.Partes.Add(sParte_Normalizada);
                    }
                }
            }

            return objModelo;
        }

        private static clsMedida Pegar_Medida(string sTexto)
        {
            string sNormalizado = Normalizar(sTexto);
            var objMedida = new clsMedida();

            // Tries rectangular first, then diameter-before, then diameter-after; text matching
            // none of them gives null, which Processar treats as a possible extra.
            Match objMatch = myRegex_Retangular.Match(sNormalizado);

            if (objMatch.Success)
            {
                objMedida.Larguras.AddRange(Pegar_Larguras(objMatch.Groups["larguras"].Value));
                objMedida.Profundidade = Converter_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Centimetro(objMatch.Groups["altura"].Value);
            }
            else
            {
                objMatch = myRegex_Diametro_Antes.Match(sNormalizado);

                if (!objMatch.Success)
                {
                    objMatch = myRegex_Diametro_Depois.Match(sNormalizado);
                }

                if (!objMatch.Success)
                {
                    return null;
                }

                objMedida.Redonda = true;

                foreach (string sDiametro in Regex.Split(objMatch.Groups["diametros"].Value, @"\s*(?:/|OU)\s*"))
                {
                    objMedida.Larguras.Add(Converter_Centimetro(sDiametro));
                }

                if (objMatch.Groups["altura"].Success)
                {
                    objMedida.Altura = Converter_Centimetro(objMatch.Groups["altura"].Value);
                }
            }

            // Normalizar keeps one character per input character, so the match position found in
            // the normalized text also points to the right place in this uppercased original.
            string sTexto_Unico = sTexto.ToUpper();

            objMedida.Antes = sTexto_Unico.Substring(0, objMatch.Index).Trim();
            // Text after the size loses "(CADA)" and surrounding parentheses, spaces and hyphens,
            // and becomes the last part of the description.
            objMedida.Depois = Regex.Replace(sTexto_Unico.Substring(objMatch.Index + objMatch.Length), @"\(\s*CADA\s*\)", " ").Trim().Trim('(', ')', ' ', '-');

            return objMedida;
        }

        /// <summary>
        /// Order of parts: the model's own parts, then extras and the text before the size (split
        /// on "/"), then the text after the size. Exact duplicates are dropped after collapsing
        /// spaces, and the rest are joined with ", ".
        /// </summary>
        private static string Montar_Descricao(clsModelo objModelo, clsMedida objMedida)
        {
            var aPartes = new List<string>(objModelo.Partes);
            var aPartes_Pendentes = new List<string>();

            foreach (string sExtra in objModelo.Extras)
            {
                aPartes_Pendentes.Add(sExtra.ToUpper());
            }

            if (objMedida.Antes.Length > 0)
            {
                aPartes_Pendentes.Add(objMedida.Antes);
            }

            // If several pending texts hold an inox finish, the last one found is kept. Its spaces
            // around "/" are removed before it is placed in the description.
            string sAcabamento_Inox = null;
            var aPartes_Texto = new List<string>();

            foreach (string sPendente in aPartes_Pendentes)
            {
                Match objMatch_Inox = myRegex_Acabamentos_Inox.Match(Normalizar(sPendente));

                if (objMatch_Inox.Success)
                {
                    sAcabamento_Inox = Regex.Replace(sPendente.Substring(objMatch_Inox.Index, objMatch_Inox.Length), @"\s*/\s*", "/");

                    string sResto = (sPendente.Substring(0, objMatch_Inox.Index) + " " + sPendente.Substring(objMatch_Inox.Index + objMatch_Inox.Length)).Trim();

                    if (sResto.Length > 0)
                    {
                        aPartes_Texto.AddRange(Separar_Partes(sResto));
                    }
                }
                else
                {
                    aPartes_Texto.AddRange(Separar_Partes(sPendente));
                }
            }

            if (sAcabamento_Inox != null)
            {
                // The first model part containing the word INOX has that word replaced by the full
                // finish; if no part has it, the finish is appended after the model parts.
                int iIndice = aPartes.FindIndex(s => Regex.IsMatch(Normalizar(s), @"\bINOX\b"));

                if (iIndice >= 0)
                {
                    aPartes[iIndice] = Regex.Replace(aPartes[iIndice], @"\bINOX\b", sAcabamento_Inox);
                }
                else
                {
                    aPartes.Add(sAcabamento_Inox);
                }
            }

            aPartes.AddRange(aPartes_Texto);

            if (objMedida.Depois.Length > 0)
            {
                aPartes.Add(objMedida.Depois);
            }

            var aPartes_Unicas = new List<string>();

            foreach (string sParte in aPartes)
            {
                string sParte_Normalizada = Regex.Replace(sParte, @"\s+", " ").Trim();

                if (sParte_Normalizada.Length > 0 && !aPartes_Unicas.Contains(sParte_Normalizada))
                {
                    aPartes_Unicas.Add(sParte_Normalizada);
                }
            }

            return string.Join(", ", aPartes_Unicas);
        }

        private static List<string> Separar_Partes(string sTexto)
        {
            var aPartes = new List<string>();

            foreach (string sParte in sTexto.Split('/'))
            {
                string sParte_Normalizada = Regex.Replace(sParte, @"\s+", " ").Trim(' ', '.', ',', '-');

                if (sParte_Normalizada.Length > 0)
                {
                    aPartes.Add(sParte_Normalizada);
                }
            }

            return aPartes;
        }

        /// <summary>
        /// Aceita tanto larguras explícitas ("50/60/70") quanto larguras em
        /// faixa ("10 A 70"), gerando as medidas intermediárias no passo de 10.
        /// </summary>
        private static List<double?> Pegar_Larguras(string sLarguras)
        {
            var aLarguras = new List<double?>();
            string sSeparador = null;
            double? dblUltima = null;

            // The capturing group makes Regex.Split return the separators as items, which is how
            // the loop knows that an "A" sits between two widths.
            foreach (string sParte in Regex.Split(sLarguras, @"\s*(/|OU|A)\s*"))
            {
                string sParte_Unica = sParte.Trim();

                if (sParte_Unica.Length == 0)
                {
                    continue;
                }

                if (sParte_Unica == "/" || sParte_Unica == "OU" || sParte_Unica == "A")
                {
                    sSeparador = sParte_Unica;
                    continue;
                }

                double? dblLargura = Converter_Centimetro(sParte_Unica);

                // Fills the gap in steps of 10 cm, excluding both ends: "0,10 A 0,40" gives 10,
                // then 20 and 30, then 40. An unparsable width is added as null and stops the
                // range from filling.
                if (sSeparador == "A" && dblUltima.HasValue && dblLargura.HasValue)
                {
                    for (double dblIntermediaria = dblUltima.Value + cntPasso_Faixa; dblIntermediaria < dblLargura.Value; dblIntermediaria += cntPasso_Faixa)
                    {
                        aLarguras.Add(dblIntermediaria);
                    }
                }

                aLarguras.Add(dblLargura);

                dblUltima = dblLargura;
                sSeparador = null;
            }

            return aLarguras;
        }

        private static double? Converter_Centimetro(string sValor)
        {
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out var dblValor))
            {
                return null;
            }

            // A whole number above 3 is taken as already in centimetres ("45" stays 45). Anything
            // else is taken as metres and rounded: "0,45" gives 45, "1,20" gives 120, "2" gives
            // 200.
            if (!sValor.Contains(",") && !sValor.Contains(".") && dblValor > 3.0d)
            {
                return dblValor;
            }

            return Math.Round(dblValor * 100.0d);
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            var objTexto = new StringBuilder();

            foreach (char chrLetra in sTexto)
            {
                // Decomposing and keeping only the first code unit drops accent marks ("Ç" becomes
                // "C", "Á" becomes "A"). It also keeps the length equal to the input, which the
                // index arithmetic in Pegar_Medida and Montar_Descricao depends on.
                string sDecomposto = chrLetra.ToString().Normalize(NormalizationForm.FormD);

                objTexto.Append(sDecomposto.Length > 0 ? sDecomposto[0] : chrLetra);
            }

            return objTexto.ToString().ToUpper();
        }

        /// <summary>
        /// Partes comes from the model cell itself; Extras collects unpriced lines found before or
        /// after the model cell that could not be parsed as sizes.
        /// </summary>
        private class clsModelo
        {
            public string Nome { get; set; }
            public List<string> Partes { get; private set; }
            public List<string> Extras { get; private set; }

            public clsModelo()
            {
                this.Partes = new List<string>();
                this.Extras = new List<string>();
            }
        }

        /// <summary>
        /// Larguras holds widths, or diameters when Redonda is set. Antes and Depois are the
        /// uppercased texts before and after the matched size, and both feed the description.
        /// </summary>
        private class clsMedida
        {
            public List<double?> Larguras { get; private set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public bool Redonda { get; set; }
            public string Antes { get; set; }
            public string Depois { get; set; }

            public clsMedida()
            {
                this.Larguras = new List<double?>();
            }
        }
    }
}

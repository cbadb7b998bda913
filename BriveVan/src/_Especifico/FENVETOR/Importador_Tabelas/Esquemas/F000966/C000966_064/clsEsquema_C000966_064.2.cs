/*
 * Reads the bench price sheet of a spreadsheet workbook and turns each priced measurement row into
 * one or more destination rows, one per width or diameter option. Processar walks the used range
 * row by row. It keeps the current model from the model column and collects finish-only rows into
 * that model's Extras. A measurement row is parsed by Pegar_Medida, priced by the first numeric
 * cell to its right, and described by Montar_Descricao from the model's parts, its extras and the
 * text around the measurement. Text is compared through Normalizar, which strips accents and emits
 * one character per input character, so positions found in normalized text can slice the
 * uppercased original.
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
    /// Esquema de importação da tabela de bancos da fábrica FENVETOR, a partir da
    /// planilha "PreçosFabrica". Cada linha traz um modelo, a medida e o preço à direita; uma medida
    /// com varias larguras passa a ser uma linha por largura.
    /// </summary>
    public class clsEsquema_C000966_064 : IEsquema
    {
        /// <summary>
        /// Identifier returned by Codigo.
        /// </summary>
        public const string cntCodigo = "000966_064";

        /// <summary>
        /// Pegar_Planilha first looks for this name trimmed and ignoring case, then falls back to
        /// any sheet whose accent-free name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        /// <summary>
        /// Fixed values copied into every destination row.
        /// </summary>
        private const string cntTipo_Produto = "BANCO";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        // O modelo fica 1 coluna depois da primeira coluna usada; a medida, 2.
        private const int cntDeslocamento_Modelo = 1;
        private const int cntDeslocamento_Medida = 2;

        // Larguras em faixa (80 a 150) geram uma opcao a cada 10 centimetros.
        private const double cntPasso_Faixa = 10;

        // Acabamento "INOX POLIDO/..." que substitui o INOX do acabamento do modelo.
        private static readonly System.Text.RegularExpressions.Regex myRegex_Acabamentos_Inox = new System.Text.RegularExpressions.Regex(@"INOX\s+POLIDO(?:\s*/\s*[A-Z]+)+");

        // Medida retangular: "1,30 X 0,45 X 0,52", podendo trazer larguras em opcoes "1,30/1,60/1,20".
        private static readonly System.Text.RegularExpressions.Regex myRegex_Retangular = new System.Text.RegularExpressions.Regex(@"(?<larguras>\d+[.,]\d+(?:\s*(?:/|OU|A)\s*\d+[.,]\d+)*)\s*X\s*(?<profundidade>\d+[.,]\d+)\s*X\s*(?<altura>\d+[.,]\d+)(?:\s*M\b)?");

        // Medida redonda, "0,63 M DIAMETRO X 0,46 ALTURA" (ou "DIAMETRO DE 0,63").
        private static readonly System.Text.RegularExpressions.Regex myRegex_Diametro_Antes = new System.Text.RegularExpressions.Regex(@"(?<diametros>\d+[.,]\d+)\s*(?:M\s*)?DIAMETRO\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA");

        /// <summary>
        /// Here the diameter follows DIAMETRO DE and may list options with / or OU. The height part
        /// is optional, so a round measure can leave Altura null.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex myRegex_Diametro_Depois = new System.Text.RegularExpressions.Regex(@"DIAMETRO\s+DE\s+(?<diametros>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)(?:\s*M\b)?(?:\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA)?");

        // O nome do modelo e tudo que vier em maiusculas no comeco da celula; o que segue e o acabamento.
        private static readonly System.Text.RegularExpressions.Regex myRegex_Nome = new System.Text.RegularExpressions.Regex(@"^(?<nome>\p{Lu}[\p{Lu}\-]+(?:\s+(?:I{1,3}|IV|\p{Lu}{2,}))*)(?=\s|$)");

        // Palavras que encerram o nome do modelo; dali em diante e acabamento.
        private static readonly string[] myFim_Nome = new string[] { "INOX", "AÇO", "ACO" };

        // Frases que apenas informam que o preço nao mudou, ou uma observacao com asterisco, e nao novos acabamentos.
        private static readonly System.Text.RegularExpressions.Regex myRegex_Observacao = new System.Text.RegularExpressions.Regex(@"DESCONTO|NAO HA ALTERAC|^\*");

        // Descrições usadas quando o modelo e a medida nao trazem acabamento.
        private static readonly System.Collections.Generic.Dictionary<string, string> myDescricoes_FENVETOR = new System.Collections.Generic.Dictionary<string, string>
        {
              { "LAZIO", "ESTRUTURA AÇO CARBONO, ESTOFADO" }
        };

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Rows without measurement text are skipped. It throws when a measurement has no price,
        /// when a measurement comes before any model, or when no row at all is produced.
        /// </summary>
        public System.Collections.Generic.List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            System.Collections.Generic.List<clsLinha_Destino> objLinhas = new System.Collections.Generic.List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);

            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Columns are relative to the first used column. If the used range starts at column C,
            // models are read from D and measurements from E.
            int iColuna_Modelo = objIntervalo.LeftColumnIndex + cntDeslocamento_Modelo;
            int iColuna_Medida = objIntervalo.LeftColumnIndex + cntDeslocamento_Medida;

            // The current model stays in force across rows until another model-column text parses
            // as a model.
            clsModelo objModelo = null;

            // Acabamentos que vieram antes de qualquer modelo (passam para o proximo modelo)
            System.Collections.Generic.List<string> objAcabamentos_Soltos = new System.Collections.Generic.List<string>();

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sModelo = Pegar_Texto(objPlanilha, iLinha, iColuna_Modelo);

                // Only text cells count. A text that does not match the name pattern leaves the
                // current model unchanged.
                clsModelo objLinha_Modelo = sModelo.Length > 0 ? Pegar_Modelo(sModelo) : null;

                if (objLinha_Modelo != null)
                {
                    objModelo = objLinha_Modelo;
                    // Finish rows seen before the first model are handed to it once and then
                    // cleared, so they reach only that model.
                    objModelo.Extras.AddRange(objAcabamentos_Soltos);
                    objAcabamentos_Soltos.Clear();
                }

                // The measurement may sit on the same row as the model, which has already been
                // switched above.
                string sMedida = Pegar_Texto(objPlanilha, iLinha, iColuna_Medida);

                if (sMedida.Length == 0)
                {
                    continue;
                }

                // The price is the first numeric cell anywhere to the right of the measurement,
                // within the used range.
                double? iValor = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, iColuna_Medida);
                clsMedida objMedida = Pegar_Medida(sMedida);

                // A non-measurement text that has a price is ignored. Text containing NAO HA
                // ALTERAC is dropped.
                if (objMedida == null)
                {
                    // Texto sem medida e sem preço e acabamento do modelo
                    if (iValor == null && !Normalizar(sMedida).Contains("NAO HA ALTERAC"))
                    {
                        // Before any model exists, the text waits in the loose list. Otherwise it
                        // joins the model's Extras, which persist, so it also shapes every later
                        // measurement of that model.
                        if (objModelo == null)
                            objAcabamentos_Soltos.Add(sMedida);
                        else
                            objModelo.Extras.Add(sMedida);
                    }

                    continue;
                }

                // iLinha is zero-based, hence the +1 in the messages.
                if (iValor == null)
                    throw new Exception(string.Format("A medida \"{0}\" (linha {1} da origem) não tem preço à direita.", sMedida, iLinha + 1));

                if (objModelo == null)
                    throw new Exception(string.Format("A medida da linha {0} da origem vem antes de qualquer modelo.", iLinha + 1));

                string sDescricao = Montar_Descricao(objModelo, objMedida);

                // The fixed description fills in only when the model parts, extras and measurement
                // text give no finish at all. The model name must match a key exactly.
                if (sDescricao.Length == 0 && myDescricoes_FENVETOR.ContainsKey(objModelo.Nome))
                {
                    sDescricao = myDescricoes_FENVETOR[objModelo.Nome];
                }

                // Every width option gets its own row with the same price and description. For
                // example, 1,30/1,60 X 0,45 X 0,52 gives two rows, with widths 130 and 160, depth
                // 45 and height 52. For a round measure, the diameter goes to Profundidade and
                // Largura stays null.
                foreach (double? iLargura_Atual in objMedida.Larguras)
                {
                    objLinhas.Add(new clsLinha_Destino()
                    {
                        Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                        Fornecedor = objContexto.Nome_Fornecedor,
                        Tipo_Produto = cntTipo_Produto,
                        Nome_Produto = objModelo.Nome,
                        Referencia_Fornecedor = objModelo.Nome,
                        Descricao_Acabamento = sDescricao,
                        Largura = objMedida.Redonda ? (double?)null : iLargura_Atual,
                        Profundidade = objMedida.Redonda ? iLargura_Atual : objMedida.Profundidade,
                        Altura = objMedida.Altura,
                        Linha_Produto = cntLinha_Produto,
                        Unidade = cntUnidade,
                        Custo = iValor,
                    });
                }
            }

            // An empty result is treated as an error, not returned as an empty list.
            if (objLinhas.Count == 0)
                throw new Exception("Nenhum banco com medida e preço foi encontrado na planilha de origem.");

            return objLinhas;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // An exact-name match anywhere wins over the FABRICA fallback, because the
                // fallback loop only runs after this one finds nothing.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Tolera variações de grafia no nome da aba
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // Numeric and empty cells both give an empty string, so a number in the model or
            // measurement column counts as absent.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
                return string.Empty;

            // Runs of whitespace, line breaks included, collapse to a single space.
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            // Scans from the next column up to the right edge of the used range, skipping text
            // cells.
            for (int iColuna_Atual = iColuna + 1; iColuna_Atual <= objIntervalo.RightColumnIndex; iColuna_Atual++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iColuna_Atual];

                if (objCelula.Value.IsNumeric)
                    return objCelula.Value.NumericValue;
            }

            return null;
        }

        /// <summary>
        /// Returns null only when the text does not start with an uppercase name. The name is made
        /// of the uppercase words before the first INOX, AÇO or ACO, and the rest becomes finish
        /// parts. Example: LAZIO INOX / PRETO ------ NAO HA ALTERACAO gives Nome LAZIO and Partes
        /// INOX, PRETO; the stretch after the hyphens is skipped as a note.
        /// </summary>
        private static clsModelo Pegar_Modelo(string sTexto)
        {
            string sTexto_Maiusculo = sTexto.ToUpper();

            // The match runs on the original text, so a lowercase start gives no model. The name
            // is a prefix, so its length also cuts the uppercased copy at the right place.
            Match objMatch_Nome = myRegex_Nome.Match(sTexto);

            if (!objMatch_Nome.Success)
                return null;

            List<string> objPartes_Nome = new List<string>();

            foreach (string sPalavra in objMatch_Nome.Groups["nome"].Value.Split(' '))
            {
                if (Array.IndexOf(myFim_Nome, sPalavra) >= 0)
                    break;

                objPartes_Nome.Add(sPalavra);
            }

            clsModelo objModelo = new clsModelo();

            objModelo.Nome = string.Join(" ", objPartes_Nome);

            string sAcabamento = sTexto_Maiusculo.Substring(objModelo.Nome.Length);

            // Descarta observacoes com asterisco e a palavra BANCO(S)
            sAcabamento = Regex.Replace(sAcabamento, @"\*.*$", " ");
            // BANCO and BANCOS are removed as whole words only.
            sAcabamento = Regex.Replace(sAcabamento, @"\bBANCOS?\b", " ");

            // Runs of three or more hyphens split the text into independent stretches. A stretch
            // that reads as a discount or no-change note is skipped whole.
            foreach (string sTrecho in Regex.Split(sAcabamento, @"-{3,}"))
            {
                if (myRegex_Observacao.IsMatch(Normalizar(sTrecho.Trim())))
                    continue;

                foreach (string sParte in sTrecho.Split('/'))
                {
                    // Each slash-separated piece is trimmed of spaces, dots, commas and hyphens at
                    // both ends, and empty pieces are dropped.
                    string sParte_Tratada = Regex.Replace(sParte, @"\s+", " ").Trim(new char[] { ' ', '.', ',', '-' });

                    if (sParte_Tratada.Length > 0)
                        objModelo.Partes.Add(sParte_Tratada);
                }
            }

            return objModelo;
        }

        /// <summary>
        /// Tries the rectangular pattern first, then diameter-before, then diameter-after. A null
        /// result means the text holds no measurement.
        /// </summary>
        private static clsMedida Pegar_Medida(string sTexto)
        {
            string sNormalizado = Normalizar(sTexto);

            clsMedida objMedida = new clsMedida();

            Match objMatch = myRegex_Retangular.Match(sNormalizado);

            if (objMatch.Success)
            {
                // Widths come from Pegar_Larguras, which expands A ranges. Depth and height are
                // single values.
                objMedida.Larguras.AddRange(Pegar_Larguras(objMatch.Groups["larguras"].Value));
                objMedida.Profundidade = Converter_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Centimetro(objMatch.Groups["altura"].Value);
            }
            else
            {
                objMatch = myRegex_Diametro_Antes.Match(sNormalizado);

                if (!objMatch.Success)
                    objMatch = myRegex_Diametro_Depois.Match(sNormalizado);

                if (!objMatch.Success)
                    return null;

                // Redonda makes Processar put each diameter in Profundidade and leave Largura
                // null.
                objMedida.Redonda = true;

                // Every diameter option becomes an entry of Larguras. For example, DIAMETRO DE
                // 0,63 OU 0,70 gives 63 and 70.
                foreach (string sDiametro in Regex.Split(objMatch.Groups["diametros"].Value, @"\s*(?:/|OU)\s*"))
                    objMedida.Larguras.Add(Converter_Centimetro(sDiametro));

                // Only the diameter-after pattern can leave this group unmatched, and in that case
                // Altura stays null.
                if (objMatch.Groups["altura"].Success)
                    objMedida.Altura = Converter_Centimetro(objMatch.Groups["altura"].Value);
            }

            // O que vier antes da medida soma-se ao acabamento do modelo; o que vier depois entra no final.
            string sMaiusculo = sTexto.ToUpper();

            // Normalizar keeps one character per character, so the match index and length from the
            // normalized text line up with the uppercased original.
            objMedida.Antes = sMaiusculo.Substring(0, objMatch.Index).Trim();
            // Trailing text loses a (CADA) marker and any surrounding parentheses, spaces and
            // hyphens. For example, with ... X 0,52 M (CADA) the M is consumed by the pattern, and
            // " (CADA)" reduces to an empty Depois.
            objMedida.Depois = Regex.Replace(sMaiusculo.Substring(objMatch.Index + objMatch.Length), @"\(\s*CADA\s*\)", " ").Trim().Trim(new char[] { '(', ')', ' ', '-' });

            return objMedida;
        }

        /// <summary>
        /// Builds the description in this order: model parts (with INOX possibly replaced), then
        /// parts from the extras and from Antes, then Depois. Exact duplicates are removed and the
        /// rest is joined with ", ".
        /// </summary>
        private static string Montar_Descricao(clsModelo objModelo, clsMedida objMedida)
        {
            // This is a copy, so replacing the INOX part below never changes the model that later
            // rows share.
            List<string> objPartes = new List<string>(objModelo.Partes);

            List<string> objTextos_Novos = new List<string>();

            foreach (string sTexto in objModelo.Extras)
                objTextos_Novos.Add(sTexto.ToUpper());

            if (objMedida.Antes.Length > 0)
                objTextos_Novos.Add(objMedida.Antes);

            // O acabamento INOX POLIDO/... substitui o INOX das partes do modelo
            string sInox_Polido = null;
            List<string> objPartes_Novas = new List<string>();

            // When several texts carry INOX POLIDO, the last one wins.
            foreach (string sTexto in objTextos_Novos)
            {
                Match objMatch = myRegex_Acabamentos_Inox.Match(Normalizar(sTexto));

                if (objMatch.Success)
                {
                    // Slashes lose their surrounding spaces, so INOX POLIDO / DOURADO becomes INOX
                    // POLIDO/DOURADO. The slice is taken from the uppercase text, not the
                    // accent-free one.
                    sInox_Polido = Regex.Replace(sTexto.Substring(objMatch.Index, objMatch.Length), @"\s*/\s*", "/");

                    string sResto = (sTexto.Substring(0, objMatch.Index) + " " + sTexto.Substring(objMatch.Index + objMatch.Length)).Trim();

                    if (sResto.Length > 0)
                        objPartes_Novas.AddRange(Separar_Partes(sResto));

                    continue;
                }

                objPartes_Novas.AddRange(Separar_Partes(sTexto));
            }

            if (sInox_Polido != null)
            {
                // Only the first model part containing the whole word INOX is changed. For
                // example, parts INOX, PRETO with INOX POLIDO/DOURADO give INOX POLIDO/DOURADO,
                // PRETO. With no such part, the polished finish is appended after the model parts.
                int iIndice_Inox = objPartes.FindIndex(delegate(string sParte) { return Regex.IsMatch(Normalizar(sParte), @"\bINOX\b"); });

                if (iIndice_Inox >= 0)
                    objPartes[iIndice_Inox] = Regex.Replace(objPartes[iIndice_Inox], @"\bINOX\b", sInox_Polido);
                else
                    objPartes.Add(sInox_Polido);
            }

            objPartes.AddRange(objPartes_Novas);

            // Depois is added whole and is not split on slashes.
            if (objMedida.Depois.Length > 0)
                objPartes.Add(objMedida.Depois);

            List<string> objSaida = new List<string>();

            foreach (string sParte in objPartes)
            {
                string sParte_Tratada = Regex.Replace(sParte, @"\s+", " ").Trim();

                // After spaces are collapsed, duplicates are compared exactly and
                // case-sensitively. The first occurrence keeps its position.
                if (sParte_Tratada.Length > 0 && !objSaida.Contains(sParte_Tratada))
                    objSaida.Add(sParte_Tratada);
            }

            string sRetorno = string.Join(", ", objSaida);

            return sRetorno;
        }

        /// <summary>
        /// Uses the same splitting and trimming as the model finish parts in Pegar_Modelo.
        /// </summary>
        private static List<string> Separar_Partes(string sTexto)
        {
            List<string> objSaida = new List<string>();

            foreach (string sParte in sTexto.Split('/'))
            {
                string sParte_Tratada = Regex.Replace(sParte, @"\s+", " ").Trim(new char[] { ' ', '.', ',', '-' });

                if (sParte_Tratada.Length > 0)
                    objSaida.Add(sParte_Tratada);
            }

            return objSaida;
        }

        /// <summary>
        /// Options joined by / or OU are listed as they are. A marks a range that is filled every
        /// cntPasso_Faixa centimetres.
        /// </summary>
        private static List<double?> Pegar_Larguras(string sLarguras)
        {
            List<double?> objSaida = new List<double?>();

            string sConector = null;
            double? iValor_Anterior = null;

            // The capturing group keeps the connectors in the split result, so each number knows
            // which connector came before it.
            foreach (string sTexto in Regex.Split(sLarguras, @"\s*(/|OU|A)\s*"))
            {
                string sTexto_Tratado = sTexto.Trim();

                if (sTexto_Tratado.Length == 0)
                    continue;

                if (sTexto_Tratado == "/" || sTexto_Tratado == "OU" || sTexto_Tratado == "A")
                {
                    sConector = sTexto_Tratado;
                    continue;
                }

                double? iValor = Converter_Centimetro(sTexto_Tratado);

                // Example: 0,80 A 1,10 gives 80, then 90 and 100 from the loop, then 110. The end
                // value is added by the line after the loop, not by the loop itself.
                if (sConector == "A" && iValor_Anterior != null && iValor != null)
                {
                    for (double iPasso = iValor_Anterior.Value + cntPasso_Faixa; iPasso < iValor.Value; iPasso += cntPasso_Faixa)
                        objSaida.Add(iPasso);
                }

                // An unparsable value is still added as null, which then gives a row with a null
                // width.
                objSaida.Add(iValor);

                iValor_Anterior = iValor;
                sConector = null;
            }

            return objSaida;
        }

        /// <summary>
        /// Values with a separator are in metres, so 0,46 becomes 46 and 1,30 becomes 130. A whole
        /// number above 3 is taken as centimetres, so 45 stays 45, while 2 becomes 200.
        /// </summary>
        private static double? Converter_Centimetro(string sValor)
        {
            double iValor;

            // The comma becomes a dot so both decimal forms parse under the invariant culture.
            // Unparsable text returns null.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out iValor))
                return null;

            // Valores sem separador decimal e maiores que 3 ja estao em centimetros
            if (!sValor.Contains(",") && !sValor.Contains(".") && iValor > 3)
                return iValor;

            return Math.Round(iValor * 100);
        }

        /// <summary>
        /// Decomposes each character with FormD and keeps only its first code unit, which drops
        /// combining accents: Ç gives C and Ã gives A. Null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            StringBuilder objSaida = new StringBuilder();

            foreach (char cCaractere in sTexto)
            {
                string sNormalizado = cCaractere.ToString().Normalize(NormalizationForm.FormD);

                objSaida.Append(sNormalizado.Length > 0 ? sNormalizado[0] : cCaractere);
            }

            return objSaida.ToString().ToUpper();
        }

        /// <summary>
        /// Partes come from the model cell itself. Extras gather the finish rows seen while the
        /// model is current and are never cleared.
        /// </summary>
        private class clsModelo
        {
            public clsModelo()
            {
                Partes = new List<string>();
                Extras = new List<string>();
            }

            public string Nome { get; set; }

            public List<string> Partes { get; private set; }

            public List<string> Extras { get; private set; }
        }

        /// <summary>
        /// Larguras holds widths, or diameters when Redonda is set. Antes and Depois hold the
        /// uppercased text before and after the matched measurement.
        /// </summary>
        private class clsMedida
        {
            public clsMedida()
            {
                Larguras = new List<double?>();
            }

            public List<double?> Larguras { get; private set; }

            public double? Profundidade { get; set; }

            public double? Altura { get; set; }

            public bool Redonda { get; set; }

            public string Antes { get; set; }

            public string Depois { get; set; }
        }
    }
}

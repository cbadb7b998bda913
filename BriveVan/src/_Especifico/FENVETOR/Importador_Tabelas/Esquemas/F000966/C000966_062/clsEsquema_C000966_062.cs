/*
 * Converts a supplier's chest-of-drawers price sheet into flat destination rows, one row for each
 * width option of each priced measurement. Processar walks the used range row by row. It remembers
 * the last model found in one column, reads a measurement text from the next column, and takes the
 * first number to its right as the price. Pegar_Modelo and Pegar_Medida parse those texts with the
 * regexes at the end of the class. Montar_Descricao then merges model variants, loose note rows
 * and the text around each measurement into the finish description. Dimensions pass through
 * Converter_Centimetro, and Normalizar strips accents while keeping one character per character,
 * so match positions found in normalized text still index the original.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_062
{
    /// <summary>
    /// Holds no per-instance state: every field is a constant or a static read-only table, and
    /// Processar keeps its progress in local variables.
    /// </summary>
    public class clsEsquema_C000966_062 : IEsquema
    {

        #region "Propriedades"

        public const string cntCodigo = "000966_062";

        /// <summary>
        /// Compared after trimming the sheet name and ignoring case; Pegar_Planilha falls back to a
        /// looser match if no sheet has exactly this name.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        /// <summary>
        /// These values are written unchanged on every output row, whatever the sheet contains.
        /// </summary>
        private const string cntTipo_Produto = "COMODA";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        // Posição das colunas na planilha de origem, a partir da primeira coluna usada:
        //   coluna 1 = modelo, coluna 2 = medida
        private const int cntDeslocamento_Modelo = 1;
        private const int cntDeslocamento_Medida = 2;

        /// <summary>
        /// Exposes cntCodigo through the IEsquema contract.
        /// </summary>
        public string Codigo
        {
            get { return cntCodigo; }
        }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Returns one row per width of each parsed measurement. It throws when a measurement has
        /// no price, when a measurement appears before any model, or when no row is produced.
        /// Unparsed texts without a price are kept as notes for the description.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objLista = new List<clsLinha_Destino>();

            Worksheet objPlanilha_Origem = Pegar_Planilha(objOrigem);

            // Columns are taken relative to the used range's left edge, so a table that starts
            // further right still works; a range starting at column index 2 puts models at 3 and
            // sizes at 4.
            CellRange objIntervalo = objPlanilha_Origem.GetUsedRange();

            int iColuna_Modelo = objIntervalo.LeftColumnIndex + cntDeslocamento_Modelo;
            int iColuna_Medida = objIntervalo.LeftColumnIndex + cntDeslocamento_Medida;

            // A model stays current for all following rows until another cell in the model column
            // parses as a model.
            clsModelo objModelo_Atual = null;
            // Notes seen before the first model wait here and are handed to the first model found,
            // so they still reach its descriptions.
            List<string> objFora_Tabela = new List<string>();

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Modelo = Pegar_Texto(objPlanilha_Origem, iLinha, iColuna_Modelo);

                // A text cell whose start does not fit myRegex_Nome gives null and leaves the
                // current model in place.
                clsModelo objModelo_Celula = sTexto_Modelo.Length > 0 ? Pegar_Modelo(sTexto_Modelo) : null;

                if (objModelo_Celula != null)
                {
                    // Um novo modelo, na mesma coluna, encerra o atual e começa outro
                    objModelo_Atual = objModelo_Celula;
                    objModelo_Atual.Extras.AddRange(objFora_Tabela);
                    objFora_Tabela.Clear();
                }

                string sTexto_Medida = Pegar_Texto(objPlanilha_Origem, iLinha, iColuna_Medida);

                // The model check runs first, so a row can carry a model alone; rows with no size
                // text, including numeric size cells, stop here.
                if (sTexto_Medida.Length == 0)
                {
                    continue;
                }

                // The price is read before the size is parsed because it decides whether an
                // unparsed text is kept as a note or ignored.
                double? dPreco = Pegar_Numero_Direita(objPlanilha_Origem, objIntervalo, iLinha, iColuna_Medida);

                clsMedida objMedida = Pegar_Medida(sTexto_Medida);

                if (objMedida == null)
                {
                    // An unparsed text with a price to its right is dropped, as is the "no change"
                    // notice; anything else becomes a note.
                    if (!dPreco.HasValue && !Normalizar(sTexto_Medida).Contains("NAO HA ALTERAC"))
                    {
                        if (objModelo_Atual == null)
                        {
                            objFora_Tabela.Add(sTexto_Medida);
                        }
                        else
                        {
                            objModelo_Atual.Extras.Add(sTexto_Medida);
                        }
                    }

                    continue;
                }

                // Sheet indexes are zero-based, so the messages print iLinha + 1: index 0 is
                // reported as row 1.
                if (!dPreco.HasValue)
                {
                    throw new Exception(string.Format("A medida \"{0}\" (linha {1} da origem) não tem preço à direita.", sTexto_Medida, iLinha + 1));
                }

                if (objModelo_Atual == null)
                {
                    throw new Exception(string.Format("A medida da linha {0} da origem vem antes de qualquer modelo.", iLinha + 1));
                }

                // Um fio de acabamento na célula da própria medida vale para todas as medidas sob ele
                if (objMedida.Antes.Length == 0 && objModelo_Atual.Ultimo_Antes != null)
                {
                    // Ultimo_Antes stays null until some measurement carries prefix text. For
                    // example, "INOX POLIDO/BRANCO 1,20 X 0,45 X 0,80" sets it, and a following
                    // "1,40 X 0,45 X 0,80" inherits that prefix.
                    objMedida.Antes = objModelo_Atual.Ultimo_Antes;
                }
                else if (objMedida.Antes.Length > 0)
                {
                    objModelo_Atual.Ultimo_Antes = objMedida.Antes;
                }

                string sDescricao = Montar_Descricao(objModelo_Atual, objMedida);

                // The fixed text is used only when Montar_Descricao produced nothing; a model with
                // any variant or note keeps its own description.
                if (sDescricao.Length == 0 && myDescricoes_FENVETOR.ContainsKey(objModelo_Atual.Nome))
                {
                    sDescricao = myDescricoes_FENVETOR[objModelo_Atual.Nome];
                }

                // A measurement listing "1,20 / 1,40" yields two rows with the same price and
                // description that differ only in width.
                foreach (double? dLargura in objMedida.Larguras)
                {
                    objLista.Add(new clsLinha_Destino
                    {
                        Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                        Fornecedor = objContexto.Nome_Fornecedor,
                        Tipo_Produto = cntTipo_Produto,
                        Nome_Produto = objModelo_Atual.Nome,
                        Referencia_Fornecedor = objModelo_Atual.Nome,
                        Descricao_Acabamento = sDescricao,
                        // Redonda: a faixa é o diâmetro, que vai na profundidade
                        Largura = objMedida.Redonda ? (double?)null : dLargura,
                        Profundidade = objMedida.Redonda ? dLargura : objMedida.Profundidade,
                        Altura = objMedida.Altura,
                        Linha_Produto = cntLinha_Produto,
                        Unidade = cntUnidade,
                        Custo = dPreco
                    });
                }
            }

            if (objLista.Count == 0)
            {
                throw new Exception("Nenhuma cômoda com medida e preço foi encontrada na planilha de origem.");
            }

            return objLista;
        }

        /// <summary>
        /// First looks for an exact name match, ignoring surrounding spaces and case. Only if none
        /// matches does it take the first sheet whose accent-free uppercase name contains
        /// "FABRICA", so a sheet named "Precos_Fabrica" would also be found.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            // Rede de segurança: troca de acento / sufixo no nome da planilha
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Returns the display text trimmed, with inner whitespace runs collapsed to one space.
        /// Empty cells and non-text values such as numbers give an empty string, so callers test
        /// Length rather than null.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
            {
                return string.Empty;
            }

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Scans the row from the column after iColuna up to the used range's right edge and
        /// returns the first numeric value, skipping text cells in between; returns null when none
        /// is found.
        /// </summary>
        private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            for (int iPosicao_Coluna = iColuna + 1; iPosicao_Coluna <= objIntervalo.RightColumnIndex; iPosicao_Coluna++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iPosicao_Coluna];

                if (objCelula.Value.IsNumeric)
                {
                    return objCelula.Value.NumericValue;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null when the text does not start with the name pattern; otherwise it splits the
        /// text into the model name and the variant list in Partes.
        /// </summary>
        private static clsModelo Pegar_Modelo(string sTexto)
        {
            string sMaiusculo = sTexto.ToUpper();

            // The match runs on the original text, not sMaiusculo, so a cell starting in lowercase
            // is never a model.
            Match objMatch = myRegex_Nome.Match(sTexto);

            if (!objMatch.Success)
            {
                return null;
            }

            // Palavras de material (INOX, AÇO, RECOURO) encerram a leitura do nome
            List<string> objPalavras_Nome = new List<string>();

            // Words are read until a material word appears. For example, "VANCOUVER INOX POLIDO"
            // gives the name "VANCOUVER", and "INOX POLIDO" is left for the variants.
            foreach (string sPalavra in objMatch.Groups["nome"].Value.Split(' '))
            {
                if (Array.IndexOf(myFim_Nome, sPalavra) >= 0)
                {
                    break;
                }

                // Uma categoria colada ao fim da palavra encerra o nome
                string sSem_Categoria = Regex.Replace(sPalavra, @"(?<=\p{Lu})C[ÔO]MODAS?$", string.Empty);

                // A word whose category suffix was cut is still added before the loop stops:
                // "VANCOUVERCÔMODAS" adds "VANCOUVER" and ends the name.
                objPalavras_Nome.Add(sSem_Categoria);

                if (sSem_Categoria.Length < sPalavra.Length)
                {
                    break;
                }
            }

            clsModelo objModelo = new clsModelo();

            objModelo.Nome = string.Join(" ", objPalavras_Nome);

            // This relies on the name being a prefix of the uppercased text. It holds because
            // words are rejoined with single spaces and Pegar_Texto already collapsed whitespace;
            // a cut suffix stays in sResto and is removed next.
            string sResto = sMaiusculo.Substring(objModelo.Nome.Length);

            // A categoria da origem costuma vir colada: "VANCOUVERCÔMODAS"
            sResto = Regex.Replace(sResto, @"C[ÔO]MODAS?\b", " ");

            // Runs of three or more dashes separate groups, and groups that read as notes are
            // skipped. For example, " INOX POLIDO / RECOURO --- DESCONTO 10%" yields the variants
            // "INOX POLIDO" and "RECOURO".
            foreach (string sParte in Regex.Split(sResto, @"-{3,}"))
            {
                if (myRegex_Observacao.IsMatch(Normalizar(sParte.Trim())))
                {
                    continue;
                }

                foreach (string sPaleta in sParte.Split('/'))
                {
                    // Cada parte é uma variante de produto
                    string sPalheta = Regex.Replace(sPaleta, @"\s+", " ").Trim(' ', '.', ',', '-');

                    if (sPalheta.Length > 0)
                    {
                        objModelo.Partes.Add(sPalheta);
                    }
                }
            }

            return objModelo;
        }

        /// <summary>
        /// Tries the rectangular form first, then a diameter written before the word DIAMETRO, then
        /// one written after it, and returns null if none match. Widths and diameters may list
        /// alternatives joined by "/" or "OU".
        /// </summary>
        private static clsMedida Pegar_Medida(string sTexto)
        {
            // Matching runs on accent-free uppercase text, so "Diâmetro" and "DIAMETRO" both
            // match. The match positions are then reused on sMaiusculo, which keeps the same
            // character count.
            string sNormalizado = Normalizar(sTexto);

            clsMedida objMedida = new clsMedida();

            Match objMatch = myRegex_Retangular.Match(sNormalizado);

            if (objMatch.Success)
            {
                // For example, "1,20 / 1,40 X 0,45 X 0,80 M" gives widths 120 and 140, depth 45
                // and height 80.
                foreach (string sLargura in Regex.Split(objMatch.Groups["larguras"].Value, @"\s*(?:/|OU)\s*"))
                {
                    objMedida.Larguras.Add(Converter_Centimetro(sLargura));
                }

                objMedida.Profundidade = Converter_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Centimetro(objMatch.Groups["altura"].Value);
            }
            else
            {
                // The first form reads "0,90 M DIAMETRO X 0,75 M DE ALTURA"; the second form,
                // "DIAMETRO DE 0,90 M", may leave the height out.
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

                // Without a height group, Altura stays null and Profundidade is later filled with
                // the diameter.
                if (objMatch.Groups["altura"].Success)
                {
                    objMedida.Altura = Converter_Centimetro(objMatch.Groups["altura"].Value);
                }
            }

            string sMaiusculo = sTexto.ToUpper();

            // The prefix is an empty string rather than null when nothing precedes the match,
            // which Processar relies on when it reads Antes.Length.
            objMedida.Antes = sMaiusculo.Substring(0, objMatch.Index).Trim();
            // Removes "(CADA)" markers and trims leftover parentheses, so "1,20 X 0,45 X 0,80
            // (CADA)" leaves an empty suffix.
            objMedida.Depois = Regex.Replace(sMaiusculo.Substring(objMatch.Index + objMatch.Length), @"\(\s*CADA\s*\)", " ").Trim().Trim('(', ')', ' ');

            if (Normalizar(objMedida.Depois).Contains("NAO HA ALTERAC"))
            {
                objMedida.Depois = string.Empty;
            }

            return objMedida;
        }

        /// <summary>
        /// Orders the result as model variants (with INOX possibly widened to the full finish),
        /// then note and prefix parts, then the suffix. Exact repeats are dropped and the parts are
        /// joined with ", ".
        /// </summary>
        private static string Montar_Descricao(clsModelo objModelo, clsMedida objMedida)
        {
            // This is a copy, so replacing the INOX entry does not alter the model's Partes for
            // later measurements.
            List<string> objPartes_Descricao = new List<string>(objModelo.Partes);

            List<string> objExtras = new List<string>();

            foreach (string sExtra in objModelo.Extras)
            {
                objExtras.Add(sExtra.ToUpper());
            }

            if (objMedida.Antes.Length > 0)
            {
                objExtras.Add(objMedida.Antes);
            }

            // Um acabamento composto ("INOX POLIDO/BRANCO") é uma única opção.
            string sAcabamento = null;
            List<string> objDemais_Extras = new List<string>();

            foreach (string sExtra in objExtras)
            {
                // The search runs on normalized text, and its indexes are applied to the original
                // extra because lengths match. If several extras carry such a finish, the last one
                // wins.
                Match objMatch_Inox = myRegex_Acabamentos_Inox.Match(Normalizar(sExtra));

                if (objMatch_Inox.Success)
                {
                    // Spaces around the slash are removed: "INOX POLIDO / BRANCO" becomes "INOX
                    // POLIDO/BRANCO".
                    sAcabamento = Regex.Replace(sExtra.Substring(objMatch_Inox.Index, objMatch_Inox.Length), @"\s*/\s*", "/");

                    // O que sobra do texto ao redor entra como partes separadas
                    string sResto_Inox = (sExtra.Substring(0, objMatch_Inox.Index) + " " + sExtra.Substring(objMatch_Inox.Index + objMatch_Inox.Length)).Trim();

                    if (sResto_Inox.Length > 0)
                    {
                        objDemais_Extras.AddRange(Separar_Partes(sResto_Inox));
                    }
                }
                else
                {
                    objDemais_Extras.AddRange(Separar_Partes(sExtra));
                }
            }

            if (sAcabamento != null)
            {
                // The finish replaces the word INOX inside the first variant that contains it, so
                // "BASE INOX" becomes "BASE INOX POLIDO/BRANCO". If no variant mentions INOX, the
                // finish is appended instead.
                int iPosicao = objPartes_Descricao.FindIndex(delegate (string sParte) { return Regex.IsMatch(Normalizar(sParte), @"\bINOX\b"); });

                if (iPosicao >= 0)
                {
                    objPartes_Descricao[iPosicao] = Regex.Replace(objPartes_Descricao[iPosicao], @"\bINOX\b", sAcabamento);
                }
                else
                {
                    objPartes_Descricao.Add(sAcabamento);
                }
            }

            objPartes_Descricao.AddRange(objDemais_Extras);

            if (objMedida.Depois.Length > 0)
            {
                objPartes_Descricao.Add(objMedida.Depois);
            }

            List<string> objPartes_Final = new List<string>();

            foreach (string sParte in objPartes_Descricao)
            {
                string sNormalizado = Regex.Replace(sParte, @"\s+", " ").Trim();

                // The comparison is case-sensitive and runs after whitespace collapsing; the first
                // occurrence keeps its position.
                if (sNormalizado.Length > 0 && !objPartes_Final.Contains(sNormalizado))
                {
                    objPartes_Final.Add(sNormalizado);
                }
            }

            return string.Join(", ", objPartes_Final);
        }

        /// <summary>
        /// Splits on "/" and trims spaces, dots, commas and dashes from each piece, dropping empty
        /// pieces.
        /// </summary>
        private static List<string> Separar_Partes(string sTexto)
        {
            List<string> objResultado = new List<string>();

            foreach (string sParte in sTexto.Split('/'))
            {
                string sParte_Normalizada = Regex.Replace(sParte, @"\s+", " ").Trim(' ', '.', ',', '-');

                if (sParte_Normalizada.Length > 0)
                {
                    objResultado.Add(sParte_Normalizada);
                }
            }

            return objResultado;
        }

        /// <summary>
        /// Returns null when the text does not parse. "0,45" gives 45; "80" has no separator and is
        /// above 3, so it stays 80; "3" counts as metres and gives 300.
        /// </summary>
        private static double? Converter_Centimetro(string sValor)
        {
            double dValor;

            // The comma becomes a dot so the invariant culture reads it as the decimal separator.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
            {
                return null;
            }

            // Sem separador decimal e acima de 3, o valor já está em centímetros;
            // caso contrário, está em metros.
            if (!sValor.Contains(",") && !sValor.Contains(".") && dValor > 3)
            {
                return dValor;
            }

            // The value is taken as metres and rounded to whole centimetres: "1,20" gives 120.
            return Math.Round(dValor * 100);
        }

        /// <summary>
        /// Decomposes each character and keeps only its first code unit, dropping combining
        /// accents, so "Ç" becomes "C" and "Â" becomes "A". Each input character yields exactly one
        /// character.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            StringBuilder objBuilder = new StringBuilder();

            foreach (char cLetra in sTexto)
            {
                string sLetra = cLetra.ToString().Normalize(NormalizationForm.FormD);

                objBuilder.Append(sLetra.Length > 0 ? sLetra[0] : cLetra);
            }

            return objBuilder.ToString().ToUpper();
        }

        #endregion

        #region "Apoio"

        /// <summary>
        /// Per-model state: the name, the variants from the model cell, notes from unparsed rows,
        /// and the last measurement prefix seen.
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
            /// <summary>
            /// Null until a measurement with a prefix appears; Processar copies it onto later
            /// measurements that have none.
            /// </summary>
            public string Ultimo_Antes { get; set; }
        }

        /// <summary>
        /// One parsed measurement. Larguras holds widths, or diameters when Redonda is set, and
        /// each entry becomes an output row.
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
            /// <summary>
            /// The text before and after the matched measurement, uppercased and trimmed by
            /// Pegar_Medida.
            /// </summary>
            public string Antes { get; set; }
            public string Depois { get; set; }
        }

        #endregion

        #region "Constantes"

        /// <summary>
        /// Applied to normalized text. At least one "/WORD" must follow INOX POLIDO, so a plain
        /// "INOX POLIDO" is not treated as a compound finish.
        /// </summary>
        private static readonly Regex myRegex_Acabamentos_Inox = new Regex(@"INOX\s+POLIDO(?:\s*/\s*[A-Z]+)+");

        // Medida retangular em metros: larguras X profundidade X altura
        private static readonly Regex myRegex_Retangular = new Regex(@"(?<larguras>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)\s*X\s*(?<profundidade>\d+[.,]\d+)\s*X\s*(?<altura>\d+[.,]\d+)(?:\s*M\b)?");
        /// <summary>
        /// Diameters must be decimals, but the height may be an integer; "75" stays 75 cm in
        /// Converter_Centimetro.
        /// </summary>
        private static readonly Regex myRegex_Diametro_Antes = new Regex(@"(?<diametros>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)\s*(?:M\s*)?DIAMETRO\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA");
        /// <summary>
        /// The whole height part is optional here, unlike in the form with the diameter first.
        /// </summary>
        private static readonly Regex myRegex_Diametro_Depois = new Regex(@"DIAMETRO\s+DE\s+(?<diametros>\d+[.,]\d+(?:\s*(?:/|OU)\s*\d+[.,]\d+)*)(?:\s*M\b)?(?:\s*X\s*(?<altura>\d+(?:[.,]\d+)?)\s*(?:M\s*)?(?:DE\s+)?ALTURA)?");

        // Modelo: uma palavra em maiúscula, mais palavras em maiúscula ou numerais romanos
        private static readonly Regex myRegex_Nome = new Regex(@"^(?<nome>\p{Lu}[\p{Lu}]+(?:\s+(?:I{1,3}|IV|\p{Lu}{2,}))*)(?=\s|$)");

        // Termo(s) que encerram o nome do modelo
        private static readonly string[] myFim_Nome = new string[] { "INOX", "AÇO", "ACO", "RECOURO" };

        // Textos da coluna de modelo que são observação, e não mais uma variante de produto
        private static readonly Regex myRegex_Observacao = new Regex(@"DESCONTO|NAO HA ALTERAC|^\*");

        // Descrição fixa para os modelos cuja origem não traz descrição
        private static readonly Dictionary<string, string> myDescricoes_FENVETOR = new Dictionary<string, string>()
        {
            { "HORUS", "ESTRUTURA MADEIRA COM LACA, BASE E PUXADORES INOX" },
            { "ODIN", "ESTRUTURA MADEIRA COM LACA, BASE E PUXADORES INOX" }
        };

        #endregion

    }
}

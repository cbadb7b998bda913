/*
 * Turns one price worksheet into destination rows for desks, dressing tables and stools. Processar
 * walks the used range row by row and carries the last model and finish header down to the rows
 * beneath them. A row becomes output only once a model is known and a number sits to the right of
 * the width column. Its measure text is parsed into widths, depths and height in centimetres, and
 * each width × depth pair gives one row. Texts are compared in accent-free upper case by
 * Normalizar, which keeps one character per input character, so match positions line up with the
 * original text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_063
{
    public class clsEsquema_C000966_063 : IEsquema
    {
        // Esquema da Fenvetor para escrivaninhas e penteadeiras.
        // A planilha de origem organiza cada modelo em um grupo de cinco colunas: a primeira traz o
        // tipo e o nome do modelo e as demais trazem descrição, largura, profundidade e preço. A
        // largura e a profundidade são informadas em metros, com ou sem a letra M, inclusive em
        // faixas ("2,53 OU 3,09") e em intervalos ("1,80 A 2,00"). Cada largura obtida gera uma
        // linha de destino.
        public const string cntCodigo = "000966_063";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// The column constants are offsets added to the used range's LeftColumnIndex, not absolute
        /// sheet columns.
        /// </summary>
        private const int cntColuna_Modelo = 1;              // Coluna B, tipo e nome do modelo
        private const int cntColuna_C = 2;                   // Coluna C, descrição
        private const int cntColuna_D = 3;                   // Coluna D, largura
        private const string cntNumero = "\\d+,\\d+";        // Medida em metros, com vírgula decimal
        /// <summary>
        /// Centimetres, because widths are converted before the range is filled in.
        /// </summary>
        private const double cntPasso_Faixa = 10;            // Passo das larguras intermediárias de um intervalo

        /// <summary>
        /// Requires one of the three type words at the very start, followed by whitespace; the
        /// match length is used to cut the type off the original text.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex myRegex_Tipo = new System.Text.RegularExpressions.Regex(@"^(?<tipo>ESCRIVANINHA|PENTEADEIRA|BANQUETA)\s+");
        private static readonly System.Text.RegularExpressions.Regex myRegex_Nome = new System.Text.RegularExpressions.Regex(@"(?<nome>\b\p{Lu}[\p{Lu}\-]+(?:\s+(?:I{1,3}|IV))*)\b");
        /// <summary>
        /// Captures a width list joined by A, OU or /, then optional X depths joined by OU or /,
        /// then an optional X height, each number allowing a trailing M.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex myRegex_Medida = new System.Text.RegularExpressions.Regex(@"(?<larguras>\d+,\d+(?:\s*M\b)?(?:\s*(?:A|OU|/)\s*\d+,\d+(?:\s*M\b)?)*)(?:\s*M\b)?(?:\s*X\s*(?<profundidades>\d+,\d+(?:\s*(?:OU|/)\s*\d+,\d+)*)(?:\s*M\b)?(?:\s*X\s*(?<altura>\d+,\d+)(?:\s*M\b)?)?)?");
        /// <summary>
        /// Words that end the model name when found among its words.
        /// </summary>
        private static readonly string[] myFim_Nome = new string[] { "INOX", "AÇO", "ACO" };
        /// <summary>
        /// Splits on "/" except after a lone C or S letter, so forms like "C/ PORTA" stay whole.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex myRegex_Separador = new System.Text.RegularExpressions.Regex(@"(?<!\b[CcSs])/");
        /// <summary>
        /// Fallback description used only when a row's assembled description comes out empty, keyed
        /// by the upper-cased model name.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, string> myDescricoes_FENVETOR = new System.Collections.Generic.Dictionary<string, string>
        {
            { "DAFNE", "ESTRUTURA INOX E MADEIRA" }
        };

        /// <summary>
        /// Recognises a bedside-table measure at the start of an ambiguous measure text and
        /// captures its single size for the fixed description.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex myRegex_Miralle = new System.Text.RegularExpressions.Regex(@"^MESA\s+DE\s+CABECEIRA\s+(?<medida>\d+,\d+)\s*M\b");

        /// <summary>
        /// Model parsed from column B: Tipo is the leading type word, Nome the upper-cased name,
        /// and Partes the loose text around the name that feeds the description.
        /// </summary>
        private class clsModelo
        {
            public clsModelo()
            {
                Partes = new System.Collections.Generic.List<string>();
            }

            public string Tipo { get; set; }
            public string Nome { get; set; }
            public System.Collections.Generic.List<string> Partes { get; private set; }
        }

        /// <summary>
        /// Parsed measure in centimetres; Antes and Depois keep the text around the match, and
        /// Ambigua flags a second number after it.
        /// </summary>
        private class clsMedida
        {
            public clsMedida()
            {
                Larguras = new System.Collections.Generic.List<double?>();
                Profundidades = new System.Collections.Generic.List<double?>();
                Detalhes = new System.Collections.Generic.List<string>();
            }

            public System.Collections.Generic.List<double?> Larguras { get; private set; }
            public System.Collections.Generic.List<double?> Profundidades { get; private set; }
            public double? Altura { get; set; }
            public System.Collections.Generic.List<string> Detalhes { get; private set; }

            public string Antes { get; set; }
            public string Depois { get; set; }
            public bool Ambigua { get; set; }
        }

        /// <summary>
        /// Identifier of this layout, returned from cntCodigo.
        /// </summary>
        public string Codigo { get { return cntCodigo; } }

        public System.Collections.Generic.List<clsLinha_Destino> Processar(DevExpress.Spreadsheet.IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            System.Collections.Generic.List<clsLinha_Destino> oLista_Destino = new System.Collections.Generic.List<clsLinha_Destino>();

            DevExpress.Spreadsheet.Worksheet oPlanilha = Pegar_Planilha(objOrigem);
            DevExpress.Spreadsheet.CellRange oIntervalo = oPlanilha.GetUsedRange();

            // Both values persist across rows, so priced rows under a model header inherit it; a
            // new model clears the finish so it does not leak between models.
            clsModelo oModelo = null;                          // Último modelo identificado, para as linhas sem modelo
            string sAcabamento = null;                         // Último cabeçalho de acabamento

            int iLinha = oIntervalo.TopRowIndex;
            while (iLinha <= oIntervalo.BottomRowIndex)
            {
                // Modelo
                clsModelo oModelo_Atual = Pegar_Modelo(Pegar_Texto(oPlanilha, iLinha, oIntervalo.LeftColumnIndex + cntColuna_Modelo), iLinha);
                if (oModelo_Atual != null)
                {
                    oModelo = oModelo_Atual;
                    sAcabamento = null;
                }

                // Acabamento
                string sCelula_Descricao = Pegar_Texto(oPlanilha, iLinha, oIntervalo.LeftColumnIndex + cntColuna_C);
                string sCelula_Medida = Pegar_Texto(oPlanilha, iLinha, oIntervalo.LeftColumnIndex + cntColuna_D);
                // A digit in column C means it holds the measure rather than a finish, so the
                // measure is read from C instead of D.
                bool bMedida = System.Text.RegularExpressions.Regex.IsMatch(sCelula_Descricao, @"\d");
                // A finish header can be set and used on the same row, since it is assigned before
                // the description is built.
                if (sCelula_Descricao.Length > 0 && !bMedida)
                    sAcabamento = sCelula_Descricao;

                // Preço, na primeira coluna com número à direita da medida
                double? nCusto = Pegar_Numero_Direita(oPlanilha, oIntervalo, iLinha, oIntervalo.LeftColumnIndex + cntColuna_D);

                // Rows with no price, or priced rows seen before any model, are skipped rather
                // than treated as errors.
                if (nCusto == null || oModelo == null)
                {
                    iLinha++;
                    continue;
                }

                string sMedida = bMedida ? sCelula_Descricao : sCelula_Medida;
                clsMedida oMedida = Pegar_Medida(sMedida);
                // Pegar_Texto returns empty for non-text cells, so a priced row whose measure cell
                // holds a plain number also ends the import here.
                if (oMedida == null)
                    throw new System.Exception("A medida \"" + sMedida + "\" (linha " + (iLinha + 1).ToString() + " da origem) não foi reconhecida.");

                // Copied so the model's shared Partes list is not modified by this row's
                // additions.
                System.Collections.Generic.List<string> listPartes = new System.Collections.Generic.List<string>(oModelo.Partes);
                if (oMedida.Ambigua)
                {
                    // Ex.: Miralle traz "1,50x1,00(int)x0,40 - Escrivaninha 2 gavetas/1 porta".
                    listPartes.AddRange(Separar_Partes(sMedida));
                }
                else
                {
                    // Order of parts is model text, text before and after the measure,
                    // parenthesised details, then finish; Juntar drops repeats, keeping first
                    // occurrences.
                    listPartes.AddRange(Separar_Partes(oMedida.Antes));
                    listPartes.AddRange(Separar_Partes(oMedida.Depois));
                    listPartes.AddRange(oMedida.Detalhes);
                }
                listPartes.AddRange(Separar_Partes(sAcabamento));
                string sDescricao = Juntar(listPartes);
                if (sDescricao.Length == 0 && myDescricoes_FENVETOR.ContainsKey(oModelo.Nome))
                    sDescricao = myDescricoes_FENVETOR[oModelo.Nome];

                if (oMedida.Ambigua)
                {
                    // E.g. "MESA DE CABECEIRA 0,45 M COM ESCRIVANINHA 1,50 A 2,00" gives medida
                    // "0,45" and the fixed description; otherwise the assembled one stays.
                    System.Text.RegularExpressions.Match oTodas = myRegex_Miralle.Match(Normalizar(sMedida).Trim());
                    if (oTodas.Success)
                        sDescricao = "MESA DE CABECEIRA " + oTodas.Groups["medida"].Value + " M COM ESCRIVANINHA DE 1,50 A 2,00 M EM LACA/MADEIRA";

                    // Ambiguous measures produce a single row with no dimensions.
                    oLista_Destino.Add(Montar_Linha(objContexto, oModelo, sDescricao, null, null, null, nCusto));
                    iLinha++;
                    continue;
                }

                System.Collections.Generic.List<double?> listProfundidades = new System.Collections.Generic.List<double?>(oMedida.Profundidades);
                // A null depth keeps the cross product producing one row per width when no depth
                // was given.
                if (listProfundidades.Count == 0)
                    listProfundidades.Add(null);

                // E.g. "1,80 A 2,00 X 0,60" gives widths 180, 190, 200 and depth 60, so three rows
                // share the same price.
                foreach (double? nLargura in oMedida.Larguras)
                {
                    foreach (double? nProfundidade in listProfundidades)
                    {
                        oLista_Destino.Add(Montar_Linha(objContexto, oModelo, sDescricao, nLargura, nProfundidade, oMedida.Altura, nCusto));
                    }
                }

                iLinha++;
            }

            // An empty result is treated as a wrong or changed source file and stops the import.
            if (oLista_Destino.Count == 0)
                throw new System.Exception("Nenhuma escrivaninha ou penteadeira com medida e preço foi encontrada na planilha de origem.");

            return oLista_Destino;
        }

        private static DevExpress.Spreadsheet.Worksheet Pegar_Planilha(DevExpress.Spreadsheet.IWorkbook objOrigem)
        {
            foreach (DevExpress.Spreadsheet.Worksheet oPlanilha in objOrigem.Worksheets)
            {
                // An exact trimmed, case-insensitive name wins before the loose match below.
                if (string.Equals(oPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return oPlanilha;
            }

            // Tolerância a grafia diferente do nome da planilha
            foreach (DevExpress.Spreadsheet.Worksheet oPlanilha in objOrigem.Worksheets)
            {
                // Falls back to the first sheet whose accent-free upper-cased name contains
                // "FABRICA".
                if (Normalizar(oPlanilha.Name).Contains("FABRICA"))
                    return oPlanilha;
            }

            throw new System.Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        private static string Pegar_Texto(DevExpress.Spreadsheet.Worksheet objPlanilha, int iLinha, int iColuna)
        {
            DevExpress.Spreadsheet.Cell oCelula = objPlanilha.Cells[iLinha, iColuna];
            // Numbers, dates and empty cells all read as empty text.
            if (oCelula.Value.IsEmpty || !oCelula.Value.IsText)
                return string.Empty;

            // Collapsing whitespace to single spaces lets later code split words on ' ' and match
            // fixed spaced phrases.
            return System.Text.RegularExpressions.Regex.Replace(oCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero_Direita(DevExpress.Spreadsheet.Worksheet objPlanilha, DevExpress.Spreadsheet.CellRange objIntervalo, int iLinha, int iColuna)
        {
            // iColuna is absolute; the scan stops at the used range's right edge and returns the
            // first numeric cell, or null if none.
            for (int iColuna_Atual = iColuna + 1; iColuna_Atual <= objIntervalo.RightColumnIndex; iColuna_Atual++)
            {
                DevExpress.Spreadsheet.Cell oCelula = objPlanilha.Cells[iLinha, iColuna_Atual];
                if (oCelula.Value.IsNumeric)
                    return oCelula.Value.NumericValue;
            }

            return null;
        }

        private static clsModelo Pegar_Modelo(string sTexto, int iLinha)
        {
            if (sTexto.Length == 0)
                return null;

            string sNormalizado = Normalizar(sTexto);

            System.Text.RegularExpressions.Match oTipo = myRegex_Tipo.Match(sNormalizado);
            // Any text containing "ACRESC" is not a model even when it starts with a type word.
            if (!oTipo.Success || sNormalizado.Contains("ACRESC"))
                return null;

            // Normalizar keeps the text length, so the type match length on the normalised text
            // cuts the original correctly.
            string sRestante = sTexto.Substring(oTipo.Length);
            System.Text.RegularExpressions.Match oNome = myRegex_Nome.Match(sRestante);
            if (!oNome.Success)
                throw new System.Exception("O nome do modelo não foi encontrado em \"" + sTexto + "\" (linha " + (iLinha + 1).ToString() + " da origem).");

            // O nome pode ser seguido por detalhes em minúsculas, como "Yan Lacada", ou por marcas
            // como "INOX" e "AÇO", que compõem a descrição. Apenas palavras em maiúsculas integram
            // o nome; as marcas finais vão para a descrição.
            System.Collections.Generic.List<string> listPalavras = new System.Collections.Generic.List<string>();
            // Splitting on a single space is enough because Pegar_Texto already collapsed
            // whitespace.
            foreach (string sPalavra in oNome.Groups["nome"].Value.Split(' '))
            {
                int nIndice = System.Array.IndexOf(myFim_Nome, sPalavra);
                if (nIndice >= 0) break;
                listPalavras.Add(sPalavra);
            }

            clsModelo oModelo = new clsModelo();
            oModelo.Tipo = oTipo.Groups["tipo"].Value;
            oModelo.Nome = string.Join(" ", listPalavras).ToUpper();

            oModelo.Partes.AddRange(Separar_Partes(sRestante.Substring(0, oNome.Index)));
            // Because Nome can be shorter than the matched name, the remainder starts at the first
            // cut word, which then lands in Partes.
            oModelo.Partes.AddRange(Separar_Partes(sRestante.Substring(oNome.Index + oModelo.Nome.Length)));

            return oModelo;
        }

        private static clsMedida Pegar_Medida(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return null;

            string sValor = sTexto.ToUpper();

            // As marcas "*MEDIDA ÚNICA*" e "*NÃO HÁ ALTERAÇÃO..." não fazem parte da medida.
            sValor = System.Text.RegularExpressions.Regex.Replace(sValor, @"\*+\s*MEDIDA\s+[UÚ]NICA\s*\*+", " ");
            // Everything from an asterisked "NÃO HÁ ALTERA..." note to the end of the text is
            // dropped.
            sValor = System.Text.RegularExpressions.Regex.Replace(sValor, @"\*\s*N[AÃ]O\s+H[AÁ]\s+ALTERA.*$", " ");

            // Detalhes entre parênteses ("(int)") não participam da medida
            clsMedida oMedida = new clsMedida();
            // Details are collected before the parentheses are removed, so they can still reach
            // the description.
            foreach (System.Text.RegularExpressions.Match oDetalhe in System.Text.RegularExpressions.Regex.Matches(sValor, @"\(([^)]*)\)"))
            {
                string sDetalhe = oDetalhe.Groups[1].Value.Trim();
                if (sDetalhe.Length > 0)
                    oMedida.Detalhes.Add(sDetalhe);
            }
            // Parentheses become spaces and are then collapsed, so the measure regex sees one
            // continuous expression.
            sValor = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(sValor, @"\([^)]*\)", " "), @"\s+", " ").Trim();

            // Matching runs on the normalised copy, but Antes and Depois are cut from sValor,
            // which works because both have equal length.
            System.Text.RegularExpressions.Match oMedidas = myRegex_Medida.Match(Normalizar(sValor));
            if (!oMedidas.Success)
                return null;

            oMedida.Antes = sValor.Substring(0, oMedidas.Index).Trim();
            oMedida.Depois = sValor.Substring(oMedidas.Index + oMedidas.Length).Trim();

            // Another comma-decimal number after the match means two measures, e.g. "MESA DE
            // CABECEIRA 0,45 M COM ESCRIVANINHA 1,50 A 2,00", which cannot map to one width list.
            if (System.Text.RegularExpressions.Regex.IsMatch(oMedida.Depois, cntNumero))
            {
                oMedida.Ambigua = true;
                return oMedida;
            }

            oMedida.Larguras.AddRange(Pegar_Larguras(oMedidas.Groups["larguras"].Value));

            if (oMedidas.Groups["profundidades"].Success)
            {
                // Each depth is listed separately with no range filling, unlike widths.
                foreach (string sProfundidade in System.Text.RegularExpressions.Regex.Split(oMedidas.Groups["profundidades"].Value, @"\s*(?:OU|/)\s*"))
                {
                    oMedida.Profundidades.Add(Converter_Centimetro(sProfundidade));
                }
            }

            if (oMedidas.Groups["altura"].Success)
                oMedida.Altura = Converter_Centimetro(oMedidas.Groups["altura"].Value);

            return oMedida;
        }

        private static System.Collections.Generic.List<double?> Pegar_Larguras(string sLarguras)
        {
            System.Collections.Generic.List<double?> listLarguras = new System.Collections.Generic.List<double?>();
            // Only an A between two parsed values triggers range filling; OU and / just list
            // values.
            string sSeparador = null;                          // Separador do último valor informado
            double? nAnterior = null;

            // The capture group keeps the separators in the split output, which is how the loop
            // sees them.
            foreach (string sParte in System.Text.RegularExpressions.Regex.Split(sLarguras, @"\s*(/|OU|A)\s*"))
            {
                string sValor = sParte.Trim();
                if (sValor.Length == 0)
                    continue;

                if (sValor == "/" || sValor == "OU" || sValor == "A")
                {
                    sSeparador = sValor;
                    continue;
                }

                // E.g. "2,53 M" trims to "2,53" and converts to 253.
                double? nValor = Converter_Centimetro(sValor.TrimEnd('M', ' '));

                if (sSeparador == "A" && nAnterior != null && nValor != null)
                {
                    // Fills in steps of 10 strictly between the bounds: 180 A 200 adds 190; a gap
                    // under 10 adds nothing; a reversed range adds nothing but keeps both ends.
                    for (double nIntermediario = (double)nAnterior + cntPasso_Faixa; nIntermediario < (double)nValor; nIntermediario += cntPasso_Faixa)
                        listLarguras.Add(nIntermediario);
                }

                listLarguras.Add(nValor);
                nAnterior = nValor;
                sSeparador = null;
            }

            return listLarguras;
        }

        private static System.Collections.Generic.List<string> Separar_Partes(string sTexto)
        {
            System.Collections.Generic.List<string> listPartes = new System.Collections.Generic.List<string>();

            if (string.IsNullOrEmpty(sTexto))
                return listPartes;

            foreach (string sParte in myRegex_Separador.Split(sTexto))
            {
                // Each part is trimmed of spaces and the punctuation . , - * at its ends and
                // upper-cased; parts left empty are dropped.
                string sValor = System.Text.RegularExpressions.Regex.Replace(sParte, @"\s+", " ").Trim(' ', '.', ',', '-', '*').ToUpper();
                if (sValor.Length > 0)
                    listPartes.Add(sValor);
            }

            return listPartes;
        }

        private static string Juntar(System.Collections.Generic.List<string> listPartes)
        {
            System.Collections.Generic.List<string> listRetorno = new System.Collections.Generic.List<string>();

            foreach (string sParte in listPartes)
            {
                // Duplicates are removed by exact text, keeping first-seen order; an empty list
                // yields an empty string.
                if (sParte.Length > 0 && !listRetorno.Contains(sParte))
                    listRetorno.Add(sParte);
            }

            return string.Join(", ", listRetorno);
        }

        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, clsModelo objModelo, string sDescricao, double? nLargura, double? nProfundidade, double? nAltura, double? nCusto)
        {
            clsLinha_Destino oLinha = new clsLinha_Destino();

            oLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            oLinha.Fornecedor = objContexto.Nome_Fornecedor;
            oLinha.Tipo_Produto = objModelo.Tipo;
            oLinha.Nome_Produto = objModelo.Nome;
            // The model name fills both the product name and the supplier reference.
            oLinha.Referencia_Fornecedor = objModelo.Nome;
            oLinha.Descricao_Acabamento = sDescricao;
            oLinha.Largura = nLargura;
            oLinha.Profundidade = nProfundidade;
            oLinha.Altura = nAltura;
            oLinha.Linha_Produto = cntLinha_Produto;
            oLinha.Unidade = cntUnidade;
            oLinha.Custo = nCusto;

            return oLinha;
        }

        private static double? Converter_Centimetro(string sValor)
        {
            double nValor;
            // Comma becomes point so the invariant culture parses it; text that does not parse
            // gives null and the value is kept as null.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
                return null;

            // Medidas são informadas em metro e devem ser armazenadas em centímetro.
            // Arredonda removendo resíduo de ponto flutuante (ex.: 2,53 m gerava 253,00000000000003).
            return System.Math.Round(nValor * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            System.Text.StringBuilder oSB = new System.Text.StringBuilder();
            foreach (char cCaracter in sTexto)
            {
                string sDecomposto = cCaracter.ToString().Normalize(System.Text.NormalizationForm.FormD);
                // FormD splits an accented letter into base plus marks, and keeping the first
                // character leaves the base, e.g. "Ç" becomes "C" and "É" becomes "E".
                oSB.Append(sDecomposto.Length > 0 ? sDecomposto[0] : cCaracter);
            }

            return oSB.ToString().ToUpper();
        }
    }
}

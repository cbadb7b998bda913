/*
 * Converts the factory price sheet of a workbook into dining-table catalog rows, one per numeric
 * price cell. Processar selects the sheet by name and locates the "MEDIDAS" label. Every non-empty
 * cell to that label's right on the same row becomes a finish column. The product name is the
 * first text cell in the used range's top row. Each row below the header whose measure cell
 * contains "Ø" and a number yields a row per finish column holding a numeric price, with the
 * number times 100 as Largura and fixed type, line, unit and height. A missing sheet, header,
 * finish or product name throws before anything is built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_013
{
    /// <summary>
    /// Has no instance fields; all helpers are static and Processar keeps its state in local
    /// variables.
    /// </summary>
    public class clsEsquema_C000966_013 : IEsquema
    {
        #region constants

        /// <summary>
        /// Available as a public constant and through the Codigo property of IEsquema.
        /// </summary>
        public const string cntCodigo = "000966_013";

        // Nome da planilha de origem.
        private const string cntPlanilha_Origem = "PreçosFabrica";

        // Cabeçalho que indica as linhas das medidas.
        private const string cntRotulo_Medidas = "MEDIDAS";

        // Preenchimento padrão obrigatório.
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        // Todos os acabamentos desta planilha usam a mesma altura.
        private const string cntPrefixo_Descricao = "BASE E TAMPO REDONDOS ";
        /// <summary>
        /// Copied into Altura of each output row; the sheet supplies no height.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        #endregion

        #region IEsquema Members

        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// Sheet, header and product name are looked up before the loop, so a failure in any of
        /// them aborts the import with nothing added. The header row and the rows above it are
        /// never read as price rows.
        /// </summary>
        public List<clsLinha_Destino> Processar(
            IWorkbook objOrigem,
            clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> arLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // Limits every scan here; nothing outside the used range is visited.
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Alguns arquivos começam com título/unidade antes do cabeçalho.
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Begins one row below the header. The match test below discards any row without a
            // diameter in the measure column, such as blanks or notes.
            for (int iLinha = objCabecalho.Linha + 1;
                 iLinha <= objIntervalo.BottomRowIndex;
                 iLinha++)
            {
                // An empty cell yields "" from Pegar_Texto, so the match fails instead of needing
                // a null check. The pattern is unanchored: "Mesa Ø 0,60 m" matches with group
                // "0,60".
                Match objMatch_Diametro = myRegex_Diametro.Match(
                    Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));

                if (objMatch_Diametro == null ||
                    !objMatch_Diametro.Success)
                {
                    continue;
                }

                // A planilha informa o diâmetro em metros: 60 cm = 0,60 m.
                double? dCanos = Converter_Metro_Centimetro(
                    objMatch_Diametro.Groups["diametro"].Value);

                // Finishes follow header column order, so the output for one diameter is ordered
                // left to right.
                foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                {
                    // Cada célula com preço vira um produto independente.
                    double? dCusto = Pegar_Numero(
                        objPlanilha,
                        iLinha,
                        objAcabamento.Coluna);

                    // Null comes back for empty and text cells alike, so a price stored as text is
                    // skipped silently.
                    if (!dCusto.HasValue)
                    {
                        continue;
                    }

                    // The same uppercased top-row name goes into both Nome_Produto and
                    // Referencia_Fornecedor.
                    clsLinha_Destino objLinha_Destino = new clsLinha_Destino();
                    objLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    objLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;
                    objLinha_Destino.Tipo_Produto = cntTipo_Produto;
                    objLinha_Destino.Nome_Produto = sNome_Produto;
                    objLinha_Destino.Descricao_Acabamento = Montar_Descricao(
                        objAcabamento.Rotulo);
                    // The centimetre value from Converter_Metro_Centimetro, or null if the
                    // captured number fails to parse.
                    objLinha_Destino.Largura = dCanos;
                    objLinha_Destino.Altura = cntAltura_Padrao;
                    objLinha_Destino.Referencia_Fornecedor = sNome_Produto;
                    objLinha_Destino.Linha_Produto = cntLinha_Produto;
                    objLinha_Destino.Custo = dCusto;
                    objLinha_Destino.Unidade = cntUnidade;

                    arLinhas.Add(objLinha_Destino);
                }
            }

            return arLinhas;
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Makes two passes in workbook order. A trimmed, case-insensitive exact name match beats
        /// any sheet whose accent-free name only contains "FABRICA", even one that comes earlier.
        /// The looser test applies only when no exact match exists.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha_Candidata in objOrigem.Worksheets)
            {
                // Primeira opção: nome exato da planilha definido na ficha.
                if (string.Equals(
                    objPlanilha_Candidata.Name.Trim(),
                    cntPlanilha_Origem,
                    StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha_Candidata;
                }
            }

            foreach (Worksheet objPlanilha_Candidata in objOrigem.Worksheets)
            {
                // Segunda opção: aceita o nome sem a acentuação.
                if (Normalizar(objPlanilha_Candidata.Name)
                        .Contains("FABRICA"))
                {
                    return objPlanilha_Candidata;
                }
            }

            // Only reached when both passes failed.
            throw new Exception(
                "A planilha \"" + cntPlanilha_Origem +
                "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Walks rows top to bottom and columns left to right, taking the first cell whose trimmed,
        /// accent-free, uppercased text is exactly "MEDIDAS". "Médidas" qualifies; "Medidas (m)"
        /// does not.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(
            Worksheet objPlanilha,
            CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex;
                 iLinha <= objIntervalo.BottomRowIndex;
                 iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex;
                     iColuna <= objIntervalo.RightColumnIndex;
                     iColuna++)
                {
                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);

                    if (Normalizar(sTexto) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Cada título à direita é um acabamento independente.
                    for (int iColuna_Acabamento = iColuna + 1;
                         iColuna_Acabamento <= objIntervalo.RightColumnIndex;
                         iColuna_Acabamento++)
                    {
                        // Numbers count as titles too, since Pegar_Texto returns their display
                        // text. Empty cells between titles are skipped rather than ending the
                        // scan.
                        string sRotulo = Pegar_Texto(
                            objPlanilha,
                            iLinha,
                            iColuna_Acabamento);

                        if (sRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    // Without any finish column no row could be produced, so this case is
                    // rejected.
                    if (objCabecalho.Acabamentos.Count == 0)
                    {
                        throw new Exception(
                            "Nenhuma coluna de acabamento foi encontrada ao lado " +
                            "do cabeçalho \"Medidas\".");
                    }

                    return objCabecalho;
                }
            }

            throw new Exception(
                "O cabeçalho \"" + cntRotulo_Medidas +
                "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Only the top row of the used range is examined, and it may sit above the header row.
        /// </summary>
        private static string Pegar_Nome_Produto(
            Worksheet objPlanilha,
            CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex;
                 iColuna <= objIntervalo.RightColumnIndex;
                 iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                // Ignora células vazias ou preços eventualmente inseridos no topo.
                if (objCelula.Value.IsEmpty ||
                    objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sTexto = Pegar_Texto(
                    objPlanilha,
                    objIntervalo.TopRowIndex,
                    iColuna);

                if (sTexto.Length > 0)
                {
                    // Uppercasing uses the current culture.
                    return sTexto.ToUpper();
                }
            }

            throw new Exception(
                "O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Collapses each whitespace run, line breaks included, to a single space and trims. A cell
        /// holding "Laca" newline "/ inox" reads as "Laca / inox".
        /// </summary>
        private static string Pegar_Texto(
            Worksheet objPlanilha,
            int iLinha,
            int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // DisplayText evita alterar tipos numéricos ao converter a string.
            return Regex.Replace(
                    objCelula.DisplayText ?? string.Empty,
                    @"\s+",
                    " ")
                .Trim();
        }

        /// <summary>
        /// Uses the stored numeric value, so display formatting does not matter. Text that merely
        /// looks like a number returns null.
        /// </summary>
        private static double? Pegar_Numero(
            Worksheet objPlanilha,
            int iLinha,
            int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty ||
                !objCelula.Value.IsNumeric)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Slashes are removed along with their surrounding spaces. After the prefix is prepended,
        /// the collapse and ToUpper make the output independent of the label's spacing and case.
        /// </summary>
        private static string Montar_Descricao(string sRotulo)
        {
            // "Laca/inox" entra no catálogo como "LACA INOX".
            string sAcabamento = Regex.Replace(
                sRotulo,
                @"\s*/\s*",
                " ");
            string sDescricao = cntPrefixo_Descricao + sAcabamento;

            return Regex.Replace(sDescricao, @"\s+", " ")
                .Trim()
                .ToUpper();
        }

        /// <summary>
        /// Trace: "0,60" turns into "0.60", parses as 0.6 with the invariant culture, and 0.6 * 100
        /// rounds to 60. "1,2" yields 120. Rounding to whole numbers removes floating-point residue
        /// from the multiplication.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dMetro;

            // O arquivo brasileiro usa vírgula como separador decimal.
            if (!double.TryParse(
                sValor.Replace(',', '.'),
                NumberStyles.Any,
                CultureInfo.InvariantCulture,
                out dMetro))
            {
                return null;
            }

            return Math.Round(dMetro * 100, 0);
        }

        /// <summary>
        /// FormD decomposes "ç" into a base letter plus a combining mark. Removing NonSpacingMark
        /// characters and recomposing with FormC makes "Preços" into "PRECOS". Null or empty input
        /// yields an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            // Remove acentos mantendo o texto em maiúsculas.
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char ch in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
                {
                    objBuilder.Append(ch);
                }
            }

            return objBuilder.ToString()
                .Normalize(NormalizationForm.FormC)
                .ToUpper();
        }

        #endregion

        #region constructors

        public clsEsquema_C000966_013()
        {
        }

        #endregion

        #region auxiliary classes

        /// <summary>
        /// Outcome of the header search: header row, measure column and finish columns from left to
        /// right.
        /// </summary>
        private class clsCabecalho
        {
            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }

            public int Linha { get; set; }

            public int Coluna_Medidas { get; set; }

            /// <summary>
            /// Set in the constructor and only appended to afterwards, so never null.
            /// </summary>
            public List<clsAcabamento> Acabamentos { get; private set; }
        }

        /// <summary>
        /// A finish: the column its prices are read from and the header text used in its
        /// description.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }

            public string Rotulo { get; set; }

            public clsAcabamento()
            {
            }
        }

        #endregion

        #region private static properties

        /// <summary>
        /// Needs the Ø sign followed by a number with at most one comma or dot between digit
        /// groups. "Ø 0,60" captures "0,60" and "Ø60" captures "60". IgnoreCase lets lowercase ø
        /// match as well.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(
            @"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)",
            RegexOptions.IgnoreCase);

        #endregion
    }
}

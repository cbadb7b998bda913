/*
 * Turns a factory price sheet into destination table lines, one for each price cell. Processar
 * walks every row of the sheet's used range. A row that holds a width-by-depth size cell yields
 * one dining table line for each numeric cell to the right of that size, labelled by the nearest
 * text cell above it in the same column. Any other row may yield a single table-base line when a
 * cell starting with "BASE" is followed by a number. Montar_Linha fills the fields both kinds
 * share, and Normalizar strips accents and upper-cases text so label and sheet-name checks ignore
 * them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_010
{
    public class clsEsquema_C000966_010 : IEsquema
    {
        public const string cntCodigo = "000966_010";

        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Steel = "STEEL";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        private const string cntPrefixo_Madeira = "BASE OVAL MADEIRA LAMINADA OU LACA BRILHO ACETINADO C/ TAMPO ";
        private const string cntPrefixo_Steel = "BASE OVAL STEEL C/ TAMPO ";

        /// <summary>
        /// Height for every base line, and for size cells that give only two numbers.
        /// </summary>
        private const double cntAltura_Padrao = 75.0;

        private const string cntNome_Produto = "CLASSIC";

        /// <summary>
        /// Matches one number with an optional decimal part after a dot or comma, so Ler_Medida can
        /// pull each figure out of a size cell.
        /// </summary>
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        /// <summary>
        /// Needs an "x" between two numbers, e.g. "225 X 54". A lone diameter or number does not
        /// mark a size row.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"\d+(?:[.,]\d+)?\s*[Xx]\s*\d+(?:[.,]\d+)?");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> outLista = new List<clsLinha_Destino>();

            // Throws when no sheet qualifies, so a workbook without the price sheet yields no list
            // at all.
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Rows are independent: nothing read on one row is carried to the next, because finish
            // labels are looked up again above each price cell.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                int iColuna_Medidas = Achar_Coluna_Medidas(objPlanilha, objIntervalo, iLinha);
                // A row without a size cell can only give a base line, and at most one.
                if (iColuna_Medidas < 0)
                {
                    clsLinha_Destino objLinha = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, objContexto);
                    if (objLinha != null)
                    {
                        outLista.Add(objLinha);
                    }

                    continue;
                }

                clsMedida objMedida = Ler_Medida(Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas));
                if (objMedida == null)
                {
                    continue;
                }

                // Only cells to the right of the size column are read as prices, and text cells
                // there give null and are skipped.
                for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    double? _Custo = Pegar_Numero(objPlanilha, iLinha, iColuna);
                    if (_Custo == null)
                    {
                        continue;
                    }

                    // A price column with no text cell anywhere above it gets no line.
                    string sAcabamento = Pegar_Rotulo(objPlanilha, objIntervalo, iLinha, iColuna);
                    if (sAcabamento.Length == 0)
                    {
                        continue;
                    }

                    clsLinha_Destino objLinha = Montar_Linha(objContexto);

                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Descricao_Acabamento = Montar_Descricao(sAcabamento);
                    objLinha.Largura = objMedida.Largura;
                    // Depth is the second number of the size cell, and base lines never set width
                    // or depth.
                    objLinha.Profundidade = objMedida.Profundidade;
                    objLinha.Altura = objMedida.Altura;
                    objLinha.Custo = _Custo;

                    outLista.Add(objLinha);
                }
            }

            return outLista;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // Acha a planilha de precos pelo nome, com ou sem o acento da letra C.

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Looks for an exact name first, ignoring case. Only if none matches does the
                // looser accent-free "FABRICA" search run, and it takes the first such sheet in
                // workbook order.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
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

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Returns the first column, left to right, whose text looks like "N x M", or -1 so
        /// Processar treats the row as a possible base row.
        /// </summary>
        private static int Achar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo, int iLinha)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                if (myRegex_Medida.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna)))
                {
                    return iColuna;
                }
            }

            return -1;
        }

        /// <summary>
        /// Walks upward from the row just above, in the same column, and returns the first
        /// non-empty text cell, passing over numeric cells such as prices of earlier size rows.
        /// Example: prices in the two rows under a header "Steel" both get "Steel".
        /// </summary>
        private static string Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            for (int iColuna_Pesquisar = iLinha - 1; iColuna_Pesquisar >= objIntervalo.TopRowIndex; iColuna_Pesquisar--)
            {
                if (objPlanilha.Cells[iColuna_Pesquisar, iColuna].Value.IsText == false)
                {
                    continue;
                }

                string sValor = Pegar_Texto(objPlanilha, iColuna_Pesquisar, iColuna);
                if (sValor.Length > 0)
                {
                    return sValor;
                }
            }

            return string.Empty;
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // Uses the text as displayed and turns runs of spaces or line breaks into one space,
            // then trims, so "225", a line break and "X 54" read as "225 X 54".
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only a cell holding a real number counts, so a price typed as text gives null and
        /// callers skip it.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric == false)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Scans left to right for a cell whose accent-free upper-case text starts with "BASE "
        /// (the space excludes "BASES" or a bare "BASE"), then takes the first numeric cell to its
        /// right as cost. If that label has no price after it, the scan goes on to later "BASE"
        /// cells in the row. Returns null when none pair up.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, clsEsquema_Contexto objContexto)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                string sBase = Pegar_Texto(objPlanilha, iLinha, iColuna);

                if (Normalizar(sBase).StartsWith(cntRotulo_Base) == false)
                {
                    continue;
                }

                for (int iColuna_Custo = iColuna + 1; iColuna_Custo <= objIntervalo.RightColumnIndex; iColuna_Custo++)
                {
                    double? _Custo = Pegar_Numero(objPlanilha, iLinha, iColuna_Custo);
                    if (_Custo == null)
                    {
                        continue;
                    }

                    clsLinha_Destino objLinha = Montar_Linha(objContexto);

                    objLinha.Tipo_Produto = cntTipo_Produto_Base;
                    objLinha.Descricao_Acabamento = sBase.ToUpper();
                    objLinha.Altura = cntAltura_Padrao;
                    objLinha.Custo = _Custo;

                    return objLinha;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the fields every line shares, and callers then add type, description, sizes and
        /// cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha = new clsLinha_Destino();

            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Nome_Produto = cntNome_Produto;
            objLinha.Referencia_Fornecedor = cntNome_Produto;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;

            return objLinha;
        }

        /// <summary>
        /// Reads every number in the cell: the first is width, the second depth, and an optional
        /// third height. Example: "225 X 54" gives 225, 54 and the default 75.
        /// </summary>
        private static clsMedida Ler_Medida(string sTexto)
        {
            // The first numbers of the whole cell are used, not only those around the "X", and a
            // fourth or later number is ignored.
            MatchCollection lMedidas = myRegex_Numero.Matches(sTexto);
            if (lMedidas.Count < 2)
            {
                return null;
            }

            clsMedida objMedida = new clsMedida();

            objMedida.Largura = Converter_Metro_Centimetro(lMedidas[0].Value);
            objMedida.Profundidade = Converter_Metro_Centimetro(lMedidas[1].Value);

            objMedida.Altura = (lMedidas.Count > 2 ? Converter_Metro_Centimetro(lMedidas[2].Value) : cntAltura_Padrao);

            return objMedida;
        }

        private static string Montar_Descricao(string sRotulo)
        {
            // Slashes and the spaces around them become one space before the prefix is added, so
            // the "C/" in the prefixes is kept. Example: "Steel / Preto" gives "BASE OVAL STEEL C/
            // TAMPO STEEL PRETO". Any label not starting with STEEL gets the wood prefix.
            string sConfiguracao = Regex.Replace(sRotulo, @"\s*/\s*", " ");

            bool bSteel = Normalizar(sConfiguracao).StartsWith(cntRotulo_Steel);

            string sDescricao = (bSteel ? cntPrefixo_Steel : cntPrefixo_Madeira) + sConfiguracao;

            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// The text is already in centimetres and is rounded to whole centimetres, e.g. "92" gives
        /// 92. Returns null when the text does not parse.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double _Valor;
            if (double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out _Valor) == false)
            {
                return null;
            }

            // Math.Round sends halves to the even neighbour, so "120,5" gives 120 and "121,5"
            // gives 122.
            return Math.Round(_Valor);
        }

        /// <summary>
        /// Splits accented letters into a base letter plus a combining mark, drops the marks,
        /// recomposes and upper-cases, so "Fábrica" becomes "FABRICA". Null or empty input gives an
        /// empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);

            StringBuilder objResultado = new StringBuilder();

            foreach (char cLetra in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cLetra) == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }

                objResultado.Append(cLetra);
            }

            return objResultado.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Size read from one size cell. A value is null only when its number fails to parse.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }
    }
}

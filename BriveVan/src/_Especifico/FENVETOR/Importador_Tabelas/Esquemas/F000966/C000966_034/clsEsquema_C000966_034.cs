/*
 * Turns one price sheet of a workbook into a list of destination rows for dining tables and their
 * base. Processar first finds the sheet, then the "MEDIDAS" header cell, whose row supplies the
 * finish columns to its right, and then reads the product name from the first used row; every
 * later step depends on these positions. A row whose MEDIDAS cell begins with "BASE" yields one
 * base item, placed first in the result. Each row below the header whose MEDIDAS cell parses as
 * dimensions yields one item per measure and per finish column that holds a numeric cost.
 * Dimensions are converted from metres to centimetres, and finish labels are translated through a
 * fixed table that throws on an unknown label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_034
{
    /// <summary>
    /// Esquema da planilha de PREÇO MESAS da Fenvetor com tampo de madeira demolição e base de aço carbono.
    ///
    /// Observação de negócio:
    /// - A planilha usada neste caso é a "Preços Fabrica".
    /// - Além das medidas, a linha de BASE gera um item próprio de base.
    /// </summary>
    public class clsEsquema_C000966_034 : IEsquema
    {
        public const string cntCodigo = "000966_034";

        /// <summary>
        /// Compared exactly after trimming and ignoring case; when no sheet matches, Pegar_Planilha
        /// falls back to any sheet whose accent-free name contains "FABRICA".
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// Tested as a prefix of the normalized MEDIDAS-column text, so a cell reading "Base aço
        /// carbono" also counts as the base row.
        /// </summary>
        private const string cntRotulo_Base = "BASE";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres, used for the base item and for any measure written with only
        /// width and depth.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrada = "QUADRADA";

        private const string cntDescricao_Base = "BASE AÇO CARBONO";

        /// <summary>
        /// Keys must equal the header label after whitespace collapsing and Normalizar, meaning
        /// upper case, no accents and single spaces; the value is placed between the shape word and
        /// the observation in the description.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>()
        {
            { "TAMPO DEMOLICAO NORMAL / ACO CARBONO", "BASE AÇO CARBONO C/ TAMPO MADEIRA DEMOLIÇÃO" }
        };

        // Exemplos esperados dentro da célula:
        // 2.60 x 1.00 x 0.75 mts
        // 2.60 x 1,00 x 0.75 M/SOB ENCOMENDA
        // 2.20 x 1,00 x 0.75mts/ SOB ENCOMENDA
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?i:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// Result order is the base item first, if any, then rows from top to bottom, then measures
        /// within a cell, then finish columns from left to right. For example, one row "2.60 x 1.00
        /// x 0.75 mts" with costs under two finish columns gives two items, both measuring
        /// 260×100×75.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> aux_Resultado = new List<clsLinha_Destino>();

            // Sheet, used range and header are resolved before anything is built; each lookup
            // throws when its target is missing, so a workbook with the wrong layout produces no
            // partial list.
            Worksheet aux_Planilha = Pegar_Planilha(objOrigem);
            CellRange aux_Intervalo = aux_Planilha.GetUsedRange();

            clsCabecalho aux_Cabecalho = Pegar_Cabecalho(aux_Planilha, aux_Intervalo);
            string aux_Nome_Produto = Pegar_Nome_Produto(aux_Planilha, aux_Intervalo);

            // Linha de BASE
            clsLinha_Destino aux_Linha_Base = Montar_Linha_Base(aux_Planilha, aux_Intervalo, aux_Cabecalho, objContexto, aux_Nome_Produto);

            // The base item is optional and is null when no BASE row carries a numeric cell.
            if (aux_Linha_Base != null)
                aux_Resultado.Add(aux_Linha_Base);

            // The scan starts just below the header. A BASE row found here adds nothing, because
            // its text does not start with digits and Pegar_Medidas returns an empty list.
            for (int aux_Linha = aux_Cabecalho.Linha + 1; aux_Linha <= aux_Intervalo.BottomRowIndex; aux_Linha++)
            {
                string aux_Texto_Medidas = Pegar_Texto(aux_Planilha, aux_Linha, aux_Cabecalho.Coluna_Medidas);
                List<clsMedida> aux_Medidas = Pegar_Medidas(aux_Texto_Medidas);

                if (aux_Medidas.Count == 0)
                    continue;

                foreach (clsMedida aux_Medida in aux_Medidas)
                {
                    foreach (clsAcabamento aux_Acabamento in aux_Cabecalho.Acabamentos)
                    {
                        // Only cells stored as numbers count as cost; an empty cell or a text cell
                        // skips that finish for this row without error.
                        double? aux_Custo = Pegar_Numero(aux_Planilha, aux_Linha, aux_Acabamento.Coluna);

                        if (!aux_Custo.HasValue)
                            continue;

                        clsLinha_Destino aux_Linha_Destino = Montar_Linha(objContexto, aux_Nome_Produto);
                        aux_Linha_Destino.Tipo_Produto = cntTipo_Produto;
                        // Throws when the finish label is missing from myAcabamentos, but only for
                        // a row that has a cost in that column.
                        aux_Linha_Destino.Descricao_Acabamento = Montar_Descricao(aux_Acabamento.Rotulo, aux_Medida);
                        aux_Linha_Destino.Largura = aux_Medida.Largura;
                        aux_Linha_Destino.Profundidade = aux_Medida.Profundidade;
                        // Altura is null when the cell gave only two dimensions, so "2.00 x 1.00
                        // mts" is stored with height 75.
                        aux_Linha_Destino.Altura = aux_Medida.Altura ?? cntAltura_Padrao;
                        aux_Linha_Destino.Custo = aux_Custo;

                        aux_Resultado.Add(aux_Linha_Destino);
                    }
                }
            }

            return aux_Resultado;
        }

        /// <summary>
        /// Two passes are made. An exact name wins even if an earlier sheet also contains
        /// "FABRICA". For example, "Preços Fábrica" fails the first pass because of the space and
        /// accent, but normalizes to "PRECOS FABRICA" and is found in the second pass.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet aux_Planilha in objOrigem.Worksheets)
            {
                if (string.Equals(aux_Planilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return aux_Planilha;
            }

            foreach (Worksheet aux_Planilha in objOrigem.Worksheets)
            {
                string aux_Nome = Normalizar(aux_Planilha.Name);

                if (aux_Nome.Contains("FABRICA"))
                    return aux_Planilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and takes the first cell that reads "MEDIDAS"
        /// regardless of case or accents. Every non-empty cell to its right on the same row becomes
        /// a finish column, in column order. Throws when the header is absent or has no labels
        /// beside it.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int aux_Linha = objIntervalo.TopRowIndex; aux_Linha <= objIntervalo.BottomRowIndex; aux_Linha++)
            {
                for (int aux_Coluna = objIntervalo.LeftColumnIndex; aux_Coluna <= objIntervalo.RightColumnIndex; aux_Coluna++)
                {
                    string aux_Texto = Pegar_Texto(objPlanilha, aux_Linha, aux_Coluna);

                    if (Normalizar(aux_Texto) != cntRotulo_Medidas)
                        continue;

                    clsCabecalho aux_Cabecalho = new clsCabecalho();
                    aux_Cabecalho.Linha = aux_Linha;
                    aux_Cabecalho.Coluna_Medidas = aux_Coluna;

                    for (int aux_Coluna_Acabamento = aux_Coluna + 1; aux_Coluna_Acabamento <= objIntervalo.RightColumnIndex; aux_Coluna_Acabamento++)
                    {
                        string aux_Rotulo = Pegar_Texto(objPlanilha, aux_Linha, aux_Coluna_Acabamento);

                        // Blank cells between labels are skipped, so finish columns need not be
                        // adjacent.
                        if (aux_Rotulo.Length == 0)
                            continue;

                        clsAcabamento aux_Acabamento = new clsAcabamento();
                        aux_Acabamento.Coluna = aux_Coluna_Acabamento;
                        aux_Acabamento.Rotulo = aux_Rotulo;

                        aux_Cabecalho.Acabamentos.Add(aux_Acabamento);
                    }

                    if (aux_Cabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return aux_Cabecalho;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Reads only the first row of the used range and returns the first cell holding text,
        /// upper-cased; empty and numeric cells are passed over.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int aux_Coluna = objIntervalo.LeftColumnIndex; aux_Coluna <= objIntervalo.RightColumnIndex; aux_Coluna++)
            {
                Cell aux_Celula = objPlanilha.Cells[objIntervalo.TopRowIndex, aux_Coluna];

                if (aux_Celula.Value.IsEmpty || aux_Celula.Value.IsNumeric)
                    continue;

                string aux_Texto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, aux_Coluna);

                if (aux_Texto.Length > 0)
                    return aux_Texto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the formatted text shown in the cell rather than the raw value, and collapses any
        /// whitespace run, including line breaks, into one space; an empty cell gives "" so callers
        /// can test Length.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell aux_Celula = objPlanilha.Cells[iLinha, iColuna];

            if (aux_Celula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(aux_Celula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns the stored number whatever its display format; a text cell gives null even if it
        /// looks like a number.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell aux_Celula = objPlanilha.Cells[iLinha, iColuna];

            if (aux_Celula.Value.IsEmpty || !aux_Celula.Value.IsNumeric)
                return null;

            return aux_Celula.Value.NumericValue;
        }

        /// <summary>
        /// Searches the whole used range, including rows above the header, for MEDIDAS-column text
        /// starting with "BASE"; the cost is the first numeric cell to its right. The first BASE
        /// row that has a cost wins, and a BASE row with no numeric cell is passed over. Width and
        /// depth stay unset on this item.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            for (int aux_Linha = objIntervalo.TopRowIndex; aux_Linha <= objIntervalo.BottomRowIndex; aux_Linha++)
            {
                string aux_Texto = Pegar_Texto(objPlanilha, aux_Linha, objCabecalho.Coluna_Medidas);

                if (!Normalizar(aux_Texto).StartsWith(cntRotulo_Base))
                    continue;

                // O preço da linha de BASE é o primeiro valor numérico após a coluna MEDIDAS.
                for (int aux_Coluna = objCabecalho.Coluna_Medidas + 1; aux_Coluna <= objIntervalo.RightColumnIndex; aux_Coluna++)
                {
                    double? aux_Custo = Pegar_Numero(objPlanilha, aux_Linha, aux_Coluna);

                    if (!aux_Custo.HasValue)
                        continue;

                    clsLinha_Destino aux_Linha_Destino = Montar_Linha(objContexto, sNome_Produto);
                    aux_Linha_Destino.Tipo_Produto = cntTipo_Produto_Base;
                    aux_Linha_Destino.Descricao_Acabamento = cntDescricao_Base;
                    aux_Linha_Destino.Altura = cntAltura_Padrao;
                    aux_Linha_Destino.Custo = aux_Custo;

                    return aux_Linha_Destino;
                }
            }

            return null;
        }

        /// <summary>
        /// Fills the fields shared by base and measure items; the product name also serves as the
        /// supplier reference.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            clsLinha_Destino aux_Linha = new clsLinha_Destino();

            aux_Linha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            aux_Linha.Fornecedor = objContexto.Nome_Fornecedor;
            aux_Linha.Nome_Produto = sNome_Produto;
            aux_Linha.Referencia_Fornecedor = sNome_Produto;
            aux_Linha.Linha_Produto = cntLinha_Produto;
            aux_Linha.Unidade = cntUnidade;

            return aux_Linha;
        }

        /// <summary>
        /// Each '/'-separated piece is matched on its own and must start with digits, in this
        /// order: width, "x", depth, an optional height with an optional "x", an optional unit
        /// "mts" or "m" in any case, and the rest as observation. For example, "2.60 x 1,00 x 0.75
        /// M/SOB ENCOMENDA" splits into two pieces. "2.60 x 1,00 x 0.75 M" gives 260, 100 and 75
        /// with an empty observation, while "SOB ENCOMENDA" does not match and adds nothing.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> aux_Resultado = new List<clsMedida>();

            // Uma célula pode conter mais de uma medida separada por "/".
            // Ex.: "2.60 x 1.00 x 0.75 mts/ SOB ENCOMENDA"

            string[] aux_Pedacos = sTexto.Split('/');

            foreach (string aux_Pedaco in aux_Pedacos)
            {
                Match aux_Match = myRegex_Medida.Match(aux_Pedaco.Trim());

                if (!aux_Match.Success)
                    continue;

                clsMedida aux_Medida = new clsMedida();
                aux_Medida.Largura = Converter_Metro_Centimetro(aux_Match.Groups["largura"].Value);
                aux_Medida.Profundidade = Converter_Metro_Centimetro(aux_Match.Groups["profundidade"].Value);
                // The height group is empty when no height was given, so the conversion returns
                // null here.
                aux_Medida.Altura = Converter_Metro_Centimetro(aux_Match.Groups["altura"].Value);
                aux_Medida.Observacao = aux_Match.Groups["observacao"].Value.Trim();

                aux_Resultado.Add(aux_Medida);
            }

            return aux_Resultado;
        }

        /// <summary>
        /// The label is normalized before lookup, so "Tampo Demolição Normal / Aço Carbono" finds
        /// its entry. The shape is QUADRADA only when width equals depth in centimetres. For
        /// example, 2.60 x 1.00 gives "RETANGULAR BASE AÇO CARBONO C/ TAMPO MADEIRA DEMOLIÇÃO" plus
        /// the observation, with spaces collapsed and the text upper-cased.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string aux_Rotulo = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(aux_Rotulo))
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema 000966_034.");

            string aux_Formato = (objMedida.Largura == objMedida.Profundidade) ? cntFormato_Quadrada : cntFormato_Retangular;
            string aux_Descricao = aux_Formato + " " + myAcabamentos[aux_Rotulo] + " " + objMedida.Observacao;

            return Regex.Replace(aux_Descricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Commas become dots so that "1,00" and "1.00" both parse under the invariant culture; an
        /// empty or unparsable string gives null. Rounding to whole centimetres removes floating
        /// error from the multiplication, so 2.60 yields exactly 260.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double aux_Valor;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out aux_Valor))
                return null;

            // As medidas da tabela vêm em metro e precisam sair em centímetro.
            // Ex.: 2.60 -> 260, 1.00 -> 100, 0.75 -> 75.
            return Math.Round(aux_Valor * 100);
        }

        /// <summary>
        /// Decomposes the text, drops combining marks, recomposes and upper-cases it, so "Preços
        /// Fábrica" becomes "PRECOS FABRICA"; null or empty input gives "".
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string aux_Forma_Decomposta = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder aux_Resultado = new StringBuilder();

            foreach (char aux_Caractere in aux_Forma_Decomposta)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(aux_Caractere) != UnicodeCategory.NonSpacingMark)
                    aux_Resultado.Append(aux_Caractere);
            }

            return aux_Resultado.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Position of the MEDIDAS header and the finish columns found to its right, reused across
        /// the whole run of Processar; the list is created once in the constructor.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// Dimensions in centimetres; Altura is null when the text gave only two values, and
        /// Observacao holds whatever text follows the unit.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Observacao { get; set; }
        }
    }
}

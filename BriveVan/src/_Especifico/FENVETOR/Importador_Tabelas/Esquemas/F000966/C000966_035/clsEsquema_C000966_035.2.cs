/*
 * Turns the factory price sheet of a workbook into destination rows for dining tables, one per
 * parsed measure and per finish column that holds a numeric cost. Processar locates the sheet,
 * then the "MEDIDAS" header, whose row gives the finish columns to its right, and then the product
 * name from the first used row; these positions drive the loop over the rows below the header.
 * Each MEDIDAS cell is split on '/', and each piece is parsed as dimensions in metres converted to
 * centimetres. Each finish label is translated through a fixed table that throws on an unknown
 * label.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_035
{
    /// <summary>
    /// Esquema da planilha de PREÇO MESAS COM COLUNAS da Fenvetor.
    ///
    /// Observação de negócio:
    /// - A planilha usada neste caso é a "Preços Fabrica".
    /// - O nome do produto é o primeiro texto da primeira linha usada da planilha.
    /// - As medidas ficam nas linhas seguintes ao cabeçalho "MEDIDAS".
    /// </summary>
    public class clsEsquema_C000966_035 : IEsquema
    {
        public const string cntCodigo = "000966_035";

        /// <summary>
        /// Compared after trimming and ignoring case; when nothing matches, any sheet whose
        /// accent-free name contains "FABRICA" is used instead.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres, used when a measure gives only width and depth.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrada = "QUADRADA";

        /// <summary>
        /// Keys are header labels after whitespace collapsing and Normalizar, so a header "Lâmina
        /// 1" must appear here as "LAMINA 1"; the value sits between the shape word and the
        /// observation in the description.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>()
        {
            { "LACA / CRISTAL COMUM", "C/ DUAS COLUNAS EM LACA/STEEL, CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "C/ DUAS COLUNAS EM LACA/STEEL, CRISTAL CLEAR" },
            { "LAMINA 1", "C/ DUAS COLUNAS EM LACA/STEEL, LÂMINA 1" },
            { "LAMINA 2", "C/ DUAS COLUNAS EM LACA/STEEL, LÂMINA 2" }
        };

        // Exemplos esperados dentro da célula:
        // 2.6 x 1 x 0.75 mts /SOB ENCOMENDA
        // 2,20 x 1,00 x 0,75 mts/SOB ENCOMENDA
        // 2.90 x 1.00 x 0.75mts / SOB ENCOMENDA
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// Result follows sheet order: rows below the header from top to bottom, then measures
        /// within a cell, then finish columns from left to right. For example, "2,20 x 1,00 x 0,75
        /// mts/SOB ENCOMENDA" with costs under all four finishes gives four rows, each measuring
        /// 220×100×75.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> aux_Resultado = new List<clsLinha_Destino>();

            // Each of these lookups throws when its target is missing, so no rows are built for a
            // sheet without the expected layout.
            Worksheet aux_Planilha = Pegar_Planilha(objOrigem);
            CellRange aux_Intervalo = aux_Planilha.GetUsedRange();

            clsCabecalho aux_Cabecalho = Pegar_Cabecalho(aux_Planilha, aux_Intervalo);
            string aux_Nome_Produto = Pegar_Nome_Produto(aux_Planilha, aux_Intervalo);

            for (int aux_Linha = aux_Cabecalho.Linha + 1; aux_Linha <= aux_Intervalo.BottomRowIndex; aux_Linha++)
            {
                string aux_Texto_Medidas = Pegar_Texto(aux_Planilha, aux_Linha, aux_Cabecalho.Coluna_Medidas);
                List<clsMedida> aux_Medidas = Pegar_Medidas(aux_Texto_Medidas);

                // Rows whose MEDIDAS cell yields no dimensions, such as blank cells or section
                // titles, are skipped.
                if (aux_Medidas.Count == 0)
                    continue;

                foreach (clsMedida aux_Medida in aux_Medidas)
                {
                    foreach (clsAcabamento aux_Acabamento in aux_Cabecalho.Acabamentos)
                    {
                        // Only cells stored as numbers count as cost; a blank or text cell skips
                        // that finish for this row.
                        double? aux_Custo = Pegar_Numero(aux_Planilha, aux_Linha, aux_Acabamento.Coluna);

                        if (!aux_Custo.HasValue)
                            continue;

                        clsLinha_Destino aux_Linha_Destino = new clsLinha_Destino();

                        aux_Linha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        aux_Linha_Destino.Fornecedor = objContexto.Nome_Fornecedor;
                        aux_Linha_Destino.Tipo_Produto = cntTipo_Produto;
                        aux_Linha_Destino.Nome_Produto = aux_Nome_Produto;
                        // Throws for a label missing from myAcabamentos, but only when this row
                        // has a cost under that label.
                        aux_Linha_Destino.Descricao_Acabamento = Montar_Descricao(aux_Acabamento.Rotulo, aux_Medida);
                        aux_Linha_Destino.Largura = aux_Medida.Largura;
                        aux_Linha_Destino.Profundidade = aux_Medida.Profundidade;
                        // 75 cm applies when the cell gave just two dimensions.
                        aux_Linha_Destino.Altura = aux_Medida.Altura ?? cntAltura_Padrao;
                        // The product name doubles as the supplier reference.
                        aux_Linha_Destino.Referencia_Fornecedor = aux_Nome_Produto;
                        aux_Linha_Destino.Linha_Produto = cntLinha_Produto;
                        aux_Linha_Destino.Custo = aux_Custo;
                        aux_Linha_Destino.Unidade = cntUnidade;

                        aux_Resultado.Add(aux_Linha_Destino);
                    }
                }
            }

            return aux_Resultado;
        }

        /// <summary>
        /// An exact name match wins first. A second pass then picks the first sheet whose name,
        /// without accents and upper-cased, contains "FABRICA", for example "Preços Fábrica".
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
        /// Scans row by row for the first cell reading "MEDIDAS", ignoring case and accents. Each
        /// non-empty cell to its right on that row becomes a finish column, so blank gaps between
        /// labels are allowed. Throws when the header is absent or has no labels beside it.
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
        /// Only the first used row is read; the first non-empty, non-numeric cell becomes the name,
        /// upper-cased.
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
        /// Uses the formatted display text and collapses whitespace runs, including line breaks, to
        /// single spaces; an empty cell gives "".
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell aux_Celula = objPlanilha.Cells[iLinha, iColuna];

            if (aux_Celula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(aux_Celula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns the stored numeric value; text that merely looks like a number gives null.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell aux_Celula = objPlanilha.Cells[iLinha, iColuna];

            if (aux_Celula.Value.IsEmpty || !aux_Celula.Value.IsNumeric)
                return null;

            return aux_Celula.Value.NumericValue;
        }

        /// <summary>
        /// Each '/'-separated piece must start with digits, in this order: width, "x", depth, an
        /// optional height, then an optional lowercase "mts" or "m", and the rest as observation.
        /// For example, "2.6 x 1 x 0.75 mts /SOB ENCOMENDA" gives 260, 100 and 75 from the first
        /// piece, while "SOB ENCOMENDA" matches nothing. An uppercase "M" is not taken as the unit
        /// and stays in the observation.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> aux_Resultado = new List<clsMedida>();

            // Uma célula pode conter mais de uma medida separada por "/".
            // Linha FENVETOR:
            // 2.90 x 1.00 x 0.75mts / SOB ENCOMENDA

            string[] aux_Pedacos = sTexto.Split('/');

            foreach (string aux_Pedaco in aux_Pedacos)
            {
                Match aux_Match = myRegex_Medida.Match(aux_Pedaco.Trim());

                if (!aux_Match.Success)
                    continue;

                clsMedida aux_Medida = new clsMedida();
                aux_Medida.Largura = Converter_Metro_Centimetro(aux_Match.Groups["largura"].Value);
                aux_Medida.Profundidade = Converter_Metro_Centimetro(aux_Match.Groups["profundidade"].Value);
                // The height group is empty when no height was given, and that converts to null.
                aux_Medida.Altura = Converter_Metro_Centimetro(aux_Match.Groups["altura"].Value);
                aux_Medida.Observacao = Limpar_Observacao(aux_Match.Groups["observacao"].Value);

                aux_Resultado.Add(aux_Medida);
            }

            return aux_Resultado;
        }

        /// <summary>
        /// Parentheses become spaces and the ends are trimmed, so "(SOB ENCOMENDA)" yields "SOB
        /// ENCOMENDA"; any doubled inner spaces are collapsed later by Montar_Descricao.
        /// </summary>
        private static string Limpar_Observacao(string sTexto)
        {
            return Regex.Replace(sTexto ?? string.Empty, @"[()]", " ").Trim();
        }

        /// <summary>
        /// The label is normalized before lookup, and the shape is QUADRADA only when width equals
        /// depth. For example, "Laca / Cristal Clear" at 2.90 x 1.00 gives "RETANGULAR C/ DUAS
        /// COLUNAS EM LACA/STEEL, CRISTAL CLEAR" plus the observation, with spaces collapsed and
        /// the text upper-cased.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string aux_Rotulo = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(aux_Rotulo))
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema 000966_035.");

            string aux_Formato = (objMedida.Largura == objMedida.Profundidade) ? cntFormato_Quadrada : cntFormato_Retangular;
            string aux_Descricao = aux_Formato + " " + myAcabamentos[aux_Rotulo] + " " + objMedida.Observacao;

            return Regex.Replace(aux_Descricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Commas become dots so that "2,20" and "2.20" parse alike under the invariant culture;
        /// empty or unparsable text gives null. Rounding removes floating error, so 2.20 gives 220.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double aux_Valor;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out aux_Valor))
                return null;

            // As medidas da tabela vêm em metro e precisam sair em centímetro.
            return Math.Round(aux_Valor * 100);
        }

        /// <summary>
        /// Decomposes the text, drops combining marks, recomposes and upper-cases it, so "Lâmina 2"
        /// becomes "LAMINA 2"; null or empty input gives "".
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
        /// Position of the MEDIDAS header plus the finish columns to its right, in column order;
        /// the list is created once in the constructor.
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
        /// Dimensions in centimetres; Altura is null when only two values were given, and
        /// Observacao holds the text after the unit with parentheses removed.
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

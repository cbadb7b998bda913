/*
 * Turns one price sheet of a workbook into destination rows, one per size and priced finish
 * column. Processar first finds the sheet, then the header row holding the MEDIDAS cell with
 * finish labels to its right, then the product name on the top row of the used range. It then
 * walks every row below the header. A row's measure cell may list several sizes separated by
 * slashes, and each size that parses is paired with each finish column whose cell on that row
 * holds a number, which becomes the cost. Sizes are read in metres and stored in whole
 * centimetres.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_029
{
    /// <summary>
    /// Importador da tabela 000966_029 da SyreEltavan.
    /// Importa os itens de mesa de jantar, com vários acabamentos e medidas de
    /// um mesmo item na coluna de Medidas.
    /// </summary>
    public class clsEsquema_C000966_029 : IEsquema
    {
        public const string cntCodigo = "000966_029";

        /// <summary>
        /// Preferred sheet name; Pegar_Planilha compares it trimmed and case-insensitively, then
        /// falls back to any sheet whose accent-free name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        /// <summary>
        /// Compared with header text after Normalizar, so it must stay uppercase and accent-free;
        /// cells reading 'Medidas' or ' medidas ' also match.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Its own slash survives because Montar_Descricao turns slashes into spaces only inside
        /// the finish label, before this prefix is added.
        /// </summary>
        private const string cntPrefixo_Descricao = "BASE AÇO INOX C/ TAMPO ";
        private const string cntFormato_Retangular = "RETANGULAR";
        private const string cntFormato_Quadrado = "QUADRADO";

        /// <summary>
        /// Requires exactly three numbers: width X depth, then height after an X or a space.
        /// Nothing may follow them, so a size with no height, a unit or trailing text is dropped.
        /// Example: "1,60 x 0,90 x 0,75" gives 160, 90 and 75 cm.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]\s*|\s+)(?<altura>\d+(?:[.,]\d+)?)$");

        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// Output follows the sheet: rows top to bottom, sizes in the order written in the cell,
        /// finishes left to right. Nothing is deduplicated, so a size written twice yields two sets
        /// of lines.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> colRetorno = new List<clsLinha_Destino>();

            // Each of these lookups throws when its part is missing, so a sheet without a header
            // or product name raises an exception instead of returning an empty list.
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Starts just below the header, so rows above it are never read as sizes; blank and
            // note rows drop out because their measure text gives no size.
            for (int iLinha = (objCabecalho.Linha + 1); iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                List<clsMedida> colMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));

                if (colMedidas.Count == 0)
                {
                    continue;
                }

                foreach (clsMedida objMedida in colMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // A finish cell that is empty or holds text instead of a number skips this
                        // size and finish pair, so a row can yield fewer lines than there are
                        // finish columns.
                        double? vValor = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        if (vValor == null)
                        {
                            continue;
                        }

                        clsLinha_Destino objLinha_Destino = new clsLinha_Destino();

                        objLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;
                        objLinha_Destino.Tipo_Produto = cntTipo_Produto;
                        objLinha_Destino.Nome_Produto = sNome_Produto;
                        objLinha_Destino.Descricao_Acabamento = Montar_Descricao(objMedida, objAcabamento.Rotulo);
                        objLinha_Destino.Largura = objMedida.Largura;
                        objLinha_Destino.Profundidade = objMedida.Profundidade;
                        objLinha_Destino.Altura = objMedida.Altura;
                        objLinha_Destino.Referencia_Fornecedor = sNome_Produto;
                        objLinha_Destino.Linha_Produto = cntLinha_Produto;
                        objLinha_Destino.Custo = vValor;
                        objLinha_Destino.Unidade = cntUnidade;

                        colRetorno.Add(objLinha_Destino);
                    }
                }
            }

            return colRetorno;
        }

        /// <summary>
        /// Two passes, so an exact name match wins even over an earlier sheet that would pass the
        /// looser test. Example: 'Preços Fábrica' fails the first test but becomes 'PRECOS FABRICA'
        /// in the second and is picked.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objSheet in objOrigem.Worksheets)
            {
                if (string.Equals(objSheet.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objSheet;
                }
            }

            foreach (Worksheet objSheet in objOrigem.Worksheets)
            {
                if (Normalizar(objSheet.Name).Contains("FABRICA"))
                {
                    return objSheet;
                }
            }

            throw new Exception(string.Concat("A planilha \"", cntPlanilha_Origem, "\" não foi encontrada no arquivo de origem."));
        }

        /// <summary>
        /// Stops at the first MEDIDAS cell found row by row, left to right. Every non-blank cell to
        /// its right on that row becomes a finish column, gaps are skipped and labels keep their
        /// original text.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (!string.Equals(Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)), cntRotulo_Medidas))
                    {
                        continue;
                    }

                    clsCabecalho objRetorno = new clsCabecalho();

                    objRetorno.Linha = iLinha;
                    objRetorno.Coluna_Medidas = iColuna;

                    for (int iColuna_Acabamento = (iColuna + 1); iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);

                        if (sRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();

                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;

                        objRetorno.Acabamentos.Add(objAcabamento);
                    }

                    if (objRetorno.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return objRetorno;
                }
            }

            throw new Exception(string.Concat("O cabeçalho \"", cntRotulo_Medidas, "\" não foi encontrado na planilha de origem."));
        }

        /// <summary>
        /// Reads only the top row of the used range, which need not be the sheet's first row, and
        /// uppercases the first cell that is neither empty nor numeric and has visible text.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sNome_Produto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sNome_Produto.Length > 0)
                {
                    return sNome_Produto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the displayed text and collapses each whitespace run, line breaks included, into
        /// one space: a cell showing '1,60 x' over '0,90 x 0,75' returns '1,60 x 0,90 x 0,75'.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns the stored number, not the displayed text; a price typed as text gives null,
        /// which Processar treats as no price.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if ((objCelula.Value.IsEmpty) || (!objCelula.Value.IsNumeric))
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Splits on every slash and keeps only pieces the size pattern fully matches, dropping
        /// others silently. Example: '1,60 x 0,90 x 0,75 / 1,80 x 0,90' gives one size, since the
        /// second piece has no height. An empty cell gives an empty list.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> colRetorno = new List<clsMedida>();
            string[] aTextos = sTexto.Split(new char[] { '/' });

            foreach (string sTexto_Indice in aTextos)
            {
                Match objMatch = myRegex_Medida.Match(sTexto_Indice.Trim());

                if (!objMatch.Success)
                {
                    continue;
                }

                clsMedida objMedida = new clsMedida();

                objMedida.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                objMedida.Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value);
                objMedida.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);

                colRetorno.Add(objMedida);
            }

            return colRetorno;
        }

        /// <summary>
        /// Slashes in the label become spaces, then the text is joined, whitespace collapsed and
        /// uppercased. Example: 1,20 x 1,20 x 0,75 with label 'Vidro/Laca Preta' gives 'BASE AÇO
        /// INOX C/ TAMPO QUADRADO VIDRO LACA PRETA'.
        /// </summary>
        private static string Montar_Descricao(clsMedida objMedida, string sRotulo)
        {
            string sFormato = ( ( objMedida.Largura == objMedida.Profundidade) ? cntFormato_Quadrado : cntFormato_Retangular);
            string sTexto_Limpo = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string sRetorno = cntPrefixo_Descricao + sFormato + " " + sTexto_Limpo;

            return Regex.Replace(sRetorno, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Swaps a comma for a dot and parses invariantly, so both decimal styles work; the number
        /// is taken as metres and rounded to whole centimetres, so '1,6' gives 160. Unparsable text
        /// gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
            {
                return null;
            }

            return Math.Round(dValor * 100d);
        }

        /// <summary>
        /// Decomposes accented letters, drops the separated marks and uppercases, so 'Preços
        /// Fábrica' becomes 'PRECOS FABRICA'; null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string sInput = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char cChar in sInput)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cChar) == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }

                objBuilder.Append(cChar);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Header position and finish columns in left-to-right order; only the constructor assigns
        /// the list, so it is never null.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                this.Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One size in centimetres; nullable because Converter_Metro_Centimetro returns null for
        /// text it cannot parse.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }
    }
}

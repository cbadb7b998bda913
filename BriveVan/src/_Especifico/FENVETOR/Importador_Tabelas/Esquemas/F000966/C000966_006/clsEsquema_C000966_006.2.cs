/*
 * Reads a factory price worksheet from a workbook and turns it into destination rows for dining
 * tables. Processar picks the sheet, finds the header row holding the "MEDIDAS" label and the
 * finish columns to its right, and takes the product name from the top used row. It then adds at
 * most one base-price row found above the header. Each row below the header adds one row per
 * parsed size and per finish column holding a number. Every helper is static and reads only its
 * arguments and the constants, so no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_006
{
    public class clsEsquema_C000966_006 : IEsquema
    {
        // **********************************************************
        // * Código único de identificação do esquema
        // **********************************************************
        public const string cntCodigo = "000966_006";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntRotulo_Base = "BASE";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Base = "BASE ";
        private const string cntPrefixo_Descricao = "BASE EM AÇO INOX C/ TAMPO RETANGULAR EM MDF COM ";
        private const double cntAltura_Padrao = 75D;
        /// <summary>
        /// Matches an integer or a decimal written with either a dot or a comma: in "1,60 x 0.90"
        /// it finds "1,60" and "0.90", and nothing else.
        /// </summary>
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        // **********************************************************
        // * Processamento
        // **********************************************************
        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            var list_Resultado = new List<clsLinha_Destino>();

            // The header must be located before the base row is built, because the base search
            // only looks at rows above the header row; a missing sheet or header throws out of
            // Processar.
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Preço da base do produto
            clsLinha_Destino objLinha_Base = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho.Linha, sNome_Produto, objContexto);
            // A null result means no label starting with "BASE" had a numeric cell to its right
            // above the header, and the import goes on with finish rows only.
            if(objLinha_Base != null) list_Resultado.Add(objLinha_Base);

            // Walks from the row after the header to the bottom of the used range; rows with a
            // blank measurement cell are skipped.
            for(int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sMedidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                if(sMedidas.Length == 0) continue;
                // Rows with no numeric finish price are skipped before their sizes are parsed; the
                // inner loop would skip each missing cost anyway, so the output is the same either
                // way.
                if(!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos)) continue;

                // Sizes are the outer loop and finishes the inner one: "1,60x0,90 / 1,80x0,90"
                // with two priced finishes gives four rows, both finishes for 160 first, then both
                // for 180.
                foreach(var objMedida in Separar_Medidas(sMedidas))
                {
                    foreach(var objAcabamento in objCabecalho.Acabamentos)
                    {
                        double? nCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        // Empty or non-numeric price cells give no row for that size and finish.
                        if(!nCusto.HasValue) continue;

                        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        // Altura is 75 when the size text had only two numbers.
                        objLinha.Altura = objMedida.Altura;
                        objLinha.Custo = nCusto;

                        list_Resultado.Add(objLinha);
                    }
                }
            }

            return list_Resultado;
        }

        // **********************************************************
        // * Planilha
        // **********************************************************
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // The first pass needs the trimmed sheet name to equal the expected name, ignoring
            // case under the current culture.
            foreach(Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if(string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
            }
            // The fallback accepts any sheet whose accent-stripped, upper-cased name contains
            // "FABRICA", so "Preços Fábrica" matches here; the first such sheet wins.
            foreach(Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if(Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
            }
            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        // **********************************************************
        // * Cabeçalho
        // **********************************************************
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Scans row by row, left to right, and stops at the first cell whose normalized text
            // is exactly "MEDIDAS": "medidas" matches, "Medidas (m)" does not.
            for(int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for(int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if(Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas) continue;

                    var objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Every non-blank cell to the right on the header row becomes a finish column;
                    // blank cells are passed over, so gaps between finish columns are allowed.
                    for(int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if(sRotulo.Length == 0) continue;

                        var objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna = iColuna_Acabamento;
                        objAcabamento.Rotulo = sRotulo;
                        objCabecalho.Acabamentos.Add(objAcabamento);
                    }

                    if(objCabecalho.Acabamentos.Count == 0) throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        // **********************************************************
        // * Nome do produto
        // **********************************************************
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Only the top row of the used range is searched; empty and numeric cells are skipped,
            // and the first non-blank text is returned upper-cased.
            for(int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if(objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sNome_Produto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if(sNome_Produto.Length > 0) return sNome_Produto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        // **********************************************************
        // * Preço
        // **********************************************************
        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach(var objAcabamento in listAcabamentos)
            {
                if(Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna).HasValue) return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the cell's displayed text, so a number's formatting shows up in the result; runs of
        /// whitespace, line breaks included, collapse to one space.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if(objCelula.Value.IsEmpty) return string.Empty;
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only cells holding a numeric value count, so a price typed as text returns null and is
        /// treated as missing.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if(objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;
            return objCelula.Value.NumericValue;
        }

        // **********************************************************
        // * Montagem da linha de destino
        // **********************************************************
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha_Cabecalho, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            // Searches only above the header row for a label that starts with "BASE" after accent
            // stripping, so "Base:" also qualifies; the first numeric cell to its right is taken
            // as the cost and the search ends there.
            for(int iLinha = objIntervalo.TopRowIndex; iLinha < iLinha_Cabecalho; iLinha++)
            {
                for(int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    string sRotulo = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if(!sRotulo.StartsWith(cntRotulo_Base)) continue;

                    for(int iColuna_Base = iColuna + 1; iColuna_Base <= objIntervalo.RightColumnIndex; iColuna_Base++)
                    {
                        double? nCusto = Pegar_Numero(objPlanilha, iLinha, iColuna_Base);
                        if(!nCusto.HasValue) continue;

                        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                        objLinha.Tipo_Produto = cntTipo_Produto_Base;
                        objLinha.Descricao_Acabamento = cntPrefixo_Base + sNome_Produto;
                        // Width and depth stay unset on the base row; only the 75 default height
                        // is filled.
                        objLinha.Altura = cntAltura_Padrao;
                        objLinha.Custo = nCusto;

                        return objLinha;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Fields shared by base and finish rows; the product name also serves as the supplier
        /// reference.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            var objLinha = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Nome_Produto = sNome_Produto;
            objLinha.Referencia_Fornecedor = sNome_Produto;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;
            return objLinha;
        }

        private static List<clsMedida> Separar_Medidas(string sTexto)
        {
            var list_Resultado = new List<clsMedida>();
            // Each slash-separated piece is parsed on its own, and pieces with fewer than two
            // numbers are dropped, so the list can be empty and the row then adds nothing.
            string[] vetTexto = sTexto.Split('/');
            foreach(string sTexto_Medida in vetTexto)
            {
                var objMedida = Ler_Medida(sTexto_Medida);
                if(objMedida == null) continue;
                list_Resultado.Add(objMedida);
            }
            return list_Resultado;
        }

        private static clsMedida Ler_Medida(string sTexto)
        {
            // The first number is width, the second depth and an optional third height; any
            // further numbers are ignored.
            MatchCollection vetValor = myRegex_Numero.Matches(sTexto);
            if(vetValor.Count < 2) return null;

            var objMedida = new clsMedida();
            // Example: "1,60 x 0,90 x 0,76" gives 160, 90 and 76; a part that fails to parse is
            // left null.
            objMedida.Largura = Converter_Metro_Centimetro(vetValor[0].Value);
            objMedida.Profundidade = Converter_Metro_Centimetro(vetValor[1].Value);
            // The 75 default is already in centimetres, while the parsed values are read as metres
            // and multiplied by 100.
            objMedida.Altura = vetValor.Count > 2 ? Converter_Metro_Centimetro(vetValor[2].Value) : cntAltura_Padrao;
            return objMedida;
        }

        private static string Montar_Descricao(string sRotulo)
        {
            // Slashes in the finish label become spaces: "Preto / Branco" gives the prefix
            // followed by "PRETO BRANCO".
            string sAcabamento = Regex.Replace(sRotulo, @"\s*/\s*", " ");
            string sDescricao = cntPrefixo_Descricao + sAcabamento;
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double nValor;
            // The comma is turned into a dot and the value is parsed with the invariant culture,
            // so "0,9" becomes 0.9 and then 90.
            if(!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor)) return null;
            // Rounds to whole centimetres with Math.Round's default, which sends exact halves to
            // the even neighbour.
            return Math.Round(nValor * 100D, 0);
        }

        /// <summary>
        /// Strips accents by decomposing the text, dropping non-spacing marks and recomposing it,
        /// then upper-cases the result: "Fábrica" becomes "FABRICA". Null or empty input gives an
        /// empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if(string.IsNullOrEmpty(sTexto)) return string.Empty;

            string sTexto_Normalizado = sTexto.Normalize(NormalizationForm.FormD);
            var objResultado = new StringBuilder();
            foreach(char cCaractere in sTexto_Normalizado)
            {
                UnicodeCategory objCategoria = CharUnicodeInfo.GetUnicodeCategory(cCaractere);
                if(objCategoria == UnicodeCategory.NonSpacingMark) continue;
                objResultado.Append(cCaractere);
            }
            return objResultado.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        // **********************************************************
        // * Tipos
        // **********************************************************
        private class clsCabecalho
        {
            /// <summary>
            /// Row index of the "MEDIDAS" label; data rows start right below it and the base search
            /// stops above it.
            /// </summary>
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            /// <summary>
            /// Created in the constructor, so the list is never null; its left-to-right order sets
            /// the order of the finish rows for each size.
            /// </summary>
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            /// <summary>
            /// Sheet column holding this finish's prices on every data row.
            /// </summary>
            public int Coluna { get; set; }
            /// <summary>
            /// Header text as displayed, used to build the finish description.
            /// </summary>
            public string Rotulo { get; set; }
        }

        private class clsMedida
        {
            /// <summary>
            /// Nullable because a number that fails to parse leaves its dimension null.
            /// </summary>
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }
    }
}

/*
 * Turns one supplier price worksheet into destination rows for dining tables. It finds the price
 * worksheet and the cell reading MEDIDAS, treats every non-empty header cell to its right as a
 * finish column, and takes the product name from the top row of the used range. A row whose
 * MEDIDAS-column text starts with BASE yields a single base-only row, priced from its first number
 * and added first. Each row below the header has its measure text split into sizes in metres,
 * converted to centimetres, and crossed with every finish column that holds a numeric cost. Finish
 * labels go through a fixed table, so an unknown label aborts the whole import.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_036
{
    public class clsEsquema_C000966_036 : IEsquema
    {
        public const string cntCodigo = "000966_036";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        /// <summary>
        /// Matched with StartsWith on the normalized text, so 'Base', 'BASE' or 'Base mesa' in the
        /// MEDIDAS column all mark the base row.
        /// </summary>
        private const string cntRotulo_Base = "BASE";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Height in centimetres given to the base row and to every size whose text has no third
        /// number.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Keys must equal a header label after Normalizar and Pegar_Texto's whitespace collapse: a
        /// header 'Lâmina 1' becomes LAMINA 1. The value starts the finish description.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "BASE LÂMINA CONCRETO, TAMPO LACA/CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE LÂMINA CONCRETO, TAMPO LACA/CRISTAL CLEAR" },
            { "LAMINA 1", "BASE LÂMINA CONCRETO, TAMPO LÂMINA 1" },
            { "LAMINA 2", "BASE LÂMINA CONCRETO, TAMPO LÂMINA 2" }
        };

        /// <summary>
        /// Reads width X depth, an optional third height number, comma or dot decimals, an optional
        /// m or mts unit, and keeps the rest as a remark. For '1,60 x 0,90 m tampo redondo' the
        /// groups are 1,60, 0,90, no height and 'tampo redondo'. Text must start with a digit, so
        /// BASE labels never match.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        private const string cntDescricao_Base = "BASE EM LÂMINA CONCRETO";

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Sheet, used range, header and product name are all resolved before any row is built, and
        /// each lookup throws rather than returning a partial result.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            clsLinha_Destino objLinha_Base = Montar_Linha_Base(objPlanilha, objIntervalo, objCabecalho, objContexto, sNome_Produto);
            if (objLinha_Base != null)
                objRetorno.Add(objLinha_Base);

            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // One cell may hold several sizes separated by '/'. Each size reuses the same
                // price cells of this row.
                List<clsMedida> objMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));
                if (objMedidas.Count == 0)
                    continue;

                // Rows multiply: two sizes and four priced finishes give eight rows, with sizes in
                // text order and finishes left to right.
                foreach (clsMedida objMedida in objMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // Empty cells and prices typed as text yield no row for that finish.
                        double? nCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (!nCusto.HasValue)
                            continue;

                        clsLinha_Destino objLinha = Montar_Linha(objContexto, sNome_Produto);
                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida);
                        objLinha.Largura = objMedida.Largura;
                        objLinha.Profundidade = objMedida.Profundidade;
                        objLinha.Altura = objMedida.Altura ?? cntAltura_Padrao;
                        objLinha.Custo = nCusto;
                        objRetorno.Add(objLinha);
                    }
                }
            }

            return objRetorno;
        }

        /// <summary>
        /// Checks every sheet for the exact trimmed name, ignoring case, before the looser pass.
        /// The looser pass takes the first sheet whose accent-free upper-cased name contains
        /// FABRICA, such as 'Preços Fábrica'.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and stops at the first cell whose whole normalized text
        /// is MEDIDAS. A cell such as 'Medidas (m)' does not count.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                        continue;

                    clsCabecalho objRetorno = new clsCabecalho
                    {
                        Linha = iLinha,
                        Coluna_Medidas = iColuna
                    };

                    for (int iColuna_Celula = iColuna + 1; iColuna_Celula <= objIntervalo.RightColumnIndex; iColuna_Celula++)
                    {
                        string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna_Celula);
                        if (sTexto.Length == 0)
                            continue;

                        objRetorno.Acabamentos.Add(new clsAcabamento
                        {
                            Coluna = iColuna_Celula,
                            Rotulo = sTexto
                        });
                    }

                    if (objRetorno.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return objRetorno;
                }
            }

            throw new Exception("O cabeçalho \"MEDIDAS\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Reads only the top row of the used range, skipping empty and numeric cells. The first
        /// non-blank text, upper-cased, also becomes the supplier reference.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                    continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0)
                    return sTexto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the formatted display text and collapses every whitespace run, including line
        /// breaks, to one space. Empty cells give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Searches the whole used range, above or below the header. It takes the first numeric
        /// cell right of the MEDIDAS column in any column, not only finish columns, and leaves
        /// width and depth unset. A BASE row without numbers lets the search go on; with no match
        /// it returns null.
        /// </summary>
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                if (!Normalizar(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas)).StartsWith(cntRotulo_Base))
                    continue;

                for (int iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    double? nCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
                    if (!nCusto.HasValue)
                        continue;

                    clsLinha_Destino objRetorno = Montar_Linha(objContexto, sNome_Produto);
                    objRetorno.Tipo_Produto = cntTipo_Produto_Base;
                    objRetorno.Descricao_Acabamento = cntDescricao_Base;
                    objRetorno.Altura = cntAltura_Padrao;
                    objRetorno.Custo = nCusto;
                    return objRetorno;
                }
            }

            return null;
        }

        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            clsLinha_Destino objRetorno = new clsLinha_Destino();
            objRetorno.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objRetorno.Fornecedor = objContexto.Nome_Fornecedor;
            objRetorno.Nome_Produto = sNome_Produto;
            objRetorno.Referencia_Fornecedor = sNome_Produto;
            objRetorno.Linha_Produto = cntLinha_Produto;
            objRetorno.Unidade = cntUnidade;
            return objRetorno;
        }

        /// <summary>
        /// Pieces that do not fit the pattern are dropped silently. So '1,60x0,90 / consultar'
        /// gives one size, and an empty text gives none.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> objRetorno = new List<clsMedida>();
            foreach (string sParte in sTexto.Split('/'))
            {
                Match objMatch = myRegex_Medida.Match(sParte.Trim());
                if (!objMatch.Success)
                    continue;

                clsMedida objMedida = new clsMedida
                {
                    Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value),
                    Profundidade = Converter_Metro_Centimetro(objMatch.Groups["profundidade"].Value),
                    Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value),
                    Observacao = objMatch.Groups["observacao"].Value.Trim()
                };
                objRetorno.Add(objMedida);
            }
            return objRetorno;
        }

        /// <summary>
        /// Example: the label 'Lamina 1' with the remark 'tampo redondo' gives 'BASE LÂMINA
        /// CONCRETO, TAMPO LÂMINA 1 TAMPO REDONDO'. A label missing from myAcabamentos throws.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string sChave_Normalizada = Normalizar(sRotulo);
            if (!myAcabamentos.ContainsKey(sChave_Normalizada))
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema 000966_036.");

            string sDescricao = myAcabamentos[sChave_Normalizada] + " " + objMedida.Observacao;
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Treats the number as metres and returns whole centimetres: '0,9' becomes 0.9, then 90.
        /// An empty group, as for an absent height, fails to parse and gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double nValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
                return null;

            return Math.Round(nValor * 100);
        }

        /// <summary>
        /// FormD splits accents into separate marks, which are dropped before recomposing and
        /// upper-casing, so 'Lâmina' becomes LAMINA. Null or empty input gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            string sTexto_Normalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();
            foreach (char cCaracter in sTexto_Normalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaracter) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cCaracter);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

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
        /// One parsed size in centimetres. Altura is null when the text had no third number.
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

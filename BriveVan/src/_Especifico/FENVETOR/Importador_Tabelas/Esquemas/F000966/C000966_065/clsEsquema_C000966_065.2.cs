/*
 * Converts the factory price sheet of home theater racks into destination rows. Processar picks
 * the sheet, then walks the used range row by row and classifies each row by its first column as a
 * measure header, a model name or something to skip. A header row sets the map from column to
 * modules, and every later model row reads its prices against that map until the next header
 * replaces it. A model row whose measure is written out in words is handled on its own and needs
 * no header above it. Every row is built by Montar_Linha with a fixed type, description, product
 * line and unit.
 */
#region === using ==============================================================

using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

#endregion === using ===========================================================

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_065
{
    public class clsEsquema_C000966_065 : IEsquema
    {
        #region === constname =========================================================

        /// <summary>
        /// Schema code returned by Codigo.
        /// </summary>
        public const string cntCodigo = "000966_065";
        /// <summary>
        /// Preferred sheet name. Pegar_Planilha compares it trimmed and ignoring case, then falls
        /// back to any sheet whose normalized name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Produto = "RACKS";
        private const string cntDescricao = "HOME THEATER";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        #endregion === constname ======================================================

        #region === var members =======================================================

        /// <summary>
        /// Matched against the normalized first-column text, so "Modelos" and "MODELO" both mark a
        /// header row. The anchors reject cells with anything else beside the word.
        /// </summary>
        private static readonly Regex myRegex_Cabecalho = new Regex(@"^MODELOS?$");
        // O cabeçalho traz os módulos como pares de largura e profundidade; um único regex captura cada par.
        private static readonly Regex myRegex_Par = new Regex(@"(?<largura>\d+[.,]\d+)\s*M?\s*X\s*(?<profundidade>\d+[.,]\d+)\s*M?");
        /// <summary>
        /// Measure written out in a model row: "1,80 M DE LARGURA 0,60 M DE ALTURA" gives width 180
        /// and height 60. It is matched on normalized text and fills height, not depth.
        /// </summary>
        private static readonly Regex myRegex_Extenso = new Regex(@"(?<largura>\d+[.,]\d+)\s*M?\s*DE\s+LARGURA\s+(?<altura>\d+[.,]\d+)\s*M?\s*DE\s+ALTURA");
        /// <summary>
        /// Tested on the raw first-column text, not the normalized one. A name must start with an
        /// uppercase letter and hold only uppercase letters, spaces and hyphens, so a digit or a
        /// lowercase letter makes the row be skipped.
        /// </summary>
        private static readonly Regex myRegex_Nome = new Regex(@"^\p{Lu}[\p{Lu}\s\-]*$");

        #endregion === var members ====================================================

        #region === properties =========================================================

        public string Codigo
        {
            get { return cntCodigo; }
        }

        #endregion === properties =====================================================

        #region === methods ============================================================

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas;
            Worksheet objPlanilha;
            CellRange objIntervalo;
            Dictionary<int, List<clsMedida>> dicMedidas;
            int iLinha;
            string sTexto;
            string sNome;
            double? nCusto;

            listLinhas = new List<clsLinha_Destino>();
            objPlanilha = Pegar_Planilha(objOrigem);
            objIntervalo = objPlanilha.GetUsedRange();
            // Stays null until the first header row. A model row without an in-words measure
            // throws while it is still null.
            dicMedidas = null;

            for (iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // Only the leftmost used column is read to classify the row. Numeric or empty
                // cells there come back as empty text, and the row is skipped.
                sTexto = Pegar_Texto(objPlanilha, iLinha, objIntervalo.LeftColumnIndex);
                if (sTexto.Length == 0) { continue; }

                if (myRegex_Cabecalho.IsMatch(Normalizar(sTexto)))
                {
                    // A new header replaces the previous map, so each model row is priced against
                    // the nearest header above it.
                    dicMedidas = Pegar_Cabecalho(objPlanilha, objIntervalo, iLinha);
                    continue;
                }

                if (!myRegex_Nome.IsMatch(sTexto)) { continue; }

                // The name becomes both the product name and the supplier reference in
                // Montar_Linha.
                sNome = System.Text.RegularExpressions.Regex.Replace(sTexto, @"\s+", " ").Trim().ToUpper();

                // The in-words measure is tried before the header check, so such rows are accepted
                // even before any header. When this returns true, it has already added its single
                // row.
                if (Montar_Medida_Extenso(objPlanilha, objIntervalo, iLinha, sNome, objContexto, listLinhas))
                {
                    continue;
                }

                if (dicMedidas == null)
                {
                    // iLinha is zero-based, so one is added to give the row number seen in the
                    // spreadsheet.
                    throw new Exception(String.Format("O modelo \"{0}\" (linha {1} da origem) vem antes do cabeçalho das medidas.", sNome, iLinha + 1));
                }

                // Cada coluna do cabeçalho com preço nesta linha gera uma linha por módulo da coluna.
                foreach (KeyValuePair<int, List<clsMedida>> objItem in dicMedidas)
                {
                    // The price is read from the same column as the header cell, and text or empty
                    // cells there skip that column for this model. Example: header column 3 holds
                    // "1,60 X 0,45 1,80 X 0,45" and the model row has 1500 in column 3, giving two
                    // rows, 160x45 and 180x45, both costing 1500.
                    nCusto = Pegar_Numero(objPlanilha, iLinha, objItem.Key);
                    if (!nCusto.HasValue) { continue; }

                    foreach (clsMedida objMedida in objItem.Value)
                    {
                        listLinhas.Add(Montar_Linha(objContexto, sNome, objMedida.Largura, objMedida.Profundidade, null, nCusto));
                    }
                }
            }

            // An import that produced no rows is treated as a failure instead of returning an
            // empty list.
            if (listLinhas.Count == 0)
            {
                throw new Exception("Nenhum home theater com medida e preço foi encontrado na planilha de origem.");
            }

            return listLinhas;
        }

        #endregion === methods =========================================================

        #region === methods auxiliar ===================================================

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // First pass looks for the exact sheet name, ignoring case and surrounding spaces.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            // Fallback: Normalizar strips accents and uppercases, so a sheet named "Preços
            // Fábrica" also passes. The first such sheet in workbook order wins.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        #endregion === methods auxiliar ================================================

        #region === methods particular =================================================

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // Only text cells count. The displayed text has its whitespace runs collapsed to one
            // space and is trimmed.
            if (!objCelula.Value.IsText) { return String.Empty; }

            return System.Text.RegularExpressions.Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // Only numeric cells give a value, so a number stored as text returns null.
            return objCelula.Value.IsNumeric ? (double?)objCelula.Value.NumericValue : null;
        }

        // Cada célula do cabeçalho pode trazer um ou mais pares de largura e profundidade.
        private static Dictionary<int, List<clsMedida>> Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo, int iLinha)
        {
            Dictionary<int, List<clsMedida>> dicMedidas;
            int iColuna;
            string sTexto;
            List<clsMedida> listMedidas;
            MatchCollection objPares;
            double? nLargura;
            double? nProfundidade;

            dicMedidas = new Dictionary<int, List<clsMedida>>();

            // Starts one column right of the first column, which holds the MODELOS label.
            for (iColuna = objIntervalo.LeftColumnIndex + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sTexto.Length == 0) { continue; }

                listMedidas = new List<clsMedida>();
                // Matches finds every pair in the cell: "1,60M X 0,45M / 1,80M X 0,45M" yields two
                // modules for that column.
                objPares = myRegex_Par.Matches(Normalizar(sTexto));

                foreach (Match objPar in objPares)
                {
                    nLargura = Converter_Centimetro(objPar.Groups["largura"].Value);
                    nProfundidade = Converter_Centimetro(objPar.Groups["profundidade"].Value);
                    listMedidas.Add(new clsMedida(nLargura, nProfundidade));
                }

                // Columns with text but no pair stay out of the map, so their prices are never
                // read.
                if (listMedidas.Count > 0)
                {
                    dicMedidas.Add(iColuna, listMedidas);
                }
            }

            // A header row with no pair in any column is an error.
            if (dicMedidas.Count == 0)
            {
                throw new Exception(String.Format("O cabeçalho da linha {0} da origem não traz nenhuma medida.", iLinha + 1));
            }

            return dicMedidas;
        }

        private static bool Montar_Medida_Extenso(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, string sNome, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            Match objMedida = null;
            double? nCusto;
            int iColuna;
            string sTexto;

            // The loop stops at the first column whose text holds the in-words measure; any later
            // ones are ignored.
            for (iColuna = objIntervalo.LeftColumnIndex + 1; iColuna <= objIntervalo.RightColumnIndex && objMedida == null; iColuna++)
            {
                sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sTexto.Length == 0) { continue; }

                Match objEncontrado = myRegex_Extenso.Match(Normalizar(sTexto));
                if (objEncontrado.Success) { objMedida = objEncontrado; }
            }

            if (objMedida == null) { return false; }

            nCusto = null;
            // The price is the first numeric cell from the second column onward, whether it lies
            // left or right of the measure cell.
            for (int iCol = objIntervalo.LeftColumnIndex + 1; iCol <= objIntervalo.RightColumnIndex && !nCusto.HasValue; iCol++)
            {
                nCusto = Pegar_Numero(objPlanilha, iLinha, iCol);
            }

            if (!nCusto.HasValue)
            {
                // A row with an in-words measure but no price stops the import instead of being
                // skipped.
                throw new Exception(String.Format("O modelo \"{0}\" (linha {1} da origem) tem medida por extenso mas não tem preço.", sNome, iLinha + 1));
            }

            // Depth is left null and height is filled from the ALTURA group.
            listLinhas.Add(Montar_Linha(objContexto, sNome, Converter_Centimetro(objMedida.Groups["largura"].Value), null, Converter_Centimetro(objMedida.Groups["altura"].Value), nCusto));
            return true;
        }

        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome, double? nLargura, double? nProfundidade, double? nAltura, double? nCusto)
        {
            clsLinha_Destino objLinha;

            objLinha = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Tipo_Produto = cntTipo_Produto;
            objLinha.Nome_Produto = sNome;
            objLinha.Referencia_Fornecedor = sNome;
            objLinha.Descricao_Acabamento = cntDescricao;
            objLinha.Largura = nLargura;
            objLinha.Profundidade = nProfundidade;
            objLinha.Altura = nAltura;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;
            objLinha.Custo = nCusto;

            return objLinha;
        }

        // A dimensão da ficha é em centímetro, então "1,60" vira 160 e não "1,6".
        private static double? Converter_Centimetro(string sValor)
        {
            double nValor;

            // Commas become points, so "0,45" and "0.45" both parse under the invariant culture.
            // Rounding after the multiplication removes the binary fraction error, so 0.45 gives
            // 45.
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
            {
                // An unparseable value leaves that dimension null on the row.
                return null;
            }

            return Math.Round(nValor * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto)) { return String.Empty; }

            StringBuilder objTexto = new StringBuilder();

            foreach (char iChaveScan in sTexto)
            {
                // FormD splits an accented letter into its base letter plus a combining mark.
                // Keeping only the first char drops the mark, so "Preços" becomes "PRECOS".
                objTexto.Append(char.ToUpper(iChaveScan.ToString().Normalize(NormalizationForm.FormD)[0]));
            }

            return objTexto.ToString();
        }

        #endregion === methods particular ==============================================

        #region === classes particular =================================================

        /// <summary>
        /// One module read from a header pair, with width and depth in centimetres; either can be
        /// null if parsing failed.
        /// </summary>
        private class clsMedida
        {
            #region === properties =====================================================

            public double? Largura
            {
                get;
                private set;
            }

            public double? Profundidade
            {
                get;
                private set;
            }

            #endregion === properties ==================================================

            #region === constructor ====================================================

            public clsMedida(double? nLargura, double? nProfundidade)
            {
                Largura = nLargura;
                Profundidade = nProfundidade;
            }

            #endregion === constructor =================================================
        }

        #endregion === classes particular ==============================================
    }
}

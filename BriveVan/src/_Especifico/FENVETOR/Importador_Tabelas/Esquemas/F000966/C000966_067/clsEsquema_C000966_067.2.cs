/*
 * Reads the factory price sheet of headboards. Processar scans the used range row by row, left to
 * right, and first looks for a "CAMAS E CABECEIRAS" title whose quoted text becomes the product
 * name for every later row. After that it looks for panel text giving width x height in metres
 * followed by ALTURA. Each panel with a number further to its right yields one destination row
 * holding the name, a rewritten description, sizes in centimetres and that number as cost. If
 * nothing is found, an error is raised instead of an empty list being returned.
 */
#region === using ==============================================================

using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

#endregion === using ===========================================================

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_067
{
    /// <summary>
    /// Schema for solid-wood headboards under a "CAMAS E CABECEIRAS" title; each panel cell with a
    /// price to its right becomes one row.
    /// </summary>
    public class clsEsquema_C000966_067 : IEsquema
    {
        #region === constname =========================================================

        public const string cntCodigo = "000966_067";
        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Produto = "CABECEIRA";
        /// <summary>
        /// Every generated row gets the same finish detail; no material is read from the sheet.
        /// </summary>
        private const string cntMaterial = "MADEIRA MACIÇA JEQUITIBÁ C/ PALHA SEXTAVADA";
        private const string cntLinha_Produto = "QUARTOS";
        private const string cntUnidade = "UN";

        #endregion === constname ======================================================

        #region === var members =======================================================

        /// <summary>
        /// Runs on normalized text, so the match is upper-case and accent-free. The text between
        /// the first pair of quotes, single or double, is trimmed and becomes the name.
        /// </summary>
        private static readonly Regex myRegex_Titulo = new Regex(@"^CAMAS\s+E\s+CABECEIRAS\s+[""'](?<nome>[^""']+)[""']");
        /// <summary>
        /// Requires the word "ALTURA" after the height, so panel text without it is not picked up.
        /// </summary>
        private static readonly Regex myRegex_Painel = new Regex(@"^PAINEL\s+(?<largura>\d+[.,]\d+)\s*M?\s*X\s*(?<altura>\d+[.,]\d+)\s*M?\s*ALTURA");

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
            string sTexto;
            string sNome;
            Match objMatch;
            double? nCusto;

            listLinhas = new List<clsLinha_Destino>();
            objPlanilha = Pegar_Planilha(objOrigem);
            objIntervalo = objPlanilha.GetUsedRange();
            // null means no title has been seen yet, and it also serves as the flag that turns on
            // title matching.
            sNome = null;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // Columns are scanned left to right, so for each row the leftmost panel text with
                // a price wins.
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                    if (sTexto.Length == 0) { continue; }

                    // Only the first title found is used: once sNome is set this test is skipped,
                    // and a later title is treated as ordinary text.
                    if (sNome == null)
                    {
                        Match objTitulo = myRegex_Titulo.Match(Normalizar(sTexto));
                        if (objTitulo.Success)
                        {
                            sNome = objTitulo.Groups["nome"].Value.Trim().ToUpper();
                            // The rest of the title's row is not scanned, so a panel on that same
                            // row is ignored.
                            break;
                        }
                    }

                    // Matched on the normalized text, but the description below is built from the
                    // original text, keeping its accents.
                    objMatch = myRegex_Painel.Match(Normalizar(sTexto));
                    // Panel text without ALTURA does not match and is ignored, as do sizes with no
                    // decimal part such as "2 X 1".
                    if (!objMatch.Success) { continue; }

                    nCusto = Pegar_Numero_Direita(objPlanilha, objIntervalo, iLinha, iColuna);
                    // Panel text with no number to its right is skipped without error.
                    if (!nCusto.HasValue) { continue; }

                    // Checked only after a price is found, so price-free panel lines above the
                    // title are tolerated.
                    if (sNome == null)
                    {
                        // iLinha + 1 turns the 0-based index into the row number the spreadsheet
                        // shows.
                        throw new Exception(String.Format("A linha {0} da origem tem preço antes do título com o nome do produto.", iLinha + 1));
                    }

                    clsLinha_Destino objLinha = new clsLinha_Destino();

                    objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Nome_Produto = sNome;
                    // The title name also serves as the supplier reference, so all panels under
                    // one title share both values.
                    objLinha.Referencia_Fornecedor = sNome;
                    // Example: "Painel 1,60 M x 1,20 m altura" becomes "CABECEIRA 1,60M X 1,20M
                    // ALTURA".
                    objLinha.Descricao_Acabamento = Regex.Replace(sTexto.ToUpper(), @"\bPAINEL\b", cntTipo_Produto);
                    // A medida leva o "M" grudado no número.
                    objLinha.Descricao_Acabamento = Regex.Replace(objLinha.Descricao_Acabamento, @"(\d+,\d+)\s+M\b", "$1M");
                    objLinha.Detalhamento_Acabamento = cntMaterial;
                    // Width and height come from the regex groups, not from the description:
                    // "1,60" becomes 1.6 and then 160 cm. Depth is not set.
                    objLinha.Largura = Converter_Centimetro(objMatch.Groups["largura"].Value);
                    objLinha.Altura = Converter_Centimetro(objMatch.Groups["altura"].Value);
                    objLinha.Linha_Produto = cntLinha_Produto;
                    objLinha.Unidade = cntUnidade;
                    objLinha.Custo = nCusto;

                    listLinhas.Add(objLinha);

                    // At most one panel is read per row.
                    break;
                }
            }

            // Also reached when a title exists but no panel has a price, or when neither a title
            // nor a priced panel exists.
            if (listLinhas.Count == 0)
            {
                throw new Exception("Nenhum painel com medida e preço foi encontrado na planilha de origem.");
            }

            return listLinhas;
        }

        #endregion === methods ========================================================

        #region === methods auxiliar ===================================================

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The first pass needs the exact name, ignoring surrounding spaces and letter
                // case. The second pass takes the first sheet, in workbook order, whose
                // upper-case, accent-free name contains FABRICA.
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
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

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        #endregion === methods auxiliar ================================================

        #region === methods particular =================================================

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // Non-text cells give an empty string, which callers skip; text has its whitespace
            // collapsed to single spaces.
            if (!objCelula.Value.IsText) { return String.Empty; }

            return System.Text.RegularExpressions.Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        // O valor da cabeceira está na primeira coluna numérica à direita da medida.
        private static double? Pegar_Numero_Direita(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            // Text and empty cells are passed over, and the scan stops at the used range's right
            // edge.
            for (int iCol = iColuna + 1; iCol <= objIntervalo.RightColumnIndex; iCol++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iCol];
                if (objCelula.Value.IsNumeric) { return objCelula.Value.NumericValue; }
            }

            return null;
        }

        // A dimensão da ficha é em centímetro, então "2,20" vira 220 e não "2,2".
        // Arredonda: um valor bruto em metro pode trazer resíduo de ponto flutuante (ex.: 1,49 * 100 = 148,99999999999997).
        private static double? Converter_Centimetro(string sValor)
        {
            double nValor;

            // A comma or a dot is accepted as the decimal mark; the panel regex guarantees one of
            // them, with digits on both sides.
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
            {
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
                // Each character is decomposed on its own and only its first code unit is kept.
                // Accented letters therefore lose their mark (Ç becomes C), and the string keeps
                // the same length as the input.
                objTexto.Append(char.ToUpper(iChaveScan.ToString().Normalize(NormalizationForm.FormD)[0]));
            }

            return objTexto.ToString();
        }

        #endregion === methods particular ==============================================
    }
}

/*
 * Turns the factory price sheet of a workbook into one destination line per priced mirror size.
 * Processar reads the used range top to bottom and keeps the current product name and finish as
 * state across rows. A leftmost-column title row without size or price starts a new product. Each
 * row with a size cell and a number emits a line with that name, the finish from the row or
 * carried from the last priced row, the size in centimetres and the first number as cost. Row
 * order therefore matters: a priced row before any title or finish stops the import with an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_057
{
    public class clsEsquema_C000966_057 : IEsquema
    {
        public const string cntCodigo = "000966_057";

        /// <summary>
        /// A cell counts as a size only when its whole text is two decimal numbers joined by x,
        /// with an optional trailing m. "0,60 x 0,90m" matches; "60 x 90", or a size with other
        /// words in the same cell, does not and is read as finish text instead.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+[.,]\d+)\s*[xX]\s*(?<altura>\d+[.,]\d+)\s*m?$");
        /// <summary>
        /// The quote must be the first character of the title, and the opening and closing quotes
        /// may be single or double in any mix.
        /// </summary>
        private static readonly Regex myRegex_Nome = new Regex(@"^[""'](?<nome>[^""']+)[""']");

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "ESPELHO";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Name and finish outlive each row: earlier rows set them and the priced rows below
            // read them.
            string sNome = null;
            string sAcabamento = null;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sMedida = null;
                double? nCusto = null;
                string sTitulo = null;
                int iColunaTitulo = -1;
                string sAcabamento_Novo = null;

                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
                    if (objCelula.Value.IsNumeric)
                    {
                        // Only the first numeric cell anywhere in the row is the cost, whether it
                        // is left or right of the size: "0,60 x 0,90 | 350 | 400" costs 350.
                        if (nCusto == null) nCusto = objCelula.Value.NumericValue;
                        continue;
                    }

                    if (!objCelula.Value.IsText) continue;

                    // Line breaks and runs of spaces collapse to one space, so a wrapped cell
                    // compares the same as a single-line one.
                    string sTexto = Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
                    if (sTexto.Length == 0) continue;

                    // The first text cell is remembered as a possible title but still goes through
                    // the size and finish checks below, so on a priced row it can also be the
                    // finish.
                    if (sTitulo == null)
                    {
                        sTitulo = sTexto;
                        iColunaTitulo = iColuna;
                    }

                    // The finish is the last non-size text before the first size in the row. Text
                    // after a size is ignored, and of several size cells the last one wins.
                    // "Lapidado | Prata | 0,60 x 0,90 | 350" gives finish Prata.
                    if (myRegex_Medida.IsMatch(sTexto))
                        sMedida = sTexto;
                    else if (sMedida == null)
                        sAcabamento_Novo = sTexto;
                }

                // A row missing either cost or size emits nothing. If its first text sits in the
                // leftmost column it becomes the new product name, even when it also holds a size,
                // and the finish is cleared so it does not pass to the next product.
                if (nCusto == null || sMedida == null)
                {
                    /// <remarks>
                    /// Uma linha só com o nome de um produto. Sem medida, custo e acabamento
                    /// nada é produzido.
                    /// </remarks>
                    if (sTitulo != null && iColunaTitulo == objIntervalo.LeftColumnIndex)
                    {
                        sNome = Pegar_Nome(sTitulo);
                        sAcabamento = null;
                    }

                    continue;
                }

                // Row indexes are zero-based, so one is added to report the row number shown in
                // the spreadsheet.
                if (sNome == null)
                    throw new Exception(string.Format("A linha {0} da origem tem preço antes do título de algum produto.", iLinha + 1));

                // A row without its own finish reuses the last one under the same name: after
                // "Prata | 0,60 x 0,90 | 350", the row "| 0,80 x 1,20 | 420" is also Prata.
                if (sAcabamento_Novo != null) sAcabamento = sAcabamento_Novo;

                if (sAcabamento == null)
                    throw new Exception(string.Format("A linha {0} da origem tem preço mas não tem acabamento acima dela.", iLinha + 1));

                // sMedida already matched this pattern, so the match always succeeds and only
                // supplies the two groups.
                Match objMatch = myRegex_Medida.Match(sMedida);

                clsLinha_Destino objLinha = new clsLinha_Destino();
                objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                objLinha.Tipo_Produto = cntTipo_Produto;
                objLinha.Nome_Produto = sNome;
                objLinha.Referencia_Fornecedor = sNome;
                objLinha.Descricao_Acabamento = sAcabamento.ToUpper();
                objLinha.Largura = Converter_Metro_Centimetro(objMatch.Groups["largura"].Value);
                // The second size is the height: "0,80 x 1,20" gives width 80 and height 120.
                objLinha.Altura = Converter_Metro_Centimetro(objMatch.Groups["altura"].Value);
                objLinha.Linha_Produto = cntLinha_Produto;
                objLinha.Unidade = cntUnidade;
                objLinha.Custo = nCusto;
                lstRetorno.Add(objLinha);
            }

            // A sheet that yields no line at all is an error rather than an empty import.
            if (lstRetorno.Count == 0)
                throw new Exception("Nenhum espelho com preço foi encontrado na planilha de origem.");

            return lstRetorno;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            // Fallback: the first sheet in workbook order whose name, without accents and in upper
            // case, contains FABRICA, so "Preços Fábrica" is also accepted.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        private static string Pegar_Nome(string sTitulo)
        {
            Match objMatch = myRegex_Nome.Match(sTitulo);
            // Without a leading quoted part the whole title is the name. Spaces collapse and the
            // result is upper case, so "'Lapidado'  6mm" gives LAPIDADO.
            string sNome = objMatch.Success ? objMatch.Groups["nome"].Value : sTitulo;
            return Regex.Replace(sNome, @"\s+", " ").Trim().ToUpper();
        }

        /// <remarks>
        /// As medidas da planilha de origem estão em metro e são convertidas
        /// para centímetro, arredondados.
        /// </remarks>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double nRetorno;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nRetorno))
                return null;

            return Math.Round(nRetorno * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            // FormD splits each accented letter into a base letter plus a combining mark; dropping
            // the marks and recomposing turns "Preços" into PRECOS.
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();
            foreach (char cLetra in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cLetra) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cLetra);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}

/*
 * Reads the factory price sheet as a list of mirrors, carrying the current product name and finish
 * from row to row. A row whose first text sits in the used range's leftmost column, and which is
 * not a priced row, starts a new product and clears the finish. A row with a number and a
 * width-by-height text in metres becomes one destination row, with width and height converted to
 * centimetres. Its finish is the last text before the measure in that row, or else the finish of
 * an earlier priced row of the same product. Priced rows before any product, or without any
 * finish, stop the import.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_057
{
    public class clsEsquema_C000966_057 : IEsquema
    {
        public const String cntCodigo = "000966_057";

        private const String cntPlanilha_Origem = "PreçosFabrica";
        private const String cntTipo_Produto = "ESPELHO";
        private const String cntLinha_Produto = "FENVETOR";
        private const String cntUnidade = "UN";

        /// <summary>
        /// Requires decimal numbers on both sides, such as "1,20 x 0,80 m" or "1.20X0.80"; whole
        /// numbers such as "120 x 80" are not a measure.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+[.,]\d+)\s*[xX]\s*(?<altura>\d+[.,]\d+)\s*m?$");
        private static readonly Regex myRegex_Nome = new Regex(@"^[""'](?<nome>[^""']+)[""']");

        public String Codigo => cntCodigo;

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            String sProduto = null;
            String sAcabamento = null;

            for (Int32 iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                String sMedida = null;
                Double? nCusto = null;
                String sTitulo = null;
                // Column of the row's first text, used to tell product titles, which must start at
                // the leftmost column, from other rows.
                Int32 iColunaTitulo = -1;
                String sAcabamento_Parte = null;

                for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

                    if (objCelula.Value.IsNumeric)
                    {
                        // Only the first numeric cell is the cost; later numbers are ignored.
                        if (nCusto == null)
                            nCusto = objCelula.Value.NumericValue;

                        continue;
                    }

                    if (!objCelula.Value.IsText)
                        continue;

                    String sTexto = Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
                    if (sTexto.Length == 0)
                        continue;

                    if (sTitulo == null)
                    {
                        sTitulo = sTexto;
                        iColunaTitulo = iColuna;
                    }

                    // Once a measure is seen, later non-measure texts no longer count as finish,
                    // and a later measure replaces the earlier one. Texts before the measure, the
                    // title included, each overwrite the finish candidate.
                    if (myRegex_Medida.IsMatch(sTexto))
                        sMedida = sTexto;
                    else if (sMedida == null)
                        sAcabamento_Parte = sTexto;
                }

                // Both a cost and a measure are needed. A row with a number but no measure is not
                // priced and, if its first text is in the leftmost column, becomes a new product
                // title below.
                if (nCusto != null && sMedida != null)
                {
                    if (sProduto == null)
                        throw new Exception(String.Format("A linha {0} da origem tem preço antes do título de algum produto.", iLinha + 1));

                    // A finish in the row replaces the carried one, so following priced rows that
                    // hold only a measure and a cost reuse it.
                    if (sAcabamento_Parte != null)
                        sAcabamento = sAcabamento_Parte;

                    if (sAcabamento == null)
                        throw new Exception(String.Format("A linha {0} da origem tem preço mas não tem acabamento acima dela.", iLinha + 1));

                    Match objMatch_Medida = myRegex_Medida.Match(sMedida);
                    clsLinha_Destino objLinha = new clsLinha_Destino();

                    objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                    objLinha.Tipo_Produto = cntTipo_Produto;
                    objLinha.Nome_Produto = sProduto;
                    objLinha.Referencia_Fornecedor = sProduto;
                    objLinha.Descricao_Acabamento = sAcabamento.ToUpper();
                    // Each side is converted separately, so "1,20 x 0,80" gives Largura 120 and
                    // Altura 80.
                    objLinha.Largura = Converter_Metro_Centimetro(objMatch_Medida.Groups["largura"].Value);
                    objLinha.Altura = Converter_Metro_Centimetro(objMatch_Medida.Groups["altura"].Value);
                    objLinha.Linha_Produto = cntLinha_Produto;
                    objLinha.Unidade = cntUnidade;
                    objLinha.Custo = nCusto;
                    listLinhas.Add(objLinha);
                }
                else if (sTitulo != null && iColunaTitulo == objIntervalo.LeftColumnIndex)
                {
                    sProduto = Pegar_Nome(sTitulo);
                    sAcabamento = null;
                }
            }

            if (listLinhas.Count == 0)
                throw new Exception("Nenhum espelho com preço foi encontrado na planilha de origem.");

            return listLinhas;
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception(@"A planilha ""PreçosFabrica"" não foi encontrada no arquivo de origem.");
        }

        private static String Pegar_Nome(String sTitulo)
        {
            Match objMatch = myRegex_Nome.Match(sTitulo);
            // For example, "\"Oval\" redondo" gives OVAL, while a title with no leading quote,
            // such as "Espelho Oval", is used whole as ESPELHO OVAL.
            String sNome = objMatch.Success ? objMatch.Groups["nome"].Value : sTitulo;

            return Regex.Replace(sNome, @"\s+", " ").Trim().ToUpper();
        }

        private static Double? Converter_Metro_Centimetro(String sValor)
        {
            Double nMetro;

            // The comma is swapped for a dot before parsing with the invariant culture, so both
            // separators work; a value that does not parse gives null.
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nMetro))
                return null;

            // Rounds to whole centimetres, so 0,85 gives 85.
            return Math.Round(nMetro * 100);
        }

        /// <summary>
        /// Strips accents and uppercases; used here only by the fallback sheet-name test.
        /// </summary>
        private static String Normalizar(String sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
                return String.Empty;

            String sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (Char cChar in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cChar) != UnicodeCategory.NonSpacingMark)
                    objBuilder.Append(cChar);
            }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}

/*
 * Reads the factory price sheet row by row and turns priced rows into destination rows for beds
 * with a "cama reserva". In each row the first numeric cell is the cost, and the text cells, in
 * column order, give a label and a detail. The single-bed-with-reserva label produces one row per
 * model listed in the detail, all with the same cost and a description built from the upper
 * mattress measure. The loose-reserva label produces a single RESERVA row. Any other priced label
 * stops the import with an error.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_056
{
    public class clsEsquema_C000966_056 : IEsquema
    {
        public const String cntCodigo = "000966_056";

        private const String cntPlanilha_Origem = "PreçosFabrica";
        private const String cntTipo_Cama = "CAMA";
        private const String cntNome_Reserva = "RESERVA";
        private const String cntLinha_Produto = "QUARTOS";
        private const String cntUnidade = "UN";
        private const String cntReserva = "RESERVA 188X88 OU 188X78 C/ ALTURA MÁXIMA DE 14CM";

        /// <summary>
        /// Anchored at both ends, so the normalized label must be exactly this text with nothing
        /// added.
        /// </summary>
        private static readonly Regex myRegex_Com_Reserva = new Regex(@"^CAMA DE SOLTEIRO COM CAMA RESERVA$");
        private static readonly Regex myRegex_Avulsa = new Regex(@"^CAMA RESERVA AVULSA\b");
        /// <summary>
        /// The lazy capture takes the text between COLCHAO SUPERIOR and the first whole word
        /// MODELOS, for example "0,88 X 1,88".
        /// </summary>
        private static readonly Regex myRegex_Superior = new Regex(@"COLCHAO SUPERIOR\s+(?<medida>.+?)\s+MODELOS\b");
        /// <summary>
        /// Tried first: the model list is everything after "GRUPO n" to the end, provided it
        /// contains no colon.
        /// </summary>
        private static readonly Regex myRegex_Lista_Grupo = new Regex(@"GRUPO\s+\d+\s+(?<lista>[^:]+)$");
        /// <summary>
        /// Fallback: the model list is the text after the last colon.
        /// </summary>
        private static readonly Regex myRegex_Lista_Dois_Pontos = new Regex(@":\s*(?<lista>[^:]+)$");
        /// <summary>
        /// Matches a pair of decimal numbers in metres such as "0,88 X 1,88". The X is uppercase
        /// because the pattern is applied to normalized text.
        /// </summary>
        private static readonly Regex myRegex_Metros = new Regex(@"(?<l>\d+[.,]\d+)\s*X\s*(?<p>\d+[.,]\d+)");

        public String Codigo => cntCodigo;

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            for (Int32 iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                List<String> listTextos = new List<String>();
                Double? nCusto = null;

                for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

                    // Only the first number becomes the cost; later numbers are neither cost nor
                    // text, so they are ignored.
                    if (objCelula.Value.IsNumeric && nCusto == null)
                        nCusto = objCelula.Value.NumericValue;
                    else if (objCelula.Value.IsText)
                        listTextos.Add(Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim());
                }

                // Rows without any number are skipped, whatever their text.
                if (nCusto == null)
                    continue;

                // A price with no text in its row cannot be classified, so it raises an error.
                if (listTextos.Count == 0)
                    throw new Exception(String.Format("A linha {0} da origem tem preço mas não tem rótulo.", iLinha + 1));

                String sRotulo = Normalizar(listTextos[0]);
                sRotulo = Regex.Replace(sRotulo, @"\s+", " ").Trim();
                // The second text is optional here. The reserva case needs it and fails in
                // Pegar_Superior when it is empty.
                String sDetalhe = listTextos.Count > 1 ? Regex.Replace(Normalizar(listTextos[1]), @"\s+", " ").Trim() : String.Empty;

                if (myRegex_Com_Reserva.IsMatch(sRotulo))
                {
                    String sDescricao = "COMPLETA C/ CAMA RESERVA, COLCHÃO SUPERIOR " + Pegar_Superior(sDetalhe, iLinha) + " E RESERVA 188X88 OU 188X78 C/ ALTURA MÁXIMA DE 14CM";

                    // Models are taken from the original second text rather than the normalized
                    // one, so they keep their accents. Every model gets its own row with the same
                    // cost and description.
                    foreach (String sModelo in Pegar_Modelos(listTextos[1], iLinha))
                        listLinhas.Add(Montar_Linha(objContexto, sModelo, sDescricao, nCusto));
                }
                else if (myRegex_Avulsa.IsMatch(sRotulo))
                {
                    // Takes what follows AVULSA in the original label and tightens slashes, so
                    // "Cama reserva avulsa 88 / 78" gives "88/78" and the description "AVULSA,
                    // 88/78".
                    String sTamanho = Pegar_Original(listTextos[0], "AVULSA");
                    sTamanho = Regex.Replace(sTamanho, @"\s*/\s*", "/").ToUpper();

                    String sDescricao = sTamanho.Length > 0 ? "AVULSA, " + sTamanho : "AVULSA";
                    listLinhas.Add(Montar_Linha(objContexto, cntNome_Reserva, sDescricao, nCusto));
                }
                else
                {
                    throw new Exception(String.Format("O rótulo \"{0}\" da linha {1} da origem não é conhecido pelo esquema {2}.", listTextos[0], iLinha + 1, cntCodigo));
                }
            }

            if (listLinhas.Count == 0)
                throw new Exception("Nenhuma cama com preço foi encontrada na planilha de origem.");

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

        private static String Pegar_Original(String sTexto, String sPalavra)
        {
            // The position is found in the normalized text and then applied to the original text,
            // which relies on this file's Normalizar keeping one character per input character.
            Int32 iPosicao = Normalizar(sTexto).IndexOf(sPalavra, StringComparison.Ordinal);

            return iPosicao >= 0 ? sTexto.Substring(iPosicao + sPalavra.Length).Trim() : String.Empty;
        }

        private static String Pegar_Superior(String sDetalhe, Int32 iLinha)
        {
            Match objMatch = myRegex_Superior.Match(sDetalhe);

            if (!objMatch.Success)
                throw new Exception(String.Format("A medida do colchão superior não foi encontrada na linha {0} da origem.", iLinha + 1));

            // Converts every metre pair inside the measure to centimetres, so "0,88 X 1,88"
            // becomes "88X188"; text outside the pairs is kept.
            return myRegex_Metros.Replace(objMatch.Groups["medida"].Value, m => Converter_Centimetro(m.Groups["l"].Value) + "X" + Converter_Centimetro(m.Groups["p"].Value)).Trim();
        }

        private static List<String> Pegar_Modelos(String sDetalhe_Original, Int32 iLinha)
        {
            String sDetalhe = Regex.Replace(sDetalhe_Original, @"\s+", " ").Trim();
            String sDetalhe_Normalizado = Normalizar(sDetalhe);

            Match objMatch = myRegex_Lista_Grupo.Match(sDetalhe_Normalizado);

            if (!objMatch.Success)
                objMatch = myRegex_Lista_Dois_Pontos.Match(sDetalhe_Normalizado);

            if (!objMatch.Success)
                throw new Exception(String.Format("A lista de modelos não foi encontrada na linha {0} da origem.", iLinha + 1));

            // The match index found in the normalized text is applied to the collapsed original,
            // which has the same length, so the list keeps its accents before being uppercased.
            String sLista = sDetalhe.Substring(objMatch.Groups["lista"].Index).ToUpper();
            List<String> listModelos = new List<String>();

            // Splits on slashes and drops blank parts, so "A / B /" gives A and B.
            foreach (String sParte in sLista.Split('/'))
            {
                if (sParte.Trim().Length > 0)
                    listModelos.Add(sParte.Trim());
            }

            return listModelos;
        }

        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, String sNome, String sDescricao, Double? nCusto)
        {
            return new clsLinha_Destino
            {
                Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                Fornecedor = objContexto.Nome_Fornecedor,
                Tipo_Produto = cntTipo_Cama,
                Nome_Produto = sNome,
                Referencia_Fornecedor = sNome,
                Descricao_Acabamento = sDescricao,
                Linha_Produto = cntLinha_Produto,
                Unidade = cntUnidade,
                Custo = nCusto
            };
        }

        private static String Converter_Centimetro(String sValor)
        {
            // A comma is treated as a decimal point, so "1,88" parses to 1.88 and the method
            // returns "188".
            Double nMetro = Double.Parse(sValor.Replace(',', '.'), CultureInfo.InvariantCulture);

            return Math.Round(nMetro * 100).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each character is decomposed on its own and only its first code unit is kept. This drops
        /// accents while keeping the string length, which Pegar_Original and Pegar_Modelos depend
        /// on.
        /// </summary>
        private static String Normalizar(String sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
                return String.Empty;

            StringBuilder objBuilder = new StringBuilder();

            foreach (Char cChar in sTexto)
            {
                String sDecomposto = cChar.ToString().Normalize(NormalizationForm.FormD);
                objBuilder.Append(sDecomposto.Length > 0 ? sDecomposto[0] : cChar);
            }

            return objBuilder.ToString().ToUpper();
        }
    }
}

/*
 * Turns one supplier's factory price sheet for dining tables into destination rows, one per size
 * combination and priced finish column. Processar first finds the sheet, then the "Medidas" header
 * row and the finish columns to its right, then the product name in the top used row, then the
 * base material from text above the header. Each data row below the header has its sizes text
 * split on "/" and parsed into width, depth and height in centimetres. Each numeric price cell in
 * that row is then paired with each parsed size. Any missing sheet, header, finish column or
 * product name stops the import with an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_002
{
    /// <summary>
    /// Esquema de importação (origem -> destino) para a tabela de preços da fábrica (variação 2).
    /// </summary>
    public class clsEsquema_C000966_002 : IEsquema
    {
        /// <summary>
        /// Identifier returned by Codigo, which selects this schema.
        /// </summary>
        public const string cntCodigo = "000966_002";

        /// <summary>
        /// Sheet name matched first with a case-insensitive comparison; Pegar_Planilha falls back
        /// to any sheet whose accent-free name contains "FABRICA".
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Compared with Normalizar output, so it must stay upper case and without accents.
        /// </summary>
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Base = "BASE ";
        private const string cntPrefixo_Tampo = "TAMPO ";
        /// <summary>
        /// Height in centimetres used when a size part has only two numbers.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Matches an integer or a decimal with a comma or dot, so "1,60" is one match and
        /// "1,60x0,90" gives two.
        /// </summary>
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");
        /// <summary>
        /// Captures everything after "Pés em" (accent and case free) up to the first "/" or the end
        /// of the cell.
        /// </summary>
        private static readonly Regex myRegex_Base = new Regex(@"P[éeÉE]s\s+em\s+(?<material>[^/]+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Location of the "Medidas" header cell, plus every labelled column to its right in that
        /// row.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }
            public clsCabecalho() { Acabamentos = new List<clsAcabamento>(); }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One size combination; Complemento is the upper-case text left after the last number
        /// read.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Complemento { get; set; }
        }

        /// <summary>
        /// Código do esquema de importação.
        /// </summary>
        public string Codigo => cntCodigo;

        /// <summary>
        /// Converte a planilha de origem (PreçosFabrica) em linhas da planilha de destino.
        /// <br />
        /// Cada parte entre "/" da coluna de medidas gera uma linha por coluna de acabamento que
        /// tenha preço naquela linha da planilha.
        /// </summary>
        /// <param name="objOrigem">Objeto DevExpress SpreadsheetControl que contém a planilha de origem.</param>
        /// <param name="objContexto">Contexto da importação que contém o Cód. e o Fornecedor para serem incluídos na planilha de destino.</param>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            // Output size is the sum over data rows of size parts times priced finishes:
            // "1,60x0,90 / 1,80x0,90" with two priced finishes gives four rows.
            List<clsLinha_Destino> listSaida = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);
            // Only rows above the header are searched, so the header must already be known.
            string sBase = Pegar_Base(objPlanilha, objIntervalo, objCabecalho.Linha);

            // Rows above and including the header are never read as data.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sMedidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                if (sMedidas.Length == 0)
                {
                    continue;
                }

                // Rows whose finish cells are all empty or non-numeric produce nothing, even if
                // the sizes text parses.
                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos))
                {
                    continue;
                }

                foreach (clsMedida objMedida in Separar_Medidas(sMedidas))
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // Read per finish, so a row with a price in only one of three finish
                        // columns yields rows for that finish alone.
                        double? dCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (!dCusto.HasValue)
                        {
                            continue;
                        }

                        clsLinha_Destino objSaida = new clsLinha_Destino();
                        objSaida.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                        objSaida.Fornecedor = objContexto.Nome_Fornecedor;
                        objSaida.Tipo_Produto = cntTipo_Produto;
                        objSaida.Nome_Produto = sNome_Produto;
                        objSaida.Descricao_Acabamento = Montar_Descricao(sBase, objAcabamento.Rotulo, objMedida.Complemento);
                        objSaida.Largura = objMedida.Largura;
                        objSaida.Profundidade = objMedida.Profundidade;
                        objSaida.Altura = objMedida.Altura;
                        objSaida.Referencia_Fornecedor = sNome_Produto;
                        objSaida.Linha_Produto = cntLinha_Produto;
                        objSaida.Custo = dCusto.Value;
                        objSaida.Unidade = cntUnidade;
                        listSaida.Add(objSaida);
                    }
                }
            }

            return listSaida;
        }

        /// <summary>
        /// Two passes: an exact-name pass over every sheet before any partial match, so an exact
        /// sheet wins even if a "FABRICA" sheet comes earlier.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // Primeiro procura a aba exata; se não houver, tenta qualquer aba cujo nome contenha "FABRICA".
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The current-culture comparison keeps accents, so "PRECOSFABRICA" fails here and
                // relies on the second pass.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Normalizar strips accents, so "Preços Fábrica" becomes "PRECOS FABRICA" and
                // matches.
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scans row by row, left to right, and uses the first cell whose accent-free upper-case
        /// text is exactly "MEDIDAS".
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Every non-empty cell to the right in the header row counts as a finish, even
                    // past gaps; its text is kept as shown for the description.
                    for (int iColuna_Acabamento = iColuna + 1; iColuna_Acabamento <= objIntervalo.RightColumnIndex; iColuna_Acabamento++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Acabamento);
                        if (sRotulo.Length > 0)
                        {
                            clsAcabamento objAcabamento = new clsAcabamento();
                            objAcabamento.Coluna = iColuna_Acabamento;
                            objAcabamento.Rotulo = sRotulo;
                            objCabecalho.Acabamentos.Add(objAcabamento);
                        }
                    }

                    if (objCabecalho.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return objCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                // Reads the top row of the used range, which may not be sheet row zero.
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                // Numeric cells are skipped, so a year or code number in the title row is not
                // taken as the name.
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sValor = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sValor.Length > 0)
                {
                    return sValor.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Material da base (texto depois de "Pés em" até a primeira "/"), procurado célula a célula
        /// nas linhas acima do cabeçalho.
        /// </summary>
        private static string Pegar_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha_Cabecalho)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha < iLinha_Cabecalho; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Match objMatch = myRegex_Base.Match(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (!objMatch.Success)
                    {
                        continue;
                    }

                    string sMaterial = objMatch.Groups["material"].Value.Trim().ToUpper();
                    // Joins a number to its unit: "aço 3 mm " becomes "AÇO 3MM", giving "BASE AÇO
                    // 3MM".
                    sMaterial = Regex.Replace(sMaterial, @"(\d)\s+(MM|CM|M)\b", @"$1$2");
                    return cntPrefixo_Base + sMaterial;
                }
            }

            // An empty base makes Montar_Descricao drop the base part and its comma.
            return string.Empty;
        }

        /// <summary>
        /// True as soon as one finish column holds a number.
        /// </summary>
        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
        {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna).HasValue)
                {
                    return true;
                }
            }

            return false;
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // Texto de exibição, com o espaçamento colapsado.
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // A price typed as text is treated as no price.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        private static List<clsMedida> Separar_Medidas(string sTexto)
        {
            List<clsMedida> listSaida = new List<clsMedida>();
            // Each "/" part is parsed on its own, and parts with fewer than two numbers are
            // dropped silently.
            foreach (string sItem in sTexto.Split('/'))
            {
                clsMedida objMedida = Ler_Medida(sItem);
                if (objMedida != null)
                {
                    listSaida.Add(objMedida);
                }
            }

            return listSaida;
        }

        /// <summary>
        /// Lê uma combinação de medidas do texto da coluna de medidas. Os dois primeiros números são
        /// largura e profundidade; o número seguinte é a altura (ou fica 75 se não houver) e o
        /// texto depois do último número lido é o complemento da combinação de medidas.
        /// </summary>
        private static clsMedida Ler_Medida(string sTexto)
        {
            // "1,60 x 0,90 m tampo vidro" gives matches "1,60" and "0,90", so width 160, depth 90,
            // height 75.
            MatchCollection objMatches_Numeros = myRegex_Numero.Matches(sTexto);
            if (objMatches_Numeros.Count < 2)
            {
                return null;
            }

            clsMedida objMedida = new clsMedida();
            objMedida.Largura = Converter_Metro_Centimetro(objMatches_Numeros[0].Value);
            objMedida.Profundidade = Converter_Metro_Centimetro(objMatches_Numeros[1].Value);

            // Index of the last number used as a dimension; text after it becomes the complement.
            int iUltimo_Numero = 1;
            if (objMatches_Numeros.Count > 2)
            {
                objMedida.Altura = Converter_Metro_Centimetro(objMatches_Numeros[2].Value);
                iUltimo_Numero = 2;
            }
            else
            {
                objMedida.Altura = cntAltura_Padrao;
            }

            // A fourth number is not a dimension and stays in the complement: "1,60 x 0,90 x 0,75
            // x 2" leaves "X 2".
            Match objMatch_Ultimo = objMatches_Numeros[iUltimo_Numero];
            // In the first example the text after "0,90" is " m tampo vidro", cleaned to "TAMPO
            // VIDRO".
            objMedida.Complemento = Limpar_Complemento(sTexto.Substring(objMatch_Ultimo.Index + objMatch_Ultimo.Length));

            return objMedida;
        }

        private static string Limpar_Complemento(string sTexto)
        {
            // Removes only a unit right at the start, such as the "m" after the last number; the
            // boundary stops "mesa" from being cut.
            string sSaida = Regex.Replace(sTexto, @"^\s*(mm|cm|m)\b\.?", " ", RegexOptions.IgnoreCase);
            sSaida = Regex.Replace(sSaida, @"\s+", " ");
            // Separators at both ends are trimmed, so " - vidro." becomes "VIDRO".
            return sSaida.Trim().Trim(new char[] { ' ', '-', '.', ',', ';' }).ToUpper();
        }

        // Descrição: base (se houver), "TAMPO " + rótulo do acabamento e, se houver, " / " + complemento.
        private static string Montar_Descricao(string sBase, string sRotulo, string sComplemento)
        {
            // With "BASE AÇO 3MM", finish "Freijó" and complement "VIDRO" the result is "BASE AÇO
            // 3MM, TAMPO FREIJÓ / VIDRO".
            string sSaida = (sBase.Length > 0) ? (sBase + ", ") : string.Empty;
            sSaida = sSaida + cntPrefixo_Tampo + sRotulo;
            if (!string.IsNullOrEmpty(sComplemento))
            {
                sSaida = sSaida + " / " + sComplemento;
            }

            return Regex.Replace(sSaida, @"\s+", " ").Trim().ToUpper();
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            // Commas become dots so the invariant culture reads "0,90" as 0.9; a failed parse
            // leaves that dimension null.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
            {
                return null;
            }

            // Medida em metro (1.25 m) vira centímetro (125).
            return Math.Round(dValor * 100);
        }

        /// <summary>
        /// Produces an accent-free upper-case key for name and header matching; null or empty gives
        /// an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string sFormD = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objSaida = new StringBuilder();
            foreach (char chrChar in sFormD)
            {
                // After FormD decomposition accents are separate non-spacing marks, so dropping
                // them turns "É" into "E".
                if (CharUnicodeInfo.GetUnicodeCategory(chrChar) != UnicodeCategory.NonSpacingMark)
                {
                    objSaida.Append(chrChar);
                }
            }

            return objSaida.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}

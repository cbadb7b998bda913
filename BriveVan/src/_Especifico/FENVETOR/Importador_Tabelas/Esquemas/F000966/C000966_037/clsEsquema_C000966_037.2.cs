/*
 * Converts a supplier price worksheet into destination rows for dining tables. It picks the price
 * worksheet and locates the MEDIDAS header cell. Every non-empty cell to its right becomes a
 * finish column, and the top row's first text becomes the product name. Each row below the header
 * has its measure text split into sizes, converted from metres to centimetres, and paired with
 * every finish column holding a numeric price, giving one row per size and finish. Finish labels
 * are translated through a fixed table, and an unknown label, like a missing sheet or header,
 * aborts with an exception.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_037
{
    public class clsEsquema_C000966_037 : IEsquema
    {
        public const string cntCodigo = "000966_037";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";

        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Lookup keys are header labels after accent removal, upper-casing and whitespace
        /// collapse, e.g. 'Laca / Cristal Clear' becomes LACA / CRISTAL CLEAR. Labels not listed
        /// make Montar_Descricao throw.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "BASE INOX, TAMPO BRILHO ACETINADO LACA/CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "BASE INOX, TAMPO BRILHO ACETINADO LACA/CRISTAL CLEAR" },
            { "LAMINA 1", "BASE INOX, TAMPO LÂMINA 1" },
            { "LAMINA 2", "BASE INOX, TAMPO LÂMINA 2" }
        };

        /// <summary>
        /// Example: '1,80x1,00x0,78' gives width 1,80, depth 1,00 and height 0,78 with an empty
        /// remark. '1,80 x 1,00 m (tampo redondo)' has no height and keeps '(tampo redondo)' as the
        /// remark. Text not starting with a digit never matches.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(@"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Output follows sheet order: rows top to bottom, sizes in text order, finishes left to
        /// right. All lookups before the loop throw instead of returning partial data.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Scanning starts right after the header row. Rows whose MEDIDAS-column text has no
            // leading size, such as blanks or notes, add nothing.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                List<clsMedida> objMedidas = Pegar_Medidas(Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas));
                if (objMedidas.Count == 0)
                    continue;

                foreach (clsMedida objMedida in objMedidas)
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // A price must be a real numeric cell. Empty cells and text such as 'sob
                        // consulta' skip that finish for this row.
                        double? nCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (!nCusto.HasValue)
                            continue;

                        clsLinha_Destino objLinha = new clsLinha_Destino
                        {
                            Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                            Fornecedor = objContexto.Nome_Fornecedor,
                            Tipo_Produto = cntTipo_Produto,
                            Nome_Produto = sNome_Produto,
                            Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo, objMedida),
                            Largura = objMedida.Largura,
                            Profundidade = objMedida.Profundidade,
                            Altura = objMedida.Altura ?? cntAltura_Padrao,
                            Referencia_Fornecedor = sNome_Produto,
                            Linha_Produto = cntLinha_Produto,
                            Custo = nCusto,
                            Unidade = cntUnidade
                        };
                        objRetorno.Add(objLinha);
                    }
                }
            }

            return objRetorno;
        }

        /// <summary>
        /// An exact trimmed, case-insensitive name wins over any sheet found by the fallback pass.
        /// That pass takes the first sheet whose normalized name contains FABRICA.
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
        /// The header is the first cell, row by row, whose entire normalized text equals MEDIDAS.
        /// Finish columns are only the non-empty cells after it on that same row, gaps allowed.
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
        /// Looks only at the top row of the used range, skipping empty and numeric cells. It
        /// returns the first non-blank text in upper case.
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
        /// Works on the display text, collapsing whitespace runs and line breaks to one space. An
        /// empty cell yields an empty string, never null.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Returns null unless the cell holds a number, so callers can skip it.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Each '/'-separated piece is matched on its own, and non-matching pieces are dropped. 'x'
        /// alone or an empty cell gives an empty list.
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
                    Observacao = Limpar_Observacao(objMatch.Groups["observacao"].Value)
                };
                objRetorno.Add(objMedida);
            }
            return objRetorno;
        }

        /// <summary>
        /// Turns each parenthesis into a space and trims, so '(tampo redondo)' becomes 'tampo
        /// redondo'. Leftover inner spaces are collapsed later in Montar_Descricao.
        /// </summary>
        private static string Limpar_Observacao(string sTexto)
        {
            return Regex.Replace(sTexto ?? string.Empty, @"[()]", " ").Trim();
        }

        /// <summary>
        /// Example: the label 'Laca / Cristal Clear' with the remark 'tampo redondo' gives 'BASE
        /// INOX, TAMPO BRILHO ACETINADO LACA/CRISTAL CLEAR TAMPO REDONDO'.
        /// </summary>
        private static string Montar_Descricao(string sRotulo, clsMedida objMedida)
        {
            string sChave_Normalizada = Normalizar(sRotulo);
            if (!myAcabamentos.ContainsKey(sChave_Normalizada))
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema 000966_037.");

            string sDescricao = myAcabamentos[sChave_Normalizada] + " " + objMedida.Observacao;
            return Regex.Replace(sDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Comma is swapped for a dot before parsing invariantly, so '1,80' becomes 1.8, then 180
        /// cm. An empty or absent group gives null.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double nValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
                return null;

            return Math.Round(nValor * 100);
        }

        /// <summary>
        /// Accents are removed by decomposing and dropping non-spacing marks, then the text is
        /// upper-cased. 'Lâmina 2' becomes LAMINA 2.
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

        /// <summary>
        /// Header position and the finish columns on its row. Acabamentos is created in the
        /// constructor, so it is never null.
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

        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Observacao { get; set; }
        }
    }
}

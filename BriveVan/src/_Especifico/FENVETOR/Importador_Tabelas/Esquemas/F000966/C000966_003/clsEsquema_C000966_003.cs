using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_003
{
    /// <summary>
    /// Esquema de importação (origem -> destino) para a tabela de preços da fábrica (variação 3).
    /// </summary>
    public class clsEsquema_C000966_003 : IEsquema
    {
        public const string cntCodigo = "000966_003";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrefixo_Base = "BASE ";
        private const string cntPrefixo_Tampo = "TAMPO ";
        /// <summary>
        /// Default height, already in centimetres. It is used as is and never passes through
        /// Converter_Metro_Centimetro.
        /// </summary>
        private const double cntAltura_Padrao = 75;
        /// <summary>
        /// Range step in centimetres, applied after conversion. "180 a 220" gives 180, 190, 200,
        /// 210, 220.
        /// </summary>
        private const double cntPasso_Faixa = 10;

        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");
        /// <summary>
        /// Anchored at the start and needs a lowercase "a" between spaces. "1,20a1,60" or "1,20 A
        /// 1,60" is not a range and is read as a single size instead.
        /// </summary>
        private static readonly Regex myRegex_Faixa = new Regex(@"^\s*(?<inicio>\d+(?:[.,]\d+)?)\s+a\s+(?<fim>\d+(?:[.,]\d+)?)");
        /// <summary>
        /// Takes the text up to the first "/" or the end. It is case-insensitive, so "PÉS EM" also
        /// matches.
        /// </summary>
        private static readonly Regex myRegex_Base = new Regex(@"P[éeÉE]s\s+em\s+(?<material>[^/]+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Posição do cabeçalho "Medidas" e as colunas de acabamento à direita dele.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }
            public clsCabecalho() { Acabamentos = new List<clsAcabamento>(); }
        }

        /// <summary>Uma coluna de preço do origem com o acabamento que o identifica no cabeçalho.</summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// Uma combinação de medidas lida do texto da coluna de medidas.
        /// </summary>
        private class clsMedida
        {
            /// <summary>
            /// Nullable so that a number that fails to convert leaves this dimension empty instead
            /// of dropping the size.
            /// </summary>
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
        /// Cada parte entre "/" da coluna de medidas (e cada largura de uma faixa) gera uma linha
        /// por coluna de acabamento que tenha preço naquela linha da planilha.
        /// </summary>
        /// <param name="objOrigem">Objeto DevExpress SpreadsheetControl que contém a planilha de origem.</param>
        /// <param name="objContexto">Contexto da importação que contém o Cód. e o Fornecedor para serem incluídos na planilha de destino.</param>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listSaida = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);
            string sBase = Pegar_Base(objPlanilha, objIntervalo, objCabecalho.Linha);

            // Only rows below the header, down to the last used row. Blank size cells and rows
            // with no numeric price are skipped before any parsing.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sMedidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                if (sMedidas.Length == 0)
                {
                    continue;
                }

                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos))
                {
                    continue;
                }

                // Every width from a range shares this row's cost, so a range row yields widths ×
                // priced finishes output rows.
                foreach (clsMedida objMedida in Separar_Medidas(sMedidas))
                {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                    {
                        // Checked again per finish. Tem_Preco only proves that one finish on the
                        // row has a price; others may be blank or text.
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
                        // The product name also serves as the supplier reference.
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

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // Primeiro procura a aba exata; se não houver, tenta qualquer aba cujo nome contenha "FABRICA".
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Exact name after trimming, case-insensitive under the current culture. The first
                // match in workbook order wins.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Accent-insensitive containment, so "Preços Fábrica 2" is accepted. The first
                // match in workbook order wins.
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    // Scans row by row, left to right. The first cell reading "Medidas" in any
                    // case or accents fixes the header.
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho objCabecalho = new clsCabecalho();
                    objCabecalho.Linha = iLinha;
                    objCabecalho.Coluna_Medidas = iColuna;

                    // Every non-empty cell to the right in the header row is a finish column, gaps
                    // included. Its text becomes the label.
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
                // Only the top row of the used range is searched. Numeric cells are skipped so a
                // number is not taken as the name.
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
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
            // Only rows above the header are searched. The first matching cell in row-major order
            // wins.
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
                    // Joins a number to its unit, so "TUBO 50 MM" becomes "TUBO 50MM".
                    sMaterial = Regex.Replace(sMaterial, @"(\d)\s+(MM|CM|M)\b", @"$1$2");
                    return cntPrefixo_Base + sMaterial;
                }
            }

            // Empty means no base. Montar_Descricao then starts the description with "TAMPO".
            return string.Empty;
        }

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
            // Uses the displayed text, so numbers arrive as the cell format shows them, with comma
            // or dot decimals.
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
            // Only truly numeric cells count as prices. A price typed as text gives that finish no
            // row.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        private static List<clsMedida> Separar_Medidas(string sTexto)
        {
            List<clsMedida> listSaida = new List<clsMedida>();
            // The sizes are read from the part before the first "/". The rest of the text, such as
            // "Ped. 70x110 Cub. (15x15x80)", joins the complement of those sizes. An empty result
            // produces no rows for the line.
            string[] vPartes = sTexto.Split(new char[] { '/' }, 2);
            listSaida.AddRange(Ler_Medidas(vPartes[0]));
            string sResto = (vPartes.Length > 1) ? Regex.Replace(vPartes[1], @"\s+", " ").Trim().ToUpper() : string.Empty;
            if (sResto.Length > 0)
            {
                foreach (clsMedida objMedida in listSaida)
                {
                    objMedida.Complemento = string.IsNullOrEmpty(objMedida.Complemento) ? sResto : objMedida.Complemento + " / " + sResto;
                }
            }

            return listSaida;
        }

        /// <summary>
        /// Lê as combinações de medidas de uma parte do texto da coluna de medidas.
        /// <br />
        /// Se o texto começar por uma faixa ("120 a 200"), ela é expandida em larguras separadas e o
        /// número seguinte é a profundidade; senão, o primeiro número é a largura e o segundo a
        /// profundidade. O número seguinte é a altura (75 se não houver) e o texto depois do último
        /// número lido é o complemento.
        /// </summary>
        private static List<clsMedida> Ler_Medidas(string sTexto)
        {
            List<clsMedida> listSaida = new List<clsMedida>();

            List<double> listTamanhos = new List<double>();
            int iInicio = 0;

            Match objMatch_Faixa = myRegex_Faixa.Match(sTexto);
            if (objMatch_Faixa.Success)
            {
                listTamanhos.AddRange(Expandir_Faixa(objMatch_Faixa.Groups["inicio"].Value, objMatch_Faixa.Groups["fim"].Value));
                iInicio = objMatch_Faixa.Index + objMatch_Faixa.Length;
            }

            // Matched on the text after the range, so each match Index is relative to iInicio.
            MatchCollection objMatches_Numeros = myRegex_Numero.Matches(sTexto.Substring(iInicio));
            // A range already supplies the widths, so one more number (the depth) is enough. A
            // single size needs both width and depth.
            int iMinimo_Numeros = (listTamanhos.Count > 0) ? 1 : 2;
            if (objMatches_Numeros.Count < iMinimo_Numeros)
            {
                return listSaida;
            }

            // Medida única: o primeiro número é a largura e o seguinte é a profundidade.
            int iPrimeiro_Numero = 0;
            if (listTamanhos.Count == 0)
            {
                double? dLargura_Unica = Converter_Metro_Centimetro(objMatches_Numeros[0].Value);
                if (!dLargura_Unica.HasValue)
                {
                    return listSaida;
                }

                listTamanhos.Add(dLargura_Unica.Value);
                iPrimeiro_Numero = 1;
            }

            double? dProfundidade = Converter_Metro_Centimetro(objMatches_Numeros[iPrimeiro_Numero].Value);
            // Replaced only when a further number follows the depth.
            double? dAltura = cntAltura_Padrao;
            int iUltimo_Numero = iPrimeiro_Numero;
            if (objMatches_Numeros.Count > iPrimeiro_Numero + 1)
            {
                dAltura = Converter_Metro_Centimetro(objMatches_Numeros[iPrimeiro_Numero + 1].Value);
                iUltimo_Numero = iPrimeiro_Numero + 1;
            }

            Match objMatch_Ultimo = objMatches_Numeros[iUltimo_Numero];
            // iInicio is added back because match positions are relative to the substring.
            // Example: "110 x 70 x 80 mm (vidro)" gives 110, 70, 80 and complement "VIDRO".
            string sComplemento = Limpar_Complemento(sTexto.Substring(iInicio + objMatch_Ultimo.Index + objMatch_Ultimo.Length));

            foreach (double dLargura in listTamanhos)
            {
                clsMedida objMedida = new clsMedida();
                objMedida.Largura = dLargura;
                objMedida.Profundidade = dProfundidade;
                objMedida.Altura = dAltura;
                objMedida.Complemento = sComplemento;
                listSaida.Add(objMedida);
            }

            return listSaida;
        }

        /// <summary>
        /// Expande uma faixa de medidas em medidas separadas a cada 10 (já convertidas).
        /// Se o fim faltar ou for menor que o início, fica só o início.
        /// </summary>
        private static List<double> Expandir_Faixa(string sInicio, string sFim)
        {
            List<double> listSaida = new List<double>();

            double? dInicio = Converter_Metro_Centimetro(sInicio);
            double? dFim = Converter_Metro_Centimetro(sFim);
            if (!dInicio.HasValue)
            {
                return listSaida;
            }

            // A missing end, or an end below the start, keeps only the start: "200 a 160" gives
            // 200 alone.
            if (!dFim.HasValue || dFim.Value < dInicio.Value)
            {
                listSaida.Add(dInicio.Value);
                return listSaida;
            }

            // Values are whole centimetres after rounding, so the step adds exactly. An end not on
            // the step is not reached: "120 a 165" stops at 160.
            for (double dTamanho = dInicio.Value; dTamanho <= dFim.Value; dTamanho += cntPasso_Faixa)
            {
                listSaida.Add(dTamanho);
            }

            return listSaida;
        }

        /// <summary>
        /// Limpa o complemento da combinação de medidas: tira a unidade do início, colapsa os
        /// espaços e corta os separadores das pontas.
        /// </summary>
        private static string Limpar_Complemento(string sTexto)
        {
            // Strips a leading unit with an optional dot. The \b keeps words such as "mesa"
            // intact. Parentheses are trimmed at the ends, so "(vidro)" becomes "VIDRO".
            string sSaida = Regex.Replace(sTexto, @"^\s*(mm|cm|m)\b\.?", " ", RegexOptions.IgnoreCase);
            sSaida = Regex.Replace(sSaida, @"\s+", " ");
            return sSaida.Trim().Trim(new char[] { ' ', '-', '.', ',', ';', '(', ')' }).ToUpper();
        }

        // Descrição: base (se houver), "TAMPO " + rótulo do acabamento e, se houver, " / " + complemento.
        private static string Montar_Descricao(string sBase, string sRotulo, string sComplemento)
        {
            // Example: base "BASE AÇO", label "Freijó" and complement "VIDRO" give "BASE AÇO,
            // TAMPO FREIJÓ / VIDRO".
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
            // The comma becomes a dot so both decimal styles parse under the invariant culture. On
            // failure it returns null and the dimension stays empty. Every value is taken as
            // centimetres, as this schema's sheet holds them, so "90" stays 90.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
            {
                return null;
            }

            return Math.Round(dValor);
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            // Decomposes accents and drops the marks, so "Fábrica" compares as "FABRICA" and "ç"
            // as "C".
            string sFormD = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objSaida = new StringBuilder();
            foreach (char chrChar in sFormD)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(chrChar) != UnicodeCategory.NonSpacingMark)
                {
                    objSaida.Append(chrChar);
                }
            }

            return objSaida.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}

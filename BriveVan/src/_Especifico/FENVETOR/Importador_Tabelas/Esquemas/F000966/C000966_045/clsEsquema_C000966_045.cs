/*
 * Turns a supplier price sheet, opened through the DevExpress spreadsheet API, into a flat list of
 * destination rows for the price table importer. Processar first finds the sheet and the "Medidas"
 * header row with its finish columns. It then reads the product name from the top row and the list
 * of stainless bases from text above the header. The base search only looks above the header row,
 * so the header must be found first. Each later row is either a bench row, turned into one row per
 * listed length, or a table-size row, turned into one row per measure, per finish column holding a
 * number, per base. Sizes read from text are taken as metres and stored as rounded centimetres,
 * and labels are compared after Normalizar strips accents and upper-cases them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_045
{
    /// <summary>
    /// Esquema do Importador de Tabelas de Preços criado para atender a XXXX.
    /// </summary>
    /// <remarks>
    /// Código: 000966_045                 Data_Criação: quarta-feira, 05 de agosto de 2026 15:22:38
    /// 
    /// Planilha de Origem: PreçosFabrica
    /// 
    /// MEDIDAS: Formato: LARGURA X PROFUNDIDADE X ALTURA
    /// 
    /// BANCO: Formato: a / b / c X PROFUNDIDADE X ALTURA
    /// </remarks>
    /// <history>
    /// Histórico:
    /// 
    /// Rev: 1 (05-08-2026)
    /// Descrição: Criado o esquema
    /// </history>
    public class clsEsquema_C000966_045 : IEsquema
    {
        #region Atributos (private)

        /// <summary>
        /// Returned by Codigo and quoted in the error messages of Pegar_Bases and Montar_Descricao.
        /// </summary>
        public  const string cntCodigo             = "000966_045";
        /// <summary>
        /// Pegar_Planilha tries this name first, trimmed and case-insensitively; its normalized
        /// form also contains "FABRICA", which the fallback search uses.
        /// </summary>
        private const string cntPlanilha_Origem    = "PreçosFabrica";
        /// <summary>
        /// Compared with normalized cell text, so it must stay upper-case and accent-free; cells
        /// reading "Medidas" or "medidas" both match, but "Medidas (m)" does not.
        /// </summary>
        private const string cntRotulo_Medidas     = "MEDIDAS";
        /// <summary>
        /// A normalized measure cell starting with this marks a bench row, such as "Banco 1,20 /
        /// 1,50 m X 0,45 m X 0,45 m".
        /// </summary>
        private const string cntRotulo_Banco       = "BANCO";
        private const string cntTipo_Produto       = "MESA JANTAR";
        private const string cntTipo_Produto_Banco = "BANCO";
        private const string cntLinha_Produto      = "FENVETOR";
        private const string cntUnidade            = "UN";
        /// <summary>
        /// Used as Altura when a table measure has only two numbers and Pegar_Medidas leaves Altura
        /// null; it is assigned as is, not passed through Converter_Metro_Centimetro.
        /// </summary>
        private const double cntAltura_Padrao      = 75;
        /// <summary>
        /// Placed before each base code in Montar_Descricao; the trailing space separates it from
        /// the code, so "II" gives "BASE INOX II".
        /// </summary>
        private const string cntPrefixo_Base       = "BASE INOX ";
        /// <summary>
        /// Fixed finish description for every bench row, whatever the header's finish columns say.
        /// </summary>
        private const string cntDescricao_Banco    = "BASE AÇO INOX";

        /// <summary>
        /// Keys are finish header labels after Normalizar, so a header "Lâmina 2 ou demolição"
        /// finds "LAMINA 2 OU DEMOLICAO"; values go into the description unchanged. A label missing
        /// here makes Montar_Descricao throw, but only when its column holds a number on a
        /// processed row.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM",  "TAMPO LACA C/ CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR",  "TAMPO LACA C/ CRISTAL CLEAR" },
            { "LAMINA 1",              "TAMPO LÂMINA 1" },
            { "LAMINA 2 OU DEMOLICAO", "TAMPO LÂMINA 2 OU DEMOLIÇÃO" }
        };

        /// <summary>
        /// Run on normalized text, so "bases em aço inox (I / II / IV)" arrives as "BASES EM ACO
        /// INOX (I / II / IV)" and the bases group captures "I / II / IV"; the singular "BASE" also
        /// matches.
        /// </summary>
        private static readonly Regex myRegex_Bases = new Regex(
            @"BASES?\s+EM\s+ACO\s+INOX\s*\((?<bases>[^)]+)\)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Matches one piece after splitting on '/': "1,80 X 0,90 X 0,75 m" gives largura "1,80",
        /// profundidade "0,90" and altura "0,75", while "1,80 X 0,90" leaves altura empty. Text
        /// after the numbers and an optional "m" or "mts" unit becomes observacao.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        /// <summary>
        /// Every number needs a decimal separator. For "BANCO 1,20 / 1,50 m X 0,45 m X 0,45 m" it
        /// captures comprimentos "1,20 / 1,50", profundidade "0,45" and altura "0,45". Both "X" and
        /// "x" are accepted.
        /// </summary>
        private static readonly Regex myRegex_Banco = new Regex(
            @"(?<comprimentos>\d+[.,]\d+(?:\s*/\s*\d+[.,]\d+)*)\s*m?\s*[Xx]\s*(?<profundidade>\d+[.,]\d+)\s*m?\s*[Xx]\s*(?<altura>\d+[.,]\d+)");

        #endregion

        #region Propriedades (public)

        public string Codigo { get { return cntCodigo; } }

        #endregion

        #region Métodos Públicos Override (public)

        /// <summary>
        /// Lê a planilha de origem e monta as linhas de produto para cada medida, acabamento e base, além das linhas de banco.
        /// </summary>
        /// <returns>
        /// Lista das linhas de destino montadas.
        /// </returns>
        /// <param name="objOrigem">
        /// Arquivo excel aberto.
        /// </param>
        /// <param name="objContexto">
        /// Informações comuns do arquivo Excel.
        /// </param>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino>          lista_Produtos;
            Worksheet                       sheet_Origem;
            CellRange                       range_Used;
            clsCabecalho                    cabecalho;
            String                          nome_Produto;
            List<String>                    lista_Bases;

            lista_Produtos = new List<clsLinha_Destino>();

            // Each of these four helpers throws an Exception when its piece is missing, so the
            // import stops before any row is built.
            sheet_Origem = Pegar_Planilha(objOrigem);
            // The used range bounds every scan below; cells outside it are never read.
            range_Used   = sheet_Origem.GetUsedRange();

            cabecalho    = Pegar_Cabecalho(sheet_Origem, range_Used);
            nome_Produto = Pegar_Nome_Produto(sheet_Origem, range_Used);
            // Must run after Pegar_Cabecalho, because it only searches rows above cabecalho.Linha.
            lista_Bases  = Pegar_Bases(sheet_Origem, range_Used, cabecalho);

            // Data rows run from just below the header to the last used row, and blank or
            // non-measure rows add nothing.
            for (Int32 linha = cabecalho.Linha + 1; linha <= range_Used.BottomRowIndex; linha++)
            {
                String texto_Medida = Pegar_Texto(sheet_Origem, linha, cabecalho.Coluna_Medidas);

                //Banco " BANCO 1,20 / 1,50 m X 0,45 m X 0,45 m "
                if (Normalizar(texto_Medida).StartsWith(cntRotulo_Banco))
                {
                    // Montar_Linhas_Banco handles the whole bench row and the table logic is
                    // skipped; it throws if the text does not fit myRegex_Banco.
                    lista_Produtos.AddRange(Montar_Linhas_Banco(sheet_Origem, range_Used, cabecalho,
                                                                linha, texto_Medida, objContexto, nome_Produto));
                    continue;
                }

                // A cell with "1,80 X 0,90 / 2,00 X 1,00" yields two measures; a row matching no
                // measure, such as a section title, is skipped.
                List<clsMedida> medidas = Pegar_Medidas(texto_Medida);
                if (medidas.Count == 0)
                    continue;

                //Lista de medidas
                foreach (clsMedida medida in medidas)         
                {
                    //Valor
                    foreach (clsAcabamento acabamento in cabecalho.Acabamentos)
                    {
                        // An empty or text cell gives null, so that finish produces no row on this
                        // line.
                        Double? valor_Medida = Pegar_Numero(sheet_Origem, linha, acabamento.Coluna);
                        if (valor_Medida == null)
                            continue;

                        //Linha
                        foreach (String base_Inox in lista_Bases)
                        {
                            // One row per base, all at the same cost: 1 measure, 2 priced finishes
                            // and bases I / II / IV give 1 × 2 × 3 = 6 rows.
                            clsLinha_Destino linha_Saida = Montar_Linha(objContexto, nome_Produto);
                            linha_Saida.Tipo_Produto         = cntTipo_Produto;
                            linha_Saida.Descricao_Acabamento = Montar_Descricao(base_Inox, acabamento.Rotulo, medida);
                            linha_Saida.Largura              = medida.Largura;
                            linha_Saida.Profundidade         = medida.Profundidade;
                            // Falls back to 75 when the measure text had no third number.
                            linha_Saida.Altura               = medida.Altura ?? cntAltura_Padrao;
                            linha_Saida.Custo                = valor_Medida;
                            lista_Produtos.Add(linha_Saida);
                        }
                    }
                }
            }

            // Rows follow sheet order: row, then measure, finish column and base.
            return lista_Produtos;
        }

        #endregion

        #region Métodos Privados (static private)

        /// <summary>
        /// Localiza a planilha onde está a tabela. Caso não encontre o nome esperado, procura por uma planilha cujo nome contenha "FABRICA".
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // First pass matches the exact name, ignoring surrounding spaces and case.
            foreach (Worksheet sheet in objOrigem.Worksheets)
            {
                if (String.Equals(sheet.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return sheet;
            }

            // Second pass takes the first sheet in workbook order whose normalized name contains
            // "FABRICA", so "Preços Fábrica" is also found.
            foreach (Worksheet sheet in objOrigem.Worksheets)
            {
                if (Normalizar(sheet.Name).Contains("FABRICA"))
                    return sheet;
            }

            throw new Exception($"A planilha \"{cntPlanilha_Origem}\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Localiza a linha do cabeçalho (com "Medidas") e os acabamentos existentes nas colunas à direita dele, ignorando as colunas vazias.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Scans row by row, left to right, and uses the first cell whose normalized text is
            // exactly "MEDIDAS".
            for (Int32 linha = objIntervalo.TopRowIndex; linha <= objIntervalo.BottomRowIndex; linha++)
            {
                for (Int32 coluna = objIntervalo.LeftColumnIndex; coluna <= objIntervalo.RightColumnIndex; coluna++)
                {
                    String texto_Celula = Pegar_Texto(objPlanilha, linha, coluna);
                    if (Normalizar(texto_Celula) != cntRotulo_Medidas)
                        continue;

                    clsCabecalho cabecalho = new clsCabecalho();
                    cabecalho.Linha = linha;
                    cabecalho.Coluna_Medidas = coluna;

                    // Every non-empty cell to its right in the same row becomes a finish column,
                    // so gaps between finish columns are allowed.
                    for (Int32 coluna_Acabamento = coluna + 1; coluna_Acabamento <= objIntervalo.RightColumnIndex; coluna_Acabamento++)
                    {
                        String texto = Pegar_Texto(objPlanilha, linha, coluna_Acabamento);
                        if (texto.Length == 0)
                            continue;

                        clsAcabamento acabamento = new clsAcabamento();
                        acabamento.Coluna = coluna_Acabamento;
                        acabamento.Rotulo = texto;
                        cabecalho.Acabamentos.Add(acabamento);
                    }

                    // Throws instead of trying another "MEDIDAS" cell further down.
                    if (cabecalho.Acabamentos.Count == 0)
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");

                    return cabecalho;
                }
            }

            throw new Exception($"O cabeçalho \"{cntRotulo_Medidas}\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// O nome do produto é o primeiro texto não numérico da primeira linha da área usada.
        /// </summary>
        private static String Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (Int32 coluna = objIntervalo.LeftColumnIndex; coluna <= objIntervalo.RightColumnIndex; coluna++)
            {
                // Only the top row of the used range is checked; empty and numeric cells are
                // skipped, so a leading number is never taken as the name.
                Cell celula_Teste = objPlanilha.Cells[objIntervalo.TopRowIndex, coluna];
                if (celula_Teste.Value.IsEmpty || celula_Teste.Value.IsNumeric)
                    continue;

                String texto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, coluna);
                // Whitespace-only text trims to empty and the scan goes on. The upper-cased name
                // fills both Nome_Produto and Referencia_Fornecedor.
                if (texto.Length > 0)
                    return texto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Procura, nas linhas acima do cabeçalho, o texto das bases em aço inox, como "(I / II / IV)", e retorna a lista das bases.
        /// </summary>
        private static List<String> Pegar_Bases(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho)
        {
            // Searches the full width of every row above the header; the first matching cell with
            // at least one base wins.
            for (Int32 linha = objIntervalo.TopRowIndex; linha < objCabecalho.Linha; linha++)
            {
                for (Int32 coluna = objIntervalo.LeftColumnIndex; coluna <= objIntervalo.RightColumnIndex; coluna++)
                {
                    String texto = Normalizar(Pegar_Texto(objPlanilha, linha, coluna));
                    Match match  = myRegex_Bases.Match(texto);
                    if (!match.Success)
                        continue;

                    List<String> lista = new List<String>();
                    // "I / II / IV" splits into "I", "II" and "IV"; blank pieces, as in "I / /
                    // II", are dropped.
                    foreach (String item in match.Groups["bases"].Value.Split('/'))
                    {
                        if (item.Trim().Length > 0)
                            lista.Add(item.Trim());
                    }

                    if (lista.Count > 0)
                        return lista;
                }
            }

            throw new Exception($"A lista de bases (\"bases em aço inox (I / II / IV)\") não foi encontrada no texto descritivo do esquema {cntCodigo}.");
        }

        /// <summary>
        /// Retorna o texto exibido na célula, já com espaços repetidos removidos.
        /// </summary>
        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell celula = objPlanilha.Cells[iLinha, iColuna];
            // An empty cell returns "" without reading DisplayText, so callers can test Length ==
            // 0.
            if (celula.Value.IsEmpty)
                return String.Empty;

            // Uses the formatted display text, not the raw value. Any run of whitespace, line
            // breaks included, becomes one space, so comparisons and regexes see single spaces.
            String texto = celula.DisplayText ?? String.Empty;
            return Regex.Replace(texto, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Retorna o valor numérico da célula ou null caso esteja vazia ou não seja numérica.
        /// </summary>
        private static Double? Pegar_Numero(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell celula = objPlanilha.Cells[iLinha, iColuna];
            // A number stored as text is not parsed here and counts as no price.
            if (celula.Value.IsEmpty || !celula.Value.IsNumeric)
                return null;

            return celula.Value.NumericValue;
        }

        /// <summary>
        /// Retorna a lista de medidas encontradas no texto de medidas.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(String sTexto)
        {
            List<clsMedida> lista = new List<clsMedida>();

            // Splitting on '/' lets one cell carry several sizes; pieces that do not match are
            // dropped silently.
            foreach (String item in sTexto.Split('/'))
            {
                Match match = myRegex_Medida.Match(item.Trim());
                if (!match.Success)
                    continue;

                clsMedida medida = new clsMedida();
                medida.Largura       = Converter_Metro_Centimetro(match.Groups["largura"].Value);
                medida.Profundidade  = Converter_Metro_Centimetro(match.Groups["profundidade"].Value);
                // An empty altura group fails to parse and leaves Altura null, which Processar
                // replaces with cntAltura_Padrao.
                medida.Altura        = Converter_Metro_Centimetro(match.Groups["altura"].Value);
                medida.Observacao    = match.Groups["observacao"].Value.Trim();
                lista.Add(medida);
            }

            return lista;
        }

        /// <summary>
        /// Monta uma linha de banco para cada comprimento informado na linha do banco, com o primeiro valor encontrado nas colunas.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Banco(Worksheet objPlanilha, CellRange objIntervalo,
                                                                  clsCabecalho objCabecalho, Int32 iLinha,
                                                                  String sTexto, clsEsquema_Contexto objContexto,
                                                                  String sNome_Produto)
        {
            List<clsLinha_Destino> lista = new List<clsLinha_Destino>();

            // Matched on the raw cell text; a bench row whose sizes do not fit stops the whole
            // import.
            Match match = myRegex_Banco.Match(sTexto);
            if (!match.Success)
                throw new Exception($"A linha do banco (\"{sTexto}\") não tem as medidas no formato esperado.");

            //A linha do banco não repete o valor em todas as colunas. Usa o primeiro que tiver
            Double? valor_Banco = null;
            // Stops at the first numeric cell right of the measure column, whichever finish column
            // it sits under.
            for (Int32 coluna = objCabecalho.Coluna_Medidas + 1;
                 coluna <= objIntervalo.RightColumnIndex && valor_Banco == null; coluna++)
            {
                valor_Banco = Pegar_Numero(objPlanilha, iLinha, coluna);
            }

            // A bench row with no numeric price adds no rows and raises no error.
            if (valor_Banco == null)
                return lista;

            // One row per listed length, sharing depth, height and cost: "1,20 / 1,50" gives
            // widths 120 and 150.
            foreach (String item in match.Groups["comprimentos"].Value.Split('/'))
            {
                clsLinha_Destino linha_Saida = Montar_Linha(objContexto, sNome_Produto);
                linha_Saida.Tipo_Produto          = cntTipo_Produto_Banco;
                linha_Saida.Descricao_Acabamento  = cntDescricao_Banco;
                linha_Saida.Largura               = Converter_Metro_Centimetro(item.Trim());
                linha_Saida.Profundidade          = Converter_Metro_Centimetro(match.Groups["profundidade"].Value);
                linha_Saida.Altura                = Converter_Metro_Centimetro(match.Groups["altura"].Value);
                linha_Saida.Custo                 = valor_Banco;
                lista.Add(linha_Saida);
            }

            return lista;
        }

        /// <summary>
        /// Monta uma linha de saída já com os dados fixos do produto.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, String sNome_Produto)
        {
            // Sets only the fields common to every row; callers fill type, description, sizes and
            // cost.
            return new clsLinha_Destino()
            {
                Codigo_Fornecedor     = objContexto.Codigo_Fornecedor,
                Fornecedor            = objContexto.Nome_Fornecedor,
                Nome_Produto          = sNome_Produto,
                Referencia_Fornecedor = sNome_Produto,
                Linha_Produto         = cntLinha_Produto,
                Unidade               = cntUnidade,
            };
        }

        /// <summary>
        /// Monta a descrição do acabamento conforme o modelo FENVETOR ("BASE INOX I, TAMPO LACA C/ CRISTAL COMUM").
        /// </summary>
        private static String Montar_Descricao(String sBase, String sRotulo, clsMedida objMedida)
        {
            // The header label is normalized before lookup to match the accent-free keys of
            // myAcabamentos.
            String chave = Normalizar(sRotulo);
            if (!myAcabamentos.ContainsKey(chave))
                throw new Exception($"O acabamento \"{sRotulo}\" não está na tabela de tradução do esquema {cntCodigo}.");

            // Base "II", label "Lamina 1" and an empty observation give "BASE INOX II, TAMPO
            // LÂMINA 1 ", which the next lines collapse and trim. ToUpper keeps the dictionary's
            // accents.
            String descricao = cntPrefixo_Base + sBase + ", " + myAcabamentos[chave] + " " + objMedida.Observacao;
            descricao        = Regex.Replace(descricao, @"\s+", " ").Trim();
            return descricao.ToUpper();
        }

        /// <summary>
        /// Converte um valor em metros, como o texto aparece na planilha, para centímetros arredondados.
        /// </summary>
        private static Double? Converter_Metro_Centimetro(String sValor)
        {
            Double valor;
            // The comma becomes a dot before parsing with the invariant culture, so "1,80" and
            // "1.80" both read as 1.8.
            String texto = sValor.Replace(',', '.');
            // Empty or non-numeric text gives null instead of throwing.
            if (!Double.TryParse(texto, NumberStyles.Any, CultureInfo.InvariantCulture, out valor))
                return null;

            // Metres to whole centimetres: "1,20" gives 120, and rounding drops any floating-point
            // residue from the multiplication.
            Double conversao = valor * 100;
            return Math.Round(conversao);
        }

        /// <summary>
        /// Remove os acentos e coloca o texto em maiúsculas para facilitar a comparação.
        /// </summary>
        private static String Normalizar(String sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
                return String.Empty;

            // FormD splits "ç" or "â" into a base letter plus a combining mark; dropping
            // NonSpacingMark characters leaves "c" and "a".
            String normalizado  = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder sb    = new StringBuilder();

            foreach (Char caractere in normalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(caractere) != UnicodeCategory.NonSpacingMark)
                    sb.Append(caractere);
            }

            // The result is recomposed and upper-cased, so "Preços" becomes "PRECOS"; null or
            // empty input returns "".
            return sb.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        #endregion

        #region Classes (private)

        /// <summary>
        /// Where Pegar_Cabecalho found the header: its row, the measures column, and the finish
        /// columns from left to right.
        /// </summary>
        private class clsCabecalho
        {
            public    Int32                 Linha               { get; set; }
            public    Int32                 Coluna_Medidas      { get; set; }
            /// <summary>
            /// Created empty in the constructor, so it is never null; it is only filled through
            /// Add.
            /// </summary>
            public    List<clsAcabamento>   Acabamentos         { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        /// <summary>
        /// One finish column: its index and its header label as displayed, not normalized.
        /// </summary>
        private class clsAcabamento
        {
            public Int32  Coluna  { get; set; }
            public String Rotulo  { get; set; }
        }

        /// <summary>
        /// One parsed size in centimetres, with any unparsed part null; Observacao holds the
        /// trailing text for the description.
        /// </summary>
        private class clsMedida
        {
            public    Double?     Largura         { get; set; }
            public    Double?     Profundidade    { get; set; }
            public    Double?     Altura          { get; set; }
            public    String      Observacao      { get; set; }
        }

        #endregion
    }
}

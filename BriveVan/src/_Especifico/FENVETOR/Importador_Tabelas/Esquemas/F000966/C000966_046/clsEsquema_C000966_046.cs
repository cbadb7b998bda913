/*
 * Turns a supplier price sheet, opened through the DevExpress spreadsheet API, into destination
 * rows for the price table importer. It builds one row per table size and per finish column
 * holding a number. Processar finds the sheet, then the "Medidas" header row with its finish
 * columns, then the product name from the top row of the used range, and walks the rows below the
 * header. Rows whose measure text starts with "BANCO" are skipped, and there is no base list,
 * because the base text is already part of each fixed finish description. Sizes read from text
 * become rounded centimetres, and labels are compared after Normalizar strips accents and
 * upper-cases them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_046
{
    /// <summary>
    /// Esquema do Importador de Tabelas de Preços criado para atender a XXXX.
    /// </summary>
    /// <remarks>
    /// Código: 000966_046                 Data_Criação: quinta-feira, 23 de julho de 2026 11:27:05
    /// 
    /// Planilha de Origem: PreçosFabrica
    /// 
    /// MEDIDAS: Formato: LARGURA X PROFUNDIDADE X ALTURA
    /// 
    /// As linhas de BANCO são ignoradas neste esquema.
    /// </remarks>
    /// <history>
    /// Histórico:
    /// 
    /// Rev: 1 (23-07-2026)
    /// Descrição: Criado o esquema
    /// </history>
    public class clsEsquema_C000966_046 : IEsquema
    {
        #region Atributos (private)

        /// <summary>
        /// Returned by Codigo and quoted in the Montar_Descricao error message.
        /// </summary>
        public  const string cntCodigo              = "000966_046";
        /// <summary>
        /// Tried first, trimmed and case-insensitively; the fallback pass looks for "FABRICA" in
        /// the normalized sheet name.
        /// </summary>
        private const string cntPlanilha_Origem     = "PreçosFabrica";
        private const string cntRotulo_Medidas      = "MEDIDAS";
        private const string cntTipo_Produto        = "MESA JANTAR";
        private const string cntLinha_Produto        = "FENVETOR";
        private const string cntUnidade             = "UN";
        /// <summary>
        /// Height for table measures with only width and depth; assigned as is, without unit
        /// conversion.
        /// </summary>
        private const double cntAltura_Padrao       = 75;
        /// <summary>
        /// A normalized measure text starting with this marks a bench row, which produces no output
        /// here.
        /// </summary>
        private const string cntRotulo_Banco        = "BANCO";

        /// <summary>
        /// Keys are normalized header labels. Each value already carries the base text, so a
        /// description is the value plus the observation, e.g. "BASE AÇO INOX, TAMPO LÂMINA 1". An
        /// unlisted label throws only when its column holds a number on a processed row.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM",  "BASE AÇO INOX, TAMPO LACA C/ CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR",  "BASE AÇO INOX, TAMPO LACA C/ CRISTAL CLEAR" },
            { "LAMINA 1",              "BASE AÇO INOX, TAMPO LÂMINA 1" },
            { "LAMINA 2 OU DEMOLICAO", "BASE AÇO INOX, TAMPO LÂMINA 2 OU DEMOLIÇÃO" }
        };

        /// <summary>
        /// For "2,00 X 1,00 X 0,76 m" the groups hold "2,00", "1,00" and "0,76". With only two
        /// numbers altura is empty, and text after the optional unit becomes observacao.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        #endregion

        #region Propriedades (public)

        public string Codigo { get { return cntCodigo; } }

        #endregion

        #region Métodos Públicos Override (public)

        /// <summary>
        /// Lê a planilha de origem e monta uma linha de produto para cada medida e acabamento com valor.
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
            Double?                         valor_Medida;

            lista_Produtos = new List<clsLinha_Destino>();

            // Pegar_Planilha, Pegar_Cabecalho and Pegar_Nome_Produto each throw an Exception when
            // their piece is missing, so nothing is built from an incomplete sheet.
            sheet_Origem = Pegar_Planilha(objOrigem);
            range_Used   = sheet_Origem.GetUsedRange();

            cabecalho    = Pegar_Cabecalho(sheet_Origem, range_Used);
            nome_Produto = Pegar_Nome_Produto(sheet_Origem, range_Used);

            // From just below the header to the last used row; rows with no parsable measure add
            // nothing.
            for (Int32 linha = cabecalho.Linha + 1; linha <= range_Used.BottomRowIndex; linha++)
            {
                String texto_Medida = Pegar_Texto(sheet_Origem, linha, cabecalho.Coluna_Medidas);

                //Banco " BANCO 1,20 / 1,50 m X 0,45 m X 0,45 m "
                if (Normalizar(texto_Medida).StartsWith(cntRotulo_Banco))
                {
                    // Bench rows are dropped whole, whatever prices they hold.
                    continue;
                }

                List<clsMedida> medidas = Pegar_Medidas(texto_Medida);
                if (medidas.Count == 0)
                    continue;

                //Lista de medidas
                foreach (clsMedida medida in medidas)         
                {
                    //Valor
                    foreach (clsAcabamento acabamento in cabecalho.Acabamentos)
                    {
                        // An empty or text cell gives null and that finish is skipped;
                        // valor_Medida is set again on every pass.
                        valor_Medida = Pegar_Numero(sheet_Origem, linha, acabamento.Coluna);
                        if (valor_Medida == null)
                            continue;

                        // Each priced finish of each measure gives one row: 2 measures and 3
                        // priced finishes on a line give 6 rows.
                        clsLinha_Destino linha_Saida = new clsLinha_Destino();
                        linha_Saida.Codigo_Fornecedor   = objContexto.Codigo_Fornecedor;
                        linha_Saida.Fornecedor          = objContexto.Nome_Fornecedor;
                        linha_Saida.Tipo_Produto        = cntTipo_Produto;
                        linha_Saida.Nome_Produto        = nome_Produto;
                        // Throws if the label is not in myAcabamentos, which stops the whole
                        // import.
                        linha_Saida.Descricao_Acabamento = Montar_Descricao(acabamento.Rotulo, medida);
                        linha_Saida.Largura             = medida.Largura;
                        linha_Saida.Profundidade        = medida.Profundidade;
                        // Uses 75 when the measure had no third number.
                        linha_Saida.Altura              = medida.Altura ?? cntAltura_Padrao;
                        // The upper-cased product name also serves as the supplier reference.
                        linha_Saida.Referencia_Fornecedor = nome_Produto;
                        linha_Saida.Linha_Produto       = cntLinha_Produto;
                        linha_Saida.Custo               = valor_Medida;
                        linha_Saida.Unidade             = cntUnidade;
                        lista_Produtos.Add(linha_Saida);
                    }
                }
            }

            // Ordered by sheet row, then measure, then finish column.
            return lista_Produtos;
        }

        #endregion

        #region Métodos Privados (static private)

        /// <summary>
        /// Localiza a planilha onde está a tabela. Caso não encontre o nome esperado, procura por uma planilha cujo nome contenha "FABRICA".
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet sheet in objOrigem.Worksheets)
            {
                // Exact name first, ignoring surrounding spaces and case.
                if (String.Equals(sheet.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return sheet;
            }

            foreach (Worksheet sheet in objOrigem.Worksheets)
            {
                // Otherwise the first sheet in workbook order whose accent-free, upper-cased name
                // contains "FABRICA".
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
            for (Int32 linha = objIntervalo.TopRowIndex; linha <= objIntervalo.BottomRowIndex; linha++)
            {
                // The first cell, row by row and left to right, whose normalized text is exactly
                // "MEDIDAS" becomes the header; "Medidas (m)" would not match.
                for (Int32 coluna = objIntervalo.LeftColumnIndex; coluna <= objIntervalo.RightColumnIndex; coluna++)
                {
                    String texto_Celula = Pegar_Texto(objPlanilha, linha, coluna);
                    if (Normalizar(texto_Celula) != cntRotulo_Medidas)
                        continue;

                    clsCabecalho cabecalho = new clsCabecalho();
                    cabecalho.Linha = linha;
                    cabecalho.Coluna_Medidas = coluna;

                    // Every non-empty cell to its right in that row is a finish column, so gaps
                    // are allowed.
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

                    // Throws rather than looking for another "MEDIDAS" cell.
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
                Cell celula_Teste = objPlanilha.Cells[objIntervalo.TopRowIndex, coluna];
                // Only the top row of the used range is checked; blank and numeric cells are
                // passed over.
                if (celula_Teste.Value.IsEmpty || celula_Teste.Value.IsNumeric)
                    continue;

                String texto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, coluna);
                if (texto.Length > 0)
                    return texto.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Retorna o texto exibido na célula, já com espaços repetidos removidos.
        /// </summary>
        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell celula = objPlanilha.Cells[iLinha, iColuna];
            // An empty cell gives "" without reading DisplayText.
            if (celula.Value.IsEmpty)
                return String.Empty;

            String texto = celula.DisplayText ?? String.Empty;
            // Whitespace runs, line breaks included, collapse to one space so labels and regexes
            // see single spaces.
            return Regex.Replace(texto, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Retorna o valor numérico da célula ou null caso esteja vazia ou não seja numérica.
        /// </summary>
        private static Double? Pegar_Numero(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell celula = objPlanilha.Cells[iLinha, iColuna];
            // A number typed as text is treated as no price.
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

            // One cell may list several sizes separated by '/'; unmatched pieces are dropped
            // silently.
            foreach (String item in sTexto.Split('/'))
            {
                Match match = myRegex_Medida.Match(item.Trim());
                if (!match.Success)
                    continue;

                clsMedida medida = new clsMedida();
                medida.Largura       = Converter_Metro_Centimetro(match.Groups["largura"].Value);
                medida.Profundidade  = Converter_Metro_Centimetro(match.Groups["profundidade"].Value);
                // An empty altura group parses to null, later replaced by cntAltura_Padrao.
                medida.Altura        = Converter_Metro_Centimetro(match.Groups["altura"].Value);
                medida.Observacao    = match.Groups["observacao"].Value.Trim();
                lista.Add(medida);
            }

            return lista;
        }

        /// <summary>
        /// Monta a descrição do acabamento conforme o modelo FENVETOR.
        /// </summary>
        private static String Montar_Descricao(String sRotulo, clsMedida objMedida)
        {
            // Normalized so header accents and case do not affect the lookup.
            String chave = Normalizar(sRotulo);
            if (!myAcabamentos.ContainsKey(chave))
                throw new Exception($"O acabamento \"{sRotulo}\" não está na tabela de tradução do esquema {cntCodigo}.");

            // Label "Laca / Cristal Clear" with an empty observation gives "BASE AÇO INOX, TAMPO
            // LACA C/ CRISTAL CLEAR" once the trailing space is trimmed.
            String descricao = myAcabamentos[chave] + " " + objMedida.Observacao;
            descricao        = Regex.Replace(descricao, @"\s+", " ").Trim();
            return descricao.ToUpper();
        }

        /// <summary>
        /// Converte um valor em metros, como o texto aparece na planilha, para centímetros arredondados.
        /// </summary>
        private static Double? Converter_Metro_Centimetro(String sValor)
        {
            Double valor;
            // The comma becomes a dot so the invariant-culture parse accepts "1,80" and "1.80"
            // alike; empty or invalid text gives null.
            String texto = sValor.Replace(',', '.');
            if (!Double.TryParse(texto, NumberStyles.Any, CultureInfo.InvariantCulture, out valor))
                return null;

            // Metres to whole centimetres: "1,00" gives 100.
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

            // FormD separates accents into combining marks, which the loop drops before
            // recomposing.
            String normalizado  = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder sb    = new StringBuilder();

            foreach (Char caractere in normalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(caractere) != UnicodeCategory.NonSpacingMark)
                    sb.Append(caractere);
            }

            // Upper-cased, so "Preços" becomes "PRECOS"; null or empty input returns "".
            return sb.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        #endregion

        #region Classes (private)

        /// <summary>
        /// Header row, measures column and finish columns from left to right, as found by
        /// Pegar_Cabecalho.
        /// </summary>
        private class clsCabecalho
        {
            public    Int32                 Linha               { get; set; }
            public    Int32                 Coluna_Medidas      { get; set; }
            /// <summary>
            /// Created empty in the constructor and only filled through Add.
            /// </summary>
            public    List<clsAcabamento>   Acabamentos         { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        /// <summary>
        /// A finish column index with its displayed, not normalized, header label.
        /// </summary>
        private class clsAcabamento
        {
            public Int32  Coluna  { get; set; }
            public String Rotulo  { get; set; }
        }

        /// <summary>
        /// One parsed size in centimetres, with unparsed parts null and the trailing text kept in
        /// Observacao.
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

/*
 * Turns the supplier's factory price sheet into product rows for import. Processar finds the sheet
 * and wraps its used range in a grid with relative coordinates. It then walks the rows once,
 * switching section whenever column A holds a section title. Aparador rows are priced against the
 * most recent size header or headers, and each armário bar row becomes one product. Buffet rows
 * are only collected as blank-separated blocks during the walk and are converted after it. Shared
 * helpers parse sizes into centimetres, build comma-joined descriptions and fill each output row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using DevExpress.Spreadsheet;
using System.Text.RegularExpressions;


namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_061
{
    // Converte os aparadores, buffets e armários bar da planilha "PreçosFabrica" em linhas
    // de produto. Uma mesma linha da planilha pode produzir vários produtos: uma medida
    // com larguras alternativas ("0,70 OU 0,80 X 0,43") gera um produto por largura, e
    // cada preço da linha gera os seus produtos.
    public class clsEsquema_C000966_061 : IEsquema
    {
        // Por ser um código único baseado no código do fornecedor, o código do esquema de
        // conversão pode ser definido em tempo de projeto/compilação
        public const string cntCodigo = "000966_061";

        /// <summary>
        /// Pegar_Planilha looks for this name first (trimmed, ignoring case) and falls back to any
        /// sheet whose accent-free name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        /// <summary>
        /// Serves both as the section state in Processar and as the product type written for
        /// aparadores.
        /// </summary>
        private const string cntTipo_Aparador = "APARADOR";
        private const string cntTipo_Buffet = "BUFFET";
        /// <summary>
        /// Product type written for armários bar; the section state for them uses the literal
        /// "ARMARIO" instead.
        /// </summary>
        private const string cntTipo_Bar = "BAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Column indexes are relative to the used range (clsGrade adds its left column), so they
        /// match sheet columns A, C, D and E only when the used range starts at column A.
        /// </summary>
        private const int cntColuna_A = 0;
        private const int cntColuna_C = 2;
        private const int cntColuna_D = 3;
        private const int cntColuna_E = 4;
        /// <summary>
        /// Longest column A text that Processar_Aparador still adds to the description; longer text
        /// is treated as a note and ignored.
        /// </summary>
        private const int cntTamanho_Maximo_Material = 80;
        private const string cntNumero = @"\d+,\d+";

        // Definição de uma medida: larguras alternativas, profundidade e altura opcional separadas por X
        private static readonly Regex myRegex_Medida = new Regex(
            @"(?<larguras>\d+,\d+(?:\s*OU\s*\d+,\d+)*)\s*X\s*(?<profundidade>\d+,\d+)(?:\s*X\s*(?<altura>\d+(?:,\d+)?))?(?:\s*M\b)?");

        // Cabeçalho da tabela de medidas: "0,60 x 0,43"
        private static readonly Regex myRegex_Cabecalho = new Regex(
            @"^\d+,\d+\s*x\s*\d+,\d+$");

        // Dimensões por extenso: largura, profundidade e altura em metros
        private static readonly Regex myRegex_Extenso = new Regex(
            @"(?<largura>\d+,\d+)\s*M\s*LARGURA\s*(?<profundidade>\d+,\d+)\s*M\s*PROFUNDIDADE\s*(?<altura>\d+,\d+)\s*M\s*ALTURA");

        // O nome do produto é o prefixo em maiúsculas seguido pelo material
        private static readonly Regex myRegex_Nome = new Regex(
            @"^(?<nome>[A-ZÀ-Ú]{2,}(?:\s+[A-ZÀ-Ú]{2,})*)(?=\s|$)");

        // A barra separa as partes da descrição; a barra em "C/PÉS" ou "S/PÉS" faz parte
        // do material e não separa nada
        private static readonly Regex myRegex_Separador = new Regex(
            @"(?<!\b[CcSs])/");

        #region "Grade"
        // Acesso por coordenadas relativas, já que o intervalo usado não começa em A1
        private class clsGrade
        {
            /// <summary>
            /// Every read goes through the worksheet's Cells with the offsets below added, so
            /// callers never see absolute coordinates.
            /// </summary>
            private readonly Worksheet myPlanilha;
            /// <summary>
            /// Top-left cell of the used range; relative row 0 and column 0 map to it.
            /// </summary>
            private readonly int myLinha_Inicial, myColuna_Inicial;

            /// <summary>
            /// Sizes are inclusive counts, e.g. a range from row index 3 to 10 gives Linhas = 8.
            /// </summary>
            public clsGrade(Worksheet objPlanilha, CellRange objIntervalo)
            {
                myPlanilha = objPlanilha;
                myLinha_Inicial = objIntervalo.TopRowIndex;
                myColuna_Inicial = objIntervalo.LeftColumnIndex;
                Linhas = objIntervalo.BottomRowIndex - objIntervalo.TopRowIndex + 1;
                Colunas = objIntervalo.RightColumnIndex - objIntervalo.LeftColumnIndex + 1;
            }

            public int Linhas { get; private set; }
            public int Colunas { get; private set; }

            /// <summary>
            /// Returns "" outside the grid and for empty or non-text cells, so a numeric price
            /// never reads as text; runs of whitespace, including line breaks inside a cell,
            /// collapse to one space.
            /// </summary>
            public string Texto(int iLinha, int iColuna)
            {
                if (iLinha >= Linhas || iColuna >= Colunas) return string.Empty;

                Cell objCelula = myPlanilha.Cells[myLinha_Inicial + iLinha, myColuna_Inicial + iColuna];
                if (objCelula.Value.IsEmpty || !objCelula.Value.IsText) return string.Empty;

                return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
            }

            /// <summary>
            /// Returns null outside the grid or when the cell does not hold a numeric value, so
            /// prices typed as text are not seen as prices.
            /// </summary>
            public double? Numero(int iLinha, int iColuna)
            {
                if (iLinha >= Linhas || iColuna >= Colunas) return null;

                Cell objCelula = myPlanilha.Cells[myLinha_Inicial + iLinha, myColuna_Inicial + iColuna];
                return objCelula.Value.IsNumeric ? (double?) objCelula.Value.NumericValue : null;
            }

            // Primeiro número à direita da coluna informada
            public double? Numero_Direita(int iLinha, int iColuna)
            {
                for (int iPesquisa = iColuna + 1; iPesquisa < Colunas; iPesquisa++)
                {
                    double? nValor = Numero(iLinha, iPesquisa);
                    if (nValor != null) return nValor;
                }

                return null;
            }

            /// <summary>
            /// A row counts as blank only when every cell in the grid width is empty or displays
            /// only whitespace; numeric cells make it non-blank. Buffet blocks are split on such
            /// rows.
            /// </summary>
            public bool Vazia(int iLinha)
            {
                for (int iColuna = 0; iColuna < Colunas; iColuna++)
                {
                    Cell objCelula = myPlanilha.Cells[myLinha_Inicial + iLinha, myColuna_Inicial + iColuna];
                    if (!objCelula.Value.IsEmpty && objCelula.DisplayText.Trim().Length > 0) return false;
                }

                return true;
            }
        }
        #endregion

        #region "Entidades"
        // Dimensões de um produto
        private class clsItem
        {
            /// <summary>
            /// Sizes are in centimetres as returned by Converter_Centimetro; any of them may be
            /// null when a value did not parse or, for Altura, was absent.
            /// </summary>
            public clsItem(double? nLargura, double? nProfundidade, double? nAltura)
            {
                Largura = nLargura;
                Profundidade = nProfundidade;
                Altura = nAltura;
            }

            public double? Largura { get; private set; }
            public double? Profundidade { get; private set; }
            public double? Altura { get; private set; }
        }

        // Uma medida pode ter mais de uma largura: "0,70 OU 0,80 X 0,43"
        private class clsMedida
        {
            /// <summary>
            /// Itens holds one entry per alternative width, in the order the widths appear in the
            /// text.
            /// </summary>
            public clsMedida()
            {
                Itens = new List<clsItem>();
            }

            public List<clsItem> Itens { get; private set; }
            public string Antes { get; set; } // texto sem medida que vem antes da primeira
            public string Depois { get; set; } // texto sem medida que vem depois da última
        }

        // Um buffet vem em um bloco de linhas preenchidas: nome (a linha com letras maiúsculas),
        // quantidade de portas, materiais e os produtos com seus preços
        private class clsBloco
        {
            /// <summary>
            /// Filled by Processar_Buffets: the name comes from all-uppercase text, Qualificadores
            /// from "N PORTAS" texts, Materiais from any other text in columns A and C, and
            /// Produtos from column D cells that have a number to their right.
            /// </summary>
            public clsBloco()
            {
                Materiais = new List<string>();
                Qualificadores = new List<string>();
                Produtos = new List<clsProduto>();
            }

            public string Nome { get; set; }
            public List<string> Materiais { get; private set; }
            public List<string> Qualificadores { get; private set; }
            public List<clsProduto> Produtos { get; private set; }
        }

        // Uma célula de produto da tabela de um buffet, com o preço da mesma linha
        private class clsProduto
        {
            /// <summary>
            /// Linha is the relative row index, used only to report errors as Linha + 1.
            /// </summary>
            public clsProduto(int iLinha, string sTexto, double nPreco)
            {
                Linha = iLinha;
                Texto = sTexto;
                Preco = nPreco;
            }

            public int Linha { get; private set; }
            public string Texto { get; private set; }
            public double Preco { get; private set; }
        }
        #endregion

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Processes every row in a single pass. Aparador and armário rows add their output rows
        /// immediately. Buffet blocks are only recorded and are converted after the loop, so their
        /// rows always come after the others in the result.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            clsGrade objGrade = new clsGrade(objPlanilha, objPlanilha.GetUsedRange());

            // Stays null until the first section title; rows before it are ignored.
            string sTipo_Atual = null;
            // Passed by ref to Processar_Aparador, so a row without an uppercase name prefix
            // reuses the last name seen in the section.
            string sNome_Componente = null;
            Dictionary<int, string> dicCabecalho_1 = null; // medidas da faixa de preços atual
            Dictionary<int, string> dicCabecalho_2 = null; // segunda faixa, quando ocupa o mesmo bloco
            // Starts at -2 so it can never equal iLinha - 1, even for row 0.
            int iLinha_Cabecalho = -2;

            // Each entry is {first row, last row} of one buffet block, both relative and
            // inclusive.
            List<int[]> listBlocos_Buffet = new List<int[]>();

            for (int iLinha = 0; iLinha < objGrade.Linhas; iLinha++)
            {
                // Normalizar strips accents and uppercases, so "Armários Bar" matches "ARMARIOS
                // BAR".
                string sTitulo = Normalizar(objGrade.Texto(iLinha, cntColuna_A));

                // Only these two titles are matched by prefix. Their title rows are not skipped
                // and still run through the section's handler; only the exact "BUFFETS" row is
                // skipped by the continue.
                if (sTitulo.StartsWith("APARADORES"))
                {
                    sTipo_Atual = cntTipo_Aparador;
                }
                else if (sTitulo.StartsWith("ARMARIOS BAR"))
                {
                    sTipo_Atual = "ARMARIO";
                }
                else if (sTitulo == "BUFFETS")
                {
                    sTipo_Atual = cntTipo_Buffet;
                    continue;
                }

                if (sTipo_Atual == cntTipo_Buffet)
                {
                    // A non-blank row opens a block that runs until the next blank row. Moving
                    // iLinha to the block's end lets the loop's increment resume after it. A
                    // section title inside such an unbroken run is consumed by the block and does
                    // not change the section.
                    if (!objGrade.Vazia(iLinha))
                    {
                        int iFim_Bloco = iLinha;
                        while (iFim_Bloco + 1 < objGrade.Linhas && !objGrade.Vazia(iFim_Bloco + 1)) iFim_Bloco++;
                        listBlocos_Buffet.Add(new[] { iLinha, iFim_Bloco });
                        iLinha = iFim_Bloco;
                    }

                    continue;
                }

                if (sTipo_Atual == cntTipo_Aparador)
                {
                    // Header rows are recognised first and hold no prices; every other row goes to
                    // Processar_Aparador, which ignores rows without column D text or prices.
                    Dictionary<int, string> dicCabecalho = Pegar_Cabecalho(objGrade, iLinha);

                    if (dicCabecalho != null)
                    {
                        // Dois cabeçalhos em linhas seguidas são duas faixas de medidas do mesmo bloco
                        if (dicCabecalho_1 == null || iLinha_Cabecalho != iLinha - 1)
                        {
                            dicCabecalho_1 = dicCabecalho;
                            dicCabecalho_2 = null;
                            iLinha_Cabecalho = iLinha;
                        }
                        else
                        {
                            dicCabecalho_2 = dicCabecalho;
                        }
                    }
                    else
                    {
                        Processar_Aparador(objGrade, iLinha, ref sNome_Componente, dicCabecalho_1, dicCabecalho_2, objContexto, listLinhas);
                    }
                }
                else if (sTipo_Atual == "ARMARIO")
                {
                    Processar_Armario(objGrade, iLinha, objContexto, listLinhas);
                }
            }

            // Runs after the scan so that blocks can borrow materials from their neighbours, which
            // needs all blocks to be known.
            Processar_Buffets(objGrade, listBlocos_Buffet, objContexto, listLinhas);

            // An empty result is treated as an unrecognised sheet rather than returned.
            if (listLinhas.Count == 0) throw new Exception("Nenhum aparador ou buffet com preço foi encontrado na planilha de origem.");

            return listLinhas;
        }

        #region "Processamento"
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The exact-name pass runs first, so the FABRICA fallback is used only when no
                // sheet has the exact name.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
            }

            // Sem o nome exato, vale a primeira aba cujo nome, sem acentos, contenha FABRICA
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // E.g. a sheet named "Tabela Fábrica" matches here after accents are stripped and
                // the name is uppercased.
                if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
            }

            throw new Exception(string.Format("A planilha \"{0}\" não foi encontrada no arquivo de origem.", cntPlanilha_Origem));
        }

        /// <summary>
        /// A header row needs an empty column D (a number there still reads as empty) and at least
        /// two cells from column E matching "n,n x n,n". The regex is case-sensitive, so only a
        /// lowercase x qualifies. Keys are the grid column indexes, so later prices in the same
        /// column pair with these sizes.
        /// </summary>
        private static Dictionary<int, string> Pegar_Cabecalho(clsGrade objGrade, int iLinha)
        {
            if (objGrade.Texto(iLinha, cntColuna_D).Length > 0) return null;

            Dictionary<int, string> dicCabecalho = new Dictionary<int, string>();

            // Cada coluna a partir da E pode trazer uma medida do cabeçalho
            for (int iColuna = cntColuna_E; iColuna < objGrade.Colunas; iColuna++)
            {
                string sTexto = objGrade.Texto(iLinha, iColuna);
                if (myRegex_Cabecalho.IsMatch(sTexto)) dicCabecalho[iColuna] = sTexto;
            }

            return dicCabecalho.Count >= 2 ? dicCabecalho : null;
        }

        /// <summary>
        /// Produces aparador rows from one data row. Sizes come from the first of three sources
        /// that applies: a size inside the column D text, size texts in columns E onward of this
        /// row and the following rows, or the current header ranges matched by the price's column.
        /// </summary>
        private static void Processar_Aparador(clsGrade objGrade, int iLinha, ref string sNome, Dictionary<int, string> dicCabecalho_1, Dictionary<int, string> dicCabecalho_2, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            string sTexto_Material = objGrade.Texto(iLinha, cntColuna_D);
            if (sTexto_Material.Length == 0) return;

            // A sorted dictionary keeps the prices in column order, so enumeration and "first
            // price" mean leftmost.
            SortedDictionary<int, double> dicPrecos = new SortedDictionary<int, double>();
            for (int iColuna = cntColuna_E; iColuna < objGrade.Colunas; iColuna++)
            {
                double? nPreco = objGrade.Numero(iLinha, iColuna);
                if (nPreco != null) dicPrecos[iColuna] = (double) nPreco;
            }

            if (dicPrecos.Count == 0) return;

            string sMaterial = sTexto_Material;
            // The name is the leading run of uppercase words of at least two letters. For example,
            // "LUNA Laca fosca 1,20 X 0,40" gives the name "LUNA" and the material " Laca fosca
            // 1,20 X 0,40". Without such a prefix the whole text is material and the previous name
            // is kept.
            Match objMatch_Nome = myRegex_Nome.Match(sTexto_Material);
            if (objMatch_Nome.Success)
            {
                sNome = objMatch_Nome.Groups["nome"].Value;
                sMaterial = sTexto_Material.Substring(objMatch_Nome.Length);
            }

            // Only the first priced aparador row can hit this, since afterwards sNome keeps the
            // last name.
            if (sNome == null) throw new Exception(string.Format("O aparador da linha {0} da origem não tem nome.", iLinha + 1));

            // Pegar_Medida returns null when the material holds no size, which selects the
            // fallback searches below.
            clsMedida objMedida_Inline = Pegar_Medida(sMaterial);

            // A descrição vem do texto do material fora da medida
            List<string> listPartes_Descricao = new List<string>();
            if (objMedida_Inline != null)
            {
                listPartes_Descricao.AddRange(Separar_Partes(objMedida_Inline.Antes));
                listPartes_Descricao.AddRange(Separar_Partes(objMedida_Inline.Depois));
            }
            else
            {
                listPartes_Descricao.AddRange(Separar_Partes(sMaterial));
            }

            string sTexto_Nome = objGrade.Texto(iLinha, cntColuna_A);
            string sTexto_Nome_Normalizado = Normalizar(sTexto_Nome);
            // Column A text joins the description only when it looks like a short label:
            // non-empty, up to 80 characters, no colon and not starting with PRODUTOS or CONSULTE
            // after accent removal.
            if (sTexto_Nome.Length > 0 && sTexto_Nome.Length <= cntTamanho_Maximo_Material &&
                !sTexto_Nome.Contains(":") && !sTexto_Nome_Normalizado.StartsWith("PRODUTOS") && !sTexto_Nome_Normalizado.StartsWith("CONSULTE"))
            {
                listPartes_Descricao.AddRange(Separar_Partes(sTexto_Nome));
            }

            // Juntar removes repeated parts, so the same word in column A and in the material
            // appears once.
            string sDescricao = Juntar(listPartes_Descricao);

            // Every price is combined with every width. "0,70 OU 0,80 X 0,43" with two prices
            // gives four rows, grouped by price.
            if (objMedida_Inline != null)
            {
                foreach (double nPreco in dicPrecos.Values)
                {
                    foreach (clsItem objItem in objMedida_Inline.Itens)
                    {
                        listLinhas.Add(Montar_Linha(objContexto, cntTipo_Aparador, sNome, sDescricao, objItem, nPreco));
                    }
                }

                return;
            }

            // Sem medida no material, as medidas podem vir nas colunas à direita desta linha e das seguintes
            List<clsItem> listItens = new List<clsItem>();
            // Starting at this row, size texts are collected until a later row has column D text
            // or a row contributes no size. Numeric price cells read as "" here, so they never
            // count as sizes.
            for (int iLinha_Pesquisa = iLinha; iLinha_Pesquisa < objGrade.Linhas; iLinha_Pesquisa++)
            {
                if (iLinha_Pesquisa > iLinha && objGrade.Texto(iLinha_Pesquisa, cntColuna_D).Length > 0) break;

                bool bTemItem = false;
                for (int iColuna = cntColuna_E; iColuna < objGrade.Colunas; iColuna++)
                {
                    clsMedida objMedida_Extenso = Pegar_Medida(objGrade.Texto(iLinha_Pesquisa, iColuna));
                    if (objMedida_Extenso != null)
                    {
                        listItens.AddRange(objMedida_Extenso.Itens);
                        bTemItem = true;
                    }
                }

                if (!bTemItem) break;
            }

            if (listItens.Count > 0)
            {
                // Vale o primeiro preço da linha para todas as medidas
                double nPreco_Unico = 0;
                foreach (double nPreco_Pesquisa in dicPrecos.Values)
                {
                    nPreco_Unico = nPreco_Pesquisa;
                    break;
                }

                foreach (clsItem objItem in listItens)
                {
                    listLinhas.Add(Montar_Linha(objContexto, cntTipo_Aparador, sNome, sDescricao, objItem, nPreco_Unico));
                }

                return;
            }

            // Header sizes are needed only in this last fallback, so a row with its own sizes may
            // come before any header.
            if (dicCabecalho_1 == null) throw new Exception(string.Format("O aparador da linha {0} da origem vem antes do cabeçalho de medidas.", iLinha + 1));

            foreach (KeyValuePair<int, double> objPreco in dicPrecos)
            {
                // Both header ranges can have a size in the price's column, giving two rows for
                // one price. Only the first width is used. For example, "0,60 x 0,43" is
                // uppercased by Pegar_Medida and yields width 60, depth 43 and a null height.
                foreach (Dictionary<int, string> dicCabecalho in new[] { dicCabecalho_1, dicCabecalho_2 })
                {
                    if (dicCabecalho == null || !dicCabecalho.ContainsKey(objPreco.Key)) continue;

                    clsItem objItem = Pegar_Medida(dicCabecalho[objPreco.Key]).Itens[0];
                    listLinhas.Add(Montar_Linha(objContexto, cntTipo_Aparador, sNome, sDescricao, objItem, objPreco.Value));
                }
            }
        }

        /// <summary>
        /// Builds one armário bar row: the name and description come from column D, the size from
        /// the spelled-out text in column E, and the cost from the first number right of column E.
        /// Rows without column D text or a cost are skipped. A missing name or unrecognised size
        /// throws.
        /// </summary>
        private static void Processar_Armario(clsGrade objGrade, int iLinha, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            string sNome_Completo = objGrade.Texto(iLinha, cntColuna_D);
            double? nCusto = objGrade.Numero_Direita(iLinha, cntColuna_E);
            if (sNome_Completo.Length == 0 || nCusto == null) return;

            Match objMatch_Nome = myRegex_Nome.Match(sNome_Completo);
            if (!objMatch_Nome.Success) throw new Exception(string.Format("O armário bar da linha {0} da origem não tem nome.", iLinha + 1));

            Match objMatch_Extenso = myRegex_Extenso.Match(Normalizar(objGrade.Texto(iLinha, cntColuna_E)));
            if (!objMatch_Extenso.Success) throw new Exception(string.Format("A medida do armário bar da linha {0} da origem não foi reconhecida.", iLinha + 1));

            // E.g. "1,20 m largura 0,45 m profundidade 1,80 m altura", normalised to uppercase,
            // gives 120, 45 and 180 cm.
            clsItem objItem = new clsItem(Converter_Centimetro(objMatch_Extenso.Groups["largura"].Value), Converter_Centimetro(objMatch_Extenso.Groups["profundidade"].Value), Converter_Centimetro(objMatch_Extenso.Groups["altura"].Value));

            // A descrição é o restante do nome, sem o "ARMÁRIO BAR"
            string sDescricao = Regex.Replace(sNome_Completo.Substring(objMatch_Nome.Length), @"^\s*arm[áa]rios?\s+bar\b", "", RegexOptions.IgnoreCase);
            string sDescricao2 = Juntar(Separar_Partes(sDescricao));

            listLinhas.Add(Montar_Linha(objContexto, cntTipo_Bar, objMatch_Nome.Groups["nome"].Value, sDescricao2, objItem, (double) nCusto));
        }

        /// <summary>
        /// Works in three phases: it classifies each block's cells, shares materials between
        /// neighbouring blocks, and then emits one row per width of each product size.
        /// </summary>
        private static void Processar_Buffets(clsGrade objGrade, List<int[]> listBlocos, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            List<clsBloco> listBlocos_Buffet = new List<clsBloco>();

            foreach (int[] aLimites in listBlocos)
            {
                clsBloco objBloco = new clsBloco();

                for (int iLinha = aLimites[0]; iLinha <= aLimites[1]; iLinha++)
                {
                    // Columns A and C carry the block's labels. The last all-uppercase text wins
                    // as the name unless it contains ACO or INOX, which then counts as a material.
                    // "N PORTAS" texts become uppercase qualifiers.
                    foreach (int iColuna in new[] { cntColuna_A, cntColuna_C })
                    {
                        string sTexto = objGrade.Texto(iLinha, iColuna);
                        if (sTexto.Length == 0) continue;

                        string sComparar = Normalizar(sTexto);

                        // Legendas de foto são ignoradas
                        if (sComparar.StartsWith("FOTO")) continue;

                        if (Regex.IsMatch(sTexto, @"^[A-ZÀ-Ú]{2,}(?:\s+[A-ZÀ-Ú]{2,})*$") && !Regex.IsMatch(sComparar, "ACO|INOX"))
                        {
                            objBloco.Nome = sTexto;
                        }
                        else if (Regex.IsMatch(sComparar, @"^\d+\s+PORTAS$"))
                        {
                            objBloco.Qualificadores.Add(sTexto.ToUpper());
                        }
                        else
                        {
                            objBloco.Materiais.Add(sTexto);
                        }
                    }

                    string sTexto_Produto = objGrade.Texto(iLinha, cntColuna_D);
                    // A column D text counts as a product only when a number follows it somewhere
                    // to its right; the price is the first such number.
                    double? nPreco_Produto = sTexto_Produto.Length > 0 ? objGrade.Numero_Direita(iLinha, cntColuna_D) : null;
                    if (nPreco_Produto != null) objBloco.Produtos.Add(new clsProduto(iLinha, sTexto_Produto, (double) nPreco_Produto));
                }

                listBlocos_Buffet.Add(objBloco);
            }

            // Os materiais de um bloco sem produtos passam para o bloco anterior, quando este não tem materiais
            for (int iBloco = 1; iBloco < listBlocos_Buffet.Count; iBloco++)
            {
                if (listBlocos_Buffet[iBloco].Produtos.Count == 0 && listBlocos_Buffet[iBloco].Materiais.Count > 0 && listBlocos_Buffet[iBloco - 1].Materiais.Count == 0)
                {
                    listBlocos_Buffet[iBloco - 1].Materiais.AddRange(listBlocos_Buffet[iBloco].Materiais);
                }
            }

            // Um bloco com produtos e sem materiais usa os materiais do bloco vizinho de mesmo nome
            for (int iBloco = 0; iBloco < listBlocos_Buffet.Count; iBloco++)
            {
                if (listBlocos_Buffet[iBloco].Materiais.Count > 0 || listBlocos_Buffet[iBloco].Produtos.Count == 0) continue;

                foreach (int iBloco_Anterior in new[] { iBloco - 1, iBloco + 1 })
                {
                    if (iBloco_Anterior >= 0 && iBloco_Anterior < listBlocos_Buffet.Count &&
                        listBlocos_Buffet[iBloco_Anterior].Nome == listBlocos_Buffet[iBloco].Nome &&
                        listBlocos_Buffet[iBloco_Anterior].Materiais.Count > 0)
                    {
                        listBlocos_Buffet[iBloco].Materiais.AddRange(listBlocos_Buffet[iBloco_Anterior].Materiais);
                        break;
                    }
                }
            }

            foreach (clsBloco objBloco in listBlocos_Buffet)
            {
                foreach (clsProduto objProduto in objBloco.Produtos)
                {
                    // Checked per product, so a nameless block without products causes no error.
                    if (objBloco.Nome == null) throw new Exception(string.Format("O buffet da linha {0} da origem não tem nome no bloco.", objProduto.Linha + 1));

                    clsMedida objMedida = Pegar_Medida(objProduto.Texto);
                    if (objMedida == null) throw new Exception(string.Format("A medida \"{0}\" (linha {1} da origem) não foi reconhecida.", objProduto.Texto, objProduto.Linha + 1));

                    // The description order is qualifiers, the text before the size, the text
                    // after it, then the materials, deduplicated by Juntar.
                    List<string> listPartes_Descricao = new List<string>(objBloco.Qualificadores);
                    listPartes_Descricao.AddRange(Separar_Partes(objMedida.Antes));
                    listPartes_Descricao.AddRange(Separar_Partes(objMedida.Depois));
                    foreach (string sMaterial in objBloco.Materiais) listPartes_Descricao.AddRange(Separar_Partes(sMaterial));
                    string sDescricao = Juntar(listPartes_Descricao);

                    foreach (clsItem objItem in objMedida.Itens)
                    {
                        listLinhas.Add(Montar_Linha(objContexto, cntTipo_Buffet, objBloco.Nome, sDescricao, objItem, objProduto.Preco));
                    }
                }
            }
        }

        // Medidas na grafia "0,70 OU 0,80 X 0,43 X 0,45", com larguras alternativas
        private static clsMedida Pegar_Medida(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return null;

            string sTexto_Normalizado = Normalizar(sTexto);
            MatchCollection colecaoMatch = myRegex_Medida.Matches(sTexto_Normalizado);
            if (colecaoMatch.Count == 0) return null;

            clsMedida objMedida = new clsMedida();

            foreach (Match objMatch in colecaoMatch)
            {
                double? nProfundidade = Converter_Centimetro(objMatch.Groups["profundidade"].Value);
                // Height is optional in the pattern, so a two-part size such as "0,70 X 0,43"
                // gives a null Altura.
                double? nAltura = objMatch.Groups["altura"].Success ? Converter_Centimetro(objMatch.Groups["altura"].Value) : null;

                // Each alternative width becomes its own item sharing the same depth and height;
                // "0,70 OU 0,80" gives 70 and 80.
                foreach (string sLargura in Regex.Split(objMatch.Groups["larguras"].Value, @"\s*OU\s*"))
                {
                    objMedida.Itens.Add(new clsItem(Converter_Centimetro(sLargura), nProfundidade, nAltura));
                }
            }

            // Texto antes da primeira medida e depois da última
            string sOriginal_Maiusculo = sTexto.ToUpper();
            Match objMatch_Primeiro = colecaoMatch[0], objMatch_Ultimo = colecaoMatch[colecaoMatch.Count - 1];
            objMedida.Antes = sOriginal_Maiusculo.Substring(0, objMatch_Primeiro.Index).Trim(' ', '-', '/');
            objMedida.Depois = sOriginal_Maiusculo.Substring(objMatch_Ultimo.Index + objMatch_Ultimo.Length).Trim(' ', '-', '/');

            return objMedida;
        }

        /// <summary>
        /// Splits on slashes except one right after a lone C or S at a word start. "MDF/laca
        /// C/pés." gives "MDF" and "LACA C/PÉS". Each part has its spaces collapsed, is trimmed of
        /// spaces, dots, commas and dashes, and is uppercased; empty parts are dropped.
        /// </summary>
        private static List<string> Separar_Partes(string sTexto)
        {
            List<string> listPartes = new List<string>();
            if (string.IsNullOrEmpty(sTexto)) return listPartes;

            foreach (string sParte in myRegex_Separador.Split(sTexto))
            {
                string sParte_Limpo = Regex.Replace(sParte, @"\s+", " ").Trim(' ', '.', ',', '-').ToUpper();
                if (sParte_Limpo.Length > 0) listPartes.Add(sParte_Limpo);
            }

            return listPartes;
        }

        /// <summary>
        /// Keeps the first occurrence of each exact string in its original order and joins with ",
        /// "; an empty list gives "".
        /// </summary>
        private static string Juntar(List<string> listPartes)
        {
            List<string> listPartes_Unicos = new List<string>();
            foreach (string sParte in listPartes)
            {
                if (!listPartes_Unicos.Contains(sParte)) listPartes_Unicos.Add(sParte);
            }

            return string.Join(", ", listPartes_Unicos);
        }

        /// <summary>
        /// The uppercased name fills both the product name and the supplier reference. Supplier
        /// code and name come from the context, and product line and unit are fixed.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sTipo, string sNome, string sDescricao, clsItem objItem, double nCusto)
        {
            clsLinha_Destino objLinha_Destino = new clsLinha_Destino();

            objLinha_Destino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha_Destino.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha_Destino.Tipo_Produto = sTipo;
            objLinha_Destino.Nome_Produto = sNome.ToUpper();
            objLinha_Destino.Referencia_Fornecedor = sNome.ToUpper();
            objLinha_Destino.Descricao_Acabamento = sDescricao;
            objLinha_Destino.Largura = objItem.Largura;
            objLinha_Destino.Profundidade = objItem.Profundidade;
            objLinha_Destino.Altura = objItem.Altura;
            objLinha_Destino.Linha_Produto = cntLinha_Produto;
            objLinha_Destino.Unidade = cntUnidade;
            objLinha_Destino.Custo = nCusto;

            return objLinha_Destino;
        }

        // Valores sem vírgula e maiores que 3 já estão em centímetros; os demais estão em
        // metros e são convertidos para centímetros
        private static double? Converter_Centimetro(string sValor)
        {
            double nValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor)) return null;

            if (!sValor.Contains(",") && nValor > 3) return nValor;

            // Math.Round without arguments rounds to the nearest whole centimetre, sending exact
            // halves to the even neighbour.
            return Math.Round(nValor * 100);
        }

        /// <summary>
        /// Each character is decomposed to form D and only its first character is kept, dropping
        /// combining accents ("Á" becomes "A", "Ç" becomes "C"). Output length stays equal to input
        /// length before the final ToUpper. Null or empty input gives "".
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            StringBuilder objTexto = new StringBuilder();
            foreach (char cLetra in sTexto)
            {
                string sLetra_Normalizada = cLetra.ToString().Normalize(System.Text.NormalizationForm.FormD);
                objTexto.Append(sLetra_Normalizada.Length > 0 ? sLetra_Normalizada[0] : cLetra);
            }

            return objTexto.ToString().ToUpper();
        }
        #endregion
    }
}

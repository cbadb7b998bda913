/*
 * Converts one DevExpress workbook sheet of bed and headboard prices into clsLinha_Destino import
 * rows. Ler_Tabela reads the sheet once, from top to bottom, and fills one clsTabela with the
 * product name, mattress-size columns, lettered variants with per-column prices, direct central
 * and lateral measures, per-m² prices, an electrical-box price and a version count. Row order
 * matters: variant prices and measure cells are assigned to mattress headers by column, so they
 * are only kept when the mattress header row has already been read. The Montar_* methods then turn
 * that table into beds, m² headboards, direct headboards and one accessory. Multiplicar_Versoes
 * copies the finished list once per version.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966
{
    /// <summary>
    /// Holds no per-call state: each Ler call builds its own clsTabela, and the only shared members
    /// are the read-only regexes, dictionaries and constants.
    /// </summary>
    public static class clsPainel_Especial_Leitor
    {
        /// <summary>
        /// Accumulates everything Ler_Tabela reads. A null Nome is also the "title not found yet"
        /// flag, and Ler rejects the sheet when it stays null.
        /// </summary>
        private class clsTabela
        {
            public clsTabela()
            {
                Colchoes = new List<clsColchao>();
                Variantes = new List<clsVariante>();
                Medidas_Diretas = new List<clsMedida_Direta>();
                // A value of 1 means a single version and also keeps the MODELO search running in
                // Ler_Tabela; Multiplicar_Versoes returns the lines untouched for 1 or less.
                Versoes = 1;
            }

            public string Nome { get; set; }
            public List<clsColchao> Colchoes { get; private set; }
            public List<clsVariante> Variantes { get; private set; }
            public List<clsMedida_Direta> Medidas_Diretas { get; private set; }
            public double? Metro_Quadrado { get; set; }
            public double? Caixa_Eletrica { get; set; }
            public int Versoes { get; set; }
        } //fim classe clsTabela

        /// <summary>
        /// One mattress-size header. Coluna is the sheet column index of the header cell, and later
        /// price and measure cells attach to the nearest header at or left of them. All sizes are
        /// in centimetres; Central, Total, Altura and Laterais are filled later by Ler_Medidas.
        /// </summary>
        private class clsColchao
        {
            public clsColchao(int iColuna, double? nLargura, double? nComprimento)
            {
                Coluna = iColuna;
                Largura = nLargura;
                Comprimento = nComprimento;
                Laterais = new List<double?>();
            }

            public int Coluna { get; private set; }
            public double? Largura { get; private set; }
            public double? Comprimento { get; private set; }
            public double? Central { get; set; }
            public double? Total { get; set; }
            public double? Altura { get; set; }
            /// <summary>
            /// Lateral widths in cm. Ler_Medidas clears the list before refilling it, so the last
            /// matching list cell for this mattress wins.
            /// </summary>
            public List<double?> Laterais { get; private set; }
        } //fim classe clsColchao

        /// <summary>
        /// A lettered price row. Precos is keyed by the mattress header column, not by the cell's
        /// own column, so two numbers under the same mattress span overwrite each other and the
        /// rightmost one wins.
        /// </summary>
        private class clsVariante
        {
            public clsVariante(string sLetra, string sTexto)
            {
                Letra = sLetra;
                Texto = sTexto;
                Precos = new Dictionary<int, double>();
            }

            public string Letra { get; private set; }
            public string Texto { get; private set; }
            public Dictionary<int, double> Precos { get; private set; }
            public double? Preco_Metro { get; set; }
        } //fim classe clsVariante

        /// <summary>
        /// Modo holds the section label ("CENTRAL" or "LATERAIS") that was active when the row was
        /// read.
        /// </summary>
        private class clsMedida_Direta
        {
            public clsMedida_Direta(string sModo, double? nLargura, double? nAltura, string sQualificador, double nPreco)
            {
                Modo = sModo;
                Largura = nLargura;
                Altura = nAltura;
                Qualificador = sQualificador;
                Preco = nPreco;
            }

            public string Modo { get; private set; }
            public double? Largura { get; private set; }
            public double? Altura { get; private set; }
            public string Qualificador { get; private set; }
            public double Preco { get; private set; }
        } //fim classe clsMedida_Direta

        /// <summary>
        /// Numeric cells carry empty Texto and a Numero; text cells carry a null Numero.
        /// Juntar_Textos and Tem_Metro_Ao_Lado rely on numeric cells having Length-zero text.
        /// </summary>
        private class clsCelula
        {
            public clsCelula(int iColuna, string sTexto, double? nNumero)
            {
                Coluna = iColuna;
                Texto = sTexto;
                Numero = nNumero;
            }

            public int Coluna { get; private set; }
            public string Texto { get; private set; }
            public double? Numero { get; private set; }
        } //fim classe clsCelula

        /// <summary>
        /// Compared trimmed and case-insensitively; Pegar_Planilha falls back to any sheet whose
        /// normalized name contains FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Cama = "CAMA";
        private const string cntTipo_Cabeceira = "CABECEIRA";
        private const string cntTipo_Acessorio = "ACESSORIO";
        private const string cntLinha_Produto = "QUARTOS";
        private const string cntUnidade = "UN";
        private const string cntUnidade_Metro = "M²";
        private const string cntDescricao_Caixa = "CAIXA ELETRICA 4X2 OU 4X4";
        /// <summary>
        /// Bed height in cm used when no "= total X altura" measure was read for the mattress.
        /// </summary>
        private const double cntAltura_Padrao = 120;

        /// <summary>
        /// Run on Normalizar output (upper case, no accents), so the literal words need no accents.
        /// Example: CAMAS E PAINEIS ESPECIAIS "ALITA" gives nome ALITA; a name without quotes does
        /// not match.
        /// </summary>
        private static readonly Regex myRegex_Titulo = new Regex("^CAMAS\\s+(?:E\\s+PAINEIS\\s+)?ESPECIAIS\\s+[\"'](?<nome>[^\"']+)[\"']");
        /// <summary>
        /// Sizes are metres with either decimal separator. Example: COLCHAO 1,38 X 1,88 becomes
        /// Largura 138 and Comprimento 188 after Converter_Centimetro.
        /// </summary>
        private static readonly Regex myRegex_Colchao = new Regex("COLCHAO\\s+(?<largura>\\d+[.,]\\d+)\\s*X\\s*(?<comprimento>\\d+[.,]\\d+)");
        /// <summary>
        /// Ler_Tabela applies this to the raw trimmed text, so only the upper-case letters A to D
        /// followed by ")" start a variant row.
        /// </summary>
        private static readonly Regex myRegex_Variante = new Regex("^(?<letra>[A-D])\\)\\s*(?<texto>.+)$");
        private static readonly Regex myRegex_Central = new Regex("CENTRAL:\\s*(?<central>\\d+[.,]\\d+)");
        /// <summary>
        /// Example: "= 2,10 X 1,20" sets Total 210 and Altura 120 on the mattress above that cell.
        /// </summary>
        private static readonly Regex myRegex_Somada = new Regex("=\\s*(?<total>\\d+[.,]\\d+)\\s*X\\s*(?<altura>\\d+[.,]\\d+)");
        /// <summary>
        /// Needs at least two metre values joined by slashes. Example: "0,40 / 0,50" becomes
        /// Laterais 40 and 50.
        /// </summary>
        private static readonly Regex myRegex_Lista = new Regex("(?<lista>\\d+[.,]\\d+(?:\\s*/\\s*\\d+[.,]\\d+)+)");
        /// <summary>
        /// Must match the whole cell. Example: "1,50 X 1,20 M (LISA)" gives 150, 120 and qualifier
        /// LISA; the qualifier is optional.
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex("^(?<largura>\\d+[.,]\\d+)\\s*X\\s*(?<altura>\\d+[.,]\\d+)\\s*M?\\s*(?:\\((?<qualificador>[^)]*)\\))?$");
        /// <summary>
        /// Versoes is the count of single digits in the list, not the largest one. Example: MODELO
        /// 1/2/3 gives 3. The slash is required, so a match always gives at least 2.
        /// </summary>
        private static readonly Regex myRegex_Versoes = new Regex("MODELO\\s+(?<lista>\\d(?:\\s*/\\s*\\d)+)");

        /// <summary>
        /// Keys are upper-case, accent-free table names and must match clsTabela.Nome exactly. Any
        /// other name gets the generic m² description.
        /// </summary>
        private static readonly Dictionary<string, string> myDescricoes_Metro = new Dictionary<string, string>
        {
            { "ALITA", "ESTOFADO COM CABECEIRA PLANA" },
            { "ANTIGUA", "CABECEIRA CENTRAL / LATERAIS POR M²" },
            { "ARIEL", "ESTOFADO COM CABECEIRA BIPARTIDA" },
            { "ATHENAS", "PLACAS ALMOFADADAS AVULSAS" },
            { "DIX", "PLACAS ALMOFADADAS AVULSAS" },
            { "MINOS", "PLACAS ALMOFADADAS AVULSAS" },
            { "TEBAS", "PLACAS ALMOFADADAS AVULSAS" }
        };

        /// <summary>
        /// Maps a mattress width in cm to a central width in cm, used when no CENTRAL measure was
        /// read. Keys are exact doubles; they match because Converter_Centimetro rounds, so 1,38
        /// becomes exactly 138.
        /// </summary>
        private static readonly Dictionary<double, double> myCentral_Padrao = new Dictionary<double, double>
        {
            { 138, 150 },
            { 158, 170 },
            { 193, 205 }
        };

        /// <summary>
        /// Throws when no title is found or when no line could be built. The Montar_* calls fix the
        /// order of the output lines. Multiplicar_Versoes runs last, so every kind of line,
        /// including the electrical box, is copied per version.
        /// </summary>
        public static List<clsLinha_Destino> Ler(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // Rows and columns are only scanned inside the used range; column indexes stay
            // absolute sheet indexes, and mattress matching depends on that.
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsTabela objTabela = Ler_Tabela(objPlanilha, objIntervalo);

            if (objTabela.Nome == null)
            {
                throw new Exception("O título com o nome do produto (CAMAS E PAINÉIS ESPECIAIS \"NOME\") não foi encontrado na planilha de origem.");
            }

            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

            Montar_Camas(objTabela, objContexto, listLinhas);
            Montar_Cabeceiras_Metro(objTabela, objContexto, listLinhas);
            Montar_Medidas_Diretas(objTabela, objContexto, listLinhas);
            Montar_Caixa_Eletrica(objTabela, objContexto, listLinhas);

            if (listLinhas.Count == 0)
            {
                throw new Exception("Nenhuma cama ou cabeceira com preço foi encontrada na planilha de origem.");
            }

            return Multiplicar_Versoes(objTabela, listLinhas);
        } //fim metodo Ler

        #region Leitura

        /// <summary>
        /// Each row goes to the first branch that matches and then skips the rest, so branch order
        /// decides the meaning: a PRODUTO: row is never a variant, and a MEDIDAS row is never a
        /// direct measure. The title and MODELO searches run on every row before the branching and
        /// do not end it.
        /// </summary>
        private static clsTabela Ler_Tabela(Worksheet objPlanilha, CellRange objIntervalo)
        {
            clsTabela objTabela = new clsTabela();
            // Set by section header rows and never reset, so it stays active for the rest of the
            // sheet. Rows that do not fit the measure pattern fall through to Ler_Metro_Solto.
            string sBloco = null;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                List<clsCelula> listCelulas = Pegar_Linha(objPlanilha, objIntervalo, iLinha);
                if (listCelulas.Count == 0)
                {
                    continue;
                }

                // The first non-empty cell, not necessarily column A. When it is numeric its Texto
                // is empty, so none of the text-prefix branches can match.
                clsCelula objPrimeira = listCelulas[0];
                string sTextoNormalizado = Normalizar(objPrimeira.Texto);

                if (objTabela.Nome == null)
                {
                    foreach (clsCelula objCelula in listCelulas)
                    {
                        // Every cell is tested because the title may sit in any column; the first
                        // matching cell sets the name and later rows skip this search.
                        Match objMatchTitulo = myRegex_Titulo.Match(Normalizar(objCelula.Texto));
                        if (objMatchTitulo.Success)
                        {
                            objTabela.Nome = objMatchTitulo.Groups["nome"].Value.Trim().ToUpper();
                            break;
                        }
                    }
                }

                if (objTabela.Versoes == 1)
                {
                    foreach (clsCelula objCelula in listCelulas)
                    {
                        Match objMatchVersoes = myRegex_Versoes.Match(Normalizar(objCelula.Texto));
                        if (objMatchVersoes.Success)
                        {
                            // The loop does not break, so the last matching cell in the row wins.
                            // Once a match sets Versoes to 2 or more, later rows skip this search.
                            objTabela.Versoes = Regex.Matches(objMatchVersoes.Groups["lista"].Value, "\\d").Count;
                        }
                    }
                }

                if (sTextoNormalizado.StartsWith("PRODUTO:"))
                {
                    // Appends, so a second PRODUTO: row adds more mattress headers instead of
                    // replacing them.
                    Ler_Colchoes(objTabela, listCelulas);
                    continue;
                }

                if (sTextoNormalizado.Contains("MEDIDAS") || sTextoNormalizado.StartsWith("LAT."))
                {
                    Ler_Medidas(objTabela, listCelulas);
                    continue;
                }

                Match objMatchVariante = myRegex_Variante.Match(objPrimeira.Texto.Trim());
                if (objMatchVariante.Success)
                {
                    Ler_Variante(objTabela, listCelulas, objMatchVariante);
                    continue;
                }

                // A slash list counts as a measure row even without a MEDIDAS label, but only
                // after mattress headers exist, since Ler_Medidas drops cells that have no
                // mattress to attach to.
                if (objTabela.Colchoes.Count > 0 && Tem_Lista(listCelulas))
                {
                    Ler_Medidas(objTabela, listCelulas);
                    continue;
                }

                if (sTextoNormalizado.StartsWith("CAIXAS ELETRICAS"))
                {
                    // The first number in the row is the box price. The same row may also carry a
                    // per-m² price, so it goes on to Ler_Metro_Solto.
                    objTabela.Caixa_Eletrica = Pegar_Primeiro_Numero(listCelulas);
                    Ler_Metro_Solto(objTabela, listCelulas);
                    continue;
                }

                // Covers rows that start with a price and put the label text in a later cell.
                if (objPrimeira.Numero != null)
                {
                    string sTextoLinha = Normalizar(Juntar_Textos(listCelulas));
                    if (sTextoLinha.Contains("METRO QUADRADO"))
                    {
                        // Set unconditionally here, unlike Ler_Metro_Solto, so this row overrides
                        // any earlier m² price.
                        objTabela.Metro_Quadrado = objPrimeira.Numero;
                        continue;
                    }
                    if (sTextoLinha.Contains("CAIXA ELETRICA"))
                    {
                        objTabela.Caixa_Eletrica = objPrimeira.Numero;
                        continue;
                    }
                }

                if (sTextoNormalizado.StartsWith("PAINEL CENTRAL") || sTextoNormalizado.StartsWith("CABECEIRA CENTRAL"))
                {
                    sBloco = "CENTRAL";
                    continue;
                }

                if (sTextoNormalizado.StartsWith("PAINEIS LATERAIS") || sTextoNormalizado.StartsWith("CABECEIRAS LATERAIS"))
                {
                    sBloco = "LATERAIS";
                    continue;
                }

                if (sBloco != null)
                {
                    // Example: first cell "1,50 X 1,20 (LISA)" with 980 as the first number in the
                    // row gives Largura 150, Altura 120, Qualificador LISA and Preco 980. With no
                    // parentheses the qualifier is an empty string.
                    Match objMatchMedida = myRegex_Medida.Match(Normalizar(objPrimeira.Texto).Trim());
                    double? nPreco = Pegar_Primeiro_Numero(listCelulas);
                    if (objMatchMedida.Success && nPreco != null)
                    {
                        objTabela.Medidas_Diretas.Add(new clsMedida_Direta(
                            sBloco,
                            Converter_Centimetro(objMatchMedida.Groups["largura"].Value),
                            Converter_Centimetro(objMatchMedida.Groups["altura"].Value),
                            objMatchMedida.Groups["qualificador"].Value.Trim().ToUpper(),
                            nPreco.Value));
                        continue;
                    }
                }

                // Rows that match nothing else are checked for a loose per-m² price.
                Ler_Metro_Solto(objTabela, listCelulas);
            }

            return objTabela;
        } //fim metodo Ler_Tabela

        /// <summary>
        /// Each matching cell creates one mattress at its own column, so one row can define several
        /// sizes side by side.
        /// </summary>
        private static void Ler_Colchoes(clsTabela objTabela, List<clsCelula> listCelulas)
        {
            foreach (clsCelula objCelula in listCelulas)
            {
                Match objMatch = myRegex_Colchao.Match(Normalizar(objCelula.Texto));
                if (!objMatch.Success)
                {
                    continue;
                }
                objTabela.Colchoes.Add(new clsColchao(
                    objCelula.Coluna,
                    Converter_Centimetro(objMatch.Groups["largura"].Value),
                    Converter_Centimetro(objMatch.Groups["comprimento"].Value)));
            }
        } //fim metodo Ler_Colchoes

        /// <summary>
        /// Cells left of the first mattress column are skipped. In each cell the tests run in order
        /// (total with height, then central, then lateral list), and the first match wins, so one
        /// cell sets only one kind of measure.
        /// </summary>
        private static void Ler_Medidas(clsTabela objTabela, List<clsCelula> listCelulas)
        {
            foreach (clsCelula objCelula in listCelulas)
            {
                clsColchao objColchao = Pegar_Colchao(objTabela, objCelula.Coluna);
                if (objColchao == null)
                {
                    continue;
                }

                string sTexto = Normalizar(objCelula.Texto);

                Match objMatchSomada = myRegex_Somada.Match(sTexto);
                if (objMatchSomada.Success)
                {
                    objColchao.Total = Converter_Centimetro(objMatchSomada.Groups["total"].Value);
                    objColchao.Altura = Converter_Centimetro(objMatchSomada.Groups["altura"].Value);
                    continue;
                }

                Match objMatchCentral = myRegex_Central.Match(sTexto);
                if (objMatchCentral.Success)
                {
                    objColchao.Central = Converter_Centimetro(objMatchCentral.Groups["central"].Value);
                    continue;
                }

                Match objMatchLista = myRegex_Lista.Match(sTexto);
                if (objMatchLista.Success)
                {
                    // Cleared first so a later list replaces an earlier one instead of adding to
                    // it.
                    objColchao.Laterais.Clear();
                    foreach (string sParte in Regex.Split(objMatchLista.Groups["lista"].Value, "\\s*/\\s*"))
                    {
                        objColchao.Laterais.Add(Converter_Centimetro(sParte));
                    }
                }
            }
        } //fim metodo Ler_Medidas

        /// <summary>
        /// Only numeric cells count. A number whose first text neighbour to the right is an m²
        /// label becomes Preco_Metro; any other number becomes the price of the mattress at or left
        /// of its column. Numbers left of every mattress header are dropped.
        /// </summary>
        private static void Ler_Variante(clsTabela objTabela, List<clsCelula> listCelulas, Match objVariante)
        {
            clsVariante objNova = new clsVariante(objVariante.Groups["letra"].Value, objVariante.Groups["texto"].Value);

            foreach (clsCelula objCelula in listCelulas)
            {
                if (objCelula.Numero == null)
                {
                    continue;
                }

                // A number followed by an m² label is taken as this variant's per-metre price only
                // while no table-wide price exists. Once Metro_Quadrado is set, the same cell is
                // skipped.
                if (Tem_Metro_Ao_Lado(listCelulas, objCelula))
                {
                    if (objTabela.Metro_Quadrado == null)
                    {
                        objNova.Preco_Metro = objCelula.Numero;
                    }
                    continue;
                }

                clsColchao objColchao = Pegar_Colchao(objTabela, objCelula.Coluna);
                if (objColchao != null)
                {
                    // Keyed by mattress column; Montar_Camas looks prices up with the same key.
                    objNova.Precos[objColchao.Coluna] = objCelula.Numero.Value;
                }
            }

            // A variant row with no usable price is discarded.
            if (objNova.Preco_Metro != null || objNova.Precos.Count > 0)
            {
                objTabela.Variantes.Add(objNova);
            }
        } //fim metodo Ler_Variante

        /// <summary>
        /// Runs only while no m² price is known and only when the row text contains "POR M". The
        /// loop does not break, so the rightmost number with an m² label wins.
        /// </summary>
        private static void Ler_Metro_Solto(clsTabela objTabela, List<clsCelula> listCelulas)
        {
            if (objTabela.Metro_Quadrado != null)
            {
                return;
            }

            if (!Normalizar(Juntar_Textos(listCelulas)).Contains("POR M"))
            {
                return;
            }

            foreach (clsCelula objCelula in listCelulas)
            {
                if (objCelula.Numero != null && Tem_Metro_Ao_Lado(listCelulas, objCelula))
                {
                    objTabela.Metro_Quadrado = objCelula.Numero;
                }
            }
        } //fim metodo Ler_Metro_Solto

        #endregion

        #region Montagem de linhas de destino

        /// <summary>
        /// Builds one line per variant, per mattress priced in that variant, per width. Example:
        /// variant A with mattress 138x188, laterals 40/50 and no central measure gives central 150
        /// and widths 230 and 250, so two lines share one price and description. Profundidade takes
        /// the mattress length.
        /// </summary>
        private static void Montar_Camas(clsTabela objTabela, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            foreach (clsVariante objVariante in objTabela.Variantes)
            {
                foreach (clsColchao objColchao in objTabela.Colchoes)
                {
                    if (!objVariante.Precos.ContainsKey(objColchao.Coluna))
                    {
                        continue;
                    }

                    double nPreco = objVariante.Precos[objColchao.Coluna];
                    // Trim removes the trailing space when Montar_Texto_Colchao returns empty.
                    string sDescricao = (Montar_Texto_Variante(objVariante) + " " + Montar_Texto_Colchao(objColchao)).Trim();

                    foreach (double? nLargura in Pegar_Larguras(objColchao))
                    {
                        listLinhas.Add(Montar_Linha(objContexto, cntTipo_Cama, objTabela.Nome, sDescricao,
                            nLargura, objColchao.Comprimento, objColchao.Altura ?? cntAltura_Padrao, nPreco, cntUnidade));
                    }
                }
            }
        } //fim metodo Montar_Camas

        /// <summary>
        /// Emits a line for each variant that has its own m² price, then one table-wide line. A
        /// variant read before a later row sets Metro_Quadrado keeps its own price, so both kinds
        /// can appear.
        /// </summary>
        private static void Montar_Cabeceiras_Metro(clsTabela objTabela, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            foreach (clsVariante objVariante in objTabela.Variantes)
            {
                if (objVariante.Preco_Metro != null)
                {
                    listLinhas.Add(Montar_Linha(objContexto, cntTipo_Cabeceira, objTabela.Nome,
                        Montar_Texto_Variante(objVariante), null, null, null, objVariante.Preco_Metro, cntUnidade_Metro));
                }
            }

            if (objTabela.Metro_Quadrado == null)
            {
                return;
            }

            // Nome is already upper case and accent-free, so it matches the dictionary keys
            // directly.
            string sDescricao = myDescricoes_Metro.ContainsKey(objTabela.Nome)
                ? myDescricoes_Metro[objTabela.Nome]
                : "CABECEIRA AVULSA POR M²";
            listLinhas.Add(Montar_Linha(objContexto, cntTipo_Cabeceira, objTabela.Nome, sDescricao,
                null, null, null, objTabela.Metro_Quadrado, cntUnidade_Metro));
        } //fim metodo Montar_Cabeceiras_Metro

        private static void Montar_Medidas_Diretas(clsTabela objTabela, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            foreach (clsMedida_Direta objMedida in objTabela.Medidas_Diretas)
            {
                // Lateral lines ignore the qualifier; central lines add it only when it is not
                // empty. Example: "CABECEIRA CENTRAL, LISA" or just "CABECEIRA CENTRAL".
                string sDescricao = objMedida.Modo == "LATERAIS" ? "PAR DE LATERAIS" : Juntar("CABECEIRA CENTRAL", objMedida.Qualificador);
                listLinhas.Add(Montar_Linha(objContexto, cntTipo_Cabeceira, objTabela.Nome, sDescricao,
                    objMedida.Largura, null, objMedida.Altura, objMedida.Preco, cntUnidade));
            }
        } //fim metodo Montar_Medidas_Diretas

        /// <summary>
        /// At most one accessory line, with no dimensions.
        /// </summary>
        private static void Montar_Caixa_Eletrica(clsTabela objTabela, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            if (objTabela.Caixa_Eletrica == null)
            {
                return;
            }
            listLinhas.Add(Montar_Linha(objContexto, cntTipo_Acessorio, objTabela.Nome, cntDescricao_Caixa,
                null, null, null, objTabela.Caixa_Eletrica, cntUnidade));
        } //fim metodo Montar_Caixa_Eletrica

        /// <summary>
        /// The outer loop is the version, so the output is grouped by version. Example: 4 lines and
        /// Versoes 3 give 12 copies, suffixed ", OPÇÃO 1" to ", OPÇÃO 3"; Juntar leaves just "OPÇÃO
        /// n" when the description is empty.
        /// </summary>
        private static List<clsLinha_Destino> Multiplicar_Versoes(clsTabela objTabela, List<clsLinha_Destino> listLinhas)
        {
            if (objTabela.Versoes <= 1)
            {
                return listLinhas;
            }

            List<clsLinha_Destino> listResultado = new List<clsLinha_Destino>();
            for (int iVersao = 1; iVersao <= objTabela.Versoes; iVersao++)
            {
                foreach (clsLinha_Destino objLinha in listLinhas)
                {
                    // Each version needs its own object, since its description is changed right
                    // after.
                    clsLinha_Destino objCopia = Copiar(objLinha);
                    objCopia.Descricao_Acabamento = Juntar(objCopia.Descricao_Acabamento, string.Format("OPÇÃO {0}", iVersao));
                    listResultado.Add(objCopia);
                }
            }
            return listResultado;
        } //fim metodo Multiplicar_Versoes

        /// <summary>
        /// Precedence: a read total width; otherwise the central width (read, or defaulted from
        /// myCentral_Padrao) plus twice each lateral. The result always holds at least one item,
        /// possibly null, so every priced mattress yields at least one bed line. A null lateral
        /// counts as 0 and gives the central width alone.
        /// </summary>
        private static List<double?> Pegar_Larguras(clsColchao objColchao)
        {
            List<double?> listLarguras = new List<double?>();

            if (objColchao.Total != null)
            {
                listLarguras.Add(objColchao.Total);
                return listLarguras;
            }

            double? nCentral = objColchao.Central;
            if (nCentral == null && objColchao.Largura != null && myCentral_Padrao.ContainsKey(objColchao.Largura.Value))
            {
                nCentral = myCentral_Padrao[objColchao.Largura.Value];
            }

            if (nCentral == null)
            {
                listLarguras.Add(null);
                return listLarguras;
            }

            if (objColchao.Laterais.Count == 0)
            {
                listLarguras.Add(nCentral);
                return listLarguras;
            }

            foreach (double? nLateral in objColchao.Laterais)
            {
                listLarguras.Add(nCentral == null ? (double?)null : nCentral.Value + (nLateral.GetValueOrDefault() * 2));
            }
            return listLarguras;
        } //fim metodo Pegar_Larguras

        /// <summary>
        /// Example: 138 and 188 give "PARA COLCHAO 138X188". Missing sizes give an empty string
        /// rather than a partial text.
        /// </summary>
        private static string Montar_Texto_Colchao(clsColchao objColchao)
        {
            if (objColchao == null || objColchao.Largura == null || objColchao.Comprimento == null)
            {
                return string.Empty;
            }
            return string.Format(CultureInfo.InvariantCulture, "PARA COLCHAO {0:0}X{1:0}", objColchao.Largura.Value, objColchao.Comprimento.Value);
        } //fim metodo Montar_Texto_Colchao

        /// <summary>
        /// Example: "Painel em tecido , conforme foto." becomes "A) CABECEIRA EM TECIDO": the photo
        /// remark is removed, spaces before punctuation are dropped, edge punctuation is trimmed,
        /// and the text is upper-cased before the painel swap.
        /// </summary>
        private static string Montar_Texto_Variante(clsVariante objVariante)
        {
            string sTexto = objVariante.Texto;
            sTexto = Regex.Replace(sTexto, @"\s*conforme\s+foto\s*", " ", RegexOptions.IgnoreCase);
            sTexto = Regex.Replace(sTexto, @"\s+([,.;:])", "$1");
            sTexto = Regex.Replace(sTexto, @"\s+", " ").Trim().Trim(',', '.', ':', '-').ToUpper();
            //a planilha F adotou o termo CABECEIRA; painel/painéis vira cabeceira
            sTexto = Trocar_Painel(sTexto);
            return objVariante.Letra + ") " + sTexto;
        } //fim metodo Montar_Texto_Variante

        // -> 1 - Troca painel/painéis por cabeceira/cabeceiras
        public static string Trocar_Painel(string sTexto)
        {
            // Null or empty input is returned as is.
            if (string.IsNullOrEmpty(sTexto))
            {
                return sTexto;
            }
            // Both patterns are case-insensitive and word-bounded, so PAINELADO is untouched.
            // Example: "PAINEL E PAINÉIS" becomes "CABECEIRA E CABECEIRAS".
            sTexto = Regex.Replace(sTexto, @"\bPAIN[EÉ]IS\b", "CABECEIRAS", RegexOptions.IgnoreCase);
            sTexto = Regex.Replace(sTexto, @"\bPAINEL\b", cntTipo_Cabeceira, RegexOptions.IgnoreCase);
            return sTexto;
        } //fim metodo Trocar_Painel

        /// <summary>
        /// The table name fills both Nome_Produto and Referencia_Fornecedor, and every line gets
        /// the same product line.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sTipo, string sNome,
            string sDescricao, double? nLargura, double? nProfundidade, double? nAltura, double? nCusto, string sUnidade)
        {
            return new clsLinha_Destino
            {
                Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                Fornecedor = objContexto.Nome_Fornecedor,
                Tipo_Produto = sTipo,
                Nome_Produto = sNome,
                Referencia_Fornecedor = sNome,
                Descricao_Acabamento = sDescricao,
                Largura = nLargura,
                Profundidade = nProfundidade,
                Altura = nAltura,
                Linha_Produto = cntLinha_Produto,
                Unidade = sUnidade,
                Custo = nCusto
            };
        } //fim metodo Montar_Linha

        /// <summary>
        /// Copies field by field. A property added to clsLinha_Destino must also be added here, or
        /// it is lost on every version copy.
        /// </summary>
        private static clsLinha_Destino Copiar(clsLinha_Destino objLinha)
        {
            return new clsLinha_Destino
            {
                Codigo_Fornecedor = objLinha.Codigo_Fornecedor,
                Fornecedor = objLinha.Fornecedor,
                Tipo_Produto = objLinha.Tipo_Produto,
                Nome_Produto = objLinha.Nome_Produto,
                Referencia_Fornecedor = objLinha.Referencia_Fornecedor,
                Descricao_Acabamento = objLinha.Descricao_Acabamento,
                Largura = objLinha.Largura,
                Profundidade = objLinha.Profundidade,
                Altura = objLinha.Altura,
                Linha_Produto = objLinha.Linha_Produto,
                Unidade = objLinha.Unidade,
                Custo = objLinha.Custo
            };
        } //fim metodo Copiar

        #endregion

        #region Auxiliares

        /// <summary>
        /// An exact sheet name is preferred over a loose match; when neither is found, this throws.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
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
        } //fim metodo Pegar_Planilha

        /// <summary>
        /// Only numeric and non-blank text cells are kept; other value types are skipped. Runs of
        /// whitespace collapse to one space, and each cell keeps its absolute column index, so gaps
        /// stay meaningful for mattress matching.
        /// </summary>
        private static List<clsCelula> Pegar_Linha(Worksheet objPlanilha, CellRange objIntervalo, int iLinha)
        {
            List<clsCelula> listCelulas = new List<clsCelula>();
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
                if (objCelula.Value.IsNumeric)
                {
                    listCelulas.Add(new clsCelula(iColuna, string.Empty, objCelula.Value.NumericValue));
                    continue;
                }
                if (objCelula.Value.IsText)
                {
                    string sTexto = Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
                    if (sTexto.Length > 0)
                    {
                        listCelulas.Add(new clsCelula(iColuna, sTexto, null));
                    }
                }
            }
            return listCelulas;
        } //fim metodo Pegar_Linha

        /// <summary>
        /// Numeric cells add nothing, so the result holds only the labels of the row.
        /// </summary>
        private static string Juntar_Textos(List<clsCelula> listCelulas)
        {
            List<string> listPartes = new List<string>();
            foreach (clsCelula objCelula in listCelulas)
            {
                if (objCelula.Texto.Length > 0)
                {
                    listPartes.Add(objCelula.Texto);
                }
            }
            return string.Join(" ", listPartes);
        } //fim metodo Juntar_Textos

        private static double? Pegar_Primeiro_Numero(List<clsCelula> listCelulas)
        {
            foreach (clsCelula objCelula in listCelulas)
            {
                if (objCelula.Numero != null)
                {
                    return objCelula.Numero;
                }
            }
            return null;
        } //fim metodo Pegar_Primeiro_Numero

        /// <summary>
        /// True when any cell holds a slash list of metre values.
        /// </summary>
        private static bool Tem_Lista(List<clsCelula> listCelulas)
        {
            foreach (clsCelula objCelula in listCelulas)
            {
                if (myRegex_Lista.IsMatch(Normalizar(objCelula.Texto)))
                {
                    return true;
                }
            }
            return false;
        } //fim metodo Tem_Lista

        /// <summary>
        /// Looks only at the first text cell to the right, skipping numbers. Example: cells
        /// [500][800][m²] return true for both 500 and 800; [500][TECIDO][m²] returns false for
        /// 500.
        /// </summary>
        private static bool Tem_Metro_Ao_Lado(List<clsCelula> listCelulas, clsCelula objValor)
        {
            foreach (clsCelula objCelula in listCelulas)
            {
                if (objCelula.Coluna > objValor.Coluna && objCelula.Texto.Length > 0)
                {
                    return Regex.IsMatch(objCelula.Texto, "^m²|^M²|^m2\\b", RegexOptions.IgnoreCase);
                }
            }
            return false;
        } //fim metodo Tem_Metro_Ao_Lado

        /// <summary>
        /// Picks the mattress with the largest column not past iColuna, whatever the list order.
        /// Example: mattresses at columns 2 and 5; a cell at 4 maps to 2, at 6 to 5, at 1 to null.
        /// </summary>
        private static clsColchao Pegar_Colchao(clsTabela objTabela, int iColuna)
        {
            clsColchao objEscolhido = null;
            foreach (clsColchao objColchao in objTabela.Colchoes)
            {
                if (objColchao.Coluna <= iColuna)
                {
                    if (objEscolhido == null || objColchao.Coluna > objEscolhido.Coluna)
                    {
                        objEscolhido = objColchao;
                    }
                }
            }
            return objEscolhido;
        } //fim metodo Pegar_Colchao

        /// <summary>
        /// Skips null, empty and exact-duplicate parts, then joins with ", ".
        /// </summary>
        private static string Juntar(params string[] arrPartes)
        {
            List<string> listPartes = new List<string>();
            foreach (string sParte in arrPartes)
            {
                if (!string.IsNullOrEmpty(sParte) && !listPartes.Contains(sParte))
                {
                    listPartes.Add(sParte);
                }
            }
            return string.Join(", ", listPartes);
        } //fim metodo Juntar

        /// <summary>
        /// Parses metres with either separator and returns rounded centimetres. Example: "0,4"
        /// gives 40. Unparsable text gives null.
        /// </summary>
        private static double? Converter_Centimetro(string sValor)
        {
            double nMetros;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nMetros))
            {
                return null;
            }
            return Math.Round(nMetros * 100);
        } //fim metodo Converter_Centimetro

        /// <summary>
        /// Keeps only the first char of each char's FormD form, dropping accents while keeping one
        /// output char per input char, then upper-cases it. Example: "Preços" gives "PRECOS". Null
        /// or empty gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }
            StringBuilder objBuilder = new StringBuilder();
            foreach (char iChar in sTexto)
            {
                string sNormalizado = iChar.ToString().Normalize(NormalizationForm.FormD);
                objBuilder.Append(char.ToUpper(sNormalizado[0]));
            }
            return objBuilder.ToString();
        } //fim metodo Normalizar

        #endregion
    } //fim classe clsPainel_Especial_Leitor
} //fim namespace

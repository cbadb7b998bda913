/*
 * Reads a furniture price sheet from a spreadsheet workbook and turns each priced size into a
 * destination line with type, name, finish description, dimensions in centimetres and cost.
 * Processar scans the rows once in order, and the section titles in column A switch how each
 * following row is read. Sideboard and bar-cabinet rows are converted as they are met, carrying
 * the current model name and size headers between rows. Buffet rows are only grouped into
 * blank-separated blocks during the scan and are converted after it, once materials have been
 * shared between neighbouring blocks. Every path fills one shared result list, and an empty result
 * is an error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_061
{
    /// <summary>
    /// Esquema da planilha de preços de fábrica do fornecedor F000966: aparadores, armários bar e buffets.
    /// Cada item com preço gera uma linha na tabela destino, e as partes da descrição são unidas por ", ".
    /// </summary>
    public class clsEsquema_C000966_061 : IEsquema
    {
        public const string cntCodigo = "000966_061";

        /// <summary>
        /// Compared against the trimmed sheet name ignoring case; the looser accent-free search in
        /// Pegar_Planilha only runs if no sheet matches exactly.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";

        private const string cntTipo_Aparador = "APARADOR";
        private const string cntTipo_Buffet = "BUFFET";
        private const string cntTipo_Bar = "BAR";

        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";

        /// <summary>
        /// Zero-based indexes relative to the leftmost column of the sheet's used range, because
        /// clsGrade shifts every index by that column.
        /// </summary>
        private const int cntColuna_A = 0;
        private const int cntColuna_C = 2;
        private const int cntColuna_D = 3;
        private const int cntColuna_E = 4;

        /// <summary>
        /// Acima deste número de caracteres, o texto da coluna A não é tratado como material.
        /// </summary>
        private const int cntTamanho_Maximo_Material = 80;

        /// <summary>
        /// Requires a comma decimal, so "1,20" matches but a bare "120" does not; widths and depths
        /// must therefore be written in this form.
        /// </summary>
        private const string cntNumero = @"\d+,\d+";

        /// <summary>
        /// Applied to accent-free upper-case text, so a lower-case "x" or "ou" also matches;
        /// several widths joined by "OU" share one depth and an optional height, and the height
        /// alone may be a whole number such as "80".
        /// </summary>
        private static readonly Regex myRegex_Medida = new Regex(
            "(?<larguras>" + cntNumero + "(?:\\s*OU\\s*" + cntNumero + ")*)" +
            "\\s*X\\s*(?<profundidade>" + cntNumero + ")" +
            "(?:\\s*X\\s*(?<altura>\\d+(?:,\\d+)?))?" +
            "(?:\\s*M\\b)?");
        /// <summary>
        /// Matches a whole cell such as "1,00 x 0,45"; the cell is not upper-cased first, so only a
        /// lower-case "x" qualifies as a header.
        /// </summary>
        private static readonly Regex myRegex_Cabecalho = new Regex("^" + cntNumero + "\\s*x\\s*" + cntNumero + "$");
        /// <summary>
        /// Matches the spelled-out form "1,80 M LARGURA 0,45 M PROFUNDIDADE 0,90 M ALTURA" after
        /// accents are stripped and the text is upper-cased.
        /// </summary>
        private static readonly Regex myRegex_Extenso = new Regex(
            "(?<largura>" + cntNumero + ")\\s*M\\s*LARGURA\\s*" +
            "(?<profundidade>" + cntNumero + ")\\s*M\\s*PROFUNDIDADE\\s*" +
            "(?<altura>" + cntNumero + ")\\s*M\\s*ALTURA");
        /// <summary>
        /// Case-sensitive: the name is the run of consecutive all-caps words of two or more letters
        /// at the start, so in "LUNA Tampo em vidro" the name is "LUNA" and the rest is material
        /// text.
        /// </summary>
        private static readonly Regex myRegex_Nome = new Regex(@"^(?<nome>[A-ZÀ-Ú]{2,}(?:\s+[A-ZÀ-Ú]{2,})*)(?=\s|$)");
        /// <summary>
        /// The lookbehind keeps "C/" and "S/" together, so "C/ PORTAS / VIDRO" splits only at the
        /// second slash.
        /// </summary>
        private static readonly Regex myRegex_Separador = new Regex(@"(?<!\b[CcSs])/");

        public string Codigo
        {
            get { return cntCodigo; }
        }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();

            // Throws if no matching sheet exists, so the scan below always has a sheet.
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // Restricting the grid to the used range makes row 0 the first used row, which is why
            // error messages add one only to convert to a 1-based count.
            clsGrade objGrade = new clsGrade(objPlanilha, objPlanilha.GetUsedRange());

            string sTipo = null;     // Tipo do bloco em que a varredura está no momento
            string sNome_Modelo = null;    // Nome do modelo do aparador em que a varredura está no momento
            Dictionary<int, string> dicCabecalho_Medidas = null;   // Medidas do aparador em que a varredura está no momento (só o cabeçalho de cima)
            Dictionary<int, string> dicCabecalho_Linha_Medidas = null; // Medidas do aparador em que a varredura está no momento (só o cabeçalho de baixo)
            // Starting at -2 keeps it from ever equalling iLinha - 1, so the first header found
            // always opens a new block.
            int iLinha_Cabecalho_Medidas = -2;  // Determina se o próximo cabecalho de medidas é o segundo de um mesmo bloco
            List<int[]> listBlocos_Buffet = new List<int[]>();  // Faixa de linhas de cada bloco de buffet

            // The title row of APARADORES or ARMARIOS BAR is not skipped; it falls through to the
            // handler of the section it opens, while the BUFFETS row is skipped by the continue.
            for (int iLinha = 0; iLinha < objGrade.Linhas; iLinha++)
            {
                string sTexto_A = Normalizar(objGrade.Texto(iLinha, cntColuna_A));

                if (sTexto_A.StartsWith("APARADORES"))
                {
                    sTipo = cntTipo_Aparador;
                }
                else if (sTexto_A.StartsWith("ARMARIOS BAR"))
                {
                    // Um armário bar vira um produto de tipo "BAR".
                    sTipo = "ARMARIO";
                }
                else if (sTexto_A == "BUFFETS")
                {
                    sTipo = cntTipo_Buffet;
                    continue;
                }

                // In the buffet section the rows are only grouped here; blank rows separate
                // blocks, and section titles are checked only on the row where a block starts.
                if (sTipo == cntTipo_Buffet)
                {
                    if (objGrade.Vazia(iLinha))
                    {
                        continue;
                    }

                    // Extends the block while the next row has any visible text, then jumps the
                    // loop to its last row so no row is grouped twice.
                    int iLinha_Final = iLinha;
                    while ((iLinha_Final + 1) < objGrade.Linhas && !objGrade.Vazia(iLinha_Final + 1))
                    {
                        iLinha_Final++;
                    }
                    listBlocos_Buffet.Add(new int[] { iLinha, iLinha_Final });
                    iLinha = iLinha_Final;
                }
                else if (sTipo == cntTipo_Aparador)
                {
                    // A row is either a size header or a product row; headers replace or complete
                    // the size set used by the product rows under them.
                    Dictionary<int, string> dicCabecalho = Pegar_Cabecalho(objGrade, iLinha);

                    if (dicCabecalho != null)
                    {
                        // Um segundo cabeçalho logo abaixo do primeiro complementa as medidas do mesmo bloco.
                        if (dicCabecalho_Medidas == null || iLinha_Cabecalho_Medidas != (iLinha - 1))
                        {
                            dicCabecalho_Medidas = dicCabecalho;
                            dicCabecalho_Linha_Medidas = null;
                            iLinha_Cabecalho_Medidas = iLinha;
                        }
                        else
                        {
                            dicCabecalho_Linha_Medidas = dicCabecalho;
                        }
                    }
                    else
                    {
                        // sNome_Modelo is passed by reference so a row without its own name reuses
                        // the last name found.
                        Processar_Aparador(objGrade, iLinha, ref sNome_Modelo, dicCabecalho_Medidas, dicCabecalho_Linha_Medidas, objContexto, listLinhas);
                    }
                }
                else if (sTipo == "ARMARIO")
                {
                    Processar_Armario(objGrade, iLinha, objContexto, listLinhas);
                }
            }

            // Buffets are converted only after the scan because material sharing between blocks
            // needs every block to be known.
            Processar_Buffets(objGrade, listBlocos_Buffet, objContexto, listLinhas);

            // A workbook where no section produced a priced line is rejected instead of giving an
            // empty table.
            if (listLinhas.Count == 0)
            {
                throw new Exception("Nenhum aparador ou buffet com preço foi encontrado na planilha de origem.");
            }

            return listLinhas;
        }

        /// <summary>
        /// Procura a planilha pelo nome "PreçosFabrica" e, se não achar, pela primeira cujo nome normalizado
        /// contém "FABRICA".
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // The exact name is tried on every sheet before the fallback, so a sheet called
            // "PreçosFabrica" wins even if another sheet listed earlier contains "FABRICA".
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Normalizar strips accents and upper-cases, so names such as "Preços Fábrica"
                // also match here.
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Um cabeçalho é uma linha com a coluna D vazia e ao menos duas medidas ("1,00 x 0,45") nas colunas
        /// seguintes. Retorna as medidas com a coluna em que cada uma está, ou null caso a linha não seja um cabeçalho.
        /// </summary>
        private static Dictionary<int, string> Pegar_Cabecalho(clsGrade objGrade, int iLinha)
        {
            // A header row must leave column D empty, which is where product rows hold their
            // description.
            if (objGrade.Texto(iLinha, cntColuna_D).Length != 0)
            {
                return null;
            }

            Dictionary<int, string> dicCabecalho = new Dictionary<int, string>();
            // Only the columns after D are scanned, matching the price columns that
            // Processar_Aparador reads.
            for (int iColuna = (cntColuna_D + 1); iColuna < objGrade.Colunas; iColuna++)
            {
                string sTexto = objGrade.Texto(iLinha, iColuna);
                if (myRegex_Cabecalho.IsMatch(sTexto))
                {
                    dicCabecalho[iColuna] = sTexto;
                }
            }

            // A row with a single size-like cell is treated as an ordinary row, not a header.
            if (dicCabecalho.Count < 2)
            {
                return null;
            }

            return dicCabecalho;
        }

        private static void Processar_Aparador(clsGrade objGrade, int iLinha, ref string sNome, Dictionary<int, string> dicCabecalho_1, Dictionary<int, string> dicCabecalho_2, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            // Column D holds the model name, materials and possibly the size; a row with nothing
            // there produces no lines.
            string sTexto = objGrade.Texto(iLinha, cntColuna_D);
            if (sTexto.Length == 0)
            {
                return;
            }

            // Preço de cada medida. Sem preço cadastrado a medida não vira linha.
            SortedDictionary<int, double> dicPreco = new SortedDictionary<int, double>();
            // Keyed by column so prices can later be paired with the header size in the same
            // column; SortedDictionary keeps them in left-to-right order.
            for (int iColuna = (cntColuna_D + 1); iColuna < objGrade.Colunas; iColuna++)
            {
                double? nPreco = objGrade.Numero(iLinha, iColuna);
                if (nPreco != null)
                {
                    dicPreco[iColuna] = (double)nPreco;
                }
            }

            if (dicPreco.Count == 0)
            {
                return;
            }

            // Algumas linhas começam com o nome do modelo e outras só com o material, e neste caso o
            // nome da linha anterior vale.
            string sTexto_Materiais = sTexto;
            Match objMatch_Nome = myRegex_Nome.Match(sTexto);
            if (objMatch_Nome.Success)
            {
                sNome = objMatch_Nome.Groups["nome"].Value;
                // The remainder, including any leading space, is what gets searched for sizes and
                // split into material parts.
                sTexto_Materiais = sTexto.Substring(objMatch_Nome.Length);
            }

            if (sNome == null)
            {
                throw new Exception("O aparador da linha " + (iLinha + 1) + " da origem não tem nome.");
            }

            // Three cases follow: a size written in column D, sizes written in the price columns
            // of this and the following rows, or sizes taken from the header rows above.
            clsMedida objMedida = Pegar_Medida(sTexto_Materiais);
            List<string> listParte_Descricao = new List<string>();
            if (objMedida != null)
            {
                // Text between two separate sizes in the same cell is neither Antes nor Depois and
                // does not reach the description.
                listParte_Descricao.AddRange(Separar_Partes(objMedida.Antes));
                listParte_Descricao.AddRange(Separar_Partes(objMedida.Depois));
            }
            else
            {
                listParte_Descricao.AddRange(Separar_Partes(sTexto_Materiais));
            }

            // A coluna A pode trazer mais material; textos longos, com ":" ou avisos ficam de fora.
            string sTexto_A = objGrade.Texto(iLinha, cntColuna_A);
            string sTexto_A_Normalizado = Normalizar(sTexto_A);
            // Column A is only added when it is non-empty, at most 80 characters, has no ":" and
            // does not start with PRODUTOS or CONSULTE after accents are stripped.
            if (sTexto_A.Length > 0 && sTexto_A.Length <= cntTamanho_Maximo_Material
                && !sTexto_A.Contains(":") && !sTexto_A_Normalizado.StartsWith("PRODUTOS") && !sTexto_A_Normalizado.StartsWith("CONSULTE"))
            {
                listParte_Descricao.AddRange(Separar_Partes(sTexto_A));
            }

            // Duplicate parts coming from column D and column A appear only once in the
            // description.
            string sDescricao = Juntar(listParte_Descricao);

            if (objMedida != null)
            {
                // Every price is combined with every size: two prices and "1,20 OU 1,40 X 0,50"
                // give four lines.
                foreach (double nPreco in dicPreco.Values)
                {
                    foreach (clsItem objItem in objMedida.Itens)
                    {
                        listLinhas.Add(Montar_Linha(objContexto, cntTipo_Aparador, sNome, sDescricao, objItem, nPreco));
                    }
                }
                return;
            }

            // Sem medida no texto, as medidas podem estar nas colunas de preço desta linha e das seguintes.
            List<clsItem> listItem = new List<clsItem>();
            // Scans downward from this row, stopping at the next row with text in column D or at
            // the first row with no size in any price column.
            for (int iLinha_Item = iLinha; iLinha_Item < objGrade.Linhas; iLinha_Item++)
            {
                if (iLinha_Item > iLinha && objGrade.Texto(iLinha_Item, cntColuna_D).Length != 0)
                {
                    break;
                }

                bool bMedida = false;
                for (int iColuna = (cntColuna_D + 1); iColuna < objGrade.Colunas; iColuna++)
                {
                    clsMedida objMedida_Coluna = Pegar_Medida(objGrade.Texto(iLinha_Item, iColuna));
                    if (objMedida_Coluna != null)
                    {
                        listItem.AddRange(objMedida_Coluna.Itens);
                        bMedida = true;
                    }
                }

                if (!bMedida)
                {
                    break;
                }
            }

            if (listItem.Count > 0)
            {
                // Only the leftmost price is used here, and it applies to every size collected
                // from this row and the ones below.
                double nPreco = 0;
                foreach (double nPreco_Coluna in dicPreco.Values)
                {
                    nPreco = nPreco_Coluna;
                    break;
                }

                foreach (clsItem objItem in listItem)
                {
                    listLinhas.Add(Montar_Linha(objContexto, cntTipo_Aparador, sNome, sDescricao, objItem, nPreco));
                }
                return;
            }

            // Reaching here means neither the row nor its price cells hold a size, so the header
            // above must supply one.
            if (dicCabecalho_1 == null)
            {
                throw new Exception("O aparador da linha " + (iLinha + 1) + " da origem vem antes do cabeçalho de medidas.");
            }

            foreach (KeyValuePair<int, double> objPair_Preco in dicPreco)
            {
                // A price column present in both headers yields two lines, one per header size; a
                // column found in neither header yields no line.
                foreach (Dictionary<int, string> dicCabecalho in new[] { dicCabecalho_1, dicCabecalho_2 })
                {
                    if (dicCabecalho != null && dicCabecalho.ContainsKey(objPair_Preco.Key))
                    {
                        // Header cells already matched myRegex_Cabecalho, so Pegar_Medida finds a
                        // size in them and Itens[0] exists.
                        clsItem objItem = Pegar_Medida(dicCabecalho[objPair_Preco.Key]).Itens[0];
                        listLinhas.Add(Montar_Linha(objContexto, cntTipo_Aparador, sNome, sDescricao, objItem, objPair_Preco.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Um armário bar tem nome na coluna D, a medida por extenso na coluna E e o preço à direita dela.
        /// </summary>
        private static void Processar_Armario(clsGrade objGrade, int iLinha, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            string sTexto_Nome = objGrade.Texto(iLinha, cntColuna_D);
            // The price is the first numeric cell after column E; a row without one, or without a
            // name, is skipped silently.
            double? nPreco = objGrade.Numero_Direita(iLinha, cntColuna_E);
            if (sTexto_Nome.Length == 0 || nPreco == null)
            {
                return;
            }

            // Unlike the sideboard path there is no name carried over, so a priced row without an
            // all-caps name is an error.
            Match objMatch_Nome = myRegex_Nome.Match(sTexto_Nome);
            if (!objMatch_Nome.Success)
            {
                throw new Exception("O armário bar da linha " + (iLinha + 1) + " da origem não tem nome.");
            }

            Match objMatch_Medida = myRegex_Extenso.Match(Normalizar(objGrade.Texto(iLinha, cntColuna_E)));
            if (!objMatch_Medida.Success)
            {
                throw new Exception("A medida do armário bar da linha " + (iLinha + 1) + " da origem não foi reconhecida.");
            }

            // Each value goes through Converter_Centimetro, so "1,80" becomes 180.
            clsItem objItem = new clsItem(
                Converter_Centimetro(objMatch_Medida.Groups["largura"].Value),
                Converter_Centimetro(objMatch_Medida.Groups["profundidade"].Value),
                Converter_Centimetro(objMatch_Medida.Groups["altura"].Value));

            // O resto do texto depois do nome, sem o "armário bar" do início, vira a descrição.
            string sDescricao = Juntar(Separar_Partes(Regex.Replace(sTexto_Nome.Substring(objMatch_Nome.Length), @"^\s*arm[áa]rios?\s+bar\b", "", RegexOptions.IgnoreCase)));

            // The type is BAR here even though the section is tracked as "ARMARIO".
            listLinhas.Add(Montar_Linha(objContexto, cntTipo_Bar, objMatch_Nome.Groups["nome"].Value, sDescricao, objItem, (double)nPreco));
        }

        /// <summary>
        /// Cada bloco de buffet traz o nome, os materiais e o número de portas nas colunas A e C, e a medida
        /// na coluna D com o preço à direita dela.
        /// </summary>
        private static void Processar_Buffets(clsGrade objGrade, List<int[]> listBlocos, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            // Blocks are first turned into clsBloco objects so materials can be exchanged between
            // them before any line is produced.
            List<clsBloco> listBlocos_Objeto = new List<clsBloco>();

            foreach (int[] iPar_Faixa in listBlocos)
            {
                clsBloco objBloco = new clsBloco();

                for (int iLinha = iPar_Faixa[0]; iLinha <= iPar_Faixa[1]; iLinha++)
                {
                    // Columns A and C of every row are classified in order: photo captions are
                    // skipped, all-caps words without ACO or INOX become the name, "N PORTAS"
                    // becomes a qualifier and anything else a material.
                    foreach (int iColuna in new[] { cntColuna_A, cntColuna_C })
                    {
                        string sTexto = objGrade.Texto(iLinha, iColuna);
                        if (sTexto.Length == 0)
                        {
                            continue;
                        }

                        string sTexto_Normalizado = Normalizar(sTexto);
                        if (sTexto_Normalizado.StartsWith("FOTO"))
                        {
                            continue;
                        }
                        else if (Regex.IsMatch(sTexto, @"^[A-ZÀ-Ú]{2,}(?:\s+[A-ZÀ-Ú]{2,})*$") && !Regex.IsMatch(sTexto_Normalizado, "ACO|INOX"))
                        {
                            // A later all-caps cell in the same block replaces an earlier name;
                            // the ACO/INOX test runs on accent-free text, so "AÇO" is also
                            // excluded.
                            objBloco.Nome = sTexto;
                        }
                        else if (Regex.IsMatch(sTexto_Normalizado, @"^\d+\s+PORTAS$"))
                        {
                            // O número de portas também entra na descrição.
                            objBloco.Qualificadores.Add(sTexto.ToUpper());
                        }
                        else
                        {
                            objBloco.Materiais.Add(sTexto);
                        }
                    }

                    string sTexto_Preco = objGrade.Texto(iLinha, cntColuna_D);
                    // A product needs text in column D and a number somewhere to its right; the
                    // column D text is parsed as a size only later.
                    double? nPreco = sTexto_Preco.Length > 0 ? objGrade.Numero_Direita(iLinha, cntColuna_D) : null;
                    if (nPreco != null)
                    {
                        objBloco.Produtos.Add(new clsProduto(iLinha, sTexto_Preco, (double)nPreco));
                    }
                }

                listBlocos_Objeto.Add(objBloco);
            }

            // Um bloco sem produtos passa os seus materiais ao bloco anterior, se este não tiver nenhum.
            for (int iBloco = 1; iBloco < listBlocos_Objeto.Count; iBloco++)
            {
                // Lets a block of material text alone complete the block above it; the block above
                // keeps its own materials if it has any.
                if (listBlocos_Objeto[iBloco].Produtos.Count == 0 && listBlocos_Objeto[iBloco].Materiais.Count > 0 && listBlocos_Objeto[iBloco - 1].Materiais.Count == 0)
                {
                    listBlocos_Objeto[iBloco - 1].Materiais.AddRange(listBlocos_Objeto[iBloco].Materiais);
                }
            }

            for (int iBloco = 0; iBloco < listBlocos_Objeto.Count; iBloco++)
            {
                // Runs in block order, so materials borrowed by one block can then be borrowed by
                // the next block with the same name.
                if (listBlocos_Objeto[iBloco].Materiais.Count > 0 || listBlocos_Objeto[iBloco].Produtos.Count == 0)
                {
                    continue;
                }

                // The previous block is tried before the next one, and only a neighbour with an
                // equal name (both null also counts) lends its materials.
                foreach (int iBloco_Vizinho in new[] { iBloco - 1, iBloco + 1 })
                {
                    if (iBloco_Vizinho >= 0 && iBloco_Vizinho < listBlocos_Objeto.Count
                        && listBlocos_Objeto[iBloco_Vizinho].Nome == listBlocos_Objeto[iBloco].Nome
                        && listBlocos_Objeto[iBloco_Vizinho].Materiais.Count > 0)
                    {
                        listBlocos_Objeto[iBloco].Materiais.AddRange(listBlocos_Objeto[iBloco_Vizinho].Materiais);
                        break;
                    }
                }
            }

            foreach (clsBloco objBloco in listBlocos_Objeto)
            {
                foreach (clsProduto objProduto in objBloco.Produtos)
                {
                    // Checked only for blocks that have products, so a nameless block of materials
                    // alone is accepted.
                    if (objBloco.Nome == null)
                    {
                        throw new Exception("O buffet da linha " + (objProduto.Linha + 1) + " da origem não tem nome no bloco.");
                    }

                    clsMedida objMedida = Pegar_Medida(objProduto.Texto);
                    if (objMedida == null)
                    {
                        throw new Exception("A medida \"" + objProduto.Texto + "\" (linha " + (objProduto.Linha + 1) + " da origem) não foi reconhecida.");
                    }

                    // The description order is qualifiers, text around the size, then block
                    // materials, with duplicates removed by Juntar.
                    List<string> listParte_Descricao = new List<string>(objBloco.Qualificadores);
                    listParte_Descricao.AddRange(Separar_Partes(objMedida.Antes));
                    listParte_Descricao.AddRange(Separar_Partes(objMedida.Depois));
                    foreach (string sMaterial in objBloco.Materiais)
                    {
                        listParte_Descricao.AddRange(Separar_Partes(sMaterial));
                    }

                    string sDescricao = Juntar(listParte_Descricao);

                    // A size with several widths gives one line per width, all at the same price.
                    foreach (clsItem objItem in objMedida.Itens)
                    {
                        listLinhas.Add(Montar_Linha(objContexto, cntTipo_Buffet, objBloco.Nome, sDescricao, objItem, objProduto.Preco));
                    }
                }
            }
        }

        /// <summary>
        /// Acha as medidas (larguras X profundidade [X altura]) de um texto e guarda o texto antes da primeira
        /// e depois da última. Retorna null se o texto não tiver medida.
        /// </summary>
        private static clsMedida Pegar_Medida(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return null;
            }

            // Normalizar keeps one character per input character, so match indexes found in the
            // normalized text also point into sTexto.
            string sTexto_Normalizado = Normalizar(sTexto);
            MatchCollection objMatchCollection_Medida = myRegex_Medida.Matches(sTexto_Normalizado);
            if (objMatchCollection_Medida.Count == 0)
            {
                return null;
            }

            clsMedida objMedida = new clsMedida();

            foreach (Match objMatch_Medida in objMatchCollection_Medida)
            {
                double? nProfundidade = Converter_Centimetro(objMatch_Medida.Groups["profundidade"].Value);
                // A missing height stays null; a text without an "X altura" part still gives an
                // item.
                double? nAltura = objMatch_Medida.Groups["altura"].Success ? Converter_Centimetro(objMatch_Medida.Groups["altura"].Value) : null;

                // Uma medida pode ter mais de uma largura ("1,20 OU 1,40 X 0,50"), e cada uma vira um item.
                foreach (string sLargura in Regex.Split(objMatch_Medida.Groups["larguras"].Value, @"\s*OU\s*"))
                {
                    objMedida.Itens.Add(new clsItem(Converter_Centimetro(sLargura), nProfundidade, nAltura));
                }
            }

            // Antes and Depois are cut from the original text upper-cased, so accents survive in
            // the description even though matching ignored them.
            string sTextoMaiusculo = sTexto.ToUpper();
            Match objMatch_Ultima_Medida = objMatchCollection_Medida[objMatchCollection_Medida.Count - 1];
            // Example: "LACA 1,20 X 0,45 M - PÉS EM AÇO" gives Antes "LACA" and Depois "PÉS EM
            // AÇO" after the spaces, dashes and slashes at the ends are trimmed.
            objMedida.Antes = sTextoMaiusculo.Substring(0, objMatchCollection_Medida[0].Index).Trim(' ', '-', '/');
            objMedida.Depois = sTextoMaiusculo.Substring(objMatch_Ultima_Medida.Index + objMatch_Ultima_Medida.Length).Trim(' ', '-', '/');

            return objMedida;
        }

        /// <summary>
        /// Separa o texto em partes em cada "/", exceto em "C/" e "S/", e devolve as partes em maiúsculas.
        /// </summary>
        private static List<string> Separar_Partes(string sTexto)
        {
            List<string> listParte = new List<string>();
            if (string.IsNullOrEmpty(sTexto))
            {
                return listParte;
            }

            foreach (string sParte in myRegex_Separador.Split(sTexto))
            {
                // Collapses inner spaces and trims spaces, dots, commas and dashes at both ends;
                // parts left empty are dropped.
                string sParte_Canonica = Regex.Replace(sParte, @"\s+", " ").Trim(' ', '.', ',', '-').ToUpper();
                if (sParte_Canonica.Length > 0)
                {
                    listParte.Add(sParte_Canonica);
                }
            }

            return listParte;
        }

        private static string Juntar(List<string> listPartes)
        {
            // Partes repetidas entram uma vez só.
            List<string> listPartes_Unica = new List<string>();
            // The comparison is exact and ordinal, so parts differing only in spacing or accents
            // both remain; the first occurrence keeps its position.
            foreach (string sParte in listPartes)
            {
                if (!listPartes_Unica.Contains(sParte))
                {
                    listPartes_Unica.Add(sParte);
                }
            }

            // ["LACA", "VIDRO", "LACA"] becomes "LACA, VIDRO"; an empty list gives an empty
            // string.
            return string.Join(", ", listPartes_Unica);
        }

        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sTipo, string sNome, string sDescricao, clsItem objItem, double nCusto)
        {
            // The upper-cased name fills both the product name and the supplier reference.
            return new clsLinha_Destino()
            {
                Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                Fornecedor = objContexto.Nome_Fornecedor,
                Tipo_Produto = sTipo,
                Nome_Produto = sNome.ToUpper(),
                Referencia_Fornecedor = sNome.ToUpper(),
                Descricao_Acabamento = sDescricao,
                Largura = objItem.Largura,
                Profundidade = objItem.Profundidade,
                Altura = objItem.Altura,
                Linha_Produto = cntLinha_Produto,
                Unidade = cntUnidade,
                Custo = nCusto
            };
        }

        /// <summary>
        /// Valores com vírgula ou até 3 são metros e viram centímetros; os demais já são centímetros.
        /// </summary>
        private static double? Converter_Centimetro(string sValor)
        {
            double nValor;
            // The comma is swapped for a dot and parsed with the invariant culture, so "1,20"
            // reads as 1.2 whatever the machine's culture.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
            {
                return null;
            }

            // "1,20" becomes 120 because it has a comma, "2" becomes 200 because it is at most 3,
            // and "90" stays 90.
            return sValor.Contains(",") || nValor <= 3 ? Math.Round(nValor * 100) : nValor;
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            // Each character is decomposed on its own and only its base character is kept, so "Ç"
            // becomes "C" and "É" becomes "E" while the length is unchanged.
            StringBuilder objStringBuilder = new StringBuilder();
            foreach (char cCaractere in sTexto)
            {
                string sCaractere = cCaractere.ToString().Normalize(NormalizationForm.FormD);
                objStringBuilder.Append(sCaractere.Length > 0 ? sCaractere[0] : cCaractere);
            }

            return objStringBuilder.ToString().ToUpper();
        }

        /// <summary>
        /// Acesso às células do intervalo usado da planilha por índices de linha e coluna relativos a ele.
        /// </summary>
        private class clsGrade
        {
            private readonly Worksheet myPlanilha;
            private readonly int myLinha_Inicial;
            private readonly int myColuna_Inicial;

            /// <summary>
            /// Stores the used range's origin so callers can address cells from 0 without knowing
            /// where the data starts in the sheet.
            /// </summary>
            public clsGrade(Worksheet objPlanilha, CellRange objIntervalo)
            {
                this.myPlanilha = objPlanilha;
                this.myLinha_Inicial = objIntervalo.TopRowIndex;
                this.myColuna_Inicial = objIntervalo.LeftColumnIndex;
                this.Linhas = (objIntervalo.BottomRowIndex - objIntervalo.TopRowIndex) + 1;
                this.Colunas = (objIntervalo.RightColumnIndex - objIntervalo.LeftColumnIndex) + 1;
            }

            public int Linhas { get; private set; }
            public int Colunas { get; private set; }

            /// <summary>
            /// Only text cells give text; numeric cells read as empty here and must be read through
            /// Numero. Indexes past the last row or column also give an empty string.
            /// </summary>
            public string Texto(int iLinha, int iColuna)
            {
                if (iLinha >= this.Linhas || iColuna >= this.Colunas)
                {
                    return string.Empty;
                }

                Cell objCell = this.myPlanilha.Cells[this.myLinha_Inicial + iLinha, this.myColuna_Inicial + iColuna];
                if (objCell.Value.IsEmpty || !objCell.Value.IsText)
                {
                    return string.Empty;
                }

                // Inner whitespace runs are collapsed to one space, so patterns only need to
                // expect single spaces.
                return System.Text.RegularExpressions.Regex.Replace(objCell.DisplayText ?? string.Empty, @"\s+", " ").Trim();
            }

            /// <summary>
            /// Reads only cells holding a number; a price typed as text gives null and is not
            /// treated as a price.
            /// </summary>
            public double? Numero(int iLinha, int iColuna)
            {
                if (iLinha >= this.Linhas || iColuna >= this.Colunas)
                {
                    return null;
                }

                Cell objCell = this.myPlanilha.Cells[this.myLinha_Inicial + iLinha, this.myColuna_Inicial + iColuna];
                return objCell.Value.IsNumeric ? objCell.Value.NumericValue : (double?)null;
            }

            /// <summary>
            /// Returns the first number strictly to the right of the given column, skipping any
            /// empty or text cells in between.
            /// </summary>
            public double? Numero_Direita(int iLinha, int iColuna)
            {
                for (int iColuna_Direita = (iColuna + 1); iColuna_Direita < this.Colunas; iColuna_Direita++)
                {
                    double? nNumero = this.Numero(iLinha, iColuna_Direita);
                    if (nNumero != null)
                    {
                        return nNumero;
                    }
                }

                return null;
            }

            /// <summary>
            /// A row counts as non-empty if any cell in the used width shows visible text; cells
            /// showing only spaces count as empty.
            /// </summary>
            public bool Vazia(int iLinha)
            {
                for (int iColuna = 0; iColuna < this.Colunas; iColuna++)
                {
                    Cell objCell = this.myPlanilha.Cells[this.myLinha_Inicial + iLinha, this.myColuna_Inicial + iColuna];
                    if (!objCell.Value.IsEmpty && objCell.DisplayText.Trim().Length > 0)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Um bloco de buffet, com os materiais que descrevem todos os seus itens e os preços.
        /// </summary>
        private class clsBloco
        {
            /// <summary>
            /// All three lists start empty, so a block with no material, qualifier or product rows
            /// is still safe to read.
            /// </summary>
            public clsBloco()
            {
                this.Materiais = new List<string>();
                this.Qualificadores = new List<string>();
                this.Produtos = new List<clsProduto>();
            }

            public string Nome { get; set; }
            public List<string> Materiais { get; private set; }
            public List<string> Qualificadores { get; private set; }
            public List<clsProduto> Produtos { get; private set; }
        }

        /// <summary>
        /// The row index is kept only for error messages, and Texto is the column D cell that
        /// Pegar_Medida parses later.
        /// </summary>
        private class clsProduto
        {
            public clsProduto(int iLinha, string sTexto, double nPreco)
            {
                this.Linha = iLinha;
                this.Texto = sTexto;
                this.Preco = nPreco;
            }

            public int Linha { get; private set; }
            public string Texto { get; private set; }
            public double Preco { get; private set; }
        }

        /// <summary>
        /// Itens holds one entry per width found, and Antes and Depois hold the text before the
        /// first and after the last size.
        /// </summary>
        private class clsMedida
        {
            public clsMedida()
            {
                this.Itens = new List<clsItem>();
            }

            public List<clsItem> Itens { get; private set; }
            public string Antes { get; set; }
            public string Depois { get; set; }
        }

        /// <summary>
        /// Dimensions are in centimetres after Converter_Centimetro; a null means the value was
        /// missing or could not be parsed.
        /// </summary>
        private class clsItem
        {
            public clsItem(double? nLargura, double? nProfundidade, double? nAltura)
            {
                this.Largura = nLargura;
                this.Profundidade = nProfundidade;
                this.Altura = nAltura;
            }

            public double? Largura { get; private set; }
            public double? Profundidade { get; private set; }
            public double? Altura { get; private set; }
        }
    }
}

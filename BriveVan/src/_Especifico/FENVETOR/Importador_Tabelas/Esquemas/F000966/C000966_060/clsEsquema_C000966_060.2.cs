/*
 * Reads the factory price sheet of a workbook and turns each priced table, puff, accessory and
 * base into destination rows carrying supplier, type, name, finish description, dimensions in
 * centimetres and cost. Processar walks the sheet's used range through clsGrade in blocks of
 * consecutive non-empty rows. For each block it looks for a finish material line, then reads the
 * third or fourth column as product text with its price in the first numeric cell to its right.
 * Notes from the first column are gathered once beforehand and attached by name in Montar_Linhas.
 * The current product name and the last block's material carry forward, so rows must be read top
 * to bottom.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_060
{
    public class clsEsquema_C000966_060 : IEsquema
    {
        /// <summary>
        /// Returned by Codigo to identify this schema.
        /// </summary>
        public const string cntCodigo = "000966_060";
        /// <summary>
        /// Matched first trimmed and case-insensitively; if no sheet has this exact name, any sheet
        /// whose accent-free upper-case name contains FABRICA is used.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Written into Tipo_Produto; Montar_Linhas starts every table as a centre table and only
        /// switches for puff, lateral or support markers.
        /// </summary>
        private const string cntTipo_Centro = "MESA CENTRO";
        private const string cntTipo_Lateral = "MESA LATERAL";
        private const string cntTipo_Apoio = "MESA APOIO";
        private const string cntTipo_Puff = "PUFF";
        private const string cntTipo_Base = "BASE MESA CENTRO";
        private const string cntTipo_Acessorio = "ACESSORIO";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const int cntTamanho_Maximo_Material = 80; // Textos mais longos sao descritivos de produto, nao materiais de acabamento

        /// <summary>
        /// Used only when a product ends up with no finish terms at all; looked up by the
        /// upper-cased product name.
        /// </summary>
        private static readonly Dictionary<string, string> myDescricoes_FENVETOR = new Dictionary<string, string>
        {
            { "DREAM", "AÇO INOX, LACAS OU LÂMINAS SEM CRISTAL" },
            { "NERO", "TODOS OS ACABAMENTOS DISPONÍVEIS" },
            { "RHODES", "TODOS OS ACABAMENTOS DISPONÍVEIS" }
        };

        /// <summary>
        /// Captures an upper-case key of one or more words, the first at least two letters long,
        /// followed by a colon. Keys are compared after Normalizar, so an accented UTILIZAÇÃO still
        /// equals UTILIZACAO in the ignored list.
        /// </summary>
        private static readonly Regex myRegex_Nota = new Regex(@"(?<chave>\b[A-ZÀ-Ú][A-ZÀ-Ú]+(?:\s+[A-ZÀ-Ú]+)*)\s*:");

        // As palavras de estilo descritas na linha (IMPORTANTE:, UTILIZACAO:, FOTO:, etc) nao sao notas de acabamento
        private static readonly string[] myChaves_Ignoradas = new string[] { "FOTO", "IMPORTANTE", "UTILIZACAO" };

        /// <summary>
        /// The lazy name stops before a parenthesis, Ø, digit, lower-case letter or position word.
        /// For "NERO LATERAL 0,50 x 0,50" the name is NERO and the lookahead leaves " LATERAL 0,50
        /// x 0,50" for measurement and qualifier parsing.
        /// </summary>
        private static readonly Regex myRegex_Nome = new Regex(@"^(?<nome>[A-ZÀ-Ú]+(?:\s+[A-ZÀ-Ú]+)*?)(?=\s*(?:\(|Ø|\d|[a-z]|CENTRO|LATERAL|APOIO|DUPLA|$))");
        /// <summary>
        /// Tested on normalized text, but its length cuts the original text; this works because
        /// Normalizar outputs exactly one character per input character.
        /// </summary>
        private static readonly Regex myRegex_Puff = new Regex(@"^(?:MESA PUFF|M\. P\.)\s+");
        /// <summary>
        /// Order matters: Pegar_Nota pairs the name with the first qualifier found, so LATERAL or
        /// APOIO wins over DUPLA or REDONDA.
        /// </summary>
        private static readonly string[] myQualificadores = new string[] { "LATERAL", "APOIO", "CENTRO", "DUPLA", "REDONDA" };
        /// <summary>
        /// A decimal-comma number in metres, such as 0,45, later converted to 45 cm.
        /// </summary>
        private const string cntNumero = @"\d+,\d+";

        public string Codigo
        {
            get
            {
                return cntCodigo;
            }
        }

        /// <summary>
        /// Returns one destination row per priced measurement; throws when the sheet yields none.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            var linhas = new List<clsLinha_Destino>();
            var planilha = Pegar_Planilha(objOrigem);
            var grade = new clsGrade(planilha, planilha.GetUsedRange());
            // Notes are read from the whole sheet first, so a note written below a product still
            // applies to it.
            var notas = Pegar_Notas(grade);

            // Last known product name, set by a single upper-case word in the first column or by a
            // name at the start of product text; rows without a name inherit it.
            string nome_atual = null;
            // Material of the last block that had its own material line, together with the first
            // product name of that block.
            string material_anterior = null;
            string nome_anterior = null;

            int linha = 0;
            while (linha < grade.Linhas)
            {
                if (grade.Vazia(linha))
                {
                    linha++;
                    continue;
                }

                // fim becomes the last row before the next blank row.
                int fim = linha;
                while (fim + 1 < grade.Linhas && !grade.Vazia(fim + 1)) fim++;

                string material_bloco = Pegar_Material_Bloco(grade, linha, fim);
                // A block without a material line can borrow one, see below.
                bool material_omisso = material_bloco == null;
                string nome_inicial = null;

                int i = linha;
                while (i <= fim)
                {
                    string nome = grade.Texto(i, 0);
                    // Only a lone word of upper-case letters, with no spaces or digits, counts as
                    // a product name here.
                    if (Regex.IsMatch(nome, @"^[A-ZÀ-Ú]+$")) nome_atual = nome;

                    string coluna_c = grade.Texto(i, 2);
                    // A BASES row has sizes on this row and prices on the next, so both rows are
                    // consumed.
                    if (Normalizar(coluna_c).StartsWith("BASES"))
                    {
                        Processar_Bases(grade, i, coluna_c, objContexto, linhas);
                        i += 2;
                        continue;
                    }

                    // Third column first, then fourth; the break below stops after the first
                    // product found, so a row yields at most one product.
                    foreach (int coluna in new int[] { 2, 3 })
                    {
                        string texto = grade.Texto(i, coluna);
                        if (texto.Length == 0) continue;

                        double? custo = grade.Numero_Direita(i, coluna);
                        if (!custo.HasValue) continue;

                        // May replace nome_atual; returns null when the text has no measurement,
                        // and the next column is tried.
                        var produto = Pegar_Produto(texto, ref nome_atual, i);
                        if (produto == null) continue;

                        // Records which product the block belongs to, used when a later block
                        // reuses this material.
                        if (nome_inicial == null) nome_inicial = nome_atual;
                        // Example: a block for NERO with material LACA, then a block with no
                        // material line whose first product is also NERO, gets LACA; if the second
                        // block were DREAM, it gets no material.
                        string material = material_omisso ? (nome_anterior == nome_atual ? material_anterior : null) : material_bloco;
                        Montar_Linhas(produto, nome_atual, material, notas, custo, objContexto, linhas);
                        break;
                    }

                    i++;
                }

                // Blocks without their own material do not overwrite the remembered one.
                if (!material_omisso)
                {
                    material_anterior = material_bloco;
                    nome_anterior = nome_inicial;
                }

                linha = fim + 1;
            }

            if (linhas.Count == 0) throw new Exception("Nenhuma mesa com medida e preço foi encontrada na planilha de origem.");

            return linhas;
        }

        /// <summary>
        /// The exact-name pass runs over all sheets before the partial pass, so an exact match wins
        /// even if a partial match comes earlier.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet planilha in objOrigem.Worksheets)
            {
                if (string.Equals(planilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return planilha;
            }

            foreach (Worksheet planilha in objOrigem.Worksheets)
            {
                if (Normalizar(planilha.Name).Contains("FABRICA")) return planilha;
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Notas de acabamento escritas na coluna A das mesas a que se aplicam.
        /// </summary>
        private static Dictionary<string, string> Pegar_Notas(clsGrade objGrade)
        {
            // Keys are stored normalized; a key repeated in a later cell replaces the earlier
            // note.
            var notas = new Dictionary<string, string>();

            for (int linha = 0; linha < objGrade.Linhas; linha++)
            {
                string texto = objGrade.Texto(linha, 0);
                MatchCollection marcas = myRegex_Nota.Matches(texto);

                int i = 0;
                while (i < marcas.Count)
                {
                    string chave = Normalizar(marcas[i].Groups["chave"].Value);
                    // Ignored keys are skipped but still end the previous note, since each note
                    // stops at the next match.
                    if (Array.IndexOf(myChaves_Ignoradas, chave) >= 0) { i++; continue; }

                    int inicio = marcas[i].Index + marcas[i].Length;
                    // Example: "NERO: laca / lâmina RHODES: inox" gives NERO = "laca / lâmina" and
                    // RHODES = "inox".
                    int fim = i + 1 < marcas.Count ? marcas[i + 1].Index : texto.Length;
                    notas[chave] = texto.Substring(inicio, fim - inicio).Trim();

                    i++;
                }
            }

            return notas;
        }

        /// <summary>
        /// O material de acabamento fica em uma linha so, desligado dos produtos.
        /// </summary>
        private static string Pegar_Material_Bloco(clsGrade objGrade, int iInicio, int iFim)
        {
            // Checks the first and third columns row by row and returns the first candidate, or
            // null when the block has none.
            for (int linha = iInicio; linha <= iFim; linha++)
            {
                foreach (int coluna in new int[] { 0, 2 })
                {
                    string texto = objGrade.Texto(linha, coluna);
                    if (texto.Length == 0 || texto.Length > cntTamanho_Maximo_Material) continue;
                    // Texts with a colon are notes, except photo captions, whose text after
                    // "Foto:" is taken as material.
                    if (texto.Contains(":") && !texto.StartsWith("Foto")) continue;
                    // Third-column text with a price to its right, or that parses as a
                    // measurement, is a product, not a material.
                    if (coluna == 2 && (objGrade.Numero_Direita(linha, coluna).HasValue || Pegar_Medida(texto) != null)) continue;
                    // A lone upper-case word in the first column is a product name.
                    if (coluna == 0 && Regex.IsMatch(texto, @"^[A-ZÀ-Ú]+$")) continue;

                    string material = Regex.Replace(texto, @"^Foto:\s*", "");
                    // Removes a dimension such as "0,45 x 0,45 m" from the caption; if nothing
                    // remains, the search continues.
                    material = Regex.Replace(material, @"\d+,\d+\s*x\s*\d+,\d+\s*m\s*", "").Trim();
                    if (material.Length > 0) return material;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns an accessory, a sized product, or null when no measurement is found; throws when
        /// no product name is known yet.
        /// </summary>
        private static clsProduto Pegar_Produto(string sTexto, ref string sNome_Atual, int iLinha)
        {
            string normalizado = Normalizar(sTexto);
            var produto = new clsProduto();

            // Accessories keep their whole text upper-cased as description and belong to the
            // current product name.
            if (normalizado.StartsWith("BANDEJA OPCIONAL") || normalizado.StartsWith("KIT "))
            {
                if (sNome_Atual == null) throw new Exception(string.Format("O acessório da linha {0} da origem vem antes de qualquer produto.", iLinha + 1));
                produto.Acessorio = true;
                produto.Texto_Acessorio = sTexto.ToUpper().Replace(" / ", "/");
                return produto;
            }

            string resto = sTexto;

            Match mPuff = myRegex_Puff.Match(normalizado);
            if (mPuff.Success)
            {
                produto.Puff = true;
                resto = sTexto.Substring(mPuff.Length);
            }

            Match mNome = myRegex_Nome.Match(resto);
            // Names shorter than three letters are not accepted, leaving the text intact and the
            // previous name in force.
            if (mNome.Success && mNome.Groups["nome"].Value.Trim().Length >= 3)
            {
                // Because this is a ref parameter, the new name also becomes Processar's current
                // name for the following rows.
                sNome_Atual = mNome.Groups["nome"].Value.Trim();
                resto = resto.Substring(mNome.Length);
            }

            if (sNome_Atual == null) throw new Exception(string.Format("O produto da linha {0} da origem não tem nome.", iLinha + 1));

            // Measured only on the text after the puff prefix and name.
            produto.Medida = Pegar_Medida(resto);
            if (produto.Medida == null) return null;

            string texto = Normalizar(resto);
            // Qualifiers must be whole words, so LATERAL inside a longer word is not counted.
            foreach (string qualificador in myQualificadores)
            {
                if (Regex.IsMatch(texto, @"\b" + qualificador + @"\b")) produto.Qualificadores.Add(qualificador);
            }

            // Only a single digit is read, e.g. "MESA COM 4 CANTONEIRAS" becomes "C/ 4
            // CANTONEIRAS".
            Match mCadeiras = Regex.Match(texto, @"MESA COM (?<n>\d) CANTONEIRAS");
            if (mCadeiras.Success) produto.Qualificadores.Add("C/ " + mCadeiras.Groups["n"].Value + " CANTONEIRAS");

            // Marks per-piece prices, which keeps DUPLA sizes as separate rows in Montar_Linhas.
            if (Regex.IsMatch(texto, @"\(CADA\)")) produto.Qualificadores.Add("PRECO POR UNIDADE");

            return produto;
        }

        /// <summary>
        /// Medidas em centimetro. Largura x profundidade x altura; o ultimo numero pode ser a altura.
        /// </summary>
        private static clsMedida Pegar_Medida(string sTexto)
        {
            // Returns null when no size is found; all values come out in centimetres.
            string texto = Normalizar(sTexto);
            var medida = new clsMedida();

            // Diameters are stored as Profundidade with no Largura. "Ø 0,45 / 0,60 X 0,40 M DE
            // ALTURA" gives items with depth 45 and 60, both with height 40.
            if (texto.Contains("Ø") || texto.Contains("DIAMETRO"))
            {
                double? altura = null;
                Match mAltura = Regex.Match(texto, @"X\s*(?<altura>\d+,\d+)\s*(?:M\s*)?(?:DE\s+)?ALTURA");
                if (mAltura.Success) altura = Converter_Centimetro(mAltura.Groups["altura"].Value);

                string diametros = mAltura.Success ? texto.Substring(0, mAltura.Index) : texto;
                foreach (Match diametro in Regex.Matches(diametros, cntNumero)) medida.Itens.Add(new clsItem(null, Converter_Centimetro(diametro.Value), altura));

                return medida.Itens.Count > 0 ? medida : null;
            }

            double? largura = null;
            // A full "a X b [X c]" group sets the width; a lone number after it reuses that width
            // with itself as depth. "1,20 X 0,60 X 0,40 / 1,40" gives 120x60x40 and 120x140. Lone
            // numbers before any pair are ignored.
            MatchCollection itens = Regex.Matches(texto, @"(?<a>\d+,\d+)(?:\s*M)?(?:\s*X\s*(?<b>\d+,\d+)(?:\s*M)?(?:\s*X\s*(?<c>\d+,\d+))?)?");
            foreach (Match item in itens)
            {
                if (item.Groups["b"].Success)
                {
                    largura = Converter_Centimetro(item.Groups["a"].Value);
                    double? altura = item.Groups["c"].Success ? Converter_Centimetro(item.Groups["c"].Value) : (double?)null;
                    medida.Itens.Add(new clsItem(largura, Converter_Centimetro(item.Groups["b"].Value), altura));
                }
                else if (largura.HasValue)
                {
                    medida.Itens.Add(new clsItem(largura, Converter_Centimetro(item.Groups["a"].Value), null));
                }
            }

            return medida.Itens.Count > 0 ? medida : null;
        }

        /// <summary>
        /// Adds one destination row per measurement item, or a single row for an accessory or a
        /// DUPLA set.
        /// </summary>
        private static void Montar_Linhas(clsProduto objProduto, string sNome, string sMaterial, Dictionary<string, string> dicNotas, double? nCusto, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            if (objProduto.Acessorio)
            {
                // Accessory rows carry no dimensions.
                listLinhas.Add(Montar_Linha(objContexto, cntTipo_Acessorio, sNome, objProduto.Texto_Acessorio, null, nCusto));
                return;
            }

            string tipo = cntTipo_Centro;
            if (objProduto.Puff) tipo = cntTipo_Puff;
            else if (objProduto.Qualificadores.Contains("LATERAL")) tipo = cntTipo_Lateral;
            else if (objProduto.Qualificadores.Contains("APOIO")) tipo = cntTipo_Apoio;

            // A matching note can override the type, supply a height and add finish terms.
            string nota = Pegar_Nota(dicNotas, sNome, objProduto);
            double? nAltura = null;

            if (nota != null)
            {
                string chave = Normalizar(nota);
                if (Regex.IsMatch(chave, @"^PUFF\b")) tipo = cntTipo_Puff;
                else if (chave.StartsWith(cntTipo_Lateral)) tipo = cntTipo_Lateral;
                else if (chave.StartsWith("MESA DE APOIO")) tipo = cntTipo_Apoio;

                // Strips a leading type phrase, optional Ø and slash, so only finish text remains.
                nota = Regex.Replace(nota, @"^(mesa de centro|mesa lateral|mesa de apoio|mesa|puff)\s*(Ø\s*)?/?\s*", "", RegexOptions.IgnoreCase);

                // The height here is an integer already in centimetres, e.g. "com 40 cm de altura"
                // gives 40; it fills only items without their own height.
                Match mAltura = Regex.Match(nota, @"(?:com\s+)?(?<altura>\d+)\s*cms?\s+de\s+altura", RegexOptions.IgnoreCase);
                if (mAltura.Success)
                {
                    nAltura = double.Parse(mAltura.Groups["altura"].Value, CultureInfo.InvariantCulture);
                    nota = nota.Remove(mAltura.Index, mAltura.Length);
                }

                // Drops an "opções com" prefix and the phrase "custam o mesmo valor".
                nota = Regex.Replace(nota, @"^\s*op[cç][oõ]es\s+com\s+|\s*custam\s+o\s+mesmo\s+valor\.?", "", RegexOptions.IgnoreCase);
            }

            var acabamentos = new List<string>();
            // Position words only set the type; other qualifiers lead the description.
            foreach (string qualificador in objProduto.Qualificadores)
            {
                if (qualificador != "LATERAL" && qualificador != "APOIO" && qualificador != "CENTRO") acabamentos.Add(qualificador);
            }

            List<clsItem> itens = objProduto.Medida.Itens;
            // A DUPLA set priced together becomes one row without width or depth, its diameters in
            // the text; depths 45 and 60 add "Ø 45/60 CM", keeping the first item's height.
            if (objProduto.Qualificadores.Contains("DUPLA") && !objProduto.Qualificadores.Contains("PRECO POR UNIDADE"))
            {
                var diametros = new List<string>();
                foreach (clsItem item in itens) diametros.Add(Convert.ToString(item.Profundidade, CultureInfo.InvariantCulture));
                acabamentos.Add("Ø " + string.Join("/", diametros) + " CM");
                itens = new List<clsItem> { new clsItem(null, null, itens[0].Altura) };
            }

            // Note terms come before material terms; each slash-separated term is space-collapsed,
            // trimmed of spaces, periods and commas, upper-cased, and kept once.
            foreach (string trecho in new string[] { nota, sMaterial })
            {
                if (string.IsNullOrEmpty(trecho)) continue;
                foreach (string termo in trecho.Split('/'))
                {
                    string valor = Regex.Replace(termo, @"\s+", " ").Trim(' ', '.', ',').ToUpper();
                    if (valor.Length > 0 && !acabamentos.Contains(valor)) acabamentos.Add(valor);
                }
            }

            string sDescricao = string.Join(", ", acabamentos);
            if (sDescricao.Length == 0 && myDescricoes_FENVETOR.ContainsKey(sNome.ToUpper())) sDescricao = myDescricoes_FENVETOR[sNome.ToUpper()];

            // Each measurement item gets its own row with the same cost.
            foreach (clsItem item in itens)
            {
                clsLinha_Destino linha = Montar_Linha(objContexto, tipo, sNome, sDescricao, item, nCusto);
                if (!linha.Altura.HasValue) linha.Altura = nAltura;
                listLinhas.Add(linha);
            }
        }

        /// <summary>
        /// Matches a note key equal to the name, or one that starts the name plus first qualifier;
        /// the longest wins. NERO with LATERAL picks key "NERO LATERAL" over "NERO".
        /// </summary>
        private static string Pegar_Nota(Dictionary<string, string> dicNotas, string sNome, clsProduto objProduto)
        {
            string nome = Normalizar(sNome);
            string completo = nome + (objProduto.Qualificadores.Count > 0 ? " " + objProduto.Qualificadores[0] : string.Empty);

            string melhor = null;
            foreach (string chave in dicNotas.Keys)
            {
                if ((completo.StartsWith(chave) || nome == chave) && (melhor == null || chave.Length > melhor.Length)) melhor = chave;
            }

            return melhor == null ? null : dicNotas[melhor];
        }

        /// <summary>
        /// Expects "BASES - NAME description" text; sizes are read from the fourth column onward
        /// and each size's price from the same column one row below.
        /// </summary>
        private static void Processar_Bases(clsGrade objGrade, int iLinha, string sTexto, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            string descricao = Regex.Replace(sTexto, @"^BASES\s*-+\s*", "", RegexOptions.IgnoreCase);
            // The name is the first upper-case word; everything after it becomes the upper-cased
            // description.
            Match mNome = Regex.Match(descricao, @"^(?<nome>[A-ZÀ-Ú]+)\s+(?<descricao>.+)$");
            if (!mNome.Success) throw new Exception(string.Format("O nome da base não foi encontrado em \"{0}\" (linha {1} da origem).", sTexto, iLinha + 1));

            for (int coluna = 3; coluna < objGrade.Colunas; coluna++)
            {
                string texto = objGrade.Texto(iLinha, coluna);
                double? custo = objGrade.Numero(iLinha + 1, coluna);
                // Columns missing either the size text or a numeric price are skipped.
                if (texto.Length == 0 || !custo.HasValue) continue;

                var medida = Pegar_Medida(texto);
                if (medida == null) throw new Exception(string.Format("A medida \"{0}\" da base da linha {1} da origem não foi reconhecida.", texto, iLinha + 1));

                foreach (clsItem item in medida.Itens) listLinhas.Add(Montar_Linha(objContexto, cntTipo_Base, mNome.Groups["nome"].Value, mNome.Groups["descricao"].Value.ToUpper(), item, custo));
            }
        }

        /// <summary>
        /// Reference and name are both the upper-cased name; dimensions are set only when an item
        /// is given.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sTipo, string sNome, string sDescricao, clsItem objItem, double? nCusto)
        {
            var linha = new clsLinha_Destino();

            linha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            linha.Fornecedor = objContexto.Nome_Fornecedor;
            linha.Tipo_Produto = sTipo;
            linha.Nome_Produto = sNome.ToUpper();
            linha.Referencia_Fornecedor = sNome.ToUpper();
            linha.Descricao_Acabamento = sDescricao;
            linha.Linha_Produto = cntLinha_Produto;
            linha.Unidade = cntUnidade;
            linha.Custo = nCusto;

            if (objItem != null)
            {
                linha.Largura = objItem.Largura;
                linha.Profundidade = objItem.Profundidade;
                linha.Altura = objItem.Altura;
            }

            return linha;
        }

        /// <summary>
        /// "0,45" becomes 0.45 and then 45; text that does not parse yields null.
        /// </summary>
        private static double? Converter_Centimetro(string sValor)
        {
            double valor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out valor)) return null;
            return Math.Round(valor * 100);
        }

        /// <summary>
        /// Keeps only the first character of each FormD decomposition, dropping accents (Ç to C, Ã
        /// to A), then upper-cases; the result has the same length as the input.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            var tex = new StringBuilder();
            foreach (char c in sTexto)
            {
                string decomposto = c.ToString().Normalize(NormalizationForm.FormD);
                tex.Append(decomposto.Length > 0 ? decomposto[0] : c);
            }

            return tex.ToString().ToUpper();
        }

        /// <summary>
        /// Addresses cells relative to the top-left of the used range, so column 0 is the range's
        /// first column.
        /// </summary>
        private class clsGrade
        {
            private readonly Worksheet myPlanilha;
            private readonly int myLinha_Inicial;
            private readonly int myColuna_Inicial;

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

            public string Texto(int iLinha, int iColuna)
            {
                // Positions past the range read as empty.
                if (iLinha >= Linhas || iColuna >= Colunas) return string.Empty;

                Cell celula = myPlanilha.Cells[myLinha_Inicial + iLinha, myColuna_Inicial + iColuna];
                // Numeric cells read as empty text; their values come only from Numero.
                if (celula.Value.IsEmpty || !celula.Value.IsText) return string.Empty;

                return Regex.Replace(celula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
            }

            public double? Numero(int iLinha, int iColuna)
            {
                if (iLinha >= Linhas || iColuna >= Colunas) return null;

                Cell celula = myPlanilha.Cells[myLinha_Inicial + iLinha, myColuna_Inicial + iColuna];
                return celula.Value.IsNumeric ? celula.Value.NumericValue : (double?)null;
            }

            /// <summary>
            /// Returns the first numeric cell strictly right of the given column, or null if none.
            /// </summary>
            public double? Numero_Direita(int iLinha, int iColuna)
            {
                for (int coluna = iColuna + 1; coluna < Colunas; coluna++)
                {
                    double? numero = Numero(iLinha, coluna);
                    if (numero.HasValue) return numero;
                }

                return null;
            }

            /// <summary>
            /// A row counts as empty when every cell is empty or displays only whitespace.
            /// </summary>
            public bool Vazia(int iLinha)
            {
                for (int coluna = 0; coluna < Colunas; coluna++)
                {
                    Cell celula = myPlanilha.Cells[myLinha_Inicial + iLinha, myColuna_Inicial + coluna];
                    if (!celula.Value.IsEmpty && celula.DisplayText.Trim().Length > 0) return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Parsed row content; Medida stays null for accessories.
        /// </summary>
        private class clsProduto
        {
            public clsProduto()
            {
                Qualificadores = new List<string>();
            }

            public bool Acessorio { get; set; }
            public string Texto_Acessorio { get; set; }
            public bool Puff { get; set; }
            public List<string> Qualificadores { get; private set; }
            public clsMedida Medida { get; set; }
        }

        private class clsMedida
        {
            public clsMedida()
            {
                Itens = new List<clsItem>();
            }

            public List<clsItem> Itens { get; private set; }
        }

        /// <summary>
        /// Sizes in centimetres; for diameter sizes Largura is null and Profundidade holds the
        /// diameter.
        /// </summary>
        private class clsItem
        {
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
    }
}

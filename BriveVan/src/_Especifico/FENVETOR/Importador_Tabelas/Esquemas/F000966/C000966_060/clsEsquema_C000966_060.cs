/*
 * Reads the manufacturer price sheet of a workbook and turns each priced table, puff, base or
 * accessory into destination rows with sizes in centimetres. Processar walks the used range in
 * blocks of consecutive non-empty rows. It carries the current product name from row to row, and
 * the last block's material from block to block. Each product cell in the third or fourth column
 * is parsed by Pegar_Produto and Pegar_Medida, then expanded by Montar_Linhas into one row per
 * measured size. The description comes from the qualifiers, the matching note gathered beforehand
 * by Pegar_Notas, and the block material. Rows starting with BASES go to Processar_Bases, which
 * also reads the price row beneath; clsGrade makes every index relative to the used range.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_060
{
    /// <summary>
    /// Esquema da FENVETOR (fabricante): planilha PreçosFabrica, com as medidas (em metros) de cada produto.
    /// </summary>
    public class clsEsquema_C000966_060 : IEsquema
    {
        /// <summary>
        /// Schema code exposed through Codigo.
        /// </summary>
        public const string cntCodigo = "000966_060";

        /// <summary>
        /// Preferred sheet name, compared trimmed and case-insensitively before Pegar_Planilha
        /// falls back to searching for FABRICA.
        /// </summary>
        private const string cntPlanilha_Origem = "PreçosFabrica";
        /// <summary>
        /// Values written into Tipo_Produto; MESA CENTRO is the default that Montar_Linhas narrows
        /// from the product flags and the note.
        /// </summary>
        private const string cntTipo_Centro = "MESA CENTRO";
        private const string cntTipo_Lateral = "MESA LATERAL";
        private const string cntTipo_Apoio = "MESA APOIO";
        private const string cntTipo_Puff = "PUFF";
        private const string cntTipo_Base = "BASE MESA CENTRO";
        private const string cntTipo_Acessorio = "ACESSORIO";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        /// <summary>
        /// Texts longer than this are never taken as block material, so long paragraphs stay out of
        /// the description.
        /// </summary>
        private const int cntTamanho_Maximo_Material = 80;
        /// <summary>
        /// A number with a decimal comma, as the sheet writes metres (e.g. 0,60); used to pick out
        /// diameters.
        /// </summary>
        private const string cntNumero = @"\d+,\d+";

        public string Codigo { get { return cntCodigo; } }

        /// <summary>
        /// Descrição usada quando o produto não tem nota, qualificador nem material.
        /// </summary>
        private static readonly Dictionary<string, string> myDescricoes_FENVETOR = new Dictionary<string, string>()
        {
            { "DREAM", "AÇO INOX, LACAS OU LÂMINAS SEM CRISTAL" },
            { "NERO", "TODOS OS ACABAMENTOS DISPONÍVEIS" },
            { "RHODES", "TODOS OS ACABAMENTOS DISPONÍVEIS" }
        };

        /// <summary>
        /// Returns the destination rows in sheet order. Throws if the sheet is missing, if a
        /// product or accessory comes before any family name, if a base row cannot be read, or if
        /// nothing was produced.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listLinhas = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            clsGrade objGrade = new clsGrade(objPlanilha, objPlanilha.GetUsedRange());
            // Notes are gathered from the whole sheet first, so a note can apply to products above
            // it.
            Dictionary<string, string> dicNotas = Pegar_Notas(objGrade);

            // State carried across rows and blocks: the current family name, and the material of
            // the last block that had its own material together with the name that block began
            // with.
            string sNome_Atual = null;
            string sMaterial_Base = null;
            string sNome_Material_Base = null;
            int iLinha = 0;
            while (iLinha < objGrade.Linhas)
            {
                // Blank rows separate blocks; a block is the run of non-empty rows from here to
                // iFim.
                if (objGrade.Vazia(iLinha))
                {
                    iLinha++;
                    continue;
                }
                int iFim = iLinha;
                while ((iFim + 1 < objGrade.Linhas) && !objGrade.Vazia(iFim + 1))
                    iFim++;

                string sMaterial_Bloco = Pegar_Material_Bloco(objGrade, iLinha, iFim);
                bool bHerda_Material = (sMaterial_Bloco == null);
                string sNome_Material_Bloco = null;
                for (int iIndice = iLinha; iIndice <= iFim; iIndice++)
                {
                    string sA = objGrade.Texto(iIndice, 0);
                    // A single uppercase word with no spaces or digits in the first column is a
                    // family heading, e.g. NERO, and sets the name for the rows after it.
                    if (Regex.IsMatch(sA, @"^[A-ZÀ-Ú]+$"))
                        sNome_Atual = sA;

                    string sB = objGrade.Texto(iIndice, 2);
                    // Base rows are recognised on the normalized text, so case and accents do not
                    // matter. The extra increment, together with the loop's own, skips the price
                    // row that Processar_Bases reads under the base row.
                    if (Normalizar(sB).StartsWith("BASES"))
                    {
                        Processar_Bases(objGrade, iIndice, sB, objContexto, listLinhas);
                        iIndice++; // pula a linha dos preços das bases
                        continue;
                    }

                    // The product cell may sit in either column, but it needs a number somewhere
                    // to its right, which becomes the cost. Only the first column that yields a
                    // product is used for the row.
                    foreach (int iColuna in new int[] { 2, 3 })
                    {
                        string sTexto = objGrade.Texto(iIndice, iColuna);
                        if (sTexto.Length == 0)
                            continue;
                        double? dValor = objGrade.Numero_Direita(iIndice, iColuna);
                        if (!dValor.HasValue)
                            continue;
                        // Pegar_Produto may change sNome_Atual when the cell starts with its own
                        // name. It returns null when no measurement is found, so priced free text
                        // is skipped.
                        clsProduto objProduto = Pegar_Produto(sTexto, ref sNome_Atual, iIndice);
                        if (objProduto == null)
                            continue;
                        // The block's material is tied to the first product name seen in the
                        // block.
                        if (sNome_Material_Bloco == null)
                            sNome_Material_Bloco = sNome_Atual;

                        // A block without material inherits the previous one only when the
                        // previous block began with the same family name; otherwise the product
                        // gets no material.
                        string sMaterial = (bHerda_Material ? (sNome_Material_Base == sNome_Atual ? sMaterial_Base : null) : sMaterial_Bloco);

                        Montar_Linhas(objProduto, sNome_Atual, sMaterial, dicNotas, dValor,
                                      objContexto, listLinhas);
                        break;
                    }
                }
                // Only blocks with their own material replace the inherited pair; blocks without
                // it leave it as it was for the blocks that follow.
                if (!bHerda_Material)
                {
                    sMaterial_Base = sMaterial_Bloco;
                    sNome_Material_Base = sNome_Material_Bloco;
                }
                iLinha = iFim + 1;
            }

            // An empty result is treated as an unreadable source rather than returned.
            if (listLinhas.Count == 0)
                throw new Exception("Nenhuma mesa com medida e preço foi encontrada na planilha de origem.");
            return listLinhas;
        }

        // -----------------------------
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // Worksheets are checked in workbook order and the first hit wins, in both passes.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Fallback: the first sheet whose name, uppercased and with accents stripped,
                // contains FABRICA, e.g. "Preços Fábrica".
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }
            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        // -----------------------------
        private static readonly Regex myRegex_Nota = new Regex(@"(?<chave>\b[A-ZÀ-Ú][A-ZÀ-Ú]+(?:\s+[A-ZÀ-Ú]+)*)\s*:");
        /// <summary>
        /// Compared with normalized keys, so UTILIZAÇÃO in the sheet is ignored as UTILIZACAO. A
        /// key is two or more uppercase letters, possibly several words, followed by a colon.
        /// </summary>
        private static readonly string[] myChaves_Ignoradas = new string[] { "FOTO", "IMPORTANTE", "UTILIZACAO" };

        /// <summary>
        /// As notas da primeira coluna, no formato "CHAVE : texto", indexadas pela chave normalizada.
        /// </summary>
        private static Dictionary<string, string> Pegar_Notas(clsGrade objGrade)
        {
            Dictionary<string, string> dicRetorno = new Dictionary<string, string>();
            for (int iLinha = 0; iLinha < objGrade.Linhas; iLinha++)
            {
                string sTexto = objGrade.Texto(iLinha, 0);
                MatchCollection objCorresp = myRegex_Nota.Matches(sTexto);
                // One cell can hold several notes. Each note's text runs from the end of its key
                // and colon to the start of the next key, e.g. "NERO: lacas DREAM CENTRO: inox"
                // gives NERO -> "lacas" and DREAM CENTRO -> "inox".
                for (int iIndice = 0; iIndice < objCorresp.Count; iIndice++)
                {
                    string sChave = Normalizar(objCorresp[iIndice].Groups["chave"].Value);
                    // An ignored key still ends the note before it, because the end is taken from
                    // the next match's position whatever its key.
                    if (Array.IndexOf(myChaves_Ignoradas, sChave) >= 0)
                        continue;
                    int iInicio = objCorresp[iIndice].Index + objCorresp[iIndice].Length;
                    int iFim = (iIndice + 1 < objCorresp.Count ? objCorresp[iIndice + 1].Index : sTexto.Length);
                    // A later note with the same normalized key overwrites an earlier one.
                    dicRetorno[sChave] = sTexto.Substring(iInicio, iFim - iInicio).Trim();
                }
            }
            return dicRetorno;
        }

        /// <summary>
        /// O material mencionado no bloco (fora da lista de medidas), para estampar em todos os produtos do bloco.
        /// </summary>
        private static string Pegar_Material_Bloco(clsGrade objGrade, int iInicio, int iFim)
        {
            // Rows are scanned top to bottom, and in each row the first column is checked before
            // the third, so the first text that survives the filters wins.
            for (int iLinha = iInicio; iLinha <= iFim; iLinha++)
            {
                foreach (int iColuna in new int[] { 0, 2 })
                {
                    string sTexto = objGrade.Texto(iLinha, iColuna);
                    if (sTexto.Length == 0 || sTexto.Length > cntTamanho_Maximo_Material)
                        continue;
                    // Texts with a colon are notes and are skipped, except photo captions, whose
                    // prefix is stripped below.
                    if (sTexto.Contains(":") && !sTexto.StartsWith("Foto"))
                        continue;
                    // In the third column, anything priced or readable as a measurement is a
                    // product, not material.
                    if ((iColuna == 2) && (objGrade.Numero_Direita(iLinha, iColuna).HasValue || (Pegar_Medida(sTexto) != null)))
                        continue;
                    if ((iColuna == 0) && Regex.IsMatch(sTexto, @"^[A-ZÀ-Ú]+$"))
                        continue; // o nome do produto
                    string sResultado = Regex.Replace(sTexto, @"^Foto:\s*", "");
                    // Leftover sizes are removed: "Foto: 1,20 x 0,60 m Laca branca" gives "Laca
                    // branca".
                    sResultado = Regex.Replace(sResultado, @"\d+,\d+\s*x\s*\d+,\d+\s*m\s*", "").Trim();
                    if (sResultado.Length > 0)
                        return sResultado;
                }
            }
            // Null makes Processar fall back to the inherited material.
            return null;
        }

        /// <summary>
        /// The lazy match stops the name before "(", "Ø", a digit, a lowercase letter, or
        /// CENTRO/LATERAL/APOIO/DUPLA. Example: "NERO CENTRO 1,20x0,60m" gives "NERO", and the rest
        /// is left for the measurement and qualifiers.
        /// </summary>
        private static readonly Regex myRegex_Nome = new Regex(@"^(?<nome>[A-ZÀ-Ú]+(?:\s+[A-ZÀ-Ú]+)*?)(?=\s*(?:\(|Ø|\d|[a-z]|CENTRO|LATERAL|APOIO|DUPLA|$))");
        /// <summary>
        /// Matched on the normalized text. Normalizar keeps one character per input character, so
        /// the match length also cuts the original text correctly.
        /// </summary>
        private static readonly Regex myRegex_Puff = new Regex(@"^(?:MESA PUFF|M\. P\.)\s+");
        /// <summary>
        /// This order is the order qualifiers are stored. It decides which qualifier Pegar_Nota
        /// uses first and the order in which qualifiers appear in the description.
        /// </summary>
        private static readonly string[] myQualificadores = new string[] { "LATERAL", "APOIO", "CENTRO", "DUPLA", "REDONDA" };

        /// <summary>
        /// Lê o produto de uma célula: acessório, ou nome (opcional), medidas e qualificadores.
        /// </summary>
        private static clsProduto Pegar_Produto(string sTexto, ref string sNome_Atual, int iLinha)
        {
            string sNormalizado = Normalizar(sTexto);
            clsProduto objProduto = new clsProduto();
            // Accessories carry no measurement and borrow the current family name, hence the error
            // when none has been seen yet. "KIT" must be followed by a space.
            if (sNormalizado.StartsWith("BANDEJA OPCIONAL") || sNormalizado.StartsWith("KIT "))
            {
                if (sNome_Atual == null)
                    throw new Exception("O acessório da linha " + (iLinha + 1) + " da origem vem antes de qualquer produto.");
                objProduto.Acessorio = true;
                objProduto.Texto_Acessorio = sTexto.ToUpper().Replace(" / ", "/");
                return objProduto;
            }

            string sResto = sTexto;

            // Puffs vêm como "MESA PUFF" ou "M. P.".
            Match objRegex_Puff = myRegex_Puff.Match(sNormalizado);
            if (objRegex_Puff.Success)
            {
                objProduto.Puff = true;
                sResto = sTexto.Substring(objRegex_Puff.Length);
            }

            Match objRegex_Nome = myRegex_Nome.Match(sResto);
            // Names shorter than three letters are ignored and the previous name is kept. A name
            // found here updates the caller's current name for the following rows.
            if (objRegex_Nome.Success && (objRegex_Nome.Groups["nome"].Value.Trim().Length >= 3))
            {
                sNome_Atual = objRegex_Nome.Groups["nome"].Value.Trim();
                sResto = sResto.Substring(objRegex_Nome.Length);
            }
            if (sNome_Atual == null)
                throw new Exception("O produto da linha " + (iLinha + 1) + " da origem não tem nome.");

            // Without a measurement the cell is not a product. Null sends the caller on to the
            // next column.
            objProduto.Medida = Pegar_Medida(sResto);
            if (objProduto.Medida == null)
                return null;

            string sResto_Normalizado = Normalizar(sResto);
            foreach (string sQualificador in myQualificadores)
            {
                // Word boundaries keep a qualifier from matching inside a longer word.
                if (Regex.IsMatch(sResto_Normalizado, @"\b" + sQualificador + @"\b"))
                    objProduto.Qualificadores.Add(sQualificador);
            }
            // E.g. "MESA COM 4 CANTONEIRAS" adds "C/ 4 CANTONEIRAS"; only a single-digit count is
            // read.
            Match objRegex_Cantoneiras = Regex.Match(sResto_Normalizado, @"MESA COM (?<n>\d) CANTONEIRAS");
            if (objRegex_Cantoneiras.Success)
                objProduto.Qualificadores.Add("C/ " + objRegex_Cantoneiras.Groups["n"].Value + " CANTONEIRAS");
            // Per-unit price marker; it also keeps DUPLA tables from being merged into one row in
            // Montar_Linhas.
            if (Regex.IsMatch(sResto_Normalizado, @"\(CADA\)"))
                objProduto.Qualificadores.Add("PRECO POR UNIDADE");
            return objProduto;
        }

        /// <summary>
        /// Medidas em metros ("1,117x1,096m", opcionalmente com altura), convertidas para centímetros. Um número solto
        /// depois de uma medida é outra profundidade para a mesma largura. Com diâmetro ("Ø"), cada número é um
        /// diâmetro, com a altura informada depois de um "X".
        /// </summary>
        private static clsMedida Pegar_Medida(string sTexto)
        {
            string sNormalizado = Normalizar(sTexto);
            clsMedida objRetorno = new clsMedida();

            // Round items: each comma number before the height clause is a diameter, stored as
            // depth with no width, and every item shares the height. E.g. "Ø 0,60 / 0,80 x 0,45m
            // de altura" gives depths 60 and 80, each with height 45.
            if (sNormalizado.Contains("Ø") || sNormalizado.Contains("DIAMETRO"))
            {
                Match objRegex_Altura = Regex.Match(sNormalizado, @"X\s*(?<altura>\d+,\d+)\s*(?:M\s*)?(?:DE\s+)?ALTURA");
                double? dAltura = null;
                if (objRegex_Altura.Success)
                    dAltura = Converter_Centimetro(objRegex_Altura.Groups["altura"].Value);
                // Only the text before the height clause is scanned, so the height is not counted
                // as another diameter.
                string sPerimetros = (objRegex_Altura.Success ? sNormalizado.Substring(0, objRegex_Altura.Index) : sNormalizado);
                foreach (Match objOcorrencia in Regex.Matches(sPerimetros, cntNumero))
                {
                    objRetorno.Itens.Add(new clsItem(null, Converter_Centimetro(objOcorrencia.Value), dAltura));
                }
                return (objRetorno.Itens.Count > 0 ? objRetorno : null);
            }

            double? dLargura_Atual = null;
            // Each match is either a lone number or a width x depth pair with an optional third
            // value for height. An M unit may follow each of the first two values.
            MatchCollection objOcorrencias = Regex.Matches(sNormalizado, @"(?<a>\d+,\d+)(?:\s*M)?(?:\s*X\s*(?<b>\d+,\d+)(?:\s*M)?(?:\s*X\s*(?<c>\d+,\d+))?)?");
            foreach (Match objOcorrencia in objOcorrencias)
            {
                // A pair also sets the current width for any lone numbers after it.
                if (objOcorrencia.Groups["b"].Success)
                {
                    dLargura_Atual = Converter_Centimetro(objOcorrencia.Groups["a"].Value);
                    double? dAltura = (objOcorrencia.Groups["c"].Success ? Converter_Centimetro(objOcorrencia.Groups["c"].Value) : (double?)null);
                    objRetorno.Itens.Add(new clsItem(dLargura_Atual, Converter_Centimetro(objOcorrencia.Groups["b"].Value), dAltura));
                }
                else if (dLargura_Atual.HasValue)
                {
                    // A lone number reuses the last width: "1,20x0,60m 0,80" gives 120x60 and
                    // 120x80. A lone number before any pair is dropped.
                    objRetorno.Itens.Add(new clsItem(dLargura_Atual, Converter_Centimetro(objOcorrencia.Groups["a"].Value), null));
                }
            }
            // Null tells both Pegar_Produto and Processar_Bases that no measurement was found.
            return (objRetorno.Itens.Count > 0 ? objRetorno : null);
        }

        /// <summary>
        /// Define o tipo pelo produto e pela nota, monta a descrição com os qualificadores, a nota e o material, e
        /// gera uma linha por item da medida.
        /// </summary>
        private static void Montar_Linhas(clsProduto objProduto, string sNome, string sMaterial, Dictionary<string, string> dicNotas,
                                          double? dCusto, clsEsquema_Contexto objContexto, List<clsLinha_Destino> listLinhas)
        {
            // Accessories become a single row with no dimensions, named after the current family.
            if (objProduto.Acessorio)
            {
                listLinhas.Add(Montar_Linha(objContexto, cntTipo_Acessorio, sNome, objProduto.Texto_Acessorio, null, dCusto));
                return;
            }
            // Type is chosen first from the puff flag, then LATERAL, then APOIO, otherwise centre
            // table; a matching note below can still change it.
            string sTipo = cntTipo_Centro;
            if (objProduto.Puff)
                sTipo = cntTipo_Puff;
            else if (objProduto.Qualificadores.Contains("LATERAL"))
                sTipo = cntTipo_Lateral;
            else if (objProduto.Qualificadores.Contains("APOIO"))
                sTipo = cntTipo_Apoio;

            string sNota = Pegar_Nota(dicNotas, sNome, objProduto);

            double? dAltura = null;
            List<string> listDescricao = new List<string>();
            if (sNota != null)
            {
                string sNota_Normalizado = Normalizar(sNota);
                // When the note opens with a puff, side table or support table, that overrides the
                // type taken from the product's qualifiers.
                if (Regex.IsMatch(sNota_Normalizado, @"^PUFF\b"))
                    sTipo = cntTipo_Puff;
                else if (sNota_Normalizado.StartsWith(cntTipo_Lateral))
                    sTipo = cntTipo_Lateral;
                else if (sNota_Normalizado.StartsWith("MESA DE APOIO"))
                    sTipo = cntTipo_Apoio;
                // Strips the type words at the start of the note, e.g. "Mesa lateral Ø / laca"
                // leaves "laca".
                sNota = Regex.Replace(sNota, @"^(mesa de centro|mesa lateral|mesa de apoio|mesa|puff)\s*(Ø\s*)?/?\s*", "",
                        RegexOptions.IgnoreCase);
                // A height in the note is already in centimetres: "com 45 cm de altura" gives 45
                // with no conversion. It is cut from the text and only fills rows whose
                // measurement has no height.
                Match objRegex_Altura = Regex.Match(sNota, @"(?:com\s+)?(?<altura>\d+)\s*cms?\s+de\s+altura", RegexOptions.IgnoreCase);
                if (objRegex_Altura.Success)
                {
                    dAltura = Double.Parse(objRegex_Altura.Groups["altura"].Value, CultureInfo.InvariantCulture);
                    sNota = sNota.Remove(objRegex_Altura.Index, objRegex_Altura.Length);
                }
                // Removes a leading "opções com" and the "custam o mesmo valor" phrase, leaving
                // only the finishes.
                sNota = Regex.Replace(sNota, @"^\s*op[cç][oõ]es\s+com\s+|\s*custam\s+o\s+mesmo\s+valor\.?", "", RegexOptions.IgnoreCase);
            }

            foreach (string sQualificador in objProduto.Qualificadores)
            {
                // Qualifiers that set the type stay out of the description; DUPLA, REDONDA, the
                // cantoneiras count and the per-unit marker remain.
                if ((sQualificador == "LATERAL") || (sQualificador == "APOIO") || (sQualificador == "CENTRO"))
                    continue;
                listDescricao.Add(sQualificador);
            }

            List<clsItem> listItens = objProduto.Medida.Itens;
            // Example: depths 60 and 80 give "Ø 60/80 CM" and a single item with no width or
            // depth, keeping the first item's height.
            if (objProduto.Qualificadores.Contains("DUPLA") && !objProduto.Qualificadores.Contains("PRECO POR UNIDADE"))
            {
                // Uma mesa dupla vira uma única linha, com os diâmetros na descrição.
                List<string> listDiametros = new List<string>();
                foreach (clsItem objItem in listItens)
                {
                    listDiametros.Add(Convert.ToString(objItem.Profundidade, CultureInfo.InvariantCulture));
                }
                listDescricao.Add("Ø " + String.Join("/", listDiametros) + " CM");

                listItens = new List<clsItem>
                {
                    new clsItem(null, null, listItens[0].Altura)
                };
            }

            // The note and then the material are split on "/" into finishes. Each is collapsed,
            // trimmed of spaces, dots and commas, uppercased and added once.
            foreach (string sTexto in new string[] { sNota, sMaterial })
            {
                if (!String.IsNullOrEmpty(sTexto))
                {
                    foreach (string sAcabamento in sTexto.Split('/'))
                    {
                        string sAcabamento_Limpo = Regex.Replace(sAcabamento, @"\s+", " ").Trim(' ', '.', ',').ToUpper();
                        if ((sAcabamento_Limpo.Length > 0) && !listDescricao.Contains(sAcabamento_Limpo))
                            listDescricao.Add(sAcabamento_Limpo);
                    }
                }
            }

            string sDescricao_Final = String.Join(", ", listDescricao);
            // The fixed description per family is used only when nothing else was gathered.
            if ((sDescricao_Final.Length == 0) && myDescricoes_FENVETOR.ContainsKey(sNome.ToUpper()))
                sDescricao_Final = myDescricoes_FENVETOR[sNome.ToUpper()];

            foreach (clsItem objItem in listItens)
            {
                clsLinha_Destino objLinha = Montar_Linha(objContexto, sTipo, sNome, sDescricao_Final, objItem, dCusto);
                // A height from the measurement wins; the note's height only fills the gap.
                if (!objLinha.Altura.HasValue)
                    objLinha.Altura = dAltura;
                listLinhas.Add(objLinha);
            }
        }

        /// <summary>
        /// A nota cuja chave é o nome do produto ou o começo do nome seguido do primeiro qualificador; vale a
        /// chave mais longa.
        /// </summary>
        private static string Pegar_Nota(Dictionary<string, string> dicNotas, string sNome, clsProduto objProduto)
        {
            string sChave = Normalizar(sNome);
            // The probe is the normalized name plus the first stored qualifier. NERO with LATERAL
            // gives "NERO LATERAL", which matches both keys NERO and NERO LATERAL.
            string sTexto = sChave + (objProduto.Qualificadores.Count > 0 ? " " + objProduto.Qualificadores[0] : String.Empty);
            string sMelhor = null;
            foreach (string sNota in dicNotas.Keys)
            {
                // This is a plain string prefix test, not a whole-word match.
                if (sTexto.StartsWith(sNota) || (sChave == sNota))
                {
                    // The longest key wins. Two different keys of equal length cannot both be
                    // prefixes of the same text, so dictionary order does not affect the result.
                    if ((sMelhor == null) || (sNota.Length > sMelhor.Length))
                        sMelhor = sNota;
                }
            }
            return (sMelhor != null ? dicNotas[sMelhor] : null);
        }

        /// <summary>
        /// "BASES - NOME descrição": uma base por medida informada nas colunas seguintes da linha, com o custo na
        /// linha de baixo.
        /// </summary>
        private static void Processar_Bases(clsGrade objGrade, int iLinha, string sTexto, clsEsquema_Contexto objContexto,
                                          List<clsLinha_Destino> listLinhas)
        {
            // After "BASES -" is removed in any case, the first uppercase word is the base name
            // and the rest is its description: "BASES - NERO em aço" gives NERO and "em aço".
            Match objRegex_Nome = Regex.Match(Regex.Replace(sTexto, @"^BASES\s*-+\s*", "", RegexOptions.IgnoreCase), @"^(?<nome>[A-ZÀ-Ú]+)\s+(?<descricao>.+)$");
            if (!objRegex_Nome.Success)
                throw new Exception("O nome da base não foi encontrado em \"" + sTexto + "\" (linha " + (iLinha + 1) + " da origem).");
            // From the fourth column on, each text cell holds sizes and the number directly below
            // it holds the cost; columns missing either are skipped. Number cells read as empty
            // text, so they are skipped too.
            for (int iColuna = 3; iColuna < objGrade.Colunas; iColuna++)
            {
                string sTamanhos = objGrade.Texto(iLinha, iColuna);
                double? dCusto = objGrade.Numero(iLinha + 1, iColuna);
                if ((sTamanhos.Length == 0) || !dCusto.HasValue)
                    continue;
                clsMedida objMedida = Pegar_Medida(sTamanhos);
                // Unlike product cells, an unreadable base size stops the import.
                if (objMedida == null)
                    throw new Exception("A medida \"" + sTamanhos + "\" da base da linha " + (iLinha + 1) + " da origem não foi reconhecida.");
                foreach (clsItem objItem in objMedida.Itens)
                {
                    listLinhas.Add(Montar_Linha(objContexto, cntTipo_Base, objRegex_Nome.Groups["nome"].Value,
                                                objRegex_Nome.Groups["descricao"].Value.ToUpper(), objItem, dCusto));
                }
            }
        }

        /// <summary>
        /// Fills one destination row. The uppercased name serves as both product name and supplier
        /// reference, and a null item leaves all three dimensions unset.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sTipo, string sNome, string sDescricao, clsItem objItem, double? dCusto)
        {
            clsLinha_Destino objRetorno = new clsLinha_Destino();
            objRetorno.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objRetorno.Fornecedor = objContexto.Nome_Fornecedor;
            objRetorno.Tipo_Produto = sTipo;
            objRetorno.Nome_Produto = sNome.ToUpper();
            objRetorno.Referencia_Fornecedor = sNome.ToUpper();
            objRetorno.Descricao_Acabamento = sDescricao;
            objRetorno.Linha_Produto = cntLinha_Produto;
            objRetorno.Unidade = cntUnidade;
            objRetorno.Custo = dCusto;
            if (objItem != null)
            {
                objRetorno.Largura = objItem.Largura;
                objRetorno.Profundidade = objItem.Profundidade;
                objRetorno.Altura = objItem.Altura;
            }
            return objRetorno;
        }

        /// <summary>
        /// "1,162" -> 116 (cm), arredondado.
        /// </summary>
        private static double? Converter_Centimetro(string sValor)
        {
            double dValor;
            // The comma is swapped for a dot and the value is parsed with the invariant culture;
            // unparseable text gives null.
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor))
                return null;
            // Math.Round rounds halves to even, so 0,125 gives 12.
            return Math.Round(dValor * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
                return String.Empty;
            StringBuilder objRetorno = new StringBuilder();
            foreach (char cCaractere in sTexto)
            {
                // Decomposes each character and keeps only its base, dropping accents: "Ç" becomes
                // "C" and "Ã" becomes "A". The output keeps one character per input character.
                string sDecompostos = cCaractere.ToString().Normalize(NormalizationForm.FormD);
                objRetorno.Append(sDecompostos.Length > 0 ? sDecompostos[0] : cCaractere);
            }
            return objRetorno.ToString().ToUpper();
        }

        // ==============================================================
        /// <summary>
        /// Acesso às células do intervalo usado da planilha, por linha e coluna relativas ao intervalo.
        /// </summary>
        private class clsGrade
        {
            private readonly Worksheet myPlanilha;
            /// <summary>
            /// Offset of the used range; every index passed to the methods is added to it.
            /// </summary>
            private readonly int myLinha_Inicial;
            private readonly int myColuna_Inicial;

            public clsGrade(Worksheet objPlanilha, CellRange objIntervalo)
            {
                myPlanilha = objPlanilha;
                myLinha_Inicial = objIntervalo.TopRowIndex;
                myColuna_Inicial = objIntervalo.LeftColumnIndex;
                // Sizes of the used range; indices at or beyond them read as empty.
                Linhas = objIntervalo.BottomRowIndex - objIntervalo.TopRowIndex + 1;
                Colunas = objIntervalo.RightColumnIndex - objIntervalo.LeftColumnIndex + 1;
            }

            public int Linhas { get; private set; }
            public int Colunas { get; private set; }

            public string Texto(int iLinha, int iColuna)
            {
                if ((iLinha >= Linhas) || (iColuna >= Colunas))
                    return String.Empty;
                Cell objCelula = myPlanilha.Cells[myLinha_Inicial + iLinha, myColuna_Inicial + iColuna];
                // Number and empty cells read as empty text, so only text cells feed the parsing.
                // Runs of whitespace collapse to one space.
                if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
                    return String.Empty;
                return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
            }

            public double? Numero(int iLinha, int iColuna)
            {
                if ((iLinha >= Linhas) || (iColuna >= Colunas))
                    return null;
                Cell objCelula = myPlanilha.Cells[myLinha_Inicial + iLinha, myColuna_Inicial + iColuna];
                // Only numeric values count; a price typed as text gives null.
                if (!objCelula.Value.IsNumeric)
                    return null;
                return objCelula.Value.NumericValue;
            }

            /// <summary>
            /// O primeiro número que aparece para a direita da célula informada.
            /// </summary>
            public double? Numero_Direita(int iLinha, int iColuna)
            {
                // Scans to the right end of the range past text and empty cells, so a price need
                // not sit in the adjacent column.
                for (int iIndice = iColuna + 1; iIndice < Colunas; iIndice++)
                {
                    double? dValor = Numero(iLinha, iIndice);
                    if (dValor.HasValue)
                        return dValor;
                }
                return null;
            }

            public bool Vazia(int iLinha)
            {
                for (int iColuna = 0; iColuna < Colunas; iColuna++)
                {
                    Cell objCelula = myPlanilha.Cells[myLinha_Inicial + iLinha, myColuna_Inicial + iColuna];
                    // A cell counts only if it has a value whose display text is not blank, so
                    // cells with only whitespace leave the row empty.
                    if (!objCelula.Value.IsEmpty && (objCelula.DisplayText.Trim().Length > 0))
                        return false;
                }
                return true;
            }
        }

        // ==============================================================
        private class clsProduto
        {
            public clsProduto()
            {
                Qualificadores = new List<string>();
            }

            /// <summary>
            /// Accessory products use only Texto_Acessorio. Other products always reach the caller
            /// with a non-null Medida, because Pegar_Produto returns null without one.
            /// </summary>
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

            /// <summary>
            /// Each item becomes one destination row, except for merged double tables.
            /// </summary>
            public List<clsItem> Itens { get; private set; }
        }

        private class clsItem
        {
            /// <summary>
            /// Sizes in centimetres. Width is null for round items, and width and depth are both
            /// null in the merged double-table row.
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

    }
}

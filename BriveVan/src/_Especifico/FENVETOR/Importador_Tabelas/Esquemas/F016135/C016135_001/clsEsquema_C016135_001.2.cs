/*
 * Turns a supplier price sheet into destination rows. It finds the source worksheet and its header
 * row, splits the rows below into blocks separated by blank rows, and reads from each block a
 * product name, free texts, dimensions and per-column prices. Processar drives the loop and
 * Processar_Bloco gathers one block; Pegar_Tipo and Montar_Qualificador derive a type and
 * qualifier, and Montar_Preco fans each price row out over measures, varnishes and finish columns
 * through Montar_Linha. The current name and a name-to-type dictionary carry over from block to
 * block, so a block without its own name or type text inherits them from earlier blocks.
 */
using CALTARIX;
using BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F016135.C016135_001
{
    /// <summary>
    /// Implements IEsquema for scheme 016135_001. cntDesign, cntLinha_Produto, cntUnidade and
    /// cntPrazo are copied unchanged into every row that Montar_Linha builds.
    /// </summary>
    public class clsEsquema_C016135_001 : IEsquema
    {
        public const string cntCodigo = "016135_001";
        /// <summary>
        /// Sheet name tried first, trimmed and case-insensitive; Pegar_Planilha falls back to a
        /// name search when no sheet has this name.
        /// </summary>
        private const string cntPlanilha_Origem = "Nacional Tabela";
        private const string cntDesign = "SERGIO RODRIGUES";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntPrazo = "80";
        /// <summary>
        /// Type given to rows of single-price accessories. Pegar_Tipo also never remembers this
        /// type for a product name.
        /// </summary>
        private const string cntTipo_Acessorio = "ACESSORIO";

        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Walks the used range from the row after the header, hands each run of consecutive
        /// non-blank rows to Processar_Bloco, and collects every row those blocks produce.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            string sNome = string.Empty;
            // Maps a normalized product name to the last non-accessory type found for it. It is
            // shared by all blocks of this run, so a later block with the same name but no type
            // text still gets that type.
            Dictionary<string, string> dicTipo_Produto = new Dictionary<string, string>(StringComparer.Ordinal);
            // Throws when the header is missing; rows above and on the header row are never read.
            int iInicio = Pegar_Primeira_Linha(objPlanilha, objIntervalo);

            while (iInicio <= objIntervalo.BottomRowIndex)
            {
                // Blank rows only separate blocks and are skipped one at a time.
                if (!Tem_Conteudo(objPlanilha, iInicio))
                {
                    iInicio++;
                    continue;
                }
                else
                {
                    // Remembers where the block starts, then advances iInicio past its last
                    // non-blank row.
                    int iBloco = iInicio;

                    while (iInicio <= objIntervalo.BottomRowIndex && Tem_Conteudo(objPlanilha, iInicio))
                        iInicio++;

                    // iInicio now points one past the block, so iInicio - 1 is its last row; sNome
                    // is passed by ref so a name read here stays current for following blocks.
                    Processar_Bloco(objPlanilha, iBloco, iInicio - 1, objContexto, ref sNome, dicTipo_Produto, listRetorno);
                }
            }

            // Blocks with no price row add nothing, so a sheet in which no block has prices ends
            // here with an error.
            if (listRetorno.Count == 0)
                throw new Exception("Nenhum produto com preço foi encontrado na planilha de origem.");

            return listRetorno;
        }

        /// <summary>
        /// The exact name wins over the fallback; otherwise the first sheet whose accent-free
        /// upper-case name contains TABELA but not MARKUP is used; with neither match it throws.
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
                string sNome = Normalizar(objPlanilha.Name);

                if (sNome.Contains("TABELA") && !sNome.Contains("MARKUP"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Returns the index of the row after the first row whose zero-based column 3 text,
        /// accent-free and upper-cased, contains DIMENSOES. For example, "Dimensões centímetros" on
        /// row 5 gives 6.
        /// </summary>
        private static int Pegar_Primeira_Linha(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                if (Normalizar(Pegar_Texto(objPlanilha, iLinha, 3)).Contains("DIMENSOES"))
                    return iLinha + 1;
            }

            throw new Exception("O cabeçalho da planilha de origem não foi encontrado: falta a coluna \"Dimensões centímetros\".");
        }

        /// <summary>
        /// A row has content when any of columns 2 to 11 holds non-blank text, so values only in
        /// columns 0 and 1 still count as a blank separator row.
        /// </summary>
        private static bool Tem_Conteudo(Worksheet objPlanilha, int iLinha)
        {
            for (int iColuna = 2; iColuna <= 11; iColuna++)
            {
                if (Pegar_Texto(objPlanilha, iLinha, iColuna).Length > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the displayed text rather than the raw value, with every whitespace run, line
        /// breaks included, collapsed to one space and trimmed; empty cells give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
                return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, "\\s+", " ").Trim();
        }

        /// <summary>
        /// Only numeric cells above zero count; text that looks like a number, zero and negative
        /// values all give null.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (!objCelula.Value.IsNumeric)
                return null;

            double nValor = objCelula.Value.NumericValue;
            return nValor > 0 ? (double?)nValor : null;
        }

        /// <summary>
        /// Reads each block row's name or free text from column 2, its dimension from column 3, its
        /// variant from column 4 and its prices from columns 6 to 11. It then resolves one type and
        /// qualifier for the whole block and expands every price row.
        /// </summary>
        private static void Processar_Bloco(Worksheet objPlanilha, int iInicio, int iFim, clsEsquema_Contexto objContexto, ref string sNome, Dictionary<string, string> dicTipo_Produto, List<clsLinha_Destino> listLinhas)
        {
            List<string> listTextos = new List<string>();
            List<clsMedida> listMedidas = new List<clsMedida>();
            List<clsPreco> listPrecos = new List<clsPreco>();

            for (int iLinha = iInicio; iLinha <= iFim; iLinha++)
            {
                string sTexto_Nome = Pegar_Texto(objPlanilha, iLinha, 2);

                if (sTexto_Nome.Length > 0)
                {
                    // Upper-case text that does not start with a digit becomes the current name;
                    // other text that is not a dimension becomes a type or qualifier text. Column
                    // 2 texts that parse as dimensions are dropped, because only column 3 feeds
                    // listMedidas.
                    if (Eh_Nome(sTexto_Nome) && Ler_Medida(iLinha, sTexto_Nome) == null)
                        sNome = sTexto_Nome;
                    else if (Ler_Medida(iLinha, sTexto_Nome) == null)
                        listTextos.Add(sTexto_Nome);
                }

                string sTexto_Medida = Pegar_Texto(objPlanilha, iLinha, 3);

                if (sTexto_Medida.Length > 0)
                {
                    clsMedida objMedida = Ler_Medida(iLinha, sTexto_Medida);

                    if (objMedida != null)
                        listMedidas.Add(objMedida);
                }

                List<clsPreco_Coluna> listColunas = Ler_Precos(objPlanilha, iLinha);

                if (listColunas.Count > 0)
                    listPrecos.Add(new clsPreco(iLinha, listColunas, Pegar_Texto(objPlanilha, iLinha, 4)));
            }

            // A block without prices still changes the current name through the ref parameter.
            if (listPrecos.Count == 0)
                return;

            // The type and qualifier are decided once per block and shared by all its price rows.
            clsTipo objTipo = Pegar_Tipo(sNome, listTextos, dicTipo_Produto);
            string sQualificador = Montar_Qualificador(objTipo, listTextos);

            foreach (clsPreco objPreco in listPrecos)
                Montar_Preco(objContexto, sNome, objTipo, sQualificador, objPreco, listPrecos, listMedidas, listLinhas);
        }

        /// <summary>
        /// Builds the rows for one price row. An avulso row gives one accessory row with no
        /// dimensions. Any other row gives one row per unfolded measure, varnish and finish whose
        /// column holds a price.
        /// </summary>
        private static void Montar_Preco(clsEsquema_Contexto objContexto, string sNome, clsTipo objTipo, string sQualificador, clsPreco objPreco, List<clsPreco> listPrecos, List<clsMedida> listMedidas, List<clsLinha_Destino> listLinhas)
        {
            string sTexto_Bloco = Montar_Texto_Bloco(objTipo, sQualificador, objPreco.Variante);
            string sRevestimento = Pegar_Revestimento(sTexto_Bloco, objPreco.Variante);

            // Uses the first column's value, which equals every other column by the definition of
            // Avulso.
            if (objPreco.Avulso)
            {
                listLinhas.Add(Montar_Linha(objContexto, cntTipo_Acessorio, sNome, Montar_Descricao(null, sTexto_Bloco, null), sRevestimento, null, objPreco.Colunas[0].Valor));
                return;
            }

            List<clsMedida> listNormalizadas = Desdobrar(Pegar_Medidas(objPreco, listPrecos, listMedidas));

            foreach (clsMedida objMedida in listNormalizadas)
            {
                // Example: one measure and prices only in columns 6 and 8 give 2 varnishes × 2
                // finishes = 4 rows; a price in column 7 adds two finishes, B and C.
                foreach (string sVerniz in myVernizes)
                {
                    foreach (clsAcabamento objAcabamento in myAcabamentos)
                    {
                        // Finishes whose column has no price in this row are skipped, so missing
                        // prices never produce rows.
                        clsPreco_Coluna objCelula = objPreco.Colunas.FirstOrDefault(obj => obj.Coluna == objAcabamento.Coluna);

                        if (objCelula == null)
                            continue;

                        listLinhas.Add(Montar_Linha(objContexto, objTipo.Para, sNome, Montar_Descricao(sVerniz, sTexto_Bloco, objAcabamento.Descricao), sRevestimento, objMedida, objCelula.Valor));
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the measures for one price row. With no measures, a single null gives rows
        /// without dimensions. A lone price row takes every measure of the block. With fewer
        /// measures than price rows, each takes the first measure. Otherwise each takes the
        /// measures on its own row, falling back to the first.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(clsPreco objPreco, List<clsPreco> listPrecos, List<clsMedida> listMedidas)
        {
            if (listMedidas.Count == 0)
                return new List<clsMedida> { null };

            if (listPrecos.Count == 1)
                return listMedidas;

            if (listMedidas.Count < listPrecos.Count)
                return new List<clsMedida> { listMedidas[0] };

            List<clsMedida> listRetorno = listMedidas.Where(obj => obj.Linha == objPreco.Linha).ToList();
            return listRetorno.Count > 0 ? listRetorno : new List<clsMedida> { listMedidas[0] };
        }

        /// <summary>
        /// Unfolds measures with several widths or diameters into one measure each; null entries
        /// stay null so a dimension-less row is still emitted.
        /// </summary>
        private static List<clsMedida> Desdobrar(List<clsMedida> listMedidas)
        {
            List<clsMedida> listRetorno = new List<clsMedida>();

            foreach (clsMedida objMedida in listMedidas)
            {
                if (objMedida == null)
                {
                    listRetorno.Add(null);
                    continue;
                }

                listRetorno.AddRange(objMedida.Desdobrar());
            }

            return listRetorno;
        }

        /// <summary>
        /// Collects the positive numeric prices of columns 6 to 11, each rounded to a whole number
        /// with halves away from zero, for example 1234.5 becomes 1235.
        /// </summary>
        private static List<clsPreco_Coluna> Ler_Precos(Worksheet objPlanilha, int iLinha)
        {
            List<clsPreco_Coluna> listRetorno = new List<clsPreco_Coluna>();

            for (int iColuna = 6; iColuna <= 11; iColuna++)
            {
                double? nValor = Pegar_Numero(objPlanilha, iLinha, iColuna);

                if (nValor != null)
                    listRetorno.Add(new clsPreco_Coluna(iColuna, Math.Round(nValor.Value, MidpointRounding.AwayFromZero)));
            }

            return listRetorno;
        }

        /// <summary>
        /// Tries the formats in a fixed order on the accent-free upper-case text: width list in
        /// parentheses, range with TO, one or more Ø diameters, then plain W X D X H. It returns
        /// null when none fits.
        /// </summary>
        private static clsMedida Ler_Medida(int iLinha, string sTexto)
        {
            string sMontado = Normalizar(sTexto);
            Match objLista = myRegex_Lista.Match(sMontado);

            if (objLista.Success)
            {
                List<double?> listLarguras = new List<double?>();

                // Example: "(180 x 200) x 90 x 45" yields widths 180 and 200 with depth 90 and
                // height 45; parts that do not parse are dropped, and if none parse the next
                // formats are tried.
                foreach (string sLargura in objLista.Groups[1].Value.Split('X'))
                {
                    double? nLargura = Converter(sLargura);

                    if (nLargura != null)
                        listLarguras.Add(nLargura);
                }

                if (listLarguras.Count > 0)
                    return new clsMedida(iLinha, listLarguras, Converter(objLista.Groups[2].Value), Converter(objLista.Groups[3].Value));
            }

            // For "160 TO 200 X 90 X 45" only the first bound, 160, becomes the width; the upper
            // bound in group 2 is not used.
            Match objFaixa = myRegex_Faixa.Match(sMontado);

            if (objFaixa.Success)
                return new clsMedida(iLinha, new List<double?> { Converter(objFaixa.Groups[1].Value) }, Converter(objFaixa.Groups[3].Value), Converter(objFaixa.Groups[4].Value));

            // Each Ø number becomes a measure with no width, the diameter as depth and a shared
            // height.
            var listDiametros = myRegex_Diametro.Matches(sMontado);

            if (listDiametros.Count > 0)
            {
                // RightToLeft finds the last "X number", so "Ø50 X 45H" gives height 45; without
                // any X the height is null.
                Match objAltura = myRegex_Altura.Match(sMontado);
                double? nAltura = objAltura.Success ? Converter(objAltura.Groups[1].Value) : null;
                List<clsMedida> listDesdobradas = new List<clsMedida>();

                foreach (Match objDiametro in listDiametros)
                    listDesdobradas.Add(new clsMedida(iLinha, new List<double?> { null }, Converter(objDiametro.Groups[1].Value), nAltura));

                return clsMedida.Juntar(listDesdobradas);
            }

            Match objNormal = myRegex_Medida.Match(sMontado);

            if (objNormal.Success)
                return new clsMedida(iLinha, new List<double?> { Converter(objNormal.Groups[1].Value) }, Converter(objNormal.Groups[2].Value), Converter(objNormal.Groups[3].Value));

            return null;
        }

        /// <summary>
        /// True only for text that does not start with a digit, contains a letter and is unchanged
        /// by upper-casing, so "LUXOR" passes while "Poltrona" and "3 LUGARES" do not.
        /// </summary>
        private static bool Eh_Nome(string sTexto)
        {
            if (!myRegex_Nome.IsMatch(sTexto))
                return false;

            return string.Equals(sTexto, sTexto.ToUpper(CultureInfo.CurrentCulture), StringComparison.Ordinal);
        }

        /// <summary>
        /// Resolves the block type. The first free text that exactly matches a myTipos key wins.
        /// Next come the fixed per-name table, then the type remembered for this name from an
        /// earlier block, then the first free text used as its own type, and finally an empty type.
        /// </summary>
        private static clsTipo Pegar_Tipo(string sNome, List<string> listTextos, Dictionary<string, string> dicTipo_Produto)
        {
            string sNome_Normalizado = Normalizar(sNome);

            foreach (string sTexto in listTextos)
            {
                // The comparison is against the whole normalized text, so "Cadeira alta" matches
                // "CADEIRA ALTA" but "Cadeira alta estofada" matches nothing.
                clsTipo objTipo = myTipos.FirstOrDefault(obj => obj.De == Normalizar(sTexto));

                if (objTipo == null)
                    continue;

                if (objTipo.Para != cntTipo_Acessorio)
                    dicTipo_Produto[sNome_Normalizado] = objTipo.Para;

                // De keeps the original, un-normalized text so Montar_Qualificador can remove
                // exactly that text from the qualifier.
                return new clsTipo(sTexto, objTipo.Para, objTipo.Descricao);
            }

            string sPara;

            if (myTipos_Por_Nome.TryGetValue(sNome_Normalizado, out sPara))
            {
                dicTipo_Produto[sNome_Normalizado] = sPara;
                return new clsTipo(string.Empty, sPara, string.Empty);
            }

            if (dicTipo_Produto.TryGetValue(sNome_Normalizado, out sPara))
                return new clsTipo(string.Empty, sPara, string.Empty);

            // The first free text serves as both type and qualifier exclusion; its normalized form
            // becomes the destination type.
            if (listTextos.Count > 0)
                return new clsTipo(listTextos[0], Normalizar(listTextos[0]), string.Empty);

            return new clsTipo(string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Joins with spaces all free texts except the one chosen as type, comparing original text
        /// exactly, so duplicates of the type text are all removed.
        /// </summary>
        private static string Montar_Qualificador(clsTipo objTipo, List<string> listTextos)
        {
            List<string> listRetorno = listTextos.Where(obj => obj != objTipo.De).ToList();
            return string.Join(" ", listRetorno);
        }

        /// <summary>
        /// Joins the type description, the upper-cased qualifier and the upper-cased variant with
        /// ", ". Example: "ESTR ALTA", "assento estofado" and "com braço" give "ESTR ALTA, ASSENTO
        /// ESTOFADO, COM BRAÇO". A variant that is "-" or names a supplied material is left out.
        /// </summary>
        private static string Montar_Texto_Bloco(clsTipo objTipo, string sQualificador, string sVariante)
        {
            List<string> listPartes = new List<string>();

            if (!string.IsNullOrWhiteSpace(objTipo.Descricao))
                listPartes.Add(objTipo.Descricao);

            if (Eh_Texto(sQualificador))
                listPartes.Add(sQualificador.ToUpper(CultureInfo.CurrentCulture));

            if (Eh_Texto(sVariante) && !Eh_Exigencia(sVariante))
                listPartes.Add(sVariante.ToUpper(CultureInfo.CurrentCulture));

            return string.Join(", ", listPartes);
        }

        private static bool Eh_Texto(string sTexto)
        {
            return !string.IsNullOrWhiteSpace(sTexto) && sTexto.Trim() != "-";
        }

        private static bool Eh_Exigencia(string sTexto)
        {
            string sMontado = Normalizar(sTexto);
            return sMontado.Contains("FORNECIDO") || sMontado.Contains("FORENCIDO");
        }

        /// <summary>
        /// Orders the description as varnish, block text, finish, skipping blank parts; accessory
        /// rows pass null for both varnish and finish.
        /// </summary>
        private static string Montar_Descricao(string sVerniz, string sTexto_Bloco, string sAcabamento)
        {
            List<string> listPartes = new List<string>();

            if (!string.IsNullOrWhiteSpace(sVerniz))
                listPartes.Add(sVerniz);

            if (!string.IsNullOrWhiteSpace(sTexto_Bloco))
                listPartes.Add(sTexto_Bloco);

            if (!string.IsNullOrWhiteSpace(sAcabamento))
                listPartes.Add(sAcabamento);

            return string.Join(", ", listPartes);
        }

        /// <summary>
        /// Returns the value of the first myRevestimentos key found inside the normalized block
        /// text. When none is found and the variant names a supplied material, it returns "COURO
        /// FORN" if COURO appears and "TEC FORN" otherwise; in all other cases it returns empty.
        /// </summary>
        private static string Pegar_Revestimento(string sTexto_Bloco, string sVariante)
        {
            string sMontado = Normalizar(sTexto_Bloco);

            foreach (clsDe_Para objRevestimento in myRevestimentos)
            {
                if (sMontado.Contains(objRevestimento.De))
                    return objRevestimento.Para;
            }

            if (!Eh_Exigencia(sVariante))
                return string.Empty;

            return Normalizar(sVariante).Contains("COURO") ? "COURO FORN" : "TEC FORN";
        }

        /// <summary>
        /// The product name comes from myNomes when the normalized name is listed, while
        /// Referencia_Fornecedor always keeps the raw sheet name. Dimensions stay unset when the
        /// measure is null.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sTipo, string sNome, string sDescricao, string sRevestimento, clsMedida objMedida, double? nCusto)
        {
            string sNome_Produto;

            if (!myNomes.TryGetValue(Normalizar(sNome), out sNome_Produto))
                sNome_Produto = sNome;

            clsLinha_Destino objLinha = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Tipo_Produto = sTipo;
            objLinha.Nome_Produto = sNome_Produto;
            objLinha.Referencia_Fornecedor = sNome;
            objLinha.Descricao_Acabamento = sDescricao;
            objLinha.Revestimento = sRevestimento;
            objLinha.Design = cntDesign;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;
            objLinha.Prazo = cntPrazo;
            objLinha.Custo = nCusto;

            if (objMedida != null)
            {
                objLinha.Largura = objMedida.Largura;
                objLinha.Profundidade = objMedida.Profundidade;
                objLinha.Altura = objMedida.Altura;
            }

            return objLinha;
        }

        /// <summary>
        /// Turns commas into dots before parsing with the invariant culture, so "1,5" gives 1.5;
        /// blank or unparsable text gives null.
        /// </summary>
        private static double? Converter(string sValor)
        {
            if (string.IsNullOrWhiteSpace(sValor))
                return null;

            double nValor;

            if (!double.TryParse(sValor.Replace(',', '.').Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out nValor))
                return null;

            return nValor;
        }

        /// <summary>
        /// Upper-cases text and drops accents, without trimming, so keys and regexes can be written
        /// in plain capitals.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            StringBuilder objRetorno = new StringBuilder();

            foreach (char cLetra in sTexto)
            {
                // FormD splits an accented letter into its base and marks, and keeping only the
                // first char drops the marks, so "ã" becomes "A"; letters with no decomposition,
                // such as Ø, stay as they are.
                string sLetra = cLetra.ToString().Normalize(NormalizationForm.FormD);
                objRetorno.Append(char.ToUpper(sLetra[0]));
            }

            return objRetorno.ToString();
        }

        /// <summary>
        /// Links a zero-based price column to the finish text placed at the end of a row's
        /// description.
        /// </summary>
        private class clsAcabamento
        {
            public clsAcabamento(int iColuna, string sDescricao)
            {
                Coluna = iColuna;
                Descricao = sDescricao;
            }

            public int Coluna { get; private set; }

            public string Descricao { get; private set; }
        }

        /// <summary>
        /// De is the source text that was matched, Para the destination product type, and Descricao
        /// the text that opens the description.
        /// </summary>
        private class clsTipo
        {
            public clsTipo(string sDe, string sPara, string sDescricao)
            {
                De = sDe;
                Para = sPara;
                Descricao = sDescricao;
            }

            public string De { get; private set; }

            public string Para { get; private set; }

            public string Descricao { get; private set; }
        }

        /// <summary>
        /// Maps a normalized key found in text to a replacement value.
        /// </summary>
        private class clsDe_Para
        {
            public clsDe_Para(string sDe, string sPara)
            {
                De = sDe;
                Para = sPara;
            }

            public string De { get; private set; }

            public string Para { get; private set; }
        }

        private class clsPreco_Coluna
        {
            public clsPreco_Coluna(int iColuna, double nValor)
            {
                Coluna = iColuna;
                Valor = nValor;
            }

            public int Coluna { get; private set; }

            public double Valor { get; private set; }
        }

        /// <summary>
        /// One row's positive prices by column, with that row's column 4 text as variant.
        /// </summary>
        private class clsPreco
        {
            public clsPreco(int iLinha, List<clsPreco_Coluna> listColunas, string sVariante)
            {
                Linha = iLinha;
                Colunas = listColunas;
                Variante = sVariante;
            }

            public int Linha { get; private set; }

            public List<clsPreco_Coluna> Colunas { get; private set; }

            public string Variante { get; private set; }

            /// <summary>
            /// True when a row has two or more prices that are all equal, for example 150 in every
            /// column; a row with a single price is never avulso.
            /// </summary>
            public bool Avulso
            {
                get { return Colunas.Count > 1 && Colunas.Min(obj => obj.Valor) == Colunas.Max(obj => obj.Valor); }
            }
        }

        /// <summary>
        /// Either a plain measure with one or more widths, or a composite built by Juntar that only
        /// holds other measures to unfold.
        /// </summary>
        private class clsMedida
        {
            private readonly List<clsMedida> listDesdobradas;

            public clsMedida(int iLinha, List<double?> listLarguras, double? nProfundidade, double? nAltura)
            {
                Linha = iLinha;
                Larguras = listLarguras;
                Profundidade = nProfundidade;
                Altura = nAltura;
            }

            /// <summary>
            /// Composite form: it has no widths, depth or height of its own, so Largura is null and
            /// only Desdobrar yields usable values.
            /// </summary>
            private clsMedida(int iLinha, List<clsMedida> listDesdobradas)
            {
                Linha = iLinha;
                Larguras = new List<double?>();
                this.listDesdobradas = listDesdobradas;
            }

            public int Linha { get; private set; }

            public List<double?> Larguras { get; private set; }

            public double? Profundidade { get; private set; }

            public double? Altura { get; private set; }

            /// <summary>
            /// First width or null; after Desdobrar each measure has at most one width.
            /// </summary>
            public double? Largura
            {
                get { return Larguras.Count > 0 ? Larguras[0] : (double?)null; }
            }

            /// <summary>
            /// A single measure is returned as is; two or more are wrapped in a composite tagged
            /// with the first one's row.
            /// </summary>
            public static clsMedida Juntar(List<clsMedida> listMedidas)
            {
                if (listMedidas.Count == 1)
                    return listMedidas[0];

                return new clsMedida(listMedidas[0].Linha, listMedidas);
            }

            /// <summary>
            /// Composites yield their parts; plain measures with several widths yield one copy per
            /// width with the same depth and height; others yield themselves.
            /// </summary>
            public IEnumerable<clsMedida> Desdobrar()
            {
                if (listDesdobradas != null)
                {
                    foreach (clsMedida objMedida in listDesdobradas)
                        yield return objMedida;

                    yield break;
                }

                if (Larguras.Count <= 1)
                {
                    yield return this;
                    yield break;
                }

                foreach (double? nLargura in Larguras)
                    yield return new clsMedida(Linha, new List<double?> { nLargura }, Profundidade, Altura);
            }
        }

        /// <summary>
        /// Every non-accessory price is emitted once per varnish, so this array doubles the row
        /// count.
        /// </summary>
        private static readonly string[] myVernizes = new string[]
        {
            "VERNIZ FOSCO",
            "VERNIZ 20%"
        };

        /// <summary>
        /// Column 7 appears twice, so one price there yields two finishes, B and C.
        /// </summary>
        private static readonly clsAcabamento[] myAcabamentos = new clsAcabamento[]
        {
            new clsAcabamento(6, "A (1,2,102,NOG)"),
            new clsAcabamento(7, "B (#3)"),
            new clsAcabamento(7, "C(#5- EBANIZADO)"),
            new clsAcabamento(8, "FREIJÓ"),
            new clsAcabamento(9, "IMBUIA VERNIZ"),
            new clsAcabamento(10, "IMBUIA STAIN"),
            new clsAcabamento(11, "CEREJEIRA")
        };

        /// <summary>
        /// Keys are matched against the whole normalized text, so "SOFA - 2 LUGARES" gives another
        /// type than "SOFA 2 LUGARES". Only ACESSORIO entries are kept out of the per-name memory.
        /// </summary>
        private static readonly clsTipo[] myTipos = new clsTipo[]
        {
            new clsTipo("POLTRONA", "POLTRONA", ""),
            new clsTipo("CADEIRA", "CADEIRA", ""),
            new clsTipo("BANQUETA", "BANQUETA", ""),
            new clsTipo("BANCO", "BANCO", ""),
            new clsTipo("ESPELHO", "ESPELHO", ""),
            new clsTipo("MESA LATERAL", "MESA LATERAL", ""),
            new clsTipo("MESA JANTAR", "MESA JANTAR", ""),
            new clsTipo("MESA DE JANTAR", "MESA JANTAR", ""),
            new clsTipo("MESA DE CENTRO", "MESA CENTRO", ""),
            new clsTipo("MESA ESCRITORIO", "ESCRIVANINHA", ""),
            new clsTipo("ESTRADO", "BANCO", ""),
            new clsTipo("COMODA", "COMODA", ""),
            new clsTipo("CADEIRA BAIXA", "CADEIRA", "ESTR BAIXA"),
            new clsTipo("CADEIRA ALTA", "CADEIRA", "ESTR ALTA"),
            new clsTipo("POLTRONA ESTAR", "POLTRONA", "SALA ESTAR"),
            new clsTipo("POLTRONA JANTAR", "POLTRONA", "SALA JANTAR"),
            new clsTipo("POLTRONA ALTA", "POLTRONA", "ALTA"),
            new clsTipo("SOFA", "SOFA", ""),
            new clsTipo("SOFA 2 LUGARES", "SOFA", "2 LUGARES"),
            new clsTipo("SOFA 3 LUGARES", "SOFA", "3 LUGARES"),
            new clsTipo("SOFA - 2 LUGARES", "SOFA LIVING", "2 LUGARES"),
            new clsTipo("SOFA - 3 LUGARES", "SOFA LIVING", "3 LUGARES"),
            new clsTipo("ALMOFADA", "ACESSORIO", "ALMOFADA"),
            new clsTipo("ALMOFADA SOBREPOSTA", "ACESSORIO", "ALMOFADA DE SOBREPOR"),
            new clsTipo("ALMOFADA DE CABECA", "ACESSORIO", "ALMOFADA DE CABECA"),
            new clsTipo("01 ALMOFADA", "ACESSORIO", "01 ALMOFADA"),
            new clsTipo("02 ALMOFADAS", "ACESSORIO", "02 ALMOFADAS"),
            new clsTipo("03 ALMOFADAS", "ACESSORIO", "03 ALMOFADAS"),
        };

        /// <summary>
        /// Types fixed by normalized product name, used when no free text of the block names a
        /// type.
        /// </summary>
        private static readonly Dictionary<string, string> myTipos_Por_Nome = new Dictionary<string, string>(StringComparer.Ordinal)
        {
            { "LUXOR", "RECAMIER" }
        };

        /// <summary>
        /// Keys are normalized sheet names; the values become the destination product name.
        /// </summary>
        private static readonly Dictionary<string, string> myNomes = new Dictionary<string, string>(StringComparer.Ordinal)
        {
            { "LUXOR", "DAYBED LUXOR" },
            { "MUCKI", "MUCKY" },
            { "SONIA", "SÔNIA" },
            { "CANTU", "CANTÚ" }
        };

        /// <summary>
        /// Checked in order and the first key contained in the block text wins; keys are plain
        /// capitals without accents to match Normalizar output.
        /// </summary>
        private static readonly clsDe_Para[] myRevestimentos = new clsDe_Para[]
        {
            new clsDe_Para("TAMPO EM VIDRO SOBRE MADEIRA", "V/ TRANSPARENTE LAMINA ESPECIAL"),
            new clsDe_Para("TAMPO VIDRO TRANSPARENTE", "V/ TRANSPARENTE LAMINA ESPECIAL"),
            new clsDe_Para("TAMPO EM VIDRO COLORIDO", "T/ VIDRO COLORIDO"),
            new clsDe_Para("TAMPO VIDRO COLORIDO", "T/ VIDRO COLORIDO"),
            new clsDe_Para("TAMPO EM REVESTIDO COURO NATURAL", "TAMPO COURO"),
            new clsDe_Para("TAMPO EM MADEIRA", "LAMINAS ESPECIAIS"),
            new clsDe_Para("COURO SOLETA", "SOLETA"),
            new clsDe_Para("PELE DE VACA", "PELE D/ VACA")
        };

        /// <summary>
        /// Anchored at the start: "(W1 X W2 ...) X D X H"; group 1 holds the raw width list.
        /// </summary>
        private static readonly Regex myRegex_Lista = new Regex(@"^\(([^)]+)\)\s*X\s*(\d+[,.]?\d*)\s*X\s*(\d+[,.]?\d*)");
        /// <summary>
        /// "A TO B X D X H", groups 1 to 4 in that order.
        /// </summary>
        private static readonly Regex myRegex_Faixa = new Regex(@"^(\d+[,.]?\d*)\s*TO\s*(\d+[,.]?\d*)\s*X\s*(\d+[,.]?\d*)\s*X\s*(\d+[,.]?\d*)");
        private static readonly Regex myRegex_Medida = new Regex(@"^(\d+[,.]?\d*)\s*X\s*(\d+[,.]?\d*)\s*X\s*(\d+[,.]?\d*)");
        /// <summary>
        /// Not anchored, so every Ø number anywhere in the text is found.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"[Øø]\s*(\d+[,.]?\d*)");
        /// <summary>
        /// Evaluated right to left to find the last "X number", the height after a diameter.
        /// </summary>
        private static readonly Regex myRegex_Altura = new Regex(@"X\s*(\d+[,.]?\d*)\s*H?", RegexOptions.RightToLeft);
        /// <summary>
        /// Matches text that does not start with a digit and contains at least one letter.
        /// </summary>
        private static readonly Regex myRegex_Nome = new Regex(@"^(?!\d)(?=.*\p{L}).+$");
    }
}

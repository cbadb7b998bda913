/*
 * Reads the price sheet as a run of blocks and turns it into destination rows for dining tables
 * and for separate bases. Processar walks every used row once and carries state between rows: the
 * current block label from the leftmost column, the current swivel system, a flag marking a base
 * block, and the latest list of finish columns. Each row is handled by the first case that
 * applies. A swivel-system line sets the system, a diameter line gives one row per priced finish,
 * a row in a base block gives base rows whose material is read below each price, and any other row
 * may replace the finish list. Descriptions map the block label through myBases, which throws for
 * unknown labels.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_016
{
    /// <summary>
    /// Esquema de mesa de jantar: preço por diâmetro e acabamento, organizado em blocos. Cada bloco
    /// traz sua base; blocos de base ("BASE STEEL" etc.) geram destinos só com o preço da base.
    /// O tampo em cristal ganha o prefixo "LACA C/ ", mesmo vindo da origem só com "CRISTAL".
    /// </summary>
    public class clsEsquema_C000966_016 : IEsquema
    {
        public const string cntCodigo = "000966_016";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";
        private const string cntTampo_Cristal = "LACA C/ ";
        private const string cntPrefixo_Giratorio = "SISTEMA GIR ";
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Matches the diameter sign followed by a number with an optional decimal comma or point;
        /// "Ø 1,53" captures "1,53".
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches "SISTEMA GIRATÓRIO" or "GIRATORIO" in any case and captures the first non-space
        /// token after it as the system.
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Tradução do rótulo do bloco da origem (normalizado) para a base da descrição do produto.
        /// </summary>
        private static readonly Dictionary<string, string> myBases = new Dictionary<string, string>
        {
            { "LACA / CRISTAL / BASE STEEL", "BASE STEEL" },
            { "LACA / LAMINAS / CRISTAL", "BASE LACA/LÂMINA" },
            { "BASE LACAS OU LAMINAS", "BASE LACA/LÂMINA" },
            { "BASE STEEL", "BASE STEEL" }
        };

        public string Codigo { get { return cntCodigo; } }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstDestinos = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Block labels are always read from the leftmost used column.
            int iColuna_Descricao = objIntervalo.LeftColumnIndex;
            // The measure column is the column of the first diameter cell in reading order, and it
            // is then used for every row.
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            List<clsAcabamento> lstAcabamentos = new List<clsAcabamento>();
            // Block state carried across rows: the label, the swivel system, and whether the block
            // is a base block.
            string sGrupo = string.Empty;
            string sSistema = string.Empty;
            bool boBase = false;

            // Starts at the top row because there is no single header; finish labels and block
            // labels can appear anywhere.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Grupo = Pegar_Texto(objPlanilha, iLinha, iColuna_Descricao);

                // A non-empty left cell opens a new block and clears the system. The base flag is
                // set when the normalized label starts with "BASE " (space included): "Base Steel"
                // is true, but "LACA / CRISTAL / BASE STEEL" is false.
                if (sTexto_Grupo.Length > 0)
                {
                    sGrupo = sTexto_Grupo;
                    sSistema = string.Empty;
                    boBase = Normalizar(sGrupo).StartsWith(cntRotulo_Base);
                }

                string sTexto_Medida = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);
                Match oMatch_Sistema = myRegex_Sistema.Match(sTexto_Medida);

                // A system line produces no rows and clears the base flag; the system lasts until
                // the next block label.
                if (oMatch_Sistema.Success)
                {
                    sSistema = oMatch_Sistema.Groups["sistema"].Value.Trim();
                    boBase = false;
                    continue;
                }

                Match oMatch_Diametro = myRegex_Diametro.Match(sTexto_Medida);

                if (oMatch_Diametro.Success)
                {
                    // A diameter row clears the base flag, so later rows of the same block are not
                    // read as base prices.
                    boBase = false;

                    double? nLargura = Converter_Metro_Centimetro(oMatch_Diametro.Groups["diametro"].Value);

                    // Uses the finishes read most recently; until a finish row has been seen the
                    // list is empty and diameter rows produce nothing.
                    foreach (clsAcabamento oAcabamento in lstAcabamentos)
                    {
                        double? nCusto = Pegar_Numero(objPlanilha, iLinha, oAcabamento.Coluna);

                        if (!nCusto.HasValue)
                        {
                            continue;
                        }

                        // Largura is set only on table rows; base rows leave it unset.
                        clsLinha_Destino oDestino = Montar_Linha(sNome_Produto, objContexto);
                        oDestino.Tipo_Produto = cntTipo_Produto;
                        oDestino.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, oAcabamento.Rotulo);
                        oDestino.Largura = nLargura;
                        oDestino.Altura = cntAltura_Padrao;
                        oDestino.Custo = nCusto;

                        lstDestinos.Add(oDestino);
                    }

                    continue;
                }

                // Checked only after the system and diameter cases, so in a base block any other
                // row, including the row that carries the label, is read as base prices.
                if (boBase)
                {
                    lstDestinos.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto));
                    continue;
                }

                // A row with no text to the right of the measure column keeps the previous list,
                // so finish labels carry over into later blocks.
                List<clsAcabamento> lstAcabamentos_Lidos = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);

                if (lstAcabamentos_Lidos.Count > 0)
                {
                    lstAcabamentos = lstAcabamentos_Lidos;
                }
            }

            return lstDestinos;
        }

        /// <summary>Localiza a planilha de preços, mesmo com os acentos variando no nome.</summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The first pass accepts the exact name after trimming, ignoring case under the
                // current culture.
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return objPlanilha;
                }
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The fallback takes the first sheet whose accent-stripped, uppercased name
                // contains "FABRICA".
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return objPlanilha;
                }
            }

            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>Coluna que traz as medidas no formato "Ø 1,53" (em metros no arquivo de origem).</summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    // Reading order decides, so the leftmost diameter in the first row that has
                    // one fixes the column.
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna)))
                    {
                        return iColuna;
                    }
                }
            }

            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>Lê os rótulos de acabamento da linha: as células de texto à direita da coluna de medidas.</summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> lstAcabamentos = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                // Only text values qualify, so numbers and errors on a finish row are skipped.
                if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText)
                {
                    continue;
                }

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);

                if (sRotulo.Length == 0)
                {
                    continue;
                }

                clsAcabamento oAcabamento = new clsAcabamento();
                oAcabamento.Coluna = iColuna;
                oAcabamento.Rotulo = sRotulo;

                lstAcabamentos.Add(oAcabamento);
            }

            return lstAcabamentos;
        }

        /// <summary>
        /// O nome do produto é a primeira célula não-vazia e não-numérica da primeira linha usada da planilha.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric)
                {
                    continue;
                }

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sTexto.Length > 0)
                {
                    return sTexto.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return String.Empty;
            }

            // Uses the displayed text; runs of whitespace, line breaks included, collapse to one
            // space.
            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // Only numeric values are prices; text that looks like a number returns null.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return null;
            }

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Bloco de base: cada preço à direita da coluna de medidas gera um destino, com o material
        /// lido abaixo do preço.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> lstDestinos = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                // Every numeric cell to the right of the measure column is one base price with its
                // own destination row.
                double? nCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

                if (!nCusto.HasValue)
                {
                    continue;
                }

                // The material comes from the same column, below the price.
                string sMaterial = Pegar_Material_Da_Base(objPlanilha, objIntervalo, iLinha, iColuna);

                clsLinha_Destino oDestino = Montar_Linha(sNome_Produto, objContexto);
                oDestino.Tipo_Produto = cntTipo_Produto_Base;
                // The raw block label is used here, not the myBases translation; e.g. "Base Steel"
                // with material "Preto" gives "BASE STEEL PRETO".
                oDestino.Descricao_Acabamento = Regex.Replace(sGrupo + " " + sMaterial, @"\s+", " ").Trim().ToUpper();
                oDestino.Altura = cntAltura_Padrao;
                oDestino.Custo = nCusto;

                lstDestinos.Add(oDestino);
            }

            return lstDestinos;
        }

        /// <summary>
        /// O material é a primeira célula de texto abaixo do preço; uma célula numérica antes dela
        /// encerra a busca sem material.
        /// </summary>
        private static string Pegar_Material_Da_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna)
        {
            for (int iLinha_Baixo = iLinha + 1; iLinha_Baixo <= objIntervalo.BottomRowIndex; iLinha_Baixo++)
            {
                Cell objCelula = objPlanilha.Cells[iLinha_Baixo, iColuna];

                // A numeric cell below is taken as the next price, so the search stops there and a
                // material is never shared between two prices; empty cells are passed over.
                if (objCelula.Value.IsNumeric)
                {
                    break;
                }

                if (objCelula.Value.IsText)
                {
                    return Pegar_Texto(objPlanilha, iLinha_Baixo, iColuna);
                }
            }

            // With no material found, the description is just the block label.
            return String.Empty;
        }

        /// <summary>
        /// Fills the fields shared by table and base rows; the caller sets the type, description,
        /// sizes and cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino oDestino = new clsLinha_Destino();
            oDestino.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            oDestino.Fornecedor = objContexto.Nome_Fornecedor;
            oDestino.Nome_Produto = sNome_Produto;
            oDestino.Referencia_Fornecedor = sNome_Produto;
            oDestino.Linha_Produto = cntLinha_Produto;
            oDestino.Unidade = cntUnidade;

            return oDestino;
        }

        /// <summary>
        /// Monta a descrição: com sistema giratório, "SISTEMA GIR &lt;sistema&gt;, &lt;base&gt;, &lt;acabamento&gt;";
        /// sem ele, "&lt;base&gt;, TAMPO &lt;acabamento&gt;", com o prefixo "LACA C/ " nos tampos de cristal.
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            // Called on both paths, so an unmapped block label throws even when a swivel system is
            // set.
            string sBase = Pegar_Base_Do_Bloco(sGrupo);

            if (sSistema.Length > 0)
            {
                // E.g. system "X1", block "BASE STEEL", finish "Laca Branca" gives "SISTEMA GIR
                // X1, BASE STEEL, LACA BRANCA"; no "TAMPO" and no crystal prefix on this path.
                return Regex.Replace(cntPrefixo_Giratorio + sSistema + ", " + sBase + ", " + sAcabamento, @"\s+", " ").Trim().ToUpper();
            }

            // E.g. block "LACA / CRISTAL / BASE STEEL" with finish "Cristal Preto" gives "BASE
            // STEEL, TAMPO LACA C/ CRISTAL PRETO"; ToUpper keeps accents such as "LÂMINA".
            return Regex.Replace(sBase + ", TAMPO " + Montar_Tampo(sAcabamento), @"\s+", " ").Trim().ToUpper();
        }

        private static string Montar_Tampo(string sAcabamento)
        {
            // The test runs on the normalized text so that "Cristal" or "CRISTAL" match, while the
            // original label is what gets prefixed.
            return Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal) ? cntTampo_Cristal + sAcabamento : sAcabamento;
        }

        private static string Pegar_Base_Do_Bloco(string sGrupo)
        {
            string sBase;

            // Pegar_Texto has already collapsed spaces, so "Laca / Cristal / Base Steel"
            // normalizes to the first key.
            if (myBases.TryGetValue(Normalizar(sGrupo), out sBase))
            {
                return sBase;
            }

            throw new Exception("O bloco \"" + sGrupo + "\" não está na tabela de bases do esquema " + cntCodigo + ". Acrescente a tradução em " + typeof(clsEsquema_C000966_016).Name + ".myBases.");
        }

        /// <summary>Metro (1,53) convertido para centímetro (153), para a coluna do destino.</summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double nMetros;

            // The comma is swapped for a point so that the invariant parse accepts both decimal
            // forms.
            if (!Double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out nMetros))
            {
                return null;
            }

            // Rounded to whole centimetres, e.g. 1,234 m gives 123.4, which becomes 123.
            return Math.Round(nMetros * 100);
        }

        private static string Normalizar(string sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
            {
                return String.Empty;
            }

            // Form D splits accented letters; dropping the non-spacing marks removes the accents
            // before uppercasing, so "Lâminas" becomes "LAMINAS".
            string sDecomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder oBuilder = new StringBuilder();

            foreach (char cCaractere in sDecomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                {
                    oBuilder.Append(cCaractere);
                }
            }

            return oBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Finish column index and its label as displayed.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }
    }
}

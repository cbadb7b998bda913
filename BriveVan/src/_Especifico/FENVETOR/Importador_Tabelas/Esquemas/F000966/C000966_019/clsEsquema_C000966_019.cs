/*
 * Reads one worksheet of a price workbook and turns each priced cell into a destination row of
 * type MESA JANTAR or BASE MESA JANTAR. It first finds the sheet, the measures column and the
 * product name. Then one top-to-bottom pass over the used range carries state between rows: the
 * current group, the current system, the block key of the last system row, an open base block and
 * the finish headers of the last header row. Each row is tried in order as a system, measure, base
 * price or header row. Labels missing from myBlocos stop the import with an exception.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_019
{
    public class clsEsquema_C000966_019 : IEsquema
    {
        public const string cntCodigo = "000966_019";
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";
        private const string cntTampo = " C/ TAMPO REDONDO ";
        private const string cntTampo_Cristal = "LACA ";
        private const string cntSufixo_Giratorio = " SISTEMA GIRATORIO ";
        private const double cntAltura_Padrao = 75;
        /// <summary>
        /// Key used when a system row has no label; like every myBlocos key it is already uppercase
        /// and accent-free, because lookups go through Normalizar.
        /// </summary>
        private const string cntBloco_Sem_Nome = "(GIRATORIO SEM BLOCO)";

        /// <summary>
        /// Captures the number after Ø, with a dot or a comma as decimal separator: "Ø 1,20" gives
        /// "1,20".
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Captures only the first token after the words, with or without the accent: "SISTEMA
        /// GIRATORIO A B" gives "A".
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Keys are matched ordinally against Normalizar output, so they must be uppercase,
        /// accent-free and spaced the way Pegar_Texto collapses them: "Laca / Cristal" matches,
        /// "LACA/CRISTAL" does not. Each value gives the base text and whether crystal finishes get
        /// the LACA prefix.
        /// </summary>
        private static readonly Dictionary<string, clsBloco> myBlocos =
            new Dictionary<string, clsBloco>
            {
                { "LACA / CRISTAL", new clsBloco("INOX", true) },
                { "STEEL / CRISTAL", new clsBloco("RECOURO STEEL", false) },
                { "BASE INOX / LACA OU LAMINADA", new clsBloco("INOX", true) },
                { cntBloco_Sem_Nome, new clsBloco("INOX", true) }
            };

        #region IEsquema

        public string Codigo { get { return cntCodigo; } }

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Group labels come from the leftmost used column, and measures and systems from
            // iColuna_Medidas. Finishes and prices are read only from columns to its right.
            int iColuna_Rotulo = objIntervalo.LeftColumnIndex;
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // Empty until the first header row, so measure rows above any header produce nothing.
            List<clsAcabamento> objAcabamentos = new List<clsAcabamento>();
            string sGrupo_Atual = string.Empty;
            string sSistema_Atual = string.Empty;
            // A new group label does not clear this; it holds the last system row's key until the
            // next system row.
            string sChave_Giratorio = string.Empty;
            // Set on label rows and cleared by system and measure rows, so rows count as base
            // price rows only from a base label row, that row included, up to the first system or
            // measure row.
            bool pbBlocoBase = false;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // o rótulo do grupo fica na coluna dos rótulos
                string sGrupo = Pegar_Texto(objPlanilha, iLinha, iColuna_Rotulo);
                // A non-empty label starts a new group and clears the system. Only labels starting
                // with "BASE " after normalisation open a base block, unless the label is a table
                // block of myBlocos.
                if (sGrupo.Length > 0) { sGrupo_Atual = sGrupo; sSistema_Atual = string.Empty; pbBlocoBase = Normalizar(sGrupo_Atual).StartsWith(cntRotulo_Base) && !myBlocos.ContainsKey(Normalizar(sGrupo_Atual)); }

                // a coluna das medidas traz o sistema giratório, a medida ou nada
                string sPainel = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                // Tried before the measure regex, so a cell matching both is a system row and
                // yields no prices.
                Match objMatch_Sistema = myRegex_Sistema.Match(sPainel);
                if (objMatch_Sistema.Success)
                {
                    sSistema_Atual = objMatch_Sistema.Groups["sistema"].Value.Trim();
                    // o rótulo da linha do sistema escolhe o bloco; sem rótulo, vale o bloco padrão do giratório
                    sChave_Giratorio = sGrupo.Length > 0 ? sGrupo : cntBloco_Sem_Nome;
                    pbBlocoBase = false;
                    continue;
                }

                Match objMatch_Diametro = myRegex_Diametro.Match(sPainel);
                if (objMatch_Diametro.Success)
                {
                    pbBlocoBase = false;
                    // "Ø 1,20" gives a width of 120, shared by every finish on the row.
                    double? dLargura = Converter_Metro_Centimetro(objMatch_Diametro.Groups["diametro"].Value);

                    // cada coluna de acabamento tem o próprio preço na mesma linha da medida
                    foreach (clsAcabamento objAcabamento in objAcabamentos)
                    {
                        // Only numeric cells are prices; a blank or text cell skips that finish
                        // only.
                        double? dPreco = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (!dPreco.HasValue) { continue; }

                        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                        objLinha.Tipo_Produto = cntTipo_Produto;
                        // The description depends on earlier rows: group and system come from
                        // above, and the finish label from the last header row.
                        objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo_Atual, sSistema_Atual, sChave_Giratorio, objAcabamento.Rotulo);
                        objLinha.Largura = dLargura;
                        objLinha.Altura = cntAltura_Padrao;
                        objLinha.Custo = dPreco;
                        objLinhas.Add(objLinha);
                    }
                    continue;
                }

                // base sem medida: cada coluna com preço gera uma linha de base
                if (pbBlocoBase)
                {
                    // Reads every numeric cell right of the measures column, ignoring the finish
                    // headers; base rows get no width.
                    objLinhas.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo_Atual, sNome_Produto, objContexto));
                    continue;
                }

                // cabeçalho de acabamentos: atualiza o acabamento de cada coluna
                if (sGrupo.Length > 0) { continue; }

                // Only unlabelled rows reach here. The headers are replaced only when the row has
                // text right of the measures column, so blank rows keep the previous ones.
                List<clsAcabamento> objAcabamentos_Linha = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
                if (objAcabamentos_Linha.Count > 0) { objAcabamentos = objAcabamentos_Linha; }
            }

            return objLinhas;
        }

        #endregion IEsquema

        /// <summary>
        /// Tries sheets in workbook order. An exact name, ignoring case and outer spaces, wins
        /// first; then any name containing FABRICA after Normalizar, so "Tabela Fábrica" passes the
        /// second round.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // procura a aba "PreçosFabrica"; se o nome divergir,
            // procura pela aba que contém "FÁBRICA"/"FABRICA"
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) { return objPlanilha; }
            }
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA")) { return objPlanilha; }
            }
            throw new Exception("A planilha \"PreçosFabrica\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Scanning row by row and left to right, the column of the first Ø cell is used for every
        /// row.
        /// </summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna))) { return iColuna; }
                }
            }
            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>
        /// Cada célula textual à direita da coluna das medidas é um acabamento.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            List<clsAcabamento> objAcabamentos = new List<clsAcabamento>();
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText) { continue; }

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sRotulo.Length == 0) { continue; }

                clsAcabamento objAcabamento = new clsAcabamento();
                // The column is kept so measure rows read each finish's price from the same
                // column.
                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sRotulo;
                objAcabamentos.Add(objAcabamento);
            }
            return objAcabamentos;
        }

        /// <summary>
        /// O nome do produto é a primeira célula textual da primeira linha usada da planilha.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) { continue; }

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                // Uppercased here; Montar_Linha uses it both as product name and as supplier
                // reference.
                if (sTexto.Length > 0) { return sTexto.ToUpper(); }
            }
            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Collapses whitespace runs, line breaks included, to one space and trims, so labels
        /// compare alike however they are spaced; empty cells give an empty string.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) { return string.Empty; }
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            // A number stored as text gives null and so is not taken as a price.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) { return null; }
            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// Gera uma linha de base para cada coluna com preço à direita da coluna das medidas.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objLinhas = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dPreco = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (!dPreco.HasValue) { continue; }

                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = Limpar(sGrupo);
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dPreco;
                objLinhas.Add(objLinha);
            }

            return objLinhas;
        }

        /// <summary>
        /// Fills the fields shared by every row; callers then set type, description, sizes and
        /// cost.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            clsLinha_Destino objLinha = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;
            objLinha.Nome_Produto = sNome_Produto;
            objLinha.Referencia_Fornecedor = sNome_Produto;
            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;
            return objLinha;
        }

        private static string Montar_Descricao(string sGrupo, string sSistema, string sChave_Giratorio, string sAcabamento)
        {
            bool pbGiratorio = sSistema.Length > 0;
            // With a system active the block comes from the last system row's key; otherwise it
            // comes from the current group label.
            clsBloco objBloco = Pegar_Bloco(pbGiratorio ? sChave_Giratorio : sGrupo);

            // a descrição junta a base do bloco, o tampo e, no giratório, o sistema
            string sDescricao = cntRotulo_Base + objBloco.Base + cntTampo + Montar_Tampo(objBloco, sAcabamento);
            // Example: group "LACA / CRISTAL" with finish "Cristal X" and no system gives "BASE
            // INOX C/ TAMPO REDONDO LACA CRISTAL X" after Limpar; system "A" appends " SISTEMA
            // GIRATORIO A".
            if (pbGiratorio) { sDescricao = sDescricao + cntSufixo_Giratorio + sSistema; }
            return Limpar(sDescricao);
        }

        private static string Montar_Tampo(clsBloco objBloco, string sAcabamento)
        {
            // The STEEL / CRISTAL block has Tampo_Laca false, so its crystal finishes stay as
            // written.
            if (objBloco.Tampo_Laca && Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal))
            {
                return cntTampo_Cristal + sAcabamento;
            }
            return sAcabamento;
        }

        private static clsBloco Pegar_Bloco(string sChave)
        {
            clsBloco objBloco;
            // Case and accents in the sheet label do not matter; any other spelling difference
            // throws, naming the key and the table to extend.
            if (myBlocos.TryGetValue(Normalizar(sChave), out objBloco)) { return objBloco; }
            throw new Exception("O bloco \"" + sChave + "\" não está na tabela de bases do esquema " + cntCodigo + ". Acrescente a tradução em " + nameof(clsEsquema_C000966_019) + "." + nameof(myBlocos) + ".");
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dValor;
            // The comma becomes a dot so either separator parses under the invariant culture; a
            // failed parse gives a null width.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor)) { return null; }
            // Math.Round here rounds a midpoint to the even integer.
            return Math.Round(dValor * 100);
        }

        private static string Limpar(string sTexto)
        {
            // Keeps accents, unlike Normalizar; a null input gives an empty string.
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) { return string.Empty; }

            // FormD splits accented letters into a letter plus a combining mark. The marks are
            // dropped and the rest is recomposed and uppercased: "Giratório" becomes "GIRATORIO".
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objTexto = new StringBuilder();
            foreach (char c in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) { objTexto.Append(c); }
            }
            return objTexto.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        #region Auxiliar

        private class clsBloco
        {
            public clsBloco(string sBase, bool bTampo_Laca)
            {
                Base = sBase;
                Tampo_Laca = bTampo_Laca;
            }

            public string Base { get; private set; }

            public bool Tampo_Laca { get; private set; }
        }

        /// <summary>
        /// One finish column of the last header row: where its prices are and the label written
        /// into descriptions.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        #endregion Auxiliar
    }
}

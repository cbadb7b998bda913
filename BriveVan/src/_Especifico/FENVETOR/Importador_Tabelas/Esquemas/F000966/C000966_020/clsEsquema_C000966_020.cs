/*
 * Reads one worksheet of a price workbook and turns each priced cell into a destination row of
 * type MESA JANTAR or BASE MESA JANTAR. It first finds the sheet, the measures column and the
 * product name. Then one top-to-bottom pass over the used range carries state between rows: the
 * current group, the current system, an open base block and the finish headers of the last header
 * row. Each row is tried in order as a system, measure, base price or header row. Descriptions are
 * built from fixed prefixes plus sheet text, with no lookup table.
 */
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_020
{
    public class clsEsquema_C000966_020 : IEsquema
    {
        public const string cntCodigo = "000966_020";
        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntLinha_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntRotulo_Base = "BASE ";
        private const string cntRotulo_Cristal = "CRISTAL";
        /// <summary>
        /// Prefix for rows without a system; unlike cntPrefixo_Giratorio it has no "C/".
        /// </summary>
        private const string cntPrefixo_Tampo = "BASE INOX TAMPO REDONDO ";
        private const string cntPrefixo_Giratorio = "BASE INOX C/ TAMPO REDONDO ";
        private const string cntSufixo_Giratorio = " SISTEMA GIRATORIO ";
        private const string cntTampo_Cristal = "LACA ";
        /// <summary>
        /// Fixed height of every generated row; none is read from the sheet.
        /// </summary>
        private const double cntAltura_Padrao = 75;

        /// <summary>
        /// Captures the number after Ø, with a dot or a comma as decimal separator: "Ø 1,20" gives
        /// "1,20". The first cell matching it also fixes the measures column.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// Captures only the first token after the words, with or without the accent: "SISTEMA
        /// GIRATORIO A B" gives "A".
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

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
            // Set on label rows and cleared by system and measure rows, so base price rows run
            // from a base label row, that row included, to the first system or measure row.
            bool pbBlocoBase = false;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // o rótulo do grupo fica na coluna dos rótulos
                string sGrupo = Pegar_Texto(objPlanilha, iLinha, iColuna_Rotulo);
                // Every label starting with BASE after Normalizar opens a base block, whatever
                // follows it. A new label also clears the system, so a system applies only until
                // the next label.
                if (sGrupo.Length > 0) { sGrupo_Atual = sGrupo; sSistema_Atual = string.Empty; pbBlocoBase = Normalizar(sGrupo_Atual).StartsWith(cntRotulo_Base); }

                // a coluna das medidas traz o sistema giratório, a medida ou nada
                string sPainel = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                // Tried before the measure regex, so a cell matching both is a system row and
                // yields no prices.
                Match objMatch_Sistema = myRegex_Sistema.Match(sPainel);
                if (objMatch_Sistema.Success)
                {
                    sSistema_Atual = objMatch_Sistema.Groups["sistema"].Value.Trim();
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
                        // Group and system come from earlier rows, and the finish label from the
                        // last header row.
                        objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo_Atual, sSistema_Atual, objAcabamento.Rotulo);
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

                // Only unlabelled rows reach here. The headers change only when the row has text
                // right of the measures column, so blank rows keep the previous ones.
                List<clsAcabamento> objAcabamentos_Linha = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
                if (objAcabamentos_Linha.Count > 0) { objAcabamentos = objAcabamentos_Linha; }
            }

            return objLinhas;
        }

        #endregion IEsquema

        /// <summary>
        /// Tries sheets in workbook order. An exact name, ignoring case and outer spaces, wins
        /// first; then any name containing FABRICA after Normalizar.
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
        /// Collapses whitespace runs, line breaks included, to one space and trims; empty cells
        /// give an empty string.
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
                // The cleaned, uppercased group label is the whole description of a base row.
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

        /// <summary>
        /// Com sistema giratório, a descrição traz o tampo e o sistema; sem ele, o primeiro
        /// trecho do grupo e o acabamento.
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
        {
            // With a system the group label is not used: finish "CRISTAL X" with system "A" gives
            // "BASE INOX C/ TAMPO REDONDO LACA CRISTAL X SISTEMA GIRATORIO A".
            if (sSistema.Length > 0)
            {
                return Limpar(cntPrefixo_Giratorio + Montar_Tampo(sAcabamento) + cntSufixo_Giratorio + sSistema);
            }
            // Without a system the finish is not passed through Montar_Tampo: group "STEEL /
            // CRISTAL" with finish "X" gives "BASE INOX TAMPO REDONDO STEEL X".
            return Limpar(cntPrefixo_Tampo + Pegar_Primeiro_Trecho_Do_Bloco(sGrupo) + " " + sAcabamento);
        }

        /// <summary>
        /// Trecho do grupo antes da primeira barra.
        /// </summary>
        private static string Pegar_Primeiro_Trecho_Do_Bloco(string sGrupo)
        {
            // A group without a slash is kept whole; an empty group gives an empty string.
            return sGrupo.Split('/')[0].Trim();
        }

        /// <summary>
        /// O acabamento cristal é descrito sobre o tampo laca.
        /// </summary>
        private static string Montar_Tampo(string sAcabamento)
        {
            // The prefix is added whenever the finish starts with CRISTAL once accents and case
            // are ignored.
            if (Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal))
            {
                return cntTampo_Cristal + sAcabamento;
            }
            return sAcabamento;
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

/*
 * Reads a factory price sheet for round dining tables and emits one destination row per priced
 * cell. Processar walks the rows from top to bottom and keeps state between them: the current
 * group, the rotating-system token with its lookup key, the current finish columns and a flag for
 * bare-base blocks. Unlike a free-form description, each table description is built from myBlocos.
 * The group, or the rotating key, is looked up there to get the base name and to decide whether
 * cristal finishes get a LACA prefix. A group that is missing from the table aborts the import as
 * soon as one of its diameter rows has a price.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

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
        /// <summary>
        /// These pieces are joined by Montar_Descricao. Limpar later collapses their doubled
        /// spaces.
        /// </summary>
        private const string cntTampo = " C/ TAMPO REDONDO ";
        private const string cntTampo_Cristal = "LACA ";
        private const string cntSufixo_Giratorio = " SISTEMA GIRATORIO ";

        /// <summary>
        /// Every emitted row gets this height; only table rows get a width.
        /// </summary>
        private const double cntAltura_Padrao = 75.0;

        /// <summary>
        /// Key used for a rotating-system row whose group cell is empty. It must stay in myBlocos,
        /// or such rows fail in Pegar_Bloco.
        /// </summary>
        private const string cntBloco_Sem_Nome = "(GIRATORIO SEM BLOCO)";

        /// <summary>
        /// Maps accent-stripped, uppercased group labels to a base name and to whether cristal
        /// finishes get the LACA prefix. Keys are compared with group cells after their whitespace
        /// has been collapsed, so "LACA/CRISTAL" with no spaces is a different key. Two labels that
        /// normalize the same would make this initializer throw, and the class could not be used.
        /// </summary>
        private static readonly Dictionary<string, clsBloco> myBlocos = new Dictionary<string, clsBloco>
        {
            { Normalizar("LACA / CRISTAL"),                    new clsBloco("INOX",          true)  },
            { Normalizar("STEEL / CRISTAL"),                   new clsBloco("RECOURO STEEL", false) },
            { Normalizar("BASE INOX / LACA OU LAMINADA"),      new clsBloco("INOX",          true)  },
            { Normalizar(cntBloco_Sem_Nome),                   new clsBloco("INOX",          true)  }
        };

        /// <summary>
        /// Captures the diameter number with a dot or comma decimal. It both locates the measure
        /// column and marks the priced rows.
        /// </summary>
        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Captures the first non-blank token after the rotating-system words, with or without the
        /// accent.
        /// </summary>
        private static readonly Regex myRegex_Sistema = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        public string Codigo => cntCodigo;

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            var lstLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            // Group labels come from the leftmost used column of the sheet.
            int iColuna_Produtos = objIntervalo.LeftColumnIndex;
            int iColuna_Medidas = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);

            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            var lstAcabamentos = new List<clsAcabamento>();

            string sGrupo = string.Empty;
            string sSistema = string.Empty;
            string sChave_Giratorio = string.Empty;

            bool bBase = false;

            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                string sTexto_Grupo = Pegar_Texto(objPlanilha, iLinha, iColuna_Produtos);

                // A non-empty group cell starts a new block and clears any rotating system left
                // from the block before.
                if (sTexto_Grupo.Length > 0)
                {
                    sGrupo = sTexto_Grupo;
                    sSistema = string.Empty;
                    // Group labels listed in myBlocos are table blocks even when they start with
                    // BASE, as "BASE INOX / LACA OU LAMINADA" does. Only other BASE labels mark
                    // bare-base blocks.
                    bBase = Normalizar(sGrupo).StartsWith(cntRotulo_Base) && !myBlocos.ContainsKey(Normalizar(sGrupo));
                }

                string sConteudo = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);

                // Tested before the diameter, so a cell that holds both is treated only as a
                // system row.
                Match objSistema = myRegex_Sistema.Match(sConteudo);

                if (objSistema.Success)
                {
                    sSistema = objSistema.Groups["sistema"].Value.Trim();
                    // The lookup key comes from this row's group cell, or from the fixed key when
                    // that cell is empty. It is only read while sSistema is non-empty, and a new
                    // group clears sSistema.
                    sChave_Giratorio = sTexto_Grupo.Length > 0 ? sTexto_Grupo : cntBloco_Sem_Nome;
                    bBase = false;
                    continue;
                }

                Match objDiametro = myRegex_Diametro.Match(sConteudo);

                if (objDiametro.Success)
                {
                    // A diameter row ends any base block, so later unlabelled rows are read as
                    // finish headers again.
                    bBase = false;

                    double? dblLargura = Converter_Metro_Centimetro(objDiametro.Groups["diametro"].Value);

                    // Uma linha por acabamento com preço — as colunas vêm esparsas e cada uma é um preço.
                    foreach (clsAcabamento objAcabamento in lstAcabamentos)
                    {
                        double? dblCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);

                        if (dblCusto == null) continue;

                        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

                        objLinha.Tipo_Produto = cntTipo_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo, sSistema, sChave_Giratorio, objAcabamento.Rotulo);
                        objLinha.Largura = dblLargura;
                        objLinha.Altura = cntAltura_Padrao;
                        objLinha.Custo = dblCusto;

                        lstLinhas.Add(objLinha);
                    }

                    continue;
                }

                // Every row inside a bare-base block that is neither a system row nor a diameter
                // row is priced as bases, including the group row itself.
                if (bBase)
                {
                    lstLinhas.AddRange(Montar_Linhas_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo, sNome_Produto, objContexto));

                    continue;
                }

                // Group rows outside base blocks carry no finish labels.
                if (sTexto_Grupo.Length > 0) continue;

                var lstNovos = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);

                // A row with no text cells keeps the previous finish list. Diameter rows that come
                // before the first header emit nothing.
                if (lstNovos.Count > 0) lstAcabamentos = lstNovos;
            }

            return lstLinhas;
        }

        /// <summary>
        /// Prefers an exact, trimmed, case-insensitive name match. Otherwise it takes the first
        /// sheet whose accent-stripped name contains FABRICA. Throws if neither exists.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase)) return objPlanilha;
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(objPlanilha.Name).Contains("FABRICA")) return objPlanilha;
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Returns the column of the first measure found, scanning row by row and left to right.
        /// Throws if the sheet has no measure.
        /// </summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna))) return iColuna;
                }
            }

            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
        }

        /// <summary>
        /// Only text-typed cells to the right of the measure column become finish labels. Each
        /// label keeps its column so that diameter rows can read the price under it.
        /// </summary>
        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
        {
            var lstAcabamentos = new List<clsAcabamento>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText) continue;

                string sRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna);

                if (sRotulo.Length == 0) continue;

                var objAcabamento = new clsAcabamento();

                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sRotulo;

                lstAcabamentos.Add(objAcabamento);
            }

            return lstAcabamentos;
        }

        /// <summary>
        /// First non-empty, non-numeric cell of the top used row, uppercased. It also becomes the
        /// supplier reference of every row.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sConteudo = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (sConteudo.Length > 0) return sConteudo.ToUpper();
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Uses the displayed text, with each whitespace run collapsed to one space and the ends
        /// trimmed.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty) return string.Empty;

            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Null for anything that is not numeric; callers skip those cells.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;

            return objCelula.Value.NumericValue;
        }

        /// <summary>
        /// One base row per numeric cell to the right of the measure column. Its description is the
        /// whole group label, so "Base madeira" gives "BASE MADEIRA".
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            var lstLinhas = new List<clsLinha_Destino>();

            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dblCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);

                if (dblCusto == null) continue;

                clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);

                objLinha.Tipo_Produto = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento = Limpar(sGrupo);
                objLinha.Altura = cntAltura_Padrao;
                objLinha.Custo = dblCusto;

                lstLinhas.Add(objLinha);
            }

            return lstLinhas;
        }

        /// <summary>
        /// Fills only the fields shared by table rows and base rows.
        /// </summary>
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
        {
            var objLinha = new clsLinha_Destino();

            objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor = objContexto.Nome_Fornecedor;

            objLinha.Nome_Produto = sNome_Produto;
            objLinha.Referencia_Fornecedor = sNome_Produto;

            objLinha.Linha_Produto = cntLinha_Produto;
            objLinha.Unidade = cntUnidade;

            return objLinha;
        }

        /// <summary>
        /// Example: group "STEEL / CRISTAL" with finish "CRISTAL X" gives "BASE RECOURO STEEL C/
        /// TAMPO REDONDO CRISTAL X", because that block has no LACA prefix. Example: a rotating row
        /// under an empty group, with system "S1", gives "BASE INOX C/ TAMPO REDONDO LACA CRISTAL X
        /// SISTEMA GIRATORIO S1".
        /// </summary>
        private static string Montar_Descricao(string sGrupo, string sSistema, string sChave_Giratorio, string sAcabamento)
        {
            bool bGiratorio = sSistema.Length > 0;

            clsBloco objBloco = Pegar_Bloco(bGiratorio ? sChave_Giratorio : sGrupo);

            string sDescricao = cntRotulo_Base + objBloco.Base + cntTampo + Montar_Tampo(objBloco, sAcabamento);

            if (bGiratorio) sDescricao += cntSufixo_Giratorio + sSistema;

            return Limpar(sDescricao);
        }

        private static string Montar_Tampo(clsBloco objBloco, string sAcabamento)
        {
            // The prefix is added only when the block allows it and the finish starts with
            // CRISTAL, ignoring accents and case.
            if (objBloco.Tampo_Laca && Normalizar(sAcabamento).StartsWith(cntRotulo_Cristal)) return cntTampo_Cristal + sAcabamento;

            return sAcabamento;
        }

        /// <summary>
        /// The key is normalized before lookup, so case and accents in the cell do not matter. This
        /// is only reached once a diameter row has a priced cell, so an unlisted group with no
        /// prices passes silently.
        /// </summary>
        private static clsBloco Pegar_Bloco(string sChave)
        {
            if (myBlocos.TryGetValue(Normalizar(sChave), out clsBloco objBloco)) return objBloco;

            throw new Exception("O bloco \"" + sChave + "\" não está na tabela de bases do esquema " + cntCodigo + ". Acrescente a tradução em clsEsquema_C" + cntCodigo + ".myBlocos.");
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            // Commas become dots because, under the invariant culture with NumberStyles.Any, a
            // comma is a group separator. Example: "1,20" becomes 1.2, times 100, rounded to 120.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double dblMetro)) return null;

            return Math.Round(dblMetro * 100);
        }

        private static string Limpar(string sTexto)
        {
            // Collapses whitespace, trims and uppercases; null becomes an empty string.
            return Regex.Replace(sTexto ?? string.Empty, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// Removes accents by decomposing, dropping combining marks and recomposing, then
        /// uppercases. The myBlocos keys and every comparison go through it.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            var objBuffer = new StringBuilder();

            foreach (char objCaracter in sNormalizado)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(objCaracter) != UnicodeCategory.NonSpacingMark) objBuffer.Append(objCaracter);
            }

            return objBuffer.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }

        /// <summary>
        /// Base is the base name written into the description. Tampo_Laca says whether cristal
        /// finishes get the LACA prefix.
        /// </summary>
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
        /// Pairs a finish label with the column whose cells hold its prices.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }

            public string Rotulo { get; set; }
        }
    }
}

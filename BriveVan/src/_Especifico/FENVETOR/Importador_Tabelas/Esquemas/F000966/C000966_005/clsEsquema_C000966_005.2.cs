using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;


using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_005
    {
    // Codigo: 000966_005  | Mesas de jantar FENVETOR, spec. PreçosFabrica
    //
    // Este spec le a aba "PreçosFabrica" do xlsx de origem.
    // A planilha mistura 3 tipos de linha:
    //   - BASE        : grupo na primeira coluna comecando com "BASE "; o primeiro preco da linha vira uma linha de base.
    //   - TAMPO FIXO  : cada medida "Ø X.XX" tem um preco por acabamento (rotulos lidos da ultima linha de rotulos).
    //   - GIRATORIO   : depois de "SISTEMA GIRATORIO <sistema>", as medidas seguintes levam o sistema na descricao.
    //
    // Cada combinacao (medida x acabamento) vira uma linha de destino.
    //
    // Propriedades de mapeamento:
    //   Tipo_Produto          = "MESA JANTAR"          (linhas de produto)
    //   Tipo_Produto          = "BASE MESA JANTAR"     (linhas de base)
    //   Nome_Produto          = "HEIRO"                (primeira celula com texto no topo - maiusculo)
    //   Referencia_Fornecedor = nome do produto
    //   Linha_Produto         = "FENVETOR"               (constante)
    //   Unidade               = "UN"                   (constante)
    //   Custo                 = preco                  (numerico)
    //   Largura               = diametro em cm
    //   Altura                = 75 em todas as linhas
    //
    // A descricao monta o grupo, o acabamento e o sistema na mesma linha:
    //   "BASE E TAMPO REDONDOS RAIZ E FREIJO MDF"                   (grupo fixo, reduzido)
    //   "BASE LACA TAMPO GIRATORIO COMFORT MDF"                     (sistema giratorio)
    public class clsEsquema_C000966_005 : IEsquema
        {
        public const string cntCodigo = "000966_005";

        // Aba de origem
        private const string cntPlanilha_Origem = "PreçosFabrica";

        // Mapeamento fixo de produto
        private const string cntTipo_Produto        = "MESA JANTAR";
        private const string cntTipo_Produto_Base   = "BASE MESA JANTAR";
        private const string cntLinha_Produto       = "FENVETOR";
        private const string cntUnidade             = "UN";
        private const double cntAltura_Padrao       = 75;

        // Prefixos das descricoes geradas.
        private const string cntRotulo_Base         = "BASE ";
        private const string cntPrefixo_Fixo        = "BASE E TAMPO REDONDOS ";
        private const string cntPrefixo_Giratorio   = "BASE LACA TAMPO GIRATORIO ";

        private static readonly Regex myRegex_Diametro = new Regex(@"Ø\s*(?<diametro>\d+(?:[.,]\d+)?)", RegexOptions.IgnoreCase);
        private static readonly Regex myRegex_Sistema  = new Regex(@"SISTEMA\s+GIRAT[ÓO]RIO\s+(?<sistema>\S+)", RegexOptions.IgnoreCase);

        private class clsAcabamento
            {
            public int    Coluna { get; set; }
            public string Rotulo { get; set; }
            }

        public string Codigo => cntCodigo;

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
            {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            int iColuna_Grupo    = objIntervalo.LeftColumnIndex;
            int iColuna_Medidas  = Pegar_Coluna_Medidas(objPlanilha, objIntervalo);
            string sNome_Produto = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            List<clsAcabamento> listAcabamentos = new List<clsAcabamento>();
            string sGrupo_Atual     = string.Empty;
            string sSistema_Atual   = string.Empty;

            // Single pass from top to bottom; group, system and finish labels persist across rows
            // until replaced, so the row order of the sheet decides every description.
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
                {
                string sGrupo = Pegar_Texto(objPlanilha, iLinha, iColuna_Grupo);
                // A non-empty first column starts a new group and clears the swivel system, so a
                // later fixed-top group never inherits a system from the group above it.
                if (sGrupo.Length > 0)
                    {
                    sGrupo_Atual   = sGrupo;
                    sSistema_Atual = string.Empty;

                    // Compared after Normalizar, so "Base " or accented variants still count as
                    // base rows; base rows skip the size and finish parsing below.
                    if (Normalizar(sGrupo_Atual).StartsWith(cntRotulo_Base))
                        {
                        clsLinha_Destino objBase = Montar_Linha_Base(objPlanilha, objIntervalo, iLinha, iColuna_Medidas, sGrupo_Atual, sNome_Produto, objContexto);
                        if (objBase != null) listRetorno.Add(objBase);
                        continue;
                        }
                    }

                string sTexto_Medidas = Pegar_Texto(objPlanilha, iLinha, iColuna_Medidas);
                // The system row is checked before the diameter regex; a row holding both "SISTEMA
                // GIRATORIO" and "Ø" only sets the system and emits no product.
                Match objMatch_Sistema = myRegex_Sistema.Match(sTexto_Medidas);
                if (objMatch_Sistema.Success)
                    {
                    // Only the first non-space token after the words is kept, e.g. "SISTEMA
                    // GIRATORIO COMFORT PLUS" gives "COMFORT".
                    sSistema_Atual = objMatch_Sistema.Groups["sistema"].Value.Trim();
                    continue;
                    }

                Match objMatch_Diametro = myRegex_Diametro.Match(sTexto_Medidas);
                if (objMatch_Diametro.Success)
                    {
                    // Medidas redondos vem em metros na planilha: Ø 1.25 m = 125 cm.
                    double? dLargura = Converter_Metro_Centimetro(objMatch_Diametro.Groups["diametro"].Value);

                    // Uses the finish labels of the latest label row above; before any label row
                    // the list is empty and the size row yields nothing.
                    foreach (clsAcabamento objAcabamento in listAcabamentos)
                        {
                        double? dCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        // Non-numeric or empty price cells are skipped per finish, so one size row
                        // can yield fewer rows than there are finishes.
                        if (dCusto == null) continue;

                        clsLinha_Destino objLinha = Montar_Linha(sNome_Produto, objContexto);
                        objLinha.Tipo_Produto         = cntTipo_Produto;
                        objLinha.Descricao_Acabamento = Montar_Descricao(sGrupo_Atual, sSistema_Atual, objAcabamento.Rotulo);
                        objLinha.Largura              = dLargura;
                        objLinha.Altura               = cntAltura_Padrao;
                        objLinha.Custo                = dCusto;
                        listRetorno.Add(objLinha);
                        }

                    continue;
                    }

                // Any other row is tried as a label row; a row with no text to the right of the
                // size column leaves the previous labels in place.
                List<clsAcabamento> listPrecos = Pegar_Acabamentos(objPlanilha, objIntervalo, iLinha, iColuna_Medidas);
                if (listPrecos.Count > 0) listAcabamentos = listPrecos;
                }

            return listRetorno;
            }

        /// <summary>
        /// Exact name match wins over the "FABRICA" fallback; the fallback takes the first sheet in
        /// workbook order whose normalized name contains it.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
            {
            foreach (Worksheet objAba in objOrigem.Worksheets)
                {
                if (string.Equals(objAba.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    {
                    return objAba;
                    }
                }

            foreach (Worksheet objAba in objOrigem.Worksheets)
                {
                if (Normalizar(objAba.Name).Contains("FABRICA"))
                    {
                    return objAba;
                    }
                }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
            }

        /// <summary>
        /// The size column is the column of the first "Ø" found scanning row by row, left to right;
        /// group labels are assumed to sit in the leftmost used column.
        /// </summary>
        private static int Pegar_Coluna_Medidas(Worksheet objPlanilha, CellRange objIntervalo)
            {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
                {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                    {
                    if (myRegex_Diametro.IsMatch(Pegar_Texto(objPlanilha, iLinha, iColuna)))
                        {
                        return iColuna;
                        }
                    }
                }

            throw new Exception("Nenhuma medida (\"Ø ...\") foi encontrada na planilha de origem.");
            }

        private static List<clsAcabamento> Pegar_Acabamentos(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas)
            {
            List<clsAcabamento> listRetorno = new List<clsAcabamento>();

            // Only text cells count as labels, so numeric headers or prices on the same row never
            // become finishes.
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                if (!objPlanilha.Cells[iLinha, iColuna].Value.IsText) continue;

                string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sTexto.Length == 0) continue;

                clsAcabamento objAcabamento = new clsAcabamento();
                objAcabamento.Coluna = iColuna;
                objAcabamento.Rotulo = sTexto;
                listRetorno.Add(objAcabamento);
                }

            return listRetorno;
            }

        // O nome do produto e a primeira celula com texto na linha do topo: "HEIRO", "SYRAH".
        // O valor e integral (sem truncar).
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
            {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                // Numeric cells are skipped even if displayed as text, so a leading code or year
                // does not become the product name.
                if (objCelula.Value.IsEmpty || objCelula.Value.IsNumeric) continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length > 0) return sTexto.ToUpper();
                }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
            }

        // Pega o texto visivel da celula, compactando espacos repetidos (as descricoes longas da
        // planilha as vezes vem com espacos duplos).
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
            {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return string.Empty;
            // DisplayText is the formatted value, so numbers come back as the sheet shows them,
            // not as stored.
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
            }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
            {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return null;
            return objCelula.Value.NumericValue;
            }

        // Monta uma linha com os dados de produto fixos (sem medida/acabamento/custo).
        private static clsLinha_Destino Montar_Linha(string sNome_Produto, clsEsquema_Contexto objContexto)
            {
            clsLinha_Destino objLinha       = new clsLinha_Destino();
            objLinha.Codigo_Fornecedor      = objContexto.Codigo_Fornecedor;
            objLinha.Fornecedor             = objContexto.Nome_Fornecedor;
            objLinha.Nome_Produto           = sNome_Produto;
            objLinha.Referencia_Fornecedor  = sNome_Produto;
            objLinha.Linha_Produto          = cntLinha_Produto;
            objLinha.Unidade                = cntUnidade;
            return objLinha;
            }

        // Linhas de preco das bases: o grupo em maiusculo vira a descricao e o primeiro preco da
        // linha vira o custo, no tipo "BASE MESA JANTAR".
        private static clsLinha_Destino Montar_Linha_Base(Worksheet objPlanilha, CellRange objIntervalo, int iLinha, int iColuna_Medidas, string sGrupo, string sNome_Produto, clsEsquema_Contexto objContexto)
            {
            // Only the first numeric cell right of the size column is used; further prices on a
            // base row are ignored, and a row with none yields no base line.
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                double? dCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
                if (dCusto == null) continue;

                clsLinha_Destino objLinha         = Montar_Linha(sNome_Produto, objContexto);
                objLinha.Tipo_Produto             = cntTipo_Produto_Base;
                objLinha.Descricao_Acabamento     = sGrupo.ToUpper();
                // Base rows get the standard height but no width, since they carry no diameter.
                objLinha.Altura                   = cntAltura_Padrao;
                objLinha.Custo                    = dCusto;
                return objLinha;
                }

            return null;
            }

        // Monta a descricao final. No sistema giratorio entram o sistema e o acabamento; no tampo
        // fixo o acabamento e aparado das palavras que ja aparecem no grupo
        // (REDONDOS RAIZ E FREIJO + MDF FREIJO -> so MDF).
        private static string Montar_Descricao(string sGrupo, string sSistema, string sAcabamento)
            {
            string sRetorno;

            if (sSistema.Length > 0)
                {
                sRetorno = cntPrefixo_Giratorio + sSistema + " " + sAcabamento;
                }
            else
                {
                // Slashes in the group become spaces, e.g. "RAIZ / FREIJO" gives "RAIZ FREIJO"
                // before the finish is trimmed against it.
                string sBloco = Regex.Replace(sGrupo, @"\s*/\s*", " ").Trim();
                sRetorno = cntPrefixo_Fixo + sBloco + " " + Reduzir_Acabamento(sBloco, sAcabamento);
                }

            // Whitespace is collapsed after concatenation because empty system or finish parts
            // would leave double spaces.
            return Regex.Replace(sRetorno, @"\s+", " ").Trim().ToUpper();
            }

        // Apara as palavras do acabamento que ja aparecem no bloco; se nao sobrar nada, devolve o
        // acabamento completo.
        private static string Reduzir_Acabamento(string sBloco, string sAcabamento)
            {
            List<string> listRetorno = new List<string>();
            // Padding with spaces makes the match whole-word, so "MDF" is not removed just because
            // a longer word contains it.
            string sBloco_Normalizado = " " + Normalizar(sBloco) + " ";

            foreach (string sPalavra in sAcabamento.Split(' '))
                {
                if (sPalavra.Length == 0) continue;
                // Comparison ignores accents and case, so "Freijó" in the finish matches "FREIJO"
                // in the group.
                if (sBloco_Normalizado.Contains(" " + Normalizar(sPalavra) + " ")) continue;
                listRetorno.Add(sPalavra);
                }

            // Falls back to the full finish so the description never ends with the prefix and
            // group alone.
            return listRetorno.Count == 0 ? sAcabamento : string.Join(" ", listRetorno.ToArray());
            }

        // Redondos em metros viram cm, arredondados para inteiro.
        private static double? Converter_Metro_Centimetro(string sValor)
            {
            double dValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor)) return null;
            // Rounds to whole centimetres, e.g. "1,255" gives 125.5 cm, then Math.Round gives 126
            // (banker's rounding only applies at .5, which here would be 125.5 exactly -> 126? no,
            // even: 126).
            return Math.Round(dValor * 100);
            }

        // Normaliza texto para comparacoes: remove acento e deixa em maiusculo.
        private static string Normalizar(string sTexto)
            {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            // FormD splits accented letters into base letter plus combining mark, so dropping
            // NonSpacingMark turns "Ç" into "C" and "Ó" into "O".
            string sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char cChar in sNormalizado)
                {
                if (CharUnicodeInfo.GetUnicodeCategory(cChar) != UnicodeCategory.NonSpacingMark)
                    {
                    objBuilder.Append(cChar);
                    }
                }

            return objBuilder.ToString().Normalize(NormalizationForm.FormC).ToUpper();
            }
        }
    }

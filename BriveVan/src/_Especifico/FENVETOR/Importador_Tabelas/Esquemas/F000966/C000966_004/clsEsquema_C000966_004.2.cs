using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;


using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_004
    {
    // Codigo: 000966_004  | Mesas de jantar FENVETOR, spec. PreçosFabrica
    //
    // Este spec le a aba "PreçosFabrica" do xlsx de origem e monta as linhas de destino
    // no formato esperado pelo importador.
    //
    // A grade de precos comeca no cabeçalho "MEDIDAS"; cada coluna com rotulo a sua direita e um
    // acabamento. O rotulo de complemento que vem depois da medida passa a fazer parte da
    // Descricao_Acabamento. O caso pratico na planilha atual e mesa oval "(parte menor)".
    //
    // Propriedades de mapeamento:
    //   Tipo_Produto       = "MESA JANTAR"            (constante)
    //   Nome_Produto       = primeira celula com texto no topo da aba (ex.: "AISLÃ")
    //   Linha_Produto      = "FENVETOR"                 (constante)
    //   Unidade            = "UN"                     (constante)
    //   Custo              = valor numerico do preco  (coluna do acabamento)
    //   Altura             = terceiro numero da medida convertido de metro para cm; sem ele, 75
    //   Largura/Profundidade = convertido de metro para cm (0,85 m x 0,85 m -> 85 x 85)
    //   Descricao          = "BASE " + material captado da planilha (ex.: "PANELADO MDF"), mais
    //                        ", TAMPO " + rotulo da coluna e, se houver, " / " + complemento
    public class clsEsquema_C000966_004 : IEsquema
        {
        public const string cntCodigo = "000966_004";

        // Aba de origem da planilha .xlsx. Se nao existir, falha antes de processar as linhas.
        private const string cntPlanilha_Origem = "PreçosFabrica";

        // Terminologia da planilha
        private const string cntRotulo_Medidas = "MEDIDAS";

        // Mapeamento fixo de produto
        private const string cntTipo_Produto        = "MESA JANTAR";
        private const string cntLinha_Produto       = "FENVETOR";
        private const string cntUnidade             = "UN";
        private const string cntPrefixo_Base        = "BASE ";
        private const string cntPrefixo_Tampo       = "TAMPO ";
        private const double cntAltura_Padrao       = 75;

        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");
        private static readonly Regex myRegex_Base   = new Regex(@"p[éeÉE]s\s+(?:em|s[ãa]o\s+de)\s+(?<material>[^/.]+)", RegexOptions.IgnoreCase);

        // Dados do cabeçalho da aba
        private class clsCabecalho
            {
            public int            Linha          { get; set; }
            public int            Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
                {
                Acabamentos = new List<clsAcabamento>();
                }
            }

        // Coluna de preco: o rotulo e o acabamento
        private class clsAcabamento
            {
            public int    Coluna { get; set; }
            public string Rotulo { get; set; }
            }

        // Uma combinacao de dimensoes da coluna Medidas (apos split por "/")
        private class clsMedida
            {
            public double? Largura      { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura       { get; set; }
            // Rotulo que veio depois da medida (ex.: "(parte menor)" na mesa oval); pode ser vazio
            public string  Complemento  { get; set; }
            }

        public string Codigo => cntCodigo;

        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
            {
            List<clsLinha_Destino> listRetorno = new List<clsLinha_Destino>();
            Worksheet objPlanilha  = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);
            string sNome_Produto   = Pegar_Nome_Produto(objPlanilha, objIntervalo);

            // O material da peça fica numa célula da planilha (ex.: "Pés em Panelado Mdf
            // / Superior em Lâmina apoio. tabaco/ cuia"). Captura-se o material dela e antepõe-se "BASE " em
            // cada descrição.
            string sBase = Pegar_Base(objPlanilha, objIntervalo);

            // Only rows below the header are read; anything above "MEDIDAS" is treated as title or
            // notes.
            for (int iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
                {
                string sTexto_Medidas = Pegar_Texto(objPlanilha, iLinha, objCabecalho.Coluna_Medidas);
                if (sTexto_Medidas.Length == 0) continue;

                // Linhas sem nenhum preco (subtotais, separadores) sao puladas.
                if (!Tem_Preco(objPlanilha, iLinha, objCabecalho.Acabamentos)) continue;

                // Every size in a slash-separated cell gets the same row prices, e.g. two sizes
                // times three finishes gives six lines.
                foreach (clsMedida objMedida in Separar_Medidas(sTexto_Medidas))
                    {
                    foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                        {
                        double? dCusto = Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna);
                        if (dCusto == null) continue;

                        clsLinha_Destino objLinha       = new clsLinha_Destino();
                        objLinha.Codigo_Fornecedor      = objContexto.Codigo_Fornecedor;
                        objLinha.Fornecedor             = objContexto.Nome_Fornecedor;
                        objLinha.Tipo_Produto           = cntTipo_Produto;
                        objLinha.Nome_Produto           = sNome_Produto;
                        objLinha.Descricao_Acabamento   = Montar_Descricao(sBase, objAcabamento.Rotulo, objMedida.Complemento);
                        objLinha.Largura                = objMedida.Largura;
                        objLinha.Profundidade           = objMedida.Profundidade;
                        // Altura comes from the size text, or 75 when only two numbers are given.
                        objLinha.Altura                 = objMedida.Altura;
                        objLinha.Referencia_Fornecedor  = sNome_Produto;
                        objLinha.Linha_Produto          = cntLinha_Produto;
                        objLinha.Custo                  = dCusto;
                        objLinha.Unidade                = cntUnidade;
                        listRetorno.Add(objLinha);
                        }
                    }
                }

            return listRetorno;
            }

        // Pega a aba da planilha de origem pelo nome fixo.
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
            {
            foreach (Worksheet objAba in objOrigem.Worksheets)
                {
                if (string.Equals(objAba.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    {
                    return objAba;
                    }
                }

            // Como plano B, aceita qualquer aba com "FÁBRICA" no nome, mesmo se o usuario
            // tiver renomeado de uma forma inesperada.
            foreach (Worksheet objAba in objOrigem.Worksheets)
                {
                if (Normalizar(objAba.Name).Contains("FABRICA"))
                    {
                    return objAba;
                    }
                }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
            }

        // Acha o rotulo "MEDIDAS" no cabeçalho; le os rotulos de acabamento nas colunas a sua direita até
        // o fim do intervalo ocupado. Aceita qualquer quantidade de colunas de preco, exigindo pelo menos uma.
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
            {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
                {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                    {
                    string sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                    // The header match ignores accents and case but needs the whole cell to be
                    // exactly "MEDIDAS"; the first hit scanning row by row wins.
                    if (Normalizar(sTexto) != cntRotulo_Medidas) continue;

                    clsCabecalho objCabecalho        = new clsCabecalho();
                    objCabecalho.Linha               = iLinha;
                    objCabecalho.Coluna_Medidas      = iColuna;

                    // Every non-empty cell right of the header becomes a price column, including
                    // text and numbers; gaps between labels are allowed.
                    for (int iColuna_Param = iColuna + 1; iColuna_Param <= objIntervalo.RightColumnIndex; iColuna_Param++)
                        {
                        string sParam = Pegar_Texto(objPlanilha, iLinha, iColuna_Param);
                        if (sParam.Length == 0) continue;

                        clsAcabamento objAcabamento = new clsAcabamento();
                        objAcabamento.Coluna        = iColuna_Param;
                        objAcabamento.Rotulo        = sParam;
                        objCabecalho.Acabamentos.Add(objAcabamento);
                        }

                    // Fails here rather than producing an empty import when the header has no
                    // finish columns.
                    if (objCabecalho.Acabamentos.Count == 0)
                        {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                        }

                    return objCabecalho;
                    }
                }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
            }

        // O nome do produto eh a primeira celula com texto na linha do topo ("AISLÃ").
        // O valor eh integral (sem truncar).
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
            {
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                Cell objCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];
                if (objCelula.Value.IsEmpty) continue;
                if (objCelula.Value.IsNumeric) continue;

                string sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length == 0) continue;

                return sTexto.ToUpper();
                }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
            }

        // Procura o material da peça ("Pés em Panelado Mdf / Superior em ...") em qualquer célula
        // da aba. Retorna o texto já com o prefixo "BASE ", ou vazio se não achar.
        private static string Pegar_Base(Worksheet objPlanilha, CellRange objIntervalo)
            {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
                {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                    {
                    // The first matching cell in row-by-row order is used; the material stops at
                    // the first "/" or ".", so only the base part is captured.
                    Match objMatch = myRegex_Base.Match(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    if (!objMatch.Success) continue;

                    string sMaterial = objMatch.Groups["material"].Value.Trim().ToUpper();

                    // Remove o "DE " que antecede um número ("DE 400MM" -> "400MM").
                    sMaterial = Regex.Replace(sMaterial, @"\bDE\s+(?=\d)", string.Empty);

                    // Junta o número à sua unidade ("400 MM" -> "400MM").
                    sMaterial = Regex.Replace(sMaterial, @"(\d)\s+(MM|CM|M)\b", "$1$2");

                    // Whatever the case in the sheet, the material is already upper case here,
                    // e.g. "Pés em Panelado Mdf" gives "BASE PANELADO MDF".
                    return cntPrefixo_Base + sMaterial.Trim();
                    }
                }

            return string.Empty;
            }

        // Pega o texto visivel da celula (text formatado), nao o conteudo bruto. Compacta
        // espacos repetidos.
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
            {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return string.Empty;
            return Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
            }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
            {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty) return null;
            if (!objCelula.Value.IsNumeric) return null;
            return objCelula.Value.NumericValue;
            }

        private static bool Tem_Preco(Worksheet objPlanilha, int iLinha, List<clsAcabamento> listAcabamentos)
            {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
                {
                if (Pegar_Numero(objPlanilha, iLinha, objAcabamento.Coluna) != null) return true;
                }
            return false;
            }

        // Pega cada medida "Largura x Profundidade [x Altura]" da coluna Medidas, separada por "/".
        // Ex.: "0,85 x 0,85 x 0,75 / 1,00 x 1,00 x 0,75" viram 2 medidas: 85x85x75 e 100x100x75.
        private static List<clsMedida> Separar_Medidas(string sTexto)
            {
            List<clsMedida> listRetorno = new List<clsMedida>();
            // Splitting on "/" also splits any slash inside a complement; parts with fewer than
            // two numbers are dropped silently.
            string[] arrPartes = sTexto.Split('/');
            foreach (string sParte in arrPartes)
                {
                clsMedida objMedida = Ler_Medida(sParte);
                if (objMedida != null) listRetorno.Add(objMedida);
                }
            return listRetorno;
            }

        // Le os 2 ou 3 primeiros numeros do bloco (metros -> cm); sem o terceiro, usa a altura padrao.
        // O que vem depois do ultimo numero lido vira o complemento.
        private static clsMedida Ler_Medida(string sTexto)
            {
            MatchCollection objNumeros = myRegex_Numero.Matches(sTexto);
            // Needs two numbers; a single number such as a diameter gives no size from this
            // schema.
            if (objNumeros.Count < 2) return null;

            clsMedida objMedida = new clsMedida();
            objMedida.Largura      = Converter_Metro_Centimetro(objNumeros[0].Value);
            objMedida.Profundidade = Converter_Metro_Centimetro(objNumeros[1].Value);

            // Index of the last number used as a dimension; numbers after the third are left in
            // the complement text.
            int iNumero_Final = 1;
            if (objNumeros.Count > 2)
                {
                objMedida.Altura = Converter_Metro_Centimetro(objNumeros[2].Value);
                iNumero_Final    = 2;
                }
            else
                {
                objMedida.Altura = cntAltura_Padrao;
                }

            Match objUltimo_Numero       = objNumeros[iNumero_Final];
            // Everything after the last dimension number becomes the complement, e.g. "1,60 x 0,90
            // m (parte menor)" leaves " m (parte menor)".
            string sComplemento          = sTexto.Substring(objUltimo_Numero.Index + objUltimo_Numero.Length);
            objMedida.Complemento        = Limpar_Complemento(sComplemento);
            return objMedida;
            }

        // Remove a unidade do inicio, compacta os espacos, apara a pontuacao de borda e deixa em
        // maiusculo, pronto para entrar na descricao (ex.: "(parte menor)" -> "PARTE MENOR").
        private static string Limpar_Complemento(string sTexto)
            {
            // Strips a unit only at the start, so "m (parte menor)" becomes "(parte menor)" before
            // the punctuation trim.
            string sRetorno = Regex.Replace(sTexto, @"^\s*(mm|cm|m)\b\.?", " ", RegexOptions.IgnoreCase);
            sRetorno        = Regex.Replace(sRetorno, @"\s+", " ").Trim();
            // Trims only edge characters, so brackets inside the text are kept.
            sRetorno        = sRetorno.Trim(' ', '-', '.', ',', ';', '(', ')');
            return sRetorno.ToUpper();
            }

        // Monta a descricao do acabamento: base (quando houver) + ", " +
        // "TAMPO " + rotulo da coluna + (" / " + complemento quando a medida traz um rotulo);
        // compacta espacos multiplos e deixa em maiusculo.
        private static string Montar_Descricao(string sBase, string sRotulo, string sComplemento)
            {
            // Without a base material the description starts directly with "TAMPO ", with no
            // leading comma.
            string sRetorno = sBase.Length > 0 ? sBase + ", " : string.Empty;
            sRetorno       += cntPrefixo_Tampo + sRotulo;

            if (!string.IsNullOrEmpty(sComplemento))
                {
                sRetorno += " / " + sComplemento;
                }

            return Regex.Replace(sRetorno, @"\s+", " ").Trim().ToUpper();
            }

        // Medidas em metros ("1,2") viram cm, arredondados para inteiro (120).
        private static double? Converter_Metro_Centimetro(string sValor)
            {
            double dValor;
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dValor)) return null;
            // Comma and dot both act as decimal separators, e.g. "0,85" gives 85; thousands
            // separators are not expected in sizes.
            return Math.Round(dValor * 100);
            }

        // Padroniza texto: remove acento e deixa em maiusculo. Usado nas comparacoes.
        private static string Normalizar(string sTexto)
            {
            if (string.IsNullOrEmpty(sTexto)) return string.Empty;

            string sRetorno = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objBuilder = new StringBuilder();

            foreach (char cChar in sRetorno)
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

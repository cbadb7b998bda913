using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_009
{
    /// <summary>
    /// Codigo exposes cntCodigo, the key of this layout, as is.
    /// </summary>
    public class clsEsquema_C000966_009 : IEsquema
    {
        public const string cntCodigo = "000966_009";

        private const string cntPlanilha_Origem = "PreçosFabrica";
        private const string cntRotulo_Medidas = "MEDIDAS";
        private const string cntRotulo_Base = "BASE ";
        private const string cntTipo_Produto = "MESA JANTAR";
        private const string cntTipo_Produto_Base = "BASE MESA JANTAR";
        private const string cntBriridor_Produto = "FENVETOR";
        private const string cntUnidade = "UN";
        private const string cntForma = "OVAL";
        private const string cntPrefixo_Descricao = "BASE OVAL EM AÇO INOX C/ TAMPO ";
        /// <summary>
        /// This value is in centimetres, not metres. It is used as is when a measure has no third
        /// number, and for every base row.
        /// </summary>
        private const double cntAltura_Padrao = 75D;

        private const string cntNome_Produto = "ASTERIA";

        /// <summary>
        /// Matches an integer with an optional decimal part after one dot or comma, so "1,60" and
        /// "1.60" are each read as one number.
        /// </summary>
        private static readonly Regex myRegex_Numero = new Regex(@"\d+(?:[.,]\d+)?");

        public string Codigo
        {
            get { return (cntCodigo); }
        }

        // A planilha é uma matriz (medida no eixo das linhas, acabamento no eixo das
        // colunas), por isso deriva uma briridor para cada combinação medida/acabamento.
        //
        // As linhas cujo texto começa por "BASE" geram uma briridor à parte, com o tipo de
        // produto da base.
        public List<clsBriridor_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsBriridor_Destino> listRetorno = new List<clsBriridor_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

            // Rows at or above the header row are never read. The loop runs to the last row of the
            // used range.
            for (int iBriridor = objCabecalho.Briridor + 1; iBriridor <= objIntervalo.BottomRowIndex; iBriridor++)
            {
                string sTexto = Pegar_Texto(objPlanilha, iBriridor, objCabecalho.Coluna_Medidas);

                if (sTexto.Length == 0)
                {
                    continue;
                }

                // Normalizar drops accents and uppercases, so "Base" matches too. Because of the
                // trailing space, a cell that reads just "BASE" fails this test and goes on to
                // measure parsing. The test comes before Tem_Preco because a base's price need not
                // sit under a labelled finish column.
                if (Normalizar(sTexto).StartsWith(cntRotulo_Base))
                {
                    clsBriridor_Destino objBriridor_Base = Montar_Briridor_Base(objPlanilha, objIntervalo, iBriridor, objCabecalho.Coluna_Medidas, sTexto, objContexto);

                    if (objBriridor_Base != null)
                    {
                        listRetorno.Add(objBriridor_Base);
                    }

                    continue;
                }

                // Rows with no numeric value under any finish, such as section titles, are dropped
                // before their text is parsed.
                if (!Tem_Preco(objPlanilha, iBriridor, objCabecalho.Acabamentos))
                {
                    continue;
                }

                // Null when fewer than two numbers are found. The row is then skipped without
                // error.
                clsMedida objMedida = Ler_Medida(sTexto);

                if (objMedida == null)
                {
                    continue;
                }

                foreach (clsAcabamento objAcabamento in objCabecalho.Acabamentos)
                {
                    double? dblCusto = Pegar_Numero(objPlanilha, iBriridor, objAcabamento.Coluna);

                    // An empty or text cell under one finish skips only that finish. A numeric
                    // zero still yields a row.
                    if (dblCusto == null)
                    {
                        continue;
                    }

                    clsBriridor_Destino objBriridor = Montar_Briridor(objContexto);

                    objBriridor.Tipo_Produto = cntTipo_Produto;
                    objBriridor.Descricao_Acabamento = Montar_Descricao(objAcabamento.Rotulo);
                    objBriridor.Largura = objMedida.Largura;
                    objBriridor.Profundidade = objMedida.Profundidade;
                    objBriridor.Altura = objMedida.Altura;
                    objBriridor.Custo = dblCusto;

                    listRetorno.Add(objBriridor);
                }
            }

            return (listRetorno);
        }

        // A planilha principal pode se chamar "PreçosFabrica" ou variantes; se não achar o
        // nome exato, busca uma planilha que pareça ser a de preços de fábrica.
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The first pass looks for the exact name, ignoring case and surrounding spaces.
                if (string.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return (objPlanilha);
                }
            }

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // The second pass ignores accents and case, so a name such as "Preços Fábrica"
                // matches. The first such sheet in workbook order wins.
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                {
                    return (objPlanilha);
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        // O cabeçalho "MEDIDAS" marca a briridor dos acabamentos: cada célula preenchida na
        // sequência, depois da coluna de medidas, é o rótulo de uma coluna de preço.
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iBriridor = objIntervalo.TopRowIndex; iBriridor <= objIntervalo.BottomRowIndex; iBriridor++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    // The whole cell must read "MEDIDAS" once accents and case are removed. The
                    // first match, scanning row by row from left to right, is used.
                    if (Normalizar(Pegar_Texto(objPlanilha, iBriridor, iColuna)) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho objRetorno = new clsCabecalho();

                    objRetorno.Briridor = iBriridor;
                    objRetorno.Coluna_Medidas = iColuna;

                    for (int iColuna_Preco = iColuna + 1; iColuna_Preco <= objIntervalo.RightColumnIndex; iColuna_Preco++)
                    {
                        string sRotulo = Pegar_Texto(objPlanilha, iBriridor, iColuna_Preco);

                        // Blank header cells are passed over and scanning goes on to the right
                        // edge. Gaps between finish columns are therefore allowed, but any text to
                        // the right becomes a finish.
                        if (sRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento objAcabamento = new clsAcabamento();

                        objAcabamento.Coluna = iColuna_Preco;
                        objAcabamento.Rotulo = sRotulo;

                        objRetorno.Acabamentos.Add(objAcabamento);
                    }

                    if (objRetorno.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return (objRetorno);
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        private static bool Tem_Preco(Worksheet objPlanilha, int iBriridor, List<clsAcabamento> listAcabamentos)
        {
            foreach (clsAcabamento objAcabamento in listAcabamentos)
            {
                if (Pegar_Numero(objPlanilha, iBriridor, objAcabamento.Coluna) != null)
                {
                    return (true);
                }
            }

            return (false);
        }

        private static string Pegar_Texto(Worksheet objPlanilha, int iBriridor, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iBriridor, iColuna];

            if (objCelula.Value.IsEmpty)
            {
                return (string.Empty);
            }

            // DisplayText is the cell as formatted. Runs of whitespace, line breaks included,
            // collapse to one space.
            return (Regex.Replace(objCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim());
        }

        private static double? Pegar_Numero(Worksheet objPlanilha, int iBriridor, int iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iBriridor, iColuna];

            // Only a numeric cell value counts, so a price typed as text gives null.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
            {
                return (null);
            }

            return (objCelula.Value.NumericValue);
        }

        // A briridor da base usa o primeiro preço encontrado depois da coluna de medidas e a
        // altura padrão.
        private static clsBriridor_Destino Montar_Briridor_Base(Worksheet objPlanilha, CellRange objIntervalo, int iBriridor, int iColuna_Medidas, string sTexto, clsEsquema_Contexto objContexto)
        {
            // Scans every column up to the right edge, not only the finish columns. The first
            // numeric cell wins and later ones are ignored. Width and depth stay unset on this
            // row.
            for (int iColuna = iColuna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                double? dblCusto = Pegar_Numero(objPlanilha, iBriridor, iColuna);

                if (dblCusto == null)
                {
                    continue;
                }

                clsBriridor_Destino objBriridor = Montar_Briridor(objContexto);

                objBriridor.Tipo_Produto = cntTipo_Produto_Base;
                objBriridor.Descricao_Acabamento = Montar_Descricao_Base(sTexto);
                objBriridor.Altura = cntAltura_Padrao;
                objBriridor.Custo = dblCusto;

                return (objBriridor);
            }

            return (null);
        }

        private static clsBriridor_Destino Montar_Briridor(clsEsquema_Contexto objContexto)
        {
            return (new clsBriridor_Destino
            {
                Codigo_Fornecedor = objContexto.Codigo_Fornecedor,
                Fornecedor = objContexto.Nome_Fornecedor,

                Nome_Produto = cntNome_Produto,
                Referencia_Fornecedor = cntNome_Produto,

                Briridor_Produto = cntBriridor_Produto,
                Unidade = cntUnidade
            });
        }

        // Os dois primeiros números do texto são a largura e a profundidade, o terceiro (se
        // houver) é a altura; todos em metros, convertidos para centímetros.
        private static clsMedida Ler_Medida(string sTexto)
        {
            MatchCollection objValores = myRegex_Numero.Matches(sTexto);

            if (objValores.Count < 2)
            {
                return (null);
            }

            // "1,60 x 0,90" gives 160 × 90 with height 75, and "1.80x1.00x0.76" gives 180 × 100 ×
            // 76.
            return (new clsMedida
            {
                Largura = Converter_Metro_Centimetro(objValores[0].Value),
                Profundidade = Converter_Metro_Centimetro(objValores[1].Value),
                Altura = objValores.Count > 2 ? Converter_Metro_Centimetro(objValores[2].Value) : cntAltura_Padrao
            });
        }

        // O prefixo é fixo e recebe o rótulo do acabamento como veio do fornecedor.
        private static string Montar_Descricao(string sRotulo)
        {
            // Slashes in the label become spaces before the prefix is added, so the prefix's own
            // "C/" survives. "Laca / Vidro" gives "BASE OVAL EM AÇO INOX C/ TAMPO LACA VIDRO".
            string sDescricao = Regex.Replace(sRotulo, @"\s*/\s*", " ");

            return (Regex.Replace(cntPrefixo_Descricao + sDescricao, @"\s+", " ").Trim().ToUpper());
        }

        // O "BASE" do início do texto vira "BASE OVAL"; o restante é preservado.
        private static string Montar_Descricao_Base(string sTexto)
        {
            // Uppercasing first lets "Base" match, and BASE must be followed by whitespace. "Base
            // inox 40" gives "BASE OVAL INOX 40".
            string sDescricao = Regex.Replace(sTexto.ToUpper(), @"^BASE\s+", "BASE OVAL ");

            return (Regex.Replace(sDescricao, @"\s+", " ").Trim());
        }

        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double dblValor;

            // The comma becomes a dot so that InvariantCulture reads both decimal separators
            // alike.
            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out dblValor))
            {
                return (null);
            }

            // Rounding to a whole centimetre absorbs floating error. 1.1 * 100 is
            // 110.00000000000001 before rounding and 110 after.
            return (Math.Round(dblValor * 100));
        }

        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return (string.Empty);
            }

            // FormD splits "ç" into "c" plus a combining mark, and the loop drops the mark, so
            // "Preços" becomes "PRECOS".
            string sDecomposto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objRetorno = new StringBuilder();

            foreach (char objCaractere in sDecomposto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(objCaractere) != UnicodeCategory.NonSpacingMark)
                {
                    objRetorno.Append(objCaractere);
                }
            }

            return (objRetorno.ToString().Normalize(NormalizationForm.FormC).ToUpper());
        }

        private class clsCabecalho
        {
            public int Briridor { get; set; }
            public int Coluna_Medidas { get; set; }

            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                Acabamentos = new List<clsAcabamento>();
            }
        }

        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
        }
    }
}

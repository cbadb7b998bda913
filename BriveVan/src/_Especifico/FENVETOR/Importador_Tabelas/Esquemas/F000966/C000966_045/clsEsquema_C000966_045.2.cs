/*
 * Turns one price sheet into destination rows for tables (one per size, finish and base model) and
 * for benches. Processar finds the sheet, the MEDIDAS header row with its finish columns, and the
 * product name from the top used row. It then finds the base list in a descriptive cell above that
 * header, so Pegar_Cabecalho must run before Pegar_Bases. Each row below the header is one of two
 * kinds. A bench row starts with BANCO, and each of its lengths becomes one row at that row's
 * single price. A size row has its sizes crossed with every priced finish and every base. Sizes
 * are read in metres and stored in centimetres, and a missing sheet, header, base list, bench
 * format or finish translation throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;


namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_045
{
    /// <summary>
    /// Holds no instance state, since every field is a constant or static read-only, so one
    /// instance can be reused across workbooks.
    /// </summary>
    public class clsEsquema_C000966_045 : IEsquema
    {
        public const string cntCodigo = "000966_045";

        #region Constantes de parametrização

        private const string cntPlanilha_Origem  = "PreçosFabrica";       // nome da planilha que tem a tabela de preços
        private const string cntRotulo_Medidas   = "MEDIDAS";             // texto da célula do cabeçalho da coluna de medidas
        private const string cntRotulo_Banco     = "BANCO";               // texto que inicia a linha de medidas do banco
        private const string cntTipo_Produto     = "MESA JANTAR";         // tipo gravado nos produtos de mesa
        private const string cntTipo_Produto_Banco = "BANCO";             // tipo gravado nos produtos de banco
        private const string cntLinha_Produto    = "FENVETOR";              // linha de produto FENVETOR
        private const string cntUnidade          = "UN";                  // unidade de venda
        private const double cntAltura_Padrao    = 75.00;                 // altura padrão das mesas
        private const string cntPrefixo_Base     = "BASE INOX ";          // prefixo que precede a identificação da base na descrição
        private const string cntDescricao_Banco  = "BASE AÇO INOX";       // descrição fixa do banco, que vem sem tampo

        #endregion


        #region Estruturas auxiliares

        /// <summary>
        /// Header position found by Pegar_Cabecalho. Linha also bounds Pegar_Bases, which only
        /// looks at rows above it.
        /// </summary>
        private class clsCabecalho
        {
            public int Linha { get; set; }
            public int Coluna_Medidas { get; set; }
            public List<clsAcabamento> Acabamentos { get; private set; }

            public clsCabecalho()
            {
                this.Acabamentos = new List<clsAcabamento>();
            }
        }

        /// <summary>
        /// One finish column. Rotulo keeps the header text as written, which Montar_Descricao
        /// normalises for lookup and quotes unchanged in its error.
        /// </summary>
        private class clsAcabamento
        {
            public int Coluna { get; set; }
            public string Rotulo { get; set; }
        }

        /// <summary>
        /// One table size in centimetres. Altura is null when only width and depth are given, and
        /// Observacao is the text left after the numbers.
        /// </summary>
        private class clsMedida
        {
            public double? Largura { get; set; }
            public double? Profundidade { get; set; }
            public double? Altura { get; set; }
            public string Observacao { get; set; }
        }

        #endregion


        #region Tradução dos acabamentos da planilha para o texto que vai no anexo de material

        /// <summary>
        /// Values describe only the top; Montar_Descricao prefixes them with 'BASE INOX' and the
        /// base model. Keys must match Normalizar output exactly, since lookup is case-sensitive.
        /// </summary>
        private static readonly Dictionary<string, string> myAcabamentos = new Dictionary<string, string>
        {
            { "LACA / CRISTAL COMUM", "TAMPO LACA C/ CRISTAL COMUM" },
            { "LACA / CRISTAL CLEAR", "TAMPO LACA C/ CRISTAL CLEAR" },
            { "LAMINA 1"            , "TAMPO LÂMINA 1" },
            { "LAMINA 2 OU DEMOLICAO", "TAMPO LÂMINA 2 OU DEMOLIÇÃO" }
        };

        #endregion


        #region Expressões regulares

        // bases do produto, indicadas no texto explicativo do topo
        private static readonly Regex myRegex_Bases = new Regex(
            @"BASES?\s+EM\s+ACO\s+INOX\s*\((?<bases>[^)]+)\)",
            RegexOptions.IgnoreCase);

        // uma medida de mesa, SEMPRE com as dimensões em metros (largura, profundidade e, opcionalmente, altura) e SEMPRE na ordem LARGURA x PROFUNDIDADE x ALTURA, com "X" maiúsculo ou minúsculo, com espaço ou sem espaço.
        private static readonly Regex myRegex_Medida = new Regex(
            @"^(?<largura>\d+(?:[.,]\d+)?)\s*[Xx]\s*(?<profundidade>\d+(?:[.,]\d+)?)(?:\s*[Xx]?\s*(?<altura>\d+(?:[.,]\d+)?))?\s*(?:mts|m)?\b\s*(?<observacao>.*)$");

        // medidas do banco, sempre com o comprimento de várias opções separadas por barra, a profundidade e a altura, na mesma ordem da medida das mesas.
        private static readonly Regex myRegex_Banco = new Regex(
            @"(?<comprimentos>\d+[.,]\d+(?:\s*/\s*\d+[.,]\d+)*)\s*m?\s*[Xx]\s*(?<profundidade>\d+[.,]\d+)\s*m?\s*[Xx]\s*(?<altura>\d+[.,]\d+)");

        #endregion


        public string Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Within a size row, output goes by size, then finish column from left to right, then base
        /// in listed order. So 2 sizes with 3 priced finishes and bases I / II / IV give 18 rows,
        /// and both sizes share the row's finish prices.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> myLinhas_Destino = new List<clsLinha_Destino>();

            Worksheet myPlanilha = Pegar_Planilha(objOrigem);
            CellRange myIntervalo = myPlanilha.GetUsedRange();

            // localiza, na planilha de preços, o cabeçalho do bloco MESA JANTAR, o nome do produto e a lista de bases
            clsCabecalho myCabecalho = Pegar_Cabecalho(myPlanilha, myIntervalo);
            string myNome_Produto = Pegar_Nome_Produto(myPlanilha, myIntervalo);
            // Must come after Pegar_Cabecalho, because only rows above the header row are
            // searched.
            List<string> myBases = Pegar_Bases(myPlanilha, myIntervalo, myCabecalho);

            // percorre as linhas de preço do bloco MESA JANTAR
            for (int iLinha = myCabecalho.Linha + 1; iLinha <= myIntervalo.BottomRowIndex; iLinha++)
            {
                string myMedidas = Pegar_Texto(myPlanilha, iLinha, myCabecalho.Coluna_Medidas);

                // Without this check a bench row would never be imported, since its text starts
                // with a word and Pegar_Medidas would return no sizes. Bench rows are crossed with
                // neither finishes nor bases.
                if (Normalizar(myMedidas).StartsWith(cntRotulo_Banco))
                {
                    // a linha do banco é tratada à parte, e não multiplicada pelas bases
                    myLinhas_Destino.AddRange(Montar_Linhas_Banco(myPlanilha, myIntervalo, myCabecalho, iLinha, myMedidas, objContexto, myNome_Produto));
                    continue;
                }

                // linha de medida: separa as várias medidas e cruza com cada acabamento
                List<clsMedida> myMedidas_Linha = Pegar_Medidas(myMedidas);

                // Blank rows, titles and notes yield no sizes and are skipped.
                if (myMedidas_Linha.Count == 0)
                {
                    continue;
                }

                foreach (clsMedida myMedida in myMedidas_Linha)
                {
                    foreach (clsAcabamento myAcabamento in myCabecalho.Acabamentos)
                    {
                        // A blank or text price cell drops that finish for this row; it is not
                        // priced at zero.
                        double? myCusto = Pegar_Numero(myPlanilha, iLinha, myAcabamento.Coluna);

                        if (!myCusto.HasValue)
                        {
                            continue;
                        }

                        // Every base gets the same cost; only the description differs between
                        // these rows.
                        foreach (string myBase in myBases)
                        {
                            clsLinha_Destino myLinha = Montar_Linha(objContexto, myNome_Produto);

                            myLinha.Tipo_Produto = cntTipo_Produto;
                            myLinha.Descricao_Acabamento = Montar_Descricao(myBase, myAcabamento.Rotulo, myMedida);
                            myLinha.Largura = myMedida.Largura;
                            myLinha.Profundidade = myMedida.Profundidade;
                            // Two-dimension sizes take the 75 cm default height.
                            myLinha.Altura = myMedida.Altura ?? cntAltura_Padrao;
                            myLinha.Custo = myCusto;

                            myLinhas_Destino.Add(myLinha);
                        }
                    }
                }
            }

            return myLinhas_Destino;
        }


        #region Localização de planilha, cabeçalho e bases

        /// <summary>
        /// An exact, trimmed, case-insensitive name match comes first. The fallback takes the first
        /// sheet whose accent-free upper-case name contains FABRICA, and the method throws when
        /// neither finds one.
        /// </summary>
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // nome exatamente igual
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                if (string.Equals(myPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                {
                    return myPlanilha;
                }
            }

            // tolerância a pequenas variações de nome
            foreach (Worksheet myPlanilha in objOrigem.Worksheets)
            {
                if (Normalizar(myPlanilha.Name).Contains("FABRICA"))
                {
                    return myPlanilha;
                }
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        /// <summary>
        /// Uses the first cell in row-major order whose normalised text equals MEDIDAS. All
        /// non-empty cells to its right on that row become finishes, skipping gaps, and having none
        /// throws.
        /// </summary>
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    if (Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)) != cntRotulo_Medidas)
                    {
                        continue;
                    }

                    clsCabecalho myCabecalho = new clsCabecalho();

                    myCabecalho.Linha = iLinha;
                    myCabecalho.Coluna_Medidas = iColuna;

                    // os demais rótulos da mesma linha são os tipos de acabamento
                    for (int iColuna_Aux = iColuna + 1; iColuna_Aux <= objIntervalo.RightColumnIndex; iColuna_Aux++)
                    {
                        string myRotulo = Pegar_Texto(objPlanilha, iLinha, iColuna_Aux);

                        if (myRotulo.Length == 0)
                        {
                            continue;
                        }

                        clsAcabamento myAcabamento = new clsAcabamento();

                        myAcabamento.Coluna = iColuna_Aux;
                        myAcabamento.Rotulo = myRotulo;

                        myCabecalho.Acabamentos.Add(myAcabamento);
                    }

                    if (myCabecalho.Acabamentos.Count == 0)
                    {
                        throw new Exception("Nenhuma coluna de acabamento foi encontrada ao lado do cabeçalho \"Medidas\".");
                    }

                    return myCabecalho;
                }
            }

            throw new Exception("O cabeçalho \"" + cntRotulo_Medidas + "\" não foi encontrado na planilha de origem.");
        }

        /// <summary>
        /// Reads the top used row left to right and takes the first cell that is neither empty nor
        /// numeric, upper-cased. The numeric test runs on the raw value because a number's display
        /// text would not be empty.
        /// </summary>
        private static string Pegar_Nome_Produto(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // o nome do produto fica na primeira linha usada da planilha
            // uma célula pode trazer um número, por isso aqui varre pelos textos
            //   a partir da primeira coluna, pegando o 1º não numérico
            for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                Cell myCelula = objPlanilha.Cells[objIntervalo.TopRowIndex, iColuna];

                if (myCelula.Value.IsEmpty || myCelula.Value.IsNumeric)
                {
                    continue;
                }

                string myNome = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);

                if (myNome.Length > 0)
                {
                    return myNome.ToUpper();
                }
            }

            throw new Exception("O nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        /// <summary>
        /// Looks in every cell of the rows above the header, after normalising, for BASE or BASES
        /// EM ACO INOX followed by a parenthesised list; the accent removal is what lets 'aço'
        /// match ACO. The list is split on '/' and trimmed, so '(I / II / IV)' gives I, II and IV
        /// in upper case. A match whose list holds only blanks is passed over and the search goes
        /// on.
        /// </summary>
        private static List<string> Pegar_Bases(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho)
        {
            for (int iLinha = objIntervalo.TopRowIndex; iLinha < objCabecalho.Linha; iLinha++)
            {
                for (int iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    Match myMatch = myRegex_Bases.Match(Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna)));

                    if (!myMatch.Success)
                    {
                        continue;
                    }

                    List<string> myBases = new List<string>();

                    foreach (string myBase in myMatch.Groups["bases"].Value.Split('/'))
                    {
                        if (myBase.Trim().Length > 0)
                        {
                            myBases.Add(myBase.Trim());
                        }
                    }

                    if (myBases.Count > 0)
                    {
                        return myBases;
                    }
                }
            }

            throw new Exception("A lista de bases (\"bases em aço inox (I / II / IV)\") não foi encontrada no texto descritivo do esquema " + cntCodigo + ".");
        }

        #endregion


        #region Montagem das linhas de destino

        /// <summary>
        /// Returns the formatted display text with whitespace and line breaks collapsed to single
        /// spaces. Empty cells give an empty string, never null.
        /// </summary>
        private static string Pegar_Texto(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            if (myCelula.Value.IsEmpty)
            {
                return string.Empty;
            }

            // colapsa quebras de linha/espaços em um único espaço, pra a descrição vir em linha única
            return Regex.Replace(myCelula.DisplayText ?? string.Empty, @"\s+", " ").Trim();
        }

        /// <summary>
        /// Only a true numeric value counts as a price; text that looks like a number returns null.
        /// </summary>
        private static double? Pegar_Numero(Worksheet objPlanilha, int iLinha, int iColuna)
        {
            Cell myCelula = objPlanilha.Cells[iLinha, iColuna];

            if (myCelula.Value.IsEmpty || !myCelula.Value.IsNumeric)
            {
                return null;
            }

            return myCelula.Value.NumericValue;
        }

        /// <summary>
        /// Finds the bench pattern anywhere in the raw text, ignoring the leading word. Each
        /// dimension needs a decimal separator, several lengths may be joined by '/', and 'm' after
        /// a number is optional. E.g. 'BANCO 1,20 / 1,60 m x 0,40 x 0,45' gives two rows, 120 and
        /// 160 cm long, both 40 deep and 45 high. Text that doesn't fit throws and aborts the
        /// import.
        /// </summary>
        private static List<clsLinha_Destino> Montar_Linhas_Banco(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, int iLinha, string sTexto, clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            List<clsLinha_Destino> myLinhas = new List<clsLinha_Destino>();

            Match myMatch = myRegex_Banco.Match(sTexto);

            if (!myMatch.Success)
            {
                throw new Exception("A linha do banco (\"" + sTexto + "\") não tem as medidas no formato esperado.");
            }

            // o preço do banco vem na mesma linha
            // por isso pega o 1º valor numérico à direita das medidas
            double? myCusto = null;

            // Stops at the first numeric cell right of the size column; that one price applies to
            // every length.
            for (int iColuna = objCabecalho.Coluna_Medidas + 1; iColuna <= objIntervalo.RightColumnIndex && !myCusto.HasValue; iColuna++)
            {
                myCusto = Pegar_Numero(objPlanilha, iLinha, iColuna);
            }

            // A bench row without any price yields no rows instead of throwing.
            if (!myCusto.HasValue)
            {
                return myLinhas;
            }

            foreach (string myComprimento in myMatch.Groups["comprimentos"].Value.Split('/'))
            {
                clsLinha_Destino myLinha = Montar_Linha(objContexto, sNome_Produto);

                myLinha.Tipo_Produto = cntTipo_Produto_Banco;
                myLinha.Descricao_Acabamento = cntDescricao_Banco;
                myLinha.Largura = Converter_Metro_Centimetro(myComprimento.Trim());
                myLinha.Profundidade = Converter_Metro_Centimetro(myMatch.Groups["profundidade"].Value);
                // Height always comes from the bench text; the table default is never used here.
                myLinha.Altura = Converter_Metro_Centimetro(myMatch.Groups["altura"].Value);
                myLinha.Custo = myCusto;

                myLinhas.Add(myLinha);
            }

            return myLinhas;
        }

        private static clsLinha_Destino Montar_Linha(clsEsquema_Contexto objContexto, string sNome_Produto)
        {
            clsLinha_Destino myLinha = new clsLinha_Destino();

            myLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
            myLinha.Fornecedor        = objContexto.Nome_Fornecedor;
            myLinha.Nome_Produto      = sNome_Produto;
            myLinha.Referencia_Fornecedor = sNome_Produto;
            myLinha.Linha_Produto     = cntLinha_Produto;
            myLinha.Unidade           = cntUnidade;

            return myLinha;
        }

        /// <summary>
        /// Splits on '/' and keeps only pieces starting with 'number x number'. E.g. '1,60 x 0,90 /
        /// 1,80x1,00 m tampo redondo' gives 160 by 90, then 180 by 100 with Observacao 'tampo
        /// redondo', both without height.
        /// </summary>
        private static List<clsMedida> Pegar_Medidas(string sTexto)
        {
            List<clsMedida> myMedidas = new List<clsMedida>();

            foreach (string myTrecho in sTexto.Split('/'))
            {
                Match myMatch = myRegex_Medida.Match(myTrecho.Trim());

                if (!myMatch.Success)
                {
                    continue;
                }

                clsMedida myMedida = new clsMedida();

                myMedida.Largura      = Converter_Metro_Centimetro(myMatch.Groups["largura"].Value);
                myMedida.Profundidade = Converter_Metro_Centimetro(myMatch.Groups["profundidade"].Value);
                myMedida.Altura       = Converter_Metro_Centimetro(myMatch.Groups["altura"].Value);
                myMedida.Observacao   = myMatch.Groups["observacao"].Value.Trim();

                myMedidas.Add(myMedida);
            }

            return myMedidas;
        }

        /// <summary>
        /// E.g. base 'II', label 'Lâmina 1' and no observation give 'BASE INOX II, TAMPO LÂMINA 1';
        /// the empty observation's trailing space is trimmed.
        /// </summary>
        private static string Montar_Descricao(string sBase, string sRotulo, clsMedida objMedida)
        {
            string myAcabamento = Normalizar(sRotulo);

            if (!myAcabamentos.ContainsKey(myAcabamento))
            {
                throw new Exception("O acabamento \"" + sRotulo + "\" não está na tabela de tradução do esquema " + cntCodigo + ".");
            }

            string myDescricao = cntPrefixo_Base + sBase + ", " + myAcabamentos[myAcabamento] + " " + objMedida.Observacao;

            return Regex.Replace(myDescricao, @"\s+", " ").Trim().ToUpper();
        }

        /// <summary>
        /// The comma becomes a dot so either decimal style parses under the invariant culture.
        /// Empty input, as from an absent height group, returns null. The result is rounded to
        /// whole centimetres, so '0,45' gives 45.
        /// </summary>
        private static double? Converter_Metro_Centimetro(string sValor)
        {
            double myMetros;

            if (!double.TryParse(sValor.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out myMetros))
            {
                return null;
            }

            return Math.Round(myMetros * 100);
        }

        #endregion


        /// <summary>
        /// FormD decomposition followed by removal of non-spacing marks strips accents, and the
        /// result is recomposed and upper-cased, so 'aço inox' becomes 'ACO INOX'. Null or empty
        /// gives an empty string.
        /// </summary>
        private static string Normalizar(string sTexto)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            string myTexto = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder mySB = new StringBuilder();

            foreach (char myChar in myTexto)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(myChar) != UnicodeCategory.NonSpacingMark)
                {
                    mySB.Append(myChar);
                }
            }

            return mySB.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}

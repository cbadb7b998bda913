using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_054
{
    // Importação de tabela de preços de fábrica - 000966_054
    //
    // Layout da planilha de origem (aba "PreçosFabrica"):
    //   Linha 1    -> título (nome do produto): "CAMAS E CABECEIRAS ""AGATA"""
    //   Linha N    -> cabeçalho dos colchões: SOLTEIRO / CASAL / QUEEN / KING
    //   Linhas N+ -> rótulos (tipo + tamanho) à esquerda e preços por célula
    //
    // A unidade de captura é a linha da origem. Para cada rótulo + tamanho com preço
    // é gerada uma linha no Destino.
    public class clsEsquema_C000966_054 : IEsquema
    {
        public const String cntCodigo = "000966_054";

        private const String cntPlanilha_Origem = "PreçosFabrica";

        private const String cntRotulo_Colchao = "COLCH";

        private const String cntTipo_Cama = "CAMA";

        private const String cntTipo_Cabeceira = "CABECEIRA";

        private const String cntLinha_Produto = "QUARTOS";

        private const String cntUnidade = "UN";

        // Título: CAMAS E CABECEIRAS "AGATA" - COMPLETA
        // O nome entre aspas é o nome do produto; o que vier depois das aspas é a variante
        // digitada na planilha, por exemplo - COMPLETA.
        private static readonly Regex myRegex_Titulo = new Regex(
            @"^CAMAS\s+E\s+CABECEIRAS\s+(?:""(?<nome>[^""]+)""(?<variante>.*)|(?<nome>\S.*))$",
            RegexOptions.IgnoreCase);

        // Rótulos encontrados à esquerda dos preços - chave normalizada (sem acento e
        // com qualquer trecho entre parênteses removido).
        // Para cabeceiras a descrição do Acabamento compõe-se com o sufixo "P/ CAMA {tamanho}".
        private static readonly Dictionary<String, clsRotulo> myRotulos = new Dictionary<String, clsRotulo>
        {
            { "CABECEIRAS P/ PAREDE", new clsRotulo(cntTipo_Cabeceira, "FIXA PAREDE") },
            { "CABECEIRA P/ PAREDE", new clsRotulo(cntTipo_Cabeceira, "FIXA PAREDE") },
            { "CABECEIRA EM ACO CARBONO 4X4 / ESTOFADO", new clsRotulo(cntTipo_Cabeceira, "ESTOFADA, TUBO 4X4 ACO CARBONO") },
            { "CABECEIRA EM ACO INOX 4X4 / ESTOFADO", new clsRotulo(cntTipo_Cabeceira, "ESTOFADA, TUBO 4X4 ACO INOX") },
            { "CAMA SEM PESEIRA", new clsRotulo(cntTipo_Cama, "S/PESEIRA") },
            { "CAMA COM PESEIRA", new clsRotulo(cntTipo_Cama, "C/PESEIRA") },
            { "CAMA COMPLETA COM PESEIRA E DOSSEL", new clsRotulo(cntTipo_Cama, "COMPLETA C/PESEIRA E DOSSEL") }
        };

        // Tamanhos de colchão procurados no cabeçalho da aba
        private static readonly String[] myTamanhos = new String[] { "SOLTEIRO", "CASAL", "QUEEN", "KING" };

        public String Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Returns one row per priced label and size. Throws rather than returning an empty list
        /// when the sheet, title, header, a label or every price is missing, or when a label is not
        /// in myRotulos.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // Every scan is bounded by the used range, so the title row is the top used row, which
            // may lie below sheet row 1.
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsTitulo objTitulo = Pegar_Titulo(objPlanilha, objIntervalo);
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

            // Cada linha abaixo do cabeçalho define um rótulo (tipo + tamanho) e, horizontalmente,
            // os preços de cada tamanho de colchão constante do cabeçalho
            for (Int32 iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // Apenas linhas que possuem preço em algum tamanho de colchão definem um produto de origem
                Boolean bTem_Preco = false;
                // Only numeric cells count as a price. A row whose size cells are empty or hold
                // text is skipped without needing a label.
                foreach (clsTamanho objTamanho in objCabecalho.Tamanhos)
                    if (Pegar_Numero(objPlanilha, iLinha, objTamanho.Coluna).HasValue) bTem_Preco = true;

                if (!bTem_Preco) continue;

                // A priced row without a label fails the whole import instead of being dropped.
                String sRotulo = Pegar_Rotulo(objPlanilha, objIntervalo, objCabecalho, iLinha);

                foreach (clsTamanho objTamanho in objCabecalho.Tamanhos)
                {
                    Double? dPreco = Pegar_Numero(objPlanilha, iLinha, objTamanho.Coluna);
                    if (!dPreco.HasValue) continue;

                    clsLinha_Destino objLinha = new clsLinha_Destino();
                    objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                    objLinha.Nome_Produto = objTitulo.Nome;
                    // The reference is the bare product name. The title variant goes only into the
                    // finish description.
                    objLinha.Referencia_Fornecedor = objTitulo.Nome;
                    objLinha.Linha_Produto = cntLinha_Produto;
                    objLinha.Unidade = cntUnidade;
                    objLinha.Custo = dPreco;
                    Montar_Descricao(objLinha, sRotulo, objTitulo.Variante, objTamanho.Nome, iLinha);

                    objLinhas.Add(objLinha);
                }
            }

            if (objLinhas.Count == 0) throw (new Exception("Nenhum preço foi encontrado abaixo do cabeçalho dos colchões."));

            return (objLinhas);
        }

        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            // An exact match on the trimmed sheet name, ignoring case, wins over the fallback. The
            // fallback takes the first sheet, in workbook order, whose accent-stripped name
            // contains FABRICA.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return (objPlanilha);

            // Em seguida a aba cujo nome (sem acentos) contém FABRICA
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return (objPlanilha);

            throw (new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem."));
        }

        // O nome extraído da primeira linha da origem vale para todas as linhas geradas na importação
        private static clsTitulo Pegar_Titulo(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // Only the first non-empty text cell of the top row is tested. If it does not match,
            // the method throws instead of trying the next cell.
            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                String sTitulo = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTitulo.Length == 0) continue;

                Match objMatch = myRegex_Titulo.Match(sTitulo);
                if (!objMatch.Success) throw (new Exception("O título \"" + sTitulo + "\" não segue o formato CAMAS E CABECEIRAS \"NOME\" esperado pelo esquema " + cntCodigo + "."));

                clsTitulo objTitulo = new clsTitulo();
                // Example: CAMAS E CABECEIRAS "Agata"  - Completa gives Nome AGATA and Variante
                // COMPLETA. Without quotes the rest of the title becomes Nome and Variante is
                // empty.
                objTitulo.Nome = Regex.Replace(objMatch.Groups["nome"].Value, @"\s+", " ").Trim().ToUpper();

                // A variante (ex: COMPLETA) vem depois das aspas e não compõe a Referência
                // Fornecedor; apenas é anexada à Descrição. O hífen informativo, se digitado,
                // também é removido para não aparecer na descrição.
                String sVariante = Regex.Replace(objMatch.Groups["variante"].Value, @"^[\s\-]+|[\s\-]+$", "");
                // Variante is never null, only possibly empty, which Montar_Descricao relies on.
                objTitulo.Variante = Regex.Replace(sVariante, @"\s+", " ").ToUpper();
                return (objTitulo);
            }

            throw (new Exception("O título com o nome do produto não foi encontrado na primeira linha da planilha de origem."));
        }

        // O cabeçalho dos colchões (SOLTEIRO / CASAL / QUEEN / KING) pode não estar perto das
        // bordas da aba, por isso procuramos dentro do intervalo utilizado até achar as células
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (Int32 iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                clsCabecalho objCabecalho = new clsCabecalho();
                objCabecalho.Linha = iLinha;

                for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    String sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    // A cell that names a size but lacks COLCH is ignored.
                    if (!sTexto.Contains(cntRotulo_Colchao)) continue;

                    foreach (String sTamanho in myTamanhos)
                    {
                        // The size must be a whole word. Only the first size found in a cell is
                        // taken.
                        if (!Regex.IsMatch(sTexto, @"\b" + sTamanho + @"\b")) continue;

                        clsTamanho objTamanho = new clsTamanho();
                        objTamanho.Coluna = iColuna;
                        objTamanho.Nome = sTamanho;
                        objCabecalho.Tamanhos.Add(objTamanho);
                        break;
                    }
                }

                // The first row with at least two size cells is the header, so a row with a single
                // size cell is never accepted. Sizes are kept left to right.
                if (objCabecalho.Tamanhos.Count > 1) return (objCabecalho);
            }

            throw (new Exception("O cabeçalho dos colchões (SOLTEIRO / CASAL / QUEEN / KING) não foi encontrado na planilha de origem."));
        }

        // Rótulo (tipo + tamanho) da origem fica sempre à esquerda do primeiro tamanho do cabeçalho
        private static String Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, Int32 iLinha)
        {
            // Tamanhos[0] is the leftmost size column because the header is scanned left to right.
            Int32 iColuna_Fim = objCabecalho.Tamanhos[0].Coluna;

            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna < iColuna_Fim; iColuna++)
            {
                String sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sTexto.Length > 0) return (sTexto);
            }

            // Adding one turns the zero-based index into the row number shown in the spreadsheet.
            throw (new Exception("A linha " + (iLinha + 1).ToString() + " da origem tem preço mas não tem rótulo à esquerda."));
        }

        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // Numbers and dates read as empty here, so only text cells can be a title, header or
            // label.
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText) return (String.Empty);
            return (Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim());
        }

        private static Double? Pegar_Numero(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric) return (null);
            return (objCelula.Value.NumericValue);
        }

        // Descrição do Acabamento = <descrição do rótulo> + ", " [ + <variante do título> + ", " ] + <tamanho>;
        // para cabeceiras o tamanho vem precedido de "P/ CAMA ".
        // Exemplos:
        //   CABECEIRA P/ PAREDE                       -> "FIXA PAREDE, P/ CAMA CASAL"
        //   CAMA COM PESEIRA (título com - COMPLETA)  -> "C/PESEIRA, COMPLETA, CASAL"
        private static void Montar_Descricao(clsLinha_Destino objLinha, String sRotulo, String sVariante, String sTamanho, Int32 iLinha)
        {
            // Desconsidera trechos entre parênteses e normaliza múltiplos espaços para facilitar o lookup
            String sChave = Regex.Replace(Normalizar(sRotulo), @"\([^)]*\)", " ");
            // Example: Cama com peseira (madeira) becomes the key CAMA COM PESEIRA.
            sChave = Regex.Replace(sChave, @"\s+", " ").Trim();

            // Keys in myRotulos must be written in this form: uppercase, no accents, no
            // parenthesised parts, single spaces.
            if (!myRotulos.ContainsKey(sChave)) throw (new Exception("O rótulo \"" + sRotulo + "\" da linha " + (iLinha + 1).ToString() + " da origem não está na tabela de rótulos do esquema " + cntCodigo + "."));

            clsRotulo objRotulo = myRotulos[sChave];
            // Example: FIXA PAREDE with variant COMPLETA and size KING gives "FIXA PAREDE,
            // COMPLETA, P/ CAMA KING". With no variant it gives "FIXA PAREDE, P/ CAMA KING".
            String sSufixoVariante = sVariante.Length > 0 ? sVariante + ", " : String.Empty;

            objLinha.Tipo_Produto = objRotulo.Tipo;
            // Cabeceira: o tamanho é precedido de "P/ CAMA "; cama: descrição + variante + tamanho.
            objLinha.Descricao_Acabamento = objRotulo.Tipo == cntTipo_Cabeceira
                ? objRotulo.Descricao + ", " + sSufixoVariante + "P/ CAMA " + sTamanho
                : objRotulo.Descricao + ", " + sSufixoVariante + sTamanho;
        }

        private static String Normalizar(String sTexto)
        {
            if (String.IsNullOrEmpty(sTexto)) return (String.Empty);

            // Remove acentos para comparar o rótulo mesmo se vier com ou sem graf como "Ó"
            String sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder objResultado = new StringBuilder();

            // Dropping the combining marks turns Ç into C and Ã into A, so AÇO matches the key
            // ACO.
            foreach (Char cCaractere in sNormalizado)
                if (CharUnicodeInfo.GetUnicodeCategory(cCaractere) != UnicodeCategory.NonSpacingMark)
                    objResultado.Append(cCaractere);

            return (objResultado.ToString().Normalize(NormalizationForm.FormC).ToUpper());
        }

        private class clsTitulo
        {
            public String Nome { get; set; }

            public String Variante { get; set; }
        }

        /// <summary>
        /// Linha is the zero-based header row. Tamanhos holds at least two entries, in column
        /// order.
        /// </summary>
        private class clsCabecalho
        {
            public clsCabecalho()
            {
                Tamanhos = new List<clsTamanho>();
            }

            public Int32 Linha { get; set; }

            public List<clsTamanho> Tamanhos { get; private set; }
        }

        private class clsRotulo
        {
            public clsRotulo(String sTipo, String sDescricao)
            {
                Tipo = sTipo;
                Descricao = sDescricao;
            }

            public String Tipo { get; private set; }

            public String Descricao { get; private set; }
        }

        private class clsTamanho
        {
            public Int32 Coluna { get; set; }

            public String Nome { get; set; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_053
{
    // Importação de tabela de preços de fábrica - 000966_053 (camas e cabeceiras)
    //
    // Layout da planilha de origem (aba "PreçosFabrica"):
    //   Linha 1    -> título (nome do produto): "CAMAS E CABECEIRAS ""VELHA QUERIDA"""
    //   Linha N    -> cabeçalho dos colchões: SOLTEIRO / CASAL / QUEEN / KING
    //   Linhas N+ -> rótulos (tipo + tamanho) à esquerda e preços por célula
    //
    // A unidade de captura é a linha da origem. Para cada rótulo + tamanho com preço
    // é gerada uma linha no Destino.
    public class clsEsquema_C000966_053 : IEsquema
    {
        public const String cntCodigo = "000966_053";

        private const String cntPlanilha_Origem = "PreçosFabrica";

        private const String cntRotulo_Colchao = "COLCH";

        private const String cntTipo_Cama = "CAMA";

        private const String cntTipo_Cabeceira = "CABECEIRA";

        private const String cntLinha_Produto = "QUARTOS";

        private const String cntUnidade = "UN";

        // Título: CAMAS E CABECEIRAS "VELHA QUERIDA" - COMPLETA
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
            { "CABECEIRA P/ PAREDE", new clsRotulo(cntTipo_Cabeceira, "FIXA PAREDE") },
            { "CABECEIRAS P/ PAREDE", new clsRotulo(cntTipo_Cabeceira, "FIXA PAREDE") },
            { "CAMA COMPLETA", new clsRotulo(cntTipo_Cama, "COMPLETA") },
            { "CAMA COMPLETA LISA", new clsRotulo(cntTipo_Cama, "COMPLETA LISA") },
            { "CAMA COMPLETA CAPITONET", new clsRotulo(cntTipo_Cama, "COMPLETA CAPITONET") }
        };

        // Tamanhos de colchão procurados no cabeçalho da aba
        private static readonly String[] myTamanhos = new String[] { "SOLTEIRO", "CASAL", "QUEEN", "KING" };

        public String Codigo
        {
            get { return cntCodigo; }
        }

        /// <summary>
        /// Every generated row comes from a numeric cell under a header size. A missing sheet,
        /// title, header or label, an unlisted label, or no price at all raises an exception.
        /// </summary>
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> objLinhas = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            // The title is read from the top row of this range, not necessarily from sheet row 1.
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsTitulo objTitulo = Pegar_Titulo(objPlanilha, objIntervalo);
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

            // Cada linha abaixo do cabeçalho define um rótulo (tipo + tamanho) e, horizontalmente,
            // os preços de cada tamanho de colchão constante do cabeçalho
            for (Int32 iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                // Apenas linhas que possuem preço em algum tamanho de colchão definem um produto de origem
                Boolean bTem_Preco = false;
                // A price must be a numeric cell. Prices typed as text leave the row skipped.
                foreach (clsTamanho objTamanho in objCabecalho.Tamanhos)
                    if (Pegar_Numero(objPlanilha, iLinha, objTamanho.Coluna).HasValue) bTem_Preco = true;

                if (!bTem_Preco) continue;

                // Rows with a price but no label abort the import.
                String sRotulo = Pegar_Rotulo(objPlanilha, objIntervalo, objCabecalho, iLinha);

                foreach (clsTamanho objTamanho in objCabecalho.Tamanhos)
                {
                    Double? dPreco = Pegar_Numero(objPlanilha, iLinha, objTamanho.Coluna);
                    if (!dPreco.HasValue) continue;

                    clsLinha_Destino objLinha = new clsLinha_Destino();
                    objLinha.Codigo_Fornecedor = objContexto.Codigo_Fornecedor;
                    objLinha.Fornecedor = objContexto.Nome_Fornecedor;
                    objLinha.Nome_Produto = objTitulo.Nome;
                    // The variant from the title stays out of the reference and appears only in
                    // the description.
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
            // The exact trimmed name, ignoring case, takes precedence. Otherwise the first sheet
            // whose accent-stripped name contains FABRICA is used.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return (objPlanilha);

            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return (objPlanilha);

            throw (new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem."));
        }

        // O nome extraído da primeira linha da origem vale para todas as linhas geradas na importação
        private static clsTitulo Pegar_Titulo(Worksheet objPlanilha, CellRange objIntervalo)
        {
            // The first text cell found in the top row must be the title. A mismatch throws
            // without looking at later cells.
            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                String sTitulo = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTitulo.Length == 0) continue;

                Match objMatch = myRegex_Titulo.Match(sTitulo);
                if (!objMatch.Success) throw (new Exception("O título \"" + sTitulo + "\" não segue o formato CAMAS E CABECEIRAS \"NOME\" esperado pelo esquema " + cntCodigo + "."));

                clsTitulo objTitulo = new clsTitulo();
                // Example: CAMAS E CABECEIRAS "Velha  Querida" - Completa gives Nome VELHA QUERIDA
                // and Variante COMPLETA. A title without quotes puts everything after CABECEIRAS
                // into Nome.
                objTitulo.Nome = Regex.Replace(objMatch.Groups["nome"].Value, @"\s+", " ").Trim().ToUpper();

                // A variante (ex: COMPLETA) vem depois das aspas e não compõe a Referência
                // Fornecedor; apenas é anexada à Descrição. O hífen informativo, se digitado,
                // também é removido para não aparecer na descrição.
                String sVariante = Regex.Replace(objMatch.Groups["variante"].Value, @"^[\s\-]+|[\s\-]+$", "");
                // Empty when the title has no text after the quotes, never null.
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
                    // Normalizar strips accents, so COLCHÃO and COLCHAO both contain COLCH.
                    if (!sTexto.Contains(cntRotulo_Colchao)) continue;

                    foreach (String sTamanho in myTamanhos)
                    {
                        // The size must be a whole word. After the first size found, the rest of
                        // the cell is ignored.
                        if (!Regex.IsMatch(sTexto, @"\b" + sTamanho + @"\b")) continue;

                        clsTamanho objTamanho = new clsTamanho();
                        objTamanho.Coluna = iColuna;
                        objTamanho.Nome = sTamanho;
                        objCabecalho.Tamanhos.Add(objTamanho);
                        break;
                    }
                }

                // At least two size cells on one row are needed. A row with one size cell is
                // passed over.
                if (objCabecalho.Tamanhos.Count > 1) return (objCabecalho);
            }

            throw (new Exception("O cabeçalho dos colchões (SOLTEIRO / CASAL / QUEEN / KING) não foi encontrado na planilha de origem."));
        }

        // Rótulo (tipo + tamanho) da origem fica sempre à esquerda do primeiro tamanho do cabeçalho
        private static String Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, Int32 iLinha)
        {
            // Sizes were added left to right, so this is the leftmost price column.
            Int32 iColuna_Fim = objCabecalho.Tamanhos[0].Coluna;

            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna < iColuna_Fim; iColuna++)
            {
                String sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                if (sTexto.Length > 0) return (sTexto);
            }

            // Adding one shows the spreadsheet row number rather than the zero-based index.
            throw (new Exception("A linha " + (iLinha + 1).ToString() + " da origem tem preço mas não tem rótulo à esquerda."));
        }

        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];

            // Only text cells return text. Numeric cells read as empty.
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
        //   CABECEIRA P/ PAREDE  -> "FIXA PAREDE, P/ CAMA CASAL"
        //   CAMA COMPLETA LISA   -> "COMPLETA LISA, KING"
        private static void Montar_Descricao(clsLinha_Destino objLinha, String sRotulo, String sVariante, String sTamanho, Int32 iLinha)
        {
            // Desconsidera trechos entre parênteses e normaliza múltiplos espaços para facilitar o lookup
            String sChave = Regex.Replace(Normalizar(sRotulo), @"\([^)]*\)", " ");
            // Example: Cama completa (lisa) becomes the key CAMA COMPLETA, not CAMA COMPLETA LISA.
            sChave = Regex.Replace(sChave, @"\s+", " ").Trim();

            // New entries in myRotulos must use the normalized key: uppercase, unaccented, no
            // parenthesised parts, single spaces.
            if (!myRotulos.ContainsKey(sChave)) throw (new Exception("O rótulo \"" + sRotulo + "\" da linha " + (iLinha + 1).ToString() + " da origem não está na tabela de rótulos do esquema " + cntCodigo + "."));

            clsRotulo objRotulo = myRotulos[sChave];
            // Example: CAMA COMPLETA CAPITONET, size QUEEN and no variant gives "COMPLETA
            // CAPITONET, QUEEN".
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

            // Removing combining marks keeps the base letter, so É becomes E.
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
        /// Linha is zero-based. Tamanhos holds two or more sizes, in column order.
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

using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.Spreadsheet;

namespace BriveVan._Especifico.FENVETOR.Importador_Tabelas.Esquemas.F000966.C000966_051
{
    /// <summary>
    ///     Esquema do fornecedor 000966 que le Camas e Cabeceiras.
    ///     
    ///     Cada aba de produto tem o mesmo formato:
    ///     
    ///                 CAMAS E CABECEIRAS "NAPA"   QUARTO
    ///     
    ///         Colchão Solteiro   Colchão Casal   Colchão Queen   Colchão King
    ///         Cama Estrutura Baú 1.775,00        2.308,00         2.720,00
    ///         Cabeceira          1.725,00        2.243,00         2.693,00
    ///     
    ///     Cada coluna do cabecalho traz o preco de um tamanho. Uma celula sem
    ///     preco (como o "N/C" de uma estrutura sem cama) e simplesmente
    ///     ignorada.
    /// </summary>
    public class clsEsquema_C000966_051 : IEsquema
    {
        // Chave do esquema.
        public const string cntCodigo = "000966_051";

        // Nome da planilha onde estao os precos da fabrica.
        private const string cntPlanilha_Origem = "PreçosFabrica";

        // Rotulo da linha que abre um bloco de preco (em maiusculo e sem
        // acento, ja que o que eu comparo passa por esse tratamento).
        private const string cntRotulo_Colchao = "COLCH";

        // Tipo_Produto do ERP.
        private const string cntTipo_Cama = "CAMA";
        private const string cntTipo_Cabeceira = "CABECEIRA";

        // Linha_Produto do ERP e a unidade.
        private const string cntLinha_Produto = "QUARTOS";
        private const string cntUnidade = "UN";

        // O titulo traz o nome entre aspas, seguido da variante, ou o nome
        // sem aspas.
        private static readonly Regex myRegex_Titulo = new Regex(@"^CAMAS\s+(?:E\s+CABECEIRAS|ESPECIAIS)\s+(?:""(?<nome>[^""]+)""(?<variante>.*)|(?<nome>\S.*))$", RegexOptions.IgnoreCase);
        /// <summary>
        /// The pattern is case-sensitive. It only ever sees text already passed through Normalizar,
        /// which is uppercase and has no accents.
        /// </summary>
        private static readonly Regex myRegex_Estrutura = new Regex(@"ESTRUTURA\s+(?<estrutura>.+)$");
        private static readonly String[] myTamanhos = new String[] { "SOLTEIRO", "CASAL", "QUEEN", "KING" };
        private static readonly String[] myFamilias = new String[] { "VIXEN" };

        // Codigo do esquema para ser usado em outros pontos do sistema.
        public String Codigo => cntCodigo;

        // O titulo da aba, separado no nome do produto e no que o deixa
        // diferente (ex.: " ESTRUTURA FRENTE/COSTAS").
        private class clsTitulo
        {
            public String Nome    { get; set; }
            public String Variante { get; set; }
        }

        // Onde esta o cabecalho dos colchoes e em qual coluna comeca cada
        // tamanho.
        private class clsCabecalho
        {
            public clsCabecalho()
            {
                Tamanhos = new List<clsTamanho>();
            }

            public Int32 Linha { get; set; }
            public List<clsTamanho> Tamanhos { get; private set; }
        }

        // Cada tamanho que aparece no cabecalho e a coluna dos precos dele.
        private class clsTamanho
        {
            public Int32 Coluna { get; set; }
            public String Nome { get; set; }
        }

        // Processar - Ponto de entrada da implantacao. Recebe o arquivo do
        //             fornecedor e devolve os precos em linhas prontas para a
        //             pagina do fornecedor.
        public List<clsLinha_Destino> Processar(IWorkbook objOrigem, clsEsquema_Contexto objContexto)
        {
            List<clsLinha_Destino> listDestino = new List<clsLinha_Destino>();

            Worksheet objPlanilha = Pegar_Planilha(objOrigem);
            CellRange objIntervalo = objPlanilha.GetUsedRange();

            clsTitulo objTitulo    = Pegar_Titulo(objPlanilha, objIntervalo);
            clsCabecalho objCabecalho = Pegar_Cabecalho(objPlanilha, objIntervalo);

            // Every row below the header is read, but only in the header's size columns. Numbers
            // in other columns are ignored.
            for (Int32 iLinha = objCabecalho.Linha + 1; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                Boolean blnTemPreco = false;

                foreach (clsTamanho objTamanho in objCabecalho.Tamanhos)
                {
                    if (Pegar_Numero(objPlanilha, iLinha, objTamanho.Coluna) != null)
                        blnTemPreco = true;
                }

                // Rows with no number in any size column are skipped before the label lookup.
                // Without this, blank or separator rows would throw in Pegar_Rotulo.
                if (!blnTemPreco)
                    continue;

                String sRotulo = Pegar_Rotulo(objPlanilha, objIntervalo, objCabecalho, iLinha);

                foreach (clsTamanho objTamanho in objCabecalho.Tamanhos)
                {
                    Double? iPreco = Pegar_Numero(objPlanilha, iLinha, objTamanho.Coluna);
                    if (iPreco == null)
                        continue;

                    clsLinha_Destino objLinha = new clsLinha_Destino();
                    objLinha.Codigo_Fornecedor     = objContexto.Codigo_Fornecedor;
                    objLinha.Fornecedor            = objContexto.Nome_Fornecedor;
                    objLinha.Nome_Produto          = objTitulo.Nome;
                    // The reference and the product name both come from the title.
                    objLinha.Referencia_Fornecedor = objTitulo.Nome;
                    objLinha.Linha_Produto         = cntLinha_Produto;
                    objLinha.Unidade               = cntUnidade;
                    objLinha.Custo                 = iPreco;

                    Montar_Descricao(objLinha, sRotulo, objTitulo.Variante, objTamanho.Nome, iLinha);

                    listDestino.Add(objLinha);
                }
            }

            // No prices at all is an error, not an empty result.
            if (listDestino.Count == 0)
                throw new Exception("Nenhum preço foi encontrado abaixo do cabeçalho dos colchões.");

            return listDestino;
        }

        // Pegar_Planilha - Localiza a planilha de preco da fabrica.
        private static Worksheet Pegar_Planilha(IWorkbook objOrigem)
        {
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                if (String.Equals(objPlanilha.Name.Trim(), cntPlanilha_Origem, StringComparison.CurrentCultureIgnoreCase))
                    return objPlanilha;
            }

            // Se o cliente renomear, eu tento pelo nome final sem acento.
            foreach (Worksheet objPlanilha in objOrigem.Worksheets)
            {
                // Fallback: the first sheet, in workbook order, whose name without accents
                // contains FABRICA.
                if (Normalizar(objPlanilha.Name).Contains("FABRICA"))
                    return objPlanilha;
            }

            throw new Exception("A planilha \"" + cntPlanilha_Origem + "\" não foi encontrada no arquivo de origem.");
        }

        // Pegar_Titulo - Procura dentro da primeira area usada da planilha o
        //                texto do titulo. A primeira celula usada nao e
        //                necessariamente o comeco do titulo; por isso eu varro
        //                a primeira linha do intervalo.
        private static clsTitulo Pegar_Titulo(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
            {
                String sTexto = Pegar_Texto(objPlanilha, objIntervalo.TopRowIndex, iColuna);
                if (sTexto.Length == 0)
                    continue;

                Match objMatch = myRegex_Titulo.Match(sTexto);
                if (!objMatch.Success)
                    throw new Exception("O título \"" + sTexto + "\" não segue o formato CAMAS E CABECEIRAS \"NOME\" esperado pelo esquema " + cntCodigo + ".");

                String sNome = Regex.Replace(objMatch.Groups["nome"].Value, "\\s+", " ").Trim().ToUpper();
                String sFamilia = String.Empty;
                // Spaces and hyphens are stripped from both ends of the variant, then inner spaces
                // are collapsed.
                String sSobra = Regex.Replace(objMatch.Groups["variante"].Value, "^[\\s\\-]+|[\\s\\-]+$", "");
                sSobra = Regex.Replace(sSobra, "\\s+", " ").ToUpper();

                // Na Vixen a estrutura vem grudada no fim do nome, sem o
                // COM: "VIXEN NEWPORT ESTRUTURA FECHADA". Pode ter mais de
                // uma palavra a mais no fim do nome, então eu começo pelo
                // começo do título.
                foreach (String sCandidata in myFamilias)
                {
                    // Trailing space required. "VIXEN NEWPORT ESTRUTURA FECHADA" gives name
                    // "VIXEN" and variant "NEWPORT ESTRUTURA FECHADA".
                    if (sNome.StartsWith(sCandidata + " "))
                    {
                        sFamilia = sNome.Substring(sCandidata.Length + 1);
                        sNome    = sCandidata;
                        break;
                    }
                }

                // A variante junta o que sobrou do nome e o que veio depois
                // das aspas.
                List<String> listPartes = new List<String>();
                if (sFamilia.Length > 0)
                    listPartes.Add(sFamilia);
                if (sSobra.Length > 0)
                    listPartes.Add(sSobra);

                return new clsTitulo
                       {
                           Nome     = sNome,
                           Variante = String.Join(", ", listPartes)
                       };
            }

            throw new Exception("O título com o nome do produto não foi encontrado na primeira linha da planilha de origem.");
        }

        // Pegar_Cabecalho - Acha a linha dos colchoes (onde aparecem pelo
        //                   menos dois tamanhos) e em qual coluna cada
        //                   tamanho começa. Assim a planilha pode vir com mais
        //                   ou menos tamanhos que o esquema não fica travado.
        private static clsCabecalho Pegar_Cabecalho(Worksheet objPlanilha, CellRange objIntervalo)
        {
            for (Int32 iLinha = objIntervalo.TopRowIndex; iLinha <= objIntervalo.BottomRowIndex; iLinha++)
            {
                clsCabecalho objCabecalho = new clsCabecalho();
                objCabecalho.Linha = iLinha;

                for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna <= objIntervalo.RightColumnIndex; iColuna++)
                {
                    String sTexto = Normalizar(Pegar_Texto(objPlanilha, iLinha, iColuna));
                    // Contains, so any cell whose text has COLCH anywhere is tested for a size.
                    if (!sTexto.Contains(cntRotulo_Colchao))
                        continue;

                    foreach (String sTamanho in myTamanhos)
                    {
                        if (Regex.IsMatch(sTexto, @"\b" + sTamanho + @"\b"))
                        {
                            clsTamanho objTamanho = new clsTamanho();
                            objTamanho.Coluna = iColuna;
                            objTamanho.Nome = sTamanho;
                            objCabecalho.Tamanhos.Add(objTamanho);
                            break;
                        }
                    }
                }

                // A row with a single size is not taken as the header. The first row with two or
                // more sizes wins, and its sizes are in left-to-right order.
                if (objCabecalho.Tamanhos.Count >= 2)
                    return objCabecalho;
            }

            throw new Exception("O cabeçalho dos colchões (SOLTEIRO / CASAL / QUEEN / KING) não foi encontrado na planilha de origem.");
        }

        // Pegar_Rotulo - O rotulo do preco (Cama, Cama com Cabeceira,
        //                Cabeceira, ...) esta na mesma linha, a esquerda da
        //                primeira coluna do cabecalho. Percorro da esquerda
        //                para a direita e devolvo o primeiro texto nao vazio.
        private static String Pegar_Rotulo(Worksheet objPlanilha, CellRange objIntervalo, clsCabecalho objCabecalho, Int32 iLinha)
        {
            // The first size is the leftmost column, because sizes are added in column order. The
            // label must sit left of it.
            Int32 iLimite = objCabecalho.Tamanhos[0].Coluna;

            for (Int32 iColuna = objIntervalo.LeftColumnIndex; iColuna < iLimite; iColuna++)
            {
                String sTexto = Pegar_Texto(objPlanilha, iLinha, iColuna);
                // The leftmost non-empty text wins, even one with no letters.
                if (sTexto.Length > 0)
                    return sTexto;
            }

            throw new Exception("A linha " + (iLinha + 1) + " da origem tem preço mas não tem rótulo à esquerda.");
        }

        // Pegar_Texto - Texto da celula como vem gravado na planilha.
        private static String Pegar_Texto(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsText)
                return String.Empty;

            return Regex.Replace(objCelula.DisplayText ?? String.Empty, @"\s+", " ").Trim();
        }

        // Pegar_Numero - Valor numerico da celula. Em branco e N/C retornam
        //                nulo para o chamador saber que nao e preco.
        private static Double? Pegar_Numero(Worksheet objPlanilha, Int32 iLinha, Int32 iColuna)
        {
            Cell objCelula = objPlanilha.Cells[iLinha, iColuna];
            if (objCelula.Value.IsEmpty || !objCelula.Value.IsNumeric)
                return null;

            return objCelula.Value.NumericValue;
        }

        // Montar_Descricao - O rotulo da planilha vira a descrição do produto:
        //                      "Cama Estrutura Baú" -> "ESTR BAU, ..., SOLTEIRO"
        //                    "Cama Completa" vira "COMPLETA, ..." e a
        //                    "Cabeceira" solta vira uma CABECEIRA fixa na
        //                    parede.
        private static void Montar_Descricao(clsLinha_Destino objLinha, String sRotulo, String sVariante, String sTamanho, Int32 iLinha)
        {
            String sRot     = Regex.Replace(Normalizar(sRotulo), @"\s+", " ").Trim();
            String sTercos = sVariante.Length > 0 ? sVariante + ", " : String.Empty;

            // Qualquer rotulo que comece por "Cabeceira" e a cabeceira
            // avulsa.
            if (sRot.StartsWith(cntTipo_Cabeceira))
            {
                objLinha.Tipo_Produto         = cntTipo_Cabeceira;
                // Same example: "FIXA PAREDE, QUARTO, P/ CAMA SOLTEIRO".
                objLinha.Descricao_Acabamento = "FIXA PAREDE, " + sTercos + "P/ CAMA " + sTamanho;
                return;
            }

            // Cama Estrutura Baú, Cama Estrutura Gaveta/Cabeceira...
            Match objMatch_Estrutura = myRegex_Estrutura.Match(sRot);
            // The CABECEIRA test above runs first. "CAMA ESTRUTURA GAVETA/CABECEIRA" starts with
            // CAMA, so it reaches this branch.
            if (sRot.StartsWith(cntTipo_Cama) && objMatch_Estrutura.Success)
            {
                objLinha.Tipo_Produto         = cntTipo_Cama;
                // With title "NAPA" QUARTO and label "Cama Estrutura Baú" under Solteiro, this
                // gives "ESTR BAU, QUARTO, SOLTEIRO".
                objLinha.Descricao_Acabamento = "ESTR " + objMatch_Estrutura.Groups["estrutura"].Value.Trim() + ", " + sTercos + sTamanho;

                return;
            }

            // Exact match only. Any other label throws below with its 1-based row.
            if (sRot == "CAMA COMPLETA")
            {
                objLinha.Tipo_Produto         = cntTipo_Cama;
                objLinha.Descricao_Acabamento = "COMPLETA, " + sTercos + sTamanho;
                return;
            }

            throw new Exception("O rótulo \"" + sRotulo + "\" da linha " + (iLinha + 1) + " da origem não é conhecido pelo esquema " + cntCodigo + ".");
        }

        // Normalizar - Tira acento, deixa em maiusculo e so guarda o que serve
        //              para comparar os rotulos e titulos.
        private static String Normalizar(String sTexto)
        {
            if (String.IsNullOrEmpty(sTexto))
                return String.Empty;

            // FormD splits each accent from its letter, the loop drops the accents, and FormC
            // rejoins the rest. "Baú" becomes "BAU".
            String sNormalizado = sTexto.Normalize(NormalizationForm.FormD);
            StringBuilder strRetorno = new StringBuilder();

            foreach (Char cCaractere in sNormalizado)
            {
                if (Char.GetUnicodeCategory(cCaractere) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    strRetorno.Append(cCaractere);
            }

            return strRetorno.ToString().Normalize(NormalizationForm.FormC).ToUpper();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CALTARIX.Exceptions;
using DevExpress.Pdf;

namespace BriveVan._Especifico.IXTEREL.Importacao_PDF
{
   #region ---------------------------------------------------------------- Leitura do PDF (sem nada de tela nem de banco)
   //
   // O PDF do fornecedor é tratado como uma TABELA: cada localiza uma palavra (coluna X, linha batente Y).
   // Para isso o PDF é "fatiado" em linhas (mesmo Y) e as linhas são divididas em colunas pelos vãos vazios
   // (a "calha" entre uma coluna e outra). Depois é só reconhecer o número do item e ir anotando os campos.
   public class clsLeitor_PDF
   {
      private const double cntJuntar_Pedacos = 0.05; // dois pedaços de texto só viram "uma palavra" se estiverem praticamente colados (fração da altura da letra)
      private const double cntMesma_Linha = 0.4; // duas palavras da mesma linha caem na mesma "faixa" de 40% da altura (assim o H colado no número não entra na faixa de baixo)
      private const double cntFaixa_Titulos = 1.5; // a faixa dos títulos começa até 1.5 altura de letra ACIMA da linha escolhida (títulos em varias linhas), e termina na própria linha
      private const double cntOcupacao_Coluna = 0.05; // fração mínima de linhas que precisam ter texto num vão para ele ser tratado como coluna

      private static readonly CultureInfo myCultura = CultureInfo.GetCultureInfo("pt-BR");

      public class Palavra
      {
         public int Pagina { get; set; }
         public double X1 { get; set; }
         public double X2 { get; set; }
         public double Topo { get; set; }
         public double Altura { get; set; }
         public string Texto { get; set; } = string.Empty;
         public double Centro => (X1 + X2) / 2;
      }

      public class Linha
      {
         public int Pagina { get; set; }
         public double Topo { get; set; }
         public double Altura { get; set; }
         public List<Palavra> Palavras { get; set; } = new List<Palavra>();
         public string Texto => string.Join(" ", Palavras.Select(p => p.Texto));
         public string Normalizado => clsLeitor_PDF.Normalizar(Texto);
      }

      public class Coluna
      {
         public double X1 { get; set; }
         public double X2 { get; set; }
         public string Titulo { get; set; } = string.Empty;
      }

      public class Item
      {
         public int Pagina { get; set; }
         public Dictionary<string, string> Valores { get; set; } = new Dictionary<string, string>(); // todas as colunas da linha (titulo -> texto)

         // mapeado
         public string Codigo { get; set; } = string.Empty;
         public string Numero_Item { get; set; } = string.Empty;
         public string Descricao { get; set; } = string.Empty;
         public decimal? Quantidade { get; set; }
         public decimal? Total { get; set; }
         public decimal? Unitario { get; set; }
         public DateTime? Entrega { get; set; }
         public string Erro { get; set; } = string.Empty;

         public bool Ok => Erro == string.Empty;
      }

      public class Resultado
      {
         public List<Linha> Linhas { get; set; } = new List<Linha>(); // tudo que foi lido do pdf (agrupador: escolher a linha de titulos)
         public int Paginas { get; set; }

         public List<Coluna> Colunas { get; set; } = new List<Coluna>(); // as colunas que o PDF tem de fato (agrupador: mapear)
         public List<Item> Itens { get; set; } = new List<Item>();

         public string Numero_Pedido { get; set; } = string.Empty;
         public decimal? Total_Pedido { get; set; }
         /// <summary>
         /// Example: no total, quantity 3 and unit 33,3333 give 99,9999, which is rounded to
         /// 100,00. This sum is compared exactly with the order total.
         /// </summary>
         public decimal Soma_Itens => Itens.Sum(i => i.Total ?? Math.Round((i.Quantidade ?? 0) * (i.Unitario ?? 0), 2, MidpointRounding.AwayFromZero)); // se a linha trouxe o total, ele leva; se não, o que conta pro pedido é o que o sistema do fornecedor vai gravar: quantidade × unitário
         public List<int> Sequencia_Faltando { get; set; } = new List<int>();
         public List<string> Avisos { get; set; } = new List<string>();
      }

      // "58" / "58,00" / "1.740,00" / "4,500" -> decimal
      public static bool Ler_Numero(string sValor, out decimal dValor)
      {
         // Parsed as pt-BR after all spaces are removed: "1.740,00" gives 1740.00, and "4,500"
         // gives 4.5. Null gives false.
         return decimal.TryParse((sValor ?? string.Empty).Replace(" ", string.Empty), NumberStyles.Number, myCultura, out dValor);
      }

      // sem acento, maiúscula e espaço na medida: é comparação, não exibição.
      public static string Normalizar(string sTexto)
      {
         // Uppercasing comes before FormD decomposition. Dropping the non-spacing marks then
         // strips the accents, so "Descrição" becomes "DESCRICAO". Runs of spaces and tabs
         // collapse to one space.
         string sSemAcento = (sTexto ?? string.Empty).ToUpperInvariant().Normalize(NormalizationForm.FormD);

         StringBuilder sbb = new StringBuilder();
         foreach (char c in sSemAcento)
         {
            if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
               sbb.Append(c);
         }

         return string.Join(" ", sbb.ToString().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
      }

      // Lê as palavras de cada página, com a posição. é a base pro fatiamento em linhas/colunas e pros rótulos.
      public static Exception Ler_Linhas(string sArquivo, out List<Linha> linhas, out int iPaginas)
      {
         linhas = new List<Linha>();
         iPaginas = 0;

         try
         {
            List<Palavra> palavras = new List<Palavra>();

            // ReadWrite sharing lets the PDF be read while another process still has it open for
            // writing.
            using (FileStream fsArquivo = new FileStream(sArquivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (PdfDocumentProcessor processo = new PdfDocumentProcessor())
            {
               processo.LoadDocument(fsArquivo, true);
               iPaginas = processo.Document.Pages.Count;

               PdfPageWord palavraPag = processo.NextWord();
               while (palavraPag != null)
               {
                  if (palavraPag.Rectangles.Count > 0 && !string.IsNullOrWhiteSpace(palavraPag.Text))
                  {
                     // Top and height come from the first rectangle, and X spans all rectangles.
                     // Height is at least 1, so the height-based tolerances never become zero.
                     var bbox = palavraPag.Rectangles[0];
                     palavras.Add(new Palavra
                     {
                        Pagina = palavraPag.PageNumber,
                        X1 = palavraPag.Rectangles.Min(retangulo => retangulo.Left),
                        X2 = palavraPag.Rectangles.Max(retangulo => retangulo.Left + retangulo.Width),
                        Topo = bbox.Top,
                        Altura = Math.Max(bbox.Height, 1),
                        Texto = palavraPag.Text.Trim()
                     });
                  }
                  palavraPag = processo.NextWord();
               }
            }

            // Only words with a rectangle and non-blank text are kept. Zero words is returned as a
            // message, not thrown.
            if (palavras.Count == 0)
               return new MensagemInformativa_Exception("O PDF não tem texto (é uma imagem, como um documento escaneado). Peça ao cliente o PDF gerado pelo sistema dele.");

            linhas = Montar_Linhas(palavras);
            return null;
         }
         catch (Exception ex)
         {
            return ex;
         }
      }

      // agrupa palavras na mesma linha batente (Y) e ordena cada uma da esquerda pra direita
      private static List<Linha> Montar_Linhas(List<Palavra> palavras)
      {
         List<Linha> lstResultado = new List<Linha>();

         foreach (var grupoPagina in palavras.GroupBy(p => p.Pagina).OrderBy(g => g.Key))
         {
            List<Linha> linhasPagina = new List<Linha>();

            // Larger Topo is treated as higher on the page, so words are taken top to bottom. Each
            // line keeps the Topo of the word that opened it.
            foreach (Palavra p in grupoPagina.OrderByDescending(p => p.Topo))
            {
               // pertence à mesma linha se o Topo dela está dentro da faixa da linha que começou ali (40% da maior altura)
               Linha linha = linhasPagina.FirstOrDefault(l => Math.Abs(l.Topo - p.Topo) <= cntMesma_Linha * Math.Max(l.Altura, p.Altura));

               if (linha == null)
               {
                  linha = new Linha { Pagina = p.Pagina, Topo = p.Topo, Altura = p.Altura };
                  linhasPagina.Add(linha);
               }

               linha.Palavras.Add(p);
            }

            // cada linha fica na ordem da esquerda pra direita, e antes de gravar o pedacinho que veio colado junta as duas partes na mesma palavra (até 5% da menor altura de letra)
            foreach (Linha l in linhasPagina)
            {
               List<Palavra> palavras_juntas = new List<Palavra>();

               foreach (Palavra p in l.Palavras.OrderBy(q => q.X1))
               {
                  Palavra ultima = palavras_juntas.LastOrDefault();

                  // Example: with letter height 10, pieces less than 0.5 apart are joined.
                  // Overlapping pieces (negative gap) are always joined.
                  if (ultima != null && (p.X1 - ultima.X2) < (cntJuntar_Pedacos * Math.Min(ultima.Altura, p.Altura)))
                  {
                     ultima.Texto += p.Texto;
                     ultima.X2 = Math.Max(ultima.X2, p.X2);
                  }
                  else
                     palavras_juntas.Add(p);
               }

               l.Palavras = palavras_juntas;
            }

            // The pages keep their order, and within each page lines go top to bottom. Later code
            // relies on this order, including "first half" and "first match".
            lstResultado.AddRange(linhasPagina.OrderByDescending(l => l.Topo));
         }

         return lstResultado;
      }

      // a linha de títulos é a que aparece no PDF inteiro (ou na maioria das páginas): tudo acima é cabeçalho da empresa
      public static Linha Sugerir_Linha_Titulos(List<Linha> linhas, int iPaginas)
      {
         // The first page is the lowest page number that has any line.
         var lstLinhas_Da_Primeira_Pagina = linhas.Where(l => l.Pagina == linhas.Min(q => q.Pagina)).ToList();

         if (iPaginas > 1)
         {
            // repetida em TODAS as páginas e com uma porção de palavras (ignora a "página x de y" do rodapé)
            Linha l_repetida = lstLinhas_Da_Primeira_Pagina
                  .Where(l => l.Palavras.Count >= 3 && linhas.Where(q => q.Normalizado == l.Normalizado).Select(q => q.Pagina).Distinct().Count() == iPaginas)
                  .OrderBy(l => l.Topo)
                  .FirstOrDefault();

            if (l_repetida != null)
               return l_repetida;
         }

         // senão, a que tem mais palavras dentro da metade de cima da página (não pega rodapé com "página 1 de 2")
         return lstLinhas_Da_Primeira_Pagina
               .Take(Math.Max(1, lstLinhas_Da_Primeira_Pagina.Count / 2))
               .OrderByDescending(l => l.Palavras.Count)
               .FirstOrDefault();
      }

      // linhas cujo texto bate com a linha de títulos escolhida (uma por página, repetida nas outras)
      private static List<Linha> Ancoras(List<Linha> linhas, string sLinha_Titulos)
      {
         string sAlvo = Normalizar(sLinha_Titulos);
         // An exact match is tried first. A line that only contains the title is used only when
         // nothing matches exactly.
         var lstQueBatem_Primeira = linhas.Where(l => l.Normalizado == sAlvo).ToList();

         // a linha detectada pode ter um caractere a mais que a palavra do bloco (é extraído em posição diferente)
         if (lstQueBatem_Primeira.Count == 0)
            lstQueBatem_Primeira = linhas.Where(l => l.Normalizado.Contains(sAlvo)).ToList();

         // Keeps one anchor per page: the first match in line order, which is top to bottom.
         return lstQueBatem_Primeira
               .GroupBy(l => l.Pagina)
               .Select(g => g.First())
               .ToList();
      }

      // todas as linhas que ficam DEBAIXO da âncora até o fim da página (abaixo = menor Topo)
      private static List<Linha> Abaixo(List<Linha> linhas, Linha ancora)
      {
         // Lines within 40% of the anchor's height count as the anchor line itself and are left
         // out. Example: Topo 700 and height 10 keep only lines with Topo below 696.
         return linhas.Where(l => l.Pagina == ancora.Pagina && l.Topo < (ancora.Topo - (cntMesma_Linha * ancora.Altura))).ToList();
      }

      // As colunas são as faixas de X que têm texto na área da tabela, separadas pelos vãos vazios.
      public static List<Coluna> Montar_Colunas(List<Linha> linhas, List<Linha> ancoras, List<Linha> linhas_item)
      {
         var lstResultado = new List<Coluna>();
         // With no lines, the result is empty, and Ler reports that there are no lines below the
         // titles.
         if (linhas_item.Count == 0)
            return lstResultado;

         var palavras = linhas_item.SelectMany(l => l.Palavras).ToList();

         // grade de meio ponto: arredonda a borda de cada palavra pra baixo/pra cima pra um caractere não ficar partido no meio
         double dInicio = Math.Floor(palavras.Min(p => p.X1));
         // Grid of half points. Example: words spanning X 10.3 to 50.2 give dInicio 10 and (51 -
         // 10) * 2 + 1 = 83 slots, where slot i stands for X = 10 + i / 2.
         int iTamanho = (int)(Math.Ceiling(palavras.Max(p => p.X2)) - dInicio) * 2 + 1;

         int[] conta = new int[iTamanho]; // em quantas linhas aquele pontinho de X tem texto
         foreach (var l in linhas_item)
         {
            // Flags are kept per line, so overlapping words on the same line still count as one
            // line in conta.
            bool[] ocupado = new bool[iTamanho];
            foreach (var p in l.Palavras)
               for (int i = (int)((p.X1 - dInicio) * 2); i <= (int)((p.X2 - dInicio) * 2) && i < iTamanho; i++)
                  ocupado[i] = true;

            for (int i = 0; i < iTamanho; i++)
               if (ocupado[i]) conta[i]++;
         }

         // Example: 40 item lines need text in a slot on at least 2 of them (40 × 0.05); 10 lines
         // give ceiling(0.5) = 1, so a short table never needs more than one line.
         int iMinimo_Linhas = Math.Max(1, (int)Math.Ceiling(linhas_item.Count * cntOcupacao_Coluna)); // ruído isolado de uma linha só não vira coluna
         int iInicio_Coluna = -1;

         // The loop runs one step past the last slot, and that extra step counts as empty, so a
         // column reaching the right edge is still closed and added.
         for (int i = 0; i <= iTamanho; i++)
         {
            bool bTem_Texto = i < iTamanho && conta[i] >= iMinimo_Linhas;

            if (bTem_Texto && iInicio_Coluna == -1)
               iInicio_Coluna = i;
            else if (!bTem_Texto && iInicio_Coluna != -1)
            {
               // X2 is the last occupied slot (i - 1), not the first empty one.
               lstResultado.Add(new Coluna { X1 = dInicio + (iInicio_Coluna / 2.0), X2 = dInicio + ((i - 1) / 2.0) });
               iInicio_Coluna = -1;
            }
         }

         // o título fica na linha da âncora (às vezes quebrado em várias linhas, que começam um pouco acima da base da letra) e no X das palavras de todas as páginas
         Linha ancora = ancoras.First();
         // Title band for the first anchor's page only. Example: anchor Topo 700 and height 10
         // take lines with Topo from 696 to 715, which covers titles wrapped onto lines above the
         // anchor.
         var linhas_titulos = linhas
               .Where(l => l.Pagina == ancora.Pagina && l.Topo >= (ancora.Topo - (cntMesma_Linha * ancora.Altura)) && l.Topo <= (ancora.Topo + (cntFaixa_Titulos * ancora.Altura)))
               .OrderByDescending(l => l.Topo)
               .ToList();

         // A title word belongs to a column if it overlaps the column widened by half a letter
         // height on each side. A word can land in two neighbouring columns.
         double dTolerancia = ancora.Altura / 2.0;
         for (int i = 0; i < lstResultado.Count; i++)
         {
            var coluna = lstResultado[i];
            var lstPalavras_Titulo = new List<string>();

            foreach (var l in linhas_titulos)
               foreach (var p in l.Palavras)
                  if (p.X2 >= (coluna.X1 - dTolerancia) && p.X1 <= (coluna.X2 + dTolerancia))
                     lstPalavras_Titulo.Add(p.Texto);

            // A column with no title word above it is named by its position, starting at 1.
            coluna.Titulo = lstPalavras_Titulo.Count > 0 ? string.Join(" ", lstPalavras_Titulo) : $"Coluna {i + 1}";
         }

         // dois vãos que deram o mesmo título viram dois campos com nome igual (ficaria impossível localizar cada um depois)
         foreach (var grupo in lstResultado.GroupBy(c => c.Titulo).Where(g => g.Count() > 1))
         {
            // Repeated titles get " (1)", " (2)"… in column order. Layout column names must use
            // the suffixed form to find them.
            int iSeq = 1;
            foreach (var c in grupo)
               c.Titulo += $" ({iSeq++})";
         }

         return lstResultado;
      }

      private static Coluna Coluna_Da_Palavra(List<Coluna> lstColunas, Palavra p)
      {
         // Needs at least one column, because First() throws on an empty list. Ler returns before
         // this when no columns were found.
         return lstColunas.FirstOrDefault(c => p.Centro >= c.X1 && p.Centro <= c.X2)
             ?? lstColunas.OrderBy(c => Math.Min(Math.Abs(p.Centro - c.X1), Math.Abs(p.Centro - c.X2))).First(); // a letra que fica fora de todas as colunas vai pra coluna mais próxima
      }

      // texto de cada coluna da linha (múltiplas palavras na mesma coluna são juntadas)
      private static Dictionary<string, string> Valores_Da_Linha(List<Coluna> colunas, Linha linha)
      {
         Dictionary<string, string> dicResultado = new Dictionary<string, string>();

         foreach (var p in linha.Palavras)
         {
            string sTitulo = Coluna_Da_Palavra(colunas, p).Titulo; // toda palavra cai numa coluna (a mais próxima, quando não cai dentro de nenhuma)
            // Words in the same column are joined with a space, left to right.
            dicResultado[sTitulo] = dicResultado.ContainsKey(sTitulo) ? dicResultado[sTitulo] + " " + p.Texto : p.Texto;
         }

         return dicResultado;
      }

      public static Exception Ler(string sArquivo, clsLayout_PDF_Mapeamento layout, out Resultado resultado)
      {
         resultado = new Resultado();

         try
         {
            Exception ex = Ler_Linhas(sArquivo, out var linhas, out int iPaginas);
            if (ex != null)
               return ex;

            resultado.Paginas = iPaginas;
            resultado.Linhas = linhas;

            if (string.IsNullOrWhiteSpace(layout.Linha_Titulos))
               return new MensagemInformativa_Exception("Escolha a linha de títulos da tabela de itens.");

            List<Linha> ancoras = Ancoras(linhas, layout.Linha_Titulos);
            if (ancoras.Count == 0)
               return new MensagemInformativa_Exception("A linha de títulos do layout não está neste PDF. Confira se o PDF é deste cliente ou se o layout dele mudou.");

            // Pages without the title line are skipped, but they still produce a warning instead
            // of an error.
            if (ancoras.Count < iPaginas)
               resultado.Avisos.Add($"A linha de títulos está em {ancoras.Count} de {iPaginas} página(s): as outras não foram lidas.");

            // As colunas saem do BLOCO DE DADOS inteiro (todas as linhas que ficam embaixo da âncora até o fim da página): assim não importa em qual linha vão as palavras.
            var linhas_bloco = ancoras.SelectMany(a => Abaixo(linhas, a)).ToList();
            List<Coluna> colunas = Montar_Colunas(linhas, ancoras, linhas_bloco);
            if (colunas.Count == 0)
               return new MensagemInformativa_Exception("Não há linhas abaixo da linha de títulos.");

            string sColuna_Chave = string.IsNullOrEmpty(layout.Coluna_Chave) ? layout.Coluna_Numero_Item : layout.Coluna_Chave;
            // If the key column title is not among the columns, the first column is used as the
            // key.
            Coluna chave = colunas.FirstOrDefault(c => c.Titulo == sColuna_Chave) ?? colunas.First();

            // Colunas recalculadas SÓ com as linhas de item: tirar a caixa alta da descrição e os anúncios de página do bloco. A chave (número_item) fica como estava.
            var linhas_item = linhas_bloco.Where(l => l.Palavras.Any(p => Coluna_Da_Palavra(colunas, p) == chave && p.Texto.Any(char.IsDigit))).ToList();
            // Second pass keeps only lines whose key-column word has a digit. If that leaves
            // nothing, the first-pass columns stay. Titles can change between passes, so the key
            // column is looked up again.
            var colunas_item = Montar_Colunas(linhas, ancoras, linhas_item);
            if (colunas_item.Count > 0)
            {
               colunas = colunas_item;
               chave = colunas.FirstOrDefault(c => c.Titulo == sColuna_Chave) ?? colunas.First();
            }

            resultado.Colunas = colunas; // do filtrado, que é o que o usuário reconhece (o bloco originalmente fundia descrição e totais na última coluna)

            // When the description column is not found, continuation lines are never joined.
            Coluna descricao = colunas.FirstOrDefault(c => c.Titulo == layout.Coluna_Descricao);

            foreach (var ancora in ancoras)
            {
               // itemDaVez starts empty for each anchor, so a description never continues across a
               // page.
               Item itemDaVez = null;

               foreach (var l in Abaixo(linhas, ancora))
               {
                  Dictionary<string, string> valores = Valores_Da_Linha(colunas, l);

                  // A line starts a new item only when its key-column text has at least one digit.
                  if (valores.TryGetValue(chave.Titulo, out string valorChave) && valorChave.Any(char.IsDigit))
                  {
                     itemDaVez = new Item { Pagina = l.Pagina, Valores = valores };
                     resultado.Itens.Add(itemDaVez);
                  }
                  else if (itemDaVez != null && descricao != null && layout.Linha_Sem_Chave == clsLayout_PDF_Mapeamento.eLinha_Sem_Chave.Juntar_Descricao
                           && valores.Keys.All(k => k == descricao.Titulo)) // descrição que o fornecedor quebrou em duas linhas
                  {
                     itemDaVez.Valores.TryGetValue(descricao.Titulo, out var sAlgo);
                     itemDaVez.Valores[descricao.Titulo] = ((sAlgo ?? string.Empty) + " " + valores[descricao.Titulo]).Trim();
                  }
                  else
                     itemDaVez = null; // totais, rodapé e anúncio de página: ficam de fora
               }
            }

            foreach (Item item in resultado.Itens)
               Aplicar_Mapeamento(item, layout);

            Conferir(resultado, layout);
            return null;
         }
         catch (Exception ex)
         {
            return ex;
         }
      }

      private static void Aplicar_Mapeamento(Item item, clsLayout_PDF_Mapeamento layout)
      {
         List<string> lstProblemas = new List<string>();

         item.Codigo = Valor(item, layout.Coluna_Codigo_Cliente);
         // The prefix is compared ignoring case, and the rest is trimmed.
         if (layout.Prefixo_Remover != string.Empty && item.Codigo.StartsWith(layout.Prefixo_Remover, StringComparison.OrdinalIgnoreCase))
           item.Codigo = item.Codigo.Substring(layout.Prefixo_Remover.Length).Trim();
         if (item.Codigo == string.Empty)
            lstProblemas.Add("código em branco");

         item.Numero_Item = Valor(item, layout.Coluna_Numero_Item);
         item.Descricao = Valor(item, layout.Coluna_Descricao);

         string sQtde = Valor(item, layout.Coluna_Quantidade);
         // Zero and negative quantities are recorded as problems, and Quantidade stays null.
         if (Ler_Numero(sQtde, out decimal dQtde) && dQtde > 0)
            item.Quantidade = dQtde;
         else
            lstProblemas.Add($"quantidade \"{sQtde}\" inválida");

         string sTotal = Valor(item, layout.Coluna_Total);
         // An empty total is not a problem. Total stays null, and Soma_Itens then uses quantity ×
         // unit price.
         if (sTotal != string.Empty)
         {
            if (Ler_Numero(sTotal, out decimal dTotal))
               item.Total = dTotal;
            else
               lstProblemas.Add($"total \"{sTotal}\" inválido");
         }

         switch (layout.Unitario)
         {
            case clsLayout_PDF_Mapeamento.eUnitario.Total_Dividido_Quantidade:
               // Quantidade is only set when it is greater than zero, so the divisor is never zero
               // here. Example: 1.740,00 / 58 = 30,00. 100 / 3 with 4 places gives 33,3333.
               if (item.Total.HasValue && item.Quantidade.HasValue)
                  item.Unitario = Math.Round(item.Total.Value / item.Quantidade.Value, layout.Casas_Unitario, MidpointRounding.AwayFromZero);
               else if (layout.Coluna_Total == string.Empty)
                  lstProblemas.Add("a regra do unitário pede a coluna do total"); // se a coluna existe mas não veio número (ex.: pedido em branco), já ficou o aviso de total inválido
               break;

            case clsLayout_PDF_Mapeamento.eUnitario.Coluna_Unitario:
               string sUnitario = Valor(item, layout.Coluna_Unitario);
               // A zero unit price is accepted; a negative one is not.
               if (Ler_Numero(sUnitario, out decimal dUnitario) && dUnitario >= 0)
                  item.Unitario = Math.Round(dUnitario, layout.Casas_Unitario, MidpointRounding.AwayFromZero);
               else
                  lstProblemas.Add($"unitário \"{sUnitario}\" inválido");
               break;
         }

         string sEntrega = Valor(item, layout.Coluna_Entrega);
         if (sEntrega != string.Empty)
         {
            // The date is read in pt-BR order (day/month/year), and any time part is dropped.
            if (DateTime.TryParse(sEntrega, myCultura, DateTimeStyles.None, out DateTime dtEntrega))
               item.Entrega = dtEntrega.Date;
            else
               lstProblemas.Add($"entrega \"{sEntrega}\" inválida");
         }

         // Example: "código em branco, quantidade "" inválida" becomes "Código em branco,
         // quantidade "" inválida." Ok is true only when no problem was recorded.
         item.Erro = string.Join(", ", lstProblemas);
         if (item.Erro != string.Empty)
            item.Erro = char.ToUpper(item.Erro[0]) + item.Erro.Substring(1) + ".";
      }

      private static void Conferir(Resultado resultado, clsLayout_PDF_Mapeamento layout)
      {
         if (layout.Rotulo_Numero_Pedido != string.Empty)
         {
            resultado.Numero_Pedido = Valor_Do_Rotulo(resultado.Linhas, layout.Rotulo_Numero_Pedido, false);
            if (resultado.Numero_Pedido == string.Empty)
               resultado.Avisos.Add($"Nº do pedido não encontrado depois de \"{layout.Rotulo_Numero_Pedido}\".");
         }

         if (layout.Rotulo_Total_Pedido != string.Empty)
         {
            if (Ler_Numero(Valor_Do_Rotulo(resultado.Linhas, layout.Rotulo_Total_Pedido, true), out decimal dTotal))
            {
               resultado.Total_Pedido = dTotal;
               if (resultado.Soma_Itens != dTotal)
                  resultado.Avisos.Add($"A soma dos itens ({resultado.Soma_Itens.ToString("N2", myCultura)}) não bate com o total do pedido ({dTotal.ToString("N2", myCultura)}).");
            }
            else
               resultado.Avisos.Add($"Total do pedido não encontrado depois de \"{layout.Rotulo_Total_Pedido}\".");
         }

         if (layout.Conferir_Sequencia && layout.Coluna_Numero_Item != string.Empty)
         {
            List<int> lstNumeros = new List<int>();
            foreach (Item i in resultado.Itens)
               if (int.TryParse(i.Numero_Item, out int iNumero))
                  lstNumeros.Add(iNumero);

            if (lstNumeros.Count > 0)
            {
               // Missing numbers between the lowest and highest found. Example: 1, 2, 4, 7 give 3,
               // 5, 6. Duplicates and non-integer item numbers are ignored.
               resultado.Sequencia_Faltando = Enumerable.Range(lstNumeros.Min(), lstNumeros.Max() - lstNumeros.Min() + 1).Except(lstNumeros).ToList();
               if (resultado.Sequencia_Faltando.Count > 0)
                  resultado.Avisos.Add($"Falta(m) o(s) item(ns) {string.Join(", ", resultado.Sequencia_Faltando)} na sequência.");
            }
         }
      }

      // O valor que está depois do rótulo (mesma linha, na próxima palavra; se não houver na mesma linha, olha a linha de baixo - comum em total de pedido / data / assinatura)
      private static string Valor_Do_Rotulo(List<Linha> linhas, string sRotulo, bool bNumero)
      {
         // The label is matched word by word, after normalising, against consecutive words of one
         // line.
         string[] partes_rotulo = Normalizar(sRotulo).Split(' ');

         foreach (Linha linha in linhas)
         {
            List<Palavra> palavras = linha.Palavras;

            for (int i = 0; i + partes_rotulo.Length <= palavras.Count; i++)
            {
               bool bBate = true;
               for (int j = 0; j < partes_rotulo.Length && bBate; j++)
                  bBate = Normalizar(palavras[i + j].Texto) == partes_rotulo[j];
               if (!bBate) continue;

               Palavra ultima = palavras[i + partes_rotulo.Length - 1];
               // Without bNumero, the next word after the label is returned. With bNumero, it is
               // the first following word that parses as a number.
               Palavra depois = palavras.Skip(i + partes_rotulo.Length).FirstOrDefault(q => !bNumero || Ler_Numero(q.Texto, out _));
               if (depois != null)
                  return depois.Texto;

               double dX1 = palavras[i].X1;
               // Example: label line Topo 500 and height 10 look at lines with Topo from 475 up to
               // below 500. The nearest line that overlaps the label's horizontal span is used.
               Linha linhaDeBaixo = linhas
                     .Where(l => l.Pagina == linha.Pagina && l.Topo < linha.Topo && l.Topo >= (linha.Topo - (2.5 * linha.Altura)))
                     .OrderByDescending(l => l.Topo)
                     .FirstOrDefault(l => l.Palavras.Any(q => q.X2 >= dX1 && q.X1 <= ultima.X2));

               Palavra debaixo = linhaDeBaixo?.Palavras.FirstOrDefault(q => q.X2 >= dX1 && q.X1 <= ultima.X2 && (!bNumero || Ler_Numero(q.Texto, out _)));
               if (debaixo != null)
                  return debaixo.Texto;
            }
         }

         // The first match in document order wins. An empty string means the label or its value
         // was not found.
         return string.Empty;
      }

      private static string Valor(Item item, string sColuna)
      {
         // A blank column name or a column missing from the row both give an empty string.
         return string.IsNullOrEmpty(sColuna) || !item.Valores.TryGetValue(sColuna, out string sValor) ? string.Empty : sValor.Trim();
      }
   }
   #endregion
}

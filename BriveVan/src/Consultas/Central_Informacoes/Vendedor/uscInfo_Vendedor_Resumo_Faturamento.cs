/*
 * Fills a grid of read-only text boxes with one formatted billing summary taken from a
 * DadoFaturamento record. The constructor builds the layout and then attaches explanatory tooltips
 * to seven of the boxes. Carregar is the only public entry point: it always clears every box first
 * and then writes each field, so a null record leaves the panel blank. Missing optional values
 * show "N/A" rather than zero, and counts get singular or plural nouns through two small
 * formatting helpers.
 */
using System;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Comum.Vendedor.Resumo_Movimentos;


namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
   public partial class uscInfo_Vendedor_Resumo_Faturamento : XtraUserControl
   {
      public uscInfo_Vendedor_Resumo_Faturamento()
      {
         InitializeComponent();
         // Must run after InitializeComponent, because the tooltips attach to text boxes that only
         // exist once that call has created them; swapping the two calls would throw a
         // NullReferenceException.
         Inicializar_Componentes();
      }

      private void Inicializar_Componentes()
      {
         textEdit_Valor_Total.CALTARIX_Criar_SuperToolTip("Valor faturado",
            null,
            "Total das notas de venda emitidas no período: o valor cheio do documento, com frete, ST, IPI e demais acessórios." + Environment.NewLine +
            "Só entram notas emitidas; cancelada e nota ainda não emitida ficam de fora.");
         textEdit_Valor_Produtos.CALTARIX_Criar_SuperToolTip("Total dos produtos",
            null,
            "Soma do preço unitário pela quantidade, sem os acessórios do documento." + Environment.NewLine +
            "É a base de quem acompanha venda sem frete, ST e IPI.");
         textEdit_Devolucoes.CALTARIX_Criar_SuperToolTip("Devoluções",
            null,
            "Notas próprias emitidas no período cujo tipo de movimento é devolução." + Environment.NewLine +
            "Devolução que o cliente emite contra a empresa entra como nota de terceiro e não aparece aqui, porque aquele documento não guarda vendedor.");
         textEdit_Valor_Liquido.CALTARIX_Criar_SuperToolTip("Faturamento líquido",
            null,
            "Valor faturado menos as devoluções do período." + Environment.NewLine +
            "A devolução é lançada na data em que foi emitida, que pode ser posterior à da venda original.");
         textEdit_Variacao.CALTARIX_Criar_SuperToolTip("Variação sobre o período anterior",
            null,
            "Compara com a janela imediatamente anterior, de mesmo número de dias." + Environment.NewLine +
            "Fica em branco quando não houve faturamento no período anterior.");
         textEdit_Variacao_Ano.CALTARIX_Criar_SuperToolTip("Variação anual",
            null,
            "Compara com o mesmo período do ano anterior, que é a leitura que respeita a sazonalidade." + Environment.NewLine +
            "Fica em branco quando não houve faturamento naquele período.");
         textEdit_Dias_Ultima_Nota.CALTARIX_Criar_SuperToolTip("Dias desde a última nota",
            null,
            "Contado até hoje, não até o fim do período selecionado.");
      }

      /// <summary>
      /// Replaces everything shown; call it again with a new record to refresh, or with null to
      /// blank the panel.
      /// </summary>
      public void Carregar(DadoFaturamento dado)
      {
         // Clearing first keeps values from a previous record from staying on screen when the new
         // one is null.
         Limpar();

         if (dado == null)
            return;

         // Currency ("C2") and number ("N0", "N2") formats follow the current thread culture, so
         // symbols and separators vary by machine.
         textEdit_Qtde_Notas.Text = Formatar_Notas(dado.Col_Qtde_Notas);
         textEdit_Valor_Total.Text = dado.Col_Valor_Total.ToString("C2");
         textEdit_Valor_Produtos.Text = dado.Col_Valor_Produtos.ToString("C2");
         textEdit_Ticket_Medio.Text = dado.Col_Ticket_Medio.ToString("C2");
         textEdit_Qtde_Clientes.Text = string.Format("{0:N0} {1}", dado.Col_Qtde_Clientes_Faturados, dado.Col_Qtde_Clientes_Faturados == 1 ? "cliente" : "clientes");
         // A count of zero or below shows only the fixed message, hiding the returned value; a
         // count of 1 renders as "1 nota" before the currency amount.
         textEdit_Devolucoes.Text = dado.Col_Qtde_Devolucoes > 0 ?
            string.Format("{0}  ·  {1:C2}", Formatar_Notas(dado.Col_Qtde_Devolucoes), dado.Col_Valor_Devolucoes) :
            "Nenhuma devolução";
         textEdit_Valor_Liquido.Text = dado.Col_Valor_Liquido.ToString("C2");
         // The percentage is printed as received, not multiplied by 100: 3.5 appears as "3.50 %"
         // in an English culture.
         textEdit_Perc_Devolucao.Text = string.Format("{0:N2} %", dado.Col_Perc_Devolucao);
         textEdit_Valor_Anterior.Text = dado.Col_Valor_Total_Anterior.ToString("C2");
         // A null variation shows "N/A" rather than 0, so "no base to compare" stays distinct from
         // "no change".
         textEdit_Variacao.Text = dado.Col_Variacao_Perc.HasValue ?
            string.Format("{0:N2} %", dado.Col_Variacao_Perc.Value) : "N/A";
         textEdit_Valor_Ano_Anterior.Text = dado.Col_Valor_Total_Ano_Anterior.ToString("C2");
         textEdit_Variacao_Ano.Text = dado.Col_Variacao_Ano_Perc.HasValue ?
            string.Format("{0:N2} %", dado.Col_Variacao_Ano_Perc.Value) : "N/A";
         textEdit_Primeira_Nota.Text = Formatar_Marco(dado.Col_Data_Primeira_Nota, dado.Col_Numero_Primeira_Nota, dado.Col_Valor_Primeira_Nota);
         textEdit_Ultima_Nota.Text = Formatar_Marco(dado.Col_Data_Ultima_Nota, dado.Col_Numero_Ultima_Nota, dado.Col_Valor_Ultima_Nota);
         // Only exactly 1 takes the singular noun; 0 shows as "0 dias".
         textEdit_Dias_Ultima_Nota.Text = dado.Col_Dias_Desde_Ultima_Nota.HasValue ?
            string.Format("{0:N0} {1}", dado.Col_Dias_Desde_Ultima_Nota.Value, dado.Col_Dias_Desde_Ultima_Nota.Value == 1 ? "dia" : "dias") :
            "N/A";
      }

      private string Formatar_Notas(int iQtde)
      {
         // Example: 1 gives "1 nota", 0 gives "0 notas", 1200 gives "1,200 notas" under an English
         // culture.
         return string.Format("{0:N0} {1}", iQtde, iQtde == 1 ? "nota" : "notas");
      }

      private string Formatar_Marco(DateTime? dtData, string sNumero, decimal? dValor)
      {
         // Without a date the number and value are ignored entirely, even when present.
         if (!dtData.HasValue)
            return "N/A";

         // A null value leaves an empty last segment after the separator, while a missing date
         // gives "N/A" instead.
         return string.Format("{0:dd/MM/yyyy}  ·  {1}  ·  {2}",
            dtData.Value,
            sNumero,
            dValor.HasValue ? dValor.Value.ToString("C2") : string.Empty);
      }

      /// <summary>
      /// Empties all fifteen boxes; it has no other effect, and Carregar depends on it to reset
      /// state.
      /// </summary>
      private void Limpar()
      {
         textEdit_Qtde_Notas.Text = string.Empty;
         textEdit_Valor_Total.Text = string.Empty;
         textEdit_Valor_Produtos.Text = string.Empty;
         textEdit_Ticket_Medio.Text = string.Empty;
         textEdit_Qtde_Clientes.Text = string.Empty;
         textEdit_Devolucoes.Text = string.Empty;
         textEdit_Valor_Liquido.Text = string.Empty;
         textEdit_Perc_Devolucao.Text = string.Empty;
         textEdit_Valor_Anterior.Text = string.Empty;
         textEdit_Variacao.Text = string.Empty;
         textEdit_Valor_Ano_Anterior.Text = string.Empty;
         textEdit_Variacao_Ano.Text = string.Empty;
         textEdit_Primeira_Nota.Text = string.Empty;
         textEdit_Ultima_Nota.Text = string.Empty;
         textEdit_Dias_Ultima_Nota.Text = string.Empty;
      }
   }
}

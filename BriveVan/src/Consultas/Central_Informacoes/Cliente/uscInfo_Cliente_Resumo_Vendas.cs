/*
 * Shows a customer's sales figures as preformatted text in read-only editors, with no calculation
 * of its own. Carregar is the only public method. It writes the timestamp, then hands the period
 * figures to Carregar_Periodo, then fills or blanks the history fields. Carregar_Periodo always
 * calls Limpar_Periodo before it writes anything, so each load replaces the period block as a
 * whole. The count and status lines are built by Formatar_Pedidos, Formatar_Situacao and
 * Formatar_Marco, and Formatar_Situacao reuses Formatar_Pedidos so counts read the same
 * everywhere.
 */
using static BriveVan.Negocios.Comum.Cliente.Resumo_Movimentos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    /// <summary>
    /// Read-only summary of a customer's sales orders: the left group shows the whole history from
    /// DadoVenda, the right group the chosen period from DadoVendasPeriodo. Every field is display
    /// text only; nothing here recalculates the figures.
    /// </summary>
    public class uscInfo_Cliente_Resumo_Vendas : XtraUserControl
    {
        #region Construtores

        public uscInfo_Cliente_Resumo_Vendas()
        {
            // Creates every editor as read-only, places it in the layout and applies the resource
            // captions and fonts.
            InitializeComponent();

            // Must come after InitializeComponent, because the tooltip calls pass the textEdit
            // fields and those stay null until the designer code creates them.
            Inicializar_Componentes();
        }

        #endregion

        #region Inicializacao

        /// <summary>
        /// Tooltips hold the business rules behind each figure. They are not checked against the
        /// data, so keep them in step with whatever fills DadoVenda and DadoVendasPeriodo when
        /// those rules change.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Each call passes an editor, a title, null and a body. Bodies with two rules join
            // them with Environment.NewLine, so they show as two lines.
            Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Col_Qtde_Pedidos,
                 "Pedidos de venda do cliente",
                 null,
                 "Todo o histórico do cliente, em qualquer filial e de qualquer vendedor." + Environment.NewLine +
                 "Pedido cancelado por inteiro não entra aqui: a última compra e o período sem comprar falam de compra efetiva.");

            // The tooltip warns that this base leaves out charges that the period total includes,
            // so Saldo a faturar and Valor total are not expected to reconcile.
            Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Saldo_A_Faturar,
                 "Saldo a faturar",
                 null,
                 "Quantidade ainda em aberto dos pedidos do período multiplicada pelo preço unitário do item." + Environment.NewLine +
                 "Pedido totalmente cancelado não entra. O cálculo é feito no item, então esta base não inclui IPI, frete e despesas, ao contrário do valor total dos pedidos.");

            Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Desconto,
                 "Desconto médio",
                 null,
                 "Comparação entre o preço de origem e o preço praticado no item, ponderada por valor." + Environment.NewLine +
                 "Considera apenas os itens em que houve desconto de fato; item vendido acima do preço de origem não entra na média.");

            // The N/A promised here comes from Carregar_Periodo, which prints N/A when
            // Col_Variacao_Perc is null. The tooltip and that check have to change together.
            Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Variacao,
                 "Variação sobre o período anterior",
                 null,
                 "Compara o valor do período com o da janela imediatamente anterior, de mesmo número de dias." + Environment.NewLine +
                 "Mostra N/A quando não houve pedido no período anterior.");

            // This count includes cancelled orders, while the history count's tooltip excludes
            // fully cancelled ones, so the two counts can differ over the same dates.
            Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Qtde_Pedidos,
                 "Pedidos do período",
                 null,
                 "Pedidos de venda do cliente com data no período e, quando escolhida, da filial do pedido." + Environment.NewLine +
                 "Pedidos cancelados entram na quantidade e no valor e aparecem separados em Cancelados.");

            // Faturados, Parciais, Pendentes and Cancelados are each shown from their own count
            // and value, and nothing here compares their sum with the period total.
            Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Faturados,
                 "Pedidos faturados",
                 null,
                 "Situação apurada pelas quantidades do item: pedido sem saldo em aberto." + Environment.NewLine +
                 "Saldo = quantidade pedida menos faturada menos cancelada.");

            Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Parciais,
                 "Pedidos parciais",
                 null,
                 "Pedido que já teve faturamento mas ainda tem saldo em aberto.");

            Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Pendentes,
                 "Pedidos pendentes",
                 null,
                 "Pedido com saldo em aberto e nenhum faturamento.");

            Componentes.Extensoes.ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(textEdit_Cancelados,
                 "Pedidos cancelados",
                 null,
                 "Pedido cuja quantidade cancelada cobre a quantidade pedida.");
        }

        #endregion

        #region Metodos

        /// <summary>
        /// The period is filled before dado_pv is checked, so a missing history still shows the
        /// period. DateTime.MinValue for data_hora means there is no timestamp and is shown as N/A.
        /// </summary>
        public void Carregar(DateTime data_hora, DadoVendasPeriodo periodo, DadoVenda dado_pv)
        {
            // In a custom format, "/" and ":" are replaced by the current culture's date and time
            // separators, so the output is not fixed to those characters.
            textEdit_Data_Hora.Text = data_hora != DateTime.MinValue ? data_hora.ToString("dd/MM/yyyy HH:mm:ss") : "N/A";

            Carregar_Periodo(periodo);

            // Without a history the history fields are blanked before returning, so no earlier
            // customer's figures remain.
            if (dado_pv == null)
            {
                textEdit_Col_Qtde_Pedidos.Text = string.Empty;
                textEdit_Col_Dias_Maior_Intervalo_Sem_Compra.Text = string.Empty;
                textEdit_Col_Maior_Intervalo_Sem_Compra.Text = string.Empty;
                textEdit_Col_Media_Dias_Entre_Compras.Text = string.Empty;
                textEdit_Col_Data_Primeira_Compra.Text = string.Empty;
                textEdit_Col_Dias_Primeira_Compra.Text = string.Empty;
                textEdit_Col_Valor_Primeira_Compra.Text = string.Empty;
                textEdit_Col_Data_Ultima_Compra.Text = string.Empty;
                textEdit_Col_Dias_Ultima_Compra.Text = string.Empty;
                textEdit_Col_Valor_Ultima_Compra.Text = string.Empty;
                textEdit_Col_Valor_Total_Comprado.Text = string.Empty;
                textEdit_Col_Ticket_Medio_PV.Text = string.Empty;
                // The history fields get empty text here rather than N/A. A blank field means no
                // history object was given, while N/A means a history whose optional value is
                // null.
                return;
            }

            // The plain {0} format is used instead of Formatar_Pedidos, so this count never takes
            // the singular or thousands separators that the period count gets.
            textEdit_Col_Qtde_Pedidos.Text = string.Format("{0} pedidos", dado_pv.Col_Qtde_Pedidos);
            // Only null gives N/A. A zero count is a real value and prints "0 dias".
            textEdit_Col_Dias_Maior_Intervalo_Sem_Compra.Text = dado_pv.Col_Dias_Maior_Intervalo_Sem_Compra != null ? string.Format("{0} dias", dado_pv.Col_Dias_Maior_Intervalo_Sem_Compra) : "N/A";
            // Only the start date decides between the range and N/A, and the end date is converted
            // with it, so both are expected to be present together.
            textEdit_Col_Maior_Intervalo_Sem_Compra.Text = dado_pv.Col_Dias_Maior_Intervalo_Sem_Compra_Inicio != null ? string.Format("De {0:dd/MM/yyyy} até {1:dd/MM/yyyy}", Convert.ToDateTime(dado_pv.Col_Dias_Maior_Intervalo_Sem_Compra_Inicio), Convert.ToDateTime(dado_pv.Col_Dias_Maior_Intervalo_Sem_Compra_Fim)) : "N/A";
            // The average is rounded up to whole days, so 12.1 is shown as "13 dias" and an exact
            // 12.0 stays "12 dias".
            textEdit_Col_Media_Dias_Entre_Compras.Text = dado_pv.Col_Media_Dias_Entre_Compras != null ? string.Format("{0} dias", Math.Ceiling(dado_pv.Col_Media_Dias_Entre_Compras.Value)) : "N/A";
            // Convert.ToDateTime runs only after the null check, and the dd/MM/yyyy format drops
            // any time part of the stored value.
            textEdit_Col_Data_Primeira_Compra.Text = dado_pv.Col_Data_Primeira_Compra != null ? Convert.ToDateTime(dado_pv.Col_Data_Primeira_Compra).ToString("dd/MM/yyyy") : "N/A";
            textEdit_Col_Dias_Primeira_Compra.Text = dado_pv.Col_Dias_Primeira_Compra != null ? string.Format("{0} dias", dado_pv.Col_Dias_Primeira_Compra) : "N/A";
            // .Value is read only after the null check, so the currency conversion never sees an
            // empty nullable.
            textEdit_Col_Valor_Primeira_Compra.Text = dado_pv.Col_Valor_Primeira_Compra != null ? dado_pv.Col_Valor_Primeira_Compra.Value.ToString("C2") : "N/A";
            textEdit_Col_Data_Ultima_Compra.Text = dado_pv.Col_Data_Ultima_Compra != null ? Convert.ToDateTime(dado_pv.Col_Data_Ultima_Compra).ToString("dd/MM/yyyy") : "N/A";
            textEdit_Col_Dias_Ultima_Compra.Text = dado_pv.Col_Dias_Ultima_Compra != null ? string.Format("{0} dias", dado_pv.Col_Dias_Ultima_Compra) : "N/A";
            textEdit_Col_Valor_Ultima_Compra.Text = dado_pv.Col_Valor_Ultima_Compra != null ? dado_pv.Col_Valor_Ultima_Compra.Value.ToString("C2") : "N/A";
            // The total bought and the ticket are not nullable, so they are always shown as
            // currency, with zero for a customer without purchases. "C2" follows the current
            // culture's currency symbol and separators.
            textEdit_Col_Valor_Total_Comprado.Text = dado_pv.Col_Valor_Total_Comprado.ToString("C2");
            textEdit_Col_Ticket_Medio_PV.Text = dado_pv.Col_Ticket_Medio.ToString("C2");
        }

        /// <summary>
        /// Clearing first means a null period leaves empty fields instead of the previous
        /// customer's figures.
        /// </summary>
        private void Carregar_Periodo(DadoVendasPeriodo dado)
        {
            // Every field set below must also be cleared in Limpar_Periodo. Otherwise a later null
            // period would show stale values for that field.
            Limpar_Periodo();

            if (dado == null)
                return;

            // The count goes through Formatar_Pedidos, so 1 reads "1 pedido" and 1234 reads "1.234
            // pedidos" in a pt-BR culture.
            textEdit_Qtde_Pedidos.Text = Formatar_Pedidos(dado.Col_Qtde_Pedidos);
            textEdit_Valor_Total.Text = dado.Col_Valor_Total.ToString("C2");
            textEdit_Ticket_Medio.Text = dado.Col_Ticket_Medio.ToString("C2");
            // This is shown exactly as received. The rule behind it lives only in the tooltip text
            // set in Inicializar_Componentes.
            textEdit_Saldo_A_Faturar.Text = dado.Col_Saldo_A_Faturar.ToString("C2");

            textEdit_Valor_Anterior.Text = dado.Col_Valor_Total_Anterior.ToString("C2");
            // The same formatter as the current count is used, so the current and previous counts
            // are worded alike.
            textEdit_Qtde_Anterior.Text = Formatar_Pedidos(dado.Col_Qtde_Pedidos_Anterior);
            // A null change means there was nothing to compare against and is shown as N/A. Zero
            // is a real value and is shown as "0,00 %" in a pt-BR culture.
            textEdit_Variacao.Text = dado.Col_Variacao_Perc != null ? string.Format("{0:N2} %", dado.Col_Variacao_Perc.Value) : "N/A";
            // The average discount is printed only when at least one order had a discount. With a
            // count of zero the percentage is ignored, even if it is non-zero. For example, 7.5
            // over 3 orders is shown as "7,50 % em 3 pedidos".
            textEdit_Desconto.Text = dado.Col_Qtde_Pedidos_Com_Desconto > 0
                ? string.Format("{0:N2} % em {1}", dado.Col_Desconto_Medio_Perc, Formatar_Pedidos(dado.Col_Qtde_Pedidos_Com_Desconto))
                : "Nenhum pedido com desconto";

            // The four status lines use the same format, and a status with no orders shows only
            // "Nenhum" without a value.
            textEdit_Faturados.Text = Formatar_Situacao(dado.Col_Qtde_Faturados, dado.Col_Valor_Faturados);
            textEdit_Parciais.Text = Formatar_Situacao(dado.Col_Qtde_Parciais, dado.Col_Valor_Parciais);
            textEdit_Pendentes.Text = Formatar_Situacao(dado.Col_Qtde_Pendentes, dado.Col_Valor_Pendentes);
            textEdit_Cancelados.Text = Formatar_Situacao(dado.Col_Qtde_Cancelados, dado.Col_Valor_Cancelados);

            // The first and last orders of the period each combine date, number and value into one
            // line.
            textEdit_Primeiro_Pedido.Text = Formatar_Marco(dado.Col_Data_Primeiro_Pedido, dado.Col_Numero_Primeiro_Pedido, dado.Col_Valor_Primeiro_Pedido);
            textEdit_Ultimo_Pedido.Text = Formatar_Marco(dado.Col_Data_Ultimo_Pedido, dado.Col_Numero_Ultimo_Pedido, dado.Col_Valor_Ultimo_Pedido);
        }

        /// <summary>
        /// Only exactly 1 takes the singular, so 0 is shown as "0 pedidos". N0 adds thousands
        /// separators, giving "1.234 pedidos" in a pt-BR culture.
        /// </summary>
        private string Formatar_Pedidos(int iQtde)
        {
            // Negative counts are not filtered out: -1 takes the plural and prints "-1 pedidos".
            return string.Format("{0:N0} {1}", iQtde, iQtde == 1 ? "pedido" : "pedidos");
        }

        /// <summary>
        /// A zero count hides the value, so a leftover amount on a status without orders is never
        /// displayed. For example, 2 orders worth 150 are shown as "2 pedidos  ·  R$ 150,00".
        /// </summary>
        private string Formatar_Situacao(int iQtde, decimal dValor)
        {
            if (iQtde == 0)
                return "Nenhum";

            // Formatar_Marco uses the same spaced middle-dot separator, so status lines and
            // first/last order lines look alike.
            return string.Format("{0}  ·  {1:C2}", Formatar_Pedidos(iQtde), dValor);
        }

        /// <summary>
        /// Without a date the whole line is N/A, whatever the number and value hold. A null value
        /// still keeps its separator, which gives "05/03/2024  ·  123  · " followed by nothing.
        /// </summary>
        private string Formatar_Marco(DateTime? dtData, string sNumero, decimal? dValor)
        {
            if (dtData == null)
                return "N/A";

            // sNumero is inserted as given. string.Format writes a null argument as empty, so a
            // missing number leaves an empty middle slot between the separators.
            return string.Format("{0:dd/MM/yyyy}  ·  {1}  ·  {2}", dtData.Value, sNumero, dValor != null ? dValor.Value.ToString("C2") : string.Empty);
        }

        /// <summary>
        /// This resets only the period fields. The history fields and the timestamp are overwritten
        /// by Carregar instead.
        /// </summary>
        private void Limpar_Periodo()
        {
            // There are fourteen editors here, grouped in the same four blocks and the same order
            // as the assignments in Carregar_Periodo, which makes a missing pair easy to spot.
            textEdit_Qtde_Pedidos.Text = string.Empty;
            textEdit_Valor_Total.Text = string.Empty;
            textEdit_Ticket_Medio.Text = string.Empty;
            textEdit_Saldo_A_Faturar.Text = string.Empty;

            textEdit_Valor_Anterior.Text = string.Empty;
            textEdit_Qtde_Anterior.Text = string.Empty;
            textEdit_Variacao.Text = string.Empty;
            textEdit_Desconto.Text = string.Empty;

            textEdit_Faturados.Text = string.Empty;
            textEdit_Parciais.Text = string.Empty;
            textEdit_Pendentes.Text = string.Empty;
            textEdit_Cancelados.Text = string.Empty;

            textEdit_Primeiro_Pedido.Text = string.Empty;
            textEdit_Ultimo_Pedido.Text = string.Empty;
        }

        #endregion

        #region Designer

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null, and the null check
        /// in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the designer's components container is disposed here. The layout control and its
        /// editors are released through the base control's child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Root holds a timestamp row on top, the history group (layoutControlGroup3) on the left
        /// and layoutControlGroup_Periodo on the right. Every editor is ReadOnly and uses
        /// layoutControl1 as its StyleController. Captions, fonts and sizes come from the resource
        /// file through ApplyResources, so label texts are not in this code. The BeginInit/EndInit
        /// and SuspendLayout/ResumeLayout pairs wrap the setup so the settings are applied in one
        /// pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente_Resumo_Vendas));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Col_Qtde_Pedidos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Data_Hora = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Pedidos = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Total = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ticket_Medio = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Saldo_A_Faturar = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Anterior = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Qtde_Anterior = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Variacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Faturados = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Parciais = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Pendentes = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cancelados = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Primeiro_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ultimo_Pedido = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Ticket_Medio_PV = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Valor_Total_Comprado = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Valor_Primeira_Compra = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Dias_Primeira_Compra = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Data_Primeira_Compra = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Media_Dias_Entre_Compras = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Maior_Intervalo_Sem_Compra = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Data_Ultima_Compra = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Dias_Ultima_Compra = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Col_Valor_Ultima_Compra = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Periodo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Qtde_Pedidos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ticket_Medio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saldo_A_Faturar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Anterior = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Qtde_Anterior = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Variacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Faturados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Parciais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pendentes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cancelados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Primeiro_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ultimo_Pedido = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Periodo = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Qtde_Pedidos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Hora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Pedidos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_A_Faturar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Anterior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Anterior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parciais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendentes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeiro_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo_Pedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Ticket_Medio_PV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Valor_Total_Comprado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Valor_Primeira_Compra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Dias_Primeira_Compra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Data_Primeira_Compra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Media_Dias_Entre_Compras.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Maior_Intervalo_Sem_Compra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Data_Ultima_Compra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Dias_Ultima_Compra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Valor_Ultima_Compra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Pedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_A_Faturar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Anterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Anterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parciais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendentes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Primeiro_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultimo_Pedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Periodo)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Col_Qtde_Pedidos);
            this.layoutControl1.Controls.Add(this.textEdit_Data_Hora);
            this.layoutControl1.Controls.Add(this.textEdit_Qtde_Pedidos);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_Total);
            this.layoutControl1.Controls.Add(this.textEdit_Ticket_Medio);
            this.layoutControl1.Controls.Add(this.textEdit_Saldo_A_Faturar);
            this.layoutControl1.Controls.Add(this.textEdit_Valor_Anterior);
            this.layoutControl1.Controls.Add(this.textEdit_Qtde_Anterior);
            this.layoutControl1.Controls.Add(this.textEdit_Variacao);
            this.layoutControl1.Controls.Add(this.textEdit_Desconto);
            this.layoutControl1.Controls.Add(this.textEdit_Faturados);
            this.layoutControl1.Controls.Add(this.textEdit_Parciais);
            this.layoutControl1.Controls.Add(this.textEdit_Pendentes);
            this.layoutControl1.Controls.Add(this.textEdit_Cancelados);
            this.layoutControl1.Controls.Add(this.textEdit_Primeiro_Pedido);
            this.layoutControl1.Controls.Add(this.textEdit_Ultimo_Pedido);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Ticket_Medio_PV);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Valor_Total_Comprado);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Valor_Primeira_Compra);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Dias_Primeira_Compra);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Data_Primeira_Compra);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Media_Dias_Entre_Compras);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Maior_Intervalo_Sem_Compra);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Data_Ultima_Compra);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Dias_Ultima_Compra);
            this.layoutControl1.Controls.Add(this.textEdit_Col_Valor_Ultima_Compra);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            // 
            // textEdit_Col_Qtde_Pedidos
            // 
            resources.ApplyResources(this.textEdit_Col_Qtde_Pedidos, "textEdit_Col_Qtde_Pedidos");
            this.textEdit_Col_Qtde_Pedidos.Name = "textEdit_Col_Qtde_Pedidos";
            this.textEdit_Col_Qtde_Pedidos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Qtde_Pedidos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Col_Qtde_Pedidos.Properties.ReadOnly = true;
            this.textEdit_Col_Qtde_Pedidos.StyleController = this.layoutControl1;
            // 
            // textEdit_Data_Hora
            // 
            resources.ApplyResources(this.textEdit_Data_Hora, "textEdit_Data_Hora");
            this.textEdit_Data_Hora.Name = "textEdit_Data_Hora";
            this.textEdit_Data_Hora.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Data_Hora.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Data_Hora.Properties.ReadOnly = true;
            this.textEdit_Data_Hora.StyleController = this.layoutControl1;
            // 
            // textEdit_Qtde_Pedidos
            // 
            resources.ApplyResources(this.textEdit_Qtde_Pedidos, "textEdit_Qtde_Pedidos");
            this.textEdit_Qtde_Pedidos.Name = "textEdit_Qtde_Pedidos";
            this.textEdit_Qtde_Pedidos.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Qtde_Pedidos.Properties.Appearance.Font")));
            this.textEdit_Qtde_Pedidos.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Qtde_Pedidos.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Pedidos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Pedidos.Properties.ReadOnly = true;
            this.textEdit_Qtde_Pedidos.StyleController = this.layoutControl1;
            // 
            // textEdit_Valor_Total
            // 
            resources.ApplyResources(this.textEdit_Valor_Total, "textEdit_Valor_Total");
            this.textEdit_Valor_Total.Name = "textEdit_Valor_Total";
            this.textEdit_Valor_Total.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Valor_Total.Properties.Appearance.Font")));
            this.textEdit_Valor_Total.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Valor_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Total.Properties.ReadOnly = true;
            this.textEdit_Valor_Total.StyleController = this.layoutControl1;
            // 
            // textEdit_Ticket_Medio
            // 
            resources.ApplyResources(this.textEdit_Ticket_Medio, "textEdit_Ticket_Medio");
            this.textEdit_Ticket_Medio.Name = "textEdit_Ticket_Medio";
            this.textEdit_Ticket_Medio.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ticket_Medio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Ticket_Medio.Properties.ReadOnly = true;
            this.textEdit_Ticket_Medio.StyleController = this.layoutControl1;
            // 
            // textEdit_Saldo_A_Faturar
            // 
            resources.ApplyResources(this.textEdit_Saldo_A_Faturar, "textEdit_Saldo_A_Faturar");
            this.textEdit_Saldo_A_Faturar.Name = "textEdit_Saldo_A_Faturar";
            this.textEdit_Saldo_A_Faturar.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Saldo_A_Faturar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Saldo_A_Faturar.Properties.ReadOnly = true;
            this.textEdit_Saldo_A_Faturar.StyleController = this.layoutControl1;
            // 
            // textEdit_Valor_Anterior
            // 
            resources.ApplyResources(this.textEdit_Valor_Anterior, "textEdit_Valor_Anterior");
            this.textEdit_Valor_Anterior.Name = "textEdit_Valor_Anterior";
            this.textEdit_Valor_Anterior.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Anterior.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Anterior.Properties.ReadOnly = true;
            this.textEdit_Valor_Anterior.StyleController = this.layoutControl1;
            // 
            // textEdit_Qtde_Anterior
            // 
            resources.ApplyResources(this.textEdit_Qtde_Anterior, "textEdit_Qtde_Anterior");
            this.textEdit_Qtde_Anterior.Name = "textEdit_Qtde_Anterior";
            this.textEdit_Qtde_Anterior.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Qtde_Anterior.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Qtde_Anterior.Properties.ReadOnly = true;
            this.textEdit_Qtde_Anterior.StyleController = this.layoutControl1;
            // 
            // textEdit_Variacao
            // 
            resources.ApplyResources(this.textEdit_Variacao, "textEdit_Variacao");
            this.textEdit_Variacao.Name = "textEdit_Variacao";
            this.textEdit_Variacao.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Variacao.Properties.Appearance.Font")));
            this.textEdit_Variacao.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Variacao.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Variacao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Variacao.Properties.ReadOnly = true;
            this.textEdit_Variacao.StyleController = this.layoutControl1;
            // 
            // textEdit_Desconto
            // 
            resources.ApplyResources(this.textEdit_Desconto, "textEdit_Desconto");
            this.textEdit_Desconto.Name = "textEdit_Desconto";
            this.textEdit_Desconto.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Desconto.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Desconto.Properties.ReadOnly = true;
            this.textEdit_Desconto.StyleController = this.layoutControl1;
            // 
            // textEdit_Faturados
            // 
            resources.ApplyResources(this.textEdit_Faturados, "textEdit_Faturados");
            this.textEdit_Faturados.Name = "textEdit_Faturados";
            this.textEdit_Faturados.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Faturados.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Faturados.Properties.ReadOnly = true;
            this.textEdit_Faturados.StyleController = this.layoutControl1;
            // 
            // textEdit_Parciais
            // 
            resources.ApplyResources(this.textEdit_Parciais, "textEdit_Parciais");
            this.textEdit_Parciais.Name = "textEdit_Parciais";
            this.textEdit_Parciais.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Parciais.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Parciais.Properties.ReadOnly = true;
            this.textEdit_Parciais.StyleController = this.layoutControl1;
            // 
            // textEdit_Pendentes
            // 
            resources.ApplyResources(this.textEdit_Pendentes, "textEdit_Pendentes");
            this.textEdit_Pendentes.Name = "textEdit_Pendentes";
            this.textEdit_Pendentes.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Pendentes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Pendentes.Properties.ReadOnly = true;
            this.textEdit_Pendentes.StyleController = this.layoutControl1;
            // 
            // textEdit_Cancelados
            // 
            resources.ApplyResources(this.textEdit_Cancelados, "textEdit_Cancelados");
            this.textEdit_Cancelados.Name = "textEdit_Cancelados";
            this.textEdit_Cancelados.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Cancelados.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Cancelados.Properties.ReadOnly = true;
            this.textEdit_Cancelados.StyleController = this.layoutControl1;
            // 
            // textEdit_Primeiro_Pedido
            // 
            resources.ApplyResources(this.textEdit_Primeiro_Pedido, "textEdit_Primeiro_Pedido");
            this.textEdit_Primeiro_Pedido.Name = "textEdit_Primeiro_Pedido";
            this.textEdit_Primeiro_Pedido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Primeiro_Pedido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Primeiro_Pedido.Properties.ReadOnly = true;
            this.textEdit_Primeiro_Pedido.StyleController = this.layoutControl1;
            // 
            // textEdit_Ultimo_Pedido
            // 
            resources.ApplyResources(this.textEdit_Ultimo_Pedido, "textEdit_Ultimo_Pedido");
            this.textEdit_Ultimo_Pedido.Name = "textEdit_Ultimo_Pedido";
            this.textEdit_Ultimo_Pedido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Ultimo_Pedido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.textEdit_Ultimo_Pedido.Properties.ReadOnly = true;
            this.textEdit_Ultimo_Pedido.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Ticket_Medio_PV
            // 
            resources.ApplyResources(this.textEdit_Col_Ticket_Medio_PV, "textEdit_Col_Ticket_Medio_PV");
            this.textEdit_Col_Ticket_Medio_PV.Name = "textEdit_Col_Ticket_Medio_PV";
            this.textEdit_Col_Ticket_Medio_PV.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Ticket_Medio_PV.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Col_Ticket_Medio_PV.Properties.ReadOnly = true;
            this.textEdit_Col_Ticket_Medio_PV.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Valor_Total_Comprado
            // 
            resources.ApplyResources(this.textEdit_Col_Valor_Total_Comprado, "textEdit_Col_Valor_Total_Comprado");
            this.textEdit_Col_Valor_Total_Comprado.Name = "textEdit_Col_Valor_Total_Comprado";
            this.textEdit_Col_Valor_Total_Comprado.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Valor_Total_Comprado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Col_Valor_Total_Comprado.Properties.ReadOnly = true;
            this.textEdit_Col_Valor_Total_Comprado.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Valor_Primeira_Compra
            // 
            resources.ApplyResources(this.textEdit_Col_Valor_Primeira_Compra, "textEdit_Col_Valor_Primeira_Compra");
            this.textEdit_Col_Valor_Primeira_Compra.Name = "textEdit_Col_Valor_Primeira_Compra";
            this.textEdit_Col_Valor_Primeira_Compra.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Valor_Primeira_Compra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Col_Valor_Primeira_Compra.Properties.ReadOnly = true;
            this.textEdit_Col_Valor_Primeira_Compra.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Dias_Primeira_Compra
            // 
            resources.ApplyResources(this.textEdit_Col_Dias_Primeira_Compra, "textEdit_Col_Dias_Primeira_Compra");
            this.textEdit_Col_Dias_Primeira_Compra.Name = "textEdit_Col_Dias_Primeira_Compra";
            this.textEdit_Col_Dias_Primeira_Compra.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Dias_Primeira_Compra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Col_Dias_Primeira_Compra.Properties.ReadOnly = true;
            this.textEdit_Col_Dias_Primeira_Compra.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Data_Primeira_Compra
            // 
            resources.ApplyResources(this.textEdit_Col_Data_Primeira_Compra, "textEdit_Col_Data_Primeira_Compra");
            this.textEdit_Col_Data_Primeira_Compra.Name = "textEdit_Col_Data_Primeira_Compra";
            this.textEdit_Col_Data_Primeira_Compra.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Data_Primeira_Compra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Col_Data_Primeira_Compra.Properties.ReadOnly = true;
            this.textEdit_Col_Data_Primeira_Compra.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Media_Dias_Entre_Compras
            // 
            resources.ApplyResources(this.textEdit_Col_Media_Dias_Entre_Compras, "textEdit_Col_Media_Dias_Entre_Compras");
            this.textEdit_Col_Media_Dias_Entre_Compras.Name = "textEdit_Col_Media_Dias_Entre_Compras";
            this.textEdit_Col_Media_Dias_Entre_Compras.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Media_Dias_Entre_Compras.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Col_Media_Dias_Entre_Compras.Properties.ReadOnly = true;
            this.textEdit_Col_Media_Dias_Entre_Compras.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Maior_Intervalo_Sem_Compra
            // 
            resources.ApplyResources(this.textEdit_Col_Maior_Intervalo_Sem_Compra, "textEdit_Col_Maior_Intervalo_Sem_Compra");
            this.textEdit_Col_Maior_Intervalo_Sem_Compra.Name = "textEdit_Col_Maior_Intervalo_Sem_Compra";
            this.textEdit_Col_Maior_Intervalo_Sem_Compra.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Maior_Intervalo_Sem_Compra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Col_Maior_Intervalo_Sem_Compra.Properties.ReadOnly = true;
            this.textEdit_Col_Maior_Intervalo_Sem_Compra.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Dias_Maior_Intervalo_Sem_Compra
            // 
            resources.ApplyResources(this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra, "textEdit_Col_Dias_Maior_Intervalo_Sem_Compra");
            this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra.Name = "textEdit_Col_Dias_Maior_Intervalo_Sem_Compra";
            this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra.Properties.ReadOnly = true;
            this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Data_Ultima_Compra
            // 
            resources.ApplyResources(this.textEdit_Col_Data_Ultima_Compra, "textEdit_Col_Data_Ultima_Compra");
            this.textEdit_Col_Data_Ultima_Compra.Name = "textEdit_Col_Data_Ultima_Compra";
            this.textEdit_Col_Data_Ultima_Compra.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Data_Ultima_Compra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Col_Data_Ultima_Compra.Properties.ReadOnly = true;
            this.textEdit_Col_Data_Ultima_Compra.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Dias_Ultima_Compra
            // 
            resources.ApplyResources(this.textEdit_Col_Dias_Ultima_Compra, "textEdit_Col_Dias_Ultima_Compra");
            this.textEdit_Col_Dias_Ultima_Compra.Name = "textEdit_Col_Dias_Ultima_Compra";
            this.textEdit_Col_Dias_Ultima_Compra.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Dias_Ultima_Compra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Col_Dias_Ultima_Compra.Properties.ReadOnly = true;
            this.textEdit_Col_Dias_Ultima_Compra.StyleController = this.layoutControl1;
            // 
            // textEdit_Col_Valor_Ultima_Compra
            // 
            resources.ApplyResources(this.textEdit_Col_Valor_Ultima_Compra, "textEdit_Col_Valor_Ultima_Compra");
            this.textEdit_Col_Valor_Ultima_Compra.Name = "textEdit_Col_Valor_Ultima_Compra";
            this.textEdit_Col_Valor_Ultima_Compra.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Col_Valor_Ultima_Compra.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Col_Valor_Ultima_Compra.Properties.ReadOnly = true;
            this.textEdit_Col_Valor_Ultima_Compra.StyleController = this.layoutControl1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.emptySpaceItem1,
            this.emptySpaceItem4,
            this.layoutControlGroup3,
            this.layoutControlGroup_Periodo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1011, 460);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.textEdit_Data_Hora;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(276, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(276, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(276, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(117, 13);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 406);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1011, 54);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(276, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(735, 24);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup3.AppearanceGroup.Font")));
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem11,
            this.layoutControlItem10,
            this.layoutControlGroup4,
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlItem13});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup3.Size = new System.Drawing.Size(326, 382);
            resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Col_Media_Dias_Entre_Compras;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(312, 24);
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.TextSize = new System.Drawing.Size(107, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Col_Ticket_Medio_PV;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(312, 24);
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.TextSize = new System.Drawing.Size(107, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_Col_Valor_Total_Comprado;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(312, 24);
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.TextSize = new System.Drawing.Size(107, 13);
            // 
            // layoutControlGroup4
            // 
            resources.ApplyResources(this.layoutControlGroup4, "layoutControlGroup4");
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 96);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.OptionsItemText.TextToControlDistance = 3;
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup4.Size = new System.Drawing.Size(312, 83);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_Col_Data_Ultima_Compra;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(175, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(175, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(175, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEdit_Col_Dias_Ultima_Compra;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(298, 24);
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEdit_Col_Valor_Ultima_Compra;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(175, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(123, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(123, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 179);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(312, 85);
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(176, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Col_Maior_Intervalo_Sem_Compra;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(296, 24);
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(176, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(120, 24);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 264);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup2.Size = new System.Drawing.Size(312, 83);
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEdit_Col_Data_Primeira_Compra;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(176, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(176, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Col_Dias_Primeira_Compra;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(298, 24);
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(80, 20);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Col_Valor_Primeira_Compra;
            this.layoutControlItem3.Location = new System.Drawing.Point(176, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(122, 24);
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.textEdit_Col_Qtde_Pedidos;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(312, 24);
            resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
            this.layoutControlItem13.TextSize = new System.Drawing.Size(107, 13);
            // 
            // layoutControlGroup_Periodo
            // 
            this.layoutControlGroup_Periodo.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlGroup_Periodo.AppearanceGroup.Font")));
            this.layoutControlGroup_Periodo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Periodo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Qtde_Pedidos,
            this.layoutControlItem_Valor_Total,
            this.layoutControlItem_Ticket_Medio,
            this.layoutControlItem_Saldo_A_Faturar,
            this.layoutControlItem_Valor_Anterior,
            this.layoutControlItem_Qtde_Anterior,
            this.layoutControlItem_Variacao,
            this.layoutControlItem_Desconto,
            this.layoutControlItem_Faturados,
            this.layoutControlItem_Parciais,
            this.layoutControlItem_Pendentes,
            this.layoutControlItem_Cancelados,
            this.layoutControlItem_Primeiro_Pedido,
            this.layoutControlItem_Ultimo_Pedido,
            this.emptySpaceItem_Periodo});
            this.layoutControlGroup_Periodo.Location = new System.Drawing.Point(326, 24);
            this.layoutControlGroup_Periodo.Name = "layoutControlGroup_Periodo";
            this.layoutControlGroup_Periodo.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layoutControlGroup_Periodo.Size = new System.Drawing.Size(685, 382);
            resources.ApplyResources(this.layoutControlGroup_Periodo, "layoutControlGroup_Periodo");
            // 
            // layoutControlItem_Qtde_Pedidos
            // 
            this.layoutControlItem_Qtde_Pedidos.Control = this.textEdit_Qtde_Pedidos;
            this.layoutControlItem_Qtde_Pedidos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Qtde_Pedidos.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Qtde_Pedidos.Name = "layoutControlItem_Qtde_Pedidos";
            this.layoutControlItem_Qtde_Pedidos.Size = new System.Drawing.Size(150, 46);
            this.layoutControlItem_Qtde_Pedidos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Qtde_Pedidos, "layoutControlItem_Qtde_Pedidos");
            this.layoutControlItem_Qtde_Pedidos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Pedidos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Pedidos.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem_Qtde_Pedidos.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Total
            // 
            this.layoutControlItem_Valor_Total.Control = this.textEdit_Valor_Total;
            this.layoutControlItem_Valor_Total.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem_Valor_Total.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Valor_Total.Name = "layoutControlItem_Valor_Total";
            this.layoutControlItem_Valor_Total.Size = new System.Drawing.Size(180, 46);
            this.layoutControlItem_Valor_Total.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Valor_Total, "layoutControlItem_Valor_Total");
            this.layoutControlItem_Valor_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Total.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Total.TextSize = new System.Drawing.Size(53, 13);
            this.layoutControlItem_Valor_Total.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ticket_Medio
            // 
            this.layoutControlItem_Ticket_Medio.Control = this.textEdit_Ticket_Medio;
            this.layoutControlItem_Ticket_Medio.Location = new System.Drawing.Point(330, 0);
            this.layoutControlItem_Ticket_Medio.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Ticket_Medio.Name = "layoutControlItem_Ticket_Medio";
            this.layoutControlItem_Ticket_Medio.Size = new System.Drawing.Size(170, 46);
            this.layoutControlItem_Ticket_Medio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Ticket_Medio, "layoutControlItem_Ticket_Medio");
            this.layoutControlItem_Ticket_Medio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ticket_Medio.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ticket_Medio.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem_Ticket_Medio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Saldo_A_Faturar
            // 
            this.layoutControlItem_Saldo_A_Faturar.Control = this.textEdit_Saldo_A_Faturar;
            this.layoutControlItem_Saldo_A_Faturar.Location = new System.Drawing.Point(500, 0);
            this.layoutControlItem_Saldo_A_Faturar.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Saldo_A_Faturar.Name = "layoutControlItem_Saldo_A_Faturar";
            this.layoutControlItem_Saldo_A_Faturar.Size = new System.Drawing.Size(171, 46);
            this.layoutControlItem_Saldo_A_Faturar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Saldo_A_Faturar, "layoutControlItem_Saldo_A_Faturar");
            this.layoutControlItem_Saldo_A_Faturar.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Saldo_A_Faturar.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Saldo_A_Faturar.TextSize = new System.Drawing.Size(76, 13);
            this.layoutControlItem_Saldo_A_Faturar.TextToControlDistance = 5;
            // 
            // layoutControlItem_Valor_Anterior
            // 
            this.layoutControlItem_Valor_Anterior.Control = this.textEdit_Valor_Anterior;
            this.layoutControlItem_Valor_Anterior.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem_Valor_Anterior.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Valor_Anterior.Name = "layoutControlItem_Valor_Anterior";
            this.layoutControlItem_Valor_Anterior.Size = new System.Drawing.Size(200, 46);
            this.layoutControlItem_Valor_Anterior.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Valor_Anterior, "layoutControlItem_Valor_Anterior");
            this.layoutControlItem_Valor_Anterior.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Valor_Anterior.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor_Anterior.TextSize = new System.Drawing.Size(123, 13);
            this.layoutControlItem_Valor_Anterior.TextToControlDistance = 5;
            // 
            // layoutControlItem_Qtde_Anterior
            // 
            this.layoutControlItem_Qtde_Anterior.Control = this.textEdit_Qtde_Anterior;
            this.layoutControlItem_Qtde_Anterior.Location = new System.Drawing.Point(200, 46);
            this.layoutControlItem_Qtde_Anterior.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Qtde_Anterior.Name = "layoutControlItem_Qtde_Anterior";
            this.layoutControlItem_Qtde_Anterior.Size = new System.Drawing.Size(180, 46);
            this.layoutControlItem_Qtde_Anterior.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Qtde_Anterior, "layoutControlItem_Qtde_Anterior");
            this.layoutControlItem_Qtde_Anterior.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Qtde_Anterior.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Qtde_Anterior.TextSize = new System.Drawing.Size(136, 13);
            this.layoutControlItem_Qtde_Anterior.TextToControlDistance = 5;
            // 
            // layoutControlItem_Variacao
            // 
            this.layoutControlItem_Variacao.Control = this.textEdit_Variacao;
            this.layoutControlItem_Variacao.Location = new System.Drawing.Point(380, 46);
            this.layoutControlItem_Variacao.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Variacao.Name = "layoutControlItem_Variacao";
            this.layoutControlItem_Variacao.Size = new System.Drawing.Size(120, 46);
            this.layoutControlItem_Variacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Variacao, "layoutControlItem_Variacao");
            this.layoutControlItem_Variacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Variacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Variacao.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem_Variacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desconto
            // 
            this.layoutControlItem_Desconto.Control = this.textEdit_Desconto;
            this.layoutControlItem_Desconto.Location = new System.Drawing.Point(500, 46);
            this.layoutControlItem_Desconto.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Desconto.Name = "layoutControlItem_Desconto";
            this.layoutControlItem_Desconto.Size = new System.Drawing.Size(171, 46);
            this.layoutControlItem_Desconto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Desconto, "layoutControlItem_Desconto");
            this.layoutControlItem_Desconto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Desconto.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Desconto.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem_Desconto.TextToControlDistance = 5;
            // 
            // layoutControlItem_Faturados
            // 
            this.layoutControlItem_Faturados.Control = this.textEdit_Faturados;
            this.layoutControlItem_Faturados.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem_Faturados.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Faturados.Name = "layoutControlItem_Faturados";
            this.layoutControlItem_Faturados.Size = new System.Drawing.Size(335, 46);
            this.layoutControlItem_Faturados.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Faturados, "layoutControlItem_Faturados");
            this.layoutControlItem_Faturados.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Faturados.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Faturados.TextSize = new System.Drawing.Size(53, 13);
            this.layoutControlItem_Faturados.TextToControlDistance = 5;
            // 
            // layoutControlItem_Parciais
            // 
            this.layoutControlItem_Parciais.Control = this.textEdit_Parciais;
            this.layoutControlItem_Parciais.Location = new System.Drawing.Point(335, 92);
            this.layoutControlItem_Parciais.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Parciais.Name = "layoutControlItem_Parciais";
            this.layoutControlItem_Parciais.Size = new System.Drawing.Size(336, 46);
            this.layoutControlItem_Parciais.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Parciais, "layoutControlItem_Parciais");
            this.layoutControlItem_Parciais.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Parciais.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Parciais.TextSize = new System.Drawing.Size(40, 13);
            this.layoutControlItem_Parciais.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pendentes
            // 
            this.layoutControlItem_Pendentes.Control = this.textEdit_Pendentes;
            this.layoutControlItem_Pendentes.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem_Pendentes.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Pendentes.Name = "layoutControlItem_Pendentes";
            this.layoutControlItem_Pendentes.Size = new System.Drawing.Size(335, 46);
            this.layoutControlItem_Pendentes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Pendentes, "layoutControlItem_Pendentes");
            this.layoutControlItem_Pendentes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Pendentes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Pendentes.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem_Pendentes.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cancelados
            // 
            this.layoutControlItem_Cancelados.Control = this.textEdit_Cancelados;
            this.layoutControlItem_Cancelados.Location = new System.Drawing.Point(335, 138);
            this.layoutControlItem_Cancelados.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Cancelados.Name = "layoutControlItem_Cancelados";
            this.layoutControlItem_Cancelados.Size = new System.Drawing.Size(336, 46);
            this.layoutControlItem_Cancelados.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Cancelados, "layoutControlItem_Cancelados");
            this.layoutControlItem_Cancelados.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cancelados.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Cancelados.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem_Cancelados.TextToControlDistance = 5;
            // 
            // layoutControlItem_Primeiro_Pedido
            // 
            this.layoutControlItem_Primeiro_Pedido.Control = this.textEdit_Primeiro_Pedido;
            this.layoutControlItem_Primeiro_Pedido.Location = new System.Drawing.Point(0, 184);
            this.layoutControlItem_Primeiro_Pedido.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Primeiro_Pedido.Name = "layoutControlItem_Primeiro_Pedido";
            this.layoutControlItem_Primeiro_Pedido.Size = new System.Drawing.Size(335, 47);
            this.layoutControlItem_Primeiro_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Primeiro_Pedido, "layoutControlItem_Primeiro_Pedido");
            this.layoutControlItem_Primeiro_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Primeiro_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Primeiro_Pedido.TextSize = new System.Drawing.Size(131, 13);
            this.layoutControlItem_Primeiro_Pedido.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ultimo_Pedido
            // 
            this.layoutControlItem_Ultimo_Pedido.Control = this.textEdit_Ultimo_Pedido;
            this.layoutControlItem_Ultimo_Pedido.Location = new System.Drawing.Point(335, 184);
            this.layoutControlItem_Ultimo_Pedido.MinSize = new System.Drawing.Size(80, 46);
            this.layoutControlItem_Ultimo_Pedido.Name = "layoutControlItem_Ultimo_Pedido";
            this.layoutControlItem_Ultimo_Pedido.Size = new System.Drawing.Size(336, 47);
            this.layoutControlItem_Ultimo_Pedido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Ultimo_Pedido, "layoutControlItem_Ultimo_Pedido");
            this.layoutControlItem_Ultimo_Pedido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Ultimo_Pedido.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Ultimo_Pedido.TextSize = new System.Drawing.Size(122, 13);
            this.layoutControlItem_Ultimo_Pedido.TextToControlDistance = 5;
            // 
            // emptySpaceItem_Periodo
            // 
            this.emptySpaceItem_Periodo.Location = new System.Drawing.Point(0, 231);
            this.emptySpaceItem_Periodo.Name = "emptySpaceItem_Periodo";
            this.emptySpaceItem_Periodo.Size = new System.Drawing.Size(671, 116);
            // 
            // uscInfo_Cliente_Resumo_Vendas
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscInfo_Cliente_Resumo_Vendas";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Qtde_Pedidos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Hora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Pedidos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Saldo_A_Faturar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Anterior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Anterior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Parciais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendentes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeiro_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultimo_Pedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Ticket_Medio_PV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Valor_Total_Comprado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Valor_Primeira_Compra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Dias_Primeira_Compra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Data_Primeira_Compra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Media_Dias_Entre_Compras.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Maior_Intervalo_Sem_Compra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Dias_Maior_Intervalo_Sem_Compra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Data_Ultima_Compra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Dias_Ultima_Compra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Col_Valor_Ultima_Compra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Pedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saldo_A_Faturar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Anterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Anterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parciais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendentes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Primeiro_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultimo_Pedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Periodo)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The editors are fields so that Carregar, Carregar_Periodo and Limpar_Periodo can write
        /// their Text. The layout items only position them and are not touched after
        /// InitializeComponent.
        /// </summary>
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Col_Dias_Primeira_Compra;
        private TextEdit textEdit_Col_Data_Primeira_Compra;
        private TextEdit textEdit_Col_Media_Dias_Entre_Compras;
        private TextEdit textEdit_Col_Maior_Intervalo_Sem_Compra;
        private TextEdit textEdit_Col_Dias_Maior_Intervalo_Sem_Compra;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem5;
        private LayoutControlGroup layoutControlGroup2;
        private TextEdit textEdit_Col_Valor_Primeira_Compra;
        private LayoutControlItem layoutControlItem3;
        private TextEdit textEdit_Col_Data_Ultima_Compra;
        private TextEdit textEdit_Col_Dias_Ultima_Compra;
        private TextEdit textEdit_Col_Valor_Ultima_Compra;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        /// <summary>
        /// The left group holds the count, total, average-days and ticket editors plus nested
        /// groups 4, 1 and 2, which hold last purchase, longest gap and first purchase.
        /// </summary>
        private LayoutControlGroup layoutControlGroup3;
        private TextEdit textEdit_Col_Ticket_Medio_PV;
        private TextEdit textEdit_Col_Valor_Total_Comprado;
        private LayoutControlItem layoutControlItem11;
        private LayoutControlItem layoutControlItem10;
        private EmptySpaceItem emptySpaceItem1;
        private TextEdit textEdit_Data_Hora;
        private LayoutControlItem layoutControlItem12;
        private TextEdit textEdit_Col_Qtde_Pedidos;
        private LayoutControlItem layoutControlItem13;
        private EmptySpaceItem emptySpaceItem4;
        /// <summary>
        /// The editors inside this group are exactly the ones that Limpar_Periodo clears. The
        /// history editors sit in layoutControlGroup3 instead.
        /// </summary>
        private LayoutControlGroup layoutControlGroup_Periodo;
        private EmptySpaceItem emptySpaceItem_Periodo;
        private TextEdit textEdit_Qtde_Pedidos;
        private LayoutControlItem layoutControlItem_Qtde_Pedidos;
        private TextEdit textEdit_Valor_Total;
        private LayoutControlItem layoutControlItem_Valor_Total;
        private TextEdit textEdit_Ticket_Medio;
        private LayoutControlItem layoutControlItem_Ticket_Medio;
        private TextEdit textEdit_Saldo_A_Faturar;
        private LayoutControlItem layoutControlItem_Saldo_A_Faturar;
        private TextEdit textEdit_Valor_Anterior;
        private LayoutControlItem layoutControlItem_Valor_Anterior;
        private TextEdit textEdit_Qtde_Anterior;
        private LayoutControlItem layoutControlItem_Qtde_Anterior;
        private TextEdit textEdit_Variacao;
        private LayoutControlItem layoutControlItem_Variacao;
        private TextEdit textEdit_Desconto;
        private LayoutControlItem layoutControlItem_Desconto;
        private TextEdit textEdit_Faturados;
        private LayoutControlItem layoutControlItem_Faturados;
        private TextEdit textEdit_Parciais;
        private LayoutControlItem layoutControlItem_Parciais;
        private TextEdit textEdit_Pendentes;
        private LayoutControlItem layoutControlItem_Pendentes;
        private TextEdit textEdit_Cancelados;
        private LayoutControlItem layoutControlItem_Cancelados;
        private TextEdit textEdit_Primeiro_Pedido;
        private LayoutControlItem layoutControlItem_Primeiro_Pedido;
        private TextEdit textEdit_Ultimo_Pedido;
        private LayoutControlItem layoutControlItem_Ultimo_Pedido;

        #endregion
    }
}

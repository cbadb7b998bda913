/*
 * Shows one customer's invoicing figures as text in read-only DevExpress text edits, in two parts:
 * a selected period and an all-time history. The constructor builds the layout and then attaches
 * help tooltips. A caller passes the two data objects to Carregar, which blanks every field
 * through Limpar, fills the period fields and hands the history object to Carregar_Historico.
 * Formatar_Notas and Formatar_Marco turn counts and first/last-invoice milestones into display
 * strings. No state is kept between loads except the text left in the edits.
 */
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Comum.Cliente.Resumo_Movimentos;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
	/// <summary>
	/// Read-only summary panel for one customer. All values arrive already computed in the two data
	/// objects, and this class only formats them into text.
	/// </summary>
	public class uscInfo_Cliente_Resumo_Faturamento : XtraUserControl
	{
		#region " Construtor "

		/// <summary>
		/// Nothing is loaded here, so the figures appear only after a Carregar call.
		/// </summary>
		public uscInfo_Cliente_Resumo_Faturamento()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because the text edits do not exist until the
			// designer code creates them.
			Inicializar_Componentes();
		}

		/// <summary>
		/// Seven of the seventeen text edits get a tooltip, each given a title, a null image and a
		/// body whose lines are joined with Environment.NewLine. The total, ticket,
		/// return-percentage, previous-value and history value/milestone fields get none.
		/// </summary>
		private void Inicializar_Componentes()
		{
			// #-- SuperTooltips dos indicadores
			textEdit_Qtde_Notas.CALTARIX_Criar_SuperToolTip("Notas emitidas no período", (Image)null, "Notas de venda emitidas para o cliente, pela data de emissão e, quando escolhida, da filial da nota." + Environment.NewLine + "Nota cancelada ou ainda não emitida não entra. Devoluções são contadas à parte.");
			textEdit_Valor_Produtos.CALTARIX_Criar_SuperToolTip("Total dos produtos", (Image)null, "Quantidade vezes valor unitário dos produtos das notas de venda." + Environment.NewLine + "Fica abaixo do valor faturado porque não inclui frete, ST, IPI e demais acessórios.");
			textEdit_Devolucoes.CALTARIX_Criar_SuperToolTip("Devoluções", (Image)null, "Notas de devolução emitidas dentro do período, pelo tipo de movimento marcado como devolução." + Environment.NewLine + "A devolução conta na data em que foi emitida, que pode ser de um período diferente do da venda original.");
			textEdit_Valor_Liquido.CALTARIX_Criar_SuperToolTip("Faturamento líquido", (Image)null, "Valor faturado menos o valor das devoluções emitidas no período.");
			// Both variation tooltips say the gross value is compared. If the data object changes
			// how it computes Col_Variacao_Perc or Col_Variacao_Ano_Perc, these texts need the
			// same change, because nothing here checks them.
			textEdit_Variacao.CALTARIX_Criar_SuperToolTip("Variação sobre o período anterior", (Image)null, "Compara o valor faturado com o da janela imediatamente anterior, de mesmo número de dias." + Environment.NewLine + "Usa o valor bruto, sem abater devoluções. Mostra N/A quando não houve nota naquela janela.");
			textEdit_Variacao_Ano.CALTARIX_Criar_SuperToolTip("Variação anual", (Image)null, "Compara o valor faturado com o das mesmas datas um ano antes." + Environment.NewLine + "É a comparação que respeita a sazonalidade. Usa o valor bruto, sem abater devoluções.");
			textEdit_Hist_Qtde.CALTARIX_Criar_SuperToolTip("Histórico de notas", (Image)null, "Todas as notas de venda já emitidas para o cliente, em qualquer data e filial.");
		}

		#endregion

		#region " Métodos - Interface "

		/// <summary>
		/// Either argument may be null. That half of the panel is then left blank, while the other
		/// half still fills independently.
		/// </summary>
		public void Carregar(DadoFaturamentoPeriodo dado, DadoFaturamentoHistorico historico)
		{
			// Clears every field first, so a null argument or the early return in
			// Carregar_Historico never leaves the previous customer's figures on screen.
			Limpar();
			if (dado != null)
			{
				// Count with singular or plural noun, so a period with one invoice reads "1 nota"
				// rather than "1 notas".
				textEdit_Qtde_Notas.Text = Formatar_Notas(dado.Col_Qtde_Notas);
				// C2 uses the current UI culture's currency symbol and separators, and the same
				// holds for every currency field below.
				textEdit_Valor_Total.Text = dado.Col_Valor_Total.ToString("C2");
				textEdit_Valor_Produtos.Text = dado.Col_Valor_Produtos.ToString("C2");
				// The average is shown as the data object supplies it and no division happens
				// here. A period with no invoices therefore cannot throw in this control.
				textEdit_Ticket_Medio.Text = dado.Col_Ticket_Medio.ToString("C2");
				// The count and amount appear together only when the count is positive. A zero
				// count shows the text alone, whatever the amount.
				textEdit_Devolucoes.Text = dado.Col_Qtde_Devolucoes > 0 ? string.Format("{0}  ·  {1:C2}", Formatar_Notas(dado.Col_Qtde_Devolucoes), dado.Col_Valor_Devolucoes) : "Nenhuma devolução";
				// Shown as given, not recomputed here from the total minus the returns value.
				textEdit_Valor_Liquido.Text = dado.Col_Valor_Liquido.ToString("C2");
				// The percentage is shown as given, with two decimals and no rescaling, so the
				// data must already be on a 0 to 100 scale.
				textEdit_Perc_Devolucao.Text = string.Format("{0:N2} %", dado.Col_Perc_Devolucao);
				// The value uses ToString("C2") with no null check, so it always shows a currency
				// amount. An empty previous window can read as zero while the variation shows N/A.
				textEdit_Valor_Anterior.Text = dado.Col_Valor_Total_Anterior.ToString("C2");
				// A null percentage shows "N/A" rather than 0 %, so "no previous figure" stays
				// distinct from "no change".
				textEdit_Variacao.Text = dado.Col_Variacao_Perc.HasValue ? string.Format("{0:N2} %", dado.Col_Variacao_Perc.Value) : "N/A";
				textEdit_Valor_Ano_Anterior.Text = dado.Col_Valor_Total_Ano_Anterior.ToString("C2");
				// Same null rule as the previous-period variation.
				textEdit_Variacao_Ano.Text = dado.Col_Variacao_Ano_Perc.HasValue ? string.Format("{0:N2} %", dado.Col_Variacao_Ano_Perc.Value) : "N/A";
				// First and last invoice of the period share the milestone format "dd/MM/yyyy  ·
				// number  ·  value" with the history section.
				textEdit_Primeira_Nota.Text = Formatar_Marco(dado.Col_Data_Primeira_Nota, dado.Col_Numero_Primeira_Nota, dado.Col_Valor_Primeira_Nota);
				textEdit_Ultima_Nota.Text = Formatar_Marco(dado.Col_Data_Ultima_Nota, dado.Col_Numero_Ultima_Nota, dado.Col_Valor_Ultima_Nota);
			}
			// The history is filled after the period, independently of it. A null history leaves
			// its four fields as Limpar left them.
			if (historico != null) Carregar_Historico(historico);
		}

		/// <summary>
		/// Only a count of exactly 0 takes the short path. Any other value, negative included, goes
		/// through the full formatting below.
		/// </summary>
		private void Carregar_Historico(DadoFaturamentoHistorico historico)
		{
			// With no invoices, only the count field gets text. The value, first-invoice and
			// last-invoice fields stay empty, and that relies on Limpar having run before this
			// method.
			if (historico.Col_Qtde_Notas == 0)
			{
				textEdit_Hist_Qtde.Text = "Nenhuma nota";
				return;
			}

			textEdit_Hist_Qtde.Text = Formatar_Notas(historico.Col_Qtde_Notas);
			textEdit_Hist_Valor.Text = historico.Col_Valor_Total.ToString("C2");
			textEdit_Hist_Primeira.Text = Formatar_Marco(historico.Col_Data_Primeira_Nota, historico.Col_Numero_Primeira_Nota, historico.Col_Valor_Primeira_Nota);
			// The last-invoice text is built in a local so the age suffix can be appended before
			// the field is written once.
			string sUltima = Formatar_Marco(historico.Col_Data_Ultima_Nota, historico.Col_Numero_Ultima_Nota, historico.Col_Valor_Ultima_Nota);
			// Adds the age of the last invoice. Only exactly 1 takes the singular: 1 gives "há 1
			// dia", while 0 or 12 give "há 0 dias" or "há 12 dias".
			if (historico.Col_Dias_Desde_Ultima_Nota.HasValue) sUltima += string.Format("  ·  há {0:N0} {1}", historico.Col_Dias_Desde_Ultima_Nota.Value, historico.Col_Dias_Desde_Ultima_Nota.Value == 1 ? "dia" : "dias");
			textEdit_Hist_Ultima.Text = sUltima;
		}

		#region " Métodos - Auxiliares "

		/// <summary>
		/// Only exactly 1 takes the singular, so 0 gives "0 notas" and a negative count also takes
		/// the plural.
		/// </summary>
		private string Formatar_Notas(int iQtde)
		{
			// N0 inserts the current culture's group separator and no decimals, so 1 gives "1
			// nota" and 1234 gives "1,234 notas" or "1.234 notas".
			return string.Format("{0:N0} {1}", iQtde, iQtde == 1 ? "nota" : "notas");
		}

		/// <summary>
		/// sNumero is inserted as given. A null number leaves an empty slot, because string.Format
		/// writes null arguments as empty, so a date with no number and no value gives "dd/MM/yyyy
		/// ·    ·  ".
		/// </summary>
		private string Formatar_Marco(DateTime? dtData, string sNumero, decimal? dValor)
		{
			// A missing date makes the whole milestone "N/A", even when a number or value is
			// present.
			if (!dtData.HasValue) return "N/A";
			// A missing value still keeps the trailing separator, so the text ends in "  ·  ". The
			// date is always dd/MM/yyyy, whatever the culture.
			return string.Format("{0:dd/MM/yyyy}  ·  {1}  ·  {2}", dtData.Value, sNumero, dValor.HasValue ? dValor.Value.ToString("C2") : string.Empty);
		}

		/// <summary>
		/// Must list every text edit that Carregar or Carregar_Historico writes. A field added
		/// there but left out here would keep stale text between loads.
		/// </summary>
		private void Limpar()
		{
			// Sets empty strings on all seventeen text edits: the first thirteen belong to the
			// period section and the last four to the history group.
			textEdit_Qtde_Notas.Text = string.Empty;
			textEdit_Valor_Total.Text = string.Empty;
			textEdit_Valor_Produtos.Text = string.Empty;
			textEdit_Ticket_Medio.Text = string.Empty;
			textEdit_Devolucoes.Text = string.Empty;
			textEdit_Valor_Liquido.Text = string.Empty;
			textEdit_Perc_Devolucao.Text = string.Empty;
			textEdit_Valor_Anterior.Text = string.Empty;
			textEdit_Variacao.Text = string.Empty;
			textEdit_Valor_Ano_Anterior.Text = string.Empty;
			textEdit_Variacao_Ano.Text = string.Empty;
			textEdit_Primeira_Nota.Text = string.Empty;
			textEdit_Ultima_Nota.Text = string.Empty;
			textEdit_Hist_Qtde.Text = string.Empty;
			textEdit_Hist_Valor.Text = string.Empty;
			textEdit_Hist_Primeira.Text = string.Empty;
			textEdit_Hist_Ultima.Text = string.Empty;
		}

		#endregion

		#endregion

		#region " Dispose "

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds a component that needs it, hence the
			// check.
			if (disposing && (components != null))
			{
				// Releases designer-created components only when called from Dispose(), not from a
				// finalizer.
				components.Dispose();
			}
			// Runs whatever the flag, and the base Control.Dispose also disposes child controls
			// such as the layout control and its text edits.
			base.Dispose(disposing);
		}

		#endregion

		#region " Designer generated code "

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Cliente_Resumo_Faturamento));
			this.layoutControl_Faturamento = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_Qtde_Notas = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Valor_Total = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Valor_Produtos = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Ticket_Medio = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Devolucoes = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Valor_Liquido = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Perc_Devolucao = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Valor_Anterior = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Variacao = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Valor_Ano_Anterior = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Variacao_Ano = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Primeira_Nota = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Ultima_Nota = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Hist_Qtde = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Hist_Valor = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Hist_Primeira = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Hist_Ultima = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Qtde_Notas = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Valor_Total = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Valor_Produtos = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Ticket_Medio = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Devolucoes = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Valor_Liquido = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Perc_Devolucao = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Valor_Anterior = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Variacao = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Valor_Ano_Anterior = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Variacao_Ano = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Primeira_Nota = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Ultima_Nota = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem_Linha1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem_Linha2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem_Linha3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem_Linha4 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroup_Historico = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Hist_Qtde = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Hist_Valor = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Hist_Primeira = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Hist_Ultima = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem_Historico = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).BeginInit();
			this.layoutControl_Faturamento.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Notas.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Produtos.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Devolucoes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Devolucao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Anterior.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Ano_Anterior.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao_Ano.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeira_Nota.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultima_Nota.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Qtde.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Valor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Primeira.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Ultima.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Notas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Produtos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Devolucoes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Devolucao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Anterior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Ano_Anterior)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao_Ano)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Primeira_Nota)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultima_Nota)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Historico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Qtde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Valor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Primeira)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Ultima)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Historico)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Faturamento
			// 
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Qtde_Notas);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Total);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Produtos);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Ticket_Medio);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Devolucoes);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Liquido);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Perc_Devolucao);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Anterior);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Variacao);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Valor_Ano_Anterior);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Variacao_Ano);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Primeira_Nota);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Ultima_Nota);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Hist_Qtde);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Hist_Valor);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Hist_Primeira);
			this.layoutControl_Faturamento.Controls.Add(this.textEdit_Hist_Ultima);
			resources.ApplyResources(this.layoutControl_Faturamento, "layoutControl_Faturamento");
			this.layoutControl_Faturamento.Name = "layoutControl_Faturamento";
			this.layoutControl_Faturamento.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(889, 447, 650, 400);
			this.layoutControl_Faturamento.Root = this.Root;
			// 
			// textEdit_Qtde_Notas
			// 
			resources.ApplyResources(this.textEdit_Qtde_Notas, "textEdit_Qtde_Notas");
			this.textEdit_Qtde_Notas.Name = "textEdit_Qtde_Notas";
			this.textEdit_Qtde_Notas.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Qtde_Notas.Properties.Appearance.Font")));
			this.textEdit_Qtde_Notas.Properties.Appearance.Options.UseFont = true;
			this.textEdit_Qtde_Notas.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Qtde_Notas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Qtde_Notas.Properties.ReadOnly = true;
			this.textEdit_Qtde_Notas.StyleController = this.layoutControl_Faturamento;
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
			this.textEdit_Valor_Total.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Valor_Produtos
			// 
			resources.ApplyResources(this.textEdit_Valor_Produtos, "textEdit_Valor_Produtos");
			this.textEdit_Valor_Produtos.Name = "textEdit_Valor_Produtos";
			this.textEdit_Valor_Produtos.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Valor_Produtos.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Valor_Produtos.Properties.ReadOnly = true;
			this.textEdit_Valor_Produtos.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Ticket_Medio
			// 
			resources.ApplyResources(this.textEdit_Ticket_Medio, "textEdit_Ticket_Medio");
			this.textEdit_Ticket_Medio.Name = "textEdit_Ticket_Medio";
			this.textEdit_Ticket_Medio.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Ticket_Medio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Ticket_Medio.Properties.ReadOnly = true;
			this.textEdit_Ticket_Medio.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Devolucoes
			// 
			resources.ApplyResources(this.textEdit_Devolucoes, "textEdit_Devolucoes");
			this.textEdit_Devolucoes.Name = "textEdit_Devolucoes";
			this.textEdit_Devolucoes.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Devolucoes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.textEdit_Devolucoes.Properties.ReadOnly = true;
			this.textEdit_Devolucoes.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Valor_Liquido
			// 
			resources.ApplyResources(this.textEdit_Valor_Liquido, "textEdit_Valor_Liquido");
			this.textEdit_Valor_Liquido.Name = "textEdit_Valor_Liquido";
			this.textEdit_Valor_Liquido.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Valor_Liquido.Properties.Appearance.Font")));
			this.textEdit_Valor_Liquido.Properties.Appearance.Options.UseFont = true;
			this.textEdit_Valor_Liquido.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Valor_Liquido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Valor_Liquido.Properties.ReadOnly = true;
			this.textEdit_Valor_Liquido.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Perc_Devolucao
			// 
			resources.ApplyResources(this.textEdit_Perc_Devolucao, "textEdit_Perc_Devolucao");
			this.textEdit_Perc_Devolucao.Name = "textEdit_Perc_Devolucao";
			this.textEdit_Perc_Devolucao.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Perc_Devolucao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Perc_Devolucao.Properties.ReadOnly = true;
			this.textEdit_Perc_Devolucao.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Valor_Anterior
			// 
			resources.ApplyResources(this.textEdit_Valor_Anterior, "textEdit_Valor_Anterior");
			this.textEdit_Valor_Anterior.Name = "textEdit_Valor_Anterior";
			this.textEdit_Valor_Anterior.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Valor_Anterior.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Valor_Anterior.Properties.ReadOnly = true;
			this.textEdit_Valor_Anterior.StyleController = this.layoutControl_Faturamento;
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
			this.textEdit_Variacao.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Valor_Ano_Anterior
			// 
			resources.ApplyResources(this.textEdit_Valor_Ano_Anterior, "textEdit_Valor_Ano_Anterior");
			this.textEdit_Valor_Ano_Anterior.Name = "textEdit_Valor_Ano_Anterior";
			this.textEdit_Valor_Ano_Anterior.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Valor_Ano_Anterior.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Valor_Ano_Anterior.Properties.ReadOnly = true;
			this.textEdit_Valor_Ano_Anterior.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Variacao_Ano
			// 
			resources.ApplyResources(this.textEdit_Variacao_Ano, "textEdit_Variacao_Ano");
			this.textEdit_Variacao_Ano.Name = "textEdit_Variacao_Ano";
			this.textEdit_Variacao_Ano.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Variacao_Ano.Properties.Appearance.Font")));
			this.textEdit_Variacao_Ano.Properties.Appearance.Options.UseFont = true;
			this.textEdit_Variacao_Ano.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Variacao_Ano.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Variacao_Ano.Properties.ReadOnly = true;
			this.textEdit_Variacao_Ano.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Primeira_Nota
			// 
			resources.ApplyResources(this.textEdit_Primeira_Nota, "textEdit_Primeira_Nota");
			this.textEdit_Primeira_Nota.Name = "textEdit_Primeira_Nota";
			this.textEdit_Primeira_Nota.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Primeira_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.textEdit_Primeira_Nota.Properties.ReadOnly = true;
			this.textEdit_Primeira_Nota.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Ultima_Nota
			// 
			resources.ApplyResources(this.textEdit_Ultima_Nota, "textEdit_Ultima_Nota");
			this.textEdit_Ultima_Nota.Name = "textEdit_Ultima_Nota";
			this.textEdit_Ultima_Nota.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Ultima_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.textEdit_Ultima_Nota.Properties.ReadOnly = true;
			this.textEdit_Ultima_Nota.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Hist_Qtde
			// 
			resources.ApplyResources(this.textEdit_Hist_Qtde, "textEdit_Hist_Qtde");
			this.textEdit_Hist_Qtde.Name = "textEdit_Hist_Qtde";
			this.textEdit_Hist_Qtde.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Hist_Qtde.Properties.Appearance.Font")));
			this.textEdit_Hist_Qtde.Properties.Appearance.Options.UseFont = true;
			this.textEdit_Hist_Qtde.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Hist_Qtde.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.textEdit_Hist_Qtde.Properties.ReadOnly = true;
			this.textEdit_Hist_Qtde.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Hist_Valor
			// 
			resources.ApplyResources(this.textEdit_Hist_Valor, "textEdit_Hist_Valor");
			this.textEdit_Hist_Valor.Name = "textEdit_Hist_Valor";
			this.textEdit_Hist_Valor.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit_Hist_Valor.Properties.Appearance.Font")));
			this.textEdit_Hist_Valor.Properties.Appearance.Options.UseFont = true;
			this.textEdit_Hist_Valor.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Hist_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.textEdit_Hist_Valor.Properties.ReadOnly = true;
			this.textEdit_Hist_Valor.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Hist_Primeira
			// 
			resources.ApplyResources(this.textEdit_Hist_Primeira, "textEdit_Hist_Primeira");
			this.textEdit_Hist_Primeira.Name = "textEdit_Hist_Primeira";
			this.textEdit_Hist_Primeira.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Hist_Primeira.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.textEdit_Hist_Primeira.Properties.ReadOnly = true;
			this.textEdit_Hist_Primeira.StyleController = this.layoutControl_Faturamento;
			// 
			// textEdit_Hist_Ultima
			// 
			resources.ApplyResources(this.textEdit_Hist_Ultima, "textEdit_Hist_Ultima");
			this.textEdit_Hist_Ultima.Name = "textEdit_Hist_Ultima";
			this.textEdit_Hist_Ultima.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Hist_Ultima.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.textEdit_Hist_Ultima.Properties.ReadOnly = true;
			this.textEdit_Hist_Ultima.StyleController = this.layoutControl_Faturamento;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Qtde_Notas,
            this.layoutControlItem_Valor_Total,
            this.layoutControlItem_Valor_Produtos,
            this.layoutControlItem_Ticket_Medio,
            this.layoutControlItem_Devolucoes,
            this.layoutControlItem_Valor_Liquido,
            this.layoutControlItem_Perc_Devolucao,
            this.layoutControlItem_Valor_Anterior,
            this.layoutControlItem_Variacao,
            this.layoutControlItem_Valor_Ano_Anterior,
            this.layoutControlItem_Variacao_Ano,
            this.layoutControlItem_Primeira_Nota,
            this.layoutControlItem_Ultima_Nota,
            this.emptySpaceItem_Linha1,
            this.emptySpaceItem_Linha2,
            this.emptySpaceItem_Linha3,
            this.emptySpaceItem_Linha4,
            this.layoutControlGroup_Historico});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(1100, 300);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Qtde_Notas
			// 
			this.layoutControlItem_Qtde_Notas.Control = this.textEdit_Qtde_Notas;
			this.layoutControlItem_Qtde_Notas.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Qtde_Notas.MaxSize = new System.Drawing.Size(190, 46);
			this.layoutControlItem_Qtde_Notas.MinSize = new System.Drawing.Size(190, 46);
			this.layoutControlItem_Qtde_Notas.Name = "layoutControlItem_Qtde_Notas";
			this.layoutControlItem_Qtde_Notas.Size = new System.Drawing.Size(190, 46);
			this.layoutControlItem_Qtde_Notas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Qtde_Notas, "layoutControlItem_Qtde_Notas");
			this.layoutControlItem_Qtde_Notas.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Qtde_Notas.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Qtde_Notas.TextSize = new System.Drawing.Size(74, 13);
			this.layoutControlItem_Qtde_Notas.TextToControlDistance = 5;
			// 
			// layoutControlItem_Valor_Total
			// 
			this.layoutControlItem_Valor_Total.Control = this.textEdit_Valor_Total;
			this.layoutControlItem_Valor_Total.Location = new System.Drawing.Point(190, 0);
			this.layoutControlItem_Valor_Total.MaxSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Total.MinSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Total.Name = "layoutControlItem_Valor_Total";
			this.layoutControlItem_Valor_Total.Size = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Total.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Valor_Total, "layoutControlItem_Valor_Total");
			this.layoutControlItem_Valor_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Valor_Total.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Valor_Total.TextSize = new System.Drawing.Size(73, 13);
			this.layoutControlItem_Valor_Total.TextToControlDistance = 5;
			// 
			// layoutControlItem_Valor_Produtos
			// 
			this.layoutControlItem_Valor_Produtos.Control = this.textEdit_Valor_Produtos;
			this.layoutControlItem_Valor_Produtos.Location = new System.Drawing.Point(440, 0);
			this.layoutControlItem_Valor_Produtos.MaxSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Produtos.MinSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Produtos.Name = "layoutControlItem_Valor_Produtos";
			this.layoutControlItem_Valor_Produtos.Size = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Produtos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Valor_Produtos, "layoutControlItem_Valor_Produtos");
			this.layoutControlItem_Valor_Produtos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Valor_Produtos.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Valor_Produtos.TextSize = new System.Drawing.Size(94, 13);
			this.layoutControlItem_Valor_Produtos.TextToControlDistance = 5;
			// 
			// layoutControlItem_Ticket_Medio
			// 
			this.layoutControlItem_Ticket_Medio.Control = this.textEdit_Ticket_Medio;
			this.layoutControlItem_Ticket_Medio.Location = new System.Drawing.Point(690, 0);
			this.layoutControlItem_Ticket_Medio.MaxSize = new System.Drawing.Size(200, 46);
			this.layoutControlItem_Ticket_Medio.MinSize = new System.Drawing.Size(200, 46);
			this.layoutControlItem_Ticket_Medio.Name = "layoutControlItem_Ticket_Medio";
			this.layoutControlItem_Ticket_Medio.Size = new System.Drawing.Size(200, 46);
			this.layoutControlItem_Ticket_Medio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Ticket_Medio, "layoutControlItem_Ticket_Medio");
			this.layoutControlItem_Ticket_Medio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Ticket_Medio.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Ticket_Medio.TextSize = new System.Drawing.Size(103, 13);
			this.layoutControlItem_Ticket_Medio.TextToControlDistance = 5;
			// 
			// layoutControlItem_Devolucoes
			// 
			this.layoutControlItem_Devolucoes.Control = this.textEdit_Devolucoes;
			this.layoutControlItem_Devolucoes.Location = new System.Drawing.Point(0, 46);
			this.layoutControlItem_Devolucoes.MaxSize = new System.Drawing.Size(300, 46);
			this.layoutControlItem_Devolucoes.MinSize = new System.Drawing.Size(300, 46);
			this.layoutControlItem_Devolucoes.Name = "layoutControlItem_Devolucoes";
			this.layoutControlItem_Devolucoes.Size = new System.Drawing.Size(300, 46);
			this.layoutControlItem_Devolucoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Devolucoes, "layoutControlItem_Devolucoes");
			this.layoutControlItem_Devolucoes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Devolucoes.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Devolucoes.TextSize = new System.Drawing.Size(59, 13);
			this.layoutControlItem_Devolucoes.TextToControlDistance = 5;
			// 
			// layoutControlItem_Valor_Liquido
			// 
			this.layoutControlItem_Valor_Liquido.Control = this.textEdit_Valor_Liquido;
			this.layoutControlItem_Valor_Liquido.Location = new System.Drawing.Point(300, 46);
			this.layoutControlItem_Valor_Liquido.MaxSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Liquido.MinSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Liquido.Name = "layoutControlItem_Valor_Liquido";
			this.layoutControlItem_Valor_Liquido.Size = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Liquido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Valor_Liquido, "layoutControlItem_Valor_Liquido");
			this.layoutControlItem_Valor_Liquido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Valor_Liquido.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Valor_Liquido.TextSize = new System.Drawing.Size(99, 13);
			this.layoutControlItem_Valor_Liquido.TextToControlDistance = 5;
			// 
			// layoutControlItem_Perc_Devolucao
			// 
			this.layoutControlItem_Perc_Devolucao.Control = this.textEdit_Perc_Devolucao;
			this.layoutControlItem_Perc_Devolucao.Location = new System.Drawing.Point(550, 46);
			this.layoutControlItem_Perc_Devolucao.MaxSize = new System.Drawing.Size(200, 46);
			this.layoutControlItem_Perc_Devolucao.MinSize = new System.Drawing.Size(200, 46);
			this.layoutControlItem_Perc_Devolucao.Name = "layoutControlItem_Perc_Devolucao";
			this.layoutControlItem_Perc_Devolucao.Size = new System.Drawing.Size(200, 46);
			this.layoutControlItem_Perc_Devolucao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Perc_Devolucao, "layoutControlItem_Perc_Devolucao");
			this.layoutControlItem_Perc_Devolucao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Perc_Devolucao.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Perc_Devolucao.TextSize = new System.Drawing.Size(138, 13);
			this.layoutControlItem_Perc_Devolucao.TextToControlDistance = 5;
			// 
			// layoutControlItem_Valor_Anterior
			// 
			this.layoutControlItem_Valor_Anterior.Control = this.textEdit_Valor_Anterior;
			this.layoutControlItem_Valor_Anterior.Location = new System.Drawing.Point(0, 92);
			this.layoutControlItem_Valor_Anterior.MaxSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Anterior.MinSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Anterior.Name = "layoutControlItem_Valor_Anterior";
			this.layoutControlItem_Valor_Anterior.Size = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Valor_Anterior.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Valor_Anterior, "layoutControlItem_Valor_Anterior");
			this.layoutControlItem_Valor_Anterior.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Valor_Anterior.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Valor_Anterior.TextSize = new System.Drawing.Size(81, 13);
			this.layoutControlItem_Valor_Anterior.TextToControlDistance = 5;
			// 
			// layoutControlItem_Variacao
			// 
			this.layoutControlItem_Variacao.Control = this.textEdit_Variacao;
			this.layoutControlItem_Variacao.Location = new System.Drawing.Point(250, 92);
			this.layoutControlItem_Variacao.MaxSize = new System.Drawing.Size(150, 46);
			this.layoutControlItem_Variacao.MinSize = new System.Drawing.Size(150, 46);
			this.layoutControlItem_Variacao.Name = "layoutControlItem_Variacao";
			this.layoutControlItem_Variacao.Size = new System.Drawing.Size(150, 46);
			this.layoutControlItem_Variacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Variacao, "layoutControlItem_Variacao");
			this.layoutControlItem_Variacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Variacao.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Variacao.TextSize = new System.Drawing.Size(45, 13);
			this.layoutControlItem_Variacao.TextToControlDistance = 5;
			// 
			// layoutControlItem_Valor_Ano_Anterior
			// 
			this.layoutControlItem_Valor_Ano_Anterior.Control = this.textEdit_Valor_Ano_Anterior;
			this.layoutControlItem_Valor_Ano_Anterior.Location = new System.Drawing.Point(400, 92);
			this.layoutControlItem_Valor_Ano_Anterior.MaxSize = new System.Drawing.Size(280, 46);
			this.layoutControlItem_Valor_Ano_Anterior.MinSize = new System.Drawing.Size(280, 46);
			this.layoutControlItem_Valor_Ano_Anterior.Name = "layoutControlItem_Valor_Ano_Anterior";
			this.layoutControlItem_Valor_Ano_Anterior.Size = new System.Drawing.Size(280, 46);
			this.layoutControlItem_Valor_Ano_Anterior.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Valor_Ano_Anterior, "layoutControlItem_Valor_Ano_Anterior");
			this.layoutControlItem_Valor_Ano_Anterior.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Valor_Ano_Anterior.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Valor_Ano_Anterior.TextSize = new System.Drawing.Size(153, 13);
			this.layoutControlItem_Valor_Ano_Anterior.TextToControlDistance = 5;
			// 
			// layoutControlItem_Variacao_Ano
			// 
			this.layoutControlItem_Variacao_Ano.Control = this.textEdit_Variacao_Ano;
			this.layoutControlItem_Variacao_Ano.Location = new System.Drawing.Point(680, 92);
			this.layoutControlItem_Variacao_Ano.MaxSize = new System.Drawing.Size(160, 46);
			this.layoutControlItem_Variacao_Ano.MinSize = new System.Drawing.Size(160, 46);
			this.layoutControlItem_Variacao_Ano.Name = "layoutControlItem_Variacao_Ano";
			this.layoutControlItem_Variacao_Ano.Size = new System.Drawing.Size(160, 46);
			this.layoutControlItem_Variacao_Ano.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Variacao_Ano, "layoutControlItem_Variacao_Ano");
			this.layoutControlItem_Variacao_Ano.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Variacao_Ano.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Variacao_Ano.TextSize = new System.Drawing.Size(74, 13);
			this.layoutControlItem_Variacao_Ano.TextToControlDistance = 5;
			// 
			// layoutControlItem_Primeira_Nota
			// 
			this.layoutControlItem_Primeira_Nota.Control = this.textEdit_Primeira_Nota;
			this.layoutControlItem_Primeira_Nota.Location = new System.Drawing.Point(0, 138);
			this.layoutControlItem_Primeira_Nota.MaxSize = new System.Drawing.Size(380, 46);
			this.layoutControlItem_Primeira_Nota.MinSize = new System.Drawing.Size(380, 46);
			this.layoutControlItem_Primeira_Nota.Name = "layoutControlItem_Primeira_Nota";
			this.layoutControlItem_Primeira_Nota.Size = new System.Drawing.Size(380, 46);
			this.layoutControlItem_Primeira_Nota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Primeira_Nota, "layoutControlItem_Primeira_Nota");
			this.layoutControlItem_Primeira_Nota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Primeira_Nota.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Primeira_Nota.TextSize = new System.Drawing.Size(121, 13);
			this.layoutControlItem_Primeira_Nota.TextToControlDistance = 5;
			// 
			// layoutControlItem_Ultima_Nota
			// 
			this.layoutControlItem_Ultima_Nota.Control = this.textEdit_Ultima_Nota;
			this.layoutControlItem_Ultima_Nota.Location = new System.Drawing.Point(380, 138);
			this.layoutControlItem_Ultima_Nota.MaxSize = new System.Drawing.Size(380, 46);
			this.layoutControlItem_Ultima_Nota.MinSize = new System.Drawing.Size(380, 46);
			this.layoutControlItem_Ultima_Nota.Name = "layoutControlItem_Ultima_Nota";
			this.layoutControlItem_Ultima_Nota.Size = new System.Drawing.Size(380, 46);
			this.layoutControlItem_Ultima_Nota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Ultima_Nota, "layoutControlItem_Ultima_Nota");
			this.layoutControlItem_Ultima_Nota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Ultima_Nota.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Ultima_Nota.TextSize = new System.Drawing.Size(112, 13);
			this.layoutControlItem_Ultima_Nota.TextToControlDistance = 5;
			// 
			// emptySpaceItem_Linha1
			// 
			this.emptySpaceItem_Linha1.Location = new System.Drawing.Point(890, 0);
			this.emptySpaceItem_Linha1.Name = "emptySpaceItem_Linha1";
			this.emptySpaceItem_Linha1.Size = new System.Drawing.Size(210, 46);
			// 
			// emptySpaceItem_Linha2
			// 
			this.emptySpaceItem_Linha2.Location = new System.Drawing.Point(750, 46);
			this.emptySpaceItem_Linha2.Name = "emptySpaceItem_Linha2";
			this.emptySpaceItem_Linha2.Size = new System.Drawing.Size(350, 46);
			// 
			// emptySpaceItem_Linha3
			// 
			this.emptySpaceItem_Linha3.Location = new System.Drawing.Point(840, 92);
			this.emptySpaceItem_Linha3.Name = "emptySpaceItem_Linha3";
			this.emptySpaceItem_Linha3.Size = new System.Drawing.Size(260, 46);
			// 
			// emptySpaceItem_Linha4
			// 
			this.emptySpaceItem_Linha4.Location = new System.Drawing.Point(760, 138);
			this.emptySpaceItem_Linha4.Name = "emptySpaceItem_Linha4";
			this.emptySpaceItem_Linha4.Size = new System.Drawing.Size(340, 46);
			// 
			// layoutControlGroup_Historico
			// 
			this.layoutControlGroup_Historico.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Hist_Qtde,
            this.layoutControlItem_Hist_Valor,
            this.layoutControlItem_Hist_Primeira,
            this.layoutControlItem_Hist_Ultima,
            this.emptySpaceItem_Historico});
			this.layoutControlGroup_Historico.Location = new System.Drawing.Point(0, 184);
			this.layoutControlGroup_Historico.Name = "layoutControlGroup_Historico";
			this.layoutControlGroup_Historico.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
			this.layoutControlGroup_Historico.Size = new System.Drawing.Size(1100, 116);
			resources.ApplyResources(this.layoutControlGroup_Historico, "layoutControlGroup_Historico");
			// 
			// layoutControlItem_Hist_Qtde
			// 
			this.layoutControlItem_Hist_Qtde.Control = this.textEdit_Hist_Qtde;
			this.layoutControlItem_Hist_Qtde.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Hist_Qtde.MaxSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Hist_Qtde.MinSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Hist_Qtde.Name = "layoutControlItem_Hist_Qtde";
			this.layoutControlItem_Hist_Qtde.Size = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Hist_Qtde.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Hist_Qtde, "layoutControlItem_Hist_Qtde");
			this.layoutControlItem_Hist_Qtde.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Hist_Qtde.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Hist_Qtde.TextSize = new System.Drawing.Size(74, 13);
			this.layoutControlItem_Hist_Qtde.TextToControlDistance = 5;
			// 
			// layoutControlItem_Hist_Valor
			// 
			this.layoutControlItem_Hist_Valor.Control = this.textEdit_Hist_Valor;
			this.layoutControlItem_Hist_Valor.Location = new System.Drawing.Point(250, 0);
			this.layoutControlItem_Hist_Valor.MaxSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Hist_Valor.MinSize = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Hist_Valor.Name = "layoutControlItem_Hist_Valor";
			this.layoutControlItem_Hist_Valor.Size = new System.Drawing.Size(250, 46);
			this.layoutControlItem_Hist_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Hist_Valor, "layoutControlItem_Hist_Valor");
			this.layoutControlItem_Hist_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Hist_Valor.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Hist_Valor.TextSize = new System.Drawing.Size(73, 13);
			this.layoutControlItem_Hist_Valor.TextToControlDistance = 5;
			// 
			// layoutControlItem_Hist_Primeira
			// 
			this.layoutControlItem_Hist_Primeira.Control = this.textEdit_Hist_Primeira;
			this.layoutControlItem_Hist_Primeira.Location = new System.Drawing.Point(500, 0);
			this.layoutControlItem_Hist_Primeira.MaxSize = new System.Drawing.Size(260, 46);
			this.layoutControlItem_Hist_Primeira.MinSize = new System.Drawing.Size(260, 46);
			this.layoutControlItem_Hist_Primeira.Name = "layoutControlItem_Hist_Primeira";
			this.layoutControlItem_Hist_Primeira.Size = new System.Drawing.Size(260, 46);
			this.layoutControlItem_Hist_Primeira.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Hist_Primeira, "layoutControlItem_Hist_Primeira");
			this.layoutControlItem_Hist_Primeira.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Hist_Primeira.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Hist_Primeira.TextSize = new System.Drawing.Size(67, 13);
			this.layoutControlItem_Hist_Primeira.TextToControlDistance = 5;
			// 
			// layoutControlItem_Hist_Ultima
			// 
			this.layoutControlItem_Hist_Ultima.Control = this.textEdit_Hist_Ultima;
			this.layoutControlItem_Hist_Ultima.Location = new System.Drawing.Point(760, 0);
			this.layoutControlItem_Hist_Ultima.MaxSize = new System.Drawing.Size(320, 46);
			this.layoutControlItem_Hist_Ultima.MinSize = new System.Drawing.Size(320, 46);
			this.layoutControlItem_Hist_Ultima.Name = "layoutControlItem_Hist_Ultima";
			this.layoutControlItem_Hist_Ultima.Size = new System.Drawing.Size(326, 46);
			this.layoutControlItem_Hist_Ultima.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			resources.ApplyResources(this.layoutControlItem_Hist_Ultima, "layoutControlItem_Hist_Ultima");
			this.layoutControlItem_Hist_Ultima.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Hist_Ultima.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Hist_Ultima.TextSize = new System.Drawing.Size(58, 13);
			this.layoutControlItem_Hist_Ultima.TextToControlDistance = 5;
			// 
			// emptySpaceItem_Historico
			// 
			this.emptySpaceItem_Historico.Location = new System.Drawing.Point(0, 46);
			this.emptySpaceItem_Historico.Name = "emptySpaceItem_Historico";
			this.emptySpaceItem_Historico.Size = new System.Drawing.Size(1086, 35);
			// 
			// uscInfo_Cliente_Resumo_Faturamento
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl_Faturamento);
			this.Name = "uscInfo_Cliente_Resumo_Faturamento";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Faturamento)).EndInit();
			this.layoutControl_Faturamento.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Notas.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Produtos.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ticket_Medio.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Devolucoes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Liquido.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Perc_Devolucao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Anterior.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Ano_Anterior.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Variacao_Ano.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Primeira_Nota.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Ultima_Nota.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Qtde.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Valor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Primeira.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Hist_Ultima.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Qtde_Notas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Produtos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ticket_Medio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Devolucoes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Liquido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Perc_Devolucao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Anterior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Ano_Anterior)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Variacao_Ano)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Primeira_Nota)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ultima_Nota)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Historico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Qtde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Valor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Primeira)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hist_Ultima)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Historico)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region " Campos - Controles "

		/// <summary>
		/// Hosts every text edit. Root stacks four period rows 46 pixels high at y 0, 46, 92 and
		/// 138, and the history group at y 184.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControl layoutControl_Faturamento;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		/// <summary>
		/// Holds the four history fields in one row plus an empty space below, in a 1100 by 116
		/// pixel area.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Historico;
		/// <summary>
		/// Each row ends in an empty space that pads it to 1100 pixels. In row one, 190 + 250 + 250
		/// + 200 = 890, plus 210 = 1100, and in row two, 300 + 250 + 200 = 750, plus 350.
		/// </summary>
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Historico;
		/// <summary>
		/// Every text edit is set ReadOnly in InitializeComponent, so text only changes through
		/// Carregar, Carregar_Historico and Limpar.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Notas;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Qtde_Notas;
		private DevExpress.XtraEditors.TextEdit textEdit_Valor_Total;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Total;
		private DevExpress.XtraEditors.TextEdit textEdit_Valor_Produtos;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Produtos;
		private DevExpress.XtraEditors.TextEdit textEdit_Ticket_Medio;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ticket_Medio;
		private DevExpress.XtraEditors.TextEdit textEdit_Devolucoes;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Devolucoes;
		private DevExpress.XtraEditors.TextEdit textEdit_Valor_Liquido;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Liquido;
		private DevExpress.XtraEditors.TextEdit textEdit_Perc_Devolucao;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Perc_Devolucao;
		private DevExpress.XtraEditors.TextEdit textEdit_Valor_Anterior;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Anterior;
		private DevExpress.XtraEditors.TextEdit textEdit_Variacao;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Variacao;
		private DevExpress.XtraEditors.TextEdit textEdit_Valor_Ano_Anterior;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Ano_Anterior;
		private DevExpress.XtraEditors.TextEdit textEdit_Variacao_Ano;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Variacao_Ano;
		private DevExpress.XtraEditors.TextEdit textEdit_Primeira_Nota;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Primeira_Nota;
		private DevExpress.XtraEditors.TextEdit textEdit_Ultima_Nota;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ultima_Nota;
		/// <summary>
		/// The four history edits form the half that Carregar_Historico fills, and all of them
		/// except this count stay blank when the count is zero.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEdit_Hist_Qtde;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hist_Qtde;
		private DevExpress.XtraEditors.TextEdit textEdit_Hist_Valor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hist_Valor;
		private DevExpress.XtraEditors.TextEdit textEdit_Hist_Primeira;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hist_Primeira;
		private DevExpress.XtraEditors.TextEdit textEdit_Hist_Ultima;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hist_Ultima;
		/// <summary>
		/// Stays null unless the designer adds a component needing a container, which is why
		/// Dispose checks it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
	}
}

/*
 * Edits the emission data of an own-issued electronic invoice: emission type, purpose, debit or
 * credit note type, and the intermediary indicator with its CNPJ and ID. Carregar loads the lookup
 * lists from the database on first use, copies values from a clsNota_Fiscal_Propria into the
 * editors, then runs both Ajustar methods. Atualizar_Objeto writes the editors back into the same
 * object. The Ajustar methods lock, unlock and clear the dependent fields after each combo change,
 * after Carregar and after Bloquear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
	public class uscNota_Fiscal_Propria_Inclusao_NFe_Emissao : XtraUserControl
	{
		#region Variáveis e Construtor
		/// <summary>
		/// Key positioned to show "no value". Pegar maps it back to an empty string, so it never
		/// reaches the note object.
		/// </summary>
		private const string cntItem_Vazio = "-1";
		/// <summary>
		/// Caption passed to the three optional lists: debit type, credit type and intermediary.
		/// </summary>
		private const string cntTexto_Nao_Se_Aplica = "<NÃO SE APLICA>";

		/// <summary>
		/// Read and set only in Carregar_Listas.
		/// </summary>
		private bool myListas_Carregadas;

		public uscNota_Fiscal_Propria_Inclusao_NFe_Emissao()
		{
			InitializeComponent();

			// Ambiente is display only and is filled by Carregar from sAmbiente, so keyboard focus
			// skips it.
			textEdit_Ambiente.TabStop = false;
			// 18 fits a formatted CNPJ: 14 digits plus 4 separators.
			textEdit_Intermediador_CNPJ.Properties.MaxLength = 18;
			// Atualizar_Objeto trims this text before storing it.
			textEdit_idCadIntTran.Properties.MaxLength = 60;

			// Both handlers also fire while Carregar positions the combos, not only on user
			// changes.
			comboBoxEdit_Finalidade.SelectedIndexChanged += delegate { Ajustar_Finalidade(); };
			comboBoxEdit_indIntermed.SelectedIndexChanged += delegate { Ajustar_Intermediador(); };
		}
		#endregion

		#region Métodos
		private void Carregar_Listas()
		{
			// The lists load once per control, so later calls open no connection.
			if (myListas_Carregadas) return;

			// One connection is shared by all five loaders and closed in the finally block even
			// when a load throws.
			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			try
			{
				//Emissão:
				comboBoxEdit_Tipo_Emissao.CALTARIX_Carregar_SPED_NFe_tpEmis(objConexao, BriveVan.Componentes.Extensoes.ExtComboBoxEdit.SPED_NFe_tpEmis_Modelo.NFe_55, false, "<NÃO DEFINIDO>");
				comboBoxEdit_Finalidade.CALTARIX_Carregar_SPED_NFe_finNFe(objConexao, false, "<NÃO DEFINIDO>");

				//Notas de Débito e Crédito:
				comboBoxEdit_tpNFDebito.CALTARIX_Carregar_SPED_NFe_tpNFDebito(objConexao, true, cntTexto_Nao_Se_Aplica);
				comboBoxEdit_tpNFCredito.CALTARIX_Carregar_SPED_NFe_tpNFCredito(objConexao, true, cntTexto_Nao_Se_Aplica);

				//Intermediador:
				comboBoxEdit_indIntermed.CALTARIX_Carregar_SPED_NFe_indIntermed(objConexao, true, cntTexto_Nao_Se_Aplica);

				// Set only after every list has loaded. If one load throws, the next Carregar
				// tries again.
				myListas_Carregadas = true;
			}
			finally
			{
				if (objConexao.Estado_Conexao == ConnectionState.Open)
					objConexao.Fechar();
			}
		}

		public void Bloquear(bool bBloquear)
		{
			// Locks or unlocks only the five user-editable fields.
			UtilNota_Fiscal_Propria.Travar(bBloquear, comboBoxEdit_Tipo_Emissao, comboBoxEdit_Finalidade,
				comboBoxEdit_indIntermed, textEdit_Intermediador_CNPJ, textEdit_idCadIntTran);

			// Travar above covers only these fields. The dependent fields are recalculated here so
			// they follow the new lock state.
			Ajustar_Finalidade();
			Ajustar_Intermediador();
		}

		private void Ajustar_Finalidade()
		{
			// With no selection the key is empty, so neither the debit nor the credit branch
			// applies.
			string sFinalidade = (comboBoxEdit_Finalidade.SelectedIndex >= 0) ?
				comboBoxEdit_Finalidade.CALTARIX_Pegar_Item().Chave : string.Empty;

			//5 = NF de Crédito: habilita o Tipo de NF de Crédito.
			//6 = NF de Débito: habilita o Tipo de NF de Débito.
			bool bDebito = sFinalidade == "6";
			// Example: key "5" gives bCredito true. The credit type unlocks unless Finalidade is
			// read-only, while the debit type is locked and reset to "-1".
			bool bCredito = sFinalidade == "5";

			// Also stays locked while Finalidade is read-only, so Bloquear(true) is not undone
			// when the purpose is debit or credit.
			UtilNota_Fiscal_Propria.Travar(!bDebito || comboBoxEdit_Finalidade.ReadOnly, comboBoxEdit_tpNFDebito);
			UtilNota_Fiscal_Propria.Travar(!bCredito || comboBoxEdit_Finalidade.ReadOnly, comboBoxEdit_tpNFCredito);

			// Clears a type that no longer applies. The count check covers Bloquear running before
			// Carregar has filled the lists.
			if (!bDebito && comboBoxEdit_tpNFDebito.Properties.Items.Count > 0)
				comboBoxEdit_tpNFDebito.CALTARIX_Posicionar_Item(cntItem_Vazio);

			if (!bCredito && comboBoxEdit_tpNFCredito.Properties.Items.Count > 0)
				comboBoxEdit_tpNFCredito.CALTARIX_Posicionar_Item(cntItem_Vazio);
		}

		private void Ajustar_Intermediador()
		{
			// The index check short-circuits, so no item is read when nothing is selected.
			bool bIntermed = (comboBoxEdit_indIntermed.SelectedIndex >= 0)
				&& (comboBoxEdit_indIntermed.CALTARIX_Pegar_Item().Chave == "1");

			// Example: key "0" locks both fields and the block below empties them. Key "1" unlocks
			// them when indIntermed is editable.
			UtilNota_Fiscal_Propria.Travar(!bIntermed || comboBoxEdit_indIntermed.ReadOnly,
				textEdit_Intermediador_CNPJ, textEdit_idCadIntTran);

			// Any key other than "1", including no selection, clears both fields, so
			// Atualizar_Objeto then writes empty values.
			if (!bIntermed)
			{
				textEdit_Intermediador_CNPJ.Text = string.Empty;
				textEdit_idCadIntTran.Text = string.Empty;
			}
		}

		/// <summary>
		/// Reverses Carregar. Each combo goes through Pegar, so a placeholder or an unselected
		/// combo is stored as an empty string.
		/// </summary>
		public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
		{
			//Emissão:
			clsNota_Fiscal_Propria_NFe_Gravado objNFe_Gravado = objNota_Fiscal_Propria.NFe_Gravado;

			objNFe_Gravado.Tipo_Emissao = Pegar(comboBoxEdit_Tipo_Emissao);
			objNFe_Gravado.Finalidade = Pegar(comboBoxEdit_Finalidade);
			objNFe_Gravado.tpNFDebito = Pegar(comboBoxEdit_tpNFDebito);
			objNFe_Gravado.tpNFCredito = Pegar(comboBoxEdit_tpNFCredito);

			//Intermediador:
			clsNota_Fiscal_Eletronica objNFe = objNota_Fiscal_Propria.Nota_Fiscal_Eletronica;
			// Empty when the combo shows the placeholder or has no selection.
			string sInd = Pegar(comboBoxEdit_indIntermed);

			// Any other value, including empty, becomes _undefined.
			objNFe.Intermediador_Indicador = (sInd == "1") ? clsNota_Fiscal_Eletronica.eindIntermed.Com_Intermediador :
				(sInd == "0") ? clsNota_Fiscal_Eletronica.eindIntermed.Sem_Intermediador : clsNota_Fiscal_Eletronica.eindIntermed.Nao_Informado;

			// Stored without formatting. Carregar formats it again for display.
			objNFe.Intermediador_CNPJ = textEdit_Intermediador_CNPJ.Text.CALTARIX_Pegar_CNPJ_Sem_Formatacao();
			// Only surrounding spaces are removed; the inner text is stored as typed.
			objNFe.Intermediador_idCadIntTran = textEdit_idCadIntTran.Text.Trim();
		}

		/// <summary>
		/// The lists must be loaded before any positioning, or the stored keys would find no
		/// matching items.
		/// </summary>
		public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria, string sAmbiente)
		{
			Carregar_Listas();

			//Emissão:
			clsNota_Fiscal_Propria_NFe_Gravado objNFe_Gravado = objNota_Fiscal_Propria.NFe_Gravado;

			// Shown as given and never written back by Atualizar_Objeto.
			textEdit_Ambiente.Text = sAmbiente;

			comboBoxEdit_Tipo_Emissao.CALTARIX_Posicionar_Item(objNFe_Gravado.Tipo_Emissao);
			comboBoxEdit_Finalidade.CALTARIX_Posicionar_Item(objNFe_Gravado.Finalidade);
			// An empty stored type selects the placeholder item, which Pegar turns back into an
			// empty string.
			comboBoxEdit_tpNFDebito.CALTARIX_Posicionar_Item(objNFe_Gravado.tpNFDebito == string.Empty ? cntItem_Vazio : objNFe_Gravado.tpNFDebito);
			comboBoxEdit_tpNFCredito.CALTARIX_Posicionar_Item(objNFe_Gravado.tpNFCredito == string.Empty ? cntItem_Vazio : objNFe_Gravado.tpNFCredito);

			//Intermediador:
			clsNota_Fiscal_Eletronica objNFe = objNota_Fiscal_Propria.Nota_Fiscal_Eletronica;

			// Undefined maps to the empty item. Otherwise the key is the enum's numeric value,
			// which must match the "0" and "1" keys read back in Atualizar_Objeto.
			comboBoxEdit_indIntermed.CALTARIX_Posicionar_Item((objNFe.Intermediador_Indicador == clsNota_Fiscal_Eletronica.eindIntermed.Nao_Informado) ?
				cntItem_Vazio : ((int)objNFe.Intermediador_Indicador).ToString());

			// A null CNPJ is treated as empty before formatting.
			textEdit_Intermediador_CNPJ.Text = (objNFe.Intermediador_CNPJ ?? string.Empty)
				.CALTARIX_Formatar_CNPJ_CPF();

			textEdit_idCadIntTran.Text = objNFe.Intermediador_idCadIntTran ?? string.Empty;

			// Runs again once every value is in place. The change handlers that fired while
			// positioning ran before the note types and the CNPJ were loaded, so the final locks
			// and resets are applied here.
			Ajustar_Finalidade();
			Ajustar_Intermediador();
		}

		/// <summary>
		/// Example: the placeholder key "-1" returns "", a key "2" returns "2", and SelectedIndex
		/// -1 returns "" without reading any item.
		/// </summary>
		private static string Pegar(ComboBoxEdit objCombo)
		{
			if (objCombo.SelectedIndex < 0) return string.Empty;

			string sValor = objCombo.CALTARIX_Pegar_Item().Chave;

			if (sValor == cntItem_Vazio) return string.Empty;

			return sValor;
		}
		#endregion

		#region Designer
		private IContainer components;
		private LayoutControl layoutControl1;
		private LayoutControlGroup Root;
		private TextEdit textEdit_Ambiente;
		private ComboBoxEdit comboBoxEdit_Tipo_Emissao;
		private ComboBoxEdit comboBoxEdit_Finalidade;
		private ComboBoxEdit comboBoxEdit_tpNFDebito;
		private ComboBoxEdit comboBoxEdit_tpNFCredito;
		private ComboBoxEdit comboBoxEdit_indIntermed;
		private TextEdit textEdit_Intermediador_CNPJ;
		private TextEdit textEdit_idCadIntTran;
		private LayoutControlItem layoutControlItem_Ambiente;
		private LayoutControlItem layoutControlItem_Tipo_Emissao;
		private LayoutControlItem layoutControlItem_Finalidade;
		private LayoutControlItem layoutControlItem_tpNFDebito;
		private LayoutControlItem layoutControlItem_tpNFCredito;
		private LayoutControlItem layoutControlItem_indIntermed;
		private LayoutControlItem layoutControlItem_Intermediador_CNPJ;
		private LayoutControlItem layoutControlItem_idCadIntTran;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out three rows, 40 pixels high each, in a 1000 by 120 area. The rows hold Ambiente,
		/// Tipo_Emissao and Finalidade; then the debit and credit types; then the indicator, CNPJ
		/// and ID. Each BeginInit is paired with an EndInit after the properties are set.
		/// </summary>
		private void InitializeComponent()
		{
			layoutControl1 = new LayoutControl();
			textEdit_Ambiente = new TextEdit();
			comboBoxEdit_Tipo_Emissao = new ComboBoxEdit();
			comboBoxEdit_Finalidade = new ComboBoxEdit();
			comboBoxEdit_tpNFDebito = new ComboBoxEdit();
			comboBoxEdit_tpNFCredito = new ComboBoxEdit();
			comboBoxEdit_indIntermed = new ComboBoxEdit();
			textEdit_Intermediador_CNPJ = new TextEdit();
			textEdit_idCadIntTran = new TextEdit();
			Root = new LayoutControlGroup();
			layoutControlItem_Ambiente = new LayoutControlItem();
			layoutControlItem_Tipo_Emissao = new LayoutControlItem();
			layoutControlItem_Finalidade = new LayoutControlItem();
			layoutControlItem_tpNFDebito = new LayoutControlItem();
			layoutControlItem_tpNFCredito = new LayoutControlItem();
			layoutControlItem_indIntermed = new LayoutControlItem();
			layoutControlItem_Intermediador_CNPJ = new LayoutControlItem();
			layoutControlItem_idCadIntTran = new LayoutControlItem();
			((ISupportInitialize)layoutControl1).BeginInit();
			layoutControl1.SuspendLayout();
			((ISupportInitialize)textEdit_Ambiente.Properties).BeginInit();
			((ISupportInitialize)comboBoxEdit_Tipo_Emissao.Properties).BeginInit();
			((ISupportInitialize)comboBoxEdit_Finalidade.Properties).BeginInit();
			((ISupportInitialize)comboBoxEdit_tpNFDebito.Properties).BeginInit();
			((ISupportInitialize)comboBoxEdit_tpNFCredito.Properties).BeginInit();
			((ISupportInitialize)comboBoxEdit_indIntermed.Properties).BeginInit();
			((ISupportInitialize)textEdit_Intermediador_CNPJ.Properties).BeginInit();
			((ISupportInitialize)textEdit_idCadIntTran.Properties).BeginInit();
			((ISupportInitialize)Root).BeginInit();
			((ISupportInitialize)layoutControlItem_Ambiente).BeginInit();
			((ISupportInitialize)layoutControlItem_Tipo_Emissao).BeginInit();
			((ISupportInitialize)layoutControlItem_Finalidade).BeginInit();
			((ISupportInitialize)layoutControlItem_tpNFDebito).BeginInit();
			((ISupportInitialize)layoutControlItem_tpNFCredito).BeginInit();
			((ISupportInitialize)layoutControlItem_indIntermed).BeginInit();
			((ISupportInitialize)layoutControlItem_Intermediador_CNPJ).BeginInit();
			((ISupportInitialize)layoutControlItem_idCadIntTran).BeginInit();
			SuspendLayout();
			//
			// layoutControl1
			//
			layoutControl1.Controls.Add(textEdit_Ambiente);
			layoutControl1.Controls.Add(comboBoxEdit_Tipo_Emissao);
			layoutControl1.Controls.Add(comboBoxEdit_Finalidade);
			layoutControl1.Controls.Add(comboBoxEdit_tpNFDebito);
			layoutControl1.Controls.Add(comboBoxEdit_tpNFCredito);
			layoutControl1.Controls.Add(comboBoxEdit_indIntermed);
			layoutControl1.Controls.Add(textEdit_Intermediador_CNPJ);
			layoutControl1.Controls.Add(textEdit_idCadIntTran);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.Root = Root;
			layoutControl1.Size = new Size(1000, 120);
			layoutControl1.TabIndex = 0;
			layoutControl1.Text = "layoutControl1";
			//
			// textEdit_Ambiente
			//
			textEdit_Ambiente.Location = new Point(2, 18);
			textEdit_Ambiente.Name = "textEdit_Ambiente";
			textEdit_Ambiente.Properties.ReadOnly = true;
			textEdit_Ambiente.Size = new Size(196, 20);
			textEdit_Ambiente.StyleController = layoutControl1;
			textEdit_Ambiente.TabIndex = 4;
			textEdit_Ambiente.TabStop = false;
			//
			// comboBoxEdit_Tipo_Emissao
			//
			comboBoxEdit_Tipo_Emissao.Location = new Point(202, 18);
			comboBoxEdit_Tipo_Emissao.Name = "comboBoxEdit_Tipo_Emissao";
			comboBoxEdit_Tipo_Emissao.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboBoxEdit_Tipo_Emissao.Size = new Size(396, 20);
			comboBoxEdit_Tipo_Emissao.StyleController = layoutControl1;
			comboBoxEdit_Tipo_Emissao.TabIndex = 5;
			//
			// comboBoxEdit_Finalidade
			//
			comboBoxEdit_Finalidade.Location = new Point(602, 18);
			comboBoxEdit_Finalidade.Name = "comboBoxEdit_Finalidade";
			comboBoxEdit_Finalidade.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboBoxEdit_Finalidade.Size = new Size(396, 20);
			comboBoxEdit_Finalidade.StyleController = layoutControl1;
			comboBoxEdit_Finalidade.TabIndex = 6;
			//
			// comboBoxEdit_tpNFDebito
			//
			comboBoxEdit_tpNFDebito.Location = new Point(2, 58);
			comboBoxEdit_tpNFDebito.Name = "comboBoxEdit_tpNFDebito";
			comboBoxEdit_tpNFDebito.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboBoxEdit_tpNFDebito.Size = new Size(496, 20);
			comboBoxEdit_tpNFDebito.StyleController = layoutControl1;
			comboBoxEdit_tpNFDebito.TabIndex = 7;
			//
			// comboBoxEdit_tpNFCredito
			//
			comboBoxEdit_tpNFCredito.Location = new Point(502, 58);
			comboBoxEdit_tpNFCredito.Name = "comboBoxEdit_tpNFCredito";
			comboBoxEdit_tpNFCredito.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboBoxEdit_tpNFCredito.Size = new Size(496, 20);
			comboBoxEdit_tpNFCredito.StyleController = layoutControl1;
			comboBoxEdit_tpNFCredito.TabIndex = 8;
			//
			// comboBoxEdit_indIntermed
			//
			comboBoxEdit_indIntermed.Location = new Point(2, 98);
			comboBoxEdit_indIntermed.Name = "comboBoxEdit_indIntermed";
			comboBoxEdit_indIntermed.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			comboBoxEdit_indIntermed.Size = new Size(496, 20);
			comboBoxEdit_indIntermed.StyleController = layoutControl1;
			comboBoxEdit_indIntermed.TabIndex = 9;
			//
			// textEdit_Intermediador_CNPJ
			//
			textEdit_Intermediador_CNPJ.Location = new Point(502, 98);
			textEdit_Intermediador_CNPJ.Name = "textEdit_Intermediador_CNPJ";
			textEdit_Intermediador_CNPJ.Size = new Size(196, 20);
			textEdit_Intermediador_CNPJ.StyleController = layoutControl1;
			textEdit_Intermediador_CNPJ.TabIndex = 10;
			//
			// textEdit_idCadIntTran
			//
			textEdit_idCadIntTran.Location = new Point(702, 98);
			textEdit_idCadIntTran.Name = "textEdit_idCadIntTran";
			textEdit_idCadIntTran.Size = new Size(296, 20);
			textEdit_idCadIntTran.StyleController = layoutControl1;
			textEdit_idCadIntTran.TabIndex = 11;
			//
			// Root
			//
			Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
			Root.GroupBordersVisible = false;
			Root.Items.AddRange(new BaseLayoutItem[] {
				layoutControlItem_Ambiente,
				layoutControlItem_Tipo_Emissao,
				layoutControlItem_Finalidade,
				layoutControlItem_tpNFDebito,
				layoutControlItem_tpNFCredito,
				layoutControlItem_indIntermed,
				layoutControlItem_Intermediador_CNPJ,
				layoutControlItem_idCadIntTran});
			Root.Name = "Root";
			Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			Root.Size = new Size(1000, 120);
			Root.TextVisible = false;
			//
			// layoutControlItem_Ambiente
			//
			layoutControlItem_Ambiente.Control = textEdit_Ambiente;
			layoutControlItem_Ambiente.Location = new Point(0, 0);
			layoutControlItem_Ambiente.Name = "layoutControlItem_Ambiente";
			layoutControlItem_Ambiente.Size = new Size(200, 40);
			layoutControlItem_Ambiente.Text = "Ambiente:";
			layoutControlItem_Ambiente.TextLocation = Locations.Top;
			//
			// layoutControlItem_Tipo_Emissao
			//
			layoutControlItem_Tipo_Emissao.Control = comboBoxEdit_Tipo_Emissao;
			layoutControlItem_Tipo_Emissao.Location = new Point(200, 0);
			layoutControlItem_Tipo_Emissao.Name = "layoutControlItem_Tipo_Emissao";
			layoutControlItem_Tipo_Emissao.Size = new Size(400, 40);
			layoutControlItem_Tipo_Emissao.Text = "Tipo de Emissão <tpEmis>:";
			layoutControlItem_Tipo_Emissao.TextLocation = Locations.Top;
			//
			// layoutControlItem_Finalidade
			//
			layoutControlItem_Finalidade.Control = comboBoxEdit_Finalidade;
			layoutControlItem_Finalidade.Location = new Point(600, 0);
			layoutControlItem_Finalidade.Name = "layoutControlItem_Finalidade";
			layoutControlItem_Finalidade.Size = new Size(400, 40);
			layoutControlItem_Finalidade.Text = "Finalidade <finNFe>:";
			layoutControlItem_Finalidade.TextLocation = Locations.Top;
			//
			// layoutControlItem_tpNFDebito
			//
			layoutControlItem_tpNFDebito.Control = comboBoxEdit_tpNFDebito;
			layoutControlItem_tpNFDebito.Location = new Point(0, 40);
			layoutControlItem_tpNFDebito.Name = "layoutControlItem_tpNFDebito";
			layoutControlItem_tpNFDebito.Size = new Size(500, 40);
			layoutControlItem_tpNFDebito.Text = "Tipo Nota Débito <tpNFDebito>:";
			layoutControlItem_tpNFDebito.TextLocation = Locations.Top;
			//
			// layoutControlItem_tpNFCredito
			//
			layoutControlItem_tpNFCredito.Control = comboBoxEdit_tpNFCredito;
			layoutControlItem_tpNFCredito.Location = new Point(500, 40);
			layoutControlItem_tpNFCredito.Name = "layoutControlItem_tpNFCredito";
			layoutControlItem_tpNFCredito.Size = new Size(500, 40);
			layoutControlItem_tpNFCredito.Text = "Tipo Nota Crédito <tpNFCredito>:";
			layoutControlItem_tpNFCredito.TextLocation = Locations.Top;
			//
			// layoutControlItem_indIntermed
			//
			layoutControlItem_indIntermed.Control = comboBoxEdit_indIntermed;
			layoutControlItem_indIntermed.Location = new Point(0, 80);
			layoutControlItem_indIntermed.Name = "layoutControlItem_indIntermed";
			layoutControlItem_indIntermed.Size = new Size(500, 40);
			layoutControlItem_indIntermed.Text = "Intermediador ou Marketplace <indIntermed>:";
			layoutControlItem_indIntermed.TextLocation = Locations.Top;
			//
			// layoutControlItem_Intermediador_CNPJ
			//
			layoutControlItem_Intermediador_CNPJ.Control = textEdit_Intermediador_CNPJ;
			layoutControlItem_Intermediador_CNPJ.Location = new Point(500, 80);
			layoutControlItem_Intermediador_CNPJ.Name = "layoutControlItem_Intermediador_CNPJ";
			layoutControlItem_Intermediador_CNPJ.Size = new Size(200, 40);
			layoutControlItem_Intermediador_CNPJ.Text = "CNPJ do Intermediador:";
			layoutControlItem_Intermediador_CNPJ.TextLocation = Locations.Top;
			//
			// layoutControlItem_idCadIntTran
			//
			layoutControlItem_idCadIntTran.Control = textEdit_idCadIntTran;
			layoutControlItem_idCadIntTran.Location = new Point(700, 80);
			layoutControlItem_idCadIntTran.Name = "layoutControlItem_idCadIntTran";
			layoutControlItem_idCadIntTran.Size = new Size(300, 40);
			layoutControlItem_idCadIntTran.Text = "Identificação no Intermediador <idCadIntTran>:";
			layoutControlItem_idCadIntTran.TextLocation = Locations.Top;
			//
			// uscNota_Fiscal_Propria_Inclusao_NFe_Emissao
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl1);
			Name = "uscNota_Fiscal_Propria_Inclusao_NFe_Emissao";
			Size = new Size(1000, 120);
			((ISupportInitialize)layoutControl1).EndInit();
			layoutControl1.ResumeLayout(false);
			((ISupportInitialize)textEdit_Ambiente.Properties).EndInit();
			((ISupportInitialize)comboBoxEdit_Tipo_Emissao.Properties).EndInit();
			((ISupportInitialize)comboBoxEdit_Finalidade.Properties).EndInit();
			((ISupportInitialize)comboBoxEdit_tpNFDebito.Properties).EndInit();
			((ISupportInitialize)comboBoxEdit_tpNFCredito.Properties).EndInit();
			((ISupportInitialize)comboBoxEdit_indIntermed.Properties).EndInit();
			((ISupportInitialize)textEdit_Intermediador_CNPJ.Properties).EndInit();
			((ISupportInitialize)textEdit_idCadIntTran.Properties).EndInit();
			((ISupportInitialize)Root).EndInit();
			((ISupportInitialize)layoutControlItem_Ambiente).EndInit();
			((ISupportInitialize)layoutControlItem_Tipo_Emissao).EndInit();
			((ISupportInitialize)layoutControlItem_Finalidade).EndInit();
			((ISupportInitialize)layoutControlItem_tpNFDebito).EndInit();
			((ISupportInitialize)layoutControlItem_tpNFCredito).EndInit();
			((ISupportInitialize)layoutControlItem_indIntermed).EndInit();
			((ISupportInitialize)layoutControlItem_Intermediador_CNPJ).EndInit();
			((ISupportInitialize)layoutControlItem_idCadIntTran).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}

/*
 * Edits one item line of an incoming fiscal document: product, movement type, CFOP, quantity and
 * price, CST codes, ICMS ST, FCI and, optionally, hand-entered ICMS and IPI bases, values and
 * credits. The constructor sets the input masks and wires the events. Preparar must then set the
 * branch and issuer and fill the lists before Carregar copies an existing line into the fields.
 * Pegar_Linha validates the screen and writes it back into a line. While Carregar runs, the shared
 * flag myCarregando stops the suggestion and suggested-price handlers from overwriting loaded
 * values. Suggestions from Motor_Entrada_Documentos only fill fields that are still empty or zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Componentes.Util;
using BriveVan.Objetos;

using CALTARIX;

using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using Entrada_Documento = BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;

namespace BriveVan.Fiscal.Entrada_Documentos
{
	public partial class uscEntrada_Documentos_Item_Editor : XtraUserControl
	{
		/// <summary>
		/// Display masks: quantities and weight use four decimals, unit prices six, money values
		/// two and percentages two. For example, 1234.5 in the quantity field shows as 1,234.5000.
		/// </summary>
		private const string cntMascara_Quantidade = "#,###,###,##0.0000";
		private const string cntMascara_Unitario = "#,###,###,##0.000000";
		private const string cntMascara_Valor = "#,###,###,##0.00";
		private const string cntMascara_Percentual = "##0.00";

		// emitente do documento: usado nas informacoes do produto e na sugestao do item
		private Entrada_Documento.eEmitente myEmitente_Tipo;
		/// <summary>
		/// Both start empty and stay empty until Preparar runs. Sugerir, Aplicar_Preco_Sugerido and
		/// Mostrar_Informacoes_Produto pass them to the motor as they are.
		/// </summary>
		private string myFilial = string.Empty;
		private string myEmitente_Pkey = string.Empty;

		// liga enquanto Carregar preenche os campos: a sugestao e o preco sugerido nao disparam
		private bool myCarregando = false;

		/// <summary>
		/// Registro key under which the index of the chosen price criterion is stored as text, so
		/// the choice is kept for the next time the editor opens.
		/// </summary>
		private const string cntRegistro_Preco_Sugerido = "uscEntrada_Documentos_Item_Editor.comboBoxEdit_Preco_Sugerido.SelectedIndex";

		/// <summary>
		/// Addresses opened by the two FCI buttons through Abrir_Site.
		/// </summary>
		private const string cntSite_FCI_Portal = "http://www.fazenda.sp.gov.br/fci/";
		private const string cntSite_FCI_Consulta = "https://www.fazenda.sp.gov.br/CCIWEB/Pages/ConsultaPublica.aspx";

		public uscEntrada_Documentos_Item_Editor()
		{
			// Must run first, because Inicializar_Componentes works on the controls that the
			// designer code creates.
			InitializeComponent();
			Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Quantidade);
			textEdit_Unitario.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Unitario);
			textEdit_Total.CALTARIX_Ajustar_Campo_Numerico(false, cntMascara_Valor);
			textEdit_Peso.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Quantidade);
			textEdit_Diferenca_ICMS.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Percentual);
			textEdit_ICMS_Aliquota.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Percentual);
			textEdit_ICMS_Reducao.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Percentual);
			textEdit_IPI_Aliquota.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Percentual);
			textEdit_ST_Base.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Valor);
			textEdit_ST_Valor.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Valor);
			textEdit_ST_IVA.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Percentual);

			textEdit_Total.TabStop = false;

			// so tipos de movimento de compra valem na entrada de documento
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
			// Restricts the movement-type lookup to entry types. The "all" option is turned off
			// just above, so the user has to choose one real type.
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada;

			// quantidade ou unitario mudaram: o total recalcula
			textEdit_Quantidade.EditValueChanged += (s, e) => Atualizar_Total();
			// Both fields feed Atualizar_Total, so editing either one, or setting either in code,
			// recalculates the read-only total.
			textEdit_Unitario.EditValueChanged += (s, e) => Atualizar_Total();

			// produto escolhido: sugere CFOP e CST, mostra NCM e referencia e traz o preco sugerido
			caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
			{
				// Sugerir runs first; it returns at once while loading. The NCM and reference are
				// always refreshed. The price is applied only outside Carregar, so a loaded unit
				// price is not replaced.
				Sugerir();
				Mostrar_Informacoes_Produto();
				if (!myCarregando)
				{
					// false means the suggested price only fills a unit price that is still zero.
					Aplicar_Preco_Sugerido(false);
				}
			};

			// tipo de movimento escolhido: pode sugerir CFOP e CST
			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Sugerir();

			// NCM e referencia sao do emitente: so aparecem, nao se editam
			textEdit_Referencia.Properties.ReadOnly = true;
			textEdit_Referencia.TabStop = false;
			textEdit_NCM.Properties.ReadOnly = true;
			textEdit_NCM.TabStop = false;

			// o FCI e um codigo de 36 caracteres (8-4-4-4-12, com hifens)
			textEdit_FCI.Properties.MaxLength = 36;

			// lista de precos que pode ser aplicada ao unitario do item
			comboBoxEdit_Preco_Sugerido.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// Aplicar_Preco_Sugerido casts the selected index straight to
			// eCriterio_Preco_Sugerido, so the order of these nine entries must match that enum.
			comboBoxEdit_Preco_Sugerido.Properties.Items.AddRange(new object[] {
				"ÚLTIMA NOTA DE COMPRA",
				"ÚLTIMA NOTA DE COMPRA DO MESMO FORNECEDOR",
				"COTAÇÃO NO CADASTRO PARA ESTE FORNECEDOR",
				"CUSTO DE REPOSIÇÃO DO CADASTRO",
				"PREÇO DE TABELA DO CADASTRO",
				"PREÇO DE VENDA - LISTA 1",
				"PREÇO DE VENDA - LISTA 2",
				"PREÇO DE VENDA - LISTA 3",
				"PREÇO DE VENDA - LISTA 4" });

			// Restores the saved criterion. A missing or non-numeric value leaves 0 and any error
			// from Registro is ignored. An out-of-range index also falls back to 0; for example, a
			// stored "12" becomes 0 because there are nine entries. The handler is attached only
			// afterwards, so this restore neither saves nor applies a price.
			int iCriterio = 0;
			try { int.TryParse(Registro.Pegar(cntRegistro_Preco_Sugerido), out iCriterio); }
			catch { }
			comboBoxEdit_Preco_Sugerido.SelectedIndex = (iCriterio >= 0 && iCriterio < comboBoxEdit_Preco_Sugerido.Properties.Items.Count) ? iCriterio : 0;

			comboBoxEdit_Preco_Sugerido.SelectedIndexChanged += (s, e) =>
			{
				// During Carregar, changing the list neither saves the choice nor touches the unit
				// price.
				if (myCarregando)
				{
					return;
				}

				// A failed registry write is ignored; the price is still applied.
				try { Registro.Setar(cntRegistro_Preco_Sugerido, comboBoxEdit_Preco_Sugerido.SelectedIndex.ToString()); }
				catch { }

				// muda o preco unitario na hora, do jeito que esta na lista escolhida
				Aplicar_Preco_Sugerido(true);
			};

			// botoes do FCI: portal da FCI e consulta publica da FCI
			simpleButton_FCI_Portal.Click += (s, e) => Abrir_Site(cntSite_FCI_Portal);
			simpleButton_FCI_Consulta.Click += (s, e) => Abrir_Site(cntSite_FCI_Consulta);

			// impostos informados a mao: mascaras dos campos e liberacao pelo checkEdit
			foreach (TextEdit cntCampo_Inf in Campos_Informados())
			{
				// All ten hand-entered fields first get the money mask. The two credit rate fields
				// are then switched to the percentage mask just below.
				cntCampo_Inf.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Valor);
			}

			textEdit_Inf_Cred_ICMS_Aliquota.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Percentual);
			textEdit_Inf_Cred_IPI_Aliquota.CALTARIX_Ajustar_Campo_Numerico(true, cntMascara_Percentual);

			checkEdit_Informados.CheckedChanged += (s, e) => Liberar_Informados();

			// CheckedChanged fires only on a change, so the current state is applied once here to
			// lock or unlock the fields at start-up.
			Liberar_Informados();
		}

		// campos dos impostos informados a mao
		private TextEdit[] Campos_Informados()
		{
			// The same list drives the masks, the locking in Liberar_Informados and the
			// negative-value check in Pegar_Linha, so a new hand-entered field must be added here.
			return new TextEdit[] {
				textEdit_Inf_ICMS_Base, textEdit_Inf_ICMS_Valor,
				textEdit_Inf_IPI_Base, textEdit_Inf_IPI_Valor,
				textEdit_Inf_Cred_ICMS_Base, textEdit_Inf_Cred_ICMS_Aliquota, textEdit_Inf_Cred_ICMS_Valor,
				textEdit_Inf_Cred_IPI_Base, textEdit_Inf_Cred_IPI_Aliquota, textEdit_Inf_Cred_IPI_Valor };
		}

		private void Liberar_Informados()
		{
			// Unchecked: every hand-entered field becomes read-only and is skipped by Tab.
			// Checked: all become editable.
			bool bLiberar = checkEdit_Informados.Checked;

			foreach (TextEdit cntCampo_Inf in Campos_Informados())
			{
				cntCampo_Inf.Properties.ReadOnly = !bLiberar;
				cntCampo_Inf.TabStop = bLiberar;
			}
		}

		// abre o site no navegador padrao do computador
		private void Abrir_Site(string sEndereco)
		{
			try
			{
				// UseShellExecute set to true lets the operating system open the address with its
				// default handler instead of treating it as a program path.
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(sEndereco) { UseShellExecute = true });
			}
			catch (Exception myErro)
			{
				// The failure is handed to Util.Erros.Processar_Erro and not rethrown, so the
				// button click ends normally.
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(myErro);
			}
		}

		// aplica no unitario o preco do criterio escolhido na lista.
		// bTrocar true: o preco novo sempre pisa no antigo; bTrocar false: so preenche quando o unitario
		// esta zerado. com a quantidade travada (item amarrado a pedido) o preco nao muda
		private void Aplicar_Preco_Sugerido(bool bTrocar)
		{
			// Steps are checked in order: a product and a criterion must exist, then the current
			// unit price, then the quantity lock. For example, with bTrocar false and a unit price
			// of 12.5 it stops; with a unit price of 0 it goes on to the motor.
			clsProduto myProduto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;

			if (myProduto == null || comboBoxEdit_Preco_Sugerido.SelectedIndex < 0)
			{
				return;
			}

			if (!bTrocar && textEdit_Unitario.CALTARIX_ToDecimal(0) != 0m)
			{
				return; // unitario ja preenchido: nao mexe
			}

			// Carregar sets the quantity read-only when the item has orders, so this flag doubles
			// as the "tied to an order" test here and in Focus.
			bool bLe_Qtd = !textEdit_Quantidade.Properties.ReadOnly;

			if (!bLe_Qtd)
			{
				return; // item amarrado a pedido: preco fica como esta
			}

			try
			{
				decimal cPreco;

				// The motor reports failure by returning an Exception instead of throwing. It is
				// rethrown so that the single catch below handles both kinds of error.
				Exception myErro_Motor = Motor_Entrada_Documentos.Sugerir_Preco(myProduto.Pkey, (Motor_Entrada_Documentos.eCriterio_Preco_Sugerido)comboBoxEdit_Preco_Sugerido.SelectedIndex, myEmitente_Pkey, out cPreco);

				if (myErro_Motor != null)
				{
					throw myErro_Motor;
				}

				// Setting EditValue raises EditValueChanged, so the total is recalculated with the
				// new price.
				textEdit_Unitario.EditValue = cPreco;
			}
			catch (Exception myErro)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(myErro);
			}
		}

		private void Mostrar_Informacoes_Produto()
		{
			// Both fields are cleared first, so a missing product or a failed lookup leaves them
			// blank rather than showing the previous product.
			textEdit_NCM.Text = string.Empty;
			textEdit_Referencia.Text = string.Empty;

			clsProduto myProduto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;

			if (myProduto == null)
			{
				return;
			}

			try
			{
				string sNCM;
				string sReferencia;

				Exception myErro_Motor = Motor_Entrada_Documentos.Pegar_Informacoes_Item(myProduto.Pkey, myEmitente_Tipo, myEmitente_Pkey, out sNCM, out sReferencia);

				if (myErro_Motor != null)
				{
					throw myErro_Motor;
				}

				// Keeps only the digits. When exactly eight remain, they are shown as 4.2.2; for
				// example, "84713012" or "8471.30.12" both become "8471.30.12". Any other length
				// shows the text exactly as returned.
				string sNCM_Numeros = new string(sNCM.Where(char.IsDigit).ToArray());
				textEdit_NCM.Text = sNCM_Numeros.Length == 8 ? sNCM_Numeros.Substring(0, 4) + "." + sNCM_Numeros.Substring(4, 2) + "." + sNCM_Numeros.Substring(6, 2) : sNCM;
				textEdit_Referencia.Text = sReferencia;
			}
			catch (Exception myErro)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(myErro);
			}
		}

		// carrega as listas e liga o editor a filial e ao emitente dos produtos
		public void Preparar(string sFilial, Entrada_Documento.eEmitente Emitente_Tipo, string sEmitente_Pkey, ConexaoSqlClient objConexao)
		{
			// A null branch or issuer key is stored as an empty string.
			myFilial = sFilial ?? string.Empty;
			myEmitente_Tipo = Emitente_Tipo;
			myEmitente_Pkey = sEmitente_Pkey ?? string.Empty;

			caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao);

			// Each CST list is filled from the connection, with "<NÃO DEFINIDO>" passed to the
			// loader.
			comboBoxEdit_CST_Origem.CALTARIX_Carregar_CST_ICMS_Origem(objConexao, false, "<NÃO DEFINIDO>");
			comboBoxEdit_CST_ICMS.CALTARIX_Carregar_CST_ICMS(objConexao, false, "<NÃO DEFINIDO>");
			comboBoxEdit_CST_IPI.CALTARIX_Carregar_CST_IPI(objConexao, false, "<NÃO DEFINIDO>");
			comboBoxEdit_CST_PIS.CALTARIX_Carregar_CST_PIS(objConexao, false, "<NÃO DEFINIDO>");
			comboBoxEdit_CST_COFINS.CALTARIX_Carregar_CST_COFINS(objConexao, false, "<NÃO DEFINIDO>");

			foreach (ComboBoxEdit cntLista_CST in Listas_CST())
			{
				// Leaves every CST list with nothing selected. Pegar_Codigo then returns empty and
				// Preencher_Vazio treats the list as free for a suggestion.
				cntLista_CST.SelectedIndex = -1;
			}
		}

		private ComboBoxEdit[] Listas_CST()
		{
			return new ComboBoxEdit[] { comboBoxEdit_CST_Origem, comboBoxEdit_CST_ICMS, comboBoxEdit_CST_IPI, comboBoxEdit_CST_PIS, comboBoxEdit_CST_COFINS };
		}

		// codigo do item numa lista de CST (vazio quando nada escolhido)
		private static string Pegar_Codigo(ComboBoxEdit objLista)
		{
			// Index -1 yields an empty code; otherwise the selected item's Chave is returned with
			// its edges trimmed.
			return objLista.SelectedIndex == -1 ? string.Empty : objLista.CALTARIX_Pegar_Item().Chave.Trim();
		}

		// posiciona a lista pelo codigo, sem espacos nas pontas
		private static void Posicionar(ComboBoxEdit objLista, string sCodigo)
		{
			// A null code is treated as an empty string before the list is positioned.
			Util.Diversos.Posicionar_comboBoxEdit(objLista, (sCodigo ?? string.Empty).Trim());
		}

		// so preenche o que o usuario ainda nao pos
		private static void Preencher_Vazio(ComboBoxEdit objLista, string sCodigo)
		{
			// A code is placed only when the list has no selection and the code is not blank, so a
			// choice the user already made is kept.
			if (objLista.SelectedIndex == -1 && !string.IsNullOrWhiteSpace(sCodigo))
			{
				Posicionar(objLista, sCodigo);
			}
		}

		private void Atualizar_Total()
		{
			// Empty fields count as 0. Math.Round uses banker's rounding by default, so 3 × 0.7825
			// = 2.3475 becomes 2.35, and 2.345 becomes 2.34.
			textEdit_Total.EditValue = Math.Round(textEdit_Quantidade.CALTARIX_ToDecimal(0) * textEdit_Unitario.CALTARIX_ToDecimal(0), 2);
		}

		private string Tipo_Movimento_Pkey
		{
			get
			{
				// Empty when no movement type is chosen; Pegar_Linha rejects the line in that
				// case.
				return caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento?.Pkey ?? string.Empty;
			}
		}

		// manda sugerir o CFOP e os CST pelo produto, tipo de movimento, filial e emitente
		private void Sugerir()
		{
			if (myCarregando)
			{
				return; // carregando o item: nao sugere por cima
			}

			clsProduto myProduto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;

			if (myProduto == null)
			{
				return;
			}

			try
			{
				Entrada_Documento_Item_Sugestao myItem_Sugestao;

				// The suggestion depends on the product, movement type, branch and issuer
				// together, so Preparar must already have run.
				Exception myErro_Motor = Motor_Entrada_Documentos.Sugerir_Item(myProduto.Pkey, Tipo_Movimento_Pkey, myFilial, myEmitente_Tipo, myEmitente_Pkey, out myItem_Sugestao);

				if (myErro_Motor != null)
				{
					throw myErro_Motor;
				}

				// With no suggestion, nothing on the screen changes.
				if (myItem_Sugestao == null)
				{
					return;
				}

				// The CFOP text box and each CST list are filled only where they are still blank
				// or unselected.
				Preencher_Vazio(textEdit_CFOP, myItem_Sugestao.CFOP);
				Preencher_Vazio(comboBoxEdit_CST_Origem, myItem_Sugestao.CST_ICMS_Origem);
				Preencher_Vazio(comboBoxEdit_CST_ICMS, myItem_Sugestao.CST_ICMS);
				Preencher_Vazio(comboBoxEdit_CST_IPI, myItem_Sugestao.CST_IPI);
				Preencher_Vazio(comboBoxEdit_CST_PIS, myItem_Sugestao.CST_PIS);
				Preencher_Vazio(comboBoxEdit_CST_COFINS, myItem_Sugestao.CST_COFINS);

				// reducao e aliquota de IPI da sugestao: so preenche quando o usuario ainda nao pos nada
				if (textEdit_ICMS_Reducao.CALTARIX_ToDecimal(0) == 0m && myItem_Sugestao.ICMS_Reducao_Base != 0m)
				{
					// A field holding 0 counts as not filled in, and a suggested 0 is never
					// written, so a value the user typed is never replaced.
					textEdit_ICMS_Reducao.EditValue = myItem_Sugestao.ICMS_Reducao_Base;
				}

				if (textEdit_IPI_Aliquota.CALTARIX_ToDecimal(0) == 0m && myItem_Sugestao.IPI_Aliquota != 0m)
				{
					textEdit_IPI_Aliquota.EditValue = myItem_Sugestao.IPI_Aliquota;
				}
			}
			catch (Exception myErro)
			{
				Util.Trabalho.Descansar();

				Util.Erros.Processar_Erro(myErro);
			}
		}

		// mesma regra: preenche o campo so quando ele esta vazio
		private void Preencher_Vazio(TextEdit objCampo, string sValor)
		{
			// The same rule as for the lists: a text field is written only when it is blank and
			// the suggested value is not.
			if (string.IsNullOrWhiteSpace(objCampo.Text) && !string.IsNullOrWhiteSpace(sValor))
			{
				objCampo.Text = sValor;
			}
		}

		public void Carregar(Entrada_Documentos_Item_Linha objLinha)
		{
			// The flag is reset in finally, so an exception during loading cannot leave
			// suggestions switched off. Events raised by the assignments below see the flag and
			// skip suggesting or pricing.
			myCarregando = true;
			try
			{
				Entrada_Documento_Item myItem = objLinha.Item;

				caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = objLinha.Produto;
				// Only the key is set on the movement type; the lookup control is left to match
				// it.
				caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = new Objetos.clsTipo_Movimento { Pkey = myItem.Tipo_Movimento_Pkey };

				textEdit_CFOP.Text = myItem.CFOP;
				textEdit_Quantidade.EditValue = myItem.Quantidade;
				textEdit_Unitario.EditValue = myItem.Unitario;
				textEdit_Peso.EditValue = myItem.Peso_Liquido_Unitario;
				textEdit_Diferenca_ICMS.EditValue = myItem.Diferenca_ICMS_Percentual;

				Posicionar(comboBoxEdit_CST_Origem, myItem.CST_ICMS_Origem);
				Posicionar(comboBoxEdit_CST_ICMS, myItem.CST_ICMS);
				textEdit_ICMS_Aliquota.EditValue = myItem.ICMS.Aliquota;
				textEdit_ICMS_Reducao.EditValue = myItem.ICMS_Reducao_Base;
				Posicionar(comboBoxEdit_CST_IPI, myItem.CST_IPI);
				textEdit_IPI_Aliquota.EditValue = myItem.IPI.Aliquota;
				Posicionar(comboBoxEdit_CST_PIS, myItem.CST_PIS);
				Posicionar(comboBoxEdit_CST_COFINS, myItem.CST_COFINS);

				textEdit_ST_Base.EditValue = myItem.ICMS_ST.Base;
				textEdit_ST_Valor.EditValue = myItem.ICMS_ST.Valor;
				textEdit_ST_IVA.EditValue = myItem.ICMS_ST_IVA;

				// Guid.Empty shows as a blank field. Any other FCI shows in the hyphenated
				// 36-character form, in upper case.
				textEdit_FCI.Text = myItem.FCI == Guid.Empty ? string.Empty : myItem.FCI.ToString().ToUpper();

				// Recalculates the total explicitly in case the quantity and unit price did not
				// change the field values and so raised no event.
				Atualizar_Total();

				// impostos informados a mao
				textEdit_Inf_ICMS_Base.EditValue = myItem.ICMS.Base;
				textEdit_Inf_ICMS_Valor.EditValue = myItem.ICMS.Valor;
				textEdit_Inf_IPI_Base.EditValue = myItem.IPI.Base;
				textEdit_Inf_IPI_Valor.EditValue = myItem.IPI.Valor;
				textEdit_Inf_Cred_ICMS_Base.EditValue = myItem.ICMS_Credito.Base;
				textEdit_Inf_Cred_ICMS_Aliquota.EditValue = myItem.ICMS_Credito.Aliquota;
				textEdit_Inf_Cred_ICMS_Valor.EditValue = myItem.ICMS_Credito.Valor;
				textEdit_Inf_Cred_IPI_Base.EditValue = myItem.IPI_Credito.Base;
				textEdit_Inf_Cred_IPI_Aliquota.EditValue = myItem.IPI_Credito.Aliquota;
				textEdit_Inf_Cred_IPI_Valor.EditValue = myItem.IPI_Credito.Valor;
				// Setting the check box last runs Liberar_Informados through CheckedChanged, which
				// locks or unlocks the hand-entered values set above.
				checkEdit_Informados.Checked = myItem.ICMS_IPI_Informados;
			}
			finally
			{
				myCarregando = false;
			}

			// item amarrado a pedido: o produto e a quantidade ficam travados
			bool bAmarrado = objLinha.Item.Pedidos != null && objLinha.Item.Pedidos.Count > 0;

			// Runs after the flag is cleared. An item with at least one order gets its product and
			// quantity locked; Focus and Aplicar_Preco_Sugerido read that lock later.
			caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_ReadOnly = bAmarrado;
			caltarixFiltro_Produto_Persistencia_Single.TabStop = !bAmarrado;
			textEdit_Quantidade.Properties.ReadOnly = bAmarrado;
			textEdit_Quantidade.TabStop = !bAmarrado;

			// Refreshes the NCM and reference for the loaded product with the issuer set in
			// Preparar.
			Mostrar_Informacoes_Produto();
		}

		// le a tela e devolve a linha (null quando ha erro). objLinha_Alterada vem em edicao; null e item novo
		public Entrada_Documentos_Item_Linha Pegar_Linha(Entrada_Documentos_Item_Linha objLinha_Alterada = null)
		{
			// Every check runs and all failures are shown together in one warning. The method then
			// returns null and leaves the line untouched.
			List<string> myErros = new List<string>();

			clsProduto myProduto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto;

			if (myProduto == null)
			{
				myErros.Add("Informe o produto.");
			}

			if (string.IsNullOrWhiteSpace(Tipo_Movimento_Pkey))
			{
				myErros.Add("Informe o tipo de movimento.");
			}

			if (string.IsNullOrWhiteSpace(textEdit_CFOP.Text))
			{
				myErros.Add("Informe o CFOP.");
			}

			// The quantity must be positive. The unit price may be zero but not negative.
			if (textEdit_Quantidade.CALTARIX_ToDecimal(0) <= 0)
			{
				myErros.Add("A quantidade precisa ser maior que zero.");
			}

			if (textEdit_Unitario.CALTARIX_ToDecimal(0) < 0)
			{
				myErros.Add("O valor unitário não pode ser negativo.");
			}

			// FCI vazio e aceito; se digitado, tem que estar no formato certo
			Guid myFCI = Guid.Empty;

			// A blank field is accepted as Guid.Empty. Guid.TryParse also accepts other Guid
			// layouts, such as 32 digits without hyphens.
			if (!string.IsNullOrWhiteSpace(textEdit_FCI.Text) && !Guid.TryParse(textEdit_FCI.Text.Trim(), out myFCI))
			{
				myErros.Add("O número da FCI não está no formato certo (ex.: 0A1B2C3D-0A1B-0A1B-0A1B-0A1B2C3D4E5F).");
			}

			// impostos informados a mao: nada negativo e aliquota de credito nao passa de 100%
			if (checkEdit_Informados.Checked)
			{
				// Applied only when the box is checked, to all ten hand-entered fields.
				if (Campos_Informados().Any(c => c.CALTARIX_ToDecimal(0) < 0))
				{
					myErros.Add("Os impostos informados à mão não podem ser negativos.");
				}
			}

			if (checkEdit_Informados.Checked)
			{
				// A credit rate of exactly 100 is accepted; only values above 100 are rejected.
				if (textEdit_Inf_Cred_ICMS_Aliquota.CALTARIX_ToDecimal(0) > 100 || textEdit_Inf_Cred_IPI_Aliquota.CALTARIX_ToDecimal(0) > 100)
				{
					myErros.Add("A alíquota de um crédito informado à mão passa de 100%.");
				}
			}

			if (myErros.Count > 0)
			{
				Util.Trabalho.Descansar();

				Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, myErros));
				return null;
			}

			// When a line is passed in, it is changed in place, so the caller's object already
			// holds the edits.
			Entrada_Documentos_Item_Linha myLinha = objLinha_Alterada ?? new Entrada_Documentos_Item_Linha();
			Entrada_Documento_Item myItem = myLinha.Item;

			myLinha.Produto = myProduto;
			// The name is taken from the lookup's displayed text, not read from the movement-type
			// record.
			myLinha.Tipo_Movimento_Nome = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Text;

			myItem.Produto_Pkey = myProduto.Pkey;
			myItem.Tipo_Movimento_Pkey = Tipo_Movimento_Pkey;
			myItem.CFOP = textEdit_CFOP.Text.Trim();
			myItem.Quantidade = textEdit_Quantidade.CALTARIX_ToDecimal(0);
			myItem.Unitario = textEdit_Unitario.CALTARIX_ToDecimal(0);
			myItem.Peso_Liquido_Unitario = textEdit_Peso.CALTARIX_ToDecimal(0);
			myItem.Diferenca_ICMS_Percentual = textEdit_Diferenca_ICMS.CALTARIX_ToDecimal(0);

			myItem.CST_ICMS_Origem = Pegar_Codigo(comboBoxEdit_CST_Origem);
			myItem.CST_ICMS = Pegar_Codigo(comboBoxEdit_CST_ICMS);
			myItem.ICMS.Aliquota = textEdit_ICMS_Aliquota.CALTARIX_ToDecimal(0);
			myItem.ICMS_Reducao_Base = textEdit_ICMS_Reducao.CALTARIX_ToDecimal(0);
			myItem.CST_IPI = Pegar_Codigo(comboBoxEdit_CST_IPI);
			myItem.IPI.Aliquota = textEdit_IPI_Aliquota.CALTARIX_ToDecimal(0);
			myItem.CST_PIS = Pegar_Codigo(comboBoxEdit_CST_PIS);
			myItem.CST_COFINS = Pegar_Codigo(comboBoxEdit_CST_COFINS);

			myItem.ICMS_ST.Base = textEdit_ST_Base.CALTARIX_ToDecimal(0);
			myItem.ICMS_ST.Valor = textEdit_ST_Valor.CALTARIX_ToDecimal(0);
			myItem.ICMS_ST_IVA = textEdit_ST_IVA.CALTARIX_ToDecimal(0);

			myItem.FCI = myFCI;

			// Saving from this editor always resets this flag on the item.
			myItem.Ajustado_Manualmente = false;

			// impostos informados a mao
			myItem.ICMS_IPI_Informados = checkEdit_Informados.Checked;

			// When unchecked, the ICMS and IPI bases and values and both credits keep whatever the
			// item already held. Only the rates above are written from the screen.
			if (myItem.ICMS_IPI_Informados)
			{
				myItem.ICMS.Base = textEdit_Inf_ICMS_Base.CALTARIX_ToDecimal(0);
				myItem.ICMS.Valor = textEdit_Inf_ICMS_Valor.CALTARIX_ToDecimal(0);
				myItem.IPI.Base = textEdit_Inf_IPI_Base.CALTARIX_ToDecimal(0);
				myItem.IPI.Valor = textEdit_Inf_IPI_Valor.CALTARIX_ToDecimal(0);
				// New credit objects replace the old ones, so all three credit values come from
				// the screen together.
				myItem.ICMS_Credito = new Entrada_Documento_Imposto
				{
					Base = textEdit_Inf_Cred_ICMS_Base.CALTARIX_ToDecimal(0),
					Aliquota = textEdit_Inf_Cred_ICMS_Aliquota.CALTARIX_ToDecimal(0),
					Valor = textEdit_Inf_Cred_ICMS_Valor.CALTARIX_ToDecimal(0)
				};
				myItem.IPI_Credito = new Entrada_Documento_Imposto
				{
					Base = textEdit_Inf_Cred_IPI_Base.CALTARIX_ToDecimal(0),
					Aliquota = textEdit_Inf_Cred_IPI_Aliquota.CALTARIX_ToDecimal(0),
					Valor = textEdit_Inf_Cred_IPI_Valor.CALTARIX_ToDecimal(0)
				};
			}

			// item editado na mao: os impostos nao vem do XML
			myItem.Impostos_do_XML = false;

			// The line is returned only after every field has been written back.
			return myLinha;
		}

		// foco no produto (ou no unitario, quando o produto veio travado)
		public void Focus()
		{
			// A read-only quantity means the item is tied to an order and its product is locked,
			// so focus goes to the unit price instead.
			if (textEdit_Quantidade.Properties.ReadOnly)
			{
				textEdit_Unitario.Focus();
			}
			else
			{
				caltarixFiltro_Produto_Persistencia_Single.Focus();
			}
		}
	}
}

/*
 * Loads, edits, saves and prices a budget on this form, keeping the budget's key in the form's ID
 * field, which is empty until the first save. Carregar_Tela fills the controls from the stored
 * budget, or sets defaults for a new one, then refreshes both item grids and runs
 * Recalcula_Simulacao. _Salva_Orcamento writes the controls back and sets ID. Item inserts save
 * the header first when ID is empty. The recalculation button reprices each material item by
 * weight and each service item from its product, then Recalcula_Orcamento re-totals the items,
 * saves the budget and reloads the screen. Each method opens and closes its own connection.
 */
#region Usings

using CALTARIX;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Data;
using static BriveVan.Util;

#endregion Usings

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
	public partial class frmOrcamento : DevExpress.XtraEditors.XtraForm
	{
		#region Métodos

		/// <summary>
		/// Fills the form from the budget whose key is in ID. With ID empty it only sets the dates.
		/// Both paths end by refreshing the grids and recomputing the simulation from whatever the
		/// cost fields now hold.
		/// </summary>
		public void Carregar_Tela()
		{
			// The connection is closed before Carregar_Grid runs, so the grids do not share it.
			ConexaoSqlClient oConexao = new ConexaoSqlClient(Logon.String_Conexao);
			clsOrcamento objOrcamento = new clsOrcamento(Sessao.Sessao_Atual, oConexao);
			objOrcamento.ID = ID;

			// An existing budget keeps its number and emission date read-only; only the other
			// fields stay editable.
			if (ID != string.Empty) //Altera dados da OS
			{
				objOrcamento.Carregar();

				uscFiltro_Cliente_Persistencia_Simples1.CALTARIX_Cliente = objOrcamento.Cliente;
				textEdit_Numero.Text = objOrcamento.ID;
				textEdit_Numero.ReadOnly = true;
				dateEdit_Emissao.DateTime = objOrcamento.Data_Emissao;
				dateEdit_Emissao.ReadOnly = true;
				dateEdit_Entrega.DateTime = objOrcamento.Data_Entrega;

				// With no stored type, the combo falls back to its first entry.
				if (objOrcamento.Orcamento_Tipo.ID != null)
				{
					comboBoxEdit_Tipo_Orcamento.CALTARIX_Posicionar_Item(objOrcamento.Orcamento_Tipo.ID);
				}
				else
				{
					comboBoxEdit_Tipo_Orcamento.SelectedIndex = 0;
				}

				memoEdit_Observacao.Text = objOrcamento.Observacao;
				memoEdit_Descricao.Text = objOrcamento.Descricao;
				evranoTextEdit_Custo_Materiais.Valor = Convert.ToDecimal(objOrcamento.Custo_Materiais);
				evranoTextEdit_Custo_Servicos.Valor = Convert.ToDecimal(objOrcamento.Custo_Servicos);
				evranoTextEdit_Custos_Insumos.Valor = Convert.ToDecimal(objOrcamento.Custo_Insumos);
				evranoTextEdit_Custo_Total.Valor = Convert.ToDecimal(objOrcamento.Valor_Total);
				// The radio value selects which simulation row (Desejável, Bom or otherwise
				// Aceitável) Recalcula_Simulacao uses for target shares and _Salva_Orcamento uses
				// for stored profit and tax.
				radioGroup_Tipo_Target.EditValue = objOrcamento.Tipo_Target;
				evranoTextEdit_Target_Total.Valor = Convert.ToDecimal(objOrcamento.Valor_Target);
				caltarixTextEditNumero_Percentual_Imposto.Valor = objOrcamento.Percentual_Imposto;
				caltarixTextEditNumero_Percentual_Comissao.Valor = objOrcamento.Percentual_Comissao;

				caltarixValidacao.CALTARIX_Executar_Validacao(false);
			}
			else//Cadastra nova OS
			{
				// For a new budget the delivery date starts equal to the emission date.
				dateEdit_Emissao.DateTime = DateTime.Now;
				dateEdit_Entrega.DateTime = dateEdit_Emissao.DateTime;
			}
			oConexao.Fechar();

			Carregar_Grid();
			Recalcula_Simulacao();
		}

		public void Carregar_Grid()
		{
			// Both grids are refreshed with an empty second argument, one for material items and
			// one for service items.
			Atualizar_Grid("Produto", string.Empty);
			Atualizar_Grid("Servico", string.Empty);
		}

		/// <summary>
		/// Adds a blank item of the given kind. Tipo must be exactly "Produto" or "Servico"; any
		/// other value adds nothing. Any exception is caught and not rethrown, so the caller gets
		/// no error signal.
		/// </summary>
		private void Inserir_Registro(string Tipo)
		{
			ConexaoSqlClient oConexao = new ConexaoSqlClient(Logon.String_Conexao);

			try
			{
				if (Tipo == "Produto")
				{
					if (ID != string.Empty)
					{
						_Salva_Orcamento_Item_Produto("");
					}
					else
					{
						// With no budget yet, the header is saved first so ID holds a key before
						// the item is linked to it. If validation fails, _Salva_Orcamento returns
						// early and ID stays empty.
						_Salva_Orcamento();
						_Salva_Orcamento_Item_Produto("");
					}
				}

				if (Tipo == "Servico")
				{
					if (ID != string.Empty)
					{
						_Salva_Orcamento_Item_Servico("");
					}
					else
					{
						_Salva_Orcamento();
						_Salva_Orcamento_Item_Servico("");
					}
				}

				oConexao.Fechar();
			}
			catch (Exception)
			{
				oConexao.Fechar();
			}
		}

		public void Salvar()
		{
			_Salva_Orcamento();
		}

		/// <summary>
		/// Validates the form, copies every control into a budget object and saves it. When
		/// validation fails it returns without saving, without a message and with ID unchanged.
		/// </summary>
		public void _Salva_Orcamento()
		{
			if (!caltarixValidacao.CALTARIX_Executar_Validacao())
			{
				return;
			}

			ConexaoSqlClient oConexao = new ConexaoSqlClient(Logon.String_Conexao);
			clsOrcamento objOrcamento = new clsOrcamento(Sessao.Sessao_Atual, oConexao);
			clsOrcamento_Tipo objTipoOrcamento = new clsOrcamento_Tipo(Sessao.Sessao_Atual, oConexao);

			// The key comes from the number box, not from ID. Loading an existing record first
			// means fields this form does not set keep their stored values when saved.
			objOrcamento.ID = textEdit_Numero.Text;
			if (objOrcamento.ID != string.Empty) objOrcamento.Carregar();
			objOrcamento.Cliente = uscFiltro_Cliente_Persistencia_Simples1.CALTARIX_Cliente;

			objOrcamento.Data_Emissao = dateEdit_Emissao.DateTime;
			objOrcamento.Data_Entrega = dateEdit_Entrega.DateTime;

			// The type is rebuilt from the selected combo item's key and loaded before it is
			// assigned to the budget.
			objTipoOrcamento.ID = comboBoxEdit_Tipo_Orcamento.CALTARIX_Pegar_Item().Chave.ToString();
			objTipoOrcamento.Carregar();
			objOrcamento.Orcamento_Tipo = objTipoOrcamento;
			objOrcamento.Observacao = memoEdit_Observacao.Text;
			objOrcamento.Descricao = memoEdit_Descricao.Text;
			objOrcamento.Tipo_Target = radioGroup_Tipo_Target.EditValue.ToString();
			objOrcamento.Valor_Target = Convert.ToDecimal(evranoTextEdit_Target_Total.Valor);
			objOrcamento.Percentual_Imposto = caltarixTextEditNumero_Percentual_Imposto.Valor;
			objOrcamento.Percentual_Comissao = caltarixTextEditNumero_Percentual_Comissao.Valor;
			objOrcamento.Percentual_Imposto = caltarixTextEditNumero_Percentual_Imposto.Valor;
			objOrcamento.Percentual_Comissao = caltarixTextEditNumero_Percentual_Comissao.Valor;

			// Stored profit and tax come from the simulation row chosen in the radio group, so
			// they reflect the last Recalcula_Simulacao run. Any value other than "Desejável" or
			// "Bom" takes the Aceitável row.
			if (objOrcamento.Tipo_Target == "Desejável")
			{
				objOrcamento.Valor_Lucro_Liquido = Convert.ToDecimal(caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor);
				objOrcamento.Valor_Imposto = Convert.ToDecimal(caltarixTextEditNumero_Valor_Imp_Desejavel.Valor);
			}
			else if (objOrcamento.Tipo_Target == "Bom")
			{
				objOrcamento.Valor_Lucro_Liquido = Convert.ToDecimal(caltarixTextEditNumero_Valor_Lucro_Bom.Valor);
				objOrcamento.Valor_Imposto = Convert.ToDecimal(caltarixTextEditNumero_Valor_Imp_Bom.Valor);
			}
			else
			{
				objOrcamento.Valor_Lucro_Liquido = Convert.ToDecimal(caltarixTextEditNumero_Valor_Lucro_Aceitavel.Valor);
				objOrcamento.Valor_Imposto = Convert.ToDecimal(caltarixTextEditNumero_Valor_Imp_Aceitavel.Valor);
			}


			objOrcamento.Salvar();
			// ID is taken from the saved object so later item inserts and recalculations target
			// this budget.
			ID = objOrcamento.ID;

			oConexao.Fechar();

			Mensagem.Exibir_Informacao("Orçamento salvo com sucesso!");
		}

		/// <summary>
		/// Saves a placeholder material item linked to the budget in ID. Property and price
		/// references are "0", composition is "&lt;SELECIONE&gt;", and quantity and values are
		/// zero, so it prices at nothing until edited.
		/// </summary>
		public void _Salva_Orcamento_Item_Produto(string mforc_id)
		{
			ConexaoSqlClient oConexao = new ConexaoSqlClient(Logon.String_Conexao);
			clsOrcamento_Itens_Materiais objItem = new clsOrcamento_Itens_Materiais(Sessao.Sessao_Atual, oConexao);
			// The item ID is left empty and the item is tied to the budget only through a budget
			// object carrying ID.
			objItem.ID = string.Empty;
			clsOrcamento objOrcamento = new clsOrcamento(Sessao.Sessao_Atual, oConexao);
			objOrcamento.ID = ID;
			objItem.Orcamento = objOrcamento;
			clsProd_Tipos_Propriedades objTipo = new clsProd_Tipos_Propriedades(Sessao.Sessao_Atual, oConexao);
			objTipo.ID = "0";
			objItem.Tipos_Tipos_Propriedades = objTipo;
			clsProd_Tipos_Materiais_Precos objPreco = new clsProd_Tipos_Materiais_Precos(Sessao.Sessao_Atual, oConexao);
			objPreco.ID = "0";
			objItem.Tipos_Materiais_Precos = objPreco;

			objItem.Composicao = "<SELECIONE>";
			objItem.Quantidade = 0;
			objItem.Valor_Unitario = 0;
			objItem.Valor_Total = 0;

			objItem.Salvar();
			oConexao.Fechar();
		}

		/// <summary>
		/// Saves a placeholder service item linked to the budget in ID, pointing at a fixed product
		/// key, with zero quantity and values.
		/// </summary>
		public void _Salva_Orcamento_Item_Servico(string mforc_id)
		{
			ConexaoSqlClient oConexao = new ConexaoSqlClient(Logon.String_Conexao);
			clsOrcamento_Itens_Servicos objServico = new clsOrcamento_Itens_Servicos(Sessao.Sessao_Atual, oConexao);
			objServico.ID = string.Empty;
			clsOrcamento objOrcamento = new clsOrcamento(Sessao.Sessao_Atual, oConexao);
			objOrcamento.ID = ID;
			objServico.Orcamento = objOrcamento;
			clsProduto objProduto = new clsProduto(Sessao.Sessao_Atual, oConexao);
			objProduto.Pkey = "##00000000017233";
			objServico.Produtos = objProduto;
			objServico.Quantidade = 0;
			objServico.Valor_Unitario = 0;
			objServico.Valor_Total = 0;

			objServico.Salvar();
			oConexao.Fechar();
		}

		/// <summary>
		/// Recomputes each item total from quantity and unit price, sums them into the budget
		/// total, saves, and reloads the screen. Nothing happens while the budget is unsaved.
		/// </summary>
		public void Recalcula_Orcamento()
		{
			if (ID == string.Empty)
				return;

			decimal Total_Orcamento = 0;
			ConexaoSqlClient oConexao = null;

			try
			{
				oConexao = new ConexaoSqlClient(Logon.String_Conexao);
				clsOrcamento objOrcamento = new clsOrcamento(Sessao.Sessao_Atual, oConexao);
				objOrcamento.ID = ID;
				objOrcamento.Carregar();

				// Each item total is quantity times unit price, e.g. 3 × 12.50 = 37.50, and each
				// item is saved before it is added to the running total.
				foreach (clsOrcamento_Itens_Materiais objProduto_Material in objOrcamento.Itens_Produtos)
				{
					objProduto_Material.Valor_Total = objProduto_Material.Quantidade * objProduto_Material.Valor_Unitario;
					Total_Orcamento = Total_Orcamento + objProduto_Material.Valor_Total;

					objProduto_Material.Salvar();
				}

				foreach (clsOrcamento_Itens_Servicos objServico_Febra in objOrcamento.Itens_Servicos)
				{
					objServico_Febra.Valor_Total = objServico_Febra.Quantidade * objServico_Febra.Valor_Unitario;
					Total_Orcamento = Total_Orcamento + objServico_Febra.Valor_Total;

					objServico_Febra.Salvar();
				}
				// The budget total covers material and service items only, not the insumos cost.
				objOrcamento.Valor_Total = Total_Orcamento;
				objOrcamento.Salvar();

				// Reloading pushes the new total into the cost field and reruns the simulation,
				// because Carregar_Tela ends with Recalcula_Simulacao.
				Carregar_Tela();
			}
			finally
			{
				// oConexao is still null if the constructor threw, and it is closed only while
				// open.
				if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
				{
					oConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// Builds three pricing scenarios from the total cost and each scenario's markup
		/// percentage. Each gives a sale price, then tax and commission on that price, then profit.
		/// It then splits the user's target total in the proportions of the chosen scenario. It
		/// reads and writes only form controls, not the database.
		/// </summary>
		public void Recalcula_Simulacao()
		{
			//Calculando os valores retornados pela simulação
			caltarixTextEditNumero_Valor_Acre_Desejavel.Valor = (evranoTextEdit_Custo_Total.Valor +
															(evranoTextEdit_Custo_Total.Valor *
															caltarixTextEditNumero_Perc_Venda_Desejavel.Valor) / 100);

			// Same markup formula for Bom: cost plus cost × percentage / 100.
			caltarixTextEditNumero_Valor_Acre_Bom.Valor = (evranoTextEdit_Custo_Total.Valor +
													  (evranoTextEdit_Custo_Total.Valor *
													  caltarixTextEditNumero_Perc_Venda_Bom.Valor) / 100);

			caltarixTextEditNumero_Valor_Acre_Aceitavel.Valor = (evranoTextEdit_Custo_Total.Valor +
															(evranoTextEdit_Custo_Total.Valor *
															 caltarixTextEditNumero_Perc_Venda_Aceitavel.Valor) / 100);

			// Tax is charged on the marked-up sale price, not on cost, using the one tax
			// percentage shared by all three scenarios.
			caltarixTextEditNumero_Valor_Imp_Desejavel.Valor = (((caltarixTextEditNumero_Valor_Acre_Desejavel.Valor *
														 caltarixTextEditNumero_Percentual_Imposto.Valor) / 100));

			caltarixTextEditNumero_Valor_Imp_Bom.Valor = ((caltarixTextEditNumero_Valor_Acre_Bom.Valor *
														caltarixTextEditNumero_Percentual_Imposto.Valor) / 100);

			caltarixTextEditNumero_Valor_Imp_Aceitavel.Valor = (((caltarixTextEditNumero_Valor_Acre_Aceitavel.Valor *
														 caltarixTextEditNumero_Percentual_Imposto.Valor) / 100));

			// Commission is likewise a share of the sale price, with one commission percentage for
			// all scenarios.
			caltarixTextEditNumero_Valor_Comi_Desejavel.Valor = (caltarixTextEditNumero_Valor_Acre_Desejavel.Valor *
																caltarixTextEditNumero_Percentual_Comissao.Valor) / 100;

			caltarixTextEditNumero_Valor_Comi_Bom.Valor = (caltarixTextEditNumero_Valor_Acre_Bom.Valor *
														caltarixTextEditNumero_Percentual_Comissao.Valor) / 100;

			caltarixTextEditNumero_Valor_Comi_Aceitavel.Valor = (caltarixTextEditNumero_Valor_Acre_Aceitavel.Valor *
																caltarixTextEditNumero_Percentual_Comissao.Valor) / 100;

			// Profit is what remains of the sale price after cost, tax and commission; a low
			// markup can make it negative.
			caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor = (caltarixTextEditNumero_Valor_Acre_Desejavel.Valor -
															 evranoTextEdit_Custo_Total.Valor -
															 caltarixTextEditNumero_Valor_Imp_Desejavel.Valor -
															 caltarixTextEditNumero_Valor_Comi_Desejavel.Valor);

			caltarixTextEditNumero_Valor_Lucro_Bom.Valor = (caltarixTextEditNumero_Valor_Acre_Bom.Valor -
													   evranoTextEdit_Custo_Total.Valor -
													   caltarixTextEditNumero_Valor_Imp_Bom.Valor -
													   caltarixTextEditNumero_Valor_Comi_Bom.Valor);

			caltarixTextEditNumero_Valor_Lucro_Aceitavel.Valor = (caltarixTextEditNumero_Valor_Acre_Aceitavel.Valor -
															 evranoTextEdit_Custo_Total.Valor -
															 caltarixTextEditNumero_Valor_Imp_Aceitavel.Valor -
															 caltarixTextEditNumero_Valor_Comi_Aceitavel.Valor);

			// The three profit percentages are over cost, not over sale price: cost 1000 at 30%
			// gives 1300, tax 10% gives 130, commission 5% gives 65, profit 105, which is 10.5%. A
			// total cost of zero gives zero percentages.
			caltarixTextEditNumero_Perc_Lucro_Desejavel.Valor = evranoTextEdit_Custo_Total.Valor == 0 ? 0 : ((caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor /
													evranoTextEdit_Custo_Total.Valor) * 100);

			caltarixTextEditNumero_Perc_Lucro_Bom.Valor = evranoTextEdit_Custo_Total.Valor == 0 ? 0 : ((caltarixTextEditNumero_Valor_Lucro_Bom.Valor /
													evranoTextEdit_Custo_Total.Valor) * 100);

			caltarixTextEditNumero_Perc_Lucro_Aceitavel.Valor = evranoTextEdit_Custo_Total.Valor == 0 ? 0 : ((caltarixTextEditNumero_Valor_Lucro_Aceitavel.Valor /
													evranoTextEdit_Custo_Total.Valor) * 100);

			#region Calculo de atribuição de Targets

			// Totals of the chosen scenario used as the denominator for the share calculation.
			decimal Valor_Target_Total = 0;
			decimal Valor_Target_Lucro = 0;
			decimal Valor_Target_Imposto = 0;

			// The radio value is compared as a string; anything not "Desejável" or "Bom" falls to
			// Aceitável.
			if (radioGroup_Tipo_Target.EditValue.ToString() == "Desejável")
			{
				// Commission is left out, so this is the sale price minus commission. Zero here
				// leaves all shares below at zero.
				Valor_Target_Total = evranoTextEdit_Custo_Total.Valor + caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor + caltarixTextEditNumero_Valor_Imp_Desejavel.Valor;
				Valor_Target_Lucro = caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor;
				Valor_Target_Imposto = caltarixTextEditNumero_Valor_Imp_Desejavel.Valor;
			}
			else if (radioGroup_Tipo_Target.EditValue.ToString() == "Bom")
			{
				Valor_Target_Total = evranoTextEdit_Custo_Total.Valor + caltarixTextEditNumero_Valor_Lucro_Bom.Valor + caltarixTextEditNumero_Valor_Imp_Bom.Valor;
				Valor_Target_Lucro = caltarixTextEditNumero_Valor_Lucro_Bom.Valor;
				Valor_Target_Imposto = caltarixTextEditNumero_Valor_Imp_Bom.Valor;
			}
			else
			{
				Valor_Target_Total = evranoTextEdit_Custo_Total.Valor + caltarixTextEditNumero_Valor_Lucro_Aceitavel.Valor + caltarixTextEditNumero_Valor_Imp_Aceitavel.Valor;
				Valor_Target_Lucro = caltarixTextEditNumero_Valor_Lucro_Aceitavel.Valor;
				Valor_Target_Imposto = caltarixTextEditNumero_Valor_Imp_Aceitavel.Valor;
			}

			decimal Valor_Target_Material = 0;
			decimal Valor_Target_Servico = 0;
			decimal Valor_Target_Insumo = 0;
			decimal Valor_Target_Lucro_Util = 0;
			decimal Valor_Target_Imposto_Util = 0;

			// Guards the divisions below. Each part is scaled by target total / scenario total.
			// With cost 1000, profit 105 and tax 130 the scenario total is 1235, and a target of
			// 1500 gives materials 600 → 600 / 1235 × 1500 ≈ 728.74 and tax 130 → about 157.89.
			if (Valor_Target_Total != 0)
			{
				Valor_Target_Material = (evranoTextEdit_Custo_Materiais.Valor / Valor_Target_Total) * evranoTextEdit_Target_Total.Valor;
				Valor_Target_Servico = (evranoTextEdit_Custo_Servicos.Valor / Valor_Target_Total) * evranoTextEdit_Target_Total.Valor;
				Valor_Target_Insumo = (evranoTextEdit_Custos_Insumos.Valor / Valor_Target_Total) * evranoTextEdit_Target_Total.Valor;
				Valor_Target_Lucro_Util = (Valor_Target_Lucro / Valor_Target_Total) * evranoTextEdit_Target_Total.Valor;
				Valor_Target_Imposto_Util = (Valor_Target_Imposto / Valor_Target_Total) * evranoTextEdit_Target_Total.Valor;
			}

			// The computed shares are written back even when they are zero, clearing stale values.
			caltarixTextEditNumero_Target_Material.Valor = Valor_Target_Material;
			caltarixTextEditNumero_Target_Servico.Valor = Valor_Target_Servico;
			caltarixTextEditNumero_Target_Insumo.Valor = Valor_Target_Insumo;
			caltarixTextEditNumero_Target_Imposto.Valor = Valor_Target_Imposto_Util;
			caltarixTextEditNumero_Target_Lucro.Valor = Valor_Target_Lucro_Util;

			#endregion Calculo de atribuição de Targets
		}

		/// <summary>
		/// Sets the item's weight, unit price and total from its dimensions, price table and
		/// density.
		/// </summary>
		public void Recalcula_Preco_Item_Material(clsOrcamento_Itens_Materiais objItens_Material)
		{
			decimal Peso_Calculado = 0;

			// Width is used only when both dimensions are positive. With length 1000, no width,
			// section area 2 and density 7.85, the weight is 100 × 2 × 7.85 / 1000 = 1.57.
			if (objItens_Material.Largura > 0 && objItens_Material.Comprimento > 0)
			{
				Peso_Calculado = (Convert.ToDecimal(objItens_Material.Comprimento) / 10) * (Convert.ToDecimal(objItens_Material.Largura) / 10) * objItens_Material.Tipos_Materiais_Precos.Area_seccao_cm * objItens_Material.Tipos_Tipos_Propriedades.Densidade / 1000;
			}
			else
			{
				Peso_Calculado = (Convert.ToDecimal(objItens_Material.Comprimento) / 10) * objItens_Material.Tipos_Materiais_Precos.Area_seccao_cm * objItens_Material.Tipos_Tipos_Propriedades.Densidade / 1000;
			}

			objItens_Material.Peso = Convert.ToDecimal(Peso_Calculado);

			// The price per kg is chosen by exact composition text. An unmatched value, such as
			// the "<SELECIONE>" placeholder, leaves Valor_Unitario as it was.
			if (objItens_Material.Composicao == "SAE 1020")
			{
				objItens_Material.Valor_Unitario = objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_sae_1020);
			}

			if (objItens_Material.Composicao == "ALUMINIO")
			{
				objItens_Material.Valor_Unitario = objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_aluminio);
			}

			if (objItens_Material.Composicao == "BRONZE")
			{
				objItens_Material.Valor_Unitario = objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_bronze);
			}

			if (objItens_Material.Composicao == "AISI 304")
			{
				objItens_Material.Valor_Unitario = objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_aisi_304);
			}

			if (objItens_Material.Composicao == "ASTM A 36")
			{
				objItens_Material.Valor_Unitario = objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_astm_a36);
			}

			// Runs for every composition, so an unmatched one still gets quantity × its old unit
			// price.
			objItens_Material.Valor_Total = objItens_Material.Quantidade * objItens_Material.Valor_Unitario;
		}

		/// <summary>
		/// Reprices every saved item of the current budget, then re-totals it. Nothing happens
		/// while the budget is unsaved.
		/// </summary>
		private void SimpleButton_Recalcula_Orcamento_Click(object sender, EventArgs e)
		{
			if (ID == string.Empty)
				return;

			ConexaoSqlClient oConexao = new ConexaoSqlClient(Logon.String_Conexao);
			clsOrcamento objOrcamento = new clsOrcamento(Sessao.Sessao_Atual, oConexao);
			objOrcamento.ID = ID;
			objOrcamento.Carregar();

			foreach (clsOrcamento_Itens_Materiais objProduto_Material in objOrcamento.Itens_Produtos)
			{
				Recalcula_Preco_Item_Material(objProduto_Material);
				objProduto_Material.Salvar();
			}

			foreach (clsOrcamento_Itens_Servicos objServico_Febra in objOrcamento.Itens_Servicos)
			{
				// Each service reloads its product so the unit price follows the product's current
				// Preco_01.
				clsProduto objProduto = new clsProduto(Sessao.Sessao_Atual, oConexao);
				objProduto.Pkey = objServico_Febra.Produtos.Pkey;
				objProduto.Carregar();
				objServico_Febra.Valor_Unitario = Convert.ToDecimal(objProduto.Preco_01);
				objServico_Febra.Valor_Total = objServico_Febra.Quantidade * objServico_Febra.Valor_Unitario;
				objServico_Febra.Salvar();
			}

			// This connection is closed before Recalcula_Orcamento opens its own, which reloads
			// the items just saved and adds them up.
			oConexao.Fechar();

			Recalcula_Orcamento();
		}

		/// <summary>
		/// Releases the designer's component container when disposing from code, then lets the base
		/// form dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Métodos
	}
}

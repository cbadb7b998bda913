/*
 * Moves a clsOrcamento record between the database and the form's editors, adds blank material and
 * service item rows, and recomputes prices. Carregar_Tela fills the editors from the record named
 * by the form's ID field, then reloads both item grids and runs Recalcula_Simulacao.
 * _Salva_Orcamento writes the editors back and stores the resulting ID, which the item-creation
 * and recalculation methods read, so a new record has to be saved before items can be attached to
 * it. Methods that touch the database each open their own ConexaoSqlClient rather than sharing
 * one. The recalculation button reprices every item and then hands off to Recalcula_Orcamento,
 * which totals the items and reloads the screen.
 */
using CALTARIX;
using CALTARIX.Winforms.Componentes;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public partial class frmOrcamento : DevExpress.XtraEditors.XtraForm
    {
        #region --- # Carregar Tela # ---
        /// <summary>
        /// Fills the editors from the stored record, or sets default dates for a new one, and
        /// always finishes by reloading the grids and rerunning the price simulation.
        /// </summary>
        public void Carregar_Tela()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsOrcamento objOrcamento = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao)
            {
                ID = ID
            };
            // An empty ID means the form is showing a record that has not been saved yet, so
            // nothing is read from the database.
            if (ID != string.Empty)
            {
                objOrcamento.Carregar();

                uscFiltro_Cliente_Persistencia_Simples1.CALTARIX_Cliente = objOrcamento.Cliente;
                textEdit_Numero.Text = objOrcamento.ID;
                // Once an existing record is shown, its number and emission date can no longer be
                // edited.
                textEdit_Numero.ReadOnly = true;

                dateEdit_Emissao.DateTime = objOrcamento.Data_Emissao;
                dateEdit_Emissao.ReadOnly = true;
                dateEdit_Entrega.DateTime = objOrcamento.Data_Entrega;

                // A stored type without an ID leaves the combo on its first entry instead of
                // trying to position on a missing key.
                if (objOrcamento.Orcamento_Tipo.ID != null)
                    BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_Tipo_Orcamento, objOrcamento.Orcamento_Tipo.ID, -1);
                else
                    comboBoxEdit_Tipo_Orcamento.SelectedIndex = 0;

                memoEdit_Observacao.Text = objOrcamento.Observacao;
                memoEdit_Descricao.Text = objOrcamento.Descricao;

                evranoTextEdit_Custo_Materiais.Valor = Convert.ToDecimal(objOrcamento.Custo_Materiais);
                evranoTextEdit_Custo_Servicos.Valor = Convert.ToDecimal(objOrcamento.Custo_Servicos);
                evranoTextEdit_Custos_Insumos.Valor = Convert.ToDecimal(objOrcamento.Custo_Insumos);
                // The record's Valor_Total goes into the total-cost editor, which is the base
                // value that Recalcula_Simulacao works from.
                evranoTextEdit_Custo_Total.Valor = Convert.ToDecimal(objOrcamento.Valor_Total);

                radioGroup_Tipo_Target.EditValue = objOrcamento.Tipo_Target;
                evranoTextEdit_Target_Total.Valor = Convert.ToDecimal(objOrcamento.Valor_Target);

                caltarixTextEditNumero_Percentual_Imposto.Valor = objOrcamento.Percentual_Imposto;
                caltarixTextEditNumero_Percentual_Comissao.Valor = objOrcamento.Percentual_Comissao;

                caltarixValidacao.CALTARIX_Executar_Validacao(false);
            }
            else
            {
                // For a new record, the delivery date starts equal to the emission date.
                dateEdit_Emissao.DateTime = DateTime.Now;
                dateEdit_Entrega.DateTime = dateEdit_Emissao.DateTime;
            }

            objConexao.Fechar();
            // Both branches reach this point, and the simulation must run after the cost editors
            // above are filled because it reads them.
            Carregar_Grid();
            Recalcula_Simulacao();
        }
        /// <summary>
        /// Refreshes the product grid and the service grid, passing an empty second argument to
        /// each.
        /// </summary>
        public void Carregar_Grid()
        {
            Atualizar_Grid("Produto", string.Empty);
            Atualizar_Grid("Servico", string.Empty);
        }
        #endregion

        #region --- # Inserir Registro # ---
        /// <summary>
        /// Adds one blank item row of the kind given by Tipo; if the record has no ID yet, the
        /// header is saved first so the new item has a record to link to. Any Tipo other than
        /// "Produto" or "Servico" does nothing.
        /// </summary>
        private void Inserir_Registro(string Tipo)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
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
                objConexao.Fechar();
            }
            catch (Exception)
            {
                // Exceptions from the saves are caught here, and only the connection is closed;
                // nothing is shown to the user.
                objConexao.Fechar();
            }
        }
        #endregion

        #region --- # Salvar Registro # ---
        public void Salvar()
        {
            _Salva_Orcamento();
        }
        /// <summary>
        /// Validates the form, copies every editor into a clsOrcamento, saves it and stores the
        /// resulting ID back on the form.
        /// </summary>
        public void _Salva_Orcamento()
        {
            // A failed validation returns before any database work, so ID keeps its previous
            // value.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            { 
                return; 
            }
            
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsOrcamento objOrcamento = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao);
            clsOrcamento_Tipo objOrcamento_Tipo = new clsOrcamento_Tipo(Util.Sessao.Sessao_Atual, objConexao);

            objOrcamento.ID = textEdit_Numero.Text;
            // Loading the existing record first means properties not assigned below, such as
            // Valor_Total, carry their loaded values into Salvar.
            if(objOrcamento.ID != string.Empty) objOrcamento.Carregar();
            objOrcamento.Cliente = uscFiltro_Cliente_Persistencia_Simples1.CALTARIX_Cliente;
            objOrcamento.Data_Emissao = dateEdit_Emissao.DateTime;
            objOrcamento.Data_Entrega = dateEdit_Entrega.DateTime;
            // The type is looked up by the Chave of the selected combo item and loaded in full
            // before it is attached.
            objOrcamento_Tipo.ID = BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(comboBoxEdit_Tipo_Orcamento).Chave.ToString();
            objOrcamento_Tipo.Carregar();
            objOrcamento.Orcamento_Tipo = objOrcamento_Tipo;
            objOrcamento.Observacao = memoEdit_Observacao.Text;
            objOrcamento.Descricao = memoEdit_Descricao.Text;
            objOrcamento.Tipo_Target = radioGroup_Tipo_Target.EditValue.ToString();
            objOrcamento.Valor_Target = Convert.ToDecimal(evranoTextEdit_Target_Total.Valor);
            objOrcamento.Percentual_Imposto = caltarixTextEditNumero_Percentual_Imposto.Valor;
            objOrcamento.Percentual_Comissao = caltarixTextEditNumero_Percentual_Comissao.Valor;
            objOrcamento.Percentual_Imposto = caltarixTextEditNumero_Percentual_Imposto.Valor;
            objOrcamento.Percentual_Comissao = caltarixTextEditNumero_Percentual_Comissao.Valor;
            // The selected target tier decides which simulated profit and tax are stored; any
            // value other than "Desejável" or "Bom" takes the Aceitável figures. These editors are
            // filled by Recalcula_Simulacao, so the saved values are whatever the last simulation
            // produced.
            if (objOrcamento.Tipo_Target.ToString() == "Desejável")
            {
                objOrcamento.Valor_Lucro_Liquido = Convert.ToDecimal(caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor);
                objOrcamento.Valor_Imposto = Convert.ToDecimal(caltarixTextEditNumero_Valor_Imp_Desejavel.Valor);
            }
            else if (objOrcamento.Tipo_Target.ToString() == "Bom")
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
            // The ID returned by the save is kept on the form, where Inserir_Registro, the
            // item-creation methods and both recalculations read it.
            ID = objOrcamento.ID;
            objConexao.Fechar();

            Util.Mensagem.Exibir_Informacao("Orçamento salvo com sucesso!");
        }
        /// <summary>
        /// Saves a placeholder material row linked to the current ID, with property and price
        /// references set to "0" and quantity and values set to zero.
        /// </summary>
        public void _Salva_Orcamento_Item_Produto(string mforc_id)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsOrcamento_Itens_Materiais objItens_Materiais = new clsOrcamento_Itens_Materiais(Util.Sessao.Sessao_Atual, objConexao);
            objItens_Materiais.ID = string.Empty;

            clsOrcamento objOrcamento = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao);
            objOrcamento.ID = ID;
            objItens_Materiais.Orcamento = objOrcamento;

            clsProd_Tipos_Propriedades objTipo_Prop = new clsProd_Tipos_Propriedades(Util.Sessao.Sessao_Atual, objConexao);
            objTipo_Prop.ID = "0";
            objItens_Materiais.Tipos_Tipos_Propriedades = objTipo_Prop;

            clsProd_Tipos_Materiais_Precos objTipo_Mat_Preco = new clsProd_Tipos_Materiais_Precos(Util.Sessao.Sessao_Atual, objConexao);
            objTipo_Mat_Preco.ID = "0";
            objItens_Materiais.Tipos_Materiais_Precos = objTipo_Mat_Preco;

            // This placeholder composition matches none of the names checked in
            // Recalcula_Preco_Item_Material, so repricing leaves this row's unit price unchanged
            // until a real composition is chosen.
            objItens_Materiais.Composicao = "<SELECIONE>";
            objItens_Materiais.Quantidade = 0;
            objItens_Materiais.Valor_Unitario = 0;
            objItens_Materiais.Valor_Total = 0;
            objItens_Materiais.Salvar();
            objConexao.Fechar();
        }
        /// <summary>
        /// Saves a placeholder service row linked to the current ID, pointing at a fixed product,
        /// with quantity and values set to zero.
        /// </summary>
        public void _Salva_Orcamento_Item_Servico(string mforc_id)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsOrcamento_Itens_Servicos objItens_Servicos = new clsOrcamento_Itens_Servicos(Util.Sessao.Sessao_Atual, objConexao);
            objItens_Servicos.ID = string.Empty;

            clsOrcamento objOrcamento = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao);
            objOrcamento.ID = ID;
            objItens_Servicos.Orcamento = objOrcamento;

            BriveVan.Objetos.clsProduto objProdutos = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            // The recalculation button later loads the product with this key and copies its
            // Preco_01 into the row's unit price.
            objProdutos.Pkey = "##00000000017233";
            objItens_Servicos.Produtos = objProdutos; // OBS. Produto de referência Serviços

            objItens_Servicos.Quantidade = 0;
            objItens_Servicos.Valor_Unitario = 0;
            objItens_Servicos.Valor_Total = 0;
            objItens_Servicos.Salvar();
            objConexao.Fechar();
        }
        #endregion

        #region --- # Recalculo # ---
        /// <summary>
        /// Recomputes every item total from the stored quantities and unit prices, saves the sum as
        /// the record's Valor_Total, and reloads the screen.
        /// </summary>
        public void Recalcula_Orcamento()
        {
            // An unsaved record has no items, so there is nothing to total.
            if (ID == string.Empty) return;

            decimal Total_Itens_Produto = 0;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsOrcamento objOrcamento = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao)
            {
                ID = ID
            };
            objOrcamento.Carregar();

            // Each material total is Quantidade × Valor_Unitario and is saved per item; for
            // example, 3 × 12.50 gives 37.50.
            foreach (clsOrcamento_Itens_Materiais objPP in objOrcamento.Itens_Produtos)
            {
                objPP.Valor_Total = objPP.Quantidade * objPP.Valor_Unitario;
                Total_Itens_Produto += objPP.Valor_Total;
                objPP.Salvar();
            }
            // Service totals go into the same accumulator, so the record's Valor_Total is the sum
            // of material and service items.
            foreach (clsOrcamento_Itens_Servicos objPS in objOrcamento.Itens_Servicos)
            {
                objPS.Valor_Total = objPS.Quantidade * objPS.Valor_Unitario;
                Total_Itens_Produto = Total_Itens_Produto + objPS.Valor_Total;
                objPS.Salvar();
            }

            objOrcamento.Valor_Total = Total_Itens_Produto;
            objOrcamento.Salvar();

            // Reloading puts the new total into the cost editor, which also reruns the simulation
            // with it.
            Carregar_Tela();
        }

        /// <summary>
        /// Prices the total cost at three markup tiers, derives tax, commission, profit and profit
        /// percentage for each, then splits the target value into parts in proportion to the chosen
        /// tier's final price. For example, with cost 1000, markup 30%, tax 10% and commission 5%:
        /// sale 1300, tax 130, commission 65, profit 1300 − 1000 − 130 − 65 = 105, profit
        /// percentage 10.5.
        /// </summary>
        public void Recalcula_Simulacao()
        {
            caltarixTextEditNumero_Valor_Acre_Desejavel.Valor = evranoTextEdit_Custo_Total.Valor + (evranoTextEdit_Custo_Total.Valor * caltarixTextEditNumero_Perc_Venda_Desejavel.Valor / 100);
            caltarixTextEditNumero_Valor_Acre_Bom.Valor = evranoTextEdit_Custo_Total.Valor + (evranoTextEdit_Custo_Total.Valor * caltarixTextEditNumero_Perc_Venda_Bom.Valor / 100);
            caltarixTextEditNumero_Valor_Acre_Aceitavel.Valor = evranoTextEdit_Custo_Total.Valor + (evranoTextEdit_Custo_Total.Valor * caltarixTextEditNumero_Perc_Venda_Aceitavel.Valor / 100);

            // Tax and commission are both taken from the marked-up price, not from the cost.
            caltarixTextEditNumero_Valor_Imp_Desejavel.Valor = caltarixTextEditNumero_Valor_Acre_Desejavel.Valor * caltarixTextEditNumero_Percentual_Imposto.Valor / 100;
            caltarixTextEditNumero_Valor_Imp_Bom.Valor = caltarixTextEditNumero_Valor_Acre_Bom.Valor * caltarixTextEditNumero_Percentual_Imposto.Valor / 100;
            caltarixTextEditNumero_Valor_Imp_Aceitavel.Valor = caltarixTextEditNumero_Valor_Acre_Aceitavel.Valor * caltarixTextEditNumero_Percentual_Imposto.Valor / 100;

            caltarixTextEditNumero_Valor_Comi_Desejavel.Valor = caltarixTextEditNumero_Valor_Acre_Desejavel.Valor * caltarixTextEditNumero_Percentual_Comissao.Valor / 100;
            caltarixTextEditNumero_Valor_Comi_Bom.Valor = caltarixTextEditNumero_Valor_Acre_Bom.Valor * caltarixTextEditNumero_Percentual_Comissao.Valor / 100;
            caltarixTextEditNumero_Valor_Comi_Aceitavel.Valor = caltarixTextEditNumero_Valor_Acre_Aceitavel.Valor * caltarixTextEditNumero_Percentual_Comissao.Valor / 100;

            // Profit is what remains of the marked-up price after cost, tax and commission.
            caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor = (caltarixTextEditNumero_Valor_Acre_Desejavel.Valor - evranoTextEdit_Custo_Total.Valor - caltarixTextEditNumero_Valor_Imp_Desejavel.Valor - caltarixTextEditNumero_Valor_Comi_Desejavel.Valor);
            caltarixTextEditNumero_Valor_Lucro_Bom.Valor = (caltarixTextEditNumero_Valor_Acre_Bom.Valor - evranoTextEdit_Custo_Total.Valor - caltarixTextEditNumero_Valor_Imp_Bom.Valor - caltarixTextEditNumero_Valor_Comi_Bom.Valor);
            caltarixTextEditNumero_Valor_Lucro_Aceitavel.Valor = (caltarixTextEditNumero_Valor_Acre_Aceitavel.Valor - evranoTextEdit_Custo_Total.Valor - caltarixTextEditNumero_Valor_Imp_Aceitavel.Valor - caltarixTextEditNumero_Valor_Comi_Aceitavel.Valor);

            // With zero cost the percentages are shown as 0 to avoid dividing by zero.
            caltarixTextEditNumero_Perc_Lucro_Desejavel.Valor = evranoTextEdit_Custo_Total.Valor == 0 ? 0 : (caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor / evranoTextEdit_Custo_Total.Valor) * 100;
            caltarixTextEditNumero_Perc_Lucro_Bom.Valor = evranoTextEdit_Custo_Total.Valor == 0 ? 0 : (caltarixTextEditNumero_Valor_Lucro_Bom.Valor / evranoTextEdit_Custo_Total.Valor) * 100;
            caltarixTextEditNumero_Perc_Lucro_Aceitavel.Valor = evranoTextEdit_Custo_Total.Valor == 0 ? 0 : (caltarixTextEditNumero_Valor_Lucro_Aceitavel.Valor / evranoTextEdit_Custo_Total.Valor) * 100;

            decimal Preco_Final_Total = 0;
            decimal Valor_Lucro_Liq = 0;
            decimal Valor_Imposto = 0;
            // The final price adds cost, profit and tax but not commission; in the example above
            // it is 1000 + 105 + 130 = 1235.
            if (radioGroup_Tipo_Target.EditValue.ToString() == "Desejável")
            {
                Preco_Final_Total = evranoTextEdit_Custo_Total.Valor + caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor + caltarixTextEditNumero_Valor_Imp_Desejavel.Valor;
                Valor_Lucro_Liq = caltarixTextEditNumero_Valor_Lucro_Desejavel.Valor;
                Valor_Imposto = caltarixTextEditNumero_Valor_Imp_Desejavel.Valor;
            }
            else if (radioGroup_Tipo_Target.EditValue.ToString() == "Bom")
            {
                Preco_Final_Total = evranoTextEdit_Custo_Total.Valor + caltarixTextEditNumero_Valor_Lucro_Bom.Valor + caltarixTextEditNumero_Valor_Imp_Bom.Valor;
                Valor_Lucro_Liq = caltarixTextEditNumero_Valor_Lucro_Bom.Valor;
                Valor_Imposto = caltarixTextEditNumero_Valor_Imp_Bom.Valor;
            }
            else
            {
                Preco_Final_Total = evranoTextEdit_Custo_Total.Valor + caltarixTextEditNumero_Valor_Lucro_Aceitavel.Valor + caltarixTextEditNumero_Valor_Imp_Aceitavel.Valor;
                Valor_Lucro_Liq = caltarixTextEditNumero_Valor_Lucro_Aceitavel.Valor;
                Valor_Imposto = caltarixTextEditNumero_Valor_Imp_Aceitavel.Valor;
            }

            decimal Target_Material = 0;
            decimal Target_Servico = 0;
            decimal Target_Insumo = 0;
            decimal Target_Lucro = 0;
            decimal Target_Imposto = 0;

            // Each part gets its share of the final price applied to the target total; with target
            // 1500 and material cost 600, material gets 600 / 1235 × 1500 ≈ 728.74. A zero final
            // price leaves every target part at 0.
            if (Preco_Final_Total != 0)
            {
                Target_Material = evranoTextEdit_Custo_Materiais.Valor / Preco_Final_Total * evranoTextEdit_Target_Total.Valor;
                Target_Servico = evranoTextEdit_Custo_Servicos.Valor / Preco_Final_Total * evranoTextEdit_Target_Total.Valor;
                Target_Insumo = evranoTextEdit_Custos_Insumos.Valor / Preco_Final_Total * evranoTextEdit_Target_Total.Valor;
                Target_Lucro = Valor_Lucro_Liq / Preco_Final_Total * evranoTextEdit_Target_Total.Valor;
                Target_Imposto = Valor_Imposto / Preco_Final_Total * evranoTextEdit_Target_Total.Valor;
            }

            caltarixTextEditNumero_Target_Material.Valor = Target_Material;
            caltarixTextEditNumero_Target_Servico.Valor = Target_Servico;
            caltarixTextEditNumero_Target_Insumo.Valor = Target_Insumo;
            caltarixTextEditNumero_Target_Imposto.Valor = Target_Imposto;
            caltarixTextEditNumero_Target_Lucro.Valor = Target_Lucro;
        }

        /// <summary>
        /// Sets an item's Peso from its dimensions, section area and density, then its unit price
        /// from the per-kg price matching its composition, then its total. Changes stay in memory;
        /// the caller saves them.
        /// </summary>
        public void Recalcula_Preco_Item_Material(clsOrcamento_Itens_Materiais objItens_Material)
        {
            decimal CalcPeso = 0;
            // Both dimensions above zero use length × width; otherwise only length is used. Each
            // dimension is divided by 10 and the product by 1000; for example, length 500, width
            // 200, area 2 and density 7.85 give 50 × 20 × 2 × 7.85 / 1000 = 15.7.
            if (((objItens_Material.Largura > 0) && (objItens_Material.Comprimento > 0)))
                CalcPeso = ((Convert.ToDecimal(objItens_Material.Comprimento) / 10) * (Convert.ToDecimal(objItens_Material.Largura) / 10) * objItens_Material.Tipos_Materiais_Precos.Area_seccao_cm * objItens_Material.Tipos_Tipos_Propriedades.Densidade) / 1000;
            else
                CalcPeso = (Convert.ToDecimal(objItens_Material.Comprimento) / 10) * objItens_Material.Tipos_Materiais_Precos.Area_seccao_cm * objItens_Material.Tipos_Tipos_Propriedades.Densidade / 1000;
            objItens_Material.Peso = Convert.ToDecimal(CalcPeso);

            // Compositions are matched by exact text; a value matching none of these five keeps
            // its previous Valor_Unitario.
            if (objItens_Material.Composicao == "SAE 1020")
            {
                objItens_Material.Valor_Unitario = (objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_sae_1020));
            }
            if (objItens_Material.Composicao == "ALUMINIO")
            {
                objItens_Material.Valor_Unitario = (objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_aluminio));
            }
            if (objItens_Material.Composicao == "BRONZE")
            {
                objItens_Material.Valor_Unitario = (objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_bronze));
            }
            if (objItens_Material.Composicao == "AISI 304")
            {
                objItens_Material.Valor_Unitario = (objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_aisi_304));
            }
            if (objItens_Material.Composicao == "ASTM A 36")
            {
                objItens_Material.Valor_Unitario = (objItens_Material.Peso * Convert.ToDecimal(objItens_Material.Tipos_Materiais_Precos.Preco_kg_astm_a36));
            }

            // The total is computed from whichever unit price the item ends up with.
            objItens_Material.Valor_Total = objItens_Material.Quantidade * objItens_Material.Valor_Unitario;
        }

        /// <summary>
        /// Reprices every item of the saved record: materials from their weight and services from
        /// their product's Preco_01, saving each item before the totals are rebuilt.
        /// </summary>
        private void SimpleButton_Recalcula_Orcamento_Click(object sender, EventArgs e)
        {
            // Nothing is repriced until the record has been saved and has an ID.
            if (ID == string.Empty) return;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao); 
            clsOrcamento objOrcamento = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao);
            objOrcamento.ID = ID;
            objOrcamento.Carregar();
            foreach (clsOrcamento_Itens_Materiais objPP in objOrcamento.Itens_Produtos)
            {
                Recalcula_Preco_Item_Material(objPP);
                objPP.Salvar();
            }
            foreach (clsOrcamento_Itens_Servicos objPS in objOrcamento.Itens_Servicos)
            {
                // Each service's product is loaded again by its key so the current Preco_01 is
                // used.
                BriveVan.Objetos.clsProduto objProdutos = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                objProdutos.Pkey = objPS.Produtos.Pkey;
                objProdutos.Carregar();
                objPS.Valor_Unitario = Convert.ToDecimal(objProdutos.Preco_01);
                objPS.Valor_Total = objPS.Quantidade * objPS.Valor_Unitario;
                objPS.Salvar();
            }
            objConexao.Fechar();
            // Recalcula_Orcamento reloads the record, so it totals the item values saved just
            // above and then refreshes the screen.
            Recalcula_Orcamento();
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container only when called with disposing set to true,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

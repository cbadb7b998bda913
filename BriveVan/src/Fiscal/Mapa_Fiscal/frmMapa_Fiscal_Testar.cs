/*
 * Runs one tax calculation for a single product line and shows the result, so a fiscal rule can be
 * tried out without issuing a note. The constructor builds the controls, and
 * Inicializar_Componentes loads the lookups over one short-lived connection, then sets up the
 * detail grid and validation. After that it sets the enabled state through Gerenciar_Cenario.
 * Changes to quantity or unit price recompute the line total through Calcular_SubTotal. Processar
 * checks the inputs and builds a Calculo_Tributario_Item and a Calculo_Tributario, overriding item
 * or destination data only for scenario fields that were filled in. It then calls Calcular and
 * copies the outcome into the read-only result fields, the observations memo and the
 * myDetalhamento table, which is cleared and refilled on every run.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Fiscal.Impostos;
using BriveVan.Objetos;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    public partial class frmMapa_Fiscal_Testar : DevExpress.XtraEditors.XtraForm
    {
        //----------------------------------------------------------------------------------
        private DataTable myDetalhamento;

        //----------------------------------------------------------------------------------
        private static readonly System.Globalization.CultureInfo myCultura_BR = new System.Globalization.CultureInfo("pt-BR");

        //----------------------------------------------------------------------------------
        public clsTipo_Movimento Tipo_Movimento
        {
            // Write-only property: only the Pkey of the given movement type is copied into a new
            // clsTipo_Movimento handed to the filter, and a null value is ignored, so the current
            // selection stays.
            set 
            {
                if (value != null)
                {
                    caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = new clsTipo_Movimento() { Pkey = value.Pkey };
                }
            }
        }

        //----------------------------------------------------------------------------------
        public frmMapa_Fiscal_Testar()
        {
            // Must run first, because every control touched by Inicializar_Componentes is created
            // here.
            InitializeComponent();

            // Runs before the event handlers below are attached, so setting quantity to 1 and
            // price to 0 during setup does not fire Calcular_SubTotal, and checking nothing does
            // not fire Gerenciar_Cenario.
            Inicializar_Componentes();

            simpleButton_Processar.Click += (s, e) => { Processar(); };

            // Either operand changing recomputes the total, so the read-only total field always
            // reflects the last quantity and unit price typed.
            textEdit_Quantidade.EditValueChanged += (s, e) => { Calcular_SubTotal(); };
            textEdit_Unitario.EditValueChanged += (s, e) => { Calcular_SubTotal(); };
            checkEdit_Sem_Cliente.CheckedChanged += (s, e) => { Gerenciar_Cenario(); };
        }

        //----------------------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            // One connection serves all lookup loads below and is closed once the last of them
            // (the origin list) has been loaded.
            CALTARIX.ConexaoSqlClient oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(oCon);

            // The filters must be set before CALTARIX_Carregar, which loads the movement list.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Gera_Nota = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim;        
            // Together with the filter set just above, this restricts the list to movement types
            // whose filter values are Gera_Nota = Sim and Tipo = Saida.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(oCon, false);

            // Quantity and totals use two decimals; the unit price keeps six, so the subtotal is
            // rounded only once, in Calcular_SubTotal.
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Unitario.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.000000");
            textEdit_Total.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            textEdit_Frete.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Seguro.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Desp_Acess.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            // Quantity starts as a double and the rest as decimals; Calcular_SubTotal and
            // Processar pass all of them through Convert.ToDecimal, so either type works.
            textEdit_Quantidade.EditValue = 1d;
            textEdit_Unitario.EditValue = 0m;
            textEdit_Total.EditValue = 0m;
            textEdit_Frete.EditValue = 0m;
            textEdit_Seguro.EditValue = 0m;
            textEdit_Desp_Acess.EditValue = 0m;
            textEdit_Desconto.EditValue = 0m;

            // The branch filter offers no "all" option, so a single branch is always chosen;
            // Processar reads Filial.ID from it when there is no client.
            caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            // Defaults the emission date to today; Processar passes only the date part to the
            // calculation.
            dateEdit_Data_Emissao.EditValue = DateTime.Today;

            comboBoxEdit_UF_Destino.CALTARIX_Carregar_UF(oCon, false, "");

            // Typing is disabled so only the two listed entries can be chosen. Processar reads
            // index 1 as "not an ICMS taxpayer" and any other index as taxpayer.
            comboBoxEdit_Contribuinte.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Contribuinte.Properties.Items.AddRange(new object[] { "CONTRIBUINTE", "NÃO CONTRIBUINTE" });
            comboBoxEdit_Contribuinte.SelectedIndex = 0;

            // Processar overrides the product's origin only when SelectedIndex is above 0, so the
            // first entry means keep the product's value.
            comboBoxEdit_Origem.CALTARIX_Carregar_CST_ICMS_Origem(oCon, true, "DO PRODUTO");
            comboBoxEdit_Origem.SelectedIndex = 0;

            comboBoxEdit_Fabricado.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Index 0 leaves the product's setting, index 1 sets Fabricado to true and index 2
            // sets it to false.
            comboBoxEdit_Fabricado.Properties.Items.AddRange(new object[] { "DO PRODUTO", "SIM", "NÃO" });
            comboBoxEdit_Fabricado.SelectedIndex = 0;

            // The fiscal differentiator is a single character; SUFRAMA is capped at 20 characters
            // before being trimmed and passed on in Processar.
            textEdit_Diferenciador.Properties.MaxLength = 1;
            textEdit_SUFRAMA.Properties.MaxLength = 20;

            oCon.Fechar();

            // The detail grid is display-only: no editing, auto-filter row, footer or group panel,
            // but it does have a search panel to find a field among the many rows.
            ExtGridView.GridView_Atributos oAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Detalhamento, oAtributos);

            // Rows are grouped by tax group. The two-digit prefixes in the group names ("01." to
            // "13.") keep the groups in calculation order when the group values are sorted as
            // text.
            gridColumn_Grupo.GroupIndex = 0;

            // All three columns are strings matching the grid columns' FieldName values. Numbers
            // are stored already formatted by _Moeda or _Percentual, so the grid shows them
            // exactly as built.
            myDetalhamento = new DataTable();
            myDetalhamento.Columns.Add("Grupo", typeof(string));
            myDetalhamento.Columns.Add("Campo", typeof(string));
            myDetalhamento.Columns.Add("Valor", typeof(string));

            gridControl_Detalhamento.DataSource = myDetalhamento;

            //--
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Filial_searchLookUpEdit);
            // Branch, movement type, product and total are registered for validation. The client
            // is not, because it is optional when "Destinatário sem cliente" is checked; Processar
            // checks it by hand.
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Total);

            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Called explicitly because the CheckedChanged handler is not yet attached. With the
            // box unchecked, the client filter starts enabled and the destination fields start
            // disabled.
            Gerenciar_Cenario();
        }

        //----------------------------------------------------------------------------------
        private void Gerenciar_Cenario()
        {
            // The client filter and the manual destination fields are mutually exclusive: exactly
            // one side is enabled. Date, NCM, origin, fabricated and differentiator stay enabled
            // in both modes, since they apply to the item or the note.
            bool bSemCliente = checkEdit_Sem_Cliente.Checked;

            caltarixFiltro_Cliente_Persistencia_Single.Enabled = !bSemCliente;

            comboBoxEdit_UF_Destino.Enabled = bSemCliente;
            comboBoxEdit_Contribuinte.Enabled = bSemCliente;
            checkEdit_Simples.Enabled = bSemCliente;
            textEdit_SUFRAMA.Enabled = bSemCliente;
            checkEdit_Retem_ISS.Enabled = bSemCliente;
        }

        //----------------------------------------------------------------------------------
        private void Calcular_SubTotal()
        {
            // Convert.ToDecimal turns a null EditValue into 0, so a cleared field gives a total of
            // 0. Example: 3 × 2.345678 = 7.037034, rounded to 7.04.
            decimal vTotal = Convert.ToDecimal(textEdit_Quantidade.EditValue) * Convert.ToDecimal(textEdit_Unitario.EditValue);

            // AwayFromZero rounds an exact half upward in magnitude: 0.125 becomes 0.13, where the
            // default banker's rounding would give 0.12.
            textEdit_Total.EditValue = Math.Round(vTotal, 2, MidpointRounding.AwayFromZero);
        }

        //----------------------------------------------------------------------------------
        private void Processar()
        {
            // These checks all come before Util.Trabalho.Iniciar, so an early return never leaves
            // the busy state on.
            if (caltarixValidacao.CALTARIX_Executar_Validacao() == false)
            {
                return;
            }

            bool bSemCliente = checkEdit_Sem_Cliente.Checked;

            // A client is needed unless the user chose to describe the destination manually.
            if (bSemCliente == false && caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o cliente ou marque \"Destinatário sem cliente\" e preencha o destinatário no cenário.");
                return;
            }

            // In manual mode the destination state is mandatory; SelectedIndex is -1 when nothing
            // is picked.
            if (bSemCliente == true && comboBoxEdit_UF_Destino.SelectedIndex < 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe a UF de destino do cenário.");
                return;
            }

            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient oCon = null;

            try
            {
                // A new connection is opened for each run; the finally block closes it whether or
                // not the calculation succeeds.
                oCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                //--
                Calculo_Tributario_Item oItem = new Calculo_Tributario_Item(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto, Util.Sessao.Sessao_Atual, oCon);

                oItem.Quantidade = Convert.ToDecimal(textEdit_Quantidade.EditValue);
                oItem.Unitario = Convert.ToDecimal(textEdit_Unitario.EditValue);                

                // Only the digits from the scenario NCM are used. When none remain, the item keeps
                // the NCM it received from the product.
                string sNCM = textEdit_NCM_Cenario.Text.CALTARIX_Pegar_Numeros();

                if (sNCM != string.Empty)
                {
                    oItem.NCM = sNCM;
                }

                // The item is built from the selected product first, so each of these assignments
                // replaces a product value only when its scenario field is filled in.
                if (comboBoxEdit_Origem.SelectedIndex > 0)
                {
                    oItem.CST_Origem = comboBoxEdit_Origem.CALTARIX_Pegar_Item().Chave;
                }

                if (comboBoxEdit_Fabricado.SelectedIndex > 0)
                {
                    oItem.Fabricado = (comboBoxEdit_Fabricado.SelectedIndex == 1);
                }

                if (textEdit_Diferenciador.Text.Trim() != string.Empty)
                {
                    oItem.Diferenciador_Fiscal = textEdit_Diferenciador.Text.Trim();
                }

                //--
                Calculo_Tributario oCalculo = new Calculo_Tributario(Util.Sessao.Sessao_Atual, oCon);

                // Freight, insurance, other charges and discount are note-level totals, so they go
                // on the calculation rather than on the item.
                oCalculo.Total_Frete = Convert.ToDecimal(textEdit_Frete.EditValue);
                oCalculo.Total_Seguro = Convert.ToDecimal(textEdit_Seguro.EditValue);
                oCalculo.Total_Despesas_Acessorias = Convert.ToDecimal(textEdit_Desp_Acess.EditValue);
                oCalculo.Total_Desconto = Convert.ToDecimal(textEdit_Desconto.EditValue);

                // Without a date, the calculation's own emission date is left unchanged.
                if (dateEdit_Data_Emissao.EditValue != null)
                {
                    oCalculo.Data_Emissao = dateEdit_Data_Emissao.DateTime.Date;
                }

                // The item is added before the destination data and Calcular, so the calculation
                // runs over this single item.
                oCalculo.Adicionar_Item(oItem);

                //--
                if (bSemCliente == true)
                {
                    // In manual mode the destination comes from the scenario fields, not from a
                    // client record.
                    string sUF = comboBoxEdit_UF_Destino.CALTARIX_Pegar_Item().Chave;

                    // The branch is reloaded by ID on this connection only to reach its address.
                    clsFilial oFilial = new clsFilial(Util.Sessao.Sessao_Atual, oCon);
                    oFilial.ID = caltarixFiltro_Filial_searchLookUpEdit.Filial.ID;
                    oFilial.Carregar();

                    oCalculo.UF_Destino = sUF;
                    // Destination "EX" sets the country to "EX" as well. Any other state takes the
                    // country name from the branch's city, so a manual destination is assumed to
                    // be in the branch's country.
                    oCalculo.Pais_Destino = (sUF == "EX") ? "EX" : oFilial.Endereco.Cidade.Pais_Nome;
                    oCalculo.Nao_Contribuinte_ICMS = (comboBoxEdit_Contribuinte.SelectedIndex == 1);
                    oCalculo.Destinatario_SimplesNacional = checkEdit_Simples.Checked;
                    oCalculo.Destinatario_SUFRAMA = textEdit_SUFRAMA.Text.Trim();
                    oCalculo.Retem_ISSQN_Fonte = checkEdit_Retem_ISS.Checked;

                    // This overload takes no client and relies on the destination properties set
                    // just above; the else branch passes the selected client instead.
                    oCalculo.Calcular(true, true, caltarixFiltro_Filial_searchLookUpEdit.Filial, caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento);
                }
                else
                {
                    oCalculo.Calcular(true, true, caltarixFiltro_Filial_searchLookUpEdit.Filial, caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento, caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente);
                }

                //--
                textEdit_UF_Origem.EditValue = oCalculo.UF_Origem;
                textEdit_UF_Destino.EditValue = oCalculo.UF_Destino;

                // The NCM and origin shown are the item's final values, so a scenario override can
                // be seen in the result.
                textEdit_NCM.EditValue = oItem.NCM;
                textEdit_CFOP.EditValue = oItem.CFOP;

                textEdit_CST_Origem.EditValue = oItem.CST_Origem;
                textEdit_CST_ICMS.EditValue = oItem.CST_ICMS;
                textEdit_CST_PIS.EditValue = oItem.CST_PIS;
                textEdit_CST_COFINS.EditValue = oItem.CST_COFINS;
                textEdit_CST_IPI.EditValue = oItem.CST_IPI;

                textEdit_ICMS_Aliq.EditValue = oItem.ICMS_Aliquota;
                textEdit_ICMS_BC_Aliq.EditValue = oItem.ICMS_BaseCalculo_Aliquota;
                textEdit_ICMS_BC.EditValue = oItem.Saida_ICMS_BC_Valor;
                textEdit_ICMS_Valor.EditValue = oItem.Saida_ICMS_Valor;
                textEdit_IVA.EditValue = oItem.IVA_Aliquota;
                textEdit_ICMS_BC_ST.EditValue = oItem.Saida_ICMS_BC_ST_Valor;
                textEdit_ICMS_ST.EditValue = oItem.Saida_ICMS_ST_Valor;

                textEdit_IPI_Aliq.EditValue = oItem.IPI_Aliquota;
                textEdit_IPI_BC.EditValue = oItem.Saida_IPI_BC_Valor;
                textEdit_IPI_Valor.EditValue = oItem.Saida_IPI_Valor;


                //--
                Carregar_Detalhamento(oCalculo, oItem);

                memoEdit_Observacoes.Text = Montar_Observacoes(oCalculo);

                //--
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                // The busy state is ended before the error is reported, because the success path's
                // Descansar call was skipped.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it reached the open state; a failure in the
                // constructor leaves oCon null.
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                {
                    oCon.Fechar();
                }
            }
        }

        //----------------------------------------------------------------------------------
        private void Carregar_Detalhamento(Calculo_Tributario oCalculo, Calculo_Tributario_Item oItem)
        {
            // Earlier rows are removed so each run shows only the current result.
            myDetalhamento.Rows.Clear();

            //--
            if (oItem.Mapa_Fiscal_Aplicado.Foi_Aplicada_Excecao_Via_Mapa == true)
            {
                // The map rule is shown with its fiscal history key and history text only when the
                // item reports that a map exception was applied.
                _Linha("01. Regras aplicadas", "Regra do mapa (ICMS, IPI, PIS, COFINS)", "Sim, histórico fiscal " + oItem.Mapa_Fiscal_Aplicado.Hifs_Pkey);
                _Linha("01. Regras aplicadas", "Histórico da regra", oItem.Mapa_Fiscal_Aplicado.Historico);
            }
            else
            {
                _Linha("01. Regras aplicadas", "Regra do mapa (ICMS, IPI, PIS, COFINS)", "Nenhuma casou, valem o movimento e o produto");
            }

            // The IBS/CBS map rule counts as applied when either its CST or its cClassTrib is
            // non-blank; each part that is blank shows as "(vazio)".
            if (oItem.Mapa_Fiscal_Aplicado.IBSCBS_CST.IsNullOrWhiteSpace() == false || oItem.Mapa_Fiscal_Aplicado.IBSCBS_cClassTrib.IsNullOrWhiteSpace() == false)
            {
                _Linha("01. Regras aplicadas", "Regra do mapa (IBS/CBS)", "Sim, CST " + _Texto(oItem.Mapa_Fiscal_Aplicado.IBSCBS_CST) + " e cClassTrib " + _Texto(oItem.Mapa_Fiscal_Aplicado.IBSCBS_cClassTrib));
            }
            else
            {
                _Linha("01. Regras aplicadas", "Regra do mapa (IBS/CBS)", "Nenhuma casou, valem o movimento e o produto");
            }

            _Linha("01. Regras aplicadas", "Natureza da operação", oItem.CFOP_Natureza_Operacao);
            _Linha("01. Regras aplicadas", "cBenef", oItem.cBenef);

            //--
            _Linha("02. ICMS", "CST Origem", oItem.CST_Origem);
            _Linha("02. ICMS", "CST ICMS", oItem.CST_ICMS);
            _Linha("02. ICMS", "CSOSN", oItem.CSOSN);
            _Linha("02. ICMS", "% ICMS", _Percentual(oItem.ICMS_Aliquota));
            _Linha("02. ICMS", "% Base de cálculo", _Percentual(oItem.ICMS_BaseCalculo_Aliquota));
            _Linha("02. ICMS", "% Redução da base", _Percentual(oItem.ICMS_Reducao_Aliquota));
            _Linha("02. ICMS", "Base de cálculo", _Moeda(oItem.Saida_ICMS_BC_Valor));
            _Linha("02. ICMS", "Valor", _Moeda(oItem.Saida_ICMS_Valor));

            //--
            _Linha("03. ICMS-ST", "% IVA", _Percentual(oItem.IVA_Aliquota));
            _Linha("03. ICMS-ST", "% Base de cálculo ST", _Percentual(oItem.ICMS_ST_BaseCalculo_Aliquota));
            _Linha("03. ICMS-ST", "% ICMS ST", _Percentual(oItem.ICMS_pICMSST));
            _Linha("03. ICMS-ST", "Base de cálculo ST", _Moeda(oItem.Saida_ICMS_BC_ST_Valor));
            _Linha("03. ICMS-ST", "Valor ST", _Moeda(oItem.Saida_ICMS_ST_Valor));

            //--
            _Linha("04. FCP", "% FCP", _Percentual(oItem.ICMS_pFCP));
            _Linha("04. FCP", "Base do FCP", _Moeda(oItem.Saida_ICMS_vBCFCP));
            _Linha("04. FCP", "Valor do FCP", _Moeda(oItem.Saida_ICMS_vFCP));
            _Linha("04. FCP", "% FCP ST", _Percentual(oItem.ICMS_pFCPST));
            _Linha("04. FCP", "Base do FCP ST", _Moeda(oItem.Saida_ICMS_vBCFCPST));
            _Linha("04. FCP", "Valor do FCP ST", _Moeda(oItem.Saida_ICMS_vFCPST));

            //--
            if (oItem.Calcular_Partilha_Nao_Contribuinte == true)
            {
                _Linha("05. Partilha (DIFAL)", "Base na UF de destino", _Moeda(oItem.Saida_ICMS_Partilha_vBCUFDest));
                _Linha("05. Partilha (DIFAL)", "% ICMS interno do destino", _Percentual(oItem.ICMS_Partilha_pICMSUFDest));
                _Linha("05. Partilha (DIFAL)", "% ICMS interestadual", _Percentual(oItem.ICMS_Partilha_pICMSInter));
                _Linha("05. Partilha (DIFAL)", "% FCP do destino", _Percentual(oItem.ICMS_Partilha_pFCPUFDest));
                _Linha("05. Partilha (DIFAL)", "ICMS para a UF de destino", _Moeda(oItem.Saida_ICMS_Partilha_vICMSUFDest));
                _Linha("05. Partilha (DIFAL)", "ICMS para a UF de origem", _Moeda(oItem.Saida_ICMS_Partilha_vICMSUFRemet));
                _Linha("05. Partilha (DIFAL)", "FCP para a UF de destino", _Moeda(oItem.Saida_ICMS_Partilha_vFCPUFDest));
            }
            else
            {
                _Linha("05. Partilha (DIFAL)", "Partilha", "Não se aplica (só venda interestadual para não contribuinte)");
            }

            //--
            _Linha("06. IPI", "CST IPI", oItem.CST_IPI);
            _Linha("06. IPI", "Código de enquadramento", oItem.CENQ_IPI);
            _Linha("06. IPI", "% IPI", _Percentual(oItem.IPI_Aliquota));
            _Linha("06. IPI", "Base de cálculo", _Moeda(oItem.Saida_IPI_BC_Valor));
            _Linha("06. IPI", "Valor", _Moeda(oItem.Saida_IPI_Valor));

            // The quantity and per-unit lines appear only when a taxed quantity is present. The
            // quantity uses four decimals, for example 2.5 shows as "2,5000".
            if (oItem.IPI_qUnid > 0)
            {
                _Linha("06. IPI", "Quantidade tributada", oItem.IPI_qUnid.ToString("#,##0.0000", myCultura_BR));
                _Linha("06. IPI", "Valor por unidade", _Moeda(oItem.IPI_vUnid));
            }

            //--
            _Linha("07. PIS", "CST PIS", oItem.CST_PIS);
            _Linha("07. PIS", "% PIS", _Percentual(oItem.PIS_Aliquota));
            _Linha("07. PIS", "Base de cálculo", _Moeda(oItem.Saida_PIS_BC_Valor));
            _Linha("07. PIS", "Valor", _Moeda(oItem.Saida_PIS_Valor));

            // PIS substitution rows are added only when the substitution value is non-zero; COFINS
            // below follows the same rule.
            if (oItem.Saida_PIS_ST_Valor != 0)
            {
                _Linha("07. PIS", "Base de cálculo ST", _Moeda(oItem.Saida_PIS_ST_BC_Valor));
                _Linha("07. PIS", "Valor ST", _Moeda(oItem.Saida_PIS_ST_Valor));
            }

            //--
            _Linha("08. COFINS", "CST COFINS", oItem.CST_COFINS);
            _Linha("08. COFINS", "% COFINS", _Percentual(oItem.COFINS_Aliquota));
            _Linha("08. COFINS", "Base de cálculo", _Moeda(oItem.Saida_COFINS_BC_Valor));
            _Linha("08. COFINS", "Valor", _Moeda(oItem.Saida_COFINS_Valor));

            if (oItem.Saida_COFINS_ST_Valor != 0)
            {
                _Linha("08. COFINS", "Base de cálculo ST", _Moeda(oItem.Saida_COFINS_ST_BC_Valor));
                _Linha("08. COFINS", "Valor ST", _Moeda(oItem.Saida_COFINS_ST_Valor));
            }

            //--
            if (oItem.Eh_Servico == true)
            {
                _Linha("09. ISS", "% ISS", _Percentual(oItem.ISS_Aliquota));
                _Linha("09. ISS", "Base de cálculo", _Moeda(oItem.Saida_ISS_BC_Valor));
                _Linha("09. ISS", "Valor", _Moeda(oItem.Saida_ISS_Valor));
                _Linha("09. ISS", "Valor retido na fonte", _Moeda(oItem.Saida_ISS_Valor_Retido_Fonte));
            }
            else
            {
                _Linha("09. ISS", "ISS", "Não se aplica (o produto não é serviço)");
            }

            //--
            _Linha("10. Desonerações", "ICMS de órgãos públicos", _Moeda(oItem.Saida_ICMS_Valor_Descontado_Orgaos_Publicos));
            _Linha("10. Desonerações", "ICMS Zona Franca", _Moeda(oItem.Saida_Desoneracao_ZFM_ICMS));
            _Linha("10. Desonerações", "PIS Zona Franca", _Moeda(oItem.Saida_Desoneracao_ZFM_PIS));
            _Linha("10. Desonerações", "COFINS Zona Franca", _Moeda(oItem.Saida_Desoneracao_ZFM_COFINS));

            //--
            _Linha("11. IBS e CBS", "Movimento calcula IBS", oItem.MOTY_Calcular_IBS ? "Sim" : "Não");
            _Linha("11. IBS e CBS", "Movimento calcula CBS", oItem.MOTY_Calcular_CBS ? "Sim" : "Não");
            _Linha("11. IBS e CBS", "CST", oItem.IBSCBS_CST);
            _Linha("11. IBS e CBS", "cClassTrib", oItem.IBSCBS_cClassTrib);
            _Linha("11. IBS e CBS", "% Redução do IBS", _Percentual(oItem.IBSCBS_pRedIBS));
            _Linha("11. IBS e CBS", "% Redução da CBS", _Percentual(oItem.IBSCBS_pRedCBS));
            _Linha("11. IBS e CBS", "% IBS UF vigente", _Percentual(oItem.IBSCBS_pIBSUF));
            _Linha("11. IBS e CBS", "% IBS município vigente", _Percentual(oItem.IBSCBS_pIBSMun));
            _Linha("11. IBS e CBS", "% CBS vigente", _Percentual(oItem.IBSCBS_pCBS));
            _Linha("11. IBS e CBS", "% IBS UF efetivo", _Percentual(oItem.IBSCBS_gIBSUF_gRed_pAliqEfet));
            _Linha("11. IBS e CBS", "% IBS município efetivo", _Percentual(oItem.IBSCBS_gIBSMun_gRed_pAliqEfet));
            _Linha("11. IBS e CBS", "% CBS efetivo", _Percentual(oItem.IBSCBS_gCBS_gRed_pAliqEfet));
            _Linha("11. IBS e CBS", "Base de cálculo", _Moeda(oItem.Saida_IBSCBS_vBC));
            _Linha("11. IBS e CBS", "IBS UF", _Moeda(oItem.Saida_IBSCBS_vIBSUF));
            _Linha("11. IBS e CBS", "IBS município", _Moeda(oItem.Saida_IBSCBS_vIBSMun));
            _Linha("11. IBS e CBS", "CBS", _Moeda(oItem.Saida_IBSCBS_vCBS));

            // Regular-taxation details are listed only when the item carries that group.
            if (oItem.IBSCBS_Tem_gTribRegular == true)
            {
                _Linha("11. IBS e CBS", "Tributação regular: CST", oItem.IBSCBS_gTribRegular_CSTReg);
                _Linha("11. IBS e CBS", "Tributação regular: cClassTrib", oItem.IBSCBS_gTribRegular_cClassTribReg);
                _Linha("11. IBS e CBS", "Tributação regular: IBS UF", _Moeda(oItem.Saida_IBSCBS_gTribRegular_vTribRegIBSUF));
                _Linha("11. IBS e CBS", "Tributação regular: IBS município", _Moeda(oItem.Saida_IBSCBS_gTribRegular_vTribRegIBSMun));
                _Linha("11. IBS e CBS", "Tributação regular: CBS", _Moeda(oItem.Saida_IBSCBS_gTribRegular_vTribRegCBS));
            }

            //--
            switch (oCalculo.Lei_Transparencia_Modo)
            {
                case Calculo_Tributario.eLei_Transparencia_Modo.Percentual_Unico:
                    _Linha("12. Lei da Transparência", "Modo", "Percentual único");
                    _Linha("12. Lei da Transparência", "Valor aproximado", _Moeda(oItem.Saida_Lei_Transparencia_Valor));
                    break;

                case Calculo_Tributario.eLei_Transparencia_Modo.Tabela_IBPT:
                    _Linha("12. Lei da Transparência", "Modo", "Tabela do IBPT");
                    _Linha("12. Lei da Transparência", "Federal", _Moeda(oItem.Saida_Lei_Transparencia_Valor_Federal));
                    _Linha("12. Lei da Transparência", "Estadual", _Moeda(oItem.Saida_Lei_Transparencia_Valor_Estadual));
                    _Linha("12. Lei da Transparência", "Municipal", _Moeda(oItem.Saida_Lei_Transparencia_Valor_Municipal));
                    break;

                default:
                    _Linha("12. Lei da Transparência", "Modo", "Desligada no movimento");
                    break;
            }

            //--
            _Linha("13. Totais", "Produtos e serviços", _Moeda(oCalculo.Total_Produto_e_Servico));
            _Linha("13. Totais", "Frete", _Moeda(oCalculo.Total_Frete));
            _Linha("13. Totais", "Seguro", _Moeda(oCalculo.Total_Seguro));
            _Linha("13. Totais", "Despesas acessórias", _Moeda(oCalculo.Total_Despesas_Acessorias));
            _Linha("13. Totais", "Desconto", _Moeda(oCalculo.Total_Desconto));
            _Linha("13. Totais", "Total da nota", _Moeda(oCalculo.Total_Nota));

            // The net total is listed only when some ISS is withheld at source.
            if (oCalculo.ISS_Valor_Retido_Fonte > 0)
            {
                _Linha("13. Totais", "Total menos o ISS retido", _Moeda(oCalculo.Total_Nota_Liquido_Retencao));
            }

            // Expands the groups after the refill so every row is visible without clicking.
            gridView_Detalhamento.ExpandAllGroups();
        }

        //----------------------------------------------------------------------------------
        private string Montar_Observacoes(Calculo_Tributario oCalculo)
        {
            // Each non-blank observation gets a heading line, and blocks are separated by a blank
            // line. For example, Observacao_1 "A" and DIFAL "B" give "Observação
            // 1:\r\nA\r\n\r\nDIFAL:\r\nB".
            System.Collections.Generic.List<string> oLista = new System.Collections.Generic.List<string>();

            if (oCalculo.Observacao_1.IsNullOrWhiteSpace() == false)
            {
                oLista.Add("Observação 1:\r\n" + oCalculo.Observacao_1);
            }

            if (oCalculo.Observacao_2.IsNullOrWhiteSpace() == false)
            {
                oLista.Add("Observação 2:\r\n" + oCalculo.Observacao_2);
            }

            if (oCalculo.Observacao_DIFAL.IsNullOrWhiteSpace() == false)
            {
                oLista.Add("DIFAL:\r\n" + oCalculo.Observacao_DIFAL);
            }

            if (oCalculo.Observacao_Lei_Transparencia.IsNullOrWhiteSpace() == false)
            {
                oLista.Add("Lei da Transparência:\r\n" + oCalculo.Observacao_Lei_Transparencia);
            }

            if (oLista.Count == 0)
            {
                return "Nenhuma observação gerada para este cenário.";
            }

            return string.Join("\r\n\r\n", oLista);
        }

        //----------------------------------------------------------------------------------
        private void _Linha(string sGrupo, string sCampo, string sValor)
        {
            // Every value passes through _Texto, so a null or blank value shows as "(vazio)" and
            // other text is trimmed; formatted numbers are never blank.
            myDetalhamento.Rows.Add(sGrupo, sCampo, _Texto(sValor));
        }

        private static string _Texto(string s)
        {
            // Extension IsNullOrWhiteSpace covers both null and blank, so Trim is reached only for
            // real text.
            return s.IsNullOrWhiteSpace() ? "(vazio)" : s.Trim();
        }

        private static string _Moeda(decimal d)
        {
            // Uses pt-BR separators with two decimals: 1234.5 becomes "1.234,50" and -0.456
            // becomes "-0,46".
            return d.ToString("#,##0.00", myCultura_BR);
        }

        private static string _Percentual(decimal d)
        {
            // Shows at least two and at most four decimals, then a percent sign: 18 gives
            // "18,00%", 4.65 gives "4,65%" and 0.123456 gives "0,1235%".
            return d.ToString("#,##0.00##", myCultura_BR) + "%";
        }
    }
}

/*
 * Links the sales-order edit controls to the order object in both directions and shows the order's
 * calculated taxes and totals. Ligar_Edicao subscribes handlers that push each edited field into
 * myPedido through Aplicar, Aplicar_Com_Avisos or Alterar. _Carregar goes the other way: it fills
 * the controls from the order header, then uses one connection to load the source quote number,
 * the session details and the totals. Mostrar_Totais writes a Venda_Totais into the total fields.
 * Carregar_Serie and Carregar_Tipo_Movimento rebuild lookup lists for the selected branch. The
 * shared myCarregando flag is raised while controls are filled by code, and Aplicar_Moeda reads it
 * so it ignores those changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using static BriveVan.Componentes.Extensoes.ExtComboBoxEdit;
using static CALTARIX.Extensions.Extensoes;
using BriveVan.Global;
using System.Dynamic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    public partial class uscPedido_Venda_Geral
    {

        #region [ Controle de edição ]

        /// <summary>
        /// Subscribes every edit handler with +=, so calling it a second time would attach a second
        /// copy of each handler and apply every edit twice.
        /// </summary>
        private void Ligar_Edicao()
        {
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                var tipo = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
                // With no movement type selected, an empty key is passed on rather than null.
                string sMovimento = tipo == null ? string.Empty : tipo.Pkey;
                // The lambda's out parameter lets Aplicar_Com_Avisos collect the warnings that
                // Definir_Tipo_Movimento produces.
                Aplicar_Com_Avisos((out List<string> avisos) => myPedido.Definir_Tipo_Movimento(sMovimento, out avisos, null), true);
            };

            comboBoxEdit_Serie.SelectedIndexChanged += (s, e) =>
            {
                string sSerie = Chave(comboBoxEdit_Serie);
                // An empty key clears the series. Otherwise a clsSerie_Fiscal is built with a null
                // session and only its ID set.
                Alterar(p => p.Serie_Fiscal = sSerie != string.Empty ? new clsSerie_Fiscal((clsSessao)null) { ID = sSerie } : null);
            };

            dateEdit_Emissao.EditValueChanged += (s, e) =>
            {
                var dEmissao = dateEdit_Emissao.DateTime;
                Aplicar(() => myPedido.Definir_Emissao(dEmissao, null), false);
            };

            dateEdit_Faturamento_Programado.EditValueChanged += (s, e) =>
            {
                // A cleared date becomes DateTime.MinValue, which _Carregar shows as empty. A real
                // date keeps only its date part.
                var dProgramado = dateEdit_Faturamento_Programado.EditValue == null ? DateTime.MinValue : dateEdit_Faturamento_Programado.DateTime.Date;
                Alterar(p => p.Data_Faturamento_Programado = dProgramado);
            };

            var aFiltros = new CALTARIXFiltro_Vendedor_searchLookUpEdit[]
            {
                caltarixFiltro_Vendedor_searchLookUpEdit_01,
                caltarixFiltro_Vendedor_searchLookUpEdit_02,
                caltarixFiltro_Vendedor_searchLookUpEdit_03,
                caltarixFiltro_Vendedor_searchLookUpEdit_04
            };
            for (int i = 0; i < aFiltros.Length; i++)
            {
                // The slot number and the control are copied inside the loop because a C# for-loop
                // variable is shared by all closures. If the handlers read i directly, all four
                // would see 4 and pass slot 5. Here i = 0 maps to vendor 1, up to i = 3 for vendor
                // 4.
                int iVendedor = i + 1;
                var filtro = aFiltros[i];
                filtro.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
                {
                    // No selected vendor gives an empty string; otherwise the ID is passed
                    // trimmed.
                    var sVendedor = filtro.CALTARIX_Vendedor != null ? filtro.CALTARIX_Vendedor.ID.Trim() : string.Empty;
                    Aplicar(() => myPedido.Definir_Vendedor(iVendedor, sVendedor, null), false);
                };
            }

            // The contact is stored on Leave, so the order is updated once per visit and not on
            // every keystroke.
            memoEdit_Contato.Leave += (s, e) =>
            {
                var sContato = memoEdit_Contato.Text;
                Alterar(p => p.Contato_Cliente = sContato);
            };

            comboBoxEdit_Tipo.SelectedIndexChanged += (s, e) =>
            {
                var sTipo = Chave(comboBoxEdit_Tipo);
                Alterar(p => p.Tipo_Pedido_Venda = sTipo != string.Empty ? new clsTipo_Pedido_Venda((clsSessao)null) { ID = sTipo } : null);
            };
            comboBoxEdit_Canal.SelectedIndexChanged += (s, e) =>
            {
                var sCanal = Chave(comboBoxEdit_Canal);
                Alterar(p => p.CRM_Canal_Relacionamento = sCanal != string.Empty ? new clsCRM_Canal((clsSessao)null) { ID = sCanal } : null);
            };

            foreach (var control in new[] { textEdit_Frete, textEdit_Seguro, textEdit_DA })
            {
                control.Leave += (s, e) =>
                {
                    // The local-currency charge fields are ignored while the order is linked to a
                    // foreign currency; the EX fields below handle that case.
                    if (myPedido == null || myPedido.Moeda_Ligada) return;
                    IVenda_Cabecalho cabecalho = myPedido.Cabecalho.Pedido;
                    // Recalculation runs only if at least one of freight, insurance or accessory
                    // expenses differs from the header. Tabbing through unchanged fields does
                    // nothing.
                    if (Valor(textEdit_Frete) == cabecalho.Valor_Frete && Valor(textEdit_Seguro) == cabecalho.Valor_Seguro &&
                        Valor(textEdit_DA) == cabecalho.Valor_Despesas_Acessorias) return;
                    Aplicar_Com_Avisos(Aplicar_Valores, true);
                };
            }

            textEdit_Desconto.Leave += (s, e) =>
            {
                // The discount is compared on its own and is applied whether or not a currency is
                // linked.
                if (myPedido == null || Valor(textEdit_Desconto) == ((IVenda_Cabecalho)myPedido.Cabecalho.Pedido).Desconto_Valor) return;
                Aplicar_Com_Avisos(Aplicar_Desconto, true);
            };

            foreach (var control in new TextEdit[] { textEdit_EX_Frete, textEdit_EX_Seguro, textEdit_EX_DA })
            {
                control.Leave += (s, e) =>
                {
                    // Mirrors the handler above for the foreign-currency charges, which act only
                    // while a currency is linked.
                    if (myPedido == null || !myPedido.Moeda_Ligada) return;
                    IVenda_Cabecalho cabecalho = myPedido.Cabecalho.Pedido;
                    if (Valor(textEdit_EX_Frete) == cabecalho.Frete_Valor_Moeda_Estrangeira &&
                        Valor(textEdit_EX_Seguro) == cabecalho.Seguro_Valor_Moeda_Estrangeira &&
                        Valor(textEdit_EX_DA) == cabecalho.Despesa_Acessoria_Valor_Moeda_Estrangeira) return;
                    Aplicar_Com_Avisos(Aplicar_Valores_Moeda, true);
                };
            }
            // Changing either the currency or its rate runs the same check-and-apply path.
            comboBoxEdit_Moeda.SelectedIndexChanged += (s, e) => Aplicar_Moeda();
            textEdit_EX_Cotacao.Leave += (s, e) => Aplicar_Moeda();
        }

        private void Aplicar_Moeda()
        {            
            // Ignores changes made while loading, with no order, or while the export box is
            // unchecked.
            if (myCarregando || myPedido == null || !checkEdit_Exportacao.Checked) return;
            var sMoeda = Chave(comboBoxEdit_Moeda);
            var dCotacao = Valor(textEdit_EX_Cotacao);
            // Both a currency and a positive rate are required. For example, a rate of 0 or an
            // empty currency leaves the order untouched.
            if (sMoeda == string.Empty || dCotacao <= decimal.Zero) return;

            // The currency is not reapplied when the order is already linked to the same trimmed
            // currency ID at the same rate.
            if (myPedido.Moeda_Ligada && sMoeda == ((IVenda_Cabecalho)myPedido.Cabecalho.Pedido).Moeda_Estrangeira_ID.Trim() && dCotacao == myPedido.Cotacao) return;
            Aplicar(() => myPedido.Definir_Moeda(sMoeda, dCotacao, null), true);
        }
        #endregion


        /// <summary>
        /// Devolve os valores do pedido atual para serem usados em um novo cadastro.
        /// </summary>
        public void Novo(Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            // Prepares a new registration from the given order. Whether the number can be typed is
            // read from the BUYO_ALLOW_DOC_EDIT parameter and holds only when its value is "1".
            myPedido = pedido;
            var objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            var bEditNumero = clsParametro.Pegar(objConexao, "BUYO_ALLOW_DOC_EDIT", string.Empty).Valor == "1";
            // This connection is closed before _Carregar, which opens its own.
            objConexao.Fechar();
            _Carregar();
            textEdit_Codigo.Text = string.Empty;
            // This must come after _Carregar, which always sets the code field to read-only.
            textEdit_Codigo.ReadOnly = !bEditNumero;
        }


        /// <summary>
        /// Reports failure by returning the exception; null means the order was loaded.
        /// </summary>
        public Exception Carregar(Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            try
            {
                myPedido = pedido;
                myCarregando = true;
                _Carregar();
                myCarregando = false;
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void _Carregar()
		{
            // The flag stays raised for the whole load and is reset to false in the finally block
            // even on error, not restored to its earlier value.
            myCarregando = true;
            try
            {
                var pedido = myPedido.Cabecalho.Pedido;
                IVenda_Cabecalho orcamento = pedido;
                textEdit_Codigo.Text = orcamento.Numero;
                textEdit_Codigo.ReadOnly = true;

                // The series and movement-type lists are rebuilt only when no branch is selected
                // or the branch differs. Reloading an order of the same branch skips both queries.
                if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null || caltarixFiltro_Filial_searchLookUpEdit.Filial.ID.Trim() != orcamento.Filial_ID.Trim())
                {
                    caltarixFiltro_Filial_searchLookUpEdit.Filial = orcamento.Filial;
                    Carregar_Serie();
                    Carregar_Tipo_Movimento();
                }
                // When editable, the branch is locked unless the order ID is still int.MinValue,
                // the same value for which session details are skipped below.
                if (myEditavel) caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = !(orcamento.ID == int.MinValue);

                dateEdit_Emissao.DateTime = orcamento.Data_Emissao;
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = orcamento.Tipo_Movimento;
                comboBoxEdit_Serie.CALTARIX_Posicionar_Item(orcamento.Serie_Fiscal_ID);

                // A blank client ID clears the client lookup and disables the detail, central and
                // limit buttons.
                caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = orcamento.Cliente_ID.IsNullOrWhiteSpace() ? null : orcamento.Cliente;

                simpleButton_Cliente_Detalhar.Enabled = !orcamento.Cliente_ID.IsNullOrWhiteSpace();
                simpleButton_Central.Enabled = !orcamento.Cliente_ID.IsNullOrWhiteSpace();
                simpleButton_Limite.Enabled = !orcamento.Cliente_ID.IsNullOrWhiteSpace();

                // The order's own client note wins when not blank. With no client it is shown even
                // if blank, since there is no client to fall back on. Otherwise the client's
                // general observations are used.
                if (!myPedido.Observacao_Cliente.IsNullOrWhiteSpace() || orcamento.Cliente_ID.IsNullOrWhiteSpace()) memoEdit_Observacoes.Text = myPedido.Observacao_Cliente;
                else memoEdit_Observacoes.Text = orcamento.Cliente.Observacoes_Gerais;


                caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Vendedor = orcamento.Vendedor_1;
                caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Vendedor = orcamento.Vendedor_2;
                caltarixFiltro_Vendedor_searchLookUpEdit_03.CALTARIX_Vendedor = orcamento.Vendedor_3;
                caltarixFiltro_Vendedor_searchLookUpEdit_04.CALTARIX_Vendedor = orcamento.Vendedor_4;
                // Only vendor slots 1 and 2 receive a lock from Vendedor_Travado; the read-only
                // state of slots 3 and 4 is left as it was.
                if (myEditavel)
                {
                    caltarixFiltro_Vendedor_searchLookUpEdit_01.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = myPedido.Vendedor_Travado(1);
                    caltarixFiltro_Vendedor_searchLookUpEdit_02.CALTARIX_Controle_SearchLookUpEdit.Properties.ReadOnly = myPedido.Vendedor_Travado(2);
                }

                memoEdit_Contato.Text = orcamento.Contato_Cliente;
                // A blank type or channel selects the first list item instead of clearing the
                // combo.
                if (!orcamento.Tipo_Pedido_Venda_ID.IsNullOrWhiteSpace()) comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(orcamento.Tipo_Pedido_Venda_ID);
                else comboBoxEdit_Tipo.SelectedIndex = 0;
                if (!orcamento.CRM_Canal_Relacionamento_ID.IsNullOrWhiteSpace()) comboBoxEdit_Canal.CALTARIX_Posicionar_Item(orcamento.CRM_Canal_Relacionamento_ID);
                else comboBoxEdit_Canal.SelectedIndex = 0;

                // Both DateTime.MinValue and any year up to 1900 count as no date. For example,
                // 1900-01-01 shows an empty editor.
                if (pedido.Data_Faturamento_Programado == DateTime.MinValue || pedido.Data_Faturamento_Programado.Year <= 1900) dateEdit_Faturamento_Programado.EditValue = null;
                else dateEdit_Faturamento_Programado.DateTime = pedido.Data_Faturamento_Programado;


                #region [---------------[ EXPORTAÇÃO ]---------------]

                // A currency ID on the header turns export on and fills the foreign-currency
                // fields from the order.
                if (!orcamento.Moeda_Estrangeira_ID.IsNullOrWhiteSpace())
                {
                    checkEdit_Exportacao.Checked = true;
                    comboBoxEdit_Moeda.CALTARIX_Posicionar_Item(orcamento.Moeda_Estrangeira_ID);
                    textEdit_EX_Cotacao.EditValue = myPedido.Cotacao;
                    textEdit_EX_Frete.EditValue = orcamento.Frete_Valor_Moeda_Estrangeira;
                    textEdit_EX_Seguro.EditValue = orcamento.Seguro_Valor_Moeda_Estrangeira;
                    textEdit_EX_DA.EditValue = orcamento.Despesa_Acessoria_Valor_Moeda_Estrangeira;
                }
                else if (!checkEdit_Exportacao.Checked || !myPedido.Alterado)
                {
                    checkEdit_Exportacao.Checked = false;
                    comboBoxEdit_Moeda.SelectedIndex = -1;
                    textEdit_EX_Cotacao.EditValue = decimal.Zero;
                    textEdit_EX_Frete.EditValue = decimal.Zero;
                    textEdit_EX_Seguro.EditValue = decimal.Zero;
                    textEdit_EX_DA.EditValue = decimal.Zero;
                }
                Ajustar_Valores_Moeda();
                #endregion //EXPORTAÇÃO

                // One connection serves the source quote, the sessions and the totals. It is
                // closed in finally only if it is still open.
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    textEdit_Orcamento_Origem.Text = Numero_Orcamento_Origem(objConexao, pedido.Orcamento_ID);
                    // Creation and change sessions are read only for an order whose ID is not
                    // int.MinValue.
                    if (orcamento.ID != int.MinValue) Carregar_Sessoes(objConexao);
                    // Totals are computed only when a client is set. A failure stops the busy
                    // indicator and is reported, and the load then carries on to validation.
                    if (!orcamento.Cliente_ID.IsNullOrWhiteSpace())
                    {
                        var exc = myPedido.Totais(out var totais, objConexao);
                        if (exc != null)
                        {
                            Util.Trabalho.Descansar();
                            Util.Erros.Processar_Erro(exc, null);
                        }
                        else Mostrar_Totais(totais, objConexao);
                    }
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                }
                // Validation runs last, once every field holds the loaded value.
                caltarixValidacao.CALTARIX_Executar_Validacao();
			}
            finally
            {
                myCarregando = false;
            }
		}

        private static string Numero_Orcamento_Origem(ConexaoSqlClient objConexao, int iOrcamento_ID)
        {
            // int.MinValue or any non-positive ID means there is no source quote, and an empty
            // string is returned.
            if (iOrcamento_ID == int.MinValue || iOrcamento_ID <= 0) return string.Empty;
            var origem = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao) { ID = iOrcamento_ID };
            // Only the quote's Numero attribute is loaded, not the whole record.
            origem.Carregar_Atributo(origem, nameof(origem.Numero));
            return origem.Numero.Trim();
        }

        private void Carregar_Sessoes(ConexaoSqlClient objConexao)
        {
            IVenda_Cabecalho p = myPedido.Cabecalho.Pedido;
            // Errors returned by the session lookup are rethrown. From Carregar they come back as
            // its return value; from Novo they propagate.
            var exc = Venda_Sessao.Sessao_Da_Gravacao(p.Sessao_Criacao_ID, p.Usuario_Criacao_ID, p.Data_Criacao, objConexao, out clsSessao s);
            if (exc != null) throw exc;
            // When no recorded session is found, a session is built from the creating user so the
            // detail control still shows who created the order.
            caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = s ?? new clsSessao(p.Usuario_Criacao);
            caltarixSessaoDetalhe_Criacao.CALTARIX_Data = p.Data_Criacao;
            // The out variable s is reused for the last-change lookup.
            exc = Venda_Sessao.Sessao_Da_Gravacao(p.Sessao_Alteracao_ID, p.Usuario_Ultima_Alteracao_ID, p.Data_Ultima_Alteracao, objConexao, out s);
            if (exc != null) throw exc;
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = s ?? new clsSessao(p.Usuario_Ultima_Alteracao);
            caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = p.Data_Ultima_Alteracao;
        }


		#region !! TOTAIS !!
		/// <summary>
		/// Refreshes the totals on demand and shows a busy indicator while they are computed. Both
		/// returned and thrown errors stop the indicator and are reported, so nothing escapes to
		/// the caller.
		/// </summary>
		public void Atualizar_Totais()
        {
            if (myPedido == null) return;
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var exc = myPedido.Totais(out var totais, objConexao);
				// The indicator is stopped before the results are shown or the error is reported.
				Util.Trabalho.Descansar();
				if (exc == null) Mostrar_Totais(totais, objConexao);
				else Util.Erros.Processar_Erro(exc, null);
			}
			catch (Exception exc)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exc, null);
            }
            finally { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        private void Mostrar_Totais(Venda_Totais totais, ConexaoSqlClient objConexao)
        {
            // The earlier flag value is saved and restored, so a call from inside _Carregar leaves
            // the flag raised for the rest of the load.
            var carregando = myCarregando;
            myCarregando = true;
            try
            {
                Action<TextEdit, decimal> show = UtilNota_Fiscal_Propria.Exibir_Valor;
                show(textEdit_ICMS_BC, totais.ICMS_Valor_Base);
                show(textEdit_ICMS_Valor, totais.ICMS_Valor);
                show(textEdit_ICMS_ST_BC, totais.ICMS_ST_Valor_Base);
                show(textEdit_ICMS_ST_Valor, totais.ICMS_ST_Valor);
                show(textEdit_IPI_Valor, totais.IPI_Valor);
                show(textEdit_IBS_Valor, totais.IBS_Valor);
                show(textEdit_CBS_Valor, totais.CBS_Valor);
                show(textEdit_DIFAL_Valor, totais.DIFAL_Valor);
                show(textEdit_ISS_Valor, totais.ISS_Valor);
                show(textEdit_ISS_Retido_Valor, totais.ISS_Retido_Valor);
                // Freight, discount, accessory expenses and insurance are also the editable inputs
                // wired in Ligar_Edicao. Showing totals replaces what was typed with the
                // calculated value.
                show(textEdit_Frete, totais.Frete);
                show(textEdit_Desconto, totais.Desconto);
                show(textEdit_DA, totais.Despesas_Acessorias);
                show(textEdit_Seguro, totais.Seguro);
                show(textEdit_Total_Produtos, totais.Total_Produtos);
                show(textEdit_Total_Servicos, totais.Total_Servicos);
                show(textEdit_Total_Geral, totais.Total);
            }
            finally { myCarregando = carregando; }

            // The suffix is added only for totals taken from the saved record of a saved,
            // unaltered order.
            var sFooterSufixo = totais.Origem == Venda_Totais.eOrigem.Gravado && ((IVenda_Cabecalho)myPedido.Cabecalho.Pedido).ID != int.MinValue && !myPedido.Alterado ?
                " (cálculo de hoje: pedido gravado sem os impostos)" : string.Empty;
            var footer = "Impostos e Totais" + sFooterSufixo;
            bool mostrarMoeda = false;
            decimal moeda = default;
            // The foreign-currency total is shown only when a currency is linked with a positive
            // rate. A failed Total_Moeda or a missing currency hides the label and field instead
            // of reporting an error.
            if (myPedido.Moeda_Ligada && myPedido.Cotacao > decimal.Zero)
            {
                var exc = myPedido.Total_Moeda(out moeda, objConexao);
                var orcamentoMoeda = ((IVenda_Cabecalho)myPedido.Cabecalho.Pedido).Moeda_Estrangeira;
                if (exc == null && orcamentoMoeda != null)
                {
                    labelControl_Total_Moeda.Text = $"Total em {orcamentoMoeda.Descricao.Trim()}:";
                    // The label's current width is used to place it so it ends 5 pixels before the
                    // value field.
                    labelControl_Total_Moeda.Left = textEdit_Total_Moeda.Left - labelControl_Total_Moeda.Width - 5;
                    UtilNota_Fiscal_Propria.Exibir_Valor(textEdit_Total_Moeda, moeda);
                    mostrarMoeda = true;
                }
            }
            labelControl_Total_Moeda.Visible = mostrarMoeda;
            textEdit_Total_Moeda.Visible = mostrarMoeda;
            this.layoutControlGroup4.Text = footer;
        }
        #endregion //TOTAIS

        private void Abrir_Resumo_Tributos()
        {
            // Does nothing when no order is loaded.
            if (myPedido == null) return;
            frmVenda_Resumo_Tributos.Exibir(myPedido);
        }

		/// <summary>
		/// Lists the calculated total fields that Mostrar_Totais fills, plus the currency total.
		/// The four editable charge fields are not included.
		/// </summary>
		private IEnumerable<TextEdit> Campos_Totais()
        {
            return new[] { textEdit_ICMS_BC, textEdit_ICMS_Valor, textEdit_ICMS_ST_BC, textEdit_ICMS_ST_Valor, 
                textEdit_IPI_Valor, textEdit_IBS_Valor, textEdit_CBS_Valor, textEdit_DIFAL_Valor, textEdit_ISS_Valor, 
                textEdit_ISS_Retido_Valor, textEdit_Total_Produtos, textEdit_Total_Servicos, textEdit_Total_Geral, textEdit_Total_Moeda };
        }

		private void Carregar_Serie()
        {
            // With no branch, both the series list and the selected value are cleared without
            // touching the database.
            if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            {
                comboBoxEdit_Serie.Properties.Items.Clear();
                comboBoxEdit_Serie.EditValue = null;
                return;
            }
            var carregando = myCarregando;
            // The flag is raised while the list is rebuilt and then restored to its earlier value,
            // not forced to false.
            myCarregando = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                comboBoxEdit_Serie.Properties.Items.Clear();
                // Loads the fiscal series of the selected branch into the combo, which was emptied
                // just before.
                comboBoxEdit_Serie.CALTARIX_Carregar_Serie_Fiscal(objConexao, caltarixFiltro_Filial_searchLookUpEdit.Filial, false, "<NÃO DEFINIDO>");
            }
            catch (Exception exc)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exc, null);
            }
            finally
            {
                myCarregando = carregando;
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void Carregar_Tipo_Movimento()
        {                        
            // With no branch, the movement-type lookup is simply cleared.
            if (caltarixFiltro_Filial_searchLookUpEdit.Filial == null)
            {
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Limpar();
                return;
            }
            var carregando = myCarregando;
            myCarregando = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var f = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros;
                // Before loading, the lookup's filter is narrowed to outgoing movement types of
                // the selected branch.
                f.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
                f.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;
                caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objConexao, false);
            }
            catch (Exception exc)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exc, null);
            }
            finally
            {
                myCarregando = carregando;
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}

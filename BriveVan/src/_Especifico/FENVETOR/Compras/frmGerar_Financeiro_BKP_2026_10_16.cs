/*
 * Builds the payable and receivable titles for a purchase order from a forecast and an optional
 * advance. Carregar loads the order, looks for a client with the supplier's CPF/CNPJ, and runs a
 * stored procedure whose first table fills the forecast grid and whose second table gives the
 * linked sales order. The user types the advance as a percentage or an amount. Both are reduced to
 * one stored amount, myValorAdiantamento, which Ajustar_Adiantamento spreads over the forecast
 * rows and over the advance rows loaded for the chosen payment condition. Salvar validates, then
 * writes every title inside one transaction. Carregar must run before Salvar or any rebalancing,
 * because both read myPedido and myValorTotal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using System.Linq;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan._Especifico.FENVETOR.Compras
{
    public partial class frmGerar_Financeiro_BKP_2026_10_16 :
        DevExpress.XtraEditors.XtraForm
    {
        #region [ - Membros da classe  ]

        /// <summary>
        /// Set by Carregar. Salvar and Data_Emissao_Titulos read its ID, number and emission date.
        /// </summary>
        private clsPedido_Compra myPedido;
        /// <summary>
        /// DateTime.MinValue means no linked sales order was found. In that case the order's own
        /// emission date is used for the titles and as the earliest allowed due date.
        /// </summary>
        private DateTime myEmissao_PV = DateTime.MinValue;
        /// <summary>
        /// Set by Carregar from whether the procedure's second table has a row. When false, Salvar
        /// returns without doing anything and without raising an error.
        /// </summary>
        public bool CALTARIX_Possui_PV_Vinculado;
        /// <summary>
        /// Set by Carregar to true when Account_ToPay already holds rows for this order. In that
        /// case the screen offers no save button.
        /// </summary>
        public bool CALTARIX_Financeiro_Ja_Gerado;
        /// <summary>
        /// Re-entry guard for the CellValueChanged handler, whose own SetRowCellValue calls raise
        /// that event again.
        /// </summary>
        private bool _suprimirEventos;
        /// <summary>
        /// Forecast rows shown in gridControl_Titulos. Each one becomes a payable in Salvar unless
        /// its final value is zero.
        /// </summary>
        private List<GerarFinanceiro> myItensFinanceiro = new List<GerarFinanceiro>();
        /// <summary>
        /// Advance rows for the chosen payment condition. The list is empty whenever the advance is
        /// zero or no condition is chosen, and Validar_Valores relies on that.
        /// </summary>
        private List<GerarFinanceiro> myItensAdiantamento = new List<GerarFinanceiro>();
        /// <summary>
        /// When true, Salvar throws validation errors as exceptions instead of showing them, and
        /// skips both the confirmation question and the busy indicator.
        /// </summary>
        private bool mySilencioso; // Execução silenciosa
        /// <summary>
        /// Sum of the rounded forecast title values. It is the base for the percentage and the
        /// upper limit for the typed amount.
        /// </summary>
        private decimal myValorTotal;
        /// <summary>
        /// Single advance amount in cents precision. The percentage shown on screen is always
        /// derived from it, never stored on its own.
        /// </summary>
        private decimal myValorAdiantamento;
        /// <summary>
        /// Client matched by the supplier's CPF/CNPJ. Every receivable created in Salvar is issued
        /// to it.
        /// </summary>
        private clsCliente myCliente;

        #endregion [ - Membros da classe  ]
        #region [ - Inicialização  ]
        
        /// <summary>
        /// InitializeComponent has to run first because Inicializar_Componentes and the handler
        /// wiring use the designer's controls. The two text boxes apply their value only on
        /// LostFocus, so typing alone changes nothing until the field is left.
        /// </summary>
        public frmGerar_Financeiro_BKP_2026_10_16(bool silencioso)
        {
            mySilencioso = silencioso;
            InitializeComponent();
            Inicializar_Componentes();
            bandedGridView_Adiantamento.CellValueChanged += bandedGridView_Adiantamento_CellValueChanged;
            bandedGridView_Adiantamento.ValidatingEditor += bandedGridView_Adiantamento_ValidatingEditor;
            textEdit_Percentual.LostFocus += (s, e) => Percentual_Alterado();
            textEdit_Valor.LostFocus += (s, e) => Valor_Alterado();
            // Passes true so the advance rows are reloaded with the due dates of the newly chosen
            // condition before rebalancing.
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) => Ajustar_Adiantamento(true);
        }
        
        private void Inicializar_Componentes()
        {
            // One attribute set serves both grids. Only Editavel is changed between the two calls.
            ExtGridView.GridView_Atributos GridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            ExtGridView.CALTARIX_Ajustar_UI((DevExpress.XtraGrid.Views.Grid.GridView)bandedGridView_Adiantamento, GridView_Atributos);
            // Only the due date and days columns of the advance grid can be edited. The
            // CellValueChanged and ValidatingEditor handlers keep those two columns consistent
            // with each other.
            ExtGridView.CALTARIX_Definir_Campos_Editaveis((DevExpress.XtraGrid.Views.Grid.GridView)bandedGridView_Adiantamento, "GridCol_Vencimento", "GridCol_buytp_dias");

            // Set to False before the second call, so the forecast grid is read-only.
            GridView_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            ExtGridView.CALTARIX_Ajustar_UI((DevExpress.XtraGrid.Views.Grid.GridView)bandedGridView_Financeiro, GridView_Atributos);

            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Percentual, true, "#,###,###,##0.00");
            ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Valor, true, "#,###,###,##0.00");

            // This connection exists only to fill the payment-condition lookup and is closed right
            // after.
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Carregar(conexao, CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Todos, false);
            conexao.Fechar();
        }

        /// <summary>
        /// Errors are passed to caltarixErro rather than rethrown, so the caller keeps a form that
        /// may be only partly filled.
        /// </summary>
        public void Carregar(clsPedido_Compra pedido)
        {
            myPedido = pedido;
            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myPedido.Conexao = conexao;
                myPedido.Carregar();

                // Receivables need a client. If none has the supplier's CPF/CNPJ, the advance tab
                // is disabled and a warning is shown.
                myCliente = new clsCliente(Util.Sessao.Sessao_Atual, conexao) { CNPJ = pedido.Fornecedor.CNPJ };
                if (!myCliente.Carregar_Por_CPF_CNPJ())
                {
                    layoutControlGroup_Adiantamento.Enabled = false;
                    Util.Mensagem.Exibir_Aviso("Não foi encontrado cliente com o mesmo CPF/CNPJ do fornecedor. O recurso de adiantamento não estará disponível para este pedido.");
                }

                // The procedure returns two tables. Table 0 holds the forecast rows, and the first
                // row of table 1 (if any) holds the linked sales order.
                CALTARIX.Stored_Procedure stored = new CALTARIX.Stored_Procedure("sp_FENVETOR_Gerar_Financeiro_PC");
                stored.Adicionar_Parametro("@buyo_id", SqlDbType.Int, myPedido.ID);
                conexao.Carregar_Stored_Procedure(stored);

                // Verifica se a geração de financeiro já ocorreu para não permitir o usuário salvar novamente.
                if (Convert.ToInt32(conexao.Pegar_Campo(string.Format("SELECT COUNT(0) FROM Account_ToPay WHERE topa_buyo_id = {0}", myPedido.ID))) == 0)
                {
                    // With no payables yet, an OK button that calls Salvar is set up and the
                    // message is hidden. Otherwise a single-button screen is used and the message
                    // explains why.
                    ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Salvar, false);
                    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    CALTARIX_Financeiro_Ja_Gerado = false;
                }
                else
                {
                    ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, false);
                    layoutControlItem_Mensagem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    CALTARIX_Financeiro_Ja_Gerado = true;
                }

                // Aba Financeiro (previsão)
                myItensFinanceiro = new List<GerarFinanceiro>();
                // Total_Titulo is rounded away from zero (10.005 becomes 10.01, where the default
                // rounding would give 10.00). myValorTotal sums these rounded values, so the
                // percentage base matches the displayed titles.
                foreach (DataRow rowF in stored.Retorno_DataSet.Tables[0].Rows)
                {
                    GerarFinanceiro item = new GerarFinanceiro();
                    item.GridCol_prod_bar__code = rowF["prod_bar__code"].ToString();
                    item.GridCol_prod_desc = rowF["prod_desc"].ToString();
                    item.GridCol_Total_Item = Convert.ToDecimal(rowF["Total_Item"]);
                    item.GridCol_buytp_perc = rowF["buytp_perc"].ToString();
                    item.GridCol_buytp_dias = Convert.ToInt32(rowF["buytp_dias"]);
                    item.GridCol_Vencimento = Convert.ToDateTime(rowF["Vencimento"]);
                    item.GridCol_Total_Titulo_Original = Math.Round(Convert.ToDecimal(rowF["Total_Titulo"]), 2, MidpointRounding.AwayFromZero);
                    item.GridCol_buoi_id = Convert.ToInt32(rowF["buoi_id"]);

                    myItensFinanceiro.Add(item);
                    myValorTotal += item.GridCol_Total_Titulo_Original;
                }
                gridControl_Titulos.DataSource = myItensFinanceiro;

                // Vinculo PV
                if (stored.Retorno_DataSet.Tables[1].Rows.Count > 0)
                {
                    DataRow rowPV = stored.Retorno_DataSet.Tables[1].Rows[0];

                    // Only the date part is kept. The due-date validation and every title's
                    // emission date then use this day.
                    myEmissao_PV = Convert.ToDateTime(rowPV["selo_regi_date"]).Date;
                    textEdit_PV_Emissao.Text = Convert.ToDateTime(rowPV["selo_regi_date"]).Date.ToString("dd/MM/yyyy");
                    textEdit_PV_Numero.Text = rowPV["selo_docu_numb"].ToString();
                    textEdit_Cliente.Text = rowPV["cust_alia"].ToString();

                    CALTARIX_Possui_PV_Vinculado = true;
                }
                else
                {
                    textEdit_PV_Emissao.Text = "N/A";
                    textEdit_PV_Numero.Text = "N/A";
                    textEdit_Cliente.Text = "N/A";

                    // With no linked sales order, the confirmation button is disabled and the flag
                    // set to false. Salvar also stops early on that flag.
                    ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Enabled = false;
                    CALTARIX_Possui_PV_Vinculado = false;
                }

                // Returning inside try still runs the finally block, which closes the connection.
                return;
            }
            catch (Exception ex)
            {
                caltarixErro Erro = new caltarixErro();
                Erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Keeps days and due date consistent, both measured from GridCol_Data_Base. Setting the
        /// due date 45 days after the base date writes 45 into days, and typing 30 days writes the
        /// base date plus 30 as the due date.
        /// </summary>
        private void bandedGridView_Adiantamento_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (_suprimirEventos)
            {
                return;
            }

            // Negative handles are not data rows, so there is nothing to recompute.
            if (e.RowHandle < 0)
            {
                return;
            }

            GerarFinanceiro linha = bandedGridView_Adiantamento.GetRow(e.RowHandle) as GerarFinanceiro;
            if (linha == null)
            {
                return;
            }

            try
            {
                // The nested CellValueChanged raised by SetRowCellValue sees the flag and returns.
                // The finally block clears it even if the update throws.
                _suprimirEventos = true; // Setando para não chamar novamente o evento ao modificar a grid

                if (e.Column.FieldName == "GridCol_Vencimento")
                {
                    // O usuário mexeu no vencimento: recalcula os dias
                    bandedGridView_Adiantamento.SetRowCellValue(e.RowHandle, "GridCol_buytp_dias", (linha.GridCol_Vencimento.Date - linha.GridCol_Data_Base.Date).Days);
                }
                else if (e.Column.FieldName == "GridCol_buytp_dias")
                {
                    // O usuário mexeu nos dias: recalcula o vencimento
                    bandedGridView_Adiantamento.SetRowCellValue(e.RowHandle, "GridCol_Vencimento", linha.GridCol_Data_Base.Date.AddDays(linha.GridCol_buytp_dias));
                }
            }
            finally
            {
                _suprimirEventos = false;
            }
        }

        /// <summary>
        /// Runs before an edited value is committed. It works out the due date the edit would
        /// produce and rejects the edit when that date falls before the titles' emission date.
        /// </summary>
        private void bandedGridView_Adiantamento_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            GerarFinanceiro linha = bandedGridView_Adiantamento.GetFocusedRow() as GerarFinanceiro;
            if (linha == null)
            {
                return;
            }

            DateTime vencimentoInformado;
            string coluna = bandedGridView_Adiantamento.FocusedColumn.FieldName;

            if (coluna == "GridCol_Vencimento")
            {
                // A cleared or non-date value is rejected, so a row can never be left without a
                // due date.
                if (e.Value is DateTime data)
                {
                    vencimentoInformado = data;
                }
                else
                {
                    e.ErrorText = "Informe a data de vencimento";
                    e.Valid = false;
                    return;
                }
            }
            else if (coluna == "GridCol_buytp_dias")
            {
                // Days are parsed from the value's text, and null fails the parse. Negative days
                // pass when base date plus days is still on or after the emission date, for
                // example -2 with a base date 5 days after emission.
                if (!int.TryParse(e.Value?.ToString(), out int dias))
                {
                    e.ErrorText = "Informe a quantidade de dias";
                    e.Valid = false;
                    return;
                }

                vencimentoInformado = linha.GridCol_Data_Base.Date.AddDays(dias);
            }
            else
            {
                // No other column is editable, so there is nothing to check.
                return;
            }

            // Uses the same emission date that Salvar writes into the titles.
            DateTime emissao = Data_Emissao_Titulos();
            if (vencimentoInformado.Date < emissao.Date)
            {
                e.ErrorText = string.Format("O vencimento {0:dd/MM/yyyy} fica antes da emissão do título, em {1:dd/MM/yyyy}. Informe um vencimento a partir dessa data.", vencimentoInformado, emissao);
                e.Valid = false;
            }
        }

        /// <summary>
        /// Uses the linked sales order's emission date when one was loaded, otherwise the purchase
        /// order's.
        /// </summary>
        private DateTime Data_Emissao_Titulos()
        {
            if (myEmissao_PV != DateTime.MinValue)
            {
                return myEmissao_PV;
            }

            return myPedido.Data_Emissao;
        }        
        
        /// <summary>
        /// A percentage outside 0 to 100 shows a warning, and both boxes are restored from the
        /// stored amount.
        /// </summary>
        private void Percentual_Alterado()
        {
            decimal dPercentual = Convert.ToDecimal(textEdit_Percentual.EditValue);
            if (dPercentual < 0 || dPercentual > 100)
            {
                Util.Mensagem.Exibir_Aviso(String.Format("O percentual do adiantamento precisa ficar entre 0 e 100, e foi informado {0:N2}. Corrija o percentual ou digite o valor.", dPercentual));
                Exibir_Valor_Adiantamento();
                return;
            }

            // An unchanged percentage keeps the current value, which the rounded percentage
            // could not rebuild to the cent.
            if (dPercentual == Percentual_Adiantamento())
            {
                Exibir_Valor_Adiantamento();
                return;
            }

            // Math.Round here uses the default to-even rounding. With a total of 1234.50 and 10%,
            // the amount becomes 123.45. A result of 0.125 would become 0.12.
            Aplicar_Valor_Adiantamento(Math.Round(myValorTotal * dPercentual / 100, 2));
        }

        private void Valor_Alterado()
        {
            // The typed amount is rounded to cents before the range check. With a total of
            // 1000.00, 1000.004 is accepted as 1000.00, while 1000.01 is rejected.
            decimal dValor = Math.Round(Convert.ToDecimal(textEdit_Valor.EditValue), 2);
            if (dValor < 0 || dValor > myValorTotal)
            {
                Util.Mensagem.Exibir_Aviso(String.Format("O valor do adiantamento precisa ficar entre 0 e o total do pedido, de {0:C2}, e foi informado {1:C2}. Corrija o valor ou digite o percentual.", myValorTotal, dValor));
                Exibir_Valor_Adiantamento();
                return;
            }

            Aplicar_Valor_Adiantamento(dValor);
        }

        // Valor único de adiantamento do pedido (todas as condições usam o mesmo).
        private void Aplicar_Valor_Adiantamento(decimal dValor)
        {
            // An unchanged amount only refreshes the display. A new amount is stored and
            // rebalanced over the rows already loaded, without calling the procedure again.
            if (dValor == myValorAdiantamento)
            {
                Exibir_Valor_Adiantamento();
                return;
            }

            myValorAdiantamento = dValor;
            Ajustar_Adiantamento(false);
        }

        /// <summary>
        /// A zero total returns 0 instead of dividing by zero. For example, 250 of 1000 gives
        /// 25.00, and 1 of 3 gives 33.33.
        /// </summary>
        private decimal Percentual_Adiantamento()
        {
            if (myValorTotal == 0)
            {
                return 0;
            }

            return Math.Round(myValorAdiantamento * 100 / myValorTotal, 2);
        }

        /// <summary>
        /// Both boxes are refilled from the stored amount, so they cannot drift apart after a
        /// rejected or unchanged entry.
        /// </summary>
        private void Exibir_Valor_Adiantamento()
        {
            textEdit_Valor.EditValue = myValorAdiantamento;
            textEdit_Percentual.EditValue = Percentual_Adiantamento();
        }

        // Rateia o valor digitado entre as parcelas, proporcional ao valor de cada título.
        // Os centavos sobrando vão na última parcela, para o total bater certo.
        private void Ratear_Adiantamento(List<GerarFinanceiro> itens)
        {
            // Every row gets the same displayed percentage. For an amount of 100 over three rows
            // of 100 each, the first two get 33.33 and the last gets 100 - 66.66 = 33.34. An empty
            // list leaves nothing to do.
            decimal dPerc = Percentual_Adiantamento();
            decimal dTotalOriginal = itens.Sum(x => x.GridCol_Total_Titulo_Original);
            decimal dDistribuido = 0;

            for (int i = 0; i < itens.Count; i++)
            {
                GerarFinanceiro item = itens[i];
                item.GridCol_Adiantamento_Perc = dPerc;

                if (dTotalOriginal == 0 || myValorAdiantamento == 0)
                {
                    item.GridCol_Adiantamento_Valor = 0;
                }
                else if (i == itens.Count - 1)
                {
                    // The remainder absorbs all rounding differences, so it can be slightly above
                    // or below the proportional share, or even zero. Validar_Valores catches the
                    // cases that end negative or zero.
                    item.GridCol_Adiantamento_Valor = myValorAdiantamento - dDistribuido;
                }
                else
                {
                    item.GridCol_Adiantamento_Valor = Math.Round(item.GridCol_Total_Titulo_Original * myValorAdiantamento / dTotalOriginal, 2);
                }

                dDistribuido += item.GridCol_Adiantamento_Valor;
            }
        }

        // A partir do valor digitado, refaz o rateio e mostra o resultado na tela.
        // bRecarregarLinhas: true = recalcula os vencimentos seguindo a nova condição de pagamento.
        private void Ajustar_Adiantamento(bool bRecarregarLinhas)
        {
            try
            {
                // Rows are loaded only with a positive amount and a chosen condition, and only
                // when a reload is asked for or nothing is loaded yet. Otherwise the list is
                // emptied, so no advance titles are generated.
                if (myValorAdiantamento > 0 && caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento != null)
                {
                    if (bRecarregarLinhas || myItensAdiantamento.Count == 0)
                    {
                        Carregar_Linhas_Adiantamento();
                    }
                }
                else
                {
                    myItensAdiantamento = new List<GerarFinanceiro>();
                }

                // The same amount is spread over both lists, each in proportion to its own title
                // totals.
                Ratear_Adiantamento(myItensAdiantamento);
                Ratear_Adiantamento(myItensFinanceiro);

                Exibir_Valor_Adiantamento();

                // The lists' items were changed in place, so the data source is reassigned and
                // refreshed to repaint the new values.
                gridControl_Adiantamento.DataSource = myItensAdiantamento;
                gridControl_Adiantamento.RefreshDataSource();

                gridControl_Titulos.DataSource = myItensFinanceiro;
                gridControl_Titulos.RefreshDataSource();
            }
            catch (Exception Erro)
            {
                // Errors such as a failing procedure are reported but not rethrown. The grids may
                // then keep their earlier contents.
                Util.Erros.Processar_Erro(Erro);
            }
        }

        /// <summary>
        /// Calls the advance procedure with the order ID and the chosen condition's ID. The
        /// condition's tald_perc and tald_days fill the same fields as the forecast, and
        /// buoi_deli_date becomes the base date the grid handlers count days from. Exceptions
        /// propagate to Ajustar_Adiantamento after the connection is closed.
        /// </summary>
        private void Carregar_Linhas_Adiantamento()
        {
            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure stored = new CALTARIX.Stored_Procedure("sp_FENVETOR_Gerar_Financeiro_Adiantamento_PC");
                stored.Adicionar_Parametro("@buyo_id", SqlDbType.Int, myPedido.ID);
                stored.Adicionar_Parametro("@tall_pkey", SqlDbType.Char, caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento.ID);
                conexao.Carregar_Stored_Procedure(stored);

                // The list is replaced only once the procedure has returned, so a failure keeps
                // the previous rows.
                myItensAdiantamento = new List<GerarFinanceiro>();
                foreach (DataRow rowF in stored.Retorno_DataSet.Tables[0].Rows)
                {
                    GerarFinanceiro item = new GerarFinanceiro();
                    item.GridCol_prod_bar__code = rowF["prod_bar__code"].ToString();
                    item.GridCol_prod_desc = rowF["prod_desc"].ToString();
                    item.GridCol_Total_Item = Convert.ToDecimal(rowF["Total_Item"]);
                    item.GridCol_buytp_perc = rowF["tald_perc"].ToString();
                    item.GridCol_buytp_dias = Convert.ToInt32(rowF["tald_days"]);
                    item.GridCol_Data_Base = Convert.ToDateTime(rowF["buoi_deli_date"]);
                    item.GridCol_Vencimento = Convert.ToDateTime(rowF["Vencimento"]);
                    item.GridCol_Total_Titulo_Original = Math.Round(Convert.ToDecimal(rowF["Total_Titulo"]), 2, MidpointRounding.AwayFromZero);
                    item.GridCol_buoi_id = Convert.ToInt32(rowF["buoi_id"]);

                    myItensAdiantamento.Add(item);
                }
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                {
                    conexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Antes de gerar o financeiro, confere se o adiantamento deu certo.
        /// Retorna o texto do erro, ou um texto vazio quando está tudo certo.
        /// </summary>
        private string Validar_Valores()
        {
            // Checks run in order and the first failure is returned. A positive amount with no
            // advance rows means no condition was chosen, or the condition produced no rows.
            if (myValorAdiantamento > 0 && myItensAdiantamento.Count == 0)
            {
                return String.Format("Foi informado adiantamento de {0:C2}, mas nenhuma condição de pagamento foi escolhida para ele. Escolha a condição do adiantamento ou zere o valor.", myValorAdiantamento);
            }

            foreach (GerarFinanceiro item in myItensFinanceiro)
            {
                if (item.GridCol_Total_Titulo_Original <= 0)
                {
                    return String.Format("A parcela com vencimento em {0:dd/MM/yyyy} do item {1} ficou com valor zero na previsão. Confira a condição de pagamento do pedido e salve o pedido de novo antes de gerar o financeiro.", item.GridCol_Vencimento, item.GridCol_prod_bar__code);
                }

                // A negative final value means the advance share given to this row exceeds its
                // title value.
                if (item.GridCol_Total_Titulo_Final < 0)
                {
                    return String.Format("O rateio do adiantamento de {0:C2} passou do valor da parcela com vencimento em {1:dd/MM/yyyy} do item {2}. Ajuste o adiantamento em alguns centavos para gerar o financeiro.", myValorAdiantamento, item.GridCol_Vencimento, item.GridCol_prod_bar__code);
                }
            }

            foreach (GerarFinanceiro item in myItensAdiantamento)
            {
                // Each advance row must carry a positive value. For example, 0.02 over three rows
                // of 100 each gives 0.01, 0.01 and 0.00, and the last one fails here.
                if (item.GridCol_Adiantamento_Valor <= 0)
                {
                    return String.Format("O rateio do adiantamento de {0:C2} ficou com valor zero na parcela com vencimento em {1:dd/MM/yyyy} do item {2}. Aumente o adiantamento ou escolha uma condição com menos parcelas.", myValorAdiantamento, item.GridCol_Vencimento, item.GridCol_prod_bar__code);
                }
            }

            return String.Empty;
        }

        /// <summary>
        /// Validates, asks for confirmation unless silent, then writes every title in one
        /// transaction. The form closes with OK only after the commit succeeds.
        /// </summary>
        public void Salvar()
        {
            if (!CALTARIX_Possui_PV_Vinculado)
            {
                return;
            }

            string strErro = Validar_Valores();
            if (strErro != String.Empty)
            {
                if (mySilencioso)
                {
                    // In silent mode the caller receives the validation message as an exception.
                    throw new Exception(strErro);
                }

                Util.Mensagem.Exibir_Aviso(strErro);
                return;
            }

            if (!mySilencioso)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Confirmar_Processamento() == DialogResult.No)
                {
                    return;
                }

                ExtControl.CALTARIX_Trabalho_Iniciar(this);
            }

            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Recarregar o pedido, porquanto precisa dos Itens de Pedido para vincular
                clsPedido_Compra pedido = new clsPedido_Compra(Util.Sessao.Sessao_Atual, conexao);
                pedido.ID = myPedido.ID;
                pedido.Carregar();

                // Every title saved below shares this transaction, so a failure in any of them
                // undoes all of them.
                conexao.Transacao_Begin();

                // Aba Financeiro (previsão)
                foreach (GerarFinanceiro item in myItensFinanceiro)
                {
                    // Quando o adiantamento cobre a parcela inteira, o título não é gerado.
                    if (item.GridCol_Total_Titulo_Final == 0)
                    {
                        continue;
                    }

                    // Each forecast row becomes one payable, as parcel 1, for its final value and
                    // due date, linked to the order and to its item.
                    clsTitulo_Pagar tituloPagar = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual, conexao);
                    tituloPagar.Auditado = false;
                    tituloPagar.Centros_Custo_Rateio = pedido.Centros_Custo_Rateio;
                    tituloPagar.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = "010010001" }; // Alocando Conta "010010001" - Mercadoria de Utilização e Consumo
                    // Same emission date rule as Data_Emissao_Titulos.
                    if (myEmissao_PV != DateTime.MinValue)
                    {
                        tituloPagar.Data_Emissao = myEmissao_PV;
                    }
                    else
                    {
                        tituloPagar.Data_Emissao = pedido.Data_Emissao;
                    }

                    tituloPagar.Descricao = string.Concat(item.GridCol_prod_bar__code, " - ", item.GridCol_prod_desc);
                    tituloPagar.Documento = "PC " + pedido.Numero.Trim();
                    tituloPagar.Filial = pedido.Filial;
                    tituloPagar.Fornecedor = pedido.Fornecedor;
                    tituloPagar.Numero_Parcela = 1;
                    tituloPagar.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = "010001" }; // Entrada
                    tituloPagar.Valor_Emissao = item.GridCol_Total_Titulo_Final;
                    tituloPagar.Vencimento_Atual = item.GridCol_Vencimento;

                    tituloPagar.Carteira = new clsCarteira_Titulo(null) { ID = "01001" }; // Conta Corrente
                    tituloPagar.Data_Entrada_Carteira = DateTime.Now;
                    tituloPagar.Pedido_Compra = new clsPedido_Compra(null) { ID = myPedido.ID };
                    tituloPagar.Pedido_Compra_Item = new clsPedido_Compra_Item(null) { ID = item.GridCol_buoi_id };
                    tituloPagar.Salvar();
                }

                // Aba Adiantamento
                foreach (GerarFinanceiro item in myItensAdiantamento)
                {
                    // Título a Pagar:
                    clsTitulo_Pagar tituloPagar = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual, conexao);
                    // Each advance row produces two titles for the same value and due date: a
                    // payable to the supplier here and a receivable to myCliente below.
                    tituloPagar.Auditado = false;
                    tituloPagar.Centros_Custo_Rateio = pedido.Centros_Custo_Rateio;
                    tituloPagar.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = "010010001" }; // Alocando Conta "010010001" - Mercadoria de Utilização e Consumo
                    if (myEmissao_PV != DateTime.MinValue)
                    {
                        tituloPagar.Data_Emissao = myEmissao_PV;
                    }
                    else
                    {
                        tituloPagar.Data_Emissao = pedido.Data_Emissao;
                    }

                    tituloPagar.Descricao = string.Concat(item.GridCol_prod_bar__code, " - ", item.GridCol_prod_desc);
                    tituloPagar.Documento = "PC " + pedido.Numero.Trim();
                    tituloPagar.Filial = pedido.Filial;
                    tituloPagar.Fornecedor = pedido.Fornecedor;
                    tituloPagar.Numero_Parcela = 1;
                    tituloPagar.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = "010001" }; // Entrada
                    tituloPagar.Valor_Emissao = item.GridCol_Adiantamento_Valor;
                    tituloPagar.Vencimento_Atual = item.GridCol_Vencimento;

                    tituloPagar.Carteira = new clsCarteira_Titulo(null) { ID = "01036" }; // Conta Corrente - SICREDI
                    tituloPagar.Data_Entrada_Carteira = DateTime.Now;
                    tituloPagar.Pedido_Compra = new clsPedido_Compra(null) { ID = myPedido.ID };
                    tituloPagar.Pedido_Compra_Item = new clsPedido_Compra_Item(null) { ID = item.GridCol_buoi_id };
                    tituloPagar.Salvar();

                    // Título a Receber:
                    clsTitulo_Receber tituloReceber = new clsTitulo_Receber(Util.Sessao.Sessao_Atual, conexao);
                    // Unlike the payables, no cost-center split is set on the receivable.
                    tituloReceber.Auditado = false;
                    tituloReceber.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = "010010113" }; // Alocando Conta "010010113" - Venda de Mercado
                    if (myEmissao_PV != DateTime.MinValue)
                    {
                        tituloReceber.Data_Emissao = myEmissao_PV;
                    }
                    else
                    {
                        tituloReceber.Data_Emissao = pedido.Data_Emissao;
                    }

                    tituloReceber.Descricao = string.Concat(item.GridCol_prod_bar__code, " - ", item.GridCol_prod_desc);
                    tituloReceber.Documento = "PC " + pedido.Numero.Trim();
                    tituloReceber.Filial = pedido.Filial;
                    tituloReceber.Cliente = myCliente;
                    tituloReceber.Numero_Parcela = 1;
                    tituloReceber.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(null) { ID = "010001" }; // Entrada
                    tituloReceber.Valor_Emissao = item.GridCol_Adiantamento_Valor;
                    tituloReceber.Vencimento_Atual = item.GridCol_Vencimento;

                    tituloReceber.Carteira = new clsCarteira_Titulo(null) { ID = "01036" }; // Conta Corrente - SICREDI
                    tituloReceber.Data_Entrada_Carteira = DateTime.Now;
                    tituloReceber.Pedido_Compra = new clsPedido_Compra(null) { ID = myPedido.ID };
                    tituloReceber.Pedido_Compra_Item = new clsPedido_Compra_Item(null) { ID = item.GridCol_buoi_id };
                    tituloReceber.Salvar();
                }

                // After the commit the form closes with OK. The return skips the catch, but the
                // finally block still closes the connection and stops the busy indicator.
                conexao.Transacao_Commit(false);
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            catch (Exception ex)
            {
                // Rolls back only when a transaction was started. The error is then reported
                // rather than rethrown, even in silent mode.
                if (conexao != null && conexao.Em_Transacao)
                {
                    conexao.Transacao_Rollback();
                }

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (conexao != null && conexao.Estado_Conexao == ConnectionState.Open)
                {
                    conexao.Fechar();
                }

                // Stops the busy indicator only in interactive mode, which is the only mode that
                // starts it.
                if (!mySilencioso)
                {
                    ExtControl.CALTARIX_Trabalho_Descansar(this);
                }
            }
        }

        #endregion [ - Inicialização ]
    }
}

/*
 * Loads the statement of one account for the filter's period through a stored procedure, shows the
 * movements in a DevExpress grid with balance totals above it, and runs the actions that change
 * those movements. The host sets the filter component and CALTARIX_Credito, calls Carregar once,
 * then Carregar_Filtro, Criar_Ribbon and Atualizar_Grid. The grid load runs on a background task
 * with its own connection. The actions run synchronously through _Executar, each on a fresh
 * connection, and most of them reload the grid afterwards. The grid's progress panel serves as the
 * shared busy state: it defers new loads and makes actions return early. The edit fields carry the
 * cell text captured on ShownEditor over to CellValueChanged.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Aba de extrato da Manutenção de Extrato Bancário: lista os movimentos e os
    /// saldos da conta do filtro no período e reúne as operações sobre eles. Com
    /// <see cref="CALTARIX_Credito"/> mostra o extrato de crédito do cliente ou fornecedor.
    /// </summary>
    public class uscManutencao_Extrato_Bancario_Extrato : DevExpress.XtraEditors.XtraUserControl
    {
        //----------------------------------------------------------------------
        // Ids do GridLayout de cada modo.
        //----------------------------------------------------------------------
        private const string myGrid_Layout_ID = "7D0B6C3E-2F4A-4E8B-9C1D-5A6E3F8B2C47";
        /// <summary>
        /// Each mode loads its layouts under its own id, so credit and normal column layouts stay
        /// apart.
        /// </summary>
        private const string myGrid_Layout_ID_Credito = "B41E7C09-6D2A-4F83-9E5B-2C7A1D8F0E63";

        /// <summary>
        /// Set by Carregar after its first run, so later calls do not apply the grid attributes or
        /// load the layouts again. It stays false if that first initialization throws.
        /// </summary>
        bool myCarregado;
        /// <summary>
        /// Set when Atualizar_Grid is called while a load is running. The running load clears it
        /// and starts one more load when it ends, so any number of requests made during one load
        /// become a single repeat.
        /// </summary>
        private bool myAtualizacao_Pendente;
        /// <summary>
        /// Supplied by the host through CALTARIX_Componente_Filtro. It provides the account id, the
        /// period dates and the nature for the load and for the actions, and Carregar_Filtro places
        /// it in the top panel.
        /// </summary>
        uscManutencao_Extrato_Bancario_Filtro myFiltro;

        // Texto da célula antes de a coluna editável ser alterada, com a linha e
        // o campo a que ele pertence.
        private int myEdicao_Linha = int.MinValue;
        /// <summary>
        /// Field name captured together with the row handle. CellValueChanged trusts the captured
        /// text only when both of them match the cell that changed.
        /// </summary>
        private string myEdicao_Campo = string.Empty;
        /// <summary>
        /// Value the cell held when its editor opened, which may be DBNull. It is written back into
        /// the cell when the save fails.
        /// </summary>
        private object myEdicao_Texto_Antes;
        /// <summary>
        /// True only while CellValueChanged writes a value into the cell itself, so the event
        /// raised by that write returns early instead of saving again.
        /// </summary>
        private bool myEdicao_Restaurando;

        /// <summary>Cor dos movimentos ainda não compensados.</summary>
        private static readonly System.Drawing.Color cntCor_Nao_Compensado = System.Drawing.Color.Gray;

        // Créditos - só se usa o extrato + crédito --------
        public bool CALTARIX_Credito { set; get; }

        /// <summary>Componente de filtro da aba.</summary>
        public uscManutencao_Extrato_Bancario_Filtro CALTARIX_Componente_Filtro
        {
            // The filter must be set before Carregar_Filtro, Atualizar_Grid or any action, since
            // they all read it without a null check.
            set { myFiltro = value; }
        }


        // Setar Trabalhando - esse property tem as configurações para ativar Janela de Trabalho
        public bool CALTARIX_Trabalhando
        {
            // The state is read back from the progress panel through the grid extension, so the
            // busy check and what the user sees come from the same place.
            get { return gridControl_Extrato.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                // True shows the progress panel over the grid and false hides it. Atualizar_Grid
                // sets it to false in a finally block, so a failed load cannot leave the panel up.
                if (value)
                {
                    gridControl_Extrato.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Extrato.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }


        /// <summary>
        /// The grid settings that depend on CALTARIX_Credito are not applied here, because that
        /// property can only be set after the constructor returns. Carregar applies them later.
        /// </summary>
        public uscManutencao_Extrato_Bancario_Extrato()
        {
            InitializeComponent();

            // These events are wired once here, so the totals, the text captured before editing
            // and the save follow the grid for the control's whole life.
            gridView_Extrato.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(GridView_Extrato_RowStyle);
            // Any change in the marked rows recomputes the marked count and total. A reload also
            // calls Exibir_Total_Marcado directly after it binds the new rows.
            gridView_Extrato.SelectionChanged += (s, e) => Exibir_Total_Marcado();
            // ShownEditor fires when an in-place editor opens, before the user types. This is the
            // last point at which the stored cell value can still be read.
            gridView_Extrato.ShownEditor += (s, e) => Guardar_Texto_Antes();
            // Saving of edited documents and descriptions happens in this handler. In credit mode
            // the handler returns without saving.
            gridView_Extrato.CellValueChanged += GridView_Extrato_CellValueChanged;
        }


        #region Métodos Auxiliares

        // -------------------------------------------------------------------------
        //  INICIALIZAÇÃO
        // -------------------------------------------------------------------------
        void Inicializar_Componentes()
        {
            // Credit mode is read-only, with no inline editing and no selection checkboxes.
            var objAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = !CALTARIX_Credito ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = !CALTARIX_Credito,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };
            // All attributes are applied to the view in one call. Because Editavel and the
            // selection checkboxes depend on the mode, credit mode gets a read-only grid with no
            // marking.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Extrato, objAtributos);

            // The strings passed below are the same FieldName values that CellValueChanged checks.
            // A field renamed in the designer must be renamed in both places, or edits will either
            // be refused here or ignored there.
            if (!CALTARIX_Credito)
            {
                // Only the document and description columns accept typing.
                ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Extrato, new string[] { "GridCol_Documento", "GridCol_Historico" });
            }

            // Sorting is off because each balance is checked against the row above. Rows must keep
            // the order the procedure returns.
            gridView_Extrato.OptionsCustomization.AllowSort = false;

            // The options bar acts on this view. The flags that follow decide which of its buttons
            // appear: columns, expand, collapse, export and print are shown, while mark, unmark,
            // edit and process are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Extrato; 
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // The panel passed here is the same one that Carregar_Filtro fills with the filter
            // component.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);
            // Layouts are loaded per mode id and per logged-in user. Guid.Parse throws on a
            // malformed string, so both constants must stay valid GUID text.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(System.Guid.Parse(CALTARIX_Credito ? myGrid_Layout_ID_Credito : myGrid_Layout_ID),
                Util.Logon.Usuario_Logado);

            // No crédito os saldos compensado e não compensado, o bloqueio e o
            // total marcado saem da tela.
            if(CALTARIX_Credito)
            {
                // Only the visibility changes. Exibir_Saldos still writes every value label in
                // credit mode, so the hidden labels keep getting updated.
                labelControl_Legenda_Saldo_Compensado.Visible = false;
                labelControl_Valor_Saldo_Compensado.Visible = false;
                labelControl_Legenda_Saldo_Nao_Compensado.Visible = false;
                labelControl_Valor_Saldo_Nao_Compensado.Visible = false;
                labelControl_Legenda_Bloqueado_Ate.Visible = false;
                labelControl_Valor_Bloqueado_Ate.Visible = false;
                labelControl_Legenda_Total_Marcado.Visible = false;
                labelControl_Valor_Total_Marcado.Visible = false;
                // In credit mode the forecast label is reused to show the current balance.
                labelControl_Legenda_Saldo_Previsto.Text = "Saldo atual:";
            }

            // The labels start at zero until the first load.
            Limpar_Saldos();
        }


        #endregion


        #region Eventos da Aba

        /// <summary>Inicializa os componentes na primeira carga.</summary>
        public void Carregar()
        {
            // Initialization runs only once. CALTARIX_Credito must be set before the first call,
            // because the grid, the labels and the layout id are chosen from it here.
            if (!myCarregado)
            {
                // The mode read inside this call fixes the grid attributes, the hidden labels and
                // the layout id. Changing CALTARIX_Credito afterwards leaves these in the first
                // mode, while the ribbon builder and the edit handler read the new value.
                Inicializar_Componentes();
            }
            // Placed after the call, so an exception inside Inicializar_Componentes leaves the
            // flag false and the next Carregar tries the initialization again.
            myCarregado = true;
        }


        /// <summary>Põe o componente de filtro na faixa superior.</summary>
        public void Carregar_Filtro()
        {
            // The panel is cleared first so calling this again does not add the filter twice.
            xtraUserControl_Filtros.Controls.Clear();
            // In WinForms, adding a control to this panel removes it from any previous parent, so
            // after this call the filter appears only here.
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }


        /// <summary>Atualiza o extrato pelo filtro.</summary>
        public async void Atualizar_Grid()
        {
            // The busy state is the grid's progress panel, with no separate flag. A request that
            // arrives while a load is running is only recorded, and the running load repeats
            // itself when it ends, so the grid always finishes on the latest filter.
            if (CALTARIX_Trabalhando)
            {
                // Pedido feito durante outro: refeito ao fim do primeiro.
                myAtualizacao_Pendente = true;
                // The filter is not stored with the request. The repeat run reads it again, so it
                // uses whatever the filter holds when the current run ends.
                return;
            }

            // Both modes use this same filter property. A null id means nothing was chosen, and
            // the warning wording depends on the mode.
            int? iConta_ID = myFiltro.Conta_Bancaria_ID;
            if (iConta_ID == null)
            {
                // Both branches return before the busy state is set, so nothing is cleared and the
                // grid keeps the rows of the previous load.
                if (CALTARIX_Credito)
                {
                    Util.Mensagem.Exibir_Aviso("Escolha o cliente ou fornecedor no filtro para ver o extrato de crédito.", this);
                }
                else
                {
                    Util.Mensagem.Exibir_Aviso("Escolha a conta corrente no filtro para ver o extrato.", this);
                }
                return;
            }

            {
                // The nature is read once and used for both the parameter and the column caption,
                // so the two agree even if the filter changes during the wait.
                var Natureza = myFiltro.Natureza;

                // A new Stored_Procedure object is built on every call, so the parameters and
                // result sets of one load never leak into the next.
                var objSP = new Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Extrato_Atualizar_Grid");
                // The filter id is sent as @bacc_id in both modes, including credit mode.
                objSP.Adicionar_Parametro("@bacc_id", SqlDbType.Int, iConta_ID);
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myFiltro.Data_Inicial);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myFiltro.Data_Final);
                // The enum is sent as its numeric value in a TinyInt.
                objSP.Adicionar_Parametro("@Natureza", SqlDbType.TinyInt, (int) Natureza);

                // Set before the task starts, so calls made during the await take the pending
                // branch and the actions return early.
                CALTARIX_Trabalhando = true;
                // Holds either the exception returned by the background task or one thrown while
                // the result is shown, so a single check after finally covers both.
                Exception Erro = null;
                // Declared outside the try block so the inconsistency check can use the table
                // after the busy state has been cleared.
                DataTable dtMovimentos = null;

                try
                {
                    // A stored procedure roda numa tarefa de fundo com conexão própria.
                    Erro = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                    // A non-null result means the procedure failed on the background thread. In
                    // that case the grid, the caption and the labels keep their previous content.
                    if (Erro == null)
                    {
                        // The first result set holds the movements, the second the totals.
                        dtMovimentos = objSP.Retorno_DataSet.Tables[0];
                        // Replacing the data source drops the previous rows and their marks. The
                        // new rows appear in the order the procedure returned them, because
                        // sorting is switched off.
                        gridControl_Extrato.DataSource = dtMovimentos;
                        // The caption follows the nature used for this load, not whatever the
                        // filter holds now.
                        Exibir_Titulo_Saldo(Natureza);
                        // The procedure must return a second result set with at least one row. A
                        // missing table or row, or a null balance, throws here and ends in the
                        // error flyout. By then the grid already shows the new movements.
                        Exibir_Saldos(objSP.Retorno_DataSet.Tables[1].Rows[0]);
                        // Recomputed after binding, because the previous marked total referred to
                        // rows that are no longer in the grid.
                        Exibir_Total_Marcado();
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions thrown while binding the data or reading the totals row end up in
                    // the same flyout as a failed procedure.
                    Erro = ex;
                }
                finally
                {
                    // Clearing the busy state in finally lets later loads and the action buttons
                    // run even after a failed load.
                    CALTARIX_Trabalhando = false;
                }

                // A pending request re-runs before this run's error or inconsistency warning is
                // shown. This run's outcome is then dropped, and only the last run reports, so a
                // burst of requests ends in one message.
                if (myAtualizacao_Pendente)
                {
                    myAtualizacao_Pendente = false;
                    // The nested call starts a fresh load with the current filter. This run stops
                    // here, and its rows will be replaced by the new load.
                    Atualizar_Grid();
                    return;
                }

                if (Erro != null)
                {
                    // This runs on the UI thread after the await, once the progress panel is
                    // already gone.
                    Util.Erros.Processar_Erro_Flyout(Erro, this);
                }
                else
                {
                    // Called only after a clean load and after the busy state is cleared, so the
                    // warning never appears over the progress panel.
                    Avisar_Saldos_Inconsistentes(dtMovimentos);
                }
            }
        }


        /// <summary>Roda a stored procedure numa conexão própria.</summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            // Declared outside the try block so the finally block can close the connection
            // whichever step failed.
            ConexaoSqlClient objConexao = null;
            try
            {
                // O Componente está fora do Fluxo Normal do programa. Precisa de Criar conexão.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Fills objSP.Retorno_DataSet, which Atualizar_Grid reads after the await. The
                // object is local to that call, so no other load shares it.
                objConexao.Carregar_Stored_Procedure(objSP);
                // Null means success. The caller tests the return value instead of catching
                // exceptions.
                return null;
            }
            catch (Exception ex)
            {
                // The exception is returned instead of thrown, so the awaiting code handles it
                // after resetting the busy state, in the same way as the other failures.
                return ex;
            }
            finally
            {
                // The connection is closed only if it was opened. A failed connection attempt
                // still returns its exception.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }


        /// <summary>Zera os rótulos de saldo.</summary>
        void Limpar_Saldos()
        {
            // Each zero goes through Exibir_Valor, so any red color left by an earlier negative
            // balance is also reset.
            Exibir_Valor(labelControl_Valor_Saldo_Anterior, 0);
            Exibir_Valor(labelControl_Valor_Creditos, 0);
            Exibir_Valor(labelControl_Valor_Debitos, 0);
            Exibir_Valor(labelControl_Valor_Saldo_Final, 0);
            Exibir_Valor(labelControl_Valor_Saldo_Compensado, 0);
            Exibir_Valor(labelControl_Valor_Saldo_Nao_Compensado, 0);
            Exibir_Valor(labelControl_Valor_Saldo_Previsto, 0);
            // Uses the same dash that Exibir_Saldos shows when there is no lock.
            labelControl_Valor_Bloqueado_Ate.Text = "-";
            // With no rows selected, this also puts the marked caption back to its text without a
            // count.
            Exibir_Total_Marcado();
        }


        /// <summary>O total dos movimentos marcados na grade.</summary>
        void Exibir_Total_Marcado()
        {
            // Returns row handles, which can include group rows when the grid is grouped. The loop
            // below filters those out.
            int[] arrLinhas = gridView_Extrato.GetSelectedRows();

            int iQuantidade = 0;
            decimal nTotal = 0;
            foreach (int iLinha in arrLinhas)
            {
                // Group rows that are selected are skipped, so only movements count.
                if (!gridView_Extrato.IsDataRow(iLinha)) continue;
                // Read by field name, so the total works even when the Valor column is hidden
                // through the column chooser.
                object oValor = gridView_Extrato.GetRowCellValue(iLinha, "GridCol_Valor");
                if (oValor != null && oValor != DBNull.Value)
                {
                    // Null values add nothing but the row is still counted. For example, marking
                    // 100.00, -30.50 and a null row gives "Total marcado (3):" and 69.50.
                    nTotal += Convert.ToDecimal(oValor);
                }
                iQuantidade++;
            }

            // For example, two marked movements give "Total marcado (2):", while none gives the
            // plain caption and 0,00 under pt-BR.
            labelControl_Legenda_Total_Marcado.Text = iQuantidade > 0
                ? String.Format("Total marcado ({0}):", iQuantidade)
                : "Total marcado:";
            Exibir_Valor(labelControl_Valor_Total_Marcado, nTotal);
        }


        /// <summary>Preenche os rótulos dos saldos com o resultado da stored procedure.</summary>
        void Exibir_Saldos(DataRow drSaldos)
        {
            // Convert.ToDecimal throws on DBNull. The first column that throws leaves the labels
            // after it showing the previous load's values.
            Exibir_Valor(labelControl_Valor_Saldo_Anterior, Convert.ToDecimal(drSaldos["Saldo_Anterior"]));
            Exibir_Valor(labelControl_Valor_Creditos, Convert.ToDecimal(drSaldos["Creditos"]));
            Exibir_Valor(labelControl_Valor_Debitos, Convert.ToDecimal(drSaldos["Debitos"]));
            Exibir_Valor(labelControl_Valor_Saldo_Final, Convert.ToDecimal(drSaldos["Saldo_Final"]));
            Exibir_Valor(labelControl_Valor_Saldo_Compensado, Convert.ToDecimal(drSaldos["Saldo_Compensado"]));
            Exibir_Valor(labelControl_Valor_Saldo_Nao_Compensado, Convert.ToDecimal(drSaldos["Saldo_Nao_Compensado"]));
            Exibir_Valor(labelControl_Valor_Saldo_Previsto, Convert.ToDecimal(drSaldos["Saldo_Previsto"]));

            // Sem bloqueio (nulo ou de 1900) o rótulo de data sai com "-".
            if (drSaldos["Bloqueado_Ate"] == DBNull.Value || Convert.ToDateTime(drSaldos["Bloqueado_Ate"]).Year <= 1900)
            {
                labelControl_Valor_Bloqueado_Ate.Text = "-";
            }
            else
            {
                // The date pattern is fixed and does not follow the culture. The check above sends
                // any lock dated in year 1900 or earlier to the dash branch instead of this one.
                labelControl_Valor_Bloqueado_Ate.Text = Convert.ToDateTime(drSaldos["Bloqueado_Ate"]).ToString("dd/MM/yyyy");
            }
        }


        /// <summary>
        /// Põe o valor no rótulo e o pinta de vermelho quando é negativo.
        /// </summary>
        void Exibir_Valor(DevExpress.XtraEditors.LabelControl objLabel, decimal dValor)
        {
            // N2 follows the current culture. Under pt-BR, -1234.5 shows as "-1.234,50", in red.
            objLabel.Text = dValor.ToString("N2");
            // Color.Empty sends the label back to its default color when a value is zero or
            // positive.
            objLabel.Appearance.ForeColor = dValor < 0 ? System.Drawing.Color.Red : System.Drawing.Color.Empty;
        }


        /// <summary>
        /// Título da coluna de saldo: no crédito é só "Saldo", e nos demais
        /// segue a natureza do filtro.
        /// </summary>
        void Exibir_Titulo_Saldo(uscManutencao_Extrato_Bancario_Filtro.eNatureza Natureza)
        {
            // Credit mode ignores the nature completely and always shows the plain caption.
            if (CALTARIX_Credito)
            {
                gridColumn_Saldo.Caption = "Saldo";
            }
            else if (Natureza == uscManutencao_Extrato_Bancario_Filtro.eNatureza.Nao_Compensado)
            {
                gridColumn_Saldo.Caption = "Saldo Não Compensado";
            }
            else if (Natureza == uscManutencao_Extrato_Bancario_Filtro.eNatureza.Ambos)
            {
                gridColumn_Saldo.Caption = "Saldo Previsto";
            }
            else
            {
                // Every nature other than the two tested above falls into this branch and shows
                // the compensated caption.
                gridColumn_Saldo.Caption = "Saldo Compensado";
            }
        }


        #endregion


        #region Eventos dos Componentes

        /// <summary>Pinta de cinza o movimento ainda não compensado e de vermelho o de saldo inconsistente.</summary>
        private void GridView_Extrato_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles are not data rows, such as group or new-item rows, and keep their
            // normal look.
            if (e.RowHandle < 0) return;

            // The styles are combined as flags. For example, an uncompensated row with an
            // inconsistent balance ends up red, bold and italic.
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;

            // Read by field name from the bound row. A null or DBNull value leaves the row in its
            // default color.
            object oCompensado = gridView_Extrato.GetRowCellValue(e.RowHandle, "GridCol_Compensado");
            if (oCompensado != null && oCompensado != DBNull.Value && !Convert.ToBoolean(oCompensado))
            {
                e.Appearance.ForeColor = cntCor_Nao_Compensado;
                fontStyle |= System.Drawing.FontStyle.Italic;
            }

            // Saldo que não fecha com a linha de cima mais o valor do movimento:
            // negrito e vermelho por cima do cinza do que não foi compensado.
            object oInconsistente = gridView_Extrato.GetRowCellValue(e.RowHandle, "GridCol_Saldo_Inconsistente");
            if (oInconsistente != null && oInconsistente != DBNull.Value && Convert.ToBoolean(oInconsistente))
            {
                e.Appearance.ForeColor = System.Drawing.Color.Red;
                fontStyle |= System.Drawing.FontStyle.Bold;
            }

            // FontStyleDelta is touched only when a style was added, so plain rows keep the view's
            // default font.
            if (fontStyle != System.Drawing.FontStyle.Regular)
            {
                e.Appearance.FontStyleDelta = fontStyle;
            }
        }


        /// <summary>
        /// Avisa dos movimentos cujo saldo não fecha com a linha de cima, com a
        /// quantidade e a data do primeiro, e indica o <see cref="Recalcular_Saldos"/>.
        /// </summary>
        void Avisar_Saldos_Inconsistentes(DataTable dtMovimentos)
        {
            // Atualizar_Grid calls this only after a load without errors. The null test covers a
            // call made with no table.
            if (dtMovimentos == null)
                return;

            // The column must be a boolean in the procedure's result. The reported date is taken
            // from the first row the filter returns.
            DataRow[] arrInconsistentes = dtMovimentos.Select("GridCol_Saldo_Inconsistente = true");
            // With no flagged rows, no message is shown at all.
            if (arrInconsistentes.Length == 0)
                return;

            // The date comes from the first flagged row in table order, which is the procedure's
            // order because sorting is off. The message tells the user to focus a movement on that
            // day or earlier.
            DateTime dData = Convert.ToDateTime(arrInconsistentes[0]["GridCol_Data"]);

            Util.Mensagem.Exibir_Aviso(
                string.Format("{0} movimento(s) com saldo que não fecha com o saldo da linha de cima mais o valor do movimento. ", arrInconsistentes.Length) +
                "Os saldos da conta a partir desse ponto não são confiáveis." + Environment.NewLine +
                "Os movimentos estão destacados na lista." + Environment.NewLine +
                string.Format("Para resolver, deixe em foco um movimento de {0:dd/MM/yyyy} ou anterior e use Recalcular Saldos.", dData),
                this);
        }


        #endregion


        #region Lançamento de credito

        /// <summary>
        /// Abre o lançamento de crédito para a conta do filtro e, ao lançar,
        /// atualiza o extrato.
        /// </summary>
        void Lancar_Credito()
        {
            // The account is read before the dialog opens. The form gets this id, or int.MinValue
            // when no account is chosen.
            int? iConta_ID = myFiltro.Conta_Bancaria_ID;

            // With no account in the filter, the form receives int.MinValue.
            using (var frm = new frmLancamento_Credito(iConta_ID ?? int.MinValue))
            {
                // Any result other than OK, including closing the dialog, leaves the grid as it
                // is.
                if (frm.ShowDialog(ParentForm) == System.Windows.Forms.DialogResult.OK)
                {
                    // The grid is reloaded only when the filter has an account. This avoids the
                    // "choose the account" warning after a successful launch.
                    iConta_ID = myFiltro.Conta_Bancaria_ID;
                    if (iConta_ID != null)
                    {
                        // This action does not check the busy state itself. If a load is already
                        // running, Atualizar_Grid records a pending repeat instead of starting a
                        // second load.
                        Atualizar_Grid();
                    }
                }
            }
        }

        #endregion


        #region Edição inline dos campos de texto

        /// <summary>
        /// Guarda o texto da célula antes de a coluna ser alterada.
        /// </summary>
        void Guardar_Texto_Antes()
        {
            var objView = gridView_Extrato;

            // With no focused column the previous capture stays in place. CellValueChanged then
            // rejects it, because its row and field do not match the edited cell.
            if (objView.FocusedColumn == null)
                return;

            // Runs on ShownEditor. It captures the row handle, field and value before the user
            // types, because by the time CellValueChanged fires the cell already holds the new
            // text.
            myEdicao_Linha = objView.FocusedRowHandle;
            myEdicao_Campo = objView.FocusedColumn.FieldName;
            // Since the editor has only just opened, this is still the value stored in the data
            // row, not the text being typed.
            myEdicao_Texto_Antes = objView.GetRowCellValue(myEdicao_Linha, myEdicao_Campo);
        }


        /// <summary>
        /// Grava o documento ou o histórico alterado na grade; uma falha volta o
        /// texto anterior, e o texto gravado, se diferente, volta à célula.
        /// </summary>
        void GridView_Extrato_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // SetRowCellValue below raises CellValueChanged again. The restoring flag stops that
            // second event from saving the restored text. Credit mode and columns other than the
            // two text fields never save.
            if (myEdicao_Restaurando || CALTARIX_Credito || e.Column == null)
                return;

            Edicao_Texto.eCampo enmCampo;
            // Only these two fields are saved. A change to any other field returns before the key
            // is read or any connection is opened.
            if (e.Column.FieldName == "GridCol_Documento")
            {
                enmCampo = Edicao_Texto.eCampo.Documento;
            }
            else if (e.Column.FieldName == "GridCol_Historico")
            {
                enmCampo = Edicao_Texto.eCampo.Historico;
            }
            else
            {
                return;
            }

            // The key comes from e.RowHandle, the row that was actually edited, even if focus has
            // moved to another row since.
            object oChave = gridView_Extrato.GetRowCellValue(e.RowHandle, "GridCol_Pkey");
            // A missing key is sent as an empty string.
            string sChave = oChave == null || oChave == DBNull.Value ? string.Empty : oChave.ToString();

            // The text from before the edit is used only if it was captured for this same row and
            // field. Otherwise a failed save puts DBNull in the cell.
            object oTexto_Antes = (myEdicao_Linha == e.RowHandle && myEdicao_Campo == e.Column.FieldName)
                ? myEdicao_Texto_Antes
                : null;

            // A new business object is created for each edit. After the save, its Texto_Gravado
            // holds the text that was actually stored.
            var objEdicao = new Edicao_Texto(Util.Sessao.Sessao_Atual);
            // A null or DBNull cell value is saved as an empty string.
            string sTexto = e.Value == null || e.Value == DBNull.Value ? string.Empty : e.Value.ToString();

            // Name is this control's Name, set in InitializeComponent.
            Exception Erro = _Executar(objEdicao, () => objEdicao.Alterar(sChave, enmCampo, sTexto, Name));

            // The flag is set before any SetRowCellValue and cleared in finally, so an exception
            // while restoring cannot leave later edits unsaved.
            myEdicao_Restaurando = true;
            try
            {
                if (Erro != null)
                {
                    // On failure the cell goes back to the text captured when the editor opened,
                    // so the grid no longer shows text that was not saved.
                    gridView_Extrato.SetRowCellValue(e.RowHandle, e.Column, oTexto_Antes ?? DBNull.Value);
                }
                else if (objEdicao.Texto_Gravado != sTexto)
                {
                    // On success the cell is updated only when the stored text differs from what
                    // was typed. For example, if "X1" is typed and Texto_Gravado is "X1-A", the
                    // cell shows "X1-A". When the two match, nothing is written.
                    gridView_Extrato.SetRowCellValue(e.RowHandle, e.Column, objEdicao.Texto_Gravado);
                }
            }
            finally
            {
                myEdicao_Restaurando = false;
            }

            // The error is shown only after the restore, so the cell already holds the old text
            // when the flyout appears.
            if (Erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
            }
        }

        #endregion


        #region Botões de ação

        /// <summary>
        /// Lança um movimento novo na conta do filtro e atualiza o extrato.
        /// </summary>
        void Lancar_Novo_Movimento()
        {
            // Actions are ignored while a load is running, so they never act on a grid that is
            // being replaced.
            if (CALTARIX_Trabalhando)
                return;

            // A new movement needs an account, so this action stops here with a warning instead of
            // passing int.MinValue as the transfer and export actions do.
            int? iConta_ID = myFiltro.Conta_Bancaria_ID;
            if (iConta_ID == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a conta corrente no filtro para lançar o novo movimento.", this);
                return;
            }

            var objMovimento = new Novo_Movimento(Util.Sessao.Sessao_Atual);

            // The object is loaded for the account on its own connection, and _Executar closes
            // that connection before the dialog opens.
            Exception Erro = _Executar(objMovimento, () => objMovimento.Carregar(iConta_ID.Value));
            if (Erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
                return;
            }

            // The using block disposes the form whatever result it returns. The method returns on
            // anything other than OK, so the grid reloads only after OK.
            using (frmNovo_Movimento frmNovo = new frmNovo_Movimento(objMovimento))
            {
                if (frmNovo.ShowDialog(ParentForm) != System.Windows.Forms.DialogResult.OK)
                    return;
            }

            Atualizar_Grid();
        }


        /// <summary>
        /// Lança uma transferência entre contas a partir da conta do filtro.
        /// </summary>
        void Lancar_Transferencia()
        {
            if (CALTARIX_Trabalhando)
                return;

            // With no account in the filter, the form receives int.MinValue.
            int iConta_ID = myFiltro.Conta_Bancaria_ID ?? int.MinValue;

            // This method performs no write itself. It only shows the form with a new transfer
            // object and reloads the grid after OK.
            using (frmTransferencia frmTransferencia = new frmTransferencia(new Transferencia(Util.Sessao.Sessao_Atual), iConta_ID))
            {
                if (frmTransferencia.ShowDialog(ParentForm) != System.Windows.Forms.DialogResult.OK)
                    return;
            }

            // Reload only with an account in the filter, for the same reason as after a credit
            // launch.
            if (myFiltro.Conta_Bancaria_ID != null)
            {
                Atualizar_Grid();
            }
        }


        /// <summary>
        /// Exporta o extrato da conta e do período do filtro para a contabilidade.
        /// </summary>
        void Exportar_Contabilidade()
        {
            if (CALTARIX_Trabalhando)
                return;

            // With no account in the filter, the form receives int.MinValue. Nothing is reloaded
            // after the export.
            int iConta_ID = myFiltro.Conta_Bancaria_ID ?? int.MinValue;

            // The account and the period are taken from the filter as they are when the button is
            // clicked.
            using (frmExportacao_Contabil frm = new frmExportacao_Contabil(iConta_ID, myFiltro.Data_Inicial, myFiltro.Data_Final))
            {
                // The dialog result is ignored, and the grid is left as it is.
                frm.ShowDialog(ParentForm);
            }
        }


        /// <summary>
        /// Troca a conta de um movimento lançado em conta errada: o marcado ou,
        /// sem marcação, o movimento em foco. Um movimento por vez.
        /// </summary>
        void Corrigir_Conta()
        {
            if (CALTARIX_Trabalhando)
                return;

            // Marked rows are counted first on purpose. Pegar_Marcados falls back to the focused
            // row only when nothing is marked, so two or more marked rows must be refused here
            // rather than silently reduced to one.
            var lstMarcados = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Extrato, "GridCol_Pkey", true);
            // For example, three marked rows give "Há 3 movimentos marcados..." and nothing is
            // loaded from the database.
            if (lstMarcados.Count > 1)
            {
                Util.Mensagem.Exibir_Aviso(
                    string.Format("Há {0} movimentos marcados. A correção de conta é de um movimento por vez. " +
                        "Para resolver, deixe marcado só o movimento a corrigir, ou desmarque todos e deixe ele em foco.",
                        lstMarcados.Count),
                    this);
                return;
            }

            // The keys are read again here. With exactly one row marked it returns that key, and
            // with none it falls back to the focused data row.
            System.Collections.Generic.List<string> lstAlvo = Pegar_Marcados();
            if (lstAlvo.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(
                    "Nenhum movimento para corrigir. Carregue o extrato e deixe em foco o movimento lançado na conta errada.",
                    this);
                return;
            }

            var objCorrecao = new Correcao_Conta(Util.Sessao.Sessao_Atual);

            // Only one movement is ever passed here, as the count checks above guarantee.
            Exception Erro = _Executar(objCorrecao, () => objCorrecao.Carregar(lstAlvo[0]));
            if (Erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
                return;
            }

            // No write happens in this method. The form receives the loaded object, and the grid
            // reloads only after OK.
            using (frmCorrigir_Conta frm = new frmCorrigir_Conta(objCorrecao))
            {
                if (frm.ShowDialog(ParentForm) != System.Windows.Forms.DialogResult.OK)
                    return;
            }

            Atualizar_Grid();
        }


        /// <summary>
        /// Chaves dos movimentos marcados na grade e, sem marcação, a do movimento em foco.
        /// </summary>
        System.Collections.Generic.List<string> Pegar_Marcados()
        {
            var lst = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Extrato, "GridCol_Pkey", true);

            // The focused row counts only when no row is marked and it is a data row. A focused
            // row with a null key gives an empty list, and callers treat that as nothing to act
            // on.
            if (lst.Count == 0 && gridView_Extrato.IsDataRow(gridView_Extrato.FocusedRowHandle))
            {
                // Read from the focused row, which IsDataRow has just confirmed is a movement and
                // not a group row.
                object oChave = gridView_Extrato.GetFocusedRowCellValue("GridCol_Pkey");
                if (oChave != null && oChave != DBNull.Value)
                {
                    lst.Add(oChave.ToString());
                }
            }

            return lst;
        }


        /// <summary>Compensa ou descompensa os movimentos marcados.</summary>
        void Compensar_Descompensar(bool bCompensar)
        {
            if (CALTARIX_Trabalhando)
                return;

            // Used only in the warning shown when nothing is marked. The later messages spell out
            // their own wording.
            string sAcao = bCompensar ? "compensar" : "descompensar";

            // Several marked movements are accepted here, unlike correction and deletion, which
            // act on one movement at a time.
            var lstChaves = Pegar_Marcados();

            if (lstChaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum movimento para " + sAcao + ". Carregue o extrato e marque os movimentos na lista.", this);
                return;
            }

            var objCompensacao = new Compensacao(Util.Sessao.Sessao_Atual);

            // The quantity, the state flags, the total and the transfer-leg lists read below all
            // come from this load, so they describe the movements as they were when the button was
            // clicked.
            Exception Erro = _Executar(objCompensacao, () => objCompensacao.Carregar(lstChaves));
            if (Erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
                return;
            }

            // This picks singular or plural wording in the messages below.
            bool bUm = objCompensacao.Quantidade == 1;

            // Compensating needs every marked movement to be uncompensated. Undoing needs every
            // one to be compensated. So a mix of both states is refused by both actions.
            if (bCompensar && !objCompensacao.Nenhum_Compensado)
            {
                // With a quantity of one the singular text is used. Otherwise the count is
                // included, for example "Os 3 movimentos marcados já estão compensados."
                Util.Mensagem.Exibir_Aviso(
                    (bUm ? "O movimento marcado já está compensado." : string.Format("Os {0} movimentos marcados já estão compensados.", objCompensacao.Quantidade))
                    + " Para desfazer a compensação, use Descompensar.",
                    this);
                return;
            }

            if (!bCompensar && !objCompensacao.Todos_Compensados)
            {
                Util.Mensagem.Exibir_Aviso(
                    (bUm ? "O movimento marcado ainda não está compensado." : string.Format("Os {0} movimentos marcados ainda não estão compensados.", objCompensacao.Quantidade))
                    + " Para compensar, use Compensar.",
                    this);
                return;
            }

            if (bCompensar)
            {
                DateTime dData;

                // The form returns the chosen date. Nothing has been written yet, so cancelling
                // here leaves the data unchanged.
                using (frmCompensar_Movimento frm = new frmCompensar_Movimento(objCompensacao))
                {
                    // Cancelling the date dialog leaves everything untouched.
                    if (frm.ShowDialog(ParentForm) != System.Windows.Forms.DialogResult.OK)
                        return;

                    dData = frm.Data_Compensacao;
                }

                // A outra perna de uma transferência é compensada na mesma data.
                if (objCompensacao.Itens_Outra_Perna.Count > 0)
                {
                    // This question is asked only when there are legs that will change. Only a Yes
                    // answer continues, and No or closing the box cancels with nothing written.
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                        Texto_Outras_Pernas(objCompensacao, true, dData) + Environment.NewLine +
                        "Confirma a compensação?", this) != System.Windows.Forms.DialogResult.Yes)
                        return;
                }

                Erro = _Executar(objCompensacao, () => objCompensacao.Compensar(dData));
            }
            else
            {
                // Validation runs before the confirmation, so a refusal from the business object
                // is shown without asking first.
                Erro = _Executar(objCompensacao, () => objCompensacao.Validar_Descompensar());
                if (Erro != null)
                {
                    Util.Erros.Processar_Erro_Flyout(Erro, this);
                    return;
                }

                // For example, one movement of -150.00 reads "Descompensar o movimento marcado, de
                // -150,00?" under pt-BR.
                string sTexto = (bUm
                        ? string.Format("Descompensar o movimento marcado, de {0:N2}?", objCompensacao.Valor_Total)
                        : string.Format("Descompensar os {0} movimentos marcados, no total de {1:N2}?", objCompensacao.Quantidade, objCompensacao.Valor_Total))
                    + Environment.NewLine + "Cada movimento volta à data do pré-datado ou, sem ela, à data de registro, "
                    + "e o saldo da conta é recalculado.";

                // The date only appears in the compensating text, so any value serves when
                // undoing.
                string sOutras = Texto_Outras_Pernas(objCompensacao, false, DateTime.MinValue);
                // The other-legs block is added after a blank line only when Texto_Outras_Pernas
                // returned text.
                if (sOutras != string.Empty)
                {
                    sTexto = sTexto + Environment.NewLine + Environment.NewLine + sOutras;
                }

                // Anything but Yes cancels, and nothing has been written before this point.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sTexto, this) != System.Windows.Forms.DialogResult.Yes)
                    return;

                Erro = _Executar(objCompensacao, () => objCompensacao.Descompensar());
            }

            // A failed write ends with the flyout and no reload, so the grid keeps showing the
            // state from before the attempt.
            if (Erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
                return;
            }

            Atualizar_Grid();
        }


        /// <summary>
        /// Texto do que acontece à outra perna das transferências marcadas, por
        /// conta; vazio quando não há outra perna.
        /// </summary>
        static string Texto_Outras_Pernas(Compensacao objCompensacao, bool bCompensar, DateTime dData)
        {
            // These legs will change together with the marked movements, as the message built
            // below tells the user.
            var lstOutras = objCompensacao.Itens_Outra_Perna;
            // These legs are already in the target state and are left alone. They are only counted
            // in the message.
            var lstSoltas = objCompensacao.Outras_Pernas_Sem_Mudanca;

            // An empty result means there is no other leg to mention. The undo path tests for that
            // before adding the block.
            if (lstOutras.Count == 0 && lstSoltas.Count == 0)
            {
                return string.Empty;
            }

            var sb = new System.Text.StringBuilder();

            if (lstOutras.Count > 0)
            {
                if (bCompensar)
                {
                    sb.AppendLine(string.Format("Há transferência entre os marcados. A outra perna também será compensada em {0:dd/MM/yyyy}:", dData));
                }
                else
                {
                    // This wording is used when undoing. It does not print the date, so the value
                    // the caller passes for it is never used here.
                    sb.AppendLine("Há transferência entre os marcados. A outra perna também será descompensada e volta à data do pré-datado ou, sem ela, à data de registro:");
                }

                // Legs are grouped by account description, in that order. For example, two legs of
                // 100.00 and 50.00 in one account give a single line with 2 movements and a total
                // of 150,00 under pt-BR formatting.
                foreach (var grupo in lstOutras.GroupBy(i => i.Conta_Descricao).OrderBy(g => g.Key))
                {
                    sb.AppendLine(string.Format("   Conta {0}: {1} movimento(s), total de {2:N2}", grupo.Key, grupo.Count(), grupo.Sum(i => i.Valor)));
                }
            }

            if (lstSoltas.Count > 0)
            {
                // The state word follows the action: when compensating, the untouched legs are
                // already compensated, and when undoing, they are already uncompensated.
                string sEstado = bCompensar ? "compensada(s)" : "não compensada(s)";
                // For example, two such legs while compensating give "2 outra(s) perna(s) de
                // transferência já está(ão) compensada(s) e fica(m) como está(ão)."
                sb.AppendLine(string.Format("{0} outra(s) perna(s) de transferência já está(ão) {1} e fica(m) como está(ão).", lstSoltas.Count, sEstado));
            }

            // TrimEnd drops the last AppendLine break, so the caller decides the spacing around
            // this text.
            return sb.ToString().TrimEnd();
        }

        #endregion


        /// <summary>
        /// Roda uma operação de objeto de negócio numa conexão própria e devolve
        /// a exceção se a operação falhou.
        /// </summary>
        private Exception _Executar(ClasseBaseConexao objNegocio, System.Func<Exception> fOperacao)
        {
            // Declared outside the try block so the finally block can close the connection and
            // detach it even when the operation threw.
            ConexaoSqlClient objConexao = null;

            try
            {
                // Iniciar is always paired with Descansar in finally, even when the connection
                // cannot be created.
                Util.Trabalho.Iniciar(true);

                // The connection uses the logged-on connection string. Unlike the grid load, these
                // operations run synchronously on the calling thread, so the screen waits until
                // they end.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Each call opens a new connection and lends it to the business object only for
                // this operation. Loading and the later write therefore run on separate
                // connections. Clearing the reference in finally keeps the object from holding a
                // closed connection.
                objNegocio.Conexao = objConexao;

                // Operations report failure by returning an exception. Thrown exceptions are
                // caught and returned the same way, so callers check a single value.
                return fOperacao.Invoke();
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Runs on every path, including when the connection cannot be created, so the work
                // indicator started above always ends.
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }

                objNegocio.Conexao = null;
            }
        }

        #region Operações de bloqueio e recálculo de saldo
        /// <summary>
        /// Altera a data até a qual os movimentos da conta ficam bloqueados.
        /// </summary>
        private void Alterar_Bloqueio()
        {
            if (CALTARIX_Trabalhando)
                return;

            int? iConta_ID = myFiltro.Conta_Bancaria_ID;
            if (iConta_ID == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha a conta corrente no filtro para alterar o bloqueio.", this);
                return;
            }

            var objBloqueio = new Bloqueio_Conta(Util.Sessao.Sessao_Atual);

            // Loads the account's lock data before the dialog opens. A failed load shows the
            // flyout and the dialog never appears.
            Exception Erro = _Executar(objBloqueio, () => objBloqueio.Carregar(iConta_ID.Value));
            if (Erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
                return;
            }

            DateTime dNova;

            using (frmAlterar_Bloqueio_Conta frm = new frmAlterar_Bloqueio_Conta(objBloqueio))
            {
                if (frm.ShowDialog(ParentForm) != System.Windows.Forms.DialogResult.OK)
                    return;

                // The date is read while the form still exists, before the using block disposes
                // it.
                dNova = frm.Nova_Data;
            }

            // Writes the chosen date on a new connection. The reload that follows refreshes the
            // lock label above the grid.
            Erro = _Executar(objBloqueio, () => objBloqueio.Alterar(dNova));
            if (Erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(Erro, this);
                return;
            }

            Atualizar_Grid();
        }


        /// <summary>
        /// Refaz os saldos da conta a partir da data do movimento em foco.
        /// </summary>
        private void Recalcular_Saldos()
        {
            if (CALTARIX_Trabalhando)
                return;

            int? iConta_ID = myFiltro.Conta_Bancaria_ID;
            // Both an account and a focused data row are required. An empty grid and a focused
            // group row give the same warning.
            if (iConta_ID == null || !gridView_Extrato.IsDataRow(gridView_Extrato.FocusedRowHandle))
            {
                Util.Mensagem.Exibir_Aviso(
                    "Carregue o extrato e deixe em foco o movimento a partir do qual os saldos serão recalculados.",
                    this);
                return;
            }

            object oData = gridView_Extrato.GetFocusedRowCellValue("GridCol_Data");
            // A movement without a date gives no starting point, so nothing is asked and nothing
            // is run.
            if (oData == null || oData == DBNull.Value)
            {
                Util.Mensagem.Exibir_Aviso("O movimento em foco não tem data. Escolha outro movimento para recalcular os saldos.", this);
                return;
            }

            // The time of day is dropped, so the recalculation starts at the beginning of the
            // focused movement's day.
            DateTime dData = Convert.ToDateTime(oData).Date;

            // The starting point is the balance stored at the end of the day before the focused
            // movement. A movement on day D restarts from the close of D-1.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                string.Format("Recalcular os saldos da conta a partir de {0:dd/MM/yyyy}?", dData) + Environment.NewLine +
                string.Format("O ponto de partida é o saldo gravado no fim de {0:dd/MM/yyyy}. Só os saldos de cada movimento são refeitos. "
                    + "Valores, datas e situação ficam como estão.", dData.AddDays(-1)),
                this) != System.Windows.Forms.DialogResult.Yes)
                return;

            var objRecalculo = new Recalculo_Saldo(Util.Sessao.Sessao_Atual);

            // The account comes from the filter and the start date from the focused row, cut to
            // the day.
            Exception erro = _Executar(objRecalculo, () => objRecalculo.Recalcular(iConta_ID.Value, dData));
            if (erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(erro, this);
                return;
            }

            Atualizar_Grid();
        }
        #endregion


        #region Excluir movimento

        /// <summary>
        /// Exclui o movimento bancário marcado ou, sem marcação, o em foco, com o
        /// que sai junto com ele. Um movimento por vez.
        /// </summary>
        private void Excluir_Movimento()
        {
            if (CALTARIX_Trabalhando)
                return;

            // Follows the same one-at-a-time rule as Corrigir_Conta: two or more marked rows are
            // refused before anything is loaded.
            var lstMarcados = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Extrato, "GridCol_Pkey", true);
            if (lstMarcados.Count > 1)
            {
                Util.Mensagem.Exibir_Aviso(
                    string.Format("Há {0} movimentos marcados. A exclusão é de um movimento por vez. " +
                        "Para resolver, deixe marcado só o movimento a excluir, ou desmarque todos e deixe ele em foco.",
                        lstMarcados.Count),
                    this);
                return;
            }

            System.Collections.Generic.List<string> lstAlvo = Pegar_Marcados();
            if (lstAlvo.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Carregue o extrato e deixe em foco o movimento a excluir.", this);
                return;
            }

            var objExclusao = new Exclusao_Movimento_Bancario(Util.Sessao.Sessao_Atual);

            // The ?? operator calls Validar only when Carregar returned null, so a load error
            // stops the operation before validation runs.
            Exception erro = _Executar(objExclusao, () =>
                objExclusao.Carregar(lstAlvo[0]) ?? objExclusao.Validar());
            if (erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(erro, this);
                return;
            }

            // The question is built from the object that was just loaded and validated, so it
            // lists what will actually be removed. Anything other than Yes cancels.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Texto_Confirmar_Exclusao(objExclusao), this) != System.Windows.Forms.DialogResult.Yes)
                return;

            // The text names the screen the deletion came from.
            erro = _Executar(objExclusao, () => objExclusao.Excluir("Manutenção de Extrato Bancário"));
            if (erro != null)
            {
                Util.Erros.Processar_Erro_Flyout(erro, this);
                return;
            }

            Atualizar_Grid();
        }


        /// <summary>
        /// Mensagem de confirmação da exclusão, com os movimentos e os vínculos
        /// com cheque que saem junto.
        /// </summary>
        private static string Texto_Confirmar_Exclusao(Exclusao_Movimento_Bancario objExclusao)
        {
            // Escolhido is the movement picked in the grid, as it was loaded. Its fields fill the
            // first line of the question.
            Exclusao_Movimento_Bancario.Item objEscolhido = objExclusao.Escolhido;
            // A blank or whitespace-only document is shown as "sem documento".
            string sDocumento = string.IsNullOrWhiteSpace(objEscolhido.Documento) ? "sem documento" : "documento " + objEscolhido.Documento;

            var sb = new System.Text.StringBuilder();

            // For example, a blank document with a value of 80 gives "(sem documento, 80,00)"
            // inside the question under pt-BR.
            sb.AppendLine(string.Format("Excluir o movimento de {0:dd/MM/yyyy} na conta {1} ({2}, {3:N2})?",
                objEscolhido.Data_Referencia, objEscolhido.Conta_Descricao, sDocumento, objEscolhido.Valor));

            System.Collections.Generic.List<Exclusao_Movimento_Bancario.Item> lstJunto = objExclusao.Itens_Junto;
            // Each linked item gets its own indented line, with the role text taken from
            // Texto_Papel.
            if (lstJunto.Count > 0)
            {
                sb.AppendLine();
                sb.AppendLine("Sai junto:");
                foreach (var objJunto in lstJunto)
                {
                    sb.AppendLine(string.Format("   {0}: {1:dd/MM/yyyy} na conta {2}, {3:N2}",
                        Exclusao_Movimento_Bancario.Texto_Papel(objJunto.Papel), objJunto.Data_Referencia, objJunto.Conta_Descricao, objJunto.Valor));
                }
            }

            // Check links are only reported here. Their resulting state is decided by the deletion
            // itself.
            if (objExclusao.Cheques > 0)
            {
                sb.AppendLine();
                sb.AppendLine(string.Format(
                    "{0} vínculo(s) com cheque saem junto. Cada cheque fica a depositar, se não sobrar depósito dele, " +
                    "ou depositado ou compensado, conforme o depósito que sobrar. Cheque com devolução que sobra fica como está.",
                    objExclusao.Cheques));
            }

            // A blank line separates the closing warning from the lists above it.
            sb.AppendLine();
            // Append rather than AppendLine, so the question ends without a trailing break.
            sb.Append("O saldo das contas é recalculado. A exclusão não tem volta.");

            return sb.ToString();
        }
        #endregion


        #region Métodos Herdados

        // -------------------------------------------------------------------------
        //  CRIAR RIBBON
        // -------------------------------------------------------------------------
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Credit mode gets only the credit group. The account group with balance recalculation
            // and the close group appear in both modes.
            if (CALTARIX_Credito)
            {
                //----------------------------------------------------------
                // Crédito
                //----------------------------------------------------------
                var objGrupo_Credito = objRibbonPage.CALTARIX_Criar_Grupo("Crédito", "ribbonPageGroup_Credito");
                objGrupo_Credito.Tag = "##";

                // The credit group holds only this button. The reload after a launch goes through
                // Atualizar_Grid, which defers when a load is running.
                objGrupo_Credito.CALTARIX_Criar_Botao(
                    "Lançar Crédito", "barButtonItem_Lancar_Credito", svgImageCollection["lancar_credito"],
                    null, true, false).ItemClick += (s, e) =>
                    {
                        Lancar_Credito();
                    };
            }


            // Tested separately instead of with else. The movement and compensation groups below
            // appear only in normal mode.
            if (CALTARIX_Credito == false)
            {
                //----------------------------------------------------------
                // Movimento
                //----------------------------------------------------------
                var objGrupo_Movimento = objRibbonPage.CALTARIX_Criar_Grupo("Movimento", "ribbonPageGroup_Movimento");
                objGrupo_Movimento.Tag = "##";

                // The \r\n in the caption breaks it into two lines on the ribbon button.
                objGrupo_Movimento.CALTARIX_Criar_Botao(
                    "Novo\r\nMovimento", "barButtonItem_Novo_Movimento", svgImageCollection["novo_movimento"],
                    null, true, false).ItemClick += (s, e) =>
                    {
                        Lancar_Novo_Movimento();
                    };

                objGrupo_Movimento.CALTARIX_Criar_Botao(
                    "Transferência", "barButtonItem_Transferencia", svgImageCollection["transferencia"],
                    null, true, false).ItemClick += (s, e) =>
                    {
                        Lancar_Transferencia();
                    };
                objGrupo_Movimento.CALTARIX_Criar_Botao(
                    "Corrigir Conta", "barButtonItem_Corrigir_Conta", svgImageCollection["corrigir_conta"],
                    null, true, false).ItemClick += (s, e) =>
                    {
                        Corrigir_Conta();
                    };
                objGrupo_Movimento.CALTARIX_Criar_Botao(
                    "Excluir", "barButtonItem_Excluir_Movimento", svgImageCollection["excluir"],
                    null, true, false).ItemClick += (s, e) =>
                    {
                        Excluir_Movimento();
                    };


                //----------------------------------------------------------
                // Compensação
                //----------------------------------------------------------
                var objGrupo_Compensacao = objRibbonPage.CALTARIX_Criar_Grupo("Compensação", "ribbonPageGroup_Compensacao");
                objGrupo_Compensacao.Tag = "##";

                objGrupo_Compensacao.CALTARIX_Criar_Botao(
                    "Compensar", "barButtonItem_Compensar", svgImageCollection["compensar"],
                    null, true, false).ItemClick += (s, e) =>
                    {
                        Compensar_Descompensar(true);
                    };

                objGrupo_Compensacao.CALTARIX_Criar_Botao(
                    "Descompensar", "barButtonItem_Descompensar", svgImageCollection["descompensar"],
                    null, true, false).ItemClick += (s, e) =>
                    {
                        Compensar_Descompensar(false);
                    };
            }


            //----------------------------------------------------------
            // Conta
            //----------------------------------------------------------
            var objGrupo_Conta = objRibbonPage.CALTARIX_Criar_Grupo("Conta", "ribbonPageGroup_Conta");
            objGrupo_Conta.Tag = "##";

            // This button appears in both modes. In credit mode it uses the same filter id as the
            // credit statement.
            objGrupo_Conta.CALTARIX_Criar_Botao(
                "Recalcular Saldos", "barButtonItem_Recalcular_Saldos", svgImageCollection["recalcular_saldos"],
                null, true, false).ItemClick += (s, e) =>
                    {
                        Recalcular_Saldos();
                    };

            // The lock date applies to bank accounts only, so this button is absent in credit
            // mode.
            if (CALTARIX_Credito == false)
            {
                objGrupo_Conta.CALTARIX_Criar_Botao(
                    "Alterar Bloqueio", "barButtonItem_Alterar_Bloqueio", svgImageCollection["alterar_bloqueio"],
                    null, true, false).ItemClick += (s, e) =>
                    {
                        Alterar_Bloqueio();
                    };
            }


            //----------------------------------------------------------
            // Contabilidade
            //----------------------------------------------------------
            if (CALTARIX_Credito == false)
            {
                var objGrupo_Contabilidade = objRibbonPage.CALTARIX_Criar_Grupo("Contabilidade", "ribbonPageGroup_Contabilidade");
                objGrupo_Contabilidade.Tag = "##";

                objGrupo_Contabilidade.CALTARIX_Criar_Botao(
                    "Exportar", "barButtonItem_Exportar_Contabilidade", svgImageCollection["exportar_contabilidade"],
                    null, true, false).ItemClick += (s, e) =>
                    {
                        Exportar_Contabilidade();
                    };
            }

            //----------------------------------------------------------
            // Fechar
            //----------------------------------------------------------
            var objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";

            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, e) =>
            {
                // The tab lives in a form, and closing that form closes the screen.
                ParentForm.Close();
            };
        }
        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Owns the components created with it, such as the SVG image collection, and Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_Saldos;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Anterior;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Anterior;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Creditos;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Creditos;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Debitos;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Debitos;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Final;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Final;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Compensado;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Compensado;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Nao_Compensado;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Nao_Compensado;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Saldo_Previsto;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Saldo_Previsto;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Bloqueado_Ate;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Bloqueado_Ate;
        private DevExpress.XtraEditors.LabelControl labelControl_Legenda_Total_Marcado;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor_Total_Marcado;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// The bar is configured in Inicializar_Componentes, which replaces the null view set in
        /// the designer with gridView_Extrato.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Extrato;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Extrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        /// <summary>
        /// Its caption is rewritten on every successful load by Exibir_Titulo_Saldo.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Registro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Pre_Datado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Nao_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Geral;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Entrada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saida;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fluxo_Caixa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cli_For_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cli_For_Razao_Social;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cli_For_Fantasia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cli_For_CPF_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico_Contabil;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Francesinha;
        /// <summary>
        /// Criar_Ribbon looks images up here by key, so every key it uses must exist in this
        /// collection.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// Editor for the document column. It converts text to upper case and accepts at most 20
        /// characters.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Documento;
        /// <summary>
        /// Editor for the description column. It converts text to upper case and accepts at most
        /// 255 characters.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_Historico;

        /// <summary>
        /// Releases the designer container when disposing. The child controls are disposed by the
        /// base Control class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added in reverse of their top-to-bottom order because WinForms docks the
        /// last-added control first: filter, balances, options bar, then the grid filling the rest.
        /// Only the first six grid columns start visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.panelControl_Saldos = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Legenda_Saldo_Anterior = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Anterior = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Creditos = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Creditos = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Debitos = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Debitos = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Saldo_Final = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Final = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Saldo_Compensado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Compensado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Saldo_Nao_Compensado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Nao_Compensado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Saldo_Previsto = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Saldo_Previsto = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Bloqueado_Ate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Bloqueado_Ate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Legenda_Total_Marcado = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Valor_Total_Marcado = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Extrato = new DevExpress.XtraGrid.GridControl();
            this.gridView_Extrato = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Registro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Pre_Datado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Nao_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Geral = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Entrada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fluxo_Caixa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulo_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cli_For_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cli_For_Razao_Social = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cli_For_Fantasia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cli_For_CPF_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico_Contabil = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Francesinha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.repositoryItemTextEdit_Documento = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit_Historico = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Saldos)).BeginInit();
            this.panelControl_Saldos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Historico)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1015, 105);
            this.xtraUserControl_Filtros.TabIndex = 0;
            // 
            // panelControl_Saldos
            // 
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Anterior);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Anterior);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Creditos);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Creditos);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Debitos);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Debitos);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Final);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Final);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Compensado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Compensado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Nao_Compensado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Nao_Compensado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Saldo_Previsto);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Saldo_Previsto);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Bloqueado_Ate);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Bloqueado_Ate);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Legenda_Total_Marcado);
            this.panelControl_Saldos.Controls.Add(this.labelControl_Valor_Total_Marcado);
            this.panelControl_Saldos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Saldos.Location = new System.Drawing.Point(0, 105);
            this.panelControl_Saldos.Name = "panelControl_Saldos";
            this.panelControl_Saldos.Size = new System.Drawing.Size(1015, 70);
            this.panelControl_Saldos.TabIndex = 1;
            // 
            // labelControl_Legenda_Saldo_Anterior
            // 
            this.labelControl_Legenda_Saldo_Anterior.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Anterior.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Anterior.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Anterior.Location = new System.Drawing.Point(8, 8);
            this.labelControl_Legenda_Saldo_Anterior.Name = "labelControl_Legenda_Saldo_Anterior";
            this.labelControl_Legenda_Saldo_Anterior.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Anterior.TabIndex = 0;
            this.labelControl_Legenda_Saldo_Anterior.Text = "Saldo anterior:";
            // 
            // labelControl_Valor_Saldo_Anterior
            // 
            this.labelControl_Valor_Saldo_Anterior.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Anterior.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Anterior.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Anterior.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Anterior.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Anterior.Location = new System.Drawing.Point(148, 8);
            this.labelControl_Valor_Saldo_Anterior.Name = "labelControl_Valor_Saldo_Anterior";
            this.labelControl_Valor_Saldo_Anterior.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Anterior.TabIndex = 1;
            this.labelControl_Valor_Saldo_Anterior.Text = "0,00";
            // 
            // labelControl_Legenda_Creditos
            // 
            this.labelControl_Legenda_Creditos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Creditos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Creditos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Creditos.Location = new System.Drawing.Point(258, 8);
            this.labelControl_Legenda_Creditos.Name = "labelControl_Legenda_Creditos";
            this.labelControl_Legenda_Creditos.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Creditos.TabIndex = 2;
            this.labelControl_Legenda_Creditos.Text = "Créditos no período:";
            // 
            // labelControl_Valor_Creditos
            // 
            this.labelControl_Valor_Creditos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Creditos.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Creditos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Creditos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Creditos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Creditos.Location = new System.Drawing.Point(398, 8);
            this.labelControl_Valor_Creditos.Name = "labelControl_Valor_Creditos";
            this.labelControl_Valor_Creditos.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Creditos.TabIndex = 3;
            this.labelControl_Valor_Creditos.Text = "0,00";
            // 
            // labelControl_Legenda_Debitos
            // 
            this.labelControl_Legenda_Debitos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Debitos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Debitos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Debitos.Location = new System.Drawing.Point(508, 8);
            this.labelControl_Legenda_Debitos.Name = "labelControl_Legenda_Debitos";
            this.labelControl_Legenda_Debitos.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Debitos.TabIndex = 4;
            this.labelControl_Legenda_Debitos.Text = "Débitos no período:";
            // 
            // labelControl_Valor_Debitos
            // 
            this.labelControl_Valor_Debitos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Debitos.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Debitos.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Debitos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Debitos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Debitos.Location = new System.Drawing.Point(648, 8);
            this.labelControl_Valor_Debitos.Name = "labelControl_Valor_Debitos";
            this.labelControl_Valor_Debitos.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Debitos.TabIndex = 5;
            this.labelControl_Valor_Debitos.Text = "0,00";
            // 
            // labelControl_Legenda_Saldo_Final
            // 
            this.labelControl_Legenda_Saldo_Final.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Final.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Final.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Final.Location = new System.Drawing.Point(758, 8);
            this.labelControl_Legenda_Saldo_Final.Name = "labelControl_Legenda_Saldo_Final";
            this.labelControl_Legenda_Saldo_Final.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Final.TabIndex = 6;
            this.labelControl_Legenda_Saldo_Final.Text = "Saldo no fim do período:";
            // 
            // labelControl_Valor_Saldo_Final
            // 
            this.labelControl_Valor_Saldo_Final.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Final.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Final.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Final.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Final.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Final.Location = new System.Drawing.Point(898, 8);
            this.labelControl_Valor_Saldo_Final.Name = "labelControl_Valor_Saldo_Final";
            this.labelControl_Valor_Saldo_Final.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Final.TabIndex = 7;
            this.labelControl_Valor_Saldo_Final.Text = "0,00";
            // 
            // labelControl_Legenda_Saldo_Compensado
            // 
            this.labelControl_Legenda_Saldo_Compensado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Compensado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Compensado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Compensado.Location = new System.Drawing.Point(8, 28);
            this.labelControl_Legenda_Saldo_Compensado.Name = "labelControl_Legenda_Saldo_Compensado";
            this.labelControl_Legenda_Saldo_Compensado.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Compensado.TabIndex = 8;
            this.labelControl_Legenda_Saldo_Compensado.Text = "Saldo compensado atual:";
            // 
            // labelControl_Valor_Saldo_Compensado
            // 
            this.labelControl_Valor_Saldo_Compensado.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Compensado.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Compensado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Compensado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Compensado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Compensado.Location = new System.Drawing.Point(148, 28);
            this.labelControl_Valor_Saldo_Compensado.Name = "labelControl_Valor_Saldo_Compensado";
            this.labelControl_Valor_Saldo_Compensado.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Compensado.TabIndex = 9;
            this.labelControl_Valor_Saldo_Compensado.Text = "0,00";
            // 
            // labelControl_Legenda_Saldo_Nao_Compensado
            // 
            this.labelControl_Legenda_Saldo_Nao_Compensado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Nao_Compensado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Nao_Compensado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Nao_Compensado.Location = new System.Drawing.Point(258, 28);
            this.labelControl_Legenda_Saldo_Nao_Compensado.Name = "labelControl_Legenda_Saldo_Nao_Compensado";
            this.labelControl_Legenda_Saldo_Nao_Compensado.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Nao_Compensado.TabIndex = 10;
            this.labelControl_Legenda_Saldo_Nao_Compensado.Text = "Não compensado atual:";
            // 
            // labelControl_Valor_Saldo_Nao_Compensado
            // 
            this.labelControl_Valor_Saldo_Nao_Compensado.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Nao_Compensado.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Nao_Compensado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Nao_Compensado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Nao_Compensado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Nao_Compensado.Location = new System.Drawing.Point(398, 28);
            this.labelControl_Valor_Saldo_Nao_Compensado.Name = "labelControl_Valor_Saldo_Nao_Compensado";
            this.labelControl_Valor_Saldo_Nao_Compensado.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Nao_Compensado.TabIndex = 11;
            this.labelControl_Valor_Saldo_Nao_Compensado.Text = "0,00";
            // 
            // labelControl_Legenda_Saldo_Previsto
            // 
            this.labelControl_Legenda_Saldo_Previsto.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Saldo_Previsto.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Saldo_Previsto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Saldo_Previsto.Location = new System.Drawing.Point(508, 28);
            this.labelControl_Legenda_Saldo_Previsto.Name = "labelControl_Legenda_Saldo_Previsto";
            this.labelControl_Legenda_Saldo_Previsto.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Saldo_Previsto.TabIndex = 12;
            this.labelControl_Legenda_Saldo_Previsto.Text = "Previsto atual:";
            // 
            // labelControl_Valor_Saldo_Previsto
            // 
            this.labelControl_Valor_Saldo_Previsto.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Saldo_Previsto.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Saldo_Previsto.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Saldo_Previsto.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Saldo_Previsto.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Saldo_Previsto.Location = new System.Drawing.Point(648, 28);
            this.labelControl_Valor_Saldo_Previsto.Name = "labelControl_Valor_Saldo_Previsto";
            this.labelControl_Valor_Saldo_Previsto.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Saldo_Previsto.TabIndex = 13;
            this.labelControl_Valor_Saldo_Previsto.Text = "0,00";
            // 
            // labelControl_Legenda_Bloqueado_Ate
            // 
            this.labelControl_Legenda_Bloqueado_Ate.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Bloqueado_Ate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Bloqueado_Ate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Bloqueado_Ate.Location = new System.Drawing.Point(758, 28);
            this.labelControl_Legenda_Bloqueado_Ate.Name = "labelControl_Legenda_Bloqueado_Ate";
            this.labelControl_Legenda_Bloqueado_Ate.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Bloqueado_Ate.TabIndex = 14;
            this.labelControl_Legenda_Bloqueado_Ate.Text = "Movimento bloqueado até:";
            // 
            // labelControl_Valor_Bloqueado_Ate
            // 
            this.labelControl_Valor_Bloqueado_Ate.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Bloqueado_Ate.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Bloqueado_Ate.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Bloqueado_Ate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Bloqueado_Ate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Bloqueado_Ate.Location = new System.Drawing.Point(898, 28);
            this.labelControl_Valor_Bloqueado_Ate.Name = "labelControl_Valor_Bloqueado_Ate";
            this.labelControl_Valor_Bloqueado_Ate.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Bloqueado_Ate.TabIndex = 15;
            this.labelControl_Valor_Bloqueado_Ate.Text = "-";
            // 
            // labelControl_Legenda_Total_Marcado
            // 
            this.labelControl_Legenda_Total_Marcado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Legenda_Total_Marcado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Legenda_Total_Marcado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Legenda_Total_Marcado.Location = new System.Drawing.Point(8, 48);
            this.labelControl_Legenda_Total_Marcado.Name = "labelControl_Legenda_Total_Marcado";
            this.labelControl_Legenda_Total_Marcado.Size = new System.Drawing.Size(135, 13);
            this.labelControl_Legenda_Total_Marcado.TabIndex = 16;
            this.labelControl_Legenda_Total_Marcado.Text = "Total marcado:";
            // 
            // labelControl_Valor_Total_Marcado
            // 
            this.labelControl_Valor_Total_Marcado.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_Valor_Total_Marcado.Appearance.Options.UseFont = true;
            this.labelControl_Valor_Total_Marcado.Appearance.Options.UseTextOptions = true;
            this.labelControl_Valor_Total_Marcado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Valor_Total_Marcado.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Valor_Total_Marcado.Location = new System.Drawing.Point(148, 48);
            this.labelControl_Valor_Total_Marcado.Name = "labelControl_Valor_Total_Marcado";
            this.labelControl_Valor_Total_Marcado.Size = new System.Drawing.Size(95, 13);
            this.labelControl_Valor_Total_Marcado.TabIndex = 17;
            this.labelControl_Valor_Total_Marcado.Text = "0,00";
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 175);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1015, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 2;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(815, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(198, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Extrato
            // 
            this.gridControl_Extrato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Extrato.Location = new System.Drawing.Point(0, 211);
            this.gridControl_Extrato.MainView = this.gridView_Extrato;
            this.gridControl_Extrato.Name = "gridControl_Extrato";
            this.gridControl_Extrato.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Documento,
            this.repositoryItemTextEdit_Historico});
            this.gridControl_Extrato.Size = new System.Drawing.Size(1015, 306);
            this.gridControl_Extrato.TabIndex = 3;
            this.gridControl_Extrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Extrato});
            // 
            // gridView_Extrato
            // 
            this.gridView_Extrato.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data,
            this.gridColumn_Documento,
            this.gridColumn_Historico,
            this.gridColumn_Valor,
            this.gridColumn_Saldo,
            this.gridColumn_Compensado,
            this.gridColumn_Data_Registro,
            this.gridColumn_Data_Pre_Datado,
            this.gridColumn_Data_Banco,
            this.gridColumn_Saldo_Compensado,
            this.gridColumn_Saldo_Nao_Compensado,
            this.gridColumn_Saldo_Geral,
            this.gridColumn_Entrada,
            this.gridColumn_Saida,
            this.gridColumn_Fluxo_Caixa,
            this.gridColumn_Tipo_Pagamento,
            this.gridColumn_Vencimento,
            this.gridColumn_Titulo_Documento,
            this.gridColumn_Titulo_Descricao,
            this.gridColumn_Cli_For_Codigo,
            this.gridColumn_Cli_For_Razao_Social,
            this.gridColumn_Cli_For_Fantasia,
            this.gridColumn_Cli_For_CPF_CNPJ,
            this.gridColumn_Historico_Codigo,
            this.gridColumn_Historico_Contabil,
            this.gridColumn_Francesinha});
            this.gridView_Extrato.GridControl = this.gridControl_Extrato;
            this.gridView_Extrato.Name = "gridView_Extrato";
            this.gridView_Extrato.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "GridCol_Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Data", "{0:N0} mov.")});
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 80;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.ColumnEdit = this.repositoryItemTextEdit_Documento;
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 1;
            this.gridColumn_Documento.Width = 120;
            // 
            // gridColumn_Historico
            // 
            this.gridColumn_Historico.Caption = "Histórico";
            this.gridColumn_Historico.ColumnEdit = this.repositoryItemTextEdit_Historico;
            this.gridColumn_Historico.FieldName = "GridCol_Historico";
            this.gridColumn_Historico.Name = "gridColumn_Historico";
            this.gridColumn_Historico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Historico.Visible = true;
            this.gridColumn_Historico.VisibleIndex = 2;
            this.gridColumn_Historico.Width = 400;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 3;
            this.gridColumn_Valor.Width = 110;
            // 
            // gridColumn_Saldo
            // 
            this.gridColumn_Saldo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.Caption = "Saldo";
            this.gridColumn_Saldo.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo.FieldName = "GridCol_Saldo";
            this.gridColumn_Saldo.Name = "gridColumn_Saldo";
            this.gridColumn_Saldo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo.Visible = true;
            this.gridColumn_Saldo.VisibleIndex = 4;
            this.gridColumn_Saldo.Width = 110;
            // 
            // gridColumn_Compensado
            // 
            this.gridColumn_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Compensado.Caption = "Compensado";
            this.gridColumn_Compensado.FieldName = "GridCol_Compensado";
            this.gridColumn_Compensado.Name = "gridColumn_Compensado";
            this.gridColumn_Compensado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Compensado.Visible = true;
            this.gridColumn_Compensado.VisibleIndex = 5;
            // 
            // gridColumn_Data_Registro
            // 
            this.gridColumn_Data_Registro.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Registro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Registro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Registro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Registro.Caption = "Registro";
            this.gridColumn_Data_Registro.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data_Registro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Registro.FieldName = "GridCol_Data_Registro";
            this.gridColumn_Data_Registro.Name = "gridColumn_Data_Registro";
            this.gridColumn_Data_Registro.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Registro.Width = 80;
            // 
            // gridColumn_Data_Pre_Datado
            // 
            this.gridColumn_Data_Pre_Datado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Pre_Datado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pre_Datado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Pre_Datado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pre_Datado.Caption = "Pré-datado";
            this.gridColumn_Data_Pre_Datado.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data_Pre_Datado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Pre_Datado.FieldName = "GridCol_Data_Pre_Datado";
            this.gridColumn_Data_Pre_Datado.Name = "gridColumn_Data_Pre_Datado";
            this.gridColumn_Data_Pre_Datado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Pre_Datado.Width = 80;
            // 
            // gridColumn_Data_Banco
            // 
            this.gridColumn_Data_Banco.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Banco.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Banco.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Banco.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Banco.Caption = "Data do Banco";
            this.gridColumn_Data_Banco.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Data_Banco.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Banco.FieldName = "GridCol_Data_Banco";
            this.gridColumn_Data_Banco.Name = "gridColumn_Data_Banco";
            this.gridColumn_Data_Banco.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Banco.Width = 80;
            // 
            // gridColumn_Saldo_Compensado
            // 
            this.gridColumn_Saldo_Compensado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Compensado.Caption = "Saldo Compensado";
            this.gridColumn_Saldo_Compensado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Compensado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Compensado.FieldName = "GridCol_Saldo_Compensado";
            this.gridColumn_Saldo_Compensado.Name = "gridColumn_Saldo_Compensado";
            this.gridColumn_Saldo_Compensado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Compensado.Width = 110;
            // 
            // gridColumn_Saldo_Nao_Compensado
            // 
            this.gridColumn_Saldo_Nao_Compensado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Nao_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Nao_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Nao_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Nao_Compensado.Caption = "Saldo Não Compensado";
            this.gridColumn_Saldo_Nao_Compensado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Nao_Compensado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Nao_Compensado.FieldName = "GridCol_Saldo_Nao_Compensado";
            this.gridColumn_Saldo_Nao_Compensado.Name = "gridColumn_Saldo_Nao_Compensado";
            this.gridColumn_Saldo_Nao_Compensado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Nao_Compensado.Width = 110;
            // 
            // gridColumn_Saldo_Geral
            // 
            this.gridColumn_Saldo_Geral.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Geral.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Geral.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Geral.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Geral.Caption = "Saldo Geral";
            this.gridColumn_Saldo_Geral.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Geral.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Geral.FieldName = "GridCol_Saldo_Geral";
            this.gridColumn_Saldo_Geral.Name = "gridColumn_Saldo_Geral";
            this.gridColumn_Saldo_Geral.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Geral.Width = 110;
            // 
            // gridColumn_Entrada
            // 
            this.gridColumn_Entrada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Entrada.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Entrada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Entrada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Entrada.Caption = "Entrada";
            this.gridColumn_Entrada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Entrada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Entrada.FieldName = "GridCol_Entrada";
            this.gridColumn_Entrada.Name = "gridColumn_Entrada";
            this.gridColumn_Entrada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Entrada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Entrada", "{0:N2}")});
            this.gridColumn_Entrada.Width = 110;
            // 
            // gridColumn_Saida
            // 
            this.gridColumn_Saida.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saida.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saida.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saida.Caption = "Saída";
            this.gridColumn_Saida.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saida.FieldName = "GridCol_Saida";
            this.gridColumn_Saida.Name = "gridColumn_Saida";
            this.gridColumn_Saida.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saida.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saida", "{0:N2}")});
            this.gridColumn_Saida.Width = 110;
            // 
            // gridColumn_Fluxo_Caixa
            // 
            this.gridColumn_Fluxo_Caixa.Caption = "Plano de Contas";
            this.gridColumn_Fluxo_Caixa.FieldName = "GridCol_Fluxo_Caixa";
            this.gridColumn_Fluxo_Caixa.Name = "gridColumn_Fluxo_Caixa";
            this.gridColumn_Fluxo_Caixa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Fluxo_Caixa.Width = 200;
            // 
            // gridColumn_Tipo_Pagamento
            // 
            this.gridColumn_Tipo_Pagamento.Caption = "Tipo de Pagamento";
            this.gridColumn_Tipo_Pagamento.FieldName = "GridCol_Tipo_Pagamento";
            this.gridColumn_Tipo_Pagamento.Name = "gridColumn_Tipo_Pagamento";
            this.gridColumn_Tipo_Pagamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tipo_Pagamento.Width = 150;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Vencimento.Width = 80;
            // 
            // gridColumn_Titulo_Documento
            // 
            this.gridColumn_Titulo_Documento.Caption = "Título - Documento";
            this.gridColumn_Titulo_Documento.FieldName = "GridCol_Titulo_Documento";
            this.gridColumn_Titulo_Documento.Name = "gridColumn_Titulo_Documento";
            this.gridColumn_Titulo_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulo_Documento.Width = 120;
            // 
            // gridColumn_Titulo_Descricao
            // 
            this.gridColumn_Titulo_Descricao.Caption = "Título - Descrição";
            this.gridColumn_Titulo_Descricao.FieldName = "GridCol_Titulo_Descricao";
            this.gridColumn_Titulo_Descricao.Name = "gridColumn_Titulo_Descricao";
            this.gridColumn_Titulo_Descricao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Titulo_Descricao.Width = 220;
            // 
            // gridColumn_Cli_For_Codigo
            // 
            this.gridColumn_Cli_For_Codigo.Caption = "Cli/For - Código";
            this.gridColumn_Cli_For_Codigo.FieldName = "GridCol_Cli_For_Codigo";
            this.gridColumn_Cli_For_Codigo.Name = "gridColumn_Cli_For_Codigo";
            this.gridColumn_Cli_For_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cli_For_Codigo.Width = 80;
            // 
            // gridColumn_Cli_For_Razao_Social
            // 
            this.gridColumn_Cli_For_Razao_Social.Caption = "Cli/For - Razão Social";
            this.gridColumn_Cli_For_Razao_Social.FieldName = "GridCol_Cli_For_Razao_Social";
            this.gridColumn_Cli_For_Razao_Social.Name = "gridColumn_Cli_For_Razao_Social";
            this.gridColumn_Cli_For_Razao_Social.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cli_For_Razao_Social.Width = 220;
            // 
            // gridColumn_Cli_For_Fantasia
            // 
            this.gridColumn_Cli_For_Fantasia.Caption = "Cli/For - Fantasia";
            this.gridColumn_Cli_For_Fantasia.FieldName = "GridCol_Cli_For_Fantasia";
            this.gridColumn_Cli_For_Fantasia.Name = "gridColumn_Cli_For_Fantasia";
            this.gridColumn_Cli_For_Fantasia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cli_For_Fantasia.Width = 180;
            // 
            // gridColumn_Cli_For_CPF_CNPJ
            // 
            this.gridColumn_Cli_For_CPF_CNPJ.Caption = "Cli/For - CPF/CNPJ";
            this.gridColumn_Cli_For_CPF_CNPJ.FieldName = "GridCol_Cli_For_CPF_CNPJ";
            this.gridColumn_Cli_For_CPF_CNPJ.Name = "gridColumn_Cli_For_CPF_CNPJ";
            this.gridColumn_Cli_For_CPF_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cli_For_CPF_CNPJ.Width = 120;
            // 
            // gridColumn_Historico_Codigo
            // 
            this.gridColumn_Historico_Codigo.Caption = "Histórico Bancário";
            this.gridColumn_Historico_Codigo.FieldName = "GridCol_Historico_Codigo";
            this.gridColumn_Historico_Codigo.Name = "gridColumn_Historico_Codigo";
            this.gridColumn_Historico_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Historico_Codigo.Width = 80;
            // 
            // gridColumn_Historico_Contabil
            // 
            this.gridColumn_Historico_Contabil.Caption = "Histórico Contábil";
            this.gridColumn_Historico_Contabil.FieldName = "GridCol_Historico_Contabil";
            this.gridColumn_Historico_Contabil.Name = "gridColumn_Historico_Contabil";
            this.gridColumn_Historico_Contabil.OptionsColumn.FixedWidth = true;
            this.gridColumn_Historico_Contabil.Width = 80;
            // 
            // gridColumn_Francesinha
            // 
            this.gridColumn_Francesinha.Caption = "Francesinha";
            this.gridColumn_Francesinha.FieldName = "GridCol_Francesinha";
            this.gridColumn_Francesinha.Name = "gridColumn_Francesinha";
            this.gridColumn_Francesinha.OptionsColumn.FixedWidth = true;
            this.gridColumn_Francesinha.Width = 80;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("excluir", "image://svgimages/dashboards/delete.svg");
            this.svgImageCollection.Add("recalcular_saldos", "image://svgimages/outlook inspired/productquickcomparisons.svg");
            this.svgImageCollection.Add("alterar_bloqueio", "image://svgimages/icon builder/security_key.svg");
            this.svgImageCollection.Add("compensar", "image://svgimages/icon builder/actions_checkcircled.svg");
            this.svgImageCollection.Add("descompensar", "image://svgimages/icon builder/actions_removecircled.svg");
            this.svgImageCollection.Add("lancar_credito", "image://svgimages/outlook inspired/refund.svg");
            this.svgImageCollection.Add("novo_movimento", "image://svgimages/icon builder/actions_addcircled.svg");
            this.svgImageCollection.Add("transferencia", "image://svgimages/icon builder/travel_currencyexchange.svg");
            this.svgImageCollection.Add("corrigir_conta", "image://svgimages/icon builder/actions_edit.svg");
            this.svgImageCollection.Add("exportar_contabilidade", "image://svgimages/icon builder/actions_send.svg");
            // 
            // repositoryItemTextEdit_Documento
            // 
            this.repositoryItemTextEdit_Documento.AutoHeight = false;
            this.repositoryItemTextEdit_Documento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit_Documento.MaxLength = 20;
            this.repositoryItemTextEdit_Documento.Name = "repositoryItemTextEdit_Documento";
            // 
            // repositoryItemTextEdit_Historico
            // 
            this.repositoryItemTextEdit_Historico.AutoHeight = false;
            this.repositoryItemTextEdit_Historico.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit_Historico.MaxLength = 255;
            this.repositoryItemTextEdit_Historico.Name = "repositoryItemTextEdit_Historico";
            // 
            // uscManutencao_Extrato_Bancario_Extrato
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Extrato);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.panelControl_Saldos);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Extrato_Bancario_Extrato";
            this.Size = new System.Drawing.Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Saldos)).EndInit();
            this.panelControl_Saldos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Historico)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

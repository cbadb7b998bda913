/*
 * Splits an order total into instalments shown in an editable grid bound to CALTARIX_Parcelas, and
 * shows how much of the total is not yet allocated. In predefined mode the rows come from a
 * payment condition picked in the lookup. In custom mode the quantity combo rebuilds blank rows
 * that the user fills in. Cell edits keep Dias and Vencimento in step, and Valor and Percentual in
 * step, and Apurar_Valor_Pendente recomputes the pending amount. The bGrid_Editando flag stops
 * these paired updates from feeding back into each other, and myCarregando stops
 * Ajustar_Duplicatas from discarding rows while an order is being loaded.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscDuplicatas : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Bound as the grid's DataSource in Inicializar_Componentes. The other methods change this
        /// list in place and then call RefreshDataSource. A new list reaches the grid only when
        /// DataSource is set to it again, as Carregar_Orcamento does.
        /// </summary>
        public List<Parcela> CALTARIX_Parcelas { get; set; } = new List<Parcela>();
        /// <summary>
        /// True only while Carregar_Orcamento runs, so that Ajustar_Duplicatas keeps the loaded
        /// rows instead of rebuilding blank ones.
        /// </summary>
        private bool myCarregando = false;
        #region [ Propriedades de Negócio Específicas ]

        /// <summary>
        /// Setting the total also rescales every existing row from its Percentual. For example,
        /// with a total of 1000 and three rows at 33.3333%, each row becomes 333.33, their sum is
        /// 999.99, and the pending field shows 0.01.
        /// </summary>
        public decimal CALTARIX_Valor_Total
        {
            get
            {
                return myCALTARIX_Valor_Total;
            }
            set
            {
                myCALTARIX_Valor_Total = value;
                textEdit_Total.EditValue = myCALTARIX_Valor_Total;

                // With no rows, the pending field is not recalculated here and keeps its previous
                // value.
                if (this.CALTARIX_Parcelas.Count > 0)
                {
                    foreach (Parcela item in this.CALTARIX_Parcelas)
                    {
                        decimal newValor = Math.Round((myCALTARIX_Valor_Total * item.Percentual) / 100, 2, MidpointRounding.AwayFromZero);
                        item.Valor = newValor;
                    }

                    this.Apurar_Valor_Pendente();
                }
            }
        }
        private decimal myCALTARIX_Valor_Total = 0;
        /// <summary>
        /// Passed, together with the row's Dias, to the payment type dialog when the
        /// Tipo_Pagamento_Nome cell is clicked.
        /// </summary>
        public string CALTARIX_Cust_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Columns the user may edit in custom mode. RowCellStyle also shades them.
        /// Tipo_Pagamento_Nome is caught earlier in ShowingEditor, so it opens the dialog instead
        /// of an inline editor.
        /// </summary>
        private string[] myCampos_Editaveis = new string[] { "Dias", "Vencimento", "Valor", "Percentual", "Tipo_Pagamento_Nome" };
        #endregion

        public uscDuplicatas()
        {
            //----------------------------------------------------
            InitializeComponent();
            // Runs after the designer has created the controls it configures. The event handlers
            // are wired only after it, so setting the combo index during setup does not call
            // Ajustar_Duplicatas.
            Inicializar_Componentes();
            //----------------------------------------------------
            #region [ Comecando o codigo ]

            this.gridView_Duplicata.ShowingEditor += (s, e) =>
            {
                // The payment type cell never gets an inline editor. It opens the dialog in both
                // modes, because this branch does not check which mode button is on.
                if (this.gridView_Duplicata.FocusedColumn.FieldName == "Tipo_Pagamento_Nome")
                {
                    e.Cancel = true;
                    int iDias = Convert.ToInt32(this.gridView_Duplicata.GetFocusedRowCellValue("Dias"));

                    frmDuplicatas_Tipo_Pagamento frm = new frmDuplicatas_Tipo_Pagamento();
                    frm.Carregar(CALTARIX_Cust_Pkey, iDias);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog decides whether the chosen type goes to the focused row only
                        // or to every row through Aplicar_Tipo_Pagamento.
                        if (!frm.CALTARIX_Aplicar_a_Todos)
                        {
                            // Aplica apenas na linha corrente.
                            if (!frm.CALTARIX_acpa_pkey.IsNullOrWhiteSpace())
                            {
                                // These writes raise CellValueChanged, but that handler reacts
                                // only to Dias, Vencimento, Valor and Percentual, so these writes
                                // do nothing more.
                                this.gridView_Duplicata.SetFocusedRowCellValue("Tipo_Pagamento_ID", frm.CALTARIX_acpa_pkey);
                                this.gridView_Duplicata.SetFocusedRowCellValue("Tipo_Pagamento_Nome", frm.CALTARIX_acpa_nome);
                                //
                                this.gridView_Duplicata.SetFocusedRowCellValue("Tipo_Pagamento_acpa_tipo_uso", frm.CALTARIX_acpa_tipo_uso);
                            }
                            else
                            {
                                // An OK with an empty key clears the focused row's payment type.
                                this.gridView_Duplicata.SetFocusedRowCellValue("Tipo_Pagamento_ID", string.Empty);
                                this.gridView_Duplicata.SetFocusedRowCellValue("Tipo_Pagamento_Nome", string.Empty);
                                //
                                this.gridView_Duplicata.SetFocusedRowCellValue("Tipo_Pagamento_acpa_tipo_uso", string.Empty);
                            }
                        }
                        else
                        {
                            // Aplica em todas as linhas do grid.
                            this.Aplicar_Tipo_Pagamento(frm.CALTARIX_acpa_pkey, frm.CALTARIX_acpa_nome, frm.CALTARIX_acpa_tipo_uso);
                        }
                    }
                }
                else
                {
                    //-------------------------------------------------
                    // Verificar se permite editar as células.
                    e.Cancel =
                        !myCampos_Editaveis.Contains(this.gridView_Duplicata.FocusedColumn.FieldName) ||
                        checkButton_Cond_Definida.Checked;
                    //-------------------------------------------------
                    // Editor está ativado...
                    if (!e.Cancel)
                    {
                        // The editor exists only after ShowingEditor returns, so SelectAll is
                        // queued with BeginInvoke to run once the editor is active.
                        this.BeginInvoke(new Action(() =>
                        {
                            if (this.gridView_Duplicata.ActiveEditor is DevExpress.XtraEditors.TextEdit otext) otext.SelectAll();
                        }));
                    }
                }
            };
            this.gridView_Duplicata.CellValueChanged += (s, e) =>
            {
                // The handler writes cells of the same row itself. Without this flag, a change to
                // Dias would rewrite Vencimento, which would rewrite Dias again, and Valor and
                // Percentual would keep recomputing each other.
                if (bGrid_Editando) return; // Early guard clause.
                //----------------------------------------------
                if (e.Column.FieldName == "Dias" || e.Column.FieldName == "Vencimento")
                {
                    bGrid_Editando = true;
                    // Both branches below overwrite this value before it is used.
                    int iDias = int.MinValue;

                    if (e.Column.FieldName == "Dias")
                    {
                        iDias = Convert.ToInt32(e.Value);
                        // The date is counted from the current moment. For example, Dias = 30
                        // gives Vencimento = now + 30 days.
                        DateTime dtVencimento = DateTime.Now.AddDays(iDias);
                        this.gridView_Duplicata.SetFocusedRowCellValue("Vencimento", dtVencimento);
                    }
                    else if (e.Column.FieldName == "Vencimento")
                    {
                        DateTime dtEmissao = DateTime.Now.Date;
                        // The difference is counted from midnight today, and TimeSpan.Days drops
                        // the fraction toward zero. A date 10 days ahead gives 10, and a date in
                        // the past gives a negative Dias.
                        iDias = (Convert.ToDateTime(e.Value) - dtEmissao).Days;
                        this.gridView_Duplicata.SetFocusedRowCellValue("Dias", iDias);
                    }

                    // Limpa a forma de pagamento quando o campo Dias sofre mudança de valor.
                    string acpa_tipo_uso = this.gridView_Duplicata.GetFocusedRowCellValue("Tipo_Pagamento_acpa_tipo_uso").ToString();
                    // Rows with no stored usage code keep their payment type whatever Dias
                    // becomes.
                    if (!acpa_tipo_uso.IsNullOrWhiteSpace())
                    {
                        // The usage is stored as the integer text of eTipo_Uso, in the format that
                        // _Setar_Tipo_Pagamento writes.
                        clsTipo_Pagamento.eTipo_Uso tipo_uso = (clsTipo_Pagamento.eTipo_Uso)Convert.ToInt32(acpa_tipo_uso);
                        // The type stays when its use fits the instalment: any instalment, a term one (Dias > 0) or a cash one (Dias == 0).
                        bool bLimpar = !(
                            (tipo_uso == clsTipo_Pagamento.eTipo_Uso.Qualquer_Parcela) ||
                            (tipo_uso == clsTipo_Pagamento.eTipo_Uso.A_Prazo && iDias > 0) ||
                            (tipo_uso == clsTipo_Pagamento.eTipo_Uso.A_Vista && iDias == 0));
                        // For example, an A_Vista type on a row whose Dias changes from 0 to 30 is
                        // cleared. A negative Dias clears both A_Prazo and A_Vista, so only
                        // Qualquer_Parcela survives it.
                        if (bLimpar)
                        {
                            this.gridView_Duplicata.SetFocusedRowCellValue("Tipo_Pagamento_acpa_tipo_uso", string.Empty);
                            this.gridView_Duplicata.SetFocusedRowCellValue("Tipo_Pagamento_ID", string.Empty);
                            this.gridView_Duplicata.SetFocusedRowCellValue("Tipo_Pagamento_Nome", string.Empty);
                        }
                    }

                    // Released only after all dependent writes, so the cleared type cells are not
                    // handled as new edits.
                    bGrid_Editando = false;
                }
                //----------------------------------------------
                if (e.Column.FieldName == "Valor")
                {
                    // Valor is rounded to 2 places and Percentual to 4 places. For example, 500 of
                    // a 1500 total gives 33.3333. A total of 0 gives 0% and avoids dividing by
                    // zero.
                    decimal nvalor = Math.Round(Convert.ToDecimal(e.Value), 2, MidpointRounding.AwayFromZero);
                    decimal npercentual = myCALTARIX_Valor_Total == 0 ? 0 : Math.Round((nvalor / myCALTARIX_Valor_Total) * 100, 4, MidpointRounding.AwayFromZero);

                    bGrid_Editando = true;
                    // The guard keeps this write from recomputing Valor out of the rounded
                    // percentage, which could move the amount the user typed.
                    this.gridView_Duplicata.SetFocusedRowCellValue("Percentual", npercentual);
                    bGrid_Editando = false;

                    // Recomputed from the list, so the new Valor is already counted.
                    this.Apurar_Valor_Pendente();
                }
                else if (e.Column.FieldName == "Percentual")
                {
                    // For example, 25% of 1234.56 is 308.64 after rounding away from zero.
                    decimal npercentual = Math.Round(Convert.ToDecimal(e.Value), 4, MidpointRounding.AwayFromZero);
                    decimal nvalor = Math.Round((npercentual * myCALTARIX_Valor_Total) / 100, 2, MidpointRounding.AwayFromZero);
                    //
                    bGrid_Editando = true;
                    this.gridView_Duplicata.SetFocusedRowCellValue("Valor", nvalor);
                    bGrid_Editando = false;
                    //
                    this.Apurar_Valor_Pendente();
                }
            };
            // Custom mode shades every editable column. Predefined mode shades only the payment
            // type column, the one cell that still opens something there.
            this.gridView_Duplicata.RowCellStyle += (s, e) =>
            {
                if (checkButton_Cond_Customizada.Checked)
                {
                    if (myCampos_Editaveis.Contains(e.Column.FieldName))
                        e.Appearance.BackColor = Color.LightGray;
                }
                else if (checkButton_Cond_Definida.Checked)
                {
                    // Aqui deixo a coluna "Tipo_Pagamento_Nome" na cor mais "dark"
                    // pois é a única coluna que o usuário
                    // não poderá editar e tem a possibilidade de 
                    // enxergar que a linha está "editável".
                    if (e.Column.FieldName == "Tipo_Pagamento_Nome")
                        e.Appearance.BackColor = Color.LightGray;
                }
            };

            // Both buttons lead to the same method, which reads the current checked states rather
            // than which button fired.
            this.checkButton_Cond_Customizada.CheckedChanged += (s, e) => this.Ajustar_Duplicatas();
            this.checkButton_Cond_Definida.CheckedChanged += (s, e) => this.Ajustar_Duplicatas();
            // Picking a condition in the lookup replaces all rows.
            this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                this.Carregar_Parcelas_Condicao_Pagamento();
            };
            // A change in quantity may rebuild the rows in custom mode. Predefined mode resets the
            // quantity to zero.
            this.comboBoxEdit_Qtde_Parcelas.EditValueChanged += (s, e) => this.Ajustar_Duplicatas();
            #endregion
        }

        /// <summary>
        /// Set from the SELLER_NO_CUSTOM_TALL parameter. When it is "1", every custom-mode layout
        /// item is hidden, so only the predefined button and the lookup remain.
        /// </summary>
        private bool myBloquear_Condicao_Customizada = false;
        private void Inicializar_Componentes()
        {
            // Starts as null so the finally block can tell whether a connection was created.
            ConexaoSqlClient con = null;

            try
            {
                con = new ConexaoSqlClient(Util.Logon.String_Conexao);
                //--------------------------------------------------------
                // Somente para este módulo aqui (usc Duplicatas):
                this.myBloquear_Condicao_Customizada = clsParametro.Pegar(con, "SELLER_NO_CUSTOM_TALL", "").Valor == "1";
                // Any value other than "1", including an empty one, leaves the custom controls
                // visible.
                if (this.myBloquear_Condicao_Customizada)
                {
                    this.layoutControlItem_Custom_Botao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlItem_Custom_Nome.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.layoutControlItem_Custom_Quantidade.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    this.emptySpaceItem_Custom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                }
                //--------------------------------------------------------
                this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // Loads the lookup in sales-only mode over the same connection, before that
                // connection is closed below.
                this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Carregar(
                    con,
                    BriveVan.Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Vendas,
                    true);
            }
            catch (Exception exc)
            {
                // Errors are reported through caltarixErro for this control. The grid and combo
                // setup below still runs afterward.
                caltarixErro caltarix_erro = new caltarixErro();
                caltarix_erro.CALTARIX_Processar_Erro(exc, this);
            }
            finally
            {
                // The connection is closed only if it was created and is still open.
                if (con != null && con.Estado_Conexao == System.Data.ConnectionState.Open)
                    con.Fechar();
            }
            //-------------------------------------------
            var gv_att = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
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
                Exibir_Painel_Busca = false,
            };
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Duplicata, gv_att);
            // Turns off filtering on each column after the shared grid styling is applied.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in this.gridView_Duplicata.Columns)
            {
                col.OptionsFilter.AllowFilter = false;
            }
            // The grid holds this list instance, so any later replacement has to be bound again.
            this.gridControl_Duplicata.DataSource = this.CALTARIX_Parcelas;
            //-------------------------------------------------
            // Combo Box
            var prop = this.comboBoxEdit_Qtde_Parcelas.Properties;
            // The quantity can only be picked from the list, not typed.
            prop.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Adds 120 entries, "000" to "119". An entry's index equals the quantity it shows, and
            // Ajustar_Duplicatas reads SelectedIndex as the instalment count.
            for (int iRange = 0; iRange < 120; iRange++)
            {
                this.comboBoxEdit_Qtde_Parcelas.Properties.Items.Add(iRange.ToString("000"));
            }

            // Index 0 means no instalments. It is set before the EditValueChanged handler exists.
            this.comboBoxEdit_Qtde_Parcelas.SelectedIndex = 0;
            //--------------------------------------------------
            this.textEdit_Nome.ReadOnly = true;
            // Stays read-only until custom mode is selected.
            this.comboBoxEdit_Qtde_Parcelas.ReadOnly = true;
            //--------------------------------------------------
            // Labels Diversos
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Total, true, "#,###,###,##0.00");
            this.textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Starts as a decimal zero, so the numeric format applies from the first display.
            this.textEdit_Total.EditValue = 0m;

            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(this.textEdit_Pendente, true, "#,###,###,##0.00");
            this.textEdit_Pendente.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Pendente.EditValue = 0m;
            //--------------------------------------------------
        }

        #region [ Aqui estão apenas métodos internos: ]

        /// <summary>
        /// Switches the editors between the two modes and then recomputes the pending amount. In
        /// predefined mode, setting the combo to index 0 can fire EditValueChanged and run this
        /// method once more, and that second run takes the same branch.
        /// </summary>
        private void Ajustar_Duplicatas()
        {
            if (this.checkButton_Cond_Definida.Checked)
            {
                // Válida se as configurações são pré definidas.
                this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento = null;
                this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = false;
                this.textEdit_Nome.Text = string.Empty;
                this.textEdit_Nome.ReadOnly = true;
                this.comboBoxEdit_Qtde_Parcelas.SelectedIndex = 0;
                this.comboBoxEdit_Qtde_Parcelas.ReadOnly = true;
            }
            else if (this.checkButton_Cond_Customizada.Checked)
            {
                // Válida se as configurações são personalizadas.
                this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                // Writing this fixed text into the locked lookup can fire its EditValueChanged
                // handler. That handler clears the rows before the count check below runs.
                this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValue = "XXXXXX";
                this.textEdit_Nome.ReadOnly = false;
                this.comboBoxEdit_Qtde_Parcelas.ReadOnly = false;
                //
                if (!myCarregando)
                {
                    // The combo index is the requested number of rows.
                    decimal nQtdParcelas = Convert.ToInt32(this.comboBoxEdit_Qtde_Parcelas.SelectedIndex);
                    // Rows are rebuilt only when the count differs, so a second run with the same
                    // count keeps the values already typed. A rebuild discards all of them.
                    if (nQtdParcelas != this.CALTARIX_Parcelas.Count)
                    {
                        // Limpar as parcelas e criar um novo list da classe Parcelas.
                        this.CALTARIX_Parcelas.Clear();
                        for (int i = 0; i < nQtdParcelas; i++)
                        {
                            Parcela parc = new Parcela();
                            parc.Dias = 0;
                            // The date matches Dias = 0 from the moment the row is created.
                            parc.Vencimento = DateTime.Now;
                            parc.Valor = 0;
                            parc.Percentual = 0;
                            parc.Tipo_Pagamento_Nome = string.Empty;
                            parc.Tipo_Pagamento_ID = string.Empty;
                            parc.Tipo_Pagamento_acpa_tipo_uso = string.Empty;
                            //
                            this.CALTARIX_Parcelas.Add(parc);
                        }
                        // A List<T> raises no change notifications, so the grid has to be told to
                        // re-read it.
                        this.gridControl_Duplicata.RefreshDataSource();
                    }
                }
            }
            //
            this.Apurar_Valor_Pendente();
        }
        /// <summary>
        /// Every row gets the chosen type, except rows whose Dias does not fit its usage; those
        /// rows have their type cleared.
        /// </summary>
        private void Aplicar_Tipo_Pagamento(string sAcpa_pkey, string sAcpa_nome, string sAcpa_tipo_uso)
        {
            foreach (Parcela parcela in this.CALTARIX_Parcelas)
            {
                clsTipo_Pagamento.eTipo_Uso tipo_uso = (clsTipo_Pagamento.eTipo_Uso)Convert.ToInt32(sAcpa_tipo_uso);
                _Setar_Tipo_Pagamento(parcela, tipo_uso, sAcpa_pkey, sAcpa_nome);
            }
            this.gridControl_Duplicata.RefreshDataSource();
        }
        /// <summary>
        /// A fitting type is stored with its usage as integer text, which the Dias and Vencimento
        /// handling parses back later.
        /// </summary>
        private void _Setar_Tipo_Pagamento(Parcela parcela, clsTipo_Pagamento.eTipo_Uso tipo_uso, string sAcpa_pkey, string sAcpa_nome)
        {

            // The type is set when its use fits the instalment: any instalment, a term one (Dias > 0) or a cash one (Dias == 0).
            if (
                (tipo_uso == clsTipo_Pagamento.eTipo_Uso.Qualquer_Parcela) ||
                (tipo_uso == clsTipo_Pagamento.eTipo_Uso.A_Prazo && parcela.Dias > 0) ||
                (tipo_uso == clsTipo_Pagamento.eTipo_Uso.A_Vista && parcela.Dias == 0)
                )
            {
                // Funciona:
                parcela.Tipo_Pagamento_acpa_tipo_uso = Convert.ToInt32(tipo_uso).ToString();
                parcela.Tipo_Pagamento_ID = sAcpa_pkey;
                parcela.Tipo_Pagamento_Nome = sAcpa_nome;
            }
            else
            {
                // Deve limpar os campos:
                parcela.Tipo_Pagamento_acpa_tipo_uso = string.Empty;
                parcela.Tipo_Pagamento_ID = string.Empty;
                parcela.Tipo_Pagamento_Nome = string.Empty;
            }
        }
        /// <summary>
        /// Set while CellValueChanged writes dependent cells, so those writes are ignored by the
        /// same handler.
        /// </summary>
        private bool bGrid_Editando = false;
        /// <summary>
        /// Always empties the list first. Rows are added back only for a selected predefined
        /// condition, so a custom or empty selection leaves the grid empty.
        /// </summary>
        private void Carregar_Parcelas_Condicao_Pagamento()
        {
            this.CALTARIX_Parcelas.Clear();
            if (!this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Personalizada && this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento != null)
            {
                // Se a condição pré definida estiver selecionada, as parcelas vêm do objeto de negócio.
                BriveVan.Negocios.Financeiro.Condicao_Pagamento objCondicao = new Negocios.Financeiro.Condicao_Pagamento(this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Pagamento);
                // The stored condition splits the current total, so CALTARIX_Valor_Total must be
                // set before a condition is chosen for the amounts to be right.
                objCondicao.Carregar_Parcelas_por_Saldo(myCALTARIX_Valor_Total);

                // Carrega as parcelas.
                foreach (var item in objCondicao.Parcelas)
                {
                    // The usage code is left empty, so a later change to Dias on these rows never
                    // clears their payment type.
                    Parcela plaque = new Parcela();
                    plaque.Dias = item.Col_Dias;
                    plaque.Vencimento = item.Col_Vencimento;
                    plaque.Valor = item.Col_Valor;
                    plaque.Percentual = item.Col_Percentual;
                    plaque.Tipo_Pagamento_Nome = item.Col_Tipo_Pagamento_Nome;
                    plaque.Tipo_Pagamento_ID = item.Col_Tipo_Pagamento_ID;
                    plaque.Tipo_Pagamento_acpa_tipo_uso = string.Empty;
                    //
                    this.CALTARIX_Parcelas.Add(plaque);
                }
            }
            this.gridControl_Duplicata.RefreshDataSource();
            //
            this.Apurar_Valor_Pendente();
            // Caso a condição seja personalizada, marca o botão de condição personalizada.
            if  (this.caltarixFiltro_Condicao_Pagto_searchLookUpEdit.Condicao_Personalizada)
            {
                // Checking this button runs Ajustar_Duplicatas through its CheckedChanged handler,
                // which switches the editors to custom mode.
                this.checkButton_Cond_Customizada.Checked = true;
            }
        }
        /// <summary>
        /// Pending is the total minus the sum of the row values. For example, a total of 1000 with
        /// rows of 500 and 300 leaves 200, shown in red. Only exactly zero is green, and
        /// over-allocation gives a negative red value.
        /// </summary>
        private void Apurar_Valor_Pendente()
        {
            decimal nTotal;
            nTotal = 0;
            foreach (Parcela parc in this.CALTARIX_Parcelas)
            {
                nTotal += parc.Valor;
            }

            decimal nPendente = (this.myCALTARIX_Valor_Total - nTotal);
            this.textEdit_Pendente.EditValue = nPendente;
            if (nPendente == 0)
                this.textEdit_Pendente.ForeColor = Color.Green;
            else
                this.textEdit_Pendente.ForeColor = Color.Red;
        }
        public void Carregar_Orcamento(Negocios.Vendas.Orcamento.Orcamento orcamento)
        {
            // Held true until the end, so the Ajustar_Duplicatas call below keeps the loaded rows.
            this.myCarregando = true;

            // Assigned through the property so the total field updates. At this point it rescales
            // the rows already in the list, which are replaced right after.
            this.CALTARIX_Valor_Total = orcamento.Cabecalho.Orcamento.Valor_Total;
            this.CALTARIX_Parcelas = new List<Parcela>();
            foreach (var dupl in orcamento.Duplicatas.Duplicatas)
            {
                Parcela p = new Parcela()
                {
                    Dias = dupl.GridCol_Dias,
                    Percentual = dupl.GridCol_Percentual,
                    Tipo_Pagamento_ID = dupl.GridCol_Acpa_Pkey,
                    Tipo_Pagamento_Nome = dupl.GridCol_Acpa_Nome,
                    Tipo_Pagamento_acpa_tipo_uso = dupl.GridCol_Acpa_Tipo_Uso
                };
                // The due date is rebuilt from today plus Dias, not read from the stored
                // duplicata.
                p.Vencimento = DateTime.Now.AddDays(p.Dias);
                // Valor comes from the stored percentage of the order total. For example, 40% of
                // 2500.00 gives 1000.00.
                p.Valor = Math.Round((p.Percentual * orcamento.Cabecalho.Orcamento.Valor_Total) / 100, 2, MidpointRounding.AwayFromZero);
                this.CALTARIX_Parcelas.Add(p);
            }
            // A new list instance was created above, so the grid has to be bound to it again.
            this.gridControl_Duplicata.DataSource = this.CALTARIX_Parcelas;
            this.gridControl_Duplicata.RefreshDataSource();

            this.Apurar_Valor_Pendente();
            // Applies whichever mode button is currently checked. In custom mode the myCarregando
            // flag prevents the row rebuild.
            this.Ajustar_Duplicatas();

            this.myCarregando = false;
        }
        #endregion
    }
}

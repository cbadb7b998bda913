/*
 * Lets the user pick one attribute value for one step of a shared list of step items. Inicializar
 * stores the step index, shows the wait panel and starts the background worker. The worker queries
 * Alrera_Atributos_Valores for that step's attribute and hands the table back. The completion
 * handler binds the table to the grid, applies a filter built from the other steps' choices, and
 * may select a row automatically. Selecionar copies the focused row's columns into the step's item
 * and raises CALTARIX_Selecionou. The list must be set before Inicializar, since most methods
 * index it with the stored step index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Extensions;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public partial class uscStep_Generico : UserControl
    {
        #region Propriedades CALTARIX

        /// <summary>
        /// Wait panel docked over the whole control by Inicializar_Componentes; it is shown while
        /// the query runs and hidden on completion or error.
        /// </summary>
        uscWait myWaitPanel = new uscWait();
        /// <summary>
        /// The setter is public and the getter private, so the caller supplies the list and this
        /// control writes the user's choice into the element at myStepIndex.
        /// </summary>
        public List<UtilStepItem> CALTARIX_ListItensSelecionados { private get; set; }


        #endregion


        #region Variaveis

        /// <summary>
        /// Index of the step this control serves; it stays int.MinValue until Inicializar sets it,
        /// so any list access before then throws ArgumentOutOfRangeException.
        /// </summary>
        int myStepIndex = int.MinValue;


        #endregion


        #region Eventos

        /// <summary>
        /// Raised by Selecionar once the focused row's values are stored in the step's item,
        /// including the automatic selections made by the completion handler.
        /// </summary>
        public event System.EventHandler<System.EventArgs> CALTARIX_Selecionou;

        #endregion


        #region Construtor

        public uscStep_Generico() 
        {
            InitializeComponent();

            Inicializar_Componentes();

            // The query runs on the worker thread in DoWork, while RunWorkerCompleted runs back on
            // the thread that started the worker, where the grid can be updated.
            backgroundWorker.DoWork += BackgroundWorker_DoWork;
            backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;

            // Double-clicking the grid confirms the focused row as the step's choice.
            gridView_Valores.DoubleClick += (s, e) => { Selecionar(); };

        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure only the wait panel is hidden; the grid stays hidden and the user sees
            // just the error message.
            if (e.Error != null)
            {
                myWaitPanel.Visible = false;
                Util.Mensagem.Exibir_Aviso(e.Error.Message, this);
                return;
            }

            gridView_Valores.ViewCaption = CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatr_nome;

            gridControl_Valores.DataSource = e.Result;

            String scatvId = CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatr_id;
            UtilGerador.eTipo_Borr_PU Tipo = CALTARIX_ListItensSelecionados[myStepIndex].Tipo;
            // UtilGerador builds the criterion from the step type, the attribute id and the whole
            // list; a blank result clears any filter left over from an earlier load.
            String criterioFiltro = UtilGerador.Pegar_Criterio_de_Filtro(Tipo, scatvId, CALTARIX_ListItensSelecionados);


            if (!String.IsNullOrWhiteSpace(criterioFiltro))
                gridView_Valores.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse(criterioFiltro);
            else
                gridView_Valores.ActiveFilterCriteria = null;

            // For attribute id "3", scans the filtered rows for the largest scatv_nome_numeral and
            // stores its value, name and partial TAG on the step item. DBNull counts as 0, and if
            // no row exceeds 0 the stored values stay 0 and empty.
            if (CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatr_id == "3")
            {
                decimal dLarguraMaxima;
                dLarguraMaxima = 0;
                decimal dLarguraAux;
                dLarguraAux = 0;
                string sNomeLarguraMaxima = String.Empty;
                string sTAGLarguraMaxima = String.Empty;

                // Clears any text typed in the find panel, so the scan covers every row that
                // passes the active filter.
                gridView_Valores.ClearFindFilter();
                for (int i = 0; i <= gridView_Valores.DataRowCount - 1; i++)
                {

                    object oNumeral = gridView_Valores.GetRowCellValue(i, "scatv_nome_numeral");
                    dLarguraAux = (oNumeral is DBNull) ? 0 : Convert.ToDecimal(oNumeral);

                    // The strict comparison keeps the first row on ties: for numerals 10, 25, 25
                    // the first 25 is kept.
                    if (dLarguraAux > dLarguraMaxima)
                    {
                        dLarguraMaxima = dLarguraAux;
                        sNomeLarguraMaxima = gridView_Valores.GetRowCellValue(i, "scatv_nome").ToString();
                        sTAGLarguraMaxima = gridView_Valores.GetRowCellValue(i, "scatv_tag_parcial").ToString();
                    }
                }
                CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_Largura_Maxima = dLarguraMaxima;
                CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_Largura_Maxima_Texto = sNomeLarguraMaxima;
                CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_Largura_Maxima_TAG = sTAGLarguraMaxima;
            }

            myWaitPanel.Visible = false;
            gridControl_Valores.Visible = true;

            gridControl_Valores.Focus();

            // Row 0 is focused first, so when only one row passes the filter it is chosen without
            // any user action.
            if (gridView_Valores.DataRowCount > 0)
            {
                gridView_Valores.FocusedRowHandle = 0;
                if ((gridView_Valores.DataRowCount == 1) && (gridView_Valores.FocusedRowHandle == 0))
                {
                    Selecionar();
                }
                else
                {
                    // With several rows, a non-blank TAG_Sugerida is looked up in
                    // scatv_tag_parcial. On a match the row is focused and selected, and the
                    // suggestion is cleared so it is applied only once.
                    if (CALTARIX_ListItensSelecionados[myStepIndex].TAG_Sugerida.IsNullOrWhiteSpace() == false)
                    {
                        int value = gridView_Valores.LocateByValue("scatv_tag_parcial", CALTARIX_ListItensSelecionados[myStepIndex].TAG_Sugerida);
                        // LocateByValue gives a negative handle when no row matches, which leaves
                        // row 0 focused for the user.
                        if (value >= 0)
                        {
                            gridView_Valores.FocusedRowHandle = value;
                            CALTARIX_ListItensSelecionados[myStepIndex].TAG_Sugerida = string.Empty;
                            Selecionar();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs off the UI thread. It picks the SQL for the step's attribute, loads it over a new
        /// connection and passes the first table on as the result.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            UtilStepItem itemAtual = CALTARIX_ListItensSelecionados[myStepIndex];
            StringBuilder sbSql = new StringBuilder();

            // Attributes "2" and "24" depend on earlier steps: only values whose
            // scatv_especifico_scatv_id equals the value chosen for attribute "1" or "21" are
            // loaded. An error raised here reaches the completion handler as e.Error.
            if (itemAtual.Selecionado_scatr_id == "2")
            {
                sbSql.Append("SELECT * ");
                sbSql.Append("FROM Alrera_Atributos_Valores ");
                sbSql.Append("WHERE");
                sbSql.Append("    scatv_scatr_id = " + Valor_Numerico(itemAtual.Selecionado_scatr_id));
                sbSql.Append("    AND scatv_especifico_scatv_id = " + Valor_Numerico(Pegar_Item_Selecionado("1").Selecionado_scatv_id) + " ");
                sbSql.Append("ORDER BY scatv_prioridade, scatv_nome_numeral");
            }
            else if (itemAtual.Selecionado_scatr_id == "24")
            {
                sbSql.Append("SELECT * ");
                sbSql.Append("FROM Alrera_Atributos_Valores ");
                sbSql.Append("WHERE");
                sbSql.Append("    scatv_scatr_id = " + Valor_Numerico(itemAtual.Selecionado_scatr_id));
                sbSql.Append("    AND scatv_especifico_scatv_id = " + Valor_Numerico(Pegar_Item_Selecionado("21").Selecionado_scatv_id) + " ");
                sbSql.Append("ORDER BY scatv_prioridade, scatv_nome_numeral");
            }
            else
            {
                sbSql.Append("SELECT * ");
                sbSql.Append("FROM Alrera_Atributos_Valores ");
                sbSql.Append("WHERE scatv_scatr_id = " + Valor_Numerico(itemAtual.Selecionado_scatr_id) + " ");
                // Default ordering treats rows without a numeral as 0 and then sorts by name.
                sbSql.Append("ORDER BY scatv_prioridade, ISNULL(scatv_nome_numeral, 0), scatv_nome");
            }

            // A connection is opened for each load and closed once the DataSet is filled.
            CALTARIX.ConexaoSqlClient conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet dsValores = conexao.Carregar_DataSet(sbSql.ToString());
            conexao.Fechar();

            e.Result = dsValores.Tables[0];
        }


        #endregion


        #region Metodos 

        /// <summary>
        /// Turns an id string into a literal for the SQL text. "42" stays "42" and " 42 " becomes
        /// "42", while null, blank or non-integer input such as "4a" becomes NULL, so only a parsed
        /// integer reaches the query.
        /// </summary>
        private static string Valor_Numerico(string sValor)
        {
            long lValor;
            if (long.TryParse(sValor, out lValor))
                return lValor.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return "NULL";
        }

        /// <summary>
        /// Applies the shared grid look (read-only, find panel shown, no auto-filter row or footer)
        /// and turns off user column filtering, so only the criterion set in code applies.
        /// </summary>
        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos OpcoesDeAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Valores, OpcoesDeAtributos);

            gridView_Valores.OptionsCustomization.AllowFilter = false;
            gridView_Valores.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // Adiciona o user control
            myWaitPanel.Dock = DockStyle.Fill;
            myWaitPanel.Visible = false;
            // Both the wait panel and the grid are docked to fill the control; toggling their
            // visibility decides which one is seen.
            this.Controls.Add(myWaitPanel);
        }

        /// <summary>
        /// Returns the first list item whose attribute id equals the argument, or null when none
        /// does.
        /// </summary>
        private UtilStepItem Pegar_Item_Selecionado(String sAtributo_Procurado_Scatr_ID)
        {
            UtilStepItem itemEncontrado = null;
            for (int i = 0; i < CALTARIX_ListItensSelecionados.Count; i++)
            {
                if (CALTARIX_ListItensSelecionados[i].Selecionado_scatr_id == sAtributo_Procurado_Scatr_ID)
                {
                    itemEncontrado = CALTARIX_ListItensSelecionados[i];
                    break;
                }
            }

            return itemEncontrado;
        }

        /// <summary>
        /// Must be called after the list is set. Calling it again while the worker is still busy
        /// makes RunWorkerAsync throw InvalidOperationException.
        /// </summary>
        public void Inicializar(int iStepIndex)
        {
            myWaitPanel.Visible = true;
            gridControl_Valores.Visible = false;

            // The index is stored before the worker starts because both DoWork and the completion
            // handler read it.
            myStepIndex = iStepIndex;
            backgroundWorker.RunWorkerAsync();
        }

        public void Selecionar()
        {
            // A negative handle means no data row is focused, so the user is only warned.
            if (gridView_Valores.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("É obrigatório selecionar um valor.", this);
                return;
            }
            // Values are copied as text through ToString, so a DBNull cell becomes an empty
            // string; scatv_passo_tamanho goes through Convert.ToDecimal instead.
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_id = gridView_Valores.GetFocusedRowCellValue("scatv_id").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_nome = gridView_Valores.GetFocusedRowCellValue("scatv_nome").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_formacao_codigo = gridView_Valores.GetFocusedRowCellValue("scatv_formacao_codigo").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_formacao_descricao = gridView_Valores.GetFocusedRowCellValue("scatv_formacao_descricao").ToString();

            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_tag_parcial = gridView_Valores.GetFocusedRowCellValue("scatv_tag_parcial").ToString();

            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_formula_codigo_pa = gridView_Valores.GetFocusedRowCellValue("scatv_formula_codigo_pa").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_formula_descricao_pa = gridView_Valores.GetFocusedRowCellValue("scatv_formula_descricao_pa").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_unidade_medida_pa = gridView_Valores.GetFocusedRowCellValue("scatv_unidade_medida_pa").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_tipo_ficha_tecnica = gridView_Valores.GetFocusedRowCellValue("scatv_tipo_ficha_tecnica").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_passo_tamanho = Convert.ToDecimal(gridView_Valores.GetFocusedRowCellValue("scatv_passo_tamanho"));

            // The event is raised only when a handler is attached.
            CALTARIX_Selecionou?.Invoke(this, new EventArgs());

        }

        /// <summary>
        /// Refocuses the row whose scatv_id matches the step's saved choice, comparing
        /// case-insensitively. With no saved choice, or no matching row, the focus stays where it
        /// is.
        /// </summary>
        public void Carregar()
        {
            if (!CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_id.IsNullOrWhiteSpace())
            {
                for (int i = 0; i < gridView_Valores.RowCount; i++)
                {
                    if (gridView_Valores.GetRowCellValue(i, "scatv_id").ToString().ToUpper() == CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_id.ToUpper())
                    {
                        gridView_Valores.FocusedRowHandle = i;
                        break;
                    }
                }
            }
        }

        #endregion

    }
}

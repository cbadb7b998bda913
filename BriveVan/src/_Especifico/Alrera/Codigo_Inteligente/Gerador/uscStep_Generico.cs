/*
 * Lets the user pick one value for one step from the Alrera_Atributos_Valores table. The caller
 * first sets CALTARIX_ListItensSelecionados, then calls Inicializar with the step's index. That
 * runs the query on a background worker; the completion handler fills and filters the grid back on
 * the UI thread. The handler may pick a row by itself, when the list has one row or a suggested
 * tag matches. Selecionar writes the focused row into the shared list item at myStepIndex and
 * raises CALTARIX_Selecionou. Carregar focuses the row chosen earlier again.
 */
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public class uscStep_Generico : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Shared with the caller and indexed by myStepIndex. Each step reads earlier items and
        /// writes its own. The getter is private, so only the caller can set it, and it must be set
        /// before Inicializar.
        /// </summary>
        public List<UtilStepItem> CALTARIX_ListItensSelecionados { private get; set; }

        /// <summary>
        /// Raised by Selecionar only after every field of the step's item has been written.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Selecionou;

        /// <summary>
        /// Docked over the grid; Inicializar shows it, and the completion handler hides it on both
        /// the success path and the error path.
        /// </summary>
        private uscWait myWaitPanel = new uscWait();

        /// <summary>
        /// Stays int.MinValue until Inicializar sets it, so any list access before that throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private int myStepIndex = int.MinValue;

        private DevExpress.XtraGrid.GridControl gridControl_Valores;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Valores;
        private BackgroundWorker backgroundWorker;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;

        #region [COMPONENTS]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControl_Valores = new DevExpress.XtraGrid.GridControl();
            this.gridView_Valores = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Valores
            // 
            this.gridControl_Valores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Valores.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Valores.MainView = this.gridView_Valores;
            this.gridControl_Valores.Name = "gridControl_Valores";
            this.gridControl_Valores.Size = new System.Drawing.Size(522, 467);
            this.gridControl_Valores.TabIndex = 0;
            this.gridControl_Valores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Valores});
            // 
            // gridView_Valores
            // 
            this.gridView_Valores.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn11});
            this.gridView_Valores.GridControl = this.gridControl_Valores;
            this.gridView_Valores.Name = "gridView_Valores";
            this.gridView_Valores.OptionsView.ShowViewCaption = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Valores";
            this.gridColumn1.FieldName = "scatv_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "scatv_id";
            this.gridColumn2.FieldName = "scatv_id";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "scatv_formacao_codigo";
            this.gridColumn3.FieldName = "scatv_formacao_codigo";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "scatv_formacao_descricao";
            this.gridColumn4.FieldName = "scatv_formacao_descricao";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "scatv_tag_parcial";
            this.gridColumn5.FieldName = "scatv_tag_parcial";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "scatv_formula_codigo_pa";
            this.gridColumn6.FieldName = "scatv_formula_codigo_pa";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "scatv_formula_descricao_pa";
            this.gridColumn7.FieldName = "scatv_formula_descricao_pa";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "scatr_apelido";
            this.gridColumn8.FieldName = "scatr_apelido";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "scatv_nome_numeral";
            this.gridColumn9.FieldName = "scatv_nome_numeral";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "scatv_tipo_ficha_tecnica";
            this.gridColumn11.FieldName = "scatv_tipo_ficha_tecnica";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // uscStep_Generico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Valores);
            this.Name = "uscStep_Generico";
            this.Size = new System.Drawing.Size(522, 467);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region [CONSTRUTORES]
        public uscStep_Generico()
        {
            InitializeComponent();
            Inicializar_Componentes();
            this.backgroundWorker.DoWork += BackgroundWorker_DoWork;
            this.backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            // A double-click commits the focused row, the same as a call to Selecionar.
            this.gridView_Valores.DoubleClick += (s, e) => Selecionar();
        }
        #endregion

        #region [EVENTOS]
        /// <summary>
        /// Runs on the UI thread after DoWork. On error it only swaps the panels back and shows the
        /// message, so the grid keeps its earlier DataSource and filter.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                myWaitPanel.Visible = false;
                this.gridControl_Valores.Visible = true;
                Util.Mensagem.Exibir_Aviso(e.Error.Message, this);
                return;
            }
            this.gridView_Valores.ViewCaption = CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatr_nome;
            this.gridControl_Valores.DataSource = e.Result;
            string Atributo_Fatherd = CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatr_id;
            // The criterion depends on the step's type, its attribute id and the whole list. An
            // empty result sets the filter to null, so a filter from an earlier run on this
            // control does not stay in place.
            string criterioFiltro = UtilGerador.Pegar_Criterio_de_Filtro(CALTARIX_ListItensSelecionados[myStepIndex].Tipo, Atributo_Fatherd, CALTARIX_ListItensSelecionados);
            if (!string.IsNullOrWhiteSpace(criterioFiltro))
            {
                gridView_Valores.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse(criterioFiltro);
            }
            else
            {
                gridView_Valores.ActiveFilterCriteria = null;
            }

            //****UTILIZADO PARA SALVAR AS INFORMAÇÕES DA MAIOR LARGURA -->INICIO
            if (CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatr_id == 3.ToString())
            {
                decimal Largura_Maxima = 0;
                decimal temp = 0;
                string scatv_nome = string.Empty;
                string scatv_TAG = string.Empty;

                // Clears any find-panel text so the scan covers every row that passes the active
                // filter. A search left from earlier would hide rows from DataRowCount.
                gridView_Valores.ClearFindFilter();//precisa ser necessáriamente antes do for dos itens
                for (int v = 0; v <= gridView_Valores.DataRowCount - 1; v++)
                {
                    object valorNumeral = gridView_Valores.GetRowCellValue(v, "scatv_nome_numeral");
                    temp = Convert.IsDBNull(valorNumeral) ? 0 : Convert.ToDecimal(valorNumeral);
                    if (temp > Largura_Maxima)//permite apenas o maior ser atribuido 
                    {
                        Largura_Maxima = temp;
                        scatv_nome = gridView_Valores.GetRowCellValue(v, "scatv_nome").ToString();
                        scatv_TAG = gridView_Valores.GetRowCellValue(v, "scatv_tag_parcial").ToString();
                    }
                }
                CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_Largura_Maxima = Largura_Maxima;
                CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_Largura_Maxima_Texto = scatv_nome;
                CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_Largura_Maxima_TAG = scatv_TAG;
            }
            //****UTILIZADO PARA SALVAR AS INFORMAÇÕES DA MAIOR LARGURA --> FIM

            myWaitPanel.Visible = false;
            this.gridControl_Valores.Visible = true;
            this.gridControl_Valores.Focus();

            // Focuses the first row. With exactly one row it selects at once and returns.
            // Otherwise a suggested tag that matches a row focuses and selects that row. The
            // suggestion is cleared before selecting, so it is used only once.
            if (this.gridView_Valores.DataRowCount > 0)
            {
                this.gridView_Valores.FocusedRowHandle = 0;
                if (this.gridView_Valores.DataRowCount == 1 && this.gridView_Valores.FocusedRowHandle == 0)
                {
                    this.Selecionar();
                    return;
                }
                else
                {
                    if (!CALTARIX_ListItensSelecionados[myStepIndex].TAG_Sugerida.IsNullOrWhiteSpace())
                    {
                        int pRowHandle = this.gridView_Valores.LocateByValue("scatv_tag_parcial", CALTARIX_ListItensSelecionados[myStepIndex].TAG_Sugerida);
                        // LocateByValue gives a negative handle when no row has that tag; the
                        // focus then stays on row 0 and nothing is selected.
                        if (pRowHandle >= 0)
                        {
                            this.gridView_Valores.FocusedRowHandle = pRowHandle;
                            CALTARIX_ListItensSelecionados[myStepIndex].TAG_Sugerida = string.Empty;
                            this.Selecionar();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and returns the query's first table through e.Result.
        /// Attribute ids 2 and 24 return only values whose scatv_especifico_scatv_id equals the
        /// value already chosen for attribute 1 or 21. Any other id returns all values of the
        /// attribute.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            UtilStepItem StepItem = CALTARIX_ListItensSelecionados[myStepIndex];

            StringBuilder strSelect = new StringBuilder();

            if (StepItem.Selecionado_scatr_id == 2.ToString())//foi criado para buscar os revestimentos pintados a partir da verificacao do modelo foi escolhido
            {
                strSelect.Append("SELECT * ");
                strSelect.Append("FROM Alrera_Atributos_Valores ");
                strSelect.Append("WHERE");
                strSelect.Append("    scatv_scatr_id = " + Formatar_Id(StepItem.Selecionado_scatr_id));
                // Pegar_Item_Selecionado returns null when no item has that attribute id. An
                // exception thrown anywhere in DoWork reaches the completion handler as e.Error
                // and is shown as a warning.
                strSelect.Append("    AND scatv_especifico_scatv_id = " + Formatar_Id(Pegar_Item_Selecionado(1.ToString()).Selecionado_scatv_id) + " ");
                strSelect.Append("ORDER BY scatv_prioridade, scatv_nome_numeral");
            }
            else if (StepItem.Selecionado_scatr_id == 24.ToString())//foi criado para buscar os pintura a partir da verificacao do modelo foi escolhido
            {
                strSelect.Append("SELECT * ");
                strSelect.Append("FROM Alrera_Atributos_Valores ");
                strSelect.Append("WHERE");
                strSelect.Append("    scatv_scatr_id = " + Formatar_Id(StepItem.Selecionado_scatr_id));
                strSelect.Append("    AND scatv_especifico_scatv_id = " + Formatar_Id(Pegar_Item_Selecionado(21.ToString()).Selecionado_scatv_id) + " ");
                strSelect.Append("ORDER BY scatv_prioridade, scatv_nome_numeral");
            }
            else
            {
                strSelect.Append("SELECT * ");
                strSelect.Append("FROM Alrera_Atributos_Valores ");
                strSelect.Append("WHERE scatv_scatr_id = " + Formatar_Id(StepItem.Selecionado_scatr_id) + " ");
                // Sorts by priority, then by the numeric name with nulls as 0, then by name.
                strSelect.Append("ORDER BY scatv_prioridade, ISNULL(scatv_nome_numeral, 0), scatv_nome");
            }

            // The connection uses the logged-on connection string and is closed once the DataSet
            // is loaded.
            CALTARIX.ConexaoSqlClient cn = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            DataSet ds = cn.Carregar_DataSet(strSelect.ToString());
            cn.Fechar();

            e.Result = ds.Tables[0];
        }
        #endregion

        #region [MÉTODOS]
        /// <summary>
        /// Applies the shared grid look: read-only, find panel on, column filters and filter panel
        /// off. It adds the wait panel hidden, and the two controls then share the same fill area.
        /// </summary>
        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos ConfigGrid = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            ConfigGrid.Editavel = DevExpress.Utils.DefaultBoolean.False;
            ConfigGrid.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            ConfigGrid.Quebrar_Linha_Row = false;
            ConfigGrid.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            ConfigGrid.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            ConfigGrid.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            ConfigGrid.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            ConfigGrid.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            ConfigGrid.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            ConfigGrid.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            ConfigGrid.Exibir_Checkbox_Selecao = false;
            ConfigGrid.Exibir_Foco_Na_Selecao = true;
            ConfigGrid.Exibir_Painel_Busca = true;
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Valores, ConfigGrid);
            this.gridView_Valores.OptionsCustomization.AllowFilter = false;
            this.gridView_Valores.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            myWaitPanel.Dock = DockStyle.Fill;
            myWaitPanel.Visible = false;
            this.Controls.Add(myWaitPanel);
        }

        /// <summary>
        /// Parses the id as an integer and prints it again, so only digits and a sign reach the SQL
        /// text. For example " 7 " becomes "7", and "+42" becomes "42". A non-numeric id throws
        /// FormatException, and an id outside the long range throws OverflowException.
        /// </summary>
        private static string Formatar_Id(string sId)
        {
            return long.Parse(sId, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the first list item whose Selecionado_scatr_id equals the given id, or null if
        /// none does.
        /// </summary>
        private UtilStepItem Pegar_Item_Selecionado(string sAtributo_Procurado_Scatr_ID)
        {
            UtilStepItem item_selecionado = null;
            for (int i = 0; i < CALTARIX_ListItensSelecionados.Count; i++)
            {
                if (this.CALTARIX_ListItensSelecionados[i].Selecionado_scatr_id == sAtributo_Procurado_Scatr_ID)
                {
                    item_selecionado = this.CALTARIX_ListItensSelecionados[i];
                    break;
                }
            }
            return item_selecionado;
        }

        /// <summary>
        /// Shows the wait panel and starts the query. RunWorkerAsync throws
        /// InvalidOperationException if a load is still running.
        /// </summary>
        public void Inicializar(int iStepIndex)
        {
            myWaitPanel.Visible = true;
            this.gridControl_Valores.Visible = false;
            myStepIndex = iStepIndex;
            this.backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// A negative focused handle means no data row is focused, for example when the grid is
        /// empty, so the user is warned and nothing is written.
        /// </summary>
        public void Selecionar()
        {
            if (this.gridView_Valores.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("É obrigatório selecionar um valor.", this);
                return;
            }
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_id = this.gridView_Valores.GetFocusedRowCellValue("scatv_id").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_nome = this.gridView_Valores.GetFocusedRowCellValue("scatv_nome").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_formacao_codigo = this.gridView_Valores.GetFocusedRowCellValue("scatv_formacao_codigo").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_formacao_descricao = this.gridView_Valores.GetFocusedRowCellValue("scatv_formacao_descricao").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_tag_parcial = this.gridView_Valores.GetFocusedRowCellValue("scatv_tag_parcial").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_formula_codigo_pa = this.gridView_Valores.GetFocusedRowCellValue("scatv_formula_codigo_pa").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_formula_descricao_pa = this.gridView_Valores.GetFocusedRowCellValue("scatv_formula_descricao_pa").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_unidade_medida_pa = this.gridView_Valores.GetFocusedRowCellValue("scatv_unidade_medida_pa").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_tipo_ficha_tecnica = this.gridView_Valores.GetFocusedRowCellValue("scatv_tipo_ficha_tecnica").ToString();
            CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_passo_tamanho = Convert.ToDecimal(this.gridView_Valores.GetFocusedRowCellValue("scatv_passo_tamanho"));

            // The event is raised only after all fields are set, so handlers see the whole
            // selection.
            if (CALTARIX_Selecionou != null)
            {
                CALTARIX_Selecionou(this, new EventArgs());
            }
        }

        /// <summary>
        /// Focuses the row whose scatv_id matches the stored one without regard to case. It does
        /// nothing when no id is stored or no row matches.
        /// </summary>
        public void Carregar()
        {
            if (!CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_id.IsNullOrWhiteSpace())
            {
                for (int i = 0; i < this.gridView_Valores.RowCount; i++)
                {
                    if (this.gridView_Valores.GetRowCellValue(i, "scatv_id").ToString().ToUpper() == CALTARIX_ListItensSelecionados[myStepIndex].Selecionado_scatv_id.ToUpper())
                    {
                        this.gridView_Valores.FocusedRowHandle = i;
                        break;
                    }
                }
            }
        }
        #endregion
    }
}

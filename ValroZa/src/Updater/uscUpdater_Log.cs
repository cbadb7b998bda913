/*
 * A DevExpress user control that shows a running activity log as a read-only grid. Registrar turns
 * each log event into an immutable line, appends it (or swaps out the last line), focuses that row
 * and lets the window repaint. Lines are kept in a list that is bound to the grid, so the grid
 * shows each change to the list. Each line's type maps to a status text, and the view's three
 * format rules colour rows by that text. Limpar empties the log and Pegar_Texto renders it as
 * plain text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace ValroZa.Updater
{
    public class uscUpdater_Log : XtraUserControl
    {

        private GroupControl groupControl_Log;
        private DevExpress.XtraGrid.GridControl gridControl_Log;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Log;
        private GridColumn gridColumn_Data_Hora;
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Atividade;
        private RepositoryItemMemoEdit repositoryItemMemoEdit_Atividade;
        private PanelControl panelControl_Opcoes;
        /// <summary>
        /// Options bar above the grid; it starts with no grid attached, and Inicializar_Componentes
        /// attaches the log view to it.
        /// </summary>
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Log;

        /// <summary>
        /// BindingList raises change notifications, so adds, removals and Clear reach the grid
        /// without rebinding.
        /// </summary>
        private readonly BindingList<clsUpdater_Log_Linha> myLinhas = new BindingList<clsUpdater_Log_Linha>();

        public uscUpdater_Log()
        {

            InitializeComponent();
            // Must run after InitializeComponent, because it configures the view and the options
            // bar, which are null until the designer code creates them.
            Inicializar_Componentes();

        }
        private void Inicializar_Componentes()
        {

            ExtGridView.GridView_Atributos oAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            gridView_Log.CALTARIX_Ajustar_UI(oAtributos);

            // Export and print act on this view, so they work on the grid's current rows and
            // layout.
            caltarixOpcoesGridView_Log.CALTARIX_GridView_Controlado = gridView_Log;
            // Of the button flags set here, only export and print are true.
            caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Recolher = false;

            // The data source is assigned last, after the view's display settings have been
            // applied.
            gridControl_Log.DataSource = myLinhas;

        }
        /// <summary>
        /// Example: the log holds [A, B] and an event arrives with Substituir_Ultimo set; B is
        /// removed and C is appended, giving [A, C], and focus moves to list index 1. Without the
        /// flag the log becomes [A, B, C].
        /// </summary>
        internal void Registrar(clsUpdater_Log_EventArgs e)
        {

            // Replacing on an empty log just adds the entry, so a first call with
            // Substituir_Ultimo never fails.
            if (e.Substituir_Ultimo && myLinhas.Count > 0)
                myLinhas.RemoveAt(myLinhas.Count - 1);

            myLinhas.Add(new clsUpdater_Log_Linha(e.Mensagem, e.Tipo));

            // Focuses the newest row so the table follows the latest activity; GetRowHandle maps
            // the list index to the view's handle, which can differ if the view is sorted.
            gridView_Log.FocusedRowHandle = gridView_Log.GetRowHandle(myLinhas.Count - 1);
            gridView_Log.MakeRowVisible(gridView_Log.FocusedRowHandle);

            // Pumps the message loop so the grid repaints while the update runs on the UI thread;
            // any queued input, including clicks, is also processed here.
            Application.DoEvents();

        }

        /// <summary>
        /// Empties the bound list; the grid updates through the list's reset notification, and the
        /// next Registrar call starts again from index 0.
        /// </summary>
        public void Limpar()
        {
            myLinhas.Clear();
        }
        /// <summary>
        /// Each output line is the timestamp, the status in brackets, then the activity text, in
        /// the order the lines were added.
        /// </summary>
        public string Pegar_Texto()
        {
            System.Text.StringBuilder oSB = new System.Text.StringBuilder();
            // Uses the same date pattern as the grid column, so copied text matches what is shown;
            // an empty log yields an empty string.
            foreach (clsUpdater_Log_Linha oLinha in myLinhas)
                oSB.AppendLine(string.Format("{0:dd/MM/yyyy HH:mm:ss} [{1}] {2}",
                    oLinha.Data_Hora, oLinha.Situacao, oLinha.Atividade));

            return oSB.ToString();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes only the designer container, which stays null unless components are added to
        /// it. Child controls are released by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: three format rules each compare the Situacao text with a literal and
        /// colour only that column. Layout stays suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression3 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Log = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Log = new DevExpress.XtraGrid.GridControl();
            this.gridView_Log = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data_Hora = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Atividade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit_Atividade = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Log = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Log)).BeginInit();
            this.groupControl_Log.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Atividade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 1;
            this.gridColumn_Situacao.Width = 60;
            // 
            // groupControl_Log
            // 
            this.groupControl_Log.Controls.Add(this.gridControl_Log);
            this.groupControl_Log.Controls.Add(this.panelControl_Opcoes);
            this.groupControl_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Log.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Log.Name = "groupControl_Log";
            this.groupControl_Log.Size = new System.Drawing.Size(900, 360);
            this.groupControl_Log.TabIndex = 0;
            this.groupControl_Log.Text = "Log de Atividades";
            // 
            // gridControl_Log
            // 
            this.gridControl_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Log.Location = new System.Drawing.Point(2, 57);
            this.gridControl_Log.MainView = this.gridView_Log;
            this.gridControl_Log.Name = "gridControl_Log";
            this.gridControl_Log.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit_Atividade});
            this.gridControl_Log.Size = new System.Drawing.Size(896, 301);
            this.gridControl_Log.TabIndex = 1;
            this.gridControl_Log.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Log});
            // 
            // gridView_Log
            // 
            this.gridView_Log.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data_Hora,
            this.gridColumn_Situacao,
            this.gridColumn_Atividade});
            gridFormatRule1.Column = this.gridColumn_Situacao;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule1.Name = "Format_Situacao_OK";
            formatConditionRuleExpression1.Expression = "[Situacao] = \'OK\'";
            formatConditionRuleExpression1.PredefinedName = "Green Fill, Green Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.gridColumn_Situacao;
            gridFormatRule2.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule2.Name = "Format_Situacao_Aviso";
            formatConditionRuleExpression2.Expression = "[Situacao] = \'AVISO\'";
            formatConditionRuleExpression2.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule3.Column = this.gridColumn_Situacao;
            gridFormatRule3.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule3.Name = "Format_Situacao_Erro";
            formatConditionRuleExpression3.Expression = "[Situacao] = \'ERRO\'";
            formatConditionRuleExpression3.PredefinedName = "Red Fill, Red Text";
            gridFormatRule3.Rule = formatConditionRuleExpression3;
            this.gridView_Log.FormatRules.Add(gridFormatRule1);
            this.gridView_Log.FormatRules.Add(gridFormatRule2);
            this.gridView_Log.FormatRules.Add(gridFormatRule3);
            this.gridView_Log.GridControl = this.gridControl_Log;
            this.gridView_Log.Name = "gridView_Log";
            this.gridView_Log.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Data_Hora
            // 
            this.gridColumn_Data_Hora.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Hora.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Hora.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Hora.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Hora.Caption = "Data/Hora";
            this.gridColumn_Data_Hora.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn_Data_Hora.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Hora.FieldName = "Data_Hora";
            this.gridColumn_Data_Hora.Name = "gridColumn_Data_Hora";
            this.gridColumn_Data_Hora.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Hora.Visible = true;
            this.gridColumn_Data_Hora.VisibleIndex = 0;
            this.gridColumn_Data_Hora.Width = 120;
            // 
            // gridColumn_Atividade
            // 
            this.gridColumn_Atividade.Caption = "Atividade";
            this.gridColumn_Atividade.ColumnEdit = this.repositoryItemMemoEdit_Atividade;
            this.gridColumn_Atividade.FieldName = "Atividade";
            this.gridColumn_Atividade.Name = "gridColumn_Atividade";
            this.gridColumn_Atividade.Visible = true;
            this.gridColumn_Atividade.VisibleIndex = 2;
            this.gridColumn_Atividade.Width = 700;
            // 
            // repositoryItemMemoEdit_Atividade
            // 
            this.repositoryItemMemoEdit_Atividade.Name = "repositoryItemMemoEdit_Atividade";
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Log);
            this.panelControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes.Location = new System.Drawing.Point(2, 23);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(896, 34);
            this.panelControl_Opcoes.TabIndex = 0;
            // 
            // caltarixOpcoesGridView_Log
            // 
            this.caltarixOpcoesGridView_Log.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Log.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Log.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Log.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Log.Location = new System.Drawing.Point(578, 0);
            this.caltarixOpcoesGridView_Log.Name = "caltarixOpcoesGridView_Log";
            this.caltarixOpcoesGridView_Log.Size = new System.Drawing.Size(318, 34);
            this.caltarixOpcoesGridView_Log.TabIndex = 0;
            // 
            // uscUpdater_Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Log);
            this.Name = "uscUpdater_Log";
            this.Size = new System.Drawing.Size(900, 360);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Log)).EndInit();
            this.groupControl_Log.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit_Atividade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
    /// <summary>
    /// One immutable log row; the grid binds to Data_Hora, Situacao and Atividade by property name.
    /// Tipo has no column of its own.
    /// </summary>
    public class clsUpdater_Log_Linha
    {

        public clsUpdater_Log_Linha(string sAtividade, eUpdater_Log_Tipo eTipo)
        {

            // Timestamp is taken at construction, so a replaced entry carries the time of its
            // replacement, not of the one it replaced.
            Data_Hora = DateTime.Now;
            Atividade = sAtividade;
            Tipo = eTipo;

        }
        public DateTime Data_Hora { get; }
        public string Atividade { get; }
        public eUpdater_Log_Tipo Tipo { get; }
        /// <summary>
        /// Recomputed from Tipo on every read, so the grid and Pegar_Texto always get the same text
        /// for a given type.
        /// </summary>
        public string Situacao
        {
            get
            {
                switch (Tipo)
                {

                    // These strings must match the format rule expressions exactly ('OK', 'AVISO',
                    // 'ERRO') or the colour coding stops applying.
                    case eUpdater_Log_Tipo.OK:
                        return "OK";

                    case eUpdater_Log_Tipo.Aviso:
                        return "AVISO";

                    case eUpdater_Log_Tipo.Erro:
                        return "ERRO";
                    default:
                        // Any other value shows "..." and matches no format rule, so it gets no
                        // colour.
                        return "...";

                }
            }
        }


    }
}

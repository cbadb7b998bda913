/*
 * Shows rows from a DataTable or a DataSet's first table in a DevExpress grid dialog, in one of
 * two modes chosen by which public constructor is used. In selection mode, a double-click or the
 * OK button runs Salvar, which reads the focused row's key and value columns into CALTARIX_Chave
 * and CALTARIX_Valor and closes with DialogResult.OK. In informative mode, only a Close button is
 * set up and an instructions label can be shown above the grid. Callers build the form, load data
 * with CALTARIX_Carregar, add columns with CALTARIX_Adicionar_Coluna and then show it.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using BriveVan.Global;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos {
    /// <summary>
    /// Dialog shown either to pick one row, exposing CALTARIX_Chave and CALTARIX_Valor after DialogResult.OK,
    /// or only to show rows with optional instructions.
    /// </summary>
    public class frmGenerico_GridView : XtraForm {
        /// <summary>
        /// Names of the columns Salvar reads from the focused row; both are empty in informative
        /// mode, where Salvar is never wired.
        /// </summary>
        private string myCampoChave;
        private string myCampoValor;

        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView CALTARIX_GridView => gridView_Itens;
        private LabelControl labelControl_Instrucoes;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        /// <summary>
        /// Set only by Salvar, so it stays null unless the dialog closed with OK.
        /// </summary>
        public object CALTARIX_Chave { get; private set; }
        public string CALTARIX_Valor { get; private set; }

        // ──────────────────────────────────────────────────────────────
        // Modo SELEÇÃO (com campos chave/valor).
        // ──────────────────────────────────────────────────────────────
        public frmGenerico_GridView(GridView_Atributos gridview_ui, string campo_chave, string campo_valor)
            : this(gridview_ui, campo_chave, campo_valor, false, string.Empty) { }

        // ──────────────────────────────────────────────────────────────
        // Modo INFORMATIVO (sem chave/valor, sem seleção,
        // exibe caixa de texto "instrucoes" no topo).
        // ──────────────────────────────────────────────────────────────
        public frmGenerico_GridView(GridView_Atributos gridview_ui, string instrucoes)
            : this(gridview_ui,
                   campo_chave: string.Empty,
                   campo_valor: string.Empty,
                   modo_informativo: true,
                   instrucoes: instrucoes) { }

        // ──────────────────────────────────────────────────────────────
        // Construtor privado compartilhado — recebe o parâmetro bool
        // "modo_informativo".
        // ──────────────────────────────────────────────────────────────
        private bool myModo_Informativo = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The mode flag is stored before Inicializar_Componentes runs because that method reads it
        /// to choose between one and two buttons.
        /// </summary>
        private frmGenerico_GridView(GridView_Atributos gridview_ui,
                                     string campo_chave,
                                     string campo_valor,
                                     bool modo_informativo,
                                     string instrucoes) {
            myCampoChave = campo_chave;
            myCampoValor = campo_valor;
            myModo_Informativo = modo_informativo;

            // Must come before Inicializar_Componentes, which takes its icon from
            // svgImageCollection, created here.
            InitializeComponent();

            Inicializar_Componentes();

            // Evento de seleção só faz sentido no modo SELEÇÃO.
            if (!myModo_Informativo) 
                CALTARIX_GridView.DoubleClick += (s, e) => Salvar();

            // Instruções para o usuário.
            if (!string.IsNullOrWhiteSpace(instrucoes)) {
                labelControl_Instrucoes.Text = instrucoes;
                labelControl_Instrucoes.Visible = true;
            }

            CALTARIX_Ajustar_UI(gridView_Itens, gridview_ui);

            // Searches the grid's child controls recursively for the one named "FindControlCore"
            // and focuses its edit box; when no such control exists, the null-conditional call
            // does nothing.
            this.Shown += (s, e) => {
                var findControl = gridView_Itens.GridControl.Controls.Find("FindControlCore", true).FirstOrDefault() as DevExpress.XtraGrid.Controls.FindControl;
                findControl?.FindEdit.Focus();
            };
        }

        private void Inicializar_Componentes() {
            if (myModo_Informativo) {
                // Modo informativo: apenas Fechar.
                CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, false);
            } else {
                // Modo seleção: Fechar + OK (com Salvar como ação).
                CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, eTP_Conf.Selecionar, Salvar, false);
            }

            // Looks up the "actions_zoom" entry added to svgImageCollection in
            // InitializeComponent.
            CALTARIX_Ajustar_Icone(this, svgImageCollection["actions_zoom"]);
        }

        /// <summary>
        /// Carrega a primeira tabela do DataSet no grid.
        /// </summary>
        public void CALTARIX_Carregar(DataSet ds) => gridControl_Itens.DataSource = ds.Tables[0];

        /// <summary>
        /// Loading data before adding auto-width columns lets BestFit size them to the rows, not
        /// only to the header.
        /// </summary>
        public void CALTARIX_Carregar(DataTable dt) => gridControl_Itens.DataSource = dt;

        /// <summary>
        /// Cria uma coluna com DisplayFormat aplicado + largura ajustada
        /// pelo BestFit (o GridView mede o header e os dados já carregados).
        /// </summary>
        public GridColumn CALTARIX_Adicionar_Coluna(string FieldName, string Caption, string DisplayFormat = "", DevExpress.Utils.FormatType FormatType = DevExpress.Utils.FormatType.Numeric, bool ExibirSoma = false) {
            return CALTARIX_Adicionar_Coluna_Interna(FieldName, Caption, null, DisplayFormat, FormatType, ExibirSoma);
        }

        /// <summary>
        /// Mesma funcionalidade do overload BestFit, mas a coluna tem
        /// largura fixa em px e não se redimensiona automaticamente.
        /// </summary>
        public GridColumn CALTARIX_Adicionar_Coluna(string FieldName, string Caption, int Largura, string DisplayFormat = "", DevExpress.Utils.FormatType FormatType = DevExpress.Utils.FormatType.Numeric, bool ExibirSoma = false) {
            return CALTARIX_Adicionar_Coluna_Interna(FieldName, Caption, Largura, DisplayFormat, FormatType, ExibirSoma);
        }

        /// <summary>
        /// Both public overloads end here; a null Largura selects BestFit sizing, and a value gives
        /// a fixed width in pixels.
        /// </summary>
        private GridColumn CALTARIX_Adicionar_Coluna_Interna(string FieldName, string Caption, int? Largura, string DisplayFormat, DevExpress.Utils.FormatType FormatType, bool ExibirSoma) {
            var col = new GridColumn {
                FieldName = FieldName,
                Caption = Caption,
                Visible = true
            };

            // The column joins the view before its width is set or measured.
            CALTARIX_GridView.Columns.Add(col);

            if (Largura.HasValue) {
                // Largura fixa.
                col.OptionsColumn.FixedWidth = true;
                col.Width = Largura.Value;
            } else {
                // BestFit imediato — GridView mede header + dados já carregados
                // e ajusta a coluna na hora.
                col.BestFit();
            }

            // FormatType is applied only together with a non-empty format string, so its Numeric
            // default has no effect when DisplayFormat is empty.
            if (!string.IsNullOrEmpty(DisplayFormat)) {
                col.DisplayFormat.FormatType = FormatType;
                col.DisplayFormat.FormatString = DisplayFormat;
            }

            if (ExibirSoma) {
                // The footer is turned on for the whole view as soon as any column asks for a sum,
                // and nothing here turns it off again.
                CALTARIX_GridView.OptionsView.ShowFooter = true;
                // The doubled braces produce literal braces, so DisplayFormat "C2" gives "{0:C2}",
                // while an empty DisplayFormat falls back to "{0:N2}".
                string summaryFormat = string.IsNullOrEmpty(DisplayFormat) ? "{0:N2}" : $"{{0:{DisplayFormat}}}";
                col.Summary.Add(DevExpress.Data.SummaryItemType.Sum, FieldName, summaryFormat);
            }

            return col;
        }

        private void Salvar() {
            // A negative handle means no data row is focused, as when the grid is empty, so the
            // dialog stays open and shows a warning.
            if (gridView_Itens.FocusedRowHandle < 0) {
                GlobalUtil.Mensagem.Exibir_Aviso("Selecione um item primeiro.", this);
                return;
            }

            // The key keeps the cell's own type, while the value is turned into its string form.
            CALTARIX_Chave = gridView_Itens.GetFocusedRowCellValue(myCampoChave);
            CALTARIX_Valor = gridView_Itens.GetFocusedRowCellValue(myCampoValor).ToString();

            // Callers should read CALTARIX_Chave and CALTARIX_Valor only when ShowDialog returns
            // OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing) {
            // components owns svgImageCollection, which is disposed with it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is added after the grid, so WinForms docks it first at the top, and the Fill
        /// grid then takes the space below it; the label starts hidden and is made visible only
        /// when instructions are given.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl_Instrucoes = new DevExpress.XtraEditors.LabelControl();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 16);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(718, 358);
            this.gridControl_Itens.TabIndex = 0;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // labelControl_Instrucoes
            // 
            this.labelControl_Instrucoes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucoes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Instrucoes.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Instrucoes.Name = "labelControl_Instrucoes";
            this.labelControl_Instrucoes.Padding = new System.Windows.Forms.Padding(8);
            this.labelControl_Instrucoes.Size = new System.Drawing.Size(16, 16);
            this.labelControl_Instrucoes.TabIndex = 1;
            this.labelControl_Instrucoes.Visible = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("actions_zoom", "image://svgimages/icon builder/actions_zoom.svg");
            // 
            // frmGenerico_GridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 374);
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.labelControl_Instrucoes);
            this.Name = "frmGenerico_GridView";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

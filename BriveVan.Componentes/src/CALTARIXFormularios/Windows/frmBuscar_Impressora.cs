/*
 * Shows a dialog that lists the installed printers in a grid and returns the one the user picks.
 * The constructor builds the designer controls, then configures the grid view and binds it to a
 * list of clsPrinter objects, one per name from PrinterSettings.InstalledPrinters. The confirm
 * action and a double-click both run Salvar. Salvar copies the focused row's Nome into
 * Impressora_Selecionada, sets DialogResult to OK and closes the form.
 */
#region using


using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


#endregion using


namespace BriveVan.Componentes.CALTARIXFormularios.Windows
{
    public class frmBuscar_Impressora : XtraForm
    {
        #region Declaração de Variáveis Globais

        /// <summary>
        /// The grid's data source, filled once in Inicializar_Componentes and not refreshed while
        /// the form is open.
        /// </summary>
        List<clsPrinter> myPrinters;

        #endregion Declaração de Variáveis Globais

        #region Propriedades de Apoio

        /// <summary>
        /// Starts empty and is written only by Salvar, so a dialog closed without confirming leaves
        /// it empty.
        /// </summary>
        public string Impressora_Selecionada { get; set; } = string.Empty;

        #endregion Propriedades de Apoio


        #region Construtores da Classe

        public frmBuscar_Impressora()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it uses gridView_Printer and
            // gridControl_Printer, which stay null until the designer code creates them.
            Inicializar_Componentes();

            // A double-click anywhere in the view confirms whichever row currently has focus, the
            // same as the confirm button.
            gridView_Printer.DoubleClick += (s, e) => { Salvar(); };
        }

        #endregion Construtores da Classe


        #region Funções

        private void Inicializar_Componentes()
        {
            // Salvar is passed as the action for the Selecionar configuration, so the confirm
            // button and the double-click handler share one path.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Selecionar, Salvar, false);

            //===================================================
            //+++++ Prepara o Grid de Impressoras
            ExtGridView.GridView_Atributos GridView_Atributos_Ciclos = new()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            // The attributes are applied to the view before any data is bound, so the first
            // display already uses them.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Printer, GridView_Atributos_Ciclos);
            //================================================================================

            //+++++ Popula os dados do Grid
            myPrinters = new List<clsPrinter>();
            // The list holds the names in the order the system returns them.
            foreach (string s in PrinterSettings.InstalledPrinters)
                myPrinters.Add(new clsPrinter() { Nome = s });

            //+++++ Exibe a lista no grid
            gridControl_Printer.DataSource = myPrinters;
        }

        private void Salvar()
        {
            // No row has focus when the list is empty (no printers installed), so confirming then
            // does nothing and the dialog stays open.
            if (gridView_Printer.FocusedRowHandle < 0)
                return;

            // "Nome" must match both gridColumn1.FieldName and the clsPrinter.Nome property, or no
            // printer name can be read from the row.
            Impressora_Selecionada = gridView_Printer.GetFocusedRowCellValue("Nome").ToString();

            // Callers should read Impressora_Selecionada only after an OK result; otherwise it
            // keeps its previous value.
            DialogResult = DialogResult.OK;
            // Close ends the dialog, and ShowDialog then returns the OK result set just above.
            Close();
        }

        #endregion Funções


        #region Classes Internas

        /// <summary>
        /// Wraps each printer name in an object so the grid can bind its column to the Nome
        /// property.
        /// </summary>
        public class clsPrinter
        {
            /// <summary>
            /// Defaults to empty, but each instance built here is assigned an installed printer
            /// name at once.
            /// </summary>
            public string Nome { get; set; } = string.Empty;
        }

        #endregion Classes Internas


        #region Designer generated code

        /// <summary>
        /// Disposed in Dispose. Nothing in InitializeComponent adds to it, so it stays null here.
        /// </summary>
        private IContainer components = null;

        private GridControl gridControl_Printer;
        private GridView gridView_Printer;
        private GridColumn gridColumn1;
        private LayoutControl layoutControl1;
        private SvgImageBox svgImageBox1;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/EndInit pairs and SuspendLayout/ResumeLayout calls batch the property
        /// changes, so layout runs once at the end. The image box occupies the left 168 pixels and
        /// the grid starts to its right. Both SVG images are loaded from the form's resources by
        /// key.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBuscar_Impressora));
            gridControl_Printer = new GridControl();
            gridView_Printer = new GridView();
            gridColumn1 = new GridColumn();
            layoutControl1 = new LayoutControl();
            Root = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            svgImageBox1 = new SvgImageBox();
            layoutControlItem2 = new LayoutControlItem();
            ((ISupportInitialize)gridControl_Printer).BeginInit();
            ((ISupportInitialize)gridView_Printer).BeginInit();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)svgImageBox1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            // 
            // gridControl_Printer
            // 
            gridControl_Printer.Location = new Point(180, 12);
            gridControl_Printer.MainView = gridView_Printer;
            gridControl_Printer.Name = "gridControl_Printer";
            gridControl_Printer.Size = new Size(535, 368);
            gridControl_Printer.TabIndex = 0;
            gridControl_Printer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Printer });
            // 
            // gridView_Printer
            // 
            gridView_Printer.Columns.AddRange(new GridColumn[] { gridColumn1 });
            gridView_Printer.GridControl = gridControl_Printer;
            gridView_Printer.Name = "gridView_Printer";
            gridView_Printer.OptionsView.ShowColumnHeaders = false;
            gridView_Printer.OptionsView.ShowViewCaption = true;
            gridView_Printer.ViewCaption = "Impressoras Disponíveis";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Nome";
            gridColumn1.FieldName = "Nome";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(svgImageBox1);
            layoutControl1.Controls.Add(gridControl_Printer);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(302, 1616, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(727, 392);
            layoutControl1.TabIndex = 1;
            layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            Root.Name = "Root";
            Root.Size = new Size(727, 392);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl_Printer;
            layoutControlItem1.Location = new Point(168, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(539, 372);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // svgImageBox1
            // 
            svgImageBox1.BackColor = Color.FromArgb(224, 224, 224);
            svgImageBox1.Location = new Point(10, 10);
            svgImageBox1.Name = "svgImageBox1";
            svgImageBox1.Size = new Size(168, 372);
            svgImageBox1.SizeMode = SvgImageSizeMode.Squeeze;
            svgImageBox1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox1.SvgImage");
            svgImageBox1.TabIndex = 3;
            svgImageBox1.Text = "svgImageBox1";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = svgImageBox1;
            layoutControlItem2.Location = new Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem2.Size = new Size(168, 372);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // frmBuscar_Impressora
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(727, 392);
            Controls.Add(layoutControl1);
            IconOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("frmBuscar_Impressora.IconOptions.SvgImage");
            Name = "frmBuscar_Impressora";
            Text = "Selecionar Impressora";
            ((ISupportInitialize)gridControl_Printer).EndInit();
            ((ISupportInitialize)gridView_Printer).EndInit();
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)svgImageBox1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

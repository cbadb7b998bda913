/*
 * Shows a modal picker of payment types and reports the clicked row and its scope through public
 * properties. The grid is filled either from a table the caller supplies or by Carregar(string,
 * int). That overload builds a UNION query that always includes an empty-key placeholder row,
 * filters by usage type according to the day count, and, when the customer has linked types,
 * narrows the list to them. A click on a data row copies its three fields into the CALTARIX_acpa_*
 * properties and closes with OK. Escape, or a click outside a data row, closes with Cancel and
 * leaves the properties empty.
 */
namespace BriveVan.Vendas.Fluxo_Vendas
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using CALTARIX.Extensions;
    using BriveVan.Componentes.Extensoes;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// Payment type picker. OK means a row was clicked and the CALTARIX_acpa_* properties hold that
    /// row; CALTARIX_Aplicar_a_Todos tells whether it applies to every instalment.
    /// </summary>
    public class frmDuplicatas_Tipo_Pagamento : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl_Tipo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tipo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

        public bool CALTARIX_Aplicar_a_Todos
        {
            // The radio group starts on "SELECIONADO", so the default answer is false.
            get { return radioGroup_Tipo.EditValue.ToString() == "TODOS"; }
        }
        /// <summary>
        /// Stays empty until a row is clicked. After OK an empty key means the "&lt;SEM TIPO
        /// DEFINIDO&gt;" row was chosen.
        /// </summary>
        public string CALTARIX_acpa_pkey { get; set; } = string.Empty;
        public string CALTARIX_acpa_nome { get; set; } = string.Empty;
        public string CALTARIX_acpa_tipo_uso { get; set; } = string.Empty;
        public frmDuplicatas_Tipo_Pagamento()
        {
            InitializeComponent();
            // This has to run after InitializeComponent, because it configures gridView_Tipo and
            // that grid view is only created there.
            Inicializar_Componentes();

            // KeyPreview is set in Inicializar_Componentes, so Escape reaches the form even while
            // the grid has focus.
            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            };

            gridView_Tipo.RowClick += (s, e) =>
            {
                // Negative handles are not data rows; clicking one closes the dialog as cancelled.
                if (e.RowHandle < 0)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
                    

                // The data source must contain acpa_pkey, acpa_nome and acpa_tipo_uso, since each
                // value is read by field name.
                CALTARIX_acpa_pkey = gridView_Tipo.GetRowCellValue(e.RowHandle, "acpa_pkey").ToString();
                CALTARIX_acpa_nome = gridView_Tipo.GetRowCellValue(e.RowHandle, "acpa_nome").ToString();
                CALTARIX_acpa_tipo_uso = gridView_Tipo.GetRowCellValue(e.RowHandle, "acpa_tipo_uso").ToString();
                // The three properties are filled before DialogResult is set and the form closes,
                // so they already hold the chosen row when the dialog returns OK.
                DialogResult = DialogResult.OK;
                Close();
            };
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Pegar_Botao_Desistencia().Text = "Cancelar";
            this.KeyPreview = true;

            var ati_grid = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false,
            };

            // With editing, the search panel and column filtering all turned off, a row click is
            // the only way to make a choice in the grid.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Tipo, ati_grid);
        }

        /// <summary>
        /// The caller's table must carry the same three columns that the row click reads.
        /// </summary>
        public void Carregar(DataTable dtTipos)
        {
            // This overload runs no query and adds no placeholder row, so the grid shows exactly
            // the rows in the table it is given.
            gridControl_Tipo.DataSource = dtTipos;
        }

        public void Carregar(string sCust_Pkey, int iDias)
        {
            // The connection is declared outside the try block so that the finally block can close
            // it whichever way the method ends.
            CALTARIX.ConexaoSqlClient objCon = null;
            try
            {
                objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                var sb = new StringBuilder();
                // The placeholder row is always offered. The final ORDER BY sorts the whole UNION,
                // so its position follows its name.
                sb.AppendLine("SELECT '' AS acpa_pkey, '<SEM TIPO DEFINIDO>' AS acpa_nome, 0 AS acpa_tipo_uso");
                sb.AppendLine("UNION");
                sb.AppendLine("SELECT acpa_pkey, acpa_nome, acpa_tipo_uso");
                sb.AppendLine("FROM Account_Payment_Type");
                sb.AppendLine("WHERE");
                sb.AppendLine("acpa_inativo = 0");

                // A positive iDias allows usage types 1 and 2; zero or negative allows 1 and 3.
                // Type 1 is offered in both cases.
                if (iDias > 0)
                {
                    sb.AppendLine("AND acpa_tipo_uso IN (1,2)");
                }
                else
                {
                    sb.AppendLine("AND acpa_tipo_uso IN (1,3)");
                }

                // The customer filter applies only if the customer has at least one linked type. A
                // blank key or a customer with no links sees every active type allowed by the
                // usage filter.
                if (!sCust_Pkey.IsNullOrWhiteSpace() && Convert.ToInt32(objCon.Pegar_Campo("SELECT COUNT(0) FROM Customer_Account_Payment_Type WHERE cupt_cust_fkey = '" + sCust_Pkey.Replace("'", "''") + "'")) > 0 )
                {
                    // The subquery uses the same quote-doubled key as the count query, so a key
                    // such as O'X is sent as O''X in both.
                    sb.AppendLine("AND acpa_pkey IN (");
                    sb.AppendLine("    SELECT cupt_acpa_fkey");
                    sb.AppendLine("    FROM Customer_Account_Payment_Type");
                    sb.AppendLine("   WHERE cupt_cust_fkey = '" + sCust_Pkey.Replace("'", "''") + "'");
                    sb.AppendLine(")");
                }

                sb.AppendLine("ORDER BY acpa_nome");

                // Only the first table of the returned DataSet is bound, and that is the table the
                // UNION query produces.
                var dsTipos = objCon.Carregar_DataSet(sb.ToString());
                gridControl_Tipo.DataSource = dsTipos.Tables[0];
            }
            catch(Exception ex)
            {
                var erro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                // The error is reported with this form as owner and is not rethrown. Because the
                // DataSource assignment above never ran, the grid keeps whatever it showed before,
                // which is nothing on a first load.
                erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed here when it exists and is open, whether the query
                // succeeded or failed.
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open)
                    objCon.Fechar();
            }
        }

        /// <summary>
        /// Only the designer's components container is disposed here; the base call takes care of
        /// the form and its controls.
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
        /// The radio group starts on "SELECIONADO", and only the name column is visible. The key
        /// and usage columns are hidden, but their values can still be read by field name in the
        /// row click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDuplicatas_Tipo_Pagamento));
            this.gridControl_Tipo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Tipo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Tipo
            // 
            this.gridControl_Tipo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControl_Tipo.Location = new System.Drawing.Point(12, 74);
            this.gridControl_Tipo.MainView = this.gridView_Tipo;
            this.gridControl_Tipo.Name = "gridControl_Tipo";
            this.gridControl_Tipo.Size = new System.Drawing.Size(459, 346);
            this.gridControl_Tipo.TabIndex = 0;
            this.gridControl_Tipo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Tipo});
            // 
            // gridView_Tipo
            // 
            this.gridView_Tipo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView_Tipo.GridControl = this.gridControl_Tipo;
            this.gridView_Tipo.Name = "gridView_Tipo";
            this.gridView_Tipo.OptionsView.ShowColumnHeaders = false;
            this.gridView_Tipo.OptionsView.ShowViewCaption = true;
            this.gridView_Tipo.ViewCaption = "Tipos de Pagamento Disponíveis";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "acpa_nome";
            this.gridColumn1.FieldName = "acpa_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "acpa_tipo_uso";
            this.gridColumn2.FieldName = "acpa_tipo_uso";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "acpa_pkey";
            this.gridColumn3.FieldName = "acpa_pkey";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // radioGroup_Tipo
            // 
            this.radioGroup_Tipo.EditValue = "SELECIONADO";
            this.radioGroup_Tipo.Location = new System.Drawing.Point(89, 12);
            this.radioGroup_Tipo.Name = "radioGroup_Tipo";
            this.radioGroup_Tipo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioGroup_Tipo.Properties.Appearance.Options.UseFont = true;
            this.radioGroup_Tipo.Properties.Columns = 1;
            this.radioGroup_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("SELECIONADO", "Aplicar apenas na parcela SELECIONADA"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Aplicar a TODAS as parcelas")});
            this.radioGroup_Tipo.Size = new System.Drawing.Size(382, 58);
            this.radioGroup_Tipo.StyleController = this.layoutControl1;
            this.radioGroup_Tipo.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.svgImageBox1);
            this.layoutControl1.Controls.Add(this.radioGroup_Tipo);
            this.layoutControl1.Controls.Add(this.gridControl_Tipo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(483, 432);
            this.layoutControl1.TabIndex = 3;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Location = new System.Drawing.Point(12, 12);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(73, 58);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Zoom;
            this.svgImageBox1.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageBox1.SvgImage")));
            this.svgImageBox1.TabIndex = 4;
            this.svgImageBox1.Text = "svgImageBox1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(483, 432);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Tipo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(463, 350);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.radioGroup_Tipo;
            this.layoutControlItem2.Location = new System.Drawing.Point(77, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 62);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(325, 62);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(386, 62);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.svgImageBox1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(77, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(77, 4);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(77, 62);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // frmDuplicatas_Tipo_Pagamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 432);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmDuplicatas_Tipo_Pagamento";
            this.Text = "Tipo de Pagamento";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

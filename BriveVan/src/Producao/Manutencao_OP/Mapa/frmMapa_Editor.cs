/*
 * Shows production orders from a stored procedure, filtered by a comma-joined list of ids and
 * optionally grouped by sales order, with the unit map of the focused order beside them. The
 * constructor builds the controls, attaches the focus handler, styles the grid and then loads the
 * data, in that order. Each focus change disposes the current uscMapa_Editor in the right-hand
 * panel and adds a new one for the focused row's pror_id, with busy-state calls around the swap.
 * Load errors go to the shared error handler, and the connection is closed in finally.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes;
using CALTARIX;

// Mapa de Unidades do Produto Acabado: a grade da esquerda lista as OPs
// (sp_frmMapa_Editor_Carregar) e o lado direito exibe o mapa da OP focada.

namespace BriveVan.Producao.Manutencao_OP.Mapa
{
    /// <summary>
    /// Lists the production orders, optionally grouped by sales order. A new uscMapa_Editor for the
    /// focused order is placed in the right-hand panel every time the focus changes.
    /// </summary>
    public class frmMapa_Editor : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// May be null. An empty id list is then sent to the procedure.
        /// </summary>
        private List<int> myPror_id;
        private bool myAgrupar_Por_PV = false;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_OP;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_OP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Host panel on the right. Its only children are the editors added by the focus handler,
        /// which clears and disposes them on each focus change.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Mapa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private GridColumn gridColumn6;
        private GridColumn gridColumn_PV;
        private System.ComponentModel.IContainer components = null;

        public frmMapa_Editor(List<int> pror_id, bool agrupar_por_pv = false)
        {
            myPror_id = pror_id;
            myAgrupar_Por_PV = agrupar_por_pv;            

            InitializeComponent();

            // The handler is attached after InitializeComponent creates gridView_OP and before
            // Carregar sets the data, so focusing the first loaded row builds its map.
            gridView_OP.FocusedRowChanged += (s, e) =>
            {
                // The busy state starts before the old editor is removed, and each return path
                // below ends it.
                ExtControl.CALTARIX_Trabalho_Iniciar(this.xtraUserControl_Mapa);

                // The previous editor is removed before a new one is added, so at most one map is
                // shown at a time.
                Control[] anteriores = this.xtraUserControl_Mapa.Controls.Cast<Control>().ToArray();
                // The controls are copied to an array before Clear so they can still be disposed
                // afterwards, because ControlCollection.Clear only detaches them.
                this.xtraUserControl_Mapa.Controls.Clear();
                foreach (Control anterior in anteriores)
                    anterior.Dispose();

                // A negative handle, such as no rows or a group row, leaves the panel empty. The
                // busy state is still ended on this path.
                if (gridView_OP.FocusedRowHandle < 0)
                {
                    ExtControl.CALTARIX_Trabalho_Descansar(this.xtraUserControl_Mapa);
                    return;
                }

                // Row focado na grid de OPs (lado esquerdo)
                int pror_id = Convert.ToInt32(gridView_OP.GetFocusedRowCellValue("pror_id"));
                // pror_id comes from the hidden gridColumn5. The column must stay in the view even
                // though it is not visible.
                uscMapa_Editor editor = new uscMapa_Editor(pror_id);
                // Fill docking makes the editor take the whole panel, which the layout splitter
                // resizes.
                editor.Dock = DockStyle.Fill;
                this.xtraUserControl_Mapa.Controls.Add(editor);

                ExtControl.CALTARIX_Trabalho_Descansar(this.xtraUserControl_Mapa);
            };

            // Inicializar_Componentes also calls Carregar, so it has to stay after the handler is
            // attached.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Conf. 1 - um unico botao
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, false);

            ExtGridView.GridView_Atributos atributo = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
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
                Permitir_Filtrar_Coluna = false
            };

            // Editing, the search panel, column filters and checkbox selection are all off, so the
            // grid is only used to choose which order's map is shown.
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_OP, atributo);

            // Called here, at the end of the constructor, so the grid is styled before the data
            // arrives.
            Carregar();
        }

        private void Carregar()
        {
            ConexaoSqlClient fcn_sql = null;

            try
            {
                fcn_sql = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Stored Procedure aceita uma lista de prors separados por virgula
                string lista_pror_id = (myPror_id != null) ? string.Join(",", myPror_id) : string.Empty;

                Stored_Procedure sp = new Stored_Procedure("sp_frmMapa_Editor_Carregar");

                // The ids go as one VarChar string. For example, ids 12, 15 and 20 become
                // "12,15,20", and a null list becomes an empty string.
                sp.Adicionar_Parametro("@pror_id_in", System.Data.SqlDbType.VarChar, lista_pror_id);
                sp.Adicionar_Parametro("@agrupar_por_pv", SqlDbType.Bit, myAgrupar_Por_PV);

                fcn_sql.Carregar_Stored_Procedure(sp);

                // Only the first result table is bound. Its columns must match the grid columns'
                // FieldName values, including the hidden pror_id that the focus handler reads.
                this.gridControl_OP.DataSource = sp.Retorno_DataSet.Tables[0];

                // Mapa aberto pelo pedido de venda: exibe no titulo a quantidade
                // de OPs do pedido.
                if (myAgrupar_Por_PV)
                    this.Text = string.Format("Mapa de Unidades - {0} OP(s) do pedido", this.gridView_OP.RowCount);
            }
            catch (Exception ex)
            {
                // A failure while connecting, running the procedure or binding goes to the shared
                // error handler with this form as owner. If it happens before binding, the grid
                // stays empty.
                Componentes.CALTARIXErro.caltarixErro CALTARIX_Erro = new Componentes.CALTARIXErro.caltarixErro();
                CALTARIX_Erro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only if it reached Open. If the ConexaoSqlClient
                // constructor throws, fcn_sql is still null and nothing is closed.
                if (fcn_sql != null && fcn_sql.Estado_Conexao == ConnectionState.Open)
                    fcn_sql.Fechar();
            }
        }

        /// <summary>
        /// Only components is disposed here. The map editor is a child control and is disposed by
        /// base.Dispose along with the rest of the form.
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
        /// The order grid on the left and the map panel on the right share one layout group, split
        /// by splitterItem1. gridColumn5 (pror_id) has no VisibleIndex, so it stays hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Mapa = new DevExpress.XtraEditors.XtraUserControl();
            this.gridControl_OP = new DevExpress.XtraGrid.GridControl();
            this.gridView_OP = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PV = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_OP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_OP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.xtraUserControl_Mapa);
            this.layoutControl1.Controls.Add(this.gridControl_OP);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(439, 456, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1064, 456);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xtraUserControl_Mapa
            // 
            this.xtraUserControl_Mapa.Location = new System.Drawing.Point(599, 2);
            this.xtraUserControl_Mapa.Name = "xtraUserControl_Mapa";
            this.xtraUserControl_Mapa.Size = new System.Drawing.Size(463, 452);
            this.xtraUserControl_Mapa.TabIndex = 5;
            // 
            // gridControl_OP
            // 
            this.gridControl_OP.Location = new System.Drawing.Point(2, 2);
            this.gridControl_OP.MainView = this.gridView_OP;
            this.gridControl_OP.Name = "gridControl_OP";
            this.gridControl_OP.Size = new System.Drawing.Size(583, 452);
            this.gridControl_OP.TabIndex = 4;
            this.gridControl_OP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_OP});
            // 
            // gridView_OP
            // 
            this.gridView_OP.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_PV,
            this.gridColumn6,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gridView_OP.GridControl = this.gridControl_OP;
            this.gridView_OP.Name = "gridView_OP";
            this.gridView_OP.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "OP";
            this.gridColumn1.FieldName = "pror_docu_numb";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Código";
            this.gridColumn2.FieldName = "prod_bar__code";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 3;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.FieldName = "prod_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 220;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Quantidade";
            this.gridColumn4.FieldName = "pror_qty";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 5;
            this.gridColumn4.Width = 90;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "pror_id";
            this.gridColumn5.FieldName = "pror_id";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.splitterItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1064, 456);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_OP;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(587, 456);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Mapa;
            this.layoutControlItem2.Location = new System.Drawing.Point(597, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(467, 456);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.Location = new System.Drawing.Point(587, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 456);
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "PV Item";
            this.gridColumn6.FieldName = "seli_orde";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 65;
            // 
            // gridColumn_PV
            // 
            this.gridColumn_PV.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_PV.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_PV.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_PV.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_PV.Caption = "PV";
            this.gridColumn_PV.FieldName = "selo_docu_numb";
            this.gridColumn_PV.Name = "gridColumn_PV";
            this.gridColumn_PV.Visible = true;
            this.gridColumn_PV.VisibleIndex = 0;
            this.gridColumn_PV.Width = 90;
            // 
            // frmMapa_Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 456);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmMapa_Editor";
            this.Text = "Mapa de Unidades - Produto Acabado";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_OP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_OP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

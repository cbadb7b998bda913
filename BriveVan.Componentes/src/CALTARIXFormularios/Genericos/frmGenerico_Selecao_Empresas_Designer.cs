/*
 * Designer layout for the company dialog: a LayoutControl fills the form, with the instruction
 * label above the grid. The four grid columns bind by FieldName to Empresa_Selecao's properties,
 * so renaming either side breaks the binding. Server and database columns are never set visible,
 * so only "Incluir" and "Empresa" show at first.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    partial class frmGenerico_Selecao_Empresas
    {
        private LayoutControl      layoutControl1;
        private LayoutControlGroup Root;

        private LabelControl   labelControl_Instrucoes;

        private GridControl    gridControl_Empresas;
        private GridView       gridView_Empresas;
        /// <summary>
        /// Fixed at 50 pixels wide so the checkbox column does not stretch.
        /// </summary>
        private GridColumn     gridColumn_Marcado;
        private GridColumn     gridColumn_Nome;
        private GridColumn     gridColumn_Servidor;
        private GridColumn     gridColumn_Banco;

        private LayoutControlItem layoutControlItem_Instrucoes;
        private LayoutControlItem layoutControlItem_Grid;

        /// <summary>
        /// Dispose releases this only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1             = new LayoutControl();
            this.labelControl_Instrucoes    = new LabelControl();
            this.gridControl_Empresas       = new GridControl();
            this.gridView_Empresas          = new GridView();
            this.gridColumn_Marcado         = new GridColumn();
            this.gridColumn_Nome            = new GridColumn();
            this.gridColumn_Servidor        = new GridColumn();
            this.gridColumn_Banco           = new GridColumn();
            this.Root                       = new LayoutControlGroup();
            this.layoutControlItem_Instrucoes = new LayoutControlItem();
            this.layoutControlItem_Grid     = new LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Empresas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Empresas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            this.SuspendLayout();

            // ── layoutControl1 ──────────────────────────────────────────────────
            this.layoutControl1.Controls.Add(this.labelControl_Instrucoes);
            this.layoutControl1.Controls.Add(this.gridControl_Empresas);
            this.layoutControl1.Dock   = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name   = "layoutControl1";
            this.layoutControl1.Root   = this.Root;
            this.layoutControl1.Size   = new System.Drawing.Size(640, 420);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text   = "layoutControl1";

            // ── labelControl_Instrucoes ─────────────────────────────────────────
            this.labelControl_Instrucoes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucoes.Appearance.TextOptions.WordWrap   = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Instrucoes.AutoSizeMode  = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Instrucoes.Location      = new System.Drawing.Point(12, 12);
            this.labelControl_Instrucoes.Name          = "labelControl_Instrucoes";
            this.labelControl_Instrucoes.Size          = new System.Drawing.Size(616, 13);
            this.labelControl_Instrucoes.StyleController = this.layoutControl1;
            this.labelControl_Instrucoes.TabIndex      = 5;

            // ── gridControl_Empresas ────────────────────────────────────────────
            this.gridControl_Empresas.Location = new System.Drawing.Point(12, 29);
            this.gridControl_Empresas.MainView = this.gridView_Empresas;
            this.gridControl_Empresas.Name     = "gridControl_Empresas";
            this.gridControl_Empresas.Size     = new System.Drawing.Size(616, 379);
            this.gridControl_Empresas.TabIndex = 4;
            this.gridControl_Empresas.ViewCollection.AddRange(
                new BaseView[] { this.gridView_Empresas });

            // ── gridView_Empresas ───────────────────────────────────────────────
            this.gridView_Empresas.Columns.AddRange(new GridColumn[] {
                this.gridColumn_Marcado,
                this.gridColumn_Nome,
                this.gridColumn_Servidor,
                this.gridColumn_Banco
            });
            this.gridView_Empresas.GridControl = this.gridControl_Empresas;
            this.gridView_Empresas.Name        = "gridView_Empresas";

            // ── gridColumn_Marcado ──────────────────────────────────────────────
            this.gridColumn_Marcado.Caption       = "Incluir";
            this.gridColumn_Marcado.FieldName     = "GridCol_Marcado";
            this.gridColumn_Marcado.Name          = "gridColumn_Marcado";
            this.gridColumn_Marcado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Marcado.Visible       = true;
            this.gridColumn_Marcado.VisibleIndex  = 0;
            this.gridColumn_Marcado.Width         = 50;

            // ── gridColumn_Nome ─────────────────────────────────────────────────
            this.gridColumn_Nome.Caption      = "Empresa";
            this.gridColumn_Nome.FieldName    = "GridCol_Nome";
            this.gridColumn_Nome.Name         = "gridColumn_Nome";
            this.gridColumn_Nome.Visible      = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width        = 550;

            // ── gridColumn_Servidor ─────────────────────────────────────────────
            this.gridColumn_Servidor.Caption   = "Servidor";
            this.gridColumn_Servidor.FieldName = "GridCol_Servidor";
            this.gridColumn_Servidor.Name      = "gridColumn_Servidor";
            this.gridColumn_Servidor.Width     = 150;

            // ── gridColumn_Banco ────────────────────────────────────────────────
            this.gridColumn_Banco.Caption   = "Banco de Dados";
            this.gridColumn_Banco.FieldName = "GridCol_Banco";
            this.gridColumn_Banco.Name      = "gridColumn_Banco";
            this.gridColumn_Banco.Width     = 150;

            // ── Root ────────────────────────────────────────────────────────────
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Instrucoes,
                this.layoutControlItem_Grid
            });
            this.Root.Name     = "Root";
            this.Root.Size     = new System.Drawing.Size(640, 420);
            this.Root.TextVisible = false;

            // ── layoutControlItem_Instrucoes ────────────────────────────────────
            this.layoutControlItem_Instrucoes.Control  = this.labelControl_Instrucoes;
            this.layoutControlItem_Instrucoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucoes.Name     = "layoutControlItem_Instrucoes";
            this.layoutControlItem_Instrucoes.Size     = new System.Drawing.Size(620, 17);
            this.layoutControlItem_Instrucoes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Instrucoes.TextVisible = false;

            // ── layoutControlItem_Grid ──────────────────────────────────────────
            this.layoutControlItem_Grid.Control  = this.gridControl_Empresas;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem_Grid.Name     = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size     = new System.Drawing.Size(620, 383);
            this.layoutControlItem_Grid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Grid.TextVisible = false;

            // ── Formulário ──────────────────────────────────────────────────────
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize          = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.layoutControl1);
            this.Name    = "frmGenerico_Selecao_Empresas";
            this.Text    = "Empresas";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Empresas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Empresas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

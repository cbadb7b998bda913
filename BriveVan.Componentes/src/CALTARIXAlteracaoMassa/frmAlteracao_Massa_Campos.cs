/*
 * Lets the user pick one entry from a caller-supplied list in a read-only grid. The constructor
 * keeps the list, builds the controls, then configures and binds the grid and hooks double-click.
 * The confirm action and a double-click on a data row both lead to Salvar, which returns OK only
 * when a row has focus. The caller then reads Item_Selecionado.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static BriveVan.Componentes.CALTARIXAlteracaoMassa.CALTARIXAlteracaoMassa;

namespace BriveVan.Componentes.CALTARIXAlteracaoMassa
{
    /// <summary>
    /// Dialog that shows the bulk-edit field list and closes with DialogResult.OK once a row is
    /// chosen, by the confirm button or a double-click on a row.
    /// </summary>
    public class frmAlteracao_Massa_Campos : XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl_Campos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Campos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the caller's own list reference, with no copy taken, so the grid shows the
        /// caller's current entries.
        /// </summary>
        private List<ItemDicionario> myDicionario;
        /// <summary>
        /// Null when no data row has focus; callers should read this only after the dialog returned
        /// OK.
        /// </summary>
        public ItemDicionario Item_Selecionado
        {
            get
            {
                // Negative handles mean no row or a group row, which does not cast to
                // ItemDicionario.
                if (gridView_Campos.FocusedRowHandle < 0) return null;
                // The `as` cast yields null rather than throwing if the focused row object is not
                // an ItemDicionario.
                var item = gridView_Campos.GetFocusedRow() as ItemDicionario;
                return item;
            }
        }

        public frmAlteracao_Massa_Campos(List<ItemDicionario> dicionario)
        {
            // The list is stored before InitializeComponent so Inicializar_Componentes can bind it
            // right away.
            this.myDicionario = dicionario;

            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Salvar is passed as a method group, so the setup extension can run the same
            // check-and-close path used by double-click.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Selecionar, Salvar, false);

            var atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = false
            };
            gridView_Campos.CALTARIX_Ajustar_UI(atributos);

            // The grid binds to the caller's list itself and is read-only, so those entries are
            // shown but not edited here.
            this.gridControl_Campos.DataSource = myDicionario;

            this.gridView_Campos.DoubleClick += GridView_Campos_DoubleClick;
        }
        /// <summary>
        /// Only double-clicks on a data row confirm; clicks on headers, the search panel or empty
        /// space are ignored.
        /// </summary>
        private void GridView_Campos_DoubleClick(object sender, EventArgs e)
        {
            // Only mouse-generated double-clicks carry DXMouseEventArgs. Any other args return
            // early because there is no point to hit-test.
            var me = e as DevExpress.Utils.DXMouseEventArgs;
            if (me == null) return;
            // The hit test uses the click position, not the focused row, so a double-click on a
            // header or empty area cannot confirm a row that happened to have focus.
            GridHitInfo hi = gridView_Campos.CalcHitInfo(me.Location);
            if (!hi.InRow) return;

            // Salvar reads the focused row rather than hi.RowHandle, so it confirms whichever row
            // the grid focused on the click.
            Salvar();
        }
        private void Salvar()
        {
            // Same negative-handle rule as Item_Selecionado, so OK is never returned without a
            // selection.
            if (gridView_Campos.FocusedRowHandle < 0)
            {
                BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("Selecione um item primeiro.");
                return;
            }

            // On a form shown with ShowDialog, setting DialogResult already ends the modal loop.
            // Close also closes the form when it was shown without ShowDialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Frees the designer container's components before the base form releases its controls.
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
        /// The column FieldName values "Campo" and "Observacoes" must match ItemDicionario property
        /// names, or those cells stay blank.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Campos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Campos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Campos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Campos)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Campos
            // 
            this.gridControl_Campos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Campos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Campos.MainView = this.gridView_Campos;
            this.gridControl_Campos.Name = "gridControl_Campos";
            this.gridControl_Campos.Size = new System.Drawing.Size(724, 492);
            this.gridControl_Campos.TabIndex = 0;
            this.gridControl_Campos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Campos});
            // 
            // gridView_Campos
            // 
            this.gridView_Campos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Campos.GridControl = this.gridControl_Campos;
            this.gridView_Campos.Name = "gridView_Campos";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Campo";
            this.gridColumn1.FieldName = "Campo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 200;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Observações";
            this.gridColumn2.FieldName = "Observacoes";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 499;
            // 
            // frmAlteracao_Massa_Campos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 492);
            this.Controls.Add(this.gridControl_Campos);
            this.Name = "frmAlteracao_Massa_Campos";
            this.Text = "Campos Disponíveis";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Campos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Campos)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

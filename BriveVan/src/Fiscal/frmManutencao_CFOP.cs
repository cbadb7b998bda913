/*
 * Lists CFOP rows returned by a stored procedure in a grid where only the accounting-account
 * column can be edited, and each edit is written to the database as soon as the cell is validated.
 * Load attaches the grid and button handlers and then sets up the ribbon, icons and options panel.
 * The refresh button reloads the grid. ShowingEditor decides which cells may open an editor, and
 * ValidatingEditor saves the value under the focused row's clas_pkey.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraPivotGrid;
using CALTARIX.Resources;

namespace BriveVan.Fiscal
{
    public partial class frmManutencao_CFOP : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public frmManutencao_CFOP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only Load is attached by the designer, so the refresh button and both grid events do
        /// nothing until this handler has run.
        /// </summary>
        private void frmManutencao_CFOP_Load(object sender, EventArgs e)
        {
            this.simpleButton_Atualizar_Grid.Click += simpleButton_Atualizar_Grid_Click;
            this.gridView_Consulta.ShowingEditor += gridView_Consulta_ShowingEditor;
            this.gridView_Consulta.ValidatingEditor += gridView_Consulta_ValidatingEditor;

            this.Inicializar_Componentes();
        }

        private void gridView_Consulta_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Only the account column is saved here, since ShowingEditor cancels editing for every
            // other column.
            if (this.gridView_Consulta.FocusedColumn.FieldName == "clas_codigo_conta_contabil")
            {
                var CN = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // The row key comes from the focused row's clas_pkey. Convert.ToString turns a
                // null cell value into an empty string, so clearing the cell saves "" rather than
                // failing.
                clsCFOP.Atualizar_Conta_Contabil(CN, this.gridView_Consulta.GetFocusedRowCellValue("clas_pkey").ToString(), Convert.ToString(e.Value));

                CN.Fechar();
            }
        }

        /// <summary>
        /// Opens an editor only for field names listed in Campos, compared case-insensitively
        /// through ToUpper. Clicking a clas_desc cell, for example, finds no match, so e.Cancel is
        /// set and the cell stays read-only. A new editable column needs its field name here and
        /// its own save branch in ValidatingEditor.
        /// </summary>
        private void gridView_Consulta_ShowingEditor(object sender, CancelEventArgs e)
        {
            var grv = (GridView)sender;

            var Campos = new string[] {
                "clas_codigo_conta_contabil",
            };

            var Editar = false;

            foreach (var C in Campos)
            {
                if (C.ToUpper() == grv.FocusedColumn.FieldName.ToUpper())
                {
                    Editar = true;
                }
            }

            if (Editar == false)
                e.Cancel = true;
        }

        private void simpleButton_Atualizar_Grid_Click(object sender, EventArgs e)
        {
            this.Atualizar_Grid();
        }

        private void Inicializar_Componentes()
        {
            Util.Trabalho.Iniciar(true);
            
            this.ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Principal.Pages[0]).ItemClick += Fechar_ItemClick;
            
            this.simpleButton_Limpar.Image = (Image)Icones_32.Limpar_Filtros;

            this.simpleButton_Atualizar_Grid.Image = (Image)Icones_32.Atualizar;

            this.simpleButton_Limpar.Enabled = false;

            this.ribbonPageGroup_Principal.Visible = false;

            this.dockPanel_Filtros_Servidor.Options.ShowCloseButton = false;

            this.Limpar_Filtros();

            // The view must be editable for ShowingEditor to be raised at all. With MouseUp, the
            // editor opens when the mouse button is released.
            this.gridView_Consulta.OptionsBehavior.Editable = true;
            this.gridView_Consulta.OptionsBehavior.EditorShowMode = EditorShowMode.MouseUp;

            // Binds the options panel to this view, showing the columns, expand, collapse, export
            // and print buttons and hiding mark, unmark, edit and process.
            this.evranoOpcoesGridView_Geral.CALTARIX_GridView_Controlado = this.gridView_Consulta;
            this.evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Geral.CALTARIX_Exibir_Botao_Recolher = true;

            Util.Trabalho.Descansar();
        }

        private void Limpar_Filtros()
        {

        }

        private void Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the stored procedure without parameters and binds the first returned table. The
        /// grid columns bind by field name, so the result must contain clas_pkey, clas_desc,
        /// clas_faturamento and clas_codigo_conta_contabil. The filter panel is docked back to the
        /// top on every refresh.
        /// </summary>
        private void Atualizar_Grid()
        {
            var CN = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            this.dockPanel_Filtros_Servidor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;

            Util.Trabalho.Iniciar(true);

            var SP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmManutencao_CFOP_Atualizar_Grid");

            CN.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_em_Dataset);

            this.gridControl_Consulta.DataSource = SP.Retorno_DataSet.Tables[0];

            CN.Fechar();

            Util.Trabalho.Descansar();
        }
    }
}

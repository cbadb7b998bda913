/*
 * Shows the pending items of one or more orders in a grid, lets the user enter how much of each
 * item is received, and hands on the rows whose received quantity is above zero. Carregar fills
 * the grid from a stored procedure, and the DataTable it binds is the state every other member
 * shares. The row buttons and ribbon buttons write Quantidade_Recebida into that table, the
 * ValidatingEditor handler caps typed values at Quantidade_Pendente, and Proximo filters the table
 * into CALTARIX_Registros_Selecionados. Carregar has to run before the bulk actions or Proximo,
 * because they cast the grid's DataSource back to a DataTable and walk its rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan.Compras.Receber_Pedido
{
    /// <summary>
    /// Carries its own ribbon with the two bulk actions above the grid, so a host embeds the grid
    /// and its commands as one unit.
    /// </summary>
    public class uscReceber_PC_02 : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Filled by Proximo with only the rows whose received quantity is above zero; null until
        /// Proximo succeeds.
        /// </summary>
        public System.Data.DataTable CALTARIX_Registros_Selecionados;

        public uscReceber_PC_02()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it looks up grid columns by field name and
            // those columns are only added there.
            Inicializar_Componentes();

            // The repository item is shared by every cell of the Preencher column, so this one
            // handler serves all rows and acts on whichever row is focused.
            repositoryItemButtonEdit_Selecionar.ButtonClick += (s, e) =>
            {
                // Fills only the focused row, with the same pending-quantity value as the bulk
                // action.
                decimal encontrado = System.Convert.ToDecimal(gridView_Itens.GetFocusedRowCellValue("Quantidade_Pendente"));
                // Example: with 7.5 pending, the received cell becomes 7.5, the largest value the
                // ValidatingEditor check accepts.
                gridView_Itens.SetFocusedRowCellValue("Quantidade_Recebida", encontrado);
                // Refreshes so the edited cell shows the new value immediately.
                gridView_Itens.RefreshData();
            };

            repositoryItemButtonEdit_Limpar.ButtonClick += (s, e) =>
            {
                // Zero leaves the row out of what Proximo hands on.
                gridView_Itens.SetFocusedRowCellValue("Quantidade_Recebida", 0);
                gridView_Itens.RefreshData();
            };


            // Walks the DataTable rather than the view, so it also fills rows hidden by the search
            // panel or collapsed in groups.
            barButtonItem_Selecionar.ItemClick += (s, e) =>
            {
                DataTable dt = gridControl_Itens.DataSource as DataTable;
                // Writing straight to the DataRows does not pass through ValidatingEditor, which
                // only checks values typed into a cell editor.
                foreach (DataRow row in dt.Rows)
                {
                    // Copying the pending quantity is the largest value the editor rule allows, so
                    // bulk fill never creates a row that would fail validation.
                    row["Quantidade_Recebida"] = row["Quantidade_Pendente"];
                }
                // Called once after the loop, so the view repaints a single time for all rows.
                gridView_Itens.RefreshData();
            };

            // Like the fill action, this covers every table row and not just the visible ones;
            // afterwards Proximo returns the no-items message until some quantity is entered
            // again.
            barButtonItem_Limpar.ItemClick += (s, e) =>
            {
                DataTable dt = gridControl_Itens.DataSource as DataTable;
                foreach (DataRow row in dt.Rows)
                {
                    row["Quantidade_Recebida"] = 0;
                }
                gridView_Itens.RefreshData();
            };


            // Blocks committing an edited received quantity larger than the row's pending
            // quantity; the message is shown in the cell and the editor stays open until the value
            // is corrected.
            gridView_Itens.ValidatingEditor += (s, e) =>
            {
                // Only the received-quantity column is checked, since the other editable columns
                // are the two buttons.
                if (gridView_Itens.FocusedColumn.FieldName == "Quantidade_Recebida")
                {
                    decimal saldo = System.Convert.ToDecimal(gridView_Itens.GetFocusedRowCellValue("Quantidade_Pendente"));
                    // e.Value is the value being typed, not yet in the row, so it is compared
                    // against the stored pending quantity.
                    if (System.Convert.ToDecimal(e.Value) > saldo)
                    {
                        // Example: with 10 pending, typing 12 lands here, while typing exactly 10
                        // does not, because the comparison is strictly greater than.
                        e.ErrorText = "Quantidade recebida não pode exceder a pendente.";
                        e.Valid = false;
                    }
                }
            };

            gridView_Itens.CellValueChanging += (s, e) =>
            {
            };


        }
        
        private void Inicializar_Componentes()
        {
            // The grid is made read-only as a whole; the next call re-enables editing just for the
            // received quantity and the two button columns.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = false,
            });

            // These names must match the FieldName values set in InitializeComponent, or the
            // buttons and quantity cell cannot be edited.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Itens,
                new string[] {
                    "Quantidade_Recebida",
                    "Selecionar",
                    "Limpar"
                });

            // The button columns hold no data, so filtering on them is turned off.
            gridView_Itens.Columns["Selecionar"].OptionsFilter.AllowFilter = false;
            gridView_Itens.Columns["Selecionar"].OptionsFilter.AllowAutoFilter = false;
            gridView_Itens.Columns["Selecionar"].OptionsFilter.AllowInHeaderSearch = DevExpress.Utils.DefaultBoolean.True;

            gridView_Itens.Columns["Limpar"].OptionsFilter.AllowFilter = false;
            gridView_Itens.Columns["Limpar"].OptionsFilter.AllowAutoFilter = false;
            gridView_Itens.Columns["Limpar"].OptionsFilter.AllowInHeaderSearch = DevExpress.Utils.DefaultBoolean.True;

            gridView_Itens.Columns["Quantidade_Recebida"].OptionsFilter.AllowFilter = false;
            gridView_Itens.Columns["Quantidade_Recebida"].OptionsFilter.AllowAutoFilter = false;
            gridView_Itens.Columns["Quantidade_Recebida"].OptionsFilter.AllowInHeaderSearch = DevExpress.Utils.DefaultBoolean.True;


        }

        /// <summary>
        /// Loads the pending items of the given orders into the grid, replacing any previous data.
        /// The order keys arrive as a single text value passed straight to the procedure.
        /// </summary>
        public void Carregar(string sSQL_IN_buyo_pkey, BriveVan.Objetos.clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros)
        {
            // Declared outside the try so the finally block can reach it; it stays null if the
            // constructor throws.
            CALTARIX.ConexaoSqlClient cConexao = null;

            try
            {
                cConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure cStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscReceber_PC_02_Carregar");
                cStored_Procedure.Adicionar_Parametro("@SQL_IN_buyo_pkey", System.Data.SqlDbType.VarChar, sSQL_IN_buyo_pkey, false);

                // Without an invoice the parameter is sent as NULL so the procedure still receives
                // it.
                if (Nota_Fiscal_Terceiros != null) cStored_Procedure.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, Nota_Fiscal_Terceiros.Pkey, false);
                else cStored_Procedure.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, System.DBNull.Value, false);

                cConexao.Carregar_Stored_Procedure(cStored_Procedure);

                // The grid binds to the first result table; the bulk actions and Proximo cast the
                // DataSource back to DataTable, so it must stay a DataTable.
                gridControl_Itens.DataSource = cStored_Procedure.Retorno_DataSet.Tables[0]; 
            }
            catch (System.Exception Erro)
            {
                // The error goes to the shared handler instead of being rethrown, so Carregar
                // returns normally either way; on failure the grid keeps whatever DataSource it
                // had before.
                BriveVan.Componentes.CALTARIXErro.caltarixErro cErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                cErro.CALTARIX_Processar_Erro(Erro, this);
            }
            finally
            {
                // Closes only a connection that actually opened, since construction or loading may
                // have failed before.
                if (cConexao != null && cConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    cConexao.Fechar();
            }
        }

        /// <summary>
        /// Validates the step and publishes the rows to receive. It returns the error rather than
        /// throwing, so the caller proceeds only on null; on failure
        /// CALTARIX_Registros_Selecionados keeps its previous value.
        /// </summary>
        public System.Exception Proximo()
        {
            // Set by the first row with a positive quantity, after which the loop stops early.
            bool hasAtLeastOne = false;
            // Relies on Carregar having bound a DataTable, since the as cast yields null for
            // anything else.
            var table = gridControl_Itens.DataSource as DataTable;

            // Every row needs a numeric Quantidade_Recebida, because Convert.ToDecimal throws on
            // DBNull. Example: quantities 0, 2.5 and 4 stop the scan at the second row, and the
            // copy below then holds the two rows with 2.5 and 4.
            foreach (DataRow row in table.Rows)
            {
                // A row counts as received only when its quantity is above zero; zero-quantity
                // rows are left out of the result.
                if (System.Convert.ToDecimal(row["Quantidade_Recebida"]) > 0)
                {
                    hasAtLeastOne = true;
                    break;
                }
            }

            // No row above zero means nothing to receive, reported as an informational message
            // rather than an error.
            if (!hasAtLeastOne)  return new MensagemInformativa_Exception("Nenhum produto foi relacionado para recebimento.");

            // The check above guarantees at least one matching row, which CopyToDataTable needs,
            // since it throws on an empty sequence. The copy is detached from the grid, so later
            // edits in the grid do not change the handed-on rows.
            this.CALTARIX_Registros_Selecionados = table.AsEnumerable().Where(row => Convert.ToDecimal(row["Quantidade_Recebida"]) > 0).CopyToDataTable();
            // Null is the success signal the caller checks before moving on.
            return null;
        }


        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose; the base call
        /// handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscReceber_PC_02));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Qtde_Receber = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Selecionar = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemButtonEdit_Selecionar = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            gridColumn_Limpar = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemButtonEdit_Limpar = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Selecionar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Limpar = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit_Selecionar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit_Limpar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(gridControl_Itens);
            layoutControl1.Controls.Add(labelControl2);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 57);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1270, 249, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1193, 503);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new System.Drawing.Point(2, 36);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEdit_Selecionar, repositoryItemButtonEdit_Limpar });
            gridControl_Itens.Size = new System.Drawing.Size(1189, 465);
            gridControl_Itens.TabIndex = 23;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn8, gridColumn12, gridColumn6, gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn7, gridColumn13, gridColumn11, gridColumn5, gridColumn_Qtde_Receber, gridColumn_Selecionar, gridColumn_Limpar, gridColumn9, gridColumn10 });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Buoi_Pkey";
            gridColumn8.FieldName = "buoi_pkey";
            gridColumn8.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.Caption = "Pedido";
            gridColumn12.FieldName = "buyo_docu_numb";
            gridColumn12.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 0;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "IT";
            gridColumn6.FieldName = "buoi_sequ";
            gridColumn6.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 1;
            gridColumn6.Width = 40;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "prod_bar__code";
            gridColumn1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 2;
            gridColumn1.Width = 95;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Código do Fabricante";
            gridColumn2.FieldName = "prod_codigo_fabricante";
            gridColumn2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 3;
            gridColumn2.Width = 90;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Descrição";
            gridColumn3.FieldName = "prod_desc";
            gridColumn3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 4;
            gridColumn3.Width = 250;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "UN";
            gridColumn4.FieldName = "prod_unit";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 5;
            gridColumn4.Width = 47;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "Entrega";
            gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn7.FieldName = "buoi_deli_date";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 6;
            gridColumn7.Width = 80;
            // 
            // gridColumn13
            // 
            gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn13.Caption = "Unitário";
            gridColumn13.DisplayFormat.FormatString = "{0:N6}";
            gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn13.FieldName = "buoi_unit_pric_final";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 7;
            gridColumn13.Width = 87;
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn11.Caption = "Qtde Pedida";
            gridColumn11.DisplayFormat.FormatString = "{0:N3}";
            gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn11.FieldName = "buoi_qty";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 8;
            gridColumn11.Width = 90;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn5.Caption = "Qtde Pendente";
            gridColumn5.DisplayFormat.FormatString = "{0:N3}";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "Quantidade_Pendente";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 9;
            gridColumn5.Width = 90;
            // 
            // gridColumn_Qtde_Receber
            // 
            gridColumn_Qtde_Receber.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Qtde_Receber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Qtde_Receber.Caption = "RECEBER";
            gridColumn_Qtde_Receber.DisplayFormat.FormatString = "{0:N3}";
            gridColumn_Qtde_Receber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Qtde_Receber.FieldName = "Quantidade_Recebida";
            gridColumn_Qtde_Receber.Name = "gridColumn_Qtde_Receber";
            gridColumn_Qtde_Receber.OptionsColumn.FixedWidth = true;
            gridColumn_Qtde_Receber.Visible = true;
            gridColumn_Qtde_Receber.VisibleIndex = 10;
            gridColumn_Qtde_Receber.Width = 90;
            // 
            // gridColumn_Selecionar
            // 
            gridColumn_Selecionar.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Selecionar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Selecionar.Caption = "Preencher";
            gridColumn_Selecionar.ColumnEdit = repositoryItemButtonEdit_Selecionar;
            gridColumn_Selecionar.FieldName = "Selecionar";
            gridColumn_Selecionar.Name = "gridColumn_Selecionar";
            gridColumn_Selecionar.OptionsFilter.AllowAutoFilter = false;
            gridColumn_Selecionar.OptionsFilter.AllowFilter = false;
            gridColumn_Selecionar.Visible = true;
            gridColumn_Selecionar.VisibleIndex = 11;
            gridColumn_Selecionar.Width = 65;
            // 
            // repositoryItemButtonEdit_Selecionar
            // 
            repositoryItemButtonEdit_Selecionar.AutoHeight = false;
            repositoryItemButtonEdit_Selecionar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis) });
            repositoryItemButtonEdit_Selecionar.Name = "repositoryItemButtonEdit_Selecionar";
            repositoryItemButtonEdit_Selecionar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn_Limpar
            // 
            gridColumn_Limpar.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Limpar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Limpar.Caption = "Limpar";
            gridColumn_Limpar.ColumnEdit = repositoryItemButtonEdit_Limpar;
            gridColumn_Limpar.FieldName = "Limpar";
            gridColumn_Limpar.Name = "gridColumn_Limpar";
            gridColumn_Limpar.OptionsFilter.AllowAutoFilter = false;
            gridColumn_Limpar.OptionsFilter.AllowFilter = false;
            gridColumn_Limpar.Visible = true;
            gridColumn_Limpar.VisibleIndex = 12;
            gridColumn_Limpar.Width = 60;
            // 
            // repositoryItemButtonEdit_Limpar
            // 
            repositoryItemButtonEdit_Limpar.AutoHeight = false;
            repositoryItemButtonEdit_Limpar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
            repositoryItemButtonEdit_Limpar.Name = "repositoryItemButtonEdit_Limpar";
            repositoryItemButtonEdit_Limpar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn9.Caption = "Peso Liq. Unit.";
            gridColumn9.DisplayFormat.FormatString = "{0:#,###,###,##0.00####}";
            gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn9.FieldName = "buoi_peso_liquido_unitario";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 13;
            gridColumn9.Width = 90;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn10.Caption = "Peso Liq. Total";
            gridColumn10.DisplayFormat.FormatString = "{0:#,###,###,##0.00####}";
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn10.FieldName = "Peso_Liquido_Total";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Produto", "{0:#,###,###,##0.00####}") });
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 14;
            gridColumn10.Width = 90;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Info;
            labelControl2.Appearance.Options.UseBackColor = true;
            labelControl2.Appearance.Options.UseTextOptions = true;
            labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            labelControl2.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            labelControl2.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl2.ImageOptions.SvgImage");
            labelControl2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            labelControl2.Location = new System.Drawing.Point(2, 2);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(1189, 30);
            labelControl2.StyleController = layoutControl1;
            labelControl2.TabIndex = 22;
            labelControl2.Text = resources.GetString("labelControl2.Text");
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1193, 503);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = labelControl2;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(1193, 34);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = gridControl_Itens;
            layoutControlItem2.Location = new System.Drawing.Point(0, 34);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(1193, 469);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, ribbonControl1.SearchEditItem, barButtonItem_Selecionar, barButtonItem_Limpar });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 20;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(1193, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            // 
            // barButtonItem_Selecionar
            // 
            barButtonItem_Selecionar.Caption = "Preencher Todo Saldo Pendente";
            barButtonItem_Selecionar.Id = 18;
            barButtonItem_Selecionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Selecionar.ImageOptions.SvgImage");
            barButtonItem_Selecionar.Name = "barButtonItem_Selecionar";
            // 
            // barButtonItem_Limpar
            // 
            barButtonItem_Limpar.Caption = "Limpar Todo Saldo Liberado";
            barButtonItem_Limpar.Id = 19;
            barButtonItem_Limpar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Limpar.ImageOptions.SvgImage");
            barButtonItem_Limpar.Name = "barButtonItem_Limpar";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Selecionar);
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Limpar);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // uscReceber_PC_02
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(ribbonControl1);
            Name = "uscReceber_PC_02";
            Size = new System.Drawing.Size(1193, 560);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit_Selecionar).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit_Limpar).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Its DataSource is the state shared by the handlers, Carregar and Proximo, and each load
        /// replaces it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Receber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Selecionar;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Selecionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Limpar;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Limpar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Selecionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Limpar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;

        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and the null check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}

/*
 * Shows the installments of a third-party invoice in a read-only grid with an options bar above
 * it. The constructor builds the controls, sets up the view and the bar's buttons, and then loads
 * the logged-in user's saved layouts under a fixed GUID. Carregar runs one stored procedure with
 * the invoice ID and binds its first result table as the grid's data source. A footer sums the
 * amount and amount-paid columns.
 */
namespace BriveVan.Fiscal.Entrada_Documentos
{
    #region USINGS

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;

    using static BriveVan.Util;
    using BriveVan.Componentes;
    using BriveVan.Objetos;
    using BriveVan.Componentes.Extensoes;

    #endregion

    /// <summary>
    /// The grid's DataSource is the only data this control keeps, and each Carregar call replaces
    /// it as a whole.
    /// </summary>
    public class uscEntrada_Documentos_Cobranca : XtraUserControl
    {
        #region ESCOPO
        /// <summary>
        /// Parsed with new Guid when layouts load, so it must stay a valid GUID string. Saved
        /// layouts are loaded under this key, and a different value leaves earlier saved layouts
        /// behind.
        /// </summary>
        private const string myGrid_Layout_ID = "255CF870-FACA-42E1-B33A-489E503BC4BA";

        #endregion

        #region CONSTRUTOR
        public uscEntrada_Documentos_Cobranca()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses the grid and option controls the
            // designer creates.
            Inicializar_Componentes();
        }
        #endregion

        #region INICIALIZAR COMPONENTES
        /// <summary>
        /// Applies the settings the designer does not set, in this order: flags on the view, then
        /// the options bar's buttons, then the saved layouts.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The grid is read-only, with no row indicator, filter row or group panel.
            gridView_Duplicatas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Editavel = DevExpress.Utils.DefaultBoolean.False
            });

            // Ties the options bar to this view, and the flags below decide which of its buttons
            // appear: only columns, export and print are switched on.
            caltarixOpcoesGridView_Duplicatas.CALTARIX_GridView_Controlado = gridView_Duplicatas;
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Exibir_Botao_Recolher = false;

            // Runs after the grid view is assigned above, since that is the view the layouts apply
            // to.
            caltarixOpcoesGridView_Duplicatas.CALTARIX_Carregar_Layouts(new Guid(myGrid_Layout_ID), Logon.Usuario_Logado);
        }
        #endregion

        #region CARREGAR
        /// <summary>
        /// Replaces the grid contents with the installments of the given invoice. objNota_Fiscal
        /// must not be null. Query errors propagate to the caller after the connection is closed.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Terceiros objNota_Fiscal)
        {
            // Created before the try block, so the finally block can read its state once the query
            // has run or failed.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscEntrada_Documentos_Cobranca_Atualizar_Grid");
                // Sends the invoice ID as the int parameter @fiin_id, so a null objNota_Fiscal
                // throws here before any query runs.
                objStoredProcedure.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNota_Fiscal.ID, false);
                // Requests the DataSet return type, which is what fills the Retorno_DataSet that
                // is read on the next line.
                objConexao.Carregar_Stored_Procedure(objStoredProcedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // The procedure must return at least one result set. Its column names must match
                // the GridCol_* field names, or those cells stay blank and the Valor and Valor
                // Pago footer sums have nothing to add.
                gridControl_Duplicatas.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // Only an open connection is closed, so a connection that failed to open is not
                // closed again.
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
        #endregion

        #region FORM DESIGNER
        /// <summary>
        /// Disposes the designer's component container only when disposing is true and the
        /// container exists, then lets the base class release the rest.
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
        /// Places the options bar at the top right in a fixed 367x36 item, with empty space filling
        /// the rest of that row and the grid filling the 1000x364 area below. ShowFooter is what
        /// makes the Sum summaries on Valor and Valor Pago visible.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            caltarixOpcoesGridView_Duplicatas = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Duplicatas = new DevExpress.XtraGrid.GridControl();
            gridView_Duplicatas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Parcela = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vencimento_Original = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Data_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Conta_Fluxo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Carteira = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            emptySpaceItem_Opcoes = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Opcoes = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Duplicatas = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Duplicatas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Duplicatas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Opcoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Opcoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Duplicatas).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(caltarixOpcoesGridView_Duplicatas);
            layoutControl1.Controls.Add(gridControl_Duplicatas);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new Size(1000, 400);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // caltarixOpcoesGridView_Duplicatas
            // 
            caltarixOpcoesGridView_Duplicatas.Location = new Point(635, 2);
            caltarixOpcoesGridView_Duplicatas.Margin = new Padding(2);
            caltarixOpcoesGridView_Duplicatas.Name = "caltarixOpcoesGridView_Duplicatas";
            caltarixOpcoesGridView_Duplicatas.Size = new Size(363, 32);
            caltarixOpcoesGridView_Duplicatas.TabIndex = 4;
            // 
            // gridControl_Duplicatas
            // 
            gridControl_Duplicatas.Location = new Point(2, 38);
            gridControl_Duplicatas.MainView = gridView_Duplicatas;
            gridControl_Duplicatas.Name = "gridControl_Duplicatas";
            gridControl_Duplicatas.Size = new Size(996, 360);
            gridControl_Duplicatas.TabIndex = 5;
            gridControl_Duplicatas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Duplicatas });
            // 
            // gridView_Duplicatas
            // 
            gridView_Duplicatas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_ID, gridColumn_Pkey, gridColumn_Parcela, gridColumn_Documento, gridColumn_Vencimento_Original, gridColumn_Vencimento, gridColumn_Valor, gridColumn_Valor_Pago, gridColumn_Data_Pagamento, gridColumn_Conta_Fluxo, gridColumn_Carteira });
            gridView_Duplicatas.GridControl = gridControl_Duplicatas;
            gridView_Duplicatas.Name = "gridView_Duplicatas";
            gridView_Duplicatas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_ID
            // 
            gridColumn_ID.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_ID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_ID.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_ID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_ID.Caption = "ID";
            gridColumn_ID.FieldName = "GridCol_ID";
            gridColumn_ID.Name = "gridColumn_ID";
            gridColumn_ID.Width = 70;
            // 
            // gridColumn_Pkey
            // 
            gridColumn_Pkey.Caption = "Chave";
            gridColumn_Pkey.FieldName = "GridCol_Pkey";
            gridColumn_Pkey.Name = "gridColumn_Pkey";
            gridColumn_Pkey.Width = 80;
            // 
            // gridColumn_Parcela
            // 
            gridColumn_Parcela.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Parcela.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Parcela.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Parcela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Parcela.Caption = "Parcela";
            gridColumn_Parcela.FieldName = "GridCol_Parcela";
            gridColumn_Parcela.Name = "gridColumn_Parcela";
            gridColumn_Parcela.Visible = true;
            gridColumn_Parcela.VisibleIndex = 0;
            gridColumn_Parcela.Width = 60;
            // 
            // gridColumn_Documento
            // 
            gridColumn_Documento.Caption = "Documento";
            gridColumn_Documento.FieldName = "GridCol_Documento";
            gridColumn_Documento.Name = "gridColumn_Documento";
            gridColumn_Documento.Visible = true;
            gridColumn_Documento.VisibleIndex = 1;
            gridColumn_Documento.Width = 140;
            // 
            // gridColumn_Vencimento_Original
            // 
            gridColumn_Vencimento_Original.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Vencimento_Original.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vencimento_Original.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vencimento_Original.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vencimento_Original.Caption = "Venc. Original";
            gridColumn_Vencimento_Original.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Vencimento_Original.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Vencimento_Original.FieldName = "GridCol_Vencimento_Original";
            gridColumn_Vencimento_Original.Name = "gridColumn_Vencimento_Original";
            gridColumn_Vencimento_Original.Visible = true;
            gridColumn_Vencimento_Original.VisibleIndex = 2;
            gridColumn_Vencimento_Original.Width = 110;
            // 
            // gridColumn_Vencimento
            // 
            gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Vencimento.Caption = "Vencimento";
            gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            gridColumn_Vencimento.Visible = true;
            gridColumn_Vencimento.VisibleIndex = 3;
            gridColumn_Vencimento.Width = 100;
            // 
            // gridColumn_Valor
            // 
            gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.DisplayFormat.FormatString = "N2";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = "GridCol_Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}") });
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 4;
            gridColumn_Valor.Width = 120;
            // 
            // gridColumn_Valor_Pago
            // 
            gridColumn_Valor_Pago.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Valor_Pago.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Pago.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Valor_Pago.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Valor_Pago.Caption = "Valor Pago";
            gridColumn_Valor_Pago.DisplayFormat.FormatString = "N2";
            gridColumn_Valor_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor_Pago.FieldName = "GridCol_Valor_Pago";
            gridColumn_Valor_Pago.Name = "gridColumn_Valor_Pago";
            gridColumn_Valor_Pago.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Pago", "{0:N2}") });
            gridColumn_Valor_Pago.Visible = true;
            gridColumn_Valor_Pago.VisibleIndex = 5;
            gridColumn_Valor_Pago.Width = 120;
            // 
            // gridColumn_Data_Pagamento
            // 
            gridColumn_Data_Pagamento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Data_Pagamento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Pagamento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Data_Pagamento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Data_Pagamento.Caption = "Pagamento";
            gridColumn_Data_Pagamento.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data_Pagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Pagamento.FieldName = "GridCol_Data_Pagamento";
            gridColumn_Data_Pagamento.Name = "gridColumn_Data_Pagamento";
            gridColumn_Data_Pagamento.Visible = true;
            gridColumn_Data_Pagamento.VisibleIndex = 6;
            gridColumn_Data_Pagamento.Width = 100;
            // 
            // gridColumn_Conta_Fluxo
            // 
            gridColumn_Conta_Fluxo.Caption = "Conta de Fluxo de Caixa";
            gridColumn_Conta_Fluxo.FieldName = "GridCol_Conta_Fluxo";
            gridColumn_Conta_Fluxo.Name = "gridColumn_Conta_Fluxo";
            gridColumn_Conta_Fluxo.Visible = true;
            gridColumn_Conta_Fluxo.VisibleIndex = 7;
            gridColumn_Conta_Fluxo.Width = 260;
            // 
            // gridColumn_Carteira
            // 
            gridColumn_Carteira.Caption = "Carteira";
            gridColumn_Carteira.FieldName = "GridCol_Carteira";
            gridColumn_Carteira.Name = "gridColumn_Carteira";
            gridColumn_Carteira.Visible = true;
            gridColumn_Carteira.VisibleIndex = 8;
            gridColumn_Carteira.Width = 200;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem_Opcoes, layoutControlItem_Opcoes, layoutControlItem_Duplicatas });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(1000, 400);
            Root.TextVisible = false;
            // 
            // emptySpaceItem_Opcoes
            // 
            emptySpaceItem_Opcoes.Location = new Point(0, 0);
            emptySpaceItem_Opcoes.Name = "emptySpaceItem_Opcoes";
            emptySpaceItem_Opcoes.Size = new Size(633, 36);
            // 
            // layoutControlItem_Opcoes
            // 
            layoutControlItem_Opcoes.Control = caltarixOpcoesGridView_Duplicatas;
            layoutControlItem_Opcoes.Location = new Point(633, 0);
            layoutControlItem_Opcoes.MaxSize = new Size(367, 36);
            layoutControlItem_Opcoes.MinSize = new Size(367, 36);
            layoutControlItem_Opcoes.Name = "layoutControlItem_Opcoes";
            layoutControlItem_Opcoes.Size = new Size(367, 36);
            layoutControlItem_Opcoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Opcoes.TextSize = new Size(0, 0);
            layoutControlItem_Opcoes.TextVisible = false;
            // 
            // layoutControlItem_Duplicatas
            // 
            layoutControlItem_Duplicatas.Control = gridControl_Duplicatas;
            layoutControlItem_Duplicatas.Location = new Point(0, 36);
            layoutControlItem_Duplicatas.Name = "layoutControlItem_Duplicatas";
            layoutControlItem_Duplicatas.Size = new Size(1000, 364);
            layoutControlItem_Duplicatas.TextSize = new Size(0, 0);
            layoutControlItem_Duplicatas.TextVisible = false;
            // 
            // uscEntrada_Documentos_Cobranca
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscEntrada_Documentos_Cobranca";
            Size = new Size(1000, 400);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Duplicatas).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Duplicatas).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Opcoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Opcoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Duplicatas).EndInit();
            ResumeLayout(false);
        }      

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Duplicatas;
        private DevExpress.XtraGrid.GridControl gridControl_Duplicatas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Duplicatas;
        /// <summary>
        /// The ID and Chave columns never get Visible = true, so they start hidden, while the other
        /// nine columns take visible indexes 0 to 8.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento_Original;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        /// <summary>
        /// Valor and Valor Pago each carry a Sum footer formatted with N2. For example, two rows of
        /// 100 and 250.5 show a footer of 350.5 with two decimals.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Pago;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Fluxo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Carteira;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Opcoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Duplicatas;

        #endregion
    }
}

/*
 * Builds a read-only grid of product lot movements and fills it from a stored procedure. The
 * constructor takes the caller's GridControl and lays out the columns of its first view at once,
 * so the view is ready before any data arrives. Processar can then be called again and again, and
 * each call replaces the grid's rows with the first result table of a procedure that takes no
 * parameters. Each column binds to the result column whose name matches its FieldName.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Data;
using BriveVan.Componentes;
using BriveVan.Objetos;
using BriveVan.Negocios;
using CALTARIX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Linq;
using BriveVan.Negocios;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace BriveVan.Consultas.Estoque
{
    internal class clsUscEstoque_Apuracoes_Origem_Lotes_10_1
    {
        /// <summary>
        /// The caller owns this grid. This class configures its first view and swaps its data
        /// source, but never creates or disposes it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl myGrid_Control;

        public clsUscEstoque_Apuracoes_Origem_Lotes_10_1(DevExpress.XtraGrid.GridControl objGrid_Control)
        {
            myGrid_Control = objGrid_Control;

            // The columns are built once, here, so Processar only has to set the data source.
            Inicializar_Grid();
        }
        #region "Inicializar"
        private void Inicializar_Grid()
        {
            // The first view must be a GridView. The as cast gives null for any other view type,
            // and the next line would then throw.
            DevExpress.XtraGrid.Views.Grid.GridView objView = myGrid_Control.Views[0] as DevExpress.XtraGrid.Views.Grid.GridView;
            //
            objView.Columns.Clear();
            // Grouped rows open expanded and editing is off, so the grid only displays results.
            objView.OptionsBehavior.AutoExpandAllGroups = true;
            objView.OptionsBehavior.Editable = false;
            //
            objView.OptionsView.ShowAutoFilterRow = true;
            // The footer is needed to show the record count attached to the Produto column.
            objView.OptionsView.ShowFooter = true;
            //
            DevExpress.XtraGrid.Columns.GridColumn colColuna;
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Código";
            colColuna.FieldName = "Codigo";
            colColuna.Visible = true;
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Produto";
            colColuna.FieldName = "Produto";
            colColuna.Visible = true;
            // The footer counts Produto values, so with 25 rows it reads "25 Registros
            // encontrados...".
            colColuna.Summary.Add(DevExpress.Data.SummaryItemType.Count, "Produto", "{0} Registros encontrados...");
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "UN";
            colColuna.FieldName = "UN";
            colColuna.Visible = true;
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Lote";
            colColuna.FieldName = "Lote";
            colColuna.Visible = true;
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Data";
            colColuna.FieldName = "Data";
            colColuna.Visible = true;
            colColuna.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Values show day first with a four-digit year and a 24-hour time to the minute.
            // Seconds are hidden on screen but stay in the value.
            colColuna.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Quantidade";
            colColuna.FieldName = "Quantidade";
            colColuna.Visible = true;
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Movimento";
            colColuna.FieldName = "Movimento";
            colColuna.Visible = true;
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Documento";
            colColuna.FieldName = "Documento";
            colColuna.Visible = true;
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Emitente";
            colColuna.FieldName = "Emitente";
            colColuna.Visible = true;
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Certificado";
            colColuna.FieldName = "crtt_certificado";
            // The certificate and address columns are added hidden. They stay in the view's column
            // set, bound to the crtt_ fields, but are not shown.
            colColuna.Visible = false;
            //
            objView.Columns.Add(colColuna);
            //
            colColuna = new DevExpress.XtraGrid.Columns.GridColumn();
            colColuna.Caption = "Endereço/Referencia";
            colColuna.FieldName = "crtt_endereco";
            colColuna.Visible = false;
            //
            objView.Columns.Add(colColuna);
        }
        #endregion
        #region "Ações"
        public void Processar()
        {
            // The connection uses the logged-on session's connection string.
            ConexaoSqlClient objAtmos = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsUscEstoque_Apuracoes_Origem_Lotes_10_1_Processar");
            // The procedure's result is loaded into a DataSet and only its first table reaches the
            // grid. Tables[0] throws when the result holds no table. The connection is closed only
            // after the table is bound.
            objAtmos.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            //
            myGrid_Control.DataSource = objSP.Retorno_DataSet.Tables[0];
            //
            objAtmos.Fechar();
            //
            objAtmos = null;
            objSP = null;
        }
        #endregion
    }
}

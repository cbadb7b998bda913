/*
 * Sets up DevExpress SearchLookUpEdit controls to show a searchable two-column grid of IDs and
 * names from a DataTable. Each loader follows one order. Inside BeginUpdate/EndUpdate it adds the
 * two columns, sets NullText, DisplayMember and ValueMember, binds either a caller-supplied table
 * or one loaded from the connection, and applies the shared grid settings from
 * _Formatar_GridView_SearchLookUpEdit. After EndUpdate it calls PopupBaseEdit's non-public
 * GetPopupForm on the editor through reflection, then fixes the ID column at its best width and
 * best-fits the view.
 */
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace BriveVan._Componentes
{
    internal static partial class _Util
    {
        internal static class _SearchLookUpEdit
        {
            /// <summary>
            /// Builds one fixed GridView_Atributos set and hands it to CALTARIX_Ajustar_UI. Every
            /// loader below calls this after binding its data source and before EndUpdate, so all
            /// lookup grids receive the same settings.
            /// </summary>
            private static void _Formatar_GridView_SearchLookUpEdit(DevExpress.XtraGrid.Views.Grid.GridView gridView)
            {
                BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos CALTARIX_Grid_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos
                {
                    Editavel = DefaultBoolean.True,
                    Quebrar_Linha_Header = DefaultBoolean.False,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DefaultBoolean.False,
                    Exibir_Indicador_Registro = DefaultBoolean.True,
                    Exibir_Linhas_Horizontais = DefaultBoolean.False,
                    Exibir_Linhas_Verticais = DefaultBoolean.True,
                    Exibir_Linhas_Zebradas = DefaultBoolean.False,
                    Exibir_Rodape = DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DefaultBoolean.True,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true
                };
                BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView, CALTARIX_Grid_Atributos);
            }

            /// <summary>
            /// Carrega o SearchLookUpEdit com os Codigo  ANP
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="searchLookUpEdit"></param>
            public static void Carregar_Codigo_ANP(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit)
            {
                // Everything up to EndUpdate (columns, members, data source and formatting) is
                // applied as one batch.
                searchLookUpEdit.Properties.BeginUpdate();
                DevExpress.XtraGrid.Columns.GridColumn gridColumn;

                // AddField creates the column hidden, so Visible is set to true right after it.
                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("coanp_id");
                gridColumn.Caption = "Código ANP";
                gridColumn.Visible = true;

                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("coanp_descricao");
                gridColumn.Caption = "Descrição";
                gridColumn.Visible = true;

                // An empty NullText leaves the edit box blank while no code is chosen.
                searchLookUpEdit.Properties.NullText = string.Empty;
                // Completo is not one of the two grid columns added above; the loaded table must
                // contain it for the edit box to show text.
                searchLookUpEdit.Properties.DisplayMember = "Completo";
                // EditValue holds coanp_id, which must match that column's values in the bound
                // table.
                searchLookUpEdit.Properties.ValueMember = "coanp_id";
                // This loader has no caller-supplied table option and reads the codes from
                // clsCodigo_ANP on each call.
                searchLookUpEdit.Properties.DataSource = clsCodigo_ANP.Carregar_Todos(objConexao).Tables[0];
                _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);
                searchLookUpEdit.Properties.EndUpdate();

                Type type = typeof(PopupBaseEdit);
                // GetMethod returns null if PopupBaseEdit has no such method, and the Invoke would
                // then throw NullReferenceException.
                object popupForm = type.GetMethod("GetPopupForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(searchLookUpEdit, null);

                searchLookUpEdit.Properties.View.Columns["coanp_id"].OptionsColumn.FixedWidth = true;
                // The ID column is marked as fixed width and then set to the width GetBestWidth
                // measures for it, after the rows are bound.
                searchLookUpEdit.Properties.View.Columns["coanp_id"].Width = searchLookUpEdit.Properties.View.Columns["coanp_id"].GetBestWidth();
                // BestFitColumns then sizes the view's columns to their content.
                searchLookUpEdit.Properties.View.BestFitColumns();
            }

            /// <summary>
            /// Carrega o SearchLookUpEdit com os Concorrentes
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="searchLookUpEdit"></param>
            public static void Carregar_Concorrentes(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit, DataTable dtDataSource = null)
            {
                searchLookUpEdit.Properties.BeginUpdate();
                DevExpress.XtraGrid.Columns.GridColumn gridColumn;

                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("cconc_id");
                gridColumn.Caption = "ID";
                gridColumn.Visible = true;

                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("cconc_nome");
                gridColumn.Caption = "Concorrente";
                gridColumn.Visible = true;

                searchLookUpEdit.Properties.NullText = string.Empty;
                searchLookUpEdit.Properties.DisplayMember = "Completo";
                searchLookUpEdit.Properties.ValueMember = "cconc_id";
                // A supplied table is used as is and must carry cconc_id and cconc_nome, plus
                // Completo for the displayed text; otherwise the concorrentes come from
                // clsConcorrente.
                if (dtDataSource != null)
                    searchLookUpEdit.Properties.DataSource = dtDataSource;
                else
                    searchLookUpEdit.Properties.DataSource = clsConcorrente.Carregar_Todos(objConexao).Tables[0];
                _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);
                searchLookUpEdit.Properties.EndUpdate();

                Type type = typeof(PopupBaseEdit);
                object popupForm = type.GetMethod("GetPopupForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(searchLookUpEdit, null);

                searchLookUpEdit.Properties.View.Columns["cconc_id"].OptionsColumn.FixedWidth = true;
                searchLookUpEdit.Properties.View.Columns["cconc_id"].Width = searchLookUpEdit.Properties.View.Columns["cconc_id"].GetBestWidth();
                searchLookUpEdit.Properties.View.BestFitColumns();
            }

            /// <summary>
            /// Carrega o SearchLookUpEdit com os usuários
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="searchLookUpEdit"></param>
            public static void Carregar_Usuarios(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit, DataTable dtDataSource = null)
            {
                searchLookUpEdit.Properties.BeginUpdate();
                DevExpress.XtraGrid.Columns.GridColumn gridColumn;

                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("cuse_pkey");
                gridColumn.Caption = "ID";
                gridColumn.Visible = true;

                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("cuse_desc");
                gridColumn.Caption = "Nome";
                gridColumn.Visible = true;

                searchLookUpEdit.Properties.NullText = string.Empty;
                // Unlike the two loaders above, the displayed text comes from the grid's own
                // cuse_desc column, so no Completo column is needed.
                searchLookUpEdit.Properties.DisplayMember = "cuse_desc";
                searchLookUpEdit.Properties.ValueMember = "cuse_pkey";
                // When dtDataSource is null, the users are loaded through
                // clsUsuario.Carregar_Todos.
                if (dtDataSource != null)
                    searchLookUpEdit.Properties.DataSource = dtDataSource;
                else
                    searchLookUpEdit.Properties.DataSource = clsUsuario.Carregar_Todos(objConexao).Tables[0];
                _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);
                searchLookUpEdit.Properties.EndUpdate();

                Type type = typeof(PopupBaseEdit);
                object popupForm = type.GetMethod("GetPopupForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(searchLookUpEdit, null);

                searchLookUpEdit.Properties.View.Columns["cuse_pkey"].OptionsColumn.FixedWidth = true;
                // The fixed width of cuse_pkey is measured only after the data source and
                // formatting are in place.
                searchLookUpEdit.Properties.View.Columns["cuse_pkey"].Width = searchLookUpEdit.Properties.View.Columns["cuse_pkey"].GetBestWidth();
                searchLookUpEdit.Properties.View.BestFitColumns();
            }

            /// <summary>
            /// Carrega o SearchLookUpEdit com os funcionários
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="searchLookUpEdit"></param>
            public static void Carregar_Funcionario(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit, DataTable dtDataSource = null)
            {
                searchLookUpEdit.Properties.BeginUpdate();
                DevExpress.XtraGrid.Columns.GridColumn gridColumn;

                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("empl_pkey");
                gridColumn.Caption = "ID";
                gridColumn.Visible = true;

                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("empl_desc");
                gridColumn.Caption = "Nome";
                gridColumn.Visible = true;

                searchLookUpEdit.Properties.NullText = string.Empty;
                // When no table is passed the employees are read from Employee; a supplied table
                // must contain empl_pkey and empl_desc for this binding to show values.
                searchLookUpEdit.Properties.DisplayMember = "empl_desc";
                searchLookUpEdit.Properties.ValueMember = "empl_pkey";
                if (dtDataSource != null)
                    searchLookUpEdit.Properties.DataSource = dtDataSource;
                else
                    searchLookUpEdit.Properties.DataSource = objConexao.Carregar_DataSet("SELECT empl_pkey, empl_desc FROM Employee").Tables[0];
                // The formatting runs after the employee data is bound, matching the order in the
                // other loaders.
                _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);
                searchLookUpEdit.Properties.EndUpdate();

                Type type = typeof(PopupBaseEdit);
                object popupForm = type.GetMethod("GetPopupForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(searchLookUpEdit, null);

                searchLookUpEdit.Properties.View.Columns["empl_pkey"].OptionsColumn.FixedWidth = true;
                // Only empl_pkey is pinned to a fixed width, and empl_desc is left to
                // BestFitColumns.
                searchLookUpEdit.Properties.View.Columns["empl_pkey"].Width = searchLookUpEdit.Properties.View.Columns["empl_pkey"].GetBestWidth();
                searchLookUpEdit.Properties.View.BestFitColumns();
            }

            /// <summary>
            /// Carrega o SearchLookUpEdit com os vendedores
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="searchLookUpEdit"></param>
            public static void Carregar_Vendedor(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit, DataTable dtDataSource = null)
            {
                searchLookUpEdit.Properties.BeginUpdate();
                DevExpress.XtraGrid.Columns.GridColumn gridColumn;

                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("sell_pkey");
                gridColumn.Caption = "ID";
                gridColumn.Visible = true;

                gridColumn = searchLookUpEdit.Properties.View.Columns.AddField("sell_alia");
                gridColumn.Caption = "Nome";
                gridColumn.Visible = true;

                searchLookUpEdit.Properties.NullText = string.Empty;
                // When no table is passed the sellers are read from Seller; a supplied table must
                // contain sell_pkey and sell_alia for this binding to show values.
                searchLookUpEdit.Properties.DisplayMember = "sell_alia";
                searchLookUpEdit.Properties.ValueMember = "sell_pkey";
                if (dtDataSource != null)
                    searchLookUpEdit.Properties.DataSource = dtDataSource;
                else
                    searchLookUpEdit.Properties.DataSource = objConexao.Carregar_DataSet("SELECT sell_pkey, sell_alia FROM Seller").Tables[0];
                // The same shared grid settings apply here as for employees and users.
                _Formatar_GridView_SearchLookUpEdit(searchLookUpEdit.Properties.View);
                searchLookUpEdit.Properties.EndUpdate();

                Type type = typeof(PopupBaseEdit);
                object popupForm = type.GetMethod("GetPopupForm", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(searchLookUpEdit, null);

                // Only the sell_pkey column gets a fixed width, and sell_alia is left to
                // BestFitColumns.
                searchLookUpEdit.Properties.View.Columns["sell_pkey"].OptionsColumn.FixedWidth = true;
                searchLookUpEdit.Properties.View.Columns["sell_pkey"].Width = searchLookUpEdit.Properties.View.Columns["sell_pkey"].GetBestWidth();
                searchLookUpEdit.Properties.View.BestFitColumns();
            }
        } //_SearchLookUpEdit
    } //_Util
} //BriveVan._Componentes

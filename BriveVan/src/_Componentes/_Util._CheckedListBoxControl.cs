/*
 * Fills a DevExpress CheckedListBoxControl with the warehouses that
 * clsAlmoxarifado.Pegar_Almoxarifados returns for the logged-on user and the given filters. It
 * checks either all of them or none. The items are appended to the existing list between
 * BeginUpdate and EndUpdate.
 */
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Componentes
{
    internal static partial class _Util
    {
        internal static class _CheckedListBoxControl
        {
            /// <summary>
            /// Desmarcado adds every item unchecked, and Marcar_Todos adds every item checked.
            /// </summary>
            internal enum eCarregar_Almoxarifados
            {
                Desmarcado = 0,

                Marcar_Todos = 1
            }

            /// <summary>
            /// Carrega os Almoxarifados em um CheckedListBoxControl
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="checkedListBoxControl"></param>
            /// <param name="Filtros"></param>
            /// <param name="Marcar"></param>
            public static void Carregar_Almoxarifados(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl, clsAlmoxarifado.clsFiltros Filtros, eCarregar_Almoxarifados Marcar = eCarregar_Almoxarifados.Marcar_Todos)
            {
                DataSet ds;
                // The DataSet comes back through the out parameter, and only its first table is
                // read.
                clsAlmoxarifado.Pegar_Almoxarifados(out ds, objConexao, Util.Logon.Usuario_Logado, Filtros);

                checkedListBoxControl.BeginUpdate();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    System.Windows.Forms.CheckState _CheckState;
                    // The default mode here is Marcar_Todos, so a caller that passes no mode gets
                    // every warehouse checked.
                    if (Marcar == eCarregar_Almoxarifados.Marcar_Todos)
                        _CheckState = System.Windows.Forms.CheckState.Checked;
                    else
                        _CheckState = System.Windows.Forms.CheckState.Unchecked;

                    // The value is almx_pkey and the text is almx_desc; the final true adds each
                    // item enabled.
                    checkedListBoxControl.Items.Add(dr["almx_pkey"].ToString(), dr["almx_desc"].ToString(), _CheckState, true);
                }

                checkedListBoxControl.EndUpdate();
            }
        } //_CheckedListBoxControl
    } //_Util
} //BriveVan._Componentes

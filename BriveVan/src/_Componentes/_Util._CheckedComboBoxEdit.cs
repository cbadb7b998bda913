/*
 * Fills a DevExpress CheckedComboBoxEdit with the budget positions read by
 * clsPosicao_Orcamento.Carregar_Todos. A "-1" no-position entry goes first, and each row is
 * checked according to the chosen mode. The items are appended to whatever the editor already
 * holds, inside one BeginUpdate/EndUpdate pair.
 */
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Componentes
{
    internal static partial class _Util
    {
        internal static class _CheckedComboBoxEdit
        {
            /// <summary>
            /// Desmarcado leaves every row unchecked. Marcar_Todos checks every row.
            /// Marcar_Posicao_Aberta checks only the rows whose bupo_sebu_aberto converts to true.
            /// </summary>
            internal enum eCarregar_Posicao_Orcamento
            {
                Desmarcado = 0,

                Marcar_Todos = 1,

                Marcar_Posicao_Aberta = 2
            }

            /// <summary>
            /// Carrega os itens de Posição de Orçamento em uma CheckComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="checkedComboBoxEdit"></param>
            public static void Carregar_Posicao_Orcamento(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit, eCarregar_Posicao_Orcamento Marcar = eCarregar_Posicao_Orcamento.Desmarcado)
            {
                DataSet ds = clsPosicao_Orcamento.Carregar_Todos(objConexao);

                checkedComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                checkedComboBoxEdit.Properties.BeginUpdate();

                // This entry is added without a check flag, so none of the modes marks it.
                checkedComboBoxEdit.Properties.Items.Add(new CALTARIX.Dicionario("-1", "<<SEM POSIÇÃO>>"));

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    bool bChecked = false;

                    if (Marcar == eCarregar_Posicao_Orcamento.Marcar_Todos)
                        bChecked = true;
                    else if (Marcar == eCarregar_Posicao_Orcamento.Marcar_Posicao_Aberta)
                    {
                        // A DBNull in bupo_sebu_aberto makes Convert.ToBoolean throw.
                        if (Convert.ToBoolean(dr["bupo_sebu_aberto"]))
                            bChecked = true;
                    }

                    // The value is bupo_pkey, and the text joins code and description: code "A"
                    // with description "Aberta" gives "A - Aberta".
                    checkedComboBoxEdit.Properties.Items.Add(new CALTARIX.Dicionario(dr["bupo_pkey"].ToString(), dr["bupo_code"].ToString() + " - " + dr["bupo_desc"].ToString()), bChecked);
                }

                checkedComboBoxEdit.Properties.EndUpdate();
            }
        } //_CheckedComboBoxEdit
    } //_Util
} //BriveVan._Componentes

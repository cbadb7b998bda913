/*
 * Extension methods that fill DevExpress CheckedComboBoxEdit controls from database rows and read
 * back their checked values. The two loaders each fetch a DataSet and pass it, with their own
 * column names, to one shared private filler. That filler rebuilds the item list from
 * CALTARIX.Dicionario entries and hooks a display-text handler. The handler relies on the count
 * method, while the SQL IN builder turns the same checked values into a quoted list.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtCheckedComboBoxEdit
    {
        /// <param name="objCheckedComboBoxEdit">DevExpress.XtraEditors.CheckedComboBoxEdit.</param>
        /// <returns>Retorna uma string com os itens selecionados separados por vírgula junto com adição de aspas simples nos itens.</returns>
        public static string CALTARIX_Pegar_Selecionados_SQL_IN(this CheckedComboBoxEdit objCheckedComboBoxEdit)
        {
            // Only checked items are returned; with none checked the loop is skipped and an empty
            // string comes back.
            List<object> listaSelecionados = objCheckedComboBoxEdit.Properties.Items.GetCheckedValues();
            string sRetorno = string.Empty;

            if (listaSelecionados.Count > 0)
            {
                for (int i = 0; i < listaSelecionados.Count; i++)
                {
                    // Single quotes inside a key are doubled, so a key O'B becomes 'O''B'; keys 3
                    // and 7 give '3','7', with the comma added only between items.
                    sRetorno += "'" + System.Convert.ToString(CALTARIX.Dicionario.Pegar_Chave(listaSelecionados[i])).Replace("'", "''") + "'";

                    if (i < listaSelecionados.Count - 1)
                    {
                        sRetorno += ",";
                    }
                }
            }

            return sRetorno;
        }

        /// <summary>
        ///  Retorna a quantidade de itens selecionados. Caso selecionados todos os itens retorna zero.
        /// </summary>
        /// <param name="objCheckedComboBoxEdit">DevExpress.XtraEditors.CheckedComboBoxEdit.</param>
        /// <returns>Caso selecionados todos os itens retorna zero.</returns>
        public static int CALTARIX_Pegar_Selecionados_Count(this CheckedComboBoxEdit objCheckedComboBoxEdit)
        {
            // All checked and none checked both give zero, so callers can treat zero as no
            // filtering; an empty item list also returns zero, since 0 equals 0.
            if (objCheckedComboBoxEdit.Properties.Items.Count == objCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Count)
            {
                return 0;
            }
            else
            {
                return objCheckedComboBoxEdit.Properties.Items.GetCheckedValues().Count;
            }
        }

        public static void CALTARIX_Carregar_Tipo_Produto(this DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit, CALTARIX.ConexaoSqlClient objConexao, bool bSelectAllItemVisible = true, bool bIsChecked = false)
        {
            DataSet dsQry = Objetos.clsTipo_Produto.Carregar_Todos(objConexao);

            // With the pattern "{1} - {2}", a row with code 10 and description X shows as "10 -
            // X"; the ID is argument {0} and is not displayed.
            _Carregar_CheckedComboBoxEdit(checkedComboBoxEdit, dsQry, bSelectAllItemVisible, bIsChecked, "tipr_pkey", "tipr_code", "tipr_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Fabricantes(this DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit, CALTARIX.ConexaoSqlClient objConexao, bool bSelectAllItemVisible = true, bool bIsChecked = false)
        {
            DataSet dsQry = Objetos.clsFabricante.Carregar_Todos(objConexao);

            _Carregar_CheckedComboBoxEdit(checkedComboBoxEdit, dsQry, bSelectAllItemVisible, bIsChecked, "fact_pkey", "fact_code", "fact_desc", "{1} - {2}");
        }

        private static void _Carregar_CheckedComboBoxEdit(CheckedComboBoxEdit checkedComboBoxEdit, DataSet dsQry, bool bSelectAllItemVisible, bool bIsChecked, string sCampo_ID, string sCampo_Codigo, string sCampo_Descricao, string sPattern_Exibicao)
        {
            checkedComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            checkedComboBoxEdit.Properties.SelectAllItemVisible = bSelectAllItemVisible;
            checkedComboBoxEdit.Properties.IncrementalSearch = true;
            // Paired with EndUpdate at the end, so the clear and the adds are applied as one
            // batch.
            checkedComboBoxEdit.Properties.BeginUpdate();

            checkedComboBoxEdit.CustomDisplayText += (s, e) => {
                // When the count is zero, the list of checked items is replaced by a shared
                // resource text.
                if (checkedComboBoxEdit.CALTARIX_Pegar_Selecionados_Count() == 0)
                {
                    e.DisplayText = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020;
                }
            };

            checkedComboBoxEdit.Properties.Items.Clear();

            // Only the first table of the DataSet is read; each row's ID becomes the item's key
            // and the formatted text its label.
            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                checkedComboBoxEdit.Properties.Items.Add(new CALTARIX.Dicionario(dr[sCampo_ID].ToString(), string.Format(sPattern_Exibicao, dr[sCampo_ID].ToString(), dr[sCampo_Codigo].ToString(), dr[sCampo_Descricao].ToString())), bIsChecked);
            }

            checkedComboBoxEdit.Properties.EndUpdate();
        }
    }
}

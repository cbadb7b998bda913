/*
 * Keeps, per SQL server and database, the set of account IDs the user has unchecked in a checked
 * combo box, and saves it through Registro as a sorted comma-separated list. Exibir fills the
 * combo from a table with ID and Completo columns and checks every account not hidden. User
 * changes go through _Seletor_Alterado, which rebuilds the hidden set, saves it and raises
 * CALTARIX_Contas_Alteradas. The set is static and loaded on first use, so every selector in the
 * process shares it, and Parametro turns it into DBNull when empty or a list such as "3,7".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using BriveVan.Componentes.Util;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    internal class Seletor_Contas_Extrato
    {
        /// <summary>
        /// Null means not read yet; filled on first access through Ocultas and replaced by _Gravar.
        /// </summary>
        private static HashSet<int> myOcultas = null;

        private CheckedComboBoxEdit mySeletor;

        /// <summary>
        /// Server and database are part of the key, so each database keeps its own hidden list.
        /// </summary>
        private static string _Chave()
        {
            return "Extrato_Bancario.Contas_Ocultas." + Util.Logon.SQL_Servidor + "." + Util.Logon.SQL_Banco_Dados;
        }

        private static HashSet<int> Ocultas
        {
            get { if (myOcultas == null) myOcultas = _Ler(); return myOcultas; }
        }

        private static HashSet<int> _Ler()
        {
            HashSet<int> setOcultas = new HashSet<int>();

            try
            {
                // Entries that do not parse are skipped, so "3, x,7" gives {3,7}; any exception
                // leaves the set empty, meaning all accounts shown.
                foreach (string strID in Registro.Pegar(_Chave()).Split(','))
                {
                    int intID;
                    if (int.TryParse(strID.Trim(), out intID)) setOcultas.Add(intID);
                }
            }
            catch { setOcultas.Clear(); }

            return setOcultas;
        }

        private static void _Gravar(HashSet<int> setOcultas)
        {
            // The cache is updated before writing, so the in-memory choice holds even when the
            // write fails silently.
            myOcultas = setOcultas;

            try { Registro.Setar(_Chave(), string.Join(",", setOcultas.OrderBy(i => i))); }
            catch { }
        }

        public static object Parametro()
        {
            if (Ocultas.Count == 0) return DBNull.Value;

            return string.Join(",", Ocultas.OrderBy(i => i));
        }

        public event EventHandler<EventArgs> CALTARIX_Contas_Alteradas;
        /// <summary>
        /// True while this class changes the checks itself, so the EditValueChanged handler ignores
        /// those changes.
        /// </summary>
        private bool myAjustando = false;

        public Seletor_Contas_Extrato(CheckedComboBoxEdit objSeletor)
        {
            this.mySeletor = objSeletor;

            mySeletor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            mySeletor.Properties.SelectAllItemVisible = true;
            mySeletor.Properties.SelectAllItemCaption = "Todas as contas";
            mySeletor.Properties.IncrementalSearch = true;

            mySeletor.CustomDisplayText += (s, e) => { e.DisplayText = _Texto(); };
            mySeletor.EditValueChanged += (s, e) => { _Seletor_Alterado(); };
        }

        private string _Texto()
        {
            int intTotal = mySeletor.Properties.Items.Count;
            // With no items, the text reads "Todas as contas" only when nothing is hidden.
            if (intTotal == 0) return Ocultas.Count == 0 ? "Todas as contas" : string.Empty;

            int intMarcadas = mySeletor.Properties.Items.GetCheckedValues().Count;
            // For example, 3 of 5 checked shows "3 de 5 contas".
            return intMarcadas == intTotal ? "Todas as contas" : string.Format("{0} de {1} contas", intMarcadas, intTotal);
        }

        public void Exibir(DataTable dtContas)
        {
            if (dtContas == null) return;

            List<int> intIDs = (from DataRow row in dtContas.Rows select Convert.ToInt32(row["ID"])).ToList();

            // If every listed account is hidden, the hidden set is cleared so the list never opens
            // with nothing checked; an empty table gives false.
            bool boolNenhuma_Marcada = intIDs.Count > 0 && intIDs.All(i => Ocultas.Contains(i));
            if (boolNenhuma_Marcada) _Gravar(new HashSet<int>());

            try
            {
                myAjustando = true;

                mySeletor.Properties.BeginUpdate();
                try
                {
                    mySeletor.Properties.Items.Clear();
                    foreach (DataRow row in dtContas.Rows) mySeletor.Properties.Items.Add(Convert.ToInt32(row["ID"]).ToString(), row["Completo"].ToString().Trim());
                }
                finally { mySeletor.Properties.EndUpdate(); }

                // Checks the visible IDs as ", "-separated text: IDs 1,2,3 with 2 hidden gives "1,
                // 3".
                if (Ocultas.Count == 0) mySeletor.CheckAll();
                else mySeletor.SetEditValue(string.Join(", ", intIDs.Where(i => !Ocultas.Contains(i))));
            }
            finally { myAjustando = false; }

            // Raised after the flag is reset, so listeners see the cleared hidden set.
            if (boolNenhuma_Marcada) CALTARIX_Contas_Alteradas?.Invoke(this, EventArgs.Empty);
        }

        private void _Seletor_Alterado()
        {
            if (myAjustando) return;
            if (mySeletor.Properties.Items.Count == 0) return;

            HashSet<int> setMarcadas = new HashSet<int>(mySeletor.Properties.Items.GetCheckedValues().Select(v => Convert.ToInt32(v)));

            HashSet<int> setOcultas = new HashSet<int>();
            // Unchecking everything is not kept: all items are rechecked and the hidden set
            // becomes empty.
            if (setMarcadas.Count > 0)
            {
                for (int intIndex = 0; intIndex < mySeletor.Properties.Items.Count; intIndex++)
                {
                    // The set is rebuilt only from current items, so IDs hidden earlier but absent
                    // from this list are dropped.
                    int intID = Convert.ToInt32(mySeletor.Properties.Items[intIndex].Value);
                    if (!setMarcadas.Contains(intID)) setOcultas.Add(intID);
                }
            }
            else
            {
                try
                {
                    myAjustando = true;
                    mySeletor.CheckAll();
                }
                finally { myAjustando = false; }
            }

            // Nothing is saved and no event fires when the hidden set is unchanged.
            if (setOcultas.SetEquals(Ocultas)) return;

            _Gravar(setOcultas);
            CALTARIX_Contas_Alteradas?.Invoke(this, EventArgs.Empty);
        }
    }
}

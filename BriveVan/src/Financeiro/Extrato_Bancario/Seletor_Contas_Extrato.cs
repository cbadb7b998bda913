/*
 * Keeps, for each SQL server and database, the set of account IDs the user has unchecked in a
 * checked combo box, and hands that set out as a comma-separated parameter. The static set is read
 * from Registro on first use and replaced through _Gravar, so Parametro and every selector
 * instance see the same set. Exibir fills the combo from a DataTable with ID and Completo columns
 * and checks each account that is not hidden. User edits reach _Seletor_Alterado, which rebuilds
 * the hidden set and raises CALTARIX_Contas_Alteradas. The myAjustando flag keeps the selector's
 * own check changes from counting as user edits.
 */
using BriveVan.Componentes.Util;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    //  Seletor de contas do extrato: as contas desmarcadas ficam OCULTAS e sao
    //  lembradas por servidor e banco de dados.
    internal class Seletor_Contas_Extrato
    {
        //  Contas OCULTAS neste servidor/banco.
        private static HashSet<int> myOcultas = null;
        private DevExpress.XtraEditors.CheckedComboBoxEdit mySeletor;
        //  Ligado enquanto a lista e montada ou marcada pelo proprio seletor.
        private bool myAjustando = false;

        // Por SERVIDOR e BANCO de dados.
        private static string _Chave()
        {
            // Example: server "S1" and database "DB" give the key
            // "Extrato_Bancario.Contas_Ocultas.S1.DB", so each server and database pair keeps its
            // own list.
            return "Extrato_Bancario.Contas_Ocultas."
                + Util.Logon.SQL_Servidor + "." + Util.Logon.SQL_Banco_Dados;
        }

        /// <summary>
        /// Read once on first access and cached in the static field; after that only _Gravar
        /// replaces it.
        /// </summary>
        private static HashSet<int> Ocultas
        {
            get
            {
                if (myOcultas == null)
                {
                    myOcultas = _Ler();
                }
                return myOcultas;
            }
        }

        private static HashSet<int> _Ler()
        {
            HashSet<int> oRetorno = new HashSet<int>();
            try
            {
                // The stored value is a comma-separated list, e.g. "3, 7,x" gives {3, 7}: each
                // piece is trimmed, and pieces that are not numbers are skipped.
                foreach (string NovoItem in Registro.Pegar(_Chave()).Split(','))
                {
                    if (int.TryParse(NovoItem.Trim(), out int IDConta))
                    {
                        oRetorno.Add(IDConta);
                    }
                }
            }
            catch
            {
                // Any exception leaves the set empty, so no account is hidden.
                oRetorno.Clear();
            }
            return oRetorno;
        }

        private static void _Gravar(HashSet<int> setOcultas)
        {
            // The cache is set before the write, so a failed write still hides the accounts for as
            // long as the static field lives.
            myOcultas = setOcultas;
            try
            {
                // IDs are saved in sorted order, e.g. {7, 3} is saved as "3,7".
                Registro.Setar(_Chave(), string.Join(",", setOcultas.OrderBy(i => i)));
            }
            catch
            {
                //  Conta oculta nao merece derrubar a tela
            }
        }

        //  Lista das ocultas como parametro -- NULL quando nao ha nenhuma oculta.
        public static object Parametro()
        {
            // Returns DBNull rather than an empty string when nothing is hidden; otherwise it
            // returns a sorted list such as "3,7".
            if (Ocultas.Count == 0)
            {
                return DBNull.Value;
            }
            return string.Join(",", Ocultas.OrderBy(i => i));
        }

        public event EventHandler<EventArgs> CALTARIX_Contas_Alteradas;

        public Seletor_Contas_Extrato(DevExpress.XtraEditors.CheckedComboBoxEdit objSeletor)
        {
            mySeletor = objSeletor;
            //  O usuario NAO edita o texto do seletor; so escolhe na lista.
            mySeletor.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            mySeletor.Properties.SelectAllItemVisible = true;
            mySeletor.Properties.SelectAllItemCaption = "Todas as contas";
            mySeletor.Properties.IncrementalSearch = true;
            //  O texto exibido diz quantas contas estao marcadas.
            mySeletor.CustomDisplayText += delegate (object s, CustomDisplayTextEventArgs e)
            {
                e.DisplayText = _Texto();
            };
            mySeletor.EditValueChanged += delegate (object s, EventArgs e)
            {
                _Seletor_Alterado();
            };
        }

        private string _Texto()
        {
            int iTotal = mySeletor.Properties.Items.Count;
            // Before any items are loaded, the text is blank if some accounts are hidden, or
            // "Todas as contas" if none are.
            if (iTotal == 0)
            {
                return (Ocultas.Count > 0) ? string.Empty : "Todas as contas";
            }
            int iMarcadas = mySeletor.Properties.Items.GetCheckedValues().Count;
            // Example: 5 items with 3 checked show "3 de 5 contas".
            return (iMarcadas == iTotal)
                ? "Todas as contas"
                : string.Format("{0} de {1} contas", iMarcadas, iTotal);
        }

        //  Monta a lista e marca POR ID
        public void Exibir(DataTable dtContas)
        {
            if (dtContas == null)
            {
                return;
            }

            List<int> liTodas = dtContas.Rows
                .Cast<DataRow>()
                .Select(r => Convert.ToInt32(r["ID"]))
                .ToList();

            //  Lista toda oculta: volta ao padrao, sem nenhuma oculta.
            bool bListaOculta = liTodas.Count > 0 && liTodas.All(i => Ocultas.Contains(i));
            // Example: rows 3 and 7 with hidden set {3, 7, 9} clear the whole set, 9 included. The
            // event is raised after filling so that listeners reload with all accounts.
            if (bListaOculta)
            {
                _Gravar(new HashSet<int>());
            }

            try
            {
                // Set before clearing and adding items, so the EditValueChanged fired by filling
                // and checking does not reach _Gravar.
                myAjustando = true;
                mySeletor.Properties.BeginUpdate();
                try
                {
                    mySeletor.Properties.Items.Clear();
                    foreach (DataRow Linha in dtContas.Rows)
                    {
                        // Each item's value is the ID as a string and its caption is the trimmed
                        // Completo; _Seletor_Alterado converts the values back to int.
                        mySeletor.Properties.Items.Add(
                            Convert.ToInt32(Linha["ID"]).ToString(),
                            Linha["Completo"].ToString().Trim());
                    }
                }
                finally
                {
                    mySeletor.Properties.EndUpdate();
                }

                if (Ocultas.Count == 0)
                {
                    mySeletor.CheckAll();
                }
                else
                {
                    // The edit value lists the visible IDs in row order, separated by ", ".
                    // Example: rows 3, 7 and 9 with 7 hidden give "3, 9".
                    mySeletor.SetEditValue(string.Join(", ", liTodas
                        .Where(i => !Ocultas.Contains(i))));
                }
            }
            finally
            {
                myAjustando = false;
            }

            if (bListaOculta)
            {
                // Raised only after myAjustando is cleared.
                CALTARIX_Contas_Alteradas?.Invoke(this, EventArgs.Empty);
            }
        }

        //  Nenhuma marcada volta a marcar todas: nao se oculta a lista inteira.
        private void _Seletor_Alterado()
        {
            // Skips changes made by Exibir, changes made by the CheckAll below, and events on an
            // empty list.
            if (myAjustando || mySeletor.Properties.Items.Count == 0)
            {
                return;
            }

            HashSet<int> setMarcadas = new HashSet<int>(mySeletor.Properties.Items
                .GetCheckedValues()
                .Cast<object>()
                .Select(v => Convert.ToInt32(v)));

            HashSet<int> setOcultar = new HashSet<int>();
            // Every unchecked item becomes hidden. Example: items 3, 7 and 9 with 3 and 9 checked
            // give setOcultar {7}.
            if (setMarcadas.Count > 0)
            {
                for (int i = 0; i < mySeletor.Properties.Items.Count; i++)
                {
                    int codigo = Convert.ToInt32(mySeletor.Properties.Items[i].Value);
                    if (!setMarcadas.Contains(codigo))
                    {
                        setOcultar.Add(codigo);
                    }
                }
            }
            else
            {
                // Unchecking everything checks all items again and leaves setOcultar empty, so
                // every account is visible again.
                try
                {
                    myAjustando = true;
                    mySeletor.CheckAll();
                }
                finally
                {
                    myAjustando = false;
                }
            }

            // Nothing is saved and no event is raised when the hidden set did not change, e.g.
            // when all accounts are checked again while none were hidden.
            if (setOcultar.SetEquals(Ocultas))
            {
                return;
            }

            _Gravar(setOcultar);
            CALTARIX_Contas_Alteradas?.Invoke(this, EventArgs.Empty);
        }
    }
}

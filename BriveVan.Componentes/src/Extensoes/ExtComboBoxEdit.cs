/*
 * Extension methods that fill DevExpress ComboBoxEdit controls and RepositoryItemComboBox grid
 * editors with Dicionario items, each a key plus display text, and that read or set the selection
 * by key. Most loaders get a DataSet from a domain class, a SQL query or a stored procedure and
 * pass it to _Carregar_ComboBoxEdit, which formats each row through a {0}/{1}/{2} pattern; the
 * others build fixed lists or format rows themselves. Loaders append to the list unless they call
 * Items.Clear, so a caller reloading a control must clear it first. A per-control reserve, held in
 * a weak table and set only by the payment-type and user-group loaders, keeps hidden items that
 * CALTARIX_Posicionar_Item appends when a stored key is not in the visible list. Key "-1" marks
 * the placeholder or all-items entry throughout.
 */
using CALTARIX;
using CALTARIX.Exceptions.Std;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using CALTARIX.Resources.Idiomas;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal;
using BriveVan.Objetos.Pre_DFe.NFe;
using BriveVan.Objetos.Repositorio;
using BriveVan.Objetos.SPED;
using static BriveVan.Componentes.CALTARIXEndereco_Completo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// The class is static, so the reserve table below is shared by every control in the process,
    /// with one entry per control instance.
    /// </summary>
    public static class ExtComboBoxEdit
    {
        /// <summary>
        /// Default sTextoVazio for most loaders. It is shown as the "-1" item when bCarregar_Vazio
        /// is true. CALTARIX_Carregar_Repositorio uses its own sentinel default instead and swaps
        /// that for a resource label.
        /// </summary>
        public const string cntComboBoxEdit_textoVazio = @"<NÃO DEFINIDO>";
        /// <summary>
        /// Key of the all-rows item in the row-limit combo. CALTARIX_Pegar_Limite_Linhas returns it
        /// unchanged when that item is selected, and it is the only value below 1000 that the
        /// method can return.
        /// </summary>
        public const int cntLimite_Linhas_Todos = 0;


        #region " Métodos genéricos de Loading / Unloading " 

        /// <summary>
        /// Objeto travels with the item, e.g. the clsEstado attached by CALTARIX_Carregar_UF.
        /// </summary>
        public static void CALTARIX_Adicionar_Item(this ComboBoxEdit objComboBoxEdit, string ID, string Descricao, object Objeto)
        {
            // Items are appended in call order and no existing key is checked. Adding the same ID
            // twice gives two entries, and key lookups such as CALTARIX_Posicionar_Item stop at
            // the first one.
            objComboBoxEdit.Properties.Items.Add(new Dicionario(ID, Descricao, Objeto));
        }

        /// <summary>
        /// This two-argument form leaves the Dicionario with no attached object.
        /// </summary>
        public static void CALTARIX_Adicionar_Item(this ComboBoxEdit objComboBoxEdit, string ID, string Descricao)
        {
            objComboBoxEdit.Properties.Items.Add(new Dicionario(ID, Descricao));
        }

        /// <summary>
        /// Overload for grid in-place editors. A RepositoryItemComboBox has no selection of its
        /// own, so only its item list is touched.
        /// </summary>
        public static void CALTARIX_Adicionar_Item(this RepositoryItemComboBox objComboBoxEdit, string ID, string Descricao)
        {
            objComboBoxEdit.Items.Add(new Dicionario(ID, Descricao));
        }

        /// <summary>
        /// Per-control reserve of items that are not shown in the list but can still be selected by
        /// CALTARIX_Posicionar_Item when a stored ID points at them. The table holds its keys weakly, so
        /// a disposed and unreferenced ComboBoxEdit takes its reserve with it. Each control has at
        /// most one reserve, and the latest loader that sets it wins.
        /// </summary>
        private static readonly ConditionalWeakTable<ComboBoxEdit, List<Dicionario>> myReserva = new ConditionalWeakTable<ComboBoxEdit, List<Dicionario>>();

        /// <summary>
        /// Replaces the control's reserve in two steps. ConditionalWeakTable.Add throws when the
        /// key is already present, so the old entry is removed first. Remove on a key that is
        /// absent just returns false.
        /// </summary>
        private static void _Definir_Reserva(ComboBoxEdit comboBoxEdit, List<Dicionario> listReserva)
        {
            myReserva.Remove(comboBoxEdit);

            // An empty list leaves the control with no reserve. A reload in which every row is
            // visible therefore also drops hidden items from an earlier load.
            if (listReserva.Count > 0)
                myReserva.Add(comboBoxEdit, listReserva);
        }

        /// <summary>
        /// Selects the item whose key equals sID in three stages: the visible list, then an early
        /// exit for a blank ID, then the control's reserve. iPosicao_Vazia_SelectedIndex is where
        /// the selection ends up when no key matches. The default -1 clears the selection, and 0
        /// picks the first item, which is the placeholder when one was loaded.
        /// </summary>
        public static void CALTARIX_Posicionar_Item(this ComboBoxEdit objComboBoxEdit, string sID, int iPosicao_Vazia_SelectedIndex = -1)
        {
           
            // This is set before the search, so a miss leaves the fallback position instead of
            // whatever was selected before the call.
            objComboBoxEdit.SelectedIndex = iPosicao_Vazia_SelectedIndex;

            for (int i = 0; i < objComboBoxEdit.Properties.Items.Count; i++)
            {
                // The comparison is exact, case-sensitive string equality, so key "10" does not
                // match " 10". When keys repeat, the first match wins.
                if (Dicionario.Pegar_Chave(objComboBoxEdit.Properties.Items[i]) == sID)
                {
                    objComboBoxEdit.SelectedIndex = i;
                    return;
                }
            }

            // A blank ID never consults the reserve, so for it the fallback position set above is
            // final.
            if (string.IsNullOrWhiteSpace(sID))
                return;

            // The reserve belongs to whichever loader last called _Definir_Reserva on this
            // control. Loaders that do not call it leave an earlier reserve in place, and that
            // reserve still applies here.
            if (myReserva.TryGetValue(objComboBoxEdit, out List<Dicionario> lista))
            {
                var item = lista.FirstOrDefault(d => Dicionario.Pegar_Chave(d) == sID);
                if (item != null)
                {
                    // The reserve item is appended to the visible list and stays there. A later
                    // call with the same ID finds it in the loop above and does not add it again.
                    // The item also remains in the reserve list.
                    objComboBoxEdit.Properties.Items.Add(item);

                    // The appended item is always last. For example, with five visible items the
                    // reserve item lands at index 5 and is selected there.
                    objComboBoxEdit.SelectedIndex = objComboBoxEdit.Properties.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Selects the item only when the list holds exactly one. A list with a placeholder and one
        /// real row has two items and is left as it is.
        /// </summary>
        public static void CALTARIX_Posicionar_Item_Unico(this ComboBoxEdit objComboBoxEdit)
        {
            if (objComboBoxEdit.Properties.Items.Count == 1)
            {
                objComboBoxEdit.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Removes only the first item with the key, so any repeats of that key stay. An ID with no
        /// match does nothing. The reserve is not touched, so an item that came from the reserve
        /// can be appended again later by CALTARIX_Posicionar_Item.
        /// </summary>
        public static void CALTARIX_Remover_Item(this ComboBoxEdit objComboBoxEdit, string sID)
        {
            for (int i = 0; i < objComboBoxEdit.Properties.Items.Count; i++)
            {
                if (Dicionario.Pegar_Chave(objComboBoxEdit.Properties.Items[i]) == sID)
                {
                    objComboBoxEdit.Properties.Items.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Null covers two cases because of the as cast: nothing is selected, or the selected item
        /// is of another type.
        /// </summary>
        public static Dicionario CALTARIX_Pegar_Item(this ComboBoxEdit objComboBoxEdit)
        {
            if (objComboBoxEdit.SelectedItem != null)
                return objComboBoxEdit.SelectedItem as Dicionario;
            else
                return null;
        }

        #endregion

        #region " CALTARIX - Comboboxes/repositorios padronizados "

        /// <summary>
        /// Carrega as opções de limite de linhas (incluindo a opção "todos")
        /// </summary>
        /// <param name="comboBoxEdit"></param>
        /// <param name="iPadrao">Valor padrão (caso não haja o item escolhido na lista)</param>
        public static void CALTARIX_Carregar_Limite_Linhas(this ComboBoxEdit comboBoxEdit, int iPadrao = 1000)
        {
            // Fixed option list. Keys are the plain numbers and display texts use N0 formatting,
            // so 10000 is stored as key "10000" and shown with the current culture's thousands
            // separator.
            int[] _opcoes = { 1000, 2000, 5000, 10000, 50000, 100000 };

            // BeginUpdate/EndUpdate is wrapped in try/finally so the control does not stay in
            // update mode if adding an item throws.
            comboBoxEdit.Properties.BeginUpdate();
            try
            {
                // Unlike most loaders in this class, this one clears first, so calling it twice
                // does not duplicate the options.
                comboBoxEdit.Properties.Items.Clear();

                foreach (var limite in _opcoes)
                    comboBoxEdit.CALTARIX_Adicionar_Item(limite.ToString(), limite.ToString("N0"));

                // Key "0" matches cntLimite_Linhas_Todos, which CALTARIX_Pegar_Limite_Linhas returns
                // unchanged.
                comboBoxEdit.CALTARIX_Adicionar_Item(cntLimite_Linhas_Todos.ToString(), Compartilhado.RES_LBL_00020);
            }
            finally
            {
                comboBoxEdit.Properties.EndUpdate();
            }

            // The default is selected after the list is built. The fallback 0 means a default that
            // is not among the options selects the first item. For example, iPadrao 3000 finds no
            // key "3000" and shows 1,000, while iPadrao 0 selects the all-rows item.
            comboBoxEdit.CALTARIX_Posicionar_Item(iPadrao.ToString(), 0);
        }

        /// <summary>
        /// Retorna o limite de linhas do ComboBoxEdit carregado pelo CALTARIX_Carregar_Limite_Linhas.
        /// </summary>
        /// <remarks>
        /// - Se for "Todos", retorna <see cref="cntLimite_Linhas_Todos"/>.<br/>
        /// - Se não houver seleção ou valor não numérico, retorna o padrão (1000).
        /// </remarks>
        public static int CALTARIX_Pegar_Limite_Linhas(this ComboBoxEdit comboBoxEdit)
        {
            var _item = comboBoxEdit.CALTARIX_Pegar_Item();
            // Parses the selected key back to an int. Key "5000" gives 5000 and key "0" gives 0.
            // No selection, a non-numeric key or a negative value gives 1000, which is the first
            // option and not whatever iPadrao was at load time.
            return _item == null || !int.TryParse(_item.Chave, out int limite) || limite < 0 ? 1000 : limite;
        }

        #region "comboBoxEdit"

        public static void CALTARIX_Carregar_Repositorio(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = @"<FUNÇÃO DESABILITADA>")
        {
            // The default parameter text works as a sentinel. It is swapped for the resource label
            // only when the caller leaves it unchanged, so any text the caller supplies is kept.
            if (sTextoVazio == @"<FUNÇÃO DESABILITADA>")
                sTextoVazio = Compartilhado.RES_LBL_00053;

            DataSet dsQry = clsRepositorio_Local.Carregar_Todos(objConexao);
            // The code slot holds rpool_label and the description slot holds rpool_index_unidade.
            // The pattern's "\\" is one backslash, so label L with unit U shows "L (U:\)", keyed
            // by rpool_id.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "rpool_id", "rpool_label", "rpool_index_unidade", "{1} ({2}:\\)");
        }

        public static void CALTARIX_Carregar_EDI_Esquema(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, string sEdies_Nome_Iniciando_Com)
        {
            // Single quotes in the prefix are doubled before it goes into the LIKE literal. A null
            // prefix becomes empty, and with the trailing % that matches every name. Rows are
            // ordered by edies_id.
            string query = @"SELECT * FROM EDI_Esquema WHERE edies_nome LIKE '" + (sEdies_Nome_Iniciando_Com ?? string.Empty).Replace("'", "''") + "%' ORDER BY edies_id";
            DataSet dsQry = objConexao.Carregar_DataSet(query);

            // The style is set so the user can only pick listed items. This loader neither clears
            // the list nor offers a placeholder.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            comboBoxEdit.Properties.BeginUpdate();

            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                int _id = Convert.ToInt32(dr["edies_id"]);

                // Negative IDs get the CUSTOMIZADO prefix, while zero and positive IDs show the
                // name alone. For example, ID -3 with name N shows "CUSTOMIZADO | N" under key
                // "-3".
                if (_id < 0)
                    comboBoxEdit.CALTARIX_Adicionar_Item(_id.ToString(), $"CUSTOMIZADO | {dr["edies_nome"]}");
                else
                    comboBoxEdit.CALTARIX_Adicionar_Item(_id.ToString(), $"{dr["edies_nome"]}");
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Key and code are both contp_id, and only the name is shown.
        /// </summary>
        public static void CALTARIX_Carregar_Tipo_Cotacao_Online(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCotacao_Online_Tipo.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "contp_id", "contp_id", "contp_nome", "{2}");
        }

        /// <summary>
        /// Loads the same data as the ComboBoxEdit overload but sends it to the
        /// RepositoryItemComboBox loader, which adds the placeholder without selecting it.
        /// </summary>
        public static void CALTARIX_Carregar_Tipo_Cotacao_Online(this RepositoryItemComboBox comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCotacao_Online_Tipo.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "contp_id", "contp_id", "contp_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Tipo_Fornecedor(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsTipo_Fornecedor.Carregar_Todos(objConexao);
            // The key is dity_pkey but the text shows dity_code, so the stored value and the
            // visible code can differ. Code C with description D shows "C - D".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "dity_pkey", "dity_code", "dity_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Canal_de_Atendimento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCanal_Atendimento.Carregar_Todos(objConexao);
            // The key column doubles as the code column, and with pattern {2} only canat_nome is
            // visible.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "canat_id", "canat_id", "canat_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Canal_de_Captacao(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCRM_Canal.Carregar_Todos(objConexao);
            // Keyed by cana_pkey; only cana_desc is shown.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cana_pkey", "cana_pkey", "cana_desc", "{2}");
        }

        public static void CALTARIX_Carregar_CRM_Previsao_Fechamento_Prazo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCRM_Previsao_Fechamento_Prazo.Carregar_Todos(objConexao);
            // The CRM lookups that follow all key by their id column and show only the name.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cpfpz_id", "cpfpz_id", "cpfpz_nome", "{2}");
        }

        public static void CALTARIX_Carregar_CRM_Previsao_Fechamento_Probabilidade(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCRM_Previsao_Fechamento_Probabilidade.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cpfpb_id", "cpfpb_id", "cpfpb_nome", "{2}");
        }

        public static void CALTARIX_Carregar_CRM_Classificacao_Alinhamento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCRM_Classificacao_Alinhamento.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "crcal_id", "crcal_id", "crcal_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Produto_Esquema_Codigo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = Objetos.clsProduto_Esquema_Codigo.Carregar_Todos(objConexao);
            // Keyed by paco_pkey. The pattern {2} leaves paco_code out of the text even though it
            // is passed as the code.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "paco_pkey", "paco_code", "paco_desc", "{2}");
        }

        public static void CALTARIX_Carregar_SPED_Tipo_Item(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsSPED_Tipo_Item.Carregar_Todos(objConexao);
            // The key column doubles as the code, so the text reads "key - description". For
            // example, key K with description D shows "K - D".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "spti_pkey", "spti_pkey", "spti_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_CST_ICMS_Origem(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCST_ICMS_Origem.Carregar_Todos(objConexao);
            // The CST, CSOSN and IPI loaders from here on share this shape: the pkey is both key
            // and visible code in front of the description.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "stra_pkey", "stra_pkey", "stra_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_CST_ICMS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCST_ICMS.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "sitr_pkey", "sitr_pkey", "sitr_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_CST_PIS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCST_PIS.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cstp_pkey", "cstp_pkey", "cstp_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_CST_COFINS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCST_COFINS.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cstc_pkey", "cstc_pkey", "cstc_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_SPED_Codigo_Enquadramento_IPI(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsSPED_Codigo_Enquadramento_IPI.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "spcei_id", "spcei_id", "spcei_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_CST_IPI(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCST_IPI.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "csti_pkey", "csti_pkey", "csti_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_CSOSN(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCSOSN.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cson_pkey", "cson_pkey", "cson_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_DFe_NFe_Tipo_Coleta(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsPre_DFe_NFe_Tipo_Coleta.Carregar_Todos(objConexao);
            // Uses the same "id - name" layout for the collection types.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "pdtcl_id", "pdtcl_id", "pdtcl_nome", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Consulta_SQL(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, BriveVan.Objetos.clsConsulta_SQL.eCarregar_Todos_Filtro Filtro, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            // Filtro goes to clsConsulta_SQL.Carregar_Todos_Disparador to choose the rows, and
            // only sqlqr_nome is displayed.
            DataSet dsQry = clsConsulta_SQL.Carregar_Todos_Disparador(objConexao, Filtro);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "sqlqr_id", "sqlqr_id", "sqlqr_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Tipo_Pedido_Compra(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsTipo_Pedido_Compra.Carregar_Todos(objConexao);
            // Purchase-order type and status both key by their id and show only the text column.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "buypo_id", "buypo_id", "buypo_desc", "{2}");
        }

        public static void CALTARIX_Carregar_Status_Pedido_Compra(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsStatus_Pedido_Compra.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "buyst_id", "buyst_id", "buyst_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Carteira_Titulo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsCarteira_Titulo.Carregar_Todos(objConexao);
            // Keyed by acpo_pkey but displaying acpo_code in front of the description, like the
            // other pkey/code tables.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "acpo_pkey", "acpo_code", "acpo_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Bandeira_Cartao(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            // Rows come from clsConta_Bancaria_Cartao.Carregar_Bandeiras instead of a
            // Carregar_Todos method. Only crca_desc is shown, keyed by crca_pkey.
            DataSet dsQry = Objetos.clsConta_Bancaria_Cartao.Carregar_Bandeiras(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "crca_pkey", "crca_code", "crca_desc", "{2}");
        }

        public static void CALTARIX_Carregar_Evento_FollowUp_Categoria(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsEvento_FollowUp_Categoria.Carregar_Todos(objConexao);
            // Keyed by crmc_pkey; crmc_code is passed but not shown by the {2} pattern.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "crmc_pkey", "crmc_code", "crmc_desc", "{2}");
        }

        public static void CALTARIX_Carregar_Evento_FollowUp_Categoria(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsEvento_FollowUp_Categoria.eBool Exibir_Evento_Livre, clsEvento_FollowUp_Categoria.eBool Exibir_Evento_OS, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            // This overload passes the two eBool filters through to Carregar_Todos. Keys and
            // display match the unfiltered overload.
            DataSet dsQry = clsEvento_FollowUp_Categoria.Carregar_Todos(objConexao, Exibir_Evento_Livre, Exibir_Evento_OS);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "crmc_pkey", "crmc_code", "crmc_desc", "{2}");
        }

        /// <summary>
        /// Carrega os tipos de pagamento. Por padrão, 
        /// traz apenas os disponíveis para uso.
        /// </summary>
        public static void CALTARIX_Carregar_Tipo_Pagamento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, BriveVan.Objetos.clsTipo_Pagamento.eCarregar_Uso Uso, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio, bool bIncluir_Inativos = false)
        {
            // Builds the items here instead of using the shared loader, because rows that are not
            // offered for the requested Uso must go to the reserve and not to the list.
            DataSet dsQry = BriveVan.Objetos.clsTipo_Pagamento.Carregar_Para_Uso(objConexao, Uso, bIncluir_Inativos);
            // Collects the hidden rows. It is handed to _Definir_Reserva only after EndUpdate and
            // replaces any earlier reserve on this control.
            var reserva = new List<Dicionario>();

            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                // The placeholder is selected at once and stays selected until a later
                // CALTARIX_Posicionar_Item call changes it. This holds only when the control
                // started empty.
                comboBoxEdit.SelectedIndex = 0;
            }

            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                string _pkey = dr["acpa_pkey"].ToString();
                // Code and name are trimmed here, unlike in the shared loader. The text is "code -
                // name", keyed by acpa_pkey.
                string _desc = $"{dr["acpa_code"].ToString().Trim()} - {dr["acpa_nome"].ToString().Trim()}";

                // Offered rows go straight into the visible list. The others get a suffix saying
                // why they are hidden and only become visible through the reserve.
                if (Convert.ToBoolean(dr["oferecido"]))
                {
                    comboBoxEdit.CALTARIX_Adicionar_Item(_pkey, _desc);
                }
                else
                {
                    // Suffix rule: an inactive row gets "(inativo)" only when inactives were not
                    // requested. Otherwise uso_pagar_receber decides: 1 gives the receivable-only
                    // text and any other value gives the payable-only text. For example, an active
                    // row that is not offered, with uso 1, shows "code - name (só contas a
                    // receber)" once it is positioned from the reserve.
                    if (Convert.ToBoolean(dr["inativo"]) && !bIncluir_Inativos)
                        _desc += @" (inativo)";
                    else if (Convert.ToInt32(dr["uso_pagar_receber"]) == 1)
                        _desc += @" (só contas a receber)";
                    else
                        _desc += @" (só contas a pagar)";

                    reserva.Add(new Dicionario(_pkey, _desc));
                }
            }

            comboBoxEdit.Properties.EndUpdate();

            // Called even when nothing was hidden. The empty list then removes any reserve left by
            // an earlier load.
            _Definir_Reserva(comboBoxEdit, reserva);
        }

        public static void CALTARIX_Carregar_OS_Interna_Tipo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsOS_Interna_Tipo.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "tosi_pkey", "tosi_code", "tosi_desc", "{1} - {2}");
        }

        /// <summary>
        /// Loads problem rows from sp_Negocios_Problemas_OS_Interna_Disponiveis. Rows that are no
        /// longer available stay visible with a note. It then selects one row and returns how many
        /// rows are available.
        /// </summary>
        public static int CALTARIX_Carregar_OS_Interna_Problema(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, string sTipo_ID, string sEquipamento_ID, int iOS_ID = int.MinValue, string sManter_ID = "")
        {
            var qParam = new Stored_Procedure("sp_Negocios_Problemas_OS_Interna_Disponiveis");
            // A blank type or equipment ID is sent as DBNull, not as an empty string.
            qParam.Adicionar_Parametro("@tosi_pkey", SqlDbType.Char, sTipo_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)sTipo_ID);
            qParam.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, sEquipamento_ID.IsNullOrWhiteSpace() ? DBNull.Value : (object)sEquipamento_ID);
            // int.MinValue is the no-ID sentinel for iOS_ID and is sent as DBNull. Any other
            // value, including 0 or a negative number, is sent as given.
            qParam.Adicionar_Parametro("@osin_id", SqlDbType.Int, iOS_ID == int.MinValue ? DBNull.Value : (object)iOS_ID);

            // Carregar_Stored_Procedure fills qParam.Retorno_DataSet, which the loop below reads.
            objConexao.Carregar_Stored_Procedure(qParam);

            // _dispo counts rows whose disponivel is true. _dispo_atual holds the osip_id of the
            // row flagged atual, and if several rows are flagged the last one is kept.
            int _dispo = 0;
            string _dispo_atual = string.Empty;

            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();
            // Clears first, so the list shows only this call's rows. No placeholder is added.
            comboBoxEdit.Properties.Items.Clear();

            foreach (DataRow dr in qParam.Retorno_DataSet.Tables[0].Rows)
            {
                bool _eDispo = Convert.ToBoolean(dr["disponivel"]);

                if (_eDispo)
                    _dispo++;

                if (Convert.ToBoolean(dr["atual"]))
                    _dispo_atual = dr["osip_id"].ToString();

                string _descr = dr["osip_descricao"].ToString().Trim();

                // Unavailable rows stay in the list, marked only by the suffix, and they do not
                // count toward the return value.
                if (!_eDispo)
                    _descr += @" (não é mais oferecido para este tipo e equipamento)";

                comboBoxEdit.CALTARIX_Adicionar_Item(dr["osip_id"].ToString(), _descr);
            }

            comboBoxEdit.Properties.EndUpdate();
            // Prefers sManter_ID and otherwise uses the atual row. The fallback -1 leaves no
            // selection on a miss.
            comboBoxEdit.CALTARIX_Posicionar_Item(!sManter_ID.IsNullOrWhiteSpace() ? sManter_ID : _dispo_atual, -1);

            // When sManter_ID was given but not found, it retries with the atual row. Example:
            // rows A (available, atual), B (unavailable) and C (available). sManter_ID "B" selects
            // B, and "Z" misses and falls back to A. The method returns 2 in both cases.
            if (comboBoxEdit.SelectedIndex < 0 && !sManter_ID.IsNullOrWhiteSpace())
                comboBoxEdit.CALTARIX_Posicionar_Item(_dispo_atual);

            return _dispo;
        }

        public static void CALTARIX_Carregar_Tipo_Projeto(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsTipo_Projeto.Carregar_Todos(objConexao);
            // Project type and status, like stock turnover below, key by id and show only the
            // name.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "tproj_id", "tproj_id", "tproj_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Status_Projeto(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsStatus_Projeto.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "stprj_id", "stprj_id", "stprj_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Tipo_Giro_Estoque(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsTipo_Giro_Estoque.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "tpgir_id", "tpgir_id", "tpgir_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Pre_DFe_Marcacoes(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, int nivel, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            // nivel is passed straight to clsPre_DFe_NFe_Marcacoes.Carregar_Todos to pick the
            // rows.
            DataSet dsQry = clsPre_DFe_NFe_Marcacoes.Carregar_Todos(objConexao, nivel);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "pdtag_id", "pdtag_id", "pdtag_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Moeda(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio, clsMoeda.eCarregarTodosOpt opt = clsMoeda.eCarregarTodosOpt.Todos, bool bExibir_Codigo = false)
        {
            DataSet dsQry = clsMoeda.Carregar_Todos(objConexao, opt);

            // Descriptions are trimmed in the returned DataSet itself before loading, because the
            // shared loader formats the raw ToString values.
            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                dr["mone_desc"] = dr["mone_desc"].ToString().Trim();
            }

            // bExibir_Codigo switches the text from the description alone to "pkey - description",
            // because the code slot holds mone_pkey.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "mone_pkey", "mone_pkey", "mone_desc", bExibir_Codigo ? "{1} - {2}" : "{2}");
        }

        public static void CALTARIX_Carregar_Requisicao_Situacao(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsRequisicao_Compra_Situacao.Carregar_Todos(objConexao);
            // Situation rows show "id - name", keyed by rqstt_id.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "rqstt_id", "rqstt_id", "rqstt_nome", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Serie_Fiscal(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsSerie_Fiscal.Carregar_Todos(objConexao);
            // Unfiltered series list, shown as "pkey - name".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "seri_pkey", "seri_pkey", "seri_name", "{1} - {2}");
        }
        public static void CALTARIX_Carregar_Serie_Fiscal(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, string[] Modelos, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            // Loads every series and then filters by model in memory.
            DataSet dsQry = clsSerie_Fiscal.Carregar_Todos(objConexao);
            DataTable dt = dsQry.Tables[0];

            // Walks backward so RemoveAt does not shift rows that have not been checked yet. A row
            // stays only when its trimmed seri_modelo exactly equals one entry of Modelos, so an
            // empty array removes every row.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                if (!Modelos.Contains(dt.Rows[i]["seri_modelo"].ToString().Trim()))
                    dt.Rows.RemoveAt(i);
            }

            // The filtered table is loaded with the same columns and pattern as the unfiltered
            // overload.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "seri_pkey", "seri_pkey", "seri_name", "{1} - {2}");
        }

        public static clsSerie_Fiscal CALTARIX_Pegar_Serie_Fiscal(this ComboBoxEdit comboBoxEdit)
        {
            Dicionario dic = comboBoxEdit.CALTARIX_Pegar_Item();
            // Returns null when nothing is selected and for the "-1" placeholder. Otherwise it
            // builds a new clsSerie_Fiscal on the current session with only ID set, taken from the
            // key.
            return dic is null || dic.Chave == "-1" ? null : new clsSerie_Fiscal(GlobalUtil.Sessao.Sessao_Atual) { ID = dic.Chave };
        }

        /// <summary>
        /// This filial overload builds its items itself so it can select the row flagged
        /// seri_default while loading.
        /// </summary>
        public static void CALTARIX_Carregar_Serie_Fiscal(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsFilial filial, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            var sPatternItem = "{1} - {2}";
            DataSet dsQry = clsSerie_Fiscal.Carregar_Todos(objConexao, filial);

            string campo_ID = "seri_pkey", campo_Codigo = "seri_pkey", campo_Descricao = "seri_name";

            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                comboBoxEdit.SelectedIndex = 0;
            }

            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item(dr[campo_ID].ToString(),
                                                String.Format(sPatternItem,
                                                              dr[campo_ID].ToString(),
                                                              dr[campo_Codigo].ToString(),
                                                              dr[campo_Descricao].ToString()));

                // The update block is closed before selecting and reopened afterward, so the
                // selection is set outside BeginUpdate/EndUpdate. With several default rows the
                // last one wins, and any default replaces a selected placeholder.
                if (Convert.ToBoolean(dr["seri_default"]))
                {
                    comboBoxEdit.Properties.EndUpdate();
                    comboBoxEdit.SelectedIndex = comboBoxEdit.Properties.Items.Count - 1;
                    comboBoxEdit.Properties.BeginUpdate();
                }
            }

            comboBoxEdit.Properties.EndUpdate();

            // Selects a lone item. With a placeholder and no rows, the placeholder is the lone
            // item and is already selected.
            if (comboBoxEdit.Properties.Items.Count == 1)
                comboBoxEdit.SelectedIndex = 0;
        }

        public static void CALTARIX_Carregar_Contato_Clientes(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsCliente cliente, bool comboBoxEdit_Editavel = true, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = Objetos.clsContato.Carregar_Todos(objConexao, cliente);
            // The contact list is keyed by cont_id and shows cont_desc.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cont_id", "cont_id", "cont_desc", "{2}");

            // Must run after the shared loader, which always sets DisableTextEditor. Standard then
            // lets the user type a contact that is not in the list.
            if (comboBoxEdit_Editavel)
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        public static void CALTARIX_Carregar_Contato_Fornecedores(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsFornecedor fornecedor, bool comboBoxEdit_Editavel = true, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = Objetos.clsContato.Carregar_Todos(objConexao, fornecedor);
            // Same as the client overload, but the supplier is passed to
            // clsContato.Carregar_Todos.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cont_id", "cont_id", "cont_desc", "{2}");

            if (comboBoxEdit_Editavel)
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        public static void CALTARIX_Carregar_Contato_Transportadoras(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsTransportadora transportadora, bool comboBoxEdit_Editavel = true, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = Objetos.clsContato.Carregar_Todos(objConexao, transportadora);
            // Same again with the carrier. The editable switch follows the loader for the same
            // reason.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cont_id", "cont_id", "cont_desc", "{2}");

            if (comboBoxEdit_Editavel)
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        /// <summary>
        /// Builds a list of up to ten price lists from parameters, plus a contract entry. It
        /// neither clears the list nor uses the shared loader.
        /// </summary>
        public static void CALTARIX_Carregar_Lista_Preco(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            if (bCarregar_Vazio)
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);

            for (int i = 1; i <= 10; i++)
            {
                // The padded number from CALTARIX_Preencher_Zeros(2) builds the inactive-flag
                // parameter name and the default label. The PRICE_{i}_NAME parameter and the item
                // key use the unpadded i.
                string _price = i.ToString().CALTARIX_Preencher_Zeros(2);
                // A list is hidden only when its parameter value is exactly "1". The default "0"
                // or any other value keeps it. Each loop pass reads one or two parameters.
                string sInativa = clsParametro.Pegar(objConexao, $@"LISTA_PRECO_{_price}_INATIVO", "0").Valor.ToString();

                if (sInativa != @"1")
                {
                    string sListName = clsParametro.Pegar(objConexao, $@"PRICE_{i}_NAME", $@"Lista {_price}").Valor.ToString();
                    comboBoxEdit.CALTARIX_Adicionar_Item(i.ToString(), sListName);
                }
            }

            // The contract item with key "0" is always added last, after the active lists.
            comboBoxEdit.CALTARIX_Adicionar_Item("0", @"DE CONTRATO");
            // On an empty control, index 0 is the placeholder when one was requested. Otherwise it
            // is the first active list, or the contract item when all ten lists are inactive.
            comboBoxEdit.SelectedIndex = 0;
            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Builds a list whose first entry is an all-events item keyed "-1", followed by the event
        /// types.
        /// </summary>
        public static void CALTARIX_Carregar_Tipo_Evento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao)
        {
            string _sql = @"SELECT * FROM CALTARIX_Tipo_Evento ORDER BY cpdtv_nome";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);

            comboBoxEdit.Properties.BeginUpdate();
            comboBoxEdit.Properties.Items.Add(new Dicionario("-1", Compartilhado.RES_LBL_00020));
            comboBoxEdit.Properties.EndUpdate();

            // Passes false for the placeholder because the "-1" entry added above already heads
            // the list. Types show "id - name".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, false, "", dsQry, "cpdtv_id", "cpdtv_id", "cpdtv_nome", "{1} - {2}");
            // Selects the "-1" entry when the control started empty.
            comboBoxEdit.SelectedIndex = 0;
        }

        public static void CALTARIX_Carregar_UF(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = @"")
        {
            // The procedure returns two tables. Tables[0] holds the states, and row 0 of Tables[1]
            // holds Qtde_Paises, which decides the label format.
            Stored_Procedure qParam = new Stored_Procedure("sp_Componentes_Util_ComboBoxEdit_Carregar_UF");

            objConexao.Carregar_Stored_Procedure(qParam);

            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                comboBoxEdit.SelectedIndex = 0;
            }

            // Country names are added only when there is more than one country. With a single
            // country, labels are just the clsEstado text.
            bool bExibir_NomePais = Convert.ToInt16(qParam.Retorno_DataSet.Tables[1].Rows[0]["Qtde_Paises"]) > 1;

            foreach (DataRow dr in qParam.Retorno_DataSet.Tables[0].Rows)
            {
                clsEstado estado = new clsEstado();
                estado.Nome = dr["stap_desc"].ToString();
                // The trimmed Sigla is the key, so CALTARIX_Posicionar_Item looks states up by
                // that short code. Equal siglas from different countries give equal keys, and the
                // first one is selected.
                estado.Sigla = dr["stap_alia"].ToString().Trim();
                estado.Pais_Nome = dr["coun_desc"].ToString();
                estado.Pais_ID = dr["stap_coun_fkey"].ToString();

                // Sigla "EX" never gets a country suffix, and neither does any row in
                // single-country mode. Each item carries its clsEstado, which can be reached from
                // the selected Dicionario.
                if (!bExibir_NomePais || estado.Sigla == @"EX")
                    comboBoxEdit.CALTARIX_Adicionar_Item(estado.Sigla, estado.ToString(), estado);
                else
                {
                    // The trimmed coun_desc is compared exactly and case-sensitively with
                    // "BRASIL". Matching rows show coun_desc and all others show coun_desc_en.
                    if (dr["coun_desc"].ToString().Trim() == @"BRASIL")
                        comboBoxEdit.CALTARIX_Adicionar_Item(estado.Sigla, $"{estado} <{dr["coun_desc"]}>", estado);
                    else
                        comboBoxEdit.CALTARIX_Adicionar_Item(estado.Sigla, $"{estado} <{dr["coun_desc_en"]}>", estado);
                }
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Fixed ICMS/ISSQN list with no database access. Keys are short codes or rates; for
        /// example, "8,4" is keyed with a comma and shown as 8,40%.
        /// </summary>
        public static void CALTARIX_Carregar_ECF_ICMS(this ComboBoxEdit comboBoxEdit)
        {
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            comboBoxEdit.Properties.Items.Add(new Dicionario("N/A", @"N/A - Não se Aplica"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("II", @"II (Isenção ICMS)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("FF", @"FF (Substituição Tributária ICMS)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("NN", @"NN (Não Incidência ICMS)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("SI", @"SI (Isenção ISSQN)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("SF", @"SF (Substituição Tributária ISSQN)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("SN", @"SN (Não Incidência ISSQN)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("0", "0%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("7", "7%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("8,4", "8,40%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("12", "12%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("17", "17%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("18", "18%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("19", "19%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("25", "25%"));

            comboBoxEdit.Properties.EndUpdate();
            // Selected after EndUpdate, so on an empty control the first item, N/A, is chosen.
            comboBoxEdit.SelectedIndex = 0;
        }

        public static void CALTARIX_Carregar_Status_OS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsOrdem_Servico_Status.Carregar_Todos(objConexao);
            // Unfiltered status list. The key is osst_pkey and only osst_desc is shown.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "osst_pkey", "osst_code", "osst_desc", "{2}");
        }

        /// <summary>
        /// Uses the same default-row handling as the filial series loader, driven by osst_default,
        /// but does not select a lone item at the end.
        /// </summary>
        public static void CALTARIX_Carregar_Status_OS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsOrdem_Servico_Tipo tipo, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            var sPatternItem = "{2}";
            var dsQry = clsOrdem_Servico_Status.Carregar_Todos(objConexao, tipo);

            string campo_ID = "osst_pkey", campo_Codigo = "osst_code", campo_Descricao = "osst_desc";

            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                comboBoxEdit.SelectedIndex = 0;
            }

            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item(dr[campo_ID].ToString(),
                                                String.Format(sPatternItem,
                                                              dr[campo_ID].ToString(),
                                                              dr[campo_Codigo].ToString(),
                                                              dr[campo_Descricao].ToString()));

                // The last row with osst_default true ends up selected. With no such row, the
                // placeholder stays selected if one was added.
                if (Convert.ToBoolean(dr["osst_default"]))
                {
                    comboBoxEdit.Properties.EndUpdate();
                    comboBoxEdit.SelectedIndex = comboBoxEdit.Properties.Items.Count - 1;
                    comboBoxEdit.Properties.BeginUpdate();
                }
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        public static void CALTARIX_Carregar_Tipo_OS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsOrdem_Servico_Tipo.Carregar_Todos(objConexao);
            // Order-of-service types key by osti_pkey and show only the description.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "osti_pkey", "osti_code", "osti_desc", "{2}");
        }

        public static void CALTARIX_Carregar_SPED_Tipo_Frete(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsSPED_Tipo_Frete.Carregar_Todos(objConexao);
            // Freight types show "id - name".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "stfrt_id", "stfrt_id", "stfrt_nome", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Tipo_OP(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsOrdem_Producao_Tipo.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "poty_pkey", "poty_pkey", "poty_desc", "{2}");
        }

        public static void CALTARIX_Carregar_Status_OP(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsOrdem_Producao_Status.Carregar_Todos(objConexao);
            // Production-order type and status key by pkey and show only the description.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "post_pkey", "post_pkey", "post_desc", "{2}");
        }

        /// <summary>
        /// Reuses the packaging list without a placeholder, then switches to Standard so the user
        /// may type a value that is not listed. The order matters, because the loader sets
        /// DisableTextEditor.
        /// </summary>
        public static void CALTARIX_Carregar_Especie_Nota_Fiscal(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao)
        {
            comboBoxEdit.CALTARIX_Carregar_Embalagem_Despacho(objConexao, false, string.Empty);
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        public static void CALTARIX_Carregar_Embalagem_Despacho(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsEmbalagem_Despacho.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "embds_id", "embds_id", "embds_descricao", "{2}");
        }

        public static void CALTARIX_Carregar_Nacionalidade(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsNacionalidade.Carregar_Todos(objConexao);
            // Nationality, marital status and education level key by pkey and show only the
            // description; the code column is not shown.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "nati_pkey", "nati_code", "nati_desc", "{2}");
        }

        public static void CALTARIX_Carregar_Estado_Civil(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsEstado_Civil.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "mars_pkey", "mars_code", "mars_desc", "{2}");
        }

        public static void CALTARIX_Carregar_Grau_Instrucao(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsGrau_Instrucao.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "ilev_pkey", "ilev_code", "ilev_desc", "{2}");
        }

        public static void CALTARIX_Carregar_Perfil_Prazo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, string sGrupo_Especifico = "", bool Incluir_Inativos = false, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            // sGrupo_Especifico and Incluir_Inativos go straight to
            // clsPrazo_Perfil.Carregar_Todos, and an empty group is passed as given.
            DataSet dsQry = clsPrazo_Perfil.Carregar_Todos(objConexao, sGrupo_Especifico, Incluir_Inativos);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "prprf_id", "prprf_id", "prprf_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Posicao_Orcamento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsPosicao_Orcamento.Carregar_Todos(objConexao);
            // Budget positions show "code - description", keyed by bupo_pkey.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "bupo_pkey", "bupo_code", "bupo_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Grupos_Usuarios(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            Stored_Procedure qParam = new Stored_Procedure("sp_Componentes_Util_ComboBoxEdit_Carregar_Grupos_Usuarios");

            objConexao.Carregar_Stored_Procedure(qParam);

            List<Dicionario> reserva = new List<Dicionario>();

            // Clone copies the DataSet's structure without rows, so only the rows imported below
            // reach the list.
            DataSet dsRetorno = qParam.Retorno_DataSet.Clone();

            foreach (DataRow dr in qParam.Retorno_DataSet.Tables[0].Rows)
            {
                // Inactive groups go to the reserve with " (INATIVO)" after the trimmed name.
                // Active rows are copied into the clone unchanged.
                if (Convert.ToBoolean(dr["cgrp_inativo"]))
                    reserva.Add(new Dicionario(dr["cgrp_pkey"].ToString(),
                                               dr["cgrp_name"].ToString().Trim() + " (INATIVO)"));
                else
                    dsRetorno.Tables[0].ImportRow(dr);
            }

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsRetorno, "cgrp_pkey", "cgrp_pkey", "cgrp_name", "{2}");
            // The reserve is set after the shared loader. An empty reserve clears any earlier one.
            _Definir_Reserva(comboBoxEdit, reserva);
        }

        public static void CALTARIX_Carregar_Tipo_Pedido_Venda(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsTipo_Pedido_Venda.Carregar_Todos(objConexao);
            // Sale-order types key by sopo_pkey and show only sopo_desc.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "sopo_pkey", "sopo_code", "sopo_desc", "{2}");
        }

        public static void CALTARIX_Carregar_Perfil_Transporte(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsPerfil_Transporte.Carregar_Todos(objConexao);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "ptran_id", "ptran_id", "ptran_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Unidade_Medida(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsUnidade_Medida.Carregar_Todos(objConexao);
            // Units show "pkey - description", keyed by unme_pkey.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "unme_pkey", "unme_pkey", "unme_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Status_Liberacao_Customizado(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bApenas_Customizados, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry;
            // bApenas_Customizados chooses between two queries, and both are loaded with the same
            // columns and pattern.
            if (bApenas_Customizados)
                dsQry = clsPedido_Venda_Solicitacao_Status.Carregar_Todos_Customizados(objConexao);
            else
                dsQry = clsPedido_Venda_Solicitacao_Status.Carregar_Todos(objConexao);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "solst_id", "solst_id", "solst_nome", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Motivos_Prorrogacao_PV(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            // Motives come from a semicolon-separated parameter when it has content, and otherwise
            // from the distinct reasons already recorded.
            string _sMotivos = clsParametro.Pegar(objConexao, @"ERP_VENDAS_PV_MOTIVO_PRORROG", string.Empty).Valor.ToString();
            // The placeholder is added before BeginUpdate and is not selected here, unlike in the
            // shared loader.
            if (bCarregar_Vazio)
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);

            if (!_sMotivos.IsNullOrWhiteSpace())
            {
                // Example: "A; ;B" gives the items "A" and "B". Each trimmed motive is both key
                // and text, and a repeated motive appears twice.
                string[] _arrMotivos = _sMotivos.Split(';');

                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboBoxEdit.Properties.BeginUpdate();
                foreach (var motivo in _arrMotivos)
                {
                    if (!motivo.IsNullOrWhiteSpace())
                        comboBoxEdit.CALTARIX_Adicionar_Item(motivo.Trim(), motivo.Trim());
                }
                comboBoxEdit.Properties.EndUpdate();
            }
            else
            {
                string _sql = @"SELECT DISTINCT soip_reason FROM Sell_Order_Iten_Prorrogation";
                DataSet dsQry = objConexao.Carregar_DataSet(_sql);

                // This branch is editable so a new reason can be typed. The parameter branch is
                // pick-only.
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
                comboBoxEdit.Properties.BeginUpdate();
                foreach (DataRow dr in dsQry.Tables[0].Rows)
                {
                    // The trimmed reason text serves as both key and display.
                    comboBoxEdit.CALTARIX_Adicionar_Item(dr["soip_reason"].ToString().Trim(), dr["soip_reason"].ToString().Trim());
                }
                comboBoxEdit.Properties.EndUpdate();
            }
        }

        public static void CALTARIX_Carregar_Modelo_Fiscal(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsModelo_Fiscal.Carregar_Todos(objConexao);
            // The pattern "{0} | {1} - {2}" shows key, sigla and description; for example, key K,
            // sigla S and description D show "K | S - D".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "fimo_pkey", "fimo_sigla", "fimo_desc", "{0} | {1} - {2}");
        }

        public static void CALTARIX_Carregar_Movimento_Financeiro(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsTipo_Movimento_Financeiro.FT filtros, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsTipo_Movimento_Financeiro.Carregar_Todos(objConexao, filtros);
            // filtros is passed to clsTipo_Movimento_Financeiro.Carregar_Todos. Items are keyed by
            // mofi_pkey and shown as "code - description".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "mofi_pkey", "mofi_code", "mofi_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_SPED_NFe_finNFe(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            // Each SPED_NFe loader from here on reads a whole lookup table, ordered by its id
            // column, and shows "id - descrição" keyed by that id.
            string _sql = @"SELECT * FROM SPED_NFe_finNFe ORDER BY finNFe_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "finNFe_id", "finNFe_id", "finNFe_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_SPED_NFe_tpNFDebito(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT * FROM SPED_NFe_tpNFDebito ORDER BY tpNFDebito_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "tpNFDebito_id", "tpNFDebito_id", "tpNFDebito_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_SPED_NFe_tpNFCredito(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT * FROM SPED_NFe_tpNFCredito ORDER BY tpNFCredito_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "tpNFCredito_id", "tpNFCredito_id", "tpNFCredito_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_SPED_NFe_indPres(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT * FROM SPED_NFe_indPres ORDER BY indPres_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "indPres_id", "indPres_id", "indPres_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_SPED_NFe_indIntermed(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT * FROM SPED_NFe_indIntermed ORDER BY indIntermed_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "indIntermed_id", "indIntermed_id", "indIntermed_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_SPED_NFe_tpEnteGov(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT * FROM SPED_NFe_tpEnteGov ORDER BY tpEnteGov_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "tpEnteGov_id", "tpEnteGov_id", "tpEnteGov_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_SPED_NFe_CST_IBS_CBS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsSPED_NFe_CST_IBS_CBS.Carregar_Todos(objConexao);
            // Rows come from clsSPED_NFe_CST_IBS_CBS instead of an inline query, with the same "id
            // - description" layout.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cstic_id", "cstic_id", "cstic_descricao", "{1} - {2}");
        }

        /// <summary>
        /// Fixed CRT list that does not clear, so calling it on a filled control appends four more
        /// items. Keys "1" to "4" match the leading digit of each text.
        /// </summary>
        public static void CALTARIX_Carregar_SPED_NFe_CRT(this ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                comboBoxEdit.SelectedIndex = 0;
            }

            comboBoxEdit.CALTARIX_Adicionar_Item("1", "1-Simples Nacional");
            comboBoxEdit.CALTARIX_Adicionar_Item("2", "2-Simples Nacional - Excesso de Sublimite");
            comboBoxEdit.CALTARIX_Adicionar_Item("3", "3-Regime Normal");
            comboBoxEdit.CALTARIX_Adicionar_Item("4", "4-Simples Nacional - MEI");

            comboBoxEdit.Properties.EndUpdate();
        }

        public static void CALTARIX_Carregar_Situacao_Cliente(this ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            // Clears first. Keys are the clsCliente.eSituacao values converted to int strings, so
            // the selected key parses back to the enum's numeric value.
            comboBoxEdit.Properties.Items.Clear();

            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                comboBoxEdit.SelectedIndex = 0;
            }

            comboBoxEdit.CALTARIX_Adicionar_Item(Convert.ToInt32(clsCliente.eSituacao.Ativo).ToString(), "Ativo");
            comboBoxEdit.CALTARIX_Adicionar_Item(Convert.ToInt32(clsCliente.eSituacao.Inativo).ToString(), "Inativo");
            comboBoxEdit.CALTARIX_Adicionar_Item(Convert.ToInt32(clsCliente.eSituacao.Inativo_Em_Protesto).ToString(), "Inativo em Protesto");
            comboBoxEdit.CALTARIX_Adicionar_Item(Convert.ToInt32(clsCliente.eSituacao.Inativo_Em_Debito).ToString(), "Inativo em Débito");

            comboBoxEdit.Properties.EndUpdate();
        }

        public enum SPED_NFe_tpEmis_Modelo
        {
            /// <summary>
            /// Todos os modelos (NFCe/NFe)
            /// </summary>
            Todos = 0,
            /// <summary>
            /// Modelo NFe
            /// </summary>
            NFe_55 = 1,
            /// <summary>
            /// Modelo NFCe
            /// </summary>
            NFCe_65 = 2
        }

        public static void CALTARIX_Carregar_SPED_NFe_tpEmis(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, SPED_NFe_tpEmis_Modelo modelo_especifico, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            StringBuilder _sql = new StringBuilder();
            _sql.AppendLine(@"SELECT * FROM SPED_NFe_tpEmis");

            // WHERE is appended only for a specific model. Each AppendLine ends with a newline,
            // which keeps the clauses apart. For NFCe_65 the text is SELECT, WHERE, tpEmis_mod_65
            // = 1 and ORDER BY on four lines.
            if (modelo_especifico != SPED_NFe_tpEmis_Modelo.Todos)
                _sql.AppendLine(@"WHERE");

            if (modelo_especifico == SPED_NFe_tpEmis_Modelo.NFe_55)
                _sql.AppendLine(@"tpEmis_mod_55 = 1");
            else if (modelo_especifico == SPED_NFe_tpEmis_Modelo.NFCe_65)
                _sql.AppendLine(@"tpEmis_mod_65 = 1");

            _sql.AppendLine(@"ORDER BY tpEmis_id");

            DataSet dsQry = objConexao.Carregar_DataSet(_sql.ToString());

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "tpEmis_id", "tpEmis_id", "tpEmis_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_SPED_NFe_cCredPres(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT * FROM SPED_NFe_cCredPres ORDER BY crdpre_cCredPres";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);

            // crdpre_cCredPres serves as key, code and sort column.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "crdpre_cCredPres", "crdpre_cCredPres", "crdpre_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_CALTARIX_Etiquetas_Uso(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT * FROM CALTARIX_Etiquetas_Uso ORDER BY cetus_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);

            // Label uses show "id - name", keyed by cetus_id.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cetus_id", "cetus_id", "cetus_nome", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Tipo_Prorrogacao(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT tprrg_id, tprrg_descricao FROM Tipo_Prorrogacao ORDER BY tprrg_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);
            // The query selects only the two columns the loader reads, and the id fills both key
            // and code.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "tprrg_id", "tprrg_id", "tprrg_descricao", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Tipo_Cliente(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            DataSet dsQry = clsTipo_Cliente.Carregar_Todos(objConexao);
            // Keyed by cuty_code, so the stored value is the same code shown in the text.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "cuty_code", "cuty_code", "cuty_desc", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Tratativa_Fiscal_Tipo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT stftp_id, stftp_nome FROM Solicitacao_Tratativa_Fiscal_Tipo ORDER BY stftp_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);
            // The fiscal-handling lookups select only id and name; the id fills the key and code
            // slots.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "stftp_id", "stftp_id", "stftp_nome", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Tratativa_Fiscal_Retorno(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT stfsr_id, stfsr_nome FROM Solicitacao_Tratativa_Fiscal_Retorno ORDER BY stfsr_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "stfsr_id", "stfsr_id", "stfsr_nome", "{1} - {2}");
        }

        public static void CALTARIX_Carregar_Tratativa_Fiscal_Motivo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = ExtComboBoxEdit.cntComboBoxEdit_textoVazio)
        {
            string _sql = @"SELECT stfmt_id, stfmt_nome FROM Solicitacao_Tratativa_Fiscal_Motivo ORDER BY stfmt_id";
            DataSet dsQry = objConexao.Carregar_DataSet(_sql);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, dsQry, "stfmt_id", "stfmt_id", "stfmt_nome", "{1} - {2}");
        }

        #endregion

        /// <summary>
        /// Fills an editable combo with the distinct non-empty values of one column, trimmed and
        /// sorted, as typing suggestions.
        /// </summary>
        public static void CALTARIX_Carregar_Resumo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, string sTabela, string sCampo)
        {
            // Standard style lets the user type values that are not in the list.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            comboBoxEdit.Properties.BeginUpdate();

            // sTabela and sCampo are placed into the SQL text as given.
            var query = $"SELECT DISTINCT {sCampo} FROM {sTabela} WHERE ISNULL({sCampo}, '') <> '' ORDER BY {sCampo}";
            var dsQry = objConexao.Carregar_DataSet(query);

            // Items are plain strings, not Dicionario, so CALTARIX_Pegar_Item on this control returns
            // null. ISNULL excludes both NULL and empty values.
            foreach (DataRow drValores in dsQry.Tables[0].Rows)
            {
                // Surrounding spaces are cut after DISTINCT has run, so two stored values that
                // differ only in spacing can appear as the same text twice.
                comboBoxEdit.Properties.Items.Add(drValores[sCampo].ToString().Trim());
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Shared loader for ComboBoxEdit. It never clears the list, so items are appended to
        /// whatever is already there. CALTARIX_Carregar_Tipo_Evento relies on this to keep its own first
        /// item. Callers that reload must clear first. Format arguments are {0} = ID, {1} = code,
        /// {2} = description, each taken raw with ToString(), so DBNull shows as an empty string
        /// and nothing is trimmed. Example: "{1} - {2}" with code "A1" and description "Caixa"
        /// shows "A1 - Caixa" under key equal to the ID.
        /// </summary>
        private static void _Carregar_ComboBoxEdit(ConexaoSqlClient objConexao, ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio, string sTextoVazio, DataSet dsQry, string sCampo_ID, string sCampo_Codigo, string sCampo_Descricao, string sPattern_Exibicao, string sID_Default = @"")
        {
            // Forces pick-only style on every call. Loaders that allow typing reset it afterward,
            // as the contact loaders do.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            if (bCarregar_Vazio)
            {
                // The placeholder always uses key "-1". Readers such as CALTARIX_Pegar_Serie_Fiscal
                // treat that key as "nothing chosen".
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                // Index 0 is the placeholder only when the control started empty. On a filled
                // control it selects whatever item was already first.
                comboBoxEdit.SelectedIndex = 0;
            }

            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item(dr[sCampo_ID].ToString(),
                                                String.Format(sPattern_Exibicao,
                                                              dr[sCampo_ID].ToString(),
                                                              dr[sCampo_Codigo].ToString(),
                                                              dr[sCampo_Descricao].ToString()));
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// RepositoryItemComboBox variant with the same pattern and columns. There is no selection
        /// to set, so the placeholder is only added.
        /// </summary>
        private static void _Carregar_ComboBoxEdit(ConexaoSqlClient objConexao, RepositoryItemComboBox comboBoxEdit, bool bCarregar_Vazio, string sTextoVazio, DataSet dsQry, string sCampo_ID, string sCampo_Codigo, string sCampo_Descricao, string sPattern_Exibicao)
        {
            comboBoxEdit.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.BeginUpdate();

            if (bCarregar_Vazio)
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);

            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item(dr[sCampo_ID].ToString(),
                                                String.Format(sPattern_Exibicao,
                                                              dr[sCampo_ID].ToString(),
                                                              dr[sCampo_Codigo].ToString(),
                                                              dr[sCampo_Descricao].ToString()));
            }

            comboBoxEdit.EndUpdate();
        }

        #endregion

    }
}

/*
 * Fills DevExpress ComboBoxEdit and RepositoryItemComboBox editors with selectable items, and lets
 * callers select, remove and read items by their string key. Most loaders get a DataSet, from a
 * domain class's Carregar_Todos or from a literal SQL query, and pass it with three column names
 * and a format pattern to the private _Carregar_ComboBoxEdit. That helper locks the text editor,
 * optionally puts an item keyed "-1" first, and adds one Dicionario per row, keyed by the ID
 * column. The caption pattern receives the ID, code and description columns as {0}, {1} and {2}. A
 * few loaders build their items from parameters, a stored procedure or fixed lists instead. No
 * method here clears the list, so items already present stay ahead of the new ones.
 */
using CALTARIX;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Data;
using System.Windows.Forms;

using CALTARIX.Extensions;
using BriveVan.Objetos.SPED;
using BriveVan.Objetos.Pre_DFe.NFe;
using BriveVan.Objetos.Repositorio;
using System.Text;
using CALTARIXEndereco_Completo;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Holds only extension methods and one constant. Nothing is cached between calls, so each
    /// loader queries again, and the only shared state is the item list of the editor passed in.
    /// </summary>
    public static class ExtComboBoxEdit
    {
        #region CONSTANTES

        /// <summary>
        /// Default text for the optional empty first item used by most loaders.
        /// CALTARIX_Carregar_Repositorio and CALTARIX_Carregar_UF use their own defaults instead.
        /// </summary>
        public const string cntComboBoxEdit_textoVazio = "<NÃO DEFINIDO>";

        #endregion

        #region ADICIONAR / POSICIONAR

        /// <summary>
        /// Appends at the end of the list and attaches an extra object to the key and caption.
        /// Duplicate keys are not checked, so two items may share an ID, and key-based lookups then
        /// act on the first of them.
        /// </summary>
        public static void CALTARIX_Adicionar_Item(this ComboBoxEdit objComboBoxEdit, string ID, string Descricao, object Objeto)
        {
            objComboBoxEdit.Properties.Items.Add(new Dicionario(ID, Descricao, Objeto));
        }

        /// <summary>
        /// Key-and-caption overload that most loaders here use for database rows and for the "-1"
        /// empty item.
        /// </summary>
        public static void CALTARIX_Adicionar_Item(this ComboBoxEdit objComboBoxEdit, string ID, string Descricao)
        {
            objComboBoxEdit.Properties.Items.Add(new Dicionario(ID, Descricao));
        }

        /// <summary>
        /// Same as the overload above, for a RepositoryItemComboBox, whose Items collection is
        /// reached directly and not through Properties. It is used by the repository overload of
        /// _Carregar_ComboBoxEdit.
        /// </summary>
        public static void CALTARIX_Adicionar_Item(this RepositoryItemComboBox objComboBoxEdit, string ID, string Descricao)
        {
            objComboBoxEdit.Items.Add(new Dicionario(ID, Descricao));
        }

        /// <summary>
        /// Selects the first item whose key equals sID. Strings are compared exactly, so "7"
        /// matches neither "07" nor " 7". When nothing matches, the selection ends at
        /// iPosicao_Vazia_SelectedIndex: the default -1 clears it, and 0 falls back to a "-1" empty
        /// item added by a loader. Example: keys "-1", "3", "7" with sID "7" select index 2; sID
        /// "9" with fallback 0 selects the empty item.
        /// </summary>
        public static void CALTARIX_Posicionar_Item(this ComboBoxEdit objComboBoxEdit, string sID, int iPosicao_Vazia_SelectedIndex = -1)
        {
            // Setting the fallback before the scan stops an earlier selection from surviving a
            // lookup that finds nothing.
            objComboBoxEdit.SelectedIndex = iPosicao_Vazia_SelectedIndex;
            for (int i = 0; i < objComboBoxEdit.Properties.Items.Count; i++)
            {
                if (Dicionario.Pegar_Chave(objComboBoxEdit.Properties.Items[i]) == sID)
                {
                    objComboBoxEdit.SelectedIndex = i;
                    // Stops at the first match, so when keys are duplicated the earlier item wins.
                    break;
                }
            }
        }

        /// <summary>
        /// Auto-selects only when the list holds exactly one item; with zero or several items the
        /// selection stays as it is. An empty "-1" item counts toward that total.
        /// </summary>
        public static void CALTARIX_Posicionar_Item_Unico(this ComboBoxEdit objComboBoxEdit)
        {
            if (objComboBoxEdit.Properties.Items.Count == 1) objComboBoxEdit.SelectedIndex = 0;
        }

        /// <summary>
        /// Removes only the first item whose key equals sID. An unknown key leaves the list
        /// unchanged.
        /// </summary>
        public static void CALTARIX_Remover_Item(this ComboBoxEdit objComboBoxEdit, string sID)
        {
            for (int i = 0; i < objComboBoxEdit.Properties.Items.Count; i++)
            {
                if (Dicionario.Pegar_Chave(objComboBoxEdit.Properties.Items[i]) == sID)
                {
                    objComboBoxEdit.Properties.Items.RemoveAt(i);
                    // Leaving right after RemoveAt also avoids going on with indices that have
                    // just shifted down by one.
                    break;
                }
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. It also returns null when the selected item is
        /// not a Dicionario, such as the plain strings added by CALTARIX_Carregar_Resumo.
        /// </summary>
        public static Dicionario CALTARIX_Pegar_Item(this ComboBoxEdit objComboBoxEdit)
        {
            if (objComboBoxEdit.SelectedItem != null) return objComboBoxEdit.SelectedItem as Dicionario;

            return null;
        }

        #endregion

        #region CARREGAMENTOS E EXEMPLOS

        /// <summary>
        /// Solicita carregamento dos repositórios locais no objeto especificado, que deve ser ComboBoxEdit
        /// </summary>
        /// <param name="comboBoxEdit">Objeto com ComboBoxEdit</param>
        /// <param name="objConexao">Conexão já aberta</param>
        /// <param name="bCarregar_Vazio">Se serão opção VAZIO no ComboBoxEdit</param>
        /// <param name="sTextoVazio">Se bCarregar_Vazio TRUE, qual será o texto</param>
        public static void CALTARIX_Carregar_Repositorio(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = "<FUNÇÃO DESABILITADA>")
        {
            // The default argument acts as a sentinel. When it arrives unchanged it is replaced by
            // the localized resource label, so the empty item's text follows the UI language. A
            // caller that passes that exact literal gets the same replacement.
            if (sTextoVazio == "<FUNÇÃO DESABILITADA>") sTextoVazio = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00053;

            DataSet ds = clsRepositorio_Local.Carregar_Todos(objConexao);

            // The key is rpool_id. The caption puts rpool_label as {1} and rpool_index_unidade as
            // {2} inside "({2}:\)", where the escaped backslash produces a single one. Example:
            // label "Backup" with unit "E" shows "Backup (E:\)".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "rpool_id", "rpool_label", "rpool_index_unidade", "{1} ({2}:\\)", "");
        }

        /// <summary>
        /// Lists EDI_Esquema rows whose edies_nome starts with the given prefix, ordered by
        /// edies_id. It adds no empty item and makes no selection.
        /// </summary>
        public static void CALTARIX_Carregar_EDI_Esquema(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, string sEdies_Nome_Iniciando_Com)
        {
            // A null prefix becomes empty, which with the trailing % matches every name. Single
            // quotes are doubled, so a prefix such as O'X stays inside the string literal.
            string sQuery = "SELECT * " +
                            "FROM EDI_Esquema " +
                            "WHERE edies_nome LIKE '" + (sEdies_Nome_Iniciando_Com ?? "").Replace("'", "''") + "%' " +
                            "ORDER BY edies_id";
            DataSet ds = objConexao.Carregar_DataSet(sQuery);

            // Locks typing so the editor value is always one of the listed items, as the shared
            // helper does.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // Additions are batched between BeginUpdate and EndUpdate so the editor is not
            // refreshed once per row.
            comboBoxEdit.Properties.BeginUpdate();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                int iID = Convert.ToInt32(row["edies_id"]);
                // Negative IDs get a marker in the caption while the key stays the plain number.
                // ID -3 named "Layout" becomes key "-3" with caption "CUSTOMIZADO | Layout"; ID 4
                // keeps just its name.
                if (iID < 0)
                    comboBoxEdit.CALTARIX_Adicionar_Item(iID.ToString(), string.Format("CUSTOMIZADO | {0}", row["edies_nome"]));
                else
                    comboBoxEdit.CALTARIX_Adicionar_Item(iID.ToString(), row["edies_nome"].ToString());
            }
            comboBoxEdit.Properties.EndUpdate();
        }

        public static void CALTARIX_Carregar_Tipo_Cotacao_Online(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCotacao_Online_Tipo.Carregar_Todos(objConexao);

            // contp_id fills both the ID and code slots, and the pattern shows only {2}, so the
            // caption is just contp_nome.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "contp_id", "contp_id", "contp_nome", "{2}", "");
        }

        /// <summary>
        /// Solicita carregamento dos tipos de cotação online no objeto especificado, que deve ser RepositoryItemComboBox
        /// </summary>
        /// <param name="comboBoxEdit">Objeto com RepositoryItemComboBox</param>
        /// <param name="objConexao">Conexão já aberta</param>
        /// <param name="bCarregar_Vazio">Se serão opção VAZIO no RepositoryItemComboBox</param>
        /// <param name="sTextoVazio">Se bCarregar_Vazio TRUE, qual será o texto</param>
        public static void CALTARIX_Carregar_Tipo_Cotacao_Online(this RepositoryItemComboBox comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // Grid in-place editor variant. The repository helper adds the empty item but sets no
            // selection, because a RepositoryItemComboBox has no selected index of its own.
            DataSet ds = clsCotacao_Online_Tipo.Carregar_Todos(objConexao);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "contp_id", "contp_id", "contp_nome", "{2}");
        }

        public static void CALTARIX_Carregar_Tipo_Fornecedor(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsTipo_Fornecedor.Carregar_Todos(objConexao);

            // Keyed by dity_pkey but captioned with the separate code column. Code "10" with
            // description "Name" shows "10 - Name", while the key stays the dity_pkey value.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "dity_pkey", "dity_code", "dity_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Canal_de_Atendimento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCanal_Atendimento.Carregar_Todos(objConexao);

            // The caption shows only canat_nome; canat_id fills both the ID and code slots and
            // serves only as the key.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "canat_id", "canat_id", "canat_nome", "{2}", "");
        }
        public static void CALTARIX_Carregar_Canal_de_Captacao(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCRM_Canal.Carregar_Todos(objConexao);

            // Same shape: cana_pkey is the key and cana_desc alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cana_pkey", "cana_pkey", "cana_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_CRM_Previsao_Fechamento_Prazo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCRM_Previsao_Fechamento_Prazo.Carregar_Todos(objConexao);

            // cpfpz_id is the key and cpfpz_nome alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cpfpz_id", "cpfpz_id", "cpfpz_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_CRM_Previsao_Fechamento_Probabilidade(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCRM_Previsao_Fechamento_Probabilidade.Carregar_Todos(objConexao);

            // cpfpb_id is the key and cpfpb_nome alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cpfpb_id", "cpfpb_id", "cpfpb_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_CRM_Classificacao_Alinhamento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCRM_Classificacao_Alinhamento.Carregar_Todos(objConexao);

            // crcal_id is the key and crcal_nome alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "crcal_id", "crcal_id", "crcal_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_Produto_Esquema_Codigo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsProduto_Esquema_Codigo.Carregar_Todos(objConexao);

            // paco_code is loaded into the {1} slot, but the pattern shows only {2}, so the
            // caption is paco_desc and the code stays hidden.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "paco_pkey", "paco_code", "paco_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_SPED_Tipo_Item(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsSPED_Tipo_Item.Carregar_Todos(objConexao);

            // The ID is also the visible code here: spti_pkey 5 with description "Item" shows "5 -
            // Item".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "spti_pkey", "spti_pkey", "spti_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_CST_ICMS_Origem(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCST_ICMS_Origem.Carregar_Todos(objConexao);

            // stra_pkey is both key and visible prefix: "{pkey} - {desc}".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "stra_pkey", "stra_pkey", "stra_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_CST_ICMS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCST_ICMS.Carregar_Todos(objConexao);

            // sitr_pkey is both key and visible prefix before sitr_desc.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "sitr_pkey", "sitr_pkey", "sitr_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_CST_PIS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCST_PIS.Carregar_Todos(objConexao);

            // cstp_pkey is both key and visible prefix before cstp_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cstp_pkey", "cstp_pkey", "cstp_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_CST_COFINS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCST_COFINS.Carregar_Todos(objConexao);

            // cstc_pkey is both key and visible prefix before cstc_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cstc_pkey", "cstc_pkey", "cstc_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_Codigo_Enquadramento_IPI(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsSPED_Codigo_Enquadramento_IPI.Carregar_Todos(objConexao);

            // spcei_id is both key and visible prefix before spcei_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "spcei_id", "spcei_id", "spcei_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_CST_IPI(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCST_IPI.Carregar_Todos(objConexao);

            // csti_pkey is both key and visible prefix before csti_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "csti_pkey", "csti_pkey", "csti_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_CSOSN(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCSOSN.Carregar_Todos(objConexao);

            // cson_pkey is both key and visible prefix before cson_desc.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cson_pkey", "cson_pkey", "cson_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_DFe_NFe_Tipo_Coleta(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsPre_DFe_NFe_Tipo_Coleta.Carregar_Todos(objConexao);

            // pdtcl_id is both key and visible prefix before pdtcl_nome.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "pdtcl_id", "pdtcl_id", "pdtcl_nome", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Consulta_SQL(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsConsulta_SQL.eCarregar_Todos_Filtro Filtro, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // Rows come from Carregar_Todos_Disparador with the caller's filter, not from
            // Carregar_Todos; the caption is sqlqr_nome alone.
            DataSet ds = clsConsulta_SQL.Carregar_Todos_Disparador(objConexao, Filtro);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "sqlqr_id", "sqlqr_id", "sqlqr_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_Tipo_Pedido_Compra(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsTipo_Pedido_Compra.Carregar_Todos(objConexao);

            // buypo_id is the key and buypo_desc alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "buypo_id", "buypo_id", "buypo_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Status_Pedido_Compra(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsStatus_Pedido_Compra.Carregar_Todos(objConexao);

            // buyst_id is the key and buyst_nome alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "buyst_id", "buyst_id", "buyst_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_Carteira_Titulo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsCarteira_Titulo.Carregar_Todos(objConexao);

            // acpo_code is shown in place of the key. Key 12 with code "CX" and description "Name"
            // shows "CX - Name" and is still found by "12".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "acpo_pkey", "acpo_code", "acpo_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Evento_FollowUp_Categoria(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsEvento_FollowUp_Categoria.Carregar_Todos(objConexao);

            // crmc_code is loaded but not shown; crmc_pkey is the key.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "crmc_pkey", "crmc_code", "crmc_desc", "{2}", "");
        }

        /// <summary>
        /// Passes the two eBool flags to Carregar_Todos, which decides the rows. Columns and
        /// caption match the other overload, so keys from either overload are interchangeable.
        /// </summary>
        public static void CALTARIX_Carregar_Evento_FollowUp_Categoria(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsEvento_FollowUp_Categoria.eBool Exibir_Evento_Livre, clsEvento_FollowUp_Categoria.eBool Exibir_Evento_OS, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsEvento_FollowUp_Categoria.Carregar_Todos(objConexao, Exibir_Evento_Livre, Exibir_Evento_OS);
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "crmc_pkey", "crmc_code", "crmc_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Tipo_Pagamento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsTipo_Pagamento.Carregar_Todos(objConexao);

            // acpa_code is shown before acpa_nome, while acpa_pkey is the key.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "acpa_pkey", "acpa_code", "acpa_nome", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Tipo_Projeto(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsTipo_Projeto.Carregar_Todos(objConexao);

            // tproj_id is the key and tproj_nome alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "tproj_id", "tproj_id", "tproj_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_Status_Projeto(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsStatus_Projeto.Carregar_Todos(objConexao);

            // stprj_id is the key and stprj_nome alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "stprj_id", "stprj_id", "stprj_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_Tipo_Giro_Estoque(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsTipo_Giro_Estoque.Carregar_Todos(objConexao);

            // tpgir_id is the key and tpgir_nome alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "tpgir_id", "tpgir_id", "tpgir_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_Pre_DFe_Marcacoes(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, int nivel, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // nivel goes straight to Carregar_Todos, which decides which rows come back.
            DataSet ds = clsPre_DFe_NFe_Marcacoes.Carregar_Todos(objConexao, nivel);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "pdtag_id", "pdtag_id", "pdtag_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_Moeda(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio, clsMoeda.eCarregarTodosOpt opt = clsMoeda.eCarregarTodosOpt.Carregar_Tudo)
        {
            // opt defaults to Carregar_Tudo and is passed on unchanged to clsMoeda.Carregar_Todos.
            DataSet ds = clsMoeda.Carregar_Todos(objConexao, opt);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "mone_pkey", "mone_pkey", "mone_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Requisicao_Situacao(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsRequisicao_Compra_Situacao.Carregar_Todos(objConexao);

            // rqstt_id is both key and visible prefix before rqstt_nome.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "rqstt_id", "rqstt_id", "rqstt_nome", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Serie_Fiscal(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsSerie_Fiscal.Carregar_Todos(objConexao);

            // Unfiltered overload. Unlike the filial overload, it ignores seri_default and selects
            // nothing except an empty item.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "seri_pkey", "seri_pkey", "seri_name", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Serie_Fiscal(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsFilial filial, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // Inlines the shared helper's steps so it can also select rows flagged seri_default
            // and, at the end, select a lone item.
            DataSet ds = clsSerie_Fiscal.Carregar_Todos(objConexao, filial);

            string sCampo_ID = "seri_pkey";
            string sCampo_Codigo = "seri_pkey";
            string sCampo_Descricao = "seri_name";
            string sPattern_Exibicao = "{1} - {2}";

            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();
            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                // The empty item is selected first, so it remains the choice when no row is
                // flagged.
                comboBoxEdit.SelectedIndex = 0;
            }

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item(row[sCampo_ID].ToString(), string.Format(sPattern_Exibicao, row[sCampo_ID].ToString(), row[sCampo_Codigo].ToString(), row[sCampo_Descricao].ToString()));

                // Convert.ToBoolean needs seri_default to hold a boolean or number; a DBNull value
                // throws InvalidCastException. When several rows are flagged the last one wins:
                // empty item, A (no), B (yes), C (yes) selects 2 and then 3.
                if (Convert.ToBoolean(row["seri_default"]))
                {
                    // The batch is closed before SelectedIndex changes and reopened afterwards, so
                    // the selection is made against the items added so far and the remaining rows
                    // are still batched.
                    comboBoxEdit.Properties.EndUpdate();
                    comboBoxEdit.SelectedIndex = comboBoxEdit.Properties.Items.Count - 1;
                    comboBoxEdit.Properties.BeginUpdate();
                }
            }

            comboBoxEdit.Properties.EndUpdate();
            // With bCarregar_Vazio and no rows, the only item is the empty one, which is already
            // selected. With no empty item and one row, that row is selected even if it is not
            // flagged.
            if (comboBoxEdit.Properties.Items.Count == 1) comboBoxEdit.SelectedIndex = 0;
        }

        public static void CALTARIX_Carregar_Contato_Clientes(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsCliente cliente, bool comboBoxEdit_Editavel = true, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsContato.Carregar_Todos(objConexao, cliente);

            // All three contact loaders use the cont_id key and the cont_desc caption, so keys
            // from a client, supplier or carrier list look alike.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cont_id", "cont_id", "cont_desc", "{2}", "");

            // Must come after the helper, which always sets DisableTextEditor. Switching to
            // Standard lets the user type a contact that is not in the list; passing false keeps
            // the list locked.
            if (comboBoxEdit_Editavel) comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        public static void CALTARIX_Carregar_Contato_Fornecedores(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsFornecedor fornecedor, bool comboBoxEdit_Editavel = true, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsContato.Carregar_Todos(objConexao, fornecedor);

            // Same mapping for the contacts of a clsFornecedor.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cont_id", "cont_id", "cont_desc", "{2}", "");

            // Same ordering rule: the editable style has to be set after the helper has locked the
            // editor.
            if (comboBoxEdit_Editavel) comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        public static void CALTARIX_Carregar_Contato_Transportadoras(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsTransportadora transportadora, bool comboBoxEdit_Editavel = true, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsContato.Carregar_Todos(objConexao, transportadora);

            // Same mapping for the contacts of a clsTransportadora.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cont_id", "cont_id", "cont_desc", "{2}", "");

            // Same ordering rule as the other contact loaders.
            if (comboBoxEdit_Editavel) comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        /// <summary>
        /// Carrega lista de preço
        /// </summary>
        public static void CALTARIX_Carregar_Lista_Preco(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            comboBoxEdit.Properties.BeginUpdate();
            // The empty item is added but not selected here; index 0 is chosen after the loop.
            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
            }

            // Ten fixed price lists. The inactive flag and the fallback caption use sChave, the
            // counter passed through CALTARIX_Preencher_Zeros(2). The name parameter and the item
            // key use the bare counter, so for i = 3 the name comes from PRICE_3_NAME and the key
            // is "3".
            for (int i = 1; i <= 10; i++)
            {
                string sChave = i.ToString().CALTARIX_Preencher_Zeros(2);
                // Each iteration reads parameters through the connection, up to twenty reads per
                // call. A missing flag defaults to "0", and only the exact value "1" hides a list.
                string sInativo = BriveVan.Objetos.clsParametro.Pegar(objConexao, "LISTA_PRECO_" + sChave + "_INATIVO", "0").Valor.ToString();
                if (sInativo != "1")
                {
                    string sDescricao = BriveVan.Objetos.clsParametro.Pegar(objConexao, "PRICE_" + i + "_NAME", "Lista " + sChave).Valor.ToString();
                    comboBoxEdit.CALTARIX_Adicionar_Item(i.ToString(), sDescricao);
                }
            }
            // Added last and regardless of any parameter, with key "0". This makes sure index 0
            // exists for the selection below.
            comboBoxEdit.CALTARIX_Adicionar_Item("0", "DE CONTRATO");

            // Selects the empty item when one was requested, otherwise the first active list, or
            // "DE CONTRATO" when all ten are inactive. It runs before EndUpdate, unlike most
            // loaders.
            comboBoxEdit.SelectedIndex = 0;
            comboBoxEdit.Properties.EndUpdate();
        }

        public static void CALTARIX_Carregar_Tipo_Evento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao)
        {
            // Ordered by cpdtv_nome, not by ID, so the "{id} - {nome}" captions appear
            // alphabetically by name.
            string sQuery = "SELECT * " +
                            "FROM CALTARIX_Tipo_Evento " +
                            "ORDER BY cpdtv_nome";
            DataSet ds = objConexao.Carregar_DataSet(sQuery);

            comboBoxEdit.Properties.BeginUpdate();
            // A leading "-1" item with a localized label is added here with no flag involved, and
            // the helper is then told not to add another.
            comboBoxEdit.Properties.Items.Add(new Dicionario("-1", CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00020));
            comboBoxEdit.Properties.EndUpdate();

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, false, "", ds, "cpdtv_id", "cpdtv_id", "cpdtv_nome", "{1} - {2}", "");

            // Selects index 0, which is that leading "-1" item only when the editor was empty
            // before the call.
            comboBoxEdit.SelectedIndex = 0;
        }

        /// <summary>
        /// Solicita carregamento da tabela de UFs na ordem correta contendo também os Países, ordenados pelo nome do país e em seguida a sigla da UF
        /// </summary>
        /// <param name="comboBoxEdit">Objeto com ComboBoxEdit</param>
        /// <param name="objConexao">Conexão já aberta</param>
        /// <param name="bCarregar_Vazio">Se serão opção VAZIO no ComboBoxEdit</param>
        /// <param name="sTextoVazio">Se bCarregar_Vazio TRUE, qual será o texto</param>
        public static void CALTARIX_Carregar_UF(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = "")
        {
            // The stored procedure's Retorno_DataSet has to hold at least two tables: table 0 with
            // the state rows, and table 1 whose row 0 has Qtde_Paises. That row is read without a
            // check.
            Stored_Procedure objSP = new Stored_Procedure("sp_Componentes_Util_ComboBoxEdit_Carregar_UF");
            objConexao.Carregar_Stored_Procedure(objSP);

            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            if (bCarregar_Vazio) 
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                // The empty item is selected first, and the loop below does not change the
                // selection.
                comboBoxEdit.SelectedIndex = 0;
            }

            // Country suffixes appear only when Qtde_Paises is above 1. With a single country
            // every caption is just objEstado.ToString().
            bool bExibirPais = Convert.ToInt16(objSP.Retorno_DataSet.Tables[1].Rows[0]["Qtde_Paises"]) > 1;
            foreach (DataRow row in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each item is built with its clsEstado as the attached object, holding the state
                // name, trimmed abbreviation and country name and ID.
                clsEstado objEstado = new clsEstado();
                objEstado.Nome = row["stap_desc"].ToString();
                // The key is the trimmed state abbreviation, so CALTARIX_Posicionar_Item must be
                // called with the abbreviation and not a numeric ID.
                objEstado.Sigla = row["stap_alia"].ToString().Trim();
                objEstado.Pais_Nome = row["coun_desc"].ToString();
                objEstado.Pais_ID = row["stap_coun_fkey"].ToString();

                // The abbreviation "EX" never gets a suffix. Example with two countries: a row
                // whose trimmed coun_desc is "BRASIL" shows the state text followed by "
                // <BRASIL>", and a row from another country shows its coun_desc_en value in the
                // angle brackets.
                if (!bExibirPais || objEstado.Sigla == "EX")
                    comboBoxEdit.CALTARIX_Adicionar_Item(objEstado.Sigla, objEstado.ToString(), objEstado);
                else
                {
                    // Trim applies only to the comparison; the caption uses coun_desc as it was
                    // read.
                    if (row["coun_desc"].ToString().Trim() == "BRASIL")
                        comboBoxEdit.CALTARIX_Adicionar_Item(objEstado.Sigla, string.Format("{0} <{1}>", objEstado, row["coun_desc"]), objEstado);
                    else
                        comboBoxEdit.CALTARIX_Adicionar_Item(objEstado.Sigla, string.Format("{0} <{1}>", objEstado, row["coun_desc_en"]), objEstado);
                }
            }
            comboBoxEdit.Properties.EndUpdate();
        }

        public static void CALTARIX_Carregar_ECF_ICMS(this ComboBoxEdit comboBoxEdit)
        {
            // Fixed list with no database access and no empty option. Keys are short codes or
            // rates as text, and "8,4" uses a comma, so CALTARIX_Posicionar_Item needs those exact
            // strings.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();
            comboBoxEdit.Properties.Items.Add(new Dicionario("N/A", "N/A - Não se Aplica"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("II", "II (Isenção ICMS)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("FF", "FF (Substituição Tributária ICMS)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("NN", "NN (Não Incidência ICMS)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("SI", "SI (Isenção ISSQN)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("SF", "SF (Substituição Tributária ISSQN)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("SN", "SN (Não Incidência ISSQN)"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("0", "0%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("7", "7%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("8,4", "8,40%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("12", "12%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("17", "17%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("18", "18%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("19", "19%"));
            comboBoxEdit.Properties.Items.Add(new Dicionario("25", "25%"));
            comboBoxEdit.Properties.EndUpdate();
            // Selects "N/A" when the editor was empty before the call; this is set after
            // EndUpdate.
            comboBoxEdit.SelectedIndex = 0;
        }

        public static void CALTARIX_Carregar_Status_OS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsOrdem_Servico_Status.Carregar_Todos(objConexao);

            // Unfiltered overload: osst_code is loaded but not shown, and this overload does not
            // select rows flagged osst_default.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "osst_pkey", "osst_code", "osst_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Status_OS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsOrdem_Servico_Tipo tipo, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // Rows are limited to the clsOrdem_Servico_Tipo passed in. The selection logic is the
            // same as the filial Serie_Fiscal overload, except that no lone item is auto-selected
            // at the end.
            DataSet ds = clsOrdem_Servico_Status.Carregar_Todos(objConexao, tipo);

            string sCampo_ID = "osst_pkey";
            string sCampo_Codigo = "osst_code";
            string sCampo_Descricao = "osst_desc";
            string sPattern_Exibicao = "{2}";

            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();
            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                // The empty item is selected first and stays selected when no row is flagged.
                comboBoxEdit.SelectedIndex = 0;
            }

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item(row[sCampo_ID].ToString(), string.Format(sPattern_Exibicao, row[sCampo_ID].ToString(), row[sCampo_Codigo].ToString(), row[sCampo_Descricao].ToString()));

                // osst_default must not be DBNull, or Convert.ToBoolean throws. When several rows
                // are flagged, the last one stays selected.
                if (Convert.ToBoolean(row["osst_default"]))
                {
                    // The batch is closed around the SelectedIndex change for the same reason as
                    // in the filial Serie_Fiscal overload.
                    comboBoxEdit.Properties.EndUpdate();
                    comboBoxEdit.SelectedIndex = comboBoxEdit.Properties.Items.Count - 1;
                    comboBoxEdit.Properties.BeginUpdate();
                }
            }

            comboBoxEdit.Properties.EndUpdate();
        }

        public static void CALTARIX_Carregar_Tipo_OS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsOrdem_Servico_Tipo.Carregar_Todos(objConexao);

            // osti_code is loaded but only osti_desc is shown; osti_pkey is the key.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "osti_pkey", "osti_code", "osti_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_SPED_Tipo_Frete(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsSPED_Tipo_Frete.Carregar_Todos(objConexao);

            // stfrt_id is both key and visible prefix before stfrt_nome.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "stfrt_id", "stfrt_id", "stfrt_nome", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Tipo_OP(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsOrdem_Producao_Tipo.Carregar_Todos(objConexao);

            // poty_pkey is the key and poty_desc alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "poty_pkey", "poty_pkey", "poty_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Status_OP(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsOrdem_Producao_Status.Carregar_Todos(objConexao);

            // post_pkey is the key and post_desc alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "post_pkey", "post_pkey", "post_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Especie_Nota_Fiscal(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao)
        {
            // Passes false for the empty item, so the list holds only embds rows keyed by
            // embds_id, with no placeholder to select.
            CALTARIX_Carregar_Embalagem_Despacho(comboBoxEdit, objConexao, false, string.Empty);

            // O carregamento acima deixa o ComboBoxEdit sem edição de texto; aqui a edição é liberada
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
        }

        public static void CALTARIX_Carregar_Embalagem_Despacho(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsEmbalagem_Despacho.Carregar_Todos(objConexao);

            // embds_id is the key and embds_descricao alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "embds_id", "embds_id", "embds_descricao", "{2}", "");
        }

        public static void CALTARIX_Carregar_Nacionalidade(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsNacionalidade.Carregar_Todos(objConexao);

            // nati_code is loaded but not shown; nati_pkey is the key.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "nati_pkey", "nati_code", "nati_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Estado_Civil(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsEstado_Civil.Carregar_Todos(objConexao);

            // mars_code is loaded but not shown; mars_pkey is the key.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "mars_pkey", "mars_code", "mars_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Grau_Instrucao(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsGrau_Instrucao.Carregar_Todos(objConexao);

            // ilev_code is loaded but not shown; ilev_pkey is the key.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "ilev_pkey", "ilev_code", "ilev_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Perfil_Prazo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, string sGrupo_Especifico = "", bool Incluir_Inativos = false, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // The group filter and the inactive flag go to clsPrazo_Perfil.Carregar_Todos as they
            // are; an empty group string is passed through and handled there.
            DataSet ds = clsPrazo_Perfil.Carregar_Todos(objConexao, sGrupo_Especifico, Incluir_Inativos);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "prprf_id", "prprf_id", "prprf_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_Posicao_Orcamento(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsPosicao_Orcamento.Carregar_Todos(objConexao);

            // bupo_code is shown before bupo_desc, while bupo_pkey is the key.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "bupo_pkey", "bupo_code", "bupo_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Tipo_Pedido_Venda(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsTipo_Pedido_Venda.Carregar_Todos(objConexao);

            // sopo_code is loaded but not shown; sopo_pkey is the key.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "sopo_pkey", "sopo_code", "sopo_desc", "{2}", "");
        }

        public static void CALTARIX_Carregar_Perfil_Transporte(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsPerfil_Transporte.Carregar_Todos(objConexao);

            // ptran_id is the key and ptran_nome alone is the caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "ptran_id", "ptran_id", "ptran_nome", "{2}", "");
        }

        public static void CALTARIX_Carregar_Unidade_Medida(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsUnidade_Medida.Carregar_Todos(objConexao);

            // unme_pkey is both key and visible prefix before unme_desc.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "unme_pkey", "unme_pkey", "unme_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Status_Liberacao_Customizado(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bApenas_Customizados, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // bApenas_Customizados picks the data source. Both sources are mapped with the same
            // solst columns, so their keys can be compared.
            DataSet ds = bApenas_Customizados ? clsPedido_Venda_Solicitacao_Status.Carregar_Todos_Customizados(objConexao) : clsPedido_Venda_Solicitacao_Status.Carregar_Todos(objConexao);

            // solst_id is both key and visible prefix before solst_nome.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "solst_id", "solst_id", "solst_nome", "{1} - {2}", "");
        }

        /// <summary>
        /// Carrega parâmetro ERP_VENDAS_PV_MOTIVO_PRORROG, se não existir carrega os motivos já registrados nas prorrogações
        /// </summary>
        public static void CALTARIX_Carregar_Motivos_Prorrogacao_PV(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // The parameter is read with an empty default, and whether it holds text decides which
            // of the two sources below is used.
            string sMotivo = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_VENDAS_PV_MOTIVO_PRORROG", "").Valor.ToString();
            // The empty item is added before the text style is set and outside the batch, and it
            // is not selected.
            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
            }
            if (!sMotivo.IsNullOrWhiteSpace())
            {
                // The value is split on semicolons, so "A; B;;C" gives A, B and C. Each piece is
                // trimmed and used as both key and caption, and blank pieces are skipped.
                string[] aMotivo = sMotivo.Split(';');

                // The editor is locked because the parameter lists the full set of reasons.
                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                foreach (string sMotivoItem in aMotivo)
                {
                    if (!sMotivoItem.IsNullOrWhiteSpace()) comboBoxEdit.CALTARIX_Adicionar_Item(sMotivoItem.Trim(), sMotivoItem.Trim());

                }
                comboBoxEdit.Properties.EndUpdate();

            }
            else
            {
                // Fallback source: the distinct reasons already recorded, with the editor left
                // editable (Standard) so a new reason can be typed.
                string sQuery = string.Format("SELECT DISTINCT soip_reason FROM Sell_Order_Iten_Prorrogation");
                DataSet ds = objConexao.Carregar_DataSet(sQuery);

                comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
                comboBoxEdit.Properties.BeginUpdate();

                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Each reason is trimmed and used as both key and caption, so selecting by key
                    // uses the reason text itself.
                    comboBoxEdit.CALTARIX_Adicionar_Item(row["soip_reason"].ToString().Trim(), row["soip_reason"].ToString().Trim());
                }
                comboBoxEdit.Properties.EndUpdate();
            }

        }

        public static void CALTARIX_Carregar_Modelo_Fiscal(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsModelo_Fiscal.Carregar_Todos(objConexao);

            // The only loader that shows {0}. Key 1 with sigla "AB" and description "D" shows "1 |
            // AB - D".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "fimo_pkey", "fimo_sigla", "fimo_desc", "{0} | {1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Movimento_Financeiro(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, clsTipo_Movimento_Financeiro.FT filtros, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // filtros is passed on to Carregar_Todos. mofi_code is shown before mofi_desc, while
            // mofi_pkey is the key.
            DataSet ds = clsTipo_Movimento_Financeiro.Carregar_Todos(objConexao, filtros);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "mofi_pkey", "mofi_code", "mofi_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_NFe_finNFe(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // Literal query. This and the following SPED_NFe loaders each read one table ordered
            // by its ID and show "{id} - {descricao}".
            DataSet ds = objConexao.Carregar_DataSet("SELECT * " +
                                                     "FROM SPED_NFe_finNFe " +
                                                     "ORDER BY finNFe_id");

            // finNFe_id 1 with description "X" becomes key "1" and caption "1 - X".
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "finNFe_id", "finNFe_id", "finNFe_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_NFe_tpNFDebito(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = objConexao.Carregar_DataSet("SELECT * " +
                                                     "FROM SPED_NFe_tpNFDebito " +
                                                     "ORDER BY tpNFDebito_id");

            // Same mapping for tpNFDebito_id and tpNFDebito_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "tpNFDebito_id", "tpNFDebito_id", "tpNFDebito_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_NFe_tpNFCredito(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = objConexao.Carregar_DataSet("SELECT * " +
                                                     "FROM SPED_NFe_tpNFCredito " +
                                                     "ORDER BY tpNFCredito_id");

            // Same mapping for tpNFCredito_id and tpNFCredito_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "tpNFCredito_id", "tpNFCredito_id", "tpNFCredito_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_NFe_indPres(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = objConexao.Carregar_DataSet("SELECT * " +
                                                     "FROM SPED_NFe_indPres " +
                                                     "ORDER BY indPres_id");

            // Same mapping for indPres_id and indPres_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "indPres_id", "indPres_id", "indPres_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_NFe_indIntermed(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = objConexao.Carregar_DataSet("SELECT * " +
                                                     "FROM SPED_NFe_indIntermed " +
                                                     "ORDER BY indIntermed_id");

            // Same mapping for indIntermed_id and indIntermed_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "indIntermed_id", "indIntermed_id", "indIntermed_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_NFe_tpEnteGov(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = objConexao.Carregar_DataSet("SELECT * " +
                                                     "FROM SPED_NFe_tpEnteGov " +
                                                     "ORDER BY tpEnteGov_id");

            // Same mapping for tpEnteGov_id and tpEnteGov_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "tpEnteGov_id", "tpEnteGov_id", "tpEnteGov_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_NFe_CST_IBS_CBS(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsSPED_NFe_CST_IBS_CBS.Carregar_Todos(objConexao);

            // Rows come from the class loader instead of a literal query, with the same "{id} -
            // {descricao}" caption.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cstic_id", "cstic_id", "cstic_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_NFe_CRT(this ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // Fixed codes 1 to 4 with the number already in the caption text, so no connection is
            // needed.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();

            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                // The empty item is selected inside the batch; without it nothing is selected.
                comboBoxEdit.SelectedIndex = 0;
            }

            comboBoxEdit.CALTARIX_Adicionar_Item("1", "1-Simples Nacional");
            comboBoxEdit.CALTARIX_Adicionar_Item("2", "2-Simples Nacional - Excesso de Sublimite");
            comboBoxEdit.CALTARIX_Adicionar_Item("3", "3-Regime Normal");
            comboBoxEdit.CALTARIX_Adicionar_Item("4", "4-Simples Nacional - MEI");

            comboBoxEdit.Properties.EndUpdate();
        }

        public enum SPED_NFe_tpEmis_Modelo
        {
            Todos = 0,
            NFe_55 = 1,
            NFCe_65 = 2,
        }

        public static void CALTARIX_Carregar_SPED_NFe_tpEmis(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, SPED_NFe_tpEmis_Modelo modelo_especifico, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            StringBuilder sQuery = new StringBuilder();
            sQuery.AppendLine("SELECT * FROM SPED_NFe_tpEmis");

            if (modelo_especifico != SPED_NFe_tpEmis_Modelo.Todos)
                sQuery.AppendLine("WHERE");
            if (modelo_especifico == SPED_NFe_tpEmis_Modelo.NFe_55)
                sQuery.AppendLine("tpEmis_mod_55 = 1");
            else if (modelo_especifico == SPED_NFe_tpEmis_Modelo.NFCe_65)
                sQuery.AppendLine("tpEmis_mod_65 = 1");

            sQuery.AppendLine("ORDER BY tpEmis_id");

            DataSet ds = objConexao.Carregar_DataSet(sQuery.ToString());

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "tpEmis_id", "tpEmis_id", "tpEmis_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_SPED_NFe_cCredPres(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = objConexao.Carregar_DataSet("SELECT * " +
                                                     "FROM SPED_NFe_cCredPres " +
                                                     "ORDER BY crdpre_cCredPres");

            // crdpre_cCredPres is both key and visible prefix before crdpre_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "crdpre_cCredPres", "crdpre_cCredPres", "crdpre_descricao", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_CALTARIX_Etiquetas_Uso(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            string sQuery = "SELECT * " +
                            "FROM CALTARIX_Etiquetas_Uso " +
                            "ORDER BY cetus_id";

            DataSet ds = objConexao.Carregar_DataSet(sQuery);

            // cetus_id is both key and visible prefix before cetus_nome.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cetus_id", "cetus_id", "cetus_nome", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_CALTARIX_Barcode_Setup(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            // The query computes a Nome column that joins cbrst_Symbology and cbrst_Nome with " |
            // " and uses it as the description: ID 5 with values S and N shows "5 - S | N". Under
            // SQL Server's default concatenation, a NULL in either column makes Nome NULL, and
            // ToString turns that into an empty description.
            string sQuery = "SELECT cbrst_Symbology + ' | ' + cbrst_Nome AS Nome, * " +
                            "FROM CALTARIX_Barcode_Setup " +
                            "ORDER BY cbrst_id";

            DataSet ds = objConexao.Carregar_DataSet(sQuery);

            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cbrst_id", "cbrst_id", "Nome", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Tipo_Prorrogacao(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            string sQuery = "SELECT tprrg_id, tprrg_descricao " +
                            "FROM Tipo_Prorrogacao " +
                            "ORDER BY tprrg_id";

            DataSet ds = objConexao.Carregar_DataSet(sQuery);

            // tprrg_id is both key and visible prefix before tprrg_descricao.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "tprrg_id", "tprrg_id", "tprrg_descricao", "{1} - {2}", "");
        }


        public static void CALTARIX_Carregar_Tipo_Cliente(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            DataSet ds = clsTipo_Cliente.Carregar_Todos(objConexao);

            // The key is cuty_code rather than a surrogate key, so CALTARIX_Posicionar_Item
            // expects the code.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "cuty_code", "cuty_code", "cuty_desc", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Tratativa_Fiscal_Tipo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            string sQuery = "SELECT stftp_id, stftp_nome " +
                            "FROM Solicitacao_Tratativa_Fiscal_Tipo " +
                            "ORDER BY stftp_id";

            DataSet ds = objConexao.Carregar_DataSet(sQuery);

            // stftp_id is both key and visible prefix before stftp_nome.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "stftp_id", "stftp_id", "stftp_nome", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Tratativa_Fiscal_Retorno(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            string sQuery = "SELECT stfsr_id, stfsr_nome " +
                            "FROM Solicitacao_Tratativa_Fiscal_Retorno " +
                            "ORDER BY stfsr_id";

            DataSet ds = objConexao.Carregar_DataSet(sQuery);

            // stfsr_id is both key and visible prefix before stfsr_nome.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "stfsr_id", "stfsr_id", "stfsr_nome", "{1} - {2}", "");
        }

        public static void CALTARIX_Carregar_Tratativa_Fiscal_Motivo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, bool bCarregar_Vazio = false, string sTextoVazio = cntComboBoxEdit_textoVazio)
        {
            string sQuery = "SELECT stfmt_id, stfmt_nome " +
                            "FROM Solicitacao_Tratativa_Fiscal_Motivo " +
                            "ORDER BY stfmt_id";

            DataSet ds = objConexao.Carregar_DataSet(sQuery);

            // stfmt_id is both key and visible prefix before stfmt_nome.
            _Carregar_ComboBoxEdit(objConexao, comboBoxEdit, bCarregar_Vazio, sTextoVazio, ds, "stfmt_id", "stfmt_id", "stfmt_nome", "{1} - {2}", "");
        }

        /// <summary>
        /// Carrega conteúdo específico do Resumo no ComboBoxEdit
        /// </summary>
        public static void CALTARIX_Carregar_Resumo(this ComboBoxEdit comboBoxEdit, ConexaoSqlClient objConexao, string sTabela, string sCampo)
        {
            // Left editable: the loaded values are suggestions, and the user may type something
            // else.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            comboBoxEdit.Properties.BeginUpdate();

            // sTabela and sCampo go into the SQL text as they are, so they must be plain
            // identifiers. Rows where the column is NULL or empty are dropped, and the rest come
            // back distinct and sorted.
            string sQuery = "SELECT DISTINCT " + sCampo + " " +
                "FROM " + sTabela + " " +
                "WHERE ISNULL(" + sCampo + ", '') <> '' " +
                "ORDER BY " + sCampo;

            DataSet ds = objConexao.Carregar_DataSet(sQuery);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Items are plain trimmed strings, not Dicionario, so they have no separate key,
                // and CALTARIX_Pegar_Item returns null for them.
                comboBoxEdit.Properties.Items.Add(row[sCampo].ToString().Trim());
            }
            comboBoxEdit.Properties.EndUpdate();
        }

        #endregion

        #region UTIL

        /// <summary>
        /// Row values go through ToString, so NULL columns become empty text. The pattern may use
        /// only {0} to {2}: a higher placeholder throws FormatException, and unused arguments are
        /// ignored. dsQry needs at least one table, and zero rows leave only the optional empty
        /// item. Example: ID 7, code "AB", description "Item" with "{1} - {2}" adds key "7" with
        /// caption "AB - Item".
        /// </summary>
        private static void _Carregar_ComboBoxEdit(ConexaoSqlClient objConexao, ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio, string sTextoVazio, DataSet dsQry,
                                                    string sCampo_ID, string sCampo_Codigo, string sCampo_Descricao, string sPattern_Exibicao, string sID_Default = "")
        {
            // Typing is locked so the value always comes from the list; loaders such as the
            // contact ones reopen it afterwards.
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.BeginUpdate();
            if (bCarregar_Vazio)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                // The empty item is selected only when it is requested; otherwise this helper
                // leaves SelectedIndex as it was.
                comboBoxEdit.SelectedIndex = 0;
            }

            foreach (DataRow row in dsQry.Tables[0].Rows)
            {
                // The ID string serves as the key and also as argument {0} of the caption pattern.
                comboBoxEdit.CALTARIX_Adicionar_Item(row[sCampo_ID].ToString(), string.Format(sPattern_Exibicao, row[sCampo_ID].ToString(), row[sCampo_Codigo].ToString(), row[sCampo_Descricao].ToString()));
            }
            comboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Repository variant with the same row mapping. It sets no SelectedIndex, because
        /// RepositoryItemComboBox holds the items and settings for in-place editors and has no
        /// selected index of its own.
        /// </summary>
        private static void _Carregar_ComboBoxEdit(ConexaoSqlClient objConexao, RepositoryItemComboBox comboBoxEdit, bool bCarregar_Vazio, string sTextoVazio, DataSet dsQry,
                                                    string sCampo_ID, string sCampo_Codigo, string sCampo_Descricao, string sPattern_Exibicao)
        {
            comboBoxEdit.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.BeginUpdate();
            if (bCarregar_Vazio)
            {
                // The empty item is added first but not selected.
                comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
            }

            foreach (DataRow row in dsQry.Tables[0].Rows)
            {
                comboBoxEdit.CALTARIX_Adicionar_Item(row[sCampo_ID].ToString(), string.Format(sPattern_Exibicao, row[sCampo_ID].ToString(), row[sCampo_Codigo].ToString(), row[sCampo_Descricao].ToString()));
            }
            comboBoxEdit.EndUpdate();
        }

        #endregion
    }
}

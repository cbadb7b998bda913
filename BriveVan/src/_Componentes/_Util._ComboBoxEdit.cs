/*
 * Fills DevExpress ComboBoxEdit controls from lookup tables so the user picks an entry from a
 * fixed list. Most methods share one pattern: read a DataSet through the matching Carregar_Todos
 * or Pegar_ call, switch the editor to DisableTextEditor, then append one item per row of the
 * first table between BeginUpdate and EndUpdate. Each item keeps the row's key as its value, and
 * its label is either the key joined to a description with " - " or a single name column. Methods
 * that take bCarregar_Vazio can put a "-1" placeholder first and select it, while
 * Carregar_Nota_Fiscal_Situacao uses a fixed list and no database. Nothing clears the existing
 * items, so calling a method twice on one editor lists every entry twice.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using System.Data;

namespace BriveVan._Componentes
{
    internal static partial class _Util
    {
        internal static class _ComboBoxEdit
        {
            /// <summary>
            /// Carrega os Códigos de Enquadramento do IPI em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Codigo_ANP(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
            {
                // The rows come from clsSPED_Codigo_Enquadramento_IPI, and spcei_id serves both as
                // the value and as the start of the label.
                DataSet ds = clsSPED_Codigo_Enquadramento_IPI.Carregar_Todos(objConexao);

                // With DisableTextEditor the text box cannot be typed into, so the editor's value
                // can only be one of the items added below.
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                // BeginUpdate holds back the editor's updates until the matching EndUpdate, so
                // adding many items does not refresh it once per item.
                comboBoxEdit.Properties.BeginUpdate();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Example: spcei_id "101" with description "Outros" gives "101 - Outros". A
                    // DBNull description turns into empty text, because DBNull.ToString returns
                    // "", giving "101 - ".
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["spcei_id"].ToString(), dr["spcei_id"].ToString() + " - " + dr["spcei_descricao"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os Email Contas em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Email_Conta(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
            {
                // Email accounts are read through clsEmail_Conta; each label pairs emcon_id with
                // the account's emcon_nome_amigavel.
                DataSet ds = clsEmail_Conta.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["emcon_id"].ToString(), dr["emcon_id"].ToString() + " - " + dr["emcon_nome_amigavel"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }
            /// <summary>
            /// Carrega os Email Templates em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Email_Template(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, clsEmail_Template.eCarregar_Todos_Filtro Filtro = clsEmail_Template.eCarregar_Todos_Filtro.Todos)
            {
                DataSet ds = clsEmail_Template.Carregar_Todos(objConexao, Filtro);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The value is emtpl_id and the label is that id followed by emtpl_nome, e.g.
                    // "3 - Boas-vindas".
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["emtpl_id"].ToString(), dr["emtpl_id"].ToString() + " - " + dr["emtpl_nome"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega as Posições de Orçamento em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            /// <param name="bCarregar_Vazio"></param>
            public static void Carregar_Posicao_Orcamento(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false)
            {
                // Unlike the checked-list version of this loader, the no-position entry is added
                // here only when bCarregar_Vazio is true.
                DataSet ds = clsPosicao_Orcamento.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", "<<SEM POSIÇÃO>>"));
                    // The placeholder is the only item at this point, so index 0 selects it. The
                    // rows appended afterwards come after it and leave this selection on "-1".
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The value is bupo_pkey, but the label starts with bupo_code, so what the
                    // user reads can differ from the stored key.
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["bupo_pkey"].ToString(), dr["bupo_code"].ToString() + " - " + dr["bupo_desc"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os CRM_Previsao_Fechamento_Prazo em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            /// <param name="bCarregar_Vazio"></param>
            public static void Carregar_CRM_Previsao_Fechamento_Prazo(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false)
            {
                // The forecast-deadline rows come from clsCRM_Previsao_Fechamento_Prazo; the
                // optional placeholder reads "<<NÃO INFORMADO>>" and not "<<SEM POSIÇÃO>>".
                DataSet ds = clsCRM_Previsao_Fechamento_Prazo.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", "<<NÃO INFORMADO>>"));
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Example: cpfpz_id "2" and cpfpz_nome "30 dias" give the label "2 - 30 dias"
                    // with value "2".
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["cpfpz_id"].ToString(), dr["cpfpz_id"].ToString() + " - " + dr["cpfpz_nome"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os CRM_Previsao_Fechamento_Probabilidade em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            /// <param name="bCarregar_Vazio"></param>
            public static void Carregar_CRM_Previsao_Fechamento_Probabilidade(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false)
            {
                // Same flow as the deadline loader, but it reads
                // clsCRM_Previsao_Fechamento_Probabilidade and the cpfpb_ columns.
                DataSet ds = clsCRM_Previsao_Fechamento_Probabilidade.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", "<<NÃO INFORMADO>>"));
                    // The "-1" placeholder, added first, becomes the initial selection.
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["cpfpb_id"].ToString(), dr["cpfpb_id"].ToString() + " - " + dr["cpfpb_nome"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Área Fabril em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Areas_Fabris(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
            {
                // The factory areas have no placeholder option, so the editor starts with nothing
                // selected unless the caller sets it.
                DataSet ds = clsAreas_Fabris.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each label is arfab_id followed by arfab_descricao, with arfab_id also kept
                    // as the value.
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["arfab_id"].ToString(), dr["arfab_id"].ToString() + " - " + dr["arfab_descricao"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega as Ordens de Serviços Internas Tipo em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_OS_Interna_Tipo(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
            {
                // The internal work-order types are read through clsOS_Interna_Tipo, with
                // tosi_pkey as both the value and the label prefix.
                DataSet ds = clsOS_Interna_Tipo.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["tosi_pkey"].ToString(), dr["tosi_pkey"].ToString() + " - " + dr["tosi_desc"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os operadores em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Operador(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
            {
                // The operators come from clsOperadores, and each label shows tcpr_pkey followed
                // by the operator's tcpr_alia.
                DataSet ds = clsOperadores.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["tcpr_pkey"].ToString(), dr["tcpr_pkey"].ToString() + " - " + dr["tcpr_alia"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os Importadores SQLs em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_SQL_Importacao(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
            {
                // The SQL importers come from clsImportador_SQL; no placeholder can be requested
                // here.
                DataSet ds = clsImportador_SQL.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Shown by name, with the id kept as the value.
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["simpo_id"].ToString(), dr["simpo_nome"].ToString()));
                }

                // Two importers with the same simpo_nome look identical in the list, though their
                // values differ.
                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Canais em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Canal(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false)
            {
                // The channels use cana_code, not a numeric key, as the value; a caller that
                // passes true gets "<NÃO DEFINIDO>" first, with single angle brackets.
                DataSet ds = clsCRM_Canal.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", "<NÃO DEFINIDO>"));
                    // The placeholder is selected before any channel row is added.
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Example: cana_code "WEB" and cana_desc "Loja virtual" give value "WEB" and
                    // label "WEB - Loja virtual".
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["cana_code"].ToString(), dr["cana_code"].ToString() + " - " + dr["cana_desc"].ToString()));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Grupos Empresariais em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Cliente_Grupos_Empresariais(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // Business groups have no separate key: the Grupo text itself becomes both the
                // value and the label. sTextoVazio lets the caller choose the placeholder's
                // wording.
                DataSet ds = clsCliente.Pegar_Grupos_Empresariais(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", sTextoVazio));
                    // The selection lands on the caller's placeholder text, which is stored with
                    // value "-1".
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["Grupo"].ToString(), dr["Grupo"].ToString() ?? ""));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Situações em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Cliente_Situacoes(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // The client situations are read through clsCliente.Pegar_Situacoes, whose table
                // must have ID and Descricao columns.
                DataSet ds = clsCliente.Pegar_Situacoes(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", sTextoVazio));
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Here the label is only Descricao, so the ID stays hidden and serves as the
                    // value.
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["ID"].ToString(), dr["Descricao"].ToString() ?? ""));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega as regiões em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Regiao(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // Regions are added through the CALTARIX_Adicionar_Item extension rather than
                // Items.Add directly.
                DataSet ds = clsRegiao.Carregar_Todos(objConexao);

                // Items below are added through CALTARIX_Adicionar_Item with a key and a text,
                // where the loaders above build a Dicionario directly.
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                    // The "-1" placeholder is the first item, so it is the one selected.
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The key is regi_pkey, while the label joins regi_code and regi_desc, e.g.
                    // "SUL - Região Sul".
                    comboBoxEdit.CALTARIX_Adicionar_Item(dr["regi_pkey"].ToString(), dr["regi_code"].ToString() + " - " + dr["regi_desc"].ToString());
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os Ramo_Atividade em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Ramo_Atividade(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // The business sectors (ramo) follow the same key and label layout as the regions,
                // using the ramo_ columns.
                DataSet ds = clsRamo_Atividade.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The value is ramo_pkey; the label starts with ramo_code, which can differ
                    // from that key.
                    comboBoxEdit.CALTARIX_Adicionar_Item(dr["ramo_pkey"].ToString(), dr["ramo_code"].ToString() + " - " + dr["ramo_desc"].ToString());
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Situação para Nota Fiscal
            /// </summary>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Nota_Fiscal_Situacao(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit)
            {
                // The options are fixed in code: four entries with keys "0", "2", "4" and "6",
                // none read from a connection.
                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                comboBoxEdit.CALTARIX_Adicionar_Item("0", "<TODOS>");
                comboBoxEdit.CALTARIX_Adicionar_Item("2", "2 - Aguardando Impressão ou Autorização");
                comboBoxEdit.CALTARIX_Adicionar_Item("4", "4 - Impressa ou Autorizada");
                comboBoxEdit.CALTARIX_Adicionar_Item("6", "6 - Cancelada");

                comboBoxEdit.SelectedIndex = 2;

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de "Linhas de Produtos " em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Linha_Produto(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // The product lines come from clsLinha_Produto, and the optional placeholder
                // carries the caller's sTextoVazio.
                DataSet ds = clsLinha_Produto.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Only lnprd_nome is shown; lnprd_id is kept as the value.
                    comboBoxEdit.CALTARIX_Adicionar_Item(dr["lnprd_id"].ToString(), dr["lnprd_nome"].ToString() ?? "");
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens "Código do Esquema"
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Produto_Codigo_Esquema(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // The scheme codes are read through clsProduto_Esquema_Codigo, with paco_pkey as
                // the value and paco_desc alone as the label.
                DataSet ds = clsProduto_Esquema_Codigo.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // A DBNull paco_desc becomes an empty label, because DBNull.ToString returns
                    // "".
                    comboBoxEdit.CALTARIX_Adicionar_Item(dr["paco_pkey"].ToString(), dr["paco_desc"].ToString() ?? "");
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Tipo de Fornecedor em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Tipo_Fornecedor(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // The supplier types use dity_code as the value and as the label prefix.
                DataSet ds = clsTipo_Fornecedor.Carregar_Todos(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Example: dity_code "IND" and dity_desc "Indústria" give "IND - Indústria".
                    comboBoxEdit.CALTARIX_Adicionar_Item(dr["dity_code"].ToString(), dr["dity_code"].ToString() + " - " + dr["dity_desc"].ToString());
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Situações em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Fornecedor_Situacoes(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // The supplier situations are read through clsFornecedor.Pegar_Situacoes and use
                // the same ID and Descricao columns as the client version.
                DataSet ds = clsFornecedor.Pegar_Situacoes(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", sTextoVazio));
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The label is Descricao, and the hidden ID is the value.
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["ID"].ToString(), dr["Descricao"].ToString() ?? ""));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Grupos Empresariais em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Fornecedor_Grupos_Empresariais(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // As with clients, the supplier business group's text is both the value and the
                // label.
                DataSet ds = clsFornecedor.Pegar_Grupos_Empresariais(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", sTextoVazio));
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Rows that share a Grupo text yield items with equal value and label.
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["Grupo"].ToString(), dr["Grupo"].ToString() ?? ""));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de situações de fornecimentos em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Situacao_Fornecimento(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // The supply situations come from clsFornecedor.Pegar_Situacao_Fornecimento, using
                // sitfo_id and sitfo_nome.
                DataSet ds = clsFornecedor.Pegar_Situacao_Fornecimento(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", sTextoVazio));
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The value is sitfo_id and the label is sitfo_nome only.
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["sitfo_id"].ToString(), dr["sitfo_nome"].ToString() ?? ""));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Criticidade de Fornecedor em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Fornecedor_Criticidade(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // The supplier criticality levels come back as ID and Descricao columns, just like
                // the situation lists.
                DataSet ds = clsFornecedor.Pegar_Fornecedor_Criticidade(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.Properties.Items.Add(new Dicionario("-1", sTextoVazio));
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each item's label is the Descricao text, and its value is the ID.
                    comboBoxEdit.Properties.Items.Add(new Dicionario(dr["ID"].ToString(), dr["Descricao"].ToString() ?? ""));
                }

                comboBoxEdit.Properties.EndUpdate();
            }

            /// <summary>
            /// Carrega os itens de Fornecedor_Tipo_Frete em um ComboBoxEdit
            /// </summary>
            /// <param name="objConexao"></param>
            /// <param name="comboBoxEdit"></param>
            public static void Carregar_Fornecedor_Tipo_Frete(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, bool bCarregar_Vazio = false, string sTextoVazio = "<NÃO DEFINIDO>")
            {
                // The freight types come from clsFornecedor.Pegar_Tipo_Frete and are added through
                // CALTARIX_Adicionar_Item.
                DataSet ds = clsFornecedor.Pegar_Tipo_Frete(objConexao);

                comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

                comboBoxEdit.Properties.BeginUpdate();

                if (bCarregar_Vazio)
                {
                    comboBoxEdit.CALTARIX_Adicionar_Item("-1", sTextoVazio);
                    comboBoxEdit.SelectedIndex = 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Tipo_Frete is used both as the key and as the visible text.
                    comboBoxEdit.CALTARIX_Adicionar_Item(dr["Tipo_Frete"].ToString(), dr["Tipo_Frete"].ToString() ?? "");
                }

                comboBoxEdit.Properties.EndUpdate();
            }


        } //_ComboBoxEdit
    } //_Util
} //BriveVan._Componentes

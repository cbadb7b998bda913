/*
 * Builds what the intelligent-code product form needs from a DataTable of chosen attribute rows.
 * Each row holds patd_pkey for the attribute definition, padv_pkey for the chosen value,
 * per-language descriptions and a Cod fragment. From these rows the code composes the product
 * code, the fiscal-note description and technical descriptions in three languages. It also copies
 * fiscal data onto a clsProduto, checks value pairs against stored restrictions and saves the
 * chosen attributes. Most generators first load an attribute order from their own stored procedure
 * and then scan the DataTable for the matching row, so output order comes from the database rather
 * than from the table. Gerar_Codigo ends with a five-character '?' placeholder that
 * Pegar_Codigo_Sequencial replaces with a sequence number for the same prefix, and
 * Exibir_Quick_System opens the form and reports the resulting product key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Producao;
using BriveVan.Producao.Codigo_Inteligente;
using static BriveVan.Util;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public static class Util_Codigo_Iteligente
    {
        #region Constantes locais

        /// <summary>
        /// Exact length a suggested or clipboard tag must have before Exibir_Quick_System pastes it
        /// into a new form; a tag of any other length leaves the form empty.
        /// </summary>
        public const int cntTamanho_TAG = 38;

        /// <summary>
        /// Attribute-definition keys compared against the patd_pkey column. Several comparisons
        /// upper-case only the table value, so these literals must stay in upper case for those
        /// matches to succeed.
        /// </summary>
        private const string cntTipo_Valvula_patd_pkey     = "D3BBBE90-CD48-4612-B475-D938506B38D7";
        private const string cntRanhura_patd_pkey          = "8B7D1039-9C9A-4D48-B2D4-BF3FC52E9E86";
        private const string cntConexao_patd_pkey          = "87D7E8D1-4EAD-4642-807E-09981B80EA4A";
        private const string cntTipo_Fabricacao_patd_pkey  = "467008E6-1CD7-4B10-A02F-89A3C4E49FA0";
        private const string cntTipo_Camisa_patd_pkey      = "5A5643C0-5ABE-48F3-85A7-24FAC7FCFF25";
        /// <summary>
        /// The actuator key picks the line that also receives the air-pressure description,
        /// gathered separately through the cntPressao_Ar key.
        /// </summary>
        private const string cntAtuador                    = "DADB2C0B-A776-4274-81FA-224FD5FE025C";
        private const string cntPressao_Ar                 = "D10C7546-FEDC-4ED7-8D07-A6EF46BEA10F";
        private const string cntPosicao_Falha              = "C5625037-DC99-46A2-9077-96FFE3B3528F";

        public enum eTipo_Acao
        {
            Novo_Produto,
            Alterar_Produto,
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Método para localizar os itens dos produtos baseado em um ou mais atributos
        /// O atributo na tela será a chave de pesquisa
        /// </summary>
        /// <param name="objConexao">Conexão (ConexaoSqlClient)</param>
        public static List<clsCodigo_Inteligente_Item> Localizar_Itens_Por_Grupo_Atributo(ConexaoSqlClient objConexao, Dictionary<string, string> Atributos)
        {
            List<clsCodigo_Inteligente_Item> Lista_Itens = new List<clsCodigo_Inteligente_Item>();

            // An empty dictionary skips the query and returns an empty list. Each key is matched
            // to prat_patd_fkey (attribute definition) and each value to prat_padv_fkey (chosen
            // value).
            if (Atributos.Count > 0)
            {
                // Data_Custo is the newest Produto_Custo_Log date for the product, or 1900-01-01
                // when it has no log rows, so Convert.ToDateTime below receives a date in both
                // cases.
                string sSQL = @"SELECT	prod_pkey,
                                        RTRIM(LTRIM(Prod_Bar__Code)) AS Prod_Bar__Code,
                                        prod_buy__pric,
                                        prod_desc,
                                        prod_unit,
                                        prod_sell_price,
                                        prod_memo_alerta,
                                        prod_type,
                                        ISNULL((
		                                        SELECT TOP 1 prclg_data
		                                        From Produto_Custo_Log
		                                        WHERE prclg_prod_fkey = prod_pkey
                                        ORDER BY prclg_data DESC
	                                        ), '1900-01-01') AS Data_Custo
                            FROM Product (NOLOCK)
                            WHERE ";

                // One IN-subquery per attribute pair; because the pairs are joined with AND, a
                // product is returned only when it carries every key/value pair in the dictionary,
                // not just one of them.
                string sSQL_Parcial = @"prod_pkey IN (
	                                        SELECT prat_prod_fkey
	                                        FROM Product_Attributes
	                                        WHERE prat_patd_fkey = '{0}'
		                                        AND prat_padv_fkey = '{1}')";

                string sSQL_Final = sSQL;

                foreach (KeyValuePair<string, string> Atributo in Atributos)
                {
                    // Both parts pass through Escapar_Texto_SQL, which doubles single quotes,
                    // before being formatted into the quoted literals of the subquery.
                    sSQL_Final += String.Format(sSQL_Parcial, Escapar_Texto_SQL(Atributo.Key), Escapar_Texto_SQL(Atributo.Value)) + " AND ";
                }

                // Cuts the last four characters, 'AND ', from the final ' AND ' separator, so text
                // ending in "...x') AND " becomes "...x') " with only a trailing space left.
                sSQL_Final = sSQL_Final.Substring(0, sSQL_Final.Length - 4);

                // Each returned row becomes one item; with no matching product the list stays
                // empty.
                DataSet dsRegistros = objConexao.Carregar_DataSet(sSQL_Final);

                if (dsRegistros.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in dsRegistros.Tables[0].Rows)
                    {
                        clsCodigo_Inteligente_Item itemX = new clsCodigo_Inteligente_Item();

                        itemX.Prod_Pkey = dr["prod_pkey"].ToString();
                        itemX.Codigo = dr["Prod_Bar__Code"].ToString();
                        itemX.Descricao = dr["prod_desc"].ToString();
                        itemX.UN = dr["prod_unit"].ToString();
                        // Every found item starts with quantity 1 and no notes of its own, and
                        // Origem_Observacoes receives a fixed label marking it as added
                        // automatically.
                        itemX.Quantidade = 1;
                        itemX.Custo = Convert.ToDecimal(dr["prod_buy__pric"]);
                        itemX.Preco = Convert.ToDecimal(dr["prod_sell_price"]);
                        itemX.Observacoes = string.Empty;
                        itemX.Observacoes_Alerta = dr["prod_memo_alerta"].ToString();
                        // Ativo is true only when prod_type, after trimming, is exactly "2"; any
                        // other value, including blank, gives false.
                        itemX.Ativo = dr["prod_type"].ToString().Trim() == "2";
                        itemX.Data_Custo = Convert.ToDateTime(dr["Data_Custo"]);
                        itemX.Origem_Observacoes = "QS Automático";

                        Lista_Itens.Add(itemX);
                    }
                }
            }

            return Lista_Itens;
        }

        /// <summary>
        /// O Método retornará uma chave / valor onde a chave é o Pkey do grupo e o valor o nome do grupo
        /// </summary>
        public static Dictionary<string, string> Pegar_Grupos(ConexaoSqlClient objConexao)
        {
            // Runs a parameterless procedure and maps patg_pkey to patg_nome in the order the rows
            // arrive; an empty result gives an empty dictionary.
            Stored_Procedure stpStored = new Stored_Procedure("sp_clsCodigo_Iteligente_Util_Pegar_Grupos");

            Dictionary<string, string> Grupos = new Dictionary<string, string>();

            objConexao.Carregar_Stored_Procedure(stpStored);

            if (stpStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < stpStored.Retorno_DataSet.Tables[0].Rows.Count; i++)
                {
                    DataRow drDados = stpStored.Retorno_DataSet.Tables[0].Rows[i];

                    // Dictionary.Add throws ArgumentException if the procedure returns the same
                    // patg_pkey twice.
                    Grupos.Add(drDados["patg_pkey"].ToString(), drDados["patg_nome"].ToString());
                }
            }

            return Grupos;
        }

        /// <summary>
        /// O Método retornará uma string com a(s) descrição(ões) geradas a partir das informações do dataset (que deve ser o mesmo que os drops down do quick system usam)
        /// </summary>
        public static void Gerar_Descricoes(ConexaoSqlClient objConexao, DataTable dtDados, out string sProd_Desc_Tecn_Pt, out string sProd_Desc_Tecn_En, out string sProd_Desc_Tecn_Es)
        {
            #region Capturar descrições que precisam ser incluídas no meio da descrição quando necessário

            // Short descriptions of the connection, valve type, fabrication type and jacket type.
            // They do not vary by language and are reused in the extra valve-type line of all
            // three outputs.
            String sDesc_Conexao = string.Empty;
            string sDesc_Tipo_Valvula = string.Empty;
            string sDesc_Tipo_Fabricacao = string.Empty;
            string sDesc_Tipo_Camisa = string.Empty;

            // If a definition appears in several rows, the last row wins because each match
            // overwrites the variable; a definition absent from dtDados leaves its text empty.
            foreach (DataRow drItem_Dados in dtDados.Rows)
            {
                if (drItem_Dados["patd_pkey"].ToString().ToUpper() == Util_Codigo_Iteligente.cntConexao_patd_pkey)
                {
                    sDesc_Conexao = drItem_Dados["padv_prod_desc_short"].ToString();
                }
                else if (drItem_Dados["patd_pkey"].ToString().ToUpper() == Util_Codigo_Iteligente.cntTipo_Valvula_patd_pkey)
                {
                    sDesc_Tipo_Valvula = drItem_Dados["padv_prod_desc_short"].ToString();
                }
                else if (drItem_Dados["patd_pkey"].ToString().ToUpper() == Util_Codigo_Iteligente.cntTipo_Fabricacao_patd_pkey)
                {
                    sDesc_Tipo_Fabricacao = drItem_Dados["padv_prod_desc_short"].ToString();
                }
                else if (drItem_Dados["patd_pkey"].ToString().ToUpper() == Util_Codigo_Iteligente.cntTipo_Camisa_patd_pkey)
                {
                    sDesc_Tipo_Camisa = drItem_Dados["padv_prod_desc_short"].ToString();
                }
            }

            #endregion

            // Outputs start empty; _Gerar_Descricoes_Gerar_Linha adds a line break only when its
            // string already has text, so the first line never begins with one.
            sProd_Desc_Tecn_Pt = string.Empty;
            sProd_Desc_Tecn_En = string.Empty;
            sProd_Desc_Tecn_Es = string.Empty;

            #region Pegar o atributo com o maior nome para padronizar no início dos campos

            int iMax_Att_Len_Pt;
            int iMax_Att_Len_En;
            int iMax_Att_Len_Es;

            // Label widths per language must be known before any line is built, so that every
            // 'name : value' line in one language uses the same width.
            _Gerar_Descricoes_Pegar_Maior_Atributo(objConexao, dtDados, out iMax_Att_Len_Pt, out iMax_Att_Len_En, out iMax_Att_Len_Es);

            #endregion

            #region Pegar descrições explícitas que serão utilizadas em conjunto em alguns atributos

            String sDesc_Ranhura_Pt;
            String sDesc_Ranhura_En;
            String sDesc_Ranhura_Es;

            // Groove and air-pressure texts are gathered up front because they are printed inside
            // the connection and actuator lines, which may come before them in the attribute
            // order.
            _Gerar_Descricoes_Pegar_Descricoes_Explicitas(objConexao, dtDados, Util_Codigo_Iteligente.cntRanhura_patd_pkey, out sDesc_Ranhura_Pt, out sDesc_Ranhura_En, out sDesc_Ranhura_Es);

            String sDesc_Pressao_Ar_Pt;
            String sDesc_Pressao_Ar_En;
            String sDesc_Pressao_Ar_Es;

            _Gerar_Descricoes_Pegar_Descricoes_Explicitas(objConexao, dtDados, Util_Codigo_Iteligente.cntPressao_Ar, out sDesc_Pressao_Ar_Pt, out sDesc_Pressao_Ar_En, out sDesc_Pressao_Ar_Es);

            #endregion

            #region Pegar os atributos na ordem e gerar as descrições

            // Output order follows the rows of this procedure; attributes present in dtDados but
            // not returned here never reach the descriptions.
            Stored_Procedure stpStored_Att = new Stored_Procedure("sp_clsCodigo_Iteligente_Util_Gerar_Descricoes_Pegar_Atributos");

            objConexao.Carregar_Stored_Procedure(stpStored_Att);

            foreach (DataRow drItem_Qry in stpStored_Att.Retorno_DataSet.Tables[0].Rows)
            {
                foreach (DataRow drItem_Dados in dtDados.Rows)
                {
                    // Only the first dtDados row for each ordered attribute is used, and the break
                    // skips any duplicate. Each language call gets its own description and
                    // attribute-name columns, its own label width and its own groove and
                    // air-pressure text, while the four short descriptions are shared.
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == drItem_Qry["patd_pkey"].ToString().ToUpper())
                    {
                        _Gerar_Descricoes_Gerar_Linha("pt", drItem_Qry, drItem_Dados, ref sProd_Desc_Tecn_Pt, "padv_prod_desc_pt", "patd_atribute_name", iMax_Att_Len_Pt, sDesc_Ranhura_Pt, sDesc_Pressao_Ar_Pt, sDesc_Conexao, sDesc_Tipo_Valvula, sDesc_Tipo_Fabricacao, sDesc_Tipo_Camisa);
                        _Gerar_Descricoes_Gerar_Linha("en", drItem_Qry, drItem_Dados, ref sProd_Desc_Tecn_En, "padv_prod_desc_en", "patd_atribute_name_en", iMax_Att_Len_En, sDesc_Ranhura_En, sDesc_Pressao_Ar_En, sDesc_Conexao, sDesc_Tipo_Valvula, sDesc_Tipo_Fabricacao, sDesc_Tipo_Camisa);
                        _Gerar_Descricoes_Gerar_Linha("es", drItem_Qry, drItem_Dados, ref sProd_Desc_Tecn_Es, "padv_prod_desc_es", "patd_atribute_name_es", iMax_Att_Len_Es, sDesc_Ranhura_Es, sDesc_Pressao_Ar_Es, sDesc_Conexao, sDesc_Tipo_Valvula, sDesc_Tipo_Fabricacao, sDesc_Tipo_Camisa);
                        break;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Appends one attribute's line for a single language to sProd_Desc_Tecn. A blank
        /// description or the groove definition adds nothing. Connection and actuator lines receive
        /// the groove or air-pressure text after a space, and the valve-type row adds a second line
        /// that combines the four short descriptions.
        /// </summary>
        private static void _Gerar_Descricoes_Gerar_Linha(string sIdioma, DataRow drItem_Qry, DataRow drItem_Dados, ref string sProd_Desc_Tecn, string sCampo_Descricao, string sCampo_Atributo, int iMax_Att_Len, string sDesc_Ranhura, string sDesc_Pressao_Ar, string sDesc_Conexao, string sDesc_Tipo_Valvula, string sDesc_Tipo_Fabricacao, string sDesc_Tipo_Camisa)
        {
            //Se o campo de descrição não estiver preenchido, ignorar

            if (!String.IsNullOrWhiteSpace(drItem_Dados[sCampo_Descricao].ToString()))
            {
                //O item da ranhura não pode aparecer "sozinho", deverá aparecer concatenado com o item de conexão.
                if (drItem_Dados["patd_pkey"].ToString().ToUpper() != Util_Codigo_Iteligente.cntRanhura_patd_pkey)
                {
                    //Teste para inserir a quebra entre as linhas, tag e relatório de conferência

                    if (sProd_Desc_Tecn.Length > 0)
                    {
                        sProd_Desc_Tecn = sProd_Desc_Tecn + "\r\n";
                    }


                    //Inserir na linha o nome do atributo com a mesma quantidade de caracteres que o atributo mais longo. Ex: Tipo em uma lista que possui Conexão também.
                    if (Convert.ToBoolean(drItem_Qry["patd_show_name"]))
                    {
                        // Pegar_TitleCase keeps connector words (DA, DE, DO, DEL, LA) in lower
                        // case and capitalizes the rest before the name is widened to iMax_Att_Len
                        // with spaces.
                        string sAtt = Texto.Pegar_Texto_Largura_Fixa(Util_Codigo_Iteligente.Pegar_TitleCase(drItem_Dados[sCampo_Atributo].ToString()), iMax_Att_Len, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

                        sProd_Desc_Tecn = sProd_Desc_Tecn + sAtt + " : ";
                    }

                    sProd_Desc_Tecn = sProd_Desc_Tecn + drItem_Dados[sCampo_Descricao].ToString();

                    //Caso a descrição seja referente ao atributo de conexão incluir a descrição da ranhura na mesma linha
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == Util_Codigo_Iteligente.cntConexao_patd_pkey)
                    {
                        // The groove text belongs to the same language as this line; for example a
                        // connection value 'Flange' and a groove value 'RF' give 'Flange RF'.
                        sProd_Desc_Tecn = sProd_Desc_Tecn + " " + sDesc_Ranhura;
                    }

                    //Caso a descrição seja referente ao atuador, incluir a descrição da pressão de ar na mesma linha
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == Util_Codigo_Iteligente.cntAtuador)
                    {
                        // Same pattern as the groove: the air-pressure text of this line's
                        // language follows the actuator value after one space.
                        sProd_Desc_Tecn = sProd_Desc_Tecn + " " + sDesc_Pressao_Ar;
                    }

                    //Caso a descrição seja referente ao tipo de válvula, incluir as descrições explícitas mais a descrição concatenadas em uma linha exclusiva
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == Util_Codigo_Iteligente.cntTipo_Valvula_patd_pkey)
                    {
                        // Default label. Gerar_Descricoes only passes "pt", "en" and "es", and
                        // "Type" is used only for "en".
                        string sAtt_Tipo_Valvula = "Tipo";

                        if (sIdioma == "pt")
                        {
                            sAtt_Tipo_Valvula = "Tipo";
                        }
                        else if (sIdioma == "en")
                        {
                            sAtt_Tipo_Valvula = "Type";
                        }
                        else if (sIdioma == "es")
                        {
                            sAtt_Tipo_Valvula = "Tipo";
                        }

                        // The combined line always starts on a new line, directly after the
                        // valve-type value itself.
                        sProd_Desc_Tecn = sProd_Desc_Tecn + "\r\n";

                        //Inserir na linha o nome do atributo com a mesma quantidade de caracteres que o atributo mais longo. Ex: Tipo em uma lista que possui Conexão também.
                        sProd_Desc_Tecn = sProd_Desc_Tecn + Texto.Pegar_Texto_Largura_Fixa(sAtt_Tipo_Valvula, iMax_Att_Len, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) + " : ";

                        // Trim applies to the whole accumulated string and removes trailing spaces
                        // left when the last short descriptions are empty. For example 'FL',
                        // 'ESF', '' and '' give 'FL ESF  ', trimmed to 'FL ESF'; an empty part in
                        // the middle still leaves a double space.
                        sProd_Desc_Tecn = (sProd_Desc_Tecn + sDesc_Conexao + " " + sDesc_Tipo_Valvula + " " + sDesc_Tipo_Fabricacao + " " + sDesc_Tipo_Camisa).Trim();
                    }
                }
            }
        }

        /// <summary>
        /// O Método será utilizado para pegar o atributo com o maior nome para que ele possa ser utilizado para nivelar as descrições na hora de montar as linhas.
        /// </summary>
        private static void _Gerar_Descricoes_Pegar_Maior_Atributo(ConexaoSqlClient objConexao, DataTable dtDados, out int iMax_Att_Len_Pt, out int iMax_Att_Len_En, out int iMax_Att_Len_Es)
        {
            // The procedure decides which definitions take part; a length is counted only for
            // dtDados rows that match one of its rows.
            Stored_Procedure stpStored_Att = new Stored_Procedure("sp_clsCodigo_Iteligente_Util_Gerar_Descricoes_Pegar_Maior_Atributo");

            objConexao.Carregar_Stored_Procedure(stpStored_Att);

            // Widths start at 0, so a language with no filled description gives width 0.
            iMax_Att_Len_Pt = 0;
            iMax_Att_Len_En = 0;
            iMax_Att_Len_Es = 0;

            foreach (DataRow drItem_Qry in stpStored_Att.Retorno_DataSet.Tables[0].Rows)
            {
                foreach (DataRow drItem_Dados in dtDados.Rows)
                {
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == drItem_Qry["patd_pkey"].ToString().ToUpper())
                    {
                        //Ignorar itens que não foram selecionados

                        if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_pt"].ToString()))
                        {
                            // Example: filled attributes 'Tipo' (4) and 'Conexão' (7) give
                            // iMax_Att_Len_Pt = 7. Each language is measured only over rows whose
                            // description in that language is filled, the same test
                            // _Gerar_Descricoes_Gerar_Linha uses before printing a line.
                            if (drItem_Dados["patd_atribute_name"].ToString().Length > iMax_Att_Len_Pt)
                            {
                                iMax_Att_Len_Pt = drItem_Dados["patd_atribute_name"].ToString().Length;
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_en"].ToString()))
                        {
                            if (drItem_Dados["patd_atribute_name_en"].ToString().Length > iMax_Att_Len_En)
                            {
                                iMax_Att_Len_En = drItem_Dados["patd_atribute_name_en"].ToString().Length;
                            }
                        }

                        if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_es"].ToString()))
                        {
                            if (drItem_Dados["patd_atribute_name_es"].ToString().Length > iMax_Att_Len_Es)
                            {
                                iMax_Att_Len_Es = drItem_Dados["patd_atribute_name_es"].ToString().Length;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// O Método será utilizado para pegar as descrições explícitas que serão utilizadas em conjunto com outras descrições mais à frente.
        /// </summary>
        private static void _Gerar_Descricoes_Pegar_Descricoes_Explicitas(ConexaoSqlClient objConexao, DataTable dtDados, string sPatd_Pley_Procurado, out string sDesc_PT, out string sDesc_EN, out string sDesc_ES)
        {
            // Each output stays empty when no row matches or every match is blank; with several
            // matching rows, the last non-blank description per language wins.
            sDesc_PT = string.Empty;
            sDesc_EN = string.Empty;
            sDesc_ES = string.Empty;

            foreach (DataRow drItem_Dados in dtDados.Rows)
            {
                // Both sides are upper-cased here, so the searched key may be passed in any case.
                if (drItem_Dados["patd_pkey"].ToString().ToUpper() == sPatd_Pley_Procurado.ToUpper())
                {
                    if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_pt"].ToString()))
                    {
                        sDesc_PT = drItem_Dados["padv_prod_desc_pt"].ToString();
                    }

                    if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_en"].ToString()))
                    {
                        sDesc_EN = drItem_Dados["padv_prod_desc_en"].ToString();
                    }

                    if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_es"].ToString()))
                    {
                        sDesc_ES = drItem_Dados["padv_prod_desc_es"].ToString();
                    }
                }
            }
        }

        public static void Gerar_Descricao_Nota_Fiscal(ConexaoSqlClient objConexao, DataTable dtDados, out string sDescricao)
        {
            // Builds the fiscal-note text from the short descriptions of the attributes listed by
            // the procedure, in that order, each followed by a space. The result may be prefixed
            // with 'Válvula '.
            sDescricao = string.Empty;

            Stored_Procedure stpStored_Att = new Stored_Procedure("sp_Util_Codigo_Iteligente_Gerar_Descricao_Nota_Fiscal_Pegar_Atributos");

            objConexao.Carregar_Stored_Procedure(stpStored_Att);

            foreach (DataRow drItem_Qry in stpStored_Att.Retorno_DataSet.Tables[0].Rows)
            {
                foreach (DataRow drItem_Dados in dtDados.Rows)
                {
                    // The first matching row per attribute is used, then break; a blank short
                    // description adds nothing but still ends the search for that attribute.
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == drItem_Qry["patd_pkey"].ToString().ToUpper())
                    {
                        if (!drItem_Dados["padv_prod_desc_short"].ToString().IsNullOrWhiteSpace())
                        {
                            sDescricao = sDescricao + string.Format("{0} ", drItem_Dados["padv_prod_desc_short"]);
                        }
                        break;
                    }
                    else if (drItem_Dados["patd_pkey"].ToString().ToUpper() == Util_Codigo_Iteligente.cntTipo_Valvula_patd_pkey.ToUpper())
                    {
                        //Garantir que algo do tipo "Bucket" não venha como válvula.

                        if (!drItem_Dados["Cod"].ToString().IsNullOrWhiteSpace() && "BCDEGHIJKLMNPQRSTU".IndexOf(drItem_Dados["Cod"].ToString()) >= 0 && sDescricao.CALTARIX_Pegar_Esquerda(7).ToUpper() != "VÁLVULA")
                        {
                            // The prefix is added when the valve-type row's Cod is found by
                            // IndexOf inside the fixed letter list and the text does not yet start
                            // with 'VÁLVULA'. IndexOf on a string finds substrings, so a
                            // multi-letter Cod that appears consecutively in the list also
                            // qualifies. This branch runs for each valve-type row passed over
                            // while other attributes are searched, so the seven-character prefix
                            // test is what keeps the word from being added twice.
                            sDescricao = "Válvula " + sDescricao;
                        }
                    }
                }
            }

            // Removes the trailing space left by the last '{0} ' append; with no descriptions the
            // result is an empty string.
            sDescricao = sDescricao.Trim();
        }

        public static void Gerar_Codigo(ConexaoSqlClient objConexao, DataTable dtDados, out string sCodigo)
        {
            sCodigo = string.Empty;

            Stored_Procedure stpStored_Att = new Stored_Procedure("sp_Util_Codigo_Iteligente_Gerar_Codigo_Pegar_Atributos");

            objConexao.Carregar_Stored_Procedure(stpStored_Att);

            // Fragments follow the procedure's attribute order, each attribute uses its first
            // matching row, and a blank Cod adds nothing.
            foreach (DataRow drItem_Qry in stpStored_Att.Retorno_DataSet.Tables[0].Rows)
            {
                foreach (DataRow drItem_Dados in dtDados.Rows)
                {
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == drItem_Qry["patd_pkey"].ToString().ToUpper())
                    {
                        if (!String.IsNullOrWhiteSpace(drItem_Dados["Cod"].ToString()))
                        {
                            sCodigo = String.Format("{0}{1}", sCodigo, drItem_Dados["Cod"]);
                        }
                        break;
                    }
                }
            }

            // The five '?' mark where Pegar_Codigo_Sequencial places the number; for example
            // fragments 'V', '2' and 'F' give 'V2F-?????', and no fragments give '-?????'.
            sCodigo = sCodigo.Trim() + "-?????";
        }

        public static string Pegar_Codigo_Sequencial(ConexaoSqlClient objConexao, string sCodigo)
        {
            // The prefix is everything before the first '-': 'V2F-?????' gives 'V2F', and a code
            // without '-' is used whole.
            string sPrefixo = sCodigo.Split('-')[0];

            Stored_Procedure stpStored_Att = new Stored_Procedure("sp_Util_Codigo_Iteligente_Pegar_Codigo_Sequencial");

            stpStored_Att.Adicionar_Parametro("@prefixo", SqlDbType.VarChar, sPrefixo, false);

            objConexao.Carregar_Stored_Procedure(stpStored_Att);

            // Rows[0] requires the procedure to return at least one row, otherwise an
            // IndexOutOfRangeException is thrown. Proximo is passed to the zero-fill extension
            // with 5, the width of the '?????' placeholder it replaces.
            string str = stpStored_Att.Retorno_DataSet.Tables[0].Rows[0]["Proximo"].ToString().CALTARIX_Preencher_Zeros(5);

            str = sPrefixo + "-" + str;

            return str;
        }

        #endregion

        #region Métodos locais

        /// <summary>
        /// Splits on single spaces, so a run of spaces yields empty words that come back as extra
        /// spaces; for example 'VÁLVULA DE ESFERA' becomes 'Válvula de Esfera'. Casing follows the
        /// current thread culture.
        /// </summary>
        private static string Pegar_TitleCase(string sTexto)
        {
            string sTextoFinal = string.Empty;

            // Null or blank input returns an empty string before Split is reached.
            if (sTexto.IsNullOrWhiteSpace())
            {
                return string.Empty;
            }

            string[] arquivo = sTexto.Split(' ');

            foreach (string sArquivo in arquivo)
            {
                if (sArquivo.ToUpper() != "DA" && sArquivo.ToUpper() != "DE" && sArquivo.ToUpper() != "DO" && sArquivo.ToUpper() != "DEL" && sArquivo.ToUpper() != "LA")
                {
                    System.Globalization.CultureInfo objCltInfo = System.Threading.Thread.CurrentThread.CurrentCulture;

                    sTextoFinal = sTextoFinal + objCltInfo.TextInfo.ToTitleCase(sArquivo.ToLower()) + " ";
                }
                else
                {
                    sTextoFinal = sTextoFinal + sArquivo.ToLower() + " ";
                }
            }

            return sTextoFinal.Trim();
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside a '...' SQL literal, for example
        /// D'AGUA becomes D''AGUA; null becomes an empty string.
        /// </summary>
        private static string Escapar_Texto_SQL(string sTexto)
        {
            return sTexto == null ? string.Empty : sTexto.Replace("'", "''");
        }

        /// <summary>
        /// Clears the product's family, NCM, CST and rate fields, then refills them from the
        /// Product_Attribute_Definition_Values row of the chosen valve-type value. Without a
        /// valve-type row in dtDados, or without a matching definition row, the product keeps the
        /// cleared values.
        /// </summary>
        public static void Preencher_Dados_Cadastrais(ConexaoSqlClient objConexao, DataTable dtDados, ref clsProduto objProduto)
        {

            //Limpar itens atuais
            objProduto.Familia_Nivel_3 = null;

            objProduto.NCM = string.Empty;

            objProduto.CST_Origem = null;
            objProduto.CST_ICMS = null;

            objProduto.CST_PIS = null;
            objProduto.CST_COFINS = null;
            objProduto.CST_IPI = null;

            objProduto.Lista_Servico = null;

            objProduto.PIS_Aliquota = 0;
            objProduto.COFINS_Aliquota = 0;
            objProduto.ICMS_Aliquota = 0;
            objProduto.ICMS_Base_Calculo = 0;
            objProduto.IPI_Aliquota = 0;
            objProduto.ISSQN_Aliquota = 0;


            string sPadv_Pkey = string.Empty;

            //Localizar tipo de válvula
            foreach (DataRow drDados in dtDados.Rows)
            {
                // Only the first valve-type row counts; the break ignores any later one.
                if (drDados["patd_pkey"].ToString().ToUpper() == Util_Codigo_Iteligente.cntTipo_Valvula_patd_pkey)
                {
                    sPadv_Pkey = drDados["padv_pkey"].ToString();
                    break;
                }
            }

            if (!sPadv_Pkey.IsNullOrWhiteSpace())
            {
                string sSQL = "SELECT * FROM Product_Attribute_Definition_Values WHERE padv_pkey = '" + Escapar_Texto_SQL(sPadv_Pkey) + "'";

                DataSet dsConsulta = objConexao.Carregar_DataSet(sSQL);

                if (dsConsulta.Tables[0].Rows.Count > 0)
                {
                    // The connection is attached to the product only when the definition row
                    // exists.
                    objProduto.Conexao = objConexao;

                    DataRow drDados = dsConsulta.Tables[0].Rows[0];

                    //Família de produto
                    if (!drDados["padv_fal3_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        // Each reference object is created with the current session and this
                        // connection and then given the key from the row; a blank key leaves the
                        // field null from the reset above.
                        objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3(Sessao.Sessao_Atual, objConexao);
                        objProduto.Familia_Nivel_3.ID = drDados["padv_fal3_fkey"].ToString();

                        string sTeste = objProduto.Familia_Nivel_3.Codigo;
                    }

                    //NCM
                    objProduto.NCM = drDados["padv_class_fiscal"].ToString().CALTARIX_Pegar_Numeros();

                    //CST Origem
                    if (!drDados["padv_trib_situ_a"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_Origem = new clsCST_ICMS_Origem(Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_Origem.ID = drDados["padv_trib_situ_a"].ToString();

                        string sTeste = objProduto.CST_Origem.Descricao;
                    }

                    //CST ICMS
                    if (!drDados["padv_trib_situ"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_ICMS = new clsCST_ICMS(Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_ICMS.ID = drDados["padv_trib_situ"].ToString();

                        string sTeste = objProduto.CST_ICMS.Descricao;
                    }

                    //CST PIS
                    if (!drDados["padv_cstp_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_PIS = new clsCST_PIS(Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_PIS.ID = drDados["padv_cstp_fkey"].ToString();

                        string sTeste = objProduto.CST_PIS.Descricao;
                    }

                    //CST COFINS
                    if (!drDados["padv_cstc_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_COFINS = new clsCST_COFINS(Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_COFINS.ID = drDados["padv_cstc_fkey"].ToString();

                        string sTeste = objProduto.CST_COFINS.Descricao;
                    }

                    //CST IPI
                    if (!drDados["padv_csti_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_IPI = new clsCST_IPI(Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_IPI.ID = drDados["padv_csti_fkey"].ToString();

                        string sTeste = objProduto.CST_IPI.Descricao;
                    }

                    //Lista de serviços
                    if (!drDados["padv_lisv_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.Lista_Servico = new clsLista_Servicos(Sessao.Sessao_Atual, objConexao);
                        objProduto.Lista_Servico.ID = drDados["padv_lisv_fkey"].ToString();

                        string sTeste = objProduto.Lista_Servico.Descricao;
                    }

                    //PIS alíquota
                    if (!drDados["padv_aliquota_pis"].Equals(DBNull.Value))
                    {
                        // Each rate falls back to 0 on DBNull, the same value the reset above
                        // already set.
                        objProduto.PIS_Aliquota = Convert.ToDecimal(drDados["padv_aliquota_pis"]);
                    }
                    else
                    {
                        objProduto.PIS_Aliquota = 0;
                    }

                    //COFINS alíquota
                    if (!drDados["padv_aliquota_cofins"].Equals(DBNull.Value))
                    {
                        objProduto.COFINS_Aliquota = Convert.ToDecimal(drDados["padv_aliquota_cofins"]);
                    }
                    else
                    {
                        objProduto.COFINS_Aliquota = 0;
                    }

                    //ICMS alíquota
                    if (!drDados["padv_icms"].Equals(DBNull.Value))
                    {
                        objProduto.ICMS_Aliquota = Convert.ToDecimal(drDados["padv_icms"]);
                    }
                    else
                    {
                        objProduto.ICMS_Aliquota = 0;
                    }

                    //ICMS % base de cálculo
                    if (!drDados["padv_base_icms"].Equals(DBNull.Value))
                    {
                        objProduto.ICMS_Base_Calculo = Convert.ToDecimal(drDados["padv_base_icms"]);
                    }
                    else
                    {
                        objProduto.ICMS_Base_Calculo = 0;
                    }

                    //IPI alíquota
                    if (!drDados["padv_ipi"].Equals(DBNull.Value))
                    {
                        objProduto.IPI_Aliquota = Convert.ToDecimal(drDados["padv_ipi"]);
                    }
                    else
                    {
                        objProduto.IPI_Aliquota = 0;
                    }

                    if (!drDados["padv_iss"].Equals(DBNull.Value))
                    {
                        objProduto.ISSQN_Aliquota = Convert.ToDecimal(drDados["padv_iss"]);
                    }
                    else
                    {
                        objProduto.ISSQN_Aliquota = 0;
                    }
                }
            }
        }

        public static void Salvar_Atributos_Preenchidos(ConexaoSqlClient objConexao, DataTable dtDados, clsProduto objProduto)
        {
            // Within one transaction, runs the reset procedure for the product key and then one
            // insert per dtDados row with a non-blank padv_pkey, passing the product key and both
            // GUIDs.
            objConexao.Transacao_Begin();

            Stored_Procedure stpStored = new Stored_Procedure("sp_Util_Codigo_Iteligente_Salvar_Atributos_Preenchidos_Reset");

            stpStored.Adicionar_Parametro("@pmat_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);

            objConexao.Executar_Stored_Procedure(stpStored);

            foreach (DataRow drDados in dtDados.Rows)
            {
                if (!drDados["padv_pkey"].ToString().IsNullOrWhiteSpace())
                {
                    stpStored = new Stored_Procedure("sp_Util_Codigo_Iteligente_Salvar_Atributos_Preenchidos_Inserir");
                    stpStored.Adicionar_Parametro("@pmat_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
                    // Guid.Parse throws FormatException when patd_pkey or padv_pkey is not a GUID,
                    // and the insert for that row is then not run.
                    stpStored.Adicionar_Parametro("@pmat_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drDados["patd_pkey"].ToString()), false);
                    stpStored.Adicionar_Parametro("@pmat_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drDados["padv_pkey"].ToString()), false);
                    objConexao.Executar_Stored_Procedure(stpStored);
                }
            }

            objConexao.Transacao_Commit(false);
        }

        public static void Exibir_Quick_System(bool bCopiar, ref string sProd_Pkey, string sSeli_Pkey, string sTAG_Sugerida)
        {
            // A non-blank order-item key takes precedence over every other argument, and this path
            // returns without changing sProd_Pkey.
            if (!string.IsNullOrWhiteSpace(sSeli_Pkey))
            {
                //Quer dizer que estão pedindo o quick system para um item de pedido (que pode já ser um produto criado ou não)
                frmCodigo_Inteligente frmCI = new frmCodigo_Inteligente(false);

                clsPedido_Venda_Item objItem_Pedido = new clsPedido_Venda_Item(null);
                objItem_Pedido.Pkey = sSeli_Pkey;

                frmCI.Carregar(objItem_Pedido);

                // The dialog result is not checked in this path.
                frmCI.ShowDialog();

                return;
            }

            // With bCopiar set and no sProd_Pkey, nothing is shown and the key stays as it came
            // in.
            if (bCopiar)
            {
                //Copiar novo quick system da tag passada no argumento
                if (!string.IsNullOrWhiteSpace(sProd_Pkey))
                {
                    frmCodigo_Inteligente frmCI = new frmCodigo_Inteligente(false);

                    clsProduto objProduto = new clsProduto(null);
                    objProduto.Pkey = sProd_Pkey;

                    frmCI.Novo_por_Copia(objProduto);

                    if (frmCI.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the key of the new copy replaces the source key; on any other
                        // result the key becomes empty.
                        sProd_Pkey = frmCI.Produto.Pkey;
                    }
                    else
                    {
                        sProd_Pkey = string.Empty;
                    }
                }
            }
            else
            {
                //Carregar um quick system com base em um produto existente (tag superior)
                if (!string.IsNullOrWhiteSpace(sProd_Pkey))
                {
                    frmCodigo_Inteligente frmCI = new frmCodigo_Inteligente(false);

                    clsProduto objProduto = new clsProduto(null);
                    objProduto.Pkey = sProd_Pkey;

                    frmCI.Carregar(objProduto);

                    // On OK the original key is left as it was; otherwise it is cleared.
                    if (frmCI.ShowDialog() != DialogResult.OK)
                    {
                        sProd_Pkey = string.Empty;
                        return;
                    }
                }
                else //Novo quick sytem
                {
                    frmCodigo_Inteligente frmCI = new frmCodigo_Inteligente(false);

                    string sTAG = string.Empty;

                    // A suggested tag is used as given. Without one, only the digits of the
                    // clipboard text are taken, and any clipboard error leaves the tag empty.
                    if (string.IsNullOrEmpty(sTAG_Sugerida))
                    {
                        try
                        {
                            sTAG = Texto.Pegar_Numeros(Clipboard.GetText());
                        }
                        catch { }
                    }
                    else
                    {
                        sTAG = sTAG_Sugerida;
                    }

                    // The tag is pasted only when it has exactly cntTamanho_TAG (38) characters;
                    // clipboard text holding 37 digits, for example, is ignored.
                    if (sTAG.Length == cntTamanho_TAG)
                    {
                        //Carregar a tag na caixa de texto grande.
                        frmCI.Colar_TAG(sTAG);
                    }

                    if (frmCI.ShowDialog() == DialogResult.OK)
                    {
                        // Cancelling a new form leaves sProd_Pkey as it came in, which on this
                        // path is blank.
                        sProd_Pkey = frmCI.Produto.Pkey;
                    }
                }
            }
        }

        public static Exception Conector_Exibir_Quick_System(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, bool bCopiar, bool bExibir_Ingles, ref string sProd_Pkey, string sSeli_Pkey, string sTAG_Sugerida, string sID_Sessao)
        {
            // Logs on with the given database credentials, sets the current session ID and runs
            // Exibir_Quick_System, returning any exception instead of throwing it; null means
            // success. On logon failure no form is shown and a new exception is returned, and
            // since the logon call sits outside the try, exceptions it throws still propagate.
            if (!Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, false))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }
            else
            {
                GlobalUtil.Sessao.Sessao_Atual.ID = sID_Sessao;
            }

            try
            {
                Exibir_Quick_System(bCopiar, ref sProd_Pkey, sSeli_Pkey, sTAG_Sugerida);

                return null;
            }
            catch (Exception x)
            {
                return x;
            }
        }

        public static bool Verificar_Restricoes(ConexaoSqlClient objConexao, DataTable dtDados, out StringBuilder sMensagem)
        {
            // Returns false at the first disallowed pair of chosen values, with sMensagem
            // describing both, and true when no pair is disallowed. Only rows with a chosen
            // padv_pkey take part.
            sMensagem = new StringBuilder();

            foreach (DataRow drLinha_Principal in dtDados.Rows) //Guia de linhas do dtDados
            {
                if (!drLinha_Principal["padv_pkey"].ToString().IsNullOrWhiteSpace())
                {
                    //Pegar as restrições de uso

                    Stored_Procedure stpStored_Restricoes = new Stored_Procedure("sp_Util_Codigo_Iteligente_Verificar_Restricoes_Pegar_Restricao");

                    // Restriction rows for this group, attribute and value name another group and
                    // attribute (padvr_permite_*) whose chosen value must be allowed.
                    stpStored_Restricoes.Adicionar_Parametro("@padvr_patg_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Principal["patg_pkey"].ToString()), false);
                    stpStored_Restricoes.Adicionar_Parametro("@padvr_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Principal["patd_pkey"].ToString()), false);
                    stpStored_Restricoes.Adicionar_Parametro("@padvr_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Principal["padv_pkey"].ToString()), false);

                    objConexao.Carregar_Stored_Procedure(stpStored_Restricoes);

                    foreach (DataRow drLinha_Restricao in stpStored_Restricoes.Retorno_DataSet.Tables[0].Rows)
                    {
                        foreach (DataRow drLinha_Secundaria in dtDados.Rows) //Guia de linhas do dtDados
                        {
                            // Only filled rows with that exact group and attribute, compared
                            // without regard to case, are checked against the permission table.
                            if (drLinha_Secundaria["patg_pkey"].ToString().ToUpper() == drLinha_Restricao["padvr_permite_patg_fkey"].ToString().ToUpper() &&
                                drLinha_Secundaria["patd_pkey"].ToString().ToUpper() == drLinha_Restricao["padvr_permite_patd_fkey"].ToString().ToUpper() &&
                                !drLinha_Secundaria["padv_pkey"].ToString().IsNullOrWhiteSpace())
                            {
                                //Pegar as restrições de uso

                                Stored_Procedure stpStored_Valor = new Stored_Procedure("sp_Util_Codigo_Iteligente_Verificar_Restricoes_Pegar_Permissao");

                                stpStored_Valor.Adicionar_Parametro("@padvr_patg_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Principal["patg_pkey"].ToString()), false);
                                stpStored_Valor.Adicionar_Parametro("@padvr_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Principal["patd_pkey"].ToString()), false);
                                stpStored_Valor.Adicionar_Parametro("@padvr_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Principal["padv_pkey"].ToString()), false);
                                stpStored_Valor.Adicionar_Parametro("@padvr_permite_patg_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Secundaria["patg_pkey"].ToString()), false);
                                stpStored_Valor.Adicionar_Parametro("@padvr_permite_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Secundaria["patd_pkey"].ToString()), false);
                                stpStored_Valor.Adicionar_Parametro("@padvr_permite_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Secundaria["padv_pkey"].ToString()), false);

                                // The pair passes when the permission query's Total is not zero.
                                // An empty result set also passes, because a restriction needs
                                // both a row and Total 0.
                                objConexao.Carregar_Stored_Procedure(stpStored_Valor);

                                //Se o query ficar vazio, irá identificar restrições de uso.
                                if (stpStored_Valor.Retorno_DataSet.Tables[0].Rows.Count > 0 && Convert.ToInt32(stpStored_Valor.Retorno_DataSet.Tables[0].Rows[0]["Total"]) == 0)
                                {
                                    //Verificar se existe alguma exceção que anule a restrição

                                    bool bExcecao = false;

                                    // Exception rows name a group, attribute and value
                                    // (pdvrx_desliga_*) that cancels the restriction for this
                                    // principal value when it is chosen anywhere in dtDados.
                                    Stored_Procedure stpStored_Excecao = new Stored_Procedure("sp_Util_Codigo_Iteligente_Verificar_Restricoes_Pegar_Excecao");

                                    stpStored_Excecao.Adicionar_Parametro("@pdvrx_patg_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Principal["patg_pkey"].ToString()), false);
                                    stpStored_Excecao.Adicionar_Parametro("@pdvrx_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Principal["patd_pkey"].ToString()), false);
                                    stpStored_Excecao.Adicionar_Parametro("@pdvrx_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drLinha_Principal["padv_pkey"].ToString()), false);

                                    objConexao.Carregar_Stored_Procedure(stpStored_Excecao);

                                    foreach (DataRow drLinha_Excecao in stpStored_Excecao.Retorno_DataSet.Tables[0].Rows)
                                    {
                                        foreach (DataRow drLinha_Secundaria_Restricao in dtDados.Rows)
                                        {
                                            if (!drLinha_Secundaria_Restricao["padv_pkey"].ToString().IsNullOrWhiteSpace() &&
                                                drLinha_Secundaria_Restricao["patg_pkey"].ToString().ToUpper() == drLinha_Excecao["pdvrx_desliga_patg_fkey"].ToString().ToUpper() &&
                                                drLinha_Secundaria_Restricao["patd_pkey"].ToString().ToUpper() == drLinha_Excecao["pdvrx_desliga_patd_fkey"].ToString().ToUpper() &&
                                                drLinha_Secundaria_Restricao["padv_pkey"].ToString().ToUpper() == drLinha_Excecao["pdvrx_desliga_padv_fkey"].ToString().ToUpper())
                                            {
                                                bExcecao = true;
                                                break;
                                            }
                                        }

                                        // Once one exception matches, both loops stop and the
                                        // restriction is dropped for this pair.
                                        if (bExcecao)
                                        {
                                            break;
                                        }
                                    }

                                    //Se não houver exceção marcar uma mensagem e retornar que não passou na verificação

                                    if (!bExcecao)
                                    {
                                        // Only the first violation is reported, since the method
                                        // returns right after building this message.
                                        sMensagem.AppendLine("Uma restrição de uso foi detectada. A combinação de atributos abaixo consta como não aceita:");
                                        sMensagem.AppendLine();
                                        sMensagem.AppendLine(string.Format("GRUPO: {0}", drLinha_Principal["Grupo"]));
                                        sMensagem.AppendLine(string.Format("ATRIBUTO: {0}", drLinha_Principal["Atributo"]));
                                        sMensagem.AppendLine(string.Format("VALOR: {0}", objConexao.Pegar_Campo(string.Format("SELECT padv_value_name FROM Product_Attribute_Definition_Values WHERE padv_pkey = '{0}'", Escapar_Texto_SQL(drLinha_Principal["padv_value_name"].ToString())), string.Empty)));
                                        sMensagem.AppendLine();
                                        sMensagem.AppendLine("Em uso com:");
                                        sMensagem.AppendLine();
                                        sMensagem.AppendLine(string.Format("GRUPO: {0}", drLinha_Secundaria["Grupo"]));
                                        sMensagem.AppendLine(string.Format("ATRIBUTO: {0}", drLinha_Secundaria["Atributo"]));
                                        sMensagem.AppendLine(string.Format("VALOR: {0}", objConexao.Pegar_Campo(string.Format("SELECT padv_value_name FROM Product_Attribute_Definition_Values WHERE padv_pkey = '{0}'", Escapar_Texto_SQL(drLinha_Secundaria["padv_value_name"].ToString())), string.Empty)));

                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when no restriction fired, including when dtDados has no filled rows.
            return true;
        }

        public static string Pegar_Nome_Grupo(ConexaoSqlClient objConexao, string sPatg_Pkey)
        {
            // Reads patg_nome for one group key through a quoted literal built with
            // Escapar_Texto_SQL.
            string sSQL = "SELECT patg_nome FROM Product_Attribute_Group WHERE patg_pkey = '" + Escapar_Texto_SQL(sPatg_Pkey) + "'";

            return objConexao.Pegar_Campo(sSQL, null).ToString();
        }

        #endregion
    }
}

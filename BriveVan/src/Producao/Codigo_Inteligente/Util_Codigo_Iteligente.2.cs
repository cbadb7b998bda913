using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using CALTARIX.Logs;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using static BriveVan.Producao.Codigo_Inteligente.Util_Codigo_Iteligente;

namespace BriveVan.Producao.Codigo_Inteligente
{
    /// <summary>
    /// In Gerar_Descricoes, _Gerar_Descricoes_Gerar_Linha and Preencher_Dados_Cadastrais,
    /// comparisons against the patd key constants below upper-case only the row's value, so those
    /// constants must stay written in upper case or no row would ever match them.
    /// </summary>
    public static class Util_Codigo_Iteligente
    {

        /// <summary>
        /// tudo caluclado em cima desse valor por isso nao especificou um valor para esse campo
        /// </summary>
        public const Int32 cntTamanho_TAG = 38;

        /// <summary>
        /// <B>Tipo de Válvula</B>
        /// </summary>
        private const String cntTipo_Valvula_patd_pkey = "D3BBBE90-CD48-4612-B475-D938506B38D7";
        /// <summary>
        /// Tipo da <B>Ranhura</B>
        /// </summary>
        private const String cntRanhura_patd_pkey = "8B7D1039-9C9A-4D48-B2D4-BF3FC52E9E86";
        /// <summary>
        /// <B>Tipo da Conexão</B>
        /// </summary>
        private const String cntConexao_patd_pkey = "87D7E8D1-4EAD-4642-807E-09981B80EA4A";
        /// <summary>
        /// <B>Tipo de Fabricação</B>
        /// </summary>
        private const String cntTipo_Fabricacao_patd_pkey = "467008E6-1CD7-4B10-A02F-89A3C4E49FA0";
        /// <summary>
        /// <B>Tipo de Camisa</B>
        /// </summary>
        private const String cntTipo_Camisa_patd_pkey = "5A5643C0-5ABE-48F3-85A7-24FAC7FCFF25";
        /// <summary>
        /// <B>Atuador</B>
        /// </summary>
        private const String cntAtuador = "DADB2C0B-A776-4274-81FA-224FD5FE025C";
        /// <summary>
        /// <B>Pressão do Ar</B>
        /// </summary>
        private const String cntPressao_Ar = "D10C7546-FEDC-4ED7-8D07-A6EF46BEA10F";
        /// <summary>
        /// <B>Posição da Falha</B>
        /// </summary>
        private const String cntPosicao_Falha = "C5625037-DC99-46A2-9077-96FFE3B3528F";

        /// <summary>
        /// Localiza itens de acordo com os atributos selecionados
        /// </summary>
        /// <param name="Atributos">Pares atributo valor</param>
        public static List<clsCodigo_Inteligente_Item> Localizar_Itens_Por_Grupo_Atributo(ConexaoSqlClient objConexao,
                                                                                          Dictionary<String, String> Atributos)
        {
            // Returns the products that hold every given attribute pair: each key is compared with
            // prat_patd_fkey and each value with prat_padv_fkey in Product_Attributes. An empty
            // dictionary skips the query and returns an empty list.
            List<clsCodigo_Inteligente_Item> lstRetorno = new List<clsCodigo_Inteligente_Item>();

            if (Atributos.Count > 0)
            {
                // Data_Custo is the newest prclg_data from Produto_Custo_Log for the product, or
                // 1900-01-01 when the product has no cost log, so the Convert.ToDateTime below
                // never receives NULL.
                String sSQL = @"SELECT
	prod_pkey,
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

                // Template for one condition; {0} and {1} receive the attribute key and value
                // after their single quotes are doubled.
                String sWHERE = @"prod_pkey IN (
	SELECT prat_prod_fkey
	FROM Product_Attributes
	WHERE prat_patd_fkey = '{0}'
		AND prat_padv_fkey = '{1}')";


                String sSQL_Final = sSQL;
                // Each pair adds its own IN subquery joined by AND, so a product must match all
                // pairs, not any of them. With two pairs the text ends "WHERE prod_pkey IN (...)
                // AND prod_pkey IN (...) AND ". Cutting the last four characters then removes "AND
                // " and leaves a harmless trailing space.
                foreach (KeyValuePair<String, String> kvAtributo in Atributos)
                {
                    // A null value becomes an empty string before escaping, so it filters on an
                    // empty padv key instead of throwing. The key itself is not null-guarded.
                    sSQL_Final += String.Format(sWHERE,
                                                kvAtributo.Key.Replace("'", "''"),
                                                (kvAtributo.Value ?? String.Empty).Replace("'", "''")) + " AND ";
                }

                //REMOVER o útltimo AND
                sSQL_Final = sSQL_Final.Substring(0, sSQL_Final.Length - 4);

                // Only the first table of the returned DataSet is read, one row per matching
                // product.
                DataSet ds = objConexao.Carregar_DataSet(sSQL_Final);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Every item this search returns starts with quantity 1, empty notes and
                        // Origem_Observacoes set to the fixed label "QS Automático".
                        clsCodigo_Inteligente_Item objItem = new clsCodigo_Inteligente_Item();
                        objItem.Prod_Pkey = dr["prod_pkey"].ToString();
                        objItem.Codigo = dr["Prod_Bar__Code"].ToString();
                        objItem.Descricao = dr["prod_desc"].ToString();
                        objItem.UN = dr["prod_unit"].ToString();
                        objItem.Quantidade = 1;
                        // Convert.ToDecimal throws InvalidCastException on DBNull, so
                        // prod_buy__pric and prod_sell_price must be non-null for every matched
                        // product.
                        objItem.Custo = Convert.ToDecimal(dr["prod_buy__pric"]);
                        objItem.Preco = Convert.ToDecimal(dr["prod_sell_price"]);
                        objItem.Observacoes = String.Empty;
                        objItem.Observacoes_Alerta = dr["prod_memo_alerta"].ToString();
                        // Ativo is true only when prod_type, trimmed, is exactly "2". Any other
                        // code, including an empty one, gives false.
                        objItem.Ativo = dr["prod_type"].ToString().Trim() == "2";
                        objItem.Data_Custo = Convert.ToDateTime(dr["Data_Custo"]);
                        objItem.Origem_Observacoes = "QS Automático";
                        lstRetorno.Add(objItem);
                    }
                }
            }

            return lstRetorno;
        }

        /// <summary>
        /// Maps each group key patg_pkey to its name patg_nome from the stored procedure's first
        /// table. No rows give an empty dictionary. Dictionary.Add throws ArgumentException if the
        /// procedure returns the same patg_pkey twice.
        /// </summary>
        public static Dictionary<String, String> Pegar_Grupos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCodigo_Iteligente_Util_Pegar_Grupos");

            Dictionary<String, String> dicRetorno = new Dictionary<string, string>();

            objConexao.Carregar_Stored_Procedure(objSP);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < objSP.Retorno_DataSet.Tables[0].Rows.Count; i++)
                {
                    DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[i];
                    dicRetorno.Add(dr["patg_pkey"].ToString(), dr["patg_nome"].ToString());
                }
            }

            return dicRetorno;
        }

        /// <summary>
        /// Builds the Portuguese, English and Spanish technical descriptions, one CRLF-separated
        /// line per attribute. The steps run in order. First it collects the short codes of
        /// connection, valve type, fabrication and jacket. Next it computes per-language label
        /// widths and fetches the groove and air-pressure texts. Finally it walks the ordered
        /// attribute list from the stored procedure and appends one line per matched row in each
        /// language.
        /// </summary>
        public static void Gerar_Descricoes(ConexaoSqlClient objConexao,
                                            DataTable dtDados,
                                            out String sProd_Desc_Tecn_Pt,
                                            out String sProd_Desc_Tecn_En,
                                            out String sProd_Desc_Tecn_Es)
        {
            String sDesc_Conexao = String.Empty;
            String sDesc_Tipo_Valvula = String.Empty;
            String sDesc_Tipo_Fabricacao = String.Empty;
            String sDesc_Tipo_Camisa = String.Empty;
            String sID_Tipo_Valvula = String.Empty;

            // When several rows share one of these keys, the last row's padv_prod_desc_short wins.
            // These four short texts are joined later on the valve-type "Tipo" line.
            foreach (DataRow dr in dtDados.Rows)
            {
                if (dr["patd_pkey"].ToString().ToUpper() == cntConexao_patd_pkey) sDesc_Conexao = dr["padv_prod_desc_short"].ToString();
                else if (dr["patd_pkey"].ToString().ToUpper() == cntTipo_Valvula_patd_pkey) sDesc_Tipo_Valvula = dr["padv_prod_desc_short"].ToString();
                else if (dr["patd_pkey"].ToString().ToUpper() == cntTipo_Fabricacao_patd_pkey) sDesc_Tipo_Fabricacao = dr["padv_prod_desc_short"].ToString();
                else if (dr["patd_pkey"].ToString().ToUpper() == cntTipo_Camisa_patd_pkey) sDesc_Tipo_Camisa = dr["padv_prod_desc_short"].ToString();
            }

            // Outputs start empty. A language whose description column is blank on every matched
            // row comes back as an empty string.
            sProd_Desc_Tecn_Pt = String.Empty;
            sProd_Desc_Tecn_En = String.Empty;
            sProd_Desc_Tecn_Es = String.Empty;
            Int32 iMax_Att_Len_Pt = 0;
            Int32 iMax_Att_Len_En = 0;
            Int32 iMax_Att_Len_Es = 0;
            // Widths are computed before any line is built because every label in a language is
            // padded to that language's single width.
            _Gerar_Descricoes_Pegar_Maior_Atributo(objConexao,
                                                   dtDados,
                                                   out iMax_Att_Len_Pt,
                                                   out iMax_Att_Len_En,
                                                   out iMax_Att_Len_Es);

            //Pegar descrições não descritas pelo gerenciador de produtos
            String sDesc_Ranhura_PT = String.Empty;
            String sDesc_Ranhura_EN = String.Empty;
            String sDesc_Ranhura_ES = String.Empty;
            String sDesc_Pressao_Ar_PT = String.Empty;
            String sDesc_Pressao_Ar_EN = String.Empty;
            String sDesc_Pressao_Ar_ES = String.Empty;
            // The groove text is appended to the connection line and the air-pressure text to the
            // actuator line, so both are fetched per language before the walk starts.
            _Gerar_Descricoes_Pegar_Descricoes_Explicitas(objConexao,
                                                          dtDados,
                                                          cntRanhura_patd_pkey,
                                                          out sDesc_Ranhura_PT,
                                                          out sDesc_Ranhura_EN,
                                                          out sDesc_Ranhura_ES);
            _Gerar_Descricoes_Pegar_Descricoes_Explicitas(objConexao,
                                                          dtDados,
                                                          cntPressao_Ar,
                                                          out sDesc_Pressao_Ar_PT,
                                                          out sDesc_Pressao_Ar_EN,
                                                          out sDesc_Pressao_Ar_ES);

            // The procedure's rows fix the order of description lines: the outer loop follows them
            // and the inner loop finds the data row with the same patd_pkey. Attributes missing
            // from the procedure's list never appear in the description.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCodigo_Iteligente_Util_Gerar_Descricoes_Pegar_Atributos");
            objConexao.Carregar_Stored_Procedure(objSP);
            foreach (DataRow drItem_Qry in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                foreach (DataRow drItem_Dados in dtDados.Rows)
                {
                    // After all three languages are appended, break stops at the first matching
                    // data row, so a duplicated patd_pkey in dtDados contributes only once per
                    // procedure row.
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == drItem_Qry["patd_pkey"].ToString().ToUpper())
                    {
                        // Each of the three calls gets the same four short codes but its own
                        // language's column names, width, groove text and air-pressure text. The
                        // ref string for that language grows with each call.
                        _Gerar_Descricoes_Gerar_Linha("pt",
                                                      drItem_Qry,
                                                      drItem_Dados,
                                                      ref sProd_Desc_Tecn_Pt,
                                                      "padv_prod_desc_pt",
                                                      "patd_atribute_name",
                                                      iMax_Att_Len_Pt,
                                                      sDesc_Ranhura_PT,
                                                      sDesc_Pressao_Ar_PT,
                                                      sDesc_Conexao,
                                                      sDesc_Tipo_Valvula,
                                                      sDesc_Tipo_Fabricacao,
                                                      sDesc_Tipo_Camisa);

                        _Gerar_Descricoes_Gerar_Linha("en",
                                                      drItem_Qry,
                                                      drItem_Dados,
                                                      ref sProd_Desc_Tecn_En,
                                                      "padv_prod_desc_en",
                                                      "patd_atribute_name_en",
                                                      iMax_Att_Len_En,
                                                      sDesc_Ranhura_EN,
                                                      sDesc_Pressao_Ar_EN,
                                                      sDesc_Conexao,
                                                      sDesc_Tipo_Valvula,
                                                      sDesc_Tipo_Fabricacao,
                                                      sDesc_Tipo_Camisa);

                        _Gerar_Descricoes_Gerar_Linha("es",
                                                      drItem_Qry,
                                                      drItem_Dados,
                                                      ref sProd_Desc_Tecn_Es,
                                                      "padv_prod_desc_es",
                                                      "patd_atribute_name_es",
                                                      iMax_Att_Len_Es,
                                                      sDesc_Ranhura_ES,
                                                      sDesc_Pressao_Ar_ES,
                                                      sDesc_Conexao,
                                                      sDesc_Tipo_Valvula,
                                                      sDesc_Tipo_Fabricacao,
                                                      sDesc_Tipo_Camisa);
                        break;
                    }
                    else
                    {
                        //Capturar id tipo valvula
                        if (drItem_Dados["patd_pkey"].ToString().ToUpper() == cntTipo_Valvula_patd_pkey)
                        {
                            sID_Tipo_Valvula = drItem_Dados["padv_pkey"].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one attribute's line, in one language, to sProd_Desc_Tecn. Nothing is appended
        /// when that language's description column is blank. The groove row is always skipped,
        /// because its text is added after the connection value instead.
        /// </summary>
        private static void _Gerar_Descricoes_Gerar_Linha(String sIdioma,
                                                          DataRow drItem_Qry,
                                                          DataRow drItem_Dados,
                                                          ref String sProd_Desc_Tecn,
                                                          String sCampo_Descricao,
                                                          String sCampo_Atributo,
                                                          Int32 iMax_Att_Len,
                                                          String sDesc_Ranhura,
                                                          String sDesc_Pressao_Ar,
                                                          String sDesc_Conexao,
                                                          String sDesc_Tipo_Valvula,
                                                          String sDesc_Tipo_Fabricacao,
                                                          String sDesc_Tipo_Camisa)
        {
            if (!String.IsNullOrWhiteSpace(drItem_Dados[sCampo_Descricao].ToString()))
            {
                if (drItem_Dados["patd_pkey"].ToString().ToUpper() != cntRanhura_patd_pkey)
                {
                    // A CRLF goes before every line except the first, so the text never starts
                    // with a line break.
                    if (sProd_Desc_Tecn.Length > 0) sProd_Desc_Tecn += "\r\n";

                    // SE MOSTRA ATRIBUTO
                    if (Convert.ToBoolean(drItem_Qry["patd_show_name"]))
                    {
                        // patd_show_name on the procedure row decides whether the label is
                        // printed, and Convert.ToBoolean throws on DBNull, so that column must be
                        // filled. The label is title-cased and then padded with spaces to
                        // iMax_Att_Len, so the " : " separators line up across the lines of one
                        // language.
                        sProd_Desc_Tecn += (CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Pegar_TitleCase(drItem_Dados[sCampo_Atributo].ToString()),
                                                                                         iMax_Att_Len,
                                                                                         ' ',
                                                                                         CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Right) + " : ");
                    }

                    sProd_Desc_Tecn += drItem_Dados[sCampo_Descricao].ToString();

                    // The connection value is followed by a space and this language's groove text;
                    // connection "X" with groove "Y" gives "X Y".
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == cntConexao_patd_pkey)
                    {
                        sProd_Desc_Tecn += " " + sDesc_Ranhura;
                    }

                    // In the same way, the actuator value is followed by a space and this
                    // language's air-pressure text.
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == cntAtuador)
                    {
                        sProd_Desc_Tecn += " " + sDesc_Pressao_Ar;
                    }

                    // The valve-type row adds a second line labelled "Tipo", or "Type" in English,
                    // padded to the same width. It holds the connection, valve type, fabrication
                    // and jacket short codes joined by single spaces.
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == cntTipo_Valvula_patd_pkey)
                    {
                        String sTexto_Tipo = "Tipo";

                        // Language codes other than the three listed keep the "Tipo" default set
                        // above.
                        if (sIdioma == "pt") sTexto_Tipo = "Tipo";
                        else if (sIdioma == "en") sTexto_Tipo = "Type";
                        else if (sIdioma == "es") sTexto_Tipo = "Tipo";

                        sProd_Desc_Tecn += "\r\n";
                        sProd_Desc_Tecn += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(sTexto_Tipo,
                                                                                       iMax_Att_Len,
                                                                                       ' ',
                                                                                       CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Right) + " : ";
                        // Trim applies to the whole accumulated description, not just this line.
                        // Trailing spaces from empty codes at the end are removed, but blanks
                        // between codes remain. Example: connection "A", valve "", fabrication
                        // "C", jacket "" build "A  C " and end as "A  C", with two spaces.
                        sProd_Desc_Tecn = (sProd_Desc_Tecn + sDesc_Conexao + " " + sDesc_Tipo_Valvula + " " + sDesc_Tipo_Fabricacao + " " + sDesc_Tipo_Camisa).Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Finds, per language, the longest attribute name among data rows that appear in this
        /// procedure's list and have a non-blank description in that language; these lengths become
        /// the label widths. Widths stay 0 when nothing matches. The lengths are taken from the raw
        /// names, while the printed labels are title-cased versions of them.
        /// </summary>
        private static void _Gerar_Descricoes_Pegar_Maior_Atributo(ConexaoSqlClient objConexao,
                                                                   DataTable dtDados,
                                                                   out Int32 iMax_Att_Len_Pt,
                                                                   out Int32 iMax_Att_Len_En,
                                                                   out Int32 iMax_Att_Len_Es)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsCodigo_Iteligente_Util_Gerar_Descricoes_Pegar_Maior_Atributo");
            objConexao.Carregar_Stored_Procedure(objSP);

            iMax_Att_Len_Pt = 0;
            iMax_Att_Len_En = 0;
            iMax_Att_Len_Es = 0;

            foreach (DataRow drItem_Qry in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                foreach (DataRow drItem_Dados in dtDados.Rows)
                {
                    // Unlike the line-building walk, there is no break here: every matching data
                    // row counts, duplicates included. The groove row also counts toward the width
                    // even though its own line is never printed.
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == drItem_Qry["patd_pkey"].ToString().ToUpper())
                    {
                        // PORTUGÊS
                        if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_pt"].ToString()))
                        {
                            if (drItem_Dados["patd_atribute_name"].ToString().Length > iMax_Att_Len_Pt)
                            {
                                iMax_Att_Len_Pt = drItem_Dados["patd_atribute_name"].ToString().Length;
                            }
                        }

                        // INGLÊS
                        if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_en"].ToString()))
                        {
                            if (drItem_Dados["patd_atribute_name_en"].ToString().Length > iMax_Att_Len_En)
                            {
                                iMax_Att_Len_En = drItem_Dados["patd_atribute_name_en"].ToString().Length;
                            }
                        }

                        // ESPANHOL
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
        /// Returns one attribute's description, the one named by sPatd_Pley_Procurado, in each
        /// language. Both sides are upper-cased, so the key may be passed in any case. A language
        /// stays empty when no matching row has text in it. When several rows match, the last
        /// non-blank text wins for each language independently.
        /// </summary>
        private static void _Gerar_Descricoes_Pegar_Descricoes_Explicitas(ConexaoSqlClient objConexao,
                                                                          DataTable dtDados,
                                                                          String sPatd_Pley_Procurado,
                                                                          out String sDesc_PT,
                                                                          out String sDesc_EN,
                                                                          out String sDesc_ES)
        {
            sDesc_PT = String.Empty;
            sDesc_EN = String.Empty;
            sDesc_ES = String.Empty;

            foreach (DataRow drItem_Dados in dtDados.Rows)
            {
                if (drItem_Dados["patd_pkey"].ToString().ToUpper() == sPatd_Pley_Procurado.ToUpper())
                {
                    if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_pt"].ToString())) sDesc_PT = drItem_Dados["padv_prod_desc_pt"].ToString();
                    if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_en"].ToString())) sDesc_EN = drItem_Dados["padv_prod_desc_en"].ToString();
                    if (!String.IsNullOrWhiteSpace(drItem_Dados["padv_prod_desc_es"].ToString())) sDesc_ES = drItem_Dados["padv_prod_desc_es"].ToString();
                }
            }
        }

        /// <summary>
        /// Builds the invoice description by joining each attribute's padv_prod_desc_short, in the
        /// procedure's order and each followed by a space, then trimming. The valve-type row can
        /// also put "Válvula " in front, depending on its Cod.
        /// </summary>
        public static void Gerar_Descricao_Nota_Fiscal(ConexaoSqlClient objConexao,
                                                       DataTable dtDados,
                                                       out String sDescricao)
        {
            sDescricao = String.Empty;

            Stored_Procedure sp = new Stored_Procedure("sp_Util_Codigo_Iteligente_Gerar_Descricao_Nota_Fiscal_Pegar_Atributos");
            objConexao.Carregar_Stored_Procedure(sp);

            foreach (DataRow drItem_Qry in sp.Retorno_DataSet.Tables[0].Rows)
            {
                foreach (DataRow drItem_Dados in dtDados.Rows)
                {
                    // On a match the inner loop breaks, so later data rows are not examined for
                    // this procedure row. The valve-type branch below runs only for that row when
                    // it comes before the match, and it can run again for every procedure row.
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == drItem_Qry["patd_pkey"].ToString().ToUpper())
                    {
                        if (!drItem_Dados["padv_prod_desc_short"].ToString().IsNullOrWhiteSpace())
                        {
                            // Blank short texts are skipped, so they add no extra space. Short
                            // texts "X" and "Y" build "X Y " here, which becomes "X Y" after the
                            // final Trim.
                            sDescricao = String.Format("{0}{1} ", sDescricao, drItem_Dados["padv_prod_desc_short"]);
                        }

                        break;
                    }
                    else if (drItem_Dados["patd_pkey"].ToString().ToUpper() == cntTipo_Valvula_patd_pkey.ToUpper())
                    {
                        // A non-empty code prefixes the text only if it appears in this letter
                        // list. An empty code prefixes nothing.
                        if (!drItem_Dados["Cod"].ToString().IsNullOrWhiteSpace() && !"BCDEGHIJKLMNPQRSTU".IndexOf(drItem_Dados["Cod"].ToString()).Equals(-1))
                        {
                            // The check against the upper-cased start of the text keeps the prefix
                            // from being added again when the valve-type row is visited for
                            // several procedure rows. If the text is still empty, the prefix comes
                            // first and later short texts follow it.
                            if (sDescricao.CALTARIX_Pegar_Esquerda(7).ToUpper() != "VÁLVULA")
                            {
                                sDescricao = "Válvula " + sDescricao;
                            }
                        }
                    }
                }
            }

            // Removes the trailing space left by the last "{0}{1} " append.
            sDescricao = sDescricao.Trim();
        }

        /// <summary>
        /// Builds the code prefix by joining each attribute's Cod, in the procedure's order, with
        /// no separator, then adds "-?????" as a five-character placeholder for the sequence
        /// number. Codes "A", "12" and "B" give "A12B-?????". A blank Cod adds nothing, and with no
        /// matching rows the result is just "-?????".
        /// </summary>
        public static void Gerar_Codigo(ConexaoSqlClient objConexao,
                                        DataTable dtDados,
                                        out String sCodigo)
        {
            sCodigo = String.Empty;

            Stored_Procedure sp = new Stored_Procedure("sp_Util_Codigo_Iteligente_Gerar_Codigo_Pegar_Atributos");
            objConexao.Carregar_Stored_Procedure(sp);

            foreach (DataRow drItem_Qry in sp.Retorno_DataSet.Tables[0].Rows)
            {
                foreach (DataRow drItem_Dados in dtDados.Rows)
                {
                    if (drItem_Dados["patd_pkey"].ToString().ToUpper() == drItem_Qry["patd_pkey"].ToString().ToUpper())
                    {
                        if (!drItem_Dados["Cod"].ToString().IsNullOrWhiteSpace())
                        {
                            sCodigo = String.Format("{0}{1}", sCodigo, drItem_Dados["Cod"]);
                        }

                        break;
                    }
                }
            }

            sCodigo = sCodigo.Trim() + "-?????";
        }

        /// <summary>
        /// Replaces everything after the first hyphen with the next sequence value for that prefix.
        /// From "A12B-?????" the prefix is "A12B". The procedure's Proximo value for it goes
        /// through CALTARIX_Preencher_Zeros(5), the same width as the placeholder, and is joined
        /// back after "A12B-". A code without a hyphen uses its whole text as the prefix.
        /// </summary>
        public static String Pegar_Codigo_Sequencial(ConexaoSqlClient objConexao, String sCodigo)
        {
            String sRetorno;
            String sPrefixo = sCodigo.Split('-')[0];

            Stored_Procedure sp = new Stored_Procedure("sp_Util_Codigo_Iteligente_Pegar_Codigo_Sequencial");
            sp.Adicionar_Parametro("@prefixo", SqlDbType.VarChar, sPrefixo, false);

            objConexao.Carregar_Stored_Procedure(sp);

            // Row 0 of the first table is read without a count check, so the procedure must return
            // at least one row or the indexer throws.
            String sCod_Proximo = sp.Retorno_DataSet.Tables[0].Rows[0]["Proximo"].ToString();
            sCod_Proximo = sCod_Proximo.CALTARIX_Preencher_Zeros(5);

            sRetorno = sPrefixo + "-" + sCod_Proximo;
            return sRetorno;
        }

        /// <summary>
        /// Title-cases each space-separated word with the current thread culture, except the
        /// connectors DA, DE, DO, DEL and LA, which are lowercased. "VALVULA DE ESFERA" gives
        /// "Valvula de Esfera". Blank input returns an empty string. Each piece is followed by one
        /// space and the result is trimmed at the ends.
        /// </summary>
        private static String Pegar_TitleCase(String sTexto)
        {
            String sRetorno = String.Empty;

            if (sTexto.IsNullOrWhiteSpace()) return String.Empty;
            else
            {
                String[] sVetor = sTexto.Split(' ');
                foreach (String sPedaco in sVetor)
                {
                    if (sPedaco.ToUpper() != "DA" &&
                        sPedaco.ToUpper() != "DE" &&
                        sPedaco.ToUpper() != "DO" &&
                        sPedaco.ToUpper() != "DEL" &&
                        sPedaco.ToUpper() != "LA")
                    {
                        // The word is lowercased first because TextInfo.ToTitleCase treats an
                        // all-capitals word as an acronym and leaves it unchanged.
                        CultureInfo textInfo = Thread.CurrentThread.CurrentCulture;
                        sRetorno += textInfo.TextInfo.ToTitleCase(sPedaco.ToLower()) + " ";
                    }
                    else
                    {
                        sRetorno += sPedaco.ToLower() + " ";
                    }
                }

                return sRetorno.Trim();

            }
        }

        /// <summary>
        /// Fills objProduto's fiscal data from the value row of the first valve-type attribute in
        /// dtDados. Every fiscal field is cleared first. With no valve-type row, or no value row
        /// found, the product therefore ends with null references, an empty NCM and zero rates
        /// instead of keeping earlier values.
        /// </summary>
        public static void Preencher_Dados_Cadastrais(ConexaoSqlClient objConexao,
                                                       DataTable dtDados,
                                                       ref clsProduto objProduto)
        {
            objProduto.Familia_Nivel_3 = null;
            objProduto.NCM = String.Empty;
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

            String sPADV_ID = String.Empty;
            foreach (DataRow drItem in dtDados.Rows)
            {
                // Only the first valve-type row counts; break ends the search there.
                if (drItem["patd_pkey"].ToString().ToUpper() == cntTipo_Valvula_patd_pkey)
                {
                    sPADV_ID = drItem["padv_pkey"].ToString();
                    break;
                }
            }

            if (!sPADV_ID.IsNullOrWhiteSpace())
            {
                // Single quotes in the key are doubled before it is placed inside the SQL literal.
                string sSQL =
                    "SELECT * FROM Product_Attribute_Definition_Values " +
                    "WHERE padv_pkey = '" + sPADV_ID.Replace("'", "''") + "'";

                DataSet ds = objConexao.Carregar_DataSet(sSQL);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The product's Conexao is assigned only when the value row exists.
                    objProduto.Conexao = objConexao;

                    DataRow drItem = ds.Tables[0].Rows[0];

                    String sTemp = String.Empty;

                    // Each reference object is created only when its key column is non-blank;
                    // otherwise the property keeps the null set above.
                    if (!drItem["padv_trib_situ"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.Familia_Nivel_3 = new Objetos.clsFamilia_Nivel_3(Util.Sessao.Sessao_Atual, objConexao);
                        objProduto.Familia_Nivel_3.ID = drItem["padv_fal3_fkey"].ToString();
                        sTemp = objProduto.Familia_Nivel_3.Codigo;
                    }

                    // NCM is the padv_class_fiscal text passed through CALTARIX_Pegar_Numeros, and
                    // it may end up empty.
                    objProduto.NCM = drItem["padv_class_fiscal"].ToString().CALTARIX_Pegar_Numeros();

                    if (!drItem["padv_trib_situ_a"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_Origem = new Objetos.clsCST_ICMS_Origem(Util.Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_Origem.ID = drItem["padv_trib_situ_a"].ToString();
                        sTemp = objProduto.CST_Origem.Descricao;
                    }

                    if (!drItem["padv_trib_situ"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_ICMS = new Objetos.clsCST_ICMS(Util.Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_ICMS.ID = drItem["padv_trib_situ"].ToString();
                        sTemp = objProduto.CST_ICMS.Descricao;
                    }

                    if (!drItem["padv_cstp_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_PIS = new Objetos.clsCST_PIS(Util.Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_PIS.ID = drItem["padv_cstp_fkey"].ToString();
                        sTemp = objProduto.CST_PIS.Descricao;
                    }


                    if (!drItem["padv_cstc_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_COFINS = new Objetos.clsCST_COFINS(Util.Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_COFINS.ID = drItem["padv_cstc_fkey"].ToString();
                        sTemp = objProduto.CST_COFINS.Descricao;
                    }


                    if (!drItem["padv_csti_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.CST_IPI = new Objetos.clsCST_IPI(Util.Sessao.Sessao_Atual, objConexao);
                        objProduto.CST_IPI.ID = drItem["padv_csti_fkey"].ToString();
                        sTemp = objProduto.CST_IPI.Descricao;
                    }

                    if (!drItem["padv_lisv_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        objProduto.Lista_Servico = new Objetos.clsLista_Servicos(Util.Sessao.Sessao_Atual, objConexao);
                        objProduto.Lista_Servico.ID = drItem["padv_lisv_fkey"].ToString();
                        sTemp = objProduto.Lista_Servico.Descricao;
                    }

                    // Each rate column maps DBNull to 0, and a non-null value goes through
                    // Convert.ToDecimal.
                    if (!drItem["padv_aliquota_pis"].Equals(DBNull.Value))
                        objProduto.PIS_Aliquota = Convert.ToDecimal(drItem["padv_aliquota_pis"]);
                    else objProduto.PIS_Aliquota = 0;

                    if (!drItem["padv_aliquota_cofins"].Equals(DBNull.Value))
                        objProduto.COFINS_Aliquota = Convert.ToDecimal(drItem["padv_aliquota_cofins"]);
                    else objProduto.COFINS_Aliquota = 0;

                    if (!drItem["padv_icms"].Equals(DBNull.Value))
                        objProduto.ICMS_Aliquota = Convert.ToDecimal(drItem["padv_icms"]);
                    else objProduto.ICMS_Aliquota = 0;

                    if (!drItem["padv_base_icms"].Equals(DBNull.Value))
                        objProduto.ICMS_Base_Calculo = Convert.ToDecimal(drItem["padv_base_icms"]);
                    else objProduto.ICMS_Base_Calculo = 0;

                    if (!drItem["padv_ipi"].Equals(DBNull.Value))
                        objProduto.IPI_Aliquota = Convert.ToDecimal(drItem["padv_ipi"]);
                    else objProduto.IPI_Aliquota = 0;

                    if (!drItem["padv_iss"].Equals(DBNull.Value))
                        objProduto.ISSQN_Aliquota = Convert.ToDecimal(drItem["padv_iss"]);
                    else objProduto.ISSQN_Aliquota = 0;
                }
            }
        }

        /// <summary>
        /// Replaces the product's stored attribute values with the filled rows of dtDados inside
        /// one transaction. A reset procedure runs first for the product key, then one insert per
        /// row with a non-blank padv_pkey, so rows without a value are not stored. patd_pkey and
        /// padv_pkey must be GUID text, since Guid.Parse throws FormatException otherwise.
        /// </summary>
        public static void Salvar_Atributos_Preenchidos(ConexaoSqlClient objConexao,
                                                        DataTable dtDados,
                                                        clsProduto objProduto)
        {
            objConexao.Transacao_Begin();

            //Reseta atributos
            Stored_Procedure objSP = new Stored_Procedure("sp_Util_Codigo_Iteligente_Salvar_Atributos_Preenchidos_Reset");
            objSP.Adicionar_Parametro("@pmat_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            // The reset runs before any insert and inside the same transaction, so it is committed
            // together with the new values.
            objConexao.Executar_Stored_Procedure(objSP);

            foreach (DataRow drItem in dtDados.Rows)
            {
                if (!drItem["padv_pkey"].ToString().IsNullOrWhiteSpace())
                {
                    objSP = new Stored_Procedure("sp_Util_Codigo_Iteligente_Salvar_Atributos_Preenchidos_Inserir");
                    objSP.Adicionar_Parametro("@pmat_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
                    objSP.Adicionar_Parametro("@pmat_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drItem["patd_pkey"].ToString()), false);
                    objSP.Adicionar_Parametro("@pmat_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drItem["padv_pkey"].ToString()), false);

                    objConexao.Executar_Stored_Procedure(objSP);
                }
            }

            objConexao.Transacao_Commit();
        }

        /// <summary>
        /// Lists two product actions: creating a new product or changing an existing one.
        /// </summary>
        public enum eTipo_Acao
        {
            Novo_Produto,
            Alterar_Produto
        }

        /// <summary>
        /// Entry point for an external caller that opens the intelligent-code form. It returns null
        /// on success or the caught Exception instead of throwing, and sProd_Pkey is both input and
        /// output. The mode is picked in this order: a sales-order item key, then the copy flag,
        /// then a product key to edit, and otherwise a new product.
        /// </summary>
        public static Exception Conector_Exibir_Quick_System(String sSQL_Banco_Dados,
                                                             String sSQL_Servidor,
                                                             String sSQL_Usuario,
                                                             String sSQL_Senha,
                                                             String sCuse_Pkey,
                                                             Boolean bCopiar,
                                                             Boolean bExibir_Ingles,
                                                             ref String sProd_Pkey,
                                                             String sSeli_Pkey,
                                                             String sTAG_Sugerida,
                                                             String sID_Sessao)
        {
            Exception objResultado = null;

            // When logon registration fails, no session ID is set and no form opens; the failure
            // comes back as a new Exception.
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados,
                                                     sSQL_Servidor,
                                                     sSQL_Usuario,
                                                     sSQL_Senha,
                                                     sCuse_Pkey))
            {
                return new Exception("Não foi possível registrar logon no conector.");
            }

            // The session ID is set after the logon and before any form is created in the branches
            // below.
            Global.GlobalUtil.Sessao.Sessao_Atual.ID = sID_Sessao;

            try
            {
                // A sales-order item key takes priority over every other argument. The dialog
                // result is ignored and sProd_Pkey is left unchanged.
                if (!String.IsNullOrWhiteSpace(sSeli_Pkey))
                {
                    frmCodigo_Inteligente frmCodigo_Inteligente = new frmCodigo_Inteligente(false);
                    Objetos.clsPedido_Venda_Item objItem_Pedido = new Objetos.clsPedido_Venda_Item();
                    objItem_Pedido.Pkey = sSeli_Pkey;
                    frmCodigo_Inteligente.Carregar(objItem_Pedido);
                    frmCodigo_Inteligente.ShowDialog();
                }
                else
                {
                    // Copy mode with a blank product key does nothing and returns null. On OK the
                    // key of the newly copied product is returned, and any other result clears
                    // sProd_Pkey.
                    if (bCopiar)
                    {
                        if (!sProd_Pkey.IsNullOrWhiteSpace())
                        {
                            frmCodigo_Inteligente frmCodigo_Inteligente = new frmCodigo_Inteligente(false);
                            Objetos.clsProduto objProd = new Objetos.clsProduto();
                            objProd.Pkey = sProd_Pkey;
                            frmCodigo_Inteligente.Novo_por_Copia(objProd);

                            if (frmCodigo_Inteligente.ShowDialog() == DialogResult.OK)
                            {
                                sProd_Pkey = frmCodigo_Inteligente.Produto.Pkey;
                            }
                            else
                            {
                                sProd_Pkey = String.Empty;
                            }
                        }
                    }
                    else
                    {
                        // Edit mode keeps the given key on OK and clears it on any other result.
                        if (!sProd_Pkey.IsNullOrWhiteSpace())
                        {
                            frmCodigo_Inteligente frmCodigo_Inteligente = new frmCodigo_Inteligente(false);
                            Objetos.clsProduto objProd = new Objetos.clsProduto();
                            objProd.Pkey = sProd_Pkey;
                            frmCodigo_Inteligente.Carregar(objProd);

                            if (frmCodigo_Inteligente.ShowDialog() != DialogResult.OK)
                            {
                                sProd_Pkey = String.Empty;
                            }
                        }
                        else
                        {
                            //o usuário clicou no 'Novo' do quicksystem.
                            frmCodigo_Inteligente frmCodigo_Inteligente = new frmCodigo_Inteligente(false);

                            String sTAG = String.Empty;
                            // A suggested TAG wins over the clipboard. Clipboard errors, such as
                            // those from a thread that cannot access it, are swallowed so a new
                            // product can still be created.
                            if (!sTAG_Sugerida.IsNullOrEmpty())
                            {
                                sTAG = sTAG_Sugerida;
                            }
                            else
                            {
                                try
                                {
                                    sTAG = Texto.Pegar_Numeros(Clipboard.GetText());
                                }
                                catch
                                { }
                            }

                            // The TAG is pasted only when it is exactly cntTamanho_TAG (38)
                            // characters long. A 38-character string from Texto.Pegar_Numeros is
                            // pasted, while a 37-character one leaves the form empty.
                            if (sTAG.Length == cntTamanho_TAG) frmCodigo_Inteligente.Colar_TAG(sTAG);

                            // For a new product, a cancelled dialog leaves sProd_Pkey as passed
                            // in, which is blank on this path.
                            if (frmCodigo_Inteligente.ShowDialog() == DialogResult.OK)
                            {
                                sProd_Pkey = frmCodigo_Inteligente.Produto.Pkey;
                            }
                        }
                    }
                }
            }
            catch (Exception ExErro)
            {
                // Any exception thrown while loading or showing the forms is returned to the
                // caller, not rethrown.
                objResultado = ExErro;
            }

            return objResultado;
        }

        /// <summary>
        /// Checks every filled attribute against the stored restrictions. It returns false with a
        /// message for the first forbidden combination and true otherwise. For each filled row dr,
        /// each restriction names a partner group and attribute. Every filled partner row is then
        /// tested with a permission query, and a Total of 0 marks the pair as forbidden unless an
        /// exception applies. Rows with a blank padv_pkey are never checked or used as partners.
        /// Filled rows must hold GUID text in patg_pkey, patd_pkey and padv_pkey.
        /// </summary>
        public static Boolean Verificar_Restricoes(ConexaoSqlClient objConexao,
                                                   DataTable dtDados,
                                                   out System.Text.StringBuilder sMensagem)
        {
            sMensagem = new System.Text.StringBuilder();
            foreach (DataRow dr in dtDados.Rows)
            {
                if (!dr["padv_pkey"].ToString().IsNullOrWhiteSpace())
                {
                    Stored_Procedure spRestricoes = new Stored_Procedure("sp_Util_Codigo_Iteligente_Verificar_Restricoes_Pegar_Restricao");
                    spRestricoes.Adicionar_Parametro("@padvr_patg_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["patg_pkey"].ToString()), false);
                    spRestricoes.Adicionar_Parametro("@padvr_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["patd_pkey"].ToString()), false);
                    spRestricoes.Adicionar_Parametro("@padvr_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["padv_pkey"].ToString()), false);
                    objConexao.Carregar_Stored_Procedure(spRestricoes);

                    foreach (DataRow drRestricao in spRestricoes.Retorno_DataSet.Tables[0].Rows)
                    {
                        foreach (DataRow drTeste in dtDados.Rows)
                        {
                            if (drTeste["patg_pkey"].ToString().ToUpper() == drRestricao["padvr_permite_patg_fkey"].ToString().ToUpper() &&
                                drTeste["patd_pkey"].ToString().ToUpper() == drRestricao["padvr_permite_patd_fkey"].ToString().ToUpper() &&
                                !drTeste["padv_pkey"].ToString().IsNullOrWhiteSpace())
                            {
                                // The permission query receives both sides of the pair: the
                                // restricted row dr and the partner row drTeste.
                                Stored_Procedure spPermissao = new Stored_Procedure("sp_Util_Codigo_Iteligente_Verificar_Restricoes_Pegar_Permissao");
                                spPermissao.Adicionar_Parametro("@padvr_patg_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["patg_pkey"].ToString()), false);
                                spPermissao.Adicionar_Parametro("@padvr_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["patd_pkey"].ToString()), false);
                                spPermissao.Adicionar_Parametro("@padvr_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["padv_pkey"].ToString()), false);
                                spPermissao.Adicionar_Parametro("@padvr_permite_patg_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drTeste["patg_pkey"].ToString()), false);
                                spPermissao.Adicionar_Parametro("@padvr_permite_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drTeste["patd_pkey"].ToString()), false);
                                spPermissao.Adicionar_Parametro("@padvr_permite_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(drTeste["padv_pkey"].ToString()), false);
                                objConexao.Carregar_Stored_Procedure(spPermissao);

                                // An empty permission result counts as allowed; only an explicit
                                // Total of 0 leads to the exception check.
                                if (spPermissao.Retorno_DataSet.Tables[0].Rows.Count > 0)
                                {
                                    Int32 iTotal = Convert.ToInt32(spPermissao.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
                                    if (iTotal == 0)
                                    {
                                        Boolean bAchou_Excecao = false;

                                        // Exceptions are looked up for the restricted row dr only.
                                        // A single filled row matching an exception's desliga
                                        // group, attribute and value keys is enough to cancel the
                                        // conflict.
                                        Stored_Procedure spRestricoes_Excecoes = new Stored_Procedure("sp_Util_Codigo_Iteligente_Verificar_Restricoes_Pegar_Excecao");
                                        spRestricoes_Excecoes.Adicionar_Parametro("@pdvrx_patg_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["patg_pkey"].ToString()), false);
                                        spRestricoes_Excecoes.Adicionar_Parametro("@pdvrx_patd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["patd_pkey"].ToString()), false);
                                        spRestricoes_Excecoes.Adicionar_Parametro("@pdvrx_padv_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(dr["padv_pkey"].ToString()), false);
                                        objConexao.Carregar_Stored_Procedure(spRestricoes_Excecoes);

                                        foreach (DataRow drExcecao in spRestricoes_Excecoes.Retorno_DataSet.Tables[0].Rows)
                                        {
                                            foreach (DataRow drTeste_Excecao in dtDados.Rows)
                                            {
                                                if (!drTeste_Excecao["padv_pkey"].ToString().IsNullOrWhiteSpace())
                                                {
                                                    if (drTeste_Excecao["patg_pkey"].ToString().ToUpper() == drExcecao["pdvrx_desliga_patg_fkey"].ToString().ToUpper() &&
                                                        drTeste_Excecao["patd_pkey"].ToString().ToUpper() == drExcecao["pdvrx_desliga_patd_fkey"].ToString().ToUpper() &&
                                                        drTeste_Excecao["padv_pkey"].ToString().ToUpper() == drExcecao["pdvrx_desliga_padv_fkey"].ToString().ToUpper())
                                                    {
                                                        bAchou_Excecao = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            // Once an exception is found, this break also ends the
                                            // outer exception loop.
                                            if (bAchou_Excecao)
                                            {
                                                break;
                                            }
                                        }

                                        // The check stops at the first conflict. sMensagem
                                        // receives the group, attribute and value of both rows,
                                        // and the method returns false without examining the
                                        // remaining rows. Each VALOR line runs its own Pegar_Campo
                                        // query with single quotes doubled.
                                        if (!bAchou_Excecao)
                                        {

                                            //existe restrição no banco de dados, e não há exceções para a situação encontrada
                                            sMensagem.AppendLine("Uma restrição de uso foi detectada. A combinação de atributos abaixo consta como não aceita:");
                                            sMensagem.AppendLine();
                                            sMensagem.AppendLine(String.Format("GRUPO: {0}", dr["Grupo"]));
                                            sMensagem.AppendLine(String.Format("ATRIBUTO: {0}", dr["Atributo"]));
                                            sMensagem.AppendLine(String.Format("VALOR: {0}", objConexao.Pegar_Campo(String.Format("SELECT padv_value_name FROM Product_Attribute_Definition_Values WHERE padv_pkey = '{0}'", dr["padv_value_name"].ToString().Replace("'", "''")), String.Empty)));
                                            sMensagem.AppendLine();
                                            sMensagem.AppendLine("Em uso com:");
                                            sMensagem.AppendLine();
                                            sMensagem.AppendLine(String.Format("GRUPO: {0}", drTeste["Grupo"]));
                                            sMensagem.AppendLine(String.Format("ATRIBUTO: {0}", drTeste["Atributo"]));
                                            sMensagem.AppendLine(String.Format("VALOR: {0}", objConexao.Pegar_Campo(String.Format("SELECT padv_value_name FROM Product_Attribute_Definition_Values WHERE padv_pkey = '{0}'", drTeste["padv_value_name"].ToString().Replace("'", "''")), String.Empty)));
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached only when no forbidden combination was found, in which case sMensagem stays
            // empty.
            return true;
        }

        /// <summary>
        /// Returns patg_nome for the given group key. A null key is queried as an empty string, and
        /// single quotes are doubled.
        /// </summary>
        public static String Pegar_Nome_Grupo(ConexaoSqlClient objConexao, String sPatg_Pkey)
        {
            return objConexao.Pegar_Campo("SELECT patg_nome FROM Product_Attribute_Group WHERE patg_pkey = '" + (sPatg_Pkey ?? String.Empty).Replace("'", "''") + "'", null).ToString();
        }
    }
}

/*
 * Keeps product code schemes: a bar-code mask in which a numbered field, placed by Posicao_Inicial
 * and Tamanho, marks digit slots with '?', plus suggested description and alias texts. Salvar and
 * Carregar store and read a scheme by its string ID through stored procedures, and Carregar_Todos
 * lists every scheme. Pegar_Proximo_Codigo loads the scheme when needed and finds the highest
 * number already in that field among product bar codes whose text around the field matches the
 * mask. It then fills the '?' slots with the next number.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos {
    public class clsProduto_Esquema_Codigo : ClasseBase {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public int Posicao_Inicial { get; set; } = 0;
        public int Tamanho { get; set; } = 0;
        public string Exemplo { get; set; } = string.Empty;
        public string Mascara { get; set; } = string.Empty;
        public bool Usar_Descartavel { get; set; } = false;
        public string Descricao_Sugerida { get; set; } = string.Empty;
        public string Apelido_Sugerido { get; set; } = string.Empty;
        public clsProduto_Esquema_Codigo(clsSessao objSessao) : base(objSessao) {
        }
        public clsProduto_Esquema_Codigo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {
        }
        public clsProduto_Esquema_Codigo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {
        }
        /// <summary>
        /// Inserts the scheme when it has no ID yet (the new key comes back into ID), otherwise updates it, through
        /// sp_clsProduto_Esquema_Codigo_Salvar. The name and the mask are required, and the numbered field (Posicao_Inicial,
        /// Tamanho) must lie inside the mask, as Pegar_Proximo_Codigo cuts it from there.
        /// </summary>
        public void Salvar() {
            if (string.IsNullOrWhiteSpace(Nome)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }
            if (string.IsNullOrWhiteSpace(Mascara)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Mascara"));
            }
            // Posicao_Inicial is 1-based. With a trimmed mask of length 8, start 3 and size 4 end
            // at 3-1+4 = 6 and pass, while start 6 and size 4 would end at 9 and fail. This
            // message is thrown directly, without Erros.Traduzir_Erro.
            if (Posicao_Inicial < 1 || Tamanho < 1 || Posicao_Inicial - 1 + Tamanho > Mascara.Trim().Length) {
                throw new MensagemInformativa_Exception("O campo numerado (posição inicial e tamanho) deve ficar dentro da máscara.");
            }
            Stored_Procedure stpSalvar = new Stored_Procedure("sp_clsProduto_Esquema_Codigo_Salvar");
            stpSalvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 40);
            stpSalvar.Adicionar_Parametro("@paco_pkey", SqlDbType.Char, ID, true);
            stpSalvar.Adicionar_Parametro("@paco_desc", SqlDbType.VarChar, Nome.Trim(), false);
            stpSalvar.Adicionar_Parametro("@paco_init_posi", SqlDbType.Int, Posicao_Inicial, false);
            stpSalvar.Adicionar_Parametro("@paco_posi_leng", SqlDbType.Int, Tamanho, false);
            stpSalvar.Adicionar_Parametro("@paco_exem", SqlDbType.VarChar, Exemplo.Trim(), false);
            stpSalvar.Adicionar_Parametro("@paco_mask", SqlDbType.VarChar, Mascara.Trim(), false);
            stpSalvar.Adicionar_Parametro("@paco_use_descartavel", SqlDbType.Bit, Usar_Descartavel, false);
            stpSalvar.Adicionar_Parametro("@paco_desc_sugerida", SqlDbType.VarChar, Descricao_Sugerida, false);
            stpSalvar.Adicionar_Parametro("@paco_alia_sugerida", SqlDbType.VarChar, Apelido_Sugerido, false);
            stpSalvar.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID, false);
            try {
                myConexao.Executar_Stored_Procedure(stpSalvar);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
            // Only a new scheme takes the key returned in @chave, trimmed; an existing ID is kept.
            if (string.IsNullOrWhiteSpace(ID)) ID = Convert.ToString(stpSalvar.Retorno_Valor).Trim();
            myCarregado = true;
        }
        /// <summary>
        /// Returns true when a row exists for ID and false otherwise, leaving the properties
        /// unchanged in that case.
        /// </summary>
        public bool Carregar() {
            if (string.IsNullOrWhiteSpace(ID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure stpCarregar = new Stored_Procedure("sp_clsProduto_Esquema_Codigo_Carregar_ID");
            stpCarregar.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);
            try {
                myConexao.Carregar_Stored_Procedure(stpCarregar, ConexaoSqlClient.eTipo_Retorno_SP.reRetorno_DataSet);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
            if (stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(stpCarregar.Retorno_DataSet);
            }
            bool retorno = stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            stpCarregar.Retorno_DataSet.Dispose();
            stpCarregar = null;
            return retorno;
        }
        /// <summary>
        /// Exemplo and Mascara are trimmed just as Salvar trims them, so the mask Salvar checked is
        /// the one Pegar_Proximo_Codigo slices.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry) {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["paco_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["paco_desc"].ToString();
            Posicao_Inicial = Convert.ToInt32(dsQry.Tables[0].Rows[0]["paco_init_posi"]);
            Tamanho = Convert.ToInt32(dsQry.Tables[0].Rows[0]["paco_posi_leng"]);
            Exemplo = dsQry.Tables[0].Rows[0]["paco_exem"].ToString().Trim();
            Mascara = dsQry.Tables[0].Rows[0]["paco_mask"].ToString().Trim();
            Usar_Descartavel = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["paco_use_descartavel"]);
            Descricao_Sugerida = dsQry.Tables[0].Rows[0]["paco_desc_sugerida"].ToString();
            Apelido_Sugerido = dsQry.Tables[0].Rows[0]["paco_alia_sugerida"].ToString();
        }
        /// <summary>
        /// Static list of all schemes over the caller's connection. Errors are not translated here,
        /// and the DataSet is returned undisposed for the caller.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao) {
            Stored_Procedure stpCarregar = new Stored_Procedure("sp_clsProduto_Esquema_Codigo_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(stpCarregar);
            return stpCarregar.Retorno_DataSet;
        }
        public string Pegar_Proximo_Codigo() {
            if (string.IsNullOrWhiteSpace(ID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // Fetches the stored scheme if this object has not been loaded. If no row is found,
            // the current property values are used.
            if (!Carregado) Carregar();
            int intPonteiro_Posicao = 0;
            int intPonteiro_Tamanho = 0;
            string strMascara = string.Empty;
            string strCampo = string.Empty;
            string strUltimo_Codigo = string.Empty;
            string strProximo_Codigo = string.Empty;
            string strAntes = string.Empty;
            string strDepois = string.Empty;
            string strRetorno = string.Empty;
            bool usar_Descartavel = false;
            intPonteiro_Posicao = Posicao_Inicial;
            intPonteiro_Tamanho = Tamanho;
            strMascara = Mascara;
            usar_Descartavel = Usar_Descartavel;
            // The inner query reads the numbered field of each bar code as an INT, with TRY_CAST
            // giving NULL for non-numbers. The outer query keeps the largest non-null value.
            string strSQL = "SELECT TOP 1 Ultimo FROM (";
            strSQL = strSQL + "SELECT TRY_CAST(SUBSTRING(prod_bar__code, " + intPonteiro_Posicao.ToString() + ", " + intPonteiro_Tamanho.ToString() + ") AS INT) AS Ultimo ";
            strSQL += "FROM Product ";
            strSQL += "WHERE ";
            // Unless Usar_Descartavel is set, products whose prod_fal3_fkey equals this fixed
            // value are left out of the search.
            if (!usar_Descartavel) strSQL += "prod_fal3_fkey <> '01999999' AND ";
            // Example: mask PR????-A with start 3 and size 4. Here strAntes is PR, and a bar
            // code's characters 1 to 2 must equal it. Because 8 > 2+4, strDepois is -A, matched
            // from position 7 for 8-6 = 2 characters.
            if (intPonteiro_Posicao > 1) {
                strAntes = strMascara.Substring(0, intPonteiro_Posicao - 1);
                strSQL = strSQL + "SUBSTRING(prod_bar__code, 1, " + (intPonteiro_Posicao - 1).ToString() + ") = '" + strAntes.Replace("'", "''") + "' AND ";
            }
            else {
                strAntes = string.Empty;
            }
            // When the mask goes past the field, the text after it must match too. Its length is
            // the mask length minus (start-1+size).
            if (strMascara.Length > intPonteiro_Posicao - 1 + intPonteiro_Tamanho) {
                strDepois = strMascara.Substring(intPonteiro_Posicao + intPonteiro_Tamanho - 1, strMascara.Length - (intPonteiro_Posicao - 1 + intPonteiro_Tamanho));
                strSQL = strSQL + "SUBSTRING(prod_bar__code, " + (intPonteiro_Posicao + intPonteiro_Tamanho).ToString() + ", " + (strMascara.Length - (intPonteiro_Posicao - 1 + intPonteiro_Tamanho)).ToString() + ") = '" + strDepois.Replace("'", "''") + "' AND ";
            }
            else {
                strDepois = string.Empty;
            }
            // ISNUMERIC alone also accepts decimal and grouped forms, so the field is further
            // required to have no comma or dot.
            strSQL = string.Format("{0}ISNUMERIC(SUBSTRING(prod_bar__code, {1} , {2})) = 1 AND ", strSQL, intPonteiro_Posicao, intPonteiro_Tamanho);
            strSQL = string.Format("{0}NOT SUBSTRING(prod_bar__code, {1}, {2}) LIKE '%,%' AND ", strSQL, intPonteiro_Posicao, intPonteiro_Tamanho);
            strSQL = string.Format("{0}NOT SUBSTRING(prod_bar__code, {1}, {2}) LIKE '%.%' AND ", strSQL, intPonteiro_Posicao, intPonteiro_Tamanho);
            // The filters above always leave a trailing ' AND ', which is cut off before the
            // closing part is appended.
            if (strSQL.CALTARIX_Pegar_Direita(5) == " AND " || strSQL.CALTARIX_Pegar_Direita(5) == "WHERE") strSQL = strSQL.CALTARIX_Pegar_Esquerda(strSQL.Length - 5);
            strSQL += ") AS X WHERE Ultimo IS NOT NULL ORDER BY Ultimo DESC";
            try {
                // No matching product leaves this empty, so numbering restarts from 1. A query
                // error is thrown.
                DataTable dtUltimo = myConexao.Carregar_DataSet(strSQL).Tables[0];
                strUltimo_Codigo = dtUltimo.Rows.Count > 0 ? dtUltimo.Rows[0]["Ultimo"].ToString() : string.Empty;
            }
            catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }
            // A found value goes through CALTARIX_Pegar_Numeros before the increment; with none,
            // the count starts at 0, so the first code uses 1.
            if (!strUltimo_Codigo.IsNullOrWhiteSpace()) {
                strProximo_Codigo = strUltimo_Codigo.CALTARIX_Pegar_Numeros();
            }
            else {
                strProximo_Codigo = "0";
            }
            // Convert.ToInt32 throws if that text is not a valid int.
            strProximo_Codigo = (Convert.ToInt32(strProximo_Codigo) + 1).ToString();
            // The field's slice of the mask, ???? in the example above. Its count of '?' is how
            // many digits the number may use.
            strCampo = strMascara.Substring(intPonteiro_Posicao - 1, intPonteiro_Tamanho);
            int intQuantidade_Numeros = strCampo.Where(c => c == '?').Count();
            strProximo_Codigo = Texto.Preencher_Zeros(strProximo_Codigo, intQuantidade_Numeros);
            // A number with more characters than there are '?' slots, such as 10000 for four of
            // them, means the field is used up.
            if (strProximo_Codigo.Length > intQuantidade_Numeros) {
                throw new MensagemInformativa_Exception("Não há mais número livre no campo numerado da máscara.");
            }
            int intProximo_Codigo = 0;
            strRetorno = string.Empty;
            // Copies the field's fixed characters as they are and puts the number's digits, left
            // to right, into the '?' slots. For field ?A?? and number 042, this gives 0A42.
            for (int i = 0; i < strCampo.Length; i++) {
                if (strCampo.Substring(i, 1) != "?") {
                    strRetorno += strCampo.Substring(i, 1);
                } else {
                    strRetorno += strProximo_Codigo.Substring(intProximo_Codigo, 1);
                    intProximo_Codigo++;
                }
            }
            // The full code is the mask text before the field, then the filled field, then the
            // text after it. For example, PR0042-A when the filled field is 0042.
            string retorno = strAntes + strRetorno + strDepois;
            return retorno;
        }
    }
}

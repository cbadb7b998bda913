/*
 * Maps one Gerador_Produto row to an object, and also offers static helpers that act on rows by ID
 * without loading them. For instance use, set ID and call Carregar, which runs the load procedure
 * and copies the first row through _Carregar_Campos; then edit the properties and call Salvar,
 * which inserts while ID is still int.MinValue and updates otherwise. int.MinValue and blank
 * strings mark values that are not set, and Salvar turns the optional keys among them into NULL
 * parameters. The static methods take a ConexaoSqlClient directly and change formulas, order,
 * duplication and activation state through plain SQL or stored procedures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;

using static CALTARIX.Funcoes.Texto;

namespace BriveVan.Objetos.Gerador
{
    public class clsGerador_Produto : ClasseBase
    {
        #region "Enum"

        /// <summary>
        /// Salvar stores this as a TinyInt in gerad_modo_produto; _Carregar_Campos falls back to
        /// Padrao when the column is absent from the result.
        /// </summary>
        public enum eModo_Produto
        {
            Padrao = 0,
            Sob_Projeto = 1
        }

        #endregion // "Enum"

        #region "Propriedades"

        #region "Gerais"

        /// <summary>
        /// int.MinValue means not yet saved: Salvar inserts in that case and replaces it with the
        /// key the procedure returns, and Carregar throws while ID still holds this value.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        public string Nome { get; set; } = string.Empty;

        public string TAG { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public int Ordem { get; set; } = int.MinValue;

        /// <summary>
        /// Salvar does not send Formula_Codigo or Formula_Descricao; they are only read by Carregar
        /// and are written through Alterar_Formula_Codigo and Alterar_Formula_Descricao.
        /// </summary>
        public string Formula_Codigo { get; set; } = string.Empty;

        public string Formula_Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Set only from the loaded row; DateTime.MinValue is used when the inactivation date is
        /// NULL.
        /// </summary>
        public DateTime Data_Inativacao { get; private set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        #endregion // "Gerais"

        #region "Referência"

        /// <summary>
        /// The raw session key from the last load or from the Sessao_Alteracao setter, readable
        /// without loading the session object.
        /// </summary>
        public string Sessao_ID => myGerad_alteracao_sessa_id;

        /// <summary>
        /// Loads the session that last changed the record on first access. If the shared connection
        /// is open it is reused; otherwise the session opens its own connection from the connection
        /// string and closes it after loading. Once cached, the object is reused until
        /// _Carregar_Campos clears it.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null 
                    && myGerad_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myGerad_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myGerad_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }

            // Keeps the stored key in step with the object, so Sessao_ID and the getter agree;
            // assigning null clears the key.
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                {
                    myGerad_alteracao_sessa_id = mySessao_Alteracao.ID;
                }
                else
                {
                    myGerad_alteracao_sessa_id = string.Empty;
                }
            }
        }

        #endregion // "Referência"

        #region "Sob Projeto"

        public string Prod_un { get; set; } = "";

        public string Prod_fal3_fkey { get; set; } = "";

        public string Prod_tipr_fkey { get; set; } = "";

        public string Prod_fact_fkey { get; set; } = "";

        /// <summary>
        /// int.MinValue marks no group, and Salvar sends it as NULL.
        /// </summary>
        public int Prod_grprd_id { get; set; } = int.MinValue;

        public string Prod_spti_fkey { get; set; } = "";

        public string Modelo_Fiscal_Prod_fkey { get; set; } = "";

        #endregion Sob Projeto

        /// <summary>
        /// Defaults to Padrao (0), the enum's zero value.
        /// </summary>
        public clsGerador_Produto.eModo_Produto Modo_Produto { get; set; }

        /// <summary>
        /// Filled only by Carregar; it stays int.MinValue when the row has no origin column or the
        /// value is NULL.
        /// </summary>
        public int Origem_ID { get; private set; } = int.MinValue;

        #endregion // "Propriedades"

        private clsSessao mySessao_Alteracao;

        /// <summary>
        /// An empty string means no session, which stops the Sessao_Alteracao getter from trying to
        /// load one.
        /// </summary>
        private string myGerad_alteracao_sessa_id = string.Empty;

        #region "Construtores"

        /// <summary>
        /// Each constructor only forwards to ClasseBase with the session and, where given, a
        /// connection string or an existing connection.
        /// </summary>
        public clsGerador_Produto(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsGerador_Produto(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsGerador_Produto(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion // "Construtores"

        #region "Métodos"

        #region "Públicos"

        /// <summary>
        /// Returns true when the procedure found a row for ID and the fields were replaced. Returns
        /// false and leaves every property untouched when no row matches. Database errors are
        /// rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Carregar_ID");
            objSP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet_Formatado);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed here because nothing keeps a reference to it once the fields
            // are copied.
            objSP.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        /// <summary>
        /// Inserts when ID is int.MinValue and otherwise updates by ID. The session written as the
        /// last changer is the current mySessao, not Sessao_Alteracao.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (ID == int.MinValue)
            {
                // The TAG uniqueness check runs only on insert. An update never sends TAG, so this
                // method cannot change it after creation.
                if (Existe_TAG())
                {
                    throw Erros.Traduzir_Erro(new CampoPresente_Exception("TAG"));
                }

                objSP = new Stored_Procedure("sp_clsGerador_Produto_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@gerad_tag", SqlDbType.VarChar, TAG, false);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsGerador_Produto_Atualizar");
                objSP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, ID, false);
            }

            objSP.Adicionar_Parametro("@gerad_nome", SqlDbType.VarChar, Nome, false);
            objSP.Adicionar_Parametro("@gerad_observacoes", SqlDbType.VarChar, Observacoes, false);
            // The icon parameter is always sent as NULL.
            objSP.Adicionar_Parametro("@gerad_icone_base64", SqlDbType.VarChar, DBNull.Value, false);
            objSP.Adicionar_Parametro("@gerad_ordem", SqlDbType.Int, Ordem, false);
            objSP.Adicionar_Parametro("@gerad_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            objSP.Adicionar_Parametro("@gerad_prod_un", SqlDbType.VarChar, Prod_un, false);
            objSP.Adicionar_Parametro("@gerad_prod_fal3_fkey", SqlDbType.VarChar, Prod_fal3_fkey, false);

            // Blank or whitespace-only keys here are sent as NULL instead of empty strings.
            // Prod_fal3_fkey, Prod_fact_fkey and Prod_spti_fkey are sent as they are.
            if (Prod_tipr_fkey.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@gerad_prod_tipr_fkey", SqlDbType.VarChar, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@gerad_prod_tipr_fkey", SqlDbType.VarChar, Prod_tipr_fkey, false);
            }

            objSP.Adicionar_Parametro("@gerad_prod_fact_fkey", SqlDbType.VarChar, Prod_fact_fkey, false);

            if (Prod_grprd_id == int.MinValue)
            {
                objSP.Adicionar_Parametro("@gerad_prod_grprd_id", SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@gerad_prod_grprd_id", SqlDbType.Int, Prod_grprd_id, false);
            }

            objSP.Adicionar_Parametro("@gerad_prod_spti_fkey", SqlDbType.VarChar, Prod_spti_fkey, false);

            if (Modelo_Fiscal_Prod_fkey.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@gerad_modelo_fiscal_prod_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@gerad_modelo_fiscal_prod_fkey", SqlDbType.Char, Modelo_Fiscal_Prod_fkey, false);
            }

            // The enum is cast to int for the TinyInt parameter; for example, Sob_Projeto goes as
            // 1.
            objSP.Adicionar_Parametro("@gerad_modo_produto", SqlDbType.TinyInt, (int)Modo_Produto, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // This runs only after a successful insert. The procedure's return value becomes the
            // new ID and the object counts as loaded, so a second Salvar updates instead of
            // inserting again.
            if (ID == int.MinValue)
            {
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
        }

        /// <summary>
        /// Counts rows with the same TAG across the whole table; a null TAG is treated as empty.
        /// </summary>
        public bool Existe_TAG() => Convert.ToInt32(myConexao.Pegar_Campo("SELECT COUNT(0) FROM Gerador_Produto WHERE gerad_tag = '" + Duplicar_Aspa(TAG ?? string.Empty) + "'")) > 0;

        /// <summary>
        /// True when any generated record for this ID has a non-NULL gpreg_repeticao.
        /// </summary>
        public bool Existe_Produto_Sob_Projeto() => Convert.ToInt32(myConexao.Pegar_Campo($"SELECT COUNT(0) FROM Gerador_Produto_Registro " +
                                                                                        $"WHERE gpreg_gerad_id = {ID} " +
                                                                                        $"AND gpreg_repeticao IS NOT NULL")) > 0;

        /// <summary>
        /// Type 3 matches eTipoValor.Texto in clsGerador_Produto_Atributo, so this follows that
        /// class's Eh_Comercial rule: an attribute counts if it is text-valued or flagged
        /// commercial.
        /// </summary>
        public bool Existe_Atributo_Comercial() => Convert.ToInt32(myConexao.Pegar_Campo($"SELECT COUNT(0) FROM Gerador_Produto_Atributo " +
                                                                                        $"WHERE gratr_gerad_id = {ID} " +
                                                                                        $"AND (gratr_tipo_valor = 3 OR gratr_comercial = 1)")) > 0;

        /// <summary>
        /// True when at least one generated record points at this ID.
        /// </summary>
        public bool Existe_Produto_Gerado() => Convert.ToInt32(myConexao.Pegar_Campo($"SELECT COUNT(0) FROM Gerador_Produto_Registro " +
                                                                                     $"WHERE gpreg_gerad_id = {ID}")) > 0;

        #endregion // Públicos

        #region "Privados"

        /// <summary>
        /// Reads the first row of the first table, so callers must make sure a row exists. It sets
        /// myCarregado before copying the fields.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            DataRow dtrRegistro = dsQry.Tables[0].Rows[0];

            #region "Gerais"

            ID = Convert.ToInt32(dtrRegistro["gerad_id"]);
            Nome = dtrRegistro["gerad_nome"].ToString();
            TAG = dtrRegistro["gerad_tag"].ToString();
            Observacoes = dtrRegistro["gerad_observacoes"].ToString();
            Formula_Codigo = dtrRegistro["gerad_formula_codigo"].ToString();
            Formula_Descricao = dtrRegistro["gerad_formula_descricao"].ToString();
            Ordem = Convert.ToInt32(dtrRegistro["gerad_ordem"]);

            if (!dtrRegistro["gerad_data_inativacao"].Equals(DBNull.Value))
            {
                Data_Inativacao = Convert.ToDateTime(dtrRegistro["gerad_data_inativacao"]);
            }
            else
            {
                Data_Inativacao = DateTime.MinValue;
            }

            Data_Alteracao = Convert.ToDateTime(dtrRegistro["gerad_alteracao_data"]);

            #endregion // "Gerais"

            myGerad_alteracao_sessa_id = dtrRegistro["gerad_alteracao_sessa_id"].ToString();
            // Cleared so the Sessao_Alteracao getter reloads for the new key instead of returning
            // a session cached for an earlier row.
            mySessao_Alteracao = null;

            #region "Sob Projeto"

            Prod_fal3_fkey = dtrRegistro["gerad_prod_fal3_fkey"].ToString();
            Prod_un = dtrRegistro["gerad_prod_un"].ToString();
            Prod_tipr_fkey = dtrRegistro["gerad_prod_tipr_fkey"].ToString();
            Prod_fact_fkey = dtrRegistro["gerad_prod_fact_fkey"].ToString();
            
            if (!dtrRegistro["gerad_prod_grprd_id"].Equals(DBNull.Value))
            {
                Prod_grprd_id = Convert.ToInt32(dtrRegistro["gerad_prod_grprd_id"]);
            }
            else
            {
                Prod_grprd_id = int.MinValue;
            }

            Prod_spti_fkey = dtrRegistro["gerad_prod_spti_fkey"].ToString();

            // Optional columns are tested with Columns.Contains, so result sets without them still
            // load and take defaults. The fiscal model key is trimmed; when the column is missing
            // it becomes empty, and Salvar then sends it as NULL.
            if (dtrRegistro.Table.Columns.Contains("gerad_modelo_fiscal_prod_fkey"))
            {
                Modelo_Fiscal_Prod_fkey = dtrRegistro["gerad_modelo_fiscal_prod_fkey"].ToString().Trim();
            }
            else
            {
                Modelo_Fiscal_Prod_fkey = string.Empty;
            }

            #endregion // "Sob Projeto"

            #region "Modo Produto"

            if (dtrRegistro.Table.Columns.Contains("gerad_modo_produto"))
                Modo_Produto = (eModo_Produto)Convert.ToInt32(dtrRegistro["gerad_modo_produto"]);
            else
                Modo_Produto = eModo_Produto.Padrao;

            #endregion // "Modo Produto"            

            #region "Origem"

            // Conversion needs both the column and a non-NULL value, because Convert.ToInt32
            // throws on DBNull.
            if (dtrRegistro.Table.Columns.Contains("gerad_origem_gerad_id") && !dtrRegistro["gerad_origem_gerad_id"].Equals(DBNull.Value))
            {
                Origem_ID = Convert.ToInt32(dtrRegistro["gerad_origem_gerad_id"]);
            }
            else
            {
                Origem_ID = int.MinValue;
            }

            #endregion // "Origem"
        }

        #endregion // Privados

        #region "Estáticos"

        /// <summary>
        /// Returns one more than the highest gerad_ordem. On an empty table ISNULL gives 0 + 1 = 1;
        /// with a maximum of 7 it returns 8.
        /// </summary>
        public static int Pegar_Proxima_Ordem(ConexaoSqlClient objConexao)
        {
            return Convert.ToInt32(objConexao.Pegar_Campo("SELECT ISNULL(MAX(gerad_ordem),0)+1 FROM Gerador_Produto"));
        }

        /// <summary>
        /// Updates only the code formula and the change stamp, without loading the object. sessa_id
        /// must be numeric text, because Convert.ToInt32 converts it before it is embedded in the
        /// SQL. GETDATE() takes the change date from the database clock.
        /// </summary>
        public static void Alterar_Formula_Codigo(ConexaoSqlClient objConexao, int gerad_id, string formula_codigo, string sessa_id)
        {
            objConexao.Executar_Sql($"UPDATE Gerador_Produto " +
                                    $"SET gerad_formula_codigo = '{Duplicar_Aspa(formula_codigo)}', " +
                                    $"gerad_alteracao_sessa_id = {Convert.ToInt32(sessa_id)}, " +
                                    $"gerad_alteracao_data = GETDATE() " +
                                    $"WHERE gerad_id = {gerad_id}");
        }

        /// <summary>
        /// Same pattern as Alterar_Formula_Codigo, applied to the description formula.
        /// </summary>
        public static void Alterar_Formula_Descricao(ConexaoSqlClient objConexao, int gerad_id, string formula_descricao, string sessa_id)
        {
            objConexao.Executar_Sql($"UPDATE Gerador_Produto " +
                                    $"SET gerad_formula_descricao = '{Duplicar_Aspa(formula_descricao)}', " +
                                    $"gerad_alteracao_sessa_id = {Convert.ToInt32(sessa_id)}, " +
                                    $"gerad_alteracao_data = GETDATE() " +
                                    $"WHERE gerad_id = {gerad_id}");
        }

        /// <summary>
        /// ISNULL turns a NULL formula into an empty string on the database side.
        /// </summary>
        public static string Pegar_Formula_Codigo(ConexaoSqlClient objConexao, int gerad_id)
        {
            return Convert.ToString(objConexao.Pegar_Campo($"SELECT ISNULL(gerad_formula_codigo,'') " +
                                                           $"FROM Gerador_Produto " +
                                                           $"WHERE gerad_id = {gerad_id}"));
        }

        public static string Pegar_Formula_Descricao(ConexaoSqlClient objConexao, int gerad_id)
        {
            return Convert.ToString(objConexao.Pegar_Campo($"SELECT ISNULL(gerad_formula_descricao,'') " +
                                                           $"FROM Gerador_Produto " +
                                                           $"WHERE gerad_id = {gerad_id}"));
        }

        public static int Duplicar(ConexaoSqlClient objConexao, int gerad_id, string gerad_nome, string gerad_tag, string sessa_id)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Duplicar");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, gerad_id, false);
            objSP.Adicionar_Parametro("@gerad_nome", SqlDbType.VarChar, gerad_nome, false);
            objSP.Adicionar_Parametro("@gerad_tag", SqlDbType.VarChar, gerad_tag, false);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(sessa_id), false);

            try
            {
                objConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            return Convert.ToInt32(objSP.Retorno_Valor);
        }

        /// <summary>
        /// Activates gerad_id; inativar_gerad_id is optional.
        /// </summary>
        public static void Ativar(ConexaoSqlClient objConexao, int gerad_id, int inativar_gerad_id, string sessa_id)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Ativar");
            objSP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, gerad_id, false);

            // A caller passes int.MinValue for no second record, and it is sent as NULL.
            if (inativar_gerad_id == int.MinValue)
            {
                objSP.Adicionar_Parametro("@inativar_gerad_id", SqlDbType.Int, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@inativar_gerad_id", SqlDbType.Int, inativar_gerad_id, false);
            }

            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(sessa_id), false);

            try
            {
                objConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }

        /// <summary>
        /// The single-record counterpart of Ativar. Errors go through Erros.Traduzir_Erro like the
        /// other procedure calls.
        /// </summary>
        public static void Inativar(ConexaoSqlClient objConexao, int gerad_id, string sessa_id)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGerador_Produto_Inativar");
            objSP.Adicionar_Parametro("@gerad_id", SqlDbType.Int, gerad_id, false);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Convert.ToInt32(sessa_id), false);

            try
            {
                objConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }

        #region "Customizações"

        /// <summary>
        /// Lists stored procedure names that share a fixed prefix, sorted by name. Returns an empty
        /// list when none exist.
        /// </summary>
        public static List<string> Pegar_Procedures_Interceptacao(ConexaoSqlClient objConexao)
        {
            List<string> arlRetorno = new List<string>();

            // [_] matches a literal underscore; a bare _ in LIKE would match any single character.
            DataSet dsQry = objConexao.Carregar_DataSet($"SELECT name " +
                                                        $"FROM sys.procedures " +
                                                        $"WHERE name LIKE 'SP[_]INTERCEPTACAO[_]FLUXO[_]GERADOR[_]PRODUTO%' " +
                                                        $"ORDER BY name");

            foreach (DataRow dtrRegistro in dsQry.Tables[0].Rows)
            {
                arlRetorno.Add(Convert.ToString(dtrRegistro["name"]));
            }

            return arlRetorno;
        }

        #endregion "Customizações"

        #endregion // "Estáticos"

        #endregion // "Métodos"
    }
}

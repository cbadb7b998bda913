/*
 * Stores a region record with an alias, notes and an optional state reference through named stored
 * procedures. It follows the same insert-or-update, load, delete and list pattern. The state is
 * stored as its Sigla alone: Salvar writes that Sigla or DBNull, and loading rebuilds a clsUF that
 * holds only the Sigla. The instance methods use the session and connection kept by the base
 * class. They rethrow failures through Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsRegiao : ClasseBase
    {
        #region Campos
        public string ID { get; set; }
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string Apelido { get; set; }
        /// <summary>
        /// May be null; only its Sigla is saved, so no other clsUF data is written or loaded by
        /// this class.
        /// </summary>
        public clsUF UF { get; set; }
        public string Observacoes { get; set; }
        #endregion

        #region Construtor
        public clsRegiao(clsSessao objSessao) : base(objSessao) { }
        public clsRegiao(clsSessao objSessao, string sString_Conexao)
          : base(objSessao, sString_Conexao) { }
        public clsRegiao(clsSessao objSessao, ConexaoSqlClient objConexao)
          : base(objSessao, objConexao) { }
        #endregion
        public void Salvar()
        {
            Stored_Procedure cmdSQL;
            // A blank ID selects the insert procedure and a six-character return parameter for the
            // new key; otherwise the existing key picks the row to update.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                cmdSQL = new Stored_Procedure("sp_clsRegiao_Salvar_Inserir");
                cmdSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                cmdSQL = new Stored_Procedure("sp_clsRegiao_Salvar_Atualizar");
                cmdSQL.Adicionar_Parametro("@regi_pkey", SqlDbType.Char, this.ID);
            }

            cmdSQL.Adicionar_Parametro("@regi_desc", SqlDbType.VarChar, this.Nome);
            cmdSQL.Adicionar_Parametro("@regi_alia", SqlDbType.VarChar, this.Apelido);
            // A null UF is sent as DBNull instead of leaving the parameter out, so the procedure
            // always receives @regi_stat.
            if (this.UF != null) cmdSQL.Adicionar_Parametro("@regi_stat", SqlDbType.VarChar, this.UF.Sigla);
            else cmdSQL.Adicionar_Parametro("@regi_stat", SqlDbType.VarChar, DBNull.Value);
            cmdSQL.Adicionar_Parametro("@regi_memo", SqlDbType.VarChar, this.Observacoes);

            try { this.myConexao.Executar_Stored_Procedure(cmdSQL); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // ID has not changed since the first check, so only an insert takes the returned key;
            // the object then counts as loaded, and the next Salvar updates.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = cmdSQL.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
        public bool Carregar()
        {
            // Fails before any database call when ID is blank.
            if (string.IsNullOrWhiteSpace(this.ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure qrySQL = new Stored_Procedure("sp_clsRegiao_Carregar_ID");
            qrySQL.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
            try { this.myConexao.Carregar_Stored_Procedure(qrySQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // Only the first row of the first table is read; with zero rows the properties are
            // left as they were and false is returned.
            if (qrySQL.Retorno_DataSet.Tables[0].Rows.Count > 0) { this._Carregar_Campos(qrySQL.Retorno_DataSet); }
            Boolean oRetorno = qrySQL.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied into the properties.
            qrySQL.Retorno_DataSet.Dispose();
            qrySQL = null;

            return oRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["regi_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["regi_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["regi_desc"].ToString();
            this.Apelido = dsQry.Tables[0].Rows[0]["regi_alia"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["regi_memo"].ToString();
            // A column that is blank after ToString, including DBNull, which gives an empty
            // string, sets UF to null; otherwise a new clsUF is built with the current session and
            // only Sigla set.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["regi_stat"].ToString())) this.UF = new clsUF(this.mySessao) { Sigla = dsQry.Tables[0].Rows[0]["regi_stat"].ToString() };
            else this.UF = null;
        }
        public void Excluir()
        {
            // Fails before any database call when ID is blank; the key is passed to the delete
            // procedure unchanged.
            if (string.IsNullOrWhiteSpace(this.ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure cmdSQL = new Stored_Procedure("sp_clsRegiao_Excluir");
            cmdSQL.Adicionar_Parametro("@regi_pkey", SqlDbType.Char, this.ID);
            try { this.myConexao.Executar_Stored_Procedure(cmdSQL); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }
        /// <summary>
        /// Has no try block, so errors are not translated; the returned DataSet is not disposed
        /// here.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure cmdSQL = new Stored_Procedure("sp_clsRegiao_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(cmdSQL);

            return cmdSQL.Retorno_DataSet;
        }
    }
}

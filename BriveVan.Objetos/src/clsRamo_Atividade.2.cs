/*
 * Stores a record with a key, a code and a description through named stored procedures, using the
 * connection kept by the base class. Salvar inserts when ID is blank and updates otherwise.
 * Carregar reads one record by ID into the properties, and Excluir deletes by ID. The static
 * Carregar_Todos needs no instance and returns the list as a DataSet. The instance methods rethrow
 * failures through Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsRamo_Atividade : ClasseBase
    {
        #region Campos
        /// <summary>
        /// Key that the database assigns on insert; a null, empty or whitespace value means the
        /// object has not been saved yet.
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// Only filled by Carregar; Salvar never sends it, so changing it here does not reach the
        /// database.
        /// </summary>
        public string Codigo { get; set; }
        public string Nome { get; set; }
        #endregion

        #region Construtor
        public clsRamo_Atividade(clsSessao objSessao) : base(objSessao) { }
        public clsRamo_Atividade(clsSessao objSessao, string sString_Conexao)
          : base(objSessao, sString_Conexao) { }
        public clsRamo_Atividade(clsSessao objSessao, ConexaoSqlClient objConexao)
          : base(objSessao, objConexao) { }
        #endregion
        public void Salvar()
        {
            Stored_Procedure cmdSQL;
            // A null, empty or whitespace ID, for example "  ", selects the insert procedure,
            // which hands the new key back through a six-character return parameter.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                cmdSQL = new Stored_Procedure("sp_clsRamo_Atividade_Salvar_Inserir");
                cmdSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                cmdSQL = new Stored_Procedure("sp_clsRamo_Atividade_Salvar_Atualizar");
                cmdSQL.Adicionar_Parametro("@ramo_pkey", SqlDbType.Char, this.ID);
            }

            cmdSQL.Adicionar_Parametro("@ramo_desc", SqlDbType.VarChar, this.Nome);

            try { this.myConexao.Executar_Stored_Procedure(cmdSQL); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // ID is still unchanged at this point, so this repeats the branch chosen above; after
            // an insert the returned key becomes the ID, so a second Salvar updates instead of
            // inserting again.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = cmdSQL.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure qrySQL = new Stored_Procedure("sp_clsRamo_Atividade_Carregar_ID");
            qrySQL.Adicionar_Parametro("@ID", SqlDbType.Char, this.ID);
            try { this.myConexao.Carregar_Stored_Procedure(qrySQL, ConexaoSqlClient.eTipo_Retorno_SP.DataSet); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }

            // Only the first row of the first table is copied; with zero rows the properties keep
            // their old values and false is returned.
            if (qrySQL.Retorno_DataSet.Tables[0].Rows.Count > 0) { this._Carregar_Campos(qrySQL.Retorno_DataSet); }
            Boolean oRetorno = qrySQL.Retorno_DataSet.Tables[0].Rows.Count > 0;

            qrySQL.Retorno_DataSet.Dispose();
            qrySQL = null;

            return oRetorno;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["ramo_pkey"].ToString();
            this.Codigo = dsQry.Tables[0].Rows[0]["ramo_code"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["ramo_desc"].ToString();
        }
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(this.ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure cmdSQL = new Stored_Procedure("sp_clsRamo_Atividade_Excluir");
            cmdSQL.Adicionar_Parametro("@ramo_pkey", SqlDbType.Char, this.ID);
            try { this.myConexao.Executar_Stored_Procedure(cmdSQL); }
            catch (Exception ex) { throw Erros.Traduzir_Erro(ex); }
        }
        /// <summary>
        /// Has no try block, so errors reach the caller without going through Erros.Traduzir_Erro;
        /// the returned DataSet is not disposed here.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure cmdSQL = new Stored_Procedure("sp_clsRamo_Atividade_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(cmdSQL);

            return cmdSQL.Retorno_DataSet;
        }
    }
}

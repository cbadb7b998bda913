/*
 * Persists one product audit group row through stored procedures, manages its links to users and
 * to dictionary fields, and writes audit rows per product. Salvar inserts when ID is blank and
 * keeps the key the procedure returns; otherwise it updates. Carregar fills the properties from
 * the ID. Every instance method after Salvar needs ID set first and throws a translated
 * CampoNaoPreenchido_Exception when it is blank, so a new group must be saved or loaded before
 * users, fields or audits are attached. Instance methods run on the inherited myConexao, while the
 * static list method takes a connection from the caller.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using Microsoft.Data.SqlClient;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsGrupo_Auditoria_Produto : ClasseBase
    {
        #region Propriedades

        public String ID { get; set; } = string.Empty;
        public String Nome { get; set; } = string.Empty;
        public String Observacoes { get; set; } = string.Empty;

        #endregion

        #region Construtores       
        public clsGrupo_Auditoria_Produto(clsSessao objSessao) : base(objSessao) { }
        public clsGrupo_Auditoria_Produto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsGrupo_Auditoria_Produto(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (String.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@grapr_id", SqlDbType.Int, ID);
            }
            objSP.Adicionar_Parametro("@grapr_nome", SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@grapr_observacoes", SqlDbType.VarChar, Observacoes);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // ID is still blank here only on the insert path, so this reads the key the insert
            // procedure returned.
            if (String.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true when the procedure found a row for ID and false otherwise; on false the
        /// properties keep their current values. The returned DataSet is disposed once the fields
        /// are copied.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Carregar_ID");
            objSP.Adicionar_Parametro("@grapr_id", SqlDbType.VarChar, ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0) _Carregar_Campos(objSP.Retorno_DataSet);

            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return retorno;
        }
        /// <summary>
        /// Reads only the first row of the first table; callers check that a row exists before
        /// calling.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["grapr_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["grapr_nome"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["grapr_observacoes"].ToString();
        }

        /// <summary>
        /// Static, so lists can be loaded without an instance. It uses the caller's connection and
        /// does not dispose the returned DataSet, so the caller owns it. Exceptions are not passed
        /// through Erros.Traduzir_Erro here.
        /// </summary>
        public static DataSet Carregar_Todos(CALTARIX.ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Convert.ToString turns null into an empty string.
        /// </summary>
        private static string _Texto_Sql(object oValor)
        {
            return Convert.ToString(oValor).Replace("'", "''");
        }

        /// <summary>
        /// True when at least one link row for this group holds a user key that equals the user's
        /// ID after DECRYPTBYPASSPHRASE decrypts it, with the group id text as the passphrase.
        /// </summary>
        public bool Eh_Usuario_Autorizado(clsUsuario objUsuario)
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            // The comparison is made on the decrypted text, so the stored key column is never
            // compared directly with objUsuario.ID.
            string sSQL = "SELECT COUNT(0) AS Total FROM Grupo_Auditoria_Produto_Usuario WHERE gapus_grapr_id = '" + _Texto_Sql(ID) + "' AND CAST(DECRYPTBYPASSPHRASE(cast(gapus_grapr_id as varchar(max)), gapus_cuse_fkey) as varchar(max)) = '" + _Texto_Sql(objUsuario.ID) + "'";

            return Convert.ToInt32(this.myConexao.Carregar_DataSet(sSQL).Tables[0].Rows[0]["Total"]) > 0;
        }

        public void Remover_Usuario(clsUsuario objUsuario)
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Remover_Usuario");
            objSP.Adicionar_Parametro("@gapus_grapr_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@gapus_cuse_fkey", SqlDbType.VarChar, objUsuario.ID);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Removes the same group and user pair before adding it, so every add is a remove followed
        /// by an insert with identical parameters.
        /// </summary>
        public void Adicionar_Usuario(clsUsuario objUsuario)
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Remover_Usuario(objUsuario);

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Adicionar_Usuario");
            objSP.Adicionar_Parametro("@gapus_grapr_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@gapus_cuse_fkey", SqlDbType.VarChar, objUsuario.ID);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        public bool Possui_Dicionario(string sCampo)
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            // Same pattern as Eh_Usuario_Autorizado: the field name is decrypted from gapdc_field
            // with the group id as passphrase and compared with sCampo.
            string sSQL = "SELECT COUNT(0) AS Total FROM Grupo_Auditoria_Produto_Dicionario WHERE gapdc_grapr_id = '" + _Texto_Sql(ID) + "' AND CAST(DECRYPTBYPASSPHRASE(CAST(gapdc_grapr_id AS VARCHAR(MAX)), gapdc_field) AS VARCHAR(MAX)) = '" + _Texto_Sql(sCampo) + "'";

            return Convert.ToInt32(this.myConexao.Carregar_DataSet(sSQL).Tables[0].Rows[0]["Total"]) > 0;
        }

        public void Remover_Dicionario(string sCampo)
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Remover_Dicionario");
            objSP.Adicionar_Parametro("@gapdc_grapr_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@gapdc_field", SqlDbType.VarChar, sCampo);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Like Adicionar_Usuario, this first runs Remover_Dicionario for the same field and then
        /// calls the add procedure.
        /// </summary>
        public void Adicionar_Dicionario(string sCampo)
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Remover_Dicionario(sCampo);

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Adicionar_Dicionario");
            objSP.Adicionar_Parametro("@gapdc_grapr_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@gapdc_field", SqlDbType.VarChar, sCampo);

            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Inserts one Product_Auditoria row for the product and this group, stamped with the
        /// session ID and the server time.
        /// </summary>
        public void Auditar(clsProduto objProduto)
        {
            if (String.IsNullOrWhiteSpace(this.ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            SQLEdit objSQLEdit = new SQLEdit();
            objSQLEdit.AddNew("Product_Auditoria", SQLEdit.eType.sqlCommand_INSERT);
            objSQLEdit.Fd("praud_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.sqldt_string);
            objSQLEdit.Fd("praud_grapr_id", ID, SQLEdit.eSQLEdit_DataType.sqldt_number);
            // Stores the negated sum of earlier entries for the same product and group, or 0 when
            // there are none. If earlier rows sum to 3, the new row stores -3 and the pair's total
            // becomes 0. The value is passed as expression text with the same data type as
            // GETDATE() below.
            objSQLEdit.Fd("praud_auditoria", "ISNULL((SELECT SUM(praud_auditoria) * -1 FROM Product_Auditoria WHERE praud_prod_fkey = '" + _Texto_Sql(objProduto.Pkey) + "' AND praud_grapr_id ='" + _Texto_Sql(ID) + "'), 0)", SQLEdit.eSQLEdit_DataType.sqldt_ownfieldname);
            objSQLEdit.Fd("praud_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.sqldt_number);
            objSQLEdit.Fd("praud_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sqldt_ownfieldname);
            objSQLEdit.CreateSQL();
            myConexao.Executar_Sql(objSQLEdit.SQL);
        }

        #endregion
    }

}

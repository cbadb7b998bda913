/*
 * Manages product audit groups. Salvar and Carregar write and read the group row through stored
 * procedures. Once ID is set, further methods handle the group's users and dictionary fields and
 * record audit entries for products. Membership checks run direct SQL that counts rows whose
 * encrypted column, decrypted with the group ID as passphrase, equals the given value. Each add
 * method first calls the matching remove, so repeated adds leave a single entry. Every public
 * instance method except Salvar throws CampoNaoPreenchido_Exception (via Traduzir_Erro) when ID is
 * blank. Carregar_Todos is static and works on the connection passed to it.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Manipula Grupo de Auditoria de Produto
    /// </summary>
    public class clsGrupo_Auditoria_Produto : ClasseBase
    {
        /// <summary>
        /// Chave primária
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Nome do Grupo
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Observações do Grupo
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Construtor do Grupo de Autenticação de Produto
        /// </summary>
        /// <param name="objSessao">Objeto com dados da sessão</param>
        public clsGrupo_Auditoria_Produto( clsSessao objSessao )
            : base( objSessao )
        {
        }

        /// <summary>
        /// Construtor do Grupo de Autenticação de Produto
        /// </summary>
        /// <param name="objSessao">Objeto com dados da sessão</param>
        /// <param name="sString_Conexao">String de conexão</param>
        public clsGrupo_Auditoria_Produto( clsSessao objSessao, string sString_Conexao )
            : base( objSessao, sString_Conexao )
        {
        }

        /// <summary>
        /// Construtor do Grupo de Autenticação de Produto
        /// </summary>
        /// <param name="objSessao">Objeto com dados da sessão</param>
        /// <param name="objConexao">Objeto com dados da conexão</param>
        public clsGrupo_Auditoria_Produto( clsSessao objSessao, ConexaoSqlClient objConexao )
            : base( objSessao, objConexao )
        {
        }

        /// <summary>
        /// Salvar os dados do Grupo no Banco de Dados
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure spQuery;

            // A blank ID selects the insert procedure, whose integer key comes back through
            // @chave.
            if ( string.IsNullOrWhiteSpace(ID) )
            {
                spQuery = new Stored_Procedure( "sp_clsGrupo_Auditoria_Produto_Salvar_Inserir" );
                spQuery.Adicionar_Parametro_Retorno( "@chave", System.Data.SqlDbType.Int );
            }
            else
            {
                spQuery = new Stored_Procedure( "sp_clsGrupo_Auditoria_Produto_Salvar_Atualizar" );
                // The string ID is passed with an Int type. An update therefore needs ID to hold a
                // number.
                spQuery.Adicionar_Parametro( "@grapr_id", System.Data.SqlDbType.Int, ID, false );
            }

            spQuery.Adicionar_Parametro( "@grapr_nome", System.Data.SqlDbType.VarChar, Nome, false );
            // The same name and observation values are sent on both insert and update.
            spQuery.Adicionar_Parametro( "@grapr_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false );

            try
            {
                myConexao.Executar_Stored_Procedure( spQuery );
            }
            catch ( Exception ex )
            {
                throw Erros.Traduzir_Erro( ex );
            }

            // After an insert the returned key becomes ID, so later calls to the membership and
            // audit methods can run.
            if ( string.IsNullOrWhiteSpace(ID) )
            {
                ID = spQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carregar os dados do Grupo
        /// </summary>
        /// <returns>Retorna se carregou os dados do Grupo</returns>
        public bool Carregar()
        {
            if ( string.IsNullOrWhiteSpace(ID) )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            Stored_Procedure spQuery = new Stored_Procedure( "sp_clsGrupo_Auditoria_Produto_Carregar_ID" );
            // The lookup passes ID as VarChar, whereas Salvar and the membership procedures pass
            // it as Int.
            spQuery.Adicionar_Parametro( "@grapr_id", System.Data.SqlDbType.VarChar, ID, false );

            try
            {
                myConexao.Carregar_Stored_Procedure( spQuery, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet );
            }
            catch ( Exception ex )
            {
                throw Erros.Traduzir_Erro( ex );
            }

            // When no row matches, the fields stay unchanged and false is returned.
            if ( spQuery.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0 )
            {
                _Carregar_Campos( spQuery.Retorno_DataSet );
            }

            // The result is taken before the DataSet is disposed, because _Carregar_Campos has
            // already copied the values it needs.
            bool bRetorno = spQuery.Retorno_DataSet.Tables[ 0 ].Rows.Count > 0;
            spQuery.Retorno_DataSet.Dispose();
            spQuery = null;

            return bRetorno;
        }

        /// <summary>
        /// Carrega os dados no Objeto
        /// </summary>
        /// <param name="dsQry">DataSet com os dados</param>
        private void _Carregar_Campos( DataSet dsQry )
        {
            // Values are taken from the first row only. Unlike the family classes, nothing is
            // trimmed here.
            myCarregado = true;
            ID = dsQry.Tables[ 0 ].Rows[ 0 ][ "grapr_id" ].ToString();
            Nome = dsQry.Tables[ 0 ].Rows[ 0 ][ "grapr_nome" ].ToString();
            Observacoes = dsQry.Tables[ 0 ].Rows[ 0 ][ "grapr_observacoes" ].ToString();
        }

        /// <summary>
        /// Carregar Todos os Grupos de Autenticação
        /// </summary>
        /// <param name="objConexao">Objeto dos dados de conexão</param>
        /// <returns>Retrona um DataSet com os dados dos grupos</returns>
        public static DataSet Carregar_Todos( ConexaoSqlClient objConexao )
        {
            Stored_Procedure spQuery = new Stored_Procedure( "sp_clsGrupo_Auditoria_Produto_Carregar_Todos" );
            // Uses the caller's connection and returns the procedure's DataSet without disposing
            // it.
            objConexao.Carregar_Stored_Procedure( spQuery );

            return spQuery.Retorno_DataSet;
        }

        /// <summary>
        /// Returns true when at least one membership row exists for this group whose decrypted user
        /// key equals objUsuario.ID.
        /// </summary>
        public bool Eh_Usuario_Autorizado( clsUsuario objUsuario )
        {
            if ( string.IsNullOrWhiteSpace( ID ) )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            string sQry;

            // Convert.ToInt32(ID) throws for a non-numeric ID before any query is sent. Single
            // quotes in the user ID are doubled so they stay inside the string literal. A null
            // user ID concatenates as an empty string.
            sQry = "SELECT COUNT(0) AS Total FROM Grupo_Auditoria_Produto_Usuario " +
                   "WHERE gapus_grapr_id = " + Convert.ToInt32( ID ) + " AND CAST(DECRYPTBYPASSPHRASE(cast(gapus_grapr_id as varchar(max)), gapus_cuse_fkey) as varchar(max)) = '" + objUsuario.ID?.Replace( "'", "''" ) + "'";

            DataSet dsResultado = myConexao.Carregar_DataSet( sQry );

            // COUNT always yields one row, so reading Rows[0] does not depend on there being any
            // matches.
            return Convert.ToInt32( dsResultado.Tables[ 0 ].Rows[ 0 ][ "Total" ] ) > 0;
        }

        /// <summary>
        /// Deletes this group's membership for the user. Exceptions from this procedure are not
        /// passed through Traduzir_Erro.
        /// </summary>
        public void Remover_Usuario( clsUsuario objUsuario )
        {
            if ( string.IsNullOrWhiteSpace(ID) )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            Stored_Procedure spQuery = new Stored_Procedure( "sp_clsGrupo_Auditoria_Produto_Remover_Usuario" );
            spQuery.Adicionar_Parametro( "@gapus_grapr_id", System.Data.SqlDbType.Int, ID, false );
            spQuery.Adicionar_Parametro( "@gapus_cuse_fkey", System.Data.SqlDbType.VarChar, objUsuario.ID, false );
            myConexao.Executar_Stored_Procedure( spQuery );
        }

        public void Adicionar_Usuario( clsUsuario objUsuario )
        {
            if ( string.IsNullOrWhiteSpace( ID ) )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            // The existing membership is removed first, so adding a user who is already a member
            // leaves one row instead of two.
            Remover_Usuario( objUsuario );

            Stored_Procedure spQuery = new Stored_Procedure( "sp_clsGrupo_Auditoria_Produto_Adicionar_Usuario" );
            spQuery.Adicionar_Parametro( "@gapus_grapr_id", System.Data.SqlDbType.Int, ID, false );
            spQuery.Adicionar_Parametro( "@gapus_cuse_fkey", System.Data.SqlDbType.VarChar, objUsuario.ID, false );
            myConexao.Executar_Stored_Procedure( spQuery );
        }

        /// <summary>
        /// Same counting pattern as Eh_Usuario_Autorizado, but over the group's dictionary fields
        /// and matched against sCampo.
        /// </summary>
        public bool Possui_Dicionario( string sCampo )
        {
            if ( string.IsNullOrWhiteSpace( ID ) )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            string sQry;

            // A null sCampo gives an empty string between the quotes. Embedded quotes are doubled.
            sQry = "SELECT COUNT(0) AS Total FROM Grupo_Auditoria_Produto_Dicionario " +
                   "WHERE gapdc_grapr_id = " + Convert.ToInt32( ID ) + " AND CAST(DECRYPTBYPASSPHRASE(CAST(gapdc_grapr_id AS VARCHAR(MAX)), gapdc_field) AS VARCHAR(MAX)) = '" + sCampo?.Replace( "'", "''" ) + "'";

            DataSet dsResultado = myConexao.Carregar_DataSet( sQry );

            return Convert.ToInt32( dsResultado.Tables[ 0 ].Rows[ 0 ][ "Total" ] ) > 0;
        }

        /// <summary>
        /// Deletes one field name from the group's dictionary through a stored procedure. Errors
        /// from it are not translated.
        /// </summary>
        public void Remover_Dicionario( string sCampo )
        {
            if ( string.IsNullOrWhiteSpace(ID) )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            Stored_Procedure spQuery = new Stored_Procedure( "sp_clsGrupo_Auditoria_Produto_Remover_Dicionario" );
            spQuery.Adicionar_Parametro( "@gapdc_grapr_id", System.Data.SqlDbType.Int, ID, false );
            spQuery.Adicionar_Parametro( "@gapdc_field", System.Data.SqlDbType.VarChar, sCampo, false );
            myConexao.Executar_Stored_Procedure( spQuery );
        }

        public void Adicionar_Dicionario( string sCampo )
        {
            if ( string.IsNullOrWhiteSpace( ID ) )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            // Removing first keeps a single dictionary row per field, even when the same field is
            // added again.
            Remover_Dicionario( sCampo );

            Stored_Procedure spQuery = new Stored_Procedure( "sp_clsGrupo_Auditoria_Produto_Adicionar_Dicionario" );
            spQuery.Adicionar_Parametro( "@gapdc_grapr_id", System.Data.SqlDbType.Int, ID, false );
            spQuery.Adicionar_Parametro( "@gapdc_field", System.Data.SqlDbType.VarChar, sCampo, false );
            myConexao.Executar_Stored_Procedure( spQuery );
        }

        /// <summary>
        /// Inserts one Product_Auditoria row for the product under this group, together with the
        /// current session and the server time.
        /// </summary>
        public void Auditar( clsProduto objProduto )
        {
            if ( string.IsNullOrWhiteSpace( ID ) )
            {
                throw Erros.Traduzir_Erro( new CampoNaoPreenchido_Exception( "ID" ) );
            }

            SQLEdit objSQL = new SQLEdit();

            // Builds an INSERT statement for Product_Auditoria, whose field values are set by the
            // Fd calls below.
            objSQL.AddNew( "Product_Auditoria", SQLEdit.eType.Insert );

            objSQL.Fd( "praud_prod_fkey", objProduto.ID, SQLEdit.eSQLEdit_DataType.varchar, 0, false );
            objSQL.Fd( "praud_grapr_id", ID, SQLEdit.eSQLEdit_DataType.Int, 0, false );
            // The value is computed in SQL as the negated sum of earlier rows for the same product
            // and group, or 0 when there are none. For example, if earlier rows sum to 3, the new
            // row gets -3, which brings the total back to 0.
            objSQL.Fd( "praud_auditoria", "ISNULL((SELECT SUM(praud_auditoria) * -1 FROM Product_Auditoria WHERE praud_prod_fkey = '" + objProduto.ID?.Replace( "'", "''" ) + "' AND praud_grapr_id =" + Convert.ToInt32( ID ) + "), 0)", SQLEdit.eSQLEdit_DataType.sql, 0, false );
            // The current session ID is stored with an Int type, so the session ID must be
            // numeric.
            objSQL.Fd( "praud_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.Int, 0, false );
            // GETDATE() is passed as an SQL expression, so the timestamp comes from the database
            // server clock.
            objSQL.Fd( "praud_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.sql, 0, false );

            // The SQL text is generated only after all fields are set, then run as a single
            // statement. Errors are not passed through Traduzir_Erro.
            objSQL.CreateSQL();
            myConexao.Executar_Sql( objSQL.SQL );
        }
    }
}

using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Método        : METODO_PADRAO
    /// Descrição     : Classe referente ao cadastro de Grupos de Auditoria de Produto.
    /// </summary>
    /// <remarks>
    /// END:SDOC_XML
    /// </remarks>
    public class clsGrupo_Auditoria_Produto : ClasseBase
    {
        /// <summary>
        /// Empty means not yet saved: Salvar inserts while ID is blank or whitespace, and the load
        /// and membership methods throw.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Método     : clsGrupo_Auditoria_Produto, METODO_CONSTRUTOR_PADRAO
        /// Descrição  : Construtor da classe clsGrupo_Auditoria_Produto.
        /// </summary>
        /// <param name="objSessao">Instância da classe sessão corrente</param>
        public clsGrupo_Auditoria_Produto(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Método     : clsGrupo_Auditoria_Produto, METODO_CONSTRUTOR_PADRAO
        /// Descrição  : Construtor da classe clsGrupo_Auditoria_Produto.
        /// </summary>
        /// <param name="objSessao">Instância da classe sessão corrente</param>
        /// <param name="sString_Conexao">String de conexão utilizada como comunicação com o banco</param>
        public clsGrupo_Auditoria_Produto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Método     : clsGrupo_Auditoria_Produto, METODO_CONSTRUTOR_PADRAO
        /// Descrição  : Construtor da classe clsGrupo_Auditoria_Produto.
        /// </summary>
        /// <param name="objSessao">Instância da classe sessão corrente</param>
        /// <param name="objConexao">Instância da classe de conexão com o banco de dados</param>
        public clsGrupo_Auditoria_Produto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }


        /// <summary>
        /// Método           : Salvar, METODO_PADRAO
        /// Descrição        : Salva/Incluir os dados no banco de dados.
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                // A new group gets its integer key from the @chave return parameter, read back
                // into ID after the call.
                objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Salvar_Atualizar");
                // ID is a string but is sent as Int, so it must hold a number for an update.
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

            // Only inserts copy the returned key into ID; on update ID is already set and stays as
            // it is.
            if (string.IsNullOrWhiteSpace(ID))
            {
                // After this, calling Salvar again updates the same row instead of inserting a
                // second one.
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }


        /// <summary>
        /// Método           : Carregar, METODO_PADRAO
        /// Descrição        : Carrega os dados do banco de dados, de acordo com o PK no objeto.
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public bool Carregar()
        {
            // Without a key there is nothing to load, so this fails before any database call.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Carregar_ID");
            objSP.Adicionar_Parametro("@grapr_id", SqlDbType.VarChar, ID);

            bool bResultado = default;

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_Registros);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, the fields stay unchanged and the method returns false instead
            // of throwing.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bResultado = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The data set is disposed here, so _Carregar_Campos must copy every value it needs
            // before this point.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bResultado;
        }


        /// <summary>
        /// Método          :  _Carregar_Campos, METODO_PADRAO
        /// Descrição       : Método para carregar dataSet
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Only the first row is read. The caller has already checked that Tables[0] has at
            // least one row.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["grapr_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["grapr_nome"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["grapr_observacoes"].ToString();
        }

        /// <summary>
        /// Método          : Carregar_Todos, METODO_PADRAO
        /// Descrição       : Carrega todos os grupos de auditoria de produto existentes
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // The caller owns the returned DataSet and its connection. Errors here are not passed
            // through Erros.Traduzir_Erro.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Carregar_Todos");

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Método           : Eh_Usuario_Autorizado, METODO_PADRAO
        /// Descrição        : Método para verificar se o usuário em questão pode alterar.
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public bool Eh_Usuario_Autorizado(clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            // Membership rows hold the user key encrypted with the group ID as passphrase, so the
            // lookup decrypts each row of the group before comparing. Convert.ToInt32 throws on a
            // non-numeric ID. The user ID is quoted with doubled single quotes.
            string sSql = "SELECT COUNT(0) AS Total FROM Grupo_Auditoria_Produto_Usuario WHERE gapus_grapr_id = " + Convert.ToInt32(ID) + " AND CAST(DECRYPTBYPASSPHRASE(cast(gapus_grapr_id as varchar(max)), gapus_cuse_fkey) as varchar(max)) = '" + Texto_Sql(objUsuario.ID) + "'";
            DataSet dsTemp = myConexao.Carregar_DataSet(sSql);

            // COUNT always returns one row, so Rows[0] exists even when the user is not in the
            // group.
            return Convert.ToInt32(dsTemp.Tables[0].Rows[0]["Total"]) > 0;
        }

        /// <summary>
        /// Método              : Remover_Usuario, METODO_PADRAO
        /// Descrição           : Método para remover um usuario desse grupo de auditoria produto
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public void Remover_Usuario(clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Remover_Usuario");
            // The plain user ID goes to the procedure, which works with the stored user key.
            objSP.Adicionar_Parametro("@gapus_grapr_id", System.Data.SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@gapus_cuse_fkey", System.Data.SqlDbType.VarChar, objUsuario.ID);
            myConexao.Executar_Stored_Procedure(objSP);            
        }

        /// <summary>
        /// Método              : Adicionar_Usuario, METODO_PADRAO
        /// Descrição           : Método para adicionar um usuario desse grupo de auditoria produto
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public void Adicionar_Usuario(clsUsuario objUsuario)
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            // Removing first makes adding idempotent: adding the same user twice still leaves one
            // membership row. The two calls are separate statements, not one transaction.
            Remover_Usuario(objUsuario);
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Adicionar_Usuario");
            objSP.Adicionar_Parametro("@gapus_grapr_id", System.Data.SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@gapus_cuse_fkey", System.Data.SqlDbType.VarChar, objUsuario.ID);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Método              : Possui_Dicionario, METODO_PADRAO
        /// Descrição           : Método que informa se possui campo de dicionario nesse grupo de usuario
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public bool Possui_Dicionario(string sCampo)
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            // Dictionary fields are stored encrypted with the group ID as passphrase, the same
            // scheme as the user check above. The field name is compared after decryption.
            string sSql = $@"SELECT COUNT(0) AS Total FROM Grupo_Auditoria_Produto_Dicionario
                             WHERE gapdc_grapr_id = {Convert.ToInt32(ID)} AND CAST(DECRYPTBYPASSPHRASE(CAST(gapdc_grapr_id AS VARCHAR(MAX)), gapdc_field) AS VARCHAR(MAX)) = '{Texto_Sql(sCampo)}'";
            DataSet dsTemp = myConexao.Carregar_DataSet(sSql);
            return Convert.ToInt32(dsTemp.Tables[0].Rows[0]["Total"]) > 0;
        }

        /// <summary>
        /// Método              : Remover_Dicionario, METODO_PADRAO
        /// Descrição           : Método para remover um campo de dicionario no grupo
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public void Remover_Dicionario(string sCampo)
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Remover_Dicionario");
            objSP.Adicionar_Parametro("@gapdc_grapr_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@gapdc_field", SqlDbType.VarChar, sCampo);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Método              : Adicionar_Dicionario, METODO_PADRAO
        /// Descrição           : Método para adicionar um campo de dicionario no grupo
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public void Adicionar_Dicionario(string sCampo)
        {
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            // Removing first keeps at most one row per field and group, so repeated calls do not
            // create duplicates.
            Remover_Dicionario(sCampo);

            Stored_Procedure objSP = new Stored_Procedure("sp_clsGrupo_Auditoria_Produto_Adicionar_Dicionario");
            objSP.Adicionar_Parametro("@gapdc_grapr_id", SqlDbType.Int, ID);
            objSP.Adicionar_Parametro("@gapdc_field", SqlDbType.VarChar, sCampo);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Método              : Auditar, METODO_PADRAO
        /// Descrição           : Método para gerar uma auditoria na tabela de auditoria.
        /// </summary>
        /// <remarks>
        /// END: SDOC_XML
        /// </remarks>
        public void Auditar(clsProduto objProduto)
        {
            // Each call inserts one audit row for this product and group pair. Nothing is updated.
            if (string.IsNullOrWhiteSpace(ID)) throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            SQLEdit objSQLEdit = new SQLEdit();

            objSQLEdit.AddNew("Product_Auditoria", SQLEdit.eType.INSERT);

            objSQLEdit.Fd("praud_prod_fkey", objProduto.Pkey, SQLEdit.eSQLEdit_DataType.Texto);
            objSQLEdit.Fd("praud_grapr_id", ID, SQLEdit.eSQLEdit_DataType.Number);
            // The value is the negated sum of earlier audit values for the same product and group.
            // With existing rows 1 and 2 it inserts -3, so the pair's total becomes 0. With no
            // earlier rows ISNULL gives 0.
            objSQLEdit.Fd("praud_auditoria", "ISNULL((SELECT SUM(praud_auditoria) * -1 FROM Product_Auditoria WHERE praud_prod_fkey = '" + Texto_Sql(objProduto.Pkey) + "' AND praud_grapr_id =" + Convert.ToInt32(ID) + "), 0)", SQLEdit.eSQLEdit_DataType.Expression);
            // The session ID and the database server time (GETDATE) record who audited and when.
            // The client clock is not used.
            objSQLEdit.Fd("praud_sessa_id", mySessao.ID, SQLEdit.eSQLEdit_DataType.Number);
            objSQLEdit.Fd("praud_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.Expression);
            objSQLEdit.CreateSQL();
            myConexao.Executar_Sql(objSQLEdit.SQL);
        }

        /// <summary>
        /// Método              : Texto_Sql, METODO_PADRAO
        /// Descrição           : Prepara um texto para ser usado entre aspas simples em um comando SQL.
        /// </summary>
        private static string Texto_Sql(string sValor)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal. Null stays
            // null.
            return sValor?.Replace("'", "''");
        }
    }
}

/*
 * Maps one product attachment record (folder path, file name, extension, description and notes
 * tied to a product key) onto a database row through stored procedures run on the connection held
 * by the base class. Carregar looks up a row by its numeric ID, and Carregar_Por_Caminho looks it
 * up by product key plus path, file and extension. Both copy the first returned row into the
 * fields through _Carregar_Campos. Inserir stores the fields and takes the new key from the
 * procedure's return value, while Excluir removes the row by ID. The product is held only as a key
 * string until the Produto property loads it on first read.
 */
using System;
using System.Data;
using System.Windows;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;


namespace BriveVan.Objetos
{
    public class clsProduto_Anexo : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        private string myProan_prod_fkey = string.Empty;

        /// <summary>
        /// Cache for the lazily loaded product; _Carregar_Campos resets it to null so that the next
        /// read fetches the product matching the newly loaded key.
        /// </summary>
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get 
            {
                // Loads at most once per cached key, and only when a key exists; with an empty key
                // the getter returns null without touching the database.
                if (myProduto == null && !myProan_prod_fkey.IsNullOrWhiteSpace())
                {
                    // An open connection is shared with the product; otherwise the product gets
                    // its own connection from the same connection string, which is closed right
                    // after loading so it does not stay open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myProan_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myProan_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set 
            { 
                // Keeps the key in step with the object: assigning a product copies its ID as the
                // key, and assigning null clears the key, so a later Inserir sends an empty
                // product key.
                myProduto = value;
                if (value != null)
                    myProan_prod_fkey = myProduto.ID;
                else
                    myProan_prod_fkey = string.Empty;
            }
        }
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;

        #region Construtores
        public clsProduto_Anexo(clsSessao objSessao)
            : base(objSessao)
        {

        } // Fim do método clsProduto_Anexo

        public clsProduto_Anexo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {

        } // Fim do método clsProduto_Anexo

        public clsProduto_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {

        } // Fim do método clsProduto_Anexo
        #endregion Construtores

        #region Carregar
        /// <summary>
        /// Returns true when the procedure found a row, false otherwise; the ID is passed as an Int
        /// parameter, so it has to hold a number.
        /// </summary>
        public bool Carregar()
        {

            #region Validar Campos
            // An empty ID raises a translated CampoNaoPreenchido exception before any database
            // call is made.
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            } // Fim do Bloco de Capo Obrigatório
            #endregion Validar Campos

            #region Carrega os dados
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@proan_id", SqlDbType.Int, this.ID);

            try
            {
                // Any connection or procedure failure goes through Erros.Traduzir_Erro before
                // being rethrown, so callers see errors in one translated form.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            } // Fim do Try Catch

            // Carrega o registro da resposta
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first row is used; when no row came back, the fields keep whatever
                // values they had before and the method returns false.
                this._Carregar_Campos(objSP.Retorno_DataSet);
            } // Fim do Bloco de Carregamento dos Dados

            bool boRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is read into boRetorno before the DataSet is disposed, since the
            // result set is not touched after this point.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            #endregion Carrega os dados

            return boRetorno;
        } // Fim do método Carregar

        /// <summary>
        /// Finds an attachment by product, folder, file and extension; the checks run in the order
        /// product, file, extension, path, and the first empty one is the field named in the
        /// exception.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {

            #region Validar Campos
            if (myProan_prod_fkey.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            } // Fim do Bloco de Capo Obrigatório

            if (String.IsNullOrWhiteSpace(this.Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            } // Fim do Bloco de Capo Obrigatório

            if (String.IsNullOrWhiteSpace(this.Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            } // Fim do Bloco de Capo Obrigatório

            if (String.IsNullOrWhiteSpace(this.Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            } // Fim do Bloco de Capo Obrigatório
            #endregion Validar Campos

            #region Carrega os dados
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Anexo_Carregar_Por_Caminho");
            // The product key goes as Char and the other values as VarChar, passed unchanged, so a
            // match depends on the exact stored text of path, file and extension.
            objSP.Adicionar_Parametro("@proan_prod_fkey", SqlDbType.Char, myProan_prod_fkey);
            objSP.Adicionar_Parametro("@proan_caminho", SqlDbType.VarChar, this.Caminho);
            objSP.Adicionar_Parametro("@proan_arquivo", SqlDbType.VarChar, this.Arquivo);
            objSP.Adicionar_Parametro("@proan_extensao", SqlDbType.VarChar, this.Extensao);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Ret_DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            } // Fim do Try Catch

            // Carrega o registro da resposta
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            } // Fim do Bloco de Carregamento dos Dados

            bool boRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            #endregion Carrega os dados

            return boRetorno;
        } // Fim do método Carregar_Por_Caminho
        #endregion Carregar

        #region Carregar Campos
        /// <summary>
        /// Reads columns from the first row of the first table, so callers must make sure a row
        /// exists; DBNull values become empty strings through ToString, and myCarregado marks the
        /// object as loaded.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["proan_id"].ToString();
            this.myProan_prod_fkey = dsQry.Tables[0].Rows[0]["proan_prod_fkey"].ToString();
            this.myProduto = null;
            this.Caminho = dsQry.Tables[0].Rows[0]["proan_caminho"].ToString();
            this.Arquivo = dsQry.Tables[0].Rows[0]["proan_arquivo"].ToString();
            this.Extensao = dsQry.Tables[0].Rows[0]["proan_extensao"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["proan_descricao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["proan_observacoes"].ToString();

        } // Fim do método _Carregar_Campos
        #endregion Carregar Campos

        #region Salvar
        private void Salvar()
        {

        } // Fim do método Salvar
        #endregion Salvar

        #region Inserir
        /// <summary>
        /// Only path and file are required; the product key, extension, description and notes may
        /// be empty and are sent as they are.
        /// </summary>
        public void Inserir()
        {
            #region Validar Campos
            if (String.IsNullOrWhiteSpace(this.Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            } // Fim do Bloco de Capo Obrigatório

            if (String.IsNullOrWhiteSpace(this.Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            } // Fim do Bloco de Capo Obrigatório
            #endregion Validar Campos

            #region Insere registro
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Anexo_Inserir");
            // @chave is declared as the procedure's return parameter; after execution its value is
            // read through Retorno_Valor into ID, so the new object can then be reloaded or
            // deleted by ID.
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@proan_prod_fkey", SqlDbType.Char, myProan_prod_fkey);
            objSP.Adicionar_Parametro("@proan_caminho", SqlDbType.VarChar, this.Caminho);
            objSP.Adicionar_Parametro("@proan_arquivo", SqlDbType.VarChar, this.Arquivo);
            objSP.Adicionar_Parametro("@proan_extensao", SqlDbType.VarChar, this.Extensao);
            objSP.Adicionar_Parametro("@proan_descricao", SqlDbType.VarChar, this.Descricao);
            objSP.Adicionar_Parametro("@proan_observacoes", SqlDbType.VarChar, this.Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                this.ID = objSP.Retorno_Valor.ToString();

                // The loaded flag is set only after the insert succeeded and the ID was assigned;
                // on failure the flag keeps its earlier value.
                this.myCarregado = true;
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
            #endregion Insere registro
        } // Fim do método Inserir
        #endregion Inserir

        #region Excluir
        /// <summary>
        /// Deletes by ID alone; the object's fields and loaded flag are left as they were after the
        /// row is removed.
        /// </summary>
        public void Excluir()
        {
            #region Validar Campos
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            } // Fim do Bloco de Capo Obrigatório
            #endregion Validar Campos

            #region Excluir Registro
            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Anexo_Excluir");
            objSP.Adicionar_Parametro("@proan_id", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            } // Fim do Try Catch
            #endregion Excluir Registro
        } // Fim do método Excluir
        #endregion Excluir
    } // Fim da Classe clsProduto_Anexo
} // Fim do Namespace BriveVan.Objetos

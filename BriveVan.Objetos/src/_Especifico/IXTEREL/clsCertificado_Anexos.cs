/*
 * Maps one attachment row to an object and loads, inserts or deletes it through stored procedures
 * on the inherited connection. A row can be loaded by ID or by product key plus path, file name
 * and extension, and both routes fill the properties through _Carregar_Campos. Inserir writes the
 * current fields and takes the new ID from the procedure's return value. The related product is
 * held only as a key until Produto is read, which then loads it lazily.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos._Especifico.IXTEREL
{
    /// <summary>
    /// Classe de Certificado_Anexos.
    /// </summary>
    public class clsCertificado_Anexos : ClasseBase
    {
        #region [ Propriedades ]
        #region OBJ | Produto

        /// <summary>
        /// Cached product; it stays null until the getter loads it or a caller assigns it, and it
        /// is cleared whenever fields are reloaded.
        /// </summary>
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // The product is loaded once per key because _Carregar_Campos resets this cache,
                // so a read after a reload fetches the product for the new key; with an empty key
                // nothing is loaded and null is returned.
                if (this.myProduto == null)
                {
                    if (this.myPwoan_Prod_Fkey != string.Empty)
                    {
                        // An open shared connection is reused; otherwise the product gets its own
                        // connection from the same connection string, and that connection is
                        // closed right after loading so it does not stay open.
                        if (this.myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            this.myProduto = new clsProduto(this.mySessao, this.myConexao);
                            this.myProduto.Pkey = this.myPwoan_Prod_Fkey;
                            this.myProduto.Carregar();
                        }
                        else
                        {
                            this.myProduto = new clsProduto(this.mySessao, this.myConexao.String_Conexao);
                            this.myProduto.Pkey = this.myPwoan_Prod_Fkey;
                            this.myProduto.Carregar();
                            this.myProduto.Conexao.Fechar();
                        }
                    }
                }
                return this.myProduto;
            }
            set
            {
                // Keeps the key in step with the object, since the procedures receive the key and
                // not the object; assigning null empties the key, which makes Carregar_Por_Caminho
                // throw and Inserir send an empty string.
                this.myProduto = value;
                if (value != null)
                {
                    this.myPwoan_Prod_Fkey = this.myProduto.Pkey;
                }
                else
                {
                    this.myPwoan_Prod_Fkey = string.Empty;
                }
            }
        }
        #region Pkey
        /// <summary>
        /// Product foreign key kept as text; this is the value sent to the procedures, while
        /// myProduto only caches the object it points to.
        /// </summary>
        private string myPwoan_Prod_Fkey = string.Empty;
        #endregion
        #endregion

        /// <summary>
        /// ID do Anexo.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Caminho do Anexo
        /// </summary>
        public string Caminho { get; set; } = string.Empty;

        /// <summary>
        /// Nome do arquivo Anexo
        /// </summary>
        public string Arquivo { get; set; } = string.Empty;

        /// <summary>
        /// Extensão do arquivo Anexo
        /// </summary>
        public string Extensao { get; set; } = string.Empty;

        /// <summary>
        /// Descrição do arquivo 
        /// </summary>
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Observações do arquivo 
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region [ Construtores ]
        public clsCertificado_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCertificado_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCertificado_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion
        #region [ Métodos ]

        /// <summary>
        /// Carrega um Certificado_Anexos a partir do Id.
        /// </summary>
        /// <returns>Verdadeiro se o Certificado_Anexos existir e foi carregado.</returns>
        public bool Carregar()
        {
            // Blank or whitespace-only IDs are rejected before any database call, with the error
            // passed through Erros.Traduzir_Erro like every other failure here.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //------------------ Carregar ID						
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProduct_Woo_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@pwoan_id", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            // Only the first table is read; when it has no rows the properties keep their earlier
            // values and false is returned, so a miss does not clear the object.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bCarregou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bCarregou;
        }

        /// <summary>
        /// Looks up an attachment by product key, path, file name and extension, all four required;
        /// description and observations take no part in the match. When a row is found every
        /// property, ID included, is overwritten and true is returned.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (this.myPwoan_Prod_Fkey == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(this.Arquivo))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (string.IsNullOrWhiteSpace(this.Extensao))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(this.Caminho))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }


            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProduto_Woo_Anexo_Carregar_Por_Caminho");
            objSP.Adicionar_Parametro("@pwoan_prod_fkey", System.Data.SqlDbType.VarChar, this.myPwoan_Prod_Fkey, false);
            objSP.Adicionar_Parametro("@pwoan_caminho", System.Data.SqlDbType.VarChar, this.Caminho, false);
            objSP.Adicionar_Parametro("@pwoan_arquivo", System.Data.SqlDbType.VarChar, this.Arquivo, false);
            objSP.Adicionar_Parametro("@pwoan_extensao", System.Data.SqlDbType.VarChar, this.Extensao, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bCarregou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bCarregou;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields and marks the object loaded.
        /// Every column goes through ToString, so a DBNull becomes an empty string rather than
        /// null; a NULL pwoan_descricao, for example, leaves Descricao equal to string.Empty.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            // integer
            this.ID = (string)dsQry.Tables[0].Rows[0]["pwoan_id"].ToString();

            // varchar
            this.myPwoan_Prod_Fkey = (string)dsQry.Tables[0].Rows[0]["pwoan_prod_fkey"].ToString();
            // Drops the cached product so Produto reloads it for the key just read instead of
            // returning one for an earlier key.
            this.myProduto = null;
            this.Caminho = (string)dsQry.Tables[0].Rows[0]["pwoan_caminho"].ToString();
            this.Arquivo = (string)dsQry.Tables[0].Rows[0]["pwoan_arquivo"].ToString();
            this.Extensao = (string)dsQry.Tables[0].Rows[0]["pwoan_extensao"].ToString();
            this.Descricao = (string)dsQry.Tables[0].Rows[0]["pwoan_descricao"].ToString();
            this.Observacoes = (string)dsQry.Tables[0].Rows[0]["pwoan_observacoes"].ToString();
        }

        private void Salvar()
        {

        }
        /// <summary>
        /// Only Caminho and Arquivo are required; an unset product key goes out as an empty string,
        /// and blank extension, description or observations are sent as they are.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(this.Caminho))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Caminho"));
            }
            if (string.IsNullOrWhiteSpace(this.Arquivo))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Arquivo"));
            }


            //------------------ Inserir											
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProduct_Woo_Anexo_Inserir");
            // @chave carries the procedure's return value; after execution Retorno_Valor holds it
            // and becomes the new ID, so a returned 57 sets ID to "57".
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            objSP.Adicionar_Parametro("@pwoan_prod_fkey", System.Data.SqlDbType.VarChar, this.myPwoan_Prod_Fkey, false);

            objSP.Adicionar_Parametro("@pwoan_caminho", System.Data.SqlDbType.VarChar, this.Caminho, false);
            objSP.Adicionar_Parametro("@pwoan_arquivo", System.Data.SqlDbType.VarChar, this.Arquivo, false);
            objSP.Adicionar_Parametro("@pwoan_extensao", System.Data.SqlDbType.VarChar, this.Extensao, false);
            objSP.Adicionar_Parametro("@pwoan_descricao", System.Data.SqlDbType.VarChar, this.Descricao, false);
            objSP.Adicionar_Parametro("@pwoan_observacoes", System.Data.SqlDbType.VarChar, this.Observacoes, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
                this.ID = objSP.Retorno_Valor.ToString();
                // Reached only when the call succeeds, so a failed insert leaves ID and the loaded
                // flag unchanged.
                this.myCarregado = true;
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        /// <summary>
        /// Excluir Anexo.
        /// </summary>
        public void Excluir()
        {
            // A non-blank ID is required; only the row is deleted, and the object's fields, ID
            // included, keep their values.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            //------------------ Excluir										
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsProduct_Woo_Anexo_Excluir");
            objSP.Adicionar_Parametro("@pwoan_id", System.Data.SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }
        }

        #endregion
    }
}

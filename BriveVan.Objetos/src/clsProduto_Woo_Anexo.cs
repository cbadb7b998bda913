/*
 * Maps one attachment row of a product, identified by folder, file name and extension, and reads,
 * inserts and deletes that row through stored procedures on the inherited connection. The product
 * is held as a string key and turned into a clsProduto only when Produto is first read. Carregar
 * finds the row by ID, and Carregar_Por_Caminho finds it by product plus the three path parts;
 * both copy the first returned row into the fields through _Carregar_Campos. Inserir always
 * creates a new row and stores the generated key in ID, which Excluir then needs.
 */
using System;
using System.Linq.Expressions;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Attachment record of a product; its fields mirror the pwoan columns that _Carregar_Campos
    /// reads and Inserir writes.
    /// </summary>
    public class clsProduto_Woo_Anexo : ClasseBase
    {
        #region "Propriedades"
        /// <summary>
        /// Database key held as text; blank until a load or Inserir fills it, and required by
        /// Carregar and Excluir.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        private clsProduto myProduto = null;
        /// <summary>
        /// Retorna o Produto associado a este registro
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // The key is compared only with the empty string, so a key made of spaces still
                // triggers a product load.
                if (this.myProduto == null && myPwoan_Prod_Fkey != string.Empty)
                {
                    // An open connection is shared; otherwise the product gets its own connection
                    // from the same string, and that connection is closed right after loading.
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

                return myProduto;
            }
            set
            {
                // The setter keeps the key in step with the object: it takes the product's Pkey
                // when a product is assigned and becomes empty on null, which then makes
                // Carregar_Por_Caminho refuse to run.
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

        /// <summary>
        /// Product key, read from pwoan_prod_fkey or copied from Produto.Pkey; this string is what
        /// the lookup and the insert send.
        /// </summary>
        private string myPwoan_Prod_Fkey = string.Empty;
        /// <summary>
        /// Caminho onde o anexo está localizado
        /// </summary>
        public string Caminho { get; set; } = string.Empty;
        /// <summary>
        /// Nome do anexoi
        /// </summary>
        public string Arquivo { get; set; } = string.Empty;
        /// <summary>
        /// Extensão do arquivo
        /// </summary>
        public string Extensao { get; set; } = string.Empty;
        /// <summary>
        /// Descrição do anexo
        /// </summary>
        public string Descricao { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre o anexo
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region "Construtores"
        /// <summary>
        /// Inicializa uma instância desta classe
        /// </summary>
        /// <param name="objSessao">Objeto que representa a sessão no sistema</param>
        public clsProduto_Woo_Anexo(clsSessao objSessao) : base(objSessao)
        {

        }
        /// <summary>
        /// Inicializa uma instância desta classe
        /// </summary>
        /// <param name="objSessao">Objeto que representa a sessão no sistema</param>
        /// <param name="sString_Conexao">String de conexão</param>
        public clsProduto_Woo_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        /// <summary>
        /// Inicializa uma instância desta classe
        /// </summary>
        /// <param name="objSessao">Objeto que representa a sessão no sistema</param>
        /// <param name="objConexao">Objeto de conexão</param>
        public clsProduto_Woo_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos"
        /// <summary>
        /// carrega os dados do registro, conformee a propriedade ID
        /// </summary>
        /// <returns>Retorna true se o dado for encontrado</returns>
        public bool Carregar()
        {
            // A blank or whitespace ID fails here, before any procedure is built.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Carregar_ID");

            objStored.Adicionar_Parametro("@pwoan_id", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only the first table is read; with no rows the fields keep their old values and the
            // method returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            // For example, an ID with no matching row returns false and leaves every field as it
            // was.
            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return bRetorno;
        }
        /// <summary>
        /// Carrega os dados do registro, conformee as propriedades ProdutoPropriedade Produto, Propriedade Caminho, Propriedade Arquivo e Propriedade Extensão
        /// </summary>
        /// <returns>Retorna true se o dado for encontrado</returns>
        public bool Carregar_Por_Caminho()
        {

            // All four lookup values are required and checked in this order, so a missing product
            // is reported before a missing file name; Descricao and Observacoes take no part in
            // the match.
            if (this.myPwoan_Prod_Fkey == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(this.Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (string.IsNullOrWhiteSpace(this.Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(this.Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }



            // Matches on the product key together with folder, file name and extension; on a hit
            // the row's ID is loaded too, so the object can then be deleted.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsProduto_Woo_Anexo_Carregar_Por_Caminho");



            objStored.Adicionar_Parametro("@pwoan_prod_fkey", SqlDbType.VarChar, this.myPwoan_Prod_Fkey);
            objStored.Adicionar_Parametro("@pwoan_caminho", SqlDbType.VarChar, this.Caminho);
            objStored.Adicionar_Parametro("@pwoan_arquivo", SqlDbType.VarChar, this.Arquivo);
            objStored.Adicionar_Parametro("@pwoan_extensao", SqlDbType.VarChar, this.Extensao);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objStored);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return bRetorno;
        }
        /// <summary>
        /// Preenche os dados da classe conforme dados do DataSet
        /// </summary>
        /// <param name="dsQry">Dataset contendo os dados</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Takes only the first row; any extra rows returned by a lookup are ignored.
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["pwoan_id"].ToString();
            this.myPwoan_Prod_Fkey = dsQry.Tables[0].Rows[0]["pwoan_prod_fkey"].ToString();
            // Clearing the cached product right after its key changes makes the next Produto read
            // load the product for the new key.
            this.myProduto = null;
            // Text values are stored exactly as returned, without trimming.
            this.Caminho = dsQry.Tables[0].Rows[0]["pwoan_caminho"].ToString();
            this.Arquivo = dsQry.Tables[0].Rows[0]["pwoan_arquivo"].ToString();
            this.Extensao = dsQry.Tables[0].Rows[0]["pwoan_extensao"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["pwoan_descricao"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["pwoan_observacoes"].ToString();
        }
        /// <summary>
        /// Salva os dados da classe no Banco de dados
        /// </summary>
        private void Salvar()
        {

        }
        /// <summary>
        /// Insere os meus dados da classe no Banco de dados
        /// </summary>
        public void Inserir()
        {
            // Only Caminho and Arquivo are checked; the product key and Extensao may be empty and
            // are then sent as empty strings.
            if (string.IsNullOrWhiteSpace(this.Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            if (string.IsNullOrWhiteSpace(this.Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Inserir");


            // This return parameter receives the key generated by the procedure, which is read
            // back through Retorno_Valor after the call.
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objStored.Adicionar_Parametro("@pwoan_prod_fkey", SqlDbType.VarChar, this.myPwoan_Prod_Fkey);
            objStored.Adicionar_Parametro("@pwoan_caminho", SqlDbType.VarChar, this.Caminho);
            objStored.Adicionar_Parametro("@pwoan_arquivo", SqlDbType.VarChar, this.Arquivo);
            objStored.Adicionar_Parametro("@pwoan_extensao", SqlDbType.VarChar, this.Extensao);
            objStored.Adicionar_Parametro("@pwoan_descricao", SqlDbType.VarChar, this.Descricao);
            objStored.Adicionar_Parametro("@pwoan_observacoes", SqlDbType.VarChar, this.Observacoes);

            try
            {
                // The call ignores any existing ID, so calling Inserir on an object that already
                // has one adds another row and replaces ID with the new key.
                this.myConexao.Executar_Stored_Procedure(objStored);
                // Because the key is read inside the try, a failure here is translated like a
                // database error, and ID and the loaded flag change only when the call succeeded.
                this.ID = objStored.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Exclui os dados da classe do Banco de dados
        /// </summary>
        public void Excluir()
        {
            // Deletion is by ID only, so the record must first be loaded or inserted.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Excluir");

            objStored.Adicionar_Parametro("@pwoan_id", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
        #endregion
    }
}

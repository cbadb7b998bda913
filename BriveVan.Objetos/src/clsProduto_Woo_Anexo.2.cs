using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.SAT.Enumeradores;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// clsProduto_Woo_Anexo classe que representa a tabela Produto_Woo_Anexo.
    /// </summary>
    public class clsProduto_Woo_Anexo : ClasseBase
    {
        #region Atributos

        private string myPwoan_Prod_Fkey = string.Empty;
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Cached product loaded on first read of Produto; myPwoan_Prod_Fkey holds its Pkey.
        /// </summary>
        private clsProduto myProduto = null;

        /// <summary>
        /// Produto
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                // Checks only for an exactly empty key, so a whitespace key still attempts a load.
                if (myProduto == null && myPwoan_Prod_Fkey != string.Empty)
                {
                    //Já existe uma ConexaoSqlClient aberta?
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        //Utilizar a mesma ConexaoSqlClient
                        myProduto = new clsProduto(mySessao, myConexao);
                        //Inserir os parametros 
                        myProduto.Pkey = myPwoan_Prod_Fkey;

                        //Carregar o objeto
                        myProduto.Carregar();
                    }
                    else
                    {
                        //Criar uma nova ConexaoSqlClient por que esta está fechada
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        //Inserir os parametros 
                        myProduto.Pkey = myPwoan_Prod_Fkey;
                        //Carregar o objeto
                        myProduto.Carregar();
                        //Fechar a ConexaoSqlClient com o banco de dados
                        myProduto.Conexao.Fechar();
                    }
                }
                // Returns null when no product key is set.
                return myProduto;
            }
            set
            {
                // Keeps the key in step with the object; null clears it, and Carregar_Por_Caminho
                // then throws.
                myProduto = value;

                if (value != null)
                    myPwoan_Prod_Fkey = myProduto.Pkey;
                else
                    myPwoan_Prod_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Caminho
        /// </summary>
        public string Caminho { get; set; } = string.Empty;

        /// <summary>
        /// Arquivo
        /// </summary>
        public string Arquivo { get; set; } = string.Empty;

        /// <summary>
        /// Extensão
        /// </summary>
        public string Extensao { get; set; } = string.Empty;

        /// <summary>
        /// Descricao
        /// </summary>
        public string Descricao { get; set; } = string.Empty;

        /// <summary>
        /// Observacoes
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor para novas instâncias desta classe.
        /// </summary>
        /// <param name="objSessao">Sessão compartilhada com as outras classes do sistema.</param>
        public clsProduto_Woo_Anexo(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor para novas instâncias desta classe.
        /// </summary>
        /// <param name="objSessao">Sessão compartilhada com as outras classes do sistema.</param>
        /// <param name="sString_Conexao">String de conexão para conexão com o banco de dados.</param>
        public clsProduto_Woo_Anexo(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor para novas instâncias desta classe.
        /// </summary>
        /// <param name="objSessao">Sessão compartilhada com as outras classes do sistema.</param>
        /// <param name="objConexao">Conexão com o banco de dados, já aberta.</param>
        public clsProduto_Woo_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        #region Carregar

        /// <summary>
        /// Carregar um registro da tabela a partir do seu id
        /// </summary>
        public bool Carregar()
        {
            //Verificar se possui o código preenchido
            if (System.String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // A blank ID throws above, before this procedure is called.
            Stored_Procedure SP = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Carregar_ID");
            //Adicionar Parametro
            SP.Adicionar_Parametro("@pwoan_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields change only when a row is found; otherwise the object keeps its previous
            // values and false is returned.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            bool blnRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return blnRetorno;
        }

        public bool Carregar_Por_Caminho()
        {
            // All of product, path, file name and extension must be set to find a row by its
            // location.
            if (myPwoan_Prod_Fkey == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            if (string.IsNullOrWhiteSpace(Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            if (string.IsNullOrWhiteSpace(Extensao))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            if (string.IsNullOrWhiteSpace(Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            
            // Product key, path, file name and extension together select the row.
            Stored_Procedure SP = new Stored_Procedure("sp_clsProduto_Woo_Anexo_Carregar_Por_Caminho");
            //Adicionar Parametro
            SP.Adicionar_Parametro("@pwoan_prod_fkey", SqlDbType.VarChar, myPwoan_Prod_Fkey);
            SP.Adicionar_Parametro("@pwoan_caminho", SqlDbType.VarChar, Caminho);
            SP.Adicionar_Parametro("@pwoan_arquivo", SqlDbType.VarChar, Arquivo);
            SP.Adicionar_Parametro("@pwoan_extensao", SqlDbType.VarChar, Extensao);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only the first matching row is read.
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            bool blnRetorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Preenche os atributos da classe com os dados constantes no dataset
        /// </summary>
        /// <param name="dsQry">Dataset preenchido pela stored procedure de consulta da tabela</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            //Está carregando
            myCarregado = true;

            // The product key is stored and the cached product set to null, so Produto reloads
            // from the new key.
            ID = dsQry.Tables[0].Rows[0]["pwoan_id"].ToString();
            myPwoan_Prod_Fkey = dsQry.Tables[0].Rows[0]["pwoan_prod_fkey"].ToString();
            myProduto = null;
            Caminho = dsQry.Tables[0].Rows[0]["pwoan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["pwoan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["pwoan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["pwoan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["pwoan_observacoes"].ToString();

            
        }
        #endregion

        #region Salvar

        /// <summary>
        /// Private and empty; saving goes through Inserir.
        /// </summary>
        private void Salvar()
        {
           
        }

        /// <summary>
        /// Always inserts a new row; it never updates an existing ID. Only path and file name are
        /// required, and the product key and other fields are sent as they are.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Caminho))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            if (string.IsNullOrWhiteSpace(Arquivo))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            
            Stored_Procedure SP = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Inserir");

            // Receives the key of the new row.
            SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            SP.Adicionar_Parametro("@pwoan_prod_fkey", SqlDbType.VarChar, myPwoan_Prod_Fkey);
            SP.Adicionar_Parametro("@pwoan_caminho", SqlDbType.VarChar, Caminho);
            SP.Adicionar_Parametro("@pwoan_arquivo", SqlDbType.VarChar, Arquivo);
            SP.Adicionar_Parametro("@pwoan_extensao", SqlDbType.VarChar, Extensao);
            SP.Adicionar_Parametro("@pwoan_descricao", SqlDbType.VarChar, Descricao);
            SP.Adicionar_Parametro("@pwoan_observacoes", SqlDbType.VarChar, Observacoes);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                // The ID is set only after the procedure succeeds; on failure the ID stays as it
                // was.
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion

        #region Excluir

        public void Excluir()
        {
            //Verificar se possui o código preenchido
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            // Deletes only by ID; a blank ID throws above.
            Stored_Procedure SP = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Excluir");
            //Adicionar Parametro
            SP.Adicionar_Parametro("@pwoan_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion

        #endregion
    }
}

/*
 * Reads and writes product attachment records through stored procedures. Each record holds a
 * product key, folder, file name, extension, description and notes. Carregar finds a record by ID,
 * and Carregar_Por_Caminho finds one by product key plus folder, file name and extension. Both
 * copy the first returned row through _Carregar_Campos and return whether a row was found. Inserir
 * stores a new record and takes its generated ID, and Excluir deletes by ID. The product is kept
 * as a key and loaded on first read, on the open shared connection or on its own connection closed
 * after loading.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos._Especifico.IXTEREL
{
    public class clsCertificado_Anexos : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Product key of the attachment. Empty means no product. It is kept in step with Produto
        /// by its setter and filled from pwoan_prod_fkey on load.
        /// </summary>
        private string myPwoan_Prod_Fkey = string.Empty;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        private clsProduto myProduto = null;
        public clsProduto Produto
        {
            get
            {
                // The key is compared exactly with string.Empty, so a key of only spaces still
                // triggers a load. The loaded product is cached until the setter or
                // _Carregar_Campos clears it.
                if (myProduto == null && myPwoan_Prod_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myPwoan_Prod_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myPwoan_Prod_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;

                if (value != null) myPwoan_Prod_Fkey = myProduto.Pkey;
                else myPwoan_Prod_Fkey = string.Empty;
            }
        }
        public clsCertificado_Anexos(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCertificado_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCertificado_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Throws if ID is blank. On a match it fills the fields and returns true. With no row it
        /// returns false and keeps the current field values.
        /// </summary>
        public bool Carregar()
        {
            #region -- Testar Campos Obrigatórios --
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            #endregion
            #region -- Carregar --
            Stored_Procedure SP = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Carregar_ID");
            SP.Adicionar_Parametro("@pwoan_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            bool Ok = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return Ok;
            #endregion
        }

        /// <summary>
        /// Needs all four lookup values and throws on the first one missing, checked in the order
        /// product, file name, extension, folder. Only that first missing value is named in the
        /// exception.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            #region -- Testar Campos Obrigatórios --
            // Checks the key field rather than Produto, so an assigned product counts, and no
            // database load happens during validation.
            if (myPwoan_Prod_Fkey == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            #endregion
            #region -- Carregar --
            Stored_Procedure SP = new Stored_Procedure("sp_clsProduto_Woo_Anexo_Carregar_Por_Caminho");
            SP.Adicionar_Parametro("@pwoan_prod_fkey", SqlDbType.VarChar, myPwoan_Prod_Fkey, false);
            SP.Adicionar_Parametro("@pwoan_caminho", SqlDbType.VarChar, Caminho, false);
            SP.Adicionar_Parametro("@pwoan_arquivo", SqlDbType.VarChar, Arquivo, false);
            SP.Adicionar_Parametro("@pwoan_extensao", SqlDbType.VarChar, Extensao, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            bool Ok = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return Ok;
            #endregion
        }
        /// <summary>
        /// Copies the first row. myProduto is reset so Produto reloads from the new key on its next
        /// read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["pwoan_id"].ToString();
            myPwoan_Prod_Fkey = dsQry.Tables[0].Rows[0]["pwoan_prod_fkey"].ToString();
            myProduto = null;
            Caminho = dsQry.Tables[0].Rows[0]["pwoan_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["pwoan_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["pwoan_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["pwoan_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["pwoan_observacoes"].ToString();
        }
        private void Salvar()
        {

        }
        /// <summary>
        /// Only folder and file name are required. Product key, extension, description and notes
        /// are sent as they are, even when empty.
        /// </summary>
        public void Inserir()
        {
            #region -- Testar Campos Obrigatórios --
            if (string.IsNullOrWhiteSpace(Caminho)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho")); }
            if (string.IsNullOrWhiteSpace(Arquivo)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo")); }
            #endregion
            #region -- Inserir --
            Stored_Procedure SP = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Inserir");
            SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            SP.Adicionar_Parametro("@pwoan_prod_fkey", SqlDbType.VarChar, myPwoan_Prod_Fkey, false);
            SP.Adicionar_Parametro("@pwoan_caminho", SqlDbType.VarChar, Caminho, false);
            SP.Adicionar_Parametro("@pwoan_arquivo", SqlDbType.VarChar, Arquivo, false);
            SP.Adicionar_Parametro("@pwoan_extensao", SqlDbType.VarChar, Extensao, false);
            SP.Adicionar_Parametro("@pwoan_descricao", SqlDbType.VarChar, Descricao, false);
            SP.Adicionar_Parametro("@pwoan_observacoes", SqlDbType.VarChar, Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
                // ID and myCarregado change only if the procedure ran without throwing. ID takes
                // the generated key from the return parameter.
                ID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            #endregion
        }
        /// <summary>
        /// Requires ID and deletes the record by it. The object's fields are left as they were.
        /// </summary>
        public void Excluir()
        {
            #region -- Testar Campos Obrigatórios --
            if (string.IsNullOrWhiteSpace(ID)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            #endregion
            #region -- Excluir --
            Stored_Procedure SP = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Excluir");
            SP.Adicionar_Parametro("@pwoan_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
            #endregion
        }
    }
}

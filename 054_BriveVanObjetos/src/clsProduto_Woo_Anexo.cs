/*
 * Represents one attachment of a product, found by its numeric ID or by its path, file name and
 * extension, and moves it to and from the database through stored procedures on the connection
 * inherited from ClasseBase. Carregar and Carregar_Por_Caminho both fill the properties through
 * _Carregar_Campos. Inserir writes a new row and keeps the returned key in ID, and Excluir deletes
 * by ID. The product link is held as a string key, and the Produto property turns it into a loaded
 * product only when first read.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsProduto_Woo_Anexo : ClasseBase
    {
        #region "Propriedas e Campos Privados"

        #region "Chave Estrangeiras"

        /// <summary>
        /// Loads the product named by myPwoan_Prod_Fkey on first read and caches it until the
        /// setter or _Carregar_Campos replaces it. With the shared connection open the product
        /// reuses it. Otherwise the product opens its own connection from the connection string,
        /// which is closed right after loading. Only an exactly empty key skips the load, so a key
        /// of spaces still triggers a lookup.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myPwoan_Prod_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myPwoan_Prod_Fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myPwoan_Prod_Fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }

                return myProduto;
            }
            set
            {
                myProduto = value;
                // Keeps the key in step with the object. Assigning null clears the key, which
                // makes Carregar_Por_Caminho reject the object until a product is set again.
                if (value != null) myPwoan_Prod_Fkey = myProduto.ID; else myPwoan_Prod_Fkey = string.Empty;
            }
        }
        /// <summary>
        /// Product key as read from and sent to the database, where the procedures take it as
        /// VarChar. It is the value that counts, not the Produto object.
        /// </summary>
        private string myPwoan_Prod_Fkey = string.Empty;
        private clsProduto myProduto = null;

        #endregion

        public string ID { get; set; } = string.Empty;
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;


        #endregion

        #region "Construtores da Classe"

        public clsProduto_Woo_Anexo(clsSessao objSessao) :
            base(objSessao)
        { }

        public clsProduto_Woo_Anexo(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        { }

        public clsProduto_Woo_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        { }

        #endregion

        #region "Métodos e Funções Públicas"

        /// <summary>
        /// Reads the attachment whose key is ID, sent as an Int parameter, so ID is expected to
        /// hold a number. When a row returns, all properties are overwritten and the method returns
        /// true. When none does, they keep their values and it returns false.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Carregar_ID");
            objSP.Adicionar_Parametro("@pwoan_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is disposed once its values are copied into the properties.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        /// <summary>
        /// Finds the attachment that matches product key, path, file name and extension together.
        /// The checks stop at the first missing value, so one field is reported per call, and the
        /// product key check is an exact comparison with an empty string. On a match, ID is filled
        /// from the row as well.
        /// </summary>
        public bool Carregar_Por_Caminho()
        {
            if (myPwoan_Prod_Fkey == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Produto"));
            }
            else
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }
            else
            if (string.IsNullOrWhiteSpace(Extensao))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Extensao"));
            }
            else
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduto_Woo_Anexo_Carregar_Por_Caminho");
            objSP.Adicionar_Parametro("@pwoan_prod_fkey", SqlDbType.VarChar, myPwoan_Prod_Fkey, false);
            objSP.Adicionar_Parametro("@pwoan_caminho", SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@pwoan_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@pwoan_extensao", SqlDbType.VarChar, Extensao, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool blnRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return blnRetorno;
        }

        #endregion

        #region "Métodos e Funções Privadas"

        /// <summary>
        /// Copies the first row into the properties and marks the object as loaded. DBNull columns
        /// become empty strings through ToString. The cached product is dropped so the next read of
        /// Produto loads the product of the new key.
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


        public void Inserir()
        {
            if (Caminho.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Caminho"));
            }
            if (Arquivo.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objSP.Adicionar_Parametro("@pwoan_prod_fkey", SqlDbType.VarChar, myPwoan_Prod_Fkey, false);
            objSP.Adicionar_Parametro("@pwoan_caminho", SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@pwoan_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@pwoan_extensao", SqlDbType.VarChar, Extensao, false);
            objSP.Adicionar_Parametro("@pwoan_descricao", SqlDbType.VarChar, Descricao, false);
            objSP.Adicionar_Parametro("@pwoan_observacoes", SqlDbType.VarChar, Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }


        /// <summary>
        /// Deletes the row named by ID and leaves every property, ID included, unchanged.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsProduct_Woo_Anexo_Excluir");

            objSP.Adicionar_Parametro("@pwoan_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
        }


        #endregion




    }
}

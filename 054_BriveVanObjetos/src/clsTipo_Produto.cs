/*
 * Models a product-type record that is saved, loaded and deleted through stored procedures. An
 * empty ID marks a new record: Salvar inserts it and takes the key from an output parameter, and
 * otherwise updates the row by that key. Carregar finds the row by ID and Carregar_Por_Nome by
 * name, and both copy the first returned row into the fields through _Carregar_Campos.
 * Carregar_Todos is static and returns every type as a raw DataSet on a connection the caller
 * supplies.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;

using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Representa um tipo de produto de acordo com o cadastro no banco de dados
    /// </summary>
    public class clsTipo_Produto : ClasseBase
    {

        #region "Campos internos da classe" 

        /// <summary>
        /// Fields start as empty strings. An empty ID means the record has not been saved.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Only ever filled from tipr_code by _Carregar_Campos; Salvar does not send it.
        /// </summary>
        private string myCodigo = string.Empty;
        private string myNome = string.Empty;
        /// <summary>
        /// Codes for two online stores, stored in tipr_codigo_loja_virtual and
        /// tipr_codigo_loja_virtual_2.
        /// </summary>
        private string myCodigo_Loja_Virtual_01 = string.Empty;
        private string myCodigo_Loja_Virtual_02 = string.Empty;
        #endregion

        #region Propriedades auxiliares - INICIO

        /// <summary>
        /// Retorna e define o nome do tipo de produto
        /// </summary>
        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        /// <summary>
        /// Retorna o código do tipo de produto
        /// </summary>
        public string Codigo
        {
            get { return myCodigo; }
            set { myCodigo = value; }
        }

        /// <summary>
        /// Retorna o ID do tipo de produto
        /// </summary>
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }


        /// <summary>
        /// Código do tipo de produto na loja virtual 01
        /// </summary>
        public string Codigo_Loja_Virtual_01 { get => myCodigo_Loja_Virtual_01;
            set => myCodigo_Loja_Virtual_01 = value;
        }
        public string Codigo_Loja_Virtual_02
        {
            get => myCodigo_Loja_Virtual_02;
            set => myCodigo_Loja_Virtual_02 = value;
        }

        #endregion

        /// <summary>
        /// Construtor default da classe clsTipo_Produto
        /// </summary>
        public clsTipo_Produto(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsTipo_Produto(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsTipo_Produto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Salvar um registro de clsTipo_Produto na base de dados
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure obj;

            if (string.IsNullOrWhiteSpace(ID))
            {
                obj = new Stored_Procedure("sp_clsTipo_Produto_Salvar_Inserir");
                // On insert the new key comes back through @chave as a varchar of up to 5
                // characters.
                obj.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 5);
            }
            else
            {
                obj = new Stored_Procedure("sp_clsTipo_Produto_Salvar_Atualizar");
                obj.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, ID);
            }

            obj.Adicionar_Parametro("@tipr_desc", SqlDbType.VarChar, Nome);
            obj.Adicionar_Parametro("@tipr_codigo_loja_virtual", SqlDbType.VarChar, Codigo_Loja_Virtual_01);
            obj.Adicionar_Parametro("@tipr_codigo_loja_virtual_2", SqlDbType.VarChar, Codigo_Loja_Virtual_02);

            try
            {
                // Errors are rethrown through Erros.Traduzir_Erro, and ID stays blank if the
                // insert failed.
                myConexao.Executar_Stored_Procedure(obj);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // After an insert, ID takes the returned key and the record is marked loaded. Codigo
            // keeps its previous value because the insert does not return it.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = obj.Retorno_Valor.ToString();

                myCarregado = true;
            }
        }

        /// <summary>
        /// Excluir um registro de clsTipo_Produto na base de dados
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure obj = new Stored_Procedure("sp_clsTipo_Produto_Excluir_ID");

            obj.Adicionar_Parametro("@ID", SqlDbType.Char, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(obj);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carregar um registro de clsTipo_Produto da base de dados
        /// </summary>
        public bool Carregar()
        {
            // Trimming means a blank ID of spaces is rejected just like an empty one.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure obj = new Stored_Procedure("sp_EVRANO_clsTipo_Produto_Carregar_ID");
            obj.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(obj, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Returns false and leaves the fields unchanged when no row matches.
            if (obj.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(obj.Retorno_DataSet);
            }

            bool bReturn = obj.Retorno_DataSet.Tables[0].Rows.Count > 0;
            obj.Retorno_DataSet.Dispose();
            obj = null;
            return bReturn;
        }

        #region Métodos auxiliares

        /// <summary>
        /// Copies the first row of the first table. It is shared by both load methods, so loading
        /// by name also replaces ID with the stored key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["tipr_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["tipr_code"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["tipr_desc"].ToString();
            myCodigo_Loja_Virtual_01 = dsQry.Tables[0].Rows[0]["tipr_codigo_loja_virtual"].ToString();
            myCodigo_Loja_Virtual_02 = dsQry.Tables[0].Rows[0]["tipr_codigo_loja_virtual_2"].ToString();
        }

        /// <summary>
        /// Carregar um registro de clsTipo_Produto da base de dados por nome
        /// </summary>
        public bool Carregar_Por_Nome()
        {
            // Looks up by the current Nome. If several rows match, only the first one is used.
            if (myNome.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NOME"));
            }

            Stored_Procedure obj = new Stored_Procedure("sp_EVRANO_clsTipo_Produto_Carregar_Nome");
            obj.Adicionar_Parametro("@tipr_desc", SqlDbType.VarChar, myNome);

            try
            {
                myConexao.Carregar_Stored_Procedure(obj, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (obj.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(obj.Retorno_DataSet);
            }

            bool bReturn = obj.Retorno_DataSet.Tables[0].Rows.Count > 0;
            obj.Retorno_DataSet.Dispose();
            obj = null;
            return bReturn;
        }

        /// <summary>
        /// Carrega um dataset com todos os tipos de produto
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // The DataSet is returned undisposed, so the caller owns it and must release it.
            Stored_Procedure obj = new Stored_Procedure("sp_clsTipo_Produto_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(obj);

            return obj.Retorno_DataSet;
        }

        #endregion

        #region "Classe clsTipo_Produto - FIM" 
        #endregion
    }
}

/*
 * Represents one attachment row tied to a parent item through the key in myFiotx_fiot_fkey, and
 * moves it to and from the database through stored procedures run on the inherited myConexao.
 * Carregar needs ID set, fetches one row and fills the properties through _Carregar_Campos.
 * Inserir needs Caminho and Arquivo and writes the new ID back, and Excluir needs ID.
 * Carregar_Itens_Anexos instead returns every attachment sharing the parent key. The parent item
 * object is only built on demand by the Nota_Fiscal_Propria_Item getter, and its setter and
 * _Carregar_Campos keep the key and the cached object in step.
 */
namespace BriveVan.Objetos
{
    #region Usings
    using System;
    using System.Data;

    using CALTARIX;
    using CALTARIX.Extensions;
    using CALTARIX.Funcoes;
    using CALTARIX.Exceptions;
    #endregion

    public class clsNota_Fiscal_Propria_Item_Anexo : ClasseBase
    {
        #region Campos
        /// <summary>
        /// Parent item key, read from fiotx_fiot_fkey or taken from an assigned parent; the lazy
        /// getter loads from it, and Inserir and Carregar_Itens_Anexos send it.
        /// </summary>
        private string myFiotx_fiot_fkey = string.Empty;
        /// <summary>
        /// Cached parent item; null means not loaded yet, and _Carregar_Campos resets it so an old
        /// object never hides a newly read key.
        /// </summary>
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;
        #endregion

        #region Propriedades
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                // Loads only when nothing is cached and the key is not blank; otherwise the cache
                // is returned as is, which may be null.
                if (myNota_Fiscal_Propria_Item == null && !myFiotx_fiot_fkey.IsNullOrWhiteSpace())
                {
                    // With an open connection the parent item shares it; otherwise the parent
                    // opens its own connection from the same connection string, and that
                    // connection is closed right after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao);
                        myNota_Fiscal_Propria_Item.Pkey = myFiotx_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria_Item = new clsNota_Fiscal_Propria_Item(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria_Item.Pkey = myFiotx_fiot_fkey;
                        myNota_Fiscal_Propria_Item.Carregar();
                        myNota_Fiscal_Propria_Item.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria_Item;
            }
            set
            {
                // Assigning null also clears the key, so the getter will not reload the previous
                // parent afterwards.
                myNota_Fiscal_Propria_Item = value;
                
                if (value != null)
                    myFiotx_fiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
                else
                    myFiotx_fiot_fkey = string.Empty;
            }
        }

        //Chave
        public string ID { get; set; } = string.Empty;

        //Atributos
        public string Caminho { get; set; } = string.Empty;
        public string Arquivo { get; set; } = string.Empty;
        public string Extensao { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region Construtores
        public clsNota_Fiscal_Propria_Item_Anexo(clsSessao objSessao)
            : base(objSessao) { }
        public clsNota_Fiscal_Propria_Item_Anexo(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao) { }
        public clsNota_Fiscal_Propria_Item_Anexo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        //Publicos
        public bool Carregar()
        {
            // A blank ID is rejected before any database call is made.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Anexo_Carregar_ID");
            objSp.Adicionar_Parametro("@fiotx_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read; with zero rows the properties keep their current values
            // and Carregar returns false.
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }
            
            bool bRtn = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet can be disposed here because _Carregar_Campos has already copied every
            // value it needs into fields.
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bRtn;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Flags the object as loaded; every column is read with ToString, so a database NULL
            // becomes an empty string rather than an error.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["fiotx_id"].ToString();
            myFiotx_fiot_fkey = dsQry.Tables[0].Rows[0]["fiotx_fiot_fkey"].ToString();
            // Drops the cached parent so the next Nota_Fiscal_Propria_Item read loads the item for
            // the key just read.
            myNota_Fiscal_Propria_Item = null;
            Caminho = dsQry.Tables[0].Rows[0]["fiotx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["fiotx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["fiotx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["fiotx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["fiotx_observacoes"].ToString();
        }

        /// <summary>
        /// Lists the attachments of the parent identified by myFiotx_fiot_fkey, not by ID; the key
        /// is sent even when it is empty.
        /// </summary>
        public DataTable Carregar_Itens_Anexos()
        {
            Stored_Procedure objSp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Anexo_Carregar_Anexos");
            objSp.Adicionar_Parametro("@fiotx_fiot_fkey", SqlDbType.Char, myFiotx_fiot_fkey, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // This call sits outside the try block, so its errors reach the caller without passing
            // through Erros.Traduzir_Erro; the returned table stays inside a DataSet that is not
            // disposed here.
            myConexao.Carregar_Stored_Procedure(objSp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return objSp.Retorno_DataSet.Tables[0];
        }

        public void Inserir()
        {
            // Caminho and Arquivo are the only required fields; Extensao, Descricao and
            // Observacoes may be empty.
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Caminho)));
            }
            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Arquivo)));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Anexo_Inserir");
            objSp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSp.Adicionar_Parametro("@fiotx_fiot_fkey", SqlDbType.Int, myFiotx_fiot_fkey, false);
            objSp.Adicionar_Parametro("@fiotx_caminho", SqlDbType.VarChar, Caminho, false);
            objSp.Adicionar_Parametro("@fiotx_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSp.Adicionar_Parametro("@fiotx_extensao", SqlDbType.VarChar, Extensao, false);
            objSp.Adicionar_Parametro("@fiotx_descricao", SqlDbType.VarChar, Descricao, false);
            objSp.Adicionar_Parametro("@fiotx_observacoes", SqlDbType.VarChar, Observacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);

                // ID is read from Retorno_Valor only after the procedure has run, and the object
                // is flagged as loaded only then; a failure in any of these steps goes through
                // Erros.Traduzir_Erro.
                ID = objSp.Retorno_Valor.ToString();
                
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        public void Excluir()
        {
            // A blank ID is rejected; after the delete, every property, ID included, is left
            // unchanged on the object.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Anexo_Excluir");
            objSp.Adicionar_Parametro("@fiotx_id", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}

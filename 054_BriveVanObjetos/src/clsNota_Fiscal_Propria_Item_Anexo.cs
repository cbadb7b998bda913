/*
 * Holds one attachment row for a parent item: a path, file name, extension, description and notes,
 * together with the key of the parent item. Every database call goes through a named stored
 * procedure on the connection inherited from ClasseBase. Inserir writes the row and stores the
 * returned key in ID, and Carregar and Excluir both require that ID. The parent item is read
 * lazily from myFiotx_fiot_fkey, which Carregar_Itens_Anexos also uses to list all attachments of
 * that parent.
 */
using EVRANO;

using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Item_Anexo : ClasseBase
    {
        #region .: Propriedades :..

        /// <summary>
        /// The first read with a non-blank key loads the parent item and caches it. If this
        /// object's connection is open, the parent shares it. Otherwise the parent gets its own
        /// connection from the connection string, which is closed right after Carregar. Later reads
        /// return the cached object without going back to the database.
        /// </summary>
        public clsNota_Fiscal_Propria_Item Nota_Fiscal_Propria_Item
        {
            get
            {
                if (myNota_Fiscal_Propria_Item == null && !myFiotx_fiot_fkey.IsNullOrWhiteSpace())
                {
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
                myNota_Fiscal_Propria_Item = value;

                // Keeps the key in step with the object. Assigning null empties the key, so the
                // getter then returns null and does not try a load.
                if (value != null)
                    myFiotx_fiot_fkey = myNota_Fiscal_Propria_Item.Pkey;
                else
                    myFiotx_fiot_fkey = string.Empty;
            }
        }

        #endregion

        #region .: Entidades :..

        /// <summary>
        /// The parent key as text. An empty string means no parent, and it is the value that
        /// Inserir and Carregar_Itens_Anexos send.
        /// </summary>
        private string myFiotx_fiot_fkey = string.Empty;
        private clsNota_Fiscal_Propria_Item myNota_Fiscal_Propria_Item = null;

        #endregion

        #region .: ID :..

        public string ID { get; set; } = string.Empty;

        #endregion        

        #region .: Caminho :..

        public string Caminho { get; set; } = string.Empty;

        #endregion

        #region .: Arquivo :..

        public string Arquivo { get; set; } = string.Empty;

        #endregion

        #region .: Extensao :..

        public string Extensao { get; set; } = string.Empty;

        #endregion

        #region .: Descricao :..

        public string Descricao { get; set; } = string.Empty;

        #endregion

        #region .: Observacoes :..

        public string Observacoes { get; set; } = string.Empty;

        #endregion

        #region .: Construtores :..

        public clsNota_Fiscal_Propria_Item_Anexo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsNota_Fiscal_Propria_Item_Anexo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsNota_Fiscal_Propria_Item_Anexo(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region .: Métodos :..

        #region .: Carregar :..

        /// <summary>
        /// Returns true only when the first result table has at least one row. When it has none,
        /// all properties keep their previous values and the method returns false. A blank ID
        /// throws before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (ID.IsNullOrWhiteSpace())
            {
                throw new CampoNaoPreenchido_Exception("ID").Traduzir_Erro();
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Anexo_Carregar_ID");

            // ID is held as a string but sent as an Int parameter, so it must hold a whole number.
            objSP.Adicionar_Parametro("@fiotx_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.dsRetorno);
            }
            catch (Exception erro)
            {
                throw erro.Traduzir_Erro();
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bCarregado = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed here because _Carregar_Campos has already copied every
            // needed value into the properties.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bCarregado;
        }

        /// <summary>
        /// Copies the first row into the properties and marks the object as loaded. The cached
        /// parent is cleared so the next getter read reloads it under the new key. For example, if
        /// a parent with key 7 was cached and the row carries 15, the next read loads 15.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["fiotx_id"].ToString();

            myFiotx_fiot_fkey = dsQry.Tables[0].Rows[0]["fiotx_fiot_fkey"].ToString();
            myNota_Fiscal_Propria_Item = null;

            Caminho = dsQry.Tables[0].Rows[0]["fiotx_caminho"].ToString();
            Arquivo = dsQry.Tables[0].Rows[0]["fiotx_arquivo"].ToString();
            Extensao = dsQry.Tables[0].Rows[0]["fiotx_extensao"].ToString();
            Descricao = dsQry.Tables[0].Rows[0]["fiotx_descricao"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["fiotx_observacoes"].ToString();
        }

        #endregion        

        #region .: Carregar_Itens_Anexos :..

        /// <summary>
        /// Lists every attachment of the current parent key. An empty key is still sent to the
        /// procedure. The caller receives the first table of the result set.
        /// </summary>
        public DataTable Carregar_Itens_Anexos()
        {
            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Anexo_Carregar_Anexos");

            objSP.Adicionar_Parametro("@fiotx_fiot_fkey", SqlDbType.Char, myFiotx_fiot_fkey, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw erro.Traduzir_Erro();
            }

            // The returned table comes from this second call on the same procedure object. It sits
            // outside the try, so its exceptions reach the caller untranslated.
            myConexao.Carregar_Stored_Procedure(objSP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.dsRetorno);

            return (objSP.Retorno_DataSet.Tables[0]);
        }

        #endregion

        #region .: Salvar :..

        private void Salvar()
        {

        }

        #endregion

        #region .: Inserir :..

        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(Caminho))
            {
                throw new CampoNaoPreenchido_Exception("Caminho").Traduzir_Erro();
            }

            if (string.IsNullOrWhiteSpace(Arquivo))
            {
                throw new CampoNaoPreenchido_Exception("Arquivo").Traduzir_Erro();
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Anexo_Inserir");

            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objSP.Adicionar_Parametro("@fiotx_fiot_fkey", SqlDbType.Int, myFiotx_fiot_fkey, false);
            objSP.Adicionar_Parametro("@fiotx_caminho", SqlDbType.VarChar, Caminho, false);
            objSP.Adicionar_Parametro("@fiotx_arquivo", SqlDbType.VarChar, Arquivo, false);
            objSP.Adicionar_Parametro("@fiotx_extensao", SqlDbType.VarChar, Extensao, false);
            objSP.Adicionar_Parametro("@fiotx_descricao", SqlDbType.VarChar, Descricao, false);
            objSP.Adicionar_Parametro("@fiotx_observacoes", SqlDbType.VarChar, Observacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);

                // ID and the loaded flag change only when the procedure succeeds. A failure leaves
                // them as they were.
                ID = objSP.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw erro.Traduzir_Erro();
            }
        }

        #endregion

        #region .: Excluir :..

        /// <summary>
        /// Requires ID. After the delete, neither ID nor the loaded flag is reset, so the object
        /// still holds the old key.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw new CampoNaoPreenchido_Exception("ID").Traduzir_Erro();
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Anexo_Excluir");

            objSP.Adicionar_Parametro("@fiotx_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception erro)
            {
                throw erro.Traduzir_Erro();
            }
        }

        #endregion 

        #endregion
    }
}

/*
 * Links a clsNota_Fiscal_Terceiros to a clsInformacao_Complementar_Documento_Fiscal by their keys
 * and adds a description of its own. Both related objects load lazily from the stored keys on the
 * first property read, and assigning an object copies its key. Carregar needs both keys and
 * fetches the row matching that pair. _Carregar_Campos then refreshes the keys and drops the
 * cached objects so they reload for the new keys.
 */
using System;
using EVRANO;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Info_Complementar : ClasseBase
    {
        private clsInformacao_Complementar_Documento_Fiscal myInformacao_Complementar_Documento_Fiscal = null;
        /// <summary>
        /// Key of the linked information record. It is held as a string and sent as Int by
        /// Carregar.
        /// </summary>
        private string myFincp_infdf_id = string.Empty;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        /// <summary>
        /// Key of the linked note, sent as Char by Carregar.
        /// </summary>
        private string myFincp_fiin_fkey = string.Empty;
        private string myDescricao_Complementar = string.Empty;

        #region Propriedades Publicas
        public string Descricao_Complementar { get { return myDescricao_Complementar; } set { myDescricao_Complementar = value; } }

        public clsInformacao_Complementar_Documento_Fiscal Informacao_Complementar_Documento_Fiscal
        {
            get
            {
                // Loads only when nothing is cached and a key exists. A key equal to string.Empty
                // means no link, and the getter returns null.
                if (myInformacao_Complementar_Documento_Fiscal == null && myFincp_infdf_id != string.Empty)
                {
                    // With an open connection the child shares it. Otherwise the child opens its
                    // own from the connection string and closes it right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                        myInformacao_Complementar_Documento_Fiscal.ID = myFincp_infdf_id;
                        // A whitespace-only key passes the check above but makes this Carregar
                        // throw, because it tests IsNullOrWhiteSpace.
                        myInformacao_Complementar_Documento_Fiscal.Carregar();
                    }
                    else
                    {
                        myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao.String_Conexao);
                        myInformacao_Complementar_Documento_Fiscal.ID = myFincp_infdf_id;
                        myInformacao_Complementar_Documento_Fiscal.Carregar();
                        myInformacao_Complementar_Documento_Fiscal.Conexao.Fechar();
                    }
                }
                return myInformacao_Complementar_Documento_Fiscal;
            }
            set
            {
                myInformacao_Complementar_Documento_Fiscal = value;
                // The key comes from the assigned object, so later reads return that cached object
                // without a database call.
                myFincp_infdf_id = myInformacao_Complementar_Documento_Fiscal.ID;
            }
        }

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // Same lazy load as Informacao_Complementar_Documento_Fiscal, keyed by Pkey
                // instead of ID.
                if (myNota_Fiscal_Terceiros == null && myFincp_fiin_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.Pkey = myFincp_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.Pkey = myFincp_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;
                // Keeps the key in step with the assigned note so that Carregar can use it.
                myFincp_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
            }
        }
        #endregion

        #region Construtores
        public clsNota_Fiscal_Terceiros_Info_Complementar(BriveVan.Objetos.clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsNota_Fiscal_Terceiros_Info_Complementar(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsNota_Fiscal_Terceiros_Info_Complementar(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Metodos Publicos
        public void Salvar()
        {
        }

        /// <summary>
        /// Needs both keys and looks up the row by the pair. True means a row was found and copied
        /// into the fields. False leaves every field unchanged. The DataSet is disposed before
        /// returning.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(myFincp_fiin_fkey))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros"));
            if (String.IsNullOrWhiteSpace(myFincp_infdf_id))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Informacao_Complementar_Documento_Fiscal"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Info_Complementar_ID");
            objSP.Adicionar_Parametro("@fincp_fiin_fkey", System.Data.SqlDbType.Char, myFincp_fiin_fkey, false);
            objSP.Adicionar_Parametro("@fincp_infdf_id", System.Data.SqlDbType.Int, myFincp_infdf_id, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception loEx)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(loEx);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool lbRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return lbRetorno;
        }
        #endregion

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            
            // Keys are trimmed to drop trailing spaces that a fixed-width column may return.
            myFincp_infdf_id = dsQry.Tables[0].Rows[0]["fincp_infdf_id"].ToString().Trim();
            // The cache is cleared after each new key, so the next property read loads the object
            // for that key instead of returning an earlier one.
            myInformacao_Complementar_Documento_Fiscal = null;
            myFincp_fiin_fkey = dsQry.Tables[0].Rows[0]["fincp_fiin_fkey"].ToString().Trim();
            myNota_Fiscal_Terceiros = null;
            // The description is not trimmed, so it keeps any spaces stored with it.
            myDescricao_Complementar = dsQry.Tables[0].Rows[0]["fincp_descricao_complementar"].ToString();
        }
    }
}

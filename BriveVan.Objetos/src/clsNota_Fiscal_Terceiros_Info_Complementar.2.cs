/*
 * Links a third-party fiscal note to a complementary-information record for fiscal documents and
 * carries a free-text description. The note is referenced by its string Pkey, not its int ID, and
 * the composite key (note key plus information id) is what Carregar needs to fetch the row through
 * a stored procedure. Both related objects load lazily on first read, either on a shared open
 * connection or on their own connection that is closed afterwards, and _Carregar_Campos clears
 * both caches so they follow the newly loaded keys.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Info_Complementar : ClasseBase
    {
        #region Propriedades   
        public string Descricao_Complementar
        {
            get
            {
                return myDescricao_Complementar;
            }
            set
            {
                myDescricao_Complementar = value;
            }
        }

        #region Informacao_Complementar_Documento_Fiscal
        /// <summary>
        /// Loads and caches the complementary-information record on first read when its key is not
        /// an empty string.
        /// </summary>
        public clsInformacao_Complementar_Documento_Fiscal Informacao_Complementar_Documento_Fiscal
        {
            get
            {
                if (myInformacao_Complementar_Documento_Fiscal == null && myFincp_infdf_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myInformacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);

                        myInformacao_Complementar_Documento_Fiscal.ID = myFincp_infdf_id;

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
                // Assigning requires a non-null object, because its ID is read right away to set
                // the key.
                myInformacao_Complementar_Documento_Fiscal = value;

                myFincp_infdf_id = myInformacao_Complementar_Documento_Fiscal.ID;
            }
        }
        private clsInformacao_Complementar_Documento_Fiscal myInformacao_Complementar_Documento_Fiscal = null;
        private string myFincp_infdf_id = string.Empty;
        #endregion

        #region Nota_Fiscal_Terceiros
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // The note is looked up by Pkey, the string key stored in myFincp_fiin_fkey, not
                // by an int ID.
                if (myNota_Fiscal_Terceiros == null && myFincp_fiin_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                // Like the other setter, this needs a non-null note because its Pkey is copied
                // into the key field.
                myNota_Fiscal_Terceiros = value;

                myFincp_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
            }
        }
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        private string myFincp_fiin_fkey = string.Empty;
        #endregion

        private string myDescricao_Complementar = string.Empty;

        #endregion

        #region Construtores

        public clsNota_Fiscal_Terceiros_Info_Complementar(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsNota_Fiscal_Terceiros_Info_Complementar(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsNota_Fiscal_Terceiros_Info_Complementar(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos

        public void Salvar()
        {

        }

        /// <summary>
        /// Carregar de acordo com as PKEYs da tabela
        /// </summary>
        public bool Carregar()
        {
            // Both halves of the composite key are required, and whitespace-only values are
            // rejected here even though the lazy getters only test for an empty string.
            if (string.IsNullOrWhiteSpace(myFincp_fiin_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nota_Fiscal_Terceiros"));

            }
            if (string.IsNullOrWhiteSpace(myFincp_infdf_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Informacao_Complementar_Documento_Fiscal"));

            }

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Info_Complementar_ID");

            // The note key is sent as Char, matching the fixed-length column it is read back from
            // in _Carregar_Campos.
            objStored.Adicionar_Parametro("@fincp_fiin_fkey", SqlDbType.Char, myFincp_fiin_fkey);
            objStored.Adicionar_Parametro("@fincp_infdf_id", SqlDbType.Int, myFincp_infdf_id);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Tabela);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields change only when a row is found; with zero rows the previous values stay and
            // false is returned after the DataSet is disposed.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool boCount = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStored.Retorno_DataSet.Dispose();

            objStored = null;

            return boCount;
        }

        /// <summary>
        /// Carregar os campos da QUERY para a Classe
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            // Trim removes the trailing spaces that fixed-length Char columns add, so keys read
            // back compare equal to the values the caller set.
            myFincp_infdf_id = dsQry.Tables[0].Rows[0]["fincp_infdf_id"].ToString().Trim();
            // Clearing the cached object makes the getter reload it for the key just read.
            myInformacao_Complementar_Documento_Fiscal = null;

            myFincp_fiin_fkey = dsQry.Tables[0].Rows[0]["fincp_fiin_fkey"].ToString().Trim();
            // Same reset for the note, so the next read of Nota_Fiscal_Terceiros loads it by the
            // newly read key.
            myNota_Fiscal_Terceiros = null;

            // The description is copied without trimming, and a null column becomes an empty
            // string.
            myDescricao_Complementar = dsQry.Tables[0].Rows[0]["fincp_descricao_complementar"].ToString();
        }
        #endregion
    }
}

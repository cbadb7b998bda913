/*
 * Keeps one integration record that ties an outgoing invoice, an incoming invoice or a product key
 * to its export date, integrated flag, returned text and referential code, and stores it through
 * stored procedures. Keys are held as strings, with an empty string meaning no link. The three
 * object properties load the linked invoice or product on first read and keep their key fields in
 * step when set. Salvar inserts when the ID is blank and otherwise updates. Carregar reads by ID,
 * and Carregar_Por_Chave reads by the first key that is set; both copy the first returned row into
 * the fields through _Carregar_Campos. mySessao, myConexao and myCarregado come from ClasseBase.
 */
using System;

using EVRANO;
using System.Data;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos._ITWorks
{
    public class clsITWorks_Integracao : ClasseBase
    {
        #region "VARIÁVEIS LOCAIS"

        /// <summary>
        /// Blank means the record has not been saved or loaded yet: Salvar inserts in that case,
        /// while Excluir and Carregar throw.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Empty string means no link. Salvar sends a blank key as DBNull, and loading a NULL
        /// column turns it back into an empty string through ToString.
        /// </summary>
        private string myFiou_fkey = string.Empty;
        private string myFiin_fkey = string.Empty;
        private string myProd_fkey = string.Empty;
        private DateTime myData_Exportacao = DateTime.MinValue;
        private bool myIntegrado = false;
        private string myRetorno = string.Empty;
        private string myReferencial_sped = string.Empty;

        /// <summary>
        /// Caches for the linked objects; each stays null until its property is first read with a
        /// key present, or until it is assigned.
        /// </summary>
        clsNota_Fiscal_Terceiros myNota_Fiscais_Terceiro;
        clsNota_Fiscal_Propria myNota_Fiscais_Propria;
        clsProduto myProduto;

        /// <summary>
        /// Filled only from itwit_contador when a record is loaded; Salvar never sends it.
        /// </summary>
        private int myContador = 0;
        /// <summary>
        /// Filled on load from itwit_sessa_id. Salvar writes the current session's ID to that
        /// column instead, so this value is only read, never saved.
        /// </summary>
        private string mySessao_Envio_ID = string.Empty;
        /// <summary>
        /// Set only through Sessao_Envio; loading fills Sessao_Envio_ID but does not build this
        /// object.
        /// </summary>
        private clsSessao mySessao_Envio = null;

        #endregion

        #region "PROPRIEDADES"
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public clsNota_Fiscal_Terceiros Nota_Fsicais_Terceiro
        {
            get
            {
                // Loads only when nothing is cached and a key exists; once an object is cached it
                // is returned as is on later reads.
                if (myNota_Fiscais_Terceiro == null && myFiin_fkey != string.Empty)
                {
                    // An open shared connection is reused. Otherwise the invoice gets its own
                    // connection from the connection string, which is closed straight after
                    // loading so no connection is left open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscais_Terceiro = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscais_Terceiro.Pkey = myFiin_fkey;
                        myNota_Fiscais_Terceiro.Carregar();
                    }
                    else
                    {
                        myNota_Fiscais_Terceiro = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscais_Terceiro.Pkey = myFiin_fkey;
                        myNota_Fiscais_Terceiro.Carregar();
                        myNota_Fiscais_Terceiro.Conexao.Fechar();
                    }
                }
                return myNota_Fiscais_Terceiro;
            }
            set
            {
                // Assigning an object copies its Pkey into the key field, and assigning null
                // clears the key, so Salvar writes whatever link was last set here.
                myNota_Fiscais_Terceiro = value;
                if (value != null)
                    myFiin_fkey = myNota_Fiscais_Terceiro.Pkey;
                else
                    myFiin_fkey = string.Empty;
            }
        }

        public clsNota_Fiscal_Propria Nota_Fiscais_Propria
        {
            get
            {
                // Same lazy load as the incoming-invoice property, keyed by myFiou_fkey.
                if (myNota_Fiscais_Propria == null && myFiou_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscais_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscais_Propria.Pkey = myFiou_fkey;
                        myNota_Fiscais_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscais_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscais_Propria.Pkey = myFiou_fkey;
                        myNota_Fiscais_Propria.Carregar();
                        myNota_Fiscais_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscais_Propria;
            }
            set
            {
                myNota_Fiscais_Propria = value;
                if (value != null)
                    myFiou_fkey = myNota_Fiscais_Propria.Pkey;
                else
                    myFiou_fkey = string.Empty;
            }
        }

        public clsProduto Produto
        {
            get
            {
                // Same lazy load pattern, except that the product is identified by its ID property
                // rather than Pkey.
                if (myProduto == null && myProd_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.ID = myProd_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.ID = myProd_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                if (value != null)
                    myProd_fkey = myProduto.ID;
                else
                    myProd_fkey = string.Empty;
            }
        }

        public int Contador
        {
            // Read-only: the count comes only from the database.
            get { return myContador; }
        }

        public string Sessao_Envio_ID
        {
            get { return mySessao_Envio_ID; }
            set { mySessao_Envio_ID = value; }
        }

        public clsSessao Sessao_Envio
        {
            get { return mySessao_Envio; }
            set { mySessao_Envio = value; }
        }

        public bool Integrado
        {
            get { return myIntegrado; }
            set { myIntegrado = value; }
        }

        public string Retorno
        {
            get { return myRetorno; }
            set { myRetorno = value; }
        }

        public DateTime Data_Exportacao
        {
            get { return myData_Exportacao; }
            set { myData_Exportacao = value; }
        }

        public string Referencial_sped
        {
            get { return myReferencial_sped; }
            set { myReferencial_sped = value; }
        }

        #endregion

        #region "CONSTRUTOR"
        /// <summary>
        /// Three constructors pass the session, and optionally a connection string or an existing
        /// connection, to ClasseBase, which sets up myConexao.
        /// </summary>
        public clsITWorks_Integracao(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsITWorks_Integracao(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsITWorks_Integracao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #endregion

        #region "MÉTODOS"

        public void Salvar()
        {
            // This first procedure object is replaced in both branches below.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsITWorks_Integracao_Salvar_Inserir");

            if (string.IsNullOrWhiteSpace(myID))
            {
                // Inserir
                objStored = new Stored_Procedure("sp_clsITWorks_Integracao_Salvar_Inserir");
                // The insert procedure hands back the generated key through @chave, which is read
                // into myID after it runs.
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                // Atualizar

                objStored = new Stored_Procedure("sp_clsITWorks_Integracao_Salvar_Atualizar");
                // An update identifies the row by myID, sent as text.
                objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);

            }

            // Blank or whitespace-only keys are sent as DBNull, so the column holds NULL rather
            // than an empty string.
            if (!string.IsNullOrWhiteSpace(myFiou_fkey)) objStored.Adicionar_Parametro("@itwit_fiou_fkey", SqlDbType.Char, myFiou_fkey); else objStored.Adicionar_Parametro("@itwit_fiou_fkey", SqlDbType.Char, System.DBNull.Value);
            if (!string.IsNullOrWhiteSpace(myFiin_fkey)) objStored.Adicionar_Parametro("@itwit_fiin_fkey", SqlDbType.Char, myFiin_fkey); else objStored.Adicionar_Parametro("@itwit_fiin_fkey", SqlDbType.Char, System.DBNull.Value);
            if (!string.IsNullOrWhiteSpace(myProd_fkey)) objStored.Adicionar_Parametro("@itwit_prod_fkey", SqlDbType.Char, myProd_fkey); else objStored.Adicionar_Parametro("@itwit_prod_fkey", SqlDbType.Char, System.DBNull.Value);
            // The row is stamped with the current session, not with Sessao_Envio_ID.
            objStored.Adicionar_Parametro("@itwit_sessa_id", SqlDbType.Int, mySessao.ID);
            objStored.Adicionar_Parametro("@itwit_data_exportacao", SqlDbType.DateTime, myData_Exportacao);
            objStored.Adicionar_Parametro("@itwit_integrado", SqlDbType.Bit, myIntegrado);
            objStored.Adicionar_Parametro("@itwit_retorno_ws", SqlDbType.VarChar, myRetorno);
            objStored.Adicionar_Parametro("@itwit_produto_referencial_sped", SqlDbType.VarChar, myReferencial_sped);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception ex)
            {
                // Any failure is passed through Erros.Traduzir_Erro and rethrown; myID is not
                // changed, so calling Salvar again after a failed insert tries another insert.
                throw Erros.Traduzir_Erro(ex);
            }

            // This is the same blank-ID test that chose the insert, so only inserts read the
            // returned key; updates keep their ID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                // Pegar o ID que foi gerado Automaticamente pela Struture
                myID = objStored.Retorno_Valor.ToString();
                // Marks the object as holding a stored record, just as a load does.
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true or throws, never false; myID and the other fields are left as they were
        /// after the delete.
        /// </summary>
        public bool Excluir()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsITWorks_Integracao_Excluir_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// The ID is sent as text, the same way Carregar_Por_Chave sends it to this procedure.
        /// The method returns false, not an exception, when no row matches.
        /// </summary>
        public bool Carregar()
        {

            // A whitespace-only ID counts as missing.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objStored = new Stored_Procedure("sp_clsITWorks_Integracao_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);

            try
            {
                // DATASET mode places the result in Retorno_DataSet, which is read below.
                myConexao.Carregar_Stored_Procedure(objStored, (ConexaoSqlClient.eTipo_Retorno_SP.DATASET));
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is copied, even if the procedure returns several.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            bool retorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the row count and fields have been read from it.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return retorno;
        }

        /// <summary>
        /// Uses the first non-blank key in this order: outgoing invoice, incoming invoice, product,
        /// then ID. For example, if both the outgoing-invoice key and the product key are set, only
        /// the outgoing-invoice key is sent. Unused parameters are sent as empty strings, not
        /// DBNull. The ID is required only when no key is set.
        /// </summary>
        public bool Carregar_Por_Chave()
        {
            Stored_Procedure objStored;
            string sTid = string.Empty;

            if (myFiou_fkey.Trim() != string.Empty)
            {
                objStored = new Stored_Procedure("sp_clsITWorks_Integracao_Carregar_ID");
                objStored.Adicionar_Parametro("@itwit_fiou_fkey", SqlDbType.Char, myFiou_fkey);
                objStored.Adicionar_Parametro("@itwit_fiin_fkey", SqlDbType.Char, string.Empty);
                objStored.Adicionar_Parametro("@itwit_prod_fkey", SqlDbType.Char, string.Empty);
                objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, string.Empty);
            }
            else if (myFiin_fkey.Trim() != string.Empty)
            {
                objStored = new Stored_Procedure("sp_clsITWorks_Integracao_Carregar_ID");
                objStored.Adicionar_Parametro("@itwit_fiou_fkey", SqlDbType.Char, string.Empty);
                objStored.Adicionar_Parametro("@itwit_fiin_fkey", SqlDbType.Char, myFiin_fkey);
                objStored.Adicionar_Parametro("@itwit_prod_fkey", SqlDbType.Char, string.Empty);
                objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, string.Empty);
            }

            else if (myProd_fkey.Trim() != string.Empty)
            {
                objStored = new Stored_Procedure("sp_clsITWorks_Integracao_Carregar_ID");
                objStored.Adicionar_Parametro("@itwit_fiou_fkey", SqlDbType.Char, string.Empty);
                objStored.Adicionar_Parametro("@itwit_fiin_fkey", SqlDbType.Char, string.Empty);
                objStored.Adicionar_Parametro("@itwit_prod_fkey", SqlDbType.Char, myProd_fkey);
                objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, string.Empty);
            }
            else
            {
                if (myID.Trim() == string.Empty)
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
                }
                objStored = new Stored_Procedure("sp_clsITWorks_Integracao_Carregar_ID");
                objStored.Adicionar_Parametro("@itwit_fiou_fkey", SqlDbType.Char, string.Empty);
                objStored.Adicionar_Parametro("@itwit_fiin_fkey", SqlDbType.Char, string.Empty);
                objStored.Adicionar_Parametro("@itwit_prod_fkey", SqlDbType.Char, string.Empty);
                objStored.Adicionar_Parametro("@ID", SqlDbType.VarChar, myID);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, (ConexaoSqlClient.eTipo_Retorno_SP.DATASET));
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Loading overwrites all key fields but leaves any cached linked objects in place.
                _Carregar_Campos(objStored.Retorno_DataSet);
            }
            bool retorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objStored.Retorno_DataSet.Dispose();
            objStored = null;
            return retorno;
        }

        /// <summary>
        /// Reads only row 0 of the first table. String columns that are NULL become empty strings
        /// through ToString. The date is cast directly, and the flag and counter use Convert, so a
        /// NULL in any of those three columns throws.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Set before the fields are read, so if a conversion below throws, the object is left
            // marked as loaded with only some fields updated.
            myCarregado = true;
	        myID = dsQry.Tables[0].Rows[0]["itwit_id"].ToString();
	        myFiou_fkey = dsQry.Tables[0].Rows[0]["itwit_fiou_fkey"].ToString();
            myFiin_fkey = dsQry.Tables[0].Rows[0]["itwit_fiin_fkey"].ToString();
            myProd_fkey = dsQry.Tables[0].Rows[0]["itwit_prod_fkey"].ToString();
            mySessao_Envio_ID = dsQry.Tables[0].Rows[0]["itwit_sessa_id"].ToString();
            myData_Exportacao = (DateTime)dsQry.Tables[0].Rows[0]["itwit_data_exportacao"];
            myIntegrado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["itwit_integrado"]);
            myRetorno = dsQry.Tables[0].Rows[0]["itwit_retorno_ws"].ToString();
            myContador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["itwit_contador"]);
            myReferencial_sped = dsQry.Tables[0].Rows[0]["itwit_produto_referencial_sped"].ToString();
            
        }



        #endregion
    }
}

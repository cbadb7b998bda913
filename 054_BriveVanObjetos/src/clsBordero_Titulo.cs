/*
 * Maps one bordero-to-title link record onto stored procedures, keeping the related bordero and
 * payable title as string keys that the Bordero and Titulo_Pagar getters turn into loaded objects
 * on first read. Salvar chooses insert or update by whether ID is blank, and after an insert it
 * takes the new key from the procedure's return value. Carregar reads the record by ID and passes
 * the first row to _Carregar_Campos. Aprovar_Titulo writes the approval flag straight to the
 * database and leaves the in-memory Aprovado unchanged.
 */
using System;
using System.Data;

using EVRANO;
using CALTARIX.Exceptions;
using BriveVan.Sessao;

namespace BriveVan.Objetos
{
    public class clsBordero_Titulo : ClasseBase
    {
        #region Campos...

        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Key of the related bordero, which is the value saved; myBordero only caches the object
        /// loaded from it or assigned along with it.
        /// </summary>
        private string myBrti_bord_fkey = string.Empty;
        private clsBordero myBordero = null;
        public clsBordero Bordero
        {
            get
            {
                // The object loads once and is then cached, so later reads skip the query until
                // the setter replaces it. If the shared connection is already open it is reused;
                // otherwise the new object gets its own connection from the connection string,
                // loads, and closes that connection again.
                if (myBordero == null && !string.IsNullOrWhiteSpace(myBrti_bord_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myBordero = new clsBordero(mySessao, myConexao);
                        myBordero.ID = myBrti_bord_fkey;
                        myBordero.Carregar();
                    }
                    else
                    {
                        myBordero = new clsBordero(mySessao, myConexao.String_Conexao);
                        myBordero.ID = myBrti_bord_fkey;
                        myBordero.Carregar();
                        myBordero.Conexao.Fechar();
                    }
                }
                return myBordero;
            }
            set
            {
                myBordero = value;
                // Assigning an object also overwrites the stored key with its ID, so the next
                // Salvar writes the new relation.
                myBrti_bord_fkey = myBordero.ID;
            }
        }

        private string myBrti_topa_fkey = string.Empty;
        private clsTitulo_Pagar myTitulo_Pagar = null;
        public clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                // Caching and connection handling work as in Bordero; here the key is checked only
                // against null, not for blank text.
                if (myTitulo_Pagar == null && myBrti_topa_fkey != null)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                        myTitulo_Pagar.ID = myBrti_topa_fkey;
                        myTitulo_Pagar.Carregar();
                    }
                    else
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao.String_Conexao);
                        myTitulo_Pagar.ID = myBrti_topa_fkey;
                        myTitulo_Pagar.Carregar();
                        myTitulo_Pagar.Conexao.Fechar();
                    }
                }
                return myTitulo_Pagar;
            }
            set
            {
                myTitulo_Pagar = value;
                myBrti_topa_fkey = myTitulo_Pagar.ID;
            }
        }

        private bool myAprovado = false;
        public bool Aprovado
        {
            get { return myAprovado; }
            set { myAprovado = value; }
        }

        private string myObservacoes = string.Empty;
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        #endregion

        #region Construtores...

        public clsBordero_Titulo(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsBordero_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsBordero_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion

        #region Métodos...

        public void Salvar()
        {
            Stored_Procedure spBD;

            // A blank ID means a new record. The insert procedure gets a return parameter for the
            // generated key, while the update procedure gets @brti_id instead; the parameters
            // after this branch are shared by both.
            if (string.IsNullOrWhiteSpace(myID))
            {
                spBD = new Stored_Procedure("sp_clsBordero_Titulo_Salvar_Inserir");
                spBD.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                spBD = new Stored_Procedure("sp_clsBordero_Titulo_Salvar_Atualizar");
                spBD.Adicionar_Parametro("@brti_id", SqlDbType.Int, myID, false);
            }

            spBD.Adicionar_Parametro("@brti_bord_fkey", SqlDbType.Int, myBrti_bord_fkey, false);
            spBD.Adicionar_Parametro("@brti_topa_fkey", SqlDbType.Char, myBrti_topa_fkey, false);
            spBD.Adicionar_Parametro("@brti_aprovado", SqlDbType.Bit, myAprovado, false);
            spBD.Adicionar_Parametro("@brti_memo", SqlDbType.VarChar, myObservacoes, false);
            // Reading Titulo_Pagar here can trigger its lazy load, so the authorized value stored
            // is the title's Valor_Emissao at the moment of saving.
            spBD.Adicionar_Parametro("@brti_valor_autorizado", SqlDbType.Decimal, Titulo_Pagar.Valor_Emissao, false);

            try {
                myConexao.Executar_Stored_Procedure(spBD);
            }
            catch (Exception erro) {
                throw Erros.Traduzir_Erro(erro);
            }

            // myID is still unchanged at this point, so this repeats the insert decision made
            // above; only then is the returned @chave copied into the ID and the object marked as
            // loaded.
            if (string.IsNullOrWhiteSpace(myID)) {
                myID = spBD.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Throws when ID is blank. Returns true when the procedure returned at least one row,
            // whose values are copied into the fields; with no rows the fields keep their current
            // values and false is returned.
            if (myID.Trim() == string.Empty) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spBD = new Stored_Procedure("sp_clsBordero_Titulo_Carregar_ID");
            spBD.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spBD, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (spBD.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spBD.Retorno_DataSet);
            }

            var blRetorno = spBD.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spBD.Retorno_DataSet.Dispose();
            spBD = null;

            return blRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Copies only the first row. DBNull key columns become empty strings through ToString,
            // which the Bordero getter treats as no relation.
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["brti_id"].ToString();
            myBrti_bord_fkey = dsQry.Tables[0].Rows[0]["brti_bord_fkey"].ToString();
            myBrti_topa_fkey = dsQry.Tables[0].Rows[0]["brti_topa_fkey"].ToString();
            // This is a direct cast, so brti_aprovado must come back as a non-null bit; DBNull
            // cannot be unboxed to bool.
            myAprovado = (bool)dsQry.Tables[0].Rows[0]["brti_aprovado"];
            myObservacoes = dsQry.Tables[0].Rows[0]["brti_memo"].ToString();
        }

        public void Aprovar_Titulo(bool bAprovar)
        {
            // Sends only the ID and the new flag to its own procedure. The Aprovado property keeps
            // its old value, and exceptions from the call are thrown as they come, without
            // Erros.Traduzir_Erro.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spBD = new Stored_Procedure("sp_clsBordero_Titulo_Aprovar_Titulo");
            spBD.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);
            spBD.Adicionar_Parametro("@brti_aprovado", SqlDbType.Bit, bAprovar, false);

            myConexao.Executar_Stored_Procedure(spBD);
        }

        #endregion
    }
}

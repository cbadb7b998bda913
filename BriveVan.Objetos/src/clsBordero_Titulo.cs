/*
 * Represents one payable title placed in a borderô, with its approval flag, memo and authorized
 * amount. The borderô and the title are held as key strings and loaded lazily. Setting either key,
 * or calling _Carregar_Campos, discards the cached object so the next read fetches the current
 * one. Salvar inserts or updates through stored procedures. Aprovar_Titulo and
 * Abater_Valor_Autorizado change the stored row directly by ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Título a pagar incluído em um borderô
    /// </summary>
    #region "Propriedades"
    public class clsBordero_Titulo : ClasseBase
    {
        private clsBordero myBordero;
        private clsTitulo_Pagar myTitulo_Pagar;
        private bool myAprovado;
        /// <summary>
        /// Amount authorized for payment. It loads as 0 when the column is NULL and is lowered by
        /// Abater_Valor_Autorizado.
        /// </summary>
        private decimal myValor_Autorizado;

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public Boolean Aprovado
        {
            get { return myAprovado; }
            set { myAprovado = value; }
        }

        public decimal Valor_Autorizado
        {
            get { return myValor_Autorizado; }
            set { myValor_Autorizado = value; }
        }

        public string Bordero_ID
        {
            get { return myBrti_bord_fkey; }
            set
            {
                myBrti_bord_fkey = value;
                myBordero = null; //força uma nova instância caso já tenha sido carregado antes.
            }
        }

        public string Titulo_Pagar_Pkey
        {
            get { return myBrti_topa_fkey; }
            set
            {
                myBrti_topa_fkey = value;
                myTitulo_Pagar = null; //força uma nova instância caso já tenha sido carregado antes.
            }
        }


        /// <summary>
        /// Titulo que esta sendo conferido
        /// </summary>
        public clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                // Loads once, and only when a title key is set. IsNullOrEmpty also covers a null
                // key assigned through Titulo_Pagar_Pkey.
                if (myTitulo_Pagar == null && !string.IsNullOrEmpty(myBrti_topa_fkey))
                {
                    // If the shared connection is open, the title reuses it. Otherwise the title
                    // gets its own connection, which is closed after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao);
                        myTitulo_Pagar.Pkey = myBrti_topa_fkey;
                        myTitulo_Pagar.Carregar();
                    }
                    else
                    {
                        myTitulo_Pagar = new clsTitulo_Pagar(mySessao, myConexao.String_Conexao);
                        myTitulo_Pagar.Pkey = myBrti_topa_fkey;
                        myTitulo_Pagar.Carregar();
                        myTitulo_Pagar.Conexao.Fechar();
                    }
                }
                return myTitulo_Pagar;
            }
            set
            {
                myTitulo_Pagar = value;
                myBrti_topa_fkey = myTitulo_Pagar.Pkey;
            }
        }

        /// <summary>
        /// Borderô ao qual esse título esta associado
        /// </summary>
        public clsBordero Bordero
        {
            get
            {
                // Same lazy pattern for the borderô, keyed by Bordero_ID.
                if (myBordero == null && !string.IsNullOrEmpty(myBrti_bord_fkey))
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
                myBrti_bord_fkey = myBordero.ID;
            }
        }

        private string myID = string.Empty;
        private string myBrti_bord_fkey = string.Empty;
        private string myBrti_topa_fkey = string.Empty;
        private string myObservacoes = string.Empty;
        #endregion
        #region "Construtores"

        public clsBordero_Titulo(clsSessao objSessao) : base(objSessao)
        {
            // conexão já é aberta e fechada dentro da classe
        }
        public clsBordero_Titulo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsBordero_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            // conexão já é aberta e fechada por fora da classe.
        }

        #endregion

        /// <summary>
        /// The borderô and title keys are sent only on insert; the update procedure receives just
        /// the ID, approval, memo and amount. Changing Bordero_ID or Titulo_Pagar_Pkey after
        /// insertion is therefore not written by Salvar.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsBordero_Titulo_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@brti_bord_fkey", SqlDbType.Int, myBrti_bord_fkey);
                objSP.Adicionar_Parametro("@brti_topa_fkey", SqlDbType.Char, myBrti_topa_fkey);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsBordero_Titulo_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@brti_id", SqlDbType.Int, myID);
            }
            objSP.Adicionar_Parametro("@brti_aprovado", SqlDbType.Bit, myAprovado);
            objSP.Adicionar_Parametro("@brti_memo", SqlDbType.VarChar, myObservacoes);
            objSP.Adicionar_Parametro("@brti_valor_autorizado", SqlDbType.Decimal, myValor_Autorizado);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            // A blank ID here means the insert ran. The returned key makes later Salvar calls
            // update.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns whether a row exists for the ID; the fields are untouched when it does not. A
        /// blank ID throws before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBordero_Titulo_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.RetornoDataSet);
            }
            catch (System.Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool RetVal = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return RetVal;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["brti_id"].ToString();
            myBrti_bord_fkey = dsQry.Tables[0].Rows[0]["brti_bord_fkey"].ToString();
            myBrti_topa_fkey = dsQry.Tables[0].Rows[0]["brti_topa_fkey"].ToString();
            // This unboxing cast requires brti_aprovado to arrive as a non-NULL boolean value.
            myAprovado = (bool)dsQry.Tables[0].Rows[0]["brti_aprovado"];
            myObservacoes = dsQry.Tables[0].Rows[0]["brti_memo"].ToString();
            if (dsQry.Tables[0].Rows[0]["brti_valor_autorizado"] != DBNull.Value)
            {
                myValor_Autorizado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["brti_valor_autorizado"]);
            }
            else
            {
                myValor_Autorizado = 0;
            }
            // Clears the cached objects so the lazy getters reload using the keys just read.
            myBordero = null;
            myTitulo_Pagar = null;
        }

        /// <summary>
        /// Changes approval only in the stored row. myAprovado keeps its value until Carregar or
        /// the Aprovado setter runs. Exceptions from this call are not passed through
        /// Traduzir_Erro.
        /// </summary>
        public void Aprovar_Titulo(bool bAprovar)
        {
            if (myID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBordero_Titulo_Aprovar_Titulo");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            objSP.Adicionar_Parametro("@brti_aprovado", SqlDbType.Bit, bAprovar);
            myConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Calls the abatement procedure with dValor, then subtracts dValor from the local amount.
        /// Convert.ToInt32 requires a numeric ID and throws before the call otherwise. The local
        /// value changes only if the call succeeds; for example, 500 authorized with dValor 120
        /// leaves Valor_Autorizado at 380.
        /// </summary>
        public void Abater_Valor_Autorizado(decimal dValor)
        {
            if (myID.Trim() == string.Empty)
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsBordero_Titulo_Abater_Valor_Autorizado");
            objSP.Adicionar_Parametro("@brti_id", SqlDbType.Int, Convert.ToInt32(myID));
            objSP.Adicionar_Parametro("@Valor", SqlDbType.Decimal, dValor);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            this.Valor_Autorizado -= dValor;
        }

    }
}

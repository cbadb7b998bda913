/*
 * Stores one payable title's entry in a batch: its approval flag, notes and authorized amount,
 * tied to a clsBordero and a clsTitulo_Pagar by string keys. Both related objects load lazily and
 * are cached. Assigning either key, or reloading the record, drops the cache so the next read
 * fetches the matching object. The batch and title keys are written only when the row is inserted,
 * while updates write the approval, notes and amount. Aprovar_Titulo and Abater_Valor_Autorizado
 * change the stored row directly by ID, without a full Salvar.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsBordero_Titulo : ClasseBase
    {
        private String myID = String.Empty;
        public String ID
        {
            get { return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Key behind Bordero. Only the insert procedure writes it, so changing it on a saved entry
        /// is not persisted by Salvar.
        /// </summary>
        private String myBrti_bord_fkey = String.Empty;
        private clsBordero myBordero = null;
        public String Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public Boolean Aprovado
        {
            get { return myAprovado; }
            set { myAprovado = value; }
        }

        public Decimal Valor_Autorizado
        {
            get { return myValor_Autorizado; }
            set { myValor_Autorizado = value; }
        }

        /// <summary>
        /// Setting the key clears the cached clsBordero, so the next Bordero read loads the batch
        /// for the new key instead of returning the old one.
        /// </summary>
        public String Bordero_ID
        {
            get { return myBrti_bord_fkey; }
            set
            {
                myBrti_bord_fkey = value;
                myBordero = null;
            }
        }

        private String myBrti_topa_fkey = String.Empty;
        private clsTitulo_Pagar myTitulo_Pagar = null;
        public String Titulo_Pagar_Pkey
        {
            get { return myBrti_topa_fkey; }
            // Clearing the cache keeps Titulo_Pagar in line with the key just assigned.
            set
            {
                myBrti_topa_fkey = value;
                myTitulo_Pagar = null;
            }
        }
        public clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                // Cached after the first read. The open connection is shared when available;
                // otherwise a separate connection is opened from the connection string for the
                // load and closed afterwards.
                if ((myTitulo_Pagar == null && myBrti_topa_fkey != null))
                {
                    if ((myConexao.Estado_Conexao == ConnectionState.Open))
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

        public clsBordero Bordero
        {
            get
            {
                // Unlike Titulo_Pagar: an empty key, the default, is treated as "no
                // batch".
                if ((myBordero == null && !String.IsNullOrWhiteSpace(myBrti_bord_fkey)))
                {
                    if ((myConexao.Estado_Conexao == ConnectionState.Open))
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
                // Keeps the key in step with the assigned batch, so Bordero_ID and Salvar see its
                // ID.
                myBordero = value;
                myBrti_bord_fkey = myBordero.ID;
            }
        }

        private Boolean myAprovado = false;
        private String myObservacoes = String.Empty;
        private Decimal myValor_Autorizado = 0;

        public clsBordero_Titulo(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsBordero_Titulo(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsBordero_Titulo(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure SP;
            // On insert, the two link keys go out with the row and @chave returns the new ID. The
            // update procedure takes only @brti_id plus the three value fields below.
            if (String.IsNullOrWhiteSpace(myID))
            {
                SP = new CALTARIX.Stored_Procedure("sp_clsBordero_Titulo_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                SP.Adicionar_Parametro("@brti_bord_fkey", SqlDbType.Int, myBrti_bord_fkey);
                SP.Adicionar_Parametro("@brti_topa_fkey", SqlDbType.Char, myBrti_topa_fkey);
            }
            else
            {
                SP = new CALTARIX.Stored_Procedure("sp_clsBordero_Titulo_Salvar_Atualizar");
                SP.Adicionar_Parametro("@brti_id", SqlDbType.Int, myID);
            }
            SP.Adicionar_Parametro("@brti_aprovado", SqlDbType.Bit, myAprovado);
            SP.Adicionar_Parametro("@brti_memo", SqlDbType.VarChar, myObservacoes);
            SP.Adicionar_Parametro("@brti_valor_autorizado", SqlDbType.Decimal, myValor_Autorizado);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro( ex);
            }
            // Only an insert assigns the returned key to ID, and after that Salvar updates.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        public Boolean Carregar()
        {
            if (myID.Trim() == String.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro( new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_clsBordero_Titulo_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro( ex);
            }
            // Fields are replaced only when the ID exists, and the boolean result reports whether
            // it does.
            if ((SP.Retorno_DataSet.Tables[0].Rows.Count > 0))
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            Boolean Existe = (SP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            SP.Retorno_DataSet.Dispose();
            SP = null;
            return Existe;
        }
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["brti_id"].ToString();
            myBrti_bord_fkey = dsQry.Tables[0].Rows[0]["brti_bord_fkey"].ToString();
            myBrti_topa_fkey = dsQry.Tables[0].Rows[0]["brti_topa_fkey"].ToString();
            // Direct unboxing: brti_aprovado must be a non-null bit column, or this throws
            // InvalidCastException.
            myAprovado = (Boolean)dsQry.Tables[0].Rows[0]["brti_aprovado"];
            myObservacoes = dsQry.Tables[0].Rows[0]["brti_memo"].ToString();
            // A NULL authorized amount loads as 0.
            if (dsQry.Tables[0].Rows[0]["brti_valor_autorizado"] != DBNull.Value)
                myValor_Autorizado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["brti_valor_autorizado"]);
            else
                myValor_Autorizado = 0;

            // Dropping both caches makes Bordero and Titulo_Pagar follow the keys just loaded,
            // rather than any object fetched earlier.
            myBordero = null;
            myTitulo_Pagar = null;
        }

        /// <summary>
        /// Writes the approval flag straight to the stored row by ID. The Aprovado property is left
        /// unchanged, so reload the record to see the new value.
        /// </summary>
        public void Aprovar_Titulo(Boolean bAprovar)
        {
            if (myID.Trim() == String.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro( new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_clsBordero_Titulo_Aprovar_Titulo");
            SP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);
            SP.Adicionar_Parametro("@brti_aprovado", SqlDbType.Bit, bAprovar);
            myConexao.Executar_Stored_Procedure(SP);
        }

        /// <summary>
        /// Reduces the stored authorized amount by dValor, then mirrors the change locally. For
        /// example, with Valor_Autorizado at 500 and dValor at 120, the object holds 380 after the
        /// procedure succeeds.
        /// </summary>
        public void Abater_Valor_Autorizado(Decimal dValor)
        {
            if (myID.Trim() == String.Empty)
            {
                throw Exceptions.Erros.Traduzir_Erro( new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_clsBordero_Titulo_Abater_Valor_Autorizado");
            // Convert.ToInt32 throws FormatException for a non-numeric ID, before any database
            // call is made.
            SP.Adicionar_Parametro("@brti_id", SqlDbType.Int, Convert.ToInt32(myID));
            SP.Adicionar_Parametro("@Valor", SqlDbType.Decimal, dValor);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro( ex);
            }
            // Runs only after the procedure succeeds. On failure the exception above leaves the
            // local amount unchanged.
            Valor_Autorizado = Valor_Autorizado - dValor;
        }
    }

}

/*
 * Maps a service contract row to an object and saves or loads it through stored procedures on the
 * ClasseBase connection. Salvar inserts when ID is blank and keeps the generated key, or otherwise
 * updates by ID. Carregar fetches by ID, and _Carregar_Campos copies the first row into the
 * fields. The client is stored as its key, and the Cliente property loads the full client object
 * on first read, reusing the open connection or using one of its own. Money and time values are
 * held as decimal and sent as Float parameters.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsContrato_Servico : ClasseBase
    {
        private string myID = string.Empty;
        /// <summary>
        /// Cached client, null until the Cliente getter loads it or a caller assigns one;
        /// _Carregar_Campos resets it to null.
        /// </summary>
        private clsCliente myCliente = null;
        private string myCliente_Id = string.Empty;
        private string myNumero = string.Empty;
        private string myDescricao = string.Empty;
        private DateTime myVigencia_Inicio = DateTime.MinValue;
        private DateTime myVigencia_Fim = DateTime.MinValue;
        /// <summary>
        /// The decimal fields from here down to myTempo_Deslocamento are sent as SqlDbType.Float
        /// and converted back with Convert.ToDecimal when loaded.
        /// </summary>
        private decimal myValor_Hora = 0;
        /// <summary>
        /// Whole kilometres, sent and read as Int.
        /// </summary>
        private int mykm = 0;
        private decimal myValor_km = 0;
        private decimal myValor_Contrato = 0;
        private decimal myValor_Pedagio = 0;
        private decimal myTempo_Minimo = 0;
        private decimal myTempo_Deslocamento = 0;
        /// <summary>
        /// Whole number, sent as Int and read back with Convert.ToInt32.
        /// </summary>
        private int myPeriodo_Renovacao = 0;
        private string myObservacoes = string.Empty;
        
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Cliente_Id
        {
            get { return myCliente_Id; }
            set { myCliente_Id = value; }
        }

        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }

        public string Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }

        public DateTime Vigencia_Inicio
        {
            get { return myVigencia_Inicio; }
            set { myVigencia_Inicio = value; }
        }

        public DateTime Vigencia_Fim
        {
            get { return myVigencia_Fim; }
            set { myVigencia_Fim = value; }
        }

        public decimal Valor_Hora
        {
            get { return myValor_Hora; }
            set { myValor_Hora = value; }
        }

        public int km
        {
            get { return mykm; }
            set { mykm = value; }
        }

        public decimal Valor_km
        {
            get { return myValor_km; }
            set { myValor_km = value; }
        }

        
        public decimal Valor_Contrato
        { 
            get { return myValor_Contrato; }
            set { myValor_Contrato = value; }
        }

        public decimal Valor_Pedagio
        {
            get { return myValor_Pedagio; }
            set { myValor_Pedagio = value; }
        }

        public decimal Tempo_Minimo
        {
            get { return myTempo_Minimo; }
            set { myTempo_Minimo = value; }
        }

        public decimal Tempo_Deslocamento
        {
            get { return myTempo_Deslocamento; }
            set { myTempo_Deslocamento = value;}
        }

        public int Periodo_Renovacao
        {
            get { return myPeriodo_Renovacao; }
            set { myPeriodo_Renovacao = value; }
        }

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public clsCliente Cliente
        {
            // The first read with no cached client builds a clsCliente for the stored key, calls
            // its Carregar and caches the result, so later reads skip the database.
            get
            {
                if (myCliente == null && myCliente_Id != null)
                {
                    // An open connection is shared with the client; otherwise the client gets its
                    // own from the same connection string, and that connection is closed after
                    // loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCliente_Id;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCliente_Id;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            // Copies the new client's ID into the key, so the next Salvar writes the new link.
            set
            {
                myCliente = value;
                myCliente_Id = myCliente.ID;
            }
        }

        #region Construtores
        /// <summary>
        /// Parameterless form that passes a null session to ClasseBase.
        /// </summary>
        public clsContrato_Servico() : base(null) { }
        public clsContrato_Servico(clsSessao objSessao) : base(objSessao) { }
        public clsContrato_Servico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsContrato_Servico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        
        #region Métodos Públicos

        #region Registros


        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@conts_id", System.Data.SqlDbType.Int, myID, false);
            }
            // The client link is sent from the key field only, so it reflects the last Cliente
            // assignment or load.
            objSP.Adicionar_Parametro("@conts_cust_fkey", System.Data.SqlDbType.Char, myCliente_Id, false);
            objSP.Adicionar_Parametro("@conts_numero", System.Data.SqlDbType.VarChar, myNumero, false);
            objSP.Adicionar_Parametro("@conts_descricao", System.Data.SqlDbType.VarChar, myDescricao, false);
            objSP.Adicionar_Parametro("@conts_vigencia_inicio", System.Data.SqlDbType.DateTime, myVigencia_Inicio, false);
            objSP.Adicionar_Parametro("@conts_vigencia_fim", System.Data.SqlDbType.DateTime, myVigencia_Fim, false);
            objSP.Adicionar_Parametro("@conts_valor_hora", System.Data.SqlDbType.Float, myValor_Hora, false);
            objSP.Adicionar_Parametro("@conts_km", System.Data.SqlDbType.Int, mykm, false);
            objSP.Adicionar_Parametro("@conts_valor_km", System.Data.SqlDbType.Float, myValor_km, false);
            objSP.Adicionar_Parametro("@conts_valor_contrato", System.Data.SqlDbType.Float, myValor_Contrato, false);
            objSP.Adicionar_Parametro("@conts_valor_pedagio", System.Data.SqlDbType.Float, myValor_Pedagio, false);
            objSP.Adicionar_Parametro("@conts_tempo_minimo", System.Data.SqlDbType.Float, myTempo_Minimo, false);
            objSP.Adicionar_Parametro("@conts_tempo_deslocamento", System.Data.SqlDbType.Float, myTempo_Deslocamento, false);
            objSP.Adicionar_Parametro("@conts_periodo_renovacao", System.Data.SqlDbType.Int, myPeriodo_Renovacao, false);
            objSP.Adicionar_Parametro("@conts_observacoes", System.Data.SqlDbType.VarChar, myObservacoes, false);

            // A failure is rethrown translated before the ID check, so a failed insert leaves ID
            // blank and a later Salvar inserts again.
            try { myConexao.Executar_Stored_Procedure(objSP); }
            catch (Exception exErro) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro); }
            // ID is still blank only after an insert; the value returned through @chave becomes
            // the ID, so a return of 17 gives "17", and the object is marked as loaded.
            if (string.IsNullOrWhiteSpace(myID)) //Quando inserir recupera o ID gerado
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }


        /// <summary>
        /// Método Carregar.
        /// 
        /// Esse método carrega um objeto de contrato através do ID.
        /// </summary>
        public bool Carregar()
        {
            // Rejects a blank or whitespace-only ID before touching the database.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            CALTARIX.Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Servico_Carregar_ID");
            objSP.Adicionar_Parametro("@conts_id", System.Data.SqlDbType.Int, myID, false);
            try { myConexao.Carregar_Stored_Procedure(objSP); }
            catch (Exception exErro) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro); }
            // Only row 0 is applied; with no rows the fields stay as they were and false is
            // returned. The count is taken before the DataSet is disposed.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        #endregion

        #endregion

        #region "Métodos Privados"


        private void _Carregar_Campos(DataSet dsQry)
        {
            // Flags the object as loaded, then copies row 0; the caller must make sure that row
            // exists.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["conts_id"].ToString();
	        myCliente_Id = dsQry.Tables[0].Rows[0]["conts_cust_fkey"].ToString();
            // Clears the cached client so the Cliente getter loads the one matching the key just
            // read, not one tied to an earlier key.
            myCliente = null;
	        myNumero = dsQry.Tables[0].Rows[0]["conts_numero"].ToString();
	        myDescricao = dsQry.Tables[0].Rows[0]["conts_descricao"].ToString();
	        // Direct casts: both vigencia columns must hold DateTime values, and a DBNull throws
	        // InvalidCastException.
	        myVigencia_Inicio = (DateTime)dsQry.Tables[0].Rows[0]["conts_vigencia_inicio"];
	        myVigencia_Fim = (DateTime)dsQry.Tables[0].Rows[0]["conts_vigencia_fim"];
	        // Convert.ToDecimal accepts the double that a Float column returns, and throws
	        // InvalidCastException on DBNull.
	        myValor_Hora = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_hora"]);
	        mykm = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conts_km"]);
	        myValor_km = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_km"]);
	        myValor_Contrato = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_contrato"]);
	        myValor_Pedagio = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_pedagio"]);
	        myTempo_Minimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_tempo_minimo"]);
	        myTempo_Deslocamento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_tempo_deslocamento"]);
	        myPeriodo_Renovacao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conts_periodo_renovacao"]);
	        // ToString turns a DBNull observacoes into an empty string rather than failing.
	        myObservacoes = dsQry.Tables[0].Rows[0]["conts_observacoes"].ToString();
	    }

        #endregion
    }

    
}

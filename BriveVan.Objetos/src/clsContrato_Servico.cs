/*
 * Holds a service contract for a client and reads and writes it through stored procedures on the
 * inherited connection. Salvar inserts when the ID is blank and takes the new key from the return
 * parameter; otherwise it updates by ID. Carregar loads one row by ID, and _Carregar_Campos copies
 * its columns straight into the backing fields. The client is held as a key string plus a
 * clsCliente object that is loaded on first read of Cliente. That load uses the shared open
 * connection, or else a temporary one that is closed afterwards. Money and time amounts are kept
 * as decimal in memory but sent to the procedures as SQL float.
 */
using System;
using System.Data;

using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsContrato_Servico : ClasseBase
    {
        /// <summary>
        /// Held as text, but sent where the procedures take an Int, so it is expected to be the
        /// numeric key returned on insert.
        /// </summary>
        private string myID = string.Empty;
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        /// <summary>
        /// Client key saved as conts_cust_fkey. It can be set directly or through the Cliente
        /// setter.
        /// </summary>
        private string myCliente_Id = string.Empty;
        public string Cliente_Id
        {
            get
            {
                return myCliente_Id;
            }
            set
            {
                myCliente_Id = value;
            }
        }

        private string myNumero = string.Empty;
        public string Numero
        {
            get
            {
                return myNumero;
            }
            set
            {
                myNumero = value;
            }
        }

        private string myDescricao = string.Empty;
        public string Descricao
        {
            get
            {
                return myDescricao;
            }
            set
            {
                myDescricao = value;
            }
        }

        /// <summary>
        /// DateTime.MinValue marks a start date that has not been loaded or assigned.
        /// </summary>
        private DateTime myVigencia_Inicio = DateTime.MinValue;
        public DateTime Vigencia_Inicio
        {
            get
            {
                return myVigencia_Inicio;
            }
            set
            {
                myVigencia_Inicio = value;
            }
        }

        /// <summary>
        /// DateTime.MinValue marks an end date that has not been loaded or assigned.
        /// </summary>
        private DateTime myVigencia_Fim = DateTime.MinValue;
        public DateTime Vigencia_Fim
        {
            get
            {
                return myVigencia_Fim;
            }
            set
            {
                myVigencia_Fim = value;
            }
        }

        /// <summary>
        /// Saved as SqlDbType.Float and read back through Convert.ToDecimal, so the value
        /// round-trips through floating point.
        /// </summary>
        private Decimal myValor_Hora;
        public Decimal Valor_Hora
        {
            get
            {
                return myValor_Hora;
            }
            set
            {
                myValor_Hora = value;
            }
        }

        /// <summary>
        /// Integer distance, saved as SqlDbType.Int, separate from the decimal price per unit in
        /// Valor_km.
        /// </summary>
        private int mykm;
        public int km
        {
            get
            {
                return mykm;
            }
            set
            {
                mykm = value;
            }
        }

        private Decimal myValor_km;
        public Decimal Valor_km
        {
            get
            {
                return myValor_km;
            }
            set
            {
                myValor_km = value;
            }
        }

        /// <summary>
        /// Like the other amounts, stored as Float and converted back to decimal when loaded.
        /// </summary>
        private Decimal myValor_Contrato;
        public Decimal Valor_Contrato
        {
            get
            {
                return myValor_Contrato;
            }
            set
            {
                myValor_Contrato = value;
            }
        }

        private Decimal myValor_Pedagio;
        public Decimal Valor_Pedagio
        {
            get
            {
                return myValor_Pedagio;
            }
            set
            {
                myValor_Pedagio = value;
            }
        }

        /// <summary>
        /// Time amounts are decimals too, so fractional values such as 1.5 can be stored.
        /// </summary>
        private Decimal myTempo_Minimo;
        public Decimal Tempo_Minimo
        {
            get
            {
                return myTempo_Minimo;
            }
            set
            {
                myTempo_Minimo = value;
            }
        }

        private Decimal myTempo_Deslocamento;
        public Decimal Tempo_Deslocamento
        {
            get
            {
                return myTempo_Deslocamento;
            }
            set
            {
                myTempo_Deslocamento = value;
            }
        }

        private int myPeriodo_Renovacao;
        public int Periodo_Renovacao
        {
            get
            {
                return myPeriodo_Renovacao;
            }
            set
            {
                myPeriodo_Renovacao = value;
            }
        }

        private string myObservacoes = string.Empty;
        public string Observacoes
        {
            get
            {
                return myObservacoes;
            }
            set
            {
                myObservacoes = value;
            }
        }

        /// <summary>
        /// Cached client object. It is null until Cliente is first read, and _Carregar_Campos sets
        /// it back to null after a load.
        /// </summary>
        private clsCliente myCliente;
        public clsCliente Cliente
        {
            get
            {
                // Loads only when nothing is cached and the key is not null.
                if (myCliente == null && myCliente_Id != null)
                {
                    // An open shared connection is reused. Otherwise the client gets its own
                    // connection from the connection string, and that connection is closed right
                    // after loading.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
            // Caches the given client and copies its ID into the key, so Salvar sends that
            // client's key. The ID copied is the one the client has at the moment of assignment.
            set
            {
                myCliente = value;
                myCliente_Id = myCliente.ID;
            }
        }

        #region Construtor
        public clsContrato_Servico() : base(null)
        {

        }
        public clsContrato_Servico(clsSessao objSessao)
            : base(objSessao)
        {
            
        }

        public clsContrato_Servico(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            
        }

        public clsContrato_Servico(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            
        }
        #endregion

        #region Métodos

        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID)) // Inserir
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else // Atualizar
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, myID, false);
            }
            // The client key is sent as Char exactly as held, including an empty string when no
            // client was set.
            objSP.Adicionar_Parametro("@conts_cust_fkey", SqlDbType.Char, myCliente_Id, false);
            objSP.Adicionar_Parametro("@conts_numero", SqlDbType.VarChar, myNumero, false);
            objSP.Adicionar_Parametro("@conts_descricao", SqlDbType.VarChar, myDescricao, false);
            objSP.Adicionar_Parametro("@conts_vigencia_inicio", SqlDbType.DateTime, myVigencia_Inicio, false);
            objSP.Adicionar_Parametro("@conts_vigencia_fim", SqlDbType.DateTime, myVigencia_Fim, false);
            // Decimal amounts go out as SqlDbType.Float, and Convert.ToDecimal turns them back
            // into decimals in _Carregar_Campos.
            objSP.Adicionar_Parametro("@conts_valor_hora", SqlDbType.Float, myValor_Hora, false);
            objSP.Adicionar_Parametro("@conts_km", SqlDbType.Int, mykm, false);
            objSP.Adicionar_Parametro("@conts_valor_km", SqlDbType.Float, myValor_km, false);
            objSP.Adicionar_Parametro("@conts_valor_contrato", SqlDbType.Float, myValor_Contrato, false);
            objSP.Adicionar_Parametro("@conts_valor_pedagio", SqlDbType.Float, myValor_Pedagio, false);
            objSP.Adicionar_Parametro("@conts_tempo_minimo", SqlDbType.Float, myTempo_Minimo, false);
            objSP.Adicionar_Parametro("@conts_tempo_deslocamento", SqlDbType.Float, myTempo_Deslocamento, false);
            objSP.Adicionar_Parametro("@conts_periodo_renovacao", SqlDbType.Int, myPeriodo_Renovacao, false);
            objSP.Adicionar_Parametro("@conts_observacoes", SqlDbType.VarChar, myObservacoes, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // myID is still blank only on the insert path. There the returned key becomes the ID
            // (a return of 7 gives "7") and the contract counts as loaded, so a later Salvar
            // updates.
            if (string.IsNullOrWhiteSpace(myID)) // Inserir
            {
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Returns false when no row matches and leaves the fields unchanged. A blank ID throws
        /// before any query. The DataSet is disposed before returning.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Servico_Carregar_ID");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            bool retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return retorno;
        }

        /// <summary>
        /// Reads only the first row of the first table. The vigência columns are cast directly to
        /// DateTime, so they must hold dates. Clearing myCliente makes the next read of Cliente
        /// load the client for the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["conts_id"].ToString();
            myCliente_Id = dsQry.Tables[0].Rows[0]["conts_cust_fkey"].ToString();
            myCliente = null;
            myNumero = dsQry.Tables[0].Rows[0]["conts_numero"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["conts_descricao"].ToString();
            myVigencia_Inicio = (DateTime)(dsQry.Tables[0].Rows[0]["conts_vigencia_inicio"]);
            myVigencia_Fim = (DateTime)(dsQry.Tables[0].Rows[0]["conts_vigencia_fim"]);
            myValor_Hora = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_hora"]);
            mykm = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conts_km"]);
            myValor_km = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_km"]);
            myValor_Contrato = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_contrato"]);
            myValor_Pedagio = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_valor_pedagio"]);
            myTempo_Minimo = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_tempo_minimo"]);
            myTempo_Deslocamento = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["conts_tempo_deslocamento"]);
            myPeriodo_Renovacao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conts_periodo_renovacao"]);
            myObservacoes = dsQry.Tables[0].Rows[0]["conts_observacoes"].ToString();
        }
        #endregion
    }
}

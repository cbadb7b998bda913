/*
 * Holds one event recorded against a service contract and persists it through stored procedures.
 * The event carries start and end times, hour figures, kilometres with a unit value, tolls, other
 * charges and a discount. It links to three records by key: Salvar sends the contract and
 * event-type keys, while the client key is only filled from the row read by Carregar. Each linked
 * object is loaded lazily by its property on first read and cached until _Carregar_Campos clears
 * it. Salvar inserts when ID is blank and updates otherwise, keeping the new key after an insert.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsContrato_Servico_Evento : ClasseBase
    {
        #region Propriedades
        private string myID = string.Empty;
        public string ID { get => myID; set => myID = value; }
        private string myContrato_Servico_id = string.Empty;
        /// <summary>
        /// Cached contract. The Contrato_Servico getter or setter fills it, and _Carregar_Campos
        /// clears it.
        /// </summary>
        private clsContrato_Servico myContrato_Servico = null;
        public clsCliente Cliente
        {
            get
            {
                // Loads when nothing is cached and the key differs from the empty string. A null
                // key also passes this test, and the client's Carregar then throws for the blank
                // ID.
                if ((myCliente == null) && myCliente_id != string.Empty)
                {
                    // Shares the event's connection when it is open. Otherwise the client uses a
                    // separate connection from the same string and closes it after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCliente_id;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCliente_id;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                myCliente = value;
                // value must not be null, because its ID is copied at once into myCliente_id.
                myCliente_id = myCliente.ID;
            }
        }

        public string Contrato_Servico_id { get => myContrato_Servico_id; set => myContrato_Servico_id = value; }
        public clsContrato_Servico Contrato_Servico
        {
            get
            {
                // Same lazy pattern as Cliente. The first read with a key loads the contract, and
                // later reads return the cached one even if Contrato_Servico_id has since changed.
                if ((myContrato_Servico == null) && myContrato_Servico_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myContrato_Servico = new clsContrato_Servico(mySessao, myConexao);
                        myContrato_Servico.ID = myContrato_Servico_id;
                        // The result of Carregar is ignored, so a key with no matching row yields
                        // a contract that holds only that ID.
                        myContrato_Servico.Carregar();
                    }
                    else
                    {
                        myContrato_Servico = new clsContrato_Servico(mySessao, myConexao.String_Conexao);
                        myContrato_Servico.ID = myContrato_Servico_id;
                        myContrato_Servico.Carregar();
                        // The connection opened for this load is closed so that reading the
                        // property leaves no extra connection open.
                        myContrato_Servico.Conexao.Fechar();
                    }
                }
                return myContrato_Servico;
            }
            set
            {
                myContrato_Servico = value;
                // value must not be null, because its ID becomes the key that Salvar sends.
                myContrato_Servico_id = myContrato_Servico.ID;
            }
        }

        private string myTipo_Servico_Evento_id = string.Empty;
        private clsTipo_Servico_Evento myTipo_Servico_Evento = null;
        public string Tipo_Evento_Servico_id { get => myTipo_Servico_Evento_id; set => myTipo_Servico_Evento_id = value; }
        public clsTipo_Servico_Evento Tipo_Servico_Evento
        {
            get
            {
                // Loads the event type on the first read that has a key. It reuses the open
                // connection, or opens its own and then closes it.
                if ((myTipo_Servico_Evento == null) && myTipo_Servico_Evento_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Servico_Evento = new clsTipo_Servico_Evento(mySessao, myConexao);
                        myTipo_Servico_Evento.ID = myTipo_Servico_Evento_id;
                        myTipo_Servico_Evento.Carregar();
                    }
                    else
                    {
                        myTipo_Servico_Evento = new clsTipo_Servico_Evento(mySessao, myConexao.String_Conexao);
                        myTipo_Servico_Evento.ID = myTipo_Servico_Evento_id;
                        myTipo_Servico_Evento.Carregar();
                        myTipo_Servico_Evento.Conexao.Fechar();
                    }
                }
                return myTipo_Servico_Evento;
            }
            set
            {
                myTipo_Servico_Evento = value;
                // value must not be null, since its ID is copied straight into the key field.
                myTipo_Servico_Evento_id = myTipo_Servico_Evento.ID;
            }
        }
        private string myDescricao = string.Empty;
        public string Descricao { get => myDescricao; set => myDescricao = value; }
        private DateTime myData_Hora_Inicio = DateTime.MinValue;
        public DateTime Data_Hora_Inicio { get => myData_Hora_Inicio; set => myData_Hora_Inicio = value; }
        private DateTime myData_Hora_Termino = DateTime.MinValue;
        public DateTime Data_Hora_Termino { get => myData_Hora_Termino; set => myData_Hora_Termino = value; }
        /// <summary>
        /// The hour and money figures are stored as given. This class does not derive any of them
        /// from the times, km or unit values.
        /// </summary>
        private double myHora_Subtotal = 0;
        public double Hora_Subtotal { get => myHora_Subtotal; set => myHora_Subtotal = value; }
        private double myHora_Desconto = 0;
        public double Hora_Desconto { get => myHora_Desconto; set => myHora_Desconto = value; }
        private double myHora_Banco = 0;
        public double Hora_Banco { get => myHora_Banco; set => myHora_Banco = value; }
        private double myHora_Valor = 0;
        public double Hora_Valor { get => myHora_Valor; set => myHora_Valor = value; }
        private int mykm = 0;
        public int km { get => mykm; set => mykm = value; }
        private double mykm_Valor_Unitario = 0;
        public double km_Valor_Unitario { get => mykm_Valor_Unitario; set => mykm_Valor_Unitario = value; }
        private double myValor_Pedagio = 0;
        public double Valor_Pedagio { get => myValor_Pedagio; set => myValor_Pedagio = value; }
        private double myValor_Outros = 0;
        public double Valor_Outros { get => myValor_Outros; set => myValor_Outros = value; }

        private double myValor_Desconto = 0;
        public double Valor_Desconto { get => myValor_Desconto; set => myValor_Desconto = value; }

        /// <summary>
        /// Client key. Salvar does not send it, so only the cust_pkey column read by Carregar or a
        /// caller fills it, and a value set here is not written to the database.
        /// </summary>
        private string myCliente_id = string.Empty;
        private clsCliente myCliente = null;
        public string Cliente_id { get => myCliente_id; set => myCliente_id = value; }
        #endregion
        #region Métodos
        public clsContrato_Servico_Evento() : base(null) { }
        public clsContrato_Servico_Evento(clsSessao objSessao) : base(objSessao) { }
        public clsContrato_Servico_Evento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsContrato_Servico_Evento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Inserts when ID is blank and otherwise updates the row with that ID. Every listed field
        /// is sent each time, so an update replaces all of them with the in-memory values.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Evento_Salvar_Inserir");
                // @chave carries the key generated by the insert procedure back after execution.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Evento_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@ctrse_id", SqlDbType.Int, myID, false);
            }
            // Both link keys go as Int parameters built from their string fields. The client key
            // is not among the parameters.
            objSP.Adicionar_Parametro("@ctrse_conts_id", SqlDbType.Int, myContrato_Servico_id, false);
            objSP.Adicionar_Parametro("@ctrse_tpevs_fkey", SqlDbType.Int, myTipo_Servico_Evento_id, false);
            objSP.Adicionar_Parametro("@ctrse_descricao", SqlDbType.VarChar, myDescricao);
            objSP.Adicionar_Parametro("@ctrse_data_hora_inicio", SqlDbType.DateTime, myData_Hora_Inicio);
            objSP.Adicionar_Parametro("@ctrse_data_hora_termino", SqlDbType.DateTime, myData_Hora_Termino);
            objSP.Adicionar_Parametro("@ctrse_hora_subtotal", SqlDbType.Float, myHora_Subtotal);
            objSP.Adicionar_Parametro("@ctrse_hora_desconto", SqlDbType.Float, myHora_Desconto);
            objSP.Adicionar_Parametro("@ctrse_hora_banco", SqlDbType.Float, myHora_Banco);
            objSP.Adicionar_Parametro("@ctrse_hora_valor", SqlDbType.Float, myHora_Valor);
            objSP.Adicionar_Parametro("@ctrse_km", SqlDbType.Int, mykm);
            objSP.Adicionar_Parametro("@ctrse_km_valor_unitario", SqlDbType.Float, mykm_Valor_Unitario);
            objSP.Adicionar_Parametro("@ctrse_valor_pedagio", SqlDbType.Float, myValor_Pedagio);
            objSP.Adicionar_Parametro("@ctrse_valor_outros", SqlDbType.Float, myValor_Outros);
            objSP.Adicionar_Parametro("@ctrse_valor_desconto", SqlDbType.Float, myValor_Desconto);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception err)
            {
                // Errors are translated and rethrown before the ID step, so a failed insert leaves
                // ID blank and the next call inserts again.
                throw Erros.Traduzir_Erro(err);
            }
            if (string.IsNullOrWhiteSpace(myID))
            {
                // Runs only on insert. The new key becomes ID and the object counts as loaded, so
                // the next Salvar updates instead of inserting again.
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Throws for a blank ID. Otherwise it runs the load procedure and returns whether a row
        /// came back. Fields are copied only when a row exists, so a missing row leaves the object
        /// as it was.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Servico_Evento_Carregar_ID");
            objSP.Adicionar_Parametro("@ctrse_id", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The count is read before the data set is disposed.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Fills every field from the first row. Text and key columns use ToString, so NULL becomes
        /// an empty string. The dates need a real DateTime, and the Convert calls fail on NULL.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["ctrse_id"].ToString();
            myContrato_Servico_id = dsQry.Tables[0].Rows[0]["ctrse_conts_id"].ToString();
            // Each cached linked object is cleared right after its key is replaced, so the getters
            // load the records that match the new keys.
            myContrato_Servico = null;
            myTipo_Servico_Evento_id = dsQry.Tables[0].Rows[0]["ctrse_tpevs_fkey"].ToString();
            myTipo_Servico_Evento = null;
            myDescricao = dsQry.Tables[0].Rows[0]["ctrse_descricao"].ToString();
            myData_Hora_Inicio = (DateTime)dsQry.Tables[0].Rows[0]["ctrse_data_hora_inicio"];
            myData_Hora_Termino = (DateTime)dsQry.Tables[0].Rows[0]["ctrse_data_hora_termino"];
            myHora_Subtotal = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ctrse_hora_subtotal"]);
            myHora_Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ctrse_hora_desconto"]);
            myHora_Banco = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ctrse_hora_banco"]);
            myHora_Valor = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ctrse_hora_valor"]);
            mykm = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrse_km"]);
            mykm_Valor_Unitario = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ctrse_km_valor_unitario"]);
            myValor_Pedagio = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ctrse_valor_pedagio"]);
            myValor_Outros = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ctrse_valor_outros"]);
            myValor_Desconto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["ctrse_valor_desconto"]);
            // The client key comes from cust_pkey, a column outside the ctrse_ set, so the load
            // procedure must return it alongside the event row or this line throws.
            myCliente_id = dsQry.Tables[0].Rows[0]["cust_pkey"].ToString();
            myCliente = null;
        }

        #endregion
    }
}

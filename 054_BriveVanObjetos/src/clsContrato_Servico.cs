/*
 * Holds one service contract record in memory and moves it to and from the database through stored
 * procedures. Salvar sends every field, choosing the insert procedure when ID is blank and the
 * update procedure otherwise. After an insert it keeps the generated key, so the next Salvar
 * updates that row. Carregar fetches the row for the current ID and hands it to _Carregar_Campos,
 * which overwrites the fields and drops the cached client. The Cliente property loads the related
 * client lazily from Cliente_Id on first read, using the session and connection kept by
 * ClasseBase.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsContrato_Servico : ClasseBase
    {
        #region Propriedades
        private string myID = string.Empty;
        public string ID { get => myID; set => myID = value; }
        /// <summary>
        /// Cached client object. It stays null until the Cliente getter loads it or a caller
        /// assigns one, and _Carregar_Campos sets it back to null so an earlier client is not kept
        /// after a reload.
        /// </summary>
        private clsCliente myCliente = null;
        private string myCliente_Id = string.Empty;
        public string Cliente_Id { get => myCliente_Id; set => myCliente_Id = value; }
        private string myNumero = string.Empty;
        public string Numero { get => myNumero; set => myNumero = value; }
        private string myDescricao = string.Empty;
        public string Descricao { get => myDescricao; set => myDescricao = value; }
        /// <summary>
        /// Both dates start at DateTime.MinValue, and Salvar sends whatever value they hold at the
        /// time.
        /// </summary>
        private DateTime myVigencia_Inicio = DateTime.MinValue;
        public DateTime Vigencia_Inicio { get => myVigencia_Inicio; set => myVigencia_Inicio = value; }
        private DateTime myVigencia_Fim = DateTime.MinValue;
        public DateTime Vigencia_Fim { get => myVigencia_Fim; set => myVigencia_Fim = value; }
        private double myValor_Hora = 0;
        public double Valor_Hora { get => myValor_Hora; set => myValor_Hora = value; }
        private int mykm = 0;
        public int km { get => mykm; set => mykm = value; }
        private double myValor_km = 0;
        public double Valor_km { get => myValor_km; set => myValor_km = value; }
        private double myValor_Contrato = 0;
        public double Valor_Contrato { get => myValor_Contrato; set => myValor_Contrato = value; }
        private double myValor_Pedagio = 0;
        public double Valor_Pedagio { get => myValor_Pedagio; set => myValor_Pedagio = value; }
        private double myTempo_Minimo = 0;
        public double Tempo_Minimo { get => myTempo_Minimo; set => myTempo_Minimo = value; }
        private double myTempo_Deslocamento = 0;
        public double Tempo_Deslocamento { get => myTempo_Deslocamento; set => myTempo_Deslocamento = value; }
        private int myPeriodo_Renovacao = 0;
        public int Periodo_Renovacao { get => myPeriodo_Renovacao; set => myPeriodo_Renovacao = value; }
        private string myObservacoes = string.Empty;
        public string Observacoes { get => myObservacoes; set => myObservacoes = value; }
        public clsCliente Cliente
        {
            get
            {
                // Loads only on the first read that has a key. Later reads return the cached
                // object, and a blank Cliente_Id gives null.
                if (myCliente == null && !string.IsNullOrEmpty(myCliente_Id))
                {
                    // When the contract's connection is already open, the client shares it instead
                    // of opening another.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCliente_Id;
                        // The bool from Carregar is not checked. If no row matches, the client is
                        // still cached with only its ID set.
                        myCliente.Carregar();
                    }
                    else
                    {
                        // Otherwise the client gets its own connection built from the same
                        // connection string, and that connection is closed once the client is
                        // loaded.
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCliente_Id;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                // value must not be null, because its ID is read straight away to keep Cliente_Id
                // in step.
                myCliente = value;
                myCliente_Id = myCliente.ID;
            }
        }
        #endregion
        #region Métodos
        public clsContrato_Servico() : base(null) { }
        public clsContrato_Servico(clsSessao objSessao) : base(objSessao) { }
        public clsContrato_Servico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsContrato_Servico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Writes the contract. A blank or whitespace ID means insert, and any other ID updates
        /// that row. Every field is sent on both paths, so an update overwrites each column with
        /// the current in-memory value.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Salvar_Inserir");
                // The insert procedure hands the new key back through @chave, which is read after
                // execution.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsContrato_Servico_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, myID, false);
            }
            objSP.Adicionar_Parametro("@conts_cust_fkey", SqlDbType.Char, myCliente_Id, false);
            objSP.Adicionar_Parametro("@conts_numero", SqlDbType.VarChar, myNumero);
            objSP.Adicionar_Parametro("@conts_descricao", SqlDbType.VarChar, myDescricao);
            objSP.Adicionar_Parametro("@conts_vigencia_inicio", SqlDbType.DateTime, myVigencia_Inicio);
            objSP.Adicionar_Parametro("@conts_vigencia_fim", SqlDbType.DateTime, myVigencia_Fim);
            objSP.Adicionar_Parametro("@conts_valor_hora", SqlDbType.Float, myValor_Hora);
            objSP.Adicionar_Parametro("@conts_km", SqlDbType.Int, mykm);
            objSP.Adicionar_Parametro("@conts_valor_km", SqlDbType.Float, myValor_km);
            objSP.Adicionar_Parametro("@conts_valor_contrato", SqlDbType.Float, myValor_Contrato);
            objSP.Adicionar_Parametro("@conts_valor_pedagio", SqlDbType.Float, myValor_Pedagio);
            objSP.Adicionar_Parametro("@conts_tempo_minimo", SqlDbType.Float, myTempo_Minimo);
            objSP.Adicionar_Parametro("@conts_tempo_deslocamento", SqlDbType.Float, myTempo_Deslocamento);
            objSP.Adicionar_Parametro("@conts_periodo_renovacao", SqlDbType.Int, myPeriodo_Renovacao);
            objSP.Adicionar_Parametro("@conts_observacoes", SqlDbType.VarChar, myObservacoes);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception err)
            {
                // Any failure is passed through Erros.Traduzir_Erro and rethrown. ID is then still
                // blank, so calling Salvar again repeats the insert.
                throw Erros.Traduzir_Erro(err);
            }
            if (string.IsNullOrWhiteSpace(myID))
            {
                // Reached only after a successful insert. The new key becomes ID and the object
                // counts as loaded, so the next Salvar takes the update path. For example, a blank
                // ID with key 57 returned leaves ID = "57".
                myID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row exists for ID and false otherwise. On false, the fields keep
        /// their previous values. A blank ID throws before the database is touched.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Servico_Carregar_ID");
            objSP.Adicionar_Parametro("@conts_id", SqlDbType.Int, myID, false);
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
            // The row count is taken before the data set is disposed, so the result does not
            // depend on the disposed object.
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        /// <summary>
        /// Copies the first row only. Text columns go through ToString, so a NULL reads as an empty
        /// string. The DateTime casts and the Convert calls need non-NULL values.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["conts_id"].ToString();
            myCliente_Id = dsQry.Tables[0].Rows[0]["conts_cust_fkey"].ToString();
            // Cleared so that the next Cliente read loads the client for the key just read.
            myCliente = null;
            myNumero = dsQry.Tables[0].Rows[0]["conts_numero"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["conts_descricao"].ToString();
            myVigencia_Inicio = (DateTime)dsQry.Tables[0].Rows[0]["conts_vigencia_inicio"];
            myVigencia_Fim = (DateTime)dsQry.Tables[0].Rows[0]["conts_vigencia_fim"];
            myValor_Hora = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_valor_hora"]);
            mykm = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conts_km"]);
            myValor_km = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_valor_km"]);
            myValor_Contrato = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_valor_contrato"]);
            myValor_Pedagio = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_valor_pedagio"]);
            myTempo_Minimo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_tempo_minimo"]);
            myTempo_Deslocamento = Convert.ToDouble(dsQry.Tables[0].Rows[0]["conts_tempo_deslocamento"]);
            myPeriodo_Renovacao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["conts_periodo_renovacao"]);
            myObservacoes = dsQry.Tables[0].Rows[0]["conts_observacoes"].ToString();
        }

        #endregion
    }
}

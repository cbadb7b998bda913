/*
 * Represents one detail entry of an apontamento: its parent key, start and end times, total
 * minutes, setup and rework flags, and an optional interruption-operation key. Inserir, Encerrar
 * and Atualizar_Inicio_e_Fim write through stored procedures on the inherited connection. Carregar
 * reads a row by ID and hands it to _Carregar_Campos. The parent apontamento and the interruption
 * operation are held only as key strings and are loaded the first time their properties are read.
 * Inserir needs the parent key set first; Carregar, Encerrar and Atualizar_Inicio_e_Fim need ID.
 */
using System;
using sql = CALTARIX.ConexaoSqlClient;
using System.Data;
using CALTARIX.Extensions;


namespace BriveVan.Objetos
{
    public class clsApontamento_Detalhe : ClasseBase
    {      
        public clsApontamento_Detalhe(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsApontamento_Detalhe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsApontamento_Detalhe(clsSessao objSessao, sql objConexao) : base(objSessao, objConexao)
        {
        }
        
        /// <summary>
        /// Parent key as text. Empty means no parent: the Apontamento getter then returns null
        /// without querying, and Guid.Parse in Inserir throws FormatException.
        /// </summary>
        private string myPrmd_Fkey = string.Empty;
        clsApontamento myApontamento = null;

        public clsApontamento Apontamento
        {
            // Loads only when nothing is cached and a key exists, so later reads return the same
            // instance without another query. With an open connection the new object shares it.
            // Otherwise the object is built from the connection string, and its own connection is
            // closed right after Carregar.
            get
            {
                if ((myApontamento == null) && myPrmd_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myApontamento = new clsApontamento(mySessao, myConexao);

                        myApontamento.ID = myPrmd_Fkey;

                        myApontamento.Carregar();
                    }
                    else
                    {
                        myApontamento = new clsApontamento(mySessao, myConexao.String_Conexao);

                        myApontamento.ID = myPrmd_Fkey;

                        myApontamento.Carregar();

                        myApontamento.Conexao.Fechar();
                    }
                }

                return myApontamento;
            }
            // Caches the object and copies its ID as the parent key, so a later Inserir sends this
            // parent. Assigning null throws NullReferenceException when ID is read.
            set
            {
                myApontamento = value;

                myPrmd_Fkey = this.myApontamento.ID;
            }
        }

        public string ID { get; set; } = string.Empty;
        public DateTime Data_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Fim { get; set; } = DateTime.MinValue;
        public int Total_Minutos { get; set; } = 0;
        public bool Eh_Setup { get; set; } = false;

        /// <summary>
        /// Filled only by _Carregar_Campos, and only when the column is non-blank. Inserir does not
        /// send this key.
        /// </summary>
        string myInterrupcao_Oper_Fkey = string.Empty;
        clsOperacao_Fabril myOperacao_Fabril_Paradas = null;
        public bool Eh_Retrabalho { get; set; }= false;

        /// <summary>
        /// Read-only and lazy, using the same open-connection or own-connection choice as
        /// Apontamento, but keyed through Pkey on the operation object.
        /// </summary>
        public clsOperacao_Fabril Motivo_Interrupcao
        {
            get
            {
                if ((myOperacao_Fabril_Paradas == null) && myInterrupcao_Oper_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOperacao_Fabril_Paradas = new clsOperacao_Fabril(mySessao, myConexao);

                        myOperacao_Fabril_Paradas.Pkey = myInterrupcao_Oper_Fkey;

                        myOperacao_Fabril_Paradas.Carregar();
                    }
                    else
                    {
                        myOperacao_Fabril_Paradas = new clsOperacao_Fabril(mySessao, myConexao.String_Conexao);

                        myOperacao_Fabril_Paradas.Pkey = myInterrupcao_Oper_Fkey;

                        myOperacao_Fabril_Paradas.Carregar();

                        myOperacao_Fabril_Paradas.Conexao.Fechar();
                    }
                }

                return myOperacao_Fabril_Paradas;
            }
        }
        
        private void Salvar()
        {

        }

        public void Inserir()
        {
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Detalhe_Inserir");
            objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            objStored.Adicionar_Parametro("@pmdt_prmd_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPrmd_Fkey), false);
            objStored.Adicionar_Parametro("@pmdt_is_setup", SqlDbType.Bit, Convert.ToBoolean(this.Eh_Setup), false);
            objStored.Adicionar_Parametro("@pmdt_is_retrabalho", SqlDbType.Bit, Convert.ToBoolean(this.Eh_Retrabalho), false);
            // DateTime.MinValue marks an unset time and is sent as NULL. For example, a detail
            // that has started but not ended sends its Data_Inicio and NULL for @pmdt_fim.
            if (Data_Inicio != DateTime.MinValue) objStored.Adicionar_Parametro("@pmdt_inicio", SqlDbType.DateTime, this.Data_Inicio, false);
            else objStored.Adicionar_Parametro("@pmdt_inicio", SqlDbType.DateTime, DBNull.Value, false);

            if (Data_Fim != DateTime.MinValue) objStored.Adicionar_Parametro("@pmdt_fim", SqlDbType.DateTime, this.Data_Fim, false);
            else objStored.Adicionar_Parametro("@pmdt_fim", SqlDbType.DateTime, DBNull.Value, false);
            
            // Sent as stored. Nothing here derives it from Data_Inicio and Data_Fim.
            objStored.Adicionar_Parametro("@pmdt_total_minutos", SqlDbType.Int, this.Total_Minutos, false);
            

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);

                this.ID = objStored.Retorno_Valor.ToString();

                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Returns true when a row with this ID exists and the fields were filled; on false every
        /// property is left unchanged. A blank ID throws the translated CampoNaoPreenchido
        /// exception. A non-GUID ID throws FormatException from Guid.Parse, outside the try block.
        /// </summary>
        public bool Carregar()
        {
            CALTARIX.Stored_Procedure objStored;

            //Validando a chave primária
            if (string.IsNullOrWhiteSpace(ID))
            {

                var ex = new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID");

                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));
            }

            objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Detalhe_Carregar_ID");

            objStored.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);

            }
            catch (Exception ex)
            {

                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));

            }
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            var vRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The row has already been copied into the properties, so the DataSet is released
            // here.
            objStored.Retorno_DataSet.Dispose();

            objStored = null;

            return (vRetorno);
        }


        /// <summary>
        /// Reads only the first row of the first table. Carregar calls this only after checking
        /// that at least one row exists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["pmdt_pkey"].ToString();
            myPrmd_Fkey = dsQry.Tables[0].Rows[0]["pmdt_prmd_fkey"].ToString();
            // A NULL start time maps back to DateTime.MinValue, matching what Inserir sends as
            // NULL.
            if (dsQry.Tables[0].Rows[0]["pmdt_inicio"] != DBNull.Value) Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pmdt_inicio"]);
            else Data_Inicio = DateTime.MinValue;
            // The end time is read back through its string form and parsed by Convert.ToDateTime,
            // which uses the current culture. The result therefore depends on the text format of
            // the date.
            if (!dsQry.Tables[0].Rows[0]["pmdt_fim"].ToString().IsNullOrWhiteSpace()) Data_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pmdt_fim"].ToString());
            else Data_Fim = DateTime.MinValue;

            // Convert.ToInt32 throws InvalidCastException on DBNull, so this column must be
            // non-NULL.
            Total_Minutos = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pmdt_total_minutos"]);

            // Parsed from text: a bit column prints as "True" or "False", which Convert.ToBoolean
            // accepts. A NULL prints as an empty string and throws FormatException.
            Eh_Setup = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pmdt_is_setup"].ToString());
            // A blank column leaves any key already held, and an already cached Motivo_Interrupcao
            // is not reset here.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["pmdt_interrupcao_oper_fkey"].ToString())) myInterrupcao_Oper_Fkey = dsQry.Tables[0].Rows[0]["pmdt_interrupcao_oper_fkey"].ToString();
            Eh_Retrabalho = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["pmdt_is_retrabalho"]); 
        }


        /// <summary>
        /// Sends only the key, so what "ending" changes is decided by the procedure. The local
        /// Data_Fim and Total_Minutos stay as they were until Carregar is called again.
        /// </summary>
        public void Encerrar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                var ex = new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID");
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Detalhe_Encerrar");
            objStored.Adicionar_Parametro("@pmdt_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            myConexao.Executar_Stored_Procedure(objStored);
        }
        /// <summary>
        /// Both times are sent exactly as given, and the local Data_Inicio and Data_Fim are not
        /// updated. The parameters are typed SQL DateTime, whose range starts in 1753, so
        /// DateTime.MinValue cannot be stored through this method, unlike the NULL mapping in
        /// Inserir.
        /// </summary>
        public void Atualizar_Inicio_e_Fim(DateTime dData_Hora_Inicio, DateTime dData_Hora_Fim)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                var ex = new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID");
                throw (CALTARIX.Exceptions.Erros.Traduzir_Erro(ex));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsApontamento_Detalhe_Atualizar_Inicio_e_Fim");
            objStored.Adicionar_Parametro("@pmdt_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            objStored.Adicionar_Parametro("@Data_Hora_Inicio", SqlDbType.DateTime, dData_Hora_Inicio, false);
            objStored.Adicionar_Parametro("@Data_Hora_Fim", SqlDbType.DateTime, dData_Hora_Fim, false);
            myConexao.Executar_Stored_Procedure(objStored);
        }
    }
}

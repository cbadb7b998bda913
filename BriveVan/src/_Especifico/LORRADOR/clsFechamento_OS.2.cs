/*
 * Keeps one closing record in memory and moves it to and from the database through stored
 * procedures, using the connection held by ClasseBase. Salvar decides between insert and update
 * from whether myID is blank. After an insert it reads the new key back into myID, so a second
 * Salvar on the same instance becomes an update. Carregar reads one record by ID and
 * Carregar_Todos filters by period and Filial_ID; both copy the first row into the fields through
 * _Carregar_Campos. DateTime.MinValue in the two summary dates stands for "no date": Salvar sends
 * it as NULL and _Carregar_Campos turns NULL back into MinValue. The Detalhe property loads the
 * matching clsFechamento_OS_Detalhe on first read, keyed by this record's ID.
 */
using System;
using System.Data;

namespace BriveVan._Especifico.LORRADOR
{
    public class clsFechamento_OS : Objetos.ClasseBase
    {
        /// <summary>
        /// Starts as an empty string, not null, so that Carregar's Trim call works on a new
        /// instance and Salvar treats the instance as a new record to insert.
        /// </summary>
        private string myID = string.Empty;
        /// <summary>
        /// Sent only by the insert branch of Salvar, so changing it on a record that already has an
        /// ID is not written by the update procedure; Carregar_Todos also uses it as a filter.
        /// </summary>
        private string myFilial_ID;
        private DateTime myPeriodo_Inicial;
        private DateTime myPeriodo_Final;
        private string myRegistro_DCF;
        private string mySeq_01_Inicial;
        private string mySeq_01_Final;
        private string mySeq_02_Inicial;
        private string mySeq_02_Final;
        private string mySeq_03_Inicial;
        private string mySeq_03_Final;
        private string myQtd_Selos;
        private string mySeq_01_Inicial_Resumo;
        private string mySeq_01_Final_Resumo;
        /// <summary>
        /// DateTime.MinValue here means "no date"; Salvar sends NULL in that case, and
        /// _Carregar_Campos sets MinValue again when the column comes back empty.
        /// </summary>
        private DateTime mySeq_01_Final_Resumo_Data;
        private string mySeq_01_Qtd_Selos;
        private string mySeq_02_Inicial_Resumo;
        private string mySeq_02_Final_Resumo;
        private string mySeq_03_Inicial_Resumo;
        private string mySeq_03_Final_Resumo;
        /// <summary>
        /// Uses the same MinValue-for-NULL rule as the sequence 01 summary date.
        /// </summary>
        private DateTime mySeq_03_Final_Resumo_Data;
        private string mySeq_03_Qtd_Selos;
        private string mySeq_04_Inicial_Resumo;
        private string mySeq_04_Final_Resumo;
        private string mySeq_OS_Inicial_Resumo;
        private string mySeq_OS_Final_Resumo;
        private string myObservacao;

        /// <summary>
        /// Cache for the Detalhe getter; it stays null until the first read of Detalhe, or until a
        /// value is assigned through the setter.
        /// </summary>
        private clsFechamento_OS_Detalhe myDetalhe = null;


        public string Seq_01_Inicial_Resumo
        {
            get { return mySeq_01_Inicial_Resumo; }
            set { mySeq_01_Inicial_Resumo = value; }
        }

        public string Seq_01_Final_Resumo
        {
            get { return mySeq_01_Final_Resumo; }
            set { mySeq_01_Final_Resumo = value; }
        }

        public DateTime Seq_01_Final_Resumo_Data
        {
            get { return mySeq_01_Final_Resumo_Data; }
            set { mySeq_01_Final_Resumo_Data = value; }
        }

        public string Seq_01_Qtd_Selos
        {
            get { return mySeq_01_Qtd_Selos; }
            set { mySeq_01_Qtd_Selos = value; }
        }

        public string Seq_02_Inicial_Resumo
        {
            get { return mySeq_02_Inicial_Resumo; }
            set { mySeq_02_Inicial_Resumo = value; }
        }

        public string Seq_02_Final_Resumo
        {
            get { return mySeq_02_Final_Resumo; }
            set { mySeq_02_Final_Resumo = value; }
        }

        public string Seq_03_Inicial_Resumo
        {
            get { return mySeq_03_Inicial_Resumo; }
            set { mySeq_03_Inicial_Resumo = value; }
        }

        public string Seq_03_Final_Resumo
        {
            get { return mySeq_03_Final_Resumo; }
            set { mySeq_03_Final_Resumo = value; }
        }

        public DateTime Seq_03_Final_Resumo_Data
        {
            get { return mySeq_03_Final_Resumo_Data; }
            set { mySeq_03_Final_Resumo_Data = value; }
        }

        public string Seq_03_Qtd_Selos
        {
            get { return mySeq_03_Qtd_Selos; }
            set { mySeq_03_Qtd_Selos = value; }
        }

        public string Seq_04_Inicial_Resumo
        {
            get { return mySeq_04_Inicial_Resumo; }
            set { mySeq_04_Inicial_Resumo = value; }
        }

        public string Seq_04_Final_Resumo
        {
            get { return mySeq_04_Final_Resumo; }
            set { mySeq_04_Final_Resumo = value; }
        }

        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public string Filial_ID
        {
            get { return myFilial_ID; }
            set { myFilial_ID = value; }
        }

        public DateTime Periodo_Inicial
        {
            get { return myPeriodo_Inicial; }
            set { myPeriodo_Inicial = value; }
        }

        public DateTime Periodo_Final
        {
            get { return myPeriodo_Final; }
            set { myPeriodo_Final = value; }
        }

        public string Registro_DCF
        {
            get { return myRegistro_DCF; }
            set { myRegistro_DCF = value; }
        }

        public string Seq_01_Inicial
        {
            get { return mySeq_01_Inicial; }
            set { mySeq_01_Inicial = value; }
        }

        public string Seq_01_Final
        {
            get { return mySeq_01_Final; }
            set { mySeq_01_Final = value; }
        }

        public string Seq_02_Inicial
        {
            get { return mySeq_02_Inicial; }
            set { mySeq_02_Inicial = value; }
        }

        public string Seq_02_Final
        {
            get { return mySeq_02_Final; }
            set { mySeq_02_Final = value; }
        }

        public string Seq_03_Inicial
        {
            get { return mySeq_03_Inicial; }
            set { mySeq_03_Inicial = value; }
        }

        public string Seq_03_Final
        {
            get { return mySeq_03_Final; }
            set { mySeq_03_Final = value; }
        }

        public string Qtd_Selos
        {
            get { return myQtd_Selos; }
            set { myQtd_Selos = value; }
        }


        public string Seq_OS_Inicial_Resumo
        {
            get { return mySeq_OS_Inicial_Resumo; }
            set { mySeq_OS_Inicial_Resumo = value; }
        }

        public string Seq_OS_Final_Resumo
        {
            get { return mySeq_OS_Final_Resumo; }
            set { mySeq_OS_Final_Resumo = value; }
        }

        public clsFechamento_OS_Detalhe Detalhe
        {
            get
            {
                // Loads only on the first access; after that the cached object is returned even if
                // myID changes later. Both sides of the single & are always evaluated.
                if ((myDetalhe == null) & (myID != null))
                {
                    // If the shared connection is already open, the detail reuses it so that it
                    // runs on the same connection as this object.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDetalhe = new clsFechamento_OS_Detalhe(mySessao, myConexao);
                        // The detail is loaded by this closing's ID, so the detail procedure is
                        // called with the closing's key.
                        myDetalhe.ID = myID;
                        myDetalhe.Carregar();
                    }
                    else
                    {
                        // Otherwise the detail gets its own connection built from the connection
                        // string, and that connection is closed right after the load. Later
                        // database calls on this detail object therefore run on a closed
                        // connection.
                        myDetalhe = new clsFechamento_OS_Detalhe(mySessao, myConexao.String_Conexao);
                        myDetalhe.ID = myID;
                        myDetalhe.Carregar();
                        myDetalhe.Conexao.Fechar();
                    }
                }
                return myDetalhe;
            }

            set
            {
                myDetalhe = value;
                // Assigning a detail also overwrites this record's ID with the detail's ID, which
                // changes the record that later Salvar, Excluir and Carregar calls act on.
                myID = myDetalhe.ID;
            }
        }

        public string Observacao
        {
            get { return myObservacao; }
            set { myObservacao = value; }
        }

        public clsFechamento_OS(Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public clsFechamento_OS(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsFechamento_OS(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }


        public void Salvar()
        {
            CALTARIX.Stored_Procedure objCmd;
            // A non-blank myID selects the update procedure, keyed by @rfaos_pkey. A blank or
            // whitespace ID selects the insert procedure, which also takes the branch key and
            // returns the new key through @chave.
            if (!string.IsNullOrWhiteSpace(myID))
            {
                objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Salvar_Atualizar");
                // myID is a string but is declared as an Int parameter, so it must hold digits
                // that the database can convert.
                objCmd.Adicionar_Parametro("@rfaos_pkey", SqlDbType.Int, myID, false);
            }
            else
            {
                objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Salvar_Inserir");
                objCmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objCmd.Adicionar_Parametro("@rfaos_site_fkey", SqlDbType.Char, myFilial_ID, false);
            }

            // Every field after this point is sent on both insert and update. Strings that were
            // never set are passed as they are.
            objCmd.Adicionar_Parametro("@rfaos_periodo_inicial", SqlDbType.DateTime, myPeriodo_Inicial, false);
            objCmd.Adicionar_Parametro("@rfaos_periodo_final", SqlDbType.DateTime, myPeriodo_Final, false);
            objCmd.Adicionar_Parametro("@rfaos_registro_dcf", SqlDbType.VarChar, myRegistro_DCF, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_01_inicial", SqlDbType.VarChar, mySeq_01_Inicial, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_01_final", SqlDbType.VarChar, mySeq_01_Final, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_02_inicial", SqlDbType.VarChar, mySeq_02_Inicial, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_02_final", SqlDbType.VarChar, mySeq_02_Final, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_03_inicial", SqlDbType.VarChar, mySeq_03_Inicial, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_03_final", SqlDbType.VarChar, mySeq_03_Final, false);
            objCmd.Adicionar_Parametro("@rfaos_qtd_selos", SqlDbType.VarChar, myQtd_Selos, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_01_inicial_resumo", SqlDbType.VarChar, mySeq_01_Inicial_Resumo, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_01_final_resumo", SqlDbType.VarChar, mySeq_01_Final_Resumo, false);
            // Example: a record whose sequence 01 summary date was never set or loaded keeps
            // DateTime.MinValue, so @rfaos_seq_01_data_resumo goes out as DBNull rather than as a
            // real date.
            if (mySeq_01_Final_Resumo_Data != DateTime.MinValue)
                objCmd.Adicionar_Parametro("@rfaos_seq_01_data_resumo", SqlDbType.DateTime, mySeq_01_Final_Resumo_Data, false);
            else
                objCmd.Adicionar_Parametro("@rfaos_seq_01_data_resumo", SqlDbType.DateTime, System.DBNull.Value, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_01_qtd_resumo", SqlDbType.VarChar, mySeq_01_Qtd_Selos, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_02_inicial_resumo", SqlDbType.VarChar, mySeq_02_Inicial_Resumo, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_02_final_resumo", SqlDbType.VarChar, mySeq_02_Final_Resumo, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_03_inicial_resumo", SqlDbType.VarChar, mySeq_03_Inicial_Resumo, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_03_final_resumo", SqlDbType.VarChar, mySeq_03_Final_Resumo, false);
            if (mySeq_03_Final_Resumo_Data != DateTime.MinValue)
                objCmd.Adicionar_Parametro("@rfaos_seq_03_data_resumo", SqlDbType.DateTime, mySeq_03_Final_Resumo_Data, false);
            else
                objCmd.Adicionar_Parametro("@rfaos_seq_03_data_resumo", SqlDbType.DateTime, System.DBNull.Value, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_03_qtd_resumo", SqlDbType.VarChar, mySeq_03_Qtd_Selos, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_04_inicial_resumo", SqlDbType.VarChar, mySeq_04_Inicial_Resumo, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_04_final_resumo", SqlDbType.VarChar, mySeq_04_Final_Resumo, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_os_inicial_resumo", SqlDbType.VarChar, mySeq_OS_Inicial_Resumo, false);
            objCmd.Adicionar_Parametro("@rfaos_seq_os_final_resumo", SqlDbType.VarChar, mySeq_OS_Final_Resumo, false);
            objCmd.Adicionar_Parametro("@rfaos_Observacao", SqlDbType.VarChar, myObservacao, false);

            try
            {
                // Any database error is rethrown in translated form. In that case the code below
                // does not run, and myID stays as it was.
                myConexao.Executar_Stored_Procedure(objCmd);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            // Only an insert leaves myID blank at this point, so the returned key is stored only
            // for new records. Example: a new record inserted with key 57 ends with myID "57" and
            // is marked as loaded.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objCmd.Retorno_Valor.ToString();
                myCarregado = true;

            }
        }

        public bool Excluir()
        {
            // Deletion needs a key; a blank ID throws a translated CampoNaoPreenchido_Exception
            // before any database call is made.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Excluir_ID");
            objCmd.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objCmd);
                // This method never returns false: it returns true on success, and every failure
                // leaves through the translated exception.
                return true;
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

        }

        public bool Carregar()
        {
            // Trim here requires myID to be non-null; a whitespace-only ID counts as empty and
            // throws the same missing-field exception as Excluir.
            if ((myID.Trim() == string.Empty))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Carregar_ID");
            objCmd.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            bool ret;
            try
            {
                // With Retorno_DataSet, the result rows are read from objCmd.Retorno_DataSet after
                // the call. Only Tables[0] is examined.
                myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            // No matching row leaves every field unchanged. The method then returns false rather
            // than throwing.
            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objCmd.Retorno_DataSet);
            }

            ret = objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the fields have been copied, so the caller gets only
            // the true/false result.
            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;

            return ret;

        }

        /// <summary>
        /// Reads only the first row of the first table. A summary date column that is NULL or empty
        /// resets the field to MinValue.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {

            // The loaded flag is set before any column is read. The period columns go through
            // Convert.ToDateTime, which throws on DBNull, so those two columns must hold values.
            myCarregado = true;
            // Convert.ToString turns DBNull into an empty string, so NULL text columns become ""
            // rather than null.
            myID = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_pkey"]);
            myFilial_ID = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_site_fkey"]);
            myPeriodo_Inicial = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rfaos_periodo_inicial"]);
            myPeriodo_Final = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rfaos_periodo_final"]);

            myRegistro_DCF = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_registro_dcf"]);
            mySeq_01_Inicial = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_01_inicial"]);
            mySeq_01_Final = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_01_final"]);
            mySeq_02_Inicial = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_02_inicial"]);
            mySeq_02_Final = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_02_final"]);
            mySeq_03_Inicial = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_03_inicial"]);
            mySeq_03_Final = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_03_final"]);
            myQtd_Selos = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_qtd_selos"]);

            mySeq_01_Inicial_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_01_inicial_resumo"]);
            mySeq_01_Final_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_01_final_resumo"]);
            // The test works on the text form of the value because DBNull.ToString() is empty;
            // this keeps Convert.ToDateTime from being called on a NULL column.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["rfaos_seq_01_data_resumo"].ToString()))
                mySeq_01_Final_Resumo_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rfaos_seq_01_data_resumo"]);
            else
                mySeq_01_Final_Resumo_Data = DateTime.MinValue;
            mySeq_01_Qtd_Selos = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_01_qtd_resumo"]);
            mySeq_02_Inicial_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_02_inicial_resumo"]); ;
            mySeq_02_Final_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_02_final_resumo"]);
            mySeq_03_Inicial_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_03_inicial_resumo"]);
            mySeq_03_Final_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_03_final_resumo"]);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["rfaos_seq_03_data_resumo"].ToString()))
                mySeq_03_Final_Resumo_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rfaos_seq_03_data_resumo"]);
            else
                mySeq_03_Final_Resumo_Data = DateTime.MinValue;
            mySeq_03_Qtd_Selos = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_03_qtd_resumo"]);
            mySeq_04_Inicial_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_04_inicial_resumo"]);
            mySeq_04_Final_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_04_final_resumo"]);
            // These column names use upper-case OS, while Salvar sends parameters in lower case.
            mySeq_OS_Inicial_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_OS_inicial_resumo"]);
            mySeq_OS_Final_Resumo = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_seq_OS_final_resumo"]);

            myObservacao = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaos_Observacao"]);
        }

        /// <summary>
        /// Filters by Periodo_Inicial, Periodo_Final and Filial_ID, so those three fields must be
        /// set before the call.
        /// </summary>
        public DataSet Carregar_Todos()
        {
            // When the query returns no rows, the caller receives this new DataSet, which has no
            // tables.
            DataSet objDs = new DataSet();

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Carregar");
            objCmd.Adicionar_Parametro("@rfaos_periodo_inicial", System.Data.SqlDbType.DateTime, myPeriodo_Inicial, false);
            objCmd.Adicionar_Parametro("@rfaos_periodo_final", System.Data.SqlDbType.DateTime, myPeriodo_Final, false);
            objCmd.Adicionar_Parametro("@rfaos_site_fkey", System.Data.SqlDbType.VarChar, myFilial_ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            // When rows exist, the first one is also copied into this instance's fields,
            // overwriting ID and the rest. This means a list query changes the current record.
            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objCmd.Retorno_DataSet);
                // Unlike Carregar, this DataSet is not disposed here but handed back to the
                // caller.
                objDs = objCmd.Retorno_DataSet;
            }
            objCmd = null;

            return objDs;
        }
    }
}

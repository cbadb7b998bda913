/*
 * Holds one closing record in private fields behind plain get/set properties and moves it to and
 * from the database through stored procedures on the inherited myConexao. myID steers the flow:
 * Salvar inserts when it is blank and updates otherwise, and it is set by Salvar after an insert,
 * by _Carregar_Campos after any read, and by the Detalhe setter. Carregar and Excluir need an ID
 * first, and Carregar_Todos needs the period and branch fields set first. Detalhe loads the detail
 * record lazily under the same ID. Every database error is rethrown through Erros.Traduzir_Erro.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Data.SqlTypes;

namespace BriveVan._Especifico.LORRADOR
{
    /// <summary>
    /// One closing record: a branch, a date range, seal sequences and summary sequences. An empty
    /// ID means the record has not been saved yet.
    /// </summary>
    public class clsFechamento_OS : ClasseBase
    {
        /// <summary>
        /// Each constructor only forwards to ClasseBase. The connection that myConexao ends up
        /// holding is decided there, and every database method here goes through it.
        /// </summary>
        public clsFechamento_OS(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// The Detalhe getter builds its detail object the same way, from myConexao.String_Conexao,
        /// when the shared connection is not open.
        /// </summary>
        public clsFechamento_OS(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Passing an existing connection lets this record run on a connection another object
        /// already uses. When that connection is open, Detalhe hands it on to the detail object.
        /// </summary>
        public clsFechamento_OS(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Variaveis
        /// <summary>
        /// Sent as Char when a row is inserted and as VarChar when it filters Carregar_Todos.
        /// Salvar's update path does not send it.
        /// </summary>
        private string myFilial_ID;
        /// <summary>
        /// Unlike the two summary dates, the period dates have no MinValue-to-NULL rule. Both are
        /// always sent as they are by Salvar and Carregar_Todos, so they must be set before either
        /// call.
        /// </summary>
        private DateTime myPeriodo_Inicial;
        private DateTime myPeriodo_Final;
        private string myRegistro_DCF;
        private string mySeq_01_Inicial;
        private string mySeq_01_Final;
        private string mySeq_02_Inicial;
        private string mySeq_02_Final;
        private string mySeq_03_Inicial;
        private string mySeq_03_Final;
        /// <summary>
        /// Seal counts are kept and sent as text (VarChar). Nothing here parses or checks them as
        /// numbers.
        /// </summary>
        private string myQtd_Selos;
        /// <summary>
        /// Stays null until the Detalhe getter loads it or a caller assigns one. _Carregar_Campos
        /// never clears it.
        /// </summary>
        private clsFechamento_OS_Detalhe myDetalhe;
        private string mySeq_01_Inicial_Resumo;
        private string mySeq_01_Final_Resumo;
        /// <summary>
        /// DateTime.MinValue marks "no date" both ways: Salvar turns it into NULL, and
        /// _Carregar_Campos turns a NULL column back into it.
        /// </summary>
        private DateTime mySeq_01_Final_Resumo_Data;
        private string mySeq_01_Qtd_Selos;
        private string mySeq_02_Inicial_Resumo;
        private string mySeq_02_Final_Resumo;
        private string mySeq_03_Inicial_Resumo;
        private string mySeq_03_Final_Resumo;
        /// <summary>
        /// Follows the same MinValue-as-NULL rule as the sequence 01 summary date.
        /// </summary>
        private DateTime mySeq_03_Final_Resumo_Data;
        private string mySeq_03_Qtd_Selos;
        private string mySeq_04_Inicial_Resumo;
        private string mySeq_04_Final_Resumo;
        private string mySeq_OS_Inicial_Resumo;
        private string mySeq_OS_Final_Resumo;
        private string myObservacao;
        /// <summary>
        /// Starts empty, not null, so Salvar inserts and Carregar raises the missing-field error
        /// instead of a null reference.
        /// </summary>
        private string myID = string.Empty;
        #endregion

        #region Propriedades

        public string Seq_01_Inicial_Resumo
        {
            get
            {
                return mySeq_01_Inicial_Resumo;
            }

            set
            {
                mySeq_01_Inicial_Resumo = value;
            }
        }

        public string Seq_01_Final_Resumo
        {
            get
            {
                return mySeq_01_Final_Resumo;
            }

            set
            {
                mySeq_01_Final_Resumo = value;
            }
        }

        public DateTime Seq_01_Final_Resumo_Data
        {
            get
            {
                return mySeq_01_Final_Resumo_Data;
            }

            set
            {
                mySeq_01_Final_Resumo_Data = value;
            }
        }

        public string Seq_01_Qtd_Selos
        {
            get
            {
                return mySeq_01_Qtd_Selos;
            }

            set
            {
                mySeq_01_Qtd_Selos = value;
            }
        }

        /// <summary>
        /// The sequence 02 summary has only a start and an end. Unlike sequences 01 and 03, it has
        /// no date or count field.
        /// </summary>
        public string Seq_02_Inicial_Resumo
        {
            get
            {
                return mySeq_02_Inicial_Resumo;
            }

            set
            {
                mySeq_02_Inicial_Resumo = value;
            }
        }

        public string Seq_02_Final_Resumo
        {
            get
            {
                return mySeq_02_Final_Resumo;
            }

            set
            {
                mySeq_02_Final_Resumo = value;
            }
        }

        public string Seq_03_Inicial_Resumo
        {
            get
            {
                return mySeq_03_Inicial_Resumo;
            }

            set
            {
                mySeq_03_Inicial_Resumo = value;
            }
        }

        public string Seq_03_Final_Resumo
        {
            get
            {
                return mySeq_03_Final_Resumo;
            }

            set
            {
                mySeq_03_Final_Resumo = value;
            }
        }

        public DateTime Seq_03_Final_Resumo_Data
        {
            get
            {
                return mySeq_03_Final_Resumo_Data;
            }

            set
            {
                mySeq_03_Final_Resumo_Data = value;
            }
        }

        public string Seq_03_Qtd_Selos
        {
            get
            {
                return mySeq_03_Qtd_Selos;
            }

            set
            {
                mySeq_03_Qtd_Selos = value;
            }
        }

        /// <summary>
        /// Sequence 04 exists only as a summary range. There are no Seq_04_Inicial or Seq_04_Final
        /// seal fields.
        /// </summary>
        public string Seq_04_Inicial_Resumo
        {
            get
            {
                return mySeq_04_Inicial_Resumo;
            }

            set
            {
                mySeq_04_Inicial_Resumo = value;
            }
        }

        public string Seq_04_Final_Resumo
        {
            get
            {
                return mySeq_04_Final_Resumo;
            }

            set
            {
                mySeq_04_Final_Resumo = value;
            }
        }

        /// <summary>
        /// Kept as text but always sent to the procedures as an Int parameter, so it must hold a
        /// numeric key such as "42". Blank means not yet saved.
        /// </summary>
        public string ID 
        { 
            get { return myID; } 
            set { myID = value; } 
        }

        /// <summary>
        /// Changing this after a record is saved has no effect on the stored row, because only the
        /// insert sends the branch.
        /// </summary>
        public string Filial_ID
        {
            get
            {
                return myFilial_ID;
            }

            set
            {
                myFilial_ID = value;
            }
        }

        public DateTime Periodo_Inicial
        {
            get
            {
                return myPeriodo_Inicial;
            }

            set
            {
                myPeriodo_Inicial = value;
            }
        }

        public DateTime Periodo_Final
        {
            get
            {
                return myPeriodo_Final;
            }

            set
            {
                myPeriodo_Final = value;
            }
        }

        public string Registro_DCF
        {
            get
            {
                return myRegistro_DCF;
            }

            set
            {
                myRegistro_DCF = value;
            }
        }

        public string Seq_01_Inicial
        {
            get
            {
                return mySeq_01_Inicial;
            }

            set
            {
                mySeq_01_Inicial = value;
            }
        }

        public string Seq_01_Final
        {
            get
            {
                return mySeq_01_Final;
            }

            set
            {
                mySeq_01_Final = value;
            }
        }

        public string Seq_02_Inicial
        {
            get
            {
                return mySeq_02_Inicial;
            }

            set
            {
                mySeq_02_Inicial = value;
            }
        }

        public string Seq_02_Final
        {
            get
            {
                return mySeq_02_Final;
            }

            set
            {
                mySeq_02_Final = value;
            }
        }

        public string Seq_03_Inicial
        {
            get
            {
                return mySeq_03_Inicial;
            }

            set
            {
                mySeq_03_Inicial = value;
            }
        }

        public string Seq_03_Final
        {
            get
            {
                return mySeq_03_Final;
            }

            set
            {
                mySeq_03_Final = value;
            }
        }

        public string Qtd_Selos
        {
            get
            {
                return myQtd_Selos;
            }

            set
            {
                myQtd_Selos = value;
            }
        }

        /// <summary>
        /// Like sequence 04, the service-order range exists only in summary form. It is saved and
        /// read like the other summary columns.
        /// </summary>
        public string Seq_OS_Inicial_Resumo
        {
            get
            {
                return mySeq_OS_Inicial_Resumo;
            }

            set
            {
                mySeq_OS_Inicial_Resumo = value;
            }
        }

        public string Seq_OS_Final_Resumo
        {
            get
            {
                return mySeq_OS_Final_Resumo;
            }

            set
            {
                mySeq_OS_Final_Resumo = value;
            }
        }

        /// <summary>
        /// Loads the detail lazily on first read, using this record's ID. A detail assigned through
        /// the setter is returned as is and never reloaded.
        /// </summary>
        public clsFechamento_OS_Detalhe Detalhe
        {
            get
            {
                // Because myID starts as an empty string rather than null, an unsaved record also
                // passes this test. Its detail object is then given an empty ID to load.
                if (myDetalhe == null && myID != null)
                {
                    // An open connection is shared so the load runs in the same session. Otherwise
                    // the detail opens its own connection from the connection string, and it is
                    // closed right after loading so none is left open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        // The detail shares this record's connection object, so its load runs on
                        // the same connection that Salvar and Carregar use.
                        myDetalhe = new clsFechamento_OS_Detalhe(mySessao, myConexao);
                        myDetalhe.ID = myID;
                        // The result of the detail's Carregar is not checked. The detail object is
                        // cached whether or not a row was found.
                        myDetalhe.Carregar();

                    }
                    else
                    {

                        myDetalhe = new clsFechamento_OS_Detalhe(mySessao, myConexao.String_Conexao);
                        myDetalhe.ID = myID;
                        myDetalhe.Carregar();
                        myDetalhe.Conexao.Fechar();

                    }


                }
                // Once cached, the same detail is returned even if ID later changes, for example
                // after Carregar or Carregar_Todos reads a different row.
                return myDetalhe;
            }


            set
            {
                // Assigning null stores null here, and the next line then throws
                // NullReferenceException when it reads the detail's ID.
                myDetalhe = value;
                // Assigning a detail also replaces this record's ID with the detail's ID. That
                // changes which row a later Salvar updates, Excluir deletes or Carregar reads.
                myID = myDetalhe.ID;
            }
        }

        public string Observacao
        {
            get
            {
                return myObservacao;
            }

            set
            {
                myObservacao = value;
            }
        }

        #endregion

        #region Metodos
        /// <summary>
        /// Every field is sent on both paths, so a property left null or empty overwrites the
        /// stored column with that value on update.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objComando;

            // An ID of only spaces counts as blank, so "   " leads to an insert, just as an empty
            // ID does.
            if (!String.IsNullOrWhiteSpace(myID))
            {
                objComando = new Stored_Procedure("sp_EVRANO_clsFechamento_OS_Salvar_Atualizar");
                // The update identifies the row by @rfaos_pkey alone. The same text in myID is
                // what Excluir and Carregar send as @ID.
                objComando.Adicionar_Parametro("@rfaos_pkey", SqlDbType.Int, myID, false);
            }
            else
            {
                objComando = new Stored_Procedure("sp_EVRANO_clsFechamento_OS_Salvar_Inserir");
                // @chave is registered before execution, and objComando.Retorno_Valor is read from
                // it after a successful insert.
                objComando.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // The branch is sent only on insert, so a saved closing keeps its original branch
                // even if Filial_ID changes later.
                objComando.Adicionar_Parametro("@rfaos_site_fkey", SqlDbType.Char, myFilial_ID, false);
            }

            // The remaining parameters are identical for insert and update, so adding a column
            // means adding it once here and once in _Carregar_Campos.
            objComando.Adicionar_Parametro("@rfaos_periodo_inicial", SqlDbType.DateTime, myPeriodo_Inicial, false);
            objComando.Adicionar_Parametro("@rfaos_periodo_final", SqlDbType.DateTime, myPeriodo_Final, false);
            objComando.Adicionar_Parametro("@rfaos_registro_dcf", SqlDbType.VarChar, myRegistro_DCF, false);
            objComando.Adicionar_Parametro("@rfaos_seq_01_inicial", SqlDbType.VarChar, mySeq_01_Inicial, false);
            objComando.Adicionar_Parametro("@rfaos_seq_01_final", SqlDbType.VarChar, mySeq_01_Final, false);
            objComando.Adicionar_Parametro("@rfaos_seq_02_inicial", SqlDbType.VarChar, mySeq_02_Inicial, false);
            objComando.Adicionar_Parametro("@rfaos_seq_02_final", SqlDbType.VarChar, mySeq_02_Final, false);
            objComando.Adicionar_Parametro("@rfaos_seq_03_inicial", SqlDbType.VarChar, mySeq_03_Inicial, false);
            objComando.Adicionar_Parametro("@rfaos_seq_03_final", SqlDbType.VarChar, mySeq_03_Final, false);
            objComando.Adicionar_Parametro("@rfaos_qtd_selos", SqlDbType.VarChar, myQtd_Selos, false);
            objComando.Adicionar_Parametro("@rfaos_seq_01_inicial_resumo", SqlDbType.VarChar, mySeq_01_Inicial_Resumo, false);
            objComando.Adicionar_Parametro("@rfaos_seq_01_final_resumo", SqlDbType.VarChar, mySeq_01_Final_Resumo, false);
            // DateTime.MinValue means "no date" and is sent as NULL. It is also below the smallest
            // SQL Server datetime (1753), so sending it as a value would fail.
            if (mySeq_01_Final_Resumo_Data!=DateTime.MinValue)
            {
                objComando.Adicionar_Parametro("@rfaos_seq_01_data_resumo", SqlDbType.DateTime, mySeq_01_Final_Resumo_Data, false);
            }
            else
            {
                objComando.Adicionar_Parametro("@rfaos_seq_01_data_resumo", SqlDbType.DateTime, DBNull.Value, false);
            }
            objComando.Adicionar_Parametro("@rfaos_seq_01_qtd_resumo", SqlDbType.VarChar, mySeq_01_Qtd_Selos, false);
            objComando.Adicionar_Parametro("@rfaos_seq_02_inicial_resumo", SqlDbType.VarChar, mySeq_02_Inicial_Resumo, false);
            objComando.Adicionar_Parametro("@rfaos_seq_02_final_resumo", SqlDbType.VarChar, mySeq_02_Final_Resumo, false);
            objComando.Adicionar_Parametro("@rfaos_seq_03_inicial_resumo", SqlDbType.VarChar, mySeq_03_Inicial_Resumo, false);
            objComando.Adicionar_Parametro("@rfaos_seq_03_final_resumo", SqlDbType.VarChar, mySeq_03_Final_Resumo, false);
            if (mySeq_03_Final_Resumo_Data != DateTime.MinValue)
            {
                objComando.Adicionar_Parametro("@rfaos_seq_03_data_resumo", SqlDbType.DateTime, mySeq_03_Final_Resumo_Data, false);
            }
            else
            {
                objComando.Adicionar_Parametro("@rfaos_seq_03_data_resumo", SqlDbType.DateTime, DBNull.Value, false);
            }
            objComando.Adicionar_Parametro("@rfaos_seq_03_qtd_resumo", SqlDbType.VarChar, mySeq_03_Qtd_Selos, false);
            objComando.Adicionar_Parametro("@rfaos_seq_04_inicial_resumo", SqlDbType.VarChar, mySeq_04_Inicial_Resumo, false);
            objComando.Adicionar_Parametro("@rfaos_seq_04_final_resumo", SqlDbType.VarChar, mySeq_04_Final_Resumo, false);
            objComando.Adicionar_Parametro("@rfaos_seq_os_inicial_resumo", SqlDbType.VarChar, mySeq_OS_Inicial_Resumo, false);
            objComando.Adicionar_Parametro("@rfaos_seq_os_final_resumo", SqlDbType.VarChar, mySeq_OS_Final_Resumo, false);
            objComando.Adicionar_Parametro("@rfaos_Observacao", SqlDbType.VarChar, myObservacao, false);

            // Both procedures run through Executar_Stored_Procedure. No result set is read back,
            // only the return value on insert.
            try
            {
                myConexao.Executar_Stored_Procedure(objComando);
            }
            catch (Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }
            // Runs only if the procedure did not throw. Keeping the new key makes the next Salvar
            // update this row instead of inserting a duplicate.
            if (string.IsNullOrWhiteSpace(myID))
            {
                // The returned key becomes the ID as text. If the insert returns 42, myID becomes
                // "42" and the next Salvar takes the update path.
                myID = objComando.Retorno_Valor.ToString();
                // Marks the record as loaded, as _Carregar_Campos does, even though no fields were
                // read back from the database.
                myCarregado = true;
            }
        }

        /// <summary>
        /// Needs a saved ID. It returns true on success, and failures surface as translated
        /// exceptions rather than false. ID is left set after deletion.
        /// </summary>
        public bool Excluir()
        {
            // Unlike Carregar's Trim check, IsNullOrWhiteSpace also treats a null ID as missing,
            // so a null ID raises the translated missing-field error instead of a null reference.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objComando = new Stored_Procedure("sp_EVRANO_clsFechamento_OS_Excluir_ID");
            // The key is passed as Int under the same @ID name that Carregar uses.
            objComando.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objComando);
                // Reached only if the procedure ran without throwing. The in-memory fields,
                // Detalhe included, are kept.
                return true;
            }
            catch (Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }



        }

        /// <summary>
        /// Needs a non-null ID, because Trim is called before the empty check. Returns false when
        /// no row matches, and the fields then keep their current values.
        /// </summary>
        public bool Carregar()
        {
            // An ID of spaces trims to empty and raises the translated missing-field error. A
            // non-numeric ID passes this check and reaches the Int parameter.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objComando = new Stored_Procedure("sp_EVRANO_clsFechamento_OS_Carregar_ID");

            objComando.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

            try
            {
                // The DataSet return mode puts the result in objComando.Retorno_DataSet, which the
                // lines below read from its first table.
                myConexao.Carregar_Stored_Procedure(objComando, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }
            // Fields are copied before the DataSet is disposed below. Disposing first would leave
            // nothing to read.
            if (objComando.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objComando.Retorno_DataSet);
            }
            // The row count is read again from the same table, so the return value matches whether
            // _Carregar_Campos ran.
            bool retorno = objComando.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objComando.Retorno_DataSet.Dispose();
            objComando = null;
            return retorno;
        }

        /// <summary>
        /// Reads only the first row of the first table. Nullable columns come back as DBNull, whose
        /// ToString is empty.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The flag is set before any column is read, so it stays true even if a later cast
            // throws partway through.
            myCarregado = true;
            // The ID is replaced with the key text the database returns, so later calls use the
            // stored form of the key.
            myID = dsQry.Tables[0].Rows[0]["rfaos_pkey"].ToString();
            myFilial_ID = dsQry.Tables[0].Rows[0]["rfaos_site_fkey"].ToString();
            // The period columns are cast directly, so a NULL there throws an invalid cast.
            myPeriodo_Inicial = (DateTime)dsQry.Tables[0].Rows[0]["rfaos_periodo_inicial"];
            myPeriodo_Final = (DateTime)dsQry.Tables[0].Rows[0]["rfaos_periodo_final"];
            myRegistro_DCF = dsQry.Tables[0].Rows[0]["rfaos_registro_dcf"].ToString();
            mySeq_01_Inicial = dsQry.Tables[0].Rows[0]["rfaos_seq_01_inicial"].ToString();
            mySeq_01_Final = dsQry.Tables[0].Rows[0]["rfaos_seq_01_final"].ToString();
            mySeq_02_Inicial = dsQry.Tables[0].Rows[0]["rfaos_seq_02_inicial"].ToString();
            mySeq_02_Final = dsQry.Tables[0].Rows[0]["rfaos_seq_02_final"].ToString();
            mySeq_03_Inicial = dsQry.Tables[0].Rows[0]["rfaos_seq_03_inicial"].ToString();
            mySeq_03_Final = dsQry.Tables[0].Rows[0]["rfaos_seq_03_final"].ToString();
            myQtd_Selos = dsQry.Tables[0].Rows[0]["rfaos_qtd_selos"].ToString();
            mySeq_01_Inicial_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_01_inicial_resumo"].ToString();
            mySeq_01_Final_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_01_final_resumo"].ToString();
            // A NULL summary date is read as MinValue, which Salvar turns back into NULL, so the
            // round trip keeps it empty.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["rfaos_seq_01_data_resumo"].ToString()))
            {
                // The date is cast only after the ToString test shows it is not DBNull. A DBNull
                // would give an empty string and take the else branch.
                mySeq_01_Final_Resumo_Data = (DateTime)dsQry.Tables[0].Rows[0]["rfaos_seq_01_data_resumo"];
            }
            else
            {
                mySeq_01_Final_Resumo_Data = DateTime.MinValue;
            }
            mySeq_01_Qtd_Selos = dsQry.Tables[0].Rows[0]["rfaos_seq_01_qtd_resumo"].ToString();
            mySeq_02_Inicial_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_02_inicial_resumo"].ToString();
            mySeq_02_Final_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_02_final_resumo"].ToString();
            mySeq_03_Inicial_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_03_inicial_resumo"].ToString();
            mySeq_03_Final_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_03_final_resumo"].ToString();
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["rfaos_seq_03_data_resumo"].ToString()))
            {
                // Same test as for sequence 01. A non-empty value is cast straight to DateTime.
                mySeq_03_Final_Resumo_Data = (DateTime)dsQry.Tables[0].Rows[0]["rfaos_seq_03_data_resumo"];
            }
            else
            {
                mySeq_03_Final_Resumo_Data = DateTime.MinValue;
            }
            mySeq_03_Qtd_Selos = dsQry.Tables[0].Rows[0]["rfaos_seq_03_qtd_resumo"].ToString();
            mySeq_04_Inicial_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_04_inicial_resumo"].ToString();
            mySeq_04_Final_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_04_final_resumo"].ToString();
            // These column names use upper-case OS, while the Salvar parameters use lower case.
            // Both forms appear as written and must be kept matched to the procedures.
            mySeq_OS_Inicial_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_OS_inicial_resumo"].ToString();
            mySeq_OS_Final_Resumo = dsQry.Tables[0].Rows[0]["rfaos_seq_OS_final_resumo"].ToString();
            myObservacao = dsQry.Tables[0].Rows[0]["rfaos_Observacao"].ToString();
        }

        /// <summary>
        /// Filters by the current period and branch fields. When rows come back, the first one is
        /// also loaded into this object, overwriting those filter fields and the ID.
        /// </summary>
        public DataSet Carregar_Todos()
        {
            // This empty DataSet is what callers get when no row matches.
            DataSet retorno = new DataSet();

            Stored_Procedure objComando = new Stored_Procedure("sp_EVRANO_clsFechamento_OS_Carregar");
            // These three fields are the whole filter, so they must be set on this object before
            // the call. The same object then receives the first matching row.
            objComando.Adicionar_Parametro("@rfaos_periodo_inicial", SqlDbType.DateTime, myPeriodo_Inicial, false);
            objComando.Adicionar_Parametro("@rfaos_periodo_final", SqlDbType.DateTime, myPeriodo_Final, false);
            objComando.Adicionar_Parametro("@rfaos_site_fkey", SqlDbType.VarChar, myFilial_ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objComando, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }

            // With no rows, a new DataSet with no tables is returned, so callers must check
            // Tables.Count before reading Tables[0].
            if (objComando.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Loading the first row makes this object hold that record, including its ID. A
                // following Salvar therefore updates that row.
                _Carregar_Campos(objComando.Retorno_DataSet);
                // The DataSet returned is the procedure's own result, so its first row is the one
                // just copied into the fields. It is not disposed here because the caller receives
                // it.
                retorno = objComando.Retorno_DataSet;
            }
            // Only the local reference is cleared. When rows were found, the DataSet lives on
            // through the returned reference.
            objComando = null;
            return retorno;
        }
        #endregion
    }
}

/*
 * Keeps one detail row of a service-order closing, writes it through a stored procedure, and reads
 * rows back through two others. Salvar sends the scalar fields plus forty numbered quantity
 * parameters built from the extinguisher-type list. _Carregar_Campos reverses that and rebuilds
 * forty list entries from the row's numbered columns. myID links the calls: Salvar fills it from
 * the procedure's return value only while it is empty, and Carregar throws unless it is already
 * set. Carregar_Todos is independent of the instance fields and lists all rows for a closing key.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;

namespace BriveVan._Especifico.LORRADOR
{
    /// <summary>
    /// The three constructors only hand the session and the connection choice (none, a connection
    /// string, or an existing connection) to the base class.
    /// </summary>
    public class clsFechamento_OS_Detalhe : ClasseBase
    {
        public clsFechamento_OS_Detalhe(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsFechamento_OS_Detalhe(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsFechamento_OS_Detalhe(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #region Variaveis

        private DateTime myData_Abertura;
        private string myNumero_Documento;
        private string myNome_Cliente;
        private string myNumero_NF;
        private long mySelo_Inicial;
        private long mySelo_Final;
        private DateTime mySelo_Data;
        /// <summary>
        /// Salvar iterates this list without a null check, so it must be assigned before saving.
        /// _Carregar_Campos creates it when null but otherwise appends to the existing list.
        /// </summary>
        private List< clsTipo_Agente_Extintor> myTipo_Agente_Extintor;
        /// <summary>
        /// Held as a string but bound as an Int parameter in Salvar, so it must contain a number
        /// the conversion accepts.
        /// </summary>
        private string myFechamento_ID;
        
        #endregion

        #region Propriedades




        public string Fechamento_ID 
        { 
            get 
            { 
                return myFechamento_ID; 
            }
            
            set 
            { 
                myFechamento_ID = value; 
            }
        }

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
        /// Starts empty, which makes Salvar store the returned key and makes Carregar throw until
        /// an ID is assigned.
        /// </summary>
        private string myID = string.Empty;
        public DateTime Data_Abertura
        {
            get
            {
                return myData_Abertura;
            }

            set
            {
                myData_Abertura = value;
            }
        }

      

        public string Numero_Documento
        {
            get
            {
                return myNumero_Documento;
            }

            set
            {
                myNumero_Documento = value;
            }
        }

        public string Nome_Cliente
        {
            get
            {
                return myNome_Cliente;
            }

            set
            {
                myNome_Cliente = value;
            }
        }

        public string Numero_NF
        {
            get
            {
                return myNumero_NF;
            }

            set
            {
                myNumero_NF = value;
            }
        }

        public long Selo_Inicial
        {
            get
            {
                return mySelo_Inicial;
            }

            set
            {
                mySelo_Inicial = value;
            }
        }

        public long Selo_Final
        {
            get
            {
                return mySelo_Final;
            }

            set
            {
                mySelo_Final = value;
            }
        }

        public List<clsTipo_Agente_Extintor> Tipo_Agente_Extintor
        {
            get
            {
                return myTipo_Agente_Extintor;
            }

            set
            {
                myTipo_Agente_Extintor = value;
            }
        }

       



        public DateTime Selo_Data
        {
            get
            {
                return mySelo_Data;
            }

            set
            {
                mySelo_Data = value;
            }
        }
        #endregion


        #region Metodos
        public void Salvar()
        {
            
                Stored_Procedure objComando = new Stored_Procedure("sp_EVRANO_clsFechamento_OS_Detalhe_Salvar_Inserir");
                objComando.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objComando.Adicionar_Parametro("@rfaoi_rfaos_fkey", SqlDbType.Int, myFechamento_ID, false);


            objComando.Adicionar_Parametro("@rfaoi_abertura", SqlDbType.DateTime, myData_Abertura, false);
            objComando.Adicionar_Parametro("@rfaoi_docu_numb", SqlDbType.VarChar, myNumero_Documento, false);
            objComando.Adicionar_Parametro("@rfaoi_nome_cliente", SqlDbType.VarChar, myNome_Cliente, false);
            objComando.Adicionar_Parametro("@rfaoi_numero_nf", SqlDbType.VarChar, myNumero_NF, false);
            objComando.Adicionar_Parametro("@rfaoi_selo_inicial", SqlDbType.BigInt, mySelo_Inicial, false);
            objComando.Adicionar_Parametro("@rfaoi_selo_final", SqlDbType.BigInt, mySelo_Final, false);
            // DateTime.MinValue, the default for an unset DateTime, stands for "no seal date" and
            // is sent as DBNull. _Carregar_Campos does the reverse and leaves the field untouched
            // when the column is null.
            if (mySelo_Data!= DateTime.MinValue)
            {
                objComando.Adicionar_Parametro("@rfaoi_selo_data", SqlDbType.DateTime, mySelo_Data, false);
            }
            else
            {
                objComando.Adicionar_Parametro("@rfaoi_selo_data", SqlDbType.DateTime, DBNull.Value, false);
            }
            string parametro;
            
            #region TIPOS DE EXTINTORES
            // For each code 001 to 040, the list is searched for a matching Codigo. qtd is reset
            // after every code, so codes with no entry send 0. Example: a list holding only Codigo
            // "007" with Quantidade 3 gives @rfaoi_007 = 3 and 0 for the other 39 parameters. A
            // code written as "7" or "041" never matches. For duplicate codes, the break keeps the
            // first one.
            int qtd = 0;
            for (int i = 1; i <= 40; i++)
            {
                foreach (clsTipo_Agente_Extintor tipo in myTipo_Agente_Extintor)
                {
                    if (i.ToString("000")==tipo.Codigo)
	                    {
                            qtd = tipo.Quantidade;
                            break;
	                    }
                }
                
                parametro = "@rfaoi_" + i.ToString("000");
                objComando.Adicionar_Parametro(parametro, SqlDbType.VarChar, qtd, false);
                qtd = 0;
            }
            #endregion

            try
            {
                myConexao.Executar_Stored_Procedure(objComando);
            }
            catch (Exception ex)
            {
                
                throw Erros.Traduzir_Erro(ex);
            }

            // The return value is taken only for a new object. An object that already has an ID
            // keeps it, and myCarregado is not changed in that case.
            if (string.IsNullOrWhiteSpace(myID))
            {

                myID = objComando.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Precondition: ID must be set, either by Salvar or by the caller. Trim also means a
            // null ID would fail here.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objComando = new Stored_Procedure("sp_EVRANO_clsFechamento_OS_Detalhe_Carregar_ID");

            objComando.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            

            try
            {
                myConexao.Carregar_Stored_Procedure(objComando, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is read. The method returns true when at least
            // one row came back and false otherwise, and in the false case it leaves the fields
            // unchanged.
            if (objComando.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objComando.Retorno_DataSet);

            }
            bool retorno = objComando.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet can be disposed here because _Carregar_Campos has already copied every
            // value into fields.
            objComando.Retorno_DataSet.Dispose();
            objComando = null;
            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["rfaoi_pkey"].ToString();
            myData_Abertura = (DateTime)dsQry.Tables[0].Rows[0]["rfaoi_abertura"];
            myNumero_Documento = dsQry.Tables[0].Rows[0]["rfaoi_docu_numb"].ToString();
            myNome_Cliente = dsQry.Tables[0].Rows[0]["rfaoi_nome_cliente"].ToString();
            myNumero_NF = dsQry.Tables[0].Rows[0]["rfaoi_numero_nf"].ToString();
            // The seal columns are unboxed as int and then widened to long, so the column values
            // must be ints for this cast to work.
            mySelo_Inicial = (int)dsQry.Tables[0].Rows[0]["rfaoi_selo_inicial"];
            mySelo_Final = (int)dsQry.Tables[0].Rows[0]["rfaoi_selo_final"];
            // A null column is DBNull, whose ToString is empty, so a missing seal date skips the
            // cast and keeps mySelo_Data at its current value.
            if (dsQry.Tables[0].Rows[0]["rfaoi_selo_data"].ToString() != string.Empty)
            {
                mySelo_Data = (DateTime)dsQry.Tables[0].Rows[0]["rfaoi_selo_data"];
            }

            #region TIPOS DE EXTINTORES
            clsTipo_Agente_Extintor tipo_agente;
            string parametro;
            if (myTipo_Agente_Extintor == null)
            {
                myTipo_Agente_Extintor = new List<clsTipo_Agente_Extintor>();
            }
            // The column names rfaoi_001 to rfaoi_040 mirror the parameter names Salvar builds,
            // without the "@". Each loaded entry gets the same three-digit Codigo that Salvar
            // matches against.
            for (int i = 1; i <= 40; i++)
            {
                tipo_agente = new clsTipo_Agente_Extintor();
                parametro = "rfaoi_" + i.ToString("000");
                tipo_agente.Codigo = i.ToString("000");
                // Every entry reads the same "descricao" column of the single row, so all forty
                // entries share one description.
                tipo_agente.Descricao = dsQry.Tables[0].Rows[0]["descricao"].ToString() ;
                // Each numbered column is unboxed as int, so it must be a non-null int for this
                // cast to work.
                tipo_agente.Quantidade = (int)dsQry.Tables[0].Rows[0][parametro];
                myTipo_Agente_Extintor.Add(tipo_agente);
            }
            #endregion


        }

        /// <summary>
        /// The ID parameter hides the ID property and is bound to the closing foreign key, not to
        /// this row's key. When nothing is found, the method returns a new empty DataSet with no
        /// tables rather than null, so callers should check Tables.Count before indexing.
        /// </summary>
        public DataSet Carregar_Todos(string ID)
        {
            DataSet retorno = new DataSet();

            Stored_Procedure objComando = new Stored_Procedure("sp_EVRANO_clsFechamento_OS_Detalhe_Carregar");
            objComando.Adicionar_Parametro("@rfaoi_rfaos_fkey", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objComando, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw Erros.Traduzir_Erro(ex);
            }

            if (objComando.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // The returned DataSet is not disposed here, unlike in Carregar, because ownership
                // passes to the caller.
                retorno = objComando.Retorno_DataSet;
            }
            objComando = null;
            return retorno;
        }
        #endregion
    }
}

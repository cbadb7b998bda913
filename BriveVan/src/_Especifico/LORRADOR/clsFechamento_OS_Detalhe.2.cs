/*
 * Keeps one detail line of a closing record: an opening date, document and invoice numbers, a
 * client name, a seal range with an optional date, and a quantity for each of 40 slots coded "001"
 * to "040". The slots are held as a list of clsTipo_Agente_Extintor objects. Salvar always calls
 * the insert procedure and spreads that list over 40 fixed parameters, and _Carregar_Campos
 * rebuilds 40 list entries from 40 columns. clsFechamento_OS.Detalhe creates an instance with the
 * closing's ID and calls Carregar, and Carregar_Todos lists the rows for a given parent key
 * without touching the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan._Especifico.LORRADOR
{
    public class clsFechamento_OS_Detalhe : Objetos.ClasseBase
    {
        /// <summary>
        /// Starts empty, so Carregar's Trim works on a new instance and Salvar stores the key
        /// returned by the insert.
        /// </summary>
        private string myID = string.Empty;
        private DateTime myData_Abertura;
        private string myNumero_Documento;
        private string myNome_Cliente;
        private string myNumero_NF;
        private long mySelo_Inicial;
        private long mySelo_Final;
        /// <summary>
        /// A value of DateTime.MinValue is sent to the database as NULL by Salvar.
        /// </summary>
        private DateTime mySelo_Data;
        
        /// <summary>
        /// Salvar reads quantities from this list by Codigo, and _Carregar_Campos appends 40
        /// entries to it.
        /// </summary>
        private List<clsTipo_Agente_Extintor> myTipo_Agente_Extintor = new List<clsTipo_Agente_Extintor>();

        private string myFechamento_ID;

        public string Fechamento_ID
        {
            get { return myFechamento_ID; }
            set { myFechamento_ID = value; }
        }
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public DateTime Data_Abertura
        {
            get { return myData_Abertura; }
            set { myData_Abertura = value; }
        }

        public string Numero_Documento
        {
            get { return myNumero_Documento; }
            set { myNumero_Documento = value; }
        }

        public string Nome_Cliente
        {
            get { return myNome_Cliente; }
            set { myNome_Cliente = value; }
        }

        public string Numero_NF
        {
            get { return myNumero_NF; }
            set { myNumero_NF = value; }
        }

        public long Selo_Inicial
        {
            get { return mySelo_Inicial; }
            set { mySelo_Inicial = value; }
        }

        public long Selo_Final
        {
            get { return mySelo_Final; }
            set { mySelo_Final = value; }
        }

        public List<clsTipo_Agente_Extintor> Tipo_Agente_Extintor
        {
            get { return myTipo_Agente_Extintor; }
            set { myTipo_Agente_Extintor = value; }
        }

        public DateTime Selo_Data
        {
            get { return mySelo_Data; }
            set { mySelo_Data = value; }
        }

        public clsFechamento_OS_Detalhe(Objetos.clsSessao objSessao) : base(objSessao)
        {
        }

        public clsFechamento_OS_Detalhe(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsFechamento_OS_Detalhe(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }


        public void Salvar()
        {
            // The insert procedure is used even when myID is already set; the existing ID is not
            // passed.
            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Detalhe_Salvar_Inserir");

            objCmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objCmd.Adicionar_Parametro("@rfaoi_rfaos_fkey", SqlDbType.Int, myFechamento_ID, false);
            objCmd.Adicionar_Parametro("@rfaoi_abertura", SqlDbType.DateTime, myData_Abertura, false);
            objCmd.Adicionar_Parametro("@rfaoi_docu_numb", SqlDbType.VarChar, myNumero_Documento, false);
            objCmd.Adicionar_Parametro("@rfaoi_nome_cliente", SqlDbType.VarChar, myNome_Cliente, false);
            objCmd.Adicionar_Parametro("@rfaoi_numero_nf", SqlDbType.VarChar, myNumero_NF, false);
            objCmd.Adicionar_Parametro("@rfaoi_selo_inicial", SqlDbType.BigInt, mySelo_Inicial, false);
            objCmd.Adicionar_Parametro("@rfaoi_selo_final", SqlDbType.BigInt, mySelo_Final, false);
            if (mySelo_Data != DateTime.MinValue)
                objCmd.Adicionar_Parametro("@rfaoi_selo_data", SqlDbType.DateTime, mySelo_Data, false);
            else
                objCmd.Adicionar_Parametro("@rfaoi_selo_data", SqlDbType.DateTime, System.DBNull.Value, false);

            string sCodigo;
            int iIndice = 0;
            // Sends one parameter per slot code, from @rfaoi_001 to @rfaoi_040. Example: if the
            // list holds a single item with Codigo "007" and Quantidade 3, then @rfaoi_007 gets 3
            // and the other 39 get 0.
            for (int i = 1; i <= 40; i++)
            {
                foreach (clsTipo_Agente_Extintor item in myTipo_Agente_Extintor)
                {
                    // Codes are compared as zero-padded three-digit strings, so an item coded "7"
                    // never matches. When two items share a code, the first one in the list wins
                    // because of the break.
                    if (item.Codigo == i.ToString("000"))
                    {
                        iIndice = item.Quantidade;
                        break;
                        
                    }
                }

                sCodigo = "@rfaoi_" + i.ToString("000");
                // The integer quantity is passed under a VarChar parameter type.
                objCmd.Adicionar_Parametro(sCodigo, SqlDbType.VarChar, iIndice, false);

                // The reset keeps a quantity from carrying over into the next code when that code
                // has no matching item.
                iIndice = 0;
            }

            try
            {
                myConexao.Executar_Stored_Procedure(objCmd);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            // The key returned through @chave is stored only if myID was blank; a record that
            // already had an ID keeps it.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objCmd.Retorno_Valor.ToString();
                myCarregado = true;

            }
        }

        public bool Carregar()
        {
            // A blank or whitespace-only ID throws the translated missing-field exception; myID
            // must not be null here.
            if ((myID.Trim() == string.Empty))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Detalhe_Carregar_ID");
            objCmd.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            bool ret;
            try
            {
                myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objCmd.Retorno_DataSet);
            }

            // Returns true only when a row was found. The DataSet is disposed after its values
            // have been copied.
            ret = objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;

            return ret;

        }

        private void _Carregar_Campos(DataSet dsQry)
        {

            myCarregado = true;
            myID = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaoi_pkey"]);
            myData_Abertura = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rfaoi_abertura"]);
            myNumero_Documento = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaoi_docu_numb"]);
            myNome_Cliente = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaoi_nome_cliente"]);
            myNumero_NF = Convert.ToString(dsQry.Tables[0].Rows[0]["rfaoi_numero_nf"]);
            // The cast unboxes the value, so each seal column must arrive as a 32-bit integer; a
            // bigint or DBNull value throws InvalidCastException. The int is then widened to long.
            mySelo_Inicial = (int)dsQry.Tables[0].Rows[0]["rfaoi_selo_inicial"];
            mySelo_Final = (int)dsQry.Tables[0].Rows[0]["rfaoi_selo_final"];
            // There is no else branch, so a NULL seal date leaves mySelo_Data as it was, which is
            // DateTime.MinValue on a fresh instance.
            if (dsQry.Tables[0].Rows[0]["rfaoi_selo_data"].ToString() != string.Empty)
                mySelo_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["rfaoi_selo_data"]);

            clsTipo_Agente_Extintor objAgente_Extintor;
            string sData;
            // Builds 40 entries coded "001" to "040". Each takes its quantity from column
            // rfaoi_NNN, which is unboxed as int, and all share the single "descricao" column.
            for (int i = 1; i <= 40; i++)
            {
                objAgente_Extintor = new clsTipo_Agente_Extintor();
                sData = "rfaoi_" + i.ToString("000");

                objAgente_Extintor.Codigo = i.ToString("000");
                objAgente_Extintor.Descricao = Convert.ToString(dsQry.Tables[0].Rows[0]["descricao"]);
                objAgente_Extintor.Quantidade = (int)dsQry.Tables[0].Rows[0][sData];
                myTipo_Agente_Extintor.Add(objAgente_Extintor);
            }

        }

        /// <summary>
        /// The ID parameter hides the ID property. It is used only as the parent key filter, and
        /// this instance's fields are not filled.
        /// </summary>
        public DataSet Carregar_Todos(string ID)
        {
            DataSet objDs = new DataSet();

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Detalhe_Carregar");
            objCmd.Adicionar_Parametro("@rfaoi_rfaos_fkey", System.Data.SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            // When no rows come back, the caller gets an empty DataSet with no tables. Otherwise
            // the procedure's DataSet is returned undisposed.
            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                objDs = objCmd.Retorno_DataSet;
            }
            objCmd = null;

            return objDs;

        }
    }
}

/*
 * Maps one row of a table with rfaor_ columns, tied to a parent by rfaor_rfaos_fkey, to an object,
 * and saves and loads it through stored procedures on the inherited myConexao. Salvar chooses
 * insert or update by whether ID is blank and, after an insert, takes the returned key as ID.
 * Carregar fills all fields from the row matching ID through _Carregar_Campos. Carregar_Todos
 * returns every row for a parent key as a DataSet without touching the fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace BriveVan._Especifico.LORRADOR
{
    public class clsFechamento_OS_Resumo : BriveVan.Objetos.ClasseBase
    {
        /// <summary>
        /// An empty ID means the row is not saved yet, and Salvar inserts in that case.
        /// </summary>
        private string myID = string.Empty;
        private decimal myCarga_Nominal = 0;
        private string myTransporte = string.Empty;
        private string myTipo_Pressurizacao = string.Empty;
        private int myNivel_ll = 0;
        private int myNivel_lll = 0;
        private int myQuantidade = 0;
        private decimal myTotal = 0;
        private string myGrupo = string.Empty;
        private string myGrupo_Codigo = string.Empty;
        private decimal myConsumida = 0;
        /// <summary>
        /// Kept as text and sent as VarChar, unlike the decimal Consumida.
        /// </summary>
        private string myQtd_Consumida_Grupo_015 = string.Empty;

        private int myDescarte = 0;


        /// <summary>
        /// It has no initializer, so it is null until it is set or loaded; Salvar sends it on both
        /// insert and update.
        /// </summary>
        private string myFechamento_ID;

        public string Qtd_Consumida_Grupo_015
        {
            get { return myQtd_Consumida_Grupo_015; }
            set { myQtd_Consumida_Grupo_015 = value; }
        }

        public decimal Consumida
        {
            get { return myConsumida; }
            set { myConsumida = value; }
        }

        public int Descarte
        {
            get { return myDescarte; }
            set { myDescarte = value; }
        }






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
        public decimal Carga_Nominal
        {
            get { return myCarga_Nominal; }
            set { myCarga_Nominal = value; }
        }
        public string Transporte
        {
            get { return myTransporte; }
            set { myTransporte = value; }
        }
        public string Tipo_Pressurizacao
        {
            get { return myTipo_Pressurizacao; }
            set { myTipo_Pressurizacao = value; }
        }
        public int Nivel_ll
        {
            get { return myNivel_ll; }
            set { myNivel_ll = value; }
        }
        public int Nivel_lll
        {
            get { return myNivel_lll; }
            set { myNivel_lll = value; }
        }
        public int Quantidade
        {
            get { return myQuantidade; }
            set { myQuantidade = value; }
        }
        public decimal Total
        {
            get { return myTotal; }
            set { myTotal = value; }
        }
        public string Grupo
        {
            get { return myGrupo; }
            set { myGrupo = value; }
        }
        public string Grupo_Codigo
        {
            get { return myGrupo_Codigo; }
            set { myGrupo_Codigo = value; }
        }
        /// <summary>
        /// The constructors only forward the session, plus an optional connection string or
        /// existing connection, to the base class that supplies myConexao.
        /// </summary>
        public clsFechamento_OS_Resumo(BriveVan.Objetos.clsSessao objSessao) : base(objSessao)
        {

        }
        public clsFechamento_OS_Resumo(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsFechamento_OS_Resumo(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        public void Salvar()
        {
            CALTARIX.Stored_Procedure SP;

            if (string.IsNullOrWhiteSpace(myID))
            {
                SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Resumo_Salvar_Inserir");
                SP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Resumo_Salvar_Atualizar");
                SP.Adicionar_Parametro("@rfaor_pkey", SqlDbType.Int, myID, false);
            }

            // Added after the branch so both procedures receive it.
            SP.Adicionar_Parametro("@rfaor_rfaos_fkey", SqlDbType.Int, myFechamento_ID, false);
            SP.Adicionar_Parametro("@rfaor_carga_nominal", SqlDbType.Decimal, myCarga_Nominal, false);
            SP.Adicionar_Parametro("@rfaor_transporte", SqlDbType.VarChar, myTransporte, false);
            SP.Adicionar_Parametro("@rfaor_tipo_pressurizacao", SqlDbType.VarChar, myTipo_Pressurizacao, false);
            SP.Adicionar_Parametro("@rfaor_nivel_ll", SqlDbType.Int, myNivel_ll, false);
            SP.Adicionar_Parametro("@rfaor_nivel_lll", SqlDbType.Int, myNivel_lll, false);
            SP.Adicionar_Parametro("@rfaor_quantidade", SqlDbType.Int, myQuantidade, false);
            SP.Adicionar_Parametro("@rfaor_total", SqlDbType.Decimal, myTotal, false);
            SP.Adicionar_Parametro("@rfaor_grupo", SqlDbType.VarChar, myGrupo, false);
            SP.Adicionar_Parametro("@rfaor_grupo_codigo", SqlDbType.VarChar, myGrupo_Codigo, false);
            SP.Adicionar_Parametro("@rfaor_consumida", SqlDbType.Decimal, myConsumida, false);
            SP.Adicionar_Parametro("@rfaor_descarte", SqlDbType.VarChar, myDescarte, false);
            SP.Adicionar_Parametro("@rfaor_consumida_grupo_015", SqlDbType.VarChar, myQtd_Consumida_Grupo_015, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                // Rethrown through Traduzir_Erro before ID is touched, so a failed insert leaves
                // ID empty and a retry inserts again.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the insert branch has a return value to read; an update leaves ID and
            // myCarregado unchanged.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }
        /// <summary>
        /// Loads the row keyed by ID and returns true only when the procedure yields at least one
        /// row; with no row, the fields keep their values. An ID of only spaces is rejected before
        /// the call.
        /// </summary>
        public bool Carregar()
        {
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }


            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Resumo_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first row is copied into the fields.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }

            // The count is captured before the DataSet is disposed.
            bool _Bool_Retorno = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            SP.Retorno_DataSet.Dispose();
            SP = null;

            return _Bool_Retorno;
        }
        /// <summary>
        /// Copies row 0 into the fields and sets myCarregado. The two level columns,
        /// rfaor_quantidade and rfaor_descarte are unboxed as int, so they must be non-null int
        /// columns, while the decimal columns go through Convert.ToDecimal.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["rfaor_pkey"].ToString();
            myFechamento_ID = dsQry.Tables[0].Rows[0]["rfaor_rfaos_fkey"].ToString();
            // Converted through its text form, which Convert.ToDecimal parses with the current
            // culture.
            myCarga_Nominal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rfaor_carga_nominal"].ToString());
            myTransporte = dsQry.Tables[0].Rows[0]["rfaor_transporte"].ToString();
            if (dsQry.Tables[0].Rows[0]["rfaor_tipo_pressurizacao"] != null)
                myTipo_Pressurizacao = dsQry.Tables[0].Rows[0]["rfaor_tipo_pressurizacao"].ToString();
            myNivel_ll = (int)dsQry.Tables[0].Rows[0]["rfaor_nivel_ll"];
            myNivel_lll = (int)dsQry.Tables[0].Rows[0]["rfaor_nivel_lll"];
            myQuantidade = (int)dsQry.Tables[0].Rows[0]["rfaor_quantidade"];
            myTotal = Convert.ToDecimal((dsQry.Tables[0].Rows[0]["rfaor_total"]));
            myGrupo = dsQry.Tables[0].Rows[0]["rfaor_grupo"].ToString();
            myGrupo_Codigo = dsQry.Tables[0].Rows[0]["rfaor_grupo_codigo"].ToString();
            myConsumida = Convert.ToDecimal((dsQry.Tables[0].Rows[0]["rfaor_consumida"]));
            myDescarte = (int)dsQry.Tables[0].Rows[0]["rfaor_descarte"];
            // Read as text, matching its string field.
            myQtd_Consumida_Grupo_015 = dsQry.Tables[0].Rows[0]["rfaor_consumida_grupo_015"].ToString();


        }
        /// <summary>
        /// Returns every row for the parent key given as the argument. An empty first table gives a
        /// new DataSet with no tables, so check Tables.Count first. No timeout is set here, so the
        /// connection's current CommandTimeout applies.
        /// </summary>
        public DataSet Carregar_Todos(string ID)
        {
            DataSet retorno = new DataSet();
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsFechamento_OS_Resumo_Carregar");
            SP.Adicionar_Parametro("@rfaor_rfaos_fkey", SqlDbType.Int, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Query);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                retorno = SP.Retorno_DataSet;
            }

            SP = null;

            return retorno;

        }
    }
}

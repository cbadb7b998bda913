/*
 * Holds one step of a manufacturing route and moves it to and from the database through stored
 * procedures. The step carries its operation, sequence and priority, equipment, setup, production
 * and idle times, instructions and a flag to ignore the work centre. Carregar fetches a row by ID
 * and _Carregar_Campos copies it in, keeping only the keys of the route, operation and equipment;
 * the matching properties turn those keys into loaded objects on first read and cache them. Salvar
 * inserts when ID is blank and takes the new key from the procedure's return value, otherwise it
 * updates. Carregar and Excluir need ID set first.
 */
using System.Data;
using System.Diagnostics;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// <para>Rota de Fabricação é o roteiro de fabricação que representa as operações</para>
    /// <para>necessárias para fabricação de um determinado componente utilizado na</para>
    /// <para>depuração de materiais (MRP).</para>
    /// </summary>
    public class clsRota_Fabricacao_Item : ClasseBase
    {
        #region Private fields
        /// <summary>
        /// Key of the parent route as text; string.Empty means no route, which makes the
        /// Rota_Fabricacao getter return null instead of querying.
        /// </summary>
        private string myRotfi_rotaf_id = string.Empty;
        /// <summary>
        /// Cached route built from myRotfi_rotaf_id on first read of Rota_Fabricacao; reset to null
        /// whenever a row is loaded so it cannot keep a route from an earlier key.
        /// </summary>
        private clsRota_Fabricacao myRota_Fabricacao = null;
        /// <summary>
        /// Operation key; int.MinValue is the sentinel for no operation, checked by the
        /// Operacao_Fabril getter and written by its setter on null.
        /// </summary>
        private int myRotfi_oper_id = int.MinValue;
        private clsOperacao_Fabril myOperacao_Fabril = null;
        private int mySequencia = 0;
        private int mySequencia_Prioridade = 0;
        /// <summary>
        /// Equipment key kept as text and sent as Char by Salvar; empty means no equipment.
        /// </summary>
        private string myRotfi_ouqu_fkey = string.Empty;
        private clsEquipamento myEquipamento = null;
        private string myOrientacoes_Fabricacao = string.Empty;
        private bool myIgnorar_Centro_Trabalho = false;

        /// <summary>
        /// ks, kt and ku back Tempo_Setup, Tempo_Producao and Tempo_Ociosidade in that order; the
        /// attribute hides these fields from debugger variable windows, where the public properties
        /// show the same values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal ks = 0.00m;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal kt = 0.00m;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal ku = 0.00m;
        #endregion


        #region Public properties
        /// <summary>
        /// Retorna ou define a identificação da rota de fabricação
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public string Orientacoes_Fabricacao
        {
            get { return myOrientacoes_Fabricacao; }
            set { myOrientacoes_Fabricacao = value; }
        }

        public decimal Tempo_Setup
        {
            get { return ks; }
            set { ks = value; }
        }

        public decimal Tempo_Producao
        {
            get { return kt; }
            set { kt = value; }
        }

        public decimal Tempo_Ociosidade
        {
            get { return ku; }
            set { ku = value; }
        }
        
        /// <summary>
        /// Loads the equipment for myRotfi_ouqu_fkey on first read and caches it. If the shared
        /// connection is open the new object reuses it; otherwise it gets its own connection from
        /// the connection string, loads, and closes that connection. Later reads return the cached
        /// object without touching the database.
        /// </summary>
        public clsEquipamento Equipamento 
        {
            get
            {
                // Both conditions are needed: a cached object is returned as is, and an empty key
                // means no equipment, so null comes back without a query.
                if (myEquipamento == null && myRotfi_ouqu_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myEquipamento = new clsEquipamento(mySessao,myConexao);
                        myEquipamento.ID = myRotfi_ouqu_fkey;
                        myEquipamento.Carregar();
                    }
                    else
                    {
                        myEquipamento = new clsEquipamento(mySessao,myConexao.String_Conexao);
                        myEquipamento.ID = myRotfi_ouqu_fkey;
                        myEquipamento.Carregar();
                        // Closes only the connection made for this load; the shared myConexao is
                        // left in whatever state it had.
                        myEquipamento.Conexao.Fechar();
                    }
                }
                return myEquipamento;
            }
            // Keeps the cached object and its key in step, so Salvar writes the ID of whatever
            // equipment was assigned.
            set 
            {
                myEquipamento = value;
                // Setting null clears the key to string.Empty, so the getter returns null.
                myRotfi_ouqu_fkey = myEquipamento?.ID ?? string.Empty;
            }
        }
        public int Sequencia_Prioridade 
        {
            get { return mySequencia_Prioridade; }
            set { mySequencia_Prioridade = value; }
        }
        public int Sequencia 
        {
            get { return mySequencia; }
            set { mySequencia = value; }
        }

        /// <summary>
        /// Same lazy-load pattern as Equipamento, keyed by the integer myRotfi_oper_id, with
        /// int.MinValue meaning no operation.
        /// </summary>
        public clsOperacao_Fabril Operacao_Fabril 
        {
            get
            {
                if (myOperacao_Fabril == null && myRotfi_oper_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myOperacao_Fabril = new clsOperacao_Fabril(mySessao,myConexao);
                        myOperacao_Fabril.ID = myRotfi_oper_id;
                        myOperacao_Fabril.Carregar();
                    }
                    else
                    {
                        myOperacao_Fabril = new clsOperacao_Fabril(mySessao,myConexao.String_Conexao);
                        myOperacao_Fabril.ID = myRotfi_oper_id;
                        myOperacao_Fabril.Carregar();
                        myOperacao_Fabril.Conexao.Fechar();
                    }
                }
                return myOperacao_Fabril;
            }
            set 
            {
                myOperacao_Fabril = value;
                // Null resets the key to the int.MinValue sentinel so the getter returns null
                // rather than reloading the old operation.
                if (value != null)
                    myRotfi_oper_id = (int)myOperacao_Fabril.ID;
                else
                    myRotfi_oper_id = int.MinValue;
            }
        }

        /// <summary>
        /// Same lazy-load pattern, keyed by myRotfi_rotaf_id; a route loaded here opens its own
        /// connection when myConexao is not open.
        /// </summary>
        public clsRota_Fabricacao Rota_Fabricacao 
        {
            get
            {
                if (myRota_Fabricacao == null && myRotfi_rotaf_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRota_Fabricacao = new clsRota_Fabricacao(mySessao,myConexao);
                        myRota_Fabricacao.ID = myRotfi_rotaf_id;
                        myRota_Fabricacao.Carregar();
                    }
                    else
                    {
                        myRota_Fabricacao = new clsRota_Fabricacao(mySessao,myConexao.String_Conexao);
                        myRota_Fabricacao.ID = myRotfi_rotaf_id;
                        myRota_Fabricacao.Carregar();
                        myRota_Fabricacao.Conexao.Fechar();
                    }
                }
                return myRota_Fabricacao;
            }
            set 
            {
                myRota_Fabricacao = value;
                // A null route clears the key to string.Empty, as Equipamento does.
                myRotfi_rotaf_id = myRota_Fabricacao?.ID ?? string.Empty;
            }
        }

        public bool Ignorar_Centro_Trabalho 
        {
            get { return myIgnorar_Centro_Trabalho; }
            set { myIgnorar_Centro_Trabalho = value; }
        }
        #endregion

        #region Construtores

        /// <summary>
        /// Este construtor está Obsoleto. A classe CALTARIX.ConexaoSqlClient irá herdar as configurações da CALTARIX.Atmos.Main.Conexao.
        /// </summary>
        public clsRota_Fabricacao_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        
        public clsRota_Fabricacao_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao,sString_Conexao)
        {
        }

        /// <summary>
        /// Use este construtor quando quiser reaproveitar uma conexão aberta.
        /// </summary>
        /// <param name="objConexao">Uma instãncia da classe CALTARIX.ConexaoSqlClient.</param>
        public clsRota_Fabricacao_Item(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao,objConexao)
        {
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Salva ou atualiza os dados de uma rota de fabricação
        /// </summary>
        public void Salvar()
        {
            // The procedure is chosen by whether ID is blank: blank inserts and registers @chave
            // as a return parameter for the new key; otherwise it updates the row with that ID and
            // passes the session ID. The parameters after the branch are shared by both paths.
            CALTARIX.Stored_Procedure objCmd;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objCmd = new CALTARIX.Stored_Procedure("sp_clsRota_Fabricacao_Item_Salvar_Inserir");
                objCmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // On insert the parent route is read from the cached myRota_Fabricacao object, so
                // a route must have been assigned, or read through Rota_Fabricacao, before Salvar.
                objCmd.Adicionar_Parametro("@rotfi_rotaf_id", SqlDbType.Int, myRota_Fabricacao.ID, Permite_Nulo: false);
            }
            else
            {
                objCmd = new CALTARIX.Stored_Procedure("sp_clsRota_Fabricacao_Item_Salvar_Atualizar");
                objCmd.Adicionar_Parametro("@rotfi_id", SqlDbType.Int, ID, Permite_Nulo: false);
                objCmd.Adicionar_Parametro("@sessa_id", SqlDbType.Int,mySessao.ID, Permite_Nulo: false);
            }
            objCmd.Adicionar_Parametro("@rotfi_oper_id", SqlDbType.Int, myRotfi_oper_id, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@rotfi_sequencia", SqlDbType.Int, mySequencia, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@rotfi_sequencia_prioridade", SqlDbType.Int, mySequencia_Prioridade, Permite_Nulo: false);
            // An empty string is sent when no equipment is set, since the parameter does not allow
            // null.
            objCmd.Adicionar_Parametro("@rotfi_ouqu_fkey", SqlDbType.Char, myRotfi_ouqu_fkey, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@rotfi_tempo_producao", SqlDbType.Decimal, Tempo_Producao, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@rotfi_tempo_setup", SqlDbType.Decimal, Tempo_Setup, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@rotfi_tempo_ociosidade", SqlDbType.Decimal, Tempo_Ociosidade, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@rotfi_orientacao_fabricacao", SqlDbType.VarChar, myOrientacoes_Fabricacao, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@rotfi_ignorar_centro_trabalho", SqlDbType.Bit, myIgnorar_Centro_Trabalho, Permite_Nulo: false);

            try 
            {
                myConexao.Executar_Stored_Procedure(objCmd);
            }
            catch (System.Exception err)
            {
                // Errors from the procedure are passed through Traduzir_Erro and rethrown before
                // the key step below, so ID stays blank when an insert fails.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(err);
            }

            // ID has not changed since the first check, so this is still true exactly when an
            // insert ran. Only then is the returned key stored and the object marked loaded; a
            // return value of 42 makes ID "42".
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objCmd.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega os dados de uma rota de fabricação
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace ID throws the translated CampoNaoPreenchido_Exception before
            // any query.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsRota_Fabricacao_Item_Carregar_ID");

            objCmd.Adicionar_Parametro("@ID", SqlDbType.Int, ID, Permite_Nulo: false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // When no row matches, the fields keep their previous values and false is returned;
            // with rows, only the first row is read by _Carregar_Campos.
            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objCmd.Retorno_DataSet);
            }

            bool functionReturnValue = objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once the fields are copied, so nothing keeps a reference to
            // it.
            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;

            return functionReturnValue;
        }




        /// <summary>
        /// Exclui os dados de uma Rota de Fabricação. ATENÇÃO: Isto é irreversível.
        /// </summary>
        public void Excluir()
        {
            // Same ID guard as Carregar; the delete runs by ID and its errors are translated the
            // same way as in Salvar.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsRota_Fabricacao_Item_Excluir");

            objCmd.Adicionar_Parametro("@ID", SqlDbType.Int, ID, Permite_Nulo: false);

            try
            {
                myConexao.Executar_Stored_Procedure(objCmd);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Copies the first row into the fields and marks the object loaded. Each related-object
        /// cache is set to null right after its key, so the lazy getters reload from the new key
        /// instead of returning an object tied to an earlier one.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["rotfi_id"].ToString();
            myRotfi_rotaf_id = dsQry.Tables[0].Rows[0]["rotfi_rotaf_id"].ToString();
            myRota_Fabricacao = null;
            // Convert.ToInt32 throws on DBNull, so the row must carry an operation key.
            myRotfi_oper_id = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["rotfi_oper_id"]);
            myOperacao_Fabril = null;
            // Sequence values pass through Convert.ToInt16 before widening to int, so a stored
            // value outside -32768 to 32767 throws OverflowException.
            mySequencia = System.Convert.ToInt16(dsQry.Tables[0].Rows[0]["rotfi_sequencia"]);
            mySequencia_Prioridade = System.Convert.ToInt16(dsQry.Tables[0].Rows[0]["rotfi_sequencia_prioridade"]);
            myRotfi_ouqu_fkey = dsQry.Tables[0].Rows[0]["rotfi_ouqu_fkey"].ToString();
            myEquipamento = null;
            // The times go through the properties, which only write ks, kt and ku.
            Tempo_Producao = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rotfi_tempo_producao"]);
            Tempo_Setup = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rotfi_tempo_setup"]);
            Tempo_Ociosidade = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["rotfi_tempo_ociosidade"]);
            myOrientacoes_Fabricacao = dsQry.Tables[0].Rows[0]["rotfi_orientacao_fabricacao"].ToString();
            myIgnorar_Centro_Trabalho = System.Convert.ToBoolean(dsQry.Tables[0].Rows[0]["rotfi_ignorar_centro_trabalho"]);
        }

        #endregion
    }
}

/*
 * Keeps a production order's routing, stored as rows of Process_Flow_Report, grouped into numbered
 * sequences that each hold an ordered list of operations. The outer class is built for an order,
 * and optionally a schedule of that order. Carregar then lists the sequence numbers, and
 * Carregar_Sequencia fills one Sequencia with its Ficha rows. Sequencia inserts and renumbers
 * operations, and Ficha moves, deletes and links components for a single row. Every query is
 * scoped the same way: by the schedule key when one is set, otherwise by the order key with a NULL
 * schedule key. The outer methods share the base connection myConexao, while the nested methods
 * open their own connection when none is passed.
 */
using EVRANO;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;

namespace BriveVan.Negocios.Producao
{
    /// <summary>
    /// Change notification is raised only for the Sequencias property, so bound grids refresh after
    /// a sequence is loaded or the list is replaced.
    /// </summary>
    public class Ficha_Circulante : ClasseBaseConexao
        , INotifyPropertyChanged
    {
        #region "Construtores"

        /// <summary>
        /// Builds a sheet scoped to a schedule. Only ID and Pkey are copied from the arguments into
        /// fresh objects created with this instance's session and connection, so later changes to
        /// the caller's objects do not reach this sheet.
        /// </summary>
        public Ficha_Circulante(clsSessao objSessao,
                               ConexaoSqlClient objConexao,
                               clsOrdem_Producao Ordem_Producao,
                               clsOrdem_Producao_Programacao Programacao)
            : base(objSessao, objConexao)
        {
            //Programação
            myProgramacao = new clsOrdem_Producao_Programacao(mySessao, myConexao);
            // The schedule object is not loaded from the database; only its Pkey is read later, as
            // the scope key.
            myProgramacao.ID = Programacao.ID;
            myProgramacao.Pkey = Programacao.Pkey;
            // Only the child object's Conexao is cleared; this class keeps using myConexao from
            // the base class for its own calls.
            myProgramacao.Conexao = null;
            //.................................................................................

            //Ordem de Produção
            myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
            myOrdem_Producao.ID = Ordem_Producao.ID;
            myOrdem_Producao.Pkey = Ordem_Producao.Pkey;
            // The order is loaded with the shared connection before that connection is detached
            // from it, so Carregar must run while Conexao is still set. Its result is not checked
            // here.
            var iRetorno = myOrdem_Producao.Carregar();
            var oProdutoPai = myOrdem_Producao.Produto;

            // The child object's connection is detached after loading, so later use of
            // myOrdem_Producao does not go through the sheet's connection.
            myOrdem_Producao.Conexao = null;
            //.................................................................................
        }

        /// <summary>
        /// Builds a sheet scoped only to the order. Programacao stays null, so Prom_Pkey is empty
        /// and every query falls back to the order key with a NULL schedule key.
        /// </summary>
        public Ficha_Circulante(clsSessao objSessao,
                               ConexaoSqlClient objConexao,
                               clsOrdem_Producao Ordem_Producao)
            : base(objSessao, objConexao)
        {
            // A null schedule is the flag the rest of the class tests (myProgramacao != null, or
            // Prom_Pkey blank) to choose between schedule scope and order scope.
            myProgramacao = null;

            //Ordem de Produção
            myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
            myOrdem_Producao.ID = Ordem_Producao.ID;
            myOrdem_Producao.Pkey = Ordem_Producao.Pkey;
            var iRetorno = myOrdem_Producao.Carregar();
            var oProdutoPai = myOrdem_Producao.Produto;

            myOrdem_Producao.Conexao = null;
            //.................................................................................
        }

        #endregion

        #region "Propriedades"

        /// <summary>
        /// With CallerMemberName the name defaults to the calling member, but every caller in this
        /// class passes "Sequencias" explicitly because the calls come from methods rather than
        /// from the property itself.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Doubles each single quote so a key can sit inside a '...' SQL literal. For example, ab'c
        /// becomes ab''c. A null input returns null, which concatenates as an empty string.
        /// </summary>
        private static String Sql_Texto(String valor)
        {
            return valor?.Replace("'", "''");
        }

        #region "Eventos para atualizar as Grids"
        /// <summary>
        /// Raised with "Sequencias" by the property setter and by Carregar_Sequencia after a
        /// successful load.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region "Programação"

        /// <summary>
        /// Returns an empty string rather than null when there is no schedule. The
        /// IsNullOrWhiteSpace checks throughout the class rely on this to pick order scope.
        /// </summary>
        public String Prom_Pkey
        {
            get
            {
                if (myProgramacao == null)
                    return string.Empty;

                return myProgramacao.Pkey;
            }
        }

        private clsOrdem_Producao_Programacao myProgramacao;
        /// <summary>
        /// The setter is private; the object is assigned only in the constructors.
        /// </summary>
        public clsOrdem_Producao_Programacao Programacao
        {
            get
            {
                return myProgramacao;
            }

            private set
            {
                myProgramacao = value;
            }
        }
        #endregion

        #region "Ordem de Produção"

        /// <summary>
        /// Unlike Prom_Pkey, this has no null guard; both constructors always create
        /// myOrdem_Producao, so it is never null after construction.
        /// </summary>
        public String Pror_Pkey
        {
            get
            {
                return myOrdem_Producao.Pkey;
            }
        }

        private clsOrdem_Producao myOrdem_Producao;
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                return myOrdem_Producao;
            }

            private set
            {
                myOrdem_Producao = value;
            }
        }
        #endregion

        #region "Sequências"

        /// <summary>
        /// The highest number, assuming sequences are numbered 0..Count-1 in list order. For
        /// example, three sequences give 2, and an empty list gives -1, so Abrir_Sequencia starts
        /// at 0.
        /// </summary>
        public int Sequencia_Maxima_Numero
        {
            get
            {
                return (Sequencias.Count - 1);
            }
        }

        private List<Sequencia> mySequencias = new List<Sequencia>();
        /// <summary>
        /// Carregar_Sequencia and Resetar_Numero_Operacoes use a sequence number directly as an
        /// index into this list. Position and sequence number must therefore match.
        /// </summary>
        public List<Sequencia> Sequencias
        {
            get
            {
                return mySequencias;
            }

            set
            {
                // Only assignment through this setter notifies. Carregar writes mySequencias
                // directly and Abrir_Sequencia only adds to the list, so neither raises the event.
                mySequencias = value;
                NotifyPropertyChanged("Sequencias");
            }
        }

        /// <summary>
        /// One numbered sequence of the sheet. It holds the operation rows (Ficha) loaded for it
        /// and, for sequences above 0, the divergence and convergence values returned by the
        /// database.
        /// </summary>
        public class Sequencia
        {
            public int Sequencia_Numero { get; private set; } = 0;
            /// <summary>
            /// The order and schedule keys are stored here so Resetar_Numero_Operacoes and
            /// Adicionar_Operacao can scope their SQL. Carregar overwrites them with the keys
            /// passed to it.
            /// </summary>
            private String myPror_Pkey = String.Empty;
            private String myProm_Pkey = String.Empty;

            public String Operacao_Divergente { get; set; } = String.Empty;
            public String Operacao_Convergente { get; set; } = String.Empty;
            /// <summary>
            /// Replaced by a new list on each Carregar, so any reference to the old list held
            /// elsewhere keeps stale rows.
            /// </summary>
            public List<Ficha> Ficha { get; private set; } = new List<Ficha>();

            /// <summary>
            /// Stores the number and keys only; no database access happens until Carregar is
            /// called.
            /// </summary>
            public Sequencia(int Numero, String sPror_Pkey, String sProm_Pkey)
            {
                this.myProm_Pkey = sProm_Pkey;
                this.myPror_Pkey = sPror_Pkey;
                this.Sequencia_Numero = Numero;
            }

            /// <summary>
            /// Loads the operation rows of this sequence and, for sequences other than 0, its
            /// divergence and convergence values. Failures are caught and returned as the result
            /// instead of being thrown, and null means success.
            /// </summary>
            public Exception Carregar(String sPror_Pkey, String sProm_Pkey, ConexaoSqlClient objConexao = null)
            {
                // The keys given here replace those set in the constructor, and later calls to
                // Resetar_Numero_Operacoes and Adicionar_Operacao use them.
                this.myPror_Pkey = sPror_Pkey;
                this.myProm_Pkey = sProm_Pkey;

                // True only when this method opened the connection itself. Only then is the
                // connection closed on the normal path, so a connection passed in by the caller
                // stays open after success.
                bool bShouldCloseConnectionAtEnd = false;
                try
                {
                    // A connection built from the global logon string stands in when the caller
                    // passes none.
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bShouldCloseConnectionAtEnd = true;
                    }

                    var speNegocios_Ficha_Circulante_Sequencia_Carregar = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Carregar");

                    // A non-blank schedule key wins: @pror_pkey is sent as DBNull. Otherwise the
                    // order key is parsed and @prom_pkey is sent as DBNull. A key that is not a
                    // valid GUID makes Guid.Parse throw, and the catch returns that exception.
                    if (!sProm_Pkey.IsNullOrWhiteSpace())
                    {
                        speNegocios_Ficha_Circulante_Sequencia_Carregar.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        speNegocios_Ficha_Circulante_Sequencia_Carregar.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey));
                    }
                    else
                    {
                        speNegocios_Ficha_Circulante_Sequencia_Carregar.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey));
                        speNegocios_Ficha_Circulante_Sequencia_Carregar.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    }
                    // Limits the result to the rows of this sequence number.
                    speNegocios_Ficha_Circulante_Sequencia_Carregar.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, Sequencia_Numero);
                    objConexao.Carregar_Stored_Procedure(speNegocios_Ficha_Circulante_Sequencia_Carregar);

                    // The list is cleared before the rows are read, so a failure partway through
                    // leaves a partly filled list.
                    this.Ficha = new List<Ficha>();

                    foreach (DataRow drNegocios_Ficha_Circulante_Sequencia_Carregar_Row in speNegocios_Ficha_Circulante_Sequencia_Carregar.Retorno_DataSet.Tables[0].Rows)
                    {
                        var f = new Ficha();
                        f.GridCol_flcr_pkey = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_pkey"].ToString();
                        f.GridCol_Sequencia = Convert.ToInt32(drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_sequencia"]);
                        f.GridCol_flcr_prom_fkey = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_prom_fkey"].ToString();
                        f.GridCol_flcr_pror_fkey = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_pror_fkey"].ToString();
                        f.GridCol_flcr_oper_fkey = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_oper_fkey"].ToString();
                        f.GridCol_flcr_ouqu_fkey = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_ouqu_fkey"].ToString();
                        f.GridCol_prod_desc = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["prod_desc"].ToString();
                        f.GridCol_flcr_oper_code = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_oper_code"].ToString();
                        f.GridCol_oper_desc = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["oper_desc"].ToString();
                        f.GridCol_Equipamento = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["Equipamento"].ToString();
                        // Both times are kept as double; a NULL in either column fails the load,
                        // as described above.
                        f.GridCol_flcr_tempo_padrao = Convert.ToDouble(drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_tempo_padrao"]);
                        f.GridCol_flcr_tempo_setup = Convert.ToDouble(drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_tempo_setup"]);
                        // Only the exact text "S" maps to Msg_00004; anything else, including
                        // NULL, maps to Msg_00003. Ficha.GridCol_Ignorar_Centro_Trabalho_Bool
                        // turns the text back into a flag by comparing it with Msg_00004.
                        if (drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["Ignorar_CC"].ToString() == "S")
                            f.GridCol_Ignorar_Centro_Trabalho_String = Idiomas.Mensagens.Msg_00004;
                        else
                            f.GridCol_Ignorar_Centro_Trabalho_String = Idiomas.Mensagens.Msg_00003;
                        // The code shown in the grid comes from flcr_id, the value generated in
                        // Adicionar_Operacao.
                        f.GridCol_CodBar = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_id"].ToString();
                        f.GridCol_flcr_prfl_fkey = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_prfl_fkey"].ToString();
                        f.GridCol_oper_bloqueio = Convert.ToBoolean(drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["oper_bloqueio"]);
                        f.GridCol_flcr_order = Convert.ToInt32(drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["flcr_order"]);
                        f.GridCol_Operacao_Numero = drNegocios_Ficha_Circulante_Sequencia_Carregar_Row["Sequencia"].ToString();
                        this.Ficha.Add(f);
                    }

                    // Sequence 0 never carries divergence or convergence, so both values are
                    // cleared without a second call.
                    if (Sequencia_Numero == 0)
                    {
                        this.Operacao_Divergente = String.Empty;
                        this.Operacao_Convergente = String.Empty;
                    }
                    else
                    {
                        //Verificar se existe alguma convergencia e diveregencia
                        var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Pegar_Divergencia_Convergencia");
                        // Same scope rule as the first call, using the key arguments rather than
                        // the stored fields.
                        if (!sProm_Pkey.IsNullOrWhiteSpace())
                        {
                            spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                            spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sProm_Pkey));
                        }
                        else
                        {
                            spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(sPror_Pkey));
                            spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        }

                        spcProcedure.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, Sequencia_Numero);
                        objConexao.Carregar_Stored_Procedure(spcProcedure);

                        // The procedure returns two tables: the first holds Divergente and the
                        // second holds Convergente. Only the first row of each is read.
                        if (spcProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
                        {
                            this.Operacao_Divergente = spcProcedure.Retorno_DataSet.Tables[0].Rows[0]["Divergente"].ToString();
                        }

                        // If a table has no rows, the matching property keeps whatever value it
                        // had before this call.
                        if (spcProcedure.Retorno_DataSet.Tables[1].Rows.Count > 0)
                        {
                            this.Operacao_Convergente = spcProcedure.Retorno_DataSet.Tables[1].Rows[0]["Convergente"].ToString();
                        }
                    }

                    // The caller's connection is left open on success.
                    if (bShouldCloseConnectionAtEnd)
                        objConexao.Fechar();

                    return null;
                }
                catch (Exception ex)
                {
                    // On failure the connection is closed whenever it is open, including one
                    // supplied by the caller, and the exception is returned.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();

                    return ex;
                }
            }

            /// <summary>
            /// Renumbers every operation of this sequence as 1, 2, 3… in the order the load
            /// procedure returns them, with codes 10, 20, 30…. It uses the keys stored in the
            /// fields, so it must be called on an instance whose keys are set.
            /// </summary>
            public Exception Resetar_Numero_Operacoes(ConexaoSqlClient objConexao = null)
            {
                bool bShouldCloseConnectionAtEnd = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bShouldCloseConnectionAtEnd = true;
                    }

                    //Carregar Operações
                    var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Resetar_Numero_Operacoes_Carregar");

                    // Scope is chosen from the stored fields, with the schedule key first, exactly
                    // as in Carregar.
                    if (!myProm_Pkey.IsNullOrWhiteSpace())
                    {
                        spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_Pkey));
                    }
                    else
                    {
                        spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPror_Pkey));
                        spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    }

                    spcProcedure.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, Sequencia_Numero);
                    objConexao.Carregar_Stored_Procedure(spcProcedure);

                    // The order index starts at 1 and the code at 10, both advancing per row. For
                    // example, three rows become (1,10), (2,20) and (3,30). This matches the rule
                    // order × 10 used by Adicionar_Operacao and the move methods.
                    var indice = 1;
                    var newTempoOper = 10;
                    // The Rows collection is fetched once when the loop starts. Reassigning
                    // spcProcedure inside the loop therefore does not change the rows being
                    // walked.
                    foreach (DataRow drProcedureRow in spcProcedure.Retorno_DataSet.Tables[0].Rows)
                    {
                        //Atualizar Operações, com o Tempo Oper correto
                        spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Sequencia_Resetar_Numero_Operacoes_Atualizar");
                        // Each row is updated by its own call with no transaction. A failure
                        // midway leaves earlier rows renumbered and later rows unchanged.
                        spcProcedure.Adicionar_Parametro("@flcr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(drProcedureRow["flcr_pkey"].ToString()));
                        spcProcedure.Adicionar_Parametro("@flcr_oper_code", SqlDbType.Int, newTempoOper);
                        spcProcedure.Adicionar_Parametro("@flcr_order", SqlDbType.Int, indice);
                        objConexao.Executar_Stored_Procedure(spcProcedure);

                        //Updata Indices to Go
                        indice++;
                        newTempoOper += 10;
                    }

                    if (bShouldCloseConnectionAtEnd)
                        objConexao.Fechar();

                    return null;
                }
                catch (Exception ex)
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();

                    return ex;
                }
            }

            /// <summary>
            /// Inserts one new operation at the end of this sequence. Its order is one past the
            /// current maximum in the same scope and sequence, and its code is that order × 10. The
            /// stored keys decide the scope, and a failure is returned rather than thrown.
            /// </summary>
            public Exception Adicionar_Operacao(clsOperacao_Fabril Operacao_Fabril,
                                               clsEquipamento Equipamento,
                                               double Tempo_Producao,
                                               double Tempo_Setup,
                                               clsProduto objProduto,
                                               double Tempo_Ociosidade = 0,
                                               bool Ignorar_Centro_Trabalho = false,
                                               String sOrigem_Rota_ValnoTra_Prfl_pkey = "",
                                               String sOrigem_Rota_ID = "",
                                               ConexaoSqlClient objConexao = null)
            {
                // As in the other methods, a connection is opened here only when none is passed
                // in, and this flag records that.
                bool bShouldCloseConnectionAtEnd = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bShouldCloseConnectionAtEnd = true;
                    }

                    //Pegar Pkey da Operação
                    if (Operacao_Fabril.Pkey.IsNullOrWhiteSpace() && Operacao_Fabril.ID != int.MinValue)
                    {
                        // Fills the operation's Pkey from its ID when only the ID is known. The
                        // int.MinValue test means an ID that was never set skips the lookup. Note
                        // that this changes the caller's Operacao_Fabril object.
                        Operacao_Fabril.Pkey = objConexao.Pegar_Campo("SELECT oper_pkey FROM Operations_And_Activities WHERE oper_id = " + Operacao_Fabril.ID,
                                                                                    null).ToString();
                    }

                    //Inserir a operação
                    var spcDml = new SQLEdit();
                    // The INSERT is built column by column. NAO_PROCESSAR values such as NewId(),
                    // NULL or a subquery are placed into the SQL as written, not as literals.
                    spcDml.AddNew("Process_Flow_Report", SQLEdit.eType.INSERT);
                    // The row key is generated by the database through NewId(), so the new key is
                    // not known to this method after the insert.
                    spcDml.Fd("flcr_pkey", "NewId()", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                    spcDml.Fd("flcr_prod_fkey", objProduto.ID, SQLEdit.eSQLEdit_DataType.INTEIRO);
                    spcDml.Fd("flcr_ouqu_fkey", Equipamento.ID, SQLEdit.eSQLEdit_DataType.INTEIRO);
                    spcDml.Fd("flcr_oper_fkey", Operacao_Fabril.Pkey, SQLEdit.eSQLEdit_DataType.INTEIRO);
                    spcDml.Fd("flcr_tempo_padrao", Tempo_Producao, SQLEdit.eSQLEdit_DataType.REAL);
                    spcDml.Fd("flcr_tempo_setup", Tempo_Setup, SQLEdit.eSQLEdit_DataType.REAL);
                    spcDml.Fd("flcr_tempo_ociosidade", Tempo_Ociosidade, SQLEdit.eSQLEdit_DataType.REAL);
                    spcDml.Fd("flcr_ignorar_centro_trabalho", Ignorar_Centro_Trabalho, SQLEdit.eSQLEdit_DataType.BOOLEANO);
                    // The order key is always written, even when a schedule key is also present.
                    spcDml.Fd("flcr_pror_fkey", myPror_Pkey, SQLEdit.eSQLEdit_DataType.INTEIRO);

                    // Without a schedule the column is written as SQL NULL. The scoped queries
                    // depend on this, since they match "flcr_prom_fkey IS NULL" in order scope.
                    if (!myProm_Pkey.IsNullOrWhiteSpace())
                        spcDml.Fd("flcr_prom_fkey", myProm_Pkey, SQLEdit.eSQLEdit_DataType.INTEIRO);
                    else
                        spcDml.Fd("flcr_prom_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);

                    // A blank origin key is stored as NULL rather than as an empty string.
                    if (!sOrigem_Rota_ValnoTra_Prfl_pkey.IsNullOrWhiteSpace())
                        spcDml.Fd("flcr_prfl_fkey", sOrigem_Rota_ValnoTra_Prfl_pkey, SQLEdit.eSQLEdit_DataType.INTEIRO);
                    else
                        spcDml.Fd("flcr_prfl_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);

                    // Both a blank value and "-1" mean there is no origin route, and either one
                    // stores NULL.
                    if (!sOrigem_Rota_ID.IsNullOrWhiteSpace() && sOrigem_Rota_ID != "-1")
                        spcDml.Fd("flcr_rotaf_id", sOrigem_Rota_ID, SQLEdit.eSQLEdit_DataType.REAL);
                    else
                        spcDml.Fd("flcr_rotaf_id", "NULL", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);

                    // ISNULL(MAX(...), 0) + 1 gives 1 for an empty sequence. For example, existing
                    // orders 1, 2 and 3 give 4. The maximum is read in a separate statement before
                    // the INSERT, outside any transaction.
                    var next_order = 0;
                    // The schedule scope matches only flcr_prom_fkey. The order scope also
                    // requires flcr_prom_fkey IS NULL, so rows belonging to a schedule of the same
                    // order are not counted.
                    if (!myProm_Pkey.IsNullOrWhiteSpace())
                        next_order = Convert.ToInt32(objConexao.Pegar_Campo("SELECT ISNULL(MAX(flcr_order), 0) + 1 AS Proximo" +
                                                                            " FROM Process_Flow_Report" +
                                                                            " WHERE flcr_prom_fkey = '" + Sql_Texto(myProm_Pkey) + "'" +
                                                                            " AND flcr_sequencia = " + Sequencia_Numero, null));
                    else
                        next_order = Convert.ToInt32(objConexao.Pegar_Campo("SELECT ISNULL(MAX(flcr_order), 0) + 1 AS Proximo" +
                                                                            " FROM Process_Flow_Report" +
                                                                            " WHERE flcr_prom_fkey IS NULL" +
                                                                            " AND flcr_pror_fkey = '" + Sql_Texto(myPror_Pkey) + "'" +
                                                                            " AND flcr_sequencia = " + Sequencia_Numero, null));

                    // The new row's order, for example 4, is the value Ficha.Alterar_Ordem_Up and
                    // Alterar_Ordem_Down later step by one.
                    spcDml.Fd("flcr_order", next_order, SQLEdit.eSQLEdit_DataType.REAL);
                    // The code is derived from the order, so order 4 gives code 40, the same ×10
                    // rule the renumbering and move methods use.
                    spcDml.Fd("flcr_oper_code", (next_order * 10), SQLEdit.eSQLEdit_DataType.REAL);

                    // Builds a subquery for flcr_id. It takes the largest flcr_id starting with
                    // 'X', drops its first character, casts the rest to INT and adds 1. It passes
                    // that and 9 to dbo.Fc_EVRANO_Zero and prefixes 'X'. With no 'X' rows, ISNULL
                    // yields 0, so the counter starts at 1.
                    var CodBar = new StringBuilder();
                    CodBar.Append("SELECT");
                    CodBar.Append("    'X' + ");
                    CodBar.Append("    dbo.Fc_EVRANO_Zero(");
                    CodBar.Append("        CAST(");
                    CodBar.Append("            ISNULL(");
                    CodBar.Append("                SUBSTRING(MAX(flcr_id), 2, 100)");
                    CodBar.Append("            , 0) ");
                    CodBar.Append("        AS INT)+1");
                    CodBar.Append("    , 9) ");
                    CodBar.Append("FROM Process_Flow_Report ");
                    CodBar.Append("WHERE LEFT(flcr_id, 1) = 'X'");
                    // The subquery is wrapped in parentheses and placed as raw SQL, so the
                    // database computes the next value inside the INSERT statement itself.
                    spcDml.Fd("flcr_id", "(" + CodBar + ")", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);

                    spcDml.Fd("flcr_sequencia", Sequencia_Numero, SQLEdit.eSQLEdit_DataType.REAL);

                    // A new operation starts with no divergence or convergence link.
                    spcDml.Fd("flcr_divergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                    spcDml.Fd("flcr_convergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);

                    // CreateSQL must run before SQL is read, since it turns the queued Fd values
                    // into the statement text.
                    spcDml.CreateSQL();
                    objConexao.Executar_Sql(spcDml.SQL);

                    if (bShouldCloseConnectionAtEnd)
                        objConexao.Fechar();

                    return null;
                }
                catch (Exception ex)
                {
                    // Unlike Carregar and Resetar_Numero_Operacoes, this catch closes the
                    // connection only when this method opened it, so a caller's connection
                    // survives a failure.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && bShouldCloseConnectionAtEnd)
                        objConexao.Fechar();

                    return ex;
                }
            }
        }

        /// <summary>
        /// One operation row of a sequence, as shown in the grid. Its methods act on the database
        /// row by key. Most open a connection of their own and rethrow failures, returning an
        /// Exception only as a business message, with null on success.
        /// </summary>
        public class Ficha
        {
            public int GridCol_Sequencia { get; set; } = 0;
            public string GridCol_flcr_pkey { get; set; }
            public string GridCol_flcr_prom_fkey { get; set; }
            public string GridCol_flcr_pror_fkey { get; set; }
            public string GridCol_flcr_oper_fkey { get; set; }
            public string GridCol_flcr_ouqu_fkey { get; set; }
            public string GridCol_prod_desc { get; set; }
            public string GridCol_flcr_oper_code { get; set; }
            public string GridCol_oper_desc { get; set; }
            public string GridCol_Equipamento { get; set; }
            public double GridCol_flcr_tempo_padrao { get; set; } = 0;
            public double GridCol_flcr_tempo_setup { get; set; } = 0;
            /// <summary>
            /// Read-only flag derived from the display text. It is true only when the text equals
            /// Msg_00004, which is the value Sequencia.Carregar assigns for "S".
            /// </summary>
            public bool GridCol_Ignorar_Centro_Trabalho_Bool
            {
                get
                {
                    return GridCol_Ignorar_Centro_Trabalho_String == Idiomas.Mensagens.Msg_00004;
                }
            }
            /// <summary>
            /// Holds the localized message text rather than a flag; the boolean above is computed
            /// from it.
            /// </summary>
            public string GridCol_Ignorar_Centro_Trabalho_String { get; set; }
            public string GridCol_CodBar { get; set; } = String.Empty;
            public string GridCol_flcr_prfl_fkey { get; set; } = String.Empty;
            public bool GridCol_oper_bloqueio { get; set; } = false;
            public int GridCol_flcr_order { get; set; } = 0;
            public string GridCol_Operacao_Numero { get; set; } = String.Empty;

            /// <summary>
            /// Deletes this operation unless another operation diverges from or converges to it.
            /// Database errors are rethrown, and the connection is closed in finally.
            /// </summary>
            public Exception Excluir_Operacao()
            {
                // Declared outside the try so finally can close it on every path, including the
                // early return with the message.
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    //Checar se existe divergencia ou convervencia para essa operação
                    var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Checar_Divergencia_Convergencia");

                    // GridCol_flcr_pkey must hold a valid GUID; otherwise Guid.Parse throws and
                    // the exception is rethrown.
                    spcProcedure.Adicionar_Parametro("@flcr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));
                    objConexao.Carregar_Stored_Procedure(spcProcedure);

                    // Both result tables are expected to return one row with a Total column; the
                    // first counts divergences and the second convergences.
                    var intDivergencia = Convert.ToInt32(spcProcedure.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
                    var intConvergencia = Convert.ToInt32(spcProcedure.Retorno_DataSet.Tables[1].Rows[0]["Total"]);
                    // When either count is above zero, the method returns an informative exception
                    // and deletes nothing.
                    if (intDivergencia > 0 || intConvergencia > 0)
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("Existem operações que divergem ou convergem para a operação selecionada, não sendo possível excluí-la.");

                    //Excluir a opreção
                    spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Operacao");
                    // Runs only when both counts are zero.
                    spcProcedure.Adicionar_Parametro("@flcr_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));
                    objConexao.Executar_Stored_Procedure(spcProcedure);

                    return null;
                }
                catch
                {
                    // Rethrowing keeps the original exception; only the business refusal above
                    // comes back as a return value.
                    throw;
                }
                finally
                {
                    // Runs after the early return as well, so the connection opened for the check
                    // is always closed.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            }

            /// <summary>
            /// Swaps this operation with the one whose order is one lower in the same scope and
            /// sequence, then refreshes the divergence and convergence links. For example, current
            /// order 3 with code 30 and previous order 2 with code 20 become 2/20 and 3/30.
            /// </summary>
            public Exception Alterar_Ordem_Up()
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // The connection is opened before the order check; the early return still
                    // closes it through finally.
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    //Verificar se existe uma operação anterior
                    if (GridCol_flcr_order < 1)
                        return null;

                    // The neighbour is searched by schedule key, or by order key with a NULL
                    // schedule key on a sheet without a schedule.
                    string sEscopo = GridCol_flcr_prom_fkey.IsNullOrWhiteSpace() ? "flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Sql_Texto(GridCol_flcr_pror_fkey) + "'" : "flcr_prom_fkey = '" + Sql_Texto(GridCol_flcr_prom_fkey) + "'";
                    // The previous row is found by exact order number, so the swap assumes orders
                    // in the sequence are contiguous. The key comes back as text through ToString.
                    var flcr_pkey_anterior = objConexao.Pegar_Campo("SELECT flcr_pkey FROM Process_Flow_Report WHERE " + sEscopo + " AND flcr_sequencia = " + GridCol_Sequencia + " AND flcr_order = " + (GridCol_flcr_order - 1),
                                                                    null).ToString();

                    // The swap runs only when the lookup yields a non-blank key; otherwise nothing
                    // changes and null is returned.
                    if (!flcr_pkey_anterior.IsNullOrWhiteSpace())
                    {
                        // All four updates run in one transaction, so the two rows never stay
                        // half-swapped after a failure; the catch rolls back.
                        objConexao.Transacao_Begin();

                        //Alterar Indice da Operação Atual para a Anterior
                        var spcDml = new SQLEdit();
                        // The order is decremented in SQL relative to the stored value, not set
                        // from GridCol_flcr_order, so it stays correct even if the grid value is
                        // stale.
                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Sql_Texto(GridCol_flcr_pkey) + "'", SQLEdit.eType.UPDATE);
                        spcDml.Fd("flcr_order", "flcr_order - 1", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                        spcDml.CreateSQL();
                        objConexao.Executar_Sql(spcDml.SQL);

                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Sql_Texto(GridCol_flcr_pkey) + "'", SQLEdit.eType.UPDATE);
                        // The code update must follow the order update because it reads the new
                        // flcr_order. Running it first would keep the old code.
                        spcDml.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                        spcDml.CreateSQL();
                        objConexao.Executar_Sql(spcDml.SQL);

                        //Alterar Indice da Operação Anterior para a Atual
                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Sql_Texto(flcr_pkey_anterior) + "'", SQLEdit.eType.UPDATE);
                        // The neighbour moves up by one into the slot this row left, again
                        // followed by its own code update.
                        spcDml.Fd("flcr_order", "flcr_order + 1", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                        spcDml.CreateSQL();
                        objConexao.Executar_Sql(spcDml.SQL);

                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Sql_Texto(flcr_pkey_anterior) + "'", SQLEdit.eType.UPDATE);
                        spcDml.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                        spcDml.CreateSQL();
                        objConexao.Executar_Sql(spcDml.SQL);

                        // The commit comes before Verificar_Divergencia_Convergencia, which opens
                        // its own connection and transaction.
                        objConexao.Transacao_Commit();

                        // The result of the link refresh becomes this method's result; it is null
                        // on success or for sequence 0.
                        return this.Verificar_Divergencia_Convergencia();
                    }

                    return null;
                }
                catch
                {
                    // On failure the open transaction is rolled back and the connection closed,
                    // then the exception is rethrown.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar_e_Rollback();

                    throw;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                }
            }

            /// <summary>
            /// Mirror of Alterar_Ordem_Up: it swaps with the row one order higher. There is no
            /// upper-bound check; when no such row exists, the lookup finds nothing and nothing
            /// changes.
            /// </summary>
            public Exception Alterar_Ordem_Down()
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    // The same scope string as Alterar_Ordem_Up: schedule key, or order key with a
                    // NULL schedule key.
                    string sEscopo = GridCol_flcr_prom_fkey.IsNullOrWhiteSpace() ? "flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Sql_Texto(GridCol_flcr_pror_fkey) + "'" : "flcr_prom_fkey = '" + Sql_Texto(GridCol_flcr_prom_fkey) + "'";
                    var flcr_pkey_seguinte = objConexao.Pegar_Campo("SELECT flcr_pkey FROM Process_Flow_Report WHERE " + sEscopo + " AND flcr_sequencia = " + GridCol_Sequencia + " AND flcr_order = " + (GridCol_flcr_order + 1),
                                                                    null).ToString();

                    // As in Alterar_Ordem_Up, a non-blank key starts the swap inside a
                    // transaction.
                    if (!flcr_pkey_seguinte.IsNullOrWhiteSpace())
                    {
                        objConexao.Transacao_Begin();

                        //Alterar Indice da Operação Atual para a Seguinte
                        var spcDml = new SQLEdit();
                        // This row moves down first: its order goes up by one, then its code is
                        // recomputed from the new order.
                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Sql_Texto(GridCol_flcr_pkey) + "'", SQLEdit.eType.UPDATE);
                        spcDml.Fd("flcr_order", "flcr_order + 1", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                        spcDml.CreateSQL();
                        objConexao.Executar_Sql(spcDml.SQL);

                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Sql_Texto(GridCol_flcr_pkey) + "'", SQLEdit.eType.UPDATE);
                        spcDml.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                        spcDml.CreateSQL();
                        objConexao.Executar_Sql(spcDml.SQL);

                        //Alterar Indice da Operação Seguinte para a Atual
                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Sql_Texto(flcr_pkey_seguinte) + "'", SQLEdit.eType.UPDATE);
                        // The neighbour then moves up: its order goes down by one, then its code
                        // is recomputed.
                        spcDml.Fd("flcr_order", "flcr_order - 1", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                        spcDml.CreateSQL();
                        objConexao.Executar_Sql(spcDml.SQL);

                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_pkey = '" + Sql_Texto(flcr_pkey_seguinte) + "'", SQLEdit.eType.UPDATE);
                        spcDml.Fd("flcr_oper_code", "cast(flcr_order * 10 as varchar(max))", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                        spcDml.CreateSQL();
                        objConexao.Executar_Sql(spcDml.SQL);

                        objConexao.Transacao_Commit();

                        // Links are refreshed after the committed swap, as in Alterar_Ordem_Up.
                        return this.Verificar_Divergencia_Convergencia();
                    }

                    return null;
                }
                catch
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar_e_Rollback();

                    throw;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                }
            }

            /// <summary>
            /// Returns, through dados, the first table of the procedure that lists the products
            /// assigned to this operation. The connection is opened here only when none is passed
            /// and closed only in that case.
            /// </summary>
            public Exception Pegar_Produtos_Atribuidos(out DataTable dados, ConexaoSqlClient objConexao = null)
            {
                // Set to null first so the out parameter is assigned even when the method throws.
                dados = null;

                bool bShouldCloseConnectionAtEnd = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bShouldCloseConnectionAtEnd = true;
                    }

                    //Pegar Produtos Atribuidos em uma Operação
                    var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Pegar_Produtos_Atribuidos");

                    spcProcedure.Adicionar_Parametro("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));
                    objConexao.Carregar_Stored_Procedure(spcProcedure);

                    // The caller receives the DataTable itself, taken from the procedure's result
                    // set.
                    dados = spcProcedure.Retorno_DataSet.Tables[0];

                    return null;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // A connection passed in by the caller is never closed here.
                    if (bShouldCloseConnectionAtEnd)
                        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                }
            }

            /// <summary>
            /// Removes one product assignment by its integer id. It does not touch this operation's
            /// own row, whose key is not used.
            /// </summary>
            public Exception Excluir_Produto_Atribuido(int iFlcri_id)
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Produto_Atribuido");
                    spcProcedure.Adicionar_Parametro("@flcri_id", SqlDbType.Int, iFlcri_id);
                    objConexao.Executar_Stored_Procedure(spcProcedure);

                    return null;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            }

            /// <summary>
            /// Removes every component assigned to this operation, by its key. It follows the same
            /// rule as Pegar_Produtos_Atribuidos: a connection is closed only if this method opened
            /// it.
            /// </summary>
            public Exception Excluir_Todos_Componentes(ConexaoSqlClient objConexao = null)
            {
                bool bShouldCloseConnectionAtEnd = false;
                try
                {
                    if (objConexao == null)
                    {
                        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                        bShouldCloseConnectionAtEnd = true;
                    }

                    var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Excluir_Todos_Componentes");
                    spcProcedure.Adicionar_Parametro("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));
                    objConexao.Executar_Stored_Procedure(spcProcedure);

                    return null;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (bShouldCloseConnectionAtEnd)
                        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                            objConexao.Fechar();
                }
            }

            /// <summary>
            /// Calls the procedure that assigns the remaining components to this operation, passing
            /// the sheet scope and this operation's key. It always opens its own connection.
            /// </summary>
            public Exception Atribuir_Componentes_Restantes()
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    var spNegocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes");

                    // The scope comes from the row's own foreign keys, so a Ficha that was not
                    // filled by Sequencia.Carregar lacks the keys this call needs.
                    if (!GridCol_flcr_prom_fkey.IsNullOrWhiteSpace())
                    {
                        spNegocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        spNegocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_prom_fkey));
                    }
                    else
                    {
                        spNegocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pror_fkey));
                        spNegocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    }
                    
                    // The target operation is this row.
                    spNegocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes.Adicionar_Parametro("@flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(GridCol_flcr_pkey));
                    objConexao.Executar_Stored_Procedure(spNegocios_Ficha_Circulante_Ficha_Atribuir_Componentes_Restantes);

                    return null;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            }
            
            /// <summary>
            /// Reads the first and last operations of this row's sequence by code, then clears the
            /// divergence and convergence links of every row in that sequence and scope inside one
            /// transaction. It is called after each committed move.
            /// </summary>
            public Exception Verificar_Divergencia_Convergencia()
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    // Sequence 0 carries no links, so the method returns before any connection is
                    // opened.
                    if (GridCol_Sequencia == 0)
                        return null;

                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                    var flcr_pkey_first = String.Empty;
                    var flcr_pkey_last = String.Empty;

                    //Pegar Primeira Operação
                    var sProcedure = new StringBuilder();
                    // The first operation is the row with the lowest flcr_oper_code in the scope
                    // and sequence; with no rows, the key stays empty.
                    sProcedure.AppendLine("SELECT TOP 1 flcr_pkey");
                    sProcedure.AppendLine("FROM Process_Flow_Report");
                    if (!GridCol_flcr_prom_fkey.IsNullOrWhiteSpace())
                        sProcedure.AppendLine("WHERE flcr_prom_fkey = '" + Sql_Texto(GridCol_flcr_prom_fkey) + "'");
                    else
                        sProcedure.AppendLine("WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Sql_Texto(GridCol_flcr_pror_fkey) + "'");
                    sProcedure.AppendLine("    AND flcr_sequencia = " + GridCol_Sequencia);
                    // Ordering is by code, not by flcr_order. The two agree while code = order ×
                    // 10 holds.
                    sProcedure.AppendLine("ORDER BY flcr_oper_code ASC");

                    var dsRetorno = objConexao.Carregar_DataSet(sProcedure.ToString());
                    if (dsRetorno.Tables[0].Rows.Count > 0)
                        flcr_pkey_first = dsRetorno.Tables[0].Rows[0]["flcr_pkey"].ToString();
                    else
                        flcr_pkey_first = String.Empty;

                    //Pegar Ultima Operação
                    sProcedure = new StringBuilder();
                    sProcedure.AppendLine("SELECT TOP 1 flcr_pkey");
                    sProcedure.AppendLine("FROM Process_Flow_Report");
                    if (!GridCol_flcr_prom_fkey.IsNullOrWhiteSpace())
                        sProcedure.AppendLine("WHERE flcr_prom_fkey = '" + Sql_Texto(GridCol_flcr_prom_fkey) + "'");
                    else
                        sProcedure.AppendLine("WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Sql_Texto(GridCol_flcr_pror_fkey) + "'");
                    sProcedure.AppendLine("    AND flcr_sequencia = " + GridCol_Sequencia);
                    // The same query in descending order yields the last operation.
                    sProcedure.AppendLine("ORDER BY flcr_oper_code DESC");

                    dsRetorno = objConexao.Carregar_DataSet(sProcedure.ToString());
                    if (dsRetorno.Tables[0].Rows.Count > 0)
                        flcr_pkey_last = dsRetorno.Tables[0].Rows[0]["flcr_pkey"].ToString();
                    else
                        flcr_pkey_last = String.Empty;

                    // The update below runs in its own transaction; any error rolls it back and is
                    // rethrown by the catch.
                    objConexao.Transacao_Begin();

                    var spcDml = new SQLEdit();
                    // The WHERE clause covers the whole sequence in scope, not just this row, so
                    // every operation in it loses both links.
                    if (!GridCol_flcr_prom_fkey.IsNullOrWhiteSpace())
                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_prom_fkey = '" + Sql_Texto(GridCol_flcr_prom_fkey) + "' AND flcr_sequencia = " + GridCol_Sequencia, SQLEdit.eType.UPDATE);
                    else
                        spcDml.Edit("Process_Flow_Report", "WHERE flcr_prom_fkey IS NULL AND flcr_pror_fkey = '" + Sql_Texto(GridCol_flcr_pror_fkey) + "' AND flcr_sequencia = " + GridCol_Sequencia, SQLEdit.eType.UPDATE);
                    // Both link columns are written as SQL NULL.
                    spcDml.Fd("flcr_divergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);
                    spcDml.Fd("flcr_convergente_flcr_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NAO_PROCESSAR);

                    spcDml.CreateSQL();
                    objConexao.Executar_Sql(spcDml.SQL);

                    objConexao.Transacao_Commit();

                    return null;
                }
                catch
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar_e_Rollback();

                    throw;
                }
                finally
                {
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                }
            }
        }
        #endregion
        #endregion

        #region "Funções"

        #region "Carregar"

        /// <summary>
        /// Rebuilds Sequencias from the sequence numbers stored for this sheet. It creates empty
        /// Sequencia objects only; operation rows are loaded later per sequence by
        /// Carregar_Sequencia. Failures are rethrown.
        /// </summary>
        public Exception Carregar()
        {
            try
            {
                String strProm_Pkey = String.Empty;

                // The procedure returns one row per sequence number, in the first result table.
                var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Carregar_Pegar_Numeros_Sequencia");
                // With a schedule, its key scopes the query and is handed to each Sequencia.
                // Without one, the order key is used and strProm_Pkey stays empty.
                if (myProgramacao != null)
                {
                    strProm_Pkey = myProgramacao.Pkey;

                    spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProgramacao.Pkey));
                }
                else
                {
                    spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Producao.Pkey));
                    spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                // Runs on the shared base connection and does not close it.
                myConexao.Carregar_Stored_Procedure(spcProcedure);

                // The list is replaced without going through the setter, so no PropertyChanged is
                // raised here.
                mySequencias = new List<Sequencia>();
                foreach (DataRow dsProcessosRow in spcProcedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each Sequencia keeps the number read from the row. The rows must arrive as
                    // 0, 1, 2… in order for list positions to match those numbers.
                    Sequencia sequencia = new Sequencia(Convert.ToInt32(dsProcessosRow["flcr_sequencia"]), myOrdem_Producao.Pkey, strProm_Pkey);
                    Sequencias.Add(sequencia);
                }

                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Appends a new, empty sequence numbered one past the current highest. With no sequences
        /// this is 0; with 0..2 it is 3. Nothing is written to the database here, and no
        /// notification is raised.
        /// </summary>
        public void Abrir_Sequencia()
        {
            // The keys come from the properties, so a sheet without a schedule passes an empty
            // schedule key.
            Sequencia sequencia = new Sequencia(Sequencia_Maxima_Numero + 1, Pror_Pkey, Prom_Pkey);
            Sequencias.Add(sequencia);
        }

        /// <summary>
        /// Loads the operation rows of one sequence, chosen by its number used as a list index, and
        /// notifies bound grids on success. Business errors and load failures come back as the
        /// return value.
        /// </summary>
        public Exception Carregar_Sequencia(int iSequencia_Numero = 0)
        {
            try
            {
                Exception exRetorno = null;
                // Valid numbers run from 0 to Count-1; anything outside that range is not loaded.
                if (iSequencia_Numero > Sequencias.Count - 1 || iSequencia_Numero < 0)
                {
                    // The one out-of-range case that is not an error is number 0 on an empty list.
                    // For example, Count 0 with number 0 returns null and loads nothing. Count 3
                    // with number 5 returns the "does not exist" message.
                    if (iSequencia_Numero != 0 || Sequencias.Count != 0)
                        exRetorno = new CALTARIX.Exceptions.MensagemInformativa_Exception("A sequencia " + iSequencia_Numero + " não existe nesta ficha circulante.");
                }
                else
                {
                    // The sheet's own keys are passed again, and they overwrite any keys the
                    // Sequencia held. The shared connection is passed, so Sequencia.Carregar does
                    // not open its own.
                    if (myProgramacao != null)
                        exRetorno = Sequencias[iSequencia_Numero].Carregar(myOrdem_Producao.Pkey, myProgramacao.Pkey, myConexao);
                    else
                        exRetorno = Sequencias[iSequencia_Numero].Carregar(myOrdem_Producao.Pkey, String.Empty, myConexao);

                    // Grids are notified only after a successful load; on failure the returned
                    // exception is passed on without an event.
                    if (exRetorno == null)
                        this.NotifyPropertyChanged("Sequencias");
                }

                return exRetorno;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region "Resetar"
        /// <summary>
        /// Renumbers one sequence's operations in the database, then reloads it so the in-memory
        /// Ficha rows show the new orders and codes.
        /// </summary>
        public Exception Resetar_Numero_Operacoes(int iSequencia_Numero)
        {
            try
            {
                Exception exRetorno = null;
                // Unlike Carregar_Sequencia, there is no exception for number 0 on an empty list;
                // any out-of-range number returns the message.
                if (iSequencia_Numero > Sequencias.Count - 1 || iSequencia_Numero < 0)
                    exRetorno = new CALTARIX.Exceptions.MensagemInformativa_Exception("A sequencia " + iSequencia_Numero + " não existe nesta ficha circulante.");
                else
                {
                    // Runs on the shared connection. Sequencia.Resetar_Numero_Operacoes uses the
                    // keys stored in that Sequencia, set by its constructor or its last Carregar.
                    exRetorno = Sequencias[iSequencia_Numero].Resetar_Numero_Operacoes(myConexao);

                    // Reloading happens only when renumbering succeeded; otherwise its exception
                    // is returned unchanged.
                    if (exRetorno == null)
                        exRetorno = this.Carregar_Sequencia(iSequencia_Numero);
                }

                return exRetorno;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region "Excluir"

        /// <summary>
        /// Passes -1, which goes unchanged to the deletion procedure, the same value the static
        /// Excluir overloads send.
        /// </summary>
        public Exception Excluir_Sequencia()
        {
            return Excluir_Sequencia(-1);
        }

        /// <summary>
        /// Deletes the rows of one sequence through the shared connection. Only the database
        /// changes; Sequencias in memory is left as is until Carregar rebuilds it.
        /// </summary>
        public Exception Excluir_Sequencia(int iSequencia_Numero)
        {
            try
            {
                Exception exRetorno = null;
                // Only the upper bound is checked, so -1 and any other negative number pass this
                // test and reach the procedure as given.
                if (iSequencia_Numero > Sequencias.Count - 1)
                    exRetorno = new CALTARIX.Exceptions.MensagemInformativa_Exception("A sequencia " + iSequencia_Numero + " não existe nesta ficha circulante.");
                else
                {
                    // Sequence 0 cannot be deleted while a higher sequence exists, so those must
                    // be deleted first. For example, with sequences 0..2, deleting 0 returns this
                    // message.
                    if (iSequencia_Numero == 0 && this.Sequencia_Maxima_Numero > 0)
                    {
                        exRetorno = new CALTARIX.Exceptions.MensagemInformativa_Exception("Existem sequências divergindo de uma ou mais operações da Sequência [0]. Elimine essas sequências primeiro.");
                    }
                    else
                    {
                        //Excluir a opreção
                        var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Excluir_Sequencia");

                        // Scope follows the usual rule, using the sheet's properties.
                        if (!this.Prom_Pkey.IsNullOrWhiteSpace())
                        {
                            spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                            spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Prom_Pkey));
                        }
                        else
                        {
                            spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pror_Pkey));
                            spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                        }
                        
                        // The number is sent exactly as received, including negative values.
                        spcProcedure.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, iSequencia_Numero);
                        myConexao.Executar_Stored_Procedure(spcProcedure);
                    }
                }

                return exRetorno;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Calls the sequence deletion procedure for a schedule, with -1 as the sequence number,
        /// without building a sheet. The caller's connection is used and stays open.
        /// </summary>
        public static Exception Excluir(ConexaoSqlClient objConexao,
                                  clsOrdem_Producao_Programacao programacao)
        {
            try
            {
                //Excluir a opreção
                var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Excluir_Sequencia");

                spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(programacao.Pkey));
                // -1 is the same value the parameterless Excluir_Sequencia sends.
                spcProcedure.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, -1);
                objConexao.Executar_Stored_Procedure(spcProcedure);

                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Order-scoped counterpart of the overload above: it sends the order key with a NULL
        /// schedule key and -1 as the sequence number.
        /// </summary>
        public static Exception Excluir(ConexaoSqlClient objConexao,
                                  clsOrdem_Producao ordem_producao)
        {
            try
            {
                //Excluir a opreção
                var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Excluir_Sequencia");

                spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ordem_producao.Pkey));
                spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                spcProcedure.Adicionar_Parametro("@flcr_sequencia", SqlDbType.Int, -1);
                objConexao.Executar_Stored_Procedure(spcProcedure);

                return null;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region "Gerenciar Composição"

#region "Quantidade"

        /// <summary>
        /// Counts the pending components by loading the full table and taking its row count.
        /// </summary>
        public Exception Pegar_Quantidade_Componentes_Pendentes_Atribuicao_Na_Ficha(out double dQuantidade)
        {
            // Starts at -1 so the out parameter is set before the load. When the load succeeds, it
            // is overwritten with the count.
            dQuantidade = -1;
            
            DataTable dados;
            var exRetorno = Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha(out dados);

            // The count is taken only when no exception was returned.
            // Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha rethrows failures instead of
            // returning them.
            if (exRetorno == null)
                dQuantidade = dados.Rows.Count;

            return exRetorno;
        }

#endregion

#region "Dataset"

        /// <summary>
        /// Returns, through dados, the first table of the procedure that lists components not yet
        /// assigned to any operation of this sheet, using the shared connection.
        /// </summary>
        public Exception Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha(out DataTable dados)
        {
            dados = null;
            try
            {
                var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha");

                // Scope follows the usual rule: the schedule key when present, otherwise the order
                // key with DBNull for the schedule.
                if (!this.Prom_Pkey.IsNullOrWhiteSpace())
                {
                    spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                    spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Prom_Pkey));
                }
                else
                {
                    spcProcedure.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(this.Pror_Pkey));
                    spcProcedure.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
                }
                myConexao.Carregar_Stored_Procedure(spcProcedure);
                // The caller gets the table directly from the procedure's result set.
                dados = spcProcedure.Retorno_DataSet.Tables[0];

                return null;
            }
            catch
            {
                throw;
            }
        }

#endregion

        /// <summary>
        /// Assigns a quantity of one product to the operation with the given key, through the
        /// shared connection. The operation key must be a valid GUID; otherwise Guid.Parse throws
        /// and the exception is rethrown.
        /// </summary>
        public Exception Atribuir_Componente(string sFlcr_Pkey, string sProd_Pkey, double dQuantidade)
        {
            try
            {
                var spcProcedure = new Stored_Procedure("sp_Negocios_Ficha_Circulante_Atribuir_Componente");

                spcProcedure.Adicionar_Parametro("@flcri_flcr_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(sFlcr_Pkey));
                // The product key is sent as Char text, while the operation key is parsed as a
                // GUID, so only the operation key is checked for format here.
                spcProcedure.Adicionar_Parametro("@flcri_prod_fkey", SqlDbType.Char, sProd_Pkey);
                spcProcedure.Adicionar_Parametro("@flcri_qtde", SqlDbType.Decimal, dQuantidade);
                myConexao.Executar_Stored_Procedure(spcProcedure);

                return null;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #endregion
    }
}

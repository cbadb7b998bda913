/*
 * Maps one pre-quote record to and from the database through stored procedures. Carregar runs a
 * load procedure, copies the single row of its first table into fields, and puts the rows of its
 * second table into up to four seller slots. Salvar inserts or updates the record and rewrites its
 * seller rows inside one transaction. Related records (sessions, movement type, analyst,
 * customers, contact, forecasts, channel, payment condition, freight type) are kept as raw keys
 * and become objects only on first property access. Setting such a property rewrites the key
 * Salvar sends, and a load clears every cached object so it is rebuilt from the new key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using EVRANO;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The connection (myConexao), current session (mySessao), user (myUsuario) and loaded flag
    /// (myCarregado) used throughout are inherited from ClasseBase, since none of them is declared
    /// in this class.
    /// </summary>
    public class clsCRM_Pre_Cotacao : ClasseBase
    {
        /// <summary>
        /// Fixed number of seller slots: it sizes the list built by _Inicializar and bounds the
        /// loop in Salvar, so both walk exactly four entries.
        /// </summary>
        private const int iMaxVendedores = 4;

        /// <summary>
        /// Each of the three constructors hands its connection choice to the base and then builds
        /// the empty seller slots, so Vendedor already holds four non-null entries before any other
        /// member runs.
        /// </summary>
        public clsCRM_Pre_Cotacao(clsSessao objSessao)
            : base(objSessao)
        {
            _Inicializar();
        }

        public clsCRM_Pre_Cotacao(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
            _Inicializar();
        }

        public clsCRM_Pre_Cotacao(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
            _Inicializar();
        }

        /// <summary>
        /// Replaces the list instead of clearing it, so a reference a caller kept to the old list
        /// no longer reflects this object after a reload; each new slot starts with a null seller
        /// and zero participation and commission.
        /// </summary>
        private void _Inicializar()
        {
            //Insere a quantidade de Vendedores que a tabela tem suporte
            Vendedor = new List<Vendedor_N>(iMaxVendedores);
            for (int i = 0; i < iMaxVendedores; i++)
                Vendedor.Add(new Vendedor_N());
        }

        /// <summary>
        /// Creation-session id kept as text, where empty means no session. Salvar never sends this
        /// key, because the procedures receive only the current session id, so it changes only
        /// through a load or the setter.
        /// </summary>
        private string myCrmpc_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// Resolves the session that created the record on its first read and caches it; later
        /// reads return the cached object until a load or the setter replaces it.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Unlike the other lazy properties, this test compares only against the empty
                // string, so a whitespace-only key still triggers a load. Both session properties
                // are built from myUsuario, where every other related object is built from
                // mySessao.
                if (mySessao_Criacao == null && myCrmpc_criacao_sessa_id != string.Empty)
                {
                    // When the shared connection is open, the related object reuses it, so its
                    // load runs on that same connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCrmpc_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        // Otherwise the object gets its own connection from the connection string,
                        // and that connection is closed right after loading so no extra connection
                        // stays open while the object itself stays cached.
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCrmpc_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            // Keeps key and object in step: assigning an object copies its ID and assigning null
            // clears the key, so Salvar and later reads see the same choice.
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myCrmpc_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myCrmpc_criacao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Same lazy pattern as the creation session, for the session stored as the one that last
        /// changed the record.
        /// </summary>
        private string myCrmpc_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;

        public clsSessao Sessao_Alteracao
        {
            get
            {
                // As with the creation session, only an exactly empty key skips the load.
                if (mySessao_Alteracao == null && myCrmpc_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myCrmpc_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myCrmpc_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                    myCrmpc_alteracao_sessa_id = mySessao_Alteracao.ID;
                else
                    myCrmpc_alteracao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Text key of the movement type; an empty or whitespace key means none and is sent to the
        /// database as NULL.
        /// </summary>
        private string myCrmpc_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;

        /// <summary>
        /// Loaded by setting Pkey rather than ID, unlike the other related objects in this class.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                // A blank key means there is no related record, so the getter returns null without
                // touching the database.
                if (myTipo_Movimento == null && !myCrmpc_moty_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myCrmpc_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myCrmpc_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            set
            {
                myTipo_Movimento = value;
                if (value != null)
                    myCrmpc_moty_fkey = myTipo_Movimento.Pkey;
                else
                    myCrmpc_moty_fkey = string.Empty;
            }

        }

        /// <summary>
        /// Analyst key is nullable in the table: a NULL column loads as an empty key and an empty
        /// key is saved as NULL.
        /// </summary>
        private string myCrmpc_analista_empl_fkey = string.Empty;
        private clsFuncionario myAnalista_Responsavel = null;

        /// <summary>
        /// Lazy employee lookup following the same open-or-own-connection rule as the properties
        /// above.
        /// </summary>
        public clsFuncionario Analista_Responsavel
        {
            get
            {
                if (myAnalista_Responsavel == null && !myCrmpc_analista_empl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAnalista_Responsavel = new clsFuncionario(mySessao, myConexao);
                        myAnalista_Responsavel.ID = myCrmpc_analista_empl_fkey;
                        myAnalista_Responsavel.Carregar();
                    }
                    else
                    {
                        myAnalista_Responsavel = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myAnalista_Responsavel.ID = myCrmpc_analista_empl_fkey;
                        myAnalista_Responsavel.Carregar();
                        myAnalista_Responsavel.Conexao.Fechar();
                    }
                }
                return myAnalista_Responsavel;
            }
            set
            {
                myAnalista_Responsavel = value;
                if (value != null)
                    myCrmpc_analista_empl_fkey = myAnalista_Responsavel.ID;
                else
                    myCrmpc_analista_empl_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Customer key is the one related key that Salvar passes without a NULL branch, so an
        /// empty key is sent as an empty Char value.
        /// </summary>
        private string myCrmpc_cust_fkey = string.Empty;
        private clsCliente myCliente = null;

        public clsCliente Cliente
        {
            get
            {
                if (myCliente == null && !myCrmpc_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCrmpc_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCrmpc_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            set
            {
                myCliente = value;
                if (value != null)
                    myCrmpc_cust_fkey = myCliente.ID;
                else
                    myCrmpc_cust_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Final-customer key is optional, with NULL and empty mapped to each other on load and
        /// save.
        /// </summary>
        private string myCrmpc_final_cust_fkey = string.Empty;
        private clsCliente myCliente_Final = null;

        public clsCliente Cliente_Final
        {
            get
            {
                if (myCliente_Final == null && !myCrmpc_final_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente_Final = new clsCliente(mySessao, myConexao);
                        myCliente_Final.ID = myCrmpc_final_cust_fkey;
                        myCliente_Final.Carregar();
                    }
                    else
                    {
                        myCliente_Final = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente_Final.ID = myCrmpc_final_cust_fkey;
                        myCliente_Final.Carregar();
                        myCliente_Final.Conexao.Fechar();
                    }
                }
                return myCliente_Final;
            }
            set
            {
                myCliente_Final = value;
                if (value != null)
                    myCrmpc_final_cust_fkey = myCliente_Final.ID;
                else
                    myCrmpc_final_cust_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Contact id is stored as text but sent as Int, so Salvar converts it with
        /// Convert.ToInt32; a non-numeric key throws while the parameters are being built, before
        /// any transaction starts.
        /// </summary>
        private string myCrmpc_cont_id = string.Empty;
        private clsContato myContato = null;

        public clsContato Contato
        {
            get
            {
                if (myContato == null && !myCrmpc_cont_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myContato = new clsContato(mySessao, myConexao);
                        myContato.ID = myCrmpc_cont_id;
                        myContato.Carregar();
                    }
                    else
                    {
                        myContato = new clsContato(mySessao, myConexao.String_Conexao);
                        myContato.ID = myCrmpc_cont_id;
                        myContato.Carregar();
                        myContato.Conexao.Fechar();
                    }
                }
                return myContato;
            }
            set
            {
                myContato = value;
                if (value != null)
                    myCrmpc_cont_id = myContato.ID;
                else
                    myCrmpc_cont_id = string.Empty;
            }
        }

        /// <summary>
        /// Closing-deadline forecast id, also kept as text and sent as Int with the same conversion
        /// rule as the contact id.
        /// </summary>
        private string myCrmpc_cpfpz_id = string.Empty;
        private clsCRM_Previsao_Fechamento_Prazo myCRM_Previsao_Fechamento_Prazo = null;

        public clsCRM_Previsao_Fechamento_Prazo CRM_Previsao_Fechamento_Prazo
        {
            get
            {
                if (myCRM_Previsao_Fechamento_Prazo == null && !myCrmpc_cpfpz_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao);
                        myCRM_Previsao_Fechamento_Prazo.ID = myCrmpc_cpfpz_id;
                        myCRM_Previsao_Fechamento_Prazo.Carregar();
                    }
                    else
                    {
                        myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao.String_Conexao);
                        myCRM_Previsao_Fechamento_Prazo.ID = myCrmpc_cpfpz_id;
                        myCRM_Previsao_Fechamento_Prazo.Carregar();
                        myCRM_Previsao_Fechamento_Prazo.Conexao.Fechar();
                    }
                }
                return myCRM_Previsao_Fechamento_Prazo;
            }
            set
            {
                myCRM_Previsao_Fechamento_Prazo = value;
                if (value != null)
                    myCrmpc_cpfpz_id = myCRM_Previsao_Fechamento_Prazo.ID;
                else
                    myCrmpc_cpfpz_id = string.Empty;
            }
        }

        /// <summary>
        /// Closing-probability forecast id, handled exactly like the deadline forecast id on load
        /// and save.
        /// </summary>
        private string myCrmpc_cpfpb_id = string.Empty;
        private clsCRM_Previsao_Fechamento_Probabilidade myCRM_Previsao_Fechamento_Probabilidade = null;

        public clsCRM_Previsao_Fechamento_Probabilidade CRM_Previsao_Fechamento_Probabilidade
        {
            get
            {
                if (myCRM_Previsao_Fechamento_Probabilidade == null && !myCrmpc_cpfpb_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao);
                        myCRM_Previsao_Fechamento_Probabilidade.ID = myCrmpc_cpfpb_id;
                        myCRM_Previsao_Fechamento_Probabilidade.Carregar();
                    }
                    else
                    {
                        myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao.String_Conexao);
                        myCRM_Previsao_Fechamento_Probabilidade.ID = myCrmpc_cpfpb_id;
                        myCRM_Previsao_Fechamento_Probabilidade.Carregar();
                        myCRM_Previsao_Fechamento_Probabilidade.Conexao.Fechar();
                    }
                }
                return myCRM_Previsao_Fechamento_Probabilidade;
            }
            set
            {
                myCRM_Previsao_Fechamento_Probabilidade = value;
                if (value != null)
                    myCrmpc_cpfpb_id = myCRM_Previsao_Fechamento_Probabilidade.ID;
                else
                    myCrmpc_cpfpb_id = string.Empty;
            }
        }

        /// <summary>
        /// Channel key, sent as Char; NULL in the table and an empty key here stand for each other.
        /// </summary>
        private string myCrmpc_cana_fkey = string.Empty;
        private clsCRM_Canal myCRM_Canal_Captacao = null;

        public clsCRM_Canal CRM_Canal_Captacao
        {
            get
            {
                if (myCRM_Canal_Captacao == null && !myCrmpc_cana_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCRM_Canal_Captacao = new clsCRM_Canal(mySessao, myConexao);
                        myCRM_Canal_Captacao.ID = myCrmpc_cana_fkey;
                        myCRM_Canal_Captacao.Carregar();
                    }
                    else
                    {
                        myCRM_Canal_Captacao = new clsCRM_Canal(mySessao, myConexao.String_Conexao);
                        myCRM_Canal_Captacao.ID = myCrmpc_cana_fkey;
                        myCRM_Canal_Captacao.Carregar();
                        myCRM_Canal_Captacao.Conexao.Fechar();
                    }
                }
                return myCRM_Canal_Captacao;
            }
            set
            {
                myCRM_Canal_Captacao = value;
                if (value != null)
                    myCrmpc_cana_fkey = myCRM_Canal_Captacao.ID;
                else
                    myCrmpc_cana_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Payment condition key, sent as Char with the same NULL mapping as the channel key.
        /// </summary>
        private string myCrmpc_tall_fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;

        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                if (myCondicao_Pagamento == null && !myCrmpc_tall_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao);
                        myCondicao_Pagamento.ID = myCrmpc_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao);
                        myCondicao_Pagamento.ID = myCrmpc_tall_fkey;
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }
                return myCondicao_Pagamento;
            }
            set
            {
                myCondicao_Pagamento = value;
                if (value != null)
                    myCrmpc_tall_fkey = myCondicao_Pagamento.ID;
                else
                    myCrmpc_tall_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Freight type id is an int, so int.MinValue stands for none in place of an empty string;
        /// load and save both map it to and from NULL.
        /// </summary>
        private int myCrmpc_stfrt_id = int.MinValue;
        private SPED.clsSPED_Tipo_Frete mySPED_Tipo_Frete = null;

        public SPED.clsSPED_Tipo_Frete SPED_Tipo_Frete
        {
            get
            {
                // Only int.MinValue counts as unset, so an id of zero still triggers a load.
                if (mySPED_Tipo_Frete == null && myCrmpc_stfrt_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySPED_Tipo_Frete = new SPED.clsSPED_Tipo_Frete(mySessao, myConexao);
                        mySPED_Tipo_Frete.ID = myCrmpc_stfrt_id;
                        mySPED_Tipo_Frete.Carregar();
                    }
                    else
                    {
                        mySPED_Tipo_Frete = new SPED.clsSPED_Tipo_Frete(mySessao, myConexao.String_Conexao);
                        mySPED_Tipo_Frete.ID = myCrmpc_stfrt_id;
                        mySPED_Tipo_Frete.Carregar();
                        mySPED_Tipo_Frete.Conexao.Fechar();
                    }
                }
                return mySPED_Tipo_Frete;
            }
            set
            {
                mySPED_Tipo_Frete = value;
                if (value != null)
                    myCrmpc_stfrt_id = mySPED_Tipo_Frete.ID;
                else
                    myCrmpc_stfrt_id = int.MinValue;
            }
        }

        /// <summary>
        /// Always holds iMaxVendedores entries once built. Saving skips a slot whose Vendedor is
        /// null.
        /// </summary>
        public List<Vendedor_N> Vendedor { get; private set; }

        /// <summary>
        /// One seller slot, where a null Vendedor marks the slot empty. Participacao and Comissao
        /// are doubles here but are sent as Decimal parameters.
        /// </summary>
        public class Vendedor_N
        {
            public clsVendedor Vendedor { get; set; } = null;
            public double Participacao { get; set; } = 0d;
            public double Comissao { get; set; } = 0d;
        }

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks an unset date, and Salvar uses it for Data_Esperada to choose
        /// between a value and NULL. Data_Criacao and Data_Alteracao are only filled on load,
        /// because Salvar does not send them.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;
        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;
        public DateTime Data_Esperada { get; set; } = DateTime.MinValue;
        public string Observacoes_Frete { get; set; } = string.Empty;
        public bool Cliente_Retira { get; set; } = false;
        public string Referencia_do_Cliente { get; set; } = string.Empty;
        public string Observacoes_Internas { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        public bool Modo_Rascunho { get; set; } = false;

        /// <summary>
        /// Carrega a proposta
        /// </summary>
        public bool Carregar()
        {
            // A blank ID cannot be loaded, so the method fails fast with a translated
            // missing-field error before any database call.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSql = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Carregar_ID");
            // ID is converted to int here, outside the try block, so a non-numeric ID raises the
            // conversion exception untranslated.
            objSql.Adicionar_Parametro("@crmpc_id", SqlDbType.Int, Convert.ToInt32(this.ID), false);

            try
            {
                // The RS return type has the connection fill Retorno_DataSet; table 0 holds the
                // record and table 1 its sellers, as _Carregar_Campos reads them.
                myConexao.Carregar_Stored_Procedure(objSql, ConexaoSqlClient.eTipo_Retorno_SP.RS);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row comes back, every field is left as it was and the method returns false
            // instead of throwing.
            if (objSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {                
                _Carregar_Campos(objSql.Retorno_DataSet);
            }
            // The result is taken before the dataset is disposed on the next line, because it
            // cannot be read from the dataset afterwards.
            bool bRetorno = objSql.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSql.Retorno_DataSet.Dispose();
            objSql = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies only the first row of table 0 and then rebuilds the seller slots from table 1.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The record is marked as loaded before any conversion runs, so a conversion that
            // throws part-way still leaves the flag set.
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["crmpc_id"].ToString();
            // Each key is assigned together with nulling its cached object, so a lazy getter never
            // returns an object resolved from the previous key after a reload.
            myCrmpc_criacao_sessa_id = dsQry.Tables[0].Rows[0]["crmpc_criacao_sessa_id"].ToString();
            this.mySessao_Criacao = null;
            myCrmpc_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["crmpc_alteracao_sessa_id"].ToString();
            this.mySessao_Alteracao = null;
            // Creation and change dates are converted with no DBNull check, unlike Data_Esperada
            // just below, which maps NULL to DateTime.MinValue.
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmpc_data_criacao"]);
            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmpc_data_alteracao"]);
            if (!dsQry.Tables[0].Rows[0]["crmpc_data_esperada"].Equals(DBNull.Value))
                this.Data_Esperada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmpc_data_esperada"]);
            else
                this.Data_Esperada = DateTime.MinValue;
            // Movement type and customer keys have no DBNull branch, but DBNull.Value.ToString()
            // yields an empty string, so a NULL column still becomes a blank key.
            myCrmpc_moty_fkey = dsQry.Tables[0].Rows[0]["crmpc_moty_fkey"].ToString();
            myTipo_Movimento = null;
            if (!dsQry.Tables[0].Rows[0]["crmpc_analista_empl_fkey"].Equals(DBNull.Value))
                myCrmpc_analista_empl_fkey = dsQry.Tables[0].Rows[0]["crmpc_analista_empl_fkey"].ToString();
            else
                myCrmpc_analista_empl_fkey = string.Empty;
            myAnalista_Responsavel = null;
            myCrmpc_cust_fkey = dsQry.Tables[0].Rows[0]["crmpc_cust_fkey"].ToString();
            myCliente = null;
            if (!dsQry.Tables[0].Rows[0]["crmpc_final_cust_fkey"].Equals(DBNull.Value))
                myCrmpc_final_cust_fkey = dsQry.Tables[0].Rows[0]["crmpc_final_cust_fkey"].ToString();
            else
                myCrmpc_final_cust_fkey = string.Empty;
            myCliente_Final = null;
            if (!dsQry.Tables[0].Rows[0]["crmpc_cont_id"].Equals(DBNull.Value))
                myCrmpc_cont_id = dsQry.Tables[0].Rows[0]["crmpc_cont_id"].ToString();
            else
                myCrmpc_cont_id = string.Empty;
            myContato = null;
            if (!dsQry.Tables[0].Rows[0]["crmpc_cpfpz_id"].Equals(DBNull.Value))
                myCrmpc_cpfpz_id = dsQry.Tables[0].Rows[0]["crmpc_cpfpz_id"].ToString();
            else
                myCrmpc_cpfpz_id = string.Empty;
            myCRM_Previsao_Fechamento_Prazo = null;
            if (!dsQry.Tables[0].Rows[0]["crmpc_cpfpb_id"].Equals(DBNull.Value))
                myCrmpc_cpfpb_id = dsQry.Tables[0].Rows[0]["crmpc_cpfpb_id"].ToString();
            else
                myCrmpc_cpfpb_id = string.Empty;
            myCRM_Previsao_Fechamento_Probabilidade = null;
            if (!dsQry.Tables[0].Rows[0]["crmpc_cana_fkey"].Equals(DBNull.Value))
                myCrmpc_cana_fkey = dsQry.Tables[0].Rows[0]["crmpc_cana_fkey"].ToString();
            else
                myCrmpc_cana_fkey = string.Empty;
            myCRM_Canal_Captacao = null;
            if (!dsQry.Tables[0].Rows[0]["crmpc_tall_fkey"].Equals(DBNull.Value))
                myCrmpc_tall_fkey = dsQry.Tables[0].Rows[0]["crmpc_tall_fkey"].ToString();
            else
                myCrmpc_tall_fkey = string.Empty;
            myCondicao_Pagamento = null;
            // Freight type is read as an int, and a NULL column restores the int.MinValue marker.
            if (!dsQry.Tables[0].Rows[0]["crmpc_stfrt_id"].Equals(DBNull.Value))
                myCrmpc_stfrt_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["crmpc_stfrt_id"]);
            else
                myCrmpc_stfrt_id = int.MinValue;
            mySPED_Tipo_Frete = null;
            this.Observacoes_Frete = dsQry.Tables[0].Rows[0]["crmpc_obs_frete"].ToString();
            // Both flags are read with Convert.ToBoolean from the row and are later sent back as
            // Bit parameters.
            this.Cliente_Retira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmpc_cliente_retira"]);
            this.Referencia_do_Cliente = dsQry.Tables[0].Rows[0]["crmpc_cliente_referencia"].ToString();
            this.Observacoes_Internas = dsQry.Tables[0].Rows[0]["crmpc_obs_interna"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["crmpc_obs"].ToString();
            this.Modo_Rascunho = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmpc_rascunho"]);

            // Resets the four slots before filling them, so slots not covered by table 1 come back
            // empty instead of keeping sellers from an earlier load.
            _Inicializar();

            // Rows fill slots in the order table 1 returns them, not by a position column: with
            // two rows, slots 0 and 1 get sellers and slots 2 and 3 stay null. Table 1 must hold
            // at most iMaxVendedores rows, since Vendedor[i] is indexed directly.
            for (int i = 0; i < dsQry.Tables[1].Rows.Count; i++)
            {
                // Each seller is loaded through the shared connection whatever its state, unlike
                // the lazy properties, which open their own connection when it is closed.
                Vendedor[i].Vendedor = new clsVendedor(mySessao, myConexao);
                Vendedor[i].Vendedor.ID = dsQry.Tables[1].Rows[i]["cpcvd_sell_fkey"].ToString();
                Vendedor[i].Vendedor.Carregar();

                var t = Vendedor[i].Vendedor.Funcionario;
                Vendedor[i].Participacao = Convert.ToDouble(dsQry.Tables[1].Rows[i]["cpcvd_participacao"]);
                Vendedor[i].Comissao = Convert.ToDouble(dsQry.Tables[1].Rows[i]["cpcvd_comissao"]);

            }

        }

        /// <summary>
        /// Writes the record and its sellers; whether it inserts or updates depends only on whether
        /// ID is blank.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSql;
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                // The insert path registers the return parameter @chave, whose value becomes the
                // new ID once the transaction commits.
                objSql = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Salvar_Inserir");
                objSql.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSql = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Salvar_Atualizar");
                // The update path identifies the row by the current ID and leaves the key
                // unchanged.
                objSql.Adicionar_Parametro("@crmpc_ID", SqlDbType.Int, this.ID);

            }
            // Only the current session's id is sent, and the creation and change session keys held
            // by this object are not passed back.
            objSql.Adicionar_Parametro("@sessa_id", SqlDbType.Int, this.mySessao.ID);
            // An unset expected date (DateTime.MinValue) is written as NULL rather than as that
            // minimum date.
            if (this.Data_Esperada != DateTime.MinValue)
                objSql.Adicionar_Parametro("@crmpc_data_esperada", SqlDbType.DateTime, this.Data_Esperada);
            else
                objSql.Adicionar_Parametro("@crmpc_data_esperada", SqlDbType.DateTime, DBNull.Value);

            if (!myCrmpc_moty_fkey.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@crmpc_moty_fkey", SqlDbType.Char, myCrmpc_moty_fkey);
            else
                objSql.Adicionar_Parametro("@crmpc_moty_fkey", SqlDbType.Char, DBNull.Value);

            if (!myCrmpc_analista_empl_fkey.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@crmpc_analista_empl_fkey", SqlDbType.Char, myCrmpc_analista_empl_fkey);
            else
                objSql.Adicionar_Parametro("@crmpc_analista_empl_fkey", SqlDbType.Char, DBNull.Value);

            // The customer key is sent as it stands, even when empty.
            objSql.Adicionar_Parametro("@crmpc_cust_fkey", SqlDbType.Char, myCrmpc_cust_fkey);

            if (!myCrmpc_final_cust_fkey.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@crmpc_final_cust_fkey", SqlDbType.Char, myCrmpc_final_cust_fkey);
            else
                objSql.Adicionar_Parametro("@crmpc_final_cust_fkey", SqlDbType.Char, DBNull.Value);

            // These three ids are converted to int while the parameters are built, which happens
            // before the transaction begins.
            if (!myCrmpc_cont_id.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@crmpc_cont_id", SqlDbType.Int, Convert.ToInt32(myCrmpc_cont_id));
            else
                objSql.Adicionar_Parametro("@crmpc_cont_id", SqlDbType.Int, DBNull.Value);

            if (!myCrmpc_cpfpz_id.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@crmpc_cpfpz_id", SqlDbType.Int, Convert.ToInt32(myCrmpc_cpfpz_id));
            else
                objSql.Adicionar_Parametro("@crmpc_cpfpz_id", SqlDbType.Int, DBNull.Value);

            if (!myCrmpc_cpfpb_id.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@crmpc_cpfpb_id", SqlDbType.Int, Convert.ToInt32(myCrmpc_cpfpb_id));
            else
                objSql.Adicionar_Parametro("@crmpc_cpfpb_id", SqlDbType.Int, DBNull.Value);

            if (!myCrmpc_cana_fkey.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@crmpc_cana_fkey", SqlDbType.Char, myCrmpc_cana_fkey);
            else
                objSql.Adicionar_Parametro("@crmpc_cana_fkey", SqlDbType.Char, DBNull.Value);

            if (!myCrmpc_tall_fkey.IsNullOrWhiteSpace())
                objSql.Adicionar_Parametro("@crmpc_tall_fkey", SqlDbType.Char, myCrmpc_tall_fkey);
            else
                objSql.Adicionar_Parametro("@crmpc_tall_fkey", SqlDbType.Char, DBNull.Value);

            // The int.MinValue marker becomes NULL, and any other freight id is sent as is.
            if (myCrmpc_stfrt_id != int.MinValue)
                objSql.Adicionar_Parametro("@crmpc_stfrt_id", SqlDbType.Int, myCrmpc_stfrt_id);
            else
                objSql.Adicionar_Parametro("@crmpc_stfrt_id", SqlDbType.Int, DBNull.Value);

            // Text fields and flags are sent unchanged, with no NULL mapping, so empty strings are
            // stored as empty strings.
            objSql.Adicionar_Parametro("@crmpc_obs_frete", SqlDbType.VarChar, this.Observacoes_Frete);
            objSql.Adicionar_Parametro("@crmpc_cliente_retira", SqlDbType.Bit, this.Cliente_Retira);
            objSql.Adicionar_Parametro("@crmpc_cliente_referencia", SqlDbType.VarChar, this.Referencia_do_Cliente);
            objSql.Adicionar_Parametro("@crmpc_obs_interna", SqlDbType.VarChar, this.Observacoes_Internas);
            objSql.Adicionar_Parametro("@crmpc_obs", SqlDbType.VarChar, this.Observacoes);
            objSql.Adicionar_Parametro("@crmpc_rascunho", SqlDbType.Bit, this.Modo_Rascunho);

            try
            {
                // The header write, the seller delete and every seller insert share one
                // transaction, so a failure at any step rolls all of them back.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSql);

                string sStrLocalID = string.Empty;

                // On insert the new key is read from the return value, and on update the existing
                // ID is used; this.ID itself is not changed yet.
                if (string.IsNullOrWhiteSpace(this.ID))
                    sStrLocalID = objSql.Retorno_Valor.ToString();
                else
                    sStrLocalID = this.ID;

                // All seller rows of the record are deleted and then rewritten from the slots, so
                // a slot cleared in memory also disappears from the database. The id passes
                // through Convert.ToInt32 before it is concatenated into the statement.
                myConexao.Executar_Sql("DELETE FROM CRM_Pre_Cotacao_Vendedor WHERE cpcvd_crmpc_id = " + Convert.ToInt32(sStrLocalID));

                // Position is the slot index plus one: with sellers in slots 0 and 2, rows are
                // written with positions 1 and 3, and the empty slots 1 and 3 write nothing.
                for (int i = 0; i < iMaxVendedores; i++)
                {
                    if (Vendedor[i].Vendedor != null)
                    {
                        Stored_Procedure objSql2 = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Salvar_Inserir_Vendedor");
                        objSql2.Adicionar_Parametro("@crmpc_id", SqlDbType.Int, Convert.ToInt32(sStrLocalID));
                        objSql2.Adicionar_Parametro("@cpcvd_posicao", SqlDbType.Int, (i + 1));
                        objSql2.Adicionar_Parametro("@cpcvd_sell_fkey", SqlDbType.Char, this.Vendedor[i].Vendedor.ID);
                        objSql2.Adicionar_Parametro("@cpcvd_participacao", SqlDbType.Decimal, this.Vendedor[i].Participacao);
                        objSql2.Adicionar_Parametro("@cpcvd_comissao", SqlDbType.Decimal, this.Vendedor[i].Comissao);
                        myConexao.Executar_Stored_Procedure(objSql2);
                    }
                    else
                        continue;
                }
                myConexao.Transacao_Commit(false);
            }
            catch (Exception e)
            {
                // Rollback runs before the error is translated and rethrown, so no partial header
                // or seller rows are kept.
                myConexao.Transacao_Rollback();
                throw Erros.Traduzir_Erro(e);
            }

            // ID is assigned only after the commit succeeds, so a failed insert leaves ID blank
            // and a retry inserts again instead of updating a key that was rolled back. The cached
            // related objects are left as they were.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objSql.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
    }
}

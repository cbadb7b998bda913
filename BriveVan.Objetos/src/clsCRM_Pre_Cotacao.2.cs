/*
 * Reads and writes one pre-quote record through stored procedures, holding its scalar fields, a
 * set of references to related records, and a fixed list of four salesperson slots. Carregar runs
 * the load procedure by ID. When the first result table has a row, _Carregar_Campos copies it into
 * the fields and fills the salesperson slots from the second table. Each reference is kept as a
 * raw key plus a cached object: loading sets the key and clears the cache, and the property getter
 * builds and loads the object on first read. Salvar inserts when ID is blank and updates
 * otherwise, then replaces every salesperson row for the record inside the same transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// A new instance starts with a blank ID, which makes Salvar insert rather than update and
    /// makes Carregar throw until an ID is assigned.
    /// </summary>
    public class clsCRM_Pre_Cotacao : ClasseBase
    {
        #region "Construtores"
        /// <summary>
        /// Every constructor calls _Inicializar, so Vendedor holds four empty slots before any
        /// load. The overloads differ only in what they pass to the base constructor.
        /// </summary>
        public clsCRM_Pre_Cotacao(clsSessao objSessao) : base(objSessao) { _Inicializar(); }
        public clsCRM_Pre_Cotacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { _Inicializar(); }
        public clsCRM_Pre_Cotacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { _Inicializar(); }

        /// <summary>
        /// Builds a new list of exactly iMaxVendedores empty slots rather than clearing the old
        /// one. A caller that still holds the previous list keeps its old slots after a reload.
        /// </summary>
        private void _Inicializar()
        {
            Vendedor = new List<Vendedor_N>(iMaxVendedores);
            for (var i = 0; i < iMaxVendedores; i++)
                Vendedor.Add(new Vendedor_N());
        }
        #endregion

        #region "Campos"

        /// <summary>
        /// The constructors, _Inicializar and the save loop all use this count, so a record holds
        /// at most four salespeople and slot i is saved with position i + 1.
        /// </summary>
        private const int iMaxVendedores = 4;

        /// <summary>
        /// Kept as a string although the procedures take an int. Carregar converts it with
        /// Convert.ToInt32, so when it is not blank it must hold an integer.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Each reference below follows one pattern: a raw key that is read from and written to the
        /// database, and a cached object built from that key on first read. Salvar reads only the
        /// key, never the cached object.
        /// </summary>
        private string myCrmpc_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads only when nothing is cached and the key is non-empty. This check compares
                // against the empty string, while most references below use IsNullOrWhiteSpace.
                if (mySessao_Criacao == null && myCrmpc_criacao_sessa_id != string.Empty)
                {
                    // If the shared connection is open, the related object reuses it. Otherwise
                    // the object is built from the connection string, loaded, and its own
                    // connection is closed at once, so the cached object holds a closed
                    // connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCrmpc_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCrmpc_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            // Setting an object copies its ID into the key, and setting null clears the key.
            // Salvar sends only the current session's ID, so a value set here is not written by
            // this class.
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myCrmpc_criacao_sessa_id = mySessao_Criacao.ID;
                else
                    myCrmpc_criacao_sessa_id = string.Empty;
            }
        }

        private string myCrmpc_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        /// <summary>
        /// Same lazy load and key rules as Sessao_Criacao, including the empty-string check. Salvar
        /// does not send this key either.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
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
        /// _Carregar_Campos fills Data_Criacao and Data_Alteracao, and Salvar never passes them.
        /// Changing them in memory therefore does not change the stored record.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// DateTime.MinValue means no date. _Carregar_Campos sets it when the column is NULL, and
        /// Salvar sends DBNull when it finds it.
        /// </summary>
        public DateTime Data_Esperada { get; set; } = DateTime.MinValue;

        private string myCrmpc_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;
        /// <summary>
        /// This reference identifies the related object by Pkey instead of ID. The lazy load and
        /// the rule that null clears the key are otherwise the same.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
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

        private string myCrmpc_analista_empl_fkey = string.Empty;
        private clsFuncionario myAnalista_Responsavel = null;
        /// <summary>
        /// A NULL crmpc_analista_empl_fkey becomes an empty key on load, and Salvar sends an empty
        /// or whitespace key back as DBNull.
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

        private string myCrmpc_cust_fkey = string.Empty;
        private clsCliente myCliente = null;
        /// <summary>
        /// Salvar sends this key without a DBNull fallback. An unset customer is therefore passed
        /// as an empty Char value rather than NULL.
        /// </summary>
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

        private string myCrmpc_final_cust_fkey = string.Empty;
        private clsCliente myCliente_Final = null;
        /// <summary>
        /// Uses the same clsCliente type as Cliente but its own key. Unlike Cliente, this key maps
        /// NULL to empty on load and back to DBNull on save.
        /// </summary>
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

        private string myCrmpc_cont_id = string.Empty;
        private clsContato myContato = null;
        /// <summary>
        /// The key is a string here but an Int parameter in Salvar. A non-empty key must parse as
        /// an integer, or Convert.ToInt32 throws while the save parameters are being built.
        /// </summary>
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

        private string myCrmpc_cpfpz_id = string.Empty;
        private clsCRM_Previsao_Fechamento_Prazo myCRM_Previsao_Fechamento_Prazo = null;
        /// <summary>
        /// Same int-on-save rule as Contato. A NULL column gives an empty key, which the getter
        /// skips and Salvar sends as DBNull.
        /// </summary>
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
        /// Text fields are sent as VarChar with no null mapping. On load, a NULL column becomes an
        /// empty string, because DBNull.ToString() returns an empty string.
        /// </summary>
        public string Observacoes_Frete { get; set; } = string.Empty;

        private string myCrmpc_cpfpb_id = string.Empty;
        private clsCRM_Previsao_Fechamento_Probabilidade myCRM_Previsao_Fechamento_Probabilidade = null;
        /// <summary>
        /// Same pattern and int conversion on save as CRM_Previsao_Fechamento_Prazo, but with its
        /// own key column crmpc_cpfpb_id.
        /// </summary>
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
        /// Saved as Bit. On load, Convert.ToBoolean reads the column with no DBNull check, so the
        /// column must be non-NULL.
        /// </summary>
        public bool Cliente_Retira { get; set; } = false;

        public string Referencia_do_Cliente { get; set; } = string.Empty;

        public string Observacoes_Internas { get; set; } = string.Empty;

        public string Observacoes { get; set; } = string.Empty;

        public bool Modo_Rascunho { get; set; } = false;

        private string myCrmpc_cana_fkey = string.Empty;
        private clsCRM_Canal myCRM_Canal_Captacao = null;
        /// <summary>
        /// A Char key with the usual fallback: a NULL column on load gives an empty key, and Salvar
        /// sends a blank key as DBNull.
        /// </summary>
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

        private string myCrmpc_tall_fkey = string.Empty;
        private clsCondicao_Pagamento myCondicao_Pagamento = null;
        /// <summary>
        /// Same Char key handling as CRM_Canal_Captacao, keyed by crmpc_tall_fkey.
        /// </summary>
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
        /// int.MinValue means no freight type. For example, a stored 9 makes the getter load type 9
        /// and Salvar send 9, while a NULL column gives int.MinValue, which the getter skips and
        /// Salvar sends as DBNull.
        /// </summary>
        private int myCrmpc_stfrt_id = int.MinValue;
        private SPED.clsSPED_Tipo_Frete mySPED_Tipo_Frete = null;
        public SPED.clsSPED_Tipo_Frete SPED_Tipo_Frete
        {
            get
            {
                // Checked against the int sentinel, because this is the only reference with an int
                // key.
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
        /// With a private setter, callers can edit the slots in place but cannot replace the list;
        /// only _Inicializar does that.
        /// </summary>
        public List<Vendedor_N> Vendedor { get; private set; }

        /// <summary>
        /// One salesperson slot. A slot whose Vendedor is null is skipped by Salvar. Participacao
        /// and Comissao default to zero and are sent as Decimal even when zero.
        /// </summary>
        public class Vendedor_N
        {
            public clsVendedor Vendedor { get; set; } = null;

            private decimal myParticipacao = 0.00M;
            public decimal Participacao { get => myParticipacao; set => myParticipacao = value; }

            private decimal myComissao = 0.00M;
            public decimal Comissao { get => myComissao; set => myComissao = value; }
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// Returns true when the record was found and copied into the fields. Returns false when
        /// the first table is empty, and in that case the fields keep their previous values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Carregar_ID");
            // Convert.ToInt32 runs before the try below, so a non-numeric ID throws a
            // FormatException directly instead of going through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@crmpc_id", System.Data.SqlDbType.Int, Convert.ToInt32(ID), false);
            try
            {
                // The result is expected to hold the record in table 0 and its salesperson rows in
                // table 1; _Carregar_Campos reads both tables.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw (Erros.Traduzir_Erro(excErro));
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            // The row count is read before the DataSet is disposed. The fields hold copied strings
            // and converted values, so disposing the DataSet does not affect them.
            bool Retorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return Retorno;
        }

        /// <summary>
        /// Reads only the first row of table 0. Each reference key is set and its cached object
        /// cleared as a pair, so a getter reloads from the new key instead of returning an object
        /// from before this load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The flag is set before any column is read. A conversion failure further down leaves
            // myCarregado true with only some fields updated.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["crmpc_id"].ToString();
            myCrmpc_criacao_sessa_id = dsQry.Tables[0].Rows[0]["crmpc_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myCrmpc_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["crmpc_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
            // The creation and change dates are converted with no DBNull check, so these columns
            // must be non-NULL. The nullable columns below map NULL to an empty key or a sentinel.
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmpc_data_criacao"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmpc_data_alteracao"]);
            if (!dsQry.Tables[0].Rows[0]["crmpc_data_esperada"].Equals(DBNull.Value))
                Data_Esperada = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["crmpc_data_esperada"]);
            else
                Data_Esperada = DateTime.MinValue;
            // crmpc_moty_fkey and crmpc_cust_fkey skip the DBNull check. DBNull.ToString() yields
            // an empty string, so a NULL still becomes an empty key here.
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
            // This column is converted to int, unlike the other keys, and NULL maps to the
            // int.MinValue sentinel that the getter and Salvar both test for.
            if (!dsQry.Tables[0].Rows[0]["crmpc_stfrt_id"].Equals(DBNull.Value))
                myCrmpc_stfrt_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["crmpc_stfrt_id"]);
            else
                myCrmpc_stfrt_id = int.MinValue;
            mySPED_Tipo_Frete = null;
            Observacoes_Frete = dsQry.Tables[0].Rows[0]["crmpc_obs_frete"].ToString();
            Cliente_Retira = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmpc_cliente_retira"]);
            Referencia_do_Cliente = dsQry.Tables[0].Rows[0]["crmpc_cliente_referencia"].ToString();
            Observacoes_Internas = dsQry.Tables[0].Rows[0]["crmpc_obs_interna"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["crmpc_obs"].ToString();
            Modo_Rascunho = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["crmpc_rascunho"]);

            // Rebuilds the four empty slots so salespeople from an earlier load are dropped. For
            // example, a record with two rows in table 1 ends with slots 0 and 1 filled and slots
            // 2 and 3 null.
            _Inicializar();

            // Rows fill slots in the order they appear in table 1, not by cpcvd_posicao. A
            // salesperson saved at position 3 therefore comes back in slot index 1 if it is the
            // second row returned.
            for (var i = 0; i < dsQry.Tables[1].Rows.Count; i++)
            {
                // Each salesperson is loaded at once on the shared connection, without the
                // open-or-closed branch the lazy getters use.
                Vendedor[i].Vendedor = new clsVendedor(mySessao, myConexao);
                Vendedor[i].Vendedor.ID = dsQry.Tables[1].Rows[i]["cpcvd_sell_fkey"].ToString();
                Vendedor[i].Vendedor.Carregar();
                var clsFunc = Vendedor[i].Vendedor.Funcionario;
                Vendedor[i].Participacao = Convert.ToDecimal(dsQry.Tables[1].Rows[i]["cpcvd_participacao"]);
                Vendedor[i].Comissao = Convert.ToDecimal(dsQry.Tables[1].Rows[i]["cpcvd_comissao"]);
            }
        }

        /// <summary>
        /// Chooses the insert procedure, with a return parameter for the new key, when ID is blank,
        /// and the update procedure when ID is set. All writes then run in one transaction.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@crmpc_ID", SqlDbType.Int, ID, false);
            }
            // Only the current session's ID is sent. Neither Sessao_Criacao, Sessao_Alteracao nor
            // the two record dates are passed.
            objSP.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            // Optional values follow one rule: a blank key, int.MinValue or DateTime.MinValue is
            // sent as DBNull, and anything else is sent as its value.
            if (Data_Esperada != DateTime.MinValue)
                objSP.Adicionar_Parametro("@crmpc_data_esperada", System.Data.SqlDbType.DateTime, Data_Esperada, false);
            else
                objSP.Adicionar_Parametro("@crmpc_data_esperada", System.Data.SqlDbType.DateTime, DBNull.Value, false);
            if (!myCrmpc_moty_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@crmpc_moty_fkey", System.Data.SqlDbType.Char, myCrmpc_moty_fkey, false);
            else
                objSP.Adicionar_Parametro("@crmpc_moty_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!myCrmpc_analista_empl_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@crmpc_analista_empl_fkey", System.Data.SqlDbType.Char, myCrmpc_analista_empl_fkey, false);
            else
                objSP.Adicionar_Parametro("@crmpc_analista_empl_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            // The customer key goes as-is. If it is blank, an empty Char value is sent rather than
            // NULL.
            objSP.Adicionar_Parametro("@crmpc_cust_fkey", System.Data.SqlDbType.Char, myCrmpc_cust_fkey, false);
            if (!myCrmpc_final_cust_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@crmpc_final_cust_fkey", System.Data.SqlDbType.Char, myCrmpc_final_cust_fkey, false);
            else
                objSP.Adicionar_Parametro("@crmpc_final_cust_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            // These Convert.ToInt32 calls run before the transaction begins. A non-numeric key
            // throws here, unwrapped, before anything is written.
            if (!myCrmpc_cont_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@crmpc_cont_id", System.Data.SqlDbType.Int, Convert.ToInt32(myCrmpc_cont_id), false);
            else
                objSP.Adicionar_Parametro("@crmpc_cont_id", System.Data.SqlDbType.Int, DBNull.Value, false);
            if (!myCrmpc_cpfpz_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@crmpc_cpfpz_id", System.Data.SqlDbType.Int, Convert.ToInt32(myCrmpc_cpfpz_id), false);
            else
                objSP.Adicionar_Parametro("@crmpc_cpfpz_id", System.Data.SqlDbType.Int, DBNull.Value, false);
            if (!myCrmpc_cpfpb_id.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@crmpc_cpfpb_id", System.Data.SqlDbType.Int, Convert.ToInt32(myCrmpc_cpfpb_id), false);
            else
                objSP.Adicionar_Parametro("@crmpc_cpfpb_id", System.Data.SqlDbType.Int, DBNull.Value, false);
            if (!myCrmpc_cana_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@crmpc_cana_fkey", System.Data.SqlDbType.Char, myCrmpc_cana_fkey, false);
            else
                objSP.Adicionar_Parametro("@crmpc_cana_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (!myCrmpc_tall_fkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@crmpc_tall_fkey", System.Data.SqlDbType.Char, myCrmpc_tall_fkey, false);
            else
                objSP.Adicionar_Parametro("@crmpc_tall_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            if (myCrmpc_stfrt_id != int.MinValue)
                objSP.Adicionar_Parametro("@crmpc_stfrt_id", System.Data.SqlDbType.Int, myCrmpc_stfrt_id, false);
            else
                objSP.Adicionar_Parametro("@crmpc_stfrt_id", System.Data.SqlDbType.Int, DBNull.Value, false);
            objSP.Adicionar_Parametro("@crmpc_obs_frete", System.Data.SqlDbType.VarChar, Observacoes_Frete, false);
            objSP.Adicionar_Parametro("@crmpc_cliente_retira", System.Data.SqlDbType.Bit, Cliente_Retira, false);
            objSP.Adicionar_Parametro("@crmpc_cliente_referencia", System.Data.SqlDbType.VarChar, Referencia_do_Cliente, false);
            objSP.Adicionar_Parametro("@crmpc_obs_interna", System.Data.SqlDbType.VarChar, Observacoes_Internas, false);
            objSP.Adicionar_Parametro("@crmpc_obs", System.Data.SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@crmpc_rascunho", System.Data.SqlDbType.Bit, Modo_Rascunho, false);
            try
            {
                // Every parameter is built before the transaction opens, so the main procedure,
                // the delete and the salesperson inserts all run under it.
                myConexao.Transacao_Begin();
                myConexao.Executar_Stored_Procedure(objSP);

                // The new key comes from @chave on insert, or the existing ID on update. ID itself
                // is not changed yet, so a failure later in the transaction leaves the record
                // still marked as new.
                var iChave = string.Empty;
                if (string.IsNullOrWhiteSpace(ID))
                    iChave = objSP.Retorno_Valor.ToString();
                else
                    iChave = ID;

                // Deletes every existing salesperson row for the record before reinserting, so the
                // save replaces the whole set rather than merging with it.
                myConexao.Executar_Sql("DELETE FROM CRM_Pre_Cotacao_Vendedor WHERE cpcvd_crmpc_id = " + Convert.ToInt32(iChave));

                // Slots are saved in order and an empty slot is skipped, so a salesperson in a
                // later slot after a gap is still written.
                for (var i = 0; i < iMaxVendedores; i++)
                {
                    if (Vendedor[i].Vendedor != null)
                    {
                        Stored_Procedure objSPV = new Stored_Procedure("sp_clsCRM_Pre_Cotacao_Salvar_Inserir_Vendedor");
                        objSPV.Adicionar_Parametro("@crmpc_id", SqlDbType.Int, Convert.ToInt32(iChave), false);
                        // The position is the slot index plus one. For example, slots [A, null, B,
                        // null] are written as A at position 1 and B at position 3.
                        objSPV.Adicionar_Parametro("@cpcvd_posicao", SqlDbType.Int, (i + 1), false);
                        objSPV.Adicionar_Parametro("@cpcvd_sell_fkey", SqlDbType.Char, Vendedor[i].Vendedor.ID, false);
                        objSPV.Adicionar_Parametro("@cpcvd_participacao", SqlDbType.Decimal, Vendedor[i].Participacao, false);
                        objSPV.Adicionar_Parametro("@cpcvd_comissao", SqlDbType.Decimal, Vendedor[i].Comissao, false);
                        myConexao.Executar_Stored_Procedure(objSPV);
                    }
                    else
                        continue;
                }

                myConexao.Transacao_Commit(false);
            }
            catch (Exception exErro)
            {
                // The rollback undoes the main procedure, the delete and any salesperson inserts
                // together, and the translated error is rethrown. ID and myCarregado keep their
                // earlier values.
                myConexao.Transacao_Rollback();
                throw (Erros.Traduzir_Erro(exErro));
            }

            // Reached only after a successful commit. A new record takes its key from the return
            // parameter and is marked as loaded, so the next Salvar goes down the update path.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        #endregion
    }
}

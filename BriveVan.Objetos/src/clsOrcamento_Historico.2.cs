/*
 * Stores and loads one history entry of a budget through stored procedures. Salvar inserts when ID
 * is blank and updates otherwise. On insert it sends extra columns, such as the positions,
 * approval and customer tax data, that an update never sends. Carregar reads a row by ID into the
 * properties through _Carregar_Campos. The helpers _Nulo and _Pegar_Data turn the sentinels
 * int.MinValue, DateTime.MinValue and blank strings into DBNull and back.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsOrcamento_Historico : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        private string mySbpo_sebu_fkey = string.Empty;
        public string Orcamento_ID => mySbpo_sebu_fkey;
        private clsOrcamento myOrcamento = null;
        /// <summary>
        /// Lazy loads the budget by Pkey, following the same rules as the other lookups: an open
        /// connection is reused, otherwise a temporary one is closed after loading; the setter
        /// syncs the key.
        /// </summary>
        public clsOrcamento Orcamento
        {
            get
            {
                if (myOrcamento == null && !mySbpo_sebu_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao);
                        myOrcamento.Pkey = mySbpo_sebu_fkey;
                        myOrcamento.Carregar();
                    }
                    else
                    {
                        myOrcamento = new clsOrcamento(mySessao, myConexao.String_Conexao);
                        myOrcamento.Pkey = mySbpo_sebu_fkey;
                        myOrcamento.Carregar();
                        myOrcamento.Conexao.Fechar();
                    }
                }
                return myOrcamento;
            }
            set
            {
                myOrcamento = value;
                if (value != null)
                    mySbpo_sebu_fkey = myOrcamento.Pkey;
                else
                    mySbpo_sebu_fkey = string.Empty;
            }
        }
        #region "Atributos
        /// <summary>
        /// Origin and destination are written only on insert, where blank values become DBNull;
        /// changing them on a saved entry has no effect through Salvar.
        /// </summary>
        public string Posicao_Origem_ID { get; set; } = string.Empty;
        public string Posicao_Destino_ID { get; set; } = string.Empty;
        public DateTime Data_Proxima_Acao { get; set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Telefone { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue means "none" for both IDs and is sent as DBNull; a null column reads back
        /// as int.MinValue.
        /// </summary>
        public int Concorrente_ID { get; set; } = int.MinValue;
        public int Motivo_Perda_ID { get; set; } = int.MinValue;
        public bool Aprovacao { get; set; } = false;
        public bool Cliente_Nao_Contribuinte_ICMS { get; set; } = false;
        public string Cliente_UF { get; set; } = string.Empty;
        /// <summary>
        /// Private setters: these are filled only by _Carregar_Campos, and Usuario_ID also by
        /// Salvar.
        /// </summary>
        public DateTime Data_Registro { get; private set; } = DateTime.MinValue;
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        public string Usuario_ID { get; private set; } = string.Empty;
        #endregion

        #region "Construtor"
        public clsOrcamento_Historico(clsSessao objSessao) : base(objSessao)
        {

        }

        public clsOrcamento_Historico(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public clsOrcamento_Historico(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "Métodos"
        /// <summary>
        /// Needs myUsuario to be set, since its ID is sent as the author on every save.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure stpSalvar;
            // The insert-or-update choice rests only on whether ID is blank, so an entry loaded
            // through Carregar always goes down the update path.
            bool inserir = ID.IsNullOrWhiteSpace();

            if (inserir)
            {
                // The budget key is required only for an insert; an update identifies the row by
                // its own key.
                if (mySbpo_sebu_fkey.IsNullOrWhiteSpace())
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Orçamento"));

                stpSalvar = new Stored_Procedure("sp_clsOrcamento_Historico_Inserir");
                stpSalvar.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
                stpSalvar.Adicionar_Parametro("@sbpo_sebu_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(mySbpo_sebu_fkey));
                stpSalvar.Adicionar_Parametro("@sbpo_bupo_orig_fkey", SqlDbType.Char, _Nulo(Posicao_Origem_ID));
                stpSalvar.Adicionar_Parametro("@sbpo_bupo_dest_fkey", SqlDbType.Char, _Nulo(Posicao_Destino_ID));
                stpSalvar.Adicionar_Parametro("@sbpo_aprovacao", SqlDbType.Bit, Aprovacao);
                stpSalvar.Adicionar_Parametro("@sbpo_cust_nao_contribuinte_icms", SqlDbType.Bit, Cliente_Nao_Contribuinte_ICMS);
                stpSalvar.Adicionar_Parametro("@sbpo_cust_stat", SqlDbType.VarChar, _Nulo(Cliente_UF));
            }
            else
            {
                stpSalvar = new Stored_Procedure("sp_clsOrcamento_Historico_Salvar_Atualizar");
                // Update sends the key plus the shared fields below: next-action date, notes,
                // email, phone, competitor, loss reason and user.
                stpSalvar.Adicionar_Parametro("@sbpo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            }

            // DateTime.MinValue is sent as DBNull, and _Pegar_Data turns that null back into
            // MinValue on load.
            stpSalvar.Adicionar_Parametro("@sbpo_data_proxima_acao", SqlDbType.DateTime, Data_Proxima_Acao == DateTime.MinValue ? DBNull.Value : (object)Data_Proxima_Acao);
            stpSalvar.Adicionar_Parametro("@sbpo_memo", SqlDbType.VarChar, Observacoes);
            // Email and phone are trimmed when saved but are read back as stored, with no trim.
            stpSalvar.Adicionar_Parametro("@sbpo_email", SqlDbType.VarChar, Email.Trim());
            stpSalvar.Adicionar_Parametro("@sbpo_telefone", SqlDbType.VarChar, Telefone.Trim());
            stpSalvar.Adicionar_Parametro("@sbpo_cconc_id", SqlDbType.Int, _Nulo(Concorrente_ID));
            stpSalvar.Adicionar_Parametro("@sbpo_cvmpr_id", SqlDbType.Int, _Nulo(Motivo_Perda_ID));
            stpSalvar.Adicionar_Parametro("@sbpo_cuse_fkey", SqlDbType.Char, myUsuario.ID);

            try
            {
                myConexao.Executar_Stored_Procedure(stpSalvar);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only an insert gets a new key back. After an update the ID is unchanged.
            if (inserir)
                ID = stpSalvar.Retorno_Valor.ToString();

            // Data_Registro and Data_Criacao are not refreshed here; they stay as they were until
            // the next Carregar.
            Usuario_ID = myUsuario.ID;
            myCarregado = true;
        }

        /// <summary>
        /// Same contract as the installment loader: a blank ID throws, a missing row returns false
        /// and leaves the fields unchanged, and the DataSet is disposed after the first row is
        /// copied.
        /// </summary>
        public bool Carregar()
        {
            if (ID.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            var stpCarregar = new Stored_Procedure("sp_clsOrcamento_Historico_Carregar_ID");

            stpCarregar.Adicionar_Parametro("@sbpo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));

            try
            {
                myConexao.Carregar_Stored_Procedure(stpCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            bool carregar = stpCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;

            if (carregar)
                _Carregar_Campos(stpCarregar.Retorno_DataSet.Tables[0].Rows[0]);

            stpCarregar.Retorno_DataSet.Dispose();

            return carregar;
        }

        private void _Carregar_Campos(DataRow dr)
        {
            ID = dr["sbpo_pkey"].ToString();
            Posicao_Origem_ID = dr["sbpo_bupo_orig_fkey"].ToString().Trim();
            Posicao_Destino_ID = dr["sbpo_bupo_dest_fkey"].ToString().Trim();
            Data_Proxima_Acao = _Pegar_Data(dr["sbpo_data_proxima_acao"]);
            Observacoes = dr["sbpo_memo"].ToString();
            Email = dr["sbpo_email"].ToString();
            Telefone = dr["sbpo_telefone"].ToString();
            // Null IDs become int.MinValue, the same sentinel _Nulo turns into DBNull, so a load
            // followed by a save keeps them null.
            Concorrente_ID = !dr["sbpo_cconc_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["sbpo_cconc_id"]) : int.MinValue;
            Motivo_Perda_ID = !dr["sbpo_cvmpr_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["sbpo_cvmpr_id"]) : int.MinValue;
            Aprovacao = Convert.ToBoolean(dr["sbpo_aprovacao"]);
            Cliente_Nao_Contribuinte_ICMS = Convert.ToBoolean(dr["sbpo_cust_nao_contribuinte_icms"]);
            Cliente_UF = dr["sbpo_cust_stat"].ToString();
            Data_Registro = Convert.ToDateTime(dr["sbpo_regi_date"]);
            Data_Criacao = Convert.ToDateTime(dr["sbpo_creation_date"]);
            Usuario_ID = dr["sbpo_cuse_fkey"].ToString().Trim();
            mySbpo_sebu_fkey = dr["sbpo_sebu_fkey"].ToString();
            myOrcamento = null;
            myCarregado = true;
        }

        /// <summary>
        /// A null, empty or whitespace-only string becomes DBNull; any other string passes through
        /// untrimmed, e.g. " SP" stays " SP".
        /// </summary>
        private static object _Nulo(string valor) => !valor.IsNullOrWhiteSpace() ? valor : (object)DBNull.Value;
        /// <summary>
        /// Only int.MinValue maps to DBNull; 0 and negative IDs such as -1 are sent as they are.
        /// </summary>
        private static object _Nulo(int valor) => valor == int.MinValue ? DBNull.Value : (object)valor;

        /// <summary>
        /// Null, DBNull and any date in year 1900 or earlier return DateTime.MinValue. For example,
        /// 1900-01-01 comes back as MinValue, while 1901-01-01 is kept.
        /// </summary>
        private static DateTime _Pegar_Data(object valor)
        {
            if (valor == null || valor.Equals(DBNull.Value))
                return DateTime.MinValue;
            else
            {
                var data = Convert.ToDateTime(valor);
                return data.Year <= 1900 ? DateTime.MinValue : data;
            }
        }
        #endregion
    }
}

/*
 * Represents one production schedule of a production order and maps it to database rows through
 * stored procedures called on the inherited connection. Inserir, Excluir and Carregar find the row
 * by the integer ID when it is set and otherwise by the GUID Pkey. Carregar fills every field
 * through _Carregar_Campos, which also clears the cached related objects so they reload from the
 * new keys. Related records (movement types, the order, the kardex entry, apontamentos and
 * allocated raw materials) are loaded lazily on first access and then kept in private fields. The
 * Transferir_ methods and the other extra methods send this schedule's Pkey or ID to a procedure
 * and return the result.
 */
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Inherits the session, the connection and the loaded flag (mySessao, myConexao, myCarregado)
    /// from ClasseBase. Most operations need either ID or Pkey to be filled first, either by
    /// Carregar or by a successful Inserir.
    /// </summary>
    public class clsOrdem_Producao_Programacao : ClasseBase
    {
        #region Enum
        /// <summary>
        /// Indica a forma como esta Programação foi criada pelo planejador.
        /// </summary>
        public enum eTipo
        {
            /// <summary>
            /// Tipo indefinido.
            /// </summary>
            Desconhecido = 0,
            /// <summary>
            /// Programação criada após devolução incompleta. Ex.: 1.000 pçs para produzir, no primeiro apontamento são produzidas 500 pçs. Nesta primeira Programação a propriedade Quantidade recebe 500 pçs. Então no cálculo de consumo de matéria prima é efetuado o retorno para estoque das MPs da quantidade não apontada.
            /// </summary>
            Programacao_por_Saldo = 1,
            /// <summary>
            /// Indica que esta Programação é de Retrabalho.
            /// </summary>
            Programacao_por_Saldo_Retrabalho = 2,
            /// <summary>
            /// Stored as a tinyint through the enum's integer value, so this member is written as
            /// 3.
            /// </summary>
            Programacao_por_Romaneio = 3
        }
        #endregion

        #region Atributos
        /// <summary>
        /// Foreign keys and their cached objects come in pairs. The key string is what gets saved
        /// and loaded. The object field stays null until its property getter first builds it from
        /// the key, and _Carregar_Campos sets it back to null whenever the key is reloaded.
        /// </summary>
        string myProm_entrada_almx_moty_fkey = string.Empty;
        clsTipo_Movimento myTipo_Movimento_Transf_Entrada = null;
        string myProm_saida_almx_moty_fkey = string.Empty;
        clsTipo_Movimento myTipo_Movimento_Transf_Saida = null;
        string myProm_pror_fkey = string.Empty;
        clsOrdem_Producao myOrdem_Producao = null;
        string myProm_kard_fkey = string.Empty;
        Complexos.clsKardex myKardex_Entrada = null;
        /// <summary>
        /// Null means not yet loaded. The Apontamentos and Materias_Primas_Alocadas getters fill it
        /// once, and later reads reuse the same list without querying again.
        /// </summary>
        List<clsApontamento> myApontamentos;
        List<clsOrdem_Producao_Alocacao> myMaterias_Primas_Alocadas;
        #endregion

        #region Propriedades - Objetos
        public clsTipo_Movimento Tipo_Movimento_Transf_Entrada
        {
            get
            {
                // Lazy load: the query runs only on the first read that finds the cache empty and
                // a key present. An empty key returns null without touching the database.
                if (myTipo_Movimento_Transf_Entrada == null)
                {
                    if (myProm_entrada_almx_moty_fkey != string.Empty)
                    {
                        // When this object's connection is already open, the child object shares
                        // it and it stays open. Otherwise the child opens its own connection from
                        // the connection string and closes it straight after loading, so no extra
                        // connection is left open.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myTipo_Movimento_Transf_Entrada = new clsTipo_Movimento(mySessao, myConexao);
                            myTipo_Movimento_Transf_Entrada.Pkey = myProm_entrada_almx_moty_fkey;
                            myTipo_Movimento_Transf_Entrada.Carregar();
                        }
                        else
                        {
                            myTipo_Movimento_Transf_Entrada = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                            myTipo_Movimento_Transf_Entrada.Pkey = myProm_entrada_almx_moty_fkey;
                            myTipo_Movimento_Transf_Entrada.Carregar();
                            myTipo_Movimento_Transf_Entrada.Conexao.Fechar();
                        }
                    }
                }
                return myTipo_Movimento_Transf_Entrada;
            }
            set
            {
                // A non-null value is cached as given, without reloading, and its Pkey becomes the
                // key that Inserir later sends.
                myTipo_Movimento_Transf_Entrada = value;
                // Setting null stores string.Empty as the key.
                myProm_entrada_almx_moty_fkey = (myTipo_Movimento_Transf_Entrada?.Pkey) ?? string.Empty;
            }
        }
        public clsTipo_Movimento Tipo_Movimento_Transf_Saida
        {
            get
            {
                // Same lazy pattern as the entry movement type, driven by the exit key. An empty
                // key yields null.
                if (myTipo_Movimento_Transf_Saida == null)
                {
                    if (myProm_saida_almx_moty_fkey != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myTipo_Movimento_Transf_Saida = new clsTipo_Movimento(mySessao, myConexao);
                            myTipo_Movimento_Transf_Saida.Pkey = myProm_saida_almx_moty_fkey;
                            myTipo_Movimento_Transf_Saida.Carregar();
                        }
                        else
                        {
                            myTipo_Movimento_Transf_Saida = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                            myTipo_Movimento_Transf_Saida.Pkey = myProm_saida_almx_moty_fkey;
                            myTipo_Movimento_Transf_Saida.Carregar();
                            myTipo_Movimento_Transf_Saida.Conexao.Fechar();
                        }
                    }
                }
                return myTipo_Movimento_Transf_Saida;
            }
            set
            {
                myTipo_Movimento_Transf_Saida = value;
                // With a null value the key falls back to string.Empty, so Inserir sends DBNull
                // for the exit movement type.
                myProm_saida_almx_moty_fkey = (myTipo_Movimento_Transf_Saida?.Pkey) ?? string.Empty;
            }
        }
        /// <summary>
        /// Exposes the order's key without loading the order itself, so no query is run.
        /// </summary>
        public string Ordem_Producao_Pkey => myProm_pror_fkey;

        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
                // Loads the production order on first access from myProm_pror_fkey. That key is
                // filled by _Carregar_Campos or by the setter below.
                if (myOrdem_Producao == null)
                {
                    if (myProm_pror_fkey != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao);
                            myOrdem_Producao.Pkey = myProm_pror_fkey;
                            myOrdem_Producao.Carregar();
                        }
                        else
                        {
                            myOrdem_Producao = new clsOrdem_Producao(mySessao, myConexao.String_Conexao);
                            myOrdem_Producao.Pkey = myProm_pror_fkey;
                            myOrdem_Producao.Carregar();
                            myOrdem_Producao.Conexao.Fechar();
                        }
                    }
                }
                return myOrdem_Producao;
            }
            set
            {
                // The cached object and its key are replaced together. Inserir reads the key, so
                // the order must be assigned or loaded before inserting.
                myOrdem_Producao = value;
                myProm_pror_fkey = myOrdem_Producao.Pkey;
            }
        }
        /// <summary>
        /// Read-only: the kardex key comes only from the loaded row (prom_kard_fkey), and the
        /// getter loads that record by ID.
        /// </summary>
        public Complexos.clsKardex Kardex_Entrada
        {
            get
            {
                if (myKardex_Entrada == null)
                {
                    // This check uses IsNullOrWhiteSpace, so a key made only of spaces counts as
                    // absent here. The other lazy getters compare only against string.Empty.
                    if (!myProm_kard_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myKardex_Entrada = new Complexos.clsKardex(mySessao, myConexao);
                            myKardex_Entrada.ID = myProm_kard_fkey;
                            myKardex_Entrada.Carregar();
                        }
                        else
                        {
                            myKardex_Entrada = new Complexos.clsKardex(mySessao, myConexao.String_Conexao);
                            myKardex_Entrada.ID = myProm_kard_fkey;
                            myKardex_Entrada.Carregar();
                            myKardex_Entrada.Conexao.Fechar();
                        }
                    }
                }
                return myKardex_Entrada;
            }
        }
        /// <summary>
        /// The first read runs _Carregar_Apontamentos, which needs a Pkey in GUID format. On a
        /// schedule that was never loaded or inserted, Guid.Parse throws.
        /// </summary>
        public List<clsApontamento> Apontamentos
        {
            get
            {
                if (myApontamentos == null)
                    _Carregar_Apontamentos();
                return myApontamentos;
            }
        }
        /// <summary>
        /// Like Apontamentos, loaded once from the schedule's Pkey, and each allocation in the list
        /// is fully loaded.
        /// </summary>
        public List<clsOrdem_Producao_Alocacao> Materias_Primas_Alocadas
        {
            get
            {
                if (myMaterias_Primas_Alocadas == null)
                    _Carregar_Materias_Primas_Alocadas();
                return myMaterias_Primas_Alocadas;
            }
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// New instances default to Programacao_por_Saldo, not Desconhecido. Inserir sends whatever
        /// value is here.
        /// </summary>
        public eTipo Tipo_Programacao { get; set; } = eTipo.Programacao_por_Saldo;
        /// <summary>
        /// int.MinValue marks "no ID". Excluir, Carregar, Atualizar_Sequencia and
        /// Apurar_Saldo_Desvio test against it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Pkey { get; set; } = string.Empty;
        public string Sequencia { get; set; } = string.Empty;
        public Double Quantidade { get; set; } = 0;
        /// <summary>
        /// Produced and lost quantities, emission date and conclusion date have private setters.
        /// Only _Carregar_Campos fills them, from the database row.
        /// </summary>
        public Double Quantidade_Produzida { get; private set; } = 0;
        public Double Quantidade_Perdida { get; private set; } = 0;
        /// <summary>
        /// DateTime.MinValue means the row has no conclusion date (prom_end__date is NULL).
        /// </summary>
        public DateTime Data_Conclusao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Emissao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Inserir rejects DateTime.MinValue for both forecast dates, so both must be set before
        /// inserting.
        /// </summary>
        public DateTime Data_Previsao_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Previsao_Conclusao { get; set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;
        public string Lote_Previsto { get; set; } = string.Empty;
        public bool Coletor_Em_Suspensao { get; set; } = false;
        public string Coletor_Em_Suspensao_Observacoes { get; set; } = string.Empty;
        #endregion

        #region Construtores
        /// <summary>
        /// Instancia a classe definindo a sessão e a conexão herdada.
        /// </summary>
        /// <param name="objSessao">Objeto da sessão.</param>
        public clsOrdem_Producao_Programacao(clsSessao objSessao) : base(objSessao)
        {

        }
        /// <summary>
        /// Instancia a classe definindo a sessão e solicitando uma nova conexão.
        /// </summary>
        /// <param name="objSessao">Objeto da sessão.</param>
        /// <param name="sString_Conexao">String da conexão.</param>
        public clsOrdem_Producao_Programacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        /// <summary>
        /// Instancia a classe definindo a sessão e uma conexão já existente.
        /// </summary>
        /// <param name="objSessao">Objeto da sessão.</param>
        /// <param name="objConexao">Conexão com o Banco de dados existente.</param>
        public clsOrdem_Producao_Programacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos - Outros
        private void Salvar()
        {
        }
        /// <summary>
        /// Inserts a new row. The Pkey GUID is made here, while the integer ID comes back from the
        /// procedure's return value. Neither is assigned to the object until the call succeeds.
        /// </summary>
        public void Inserir()
        {
            // Verificação de campo nulos
            if (Data_Previsao_Inicio == DateTime.MinValue)
            {
                // Validation happens before any parameter is built, so a missing start date fails
                // without a database call.
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(Data_Previsao_Inicio)));
            }
            if (Data_Previsao_Conclusao == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(Data_Previsao_Conclusao)));
            }

            // Its return parameter @chave carries the new integer ID, which is read after
            // execution.
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Inserir");
            // Parâmetros de retorno
            objQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            // Parâmetros de entrada
            string Temp_Pkey = System.Guid.NewGuid().ToString();
            // The GUID string is parsed back to a Guid for the uniqueidentifier parameter. Pkey
            // keeps the string form.
            objQuery.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Temp_Pkey));
            // Precondition: the production order key must hold a valid GUID. An empty key makes
            // Guid.Parse throw a FormatException here, outside the try block, so it is not passed
            // through Erros.Traduzir_Erro.
            objQuery.Adicionar_Parametro("@prom_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_pror_fkey));
            // The forecast conclusion date goes to @prom_prev_date and the forecast start date
            // goes to @prom_start_date, below. This matches the columns that _Carregar_Campos
            // reads back.
            objQuery.Adicionar_Parametro("@prom_prev_date", SqlDbType.DateTime, Data_Previsao_Conclusao);
            objQuery.Adicionar_Parametro("@prom_qty", SqlDbType.Decimal, Quantidade);
            objQuery.Adicionar_Parametro("@prom_qty_sequencia", SqlDbType.VarChar, Sequencia);
            objQuery.Adicionar_Parametro("@prom_tipo", SqlDbType.TinyInt, (int)Tipo_Programacao);
            // The creating user is taken from the session, not from a property of this object.
            objQuery.Adicionar_Parametro("@prom_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
            objQuery.Adicionar_Parametro("@prom_memo", SqlDbType.VarChar, Observacoes);
            objQuery.Adicionar_Parametro("@prom_start_date", SqlDbType.DateTime, Data_Previsao_Inicio);
            // Blank or whitespace movement-type keys are sent as DBNull, so the column is stored
            // as NULL rather than as an empty string.
            if (!myProm_entrada_almx_moty_fkey.IsNullOrWhiteSpace())
                objQuery.Adicionar_Parametro("@prom_entrada_almx_moty_fkey", SqlDbType.Char, myProm_entrada_almx_moty_fkey);
            else
                objQuery.Adicionar_Parametro("@prom_entrada_almx_moty_fkey", SqlDbType.Char, DBNull.Value);
            if (!myProm_saida_almx_moty_fkey.IsNullOrWhiteSpace())
                objQuery.Adicionar_Parametro("@prom_saida_almx_moty_fkey", SqlDbType.Char, myProm_saida_almx_moty_fkey);
            else
                objQuery.Adicionar_Parametro("@prom_saida_almx_moty_fkey", SqlDbType.Char, DBNull.Value);
            objQuery.Adicionar_Parametro("@prom_lote_previsto", SqlDbType.VarChar, Lote_Previsto);
            // Executar SP
            try
            {
                // ID, Pkey and the loaded flag change only if the procedure succeeds. A failure is
                // translated and rethrown, and the object keeps its earlier values.
                myConexao.Executar_Stored_Procedure(objQuery);
                ID = Convert.ToInt32(objQuery.Retorno_Valor);
                Pkey = Temp_Pkey;
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        public void Excluir()
        {
            // Requires at least one identifier. When both are present, the ID wins; for example,
            // ID = 42 with a Pkey set runs the _Excluir_ID procedure, and Pkey is ignored.
            if (ID == int.MinValue && string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou PKEY"));
            }
            Stored_Procedure objQuery = null;
            if (ID != int.MinValue)
            {
                objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Excluir_ID");
                objQuery.Adicionar_Parametro("@prom_id", SqlDbType.Int, ID);
            }
            else if (!string.IsNullOrWhiteSpace(Pkey))
            {
                // Reached only when ID is int.MinValue. Pkey must parse as a GUID, or Guid.Parse
                // throws before the try block.
                objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Excluir_Pkey");
                objQuery.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            }
            try
            {
                // Only the database row is removed. ID, Pkey and the other fields of this object
                // keep their values after deletion.
                myConexao.Executar_Stored_Procedure(objQuery);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        /// <summary>
        /// Loads the row by ID, or by Pkey when ID is int.MinValue. It returns true when a row was
        /// found. With no row it returns false and leaves every field untouched.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue && string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou PKEY"));
            }
            Stored_Procedure objQuery = null;
            if (ID != int.MinValue)
            {
                objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_ID");
                objQuery.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
            }
            else if (!string.IsNullOrWhiteSpace(Pkey))
            {
                objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_Pkey");
                // The Pkey procedure also takes its key in a parameter named @ID, but typed as
                // uniqueidentifier.
                objQuery.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            }
            try
            {
                // Database errors are translated and rethrown. The fields are filled only after
                // the query has succeeded.
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objQuery.Retorno_DataSet);
            }
            bool bRetorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed once the row count and the fields have been read, so nothing
            // from the query result is kept.
            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;
            return bRetorno;
        }
        /// <summary>
        /// Copies the first row of the first table into the fields and sets the loaded flag. Each
        /// foreign key is reloaded together with setting its cached object to null, so the next
        /// property read fetches the record that matches the new key.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prom_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["prom_pkey"].ToString();
            myProm_pror_fkey = dsQry.Tables[0].Rows[0]["prom_pror_fkey"].ToString();
            // Without this reset, a schedule reloaded with a different order key would keep
            // returning the previously cached order.
            myOrdem_Producao = null;
            Sequencia = dsQry.Tables[0].Rows[0]["prom_qty_sequencia"].ToString();
            Quantidade = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prom_qty"]);
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_regi_date"]);
            // A NULL end date means the schedule is not concluded, and it is mapped to
            // DateTime.MinValue instead of being converted.
            if (!dsQry.Tables[0].Rows[0]["prom_end__date"].Equals(DBNull.Value))
                Data_Conclusao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_end__date"]);
            else
                Data_Conclusao = DateTime.MinValue;
            // A NULL movement-type column turns into string.Empty through ToString. The lazy
            // getters then treat the key as absent and return null.
            myProm_entrada_almx_moty_fkey = dsQry.Tables[0].Rows[0]["prom_entrada_almx_moty_fkey"].ToString();
            myTipo_Movimento_Transf_Entrada = null;
            myProm_saida_almx_moty_fkey = dsQry.Tables[0].Rows[0]["prom_saida_almx_moty_fkey"].ToString();
            myTipo_Movimento_Transf_Saida = null;
            // prom_tipo is read through its string form and cast to eTipo. A stored value of 3,
            // for example, becomes Programacao_por_Romaneio. A value that is not defined in eTipo
            // is still cast and kept as it is.
            Tipo_Programacao = (eTipo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["prom_tipo"].ToString());
            Data_Previsao_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_start_date"]);
            Data_Previsao_Conclusao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_prev_date"]);
            Quantidade_Produzida = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prom_qty_produzido"]);
            Quantidade_Perdida = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prom_qty_perdido"]);
            Lote_Previsto = dsQry.Tables[0].Rows[0]["prom_lote_previsto"].ToString();
            myProm_kard_fkey = dsQry.Tables[0].Rows[0]["prom_kard_fkey"].ToString();
            myKardex_Entrada = null;
            Coletor_Em_Suspensao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prom_coletor_bloqueado"]);
            Coletor_Em_Suspensao_Observacoes = dsQry.Tables[0].Rows[0]["prom_coletor_bloqueado_memo"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["prom_memo"].ToString();
        }
        /// <summary>
        /// Queries the apontamento keys for this schedule's Pkey, then loads each apontamento in a
        /// separate call on the same connection, so N rows mean N + 1 queries.
        /// </summary>
        private void _Carregar_Apontamentos()
        {
            // The list is assigned before the query runs. If loading throws, the field already
            // holds a non-null, partly filled list, and the getter will not try again.
            myApontamentos = new List<clsApontamento>();
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_Apontamentos");
            objQuery.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            myConexao.Carregar_Stored_Procedure(objQuery);
            foreach (DataRow dr in objQuery.Retorno_DataSet.Tables[0].Rows)
            {
                clsApontamento objTemp = new clsApontamento(mySessao, myConexao);
                objTemp.ID = dr["prmd_pkey"].ToString();
                objTemp.Carregar();
                myApontamentos.Add(objTemp);
            }
        }
        /// <summary>
        /// Same pattern as _Carregar_Apontamentos: one query for the allocation IDs (prhy_id), then
        /// one Carregar per allocation on this object's connection.
        /// </summary>
        private void _Carregar_Materias_Primas_Alocadas()
        {
            myMaterias_Primas_Alocadas = new List<clsOrdem_Producao_Alocacao>();
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_Materias_Primas_Alocadas");
            objQuery.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            myConexao.Carregar_Stored_Procedure(objQuery);
            foreach (DataRow dr in objQuery.Retorno_DataSet.Tables[0].Rows)
            {
                clsOrdem_Producao_Alocacao objTemp = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
                objTemp.ID = dr["prhy_id"].ToString();
                objTemp.Carregar();
                myMaterias_Primas_Alocadas.Add(objTemp);
            }
        }
        #endregion

        #region Métodos Extras da Programação
        /// <summary>
        /// Looks up this schedule's allocation for one product. It returns null when there is none.
        /// Otherwise it returns an allocation whose ID is set but which has not been loaded here,
        /// so its other fields stay at their defaults until Carregar is called on it.
        /// </summary>
        public clsOrdem_Producao_Alocacao Pegar_Alocacao_Por_Produto(clsProduto objProduto)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("PKEY"));
            }
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Pegar_Alocacao_Por_Produto");
            objQuery.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            // The product's ID is sent as the product foreign key. Only the first matching row is
            // used.
            objQuery.Adicionar_Parametro("@prhy_prod_fkey", SqlDbType.Char, objProduto.ID);
            myConexao.Carregar_Stored_Procedure(objQuery);
            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return null;
            clsOrdem_Producao_Alocacao objAlocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
            objAlocacao.ID = objQuery.Retorno_DataSet.Tables[0].Rows[0]["prhy_id"].ToString();
            return objAlocacao;
        }
        /// <summary>
        /// Returns one allocation per row, each with only its ID set. They are built with the
        /// session alone, so they do not share this object's connection, and none of them are
        /// loaded. Unlike Materias_Primas_Alocadas, the result is not cached and a new query runs
        /// on every call.
        /// </summary>
        public List<clsOrdem_Producao_Alocacao> Pegar_Alocacoes()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("PKEY"));
            }
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Pegar_Alocacoes");
            objQuery.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            myConexao.Carregar_Stored_Procedure(objQuery);
            List<clsOrdem_Producao_Alocacao> oRetorno = new List<clsOrdem_Producao_Alocacao>();
            foreach (DataRow dr in objQuery.Retorno_DataSet.Tables[0].Rows)
            {
                oRetorno.Add(new clsOrdem_Producao_Alocacao(mySessao) { ID = dr["prhy_id"].ToString() });
            }
            return oRetorno;
        }
        /// <summary>
        /// Indica se esta programação de produção possui movimentos de Picking ou Conferência bloqueada.
        /// </summary>
        public bool Possui_Movimento_de_Picking_ou_Conferencia()
        {
            // Needs a Pkey. The procedure is expected to return a single row with a Total column,
            // and any Total above 0 means true.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("PKEY"));
            }
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Possui_Movimento_de_Picking_ou_Conferencia");
            objQuery.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
            myConexao.Carregar_Stored_Procedure(objQuery);
            return Convert.ToDouble(objQuery.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0;
        }
        /// <summary>
        /// Writes the new sequence straight to the row found by ID. The Sequencia property of this
        /// object is not changed, so it keeps the old value until the next Carregar.
        /// </summary>
        public void Atualizar_Sequencia(string sSequencia)
        {
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Atualizar_Sequencia");
            objQuery.Adicionar_Parametro("@prom_id", SqlDbType.Int, ID);
            objQuery.Adicionar_Parametro("@prom_qty_sequencia", SqlDbType.VarChar, sSequencia);
            myConexao.Executar_Stored_Procedure(objQuery);
        }
        /// <summary>
        /// Faz o cálculo de desvio por produto da programação Atual.
        /// </summary>
        public void Apurar_Saldo_Desvio()
        {
            // Only the ID is sent; the calculation itself runs inside the procedure. An object
            // without an ID throws before any call.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Apurar_Saldo_Desvio");
            objQuery.Adicionar_Parametro("@prom_id", SqlDbType.Int, ID);
            myConexao.Executar_Stored_Procedure(objQuery);
        }
        /// <summary>
        /// Moves apontamentos from this schedule (the origin) to the schedule passed in (the
        /// destination), both identified by Pkey. It returns null on success. Failures, including a
        /// Pkey that is not a GUID, leave as exceptions that are rethrown without being translated.
        /// </summary>
        public Exception Transferir_Apontamentos(clsOrdem_Producao_Programacao objProgramacao)
        {
            try
            {
                Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_Apontamentos");
                objQuery.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                objQuery.Adicionar_Parametro("@destino_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey));
                myConexao.Carregar_Stored_Procedure(objQuery);
                return null; //ok após transferir os apontamentos.
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Transfers the route from this schedule to the destination. When
        /// Excluir_Atribuicao_Rota_MP is true, a second procedure then runs on the destination's
        /// Pkey, but only after the transfer call has returned without error.
        /// </summary>
        public Exception Transferir_Rota(clsOrdem_Producao_Programacao objProgramacao, bool Excluir_Atribuicao_Rota_MP)
        {
            try
            {
                Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_Rota");
                objQuery.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                objQuery.Adicionar_Parametro("@destino_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey));
                myConexao.Carregar_Stored_Procedure(objQuery);
                if (Excluir_Atribuicao_Rota_MP)
                {
                    // The second call works only on the destination schedule, so the origin's
                    // route-to-raw-material assignments are not touched here.
                    objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_Rota_Excluir_Rota_x_MP");
                    objQuery.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey));
                    myConexao.Carregar_Stored_Procedure(objQuery);
                }
                return null; //ok transferiu a rota para esta programação.
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same shape as Transferir_Apontamentos, but for RQD data. It returns null on success and
        /// rethrows any exception without translating it.
        /// </summary>
        public Exception Transferir_RQD(clsOrdem_Producao_Programacao objProgramacao)
        {
            try
            {
                Stored_Procedure objQuery = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_RQD");
                objQuery.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey));
                objQuery.Adicionar_Parametro("@destino_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey));
                myConexao.Carregar_Stored_Procedure(objQuery);
                return null; //ok após transferir a RQD
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}

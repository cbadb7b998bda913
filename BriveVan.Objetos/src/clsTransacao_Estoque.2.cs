/*
 * Represents one stock transaction record and reads and writes it through stored procedures. The
 * related objects (creation session, entry and exit movement types, audit session and warehouse)
 * are held as raw IDs and are built and loaded only the first time their getter is read. Those
 * getters reuse the shared connection if it is open; otherwise the new object is loaded over its
 * own connection, which is closed afterwards. Setters keep each ID field in step with its object.
 * int.MinValue and empty strings mean "not set". Inserir stores a new row and takes its key from
 * the procedure's return value. Carregar needs ID and fills every field through _Carregar_Campos.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTransacao_Estoque : ClasseBase
    {
        /// <summary>
        /// Enumerador dos tipos de transações casdastradas e detalhadas pelos atribudos Transacao_Estoque_Tipo
        /// </summary>
        public enum eTipo : int
        {
            /// <summary>
            /// Default value of Tipo. 255 sits apart from the stored codes 0 to 2, so an unset type
            /// never matches a real one.
            /// </summary>
            Desconhecido = 255,
            Transferencia_Entre_Almoxarifados = 0,
            Ajuste_Manual_Estoque = 1,
            Contagem_Rotativa = 2
        }

        /// <summary>
        /// Stored as its integer value in the trest_transacao column, for example 1 for
        /// Transacao_Por_Item.
        /// </summary>
        public enum eTransacao : int
        {
            Transacao_Unica = 0,
            Transacao_Por_Item = 1
        }

        /// <summary>
        /// Chave da Transacao_Estoque
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Data da criaçaõ da Transação.
        /// - Readonly
        /// </summary>
        public DateTime Emissao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// ID da sessão de criação da Transação
        /// - Readonly
        /// </summary>
        public string Sessao_Criacao_ID { get { return myTrmne_sessa_id; } }
        /// <summary>
        /// Backing ID of the creation session. Only _Carregar_Campos assigns it, so it stays empty
        /// until a load and Sessao_Criacao returns null until then.
        /// </summary>
        private string myTrmne_sessa_id = string.Empty;

        /// <summary>
        /// Observações da Transação de estoque
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Sessão de criação da Transacao
        /// - Readonly
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                // The session is built only when nothing is cached and an ID exists. Once cached
                // it is reused until _Carregar_Campos clears it.
                if (mySessao_Criacao == null && myTrmne_sessa_id != string.Empty)
                {
                    // With an open connection the session loads through that same connection.
                    // Otherwise it gets its own connection from the connection string, which is
                    // closed once Carregar has run.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myTrmne_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myTrmne_sessa_id;
                        mySessao_Criacao.Carregar();

                        // Closes only the connection opened for this load. The shared myConexao is
                        // left as it was.
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }
        private clsSessao mySessao_Criacao = null;

        /// <summary>
        /// ID do Tipo de movimento de estoque que entra
        /// </summary>
        public int Tipo_Movimento_Entrada_ID { get { return myTrest_entrada_moty_id; } }
        private int myTrest_entrada_moty_id = int.MinValue;

        /// <summary>
        /// Tipo de movimento de estoque que entra
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Entrada
        {
            get
            {
                // Same lazy load as Sessao_Criacao. The movement type is built with mySessao and
                // loaded once, then cached.
                if (myTipo_Movimento_Entrada == null && myTrest_entrada_moty_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Entrada.ID = myTrest_entrada_moty_id;
                        myTipo_Movimento_Entrada.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Entrada = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Entrada.ID = myTrest_entrada_moty_id;
                        myTipo_Movimento_Entrada.Carregar();

                        myTipo_Movimento_Entrada.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento_Entrada;
            }

            // Assigning an object also copies its ID into the backing field, which Inserir reads.
            // Assigning null resets the ID to int.MinValue, so Inserir then rejects the
            // transaction.
            set
            {
                myTipo_Movimento_Entrada = value;
                if (value != null)
                    myTrest_entrada_moty_id = myTipo_Movimento_Entrada.ID;
                else
                    myTrest_entrada_moty_id = int.MinValue;
            }
        }
        private clsTipo_Movimento myTipo_Movimento_Entrada = null;

        /// <summary>
        /// Id do tipo de movimento para saída
        /// </summary>
        public int Tipo_Movimento_Saida_ID { get { return myTrest_saida_moty_id; } }
        private int myTrest_saida_moty_id = int.MinValue;

        /// <summary>
        /// Tipo de movimento de estoque que saída
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            get
            {
                // Lazy load of the exit movement type, following the same open or closed
                // connection rule as the entry type.
                if (myTipo_Movimento_Saida == null && myTrest_saida_moty_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento_Saida.ID = myTrest_saida_moty_id;
                        myTipo_Movimento_Saida.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Saida = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Saida.ID = myTrest_saida_moty_id;
                        myTipo_Movimento_Saida.Carregar();

                        myTipo_Movimento_Saida.Conexao.Fechar();
                    }
                }

                return myTipo_Movimento_Saida;
            }

            set
            {
                // Keeps myTrest_saida_moty_id in step. Null puts back the int.MinValue marker that
                // Inserir checks.
                myTipo_Movimento_Saida = value;
                if (value != null)
                    myTrest_saida_moty_id = myTipo_Movimento_Saida.ID;
                else
                    myTrest_saida_moty_id = int.MinValue;
            }
        }
        private clsTipo_Movimento myTipo_Movimento_Saida = null;

        /// <summary>
        /// ID da sessão de auditoria
        /// </summary>
        public string Sessao_Auditoria_ID { get { return myTrest_supervisao_sessa_id; } }
        /// <summary>
        /// Backing ID of the audit session. Empty means the transaction has not been audited. It is
        /// filled by _Carregar_Campos or by the Sessao_Auditoria setter.
        /// </summary>
        private string myTrest_supervisao_sessa_id = string.Empty;

        /// <summary>
        /// Data de auditoria da transação
        /// - Readonly
        /// </summary>
        public DateTime Auditoria_Data { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Sessão de auditoria da Transacao
        /// </summary>
        public clsSessao Sessao_Auditoria
        {
            get
            {
                // The audit session is loaded on demand only when an audit ID exists, so unaudited
                // transactions return null.
                if (mySessao_Auditoria == null && myTrest_supervisao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySessao_Auditoria = new clsSessao(myUsuario, myConexao);
                        mySessao_Auditoria.ID = myTrest_supervisao_sessa_id;
                        mySessao_Auditoria.Carregar();
                    }
                    else
                    {
                        mySessao_Auditoria = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Auditoria.ID = myTrest_supervisao_sessa_id;
                        mySessao_Auditoria.Carregar();

                        mySessao_Auditoria.Conexao.Fechar();
                    }
                }

                return mySessao_Auditoria;
            }

            set
            {
                // Copies the session's ID. Null clears it back to an empty string.
                mySessao_Auditoria = value;
                if (value != null)
                    myTrest_supervisao_sessa_id = mySessao_Auditoria.ID;
                else
                    myTrest_supervisao_sessa_id = string.Empty;
            }
        }
        private clsSessao mySessao_Auditoria = null;

        /// <summary>
        /// Tipo de transação
        /// </summary>
        public eTransacao Tipo_Transacao { get; set; } = eTransacao.Transacao_Unica;

        /// <summary>
        /// Tipo de transação
        /// </summary>
        public eTipo Tipo { get; set; } = eTipo.Desconhecido;

        /// <summary>
        /// ID do Almoxarifado de origem
        /// </summary>
        public int Almoxarifado_ID { get { return myTrest_almx_id; } }
        private int myTrest_almx_id = int.MinValue;

        /// <summary>
        /// Almoxarifado de origem
        /// </summary>
        public clsAlmoxarifado Almoxarifado
        {
            get
            {
                // Lazy load of the origin warehouse. When Almoxarifado_ID is int.MinValue the
                // getter returns null.
                if (myAlmoxarifado == null && myTrest_almx_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
                        myAlmoxarifado.ID = myTrest_almx_id;
                        myAlmoxarifado.Carregar();
                    }
                    else
                    {
                        myAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao.String_Conexao);
                        myAlmoxarifado.ID = myTrest_almx_id;
                        myAlmoxarifado.Carregar();

                        myAlmoxarifado.Conexao.Fechar();
                    }
                }

                return myAlmoxarifado;
            }

            // Keeps myTrest_almx_id in step with the object. Null makes Inserir send DBNull for
            // the warehouse.
            set
            {
                myAlmoxarifado = value;

                if (value != null)
                    myTrest_almx_id = myAlmoxarifado.ID;
                else
                    myTrest_almx_id = int.MinValue;
            }
        }
        private clsAlmoxarifado myAlmoxarifado = null;

        /// <summary>
        /// Construtor da transação de estoque
        /// </summary>
        /// <param name="objSessao">Sessão de origem da transação</param>
        public clsTransacao_Estoque(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Construtor da transação de estoque
        /// </summary>
        /// <param name="objSessao">Sessão de origem da transação</param>
        /// <param name="sString_Conexao">String de conexão com o banco de dados</param>
        public clsTransacao_Estoque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Construtor da transação de estoque
        /// </summary>
        /// <param name="objSessao">Sessão de origem da transação</param>
        /// <param name="objConexao">Conexão com o banco</param>
        public clsTransacao_Estoque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Função que realiza a inserção de um registro de transação
        /// </summary>
        public void Inserir()
        {
            // Both movement types are required. If either ID is still int.MinValue, the translated
            // CampoNaoPreenchido exception is thrown before anything is sent.
            if (myTrest_entrada_moty_id == int.MinValue || myTrest_saida_moty_id == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Campo"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsTransacao_Estoque_Inserir");
            // The procedure's return value is the new key, which is read into ID after execution.
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);

            objSP.Adicionar_Parametro("@trest_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
            objSP.Adicionar_Parametro("@trest_observacoes", System.Data.SqlDbType.VarChar, Observacoes, false);
            if (myTrest_entrada_moty_id != int.MinValue)
                objSP.Adicionar_Parametro("@trest_entrada_moty_id", System.Data.SqlDbType.Int, myTrest_entrada_moty_id, false);
            else
                objSP.Adicionar_Parametro("@trest_entrada_moty_id", System.Data.SqlDbType.Int, System.DBNull.Value, false);
            if (myTrest_saida_moty_id != int.MinValue)
                objSP.Adicionar_Parametro("@trest_saida_moty_id", System.Data.SqlDbType.Int, myTrest_saida_moty_id, false);
            else
                objSP.Adicionar_Parametro("@trest_saida_moty_id", System.Data.SqlDbType.Int, System.DBNull.Value, false);

            // The enums are sent as their integer codes. For example, Tipo Contagem_Rotativa sends
            // 2 and the default Desconhecido sends 255.
            objSP.Adicionar_Parametro("@trest_transacao", System.Data.SqlDbType.Int, (Convert.ToInt32(Tipo_Transacao)), false);
            objSP.Adicionar_Parametro("@trest_tipo", System.Data.SqlDbType.Int, (Convert.ToInt32(Tipo)), false);

            // The warehouse is optional. The int.MinValue marker becomes a database NULL.
            if (Almoxarifado_ID != int.MinValue)
                objSP.Adicionar_Parametro("@trest_almx_id", System.Data.SqlDbType.Int, Almoxarifado_ID, false);
            else
                objSP.Adicionar_Parametro("@trest_almx_id", System.Data.SqlDbType.Int, System.DBNull.Value, false);

            // On success the returned key becomes ID and the object is flagged as loaded. Emissao
            // is not filled here and stays DateTime.MinValue until Carregar runs. Any failure is
            // passed through Erros.Traduzir_Erro and rethrown.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                ID = Convert.ToInt32(objSP.Retorno_Valor);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Carrega propriedades da classe de acordo com a chave pré-definida.
        /// </summary>
        /// <returns>True caso a operação tenha sido realizada com sucesso</returns>
        public bool Carregar()
        {
            // A key must be set first. With ID at int.MinValue, the translated CampoNaoPreenchido
            // exception is thrown before the database is queried.
            if (ID == int.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsTransacao_Estoque_Carregar_ID");
            objSP.Adicionar_Parametro("@trest_id", System.Data.SqlDbType.Int, ID, false);

            try
            {
                // Asking for a DATA_SET result fills objSP.Retorno_DataSet, which the lines below
                // read.
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DATA_SET);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no matching row, the fields keep their earlier values and the method returns
            // false instead of throwing.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed only after its values have been copied into the fields.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Copies the first row of the first table into the fields. Callers must make sure that row
        /// exists, because Rows[0] throws on an empty table.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_id"]);
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["trest_data_emissao"]);
            // ToString on a DBNull column yields an empty string, so a missing session ID becomes
            // the empty "not set" marker the getter checks.
            myTrmne_sessa_id = dsQry.Tables[0].Rows[0]["trest_sessa_id"].ToString();
            // Each cached related object is cleared after its ID changes, so the next getter call
            // loads the object that matches the new ID.
            mySessao_Criacao = null;
            Observacoes = dsQry.Tables[0].Rows[0]["trest_observacoes"].ToString();
            // These two columns are read without a DBNull check. A NULL here makes Convert.ToInt32
            // throw InvalidCastException.
            myTrest_entrada_moty_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_entrada_moty_id"]);
            myTipo_Movimento_Entrada = null;
            myTrest_saida_moty_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_saida_moty_id"]);
            myTipo_Movimento_Saida = null;
            Tipo_Transacao = (eTransacao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_transacao"]);
            // The cast does not check the range. A stored code outside 0, 1, 2 and 255 yields an
            // eTipo value with no named member.
            Tipo = (eTipo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_tipo"]);
            myTrest_supervisao_sessa_id = dsQry.Tables[0].Rows[0]["trest_supervisao_sessa_id"].ToString();
            mySessao_Auditoria = null;
            // NULL audit dates map to DateTime.MinValue, the same marker the property starts with.
            if (!dsQry.Tables[0].Rows[0]["trest_supervisao_data"].Equals(System.DBNull.Value))
                Auditoria_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["trest_supervisao_data"]);
            else
                Auditoria_Data = DateTime.MinValue;
            // NULL warehouse IDs map back to int.MinValue, the value Inserir turns into DBNull.
            if (!dsQry.Tables[0].Rows[0]["trest_almx_id"].Equals(System.DBNull.Value))
                myTrest_almx_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_almx_id"]);
            else
                myTrest_almx_id = int.MinValue;
            myAlmoxarifado = null;

            // Marks the object as loaded, as Inserir does after a successful insert.
            myCarregado = true;
        }
    }
}

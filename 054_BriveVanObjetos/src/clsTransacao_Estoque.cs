/*
 * Maps one stock transaction record to and from the database through stored procedures. It keeps
 * lazily loaded links to the creating session, the audit session and the inbound and outbound
 * movement types. Each link pairs a raw key field, where a sentinel such as Int32.MinValue or
 * String.Empty means unset, with a cached object that the getter loads on first read and the
 * setter keeps in step with the key. Inserir sends the settable fields and stores the generated
 * key in ID. Carregar reads one row by ID, and _Carregar_Campos copies it into the fields and
 * clears every cached object so later reads reload from the new keys.
 */
#region NameSpaces
using System;
using System.Data;
using EVRANO;
using BriveVan.Objetos;
using CALTARIX.Exceptions;
using CALTARIX.Std;
#endregion

namespace BriveVan.Objetos
{
    public class clsTransacao_Estoque : ClasseBase
    {
        #region Constantes

        public enum eTipo
        {
            Desconhecido = 255,
            Transferencia_Entre_Almoxarifados = 0,
            Ajuste_Manual_Estoque = 1
        }
        public enum eTransacao
        {
            Transacao_Unica = 0,
            Transacao_Por_Item = 1
        }
        #endregion

        #region Propriedades de Leitura e Gravação
        /// <summary>
        /// Int32.MinValue means the record has no database key yet. Carregar refuses to run with
        /// it, and a successful Inserir replaces it with the key returned by the procedure.
        /// </summary>
        public int ID { get; set; } = Int32.MinValue;
        /// <summary>
        /// Set only by _Carregar_Campos, so after Inserir it stays DateTime.MinValue until the
        /// record is loaded.
        /// </summary>
        public DateTime Emissao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Key of the creating session, filled only from the loaded row. String.Empty means none
        /// and stops the lazy load in Sessao_Criacao.
        /// </summary>
        private string myTrmne_sessa_id = String.Empty;
        public string Sessao_Criacao_ID { get { return myTrmne_sessa_id; } }
        private clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Loads the session once, on the first read after the key is set. When myConexao is
        /// already open the session reuses it. Otherwise the session opens its own connection from
        /// the connection string, which is closed right after Carregar so it is not left open.
        /// There is no setter, so the key comes only from a loaded row.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myTrmne_sessa_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }
        public string Observacoes { get; set; } = String.Empty;
        /// <summary>
        /// Int32.MinValue means no inbound movement type. Inserir rejects the record while this key
        /// or the outbound key is unset.
        /// </summary>
        private Int32 myTrest_entrada_moty_id = Int32.MinValue;
        public Int32 Tipo_Movimento_Entrada_ID { get { return myTrest_entrada_moty_id; } }
        private clsTipo_Movimento myTipo_Movimento_Entrada = null;
        /// <summary>
        /// Uses the same load as Sessao_Criacao. The setter copies value.ID into the key, and null
        /// resets it to Int32.MinValue, so the key sent by Inserir always follows the last object
        /// assigned. An assigned object whose ID is still Int32.MinValue leaves the key unset.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Entrada
        {
            get
            {
                if (myTipo_Movimento_Entrada == null && myTrest_entrada_moty_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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

            set
            {
                myTipo_Movimento_Entrada = value;
                if (value != null)
                    myTrest_entrada_moty_id = myTipo_Movimento_Entrada.ID;
                else
                    myTrest_entrada_moty_id = Int32.MinValue;
            }
        }
        private Int32 myTrest_saida_moty_id = Int32.MinValue;
        public Int32 Tipo_Movimento_Saida_ID { get { return myTrest_saida_moty_id; } }
        private clsTipo_Movimento myTipo_Movimento_Saida = null;
        /// <summary>
        /// Outbound counterpart of Tipo_Movimento_Entrada, with the same load and key rules.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Saida
        {
            get
            {
                if (myTipo_Movimento_Saida == null && myTrest_saida_moty_id != Int32.MinValue)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myTipo_Movimento_Saida = value;
                if (value != null)
                    myTrest_saida_moty_id = myTipo_Movimento_Saida.ID;
                else
                    myTrest_saida_moty_id = Int32.MinValue;
            }
        }
        public eTransacao Tipo_Transacao { get; set; } = eTransacao.Transacao_Unica;
        public eTipo Tipo { get; set; } = eTipo.Desconhecido;
        /// <summary>
        /// Key of the audit session, filled from trest_supervisao_sessa_id. String.Empty means
        /// none.
        /// </summary>
        private string myTrest_supervisao_sessa_id = String.Empty;
        public string Sessao_Auditoria_ID { get { return myTrest_supervisao_sessa_id; } }
        private clsSessao mySessao_Auditoria = null;
        /// <summary>
        /// Lazily loaded like Sessao_Criacao. The setter keeps Sessao_Auditoria_ID in step, but
        /// Inserir does not send this key, so a value set here reaches the database only through
        /// other code.
        /// </summary>
        public clsSessao Sessao_Auditoria
        {
            get
            {
                if (mySessao_Auditoria == null && myTrest_supervisao_sessa_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                mySessao_Auditoria = value;
                if (value != null)
                    myTrest_supervisao_sessa_id = mySessao_Auditoria.ID;
                else
                    myTrest_supervisao_sessa_id = String.Empty;
            }
        }
        /// <summary>
        /// Read from trest_supervisao_data and set to DateTime.MinValue when that column is NULL.
        /// </summary>
        public DateTime Auditoria_Data { get; private set; } = DateTime.MinValue;
        #endregion
        
        #region Construtores
        /// <summary>
        /// Each constructor forwards the session and, optionally, a connection string or a
        /// connection object to ClasseBase.
        /// </summary>
        public clsTransacao_Estoque(clsSessao objSessao) : base(objSessao) { }
        public clsTransacao_Estoque(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTransacao_Estoque(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos
        private void Salvar()
        {
        }

        public void Inserir()
        {

            if (myTrest_entrada_moty_id == Int32.MinValue || myTrest_saida_moty_id == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Campo"));
            }

            // Carrega a stored procedure de inserção
            var SP = new Stored_Procedure("sp_clsTransacao_Estoque_Inserir");

            // Parâmetros de Retorno
            SP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // Parâmetros de Entrada
            SP.Adicionar_Parametro("@trest_sessa_id", SqlDbType.Int, mySessao.ID, false);
            // Observacoes is sent as it is, so an untouched value goes as String.Empty rather than
            // NULL.
            SP.Adicionar_Parametro("@trest_observacoes", SqlDbType.VarChar, Observacoes, false);
            if (myTrest_entrada_moty_id != Int32.MinValue)
                SP.Adicionar_Parametro("@trest_entrada_moty_id", SqlDbType.Int, myTrest_entrada_moty_id, false);
            else
                SP.Adicionar_Parametro("@trest_entrada_moty_id", SqlDbType.Int, DBNull.Value, false);
            if (myTrest_saida_moty_id != Int32.MinValue)
                SP.Adicionar_Parametro("@trest_saida_moty_id", SqlDbType.Int, myTrest_saida_moty_id, false);
            else
                SP.Adicionar_Parametro("@trest_saida_moty_id", SqlDbType.Int, DBNull.Value, false);
            // Enums go over as their numbers. For example, Transacao_Por_Item becomes 1 and an
            // unset Tipo becomes 255.
            SP.Adicionar_Parametro("@trest_transacao", SqlDbType.Int, Convert.ToInt32(Tipo_Transacao), false);
            SP.Adicionar_Parametro("@trest_tipo", SqlDbType.Int, Convert.ToInt32(Tipo), false);

            try
            {
                // Executa a StoredProcedure para inserir o registro na base de dados.
                myConexao.Executar_Stored_Procedure(SP);

                // Retorno do ID gerado no banco de dados para esse registro.
                ID = Convert.ToInt32(SP.Retorno_Valor);

                myCarregado = true;

            }
            catch (Exception e)
            {
                // Any failure inside the try, including the conversion of the returned key,
                // reaches the caller only after Erros.Traduzir_Erro, and in that case ID and
                // myCarregado keep their earlier values.
                throw Erros.Traduzir_Erro(e);

            }


        }
        
        /// <summary>
        /// Returns true when a row exists for ID and false otherwise. When no row is found the
        /// fields keep their previous values. Throws a translated CampoNaoPreenchido_Exception if
        /// ID is still Int32.MinValue.
        /// </summary>
        public bool Carregar()
        {
            if (ID == Int32.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }


            //Cria o StoredProcedure de Seleção
            Stored_Procedure SPQry = new Stored_Procedure("sp_clsTransacao_Estoque_Carregar_ID");
            SPQry.Adicionar_Parametro("@trest_id", SqlDbType.Int, ID, false);

            try
            {
                // Carrega os parâmetros no DataSet do SP
                myConexao.Carregar_Stored_Procedure(SPQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);

            }

            // Only the first row of the first table is copied, even if the procedure returns more.
            if (SPQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SPQry.Retorno_DataSet);
            }


            bool Resultado = (SPQry.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed once the fields have been copied into plain values.
            SPQry.Retorno_DataSet.Dispose();
            SPQry = null;

            return Resultado;

        }
        
        /// <summary>
        /// Copies row 0 into the fields and sets each cached link object to null. This way the next
        /// getter call loads the object for the new key instead of returning one cached from an
        /// earlier record.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_id"]);
            Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["trest_data_emissao"]);
            // ToString on a NULL column (DBNull) gives String.Empty, which the Sessao_Criacao
            // getter treats as no session.
            myTrmne_sessa_id = dsQry.Tables[0].Rows[0]["trest_sessa_id"].ToString();
            mySessao_Criacao = null;
            Observacoes = dsQry.Tables[0].Rows[0]["trest_observacoes"].ToString();
            // Convert.ToInt32 throws on DBNull, so these movement type reads expect the columns to
            // hold a value.
            myTrest_entrada_moty_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_entrada_moty_id"]);
            myTipo_Movimento_Entrada = null;
            myTrest_saida_moty_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_saida_moty_id"]);
            myTipo_Movimento_Saida = null;
            Tipo_Transacao = (eTransacao)Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_transacao"]);
            Tipo = (eTipo)Convert.ToInt32(dsQry.Tables[0].Rows[0]["trest_tipo"]);
            // A NULL audit session key becomes String.Empty, so Sessao_Auditoria returns null.
            myTrest_supervisao_sessa_id = dsQry.Tables[0].Rows[0]["trest_supervisao_sessa_id"].ToString();
            mySessao_Auditoria = null;
            // NULL maps back to the DateTime.MinValue sentinel instead of being passed to
            // Convert.ToDateTime.
            if (!dsQry.Tables[0].Rows[0]["trest_supervisao_data"].Equals(DBNull.Value))
                Auditoria_Data = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["trest_supervisao_data"]);
            else
                Auditoria_Data = DateTime.MinValue;

            myCarregado = true;

        }
        #endregion
    }
}

/*
 * Holds one production order schedule record and moves it to and from the database through stored
 * procedures. Inserir checks the dates, sends the fields and keeps the returned ID and a GUID made
 * on the client as Pkey. Carregar finds the row by ID, or by Pkey when ID is unset, and
 * _Carregar_Campos copies that row into the properties. Related objects are loaded only on first
 * read, from private key strings, using the shared connection when it is open or else a new one
 * that is closed afterwards. The lists, queries and transfers all key on Pkey, so Pkey must hold a
 * GUID before they are called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsOrdem_Producao_Programacao : ClasseBase
    {
        #region Enumeradores

        public enum eTipo
        {
            Desconhecido = 0,
            Programacao_por_Saldo = 1,
            Programacao_por_Saldo_Retrabalho = 2,
            Programacao_por_Romaneio = 3,
        }

        #endregion

        #region Propriedades

        public decimal Quantidade { get; set; }
        /// <summary>
        /// This value and Quantidade_Perdida are set only by _Carregar_Campos, from
        /// prom_qty_produzido and prom_qty_perdido. They stay zero after Inserir until the object
        /// is loaded.
        /// </summary>
        public decimal Quantidade_Produzida { get; private set; } = decimal.Zero;
        public decimal Quantidade_Perdida { get; private set; } = decimal.Zero;
        public bool Coletor_Em_Suspensao { get; set; } = false;
        public bool Romaneio_Cancelado { get; set; } = false;

        /// <summary>
        /// The movement type loads only when none is cached and the key is not an empty string. A
        /// key made only of spaces still triggers a load. Once loaded, the object is kept until the
        /// setter or _Carregar_Campos replaces it.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento_Transf_Entrada
        {
            get
            {
                if (myTipo_Movimento_Transf_Entrada == null && myProm_entrada_almx_moty_fkey != string.Empty)
                {
                    // When the shared connection is open, the load reuses it. Otherwise the object
                    // gets its own connection from the connection string, and that connection is
                    // closed right after Carregar.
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

                return myTipo_Movimento_Transf_Entrada;
            }
            set
            {
                myTipo_Movimento_Transf_Entrada = value;
                // Assigning null empties the key. The getter then returns null, and Inserir sends
                // DBNull for @prom_entrada_almx_moty_fkey.
                myProm_entrada_almx_moty_fkey = myTipo_Movimento_Transf_Entrada?.Pkey ?? string.Empty;
            }
        }
        private clsTipo_Movimento myTipo_Movimento_Transf_Entrada = null;
        public clsTipo_Movimento Tipo_Movimento_Transf_Saida
        {
            get
            {
                if (myTipo_Movimento_Transf_Saida == null && myProm_saida_almx_moty_fkey != string.Empty)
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

                return myTipo_Movimento_Transf_Saida;
            }
            set
            {
                myTipo_Movimento_Transf_Saida = value;
                myProm_saida_almx_moty_fkey = myTipo_Movimento_Transf_Saida?.Pkey ?? string.Empty;
            }
        }
        private clsTipo_Movimento myTipo_Movimento_Transf_Saida = null;

        /// <summary>
        /// Returns the raw key without loading the production order, so no database call is made.
        /// </summary>
        public string Ordem_Producao_Pkey
        {
            get
            {
                return myProm_pror_fkey;
            }
        }
        /// <summary>
        /// Loads the production order on first read with the same open-or-own connection rule as
        /// the movement types. If the key is empty, the getter returns null.
        /// </summary>
        public clsOrdem_Producao Ordem_Producao
        {
            get
            {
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
                myOrdem_Producao = value;
                // This key is the only value Inserir sends as @prom_pror_fkey. The order must be
                // set here, or come from Carregar, before an insert.
                myProm_pror_fkey = myOrdem_Producao.Pkey;
            }
        }
        private clsOrdem_Producao myOrdem_Producao = null;

        /// <summary>
        /// Read-only. Its key comes only from prom_kard_fkey in _Carregar_Campos, so the getter
        /// returns null until the record has been loaded.
        /// </summary>
        public Complexos.clsKardex Kardex_Entrada
        {
            get
            {
                if (myKardex_Entrada == null)
                {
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
        private Complexos.clsKardex myKardex_Entrada = null;

        public string Nota_Fiscal_Vinculada_Romaneio_Pkey
        {
            get
            {
                return myProm_romaneio_fiou_fkey;
            }
        }
        /// <summary>
        /// Loads the invoice linked to the shipping list on first read. A key that is empty or only
        /// spaces makes the getter return null.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Vinculada_Romaneio
        {
            get
            {
                if (myNota_Fiscal_Vinculada_Romaneio == null)
                {
                    if (!myProm_romaneio_fiou_fkey.IsNullOrWhiteSpace())
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myNota_Fiscal_Vinculada_Romaneio = new clsNota_Fiscal_Propria(mySessao, myConexao);
                            myNota_Fiscal_Vinculada_Romaneio.Pkey = myProm_romaneio_fiou_fkey;
                            myNota_Fiscal_Vinculada_Romaneio.Carregar();
                        }
                        else
                        {
                            myNota_Fiscal_Vinculada_Romaneio = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                            myNota_Fiscal_Vinculada_Romaneio.Pkey = myProm_romaneio_fiou_fkey;
                            myNota_Fiscal_Vinculada_Romaneio.Carregar();
                            myNota_Fiscal_Vinculada_Romaneio.Conexao.Fechar();
                        }
                    }
                }

                return myNota_Fiscal_Vinculada_Romaneio;
            }
            set
            {
                myNota_Fiscal_Vinculada_Romaneio = value;

                // A null value empties the key, so the next read returns null and does not query
                // the database.
                if (value != null)
                    myProm_romaneio_fiou_fkey = myNota_Fiscal_Vinculada_Romaneio.Pkey;
                else
                    myProm_romaneio_fiou_fkey = string.Empty;
            }
        }
        private clsNota_Fiscal_Propria myNota_Fiscal_Vinculada_Romaneio = null;

        /// <summary>
        /// Loaded once on first read and then cached. _Carregar_Campos does not clear this list, so
        /// a list read before a reload keeps the earlier rows.
        /// </summary>
        public List<clsApontamento> Apontamentos
        {
            get
            {
                if (myApontamentos == null)
                {
                    _Carregar_Apontamentos();
                }

                return myApontamentos;
            }
        }
        private List<clsApontamento> myApontamentos = null;

        /// <summary>
        /// Each cached allocation is fully loaded. Pegar_Alocacoes, by contrast, returns objects
        /// that have only their ID set.
        /// </summary>
        public List<clsOrdem_Producao_Alocacao> Materias_Primas_Alocadas
        {
            get
            {
                if (myMaterias_Primas_Alocadas == null)
                {
                    _Carregar_Materias_Primas_Alocadas();
                }

                return myMaterias_Primas_Alocadas;
            }
        }
        private List<clsOrdem_Producao_Alocacao> myMaterias_Primas_Alocadas = null;

        /// <summary>
        /// New objects default to Programacao_por_Saldo, not Desconhecido, so Inserir sends 1
        /// unless the caller changes it.
        /// </summary>
        public clsOrdem_Producao_Programacao.eTipo Tipo_Programacao { get; set; } = clsOrdem_Producao_Programacao.eTipo.Programacao_por_Saldo;
        /// <summary>
        /// int.MinValue means the ID is unset. Carregar and Excluir check ID before Pkey, and
        /// Atualizar_Sequencia and Apurar_Saldo_Desvio require it.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        public string Pkey { get; set; } = string.Empty;
        public string Sequencia { get; set; } = string.Empty;
        /// <summary>
        /// Stays DateTime.MinValue when prom_end__date is null. Data_Emissao is filled only by
        /// _Carregar_Campos.
        /// </summary>
        public DateTime Data_Conclusao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Emissao { get; private set; } = DateTime.MinValue;
        public DateTime Data_Previsao_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Previsao_Conclusao { get; set; } = DateTime.MinValue;
        public string Observacoes { get; set; } = string.Empty;
        public string Lote_Previsto { get; set; } = string.Empty;
        public string Coletor_Em_Suspensao_Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Foreign key strings behind the lazy properties. An empty string means no link.
        /// </summary>
        private string myProm_entrada_almx_moty_fkey = string.Empty;
        private string myProm_saida_almx_moty_fkey = string.Empty;
        private string myProm_pror_fkey = string.Empty;
        private string myProm_kard_fkey = string.Empty;
        private string myProm_romaneio_fiou_fkey = string.Empty;

        #endregion

        #region Construtores

        public clsOrdem_Producao_Programacao(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsOrdem_Producao_Programacao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsOrdem_Producao_Programacao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        #region Persistência

        private void Salvar()
        {
        }

        /// <summary>
        /// Inserts a new row and gives this object its ID and Pkey. Data_Emissao, Data_Conclusao
        /// and the produced and lost quantities are not filled; call Carregar to read them.
        /// </summary>
        public void Inserir()
        {
            #region Validações

            // DateTime.MinValue is the unfilled sentinel, so a property left at its default fails
            // this check.
            if (Data_Previsao_Inicio == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Previsao_Inicio"));

            if (Data_Previsao_Conclusao == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Previsao_Conclusao"));

            #endregion

            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Inserir");

            // The procedure's return value comes back here and becomes ID after execution.
            Cmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            // Pkey is assigned only after the procedure succeeds, so a failed insert leaves the
            // object's Pkey unchanged.
            String ProducaoProgramacaoPkey = Guid.NewGuid().ToString();

            Cmd.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ProducaoProgramacaoPkey), false);
            // Guid.Parse throws FormatException when the order key is empty. This happens outside
            // the try block, so that error is not passed through Erros.Traduzir_Erro.
            Cmd.Adicionar_Parametro("@prom_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myProm_pror_fkey), false);
            Cmd.Adicionar_Parametro("@prom_prev_date", SqlDbType.DateTime, Data_Previsao_Conclusao, false);
            Cmd.Adicionar_Parametro("@prom_qty", SqlDbType.Decimal, Quantidade, false);
            Cmd.Adicionar_Parametro("@prom_qty_sequencia", SqlDbType.VarChar, Sequencia, false);
            Cmd.Adicionar_Parametro("@prom_tipo", SqlDbType.TinyInt, (int)Tipo_Programacao, false);
            // The creating user is taken from the session, not from any property on this object.
            Cmd.Adicionar_Parametro("@prom_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID, false);
            Cmd.Adicionar_Parametro("@prom_memo", SqlDbType.VarChar, Observacoes, false);
            Cmd.Adicionar_Parametro("@prom_start_date", SqlDbType.DateTime, Data_Previsao_Inicio, false);
            // A key that is empty or only spaces is sent as DBNull, so the column stays null.
            if (!myProm_entrada_almx_moty_fkey.IsNullOrWhiteSpace())
            {
                Cmd.Adicionar_Parametro("@prom_entrada_almx_moty_fkey", SqlDbType.Char, myProm_entrada_almx_moty_fkey, false);
            }
            else
            {
                Cmd.Adicionar_Parametro("@prom_entrada_almx_moty_fkey", SqlDbType.Char, DBNull.Value, false);
            }
            if (!myProm_saida_almx_moty_fkey.IsNullOrWhiteSpace())
            {
                Cmd.Adicionar_Parametro("@prom_saida_almx_moty_fkey", SqlDbType.Char, myProm_saida_almx_moty_fkey, false);
            }
            else
            {
                Cmd.Adicionar_Parametro("@prom_saida_almx_moty_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            Cmd.Adicionar_Parametro("@prom_lote_previsto", SqlDbType.VarChar, Lote_Previsto, false);

            try
            {
                myConexao.Executar_Stored_Procedure(Cmd);
                ID = Convert.ToInt32(Cmd.Retorno_Valor);
                Pkey = ProducaoProgramacaoPkey;

                // Marks the object as loaded even though only ID and Pkey have been refreshed from
                // the database.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }

        #endregion

        #region Exclusão

        /// <summary>
        /// Deletes by ID when one is set, and otherwise by Pkey. If both are set, only the ID
        /// procedure runs.
        /// </summary>
        public void Excluir()
        {
            if (ID == int.MinValue && string.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou PKEY"));

            Stored_Procedure Cmd = null;

            if (ID != int.MinValue)
            {
                Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Excluir_ID");
                Cmd.Adicionar_Parametro("@prom_id", SqlDbType.Int, ID, false);
            }
            else if (!string.IsNullOrWhiteSpace(Pkey))
            {
                Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Excluir_Pkey");
                // Guid.Parse runs outside the try block, so a Pkey that is not a GUID throws
                // untranslated.
                Cmd.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            }

            try
            {
                myConexao.Executar_Stored_Procedure(Cmd);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        #endregion

        #region Carga

        public Boolean Carregar()
        {
            if (ID == int.MinValue && string.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou PKEY"));

            
            Stored_Procedure Cmd = null;

            if (ID != int.MinValue)
            {
                Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_ID");
                Cmd.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);
            }
            else if (!string.IsNullOrWhiteSpace(Pkey))
            {
                Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_Pkey");
                // The parameter is named @ID here too, but it carries the Pkey GUID.
                Cmd.Adicionar_Parametro("@ID", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(Cmd, ConexaoSqlClient.eTipo_Retorno_SP.Somente_Dados);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (Cmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Cmd.Retorno_DataSet);
            }

            // The DataSet is disposed once the row count has been read, so the result must be
            // taken first.
            Boolean Retorno = Cmd.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Cmd.Retorno_DataSet.Dispose();
            Cmd = null;

            return Retorno;
        }

        /// <summary>
        /// Uses only the first row of the first table. It resets each cached related object so the
        /// getters reload it by its new key. It does not reset the Apontamentos or
        /// Materias_Primas_Alocadas lists.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prom_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["prom_pkey"].ToString();
            myProm_pror_fkey = dsQry.Tables[0].Rows[0]["prom_pror_fkey"].ToString();
            myOrdem_Producao = null;
            Sequencia = dsQry.Tables[0].Rows[0]["prom_qty_sequencia"].ToString();
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prom_qty"]);
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_regi_date"]);
            // A null end date becomes DateTime.MinValue, the same sentinel the class uses for
            // unset dates.
            if (!dsQry.Tables[0].Rows[0]["prom_end__date"].Equals(DBNull.Value))
                Data_Conclusao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_end__date"]);
            else
                Data_Conclusao = DateTime.MinValue;
            myProm_entrada_almx_moty_fkey = dsQry.Tables[0].Rows[0]["prom_entrada_almx_moty_fkey"].ToString();
            myTipo_Movimento_Transf_Entrada = null;
            myProm_saida_almx_moty_fkey = dsQry.Tables[0].Rows[0]["prom_saida_almx_moty_fkey"].ToString();
            myTipo_Movimento_Transf_Saida = null;
            // The value goes through its string form to Int16 before the cast, so a non-numeric
            // string throws FormatException.
            Tipo_Programacao = (eTipo)Convert.ToInt16(dsQry.Tables[0].Rows[0]["prom_tipo"].ToString());
            Data_Previsao_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_start_date"]);
            Data_Previsao_Conclusao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prom_prev_date"]);
            Quantidade_Produzida = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prom_qty_produzido"]);
            Quantidade_Perdida = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["prom_qty_perdido"]);
            Lote_Previsto = dsQry.Tables[0].Rows[0]["prom_lote_previsto"].ToString();
            myProm_kard_fkey = dsQry.Tables[0].Rows[0]["prom_kard_fkey"].ToString();
            myKardex_Entrada = null;
            myProm_romaneio_fiou_fkey = dsQry.Tables[0].Rows[0]["prom_romaneio_fiou_fkey"].ToString();
            myNota_Fiscal_Vinculada_Romaneio = null;
            Coletor_Em_Suspensao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prom_coletor_bloqueado"]);
            Coletor_Em_Suspensao_Observacoes = dsQry.Tables[0].Rows[0]["prom_coletor_bloqueado_memo"].ToString();
            Romaneio_Cancelado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prom_romaneio_cancelado"]);
            Observacoes = dsQry.Tables[0].Rows[0]["prom_memo"].ToString();
        }

        /// <summary>
        /// Runs one query for the list of keys, then one Carregar per row on the shared connection.
        /// Three apontamentos therefore mean four procedure calls.
        /// </summary>
        private void _Carregar_Apontamentos()
        {
            // The list is assigned before the query runs. If the query throws, later reads return
            // the partly filled list and do not try again.
            myApontamentos = new List<clsApontamento>();

            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_Apontamentos");
            Cmd.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            myConexao.Carregar_Stored_Procedure(Cmd);

            foreach (DataRow drv in Cmd.Retorno_DataSet.Tables[0].Rows)
            {
                clsApontamento obj = new clsApontamento(mySessao, myConexao);
                obj.ID = drv["prmd_pkey"].ToString();
                obj.Carregar();

                myApontamentos.Add(obj);
            }
        }

        /// <summary>
        /// Follows the same pattern as _Carregar_Apontamentos, with each allocation built from
        /// prhy_id and loaded one by one.
        /// </summary>
        private void _Carregar_Materias_Primas_Alocadas()
        {
            myMaterias_Primas_Alocadas = new List<clsOrdem_Producao_Alocacao>();

            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Carregar_Materias_Primas_Alocadas");
            Cmd.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            myConexao.Carregar_Stored_Procedure(Cmd);

            foreach (DataRow drv in Cmd.Retorno_DataSet.Tables[0].Rows)
            {
                clsOrdem_Producao_Alocacao obj = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
                obj.ID = drv["prhy_id"].ToString();
                obj.Carregar();

                myMaterias_Primas_Alocadas.Add(obj);
            }
        }

        /// <summary>
        /// Returns null when no allocation matches the product. Otherwise it returns an allocation
        /// for the first row with only its ID set; call Carregar on it to read its fields.
        /// </summary>
        public Objetos.clsOrdem_Producao_Alocacao Pegar_Alocacao_Por_Produto(clsProduto objProduto)
        {
            if (string.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("PKEY"));

            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Pegar_Alocacao_Por_Produto");
            Cmd.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            Cmd.Adicionar_Parametro("@prhy_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            myConexao.Carregar_Stored_Procedure(Cmd);

            if (Cmd.Retorno_DataSet.Tables[0].Rows.Count == 0) return null;

            Objetos.clsOrdem_Producao_Alocacao objOrdem_Alocacao = new clsOrdem_Producao_Alocacao(mySessao, myConexao);
            objOrdem_Alocacao.ID = Cmd.Retorno_DataSet.Tables[0].Rows[0]["prhy_id"].ToString();

            return objOrdem_Alocacao;
        }

        /// <summary>
        /// Each allocation is built with only the session and is not loaded, so the caller must
        /// load each one before reading more than ID.
        /// </summary>
        public List<Objetos.clsOrdem_Producao_Alocacao> Pegar_Alocacoes()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("PKEY"));

            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Pegar_Alocacoes");
            Cmd.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            myConexao.Carregar_Stored_Procedure(Cmd);

            List<Objetos.clsOrdem_Producao_Alocacao> Retorno = new List<clsOrdem_Producao_Alocacao>();
            foreach (DataRow item in Cmd.Retorno_DataSet.Tables[0].Rows)
            {
                Retorno.Add(new clsOrdem_Producao_Alocacao(mySessao) { ID = item["prhy_id"].ToString() });
            }

            return Retorno;
        }

        /// <summary>
        /// Reads the Total column of the first row and returns true only when it is greater than
        /// zero. The procedure must return at least one row.
        /// </summary>
        public bool Possui_Movimento_de_Picking_ou_Conferencia()
        {
            if (string.IsNullOrWhiteSpace(Pkey))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("PKEY"));

            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Possui_Movimento_de_Picking_ou_Conferencia");
            Cmd.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            myConexao.Carregar_Stored_Procedure(Cmd);

            return (Convert.ToDecimal(Cmd.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > decimal.Zero);
        }

        /// <summary>
        /// Updates only the database. The Sequencia property keeps its old value until Carregar
        /// runs again.
        /// </summary>
        public void Atualizar_Sequencia(string sSequencia)
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Atualizar_Sequencia");
            Cmd.Adicionar_Parametro("@prom_id", SqlDbType.Int, ID, false);
            Cmd.Adicionar_Parametro("@prom_qty_sequencia", SqlDbType.VarChar, sSequencia, false);
            myConexao.Executar_Stored_Procedure(Cmd);
        }

        /// <summary>
        /// The procedure changes the record in the database only. Quantities on this object stay as
        /// they were until Carregar is called.
        /// </summary>
        public void Apurar_Saldo_Desvio()
        {
            if (ID == int.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Apurar_Saldo_Desvio");
            Cmd.Adicionar_Parametro("@prom_id", SqlDbType.Int, ID, false);
            myConexao.Executar_Stored_Procedure(Cmd);
        }

        /// <summary>
        /// Returns null on success. Any error is rethrown as is, not through Erros.Traduzir_Erro.
        /// Neither schedule's cached Apontamentos list is refreshed.
        /// </summary>
        public Exception Transferir_Apontamentos(clsOrdem_Producao_Programacao objProgramacao)
        {
            try
            {
                Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_Apontamentos");
                Cmd.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
                Cmd.Adicionar_Parametro("@destino_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey), false);
                myConexao.Carregar_Stored_Procedure(Cmd);

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The route is copied to the destination first. Only when Excluir_Atribuicao_Rota_MP is
        /// true does a second call, made with the destination's Pkey, remove its route and
        /// raw-material assignment. If the second call fails, the first has already run.
        /// </summary>
        public Exception Transferir_Rota(clsOrdem_Producao_Programacao objProgramacao, Boolean Excluir_Atribuicao_Rota_MP)
        {
            try
            {
                Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_Rota");
                Cmd.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
                Cmd.Adicionar_Parametro("@destino_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey), false);
                myConexao.Carregar_Stored_Procedure(Cmd);

                if (Excluir_Atribuicao_Rota_MP)
                {
                    Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_Rota_Excluir_Rota_x_MP");
                    Cmd.Adicionar_Parametro("@prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey), false);
                    myConexao.Carregar_Stored_Procedure(Cmd);
                }

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Moves data from this schedule to objProgramacao by Pkey. Both Pkeys must be GUIDs.
        /// Returns null on success and rethrows errors unchanged.
        /// </summary>
        public Exception Transferir_RQD(clsOrdem_Producao_Programacao objProgramacao)
        {
            try
            {
                Stored_Procedure Cmd = new Stored_Procedure("sp_clsOrdem_Producao_Programacao_Transferir_RQD");
                Cmd.Adicionar_Parametro("@origem_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
                Cmd.Adicionar_Parametro("@destino_prom_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objProgramacao.Pkey), false);
                myConexao.Carregar_Stored_Procedure(Cmd);

                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #endregion
    }
}

/*
 * Models an online quotation. It loads its header from the database by key or by number, saves the
 * editable text fields, and moves the quotation through start, extension and cancellation, each
 * with its own stored procedure. Situacao is worked out on every read from the cancellation, start
 * and end dates against the server clock, and DateTime.MinValue stands for an unset date. The
 * creating session, items and participants load lazily on first access. Items and participants
 * load only once the quotation is marked loaded, which Carregar, Carregar_Por_Numero or an
 * inserting Salvar do, and they share this object's session and connection.
 */
namespace BriveVan.Objetos
{

    using CALTARIX.Exceptions;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class clsCotacao_Online : ClasseBase
    {
        /// <summary>
        /// Desconhecido is pinned to 9 while the other members take 0 to 3; Situacao returns it
        /// only when none of its other cases match.
        /// </summary>
        public enum eSituacao
        {
            Nao_Iniciada,
            Em_Andamento,
            Encerrada,
            Cancelada,
            Desconhecido = 9
        }

        public eSituacao Situacao
        {
            get
            {
                // Cancellation is checked first, so a started quotation that was cancelled still
                // reads Cancelada. After that, a start date with the end after the server time
                // gives Em_Andamento, and one with the end before it gives Encerrada. For example,
                // a set start with the end at MinValue reads Encerrada, since MinValue is earlier
                // than any server time. An end exactly equal to the server time falls through to
                // Desconhecido. The server clock is read again for each comparison.
                if (Data_Cancelamento != DateTime.MinValue)
                    return eSituacao.Cancelada;
                else if (Data_Inicio == DateTime.MinValue)
                    return eSituacao.Nao_Iniciada;
                else if (Data_Inicio != DateTime.MinValue && Data_Fim > myConexao.Pegar_Data_Servidor())
                    return eSituacao.Em_Andamento;
                else if (Data_Inicio != DateTime.MinValue && Data_Fim < myConexao.Pegar_Data_Servidor())
                    return eSituacao.Encerrada;
                else
                    return eSituacao.Desconhecido;
            }
        }
        public string ID { get; set; } = "";
        public string Numero { get; set; } = "";
        public string Objetivo { get; set; } = "";
        public string Observacoes_Internas { get; set; } = "";
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        public DateTime Data_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Fim { get; set; } = DateTime.MinValue;
        public DateTime Data_Cancelamento { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Key of the creating session as read from the row; Sessao_Criacao fetches the session
        /// from it on demand.
        /// </summary>
        private string myCtonl_sessa_id = "";
        private clsSessao? mySessao_Criacao = null;
        public clsSessao? Sessao_Criacao
        {
            get
            {
                // Reuses this object's connection when it is open. Otherwise the session gets its
                // own connection from the connection string, and that connection is closed right
                // after loading, so the shared one is left as it was.
                if (mySessao_Criacao == null && myCtonl_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCtonl_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myCtonl_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                myCtonl_sessa_id = mySessao_Criacao?.ID;
            }
        }
        private List<clsCotacao_Online_Item>? myItens;
        public List<clsCotacao_Online_Item>? Itens
        {
            get
            {
                // An unloaded quotation, whether new or after a Carregar that found no row,
                // returns null instead of querying with an empty key. Once loaded, the list is
                // built on first read and kept.
                if (myItens == null && Carregado)
                {
                    _Carregar_Itens();
                    return myItens;
                }
                else
                    return myItens;
            }
        }
        private List<clsCotacao_Online_Participantes>? myParticipantes;
        public List<clsCotacao_Online_Participantes>? Participantes
        {
            get
            {
                // Same rule as Itens: the list is null until the quotation is loaded, then built
                // once and kept for the life of this object.
                if (myParticipantes == null && Carregado)
                {
                    _Carregar_Participantes();
                    return myParticipantes;
                }
                return myParticipantes;
            }
        }

        public clsCotacao_Online(clsSessao objSessao) : base(objSessao) { }

        public clsCotacao_Online(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCotacao_Online(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Fetches the header by ID and fills the fields from the first row. It returns false and
        /// leaves the fields untouched when no row comes back. Both the blank-ID check and database
        /// errors are rethrown through Erros.Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure SP = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Carregar_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.ECSP_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            bool bEncontrados = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is only needed to fill the fields, so it is disposed once the found
            // flag has been taken.
            SP.Retorno_DataSet.Dispose();
            SP = null!;
            return bEncontrados;
        }

        /// <summary>
        /// Same flow as Carregar, but looks the quotation up by Numero, which must be set first. On
        /// success ID is filled from the row, so key-based calls work afterwards.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (string.IsNullOrWhiteSpace(Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            EVRANO.Stored_Procedure SP = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Carregar_Por_Numero");
            SP.Adicionar_Parametro("@ctonl_numero", SqlDbType.VarChar, Numero);
            try
            {
                myConexao.Carregar_Stored_Procedure(SP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.ECSP_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(SP.Retorno_DataSet);
            }
            bool bEncontrados = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            SP.Retorno_DataSet.Dispose();
            SP = null!;
            return bEncontrados;
        }

        /// <summary>
        /// Reads the first row straight into the public fields. Null start, end and cancellation
        /// columns become DateTime.MinValue, which Situacao reads as unset.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["ctonl_id"].ToString()!;
            Numero = dsQry.Tables[0].Rows[0]["ctonl_numero"].ToString()!;
            Objetivo = dsQry.Tables[0].Rows[0]["ctonl_objetivo"].ToString()!;
            Observacoes_Internas = dsQry.Tables[0].Rows[0]["ctonl_observacoes"].ToString()!;
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_emissao"]);
            if (dsQry.Tables[0].Rows[0]["ctonl_inicio"].Equals(DBNull.Value))
                Data_Inicio = DateTime.MinValue;
            else
                Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_inicio"]);
            if (dsQry.Tables[0].Rows[0]["ctonl_fim"].Equals(DBNull.Value))
                Data_Fim = DateTime.MinValue;
            else
                Data_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_fim"]);
            myCtonl_sessa_id = dsQry.Tables[0].Rows[0]["ctonl_criacao_sessa_id"].ToString()!;
            // Dropping the cached session makes Sessao_Criacao fetch again with the newly read
            // key.
            mySessao_Criacao = null;
            if (dsQry.Tables[0].Rows[0]["ctonl_cancelamento"].Equals(DBNull.Value))
                Data_Cancelamento = DateTime.MinValue;
            else
                Data_Cancelamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_cancelamento"]);
        }

        private void _Carregar_Itens()
        {
            // Each row supplies only an item key, and every item then runs its own Carregar, so a
            // quotation with N items costs N+1 queries, all on the shared connection.
            myItens = new List<clsCotacao_Online_Item>();
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Carregar_Itens");
            sp.Adicionar_Parametro("@conit_ctonl_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(sp);
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                clsCotacao_Online_Item item = new clsCotacao_Online_Item(mySessao, myConexao);
                item.ID = dr["conit_id"].ToString()!;
                item.Carregar();
                myItens.Add(item);
            }
        }

        private void _Carregar_Participantes()
        {
            // Participants are built the same way as items: one key per row, then a full Carregar
            // for each, sharing this session and connection.
            myParticipantes = new List<clsCotacao_Online_Participantes>();
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Carregar_Participantes");
            sp.Adicionar_Parametro("@confr_ctonl_id", SqlDbType.Int, ID);
            myConexao.Carregar_Stored_Procedure(sp);
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                clsCotacao_Online_Participantes participante = new clsCotacao_Online_Participantes(mySessao, myConexao);
                participante.ID = dr["confr_id"].ToString()!;
                participante.Carregar();
                string forn = participante.Fornecedor.ID;
                myParticipantes.Add(participante);
            }
        }

        public void Salvar()
        {
            EVRANO.Stored_Procedure sp;
            if (string.IsNullOrWhiteSpace(ID))
            {
                sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                sp.Adicionar_Parametro("@ctonl_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
            }
            else
            {
                sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Salvar_Atualizar");
                sp.Adicionar_Parametro("@ctonl_id", SqlDbType.Int, ID);
            }
            sp.Adicionar_Parametro("@ctonl_objetivo", SqlDbType.VarChar, Objetivo);
            sp.Adicionar_Parametro("@ctonl_observacoes", SqlDbType.VarChar, Observacoes_Internas);
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // After an insert the returned key becomes ID and the object counts as loaded, so
            // Itens and Participantes can now query by it.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = sp.Retorno_Valor!.ToString()!;
                myCarregado = true;
            }
        }

        public DataTable Carregar_Data_ID()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure SP = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Carregar_Data_ID");
            SP.Adicionar_Parametro("@ID", SqlDbType.VarChar, this.ID);
            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            myConexao.Carregar_Stored_Procedure(SP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.ECSP_DataSet);
            // Closes the connection after reading the table, only when this object created it.
            if (myFechar_Conexao)
                myConexao.Fechar();
            return SP.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Removes every participant row of this quotation in the database, keyed by ID.
        /// </summary>
        public void Excluir_Participantes()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Excluir_Participantes");
            sp.Adicionar_Parametro("@confr_ctonl_id", SqlDbType.VarChar, ID);
            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Sends the start procedure with the given closing date. This object's date fields are not
        /// changed here, so Situacao keeps the old state until the quotation is loaded again.
        /// </summary>
        public void Iniciar(DateTime dData_Fim)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Iniciar");
            sp.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID);
            sp.Adicionar_Parametro("@ctonl_fim", SqlDbType.DateTime, dData_Fim);
            myConexao.Executar_Stored_Procedure(sp);
        }

        public void Iniciar_Offline()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Iniciar");
            sp.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID);
            // Uses the same start procedure with a closing date of 1 January 2100. Once reloaded,
            // Situacao therefore reads Em_Andamento for as long as the server clock is before that
            // date.
            sp.Adicionar_Parametro("@ctonl_fim", SqlDbType.DateTime, new DateTime(2100, 1, 1));
            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Sends only a new closing date for the current ID; like Iniciar, it leaves the local
        /// Data_Fim unchanged.
        /// </summary>
        public void Prorrogar(DateTime dData_Fim)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Prorrogar");
            sp.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID);
            sp.Adicionar_Parametro("@ctonl_fim", SqlDbType.DateTime, dData_Fim);
            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Records the cancellation date. Once reloaded, any cancellation other than MinValue makes
        /// Situacao return Cancelada, whatever the other dates are.
        /// </summary>
        public void Cancelar(DateTime dData_Cancelamento)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsCotacao_Online_Cancelar");
            sp.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID);
            sp.Adicionar_Parametro("@ctonl_cancelamento", SqlDbType.DateTime, dData_Cancelamento);
            myConexao.Executar_Stored_Procedure(sp);
        }
    }
}

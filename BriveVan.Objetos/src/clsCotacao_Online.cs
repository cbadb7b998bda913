/*
 * Represents an online quotation record that is read and written only through stored procedures on
 * the connection inherited from ClasseBase. Carregar or Carregar_Por_Numero fills the fields from
 * the first returned row and marks the object as loaded, and that flag is what allows the item and
 * participant lists to load. The creating session and the branch are loaded on first read, from
 * key fields that the load fills and the setters keep in sync. Status is computed on each read
 * from the cancellation, start and end dates compared with the server date. Iniciar, Prorrogar and
 * Cancelar write to the database only, so the object must be reloaded to see their effect.
 */
using System;
using System.Collections.Generic;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online : ClasseBase
    {
        #region Enum

        /// <summary>
        /// The numeric values are what Situacao returns; Desconhecido is returned when none of the
        /// date rules match.
        /// </summary>
        public enum eSituacao
        {
            Nao_Iniciada = 0,
            Em_Andamento = 1,
            Encerrada = 2,
            Cancelada = 3,
            Desconhecido = 9
        }

        #endregion

        public string ID { get; set; } = String.Empty;
        public string Numero { get; set; } = String.Empty;
        public string Objetivo { get; set; } = String.Empty;
        public string Observacoes_Internas { get; set; } = String.Empty;
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        public DateTime Data_Inicio { get; set; } = DateTime.MinValue;
        public DateTime Data_Fim { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Rules are checked in order, so a cancellation date wins even for a quotation that was
        /// started. Example: with Data_Inicio set and Data_Fim exactly equal to the server date,
        /// neither the greater-than nor the less-than test passes and the result is Desconhecido.
        /// Each branch that is evaluated calls Pegar_Data_Servidor again.
        /// </summary>
        public clsCotacao_Online.eSituacao Situacao
        {
            get
            {
                if (Data_Cancelamento != DateTime.MinValue)
                {
                    return clsCotacao_Online.eSituacao.Cancelada;
                }
                else if (Data_Inicio == DateTime.MinValue)
                {
                    return clsCotacao_Online.eSituacao.Nao_Iniciada;
                }
                else if (Data_Inicio != DateTime.MinValue && Data_Fim > myConexao.Pegar_Data_Servidor())
                {
                    return clsCotacao_Online.eSituacao.Em_Andamento;
                }
                else if (Data_Inicio != DateTime.MinValue && Data_Fim < myConexao.Pegar_Data_Servidor())
                {
                    return clsCotacao_Online.eSituacao.Encerrada;
                }

                return clsCotacao_Online.eSituacao.Desconhecido;
            }
        }

        /// <summary>
        /// Holds the key of the creating session; it is filled by _Carregar_Campos or by the
        /// Sessao_Criacao setter, and an empty string means none.
        /// </summary>
        private string myCtonl_sessa_id = string.Empty;

        private clsSessao mySessao_Criacao;
        public clsSessao Sessao_Criacao
        {
            get
            {
                // Loads only once, and only when a key exists. Unlike the other lazy properties,
                // it builds the session with myUsuario rather than mySessao.
                if (mySessao_Criacao == null && myCtonl_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myCtonl_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        // The connection is not open, so a separate one is made from the
                        // connection string and closed after the load, which leaves myConexao
                        // untouched.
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
                // Keeps the key in sync with the object so that a later Salvar or reload uses the
                // same session; null clears the key.
                myCtonl_sessa_id = value is null ? string.Empty : mySessao_Criacao.ID;
            }
        }

        private List<clsCotacao_Online_Item> myItens;
        public List<clsCotacao_Online_Item> Itens
        {
            get
            {
                // Returns null until the object has been loaded or inserted; once built, the list
                // is reused on later reads.
                if (myItens == null && Carregado)
                {
                    _Carregar_Itens();
                    return myItens;
                }
                else
                {
                    return myItens;
                }
            }
        }

        private List<clsCotacao_Online_Participantes> myParticipantes;
        public List<clsCotacao_Online_Participantes> Participantes
        {
            get
            {
                // Same gate as Itens: no query runs while Carregado is false.
                if (myParticipantes == null && Carregado)
                {
                    _Carregar_Participantes();
                    return myParticipantes;
                }
                else
                {
                    return myParticipantes;
                }
            }
        }

        // Dados
        private string myCtonl_site = string.Empty;
        /// <summary>
        /// Read-only view of the branch key; it changes only through the Filial setter or a load.
        /// </summary>
        public string Filial_ID
        {
            get
            {
                return myCtonl_site;
            }
        }

        private clsFilial myFilial;
        public clsFilial Filial
        {
            get
            {
                // An empty key means no branch, so null is returned without any query.
                if (myFilial == null && myCtonl_site != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myCtonl_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myCtonl_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            set
            {
                myFilial = value;

                if (value != null)
                {
                    myCtonl_site = myFilial.ID;
                }
                else
                {
                    myCtonl_site = string.Empty;
                }
            }
        }
        public DateTime Data_Cancelamento { get; set; } = DateTime.MinValue;

        #region Construtores

        public clsCotacao_Online(clsSessao objSessao) : base(objSessao) { }
        public clsCotacao_Online(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCotacao_Online(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion


        /// <summary>
        /// Throws when ID is blank. Returns false when no row matches, and in that case the current
        /// field values are left as they were.
        /// </summary>
        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            bool _Retorno;

            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Carregar_ID");
            cSQL.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(cSQL, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception cEx)
            {
                throw Erros.Traduzir_Erro(cEx);
            }

            // Only the first row of the first table is read; any further rows are ignored.
            if (cSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cSQL.Retorno_DataSet);
            }

            _Retorno = cSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after the row count is captured, because the fields have
            // already been copied out.
            cSQL.Retorno_DataSet.Dispose();
            cSQL = null;
            return _Retorno;
        }

        /// <summary>
        /// Works like Carregar but looks the record up by Numero. On success ID is replaced by the
        /// value from the row, so later calls use the loaded record.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (String.IsNullOrWhiteSpace(this.Numero))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            bool _Retorno;

            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Carregar_Por_Numero");
            cSQL.Adicionar_Parametro("@ctonl_numero", SqlDbType.VarChar, this.Numero);

            try
            {
                myConexao.Carregar_Stored_Procedure(cSQL, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception cEx)
            {
                throw Erros.Traduzir_Erro(cEx);
            }

            if (cSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cSQL.Retorno_DataSet);
            }

            _Retorno = cSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            cSQL.Retorno_DataSet.Dispose();
            cSQL = null;
            return _Retorno;
        }

        /// <summary>
        /// Rotina responsável por carregar as informações relativas aos campos 
        /// da classe utilizando o conjunto de dados recebido como parâmetro.
        /// </summary>
        /// <param name="dsQry">Objeto DataSet com as informações do registro.</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Set first so that Itens and Participantes can load as soon as the fields are filled.
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["ctonl_id"].ToString();
            this.Numero = dsQry.Tables[0].Rows[0]["ctonl_numero"].ToString();
            this.Objetivo = dsQry.Tables[0].Rows[0]["ctonl_objetivo"].ToString();
            this.Observacoes_Internas = dsQry.Tables[0].Rows[0]["ctonl_observacoes"].ToString();
            this.Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_emissao"]);

            // A database null becomes DateTime.MinValue, which Situacao reads as "not set".
            if (dsQry.Tables[0].Rows[0]["ctonl_inicio"].Equals(DBNull.Value))
            {
                Data_Inicio = DateTime.MinValue;
            }
            else
            {
                Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_inicio"]);
            }
            if (dsQry.Tables[0].Rows[0]["ctonl_fim"].Equals(DBNull.Value))
            {
                Data_Fim = DateTime.MinValue;
            }
            else
            {
                Data_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_fim"]);
            }
            myCtonl_sessa_id = dsQry.Tables[0].Rows[0]["ctonl_criacao_sessa_id"].ToString();
            // Clears the cached session so the next read of Sessao_Criacao reloads it from the new
            // key.
            mySessao_Criacao = null;
            if (dsQry.Tables[0].Rows[0]["ctonl_cancelamento"].Equals(DBNull.Value))
            {
                Data_Cancelamento = DateTime.MinValue;
            }
            else
            {
                Data_Cancelamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_cancelamento"]);
            }
            myCtonl_site = dsQry.Tables[0].Rows[0]["ctonl_site"].ToString();
            // Same as above for the branch: the cached object is dropped so it matches the freshly
            // loaded key.
            myFilial = null;
        }

        /// <summary>
        /// Runs one query for the item keys, then one Carregar per item on the same connection, so
        /// N items cost N+1 calls. Errors here are not passed through Erros.Traduzir_Erro.
        /// </summary>
        private void _Carregar_Itens()
        {
            myItens = new List<clsCotacao_Online_Item>();

            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Carregar_Itens");

            cSQL.Adicionar_Parametro("@conit_ctonl_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(cSQL);

            foreach (DataRow _Item in cSQL.Retorno_DataSet.Tables[0].Rows)
            {
                // Each item shares myConexao, so the items load inside whatever connection state
                // the parent has.
                clsCotacao_Online_Item cCotacao_Item = new clsCotacao_Online_Item(mySessao, myConexao);
                cCotacao_Item.ID = _Item["conit_id"].ToString();
                cCotacao_Item.Carregar();
                myItens.Add(cCotacao_Item);
            }
        }

        private void _Carregar_Participantes()
        {
            myParticipantes = new List<clsCotacao_Online_Participantes>();

            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Carregar_Participantes");

            cSQL.Adicionar_Parametro("@confr_ctonl_id", SqlDbType.Int, ID);

            myConexao.Carregar_Stored_Procedure(cSQL);

            foreach (DataRow _Item in cSQL.Retorno_DataSet.Tables[0].Rows)
            {
                clsCotacao_Online_Participantes cCotacao_Participantes = new clsCotacao_Online_Participantes(mySessao, myConexao);
                cCotacao_Participantes.ID = _Item["confr_id"].ToString();
                cCotacao_Participantes.Carregar();
                // Reads Fornecedor and discards the value so that its getter runs now, during this
                // loop, rather than on first use later.
                _ = cCotacao_Participantes.Fornecedor.ID;
                myParticipantes.Add(cCotacao_Participantes);
            }
        }

        /// <summary>
        /// A blank ID means insert and any other ID means update. On insert the creating session is
        /// taken from the current mySessao, not from Sessao_Criacao.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure cSQL;

            if (string.IsNullOrWhiteSpace(ID))
            {
                cSQL = new Stored_Procedure("sp_clsCotacao_Online_Salvar_Inserir");
                cSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                // Only the insert sends the creating session, so an update never changes who
                // created the record.
                cSQL.Adicionar_Parametro("@ctonl_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
            }
            else
            {
                cSQL = new Stored_Procedure("sp_clsCotacao_Online_Salvar_Atualizar");
                cSQL.Adicionar_Parametro("@ctonl_id", SqlDbType.Int, ID);
            }

            cSQL.Adicionar_Parametro("@ctonl_objetivo", SqlDbType.VarChar, this.Objetivo);
            cSQL.Adicionar_Parametro("@ctonl_observacoes", SqlDbType.VarChar, this.Observacoes_Internas);

            if (!myCtonl_site.IsNullOrWhiteSpace())
            {
                cSQL.Adicionar_Parametro("@ctonl_site", SqlDbType.VarChar, myCtonl_site);
            }
            else
            {
                // When no branch has been set, a fixed default site code is sent instead.
                cSQL.Adicionar_Parametro("@ctonl_site", SqlDbType.VarChar, "001");
            }

            try
            {
                myConexao.Executar_Stored_Procedure(cSQL);
            }
            catch (Exception cEx)
            {
                throw Erros.Traduzir_Erro(cEx);
            }

            // ID has not changed since the first check, so this is still true only on the insert
            // path; the returned key becomes the ID, and marking the object as loaded lets its
            // lists load.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = cSQL.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Throws when ID is blank; returns the first table of the procedure's result.
        /// </summary>
        public DataTable Carregar_Data_ID()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Carregar_Data_ID");
            cSQL.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(cSQL);
            }
            catch (Exception cEx)
            {
                throw Erros.Traduzir_Erro(cEx);
            }

            myConexao.Carregar_Stored_Procedure(cSQL, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

            // This closes myConexao before returning only when this object created it; a
            // connection shared with the caller stays open.
            if (myFechar_Conexao)
            {
                myConexao.Fechar();
            }
            return cSQL.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Runs one procedure keyed on ID. The cached Participantes list is not cleared, and errors
        /// are not translated.
        /// </summary>
        public void Excluir_Participantes()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Excluir_Participantes");
            cSQL.Adicionar_Parametro("@confr_ctonl_id", SqlDbType.VarChar, ID);
            myConexao.Executar_Stored_Procedure(cSQL);
        }

        /// <summary>
        /// Only the database changes; Data_Inicio and Data_Fim stay as they are in memory, so
        /// Situacao reflects the start only after a reload.
        /// </summary>
        public void Iniciar(DateTime dData_Fim)
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Iniciar");
            cSQL.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID);
            cSQL.Adicionar_Parametro("@ctonl_fim", SqlDbType.DateTime, dData_Fim);
            myConexao.Executar_Stored_Procedure(cSQL);
        }

        /// <summary>
        /// Uses the same procedure as Iniciar, but with a fixed end date instead of one from the
        /// caller.
        /// </summary>
        public void Iniciar_Offline()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Iniciar");
            cSQL.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID);
            cSQL.Adicionar_Parametro("@ctonl_fim", SqlDbType.DateTime, new DateTime(2100, 1, 1));
            myConexao.Executar_Stored_Procedure(cSQL);
        }

        /// <summary>
        /// Sends the new end date only; the in-memory Data_Fim keeps its old value until the record
        /// is reloaded.
        /// </summary>
        public void Prorrogar(DateTime dData_Fim)
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Prorrogar");
            cSQL.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID);
            cSQL.Adicionar_Parametro("@ctonl_fim", SqlDbType.DateTime, dData_Fim);
            myConexao.Executar_Stored_Procedure(cSQL);
        }

        /// <summary>
        /// Data_Cancelamento is not updated locally, so Situacao keeps returning the previous
        /// status until Carregar runs again.
        /// </summary>
        public void Cancelar(DateTime dData_Cancelamento)
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure cSQL = new Stored_Procedure("sp_clsCotacao_Online_Cancelar");
            cSQL.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID);
            cSQL.Adicionar_Parametro("@ctonl_cancelamento", SqlDbType.DateTime, dData_Cancelamento);
            myConexao.Executar_Stored_Procedure(cSQL);
        }
    }
}

/*
 * Holds one ctonl record that is loaded by ID or by number, saved through an insert or update
 * procedure, and moved through its life by start, extend and cancel procedures. Its state is not
 * stored: Situacao derives it on every read from the start, end and cancellation dates, compared
 * with the server's current date. Related data, meaning the creating session, the Filial, the
 * items and the participants, loads only on first access, and the item and participant lists also
 * need the object to be loaded first. The state-changing procedures write only to the database, so
 * the object's own fields show their effect after the next Carregar.
 */
using CALTARIX;
using CALTARIX.Dominio;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Unlike clsContrato_Vigencia_Servico it derives from the non-generic ClasseBase and uses
    /// string keys, with string.Empty as the unset marker.
    /// </summary>
    public class clsCotacao_Online : ClasseBase
    {
        #region Enumeradores

        /// <summary>
        /// Only the Situacao getter produces these values; this class neither reads them from nor
        /// writes them to the database.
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

        #region Variaveis
        /// <summary>
        /// Null until Itens is first read on a loaded object; a later Carregar doesn't reset it.
        /// </summary>
        private List<clsCotacao_Online_Item> myItens;
        private List<clsCotacao_Online_Participantes> myParticipantes;
        #endregion

        #region Propriedades

        public string ID { get; set; } = string.Empty;

        public string Numero { get; set; } = string.Empty;

        public string Objetivo { get; set; } = string.Empty;

        public string Observacoes_Internas { get; set; } = string.Empty;

        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;

        public DateTime Data_Inicio { get; set; } = DateTime.MinValue;

        public DateTime Data_Fim { get; set; } = DateTime.MinValue;

        public DateTime Data_Cancelamento { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The checks run in a fixed order: a cancellation date wins over everything, then a
        /// missing start date, then the end date compared with the server clock.
        /// </summary>
        public eSituacao Situacao
        {
            get
            {
                // Example: a started, uncancelled record whose Data_Fim equals the server date
                // exactly is neither later nor earlier, so it yields Desconhecido; a started
                // record with no end date has Data_Fim at MinValue and yields Encerrada. Each date
                // branch asks the server again, so one read can cost two calls.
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

        /// <summary>
        /// Key of the session that created the record, filled by _Carregar_Campos; empty means none
        /// is known.
        /// </summary>
        private string myCtonl_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Built with myUsuario rather than mySessao; otherwise it follows the same pattern as
        /// Filial, sharing an open connection or using its own.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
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
                // Stores the object and copies its ID as the key.
                mySessao_Criacao = value;
                myCtonl_sessa_id = mySessao_Criacao?.ID;
            }
        }

        /// <summary>
        /// Returns null for an object that was never loaded or saved, because the list is fetched
        /// only once Carregado is true; after that, the first result is cached and returned on
        /// every read.
        /// </summary>
        public List<clsCotacao_Online_Item> Itens
        {
            get
            {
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

        /// <summary>
        /// Same rule as Itens: the participant list loads once, only after the object is loaded,
        /// and a later Carregar or Excluir_Participantes doesn't refresh it.
        /// </summary>
        public List<clsCotacao_Online_Participantes> Participantes
        {
            get
            {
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
        private string myCtonl_site = string.Empty;
        private clsFilial myFilial = null;
        public string Filial_ID { get => myCtonl_site; }

        /// <summary>
        /// With an open connection the Filial shares it; otherwise the Filial opens its own and
        /// closes it after loading.
        /// </summary>
        public clsFilial Filial
        {
            get
            {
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
                    myCtonl_site = myFilial.ID;
                else
                    myCtonl_site = string.Empty;
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// The constructors differ only in what reaches the base class: the session alone, a
        /// connection string, or an existing ConexaoSqlClient to share.
        /// </summary>
        public clsCotacao_Online(clsSessao objSessao) : base(objSessao) { }

        public clsCotacao_Online(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCotacao_Online(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos

        /// <summary>
        /// Returns whether a row was found; with no row, the fields and the loaded flag keep their
        /// previous values.
        /// </summary>
        public bool Carregar()
        {
            if (ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure clsComm = new Stored_Procedure("sp_clsCotacao_Online_Carregar_ID");
            clsComm.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(clsComm, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (clsComm.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsComm.Retorno_DataSet);
            }

            bool retorno = clsComm.Retorno_DataSet.Tables[0].Rows.Count > 0;
            clsComm.Retorno_DataSet.Dispose();
            clsComm = null;

            return retorno;
        }

        /// <summary>
        /// Same flow as Carregar, but looks the record up by Numero; a hit also fills ID, which
        /// Itens, Participantes and the state procedures then rely on.
        /// </summary>
        public bool Carregar_Por_Numero()
        {
            if (Numero.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Numero"));
            }

            Stored_Procedure clsComm = new Stored_Procedure("sp_clsCotacao_Online_Carregar_Por_Numero");
            clsComm.Adicionar_Parametro("@ctonl_numero", SqlDbType.VarChar, Numero, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(clsComm, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (clsComm.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(clsComm.Retorno_DataSet);
            }

            bool retorno = clsComm.Retorno_DataSet.Tables[0].Rows.Count > 0;
            clsComm.Retorno_DataSet.Dispose();
            clsComm = null;

            return retorno;
        }

        /// <summary>
        /// Only the first row is read. The start, end and cancellation dates map DBNull to
        /// DateTime.MinValue, the marker Situacao tests; ctonl_emissao is converted directly and so
        /// expects a value.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["ctonl_id"].ToString();
            Numero = dsQry.Tables[0].Rows[0]["ctonl_numero"].ToString();
            Objetivo = dsQry.Tables[0].Rows[0]["ctonl_objetivo"].ToString();
            Observacoes_Internas = dsQry.Tables[0].Rows[0]["ctonl_observacoes"].ToString();
            Data_Emissao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_emissao"]);
            if (dsQry.Tables[0].Rows[0]["ctonl_inicio"].Equals(DBNull.Value))
                Data_Inicio = DateTime.MinValue;
            else
                Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_inicio"]);
            if (dsQry.Tables[0].Rows[0]["ctonl_fim"].Equals(DBNull.Value))
                Data_Fim = DateTime.MinValue;
            else
                Data_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_fim"]);
            myCtonl_sessa_id = dsQry.Tables[0].Rows[0]["ctonl_criacao_sessa_id"].ToString();
            // Clearing the cached creator session here, and the Filial below, makes their getters
            // reload for the new keys.
            mySessao_Criacao = null;
            if (dsQry.Tables[0].Rows[0]["ctonl_cancelamento"].Equals(DBNull.Value))
                Data_Cancelamento = DateTime.MinValue;
            else
                Data_Cancelamento = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctonl_cancelamento"]);
            myCtonl_site = dsQry.Tables[0].Rows[0]["ctonl_site"].ToString();
            myFilial = null;
        }

        /// <summary>
        /// Fetches the item IDs for this record, then loads each item with its own Carregar on the
        /// same connection, so n items cost n+1 procedure calls. Exceptions here are not passed
        /// through Erros.Traduzir_Erro.
        /// </summary>
        private void _Carregar_Itens()
        {
            myItens = new List<clsCotacao_Online_Item>();

            Stored_Procedure sp = new Stored_Procedure("sp_clsCotacao_Online_Carregar_Itens");
            sp.Adicionar_Parametro("@conit_ctonl_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(sp);

            foreach (System.Data.DataRow qry in sp.Retorno_DataSet.Tables[0].Rows)
            {
                var item = new clsCotacao_Online_Item(mySessao, myConexao);
                item.ID = qry["conit_id"].ToString();
                item.Carregar();
                myItens.Add(item);
            }
        }

        /// <summary>
        /// Same two-step load as _Carregar_Itens, keyed by confr_id, so each participant costs one
        /// further procedure call.
        /// </summary>
        private void _Carregar_Participantes()
        {
            myParticipantes = new List<clsCotacao_Online_Participantes>();

            Stored_Procedure sp = new Stored_Procedure("sp_clsCotacao_Online_Carregar_Participantes");
            sp.Adicionar_Parametro("@confr_ctonl_id", SqlDbType.Int, ID, false);
            myConexao.Carregar_Stored_Procedure(sp);

            foreach (System.Data.DataRow qry in sp.Retorno_DataSet.Tables[0].Rows)
            {
                var item = new clsCotacao_Online_Participantes(mySessao, myConexao);
                item.ID = qry["confr_id"].ToString();
                item.Carregar();
                var sFornecedor_ID = item.Fornecedor.ID;
                myParticipantes.Add(item);
            }
        }

        public void Salvar()
        {
            Stored_Procedure clsComm;

            if (string.IsNullOrWhiteSpace(ID))
            {
                clsComm = new Stored_Procedure("sp_clsCotacao_Online_Salvar_Inserir");
                clsComm.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                clsComm.Adicionar_Parametro("@ctonl_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            else
            {
                clsComm = new Stored_Procedure("sp_clsCotacao_Online_Salvar_Atualizar");
                clsComm.Adicionar_Parametro("@ctonl_id", SqlDbType.Int, ID, false);
            }
            clsComm.Adicionar_Parametro("@ctonl_objetivo", SqlDbType.VarChar, Objetivo, false);            
            clsComm.Adicionar_Parametro("@ctonl_observacoes", SqlDbType.VarChar, Observacoes_Internas, false);
            // An empty site key is sent as the fixed code "001", while myCtonl_site itself stays
            // empty.
            if (!myCtonl_site.IsNullOrWhiteSpace())
                clsComm.Adicionar_Parametro("@ctonl_site", SqlDbType.VarChar, myCtonl_site, false);
            else
                clsComm.Adicionar_Parametro("@ctonl_site", SqlDbType.VarChar, "001", false);

            try
            {
                myConexao.Executar_Stored_Procedure(clsComm);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // After an insert, only ID and the loaded flag are set; Numero, Data_Emissao and the
            // other database-filled fields keep their earlier values until Carregar runs.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = clsComm.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Runs the procedure twice, once executed and once loaded, then closes the connection
        /// only when this object created it; a connection shared with the caller stays open.
        /// </summary>
        public DataTable Carregar_Data_ID()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var clsComm = new Stored_Procedure("sp_clsCotacao_Online_Carregar_Data_ID");
            clsComm.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(clsComm);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // The returned table belongs to the DataSet loaded here, which is not disposed so that
            // the caller can use it.
            myConexao.Carregar_Stored_Procedure(clsComm, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            if (myFechar_Conexao)
                myConexao.Fechar();
            
            return clsComm.Retorno_DataSet.Tables[0];
        }

        /// <summary>
        /// Calls the participant-deletion procedure for this record's ID; a Participantes list that
        /// was already loaded keeps its entries.
        /// </summary>
        public void Excluir_Participantes()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var clsComm = new Stored_Procedure("sp_clsCotacao_Online_Excluir_Participantes");
            clsComm.Adicionar_Parametro("@confr_ctonl_id", SqlDbType.VarChar, ID, false);

            myConexao.Executar_Stored_Procedure(clsComm);
        }
        #endregion

        #region Procedimentos

        /// <summary>
        /// Sends the chosen end date to the start procedure; the local date fields are not updated
        /// here, so Situacao reflects the change only after Carregar.
        /// </summary>
        public void Iniciar(DateTime dData_Fim)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure clsComm = new Stored_Procedure("sp_clsCotacao_Online_Iniciar");
            clsComm.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID, false);
            clsComm.Adicionar_Parametro("@ctonl_fim", SqlDbType.DateTime, dData_Fim, false);

            myConexao.Executar_Stored_Procedure(clsComm);
        }

        /// <summary>
        /// Uses the same procedure with a fixed far-future end date, so once reloaded with a start
        /// date, Data_Fim stays after the server date and Situacao reads Em_Andamento.
        /// </summary>
        public void Iniciar_Offline()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure clsComm = new Stored_Procedure("sp_clsCotacao_Online_Iniciar");
            clsComm.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID, false);
            clsComm.Adicionar_Parametro("@ctonl_fim", SqlDbType.DateTime, new DateTime(2100, 1, 1), false);

            myConexao.Executar_Stored_Procedure(clsComm);
        }

        /// <summary>
        /// Sends a new end date through its own procedure; as with Iniciar, Data_Fim shows it only
        /// after a reload.
        /// </summary>
        public void Prorrogar(DateTime dData_Fim)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure clsComm = new Stored_Procedure("sp_clsCotacao_Online_Prorrogar");
            clsComm.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID, false);
            clsComm.Adicionar_Parametro("@ctonl_fim", SqlDbType.DateTime, dData_Fim, false);

            myConexao.Executar_Stored_Procedure(clsComm);
        }

        /// <summary>
        /// Stores the cancellation date, which Data_Cancelamento reads back; Situacao then reports
        /// Cancelada.
        /// </summary>
        public void Cancelar(DateTime dData_Cancelamento)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure clsComm = new Stored_Procedure("sp_clsCotacao_Online_Cancelar");
            clsComm.Adicionar_Parametro("@ctonl_id", SqlDbType.VarChar, ID, false);
            clsComm.Adicionar_Parametro("@ctonl_cancelamento", SqlDbType.DateTime, dData_Cancelamento, false);

            // The local Data_Cancelamento isn't set here, so the object returns the value from the
            // procedure only after Carregar reloads it.
            myConexao.Executar_Stored_Procedure(clsComm);
        }
        #endregion
    }
}

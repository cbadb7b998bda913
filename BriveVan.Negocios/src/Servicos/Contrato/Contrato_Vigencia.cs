/*
 * Wraps one contract validity period for grid display and editing. Either Carregar overload sets
 * myVigencia and calls _Carregar, which copies the entity's values into the GridCol properties and
 * then fills the services, consumption groups and participants lists from stored procedures run on
 * the class connection myConexao. Atualizar and the participant methods each open their own
 * ConexaoSqlClient from GlobalUtil.Logon.String_Conexao, close it in finally and return null or
 * the caught exception. Every query is keyed by myVigencia.ID, so a Carregar overload must run
 * before any other method. Consumos_Pendentes is the row type returned for pending consumptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Wraps one contract validity period with its services, consumption groups and participants.
    /// Write methods open their own connection and return an exception instead of throwing.
    /// </summary>
    public class Contrato_Vigencia : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Eventos

        /// <summary>
        /// Raised from the private setters, so bound views refresh whenever a list or the period
        /// object is replaced.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called from a setter, CallerMemberName supplies that property's name, so each setter
        /// raises the event for itself.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Atributos

        /// <summary>
        /// Null until a Carregar overload sets it; until then every method that reads myVigencia.ID
        /// throws a NullReferenceException.
        /// </summary>
        private clsContrato_Vigencia myVigencia;
        public clsContrato_Vigencia Vigencia { get { return this.myVigencia; } private set { this.myVigencia = value; this.NotifyPropertyChanged(); } }

        /// <summary>
        /// Replaced by a new list on each Carregar_Servicos call, never merged with the previous
        /// one.
        /// </summary>
        private List<Contrato_Vigencia_Servico> myServicos;
        public List<Contrato_Vigencia_Servico> Servicos { get { return this.myServicos; } private set { this.myServicos = value; this.NotifyPropertyChanged(); } }

        /// <summary>
        /// The group objects stored here receive myConexao when built, so they share the class
        /// connection.
        /// </summary>
        private List<Contrato_Vigencia_Grupo_Consumo> myGrupos_Consumo;
        public List<Contrato_Vigencia_Grupo_Consumo> Grupos_Consumo { get { return this.myGrupos_Consumo; } private set { this.myGrupos_Consumo = value; this.NotifyPropertyChanged(); } }

        /// <summary>
        /// Rebuilt by Carregar_Participantes, which Adicionar_Participantes and
        /// Remover_Participante call after their changes.
        /// </summary>
        private List<Contrato_Vigencia_Participante> myParticipantes;
        public List<Contrato_Vigencia_Participante> Participantes { get { return this.myParticipantes; } private set { this.myParticipantes = value; this.NotifyPropertyChanged(); } }

        #endregion

        #region Propriedades

        /// <summary>
        /// Set only by _Carregar; Atualizar does not change the ID.
        /// </summary>
        public Int32 GridCol_ID { get; private set; }

        public DateTime GridCol_Data_Vigencia_Inicio { get; private set; }

        /// <summary>
        /// Null means the period has no end date; _Carregar maps the entity's DateTime.MinValue to
        /// null.
        /// </summary>
        public DateTime? GridCol_Data_Vigencia_Encerramento { get; private set; }

        /// <summary>
        /// Set by _Carregar and again by Atualizar after a successful save.
        /// </summary>
        public DateTime GridCol_Data_Proxima_Renovacao { get; private set; }

        public String GridCol_Observacoes { get; private set; }

        /// <summary>
        /// Computed on every read from the start and end columns, so it reflects values changed by
        /// Atualizar; the "d" format uses the current culture's short date.
        /// </summary>
        public String GridCol_Resumo
        {
            get
            {
                // A null end date and DateTime.MinValue both mean the period is still open.
                if (!this.GridCol_Data_Vigencia_Encerramento.HasValue || this.GridCol_Data_Vigencia_Encerramento == DateTime.MinValue)
                {
                    // For a period with no end date this yields the start date, a pipe and the
                    // word VIGENTE.
                    return String.Format("{0:d} | VIGENTE", this.GridCol_Data_Vigencia_Inicio);
                }
                else
                {
                    // Otherwise both dates appear, for example the start date, a pipe and the end
                    // date.
                    return String.Format("{0:d} | {1:d}", this.GridCol_Data_Vigencia_Inicio, this.GridCol_Data_Vigencia_Encerramento);
                }
            }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// The constructors only pass their arguments to the base class, which supplies mySessao
        /// and myConexao.
        /// </summary>
        public Contrato_Vigencia(clsSessao objSessao) : base(objSessao) { }
        public Contrato_Vigencia(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Contrato_Vigencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos

        /// <summary>
        /// Carrega a vigência de um Contrato selecionado.
        /// </summary>
        /// <param name="dr"></param>
        public void Carregar(DataRow dr)
        {
            // Reloads the period from the database by the row's ctrvg_id, using this class's
            // connection.
            this.myVigencia = new clsContrato_Vigencia(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            // Convert.ToInt32 throws if the row lacks ctrvg_id or holds DBNull there.
            this.myVigencia.ID = Convert.ToInt32(dr["ctrvg_id"]);
            this.myVigencia.Carregar();
            //
            this._Carregar(this.myVigencia);
        }

        /// <summary>
        /// The caller's object is kept by reference, so a later Atualizar writes its new dates and
        /// notes into that same object.
        /// </summary>
        public void Carregar(clsContrato_Vigencia Vigencia)
        {
            // Takes the given object as is, without reloading it. The loaders below read through
            // this class's connection.
            this.myVigencia = Vigencia;
            this._Carregar(this.myVigencia);
            // _Carregar has already loaded services and groups; these two calls run the same
            // queries again and replace both lists, raising PropertyChanged a second time.
            this.Carregar_Servicos();
            this.Carregar_Grupos_Consumo();
        }

        /// <summary>
        /// The grid columns are set before the child lists load, so if a child query throws, the
        /// columns already show the new period while the lists still hold the previous one.
        /// </summary>
        private void _Carregar(clsContrato_Vigencia Vigencia)
        {
            this.GridCol_ID = Vigencia.ID;
            this.GridCol_Data_Vigencia_Inicio = Vigencia.Data_Vigencia_Inicio;
            // DateTime.MinValue is the "no end date" value on the entity and becomes null in the
            // grid column.
            if (Vigencia.Data_Vigencia_Encerramento != DateTime.MinValue)
            {
                this.GridCol_Data_Vigencia_Encerramento = Vigencia.Data_Vigencia_Encerramento;
            }
            else
            {
                this.GridCol_Data_Vigencia_Encerramento = null;
            }
            this.GridCol_Data_Proxima_Renovacao = Vigencia.Data_Proxima_Renovacao;
            this.GridCol_Observacoes = Vigencia.Observacoes;
            //
            this.Carregar_Servicos();
            this.Carregar_Grupos_Consumo();
            // Participants load last, after services and consumption groups.
            this.Carregar_Participantes();
        }

        /// <summary>
        /// Altera informações de agendamento.
        /// </summary>
        /// <param name="dData_Vigencia_Inicio"></param>
        /// <param name="dData_Proxima_Renovacao"></param>
        /// <param name="sObservacoes"></param>
        /// <returns></returns>
        public Exception Atualizar(DateTime dData_Vigencia_Inicio, DateTime dData_Proxima_Renovacao, String sObservacoes)
        {
            // The entity fields are assigned before Atualizar runs, so if the save throws,
            // myVigencia keeps the new values while the grid columns keep the old ones.
            ConexaoSqlClient objConexao = null;
            try
            {
                // A separate connection is used, so the class connection is not required here.
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                //
                this.myVigencia.Conexao = objConexao;
                this.myVigencia.Data_Vigencia_Inicio = dData_Vigencia_Inicio;
                this.myVigencia.Data_Proxima_Renovacao = dData_Proxima_Renovacao;
                this.myVigencia.Observacoes = sObservacoes;
                // The end date is not touched here; only the start date, next renewal date and
                // notes are written.
                this.myVigencia.Atualizar();
                //
                this.GridCol_Data_Vigencia_Inicio = dData_Vigencia_Inicio;
                this.GridCol_Data_Proxima_Renovacao = dData_Proxima_Renovacao;
                this.GridCol_Observacoes = sObservacoes;
                // A null return means the save succeeded and the grid columns now match the
                // entity.
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                // Closes only a connection that is still open, so a failure while opening does not
                // cause a second error here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                // Detached even on failure, so the entity never keeps this short-lived connection.
                this.myVigencia.Conexao = null;
            }
        }

        /// <summary>
        /// Runs on myConexao, so the class must hold a usable connection; each service object
        /// receives only the session.
        /// </summary>
        public void Carregar_Servicos()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Carregar_Servicos");
            // Requires myVigencia to be loaded, because its ID keys the query.
            objSP.Adicionar_Parametro("@ctrsv_ctrvg_id", SqlDbType.Int, this.myVigencia.ID, false);
            //
            this.myConexao.Carregar_Stored_Procedure(objSP);
            //
            this.myServicos = new List<Contrato_Vigencia_Servico>();
            // The procedure must return a result set; zero rows give an empty list, not null.
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                Contrato_Vigencia_Servico cServico = new Contrato_Vigencia_Servico(this.mySessao);
                cServico.Carregar(dr);
                this.myServicos.Add(cServico);
            }
            // Assigning through the property raises PropertyChanged for the bound list.
            this.Servicos = this.myServicos;
        }

        public void Carregar_Grupos_Consumo()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Carregar_Grupos_Consumo");
            objSP.Adicionar_Parametro("@cvgcs_ctrvg_id", SqlDbType.Int, this.myVigencia.ID, false);
            //
            this.myConexao.Carregar_Stored_Procedure(objSP);
            //
            this.myGrupos_Consumo = new List<Contrato_Vigencia_Grupo_Consumo>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each group is built with the class connection and loads itself from its row.
                Contrato_Vigencia_Grupo_Consumo cGrupo_Consumo = new Contrato_Vigencia_Grupo_Consumo(this.mySessao, this.myConexao);
                cGrupo_Consumo.Carregar(dr);
                this.myGrupos_Consumo.Add(cGrupo_Consumo);
            }
            this.Grupos_Consumo = this.myGrupos_Consumo;
        }

        /// <summary>
        /// Carrega os participantes da vigência.
        /// </summary>
        public void Carregar_Participantes()
        {
            // Same pattern as the other loaders: query by myVigencia.ID on myConexao, then a fresh
            // list.
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Carregar_Participantes");
            objSP.Adicionar_Parametro("@cvpar_ctrvg_id", SqlDbType.Int, this.myVigencia.ID, false);
            //
            this.myConexao.Carregar_Stored_Procedure(objSP);
            //
            this.myParticipantes = new List<Contrato_Vigencia_Participante>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Participant objects are built with no session or connection and are filled only
                // from the row.
                Contrato_Vigencia_Participante cGrupo_Consumo = new Contrato_Vigencia_Participante();
                cGrupo_Consumo.Carregar(dr);
                this.myParticipantes.Add(cGrupo_Consumo);
            }
            this.Participantes = this.myParticipantes;
        }

        /// <summary>
        /// Checa a situação de um cliente em relação à vigência atual.
        /// </summary>
        /// <param name="sCliente_ID"></param>
        /// <param name="bPrincipal"></param>
        /// <param name="bJa_Participa"></param>
        /// <returns></returns>
        public Exception Pegar_Situacao_Participante(string sCliente_ID, out Boolean bPrincipal, out Boolean bJa_Participa, out String sOutros_Contratos)
        {
            //
            bPrincipal = false;
            // Outputs are reset first, so a failed call leaves false, false and empty.
            bJa_Participa = false;
            sOutros_Contratos = string.Empty;
            // This method reads through its own connection, so it works even when myConexao is not
            // set.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                //
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Situacao_Participante");
                objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, this.myVigencia.ID, false);
                // The customer key is sent as SqlDbType.Char, matching the parameter type the
                // procedure expects.
                objSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                // Only the first row is read. An empty result throws, and the exception is
                // returned.
                DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];
                bPrincipal = Convert.ToBoolean(dr["Principal"]);
                bJa_Participa = Convert.ToBoolean(dr["Ja_Participa"]);
                sOutros_Contratos = dr["Outros_Contratos"].ToString();
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// The list is created before the query, so the caller never gets null; if a row fails to
        /// load mid-loop, the list holds the candidates added before the error.
        /// </summary>
        public Exception Pegar_Candidatos_Mesma_Raiz(out List<Contrato_Vigencia_Participante_Candidato> candidatos)
        {
            //
            candidatos = new List<Contrato_Vigencia_Participante_Candidato>();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                //
                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Clientes_Mesma_Raiz");
                objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, this.myVigencia.ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    Contrato_Vigencia_Participante_Candidato item = new Contrato_Vigencia_Participante_Candidato();
                    item.Carregar(dr);
                    //
                    candidatos.Add(item);
                }
                //
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Adiciona clientes como participantes da vigência do contrato.
        /// </summary>
        /// <param name="clientes"></param>
        /// <returns></returns>
        public Exception Adicionar_Participantes(List<String> clientes)
        {
            // True only between Transacao_Begin and Transacao_Commit; the catch block uses it to
            // decide whether a rollback is needed.
            Boolean bTransacao_Iniciada = false;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Every status check and insert below runs on this connection inside this one
                // transaction.
                objConexao.Transacao_Begin();
                bTransacao_Iniciada = true;
                //
                foreach (String sCliente_ID in clientes.Distinct())
                {
                    // Antes de adicionar verificar a situação do cliente em relação à vigência do contrato.
                    // Pode ser que já estivesse adicionado fazendo com que fosse, propositalmente, ignorado devido à repetição.
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Situacao_Participante");
                    // Distinct removes repeated IDs first; for example, with A, A and B where A is
                    // the principal customer, only B is inserted.
                    objSP.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, this.myVigencia.ID, false);
                    objSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID, false);
                    objConexao.Carregar_Stored_Procedure(objSP);
                    // An empty result throws here, which lands in the catch and rolls back every
                    // insert made so far.
                    DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];
                    Boolean bPrincipal = Convert.ToBoolean(dr["Principal"]);
                    Boolean bJa_Participa = Convert.ToBoolean(dr["Ja_Participa"]);
                    //
                    if (!bPrincipal && !bJa_Participa)
                    {
                        // The participant is built on objConexao, so its insert belongs to the
                        // open transaction.
                        clsContrato_Vigencia_Participante objParticipante = new clsContrato_Vigencia_Participante(this.mySessao, objConexao);
                        objParticipante.Vigencia = this.myVigencia;
                        objParticipante.Cliente_ID = sCliente_ID;
                        objParticipante.Inserir();
                    }
                }
                //
                objConexao.Transacao_Commit(false); bTransacao_Iniciada = false;
                //
                var objConexao_Original = base.Conexao;
                // Carregar_Participantes reads through the class connection, so it is pointed at
                // objConexao for the reload and restored in finally even if the reload throws.
                base.Conexao = objConexao;
                try { this.Carregar_Participantes(); }
                finally { base.Conexao = objConexao_Original; }
                //
                return null;
            }
            catch (Exception e)
            {
                // Rollback is attempted only on an open connection with a transaction begun.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) if (bTransacao_Iniciada) objConexao.Transacao_Rollback();
                // When the reload fails after the commit, bTransacao_Iniciada is already false, so
                // nothing is rolled back and the inserts stay saved although an exception is
                // returned.
                return e;
            }
            finally
            {
                // Closes the per-call connection whether the method succeeded or failed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// No transaction is used; if the delete succeeds but the reload fails, the row is gone and
        /// an exception is still returned.
        /// </summary>
        public Exception Remover_Participante(Int32 iID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                //
                new clsContrato_Vigencia_Participante(this.mySessao, objConexao) { ID = iID }.Excluir();
                //
                var objConexao_Original = base.Conexao;
                // The same connection swap as in Adicionar_Participantes, restored in finally.
                base.Conexao = objConexao;
                try { this.Carregar_Participantes(); }
                finally { base.Conexao = objConexao_Original; }
                //
                return null;
            }
            catch (Exception e)
            {
                return e;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Unlike the write methods, errors here propagate to the caller. Needs the class
        /// connection to be set.
        /// </summary>
        public List<Consumos_Pendentes> Pegar_Consumos_Pendentes_Fechamento()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Consumos_Pendentes_Fechamento");
            objSP.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, this.myVigencia.ID, false);
            // Unlike the participant methods, this query uses myConexao and lets any exception
            // reach the caller.
            this.myConexao.Carregar_Stored_Procedure(objSP);
            //
            List<Consumos_Pendentes> rol = new List<Consumos_Pendentes>();
            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each row becomes one item; the consumption object keeps the session only and
                // holds just the ID, emission date and notes.
                Consumos_Pendentes item = new Consumos_Pendentes();
                //
                item.Contrato_Vigencia_Consumo = new clsContrato_Vigencia_Consumo(this.mySessao) { ID = Convert.ToInt32(dr["cvcsm_id"]), Data_Emissao = Convert.ToDateTime(dr["cvcsm_emissao"]), Observacoes = dr["cvcsm_observacoes"].ToString() };
                item.GridCol_Grupo_Nome = dr["cvgcs_nome"].ToString();
                // Convert.ToDecimal throws on DBNull, which ends the call with no list returned.
                item.GridCol_Unidades_Consumidas = Convert.ToDecimal(dr["Unidades_Consumidas"]);
                //
                rol.Add(item);
            }
            // An empty list means no pending consumptions for this period.
            return rol;
        }

        #endregion
    }

    /// <summary>
    /// A consumption of the period still pending closure, with its group name and consumed units.
    /// </summary>
    public class Consumos_Pendentes
    {
        #region Propriedades

        /// <summary>
        /// Must be set before any of the read-only columns below is read.
        /// </summary>
        public clsContrato_Vigencia_Consumo Contrato_Vigencia_Consumo { get; set; }

        /// <summary>
        /// These read-only columns require Contrato_Vigencia_Consumo to be set first, or they
        /// throw.
        /// </summary>
        public Int32 GridCol_ID { get { return this.Contrato_Vigencia_Consumo.ID; } }

        public DateTime GridCol_Emissao { get { return this.Contrato_Vigencia_Consumo.Data_Emissao; } }

        public String GridCol_Observacoes { get { return this.Contrato_Vigencia_Consumo.Observacoes; } }

        /// <summary>
        /// Filled from cvgcs_nome by Pegar_Consumos_Pendentes_Fechamento.
        /// </summary>
        public String GridCol_Grupo_Nome { get; set; }

        /// <summary>
        /// Decimal.MinValue marks units not yet assigned.
        /// </summary>
        public Decimal GridCol_Unidades_Consumidas { get; set; } = Decimal.MinValue;

        #endregion
    }

}

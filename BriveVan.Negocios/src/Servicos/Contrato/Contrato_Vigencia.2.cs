/*
 * Wraps one validity period of a contract for display and editing. A Carregar overload has to run
 * first, because every other method reads myVigencia.ID; loading then fetches services,
 * consumption groups and participants by stored procedure on the object's connection and exposes
 * flat GridCol fields plus a summary text. Edits open their own connection from the logon
 * connection string, return any exception instead of throwing it and close the connection in
 * finally. After participants are added or removed, the list is reloaded through that new
 * connection, and the object's usual connection is put back afterwards.
 */
using System;
using CALTARIX;
using System.Runtime.CompilerServices;
using BriveVan.Objetos;
using System.ComponentModel;
using BriveVan.Global;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Negocios.Servicos.Contrato
{
    public class Contrato_Vigencia : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Atributos

        /// <summary>
        /// Period record that every query keys on through its ID; it is null until a Carregar
        /// overload runs.
        /// </summary>
        private clsContrato_Vigencia myVigencia;

        /// <summary>
        /// The three child lists are replaced by new instances on each reload, never changed in
        /// place, so a list reference taken earlier keeps the old rows.
        /// </summary>
        private List<Contrato_Vigencia_Servico> myServicos;

        private List<Contrato_Vigencia_Grupo_Consumo> myGrupos_Consumo;

        private List<Contrato_Vigencia_Participante> myParticipantes;

        #endregion Atributos

        #region Eventos

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Eventos

        #region Propriedades

        public clsContrato_Vigencia Vigencia
        {
            get { return myVigencia; }
            private set { myVigencia = value; NotifyPropertyChanged(); }
        }

        public List<Contrato_Vigencia_Servico> Servicos
        {
            get { return myServicos; }
            // Raises PropertyChanged("Servicos"); the loader assigns through here only after the
            // list is filled, so listeners see a complete list.
            private set { myServicos = value; NotifyPropertyChanged(); }
        }

        public List<Contrato_Vigencia_Grupo_Consumo> Grupos_Consumo
        {
            get { return myGrupos_Consumo; }
            private set { myGrupos_Consumo = value; NotifyPropertyChanged(); }
        }

        public List<Contrato_Vigencia_Participante> Participantes
        {
            get { return myParticipantes; }
            private set { myParticipantes = value; NotifyPropertyChanged(); }
        }

        public Int32 GridCol_ID { get; private set; }
        public DateTime GridCol_Data_Vigencia_Inicio { get; private set; }
        /// <summary>
        /// Null means the period has no end date; _Carregar maps DateTime.MinValue in the record to
        /// null.
        /// </summary>
        public DateTime? GridCol_Data_Vigencia_Encerramento { get; private set; }
        public DateTime GridCol_Data_Proxima_Renovacao { get; private set; }
        public String GridCol_Observacoes { get; private set; }

        /// <summary>
        /// Short date in the current culture, then either " | VIGENTE" when there is no end date
        /// (null or MinValue) or the short end date. It is computed on each read and raises no
        /// change event.
        /// </summary>
        public String GridCol_Resumo
        {
            get
            {
                if ((GridCol_Data_Vigencia_Encerramento == null) || (GridCol_Data_Vigencia_Encerramento == DateTime.MinValue)) return $"{GridCol_Data_Vigencia_Inicio:d} | VIGENTE";
                return $"{GridCol_Data_Vigencia_Inicio:d} | {GridCol_Data_Vigencia_Encerramento:d}";
            }
        }

        #endregion Propriedades

        #region Construtores

        public Contrato_Vigencia(clsSessao objSessao) : base(objSessao)
        {

        }

        public Contrato_Vigencia(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Contrato_Vigencia(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        #endregion Construtores

        #region Funções e rotinas
        
        /// <summary>
        /// Only ctrvg_id is taken from the row; the record then loads itself on myConexao, so that
        /// connection must be usable. The field is set directly, so no Vigencia notification is
        /// raised, though the child list setters do raise theirs.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            myVigencia = new clsContrato_Vigencia(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myVigencia.ID = Convert.ToInt32(dr["ctrvg_id"]);
            myVigencia.Carregar();
            _Carregar(myVigencia);
        }

        /// <summary>
        /// Takes the record as passed, without calling its own Carregar, so its fields must already
        /// be filled.
        /// </summary>
        public void Carregar(clsContrato_Vigencia Vigencia)
        {
            myVigencia = Vigencia;
            _Carregar(myVigencia);
            Carregar_Servicos();
            Carregar_Grupos_Consumo();
        }

        private void _Carregar(clsContrato_Vigencia Vigencia)
        {
            GridCol_ID = Vigencia.ID;
            GridCol_Data_Vigencia_Inicio = Vigencia.Data_Vigencia_Inicio;
            // DateTime.MinValue in the record stands for "no end date" and becomes null here.
            if (Vigencia.Data_Vigencia_Encerramento != DateTime.MinValue)
                GridCol_Data_Vigencia_Encerramento = Vigencia.Data_Vigencia_Encerramento;
            else
                GridCol_Data_Vigencia_Encerramento = null;
            GridCol_Data_Proxima_Renovacao = Vigencia.Data_Proxima_Renovacao;
            GridCol_Observacoes = Vigencia.Observacoes;

            // Each child list costs one stored procedure call on myConexao, keyed by the record's
            // ID.
            Carregar_Servicos();
            Carregar_Grupos_Consumo();
            Carregar_Participantes();
        }

        /// <summary>
        /// Changes start date, next renewal date and notes; the end date is left as is. It returns
        /// null on success or the caught exception. The record fields are assigned before Atualizar
        /// is called, so on failure the record holds the new values while the GridCol fields keep
        /// the old ones.
        /// </summary>
        public Exception Atualizar(DateTime dData_Vigencia_Inicio, DateTime dData_Proxima_Renovacao, String sObservacoes)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myVigencia.Conexao = objConexao;

                myVigencia.Data_Vigencia_Inicio = dData_Vigencia_Inicio;
                myVigencia.Data_Proxima_Renovacao = dData_Proxima_Renovacao;
                myVigencia.Observacoes = sObservacoes;
                myVigencia.Atualizar();

                // Display fields follow the record only once the database update has returned
                // without error.
                GridCol_Data_Vigencia_Inicio = dData_Vigencia_Inicio;
                GridCol_Data_Proxima_Renovacao = dData_Proxima_Renovacao;
                GridCol_Observacoes = sObservacoes;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                // Runs on success and on failure, so afterwards the record never keeps a
                // connection, and later work on it needs one assigned again.
                myVigencia.Conexao = null;
            }
        }
        
        /// <summary>
        /// Reads the first result table; zero rows give an empty list. Services get only the
        /// session, while consumption groups also get myConexao.
        /// </summary>
        public void Carregar_Servicos()
        {
            Stored_Procedure stpCarregar_Servicos = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Carregar_Servicos");
            stpCarregar_Servicos.Adicionar_Parametro("@ctrsv_ctrvg_id", SqlDbType.Int, myVigencia.ID, false);
            myConexao.Carregar_Stored_Procedure(stpCarregar_Servicos);

            myServicos = new List<Contrato_Vigencia_Servico>();
            foreach (DataRow dr in stpCarregar_Servicos.Retorno_DataSet.Tables[0].Rows)
            {
                Contrato_Vigencia_Servico srv = new Contrato_Vigencia_Servico(mySessao);
                srv.Carregar(dr);
                myServicos.Add(srv);
            }
            Servicos = myServicos;
        }

        public void Carregar_Grupos_Consumo()
        {
            Stored_Procedure stpCarregar_Grupos_Consumo = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Carregar_Grupos_Consumo");
            stpCarregar_Grupos_Consumo.Adicionar_Parametro("@cvgcs_ctrvg_id", SqlDbType.Int, myVigencia.ID, false);
            myConexao.Carregar_Stored_Procedure(stpCarregar_Grupos_Consumo);

            myGrupos_Consumo = new List<Contrato_Vigencia_Grupo_Consumo>();
            foreach (DataRow dr in stpCarregar_Grupos_Consumo.Retorno_DataSet.Tables[0].Rows)
            {
                Contrato_Vigencia_Grupo_Consumo grpcons = new Contrato_Vigencia_Grupo_Consumo(mySessao, myConexao);
                grpcons.Carregar(dr);
                myGrupos_Consumo.Add(grpcons);
            }
            Grupos_Consumo = myGrupos_Consumo;
        }

        public void Carregar_Participantes()
        {
            Stored_Procedure stpCarregar_Participantes = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Carregar_Participantes");
            stpCarregar_Participantes.Adicionar_Parametro("@cvpar_ctrvg_id", SqlDbType.Int, myVigencia.ID, false);
            myConexao.Carregar_Stored_Procedure(stpCarregar_Participantes);

            myParticipantes = new List<Contrato_Vigencia_Participante>();
            foreach (DataRow dr in stpCarregar_Participantes.Retorno_DataSet.Tables[0].Rows)
            {
                Contrato_Vigencia_Participante part = new Contrato_Vigencia_Participante();
                part.Carregar(dr);
                myParticipantes.Add(part);
            }

            Participantes = myParticipantes;
        }

        /// <summary>
        /// The three outputs are set before the try block, so they are defined even when the
        /// exception is returned: false, false and empty. The procedure must return a row; with
        /// none, Rows[0] throws and the exception is returned.
        /// </summary>
        public Exception Pegar_Situacao_Participante(String sCliente_ID, out Boolean bPrincipal, out Boolean bJa_Participa, out String sOutros_Contratos)
        {
            bPrincipal = false;
            bJa_Participa = false;
            sOutros_Contratos = String.Empty;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure stpVerificar = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Situacao_Participante");
                stpVerificar.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, myVigencia.ID, false);
                stpVerificar.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID, false);
                objConexao.Carregar_Stored_Procedure(stpVerificar);

                DataRow dr = stpVerificar.Retorno_DataSet.Tables[0].Rows[0];
                bPrincipal = Convert.ToBoolean(dr["Principal"]);
                bJa_Participa = Convert.ToBoolean(dr["Ja_Participa"]);
                sOutros_Contratos = dr["Outros_Contratos"].ToString();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// The list is created before the try block, so on failure the caller gets the exception
        /// together with the candidates added up to the failing row.
        /// </summary>
        public Exception Pegar_Candidatos_Mesma_Raiz(out List<Contrato_Vigencia_Participante_Candidato> candidatos)
        {
            candidatos = new List<Contrato_Vigencia_Participante_Candidato>();
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure stpCarregar = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Clientes_Mesma_Raiz");
                stpCarregar.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, myVigencia.ID, false);
                objConexao.Carregar_Stored_Procedure(stpCarregar);

                foreach (DataRow dr in stpCarregar.Retorno_DataSet.Tables[0].Rows)
                {
                    Contrato_Vigencia_Participante_Candidato candidato = new Contrato_Vigencia_Participante_Candidato();
                    candidato.Carregar(dr);
                    candidatos.Add(candidato);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// All inserts share one transaction, so either every new participation is saved or none
        /// is. Distinct drops repeated IDs by exact string equality, so IDs that differ only by
        /// padding both go through. Customers that are the principal or already participate are
        /// skipped, so a second call with the same list inserts nothing. The check runs on the
        /// transaction's connection, so it sees inserts made earlier in this loop. A null list
        /// makes Distinct throw inside the try, and the open transaction is rolled back.
        /// </summary>
        public Exception Adicionar_Participantes(List<String> clientes)
        {
            Boolean bTransacao = false;
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                objConexao.Transacao_Begin();
                bTransacao = true;

                // Cria as participações...
                foreach (String sCliente_ID in clientes.Distinct())
                {
                    // Verifica se o cliente JÁ participa do contrato...
                    Stored_Procedure stpVerificar = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Situacao_Participante");
                    stpVerificar.Adicionar_Parametro("@ctrvg_id", SqlDbType.Int, myVigencia.ID, false);
                    stpVerificar.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, sCliente_ID, false);
                    objConexao.Carregar_Stored_Procedure(stpVerificar);

                    DataRow dr = stpVerificar.Retorno_DataSet.Tables[0].Rows[0];
                    Boolean bPrincipal = Convert.ToBoolean(dr["Principal"]);
                    Boolean bJa_Participa = Convert.ToBoolean(dr["Ja_Participa"]);

                    if (bPrincipal || bJa_Participa) continue;

                    // Senão, cria a participação...
                    clsContrato_Vigencia_Participante participacao = new clsContrato_Vigencia_Participante(mySessao, objConexao);
                    // Links the participation to the record object itself, not only to its ID.
                    participacao.Vigencia = myVigencia;
                    participacao.Cliente_ID = sCliente_ID;
                    participacao.Inserir();
                }

                objConexao.Transacao_Commit(false);
                // Cleared right after the commit so a failure while reloading the list does not
                // try to roll back a committed transaction.
                bTransacao = false;

                // The list is reloaded through the new connection after the commit, then the
                // previous connection is put back so the object does not keep the one closed below.
                ConexaoSqlClient objConexao_Anterior = myConexao;
                Conexao = objConexao;
                try { Carregar_Participantes(); }
                finally { Conexao = objConexao_Anterior; }

                return null;
            }
            catch (Exception ex)
            {
                // Rollback runs only while the transaction is still open and the connection is
                // still open.
                if (objConexao?.Estado_Conexao == ConnectionState.Open)
                    if (bTransacao) objConexao.Transacao_Rollback();
                return ex;
            }
            finally
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Deletes one participation by its own ID with no transaction, so if the reload that
        /// follows fails, the deletion stays and only the exception is returned.
        /// </summary>
        public Exception Remover_Participante(Int32 iID)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                
                clsContrato_Vigencia_Participante participacao = new clsContrato_Vigencia_Participante(mySessao, objConexao);
                participacao.ID = iID;
                participacao.Excluir();

                ConexaoSqlClient objConexao_Anterior = myConexao;
                Conexao = objConexao;
                try { Carregar_Participantes(); }
                finally { Conexao = objConexao_Anterior; }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao?.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Unlike the edit methods, this uses myConexao and lets exceptions reach the caller. Each
        /// row becomes a consumption object filled straight from the columns, without a database
        /// load of its own.
        /// </summary>
        public List<Consumos_Pendentes> Pegar_Consumos_Pendentes_Fechamento()
        {
            Stored_Procedure stpListar = new Stored_Procedure("sp_Negocios_Contrato_Vigencia_Pegar_Consumos_Pendentes_Fechamento");
            stpListar.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, myVigencia.ID, false);
            myConexao.Carregar_Stored_Procedure(stpListar);

            List<Consumos_Pendentes> pendencias = new List<Consumos_Pendentes>();
            foreach (DataRow dr in stpListar.Retorno_DataSet.Tables[0].Rows)
            {
                Consumos_Pendentes pendencia = new Consumos_Pendentes();
                pendencia.Contrato_Vigencia_Consumo = new clsContrato_Vigencia_Consumo(mySessao)
                {
                    ID = Convert.ToInt32(dr["cvcsm_id"]),
                    Data_Emissao = Convert.ToDateTime(dr["cvcsm_emissao"]),
                    Observacoes = dr["cvcsm_observacoes"].ToString()
                };
                pendencia.GridCol_Grupo_Nome = dr["cvgcs_nome"].ToString();
                pendencia.GridCol_Unidades_Consumidas = Convert.ToDecimal(dr["Unidades_Consumidas"]); ;
                pendencias.Add(pendencia);
            }

            return pendencias;
        }
        
        #endregion Funções e rotinas
    }

    /// <summary>
    /// Grid row for a consumption not yet closed. The ID, date and notes read through to
    /// Contrato_Vigencia_Consumo, so they throw NullReferenceException until that property is set.
    /// </summary>
    public class Consumos_Pendentes
    {
        public clsContrato_Vigencia_Consumo Contrato_Vigencia_Consumo { get; set; }

        public Int32 GridCol_ID => Contrato_Vigencia_Consumo.ID;
        public DateTime GridCol_Emissao => Contrato_Vigencia_Consumo.Data_Emissao;
        public String GridCol_Observacoes => Contrato_Vigencia_Consumo.Observacoes;

        public String GridCol_Grupo_Nome { get; set; }
        /// <summary>
        /// Decimal.MinValue marks "not set"; Pegar_Consumos_Pendentes_Fechamento always overwrites
        /// it from the query.
        /// </summary>
        public Decimal GridCol_Unidades_Consumidas { get; set; } = Decimal.MinValue;
    }
}

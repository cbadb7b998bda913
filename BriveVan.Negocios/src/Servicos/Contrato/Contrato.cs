/*
 * Gathers a contract's Cabecalho, Vigencias and Anexos into one bindable object and runs the
 * database work on them. Carregar builds the three parts, each with its own connection string, and
 * loads them in parallel tasks. Each task closes and drops its part's connection, then publishes
 * the part through its change-notifying property. Novo builds empty parts instead. Inserir,
 * Alterar, Alterar_Cliente and Gerar_Fechamento each open a fresh connection from the logon
 * string, lend it to the parts through their Conexao properties, and clear those properties when
 * done. Failures are handed back as returned exceptions, not thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// PropertyChanged is raised only when a part is assigned through its property setter; writes
    /// to the my* backing fields, as in Novo and at the start of Carregar, raise nothing.
    /// </summary>
    public class Contrato : INotifyPropertyChanged
    {
        #region Eventos e métodos privados
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setters pass the property name explicitly; a call without an argument gets the
        /// calling member's name through CallerMemberName.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region bool Carregado
        /// <summary>
        /// Set to true only after all three load tasks in Carregar finish without an
        /// AggregateException; Novo sets it back to false.
        /// </summary>
        public bool Carregado { get; private set; }
        #endregion

        #region Contrato_Cabecalho Cabecalho
        private Contrato_Cabecalho myCabecalho;
        /// <summary>
        /// The setter is private. Carregar fills the field first and assigns through this property
        /// only inside its load task, so the notification fires once the data is loaded, on the
        /// worker thread.
        /// </summary>
        public Contrato_Cabecalho Cabecalho
        {
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged("Cabecalho");
            }
        }
        #endregion

        #region Contrato_Vigencias Vigencias
        private Contrato_Vigencias myVigencias;
        public Contrato_Vigencias Vigencias
        {
            get { return myVigencias; }
            private set
            {
                myVigencias = value;
                NotifyPropertyChanged("Vigencias");
            }
        }
        #endregion

        #region Contrato_Anexos Anexos
        private Contrato_Anexos myAnexos;
        public Contrato_Anexos Anexos
        {
            get { return this.myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged("Anexos");
            }
        }
        #endregion

        #region AggregateException Carregar(BriveVan.Objetos.clsContrato objContrato)
        /// <summary>
        /// Returns null on success. If any load task faults, it returns the AggregateException from
        /// WaitAll, and Carregado stays as it was. Exceptions thrown outside the tasks, such as
        /// from the part constructors, are not caught here. The three parts load concurrently, and
        /// each uses its own connection, so they share no connection.
        /// </summary>
        public AggregateException Carregar(global::BriveVan.Objetos.clsContrato objContrato)
        {
            try
            {
                List<Task> listTasks = new List<Task>();

                // The part is created with the logon connection string so it can load by itself;
                // the task closes and nulls that connection afterwards, so no part keeps a
                // connection once loading ends.
                myCabecalho = new Contrato_Cabecalho(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                listTasks.Add(Task.Factory.StartNew(() =>
                {
                    this.myCabecalho.Carregar(objContrato);
                    this.myCabecalho.Conexao.Fechar();
                    this.myCabecalho.Conexao = null;
                    // Reassigning the already-loaded field through the property is what raises
                    // PropertyChanged for Cabecalho.
                    this.Cabecalho = this.myCabecalho;
                }));

                myVigencias = new Contrato_Vigencias(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                listTasks.Add(Task.Factory.StartNew(() =>
                {
                    Exception objEx;
                    // Vigencias.Carregar reports failure by return value. Rethrowing it after the
                    // connection is closed makes this task fault, so WaitAll surfaces it inside
                    // the AggregateException. The Vigencias property is then never assigned or
                    // notified.
                    objEx = this.myVigencias.Carregar(objContrato);
                    this.myVigencias.Conexao.Fechar();
                    this.myVigencias.Conexao = null;
                    if (objEx != null)
                    {
                        throw objEx;
                    }
                    this.Vigencias = this.myVigencias;
                }));

                myAnexos = new Contrato_Anexos(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                listTasks.Add(Task.Factory.StartNew(() =>
                {
                    this.myAnexos.Carregar(objContrato);
                    this.myAnexos.Conexao.Fechar();
                    this.myAnexos.Conexao = null;
                    this.Anexos = this.myAnexos;
                }));

                // WaitAll waits for all three tasks. If any of them faulted, it throws one
                // AggregateException holding every fault, which skips Carregado.
                Task.WaitAll(listTasks.ToArray());

                Carregado = true;
                return null;
            }
            catch (AggregateException ex)
            {
                return ex;
            }
        }
        #endregion

        #region void Novo()
        /// <summary>
        /// Parts are built with the session only and no connection string. Only the header is
        /// initialised through its own Novo, and Vigencias and Anexos stay unloaded. Because the
        /// fields are written directly, bound views get no PropertyChanged.
        /// </summary>
        public void Novo()
        {
            myCabecalho = new Contrato_Cabecalho(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();

            myVigencias = new Contrato_Vigencias(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);

            myAnexos = new Contrato_Anexos(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual);

            this.Carregado = false;
        }
        #endregion

        #region Exception Inserir()
        /// <summary>
        /// Saves the header's contract, inserts a first vigência for it, and reloads Vigencias, all
        /// on one connection inside one transaction. Any failure, including an error returned by
        /// the reload, goes to Fechar_e_Rollback and is returned. Null means everything committed.
        /// </summary>
        public Exception Inserir()
        {
            Exception objEx = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                myCabecalho.Conexao = objConexao;
                // Both the header and its inner Contrato need the connection, because Salvar is
                // called on the Contrato itself.
                myCabecalho.Contrato.Conexao = objConexao;
                objConexao.Transacao_Begin();
                myCabecalho.Contrato.Salvar();

                myVigencias.Conexao = objConexao;
                // Vigencias is pointed at the same contract object that was just saved.
                myVigencias.Contrato = myCabecalho.Contrato;

                BriveVan.Objetos.clsContrato_Vigencia novaVigencia = new BriveVan.Objetos.clsContrato_Vigencia(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                novaVigencia.Contrato = myCabecalho.Contrato;
                // The first vigência starts on the signature date, and its next renewal is set to
                // that same date.
                novaVigencia.Data_Vigencia_Inicio = myCabecalho.Contrato.Data_Assinatura;
                novaVigencia.Data_Proxima_Renovacao = myCabecalho.Contrato.Data_Assinatura;
                novaVigencia.Observacoes = string.Empty;
                novaVigencia.Inserir();

                // The reload runs on the open transaction, so it sees the vigência inserted just
                // above. A returned error is thrown so the catch rolls back the saved contract
                // too.
                objEx = myVigencias.Carregar(myCabecalho.Contrato);
                if (objEx != null)
                {
                    throw objEx;
                }

                objConexao.Transacao_Commit();
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                {
                    objConexao.Fechar_e_Rollback();
                }
                objEx = ex;
            }
            finally
            {
                // Runs whether or not the insert worked, detaching the connection from the header,
                // its Contrato and Vigencias; Anexos never receives it.
                myCabecalho.Conexao = null;
                myCabecalho.Contrato.Conexao = null;

                myVigencias.Conexao = null;
            }
            return objEx;
        }
        #endregion

        #region Exception Alterar()
        /// <summary>
        /// Saves only the header's contract, with no explicit transaction. The connection is closed
        /// in finally only if it is still open, and the parts are detached from it either way.
        /// </summary>
        public Exception Alterar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                myCabecalho.Conexao = objConexao;
                myCabecalho.Contrato.Conexao = objConexao;
                myCabecalho.Contrato.Salvar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                myCabecalho.Conexao = null;
                myCabecalho.Contrato.Conexao = null;
            }
        }
        #endregion

        #region bool Permite_Alterar_Cliente(out string sMotivo)
        /// <summary>
        /// Opens its own connection for the check. Any exception, such as a failed procedure call,
        /// becomes false with a fixed reason instead of propagating.
        /// </summary>
        public bool Permite_Alterar_Cliente(out string sMotivo)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                return this._Permite_Alterar_Cliente(objConexao, out sMotivo);
            }
            catch
            {
                sMotivo = "não foi possível verificar as informações já lançadas no contrato";
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Takes the caller's connection so Alterar_Cliente can run the same check inside its
        /// transaction. It reads the first row of the first result table and tests the counts in a
        /// fixed order. The first count that matches sets the only reason reported, for example
        /// vigencias 1, servicos 0, grupos_consumo 0, consumos 0, fechamentos 0, anexos 2 gives the
        /// attachments reason. It returns true only when no test set a reason.
        /// </summary>
        private bool _Permite_Alterar_Cliente(CALTARIX.ConexaoSqlClient objConexao, out string sMotivo)
        {
            sMotivo = string.Empty;
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Contrato_Pegar_Dependencias");
            objStored.Adicionar_Parametro("@ctrto_id", System.Data.SqlDbType.Int, myCabecalho.Contrato.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored);

            System.Data.DataRow objDependenciasRow;
            // An empty result has no Rows[0] and throws here. The public wrapper turns that into
            // false, and Alterar_Cliente returns it after rolling back.
            objDependenciasRow = objStored.Retorno_DataSet.Tables[0].Rows[0];
            // One vigência, the one Inserir creates, is allowed; a second one blocks the change.
            if (Convert.ToInt32(objDependenciasRow["vigencias"]) > 1)
            {
                sMotivo = "o contrato já possui mais de uma vigência";
            }
            else if (Convert.ToInt32(objDependenciasRow["servicos"]) > 0)
            {
                sMotivo = "já existem serviços na vigência";
            }
            else if (Convert.ToInt32(objDependenciasRow["grupos_consumo"]) > 0)
            {
                sMotivo = "já existem grupos de consumo na vigência";
            }
            else if (Convert.ToInt32(objDependenciasRow["consumos"]) > 0)
            {
                sMotivo = "já existem consumos lançados na vigência";
            }
            else if (Convert.ToInt32(objDependenciasRow["fechamentos"]) > 0)
            {
                sMotivo = "a vigência já possui fechamento";
            }
            else if (Convert.ToInt32(objDependenciasRow["anexos"]) > 0)
            {
                sMotivo = "o contrato já possui anexos";
            }
            objStored.Retorno_DataSet.Dispose();

            return (sMotivo == string.Empty);
        }
        #endregion

        #region Exception Alterar_Cliente(string sLog_Fonte, BriveVan.Objetos.clsCliente objCliente, string sMotivo)
        /// <summary>
        /// Checks permission, changes the customer and logs the event inside one transaction. The
        /// in-memory Cliente is updated only after the commit. bFechar_Transacao is true exactly
        /// while a transaction is open that the catch must roll back.
        /// </summary>
        public Exception Alterar_Cliente(string sLog_Fonte, BriveVan.Objetos.clsCliente objCliente, string sMotivo)
        {
            bool bFechar_Transacao = false;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                myCabecalho.Contrato.Conexao = objConexao;
                // The old customer is described as "Codigo - Fantasia (ID)" before the change, for
                // the event text.
                string sCliente_Antigo = myCabecalho.Contrato.Cliente.Codigo + " - " + myCabecalho.Contrato.Cliente.Fantasia + " (" + myCabecalho.Contrato.Cliente.ID + ")";

                objConexao.Transacao_Begin();
                bFechar_Transacao = true;

                string sMotivo_Nao_Permite;
                if (!this._Permite_Alterar_Cliente(objConexao, out sMotivo_Nao_Permite))
                {
                    // A refusal is rolled back right here and returned as an exception that
                    // carries the reason. The flag is cleared so the catch, which is not reached
                    // on this path anyway, could not roll back twice.
                    objConexao.Transacao_Rollback();
                    bFechar_Transacao = false;
                    return new Exception("Não é possível alterar o cliente: " + sMotivo_Nao_Permite + ".");
                }

                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_clsContrato_Alterar_Cliente");
                objStored.Adicionar_Parametro("@ctrto_id", System.Data.SqlDbType.Int, myCabecalho.Contrato.ID, false);
                objStored.Adicionar_Parametro("@ctrto_alteracao_sessa_id", System.Data.SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID, false);
                objStored.Adicionar_Parametro("@ctrto_cust_fkey", System.Data.SqlDbType.Char, objCliente.ID, false);
                objConexao.Executar_Stored_Procedure(objStored);

                // The event is written on the same connection inside the transaction, so it
                // commits or rolls back together with the customer change.
                BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    BriveVan.Objetos.Eventos.eEventos.Contrato_Cliente_Alterado,
                    sLog_Fonte,
                    this.myCabecalho.Contrato.Numero,
                    this.myCabecalho.Contrato.ID.ToString(),
                    "Cliente anterior: " + sCliente_Antigo + " | Cliente novo: " + objCliente.Codigo + " - " + objCliente.Fantasia + " (" + objCliente.ID + ")" + " | Motivo: " + sMotivo);

                objConexao.Transacao_Commit();
                bFechar_Transacao = false;
                // Assigned only after the commit, so any earlier failure leaves the old customer
                // in memory.
                myCabecalho.Contrato.Cliente = objCliente;
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (bFechar_Transacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                this.myCabecalho.Contrato.Conexao = null;
            }
        }
        #endregion

        #region Contrato_Vigencia Pegar_Ultima_Vigencia()
        /// <summary>
        /// Takes the last entry of ItemsVigencias as the latest. If Vigencias is null or the list
        /// is empty, Last or the member access throws, and the catch turns that into null.
        /// </summary>
        public Contrato_Vigencia Pegar_Ultima_Vigencia()
        {
            try
            {
                return this.Vigencias.ItemsVigencias.Last();
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region bool Contrato_Esta_Vigente()
        /// <summary>
        /// The contract counts as in force when the latest vigência has no end date, meaning
        /// Data_Vigencia_Encerramento equals DateTime.MinValue; with no vigência it is not in
        /// force.
        /// </summary>
        public bool Contrato_Esta_Vigente()
        {
            Contrato_Vigencia objVigencia = Pegar_Ultima_Vigencia();
            if (objVigencia != null)
            {
                return objVigencia.Vigencia.Data_Vigencia_Encerramento == DateTime.MinValue;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Exception Gerar_Fechamento(out BriveVan.Objetos.clsContrato_Vigencia_Fechamento objFechamento_Gerado)
        /// <summary>
        /// Forwards a zero Guid, which the main overload compares against to choose its untagged
        /// branches.
        /// </summary>
        public Exception Gerar_Fechamento(out BriveVan.Objetos.clsContrato_Vigencia_Fechamento objFechamento_Gerado)
        {
            return this.Gerar_Fechamento(new Guid("00000000-0000-0000-0000-000000000000"), out objFechamento_Gerado);
        }
        #endregion

        #region Exception Gerar_Fechamento(Guid TAG_Selecao_Consumos, out BriveVan.Objetos.clsContrato_Vigencia_Fechamento objFechamento_Gerado)
        /// <summary>
        /// Builds a closing for the latest vigência in one transaction. It inserts the closing
        /// record, adds one recurring item per service, attaches each consumption group's open
        /// consumption rows to the closing, and then adds items for consumption above the
        /// franchise. On success the out value holds only the new closing's ID; on failure it is
        /// null and the exception is returned.
        /// </summary>
        public Exception Gerar_Fechamento(Guid TAG_Selecao_Consumos, out BriveVan.Objetos.clsContrato_Vigencia_Fechamento objFechamento_Gerado)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

                // With no vigência this is null, and the access at the next use throws; the catch
                // then returns that exception with nothing committed.
                Contrato_Vigencia objVigencia_Atual = this.Pegar_Ultima_Vigencia();

                // Iniciar a transação
                objConexao.Transacao_Begin();

                // Inserir o registro de fechamento
                BriveVan.Objetos.clsContrato_Vigencia_Fechamento objFechamento = new BriveVan.Objetos.clsContrato_Vigencia_Fechamento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objFechamento.Vigencia = objVigencia_Atual.Vigencia;
                // The closing must be saved before the items and UPDATEs below, because they all
                // use objFechamento.ID.
                objFechamento.Salvar();

                // Inserir as recorrências
                foreach (Contrato_Vigencia_Servico objServico in objVigencia_Atual.Servicos)
                {
                    BriveVan.Objetos.clsContrato_Vigencia_Fechamento_Item objItem_Recorrente = new BriveVan.Objetos.clsContrato_Vigencia_Fechamento_Item(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objItem_Recorrente.Fechamento = objFechamento;
                    objItem_Recorrente.Produto = new BriveVan.Objetos.clsProduto(null);
                    objItem_Recorrente.Produto.Pkey = objServico.GridCol_Servico_ID;
                    // Each service is billed as one unit at its recurring value, with the same
                    // initial and final unit price.
                    objItem_Recorrente.Quantidade = 1;
                    objItem_Recorrente.Unitario_Inicial = objServico.GridCol_Valor_Recorrente;
                    objItem_Recorrente.Unitario_Final = objServico.GridCol_Valor_Recorrente;
                    objItem_Recorrente.Inserir();
                }

                // Pegar a Contrato_Vigencia_Grupo_Consumo
                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Contrato_Gerar_Fechamento_Pegar_Consumos");
                objStored.Adicionar_Parametro("@cvcsm_ctrvg_id", System.Data.SqlDbType.Int, this.Pegar_Ultima_Vigencia().Vigencia.ID, false);
                // A non-zero tag limits the returned groups to tagged consumption; otherwise the
                // parameter is sent as DBNull.
                if (TAG_Selecao_Consumos.ToString() != "00000000-0000-0000-0000-000000000000")
                {
                    objStored.Adicionar_Parametro("@tag_selecao", System.Data.SqlDbType.UniqueIdentifier, TAG_Selecao_Consumos, false);
                }
                else
                {
                    objStored.Adicionar_Parametro("@tag_selecao", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                }
                objConexao.Carregar_Stored_Procedure(objStored);
                // Each row stands for one consumption group, with its cvcsm_cvgcs_id, its
                // Qtde_Total and its Franquia.
                foreach (System.Data.DataRow objConsumoGrupoRow in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    System.Text.StringBuilder objSQL;
                    // Associar os consumos como parte do fechamento
                    if (TAG_Selecao_Consumos.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        objSQL = new System.Text.StringBuilder();
                        objSQL.Append("UPDATE Contrato_Vigencia_Consumo ");
                        objSQL.Append(string.Format("SET cvcsm_cvfch_id = {0} ", objFechamento.ID));
                        objSQL.Append("WHERE");
                        objSQL.Append("    cvcsm_tag_selecao = '" + TAG_Selecao_Consumos.ToString() + "'");
                        objSQL.Append(string.Format("    AND cvcsm_cvgcs_id = {0}", objConsumoGrupoRow["cvcsm_cvgcs_id"]));
                        objSQL.Append("    AND cvcsm_cvfch_id IS NULL");
                        objConexao.Executar_Sql(objSQL.ToString());
                    }
                    else
                    {
                        objSQL = new System.Text.StringBuilder();
                        objSQL.Append("UPDATE Contrato_Vigencia_Consumo ");
                        objSQL.Append(string.Format("SET cvcsm_cvfch_id = {0} ", objFechamento.ID));
                        objSQL.Append("WHERE");
                        objSQL.Append(string.Format("    cvcsm_ctrvg_id = {0}", this.Pegar_Ultima_Vigencia().Vigencia.ID));
                        objSQL.Append(string.Format("    AND cvcsm_cvgcs_id = {0}", objConsumoGrupoRow["cvcsm_cvgcs_id"]));
                        objSQL.Append("    AND cvcsm_cvfch_id IS NULL");
                        objConexao.Executar_Sql(objSQL.ToString());
                    }

                    // Verificar se há itens a serem cobrados por excedente
                    decimal dQtde_Total = Convert.ToDecimal(objConsumoGrupoRow["Qtde_Total"]);
                    decimal dFranquia = Convert.ToDecimal(objConsumoGrupoRow["Franquia"]);
                    // Excess is billed only when the total is strictly above the franchise. For
                    // example, a total of 12 with a franchise of 10 gives an excess of 2, while 10
                    // and 10 give none.
                    if (dQtde_Total > dFranquia)
                    {
                        decimal dQtde_Excedente = dQtde_Total - dFranquia;

                        // Descobrir o grupo de negócios e precificar o item de acordo com o contrato
                        Contrato_Vigencia_Grupo_Consumo objGrupo_Consumo
                            = objVigencia_Atual.Grupos_Consumo.Find(
                            x => x.GridCol_ID == Convert.ToInt32(objConsumoGrupoRow["cvcsm_cvgcs_id"]));
                        // If the group is not in the in-memory Grupos_Consumo, no excess item is
                        // added, though its consumption rows were already attached above.
                        if (objGrupo_Consumo != null)
                        {
                            // Verificar se o grupo de consumo possui excedentes de produtos
                            if (objGrupo_Consumo.Grupo_Consumo_Excedente.Count > 0)
                            {
                                foreach (Contrato_Vigencia_Grupo_Consumo_Excedente excedente in objGrupo_Consumo.Grupo_Consumo_Excedente)
                                {
                                    // Each configured excess product is charged on the full
                                    // excess, rounded up to whole multiples. For example, an
                                    // excess of 25 with GridCol_Qtde_Multipla 10 gives
                                    // Ceiling(2.5) = 3 units. A multiple of zero throws, and the
                                    // whole closing rolls back.
                                    decimal dQtde_Excedente_Cobranca = Math.Ceiling(dQtde_Excedente / excedente.GridCol_Qtde_Multipla);

                                    // Precificar o item
                                    BriveVan.Objetos.clsProduto objProduto_Excedente = new BriveVan.Objetos.clsProduto(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    objProduto_Excedente.Pkey = excedente.GridCol_Prod_Pkey;
                                    objProduto_Excedente.Carregar_Atributo(objProduto_Excedente, new string[] { "Preco_01" });
                                    // The product's Preco_01 is the base price, and a positive
                                    // contract price for this client replaces it.
                                    decimal dPreco_Item = objProduto_Excedente.Preco_01;

                                    // The client borrows the transaction's connection only for the
                                    // price lookup and is detached right after.
                                    this.Cabecalho.Contrato.Cliente.Conexao = objConexao;
                                    decimal dValor_Contrato = this.Cabecalho.Contrato.Cliente.Pegar_Preco_Contrato(objProduto_Excedente);
                                    this.Cabecalho.Contrato.Cliente.Conexao = null;
                                    if (dValor_Contrato > 0)
                                    {
                                        dPreco_Item = dValor_Contrato;
                                    }

                                    BriveVan.Objetos.clsContrato_Vigencia_Fechamento_Item objItem = new BriveVan.Objetos.clsContrato_Vigencia_Fechamento_Item(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    objItem.Fechamento = objFechamento;
                                    objItem.Produto = objProduto_Excedente;
                                    objItem.Quantidade = dQtde_Excedente_Cobranca;
                                    objItem.Unitario_Inicial = dPreco_Item;
                                    objItem.Unitario_Final = dPreco_Item;
                                    objItem.Inserir();
                                }
                            }
                            else
                            {
                                // Descobrir o que vai ser cobrado
                                CALTARIX.Stored_Procedure objStored_Itens_Excedentes = new CALTARIX.Stored_Procedure("sp_Negocios_Contrato_Gerar_Fechamento_Pegar_Itens_Consumidos");
                                // When no excess product is configured, the consumed items
                                // themselves are billed, with the franchise used up item by item
                                // in the order the procedure returns them.
                                objStored_Itens_Excedentes.Adicionar_Parametro("@cvcsm_ctrvg_id", System.Data.SqlDbType.Int, this.Pegar_Ultima_Vigencia().Vigencia.ID, false);
                                objStored_Itens_Excedentes.Adicionar_Parametro("@tag_selecao", System.Data.SqlDbType.UniqueIdentifier, TAG_Selecao_Consumos, false);
                                objStored_Itens_Excedentes.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.Char, this.Cabecalho.Contrato.Cliente.ID, false);
                                objConexao.Carregar_Stored_Procedure(objStored_Itens_Excedentes);

                                foreach (System.Data.DataRow objItemRow in objStored_Itens_Excedentes.Retorno_DataSet.Tables[0].Rows)
                                {
                                    decimal dPreco_Item = Convert.ToDecimal(objItemRow["prod_sell_price"]);
                                    decimal dValor_Contrato = Convert.ToDecimal(objItemRow["Preco_Contrato"]);
                                    if (dValor_Contrato > 0)
                                    {
                                        dPreco_Item = dValor_Contrato;
                                    }
                                    decimal dQtde_Item = Convert.ToDecimal(objItemRow["cvcsi_quantidade"]);

                                    // For example, a franchise of 5 with items of 3, 4 and 2 works
                                    // as follows. The 3 is fully covered, leaving a franchise of
                                    // 2. The 4 becomes 2 billed, leaving 0. The 2 is billed in
                                    // full. That makes 4 billed units, the same as the total 9
                                    // minus 5.
                                    if (dFranquia > 0) // Se o grupo de consumo possuía franquia, deduzir essa franquia
                                    {
                                        if (dQtde_Item <= dFranquia)
                                        {
                                            dFranquia = dFranquia - dQtde_Item;
                                            dQtde_Item = 0;
                                        }
                                        else
                                        {
                                            dQtde_Item = dQtde_Item - dFranquia;
                                            dFranquia = 0;
                                        }
                                    }

                                    if (dQtde_Item > 0)
                                    {
                                        BriveVan.Objetos.clsContrato_Vigencia_Fechamento_Item objItem = new BriveVan.Objetos.clsContrato_Vigencia_Fechamento_Item(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                        objItem.Fechamento = objFechamento;
                                        objItem.Produto = new BriveVan.Objetos.clsProduto(null) { Pkey = objItemRow["cvcsi_prod_fkey"].ToString() };
                                        objItem.Quantidade = dQtde_Item;
                                        objItem.Unitario_Inicial = dPreco_Item;
                                        objItem.Unitario_Final = dPreco_Item;
                                        objItem.Observacoes = objItemRow["cvcsi_observacoes"].ToString();
                                        objItem.Inserir();
                                    }
                                }
                                
                            }
                        }
                    }
                }
                
                // Finalizar a transação
                objConexao.Transacao_Commit();

                // The caller receives a fresh object that carries only the ID and is not bound to
                // the closed connection.
                objFechamento_Gerado = new BriveVan.Objetos.clsContrato_Vigencia_Fechamento(null) { ID = objFechamento.ID };
                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only when the connection is still open and reports an active
                // transaction.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (objConexao.Em_Transacao)
                    {
                        objConexao.Transacao_Rollback();
                    }
                }
                objFechamento_Gerado = null;
                return ex;
            }
            finally
            {
                // Any connection still open at this point is closed through Fechar_e_Rollback.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar_e_Rollback();
                }
            }
        }
        #endregion
    }
}

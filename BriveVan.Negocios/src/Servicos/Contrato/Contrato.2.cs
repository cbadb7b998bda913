/*
 * Loads, creates and saves a contract made of three parts: header, validity periods (vigências)
 * and attachments. Each part is kept in a backing field and exposed through a private-set property
 * that raises PropertyChanged. Carregar fills the parts in three parallel tasks, and each task
 * closes and detaches its part's connection once that part is loaded. Inserir, Alterar,
 * Alterar_Cliente and Gerar_Fechamento each open a new ConexaoSqlClient from the login's
 * connection string, attach it to the objects that need it for that call, and close or detach it
 * before returning. Failures come back as Exception values instead of being thrown, and a null
 * result means success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Servicos.Contrato
{
    /// <summary>
    /// Carregar reassigns the properties from inside thread-pool tasks, so PropertyChanged handlers
    /// for Cabecalho, Vigencias and Anexos run on those worker threads, not on the caller's thread.
    /// </summary>
    public class Contrato : INotifyPropertyChanged
    {
        private Contrato_Cabecalho myCabecalho;
        private Contrato_Vigencias myVigencias;
        private Contrato_Anexos myAnexos;

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Contrato_Cabecalho Cabecalho 
        { 
            get { return myCabecalho; }
            private set
            {
                myCabecalho = value;
                NotifyPropertyChanged("Cabecalho");
            }
        }
        public Contrato_Vigencias Vigencias
        {
            get { return myVigencias; }
            private set
            {
                myVigencias = value;
                NotifyPropertyChanged("Vigencias");
            }
        }        
        public Contrato_Anexos Anexos
        {
            get { return myAnexos; }
            private set
            {
                myAnexos = value;
                NotifyPropertyChanged("Anexos");
            }
        }
        /// <summary>
        /// Becomes true only after all three load tasks finish without faulting. Novo sets it back
        /// to false.
        /// </summary>
        public bool Carregado { get; private set; } = false;

        /// <summary>
        /// Starts one Task.Factory.StartNew task per part and blocks on Task.WaitAll. A fault in
        /// any task reaches the caller as the AggregateException thrown by WaitAll, which is
        /// returned instead of rethrown, and Carregado then keeps its previous value. Each part is
        /// built with the connection string rather than a shared connection object, and the backing
        /// fields are replaced before the tasks start.
        /// </summary>
        public AggregateException Carregar(clsContrato objContrato)
        {
            try
            {
                List<Task> taskList = new List<Task>();

                // CABEÇALHO
                myCabecalho = new Contrato_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                taskList.Add(Task.Factory.StartNew(
                        () => {
                            // After loading, the part's own connection is closed and set to null
                            // so the part does not keep it. Only then does the setter raise
                            // PropertyChanged.
                            myCabecalho.Carregar(objContrato);
                            myCabecalho.Conexao.Fechar();
                            myCabecalho.Conexao = null;
                            Cabecalho = myCabecalho;
                        }
                        ));


                // VIGÊNCIAS
                myVigencias = new Contrato_Vigencias(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                taskList.Add(Task.Factory.StartNew(
                        () => {
                            // Contrato_Vigencias.Carregar returns its error instead of throwing.
                            // It is thrown here after the connection is closed, so WaitAll wraps
                            // it in the AggregateException and Vigencias is not reassigned and
                            // raises no notification.
                            Exception ex = myVigencias.Carregar(objContrato);
                            myVigencias.Conexao.Fechar();
                            myVigencias.Conexao = null;
                            if (ex != null) throw ex;
                            else
                            {
                                Vigencias = myVigencias;
                            }
                        }
                        ));

                // ANEXOS
                myAnexos = new Contrato_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                taskList.Add(Task.Factory.StartNew(
                        () => {
                            myAnexos.Carregar(objContrato);
                            myAnexos.Conexao.Fechar();
                            myAnexos.Conexao = null;
                            Anexos = myAnexos;
                        }
                        ));

                // EXECUTANDO AS TASKS
                Task.WaitAll(taskList.ToArray());

                // Reached only when WaitAll returns normally, that is, when none of the three
                // tasks faulted.
                Carregado = true;

                return null;
            }
            catch (AggregateException ex)
            {
                // Only AggregateException is caught. An exception raised while building the parts,
                // before any task starts, propagates to the caller instead of being returned.
                return ex;
            }
        }

        /// <summary>
        /// Prepares an unsaved contract. The parts are built with the session only, so they have no
        /// connection until Inserir attaches one, and only the header is initialized through Novo.
        /// The fields are written directly, so no PropertyChanged is raised here.
        /// </summary>
        public void Novo()
        {
            // CABEÇALHO
            myCabecalho = new Contrato_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
            myCabecalho.Novo();

            // VIGÊNCIAS
            myVigencias = new Contrato_Vigencias(GlobalUtil.Sessao.Sessao_Atual);

            // ANEXOS
            myAnexos = new Contrato_Anexos(GlobalUtil.Sessao.Sessao_Atual);

            Carregado = false;
        }
        /// <summary>
        /// Realiza a inserção transacional do contrato na base de dados.
        /// </summary>
        /// <returns></returns>
        public Exception Inserir()
        {
            Exception exRetorno = null;
            ConexaoSqlClient objConexao_Transacao = null;
            try
            {
                // One connection is shared by the header, its contract, the validity list and the
                // initial validity. Because of this, every write below runs inside the single
                // transaction begun next.
                objConexao_Transacao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                
                myCabecalho.Conexao = objConexao_Transacao;
                myCabecalho.Contrato.Conexao = objConexao_Transacao;
                objConexao_Transacao.Transacao_Begin();
                myCabecalho.Contrato.Salvar(); // Estando na mesma conexão, significa que os dados do contrato serão salvos dentro da mesma transação criada aqui.

                // The validity list is pointed at the contract saved above so the reload below
                // fetches that contract's periods.
                myVigencias.Conexao = objConexao_Transacao;
                myVigencias.Contrato = myCabecalho.Contrato;

                // Cria a vigência Inicial do contrato
                clsContrato_Vigencia objVigencia = new clsContrato_Vigencia(GlobalUtil.Sessao.Sessao_Atual, objConexao_Transacao);
                objVigencia.Contrato = myCabecalho.Contrato;
                objVigencia.Data_Vigencia_Inicio = myCabecalho.Contrato.Data_Assinatura;
                objVigencia.Data_Proxima_Renovacao = myCabecalho.Contrato.Data_Assinatura;
                objVigencia.Observacoes = String.Empty;
                objVigencia.Inserir();

                // The reload runs on the same connection and transaction, so it sees the
                // uncommitted rows written above. A load error is thrown so that the catch rolls
                // back everything, including the saved contract.
                Exception ex = myVigencias.Carregar(myCabecalho.Contrato);
                if (ex != null)
                    throw ex;

                // The commit happens only after the contract, the initial validity and the reload
                // have all succeeded.
                objConexao_Transacao.Transacao_Commit(false);
                objConexao_Transacao.Fechar();
            }
            catch (Exception ex)
            {
                // Rolls back only when the connection object was created. The error is handed to
                // the caller through exRetorno.
                if (objConexao_Transacao != null) objConexao_Transacao.Fechar_e_Rollback();
                exRetorno = ex;
            }
            finally
            {
                // Runs on success and on failure and detaches the shared connection from all three
                // holders. It dereferences myCabecalho.Contrato and myVigencias, so both must be
                // set (for example by Novo or Carregar) before Inserir is called.
                myCabecalho.Conexao = null;
                myCabecalho.Contrato.Conexao = null;
                myVigencias.Conexao = null;
            }
            return exRetorno;
        }
        
        /// <summary>
        /// Realiza a alteração do contrato na base de dados, sem apagar os dados existentes.
        /// </summary>
        /// <returns></returns>
        public Exception Alterar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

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
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                myCabecalho.Conexao = null;
                myCabecalho.Contrato.Conexao = null;
            }
        }

        /// <summary>
        /// Opens its own connection and delegates the check. Any failure, including a query error
        /// or an empty result, yields false with a generic reason instead of an exception.
        /// </summary>
        public bool Permite_Alterar_Cliente(out String sMotivo)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                return _Permite_Alterar_Cliente(objConexao, out sMotivo);
            }
            catch
            {
                sMotivo = "não foi possível verificar as informações já lançadas no contrato";
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
        /// <summary>
        /// Reads the first row of the dependency procedure's first table and tests the counters in
        /// a fixed order, keeping only the first reason that matches. Example: vigencias 1,
        /// servicos 0, grupos_consumo 0, consumos 3 gives "já existem consumos lançados na
        /// vigência". One validity is allowed, since Inserir always creates the initial one. The
        /// connection is a parameter so that Alterar_Cliente can run this check inside its
        /// transaction.
        /// </summary>
        private bool _Permite_Alterar_Cliente(ConexaoSqlClient objConexao, out String sMotivo)
        {
            sMotivo = String.Empty;
            
            Stored_Procedure spContrato = new Stored_Procedure("sp_Negocios_Contrato_Pegar_Dependencias");
            spContrato.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, myCabecalho.Contrato.ID);
            objConexao.Carregar_Stored_Procedure(spContrato);
            DataRow linha = spContrato.Retorno_DataSet.Tables[0].Rows[0];

            if (Convert.ToInt32(linha["vigencias"]) > 1) sMotivo = "o contrato já possui mais de uma vigência";
            else if (Convert.ToInt32(linha["servicos"]) > 0) sMotivo = "já existem serviços na vigência";
            else if (Convert.ToInt32(linha["grupos_consumo"]) > 0) sMotivo = "já existem grupos de consumo na vigência";
            else if (Convert.ToInt32(linha["consumos"]) > 0) sMotivo = "já existem consumos lançados na vigência";
            else if (Convert.ToInt32(linha["fechamentos"]) > 0) sMotivo = "a vigência já possui fechamento";
            else if (Convert.ToInt32(linha["anexos"]) > 0) sMotivo = "o contrato já possui anexos";

            spContrato.Retorno_DataSet.Dispose();

            // True only when none of the checks above assigned a reason.
            return sMotivo == String.Empty ? true : false;
        }
        /// <summary>
        /// Altera o cliente do contrato na base de dados. Obs.: O método verifica previamente se é possível alterar (vigencias, consumos, fechamentos, etc).
        /// </summary>
        /// <param name="sLog_Fonte">Fonte do log</param>
        /// <param name="objCliente">Novo cliente</param>
        /// <param name="sMotivo">Motivo da alteração, registrado no log</param>
        /// <returns></returns>
        public Exception Alterar_Cliente(String sLog_Fonte, clsCliente objCliente, String sMotivo)
        {
            // Runs the check, the client update and the event log in one transaction on one
            // connection. emTransacao records whether a rollback is still owed, so the catch does
            // not roll back again after a commit or after the explicit rollback.
            bool emTransacao = false;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myCabecalho.Contrato.Conexao = objConexao;

                // The previous client's description is captured before anything changes, for use
                // in the log text.
                String sCliente_Anterior = myCabecalho.Contrato.Cliente.Codigo + " - " + myCabecalho.Contrato.Cliente.Fantasia + " (" + myCabecalho.Contrato.Cliente.ID + ")";

                objConexao.Transacao_Begin();
                emTransacao = true;

                String sMotivoPermiteAlterar;
                if (!_Permite_Alterar_Cliente(objConexao, out sMotivoPermiteAlterar))
                {
                    // When the change is blocked, the transaction is rolled back and a new
                    // Exception is returned rather than thrown. The catch therefore does not run,
                    // while finally still closes the connection.
                    objConexao.Transacao_Rollback();
                    emTransacao = false;
                    return new Exception("Não é possível alterar o cliente: " + sMotivoPermiteAlterar + ".");
                }

                Stored_Procedure spContrato = new Stored_Procedure("sp_clsContrato_Alterar_Cliente");
                spContrato.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, myCabecalho.Contrato.ID);
                spContrato.Adicionar_Parametro("@ctrto_alteracao_sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
                spContrato.Adicionar_Parametro("@ctrto_cust_fkey", SqlDbType.Char, objCliente.ID);
                objConexao.Executar_Stored_Procedure(spContrato);

                // The event is registered through the same connection, so it is committed or
                // rolled back together with the client change.
                GlobalUtil.Seguranca.Registrar_Evento(objConexao, Objetos.Eventos.eEventos.Contrato_Cliente_Alterado, sLog_Fonte, myCabecalho.Contrato.Numero, myCabecalho.Contrato.ID.ToString(), "Cliente anterior: " + sCliente_Anterior + " | Cliente novo: " + objCliente.Codigo + " - " + objCliente.Fantasia + " (" + objCliente.ID + ") | Motivo: " + sMotivo);

                objConexao.Transacao_Commit(false);
                emTransacao = false;

                // The in-memory client is replaced only after the commit, so a failure leaves the
                // loaded contract showing the old client.
                myCabecalho.Contrato.Cliente = objCliente;

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && emTransacao) objConexao.Transacao_Rollback();
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                myCabecalho.Contrato.Conexao = null;
            }
        }

        /// <summary>
        /// Razorpath: "Vigencias\ItemsVigencias\[Count-1]"
        /// </summary>
        public Contrato_Vigencia Pegar_Ultima_Vigencia()
        {
            try
            {
                // Last() throws on an empty list, and a null Vigencias throws as well. Both are
                // caught and turned into null, so callers must check the result.
                return Vigencias.ItemsVigencias.Last();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Verifica se o contrato está vigente. Retorna falso se o contrato não possui nenhuma vigência. Razorpath: "Vigencias\ItemsVigencias\[Count-1]\DisplayVigenciaFinalVazia"
        /// </summary>
        /// <returns></returns>
        public Boolean Contrato_Esta_Vigente()
        {
            Contrato_Vigencia vig = Pegar_Ultima_Vigencia();
            if (vig != null)
            {
                // An end date equal to DateTime.MinValue is treated as no end set, so that period
                // counts as in force.
                return vig.Vigencia.Data_Vigencia_Encerramento == DateTime.MinValue ? true : false;
            }
            else return false;
        }

        /// <summary>
        /// Gera um fechamento da última vigência definida para este contrato e envia os novos fechamentos para a razor list "Vigencias\ItemsVigencias\[Count-1]\Fechamentos".
        /// </summary>
        /// <param name="objFechamento_Gerado"></param>
        public Exception Gerar_Fechamento(out clsContrato_Vigencia_Fechamento objFechamento_Gerado)
        {
            // Passes the same fixed GUID that the full overload compares against, so consumptions
            // are selected by validity instead of by tag.
            return Gerar_Fechamento(new Guid("00000000-0000-0000-0000-000000000000"), out objFechamento_Gerado);
        }

        /// <summary>
        /// Gera um fechamento da última vigência definida para este contrato e envia os novos fechamentos para a razor list "Vigencias\ItemsVigencias\[Count-1]\Fechamentos".
        /// </summary>
        /// <param name="objFechamento_Gerado">Envia o novo fechamento gerado pela procedure</param>
        /// <param name="TAG_Selecao_Consumos">Seleciona o marcado de consumo utilizado por cada fechamento. Deixe como default caso não queira selecionar um por um.</param>
        public Exception Gerar_Fechamento(Guid TAG_Selecao_Consumos, out clsContrato_Vigencia_Fechamento objFechamento_Gerado)
        {
            // In one transaction, creates a fechamento for the last validity and adds one item per
            // recurring service. Then, for each consumption group the procedure returns, it links
            // that group's still-unlinked consumptions to the new fechamento and, when the total
            // exceeds the franchise, adds items for the excess. If there is no last validity,
            // objVigencia is null; the resulting exception is returned after rollback.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Contrato_Vigencia objVigencia = Pegar_Ultima_Vigencia();
                
                objConexao.Transacao_Begin();

                clsContrato_Vigencia_Fechamento objFechamento = new clsContrato_Vigencia_Fechamento(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objFechamento.Vigencia = objVigencia.Vigencia;
                // The fechamento is saved first so that objFechamento.ID exists for the items and
                // for the consumption UPDATEs.
                objFechamento.Salvar();
                
                // Monta os itens de preço para debitar do fechamento
                foreach (Contrato_Vigencia_Servico serv in objVigencia.Servicos)
                {
                    // Each recurring service becomes one item of quantity 1, with its recurring
                    // value as both the initial and the final unit price.
                    clsContrato_Vigencia_Fechamento_Item objFech_Item = new clsContrato_Vigencia_Fechamento_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objFech_Item.Fechamento = objFechamento;
                    objFech_Item.Produto = new clsProduto(null) { Pkey = serv.GridCol_Servico_ID };
                    objFech_Item.Quantidade = decimal.One;
                    objFech_Item.Unitario_Inicial = serv.GridCol_Valor_Recorrente;
                    objFech_Item.Unitario_Final = serv.GridCol_Valor_Recorrente;
                    objFech_Item.Inserir();
                }


				Stored_Procedure spConsumo = new Stored_Procedure("sp_Negocios_Contrato_Gerar_Fechamento_Pegar_Consumos");
                spConsumo.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, Pegar_Ultima_Vigencia().Vigencia.ID);

                // Seleciona os consumos do fechamento atual baseado no @tag_selecao enviado pelo parâmetro
                if (TAG_Selecao_Consumos.ToString() != "00000000-0000-0000-0000-000000000000")
                    spConsumo.Adicionar_Parametro("@tag_selecao", SqlDbType.UniqueIdentifier, TAG_Selecao_Consumos);
                else
                    spConsumo.Adicionar_Parametro("@tag_selecao", SqlDbType.UniqueIdentifier, DBNull.Value);
                
                // Each returned row describes one consumption group and supplies cvcsm_cvgcs_id,
                // Qtde_Total and Franquia to the loop.
                objConexao.Carregar_Stored_Procedure(spConsumo);
                foreach (DataRow linha  in spConsumo.Retorno_DataSet.Tables[0].Rows)
                {
                    // Atualiza o fechamento no consumo utilizado
                    StringBuilder sbUpdate = new StringBuilder();
                    // With a tag, only consumptions carrying that tag are linked. Otherwise all
                    // consumptions of the last validity for this group are linked. In both cases,
                    // rows already tied to a fechamento (cvcsm_cvfch_id not null) are left alone.
                    if (TAG_Selecao_Consumos.ToString() != "00000000-0000-0000-0000-000000000000")
                    {
                        sbUpdate = new StringBuilder();
                        sbUpdate.Append("UPDATE Contrato_Vigencia_Consumo ");
                        sbUpdate.Append(String.Format("SET cvcsm_cvfch_id = {0} ", objFechamento.ID));
                        sbUpdate.Append("WHERE");
                        sbUpdate.Append("    cvcsm_tag_selecao = '" + TAG_Selecao_Consumos.ToString() + "'");
                        sbUpdate.Append(String.Format("    AND cvcsm_cvgcs_id = {0}", linha["cvcsm_cvgcs_id"]));
                        sbUpdate.Append("    AND cvcsm_cvfch_id IS NULL");
                        objConexao.Executar_Sql(sbUpdate.ToString());
                    }
                    else
                    {
                        sbUpdate = new StringBuilder();
                        sbUpdate.Append("UPDATE Contrato_Vigencia_Consumo ");
                        sbUpdate.Append(String.Format("SET cvcsm_cvfch_id = {0} ", objFechamento.ID));
                        sbUpdate.Append("WHERE");
                        sbUpdate.Append(String.Format("    cvcsm_ctrvg_id = {0}", Pegar_Ultima_Vigencia().Vigencia.ID));
                        sbUpdate.Append(String.Format("    AND cvcsm_cvgcs_id = {0}", linha["cvcsm_cvgcs_id"]));
                        sbUpdate.Append("    AND cvcsm_cvfch_id IS NULL");
                        objConexao.Executar_Sql(sbUpdate.ToString());
                    }

                    // Caso o consumo seja maior que a franquia (grupo de consumo), cobra a franquia do consumo total
                    decimal decQtde_Total = Convert.ToDecimal(linha["Qtde_Total"]);
                    decimal decFranquia = Convert.ToDecimal(linha["Franquia"]);
                    // Example: Qtde_Total 130 and Franquia 100 give an excess of 30. A group at or
                    // under its franchise adds no items at all.
                    if (decQtde_Total > decFranquia)
                    {
                        decimal decQtde_Franquia_Excedida = decQtde_Total - decFranquia;

                        // Verifica se o grupo de consumo possui excedentes definidos. Caso sim, cobra pelas regras dos excedentes
                        Contrato_Vigencia_Grupo_Consumo objGrupoConsumo = objVigencia.Grupos_Consumo.Find(x => x.GridCol_ID == Convert.ToInt32(linha["cvcsm_cvgcs_id"]));
                        // The group is looked up by ID in the loaded validity. If it is not found
                        // there, the excess is not charged.
                        if (objGrupoConsumo != null)
                        {
                            if (objGrupoConsumo.Grupo_Consumo_Excedente.Count > 0)
                            {
                                foreach (Contrato_Vigencia_Grupo_Consumo_Excedente objGrupoConsumo_Excedente in objGrupoConsumo.Grupo_Consumo_Excedente)
                                {
                                    // Charges whole multiples, rounded up. An excess of 30 with
                                    // GridCol_Qtde_Multipla 25 gives Ceiling(1.2) = 2. Every
                                    // excess rule in the list is applied to the same excess,
                                    // producing one item per rule.
                                    decimal decQtdeCobrada = Math.Ceiling(decQtde_Franquia_Excedida / objGrupoConsumo_Excedente.GridCol_Qtde_Multipla);

                                    // Estabelece o preço e cobrar
                                    clsProduto objProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    objProduto.Pkey = objGrupoConsumo_Excedente.GridCol_Prod_Pkey;
                                    // The price starts at the product's Preco_01, and a contract
                                    // price above zero for this client replaces it. The client
                                    // gets the transaction connection only for the duration of
                                    // this lookup.
                                    objProduto.Carregar_Atributo(objProduto, "Preco_01");
                                    decimal decPreco = objProduto.Preco_01;

                                    this.Cabecalho.Contrato.Cliente.Conexao = objConexao;
                                    decimal decPreco_Contrato = this.Cabecalho.Contrato.Cliente.Pegar_Preco_Contrato(objProduto);
                                    this.Cabecalho.Contrato.Cliente.Conexao = null;

                                    if (decPreco_Contrato > decimal.Zero)
                                        decPreco = decPreco_Contrato;

                                    // Adiciona o item debitado da franquia
                                    clsContrato_Vigencia_Fechamento_Item objFech_Item = new clsContrato_Vigencia_Fechamento_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                    objFech_Item.Fechamento = objFechamento;
                                    objFech_Item.Produto = objProduto;
                                    objFech_Item.Quantidade = decQtdeCobrada;
                                    objFech_Item.Unitario_Inicial = decPreco;
                                    objFech_Item.Unitario_Final = decPreco;
                                    objFech_Item.Inserir();
                                }
                            }

                            // Caso contrário, cobra as quantidades, a partir dos itens consumidos, diminuindo da franquia
                            else
                            {
                                // Without excess rules, consumed items are billed one by one. The
                                // franchise is used up in the procedure's row order, and only what
                                // lies above it is charged. Example: franchise 100 and items 60,
                                // 50, 20 give charges of 0, 10 and 20.
                                Stored_Procedure spConsumido = new Stored_Procedure("sp_Negocios_Contrato_Gerar_Fechamento_Pegar_Itens_Consumidos");
                                spConsumido.Adicionar_Parametro("@cvcsm_ctrvg_id", SqlDbType.Int, Pegar_Ultima_Vigencia().Vigencia.ID);

                                spConsumido.Adicionar_Parametro("@tag_selecao", SqlDbType.UniqueIdentifier, TAG_Selecao_Consumos);
                                spConsumido.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, this.Cabecalho.Contrato.Cliente.ID);
                                
                                objConexao.Carregar_Stored_Procedure(spConsumido);
                                foreach (DataRow linha_Consumo in spConsumido.Retorno_DataSet.Tables[0].Rows)
                                {
                                    decimal pl_price = Convert.ToDecimal(linha_Consumo["prod_sell_price"]);
                                    decimal pl_price_contrato = Convert.ToDecimal(linha_Consumo["Preco_Contrato"]);

                                    // A contract price above zero overrides the list price taken
                                    // from prod_sell_price.
                                    if (pl_price_contrato > decimal.Zero)
                                        pl_price = pl_price_contrato;

                                    decimal decQtde_Cobrada = Convert.ToDecimal(linha_Consumo["cvcsi_quantidade"]);
                                    if (decFranquia > decimal.Zero)
                                    {
                                        if (decQtde_Cobrada <= decFranquia)
                                        {
                                            decFranquia -= decQtde_Cobrada; // Subtrai da franquia
                                            decQtde_Cobrada = 0; // Produto foi todo consumido dentro da franquia, então não faz parte do excedente cobrado
                                        }
                                        else
                                        {
                                            decQtde_Cobrada -= decFranquia; // Encontra o valor em excedente
                                            decFranquia = 0; // Zera a franquia, acabou essa informação
                                        }
                                    }

                                    // Items fully covered by the franchise produce no fechamento
                                    // item.
                                    if (decQtde_Cobrada > decimal.Zero)
                                    {
                                        clsContrato_Vigencia_Fechamento_Item objFech_Item = new clsContrato_Vigencia_Fechamento_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                                        objFech_Item.Fechamento = objFechamento;
                                        objFech_Item.Produto = new clsProduto(null) { Pkey = linha_Consumo["cvcsi_prod_fkey"].ToString() };
                                        objFech_Item.Quantidade = decQtde_Cobrada;
                                        objFech_Item.Unitario_Inicial = pl_price;
                                        objFech_Item.Unitario_Final = pl_price;
                                        objFech_Item.Observacoes = linha_Consumo["cvcsi_observacoes"].ToString();
                                        objFech_Item.Inserir();
                                    }
                                }
                            }
                        }
                    }
                }

                // The commit runs only after every item and every consumption link has been
                // written.
                objConexao.Transacao_Commit(false);

                // The caller receives a new object that carries only the generated ID, not the
                // populated fechamento.
                objFechamento_Gerado = new clsContrato_Vigencia_Fechamento(null) { ID = objFechamento.ID };

                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only if the connection is open and still in a transaction. The out
                // parameter is set to null because it must be assigned on every path.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open && objConexao.Em_Transacao) 
                    objConexao.Transacao_Rollback();
                objFechamento_Gerado = null;
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}

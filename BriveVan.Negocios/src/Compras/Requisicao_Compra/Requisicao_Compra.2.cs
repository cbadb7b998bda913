using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Data;

using BriveVan.Objetos;
using BriveVan.Global;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Compras.Requisicao_Compra
{
    /// <summary>
    /// Facade over one purchase requisition: loads its header and attachments, and exposes static
    /// batch operations for supervision, product substitution and online quotation links. Static
    /// operations report failures as returned exceptions instead of throwing.
    /// </summary>
    public class Requisicao_Compra : INotifyPropertyChanged
    {
        private BriveVan.Objetos.clsRequisicao_Compra myRequisicao;
        private Requisicao_Compra_Cabecalho myCabecalho;
        private Requisicao_Compra_Anexos myAnexos;

        #region "Constantes de memo"

        /// <summary>
        /// Memo templates take {0} as a document number and {1} as the server time formatted
        /// "dd/MM/yyyy HH:mm".
        /// </summary>
        public const string cntMemo_Vinculacao_PC = "SISTEMA: Requisição vinculada ao Pedido de Compra {0} em {1}";
        public const string cntMemo_Vinculacao_COTON = "SISTEMA: Requisição vinculada à Cotação Online {0} em {1}";
        public const string cntMemo_Desvinculacao_COTON = "SISTEMA: Requisição desvinculada da Cotação Online {0} em {1}";

        #endregion

        #region "Membros"
        // https://docs.microsoft.com/pt-br/dotnet/api/system.componentmodel.inotifypropertychanged?view=netframework-4.8&redirectedfrom=MSDN
        public event PropertyChangedEventHandler PropertyChanged;
        // This method is called by the Set accessor of each property.  
        // The CallerMemberName attribute that is applied to the optional propertyName  
        // parameter causes the property name of the caller to be substituted as an argument.  
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        // Membros
        public Requisicao_Compra_Cabecalho Cabecalho 
        { 
            get { return myCabecalho; }
            private set 
            {
                myCabecalho = value;
                NotifyPropertyChanged();
            }
        }
        public Requisicao_Compra_Anexos Anexos
        {
            get { return myAnexos; }
            private set { myAnexos = value; NotifyPropertyChanged(); }
        }
        /// <summary>
        /// Becomes true only after both load tasks have finished without a task exception.
        /// </summary>
        public bool Carregado { get; private set; } = false;
        public Requisicao_Compra(BriveVan.Objetos.clsRequisicao_Compra objRequisicao)
        {
            myRequisicao = objRequisicao;
        }
        // Carregar
        public System.AggregateException Carregar()
        {
            // Header and attachments load in parallel, each on its own connection from the logon
            // connection string, so neither task shares a connection with the other.
            try
            {
                List<Task> listTasks = new List<Task>();
                // Cabecalho
                myCabecalho = new Requisicao_Compra_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                listTasks.Add(
                    Task.Factory.StartNew(() =>
                    {
                        // Task exceptions surface here only through Task.WaitAll as an
                        // AggregateException. Anexos.Carregar catches internally and returns its
                        // exception, which the attachments task rethrows so it reaches this catch.
                        myCabecalho.Carregar(myRequisicao);
                        myCabecalho.Conexao.Fechar();
                        // Reassigning through the property raises PropertyChanged on the
                        // thread-pool thread, not the caller's thread.
                        Cabecalho = myCabecalho;
                    })
                );
                // Anexos
                myAnexos = new Requisicao_Compra_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                listTasks.Add(
                    Task.Factory.StartNew(() =>
                    {
                        Exception exAnexos = myAnexos.Carregar(myRequisicao);
                        myAnexos.Conexao.Fechar();
                        if (exAnexos != null) throw exAnexos;
                        Anexos = myAnexos;
                    })
                );
                // Esperar todas as tarefas terminarem
                Task.WaitAll(listTasks.ToArray());
                // Reached only when WaitAll did not throw; a failed task leaves Carregado false.
                Carregado = true;
                return null;
            }
            catch (AggregateException ae)
            {
                // Failures are returned, not thrown; null means both tasks completed.
                return ae;
            }
        }
        // Supervisionar aceitando
        public static List<System.Exception> Supervisionar_Aceitando(List<clsRequisicao_Compra> Requisicoes_Compra, string sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(true, true, Requisicoes_Compra, sObservacoes_Supervisao, objConexao);
        }
        // Supervisionar rejeitando
        public static List<System.Exception> Supervisionar_Rejeitando(List<clsRequisicao_Compra> Requisicoes_Compra, string sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(true, false, Requisicoes_Compra, sObservacoes_Supervisao, objConexao);
        }
        // Remover supervisão
        public static List<System.Exception> Remover_Supervisao(List<clsRequisicao_Compra> Requisicoes_Compra, ConexaoSqlClient objConexao = null)
        {
            // Removal carries no observations, so an empty string is passed.
            return _Supervisionar(false, false, Requisicoes_Compra, string.Empty, objConexao);
        }
        // Serviço
        private static List<System.Exception> _Supervisionar(bool bSupervisionar, bool bSupervisaoComAceite, List<clsRequisicao_Compra> Requisicoes_Compra, string sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            // A connection opened here is closed here; a caller-supplied connection is left open
            // for the caller.
            bool bConexaoLocal = false;
            List<System.Exception> lstMensagens = new List<System.Exception>();

            // Testa a Conexao
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bConexaoLocal = true;
            }

            // Loop entre requisições
            foreach (clsRequisicao_Compra objRequisicao in Requisicoes_Compra)
            {
                System.Exception oResult = null;

                if (bSupervisionar)
                {
                    if (bSupervisaoComAceite)
                        oResult = Supervisionar_Aceitando(objRequisicao, sObservacoes_Supervisao, objConexao);
                    else
                        oResult = Supervisionar_Rejeitando(objRequisicao, sObservacoes_Supervisao, objConexao);
                }
                else
                {
                    oResult = Remover_Supervisao(objRequisicao, objConexao);
                }

                // An empty list means every requisition succeeded.
                if (oResult != null)
                    lstMensagens.Add(oResult);
            }

            // Fecha a conexao
            if (bConexaoLocal) objConexao.Fechar();

            return lstMensagens;
        }
        // Supervisionar aceitando
        public static System.Exception Supervisionar_Aceitando(clsRequisicao_Compra Requisicao_Compra, string sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(true, true, Requisicao_Compra, sObservacoes_Supervisao, objConexao);
        }
        // Supervisionar rejeitando
        public static System.Exception Supervisionar_Rejeitando(clsRequisicao_Compra Requisicao_Compra, string sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(true, false, Requisicao_Compra, sObservacoes_Supervisao, objConexao);
        }
        // Remover supervisão
        public static System.Exception Remover_Supervisao(clsRequisicao_Compra Requisicao_Compra, ConexaoSqlClient objConexao = null)
        {
            return _Supervisionar(false, false, Requisicao_Compra, string.Empty, objConexao);
        }
        // Serviço
        private static System.Exception _Supervisionar(bool bSupervisionar, bool bSupervisaoComAceite, clsRequisicao_Compra Requisicao_Compra, string sObservacoes_Supervisao, ConexaoSqlClient objConexao = null)
        {
            // Per-requisition worker for accept, reject and remove. bSupervisaoComAceite is
            // ignored when bSupervisionar is false.
            bool bConexaoLocal = false;
            System.Exception oResult = null;

            // Testa a Conexao
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bConexaoLocal = true;
            }

            try
            {
                // Carrega a requisição original para poder usa-la com segurança
                clsRequisicao_Compra oRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The requisition is reloaded by ID so permission checks and changes use database
                // state, not the caller's in-memory copy.
                oRequisicao.ID = Requisicao_Compra.ID;
                oRequisicao.Carregar();

                // Permissão
                if (oRequisicao.Pode_Supervisionar(GlobalUtil.Logon.Usuario_Logado))
                {
                    string sSituacaoFlowID = string.Empty;

                    // Supervisiona
                    if (bSupervisionar)
                    {
                        // Muda a requisição e coloca para supervisionada
                        oRequisicao.Supervisionar(sObservacoes_Supervisao);

                        // Chama o fluxo com o status correto
                        if (bSupervisaoComAceite)
                        {
                            // The parameter default "-1" means no workflow situation is
                            // configured, which is tested below.
                            sSituacaoFlowID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM", "-1").Valor;
                        }
                        else
                        {
                            sSituacaoFlowID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO", "-1").Valor;
                        }


                    }
                    // Remove a supervisão
                    else
                    {
                        // Muda a requisição e coloca para não supervisionada
                        oRequisicao.Remover_Supervisao();

                        // Chama o fluxo de cancelamento de requisição
                        sSituacaoFlowID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL", "-1").Valor;
                    }

                    // Se há um registro de fluxo, alterar a situação
                    if (!sSituacaoFlowID.IsNullOrWhiteSpace() && sSituacaoFlowID != "-1")
                    {
                        oRequisicao.Alterar_Situacao(new clsRequisicao_Compra_Situacao() { ID = sSituacaoFlowID }, string.Empty);
                    }
                }
                else
                {
                    // Lack of permission is returned as an informative exception, not thrown, so
                    // batch callers can collect it with other failures.
                    string sMensagem = "Você não possui permissão para supervisionar a requisição [" + oRequisicao.Numero +
                        "] do requisitante [" + oRequisicao.Usuario_Requisitante.Nome + "].";
                    oResult = new MensagemInformativa_Exception(sMensagem);
                }
            }
            catch (System.Exception oEx)
            {
                oResult = oEx;
            }

            // Fecha a conexao
            if (bConexaoLocal) objConexao.Fechar();

            return oResult;
        }
        /// <summary>
        /// Reads the next value of the database sequence; each call consumes a value even if the
        /// number is never used.
        /// </summary>
        public static int Pegar_Proximo_Lote_Grupo(ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;
            // Testa a Conexao
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bConexaoLocal = true;
            }
            // Convert.ToInt32 throws if the sequence returns a value outside Int32 range or null.
            int iProximo = Convert.ToInt32(objConexao.Pegar_Campo(@"SELECT NEXT VALUE FOR Sequence_Requisicao_Lote_Grupo", null));
            // Fecha a conexao
            if (bConexaoLocal) objConexao.Fechar();
            return iProximo;
        }
        /// <summary>
        /// Substitui o produto informado pelo produto de pesquisa conclamado, geralmente usado para descartáveis
        /// </summary>
        /// <param name="Requisicao_Compra">Requisição de compra para fazer a alteração</param>
        /// <param name="objNovoProduto">Novo produto para substituir o informado</param>
        /// <param name="objConexao">Conexão válida, se existir</param>
        /// <returns>Exceção disparada ou nothing caso tenha sido gravado com sucesso</returns>
        public static System.Exception Substituir_Produto(clsRequisicao_Compra Requisicao_Compra, clsProduto objNovoProduto, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;
            System.Exception oResult = null;

            // Testa a Conexao
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bConexaoLocal = true;
            }

            try
            {
                // Carrega a requisição original para poder usa-la com segurança
                clsRequisicao_Compra oRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                oRequisicao.ID = Requisicao_Compra.ID;
                oRequisicao.Carregar();

                // Testa se o incoming tem produto ou eh null (pq eh item avulso)
                bool bSubstituir = true;
                // A null product means a loose item and is allowed through to substitution.
                if (oRequisicao.Produto != null)
                {
                    if (!oRequisicao.Produto.Eh_Produto_Descartavel)
                    {
                        oResult = new MensagemInformativa_Exception("Somente requisições com itens avulsos ou produtos descartáveis (família 999999) podem sofrer substituição.");
                        bSubstituir = false;
                    }
                }

                // Substitui
                if (bSubstituir) oRequisicao.Substituir_Produto(objNovoProduto);
            }
            catch (System.Exception oEx)
            {
                oResult = oEx;
            }

            // Fecha a conexao
            if (bConexaoLocal) objConexao.Fechar();

            return oResult;
        }
        // Vincular à cotação online
        /// <summary>
        /// Vincular uma ou mais requisições a seus itens de cotação online correspondentes
        /// </summary>
        /// <param name="Vinculos">Lista de vinculos para associar requisição a cotação</param>
        /// <param name="bPermitir_Revincular">Se for informado um item cuja requisição já feita vinculada a outro item e esta flag for verdadeira então
        /// será desfeita a vinculação existente para criar outra; e se for falsa, a requisição que comparecer com vínculo anterior terá exceção
        /// disparada</param>
        /// <param name="bCancelar_Lote_Em_Falha">Se algum dos itens colocados como referência fornecer erro, cancelar toda a operação (foi feito isso porque nesta tela é possível catalogar um PC à partir de itens de COTON e requisições diferentes); como a transação será feita fora do objeto aqui dentro no final, se a conexão não estiver em transação, será ignorada</param>
        /// <param name="objConexao">Conexão válida, se houver</param>
        /// <returns>Lista de exceções porventura ocorridas durante o processamento de vinculação</returns>
        public static List<System.Exception> Vincular_Cotacao_Online(List<Vinculo_Cotacao_Online> Vinculos, bool bPermitir_Revincular = false, bool bCancelar_Lote_Em_Falha = true, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;
            List<System.Exception> lstMensagens = new List<System.Exception>();

            // Testa a Conexao
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bConexaoLocal = true;
            }

            // Captured before any Begin below, so it reflects only the caller's transaction state.
            bool bConexao_Normal = !objConexao.Em_Transacao;

            try
            {
                // Se for transacionar, iniciar a transação desta vez
                if (bConexao_Normal && bCancelar_Lote_Em_Falha) objConexao.Transacao_Begin();

                // Percorrer itens de vínculo
                foreach (Vinculo_Cotacao_Online objItem in Vinculos)
                {
                    // Se houver transação, transacionar
                    bool bTransacao = bConexao_Normal && !bCancelar_Lote_Em_Falha;
                    // Per-item transaction, used only when not cancelling the batch, so a failed
                    // item rolls back alone and the others still commit.
                    if (bTransacao) objConexao.Transacao_Begin();

                    // Vincular
                    System.Exception oResult = Vincular_Cotacao_Online(objItem.Requisicao_Compra, objItem.Cotacao_Online_Item_ID, bPermitir_Revincular, objConexao);

                    // Se houve resultado, processar cancelamento ou não e adicionar na lista de problemas
                    if (oResult != null)
                    {
                        // The item's exception is recorded before any rollback, so the caller sees
                        // why the batch stopped.
                        lstMensagens.Add(oResult);
                        // Cancelamento
                        if (bTransacao) objConexao.Transacao_Rollback();
                        // Cancelar lote?
                        if (bCancelar_Lote_Em_Falha)
                        {
                            // Interromper o loop
                            break;
                        }
                    }
                    // Se for transacionar, finalizar esta transação
                    // A transação aqui dentro somente serve para cada iteração de requisição poder Rollback ou Commit sem alterar o global (cancelar o lote, por exemplo)
                    else if (bTransacao)
                    {
                        objConexao.Transacao_Commit(false);
                    }
                }

                // Dependendo de lista e flag, finalizar processamento transacionado
                if (bConexao_Normal && bCancelar_Lote_Em_Falha)
                {
                    // Se deu erro em algum registro, desfazer todo o lote
                    if (lstMensagens.Count > 0)
                        objConexao.Transacao_Rollback();
                    else
                        objConexao.Transacao_Commit(false);
                }
            }
            catch (System.Exception oEx)
            {
                // An unexpected exception also rolls back and closes a transaction the caller
                // opened, ending the caller's transaction.
                if (objConexao.Em_Transacao) objConexao.Fechar_e_Rollback();
                lstMensagens.Add(oEx);
            }

            // Fecha a conexao
            if (bConexaoLocal) objConexao.Fechar();

            return lstMensagens;
        }
        /// <summary>
        /// Vincula item de cotação online à esta requisição em memória
        /// </summary>
        /// <param name="Requisicao_Compra">Requisição em memória</param>
        /// <param name="iCotacao_Online_Item_ID">ID do item de cotação online (conit_id)</param>
        /// <param name="bPermitir_Revincular">Se falso, requisição que já estiver vinculada a outro item disparará exceção;
        /// se verdadeiro, será desfeita a ligação e será incluída à este item</param>
        /// <param name="objConexao">Conexão válida, se houver</param>
        /// <returns>Exceção disparada ou nothing caso tenha sido gravado com sucesso</returns>
        public static System.Exception Vincular_Cotacao_Online(clsRequisicao_Compra Requisicao_Compra, int iCotacao_Online_Item_ID,
            bool bPermitir_Revincular = false, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;
            System.Exception oResult = null;

            // Testa a Conexao
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bConexaoLocal = true;
            }

            try
            {
                // Carrega a requisição para bloquea-la no contexto da transação que se iniciará logo a seguir
                clsRequisicao_Compra oRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                oRequisicao.ID = Requisicao_Compra.ID;
                // Both records are loaded through the same connection, so inside an active
                // transaction the reads participate in it.
                oRequisicao.Carregar();

                // Carrega o item solicitado para bloquea-lo no contexto da transação que se iniciará logo a seguir
                clsCotacao_Online_Item oItem_Cotacao_Online = new clsCotacao_Online_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                oItem_Cotacao_Online.ID = iCotacao_Online_Item_ID.ToString();
                oItem_Cotacao_Online.Carregar();

                // Obtem a cotação do item
                clsCotacao_Online oCotacao_Online = oItem_Cotacao_Online.Cotacao_Online;

                // Se não conseguir dados, disparar exceção
                if (oCotacao_Online == null)
                {
                    oResult = new MensagemInformativa_Exception("Não foi possível localizar a cotação do item informado para a requisição [" + oRequisicao.Numero + "].");
                }
                // Se já tiver sido cancelada, exceção
                else if (oCotacao_Online.Situacao == clsCotacao_Online.eSituacao.Cancelada)
                {
                    oResult = new MensagemInformativa_Exception("A requisição [" + oRequisicao.Numero + "] não pôde ser vinculada porque a cotação [" + oCotacao_Online.Numero + "] está cancelada.");
                }
                // Se a requisição já tiver vinculado um PC então disparar exceção
                else if (!oRequisicao.Pedido_Compra_Vinculado_Pkey.IsNullOrWhiteSpace() || !oRequisicao.Pedido_Compra_Item_Vinculado_Pkey.IsNullOrWhiteSpace())
                {
                    // Exceção
                    oResult = new MensagemInformativa_Exception("A requisição [" + oRequisicao.Numero + "] já está vinculada a um pedido de compra.");
                }
                else
                {
                    // Pegar pra alreraizar os clientes
                    DateTime dtGravacao = objConexao.Pegar_Data_Servidor();

                    // Tudo ok, vincular os dois
                    oItem_Cotacao_Online.Vincular_Requisicao(oRequisicao, bPermitir_Revincular);

                    // Depois de vincular, disparar o fluxo baseado na situação da cotação online
                    string sSituacaoFlowID;
                    // Encerrada
                    if (oCotacao_Online.Situacao == clsCotacao_Online.eSituacao.Encerrada)
                    {
                        if (oRequisicao.Requisicao_Para_Cotacao)
                            sSituacaoFlowID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON", "-1").Valor;
                        else
                            sSituacaoFlowID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON", "-1").Valor;
                    }
                    // Outro caso (aberta)
                    else
                    {
                        if (oRequisicao.Requisicao_Para_Cotacao)
                            sSituacaoFlowID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COT_GEROU_COTON", "-1").Valor;
                        else
                            sSituacaoFlowID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON", "-1").Valor;
                    }

                    // Montar observações
                    string sObservacoes = string.Format(cntMemo_Vinculacao_COTON, oCotacao_Online.Numero, dtGravacao.ToString("dd/MM/yyyy HH:mm"));

                    // Se há um registro de fluxo, alterar o status da requisição passando a observação customizada para sair do padrão no fluxo
                    if (!sSituacaoFlowID.IsNullOrWhiteSpace() && sSituacaoFlowID != "-1")
                    {
                        // The custom memo replaces the workflow's default observation.
                        oRequisicao.Alterar_Situacao(new clsRequisicao_Compra_Situacao() { ID = sSituacaoFlowID }, sObservacoes);
                    }
                    // Se o fluxo não estiver cadastrado, pelo menos registrar um log de status interno
                    else
                    {
                        // Without a configured workflow situation, the link is still recorded in
                        // the status log.
                        Registrar_Log_Status(oRequisicao.ID, sObservacoes, objConexao);
                    }
                }
            }
            catch (System.Exception oEx)
            {
                oResult = oEx;
            }

            // Fecha a conexao
            if (bConexaoLocal) objConexao.Fechar();

            return oResult;
        }
        /// <summary>
        /// Remover vinculação da requisição informada com as cotações online que houver vinculadas a ela
        /// </summary>
        /// <param name="objConexao">Conexão válida, se houver</param>
        /// <returns>Exceção disparada ou nothing caso tenha sido gravado com sucesso</returns>
        public static System.Exception Desvincular_Cotacao_Online(clsRequisicao_Compra Requisicao_Compra,
            ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;
            System.Exception oResult = null;

            // Testa a Conexao
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bConexaoLocal = true;
            }

            try
            {
                // Pegar requisição (porque precisa do número)
                clsRequisicao_Compra oRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                oRequisicao.ID = Requisicao_Compra.ID;
                oRequisicao.Carregar();

                // Listar as cotações online associadas à esta requisição
                System.Data.DataTable dtbCotacoes = Listar_Cotacoes_Online_Vinculadas(Requisicao_Compra.ID, objConexao);

                // Não há?
                if (dtbCotacoes.Rows.Count == 0)
                {
                    oResult = new MensagemInformativa_Exception("A requisição [" + oRequisicao.Numero + "] não possui cotação online vinculada.");
                }
                // Ok, há
                else
                {
                    // Pegar pra alreraizar os clientes
                    DateTime dtGravacao = objConexao.Pegar_Data_Servidor();

                    // Monta para formar número das cotações online vinculadas a esta requisição
                    System.Text.StringBuilder sbItens_Numeros_COTON = new System.Text.StringBuilder();

                    // Percorrer cotações online achadas
                    foreach (System.Data.DataRow oRow_Coton in dtbCotacoes.Rows)
                    {
                        clsCotacao_Online_Item oItem_Cotacao_Online = new clsCotacao_Online_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        oItem_Cotacao_Online.ID = oRow_Coton["conit_id"].ToString();
                        oItem_Cotacao_Online.Desvincular_Requisicao();

                        // Adicionar no número de itens
                        if (sbItens_Numeros_COTON.Length > 0) sbItens_Numeros_COTON.Append(", ");
                        sbItens_Numeros_COTON.Append(oRow_Coton["ctonl_numero"].ToString());
                    }

                    // Gerar o memo
                    Registrar_Log_Status(oRequisicao.ID, string.Format(cntMemo_Desvinculacao_COTON, sbItens_Numeros_COTON.ToString(),
                        dtGravacao.ToString("dd/MM/yyyy HH:mm")), objConexao);
                }
            }
            catch (System.Exception oEx)
            {
                oResult = oEx;
            }

            // Fecha a conexao
            if (bConexaoLocal) objConexao.Fechar();

            return oResult;
        }
        /// <summary>
        /// Lista as cotações online vinculadas a esta requisição
        /// </summary>
        /// <param name="iRequisicao_ID">Chave primária da requisição</param>
        /// <param name="objConexao">Conexão objeto a ser fornecida, se houver</param>
        public static DataTable Listar_Cotacoes_Online_Vinculadas(int iRequisicao_ID, ConexaoSqlClient objConexao = null)
        {
            bool bConexaoLocal = false;

            // Testa a Conexao
            if (objConexao == null)
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                bConexaoLocal = true;
            }

            // Join de Requisicao_Compra_Cotacao com Cotacao_Online_Item com Cotacao_Online para pegar o número
            var sp = new Stored_Procedure("sp_clsRequisicao_Compra_Listar_Cotacoes_Vinculadas");
            sp.Adicionar_Parametro("@requ_id", SqlDbType.Int, iRequisicao_ID);
            objConexao.Carregar_Stored_Procedure(sp);

            // The table is copied so it stays usable after the local connection closes.
            DataTable dtbCotacoes = sp.Retorno_DataSet.Tables[0].Copy();

            // Fecha a conexao
            if (bConexaoLocal) objConexao.Fechar();

            return dtbCotacoes;
        }
        // Privada auxiliar Vincular_Cotacao_Online
        private static void Registrar_Log_Status(int iRequisicao_ID, string sObservacoes, ConexaoSqlClient objConexao)
        {
            Stored_Procedure oSP = new Stored_Procedure("sp_clsRequisicao_Compra_Registrar_Log_Status");
            oSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, iRequisicao_ID);
            oSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
            oSP.Adicionar_Parametro("@rqstl_observacoes", SqlDbType.VarChar, sObservacoes);
            objConexao.Executar_Stored_Procedure(oSP);
        }
        // Auxiliar do Vincular_Cotacao_Online
        /// <summary>
        /// Descreve todas as informações necessárias para vincular uma requisição de compra com qualquer item a partir de uma cotação online existente no sistema
        /// </summary>
        public class Vinculo_Cotacao_Online
        {
            #region "Propriedades"
            /// <summary>
            /// Requisição de compra para vincular à cotação online específica
            /// </summary>
            public clsRequisicao_Compra Requisicao_Compra { get; set; } = null;
            /// <summary>
            /// Id (chave primária) no sistema do ITEM de Cotação Online (conit_id)
            /// </summary>
            public int Cotacao_Online_Item_ID { get; set; } = int.MinValue;
            #endregion
        }
        #endregion
    }
}

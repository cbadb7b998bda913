/*
 * Loads a purchase requisition's header and attachments in parallel and exposes them as bindable
 * properties. It also offers static operations that act on requisitions by ID: accepting or
 * rejecting supervision, removing supervision, substituting the product, linking to and unlinking
 * from online quotes, and reserving batch-group numbers. Each public static operation takes an
 * optional connection; when none is passed it opens one from the logon connection string and
 * closes only that one, so callers can share one connection, and its transaction, across several
 * calls. The supervision, substitution and linking operations return their error instead of
 * throwing, and the list versions collect those errors per item.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace BriveVan.Negocios.Compras.Requisicao_Compra
{
    /// <summary>
    /// Instance use: construct with a requisition, call Carregar, then read Cabecalho and Anexos.
    /// Both start null, and their PropertyChanged fires as each load finishes.
    /// </summary>
    public class Requisicao_Compra : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Set true only after both loads finish without error; it stays false when Carregar
        /// returns an exception.
        /// </summary>
        public Boolean Carregado { get; private set; } = false;
        /// <summary>
        /// The requisition given to the constructor; the header and attachment loaders use only its
        /// ID.
        /// </summary>
        private clsRequisicao_Compra myRequisicao = null;
        private Requisicao_Compra_Cabecalho myCabecalho = null;
        /// <summary>
        /// The setter raises PropertyChanged. Carregar writes the field first and the property
        /// later, so the event fires only once the header is loaded.
        /// </summary>
        public Requisicao_Compra_Cabecalho Cabecalho { get => myCabecalho;
                                                       private set 
                                                       { 
                                                         myCabecalho = value; 
                                                         NotifyPropertyChanged(); 
                                                       }
                                                     }
        private Requisicao_Compra_Anexos myAnexos = null;
        public Requisicao_Compra_Anexos Anexos { get => myAnexos;
                                                 private set
                                                 {
                                                   myAnexos = value;
                                                   NotifyPropertyChanged();
                                                 }
                                               }

        /// <summary>
        /// Stores the requisition without loading anything; nothing is read until Carregar.
        /// </summary>
        public Requisicao_Compra(clsRequisicao_Compra objRequisicao)
        {
          myRequisicao = objRequisicao;
        }
        /// <summary>
        /// Builds a header loader and an attachment loader, each with its own connection from the
        /// logon string, runs them as two parallel tasks and blocks on WaitAll. A failure in either
        /// task comes back as the returned AggregateException; null means both succeeded. Because
        /// the tasks run on pool threads, PropertyChanged for Cabecalho and Anexos is raised on
        /// those threads, not the caller's.
        /// </summary>
        public AggregateException Carregar()
        {
          try
          {
            List<Task> list = new List<Task>();
            this.myCabecalho = new Requisicao_Compra_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            list.Add(Task.Factory.StartNew(() =>
            {
              this.myCabecalho.Carregar(this.myRequisicao);
              // Each task closes its own loader's connection; the two loaders share none.
              this.myCabecalho.Conexao.Fechar();
              // Assigning through the property after loading is what raises PropertyChanged for
              // Cabecalho.
              this.Cabecalho = this.myCabecalho;
            }));
            this.myAnexos = new Requisicao_Compra_Anexos(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            list.Add(Task.Factory.StartNew(() =>
            {
              // Carregar returns its error instead of throwing; it is rethrown so WaitAll reports it.
              Exception exAnexos = this.myAnexos.Carregar(this.myRequisicao);
              this.myAnexos.Conexao.Fechar();
              // The connection is closed before the rethrow, so a failed load still releases it;
              // Anexos is then left unassigned.
              if (exAnexos != null) throw exAnexos;
              this.Anexos = this.myAnexos;
            }));
            // WaitAll waits for both tasks even if one fails, and throws one AggregateException
            // holding every task's failure.
            Task.WaitAll(list.ToArray());
            this.Carregado = true;
            return null;
          }
          catch (AggregateException ex)
          {
            return ex;
          }
        }
        #region Supervisionar requisições

        /// <summary>
        /// Accepts supervision for each requisition in the list under the batch rules of
        /// _Supervisionar.
        /// </summary>
        public static List<Exception> Supervisionar_Aceitando(List<clsRequisicao_Compra> Requisicoes_Compra,
                                                              String sObservacoes_Supervisao,
                                                              ConexaoSqlClient objConexao = null)
        {
          return _Supervisionar(true, true, Requisicoes_Compra, sObservacoes_Supervisao, objConexao);
        }

        public static List<Exception> Supervisionar_Rejeitando(List<clsRequisicao_Compra> Requisicoes_Compra,
                                                               String sObservacoes_Supervisao,
                                                               ConexaoSqlClient objConexao = null)
        {
          return _Supervisionar(true, false, Requisicoes_Compra, sObservacoes_Supervisao, objConexao);
        }

        public static List<Exception> Remover_Supervisao(List<clsRequisicao_Compra> Requisicoes_Compra,
                                                         ConexaoSqlClient objConexao = null)
        {
          return _Supervisionar(false, false, Requisicoes_Compra, String.Empty, objConexao);
        }

        /// <summary>
        /// Runs the single-requisition _Supervisionar for each item over one shared connection. The
        /// flags pick the action: (true, true) accepts, (true, false) rejects, and (false, any)
        /// removes supervision. Items are independent: a failure or a missing permission on one is
        /// added to the returned list and the loop goes on, so an empty list means every item
        /// succeeded.
        /// </summary>
        private static List<Exception> _Supervisionar(Boolean bSupervisionar,
                                                      Boolean bSupervisaoComAceite,
                                                      List<clsRequisicao_Compra> Requisicoes_Compra,
                                                      String sObservacoes_Supervisao,
                                                      ConexaoSqlClient objConexao = null)
        {

          Boolean bCriou_Conexao = false;
          List<Exception> listErros = new List<Exception>();

          if (objConexao == null)
          {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            bCriou_Conexao = true;
          }

          // Each call below receives a non-null connection, so the single-item overloads never
          // open or close one themselves.
          foreach (var Requisicao_Compra in Requisicoes_Compra)
          {

            Exception ex = null;
            if (bSupervisionar)
            {
              if (bSupervisaoComAceite)
              {
                // Overload resolution picks the single-requisition version because the argument is
                // one clsRequisicao_Compra, not a list.
                ex = Supervisionar_Aceitando(Requisicao_Compra, sObservacoes_Supervisao, objConexao);
              }
              else
              {
                ex = Supervisionar_Rejeitando(Requisicao_Compra, sObservacoes_Supervisao, objConexao);
              }
            }
            else
            {
              ex = Remover_Supervisao(Requisicao_Compra, objConexao);
            }

            if (ex != null)
            {
              listErros.Add(ex);                                                 
            }

          }
          
          if (bCriou_Conexao == true)
          {            
            objConexao.Fechar();
          }

          return listErros;

        }

        public static Exception Supervisionar_Aceitando(clsRequisicao_Compra Requisicao_Compra,
                                                        String sObservacoes_Supervisao,
                                                        ConexaoSqlClient objConexao = null)
        {
          return _Supervisionar(true, true, Requisicao_Compra, sObservacoes_Supervisao, objConexao);
        }

        public static Exception Supervisionar_Rejeitando(clsRequisicao_Compra Requisicao_Compra,
                                                         String sObservacoes_Supervisao,
                                                         ConexaoSqlClient objConexao = null)
        {
          return _Supervisionar(true, false, Requisicao_Compra, sObservacoes_Supervisao, objConexao);
        }

        public static Exception Remover_Supervisao(clsRequisicao_Compra Requisicao_Compra,                                                   
                                                   ConexaoSqlClient objConexao = null)
        {
          return _Supervisionar(false, false, Requisicao_Compra, String.Empty, objConexao);
        }

        /// <summary>
        /// Reloads the requisition by ID on the given connection, so the permission check and the
        /// changes use database state rather than the caller's copy. Only when Pode_Supervisionar
        /// allows the logged user does it supervise or remove supervision and then move the
        /// situation. Otherwise it returns an informative exception naming the requisition number
        /// and the requester. Any exception is caught and returned, so callers see null on success.
        /// </summary>
        private static Exception _Supervisionar(Boolean bSupervisionar,
                                                Boolean bSupervisaoComAceite,
                                                clsRequisicao_Compra Requisicao_Compra,
                                                String sObservacoes_Supervisao,
                                                ConexaoSqlClient objConexao = null)
        {

          Boolean bCriou_Conexao = false;
          Exception exErro = null;

          if (objConexao == null)
          {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            bCriou_Conexao = true;
          }

          try
          {

            clsRequisicao_Compra objRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            // Only the caller's ID is used; the other fields on the passed object are ignored.
            objRequisicao.ID = Requisicao_Compra.ID; objRequisicao.Carregar();

            if (objRequisicao.Pode_Supervisionar(GlobalUtil.Logon.Usuario_Logado) == true)
            {

              String sSituacao_ID = String.Empty;

              if (bSupervisionar == true)
              {

                objRequisicao.Supervisionar(sObservacoes_Supervisao);

                if (bSupervisaoComAceite == true)
                {
                  // "-1" is passed as the fallback. The check below treats "-1" or a blank value
                  // as no situation to apply, so supervision is recorded but the situation is left
                  // unchanged.
                  sSituacao_ID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_SIM", "-1").Valor;
                }
                else
                {
                  sSituacao_ID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_NAO", "-1").Valor;
                }

              }
              else
              {

                objRequisicao.Remover_Supervisao();
                sSituacao_ID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_SUPERV_CANCEL", "-1").Valor;

              }

              // Example: if the parameter holds "7", the requisition moves to situation 7 with an
              // empty memo; with "-1" this step is skipped.
              if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sSituacao_ID) == false && sSituacao_ID != "-1")
              {
                objRequisicao.Alterar_Situacao(new clsRequisicao_Compra_Situacao(null) { ID = sSituacao_ID }, String.Empty);
              }

            }
            else
            {
              exErro = new MensagemInformativa_Exception($"Você não possui permissão para supervisionar a requisição [{objRequisicao.Numero}] do requisitante [{objRequisicao.Usuario_Requisitante.Nome}].");
            }

          }
          catch (Exception ex)
          {
            exErro = ex;
          }

          if (bCriou_Conexao == true)
          {
            objConexao.Fechar();
          }

          return exErro;

        }

        #endregion

        /// <summary>
        /// Each call consumes the next value of a database sequence, so values are unique across
        /// callers but can leave gaps when a number goes unused. Errors are thrown, not returned.
        /// </summary>
        public static Int32 Pegar_Proximo_Lote_Grupo(ConexaoSqlClient objConexao = null)
        {

          Boolean bCriou_Conexao = false;

          if (objConexao == null)
          {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            bCriou_Conexao = true;
          }

          // NEXT VALUE FOR advances the sequence even if a surrounding transaction later rolls
          // back.
          var iPonteiro = Convert.ToInt32(objConexao.Pegar_Campo("SELECT NEXT VALUE FOR Sequence_Requisicao_Lote_Grupo", null));

          if (bCriou_Conexao == true)
          {
            objConexao.Fechar();
          }

          return iPonteiro;

        }

        /// <summary>
        /// Pairs a requisition with the online quote item it should be linked to, as input to the
        /// list overload of Vincular_Cotacao_Online. The item ID stays Int32.MinValue until it is
        /// set.
        /// </summary>
        public class Vinculo_Cotacao_Online
        {
          public clsRequisicao_Compra Requisicao_Compra { get; set; } = null;
          public Int32 Cotacao_Online_Item_ID { get; set; } = Int32.MinValue;
        }

        /// <summary>
        /// Reloads the requisition and substitutes its product only when it has no registered
        /// product or its product is disposable. Example: with Produto null, the substitution runs;
        /// with Eh_Produto_Descartavel false, it returns an informative exception and changes
        /// nothing.
        /// </summary>
        public static Exception Substituir_Produto(clsRequisicao_Compra Requisicao_Compra,
                                                   clsProduto objNovoProduto,
                                                   ConexaoSqlClient objConexao = null)
        {

          Boolean bCriou_Conexao = false;
          Exception exErro = null;

          if (objConexao == null)
          {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            bCriou_Conexao = true;
          }

          try
          {

            clsRequisicao_Compra objRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objRequisicao.ID = Requisicao_Compra.ID; objRequisicao.Carregar();

            Boolean bPodeSubstituir = true;
            if (objRequisicao.Produto != null && objRequisicao.Produto.Eh_Produto_Descartavel == false)
            {
              exErro = new MensagemInformativa_Exception("Somente requisições com itens avulsos ou produtos descartáveis (família 999999) podem sofrer substituição.");
              bPodeSubstituir = false;
            }            
          
            if (bPodeSubstituir == true)
            {
              objRequisicao.Substituir_Produto(objNovoProduto);
            }

          }
          catch (Exception ex)
          {
            exErro = ex;
          }

          if (bCriou_Conexao == true)
          {
            objConexao.Fechar();
          }

          return exErro;

        }

        /// <summary>
        /// Links each pair in order and returns the collected errors. If the connection is already
        /// in a transaction, nothing is begun or ended here and the caller decides. Otherwise, with
        /// bCancelar_Lote_Em_Falha true, one transaction wraps the batch, the loop stops at the
        /// first error and everything is rolled back. With it false, each item gets its own
        /// transaction: failed items are rolled back, successes are committed, and the loop
        /// continues.
        /// </summary>
        public static List<Exception> Vincular_Cotacao_Online(List<Vinculo_Cotacao_Online> Vinculos,
                                                              Boolean bPermitir_Revincular = false,
                                                              Boolean bCancelar_Lote_Em_Falha = true,
                                                              ConexaoSqlClient objConexao = null)
        {

          Boolean bCriou_Conexao = false;
          List<Exception> listErros = new List<Exception>();

          if (objConexao == null)
          {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            bCriou_Conexao = true;
          }

          // Captured before any Transacao_Begin here, so a transaction this method starts is not
          // mistaken for the caller's.
          Boolean bControlar_Transacao = !objConexao.Em_Transacao;

          try
          {

            if (bControlar_Transacao == true)
            {
              if (bCancelar_Lote_Em_Falha == true)
              {
                objConexao.Transacao_Begin();
              }
            }

            foreach (var item in Vinculos)
            {

              // Example: a fresh connection with bCancelar false gives true here, one transaction
              // per item; a fresh connection with bCancelar true gives false, and the batch
              // transaction is used instead.
              Boolean bControlar_Transacao_Item = ((bControlar_Transacao == true) && (bCancelar_Lote_Em_Falha == false));
              if (bControlar_Transacao_Item == true)
              {
                objConexao.Transacao_Begin();
              }

              Exception ex = Vincular_Cotacao_Online(item.Requisicao_Compra,
                                                     item.Cotacao_Online_Item_ID,
                                                     bPermitir_Revincular,
                                                     objConexao);
              if (ex != null)
              {

                listErros.Add(ex);

                if (bControlar_Transacao_Item == true)
                {
                  objConexao.Transacao_Rollback();
                }

                if (bCancelar_Lote_Em_Falha == true)
                {
                  // With a caller's transaction the loop still stops at the first error, but
                  // nothing is rolled back here.
                  break;
                }

              }
              else
              {

                if (bControlar_Transacao_Item == true)
                {
                  objConexao.Transacao_Commit(false);
                }

              }

            }

            if (bControlar_Transacao == true)
            {

              if (bCancelar_Lote_Em_Falha == true)
              {

                // Reached after a full loop or a break, so any error in the list means the whole
                // batch is undone.
                if (listErros.Count > 0)
                {
                  objConexao.Transacao_Rollback();
                }
                else
                {
                  objConexao.Transacao_Commit(false);
                }

              }

            }

          }
          catch (Exception ex)
          {

            // This check is also true when the caller began the transaction, so Fechar_e_Rollback
            // runs on that one too.
            if (objConexao.Em_Transacao)
            {
              objConexao.Fechar_e_Rollback();
            }

            listErros.Add(ex);

          }

          if (bCriou_Conexao == true)
          {
            objConexao.Fechar();
          }

          return listErros;

        }

        /// <summary>
        /// Reloads the requisition and the quote item by ID. It refuses with an informative
        /// exception when the item's quote can't be found, the quote is cancelled, or the
        /// requisition already has a purchase order or order item link. Otherwise it links the
        /// item, picks the situation parameter and records a memo. Errors are returned, not thrown,
        /// and no transaction is begun here, so batch callers supply it.
        /// </summary>
        public static Exception Vincular_Cotacao_Online(clsRequisicao_Compra Requisicao_Compra,
                                                        Int32 iCotacao_Online_Item_ID,
                                                        Boolean bPermitir_Revincular = false,
                                                        ConexaoSqlClient objConexao = null)
        {

          Boolean bCriou_Conexao = false;
          Exception exErro = null;

          if (objConexao == null)
          {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            bCriou_Conexao = true;
          }

          try
          {

            clsRequisicao_Compra objRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objRequisicao.ID = Requisicao_Compra.ID; objRequisicao.Carregar();

            clsCotacao_Online_Item objCotacaoOnlineItem = new clsCotacao_Online_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objCotacaoOnlineItem.ID = iCotacao_Online_Item_ID.ToString(); objCotacaoOnlineItem.Carregar();

            clsCotacao_Online objCotacaoOnline = objCotacaoOnlineItem.Cotacao_Online;
            if (objCotacaoOnline == null)
            {

              exErro = new MensagemInformativa_Exception($"Não foi possível localizar a cotação do item informado para a requisição [{objRequisicao.Numero}].");

            }
            else if (objCotacaoOnline.Situacao == clsCotacao_Online.eSituacao.Cancelada)
            {

              exErro = new MensagemInformativa_Exception($"A requisição [{objRequisicao.Numero}] não pôde ser vinculada porque a cotação [{objCotacaoOnline.Numero}] está cancelada.");

            }
            else if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(objRequisicao.Pedido_Compra_Vinculado_Pkey) == false ||
                     CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(objRequisicao.Pedido_Compra_Item_Vinculado_Pkey) == false)
            {

              exErro = new MensagemInformativa_Exception($"A requisição [{objRequisicao.Numero}] já está vinculada a um pedido de compra.");

            }
            else
            {

              // Read before linking, so the memo carries the database server's time, not the
              // client's.
              var dtData_Servidor = objConexao.Pegar_Data_Servidor();

              objCotacaoOnlineItem.Vincular_Requisicao(objRequisicao, bPermitir_Revincular);

              String sSituacao_ID = String.Empty;

              // Four parameters cover the combinations of quote closed (Encerrada) or not and
              // requisition for quotation or for purchase. Example: an open quote with
              // Requisicao_Para_Cotacao false selects
              // ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON.
              if (objCotacaoOnline.Situacao == clsCotacao_Online.eSituacao.Encerrada)
              {
                if (objRequisicao.Requisicao_Para_Cotacao == true)
                {
                  sSituacao_ID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COT_ENCERROU_COTON", "-1").Valor;
                }
                else
                {
                  sSituacao_ID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_ENCERROU_COTON", "-1").Valor;
                }
              }
              else
              {
                if (objRequisicao.Requisicao_Para_Cotacao == true)
                {
                  sSituacao_ID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COT_GEROU_COTON", "-1").Valor;
                }
                else
                {
                  sSituacao_ID = clsParametro.Pegar(objConexao, "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_GEROU_COTON", "-1").Valor;
                }
              }

              // Fills {0} with the quote number and {1} with the server time as day/month/year
              // hours:minutes.
              String sMemoLogStatus = String.Format(cntMemo_Vinculacao_COTON, objCotacaoOnline.Numero, dtData_Servidor.ToString("dd/MM/yyyy HH:mm"));
              // With a configured situation the memo goes with the situation change. Otherwise the
              // memo is still logged on its own, so the link is recorded either way.
              if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(sSituacao_ID) == false && sSituacao_ID != "-1")
              {
                objRequisicao.Alterar_Situacao(new clsRequisicao_Compra_Situacao(null) { ID = sSituacao_ID }, sMemoLogStatus);
              }
              else
              {
                Registrar_Log_Status(objRequisicao.ID, sMemoLogStatus, objConexao);
              }

            }

          }
          catch(Exception ex)
          {
            exErro = ex;
          }

          if (bCriou_Conexao == true)
          {
            objConexao.Fechar();
          }

          return exErro;

        }

        /// <summary>
        /// Unlinks every online quote item listed for the requisition and writes one log entry
        /// naming all their quote numbers. With none linked, it returns an informative exception
        /// and changes nothing. Errors are returned, not thrown.
        /// </summary>
        public static Exception Desvincular_Cotacao_Online(clsRequisicao_Compra Requisicao_Compra,
                                                           ConexaoSqlClient objConexao = null)
        {

          Boolean bCriou_Conexao = false;
          Exception exErro = null;

          if (objConexao == null)
          {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            bCriou_Conexao = true;
          }

          try
          {

            clsRequisicao_Compra objRequisicao = new clsRequisicao_Compra(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objRequisicao.ID = Requisicao_Compra.ID; objRequisicao.Carregar();

            DataTable dtCotacoes = Listar_Cotacoes_Online_Vinculadas(Requisicao_Compra.ID, objConexao);
            if (dtCotacoes.Rows.Count == 0)
            {

              exErro = new MensagemInformativa_Exception($"A requisição [{objRequisicao.Numero}] não possui cotação online vinculada.");

            }
            else
            {

              var dtData_Servidor = objConexao.Pegar_Data_Servidor();

              StringBuilder sbCotacoes = new StringBuilder();
              foreach (DataRow dr in dtCotacoes.Rows)
              {

                clsCotacao_Online_Item objCotacaoOnlineItem = new clsCotacao_Online_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // Only the ID is set, without Carregar, before Desvincular_Requisicao is called.
                objCotacaoOnlineItem.ID = dr["conit_id"].ToString();

                objCotacaoOnlineItem.Desvincular_Requisicao();

                if (sbCotacoes.Length > 0)
                { 
                  sbCotacoes.Append(", ");
                }

                // Example: rows with quote numbers 10 and 12 give "10, 12" in the memo.
                sbCotacoes.Append(dr["ctonl_numero"].ToString());

              }

              Registrar_Log_Status(objRequisicao.ID, String.Format(cntMemo_Desvinculacao_COTON, sbCotacoes.ToString(), dtData_Servidor.ToString("dd/MM/yyyy HH:mm")), objConexao);

            }

          }
          catch (Exception ex)
          {
            exErro = ex;
          }

          if (bCriou_Conexao == true)
          {
            objConexao.Fechar();
          }

          return exErro;

        }

        /// <summary>
        /// Runs the listing procedure and returns a Copy of its first result table, which is
        /// detached from the procedure's DataSet. Errors are thrown, not returned.
        /// </summary>
        public static DataTable Listar_Cotacoes_Online_Vinculadas(Int32 iRequisicao_ID, ConexaoSqlClient objConexao = null)
        {

          Boolean bCriou_Conexao = false;

          if (objConexao == null)
          {
            objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            bCriou_Conexao = true;
          }

          Stored_Procedure sp = new Stored_Procedure("sp_clsRequisicao_Compra_Listar_Cotacoes_Vinculadas");
          sp.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, iRequisicao_ID);
          objConexao.Carregar_Stored_Procedure(sp);

          DataTable dtReturn = sp.Retorno_DataSet.Tables[0].Copy();

          if (bCriou_Conexao == true)
          {
            objConexao.Fechar();
          }

          return dtReturn;

        }

        /// <summary>
        /// In the memo templates, {0} is the order or quote number(s) and {1} is the server time
        /// text.
        /// </summary>
        public const String cntMemo_Vinculacao_PC = @"SISTEMA: Requisição vinculada ao Pedido de Compra {0} em {1}";
        public const String cntMemo_Vinculacao_COTON = @"SISTEMA: Requisição vinculada à Cotação Online {0} em {1}";
        public const String cntMemo_Desvinculacao_COTON = @"SISTEMA: Requisição desvinculada da Cotação Online {0} em {1}";
        /// <summary>
        /// Writes a status log row for the requisition under the current session, using the given
        /// connection as is, without opening or closing it.
        /// </summary>
        private static void Registrar_Log_Status(Int32 iRequisicao_ID, string sObservacoes, ConexaoSqlClient objConexao)
        {
          Stored_Procedure spLog = new Stored_Procedure("sp_clsRequisicao_Compra_Registrar_Log_Status");
          spLog.Adicionar_Parametro("@requ_id", System.Data.SqlDbType.Int, iRequisicao_ID);
          spLog.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
          spLog.Adicionar_Parametro("@rqstl_observacoes", System.Data.SqlDbType.VarChar, sObservacoes);
          objConexao.Executar_Stored_Procedure(spLog);
        }

    }
}

/*
 * Loads one NF-e pre-document and all of its parts from the database, then works with them in four
 * ways. It links the document to an existing third-party note, to a supplier or customer and to
 * purchase-order items. It runs a table-driven set of validation rules that fill a list of
 * criticisms. It turns the document into a third-party fiscal note with payable titles inside one
 * transaction. Carregar_Por_ID must run first: it fills the private fields that the association,
 * validation and generation methods read, and it sets the loaded flag that Preparar_Geracao
 * checks. Most public operations open their own ConexaoSqlClient, point the affected object's
 * Conexao at it, close it afterwards and return any failure as an Exception instead of throwing;
 * the import, delete, notify and recalculation methods at the end rethrow instead. Setters raise
 * PropertyChanged, so after a method rewrites a backing list, callers publish it through the
 * matching Notificar_Alteracao_* method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Linq;
using System.Threading.Tasks;
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using EVRANO.Funcoes;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using BriveVan.Objetos.NFe;
using System.Data;
using CALTARIX.Exceptions;
using BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    /// <summary>
    /// Holds the loaded state of one pre-document for a screen. Private fields are written by
    /// loading, association and installment methods, and public properties are reassigned from
    /// those fields to raise PropertyChanged. Nothing is reset between loads by any method except
    /// Carregar_Por_ID, which rebuilds the header objects and every list.
    /// </summary>
    public class Pre_DFe_NFe_Validador : INotifyPropertyChanged
    {


        #region Propriedades

        /// <summary>
        /// Set to true only at the end of a Carregar_Por_ID whose tasks all finished without a
        /// fault. Preparar_Geracao refuses to generate while it is false, and no method in this
        /// class sets it back to false.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// The pre-document header. It stays null until Carregar_Por_ID runs, and most public
        /// methods test it first and return CampoNaoPreenchido_Exception when it is null. Its
        /// Conexao is borrowed: methods assign a connection to it before calling its writers, and
        /// the loader clears it in finally.
        /// </summary>
        private clsPre_DFe_NFe myPre_DFe_NFe;
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get => myPre_DFe_NFe;
            private set
            {
                myPre_DFe_NFe = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Auto-property, so assigning it raises no PropertyChanged. It is written only in
        /// Carregar_Por_ID and read for the note number, series, emission date and idDest.
        /// </summary>
        public clsPre_DFe_NFe_IDE Pre_DFe_NFe_IDE { get; private set; }

        /// <summary>
        /// Auto-property filled alongside the other header parts by Carregar_Por_ID, whose finally
        /// closes and clears its connection.
        /// </summary>
        public clsPre_DFe_NFe_infProt Pre_DFe_NFe_infProt { get; private set; }

        private clsPre_DFe_NFe_Total myPre_DFe_NFe_Total;
        /// <summary>
        /// Totals read by the invoice match, rules 23 and 26 and generation. Recalcular_Totais
        /// overwrites vProd, vIPI and vNF on this same object in memory without raising
        /// PropertyChanged.
        /// </summary>
        public clsPre_DFe_NFe_Total Pre_DFe_NFe_Total
        {
            get => myPre_DFe_NFe_Total;
            private set
            {
                myPre_DFe_NFe_Total = value;
                NotifyPropertyChanged();
            }
        }

        private clsPre_DFe_NFe_Emit myPre_DFe_NFe_Emit;
        /// <summary>
        /// Issuer block. Its Fornecedor or Cliente, set by Associar_Fornecedor or Associar_Cliente,
        /// decides which validation rules apply, whether items may be linked by order reference,
        /// and whether generation creates payable titles.
        /// </summary>
        public clsPre_DFe_NFe_Emit Pre_DFe_NFe_Emit
        {
            get => myPre_DFe_NFe_Emit;
            private set
            {
                myPre_DFe_NFe_Emit = value;
                NotifyPropertyChanged();
            }
        }

        private clsPre_DFe_NFe_Dest myPre_DFe_NFe_Dest;
        /// <summary>
        /// Recipient block. It is set to null when its load returns false, and the invoice match
        /// and supplier search branch on that null and use the issuer's document and UF instead.
        /// </summary>
        public clsPre_DFe_NFe_Dest Pre_DFe_NFe_Dest
        {
            get => myPre_DFe_NFe_Dest;
            private set
            {
                myPre_DFe_NFe_Dest = value;
                NotifyPropertyChanged();
            }
        }

        private clsPre_DFe_NFe_infAdic myPre_DFe_NFe_infAdic;
        /// <summary>
        /// Additional information block; its infCpl becomes the generated note's Observacoes.
        /// </summary>
        public clsPre_DFe_NFe_infAdic Pre_DFe_NFe_infAdic
        {
            get => myPre_DFe_NFe_infAdic;
            private set
            {
                myPre_DFe_NFe_infAdic = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Item view models of the pre-document. Loading adds them from parallel tasks in
        /// completion order and sorts them by nItem afterwards. Validation, association and
        /// generation iterate this list, and generation reads the first element's warehouse and
        /// movement type, so an empty list makes Preparar_Geracao return an index exception.
        /// </summary>
        private List<Pre_DFe_NFe_Validador_Itens> myItens = new List<Pre_DFe_NFe_Validador_Itens>();
        public List<Pre_DFe_NFe_Validador_Itens> Itens
        {
            get => myItens;
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Installments as issued in the document, sorted by due date after loading. Rules 21 and
        /// 22 compare them with the effective installments, first by count and then pair by pair by
        /// position.
        /// </summary>
        private List<Pre_DFe_NFe_Validador_Cobranca> myCobrancas = new List<Pre_DFe_NFe_Validador_Cobranca>();
        public List<Pre_DFe_NFe_Validador_Cobranca> Cobrancas
        {
            get => myCobrancas;
            private set
            {
                myCobrancas = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Installments that will actually be paid. Every add, update, remove or reset rebuilds
        /// this list from the database. Generation creates one payable title per entry, numbered
        /// from 1 in list order.
        /// </summary>
        private List<Pre_DFe_NFe_Validador_Cobranca_Efetiva> myCobrancas_Efetivas = new List<Pre_DFe_NFe_Validador_Cobranca_Efetiva>();
        public List<Pre_DFe_NFe_Validador_Cobranca_Efetiva> Cobrancas_Efetivas
        {
            get => myCobrancas_Efetivas;
            private set
            {
                myCobrancas_Efetivas = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Output of Validar. It is cleared at the start of each run, refilled by the rule methods,
        /// then sorted by nItem and published through Criticas.
        /// </summary>
        private List<Pre_DFe_NFe_Validador_Criticas> myCriticas = new List<Pre_DFe_NFe_Validador_Criticas>();
        public List<Pre_DFe_NFe_Validador_Criticas> Criticas
        {
            get => myCriticas;
            private set
            {
                myCriticas = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Cost-centre split rows. At generation, each row becomes a rateio entry that is copied
        /// onto every payable title.
        /// </summary>
        private List<Pre_DFe_NFe_Validador_Centro_Custo> myCentros_Custo = new List<Pre_DFe_NFe_Validador_Centro_Custo>();
        public List<Pre_DFe_NFe_Validador_Centro_Custo> Centros_Custo
        {
            get => myCentros_Custo;
            private set
            {
                myCentros_Custo = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Referenced-document records. Generation writes one Fiscal_Document_In_Referenciada row
        /// per entry, pointing either at an own note or at a third-party note.
        /// </summary>
        private List<clsPre_DFe_NFe_C113> myPre_DFe_NFe_C113 = new List<clsPre_DFe_NFe_C113>();
        public List<clsPre_DFe_NFe_C113> Pre_DFe_NFe_C113
        {
            get => myPre_DFe_NFe_C113;
            private set
            {
                myPre_DFe_NFe_C113 = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Complementary-information records. Generation replaces the note's
        /// Fiscal_Document_In_Info_Complementar rows with one row per entry here.
        /// </summary>
        private List<clsPre_DFe_NFe_C110> myPre_DFe_NFe_C110 = new List<clsPre_DFe_NFe_C110>();
        public List<clsPre_DFe_NFe_C110> Pre_DFe_NFe_C110
        {
            get => myPre_DFe_NFe_C110;
            private set
            {
                myPre_DFe_NFe_C110 = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Republished by Notificar_Alteracao_Tipo_de_Coleta. Alterar_Tipo_de_Coleta stores the new
        /// value through Pre_DFe_NFe and does not write this field.
        /// </summary>
        private clsPre_DFe_NFe_Tipo_Coleta myTipo_de_Coleta;
        public clsPre_DFe_NFe_Tipo_Coleta Tipo_de_Coleta
        {
            get => myTipo_de_Coleta;
            private set
            {
                myTipo_de_Coleta = value;
                NotifyPropertyChanged();
            }
        }

        #endregion

        #region Eventos

        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// Raised by every property setter with that property's name.
        /// Notificar_Alteracao_Customizada also raises it with the literal name Customizacao after
        /// it updates the header's customization session and date.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // This method is called by the Set accessor of each property.
        // The CallerMemberName attribute that is applied to the optional propertyName
        // parameter causes the property name of the caller to be substituted as an argument.
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // With no subscribers, the null-conditional call does nothing. Handlers run on the
            // thread that called the setter. In Carregar_Por_ID the publishing setters run after
            // Task.WaitAll, so loading raises these events on the caller's thread rather than on
            // task threads.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanged

        #region Carregar

        /// <summary>
        /// Builds every part of the pre-document with ID sID. Header-level parts each load on their
        /// own task with their own connection. Items, installments, effective installments, cost
        /// centres, C113 and C110 are first listed synchronously through stored procedures on one
        /// shared connection, and then each listed row loads on its own task. After Task.WaitAll
        /// the backing values are published through the setters. Returns null on success or the
        /// AggregateException from WaitAll. Exceptions thrown before the wait, such as a failing
        /// listing procedure, propagate to the caller.
        /// </summary>
        public AggregateException Carregar_Por_ID(string sID)
        {

            // Collects every load task, continuations included, so that one WaitAll covers the
            // whole load.
            List<System.Threading.Tasks.Task<bool>> tasks = new List<Task<bool>>();

            // The header object is created and given its ID before any child, because each child
            // below is pointed at this same instance before its task starts.
            myPre_DFe_NFe = new clsPre_DFe_NFe(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            myPre_DFe_NFe.ID = sID;
            // The method group converts to Func<bool>, so the task's result is Carregar's bool.
            // WaitAll ignores that result; only an exception makes the load fail.
            tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(myPre_DFe_NFe.Carregar));

            Pre_DFe_NFe_IDE = new clsPre_DFe_NFe_IDE(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            // Children share the header instance rather than a copy, and they start loading at
            // once without waiting for the header task to finish.
            Pre_DFe_NFe_IDE.Pre_DFe_NFe = myPre_DFe_NFe;
            tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(Pre_DFe_NFe_IDE.Carregar));

            Pre_DFe_NFe_infProt = new clsPre_DFe_NFe_infProt(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            Pre_DFe_NFe_infProt.Pre_DFe_NFe = myPre_DFe_NFe;
            tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(Pre_DFe_NFe_infProt.Carregar));

            // Issuer and recipient are written through their fields, bypassing the setters, so no
            // PropertyChanged fires for them while the tasks run.
            myPre_DFe_NFe_Emit = new clsPre_DFe_NFe_Emit(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            myPre_DFe_NFe_Emit.Pre_DFe_NFe = myPre_DFe_NFe;
            tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(myPre_DFe_NFe_Emit.Carregar));

            myPre_DFe_NFe_Dest = new clsPre_DFe_NFe_Dest(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            myPre_DFe_NFe_Dest.Pre_DFe_NFe = myPre_DFe_NFe;
            // Unlike the other parts, a false load result here clears the recipient to null, which
            // later makes association use the issuer's CNPJ, CPF and UF. The field is written on a
            // task thread before WaitAll returns.
            tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                bool ret = myPre_DFe_NFe_Dest.Carregar();
                if (!ret)
                    myPre_DFe_NFe_Dest = null;
                return ret;
            }));

            // Total and infAdic are assigned through their setters, so PropertyChanged fires now
            // with objects that are not loaded yet, and fires again after WaitAll when the same
            // objects are reassigned.
            Pre_DFe_NFe_Total = new clsPre_DFe_NFe_Total(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            Pre_DFe_NFe_Total.Pre_DFe_NFe = myPre_DFe_NFe;
            tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(Pre_DFe_NFe_Total.Carregar));

            Pre_DFe_NFe_infAdic = new clsPre_DFe_NFe_infAdic(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            Pre_DFe_NFe_infAdic.Pre_DFe_NFe = myPre_DFe_NFe;
            tasks.Add(System.Threading.Tasks.Task.Factory.StartNew(Pre_DFe_NFe_infAdic.Carregar));

            // Shared connection used only for the synchronous listing calls below. Each row object
            // loads through its own connection, built from the same connection string.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // Adds one task per item row to the same task list, so items load in parallel with
            // everything else.
            _Carregar_Itens(tasks, objConexao, sID);


            Stored_Procedure stpCobrancas;

            // stpCobrancas is reused for every listing below; each call replaces it with a new
            // procedure object and result set.
            myCobrancas = new List<Pre_DFe_NFe_Validador_Cobranca>();
            stpCobrancas = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Carregar_Cobrancas");
            stpCobrancas.Adicionar_Parametro("@pdnfe_dup_pdnfe_id", System.Data.SqlDbType.Int, sID);
            objConexao.Carregar_Stored_Procedure(stpCobrancas);
            // drItem and the object created in each iteration are scoped to that iteration, so
            // every lambda captures its own row and its own object.
            foreach (System.Data.DataRow drItem in stpCobrancas.Retorno_DataSet.Tables[0].Rows)
            {
                Pre_DFe_NFe_Validador_Cobranca cobranca = new Pre_DFe_NFe_Validador_Cobranca(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);

                // Each installment loads on its own task, then closes and drops its private
                // connection before it is added to the shared list.
                tasks.Add(System.Threading.Tasks.Task<bool>.Factory.StartNew(() =>
                {
                    cobranca.Carregar(drItem["pdnfe_dup_id"].ToString());
                    cobranca.Conexao.Fechar();
                    cobranca.Conexao = null;
                    myCobrancas.Add(cobranca);
                    return true;
                }).ContinueWith(t =>
                {
                    // The continuation returns t.Result. If the load threw, reading Result throws
                    // an AggregateException, so the continuation faults as well and WaitAll
                    // reports it. The empty block has no effect on that outcome.
                    if (t.Exception != null)
                    {
                    }
                    return t.Result;
                }));
            }


            // Effective installments need the document's emission date from the listing row, which
            // is passed to Carregar together with the ID.
            myCobrancas_Efetivas = new List<Pre_DFe_NFe_Validador_Cobranca_Efetiva>();
            stpCobrancas = _Pegar_Duplicatas_Efetivas(objConexao, sID);
            foreach (System.Data.DataRow drItem in stpCobrancas.Retorno_DataSet.Tables[0].Rows)
            {
                Pre_DFe_NFe_Validador_Cobranca_Efetiva cobranca_efet = new Pre_DFe_NFe_Validador_Cobranca_Efetiva(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(System.Threading.Tasks.Task<bool>.Factory.StartNew(() =>
                {
                    // Convert.ToDateTime throws on a DBNull emission date. That exception faults
                    // the task and reaches the caller through WaitAll.
                    cobranca_efet.Carregar(drItem["pdnfe_dupef_id"].ToString(), System.Convert.ToDateTime(drItem["pdnfe_ide_dhEmi"]));
                    cobranca_efet.Conexao.Fechar();
                    cobranca_efet.Conexao = null;
                    myCobrancas_Efetivas.Add(cobranca_efet);
                    return true;
                }).ContinueWith(t =>
                {
                    if (t.Exception != null)
                    {
                    }
                    return t.Result;
                }));

            }

            // Cost-centre rows are keyed by pdacc_id and load the same way as the installments.
            myCentros_Custo = new List<Pre_DFe_NFe_Validador_Centro_Custo>();
            stpCobrancas = _Pegar_Centros_Custo(objConexao, sID);
            foreach (System.Data.DataRow drItem in stpCobrancas.Retorno_DataSet.Tables[0].Rows)
            {
                Pre_DFe_NFe_Validador_Centro_Custo centros = new Pre_DFe_NFe_Validador_Centro_Custo(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(System.Threading.Tasks.Task<bool>.Factory.StartNew(() =>
                {
                    centros.Carregar(drItem["pdacc_id"].ToString());
                    centros.Conexao.Fechar();
                    centros.Conexao = null;
                    myCentros_Custo.Add(centros);
                    return true;
                }).ContinueWith(t =>
                {
                    if (t.Exception != null)
                    {
                    }
                    return t.Result;
                }));
            }

            // The C113 listing is keyed by the pre-document ID; each record loads by its own
            // pdnfe_C113_id.
            myPre_DFe_NFe_C113 = new List<clsPre_DFe_NFe_C113>();
            stpCobrancas = _Pegar_C113(objConexao, sID);
            foreach (System.Data.DataRow drItem in stpCobrancas.Retorno_DataSet.Tables[0].Rows)
            {
                clsPre_DFe_NFe_C113 c113 = new clsPre_DFe_NFe_C113(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(System.Threading.Tasks.Task<bool>.Factory.StartNew(() =>
                {
                    // Both referenced-note properties are read while the record's connection is
                    // still open, before it is closed and cleared. Generation reads them again
                    // later to choose which foreign key to write.
                    c113.ID = drItem["pdnfe_C113_id"].ToString();
                    c113.Carregar();
                    clsNota_Fiscal_Propria Nfp = c113.Nota_Fiscal_Propria;
                    clsNota_Fiscal_Terceiros Nft = c113.Nota_Fiscal_Terceiros;
                    c113.Conexao.Fechar();
                    c113.Conexao = null;
                    myPre_DFe_NFe_C113.Add(c113);
                    return true;
                }).ContinueWith(t =>
                {
                    if (t.Exception != null)
                    {
                    }
                    return t.Result;
                }));
            }

            myPre_DFe_NFe_C110 = new List<clsPre_DFe_NFe_C110>();
            stpCobrancas = _Pegar_C110(objConexao, sID);
            foreach (System.Data.DataRow drItem in stpCobrancas.Retorno_DataSet.Tables[0].Rows)
            {
                clsPre_DFe_NFe_C110 c110 = new clsPre_DFe_NFe_C110(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                tasks.Add(System.Threading.Tasks.Task<bool>.Factory.StartNew(() =>
                {
                    // Pre_DFe_NFe here is the property, which returns the header built at the
                    // start of this method.
                    c110.Pre_DFe_NFe = this.Pre_DFe_NFe;
                    // The complementary-information object is created with only its ID, taken from
                    // the listing row, before Carregar runs.
                    c110.Informacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(GlobalUtil.Sessao.Sessao_Atual) { ID = drItem["pdnfe_det_C110_infdf_id"].ToString() };
                    c110.Carregar();
                    clsInformacao_Complementar_Documento_Fiscal newc110 = c110.Informacao_Complementar_Documento_Fiscal;
                    c110.Conexao.Fechar();
                    c110.Conexao = null;
                    myPre_DFe_NFe_C110.Add(c110);
                    return true;
                }).ContinueWith(t =>
                {
                    if (t.Exception != null)
                    {
                    }
                    return t.Result;
                }));
            }
            try
            {
                // Task.WaitAll throws one AggregateException that collects every faulted task.
                // When it throws, nothing below in the try runs: no list is sorted or published,
                // and myCarregado stays false.
                Task[] tks = tasks.ToArray();
                Task.WaitAll(tks);

                // Publishing step: these setters raise PropertyChanged on the caller's thread now
                // that all tasks are done. Pre_DFe_NFe_Dest is not reassigned here, so loading
                // raises no event for it.
                Pre_DFe_NFe = myPre_DFe_NFe;
                Pre_DFe_NFe_Emit = myPre_DFe_NFe_Emit;
                Pre_DFe_NFe_Total = myPre_DFe_NFe_Total;
                Pre_DFe_NFe_infAdic = myPre_DFe_NFe_infAdic;


                // Tasks add entries in completion order, so the issued installments are sorted
                // here by due date. Rule 22 pairs this list with the effective list by index and
                // depends on both orders.
                myCobrancas.Sort(delegate (Pre_DFe_NFe_Validador_Cobranca x, Pre_DFe_NFe_Validador_Cobranca y)
                {
                    return x.GridCol_dVenc.CompareTo(y.GridCol_dVenc);
                });

                // Effective installments are sorted by due date for the same index pairing in rule
                // 22.
                myCobrancas_Efetivas.Sort(delegate (Pre_DFe_NFe_Validador_Cobranca_Efetiva x, Pre_DFe_NFe_Validador_Cobranca_Efetiva y)
                {
                    return x.GridCol_Vencimento.CompareTo(y.GridCol_Vencimento);
                });

                // The item sort parses nItem as Int16. A non-numeric value, or one above 32767,
                // throws, and the catch lets loading continue with the list unsorted or only
                // partly sorted.
                try
                {
                    myItens.Sort(delegate (Pre_DFe_NFe_Validador_Itens x, Pre_DFe_NFe_Validador_Itens y)
                    {
                        return System.Convert.ToInt16(x.GridCol_nItem).CompareTo(System.Convert.ToInt16(y.GridCol_nItem));
                    });
                }
                catch
                {

                }

                // Items, installments and effective installments are published only after sorting,
                // so listeners see them in their final order.
                Notificar_Alteracao_nos_Itens();
                Cobrancas = myCobrancas;
                Notificar_Alteracao_nas_Cobrancas_Efetivas();

                // Reached only when every task finished without a fault; Preparar_Geracao depends
                // on this flag.
                myCarregado = true;

                return null;
            }
            catch (AggregateException aex)
            {
                // A faulted load is returned rather than thrown. The header properties that use
                // setters keep whatever their tasks produced.
                return aex;
            }
            finally
            {
                // Runs on both success and failure. It closes the listing connection and the
                // header-level parts' connections, then clears them. Row objects already closed
                // their own connections inside their tasks.
                objConexao.Fechar();
                myPre_DFe_NFe.Conexao.Fechar();
                myPre_DFe_NFe.Conexao = null;
                Pre_DFe_NFe_IDE.Conexao.Fechar();
                Pre_DFe_NFe_IDE.Conexao = null;
                Pre_DFe_NFe_infProt.Conexao.Fechar();
                Pre_DFe_NFe_infProt.Conexao = null;
                myPre_DFe_NFe_Emit.Conexao.Fechar();
                myPre_DFe_NFe_Emit.Conexao = null;
                Pre_DFe_NFe_Total.Conexao.Fechar();
                Pre_DFe_NFe_Total.Conexao = null;
                Pre_DFe_NFe_infAdic.Conexao.Fechar();
                Pre_DFe_NFe_infAdic.Conexao = null;
            }
        }

        /// <summary>
        /// Reloads the items synchronously on the caller's connection, replacing myItens without
        /// raising PropertyChanged; call Notificar_Alteracao_nos_Itens afterwards. Pre_DFe_NFe must
        /// already be loaded, since its ID selects the rows.
        /// </summary>
        public void Recarregar_Itens(ConexaoSqlClient objConexao)
        {
            _Carregar_Itens(null, objConexao, Pre_DFe_NFe.ID);
        }

        /// <summary>
        /// Lists the item rows of sID on objConexao and loads each one. With a task list, every
        /// item loads on its own task and is added when that task completes. With null, items load
        /// one by one in row order on the calling thread. Either way, each item's private
        /// connection is closed and cleared after its load.
        /// </summary>
        private void _Carregar_Itens(List<System.Threading.Tasks.Task<bool>> tasks, ConexaoSqlClient objConexao, string sID)
        {
            // Replaces the field rather than clearing it. A list already published through Itens
            // keeps its old contents until Itens is reassigned.
            myItens = new List<Pre_DFe_NFe_Validador_Itens>();
            Stored_Procedure stpItens = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Carregar_Itens");
            stpItens.Adicionar_Parametro("@pdnfe_det_pdnfe_id", System.Data.SqlDbType.Int, sID);
            objConexao.Carregar_Stored_Procedure(stpItens);
            foreach (System.Data.DataRow drItem in stpItens.Retorno_DataSet.Tables[0].Rows)
            {
                Pre_DFe_NFe_Validador_Itens item = new Pre_DFe_NFe_Validador_Itens(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                // A null task list means synchronous loading; Carregar_Por_ID passes its list and
                // Recarregar_Itens passes null.
                if (tasks != null)
                {
                    tasks.Add(System.Threading.Tasks.Task<bool>.Factory.StartNew(() =>
                    {
                        item.Carregar(drItem["pdnfe_det_id"].ToString());
                        item.Conexao.Fechar();
                        item.Conexao = null;
                        myItens.Add(item);
                        return true;
                    }).ContinueWith(t =>
                    {
                        if (t.Exception != null)
                        {
                        }
                        return t.Result;
                    }));
                }
                else
                {
                    // On the synchronous path, a load exception propagates out of Recarregar_Itens
                    // and leaves myItens partly filled.
                    item.Carregar(drItem["pdnfe_det_id"].ToString());
                    item.Conexao.Fechar();
                    item.Conexao = null;
                    myItens.Add(item);
                }
            }
        }

        /// <summary>
        /// Runs the effective-installment listing for sID and returns the procedure, whose
        /// Tables[0] holds pdnfe_dupef_id and pdnfe_ide_dhEmi for each row. Used by the loader, the
        /// order import and every installment method.
        /// </summary>
        private Stored_Procedure _Pegar_Duplicatas_Efetivas(ConexaoSqlClient objConexao, string sID)
        {
            Stored_Procedure stpEfetivas = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Carregar_Cobrancas_Efetivas");
            stpEfetivas.Adicionar_Parametro("@pdnfe_dupef_pdnfe_id", System.Data.SqlDbType.Int, sID);
            objConexao.Carregar_Stored_Procedure(stpEfetivas);
            return stpEfetivas;
        }

        /// <summary>
        /// Runs the cost-centre listing for sID; callers read pdacc_id from Tables[0].
        /// </summary>
        private Stored_Procedure _Pegar_Centros_Custo(ConexaoSqlClient objConexao, string sID)
        {
            Stored_Procedure stpCentrosCusto = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Pegar_Centros_Custo");
            stpCentrosCusto.Adicionar_Parametro("@pdacc_pdnfe_id", System.Data.SqlDbType.Int, sID);
            objConexao.Carregar_Stored_Procedure(stpCentrosCusto);
            return stpCentrosCusto;
        }

        /// <summary>
        /// Runs the C113 listing for sID; the loader reads pdnfe_C113_id from Tables[0].
        /// </summary>
        private Stored_Procedure _Pegar_C113(ConexaoSqlClient objConexao, string sID)
        {
            Stored_Procedure proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Pegar_C113");
            proc.Adicionar_Parametro("@pdnfe_C113_pdnfe_id", System.Data.SqlDbType.Int, sID);
            objConexao.Carregar_Stored_Procedure(proc);
            return proc;
        }

        /// <summary>
        /// Runs the C110 listing for sID; the loader reads pdnfe_det_C110_infdf_id from Tables[0].
        /// </summary>
        private Stored_Procedure _Pegar_C110(ConexaoSqlClient objConexao, string sID)
        {
            Stored_Procedure proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Pegar_C110");
            proc.Adicionar_Parametro("@pdnfe_det_C110_pdnfe_id", System.Data.SqlDbType.Int, sID);
            objConexao.Carregar_Stored_Procedure(proc);
            return proc;
        }

        /// <summary>
        /// Reassigns the property from its own backing field so that the setter raises
        /// PropertyChanged. This is needed after any method writes myItens directly.
        /// </summary>
        public void Notificar_Alteracao_nos_Itens()
        {

            Itens = myItens;
        }

        /// <summary>
        /// Publishes myCriticas; Validar calls it once all rules have run.
        /// </summary>
        public void Notificar_Alteracao_nas_Criticas()
        {
            Criticas = myCriticas;

        }

        /// <summary>
        /// Publishes the effective-installment list after it has been rebuilt.
        /// </summary>
        public void Notificar_Alteracao_nas_Cobrancas_Efetivas()
        {
            Cobrancas_Efetivas = myCobrancas_Efetivas;
        }

        /// <summary>
        /// Raises PropertyChanged for Tipo_de_Coleta with the value currently held in its field.
        /// </summary>
        public void Notificar_Alteracao_Tipo_de_Coleta()
        {
            Tipo_de_Coleta = myTipo_de_Coleta;
        }


        #endregion Carregar

        #region Associar


        /// <summary>
        /// Matches the invoice first. When no invoice is linked, it then links the issuer and items
        /// by order reference. Each step returns the first error it meets. When an invoice is
        /// linked, the issuer and item steps are skipped and the invoice step's result is returned.
        /// Ignorar_Ja_Associados keeps the items already linked to an order item (the import path);
        /// false links them again by order reference.
        /// </summary>
        public Exception Associar_Completo(bool Ignorar_Ja_Associados = false)
        {
            // The invoice match runs first. Its result is overwritten whenever no note ends up
            // linked, so an error from Associar_Nota_Fiscal is returned only when the header
            // already has a third-party note.
            Exception ret = Associar_Nota_Fiscal();
            // With a linked third-party note, issuer and items are left as they are and the
            // invoice step's result is returned.
            if (myPre_DFe_NFe.Nota_Fiscal_Terceiros == null)
            {
                ret = Associar_Emitente();
                if (ret == null)
                {
                    // Items are linked only after the issuer, because the order-reference step
                    // needs a Fornecedor. An issuer that matched only a customer therefore gets
                    // the order-reference step's "Somente documentos..." exception here.
                    ret = this.Associar_Itens_por_xPed_nItemPed(Ignorar_Ja_Associados);
                    if (ret != null)
                        return ret;

                    // Associar_Itens_por_Mascara returns null without doing anything, so this step
                    // passes every time.
                    ret = this.Associar_Itens_por_Mascara(true);
                    if (ret != null)
                        return ret;

                    if (ret != null)
                        return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Looks for an existing third-party note matching this document: first by access key,
        /// number and total, then by series, number and total. The first returned row is accepted
        /// only when its document and UF equal the values taken from the recipient, or from the
        /// issuer when there is no recipient. An accepted row is linked to the header through
        /// Associar_Nota_Fiscal_Terceiros. Returns null whether or not a match was linked, or the
        /// caught exception.
        /// </summary>
        public Exception Associar_Nota_Fiscal()
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            if (this.myPre_DFe_NFe_Emit == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Emit");

            try
            {
                // When a match is linked, this connection is handed to the header and to the new
                // note object. It is closed at the end of the try.
                ConexaoSqlClient objCon_NF = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Associar_Nota_Fiscal_Por_Chave");
                proc.Adicionar_Parametro("@fiin_nfe_chave_acesso", SqlDbType.VarChar, Pre_DFe_NFe.chNFe);
                proc.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, Pre_DFe_NFe_IDE.nNf);
                proc.Adicionar_Parametro("@fiin_valu", SqlDbType.Decimal, Pre_DFe_NFe_Total.vNF);
                objCon_NF.Carregar_Stored_Procedure(proc);

                // Falls back to the series-and-number search only when the access-key search
                // returned no row.
                if (proc.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Associar_Nota_Fiscal_Por_Numero");
                    proc.Adicionar_Parametro("@fiin_type", SqlDbType.VarChar, Pre_DFe_NFe_IDE.serie);
                    proc.Adicionar_Parametro("@fiin_code", SqlDbType.VarChar, Pre_DFe_NFe_IDE.nNf);
                    proc.Adicionar_Parametro("@fiin_valu", SqlDbType.Decimal, Pre_DFe_NFe_Total.vNF);
                    objCon_NF.Carregar_Stored_Procedure(proc);
                }


                if (proc.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    // Both sides of the comparison below pass through CALTARIX_Pegar_Numeros. Only
                    // the first row of whichever query returned rows is examined.
                    string sDocu_01 = proc.Retorno_DataSet.Tables[0].Rows[0]["Docu_01"].ToString().CALTARIX_Pegar_Numeros();
                    string sDoct_02 = string.Empty;
                    if (myPre_DFe_NFe_Dest != null)
                    {
                        if (!myPre_DFe_NFe_Dest.CNPJ.IsNullOrWhiteSpace())
                            sDoct_02 = Pre_DFe_NFe_Emit.CNPJ.CALTARIX_Pegar_Numeros();
                        else if (!Pre_DFe_NFe_Emit.CPF.IsNullOrWhiteSpace())
                            sDoct_02 = myPre_DFe_NFe_Dest.CPF.CALTARIX_Pegar_Numeros();
                    }
                    else
                    {
                        if (!Pre_DFe_NFe_Emit.CNPJ.IsNullOrWhiteSpace())
                            sDoct_02 = Pre_DFe_NFe_Emit.CNPJ.CALTARIX_Pegar_Numeros();
                        else if (!Pre_DFe_NFe_Emit.CPF.IsNullOrWhiteSpace())
                            sDoct_02 = Pre_DFe_NFe_Emit.CPF.CALTARIX_Pegar_Numeros();
                    }

                    string sUF = proc.Retorno_DataSet.Tables[0].Rows[0]["UF"].ToString();

                    // A link needs both the document string and the UF from the query row to
                    // match. With a recipient, the recipient's UF is compared; otherwise the
                    // issuer's UF is.
                    if (myPre_DFe_NFe_Dest != null)
                    {
                        if (sDocu_01 == sDoct_02 && sUF == myPre_DFe_NFe_Dest.ender_UF)
                        {
                            // The header's Conexao is set to this connection before
                            // Associar_Nota_Fiscal_Terceiros is called, the pattern every write in
                            // this class follows.
                            myPre_DFe_NFe.Conexao = objCon_NF;




                            // Only fiin_id from the query row is set on the new note object, which
                            // is created on the same connection.
                            myPre_DFe_NFe.Associar_Nota_Fiscal_Terceiros(new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, objCon_NF)
                            {
                                ID = System.Convert.ToInt32(proc.Retorno_DataSet.Tables[0].Rows[0]["fiin_id"]),
                            });
                        }
                    }
                    else
                    {
                        if (sDocu_01 == sDoct_02 && sUF == myPre_DFe_NFe_Emit.ender_UF)
                        {
                            myPre_DFe_NFe.Conexao = objCon_NF;




                            myPre_DFe_NFe.Associar_Nota_Fiscal_Terceiros(new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, objCon_NF)
                            {
                                ID = System.Convert.ToInt32(proc.Retorno_DataSet.Tables[0].Rows[0]["fiin_id"]),
                            });
                        }
                    }




                }
                // Reached whether or not a note was linked, so a search that found nothing also
                // returns null.
                objCon_NF.Fechar();

                return null;
            }
            catch (Exception ex)
            {

                return ex;
            }
        }

        /// <summary>
        /// Tries the supplier register first. Only when that step returns no error and the issuer
        /// still has no Fornecedor does it try the customer register. Needs a loaded header and
        /// issuer, and the issuer must have a CNPJ or a CPF.
        /// </summary>
        public Exception Associar_Emitente()
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            if (this.myPre_DFe_NFe_Emit == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Emit");

            if (myPre_DFe_NFe_Emit.CNPJ.IsNullOrWhiteSpace() &&
                myPre_DFe_NFe_Emit.CPF.IsNullOrWhiteSpace())
                return new Exception("CNPJ e CPF indefinidos no documento");


            // An error from the supplier step is returned as is, and the customer step is skipped.
            Exception exErro = Associar_Fornecedor();


            // A supplier found, either directly or through a purchase order, stops the search; a
            // customer is looked up only when both supplier routes found nothing.
            if (exErro is null && myPre_DFe_NFe_Emit.Fornecedor is null)
            {
                exErro = Associar_Cliente();
            }


            return exErro;
        }

        /// <summary>
        /// Finds the supplier by CNPJ, or by CPF when there is no CNPJ. It uses the recipient's
        /// document when a recipient was loaded and the issuer's otherwise. If no supplier has that
        /// document, it scans the items for the first one whose xPed and the digits of nItemPed
        /// load a purchase-order item, and it takes that order's supplier. Returns null also when
        /// neither search found anything, leaving Fornecedor null.
        /// </summary>
        public Exception Associar_Fornecedor()
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            if (this.myPre_DFe_NFe_Emit == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Emit");

            if (myPre_DFe_NFe_Emit.CNPJ.IsNullOrWhiteSpace() &&
                myPre_DFe_NFe_Emit.CPF.IsNullOrWhiteSpace())
                return new Exception("CNPJ e CPF indefinidos no documento");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsFornecedor objFornecedor = new clsFornecedor(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The guard above tests the issuer's CNPJ and CPF, but with a recipient loaded the
                // lookup key comes from the recipient.
                if (myPre_DFe_NFe_Dest != null)
                {
                    if (!myPre_DFe_NFe_Dest.CNPJ.IsNullOrWhiteSpace())  // Elegibilidade por DESTINATARIO
                        objFornecedor.CNPJ = myPre_DFe_NFe_Dest.CNPJ;
                    else if (!myPre_DFe_NFe_Dest.CPF.IsNullOrWhiteSpace())
                        objFornecedor.CPF = myPre_DFe_NFe_Dest.CPF;
                }
                else
                {
                    if (!myPre_DFe_NFe_Emit.CNPJ.IsNullOrWhiteSpace())   // Elegibilidade por EMITENTE
                        objFornecedor.CNPJ = myPre_DFe_NFe_Emit.CNPJ;
                    else if (!myPre_DFe_NFe_Emit.CPF.IsNullOrWhiteSpace())
                        objFornecedor.CPF = myPre_DFe_NFe_Emit.CPF;
                }

                // A supplier found by document wins; the order-reference scan runs only when this
                // load returns false.
                if (objFornecedor.Carregar_Por_CPF_CNPJ())
                {
                    myPre_DFe_NFe_Emit.Conexao = objConexao;
                    // An issuer that already has a supplier keeps it. The setter still runs, so
                    // listeners refresh either way.
                    if (myPre_DFe_NFe_Emit.Fornecedor == null)
                    {
                        myPre_DFe_NFe_Emit.Associar_Fornecedor(objFornecedor);
                    }
                    Pre_DFe_NFe_Emit = myPre_DFe_NFe_Emit;
                }
                else
                {

                    // Each visited item is pointed at this method's connection before its order
                    // reference is tried.
                    foreach (Pre_DFe_NFe_Validador_Itens pdii in myItens)
                    {
                        pdii.Conexao = objConexao;

                        // The digit string is converted with Convert.ToInt32, so leading zeros are
                        // dropped: "0010" becomes 10. A value above 2147483647 overflows, and the
                        // catch returns the OverflowException.
                        string sNumeros = pdii.Pre_DFe_NFe_Det_Prod.nItemPed.CALTARIX_Pegar_Numeros();
                        if (!pdii.Pre_DFe_NFe_Det_Prod.xPed.IsNullOrWhiteSpace() && !sNumeros.IsNullOrWhiteSpace())
                        {
                            clsPedido_Compra_Item objPedido_Compra_Item = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            // Passes null as the third argument, where
                            // Associar_Itens_por_xPed_nItemPed passes the issuer's supplier.
                            if (objPedido_Compra_Item.Carregar_Por_xPed_nItemPed(
                                pdii.Pre_DFe_NFe_Det_Prod.xPed,
                                System.Convert.ToInt32(sNumeros),
                                null))
                            {



                                myPre_DFe_NFe_Emit.Conexao = objConexao;
                                myPre_DFe_NFe_Emit.Associar_Fornecedor(objPedido_Compra_Item.Pedido_Compra.Fornecedor);
                                Pre_DFe_NFe_Emit = myPre_DFe_NFe_Emit;
                                // The first item whose order reference resolves decides the
                                // supplier; later items are not examined.
                                break;
                            }
                        }
                    }

                }
                // The issuer's connection is cleared and this connection is closed on every path
                // that completes without an exception, whether or not a supplier was found.
                myPre_DFe_NFe_Emit.Conexao = null;
                objConexao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Looks up the issuer's CNPJ, or its CPF when there is no CNPJ, in the customer register
        /// and links the customer to the issuer when found. Unlike the supplier search, the
        /// recipient is not consulted. Returns null whether or not a customer was found.
        /// </summary>
        public Exception Associar_Cliente()
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            if (this.myPre_DFe_NFe_Emit == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe_Emit");

            if (myPre_DFe_NFe_Emit.CNPJ.IsNullOrWhiteSpace() &&
                myPre_DFe_NFe_Emit.CPF.IsNullOrWhiteSpace())
                return new Exception("CNPJ e CPF indefinidos no documento");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsCliente objCliente = new clsCliente(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // CNPJ takes priority; CPF is used only when the CNPJ is blank.
                if (!myPre_DFe_NFe_Emit.CNPJ.IsNullOrWhiteSpace())   // Elegibilidade por EMITENTE
                    objCliente.CNPJ = myPre_DFe_NFe_Emit.CNPJ;
                else if (!myPre_DFe_NFe_Emit.CPF.IsNullOrWhiteSpace())
                    objCliente.CPF = myPre_DFe_NFe_Emit.CPF;

                // When no customer matches, nothing changes and no PropertyChanged is raised.
                if (objCliente.Carregar_Por_CPF_CNPJ())
                {
                    myPre_DFe_NFe_Emit.Conexao = objConexao;
                    myPre_DFe_NFe_Emit.Associar_Cliente(objCliente);
                    Pre_DFe_NFe_Emit = myPre_DFe_NFe_Emit;
                }
                objConexao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Links each item whose xPed and nItemPed locate an item of the issuer supplier's purchase
        /// orders. The match sets the order item, its product and the order's movement type on the
        /// item. All links run in one transaction that is committed before the notifications. The
        /// first matched order then supplies header parameters through
        /// Importar_Parametros_de_Pedido_de_Compra, which also reloads cost centres and effective
        /// installments.
        /// </summary>
        public Exception Associar_Itens_por_xPed_nItemPed(bool Ignorar_Ja_Associados)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            // Read through the property, outside the try; if the issuer itself is null, this line
            // throws instead of returning.
            if (this.Pre_DFe_NFe_Emit.Fornecedor == null)
                return new Exception("Somente documentos vinculados a FORNECEDOR poder fazer associação com xPed e nItemPed");

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                clsPedido_Compra objPC = null;
                foreach (Pre_DFe_NFe_Validador_Itens pdii in myItens)
                {
                    // With Ignorar_Ja_Associados false, every item is processed. With true, only
                    // items whose Det has no Pedido_Compra_Item yet are processed. Example: items
                    // A (linked) and B (not linked) with true means only B is looked up.
                    if (Ignorar_Ja_Associados == false || pdii.Pre_DFe_NFe_Det.Pedido_Compra_Item == null)
                    {
                        // Each processed item is pointed at the transaction's connection before
                        // its Associar_* calls.
                        pdii.Conexao = objConexao;
                        string sNumeros = pdii.Pre_DFe_NFe_Det_Prod.nItemPed.CALTARIX_Pegar_Numeros();
                        if (!pdii.Pre_DFe_NFe_Det_Prod.xPed.IsNullOrWhiteSpace() && !sNumeros.IsNullOrWhiteSpace())
                        {
                            clsPedido_Compra_Item objPedido_Compra_Item = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            if (objPedido_Compra_Item.Carregar_Por_xPed_nItemPed(
                                pdii.Pre_DFe_NFe_Det_Prod.xPed,
                                System.Convert.ToInt32(sNumeros),
                                Pre_DFe_NFe_Emit.Fornecedor))
                            {
                                pdii.Pre_DFe_NFe_Det.Associar_Pedido_Compra_Item(objPedido_Compra_Item);
                                pdii.Pre_DFe_NFe_Det.Associar_Produto(objPedido_Compra_Item.Produto);
                                pdii.Pre_DFe_NFe_Det.Associar_Tipo_Movimento(objPedido_Compra_Item.Pedido_Compra.Tipo_Movimento);
                                // Only the first matched order is kept. Items that match other
                                // orders are still linked, but they do not supply header
                                // parameters.
                                if (objPC == null)
                                    objPC = objPedido_Compra_Item.Pedido_Compra;
                            }
                        }
                    }
                }

                // Commit and close happen before the order import, which opens its own connection,
                // so that import is not part of this transaction.
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();
                if (objPC != null)
                {
                    Importar_Parametros_de_Pedido_de_Compra(objPC);
                    Notificar_Alteracao_nas_Cobrancas_Efetivas();
                    Pre_DFe_NFe = myPre_DFe_NFe;
                }

                Notificar_Alteracao_nos_Itens();

                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only when a transaction is still open, then returns the exception
                // instead of throwing.
                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                return ex;
            }
        }

        /// <summary>
        /// Applies the order's parameters to the header through the header's own method. It then
        /// reloads the cost centres and rebuilds the effective-installment list from the database
        /// on the same connection, loading each row synchronously. No PropertyChanged is raised for
        /// these lists; Associar_Itens_por_xPed_nItemPed publishes the effective installments
        /// afterwards.
        /// </summary>
        public Exception Importar_Parametros_de_Pedido_de_Compra(clsPedido_Compra objPedido_Compra)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The header borrows this connection for the import.
                myPre_DFe_NFe.Conexao = objConexao;
                myPre_DFe_NFe.Importar_Parametros_de_Pedido_de_Compra(objPedido_Compra);
                _Carregar_Centros_Custo(objConexao);

                // Same rebuild as _Carregar_Cobrancas_Efetivas, written inline. The rows stay in
                // the procedure's order and are not re-sorted by due date.
                myCobrancas_Efetivas = new List<Pre_DFe_NFe_Validador_Cobranca_Efetiva>();

                Stored_Procedure stpEfetivas = _Pegar_Duplicatas_Efetivas(objConexao, myPre_DFe_NFe.ID);
                foreach (System.Data.DataRow drItem in stpEfetivas.Retorno_DataSet.Tables[0].Rows)
                {
                    Pre_DFe_NFe_Validador_Cobranca_Efetiva cobranca_efet = new Pre_DFe_NFe_Validador_Cobranca_Efetiva(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    cobranca_efet.Carregar(drItem["pdnfe_dupef_id"].ToString(), System.Convert.ToDateTime(drItem["pdnfe_ide_dhEmi"]));
                    myCobrancas_Efetivas.Add(cobranca_efet);
                }

                objConexao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                objConexao.Fechar();
                return ex;
            }
        }

        /// <summary>
        /// Returns null immediately. Associar_Completo calls it with true after the order-reference
        /// step.
        /// </summary>
        public Exception Associar_Itens_por_Mascara(bool Ignorar_Ja_Associados)
        {
            return null;
        }


        #endregion Associar

        #region Validar

        /// <summary>
        /// Realiza a validação sistêmica no documento
        /// </summary>
        /// <returns></returns>
        public AggregateException Validar()
        {
            // Loads the rule list from sp_Pre_DFe_NFe_Validador_Validar_Pegar_Criticas. Each row
            // carries an ID, a severity and a message template. Rules run in row order, and each
            // one appends to myCriticas. Some rules also pass items to Conferir(false), so later
            // rules see the items in that state. The criticisms are then sorted and published, and
            // the items are republished as well.
            Stored_Procedure stpmsg;
            ConexaoSqlClient objConexao;
            try
            {
                // Clear keeps the same list object, so Criticas still refers to it; the setter
                // call at the end raises the event.
                myCriticas.Clear();
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                stpmsg = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Validar_Pegar_Criticas");
                objConexao.Carregar_Stored_Procedure(stpmsg);
                objConexao.Fechar();
            }
            catch (AggregateException aex)
            {
                // Only an AggregateException is turned into a return value here. Any other
                // exception from reading the rules propagates to the caller.
                return aex;
            }

            foreach (DataRow drMsgiD in stpmsg.Retorno_DataSet.Tables[0].Rows)
            {
                // IDs are compared as strings. A row whose ID has no case here, such as 19 or 20,
                // is skipped without a criticism.
                switch (drMsgiD["pdnfe_valid_id"].ToString())
                {
                    case "1":
                        Validar_MsgID_001(drMsgiD);
                        break;
                    case "2":
                        Validar_MsgID_002(drMsgiD);
                        break;
                    case "3":
                        Validar_MsgID_003(drMsgiD);
                        break;
                    case "4":
                        Validar_MsgID_004(drMsgiD);
                        break;
                    case "5":
                        Validar_MsgID_005(drMsgiD);
                        break;
                    case "6":
                        Validar_MsgID_006(drMsgiD);
                        break;
                    case "7":
                        Validar_MsgID_007(drMsgiD);
                        break;
                    case "8":
                        Validar_MsgID_008(drMsgiD);
                        break;
                    case "9":
                        Validar_MsgID_009(drMsgiD);
                        break;
                    case "10":
                        Validar_MsgID_010(drMsgiD);
                        break;
                    case "11":
                        Validar_MsgID_011(drMsgiD);
                        break;
                    case "12":
                        Validar_MsgID_012(drMsgiD);
                        break;
                    case "13":
                        Validar_MsgID_013(drMsgiD);
                        break;
                    case "14":
                        Validar_MsgID_014(drMsgiD);
                        break;
                    case "15":
                        Validar_MsgID_015(drMsgiD);
                        break;
                    case "16":
                        Validar_MsgID_016(drMsgiD);
                        break;
                    case "17":
                        Validar_MsgID_017(drMsgiD);
                        break;
                    case "18":
                        Validar_MsgID_018(drMsgiD);
                        break;
                    case "21":
                        Validar_MsgID_021(drMsgiD);
                        break;
                    case "22":
                        Validar_MsgID_022(drMsgiD);
                        break;
                    case "23":
                        Validar_MsgID_023(drMsgiD);
                        break;
                    case "24":
                        Validar_MsgID_024(drMsgiD);
                        break;
                    case "25":
                        Validar_MsgID_025(drMsgiD);
                        break;
                    case "26":
                        Validar_MsgID_026(drMsgiD);
                        break;
                }
            }

            // String comparison: document-level criticisms, which have an empty nItem, come first,
            // and nItem values order as text, so "10" sorts before "2".
            myCriticas.Sort(delegate (Pre_DFe_NFe_Validador_Criticas x, Pre_DFe_NFe_Validador_Criticas y)
            {
                return x.GridCol_nItem.CompareTo(y.GridCol_nItem);
            });

            // Items are republished because several rules may have changed their checked state.
            Notificar_Alteracao_nas_Criticas();
            Notificar_Alteracao_nos_Itens();

            return null;
        }

        /// <summary>
        /// Verifica se houve associação de fornecedor e do tipo de pessoa para ser Fornecedor Físico associado
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_001(DataRow drMsgiD)
        {
            // Raised once when the issuer has neither a supplier nor a customer. The message
            // template is used as stored, with no placeholders. A null issuer throws here, out of
            // Validar.
            if (myPre_DFe_NFe_Emit.Fornecedor == null && myPre_DFe_NFe_Emit.Cliente == null)
            {
                Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                critica.GridCol_Critica = drMsgiD["pdnfe_valid_mensagem"].ToString();
                // Document-level criticism: the item columns are empty strings, which also places
                // it ahead of item criticisms after the sort.
                critica.GridCol_Det_ID = string.Empty;
                critica.GridCol_nItem = string.Empty;
                critica.GridCol_cProd = string.Empty;
                critica.GridCol_xProd = string.Empty;
                critica.GridCol_Nosso_Codigo = string.Empty;
                critica.GridCol_Nossa_Descricao = string.Empty;
                myCriticas.Add(critica);
            }
        }

        /// <summary>
        /// Verifica se não houve duplicidade de CNPJ no cadastro de Fornecedor Pessoa Juridica
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_002(DataRow drMsgiD)
        {
            // Applies only to a supplier of legal-person type. The procedure returns the supplier
            // rows that share the issuer's CNPJ.
            if (myPre_DFe_NFe_Emit.Fornecedor != null && myPre_DFe_NFe_Emit.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Juridica)
            {
                ConexaoSqlClient objCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Stored_Procedure proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Validar_MsgID_002");
                proc.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myPre_DFe_NFe_Emit.CNPJ);
                objCon.Carregar_Stored_Procedure(proc);
                // The connection is closed before the rows are read; the results stay in the
                // procedure's DataSet.
                objCon.Fechar();
                // Two or more rows mean a duplicate. The CNPJ fills {0}, and the codes of the
                // first two rows fill {1} and {2}. With three duplicates, only the first two are
                // named.
                if (proc.Retorno_DataSet.Tables[0].Rows.Count > 1)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), myPre_DFe_NFe_Emit.CNPJ, proc.Retorno_DataSet.Tables[0].Rows[0]["dist_code"], proc.Retorno_DataSet.Tables[0].Rows[1]["dist_code"]);
                    critica.GridCol_Det_ID = string.Empty;
                    critica.GridCol_nItem = string.Empty;
                    critica.GridCol_cProd = string.Empty;
                    critica.GridCol_xProd = string.Empty;
                    critica.GridCol_Nosso_Codigo = string.Empty;
                    critica.GridCol_Nossa_Descricao = string.Empty;
                    myCriticas.Add(critica);
                }
            }
        }

        /// <summary>
        /// Verifica se não houve duplicidade de CPF no cadastro de Fornecedor físico
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_003(DataRow drMsgiD)
        {
            // Same check as rule 2 for a supplier of natural-person type, keyed by the issuer's
            // CPF, with the message filled from the first two dist_code values.
            if (myPre_DFe_NFe_Emit.Fornecedor != null && myPre_DFe_NFe_Emit.Fornecedor.Tipo_Pessoa == clsFornecedor.eTipo_Pessoa.Pessoa_Fisica)
            {
                ConexaoSqlClient objCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Stored_Procedure proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Validar_MsgID_003");
                proc.Adicionar_Parametro("@dist_docu_01", SqlDbType.VarChar, myPre_DFe_NFe_Emit.CPF);
                objCon.Carregar_Stored_Procedure(proc);
                objCon.Fechar();
                if (proc.Retorno_DataSet.Tables[0].Rows.Count > 1)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), myPre_DFe_NFe_Emit.CPF, proc.Retorno_DataSet.Tables[0].Rows[0]["dist_code"], proc.Retorno_DataSet.Tables[0].Rows[1]["dist_code"]);
                    critica.GridCol_Det_ID = string.Empty;
                    critica.GridCol_nItem = string.Empty;
                    critica.GridCol_cProd = string.Empty;
                    critica.GridCol_xProd = string.Empty;
                    critica.GridCol_Nosso_Codigo = string.Empty;
                    critica.GridCol_Nossa_Descricao = string.Empty;
                    myCriticas.Add(critica);
                }
            }
        }

        /// <summary>
        /// Verifica se não houve duplicidade de CNPJ no cadastro de Cliente Pessoa Juridica
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_004(DataRow drMsgiD)
        {
            // Same duplicate check against the customer register for a legal-person customer,
            // keyed by CNPJ and naming the first two cust_code values.
            if (myPre_DFe_NFe_Emit.Cliente != null && myPre_DFe_NFe_Emit.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Juridica)
            {
                ConexaoSqlClient objCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Stored_Procedure proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Validar_MsgID_004");
                proc.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myPre_DFe_NFe_Emit.CNPJ);
                objCon.Carregar_Stored_Procedure(proc);
                objCon.Fechar();
                if (proc.Retorno_DataSet.Tables[0].Rows.Count > 1)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), myPre_DFe_NFe_Emit.CNPJ, proc.Retorno_DataSet.Tables[0].Rows[0]["cust_code"], proc.Retorno_DataSet.Tables[0].Rows[1]["cust_code"]);
                    critica.GridCol_Det_ID = string.Empty;
                    critica.GridCol_nItem = string.Empty;
                    critica.GridCol_cProd = string.Empty;
                    critica.GridCol_xProd = string.Empty;
                    critica.GridCol_Nosso_Codigo = string.Empty;
                    critica.GridCol_Nossa_Descricao = string.Empty;
                    myCriticas.Add(critica);
                }
            }
        }

        /// <summary>
        /// Verifica se não houve duplicidade de CPF no cadastro de Cliente físico
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_005(DataRow drMsgiD)
        {
            // Customer counterpart of rule 3, for a natural-person customer keyed by CPF.
            if (myPre_DFe_NFe_Emit.Cliente != null && myPre_DFe_NFe_Emit.Cliente.Tipo_Pessoa == clsCliente.eTipo_Pessoa.Pessoa_Fisica)
            {
                ConexaoSqlClient objCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Stored_Procedure proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Validar_MsgID_005");
                proc.Adicionar_Parametro("@cust_docu_01", SqlDbType.VarChar, myPre_DFe_NFe_Emit.CPF);
                objCon.Carregar_Stored_Procedure(proc);
                objCon.Fechar();
                if (proc.Retorno_DataSet.Tables[0].Rows.Count > 1)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), myPre_DFe_NFe_Emit.CPF, proc.Retorno_DataSet.Tables[0].Rows[0]["cust_code"], proc.Retorno_DataSet.Tables[0].Rows[1]["cust_code"]);
                    critica.GridCol_Det_ID = string.Empty;
                    critica.GridCol_nItem = string.Empty;
                    critica.GridCol_cProd = string.Empty;
                    critica.GridCol_xProd = string.Empty;
                    critica.GridCol_Nosso_Codigo = string.Empty;
                    critica.GridCol_Nossa_Descricao = string.Empty;
                    myCriticas.Add(critica);
                }
            }
        }

        /// <summary>
        /// Verifica se NFe permite o processamento automatico de entrada
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_006(DataRow drMsgiD)
        {
            // Applies only when the issuer is a customer. If any item is linked to a
            // purchase-order item, one document-level criticism is raised; the loop stops at the
            // first linked item.
            if (myPre_DFe_NFe_Emit.Cliente != null)
            {
                bool bAchou = false;
                foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
                {
                    if (item.Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                    {
                        bAchou = true;
                        break;
                    }
                }

                if (bAchou)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = drMsgiD["pdnfe_valid_mensagem"].ToString();
                    critica.GridCol_Det_ID = string.Empty;
                    critica.GridCol_nItem = string.Empty;
                    critica.GridCol_cProd = string.Empty;
                    critica.GridCol_xProd = string.Empty;
                    critica.GridCol_Nosso_Codigo = string.Empty;
                    critica.GridCol_Nossa_Descricao = string.Empty;
                    myCriticas.Add(critica);
                }
            }
        }

        /// <summary>
        ///  Verifica se Item está associado ao produto
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_007(DataRow drMsgiD)
        {
            // One criticism per item with no product. The item columns are copied, so the
            // criticism shows the document's and the local codes and descriptions.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Produto == null)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();

                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = drMsgiD["pdnfe_valid_mensagem"].ToString();
                    critica.GridCol_Det_ID = item.GridCol_Det_ID;
                    critica.GridCol_nItem = item.GridCol_nItem;
                    critica.GridCol_cProd = item.GridCol_cProd;
                    critica.GridCol_xProd = item.GridCol_xProd;
                    critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                    critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                    myCriticas.Add(critica);
                    // The severity is converted again from the same row for each item. A severity
                    // of 2 also passes the item to Conferir(false); a non-numeric severity throws
                    // out of Validar.
                    if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                        item.Conferir(false);
                }
            }
        }

        /// <summary>
        /// Verifica se Item está associado ao Tipo de Movimento
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_008(DataRow drMsgiD)
        {
            // One criticism per item with no movement type; the severity handling is the same as
            // in rule 7.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Tipo_Movimento == null)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();

                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = drMsgiD["pdnfe_valid_mensagem"].ToString();
                    critica.GridCol_Det_ID = item.GridCol_Det_ID;
                    critica.GridCol_nItem = item.GridCol_nItem;
                    critica.GridCol_cProd = item.GridCol_cProd;
                    critica.GridCol_xProd = item.GridCol_xProd;
                    critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                    critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                    myCriticas.Add(critica);
                    if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                        item.Conferir(false);
                }
            }
        }

        /// <summary>
        /// Verifica se Item está ok para um recebimento automatico
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_009(DataRow drMsgiD)
        {
            // Reports each item whose GridCol_Conferido is 0 at the moment this rule's row is
            // reached. It does not change the checked state itself, so the order of the rule rows
            // decides what it sees.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.GridCol_Conferido == 0)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();

                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = drMsgiD["pdnfe_valid_mensagem"].ToString();
                    critica.GridCol_Det_ID = item.GridCol_Det_ID;
                    critica.GridCol_nItem = item.GridCol_nItem;
                    critica.GridCol_cProd = item.GridCol_cProd;
                    critica.GridCol_xProd = item.GridCol_xProd;
                    critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                    critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                    myCriticas.Add(critica);
                }
            }
        }

        /// <summary>
        /// Verifica se Item está com tipo de movimento que requer pedido de compra 
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_010(DataRow drMsgiD)
        {
            // Only items whose movement type requires a purchase order are checked, and a missing
            // order item raises the criticism. Items without a movement type are skipped here and
            // are covered by rule 8.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Tipo_Movimento != null)
                {
                    if (item.Pre_DFe_NFe_Det.Tipo_Movimento.Entrada_Obriga_Pedido_de_Compra && item.Pre_DFe_NFe_Det.Pedido_Compra_Item == null)
                    {
                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        critica.GridCol_Critica = drMsgiD["pdnfe_valid_mensagem"].ToString();
                        critica.GridCol_Det_ID = item.GridCol_Det_ID;
                        critica.GridCol_nItem = item.GridCol_nItem;
                        critica.GridCol_cProd = item.GridCol_cProd;
                        critica.GridCol_xProd = item.GridCol_xProd;
                        critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                        critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                        myCriticas.Add(critica);
                        if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                            item.Conferir(false);
                    }
                }
            }
        }

        /// <summary>
        /// Verifica a variação entre o preço unitario do pedido de comrpa e o preço unitario da NFe
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_011(DataRow drMsgiD)
        {
            // Compares the document's unit price with the linked order item's Unitario; items with
            // no order item are skipped.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                {
                    decimal dRetorno = item.GridCol_vUnCom - item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Unitario;
                    // The tolerance band is 0.03 either way. Example: 10.00 against 10.03 gives
                    // -0.03, which is inside the band; 10.00 against 10.04 gives -0.04, which is
                    // reported.
                    if (dRetorno < -0.03m || dRetorno > 0.03m)
                    {
                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        // Both prices are formatted with "C", the current culture's currency
                        // format.
                        critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.GridCol_vUnCom.ToString("C"), item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Unitario.ToString("C"));
                        critica.GridCol_Det_ID = item.GridCol_Det_ID;
                        critica.GridCol_nItem = item.GridCol_nItem;
                        critica.GridCol_cProd = item.GridCol_cProd;
                        critica.GridCol_xProd = item.GridCol_xProd;
                        critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                        critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                        myCriticas.Add(critica);
                        if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                            item.Conferir(false);
                    }
                }
            }
        }

        /// <summary>
        /// Verifica se o item em processamento, existe quantidade disponivel para recebimento no pedido de comrpa
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_012(DataRow drMsgiD)
        {
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                {
                    // For a linked item, the document quantity must not exceed the order item's
                    // pending quantity. Example: a qCom of 12 with 10 pending is reported with 12
                    // and 10 in the message.
                    if (item.GridCol_qCom > item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Quantidade_Pendente)
                    {
                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.GridCol_qCom, item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Quantidade_Pendente);
                        critica.GridCol_Det_ID = item.GridCol_Det_ID;
                        critica.GridCol_nItem = item.GridCol_nItem;
                        critica.GridCol_cProd = item.GridCol_cProd;
                        critica.GridCol_xProd = item.GridCol_xProd;
                        critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                        critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                        myCriticas.Add(critica);
                        if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                            item.Conferir(false);
                    }
                }
                else
                {
                    // For an item without a direct link but with split order links, the available
                    // quantity is the sum of the links' Quantidade. Example: links of 4 and 5 give
                    // 9, so a qCom of 10 is reported. An item with neither kind of link is not
                    // checked.
                    if (item.Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos != null && item.Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos.Count > 0)
                    {
                        decimal dDisponivel = 0M;
                        foreach (clsPre_DFe_NFe_Det_Pedido obj in item.Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos)
                        {
                            dDisponivel += obj.Quantidade;
                        }
                        if (item.GridCol_qCom > dDisponivel)
                        {
                            Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                            critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                            critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                            critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.GridCol_qCom, dDisponivel);
                            critica.GridCol_Det_ID = item.GridCol_Det_ID;
                            critica.GridCol_nItem = item.GridCol_nItem;
                            critica.GridCol_cProd = item.GridCol_cProd;
                            critica.GridCol_xProd = item.GridCol_xProd;
                            critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                            critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                            myCriticas.Add(critica);
                            if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                                item.Conferir(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Verificar se os itens do documento, possuem itens de pedido de compra que poderiam ter sido associados e não foram.
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_013(DataRow drMsgiD)
        {
            // For each item, collects the distinct non-blank internal codes of every item that
            // shares its cProd, the item itself included. Example: two items with cProd X mapped
            // to local codes A and B both get this criticism, naming A and B. The work grows with
            // the square of the item count.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                List<string> aErros = new List<string>();
                foreach (Pre_DFe_NFe_Validador_Itens itemOut in myItens)
                {
                    if (!itemOut.GridCol_Nosso_Codigo.IsNullOrWhiteSpace())
                    {
                        if (itemOut.GridCol_cProd == item.GridCol_cProd)
                        {
                            if (!aErros.Contains(itemOut.GridCol_Nosso_Codigo))
                                aErros.Add(itemOut.GridCol_Nosso_Codigo);
                        }
                    }
                }
                // Two or more distinct codes trigger the criticism; the message names the cProd
                // and the first two codes found in list order.
                if (aErros.Count > 1)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.GridCol_cProd, aErros[0], aErros[1]);
                    critica.GridCol_Det_ID = item.GridCol_Det_ID;
                    critica.GridCol_nItem = item.GridCol_nItem;
                    critica.GridCol_cProd = item.GridCol_cProd;
                    critica.GridCol_xProd = item.GridCol_xProd;
                    critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                    critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                    myCriticas.Add(critica);
                    if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                        item.Conferir(false);
                }
            }
        }

        /// <summary>
        /// Verificar se os itens possuem mais de um código para uso do sistema.
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_014(DataRow drMsgiD)
        {
            // The inverse of rule 13: collects the distinct cProd values among items that share
            // this item's internal code. Items with a blank internal code match nothing, because
            // blank codes are skipped.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                List<string> aErros = new List<string>();
                foreach (Pre_DFe_NFe_Validador_Itens itemOut in myItens)
                {
                    if (!itemOut.GridCol_Nosso_Codigo.IsNullOrWhiteSpace())
                    {
                        if (itemOut.GridCol_Nosso_Codigo == item.GridCol_Nosso_Codigo)
                        {
                            if (!aErros.Contains(itemOut.GridCol_cProd))
                                aErros.Add(itemOut.GridCol_cProd);
                        }
                    }
                }
                if (aErros.Count > 1)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.GridCol_Nosso_Codigo, aErros[0], aErros[1]);
                    critica.GridCol_Det_ID = item.GridCol_Det_ID;
                    critica.GridCol_nItem = item.GridCol_nItem;
                    critica.GridCol_cProd = item.GridCol_cProd;
                    critica.GridCol_xProd = item.GridCol_xProd;
                    critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                    critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                    myCriticas.Add(critica);
                    if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                        item.Conferir(false);
                }
            }
        }

        /// <summary>
        /// Verificar regras de CST de ORIGEM para cada item
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_015(DataRow drMsgiD)
        {
            // For items with a product whose ICMS orig is "1", a criticism is raised when the
            // product has a CST origin and its ID is not "2". A product without a CST origin is
            // not reported.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Produto != null)
                {
                    if (item.Pre_DFe_NFe_Det_ICMS.orig == "1")
                    {
                        if (item.Pre_DFe_NFe_Det.Produto.CST_Origem != null &&
                            item.Pre_DFe_NFe_Det.Produto.CST_Origem.ID != "2")
                        {
                            Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                            critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                            critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                            critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.Pre_DFe_NFe_Det.Produto.CST_Origem.ID);
                            critica.GridCol_Det_ID = item.GridCol_Det_ID;
                            critica.GridCol_nItem = item.GridCol_nItem;
                            critica.GridCol_cProd = item.GridCol_cProd;
                            critica.GridCol_xProd = item.GridCol_xProd;
                            critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                            critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                            myCriticas.Add(critica);
                            if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                                item.Conferir(false);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Verificar se o item é importado e origem referente ao CST não é importada
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_016(DataRow drMsgiD)
        {
            // Same shape as rule 15, for ICMS orig "6" against a product CST origin other than
            // "7".
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Produto != null)
                {
                    if (item.Pre_DFe_NFe_Det_ICMS.orig == "6")
                    {
                        if (item.Pre_DFe_NFe_Det.Produto.CST_Origem != null &&
                            item.Pre_DFe_NFe_Det.Produto.CST_Origem.ID != "7")
                        {
                            Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                            critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                            critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                            critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.Pre_DFe_NFe_Det.Produto.CST_Origem.ID);
                            critica.GridCol_Det_ID = item.GridCol_Det_ID;
                            critica.GridCol_nItem = item.GridCol_nItem;
                            critica.GridCol_cProd = item.GridCol_cProd;
                            critica.GridCol_xProd = item.GridCol_xProd;
                            critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                            critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                            myCriticas.Add(critica);
                            if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                                item.Conferir(false);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Verificar se documento possui mesmo NCM do item associado no cadastro de produtos
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_017(DataRow drMsgiD)
        {
            // Only the product side passes through CALTARIX_Pegar_Numeros before the comparison;
            // the document's NCM is compared as stored.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Produto != null)
                {
                    if (item.Pre_DFe_NFe_Det_Prod.NCM != item.Pre_DFe_NFe_Det.Produto.NCM.CALTARIX_Pegar_Numeros())
                    {
                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.Pre_DFe_NFe_Det_Prod.NCM, item.Pre_DFe_NFe_Det.Produto.NCM.CALTARIX_Pegar_Numeros());
                        critica.GridCol_Det_ID = item.GridCol_Det_ID;
                        critica.GridCol_nItem = item.GridCol_nItem;
                        critica.GridCol_cProd = item.GridCol_cProd;
                        critica.GridCol_xProd = item.GridCol_xProd;
                        critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                        critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                        myCriticas.Add(critica);
                        if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                            item.Conferir(false);
                    }
                }
            }
        }

        /// <summary>
        /// Verificar se o Tipo de Movimento de cada item é compatível com Tipo de Movimento pedido de compra
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_018(DataRow drMsgiD)
        {
            // For items with both an order item and a movement type, compares the Pkey of the
            // item's movement type with the Pkey of the order's movement type. The message shows
            // the item's key first.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Pedido_Compra_Item != null && item.Pre_DFe_NFe_Det.Tipo_Movimento != null)
                {
                    if (item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Pedido_Compra.Tipo_Movimento.Pkey != item.Pre_DFe_NFe_Det.Tipo_Movimento.Pkey)
                    {
                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.Pre_DFe_NFe_Det.Tipo_Movimento.Pkey, item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Pedido_Compra.Tipo_Movimento.Pkey);
                        critica.GridCol_Det_ID = item.GridCol_Det_ID;
                        critica.GridCol_nItem = item.GridCol_nItem;
                        critica.GridCol_cProd = item.GridCol_cProd;
                        critica.GridCol_xProd = item.GridCol_xProd;
                        critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                        critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                        myCriticas.Add(critica);
                        if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                            item.Conferir(false);
                    }
                }
            }
        }

        /// <summary>
        /// Verificar se a quantidade de cobranças efetivas é igual a quantidade de cobranças.
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_021(DataRow drMsgiD)
        {
            // Reads the published properties, so it compares the lists last passed to their
            // setters. The message receives the issued count first and then the effective count.
            if (Cobrancas_Efetivas.Count != Cobrancas.Count)
            {
                Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), Cobrancas.Count.ToString(), Cobrancas_Efetivas.Count.ToString());
                critica.GridCol_Det_ID = string.Empty;
                critica.GridCol_nItem = string.Empty;
                critica.GridCol_cProd = string.Empty;
                critica.GridCol_xProd = string.Empty;
                critica.GridCol_Nosso_Codigo = string.Empty;
                critica.GridCol_Nossa_Descricao = string.Empty;
                myCriticas.Add(critica);

            }
        }

        /// <summary>
        /// Verificar se cada efetiva de acordo com a data do documento é compativel com a data e hora de vencimento atrelado
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_022(DataRow drMsgiD)
        {
            // Runs only when the two counts match, since rule 21 reports a mismatch. The lists are
            // paired by index, which relies on both being in due-date order.
            int nEfe = 0;
            decimal dTotalDias = 0;
            if (Cobrancas.Count == Cobrancas_Efetivas.Count)
            {
                foreach (Pre_DFe_NFe_Validador_Cobranca_Efetiva efetiva in Cobrancas_Efetivas)
                {

                    // Only calendar dates count, since times are dropped. Example: issued due on
                    // day 10 and effective on day 13 gives 3; effective on day 8 gives -2,
                    // reported as 2. The index shown in the message starts at 0.
                    dTotalDias = (decimal)(efetiva.GridCol_Vencimento.Date - Cobrancas[nEfe].GridCol_dVenc.Date).TotalDays;
                    if (dTotalDias != 0)
                    {
                        if (dTotalDias < 0)
                            dTotalDias *= -1;

                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), Cobrancas[nEfe].GridCol_dVenc.ToString("dd/MM/yyyy"), nEfe.ToString(), efetiva.GridCol_Vencimento.ToString("dd/MM/yyyy"), dTotalDias.ToString());
                        critica.GridCol_Det_ID = string.Empty;
                        critica.GridCol_nItem = string.Empty;
                        critica.GridCol_cProd = string.Empty;
                        critica.GridCol_xProd = string.Empty;
                        critica.GridCol_Nosso_Codigo = string.Empty;
                        critica.GridCol_Nossa_Descricao = string.Empty;
                        myCriticas.Add(critica);
                    }
                    nEfe++;
                }
            }
        }

        /// <summary>
        /// Verificar se o VALOR TOTAL das cobranças efetivas é igual ao total do documento.
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_023(DataRow drMsgiD)
        {
            // Whether to check is decided by scanning the items in order. The first item without a
            // movement type stops the scan with no check; the first whose movement type generates
            // financial entries turns the check on. Example: [no type, generating] means no check;
            // [non-generating, generating] means the check runs.
            decimal dTotalEfet = 0M;
            bool bValidar = false;
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Tipo_Movimento == null)
                {
                    break;
                }
                else if (item.Pre_DFe_NFe_Det.Tipo_Movimento.Gera_Financeiro)
                {
                    bValidar = true;
                    break;
                }
            }
            if (bValidar)
            {
                // Sums the values of the effective installments through the published property.
                foreach (Pre_DFe_NFe_Validador_Cobranca_Efetiva efetiva in Cobrancas_Efetivas)
                {
                    dTotalEfet += efetiva.GridCol_Valor;
                }
                // This is an exact decimal comparison with no rounding, unlike rule 26.
                if (dTotalEfet != myPre_DFe_NFe_Total.vNF)
                {
                    Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                    critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                    critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                    critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), dTotalEfet.ToString("C"), myPre_DFe_NFe_Total.vNF.ToString("C"));
                    critica.GridCol_Det_ID = string.Empty;
                    critica.GridCol_nItem = string.Empty;
                    critica.GridCol_cProd = string.Empty;
                    critica.GridCol_xProd = string.Empty;
                    critica.GridCol_Nosso_Codigo = string.Empty;
                    critica.GridCol_Nossa_Descricao = string.Empty;
                    myCriticas.Add(critica);
                }
            }
        }

        /// <summary>
        /// Verificar se o pedido de compra possui quantidade disponivel para atender todas as efetivas vinculadas a ele.
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_024(DataRow drMsgiD)
        {
            // For linked items, calls Calcular_Quantidade_Vinculada_PreDFe on the order item with
            // this item's Det ID. Any result above zero raises a criticism that shows that amount
            // and the item's qCom.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                {
                    decimal dQuantidade = item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Calcular_Quantidade_Vinculada_PreDFe(item.Pre_DFe_NFe_Det.ID);
                    if (dQuantidade > 0)
                    {
                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), dQuantidade, item.GridCol_qCom);
                        critica.GridCol_Det_ID = item.GridCol_Det_ID;
                        critica.GridCol_nItem = item.GridCol_nItem;
                        critica.GridCol_cProd = item.GridCol_cProd;
                        critica.GridCol_xProd = item.GridCol_xProd;
                        critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                        critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                        myCriticas.Add(critica);
                        if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                            item.Conferir(false);
                    }
                }
            }
        }

        /// <summary>
        /// Verificar se as unidades de medida dos itens do documento, estão compatíveis com as do item do almoxarifado
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_025(DataRow drMsgiD)
        {
            // Reports a mismatch between the document's uCom and the product's unit ID unless a
            // conversion factor was applied to the item. Only the product side is trimmed, so a
            // uCom with trailing spaces still counts as different.
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Produto != null)
                {
                    if ((item.Pre_DFe_NFe_Det_Prod.uCom != item.Pre_DFe_NFe_Det.Produto.Unidade_Medida_ID.Trim()) && !item.Pre_DFe_NFe_Det_Prod.Aplicou_Fator_Conversao)
                    {
                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), item.Pre_DFe_NFe_Det_Prod.uCom, item.Pre_DFe_NFe_Det.Produto.Unidade_Medida_ID.Trim());
                        critica.GridCol_Det_ID = item.GridCol_Det_ID;
                        critica.GridCol_nItem = item.GridCol_nItem;
                        critica.GridCol_cProd = item.GridCol_cProd;
                        critica.GridCol_xProd = item.GridCol_xProd;
                        critica.GridCol_Nosso_Codigo = item.GridCol_Nosso_Codigo;
                        critica.GridCol_Nossa_Descricao = item.GridCol_Nossa_Descricao;
                        myCriticas.Add(critica);
                        if (Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]) == 2)
                            item.Conferir(false);
                    }
                }
            }
        }

        /// <summary>
        /// Verificar se o o pré documento, possui soma dos itens maior que total da nota + frete + seguro + desconto + outros.
        /// </summary>
        /// <param name="drMsgiD"></param>
        private void Validar_MsgID_026(DataRow drMsgiD)
        {
            // Same gate as rule 23: the first item without a movement type stops the scan, and the
            // first one that generates financial entries enables the check.
            decimal dTotalEfet = 0M;
            bool bValidar = false;
            foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
            {
                if (item.Pre_DFe_NFe_Det.Tipo_Movimento == null)
                {
                    break;
                }
                else if (item.Pre_DFe_NFe_Det.Tipo_Movimento.Gera_Financeiro)
                {
                    bValidar = true;
                    break;
                }
            }
            if (bValidar)
            {
                foreach (Pre_DFe_NFe_Validador_Cobranca_Efetiva efetiva in Cobrancas_Efetivas)
                    dTotalEfet += efetiva.GridCol_Valor;

                // One customization ID replaces the plain comparison with a computed ceiling, and
                // it uses its own fixed message text instead of the rule row's template.
                if (GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
                {
                    string sMsg = "O valor total das parcelas informadas [{0}] está superior ao valor total permitido [{1}].";

                    // Linked items are valued at qCom times the order's unit price; other items
                    // are valued at their item total.
                    decimal dTotalProdutos = 0;
                    foreach (Pre_DFe_NFe_Validador_Itens item in myItens)
                    {
                        if (item.Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                            dTotalProdutos += (item.GridCol_qCom * item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Unitario);
                        else
                            dTotalProdutos += item.GridCol_Total_Item;
                    }
                    // Example: 2 × 10.0025 = 20.005, which rounds away from zero to 20.01.
                    dTotalProdutos = Math.Round(dTotalProdutos, 2, MidpointRounding.AwayFromZero);
                    // Continuing the example, with vIPI 1.00, vFrete 5.00, vDesc 0.50 and the rest
                    // zero, the allowed total is 25.51. Only an effective total above that is
                    // reported.
                    decimal dTotalPermitido = dTotalProdutos + myPre_DFe_NFe_Total.vIPI + myPre_DFe_NFe_Total.vFrete + myPre_DFe_NFe_Total.vSeg + myPre_DFe_NFe_Total.vOutro + myPre_DFe_NFe_Total.vST - myPre_DFe_NFe_Total.vDesc;
                    if (dTotalEfet > dTotalPermitido)
                    {
                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        critica.GridCol_Critica = string.Format(sMsg, dTotalEfet.ToString("C"), dTotalPermitido.ToString("C"));
                        critica.GridCol_Det_ID = string.Empty;
                        critica.GridCol_nItem = string.Empty;
                        critica.GridCol_cProd = string.Empty;
                        critica.GridCol_xProd = string.Empty;
                        critica.GridCol_Nosso_Codigo = string.Empty;
                        critica.GridCol_Nossa_Descricao = string.Empty;
                        myCriticas.Add(critica);
                    }
                }
                else
                {
                    // Both sides are rounded to two places with Math.Round's default midpoint
                    // rule, round-half-to-even. Only an excess is reported, so an effective total
                    // below vNF passes this rule.
                    if (Math.Round(dTotalEfet, 2) > Math.Round(myPre_DFe_NFe_Total.vNF, 2))
                    {
                        Pre_DFe_NFe_Validador_Criticas critica = new Pre_DFe_NFe_Validador_Criticas();
                        critica.GridCol_Severidade = Convert.ToInt32(drMsgiD["pdnfe_valid_severidade"]);
                        critica.GridCol_MsgID = drMsgiD["pdnfe_valid_id"].ToString();
                        critica.GridCol_Critica = string.Format(drMsgiD["pdnfe_valid_mensagem"].ToString(), dTotalEfet.ToString("C"), myPre_DFe_NFe_Total.vNF.ToString("C"));
                        critica.GridCol_Det_ID = string.Empty;
                        critica.GridCol_nItem = string.Empty;
                        critica.GridCol_cProd = string.Empty;
                        critica.GridCol_xProd = string.Empty;
                        critica.GridCol_Nosso_Codigo = string.Empty;
                        critica.GridCol_Nossa_Descricao = string.Empty;
                        myCriticas.Add(critica);

                    }
                }
            }
        }
        #endregion

        #region Cobranças Efetivas

        /// <summary>
        /// Synchronous reload of the effective installments on the given connection. Each row
        /// object is built on that connection, and rows are added in the procedure's order.
        /// </summary>
        private void _Carregar_Cobrancas_Efetivas(ConexaoSqlClient objConexao)
        {
            myCobrancas_Efetivas = new List<Pre_DFe_NFe_Validador_Cobranca_Efetiva>();
            Stored_Procedure stpEfetivas = _Pegar_Duplicatas_Efetivas(objConexao, myPre_DFe_NFe.ID);
            foreach (System.Data.DataRow drItem in stpEfetivas.Retorno_DataSet.Tables[0].Rows)
            {
                Pre_DFe_NFe_Validador_Cobranca_Efetiva cobranca_efet = new Pre_DFe_NFe_Validador_Cobranca_Efetiva(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                cobranca_efet.Carregar(drItem["pdnfe_dupef_id"].ToString(), System.Convert.ToDateTime(drItem["pdnfe_ide_dhEmi"]));
                myCobrancas_Efetivas.Add(cobranca_efet);
            }
        }

        /// <summary>
        /// Has the header reset its effective installments on a fresh connection, then empties the
        /// local list and publishes it without reading the database back.
        /// </summary>
        public Exception Resetar_Cobranca_Efetiva()
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            if (this.myCobrancas_Efetivas == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Cobrancas_Efetivas");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myPre_DFe_NFe.Conexao = objConexao;
                // The header performs the reset on the connection assigned just above.
                myPre_DFe_NFe.Resetar_Cobrancas_Efetivas();
                myCobrancas_Efetivas = new List<Pre_DFe_NFe_Validador_Cobranca_Efetiva>();
                objConexao.Fechar();

                Notificar_Alteracao_nas_Cobrancas_Efetivas();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Inserts an effective installment with value 0, due on the database server's current
        /// date. It then rebuilds the list from the database and publishes it. The new row appears
        /// wherever the procedure returns it, since the list is not re-sorted.
        /// </summary>
        public Exception Adicionar_Cobranca_Efetiva()
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            if (this.myCobrancas_Efetivas == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Cobrancas_Efetivas");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsPre_DFe_NFe_Cobr_Dup_Efetivo efet = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                efet.Pre_DFe_NFe = this.Pre_DFe_NFe;
                // The due date comes from the server rather than from the local clock.
                efet.Vencimento = objConexao.Pegar_Data_Servidor();
                efet.Valor = 0;
                efet.Inserir();

                myCobrancas_Efetivas = new List<Pre_DFe_NFe_Validador_Cobranca_Efetiva>();
                Stored_Procedure stpEfetivas = _Pegar_Duplicatas_Efetivas(objConexao, myPre_DFe_NFe.ID);
                foreach (System.Data.DataRow drItem in stpEfetivas.Retorno_DataSet.Tables[0].Rows)
                {
                    Pre_DFe_NFe_Validador_Cobranca_Efetiva cobranca_efet = new Pre_DFe_NFe_Validador_Cobranca_Efetiva(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    cobranca_efet.Carregar(drItem["pdnfe_dupef_id"].ToString(), System.Convert.ToDateTime(drItem["pdnfe_ide_dhEmi"]));
                    myCobrancas_Efetivas.Add(cobranca_efet);
                }

                objConexao.Fechar();

                Notificar_Alteracao_nas_Cobrancas_Efetivas();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Done as a delete followed by an insert: the old row is removed by ID without notifying,
        /// and a new row is inserted with the edited due date, value and payment type. The
        /// installment therefore gets a new ID. The list is then rebuilt once and published once.
        /// </summary>
        public Exception Atualizar_Cobranca_Efetiva(clsPre_DFe_NFe_Cobr_Dup_Efetivo objPre_DFe_NFe_Cobr_Dup_Efetivo_Editado)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            if (this.myCobrancas_Efetivas == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Cobrancas_Efetivas");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Only the ID of the edited installment is copied into the object passed to the
                // removal.
                clsPre_DFe_NFe_Cobr_Dup_Efetivo Pre_DFe = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(GlobalUtil.Sessao.Sessao_Atual);
                Pre_DFe.ID = objPre_DFe_NFe_Cobr_Dup_Efetivo_Editado.ID;
                Remover_Cobranca_Efetiva(Pre_DFe, false);

                clsPre_DFe_NFe_Cobr_Dup_Efetivo efet = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                efet.Pre_DFe_NFe = this.Pre_DFe_NFe;
                efet.Vencimento = objPre_DFe_NFe_Cobr_Dup_Efetivo_Editado.Vencimento;
                efet.Valor = objPre_DFe_NFe_Cobr_Dup_Efetivo_Editado.Valor;
                efet.Tipo_Pagamento = objPre_DFe_NFe_Cobr_Dup_Efetivo_Editado.Tipo_Pagamento;
                efet.Inserir();

                myCobrancas_Efetivas = new List<Pre_DFe_NFe_Validador_Cobranca_Efetiva>();
                Stored_Procedure stpEfetivas = _Pegar_Duplicatas_Efetivas(objConexao, myPre_DFe_NFe.ID);
                foreach (System.Data.DataRow drItem in stpEfetivas.Retorno_DataSet.Tables[0].Rows)
                {
                    Pre_DFe_NFe_Validador_Cobranca_Efetiva cobranca_efet = new Pre_DFe_NFe_Validador_Cobranca_Efetiva(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    cobranca_efet.Carregar(drItem["pdnfe_dupef_id"].ToString(), System.Convert.ToDateTime(drItem["pdnfe_ide_dhEmi"]));
                    myCobrancas_Efetivas.Add(cobranca_efet);
                }

                objConexao.Fechar();

                Notificar_Alteracao_nas_Cobrancas_Efetivas();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Deletes the installment by ID on a fresh connection and rebuilds the list from the
        /// database.
        /// </summary>
        public Exception Remover_Cobranca_Efetiva(clsPre_DFe_NFe_Cobr_Dup_Efetivo Pre_DFe_NFe_Cobr_Dup_Efetivo, bool Notificar = true)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            if (this.myCobrancas_Efetivas == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Cobrancas_Efetivas");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsPre_DFe_NFe_Cobr_Dup_Efetivo cobEfet = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                cobEfet.ID = Pre_DFe_NFe_Cobr_Dup_Efetivo.ID;
                cobEfet.Excluir();

                myCobrancas_Efetivas = new List<Pre_DFe_NFe_Validador_Cobranca_Efetiva>();
                Stored_Procedure stpEfetivas = _Pegar_Duplicatas_Efetivas(objConexao, myPre_DFe_NFe.ID);
                foreach (System.Data.DataRow drItem in stpEfetivas.Retorno_DataSet.Tables[0].Rows)
                {
                    Pre_DFe_NFe_Validador_Cobranca_Efetiva cobranca_efet = new Pre_DFe_NFe_Validador_Cobranca_Efetiva(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    cobranca_efet.Carregar(drItem["pdnfe_dupef_id"].ToString(), System.Convert.ToDateTime(drItem["pdnfe_ide_dhEmi"]));
                    myCobrancas_Efetivas.Add(cobranca_efet);
                }

                objConexao.Fechar();

                // Atualizar_Cobranca_Efetiva passes false so that the single event is raised after
                // its insert.
                if (Notificar)
                    Notificar_Alteracao_nas_Cobrancas_Efetivas();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }

        }

        #endregion

        #region Centros de Custo

        /// <summary>
        /// Resets the cost centres through the header and then empties the local list.
        /// </summary>
        public Exception Resetar_Centros_Custo()
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myPre_DFe_NFe.Conexao = objConexao;
                myPre_DFe_NFe.Resetar_Centros_Custo();
                objConexao.Fechar();

                // Replacing the field raises no PropertyChanged; Centros_Custo is not republished
                // by this method.
                myCentros_Custo = new List<Pre_DFe_NFe_Validador_Centro_Custo>();

                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Inserts one cost-centre row per split entry, taking each entry's centre and percentage,
        /// then reloads the list from the database.
        /// </summary>
        public Exception Adicionar_Centros_Custo(List<clsCentro_Custo_Receita_Rateio> listCentros_Custo_Rateio)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            if (this.myCentros_Custo == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Centros_Custo");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // No transaction is opened, so rows inserted before a failure stay in the database
                // and the exception is returned.
                foreach (clsCentro_Custo_Receita_Rateio objRateio in listCentros_Custo_Rateio)
                {
                    clsPre_DFe_NFe_Centro_Custo objPreDFe = new clsPre_DFe_NFe_Centro_Custo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objPreDFe.Pre_DFe_NFe = this.myPre_DFe_NFe;
                    objPreDFe.Centro_Custo = objRateio.Centro_Custo_Receita;
                    objPreDFe.Percentual = objRateio.Percentual_Rateio;
                    objPreDFe.Inserir();
                }

                _Carregar_Centros_Custo(objConexao);

                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }

        }

        /// <summary>
        /// Rebuilds myCentros_Custo synchronously from the listing for the header's ID. Each row is
        /// built and loaded on the given connection.
        /// </summary>
        private void _Carregar_Centros_Custo(ConexaoSqlClient objConexao)
        {

            myCentros_Custo = new List<Pre_DFe_NFe_Validador_Centro_Custo>();
            Stored_Procedure stpCentrosCusto = _Pegar_Centros_Custo(objConexao, myPre_DFe_NFe.ID);
            foreach (System.Data.DataRow drItem in stpCentrosCusto.Retorno_DataSet.Tables[0].Rows)
            {
                Pre_DFe_NFe_Validador_Centro_Custo centros = new Pre_DFe_NFe_Validador_Centro_Custo(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                centros.Carregar(drItem["pdacc_id"].ToString());
                myCentros_Custo.Add(centros);
            }

        }

        #endregion

        #region Comuns a toda a NFe

        /// <summary>
        /// Delegates to the header's Atualizar_Conta_Fluxo_Caixa on a fresh connection, which is
        /// closed afterwards. The account is read again from the header when payable titles are
        /// generated.
        /// </summary>
        public Exception Alterar_Conta_Fluxo_Caixa(clsConta_Fluxo_Caixa objConta_Fluxo_Caixa)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myPre_DFe_NFe.Conexao = objConexao;
                myPre_DFe_NFe.Atualizar_Conta_Fluxo_Caixa(objConta_Fluxo_Caixa);
                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Stores the collection type through the header on a fresh connection; the Tipo_de_Coleta
        /// field of this class is left unchanged.
        /// </summary>
        public Exception Alterar_Tipo_de_Coleta(clsPre_DFe_NFe_Tipo_Coleta objTipo_Coleta)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myPre_DFe_NFe.Conexao = objConexao;
                myPre_DFe_NFe.Atualizar_Tipo_Coleta(objTipo_Coleta);
                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Passes the mark and its level to the header's Atualizar_TAG_Atencao on a fresh
        /// connection.
        /// </summary>
        public Exception Alterar_TAG_Atencao(clsPre_DFe_NFe_Marcacoes objMarcacao, int Nivel)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myPre_DFe_NFe.Conexao = objConexao;
                myPre_DFe_NFe.Atualizar_TAG_Atencao(objMarcacao, Nivel);
                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Saves the gatehouse notes through the header on a fresh connection.
        /// </summary>
        public Exception Alterar_Observacoes_Portaria(string sObservacoes)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myPre_DFe_NFe.Conexao = objConexao;
                myPre_DFe_NFe.Atualizar_Observacoes_Portaria(sObservacoes);
                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Saves the receiving notes through the header on a fresh connection.
        /// </summary>
        public Exception Alterar_Observacoes_Recebimento(string sObservacoes)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myPre_DFe_NFe.Conexao = objConexao;
                myPre_DFe_NFe.Atualizar_Observacoes_Recebimento(sObservacoes);
                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Saves the critical flag through the header on a fresh connection.
        /// </summary>
        public Exception Alterar_Criticidade(bool bCritico)
        {
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                myPre_DFe_NFe.Conexao = objConexao;
                myPre_DFe_NFe.Atualizar_Criticidade(bCritico);
                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Gerar_Documento_Fiscal
        /// <summary>
        /// Carries the entry data from Preparar_Geracao to Gerar_Documento_Fiscal. Handlers may set
        /// Cancelado, or change the warehouse, the entry date or the entry time. Generation uses
        /// only the date part of Data_Entrada and the hours and minutes of Hora_Entrada.
        /// </summary>
        public class Gerar_Documento_Fiscal_EventArgs : EventArgs
        {
            public bool Cancelado { get; set; } = false;
            public DateTime Data_Minima { get; set; } = DateTime.MinValue;
            public DateTime Data_Entrada { get; set; } = DateTime.MinValue;
            public DateTime Hora_Entrada { get; set; } = DateTime.MinValue;
            public clsAlmoxarifado Almoxarifado { get; set; } = null;
        }

        /// <summary>
        /// Raised once per preparation on the calling thread, after every check passes and before
        /// anything is written.
        /// </summary>
        public event EventHandler<Gerar_Documento_Fiscal_EventArgs> Gerar_Documento_Fiscal_Antes;

        /// <summary>
        /// Records the item's issuer code, description and unit as the local product it is linked to, with its movement
        /// type and unit conversion factor, for the issuer's supplier or customer (De_Para_Produto_Emitente), so that
        /// the issuer's next notes find it. Returns the failure instead of throwing.
        /// </summary>
        public Exception Gravar_De_Para(Pre_DFe_NFe_Validador_Itens objItem, ConexaoSqlClient objConexao = null)
        {
            // The null-conditional reads pass null for a missing supplier, customer, product or
            // movement type instead of throwing. objItem and its Det and Prod parts must not be
            // null.
            return BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.De_Para_Produto_Emitente.Gravar(
                Pre_DFe_NFe_Emit?.Fornecedor?.ID, Pre_DFe_NFe_Emit?.Cliente?.ID,
                objItem.Pre_DFe_NFe_Det_Prod.cProd, objItem.Pre_DFe_NFe_Det_Prod.xProd, objItem.Pre_DFe_NFe_Det.Produto?.Pkey,
                objItem.Pre_DFe_NFe_Det.Tipo_Movimento?.Pkey, objItem.Pre_DFe_NFe_Det_Prod.uCom, objItem.Pre_DFe_NFe_Det_Prod.Fator_Conversao, objConexao);
        }

        /// <summary>
        /// The checks and the entry data of the generation, without writing: the pre-document must be loaded, released
        /// by the fiscal validation and by the receiving, and not entered yet; the warehouse comes from the first
        /// item's purchase order, and Gerar_Documento_Fiscal_Antes may change it and the entry date and time, or
        /// cancel. Returns null and the entry data, or the reason nothing may be generated.
        /// </summary>
        public Exception Preparar_Geracao(out Gerar_Documento_Fiscal_EventArgs e)
        {
            e = null;
            // Generation needs the lists that Carregar_Por_ID fills, so an instance that was never
            // loaded is refused.
            if (myCarregado == false)
            {
                return new Exception("Necessário acionar Pre_DFe_NFe_Validador.Carregar_Por_ID() antes de chamar Pre_DFe_NFe_Validador.Gerar_Documento_Fiscal()");
            }

            //Confere se realmente foi aprovada a validação fiscal
            if (myPre_DFe_NFe.Data_Validacao_Fiscal == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Este pré documento não possui validação fiscal, não sendo possível processar sua entrada.");
            }

            //Confere se realmente foi aprovada a validação do recebimento
            if (myPre_DFe_NFe.Data_Validacao_Recebimento == DateTime.MinValue)
            {
                return new MensagemInformativa_Exception("Este pré documento não possui validação do recebimento, não sendo possível processar sua entrada.");
            }

            // Runs the invoice match again, so a note entered since loading is found and the check
            // below refuses to generate.
            Exception exErro = Associar_Nota_Fiscal();
            if (exErro != null)
                return exErro;


            // A linked third-party note means the entry was already made.
            if (myPre_DFe_NFe.Nota_Fiscal_Terceiros != null)
            {
                return new MensagemInformativa_Exception("Este pré documento já sofreu processo de entrada.");
            }

            try
            {
                clsAlmoxarifado objAlmoxarifado = null;
                // With no items, Itens[0] throws and the catch returns that exception. The
                // warehouse comes from the first item only: from its direct order item, else from
                // its first split link's order, otherwise it stays null.
                if (Itens[0].Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                {
                    objAlmoxarifado = Itens[0].Pre_DFe_NFe_Det.Pedido_Compra_Item.Pedido_Compra.Almoxarifado;
                }
                else
                {
                    if (Itens[0].Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos.Count > 0)
                    {
                        if (Itens[0].Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos[0]?.Pedido_Compra_Item?.Pedido_Compra != null)
                        {
                            objAlmoxarifado = Itens[0].Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos[0].Pedido_Compra_Item.Pedido_Compra.Almoxarifado;
                        }
                    }
                }


                // Entry date and entry time both start from the receiving validation timestamp,
                // and the minimum date is the emission date.
                e = new Gerar_Documento_Fiscal_EventArgs();
                e.Almoxarifado = objAlmoxarifado;
                e.Data_Minima = Pre_DFe_NFe_IDE.dhEmi;
                e.Data_Entrada = myPre_DFe_NFe.Data_Validacao_Recebimento;
                e.Hora_Entrada = myPre_DFe_NFe.Data_Validacao_Recebimento;
                // A handler that sets Cancelado makes this return CanceladoPeloUsuario_Exception,
                // and e is still handed back.
                Gerar_Documento_Fiscal_Antes?.Invoke(this, e);
                if (e.Cancelado)
                    return new CanceladoPeloUsuario_Exception();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Gera documentos fiscais de acordo com a validação atual do pré documento
        /// </summary>
        /// <param name="objNota"></param>
        /// <returns></returns>
        public Exception Gerar_Documento_Fiscal(out clsNota_Fiscal_Terceiros objNota)
        {
            // Creates the third-party note in one transaction: the note header, one note item per
            // pre-document item with its CFOP and tax data, receipt against purchase orders,
            // payable titles for a supplier issuer, and the C110 and C113 rows. After the commit,
            // the note is linked to the header. On any exception the transaction rolls back if
            // open, the connection closes and the exception is returned; objNota is not reset.
            objNota = null;
            Exception exPreparo = Preparar_Geracao(out Gerar_Documento_Fiscal_EventArgs e);
            if (exPreparo != null)
                return exPreparo;

            ConexaoSqlClient objConexao = null;
            try
            {


                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // Header and issuer borrow the transaction's connection.
                myPre_DFe_NFe.Conexao = objConexao;
                Pre_DFe_NFe_Emit.Conexao = objConexao;


                objNota = new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // A customer link takes priority over a supplier link; exactly one of the two is
                // set on the note's issuer.
                if (Pre_DFe_NFe_Emit.Cliente != null)
                {
                    objNota.Emitente.Cliente = Pre_DFe_NFe_Emit.Cliente;
                    objNota.Emitente.Fornecedor = null;
                }
                else
                {
                    objNota.Emitente.Cliente = null;
                    objNota.Emitente.Fornecedor = Pre_DFe_NFe_Emit.Fornecedor;
                }
                // The warehouse comes from the event arguments, so a handler's change applies
                // here.
                objNota.Almoxarifado = e.Almoxarifado;
                objNota.Chave_Acesso = new clsChave_Acesso() { Chave_Acesso = myPre_DFe_NFe.chNFe };
                objNota.Data_Emissao = Pre_DFe_NFe_IDE.dhEmi;
                // Joins the date part of Data_Entrada with the hours and minutes of Hora_Entrada
                // as text and parses the result back. Seconds are dropped: a date D with a time of
                // 14:37:52 becomes D at 14:37.
                objNota.Data_Entrada = System.Convert.ToDateTime(e.Data_Entrada.ToString("yyyy-MM-dd") + " " + e.Hora_Entrada.ToString("HH:mm"));
                objNota.Desconto = Pre_DFe_NFe_Total.vDesc;
                objNota.Despesas_Acessorias = Pre_DFe_NFe_Total.vOutro;
                objNota.Filial = myPre_DFe_NFe.Filial;
                objNota.Frete = Pre_DFe_NFe_Total.vFrete;
                objNota.Frete_Embutido = true;  // Como padrão, considerera frete embutido.
                objNota.ICMS_BC = Pre_DFe_NFe_Total.vBC;

                objNota.ICMS_BC_ST = Pre_DFe_NFe_Total.vBCST;
                objNota.ICMS_Valor = Pre_DFe_NFe_Total.vICMS;
                objNota.ICMS_Valor_ST = Pre_DFe_NFe_Total.vST;
                objNota.IPI_BC = Pre_DFe_NFe_Total.vProd;
                objNota.IPI_Valor = Pre_DFe_NFe_Total.vIPI;

                objNota.ISS_BC = 0;
                objNota.ISS_Valor = 0;
                objNota.Local_Arquivamento = string.Empty;
                objNota.Modelo = new clsModelo_Fiscal(GlobalUtil.Sessao.Sessao_Atual) { ID = "55" };
                // The number is padded through Texto.Preencher_Zeros to a width of 10; the same
                // padded number begins every payable title's Documento.
                objNota.Numero = Texto.Preencher_Zeros(Pre_DFe_NFe_IDE.nNf, 10);
                objNota.Observacoes = Pre_DFe_NFe_infAdic.infCpl;
                objNota.Possui_Certificado_Qualidade_Atrelado = false;
                objNota.Requer_Inspecao_Qualidade = false;
                objNota.Seguro = Pre_DFe_NFe_Total.vSeg;
                objNota.Serie = Pre_DFe_NFe_IDE.serie;
                // The note's movement type is taken from the first item.
                objNota.Tipo_Movimento = Itens[0].Pre_DFe_NFe_Det.Tipo_Movimento;
                objNota.Total_Nota = Pre_DFe_NFe_Total.vNF;
                objNota.Total_Produtos_Servicos = Pre_DFe_NFe_Total.vProd;
                // A DateTime.MinValue SPED validation date means not validated.
                if (myPre_DFe_NFe.SPED_Data_Validacao == DateTime.MinValue)
                    objNota.SPED_Fiscal_Validado = false;
                else
                    objNota.SPED_Fiscal_Validado = true;

                // The transaction starts only here; everything above only filled objects in
                // memory.
                objConexao.Transacao_Begin();
                objNota.Salvar();

                // Items are processed by index, because k also selects the matching entry-book
                // item used for the fallback CSTs.
                for (int k = 0; k < Itens.Count; k++)
                {
                    Pre_DFe_NFe_Validador_Itens Pre_DFe_NFe_Validador_Itens_Item = Itens[k];
                    clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item = new clsNota_Fiscal_Terceiros_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objNota_Fiscal_Terceiros_Item.Nota_Fiscal_Terceiros = objNota;
                    // The entry book is loaded again for every item from the same pre-document.
                    // Its Items[k] is paired with Itens[k] by position.
                    Livro_Fiscal_Entrada objLivro_Fiscal_Entrada = new Livro_Fiscal_Entrada(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                    objLivro_Fiscal_Entrada.Carregar_Por_Pre_DFe_NFe(myPre_DFe_NFe);

                    string sCFOP = string.Empty;
                    // idDest chooses which CFOP of the item's movement type applies: 1 internal, 2
                    // interstate, 3 foreign operation. Any other value leaves an empty CFOP ID.
                    if (Pre_DFe_NFe_IDE.idDest == "1")
                        sCFOP = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Tipo_Movimento.CFOP_Interno;
                    else if (Pre_DFe_NFe_IDE.idDest == "2")
                        sCFOP = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Tipo_Movimento.CFOP_Interestadual;
                    else if (Pre_DFe_NFe_IDE.idDest == "3")
                        sCFOP = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Tipo_Movimento.CFOP_Operacao_Exterior;

                    objNota_Fiscal_Terceiros_Item.CFOPP = new clsCFOP(GlobalUtil.Sessao.Sessao_Atual) { ID = sCFOP };
                    objNota_Fiscal_Terceiros_Item.Unitario = Pre_DFe_NFe_Validador_Itens_Item.GridCol_vUnCom;
                    objNota_Fiscal_Terceiros_Item.Quantidade = Pre_DFe_NFe_Validador_Itens_Item.GridCol_qCom;
                    // Code, description, short name and unit come from the linked local product,
                    // not from the document. A null Produto throws here and rolls back the whole
                    // note.
                    objNota_Fiscal_Terceiros_Item.Codigo = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Produto.Codigo;
                    objNota_Fiscal_Terceiros_Item.Descricao = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Produto.Descricao;
                    objNota_Fiscal_Terceiros_Item.Fantasia = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Produto.Apelido;
                    objNota_Fiscal_Terceiros_Item.Unidade_Medida = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Produto.Unidade_Medida;
                    objNota_Fiscal_Terceiros_Item.Produto = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Produto;
                    objNota_Fiscal_Terceiros_Item.TipoMovimento = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Tipo_Movimento;

                    // Create a clsCST_ICMS_Origem object
                    objNota_Fiscal_Terceiros_Item.CST_ICMS_Origem = new clsCST_ICMS_Origem(GlobalUtil.Sessao.Sessao_Atual) { ID = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_ICMS.orig };

                    // Create a clsCST_ICMS object
                    string cstICMSValue = string.IsNullOrWhiteSpace(Pre_DFe_NFe_Validador_Itens_Item?.Pre_DFe_NFe_Det_SPED?.ICMS_CST)
                        ? (string.IsNullOrWhiteSpace(objLivro_Fiscal_Entrada?.Items[k]?.CST_ICMS) ? "41" : objLivro_Fiscal_Entrada?.Items[k]?.CST_ICMS)
                        : objLivro_Fiscal_Entrada?.Items[k]?.CST_ICMS;
                    objNota_Fiscal_Terceiros_Item.CST_ICMS = new clsCST_ICMS(GlobalUtil.Sessao.Sessao_Atual) { ID = cstICMSValue };

                    // Assign other properties
                    objNota_Fiscal_Terceiros_Item.ICMS_BC = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_ICMS.vBC;
                    objNota_Fiscal_Terceiros_Item.ICMS_CREDITO_BC = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.ICMS_Credito_BC;
                    objNota_Fiscal_Terceiros_Item.ICMS_Aliquota = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_ICMS.pICMS;
                    // Stores the share of the base that is kept: 100 minus the reduction. Example:
                    // a pRedBC of 40 gives 60.
                    objNota_Fiscal_Terceiros_Item.ICMS_BC_Percentual = 100 - Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_ICMS.pRedBC;
                    objNota_Fiscal_Terceiros_Item.ICMS_CREDITO_Aliquota = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.ICMS_Credito_Aliq;

                    objNota_Fiscal_Terceiros_Item.ICMS_Valor = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_ICMS.vICMS;

                    objNota_Fiscal_Terceiros_Item.ICMS_CREDITO_Valor = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.ICMS_Credito_Valor;

                    objNota_Fiscal_Terceiros_Item.ICMS_BC_ST = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_ICMS.vBCST;
                    objNota_Fiscal_Terceiros_Item.ICMS_Aliquota_ST = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_ICMS.pMVAST;
                    objNota_Fiscal_Terceiros_Item.ICMS_Valor_ST = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_ICMS.vICMSST;

                    // Create a clsCST_IPI object
                    string cstIPIValue = string.IsNullOrWhiteSpace(Pre_DFe_NFe_Validador_Itens_Item?.Pre_DFe_NFe_Det_SPED?.IPI_CST)
                        ? (string.IsNullOrWhiteSpace(objLivro_Fiscal_Entrada?.Items[k]?.CST_IPI) ? "03" : objLivro_Fiscal_Entrada?.Items[k]?.CST_IPI)
                        : objLivro_Fiscal_Entrada?.Items[k]?.CST_IPI;
                    objNota_Fiscal_Terceiros_Item.CST_IPI = new clsCST_IPI(GlobalUtil.Sessao.Sessao_Atual) { ID = cstIPIValue };

                    // Assign other properties
                    objNota_Fiscal_Terceiros_Item.IPI_BC = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_IPI.vBC;
                    objNota_Fiscal_Terceiros_Item.IPI_CREDITO_BC = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.IPI_Credito_BC;
                    objNota_Fiscal_Terceiros_Item.IPI_Aliquota = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_IPI.pIPI;
                    objNota_Fiscal_Terceiros_Item.IPI_CREDITO_Aliquota = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.IPI_Credito_Aliq;
                    objNota_Fiscal_Terceiros_Item.IPI_Valor = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_IPI.vIPI;
                    // CREDITO
                    objNota_Fiscal_Terceiros_Item.IPI_CREDITO_Valor = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.IPI_Credito_Valor;

                    // Create a clsCST_PIS object
                    string cstPisValue = string.IsNullOrWhiteSpace(Pre_DFe_NFe_Validador_Itens_Item?.Pre_DFe_NFe_Det_SPED?.PIS_CST)
                        ? (string.IsNullOrWhiteSpace(objLivro_Fiscal_Entrada?.Items[k]?.CST_PIS) ? "99" : objLivro_Fiscal_Entrada?.Items[k]?.CST_PIS)
                        : objLivro_Fiscal_Entrada?.Items[k]?.CST_PIS;
                    objNota_Fiscal_Terceiros_Item.CST_PIS = new clsCST_PIS(GlobalUtil.Sessao.Sessao_Atual) { ID = cstPisValue };

                    // Assign other properties
                    objNota_Fiscal_Terceiros_Item.PIS_BC = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_PIS.vBC;
                    objNota_Fiscal_Terceiros_Item.PIS_CREDITO_BC = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.PIS_Credito_BC;
                    objNota_Fiscal_Terceiros_Item.PIS_Aliquota = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_PIS.pPIS;
                    objNota_Fiscal_Terceiros_Item.PIS_Valor = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_PIS.vPIS;
                    // CREDITO
                    objNota_Fiscal_Terceiros_Item.PIS_CREDITO_Valor = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.PIS_Credito_Valor;
                    objNota_Fiscal_Terceiros_Item.PIS_CREDITO_Aliquota = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.PIS_Credito_Aliq;

                    // Create a clsCST_COFINS object
                    string cstCofinsValue = string.IsNullOrWhiteSpace(Pre_DFe_NFe_Validador_Itens_Item?.Pre_DFe_NFe_Det_SPED?.COFINS_CST)
                        ? (string.IsNullOrWhiteSpace(objLivro_Fiscal_Entrada?.Items[k]?.CST_COFINS) ? "99" : objLivro_Fiscal_Entrada?.Items[k]?.CST_COFINS)
                        : objLivro_Fiscal_Entrada?.Items[k]?.CST_COFINS;
                    objNota_Fiscal_Terceiros_Item.CST_COFINS = new clsCST_COFINS(GlobalUtil.Sessao.Sessao_Atual) { ID = cstCofinsValue };

                    // Assign other properties
                    objNota_Fiscal_Terceiros_Item.COFINS_BC = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_COFINS.vBC;
                    objNota_Fiscal_Terceiros_Item.COFINS_CREDITO_BC = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.COFINS_Credito_BC;
                    objNota_Fiscal_Terceiros_Item.COFINS_Aliquota = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_COFINS.pCOFINS;
                    objNota_Fiscal_Terceiros_Item.COFINS_Valor = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_COFINS.vCOFINS;
                    // CREDITO
                    objNota_Fiscal_Terceiros_Item.COFINS_CREDITO_Valor = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.COFINS_Credito_Valor;
                    objNota_Fiscal_Terceiros_Item.COFINS_CREDITO_Aliquota = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.COFINS_Credito_Aliq;

                    // Assign other properties
                    objNota_Fiscal_Terceiros_Item.Desconto_Rateado = 0M;
                    // Apportioned amounts, the ICMS difference, the unit cost and the net weight
                    // start at zero on every item.
                    objNota_Fiscal_Terceiros_Item.Frete_Rateado = 0M;
                    objNota_Fiscal_Terceiros_Item.Despesas_Acessorias_Rateado = 0M;
                    objNota_Fiscal_Terceiros_Item.Seguro_Rateado = 0M;
                    objNota_Fiscal_Terceiros_Item.Diferenca_ICMS_Percentual = 0M;
                    objNota_Fiscal_Terceiros_Item.Custo_Unitario = 0M;
                    objNota_Fiscal_Terceiros_Item.Peso_Liquido_Unitario = 0M;
                    // A non-blank nFCI must be a GUID string, or Guid.Parse throws and the whole
                    // generation rolls back. A blank nFCI gives Guid.Empty.
                    if (!Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_Prod.nFCI.IsNullOrWhiteSpace())
                        objNota_Fiscal_Terceiros_Item.FCI = Guid.Parse(Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_Prod.nFCI);
                    else
                        objNota_Fiscal_Terceiros_Item.FCI = Guid.Empty;
                    // Keeps the link from the note item back to the pre-document item row.
                    objNota_Fiscal_Terceiros_Item.Pre_DFe_NFe_Det_ID = Pre_DFe_NFe_Validador_Itens_Item.GridCol_Det_ID;
                    if (Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.Tipo_Movimento_Sufixo != null)
                        objNota_Fiscal_Terceiros_Item.Tipo_Movimento_Sufixo = Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det_SPED.Tipo_Movimento_Sufixo;
                    else
                        objNota_Fiscal_Terceiros_Item.Tipo_Movimento_Sufixo = null;

                    // The item is saved before the receipt calls below, which receive the saved
                    // item.
                    objNota_Fiscal_Terceiros_Item.Salvar();

                    Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Conexao = objConexao;
                    // A direct order item receives through Receber with quantity 0, while each
                    // split link receives its own Quantidade. An item with neither kind of link
                    // receives nothing.
                    if (Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Pedido_Compra_Item != null)
                    {
                        Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Conexao = objConexao;
                        Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Pedido_Compra_Item.Receber(objNota_Fiscal_Terceiros_Item, 0);
                    }
                    else if (Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos.Count > 0)
                    {
                        foreach (clsPre_DFe_NFe_Det_Pedido obj in Pre_DFe_NFe_Validador_Itens_Item.Pre_DFe_NFe_Det.Pre_DFe_NFe_Det_Pedidos)
                        {
                            obj.Pedido_Compra_Item.Conexao = objConexao;
                            obj.Pedido_Compra_Item.Receber(objNota_Fiscal_Terceiros_Item, obj.Quantidade);
                        }
                    }
                }

                // Payable titles are created only for a supplier issuer; a customer issuer gets
                // none. One title is created per effective installment, in list order, numbered
                // from 1.
                if (Pre_DFe_NFe_Emit.Fornecedor != null)
                {
                    int nNumero = 1;
                    foreach (Pre_DFe_NFe_Validador_Cobranca_Efetiva cobranca_efet in myCobrancas_Efetivas)
                    {
                        clsTitulo_Pagar Titulo_Pagar = new clsTitulo_Pagar(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        Titulo_Pagar.Auditado = false;
                        Titulo_Pagar.Nota_Fiscal_Terceiro = objNota;
                        // Each title gets its own new rateio list built from every cost centre, so
                        // each title carries the full split.
                        List<clsCentro_Custo_Receita_Rateio> Centros_Custo_Rateio = new List<clsCentro_Custo_Receita_Rateio>();
                        foreach (Pre_DFe_NFe_Validador_Centro_Custo pNFeccusto in myCentros_Custo)
                        {
                            clsCentro_Custo_Receita_Rateio objRateio = new clsCentro_Custo_Receita_Rateio();
                            objRateio.Centro_Custo_Receita = pNFeccusto.Pre_DFe_NFe_Centro_Custo.Centro_Custo;
                            objRateio.Percentual_Rateio = pNFeccusto.Pre_DFe_NFe_Centro_Custo.Percentual;
                            Centros_Custo_Rateio.Add(objRateio);
                        }
                        Titulo_Pagar.Centros_Custo_Rateio = Centros_Custo_Rateio;
                        Titulo_Pagar.Conta_Fluxo_Caixa = myPre_DFe_NFe.Conta_Fluxo_Caixa;
                        Titulo_Pagar.Data_Emissao = Pre_DFe_NFe_IDE.dhEmi;
                        Titulo_Pagar.Descricao = "DUPLICATA À PAGAR";
                        // Documento is the padded note number, a slash and the installment number,
                        // which also goes into Numero_Parcela.
                        Titulo_Pagar.Documento = Texto.Preencher_Zeros(Pre_DFe_NFe_IDE.nNf, 10) + "/" + nNumero.ToString();
                        Titulo_Pagar.Filial = myPre_DFe_NFe.Filial;
                        Titulo_Pagar.Fornecedor = Pre_DFe_NFe_Emit.Fornecedor;
                        Titulo_Pagar.Numero_Parcela = nNumero;
                        Titulo_Pagar.Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro(GlobalUtil.Sessao.Sessao_Atual) { ID = "010001" };
                        Titulo_Pagar.Valor_Emissao = cobranca_efet.GridCol_Valor;
                        Titulo_Pagar.Vencimento_Atual = cobranca_efet.GridCol_Vencimento;
                        Titulo_Pagar.Salvar();
                        nNumero++;
                    }
                }

                // Existing C110 rows for this note's key are deleted first and one row is inserted
                // per record, so saving replaces them. Both statements run on the transaction's
                // connection.
                if (Pre_DFe_NFe_C110.Count > 0)
                {
                    // The key is embedded as a quoted literal with its single quotes doubled.
                    string sDelete = "DELETE FROM Fiscal_Document_In_Info_Complementar WHERE fincp_fiin_fkey = '" + (objNota.Pkey + string.Empty).Replace("'", "''") + "'";
                    objConexao.Executar_Sql(sDelete);

                    foreach (clsPre_DFe_NFe_C110 item in this.Pre_DFe_NFe_C110)
                    {
                        SQLEdit objRetorno = new SQLEdit();
                        objRetorno.AddNew("Fiscal_Document_In_Info_Complementar", SQLEdit.eType.Sql_Server);

                        objRetorno.Fd("fincp_fiin_fkey", objNota.Pkey);
                        objRetorno.Fd("fincp_infdf_id", item.Informacao_Complementar_Documento_Fiscal.ID);
                        objRetorno.Fd("fincp_descricao_complementar", item.Complemento);

                        objRetorno.CreateSQL();
                        objConexao.Executar_Sql(objRetorno.SQL);
                    }
                }


                // Same delete-then-insert replacement for the referenced documents.
                if (Pre_DFe_NFe_C113.Count > 0)
                {
                    string sDelete = "DELETE FROM Fiscal_Document_In_Referenciada WHERE fdirf_fiin_fkey = '" + (objNota.Pkey + string.Empty).Replace("'", "''") + "'";
                    objConexao.Executar_Sql(sDelete);

                    foreach (clsPre_DFe_NFe_C113 item in this.Pre_DFe_NFe_C113)
                    {
                        SQLEdit objRetorno = new SQLEdit();
                        objRetorno.AddNew("Fiscal_Document_In_Referenciada", SQLEdit.eType.Sql_Server);

                        objRetorno.Fd("fdirf_fiin_fkey", objNota.Pkey);

                        // An own note takes priority over a third-party note. A record with
                        // neither inserts a row that holds only the note key.
                        if (item.Nota_Fiscal_Propria != null)
                            objRetorno.Fd("fdirf_referenciada_fiou_fkey", item.Nota_Fiscal_Propria.Pkey);
                        else if (item.Nota_Fiscal_Terceiros != null)
                            objRetorno.Fd("fdirf_referenciada_fiin_fkey", item.Nota_Fiscal_Terceiros.Pkey);

                        objRetorno.CreateSQL();
                        objConexao.Executar_Sql(objRetorno.SQL);
                    }
                }

                // Everything written above becomes permanent here.
                objConexao.Transacao_Commit(false);

                // The link is made after the commit, so an exception from it reaches the catch
                // when the note is already committed.
                myPre_DFe_NFe.Associar_Nota_Fiscal_Terceiros(objNota);

                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {

                // The connection can be null only when the failure happened before it was created.
                if (objConexao != null)
                {
                    if (objConexao.Em_Transacao)
                        objConexao.Transacao_Rollback();

                    objConexao.Fechar();
                }
                objConexao = null;
                return ex;
            }
        }
        #endregion

        #region Importar_Item_de_Pedido_de_Compra

        /// <summary>
        /// Importa novo item do documento de pedido de compra (Fora do contexto de instância atual)
        /// </summary>
        /// <param name="sBuoi_Pkey"></param>
        /// <param name="objConexao"></param>
        /// <param name="bNotificar_Customizacao"></param>
        /// <returns></returns>
        public Exception Importar_Item_de_Pedido_de_Compra(string sBuoi_Pkey, decimal dQuantidade, int nItem, ConexaoSqlClient objConexao = null, bool bNotificar_Customizacao = true)
        {
            // Creates a new item on the pre-document from one purchase-order line. It inserts the
            // Det row numbered nItem, then the product, ICMS, IPI, PIS and COFINS rows filled from
            // the order query, inside one transaction. Unlike most methods here, a failure is
            // rethrown after the rollback. myItens is not touched, so Recarregar_Itens is needed
            // to see the new item.
            if (this.myPre_DFe_NFe == null)
                return new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe");

            // These flags tell the finally and the catch whether this method owns the connection
            // and the transaction.
            bool bNewConexao = false;
            bool bInTransaction = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNewConexao = true;
                }

                Stored_Procedure stpItem = new Stored_Procedure("sp_clsPre_DFe_NFe_Importar_Item_de_Pedido_de_Compra_Pegar_Item");
                stpItem.Adicionar_Parametro("@buoi_pkey", System.Data.SqlDbType.Char, sBuoi_Pkey);
                objConexao.Carregar_Stored_Procedure(stpItem);

                // Rows[0] throws when the key finds no order line. This happens before the
                // transaction starts, so there is nothing to roll back.
                DataRow drItem = stpItem.Retorno_DataSet.Tables[0].Rows[0];

                // The order line is read outside the transaction; only the inserts below are part
                // of it.
                objConexao.Transacao_Begin();
                bInTransaction = true;

                clsPre_DFe_NFe_Det clsItem = new clsPre_DFe_NFe_Det(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsItem.Pre_DFe_NFe = this.Pre_DFe_NFe;
                clsItem.nItem = nItem;
                clsItem.infAdProd = string.Empty;
                clsItem.Inserir();

                clsPre_DFe_NFe_Det_Prod clsProd = new clsPre_DFe_NFe_Det_Prod(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsProd.Pre_DFe_NFe_Det = clsItem;
                clsProd.cProd = drItem["prod_bar__code"].ToString();
                clsProd.cEAN = string.Empty;
                clsProd.xProd = drItem["prod_desc"].ToString();
                clsProd.NCM = drItem["prod_fisc_clas"].ToString();
                clsProd.NVE = string.Empty;
                clsProd.EXTIPI = string.Empty;
                clsProd.CEST = string.Empty;
                clsProd.CFOP = drItem["CFOP"].ToString();
                clsProd.uCom = drItem["prod_unit"].ToString();
                clsProd.qCom = dQuantidade;
                clsProd.vUnCom = System.Convert.ToDecimal(drItem["buoi_unit_pric_final"]);
                // vProd is quantity times the final unit price, unrounded. Example: 3 × 12.345 =
                // 37.035.
                clsProd.vProd = dQuantidade * System.Convert.ToDecimal(drItem["buoi_unit_pric_final"]);
                clsProd.cEANTrib = string.Empty;
                clsProd.uTrib = drItem["prod_unit"].ToString();
                clsProd.qTrib = dQuantidade;
                clsProd.vUnTrib = System.Convert.ToDecimal(drItem["buoi_unit_pric_final"]);
                clsProd.vFrete = 0;
                clsProd.vSeg = 0;
                clsProd.vDesc = 0;
                clsProd.vOutro = 0;
                clsProd.indTot = string.Empty;
                // The trimmed order number and the line sequence are stored as xPed and nItemPed,
                // so Associar_Itens_por_xPed_nItemPed can link the new item back to this order
                // line.
                clsProd.xPed = drItem["buyo_docu_numb"].ToString().Trim();
                clsProd.nItemPed = drItem["buoi_sequ"].ToString();
                clsProd.nFCI = string.Empty;
                clsProd.Inserir();

                clsPre_DFe_NFe_Det_ICMS clsICMS = new clsPre_DFe_NFe_Det_ICMS(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsICMS.Pre_DFe_NFe_Det = clsItem;
                clsICMS.orig = drItem["prod_trib_situ_a"].ToString();
                clsICMS.CST = drItem["moty_sitr_fkey"].ToString();
                clsICMS.modBC = string.Empty;
                clsICMS.vBC = 0;
                clsICMS.pICMS = 0;
                clsICMS.vICMS = 0;
                clsICMS.modBCST = string.Empty;

                clsICMS.pMVAST = 0;
                clsICMS.pRedBCST = 0;
                clsICMS.vBCST = 0;
                clsICMS.pICMSST = 0;
                clsICMS.vICMSST = 0;
                clsICMS.pRedBC = 0;
                clsICMS.vICMSDeson = 0;
                clsICMS.motDesICMS = string.Empty;
                clsICMS.vICMSOp = 0;
                clsICMS.pDif = 0;
                clsICMS.vICMSDif = 0;
                clsICMS.vBCSTRet = 0;
                clsICMS.vICMSSTRet = 0;
                clsICMS.CSOSN = string.Empty;
                clsICMS.pCredSN = 0;
                clsICMS.vCredICMSSN = 0;
                clsICMS.Inserir();

                clsPre_DFe_NFe_Det_IPI clsIPI = new clsPre_DFe_NFe_Det_IPI(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsIPI.Pre_DFe_NFe_Det = clsItem;
                clsIPI.cEnq = string.Empty;
                clsIPI.CNPJProd = string.Empty;
                clsIPI.cSelo = string.Empty;
                clsIPI.qSelo = string.Empty;
                clsIPI.CST = drItem["moty_csti_fkey"].ToString();
                // IPI base value: qTrib times the final unit price, without rounding.
                decimal dValorTotalProduto = System.Convert.ToDecimal(drItem["buoi_unit_pric_final"]) * clsProd.qTrib;
                clsIPI.pIPI = System.Convert.ToDecimal(drItem["buoi_tax2_valu"]);
                // When buyo_frete_bc_ipi is 1, the line's freight joins the base. The percentage
                // is applied and the result rounded to cents away from zero. Example: 37.035 plus
                // 2.00 freight at 10 gives 3.9035, which rounds to 3.90; without freight it gives
                // 3.7035, which rounds to 3.70.
                if (System.Convert.ToInt16(drItem["buyo_frete_bc_ipi"]) == 1)
                {
                    decimal dFrete = System.Convert.ToDecimal(drItem["buoi_frete"]);
                    clsIPI.vIPI = System.Math.Round((dValorTotalProduto + dFrete) * clsIPI.pIPI / 100, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    clsIPI.vIPI = System.Math.Round(dValorTotalProduto * clsIPI.pIPI / 100, 2, MidpointRounding.AwayFromZero);
                }
                clsIPI.qUnid = 0;
                clsIPI.vBC = 0;
                clsIPI.vUnid = 0;
                clsIPI.Inserir();

                clsPre_DFe_NFe_Det_PIS clsPIS = new clsPre_DFe_NFe_Det_PIS(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsPIS.Pre_DFe_NFe_Det = clsItem;
                clsPIS.CST = drItem["moty_cstp_fkey"].ToString();
                clsPIS.pPIS = 0;
                clsPIS.qBCProd = 0;
                clsPIS.vAliqProd = 0;
                clsPIS.vBC = 0;
                clsPIS.vPIS = 0;
                clsPIS.Inserir();

                clsPre_DFe_NFe_Det_COFINS clsCofins = new clsPre_DFe_NFe_Det_COFINS(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                clsCofins.Pre_DFe_NFe_Det = clsItem;
                clsCofins.CST = drItem["moty_cstc_fkey"].ToString();
                clsCofins.pCOFINS = 0;
                clsCofins.qBCProd = 0;
                clsCofins.vAliqProd = 0;
                clsCofins.vBC = 0;
                clsCofins.vCOFINS = 0;
                clsCofins.Inserir();

                // The customization notice runs on this same connection before the commit.
                if (bNotificar_Customizacao)
                    Notificar_Alteracao_Customizada(objConexao);

                // Commits on the connection used here, whether the caller supplied it or this
                // method created it.
                objConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception)
            {
                // Rolls back only once the transaction has begun; throw keeps the original stack
                // trace.
                if (bInTransaction)
                    objConexao.Transacao_Rollback();

                throw;
            }
            finally
            {
                // Closes only a connection opened here that is still open; a caller's connection
                // stays open for the caller.
                if (bNewConexao && objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }
        }

        #endregion

        #region Excluir_Itens

        /// <summary>
        /// Exclui todos os itens de documento pré NFe
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="bNotificar_Customizacao"></param>
        /// <returns></returns>
        public Exception Excluir_Itens(ConexaoSqlClient objConexao = null, bool bNotificar_Customizacao = true)
        {
            // Deletes every item row of the pre-document through one procedure and, optionally,
            // records the customization. No transaction is opened here, so whether this runs
            // inside one depends on the connection passed in. The in-memory myItens is unchanged.
            bool bNewConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNewConexao = true;
                }

                // The header's ID selects the rows, so Pre_DFe_NFe must be loaded.
                Stored_Procedure proc = new Stored_Procedure("sp_clsPre_DFe_NFe_Excluir_Itens");
                proc.Adicionar_Parametro("@pdnfe_id", System.Data.SqlDbType.Int, Pre_DFe_NFe.ID);
                objConexao.Executar_Stored_Procedure(proc);

                if (bNotificar_Customizacao)
                    Notificar_Alteracao_Customizada(objConexao);
                return null;
            }
            catch
            {

                throw;
            }
            finally
            {
                if (bNewConexao && objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }
        }

        #endregion

        #region Notificar_Alteracao_Customizada

        /// <summary>
        /// Notifica almoxarifado quanto a alteração customizada do pré documento
        /// </summary>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public Exception Notificar_Alteracao_Customizada(ConexaoSqlClient objConexao = null)
        {
            // Records through a procedure that the current session customized this pre-document,
            // then mirrors that in memory on the header. Uses the caller's connection when given,
            // and closes only a connection it opened itself.
            bool bNewConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNewConexao = true;
                }

                // Both the pre-document ID and the current session ID are sent to the procedure.
                Stored_Procedure proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Notificar_Alteracao_Customizada");
                proc.Adicionar_Parametro("@pdnfe_id", System.Data.SqlDbType.Int, Pre_DFe_NFe.ID);
                proc.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
                objConexao.Executar_Stored_Procedure(proc);

                // The header gets a new user object holding only the current user's ID, name and
                // login.
                clsUsuario objUsuario = new clsUsuario()
                {
                    ID = GlobalUtil.Sessao.Sessao_Atual.Usuario.ID,
                    Nome = GlobalUtil.Sessao.Sessao_Atual.Usuario.Nome,
                    Nome_Login = GlobalUtil.Sessao.Sessao_Atual.Usuario.Nome_Login
                };

                myPre_DFe_NFe.Sessao_Customizacao = new clsSessao(objUsuario) { ID = GlobalUtil.Sessao.Sessao_Atual.ID };
                // The in-memory customization date uses the local clock, not the server's.
                myPre_DFe_NFe.Data_Customizacao = DateTime.Now;
                NotifyPropertyChanged("Customizacao");

                return null;
            }
            catch
            {

                throw;
            }
            finally
            {
                if (bNewConexao && objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }
        }

        #endregion

        #region Recalcular_Totais

        public Exception Recalcular_Totais(ConexaoSqlClient objConexao = null, bool bNotificar_Customizacao = true)
        {


            // Reads the item-level sums with one procedure and writes the new totals with another.
            // vNF is Total_Prduto + pdnfe_det_ipi_vIPI + vST + vFCPST + vFrete + vSeg + vOutro −
            // vDesc. Example: 100 + 5 + 2 + 0 + 10 + 0 + 1 − 3 = 115.
            bool bNewConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bNewConexao = true;
                }

                Stored_Procedure proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Recalcular_Totais_Pegar");
                proc.Adicionar_Parametro("@pdnfe_id", System.Data.SqlDbType.Int, Pre_DFe_NFe.ID);
                objConexao.Carregar_Stored_Procedure(proc);

                // Rows[0] throws on an empty result, and the catch rethrows that exception.
                DataRow drRetorno = proc.Retorno_DataSet.Tables[0].Rows[0];
                // The ST, FCP-ST, freight, insurance, other and discount values come back from the
                // stored totals unchanged and only feed vNF.
                decimal dTotal_Nota = System.Convert.ToDecimal(drRetorno["Total_Prduto"])
                    + System.Convert.ToDecimal(drRetorno["pdnfe_det_ipi_vIPI"])
                    + System.Convert.ToDecimal(drRetorno["pdnfe_total_vST"])
                    + System.Convert.ToDecimal(drRetorno["pdnfe_total_vFCPST"])
                    + System.Convert.ToDecimal(drRetorno["pdnfe_total_vFrete"])
                    + System.Convert.ToDecimal(drRetorno["pdnfe_total_vSeg"])
                    + System.Convert.ToDecimal(drRetorno["pdnfe_total_vOutro"])
                    - System.Convert.ToDecimal(drRetorno["pdnfe_total_vDesc"]);

                // Only vProd, vIPI and vNF are written back; the other totals keep their stored
                // values.
                proc = new Stored_Procedure("sp_Pre_DFe_NFe_Validador_Recalcular_Totais_Aplicar");
                proc.Adicionar_Parametro("@pdnfe_id", System.Data.SqlDbType.Int, Pre_DFe_NFe.ID);
                proc.Adicionar_Parametro("@pdnfe_total_vProd", System.Data.SqlDbType.Decimal, System.Convert.ToDecimal(drRetorno["Total_Prduto"]));
                proc.Adicionar_Parametro("@pdnfe_total_vIPI", System.Data.SqlDbType.Decimal, System.Convert.ToDecimal(drRetorno["pdnfe_det_ipi_vIPI"]));
                proc.Adicionar_Parametro("@pdnfe_total_vNF", System.Data.SqlDbType.Decimal, dTotal_Nota);
                objConexao.Executar_Stored_Procedure(proc);

                // The same three values are copied onto the in-memory totals without raising
                // PropertyChanged.
                myPre_DFe_NFe_Total.vProd = System.Convert.ToDecimal(drRetorno["Total_Prduto"]);
                myPre_DFe_NFe_Total.vIPI = System.Convert.ToDecimal(drRetorno["pdnfe_det_ipi_vIPI"]);
                myPre_DFe_NFe_Total.vNF = dTotal_Nota;

                if (bNotificar_Customizacao)
                    Notificar_Alteracao_Customizada(objConexao);

                return null;
            }
            catch
            {

                throw;
            }
            finally
            {
                if (bNewConexao && objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }

        }

        #endregion
    }
}

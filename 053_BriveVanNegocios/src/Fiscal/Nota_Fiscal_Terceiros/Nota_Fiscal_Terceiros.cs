/*
 * Keeps a third-party invoice header and its items in memory and runs the calculations on them. It
 * loads both from the database in parallel, spreads freight, insurance, discount and accessory
 * expenses across items, totals products and the invoice, computes ICMS and IPI, works out tax
 * credits and unit cost, and saves everything in one transaction. The calculation methods share
 * myItens and the Nota_Fiscal header and read fields that earlier steps wrote, so the order of
 * calls matters: totals and shares first, then IPI before ICMS, then ICMS and IPI before credits,
 * the ICMS credit before the PIS/COFINS credits, and credits before cost. Cost updates need a
 * finished load and can be inspected or cancelled through an event.
 */
#region Diretivas
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Windows.Forms;

using CALTARIX;
using EVRANO;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX.Std.Extensions;

using System.Threading.Tasks;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Negocios.Comum.Produto;
#endregion

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    /// <summary>
    /// Raises PropertyChanged for Nota_Fiscal and Itens, so bound UI refreshes when a load
    /// completes or when Notificar_Alteração_nos_Itens is called.
    /// </summary>
    public class Nota_Fiscal_Terceiros : INotifyPropertyChanged
    {

        #region Propriedades
        /// <summary>
        /// Carregar_Por_ID writes this field directly while loading, so no change notification
        /// fires until the load has succeeded and the property setter runs.
        /// </summary>
        private clsNota_Fiscal_Terceiros myNota_Fiscal;
        public clsNota_Fiscal_Terceiros Nota_Fiscal
        {
            get { return myNota_Fiscal; }
            set { myNota_Fiscal = value; NotifyPropertyChanged();}
        }

        #region Itens
        /// <summary>
        /// Set to true only after every load task has completed; Atualizar_Precos_e_Custos returns
        /// an error while it is false.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// The single list every calculation iterates; during a load, worker tasks add to it
        /// concurrently under a lock.
        /// </summary>
        private List<Nota_Fiscal_Terceiros_Item> myItens = new List<Nota_Fiscal_Terceiros_Item>();
        public List<Nota_Fiscal_Terceiros_Item> Itens
        {
            // Reassigning the same list still raises PropertyChanged, which is what
            // Notificar_Alteração_nos_Itens relies on.
            private set { myItens = value; NotifyPropertyChanged(); }
            get {   
                    return myItens; 
                }
        }
        #endregion



        #endregion

        #region Enumeradores
        /// <summary>
        /// Selects which item field and which header field _Ratear writes.
        /// </summary>
        public enum eItem_Rateado : int
        {
            Frete = 0,
            Desconto = 1,
            Seguro = 2,
            Despesas_Acessorias = 3,
        }
        #endregion

        #region Eventos
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters can call this with no
        /// argument.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Raised by Atualizar_Precos_e_Custos with the pending cost list before anything is
        /// written; a handler can edit that list or set Cancelar.
        /// </summary>
        public event EventHandler<Atualizar_Custos_Precos_EventArgs> CALTARIX_Atualizar_Custos_Precos_Antes;

        #endregion

        #region Métodos

        /// <summary>
        /// Returns null on success, or the AggregateException from waiting on the tasks. The header
        /// loads in one task and each item row in its own task, all running concurrently. The
        /// stored procedure that lists the item rows runs synchronously before any waiting.
        /// </summary>
        public AggregateException Carregar_Por_ID(int iID)
        {

            List<Task<bool>> lTasks = new List<Task<bool>>();

            // A new header object is created on every call, so the previous header is replaced
            // even if this load fails.
            myNota_Fiscal = new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            myNota_Fiscal.ID = iID;

            // Nota Fiscal
            lTasks.Add(Task.Factory.StartNew(() => 
            { 
                myNota_Fiscal.Carregar(); 
                // Filial is read inside the task while the header's connection is still open (it
                // is closed in finally); the value itself is discarded.
                var FilialTemp = myNota_Fiscal.Filial;
                return true;
            }));

            // Itens da Nota Fiscal
            ConexaoSqlClient myConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // Resets the list, so a second call does not append to items from an earlier load.
            myItens = new List<Nota_Fiscal_Terceiros_Item>();

            #region Carregar os Itens e associos a lTashs para executarem em paralelo
            Stored_Procedure stpCarregar_Itens = new Stored_Procedure("sp_Nota_Fiscal_Terceiros_Carregar_Itens");
            stpCarregar_Itens.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iID, false);
            myConexao.Carregar_Stored_Procedure(stpCarregar_Itens);
            // Each row supplies the item key fiit_pkey and its display position Sequencia.
            foreach (DataRow drItem in stpCarregar_Itens.Retorno_DataSet.Tables[0].Rows)
            {
                // Created per iteration, so each task's closure captures its own item; the foreach
                // variable drItem is also per iteration in C# 5 and later.
                Nota_Fiscal_Terceiros_Item myNota_Fiscal_Terceiros_Item = new Nota_Fiscal_Terceiros_Item(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);

                lTasks.Add(Task.Factory.StartNew(() =>
                {
                    myNota_Fiscal_Terceiros_Item.Carregar(drItem["fiit_pkey"].ToString());
                    myNota_Fiscal_Terceiros_Item.GridCol_Sequencia = Convert.ToInt32(drItem["Sequencia"]);

                    //Fecha conexão usada by carregar
                    myNota_Fiscal_Terceiros_Item.Conexao.Fechar();
                    myNota_Fiscal_Terceiros_Item.Conexao = null;

                    // Tasks finish in arbitrary order and add concurrently, hence the lock here
                    // and the sort after WaitAll.
                    lock (myItens) myItens.Add(myNota_Fiscal_Terceiros_Item);

                    return true;
                }).ContinueWith((t) =>
                {
                    if(t.Exception != null)
                    {

                    }

                    return t.Result;

                }));

            }
            #endregion

            try
            {
                Task[] asyncTasks = lTasks.ToArray();
                // Throws an AggregateException if any task faulted; execution then goes to the
                // catch, Nota_Fiscal is not reassigned and myCarregado stays false.
                Task.WaitAll(asyncTasks);

                // Assigning through the property raises PropertyChanged only once the load has
                // fully succeeded.
                Nota_Fiscal = myNota_Fiscal;

                //Ordenar pelo Grid_Sequencia
                try
                {
                    // Restores grid order; for example, items with Sequencia 3, 1, 2 that finished
                    // in any order end up as 1, 2, 3.
                    myItens.Sort((x, y) => x.GridCol_Sequencia.CompareTo(y.GridCol_Sequencia));
                }
                catch{ }


                Notificar_Alteração_nos_Itens();


                myCarregado = true;

                return null;
            }
            catch (AggregateException ex)
            {
                return ex;
            }
            finally
            {
                // Runs on both success and failure and closes the item-list connection and the
                // header's connection; item connections were already closed in their tasks.
                myConexao.Fechar();
                myNota_Fiscal.Conexao.Fechar();
                myNota_Fiscal.Conexao = null;
            }


        } //Carregar_Por_ID

        public void Notificar_Alteração_nos_Itens()
        {
            this.Itens = myItens; //Faz com que Binding de UI atualize

        } //Notificar_Alteração_nos_Itens

        /// <summary>
        /// Lends one connection to every item for its own CST adjustment and closes it after the
        /// loop.
        /// </summary>
        public void Ajustar_CST()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);  

            foreach(var item in myItens)
            {
                item.Conexao = objConexao;
                item.Ajustar_CST();
            }

            objConexao.Fechar();
        }


        public void Ratear_Frete(double dValor)
        {
            _Ratear(eItem_Rateado.Frete, dValor);
        } //Ratear_Frete
        public void Ratear_Seguro(double dValor)
        {
            _Ratear(eItem_Rateado.Seguro, dValor);
        } //Ratear_Seguro
        public void Ratear_Desconto(double dValor)
        {
            _Ratear(eItem_Rateado.Desconto, dValor);
        } //Ratear_Desconto
        public void Ratear_Despesas_Acessorias(double dValor)
        {
            _Ratear(eItem_Rateado.Despesas_Acessorias, dValor);
        } //Ratear_Despesas_Acessorias

        /// <summary>
        /// Gives each item a share of dValor in proportion to its Total_Produto over the header's
        /// Total_Produtos_Servicos. Each share is rounded to 4 decimals, and the last item takes
        /// the remainder, so the shares sum exactly to dValor. Example: 10 over three items of 1
        /// each (total 3) gives 3.3333, 3.3333 and 10 − 6.6666 = 3.3334. Run Calcular_Total_Produto
        /// first so the header total matches the items.
        /// </summary>
        private void _Ratear(eItem_Rateado Item_Rateado, double dValor)
        {
            double dValorRestante = dValor;

            for (int i = 0; i < myItens.Count; i++)
            {
                double dRateio = 0;

                // When the header total is zero or less, no item field is written and earlier
                // shares stay as they were, but the header still receives dValor below.
                if (Nota_Fiscal.Total_Produtos_Servicos > 0)
                {
                    // The last item absorbs the accumulated rounding difference instead of a
                    // proportional share.
                    if (i == myItens.Count - 1)
                        dRateio = dValorRestante;
                    else
                    {
                        dRateio = dValor * (myItens[i].Nota_Fiscal_Item.Total_Produto / Nota_Fiscal.Total_Produtos_Servicos);
                        dRateio = Math.Round(dRateio, 4);
                        dValorRestante -= dRateio;
                    }


                    if (Item_Rateado == eItem_Rateado.Frete)
                        myItens[i].Nota_Fiscal_Item.Frete_Rateado = dRateio;
                    else if (Item_Rateado == eItem_Rateado.Seguro)
                        myItens[i].Nota_Fiscal_Item.Seguro_Rateado = dRateio;
                    else if (Item_Rateado == eItem_Rateado.Despesas_Acessorias)
                        myItens[i].Nota_Fiscal_Item.Despesas_Acessorias_Rateado = dRateio;
                    else if (Item_Rateado == eItem_Rateado.Desconto)
                        myItens[i].Nota_Fiscal_Item.Desconto_Rateado = dRateio;

                }

            } //fim for each

            // The header always stores the full undistributed amount, even when the list is empty.
            if (Item_Rateado == eItem_Rateado.Frete)
                Nota_Fiscal.Frete = dValor;
            else if (Item_Rateado == eItem_Rateado.Seguro)
                Nota_Fiscal.Seguro = dValor;
            else if (Item_Rateado == eItem_Rateado.Despesas_Acessorias)
                Nota_Fiscal.Despesas_Acessorias = dValor;
            else if (Item_Rateado == eItem_Rateado.Desconto)
                Nota_Fiscal.Desconto = dValor;


        } //_Ratear


        /// <summary>
        /// An empty list gives 0, which then makes _Ratear skip every item.
        /// </summary>
        public void Calcular_Total_Produto()
        {
            double dTotal = 0;

            foreach(var item in myItens)
                dTotal += item.Nota_Fiscal_Item.Total_Produto;

            Nota_Fiscal.Total_Produtos_Servicos = dTotal;
        } //Calcular_Total_Produto

        /// <summary>
        /// Products − discount + accessory expenses + insurance + ICMS ST + IPI, with freight added
        /// only when Frete_Embutido is set. Example: 100 − 5 + 2 + 1 + 0 + 10 = 108, or 115 with 7
        /// of embedded freight. It reads header values written by _Ratear, Calcular_ICMS and
        /// Calcular_IPI, so run it after them.
        /// </summary>
        public void Calcular_Total_Nota()
        {
            Nota_Fiscal.Total_Nota = Nota_Fiscal.Total_Produtos_Servicos 
                    - Nota_Fiscal.Desconto 
                    + Nota_Fiscal.Despesas_Acessorias 
                    + Nota_Fiscal.Seguro 
                    + Nota_Fiscal.ICMS_Valor_ST 
                    + Nota_Fiscal.IPI_Valor;

            if (Nota_Fiscal.Frete_Embutido)
                Nota_Fiscal.Total_Nota += Nota_Fiscal.Frete;

        } //Calcular_Total_Nota

        /// <summary>
        /// For each item with a rate above zero, the base is product total minus discount share,
        /// plus IPI, freight, insurance and accessory shares as the header flags allow. That base
        /// is scaled by ICMS_BC_Percentual, and the value is base × rate. Example: total 100,
        /// discount 10, freight 5 (flag on), percentual 100, rate 18 gives base 95 and value 17.1.
        /// Items with a rate of zero get 0 for both. ST amounts are not computed here, only summed
        /// into the header.
        /// </summary>
        public void Calcular_ICMS()
        {
            double dICMS_BC = 0;
            double dICMS_Valor = 0;

            double dICMS_BC_ST = 0;
            double dICMS_Valor_ST = 0;

            foreach (var item in myItens)
            {
                double dICMS_BC_DEST = 0;
                double dICMS_Valor_DEST = 0;

                /*
                    ICMS_BC: Somatório do Total do Produto + Rateios (Frete, Financeiro, Seguro) em que ALIQUOTA > 0
                    ICMS_Valor: Somatório do ICMS_Valor em que ALIQUOTA > 0
                */

                if (item.Nota_Fiscal_Item.ICMS_Aliquota > 0)
                {
                    dICMS_BC_DEST = item.Nota_Fiscal_Item.Total_Produto;
                    dICMS_BC_DEST -= item.Nota_Fiscal_Item.Desconto_Rateado;

                    // Uses the item IPI_Valor written by Calcular_IPI, so IPI must be calculated
                    // first for this term to be current.
                    if (Nota_Fiscal.IPI_na_Base_ICMS)
                    {
                        dICMS_BC_DEST += item.Nota_Fiscal_Item.IPI_Valor;
                    }

                    if (Nota_Fiscal.Frete_na_Base_ICMS)
                    {
                        dICMS_BC_DEST += item.Nota_Fiscal_Item.Frete_Rateado;
                    }

                    if (Nota_Fiscal.Seguro_na_Base_ICMS)
                    {
                        dICMS_BC_DEST += item.Nota_Fiscal_Item.Seguro_Rateado;
                    }

                    if (Nota_Fiscal.Despesas_Acessorias_na_Base_ICMS)
                    {
                        dICMS_BC_DEST += item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado;
                    }

                    // A percentual of 100 keeps the full base; 40 keeps 40% of it; 0 zeroes both
                    // base and value.
                    dICMS_BC_DEST = dICMS_BC_DEST * (item.Nota_Fiscal_Item.ICMS_BC_Percentual / 100);

                    dICMS_Valor_DEST = dICMS_BC_DEST * (item.Nota_Fiscal_Item.ICMS_Aliquota / 100);
                }

                // Written for every item, so an item whose rate has dropped to zero has any
                // earlier base and value cleared.
                item.Nota_Fiscal_Item.ICMS_BC = dICMS_BC_DEST;
                item.Nota_Fiscal_Item.ICMS_Valor = dICMS_Valor_DEST;

                dICMS_BC += dICMS_BC_DEST;
                dICMS_Valor += dICMS_Valor_DEST;

                dICMS_BC_ST += item.Nota_Fiscal_Item.ICMS_BC_ST;
                dICMS_Valor_ST += item.Nota_Fiscal_Item.ICMS_Valor_ST;

            }

            Nota_Fiscal.ICMS_BC = dICMS_BC;
            Nota_Fiscal.ICMS_Valor = dICMS_Valor;

            Nota_Fiscal.ICMS_BC_ST = dICMS_BC_ST;
            Nota_Fiscal.ICMS_Valor_ST = dICMS_Valor_ST;

        } //Calcular_ICMS

        /// <summary>
        /// Same shape as the ICMS calculation but only freight can join the base. Example: total
        /// 200, no discount, freight 10 (flag on), rate 5 gives base 210 and value 10.5. Items with
        /// a rate of zero get 0 for both.
        /// </summary>
        public void Calcular_IPI()
        {
            double dIPI_BC = 0;
            double dIPI_Valor = 0;

            foreach (var item in myItens)
            {
                double dIPI_BC_ITEM = 0;
                double dIPI_Valor_ITEM = 0;

                if (item.Nota_Fiscal_Item.IPI_Aliquota > 0)
                {
                    dIPI_BC_ITEM = item.Nota_Fiscal_Item.Total_Produto;
                    dIPI_BC_ITEM -= item.Nota_Fiscal_Item.Desconto_Rateado;

                    if (Nota_Fiscal.Frete_na_Base_IPI)
                    {
                        dIPI_BC_ITEM += item.Nota_Fiscal_Item.Frete_Rateado;
                    }

                    dIPI_Valor_ITEM = dIPI_BC_ITEM * (item.Nota_Fiscal_Item.IPI_Aliquota / 100);
                }

                item.Nota_Fiscal_Item.IPI_BC = dIPI_BC_ITEM;
                item.Nota_Fiscal_Item.IPI_Valor = dIPI_Valor_ITEM;

                dIPI_BC += dIPI_BC_ITEM;
                dIPI_Valor += dIPI_Valor_ITEM;


            }

            Nota_Fiscal.IPI_BC = dIPI_BC;
            Nota_Fiscal.IPI_Valor = dIPI_Valor;

        } //Calcular_IPI

        /// <summary>
        /// When the movement type credits ICMS, copies the computed base and value into the credit
        /// fields, but only where those fields are zero or negative, so a positive credit already
        /// set is kept. Otherwise both credit fields are cleared. Run Calcular_ICMS first.
        /// </summary>
        public void Apurar_ICMS_Creditado()
        {
            foreach (var item in myItens)
            {

                if (item.Tipo_Movimento.Debitar_Creditar_ICMS)
                {
                    if(item.Nota_Fiscal_Item.ICMS_CREDITO_BC <= 0)
                        item.Nota_Fiscal_Item.ICMS_CREDITO_BC = item.Nota_Fiscal_Item.ICMS_BC;

                    if (item.Nota_Fiscal_Item.ICMS_CREDITO_Valor <= 0)
                        item.Nota_Fiscal_Item.ICMS_CREDITO_Valor = item.Nota_Fiscal_Item.ICMS_Valor;
                }
                else
                {
                    item.Nota_Fiscal_Item.ICMS_CREDITO_BC = 0;
                    item.Nota_Fiscal_Item.ICMS_CREDITO_Valor = 0;
                }

            }

        } //Apurar_ICMS_Creditado

        /// <summary>
        /// Mirrors the ICMS credit rule using IPI_BC and IPI_Valor, so run Calcular_IPI first.
        /// </summary>
        public void Apurar_IPI_Creditado()
        {
            foreach (var item in myItens)
            {

                if (item.Tipo_Movimento.Debitar_Creditar_IPI)
                {
                    if (item.Nota_Fiscal_Item.IPI_CREDITO_BC <= 0)
                        item.Nota_Fiscal_Item.IPI_CREDITO_BC = item.Nota_Fiscal_Item.IPI_BC;

                    if (item.Nota_Fiscal_Item.IPI_CREDITO_Valor <= 0)
                        item.Nota_Fiscal_Item.IPI_CREDITO_Valor = item.Nota_Fiscal_Item.IPI_Valor;
                }
                else
                {
                    item.Nota_Fiscal_Item.IPI_CREDITO_BC = 0;
                    item.Nota_Fiscal_Item.IPI_CREDITO_Valor = 0;
                }

            }
        } //Apurar_IPI_Creditado

        /// <summary>
        /// Base = product total − discount + accessory + freight + insurance shares − ICMS credit
        /// value; value = base × the branch's PIS rate. Example: total 100, freight 10, ICMS credit
        /// 18, rate 1.65 gives base 92 and value 1.518. Apurar_ICMS_Creditado must run first. The
        /// credit fields are overwritten only while zero or negative, so unlike ICMS and IPI, an
        /// existing positive credit is kept even for a non-crediting item.
        /// </summary>
        public void Apurar_PIS_Creditado()
        {
            foreach (var item in myItens)
            {
                double dPIS_CREDITO_BC = 0;
                double dPIS_CREDITO_Valor = 0;

                if (item.Tipo_Movimento.Debitar_Creditar_PIS)
                {
                    // The rate comes from myNota_Fiscal.Filial, the branch read during the load.
                    if (myNota_Fiscal.Filial.Aliquota_PIS > 0)
                    {
                        dPIS_CREDITO_BC = item.Nota_Fiscal_Item.Total_Produto;
                        dPIS_CREDITO_BC = dPIS_CREDITO_BC
                                        - item.Nota_Fiscal_Item.Desconto_Rateado 
                                        + item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado 
                                        + item.Nota_Fiscal_Item.Frete_Rateado 
                                        + item.Nota_Fiscal_Item.Seguro_Rateado;

                        dPIS_CREDITO_BC -= item.Nota_Fiscal_Item.ICMS_CREDITO_Valor;

                        dPIS_CREDITO_Valor = dPIS_CREDITO_BC * (myNota_Fiscal.Filial.Aliquota_PIS / 100);
                    }
                }
                

                if (item.Nota_Fiscal_Item.PIS_CREDITO_BC <= 0)
                    item.Nota_Fiscal_Item.PIS_CREDITO_BC = dPIS_CREDITO_BC;

                if (item.Nota_Fiscal_Item.PIS_CREDITO_Valor <= 0)
                    item.Nota_Fiscal_Item.PIS_CREDITO_Valor = dPIS_CREDITO_Valor;


            }
        } //Apurar_PIS_Creditado

        /// <summary>
        /// Same rule as the PIS credit but using the branch's COFINS rate.
        /// </summary>
        public void Apurar_COFINS_Creditado()
        {
            foreach (var item in myItens)
            {
                double dCOFINS_CREDITO_BC = 0;
                double dCOFINS_CREDITO_Valor = 0;

                if (item.Tipo_Movimento.Debitar_Creditar_COFINS)
                {
                    if (myNota_Fiscal.Filial.Aliquota_COFINS > 0)
                    {
                        dCOFINS_CREDITO_BC = item.Nota_Fiscal_Item.Total_Produto;
                        dCOFINS_CREDITO_BC = dCOFINS_CREDITO_BC
                                        - item.Nota_Fiscal_Item.Desconto_Rateado
                                        + item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado
                                        + item.Nota_Fiscal_Item.Frete_Rateado
                                        + item.Nota_Fiscal_Item.Seguro_Rateado;

                        dCOFINS_CREDITO_BC -= item.Nota_Fiscal_Item.ICMS_CREDITO_Valor;

                        dCOFINS_CREDITO_Valor = dCOFINS_CREDITO_BC * (myNota_Fiscal.Filial.Aliquota_COFINS / 100);
                    }
                }


                if (item.Nota_Fiscal_Item.COFINS_CREDITO_BC <= 0)
                    item.Nota_Fiscal_Item.COFINS_CREDITO_BC = dCOFINS_CREDITO_BC;

                if (item.Nota_Fiscal_Item.COFINS_CREDITO_Valor <= 0)
                    item.Nota_Fiscal_Item.COFINS_CREDITO_Valor = dCOFINS_CREDITO_Valor;

            }
        } //Apurar_COFINS_Creditado

        public void Apurar_Custo()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            foreach (var item in myItens)
            {
                item.Conexao = objConexao;

                double dCusto_Unitario = 0;

                if (item.Nota_Fiscal_Item.Quantidade > 0)
                {
                    double dCusto_Total = 0;

                    if (!item.Tipo_Movimento.Formula_Formacao_Custo.IsNullOrWhiteSpace())
                    {
                        if (item.Tipo_Movimento.Formula_Formacao_Custo == "@UNITARIO_NOTA")
                        {
                            //Buscar custo unitário da nota. Desta maneira não será exibida na tela de atualizar custo
                            dCusto_Total = item.Nota_Fiscal_Item.Total_Produto;
                        }
                        else
                        {
                            dCusto_Total = Resolver_Formula(objConexao, item.Tipo_Movimento.Formula_Formacao_Custo, item.Nota_Fiscal_Item);
                        }
                    }
                    else
                    {
                        dCusto_Total = (item.Nota_Fiscal_Item.Total_Produto
                                - item.Nota_Fiscal_Item.ICMS_CREDITO_Valor
                                - item.Nota_Fiscal_Item.PIS_CREDITO_Valor
                                - item.Nota_Fiscal_Item.COFINS_CREDITO_Valor
                                + item.Nota_Fiscal_Item.Frete_Rateado
                                + item.Nota_Fiscal_Item.Seguro_Rateado
                                + item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado
                                + item.Nota_Fiscal_Item.ICMS_Valor_ST
                                - item.Nota_Fiscal_Item.Desconto_Rateado);
                    }

                    dCusto_Unitario = Math.Round(dCusto_Total / item.Nota_Fiscal_Item.Quantidade, 4);
                }

                item.Nota_Fiscal_Item.Custo_Unitario = dCusto_Unitario;
            }
            objConexao.Fechar();
        } //Apurar_Custo
        private double Resolver_Formula(ConexaoSqlClient objConexao, string sFormula, clsNota_Fiscal_Terceiros_Item item)
        {
            double dRetorno = 0;

            try
            {
                sFormula = sFormula.Replace("@TOTAL_PRODUTO", Funcoes.Numeros.Formatar_Numero_SQL(item.Total_Produto, 2));
                sFormula = sFormula.Replace("@ICMS_ST", Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor_ST, 2));
                // @ICMS and @IPI use the credit values, not the calculated tax values, and
                // @FINANCEIRO maps to the accessory expenses share.
                sFormula = sFormula.Replace("@ICMS", Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_CREDITO_Valor, 2));
                sFormula = sFormula.Replace("@IPI", Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_CREDITO_Valor, 2));
                sFormula = sFormula.Replace("@FRETE", Funcoes.Numeros.Formatar_Numero_SQL(item.Frete_Rateado, 2));
                sFormula = sFormula.Replace("@FINANCEIRO", Funcoes.Numeros.Formatar_Numero_SQL(item.Despesas_Acessorias_Rateado, 2));
                sFormula = sFormula.Replace("@SEGURO", Funcoes.Numeros.Formatar_Numero_SQL(item.Seguro_Rateado, 2));
                sFormula = sFormula.Replace("@DESCONTO", Funcoes.Numeros.Formatar_Numero_SQL(item.Desconto_Rateado, 2));
                sFormula = sFormula.Replace("@PIS_COFINS", Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_CREDITO_Valor + item.COFINS_CREDITO_Valor, 2));

                dRetorno = Convert.ToDouble(objConexao.Pegar_Campo("SELECT (" + sFormula + ")"));

            }
            catch (Exception)
            {
                dRetorno = 0;
            }

            return dRetorno;
        }


        #region Salvar

        /// <summary>
        /// Saves the header, then every item, on one connection inside one transaction. It returns
        /// null after commit, or rolls back, closes the connection and returns the exception.
        /// </summary>
        public Exception Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {

                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();

                // The header is saved before the items, which are then pointed at this header
                // object.
                Nota_Fiscal.Conexao = objConexao;
                Nota_Fiscal.Salvar();

                foreach (var item in myItens)
                {
                    item.Conexao = objConexao;

                    //Copia o código da nota, para que o Salvar não de erro, pois é copiado outro objeto encima do atual...
                    item.Nota_Fiscal_Item.Conexao = objConexao;
                    item.Nota_Fiscal_Item.Nota_Fiscal_Terceiros = Nota_Fiscal;

                    item.Nota_Fiscal_Item.Salvar();
                }

                objConexao.Transacao_Commit(false);
                objConexao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                {
                    if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                    objConexao.Fechar();
                }

                return ex;
            }

        } //Salvar

        #endregion


        #region Atualizar_Precos_e_Custos
        /// <summary>
        /// Builds the cost update list from the header's Itens_Nota, not from myItens. Items
        /// already updated in the product registry are skipped, as are items whose movement type
        /// neither shows the increase screen nor updates silently, or that force average or zero
        /// cost. Each entry sets the replacement cost to the item's Custo_Unitario and never
        /// changes the sale price. After the event, the product routine runs unless a handler
        /// cancelled; on cancel the method returns null with nothing written.
        /// </summary>
        public Exception Atualizar_Precos_e_Custos(string sLOG_Fonte_Alteracao, string sLOG_Observacoes)
        {

            if (!myCarregado) return new Exception("Objeto Nota_Fiscal_Terceiros não carregado.");

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Nota_Fiscal.Conexao = objConexao;

                #region Preparar Formação de Preço

                List<FormacaoPrecoItem> itens = new List<FormacaoPrecoItem>();
                foreach (clsNota_Fiscal_Terceiros_Item objItem in myNota_Fiscal.Itens_Nota)
                {
                    if (objItem.Custo_Atualizado_no_Cadastro) continue;

                    bool bAtualizar = false;

                    // Forcing average or zero cost below overrides either of these flags.
                    bAtualizar = (objItem.TipoMovimento.Exibir_Tela_Aumento_Custos_e_Precos ||
                                  objItem.TipoMovimento.Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento);

                    if (objItem.TipoMovimento.Forcar_Custo_Medio) bAtualizar = false;
                    if (objItem.TipoMovimento.Forcar_Custo_Zerado) bAtualizar = false;

                    if (bAtualizar)
                    {

                        FormacaoPrecoItem itemFormacaoPreco = new FormacaoPrecoItem(objItem.Produto);
                        itemFormacaoPreco.Fiit_ID = objItem.ID;
                        itemFormacaoPreco.Atualizar_Custo_Reposicao = true;
                        itemFormacaoPreco.Atualizar_Preco_Venda = false;
                        itemFormacaoPreco.Novo_Custo_Reposicao = objItem.Custo_Unitario;

                        itens.Add(itemFormacaoPreco);
                    }
                }
                #endregion

                #region Disparar Evento CALTARIX_Atualizar_Custos_Precos_Antes
                //Evento
                Atualizar_Custos_Precos_EventArgs e = new Atualizar_Custos_Precos_EventArgs(itens);
                if (CALTARIX_Atualizar_Custos_Precos_Antes != null) CALTARIX_Atualizar_Custos_Precos_Antes(this, e);
                #endregion

                Exception exRetorno = null;

                if (!e.Cancelar)
                {
                    exRetorno = Comum.Produto.Produto.Atualizar_Custos_e_Precos(objConexao, itens, sLOG_Fonte_Alteracao, sLOG_Observacoes);
                }


                return exRetorno;
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                {
                    // Only reached on an exception; the connection is closed and any open work
                    // rolled back.
                    objConexao.Fechar_e_Rollback();
                }

                return ex;
            }

        } //Atualizar_Precos_e_Custos

        #endregion

        #endregion
    }


    /// <summary>
    /// Itens is the same list instance that is later passed to the product update, so handlers can
    /// add, remove or change entries; setting Cancelar skips the update entirely.
    /// </summary>
    public class Atualizar_Custos_Precos_EventArgs : EventArgs
    {

        #region Propriedades

        public List<FormacaoPrecoItem> Itens { get; private set; }

        public bool Cancelar { get; set; } = false;
        #endregion

        #region Construtor

        public Atualizar_Custos_Precos_EventArgs(List<FormacaoPrecoItem> itens)
        {
            Itens = itens;
        }

        #endregion

    }

}

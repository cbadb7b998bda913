/*
 * Loads an incoming third-party fiscal note (a header plus its items) from the database,
 * recalculates its taxes, totals and unit costs, and saves it back in one transaction.
 * Carregar_Por_ID must run first: it fills myNota_Fiscal and myItens, which every other method
 * reads and changes in place. The calculations depend on each other's outputs, so their order
 * matters: product total, then apportioning (rateio), then IPI and ICMS, then the credited ICMS,
 * IPI, PIS and COFINS, and finally cost. After saving, callers can run an optional stored
 * procedure hook, or push the new costs into the product register through an event that can be
 * cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using BriveVan.Global;
using BriveVan.Negocios.Comum.Produto;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    /// <summary>
    /// Holds one note and raises PropertyChanged when the header or the item list is replaced, so
    /// bound views refresh.
    /// </summary>
    public class Nota_Fiscal_Terceiros : INotifyPropertyChanged
    {
        /// <summary>
        /// Item wrappers for the note, filled in parallel by Carregar_Por_ID and then sorted by
        /// sequence; every calculation loops over this list in that order.
        /// </summary>
        private List<Nota_Fiscal_Terceiros_Item> myItens = new List<Nota_Fiscal_Terceiros_Item>();
        /// <summary>
        /// Becomes true only after Carregar_Por_ID has waited on every load task without an
        /// exception; Atualizar_Precos_e_Custos refuses to run until then.
        /// </summary>
        private bool myCarregado = false;
        private clsNota_Fiscal_Terceiros myNota_Fiscal;

        /// <summary>
        /// Selects which per-item apportioned field and which matching header field _Ratear writes.
        /// </summary>
        public enum eItem_Rateado { Frete, Desconto, Seguro, Despesas_Acessorias }

        #region Eventos
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, but the setters here pass nameof
        /// explicitly anyway.
        /// </summary>
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raised by Atualizar_Precos_e_Custos just before the cost update runs; a handler can edit
        /// the item list or set Cancelar to skip the update.
        /// </summary>
        public event EventHandler<Atualizar_Custos_Precos_EventArgs> CALTARIX_Atualizar_Custos_Precos_Antes;
        #endregion

        #region Propriedades
        /// <summary>
        /// Setting the header raises PropertyChanged; Carregar_Por_ID reassigns it through this
        /// setter once loading finishes so listeners are told.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal
        {
            get { return myNota_Fiscal; }
            set 
            {
                myNota_Fiscal = value;
                NotifyPropertyChanged(nameof(Nota_Fiscal));
            }
        }

        public List<Nota_Fiscal_Terceiros_Item> Itens
        {
            get { return myItens; }
            // Private setter: the list is only replaced from inside the class, through
            // Notificar_Alteração_nos_Itens.
            private set
            {
                myItens = value;
                NotifyPropertyChanged(nameof(Itens));
            }
        }
        #endregion

        /// <summary>
        /// Loads the header and every item concurrently, each task on its own connection. It
        /// returns null on success or the AggregateException from the tasks instead of throwing it.
        /// Both connections are closed in the finally block whether or not loading succeeds.
        /// </summary>
        public AggregateException Carregar_Por_ID(int iID)
        {
            // Collects the header task and one task per item so they can all be awaited together.
            List<Task<bool>> Tasks_Carregamento = new List<Task<bool>> { };

            // Sessão
            myNota_Fiscal = new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            // The ID must be set before the task calls Carregar, because Carregar runs against it.
            myNota_Fiscal.ID = iID;
            Tasks_Carregamento.Add(Task<bool>.Factory.StartNew(() =>
            {
                myNota_Fiscal.Carregar();
                // Filial is read inside the task, before it ends and before the finally block
                // closes and clears the header's connection; the value itself is discarded.
                var teste = myNota_Fiscal.Filial;
                return true;
            }));

            // Observação: No caso tem que separar em duas conexões ou o controle de concorrência na task "perde" a referência da transação.
            var myConexaoCarregarItens = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // The list is rebuilt from scratch, so loading a second ID leaves no items behind from
            // the first.
            myItens = new List<Nota_Fiscal_Terceiros_Item> { };
            // This procedure only returns the item keys and their sequence; each item's full data
            // is loaded by its own task below.
            Stored_Procedure spNF_Itens = new Stored_Procedure("sp_Nota_Fiscal_Terceiros_Carregar_Itens");
            spNF_Itens.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iID, false);
            myConexaoCarregarItens.Carregar_Stored_Procedure(spNF_Itens);
            foreach (DataRow drItem in spNF_Itens.Retorno_DataSet.Tables[0].Rows)
            {
                // Each item gets its own object and connection, so the parallel loads don't share
                // one connection.
                Nota_Fiscal_Terceiros_Item item = new Nota_Fiscal_Terceiros_Item(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
                Tasks_Carregamento.Add(Task<bool>.Factory.StartNew(() =>
                {
                    // The key column fiit_pkey identifies the item to load, and Sequencia keeps
                    // its display order, since tasks finish in any order.
                    item.Carregar(drItem["fiit_pkey"].ToString());
                    item.GridCol_Sequencia = Convert.ToInt32(drItem["Sequencia"]);
                    // The item's connection is closed and dropped once it has loaded; later
                    // methods give items a connection again before using them.
                    item.Conexao.Fechar();
                    item.Conexao = null;
                    // Tasks add to the shared list concurrently, and List<T> is not thread-safe,
                    // so the add is locked.
                    lock (myItens)
                    {
                        myItens.Add(item);
                    }
                    return true;
                }).ContinueWith(t =>
                {
                    // Reading t.Result rethrows a fault from the load task, so a failed item still
                    // surfaces through Task.WaitAll below.
                    var ex = t.Exception;
                    return t.Result;
                }));
            }
            
            // Carregar
            try
            {
                Task[] tasksCarregamento = Tasks_Carregamento.ToArray();
                // Task.WaitAll waits for every task and throws one AggregateException if any task
                // faulted, which is then returned.
                Task.WaitAll(tasksCarregamento);
                Nota_Fiscal = myNota_Fiscal;
                try
                { 
                    // Restores the database order after the parallel adds; for example, items
                    // finishing as sequence 3, 1, 2 end up as 1, 2, 3.
                    myItens.Sort((x, y) => x.GridCol_Sequencia.CompareTo(y.GridCol_Sequencia));
                }
                catch { }
                // Raises PropertyChanged for Itens only after sorting, so listeners see the final
                // order.
                Notificar_Alteração_nos_Itens();
                myCarregado = true;
                return null;
            }
            catch(AggregateException ex)
            {
                return ex;
            }
            finally
            {
                myConexaoCarregarItens.Fechar();
                // Runs even when a task failed, so myNota_Fiscal.Conexao must not be null at this
                // point.
                myNota_Fiscal.Conexao.Fechar();
                myNota_Fiscal.Conexao = null;
            }
        }

        /// <summary>
        /// Assigns the same list back through the setter only to raise PropertyChanged; callers use
        /// it after changing items in place.
        /// </summary>
        public void Notificar_Alteração_nos_Itens()
        { 
            Itens = myItens; 
        }

        /// <summary>
        /// All items share one new connection while adjusting their CST, and it is closed
        /// afterwards.
        /// </summary>
        public void Ajustar_CST()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                item.Conexao = objConexao;
                item.Ajustar_CST();
            }
            objConexao.Fechar();
        }

        #region Ratear
        public void Ratear_Frete(decimal dValor)
        {
            _Ratear(eItem_Rateado.Frete, dValor);
        }

        public void Ratear_Seguro(decimal dValor)
        {
            _Ratear(eItem_Rateado.Seguro, dValor);
        }

        public void Ratear_Desconto(decimal dValor)
        {
            _Ratear(eItem_Rateado.Desconto, dValor);
        }

        public void Ratear_Despesas_Acessorias(decimal dValor)
        {
            _Ratear(eItem_Rateado.Despesas_Acessorias, dValor);
        }

        /// <summary>
        /// Splits dValor across the items in proportion to each item's Total_Produto over the
        /// header's Total_Produtos_Servicos, rounding each share to 4 places. The last item takes
        /// whatever is left, so the shares always add up to dValor exactly. For example, 10.00 over
        /// three items of equal total gives 3.3333, 3.3333 and 3.3334. Calcular_Total_Produto
        /// should run first, because the header total is read as it stands.
        /// </summary>
        private void _Ratear(eItem_Rateado Item_Rateado, decimal dValor)
        {
            decimal dValorFreteRestante = dValor;

            for (int iCount = 0; iCount <= (myItens.Count - 1); iCount++)
            {
                decimal dValorFreteCalcular;

                dValorFreteCalcular = 0;

                // With a zero or negative product total no item field is changed, which also
                // avoids dividing by zero, but the header value below is still written.
                if (Nota_Fiscal.Total_Produtos_Servicos > 0)
                {
                    // Only the last item takes the remainder; this absorbs the rounding difference
                    // left over from the earlier items.
                    if (iCount == (myItens.Count - 1))
                    {
                        dValorFreteCalcular = dValorFreteRestante;
                    }
                    else
                    {
                        // Example: dValor 10, item total 30 out of 100, so 10 × 0.3 = 3.0000;
                        // 7.0000 is left for the remaining items.
                        dValorFreteCalcular = dValor * (myItens[iCount].Nota_Fiscal_Item.Total_Produto / Nota_Fiscal.Total_Produtos_Servicos);
                        dValorFreteCalcular = Math.Round(dValorFreteCalcular, 4);
                        dValorFreteRestante -= dValorFreteCalcular;
                    }

                    // Rateio
                    if (Item_Rateado == eItem_Rateado.Frete)
                        myItens[iCount].Nota_Fiscal_Item.Frete_Rateado = dValorFreteCalcular;

                    else if (Item_Rateado == eItem_Rateado.Seguro)
                        myItens[iCount].Nota_Fiscal_Item.Seguro_Rateado = dValorFreteCalcular;

                    else if (Item_Rateado == eItem_Rateado.Despesas_Acessorias)
                        myItens[iCount].Nota_Fiscal_Item.Despesas_Acessorias_Rateado = dValorFreteCalcular;

                    else if (Item_Rateado == eItem_Rateado.Desconto)
                        myItens[iCount].Nota_Fiscal_Item.Desconto_Rateado = dValorFreteCalcular;
                }
            }

            // Cabeçalho
            if (Item_Rateado == eItem_Rateado.Frete)
                Nota_Fiscal.Frete = dValor;

            else if (Item_Rateado == eItem_Rateado.Seguro)
                Nota_Fiscal.Seguro = dValor;

            else if (Item_Rateado == eItem_Rateado.Despesas_Acessorias)
                Nota_Fiscal.Despesas_Acessorias = dValor;

            else if (Item_Rateado == eItem_Rateado.Desconto)
                Nota_Fiscal.Desconto = dValor;
        }
        #endregion

        #region Calcular
        /// <summary>
        /// Sums the items' Total_Produto into the header; _Ratear and Calcular_Total_Nota use this
        /// sum as their base.
        /// </summary>
        public void Calcular_Total_Produto()
        {
            decimal dTotal;

            dTotal = 0;

            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
                dTotal += item.Nota_Fiscal_Item.Total_Produto;

            Nota_Fiscal.Total_Produtos_Servicos = dTotal;
        }

        /// <summary>
        /// Adds the header's current desconto, despesas, seguro, ICMS ST and IPI values, so run
        /// this after Calcular_ICMS and Calcular_IPI. Frete counts only when Frete_Embutido is set;
        /// for example, 100 − 10 + 0 + 0 + 5 + 5 = 100, plus a frete of 8 gives 108.
        /// </summary>
        public void Calcular_Total_Nota()
        {
            Nota_Fiscal.Total_Nota =
                    Nota_Fiscal.Total_Produtos_Servicos -
                    Nota_Fiscal.Desconto +
                    Nota_Fiscal.Despesas_Acessorias +
                    Nota_Fiscal.Seguro +
                    Nota_Fiscal.ICMS_Valor_ST +
                    Nota_Fiscal.IPI_Valor;

            if (Nota_Fiscal.Frete_Embutido)
            {
                Nota_Fiscal.Total_Nota += Nota_Fiscal.Frete;
            }
        }

        /// <summary>
        /// Computes each item's ICMS base and value and writes the sums to the header. ST figures
        /// are not recalculated: the items' existing ICMS_BC_ST and ICMS_Valor_ST are only summed.
        /// Items with an aliquota of zero or less get a base and value of 0.
        /// </summary>
        public void Calcular_ICMS()
        {
            decimal dBC;
            decimal dValor;
            decimal dBC_ST;
            decimal dValor_ST;

            dBC = 0;
            dValor = 0;
            dBC_ST = 0;
            dValor_ST = 0;

            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                decimal dBCItem;
                decimal dValorItem;

                dBCItem = 0;
                dValorItem = 0;

                if (item.Nota_Fiscal_Item.ICMS_Aliquota > 0)
                {
                    // Example: total 100, less desconto 10, plus IPI 5 and frete 5 when those
                    // flags are set, gives 100; a BC percentage of 80 gives 80, and an aliquota of
                    // 18 gives 14.4. The item's IPI_Valor is read as it is, so run Calcular_IPI
                    // first to keep it current.
                    dBCItem = item.Nota_Fiscal_Item.Total_Produto;
                    dBCItem -= item.Nota_Fiscal_Item.Desconto_Rateado;
                    if (Nota_Fiscal.IPI_na_Base_ICMS)
                    {
                        dBCItem += item.Nota_Fiscal_Item.IPI_Valor;
                    }
                    if (Nota_Fiscal.Frete_na_Base_ICMS)
                    {
                        dBCItem += item.Nota_Fiscal_Item.Frete_Rateado;
                    }
                    if (Nota_Fiscal.Seguro_na_Base_ICMS)
                    {
                        dBCItem += item.Nota_Fiscal_Item.Seguro_Rateado;
                    }
                    if (Nota_Fiscal.Despesas_Acessorias_na_Base_ICMS)
                    {
                        dBCItem += item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado;
                    }

                    // The base is reduced by the item's BC percentage, so 100 means the full base
                    // and 0 means no ICMS at all.
                    dBCItem *= item.Nota_Fiscal_Item.ICMS_BC_Percentual / 100;
                    dValorItem = dBCItem * (item.Nota_Fiscal_Item.ICMS_Aliquota / 100);
                }

                item.Nota_Fiscal_Item.ICMS_BC = dBCItem;
                item.Nota_Fiscal_Item.ICMS_Valor = dValorItem;

                dBC += dBCItem;
                dValor += dValorItem;

                dBC_ST += item.Nota_Fiscal_Item.ICMS_BC_ST;
                dValor_ST += item.Nota_Fiscal_Item.ICMS_Valor_ST;
            }

            Nota_Fiscal.ICMS_BC = dBC;
            Nota_Fiscal.ICMS_Valor = dValor;
            Nota_Fiscal.ICMS_BC_ST = dBC_ST;
            Nota_Fiscal.ICMS_Valor_ST = dValor_ST;
        }

        /// <summary>
        /// Base is Total_Produto minus the apportioned desconto, plus frete only when
        /// Frete_na_Base_IPI is set; the value is base × aliquota / 100, for example 90 × 10% = 9.
        /// Items with an aliquota of zero or less get 0, and the sums go to the header.
        /// </summary>
        public void Calcular_IPI()
        {
            decimal dBC;
            decimal dValor;

            dBC = 0;
            dValor = 0;

            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                decimal dBCItem;
                decimal dValorItem;

                dBCItem = 0;
                dValorItem = 0;

                if (item.Nota_Fiscal_Item.IPI_Aliquota > 0)
                {
                    dBCItem = item.Nota_Fiscal_Item.Total_Produto;
                    dBCItem -= item.Nota_Fiscal_Item.Desconto_Rateado;

                    if (Nota_Fiscal.Frete_na_Base_IPI)
                    {
                        dBCItem += item.Nota_Fiscal_Item.Frete_Rateado;
                    }

                    dValorItem = dBCItem * (item.Nota_Fiscal_Item.IPI_Aliquota / 100);
                }
                item.Nota_Fiscal_Item.IPI_BC = dBCItem;
                item.Nota_Fiscal_Item.IPI_Valor = dValorItem;

                dBC += dBCItem;
                dValor += dValorItem;
            }
            Nota_Fiscal.IPI_BC = dBC;
            Nota_Fiscal.IPI_Valor = dValor;
        }

        /// <summary>
        /// For items whose movement type credits ICMS, copies the computed base and value into the
        /// credit fields, but only when the credit field is zero or negative, so a positive value
        /// already there is kept. Other items have both credit fields set to zero.
        /// </summary>
        public void Apurar_ICMS_Creditado()
        {
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                if (item.Tipo_Movimento.Debitar_Creditar_ICMS)
                {
                    if (item.Nota_Fiscal_Item.ICMS_CREDITO_BC <= 0)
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
        }

        /// <summary>
        /// Same rule as the ICMS credit, applied to IPI: a positive credit already set is kept, and
        /// items whose movement type doesn't credit IPI are zeroed.
        /// </summary>
        public void Apurar_IPI_Creditado()
        {
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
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
        }

        /// <summary>
        /// PIS credit base is Total_Produto − desconto + despesas + frete + seguro − the ICMS
        /// credit, so Apurar_ICMS_Creditado must run first. Example: 100 − 0 + 0 + 5 + 0 − 12 = 93,
        /// and at 1.65% that gives 1.5345. The rate comes from the note's branch (Filial).
        /// </summary>
        public void Apurar_PIS_Creditado()
        {
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                decimal dBC;
                decimal dValor;

                dBC = 0;
                dValor = 0;

                if (item.Tipo_Movimento.Debitar_Creditar_PIS && Nota_Fiscal.Filial.Aliquota_PIS > 0)
                {
                    dBC = item.Nota_Fiscal_Item.Total_Produto;
                    dBC = dBC -
                            item.Nota_Fiscal_Item.Desconto_Rateado +
                            item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado +
                            item.Nota_Fiscal_Item.Frete_Rateado +
                            item.Nota_Fiscal_Item.Seguro_Rateado;

                    dBC -= item.Nota_Fiscal_Item.ICMS_CREDITO_Valor;
                    dValor = dBC * (Nota_Fiscal.Filial.Aliquota_PIS / 100);
                }

                // When the item doesn't qualify, dBC and dValor stay 0, and they are written only
                // over a field that is zero or negative; a positive credit stays as it was.
                if (item.Nota_Fiscal_Item.PIS_CREDITO_BC <= 0)
                    item.Nota_Fiscal_Item.PIS_CREDITO_BC = dBC;

                if (item.Nota_Fiscal_Item.PIS_CREDITO_Valor <= 0)
                    item.Nota_Fiscal_Item.PIS_CREDITO_Valor = dValor;
            }
        }

        /// <summary>
        /// Mirrors Apurar_PIS_Creditado using the branch's COFINS rate, for example 93 × 7.6% =
        /// 7.068, with the same rule of never overwriting a positive credit.
        /// </summary>
        public void Apurar_COFINS_Creditado()
        {
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                decimal dBC;
                decimal dValor;

                dBC = 0;
                dValor = 0;

                if (item.Tipo_Movimento.Debitar_Creditar_COFINS && Nota_Fiscal.Filial.Aliquota_COFINS > 0)
                {
                    dBC = item.Nota_Fiscal_Item.Total_Produto;
                    dBC = dBC -
                            item.Nota_Fiscal_Item.Desconto_Rateado +
                            item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado +
                            item.Nota_Fiscal_Item.Frete_Rateado +
                            item.Nota_Fiscal_Item.Seguro_Rateado;
                    dBC -= item.Nota_Fiscal_Item.ICMS_CREDITO_Valor;
                    dValor = dBC * (Nota_Fiscal.Filial.Aliquota_COFINS / 100);
                }

                if (item.Nota_Fiscal_Item.COFINS_CREDITO_BC <= 0)
                    item.Nota_Fiscal_Item.COFINS_CREDITO_BC = dBC;

                if (item.Nota_Fiscal_Item.COFINS_CREDITO_Valor <= 0)
                    item.Nota_Fiscal_Item.COFINS_CREDITO_Valor = dValor;
            }
        }

        /// <summary>
        /// Unit cost is the item total (from the movement type's formula, or the default
        /// net-of-credits sum) divided by quantity and rounded to 4 places. Items with a quantity
        /// of zero or less get a cost of 0. It reads the credit values, so the Apurar_*_Creditado
        /// methods should run first.
        /// </summary>
        public void Apurar_Custo()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                item.Conexao = objConexao;
                decimal dCustoUnitario;

                dCustoUnitario = 0;

                if (item.Nota_Fiscal_Item.Quantidade > 0)
                {
                    decimal dTotal;
                    dTotal = 0;

                    if (!item.Tipo_Movimento.Formula_Formacao_Custo.IsNullOrWhiteSpace())
                    {
                        // The @UNITARIO_NOTA marker means cost is the plain product total, with no
                        // credits or apportioned amounts applied.
                        if (item.Tipo_Movimento.Formula_Formacao_Custo == "@UNITARIO_NOTA")
                        {
                            dTotal = item.Nota_Fiscal_Item.Total_Produto;
                        }
                        else
                        {
                            dTotal = Resolver_Formula(objConexao, item.Tipo_Movimento.Formula_Formacao_Custo, item.Nota_Fiscal_Item);
                        }
                    }
                    else
                    {
                        // Example: 100 − 12 ICMS − 1.65 PIS − 7.6 COFINS + 5 frete = 83.75; for a
                        // quantity of 3 this gives 27.9167.
                        dTotal = (item.Nota_Fiscal_Item.Total_Produto -
                                    item.Nota_Fiscal_Item.ICMS_CREDITO_Valor -
                                    item.Nota_Fiscal_Item.PIS_CREDITO_Valor - 
                                    item.Nota_Fiscal_Item.COFINS_CREDITO_Valor + 
                                    item.Nota_Fiscal_Item.Frete_Rateado + 
                                    item.Nota_Fiscal_Item.Seguro_Rateado +
                                    item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado +
                                    item.Nota_Fiscal_Item.ICMS_Valor_ST -
                                    item.Nota_Fiscal_Item.Desconto_Rateado);
                    }

                    dCustoUnitario = Math.Round(dTotal / item.Nota_Fiscal_Item.Quantidade, 4);
                }
                item.Nota_Fiscal_Item.Custo_Unitario = dCustoUnitario;
            }

            objConexao.Fechar();
        }

        private decimal Resolver_Formula(ConexaoSqlClient objConexao, string sFormula, clsNota_Fiscal_Terceiros_Item item)
        {
            decimal dResultado;

            dResultado = 0;

            try
            {
                sFormula = sFormula.Replace("@TOTAL_PRODUTO", Numeros.Formatar_Numero_SQL(item.Total_Produto,2));
                sFormula = sFormula.Replace("@ICMS_ST", Numeros.Formatar_Numero_SQL(item.ICMS_Valor_ST,2));
                sFormula = sFormula.Replace("@ICMS", Numeros.Formatar_Numero_SQL(item.ICMS_CREDITO_Valor,2));
                sFormula = sFormula.Replace("@IPI", Numeros.Formatar_Numero_SQL(item.IPI_CREDITO_Valor,2));
                sFormula = sFormula.Replace("@FRETE", Numeros.Formatar_Numero_SQL(item.Frete_Rateado,2));
                sFormula = sFormula.Replace("@FINANCEIRO", Numeros.Formatar_Numero_SQL(item.Despesas_Acessorias_Rateado,2));
                sFormula = sFormula.Replace("@SEGURO", Numeros.Formatar_Numero_SQL(item.Seguro_Rateado,2));
                sFormula = sFormula.Replace("@DESCONTO", Numeros.Formatar_Numero_SQL(item.Desconto_Rateado,2));
                sFormula = sFormula.Replace("@PIS_COFINS", Numeros.Formatar_Numero_SQL(item.PIS_CREDITO_Valor + item.COFINS_CREDITO_Valor,2));

                dResultado = Convert.ToDecimal(objConexao.Pegar_Campo("SELECT (" + sFormula +")"));
            }
            catch (Exception)
            {
                dResultado = 0;
                // Erro ao carregar a fórmula, então, retorna zero.
            }

            return dResultado;
        }
        #endregion

        /// <summary>
        /// Saves the header and then every item inside one transaction on a single connection. It
        /// returns null on success, or the exception after a rollback. The header is saved first,
        /// and each item is pointed at it before its own save.
        /// </summary>
        public Exception Salvar()
        {
            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                conexao.Transacao_Begin();

                Nota_Fiscal.Conexao = conexao;
                Nota_Fiscal.Salvar();

                foreach (Nota_Fiscal_Terceiros_Item item in myItens)
                {
                    item.Conexao = conexao;
                    item.Nota_Fiscal_Item.Conexao = conexao;
                    item.Nota_Fiscal_Item.Nota_Fiscal_Terceiros = Nota_Fiscal;
                    item.Nota_Fiscal_Item.Salvar();
                }

                conexao.Transacao_Commit(false);
                conexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                // The connection may have failed to open, or never have started a transaction, so
                // both cases are checked before rolling back and closing.
                if (conexao != null)
                {
                    if (conexao.Em_Transacao)
                        conexao.Transacao_Rollback();
                    conexao.Fechar();
                }
                return ex;
            }
        }

        /// <summary>
        /// Runs the stored procedure named in the ERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS parameter,
        /// if one is set, passing the session ID and the note ID. If the parameter is blank,
        /// nothing runs and null is returned. Errors are rethrown rather than returned, and the
        /// connection is closed only if it is open.
        /// </summary>
        public Exception Executar_Interceptacao_Fluxo_Apos()
        {
            ConexaoSqlClient myConexao = null;
            try
            {
                myConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Um pouco de Interceptação (caso exista)
                string sSP_SalvarApos = clsParametro.Pegar(myConexao, "ERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS", "").Valor.ToString();

                if (!sSP_SalvarApos.IsNullOrWhiteSpace())
                {
                    Stored_Procedure sp = new Stored_Procedure(sSP_SalvarApos);
                    sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
                    sp.Adicionar_Parametro("@fiin_id", SqlDbType.Int, Nota_Fiscal.ID);
                    myConexao.Executar_Stored_Procedure(sp);
                }
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if ((myConexao != null) && (myConexao.Estado_Conexao == ConnectionState.Open))
                    myConexao.Fechar();
            }
        }

        /// <summary>
        /// Builds a batch of products whose replacement cost should take each item's
        /// Custo_Unitario, lets event handlers inspect or cancel it, then calls
        /// Produto.Atualizar_Custos_e_Precos. It returns that call's exception, or null, or the
        /// exception it caught after a rollback.
        /// </summary>
        public Exception Atualizar_Precos_e_Custos(string sLOG_Fonte_Alteracao, string sLOG_Observacoes)
        {
            if (!myCarregado) return new Exception("Objeto Nota_Fiscal_Terceiros não carregado.");

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                Nota_Fiscal.Conexao = objConexao;

                // Atualizar influencias automáticas dos itens (Custo e Preço de venda)
                List<FormacaoPrecoItem> Itens = new List<FormacaoPrecoItem>();
                
                // Prepara lista de produtos para a alteração em lote
                foreach (clsNota_Fiscal_Terceiros_Item item in myNota_Fiscal.Itens_Nota)
                {
                    // This loops over the header's Itens_Nota rather than myItens. Items already
                    // marked as updated in the register are skipped, so running this twice doesn't
                    // repeat an update.
                    if (!item.Custo_Atualizado_no_Cadastro)
                    {
                        bool Alterar = false;

                        // An item qualifies if its movement type shows the increase screen or
                        // updates replacement cost without it, unless a forced average or zeroed
                        // cost turns it off.
                        Alterar = item.TipoMovimento.Exibir_Tela_Aumento_Custos_e_Precos || item.TipoMovimento.Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento;

                        // Sobrepondo ou desabilitando as definições de Custo Médio (INATIVO)
                        if (item.TipoMovimento.Forcar_Custo_Medio)
                        {
                            Alterar = false;
                        }

                        if (item.TipoMovimento.Forcar_Custo_Zerado)
                        {
                            Alterar = false;
                        }

                        if (Alterar)
                        { 
                            // Atualiza o item (Em Lote)
                            FormacaoPrecoItem itemItens = new FormacaoPrecoItem(item.Produto);
                            itemItens.Fiit_ID = item.ID;
                            itemItens.Atualizar_Custo_Reposicao = true;
                            itemItens.Atualizar_Preco_Venda = false;
                            itemItens.Novo_Custo_Reposicao = item.Custo_Unitario;
                            Itens.Add(itemItens);
                        }
                    }
                }

                // The event args hold the same list object that is passed to Produto below, so
                // items a handler adds or removes there change what gets updated.
                var eventArgs = new Atualizar_Custos_Precos_EventArgs(Itens);
                
                // Trigger / Evento de interceptação
                CALTARIX_Atualizar_Custos_Precos_Antes?.Invoke(this, eventArgs);
                
                // Se não cancelado
                Exception exBloco = null;
                if (!eventArgs.Cancelar) { exBloco = Produto.Atualizar_Custos_e_Precos(objConexao, Itens, sLOG_Fonte_Alteracao, sLOG_Observacoes); }
                return exBloco;
            }
            catch (Exception ex)
            {
                if (objConexao != null) { objConexao.Fechar_e_Rollback(); }
                return ex;
            }
        }
    }

    #region Eventos

    /// <summary>
    /// Carries the pending cost-update batch to CALTARIX_Atualizar_Custos_Precos_Antes handlers.
    /// Setting Cancelar to true stops Atualizar_Precos_e_Custos from calling the update.
    /// </summary>
    public class Atualizar_Custos_Precos_EventArgs : EventArgs
    {
        public List<FormacaoPrecoItem> Itens { get; private set; }
        public bool Cancelar { get; set; }

        public Atualizar_Custos_Precos_EventArgs(List<FormacaoPrecoItem> itens)
        {
            Itens = itens;
        }
    }
    #endregion
}

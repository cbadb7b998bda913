/*
 * Holds one incoming third-party fiscal note with its items, recalculates it in memory and saves
 * it. Carregar_Por_ID loads the header and every item in parallel tasks and then marks the object
 * as loaded. The calculation methods write item values and header totals, and they depend on each
 * other. Rateio uses the header product total, taxes read the rateio shares, credits read the
 * taxes and cost reads the credits. An order that respects this is Calcular_Total_Produto, the
 * Ratear calls, Calcular_IPI, Calcular_ICMS, Calcular_Total_Nota, the Apurar credit methods and
 * Apurar_Custo. Salvar writes everything in one transaction, and Atualizar_Precos_e_Custos pushes
 * replacement costs after a cancellable event.
 */
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Log.Estoque;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using static BriveVan.Objetos.clsArquivo;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    public class Nota_Fiscal_Terceiros : System.ComponentModel.INotifyPropertyChanged
    {
        private clsNota_Fiscal_Terceiros myNota_Fiscal;
        /// <summary>
        /// Set only at the end of a successful Carregar_Por_ID. Atualizar_Precos_e_Custos refuses
        /// to run while it is false.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// The list every calculation method edits in place. Carregar_Por_ID replaces it with a new
        /// list.
        /// </summary>
        private List<Nota_Fiscal_Terceiros_Item> myItens = new List<Nota_Fiscal_Terceiros_Item>();

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raised by Atualizar_Precos_e_Custos with the cost list before anything is written.
        /// Handlers may set Cancelar or change that same list.
        /// </summary>
        public event EventHandler<Atualizar_Custos_Precos_EventArgs> CALTARIX_Atualizar_Custos_Precos_Antes;
        
        /// <summary>
        /// Get Nota_Fiscal
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal
        {
            get { return myNota_Fiscal; }
            set
            {
                myNota_Fiscal = value;
                NotifyPropertyChanged();
            }
        }

        public List<Nota_Fiscal_Terceiros_Item> Itens
        {
            get { return myItens; }
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }



        /// <summary>
        /// Chooses which rateio field _Ratear writes on each item and which amount it writes on the
        /// header.
        /// </summary>
        public enum eItem_Rateado
        {
            Frete,
            Desconto,
            Seguro,
            Despesas_Acessorias
        }

        #region Metodos

        public AggregateException Carregar_Por_ID(Int32 iID)
        {
            // Collects the header load and one load per item so they can run concurrently and be
            // awaited together.
            List<Task<bool>> lstTasks = new List<Task<bool>>();

            // The header object is created here and loaded inside the task. Its connection is
            // closed in finally.
            myNota_Fiscal = new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, GlobalUtil.Logon.String_Conexao);
            myNota_Fiscal.ID = iID;
            lstTasks.Add(Task.Factory.StartNew<bool>(() =>
            {
                myNota_Fiscal.Carregar();
                // Filial is read inside the same task, so whatever its getter loads is done before
                // finally closes the header's connection.
                var CarregarFilial = myNota_Fiscal.Filial;
                return true;
            }));

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // Replaced without raising PropertyChanged; the event comes only after all loads
            // finish, through Notificar_Alteração_nos_Itens.
            myItens = new List<Nota_Fiscal_Terceiros_Item>();
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_Nota_Fiscal_Terceiros_Carregar_Itens");
            sp.Adicionar_Parametro("@fiin_id", System.Data.SqlDbType.Int, iID, false);
            // The item list is read synchronously on a separate connection; only the per-item
            // loads run in tasks.
            objConexao.Carregar_Stored_Procedure(sp);
            foreach (System.Data.DataRow drItem in sp.Retorno_DataSet.Tables[0].Rows)
            {
                //Itens
                Nota_Fiscal_Terceiros_Item objItem = new Nota_Fiscal_Terceiros_Item(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                // objItem and drItem are declared per iteration, so each task captures its own
                // item and row.
                lstTasks.Add(Task.Factory.StartNew<bool>(() =>
                 {
                     objItem.Carregar(drItem["fiit_pkey"].ToString());
                     objItem.GridCol_Sequencia = Convert.ToInt32(drItem["Sequencia"]);
                     // Each item closes and drops its connection once loaded, so a loaded item
                     // holds no open connection.
                     objItem.Conexao.Fechar();
                     objItem.Conexao = null;
                     // Tasks may finish at the same time, and the lock keeps List.Add from being
                     // called concurrently.
                     lock (myItens)
                     {
                         myItens.Add(objItem);
                     }
                     return true;
                 }).ContinueWith((t) =>
                 {
                     // Reading Result rethrows a failed load, so the continuation faults too and
                     // Task.WaitAll reports it.
                     return t.Result;
                 }));
            }

            try
            {
                var array = lstTasks.ToArray();

                // If any load failed this throws AggregateException. In that case Nota_Fiscal is
                // not reassigned, no notification is raised and myCarregado stays false.
                Task.WaitAll(array);

                Nota_Fiscal = myNota_Fiscal;
                
                try
                {
                    // Restores the Sequencia order, since items are added in completion order. A
                    // sorting failure is ignored and the list keeps completion order.
                    myItens.Sort((x, y) => x.GridCol_Sequencia.CompareTo(y.GridCol_Sequencia));
                }
                catch { }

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
                // Runs after success and after failure. The header is left with no connection, so
                // later writes must assign one, as Salvar does.
                objConexao.Fechar();
                myNota_Fiscal.Conexao.Fechar();
                myNota_Fiscal.Conexao = null;
            }
        }

        /// <summary>
        /// Assigns the list to itself only to raise PropertyChanged for Itens after items were
        /// changed in place; the list is not copied.
        /// </summary>
        public void Notificar_Alteração_nos_Itens()
        {
            this.Itens = myItens;
        }

        public void Ajustar_CST()
        {
            // One connection is shared by all items and closed at the end, and the items keep
            // their reference to it afterwards.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                item.Conexao = objConexao;
                item.Ajustar_CST();
            }

            objConexao.Fechar();
        }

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

        private void _Ratear(eItem_Rateado Item_Rateado, decimal dValor)
        {
            // Splits dValor across the items in proportion to Total_Produto over the header's
            // Total_Produtos_Servicos, rounding each share to 4 places. The last item takes what
            // is left, so the shares add up exactly to dValor. For 10 over three items with equal
            // product totals the shares are 3.3333, 3.3333 and 3.3334.
            decimal dValor_Restante = dValor;
            for (Int32 i = 0; i <= myItens.Count - 1; i++)
            {
                decimal dValor_Rateado = 0;
                // When the header product total is zero or less, no item share is written and
                // items keep their earlier values, yet the header amount below is still set.
                if (this.Nota_Fiscal.Total_Produtos_Servicos > 0)
                {
                    if (i == myItens.Count - 1)
                    {
                        dValor_Rateado = dValor_Restante;
                    }
                    else
                    {
                        // This uses the header total, not the sum of the items, so
                        // Calcular_Total_Produto should run first. Any gap between the two ends up
                        // in the last item's share.
                        dValor_Rateado = dValor * (myItens[i].Nota_Fiscal_Item.Total_Produto / this.Nota_Fiscal.Total_Produtos_Servicos);
                        dValor_Rateado = Math.Round(dValor_Rateado, 4);
                        dValor_Restante -= dValor_Rateado;
                    }

                    if (Item_Rateado == eItem_Rateado.Frete)
                        myItens[i].Nota_Fiscal_Item.Frete_Rateado = dValor_Rateado;
                    else if (Item_Rateado == eItem_Rateado.Seguro)
                        myItens[i].Nota_Fiscal_Item.Seguro_Rateado = dValor_Rateado;
                    else if (Item_Rateado == eItem_Rateado.Despesas_Acessorias)
                        myItens[i].Nota_Fiscal_Item.Despesas_Acessorias_Rateado = dValor_Rateado;
                    else if (Item_Rateado == eItem_Rateado.Desconto)
                        myItens[i].Nota_Fiscal_Item.Desconto_Rateado = dValor_Rateado;
                }
            }

            // The header keeps the full amount as given, whatever the item shares came to.
            if (Item_Rateado == eItem_Rateado.Frete)
                this.Nota_Fiscal.Frete = dValor;
            else if (Item_Rateado == eItem_Rateado.Seguro)
                this.Nota_Fiscal.Seguro = dValor;
            else if (Item_Rateado == eItem_Rateado.Despesas_Acessorias)
                this.Nota_Fiscal.Despesas_Acessorias = dValor;
            else if (Item_Rateado == eItem_Rateado.Desconto)
                this.Nota_Fiscal.Desconto = dValor;
        }

        public void Calcular_Total_Produto()
        {
            // The header product total is the plain sum of the items' Total_Produto; an empty list
            // gives 0.
            decimal dValor_Total_Produtos = 0;
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
                dValor_Total_Produtos += item.Nota_Fiscal_Item.Total_Produto;
            this.Nota_Fiscal.Total_Produtos_Servicos = dValor_Total_Produtos;
        }

        public void Calcular_Total_Nota()
        {
            // The total is products - discount + expenses + insurance + ICMS ST + IPI, for example
            // 1000 - 10 + 5 + 0 + 20 + 50 = 1065. It reads the header ICMS ST and IPI, so
            // Calcular_ICMS and Calcular_IPI must run first.
            this.Nota_Fiscal.Total_Nota = Nota_Fiscal.Total_Produtos_Servicos -
                                         Nota_Fiscal.Desconto +
                                         Nota_Fiscal.Despesas_Acessorias +
                                         Nota_Fiscal.Seguro +
                                         Nota_Fiscal.ICMS_Valor_ST +
                                         Nota_Fiscal.IPI_Valor;
            // Freight counts only when Frete_Embutido is set; with freight 30 the example above
            // becomes 1095.
            if (Nota_Fiscal.Frete_Embutido) Nota_Fiscal.Total_Nota += Nota_Fiscal.Frete;
        }

        public void Calcular_ICMS()
        {
            decimal dValor_ICMS_BC_Total = 0;
            decimal dValor_ICMS_Total = 0;
            decimal dValor_ICMS_BC_ST_Total = 0;
            decimal dValor_ICMS_ST_Total = 0;
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                decimal dValor_ICMS_BC = 0;
                decimal dValor_ICMS = 0;
                // With a positive rate the base is product - discount share, plus the IPI,
                // freight, insurance and expense shares whose header flags are set, scaled by
                // ICMS_BC_Percentual. Product 1000, discount 100, freight 50 in the base, 100%
                // base and an 18% rate give base 950 and ICMS 171. Nothing is rounded.
                if (item.Nota_Fiscal_Item.ICMS_Aliquota > 0)
                {
                    dValor_ICMS_BC = item.Nota_Fiscal_Item.Total_Produto;
                    dValor_ICMS_BC -= item.Nota_Fiscal_Item.Desconto_Rateado;
                    if (Nota_Fiscal.IPI_na_Base_ICMS)
                    {
                        // Uses the item's IPI_Valor as it stands, so Calcular_IPI must run first
                        // for the base to hold the current IPI.
                        dValor_ICMS_BC += item.Nota_Fiscal_Item.IPI_Valor;
                    }
                    if (Nota_Fiscal.Frete_na_Base_ICMS)
                    {
                        dValor_ICMS_BC += item.Nota_Fiscal_Item.Frete_Rateado;
                    }
                    if (Nota_Fiscal.Seguro_na_Base_ICMS)
                    {
                        dValor_ICMS_BC += item.Nota_Fiscal_Item.Seguro_Rateado;
                    }
                    if (Nota_Fiscal.Despesas_Acessorias_na_Base_ICMS)
                    {
                        dValor_ICMS_BC += item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado;
                    }

                    dValor_ICMS_BC *= item.Nota_Fiscal_Item.ICMS_BC_Percentual / 100;
                    dValor_ICMS = dValor_ICMS_BC * (item.Nota_Fiscal_Item.ICMS_Aliquota / 100);
                }
                // Items with a zero or negative rate get base and value 0, overwriting any earlier
                // values.
                item.Nota_Fiscal_Item.ICMS_BC = dValor_ICMS_BC;
                item.Nota_Fiscal_Item.ICMS_Valor = dValor_ICMS;
                dValor_ICMS_BC_Total += dValor_ICMS_BC;
                dValor_ICMS_Total += dValor_ICMS;
                // ICMS ST is not computed here; the item values are only summed into the header.
                dValor_ICMS_BC_ST_Total += item.Nota_Fiscal_Item.ICMS_BC_ST;
                dValor_ICMS_ST_Total += item.Nota_Fiscal_Item.ICMS_Valor_ST;
            }
            Nota_Fiscal.ICMS_BC = dValor_ICMS_BC_Total;
            Nota_Fiscal.ICMS_Valor = dValor_ICMS_Total;
            Nota_Fiscal.ICMS_BC_ST = dValor_ICMS_BC_ST_Total;
            Nota_Fiscal.ICMS_Valor_ST = dValor_ICMS_ST_Total;
        }

        public void Calcular_IPI()
        {
            decimal dValor_IPI_BC_Total = 0;
            decimal dValor_IPI_Total = 0;
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                decimal dValor_IPI_BC = 0;
                decimal dValor_IPI = 0;
                if (item.Nota_Fiscal_Item.IPI_Aliquota > 0)
                {
                    // The IPI base is product - discount share, plus the freight share only when
                    // Frete_na_Base_IPI is set; insurance and expenses never enter. Product 500,
                    // freight 20 included and a 10% rate give base 520 and IPI 52.
                    dValor_IPI_BC = item.Nota_Fiscal_Item.Total_Produto;
                    dValor_IPI_BC -= item.Nota_Fiscal_Item.Desconto_Rateado;
                    if (Nota_Fiscal.Frete_na_Base_IPI)
                    {
                        dValor_IPI_BC += item.Nota_Fiscal_Item.Frete_Rateado;
                    }
                    dValor_IPI = dValor_IPI_BC * (item.Nota_Fiscal_Item.IPI_Aliquota / 100);
                }
                item.Nota_Fiscal_Item.IPI_BC = dValor_IPI_BC;
                item.Nota_Fiscal_Item.IPI_Valor = dValor_IPI;
                dValor_IPI_BC_Total += dValor_IPI_BC;
                dValor_IPI_Total += dValor_IPI;
            }
            Nota_Fiscal.IPI_BC = dValor_IPI_BC_Total;
            Nota_Fiscal.IPI_Valor = dValor_IPI_Total;
        }

        public void Apurar_ICMS_Creditado()
        {
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                // When the movement type credits ICMS, the credit base and value are filled from
                // the computed ICMS only if they are not already positive, so earlier values
                // survive. Otherwise both are zeroed. Run this after Calcular_ICMS.
                if (item.Tipo_Movimento.Debitar_Creditar_ICMS)
                {
                    if (item.Nota_Fiscal_Item.ICMS_CREDITO_BC <= 0) item.Nota_Fiscal_Item.ICMS_CREDITO_BC = item.Nota_Fiscal_Item.ICMS_BC;
                    if (item.Nota_Fiscal_Item.ICMS_CREDITO_Valor <= 0) item.Nota_Fiscal_Item.ICMS_CREDITO_Valor = item.Nota_Fiscal_Item.ICMS_Valor;
                }
                else
                {
                    item.Nota_Fiscal_Item.ICMS_CREDITO_BC = 0;
                    item.Nota_Fiscal_Item.ICMS_CREDITO_Valor = 0;
                }
            }
        }

        public void Apurar_IPI_Creditado()
        {
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                // Same rule for the IPI credit, which takes its values from Calcular_IPI.
                if (item.Tipo_Movimento.Debitar_Creditar_IPI)
                {
                    if (item.Nota_Fiscal_Item.IPI_CREDITO_BC <= 0) item.Nota_Fiscal_Item.IPI_CREDITO_BC = item.Nota_Fiscal_Item.IPI_BC;
                    if (item.Nota_Fiscal_Item.IPI_CREDITO_Valor <= 0) item.Nota_Fiscal_Item.IPI_CREDITO_Valor = item.Nota_Fiscal_Item.IPI_Valor;
                }
                else
                {
                    item.Nota_Fiscal_Item.IPI_CREDITO_BC = 0;
                    item.Nota_Fiscal_Item.IPI_CREDITO_Valor = 0;
                }
            }
        }

        public void Apurar_PIS_Creditado()
        {
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                decimal dBC = 0, dValor = 0;
                if (item.Tipo_Movimento.Debitar_Creditar_PIS)
                {
                    // The base is product - discount share + expense, freight and insurance shares
                    // - ICMS credit, taken at the branch's PIS rate. Product 1000, freight 50,
                    // ICMS credit 171 and 1.65% give base 879 and PIS 14.5035, so
                    // Apurar_ICMS_Creditado must run first.
                    if (Nota_Fiscal.Filial.Aliquota_PIS > 0)
                    {
                        dBC = item.Nota_Fiscal_Item.Total_Produto;
                        dBC = (dBC - item.Nota_Fiscal_Item.Desconto_Rateado) +
                                             item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado +
                                             item.Nota_Fiscal_Item.Frete_Rateado +
                                             item.Nota_Fiscal_Item.Seguro_Rateado;
                        dBC -= item.Nota_Fiscal_Item.ICMS_CREDITO_Valor;
                        dValor = dBC * (Nota_Fiscal.Filial.Aliquota_PIS / 100);
                    }
                }
                // 0 is written only over values that are 0 or less, so a positive credit stays
                // even when the movement no longer credits PIS.
                if (item.Nota_Fiscal_Item.PIS_CREDITO_BC <= 0) item.Nota_Fiscal_Item.PIS_CREDITO_BC = dBC;
                if (item.Nota_Fiscal_Item.PIS_CREDITO_Valor <= 0) item.Nota_Fiscal_Item.PIS_CREDITO_Valor = dValor;
            }
        }

        public void Apurar_COFINS_Creditado()
        {
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                decimal dBC = 0, dValor = 0;
                if (item.Tipo_Movimento.Debitar_Creditar_COFINS)
                {
                    // Same calculation as PIS at the branch's COFINS rate; the same figures at
                    // 7.6% give 66.804.
                    if (Nota_Fiscal.Filial.Aliquota_COFINS > 0)
                    {
                        dBC = item.Nota_Fiscal_Item.Total_Produto;
                        dBC = (dBC - item.Nota_Fiscal_Item.Desconto_Rateado) +
                                             item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado +
                                             item.Nota_Fiscal_Item.Frete_Rateado +
                                             item.Nota_Fiscal_Item.Seguro_Rateado;
                        dBC -= item.Nota_Fiscal_Item.ICMS_CREDITO_Valor;
                        dValor = dBC * (Nota_Fiscal.Filial.Aliquota_COFINS / 100);
                    }
                }
                if (item.Nota_Fiscal_Item.COFINS_CREDITO_BC <= 0) item.Nota_Fiscal_Item.COFINS_CREDITO_BC = dBC;
                if (item.Nota_Fiscal_Item.COFINS_CREDITO_Valor <= 0) item.Nota_Fiscal_Item.COFINS_CREDITO_Valor = dValor;
            }
        }

        public void Apurar_Custo()
        {
            // Every item is given this connection; Resolver_Formula uses it, and it is closed at
            // the end.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            foreach (Nota_Fiscal_Terceiros_Item item in myItens)
            {
                item.Conexao = objConexao;
                decimal dValor_Custo_Unitario = 0;
                // Items with a quantity of zero or less get a unit cost of 0.
                if (item.Nota_Fiscal_Item.Quantidade > 0)
                {
                    decimal dValor_Formacao_Custo = 0;

                    #region Carregar Formação Custo
                    // The movement formula chooses the cost basis. "@UNITARIO_NOTA" as the whole
                    // formula takes the product total, any other formula is evaluated in SQL, and
                    // an empty formula uses the default below.
                    if (!item.Tipo_Movimento.Formula_Formacao_Custo.IsNullOrWhiteSpace())
                    {
                        if (item.Tipo_Movimento.Formula_Formacao_Custo == "@UNITARIO_NOTA")
                        {
                            dValor_Formacao_Custo = item.Nota_Fiscal_Item.Total_Produto;
                        }
                        else
                        {
                            dValor_Formacao_Custo = Resolver_Formula(objConexao, item.Tipo_Movimento.Formula_Formacao_Custo, item.Nota_Fiscal_Item);
                        }
                    }
                    else
                    {
                        //Total Produto
                        dValor_Formacao_Custo = item.Nota_Fiscal_Item.Total_Produto;

                        //Subtrair os impostos creditados
                        dValor_Formacao_Custo -= item.Nota_Fiscal_Item.ICMS_CREDITO_Valor + item.Nota_Fiscal_Item.PIS_CREDITO_Valor + item.Nota_Fiscal_Item.COFINS_CREDITO_Valor - item.Nota_Fiscal_Item.ICMS_Valor_ST;


                        // The default is product - (ICMS + PIS + COFINS credits - ICMS ST) +
                        // freight + insurance + expense shares - discount share, so ICMS ST ends
                        // up added. Product 1000, credits 171, 14.5 and 66.8, ST 0 and freight 50
                        // give 1000 - 252.3 + 50 = 797.7.
                        dValor_Formacao_Custo += ((item.Nota_Fiscal_Item.Frete_Rateado +
                                                   item.Nota_Fiscal_Item.Seguro_Rateado +
                                                   item.Nota_Fiscal_Item.Despesas_Acessorias_Rateado));


                        //Subtrair o Desconto
                        dValor_Formacao_Custo -= item.Nota_Fiscal_Item.Desconto_Rateado;

                    }
                    #endregion

                    // Rounded to 4 places: 797.7 over a quantity of 10 gives 79.77.
                    dValor_Custo_Unitario = Math.Round(dValor_Formacao_Custo / item.Nota_Fiscal_Item.Quantidade, 4);
                }
                item.Nota_Fiscal_Item.Custo_Unitario = dValor_Custo_Unitario;
            }
            objConexao.Fechar();
        }

        private decimal Resolver_Formula(CALTARIX.ConexaoSqlClient objConexao, String sFormula, clsNota_Fiscal_Terceiros_Item item)
        {
            decimal dResultado = 0;
            try
            {
                // The placeholders take the credited ICMS and IPI, the rateio shares, and for
                // @FINANCEIRO the expense share, each written with 2 decimals. @ICMS_ST goes
                // before @ICMS because of the shared prefix.
                sFormula = sFormula.Replace("@TOTAL_PRODUTO", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(item.Total_Produto, 2));
                sFormula = sFormula.Replace("@ICMS_ST", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_Valor_ST, 2));
                sFormula = sFormula.Replace("@ICMS", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(item.ICMS_CREDITO_Valor, 2));
                sFormula = sFormula.Replace("@IPI", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(item.IPI_CREDITO_Valor, 2));
                sFormula = sFormula.Replace("@FRETE", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(item.Frete_Rateado, 2));
                sFormula = sFormula.Replace("@FINANCEIRO", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(item.Despesas_Acessorias_Rateado, 2));
                sFormula = sFormula.Replace("@SEGURO", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(item.Seguro_Rateado, 2));
                sFormula = sFormula.Replace("@DESCONTO", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(item.Desconto_Rateado, 2));
                sFormula = sFormula.Replace("@PIS_COFINS", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(item.PIS_CREDITO_Valor + item.COFINS_CREDITO_Valor, 2));

                // The substituted text runs as SELECT (formula): "@TOTAL_PRODUTO - @DESCONTO" with
                // 100 and 5 returns 95.
                dResultado = Convert.ToDecimal(objConexao.Pegar_Campo("SELECT (" + sFormula + ")", null));
            }
            catch (Exception)
            {
                // Any failure is swallowed and yields 0, which Apurar_Custo then turns into a unit
                // cost of 0.
                dResultado = 0;
            }
            return dResultado;
        }

        public Exception Salvar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The header and all items are written in one transaction, so a failure in any of
                // them rolls back the whole note.
                objConexao.Transacao_Begin();

                Nota_Fiscal.Conexao = objConexao;
                Nota_Fiscal.Salvar();

                foreach (Nota_Fiscal_Terceiros_Item item in myItens)
                {
                    item.Conexao = objConexao;

                    item.Nota_Fiscal_Item.Conexao = objConexao;
                    // Each item is pointed at the header after the header's Salvar has run.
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
        }

        public Exception Executar_Interceptacao_Fluxo_Apos()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                // The procedure name comes from parameter ERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS,
                // and a blank value means nothing runs.
                String sSP = clsParametro.Pegar(objConexao, "ERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS", "").Valor.ToString();
                if (!sSP.IsNullOrWhiteSpace())
                {
                    CALTARIX.Stored_Procedure sp_Cidade = new CALTARIX.Stored_Procedure(sSP);
                    sp_Cidade.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID, false);
                    sp_Cidade.Adicionar_Parametro("@fiin_id", System.Data.SqlDbType.Int, Nota_Fiscal.ID, false);
                    // The procedure receives the global current session id and this note's id.
                    objConexao.Executar_Stored_Procedure(sp_Cidade);
                }
                return null;
            }
            catch
            {
                // Errors are rethrown, so callers get either null or a thrown exception, never a
                // returned one.
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        public Exception Atualizar_Precos_e_Custos(String sLOG_Fonte_Alteracao, String sLOG_Observacoes)
        {
            // Requires a successful Carregar_Por_ID first.
            if (!myCarregado) return new Exception("Objeto Nota_Fiscal_Terceiros não carregado.");
            else
            {         

                CALTARIX.ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    this.Nota_Fiscal.Conexao = objConexao;

                    List<BriveVan.Negocios.Comum.Produto.FormacaoPrecoItem> lstPrecos = new List<Comum.Produto.FormacaoPrecoItem>();
                    // Walks the header's Itens_Nota, not the myItens wrappers.
                    foreach (clsNota_Fiscal_Terceiros_Item objItem in this.Nota_Fiscal.Itens_Nota)
                    {
                        if (!objItem.Custo_Atualizado_no_Cadastro)
                        {
                            bool bAtualizar_Custo = false;
                            // A cost update is wanted when the movement shows the increase screen
                            // or updates replacement cost without it. Forcar_Custo_Medio or
                            // Forcar_Custo_Zerado cancels it, and items already marked
                            // Custo_Atualizado_no_Cadastro are skipped above.
                            bAtualizar_Custo = (objItem.TipoMovimento.Exibir_Tela_Aumento_Custos_e_Precos) ||
                                               (objItem.TipoMovimento.Atualizar_Custo_Reposicao_Sem_Exibir_Tela_Aumento);
                            if (objItem.TipoMovimento.Forcar_Custo_Medio) bAtualizar_Custo = false;
                            if (objItem.TipoMovimento.Forcar_Custo_Zerado) bAtualizar_Custo = false;

                            if (bAtualizar_Custo)
                            {
                                BriveVan.Negocios.Comum.Produto.FormacaoPrecoItem objPreco = new Comum.Produto.FormacaoPrecoItem(objItem.Produto);
                                objPreco.Fiit_ID = objItem.ID;
                                // Only the replacement cost is flagged for update, using the
                                // item's computed Custo_Unitario.
                                objPreco.Atualizar_Custo_Reposicao = true;
                                objPreco.Atualizar_Preco_Venda = false;
                                objPreco.Novo_Custo_Reposicao = objItem.Custo_Unitario;
                                lstPrecos.Add(objPreco);
                            }
                        }
                    }

                    // The event carries this same list, so handlers that add, remove or edit
                    // entries change what is sent below.
                    Atualizar_Custos_Precos_EventArgs e = new Atualizar_Custos_Precos_EventArgs(lstPrecos);

                    CALTARIX_Atualizar_Custos_Precos_Antes?.Invoke(this, e);

                    Exception Retorno = null;
                    // With Cancelar set nothing is written and null is returned.
                    if (!e.Cancelar)
                    {
                        Retorno = BriveVan.Negocios.Comum.Produto.Produto.Atualizar_Custos_e_Precos(objConexao, lstPrecos, sLOG_Fonte_Alteracao, sLOG_Observacoes);
                    }

                    return Retorno;
                }
                catch (Exception ex)
                {
                    if (objConexao != null)
                    {
                        // On an exception the connection is closed with a rollback.
                        objConexao.Fechar_e_Rollback();
                    }
                    return ex;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Passed to CALTARIX_Atualizar_Custos_Precos_Antes. Cancelar starts false, and Itens cannot be
    /// replaced, only its contents changed.
    /// </summary>
    public class Atualizar_Custos_Precos_EventArgs : System.EventArgs
    {
        public Boolean Cancelar { get; set; } = false;
        public List<BriveVan.Negocios.Comum.Produto.FormacaoPrecoItem> Itens { get; private set; }

        public Atualizar_Custos_Precos_EventArgs(List<BriveVan.Negocios.Comum.Produto.FormacaoPrecoItem> itens)
        {
            this.Itens = itens;
        }
    }
}

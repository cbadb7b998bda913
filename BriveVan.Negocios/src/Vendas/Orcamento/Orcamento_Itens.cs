/*
 * Keeps the in-memory item list of one budget for a grid, with two side lists (items removed and
 * items inserted) so that saving writes only the difference. Carregar fills the list from a stored
 * procedure, wrapping each row in an Orcamento_Item that snapshots itself, while Adicionar and
 * Excluir edit the list and queue removed items that already exist in the database. Salvar
 * validates quantities, deletes the queued items, then saves every item whose Situacao is not
 * Carregado, recording the new ones. After Salvar, Confirmar_Gravacao accepts the result, while
 * Desfazer_Gravacao reverts the identity of inserted items so that a retry inserts them again.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Itens : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Salvar attaches this budget to every new item before saving it, so it has to be set,
        /// normally through Carregar, before Salvar runs.
        /// </summary>
        public clsOrcamento Orcamento { get; set; }
        /// <summary>
        /// Lista com os itens cadastrados
        /// </summary>
        public List<Orcamento_Item> Itens {
            get { return myItens; }
            private set
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }
        /// <summary>
        /// Holds only items that were loaded or saved before being removed by Excluir; Salvar
        /// deletes them from the database and Confirmar_Gravacao empties the list.
        /// </summary>
        private List<Orcamento_Item> myItens_Excluidos = new List<Orcamento_Item>();
        /// <summary>
        /// Holds the items Salvar treated as new in its latest run; it is rebuilt at the start of
        /// each Salvar and is what Desfazer_Gravacao resets.
        /// </summary>
        private List<Orcamento_Item> myItens_Incluidos = new List<Orcamento_Item>();
        private List<Orcamento_Item> myItens = new List<Orcamento_Item>();

        public Orcamento_Itens(clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Itens(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Itens(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Replaces the list and clears the removal queue, assigning the fields directly and
        /// raising the notification once at the end; returns null on success or the caught
        /// exception.
        /// </summary>
        public Exception Carregar(clsOrcamento objOrcamento)
        {
            try
            {
                myItens = new List<Orcamento_Item>();
                myItens_Excluidos = new List<Orcamento_Item>();
                Orcamento = objOrcamento;

                // The procedure is keyed by the GUID Pkey, so a budget known only by its numeric
                // ID has its Pkey read from the database first; a Pkey that is not a GUID makes
                // Guid.Parse throw, which is returned.
                if (Orcamento.Pkey.IsNullOrWhiteSpace())
                {
                    clsOrcamento objOrcamento_Tmp = new clsOrcamento(GlobalUtil.Sessao.Sessao_Atual, myConexao) { ID = Orcamento.ID };
                    objOrcamento_Tmp.Carregar_Atributo(objOrcamento_Tmp, "Pkey");
                    Orcamento.Pkey = objOrcamento_Tmp.Pkey;
                }

                Stored_Procedure SP = new Stored_Procedure("sp_Negocios_Orcamento_Itens_Carregar");
                SP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(objOrcamento.Pkey), false);

                myConexao.Carregar_Stored_Procedure(SP);
                foreach (System.Data.DataRow dr in SP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Loading from a row takes the item's snapshot, so each loaded item reads as
                    // unchanged until it is edited.
                    Orcamento_Item objOrcamento_Item = new Orcamento_Item(GlobalUtil.Sessao.Sessao_Atual);
                    objOrcamento_Item.Carregar(dr);
                    myItens.Add(objOrcamento_Item);
                }
                NotifyPropertyChanged("Itens");
                return null;
            }
            catch (Exception objException) { return objException; }
        }

        /// <summary>
        /// Adiciona um item ao orçamento
        /// </summary>
        public Orcamento_Item Adicionar(clsOrcamento_Item objItem)
        {
            // The wrapped object keeps no snapshot, so its Situacao is Novo while it has no ID or
            // Pkey, otherwise Alterado. An unset Ordem becomes the highest existing Ordem plus one
            // (for orders 1, 2, 5 it gets 6) or 1 on an empty list.
            Orcamento_Item objItem_Novo = new Orcamento_Item(GlobalUtil.Sessao.Sessao_Atual);
            objItem_Novo.Carregar(objItem);
            if (objItem.Ordem == Int32.MinValue)
                objItem.Ordem = (myItens.Count == 0 ? 1 : myItens.Max(i => i.Item.Ordem) + 1);

            myItens.Add(objItem_Novo);
            NotifyPropertyChanged("Itens");

            return objItem_Novo;
        }
        /// <summary>
        /// Exclui um item do orçamento e, caso seja um kit (componente de explosão), os demais componentes do mesmo kit em memória
        /// </summary>
        /// <returns>Exceção caso ocorra</returns>
        public Exception Excluir(Orcamento_Item item)
        {
            // For a kit component, the set becomes every item sharing its Explosao_Chave, compared
            // trimmed and ignoring case; the item itself is added back if it is not in the list.
            List<Orcamento_Item> lItens = new List<Orcamento_Item>(new Orcamento_Item[] { item });
            if (!item.Item.Explosao_Chave.IsNullOrWhiteSpace())
            {
                lItens = myItens.Where(i => String.Equals(i.Item.Explosao_Chave.Trim(), item.Item.Explosao_Chave.Trim(),
                                                                   StringComparison.OrdinalIgnoreCase)).ToList();
            }
            if (!lItens.Contains(item))
                lItens.Add(item);

            //orçamento não suporta exclusão de item com quantidade convertida em pedido
            foreach (Orcamento_Item objItem in lItens)
            {
                // All items are checked before any is removed, so a blocked kit leaves the list
                // untouched; Novo items are skipped, and the message names the kit when more than
                // one item is involved.
                if (objItem.Situacao != Orcamento_Item.eSituacao.Novo && objItem.Item.Quantidade_Convertida != Decimal.Zero)
                    return new MensagemInformativa_Exception((lItens.Count > 1 ? $"O item {objItem.Item.Produto_Codigo.Trim()} do kit já tem quantidade transformada em pedido, e o kit não pode ser excluído." : $"O item {objItem.Item.Produto_Codigo.Trim()} já tem quantidade transformada em pedido e não pode ser excluído."));
            }

            foreach (Orcamento_Item objItem in lItens)
            {
                // Situacao is read before removal; only items actually found in the list and
                // already in the database are queued for deletion.
                Boolean bItemOriginal = objItem.Situacao != Orcamento_Item.eSituacao.Novo;
                if (myItens.Remove(objItem))
                {
                    if (bItemOriginal)
                        myItens_Excluidos.Add(objItem);
                }
            }
            NotifyPropertyChanged("Itens");
            return null;
        }

        /// <summary>
        /// Renumbers Ordem by list position: three items with Ordem 2, 7, 9 become 1, 2, 3.
        /// </summary>
        public void Ordenar()
        {
            for (Int32 x = 0; x < myItens.Count; x++)
                myItens[x].Item.Ordem = x + 1;
            NotifyPropertyChanged("Itens");
        }

        /// <summary>
        /// The copy must not delete rows of the source budget, so the removal queue is dropped;
        /// each item loses its snapshot, so the next Salvar saves all of them.
        /// </summary>
        public void Duplicar()
        {
            myItens_Excluidos = new List<Orcamento_Item>();
            foreach (Orcamento_Item objItem in myItens)
                objItem.Duplicar();
        }

        /// <summary>
        /// Checks run before any write, and deletions run before saves. The first exception stops
        /// the work and is returned, leaving later items unsaved.
        /// </summary>
        public Exception Salvar()
        {
            myItens_Incluidos = new List<Orcamento_Item>();
            try
            {
                /*Não se altera quantidade abaixo da já transformada em pedido*/
                foreach (Orcamento_Item objItem in myItens)
                {
                    // Quantities are compared by absolute value: 3 against 5 converted is blocked,
                    // and so is -3 against -5; only items that are not new and whose quantity
                    // changed are checked.
                    if (objItem.Situacao == Orcamento_Item.eSituacao.Alterado && objItem.Quantidade_Alterada() && Math.Abs(objItem.Item.Quantidade) < Math.Abs(objItem.Item.Quantidade_Convertida))
                        return new MensagemInformativa_Exception($"A quantidade do item {objItem.Item.Produto_Codigo.Trim()} não pode ficar abaixo da já transformada em pedido ({objItem.Item.Quantidade_Convertida}).");
                }


                /*Remove os itens excluídos*/
                foreach (Orcamento_Item objItem in myItens_Excluidos)
                {
                    objItem.Item.Conexao = myConexao;
                    objItem.Item.Excluir();
                }

                foreach (Orcamento_Item objItem in myItens)
                {
                    // Situacao is read once and drives both decisions: Carregado items are
                    // skipped, and Novo items receive the budget and are recorded as inserted
                    // before their own Salvar call.
                    Orcamento_Item.eSituacao objSituacao = objItem.Situacao;
                    if (objSituacao != Orcamento_Item.eSituacao.Carregado)
                    {
                        objItem.Item.Conexao = myConexao;
                        if (objSituacao == Orcamento_Item.eSituacao.Novo)
                        {
                            objItem.Item.Orcamento = Orcamento;
                            myItens_Incluidos.Add(objItem);
                        }
                        objItem.Item.Salvar();
                    }
                }
                return null;
            }
            catch (Exception objExcecao) { return objExcecao; }
        }

        /// <summary>
        /// Confirma a gravação atual dos itens, incluindo excluídos/incluídos
        /// </summary>
        internal void Confirmar_Gravacao()
        {
            // Run after a successful save: both queues are emptied and each item takes a fresh
            // snapshot, so all of them read Carregado with Editado false.
            myItens_Excluidos.Clear();
            myItens_Incluidos.Clear();
            foreach (Orcamento_Item objItem in myItens)
                objItem.Confirmar_Gravacao();
        }

        /// <summary>
        /// Desfaz identidade dos itens criados na última gravação (transação revertida), para que uma nova gravação os trate novamente como novos
        /// </summary>
        internal void Desfazer_Gravacao()
        {
            // Int32.MinValue with an empty Pkey is exactly what Situacao reports as Novo; the
            // removal queue is left as is, so a retry also repeats the deletions.
            foreach (Orcamento_Item objItem in myItens_Incluidos)
            {
                objItem.Item.ID = Int32.MinValue;
                objItem.Item.Pkey = String.Empty;
            }

            myItens_Incluidos.Clear();
        }
    }
}

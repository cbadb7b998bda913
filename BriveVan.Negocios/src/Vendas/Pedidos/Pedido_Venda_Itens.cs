/*
 * Holds the items of one sales order and the bookkeeping needed to persist them: items loaded from
 * the database, items removed since then and items inserted by the last save. Carregar fills the
 * list and the equipment serials. Adicionar, Excluir and Ordenar edit the list and raise
 * PropertyChanged for Itens. Salvar writes deletions first, then inserts and updates, then
 * serials, all on this object's connection. After a save, Confirmar_Gravacao snapshots every item
 * as unchanged, while Desfazer_Gravacao turns the items inserted by that save back into new ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Pedidos
{
    public class Pedido_Venda_Itens : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public clsPedido_Venda Pedido { get; set; }

        public List<Pedido_Venda_Item> Itens
        {
            get => myItens;
            private set
            {
                myItens = value;
                this.NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Only items that were already stored land here, and Salvar deletes each of them from the
        /// database.
        /// </summary>
        List<Pedido_Venda_Item> myItens_Excluidos = new List<Pedido_Venda_Item>();
        internal IEnumerable<Pedido_Venda_Item> Itens_Excluidos { get { return myItens_Excluidos; } }

        /// <summary>
        /// Items inserted by the current Salvar, kept so Desfazer_Gravacao can reset their keys.
        /// </summary>
        private List<Pedido_Venda_Item> myItens_Incluidos = new List<Pedido_Venda_Item>();

        private List<Pedido_Venda_Item> myItens = new List<Pedido_Venda_Item>();

        public Pedido_Venda_Itens(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Pedido_Venda_Itens(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Pedido_Venda_Itens(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        public Exception Carregar(clsPedido_Venda objPedido)
        {
            try
            {
                // The lists are replaced rather than cleared, so references obtained from Itens
                // before the reload still see the old items.
                this.myItens = new List<Pedido_Venda_Item>();
                this.myItens_Excluidos = new List<Pedido_Venda_Item>();
                this.Pedido = objPedido;
                Stored_Procedure objStProc = new Stored_Procedure("sp_Negocios_Pedido_Venda_Itens_Carregar");
                objStProc.Adicionar_Parametro("@selo_id", SqlDbType.Int, objPedido.ID);

                myConexao.Carregar_Stored_Procedure(objStProc);
                foreach (DataRow dr in objStProc.Retorno_DataSet.Tables[0].Rows)
                {
                    Pedido_Venda_Item objPedido_Venda_Item = new Pedido_Venda_Item(GlobalUtil.Sessao.Sessao_Atual);
                    // Each row is snapshotted as it loads, so every item starts as Carregado.
                    objPedido_Venda_Item.Carregar(dr);

                    myItens.Add(objPedido_Venda_Item);
                }

                objStProc = new Stored_Procedure("sp_Negocios_Pedido_Venda_Series_Carregar");
                objStProc.Adicionar_Parametro("@selo_id", SqlDbType.Int, objPedido.ID);

                myConexao.Carregar_Stored_Procedure(objStProc);
                foreach (DataRow dr in objStProc.Retorno_DataSet.Tables[0].Rows)
                {
                    string sSeli = dr["seli_pkey"].ToString();
                    // Serial rows are matched to items by Pkey, ignoring case. Rows whose item
                    // isn't in the list are ignored, and a later row for the same item overwrites
                    // an earlier one.
                    Pedido_Venda_Item item = myItens.FirstOrDefault(i => string.Equals(i.Item.Pkey, sSeli, StringComparison.OrdinalIgnoreCase));
                    if (item != null)
                        item.Carregar_Serie(dr["serie"].ToString());
                }

                this.NotifyPropertyChanged(nameof(Itens));
                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
        }

        public Pedido_Venda_Item Adicionar(clsPedido_Venda_Item objItem)
        {
            Pedido_Venda_Item item = new Pedido_Venda_Item(GlobalUtil.Sessao.Sessao_Atual);
            item.Carregar(objItem);

            // Example: with positions 1, 2 and 5 the new item gets 6, and an empty order starts at
            // 1. The value is set on the same object the wrapper holds, so the wrapper sees it.
            if (objItem.Item_Posicao == int.MinValue)
                objItem.Item_Posicao = myItens.Count == 0 ? 1 : myItens.Max(i => i.Item.Item_Posicao) + 1;

            myItens.Add(item);
            this.NotifyPropertyChanged(nameof(Itens));

            return item;
        }

        /// <summary>
        /// Exclui o item do pedido. Um componente de kit não pode ser excluído isoladamente - o kit inteiro é removido.
        /// </summary>
        public Exception Excluir(Pedido_Venda_Item item)
        {
            List<Pedido_Venda_Item> lsExclusao = new List<Pedido_Venda_Item>() { item };

            IVenda_Item objItem = item.Item;
            // A kit component carries a non-blank Explosao_Chave. Every item sharing it, compared
            // trimmed and ignoring case, is removed together with this one.
            if (!string.IsNullOrWhiteSpace(objItem.Explosao_Chave))
            {
                lsExclusao = this.myItens
                    .Where(i => string.Equals(((IVenda_Item)i.Item).Explosao_Chave.Trim(), objItem.Explosao_Chave.Trim(), StringComparison.OrdinalIgnoreCase))
                    .ToList();
            }

            if (!lsExclusao.Contains(item))
                lsExclusao.Add(item);

            // All items are checked before any is removed, so one invoiced component leaves the
            // whole kit in the order untouched.
            foreach (Pedido_Venda_Item atual in lsExclusao)
            {
                if (atual.Situacao != Pedido_Venda_Item.eSituacao.Novo && atual.Item.Quantidade_Faturada != decimal.Zero)
                    return new MensagemInformativa_Exception(lsExclusao.Count > 1
                        ? "O item " + atual.Item.Produto_Codigo.Trim() + " do kit já tem quantidade faturada, e o kit não pode ser excluído do pedido."
                        : "O item " + atual.Item.Produto_Codigo.Trim() + " já tem quantidade faturada e não pode ser excluído do pedido.");
            }

            foreach (Pedido_Venda_Item atual in lsExclusao)
            {
                // Unsaved items just disappear; only stored ones are queued for deletion from the
                // database.
                bool bSalvo = atual.Situacao != Pedido_Venda_Item.eSituacao.Novo;
                if (this.myItens.Remove(atual))
                {
                    if (bSalvo)
                        this.myItens_Excluidos.Add(atual);
                }
            }

            this.NotifyPropertyChanged(nameof(Itens));
            return null;
        }

        /// <summary>
        /// Prepara a coleção para ser persistida como um pedido novo, o que ocorre na duplicação do Pedido de Venda.
        /// </summary>
        internal void Preparar_Copia()
        {
            // Pending deletions are dropped, since the copy has no stored items to delete.
            this.myItens_Excluidos = new List<Pedido_Venda_Item>();

            foreach (Pedido_Venda_Item atual in this.myItens)
                atual.Duplicar();
        }

        public void Ordenar()
        {
            for (int i = 0; i < this.myItens.Count; i++)
            {
                // Positions become 1 to n in current list order, closing any gaps left by
                // deletions.
                this.myItens[i].Item.Item_Posicao = i + 1;
            }

            this.NotifyPropertyChanged(nameof(Itens));
        }

        public Exception Salvar()
        {
            this.myItens_Incluidos = new List<Pedido_Venda_Item>();
            try
            {
                // Um número de série identifica um único equipamento no pedido - nunca dois itens com o mesmo número.
                string sSerie_Repetida = Itens.Select(i => (i.Numero_Serie ?? string.Empty).Trim())
                    .Where(s => s != string.Empty)
                    .GroupBy(s => s, StringComparer.OrdinalIgnoreCase)
                    .Where(g => g.Count() > 1)
                    .Select(g => g.Key)
                    .FirstOrDefault();

                // Blank serials are ignored, and the comparison trims and ignores case, so "ab1"
                // and "AB1 " collide; the message uses the first spelling found, and nothing is
                // written.
                if (sSerie_Repetida != null)
                    return new MensagemInformativa_Exception("O número de série " + sSerie_Repetida + " está em mais de um item do pedido.");

                foreach (Pedido_Venda_Item atual in this.myItens_Excluidos)
                {
                    // A deleted item's stored serial link is cleared before the item row itself is
                    // deleted, both on this connection.
                    if (atual.Serie_Gravada != string.Empty)
                        _Gravar_Serie(atual.Item.Pkey, string.Empty);

                    ((ClasseBase)atual.Item).Conexao = this.myConexao;
                    atual.Item.Excluir();
                }

                foreach (Pedido_Venda_Item atual in this.myItens)
                {
                    // Carregado items are skipped. New ones are linked to this order and recorded
                    // in myItens_Incluidos. Changed ones only get the connection.
                    switch (atual.Situacao)
                    {
                        case Pedido_Venda_Item.eSituacao.Carregado:
                            continue;

                        case Pedido_Venda_Item.eSituacao.Novo:
                            ((ClasseBase)atual.Item).Conexao = this.myConexao;
                            atual.Item.Pedido_Venda = this.Pedido;
                            this.myItens_Incluidos.Add(atual);
                            break;
                        default:
                            ((ClasseBase)atual.Item).Conexao = this.myConexao;
                            break;
                    }

                    // No snapshot is retaken here, so items keep reporting their pre-save
                    // situation until Confirmar_Gravacao runs.
                    atual.Item.Salvar();
                }

                // Ligação da série é feita por item.
                bool bHa_Serie_Preenchida = false;
                foreach (Pedido_Venda_Item atual in this.myItens)
                {
                    // Only serials that differ from the recorded one are written; an emptied
                    // serial is written as empty, which clears the link.
                    if (!atual.Serie_Alterada())
                        continue;

                    string sSerie = (atual.Numero_Serie ?? string.Empty).Trim();
                    _Gravar_Serie(atual.Item.Pkey, sSerie);
                    if (sSerie != string.Empty)
                        bHa_Serie_Preenchida = true;
                }

                // The order-level marking runs only when this save wrote at least one non-empty
                // serial.
                if (bHa_Serie_Preenchida)
                {
                    Stored_Procedure objMarca = new Stored_Procedure("sp_Negocios_Pedido_Venda_Series_Marcar");
                    objMarca.Adicionar_Parametro("@selo_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(this.Pedido.Pkey));
                    myConexao.Executar_Stored_Procedure(objMarca);
                }

                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
        }

        /// <summary>
        /// Grava (ou limpa, quando a série vem vazia) a série ligada a um item do pedido (Equipamento).
        /// </summary>
        private void _Gravar_Serie(string sSeli_Pkey, string sSerie)
        {
            // Guid.Parse throws for a Pkey that isn't a GUID; Salvar catches that and returns it.
            Stored_Procedure objSerie = new Stored_Procedure("sp_Negocios_Pedido_Venda_Item_Serie_Gravar");
            objSerie.Adicionar_Parametro("@seli_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(sSeli_Pkey));
            objSerie.Adicionar_Parametro("@serie", SqlDbType.VarChar, sSerie);
            myConexao.Executar_Stored_Procedure(objSerie);
        }

        /// <summary>
        /// Confirma a gravação nos itens, deixando-os como carregados (sem diferenças).
        /// </summary>
        internal void Confirmar_Gravacao()
        {
            // Clearing both lists leaves a later Desfazer_Gravacao with nothing to reset.
            this.myItens_Excluidos.Clear();
            this.myItens_Incluidos.Clear();
            foreach (Pedido_Venda_Item atual in this.myItens)
                atual.Confirmar_Gravacao();
        }

        /// <summary>
        /// Desfaz a gravação dos itens recém incluídos (transação do pedido revertida).
        /// </summary>
        internal void Desfazer_Gravacao()
        {
            foreach (Pedido_Venda_Item atual in this.myItens_Incluidos)
            {
                // An ID of int.MinValue with a blank Pkey is exactly what Situacao reads as Novo,
                // so the next Salvar inserts these items again.
                atual.Item.ID = int.MinValue;
                atual.Item.Pkey = string.Empty;
            }
            this.myItens_Incluidos.Clear();
        }
    }
}

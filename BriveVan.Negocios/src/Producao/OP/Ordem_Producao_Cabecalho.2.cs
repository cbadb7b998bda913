/*
 * Manages the header of a production order: loading it, listing what is linked to it (sales-order
 * items or other orders), linking and unlinking sales-order items, postponing its delivery date
 * and adding components. The instance methods share myConexao and the order held in
 * Ordem_Producao, so Novo or Carregar must run before the others. Each write opens a transaction,
 * runs its stored procedure, records an audit event through GlobalUtil.Seguranca inside the same
 * transaction (the static linking method only when given a non-blank log source) and commits. On
 * failure a started transaction is rolled back and the exception is rethrown; the instance link
 * and unlink methods reload the dependent list after success.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Engenharia;
using BriveVan.Negocios.Producao.Estrutura;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;

namespace BriveVan.Negocios.Producao.OP
{
    public class Ordem_Producao_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public Ordem_Producao_Cabecalho(clsSessao objSessao) : base(objSessao)
        {
        }
        public Ordem_Producao_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Ordem_Producao_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public clsOrdem_Producao Ordem_Producao
        {
            get => myOrdem_Producao;
            set { myOrdem_Producao = value; NotifyPropertyChanged(); }
        }
        clsOrdem_Producao myOrdem_Producao = null;
        public List<Dep> Dependentes
        {
            get => myDependentes;
            set { myDependentes = value; NotifyPropertyChanged(); }
        }
        /// <summary>
        /// Rebuilt from scratch on each load of dependents; null until the first one.
        /// </summary>
        List<Dep> myDependentes = null;
        /// <summary>
        /// Set to a message when any linked sales-order item has criticality above zero; each
        /// load of the dependents clears it first.
        /// </summary>
        public string Mensagem_PV_Critico
        {
            get;
            private set;
        } = string.Empty;

        /// <summary>
        /// Starts a blank order on this object's connection; Dependentes is left untouched.
        /// </summary>
        public void Novo()
        {
            myOrdem_Producao = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        public void Carregar(clsOrdem_Producao objOrdem_Producao)
        {
            myOrdem_Producao = new clsOrdem_Producao(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            // int.MinValue marks an order without an ID; then the header stays blank and the
            // previous Dependentes list is kept.
            if (objOrdem_Producao.ID != int.MinValue)
            {
                myOrdem_Producao.ID = objOrdem_Producao.ID;
                myOrdem_Producao.Pkey = objOrdem_Producao.Pkey;
                myOrdem_Producao.Carregar();
                // These values are read and discarded; any work their getters do happens here,
                // while the order is attached to myConexao.
                var p = myOrdem_Producao.Produto;
                var te = myOrdem_Producao.Tipo_Movimento_Entrada;
                var ts = myOrdem_Producao.Tipo_Movimento_Saida;

                _Carregar_Dependentes(objOrdem_Producao);
            }
        }
        /// <summary>
        /// Queries everything linked to the order, maps each row to a Dep for the grid, and sets
        /// Mensagem_PV_Critico along the way.
        /// </summary>
        private void _Carregar_Dependentes(clsOrdem_Producao objOrdem_Producao)
        {
            myDependentes = new List<Dep>();
            Mensagem_PV_Critico = string.Empty;
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Pegar_Dependentes");
            sp.Adicionar_Parametro("@pror_id", System.Data.SqlDbType.Int, objOrdem_Producao.ID, false);
            myConexao.Carregar_Stored_Procedure(sp);
            foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // Each critical row overwrites the message, so with several critical sales orders
                // only the last row's document number remains.
                if (Convert.ToInt32(dr["seli_criticidade"]) > 0)
                    Mensagem_PV_Critico = $"PEDIDO DE VENDA {dr["Documento"]} CLASSIFICADO COMO CRÍTICO";

                var dep = new Dep();
                dep.GridCol_podp_pkey = dr["podp_pkey"].ToString();
                dep.GridCol_Entidade = dr["Entidade"].ToString();
                // Emissao is converted directly and must be non-null; the two delivery dates
                // become null when their column is DBNull.
                dep.GridCol_Emissao = Convert.ToDateTime(dr["Emissao"]);
                if (!dr["Entrega"].Equals(DBNull.Value))
                    dep.GridCol_Entrega = Convert.ToDateTime(dr["Entrega"]);
                else dep.GridCol_Entrega = null;
                if (!dr["Entrega_Fabrica"].Equals(DBNull.Value))
                    dep.GridCol_Entrega_Fabrica = Convert.ToDateTime(dr["Entrega_Fabrica"]);
                else dep.GridCol_Entrega_Fabrica = null;
                dep.GridCol_Documento = dr["Documento"].ToString();
                dep.GridCol_Cliente = dr["cust_alia"].ToString();
                dep.GridCol_Usuario = dr["cuse_desc"].ToString();
                // Sales-order keys are filled only for rows that carry one; otherwise those
                // columns keep their empty-string defaults.
                if (!dr["selo_pkey"].Equals(DBNull.Value))
                {
                    dep.GridCol_selo_pkey = dr["selo_pkey"].ToString();
                    dep.GridCol_selo_id = dr["selo_id"].ToString();
                    dep.GridCol_seli_id = dr["seli_id"].ToString();
                }
                if (!dr["pror_pkey"].Equals(DBNull.Value))
                    dep.GridCol_pror_pkey = dr["pror_pkey"].ToString();

                myDependentes.Add(dep);
            }

            // Reassigning through the property raises the change notification for the list just
            // built.
            Dependentes = myDependentes;
        }
        /// <summary>
        /// Links a sales-order item to the given order with a quantity, on the caller's connection.
        /// The item is reloaded first, so its key and its sales order's key come from the database
        /// rather than from the argument. Returns null on success; failures roll back and are
        /// rethrown.
        /// </summary>
        public static Exception Atrelar_Dependente_Pedido_Venda(ConexaoSqlClient objConexao, clsOrdem_Producao objOrdem_Producao,
            clsPedido_Venda_Item item, decimal Quantidade, string sLog_Fonte = "")
        {
            var iniciou_transacao = false;
            try
            {
                var S_item = new clsPedido_Venda_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                S_item.ID = item.ID;
                S_item.Pkey = item.Pkey;
                S_item.Carregar();

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Atrelar_Dependente_Pedido_Venda");
                sp.Adicionar_Parametro("@podp_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));
                sp.Adicionar_Parametro("@podp_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(S_item.Pkey));
                sp.Adicionar_Parametro("@podp_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(S_item.Pedido_Venda_Pkey));
                sp.Adicionar_Parametro("@podp_qty", SqlDbType.Decimal, Quantidade);

                // The transaction starts only after the item is loaded and the parameters are
                // built, so failures before this point need no rollback; iniciou_transacao marks
                // the boundary.
                objConexao.Transacao_Begin();
                iniciou_transacao = true;
                objConexao.Executar_Stored_Procedure(sp);
                // A blank sLog_Fonte skips the audit event; otherwise the logged source is rebuilt
                // as the order's full type name plus ".Atrelar_Dependente_Pedido_Venda()".
                if (!sLog_Fonte.IsNullOrWhiteSpace())
                {
                    string descricao = $"Pedido de Venda Atrelado: {S_item.Pedido_Venda.Numero} | Item: {S_item.Item_Posicao} | Cliente: {S_item.Pedido_Venda.Cliente.Fantasia} | Seli_ID: {S_item.ID}";
                    sLog_Fonte = objOrdem_Producao.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
                    GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Atrelamento_PV_Incluir, sLog_Fonte, objOrdem_Producao.Numero, objOrdem_Producao.ID.ToString(), descricao, null);
                }
                objConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                // Rolls back only when this method began a transaction and the connection is still
                // open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && iniciou_transacao) objConexao.Transacao_Rollback();
                throw;
            }
        }
        /// <summary>
        /// Instance form of the link: uses this object's session, connection and loaded order,
        /// always logs the event with the given source, and reloads Dependentes after committing.
        /// </summary>
        public Exception Atrelar_Dependente_Pedido_Venda(string sLog_Fonte, clsPedido_Venda_Item item, decimal Quantidade)
        {
            var iniciou_transacao = false;
            try
            {
                var S_item = new clsPedido_Venda_Item(mySessao, myConexao);
                S_item.ID = item.ID;
                S_item.Pkey = item.Pkey;
                S_item.Carregar();

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Atrelar_Dependente_Pedido_Venda");
                sp.Adicionar_Parametro("@podp_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Producao.Pkey));
                sp.Adicionar_Parametro("@podp_seli_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(S_item.Pkey));
                sp.Adicionar_Parametro("@podp_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(S_item.Pedido_Venda_Pkey));
                sp.Adicionar_Parametro("@podp_qty", SqlDbType.Decimal, Quantidade);

                myConexao.Transacao_Begin();
                iniciou_transacao = true;
                myConexao.Executar_Stored_Procedure(sp);
                string descricao = $"Pedido de Venda Atrelado: {S_item.Pedido_Venda.Numero} | Item: {S_item.Item_Posicao} | Cliente: {S_item.Pedido_Venda.Cliente.Fantasia} | Seli_ID: {S_item.ID}";
                GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.OP_Atrelamento_PV_Incluir, sLog_Fonte, myOrdem_Producao.Numero, myOrdem_Producao.ID.ToString(), descricao, null);
                myConexao.Transacao_Commit(false);
                _Carregar_Dependentes(myOrdem_Producao);
                return null;
            }
            catch (Exception ex)
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open && iniciou_transacao) myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Removes one link, identified by its own key, on the given connection. The first
        /// procedure fetches the link's details for the log before they are deleted; if it returns
        /// no row, nothing is deleted or logged and null is returned.
        /// </summary>
        public static Exception Desatrelar_Dependente(ConexaoSqlClient objConexao, string sLog_Fonte, string sMotivo, string sPodp_pkey)
        {
            bool iniciou_transacao = false;
            try
            {
                Stored_Procedure sp1 = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Excluir_Dependente_Log");
                sp1.Adicionar_Parametro("@podp_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sPodp_pkey), false);
                objConexao.Carregar_Stored_Procedure(sp1);

                if (sp1.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    Stored_Procedure sp2 = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Excluir_Dependente");
                    sp2.Adicionar_Parametro("@podp_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sPodp_pkey), false);

                    objConexao.Transacao_Begin();
                    iniciou_transacao = true;
                    objConexao.Executar_Stored_Procedure(sp2);

                    // The description depends on what the link pointed to: a sales-order item, or
                    // another production order; when neither key is set it stays empty.
                    var dr = sp1.Retorno_DataSet.Tables[0].Rows[0];
                    var descricao = string.Empty;
                    if (!dr["podp_seli_fkey"].Equals(DBNull.Value))
                        descricao = $"Pedido de Venda Destrelado: {dr["selo_docu_numb"]} | Item: {dr["seli_orde"]} | Cliente: {dr["cust_alia"]} | Seli_ID: {dr["seli_id"]} | Motivo: {sMotivo}";
                    else if (!dr["podp_dep_pror_fkey"].Equals(DBNull.Value))
                        descricao = $"OP Atrelada: {dr["DEP_pror_docu_numb"]} | Pror_ID: {dr["DEP_pror_id"]} | Motivo: {sMotivo}";

                    // The event is filed under the main order's number and ID from the same row,
                    // not under the removed dependent.
                    GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.OP_Atrelamento_PV_Remover, sLog_Fonte, dr["OP_PRINCIPAL_pror_docu_numb"].ToString(), dr["OP_PRINCIPAL_pror_id"].ToString(), descricao, null);
                    objConexao.Transacao_Commit(false);
                }
                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open && iniciou_transacao) objConexao.Transacao_Rollback();
                throw;
            }
        }
        public Exception Desatrelar_Dependente(string sLog_Fonte, string sMotivo, string sPodp_pkey)
        {
            // The static method returns null or throws, so on success the list is reloaded; an
            // exception propagates without a reload.
            var r = Desatrelar_Dependente(myConexao, sLog_Fonte, sMotivo, sPodp_pkey);
            if (r == null)
                _Carregar_Dependentes(myOrdem_Producao);
            return r;
        }

        /// <summary>
        /// Moves the order's expected delivery date to dData and logs the old and new dates with
        /// the reason. When dPrazo_Anterior is not given, the current Data_Final is loaded first to
        /// serve as the old date.
        /// </summary>
        public Exception Prorrogar_Entrega(string sLog_Fonte, DateTime dData, string sMotivo, DateTime? dPrazo_Anterior = null)
        {
            var iniciou_transacao = false;
            try
            {
                if (!dPrazo_Anterior.HasValue)
                {
                    Ordem_Producao.Carregar_Atributo(Ordem_Producao, nameof(Ordem_Producao.Data_Final));
                    dPrazo_Anterior = Ordem_Producao.Data_Final;
                }

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Prorrogar_Entrega");
                sp.Adicionar_Parametro("@pror_id", SqlDbType.Int, Ordem_Producao.ID);
                sp.Adicionar_Parametro("@pror_prev_date", SqlDbType.DateTime, dData);

                myConexao.Transacao_Begin();
                iniciou_transacao = true;
                myConexao.Executar_Stored_Procedure(sp);
                var descricao = string.Empty;
                // Dates are logged as yyyy-MM-dd; Convert.ToDateTime turns a previous date that is
                // still null into DateTime.MinValue.
                descricao = $"Entrega prevista alterada de {Convert.ToDateTime(dPrazo_Anterior):yyyy-MM-dd} para {dData:yyyy-MM-dd}. Motivo: {sMotivo}";
                GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.OP_Entrega_Prorrogar, sLog_Fonte, myOrdem_Producao.Numero, myOrdem_Producao.ID.ToString(), descricao, null);
                myConexao.Transacao_Commit(false);
                return null;

            }
            catch (Exception ex)
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open && iniciou_transacao) myConexao.Transacao_Rollback();
                throw;
            }
        }
        /// <summary>
        /// Adds structure items as components of the order. With apenas_selecionados true, only
        /// items whose Util_Selecionado is set are used; otherwise all are. A first pass, outside
        /// any transaction, checks each item against the order's existing components, and a second
        /// pass inserts them in one transaction.
        /// </summary>
        public Exception Adicionar_Componentes(string sLog_Fonte, List<Estrutura_Item> itens, bool apenas_selecionados = false)
        {
            var iniciou_transacao = false;
            try
            {
                var disponivel = true;

                foreach (var it in itens)
                {
                    if (it.Util_Selecionado || !apenas_selecionados)
                    {
                        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Producao_Cabecalho_Adicionar_Componente_Pegar_Item");
                        sp.Adicionar_Parametro("@poit_pror_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myOrdem_Producao.Pkey));
                        sp.Adicionar_Parametro("@poit_prod_fkey", SqlDbType.Char, it.Produto_Pkey);
                        myConexao.Carregar_Stored_Procedure(sp);
                        // Any existing quantity for the product puts a note on the item and blocks
                        // the whole insert, but checking continues so every duplicate gets its
                        // note.
                        if (Convert.ToDecimal(sp.Retorno_DataSet.Tables[0].Rows[0]["Total"]) > 0)
                        {
                            it.Util_Observacoes = $"Este produto já consta na relação. Para alterar o seu saldo primeiro remova-o e em seguida proceda com a inserção.";
                            disponivel = false;
                        }
                    }
                }

                // Duplicates are reported by returning an informational exception rather than
                // throwing it, and nothing is written.
                if (!disponivel)
                    return new MensagemInformativa_Exception("Existem um ou mais itens que já constam na relação de componentes.");

                myConexao.Transacao_Begin();
                iniciou_transacao = true;

                // Attaching myConexao lets the order's item writes join the open transaction; it
                // is detached again after the stock commitment is adjusted.
                myOrdem_Producao.Conexao = myConexao;
                foreach (Estrutura_Item it in itens)
                {
                    if (it.Util_Selecionado || !apenas_selecionados)
                    {
                        // The required quantity is the order quantity times the per-unit quantity,
                        // e.g. 10 units at 2.5 each gives 25.
                        myOrdem_Producao.Registrar_Item(new clsProduto() { Pkey = it.Produto_Pkey }, it.Quantidade_Unitaria, myOrdem_Producao.Quantidade * it.Quantidade_Unitaria);
                        StringBuilder s1 = new StringBuilder();
                        s1.AppendLine($"Produto: [{it.Produto_Codigo}] - [{it.Produto_Descricao}]");
                        s1.Append($"Qtde Unitária: {it.Quantidade_Unitaria}");
                        GlobalUtil.Seguranca.Registrar_Evento(myConexao, eEventos.OP_Componente_Adicionar, sLog_Fonte, myOrdem_Producao.Numero, myOrdem_Producao.ID.ToString(), s1.ToString(), null, new KeyValuePair<string, string>("prod_pkey", it.Produto_Pkey));
                    }
                }
                myConexao.Transacao_Commit(false);
                // Cleared after commit so that a failure in Ajustar_Empenho does not try to roll
                // back inserts already committed.
                iniciou_transacao = false;
                myOrdem_Producao.Ajustar_Empenho(null);
                myOrdem_Producao.Conexao = null;
                return null;
            }
            catch (Exception ex)
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open && iniciou_transacao) myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Display row for one dependent link; string columns default to empty and dates to null.
        /// </summary>
        public class Dep
        {
            public DateTime? GridCol_Emissao { get => myGridCol_Emissao; set => myGridCol_Emissao = value; }
            DateTime? myGridCol_Emissao = null;
            public DateTime? GridCol_Entrega { get => myGridCol_Entrega; set => myGridCol_Entrega = value; }
            DateTime? myGridCol_Entrega = null;
            public DateTime? GridCol_Entrega_Fabrica { get => myGridCol_Entrega_Fabrica; set => myGridCol_Entrega_Fabrica = value; }
            DateTime? myGridCol_Entrega_Fabrica = null;
            public string GridCol_Entidade { get; set; } = string.Empty;
            public string GridCol_Documento { get; set; } = string.Empty;
            public string GridCol_Cliente { get; set; } = string.Empty;
            public string GridCol_Usuario { get; set; } = string.Empty;
            public string GridCol_selo_pkey { get; set; } = string.Empty;
            public string GridCol_selo_id { get; set; } = string.Empty;
            public string GridCol_seli_id { get; set; } = string.Empty;
            public string GridCol_podp_pkey { get; set; } = string.Empty;
            public string GridCol_pror_pkey { get; set; } = string.Empty;
        }
    }
}

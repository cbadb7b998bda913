using System;
using System.Data;
using System.Data.SqlClient;
using BriveVan.Objetos;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using System.ComponentModel;

namespace BriveVan.Negocios.Estoque.Transacao_Estoque
{
    /// <summary>
    /// Classe que gerencia um item de uma transação de estoque.
    /// </summary>
    public class Transacao_Estoque_Item : BriveVan.Objetos.ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        #region Implementação do INotifyPropertyChanged

        /// <summary>
        /// Only Item raises a change notification. The GridCol properties do not, so the grid reads
        /// their values when it is refreshed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Raised after a successful removal, so the owner can reload the item list.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Recarregar_Itens;

        #region Propriedades privadas da classe

        private clsTransacao_Estoque_Item myItem;

        /// <summary>
        /// Documento atribuído pelo usuário.
        /// </summary>
        private string myGridCol_Documento;
        /// <summary>
        /// Observações preenchidas pelo usuário.
        /// </summary>
        private string myGridCol_Observacoes;

        #endregion

        #region Propriedades públicas da classe

        /// <summary>
        /// Item da classe de acesso ao banco de dados.
        /// </summary>
        public clsTransacao_Estoque_Item Item
        {
            get
            {
                return myItem;
            }
            private set
            {
                myItem = value;
                NotifyPropertyChanged("Item");
            }
        }
        /// <summary>
        /// ID do item.
        /// </summary>
        public int GridCol_ID { get; private set; }
        /// <summary>
        /// Chave do produto.
        /// </summary>
        public string GridCol_Prod_Pkey { get; private set; }
        /// <summary>
        /// Código de barras do produto.
        /// </summary>
        public string GridCol_Codigo { get; private set; }
        /// <summary>
        /// Descrição do produto.
        /// </summary>
        public string GridCol_Descricao { get; private set; }
        /// <summary>
        /// Unidade do produto.
        /// </summary>
        public string GridCol_UN { get; private set; }
        /// <summary>
        /// Data atribuída pelo usuário.
        /// </summary>
        public DateTime? GridCol_Data { get; private set; }
        /// <summary>
        /// Quantidade atribuída pelo usuário.
        /// </summary>
        public double GridCol_Quantidade { get; private set; }
        /// <summary>
        /// Lote atribuído pelo usuário.
        /// </summary>
        public string GridCol_Lote { get; private set; }
        /// <summary>
        /// Validade atribuída pelo usuário.
        /// </summary>
        public DateTime? GridCol_Validade { get; private set; }
        /// <summary>
        /// Custo atribuído pelo usuário.
        /// </summary>
        public double? GridCol_Custo { get; private set; }
        /// <summary>
        /// Tipo da versão da movimentação.
        /// </summary>
        public string GridCol_Tipo
        {
            get
            {
                // Any type value not listed, including the -1 held before Carregar runs, is shown
                // as "Indefinido".
                if (myTipo == clsTransacao_Estoque_Item.eTipo.Transferencia)
                    return "Transferência";
                else if (myTipo == clsTransacao_Estoque_Item.eTipo.Soma)
                    return "Somar";
                else if (myTipo == clsTransacao_Estoque_Item.eTipo.Subtracao)
                    return "Subtrair";
                else if (myTipo == clsTransacao_Estoque_Item.eTipo.AjusteFisico)
                    return "Ajustar Físico";
                else
                    return "Indefinido";
            }
        }
        /// <summary>
        /// Descrição do almoxarifado de origem.
        /// </summary>
        public string GridCol_Almoxarifado_Origem { get; private set; }
        /// <summary>
        /// Descrição do almoxarifado de destino.
        /// </summary>
        public string GridCol_Almoxarifado_Destino { get; private set; }
        /// <summary>
        /// Documento atribuído pelo usuário.
        /// </summary>
        public string GridCol_Documento
        {
            get { return myGridCol_Documento; }
            set
            {
                // While loading, the value is only stored, without calling Atualizar_Documento.
                if (myCarregando)
                {
                    myGridCol_Documento = value;
                    return;
                }

                // Edits are saved only while no Kardex was generated for the item. Once the item
                // is processed, the value is neither persisted nor shown as changed.
                if (GridCol_Kardex_Origem_ID.IsNullOrWhiteSpace() && GridCol_Kardex_Destino_ID.IsNullOrWhiteSpace())
                {
                    // Preenche o documento no item da gridview assim que o mesmo for alterado (apenas se o item ainda não foi processado)

                    EVRANO.ConexaoSqlClient myCon = null;

                    try
                    {
                        // A separate connection is opened for each edit, because the grid edit can
                        // happen outside any operation that holds a connection.
                        myCon = new EVRANO.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                        myItem.Conexao = myCon;
                        myItem.Atualizar_Documento(value);
                    }
                    catch { return; }
                    finally
                    {
                        // The connection is closed and detached even when the update fails. The
                        // new value is kept only when the update succeeded.
                        if (myCon != null && myCon.Estado_Conexao == ConnectionState.Open) myCon.Fechar();
                        myItem.Conexao = null;
                    }

                    myGridCol_Documento = value;
                }
            }
        }
        /// <summary>
        /// Observações atribuídas pelo usuário.
        /// </summary>
        public string GridCol_Observacoes
        {
            get { return myGridCol_Observacoes; }
            set
            {
                // While loading, the notes are only stored, not written back.
                if (myCarregando)
                {
                    myGridCol_Observacoes = value;
                    return;
                }

                // Same rule as the document column: observations can be changed only on pending
                // items.
                if (GridCol_Kardex_Origem_ID.IsNullOrWhiteSpace() && GridCol_Kardex_Destino_ID.IsNullOrWhiteSpace())
                {
                    // Preenche as observações do item na gridview assim que as mesmas forem alteradas (apenas se o item ainda não foi processado)

                    EVRANO.ConexaoSqlClient myCon = null;

                    try
                    {
                        myCon = new EVRANO.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                        myItem.Conexao = myCon;
                        myItem.Atualizar_Observacoes(value);
                    }
                    catch { return; }
                    finally
                    {
                        if (myCon != null && myCon.Estado_Conexao == ConnectionState.Open) myCon.Fechar();
                        myItem.Conexao = null;
                    }

                    myGridCol_Observacoes = value;
                }
            }
        }
        /// <summary>
        /// Indica o erro caso haja algum erro no processamento da movimentação.
        /// </summary>
        public string GridCol_Erro
        {
            get
            {
                // A stored processing error takes priority. Otherwise the status comes from
                // whether any Kardex ID is filled.
                if (myErro.IsNullOrWhiteSpace())
                {
                    if (GridCol_Kardex_Origem_ID.IsNullOrWhiteSpace() && GridCol_Kardex_Destino_ID.IsNullOrWhiteSpace())
                        return "PENDENTE DE PROCESSAMENTO";
                    else
                        return "OK - PROCESSADO";
                }
                else
                    return myErro;
            }
        }
        /// <summary>
        /// ID do Kardex de origem gerado ao processar a movimentação.
        /// </summary>
        public string GridCol_Kardex_Origem_ID { get; set; }
        /// <summary>
        /// ID do Kardex de destino gerado ao processar a transferência.
        /// </summary>
        public string GridCol_Kardex_Destino_ID { get; set; }

        #endregion

        #region Propriedades privadas da classe

        private bool myCarregando = false;
        private clsTransacao_Estoque_Item.eTipo myTipo = (clsTransacao_Estoque_Item.eTipo)(-1);
        /// <summary>
        /// Erro no processamento.
        /// </summary>
        private string myErro = string.Empty;

        #endregion

        #region Construtores da classe

        public Transacao_Estoque_Item(clsSessao objSessao) : base(objSessao) { }

        public Transacao_Estoque_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Transacao_Estoque_Item(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region Métodos públicos da classe

        /// <summary>
        /// Carrega os dados do item.
        /// </summary>
        /// <param name="dr">Linha do banco que contém as informações do item.</param>
        public void Carregar(DataRow dr)
        {
            myCarregando = true;

            // The item is bound to the current global session and to this object's connection.
            // Excluir later reloads it through this instance.
            myItem = new clsTransacao_Estoque_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myItem.ID = Convert.ToInt32(dr["treit_it"]);

            GridCol_ID = myItem.ID;
            GridCol_Prod_Pkey = dr["treit_prod_fkey"].ToString();
            GridCol_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Descricao = dr["prod_desc"].ToString();
            GridCol_UN = dr["prod_unit"].ToString();
            if (!dr["treit_data_hora"].Equals(DBNull.Value)) GridCol_Data = Convert.ToDateTime(dr["treit_data_hora"]);
            else GridCol_Data = null;
            GridCol_Quantidade = Convert.ToDouble(dr["treit_quantidade"]);
            GridCol_Lote = dr["treit_lote_numero"].ToString();
            if (!dr["treit_lote_validade"].Equals(DBNull.Value)) GridCol_Validade = Convert.ToDateTime(dr["treit_lote_validade"]);
            else GridCol_Validade = null;
            if (!dr["treit_custo"].Equals(DBNull.Value)) GridCol_Custo = Convert.ToDouble(dr["treit_custo"]);
            else GridCol_Custo = null;
            // The stored integer is cast without a range check. Values not in the enum show as
            // "Indefinido".
            myTipo = (clsTransacao_Estoque_Item.eTipo)Convert.ToInt32(dr["treit_tipo"]);

            GridCol_Almoxarifado_Origem = dr["Origem_Almx_Desc"].ToString();
            GridCol_Almoxarifado_Destino = dr["Destino_Almx_Desc"].ToString();
            // While loading, these setters only store the values.
            GridCol_Documento = dr["treit_documento"].ToString();
            GridCol_Observacoes = dr["treit_observacoes"].ToString();

            myErro = dr["treit_erro"].ToString();
            // An empty string here, which is what DBNull gives through ToString, marks the item as
            // pending. This is used by the editable setters, by GridCol_Erro and by Excluir.
            GridCol_Kardex_Origem_ID = dr["treit_origem_kard_fkey"].ToString();
            GridCol_Kardex_Destino_ID = dr["treit_destino_kard_fkey"].ToString();

            myCarregando = false;
        }
        /// <summary>
        /// Exclui o item do processamento.
        /// </summary>
        /// <returns>Uma exceção com os erros que ocorreram na exclusão do item.</returns>
        public Exception Excluir()
        {
            try
            {
                /* Carrega as referências do item */
                myItem.Conexao = myConexao;
                // The item is reloaded from the database so the processed check uses current
                // Kardex references rather than the grid values.
                myItem.Carregar();

                // Processed items, meaning those with a source or destination Kardex, cannot be
                // removed.
                if (!myItem.Kardex_Origem_ID.IsNullOrWhiteSpace() || !myItem.Kardex_Destino_ID.IsNullOrWhiteSpace())
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este item já foi processado e não pode mais ser removido da transação.");
                }

                myItem.Excluir();

                // Listeners are notified only after a successful delete. Errors are returned, not
                // thrown.
                CALTARIX_Recarregar_Itens?.Invoke(this, new EventArgs());

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The shared connection is detached on every path, including early returns.
                myItem.Conexao = null;
            }
        }

        #endregion
    }
}

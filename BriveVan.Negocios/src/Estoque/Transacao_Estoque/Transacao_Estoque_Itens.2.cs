using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Estoque.Transacao_Estoque
{
    /// <summary>
    /// Classe de negócio referente ao item da transação do estoque.
    /// </summary>
    public class Transacao_Estoque_Item : BriveVan.Objetos.ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {

        // Declare the PropertyChanged event  
        public event PropertyChangedEventHandler PropertyChanged;

        // NotifyPropertyChanged will raise the PropertyChanged event passing the  
        // source property that is being updated.  
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Indica se os dados estão sendo carregados.
        /// </summary>
        private bool myCarregando = false;

        private BriveVan.Objetos.clsTransacao_Estoque_Item myItem;

        /// <summary>
        /// Retorna ou define objeto do item da transação.
        /// </summary>
        public BriveVan.Objetos.clsTransacao_Estoque_Item Item
        {
            get
            {
                return this.myItem;
            }
            private set
            {
                this.myItem = value;
                this.NotifyPropertyChanged();
            }
        }


        /// <summary>
        /// Evento de recarregar o grid.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Recarregar_Itens;

        #region GridCols

        /// <summary>
        /// Retorna ou define o ID do item. (Grid)
        /// </summary>
        public int GridCol_ID { get; private set; }

        /// <summary>
        /// Retorna ou define a pkey do produto. (Grid)
        /// </summary>
        public string GridCol_Prod_Pkey { get; private set; }

        /// <summary>
        /// Retorna ou define o código de barras do produto.
        /// </summary>
        public string GridCol_Codigo { get; private set; }

        /// <summary>
        /// Retorna ou define a descrição do produto.
        /// </summary>
        public string GridCol_Descricao { get; private set; }

        /// <summary>
        /// Retorna ou define o un do produto. (Grid)
        /// </summary>
        public string GridCol_UN { get; private set; }

        /// <summary>
        /// Retorna ou define a data do item. (Grid)
        /// </summary>
        public DateTime? GridCol_Data { get; private set; }

        /// <summary>
        /// Retorna ou define a quantidade do item. (Grid)
        /// </summary>
        public decimal GridCol_Quantidade { get; private set; }

        /// <summary>
        /// Retorna ou define o número do lote. (Grid)
        /// </summary>
        public string GridCol_Lote { get; private set; }

        /// <summary>
        /// Retorna ou define a validade do lote. (Grid)
        /// </summary>
        public DateTime? GridCol_Validade { get; private set; }

        /// <summary>
        /// Retorna ou define o custo. (Grid)
        /// </summary>
        public decimal? GridCol_Custo { get; private set; }

        /// <summary>
        /// Retorna o tipo. (Grid)
        /// </summary>
        public string GridCol_Tipo
        {
            get
            {
                if (this.myTipo == BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Somar) return "Somar";
                else if (this.myTipo == BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Subtrair) return "Subtrair";
                else if (this.myTipo == BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Ajustar_Fisico) return "Ajustar Físico";
                else if (this.myTipo == BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Transferencia_Entre_Almoxarifados) return "Transferência";
                else return "Indefinido";
            }
        }

        /// <summary>
        /// Retorna a descrição do almoxarifado de origem. (Grid)
        /// </summary>
        public string GridCol_Almoxarifado_Origem { get; private set; }

        /// <summary>
        /// Retorna a descrição do almoxarifado de destino. (Grid)
        /// </summary>
        public string GridCol_Almoxarifado_Destino { get; private set; }

        /// <summary>
        /// Retorna ou define o documento. (Grid)
        /// </summary>
        public string GridCol_Documento
        {
            get { return myGridCol_Documento; }
            set
            {
                // While loading, the value is only stored, without calling Atualizar_Documento.
                if (this.myCarregando)
                {
                    myGridCol_Documento = value;
                    return;
                }

                // The edit is sent to the database only while the item has no kardex entry on
                // either side. Once the item is processed, the assignment is ignored and the shown
                // value stays unchanged.
                if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.GridCol_Kardex_Origem_ID) && CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.GridCol_Kardex_Destino_ID))
                {
                    CALTARIX.ConexaoSqlClient objConexao = null;

                    try
                    {
                        objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                        this.myItem.Conexao = objConexao;
                        this.myItem.Atualizar_Documento(value);
                    }
                    finally
                    {
                        // The connection is closed only if it was actually opened.
                        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                        // The item is detached so it never keeps a reference to a connection that
                        // has been closed.
                        this.myItem.Conexao = null;
                    }

                    // The cached value is assigned after the save and outside the try block. A
                    // failed save reaches the caller, so the value is kept only when
                    // Atualizar_Documento completed.
                    myGridCol_Documento = value;
                }
            }
        }

        /// <summary>
        /// Retorna ou define as observações. (Grid)
        /// </summary>
        public string GridCol_Observacoes
        {
            get { return myGridCol_Observacoes; }
            set
            {
                // While loading, the notes are only stored, not written back.
                if (this.myCarregando)
                {
                    myGridCol_Observacoes = value;
                    return;
                }

                // The same rule applies as for the document: notes are persisted only while
                // neither kardex ID is filled.
                if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.GridCol_Kardex_Origem_ID) && CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.GridCol_Kardex_Destino_ID))
                {
                    CALTARIX.ConexaoSqlClient objConexao = null;

                    try
                    {
                        objConexao = new CALTARIX.ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                        this.myItem.Conexao = objConexao;
                        this.myItem.Atualizar_Observacoes(value);
                    }
                    finally
                    {
                        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                        this.myItem.Conexao = null;
                    }

                    // The cached value is assigned after the save attempt, as for the document.
                    myGridCol_Observacoes = value;
                }
            }
        }

        private string myGridCol_Documento;
        private string myGridCol_Observacoes;

        /// <summary>
        /// Retorna o erro. (Grid)
        /// </summary>
        public string GridCol_Erro
        {
            get
            {
                if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myErro))
                {
                    // The status is derived from the stored error first. With no error, an item
                    // with no kardex on either side is pending, and any filled kardex ID means it
                    // was processed.
                    if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.GridCol_Kardex_Origem_ID) && CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.GridCol_Kardex_Destino_ID)) return "PENDENTE DE PROCESSAMENTO";
                    else return "OK - PROCESSADO";
                }

                else return this.myErro;
            }
        }

        /// <summary>
        /// Retorna ou define o kardex de origem.
        /// </summary>
        public string GridCol_Kardex_Origem_ID { get; set; }

        /// <summary>
        /// Retorna ou define o kardex de destino.
        /// </summary>
        public string GridCol_Kardex_Destino_ID { get; set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? myRotativo_Data_Base = null;
        /// <summary>
        /// Retorna ou define a data da última contagem.
        /// </summary>
        public DateTime? GridCol_Rotativo_Data_Base
        {
            get { return this.myRotativo_Data_Base; }
            private set { this.myRotativo_Data_Base = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? myRotativo_Qtde_Contagem = null;
        /// <summary>
        /// Retorna ou define a quantidade da contagem física.
        /// </summary>
        public decimal? GridCol_Rotativo_Qtde_Contagem
        {
            get { return this.myRotativo_Qtde_Contagem; }
            private set { this.myRotativo_Qtde_Contagem = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? myRotativo_Qtde_Desvio = null;
        /// <summary>
        /// Retorna ou define a quantidade de desvio do estoque teórico.
        /// </summary>
        public decimal? GridCol_Rotativo_Qtde_Desvio
        {
            get { return this.myRotativo_Qtde_Desvio; }
            private set { this.myRotativo_Qtde_Desvio = value; }
        }

        /// <summary>
        /// Retorna a quantidade total, física e desvio.
        /// </summary>
        public decimal? GridCol_Rotativo_Qtde_Total
        {
            // The total exists only when both the count and the deviation are known. For example,
            // a count of 10 and a deviation of -2 gives 8, and if either value is null the total
            // is null.
            get { return (this.GridCol_Rotativo_Qtde_Contagem.HasValue && this.GridCol_Rotativo_Qtde_Desvio.HasValue) ? this.GridCol_Rotativo_Qtde_Contagem + this.GridCol_Rotativo_Qtde_Desvio : null; }
        }

        /// <summary>
        /// Retorna ou define o número da contage.
        /// </summary>
        public int GridCol_Rotativo_Contagem { get; private set; } = 0;

        /// <summary>
        /// Retorna a data do último movimento do kardex.
        /// </summary>
        public DateTime? GridCol_Ultimo_kard_data { get; set; }

        /// <summary>
        /// Retorna o tipo do último movimento do kardex.
        /// </summary>
        public string GridCol_Ultimo_kard_tipo { get; set; }

        /// <summary>
        /// Retorna a quantidade do último movimento do kardex.
        /// </summary>
        public decimal? GridCol_Ultimo_kard_qtde { get; set; }

        /// <summary>
        /// Retorna o memo do último movimento do kardex.
        /// </summary>
        public string GridCol_Ultimo_kard_memo { get; set; }

        /// <summary>
        /// The value -1 is not one of the listed types, so GridCol_Tipo shows "Indefinido" until
        /// Carregar reads treit_tipo.
        /// </summary>
        private BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo myTipo = (BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo)(-1);

        private string myErro = string.Empty;

        #endregion

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto de sessão.</param>
        public Transacao_Estoque_Item(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto de sessão.</param>
        /// <param name="sString_Conexao">string de conexão.</param>
        public Transacao_Estoque_Item(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto de sessão.</param>
        /// <param name="objConexao">objeto de conexão.</param>
        public Transacao_Estoque_Item(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Carrega os dados da classe.
        /// </summary>
        /// <param name="dr">Linha com os dados.</param>
        public void Carregar(DataRow dr)
        {
            this.myCarregando = true;
            // A new item object is created on every load and bound to this instance's connection.
            // Only its ID is filled from the row, and Excluir and Registrar_Contagem_Rotativa
            // reload the rest.
            this.myItem = new Objetos.clsTransacao_Estoque_Item(Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);

            this.myItem.ID = Convert.ToInt32(dr["treit_it"]);
            this.GridCol_ID = this.myItem.ID;
            this.GridCol_Prod_Pkey = dr["treit_prod_fkey"].ToString();
            this.GridCol_Codigo = dr["prod_bar__code"].ToString();
            this.GridCol_Descricao = dr["prod_desc"].ToString();
            this.GridCol_UN = dr["prod_unit"].ToString();
            if (!dr["treit_data_hora"].Equals(DBNull.Value)) this.GridCol_Data = Convert.ToDateTime(dr["treit_data_hora"]);
            else this.GridCol_Data = null;
            this.GridCol_Quantidade = Convert.ToDecimal(dr["treit_quantidade"]);
            this.GridCol_Lote = dr["treit_lote_numero"].ToString();
            if (!dr["treit_lote_validade"].Equals(DBNull.Value)) this.GridCol_Validade = Convert.ToDateTime(dr["treit_lote_validade"]);
            else this.GridCol_Validade = null;
            if (!dr["treit_custo"].Equals(DBNull.Value)) this.GridCol_Custo = Convert.ToDecimal(dr["treit_custo"]);
            else this.GridCol_Custo = null;

            // Any integer from the row is cast without a check. Values outside the four known
            // types also fall through to "Indefinido".
            this.myTipo = (BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo)Convert.ToInt32(dr["treit_tipo"]);
            this.GridCol_Almoxarifado_Origem = dr["Origem_Almx_Desc"].ToString();
            this.GridCol_Almoxarifado_Destino = dr["Destino_Almx_Desc"].ToString();

            // These assignments go through the public setters, which only store the values while
            // loading.
            this.GridCol_Documento = dr["treit_documento"].ToString();
            this.GridCol_Observacoes = dr["treit_observacoes"].ToString();

            this.myErro = dr["treit_erro"].ToString();

            // The kardex IDs are read as strings. DBNull becomes an empty string, which the
            // processed checks treat as not processed.
            this.GridCol_Kardex_Origem_ID = dr["treit_origem_kard_fkey"].ToString();
            this.GridCol_Kardex_Destino_ID = dr["treit_destino_kard_fkey"].ToString();

            this.myCarregando = false;
        }

        /// <summary>
        /// Carrega os dados da classe incluindo dados do rotativo.
        /// </summary>
        /// <param name="dr">Linha com os dados.</param>
        public void Carregar_Rotativo(DataRow dr)
        {
            // The base load runs first and sets myCarregando back to false at its end, so the flag
            // is raised again for the cycle-count fields.
            this.Carregar(dr);

            this.myCarregando = true;

            this.GridCol_Rotativo_Contagem = Convert.ToInt32(dr["Rotativo_Contagem"]);

            // The count date decides whether a count exists. When it is present, the count and
            // deviation columns are converted without a DBNull check.
            if (!dr["titct_data_contagem"].Equals(DBNull.Value))
            {
                this.GridCol_Rotativo_Data_Base = Convert.ToDateTime(dr["titct_data_contagem"]);
                this.GridCol_Rotativo_Qtde_Contagem = Convert.ToDecimal(dr["titct_qtde_contagem"]);
                this.GridCol_Rotativo_Qtde_Desvio = Convert.ToDecimal(dr["titct_qtde_desvio"]);
            }
            else
            {
                this.GridCol_Rotativo_Data_Base = null;
                this.GridCol_Rotativo_Qtde_Contagem = null;
                this.GridCol_Rotativo_Qtde_Desvio = null;
            }

            // The kard_data column decides whether a last kardex movement exists. When it does,
            // the quantity column is expected to be non-null as well.
            if (!dr["kard_data"].Equals(DBNull.Value))
            {
                this.GridCol_Ultimo_kard_data = Convert.ToDateTime(dr["kard_data"]);
                this.GridCol_Ultimo_kard_tipo = dr["kard_tipo"].ToString();
                this.GridCol_Ultimo_kard_qtde = Convert.ToDecimal(dr["kard_qtde"]);
                this.GridCol_Ultimo_kard_memo = dr["kard_memo"].ToString();
            }
            else
            {
                this.GridCol_Ultimo_kard_data = null;
                this.GridCol_Ultimo_kard_tipo = null;
                this.GridCol_Ultimo_kard_qtde = null;
                this.GridCol_Ultimo_kard_memo = null;
            }

            this.myCarregando = false;
        }

        /// <summary>
        /// Excluir item da transação do estoque.
        /// </summary>
        public Exception Excluir()
        {
            try
            {
                this.myItem.Conexao = this.myConexao;
                // The item is reloaded from the database so the processed check uses the current
                // kardex state, not the values loaded into the grid.
                this.myItem.Carregar();

                if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myItem.Kardex_Origem_ID) || !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myItem.Kardex_Destino_ID))
                {
                    // The rejection is returned rather than thrown, and nothing is deleted.
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este item já foi processado e não pode mais ser removido da transação.");
                }

                this.myItem.Excluir();

                // Listeners are told to reload only after a successful delete.
                this.CALTARIX_Recarregar_Itens?.Invoke(this, new EventArgs());

                return null;
            }
            catch (Exception ex)
            {
                // Failures are returned to the caller, so this method does not throw for errors
                // raised inside the try block.
                return ex;
            }
            finally
            {
                // The shared connection is always detached from the item, whether the call
                // succeeded or failed.
                this.myItem.Conexao = null;
            }
        }

        /// <summary>
        /// Registrar dados da contagem rotativa.
        /// </summary>
        /// <param name="data">Data da contagem.</param>
        /// <param name="quantidade">Quantidade física do estoque.</param>
        /// <param name="quantidade_desvio">Quantidade de desvio do estoque teórico.</param>
        public Exception Registrar_Contagem_Rotativa(DateTime data, decimal quantidade, decimal quantidade_desvio)
        {
            try
            {
                this.myItem.Conexao = this.myConexao;
                // The item is reloaded so a count cannot be recorded against an item that another
                // process has already posted to the kardex.
                this.myItem.Carregar();

                if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myItem.Kardex_Origem_ID) || !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myItem.Kardex_Destino_ID))
                {
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este item já foi processado e não pode mais ser modificado.");
                }

                var objSQL = new CALTARIX.SQLEdit();
                objSQL.AddNew("Transacao_Estoque_Itens_Contagem");

                // GridCol_ID holds the same value as myItem.ID, which was set in Carregar.
                objSQL.Fd("titct_treit_id", this.GridCol_ID);

                // The registration time comes from the database server, not from the local clock.
                objSQL.Fd("titct_data_registro", myConexao.Pegar_Data_Servidor(), CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);

                objSQL.Fd("titct_data_contagem", data, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Datetime);
                objSQL.Fd("titct_qtde_contagem", quantidade);
                objSQL.Fd("titct_qtde_desvio", quantidade_desvio);
                objSQL.Fd("titct_sessa_id", this.mySessao.ID);

                // The SQL text is built only after all fields have been added.
                objSQL.CreateSQL();

                this.myConexao.Executar_Sql(objSQL.SQL);

                // Listeners are notified only after the insert has run, so the reloaded grid
                // includes the new count.
                this.CALTARIX_Recarregar_Itens?.Invoke(this, new EventArgs());

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                this.myItem.Conexao = null;
            }
        }
    }

    /// <summary>
    /// Classe de negócio referente ao itens da transação do estoque.
    /// </summary>
    public class Transacao_Estoque_Itens : BriveVan.Objetos.ClasseBaseConexao
    {
        // Declare the PropertyChanged event  
        public event PropertyChangedEventHandler PropertyChanged;

        // NotifyPropertyChanged will raise the PropertyChanged event passing the  
        // source property that is being updated.  
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Retorna ou define a transação do estoque.
        /// </summary>
        public BriveVan.Objetos.clsTransacao_Estoque Transacao_Estoque { get; set; }

        private List<Transacao_Estoque_Item> myItens = new List<Transacao_Estoque_Item>();

        /// <summary>
        /// Retorna ou define a lista dos itens.
        /// </summary>
        public List<Transacao_Estoque_Item> Itens
        {
            get
            {
                return this.myItens;
            }
            private set
            {
                this.myItens = value;
                this.NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Evento de recarregar o grid.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Recarregar_Itens;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto de sessão.</param>
        public Transacao_Estoque_Itens(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto de sessão.</param>
        /// <param name="sString_Conexao">string de conexão.</param>
        public Transacao_Estoque_Itens(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="objSessao">Objeto de sessão.</param>
        /// <param name="objConexao">objeto de conexão.</param>
        public Transacao_Estoque_Itens(BriveVan.Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Carrega os dados da transação.
        /// </summary>
        /// <param name="objTransacao">Classe da transação a qual quer carregar os itens.</param>
        public Exception Carregar(BriveVan.Objetos.clsTransacao_Estoque objTransacao)
        {
            try
            {
                this.Transacao_Estoque = objTransacao;

                CALTARIX.Stored_Procedure objStored;

                // Cycle-count transactions use their own procedure, which also receives the
                // inbound and outbound movement type keys. Its result columns are the ones that
                // Carregar_Rotativo expects.
                if (objTransacao.Tipo == Objetos.clsTransacao_Estoque.eTipo.Rotativo)
                {
                    objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Transacao_Estoque_Itens_Carregar_Rotativo");
                    objStored.Adicionar_Parametro("@treit_trest_id", SqlDbType.Int, objTransacao.ID);
                    objStored.Adicionar_Parametro("@moty_entrada", SqlDbType.VarChar, objTransacao.Tipo_Movimento_Entrada.Pkey);
                    objStored.Adicionar_Parametro("@moty_saida", SqlDbType.VarChar, objTransacao.Tipo_Movimento_Saida.Pkey);
                }
                else
                {
                    objStored = new CALTARIX.Stored_Procedure("sp_Negocios_Transacao_Estoque_Itens_Carregar");
                    objStored.Adicionar_Parametro("@treit_trest_id", SqlDbType.Int, objTransacao.ID);
                }

                this.myConexao.Carregar_Stored_Procedure(objStored);

                // The field is replaced directly, so the Itens setter does not raise a
                // notification. The explicit call after the loop does that once.
                this.myItens = new List<Transacao_Estoque_Item>();
                Transacao_Estoque_Item objItem;
                foreach (DataRow dr in objStored.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each item uses the current global session and its own connection, not this
                    // instance's connection.
                    objItem = new Transacao_Estoque_Item(Global.GlobalUtil.Sessao.Sessao_Atual);
                    if (objTransacao.Tipo == Objetos.clsTransacao_Estoque.eTipo.Rotativo) objItem.Carregar_Rotativo(dr);
                    else objItem.Carregar(dr);

                    // A change to an item's Item property is raised again as a change to Itens,
                    // and item reload requests are forwarded to this class's listeners.
                    objItem.PropertyChanged += (s, e) => { if (e.PropertyName == "Item") { this.NotifyPropertyChanged("Itens"); } };
                    objItem.CALTARIX_Recarregar_Itens += (s, e) => { this.CALTARIX_Recarregar_Itens?.Invoke(s, e); };

                    this.myItens.Add(objItem);
                }

                // The change is raised once, after the whole list is filled, including when the
                // query returns no rows.
                this.NotifyPropertyChanged("Itens");

                return null;
            }
            catch (Exception ex)
            {
                // Failures are returned, not thrown. In that case Itens may still hold the
                // previous list or a partly filled one.
                return ex;
            }
        }

        /// <summary>
        /// Adicionar item a esta transação.
        /// </summary>
        /// <param name="item">Item a ser adicionado.</param>
        public Exception Adicionar_Item(BriveVan.Objetos.clsTransacao_Estoque_Item item)
        {
            try
            {
                // The same-warehouse check applies only to transfer transactions, and it compares
                // the warehouse IDs, not the objects. The other types never reach this comparison.
                if (this.Transacao_Estoque.Tipo == Objetos.clsTransacao_Estoque.eTipo.Transferencia)
                {
                    if (item.Almoxarifado_Origem.ID == item.Almoxarifado_Destino.ID)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O almoxarifado de origem e destino não podem ser os mesmos.");
                    }
                }

                if (Global.GlobalUtil.Logon.Is_Estoque_Modo_Numero_Serie)
                {
                    // The serial number is placed straight into the SQL text, so each single quote
                    // is doubled to keep it inside the string literal. A null lot number is
                    // searched as an empty string.
                    string sLote_Numero = (item.Lote_Numero ?? string.Empty).Replace("'", "''");
                    // This counts the rows in this transaction that already carry the same lot
                    // number. In serial-number mode any count above zero rejects the item, so each
                    // serial can appear only once per transaction.
                    int existe = Convert.ToInt32(myConexao.Pegar_Campo(string.Format("SELECT COUNT(0) FROM Transacao_Estoque_Itens WHERE treit_trest_id = {0} AND treit_lote_numero = '{1}'", this.Transacao_Estoque.ID, sLote_Numero), null));
                    if (existe != 0)
                    {
                        return new CALTARIX.Exceptions.MensagemInformativa_Exception("O número de série " + item.Lote_Numero + " já foi lançado.");
                    }
                }

                item.Conexao = this.myConexao;
                item.Inserir();

                return null;
            }
            catch { throw; }
            finally
            {
                // The connection is detached from the item on every path, including after a
                // rejection or a failure in Inserir.
                item.Conexao = null;
            }
        }
    }
}

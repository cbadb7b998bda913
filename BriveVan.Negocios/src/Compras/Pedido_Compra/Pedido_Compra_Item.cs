/*
 * Represents one purchase-order item as an editable grid row, copying its values from a DataRow or
 * a clsPedido_Compra_Item, tracking a CRUD state, and keeping unit price, discount and IPI
 * consistent. Both Carregar overloads set myCarregando so the price setters skip recalculation,
 * fill the GridCol_ properties, and then compute GridCol_IPI_Valor once. After loading, setting
 * GridCol_Unitario_Sem_Desconto, GridCol_Desconto_Percentual, GridCol_Unitario or
 * GridCol_IPI_Aliquota runs Recalcular_Item, which derives the missing price value and refreshes
 * the discount and IPI values. SubTotal and Total are computed on every read. Only CRUD_Situacao
 * and Item raise PropertyChanged.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public class Pedido_Compra_Item : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Propriedades
        /// <summary>
        /// True only while Carregar or Duplicar runs; Recalcular_Item returns at once while it is
        /// set.
        /// </summary>
        private bool myCarregando;

        private eCRUD_Situacao myCRUD_Situacao;
        /// <summary>
        /// Once the state is Inserido, every later set is ignored and raises no notification, so
        /// neither the Carregado set by Carregar nor the Alterado set by
        /// Recalcular_Unitarios_Com_Base_Cotacao can leave Inserido. Any other set notifies, even
        /// when the value does not change.
        /// </summary>
        public eCRUD_Situacao CRUD_Situacao
        {
            get { return myCRUD_Situacao; }
            set 
            {
                if (myCRUD_Situacao != eCRUD_Situacao.Inserido)
                {
                    myCRUD_Situacao = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Carregado is shown as "Salvo"; Indefinido, or any value not listed, gives "Indefinido".
        /// </summary>
        public string CRUD_Situacao_Label
        {
            get
            {
                if (myCRUD_Situacao == eCRUD_Situacao.Carregado) { return "Salvo"; }
                if (myCRUD_Situacao == eCRUD_Situacao.Alterado) { return "Alterado"; }
                if (myCRUD_Situacao == eCRUD_Situacao.Excluido) { return "Excluído"; }
                if (myCRUD_Situacao == eCRUD_Situacao.Inserido) { return "Inserido"; }
                return "Indefinido";
            }
        }

        private clsPedido_Compra_Item myItem;
        /// <summary>
        /// The private setter notifies, but both Carregar overloads assign myItem directly, so
        /// loading raises no Item notification.
        /// </summary>
        public clsPedido_Compra_Item Item
        {
            get { return myItem; }
            private set 
            { 
                myItem = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// The GridCol_ properties below are plain storage with no notification, except the four
        /// price and tax setters, which call Recalcular_Item.
        /// </summary>
        public int GridCol_ID
        {
            get;
            private set;
        }
        public string GridCol_Pkey
        {
            get;
            private set;
        }
        public int GridCol_Sequencia
        {
            get;
            set;
        }
        public string GridCol_Prod_Pkey
        {
            get;
            private set;
        }
        public string GridCol_Codigo
        {
            get;
            private set;
        }
        public string GridCol_Descricao
        {
            get;
            set;
        }
        public decimal GridCol_Quantidade
        {
            get;
            private set;
        }
        public decimal GridCol_Quantidade_Entregue
        {
            get;
            private set;
        }
        public decimal GridCol_Quantidade_Cancelada
        {
            get;
            private set;
        }
        public string GridCol_UN
        {
            get;
            private set;
        }
        private decimal myGridCol_Unitario_Sem_Desconto;
        public decimal GridCol_Unitario_Sem_Desconto 
        {
            get { return myGridCol_Unitario_Sem_Desconto; }
            set 
            {
                myGridCol_Unitario_Sem_Desconto = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto);   
            }
        }
        private decimal myGridCol_Desconto_Percentual;
        public decimal GridCol_Desconto_Percentual 
        {
            get { return myGridCol_Desconto_Percentual; }
            set 
            { 
                myGridCol_Desconto_Percentual = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Desconto_Percentual);
            }
        }
        /// <summary>
        /// This is a total for the whole quantity, not a per-unit value; Recalcular_Item overwrites
        /// it with Quantidade × (Unitario_Sem_Desconto − Unitario).
        /// </summary>
        public decimal GridCol_Desconto_Valor
        {
            get;
            set;
        }
        private decimal myGridCol_Unitario;
        public decimal GridCol_Unitario
        {
            get { return myGridCol_Unitario; }
            set 
            { 
                myGridCol_Unitario = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_Unitario);
            }
        }
        /// <summary>
        /// Uses the final discounted unit price, e.g. 5 × 180 = 900.
        /// </summary>
        public decimal GridCol_Total_Produto
        {
            get { return (GridCol_Quantidade * GridCol_Unitario); }
        }
        public decimal GridCol_SubTotal
        {
            get 
            {
                decimal total = GridCol_Quantidade * GridCol_Unitario;
                // IPI is recomputed here, without reading GridCol_IPI_Valor. Freight IPI is rounded
                // separately and added only when freight is in the IPI base.
                decimal ipi = Math.Round((total * (GridCol_IPI_Aliquota / 100)), 2, MidpointRounding.AwayFromZero);
                if (GridCol_Frete_Na_Base_IPI && GridCol_Valor_Frete_Rateado > 0)
                    ipi += Math.Round((GridCol_Valor_Frete_Rateado * GridCol_IPI_Aliquota) / 100, 2, MidpointRounding.AwayFromZero);
                // Example: 5 × 180 = 900 at 10% IPI gives 90.00; with freight 35.55 in the IPI
                // base, 3.555 rounds away from zero to 3.56; with ST 0 the subtotal is 993.56.
                return (total + ipi + GridCol_ICMS_ST_Valor);
            }
        }
        /// <summary>
        /// The apportioned freight, expenses and insurance are added and the apportioned discount
        /// is subtracted. Example: 993.56 + 35.55 + 0 + 0 − 10 = 1019.11.
        /// </summary>
        public decimal GridCol_Total
        {
            get 
            {
                return (GridCol_SubTotal
                        + GridCol_Valor_Frete_Rateado
                        + GridCol_Valor_Despesas_Acessorias_Rateada
                        + GridCol_Valor_Seguro_Rateado
                        - GridCol_Valor_Desconto_Rateado);
            }
        }

        /// <summary>
        /// Only the loads set this value, and Recalcular_Unitarios_Com_Base_Cotacao sets it to 0
        /// when no currency is given.
        /// </summary>
        public decimal GridCol_Unitario_Moeda_Estrangeira
        {
            get;
            private set;
        }
        public decimal GridCol_Total_Produto_Moeda_Estrangeira
        {
            get
            {
                return GridCol_Quantidade * GridCol_Unitario_Moeda_Estrangeira;
            }
        }
        public string GridCol_NCM
        {
            get;
            private set;
        }
        private decimal myGridCol_IPI_Aliquota;
        public decimal GridCol_IPI_Aliquota
        {
            get { return myGridCol_IPI_Aliquota; }
            set 
            { 
                myGridCol_IPI_Aliquota = value;
                Recalcular_Item(eRecalculo_Fonte.GridCol_IPI_Aliquota);
            }
        }
        /// <summary>
        /// This is a stored value, written only at the end of each Carregar and by Recalcular_Item.
        /// After freight or GridCol_Frete_Na_Base_IPI changes, it keeps its old value until
        /// Recalcular_Item runs, for example with the Rateio source.
        /// </summary>
        public decimal GridCol_IPI_Valor 
        { 
            get;
            private set;
        }
        public decimal GridCol_ICMS_Aliquota
        {
            get;
            private set;
        }
        public decimal GridCol_ICMS_Base_Calculo_Percentual
        {
            get;
            private set;
        }
        /// <summary>
        /// This is the inverse of the stored percentage: a row reduction of 20 is loaded as
        /// percentage 80, and this property gives 20 again.
        /// </summary>
        public decimal GridCol_ICMS_Base_Calculo_Reducao
        {
            get { return 100 - GridCol_ICMS_Base_Calculo_Percentual; }
        }
        public decimal GridCol_ICMS_ST_IVA
        {
            get;
            private set;
        }
        public decimal GridCol_ICMS_ST_Valor_Base
        {
            get;
            private set;
        }
        public decimal GridCol_ICMS_ST_Valor
        {
            get;
            private set;
        }
        public DateTime GridCol_Data_Entrega
        {
            get;
            set;
        }
        /// <summary>
        /// The original dates have private setters and change only in the loads and in Duplicar,
        /// which copies the current dates into them.
        /// </summary>
        public DateTime GridCol_Data_Entrega_Original
        {
            get;
            private set;
        }
        public DateTime GridCol_Data_Entrega_Fornecedor
        {
            get;
            set;
        }
        public DateTime GridCol_Data_Entrega_Fornecedor_Original
        {
            get;
            private set;
        }
        public decimal GridCol_Valor_Seguro_Rateado
        {
            get;
            set;
        }
        public decimal GridCol_Valor_Despesas_Acessorias_Rateada
        {
            get;
            set;
        }
        public decimal GridCol_Valor_Frete_Rateado
        {
            get;
            set;
        }
        public decimal GridCol_Valor_Desconto_Rateado
        {
            get;
            set;
        }
        public string GridCol_Documento_Atendido
        {
            get;
            set;
        }
        public string GridCol_Part_Number
        {
            get;
            set;
        }
        public decimal GridCol_Peso_Liquido_Unitario
        {
            get;
            set;
        }
        public string GridCol_Observacoes
        {
            get;
            set;
        }
        /// <summary>
        /// Any value other than Estoque or Uso_Interno, including the enum's default, is shown as
        /// "VENDA".
        /// </summary>
        public string GridCol_Observacoes_Tipo_Label
        {
            get 
            {
                if (GridCol_Observacoes_Tipo_Enum == clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Venda) { return "VENDA"; }
                if (GridCol_Observacoes_Tipo_Enum == clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Estoque) { return "ESTOQUE"; }
                if (GridCol_Observacoes_Tipo_Enum == clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Uso_Interno) { return "USO INTERNO"; }
                return "VENDA";
            }
        }
        public clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo GridCol_Observacoes_Tipo_Enum
        {
            get;
            set;
        }
        /// <summary>
        /// Neither Carregar overload sets this flag, so the IPI computed at the end of a load
        /// includes freight only if the flag was already true before the call.
        /// </summary>
        public bool GridCol_Frete_Na_Base_IPI
        {
            get;
            set;
        }
        public string GridCol_Buoi_indicador_buoi_fkey
        {
            get;
            set;
        }
        public decimal GridCol_Buoi_indicador_unitario
        {
            get;
            set;
        }
        public string GridCol_Projeto_Label
        {
            get;
            set;
        }
        /// <summary>
        /// int.MinValue means no linked project; both loads reset it to that value when the source
        /// has no project.
        /// </summary>
        public int GridCol_Projeto_ID
        {
            get;
            set;
        } = int.MinValue;
        #endregion

        #region Eventos
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the name of the calling property, so setters call this with no
        /// argument.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Enuns
        public enum eCRUD_Situacao
        {
            Indefinido = 0,
            Carregado = 1,
            Alterado = 2,
            Excluido = 3,
            Inserido = 4
        }
        /// <summary>
        /// Selects which price field Recalcular_Item treats as the input. IPI_Aliquota and Rateio
        /// change no price field and only refresh Desconto_Valor and IPI_Valor.
        /// </summary>
        public enum eRecalculo_Fonte
        {
            GridCol_Unitario_Sem_Desconto,
            GridCol_Desconto_Percentual,
            GridCol_Unitario,
            GridCol_IPI_Aliquota,
            Rateio
        }
        #endregion

        #region Construtores
        /// <summary>
        /// None of the constructors does any work here; the myConexao used by Carregar is inherited
        /// from the base class.
        /// </summary>
        public Pedido_Compra_Item(clsSessao objSessao) : base(objSessao)
        {
            /* Nada a fazer */
        }

        public Pedido_Compra_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
            /* Nada a fazer */
        }

        public Pedido_Compra_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
            /* Nada a fazer */
        }
        #endregion

        #region Public
        /// <summary>
        /// Fills the row from a query result whose column names are read below. Every numeric and
        /// date column except buoi_proj_id must be non-null, because Convert throws
        /// InvalidCastException on DBNull.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            // No try/finally wraps the load, so if a conversion throws, myCarregando stays true
            // and later price edits skip recalculation.
            this.myCarregando = true;

            // The new item is created with the current session and connection; this overload does
            // not copy the row's values into it, so they exist only in the GridCol_ properties.
            this.myItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            this.CRUD_Situacao = eCRUD_Situacao.Carregado;
            
            this.GridCol_ID = Convert.ToInt32(dr["buoi_id"]);
            this.GridCol_Pkey = dr["buoi_pkey"].ToString();
            this.GridCol_Sequencia = Convert.ToInt32(dr["buoi_sequ"]);
            this.GridCol_Prod_Pkey = dr["buoi_prod_fkey"].ToString();
            this.GridCol_Codigo = dr["prod_bar__code"].ToString();
            this.GridCol_Descricao = dr["buoi_prod_desc"].ToString();
            this.GridCol_Quantidade = Convert.ToDecimal(dr["buoi_qty"]);
            this.GridCol_Quantidade_Entregue = Convert.ToDecimal(dr["buoi_deli_qty"]);
            this.GridCol_Quantidade_Cancelada = Convert.ToDecimal(dr["buoi_canc_qty"]);
            this.GridCol_UN = dr["prod_unit"].ToString();
            this.GridCol_Unitario_Sem_Desconto = Convert.ToDecimal(dr["buoi_unit_pric"]);
            this.GridCol_Unitario_Moeda_Estrangeira = Convert.ToDecimal(dr["buoi_unit_moeda_estrangeira"]);
            this.GridCol_Desconto_Percentual = Convert.ToDecimal(dr["buoi_disc_valu"]);
            this.GridCol_Desconto_Valor = Convert.ToDecimal(dr["buoi_tota_disc_valu"]);
            this.GridCol_Unitario = Convert.ToDecimal(dr["buoi_unit_pric_final"]);
            this.GridCol_NCM = dr["prod_fisc_clas"].ToString();
            this.GridCol_IPI_Aliquota = Convert.ToDecimal(dr["buoi_tax2_valu"]);
            this.GridCol_ICMS_Aliquota = Convert.ToDecimal(dr["buoi_tax1_rate"]);
            // The row stores the ICMS base reduction, so the base percentage is 100 minus it, e.g.
            // 100 − 20 = 80.
            this.GridCol_ICMS_Base_Calculo_Percentual = 100 - Convert.ToDecimal(dr["buoi_tax1_redu"]);
            this.GridCol_ICMS_ST_IVA = Convert.ToDecimal(dr["buoi_perc_iva"]);
            this.GridCol_ICMS_ST_Valor_Base = Convert.ToDecimal(dr["buoi_icms_valor_base_subst_trib"]);
            this.GridCol_ICMS_ST_Valor = Convert.ToDecimal(dr["buoi_icms_valor_subst_trib"]);
            this.GridCol_Data_Entrega = Convert.ToDateTime(dr["buoi_deli_date"]);
            this.GridCol_Data_Entrega_Original = Convert.ToDateTime(dr["buoi_orig_deli_date"]);
            this.GridCol_Data_Entrega_Fornecedor = Convert.ToDateTime(dr["buoi_data_entrega_forn"]);
            this.GridCol_Data_Entrega_Fornecedor_Original = Convert.ToDateTime(dr["buoi_data_entrega_orig_forn"]);
            this.GridCol_Valor_Seguro_Rateado = Convert.ToDecimal(dr["buoi_seguro"]);
            this.GridCol_Valor_Despesas_Acessorias_Rateada = Convert.ToDecimal(dr["buoi_desp_acess"]);
            this.GridCol_Valor_Frete_Rateado = Convert.ToDecimal(dr["buoi_frete"]);
            this.GridCol_Valor_Desconto_Rateado = Convert.ToDecimal(dr["buoi_desconto_rateado"]);
            this.GridCol_Documento_Atendido = dr["buoi_sell_code"].ToString();
            // Part number is trimmed only in this overload; the clsPedido_Compra_Item overload
            // copies it as is.
            this.GridCol_Part_Number = dr["buoi_part_numb"].ToString().Trim();
            this.GridCol_Peso_Liquido_Unitario = Convert.ToDecimal(dr["buoi_peso_liquido_unitario"]);
            this.GridCol_Observacoes = dr["buoi_memo"].ToString();
            this.GridCol_Buoi_indicador_buoi_fkey = dr["buoi_indicador_buoi_fkey"].ToString();
            this.GridCol_Buoi_indicador_unitario = Convert.ToDecimal(dr["buoi_indicador_unitario"]);
            // A null project id selects the "no project" label from the message resources and
            // resets the id to int.MinValue.
            if (!dr["buoi_proj_id"].Equals(DBNull.Value))
            {
                this.GridCol_Projeto_ID = Convert.ToInt32(dr["buoi_proj_id"]);
                this.GridCol_Projeto_Label = dr["Projeto_Dados"].ToString();
            }
            else
            {
                this.GridCol_Projeto_ID = int.MinValue;
                this.GridCol_Projeto_Label = Idiomas.Mensagens.Pedido_Compra_Itens_Msg_00002;
            }

            // IPI is computed once here, because the setters skipped it while loading. The freight
            // part is added only when the flag is set, the rate is positive and the freight is
            // positive; each part is rounded to 2 decimals, away from zero.
            this.GridCol_IPI_Valor = Math.Round((GridCol_Total_Produto * myGridCol_IPI_Aliquota) / 100, 2, MidpointRounding.AwayFromZero)
                + (GridCol_Frete_Na_Base_IPI && GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0 ? Math.Round((GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota) / 100, 2, MidpointRounding.AwayFromZero) : 0);

            this.myCarregando = false;
        }

        /// <summary>
        /// Fills the row from an existing item and keeps that instance as Item. This class copies
        /// the values into the GridCol_ properties and never writes edits back to the instance.
        /// </summary>
        public void Carregar(clsPedido_Compra_Item Item)
        {
            this.myCarregando = true;

            this.myItem = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            this.myItem = Item;
            this.CRUD_Situacao = eCRUD_Situacao.Carregado;
            
            this.GridCol_ID = Item.ID;
            this.GridCol_Pkey = Item.Pkey;
            this.GridCol_Sequencia = Item.Ordem;
            this.GridCol_Prod_Pkey = Item.Produto.Pkey;
            this.GridCol_Codigo = Item.Produto.Codigo;
            this.GridCol_Descricao = Item.Descricao_Produto;
            this.GridCol_Quantidade = Item.Quantidade;
            this.GridCol_Quantidade_Entregue = Item.Quantidade_Entregue;
            this.GridCol_Quantidade_Cancelada = Item.Quantidade_Cancelada;
            // The unit column gets the ID of the product's unit of measure.
            this.GridCol_UN = Item.Produto.Unidade_Medida.ID;
            this.GridCol_Unitario_Sem_Desconto = Item.Unitario_Sem_Desconto;
            this.GridCol_Unitario_Moeda_Estrangeira = Item.Unitario_Moeda_Estrangeira;
            this.GridCol_Desconto_Percentual = Item.Desconto_Percentual;
            this.GridCol_Desconto_Valor = Item.Desconto_Valor;
            this.GridCol_Unitario = Item.Unitario;
            this.GridCol_NCM = Item.Produto.NCM;
            this.GridCol_IPI_Aliquota = Item.IPI_Aliquota;
            this.GridCol_ICMS_Aliquota = Item.ICMS_Aliquota;
            this.GridCol_ICMS_Base_Calculo_Percentual = Item.ICMS_Base_Calculo_Percentual;
            this.GridCol_ICMS_ST_IVA = Item.ICMS_ST_IVA;
            this.GridCol_ICMS_ST_Valor_Base = Item.ICMS_ST_Valor_Base;
            this.GridCol_ICMS_ST_Valor = Item.ICMS_ST_Valor;
            this.GridCol_Data_Entrega = Item.Data_Entrega;
            this.GridCol_Data_Entrega_Original = Item.Data_Entrega_Original;
            this.GridCol_Data_Entrega_Fornecedor = Item.Data_Entrega_Fornecedor;
            this.GridCol_Data_Entrega_Fornecedor_Original = Item.Data_Entrega_Fornecedor_Original;
            this.GridCol_Valor_Seguro_Rateado = Item.Valor_Seguro_Rateado;
            this.GridCol_Valor_Despesas_Acessorias_Rateada = Item.Valor_Despesas_Acessorias_Rateada;
            this.GridCol_Valor_Frete_Rateado = Item.Valor_Frete_Rateado;
            this.GridCol_Valor_Desconto_Rateado = Item.Valor_Desconto_Rateado;
            this.GridCol_Documento_Atendido = Item.Documento_Atendido;
            this.GridCol_Part_Number = Item.Part_Number;
            this.GridCol_Peso_Liquido_Unitario = Item.Peso_Liquido_Unitario;
            this.GridCol_Observacoes = Item.Observacoes;
            // Only this overload sets the observation type; the DataRow overload leaves the
            // previous value.
            this.GridCol_Observacoes_Tipo_Enum = Item.Observacoes_Tipo;
            this.GridCol_Buoi_indicador_buoi_fkey = Item.Buoi_indicador_buoi_fkey;
            this.GridCol_Buoi_indicador_unitario = Item.Buoi_indicador_unitario;
            // Projeto_Vinculado_ID is a string; Convert.ToInt32 throws FormatException if it is
            // not numeric. The label combines the project's ID and Nome as "ID | Nome".
            if (!Item.Projeto_Vinculado_ID.IsNullOrWhiteSpace())
            {
                this.GridCol_Projeto_ID = Convert.ToInt32(Item.Projeto_Vinculado_ID);
                this.GridCol_Projeto_Label = $"{Item.Projeto_Vinculado.ID} | {Item.Projeto_Vinculado.Nome}";
            }
            else
            {
                this.GridCol_Projeto_ID = int.MinValue;
                this.GridCol_Projeto_Label = Idiomas.Mensagens.Pedido_Compra_Itens_Msg_00002;
            }

            this.GridCol_IPI_Valor = Math.Round((GridCol_Total_Produto * myGridCol_IPI_Aliquota) / 100, 2, MidpointRounding.AwayFromZero)
                + (GridCol_Frete_Na_Base_IPI && GridCol_IPI_Aliquota > 0 && GridCol_Valor_Frete_Rateado > 0 ? Math.Round((GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota) / 100, 2, MidpointRounding.AwayFromZero) : 0);

            this.myCarregando = false;
        }

        /// <summary>
        /// Keeps Unitario = Unitario_Sem_Desconto × (1 − Desconto_Percentual / 100). The field that
        /// just changed stays fixed and one of the others is recomputed through its backing field,
        /// so the setters do not call this method again, apart from the one case noted below.
        /// </summary>
        public void Recalcular_Item(eRecalculo_Fonte fonte)
        {
            // Loading sets the price fields in an order where an early setter would otherwise
            // recompute Unitario from a discount percentage not yet loaded. While myCarregando is
            // true, the stored unit price, discount and IPI values are kept as read; the load
            // computes GridCol_IPI_Valor once at its end.
            if (myCarregando) return;

            if (fonte == eRecalculo_Fonte.GridCol_Unitario_Sem_Desconto)
            {
                // Example: a list price of 200 with a 10% discount gives 200 × 0.9 = 180.
                this.myGridCol_Unitario = myGridCol_Unitario_Sem_Desconto * (1 - (myGridCol_Desconto_Percentual / 100));
            }
            else if (fonte == eRecalculo_Fonte.GridCol_Unitario)
            {
                // Given the final price, the discount is derived from it: 180 against 200 gives (1
                // − 0.9) × 100 = 10%.
                if (myGridCol_Unitario_Sem_Desconto > 0)
                {
                    myGridCol_Desconto_Percentual = (1 - (myGridCol_Unitario / GridCol_Unitario_Sem_Desconto)) * 100;
                }
                else
                {
                    myGridCol_Desconto_Percentual = 0;
                    // With no positive list price, the final price becomes the list price. This
                    // set goes through the property, so Recalcular_Item runs once more with the
                    // Unitario_Sem_Desconto source and 0% discount, which leaves Unitario
                    // unchanged. The outer call then repeats the value steps below.
                    GridCol_Unitario_Sem_Desconto = myGridCol_Unitario;
                }
            }
            else if (fonte == eRecalculo_Fonte.GridCol_Desconto_Percentual)
            {
                this.myGridCol_Unitario = GridCol_Unitario_Sem_Desconto * (1 - (myGridCol_Desconto_Percentual / 100));
            }
            
            // Example: quantity 5 × (200 − 180) = 100.
            GridCol_Desconto_Valor = GridCol_Quantidade * (GridCol_Unitario_Sem_Desconto - GridCol_Unitario);

            // Freight IPI is computed only when both the rate and the freight are positive, and is
            // added only when freight is in the IPI base.
            decimal ipiFrete = 0;
            if (GridCol_IPI_Aliquota > 0)
            {
                if (GridCol_Valor_Frete_Rateado > 0)
                {                    
                    ipiFrete = Math.Round((GridCol_Valor_Frete_Rateado * myGridCol_IPI_Aliquota) / 100, 2, MidpointRounding.AwayFromZero);                    
                }
            }

            // Example: 900 × 10% = 90.00 on the products; adding freight IPI of 3.56 gives 93.56,
            // which is the same figure the SubTotal getter computes.
            if (GridCol_Frete_Na_Base_IPI)
                GridCol_IPI_Valor = Math.Round((GridCol_Total_Produto * myGridCol_IPI_Aliquota) / 100, 2, MidpointRounding.AwayFromZero) + ipiFrete;
            else
                GridCol_IPI_Valor = Math.Round((GridCol_Total_Produto * myGridCol_IPI_Aliquota) / 100, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Converts the foreign-currency unit price into the list price using the new exchange
        /// rate, then marks the row as Alterado; that mark is ignored if the row is Inserido.
        /// </summary>
        public void Recalcular_Unitarios_Com_Base_Cotacao(clsMoeda moeda, decimal nova_cotacao)
        {
            if (nova_cotacao > 0 && GridCol_Unitario_Moeda_Estrangeira > 0)
            {
                // Math.Round with no mode rounds halves to even, unlike the IPI calculations.
                // Example: 12.345 × 5.1 = 62.9595, which gives 62.96. The setter then recomputes
                // Unitario from the current discount.
                GridCol_Unitario_Sem_Desconto = Math.Round(Convert.ToDecimal(GridCol_Unitario_Moeda_Estrangeira) * nova_cotacao, 2);
            }
            else if(moeda is null)
                GridCol_Unitario_Moeda_Estrangeira = 0;

            CRUD_Situacao = eCRUD_Situacao.Alterado;
        }

        /// <summary>
        /// Turns a loaded row into a new one to be inserted. The state becomes Inserido, which then
        /// stays fixed, and the id, key, delivered and cancelled quantities are cleared. The
        /// current delivery dates become the originals.
        /// </summary>
        public void Duplicar()
        {
            myCarregando = true;

            CRUD_Situacao = eCRUD_Situacao.Inserido;

            // int.MinValue is the id value that makes Pegar_Unitario_Com_Desconto look the item up
            // by Pkey instead of by id.
            GridCol_ID = int.MinValue;
            GridCol_Pkey = string.Empty;
            GridCol_Quantidade_Entregue = 0;
            GridCol_Quantidade_Cancelada = 0;
            GridCol_Data_Entrega_Original = GridCol_Data_Entrega;
            GridCol_Data_Entrega_Fornecedor_Original = GridCol_Data_Entrega_Fornecedor;

            myCarregando = false;
        }

        #region Métodos de Classe
        /// <summary>
        /// Reads the stored final unit price through the stored procedure and returns 0 when no row
        /// comes back. The result set must contain at least one table.
        /// </summary>
        public static decimal Pegar_Unitario_Com_Desconto(ConexaoSqlClient objConexao, 
                                                          clsPedido_Compra_Item item)
        {
            decimal retorno = 0;
            Stored_Procedure objStored = new Stored_Procedure("sp_Negocios_Pedido_Compra_Item_Pegar_Unitario_Com_Desconto");
            // Exactly one of id and key is sent and the other is DBNull: the id when it is set,
            // otherwise the Pkey, as for an item not yet saved.
            if (item.ID != int.MinValue)
            {
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, item.ID);
                objStored.Adicionar_Parametro("@buoi_pkey", SqlDbType.VarChar, DBNull.Value);
            }
            else
            {
                objStored.Adicionar_Parametro("@buoi_id", SqlDbType.Int, DBNull.Value);
                objStored.Adicionar_Parametro("@buoi_pkey", SqlDbType.VarChar, item.Pkey);
            }

            objConexao.Carregar_Stored_Procedure(objStored);
            
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                retorno = Convert.ToDecimal(objStored.Retorno_DataSet.Tables[0].Rows[0]["buoi_unit_pric_final"]);
            }

            return retorno;
        }
        #endregion
        #endregion
    }
}

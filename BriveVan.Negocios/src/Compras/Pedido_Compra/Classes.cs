namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Uso: Filtro Controle Pedidos de Compra. Também Tem a enum que informa o Tipo de Filtro de Data.
    /// </summary>
    public class Pedidos_Compra_Filtro
    {
        /// <summary>
        /// Filial atual logada. Parâmetro Obrigatório.
        /// </summary>
        public BriveVan.Objetos.clsFilial Filial { get; set; } = null;

        /// <summary>
        /// Filtra pelo número de pedido. Não Obrigatório
        /// </summary>
        public string Pedido { get; set; } = string.Empty;
        /// <summary>
        /// Empty string is the default for these text filters and stands for not filtering on that
        /// field.
        /// </summary>
        public string Nota_Entrada { get; set; } = string.Empty;
        public string Documento_Atendido { get; set; } = string.Empty;
        public string Solicitacao_Cotacao { get; set; } = string.Empty;
        /// <summary>
        /// Zero is the default and reads as no quotation chosen; a real quotation ID is expected to
        /// be positive.
        /// </summary>
        public double ID_Cotacao { get; set; } = 0;

        /// <summary>
        /// Filtra por todos os pedidos deste filtro
        /// </summary>
        public string Fornecedores_SQL_IN { get; set; } = string.Empty;

        /// <summary>
        /// Filtro com base no produto. Pedido deve conter estes produtos. Não Obrigatório
        /// </summary>
        public BriveVan.Objetos.clsProduto Produto { get; set; } = null;

        /// <summary>
        /// Tipo de filtro de data que será utilizado
        /// </summary>
        public eTipo_Data Tipo_Data { get; set; } = eTipo_Data.Emissao;

        /// <summary>
        /// Se a data está preenchida ou não
        /// True: Filtra pelas datas informadas
        /// False: Ignora o filtro de data
        /// </summary>
        public bool Data_Preenchida { get; set; } = false;

        /// <summary>
        /// Data Inicial do filtro. Tipo de data definido no 'Tipo_Data'
        /// </summary>
        public System.DateTime Data_Inicial { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// Data Final do filtro. Tipo de data definido no 'Tipo_Data'
        /// </summary>
        public System.DateTime Data_Final { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// True: Apenas produtos de origem nacional
        /// False: Ignora o filtro de origem nacional
        /// </summary>
        public bool Apenas_Origem_Nacional { get; set; } = false;

        /// <summary>
        /// True: Apenas produtos de origem Importada
        /// False: Ignora o filtro de origem importada
        /// </summary>
        public bool Apenas_Origem_Importado { get; set; } = false;

        /// <summary>
        /// True: Apenas Pendentes Ou Entregues Parcialmente.
        /// Só aparece aqui se algum item ainda não foi entregue/atendido.
        /// O mesmo ponto pode ser entregue vários dias, mas se 1 dia faltar, aparece aqui.
        /// False: Ignora o filtro
        /// </summary>
        public bool Apenas_Itens_Pendentes_ou_Entregues_Parcialmente { get; set; } = false;

        /// <summary>
        /// True: Apenas Itens Aguardando Entrega.
        /// Só aparece aqui se todos os itens do pedido ainda não foram entregues/atendidos.
        /// Ou seja, se ainda não teve nenhuma entrega e não foi cancelado via estagio.
        /// False: Ignora o filtro
        /// </summary>
        public bool Apenas_Itens_Totalmente_Pendentes { get; set; } = false;

        /// <summary>
        /// True: Apenas Aparece Itens Entregues.
        /// Só aparece aqui se o estagio == fechado
        /// False: Ignora o filtro
        /// </summary>
        public bool Apenas_Itens_Totalmente_Entregues { get; set; } = false;

        /// <summary>
        /// True: Filtra apenas pedidos que estão aguardando aprovação
        /// </summary>
        public bool Apenas_Aprovacao_Aguardando { get; set; } = false;

        /// <summary>
        /// True: Filtra apenas pedidos que foram aprovados
        /// </summary>
        public bool Apenas_Aprovacao_Aprovados { get; set; } = false;

        /// <summary>
        /// True: Filtra apenas pedidos que foram rejeitados
        /// </summary>
        public bool Apenas_Aprovacao_Rejeitados { get; set; } = false;

        /// <summary>
        /// Indica o tipo de confirmação que deve ser buscada.
        /// -1: Ambos os tipos são buscados.
        /// 0: Busca apenas os que NÃO tem confirmação.
        /// 1: Busca apenas os que TEM confirmação.
        /// </summary>
        public eTipo_Confirmacao Tipo_Confirmacao { get; set; } = eTipo_Confirmacao.Ambos;

        /// <summary>
        /// Se os itens com uso para 'Venda' devem ou não aparecer
        /// True: Devem Aparece
        /// False: Não devem aparacer
        /// </summary>
        public bool Obs_Item_Uso_Venda { get; set; } = false;

        /// <summary>
        /// Se os itens com uso para 'Estoque' devem ou não aparecer
        /// True: Devem Aparece
        /// False: Não devem aparacer
        /// </summary>
        public bool Obs_Item_Uso_Estoque { get; set; } = false;

        /// <summary>
        /// Se os itens com uso para 'Uso Interno' devem ou não aparecer
        /// True: Devem Aparece
        /// False: Não devem aparacer
        /// </summary>
        public bool Obs_Item_Uso_Interno { get; set; } = false;

        /// <summary>
        /// Se a data de criação foi preenchida ou não.
        /// True: Data de criação preenchida e deve ser utilizada no filtro.
        /// False: Desconsiderar filtro de data de criação.
        /// </summary>
        public bool Data_Criacao_Preenchida { get; set; } = false;

        /// <summary>
        /// Data Criação inicial
        /// </summary>
        public System.DateTime Data_Criacao_Inicial { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// Data Criação final
        /// </summary>
        public System.DateTime Data_Criacao_Final { get; set; } = System.DateTime.MinValue;

        /// <summary>
        /// Indica se o pedido deve ser de consumo ou de compra.
        /// -1: Ambos os tipos são buscados.
        /// 0: Deve ser apenas de consumo.
        /// 1: Deve ser apenas de compra.
        /// </summary>
        public eTipo_Consumo Exibir_Consumo { get; set; } = eTipo_Consumo.Ambos;

        /// <summary>
        /// Descrição exata que o pedido de compra deverá seguir
        /// </summary>
        public string Descricao_Parcial { get; set; } = string.Empty;

        /// <summary>
        /// Tipo de pedido de compra que será filtrado.
        /// </summary>
        public BriveVan.Objetos.clsTipo_Pedido_Compra Tipo_de_Pedido { get; set; } = null;

        /// <summary>
        /// Numeric values follow the -1/0/1 convention documented on Tipo_Confirmacao, so Ambos
        /// must stay -1; renumbering changes which orders the filter returns wherever the raw value
        /// is used.
        /// </summary>
        public enum eTipo_Confirmacao
        {
            /// <summary>
            /// Default value of Tipo_Confirmacao, so a new filter returns confirmed and unconfirmed
            /// orders alike.
            /// </summary>
            Ambos = -1,
            Nao_Confirmados = 0,
            Confirmados = 1
        }

        public enum eTipo_Consumo
        {
            /// <summary>
            /// Same -1/0/1 convention as the Exibir_Consumo documentation: -1 means no consumption
            /// filter, 0 only consumption, 1 only purchase orders. Keep the values in step with
            /// that comment.
            /// </summary>
            Ambos = -1,
            Consumo = 0,
            Nao_Consumo = 1
        }

        /// <summary>
        /// Chooses which date Data_Inicial and Data_Final apply to. The range is used only when
        /// Data_Preenchida is true, so the default Emissao has no effect on its own.
        /// </summary>
        public enum eTipo_Data
        {
            /// <summary>
            /// Default for new filters, so an unset Tipo_Data means the emission date.
            /// </summary>
            Emissao = 0,
            Entrega = 1
        }
    }

    /// <summary>
    /// Uso: Lista de Controle de Pedidos de Compra. Ou seja, relação de pedidos de compra que fazem parte do processo antes da entrada da NFe.
    /// </summary>
    public class Manutencao_Pedidos_Compra_Analitico_GridCol
    {
        /// <summary>
        /// Numeric order ID next to the text key and the displayed order number; the three are
        /// separate fields and are not derived from each other.
        /// </summary>
        public int GridCol_ID_Pedido { get; set; } = 0;
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;
        public string GridCol_Numero_Pedido { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue is the default for every non-nullable date in this row, so it has to
        /// be read as no date rather than shown as a real date.
        /// </summary>
        public System.DateTime GridCol_Emissao { get; set; } = System.DateTime.MinValue;
        public string GridCol_Codigo { get; set; } = string.Empty;
        public string GridCol_Produto { get; set; } = string.Empty;
        /// <summary>
        /// Quantities and prices are doubles with a default of 0.000, so an unfilled row shows
        /// zeros.
        /// </summary>
        public double GridCol_Qtde_Encomendada { get; set; } = 0.000;
        public double GridCol_Unitario { get; set; } = 0.000;
        /// <summary>
        /// Line total for this product, kept apart from GridCol_Total, which sits among the
        /// supplier fields below.
        /// </summary>
        public double GridCol_Total_Produto { get; set; } = 0.000;
        /// <summary>
        /// The current, original and supplier delivery dates are kept apart so a rescheduled
        /// delivery can be compared with the date first agreed.
        /// </summary>
        public System.DateTime GridCol_Entrega_Atual { get; set; } = System.DateTime.MinValue;
        public System.DateTime GridCol_Entrega_Original { get; set; } = System.DateTime.MinValue;
        public System.DateTime GridCol_Entrega_Fornecedor { get; set; } = System.DateTime.MinValue;
        public System.DateTime GridCol_Entrega_Fornecedor_Original { get; set; } = System.DateTime.MinValue;
        public string GridCol_Fornecedor_Rzs { get; set; } = string.Empty;
        public double GridCol_Total { get; set; } = 0.000;
        public string GridCol_Fornecedor_Fantasia { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Cidade { get; set; } = string.Empty;
        public string GridCol_Fornecedor_UF { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fone { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fax { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Site { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Email { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Criticidade { get; set; } = string.Empty;
        public string GridCol_Tipo_Movimento { get; set; } = string.Empty;
        public string GridCol_Transportadora_Rzs { get; set; } = string.Empty;
        public string GridCol_Tipo_Frete { get; set; } = string.Empty;
        public string GridCol_Condicao_Pagamento { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Numeric criticality kept alongside the text GridCol_Fornecedor_Criticidade, so the grid
        /// can sort or colour by number while showing the text.
        /// </summary>
        public int GridCol_Seli_Criticidade { get; set; } = 0;
        public string GridCol_Comprador { get; set; } = string.Empty;
        public string GridCol_Tipo_Pedido { get; set; } = string.Empty;
        public string GridCol_Confirmacao_Observacao { get; set; } = string.Empty;
        /// <summary>
        /// Nullable, unlike the delivery dates, so a missing confirmation is null rather than
        /// MinValue; null checks must be used here and not MinValue.
        /// </summary>
        public System.Nullable<System.DateTime> GridCol_Confirmacao_Data { get; set; } = null;
        /// <summary>
        /// Percentage of the ordered quantity already received. For example, 30 received out of 120
        /// ordered gives 25.
        /// </summary>
        public double GridCol_Perc_Recebido_Qtde { get; set; } = 0.000;
        /// <summary>
        /// Null until the first receipt, so rows with nothing received have no last receipt date.
        /// </summary>
        public System.Nullable<System.DateTime> GridCol_Data_Ultimo_Recebimento { get; set; } = null;
        public bool GridCol_Email_Interno_Enviado { get; set; } = false;
    }
}

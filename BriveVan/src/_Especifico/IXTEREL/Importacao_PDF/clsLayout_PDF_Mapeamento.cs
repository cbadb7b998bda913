/*
 * Holds one PDF layout's settings: which columns are the order fields, where the item table
 * starts, how item prices are taken and which labels give the client's order number and total. The
 * Category, DisplayName and Description attributes drive how each setting is shown in a property
 * grid, and Browsable(false) keeps a setting out of that grid. Only the five order-field columns
 * are left visible there. The whole object is stored as JSON by clsLayout_PDF, so the property
 * defaults apply to any setting missing from older saved text. Propriedades_Coluna lists, by
 * nameof, the eight properties that name a PDF column, so renaming one of those properties keeps
 * the list in step.
 */
using System.ComponentModel;

namespace BriveVan._Especifico.IXTEREL.Importacao_PDF
{
    /// <summary>
    /// Instances are created with every default below, so a new layout starts out named "Padrão",
    /// with four decimal places and sequence checking turned on.
    /// </summary>
    public class clsLayout_PDF_Mapeamento
    {
        #region Categorias
        /// <summary>
        /// These texts are the group headings shown in the property grid; changing one regroups
        /// every setting that uses it.
        /// </summary>
        private const string cntCategoria_Campos = "Campos do pedido";
        private const string cntCategoria_Layout = "Layout";
        private const string cntCategoria_Tabela = "Tabela de itens";
        private const string cntCategoria_Valores = "Regras de valor";
        private const string cntCategoria_Pedido = "Pedido do cliente";
        private const string cntCategoria_Conferencia = "Conferência";

        // As colunas que o mapeamento usa.
        public static readonly string[] Propriedades_Coluna = new[] { nameof(Coluna_Chave), nameof(Coluna_Codigo_Cliente), nameof(Coluna_Quantidade), nameof(Coluna_Total), nameof(Coluna_Unitario), nameof(Coluna_Numero_Item), nameof(Coluna_Entrega), nameof(Coluna_Descricao) };
        #endregion


        #region Campos do pedido
        #region Coluna_Numero_Item
        /// <summary>
        /// The number prefix in the display name ("1." to "5.") sets the order of the fields in the
        /// grid, since the grid sorts by display name.
        /// </summary>
        [Category(cntCategoria_Campos)]
        [DisplayName("1. Sequência")]
        [Description("Coluna do número do item no pedido do cliente (na Indústria Modelo, Seq.). Só a linha de item tem: é por ela que a tela sabe o que é item. Vai para o Nº Item PC.")]
        public string Coluna_Numero_Item { get; set; } = string.Empty;
        #endregion
        #region Coluna_Codigo_Cliente
        /// <summary>
        /// Any prefix set in Prefixo_Remover is taken off this column's value before the code is
        /// looked up.
        /// </summary>
        [Category(cntCategoria_Campos)]
        [DisplayName("2. Código do produto")]
        [Description("Coluna com o código do produto como o cliente escreve no PDF (na Indústria Modelo, Cód.Estoque: MP.2807). Esse código é procurado na máscara do cliente escolhido no alto da tela, e no pedido entra o nosso código de produto. Obrigatória.")]
        public string Coluna_Codigo_Cliente { get; set; } = string.Empty;
        #endregion
        #region Coluna_Unitario
        /// <summary>
        /// Used when Unitario is Coluna_Unitario; the number of decimal places comes from
        /// Casas_Unitario.
        /// </summary>
        [Category(cntCategoria_Campos)]
        [DisplayName("3. Preço unitário")]
        [Description("Coluna do preço unitário (na Indústria Modelo, Preço Unit.). O total o pedido calcula: unitário × quantidade. Obrigatória.")]
        public string Coluna_Unitario { get; set; } = string.Empty;
        #endregion
        #region Coluna_Quantidade
        [Category(cntCategoria_Campos)]
        [DisplayName("4. Quantidade")]
        [Description("Coluna da quantidade (na Indústria Modelo, Qtde.). Obrigatória.")]
        public string Coluna_Quantidade { get; set; } = string.Empty;
        #endregion
        #region Coluna_Entrega
        /// <summary>
        /// The #endregion between these attributes and the property is a preprocessor directive, so
        /// the attributes still apply to Coluna_Entrega.
        /// </summary>
        [Category(cntCategoria_Campos)]
        [DisplayName("5. Data de entrega")]
        [Description("Coluna da data de entrega do item (na Indústria Modelo, Data Entrega).")]
        #endregion
        public string Coluna_Entrega { get; set; } = string.Empty;

        #region Nome
        /// <summary>
        /// Hidden in the grid and edited elsewhere. clsLayout_PDF trims it on save and, when
        /// loading, replaces it with the value from its own name column.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Layout)]
        [DisplayName("Nome do layout")]
        [Description("Nome para reconhecer o layout na lista. O cliente dono do layout é o escolhido no alto da tela.")]
        public string Nome { get; set; } = "Padrão";
        #endregion
        #endregion
        #region Tabela de itens
        #region Linha_Titulos
        /// <summary>
        /// As with Coluna_Entrega, the #endregion placed before the property does not separate it
        /// from these attributes.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Tabela)]
        [DisplayName("Linha de títulos")]
        [Description("A linha de títulos da tabela de itens, como o PDF escreve. É a âncora: os itens são as linhas abaixo dela, em cada página.")]
        #endregion
        public string Linha_Titulos { get; set; } = string.Empty;

        #region Coluna_Chave
        /// <summary>
        /// An empty value falls back to the sequence column, as its description says.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Tabela)]
        [DisplayName("Linha é item quando tem")]
        [Description("Coluna que só a linha de item preenche. Vazia: a da sequência.")]
        public string Coluna_Chave { get; set; } = string.Empty;
        #endregion

        #region Linha_Sem_Chave
        /// <summary>
        /// O que fazer com a linha abaixo de um item que só tem texto na coluna da descrição.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Tabela)]
        [DisplayName("Linha sem a sequência")]
        [Description("Juntar à descrição: a linha logo abaixo de um item, só com texto na coluna da descrição, é a continuação dela. Ignorar: não entra.")]
        public eLinha_Sem_Chave Linha_Sem_Chave { get; set; } = eLinha_Sem_Chave.Juntar_Descricao;
        #endregion

        #region Coluna_Total
        /// <summary>
        /// This column is needed by the Total_Dividido_Quantidade rule and by the check against the
        /// PDF total; neither can work without it.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Tabela)]
        [DisplayName("Total do item (só para cálculo)")]
        [Description("Não vai para o pedido: serve para achar o unitário exato quando o PDF imprime o unitário arredondado (regra Total_Dividido_Quantidade) e para conferir a soma com o total do PDF.")]
        #endregion
        public string Coluna_Total { get; set; } = string.Empty;
        #endregion
        #region Regras de valor
        #region Coluna_Descricao
        /// <summary>
        /// It sits in the value-rules region but is grouped in the grid under "Tabela de itens",
        /// because Category decides the grouping.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Tabela)]
        [DisplayName("Descrição (opcional)")]
        [Description("Não entra no pedido: só aparece na prévia, ao lado da nossa, para conferir.")]
        public string Coluna_Descricao { get; set; } = string.Empty;
        #endregion

        #region Unitario
        /// <summary>
        /// The default, Coluna_Unitario, is not the first member of eUnitario, so a new mapping
        /// reads the printed price.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Valores)]
        [DisplayName("Unitário")]
        [Description("Coluna_Unitario: o preço impresso no PDF. Total_Dividido_Quantidade: o unitário exato, quando o PDF imprime o unitário arredondado. Lista_Preco: em branco, sai pela lista de preço do documento.")]
        public eUnitario Unitario { get; set; } = eUnitario.Coluna_Unitario;
        #endregion
        #region Casas_Unitario
        /// <summary>
        /// Default 4; the value is stored as a plain integer with no range set here.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Valores)]
        [DisplayName("Casas do unitário")]
        [Description("Casas decimais do unitário.")]
        public int Casas_Unitario { get; set; } = 4;
        #endregion
        #region Prefixo_Remover
        /// <summary>
        /// The description gives "MP." as an example: with that prefix, "MP.2807" would be looked
        /// up as "2807".
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Valores)]
        [DisplayName("Tirar do início do código")]
        [Description("Texto tirado do começo do código antes de procurar na máscara (ex.: \"MP.\"). Vazio: o código vai como está.")]
        public string Prefixo_Remover { get; set; } = string.Empty;
        #endregion
        #endregion
        #region Pedido do cliente e conferência
        #region Rotulo_Numero_Pedido
        /// <summary>
        /// Left empty, no order number is captured.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Pedido)]
        [DisplayName("Rótulo do nº do pedido")]
        [Description("Texto que antecede o número do pedido do cliente (ex.: \"Pedido de Compra nº\"). Vazio: não captura.")]
        public string Rotulo_Numero_Pedido { get; set; } = string.Empty;
        #endregion

        #region Rotulo_Total_Pedido
        /// <summary>
        /// Left empty, no total is compared.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Conferencia)]
        [DisplayName("Rótulo do total do pedido")]
        [Description("Texto que antecede o total do pedido (ex.: \"TOTAL DO PEDIDO:\"). Vazio: não confere.")]
        public string Rotulo_Total_Pedido { get; set; } = string.Empty;
        #endregion

        #region Conferir_Sequencia
        /// <summary>
        /// On by default, so new layouts warn when the sequence numbers skip a value.
        /// </summary>
        [Browsable(false)]
        [Category(cntCategoria_Conferencia)]
        [DisplayName("Conferir sequência")]
        [Description("Avisa quando falta número na sequência (item perdido na leitura).")]
        public bool Conferir_Sequencia { get; set; } = true;
        #endregion
        #endregion


        #region Tipos - a StringEnumConverter serializa pelo nome
        /// <summary>
        /// Saved JSON holds the member names, not their numbers. Reordering members leaves stored
        /// layouts intact, but renaming one changes how stored layouts read back.
        /// </summary>
        public enum eUnitario { Total_Dividido_Quantidade, Coluna_Unitario, Lista_Preco }

        /// <summary>
        /// Juntar_Descricao is the default for Linha_Sem_Chave: a description-only line right after
        /// an item continues that item's description.
        /// </summary>
        public enum eLinha_Sem_Chave { Juntar_Descricao, Ignorar }
        #endregion
    }
}

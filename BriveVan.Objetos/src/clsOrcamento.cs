/*
 * Maps one row of the Sell_Order_Budget table to a budget object and moves it to and from the
 * database through stored procedures. Salvar picks insert or update from whether ID still holds
 * the int.MinValue sentinel. Both paths fill most columns through _Adicionar_Parametros_Cabecalho,
 * while Carregar fills every field from sp_clsOrcamento_Carregar_ID through _Carregar_Campos.
 * Related records are kept as raw key fields plus cached objects that the getters load on first
 * access and that _Carregar_Campos clears when it reloads the keys. Preparar_Copia and
 * Preparar_Revisao reset identity and audit state so the next Salvar inserts a new row; a revision
 * is also linked to the budget it revises.
 */
using System;
using CALTARIX;
namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de objetos referente a tabela Orcamento
    /// </summary>
    [CALTARIX_TabelaMetadado("Sell_Order_Budget", "sebu_id", false)]
    public class clsOrcamento: ClasseBaseV2<clsOrcamento>, IVenda_Cabecalho
    {
        public const string cntCliente_Potencial = "01000000";

        #region "Declarações"
        private string myDono_Revisao = string.Empty;
        #endregion

        #region "Construtor"
        /// <summary>
        /// Each constructor hands the session and the connection choice to ClasseBaseV2. The
        /// parameterless one passes a null session cast to clsSessao, so the call binds to the base
        /// constructor that takes a session.
        /// </summary>
        public clsOrcamento() : base((clsSessao)null) { }
        public clsOrcamento(clsSessao objSessao) : base(objSessao) { }
        public clsOrcamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsOrcamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "Propriedades ID"
        public int Origem_ID { get; set; } = int.MinValue;
        public int ID { get; set; } = int.MinValue;
        /// <summary>
        /// Row GUID held as text. _Salvar_Inserir generates it on the client before inserting.
        /// Carregar, the revision links and the static Atualizar_ methods all pass it through
        /// Guid.Parse, so when used as a key it must be valid GUID text, or FormatException is
        /// thrown before any query. Existe_Pedido_Internet may set it without loading anything
        /// else.
        /// </summary>
        [CALTARIX_CampometaDado("sebu_pkey")]
        public string Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Raw foreign keys of related records, kept as the strings read from the row. Each lazy
        /// property further down loads its object from one of these fields and clears or replaces
        /// it in its setter. _Adicionar_Parametros_Cabecalho sends most of them through _Nulo, so
        /// an empty or whitespace string becomes NULL. The string.Empty default therefore means no
        /// related record.
        /// </summary>
        private string mySebu_Cust_Fkey = string.Empty;
        private string mySebu_final_cust_fkey = string.Empty;
        private string mySebu_carr_fkey = string.Empty;
        private string mySebu_redespacho_carr_fkey = string.Empty;
        private string mySebu_Sell_Fkey = string.Empty;
        private string mySebu_Sell2_Fkey = string.Empty;
        private string mySebu_Sell3_Fkey = string.Empty;
        private string mySebu_Sell4_Fkey = string.Empty;
        private string mySebu_efet_fkey = string.Empty;
        private string mySebu_Site = string.Empty;
        private string mySebu_Moty_Fkey = string.Empty;
        private string mySebu_cuse_fkey = string.Empty;
        private string mySebu_seri = string.Empty;
        private string mySebu_tall_fkey = string.Empty;
        private string mySebu_cafl_fkey = string.Empty;
        /// <summary>
        /// Freight type is keyed by its code (Sigla) rather than by an ID. It is sent as is, so an
        /// empty value reaches the procedure as an empty string, not NULL.
        /// </summary>
        private string mySebu_carr_paid = string.Empty;
        private string mySebu_mone_fkey = string.Empty;
        private string mySebu_cana_fkey = string.Empty;
        /// <summary>
        /// Revision chain keys. _Carregar_Campos reads both, but neither is sent by
        /// _Adicionar_Parametros_Cabecalho. The previous link is written only at insert, from the
        /// cached myRevisao_Anterior object rather than from this string.
        /// </summary>
        private string mySebu_revisao_anterior = string.Empty;
        private string mySebu_revisao_proxima = string.Empty;
        private string mySebu_sopo_fkey = string.Empty;
        /// <summary>
        /// These two are held as strings although they are sent as Int parameters. On save, any
        /// non-blank value goes through Convert.ToInt32, so text that is not an integer raises
        /// FormatException while the parameters are being built. On load, a NULL column becomes an
        /// empty string and therefore NULL again on the next save.
        /// </summary>
        private string mySebu_cpfpz_id = string.Empty;
        private string mySebu_cpfpb_id = string.Empty;
        /// <summary>
        /// Transport profile key, using int.MinValue as no value. _Nulo(int) turns the sentinel
        /// into NULL on save, and _Carregar_Campos restores the sentinel from a NULL column, so the
        /// unset state survives a round trip.
        /// </summary>
        private int mySebu_ptran_id = int.MinValue;
        /// <summary>
        /// Position key. It is loaded but never sent by the header helper; inserts always pass NULL
        /// for it. Once the row exists, it changes only through Atualizar_Posicao_Orcamento.
        /// </summary>
        private string mySebu_bupo_fkey = string.Empty;
        private string mySebu_emitente_comissao_cust_fkey = string.Empty;
        #endregion

        #region "Propriedades Padrões"
        /// <summary>
        /// Número do orçamento
        /// </summary>
        public string Numero { get; set; } = string.Empty;
        /// <summary>
        /// Data da emissão do orçamento
        /// </summary>
        public DateTime Data_Emissao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Data de solicitação do pedido
        /// </summary>
        public DateTime Data_Solicitacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Valor total do IPI
        /// </summary>
        public decimal Valor_IPI { get; set; }
        /// <summary>
        /// Valor das despesas acessórias
        /// </summary>
        public decimal Valor_Despesas_Acessorias { get; set; }
        /// <summary>
        /// Valor do frete
        /// </summary>
        public decimal Valor_Frete { get; set; }
        /// <summary>
        /// Valor do seguro
        /// </summary>
        public decimal Valor_Seguro { get; set; }
        /// <summary>
        /// Valor total do orçamento
        /// </summary>
        public decimal Valor_Total { get; set; }
        /// <summary>
        /// Percentual de desconto
        /// </summary>
        public decimal Desconto_Percentual { get; set; }
        /// <summary>
        /// Valor de desconto
        /// </summary>
        public decimal Desconto_Valor { get; set; }
        /// <summary>
        /// Observações do orçamento
        /// </summary>
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// Observações internas
        /// </summary>
        public string Observacoes_Internas { get; set; } = string.Empty;
        /// <summary>
        /// Observações para a ordem de produção
        /// </summary>
        public string Observacoes_Ordem_Producao { get; set; } = string.Empty;
        /// <summary>
        /// Observações do local de retirada
        /// </summary>
        public string Observacoes_Local_Retirada { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre o ICMS
        /// </summary>
        public string Observacoes_ICMS { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre o IPI
        /// </summary>
        public string Observacoes_IPI { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre o prazo de entrega
        /// </summary>
        public string Observacoes_Prazo_Entrega { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre o certificado de qualidade
        /// </summary>
        public string Observacoes_Certificado_Qualidade { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre a garantia
        /// </summary>
        public string Observacoes_Garantia { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre a embalagem
        /// </summary>
        public string Observacoes_Embalagem { get; set; } = string.Empty;
        /// <summary>
        /// Observações sobre as comissões deste fechamento
        /// </summary>
        public string Observacoes_Comissao { get; set; } = string.Empty;        
        /// <summary>
        /// Validade do orçamento
        /// </summary>
        public string Observacoes_Validade { get; set; } = string.Empty;        
        /// <summary>
        /// Informação se deve imprimir o ICMS incluso dentro dos valores unitário
        /// </summary>
        public bool Imprimir_Unitario_ICMS_Incluso { get; set; } = true;
        /// <summary>
        /// Informação se deve imprimir o IPI incluso dentro dos valores unitário
        /// </summary>
        public bool Imprimir_Unitario_IPI_Incluso { get; set; }
        /// <summary>
        /// Nome do cliente consumidor (consumidor final)
        /// </summary>
        public string Cliente_Consumidor_Nome { get; set; } = string.Empty;
        /// <summary>
        /// Telefone do cliente consumidor (consumidor final)
        /// </summary>
        public string Cliente_Consumidor_Telefone { get; set; } = string.Empty;
        /// <summary>
        /// Contato no cliente
        /// </summary>
        public string Contato_Cliente { get; set; } = string.Empty;
        /// <summary>
        /// Contato Interno
        /// </summary>
        public string Contato_Interno { get; set; } = string.Empty;
        /// <summary>
        /// Placa do veículo transportador
        /// </summary>
        public string Transporte_Veiculo_Placa { get; set; } = string.Empty;
        /// <summary>
        /// Estado do veículo transportador
        /// </summary>
        public string Transporte_Veiculo_Placa_UF { get; set; } = string.Empty;
        /// <summary>
        /// Quantidade volumes transportados
        /// </summary>
        public decimal Transporte_Quantidade { get; set; }
        /// <summary>
        /// Espécie dos volumes transportados
        /// </summary>
        public string Transporte_Especie { get; set; } = string.Empty;
        /// <summary>
        /// Marca dos volumes transportados
        /// </summary>
        public string Transporte_Marca { get; set; } = string.Empty;
        /// <summary>
        /// Numeração dos volumes transportados
        /// </summary>
        public string Transporte_Numeros { get; set; } = string.Empty;
        /// <summary>
        /// Peso bruto dos volumes transportados
        /// </summary>
        public decimal Transporte_Peso_Bruto { get; set; }
        /// <summary>
        /// Peso liquido dos volumes transportados
        /// </summary>
        public decimal Transporte_Peso_Liquido { get; set; }
        /// <summary>
        /// Observações do cálculo do frete
        /// </summary>
        public string Transporte_Obs_Frete { get; set; } = string.Empty;
        /// <summary>
        /// Informa se o cliente retira as mercadorias em nossas instalações
        /// </summary>
        public bool Transporte_Cliente_Retira_EX_Works { get; set; }
        /// <summary>
        /// Logradouro do endereço da transportadora
        /// </summary>
        public string Transportadora_Endereco_Logradouro { get; set; } = string.Empty;
        /// <summary>
        /// Número do endereço da transportadora
        /// </summary>
        public string Transportadora_Endereco_Numero { get; set; } = string.Empty;
        /// <summary>
        /// Complemento do endereço da transportadora
        /// </summary>
        public string Transportadora_Endereco_Complemento { get; set; } = string.Empty;
        /// <summary>
        /// Cep do endereço da transportadora
        /// </summary>
        public string Transportadora_Endereco_CEP { get; set; } = string.Empty;
        /// <summary>
        /// Bairro do endereço da transportadora
        /// </summary>
        public string Transportadora_Endereco_Bairro { get; set; } = string.Empty;
        /// <summary>
        /// Cidade do endereço da transportadora
        /// </summary>
        public string Transportadora_Endereco_Cidade { get; set; } = string.Empty;
        /// <summary>
        /// UF do endereço da transportadora
        /// </summary>
        public string Transportadora_Endereco_UF { get; set; } = string.Empty;
        /// <summary>
        /// CPF/CNPJ do endereço da transportadora
        /// </summary>
        public string Transportadora_Endereco_CPF_CNPJ { get; set; } = string.Empty;
        /// <summary>
        /// IE do endereço da transportadora
        /// </summary>
        public string Transportadora_Endereco_IE { get; set; } = string.Empty;
        /// <summary>
        /// Logradouro do endereço de entrega
        /// </summary>
        public string Entrega_Endereco_Logradouro { get; set; } = string.Empty;
        /// <summary>
        /// Número do endereço de entrega
        /// </summary>
        public string Entrega_Endereco_Numero { get; set; } = string.Empty;
        /// <summary>
        /// Complemento do endereço de entrega
        /// </summary>
        public string Entrega_Endereco_Compplemento { get; set; } = string.Empty;
        /// <summary>
        /// CEP do endereço de entrega
        /// </summary>
        public string Entrega_Endereco_CEP { get; set; } = string.Empty;
        /// <summary>
        /// Bairro do endereço de entrega
        /// </summary>
        public string Entrega_Endereco_Bairro { get; set; } = string.Empty;
        /// <summary>
        /// Cidade do endereço de entrega
        /// </summary>
        public string Entrega_Endereco_Cidade { get; set; } = string.Empty;
        /// <summary>
        /// UF do endereço de entrega
        /// </summary>
        public string Entrega_Endereco_UF { get; set; } = string.Empty;
        /// <summary>
        /// País do endereço de entrega
        /// </summary>
        public string Entrega_Endereco_Pais { get; set; } = string.Empty;
        /// <summary>
        /// Número do pedido da loja virtual
        /// </summary>
        public string Numero_Pedido_Internet { get; set; } = string.Empty;
        /// <summary>
        /// Participação do vendedor individual
        /// </summary>
        public decimal Comissao_Participacao_V1 { get; set; } = 100;
        /// <summary>
        /// Referência do cliente
        /// </summary>
        public string Referencia_Cliente { get; set; } = string.Empty;
        /// <summary>
        /// Valor em moeda estrangeira do frete
        /// </summary>
        public decimal Frete_Valor_Moeda_Estrangeira { get; set; }
        /// <summary>
        /// Valor em moeda estrangeira do seguro
        /// </summary>
        public decimal Seguro_Valor_Moeda_Estrangeira { get; set; }
        /// <summary>
        /// Valor em moeda estrangeira da despesa acessória
        /// </summary>
        public decimal Despesa_Acessoria_Valor_Moeda_Estrangeira { get; set; }
        /// <summary>
        /// Percentual de comissão digitado, pode ser customizado pelo usuário
        /// </summary>
        public decimal Comissao_Aliquota_V1 { get; set; }
        /// <summary>
        /// Percentual de comissão digitado, pode ser customizado pelo usuário
        /// </summary>
        public decimal Comissao_Aliquota_V2 { get; set; }
        /// <summary>
        /// Percentual de comissão digitado, pode ser customizado pelo usuário
        /// </summary>
        public decimal Comissao_Aliquota_V3 { get; set; }
        /// <summary>
        /// Percentual de comissão digitado, pode ser customizado pelo usuário
        /// </summary>
        public decimal Comissao_Aliquota_V4 { get; set; }
        /// <summary>
        /// Participação do vendedor individual
        /// </summary>
        public decimal Comissao_Participacao_V2 { get; set; }
        /// <summary>
        /// Participação do vendedor individual
        /// </summary>
        public decimal Comissao_Participacao_V3 { get; set; }
        /// <summary>
        /// Participação do vendedor individual
        /// </summary>
        public decimal Comissao_Participacao_V4 { get; set; }
        /// <summary>
        /// Percentual do financeiro para o orçamento
        /// </summary>
        public decimal Financeiro_Percentual { get; set; }
        /// <summary>
        /// informação útil para carregar os pagamentos automáticos desse orçamento
        /// </summary>
        public bool Condicao_Pagamento_Recalcular { get; set; } = true;
        /// <summary>
        /// Descrição da condição de pagamento do orçamento, é utilizado em pagamentos customizados (em edição)
        /// </summary>
        public string Condicao_Pagamento_Personalizada { get; set; } = string.Empty;
        /// <summary>
        /// Conta para onde será emitido o boleto/pix etc do orçamento
        /// </summary>
        public string Conta_ID { get; set; } = string.Empty;
        /// <summary>
        /// Indica o tipo de movimento financeiro do orçamento (normal, cartão, convênio etc)
        /// </summary>
        public string Tipo_Movimento_Financeiro_ID { get; set; } = string.Empty;
        /// <summary>
        /// Indica qual a classificação desse orçamento no financeiro
        /// </summary>
        public string Conta_Fluxo_ID { get; set; } = string.Empty;
        /// <summary>
        /// Percentual de comissão que serve como base
        /// </summary>
        public decimal Comissao_Base_Percentual_V1 { get; set; } = 100;
        /// <summary>
        /// Percentual de comissão que serve como base
        /// </summary>
        public decimal Comissao_Base_Percentual_V2 { get; set; }
        /// <summary>
        /// Percentual de comissão que serve como base
        /// </summary>
        public decimal Comissao_Base_Percentual_V3 { get; set; }
        /// <summary>
        /// Percentual de comissão que serve como base
        /// </summary>
        public decimal Comissao_Base_Percentual_V4 { get; set; }
        /// <summary>
        /// Percentual de comissão do cliente emitente da comissão
        /// </summary>
        public decimal Emitente_Comissao_Percentual { get; set; }
        /// <summary>
        /// Percentual de despesas extras da comissão
        /// </summary>
        public decimal Comissao_Despesas_Extras_Percentual { get; set; }
        /// <summary>
        /// Dia que será faturado o programado
        /// </summary>
        public DateTime Data_Faturamento_Programado { get; set; } = DateTime.MinValue;
        /// <summary>
        /// CNPJ do cliente final, preenchido no Sell_Order_begin
        /// </summary>
        public string Entrega_Endereco_CPF_CNPJ { get; set; } = string.Empty;
        /// <summary>
        /// Tipo de entrega (para viagens).
        /// </summary>
        public string Entrega_Endereco_Identificacao { get; set; } = string.Empty;
        /// <summary>
        /// Indica se deve enviar o XML automaticamente para esse cliente.
        /// </summary>
        public bool Entrega_Endereco_Envia_XML { get; set; }
        /// <summary>
        /// Filial inclusa no pedido
        /// </summary>
        public string Filial_Secundaria_ID { get; set; } = string.Empty;
        /// <summary>
        /// Identificador do cliente potencial
        /// </summary>
        public string Cliente_Potencial_ID { get; set; }= string.Empty;
        /// <summary>
        /// Identificador da pontuação beneficiária
        /// </summary>
        public string Pontuacao_Beneficiario_ID { get; set; }= string.Empty;
        /// <summary>
        /// Campo livre numérico 01
        /// </summary>
        public decimal? Campo_Livre_Numerico_01 { get; set; }
        /// <summary>
        /// Campo livre numérico 02
        /// </summary>
        public decimal? Campo_Livre_Numerico_02 { get; set; }
        /// <summary>
        /// Cliente endereço id
        /// </summary>
        public int Cliente_Endereco_ID { get; set; } = int.MinValue;
        /// <summary>
        /// Associação que deu origem a esse orçamento
        /// </summary>
        public int CRM_Associacao_ID { get; set; } = int.MinValue;
        /// <summary>
        /// Identificador da empresa que emitiu este orçamento
        /// </summary>
        public string Empresa_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Situação deste orçamento 1 - em aberto, 2 - finalizado, 3 - desaprovado
        /// </summary>
        public int Situacao { get; private set; } = 1;
        /// <summary>
        /// Indica se este orçamento está aprovado pelo cliente
        /// </summary>
        public bool Aprovado { get; private set; } = true;
        /// <summary>
        /// Indica se foi impresso
        /// </summary>
        public bool Impresso { get; private set; }
        /// <summary>
        /// Data de confirmação do orçamento
        /// </summary>
        public DateTime Confirmacao_Data { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Observações pertinentes a confirmação
        /// </summary>
        public string Confirmacao_Observacoes { get; private set; } = string.Empty;
        /// <summary>
        /// Identificador do usuário que criou este orçamento
        /// </summary>
        public string Usuario_Criacao_ID { get; private set; } = string.Empty;

        /// <summary>
        /// Data de criação deste orçamento
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Data da última alteração no orçamento
        /// </summary>
        public DateTime Data_Ultima_Alteracao { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Sessão do usuário que criou o orçamento
        /// </summary>
        public int Sessao_Criacao_ID { get; private set; } = int.MinValue;
        /// <summary>
        /// Sessão do usuário que alterou o orçamento
        /// </summary>
        public int Sessao_Alteracao_ID { get; private set; } = int.MinValue;
        /// <summary>
        /// Id da campanha que essa venda foi emitida
        /// </summary>
        public string SAC_Campanha_Evento_ID { get; private set; } = string.Empty;
        /// <summary>
        /// Filial de faturamento (para a redistribuição da NF de venda)
        /// </summary>
        public string Filial_Faturamento_ID { get; private set; } = string.Empty;
        #endregion

        #region "Métodos Padrões"
        /// <summary>
        /// Prepara a classe para uma cópia
        /// </summary>
        public void Preparar_Copia()
        {
            // Identity is cleared first. With ID back at int.MinValue the next Salvar takes the
            // insert path, which creates a fresh GUID. With Numero empty, that insert reads back
            // the number stored by the database instead of reusing the source budget's number.
            ID = int.MinValue;
            Pkey = string.Empty;
            Numero = string.Empty;
            // Marks the object as no longer loaded, because after this reset it no longer matches
            // any stored row.
            myCarregado = false;
            // Status, approval, print and confirmation go back to the same defaults the properties
            // start with: open (1), approved, not printed, no confirmation date or notes. The copy
            // then looks like a budget that was never saved.
            Situacao = 1;
            Aprovado = true;
            Impresso = false;
            Confirmacao_Data = DateTime.MinValue;
            Confirmacao_Observacoes = string.Empty;
            // Creation audit data and the cached creator object are cleared, so no creator,
            // creation or change date, or session from the source row travels with the copy. The
            // campaign event key goes as well.
            Usuario_Criacao_ID = string.Empty;
            myUsuario_Criacao = null;
            Data_Criacao = DateTime.MinValue;
            Data_Ultima_Alteracao = DateTime.MinValue;
            Sessao_Criacao_ID = int.MinValue;
            Sessao_Alteracao_ID = int.MinValue;
            SAC_Campanha_Evento_ID = string.Empty;
            // The position key is emptied and its cache dropped. An insert sends @sebu_bupo_fkey
            // as NULL regardless of this field.
            mySebu_bupo_fkey = string.Empty;
            myPosicao_Orcamento = null;
            // Both revision links, their caches and the revision owner are cleared, so a plain
            // copy starts outside any revision chain. Commercial values, addresses, observations,
            // sellers, customer and all other foreign keys are left untouched; they are what the
            // copy keeps.
            mySebu_revisao_anterior = string.Empty;
            myRevisao_Anterior = null;
            mySebu_revisao_proxima = string.Empty;
            myRevisao_Proxima = null;
            myDono_Revisao = string.Empty;
            // Origin is reset too; Preparar_Revisao restores it afterwards from its saved local.
            Origem_ID = int.MinValue;
        }
        /// <summary>
        /// Prepara a classe para uma revisão
        /// </summary>
        /// <param name="sNumero">Informação do número do mesmo orçamento</param>
        public void Preparar_Revisao(string sNumero)
        {
            // Pkey, creator and origin are captured before Preparar_Copia wipes them; reading them
            // afterwards would give only the reset values. Example: revising a budget with Pkey P,
            // creator U and origin 3 leaves ID unset, Numero set to sNumero, Origem_ID 3,
            // previous-revision key P and owner U, ready for an insert.
            string sPkey = Pkey;
            string sUsuario_Criacao_ID = Usuario_Criacao_ID;
            int iOrigem_ID = Origem_ID;
            Preparar_Copia();
            // Numero comes from the argument rather than staying empty, so _Salvar_Inserir sends
            // it and skips reading a number back. Passing an empty or whitespace string instead
            // makes the insert fetch the stored number, as it does for a copy.
            Numero = sNumero;
            Origem_ID = iOrigem_ID;
            mySebu_revisao_anterior = sPkey;
            // A stub holding only the old Pkey is cached as the previous revision, and
            // _Salvar_Inserir reads just that Pkey. Because the cache is no longer null, the
            // Revisao_Anterior getter returns this stub as it is, with its other fields at their
            // defaults, until a Carregar clears it.
            myRevisao_Anterior = new clsOrcamento(null)
            {
                Pkey = sPkey
            };
            // The new row's owner is the creator of the revised budget, not whoever is saving now.
            // _Salvar_Inserir sends it only because it is not blank.
            myDono_Revisao = sUsuario_Criacao_ID;
        }        
        /// <summary>
        /// Salva a revisão em Banco de Dados
        /// </summary>
        /// <param name="revisao_anterior">Informa qual a revisão anterior</param>
        public void Salvar(clsOrcamento revisao_anterior)
        {
            //define a revisão anterior
            myRevisao_Anterior = new clsOrcamento(null)
            {
                Pkey = revisao_anterior.Pkey
            };
            // At this point the previous-revision stub has been built from revisao_anterior.Pkey;
            // a null argument raises NullReferenceException, and the Pkey must parse as a GUID at
            // insert time. Only _Salvar_Inserir sends @sebu_revisao_anterior, so the link is
            // written when this object still has ID equal to int.MinValue. For an already stored
            // budget, this call updates the header without touching the link column.
            Salvar();
        }
        /// <summary>
        /// Salva a classe em Banco de dados
        /// </summary>
        public void Salvar()
        {
            // The ID sentinel alone decides the path. A budget that was loaded or has already been
            // inserted has a real ID and is updated. A new object, a copy or a revision is
            // inserted. Setting ID by hand on a new object therefore turns the save into an update
            // of that row.
            if (ID == int.MinValue)
            {
                _Salvar_Inserir();
            }
            else
            {
                _Salvar_Atualizar();
            }
        }
        /// <summary>
        /// INSERT em banco de dados
        /// </summary>
        private void _Salvar_Inserir()
        {
            // The procedure reports the new identity through the @chave return parameter, which is
            // read as ID once execution succeeds.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Salvar_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            // The GUID is generated here, so it is known without a second query. It is kept in a
            // local and copied to Pkey only after the procedure succeeds, so a failed insert
            // leaves the object's Pkey unchanged.
            string sPkeyOrcamento = Guid.NewGuid().ToString();
            objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sPkeyOrcamento), false);
            // Site and number are sent only at insert. _Salvar_Atualizar has no @sebu_site or
            // @sebu_docu_numb, so changing Filial or Numero on a stored budget is not written by
            // Salvar.
            objSP.Adicionar_Parametro("@sebu_site", System.Data.SqlDbType.Char, mySebu_Site, false);
            objSP.Adicionar_Parametro("@sebu_docu_numb", System.Data.SqlDbType.VarChar, Numero, false);
            // Every new row gets @sebu_sepa false and NULL for position and approval, whatever
            // mySebu_bupo_fkey and Aprovado hold in memory.
            objSP.Adicionar_Parametro("@sebu_sepa", System.Data.SqlDbType.Bit, false, false);
            objSP.Adicionar_Parametro("@sebu_bupo_fkey", System.Data.SqlDbType.Char, DBNull.Value, false);
            objSP.Adicionar_Parametro("@sebu_aprovado", System.Data.SqlDbType.Bit, DBNull.Value, false);
            // The previous-revision key comes from the cached object, not from
            // mySebu_revisao_anterior. Both Preparar_Revisao and Salvar(clsOrcamento) fill that
            // cache, and Guid.Parse throws if its Pkey is not GUID text.
            if (myRevisao_Anterior != null)
            {
                objSP.Adicionar_Parametro("@sebu_revisao_anterior", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myRevisao_Anterior.Pkey), false);
            }
            else
            {
                objSP.Adicionar_Parametro("@sebu_revisao_anterior", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            // Creation session: the session ID as an integer, or DBNull when there is no session
            // or its ID does not parse.
            objSP.Adicionar_Parametro("@sebu_criacao_sessa_id", System.Data.SqlDbType.Int, _Sessao_ID(), false);
            // The origin parameter is added only when set; otherwise the procedure is called
            // without it.
            if (Origem_ID != int.MinValue)
            {
                objSP.Adicionar_Parametro("@sebu_origem_id", System.Data.SqlDbType.TinyInt, Convert.ToByte(Origem_ID), false);
            }
            //identifica o dono da revisão
            if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(myDono_Revisao))
            {
                // Only revisions carry an owner here. For other inserts @sebu_owne_cuse_fkey is
                // not added to the call at all.
                objSP.Adicionar_Parametro("@sebu_owne_cuse_fkey", System.Data.SqlDbType.Char, myDono_Revisao, false);
            }            
            // Header parameters are appended last. The update uses the same helper, so a column
            // added there is written on both paths.
            _Adicionar_Parametros_Cabecalho(objSP);
            //Executa Banco de dados
            try
            {
                //faz a inserção em banco de dados
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                // chama a area de erros
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // Reached only when the procedure did not throw. Failures are passed through
            // Traduzir_Erro and rethrown above, so after a failure ID stays int.MinValue and a
            // retry inserts again with a new GUID.
            Pkey = sPkeyOrcamento;
            // The @chave return value becomes the ID. Marking the object as loaded follows, since
            // it now matches a stored row.
            ID = Convert.ToInt32(objSP.Retorno_Valor);
            myCarregado = true;
            // When no number was supplied, the row is re-read by its new ID to learn the
            // sebu_docu_numb stored with it. A number passed in, as Preparar_Revisao does, is kept
            // without this extra round trip.
            if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(Numero))
            {

                // This is the same procedure Carregar uses, called with the ID and a NULL pkey.
                // Only the number column is taken from the result; no other field of the object is
                // refreshed.
                objSP = new Stored_Procedure("sp_clsOrcamento_Carregar_ID");
                objSP.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
                //Executa Banco de dados
                try
                {
                    // Read errors are translated and rethrown just as in the insert. If this step
                    // fails, the row already exists and ID and Pkey are already set, so a later
                    // Salvar takes the update path.
                    myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.D3_DataSet);
                }
                catch (Exception e)
                {
                    // chama a area de erros
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
                }
                // If no row comes back, Numero stays empty. The value is trimmed before it is
                // stored, so trailing spaces from the column do not reach the property.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    Numero = objSP.Retorno_DataSet.Tables[0].Rows[0]["sebu_docu_numb"].ToString().Trim();
                }
            }
        }
        /// <summary>
        /// UPDATE em banco de dados
        /// </summary>
        private void _Salvar_Atualizar()
        {
            // An update sends the ID, the alteration session and the header. The creation session,
            // site, number, origin, owner and revision link written at insert are not part of it,
            // so those columns keep their stored values.
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Salvar_Atualizar");
            objSP.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, ID, false);
            // Alteration session, or DBNull when there is no session or its ID does not parse, as
            // in the insert.
            objSP.Adicionar_Parametro("@sebu_alteracao_sessa_id", System.Data.SqlDbType.Int, _Sessao_ID(), false);

            // Errors are translated and rethrown. Unlike the insert, nothing in memory is changed
            // afterwards, not even the loaded flag or the change date.
            _Adicionar_Parametros_Cabecalho(objSP);
            //Executa Banco de dados
            try
            {
                //faz a atualização em banco de dados
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                // chama a area de erros
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
        /// <summary>
        /// Pega a sessão do usuário para provavel registro no orçamento
        /// </summary>
        /// <returns>Retorna id da sessão do usuário ou DBNull.Value caso esteja sem sessão</returns>
        private object _Sessao_ID()
        {
            // Returns object so the caller can pass either an int or DBNull.Value straight into
            // the parameter. Example: a session whose ID is "57" gives 57, while a null session or
            // an ID of "abc" gives DBNull.Value. The session is checked for null before its ID is
            // parsed.
            int iSessao_ID;
            if (mySessao == null || !Int32.TryParse(mySessao.ID, out iSessao_ID))
            {
                return DBNull.Value;
            }
            else
            {
                return iSessao_ID;
            }
        }
        /// <summary>
        /// Adiciona os parametros padrões de cabeçalhos
        /// </summary>
        /// <param name="objSP">Informa a Stored Procedure que terá os parametros adicionados</param>
        private void _Adicionar_Parametros_Cabecalho(Stored_Procedure objSP)
        {
            // myUsuario.ID is written as @sebu_cuse_fkey on both insert and update; that is the
            // column read back into Usuario_Ultima_Alteracao_ID. The loaded mySebu_cuse_fkey
            // itself is never sent.
            objSP.Adicionar_Parametro("@sebu_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID, false);
            // Example: with Cliente_Potencial_ID "P1" and mySebu_Cust_Fkey "C9", the save sends
            // cntCliente_Potencial as the customer and "P1" as @sebu_cupo_fkey. With
            // Cliente_Potencial_ID empty, it sends "C9" and NULL.
            if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(Cliente_Potencial_ID))
            {
                objSP.Adicionar_Parametro("@sebu_cust_fkey", System.Data.SqlDbType.Char, cntCliente_Potencial, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@sebu_cust_fkey", System.Data.SqlDbType.Char, mySebu_Cust_Fkey, false);
            }
            objSP.Adicionar_Parametro("@sebu_cupo_fkey", System.Data.SqlDbType.Char, _Nulo(Cliente_Potencial_ID), false);
            objSP.Adicionar_Parametro("@sebu_final_cust_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_final_cust_fkey), false);
            // Unlike their neighbours, the movement type, series, secondary site, seller 1 and
            // emitting seller are passed without _Nulo. An empty value therefore reaches the
            // procedure as an empty string rather than NULL.
            objSP.Adicionar_Parametro("@sebu_moty_fkey", System.Data.SqlDbType.Char, mySebu_Moty_Fkey, false);
            objSP.Adicionar_Parametro("@sebu_seri", System.Data.SqlDbType.Char, mySebu_seri, false);
            objSP.Adicionar_Parametro("@sebu_site_2", System.Data.SqlDbType.Char, Filial_Secundaria_ID, false);
            // Emission date is sent as is, not through _Nulo. It should be set before saving: its
            // DateTime.MinValue default is not NULL, and it lies outside the range SQL Server's
            // datetime type accepts.
            objSP.Adicionar_Parametro("@sebu_regi_date", System.Data.SqlDbType.DateTime, Data_Emissao, false);
            // Optional dates use DateTime.MinValue as no value, which _Nulo turns into NULL. After
            // a load, _Pegar_Data gives back the same sentinel for a NULL column or a year up to
            // 1900.
            objSP.Adicionar_Parametro("@sebu_data_solicitacao", System.Data.SqlDbType.DateTime, _Nulo(Data_Solicitacao), false);
            objSP.Adicionar_Parametro("@sebu_data_fat_programado", System.Data.SqlDbType.DateTime, _Nulo(Data_Faturamento_Programado), false);
            // Total and discount percentage are declared as Float and the money values as Money.
            // The commission percentages further down use Decimal.
            objSP.Adicionar_Parametro("@sebu_valu", System.Data.SqlDbType.Float, Valor_Total, false);
            objSP.Adicionar_Parametro("@sebu_desp_acce", System.Data.SqlDbType.Money, Valor_Despesas_Acessorias, false);
            objSP.Adicionar_Parametro("@sebu_disc_perc", System.Data.SqlDbType.Float, Desconto_Percentual, false);
            objSP.Adicionar_Parametro("@sebu_disc_valo", System.Data.SqlDbType.Money, Desconto_Valor, false);
            objSP.Adicionar_Parametro("@sebu_carr_valo", System.Data.SqlDbType.Money, Valor_Frete, false);
            objSP.Adicionar_Parametro("@sebu_seguro_valo", System.Data.SqlDbType.Money, Valor_Seguro, false);
            // Foreign-currency freight, accessory expense and insurance sit next to the local
            // values. Their currency key just below becomes NULL when blank.
            objSP.Adicionar_Parametro("@sebu_carr_valo_moeda_estrangeira", System.Data.SqlDbType.Money, Frete_Valor_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@sebu_desp_acce_moeda_estrangeira", System.Data.SqlDbType.Money, Despesa_Acessoria_Valor_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@sebu_seguro_moeda_estrangeira", System.Data.SqlDbType.Money, Seguro_Valor_Moeda_Estrangeira, false);
            objSP.Adicionar_Parametro("@sebu_mone_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_mone_fkey), false);
            objSP.Adicionar_Parametro("@sebu_sell_fkey", System.Data.SqlDbType.Char, mySebu_Sell_Fkey, false);
            objSP.Adicionar_Parametro("@sebu_sell2_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_Sell2_Fkey), false);
            objSP.Adicionar_Parametro("@sebu_sell3_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_Sell3_Fkey), false);
            objSP.Adicionar_Parametro("@sebu_sell4_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_Sell4_Fkey), false);
            objSP.Adicionar_Parametro("@sebu_sell_efet_fkey", System.Data.SqlDbType.Char, mySebu_efet_fkey, false);
            // Four seller slots are sent side by side, each with a rate, a share and a base
            // percentage. Only slot 1 defaults its share and base to 100; the others default to 0.
            // So a new budget that sets only Vendedor_1 sends 100 for its share and base, and 0
            // for the other three slots.
            objSP.Adicionar_Parametro("@sebu_sell_1_comissao_perc", System.Data.SqlDbType.Decimal, Comissao_Aliquota_V1, false);
            objSP.Adicionar_Parametro("@sebu_sell_2_comissao_perc", System.Data.SqlDbType.Decimal, Comissao_Aliquota_V2, false);
            objSP.Adicionar_Parametro("@sebu_sell_3_comissao_perc", System.Data.SqlDbType.Decimal, Comissao_Aliquota_V3, false);
            objSP.Adicionar_Parametro("@sebu_sell_4_comissao_perc", System.Data.SqlDbType.Decimal, Comissao_Aliquota_V4, false);
            objSP.Adicionar_Parametro("@sebu_sell_1_participacao_perc", System.Data.SqlDbType.Decimal, Comissao_Participacao_V1, false);
            objSP.Adicionar_Parametro("@sebu_sell_2_participacao_perc", System.Data.SqlDbType.Decimal, Comissao_Participacao_V2, false);
            objSP.Adicionar_Parametro("@sebu_sell_3_participacao_perc", System.Data.SqlDbType.Decimal, Comissao_Participacao_V3, false);
            objSP.Adicionar_Parametro("@sebu_sell_4_participacao_perc", System.Data.SqlDbType.Decimal, Comissao_Participacao_V4, false);
            objSP.Adicionar_Parametro("@sebu_cust_comissao_base_perc", System.Data.SqlDbType.Decimal, Comissao_Base_Percentual_V1, false);
            objSP.Adicionar_Parametro("@sebu_cust_comissao_base_perc_v2", System.Data.SqlDbType.Decimal, Comissao_Base_Percentual_V2, false);
            objSP.Adicionar_Parametro("@sebu_cust_comissao_base_perc_v3", System.Data.SqlDbType.Decimal, Comissao_Base_Percentual_V3, false);
            objSP.Adicionar_Parametro("@sebu_cust_comissao_base_perc_v4", System.Data.SqlDbType.Decimal, Comissao_Base_Percentual_V4, false);
            // Commission note, then the client issuing the commission, whose key becomes NULL when
            // blank, and that client's percentage.
            objSP.Adicionar_Parametro("@sebu_comissao_memo", System.Data.SqlDbType.VarChar, Observacoes_Comissao, false);
            objSP.Adicionar_Parametro("@sebu_emitente_comissao_cust_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_emitente_comissao_cust_fkey), false);
            objSP.Adicionar_Parametro("@sebu_emitente_comissao_percentual", System.Data.SqlDbType.Decimal, Emitente_Comissao_Percentual, false);
            // @sebu_jo01 carries Comissao_Despesas_Extras_Percentual, and _Carregar_Campos reads
            // the same column back into it.
            objSP.Adicionar_Parametro("@sebu_jo01", System.Data.SqlDbType.Decimal, Comissao_Despesas_Extras_Percentual, false);
            objSP.Adicionar_Parametro("@sebu_tall_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_tall_fkey), false);
            // Condicao_Pagamento_Recalcular defaults to true, so a new budget sends true unless
            // the flag is cleared. The custom payment description is sent even when empty.
            objSP.Adicionar_Parametro("@sebu_tall_reca", System.Data.SqlDbType.Bit, Condicao_Pagamento_Recalcular, false);
            objSP.Adicionar_Parametro("@sebu_nome_pgto", System.Data.SqlDbType.VarChar, Condicao_Pagamento_Personalizada, false);
            // Account, financial movement type, flow classification and cash-flow account are
            // optional keys: a blank value goes to NULL.
            objSP.Adicionar_Parametro("@sebu_acco_fkey", System.Data.SqlDbType.Char, _Nulo(Conta_ID), false);
            objSP.Adicionar_Parametro("@sebu_mofi_fkey", System.Data.SqlDbType.Char, _Nulo(Tipo_Movimento_Financeiro_ID), false);
            objSP.Adicionar_Parametro("@sebu_foac_fkey", System.Data.SqlDbType.Char, _Nulo(Conta_Fluxo_ID), false);
            objSP.Adicionar_Parametro("@sebu_cafl_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_cafl_fkey), false);
            objSP.Adicionar_Parametro("@sebu_fina_perc", System.Data.SqlDbType.Decimal, Financeiro_Percentual, false);
            // Carrier and redispatch carrier are optional. The freight code (carr_paid) is sent as
            // is, and the transport profile uses its int sentinel for NULL.
            objSP.Adicionar_Parametro("@sebu_carr_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_carr_fkey), false);
            objSP.Adicionar_Parametro("@sebu_carr_paid", System.Data.SqlDbType.Char, mySebu_carr_paid, false);
            objSP.Adicionar_Parametro("@sebu_redespacho_carr_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_redespacho_carr_fkey), false);
            objSP.Adicionar_Parametro("@sebu_ptran_id", System.Data.SqlDbType.Int, _Nulo(mySebu_ptran_id), false);
            // The plate is sent as is, while the plate state becomes NULL when blank.
            objSP.Adicionar_Parametro("@sebu_carr_placa", System.Data.SqlDbType.Char, Transporte_Veiculo_Placa, false);
            objSP.Adicionar_Parametro("@sebu_carr_placa_uf", System.Data.SqlDbType.Char, _Nulo(Transporte_Veiculo_Placa_UF), false);
            // Carrier address fields go as raw strings, so empty values are stored as empty
            // strings. This includes the carrier's CPF/CNPJ, which, unlike the delivery one, is
            // not passed through Limpar_CNPJ_CPF.
            objSP.Adicionar_Parametro("@sebu_carr_adrr", System.Data.SqlDbType.VarChar, Transportadora_Endereco_Logradouro, false);
            objSP.Adicionar_Parametro("@sebu_carr_numb", System.Data.SqlDbType.Char, Transportadora_Endereco_Numero, false);
            objSP.Adicionar_Parametro("@sebu_carr_comp", System.Data.SqlDbType.VarChar, Transportadora_Endereco_Complemento, false);
            objSP.Adicionar_Parametro("@sebu_carr_zip", System.Data.SqlDbType.Char, Transportadora_Endereco_CEP, false);
            objSP.Adicionar_Parametro("@sebu_carr_neib", System.Data.SqlDbType.VarChar, Transportadora_Endereco_Bairro, false);
            objSP.Adicionar_Parametro("@sebu_carr_city", System.Data.SqlDbType.VarChar, Transportadora_Endereco_Cidade, false);
            objSP.Adicionar_Parametro("@sebu_carr_stat", System.Data.SqlDbType.Char, Transportadora_Endereco_UF, false);
            objSP.Adicionar_Parametro("@sebu_carr_docu_01", System.Data.SqlDbType.VarChar, Transportadora_Endereco_CPF_CNPJ, false);
            objSP.Adicionar_Parametro("@sebu_carr_docu_02", System.Data.SqlDbType.VarChar, Transportadora_Endereco_IE, false);
            // Transport quantity and weights are Decimal. On load they are the only decimals read
            // through _Pegar_Decimal, so NULL columns come back as zero.
            objSP.Adicionar_Parametro("@sebu_carr_qty", System.Data.SqlDbType.Decimal, Transporte_Quantidade, false);
            objSP.Adicionar_Parametro("@sebu_carr_espe", System.Data.SqlDbType.VarChar, Transporte_Especie, false);
            objSP.Adicionar_Parametro("@sebu_carr_marc", System.Data.SqlDbType.VarChar, Transporte_Marca, false);
            objSP.Adicionar_Parametro("@sebu_carr_nume", System.Data.SqlDbType.VarChar, Transporte_Numeros, false);
            objSP.Adicionar_Parametro("@sebu_carr_peso_brut", System.Data.SqlDbType.Decimal, Transporte_Peso_Bruto, false);
            objSP.Adicionar_Parametro("@sebu_carr_peso_liqu", System.Data.SqlDbType.Decimal, Transporte_Peso_Liquido, false);
            objSP.Adicionar_Parametro("@sebu_carr_memo", System.Data.SqlDbType.VarChar, Transporte_Obs_Frete, false);
            objSP.Adicionar_Parametro("@sebu_cust_retira", System.Data.SqlDbType.Bit, Transporte_Cliente_Retira_EX_Works, false);
            // Delivery address fields are sent as raw strings. The property name
            // Entrega_Endereco_Compplemento is used as it stands for the complement.
            objSP.Adicionar_Parametro("@sebu_cust_deli_adrr", System.Data.SqlDbType.VarChar, Entrega_Endereco_Logradouro, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_numb", System.Data.SqlDbType.VarChar, Entrega_Endereco_Numero, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_comp", System.Data.SqlDbType.VarChar, Entrega_Endereco_Compplemento, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_zip", System.Data.SqlDbType.VarChar, Entrega_Endereco_CEP, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_neib", System.Data.SqlDbType.VarChar, Entrega_Endereco_Bairro, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_city", System.Data.SqlDbType.VarChar, Entrega_Endereco_Cidade, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_stat", System.Data.SqlDbType.Char, Entrega_Endereco_UF, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_coun", System.Data.SqlDbType.VarChar, Entrega_Endereco_Pais, false);
            // Of all the document fields, only the delivery CPF/CNPJ goes through
            // CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF before being sent. On load, the stored
            // value is assigned back unchanged.
            objSP.Adicionar_Parametro("@sebu_cust_deli_cpf_cnpj", System.Data.SqlDbType.VarChar, CALTARIX.Funcoes.Documentos.Limpar_CNPJ_CPF(Entrega_Endereco_CPF_CNPJ), false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_entrega_xml", System.Data.SqlDbType.Bit, Entrega_Endereco_Envia_XML, false);
            objSP.Adicionar_Parametro("@sebu_cust_deli_ident", System.Data.SqlDbType.VarChar, Entrega_Endereco_Identificacao, false);
            // Consumer name and phone become NULL when blank. Contacts and the client reference
            // below are sent as raw strings.
            objSP.Adicionar_Parametro("@sebu_cust_desc", System.Data.SqlDbType.VarChar, _Nulo(Cliente_Consumidor_Nome), false);
            objSP.Adicionar_Parametro("@sebu_cust_phon", System.Data.SqlDbType.VarChar, _Nulo(Cliente_Consumidor_Telefone), false);
            objSP.Adicionar_Parametro("@sebu_contato_cliente", System.Data.SqlDbType.VarChar, Contato_Cliente, false);
            objSP.Adicionar_Parametro("@sebu_contato_interno", System.Data.SqlDbType.VarChar, Contato_Interno, false);
            objSP.Adicionar_Parametro("@sebu_orca_refe", System.Data.SqlDbType.VarChar, Referencia_Cliente, false);
            // An empty online order number is stored as NULL. Existe_Pedido_Internet searches by
            // this column.
            objSP.Adicionar_Parametro("@sebu_pedido_internet_id", System.Data.SqlDbType.VarChar, _Nulo(Numero_Pedido_Internet), false);
            // All observation texts are sent as they are, empty strings included.
            objSP.Adicionar_Parametro("@sebu_memo", System.Data.SqlDbType.VarChar, Observacoes, false);
            objSP.Adicionar_Parametro("@sebu_memo_interno", System.Data.SqlDbType.VarChar, Observacoes_Internas, false);
            objSP.Adicionar_Parametro("@sebu_memo_op", System.Data.SqlDbType.VarChar, Observacoes_Ordem_Producao, false);
            objSP.Adicionar_Parametro("@sebu_memo_icms", System.Data.SqlDbType.VarChar, Observacoes_ICMS, false);
            objSP.Adicionar_Parametro("@sebu_memo_ipi", System.Data.SqlDbType.VarChar, Observacoes_IPI, false);
            objSP.Adicionar_Parametro("@sebu_local_retirada", System.Data.SqlDbType.VarChar, Observacoes_Local_Retirada, false);
            objSP.Adicionar_Parametro("@sebu_prazo_entrega", System.Data.SqlDbType.VarChar, Observacoes_Prazo_Entrega, false);
            objSP.Adicionar_Parametro("@sebu_certificado", System.Data.SqlDbType.VarChar, Observacoes_Certificado_Qualidade, false);
            objSP.Adicionar_Parametro("@sebu_embalagem", System.Data.SqlDbType.VarChar, Observacoes_Embalagem, false);
            objSP.Adicionar_Parametro("@sebu_garantia", System.Data.SqlDbType.VarChar, Observacoes_Garantia, false);
            objSP.Adicionar_Parametro("@sebu_validade", System.Data.SqlDbType.VarChar, Observacoes_Validade, false);
            // Print flags. ICMS-included printing defaults to true and IPI-included printing to
            // false.
            objSP.Adicionar_Parametro("@sebu_print_icms_incluso", System.Data.SqlDbType.Bit, Imprimir_Unitario_ICMS_Incluso, false);
            objSP.Adicionar_Parametro("@sebu_print_ipi_incluso", System.Data.SqlDbType.Bit, Imprimir_Unitario_IPI_Incluso, false);
            // Order type, channel and points beneficiary are optional keys sent as NULL when
            // blank.
            objSP.Adicionar_Parametro("@sebu_sopo_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_sopo_fkey), false);
            objSP.Adicionar_Parametro("@sebu_cana_fkey", System.Data.SqlDbType.Char, _Nulo(mySebu_cana_fkey), false);
            objSP.Adicionar_Parametro("@sebu_pobe_fkey", System.Data.SqlDbType.Char, _Nulo(Pontuacao_Beneficiario_ID), false);
            // Customer address and CRM association use int.MinValue for no value, which _Nulo(int)
            // sends as NULL; _Carregar_Campos maps NULL back to the sentinel.
            objSP.Adicionar_Parametro("@sebu_clend_id", System.Data.SqlDbType.Int, _Nulo(Cliente_Endereco_ID), false);
            objSP.Adicionar_Parametro("@sebu_crass_id", System.Data.SqlDbType.Int, _Nulo(CRM_Associacao_ID), false);
            // The string keys are converted to int here. A blank value gives DBNull, and
            // non-numeric text throws FormatException.
            objSP.Adicionar_Parametro("@sebu_cpfpz_id", System.Data.SqlDbType.Int, CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_cpfpz_id) ? DBNull.Value : (object)Convert.ToInt32(mySebu_cpfpz_id), false);
            objSP.Adicionar_Parametro("@sebu_cpfpb_id", System.Data.SqlDbType.Int, CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_cpfpb_id) ? DBNull.Value : (object)Convert.ToInt32(mySebu_cpfpb_id), false);            
            // Free numeric fields are nullable, so null is sent as DBNull and a value is boxed as
            // decimal.
            objSP.Adicionar_Parametro("@sebu_joke_numeric_01", System.Data.SqlDbType.Decimal, Campo_Livre_Numerico_01.HasValue ? (object)Campo_Livre_Numerico_01.Value : DBNull.Value, false);
            objSP.Adicionar_Parametro("@sebu_joke_numeric_02", System.Data.SqlDbType.Decimal, Campo_Livre_Numerico_02.HasValue ? (object)Campo_Livre_Numerico_02.Value : DBNull.Value, false);
        }
        /// <summary>
        /// Reads a possibly missing decimal as zero. Example: DBNull gives 0 and 12.5 gives 12.5.
        /// Only the transport quantity and weights use it; every other decimal column is read with
        /// Convert.ToDecimal, which throws InvalidCastException on DBNull.
        /// </summary>
        private static decimal _Pegar_Decimal(object valor)
        {
            if (valor == null || valor.Equals(System.DBNull.Value))
            {
                return decimal.Zero;
            }
            else
            {
                return Convert.ToDecimal(valor);
            }
        }
        /// <summary>
        /// Blank means null, empty or whitespace only. Example: "  " gives DBNull.Value, while "A1"
        /// is returned unchanged and untrimmed.
        /// </summary>
        private static object _Nulo(string valor)
        {
            if (!CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(valor))
            {
                return valor;
            }
            else
            {
                return System.DBNull.Value;
            }
        }
        /// <summary>
        /// int.MinValue is the unset marker across this class. Example: int.MinValue gives
        /// DBNull.Value, while 0 and negative values other than the sentinel are sent as they are.
        /// </summary>
        private static object _Nulo(int valor)
        {
            if (valor != int.MinValue)
            {
                return valor;
            }
            else
            {
                return System.DBNull.Value;
            }
        }
        /// <summary>
        /// DateTime.MinValue is the unset marker for dates. Any other value, however early, is sent
        /// as is.
        /// </summary>
        private static object _Nulo(DateTime valor)
        {
            if (valor != DateTime.MinValue)
            {
                return valor;
            }
            else
            {
                return System.DBNull.Value;
            }
        }
        /// <summary>
        /// Carregar de em banco de dados
        /// </summary>
        /// <returns>Retorna se foi possível carregar com sucesso do Banco de Dados</returns>
        public bool Carregar()
        {
            // At least one key is required. Missing both raises a translated CampoNaoPreenchido
            // error before any database work.
            if (string.IsNullOrWhiteSpace(Pkey) && ID == int.MinValue)
            {
                // erro de campo não preenchido
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID ou Pkey"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Carregar_ID");
            // ID wins when both keys are present. Example: ID 15 with any Pkey loads row 15. With
            // ID unset, the Pkey is parsed as a GUID, and malformed text throws FormatException
            // before the query.
            if (ID != int.MinValue)
            {
                objSP.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, DBNull.Value, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@sebu_id", System.Data.SqlDbType.Int, DBNull.Value, false);
                objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Pkey), false);
            }
            try
            {
                //faz o select em banco de dados
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.D3_DataSet);
            }
            catch (Exception e)
            {
                // chama a area de erros
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // When no row matches, the fields are left exactly as they were and false is returned.
            // Only a found row overwrites the object.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is disposed once the fields have been copied out and the return value
            // computed.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        /// <summary>
        /// Carregar Campos a partir de um DataSet
        /// </summary>
        /// <param name="dsQry">Recebe o resultado de um Select para carregar os campos em memória</param>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Only the first row is used. DataRow.ToString on DBNull gives an empty string, so
            // string fields tolerate NULL. Convert.ToInt32, ToDecimal, ToBoolean and ToDateTime on
            // DBNull throw InvalidCastException, so every column read that way must be non-NULL.
            System.Data.DataRow dr = dsQry.Tables[0].Rows[0];
            ID = Convert.ToInt32(dr["sebu_id"]);
            Pkey = dr["sebu_pkey"].ToString();
            // Emission date is converted directly, so a NULL throws here. The other dates go
            // through _Pegar_Data.
            Data_Emissao = Convert.ToDateTime(dr["sebu_regi_date"]);
            Data_Solicitacao = _Pegar_Data(dr["sebu_data_solicitacao"]);
            Numero = dr["sebu_docu_numb"].ToString();
            Contato_Cliente = dr["sebu_contato_cliente"].ToString();
            Contato_Interno = dr["sebu_contato_interno"].ToString();
            // Valor_IPI is only loaded; the save never sends it.
            Valor_IPI = Convert.ToDecimal(dr["sebu_ipi_valo"]);
            Valor_Despesas_Acessorias = Convert.ToDecimal(dr["sebu_desp_acce"]);
            Valor_Frete = Convert.ToDecimal(dr["sebu_carr_valo"]);
            Valor_Seguro = Convert.ToDecimal(dr["sebu_seguro_valo"]);
            Desconto_Percentual = Convert.ToDecimal(dr["sebu_disc_perc"]);
            Desconto_Valor  = Convert.ToDecimal(dr["sebu_disc_valo"]);
            Valor_Total = Convert.ToDecimal(dr["sebu_valu"]);
            Observacoes = dr["sebu_memo"].ToString();
            Observacoes_Internas = dr["sebu_memo_interno"].ToString();
            Observacoes_Ordem_Producao = dr["sebu_memo_op"].ToString();
            Observacoes_Local_Retirada = dr["sebu_local_retirada"].ToString();
            Observacoes_ICMS = dr["sebu_memo_icms"].ToString();
            Observacoes_IPI = dr["sebu_memo_ipi"].ToString();
            Observacoes_Embalagem = dr["sebu_embalagem"].ToString();
            Observacoes_Garantia = dr["sebu_garantia"].ToString();
            Observacoes_Comissao = dr["sebu_comissao_memo"].ToString();
            Observacoes_Certificado_Qualidade = dr["sebu_certificado"].ToString();
            Observacoes_Prazo_Entrega = dr["sebu_prazo_entrega"].ToString();
            Observacoes_Validade = dr["sebu_validade"].ToString();
            // Booleans are converted directly and need non-NULL columns.
            Imprimir_Unitario_ICMS_Incluso = Convert.ToBoolean(dr["sebu_print_icms_incluso"]);
            Imprimir_Unitario_IPI_Incluso = Convert.ToBoolean(dr["sebu_print_ipi_incluso"]);
            Numero_Pedido_Internet = dr["sebu_pedido_internet_id"].ToString();
            Cliente_Consumidor_Nome = dr["sebu_cust_desc"].ToString();
            Cliente_Consumidor_Telefone = dr["sebu_cust_phon"].ToString();
            Transporte_Veiculo_Placa = dr["sebu_carr_placa"].ToString();
            Transporte_Veiculo_Placa_UF = dr["sebu_carr_placa_uf"].ToString();
            // Quantity and weights are the NULL-tolerant decimals.
            Transporte_Quantidade = _Pegar_Decimal(dr["sebu_carr_qty"]);
            Transporte_Especie = dr["sebu_carr_espe"].ToString();
            Transporte_Marca = dr["sebu_carr_marc"].ToString();
            Transporte_Numeros = dr["sebu_carr_nume"].ToString();
            Transporte_Peso_Bruto = _Pegar_Decimal(dr["sebu_carr_peso_brut"]);
            Transporte_Peso_Liquido = _Pegar_Decimal(dr["sebu_carr_peso_liqu"]);
            Transporte_Obs_Frete = dr["sebu_carr_memo"].ToString();
            Transporte_Cliente_Retira_EX_Works = Convert.ToBoolean(dr["sebu_cust_retira"]);
            Transportadora_Endereco_Logradouro = dr["sebu_carr_adrr"].ToString();
            // Char columns used as codes are trimmed, number and state here, removing padding that
            // fixed-width columns can add. The surrounding text fields keep their value as read.
            Transportadora_Endereco_Numero  = dr["sebu_carr_numb"].ToString().Trim();
            Transportadora_Endereco_Complemento = dr["sebu_carr_comp"].ToString();
            Transportadora_Endereco_CEP = dr["sebu_carr_zip"].ToString(); 
            Transportadora_Endereco_Bairro = dr["sebu_carr_neib"].ToString();
            Transportadora_Endereco_Cidade = dr["sebu_carr_city"].ToString();
            Transportadora_Endereco_UF = dr["sebu_carr_stat"].ToString().Trim();
            Transportadora_Endereco_CPF_CNPJ = dr["sebu_carr_docu_01"].ToString();
            Transportadora_Endereco_IE = dr["sebu_carr_docu_02"].ToString();
            Entrega_Endereco_Logradouro = dr["sebu_cust_deli_adrr"].ToString();
            Entrega_Endereco_Numero = dr["sebu_cust_deli_numb"].ToString();
            Entrega_Endereco_Compplemento = dr["sebu_cust_deli_comp"].ToString();
            Entrega_Endereco_CEP = dr["sebu_cust_deli_zip"].ToString();
            Entrega_Endereco_Bairro = dr["sebu_cust_deli_neib"].ToString();
            Entrega_Endereco_Cidade = dr["sebu_cust_deli_city"].ToString();
            Entrega_Endereco_UF = dr["sebu_cust_deli_stat"].ToString();
            Entrega_Endereco_Pais = dr["sebu_cust_deli_coun"].ToString();
            Referencia_Cliente = dr["sebu_orca_refe"].ToString();
            Frete_Valor_Moeda_Estrangeira = Convert.ToDecimal(dr["sebu_carr_valo_moeda_estrangeira"]);
            Despesa_Acessoria_Valor_Moeda_Estrangeira = Convert.ToDecimal(dr["sebu_desp_acce_moeda_estrangeira"]);
            Seguro_Valor_Moeda_Estrangeira = Convert.ToDecimal(dr["sebu_seguro_moeda_estrangeira"]);
            Comissao_Aliquota_V1 = Convert.ToDecimal(dr["sebu_sell_1_comissao_perc"]);
            Comissao_Aliquota_V2 = Convert.ToDecimal(dr["sebu_sell_2_comissao_perc"]);
            Comissao_Aliquota_V3 = Convert.ToDecimal(dr["sebu_sell_3_comissao_perc"]);
            Comissao_Aliquota_V4 = Convert.ToDecimal(dr["sebu_sell_4_comissao_perc"]);
            Comissao_Participacao_V1 = Convert.ToDecimal(dr["sebu_sell_1_participacao_perc"]);
            Comissao_Participacao_V2 = Convert.ToDecimal(dr["sebu_sell_2_participacao_perc"]);
            Comissao_Participacao_V3 = Convert.ToDecimal(dr["sebu_sell_3_participacao_perc"]);
            Comissao_Participacao_V4 = Convert.ToDecimal(dr["sebu_sell_4_participacao_perc"]);
            Comissao_Base_Percentual_V1 = Convert.ToDecimal(dr["sebu_cust_comissao_base_perc"]);
            Comissao_Base_Percentual_V2 = Convert.ToDecimal(dr["sebu_cust_comissao_base_perc_v2"]);
            Comissao_Base_Percentual_V3 = Convert.ToDecimal(dr["sebu_cust_comissao_base_perc_v3"]);
            Comissao_Base_Percentual_V4 = Convert.ToDecimal(dr["sebu_cust_comissao_base_perc_v4"]);
            Emitente_Comissao_Percentual = Convert.ToDecimal(dr["sebu_emitente_comissao_percentual"]);
            Comissao_Despesas_Extras_Percentual = Convert.ToDecimal(dr["sebu_jo01"]);
            Condicao_Pagamento_Recalcular = Convert.ToBoolean(dr["sebu_tall_reca"]);
            Condicao_Pagamento_Personalizada = dr["sebu_nome_pgto"].ToString();
            Financeiro_Percentual = Convert.ToDecimal(dr["sebu_fina_perc"]);
            // Financial keys are trimmed, so _Nulo sees an empty string for a padded blank value
            // and sends NULL again on save.
            Conta_ID = dr["sebu_acco_fkey"].ToString().Trim();
            Tipo_Movimento_Financeiro_ID = dr["sebu_mofi_fkey"].ToString().Trim();
            Conta_Fluxo_ID = dr["sebu_foac_fkey"].ToString().Trim();
            Data_Faturamento_Programado = _Pegar_Data(dr["sebu_data_fat_programado"]);
            Entrega_Endereco_CPF_CNPJ = dr["sebu_cust_deli_cpf_cnpj"].ToString();
            Entrega_Endereco_Envia_XML = Convert.ToBoolean(dr["sebu_cust_deli_entrega_xml"]);
            Entrega_Endereco_Identificacao = dr["sebu_cust_deli_ident"].ToString();
            Filial_Secundaria_ID = dr["sebu_site_2"].ToString().Trim();
            Cliente_Potencial_ID = dr["sebu_cupo_fkey"].ToString().Trim();
            Pontuacao_Beneficiario_ID = dr["sebu_pobe_fkey"].ToString().Trim();
            // Nullable integer columns map NULL to int.MinValue, the same marker _Nulo(int) turns
            // back into NULL.
            Cliente_Endereco_ID = !dr["sebu_clend_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["sebu_clend_id"]) : int.MinValue;
            CRM_Associacao_ID = !dr["sebu_crass_id"].Equals(DBNull.Value) ? Convert.ToInt32(dr["sebu_crass_id"]) : int.MinValue;
            // Free numeric fields map NULL to a null decimal? rather than zero.
            Campo_Livre_Numerico_01 = dr["sebu_joke_numeric_01"].Equals(DBNull.Value) ? default(decimal?) : Convert.ToDecimal(dr["sebu_joke_numeric_01"]);
            Campo_Livre_Numerico_02 = dr["sebu_joke_numeric_02"].Equals(DBNull.Value) ? default(decimal?) : Convert.ToDecimal(dr["sebu_joke_numeric_02"]);
            // Fields with private setters are filled only here, or reset by Preparar_Copia. The
            // save never sends them, so they always reflect the last load.
            Empresa_ID = dr["sebu_ente"].ToString().Trim();
            Situacao = Convert.ToInt32(dr["sebu_stat"]);
            Aprovado = Convert.ToBoolean(dr["sebu_aprovado"]);
            Impresso = Convert.ToBoolean(dr["sebu_impresso"]);
            // Confirmation, creation and change dates go through _Pegar_Data, so a NULL or any
            // year up to 1900 becomes DateTime.MinValue.
            Confirmacao_Data = _Pegar_Data(dr["sebu_confirmacao_data"]);
            Confirmacao_Observacoes = dr["sebu_confirmacao_memo"].ToString();
            // Creator key is trimmed, and its cached user is dropped so that Usuario_Criacao
            // reloads for the new key.
            Usuario_Criacao_ID = dr["sebu_owne_cuse_fkey"].ToString().Trim();
            myUsuario_Criacao = null;
            Data_Criacao = _Pegar_Data(dr["sebu_owne_date_time"]);
            Data_Ultima_Alteracao = _Pegar_Data(dr["sebu_upda_date_time"]);
            // Session and origin columns go through _Pegar_Sessao. A result set that lacks these
            // columns still loads, giving int.MinValue.
            Sessao_Criacao_ID = _Pegar_Sessao(dr,"sebu_criacao_sessa_id");
            Sessao_Alteracao_ID = _Pegar_Sessao(dr, "sebu_alteracao_sessa_id");
            Origem_ID = _Pegar_Sessao(dr, "sebu_origem_id");
            SAC_Campanha_Evento_ID = dr["sebu_sacce_id"].ToString();
            Filial_Faturamento_ID = dr["sebu_filial_faturamento"].ToString().Trim();
            // From here on, each key is assigned and its cached object is set to null right after.
            // The lazy getter then loads the object that belongs to the new key instead of
            // returning one left over from before. A new key field needs the same pair.
            mySebu_bupo_fkey = dr["sebu_bupo_fkey"].ToString().Trim();
            myPosicao_Orcamento = null;
            mySebu_emitente_comissao_cust_fkey = dr["sebu_emitente_comissao_cust_fkey"].ToString().Trim();
            myCliente_Emitente_Comissao = null;
            mySebu_redespacho_carr_fkey = dr["sebu_redespacho_carr_fkey"].ToString().Trim();
            myRedespacho = null;
            // These keys are stored without Trim, so any padding in the column stays in the key
            // that the getters use and that the save sends back.
            mySebu_efet_fkey = dr["sebu_sell_efet_fkey"].ToString();
            myVendedor_Emitente = null;
            mySebu_Cust_Fkey = dr["sebu_cust_fkey"].ToString();
            myCliente = null;
            mySebu_final_cust_fkey = dr["sebu_final_cust_fkey"].ToString();
            myCliente_Final_Indireto = null;
            mySebu_carr_fkey = dr["sebu_carr_fkey"].ToString();
            myTransportadora = null;
            mySebu_Sell_Fkey = dr["sebu_sell_fkey"].ToString();
            myVendedor_1 = null;
            mySebu_Sell2_Fkey = dr["sebu_sell2_fkey"].ToString();
            myVendedor_2 = null;
            mySebu_Sell3_Fkey = dr["sebu_sell3_fkey"].ToString();
            myVendedor_3 = null;
            mySebu_Sell4_Fkey = dr["sebu_sell4_fkey"].ToString();
            myVendedor_4 = null;
            mySebu_Site = dr["sebu_site"].ToString();
            myFilial = null;
            mySebu_Moty_Fkey = dr["sebu_moty_fkey"].ToString();
            myTipo_Movimento = null;
            mySebu_carr_paid = dr["sebu_carr_paid"].ToString();
            mySPED_Tipo_Frete = null;
            mySebu_cafl_fkey = dr["sebu_cafl_fkey"].ToString();
            myConta_Fluxo_Caixa = null;
            mySebu_tall_fkey = dr["sebu_tall_fkey"].ToString();
            myCondicao_Pagamento = null;
            mySebu_seri = dr["sebu_seri"].ToString();
            mySerie_Fiscal = null;
            mySebu_mone_fkey = dr["sebu_mone_fkey"].ToString();
            myMoeda_Estrangeira = null;
            mySebu_cuse_fkey = dr["sebu_cuse_fkey"].ToString();
            myUsuario_Ultima_Alteracao = null;
            mySebu_cana_fkey = dr["sebu_cana_fkey"].ToString();
            myCRM_Canal_Relacionamento = null;
            mySebu_sopo_fkey = dr["sebu_sopo_fkey"].ToString();
            myTipo_Pedido_Venda = null;
            // The int columns are kept as text: NULL becomes "", which saves as NULL again, and a
            // number becomes its digits, which Convert.ToInt32 reads back on save.
            mySebu_cpfpz_id = dr["sebu_cpfpz_id"].ToString();
            myCRM_Previsao_Fechamento_Prazo = null;
            mySebu_cpfpb_id = dr["sebu_cpfpb_id"].ToString();
            myCRM_Previsao_Fechamento_Probabilidade = null;
            mySebu_revisao_anterior = dr["sebu_revisao_anterior"].ToString();
            myRevisao_Anterior = null;
            mySebu_revisao_proxima = dr["sebu_revisao_proxima"].ToString();
            myRevisao_Proxima = null;
            // Transport profile is mapped from NULL to int.MinValue, the marker that both
            // Perfil_Transporte and _Nulo(int) test.
            if (!dr["sebu_ptran_id"].Equals(DBNull.Value))
            {
                mySebu_ptran_id = Convert.ToInt32(dr["sebu_ptran_id"]);
            }
            else
            {
                mySebu_ptran_id = int.MinValue;
            }
            myPerfil_Transporte = null;
            // The loaded flag is set last, after every field has been assigned.
            myCarregado = true;
        }
        /// <summary>
        /// Pega a data da linha e retorna o valor formatado (somente data)
        /// </summary>
        /// <param name="valor">linha que contém o valor nullo ou Datetime</param>
        /// <returns></returns>
        private static DateTime _Pegar_Data(object valor)
        {
            // Null or DBNull gives DateTime.MinValue. A real date is kept only if its year is
            // after 1900. Example: a year-1900 value becomes DateTime.MinValue, while the first
            // day of 1901 is kept.
            if (valor == null || valor.Equals(DBNull.Value))
            {
                return DateTime.MinValue;
            }
            else
            {
                DateTime dtData = Convert.ToDateTime(valor);
                if (dtData.Year > 1900)
                {
                    return dtData;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
        }
        /// <summary>
        /// Reads an optional integer column by name. Example: a missing column or a NULL gives
        /// int.MinValue, and 8 gives 8. It is also used for sebu_origem_id, which is not a session.
        /// </summary>
        private static int _Pegar_Sessao(System.Data.DataRow dr, string sColuna)
        {
            if (!dr.Table.Columns.Contains(sColuna) || dr[sColuna].Equals(DBNull.Value))
            {
                return int.MinValue;
            }
            else
            {
                return System.Convert.ToInt32(dr[sColuna]);
            }
        }
        #endregion

        #region "Métodos Próprios"
        /// <summary>
        /// Checa se é necessário importar o pedido do cliente (da loja virtual/API)
        /// </summary>
        /// <returns>Retorna true se já existe o pedido da loja virtual em banco de dados</returns>
        public bool Existe_Pedido_Internet()
        {
            // Needs the online order number, and raises a translated CampoNaoPreenchido error when
            // it is blank.
            if (string.IsNullOrWhiteSpace(Numero_Pedido_Internet))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("CPF/CNPJ"));
            }
            // OPERAÇÕES ATOMATIZADAS
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsOrcamento_Existe_Pedido_Internet");
            // Looks the budget up by the online order number alone.
            objSP.Adicionar_Parametro("@sebu_pedido_internet_id", System.Data.SqlDbType.VarChar, Numero_Pedido_Internet, false);

            try
            {
                //faz o select em banco de dados
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.D3_DataSet);
            }
            catch (Exception e)
            {
                // chama a area de erros
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
            // On a match, only Pkey is set; nothing else is loaded. Because Carregar prefers ID, a
            // following Carregar uses this Pkey only while ID is still int.MinValue.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                Pkey = objSP.Retorno_DataSet.Tables[0].Rows[0]["sebu_pkey"].ToString();
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The result set is disposed. True means at least one row carries this order number.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;

        }
        /// <summary>
        /// Atualiza o atributo posição dentro do Orçamento
        /// </summary>
        /// <param name="objConexao">Informa a conexao que será utilizada</param>
        /// <param name="sID">Informa o ID Pkey do orçamento (char ou Guid)</param>
        /// <param name="objPosicao">informa o objeto que será atualizado da posição de orçamento</param>
        public static void Atualizar_Posicao_Orcamento(ConexaoSqlClient objConexao, string sID, clsPosicao_Orcamento objPosicao)
        {
            // OPERAÇÕES ATOMATIZADAS
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Atualizar_Posicao_Orcamento");
            // Writes a position straight to the row identified by sID, which must be GUID text. It
            // uses the given connection and does not pass through Traduzir_Erro, so exceptions
            // reach the caller as thrown. An already loaded clsOrcamento keeps its old position
            // key and cache until reloaded.
            objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sID), false);
            objSP.Adicionar_Parametro("@bupo_pkey", System.Data.SqlDbType.Char, objPosicao.ID, false);
            objConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Atualiza o atributo CRM Previsão de Fechamento Prazo dentro do Orçamento
        /// </summary>
        /// <param name="objConexao">Informa a conexao que será utilizada</param>
        /// <param name="sID">Informa o ID Pkey do orçamento (char ou Guid)</param>
        /// <param name="objCRM_Previsao_Fechamento_Prazo">informa o objeto que será atualizado do Prazo de Fechamento</param>
        public static void Atualizar_CRM_Previsao_Fechamento_Prazo(ConexaoSqlClient objConexao, string sID, clsCRM_Previsao_Fechamento_Prazo objCRM_Previsao_Fechamento_Prazo)
        {
            // OPERAÇÕES ATOMATIZADAS
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Atualizar_CRM_Previsao_Fechamento_Prazo");
            // Sets the closing-time forecast by the row's GUID on the given connection, with the
            // same rules as Atualizar_Posicao_Orcamento: GUID text is required, errors are not
            // translated, and loaded objects are not refreshed.
            objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sID), false);
            objSP.Adicionar_Parametro("@cpfpz_id", System.Data.SqlDbType.Int, objCRM_Previsao_Fechamento_Prazo.ID, false);
            objConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Atualiza o atributo CRM Previsão de Fechamento Probabilidade dentro do Orçamento
        /// </summary>
        /// <param name="objConexao">Informa a conexao que será utilizada</param>
        /// <param name="sID">Informa o ID Pkey do orçamento (char ou Guid)</param>
        /// <param name="objCRM_Previsao_Fechamento_Probabilidade">informa o objeto que será atualizado da Probabilidade de Fechamento</param>
        public static void Atualizar_CRM_Previsao_Fechamento_Probabilidade(ConexaoSqlClient objConexao, string sID, clsCRM_Previsao_Fechamento_Probabilidade objCRM_Previsao_Fechamento_Probabilidade)
        {
            // OPERAÇÕES ATOMATIZADAS
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrcamento_Atualizar_CRM_Previsao_Fechamento_Probabilidade");
            // Sets the closing-probability forecast by the row's GUID under the same rules.
            // objCRM_Previsao_Fechamento_Probabilidade.ID is sent as an Int parameter.
            objSP.Adicionar_Parametro("@sebu_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(sID), false);
            objSP.Adicionar_Parametro("@cpfpb_id", System.Data.SqlDbType.Int, objCRM_Previsao_Fechamento_Probabilidade.ID, false);
            objConexao.Executar_Stored_Procedure(objSP);
        }
        /// <summary>
        /// Pega o próximo número do orçamento de compra
        /// </summary>
        /// <returns></returns>
        public string Pegar_Proximo_Numero()
        {
            // Tests the myFilial cache, not the Filial getter. A budget that only holds a site key
            // from Carregar, which clears myFilial, fails here unless Filial has been read or
            // assigned first.
            if (myFilial == null)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Filial"));
            }
            else
            {
                // The number comes from clsPedido_Compra.Pegar_Proximo_Numero with this object's
                // connection and filial, not from the static overload below.
                return clsPedido_Compra.Pegar_Proximo_Numero(myConexao, myFilial);
            }
        }
        /// <summary>
        /// Pega o próximo número do orçamento de compra
        /// </summary>
        /// <param name="objConexao">Define a conexão que será utilizada na pesquisa</param>
        /// <param name="objFilial">Estabelece qual a filial do orçamento de compra</param>
        /// <returns></returns>
        public static string Pegar_Proximo_Numero(ConexaoSqlClient objConexao, clsFilial objFilial)
        {
            // OPERAÇÕES ATOMATIZADAS
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPedido_Compra_Pegar_Proximo_Numero");
            // Calls sp_clsPedido_Compra_Pegar_Proximo_Numero with the filial ID as @buyo_site on
            // the given connection. There is no try/catch, so errors are not translated.
            objSP.Adicionar_Parametro("@buyo_site", System.Data.SqlDbType.Char, objFilial.ID, false);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.D3_DataSet);
            // Takes Proximo_Numero from the first row, which assumes the procedure returns at
            // least one row; an empty result throws. The dataset is not disposed here.
            return objSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo_Numero"].ToString();
        }
        #endregion

        #region "Propriedades de Tabelas Filhas"
        /// <summary>
        /// Identificador do cliente comprador (normalmente é a empresa que fechou o pedido)
        /// </summary>
        public string Cliente_ID { get { return mySebu_Cust_Fkey; } }
        /// <summary>
        /// Cache for Cliente. Null means not yet loaded. _Carregar_Campos resets it whenever it
        /// reloads mySebu_Cust_Fkey.
        /// </summary>
        private clsCliente myCliente;
        /// <summary>
        /// Objeto que contém informações do Cliente comprador (normalmente é a empresa que fechou o pedido)
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                // Loads only on first access. This test compares the key with string.Empty
                // exactly, unlike most getters that use IsNullOrWhiteSpace, so a key made only of
                // spaces still triggers a load.
                if (myCliente == null && mySebu_Cust_Fkey != string.Empty)
                {
                    // An open connection is shared, so the customer loads on this object's
                    // connection.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao) { ID = mySebu_Cust_Fkey };
                        myCliente.Carregar();
                    }
                    else
                    {
                        // Otherwise the customer gets its own connection built from the connection
                        // string, loads, and closes that connection afterwards. This object's
                        // connection stays as it was.
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao) { ID = mySebu_Cust_Fkey };
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                // Returns null only when the key is empty. A key that matches no row still returns
                // an object, because the result of Carregar is not checked.
                return myCliente;
            }
            // Needs a non-null value; null raises NullReferenceException when its ID is read. The
            // key is copied once, so a later change to the object's ID is not mirrored into
            // mySebu_Cust_Fkey.
            set { myCliente = value; mySebu_Cust_Fkey = myCliente.ID; }
        }
        /// <summary>
        /// Identificador do cliente que usa o produto (normalmente essa propriedade tem acesso, caso contário, utilize o Cliente (que normalmente é quem compra))
        /// </summary>
        public string Cliente_Final_Indireto_ID { get { return mySebu_final_cust_fkey; } }
        /// <summary>
        /// Cache for the final indirect customer, cleared on load together with
        /// mySebu_final_cust_fkey.
        /// </summary>
        private clsCliente myCliente_Final_Indireto;
        /// <summary>
        /// Objeto que contém informações do Cliente final (normalmente é quem usa a mercadoria, caso contrário, utilize o cliente pois é quem compra)
        /// </summary>
        public clsCliente Cliente_Final_Indireto
        {
            get
            {
                // Same lazy load as Cliente, with the same exact string.Empty test on the key.
                if (myCliente_Final_Indireto == null && mySebu_final_cust_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente_Final_Indireto = new clsCliente(mySessao, myConexao) { ID = mySebu_final_cust_fkey };
                        myCliente_Final_Indireto.Carregar();
                    }
                    else
                    {
                        myCliente_Final_Indireto = new clsCliente(mySessao, myConexao.String_Conexao) { ID = mySebu_final_cust_fkey };
                        myCliente_Final_Indireto.Carregar();
                        myCliente_Final_Indireto.Conexao.Fechar();
                    }
                }
                return myCliente_Final_Indireto;
            }
            // As with Cliente, this setter needs a non-null value and copies its ID once.
            set { myCliente_Final_Indireto = value; mySebu_final_cust_fkey = myCliente_Final_Indireto.ID; }
        }
        /// <summary>
        /// Identificador do cliente transportador da mercadoria
        /// </summary>
        public string Transportadora_ID { get { return mySebu_carr_fkey; } }
        /// <summary>
        /// Cache for the carrier.
        /// </summary>
        private clsTransportadora myTransportadora;
        /// <summary>
        /// Objeto que contém informações do Cliente Transportador da mercadoria
        /// </summary>
        public clsTransportadora Transportadora
        {
            get
            {
                // From here on, the getters skip loading for null, empty or whitespace keys.
                if (myTransportadora == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_carr_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao) { ID = mySebu_carr_fkey };
                        myTransportadora.Carregar();
                    }
                    else
                    {
                        myTransportadora = new clsTransportadora(mySessao, myConexao.String_Conexao) { ID = mySebu_carr_fkey };
                        myTransportadora.Carregar();
                        // The private connection used for this load is closed right after, so
                        // later reads of the carrier's own lazy properties cannot rely on it being
                        // open.
                        myTransportadora.Conexao.Fechar();
                    }
                }
                return myTransportadora;
            }
            // Assigning null is allowed and clears the key, so the next save sends NULL for
            // @sebu_carr_fkey.
            set { myTransportadora = value; if (value != null) { mySebu_carr_fkey = myTransportadora.ID; } else { mySebu_carr_fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do cliente redespacho da mercadoria
        /// </summary>
        public string Redespacho_ID { get { return mySebu_redespacho_carr_fkey; } }
        /// <summary>
        /// Cache for the redispatch carrier, reset on load.
        /// </summary>
        private clsTransportadora myRedespacho;
        /// <summary>
        /// Objeto que contém informações do Cliente Redespacho da mercadoria
        /// </summary>
        public clsTransportadora Redespacho
        {
            get
            {
                // Same lazy pattern as Transportadora, keyed by mySebu_redespacho_carr_fkey.
                if (myRedespacho == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_redespacho_carr_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRedespacho = new clsTransportadora(mySessao, myConexao) { ID = mySebu_redespacho_carr_fkey };
                        myRedespacho.Carregar();
                    }
                    else
                    {
                        myRedespacho = new clsTransportadora(mySessao, myConexao.String_Conexao) { ID = mySebu_redespacho_carr_fkey };
                        myRedespacho.Carregar();
                        myRedespacho.Conexao.Fechar();
                    }
                }
                return myRedespacho;
            }
            // Null clears the key, which the save then sends as NULL.
            set { myRedespacho = value; if (value != null) { mySebu_redespacho_carr_fkey = myRedespacho.ID; } else { mySebu_redespacho_carr_fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do vendedor 1
        /// </summary>
        public string Vendedor_1_ID { get { return mySebu_Sell_Fkey; } }
        /// <summary>
        /// Cache for seller 1. Its key is sent without _Nulo, so clearing this property saves an
        /// empty string, not NULL.
        /// </summary>
        private clsVendedor myVendedor_1;
        /// <summary>
        /// Objeto que contém informações do vendedor 1
        /// </summary>
        public clsVendedor Vendedor_1
        {
            get
            {
                // Loads seller 1 only when its key is not blank.
                if (myVendedor_1 == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_Sell_Fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao) { ID = mySebu_Sell_Fkey };
                        myVendedor_1.Carregar();
                    }
                    else
                    {
                        myVendedor_1 = new clsVendedor(mySessao, myConexao.String_Conexao) { ID = mySebu_Sell_Fkey };
                        myVendedor_1.Carregar();
                        myVendedor_1.Conexao.Fechar();
                    }
                }
                return myVendedor_1;
            }
            set { myVendedor_1 = value; if (value != null) { mySebu_Sell_Fkey = myVendedor_1.ID; } else { mySebu_Sell_Fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do vendedor 2
        /// </summary>
        public string Vendedor_2_ID { get { return mySebu_Sell2_Fkey; } }
        /// <summary>
        /// Cache for seller 2. Sellers 2 to 4 are saved through _Nulo, so clearing them stores
        /// NULL.
        /// </summary>
        private clsVendedor myVendedor_2;
        /// <summary>
        /// Objeto que contém informações do vendedor 2
        /// </summary>
        public clsVendedor Vendedor_2
        {
            get
            {
                // Same lazy load, keyed by mySebu_Sell2_Fkey.
                if (myVendedor_2 == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_Sell2_Fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao) { ID = mySebu_Sell2_Fkey };
                        myVendedor_2.Carregar();
                    }
                    else
                    {
                        myVendedor_2 = new clsVendedor(mySessao, myConexao.String_Conexao) { ID = mySebu_Sell2_Fkey };
                        myVendedor_2.Carregar();
                        myVendedor_2.Conexao.Fechar();
                    }
                }
                return myVendedor_2;
            }
            set { myVendedor_2 = value; if (value != null) { mySebu_Sell2_Fkey = myVendedor_2.ID; } else { mySebu_Sell2_Fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do vendedor 3
        /// </summary>
        public string Vendedor_3_ID { get { return mySebu_Sell3_Fkey; } }
        /// <summary>
        /// Cache for seller 3.
        /// </summary>
        private clsVendedor myVendedor_3;
        /// <summary>
        /// Objeto que contém informações do vendedor 3
        /// </summary>
        public clsVendedor Vendedor_3
        {
            get
            {
                // Same lazy load, keyed by mySebu_Sell3_Fkey.
                if (myVendedor_3 == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_Sell3_Fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao) { ID = mySebu_Sell3_Fkey };
                        myVendedor_3.Carregar();
                    }
                    else
                    {
                        myVendedor_3 = new clsVendedor(mySessao, myConexao.String_Conexao) { ID = mySebu_Sell3_Fkey };
                        myVendedor_3.Carregar();
                        myVendedor_3.Conexao.Fechar();
                    }
                }
                return myVendedor_3;
            }
            set { myVendedor_3 = value; if (value != null) { mySebu_Sell3_Fkey = myVendedor_3.ID; } else { mySebu_Sell3_Fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do vendedor 4
        /// </summary>
        public string Vendedor_4_ID { get { return mySebu_Sell4_Fkey; } }
        /// <summary>
        /// Cache for seller 4.
        /// </summary>
        private clsVendedor myVendedor_4;
        /// <summary>
        /// Objeto que contém informações do vendedor 4
        /// </summary>
        public clsVendedor Vendedor_4
        {
            get
            {
                // Same lazy load, keyed by mySebu_Sell4_Fkey.
                if (myVendedor_4 == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_Sell4_Fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao) { ID = mySebu_Sell4_Fkey };
                        myVendedor_4.Carregar();
                    }
                    else
                    {
                        myVendedor_4 = new clsVendedor(mySessao, myConexao.String_Conexao) { ID = mySebu_Sell4_Fkey };
                        myVendedor_4.Carregar();
                        myVendedor_4.Conexao.Fechar();
                    }
                }
                return myVendedor_4;
            }
            set { myVendedor_4 = value; if (value != null) { mySebu_Sell4_Fkey = myVendedor_4.ID; } else { mySebu_Sell4_Fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do vendedor emitente
        /// </summary>
        public string Vendedor_Emitente_ID { get { return mySebu_efet_fkey; } }
        /// <summary>
        /// Cache for the emitting seller. Like seller 1, its key is sent raw, so a cleared value
        /// saves as an empty string.
        /// </summary>
        private clsVendedor myVendedor_Emitente;
        /// <summary>
        /// Objeto que contém informações do vendedor emitente
        /// </summary>
        public clsVendedor Vendedor_Emitente
        {
            get
            {
                // Same lazy load, keyed by mySebu_efet_fkey.
                if (myVendedor_Emitente == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_efet_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myVendedor_Emitente = new clsVendedor(mySessao, myConexao) { ID = mySebu_efet_fkey };
                        myVendedor_Emitente.Carregar();
                    }
                    else
                    {
                        myVendedor_Emitente = new clsVendedor(mySessao, myConexao.String_Conexao) { ID = mySebu_efet_fkey };
                        myVendedor_Emitente.Carregar();
                        myVendedor_Emitente.Conexao.Fechar();
                    }
                }
                return myVendedor_Emitente;
            }
            set { myVendedor_Emitente = value; if (value != null) { mySebu_efet_fkey = myVendedor_Emitente.ID; } else { mySebu_efet_fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador da filial atendente
        /// </summary>
        public string Filial_ID { get { return mySebu_Site; } }
        /// <summary>
        /// Cache for the filial. The instance Pegar_Proximo_Numero reads this field directly rather
        /// than through the getter.
        /// </summary>
        private clsFilial myFilial;
        /// <summary>
        /// Objeto que contém informações da filial atendente
        /// </summary>
        public clsFilial Filial
        {
            get
            {
                // Loading the filial through this getter also fills the cache that
                // Pegar_Proximo_Numero needs.
                if (myFilial == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_Site))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao) { ID = mySebu_Site };
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao) { ID = mySebu_Site };
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }
                }
                return myFilial;
            }
            // The site key set here is written only by an insert; an update does not send
            // @sebu_site.
            set { myFilial = value; if (value != null) { mySebu_Site = myFilial.ID; } else { mySebu_Site = string.Empty; } }
        }
        /// <summary>
        /// identificador do tipo de movimento
        /// </summary>
        public string Tipo_Movimento_ID { get { return mySebu_Moty_Fkey; } }
        /// <summary>
        /// Cache for the movement type, which is keyed by Pkey rather than ID.
        /// </summary>
        private clsTipo_Movimento myTipo_Movimento;
        /// <summary>
        /// Objeto que contém informação do tipo de movimento
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_Moty_Fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // The child is built with Pkey, so mySebu_Moty_Fkey must hold that type's
                        // Pkey value.
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao) { Pkey = mySebu_Moty_Fkey };
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao) { Pkey = mySebu_Moty_Fkey };
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }
            // The setter copies the Pkey of the given object, keeping the key field in that form.
            set { myTipo_Movimento = value; if (value != null) { mySebu_Moty_Fkey = myTipo_Movimento.Pkey; } else { mySebu_Moty_Fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do último usuário que alterou este orçamento
        /// </summary>
        public string Usuario_Ultima_Alteracao_ID { get { return mySebu_cuse_fkey; } }
        /// <summary>
        /// Cache for the user of the last change. The property is read-only: its key comes only
        /// from the loaded sebu_cuse_fkey, and the save writes myUsuario.ID to that column instead.
        /// </summary>
        private clsUsuario myUsuario_Ultima_Alteracao;
        /// <summary>
        /// Objeto que contém informações do usuário que ultimamente alterou este orçamento
        /// </summary>
        public clsUsuario Usuario_Ultima_Alteracao
        {
            get
            {
                // Same lazy load, keyed by mySebu_cuse_fkey.
                if (myUsuario_Ultima_Alteracao == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_cuse_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUsuario_Ultima_Alteracao = new clsUsuario(mySessao, myConexao) { ID = mySebu_cuse_fkey };
                        myUsuario_Ultima_Alteracao.Carregar();
                    }
                    else
                    {
                        myUsuario_Ultima_Alteracao = new clsUsuario(mySessao, myConexao.String_Conexao) { ID = mySebu_cuse_fkey };
                        myUsuario_Ultima_Alteracao.Carregar();
                        myUsuario_Ultima_Alteracao.Conexao.Fechar();
                    }
                }
                return myUsuario_Ultima_Alteracao;
            }
        }
        /// <summary>
        /// Identificador da série fiscal
        /// </summary>
        public string Serie_Fiscal_ID { get { return mySebu_seri; } }
        /// <summary>
        /// Cache for the fiscal series. Its key is sent as is, so an empty series saves as an empty
        /// string.
        /// </summary>
        private clsSerie_Fiscal mySerie_Fiscal;
        /// <summary>
        /// Objeto que contém informações da série fiscal
        /// </summary>
        public clsSerie_Fiscal Serie_Fiscal
        {
            get
            {
                // Same lazy load, keyed by mySebu_seri.
                if (mySerie_Fiscal == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_seri))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao) { ID = mySebu_seri };
                        mySerie_Fiscal.Carregar();
                    }
                    else
                    {
                        mySerie_Fiscal = new clsSerie_Fiscal(mySessao, myConexao.String_Conexao) { ID = mySebu_seri };
                        mySerie_Fiscal.Carregar();
                        mySerie_Fiscal.Conexao.Fechar();
                    }
                }
                return mySerie_Fiscal;
            }
            set { mySerie_Fiscal = value; if (value != null) { mySebu_seri = mySerie_Fiscal.ID; } else { mySebu_seri = string.Empty; } }
        }
        /// <summary>
        /// Identificador da condição de pagamento
        /// </summary>
        public string Condicao_Pagamento_ID { get { return mySebu_tall_fkey; } }
        private clsCondicao_Pagamento myCondicao_Pagamento;
        /// <summary>
        /// Objeto que contém informações da condição de pagamento
        /// </summary>
        public clsCondicao_Pagamento Condicao_Pagamento
        {
            get
            {
                // Same lazy load, keyed by mySebu_tall_fkey.
                if (myCondicao_Pagamento == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_tall_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao) { ID = mySebu_tall_fkey };
                        myCondicao_Pagamento.Carregar();
                    }
                    else
                    {
                        myCondicao_Pagamento = new clsCondicao_Pagamento(mySessao, myConexao.String_Conexao) { ID = mySebu_tall_fkey };
                        myCondicao_Pagamento.Carregar();
                        myCondicao_Pagamento.Conexao.Fechar();
                    }
                }
                return myCondicao_Pagamento;
            }
            set { myCondicao_Pagamento = value; if (value != null) { mySebu_tall_fkey = myCondicao_Pagamento.ID; } else { mySebu_tall_fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador da conta de resultado
        /// </summary>
        public string Conta_Fluxo_Caixa_ID { get { return mySebu_cafl_fkey; } }
        private clsConta_Fluxo_Caixa myConta_Fluxo_Caixa;
        /// <summary>
        /// Objeto que contém informações da conta de resultado
        /// </summary>
        public clsConta_Fluxo_Caixa Conta_Fluxo_Caixa
        {
            get
            {
                // Same lazy load, keyed by mySebu_cafl_fkey.
                if (myConta_Fluxo_Caixa == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_cafl_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao) { ID = mySebu_cafl_fkey };
                        myConta_Fluxo_Caixa.Carregar();
                    }
                    else
                    {
                        myConta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(mySessao, myConexao.String_Conexao) { ID = mySebu_cafl_fkey };
                        myConta_Fluxo_Caixa.Carregar();
                        myConta_Fluxo_Caixa.Conexao.Fechar();
                    }
                }
                return myConta_Fluxo_Caixa;
            }
            set { myConta_Fluxo_Caixa = value; if (value != null) { mySebu_cafl_fkey = myConta_Fluxo_Caixa.ID; } else { mySebu_cafl_fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do tipo de frete
        /// </summary>
        public string SPED_Tipo_Frete_Sigla { get { return mySebu_carr_paid; } }
        /// <summary>
        /// Cache for the freight type, which is identified by its code (Sigla).
        /// </summary>
        private SPED.clsSPED_Tipo_Frete mySPED_Tipo_Frete;
        /// <summary>
        /// Objeto que contém informações do tipo de frete
        /// </summary>
        public SPED.clsSPED_Tipo_Frete SPED_Tipo_Frete
        {
            get
            {
                if (mySPED_Tipo_Frete == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_carr_paid))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // The child gets the code rather than an ID and is filled through
                        // Carregar_Por_Sigla.
                        mySPED_Tipo_Frete = new SPED.clsSPED_Tipo_Frete(mySessao, myConexao) { Sigla = mySebu_carr_paid };
                        mySPED_Tipo_Frete.Carregar_Por_Sigla();
                    }
                    else
                    {
                        mySPED_Tipo_Frete = new SPED.clsSPED_Tipo_Frete(mySessao, myConexao.String_Conexao) { Sigla = mySebu_carr_paid };
                        mySPED_Tipo_Frete.Carregar_Por_Sigla();
                        mySPED_Tipo_Frete.Conexao.Fechar();
                    }
                }
                return mySPED_Tipo_Frete;
            }
            // The setter stores the object's Sigla, so the key stays a code.
            set { mySPED_Tipo_Frete = value; if (value != null) { mySebu_carr_paid = mySPED_Tipo_Frete.Sigla; } else { mySebu_carr_paid = string.Empty; } }
        }
        /// <summary>
        /// Identificador da moeda estrangeira
        /// </summary>
        public string Moeda_Estrangeira_ID { get { return mySebu_mone_fkey; } }
        /// <summary>
        /// Cache for the foreign currency, keyed by Pkey.
        /// </summary>
        private clsMoeda myMoeda_Estrangeira;
        /// <summary>
        /// Objeto que contém informações da moeda estrangeira
        /// </summary>
        public clsMoeda Moeda_Estrangeira
        {
            get
            {
                if (myMoeda_Estrangeira == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_mone_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // The child is built with Pkey, so mySebu_mone_fkey must hold that
                        // currency's Pkey.
                        myMoeda_Estrangeira = new clsMoeda(mySessao, myConexao) { Pkey = mySebu_mone_fkey };
                        myMoeda_Estrangeira.Carregar();
                    }
                    else
                    {
                        myMoeda_Estrangeira = new clsMoeda(mySessao, myConexao.String_Conexao) { Pkey = mySebu_mone_fkey };
                        myMoeda_Estrangeira.Carregar();
                        myMoeda_Estrangeira.Conexao.Fechar();
                    }
                }
                return myMoeda_Estrangeira;
            }
            // The setter copies the currency's Pkey into the key field.
            set { myMoeda_Estrangeira = value; if (value != null) { mySebu_mone_fkey = myMoeda_Estrangeira.Pkey; } else { mySebu_mone_fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do canal de relacionamento
        /// </summary>
        public string CRM_Canal_Relacionamento_ID { get { return mySebu_cana_fkey; } }
        /// <summary>
        /// Cache for the relationship channel.
        /// </summary>
        private clsCRM_Canal myCRM_Canal_Relacionamento;
        /// <summary>
        /// Objeto que contém informações do canal de relacionamento
        /// </summary>
        public clsCRM_Canal CRM_Canal_Relacionamento
        {
            get
            {
                // Same lazy load, keyed by mySebu_cana_fkey.
                if (myCRM_Canal_Relacionamento == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_cana_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCRM_Canal_Relacionamento = new clsCRM_Canal(mySessao, myConexao) { ID = mySebu_cana_fkey };
                        myCRM_Canal_Relacionamento.Carregar();
                    }
                    else
                    {
                        myCRM_Canal_Relacionamento = new clsCRM_Canal(mySessao, myConexao.String_Conexao) { ID = mySebu_cana_fkey };
                        myCRM_Canal_Relacionamento.Carregar();
                        myCRM_Canal_Relacionamento.Conexao.Fechar();
                    }
                }
                return myCRM_Canal_Relacionamento;
            }
            set { myCRM_Canal_Relacionamento = value; if (value != null) { mySebu_cana_fkey = myCRM_Canal_Relacionamento.ID; } else { mySebu_cana_fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador da revisão anterior
        /// </summary>
        public string Revisao_Anterior_ID { get { return mySebu_revisao_anterior; } }
        /// <summary>
        /// Cache for the previous revision. Preparar_Revisao and Salvar(clsOrcamento) fill it with
        /// a stub holding only a Pkey, which _Salvar_Inserir reads.
        /// </summary>
        private clsOrcamento myRevisao_Anterior;
        /// <summary>
        /// Objeto que contém informações da revisão anterior
        /// </summary>
        public clsOrcamento Revisao_Anterior
        {
            get
            {
                // If the stub is present, the getter returns it unloaded. Only when the cache is
                // null does the getter load the full budget from mySebu_revisao_anterior.
                if (myRevisao_Anterior == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_revisao_anterior))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        // The previous revision is another clsOrcamento, loaded by Pkey. Its own
                        // revision links are themselves lazy, so walking the chain loads one
                        // budget per access.
                        myRevisao_Anterior = new clsOrcamento(mySessao, myConexao) { Pkey = mySebu_revisao_anterior };
                        myRevisao_Anterior.Carregar();
                    }
                    else
                    {
                        myRevisao_Anterior = new clsOrcamento(mySessao, myConexao.String_Conexao) { Pkey = mySebu_revisao_anterior };
                        myRevisao_Anterior.Carregar();
                        myRevisao_Anterior.Conexao.Fechar();
                    }
                }
                return myRevisao_Anterior;
            }
        }
        /// <summary>
        /// Identificador da revisão próxima
        /// </summary>
        public string Revisao_Proxima_ID { get { return mySebu_revisao_proxima; } }
        /// <summary>
        /// Cache for the next revision. Its key is only read from the row, and no method here
        /// writes it.
        /// </summary>
        private clsOrcamento myRevisao_Proxima;
        /// <summary>
        /// Objeto que contém informações do revisão próxima
        /// </summary>
        public clsOrcamento Revisao_Proxima
        {
            get
            {
                // Same lazy load by Pkey, keyed by mySebu_revisao_proxima.
                if (myRevisao_Proxima == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_revisao_proxima))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myRevisao_Proxima = new clsOrcamento(mySessao, myConexao) { Pkey = mySebu_revisao_proxima };
                        myRevisao_Proxima.Carregar();
                    }
                    else
                    {
                        myRevisao_Proxima = new clsOrcamento(mySessao, myConexao.String_Conexao) { Pkey = mySebu_revisao_proxima };
                        myRevisao_Proxima.Carregar();
                        myRevisao_Proxima.Conexao.Fechar();
                    }
                }
                return myRevisao_Proxima;
            }
        }
        /// <summary>
        /// Identificador do tipo de pedido de venda
        /// </summary>
        public string Tipo_Pedido_Venda_ID { get { return mySebu_sopo_fkey; } }
        /// <summary>
        /// Cache for the sales order type.
        /// </summary>
        private clsTipo_Pedido_Venda myTipo_Pedido_Venda;
        /// <summary>
        /// Objeto que contém informações do tipo de pedido
        /// </summary>
        public clsTipo_Pedido_Venda Tipo_Pedido_Venda
        {
            get
            {
                // Same lazy load, keyed by mySebu_sopo_fkey.
                if (myTipo_Pedido_Venda == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_sopo_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Pedido_Venda = new clsTipo_Pedido_Venda(mySessao, myConexao) { ID = mySebu_sopo_fkey };
                        myTipo_Pedido_Venda.Carregar();
                    }
                    else
                    {
                        myTipo_Pedido_Venda = new clsTipo_Pedido_Venda(mySessao, myConexao.String_Conexao) { ID = mySebu_sopo_fkey };
                        myTipo_Pedido_Venda.Carregar();
                        myTipo_Pedido_Venda.Conexao.Fechar();
                    }
                }
                return myTipo_Pedido_Venda;
            }
            set { myTipo_Pedido_Venda = value; if (value != null) { mySebu_sopo_fkey = myTipo_Pedido_Venda.ID; } else { mySebu_sopo_fkey = string.Empty; } }
        }
        /// <summary>
        /// Identificador do CRM Previsao Fechamento Prazo
        /// </summary>
        public string CRM_Previsao_Fechamento_Prazo_ID { get { return mySebu_cpfpz_id; } }
        /// <summary>
        /// Cache for the closing-time forecast. Its key string is passed to the child as its ID.
        /// </summary>
        private clsCRM_Previsao_Fechamento_Prazo myCRM_Previsao_Fechamento_Prazo;
        /// <summary>
        /// Objeto que contém informações do CRM Previsao Fechamento Prazo
        /// </summary>
        public clsCRM_Previsao_Fechamento_Prazo CRM_Previsao_Fechamento_Prazo
        {
            get
            {
                // Same lazy load, keyed by mySebu_cpfpz_id, which must also parse as an int when
                // saved.
                if (myCRM_Previsao_Fechamento_Prazo == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_cpfpz_id))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao) { ID = mySebu_cpfpz_id };
                        myCRM_Previsao_Fechamento_Prazo.Carregar();
                    }
                    else
                    {
                        myCRM_Previsao_Fechamento_Prazo = new clsCRM_Previsao_Fechamento_Prazo(mySessao, myConexao.String_Conexao) { ID = mySebu_cpfpz_id };
                        myCRM_Previsao_Fechamento_Prazo.Carregar();
                        myCRM_Previsao_Fechamento_Prazo.Conexao.Fechar();
                    }
                }
                return myCRM_Previsao_Fechamento_Prazo;
            }
            // The setter copies the child's ID into the string key that the save converts with
            // Convert.ToInt32.
            set { myCRM_Previsao_Fechamento_Prazo = value; if (value != null) { mySebu_cpfpz_id = myCRM_Previsao_Fechamento_Prazo.ID; } else { mySebu_cpfpz_id = string.Empty; } }
        }
        /// <summary>
        /// Identificador do CRM Previsão Fechamento Probabilidade
        /// </summary>
        public string CRM_Previsao_Fechamento_Probabilidade_ID { get { return mySebu_cpfpb_id; } }
        /// <summary>
        /// Cache for the closing-probability forecast.
        /// </summary>
        private clsCRM_Previsao_Fechamento_Probabilidade myCRM_Previsao_Fechamento_Probabilidade;
        /// <summary>
        /// Objeto que contém informações do CRM Previsão Fechamento Probabilidade
        /// </summary>
        public clsCRM_Previsao_Fechamento_Probabilidade CRM_Previsao_Fechamento_Probabilidade
        {
            get
            {
                // Same lazy load, keyed by mySebu_cpfpb_id.
                if (myCRM_Previsao_Fechamento_Probabilidade == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_cpfpb_id))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao) { ID = mySebu_cpfpb_id };
                        myCRM_Previsao_Fechamento_Probabilidade.Carregar();
                    }
                    else
                    {
                        myCRM_Previsao_Fechamento_Probabilidade = new clsCRM_Previsao_Fechamento_Probabilidade(mySessao, myConexao.String_Conexao) { ID = mySebu_cpfpb_id };
                        myCRM_Previsao_Fechamento_Probabilidade.Carregar();
                        myCRM_Previsao_Fechamento_Probabilidade.Conexao.Fechar();
                    }
                }
                return myCRM_Previsao_Fechamento_Probabilidade;
            }
            set { myCRM_Previsao_Fechamento_Probabilidade = value; if (value != null) { mySebu_cpfpb_id = myCRM_Previsao_Fechamento_Probabilidade.ID; } else { mySebu_cpfpb_id = string.Empty; } }
        }
        /// <summary>
        /// Identificador do perfil de transporte
        /// </summary>
        public int Perfil_Transporte_ID { get { return mySebu_ptran_id; } }
        /// <summary>
        /// Cache for the transport profile. Its key is an int, with int.MinValue meaning none.
        /// </summary>
        private clsPerfil_Transporte myPerfil_Transporte;
        /// <summary>
        /// Objeto que contém informações do perfil de transporte
        /// </summary>
        public clsPerfil_Transporte Perfil_Transporte
        {
            get
            {
                // Loads only when the key differs from the int.MinValue sentinel rather than
                // testing for blank text.
                if (myPerfil_Transporte == null && mySebu_ptran_id != int.MinValue)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPerfil_Transporte = new clsPerfil_Transporte(mySessao, myConexao) { ID = mySebu_ptran_id };
                        myPerfil_Transporte.Carregar();
                    }
                    else
                    {
                        myPerfil_Transporte = new clsPerfil_Transporte(mySessao, myConexao.String_Conexao) { ID = mySebu_ptran_id };
                        myPerfil_Transporte.Carregar();
                        myPerfil_Transporte.Conexao.Fechar();
                    }
                }
                return myPerfil_Transporte;
            }
            // Null resets the key to int.MinValue, which the save sends as NULL.
            set { myPerfil_Transporte = value; if (value != null) { mySebu_ptran_id = myPerfil_Transporte.ID; } else { mySebu_ptran_id = int.MinValue; } }
        }
        /// <summary>
        /// Identificador da posição do orçamento
        /// </summary>
        public string Posicao_Orcamento_ID { get { return mySebu_bupo_fkey; } }
        /// <summary>
        /// Cache for the budget position. The property is read-only: the key is set only by loading
        /// and is changed in the database through Atualizar_Posicao_Orcamento.
        /// </summary>
        private clsPosicao_Orcamento myPosicao_Orcamento;
        /// <summary>
        /// Posição do orçamento
        /// </summary>
        public clsPosicao_Orcamento Posicao_Orcamento
        {
            get
            {
                // Same lazy load, keyed by mySebu_bupo_fkey.
                if (myPosicao_Orcamento == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_bupo_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myPosicao_Orcamento = new clsPosicao_Orcamento(mySessao, myConexao) { ID = mySebu_bupo_fkey };
                        myPosicao_Orcamento.Carregar();
                    }
                    else
                    {
                        myPosicao_Orcamento = new clsPosicao_Orcamento(mySessao, myConexao.String_Conexao) { ID = mySebu_bupo_fkey };
                        myPosicao_Orcamento.Carregar();
                        myPosicao_Orcamento.Conexao.Fechar();
                    }
                }
                return myPosicao_Orcamento;
            }
        }
        /// <summary>
        /// Identificador do cliente Emitente da comissão (esse cliente deve existir)
        /// </summary>
        public string Cliente_Emitente_Comissao_ID { get { return mySebu_emitente_comissao_cust_fkey; } }
        /// <summary>
        /// Cache for the client issuing the commission.
        /// </summary>
        private clsCliente myCliente_Emitente_Comissao;
        /// <summary>
        /// Objeto que contém informações do Cliente emitente da comissão
        /// </summary>
        public clsCliente Cliente_Emitente_Comissao
        {
            get
            {
                // Same lazy load, keyed by mySebu_emitente_comissao_cust_fkey.
                if (myCliente_Emitente_Comissao == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(mySebu_emitente_comissao_cust_fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCliente_Emitente_Comissao = new clsCliente(mySessao, myConexao) { ID = mySebu_emitente_comissao_cust_fkey };
                        myCliente_Emitente_Comissao.Carregar();
                    }
                    else
                    {
                        myCliente_Emitente_Comissao = new clsCliente(mySessao, myConexao.String_Conexao) { ID = mySebu_emitente_comissao_cust_fkey };
                        myCliente_Emitente_Comissao.Carregar();
                        myCliente_Emitente_Comissao.Conexao.Fechar();
                    }
                }
                return myCliente_Emitente_Comissao;
            }
            // Null clears the key, and the save then sends NULL for
            // @sebu_emitente_comissao_cust_fkey.
            set { myCliente_Emitente_Comissao = value; if (value != null) { mySebu_emitente_comissao_cust_fkey = myCliente_Emitente_Comissao.ID; } else { mySebu_emitente_comissao_cust_fkey = string.Empty; } }
        }
        /// <summary>
        /// Cache for the creator user, keyed by the Usuario_Criacao_ID property rather than a
        /// private field. Both _Carregar_Campos and Preparar_Copia clear it.
        /// </summary>
        private clsUsuario myUsuario_Criacao;
        /// <summary>
        /// Objeto que contém informações de quem criou este orçamento
        /// </summary>
        public clsUsuario Usuario_Criacao
        {
            get
            {
                // Loads the creator only when Usuario_Criacao_ID is not blank, so it is null for a
                // copy until it has been saved and loaded again.
                if (myUsuario_Criacao == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(Usuario_Criacao_ID))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myUsuario_Criacao = new clsUsuario(mySessao, myConexao) { ID = Usuario_Criacao_ID };
                        myUsuario_Criacao.Carregar();
                    }
                    else
                    {
                        myUsuario_Criacao = new clsUsuario(mySessao, myConexao.String_Conexao) { ID = Usuario_Criacao_ID };
                        myUsuario_Criacao.Carregar();
                        myUsuario_Criacao.Conexao.Fechar();
                    }
                }
                return myUsuario_Criacao;
            }
        }

        #endregion

    }
}

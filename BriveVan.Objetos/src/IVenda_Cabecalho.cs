/*
 * Defines the contract for a sale header. It covers identity and numbering, dates, monetary totals
 * and discounts, many free-text observation fields, transport and delivery address data,
 * commission settings for four numbered vendor slots plus an emitter, and links to related records
 * such as customer, carrier, branch, payment terms and fiscal series. Audit, confirmation and
 * company data can be read but not written through it. It holds no items and no behaviour, so any
 * rule tying these values together lives in the implementing class.
 */
using System;

namespace BriveVan.Objetos
{
    public interface IVenda_Cabecalho
    {
        int ID { get; set; }
        string Pkey { get; set; }
        string Numero { get; set; }

        /// <summary>
        /// DateTime is a value type, so neither date can be null, and the same goes for
        /// Data_Faturamento_Programado below. An unset date must be shown by whatever value the
        /// implementation picks.
        /// </summary>
        DateTime Data_Emissao { get; set; }
        DateTime Data_Solicitacao { get; set; }


        decimal Valor_IPI { get; set; }
        decimal Valor_Despesas_Acessorias { get; set; }
        decimal Valor_Frete { get; set; }
        decimal Valor_Seguro { get; set; }
        decimal Valor_Total { get; set; }
        /// <summary>
        /// A percentage and an absolute discount are both settable, and nothing here says which one
        /// wins or whether setting one updates the other.
        /// </summary>
        decimal Desconto_Percentual { get; set; }
        decimal Desconto_Valor { get; set; }

        string Observacoes { get; set; }
        string Observacoes_Internas { get; set; }
        string Observacoes_Ordem_Producao { get; set; }
        string Observacoes_Local_Retirada { get; set; }

        string Observacoes_ICMS { get; set; }
        string Observacoes_IPI { get; set; }
        string Observacoes_Prazo_Entrega { get; set; }
        string Observacoes_Certificado_Qualidade { get; set; }
        string Observacoes_Garantia { get; set; }
        string Observacoes_Embalagem { get; set; }
        string Observacoes_Comissao { get; set; }

        bool Imprimir_Unitario_ICMS_Incluso { get; set; }
        bool Imprimir_Unitario_IPI_Incluso { get; set; }

        /// <summary>
        /// Read-only here, so code that sees only this interface cannot move a sale to another
        /// company.
        /// </summary>
        string Empresa_ID { get; }

        string Cliente_Consumidor_Nome { get; set; }
        string Cliente_Consumidor_Telefone { get; set; }
        string Contato_Cliente { get; set; }
        string Contato_Interno { get; set; }
        string Transporte_Veiculo_Placa { get; set; }
        string Transporte_Veiculo_Placa_UF { get; set; }
        decimal Transporte_Quantidade { get; set; }
        string Transporte_Especie { get; set; }
        string Transporte_Marca { get; set; }
        string Transporte_Numeros { get; set; }
        decimal Transporte_Peso_Bruto { get; set; }
        decimal Transporte_Peso_Liquido { get; set; }
        string Transporte_Obs_Frete { get; set; }
        bool Transporte_Cliente_Retira_EX_Works { get; set; }

        /// <summary>
        /// Confirmation data has no setter, so callers using this interface can only read it.
        /// </summary>
        DateTime Confirmacao_Data { get; }
        string Confirmacao_Observacoes { get; }

        string Transportadora_Endereco_Logradouro { get; set; }
        string Transportadora_Endereco_Numero { get; set; }
        string Transportadora_Endereco_Complemento { get; set; }
        string Transportadora_Endereco_CEP { get; set; }
        string Transportadora_Endereco_Bairro { get; set; }
        string Transportadora_Endereco_Cidade { get; set; }
        string Transportadora_Endereco_UF { get; set; }
        string Transportadora_Endereco_CPF_CNPJ { get; set; }
        string Transportadora_Endereco_IE { get; set; }
        string Entrega_Endereco_Logradouro { get; set; }
        string Entrega_Endereco_Numero { get; set; }
        string Entrega_Endereco_Compplemento { get; set; }
        string Entrega_Endereco_CEP { get; set; }
        string Entrega_Endereco_Bairro { get; set; }
        string Entrega_Endereco_Cidade { get; set; }
        string Entrega_Endereco_UF { get; set; }
        string Entrega_Endereco_Pais { get; set; }
        /// <summary>
        /// The creator, creation and last-change dates, and session IDs are read-only, so they are
        /// never set through this interface.
        /// </summary>
        string Usuario_Criacao_ID { get; }
        DateTime Data_Criacao { get; }
        DateTime Data_Ultima_Alteracao { get; }
        int Sessao_Criacao_ID { get; }
        int Sessao_Alteracao_ID { get; }

        /// <summary>
        /// Foreign-currency amounts are kept apart from the local Valor_Frete, Valor_Seguro and
        /// Valor_Despesas_Acessorias. The currency itself is Moeda_Estrangeira.
        /// </summary>
        decimal Frete_Valor_Moeda_Estrangeira { get; set; }
        decimal Seguro_Valor_Moeda_Estrangeira { get; set; }
        decimal Despesa_Acessoria_Valor_Moeda_Estrangeira { get; set; }
        /// <summary>
        /// Commission slots V1 to V4 are numbered like Vendedor_1 to Vendedor_4. Their base
        /// percentages are declared further down.
        /// </summary>
        decimal Comissao_Aliquota_V1 { get; set; }
        decimal Comissao_Aliquota_V2 { get; set; }
        decimal Comissao_Aliquota_V3 { get; set; }
        decimal Comissao_Aliquota_V4 { get; set; }
        decimal Comissao_Participacao_V1 { get; set; }
        decimal Comissao_Participacao_V2 { get; set; }
        decimal Comissao_Participacao_V3 { get; set; }
        decimal Comissao_Participacao_V4 { get; set; }
        string Referencia_Cliente { get; set; }
        bool Condicao_Pagamento_Recalcular { get; set; }
        decimal Financeiro_Percentual { get; set; }

        /// <summary>
        /// Filial_Faturamento_ID has no paired object, unlike Filial_ID below.
        /// </summary>
        string Filial_Faturamento_ID { get; }
        string Cliente_ID { get; }
        /// <summary>
        /// Links are a read-only ID beside a settable object, so a link can only be changed through
        /// this interface by assigning the object.
        /// </summary>
        clsCliente Cliente { get; set; }
        string Cliente_Final_Indireto_ID { get; }
        clsCliente Cliente_Final_Indireto { get; set; }
        string Transportadora_ID { get; }
        clsTransportadora Transportadora { get; set; }
        string Redespacho_ID { get; }
        clsTransportadora Redespacho { get; set; }

        string Vendedor_1_ID { get; }
        clsVendedor Vendedor_1 { get; set; }
        string Vendedor_2_ID { get; }
        clsVendedor Vendedor_2 { get; set; }
        string Vendedor_3_ID { get; }
        clsVendedor Vendedor_3 { get; set; }
        string Vendedor_4_ID { get; }
        clsVendedor Vendedor_4 { get; set; }
        string Vendedor_Emitente_ID { get; }
        clsVendedor Vendedor_Emitente { get; set; }

        string Filial_ID { get; }
        clsFilial Filial { get; set; }
        string Tipo_Movimento_ID { get; }
        clsTipo_Movimento Tipo_Movimento { get; set; }
        string Usuario_Ultima_Alteracao_ID { get; }
        clsUsuario Usuario_Ultima_Alteracao { get; }
        string Serie_Fiscal_ID { get; }
        clsSerie_Fiscal Serie_Fiscal { get; set; }
        string Condicao_Pagamento_ID { get; }
        clsCondicao_Pagamento Condicao_Pagamento { get; set; }

        /// <summary>
        /// Unlike most links, these three IDs are settable strings with no paired object.
        /// </summary>
        string Conta_ID { get; set; }
        string Tipo_Movimento_Financeiro_ID { get; set; }
        string Conta_Fluxo_ID { get; set; }

        /// <summary>
        /// This follows the read-only-ID pattern and is separate from the settable Conta_Fluxo_ID
        /// above.
        /// </summary>
        string Conta_Fluxo_Caixa_ID { get; }
        clsConta_Fluxo_Caixa Conta_Fluxo_Caixa { get; set; }

        string SPED_Tipo_Frete_Sigla { get; }
        SPED.clsSPED_Tipo_Frete SPED_Tipo_Frete { get; set; }

        string Moeda_Estrangeira_ID { get; }
        clsMoeda Moeda_Estrangeira { get; set; }

        decimal Comissao_Base_Percentual_V1 { get; set; }
        decimal Comissao_Base_Percentual_V2 { get; set; }
        decimal Comissao_Base_Percentual_V3 { get; set; }
        decimal Comissao_Base_Percentual_V4 { get; set; }

        string CRM_Canal_Relacionamento_ID { get; }
        clsCRM_Canal CRM_Canal_Relacionamento { get; set; }

        decimal Emitente_Comissao_Percentual { get; set; }
        decimal Comissao_Despesas_Extras_Percentual { get; set; }

        string Tipo_Pedido_Venda_ID { get; }
        clsTipo_Pedido_Venda Tipo_Pedido_Venda { get; set; }
        DateTime Data_Faturamento_Programado { get; set; }
        string Entrega_Endereco_CPF_CNPJ { get; set; }
        bool Entrega_Endereco_Envia_XML { get; set; }
        string Entrega_Endereco_Identificacao { get; set; }
        string Filial_Secundaria_ID { get; set; }
        string Pontuacao_Beneficiario_ID { get; set; }
        /// <summary>
        /// Perfil_Transporte_ID is an int, while most link IDs here are strings.
        /// </summary>
        int Perfil_Transporte_ID { get; }
        clsPerfil_Transporte Perfil_Transporte { get; set; }
        /// <summary>
        /// Cliente_Endereco_ID and CRM_Associacao_ID are settable ints with no paired object.
        /// </summary>
        int Cliente_Endereco_ID { get; set; }
        string Cliente_Emitente_Comissao_ID { get; }
        clsCliente Cliente_Emitente_Comissao { get; set; }
        int CRM_Associacao_ID { get; set; }
        /// <summary>
        /// This pairs with the read-only Usuario_Criacao_ID among the audit members. Like
        /// Usuario_Ultima_Alteracao, it has no setter.
        /// </summary>
        clsUsuario Usuario_Criacao { get; }
        /// <summary>
        /// Nullable, so these free fields can be absent. The item-level free fields in IVenda_Item
        /// cannot.
        /// </summary>
        decimal? Campo_Livre_Numerico_01 { get; set; }
        decimal? Campo_Livre_Numerico_02 { get; set; }
        int Origem_ID { get; set; }
    }
}

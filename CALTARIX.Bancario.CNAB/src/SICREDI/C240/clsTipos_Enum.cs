/*
 * Groups the numeric codes of this layout as enums nested in a single class, so callers write
 * names such as clsTipos_Enum.eCodigo_Multa.Isento. Each member's value is the code itself:
 * casting a member to int gives the number, and casting a read number back gives the member.
 * Several enums start above 0, so their default value has no name and prints as a bare number. The
 * return enums share numbers but not always names, and some names contain accented letters that
 * must be spelled exactly.
 */
namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    /// <summary>
    /// Has no members of its own; it only qualifies the nested enum names.
    /// </summary>
    public class clsTipos_Enum
    {
        /// <summary>
        /// Nao_Conceder_desconto is 0, so a zero-initialized field already means no discount.
        /// </summary>
        public enum eCodigo_Desconto
        {
            Nao_Conceder_desconto = 0,
            Valor_Fixo_Ate_a_Data_Informada = 1,
            Percentual_Ate_a_Data_Informada = 2
        }

        /// <summary>
        /// Isento is 0, so default(eCodigo_Juros_Mora) is Isento. The same 0/1/2 layout recurs in
        /// eCodigo_Multa below.
        /// </summary>
        public enum eCodigo_Juros_Mora
        {
            Isento = 0,
            Valor_Por_dia = 1,
            Taxa_Mensal = 2
        }

        /// <summary>
        /// Only 2 and 9 are defined. default(eCodigo_Moeda) is 0, which matches neither member and
        /// prints as "0".
        /// </summary>
        public enum eCodigo_Moeda
        {
            Dolar_Americano_Comercial_Venda = 2,
            Real = 9
        }

        /// <summary>
        /// Has no 0 member, and the numbers skip: 3 to 5, 7, 8 and 12 to 30 have no name.
        /// Enum.IsDefined tells whether a cast int is one of these.
        /// </summary>
        public enum eCodigo_Movimento_Remessa
        {
            Entrada_de_Titulos = 1,
            Solicitacao_de_Baixa = 2,
            Prorrogacao_de_Vencimento = 6,
            Protestar = 9,
            Desistencia_do_Protesto_e_Baixar_Titulo = 10,
            Desistencia_do_Protesto_e_manter_em_carteira = 11,
            Alteracoes_de_outros_dados = 31
        }

        /// <summary>
        /// Marked Flags, but the values are consecutive codes rather than bits, so members are
        /// compared with == and not combined: 2 | 4 gives 6, which is Liquidacao. Codes 1, 10, 16,
        /// 18, 21, 22, 31 and 32 have no member.
        /// </summary>
        [System.Flags]
        public enum eCodigo_Movimento_Retorno
        {
            Entrada_Confirmada = 2,
            Entrada_Rejeitada = 3,
            Transferencia_de_Carteira_Entrada = 4,
            Transferencia_de_Carteira_Baixa = 5,
            Liquidacao = 6,
            Confirmacao_do_Recebimento_da_Instrucao_de_Desconto = 7,
            Confirmacao_do_Recebimento_do_Cancelamento_do_Desconto = 8,
            Baixa = 9,
            Titulos_em_Carteira_Em_Ser = 11,
            Confirmacao_Recebimento_Instrucao_de_Abatimento = 12,
            Confirmacao_Recebimento_Instrucao_de_Cancelamento_Abatimento = 13,
            Confirmacao_Recebimento_Instrucao_Alteracao_de_Vencimento = 14,
            Franco_de_Pagamento = 15,
            Liquidacao_Apos_Baixa_ou_Liquidacao_Titulo_Nao_Registrado = 17,
            Confirmacao_Recebimento_Instrucao_de_Protesto = 19,
            Confirmacao_Recebimento_Instrucao_de_Sustacao_Cancelamento_de_Protesto = 20,
            Remessa_a_Cartorio_Aponte_em_Cartorio = 23,
            Retirada_de_Cartorio_e_Manutençcao_em_Carteira = 24,
            Protestado_e_Baixado_Baixa_por_Ter_Sido_Protestado = 25,
            Instrucao_Rejeitada = 26,
            Confirmacao_do_Pedido_de_Alteracao_de_Outros_Dados = 27,
            Debito_de_Tarifas_Custas = 28,
            Ocorrencias_do_Pagador = 29,
            Alteracao_de_Dados_Rejeitada = 30,
            Confirmacao_da_Alteracao_dos_Dados_do_Rateio_de_Credito = 33,
            Confirmacao_do_Cancelamento_dos_Dados_do_Rateio_de_Credito = 34,
            Confirmacao_do_Desagendamento_do_Debito_Automatico = 35,
            Confirmacao_de_envio_de_e_mail_SMS = 36,
            Envio_de_e_mail_SMS_rejeitado = 37,
            Confirmacao_de_alteracao_do_Prazo_Limite_de_Recebimento_a_data_deve_ser = 38,
            Confirmacao_de_Dispensa_de_Prazo_Limite_de_Recebimento = 39,
            Confirmacao_da_alteracao_do_numero_do_titulo_dado_pelo_beneficiario = 40,
            Confirmacao_da_alteracao_do_numero_controle_do_Participante = 41,
            Confirmacao_da_alteracao_dos_dados_do_Pagador = 42,
            Confirmacao_da_alteracao_dos_dados_do_Sacador_Avalista = 43,
            Titulo_pago_com_cheque_devolvido = 44,
            Titulo_pago_com_cheque_compensado = 45,
            Instrucao_para_cancelar_protesto_confirmada = 46,
            Instrucao_para_protesto_para_fins_falimentare_confirmada = 47,
            Confirmacao_de_instrucao_de_transferência_de_carteira_modalidade_de_cobranca = 48,
            Alteracao_de_contrato_de_cobranca = 49,
            Titulo_pago_com_cheque_pendente_de_liquidacao = 50,
            Titulo_DDA_reconhecido_pelo_pagador = 51,
            Titulo_DDA_nao_reconhecido_pelo_pagador = 52,
            Titulo_DDA_recusado_pela_CIP = 53,
            Confirmacao_da_Instrucao_de_Baixa_de_Titulo_Negativado_sem_Protesto = 54,
            Confirmacao_de_Pedido_de_Dispensa_de_Multa = 55,
            Confirmacao_do_Pedido_de_Cobranca_de_Multa = 56,
            Confirmacao_do_Pedido_de_Alteracao_de_Cobranca_de_Juros = 57,
            Confirmacao_do_Pedido_de_Alteracao_do_Valor_Data_de_Desconto = 58,
            Confirmacao_do_Pedido_de_Alteracao_do_Beneficiario_do_Titulo = 59,
            Confirmacao_do_Pedido_de_Dispensa_de_Juros_de_Mora = 60
        }

        /// <summary>
        /// Uses the same numbers as eCodigo_Movimento_Retorno up to 60, plus 85 and 86. Names
        /// differ for some numbers; 7 is Confirmacao_Recebimento_Instrucao_Retorno here but
        /// Confirmacao_do_Recebimento_da_Instrucao_de_Desconto there. Converting by casting the
        /// number works, but Enum.Parse on the other enum's name can fail.
        /// </summary>
        public enum eCodigo_Movimento_Retorno_Seg_T
        {
            Entrada_Confirmada = 2,
            Entrada_Rejeitada = 3,
            Transferencia_Carteira_Entrada = 4,
            Transferencia_Carteira_Baixa = 5,
            Liquidacao = 6,
            Confirmacao_Recebimento_Instrucao_Retorno = 7,
            Confirmacao_Recebimento_Instrucao_Cancelamento_Desconto = 8,
            Baixa = 9,
            Titulo_Carteira = 11,
            Confirmacao_Recebimento_Instrucao_Abatimento = 12,
            Confirmacao_Recebimento_Instrucao_Cancelamento_Abatimento = 13,
            Confirmacao_Recebimento_Instrucao_Alteração_Vencimento = 14,
            Franco_Pagamento = 15,
            Liquidacao_Apos_Baixa_Ou_Liquidacao_Titulo_Nao_Registrado = 17,
            Confirmacao_Recebimento_Instrucao_Protesto = 19,
            Confirmacao_Recebimento_Instrucao_Sustação_Cancelamento_Protesto = 20,
            Remessa_Cartorio = 23,
            Retirada_Cartorio_Manutenção_Carteira = 24,
            Protestado_Baixado = 25,
            Instrucao_Rejeitada = 26,
            Confirmacao_Pedido_Alteracao_Outros_Dados = 27,
            Debito_Tarifas_Custas = 28,
            Ocorrencias_Pagador = 29,
            Alteracao_Dados_Rejeitada = 30,
            Confirmacao_Alteracao_Dados_Rateio_Credito = 33,
            Confirmacao_Cancelamento_Dados_Rateio_Credito = 34,
            /// <summary>
            /// Accented letters in names such as this one are part of the identifier, so the
            /// unaccented spelling does not compile. eCodigo_Movimento_Retorno spells number 35
            /// differently.
            /// </summary>
            Confirmação_Desagendamento_Debito_Automático = 35,
            Confirmacao_Envio_Email_SMS = 36,
            Envio_Email_SMS_Rejeitado = 37,
            Confirmacao_Alteracao_Prazo_Limite_Recebimento = 38,
            Confirmacao_Dispensa_Prazo_Limite_Recebimento = 39,
            Confirmacao_Alteracao_Numero_Titulo_Dado_Pelo_Beneficiario = 40,
            Confirmacao_Alteracao_Numero_Controle_Participante = 41,
            Confirmacao_Alteracao_Dados_Pagador = 42,
            Confirmacao_Alteracao_Dados_Sacador_Avalista = 43,
            Titulo_Pago_Com_Cheque_Devolvido = 44,
            Titulo_Pago_Com_Cheque_Compensado = 45,
            Instruçao_Cancelar_Protesto_Confirmada = 46,
            Instrucao_Protesto_Para_Fins_Falimentares_Confirmada = 47,
            Confirmacao_Instrucao_Transferencia_Carteira_Modalidade_Cobrança = 48,
            Alteracao_Contrato_Cobrança = 49,
            Titulo_Pago_Com_Cheque_Pendente_Liquidacao = 50,
            Titulo_DDA_Reconhecido_Pelo_Pagador = 51,
            Titulo_DDA_Nao_Reconhecido_Pelo_Pagador = 52,
            Titulo_DDA_Recusado_Pela_CIP = 53,
            Confirmacao_Instrucao_Baixa_Titulo_Negativado_Sem_Protesto = 54,
            Confirmacao_Pedido_Dispensa_Multa = 55,
            Confirmacao_Pedido_Cobrança_Multa = 56,
            Confirmacao_Pedido_Alteracao_Cobrança_Juros = 57,
            Confirmacao_Pedido_Alteracao_Valor_Data_Desconto = 58,
            Confirmacao_Pedido_Alteracao_Beneficiario_Titulo = 59,
            Confirmacao_Pedido_Dispensa_Juros_Mora = 60,
            /// <summary>
            /// 85 and 86 exist only in this enum; cast to eCodigo_Movimento_Retorno_Seg_U they give
            /// unnamed values.
            /// </summary>
            Confirmacao_Desistencia_Protesto = 85,
            Confirmacao_Cancelamento_Protesto = 86
        }

        /// <summary>
        /// Has the same names and numbers as eCodigo_Movimento_Retorno_Seg_T except 85 and 86. A
        /// segment T code up to 60 therefore casts here to the member of the same name.
        /// </summary>
        public enum eCodigo_Movimento_Retorno_Seg_U
        {
            Entrada_Confirmada = 2,
            Entrada_Rejeitada = 3,
            Transferencia_Carteira_Entrada = 4,
            Transferencia_Carteira_Baixa = 5,
            Liquidacao = 6,
            Confirmacao_Recebimento_Instrucao_Retorno = 7,
            Confirmacao_Recebimento_Instrucao_Cancelamento_Desconto = 8,
            Baixa = 9,
            Titulo_Carteira = 11,
            Confirmacao_Recebimento_Instrucao_Abatimento = 12,
            Confirmacao_Recebimento_Instrucao_Cancelamento_Abatimento = 13,
            Confirmacao_Recebimento_Instrucao_Alteração_Vencimento = 14,
            Franco_Pagamento = 15,
            Liquidacao_Apos_Baixa_Ou_Liquidacao_Titulo_Nao_Registrado = 17,
            Confirmacao_Recebimento_Instrucao_Protesto = 19,
            Confirmacao_Recebimento_Instrucao_Sustação_Cancelamento_Protesto = 20,
            Remessa_Cartorio = 23,
            Retirada_Cartorio_Manutenção_Carteira = 24,
            Protestado_Baixado = 25,
            Instrucao_Rejeitada = 26,
            Confirmacao_Pedido_Alteracao_Outros_Dados = 27,
            Debito_Tarifas_Custas = 28,
            Ocorrencias_Pagador = 29,
            Alteracao_Dados_Rejeitada = 30,
            Confirmacao_Alteracao_Dados_Rateio_Credito = 33,
            Confirmacao_Cancelamento_Dados_Rateio_Credito = 34,
            Confirmação_Desagendamento_Debito_Automático = 35,
            Confirmacao_Envio_Email_SMS = 36,
            Envio_Email_SMS_Rejeitado = 37,
            Confirmacao_Alteracao_Prazo_Limite_Recebimento = 38,
            Confirmacao_Dispensa_Prazo_Limite_Recebimento = 39,
            Confirmacao_Alteracao_Numero_Titulo_Dado_Pelo_Beneficiario = 40,
            Confirmacao_Alteracao_Numero_Controle_Participante = 41,
            Confirmacao_Alteracao_Dados_Pagador = 42,
            Confirmacao_Alteracao_Dados_Sacador_Avalista = 43,
            Titulo_Pago_Com_Cheque_Devolvido = 44,
            Titulo_Pago_Com_Cheque_Compensado = 45,
            Instruçao_Cancelar_Protesto_Confirmada = 46,
            Instrucao_Protesto_Para_Fins_Falimentares_Confirmada = 47,
            Confirmacao_Instrucao_Transferencia_Carteira_Modalidade_Cobrança = 48,
            Alteracao_Contrato_Cobrança = 49,
            Titulo_Pago_Com_Cheque_Pendente_Liquidacao = 50,
            Titulo_DDA_Reconhecido_Pelo_Pagador = 51,
            Titulo_DDA_Nao_Reconhecido_Pelo_Pagador = 52,
            Titulo_DDA_Recusado_Pela_CIP = 53,
            Confirmacao_Instrucao_Baixa_Titulo_Negativado_Sem_Protesto = 54,
            Confirmacao_Pedido_Dispensa_Multa = 55,
            Confirmacao_Pedido_Cobrança_Multa = 56,
            Confirmacao_Pedido_Alteracao_Cobrança_Juros = 57,
            Confirmacao_Pedido_Alteracao_Valor_Data_Desconto = 58,
            Confirmacao_Pedido_Alteracao_Beneficiario_Titulo = 59,
            Confirmacao_Pedido_Dispensa_Juros_Mora = 60
        }

        /// <summary>
        /// Isento is 0, so an unset field is Isento; 1 and 2 follow the same numbering as
        /// eCodigo_Juros_Mora.
        /// </summary>
        public enum eCodigo_Multa
        {
            Isento = 0,
            Valor_Fixo = 1,
            Percentual = 2
        }

        /// <summary>
        /// Has no 0 member, and Nao_Protestar is 3 here while ePrazo_Protesto uses 0 for the same
        /// name. Casting between the two therefore does not carry that meaning over.
        /// </summary>
        public enum eCodigo_Protesto
        {
            Protestar_Dias_Corridos = 1,
            Protestar_Dias_Uteis = 2,
            Nao_Protestar = 3,
            Cancelar_Instrucao_De_Protesto = 9
        }

        /// <summary>
        /// Numbered 1 to 25 without gaps, then Outros at 99. 0 and 26 to 98 have no member.
        /// </summary>
        public enum eEspecie_Titulo
        {
            /// <summary>
            /// CH-Cheque
            /// </summary>
            CH_Cheque = 1,
            /// <summary>
            /// DM-Duplicata Mercantil
            /// </summary>
            DM_Duplicata_Mercantil = 2,
            /// <summary>
            /// DMI-Duplicata Mercantil/Indicacao
            /// </summary>
            DMI_Duplicata_Mercantil_Indicacao = 3,
            /// <summary>
            /// DS-Duplica de Servico
            /// </summary>
            DS_Duplicata_de_Servico = 4,
            /// <summary>
            /// DSI-Duplicata de Servico/Indicacao
            /// </summary>
            DSI_Duplicata_de_Serviço_Indicacao = 5,
            /// <summary>
            /// DR-Duplicata Rural
            /// </summary>
            DR_Duplicata_Rural = 6,
            /// <summary>
            /// LC-Letra de Cambio
            /// </summary>
            LC_Letra_de_Cambio = 7,
            /// <summary>
            /// NCC-Nota de Credito Comercial
            /// </summary>
            NCC_Nota_de_Credito_Comercial = 8,
            /// <summary>
            /// NCE-Nota de Credito a Exportacao
            /// </summary>
            NCE_Nota_de_Credito_a_Exportacao = 9,
            /// <summary>
            /// NCI-Nota de Credito Industrial
            /// </summary>
            NCI_Nota_de_Credito_Industrial = 10,
            /// <summary>
            /// NCR-Nota de Credito Rural
            /// </summary>
            NCR_Nota_de_Credito_Rural = 11,
            /// <summary>
            /// NP-Nota Promissória
            /// </summary>
            NP_Nota_Promissória = 12,
            /// <summary>
            /// NPR-Nota Promissoria Rural
            /// </summary>
            NPR_Nota_Promissoria_Rural = 13,
            /// <summary>
            /// TM-Triplicata Mercantil
            /// </summary>
            TM_Triplicata_Mercantil = 14,
            /// <summary>
            /// TS-Triplicata de Servico
            /// </summary>
            TS_Triplicata_de_Servico = 15,
            /// <summary>
            /// NS-Nota de Seguro
            /// </summary>
            NS_Nota_de_Seguro = 16,
            /// <summary>
            /// RC-Recibo
            /// </summary>
            RC_Recibo = 17,
            /// <summary>
            /// Fat-Fatura
            /// </summary>
            FAT_Fatura = 18,
            /// <summary>
            /// ND-Nota de Debito
            /// </summary>
            ND_Nota_de_Debito = 19,
            /// <summary>
            /// AP-Apolice de Seguro
            /// </summary>
            AP_Apolice_de_Seguro = 20,
            /// <summary>
            /// ME-Mensalidade Escolar
            /// </summary>
            ME_Mensalidade_Escolar = 21,
            /// <summary>
            /// PC-Parcela de Consórcio
            /// </summary>
            PC_Parcela_de_Consórcio = 22,
            /// <summary>
            /// NF-Nota Fiscal
            /// </summary>
            NF_Nota_Fiscal = 23,
            /// <summary>
            /// DD-Documento de Dívida
            /// </summary>
            DD_Documento_de_Divida = 24,
            /// <summary>
            /// Cedula de Produto Rural
            /// </summary>
            Cedula_de_Produto_Rural = 25,
            /// <summary>
            /// OU-Outros
            /// </summary>
            Outros = 99
        }

        /// <summary>
        /// Only 1 and 2 are defined, as in eIdentificacao_Emissao_Boleto below; a default 0 in
        /// either enum has no name.
        /// </summary>
        public enum eIdentificacao_Distribuicao_Boleto
        {
            Sicoob_Distribui = 1,
            Beneficiario_Distribui = 2,
        }

        public enum eIdentificacao_Emissao_Boleto
        {
            Sicoob_Emite = 1,
            Beneficiario_Emite = 2,
        }

        /// <summary>
        /// Codes 1 to 3; 0 has no member.
        /// </summary>
        public enum eIdentificacao_Impressao
        {
            Frente = 1,
            Verso = 2,
            Corpo_Instrucao = 3
        }

        /// <summary>
        /// Nao_Aceite is 0, so an unset value reads as not accepted; declaring Aceite first does
        /// not change either number.
        /// </summary>
        public enum eIdentificacao_Titulo
        {
            Aceite = 1,
            Nao_Aceite = 0
        }

        /// <summary>
        /// Sparse codes 3, 4, 8, 11 and 21; any other number cast here has no name.
        /// </summary>
        public enum eMovimento_Ocorrencia
        {
            Tarifa_Desistencia = 3,
            Tarifa_Protesto = 4,
            Custas_Protesto = 8,
            Forma_Cadastramento_Titulo_Invalido = 11,
            Tarifa_Gravacao_Eletronica_CRA = 21
        }

        /// <summary>
        /// 0 means no protest, and 1 to 3 are the only day counts defined, so a longer period has
        /// no member.
        /// </summary>
        public enum ePrazo_Protesto
        {
            Nao_Protestar = 0,
            Dia_01 = 1,
            Dia_02 = 2,
            Dia_03 = 3
        }

        /// <summary>
        /// NAO = 0 makes NAO the default value; eTipo_Inscricao_Pagador below has no such member.
        /// </summary>
        public enum eTipo_Inscricao_Empresa
        {
            NAO = 0,
            CPF = 1,
            CNPJ = 2,
        }

        /// <summary>
        /// CPF and CNPJ hold the same numbers as in eTipo_Inscricao_Empresa, so a cast by number
        /// keeps the name. 0 has no member here, so the default of a field of this type is unnamed.
        /// </summary>
        public enum eTipo_Inscricao_Pagador
        {
            CPF = 1,
            CNPJ = 2
        }
    }
}

/*
 * Groups integer codes as nested enums. They cover discount, interest, fine and protest rules,
 * currency, document kind, boleto issue, distribution and printing, inscription type, and the
 * movement codes sent in remittances and read back in returns. Each member's number is the code
 * itself, so an int cast turns a member into its code and a parsed number back into a member. A
 * number with no member still survives the cast, but Enum.IsDefined is false for it and ToString
 * gives only the digits. Several enums have no 0 member, so a field of those types left unset
 * holds a value that names nothing.
 */
namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    

    public class clsTipos_Enum
    {
        /// <summary>
        /// 0 is Nao_Conceder_desconto, so a field of this type left unset means no discount.
        /// </summary>
        public enum eCodigo_Desconto
        {
            Nao_Conceder_desconto = 0,
            Valor_Fixo_Ate_a_Data_Informada = 1,
            Percentual_Ate_a_Data_Informada = 2
        }

        /// <summary>
        /// 0 is Isento, so an unset field means no interest. 1 is a daily value and 2 a monthly
        /// rate.
        /// </summary>
        public enum eCodigo_Juros_Mora
        {
            Isento = 0,
            Valor_Por_dia = 1,
            Taxa_Mensal = 2
        }

        /// <summary>
        /// Only 2 and 9 are named. An unset field holds 0, which is not a member, so it must be
        /// assigned before use.
        /// </summary>
        public enum eCodigo_Moeda
        {
            Dolar_Americano_Comercial_Venda = 2,
            Real = 9
        }

        /// <summary>
        /// Remittance codes with gaps: 3 to 5, 7, 8 and 12 to 30 are unnamed, and 0 is not a
        /// member, so the movement must be set explicitly.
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
        /// Return movement codes. The numbers match eCodigo_Movimento_Retorno_Seg_U one for one
        /// under longer names, so an int cast between them keeps the code. The numbers 1, 10, 16,
        /// 18, 21, 22, 31 and 32 have no member.
        /// </summary>
        [System.Flags()]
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
        /// Same names and numbers as eCodigo_Movimento_Retorno_Seg_U, plus 85 and 86. A value of 85
        /// or 86 cast into Seg_U or the general return enum is not defined there.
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
            /// These two members exist only in this enum, not in the Seg_U or general return codes.
            /// </summary>
            Confirmacao_Desistencia_Protesto = 85,
            Confirmacao_Cancelamento_Protesto = 86
        }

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
        /// Follows the same 0/1/2 pattern as eCodigo_Juros_Mora: 0 is Isento, and so is the default
        /// of an unset field.
        /// </summary>
        public enum eCodigo_Multa
        {
            Isento = 0,
            Valor_Fixo = 1,
            Percentual = 2
        }

        /// <summary>
        /// Has no 0 member. 3 means no protest and 9 cancels a protest instruction, so these
        /// numbers are codes, unlike ePrazo_Protesto, whose numbers are day counts.
        /// </summary>
        public enum eCodigo_Protesto
        {
            Protestar_Dias_Corridos = 1,
            Protestar_Dias_Uteis = 2,
            Nao_Protestar = 3,
            Cancelar_Instrucao_De_Protesto = 9
        }

        /// <summary>
        /// 1 to 25 are consecutive and 99 is Outros. The abbreviation before the first underscore
        /// is only part of the identifier; the value is just the number, and 0 is not a member.
        /// </summary>
        public enum eEspecie_Titulo
        {
            CH_Cheque = 1,
            DM_Duplicata_Mercantil = 2,
            DMI_Duplicata_Mercantil_Indicacao = 3,
            DS_Duplicata_de_Servico = 4,
            DSI_Duplicata_de_Serviço_Indicacao = 5,
            DR_Duplicata_Rural = 6,
            LC_Letra_de_Cambio = 7,
            NCC_Nota_de_Credito_Comercial = 8,
            NCE_Nota_de_Credito_a_Exportacao = 9,
            NCI_Nota_de_Credito_Industrial = 10,
            NCR_Nota_de_Credito_Rural = 11,
            NP_Nota_Promissória = 12,
            NPR_Nota_Promissoria_Rural = 13,
            TM_Triplicata_Mercantil = 14,
            TS_Triplicata_de_Servico = 15,
            NS_Nota_de_Seguro = 16,
            RC_Recibo = 17,
            FAT_Fatura = 18,
            ND_Nota_de_Debito = 19,
            AP_Apolice_de_Seguro = 20,
            ME_Mensalidade_Escolar = 21,
            PC_Parcela_de_Consórcio = 22,
            NF_Nota_Fiscal = 23,
            DD_Documento_de_Divida = 24,
            Cedula_de_Produto_Rural = 25,
            Outros = 99
        }

        /// <summary>
        /// Two members share the value 2, so Envio_para_agencia_CAIXA == Beneficiario_Distribui is
        /// true and ToString of 2 may return either name. Compare by value, not by name. An unset
        /// field is 0, Postagem_pelo_Beneficiário.
        /// </summary>
        public enum eIdentificacao_Distribuicao_Boleto
        {
            Postagem_pelo_Beneficiário = 0,
            Envio_para_agencia_CAIXA = 2,
            Pagador_via_email = 3,
            Pagador_via_SMS = 4,
            Sicoob_Distribui = 1,
            Beneficiario_Distribui = 2
        }

        /// <summary>
        /// Has no 0 member, so an unset field names nothing. Its 1 and 2 have the same numbers as
        /// Sicoob_Distribui and Beneficiario_Distribui.
        /// </summary>
        public enum eIdentificacao_Emissao_Boleto
        {
            Sicoob_Emite = 1,
            Beneficiario_Emite = 2
        }

        /// <summary>
        /// Values 1 to 3 with no 0, so an unset field is not defined here.
        /// </summary>
        public enum eIdentificacao_Impressao
        {
            Frente = 1,
            Verso = 2,
            Corpo_Instrucao = 3
        }

        /// <summary>
        /// Nao_Aceite is 0, so it is the value of an unset field even though it is declared second.
        /// </summary>
        public enum eIdentificacao_Titulo
        {
            Aceite = 1,
            Nao_Aceite = 0
        }

        /// <summary>
        /// Sparse codes 3, 4, 8, 11 and 21. Any other number cast in has no name.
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
        /// Each value equals its day count, so an int cast of Cinco_Dias gives 5. The default 0 is
        /// Nao_Protestar.
        /// </summary>
        public enum ePrazo_Protesto
        {
            Nao_Protestar = 0,
            Tres_Dias = 3,
            Cinco_Dias = 5,
            Dez_Dias = 10
        }

        /// <summary>
        /// NAO (0) is the default. CPF 1 and CNPJ 2 share numbers with eTipo_Inscricao_Pagador, so
        /// an int cast carries them between the two enums.
        /// </summary>
        public enum eTipo_Inscricao_Empresa
        {
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }

        /// <summary>
        /// Unlike eTipo_Inscricao_Empresa, there is no 0 member, so an unset field holds an
        /// undefined value and must be assigned.
        /// </summary>
        public enum eTipo_Inscricao_Pagador
        {
            CPF = 1,
            CNPJ = 2
        }
    }
}

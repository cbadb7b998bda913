/*
 * Groups the numeric codes of the record layout as nested enums: protest, currency, title kind,
 * interest, discount, acceptance, fine, remittance and return movements, print target, inscription
 * types, issue and distribution, protest term and occurrence codes. Each member's value is the
 * code itself, so casting a member to int gives the code, and casting a read number back gives the
 * member. A cast never checks the number: a value with no member, such as 16 for a return code, is
 * kept as is, and Enum.IsDefined is how to test for it.
 */
using System;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    public class clsTipos_Enum
    {
        #region EnumCodigo_Protesto
        /// <summary>
        /// Codes 1 to 3 and 9 only; 4 to 8 have no member, and default(eCodigo_Protesto) is 0,
        /// which names none of them.
        /// </summary>
        public enum eCodigo_Protesto
        {
            Protestar_Dias_Corridos = 1,
            Protestar_Dias_Uteis = 2,
            Nao_Protestar = 3,
            Cancelar_Instrucao_De_Protesto = 9
        }
        #endregion EnumCodigo_Protesto

        #region eCodigo_Moeda
        /// <summary>
        /// Only 2 and 9 are members; a field of this type left at its default holds 0, which
        /// matches neither.
        /// </summary>
        public enum eCodigo_Moeda
        {
            Dolar_Americano_Comercial_Venda = 2,
            Real = 9
        }
        #endregion eCodigo_Moeda

        #region eEspecie_Titulo
        /// <summary>
        /// Title kinds run from 1 to 25 with no gaps, then Outros jumps to 99. Some names contain
        /// accented letters (ó, ç), and ToString returns them exactly as written.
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
        #endregion eEspecie_Titulo

        #region eCodigo_Juros_Mora
        /// <summary>
        /// Zero is Isento here, so an unset field of this type already reads as exempt rather than
        /// as an unknown value.
        /// </summary>
        public enum eCodigo_Juros_Mora
        {
            Isento = 0,
            Valor_Por_dia = 1,
            Taxa_Mensal = 2
        }
        #endregion eCodigo_Juros_Mora

        #region eCodigo_Desconto
        /// <summary>
        /// As with eCodigo_Juros_Mora and eCodigo_Multa, 0 is the no-discount member, so a default
        /// value is a valid choice. 1 is a fixed amount and 2 a percentage, both up to a given
        /// date.
        /// </summary>
        public enum eCodigo_Desconto
        {
            Nao_Conceder_desconto = 0,
            Valor_Fixo_Ate_a_Data_Informada = 1,
            Percentual_Ate_a_Data_Informada = 2
        }
        #endregion eCodigo_Desconto

        #region eIdentificacao_Titulo
        /// <summary>
        /// Aceite is 1 and Nao_Aceite is 0, so the default value of this type is Nao_Aceite even
        /// though it is listed second.
        /// </summary>
        public enum eIdentificacao_Titulo
        {
            Aceite = 1,
            Nao_Aceite = 0
        }
        #endregion eIdentificacao_Titulo

        #region eCodigo_Multa
        /// <summary>
        /// Follows the same 0/1/2 pattern as eCodigo_Juros_Mora: 0 exempt, 1 fixed value, 2
        /// percentage.
        /// </summary>
        public enum eCodigo_Multa
        {
            Isento = 0,
            Valor_Fixo = 1,
            Percentual = 2
        }
        #endregion eCodigo_Multa

        #region eCodigo_Movimento_Remessa
        /// <summary>
        /// Remittance codes are 1, 2, 6, 9, 10, 11 and 31; the numbers between them have no member.
        /// clsServico starts each instance at Entrada_de_Titulos.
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
        #endregion eCodigo_Movimento_Remessa

        #region eCodigo_Movimento_Retorno
        /// <summary>
        /// Return codes run from 2 to 60, with no members for 1, 10, 16, 18, 21, 22, 31 and 32. The
        /// same numbers appear in eCodigo_Movimento_Retorno_Seg_T and _Seg_U under other names. A
        /// cast between these enums keeps the number, not the name: 7 here is
        /// Confirmacao_do_Recebimento_da_Instrucao_de_Desconto, but
        /// Confirmacao_Recebimento_Instrucao_Retorno in Seg_T.
        /// </summary>
        [Flags()]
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
        #endregion eCodigo_Movimento_Retorno

        #region eCodigo_Movimento_Retorno_Seg_T
        /// <summary>
        /// Carries every code of eCodigo_Movimento_Retorno_Seg_U with the same names and numbers,
        /// plus Confirmacao_Desistencia_Protesto (85) and Confirmacao_Cancelamento_Protesto (86),
        /// which only this enum defines. Casting 85 or 86 to the Seg_U type yields an undefined
        /// value.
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
            Confirmacao_Desistencia_Protesto = 85,
            Confirmacao_Cancelamento_Protesto = 86
        }
        #endregion eCodigo_Movimento_Retorno_Seg_T

        #region eCodigo_Movimento_Retorno_Seg_U
        /// <summary>
        /// Shares names and numbers with Seg_T for codes 2 to 60, so an Enum.Parse by name succeeds
        /// in both types for those codes. Several names keep accented letters such as ç and ã, so a
        /// name match has to use them exactly as spelled.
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
        #endregion eCodigo_Movimento_Retorno_Seg_U

        #region eIdentificacao_Impressao
        /// <summary>
        /// Print target codes 1 to 3; there is no member for 0, so an unset field of this type is
        /// undefined.
        /// </summary>
        public enum eIdentificacao_Impressao
        {
            Frente = 1,
            Verso = 2,
            Corpo_Instrucao = 3
        }
        #endregion eIdentificacao_Impressao

        #region eTipo_Inscricao_Empresa

        /// <summary>
        /// Unlike eTipo_Inscricao_Pagador, this type has NAO = 0, so a default value is a defined
        /// member. CPF is 1 and CNPJ is 2 in both enums.
        /// </summary>
        public enum eTipo_Inscricao_Empresa
        {
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }

        #endregion eTipo_Inscricao_Empresa

        #region eTipo_Inscricao__Pagador

        /// <summary>
        /// Only 1 and 2 are members; a payer type left at its default of 0 has no name, and
        /// ToString gives "0".
        /// </summary>
        public enum eTipo_Inscricao_Pagador
        {
            CPF = 1,
            CNPJ = 2
        }

        #endregion eTipo_Inscricao_Pagador

        #region eIdentificacao_Emissao_Boleto

        /// <summary>
        /// Codes 1 and 2 record which side issues the boleto; 0 has no member.
        /// </summary>
        public enum eIdentificacao_Emissao_Boleto
        {
            Sicoob_Emite = 1,
            Beneficiario_Emite = 2
        }

        #endregion eIdentificacao_Emissao_Boleto

        #region eIdentificacao_Distribuicao_Boleto

        /// <summary>
        /// Uses the same 1/2 split as eIdentificacao_Emissao_Boleto, here for which side
        /// distributes the boleto.
        /// </summary>
        public enum eIdentificacao_Distribuicao_Boleto
        {
            Sicoob_Distribui = 1,
            Beneficiario_Distribui = 2
        }

        #endregion eIdentificacao_Distribuicao_Boleto

        #region ePrazo_Protesto
        /// <summary>
        /// Each value is the day count itself, from Dia_01 = 1 through Dia_03 = 3. Nao_Protestar is
        /// 0, so the default value means no protest.
        /// </summary>
        public enum ePrazo_Protesto
        {
            Nao_Protestar = 0,
            Dia_01 = 1,
            Dia_02 = 2,
            Dia_03 = 3
        }
        #endregion ePrazo_Protesto

        #region eMovimento_Ocorrencia
        /// <summary>
        /// Occurrence codes 3, 4, 8, 11 and 21 only; any other number cast into this type stays
        /// undefined.
        /// </summary>
        public enum eMovimento_Ocorrencia
        {
            Tarifa_Desistencia = 3,
            Tarifa_Protesto = 4,
            Custas_Protesto = 8,
            Forma_Cadastramento_Titulo_Invalido = 11,
            Tarifa_Gravacao_Eletronica_CRA = 21
        }
        #endregion eMovimento_Ocorrencia
    }
}

/*
 * Named integer codes for a SICOOB 240-column layout, grouped as nested enums inside one container
 * class. Each enum pairs a readable name with the number it carries, so casting a member to int
 * gives that code, and casting an int back gives the member. Several enums set only some values
 * explicitly and let C# number the rest by adding one to the previous member, as traced below. The
 * three return-movement enums share one numbering, so a code read under one can be cast into
 * another by value.
 */
using System;

namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    /// <summary>
    /// Holds no fields or methods, so it carries no state. The enums are reached through the class
    /// name, as in clsTipos_Enum.eCodigo_Moeda.Real.
    /// </summary>
    public class clsTipos_Enum
    {
        #region Enums

        /// <summary>
        /// Unlike the payer variant, this enum has a member at zero, so an unset field of this type
        /// (default 0) reads as NAO.
        /// </summary>
        public enum eTipo_Inscricao_Empresa
        {
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }

        /// <summary>
        /// No member is zero, so default(eTipo_Inscricao_Pagador) holds 0 and matches no name;
        /// Enum.IsDefined returns false for it.
        /// </summary>
        public enum eTipo_Inscricao_Pagador
        {
            CPF = 1,
            CNPJ = 2
        }

        /// <summary>
        /// The values are not consecutive: Real is 9 and 0 is not defined, so the default of this
        /// type names no currency.
        /// </summary>
        public enum eCodigo_Moeda
        {
            Dolar_Americano_Comercial_Venda = 2,
            Real = 9
        }

        /// <summary>
        /// Each value equals its day count, so (int)ePrazo_Protesto.Dez_Dias gives 10.
        /// Nao_Protestar is zero, which is also what an unset field holds.
        /// </summary>
        public enum ePrazo_Protesto : int
        {
            Nao_Protestar = 0,
            Cinco_Dias = 5,
            Dez_Dias = 10
        }

        public enum eCodigo_Protesto
        {
            Protestar_Dias_Corridos = 1,
            /// <summary>
            /// Implicit numbering makes Protestar_Dias_Uteis 2 and Nao_Protestar 3, while the
            /// cancel instruction jumps to 9.
            /// </summary>
            Protestar_Dias_Uteis,
            Nao_Protestar,
            Cancelar_Instrucao_De_Protesto = 9
        }

        public enum eCodigo_Juros_Mora
        {
            Isento = 0,
            Valor_Por_dia = 1,
            /// <summary>
            /// Follows Valor_Por_dia, so Taxa_Mensal is 2.
            /// </summary>
            Taxa_Mensal
        }

        /// <summary>
        /// Beneficiario_Emite takes 2 by implicit numbering. No member is zero, so an unset field
        /// names neither option.
        /// </summary>
        public enum eIdentificacao_Emissao_Boleto
        {
            Sicoob_Emite = 1,
            Beneficiario_Emite
        }

        /// <summary>
        /// Uses the same 1 and 2 as the emission enum, but here both values are written out.
        /// </summary>
        public enum eIdentificacao_Distribuicao_Boleto
        {
            Sicoob_Distribui = 1,
            Beneficiario_Distribui = 2
        }

        /// <summary>
        /// Only five scattered codes are defined: 3, 4, 8, 11 and 21. Any other int cast into this
        /// type keeps its value but has no name.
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
        /// Values 1 to 25 run without gaps, and most names start with their abbreviation. Outros at
        /// 99 stands apart from that run.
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
        /// Nao_Aceite is 0 even though it is declared second, so an unset field of this type reads
        /// as Nao_Aceite.
        /// </summary>
        public enum eIdentificacao_Titulo
        {
            Aceite = 1,
            Nao_Aceite = 0
        }

        /// <summary>
        /// Zero means exempt here, as it does for the interest enum, and zero means no discount in
        /// the discount enum.
        /// </summary>
        public enum eCodigo_Multa
        {
            Isento = 0,
            Valor_Fixo = 1,
            Percentual = 2
        }


        /// <summary>
        /// Covers positions 1 to 3 and has no zero member.
        /// </summary>
        public enum eIdentificacao_Impressao
        {
            Frente = 1,
            Verso = 2,
            Corpo_Instrucao = 3,
        }

        /// <summary>
        /// The two date-bound options differ only in whether the amount is a fixed value (1) or a
        /// percentage (2).
        /// </summary>
        public enum eCodigo_Desconto
        {
            Nao_Conceder_desconto = 0,
            Valor_Fixo_Ate_a_Data_Informada = 1,
            Percentual_Ate_a_Data_Informada = 2
        }

        /// <summary>
        /// The codes are sparse: 1, 2, 6, 9, 10, 11 and 31. Values between them have no name.
        /// </summary>
        public enum eCodigo_Movimento_Remessa
        {
            Entrada_de_Titulos = 1,
            Solicitacao_de_Baixa = 2,
            Prorrogacao_de_Vencimento = 6,
            Protestar = 9,
            Desistencia_do_Protesto_e_Baixar_Titulo = 10,
            Desistencia_do_Protesto_e_manter_em_carteira = 11,
            Alteracoes_de_outros_dados = 31,
        }

        [Flags]
        public enum eCodigo_Movimento_Retorno
        {
            /// <summary>
            /// From 2 the members count up by one, so Entrada_Rejeitada is 3 and Baixa is 9. That
            /// leaves 10 unnamed before the explicit 11.
            /// </summary>
            Entrada_Confirmada = 2,
            Entrada_Rejeitada,
            Transferencia_de_Carteira_Entrada,
            Transferencia_de_Carteira_Baixa,
            Liquidacao,
            Confirmacao_do_Recebimento_da_Instrucao_de_Desconto,
            Confirmacao_do_Recebimento_do_Cancelamento_do_Desconto,
            Baixa,
            /// <summary>
            /// Continues 12 to 15, with Franco_de_Pagamento at 15. The explicit 17 that follows
            /// leaves 16 unnamed.
            /// </summary>
            Titulos_em_Carteira_Em_Ser = 11,
            Confirmacao_Recebimento_Instrucao_de_Abatimento,
            Confirmacao_Recebimento_Instrucao_de_Cancelamento_Abatimento,
            Confirmacao_Recebimento_Instrucao_Alteracao_de_Vencimento,
            Franco_de_Pagamento,
            /// <summary>
            /// After 17 comes an explicit 19, whose successor
            /// Confirmacao_Recebimento_Instrucao_de_Sustacao_Cancelamento_de_Protesto becomes 20.
            /// </summary>
            Liquidacao_Apos_Baixa_ou_Liquidacao_Titulo_Nao_Registrado = 17,
            Confirmacao_Recebimento_Instrucao_de_Protesto = 19,
            Confirmacao_Recebimento_Instrucao_de_Sustacao_Cancelamento_de_Protesto,
            /// <summary>
            /// 23 starts a run up to 30: Instrucao_Rejeitada is 26 and Alteracao_de_Dados_Rejeitada
            /// is 30.
            /// </summary>
            Remessa_a_Cartorio_Aponte_em_Cartorio = 23,
            Retirada_de_Cartorio_e_Manutençcao_em_Carteira,
            Protestado_e_Baixado_Baixa_por_Ter_Sido_Protestado,
            Instrucao_Rejeitada,
            Confirmacao_do_Pedido_de_Alteracao_de_Outros_Dados,
            Debito_de_Tarifas_Custas,
            Ocorrencias_do_Pagador,
            Alteracao_de_Dados_Rejeitada,
            /// <summary>
            /// From 33 the run continues without gaps up to
            /// Confirmacao_do_Pedido_de_Dispensa_de_Juros_de_Mora at 60. For example,
            /// Titulo_DDA_recusado_pela_CIP is 53.
            /// </summary>
            Confirmacao_da_Alteracao_dos_Dados_do_Rateio_de_Credito = 33,
            Confirmacao_do_Cancelamento_dos_Dados_do_Rateio_de_Credito,
            Confirmacao_do_Desagendamento_do_Debito_Automatico,
            Confirmacao_de_envio_de_e_mail_SMS,
            Envio_de_e_mail_SMS_rejeitado,
            Confirmacao_de_alteracao_do_Prazo_Limite_de_Recebimento_a_data_deve_ser,
            Confirmacao_de_Dispensa_de_Prazo_Limite_de_Recebimento,
            Confirmacao_da_alteracao_do_numero_do_titulo_dado_pelo_beneficiario,
            Confirmacao_da_alteracao_do_numero_controle_do_Participante,
            Confirmacao_da_alteracao_dos_dados_do_Pagador,
            Confirmacao_da_alteracao_dos_dados_do_Sacador_Avalista,
            Titulo_pago_com_cheque_devolvido,
            Titulo_pago_com_cheque_compensado,
            Instrucao_para_cancelar_protesto_confirmada,
            Instrucao_para_protesto_para_fins_falimentare_confirmada,
            Confirmacao_de_instrucao_de_transferência_de_carteira_modalidade_de_cobranca,
            Alteracao_de_contrato_de_cobranca,
            Titulo_pago_com_cheque_pendente_de_liquidacao,
            Titulo_DDA_reconhecido_pelo_pagador,
            Titulo_DDA_nao_reconhecido_pelo_pagador,
            Titulo_DDA_recusado_pela_CIP,
            Confirmacao_da_Instrucao_de_Baixa_de_Titulo_Negativado_sem_Protesto,
            Confirmacao_de_Pedido_de_Dispensa_de_Multa,
            Confirmacao_do_Pedido_de_Cobranca_de_Multa,
            Confirmacao_do_Pedido_de_Alteracao_de_Cobranca_de_Juros,
            Confirmacao_do_Pedido_de_Alteracao_do_Valor_Data_de_Desconto,
            Confirmacao_do_Pedido_de_Alteracao_do_Beneficiario_do_Titulo,
            Confirmacao_do_Pedido_de_Dispensa_de_Juros_de_Mora
        }

        /// <summary>
        /// Uses the same numbers as eCodigo_Movimento_Retorno with shorter names, up to
        /// Confirmacao_Pedido_Dispensa_Juros_Mora at 60, plus two codes at the end. It carries no
        /// Flags attribute.
        /// </summary>
        public enum eCodigo_Movimento_Retorno_Seg_T
        {
            Entrada_Confirmada = 2,
            Entrada_Rejeitada,
            Transferencia_Carteira_Entrada,
            Transferencia_Carteira_Baixa,
            Liquidacao,
            Confirmacao_Recebimento_Instrucao_Retorno,
            Confirmacao_Recebimento_Instrucao_Cancelamento_Desconto,
            Baixa,
            Titulo_Carteira = 11,
            Confirmacao_Recebimento_Instrucao_Abatimento,
            Confirmacao_Recebimento_Instrucao_Cancelamento_Abatimento,
            Confirmacao_Recebimento_Instrucao_Alteração_Vencimento,
            Franco_Pagamento,
            Liquidacao_Apos_Baixa_Ou_Liquidacao_Titulo_Nao_Registrado = 17,
            Confirmacao_Recebimento_Instrucao_Protesto = 19,
            Confirmacao_Recebimento_Instrucao_Sustação_Cancelamento_Protesto,
            Remessa_Cartorio = 23,
            Retirada_Cartorio_Manutenção_Carteira,
            Protestado_Baixado,
            Instrucao_Rejeitada,
            Confirmacao_Pedido_Alteracao_Outros_Dados,
            Debito_Tarifas_Custas,
            Ocorrencias_Pagador,
            Alteracao_Dados_Rejeitada,
            Confirmacao_Alteracao_Dados_Rateio_Credito = 33,
            Confirmacao_Cancelamento_Dados_Rateio_Credito,
            Confirmação_Desagendamento_Debito_Automático,
            Confirmacao_Envio_Email_SMS,
            Envio_Email_SMS_Rejeitado,
            Confirmacao_Alteracao_Prazo_Limite_Recebimento,
            Confirmacao_Dispensa_Prazo_Limite_Recebimento,
            Confirmacao_Alteracao_Numero_Titulo_Dado_Pelo_Beneficiario,
            Confirmacao_Alteracao_Numero_Controle_Participante,
            Confirmacao_Alteracao_Dados_Pagador,
            Confirmacao_Alteracao_Dados_Sacador_Avalista,
            Titulo_Pago_Com_Cheque_Devolvido,
            Titulo_Pago_Com_Cheque_Compensado,
            Instruçao_Cancelar_Protesto_Confirmada,
            Instrucao_Protesto_Para_Fins_Falimentares_Confirmada,
            Confirmacao_Instrucao_Transferencia_Carteira_Modalidade_Cobrança,
            Alteracao_Contrato_Cobrança,
            Titulo_Pago_Com_Cheque_Pendente_Liquidacao,
            Titulo_DDA_Reconhecido_Pelo_Pagador,
            Titulo_DDA_Nao_Reconhecido_Pelo_Pagador,
            Titulo_DDA_Recusado_Pela_CIP,
            Confirmacao_Instrucao_Baixa_Titulo_Negativado_Sem_Protesto,
            Confirmacao_Pedido_Dispensa_Multa,
            Confirmacao_Pedido_Cobrança_Multa,
            Confirmacao_Pedido_Alteracao_Cobrança_Juros,
            Confirmacao_Pedido_Alteracao_Valor_Data_Desconto,
            Confirmacao_Pedido_Alteracao_Beneficiario_Titulo,
            Confirmacao_Pedido_Dispensa_Juros_Mora,
            /// <summary>
            /// The explicit 85 restarts numbering, so Confirmacao_Cancelamento_Protesto is 86, and
            /// 61 to 84 have no name.
            /// </summary>
            Confirmacao_Desistencia_Protesto = 85,
            Confirmacao_Cancelamento_Protesto
        }

        /// <summary>
        /// Matches the segment T enum member for member through 60, but lacks the 85 and 86 codes.
        /// Casting a segment T value of 85 or 86 into this type yields a value with no name.
        /// </summary>
        public enum eCodigo_Movimento_Retorno_Seg_U
        {
            Entrada_Confirmada = 2,
            Entrada_Rejeitada,
            Transferencia_Carteira_Entrada,
            Transferencia_Carteira_Baixa,
            Liquidacao,
            Confirmacao_Recebimento_Instrucao_Retorno,
            Confirmacao_Recebimento_Instrucao_Cancelamento_Desconto,
            Baixa,
            Titulo_Carteira = 11,
            Confirmacao_Recebimento_Instrucao_Abatimento,
            Confirmacao_Recebimento_Instrucao_Cancelamento_Abatimento,
            Confirmacao_Recebimento_Instrucao_Alteração_Vencimento,
            Franco_Pagamento,
            Liquidacao_Apos_Baixa_Ou_Liquidacao_Titulo_Nao_Registrado = 17,
            Confirmacao_Recebimento_Instrucao_Protesto = 19,
            Confirmacao_Recebimento_Instrucao_Sustação_Cancelamento_Protesto,
            Remessa_Cartorio = 23,
            Retirada_Cartorio_Manutenção_Carteira,
            Protestado_Baixado,
            Instrucao_Rejeitada,
            Confirmacao_Pedido_Alteracao_Outros_Dados,
            Debito_Tarifas_Custas,
            Ocorrencias_Pagador,
            Alteracao_Dados_Rejeitada,
            Confirmacao_Alteracao_Dados_Rateio_Credito = 33,
            Confirmacao_Cancelamento_Dados_Rateio_Credito,
            Confirmação_Desagendamento_Debito_Automático,
            Confirmacao_Envio_Email_SMS,
            Envio_Email_SMS_Rejeitado,
            Confirmacao_Alteracao_Prazo_Limite_Recebimento,
            Confirmacao_Dispensa_Prazo_Limite_Recebimento,
            Confirmacao_Alteracao_Numero_Titulo_Dado_Pelo_Beneficiario,
            Confirmacao_Alteracao_Numero_Controle_Participante,
            Confirmacao_Alteracao_Dados_Pagador,
            Confirmacao_Alteracao_Dados_Sacador_Avalista,
            Titulo_Pago_Com_Cheque_Devolvido,
            Titulo_Pago_Com_Cheque_Compensado,
            Instruçao_Cancelar_Protesto_Confirmada,
            Instrucao_Protesto_Para_Fins_Falimentares_Confirmada,
            Confirmacao_Instrucao_Transferencia_Carteira_Modalidade_Cobrança,
            Alteracao_Contrato_Cobrança,
            Titulo_Pago_Com_Cheque_Pendente_Liquidacao,
            Titulo_DDA_Reconhecido_Pelo_Pagador,
            Titulo_DDA_Nao_Reconhecido_Pelo_Pagador,
            Titulo_DDA_Recusado_Pela_CIP,
            Confirmacao_Instrucao_Baixa_Titulo_Negativado_Sem_Protesto,
            Confirmacao_Pedido_Dispensa_Multa,
            Confirmacao_Pedido_Cobrança_Multa,
            Confirmacao_Pedido_Alteracao_Cobrança_Juros,
            Confirmacao_Pedido_Alteracao_Valor_Data_Desconto,
            Confirmacao_Pedido_Alteracao_Beneficiario_Titulo,
            Confirmacao_Pedido_Dispensa_Juros_Mora
        }
        #endregion

    }
}

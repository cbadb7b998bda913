using System;

/*
Baseado no manual: cnab240_sicredi_funcionalidades_V15.8.0_Jul_2023.pdf
*/

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240 {

    /// <summary>
    /// Code tables for the return and remittance records. The numeric value of each member is the
    /// code that appears in the file. Members can be renamed, but their values must not change.
    /// </summary>
    public class clsTipos_Enum {

        /// <summary>
        /// Neither this enum nor the next has a 0 member, so a field of either type that is never
        /// set holds a value that matches no name.
        /// </summary>
        public enum eIdentificacao_Emissao_Boleto {// Pág 23 ----------------------------
            Sicoob_Emite = 1,
            Beneficiario_Emite = 2
        }

        public enum eIdentificacao_Distribuicao_Boleto {// Pág 23 ----------------------------
            Sicoob_Distribui = 1,
            Beneficiario_Distribui = 2
        }

        /// <summary>
        /// Values 1 to 25 run without gaps, and 99 stands apart. A code between 26 and 98 read from
        /// a file casts to an unnamed value. There is no 0 member, so default(eEspecie_Titulo) is
        /// unnamed too.
        /// </summary>
        public enum eEspecie_Titulo {// Pág 24 --------------------------------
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
        /// There is no 0 member. An uninitialised pagador type is 0 and matches neither CPF nor
        /// CNPJ, unlike eTipo_Inscricao_Empresa below.
        /// </summary>
        public enum eTipo_Inscricao_Pagador {
            CPF = 1,
            CNPJ = 2
        }
        /// <summary>
        /// NAO = 0 is the default for this type, but clsRetorno_Header_Lote starts its field at
        /// CNPJ. The header writes the integer value as a single digit.
        /// </summary>
        public enum eTipo_Inscricao_Empresa {
            NAO = 0,
            CPF = 1,
            // Pág 87
            CNPJ = 2

        }
        /// <summary>
        /// Codes run from 2 to 60, with gaps at 10, 16, 18, 21, 22, 31 and 32. A code that falls in
        /// a gap casts to a value with no name.
        /// </summary>
        [Flags]
        public enum eCodigo_Movimento_Retorno : int {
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
        /*
         * SEGMENTO T
         * ---------------------------   Pág 164 Sicredi ---------------------------
         * Retorno- Códigos/Descrições Sicredi
         * 
         * Movimento
         * Código | Descrição
         *  
         * 02     Entrada Confirmada
         * 03     Entrada Rejeitada
         * 04     Transferência de Carteira
         * 05     Transferência de Carteira/Baixa
         * 06     Liquidação
         * 
         * 07     Confirmação do Recebimento da Instrução de Desconto
         * 08     Confirmação do Recebimento do Cancelamento do Desconto
         * 09     Baixa - Sicredi
         * 
         * 11     Títulos em Carteira (em ser)
         * 
         * 12     Confirmação Recebimento Instrução de Abatimento
         * 13     Confirmação Recebimento Instrução de Cancelamento Abatimento
         * 
         * 14     Confirmação Recebimento Instrução Alteração de Vencimento
         * 
         * 15     Franco de Pagamento
         * 
         * 17     Liquidação Após Baixa ou Título Não Registrado
         * 
         * 19     Confirmação Recebimento Instrução de Protesto
         * 20     Confirmação Recebimento Instrução de Sustação/Cancelamento de Protesto
         * 
         * 23     Remessa a Cartório (Aponte em Cartório)
         * 24     Retirada de Cartório e Manutenção em Carteira
         * 25     Protestado e Baixado (Baixa por ter sido Protestado - Sem Movimento)
         * 26     Instrução Rejeitada
         * 27     Confirmação do Pedido de Alteração de Outros Dados
         * 28     Débito de Tarifas/Custas
         * 29     Ocorrência(s) do Pagador
         * 30     Alteração de Dados Rejeitada
         * 33     Confirmação da Alteração dos Dados do Rateio de Crédito
         * 34     Confirmação do Cancelamento dos Dados do Rateio de Crédito
         * 35     Confirmação do Desagendamento do débito automático
         * 36     Confirmação de envio de e-mail/SMS
         * 37     Envio de e-mail/SMS rejeitado
         * 38     Prazo Limite para Recebimento Alterado
         * 39     Prazo Limite para Recebimento Dispensado
         * 40     Confirmado alteração do "Seu número"
         * 41     Confirmado alteração do Número do Cliente
         * 42     Confirmado alteração do Nome, CPF/CNPJ e Endereço do Pagador
         * 43     Confirmado alteração do Nome, CPF/CNPJ e Endereço do Sacador Avalista
         * 
         * 44     Título pago com cheque devolvido
         * 45     Título pago com cheque compensado
         * 
         * 46     Instrução para cancelar protesto confirmada
         * 47     Instrução para protesto para fins falimentares confirmada
         * 48     Confirmação de instrução de transferência de carteira/modalidade de cobrança
         * 49     Alteração de contrato de cobrança
         * 50     Título pago com cheque pendente de liquidação
         * 
         * 51     Título DDA reconhecido pelo pagador
         * 52     Título DDA não reconhecido pelo pagador
         * 53     Título DDA recusado pela CIP
         * 
         * 54     Confirmação da Instrução de Baixa de Título Negativado sem Protesto
         * 55     Confirmação de Pedido de Dispensa de Multa
         * 56     Confirmação do Pedido de Cobrança de Multa
         * 57     Confirmação do Pedido de Alteração de Cobrança de Juros
         * 58     Confirmação do Pedido de Alteração do Valor/Data de Desconto
         * 59     Confirmação do Pedido de Alteração do Beneficiário do Título
         * 60     Confirmação Pedido de Dispensa de Juros de Mora
            */


        public enum eCodigo_Movimento_Retorno_Seg_T : int {
            /// <summary>
            /// Same codes as eCodigo_Movimento_Retorno, with shorter names and two extra members,
            /// 85 and 86. Some names differ for the same code; for example, 7 is
            /// Confirmacao_Recebimento_Instrucao_Retorno here. Map between the enums by value, not
            /// by name.
            /// </summary>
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
            /// 85 and 86 exist only in the segment T table. Converting either of them to
            /// eCodigo_Movimento_Retorno_Seg_U or eCodigo_Movimento_Retorno gives an unnamed value.
            /// </summary>
            Confirmacao_Desistencia_Protesto = 85,
            Confirmacao_Cancelamento_Protesto = 86



        }

        /// <summary>
        /// Same codes and names as the segment T table, except that it stops at 60.
        /// </summary>
        public enum eCodigo_Movimento_Retorno_Seg_U : int {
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
        /// A sparse table: only 3, 4, 8, 11 and 21 have names. Any other occurrence code casts to
        /// an unnamed value.
        /// </summary>
        public enum eMovimento_Ocorrencia : int {
            Tarifa_Desistencia = 3,
            Tarifa_Protesto = 4,
            Custas_Protesto = 8,
            Forma_Cadastramento_Titulo_Invalido = 11,
            Tarifa_Gravacao_Eletronica_CRA = 21
        }

        /// <summary>
        /// clsServico starts Cod_Mov_Remessa at Entrada_de_Titulos (1). There is no 0 member, so
        /// default(eCodigo_Movimento_Remessa) has no name.
        /// </summary>
        public enum eCodigo_Movimento_Remessa : int {
            Entrada_de_Titulos = 1,
            Solicitacao_de_Baixa = 2,
            Prorrogacao_de_Vencimento = 6,
            Protestar = 9,
            Desistencia_do_Protesto_e_Baixar_Titulo = 10,
            Desistencia_do_Protesto_e_manter_em_carteira = 11,
            Alteracoes_de_outros_dados = 31
        }

        /// <summary>
        /// Only codes 2 and 9 are named. Any other currency code casts to an unnamed value.
        /// </summary>
        public enum eCodigo_Moeda : int {
            Dolar_Americano_Comercial_Venda = 2,
            Real = 9
        }


        /// <summary>
        /// Values 1 to 3 with no 0 member, so an unset field of this type matches no name.
        /// </summary>
        public enum eIdentificacao_Impressao : int {
            Frente = 1,
            Verso = 2,
            Corpo_Instrucao = 3
        }
        /// <summary>
        /// Nao_Aceite is 0, so a field of this type that is never set reads as Nao_Aceite rather
        /// than Aceite.
        /// </summary>
        public enum eIdentificacao_Titulo : int {
            Aceite = 1,
            Nao_Aceite = 0
        }

        /// <summary>
        /// Codes 1 to 3 choose how to protest, and 9 cancels a protest instruction. There is no 0
        /// member, unlike ePrazo_Protesto, where 0 means Nao_Protestar.
        /// </summary>
        public enum eCodigo_Protesto : int
        {
            Protestar_Dias_Corridos = 1,
            Protestar_Dias_Uteis = 2,
            Nao_Protestar = 3,
            Cancelar_Instrucao_De_Protesto = 9
        }
        /// <summary>
        /// 0 means no protest, so it is also the value of a field that is never set.
        /// </summary>
        public enum ePrazo_Protesto : int {
            // Pág 207
            /*
             0 – Não Protestar
             1 – Dia 01
             2 – Dia 02
             3 – Dia 03
             */
            Nao_Protestar = 0,
            Dia_01 = 1,
            Dia_02 = 2,
            Dia_03 = 3
        }
        /// <summary>
        /// Isento is 0 and is therefore the default value of this type.
        /// </summary>
        public enum eCodigo_Juros_Mora : int {
            // Pág 207
            /*
             0 – Isento
             1 – Valor Por dia
             2 – Taxa Mensal
             */
            Isento = 0,
            Valor_Por_dia = 1,
            Taxa_Mensal = 2
        }
        /// <summary>
        /// Nao_Conceder_desconto is 0, so a discount code that is never set grants no discount.
        /// </summary>
        public enum eCodigo_Desconto : int {
            /* Instrução poderá ser utilizada mediante Tarifa de Instrução de Desconto
             0 – Não conceder desconto
             1 – Valor Fixo Até a Data Informada
             2 – Percentual Até a Data Informada
             */
            Nao_Conceder_desconto = 0,
            Valor_Fixo_Ate_a_Data_Informada = 1,
            Percentual_Ate_a_Data_Informada = 2
        }
        /// <summary>
        /// Isento is 0, so a fine code that is never set means no fine.
        /// </summary>
        public enum eCodigo_Multa : int {
            /* (posição 171) – C
             0 – Isento
             1 – Valor Fixo
             2 – Percentual
             */
            Isento = 0,
            Valor_Fixo = 1,
            Percentual = 2
        }
    }


    //------------------------------------------------------------------------------------------
}

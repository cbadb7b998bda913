/*
 * Holds the 240-position return-file trailer records for file and lot, a service-detail holder,
 * and the code tables used for remittance and return fields. Both trailer classes take
 * Controle_Codigo_Sicoob, Controle_Lote and Controle_Registro from clsControle. In ToString they
 * lay those control fields and their own totals end to end, with width arguments that add up to
 * 240, and then pass the line through Texto.Remover_Acentos. clsServico only stores a sequence, a
 * segment, a filler and two movement codes with defaults. clsTipos_Enum groups enums with explicit
 * numbers, and several of them leave 0 without a name.
 */
using CALTARIX.Extensions;
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    #region [ ARQUIVO RETORNO ]
    /// <summary>
    /// File-level trailer: three counters and two fillers, rendered by ToString after the inherited
    /// control fields.
    /// </summary>
    public class clsRetorno_Trailler_Arquivo : clsControle
    {

        #region [ VARIÁVEIS ]

        /// <summary>
        /// No member assigns this filler, so it stays an empty string and its 9 positions come from
        /// the fixed-width call.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// The counters are decimal, but each one gets 6 positions with 0 as the second argument,
        /// so counts must fit in six digits.
        /// </summary>
        private decimal myTotais_Qtde_Lotes = 0;
        private decimal myTotais_Qtde_Registros = 0;
        private decimal myTotais_Qtde_Contas_Concil = 0;
        /// <summary>
        /// Trailing filler of 205 positions, the only text field here passed ' ' explicitly as
        /// fill.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        #endregion [ VARIÁVEIS ]

        #region [ CONSTRUTOR ]

        /// <summary>
        /// Nothing to set up: the field initializers give zero counts and empty fillers.
        /// </summary>
        public clsRetorno_Trailler_Arquivo()
        {

        }

        #endregion [ CONSTRUTOR ]

        #region [ PROPRIEDADES ]

        /// <summary>
        /// Plain accessors with no validation. Any decimal is stored, and only ToString limits how
        /// it is written.
        /// </summary>
        public decimal Totais_Qtde_Lotes
        {
            get { return myTotais_Qtde_Lotes; }
            set { myTotais_Qtde_Lotes = value; }
        }

        public decimal Totais_Qtde_Registros
        {
            get { return myTotais_Qtde_Registros; }
            set { myTotais_Qtde_Registros = value; }
        }
        public decimal Totais_Qtde_Contas_Concil
        {
            get { return myTotais_Qtde_Contas_Concil; }
            set { myTotais_Qtde_Contas_Concil = value; }
        }

        #endregion [ PROPRIEDADES ]

        #region [ METODOS PUBLICOS ]

        /// <summary>
        /// Builds the record left to right: code (3), lot (4), record type (1), filler (9), three
        /// counters of 6 and a filler of 205, 240 positions in total. The statement order is the
        /// field order, so moving a line shifts every field after it.
        /// </summary>
        public override string ToString()
        {
            string sLinha = "";

            sLinha += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            // Only the lot number passes '0' as fill character, unlike the counters below.
            sLinha += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);

            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');

            // Accent removal runs once on the assembled line rather than on each field.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(sLinha);


        }

        #endregion [ METODOS PUBLICOS ]

    }

    /// <summary>
    /// Lot-level trailer: a record count, quantity and value pairs for four charge types, and a
    /// notice number.
    /// </summary>
    public class clsRetorno_Trailler_Lote : clsControle
    {
        #region [ VARIÁVEIS ]

        /// <summary>
        /// Filler with no setter, so it stays an empty string and fills 9 positions after the
        /// record type.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Record count of the lot, written in 6 positions.
        /// </summary>
        private decimal myQtde_Registros = 0;


        /// <summary>
        /// Each charge type keeps a quantity written in 6 positions and a value written in 17.
        /// Values pass 2 as the second argument, where quantities pass 0.
        /// </summary>
        private decimal myTotalizacao_Cobranca_Simples_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Simples_Valor = 0;

        private decimal myTotalizacao_Cobranca_Vinculada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Vinculada_Valor = 0;

        private decimal myTotalizacao_Cobranca_Caucionada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Caucionada_Valor = 0;

        private decimal myTotalizacao_Cobranca_Descontada_Qtd = 0;
        private decimal myTotalizacao_Cobranca_Descontada_Valor = 0;

        /// <summary>
        /// Notice number, written in 8 positions, wider than the 6 used by the counters.
        /// </summary>
        private decimal myNumero_Aviso = 0;

        private string myCNAB_02 = string.Empty;

        #endregion [ VARIÁVEIS ]

        #region [ CONSTRUTOR ]

        /// <summary>
        /// Defaults come from the field initializers: zeros for every number and empty strings for
        /// the fillers.
        /// </summary>
        public clsRetorno_Trailler_Lote()
        {

        }

        #endregion [ CONSTRUTOR ]

        #region [ PROPRIEDADES ]

        /// <summary>
        /// Accessors store any decimal unchecked; the widths in ToString are the only limit.
        /// </summary>
        public decimal Qtde_Registros
        {
            get { return myQtde_Registros; }
            set { myQtde_Registros = value; }
        }

        public decimal Totalizacao_Cobranca_Simples_Qtd
        {
            get { return myTotalizacao_Cobranca_Simples_Qtd; }
            set { myTotalizacao_Cobranca_Simples_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Simples_Valor
        {
            get { return myTotalizacao_Cobranca_Simples_Valor; }
            set { myTotalizacao_Cobranca_Simples_Valor = value; }
        }

        public decimal Totalizacao_Cobranca_Vinculada_Qtd
        {
            get { return myTotalizacao_Cobranca_Vinculada_Qtd; }
            set { myTotalizacao_Cobranca_Vinculada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Vinculada_Valor
        {
            get { return myTotalizacao_Cobranca_Vinculada_Valor; }
            set { myTotalizacao_Cobranca_Vinculada_Valor = value; }
        }

        public decimal Totalizacao_Cobranca_Caucionada_Qtd
        {
            get { return myTotalizacao_Cobranca_Caucionada_Qtd; }
            set { myTotalizacao_Cobranca_Caucionada_Qtd = value; }
        }
        public decimal Totalizacao_Cobranca_Caucionada_Valor
        {
            get { return myTotalizacao_Cobranca_Caucionada_Valor; }
            set { myTotalizacao_Cobranca_Caucionada_Valor = value; }
        }

        public decimal Totalizacao_Cobranca_Descontada_Qtd
        {
            get { return myTotalizacao_Cobranca_Descontada_Qtd; }
            set { myTotalizacao_Cobranca_Descontada_Qtd = value; }
        }

        public decimal Totalizacao_Cobranca_Descontada_Valor
        {
            get { return myTotalizacao_Cobranca_Descontada_Valor; }
            set { myTotalizacao_Cobranca_Descontada_Valor = value; }
        }

        public decimal Numero_Aviso
        {
            get { return myNumero_Aviso; }
            set { myNumero_Aviso = value; }
        }

        #endregion [ PROPRIEDADES ]

        #region [ METODOS PUBLICOS ]

        /// <summary>
        /// Lays out 17 positions of control and filler, the 6-position record count, four pairs of
        /// 6 + 17, the 8-position notice number and a 117-position tail: 17 + 6 + 92 + 8 + 117 =
        /// 240.
        /// </summary>
        public override string ToString()
        {
            string sLinha = "";

            sLinha += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);

            sLinha += Texto.Pegar_Numero_Largura_Fixa(myQtde_Registros, 0, 6);

            // The pairs follow in the order Simples, Vinculada, Caucionada, Descontada, each
            // written as quantity then value. Reordering these lines changes the record.
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Qtd, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Simples_Valor, 2, 17);

            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Qtd, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Vinculada_Valor, 2, 17);

            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Qtd, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Caucionada_Valor, 2, 17);

            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Qtd, 0, 6);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myTotalizacao_Cobranca_Descontada_Valor, 2, 17);

            sLinha += Texto.Pegar_Numero_Largura_Fixa(myNumero_Aviso, 0, 8);

            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 117);

            return CALTARIX.Funcoes.Texto.Remover_Acentos(sLinha);
        }
        #endregion [ METODOS PUBLICOS ]



    }

    /// <summary>
    /// Plain holder with no formatting of its own: sequence number, segment letter, filler, and one
    /// remittance and one return movement code.
    /// </summary>
    public class clsServico
    {
        #region [ VARIÁVEIS ]

        /// <summary>
        /// Starts at 0, and nothing in the class increments it.
        /// </summary>
        private decimal mySequencia_Registro = 0;
        /// <summary>
        /// Defaults to "P". The setter accepts any string, including longer text or null.
        /// </summary>
        private string mySegmento = "P";
        private string myCNAB = string.Empty;

        /// <summary>
        /// Defaults are Entrada_de_Titulos (1) for remittance and Entrada_Confirmada (2) for
        /// return, so a new instance carries those codes until they are set.
        /// </summary>
        private clsTipos_Enum.eCodigo_Movimento_Remessa myCod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
        private clsTipos_Enum.eCodigo_Movimento_Retorno myCod_Mov_Retorno = clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada;


        #endregion [ VARIÁVEIS ]

        #region [ CONSTRUTOR ]

        public clsServico()
        {

        }

        #endregion [ CONSTRUTOR ]

        #region [ PROPRIEDADES ]

        public decimal Sequencia_Registro
        {
            get { return mySequencia_Registro; }
            set { mySequencia_Registro = value; }
        }

        public string Segmento
        {
            get { return mySegmento; }
            set { mySegmento = value; }
        }

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// Enum-typed setters accept any integer cast to the enum, including numbers with no named
        /// member.
        /// </summary>
        public clsTipos_Enum.eCodigo_Movimento_Remessa Cod_Mov_Remessa
        {
            get { return myCod_Mov_Remessa; }
            set { myCod_Mov_Remessa = value; }
        }

        public clsTipos_Enum.eCodigo_Movimento_Retorno Cod_Mov_Retorno
        {
            get { return myCod_Mov_Retorno; }
            set { myCod_Mov_Retorno = value; }
        }

        #endregion [ PROPRIEDADES ]





    }
    #endregion [ ARQUIVO RETORNO ]

    /// <summary>
    /// Container of nested enums only. Members carry explicit numbers, so casting to or from int
    /// gives the same code whatever the declaration order.
    /// </summary>
    public class clsTipos_Enum
    {

        /// <summary>
        /// Código do Desconto 1
        /// </summary>
        public enum eCodigo_Desconto
        {
            /// <summary>
            /// Nao_Conceder_desconto is 0, so default(eCodigo_Desconto) and any unset field of this
            /// type read as that member.
            /// </summary>
            Nao_Conceder_desconto = 0,
            Valor_Fixo_Ate_a_Data_Informada = 1,
            Percentual_Ate_a_Data_Informada = 2
        }
        /// <summary>
        /// Código do Juros de Mora
        /// </summary>
        public enum eCodigo_Juros_Mora
        {
            /// <summary>
            /// Isento is 0 and therefore the default. The values 1 and 2 select Valor_Por_dia or
            /// Taxa_Mensal.
            /// </summary>
            Isento = 0,
            Valor_Por_dia = 1,
            Taxa_Mensal = 2
        }
        /// <summary>
        /// Código da moeda utilizada no boleto
        /// </summary>
        public enum eCodigo_Moeda
        {
            /// <summary>
            /// Only 2 and 9 are named, so 0, the default of the type, has no member. Real is 9, the
            /// same digit clsBoleto uses as COD_MOEDA.
            /// </summary>
            Dolar_Americano_Comercial_Venda = 2,
            Real = 9
        }
        /// <summary>
        /// Código do movimento para remessa.
        /// </summary>
        public enum eCodigo_Movimento_Remessa
        {
            /// <summary>
            /// Codes jump from 2 to 6, 9, 10, 11 and 31. A cast from any other integer yields an
            /// unnamed value that Enum.IsDefined rejects.
            /// </summary>
            Entrada_de_Titulos = 1,
            Solicitacao_de_Baixa = 2,
            Prorrogacao_de_Vencimento = 6,
            Protestar = 9,
            Desistencia_do_Protesto_e_Baixar_Titulo = 10,
            Desistencia_do_Protesto_e_manter_em_carteira = 11,
            Alteracoes_de_outros_dados = 31
        }

        /// <summary>
        /// Código do movimento de retorno.
        /// </summary>
        [Flags]
        public enum eCodigo_Movimento_Retorno
        {
            /// <summary>
            /// Same numbers as the Seg_U list: 2 to 9, 11 to 15, 17, 19, 20, 23 to 30 and 33 to 60.
            /// A number can carry different names across the three return lists, as 7 and 11 do, so
            /// convert between them by number, not by name.
            /// </summary>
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
        /// Same members as eCodigo_Movimento_Retorno_Seg_U plus Confirmacao_Desistencia_Protesto
        /// (85) and Confirmacao_Cancelamento_Protesto (86). Converting to Seg_U by number leaves 85
        /// and 86 without a name there.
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

        /// <summary>
        /// Matches eCodigo_Movimento_Retorno number for number. Several names contain accented
        /// letters, which C# allows in identifiers, and Enum.ToString returns them unchanged.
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
        /// Código do Campo de Multa
        /// </summary>
        public enum eCodigo_Multa
        {
            /// <summary>
            /// Isento is 0 and the default. The values 1 and 2 select Valor_Fixo or Percentual.
            /// </summary>
            Isento = 0,
            Valor_Fixo = 1,
            Percentual = 2
        }

        /// <summary>
        /// Código para instrução de protesto/comando para prazo decadencial
        /// </summary>
        public enum eCodigo_Protesto
        {
            /// <summary>
            /// No member is 0, so the default value is unnamed. The values 4 to 8 are absent, and 9
            /// is Cancelar_Instrucao_De_Protesto.
            /// </summary>
            Protestar_Dias_Corridos = 1,
            Protestar_Dias_Uteis = 2,
            Nao_Protestar = 3,
            Cancelar_Instrucao_De_Protesto = 9
        }

        /// <summary>
        /// Espécie do Título
        /// </summary>
        public enum eEspecie_Titulo
        {
            /// <summary>
            /// Values 1 to 25 run without gaps, then Outros jumps to 99. The value 0 has no name.
            /// </summary>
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
        /// Código do campo Identificação de Quem Distribui o Boleto
        /// </summary>
        /// <remarks>
        /// Valores suportados:
        /// 1 = Sicoob Distribui o Boleto
        /// 2 = Cooperativa/Beneficiário Distribui o Boleto
        /// </remarks>
        public enum eIdentificacao_Distribuicao_Boleto
        {
            /// <summary>
            /// There is no 0 member, so an unset field holds an unnamed value rather than either
            /// option.
            /// </summary>
            Sicoob_Distribui = 1,
            Beneficiario_Distribui = 2
        }

        /// <summary>
        /// Código do campo de quem deve fazer a emissão do Boleto
        /// </summary>
        /// <remarks>
        /// Valores suportados:
        /// 1 = Sicoob Emite o Boleto
        /// 2 = Cooperativa/Beneficiário Emite o Boleto
        /// </remarks>
        public enum eIdentificacao_Emissao_Boleto
        {
            /// <summary>
            /// As with distribution, only 1 and 2 exist, and the default 0 is unnamed.
            /// </summary>
            Sicoob_Emite = 1,
            Beneficiario_Emite = 2
        }
        /// <summary>
        /// Código do campo de identificacao de impressão do boleto remessa
        /// </summary>
        public enum eIdentificacao_Impressao
        {
            /// <summary>
            /// Values 1 to 3 with no 0, so the default has no name.
            /// </summary>
            Frente = 1,
            Verso = 2,
            Corpo_Instrucao = 3
        }

        /// <summary>
        /// Código do campo de aceito do titulo
        /// </summary>
        public enum eIdentificacao_Titulo
        {
            /// <summary>
            /// Nao_Aceite is 0 although declared second, so it is the default value of the type.
            /// </summary>
            Aceite = 1,
            Nao_Aceite = 0
        }

        /// <summary>
        /// Código do movimento de retorno.
        /// </summary>
        public enum eMovimento_Ocorrencia
        {
            /// <summary>
            /// Sparse codes 3, 4, 8, 11 and 21. Casts from other numbers give unnamed values.
            /// </summary>
            Tarifa_Desistencia = 3,
            Tarifa_Protesto = 4,
            Custas_Protesto = 8,
            Forma_Cadastramento_Titulo_Invalido = 11,
            Tarifa_Gravacao_Eletronica_CRA = 21
        }

        /// <summary>
        /// Unidades do prazo para protesto do boleto
        /// </summary>
        public enum ePrazo_Protesto
        {
            /// <summary>
            /// Each value equals the day count its name states, so casting to int gives the days
            /// directly. Nao_Protestar is 0 and the default.
            /// </summary>
            Nao_Protestar = 0,
            Cinco_Dias = 5,
            Dez_Dias = 10
        }

        /// <summary>
        /// Códigos da inscrição da empresa no banco
        /// </summary>
        public enum eTipo_Inscricao_Empresa
        {
            /// <summary>
            /// NAO is 0 and the default, unlike eTipo_Inscricao_Pagador, which starts at CPF = 1.
            /// </summary>
            NAO = 0,
            CPF = 1,
            CNPJ = 2
        }

        /// <summary>
        /// Códigos da inscrição do pagador
        /// </summary>
        public enum eTipo_Inscricao_Pagador
        {
            /// <summary>
            /// CPF and CNPJ keep the same numbers as in eTipo_Inscricao_Empresa, so a cast through
            /// int maps one enum onto the other for these two members.
            /// </summary>
            CPF = 1,
            CNPJ = 2
        }

    }
}

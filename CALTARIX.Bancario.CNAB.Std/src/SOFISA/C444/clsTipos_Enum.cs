/*
 * Groups, as enums nested in a class, the coded values that the return records cast to int and
 * print; besides the enums the class has only an empty constructor. Each enum's numbers are the
 * codes themselves, so numbering has gaps where no code is named. Leading zeros such as 01 or 05
 * are ordinary int literals equal to 1 and 5.
 */
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
   public class clsTipos_Enum
   {
      public clsTipos_Enum()
      {
      }
      public enum eTipo_Inscricao_Transacao
      {
         CPF_Cedente = 1,
         CNPJ_Cedente = 2,
         CPF_Sacador = 3,
         CNPJ_Sacador = 4,
      }
      /// <summary>
      /// The transaction record prints this as two digits, so CPF is "01" and CNPJ "02".
      /// </summary>
      public enum eTipo_Inscricao_Pessoa
      {
         CPF = 1,
         CNPJ = 2,
      }
      public enum eCodigo_Carteira
      {
         Cobranca_Normal_Emissao_Banco = 1,
         Cobranca_Correspondentes_Nosso_Banco = 2,
         Cobranca_Determinacao_Cobrador = 3,
         Cobranca_Nosso_Numero_Correspondente = 4,
         Cobranca_Exclusiva_Proprio_Banco = 5,
         Cobranca_Expressa_Sofisa = 6,
         Cobranca_Banco_Cobrador_Nao_Proprio = 7,
      }
      public enum eIdentificacao_Titulo
      {
         Nao_Aceite = 0,
         Aceite = 1,
      }
      /// <summary>
      /// Values skip 4. Each is a single digit, which the currency field's width of 1 in the
      /// transaction record relies on.
      /// </summary>
      public enum eCodigo_Moeda
      {
         Moeda_Corrente_Nacional = 1,
         Dolar = 2,
         IDTR = 3,
         FAJTR = 5,
         CUB = 6,
      }
      public enum eCodigo_Multa
      {
         Sem_Multa = 0,
         Valor_Fixo = 1,
         Percentual = 2
      }
      public enum eCodigo_Ocorrencia_Remessa
      {
         Remessa = 01,
         Pedido_de_Baixa = 2,
         Concessao_de_Abatimento = 4,
         Cancelamento_de_Abatimento = 05,
         Alteracao_de_Vencimento = 6,
         Alteracao_de_Campo_Livre = 7,
         Alteracao_de_Seu_Numero = 8,
         Protestar = 9,
         Pedido_de_Nao_Protestar = 10,
         Sustar_Protesto = 18,
      }
      /// <summary>
      /// Printed with format "00"; every named value is at most 99, so each fits in two digits,
      /// e.g. Liquidacao_Normal becomes "06".
      /// </summary>
      public enum eCodigo_Ocorrencia_Retorno
      {
         Entrada_Aceita_na_CIP = 01,
         Entrada_Confirmada = 2,
         Entrada_Rejeitada = 3,
         Campo_Livre_Alterado = 5,
         Liquidacao_Normal = 6,
         Liquidacao_em_Cartorio = 8,
         Baixa_Automatica = 9,
         Baixa_por_ter_Sido_Liquidado = 10,
         Confirma_Abatimento = 12,
         Abatimento_Cancelado = 13,
         Vencimento_Alterado = 14,
         Baixa_Rejeitada = 15,
         Instrucao_Rejeitada = 16,
         Confirma_Recebimento_Ordem_de_Protesto = 19,
         Confirma_Recebimento_Ordem_de_Sustacao = 20,
         Seu_Numero_Alterado = 22,
         Titulo_Enviado_para_Cartorio = 23,
         Confirma_Recebimento_Ordem_de_Nao_Protestar = 24,
         Debito_de_Tarifas_Custas_Correspondentes = 28,
         Tarifa_de_Entrada = 40,
         Baixado_por_ter_Sido_Protestado = 43,
         Tarifa_Sobre_Instrucoes_Mes_Anterior = 96,
         Tarifa_Sobre_Baixas_Mes_Anterior = 97,
         Tarifa_Sobre_Entradas_Mes_Anterior = 98,
         Tarifa_Sobre_Instrucoes_de_Protesto_Sustacao_Mes_Anterior = 99,
      }
      /// <summary>
      /// Printed with format "000", so Titulo_Descontado becomes "004".
      /// </summary>
      public enum eCodigo_Carteira_Retorno
      {
         Cobranca_Simples = 1,
         Cobranca_Vinculada = 2,
         Cobranca_Caucionada = 3,
         Titulo_Descontado = 4,
      }
      /// <summary>
      /// Printed with format "00"; Outros (99) is the largest code and still fits in two digits,
      /// while Duplicata becomes "01".
      /// </summary>
      public enum eEspecie_Titulo
      {
         Duplicata = 1,
         Nota_Promissoria = 2,
         Cheque = 3,
         Letra_Cambio = 4,
         Recibo = 5,
         Apolice_Seguro = 8,
         Duplicata_Servico = 12,
         Outros = 99,
      }
   }
}

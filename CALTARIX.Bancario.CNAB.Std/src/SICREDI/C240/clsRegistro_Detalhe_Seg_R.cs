/*
 * Builds one fixed-width line for segment R of the SICREDI 240-position layout. The line carries
 * the second and third discounts, the fine, free-text messages to the payer and the
 * scheduled-debit account data. Callers fill the values through the properties and then call
 * ToString, which joins every field at its declared width in a fixed order. The sequence number,
 * segment letter and movement code are not stored here. ToString reads them from the clsServico
 * passed to the constructor, so that object must be ready before ToString runs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CALTARIX.Funcoes;


namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// 16 - Registro Detalhe Segmento R
    /// </summary>
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        /// <summary>
        /// Parent service. ToString reads Sequencia_Registro, Segmento, CNAB and Cod_Mov_Remessa
        /// from it on every call, so a null here only fails, with a NullReferenceException, when
        /// the line is built.
        /// </summary>
        private clsServico myServico;
        

        /// <summary>
        /// Each discount starts as Sem_Desconto, with DateTime.MinValue as its date and zero as its
        /// value. ToString treats MinValue as no date and writes eight zeros for it.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
        private DateTime myDesconto2_Data = DateTime.MinValue;
        private decimal myDesconto2_Valor = 0;

        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
        private DateTime myDesconto3_Data = DateTime.MinValue;
        private decimal myDesconto3_Valor = 0;

        /// <summary>
        /// The fine follows the same pattern as the discounts: it starts as Isento, with no date
        /// and a zero percentage.
        /// </summary>
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
        private DateTime myMulta_Data = DateTime.MinValue;
        private decimal myMulta_Valor = 0;

        private string myInformação_Pagador = string.Empty;
        private string myInformacao_3 = string.Empty;
        private string myInformacao_4 = string.Empty;
        /// <summary>
        /// No property exposes this field, so ToString always writes its initial value into the 20
        /// positions between the messages and the payer occurrence code.
        /// </summary>
        private string myCNAB_1 = string.Empty;

        private string myCodigo_Correncia_Pagador = string.Empty;

        private string myDados_Debito_Banco = string.Empty;
        private string myDados_Debito_Agencia = string.Empty;
        private string myDados_Debito_Agencia_DV = string.Empty;
        private string myDados_Debito_Conta_Corrente = string.Empty;
        private string myDados_Debito_Conta_Corrente_DV = string.Empty;
        private string myDados_Debito_DV = string.Empty;
        private string myAviso_Debito_Automatico = string.Empty;


        private string myCNAB_2 = string.Empty;
       
        /// <summary>
        /// Inicializa um novo objeto de segmento R
        /// </summary>
        /// <param name="myServico">Serviço do qual o registro é proveniente</param>
        public clsRegistro_Detalhe_Seg_R(clsServico myServico) 
        {
            // No check is made here; the service is first used when ToString is called.
            this.myServico = myServico;
        }
        /// <summary>
        /// [DESCONTO 2]: Código do desconto 2
        /// </summary>
        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo { get => myDesconto2_Codigo; set => myDesconto2_Codigo = value; }
        /// <summary>
        /// [DESCONTO 2]: Data do desconto 2
        /// </summary>
        public DateTime Desconto2_Data { get => myDesconto2_Data; set => myDesconto2_Data = value; }
        /// <summary>
        /// [DESCONTO 2]: Valor/Percentual a ser concedido
        /// </summary>
        public decimal Desconto2_Valor { get => myDesconto2_Valor; set => myDesconto2_Valor = value; }


        /// <summary>
        /// [DESCONTO 3]: Código do desconto 3
        /// </summary>
        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo { get => myDesconto3_Codigo; set => myDesconto3_Codigo = value; }

        /// <summary>
        /// [DESCONTO 3]: Data do desconto 3
        /// </summary>
        public DateTime Desconto3_Data { get => myDesconto3_Data; set => myDesconto3_Data = value; }

        /// <summary>
        /// [DESCONTO 3]: Valor/Percentual a ser concedido
        /// </summary>
        public decimal Desconto3_Valor { get => myDesconto3_Valor; set => myDesconto3_Valor = value; }


        /// <summary>
        /// [MULTA]: Código de multa
        /// </summary>
        public clsTipos_Enum.eCodigo_Multa Multa_Codigo { get => myMulta_Codigo; set => myMulta_Codigo = value; }

        /// <summary>
        /// [MULTA]: Data da multa
        /// </summary>
        public DateTime Multa_Data { get => myMulta_Data; set => myMulta_Data = value; }

        /// <summary>
        /// [MULTA]: Percentual de multa
        /// </summary>
        public decimal Multa_Valor { get => myMulta_Valor; set => myMulta_Valor = value; }

        /// <summary>
        /// Informação ao pagador
        /// </summary>
        public string Informação_Pagador { get => myInformação_Pagador; set => myInformação_Pagador = value; }
        

        /// <summary>
        /// Informação 3
        /// </summary>
        public string Informacao_3 { get => myInformacao_3; set => myInformacao_3 = value; }
        

        /// <summary>
        /// Informação 4
        /// </summary>
        public string Informacao_4 { get => myInformacao_4; set => myInformacao_4 = value; }
        
        


        /// <summary>
        /// Código da ocorrência no pagador
        /// </summary>
        public string Codigo_Correncia_Pagador { get => myCodigo_Correncia_Pagador; set => myCodigo_Correncia_Pagador = value; }

        /// <summary>
        /// [DÉBITO AGENDADO]: Banco debitado
        /// </summary>
        public string Dados_Debito_Banco { get => myDados_Debito_Banco; set => myDados_Debito_Banco = value; }

        /// <summary>
        /// [DÉBITO AGENDADO]: Agência debitada
        /// </summary>
        public string Dados_Debito_Agencia { get => myDados_Debito_Agencia; set => myDados_Debito_Agencia = value; }

        /// <summary>
        /// [DÉBITO AGENDADO]: Agência debitada dígito verificador
        /// </summary>
        public string Dados_Debito_Agencia_DV { get => myDados_Debito_Agencia_DV; set => myDados_Debito_Agencia_DV = value; }

        /// <summary>
        /// [DÉBITO AGENDADO]: Conta corrente para débito agendado
        /// </summary>
        public string Dados_Debito_Conta_Corrente { get => myDados_Debito_Conta_Corrente; set => myDados_Debito_Conta_Corrente = value; }

        /// <summary>
        /// [DÉBITO AGENDADO]: Conta corrente para débito agendado dígito verificador
        /// </summary>
        public string Dados_Debito_Conta_Corrente_DV { get => myDados_Debito_Conta_Corrente_DV; set => myDados_Debito_Conta_Corrente_DV = value; }

        /// <summary>
        /// [DÉBITO AGENDADO]: Dígito verificador
        /// </summary>
        public string Dados_Debito_DV { get => myDados_Debito_DV; set => myDados_Debito_DV = value; }

        /// <summary>
        /// [DÉBITO AGENDADO]: Aviso de débito automático
        /// </summary>
        public string Aviso_Debito_Automatico { get => myAviso_Debito_Automatico; set => myAviso_Debito_Automatico = value; }


        /// <summary>
        /// Appends fields left to right in layout order, so moving or resizing any call shifts
        /// every later position. The widths add up to 240: 17 for the control and service prefix,
        /// 24 for each of the two discount groups and the fine group, 90 for the messages, 20 of
        /// filler, and 41 for the occurrence code, the debit data and the closing filler.
        /// </summary>
        public override string ToString()
        {
            string Retorno = "";

            // Bank code, lot and record type come from the clsControle base class. The lot goes
            // through the numeric helper with zero decimals in four positions.
            Retorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            Retorno += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4);
            Retorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            // These four values belong to the parent service, not to this record, so they reflect
            // the service's state at the moment ToString runs.
            Retorno += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5);
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The enum's numeric value is formatted with at least two digits, so a movement code
            // of 1 becomes 01 and a code of 12 stays 12.
            Retorno += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            // DESCONTO 2

            Retorno += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto2_Codigo).ToString("0"), 1);
            // DateTime.MinValue stands for an unset date and is written as eight zeros. Any other
            // date is written as day, month and four-digit year, eight characters either way.
            if (myDesconto2_Data == DateTime.MinValue)
            {
                Retorno += "00000000";
            }
            else
            {
                Retorno += myDesconto2_Data.ToString("ddMMyyyy");
            }
            // Discount amounts use the numeric helper with arguments 2 and 15, the same call used
            // for discount 3 and for the fine.
            Retorno += Texto.Pegar_Numero_Largura_Fixa(myDesconto2_Valor,2,15);

            // DESCONTO 3

            Retorno += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto3_Codigo).ToString("0"), 1);
            if (myDesconto3_Data == DateTime.MinValue)
            {
                Retorno += "00000000";
            }
            else
            {
                Retorno += myDesconto3_Data.ToString("ddMMyyyy");
            }
            Retorno += Texto.Pegar_Numero_Largura_Fixa(myDesconto3_Valor,2, 15);

            // MULTA

            Retorno += Texto.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString("0"), 1);
            if (myMulta_Data == DateTime.MinValue)
            {
                Retorno += "00000000";
            }
            else
            {
                Retorno += myMulta_Data.ToString("ddMMyyyy");
            }
            Retorno += Texto.Pegar_Numero_Largura_Fixa(myMulta_Valor, 2, 15);

            // Free-text fields for the payer get 10, 40 and 40 positions with the helper's default
            // fill character. Any accents they hold are stripped only at the end.
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10);
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_3, 40);
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);

            Retorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);

            // From here on, code-like fields pass '0' as the fill character, unlike the text
            // fields above: the occurrence code in 8 positions, the debit bank in 3, the agency in
            // 5 and the account in 12.
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Correncia_Pagador, 8,'0');

            Retorno += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3,'0');

            Retorno += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia, 5,'0');
            // Check digits and the automatic-debit notice take one position each, with the default
            // fill.
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV, 1);

            Retorno += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente, 12,'0');
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente_DV, 1);

            Retorno += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);

            Retorno += Texto.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico, 1);

            // myCNAB_2 has no property either, so it always fills the last 9 positions with its
            // initial value.
            Retorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);

            // Accent removal runs once over the whole assembled line rather than per field. It is
            // the only change applied after the fields are joined.
            return Texto.Remover_Acentos(Retorno);
        }

    }
}

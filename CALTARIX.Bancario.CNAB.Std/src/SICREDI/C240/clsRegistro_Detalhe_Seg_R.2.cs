/*
 * Holds the second and third discount, the fine, payer messages and debit-account data of one
 * title, and renders them as a single fixed-width text line. The clsServico given to the
 * constructor is read only inside ToString. ToString takes the record sequence, segment, CNAB
 * filler and movement code from that service, so those must be set on it before the line is
 * written. The leading control fields come from the inherited clsControle members. Everything else
 * comes from this class's own fields, appended in one fixed order.
 */
using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        /// <summary>
        /// Set once by the constructor and read only in ToString, for the sequence, segment, filler
        /// and movement code of the line.
        /// </summary>
        private clsServico myServico;
        //
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        /// <summary>
        /// Absent dates are marked by DateTime.MinValue, which ToString writes as eight zeros.
        /// Codes start at Nao_Conceder_desconto or Isento and amounts at 0, so an untouched
        /// instance emits empty discount and fine groups.
        /// </summary>
        private DateTime myDesconto2_Data = DateTime.MinValue;
        private decimal myDesconto2_Valor = 0;
        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        private DateTime myDesconto3_Data = DateTime.MinValue;
        private decimal myDesconto3_Valor = 0;
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
        private DateTime myMulta_Data = DateTime.MinValue;
        private decimal myMulta_Valor = 0;
        private string myInformação_Pagador = string.Empty;
        private string myInformacao_3 = string.Empty;
        private string myInformacao_4 = string.Empty;
        /// <summary>
        /// myCNAB_1 and myCNAB_2 have no property, so they keep their empty initial value and only
        /// occupy their 20 and 9 positions in the line.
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
        //
        public clsRegistro_Detalhe_Seg_R(clsServico myServico)
        {
            this.myServico = myServico;
        }
        //
        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo { get => myDesconto2_Codigo; set => myDesconto2_Codigo = value; }
        public DateTime Desconto2_Data { get => myDesconto2_Data; set => myDesconto2_Data = value; }
        public decimal Desconto2_Valor { get => myDesconto2_Valor; set => myDesconto2_Valor = value; }
        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo { get => myDesconto3_Codigo; set => myDesconto3_Codigo = value; }
        public DateTime Desconto3_Data { get => myDesconto3_Data; set => myDesconto3_Data = value; }
        public decimal Desconto3_Valor { get => myDesconto3_Valor; set => myDesconto3_Valor = value; }
        public clsTipos_Enum.eCodigo_Multa Multa_Codigo { get => myMulta_Codigo; set => myMulta_Codigo = value; }
        public DateTime Multa_Data { get => myMulta_Data; set => myMulta_Data = value; }
        public decimal Multa_Valor { get => myMulta_Valor; set => myMulta_Valor = value; }
        public string Informação_Pagador { get => myInformação_Pagador; set => myInformação_Pagador = value; }
        public string Informacao_3 { get => myInformacao_3; set => myInformacao_3 = value; }
        public string Informacao_4 { get => myInformacao_4; set => myInformacao_4 = value; }
        public string Codigo_Correncia_Pagador { get => myCodigo_Correncia_Pagador; set => myCodigo_Correncia_Pagador = value; }
        public string Dados_Debito_Banco { get => myDados_Debito_Banco; set => myDados_Debito_Banco = value; }
        public string Dados_Debito_Agencia { get => myDados_Debito_Agencia; set => myDados_Debito_Agencia = value; }
        public string Dados_Debito_Agencia_DV { get => myDados_Debito_Agencia_DV; set => myDados_Debito_Agencia_DV = value; }
        public string Dados_Debito_Conta_Corrente { get => myDados_Debito_Conta_Corrente; set => myDados_Debito_Conta_Corrente = value; }
        public string Dados_Debito_Conta_Corrente_DV { get => myDados_Debito_Conta_Corrente_DV; set => myDados_Debito_Conta_Corrente_DV = value; }
        public string Dados_Debito_DV { get => myDados_Debito_DV; set => myDados_Debito_DV = value; }
        public string Aviso_Debito_Automatico { get => myAviso_Debito_Automatico; set => myAviso_Debito_Automatico = value; }
        //
        public override string ToString()
        {
            // Pieces are concatenated strictly in layout order, and the widths passed add up to
            // 240. Reordering or resizing any one call shifts every field after it.
            string mySaída = "";
            //
            mySaída += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            // Lote and the record sequence are numeric: they pass 0 as second argument and '0' as
            // fill, in 4 and 5 positions.
            mySaída += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            mySaída += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // Sequence, segment, filler and movement code are fetched from the service at call
            // time rather than stored in this record.
            mySaída += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The enum is cast to int and formatted with two digits, so a value of 1 becomes "01".
            mySaída += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // Single-digit format: a code value of 2 prints as "2" and goes to the helper with a
            // width of 1. The same pattern is used for the discount 3 and fine codes.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto2_Codigo).ToString("0"), 1);
            // MinValue means no date and becomes 00000000. Any other date prints as two-digit day,
            // two-digit month and four-digit year with no separators.
            if (myDesconto2_Data == DateTime.MinValue) mySaída += "00000000"; else mySaída += myDesconto2_Data.ToString("ddMMyyyy");
            // Money amounts pass 2 where integer fields pass 0, in a 15-position slot. Discount 3
            // and the fine repeat this pattern.
            mySaída += Texto.Pegar_Numero_Largura_Fixa(myDesconto2_Valor,2, 15);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto3_Codigo).ToString("0"), 1);
            if (myDesconto3_Data == DateTime.MinValue) mySaída += "00000000"; else mySaída += myDesconto3_Data.ToString("ddMMyyyy");
            mySaída += Texto.Pegar_Numero_Largura_Fixa(myDesconto3_Valor,2, 15);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString("0"), 1);
            if (myMulta_Data == DateTime.MinValue) mySaída += "00000000"; else mySaída += myMulta_Data.ToString("ddMMyyyy");
            mySaída += Texto.Pegar_Numero_Largura_Fixa(myMulta_Valor,2, 15);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myInformacao_3, 40);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);
            // The payer occurrence code and the debit bank, agency and account numbers pass '0'
            // and the Esquerda side. The free-text fields above use the helper's defaults.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Correncia_Pagador, 8, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Check digits take one position each with default fill.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV, 1);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente, 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente_DV, 1);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico, 1);
            // After this last 9-position filler, the whole line, not each field, goes through
            // Texto.Remover_Acentos on return.
            mySaída += Texto.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);
            //
            return Texto.Remover_Acentos(mySaída);
        }
    }
}

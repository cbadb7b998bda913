/*
 * Builds one fixed-width text line for a detail record from discount, penalty, payer-information
 * and debit-account fields. The values are held on the object, the control prefix comes from the
 * clsControle base, and sequence, segment and movement values come from the clsServico passed to
 * the constructor. ToString writes every field in a fixed order and width. Unset dates become
 * eight zeros, and accents are removed from the finished line. The object can be changed and
 * rendered again; each ToString call reads the current field and service values.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Inherits Controle_Codigo_Sicoob, Controle_Lote and Controle_Registro from clsControle; these
    /// are the first three fields ToString writes.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        #region Variáveis - Privada

        /// <summary>
        /// Set only in the constructor. ToString reads Sequencia_Registro, Segmento, CNAB and
        /// Cod_Mov_Remessa from it at call time, so later changes to that service object appear in
        /// the next rendered line.
        /// </summary>
        private clsServico myServico;
        /// <summary>
        /// The second and third discounts and the penalty start as no discount or exempt, a
        /// MinValue date and a zero amount. An untouched object therefore writes a code digit,
        /// eight zeros and a zero amount for each group.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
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
        /// myCNAB_1 and myCNAB_2 have no property, so they stay empty and are written only as 20-
        /// and 9-position filler.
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

        #endregion Variáveis - Privada

        #region Construtores

        public clsRegistro_Detalhe_Seg_R(clsServico myServico) => this.myServico = myServico;

        #endregion Construtores

        #region Propriedades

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

        #endregion Propriedades

        #region Métodos Publicos

        /// <summary>
        /// The widths requested add up to 240. The prefix shared with the other segments takes 17.
        /// Each discount or penalty group takes 24 (1 + 8 + 15), for 72 in all. The payer
        /// information, two texts and first filler take 110, and the debit data with the last
        /// filler takes 41.
        /// </summary>
        public override string ToString()
        {
            string u = "";
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            u += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            u += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code is cast to int and formatted with two digits before padding, so a
            // value of 1 is written as "01".
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The enum value is written as a plain number with no padding, so only codes 0 to 9
            // fit the single position exactly.
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto2_Codigo).ToString("0"), 1);
            // DateTime.MinValue stands for "no date" and becomes eight zeros. Any other date is
            // written as two-digit day, two-digit month and four-digit year.
            if (myDesconto2_Data == DateTime.MinValue)
                u += "00000000";
            else
                u += myDesconto2_Data.ToString("ddMMyyyy");
            // Each amount is passed with 2 and a width of 15, the 15 positions counted in the
            // 240-position total.
            u += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDesconto2_Valor, 2, 15);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto3_Codigo).ToString("0"), 1);
            if (myDesconto3_Data == DateTime.MinValue)
                u += "00000000";
            else
                u += myDesconto3_Data.ToString("ddMMyyyy");
            u += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDesconto3_Valor, 2, 15);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString("0"), 1);
            if (myMulta_Data == DateTime.MinValue)
                u += "00000000";
            else
                u += myMulta_Data.ToString("ddMMyyyy");
            u += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myMulta_Valor, 2, 15);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_3, 40);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);
            // The occurrence code and the bank, agency and account numbers are padded with '0'
            // instead of the default fill used for the check digits and text fields.
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Correncia_Pagador, 8, '0');
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3, '0');
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia, 5, '0');
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV, 1);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente, 12, '0');
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente_DV, 1);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico, 1);
            u += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);
            // Accent removal is applied once, to the whole assembled line, after every field has
            // been placed.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(u);
        }

        #endregion Métodos Publicos
    }
}

/*
 * Holds the second and third discounts, the fine, payer messages and direct-debit account data of
 * one title, and ToString writes them after the same 17-position header as segments P and Q, with
 * widths adding up to 240. Each discount and the fine use one three-part layout: a one-digit code,
 * an 8-position date that becomes eight zeros when left at DateTime.MinValue, and a 15-position
 * value. The header comes from the inherited control fields and from the clsServico given to the
 * constructor, read at ToString time.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        #region Campos
        /// <summary>
        /// As in the other segments, it is read on every ToString for header positions 9 to 17; a
        /// null makes ToString throw.
        /// </summary>
        private clsServico myServico;
        /// <summary>
        /// The defaults leave both extra discounts at Nao_Conceder_desconto with no date and a zero
        /// value, and the fine at Isento.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        /// <summary>
        /// MinValue means no date here; ToString writes "00000000" for it rather than formatting
        /// it.
        /// </summary>
        private DateTime myDesconto2_Data = DateTime.MinValue;
        private double myDesconto2_Valor = 0;
        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        private DateTime myDesconto3_Data = DateTime.MinValue;
        private double myDesconto3_Valor = 0;
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
        private DateTime myMulta_Data = DateTime.MinValue;
        private double myMulta_Valor = 0;
        private string myInformação_Pagador = string.Empty;
        private string myInformacao_3 = string.Empty;
        private string myInformacao_4 = string.Empty;
        /// <summary>
        /// No property sets myCNAB_1 or myCNAB_2, so their 20 and 9 positions are always built from
        /// the initial empty value.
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
        #endregion

        #region Construtor
        /// <summary>
        /// Only stores the service; nothing is validated until ToString.
        /// </summary>
        public clsRegistro_Detalhe_Seg_R(clsServico myServico)
        {
            this.myServico = myServico;
        }
        #endregion

        #region Propriedades
        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo
        {
            get { return myDesconto2_Codigo; }
            set { myDesconto2_Codigo = value; }
        }
        public DateTime Desconto2_Data
        {
            get { return myDesconto2_Data; }
            set { myDesconto2_Data = value; }
        }
        public double Desconto2_Valor
        {
            get { return myDesconto2_Valor; }
            set { myDesconto2_Valor = value; }
        }
        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo
        {
            get { return myDesconto3_Codigo; }
            set { myDesconto3_Codigo = value; }
        }
        public DateTime Desconto3_Data
        {
            get { return myDesconto3_Data; }
            set { myDesconto3_Data = value; }
        }
        public double Desconto3_Valor
        {
            get { return myDesconto3_Valor; }
            set { myDesconto3_Valor = value; }
        }

        public clsTipos_Enum.eCodigo_Multa Multa_Codigo
        {
            get { return myMulta_Codigo; }
            set { myMulta_Codigo = value; }
        }
        public DateTime Multa_Data
        {
            get { return myMulta_Data; }
            set { myMulta_Data = value; }
        }
        public double Multa_Valor
        {
            get { return myMulta_Valor; }
            set { myMulta_Valor = value; }
        }

        public string Informação_Pagador
        {
            get { return myInformação_Pagador; }
            set { myInformação_Pagador = value; }
        }
        public string Informacao_3
        {
            get { return myInformacao_3; }
            set { myInformacao_3 = value; }
        }
        public string Informacao_4
        {
            get { return myInformacao_4; }
            set { myInformacao_4 = value; }
        }


        /// <summary>
        /// This value fills an 8-position field (200 to 207) with '0' as fill and the Esquerda
        /// side.
        /// </summary>
        public string Codigo_Correncia_Pagador
        {
            get { return myCodigo_Correncia_Pagador; }
            set { myCodigo_Correncia_Pagador = value; }
        }

        public string Dados_Debito_Banco
        {
            get { return myDados_Debito_Banco; }
            set { myDados_Debito_Banco = value; }
        }
        public string Dados_Debito_Agencia
        {
            get { return myDados_Debito_Agencia; }
            set { myDados_Debito_Agencia = value; }
        }
        public string Dados_Debito_Agencia_DV
        {
            get { return myDados_Debito_Agencia_DV; }
            set { myDados_Debito_Agencia_DV = value; }
        }
        public string Dados_Debito_Conta_Corrente
        {
            get { return myDados_Debito_Conta_Corrente; }
            set { myDados_Debito_Conta_Corrente = value; }
        }
        public string Dados_Debito_Conta_Corrente_DV
        {
            get { return myDados_Debito_Conta_Corrente_DV; }
            set { myDados_Debito_Conta_Corrente_DV = value; }
        }
        public string Dados_Debito_DV
        {
            get { return myDados_Debito_DV; }
            set { myDados_Debito_DV = value; }
        }
        public string Aviso_Debito_Automatico
        {
            get { return myAviso_Debito_Automatico; }
            set { myAviso_Debito_Automatico = value; }
        }
        #endregion

        /// <summary>
        /// The widths passed sum to 240. The header takes 17, discount 2 ends at 41, discount 3 at
        /// 65 and the fine at 89. The 10 + 40 + 40 message fields end at 179, the filler at 199,
        /// the payer code at 207, the debit data at 231 and the last filler at 240.
        /// </summary>
        public override string ToString()
        {
            string lResultado = "";

            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            // ToString("0") on the cast code gives one digit for values 0 to 9; a two-digit enum
            // value would give two characters to this one-position field.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myDesconto2_Codigo).ToString("0"), 1);

            // For a set date, ddMMyyyy gives exactly 8 characters, the same length as the zero
            // filler, so both branches keep later fields in place.
            if (myDesconto2_Data == DateTime.MinValue)
                lResultado += "00000000";
            else
                lResultado += myDesconto2_Data.ToString("ddMMyyyy");
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myDesconto2_Valor, 2, 15);

            // The third discount repeats the layout at positions 42 to 65.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myDesconto3_Codigo).ToString("0"), 1);
            if (myDesconto3_Data == DateTime.MinValue)
                lResultado += "00000000";
            else
                lResultado += myDesconto3_Data.ToString("ddMMyyyy");
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myDesconto3_Valor, 2, 15);

            // The fine block takes positions 66 to 89. With the default Isento, no date and a zero
            // value, it still fills all 24 positions.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString("0"), 1);
            if (myMulta_Data == DateTime.MinValue)
                lResultado += "00000000";
            else
                lResultado += myMulta_Data.ToString("ddMMyyyy");
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myMulta_Valor, 2, 15);

            // Payer information takes 10 positions, then the two 40-position message lines end at
            // 179.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_3, 40);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);

            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Correncia_Pagador, 8, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The debit account is laid out as the bank (3 positions) and agency (5 positions)
            // with '0' as fill and the Esquerda side, an agency DV, the 12-position account, two
            // more DVs and the one-position notice flag, covering positions 208 to 231.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia, 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente, 12, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente_DV, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico, 1);

            // The closing 9-position filler covers positions 232 to 240.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);

            // Remover_Acentos is applied to the whole line before it is returned.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(lResultado);
        }
    }
}

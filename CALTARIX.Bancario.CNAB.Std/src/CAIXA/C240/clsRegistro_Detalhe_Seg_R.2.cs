/*
 * Builds the extra-charge line for one bill. It holds a second and third discount, a fine, payer
 * messages and direct-debit account data, and writes them in ToString as one fixed-width text
 * line. The line opens with the same 17 control positions as the P and Q records, using
 * clsControle values and the clsServico given to the constructor. Each of the three code, date and
 * amount groups takes 24 positions. An unset date in any of these groups is written as eight
 * zeros. The requested widths add up to 240.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {

        /// <summary>
        /// Both extra discounts start at Nao_Conceder_desconto with no date and no amount, so an
        /// untouched record writes code, zeros and a zero amount for each.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        private DateTime myDesconto2_Data = DateTime.MinValue;
        private decimal myDesconto2_Valor = 0;
        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto; 
        private DateTime myDesconto3_Data= DateTime.MinValue;
        private decimal myDesconto3_Valor = 0;
        /// <summary>
        /// The fine defaults to Isento with no date and a zero value.
        /// </summary>
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
        private DateTime myMulta_Data= DateTime.MinValue;
        private decimal myMulta_Valor = 0;
        private string myInformação_Pagador = String.Empty;
        private string myInformacao_3 = String.Empty;
        private string myInformacao_4 = String.Empty;
        /// <summary>
        /// myCNAB_1 and myCNAB_2 have no property, so they stay empty and are handed to the
        /// 20-position and 9-position filler fields.
        /// </summary>
        private string myCNAB_1 = String.Empty;
        private string myCodigo_Correncia_Pagador = String.Empty;
        private string myDados_Debito_Banco = String.Empty;
        private string myDados_Debito_Agencia = String.Empty;
        private string myDados_Debito_Agencia_DV = String.Empty;
        private string myDados_Debito_Conta_Corrente = String.Empty;
        private string myDados_Debito_Conta_Corrente_DV = String.Empty;
        private string myDados_Debito_DV = String.Empty;
        private string myAviso_Debito_Automatico = String.Empty;
        private string myCNAB_2 = String.Empty;
        /// <summary>
        /// The shared service reference, read during ToString for the sequence, segment, filler and
        /// movement code. It must be set by then.
        /// </summary>
        private clsServico myServico;

        /// <summary>
        /// The constructor only stores the service. Every other field keeps its default until its
        /// property is set.
        /// </summary>
        public clsRegistro_Detalhe_Seg_R(clsServico myServico)
        {
            this.myServico = myServico;
        }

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

        public decimal Desconto2_Valor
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

        public decimal Desconto3_Valor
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

        public decimal Multa_Valor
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

        /// <summary>
        /// Appends the fields in layout order. Each discount or fine group is code (1), date (8)
        /// and amount (15), so the three groups fill positions 18 to 89.
        /// </summary>
        public override string ToString()
        {
            string mystring = "";
            mystring += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);
            mystring += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            mystring += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The format "0" writes the code as one digit while the enum number is between 0 and
            // 9.
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto2_Codigo).ToString("0"), 1);
            // As in the P record, a MinValue date becomes "00000000" instead of the formatted text
            // of DateTime.MinValue.
            if (myDesconto2_Data == DateTime.MinValue)
                mystring += "00000000";
            else
                mystring += myDesconto2_Data.ToString("ddMMyyyy");
            mystring += Texto.Pegar_Numero_Largura_Fixa(myDesconto2_Valor, 2, 15);
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto3_Codigo).ToString("0"), 1);
            if (myDesconto3_Data == DateTime.MinValue)
                mystring += "00000000";
            else
                mystring += myDesconto3_Data.ToString("ddMMyyyy");
            mystring += Texto.Pegar_Numero_Largura_Fixa(myDesconto3_Valor, 2, 15);
            // The fine group follows the same rule: one-digit code, eight zeros for an unset date,
            // and the amount formatted with the arguments 2 and 15.
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString("0"), 1);
            if (myMulta_Data == DateTime.MinValue)
                mystring += "00000000";
            else
                mystring += myMulta_Data.ToString("ddMMyyyy");
            mystring += Texto.Pegar_Numero_Largura_Fixa(myMulta_Valor, 2, 15);
            // The message fields are 10, 40 and 40 positions, with no fill character passed,
            // followed by 20 filler positions. That brings the line to position 199.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myInformacao_3, 40);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);
            // The payer code and the debit bank, agency and account pass '0' as the fill character
            // without a side argument. The Esquerda argument is used only for the registration
            // numbers in P and Q.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Correncia_Pagador, 8, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia, 5, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente, 12, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente_DV, 1);
            // Three one-position fields follow: account DV, debit DV and the automatic-debit
            // notice. Together they bring the line to 231.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);
            // The last 9 filler positions complete 240. Remover_Acentos then runs over the whole
            // line.
            return Texto.Remover_Acentos(mystring);
        }
    }
}

/*
 * Builds one 240-character text line from a discount, fine, payer-message and debit-account
 * record. ToString puts together fixed-width fields in a set order. It takes the control code,
 * batch and record type from the inherited clsControle members. It takes the sequence number,
 * segment, CNAB flag and movement code from the shared clsServico. It takes everything else from
 * this object's own fields. Unset dates stay at DateTime.MinValue and are written as eight zeros.
 * The finished line then goes through accent removal.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        /// <summary>
        /// The service passed to the constructor is read only inside ToString, so changes made to
        /// it before the call show up in the line.
        /// </summary>
        private clsServico myServico;
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        /// <summary>
        /// DateTime.MinValue marks "no date"; ToString checks for exactly this value and writes
        /// 00000000 instead of a formatted date.
        /// </summary>
        private DateTime myDesconto2_Data = DateTime.MinValue;
        private double myDesconto2_Valor = 0.0;
        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        private DateTime myDesconto3_Data = DateTime.MinValue;
        private double myDesconto3_Valor = 0.0;
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
        private DateTime myMulta_Data = DateTime.MinValue;
        private double myMulta_Valor = 0.0;
        private string myInformação_Pagador = string.Empty;
        private string myInformacao_3 = string.Empty;
        private string myInformacao_4 = string.Empty;
        /// <summary>
        /// No property or method in this class assigns myCNAB_1 or myCNAB_2, so their 20- and
        /// 9-character spans are always built from an empty string.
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
        /// The record keeps the reference it is given rather than a copy of its values.
        /// </summary>
        public clsRegistro_Detalhe_Seg_R(clsServico myServico) => this.myServico = myServico;

        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo
        {
            get => this.myDesconto2_Codigo;
            set => this.myDesconto2_Codigo = value;
        }

        public DateTime Desconto2_Data
        {
            get => this.myDesconto2_Data;
            set => this.myDesconto2_Data = value;
        }

        public double Desconto2_Valor
        {
            get => this.myDesconto2_Valor;
            set => this.myDesconto2_Valor = value;
        }

        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo
        {
            get => this.myDesconto3_Codigo;
            set => this.myDesconto3_Codigo = value;
        }

        public DateTime Desconto3_Data
        {
            get => this.myDesconto3_Data;
            set => this.myDesconto3_Data = value;
        }

        public double Desconto3_Valor
        {
            get => this.myDesconto3_Valor;
            set => this.myDesconto3_Valor = value;
        }

        public clsTipos_Enum.eCodigo_Multa Multa_Codigo
        {
            get => this.myMulta_Codigo;
            set => this.myMulta_Codigo = value;
        }

        public DateTime Multa_Data
        {
            get => this.myMulta_Data;
            set => this.myMulta_Data = value;
        }

        public double Multa_Valor
        {
            get => this.myMulta_Valor;
            set => this.myMulta_Valor = value;
        }

        public string Informação_Pagador
        {
            get => this.myInformação_Pagador;
            set => this.myInformação_Pagador = value;
        }

        public string Informacao_3
        {
            get => this.myInformacao_3;
            set => this.myInformacao_3 = value;
        }

        public string Informacao_4
        {
            get => this.myInformacao_4;
            set => this.myInformacao_4 = value;
        }

        public string Codigo_Correncia_Pagador
        {
            get => this.myCodigo_Correncia_Pagador;
            set => this.myCodigo_Correncia_Pagador = value;
        }

        public string Dados_Debito_Banco
        {
            get => this.myDados_Debito_Banco;
            set => this.myDados_Debito_Banco = value;
        }

        public string Dados_Debito_Agencia
        {
            get => this.myDados_Debito_Agencia;
            set => this.myDados_Debito_Agencia = value;
        }

        public string Dados_Debito_Agencia_DV
        {
            get => this.myDados_Debito_Agencia_DV;
            set => this.myDados_Debito_Agencia_DV = value;
        }

        public string Dados_Debito_Conta_Corrente
        {
            get => this.myDados_Debito_Conta_Corrente;
            set => this.myDados_Debito_Conta_Corrente = value;
        }

        public string Dados_Debito_Conta_Corrente_DV
        {
            get => this.myDados_Debito_Conta_Corrente_DV;
            set => this.myDados_Debito_Conta_Corrente_DV = value;
        }

        public string Dados_Debito_DV
        {
            get => this.myDados_Debito_DV;
            set => this.myDados_Debito_DV = value;
        }

        public string Aviso_Debito_Automatico
        {
            get => this.myAviso_Debito_Automatico;
            set => this.myAviso_Debito_Automatico = value;
        }

        /// <summary>
        /// Appends fields left to right with the widths 3,4,1,5,1,1,2, then three code/date/value
        /// groups of 1+8+15, then 10,40,40,20, then 8,3,5,1,12,1,1,1,9. These widths add up to 240,
        /// so changing any width shifts every field after it.
        /// </summary>
        public override string ToString()
        {
            string str = "";
            // Controle_Codigo, Controle_Lote and Controle_Registro come from the clsControle base
            // class, and the caller must set them before formatting.
            string text1 = str + Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            string text2 = text1 + Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            string text3 = text2 + Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // Sequencia_Registro, Segmento, CNAB and Cod_Mov_Remessa are taken from the shared
            // service at the moment ToString runs.
            string text4 = text3 + Textos.Pegar_Numero_Largura_Fixa(this.myServico.Sequencia_Registro, 0, 5, '0');
            string text5 = text4 + Textos.Pegar_Texto_Largura_Fixa(this.myServico.Segmento, 1);
            string text6 = text5 + Textos.Pegar_Texto_Largura_Fixa(this.myServico.CNAB, 1);
            // The enum is cast to its number and formatted with two digits, so a movement code of
            // 1 becomes "01".
            string text8 = text6 + Textos.Pegar_Texto_Largura_Fixa(((int) this.myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // Format "0" writes the discount code's numeric value, not its name, into a
            // 1-character field.
            string text9 = text8 + Textos.Pegar_Texto_Largura_Fixa(((int) this.myDesconto2_Codigo).ToString("0"), 1);
            string text10;
            // Both branches append exactly eight characters: the literal zeros, or day-month-year
            // digits such as 05032024 for 5 March 2024.
            if (this.myDesconto2_Data == DateTime.MinValue)
            {
                text10 = text9 + "00000000";
            }
            else
            {
                string str1 = text9;
                DateTime dateTime = this.myDesconto2_Data;
                string str2 = dateTime.ToString("ddMMyyyy");
                text10 = str1 + str2;
            }
            // Each monetary value goes through Pegar_Numero_Largura_Fixa with 2 as the second
            // argument and a width of 15.
            string text11 = text10 + Textos.Pegar_Numero_Largura_Fixa(this.myDesconto2_Valor, 2, 15);
            string text12 = text11 + Textos.Pegar_Texto_Largura_Fixa(((int) this.myDesconto3_Codigo).ToString("0"), 1);
            string text13;
            if (this.myDesconto3_Data == DateTime.MinValue)
            {
                text13 = text12 + "00000000";
            }
            else
            {
                string str3 = text12;
                DateTime dateTime = this.myDesconto3_Data;
                string str4 = dateTime.ToString("ddMMyyyy");
                text13 = str3 + str4;
            }
            string text14 = text13 + Textos.Pegar_Numero_Largura_Fixa(this.myDesconto3_Valor, 2, 15);
            // The fine group follows the same code, date and value pattern as the two discount
            // groups, with a 1-digit code, an 8-character date and a 15-wide value.
            string text15 = text14 + Textos.Pegar_Texto_Largura_Fixa(((int) this.myMulta_Codigo).ToString("0"), 1);
            string text16;
            if (this.myMulta_Data == DateTime.MinValue)
            {
                text16 = text15 + "00000000";
            }
            else
            {
                string str5 = text15;
                DateTime dateTime = this.myMulta_Data;
                string str6 = dateTime.ToString("ddMMyyyy");
                text16 = str5 + str6;
            }
            string text17 = text16 + Textos.Pegar_Numero_Largura_Fixa(this.myMulta_Valor, 2, 15);
            // The payer information field gets only 10 characters, while the two message fields
            // after it get 40 each.
            string text18 = text17 + Textos.Pegar_Texto_Largura_Fixa(this.myInformação_Pagador, 10);
            string text19 = text18 + Textos.Pegar_Texto_Largura_Fixa(this.myInformacao_3, 40);
            string text20 = text19 + Textos.Pegar_Texto_Largura_Fixa(this.myInformacao_4, 40);
            string text21 = text20 + Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_1, 20);
            // The payer occurrence code, bank, agency and account number pass '0' as the fill
            // character; the check-digit and notice fields use the overload without one.
            char pad = '0';
            string text22 = text21 + Textos.Pegar_Texto_Largura_Fixa(this.myCodigo_Correncia_Pagador, 8, pad);
            pad = '0';
            string text23 = text22 + Textos.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Banco, 3, pad);
            pad = '0';
            string text24 = text23 + Textos.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Agencia, 5, pad);
            // Check digits and the automatic-debit notice are single characters, each placed right
            // after the field it belongs to.
            string text25 = text24 + Textos.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Agencia_DV, 1);
            pad = '0';
            string text26 = text25 + Textos.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Conta_Corrente, 12, pad);
            string text27 = text26 + Textos.Pegar_Texto_Largura_Fixa(this.myDados_Debito_Conta_Corrente_DV, 1);
            string text28 = text27 + Textos.Pegar_Texto_Largura_Fixa(this.myDados_Debito_DV, 1);
            string text29 = text28 + Textos.Pegar_Texto_Largura_Fixa(this.myAviso_Debito_Automatico, 1);
            string text30 = text29 + Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_2, 9);
            // Accent removal runs over the whole assembled line last, so it also covers
            // Informação_Pagador and the two free-text messages.
            return Textos.Remover_Acentos(text30);
        }
    }
}

/*
 * Serializes one record into a fixed-width line through ToString. Unlike the segments with a
 * constant tribute code, this one takes the code from a settable eCodigo_Identificacao_Tributo
 * value. The line carries two dates, three integer identifiers fitted as zero-filled text, three
 * amounts and a one-column CNAB text. ToString only reads the fields, so properties may be set in
 * any order beforehand.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    public class clsSegmento_N4_GARE_SP
    {
        #region "Atributos / Propriedades"
        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        private int myIdentificacao_Contribuinte;
        /// <summary>
        /// Left unset, this is the enum value 0, so ToString writes "0" fitted to two columns.
        /// </summary>
        private clsTipos_Enum.eCodigo_Identificacao_Tributo myIdentificacao_Tributo;
        private int myIE_MUNIC_DECLAR;
        private int myDuvida_Ativa_Etiqueta;
        private int myNumero_Parcela_Notificacao;
        private string myReceita = string.Empty;
        private DateTime myData_Vencimento = DateTime.MinValue;
        private DateTime myPeriodo_Referencia = DateTime.MinValue;
        private double myValor_Receita = 0.0;
        private double myValor_Juros_Encargos = 0.0;
        private double myValor_Multa = 0.0;
        private string myCNAB = string.Empty;

        public string Receita { get => myReceita; set => myReceita = value; }
        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte { get => myTipo_Identificacao_Contribuinte; set => myTipo_Identificacao_Contribuinte = value; }
        public int Identificacao_Contribuinte { get => myIdentificacao_Contribuinte; set => myIdentificacao_Contribuinte = value; }
        public clsTipos_Enum.eCodigo_Identificacao_Tributo Identificacao_Tributo { get => myIdentificacao_Tributo; set => myIdentificacao_Tributo = value; }
        public DateTime Data_Vencimento { get => myData_Vencimento; set => myData_Vencimento = value; }
        public int IE_MUNIC_DECLAR { get => myIE_MUNIC_DECLAR; set => myIE_MUNIC_DECLAR = value; }
        public int Duvida_Ativa_Etiqueta { get => myDuvida_Ativa_Etiqueta; set => myDuvida_Ativa_Etiqueta = value; }
        public DateTime Periodo_Referencia { get => myPeriodo_Referencia; set => myPeriodo_Referencia = value; }
        public int Numero_Parcela_Notificacao { get => myNumero_Parcela_Notificacao; set => myNumero_Parcela_Notificacao = value; }
        public double Valor_Receita { get => myValor_Receita; set => myValor_Receita = value; }
        public double Valor_Juros_Encargos { get => myValor_Juros_Encargos; set => myValor_Juros_Encargos = value; }
        public double Valor_Multa { get => myValor_Multa; set => myValor_Multa = value; }
        public string CNAB { get => myCNAB; set => myCNAB = value; }
        #endregion

        public clsSegmento_N4_GARE_SP()
        {
        }

        /// <summary>
        /// The widths passed add up to 120 columns: 6, 2, 14, 2, 8, 12, 13, 6, 13, 15, 14, 14 and
        /// 1.
        /// </summary>
        public override string ToString()
        {
            string _Retorno = "";

            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myReceita, 6);
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2);
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);
            // Cast to int and written as text through the text helper, so the numeric value
            // reaches the line, not the enum name.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(((int)myIdentificacao_Tributo).ToString(), 2);
            _Retorno += myData_Vencimento.ToString("ddMMyyyy");
            // IE_MUNIC_DECLAR, Duvida_Ativa_Etiqueta and Numero_Parcela_Notificacao are turned
            // into decimal text and fitted with the text helper, passing '0' as fill and the
            // Esquerda side. The contributor number instead goes through the number helper.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myIE_MUNIC_DECLAR.ToString(), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myDuvida_Ativa_Etiqueta.ToString(), 13, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Only month and year are kept, six characters, so any day set on Periodo_Referencia
            // is dropped.
            _Retorno += myPeriodo_Referencia.ToString("MMyyyy");
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myNumero_Parcela_Notificacao.ToString(), 13, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The revenue amount is zero-filled to 15 columns and the interest and fine amounts to
            // 14, each with 2 decimals. Their order
            // (revenue, interest, fine) differs from the federal slips.
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Receita, 2, 15, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Juros_Encargos, 2, 14, '0');
            _Retorno += Textos.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 14, '0');
            // CNAB gets a single column, the space left once the fields above have taken 119.
            _Retorno += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 1);

            return Textos.Remover_Acentos(_Retorno);
        }
    }
}

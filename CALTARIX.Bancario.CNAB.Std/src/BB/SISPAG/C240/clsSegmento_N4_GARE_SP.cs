/*
 * Builds the tax-specific text block of a state tax guide payment as one fixed-width string. The
 * properties only store values. ToString reads them all in a fixed order, fits each to its width,
 * joins them and then removes accents from the result. The widths passed add up to 120 characters:
 * 6, 2, 14, 2, 8, 12, 13, 6, 13, 15, 14, 14 and 1. That matches the 120-character complementary
 * field that segment N writes. No validation happens on assignment, so whatever is set is
 * formatted only when ToString is called.
 */
using System;
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// Unlike N1 to N3, the tax code here is a settable enum rather than a constant. The caller
    /// must choose it.
    /// </summary>
    public class clsSegmento_N4_GARE_SP 
    {
        /// <summary>
        /// Written first, fitted to 6 characters and filled with spaces.
        /// </summary>
        private string myReceita = string.Empty;
        /// <summary>
        /// This has no access modifier, so it is private by default. Its enum value is written as a
        /// number in 2 characters filled with spaces, and an unset value writes 0.
        /// </summary>
        clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        /// <summary>
        /// Written in 14 positions with no decimals. An int holds at most 10 digits, so the field
        /// is never fully used by the number itself.
        /// </summary>
        private int myIdentificacao_Contribuinte;        
        /// <summary>
        /// The enum's number is written in 2 characters filled with spaces. An unset value is 0.
        /// </summary>
        private clsTipos_Enum.eCodigo_Identificacao_Tributo myIdentificacao_Tributo;
        /// <summary>
        /// If left unset, DateTime.MinValue is written as "01010001" in 8 characters.
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;
        /// <summary>
        /// This int takes 12 characters filled with '0'. Duvida_Ativa_Etiqueta and
        /// Numero_Parcela_Notificacao are also ints and take 13 characters each.
        /// </summary>
        private int myIE_MUNIC_DECLAR;
        private int myDuvida_Ativa_Etiqueta;
        /// <summary>
        /// Only the month and year are written, "MMyyyy" in 6 characters. An unset value gives
        /// "010001".
        /// </summary>
        private DateTime myPeriodo_Referencia = DateTime.MinValue;
        /// <summary>
        /// Like Duvida_Ativa_Etiqueta, this is written as a 13-character text filled with '0' on
        /// the left.
        /// </summary>
        private int myNumero_Parcela_Notificacao;
        /// <summary>
        /// Receita takes 15 characters, while Juros_Encargos and Multa take 14 each. All three use
        /// 2 decimal places and are written in this order.
        /// </summary>
        private decimal myValor_Receita = 0;
        private decimal myValor_Juros_Encargos = 0;
        private decimal myValor_Multa = 0;

        /// <summary>
        /// Only one character is taken from this value, filled with a space when empty.
        /// </summary>
        private string myCNAB = string.Empty;


        /// <summary>
        /// Nothing is initialized here, so unset fields keep their declared defaults: empty
        /// strings, zeros and DateTime.MinValue dates.
        /// </summary>
        public clsSegmento_N4_GARE_SP() 
        {
        }


        /// <summary>
        /// None of the setters check length or content. A value longer than its field is handled
        /// only by the width helper inside ToString.
        /// </summary>
        public string Receita
        {
            set { myReceita = value; }
            get { return myReceita; }
        }

        public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte
        {
            get { return myTipo_Identificacao_Contribuinte; }
            set { myTipo_Identificacao_Contribuinte = value; }
        }

        public int Identificacao_Contribuinte
        {
            set { myIdentificacao_Contribuinte = value; }
            get { return myIdentificacao_Contribuinte; }
        }

        public clsTipos_Enum.eCodigo_Identificacao_Tributo Identificacao_Tributo
        {
            get { return myIdentificacao_Tributo; }
            set { myIdentificacao_Tributo = value; }
        }

        public DateTime Data_Vencimento
        {
            set { myData_Vencimento = value; }
            get { return myData_Vencimento; }
        }

        public int IE_MUNIC_DECLAR
        {
            set { myIE_MUNIC_DECLAR = value; }
            get { return myIE_MUNIC_DECLAR; }
        }

        public int Duvida_Ativa_Etiqueta
        {
            set { myDuvida_Ativa_Etiqueta = value; }
            get { return myDuvida_Ativa_Etiqueta; }
        }

        public DateTime Periodo_Referencia
        {
            set { myPeriodo_Referencia = value; }
            get { return myPeriodo_Referencia; }
        }

        public int Numero_Parcela_Notificacao
        {
            set { myNumero_Parcela_Notificacao = value; }
            get { return myNumero_Parcela_Notificacao; }
        }

        public decimal Valor_Receita
        {
            set { myValor_Receita = value; }
            get { return myValor_Receita; }
        }

        public decimal Valor_Juros_Encargos
        {
            set { myValor_Juros_Encargos = value; }
            get { return myValor_Juros_Encargos; }
        }

        public decimal Valor_Multa
        {
            set { myValor_Multa = value; }
            get { return myValor_Multa; }
        }

        public string CNAB
        {
            set { myCNAB = value; }
            get { return myCNAB; }
        }

        /// <summary>
        /// The order of the Append calls is the layout itself. Moving a call or changing a width
        /// shifts every later field and breaks the 120-character total.
        /// </summary>
        public override string ToString()
        {
            // Accent removal runs once, on the fully assembled text and not field by field.
            return
                (Texto.Remover_Acentos((new StringBuilder())
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(((int)myIdentificacao_Tributo).ToString(), 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))
                 .Append(myData_Vencimento.ToString("ddMMyyyy"))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myIE_MUNIC_DECLAR.ToString(), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myDuvida_Ativa_Etiqueta.ToString(), 13, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))
                 .Append(myPeriodo_Referencia.ToString("MMyyyy"))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myNumero_Parcela_Notificacao.ToString(), 13, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda))

                 .Append(Texto.Pegar_Numero_Largura_Fixa(myValor_Receita, 2, 15, '0'))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myValor_Juros_Encargos, 2, 14, '0'))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 14, '0'))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1,' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))
               .ToString())
                );
        }
    }
}

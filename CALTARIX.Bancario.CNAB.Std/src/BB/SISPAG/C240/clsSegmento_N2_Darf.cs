/*
 * Holds the fields of one tax payment block and, in ToString, joins them end to end at fixed
 * widths into a single string with accents removed. The setters store values without any check, so
 * widths and formats only take effect when ToString runs. The tax identifier is the constant "16"
 * and can only be read. Fields can be set in any order, because ToString only reads them and
 * changes none.
 */
using System;
using System.Linq;
using System.Text;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// Builds a 120-character block: 6 + 2 + 14 + 2 + 8 + 17 + 15 + 15 + 15 + 8 + 18.
    /// </summary>
    public class clsSegmento_N2_Darf                                            
    {
        private string myReceita = string.Empty;
        /// <summary>
        /// ToString writes this as its underlying integer in text, so a member with value 3 becomes
        /// "3", and then fits it to 2 characters with space fill.
        /// </summary>
        private clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
        /// <summary>
        /// This is passed to the number helper with 0 decimals and width 14. An int has at most 10
        /// digits, so at least four of those characters come from the helper's fill.
        /// </summary>
        private int myIdentificacao_Contribuinte;
        /// <summary>
        /// This constant is appended as-is, so it must stay exactly two characters.
        /// </summary>
        private const string myIdentificacao_Tributo = "16";
        /// <summary>
        /// Both dates use "ddMMyyyy" at 8 characters each. If left unset, DateTime.MinValue is
        /// written as "01010001".
        /// </summary>
        private DateTime myPeriodo_Apuracao = DateTime.MinValue;
        /// <summary>
        /// The int is written as text in 17 characters. Unlike the other numbers, no fill character
        /// is passed here.
        /// </summary>
        private int myNumero_Referencia;
        /// <summary>
        /// The three amounts each use 2 decimals, width 15 and '0' fill, which takes 45 of the
        /// block's characters. They start at 0, so an unset amount is still passed to the helper as
        /// zero.
        /// </summary>
        private decimal myValor_Principal = 0;
        private decimal myValor_Multa = 0;
        private decimal myValor_Juros_Encargos = 0;
        /// <summary>
        /// This date is appended directly with "ddMMyyyy": day, month and four-digit year with no
        /// separators, in 8 characters, and no width helper is used.
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;

        /// <summary>
        /// Takes 18 characters, filled with spaces, closing the block at 120.
        /// </summary>
        private string myCNAB = string.Empty;


        /// <summary>
        /// Nothing is set here. Each field keeps its initializer, so a new instance writes empty
        /// text, zeros and DateTime.MinValue dates.
        /// </summary>
        public clsSegmento_N2_Darf()
        {
        }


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

        public string Identificacao_Tributo
        {
            get { return myIdentificacao_Tributo; }
        }

        public DateTime Periodo_Apuracao
        {
            set { myPeriodo_Apuracao = value; }
            get { return myPeriodo_Apuracao; }
        }

        public int Numero_Referencia
        {
            set { myNumero_Referencia = value; }
            get { return myNumero_Referencia; }
        }

        public decimal Valor_Principal
        {
            set { myValor_Principal = value; }
            get { return myValor_Principal; }
        }

        public decimal Valor_Multa
        {
            set { myValor_Multa = value; }
            get { return myValor_Multa; }
        }

        public decimal Valor_Juros_Encargos
        {
            set { myValor_Juros_Encargos = value; }
            get { return myValor_Juros_Encargos; }
        }

        public DateTime Data_Vencimento
        {
            set { myData_Vencimento = value; }
            get { return myData_Vencimento; }
        }

        public string CNAB
        {
            set { myCNAB = value; }
            get { return myCNAB; }
        }

        /// <summary>
        /// The eleven Appends run in a fixed order, and that order is the layout, so moving one
        /// shifts every later field. Remover_Acentos runs once on the joined text, after every
        /// width has been applied.
        /// </summary>
        public override string ToString()
        {
            return
                (Texto.Remover_Acentos((new StringBuilder())
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Identificacao_Contribuinte).ToString(), 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14))
                 .Append(myIdentificacao_Tributo)
                 .Append(myPeriodo_Apuracao.ToString("ddMMyyyy"))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myNumero_Referencia.ToString(), 17))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myValor_Principal, 2, 15, '0'))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 15, '0'))
                 .Append(Texto.Pegar_Numero_Largura_Fixa(myValor_Juros_Encargos, 2, 15, '0'))
                 .Append(myData_Vencimento.ToString("ddMMyyyy"))
                 .Append(Texto.Pegar_Texto_Largura_Fixa(myCNAB, 18, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita))   
               .ToString())
                );
        }
    }
}

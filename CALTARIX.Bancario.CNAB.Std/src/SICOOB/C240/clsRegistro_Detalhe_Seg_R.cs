/*
 * Keeps the values of one remittance detail line in private fields behind plain get/set
 * properties, and turns them into a single fixed-width text line when ToString is called. Setters
 * only store, so no check or formatting happens before ToString. ToString reads the inherited
 * control values and the shared clsServico object for the start of the line, then appends the
 * discount, fine, message and debit fields in a fixed order, and finally removes accents. The
 * service values are read at call time, so ToString must run while the service holds the sequence
 * number and segment meant for this line.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// One segment R detail line, holding the second and third discounts, the late fee, payer
    /// messages and debit account data. ToString emits the 17-position prefix plus 223 positions of
    /// data, 240 in all.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        /// <summary>
        /// Read when ToString runs, for the shared prefix. The sequence number and segment letter
        /// written are whatever this object holds at that moment.
        /// </summary>
        private clsServico myServico;
        /// <summary>
        /// Discount 2 code, written in ToString as the enum's integer in one position. Until set it
        /// holds the enum's zero value.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo;
        /// <summary>
        /// DateTime.MinValue means "no date" and is written as eight zeros. Any other value is
        /// printed as ddMMyyyy.
        /// </summary>
        private DateTime myDesconto2_Data = DateTime.MinValue;
        /// <summary>
        /// Decimal fields start at 0, so an unset value is still written, from zero, into its 15
        /// positions.
        /// </summary>
        private decimal myDesconto2_Valor ;
        /// <summary>
        /// Discount 3 code, date and value follow the same rules as discount 2, including MinValue
        /// for an empty date.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo;
        private DateTime myDesconto3_Data = DateTime.MinValue;
        private decimal myDesconto3_Valor ;
        /// <summary>
        /// Fine code, one position, written from the enum's integer like the discount codes.
        /// </summary>
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo;
        private DateTime myMulta_Data = DateTime.MinValue;
        private decimal myMulta_Valor ;
        /// <summary>
        /// Written in 10 positions. Informacao_3 and Informacao_4 get 40 each.
        /// </summary>
        private string myInformação_Pagador = String.Empty;
        private string myInformacao_3 = String.Empty;
        private string myInformacao_4 = String.Empty;
        /// <summary>
        /// Filler. Nothing in this class assigns myCNAB_1 or myCNAB_2, so their 20 and 9 positions
        /// always come from an empty string.
        /// </summary>
        private string myCNAB_1 = String.Empty;
        /// <summary>
        /// The debit fields below are written in this order and width: occurrence code 8, bank 3,
        /// branch 5, branch DV 1, account 12, account DV 1, DV 1, notice 1.
        /// </summary>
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
        /// Only stores the argument. ToString reads Sequencia_Registro and other members from it,
        /// so a null service surfaces as an exception there, not here.
        /// </summary>
        public clsRegistro_Detalhe_Seg_R(CALTARIX.Bancario.CNAB.Std.SICOOB.C240.clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// Like every property in this class, the setter stores the value as given, with no range
        /// or null check. The value is fitted to its fixed width only in ToString.
        /// </summary>
        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo
        {
            get
            {
                return myDesconto2_Codigo;
            }
            set
            {
                this.myDesconto2_Codigo = value;
            }
        }
        /// <summary>
        /// Set DateTime.MinValue to write eight zeros. Any other value, including one with a time
        /// of day, is written as its date part only.
        /// </summary>
        public DateTime Desconto2_Data
        {
            get
            {
                return myDesconto2_Data;
            }
            set
            {
                this.myDesconto2_Data = value;
            }
        }
        public decimal Desconto2_Valor
        {
            get
            {
                return myDesconto2_Valor;
            }
            set
            {
                this.myDesconto2_Valor = value;
            }
        }
        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo
        {
            get
            {
                return myDesconto3_Codigo;
            }
            set
            {
                this.myDesconto3_Codigo = value;
            }
        }
        /// <summary>
        /// Same MinValue rule as Desconto2_Data.
        /// </summary>
        public DateTime Desconto3_Data
        {
            get
            {
                return myDesconto3_Data;
            }
            set
            {
                this.myDesconto3_Data = value;
            }
        }
        public decimal Desconto3_Valor
        {
            get
            {
                return myDesconto3_Valor;
            }
            set
            {
                this.myDesconto3_Valor = value;
            }
        }
        public clsTipos_Enum.eCodigo_Multa Multa_Codigo
        {
            get
            {
                return myMulta_Codigo;
            }
            set
            {
                this.myMulta_Codigo = value;
            }
        }
        /// <summary>
        /// Same MinValue rule: leave it at or set it to MinValue when there is no fine date.
        /// </summary>
        public DateTime Multa_Data
        {
            get
            {
                return myMulta_Data;
            }
            set
            {
                this.myMulta_Data = value;
            }
        }
        public decimal Multa_Valor
        {
            get
            {
                return myMulta_Valor;
            }
            set
            {
                this.myMulta_Valor = value;
            }
        }
        public string Informação_Pagador
        {
            get
            {
                return myInformação_Pagador;
            }
            set
            {
                this.myInformação_Pagador = value;
            }
        }
        public string Informacao_3
        {
            get
            {
                return myInformacao_3;
            }
            set
            {
                this.myInformacao_3 = value;
            }
        }
        public string Informacao_4
        {
            get
            {
                return myInformacao_4;
            }
            set
            {
                this.myInformacao_4 = value;
            }
        }
        /// <summary>
        /// A string, so text other than digits is stored and passed to ToString unchanged.
        /// </summary>
        public string Codigo_Correncia_Pagador
        {
            get
            {
                return myCodigo_Correncia_Pagador;
            }
            set
            {
                this.myCodigo_Correncia_Pagador = value;
            }
        }
        public string Dados_Debito_Banco
        {
            get
            {
                return myDados_Debito_Banco;
            }
            set
            {
                this.myDados_Debito_Banco = value;
            }
        }
        public string Dados_Debito_Agencia
        {
            get
            {
                return myDados_Debito_Agencia;
            }
            set
            {
                this.myDados_Debito_Agencia = value;
            }
        }
        public string Dados_Debito_Agencia_DV
        {
            get
            {
                return myDados_Debito_Agencia_DV;
            }
            set
            {
                this.myDados_Debito_Agencia_DV = value;
            }
        }
        public string Dados_Debito_Conta_Corrente
        {
            get
            {
                return myDados_Debito_Conta_Corrente;
            }
            set
            {
                this.myDados_Debito_Conta_Corrente = value;
            }
        }
        public string Dados_Debito_Conta_Corrente_DV
        {
            get
            {
                return myDados_Debito_Conta_Corrente_DV;
            }
            set
            {
                this.myDados_Debito_Conta_Corrente_DV = value;
            }
        }
        public string Dados_Debito_DV
        {
            get
            {
                return myDados_Debito_DV;
            }
            set
            {
                this.myDados_Debito_DV = value;
            }
        }
        public string Aviso_Debito_Automatico
        {
            get
            {
                return myAviso_Debito_Automatico;
            }
            set
            {
                this.myAviso_Debito_Automatico = value;
            }
        }


        /// <summary>
        /// After the prefix, discount 2, discount 3 and the fine each take 1+8+15 positions. Then
        /// come 10,40,40,20,8,3,5,1,12,1,1,1,9. That gives 72 + 151 = 223.
        /// </summary>
        public override string ToString()
        {
            // Fields are appended one after another, so each field's position is the running sum
            // of the widths before it. The prefix ends at position 17.
            String vTexto = "";

            // Three positions from the inherited Controle_Codigo_Sicoob, then the 4-digit lot and
            // the 1-position record type, both inherited from clsControle.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            vTexto += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // The service's current sequence number, 5 digits with '0' fill, followed by its
            // segment and CNAB fields of one position each.
            vTexto += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // Formatted with "00" before fitting: a movement code of 1 becomes "01" and 12 stays
            // "12".
            vTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // ToString("0") adds no padding, so an enum value of 10 or more would produce two
            // characters before the width-1 helper sees it.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto2_Codigo).ToString("0"), 1);
            // The date is compared only with MinValue. Formatting with no provider uses the
            // current culture, so the process culture decides the calendar behind the digits.
            if (myDesconto2_Data == DateTime.MinValue)
                vTexto += "00000000";
            else
                vTexto += myDesconto2_Data.ToString("ddMMyyyy");
            // The value takes 15 positions. Discount 3 and the fine repeat the same code, date and
            // value shape below.
            vTexto += Texto.Pegar_Numero_Largura_Fixa(myDesconto2_Valor, 2, 15);
            // Discount 2 occupied positions 18 to 41. Discount 3 starts at 42 with its code, then
            // its date at 43 to 50 and its value at 51 to 65.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto3_Codigo).ToString("0"), 1);
            if (myDesconto3_Data == DateTime.MinValue)
                vTexto += "00000000";
            else
                vTexto += myDesconto3_Data.ToString("ddMMyyyy");
            vTexto += Texto.Pegar_Numero_Largura_Fixa(myDesconto3_Valor, 2, 15);
            // The fine block fills positions 66 to 89 in the same code, date and value shape.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString("0"), 1);
            if (myMulta_Data == DateTime.MinValue)
                vTexto += "00000000";
            else
                vTexto += myMulta_Data.ToString("ddMMyyyy");
            vTexto += Texto.Pegar_Numero_Largura_Fixa(myMulta_Valor, 2, 15);
            // Message fields: payer information at 90 to 99, then the two 40-position fields at
            // 100 to 139 and 140 to 179.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myInformacao_3, 40);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);
            // Filler at 180 to 199.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);
            // The occurrence code and the debit bank, branch and account numbers use '0' as fill.
            // The other text fields use the helper's default fill.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Correncia_Pagador, 8,'0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Debit bank at 208 to 210, after the occurrence code at 200 to 207.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Branch at 211 to 215, and its DV at 216.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV, 1);
            // Account at 217 to 228, its DV at 229, then Dados_Debito_DV at 230.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente, 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente_DV, 1);
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);
            // Automatic debit notice at 231, one position.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico, 1);
            // The last nine positions, 232 to 240, close the line at its full width.
            vTexto += Texto.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);

            // Accents are removed in one pass over the finished line, and that result is what the
            // method returns.
            return Texto.Remover_Acentos(vTexto);
        }
    }
}

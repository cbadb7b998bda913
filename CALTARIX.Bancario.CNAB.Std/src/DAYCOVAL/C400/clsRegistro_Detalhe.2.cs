/*
 * Builds one 400-character detail line of a remittance file from values the caller sets through
 * the properties. ToString appends each field in turn to a growing string and fits most of them to
 * a fixed width with the Texto helpers. Dates are written as ddMMyy and enums as two-digit codes.
 * It throws if the result is not exactly 400 characters, and only then strips accents. Several
 * fields start with constant defaults ("1", "6", "707", "N", "0"), so a record needs no value for
 * them. ToString does change state: it stores the padded agency and Uso_Banco_1 values back into
 * their fields.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    /// <summary>
    /// One detail record of the 400-column remittance file. ToString lays the fields out in this
    /// fixed order.
    /// </summary>
    public class clsRegistro_Detalhe
    {
        /// <summary>
        /// ToString appends this value as-is, with no width fitting, so it must stay exactly one
        /// character. Any other length shifts every later field and makes ToString throw its length
        /// exception.
        /// </summary>
        private string myCodigo_Registro = "1";
        /// <summary>
        /// Written as a two-digit code at positions 2-3, right after the one-character record code.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myTipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ_cedente;
        private string myNumero_Inscricao = string.Empty;
        private string myCodigo_Empresa = string.Empty;
        private string myUso_Empresa_1 = string.Empty;
        private string myNosso_Numero = string.Empty;
        private string myComplemento = string.Empty;
        private string myNosso_Numero_Repetir = string.Empty;
        private string myUso_do_Banco = string.Empty;
        /// <summary>
        /// Like Codigo_Registro, this is appended raw, at position 108, so it must be exactly one
        /// character long.
        /// </summary>
        private string myCodigo_Remessa = "6";
        /// <summary>
        /// Written as a two-digit code at positions 109-110, just after the one-character
        /// Codigo_Remessa.
        /// </summary>
        private clsTipos_Enum.eCodigo_Ocorrencia myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia.Remessa;
        private string mySeu_Numero = string.Empty;
        private DateTime myVencimento = DateTime.MinValue;
        private decimal myValor_Titulo = 0;
        /// <summary>
        /// Fitted to 3 columns at positions 140-142, directly after the 13-column title amount at
        /// 127-139.
        /// </summary>
        private string myCodigo_Banco = "707";
        private string myAgencia_Cobradora = string.Empty;
        private string myDac_da_Agencia_Cobradora = string.Empty;
        /// <summary>
        /// Written as a two-digit code at positions 148-149.
        /// </summary>
        private clsTipos_Enum.eEspecie_Titulo myEspecie = clsTipos_Enum.eEspecie_Titulo.Duplicata;
        /// <summary>
        /// Appended raw at position 150 with no width fitting, so an empty or longer value makes
        /// the line length differ from 400 and ToString throws.
        /// </summary>
        private string myAceite = "N";
        private DateTime myData_Emissao = DateTime.MinValue;
        private string myBrancos_2 = string.Empty;
        private string myBrancos_3 = string.Empty;
        private decimal myJuros_Dia = 0;
        private DateTime myData_Limite_do_Desconto = DateTime.MinValue;
        private decimal myValor_Desconto = 0;
        private string myUso_Banco_1 = string.Empty;
        private decimal myValor_Abatimento = 0;
        /// <summary>
        /// Written as a two-digit code at positions 219-220, ahead of the 14-column number that
        /// goes with it.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Sacado mySacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.CNPJ;
        private string mySacado_Numero_Inscricao = string.Empty;
        private string mySacado_Nome = string.Empty;
        private string myBrancos_4 = string.Empty;
        private string mySacado_Logradouro = string.Empty;
        private string mySacado_Bairro = string.Empty;
        private string mySacado_Cep = string.Empty;
        private string mySacado_Cidade = string.Empty;
        private string mySacado_Estado = string.Empty;
        private string mySacador_Avalista = string.Empty;
        private string myBrancos_5 = string.Empty;
        private string myBrancos_6 = string.Empty;
        /// <summary>
        /// Takes positions 392-393, so only terms from 0 to 99 have digits that fit that width.
        /// </summary>
        private int myPrazo_Em_dias = 0;
        /// <summary>
        /// Fitted to one column at position 394, between the term and the sequence number.
        /// </summary>
        private string myMoeda = "0";
        /// <summary>
        /// Fills the last six positions of the line, 395-400.
        /// </summary>
        private int myNumero_Sequencial = 0;

        public string Codigo_Registro
        {
            // ToString appends this value without fitting it, so setting it to an empty or
            // multi-character string makes ToString throw.
            set { myCodigo_Registro = value; }
            get {return myCodigo_Registro; }
        }
        public clsTipos_Enum.eTipo_Inscricao_Empresa Tipo_Inscricao
        {
            set { myTipo_Inscricao = value; }
            get {return myTipo_Inscricao; }
        }

        public string Numero_Inscricao
        {
            set { myNumero_Inscricao = value; }
            get {return myNumero_Inscricao; }
        }

        public string Codigo_Empresa
        {
            set { myCodigo_Empresa = value; }
            get {return myCodigo_Empresa; }
        }

        public string Uso_Empresa_1
        {
            set { myUso_Empresa_1 = value; }
            get {return myUso_Empresa_1; }
        }

        public string Nosso_Numero
        {
            set { myNosso_Numero = value; }
            get {return myNosso_Numero; }
        }

        /// <summary>
        /// This property is stored in myUso_do_Banco, the 24-column field written after
        /// Nosso_Numero_Repetir.
        /// </summary>
        public string Uso_Empresa_2
        {
            set { myUso_do_Banco = value; }
            get {return myUso_do_Banco; }
        }

        public string Codigo_Remessa
        {
            // Same one-character rule as Codigo_Registro: the value is appended unfitted, and any
            // other length breaks the 400-character check.
            set { myCodigo_Remessa = value; }
            get {return myCodigo_Remessa; }
        }

        public clsTipos_Enum.eCodigo_Ocorrencia Codigo_Ocorrencia
        {
            set { myCodigo_Ocorrencia = value; }
            get {return myCodigo_Ocorrencia; }
        }

        public string Seu_Numero
        {
            set { mySeu_Numero = value; }
            get {return mySeu_Numero; }
        }

        public DateTime Vencimento
        {
            set { myVencimento = value; }
            get {return myVencimento; }
        }

        public decimal Valor_Titulo
        {
            set { myValor_Titulo = value; }
            get {return myValor_Titulo; }
        }

        public string Codigo_Banco
        {
            set { myCodigo_Banco = value; }
            get {return myCodigo_Banco; }
        }

        public string Agencia_Cobradora
        {
            set { myAgencia_Cobradora = value; }
            get {return myAgencia_Cobradora; }
        }

        public string Dac_da_Agencia_Cobradora
        {
            set { myDac_da_Agencia_Cobradora = value; }
            get {return myDac_da_Agencia_Cobradora; }
        }

        public clsTipos_Enum.eEspecie_Titulo Especie
        {
            set { myEspecie = value; }
            get {return myEspecie; }
        }

        public string Aceite
        {
            set { myAceite = value; }
            get {return myAceite; }
        }

        public DateTime Data_Emissao
        {
            set { myData_Emissao = value; }
            get {return myData_Emissao; }
        }

        public string Brancos_2
        {
            set { myBrancos_2 = value; }
            get {return myBrancos_2; }
        }

        public string Brancos_3
        {
            set { myBrancos_3 = value; }
            get {return myBrancos_3; }
        }

        public decimal Juros_Dia
        {
            set { myJuros_Dia = value; }
            get {return myJuros_Dia; }
        }

        public DateTime Data_Limite_do_Desconto
        {
            set { myData_Limite_do_Desconto = value; }
            get {return myData_Limite_do_Desconto; }
        }

        public decimal Valor_Desconto
        {
            set { myValor_Desconto = value; }
            get {return myValor_Desconto; }
        }

        public string Uso_Banco_1
        {
            set { myUso_Banco_1 = value; }
            get {return myUso_Banco_1; }
        }

        public decimal Valor_Abatimento
        {
            set { myValor_Abatimento = value; }
            get {return myValor_Abatimento; }
        }

        public clsTipos_Enum.eTipo_Inscricao_Sacado Sacado_Tipo_Inscricao
        {
            set { mySacado_Tipo_Inscricao = value; }
            get {return mySacado_Tipo_Inscricao; }
        }

        public string Sacado_Numero_Inscricao
        {
            set { mySacado_Numero_Inscricao = value; }
            get {return mySacado_Numero_Inscricao; }
        }

        public string Sacado_Nome
        {
            set { mySacado_Nome = value; }
            get {return mySacado_Nome; }
        }

        public string Brancos_4
        {
            set { myBrancos_4 = value; }
            get {return myBrancos_4; }
        }

        public string Sacado_Logradouro
        {
            set { mySacado_Logradouro = value; }
            get {return mySacado_Logradouro; }
        }

        public string Sacado_Bairro
        {
            set { mySacado_Bairro = value; }
            get {return mySacado_Bairro; }
        }

        public string Sacado_Cep
        {
            set { mySacado_Cep = value; }
            get {return mySacado_Cep; }
        }

        public string Sacado_Cidade
        {
            set { mySacado_Cidade = value; }
            get {return mySacado_Cidade; }
        }

        public string Sacado_Estado
        {
            set { mySacado_Estado = value; }
            get {return mySacado_Estado; }
        }

        public string Sacador_Avalista
        {
            set { mySacador_Avalista = value; }
            get {return mySacador_Avalista; }
        }

        public string Brancos_5
        {
            set { myBrancos_5 = value; }
            get {return myBrancos_5; }
        }

        public string Brancos_6
        {
            set { myBrancos_6 = value; }
            get {return myBrancos_6; }
        }

        public int Prazo_Em_dias
        {
            set { myPrazo_Em_dias = value; }
            get {return myPrazo_Em_dias; }
        }

        public string Moeda
        {
            set { myMoeda = value; }
            get {return myMoeda; }
        }

        public int Numero_Sequencial
        {
            set { myNumero_Sequencial = value; }
            get {return myNumero_Sequencial; }
        }

        public string Complemento
        {
            set { myComplemento = value; }
            get { return myComplemento; }
        }

        public string Nosso_Numero_Repetir
        {
            set { myNosso_Numero_Repetir = value; }
            get { return myNosso_Numero_Repetir; }
        }      

        /// <summary>
        /// Builds the record and throws unless it is exactly 400 characters. Accents are removed
        /// only after the length check.
        /// </summary>
        public override string ToString()
        {
            // Each step appends at the current end, so a field starts at one plus the widths
            // before it. For example, Codigo_Empresa starts at column 18 because 1 + 2 + 14 = 17
            // columns come first.
            string linha = "";
            linha = linha + myCodigo_Registro;                                                  // 1 - JUST DIREITA
            // Enum values are written as two-digit codes, so values above 99 would widen the line.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_Inscricao).ToString("00"),2); //2 - JUST DIREITA
            // Fitted to 14 columns at positions 4-17 with space fill; Sacado_Numero_Inscricao
            // further on uses '0' fill instead.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myNumero_Inscricao, 14, ' ');        // 2

            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Empresa, 20, ' ');          // 3


            // Takes 25 columns at 38-62 and ends just before the first of the two 8-column number
            // blocks.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa_1, 25, ' ');           // 4

            // The value is padded to 9 with the text on the left, then cut to 8, so only the first
            // 8 characters are kept.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero, 9, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda).Substring(0, 8);

            // Sits between the two 8-column blocks: Nosso_Numero takes 63-70, this field 71-75 and
            // Nosso_Numero_Repetir 76-83.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myComplemento, 5, ' ');

            // Uses the same 9-then-8 cut as Nosso_Numero.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero_Repetir, 9, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda).Substring(0, 8);

            // Written from the field behind the Uso_Empresa_2 property, 24 columns at 84-107, just
            // before the raw Codigo_Remessa at 108.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myUso_do_Banco, 24, ' ');           // 5
            linha = linha + myCodigo_Remessa;                                                   // 6
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Ocorrencia).ToString("00"), 2); //7
            // Takes 10 columns at 111-120; the 6-character due date follows at 121-126.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(mySeu_Numero, 10, ' ');              // 8
            // An unset date (DateTime.MinValue) is written as 010101, not zeros.
            linha = linha + myVencimento.ToString("ddMMyy");                                    // 9
            // Money is written as 13 digits with 2 implied decimals.
            linha = linha + Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 13);             // 10
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Banco, 3, ' ');             // 11
            // This assignment also stores the padded value back into the field, so ToString
            // changes Agencia_Cobradora.
            linha = linha + (myAgencia_Cobradora = Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 4, '0'));     // 12
            // One column at 147 with '0' fill, so an empty value here is written as "0".
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myDac_da_Agencia_Cobradora, 1, '0'); // 13
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie).ToString("00"),2);  // 14
            linha = linha + myAceite;                                                           // 15
            // Written at 151-156. Like the due date, it has no check for DateTime.MinValue, unlike
            // the discount limit date further down.
            linha = linha + myData_Emissao.ToString("ddMMyy");                                  // 16

            // Despite their names, both fields use '0' as fill, so when left empty they write
            // "0000" across positions 157-160.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 2,'0');                 // 17
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myBrancos_3, 2,'0');                 // 18

            // Written at 161-173 in the same 13-column, two-decimal form as the title amount.
            linha = linha + Texto.Pegar_Numero_Largura_Fixa(myJuros_Dia, 2, 13);                // 19

            // The unset-date sentinel becomes six zeros here, unlike the other date fields.
            if (myData_Limite_do_Desconto == DateTime.MinValue)                                 // 20
                linha = linha + Texto.Pegar_Texto_Largura_Fixa("", 6, '0');
            else
                linha = linha + myData_Limite_do_Desconto.ToString("ddMMyy");
			
            // Discount amount at 180-192, right after the six-column discount date at 174-179.
            linha = linha + Texto.Pegar_Numero_Largura_Fixa(myValor_Desconto, 2, 13);           // 21
            // The padded value is written back into Uso_Banco_1 as a side effect.
            linha = linha + (myUso_Banco_1 = Texto.Pegar_Texto_Largura_Fixa(myUso_Banco_1, 13, '0'));            // 22
            // Written at 206-218; the payer block starts immediately after, at 219.
            linha = linha + Texto.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 13);         // 23

            linha = linha + Texto.Pegar_Texto_Largura_Fixa(((int)mySacado_Tipo_Inscricao).ToString("00"),2); // 24
            // Zero-filled to 14 columns at 221-234, unlike the space-filled Numero_Inscricao near
            // the start of the line.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(mySacado_Numero_Inscricao, 14, '0'); // 25
            // Sacado_Nome takes 30 columns at 235-264, followed by a 10-column Brancos_4 at
            // 265-274.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(mySacado_Nome, 30, ' ');             // 26
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myBrancos_4, 10, ' ');               // 27
            // Forty columns at 275-314, the widest single field in the record.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(mySacado_Logradouro, 40, ' ');       // 28
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(mySacado_Bairro, 12, ' ');           // 29
            // Only digits are kept from the postal code before zero-padding to 8.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(mySacado_Cep), 8, '0');  // 30
            // City at 335-349; the two-column Sacado_Estado follows at 350-351.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(mySacado_Cidade, 15, ' ');           // 31
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(mySacado_Estado, 2, ' ');            // 32
            // This is the only text field here that passes the side argument explicitly (Direita);
            // the others rely on the helper's default. Takes 30 columns at 352-381.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(mySacador_Avalista, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita); // 33
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myBrancos_5, 4, ' ');                // 34
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myBrancos_6, 6, ' ');                // 35
            // The term is written as two digits with no decimals.
            linha = linha + Texto.Pegar_Numero_Largura_Fixa(myPrazo_Em_dias, 0, 2);             // 36
            // Fitted to one column at 394; the "0" default fills it when Moeda is never set.
            linha = linha + Texto.Pegar_Texto_Largura_Fixa(myMoeda, 1, ' ');                    // 37
            // The sequence is written as six digits. The caller keeps it unique and in order.
            linha = linha + Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);         // 38

            // All widths must sum to 400; changing any field width without a matching change
            // elsewhere triggers this exception.
            if (!(linha.Length == 400))
                throw new Exception(string.Format("Tamanho inválido da linha: {0} caracteres", linha.Length));

            return Texto.Remover_Acentos(linha);
        }
    }
}

/*
 * Builds one 240-column segment P detail line of a remittance file from title data held in
 * properties, most of them preset to defaults. The control code, batch and record type come from
 * the clsControle base. The sequence number, segment, filler and movement code come from the
 * clsServico passed to the constructor. A caller creates the record with that service, sets the
 * title properties, then calls ToString. ToString pads each value to its width and appends it in
 * column order. ToString also overwrites Num_Documento, so calling it a second time always sees at
 * most ten characters.
 */
using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// This is the segment P detail line. ToString appends fixed-width fields in column order: 17
    /// control columns, then 223 of title data, 240 in all. Changing any width or the order of the
    /// appends shifts every later column.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        /// <summary>
        /// Only this field's digits reach columns 18-22, so a masked value such as "01-23" is
        /// written from "0123".
        /// </summary>
        private string myCC_Agencia_Codigo = string.Empty;

        public string CC_Agencia_Codigo
        {
            get { return myCC_Agencia_Codigo; }
            set { myCC_Agencia_Codigo = value; }
        }

        private string myCC_Agencia_DV = string.Empty;

        public string CC_Agencia_DV
        {
            get { return myCC_Agencia_DV; }
            set { myCC_Agencia_DV = value; }
        }

        /// <summary>
        /// Only the digits are written, in columns 24-35; the two check digits that follow go to
        /// columns 36 and 37.
        /// </summary>
        private string myCC_Conta_Numero = string.Empty;

        public string CC_Conta_Numero
        {
            get { return myCC_Conta_Numero; }
            set { myCC_Conta_Numero = value; }
        }

        private string myCC_Conta_DV = string.Empty;

        public string CC_Conta_DV
        {
            get { return myCC_Conta_DV; }
            set { myCC_Conta_DV = value; }
        }

        private string myCC_DV = string.Empty;

        public string CC_DV
        {
            get { return myCC_DV; }
            set { myCC_DV = value; }
        }


        /// <summary>
        /// Written in columns 38-57 after non-digits are removed.
        /// </summary>
        private string myNosso_Numero = string.Empty;

        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        /// <summary>
        /// The default "1" fills column 58 unless a caller replaces it.
        /// </summary>
        private string myCaracteristica_Cobranca_Carteira = "1";

        public string Caracteristica_Cobranca_Carteira
        {
            get { return myCaracteristica_Cobranca_Carteira; }
            set { myCaracteristica_Cobranca_Carteira = value; }
        }

        /// <summary>
        /// The default "0" goes to column 59.
        /// </summary>
        private string myCaracteristica_Cobranca_Cadastramento = "0";

        public string Caracteristica_Cobranca_Cadastramento
        {
            get { return myCaracteristica_Cobranca_Cadastramento; }
            set { myCaracteristica_Cobranca_Cadastramento = value; }
        }

        /// <summary>
        /// Empty by default, so column 60 is left to the filler that Pegar_Texto_Largura_Fixa uses
        /// when no filler is given.
        /// </summary>
        private string myCaracteristica_Cobranca_Documento = string.Empty;

        public string Caracteristica_Cobranca_Documento
        {
            get { return myCaracteristica_Cobranca_Documento; }
            set { myCaracteristica_Cobranca_Documento = value; }
        }

        /// <summary>
        /// Column 61 holds this enum's integer value, and column 62 holds the distribution enum's
        /// value.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;

        public clsTipos_Enum.eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto
        {
            get { return myCaracteristica_Cobranca_Emissao_Boleto; }
            set { myCaracteristica_Cobranca_Emissao_Boleto = value; }
        }

        private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;

        public clsTipos_Enum.eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto
        {
            get { return myCaracteristica_Cobranca_Distrib_Boleto; }
            set { myCaracteristica_Cobranca_Distrib_Boleto = value; }
        }


        /// <summary>
        /// Columns 63-77; ToString shortens this field in place before writing it.
        /// </summary>
        private string myNum_Documento = string.Empty;

        public string Num_Documento
        {
            get { return myNum_Documento; }
            set { myNum_Documento = value; }
        }

        /// <summary>
        /// Columns 78-85 in ddMMyyyy form, so 5 March 2024 becomes "05032024".
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;

        public DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }

        /// <summary>
        /// Columns 86-100 with two decimal places; this value and every other decimal amount
        /// default to zero.
        /// </summary>
        private decimal myValor_Titulo;

        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        /// <summary>
        /// Written as stored in columns 101-105, with no digit stripping, unlike CC_Agencia_Codigo.
        /// </summary>
        private string myAgencia_Cobradora = string.Empty;

        public string Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }

        private string myAgencia_DV = string.Empty;

        public string Agencia_DV
        {
            get { return myAgencia_DV; }
            set { myAgencia_DV = value; }
        }

        /// <summary>
        /// Columns 107-108, as the enum's integer in "00" format, so a value of 2 becomes "02".
        /// </summary>
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;

        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
        {
            get { return myEspecie_Titulo; }
            set { myEspecie_Titulo = value; }
        }

        /// <summary>
        /// Column 109 gets "N" only for Nao_Aceite; every other value gives "A".
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Aceite;

        public clsTipos_Enum.eIdentificacao_Titulo Aceite
        {
            get { return myAceite; }
            set { myAceite = value; }
        }

        /// <summary>
        /// Columns 110-117, with no zero fallback, so the DateTime.MinValue default comes out as
        /// "01010001".
        /// </summary>
        private DateTime myData_Emissao_Titulo = DateTime.MinValue;

        public DateTime Data_Emissao_Titulo
        {
            get { return myData_Emissao_Titulo; }
            set { myData_Emissao_Titulo = value; }
        }


        /// <summary>
        /// Its integer value fills column 118.
        /// </summary>
        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;

        public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo
        {
            get { return myJuros_Mora_Codigo; }
            set { myJuros_Mora_Codigo = value; }
        }

        /// <summary>
        /// DateTime.MinValue marks "no date" here; ToString writes eight zeros for it in columns
        /// 119-126.
        /// </summary>
        private DateTime myJuros_Data_Mora = DateTime.MinValue;

        public DateTime Juros_Data_Mora
        {
            get { return myJuros_Data_Mora; }
            set { myJuros_Data_Mora = value; }
        }

        /// <summary>
        /// The public property is named Juros_Mora, and its value fills columns 127-141 with two
        /// decimals.
        /// </summary>
        private decimal myJuros_Mora_Percentual;

        public decimal Juros_Mora
        {
            get { return myJuros_Mora_Percentual; }
            set { myJuros_Mora_Percentual = value; }
        }


        /// <summary>
        /// No initializer, so this defaults to the enum's zero value, written in column 142.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo;

        public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo
        {
            get { return myDesconto_Codigo; }
            set { myDesconto_Codigo = value; }
        }

        /// <summary>
        /// Columns 143-150; the MinValue default is written as eight zeros.
        /// </summary>
        private DateTime myDesconto_Data = DateTime.MinValue;

        public DateTime Desconto_Data
        {
            get { return myDesconto_Data; }
            set { myDesconto_Data = value; }
        }

        /// <summary>
        /// Columns 151-165 with two decimals.
        /// </summary>
        private decimal myDesconto_Desconto;

        public decimal Desconto_Desconto
        {
            get { return myDesconto_Desconto; }
            set { myDesconto_Desconto = value; }
        }


        /// <summary>
        /// The property keeps the spelling Varlor_IOF; its value is written in columns 166-180.
        /// </summary>
        private decimal myVarlor_IOF = 0;

        public decimal Varlor_IOF
        {
            get { return myVarlor_IOF; }
            set { myVarlor_IOF = value; }
        }

        /// <summary>
        /// Columns 181-195.
        /// </summary>
        private decimal myValor_Abatimento = 0;

        public decimal Valor_Abatimento
        {
            get { return myValor_Abatimento; }
            set { myValor_Abatimento = value; }
        }


        /// <summary>
        /// Free text for columns 196-220; the 25-column width is applied before accents are
        /// removed.
        /// </summary>
        private string myUso_Empresa_Beneficiario = string.Empty;

        public string Uso_Empresa_Beneficiario
        {
            get { return myUso_Empresa_Beneficiario; }
            set { myUso_Empresa_Beneficiario = value; }
        }

        /// <summary>
        /// Its integer value fills column 221.
        /// </summary>
        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;

        public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto
        {
            get { return myCodigo_Protesto; }
            set { myCodigo_Protesto = value; }
        }

        /// <summary>
        /// Formatted "00", so 5 becomes "05" in columns 222-223; 100 or more yields three
        /// characters before the two-column width is applied.
        /// </summary>
        private int myPrazo_Protesto;

        public int Prazo_Protesto
        {
            get { return myPrazo_Protesto; }
            set { myPrazo_Protesto = value; }
        }

        /// <summary>
        /// The default "0" goes to column 224, which is filled with '0' when the value is empty.
        /// </summary>
        private string myCodigo_Baixa_Devolucao = "0";

        public string Codigo_Baixa_Devolucao
        {
            get { return myCodigo_Baixa_Devolucao; }
            set { myCodigo_Baixa_Devolucao = value; }
        }

        /// <summary>
        /// Empty by default; columns 225-227 then come from the helper's default filler.
        /// </summary>
        private string myPrazo_Baixa_Devolucao = string.Empty;

        public string Prazo_Baixa_Devolucao
        {
            get { return myPrazo_Baixa_Devolucao; }
            set { myPrazo_Baixa_Devolucao = value; }
        }


        /// <summary>
        /// Columns 228-229 in "00" format.
        /// </summary>
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;

        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }

        /// <summary>
        /// Columns 230-239.
        /// </summary>
        private string myNumero_Contrato = "0000000000";

        public string Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }

        private string myCNAB = " ";

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// Shared with whatever else holds the same clsServico, so a change to its sequence number
        /// before ToString changes columns 9-13 of this line.
        /// </summary>
        private clsServico myServico;

        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }

        /// <summary>
        /// The service object supplies the sequence number, segment, CNAB filler and movement code.
        /// ToString reads it directly, so it must be set before the line is written.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            // Only the reference is kept; a null service makes ToString throw a
            // NullReferenceException at its first use of myServico.
            this.myServico = myServico;
        }

        public override string ToString()
        {
            // Each append adds exactly one field's width, so the running length after any line
            // equals the last column written so far.
            string sRetorno = "";

            // Columns 1-3 come from the base class's control code.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicred, 3);
            // The batch is a decimal but is written with no decimals in four zero-filled columns.
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            // Column 8, the record type from the base class.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // Columns 9-13, with a sequence of 7 written as "00007".
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            // Column 14 is the segment letter taken from the service, not from this class.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // Columns 16-17: the movement code enum cast to int, so a value of 1 becomes "01".
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            // Only the digits of branch and account are kept, zero-filled to 5 and 12 columns.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myCC_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Columns 23, 36 and 37 take one-character check digits written as stored, without
            // digit filtering.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCC_Agencia_DV, 1);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myCC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCC_Conta_DV, 1);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCC_DV, 1);
            // Non-digits are dropped. Unlike the account fields, this field uses space filler on
            // the Esquerda side across 20 columns.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myNosso_Numero), 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Columns 58 to 62 are five single-character characteristics in fixed order.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Carteira, 1);

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Cadastramento, 1);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Documento, 1);
            // Enum values are written as their integer, one column each, so renumbering these
            // enums in clsTipos_Enum changes the file.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);

            // ToString changes Num_Documento itself and keeps only the last ten characters, so
            // "ABCDEFGHIJKL" becomes "CDEFGHIJKL". Reading the property afterwards returns the
            // shortened value. The 15-column field then gets '0' filler.
            myNum_Documento = myNum_Documento.Substring(Math.Max(0, myNum_Documento.Length - 10));
            // After the trim, a value of up to ten characters is padded with '0' to 15 columns, so
            // the field always carries at least five filler zeros.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNum_Documento, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The due date is written as-is, so an unset date comes out as "01010001". Only
            // Juros_Data_Mora and the discount date below have a zero fallback.
            sRetorno += myData_Vencimento.ToString("ddMMyyyy");
            // Amounts here and below use two decimal places in 15 columns.
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            // Columns 101-106 hold the collecting branch and its check digit.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 5);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myAgencia_DV, 1);
            // Both the species code and the currency code are cast to int and formatted "00".
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);
            // Any value other than Nao_Aceite is written as "A".
            if (myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite)
            {
                sRetorno += "N";
            }
            else
            {
                sRetorno += "A";
            }

            // Columns 110-117: the emission date.
            sRetorno += myData_Emissao_Titulo.ToString("ddMMyyyy");

            // Column 118 holds the interest code, followed by its date and rate.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myJuros_Mora_Codigo).ToString(), 1);
            if (myJuros_Data_Mora == DateTime.MinValue)
            {
                sRetorno += "00000000";
            }
            else
            {
                sRetorno += myJuros_Data_Mora.ToString("ddMMyyyy");
            }
            // Columns 127-141.
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myJuros_Mora_Percentual, 2, 15);

            // Column 142, then the discount date and value in columns 143-165.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto_Codigo).ToString(), 1);
            // An unset discount date is written as eight zeros instead of "01010001".
            if (myDesconto_Data == DateTime.MinValue)
            {
                sRetorno += "00000000";
            }
            else
            {
                sRetorno += myDesconto_Data.ToString("ddMMyyyy");
            }
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myDesconto_Desconto, 2, 15);

            // IOF and rebate amounts each take 15 columns, ending at column 195.
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myVarlor_IOF, 2, 15);
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 15);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa_Beneficiario, 25);

            // Columns 221-223 hold the protest code and term; a term of 30 gives "30".
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Protesto).ToString(), 1);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPrazo_Protesto.ToString("00"), 2);

            // Only this one-column field uses '0' filler; the return term next to it uses the
            // default filler.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Baixa_Devolucao, 1, '0');
            // Columns 225-227.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myPrazo_Baixa_Devolucao, 3);

            // Columns 228-229.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Moeda).ToString("00"), 2);
            // The default is ten zeros, which exactly fills the field.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNumero_Contrato, 10);

            // This is column 240; the default is a single space.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1);

            // Accents are removed from the assembled line, so every free-text field passes through
            // this step once, after the widths are applied.
            return Texto.Remover_Acentos(sRetorno);
        }
    }
}

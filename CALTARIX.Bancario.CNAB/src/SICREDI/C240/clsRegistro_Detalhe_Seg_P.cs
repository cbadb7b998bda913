/*
 * Keeps the data of one billing title (account, our number, collection traits, due date and
 * amount, interest, discount, IOF, rebate, protest, write-off, currency and contract) in settable
 * fields with defaults, and ToString writes them in a fixed order as one text line. The first 17
 * positions come from the inherited control fields and from the clsServico passed to the
 * constructor, read when ToString runs. The widths passed add up to 240. Set the properties first,
 * then call ToString; the call also trims Num_Documento in place, so the property afterwards
 * returns the trimmed value.
 */
using System;

namespace CALTARIX.Bancario.CNAB.SICREDI.C240
{
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        #region Campos
        /// <summary>
        /// Reference to the service object whose sequence number, segment, CNAB filler and movement
        /// code fill positions 9 to 17 of the line. It is read on every ToString, so later changes
        /// to that object show up in the next line, and a null here makes ToString throw.
        /// </summary>
        private clsServico myServico;
        private string myCC_Agencia_Codigo = string.Empty;
        private string myCC_Agencia_DV = string.Empty;
        private string myCC_Conta_Numero = string.Empty;
        private string myCC_Conta_DV = string.Empty;
        private string myCC_DV = string.Empty;
        private string myNosso_Numero = string.Empty;
        /// <summary>
        /// The wallet default "1" and the registration default "0" are written as they stand into
        /// their one-position fields unless a caller sets other values.
        /// </summary>
        private string myCaracteristica_Cobranca_Carteira = "1";
        private string myCaracteristica_Cobranca_Cadastramento = "0";
        private string myCaracteristica_Cobranca_Documento = string.Empty;
        private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
        private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;
        private string myNum_Documento = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks an unset date in this class. Interest and discount dates turn it
        /// into eight zeros, while due and issue dates are formatted without that check.
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;
        private double myValor_Titulo = 0;
        private string myAgencia_Cobradora = string.Empty;
        private string myAgencia_DV = string.Empty;
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Aceite;
        private DateTime myData_Emissao_Titulo = DateTime.MinValue;
        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
        private DateTime myJuros_Data_Mora = DateTime.MinValue;
        private double myJuros_Mora_Percentual = 0;
        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        private DateTime myDesconto_Data = DateTime.MinValue;
        private double myDesconto_Desconto = 0;
        private double myVarlor_IOF = 0;
        private double myValor_Abatimento = 0;
        private string myUso_Empresa_Beneficiario = string.Empty;
        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
        private int myPrazo_Protesto = 0;
        private string myCodigo_Baixa_Devolucao = "0";
        private string myPrazo_Baixa_Devolucao = string.Empty;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
        /// <summary>
        /// The default of ten zeros matches the 10-position contract field exactly.
        /// </summary>
        private string myNumero_Contrato = "0000000000";
        /// <summary>
        /// A single space fills the last position, 240, by default.
        /// </summary>
        private string myCNAB = " ";
        #endregion

        #region Construtor
        /// <summary>
        /// Only stores the service reference; nothing is checked or written until ToString.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            this.myServico = myServico;
        }
        #endregion

        #region Propriedades
        public string CC_Agencia_Codigo
        {
            get { return myCC_Agencia_Codigo; }
            set { myCC_Agencia_Codigo = value; }
        }
        public string CC_Agencia_DV
        {
            get { return myCC_Agencia_DV; }
            set { myCC_Agencia_DV = value; }
        }
        public string CC_Conta_Numero
        {
            get { return myCC_Conta_Numero; }
            set { myCC_Conta_Numero = value; }
        }
        public string CC_Conta_DV
        {
            get { return myCC_Conta_DV; }
            set { myCC_Conta_DV = value; }
        }
        public string CC_DV
        {
            get { return myCC_DV; }
            set { myCC_DV = value; }
        }

        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        public string Caracteristica_Cobranca_Carteira
        {
            get { return myCaracteristica_Cobranca_Carteira; }
            set { myCaracteristica_Cobranca_Carteira = value; }
        }
        public string Caracteristica_Cobranca_Cadastramento
        {
            get { return myCaracteristica_Cobranca_Cadastramento; }
            set { myCaracteristica_Cobranca_Cadastramento = value; }
        }
        public string Caracteristica_Cobranca_Documento
        {
            get { return myCaracteristica_Cobranca_Documento; }
            set { myCaracteristica_Cobranca_Documento = value; }
        }
        public clsTipos_Enum.eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto
        {
            get { return myCaracteristica_Cobranca_Emissao_Boleto; }
            set { myCaracteristica_Cobranca_Emissao_Boleto = value; }
        }
        public clsTipos_Enum.eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto
        {
            get { return myCaracteristica_Cobranca_Distrib_Boleto; }
            set { myCaracteristica_Cobranca_Distrib_Boleto = value; }
        }

        public string Num_Documento
        {
            get { return myNum_Documento; }
            set { myNum_Documento = value; }
        }

        public DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }

        public double Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }
        public string Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }
        public string Agencia_DV
        {
            get { return myAgencia_DV; }
            set { myAgencia_DV = value; }
        }
        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
        {
            get { return myEspecie_Titulo; }
            set { myEspecie_Titulo = value; }
        }
        public clsTipos_Enum.eIdentificacao_Titulo Aceite
        {
            get { return myAceite; }
            set { myAceite = value; }
        }

        public DateTime Data_Emissao_Titulo
        {
            get { return myData_Emissao_Titulo; }
            set { myData_Emissao_Titulo = value; }
        }
        public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo
        {
            get { return myJuros_Mora_Codigo; }
            set { myJuros_Mora_Codigo = value; }
        }
        public DateTime Juros_Data_Mora
        {
            get { return myJuros_Data_Mora; }
            set { myJuros_Data_Mora = value; }
        }
        /// <summary>
        /// Juros_Mora reads and writes myJuros_Mora_Percentual; the property name drops the
        /// Percentual part.
        /// </summary>
        public double Juros_Mora
        {
            get { return myJuros_Mora_Percentual; }
            set { myJuros_Mora_Percentual = value; }
        }
        public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo
        {
            get { return myDesconto_Codigo; }
            set { myDesconto_Codigo = value; }
        }
        public DateTime Desconto_Data
        {
            get { return myDesconto_Data; }
            set { myDesconto_Data = value; }
        }
        public double Desconto_Desconto
        {
            get { return myDesconto_Desconto; }
            set { myDesconto_Desconto = value; }
        }

        public double Varlor_IOF
        {
            get { return myVarlor_IOF; }
            set { myVarlor_IOF = value; }
        }
        public double Valor_Abatimento
        {
            get { return myValor_Abatimento; }
            set { myValor_Abatimento = value; }
        }
        public string Uso_Empresa_Beneficiario
        {
            get { return myUso_Empresa_Beneficiario; }
            set { myUso_Empresa_Beneficiario = value; }
        }

        public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto
        {
            get { return myCodigo_Protesto; }
            set { myCodigo_Protesto = value; }
        }
        public int Prazo_Protesto
        {
            get { return myPrazo_Protesto; }
            set { myPrazo_Protesto = value; }
        }
        public string Codigo_Baixa_Devolucao
        {
            get { return myCodigo_Baixa_Devolucao; }
            set { myCodigo_Baixa_Devolucao = value; }
        }
        public string Prazo_Baixa_Devolucao
        {
            get { return myPrazo_Baixa_Devolucao; }
            set { myPrazo_Baixa_Devolucao = value; }
        }
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }
        public string Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }
        /// <summary>
        /// Replacing the service after construction changes which sequence, segment and movement
        /// code the next ToString writes.
        /// </summary>
        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }
        #endregion

        /// <summary>
        /// Appends each field at its width to a single string in the order below and returns it
        /// after Remover_Acentos. Positions 1 to 8 hold the inherited code, batch and record type,
        /// and 9 to 17 come from myServico. The running total reaches 37 after the account block,
        /// 57 after our number, 62 after the collection traits, 77 after the document number, 85
        /// after the due date and 100 after the amount.
        /// </summary>
        public override string ToString()
        {
            //size 240
            string lResultado = "";

            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // The agency code goes through Pegar_Numeros before being fitted to 5 positions, with
            // '0' as fill and the Esquerda side. The account number gets the same treatment at 12
            // positions.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(CALTARIX.Std.Funcoes.Textos.Pegar_Numeros(myCC_Agencia_Codigo), 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCC_Agencia_DV, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(CALTARIX.Std.Funcoes.Textos.Pegar_Numeros(myCC_Conta_Numero), 12, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCC_Conta_DV, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCC_DV, 1);
            // Our number also goes through Pegar_Numeros, but unlike the agency and account it
            // uses a space as fill and the Direita side.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(CALTARIX.Std.Funcoes.Textos.Pegar_Numeros(myNosso_Numero), 20, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Carteira, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Cadastramento, 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Documento, 1);
            // The enum values are cast to int and written with plain ToString, so each
            // one-position field holds a single digit as long as the value stays between 0 and 9.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);
            // Keeps only the last 10 characters of the document number and writes the result back
            // into the field. For example, "ABC123456789012" (15 characters) gives Math.Max(0, 5)
            // = 5 and becomes "3456789012", while anything of 10 characters or fewer is kept
            // whole. A second call finds at most 10 characters and changes nothing; a null
            // Num_Documento throws here.
            myNum_Documento = myNum_Documento.Substring(Math.Max(0, myNum_Documento.Length - 10));
            // The document number, now at most 10 characters, is fitted to 15 positions (63 to 77)
            // with '0' as fill and the Direita side.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNum_Documento, 15, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // ddMMyyyy always yields 8 characters. Like the issue date, an unset due date is not
            // checked and goes out as MinValue's formatted text.
            lResultado += myData_Vencimento.ToString("ddMMyyyy");
            // The amount takes positions 86 to 100. The same call shape with 2 and 15 is used for
            // interest, discount, IOF and rebate.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 5);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myAgencia_DV, 1);
            // The title kind is written as a two-digit number at 107 to 108; an enum value of 2
            // becomes "02".
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);
            // Only Nao_Aceite yields "N"; Aceite and any other value yield "A", at position 109.
            if (myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite)
                lResultado += "N";
            else
                lResultado += "A";
            // The issue date has no MinValue check, so leaving it unset writes "01010001".
            lResultado += myData_Emissao_Titulo.ToString("ddMMyyyy");
            // The interest block is a one-digit code at 118, an 8-position date at 119 to 126 and
            // a 15-position value at 127 to 141.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myJuros_Mora_Codigo).ToString(), 1);
            // An interest date left at MinValue becomes eight zeros, so the field never carries
            // the year-one date.
            if (myJuros_Data_Mora == DateTime.MinValue) lResultado += "00000000"; else lResultado += myJuros_Data_Mora.ToString("ddMMyyyy");
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myJuros_Mora_Percentual, 2, 15);
            // The discount block repeats the code, date and value pattern at positions 142 to 165,
            // with the same eight-zero rule for an unset date.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myDesconto_Codigo).ToString(), 1);
            if (myDesconto_Data == DateTime.MinValue)
                lResultado += "00000000";
            else
                lResultado += myDesconto_Data.ToString("ddMMyyyy");
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myDesconto_Desconto, 2, 15);
            // IOF takes positions 166 to 180 and the rebate 181 to 195. The company-use text then
            // fills 196 to 220.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myVarlor_IOF, 2, 15);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 15);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myUso_Empresa_Beneficiario, 25);
            // The protest code is written at 221, then the days as two digits at 222 to 223. For
            // example, 5 becomes "05", while a value of 100 or more gives three characters to a
            // 2-position field.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myCodigo_Protesto).ToString(), 1);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPrazo_Protesto.ToString("00"), 2);
            // The write-off code passes '0' as fill for its single position at 224; the field
            // defaults to "0".
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Baixa_Devolucao, 1, '0');
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myPrazo_Baixa_Devolucao, 3);
            // The currency code is written as two digits at 228 to 229. The 10-position contract
            // number and the 1-position filler then close the line at 240.
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myCodigo_Moeda).ToString("00"), 2);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNumero_Contrato, 10);
            lResultado += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB, 1);

            // The whole assembled line, not each field, goes through Remover_Acentos before it is
            // returned.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(lResultado);
        }
    }
}

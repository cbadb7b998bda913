/*
 * Builds one fixed-width segment P detail line for the C240 layout and returns it from ToString.
 * clsControle supplies the three leading control values, and both segment classes inherit them.
 * clsRegistro_Detalhe_Seg_P adds the account, title, interest, discount, protest and currency
 * fields. Each line also reads four values from the clsServico given to the constructor, and it
 * reads them only when ToString runs, so the service object must hold the right sequence and
 * movement code before each line is rendered. The field widths add up to 240 characters, and
 * accents are removed from the finished line.
 */
using System;


namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Holds the control values that open every segment line. Neither segment class changes them,
    /// so the defaults below are written unless a caller sets the properties.
    /// </summary>
    public class clsControle
    {
        /// <summary>
        /// Same value as COMPENSACAO in clsBoleto, and written into a field three characters wide.
        /// </summary>
        private string myControle_Codigo_Sicoob = "756";
        public string Controle_Codigo_Sicoob { get { return myControle_Codigo_Sicoob; } set { myControle_Codigo_Sicoob = value; } }
        /// <summary>
        /// Stored as a decimal but written with 0 decimals into a field four wide, using '0' as the
        /// fill character.
        /// </summary>
        private decimal myControle_Lote = 1;
        public decimal Controle_Lote { get { return myControle_Lote; } set { myControle_Lote = value; } }
        /// <summary>
        /// Written into a single character; the default "0" stays unless a caller replaces it.
        /// </summary>
        private string myControle_Registro = "0";
        public string Controle_Registro { get { return myControle_Registro; } set { myControle_Registro = value; } }

    }
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        /// <summary>
        /// A shared reference rather than a copy. ToString reads Sequencia_Registro, Segmento, CNAB
        /// and Cod_Mov_Remessa from it with no null check, so it must be set before rendering.
        /// </summary>
        private clsServico myServico;

        private string myCC_Agencia_Codigo = string.Empty;
        public string CC_Agencia_Codigo { get { return myCC_Agencia_Codigo; } set { myCC_Agencia_Codigo = value; } }
        private string myCC_Agencia_DV = string.Empty;
        public string CC_Agencia_DV { get { return myCC_Agencia_DV; } set { myCC_Agencia_DV = value; } }
        private string myCC_Conta_Numero = string.Empty;
        public string CC_Conta_Numero { get { return myCC_Conta_Numero; } set { myCC_Conta_Numero = value; } }
        private string myCC_Conta_DV = string.Empty;
        public string CC_Conta_DV { get { return myCC_Conta_DV; } set { myCC_Conta_DV = value; } }
        private string myCC_DV = string.Empty;
        public string CC_DV { get { return myCC_DV; } set { myCC_DV = value; } }
        private string myNosso_Numero = string.Empty;
        public string Nosso_Numero { get { return myNosso_Numero; } set { myNosso_Numero = value; } }
        private string myCaracteristica_Cobranca_Carteira = "1";
        public string Caracteristica_Cobranca_Carteira { get { return myCaracteristica_Cobranca_Carteira; } set { myCaracteristica_Cobranca_Carteira = value; } }
        private string myCaracteristica_Cobranca_Cadastramento = "0";
        public string Caracteristica_Cobranca_Cadastramento { get { return myCaracteristica_Cobranca_Cadastramento; } set { myCaracteristica_Cobranca_Cadastramento = value; } }
        private string myCaracteristica_Cobranca_Documento = string.Empty;
        public string Caracteristica_Cobranca_Documento { get { return myCaracteristica_Cobranca_Documento; } set { myCaracteristica_Cobranca_Documento = value; } }
        /// <summary>
        /// ToString writes this enum as its integer value in a one-character field. The
        /// distribution enum below is written the same way.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
        public clsTipos_Enum.eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto { get { return myCaracteristica_Cobranca_Emissao_Boleto; } set { myCaracteristica_Cobranca_Emissao_Boleto = value; } }
        private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;
        public clsTipos_Enum.eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto { get { return myCaracteristica_Cobranca_Distrib_Boleto; } set { myCaracteristica_Cobranca_Distrib_Boleto = value; } }
        private string myNum_Documento = string.Empty;
        public string Num_Documento { get { return myNum_Documento; } set { myNum_Documento = value; } }
        /// <summary>
        /// The MinValue default is not treated as a special case when written, so an unset due date
        /// comes out as 01010001. Only the interest and discount dates turn MinValue into zeros.
        /// </summary>
        private System.DateTime myData_Vencimento = System.DateTime.MinValue;
        public DateTime Data_Vencimento { get { return myData_Vencimento; } set { myData_Vencimento = value; } }
        private decimal myValor_Titulo = 0m;
        public decimal Valor_Titulo { get { return myValor_Titulo; } set { myValor_Titulo = value; } }
        private string myAgencia_Cobradora = string.Empty;
        public string Agencia_Cobradora { get { return myAgencia_Cobradora; } set { myAgencia_Cobradora = value; } }
        private string myAgencia_DV = string.Empty;
        public string Agencia_DV { get { return myAgencia_DV; } set { myAgencia_DV = value; } }
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo { get { return myEspecie_Titulo; } set { myEspecie_Titulo = value; } }
        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Aceite;
        public clsTipos_Enum.eIdentificacao_Titulo Aceite { get { return myAceite; } set { myAceite = value; } }
        private System.DateTime myData_Emissao_Titulo = System.DateTime.MinValue;
        public System.DateTime Data_Emissao_Titulo { get { return myData_Emissao_Titulo; } set { myData_Emissao_Titulo = value; } }
        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
        public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo { get { return myJuros_Mora_Codigo; } set { myJuros_Mora_Codigo = value; } }
        private System.DateTime myJuros_Data_Mora = System.DateTime.MinValue;
        public DateTime Juros_Data_Mora { get { return myJuros_Data_Mora; } set { myJuros_Data_Mora = value; } }
        private decimal myJuros_Mora_Percentual = 0m;
        /// <summary>
        /// The property name differs from its backing field. The value is written with 2 decimals
        /// in a field fifteen wide.
        /// </summary>
        public decimal Juros_Mora { get { return myJuros_Mora_Percentual; } set { myJuros_Mora_Percentual = value; } }
        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo { get { return myDesconto_Codigo; } set { myDesconto_Codigo = value; } }
        private System.DateTime myDesconto_Data = System.DateTime.MinValue;
        public DateTime Desconto_Data { get { return myDesconto_Data; } set { myDesconto_Data = value; } }
        private decimal myDesconto_Desconto = 0m;
        public decimal Desconto_Desconto { get { return myDesconto_Desconto; } set { myDesconto_Desconto = value; } }
        private decimal myVarlor_IOF = 0m;
        public decimal Varlor_IOF { get { return myVarlor_IOF; } set { myVarlor_IOF = value; } }
        private decimal myValor_Abatimento = 0m;
        public decimal Valor_Abatimento { get { return myValor_Abatimento; } set { myValor_Abatimento = value; } }
        private string myUso_Empresa_Beneficiario = string.Empty;
        public string Uso_Empresa_Beneficiario { get { return myUso_Empresa_Beneficiario; } set { myUso_Empresa_Beneficiario = value; } }
        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
        public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto { get { return myCodigo_Protesto; } set { myCodigo_Protesto = value; } }
        private clsTipos_Enum.ePrazo_Protesto myPrazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Nao_Protestar;
        public clsTipos_Enum.ePrazo_Protesto Prazo_Protesto { get { return myPrazo_Protesto; } set { myPrazo_Protesto = value; } }
        /// <summary>
        /// Written with '0' as the fill character into one position. The term below goes into three
        /// positions.
        /// </summary>
        private string myCodigo_Baixa_Devolucao = "0";
        public string Codigo_Baixa_Devolucao { get { return myCodigo_Baixa_Devolucao; } set { myCodigo_Baixa_Devolucao = value; } }
        private string myPrazo_Baixa_Devolucao = string.Empty;
        public string Prazo_Baixa_Devolucao { get { return myPrazo_Baixa_Devolucao; } set { myPrazo_Baixa_Devolucao = value; } }
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda { get { return myCodigo_Moeda; } set { myCodigo_Moeda = value; } }
        /// <summary>
        /// Ten zeros by default, which matches the width of 10 it is written with.
        /// </summary>
        private string myNumero_Contrato = "0000000000";
        public string Numero_Contrato { get { return myNumero_Contrato; } set { myNumero_Contrato = value; } }
        /// <summary>
        /// One blank by default, and written into a single trailing position that completes the
        /// 240.
        /// </summary>
        private string myCNAB = " ";
        public string CNAB { get { return myCNAB; } set { myCNAB = value; } }

        public clsServico Servico { get { return myServico; } set { myServico = value; } }

        /// <summary>
        /// Stores the reference only, so a later change to the service object shows up in every
        /// line rendered afterwards. A null argument is accepted here and fails only in ToString.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            this.myServico = myServico;
        }
        /// <summary>
        /// Appends the fields strictly in layout order. Moving, adding or resizing any append
        /// shifts every later column, and the total would no longer be 240.
        /// </summary>
        public override string ToString()
        {
            string sRegistro = "";

            // The first 17 characters (3+4+1+5+1+1+2) form the control block, built exactly as in
            // segment Q.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            sRegistro += Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            sRegistro += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code is cast to int and formatted with two digits, so a value of 1
            // becomes "01" before the width-2 call.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            // Agency (width 5) and account (width 12) keep only their digits and take '0' fill on
            // the Esquerda side. An input of "3.05" is therefore written from "305".
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myCC_Agencia_Codigo), 5, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCC_Agencia_DV, 1);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myCC_Conta_Numero), 12, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCC_Conta_DV, 1);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCC_DV, 1);
            // Only digits of the nosso numero are kept, in a field twenty wide with ' ' fill on
            // the Direita side, unlike the zero-filled account fields above.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myNosso_Numero), 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Carteira, 1);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Cadastramento, 1);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Documento, 1);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);
            // Unlike the agency and account, the document number is not reduced to digits, so any
            // characters given reach this 15-wide field as they are.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNum_Documento, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Day, month and four-digit year with no separators, so 15 March 2025 becomes
            // 15032025.
            sRegistro += myData_Vencimento.ToString("ddMMyyyy");
            // Amount with 2 decimals in a field fifteen wide. Interest, discount, IOF and rebate
            // below use the same call.
            sRegistro += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 5);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_DV, 1);
            // Formatted with two digits before the width-2 call, so an enum value of 2 becomes
            // "02".
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);
            // Only Nao_Aceite writes N. Every other member of the enum writes A.
            if (myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite) sRegistro += "N"; else sRegistro += "A";
            sRegistro += myData_Emissao_Titulo.ToString("ddMMyyyy");
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myJuros_Mora_Codigo).ToString(), 1);
            // MinValue means no interest date, and eight zeros are written instead of 01010001.
            if (myJuros_Data_Mora == System.DateTime.MinValue) sRegistro += "00000000"; else sRegistro += myJuros_Data_Mora.ToString("ddMMyyyy");
            sRegistro += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myJuros_Mora_Percentual, 2, 15);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto_Codigo).ToString(), 1);
            if (myDesconto_Data == System.DateTime.MinValue) sRegistro += "00000000"; else sRegistro += myDesconto_Data.ToString("ddMMyyyy");
            sRegistro += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDesconto_Desconto, 2, 15);
            sRegistro += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myVarlor_IOF, 2, 15);
            sRegistro += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 15);
            // Free text for the company's own use, twenty-five characters wide, with no digit
            // filtering.
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa_Beneficiario, 25);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Protesto).ToString(), 1);
            // The protest term is formatted with two digits, so an enum value of 5 becomes "05".
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myPrazo_Protesto).ToString("00"), 2);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Baixa_Devolucao, 1, '0');
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPrazo_Baixa_Devolucao, 3);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Moeda).ToString("00"), 2);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNumero_Contrato, 10);
            sRegistro += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1);

            // Accent removal runs once on the whole assembled line, after every field has been
            // placed.
            return Funcoes.Texto.Remover_Acentos(sRegistro);
        }
    }
}

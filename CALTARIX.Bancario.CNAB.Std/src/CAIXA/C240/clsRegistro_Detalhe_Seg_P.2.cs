/*
 * Holds the charge data for one bill, such as account, our-number, due date, amounts, interest,
 * discount, protest, write-off and currency, and turns it into one fixed-width text line in
 * ToString. Most fields start with a default, so a caller only sets what differs. The line begins
 * with control values inherited from clsControle, then the sequence, segment, filler and movement
 * code read from the clsServico given to the constructor, so that object must be filled before
 * ToString runs. The remaining fields are appended in a fixed order with fixed requested widths
 * that add up to 240 positions. Unset dates are treated differently per field.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        private string myCC_Agencia_Codigo = String.Empty;
        private string myCC_Agencia_DV = String.Empty;
        private string myCC_Conta_Numero = String.Empty;
        private string myCC_Conta_Numero_Digito = String.Empty;
        /// <summary>
        /// myExclusivo_Caixa and myFiller1 have no property, so every line carries these defaults
        /// in its 7-position and 2-position fields.
        /// </summary>
        private string myExclusivo_Caixa = "0000000";
        private string myFiller1 = "00";
        private string myNosso_Numero = String.Empty;
        private string myCaracteristica_Cobranca_Carteira = "1";
        private string myCaracteristica_Cobranca_Cadastramento = "0";
        private string myCaracteristica_Cobranca_Documento = string.Empty;
        /// <summary>
        /// Enum fields are written by their numeric value, so these defaults decide the digits a
        /// line gets when the caller leaves them alone.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
        private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Postagem_pelo_Beneficiário;
        private string myNum_Documento = String.Empty;
        /// <summary>
        /// myFiller2 has no property, so it stays empty and is handed to a 4-position field with '
        /// ' as the fill character.
        /// </summary>
        private string myFiller2 = "";
        /// <summary>
        /// Dates start at DateTime.MinValue. ToString checks for that value on the emission,
        /// interest and discount dates, and formats the due date directly.
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;
        private decimal myValor_Titulo = 0;
        private string myAgencia_Cobradora = String.Empty;
        private string myAgencia_DV = String.Empty;
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Aceite;
        private DateTime myData_Emissao_Titulo = DateTime.MinValue;
        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
        private DateTime myJuros_Data_Mora = DateTime.MinValue;
        private decimal myJuros_Mora_Percentual = 0;
        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        private DateTime myDesconto_Data = DateTime.MinValue;
        private decimal myDesconto_Desconto = 0;
        private decimal myVarlor_IOF = 0;
        private decimal myValor_Abatimento = 0;
        private string myUso_Empresa_Beneficiario = String.Empty;
        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
        private clsTipos_Enum.ePrazo_Protesto myPrazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Nao_Protestar;
        /// <summary>
        /// Written in 1 position, keeping the last digit, so both "1" and "01" are written as 1.
        /// </summary>
        private string myCodigo_Baixa_Devolucao = "0";
        private string myPrazo_Baixa_Devolucao = String.Empty;
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
        /// <summary>
        /// Ten zeros by default, one per position of the 10-position field it fills near the end of
        /// the line.
        /// </summary>
        private string myNumero_Contrato = "0000000000";
        /// <summary>
        /// Written as the final position of the line. The single-space default keeps that position
        /// occupied.
        /// </summary>
        private string myCNAB = " ";
        /// <summary>
        /// A reference kept from construction and read at each ToString, so later changes to the
        /// service object show up in the next line built.
        /// </summary>
        private clsServico myServico;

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

        public decimal Valor_Titulo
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
        /// Reads and writes myJuros_Mora_Percentual. ToString formats it with the same (2, 15)
        /// arguments as the money fields.
        /// </summary>
        public decimal Juros_Mora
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

        public decimal Desconto_Desconto
        {
            get { return myDesconto_Desconto; }
            set { myDesconto_Desconto = value; }
        }

        public decimal Varlor_IOF
        {
            get { return myVarlor_IOF; }
            set { myVarlor_IOF = value; }
        }

        public decimal Valor_Abatimento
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

        public clsTipos_Enum.ePrazo_Protesto Prazo_Protesto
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

        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }

        public string CC_Conta_Numero_Digito
        {
            get { return myCC_Conta_Numero_Digito; }
            set { myCC_Conta_Numero_Digito = value; }
        }

        /// <summary>
        /// The constructor only stores the reference. ToString reads members of it, so it must not
        /// be null by the time the line is built.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// Builds the line by plain concatenation in layout order. Resizing or moving any append
        /// shifts every later position.
        /// </summary>
        public override string ToString()
        {
            string mystring = "";
            // The first 17 positions follow the same pattern in the P, Q and R records:
            // Controle_Codigo_Caixa (3), Controle_Lote (4), Controle_Registro (1), then
            // Sequencia_Registro (5), Segmento (1), CNAB (1) and Cod_Mov_Remessa (2) from
            // myServico.
            mystring += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);
            mystring += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            mystring += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            mystring += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The "00" format gives the movement code two digits. For example, enum value 1
            // becomes "01" and fills both positions.
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // Agency and account go through Texto.Pegar_Numeros and are then filled with '0' on
            // the Esquerda side to 5 and 6 positions. The agency DV is written as given.
            mystring += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myCC_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCC_Agencia_DV, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myCC_Conta_Numero), 6, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            mystring += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myCC_Conta_Numero_Digito), 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myExclusivo_Caixa, 7);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myFiller1, 2);
            // Our-number gets 18 positions with ' ' as fill on the Direita side, not '0' as the
            // account fields use.
            mystring += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myNosso_Numero), 18, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Five one-position characteristic fields follow. The two enum values use plain
            // ToString(), so each stays one character only while its number is between 0 and 9.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Carteira, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Cadastramento, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Documento, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);
            // The document number is filled with '0' on the Esquerda side to 11 positions. Unlike
            // the account fields, it does not pass through Pegar_Numeros first.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myNum_Documento, 11, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myFiller2, 4, ' ');
            // The due date is formatted straight as ddMMyyyy, which takes 8 positions.
            mystring += myData_Vencimento.ToString("ddMMyyyy");
            // Every amount in this record (title, interest, discount, IOF, rebate) goes through
            // Pegar_Numero_Largura_Fixa with the arguments 2 and 15.
            mystring += Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            // The collecting agency and its DV take 5 and 1 positions, with no fill character or
            // side passed.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 5);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myAgencia_DV, 1);
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);
            // Only Nao_Aceite writes "N". Aceite, the default, and any other value write "A".
            if (myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite)
                mystring += "N";
            else
                mystring += "A";
            // An unset emission date takes the due date instead, so this field prints the MinValue
            // text only when the due date is unset too.
            mystring += (myData_Emissao_Titulo == DateTime.MinValue ? myData_Vencimento : myData_Emissao_Titulo).ToString("ddMMyyyy");
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myJuros_Mora_Codigo).ToString(), 1);
            // Like the discount date, an unset interest date is written as eight zeros instead of
            // 01010001.
            if (myJuros_Data_Mora == DateTime.MinValue)
                mystring += "00000000";
            else
                mystring += myJuros_Data_Mora.ToString("ddMMyyyy");
            mystring += Texto.Pegar_Numero_Largura_Fixa(myJuros_Mora_Percentual, 2, 15);
            // The discount code is written as its enum number in one position, followed by its
            // date under the same eight-zero rule as the interest date.
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto_Codigo).ToString(), 1);
            if (myDesconto_Data == DateTime.MinValue)
                mystring += "00000000";
            else
                mystring += myDesconto_Data.ToString("ddMMyyyy");
            mystring += Texto.Pegar_Numero_Largura_Fixa(myDesconto_Desconto, 2, 15);
            mystring += Texto.Pegar_Numero_Largura_Fixa(myVarlor_IOF, 2, 15);
            mystring += Texto.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 15);
            // The free-use field takes 25 positions, and no fill character is passed.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa_Beneficiario, 25);
            // The protest code is a single digit from the enum's number. The term that follows
            // uses two digits.
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Protesto).ToString(), 1);
            // The "00" format writes the protest term as two digits. For example, a value of 5 is
            // written as 05.
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myPrazo_Protesto).ToString("00"), 2);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Baixa_Devolucao, 1, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Prazo_Baixa_Devolucao starts empty and is written in 3 positions with no fill
            // character passed.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myPrazo_Baixa_Devolucao, 3);
            // The currency code is written as its enum number with the "00" format. For example,
            // value 9 becomes "09".
            mystring += Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Moeda).ToString("00"), 2);
            mystring += Texto.Pegar_Texto_Largura_Fixa(myNumero_Contrato, 10);
            // Running total of requested widths: 17 control, 22 account, 18 our-number, 5
            // characteristics, 15 document and filler, 8 due date, 15 value, 8 agency, species and
            // acceptance, and 8 emission date. That makes 116 so far, and this last field brings
            // the line to 240.
            mystring += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1);

            // Texto.Remover_Acentos runs once over the finished line, after all fixed-width
            // padding is done.
            return Texto.Remover_Acentos(mystring);
        }
    }
}

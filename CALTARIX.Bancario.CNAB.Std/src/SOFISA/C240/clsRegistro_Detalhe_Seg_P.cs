/*
 * Builds one fixed-width line of a CNAB 240 remittance for segment P by appending each field, in a
 * fixed order, through the Funcoes.Texto fixed-width helpers. The properties hold the field values
 * and their defaults. The clsServico given to the constructor supplies the sequence number,
 * segment letter, filler and movement code. The inherited clsControle members supply the opening
 * code, lot and record type. ToString is the only output path: the order of its appends sets each
 * field's position, and the widths it passes add up to 240.
 */
using System;
using System.Linq;
using CALTARIX;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    /// <summary>
    /// Controle_Codigo, Controle_Lote and Controle_Registro come from clsControle and fill the
    /// first eight positions (widths 3, 4 and 1) ahead of the service fields.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        /// <summary>
        /// ToString reads Sequencia_Registro, Segmento, CNAB and Cod_Mov_Remessa from this field
        /// each time it runs, so the line reflects the service's values at the moment of
        /// formatting; this class never advances the sequence itself.
        /// </summary>
        private clsServico myServico;

        /// <summary>
        /// Written at positions 18 to 37: width 20, space fill, Direita side.
        /// </summary>
        private string myEmpresa_Codigo_Convenio = String.Empty;
        public string Empresa_Codigo_Convenio
        {
            get { return myEmpresa_Codigo_Convenio; }
            set { myEmpresa_Codigo_Convenio = value; }
        }
        private string myDirecionamento_Cobranca = String.Empty;
        public string Direcionamento_Cobranca
        {
            get { return myDirecionamento_Cobranca; }
            set { myDirecionamento_Cobranca = value; }
        }
        private string myModalidade_Cobranca_Correspontente = String.Empty;
        public string Modalidade_Cobranca_Correspontente
        {
            get { return myModalidade_Cobranca_Correspontente; }
            set { myModalidade_Cobranca_Correspontente = value; }
        }
        /// <summary>
        /// The default "00" already fills the two-character slot; a shorter value is filled with
        /// '0'.
        /// </summary>
        private string myUso_Exclusivo_AutBank = "00";
        public string Uso_Exclusivo_AutBank
        {
            get { return myUso_Exclusivo_AutBank; }
            set { myUso_Exclusivo_AutBank = value; }
        }
        /// <summary>
        /// Written at width 3 with '0' fill, so the empty default is filled entirely by the helper.
        /// </summary>
        private string myModalidade_Cobranca_Cedente = String.Empty;
        public string Modalidade_Cobranca_Cedente
        {
            get { return myModalidade_Cobranca_Cedente; }
            set { myModalidade_Cobranca_Cedente = value; }
        }
        /// <summary>
        /// Passed through Pegar_Numeros before being sized to 11 positions (47 to 57) with '0' on
        /// the Esquerda side.
        /// </summary>
        private string myNosso_Numero = String.Empty;
        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }
        /// <summary>
        /// This default and the Cadastramento default "1" are each written as a single character,
        /// at positions 58 and 59.
        /// </summary>
        private string myCaracteristica_Cobranca_Carteira = "2";
        public string Caracteristica_Cobranca_Carteira
        {
            get { return myCaracteristica_Cobranca_Carteira; }
            set { myCaracteristica_Cobranca_Carteira = value; }
        }
        private string myCaracteristica_Cobranca_Cadastramento = "1";
        public string Caracteristica_Cobranca_Cadastramento
        {
            get { return myCaracteristica_Cobranca_Cadastramento; }
            set { myCaracteristica_Cobranca_Cadastramento = value; }
        }
        private string myCaracteristica_Cobranca_Documento = String.Empty;
        public string Caracteristica_Cobranca_Documento
        {
            get { return myCaracteristica_Cobranca_Documento; }
            set { myCaracteristica_Cobranca_Documento = value; }
        }
        /// <summary>
        /// Written as the enum's integer value in one position. Formatting uses the numeric value,
        /// not the member name, so renumbering the enum changes the file.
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
        /// ToString keeps only the last 10 characters of this value and stores the result back into
        /// the field, so the property reads the shortened text afterwards.
        /// </summary>
        private string myNum_Documento = String.Empty;
        public string Num_Documento
        {
            get { return myNum_Documento; }
            set { myNum_Documento = value; }
        }
        private DateTime myData_Vencimento = DateTime.MinValue;
        public DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }
        /// <summary>
        /// Each decimal amount in this record goes to Pegar_Numero_Largura_Fixa with 2 decimal
        /// places and width 15. For example, the title value fills positions 86 to 100.
        /// </summary>
        private decimal myValor_Titulo = 0;
        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }
        private string myAgencia_Cobradora = String.Empty;
        public string Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }
        private string myAgencia_DV = String.Empty;
        public string Agencia_DV
        {
            get { return myAgencia_DV; }
            set { myAgencia_DV = value; }
        }
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
        {
            get { return myEspecie_Titulo; }
            set { myEspecie_Titulo = value; }
        }
        /// <summary>
        /// Only Nao_Aceite produces "N"; every other value of this enum produces "A".
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite;
        public clsTipos_Enum.eIdentificacao_Titulo Aceite
        {
            get { return myAceite; }
            set { myAceite = value; }
        }
        private DateTime myData_Emissao_Titulo = DateTime.MinValue;
        public DateTime Data_Emissao_Titulo
        {
            get { return myData_Emissao_Titulo; }
            set { myData_Emissao_Titulo = value; }
        }
        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
        public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo
        {
            get { return myJuros_Mora_Codigo; }
            set { myJuros_Mora_Codigo = value; }
        }
        /// <summary>
        /// When left at DateTime.MinValue, this date is written as eight zeros instead of a
        /// formatted date.
        /// </summary>
        private DateTime myJuros_Data_Mora = DateTime.MinValue;
        public DateTime Juros_Data_Mora
        {
            get { return myJuros_Data_Mora; }
            set { myJuros_Data_Mora = value; }
        }
        private decimal myJuros_Mora_Percentual = 0;
        public decimal Juros_Mora
        {
            get { return myJuros_Mora_Percentual; }
            set { myJuros_Mora_Percentual = value; }
        }
        /// <summary>
        /// The default Nao_Conceder_desconto, like every code here, goes out as its integer value
        /// in one position (142).
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo
        {
            get { return myDesconto_Codigo; }
            set { myDesconto_Codigo = value; }
        }
        private DateTime myDesconto_Data = DateTime.MinValue;
        public DateTime Desconto_Data
        {
            get { return myDesconto_Data; }
            set { myDesconto_Data = value; }
        }
        private decimal myDesconto_Desconto = 0;
        public decimal Desconto_Desconto
        {
            get { return myDesconto_Desconto; }
            set { myDesconto_Desconto = value; }
        }
        private decimal myVarlor_IOF = 0;
        public decimal Varlor_IOF
        {
            get { return myVarlor_IOF; }
            set { myVarlor_IOF = value; }
        }
        private decimal myValor_Abatimento = 0;
        public decimal Valor_Abatimento
        {
            get { return myValor_Abatimento; }
            set { myValor_Abatimento = value; }
        }
        /// <summary>
        /// Written at width 25 (positions 196 to 220), with no fill character passed.
        /// </summary>
        private string myUso_Empresa_Beneficiario = String.Empty;
        public string Uso_Empresa_Beneficiario
        {
            get { return myUso_Empresa_Beneficiario; }
            set { myUso_Empresa_Beneficiario = value; }
        }
        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
        public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto
        {
            get { return myCodigo_Protesto; }
            set { myCodigo_Protesto = value; }
        }
        /// <summary>
        /// Formatted with "00", so 5 becomes "05". A value of 100 or more yields three digits,
        /// which are then handed to a width-2 slot.
        /// </summary>
        private int myPrazo_Protesto = 0;
        public int Prazo_Protesto
        {
            get { return myPrazo_Protesto; }
            set { myPrazo_Protesto = value; }
        }
        /// <summary>
        /// The default "0" matches the one-character slot; '0' is the fill if the value is empty.
        /// </summary>
        private string myCodigo_Baixa_Devolucao = "0";
        public string Codigo_Baixa_Devolucao
        {
            get { return myCodigo_Baixa_Devolucao; }
            set { myCodigo_Baixa_Devolucao = value; }
        }
        private string myPrazo_Baixa_Devolucao = String.Empty;
        public string Prazo_Baixa_Devolucao
        {
            get { return myPrazo_Baixa_Devolucao; }
            set { myPrazo_Baixa_Devolucao = value; }
        }
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }
        /// <summary>
        /// The ten-zero default already matches the width-10 slot at positions 230 to 239.
        /// </summary>
        private string myNumero_Contrato = "0000000000";
        public string Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }
        /// <summary>
        /// The single space is the last field, position 240.
        /// </summary>
        private string myCNAB = " ";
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

        /// <summary>
        /// Only stores the service; every other field keeps its default until set, so a record
        /// formatted right away uses those defaults.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// Each append depends on the one before it for its position, so inserting, removing or
        /// reordering a line shifts every later field.
        /// </summary>
        public override string ToString()
        {
            string myRetorno = "";

            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // The sequence number has 0 decimals and width 4... width 5 with '0' fill: for
            // example, 7 is meant to become "00007" at positions 9 to 13.
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myServico.Segmento, 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myServico.CNAB, 1);
            // The movement code is cast to int and formatted "00", so a value of 1 becomes "01".
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myServico.Cod_Mov_Remessa).ToString("00"), 2);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myEmpresa_Codigo_Convenio, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myDirecionamento_Cobranca, 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myModalidade_Cobranca_Correspontente, 3);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myUso_Exclusivo_AutBank, 2, '0');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myModalidade_Cobranca_Cedente, 3, '0');
            // Only the result of Pegar_Numeros reaches the width-11 slot, so the helper decides
            // which characters of Nosso_Numero survive.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(this.myNosso_Numero), 11, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCaracteristica_Cobranca_Carteira, 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCaracteristica_Cobranca_Cadastramento, 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCaracteristica_Cobranca_Documento, 1);
            // Unlike the two-digit codes, these casts use ToString() with no format. A value of 10
            // or more would give two characters for a one-position slot.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);
            // Math.Max keeps the start index at 0 for short values. For example, "ABC1234567890"
            // (13 characters) gives Substring(3) = "1234567890", while "12345" stays as is. A
            // second call changes nothing, because the value is then at most 10 long.
            this.myNum_Documento = this.myNum_Documento.Substring(Math.Max(0, this.myNum_Documento.Length - 10));
            // The trimmed value of at most 10 characters goes into a 15-wide slot (positions 63 to
            // 77) with '0' fill on the Direita side.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myNum_Documento, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // This date has no zero fallback, unlike the discount date, so an unset value writes
            // DateTime.MinValue as "01010001". The issue date below follows the same rule; the
            // interest date gets zeros like the discount date.
            myRetorno += this.myData_Vencimento.ToString("ddMMyyyy");
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myValor_Titulo, 2, 15);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myAgencia_Cobradora, 5);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myAgencia_DV, 1);
            // Especie_Titulo's integer value, formatted "00", fills positions 107 and 108.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myEspecie_Titulo).ToString("00"), 2);
            // Aceite occupies position 109.
            if (this.myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite)
            {
                myRetorno += "N";
            }
            else
            {
                myRetorno += "A";
            }
            myRetorno += myData_Emissao_Titulo.ToString("ddMMyyyy");
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myJuros_Mora_Codigo).ToString(), 1);
            if (this.myJuros_Data_Mora == DateTime.MinValue)
            {
                myRetorno += "00000000";
            }
            else
            {
                myRetorno += this.myJuros_Data_Mora.ToString("ddMMyyyy");
            }
            // The mora amount fills positions 127 to 141.
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myJuros_Mora_Percentual, 2, 15);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myDesconto_Codigo).ToString(), 1);
            if (this.myDesconto_Data == DateTime.MinValue)
            {
                myRetorno += "00000000";
            }
            else
            {
                myRetorno += this.myDesconto_Data.ToString("ddMMyyyy");

            }
            // Together, the discount, IOF and abatement amounts take 45 positions, from 151 to
            // 195.
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myDesconto_Desconto, 2, 15);
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myVarlor_IOF, 2, 15);
            myRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myValor_Abatimento, 2, 15);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myUso_Empresa_Beneficiario, 25);
            // The protest code is one digit at position 221, followed by its two-digit term.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myCodigo_Protesto).ToString(), 1);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPrazo_Protesto.ToString("00"), 2);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Baixa_Devolucao, 1, '0');
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPrazo_Baixa_Devolucao, 3);
            // Codigo_Moeda is written as its integer value formatted "00" at positions 228 and
            // 229.
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myCodigo_Moeda).ToString("00"), 2);
            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myNumero_Contrato, 10);

            myRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCNAB, 1);

            // Remover_Acentos runs once over the whole assembled line, so every text field goes
            // through it the same way before the line is returned.
            return Funcoes.Texto.Remover_Acentos(myRetorno);
        }

    }
}

/*
 * Builds one Segment P detail line of a SICOOB CNAB 240 remittance, the record that carries a
 * boleto's account, nosso número, due date, amount, interest, discount, protest and write-off
 * settings. Callers fill the properties, most of which start with a default, and then call
 * ToString. ToString concatenates the fields in the order of the Layout region, whose widths add
 * up to 240, and returns the result passed through Textos.Remover_Acentos. The first control
 * fields come from the clsControle base. The sequence number, segment letter, filler and movement
 * code come from the clsServico given to the constructor, so that object must be ready before
 * ToString runs.
 */
using CALTARIX.Std.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    /// <summary>
    /// Property holder plus serializer: none of the setters check length or content, so whatever is
    /// assigned reaches ToString unchanged.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        /// <summary>
        /// Source of positions 9 to 17 in ToString; it is set only by the constructor and by
        /// Servico, and ToString throws NullReferenceException if it is null.
        /// </summary>
        private clsServico myServico;

        #region Layout
        //001 – Posição 1 a 3
        //Código do SICOOB  Num 003

        //002 – Posição 4 a 7
        //Número do Lote    Num 004

        //003 – Posição 8 a 8
        //Nº Registro remessa    Alfanum    1

        //004 – Posição 9 a 13
        //Nº sequencial Num 005

        //005 – Posição 14 a 14
        //Código de Segmento Registro detalhe    Alfanum 1

        //006 – Posição 15 a 15
        //Filler    Alfanum 1

        //007 – Posição 16 a 17
        //Código movimento    Num 002

        //008 – Posição 18 a 22
        //Código da Agência    Num 005

        //009 – Posição 23 a 23
        //Dígito verificador da Agência    Alfanum 001

        //010 – Posição 24 a 35
        //Número da conta corrente    Num 012

        //011 – Posição 36 a 36
        //Dígito verificador da conta corrente    Alfanum 001

        //012 – Posição 37 a 37
        //Dígito verificador da ag/ conta    Num 001

        //013 – Posição 38 a 57
        //Nosso Número    Alfanum 020

        //014 – Posição 58 a 58
        //Codigo da carteira                            Alfanum 1

        //015 – Posição 59 a 59
        //Cadastramento   Alfanum 001

        //016 – Posição 60 a 60
        //Tipo doc    Alfanum 001

        //017 – Posição 61 a 61
        //IEB                                           Num 001

        //018 – Posição 62 a 62
        //DDB                    Num 001

        //019 – Posição 63 a 77
        //Número do Documento    Alfanum 015

        //020 – Posição 78 a 85
        //Data de vencimento    Alfanum 008

        //021 – Posição 86 a 100
        //Valor nominal    Num 015

        //022 – Posição 101 a 105
        //Agência cobradora    Num 005

        //023 – Posição 106 a 106
        //Dígito verificador agência    Num 001

        //024 – Posição 107 a 108
        //Espécie de Título    Alfanum 002

        //025 – Posição 109 a 109
        //Aceite    Alfanum 001

        //026 – Posição 110 a 117
        //Data de emissão do título    Alfanum 008

        //027 – Posição 118 a 118
        //Código do juros    Num 001


        //028 – Posição 119 a 126
        //Data juros de mora    Alfanum 008

        //029 – Posição 127 a 141
        //Valor juros    Num 015

        //030 – Posição 142 a 142
        //Código desconto 1                     Alfanum          001

        //031 – Posição 143 a 150            Data desconto 1                        Alfanum 008

        //032 – Posição 151 a 165            Valor percentual/ desconto concedi

        //033 – Posição 166 a 180 Valor do IOF Num 015

        //034 – Posição 181 a 195 Valor do abatimento Num 015

        //035 – Posição 196 a 220 Uso da empresa beneficiário Alfanum 025

        //036 – Posição 221 a 221 Código Protesto Alfanum 001

        //037 – Posição 222 a 223 Prazo protesto Num 002

        //038 – Posição 224 a 224 Código baixa/ devolução Alfanum 001 “0”

        //039 – Posição 225 a 227 Prazo da baixa/devolução Brancos 003

        //040 – Posição 228 a 229 Código da moeda Num 002

        //041 – Posição 230 a 239 Número de contrato da operação de crédito livre Num 010

        //042 – Posição 240 a 240 Uso Exclusivo Alfanum 001
        #endregion


        #region Campos Registro
        private string myCC_Agencia_Codigo = string.Empty;

        /// <summary>
        /// Agency code for positions 18 to 22; ToString first runs it through Textos.Pegar_Numeros,
        /// then fits it to width 5 with '0' on the Esquerda side.
        /// </summary>
        public string CC_Agencia_Codigo
        {
            get
            {
                return this.myCC_Agencia_Codigo;
            }
            set
            {
                this.myCC_Agencia_Codigo = value;
            }
        }



        private string myCC_Agencia_DV = string.Empty;

        public string CC_Agencia_DV
        {
            get
            {
                return this.myCC_Agencia_DV;
            }
            set
            {
                this.myCC_Agencia_DV = value;
            }
        }


        /// <summary>
        /// Account number for positions 24 to 35, treated like CC_Agencia_Codigo: it goes through
        /// Textos.Pegar_Numeros, then width 12 with '0' on the Esquerda side.
        /// </summary>
        private string myCC_Conta_Numero = string.Empty;

        public string CC_Conta_Numero
        {
            get
            {
                return this.myCC_Conta_Numero;
            }
            set
            {
                this.myCC_Conta_Numero = value;
            }
        }


        private string myCC_Conta_DV = string.Empty;

        public string CC_Conta_DV
        {
            get
            {
                return this.myCC_Conta_DV;
            }
            set
            {
                this.myCC_Conta_DV = value;
            }
        }


        /// <summary>
        /// Single character at position 37, after the agency digit at 23 and the account digit at
        /// 36.
        /// </summary>
        private string myCC_DV = string.Empty;

        public string CC_DV
        {
            get
            {
                return this.myCC_DV;
            }
            set
            {
                this.myCC_DV = value;
            }
        }


        /// <summary>
        /// Positions 38 to 57; it goes through Textos.Pegar_Numeros like the agency and account,
        /// but it is filled with spaces on the Direita side, not with '0' on the Esquerda side.
        /// </summary>
        private string myNosso_Numero = string.Empty;

        public string Nosso_Numero
        {
            get
            {
                return this.myNosso_Numero;
            }
            set
            {
                this.myNosso_Numero = value;
            }
        }

        /// <summary>
        /// Default "1" is written as is at position 58; Cadastramento (default "0") follows at 59
        /// and Documento (default empty) at 60.
        /// </summary>
        private string myCaracteristica_Cobranca_Carteira = "1";

        public string Caracteristica_Cobranca_Carteira
        {
            get
            {
                return this.myCaracteristica_Cobranca_Carteira;
            }
            set
            {
                this.myCaracteristica_Cobranca_Carteira = value;
            }
        }

        private string myCaracteristica_Cobranca_Cadastramento = "0";

        public string Caracteristica_Cobranca_Cadastramento
        {
            get
            {
                return this.myCaracteristica_Cobranca_Cadastramento;
            }
            set
            {
                this.myCaracteristica_Cobranca_Cadastramento = value;
            }
        }

        private string myCaracteristica_Cobranca_Documento = string.Empty;

        public string Caracteristica_Cobranca_Documento
        {
            get
            {
                return this.myCaracteristica_Cobranca_Documento;
            }
            set
            {
                this.myCaracteristica_Cobranca_Documento = value;
            }
        }

        /// <summary>
        /// Cast to int and written as one character at position 61; Distrib_Boleto below follows
        /// the same way at 62.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
        public clsTipos_Enum.eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto { get => myCaracteristica_Cobranca_Emissao_Boleto; set => myCaracteristica_Cobranca_Emissao_Boleto = value; }

        private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;
        public clsTipos_Enum.eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto { get => myCaracteristica_Cobranca_Distrib_Boleto; set => myCaracteristica_Cobranca_Distrib_Boleto = value; }

        /// <summary>
        /// Positions 63 to 77, width 15 with '0' on the Esquerda side; unlike the agency and
        /// account fields, it is not passed through Textos.Pegar_Numeros.
        /// </summary>
        private string myNum_Documento = string.Empty;

        public string Num_Documento
        {
            get
            {
                return this.myNum_Documento;
            }
            set
            {
                this.myNum_Documento = value;
            }
        }

        /// <summary>
        /// Written with "ddMMyyyy" at positions 78 to 85 with no MinValue check, so it must be set
        /// before ToString; the unset default would format as 01010001.
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;

        public DateTime Data_Vencimento
        {
            get
            {
                return this.myData_Vencimento;
            }
            set
            {
                this.myData_Vencimento = value;
            }
        }


        /// <summary>
        /// Positions 86 to 100, written through Textos.Pegar_Numero_Largura_Fixa with 2 and width
        /// 15; every money field of this record uses that same call, while the lote number uses 0
        /// in that slot.
        /// </summary>
        private double myValor_Titulo = 0;

        public double Valor_Titulo
        {
            get
            {
                return this.myValor_Titulo;
            }
            set
            {
                this.myValor_Titulo = value;
            }
        }


        /// <summary>
        /// Positions 101 to 105; ToString gives it width 5 but no fill character or side, unlike
        /// CC_Agencia_Codigo.
        /// </summary>
        private string myAgencia_Cobradora = string.Empty;

        public string Agencia_Cobradora
        {
            get
            {
                return this.myAgencia_Cobradora;
            }
            set
            {
                this.myAgencia_Cobradora = value;
            }
        }


        private string myAgencia_DV = string.Empty;

        public string Agencia_DV
        {
            get
            {
                return this.myAgencia_DV;
            }
            set
            {
                this.myAgencia_DV = value;
            }
        }

        /// <summary>
        /// Written as the int value with "00" at positions 107 to 108; for example, an enum value
        /// of 2 is written as "02".
        /// </summary>
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo { get => myEspecie_Titulo; set => myEspecie_Titulo = value; }

        /// <summary>
        /// ToString writes "N" only for Nao_Aceite; every other value, including the default
        /// Aceite, is written as "A" at position 109.
        /// </summary>
        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Aceite;
        public clsTipos_Enum.eIdentificacao_Titulo Aceite { get => myAceite; set => myAceite = value; }

        /// <summary>
        /// Positions 110 to 117, written like Data_Vencimento with no MinValue check, so an unset
        /// value formats as 01010001.
        /// </summary>
        private DateTime myData_Emissao_Titulo = DateTime.MinValue;

        public DateTime Data_Emissao_Titulo
        {
            get
            {
                return this.myData_Emissao_Titulo;
            }
            set
            {
                this.myData_Emissao_Titulo = value;
            }
        }

        /// <summary>
        /// Its int value is the single character at position 118.
        /// </summary>
        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
        public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo { get => myJuros_Mora_Codigo; set => myJuros_Mora_Codigo = value; }

        /// <summary>
        /// MinValue means no interest date. ToString writes "00000000" for it.
        /// </summary>
        private DateTime myJuros_Data_Mora = DateTime.MinValue;

        public DateTime Juros_Data_Mora
        {
            get
            {
                return this.myJuros_Data_Mora;
            }
            set
            {
                this.myJuros_Data_Mora = value;
            }
        }

        /// <summary>
        /// Exposed through the Juros_Mora property; it is written as a money field at positions 127
        /// to 141.
        /// </summary>
        private double myJuros_Mora_Percentual = 0;

        public double Juros_Mora
        {
            get
            {
                return this.myJuros_Mora_Percentual;
            }
            set
            {
                this.myJuros_Mora_Percentual = value;
            }
        }

        /// <summary>
        /// The int value goes to position 142, followed by the date at 143 to 150 and
        /// Desconto_Desconto at 151 to 165.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo { get => myDesconto_Codigo; set => myDesconto_Codigo = value; }

        private DateTime myDesconto_Data = DateTime.MinValue;

        public DateTime Desconto_Data
        {
            get
            {
                return this.myDesconto_Data;
            }
            set
            {
                this.myDesconto_Data = value;
            }
        }

        private double myDesconto_Desconto = 0;

        public double Desconto_Desconto
        {
            get
            {
                return this.myDesconto_Desconto;
            }
            set
            {
                this.myDesconto_Desconto = value;
            }
        }

        /// <summary>
        /// Positions 166 to 180, using the same money call as Valor_Titulo; Valor_Abatimento
        /// follows at 181 to 195.
        /// </summary>
        private double myVarlor_IOF = 0;

        public double Varlor_IOF
        {
            get
            {
                return this.myVarlor_IOF;
            }
            set
            {
                this.myVarlor_IOF = value;
            }
        }

        private double myValor_Abatimento = 0;

        public double Valor_Abatimento
        {
            get
            {
                return this.myValor_Abatimento;
            }
            set
            {
                this.myValor_Abatimento = value;
            }
        }

        /// <summary>
        /// Free text of width 25 at positions 196 to 220; it also passes through
        /// Textos.Remover_Acentos with the rest of the line.
        /// </summary>
        private string myUso_Empresa_Beneficiario = string.Empty;

        public string Uso_Empresa_Beneficiario
        {
            get
            {
                return this.myUso_Empresa_Beneficiario;
            }
            set
            {
                this.myUso_Empresa_Beneficiario = value;
            }
        }

        /// <summary>
        /// The int value is written at position 221; Prazo_Protesto follows as "00" at 222 to 223,
        /// so a value of 5 becomes "05".
        /// </summary>
        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
        public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto { get => myCodigo_Protesto; set => myCodigo_Protesto = value; }

        private clsTipos_Enum.ePrazo_Protesto myPrazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Nao_Protestar;
        public clsTipos_Enum.ePrazo_Protesto Prazo_Protesto { get => myPrazo_Protesto; set => myPrazo_Protesto = value; }

        /// <summary>
        /// Default "0" at position 224; ToString passes '0' as the fill character for this
        /// one-character field.
        /// </summary>
        private string myCodigo_Baixa_Devolucao = "0";

        public string Codigo_Baixa_Devolucao
        {
            get
            {
                return this.myCodigo_Baixa_Devolucao;
            }
            set
            {
                this.myCodigo_Baixa_Devolucao = value;
            }
        }

        /// <summary>
        /// Positions 225 to 227, width 3; it starts empty.
        /// </summary>
        private string myPrazo_Baixa_Devolucao = string.Empty;

        public string Prazo_Baixa_Devolucao
        {
            get
            {
                return this.myPrazo_Baixa_Devolucao;
            }
            set
            {
                this.myPrazo_Baixa_Devolucao = value;
            }
        }

        /// <summary>
        /// Written as the int value with "00" at positions 228 to 229.
        /// </summary>
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda { get => myCodigo_Moeda; set => myCodigo_Moeda = value; }

        /// <summary>
        /// The default of ten zeros already matches the width of 10 used for positions 230 to 239.
        /// </summary>
        private string myNumero_Contrato = "0000000000";

        public string Numero_Contrato
        {
            get
            {
                return this.myNumero_Contrato;
            }
            set
            {
                this.myNumero_Contrato = value;
            }
        }

        /// <summary>
        /// A single space by default, the last character at position 240.
        /// </summary>
        private string myCNAB = " ";

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// Exposes the same field the constructor sets, so assigning a different clsServico changes
        /// the sequence, segment and movement code that the next ToString writes.
        /// </summary>
        public clsServico Servico { get => myServico; set => myServico = value; }


        #endregion




        /// <summary>
        /// Stores the given clsServico with no null check; nothing reads it until ToString.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
		{
            this.myServico = myServico;
        }


		#region ToString
		/// <summary>
		/// Builds the line by appending to one string in layout order; the positions only line up
		/// if each helper returns exactly the width it is given, because the final length is never
		/// checked.
		/// </summary>
		public override string ToString()
        {
            string t = "";

            // Positions 1 to 8 come from the clsControle base; the lote number uses the numeric
            // helper with 0 and width 4, filled with '0'.
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');

            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // Positions 9 to 15 come from clsServico, so every segment built on the same
            // clsServico shares its sequence number and segment letter at the moment of the call.
            t += Textos.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);

            // The movement code is formatted with "00" before sizing, so a value of 1 becomes "01"
            // at positions 16 to 17.
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            t += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myCC_Agencia_Codigo), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Textos.Pegar_Texto_Largura_Fixa(myCC_Agencia_DV, 1);

            t += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myCC_Conta_Numero), 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Textos.Pegar_Texto_Largura_Fixa(myCC_Conta_DV, 1);

            t += Textos.Pegar_Texto_Largura_Fixa(myCC_DV, 1);

            t += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(myNosso_Numero), 20, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            t += Textos.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Carteira, 1);           
            t += Textos.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Cadastramento, 1);           
            t += Textos.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Documento, 1);            
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);            
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myNum_Documento, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Dates are formatted directly as day, month and year, for example 5 March 2024
            // becomes "05032024", 8 characters at positions 78 to 85.
            t += myData_Vencimento.ToString("ddMMyyyy");
            t += Textos.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            t += Textos.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 5);
            t += Textos.Pegar_Texto_Largura_Fixa(myAgencia_DV, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);

            if (myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite)
                t += "N";
            else
                t += "A";

            t += myData_Emissao_Titulo.ToString("ddMMyyyy");

            t += Textos.Pegar_Texto_Largura_Fixa(((int)myJuros_Mora_Codigo).ToString(), 1);
            if (myJuros_Data_Mora == DateTime.MinValue) t += "00000000"; else t += myJuros_Data_Mora.ToString("ddMMyyyy");
            t += Textos.Pegar_Numero_Largura_Fixa(myJuros_Mora_Percentual, 2, 15);


            t += Textos.Pegar_Texto_Largura_Fixa(((int)myDesconto_Codigo).ToString(), 1);
            // Same zero rule as the interest date: an unset discount date writes eight zeros at
            // positions 143 to 150.
            if (myDesconto_Data == DateTime.MinValue)
                t += "00000000";
            else
                t += myDesconto_Data.ToString("ddMMyyyy");
            t += Textos.Pegar_Numero_Largura_Fixa(myDesconto_Desconto, 2, 15);


            t += Textos.Pegar_Numero_Largura_Fixa(myVarlor_IOF, 2, 15);
            t += Textos.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 15);

            t += Textos.Pegar_Texto_Largura_Fixa(myUso_Empresa_Beneficiario, 25);

            t += Textos.Pegar_Texto_Largura_Fixa(((int)myCodigo_Protesto).ToString(), 1);
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myPrazo_Protesto).ToString("00"), 2);

            t += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Baixa_Devolucao, 1, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(myPrazo_Baixa_Devolucao, 3);

            t += Textos.Pegar_Texto_Largura_Fixa(((int)myCodigo_Moeda).ToString("00"), 2);
            t += Textos.Pegar_Texto_Largura_Fixa(myNumero_Contrato, 10);

            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 1);

            // Accent removal runs once over the whole line, so every free-text field goes through
            // it, not just one of them.
            return Textos.Remover_Acentos(t);
        }
		#endregion

	}
}

using CALTARIX.Std.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    /// <summary>
    /// Segment P of a 240-column detail record; the batch sequence, segment code and movement code
    /// come from the shared clsServico, which must be set.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        private string myCC_Agencia_Codigo = string.Empty;
        /// <summary>
        /// 024-028 - 5 - Numérico - Código da Agência.
        /// </summary>
        public string CC_Agencia_Codigo
        {
            get { return myCC_Agencia_Codigo; }
            set { myCC_Agencia_Codigo = value; }
        }


        private string myCC_Agencia_DV = string.Empty;
        /// <summary>
        /// 029-029 - 1 - Alfanumérico - Dígito Verificador da Agência.
        /// </summary>
        public string CC_Agencia_DV
        {
            get { return myCC_Agencia_DV; }
            set { myCC_Agencia_DV = value; }
        }


        private string myCC_Conta_Numero = string.Empty;
        /// <summary>
        /// 030-037 - 8 - Numérico - Código de Identificação do Cliente no Banco.
        /// </summary>
        public string CC_Conta_Numero
        {
            get { return myCC_Conta_Numero; }
            set { myCC_Conta_Numero = value; }
        }

        private string myCC_Conta_Numero_Digito = string.Empty;
        /// <summary>
        /// 038 - 1 - Numérico - Digito verificador da conta
        /// </summary>
        public string CC_Conta_Numero_Digito
        {
            get { return myCC_Conta_Numero_Digito; }
            set { myCC_Conta_Numero_Digito = value; }
        }

        private string myExclusivo_Caixa = "0000000";
        /// <summary>
        /// 39 a 45 - 7 - Numerico - Exclusivo Caixa
        /// </summary>

        private string myFiller1 = "00";
        /// <summary>
        /// 046-047 - 2 - Numérico - Brancos.
        /// </summary>


        private string myNosso_Numero = string.Empty;
        /// <summary>
        /// 048 a 056  9 Numerico - Nosso número mais dígito verificador do Nosso Número ex.: 123456789-6
        /// </summary>
        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        //- 57 a 71  15 Numerico - Brancos
        //-  8 Numerico - Data vencimento ddmmaaaa

        private string myCaracteristica_Cobranca_Carteira = "1";
        /// <summary>
        /// 072-072 - 1 - Numérico - Cobrança Sem Emissão do Bloqueto
        /// </summary>
        public string Caracteristica_Cobranca_Carteira
        {
            get { return myCaracteristica_Cobranca_Carteira; }
            set { myCaracteristica_Cobranca_Carteira = value; }
        }


        private string myCaracteristica_Cobranca_Cadastramento = "0";
        /// <summary>
        /// 073-073 - 1 - Numérico - Com registro
        /// </summary>
        public string Caracteristica_Cobranca_Cadastramento
        {
            get { return myCaracteristica_Cobranca_Cadastramento; }
            set { myCaracteristica_Cobranca_Cadastramento = value; }
        }


        private string myCaracteristica_Cobranca_Documento = string.Empty;
        /// <summary>
        /// 074-074 - 1 - Numérico - Exclusivo Caixa
        /// </summary>
        public string Caracteristica_Cobranca_Documento
        {
            get { return myCaracteristica_Cobranca_Documento; }
            set { myCaracteristica_Cobranca_Documento = value; }
        }

        
        private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
        /// <summary>
        /// 075-075 - 1 - Numérico - Tipo de Emissão do Boleto: = '2' - Emissão pelo Caixa
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto
        {
            get { return myCaracteristica_Cobranca_Emissao_Boleto; }
            set { myCaracteristica_Cobranca_Emissao_Boleto = value; }
        }

        
        private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Postagem_pelo_Beneficiário;
        /// <summary>
        /// 076-076 - 1 - Numérico - Identificação da Distribuição do Boleto: = '1' → Com Postagem pelo Beneficiário.
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto
        {
            get { return myCaracteristica_Cobranca_Distrib_Boleto; }
            set { myCaracteristica_Cobranca_Distrib_Boleto = value; }
        }


        private string myNum_Documento = string.Empty;
        /// <summary>
        /// 077-086 - 10 - Alfanumérico - Nº do documento de cobrança. 
        /// </summary>
        public string Num_Documento
        {
            get { return myNum_Documento; }
            set { myNum_Documento = value; }
        }


        private string myFiller2 = "";
        /// <summary>
        /// 087-098 - 12 - Numérico - Exclusivo CAIXA.
        /// </summary>


        private DateTime myData_Vencimento = DateTime.MinValue;
        /// <summary>
        /// 099-106 - 8 - Alfanumérico - Data de vencimento do título ddmmyyyy
        /// </summary>
        public DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }


        private double myValor_Titulo = 0;
        /// <summary>
        /// 107-121 - 15 - Alfanumérico - Valor do título. 
        /// </summary>
        public double Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }


        private string myAgencia_Cobradora = string.Empty;
        /// <summary>
        /// 122-126 - 5 - Numérico - Número da Agência cobradora do título, sem o dígito verificador. 
        /// </summary>
        public string Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }


        private string myAgencia_DV = string.Empty;
        /// <summary>
        /// 127-127 - 1 - Numérico - Dígito verificador da Agência cobradora
        /// </summary>
        public string Agencia_DV
        {
            get { return myAgencia_DV; }
            set { myAgencia_DV = value; }
        }


        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
        /// <summary>
        /// 128-129 - 2 - Numérico -Espécie de título. (Obs. Este campo deve ser consistido apenas se CAMPO ACEITE
        /// for preenchido com 'A' (ACEITE).
        /// </summary>
        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
        {
            get { return myEspecie_Titulo; }
            set { myEspecie_Titulo = value; }
        }


        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Aceite;
        /// <summary>
        /// 130-130 - 1 - Alfanumérico - Identificação de Título: 'N' = Título Não Aceito (Não Reconhecimento de 
        /// Dívida) 'A' =Título Aceito (Reconhecimento de Dívida)
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Titulo Aceite
        {
            get { return myAceite; }
            set { myAceite = value; }
        }


        private DateTime myData_Emissao_Titulo = DateTime.MinValue;
        /// <summary>
        /// 131-138 - 8 - Numérico - Data de emissão do título. Se não informado, assumirá
        /// o mesmo conteúdo do CAMPO DATA DE VENCIMENTO.
        /// </summary>
        public DateTime Data_Emissao_Titulo
        {
            get { return myData_Emissao_Titulo; }
            set { myData_Emissao_Titulo = value; }
        }


        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
        /// <summary>
        /// 139-139 - 1 - Numérico - Código de Juros de Mora: = '1' por Valor (R$) = '2' Taxa Mensal (%) = '3' 
        /// Isento
        /// </summary>
        public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo
        {
            get { return myJuros_Mora_Codigo; }
            set { myJuros_Mora_Codigo = value; }
        }


        private DateTime myJuros_Data_Mora = DateTime.MinValue;
        /// <summary>
        /// 140-147 - 8 - Numérico - Data dos Juros de Mora ddmmyyyy
        /// </summary>
        public DateTime Juros_Data_Mora
        {
            get { return myJuros_Data_Mora; }
            set { myJuros_Data_Mora = value; }
        }


        private double myJuros_Mora_Percentual = 0;
        /// <summary>
        /// 148-162 - 15 - Numérico - 148 a 160 =Juros por dia de atraso (inteiro) 161 e 162 centavos ex.:0000000000015,30
        /// </summary>
        public double Juros_Mora
        {
            get { return myJuros_Mora_Percentual; }
            set { myJuros_Mora_Percentual = value; }
        }


        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        /// <summary>
        /// 163-163 - 1 - Numérico - Código de Desconto: = '1' por Valor (R$) = '2' Percentual (%) = '0' Isento
        /// </summary>
        public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo
        {
            get { return myDesconto_Codigo; }
            set { myDesconto_Codigo = value; }
        }

        
        private DateTime myDesconto_Data = DateTime.MinValue;
        /// <summary>
        /// 164-171 - 8 - Numérico - Data de desconto. 
        /// </summary>
        public DateTime Desconto_Data
        {
            get { return myDesconto_Data; }
            set { myDesconto_Data = value; }
        }


        private double myDesconto_Desconto = 0;
        /// <summary>
        /// 4 - CAMPO DESCONTO - OPÇÃO 2 
        /// 172-71 - Alfanumérico - Taxa do Desconto a ser concedido para o título. 172 a 184 = Inteiro 185 a 186 = 
        /// Centavo
        /// </summary> 
        public double Desconto_Desconto
        {
            get { return myDesconto_Desconto; }
            set { myDesconto_Desconto = value; }
        }


        private double myVarlor_IOF = 0;
        /// <summary>
        /// 199-213 - 15 - Numérico - Valor do IOF a ser recolhido
        /// </summary>
        public double Varlor_IOF
        {
            get { return myVarlor_IOF; }
            set { myVarlor_IOF = value; }
        }


        private double myValor_Abatimento = 0;
        /// <summary>
        /// 15 - 188-202 - Numérico - Valor do Abatimento
        /// </summary>
        public double Valor_Abatimento
        {
            get { return myValor_Abatimento; }
            set { myValor_Abatimento = value; }
        }


        private string myUso_Empresa_Beneficiario = string.Empty;
        /// <summary>
        /// 214-238 - 25 - Alfanumérico - Identificação do título na empresa
        /// </summary>
        public string Uso_Empresa_Beneficiario
        {
            get { return myUso_Empresa_Beneficiario; }
            set { myUso_Empresa_Beneficiario = value; }
        }


        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
        /// <summary>
        /// 239-239 - Numérico - Códigos para protesto: = '1' Protestar (Dias Corridos) = '2' Protestar (Dias Úteis) 
        /// = '3' Não Protestar = '8' Negativar (Sem Protesto) = '9' Cancelar Protesto Automático
        /// </summary>
        public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto
        {
            get { return myCodigo_Protesto; }
            set { myCodigo_Protesto = value; }
        }


        private clsTipos_Enum.ePrazo_Protesto myPrazo_Protesto = clsTipos_Enum.ePrazo_Protesto.Nao_Protestar;
        /// <summary>
        /// 240-240 - 1 - Numérico - No campo CODIGO PROTESTO estiver preenchido com ‘1’ ou ‘2’. Ver item IIIAA - 
        /// Nº de Dias para Protesto. Caso contrário, preencher com ‘0’
        /// </summary>
        public clsTipos_Enum.ePrazo_Protesto Prazo_Protesto
        {
            get { return myPrazo_Protesto; }
            set { myPrazo_Protesto = value; }
        }


        private string myCodigo_Baixa_Devolucao = "0";
        /// <summary>
        /// 241-241 - 1 - Numérico - Códigos para baixa e devolução automática (preencher com zero).
        /// </summary>
        public string Codigo_Baixa_Devolucao
        {
            get { return myCodigo_Baixa_Devolucao; }
            set { myCodigo_Baixa_Devolucao = value; }
        }


        private string myPrazo_Baixa_Devolucao = string.Empty;
        /// <summary>
        /// 242-244 - 3 - Numérico - No campo CODIGO BAIXA/DEVOLUÇÃO estiver preenchido com ‘1’ ou ‘2’. Ver item 
        /// IIIAB - Nº de Dias para Baixa/Devolução. Caso contrário, preencher com ‘0’
        /// </summary>
        public string Prazo_Baixa_Devolucao
        {
            get { return myPrazo_Baixa_Devolucao; }
            set { myPrazo_Baixa_Devolucao = value; }
        }


        //245-246 - 2 - Numérico - Brancos
        //Exclusivo FEBRABAN / CNAB - Preencher com zeros

        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
        /// <summary>
        /// 247-248 - 2 - Numérico - Código da moeda (preencher com “09 REAL”).
        /// </summary>
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }


        private string myNumero_Contrato = "0000000000";
        /// <summary>
        /// 249-258 - 10 - Numérico - Número do Contrato da Operação de Crédito
        /// </summary>
        public string Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }


        //259-260 - 2 - Numérico - Brancos
        private string myCNAB = " ";
        /// <summary>
        /// 261-261 - 1 - Alfanumérico - Exclusivo CNAB (não preencher)
        /// </summary>
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        private clsServico myServico;
        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }


        /// <summary>
        /// The service object passed in supplies the sequence number and movement code for every
        /// record written.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            this.myServico = myServico;
        }
        public override string ToString()
        {
            string myret = "";

            myret += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Caixa, 3);
            myret += Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            myret += Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            myret += Textos.Pegar_Numero_Largura_Fixa(this.myServico.Sequencia_Registro, 0, 5, '0');
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myServico.Segmento, 1);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myServico.CNAB, 1);
            myret += Textos.Pegar_Texto_Largura_Fixa(((int)this.myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // Non-digits are stripped before padding so a formatted agency or account number still
            // fits its field.
            myret += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(this.myCC_Agencia_Codigo), 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda); //'CONTRATO
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCC_Agencia_DV, 1);
            myret += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(this.myCC_Conta_Numero), 6, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda); //'CONTRATO
            myret += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(this.myCC_Conta_Numero_Digito), 1); //'CONTRATO
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myExclusivo_Caixa, 7);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myFiller1, 2);
            // Only the digits of the slip number are kept, left-aligned in 18 blank-padded
            // columns.
            myret += Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(this.myNosso_Numero), 18, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCaracteristica_Cobranca_Carteira, 1);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCaracteristica_Cobranca_Cadastramento, 1);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCaracteristica_Cobranca_Documento, 1);
            myret += Textos.Pegar_Texto_Largura_Fixa(((int)this.myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            myret += Textos.Pegar_Texto_Largura_Fixa(((int)this.myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);
            // Document number is right-aligned and zero-filled to 11 columns.
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myNum_Documento, 11, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myFiller2, 4, ' ');
            myret += Data_Vencimento.ToString("ddMMyyyy");
            // Amounts are written with 2 implied decimals in 15 digits, e.g. 15.30 becomes
            // 000000000001530.
            myret += Textos.Pegar_Numero_Largura_Fixa(this.myValor_Titulo, 2, 15);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myAgencia_Cobradora, 5);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myAgencia_DV, 1);
            myret += Textos.Pegar_Texto_Largura_Fixa(((int)this.myEspecie_Titulo).ToString("00"), 2);
            // Every value other than Nao_Aceite writes "A".
            if (this.myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite)
                myret += "N";
            else 
                myret += "A";
            myret += (this.myData_Emissao_Titulo == DateTime.MinValue ? Data_Vencimento : Data_Emissao_Titulo).ToString("ddMMyyyy");
            myret += Textos.Pegar_Texto_Largura_Fixa(((int)this.myJuros_Mora_Codigo).ToString(), 1);
            if (this.myJuros_Data_Mora == DateTime.MinValue)
                myret += "00000000";
            else
                myret += Juros_Data_Mora.ToString("ddMMyyyy");
            myret += Textos.Pegar_Numero_Largura_Fixa(this.myJuros_Mora_Percentual, 2, 15);
            myret += Textos.Pegar_Texto_Largura_Fixa(((int)this.myDesconto_Codigo).ToString(), 1);
            // An unset discount date is written as eight zeros instead of the "01010001" MinValue
            // would give, as is an unset interest date above.
            if (this.myDesconto_Data == DateTime.MinValue)
                myret += "00000000";
            else
                myret += myDesconto_Data.ToString("ddMMyyyy");
            myret += Textos.Pegar_Numero_Largura_Fixa(this.myDesconto_Desconto, 2, 15);
            myret += Textos.Pegar_Numero_Largura_Fixa(this.myVarlor_IOF, 2, 15);
            myret += Textos.Pegar_Numero_Largura_Fixa(this.myValor_Abatimento, 2, 15);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myUso_Empresa_Beneficiario, 25);
            myret += Textos.Pegar_Texto_Largura_Fixa(((int)this.myCodigo_Protesto).ToString(), 1);
            myret += Textos.Pegar_Texto_Largura_Fixa(((int)this.myPrazo_Protesto).ToString("0"), 1);
            // Written 2 wide, zero-filled, so the default "0" becomes "00" and also covers the
            // next column.
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCodigo_Baixa_Devolucao, 2, '0'); //'ISENTO
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myPrazo_Baixa_Devolucao, 3); //'vazio
            myret += Textos.Pegar_Texto_Largura_Fixa(((int)this.myCodigo_Moeda).ToString("00"), 2);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myNumero_Contrato, 10);
            myret += Textos.Pegar_Texto_Largura_Fixa(this.myCNAB, 1);

            // Accents are removed last so all text fields reach the bank as plain ASCII.
            return Textos.Remover_Acentos(myret);
        }
    }
}

using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
    /// <summary>
    /// Segment P detail record of the 240-position remittance. ToString must produce the fields in
    /// exactly the order shown, because each field's position depends on the widths of all the
    /// fields before it.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        private clsServico myServico;
        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }


//        ANEXO Nº 09
//        Especificações técnicas de geração de arquivo-remessa e retorno
//Itaú SISPAG – Cobrança
//240 posições



        //11.45/ POS: 024-024/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG / Campo N 
        private string myCC_Agencia_Codigo = string.Empty;
        public string CC_Agencia_Codigo
        {
            get { return myCC_Agencia_Codigo; }
            set { myCC_Agencia_Codigo = value; }
        }

        //11.46/ POS: 025-025/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG / Campo P 
        private string myCC_Agencia_DV = string.Empty;
        public string CC_Agencia_DV
        {
            get { return myCC_Agencia_DV; }
            set { myCC_Agencia_DV = value; }
        }

        //11.47/ POS: 026-037/ LEV: 12/ TAM: 012/ TIPO: Num/ [N]/ REQ: OBG / Campo Q 
        private string myCC_Conta_Numero = string.Empty;
        public string CC_Conta_Numero
        {
            get { return myCC_Conta_Numero; }
            set { myCC_Conta_Numero = value; }
        }

        //11.48/ POS: 038-038/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG / Campo R 
        private string myCC_Conta_DV = string.Empty;
        public string CC_Conta_DV
        {
            get { return myCC_Conta_DV; }
            set { myCC_Conta_DV = value; }
        }

        //11.49/ POS: 039-039/ LEV: 01/ TAM: 001/ TIPO: Alfa/ [ALFA]/ REQ: OBG / Campo S 
        private string myCC_DV = string.Empty;
        public string CC_DV
        {
            get { return myCC_DV; }
            set { myCC_DV = value; }
        }

        //11.50/ POS: 040-059/ LEV: 20/ TAM: 020/ TIPO: Alfa/ [ALFA]/ REQ: OBG / Nosso Número
        private string myNosso_Numero = string.Empty;
        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        /// <summary>
        /// Written as position 060.
        /// </summary>
        private string myCaracteristica_Cobranca_Carteira = "1";
        public string Caracteristica_Cobranca_Carteira
        {
            get { return myCaracteristica_Cobranca_Carteira; }
            set { myCaracteristica_Cobranca_Carteira = value; }
        }

        //11.52/ POS: 061-061/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG / Cadastramento
        //Código para cobrança com cadastramento em branco sem emissão de Aviso.
        //Código para cobrança com cadastramento zero com envio de Aviso ao Sacado.
        //Código para cobrança com cadastramento zero enviando duas remessas.
        //Código para cobrança com cadastramento zero pagamento por agendamento.
        //Código para cobrança com cadastramento zero com envio de Aviso ao Sacado (para inscrições CNPJ/CPF até 14 dígitos, coobrigações.
        private string myCaracteristica_Cobranca_Cadastramento = "0";
        public string Caracteristica_Cobranca_Cadastramento
        {
            get { return myCaracteristica_Cobranca_Cadastramento; }
            set { myCaracteristica_Cobranca_Cadastramento = value; }
        }

        //11.53/ POS: 062-062/ LEV: 01/ TAM: 001/ TIPO: Alfa/ [A]/ REQ: OBG / Carteira-modalidade
        private string myCaracteristica_Cobranca_Documento = string.Empty;
        public string Caracteristica_Cobranca_Documento
        {
            get { return myCaracteristica_Cobranca_Documento; }
            set { myCaracteristica_Cobranca_Documento = value; }
        }

        //11.54/ POS: 063-063/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: CND / Emissão Aviso
        //Pagamento pelo sacado e a Identificação da Emissão do Boleto será do Cliente (somente se Cadastramento = Sim, posição 061)
        //Envio duas remessas, será pelo Banco e o Neste caso, a posição 64 do D009 devera ser colocada como 2
        private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
        public clsTipos_Enum.eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto
        {
            get { return myCaracteristica_Cobranca_Emissao_Boleto; }
            set { myCaracteristica_Cobranca_Emissao_Boleto = value; }
        }

        //11.55/ POS: 064-064/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: CND / Distribuição
        //Distribuição Banco/Cliente. 
        //Envio duas remessas, será pelo Banco.
        private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;
        public clsTipos_Enum.eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto
        {
            get { return myCaracteristica_Cobranca_Distrib_Boleto; }
            set { myCaracteristica_Cobranca_Distrib_Boleto = value; }
        }

        //11.56/ POS: 065-079/ LEV: 15/ TAM: 015/ TIPO: Num/ [N]/ REQ: CND / Número Documento
        private string myNum_Documento = string.Empty;
        public string Num_Documento
        {
            get { return myNum_Documento; }
            set { myNum_Documento = value; }
        }

        //11.57/ POS: 080-087/ LEV: 08/ TAM: 008/ TIPO: Num/ [DDMMAAAA]/ REQ: CND / Data de Vencimento
        private DateTime myData_Vencimento = DateTime.MinValue;
        public DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }

        //11.58/ POS: 088-102/ LEV: 15/ TAM: 015/ TIPO: Num/ [N]/ REQ: CND / Valor Nominal do Título
        private decimal myValor_Titulo = 0;
        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        //11.59/ POS: 103-107/ LEV: 05/ TAM: 005/ TIPO: Num/ [N]/ REQ: OBG / Agência Cobradora 
        //Conforme disponibilidade, o código da Agência Cobradora será atribuído automaticamente pelo Sistema do Itaú.
        private string myAgencia_Cobradora = string.Empty;
        public string Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }

        //11.60/ POS: 108-108/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG / AG.COBRADORA-DV
        //Informar o Dígito verificador da Agência:  Zero (obrigatório), sem formatação de máscara; 
        //O campo será devolvido em branco no retorno da Cobrança.
        private string myAgencia_DV = string.Empty;
        public string Agencia_DV
        {
            get { return myAgencia_DV; }
            set { myAgencia_DV = value; }
        }

        //11.61/ POS: 109-110/ LEV: 02/ TAM: 002/ TIPO: Num/ [N]/ REQ: OBG / Espécie Título
        //A: Apólice de Seguro 
        //B: Cobrança Sicred Repasse 
        //CC: Cartão de Crédito 
        //D: Dívida Ativa de Estado
        //DD: Depósito a Disposição 
        //DM: Duplicata Mercantil 
        //DR: Duplicata de Prestação de Serviço de prestação de serviços
        //DS: Duplicata de Venda a Varejo 
        //DV: Dívida Ativa da União
        //EC: Encargos Condominiais 
        //F: Fatura de Seguro Saúde 
        //FI: Fundo de Investimentos
        //I: Multa de Seguros 
        //ND: Nota de Débito Incluído em Dívida Ativa 
        //NE: Nota de Seguros 
        //NF: Nota Fiscal
        //NP: Nota Promissória 
        //NR: Nota de Crédito Rural
        //O: Ordem de Compra 
        //P: Parcela de Consórcio 
        //RA: Título de Receita Ativa 
        //RC: Recibo de Aluguel 
        //S: Mensalidade Escolar 
        //SG: Seguro
        //T: Taxa Condominial 
        //TA: Título de Securitização com Emissão de Custódia de Ativos 
        //TS: Título de Securitização 
        //WR: Warrant
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;
        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
        {
            get { return myEspecie_Titulo; }
            set { myEspecie_Titulo = value; }
        }

        //11.62/ POS: 111-111/ LEV: 01/ TAM: 001/ TIPO: Alfa/ [A/N]/ REQ: OBG / Identificação
        //ACEITE SIM = A
        //ACEITE NÃO = N (não disponível para carteira de cobrança com vendor ativo)
        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Aceite;
        public clsTipos_Enum.eIdentificacao_Titulo Aceite
        {
            get { return myAceite; }
            set { myAceite = value; }
        }

        //11.63/ POS: 112-119/ LEV: 08/ TAM: 008/ TIPO: Num/ [DDMMAAAA]/ REQ: OBG / Data de Emissão do Título
        private DateTime myData_Emissao_Titulo = DateTime.MinValue;
        public DateTime Data_Emissao_Titulo
        {
            get { return myData_Emissao_Titulo; }
            set { myData_Emissao_Titulo = value; }
        }

        //11.64/ POS: 120-120/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG /  Cód.Juros de Mora
        //0 – Taxa Mensal 
        //1 – Isento
        private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
        public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo
        {
            get { return myJuros_Mora_Codigo; }
            set { myJuros_Mora_Codigo = value; }
        }

        //11.65/ POS: 121-128/ LEV: 08/ TAM: 008/ TIPO: Num/ [DDMMAAAA]/ REQ: CND / Data de Juros de Mora 
        //Obs: Informar somente se o Campo Juros de Mora (posição 120), for 1-Taxa Mensal;
        private DateTime myJuros_Data_Mora = DateTime.MinValue;
        public DateTime Juros_Data_Mora
        {
            get { return myJuros_Data_Mora; }
            set { myJuros_Data_Mora = value; }
        }

        //11.66/ POS: 129-143/ LEV: 15/ TAM: 015/ TIPO: Num/ [N]/ REQ: CND / Juros de Mora ($ ou %)
        //Obs: Informar conforme Campo Códigos de Juros de Mora (posição 120), 
        //Se for Valor $, informar o Valor em Reais ao dia. Se for percentual%, informar ao mês.
        private decimal myJuros_Mora_Percentual = 0;
        public decimal Juros_Mora
        {
            get { return myJuros_Mora_Percentual; }
            set { myJuros_Mora_Percentual = value; }
        }

        //11.67/ POS: 144/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG / Códigos de Desconto 1
        //0 – Nao Conceder desconto 
        //1 – Valor fixo ate a data informada (valor deve ser informado no campo da posição 153)
        //2 – Percentual até a data informada (percentual deve ser informado no campo da posição 153
        private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo
        {
            get { return myDesconto_Codigo; }
            set { myDesconto_Codigo = value; }
        }
        
        //11.68/ POS: 145-152/ LEV: 08/ TAM: 008/ TIPO: Num/ [DDMMAAAA]/ REQ: CND / Data Desconto 1 
        //Obs: obrigatório quando Código de Desconto 1 for 1 ou 2.
        private DateTime myDesconto_Data = DateTime.MinValue;
        public DateTime Desconto_Data
        {
            get { return myDesconto_Data; }
            set { myDesconto_Data = value; }
        }

        //11.69/ POS: 153-167/ LEV: 15/ TAM: 015/ TIPO: Num/ [N]/ REQ: CND / Valor/ Percentual a ser concedido 
        //Observações:
        //Se o Código Desconto no campo da posição 144 for 1, informar o Valor em Reais. 
        //Se o Código Desconto no campo da posição 144 for 2, informar o percentual.
        private decimal myDesconto_Desconto = 0;
        public decimal Desconto_Desconto
        {
            get { return myDesconto_Desconto; }
            set { myDesconto_Desconto = value; }
        }

        //11.70/ POS: 168-182/ LEV: 15/ TAM: 015/ TIPO: Num/ [N]/ REQ: OBG / Valor IOF 
        private decimal myVarlor_IOF = 0;
        public decimal Varlor_IOF
        {
            get { return myVarlor_IOF; }
            set { myVarlor_IOF = value; }
        }

        //11.71/ POS: 183-197/ LEV: 15/ TAM: 015/ TIPO: Num/ [N]/ REQ: CND / Valor Abatimento 
        //Obs: Informar o valor em Reais.
        //Somente se possuir valor de abatimento, escriturar a partir da posição 183. 
        //Obrigatório se Implantado o Vendor Ativo, com valor maior que Zero.
        private decimal myValor_Abatimento = 0;
        public decimal Valor_Abatimento
        {
            get { return myValor_Abatimento; }
            set { myValor_Abatimento = value; }
        }

        //11.72/ POS: 198-222/ LEV: 25/ TAM: 025/ TIPO: Num/ [N]/ REQ: NCND / Uso da Empresa (Uso Beneficiário)
        private string myUso_Empresa_Beneficiario = string.Empty;
        public string Uso_Empresa_Beneficiario
        {
            get { return myUso_Empresa_Beneficiario; }
            set { myUso_Empresa_Beneficiario = value; }
        }

        //11.73/ POS: 223-223/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG / Códigos de Protesto
        //0 – Não protestar
        //1 – Protestar dias corridos 
        //2 – Protestar dias úteis 
        //3 – Não Protestar (Uso Bloqueto)
        private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
        public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto
        {
            get { return myCodigo_Protesto; }
            set { myCodigo_Protesto = value; }
        }

        //11.74/ POS: 224-225/ LEV: 02/ TAM: 002/ TIPO: Num/ [N]/ REQ: CND / Prazo para Protesto 
        //Entre 1 a 99 (Itaú). 
        //Informar com zero a esquerda para valores de 1 a 9. 
        //Sem efeito para o Sicoob e Sicredi.
        //Campo a ser informado se a posição 223, for igual à 1 ou 2. 
        //Brancos se posição 223 = 0 ou 3.
        private int myPrazo_Protesto = 0;
        public int Prazo_Protesto
        {
            get { return myPrazo_Protesto; }
            set { myPrazo_Protesto = value; }
        }

        //11.75/ POS: 226-226/ LEV: 01/ TAM: 001/ TIPO: Num/ [N]/ REQ: OBG / Códigos de Baixa 
        //0 – Não baixar / não devolver
        //1 – Baixar / devolver
        private string myCodigo_Baixa_Devolucao = "0";
        public string Codigo_Baixa_Devolucao
        {
            get { return myCodigo_Baixa_Devolucao; }
            set { myCodigo_Baixa_Devolucao = value; }
        }

        //11.76/ POS: 227-229/ LEV: 03/ TAM: 003/ TIPO: Num/ [N]/ REQ: OBG / Prazo para Baixa/ Devolução 
        //Campo obrigatório se o Campo Código de Baixa preenchido com 1 (posição 226) .
        private string myPrazo_Baixa_Devolucao = string.Empty;
        public string Prazo_Baixa_Devolucao
        {
            get { return myPrazo_Baixa_Devolucao; }
            set { myPrazo_Baixa_Devolucao = value; }
        }

        //11.77/ POS: 230-231/ LEV: 02/ TAM: 002/ TIPO: Num/ [N]/ REQ: OBG / Código da Moeda 
        //9 – Cód. Moeda d Banco Central (Sicred/Sicoob)
        //01 – Cód. Moeda SISPAG (Itaú)
        private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
        public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }

        //11.78/ POS: 232-241/ LEV: 10/ TAM: 010/ TIPO: Num/ [N]/ REQ: CND /N° do Contrato
        //Somente para os Bancos 104-Caixa Econômica Federal e 237-Bradesco. 
        //Preencher com zero para os demais bancos.
        private string myNumero_Contrato = "0000000000";
        public string Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }

        //11.79/ POS: 242-240/ LEV: 01/ TAM: 001/ TIPO: / [BRANCO ]/ REQ: OBG / Uso Exclusivo FEBRABAN
        private string myCNAB = " ";
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// Sequence, segment, the CNAB blank and the movement code in positions 009 to 017 come
        /// from this service object, so it must not be null when ToString runs.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public override string ToString()
        {
            //Preechendo
            string lStr = "";
            lStr += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
            lStr += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0'); //LEV: 04;  POS: 004-007; TIPO: //Num; [N]
            lStr += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            lStr += Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0'); //LEV: 05/ POS: 009-013/ TIPO: Num/ [N]
            lStr += Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1); //LEV: 01/ POS: 015-015/ TIPO: // / [BRANCOS]
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2); //LEV: 02/ POS: 016-017/ TIPO: Num/ [N]

            // Only digits are kept and they are padded on the left with zeros to 5. The agency DV
            // then takes position 025.
            lStr += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myCC_Agencia_Codigo), 5, '0'
                                                  , Texto.ePegar_Texto_Largura_Fixa_Lado.ePegar_Texto_Largura_Fixa_Lado_Direita);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCC_Agencia_DV, 1);
            lStr += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myCC_Conta_Numero), 12, '0'
                                                  , Texto.ePegar_Texto_Largura_Fixa_Lado.ePegar_Texto_Largura_Fixa_Lado_Direita);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCC_Conta_DV, 1);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCC_DV, 1);
            // Only the digits of the sequence number are written, left-aligned and padded with
            // spaces to 20.
            lStr += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myNosso_Numero), 20, ' '
                                                  , Texto.ePegar_Texto_Largura_Fixa_Lado.ePegar_Texto_Largura_Fixa_Lado_Esquerda);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Carteira, 1);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Cadastramento, 1);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Documento, 1);
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);
            // Only the last 10 characters are kept before the value is padded to 15. This step
            // also overwrites the stored field, so calling ToString more than once keeps the same
            // result. Example: "ABC1234567890" becomes "1234567890".
            myNum_Documento = myNum_Documento.Substring(Math.Max(0, myNum_Documento.Length - 10));
            lStr += Texto.Pegar_Texto_Largura_Fixa(myNum_Documento, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.ePegar_Texto_Largura_Fixa_Lado_Esquerda);
            // An unset date would be written here as "01010001", because no MinValue check is done
            // as there is for the discount date.
            lStr += myData_Vencimento.ToString("ddMMyyyy");
            lStr += Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 5);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myAgencia_DV, 1);
            // The field is two digits, so the enum's numeric value is written and not the letter
            // code listed above.
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);
            // Every value other than Nao_Aceite is written as "A".
            if (myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite) lStr += "N"; else lStr += "A";
            lStr += myData_Emissao_Titulo.ToString("ddMMyyyy");
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myJuros_Mora_Codigo).ToString(), 1);
            if (myJuros_Data_Mora == DateTime.MinValue) lStr += "00000000"; else lStr += myJuros_Data_Mora.ToString("ddMMyyyy");
            lStr += Texto.Pegar_Numero_Largura_Fixa(myJuros_Mora_Percentual, 2, 15);
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto_Codigo).ToString(), 1);
            // An unset discount date becomes eight zeros, which is the value expected when code
            // 144 is 0.
            if (myDesconto_Data == DateTime.MinValue) lStr += "00000000"; else lStr += myDesconto_Data.ToString("ddMMyyyy");
            lStr += Texto.Pegar_Numero_Largura_Fixa(myDesconto_Desconto, 2, 15);
            lStr += Texto.Pegar_Numero_Largura_Fixa(myVarlor_IOF, 2, 15);
            lStr += Texto.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 15);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa_Beneficiario, 25);
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Protesto).ToString(), 1);
            // A value over 99 would produce three digits. Pegar_Texto_Largura_Fixa is relied on to
            // fit the field to 2.
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPrazo_Protesto.ToString("00"), 2);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Baixa_Devolucao, 1, '0');
            lStr += Texto.Pegar_Texto_Largura_Fixa(myPrazo_Baixa_Devolucao, 3);
            lStr += Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Moeda).ToString("00"), 2);
            lStr += Texto.Pegar_Texto_Largura_Fixa(myNumero_Contrato, 10);
            // Accents are removed after assembly so that each character stays a single position.
            lStr += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1);
            
            //Retornando
            return (Texto.Remover_Acentos(lStr));
        }
    }
}

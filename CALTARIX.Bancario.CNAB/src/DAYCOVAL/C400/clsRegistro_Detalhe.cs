/*
 * Turns caller-supplied title, payer and amount values into one fixed-width line for the
 * remittance file. The caller fills the properties, which do no checking, and then calls ToString.
 * ToString is the only place where widths, padding and date formats are applied: the Textos
 * helpers from CALTARIX.Std.Funcoes fit each value, and Remover_Acentos runs on the assembled
 * line. Three string fields, the record code, remittance code and acceptance flag, are appended
 * without any fitting, so their length decides whether every later field stays at its position.
 */
using System;



using CALTARIX.Std.Funcoes;
using CALTARIX.Bancario.CNAB.INTER.C400;

namespace CALTARIX.Bancario.CNAB.DAYCOVAL.C400
{
    /// <summary>
    /// Detail record (type 1) of the 400-position remittance. ToString writes the fields in
    /// position order, and the width comments are the layout. Some fields are padded with zeros
    /// instead of spaces.
    /// </summary>
    public  class clsRegistro_Detalhe
    {


        /// <summary>
        /// Appended raw as position 1, so it must be exactly one character; an empty or longer
        /// value moves every field after it by the difference.
        /// </summary>
        private string myCodigo_Registro = "1"; //posição 001
        /// <summary>
        /// ToString writes the enum's integer value formatted with "00", so a value of 2 becomes
        /// "02" at positions 2-3.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myTipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ_cedente; //posição 002 – 003
        /// <summary>
        /// Fitted to 14 characters with space padding; no digit filtering is applied here, unlike
        /// the payer's CEP.
        /// </summary>
        private string myNumero_Inscricao = string.Empty; // posição 004 – 017
        /// <summary>
        /// Fitted to 20 characters with space padding.
        /// </summary>
        private string myCodigo_Empresa = string.Empty; // posição 018 – 037
        /// <summary>
        /// Fitted to 25 characters with space padding.
        /// </summary>
        private string myUso_Empresa_1 = string.Empty; // posição 038 – 062
        private string myNosso_Numero = string.Empty; // posição 063 – 070
        /// <summary>
        /// Fitted to 13 characters with space padding; any text set here is written as is.
        /// </summary>
        private string myBrancos_1 = string.Empty; // posição 071 – 083
        /// <summary>
        /// Exposed through the Uso_Empresa_2 property. Fitted to 24 characters with space padding.
        /// </summary>
        private string myUso_do_Banco = string.Empty; // posição 084 – 107
        /// <summary>
        /// Appended raw at position 108 in the same way as the record code, so it must stay exactly
        /// one character.
        /// </summary>
        private string myCodigo_Remessa = "6"; // posição 108
        /// <summary>
        /// Written as the enum's integer with two digits, so a value of 1 is written as "01".
        /// </summary>
        private clsTipos_Enum.eCodigo_Ocorrencia myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia.Remessa; // posição 109 – 110
        /// <summary>
        /// Fitted to 10 characters with space padding.
        /// </summary>
        private string mySeu_Numero = string.Empty; // posição 111 – 120
        /// <summary>
        /// Formatted ddMMyy with no check for an unset value, so the MinValue default is written as
        /// "010101". The discount date, by contrast, writes zeros when unset.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue; // posição 121 – 126
        /// <summary>
        /// Written at positions 127-139 as 13 digits including 2 decimals.
        /// </summary>
        private double myValor_Titulo = 0;

        /// <summary>
        /// Fitted to 3 characters, which the default fills exactly.
        /// </summary>
        private string myCodigo_Banco = "707"; // posição 140 – 142
        /// <summary>
        /// ToString zero-pads this to 4 characters and assigns the result back to the field, so the
        /// property returns the 4-character form from then on.
        /// </summary>
        private string myAgencia_Cobradora = string.Empty; // posição 143 – 146
        /// <summary>
        /// Fitted to one position with '0' as the padding character, so an empty value is written
        /// as "0".
        /// </summary>
        private string myDac_da_Agencia_Cobradora = string.Empty; //posição 147
        /// <summary>
        /// Written as the enum's integer with two digits at positions 148-149.
        /// </summary>
        private clsTipos_Enum.eEspecie_Titulo myEspecie = clsTipos_Enum.eEspecie_Titulo.Duplicata;//posição 148 – 149
        /// <summary>
        /// Appended raw at position 150, so it must be one character, like the other unfitted
        /// codes.
        /// </summary>
        private string myAceite = "N"; // posição 150
        /// <summary>
        /// Written at positions 151-156 as ddMMyy.
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;
        /// <summary>
        /// Padded with '0', not spaces, despite its name, so the empty default is written as "00".
        /// </summary>
        private string myBrancos_2 = string.Empty; // posição 157 – 158
        /// <summary>
        /// Treated the same way as Brancos_2: zero-padded to 2 at positions 159-160.
        /// </summary>
        private string myBrancos_3 = string.Empty; // posição 159 – 160
        /// <summary>
        /// Written as 13 positions with 2 decimal places, the same numeric format used for the
        /// title amount.
        /// </summary>
        private double myJuros_Dia = 0; // posição 161 – 173
        /// <summary>
        /// Compared with DateTime.MinValue in ToString. While it is unset, six zeros are written;
        /// any other date is written ddMMyy.
        /// </summary>
        private DateTime myData_Limite_do_Desconto = DateTime.MinValue; // posição 174 – 179
        /// <summary>
        /// Written at positions 180-192 as 13 positions with 2 decimal places.
        /// </summary>
        private double myValor_Desconto = 0;
        /// <summary>
        /// Occupies positions 193-205. ToString zero-pads it to 13 and stores the result back, so
        /// the empty default becomes thirteen zeros both in the line and in the field.
        /// </summary>
        private string myUso_Banco_1 = string.Empty;
        /// <summary>
        /// Written at positions 206-218 in the same 13-position, 2-decimal format as the other
        /// amounts.
        /// </summary>
        private double myValor_Abatimento = 0;
        /// <summary>
        /// Written as the enum's integer with two digits.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Sacado mySacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.CNPJ; //posição 219 – 220
        /// <summary>
        /// Zero-padded to 14, so an 11-digit CPF receives three padding zeros and fills the same
        /// field width as a 14-digit CNPJ.
        /// </summary>
        private string mySacado_Numero_Inscricao = string.Empty; // posição 221 – 234
        /// <summary>
        /// Fitted to 30 characters with space padding.
        /// </summary>
        private string mySacado_Nome = string.Empty; // posição 235 – 264
        /// <summary>
        /// Fitted to 10 characters with space padding.
        /// </summary>
        private string myBrancos_4 = string.Empty; // posição 265 – 274
        /// <summary>
        /// Written at positions 275-314.
        /// </summary>
        private string mySacado_Logradouro = string.Empty;
        /// <summary>
        /// Fitted to 12 characters with space padding.
        /// </summary>
        private string mySacado_Bairro = string.Empty;// posição 315 – 326
        /// <summary>
        /// Passed through Textos.Pegar_Numeros and then zero-padded to 8. It is the only payer
        /// field that goes through a filter before fitting.
        /// </summary>
        private string mySacado_Cep = string.Empty; //posição 327 – 334
        /// <summary>
        /// Fitted to 15 characters with space padding.
        /// </summary>
        private string mySacado_Cidade = string.Empty; //posição 335 – 349
        /// <summary>
        /// Fitted to 2 characters with space padding.
        /// </summary>
        private string mySacado_Estado = string.Empty; //posição 350 – 351
        /// <summary>
        /// Fitted to 30 characters with space padding.
        /// </summary>
        private string mySacador_Avalista = string.Empty; //posição 352 – 381
        /// <summary>
        /// Fitted to 4 characters with space padding.
        /// </summary>
        private string myBrancos_5 = string.Empty; //posição 382 – 385
        /// <summary>
        /// Fitted to 6 characters with space padding.
        /// </summary>
        private string myBrancos_6 = string.Empty;// posição 386 – 391
        /// <summary>
        /// Written as 2 digits with no decimals, so only values from 0 to 99 fit the two positions.
        /// </summary>
        private int myPrazo_Em_dias = 0; // posição 392 – 393
        /// <summary>
        /// Fitted to one position with space padding, unlike the zero padding used for most numeric
        /// codes here.
        /// </summary>
        private string myMoeda = "0";  // posição 394, zero

        /// <summary>
        /// Written as 6 digits with no decimals, closing the line at position 400. Nothing in this
        /// class increments it, so the caller must assign each record's number.
        /// </summary>
        private int myNumero_Sequencial = 0; // posição 395 - 400



        /// <summary>
        /// None of these accessors validates or pads its value; every width and format rule is
        /// applied only when ToString builds the line.
        /// </summary>
        public string Codigo_Registro
        {
            get
            {
                return myCodigo_Registro  ;
            }
            set
            {
                myCodigo_Registro  = value;
            }
        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa  Tipo_Inscricao
        {
            get
            {
                return myTipo_Inscricao   ;
            }
            set
            {
                myTipo_Inscricao  = value;
            }
        }

        public string Numero_Inscricao
        {
            get
            {
                return myNumero_Inscricao;
            }
            set
            {
                myNumero_Inscricao = value;
            }
        }

        public string Codigo_Empresa
        {
            get
            {
                return myCodigo_Empresa;
            }
            set
            {
                myCodigo_Empresa = value;
            }
        }

        public string Uso_Empresa_1
        {
            get
            {
                return  myUso_Empresa_1  ;
            }
            set
            {
                myUso_Empresa_1   = value;
            }
        }

        /// <summary>
        /// Accepts any string, but ToString needs numeric text here.
        /// </summary>
        public string Nosso_Numero 
        {
            get
            {
                return myNosso_Numero  ;
            }
            set
            {
                myNosso_Numero  = value;
            }
        }

        public string Brancos_1
        {
            get
            {
                return myBrancos_1;
            }
            set
            {
                myBrancos_1 = value;
            }
        }

        /// <summary>
        /// The property name differs from the field it stores; it backs the bank-use area at
        /// positions 84-107.
        /// </summary>
        public string Uso_Empresa_2
        {
            get
            {
                return myUso_do_Banco  ;
            }
            set
            {
                myUso_do_Banco   = value;
            }
        }

        public string Codigo_Remessa
        {
            get
            {
                return myCodigo_Remessa;
            }
            set
            {
                myCodigo_Remessa  = value;
            }
        }

        public clsTipos_Enum.eCodigo_Ocorrencia Codigo_Ocorrencia
        {
            get
            {
                return myCodigo_Ocorrencia  ;
            }
            set
            {
                myCodigo_Ocorrencia   = value;
            }
        }

        public string Seu_Numero 
        {
            get
            {
                return mySeu_Numero  ;
            }
            set
            {
                mySeu_Numero   = value;
            }
        }

        public DateTime Vencimento
        {
            get
            {
                return myVencimento  ;
            }
            set
            {
                myVencimento   = value;
            }
        }

        public double Valor_Titulo
        {
            get
            {
                return myValor_Titulo;
            }
            set
            {
                myValor_Titulo = value;
            }
        }

        public string Codigo_Banco 
        {
            get
            {
                return myCodigo_Banco ;
            }
            set
            {
                myCodigo_Banco  = value;
            }
        }

        /// <summary>
        /// Holds whatever the caller set until ToString runs, and the padded form after that.
        /// </summary>
        public string Agencia_Cobradora
        {
            get
            {
                return myAgencia_Cobradora;
            }
            set
            {
                myAgencia_Cobradora = value;
            }
        }

        public string Dac_da_Agencia_Cobradora
        {
            get
            {
                return myDac_da_Agencia_Cobradora;
            }
            set
            {
                myDac_da_Agencia_Cobradora = value;
            }
        }

        public clsTipos_Enum.eEspecie_Titulo Especie
        {
            get
            {
                return myEspecie  ;
            }
            set
            {
                myEspecie   = value;
            }
        }

        public string Aceite
        {
            get
            {
                return myAceite ;
            }
            set
            {
                myAceite  = value;
            }
        }

        public DateTime Data_Emissao
        {
            get
            {
                return myData_Emissao;
            }
            set
            {
                myData_Emissao = value;
            }
        }

        public string Brancos_2
        {
            get
            {
                return myBrancos_2;
            }
            set
            {
                myBrancos_2 = value;
            }
        }

        public string Brancos_3
        {
            get
            {
                return myBrancos_3;
            }
            set
            {
                myBrancos_3 = value;
            }
        }
        public double Juros_Dia
        {
            get
            {
                return myJuros_Dia;
            }
            set
            {
                myJuros_Dia = value;
            }
        }

        public DateTime Data_Limite_do_Desconto
        {
            get
            {
                return myData_Limite_do_Desconto  ;
            }
            set
            {
                myData_Limite_do_Desconto   = value;
            }
        }

        public double Valor_Desconto
        {
            get
            {
                return myValor_Desconto;
            }
            set
            {
                myValor_Desconto = value;
            }
        }

        /// <summary>
        /// Holds whatever the caller set until ToString runs, and the zero-padded 13-character form
        /// after that.
        /// </summary>
        public string Uso_Banco_1
        {
            get
            {
                return myUso_Banco_1;
            }
            set
            {
                myUso_Banco_1 = value;
            }
        }

        public double Valor_Abatimento
        {
            get
            {
                return myValor_Abatimento;
            }
            set
            {
                myValor_Abatimento = value;
            }
        }

        public clsTipos_Enum.eTipo_Inscricao_Sacado Sacado_Tipo_Inscricao
        {
            get
            {
                return mySacado_Tipo_Inscricao;
            }
            set
            {
                mySacado_Tipo_Inscricao = value;
            }
        }

        public string Sacado_Numero_Inscricao
        {
            get
            {
                return mySacado_Numero_Inscricao;
            }
            set
            {
                mySacado_Numero_Inscricao = value;
            }
        }

        public string Sacado_Nome
        {
            get
            {
                return mySacado_Nome;
            }
            set
            {
                mySacado_Nome = value;
            }
        }

        public string Brancos_4
        {
            get
            {
                return myBrancos_4;
            }
            set
            {
                myBrancos_4 = value;
            }
        }


        public string Sacado_Logradouro
        {
            get
            {
                return mySacado_Logradouro;
            }
            set
            {
                mySacado_Logradouro = value;
            }
        }

        public string Sacado_Bairro
        {
            get
            {
                return mySacado_Bairro;
            }
            set
            {
                mySacado_Bairro = value;
            }
        }

        public string Sacado_Cep
        {
            get
            {
                return mySacado_Cep;
            }
            set
            {
                mySacado_Cep = value;
            }
        }

        public string Sacado_Cidade
        {
            get
            {
                return mySacado_Cidade;
            }
            set
            {
                mySacado_Cidade = value;
            }
        }

        public string Sacado_Estado
        {
            get
            {
                return mySacado_Estado;
            }
            set
            {
                mySacado_Estado = value;
            }
        }

        public string Sacador_Avalista
        {
            get
            {
                return mySacador_Avalista;
            }
            set
            {
                mySacador_Avalista = value;
            }
        }

        public string Brancos_5
        {
            get
            {
                return myBrancos_5;
            }
            set
            {
                myBrancos_5 = value;
            }
        }
        public string Brancos_6
        {
            get
            {
                return myBrancos_6;
            }
            set
            {
                myBrancos_6 = value;
            }
        }

        public int Prazo_Em_dias
        {
            get
            {
                return myPrazo_Em_dias;
            }
            set
            {
                myPrazo_Em_dias = value;
            }
        }
        public string Moeda
        {
            get
            {
                return myMoeda;
            }
            set
            {
                myMoeda = value;
            }
        }

        /// <summary>
        /// The caller sets this per record, because the 6-digit sequence field is read as is.
        /// </summary>
        public int Numero_Sequencial
        {
            get
            {
                return myNumero_Sequencial;
            }
            set
            {
                myNumero_Sequencial = value;
            }
        }

        /// <summary>
        /// Each field must land at its stated position; total width is 400. Two calls, for
        /// Agencia_Cobradora and Uso_Banco_1, also store the padded value back into the field.
        /// </summary>
        public override string ToString()
        {

            // The line grows by plain concatenation in layout order, so adding, removing or
            // resizing any field shifts every later position, and the widths must still add up to
            // 400.
            string winsLinha = "";

            //pos1
            winsLinha = winsLinha + myCodigo_Registro;

            //pos2-3
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_Inscricao).ToString("00"), 2);

            //pos4-17
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myNumero_Inscricao, 14, ' ');

            //pos18-37
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myCodigo_Empresa, 20, ' ');

            //pos38-62 - Reservado
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myUso_Empresa_1, 25, ' ');

            //pos63-70
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa(Convert.ToDouble(myNosso_Numero), 0, 9).Substring(0, 8);

            //pos71-83 - Reservado
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 13, ' ');

            //pos84-107 - Reservado
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myUso_do_Banco, 24, ' ');

            //pos108 - Código da Remessa
            winsLinha = winsLinha + myCodigo_Remessa;

            //pos109-110
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(((int)myCodigo_Ocorrencia).ToString("00"), 2);

            //pos111-120 - Seu Número
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(mySeu_Numero, 10, ' ');

            //pos121-126 - Vencimento
            winsLinha = winsLinha + myVencimento.ToString("ddMMyy");

            //pos127-139 - Grava Valor Titulo
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa(myValor_Titulo,2 ,13);

            //pos140-142 - Grava Banco
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myCodigo_Banco, 3, ' ');

            // pos 143-146 - Códido Cedente
            winsLinha = winsLinha + 
              (myAgencia_Cobradora = Textos.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 4, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda));

            // 147 grava dv codigo cedente
            winsLinha = winsLinha +
             Textos.Pegar_Texto_Largura_Fixa(myDac_da_Agencia_Cobradora, 1, '0');

            //pos148-149 - Espécie do Título
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(((int) myEspecie).ToString("00"), 2);

            //pos150 - Aceite
            winsLinha = winsLinha + myAceite;

            //pos151-156 - Data Emissão
            winsLinha = winsLinha + myData_Emissao.ToString("ddMMyy");

            //pos157-158 - Reservado
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myBrancos_2, 2, '0');

            //pos159-160 - Reservado
            winsLinha = winsLinha +  Textos.Pegar_Texto_Largura_Fixa(myBrancos_3, 2, '0');

            //pos161-173 - Juros Dia
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa(myJuros_Dia, 2 ,13);

             // Positions 174-179: an unset discount date is written as six zeros instead of the
             // ddMMyy of DateTime.MinValue.
             if (myData_Limite_do_Desconto == DateTime.MinValue)
                winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa("", 6, '0');
            else
                winsLinha = winsLinha + myData_Limite_do_Desconto.ToString("ddMMyy");

            //pos180-192 - Desconto
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa(myValor_Desconto, 2, 13);

            //pos193-205 - Desconto 2, Daycoval nao Usar
             winsLinha = winsLinha + (myUso_Banco_1 = Textos.Pegar_Texto_Largura_Fixa(myUso_Banco_1, 13, '0'));

            //pos206-218 - Valor Abatimento
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa(myValor_Abatimento ,2, 13);

            //pos219-220 - Tipo de Inscrição do Pagador
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(((int)mySacado_Tipo_Inscricao).ToString("00"), 2);

            //pos221-234 - CPF ou CNPJ do Pagador
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(mySacado_Numero_Inscricao, 14,'0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //pos235-264 - Nome do Pagador
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(mySacado_Nome, 30, ' ');

            //pos265-274 - Reservado
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myBrancos_4, 10, ' ');

            //pos275-314 - Logradouro do Pagador
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(mySacado_Logradouro, 40, ' ');

            //pos315-326 - Bairro do Pagador
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(mySacado_Bairro, 12, ' ');

            //pos327-334 - CEP do Pagador
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(Textos.Pegar_Numeros(mySacado_Cep), 8, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //pos335-349 - Cidade do Pagador
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(mySacado_Cidade, 15, ' ');

            //pos350-351 - Estado do Pagador
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(mySacado_Estado, 2, ' ');

            //pos352-381 - Sacador ou Avalista
            winsLinha = winsLinha +
                Textos.Pegar_Texto_Largura_Fixa(mySacador_Avalista, 30, ' ', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //pos382-385 - Reservado
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myBrancos_5, 4, ' ');

            //pos386-391 - Data Mora
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myBrancos_6, 6, ' ');

            //pos392-393 - Prazo
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa(myPrazo_Em_dias, 0, 2);

            //pos394 - Moeda
            winsLinha = winsLinha + Textos.Pegar_Texto_Largura_Fixa(myMoeda, 1, ' ');

            //pos395-400 - Sequência
            winsLinha = winsLinha + Textos.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);
           
            // Accents are removed last, after every field has been padded to its width.
            return Textos.Remover_Acentos( winsLinha);


        }


 



}
}

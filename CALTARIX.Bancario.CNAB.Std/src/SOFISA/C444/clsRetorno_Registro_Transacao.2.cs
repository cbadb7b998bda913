/*
 * Builds the fixed-width 400-column lines of a bank collection return file: one detail record per
 * title and one trailer record. Each record keeps its values in private fields behind public
 * properties and writes them in a single ToString pass. The numeric values of the enums in
 * clsTipos_Enum are the codes of the layout, so enum fields are cast to int and written as digits.
 * The fields named CNAB_nn have no property and nothing in the class assigns them, so they always
 * go out at their declared defaults. Callers fill the properties, then call ToString on each
 * record in file order; the sequential number of each record is set by the caller and not derived
 * here.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    /// <summary>
    /// One detail record of the return file: ToString lays the fields out in fixed column order and
    /// yields exactly 400 characters or throws.
    /// </summary>
    public class clsRetorno_Registro_Transacao
    {
        /// <summary>
        /// Record type code for column 001; the detail record defaults to 1 while the trailer uses
        /// 9.
        /// </summary>
        private string myCodigo_Registro = "1";
        public string Codigo_Registro { get => myCodigo_Registro; set => myCodigo_Registro = value; }

        /// <summary>
        /// Written as its enum value in two digits, so the CNPJ default goes out as 02 and CPF as
        /// 01.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Pessoa myInscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pessoa.CNPJ;
        public clsTipos_Enum.eTipo_Inscricao_Pessoa Inscricao_Tipo { get => myInscricao_Tipo; set => myInscricao_Tipo = value; }
        /// <summary>
        /// May be given with punctuation, because ToString keeps only its digits.
        /// </summary>
        private string myInscricao_Numero = string.Empty;
        public string Inscricao_Numero { get => myInscricao_Numero; set => myInscricao_Numero = value; }

        /// <summary>
        /// Written into 20 columns from 018 with space fill and the Esquerda side option, unlike
        /// Uso_Empresa, which uses the default side.
        /// </summary>
        private string myEmpresa_Codigo = string.Empty;
        public string Empresa_Codigo { get => myEmpresa_Codigo; set => myEmpresa_Codigo = value; }

        /// <summary>
        /// Free text in columns 038 to 062, filled with spaces.
        /// </summary>
        private string myUso_Empresa = string.Empty;
        public string Uso_Empresa { get => myUso_Empresa; set => myUso_Empresa = value; }


        /// <summary>
        /// Only its digits reach the file, in columns 063 to 073.
        /// </summary>
        private string myNosso_Numero = string.Empty;
        public string Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }

        /// <summary>
        /// Filler written as 9 space-filled columns starting at 074.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        private clsTipos_Enum.eCodigo_Carteira_Retorno myCarteira = clsTipos_Enum.eCodigo_Carteira_Retorno.Cobranca_Simples;
        public clsTipos_Enum.eCodigo_Carteira_Retorno Carteira { get => myCarteira; set => myCarteira = value; }

        /// <summary>
        /// Filler of 9 space-filled columns at 086, between the portfolio code and
        /// Nosso_Numero_Correspondente.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// Unlike Nosso_Numero, this value is written as given, with no digit stripping,
        /// zero-filled into 13 columns at 095.
        /// </summary>
        private string myNosso_Numero_Correspondente = string.Empty;
        public string Nosso_Numero_Correspondente { get => myNosso_Numero_Correspondente; set => myNosso_Numero_Correspondente = value; }
        /// <summary>
        /// Takes the single column 108, just before the two-digit occurrence code.
        /// </summary>
        private string myCarteira_Codigo = string.Empty;
        public string Carteira_Codigo { get => myCarteira_Codigo; set => myCarteira_Codigo = value; }

        /// <summary>
        /// The default Entrada_Confirmada writes 02 in columns 109 and 110.
        /// </summary>
        private clsTipos_Enum.eCodigo_Ocorrencia_Retorno myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia_Retorno.Entrada_Confirmada;
        public clsTipos_Enum.eCodigo_Ocorrencia_Retorno Codigo_Ocorrencia { get => myCodigo_Ocorrencia; set => myCodigo_Ocorrencia = value; }

        private DateTime myData_Ocorrencia = DateTime.MinValue;
        public DateTime Data_Ocorrencia { get => myData_Ocorrencia; set => myData_Ocorrencia = value; }

        /// <summary>
        /// Ten space-filled columns at 117.
        /// </summary>
        private string mySeu_Numero = string.Empty;
        public string Seu_Numero { get => mySeu_Numero; set => mySeu_Numero = value; }

        /// <summary>
        /// Filler of 20 space-filled columns at 127.
        /// </summary>
        private string myCNAB_03 = string.Empty;

        /// <summary>
        /// Due date for columns 147 to 152. Like the occurrence date, it has no MinValue guard.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        public DateTime Vencimento { get => myVencimento; set => myVencimento = value; }

        private decimal myValor_Titulo = 0m;
        public decimal Valor_Titulo { get => myValor_Titulo; set => myValor_Titulo = value; }

        /// <summary>
        /// Default bank code, written zero-filled into 3 columns at 166.
        /// </summary>
        private string myBanco_Codigo = "637";
        public string Banco_Codigo { get => myBanco_Codigo; set => myBanco_Codigo = value; }

        /// <summary>
        /// Four zero-filled columns at 169; its check digit follows in the single column 173.
        /// </summary>
        private string myAgencia_Cobradora = string.Empty;
        public string Agencia_Cobradora { get => myAgencia_Cobradora; set => myAgencia_Cobradora = value; }
        private string myAgencia_Cobradora_DAC = string.Empty;
        public string Agencia_Cobradora_DAC { get => myAgencia_Cobradora_DAC; set => myAgencia_Cobradora_DAC = value; }

        /// <summary>
        /// Written as two digits, so Duplicata gives 01, Duplicata_Servico 12 and Outros 99.
        /// </summary>
        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata;
        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo { get => myEspecie_Titulo; set => myEspecie_Titulo = value; }

        /// <summary>
        /// Fee in columns 176 to 188, in the same 13-column, two-implied-decimal form as the other
        /// amounts.
        /// </summary>
        private decimal myTarifa_Cobranca = 0m;
        public decimal Tarifa_Cobranca { get => myTarifa_Cobranca; set => myTarifa_Cobranca = value; }

        /// <summary>
        /// Filler of 26 space-filled columns at 189.
        /// </summary>
        private string myCNAB_04 = string.Empty;

        /// <summary>
        /// This amount and the next four fill consecutive 13-column slots starting at 215, 228,
        /// 241, 254 and 267.
        /// </summary>
        private decimal myValor_IOF = 0m;
        public decimal Valor_IOF { get => myValor_IOF; set => myValor_IOF = value; }

        private decimal myValor_Abatimento = 0m;
        public decimal Valor_Abatimento { get => myValor_Abatimento; set => myValor_Abatimento = value; }

        private decimal myValor_Desconto = 0m;
        public decimal Valor_Desconto { get => myValor_Desconto; set => myValor_Desconto = value; }

        private decimal myValor_Pago = 0m;
        public decimal Valor_Pago { get => myValor_Pago; set => myValor_Pago = value; }

        private decimal myJuros_Mora_Multa = 0m;
        public decimal Juros_Mora_Multa { get => myJuros_Mora_Multa; set => myJuros_Mora_Multa = value; }

        private decimal myCNAB_05 = 0m;
        /// <summary>
        /// The largest filler: 84 space-filled columns from 293 to 376.
        /// </summary>
        private string myCNAB_06 = string.Empty;

        /// <summary>
        /// The default Moeda_Corrente_Nacional writes 1 in column 377.
        /// </summary>
        private clsTipos_Enum.eCodigo_Moeda myMoeda = clsTipos_Enum.eCodigo_Moeda.Moeda_Corrente_Nacional;
        public clsTipos_Enum.eCodigo_Moeda Moeda { get => myMoeda; set => myMoeda = value; }
        /// <summary>
        /// The four error codes take two columns each, from 378 to 385, and are space-filled when
        /// empty.
        /// </summary>
        private string myCodigo_Erro_1 = string.Empty;
        public string Codigo_Erro_1 { get => myCodigo_Erro_1; set => myCodigo_Erro_1 = value; }
        private string myCodigo_Erro_2 = string.Empty;
        public string Codigo_Erro_2 { get => myCodigo_Erro_2; set => myCodigo_Erro_2 = value; }
        private string myCodigo_Erro_3 = string.Empty;
        public string Codigo_Erro_3 { get => myCodigo_Erro_3; set => myCodigo_Erro_3 = value; }
        private string myCodigo_Erro_4 = string.Empty;
        public string Codigo_Erro_4 { get => myCodigo_Erro_4; set => myCodigo_Erro_4 = value; }

        private DateTime myData_Gravacao_Credito = DateTime.MinValue;
        public DateTime Data_Gravacao_Credito { get => myData_Gravacao_Credito; set => myData_Gravacao_Credito = value; }

        /// <summary>
        /// Three-column filler at 392; unlike most text fillers it is filled with zeros, not
        /// spaces.
        /// </summary>
        private string myCNAB_07 = string.Empty;
        /// <summary>
        /// Caller-assigned record number for the last six columns, 395 to 400.
        /// </summary>
        private int myNumero_Sequencial = 0;
        public int Numero_Sequencial { get => myNumero_Sequencial; set => myNumero_Sequencial = value; }

        /// <summary>
        /// Does nothing, so a new record starts with every field at its declared default.
        /// </summary>
        public clsRetorno_Registro_Transacao()
        {
        }

        /// <summary>
        /// Each append is one field, and the trailing number is its 1-based start column; every
        /// width must match the next start (e.g. column 004 plus 14 chars lands on 018), so
        /// changing one width shifts every later field and trips the 400 check.
        /// </summary>
        public override string ToString()
        {
            // Each append has a fixed width, so the length before an append equals its start
            // column minus one; for example, 1 + 2 = 3 characters come before the field at column
            // 004.
            string sLinha = "";

            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1);     //001
            // The enum is cast to int and formatted "00", so CNPJ (2) gives 02.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myInscricao_Tipo).ToString("00"), 2);     //002
            // Only the digits of the registration number are kept, then it is padded to 14 with
            // zeros on the left side, so a formatted CNPJ like "12.345.678/0001-90" becomes
            // "12345678000190".
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myInscricao_Numero),
                                                                    14, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);     //004
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);     //018
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa, 25, ' ');     //038
            // Non-digits are stripped and the value is zero-filled to 11 columns, the same way as
            // the registration number.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myNosso_Numero),
                                                                    11, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);     //063
            // Filler is appended even while empty, so it still takes its 9 columns and keeps
            // Carteira at 083.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9, ' ');     //074
            // The enum value itself is the code written, as three digits, so Cobranca_Simples
            // becomes "001".
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCarteira).ToString("000"), 3);     //083
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 9, ' ');     //086
            // Zero-filled with the Esquerda side option, the same as the registration number, but
            // without Pegar_Numeros.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero_Correspondente, 13, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);    //095
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCarteira_Codigo, 1);     //108
            // The occurrence enum is cast to int and written as two digits, so Liquidacao_Normal
            // gives 06 and Tarifa_de_Entrada 40.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Ocorrencia).ToString("00"), 2);     //109
            // No MinValue guard here, unlike the credit date below: an unset date writes "010101"
            // rather than zeros.
            sLinha += myData_Ocorrencia.ToString("ddMMyy");     //111
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(mySeu_Numero, 10, ' ');     //117
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 20, ' ');     //127
            // ddMMyy always yields six digits (day, month, two-digit year), which fills columns
            // 147 to 152 with no width call.
            sLinha += myVencimento.ToString("ddMMyy");     //147
            // Amounts go out with 2 implied decimals in 13 columns, so 1234.56 is written as the
            // digits 123456 right-aligned and zero-filled.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 13);     //153
            // The bank code is zero-filled to exactly 3 columns, ending at 168.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Codigo, 3, '0');     //166
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 4, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);     //169
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora_DAC, 1, '0');     //173
            // The two-digit species code must fit in columns 174 and 175, so member values above
            // 99 would shift the line.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);     //174
            // Fee amount in the shared 13-column form, columns 176 to 188.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTarifa_Cobranca, 2, 13);      //176
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_04, 26, ' ');     //189

            // IOF opens the run of five amounts ending at column 279.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_IOF, 2, 13);            //215
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 13);     //228
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Desconto, 2, 13);       //241
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Pago, 2, 13);           //254
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myJuros_Mora_Multa, 2, 13);     //267
            // Filler written with zero decimals, so it stays all zeros while the field keeps its
            // 0m default.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myCNAB_05, 0, 13);              //280
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_06, 84, ' ');     //293

            // Written with no width format and cut to 1 column, which fits only while every
            // currency code stays a single digit.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myMoeda).ToString(), 1);     //377
            // Each error code is cut or space-filled to 2 columns, so an empty code writes two
            // spaces.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Erro_1, 2, ' ');     //378
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Erro_2, 2, ' ');     //380
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Erro_3, 2, ' ');     //382
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Erro_4, 2, ' ');     //384
            // An unset credit date is written as zeros instead of "010101", which is what MinValue
            // would format as.
            if (myData_Gravacao_Credito == DateTime.MinValue)
                sLinha += "000000";     //386
            else
                sLinha += myData_Gravacao_Credito.ToString("ddMMyy");     //386
            // Zero-filled filler in columns 392 to 394.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_07, 3, '0');     //392
            // Starts at 395 with width 6, so it ends at 395 + 6 - 1 = 400, the last column the
            // length check expects.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);     //395

            // Guards the whole layout: any width change that breaks the 400-column total fails
            // here instead of producing a misaligned file.
            if (sLinha.Length != 400)
                throw new Exception(string.Format("Tamanho inválido da linha: {0} caracteres", sLinha.Length));

            // Accents are removed after the length check, so this step must not change the length.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(sLinha);
        }

    }

    /// <summary>
    /// Last record of the return file; its sequential number goes in the final 6 columns like the
    /// detail records.
    /// </summary>
    public class clsRetorno_Trailer_Arquivo
    {
        /// <summary>
        /// Record type 9 in column 001 marks the trailer.
        /// </summary>
        private string myCodigo_Registro = "9";     //001
        public string Codigo_Registro { get => myCodigo_Registro; set => myCodigo_Registro = value; }

        /// <summary>
        /// Fixed codes for a return file of the collection service; they have no setters and always
        /// go out as these values.
        /// </summary>
        private string myCodigo_Retorno = "2";     //002

        /// <summary>
        /// Two columns at 003, after the single return code at 002.
        /// </summary>
        private string myCodigo_Servico = "01";     //003

        /// <summary>
        /// Same default and zero-filled 3-column form as the detail record's bank code.
        /// </summary>
        private string myBanco_Codigo = "637";
        public string Banco_Codigo { get => myBanco_Codigo; set => myBanco_Codigo = value; }     //004

        private string myCNAB_01 = string.Empty;     //007

        /// <summary>
        /// Space-filled filler covering columns 105 to 393.
        /// </summary>
        private string myCNAB_02 = string.Empty;     //105

        /// <summary>
        /// Set by the caller; nothing here derives it from the detail records.
        /// </summary>
        private int myNumero_Sequencial = 0;     //394
        public int Numero_Sequencial { get => myNumero_Sequencial; set => myNumero_Sequencial = value; }



        public clsRetorno_Trailer_Arquivo()
        {
        }


        public override string ToString()
        {
            // Built by appending in column order, like the detail record, but only from strings
            // and the sequence number, with no enum values.
            string sLinha = "";

            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1);     //001
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Retorno, 1);      //002
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Servico, 2);      //003
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Codigo, 3, '0');        //004
            // Columns 007 to 104 are zero-filled while the field stays empty.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 98, '0');            //007 a 104
            // 1+1+2+3+98+289+6 adds up to 400, but this method has no length check, so any width
            // edited here is not caught.
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 289, ' ');           //105 a 393
            sLinha += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);    //394

            return CALTARIX.Funcoes.Texto.Remover_Acentos(sLinha);
        }

    }


    //==============================================================
    public class clsTipos_Enum
    {
        /// <summary>
        /// Written as 01 or 02 in columns 002 and 003 of the detail record.
        /// </summary>
        public enum eTipo_Inscricao_Pessoa
        {
            CPF = 1,
            CNPJ = 2
        }


        public enum eCodigo_Carteira : int      //Passado da Sofisa para o Cedente
        {
            Cobranca_Normal_Emissao_Banco = 1,          //Cobrança Normal com Emissão pelo Banco
            Cobranca_Correspondentes_Nosso_Banco = 2,   //Cobrança pelos Correspondentes do Nosso Banco
            Cobranca_Determinacao_Cobrador = 3,         //Cobrança por Determinação do Cobrador
            Cobranca_Nosso_Numero_Correspondente = 4,   //Cobrança com Nosso Número Correspondente
            Cobranca_Exclusiva_Proprio_Banco = 5,       //Cobrança Exclusiva pelo Próprio Banco
            Cobranca_Expressa_Sofisa = 6,               //Cobrança Expressa Sofisa
            Cobranca_Banco_Cobrador_Nao_Proprio = 7     //Cobrança com Impressão na Ficha de Compensação do Banco Cobrador não Próprio
        }

        /// <summary>
        /// These values are written directly as the 3-digit portfolio field of the detail record.
        /// </summary>
        public enum eCodigo_Carteira_Retorno : int      //Passado do retorno da Cobrança
        {
            Cobranca_Simples = 1,       //Cobrança Simples
            Cobranca_Vinculada = 2,     //Cobrança Vinculada
            Cobranca_Caucionada = 3,    //Cobrança Caucionada
            Titulo_Descontado = 4       //Título Descontado
        }

        public enum eIdentificacao_Titulo
        {
            Nao_Aceite = 0,     //Não-Aceite
            Aceite = 1          //Aceite
        }

        public enum eCodigo_Multa
        {
            Sem_Multa = 0,      //Sem Multa
            Valor_Fixo = 1,     //Valor Fixo
            Percentual = 2      //Percentual
        }

        /// <summary>
        /// Codes 4 and above 6 are absent, and the detail record writes only one digit of this
        /// value.
        /// </summary>
        public enum eCodigo_Moeda
        {
            Moeda_Corrente_Nacional = 1,                //Moeda Corrente Nacional
            Dolar = 2,      //Dólar
            IDTR = 3,       //IDTR (singular IDTL) - para Indexado a Taxa Referencial
            FAJTR = 5,      //FAJTR - para Indexado a TAXA Final de Juros de Longo Prazo
            CUB = 6         //CUB - para Indexado ao Custo Unitário Básico
        }

        /// <summary>
        /// The values are written as two digits, so 99 (Outros) is the largest that fits the field.
        /// </summary>
        public enum eEspecie_Titulo
        {
            Duplicata = 1,              //Duplicata
            Nota_Promissoria = 2,       //Nota Promissória
            Cheque = 3,                 //Cheque
            Letra_Cambio = 4,           //Letra de Câmbio
            Recibo = 5,                 //Recibo
            Apolice_Seguro = 8,         //Apólice de Seguro
            Duplicata_Servico = 12,     //Duplicata de Serviço
            Outros = 99                 //Outros
        }

        public enum eCodigo_Ocorrencia_Remessa
        {
            Remessa = 1,                        //Remessa
            Pedido_de_Baixa = 2,                //Pedido de Baixa  
            Concessao_de_Abatimento = 4,        //Concessão de Abatimento
            Cancelamento_de_Abatimento = 5,     //Cancelamento de Abatimento
            Alteracao_de_Vencimento = 6,        //Alteração de Vencimento
            Alteracao_de_Campo_Livre = 7,       //Alteração de Campo Livre
            Alteracao_de_Seu_Numero = 8,        //Alteração de Seu Número
            Protestar = 9,                      //Protestar
            Pedido_de_Nao_Protestar = 10,       //Pedido de Não Protestar
            Sustar_Protesto = 18                //Sustar Protesto
        }

        /// <summary>
        /// The numeric value of each member is the 2-digit occurrence code written in the detail
        /// record, so renumbering a member changes the file.
        /// </summary>
        public enum eCodigo_Ocorrencia_Retorno
        {
            Entrada_Aceita_na_CIP = 1,                                  //Entrada Aceita na CIP
            Entrada_Confirmada = 2,                                     //Entrada Confirmada
            Entrada_Rejeitada = 3,                                      //Entrada Rejeitada
            Campo_Livre_Alterado = 5,                                   //Campo Livre Alterado
            Liquidacao_Normal = 6,                                      //Liquidação Normal
            Liquidacao_em_Cartorio = 8,                                 //Liquidação em Cartório
            Baixa_Automatica = 9,                                       //Baixa Automática
            Baixa_por_ter_Sido_Liquidado = 10,                          //Baixa por ter sido Liquidado
            Confirma_Abatimento = 12,                                   //Confirma Abatimento
            Abatimento_Cancelado = 13,                                  //Abatimento Cancelado
            Vencimento_Alterado = 14,                                   //Vencimento Alterado
            Baixa_Rejeitada = 15,                                       //Baixa Rejeitada
            Instrucao_Rejeitada = 16,                                   //Instrução Rejeitada
            Confirma_Recebimento_Ordem_de_Protesto = 19,                //Confirma Recebimento da Ordem de Protesto
            Confirma_Recebimento_Ordem_de_Sustacao = 20,                //Confirma Recebimento da Ordem de Sustação
            Seu_Numero_Alterado = 22,                                   //Seu Número Alterado
            Titulo_Enviado_para_Cartorio = 23,                          //Título Enviado para Cartório
            Confirma_Recebimento_Ordem_de_Nao_Protestar = 24,           //Confirma Recebimento da Ordem de Não Protestar
            Debito_de_Tarifas_Custas_Correspondentes = 28,              //Débito de Tarifas/Custas Correspondentes
            Tarifa_de_Entrada = 40,                                     //Tarifa de Entrada
            Baixado_por_ter_Sido_Protestado = 43,                       //Baixado por ter sido Protestado
            Tarifa_Sobre_Instrucoes_Mes_Anterior = 96,                  //Tarifa sobre Instruções/mês anterior
            Tarifa_Sobre_Baixas_Mes_Anterior = 97,                      //Tarifa sobre Baixas/mês anterior
            Tarifa_Sobre_Entradas_Mes_Anterior = 98,                    //Tarifa sobre Entradas/mês anterior
            Tarifa_Sobre_Instrucoes_de_Protesto_Sustacao_Mes_Anterior = 99  //Tarifa sobre Instruções de Protesto/Sustação/mês anterior
        }

        public enum eTipo_Inscricao_Transacao
        {
            CPF_Cedente = 1,        //CPF do Cedente
            CNPJ_Cedente = 2,       //CNPJ do Cedente
            CPF_Sacador = 3,        //CPF do Sacador
            CNPJ_Sacador = 4        //CNPJ do Sacador
        }

    }


}

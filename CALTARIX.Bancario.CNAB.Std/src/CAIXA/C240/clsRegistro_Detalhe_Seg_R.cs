/*
 * Builds the segment R detail line of a CNAB 240 remittance. The line holds the second and third
 * discounts, the fine, texts for the payer, and the bank, agency and account used for debit.
 * Callers set the properties, and ToString then appends each field at a fixed width after the
 * common header. The header is taken from the inherited clsControle members and from the shared
 * clsServico. DateTime.MinValue serves as the "no date" marker and becomes eight zeros. Money
 * values go through the numeric fixed-width helper, and the finished line has its accents removed
 * before it is returned.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// Properties are plain get/set with no checks. Whether a discount or fine code agrees with its
    /// date and value is up to the caller.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_R: clsControle
    {
        /// <summary>
        /// Service reference from the constructor. It is read only inside ToString, for the
        /// sequence number, segment letter, header filler and movement code.
        /// </summary>
        private clsServico myServico;
        /// <summary>
        /// ToString writes the integer value of this enum with format "0" into one character. A
        /// record whose code is never set emits the enum's zero value.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo;
        /// <summary>
        /// MinValue is the marker for an unset date. ToString writes "00000000" for it, so a date
        /// left untouched produces zeros in the file rather than year 0001.
        /// </summary>
        private System.DateTime myDesconto2_Data = System.DateTime.MinValue;
        /// <summary>
        /// Passed to the numeric helper as (value, 2, 15). The lot and sequence fields pass 0 in
        /// that second position. The field takes 15 characters.
        /// </summary>
        private decimal myDesconto2_Valor;
        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo;
        private System.DateTime myDesconto3_Data = System.DateTime.MinValue;
        private decimal myDesconto3_Valor;
        /// <summary>
        /// The fine follows the same pattern as the two discounts: a one-character code, an
        /// eight-character date, and a 15-character value.
        /// </summary>
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo;
        private System.DateTime myMulta_Data = System.DateTime.MinValue;
        private decimal myMulta_Valor;
        /// <summary>
        /// The identifier contains an accented letter, and so does its property. Callers must use
        /// that exact spelling. ToString requests 10 characters for it.
        /// </summary>
        private string myInformação_Pagador = string.Empty;
        private string myInformacao_3 = string.Empty;
        private string myInformacao_4 = string.Empty;
        /// <summary>
        /// myCNAB_1 and myCNAB_2 are private fields that start empty and are written at 20 and 9
        /// characters.
        /// </summary>
        private string myCNAB_1 = string.Empty;
        /// <summary>
        /// Written with width 8, fill '0' and side Esquerda, under the heading for the debit notice
        /// code.
        /// </summary>
        private string myCodigo_Correncia_Pagador = string.Empty;
        /// <summary>
        /// The debit bank, agency and account are written with fill '0' on the Esquerda side at
        /// widths 3, 5 and 12. The one-character check digits and the debit notice flag are passed
        /// with no fill character.
        /// </summary>
        private string myDados_Debito_Banco = string.Empty;
        private string myDados_Debito_Agencia = string.Empty;
        private string myDados_Debito_Agencia_DV = string.Empty;
        private string myDados_Debito_Conta_Corrente = string.Empty;
        private string myDados_Debito_Conta_Corrente_DV = string.Empty;
        private string myDados_Debito_DV = string.Empty;
        private string myAviso_Debito_Automatico = string.Empty;
        private string myCNAB_2 = string.Empty;

        /// <summary>
        /// Stores the service reference without checking it. Only ToString dereferences it.
        /// </summary>
        public clsRegistro_Detalhe_Seg_R(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo
        {
            get
            {
                return myDesconto2_Codigo;
            }
            set
            {
                myDesconto2_Codigo = value;
            }
        }

        /// <summary>
        /// Leave this at MinValue when discount 2 has no date; any other value is formatted as
        /// ddMMyyyy.
        /// </summary>
        public System.DateTime Desconto2_Data
        {
            get
            {
                return myDesconto2_Data;
            }
            set
            {
                myDesconto2_Data = value;
            }
        }

        public decimal Desconto2_Valor
        {
            get
            {
                return myDesconto2_Valor;
            }
            set
            {
                myDesconto2_Valor = value;
            }
        }

        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo
        {
            get
            {
                return myDesconto3_Codigo;
            }
            set
            {
                myDesconto3_Codigo = value;
            }
        }

        /// <summary>
        /// Same rule as the discount 2 date: MinValue produces eight zeros.
        /// </summary>
        public System.DateTime Desconto3_Data
        {
            get
            {
                return myDesconto3_Data;
            }
            set
            {
                myDesconto3_Data = value;
            }
        }

        public decimal Desconto3_Valor
        {
            get
            {
                return myDesconto3_Valor;
            }
            set
            {
                myDesconto3_Valor = value;
            }
        }

        public clsTipos_Enum.eCodigo_Multa Multa_Codigo
        {
            get
            {
                return myMulta_Codigo;
            }
            set
            {
                myMulta_Codigo = value;
            }
        }

        /// <summary>
        /// Same MinValue rule as the discount dates, for the fine date.
        /// </summary>
        public System.DateTime Multa_Data
        {
            get
            {
                return myMulta_Data;
            }
            set
            {
                myMulta_Data = value;
            }
        }

        public decimal Multa_Valor
        {
            get
            {
                return myMulta_Valor;
            }
            set
            {
                myMulta_Valor = value;
            }
        }

        /// <summary>
        /// Requested at 10 characters, ahead of the two 40-character information fields.
        /// </summary>
        public string Informação_Pagador
        {
            get
            {
                return myInformação_Pagador;
            }
            set
            {
                myInformação_Pagador = value;
            }
        }

        /// <summary>
        /// Informacao_3 and Informacao_4 are requested at 40 characters each, with no fill
        /// character passed.
        /// </summary>
        public string Informacao_3
        {
            get
            {
                return myInformacao_3;
            }
            set
            {
                myInformacao_3 = value;
            }
        }

        public string Informacao_4
        {
            get
            {
                return myInformacao_4;
            }
            set
            {
                myInformacao_4 = value;
            }
        }

        public string Codigo_Correncia_Pagador
        {
            get
            {
                return myCodigo_Correncia_Pagador;
            }
            set
            {
                myCodigo_Correncia_Pagador = value;
            }
        }

        public string Dados_Debito_Banco
        {
            get
            {
                return myDados_Debito_Banco;
            }
            set
            {
                myDados_Debito_Banco = value;
            }
        }

        public string Dados_Debito_Agencia
        {
            get
            {
                return myDados_Debito_Agencia;
            }
            set
            {
                myDados_Debito_Agencia = value;
            }
        }

        public string Dados_Debito_Agencia_DV
        {
            get
            {
                return myDados_Debito_Agencia_DV;
            }
            set
            {
                myDados_Debito_Agencia_DV = value;
            }
        }

        public string Dados_Debito_Conta_Corrente
        {
            get
            {
                return myDados_Debito_Conta_Corrente;
            }
            set
            {
                myDados_Debito_Conta_Corrente = value;
            }
        }

        public string Dados_Debito_Conta_Corrente_DV
        {
            get
            {
                return myDados_Debito_Conta_Corrente_DV;
            }
            set
            {
                myDados_Debito_Conta_Corrente_DV = value;
            }
        }

        public string Dados_Debito_DV
        {
            get
            {
                return myDados_Debito_DV;
            }
            set
            {
                myDados_Debito_DV = value;
            }
        }

        /// <summary>
        /// Written as a single character just before the final 9-character filler.
        /// </summary>
        public string Aviso_Debito_Automatico
        {
            get
            {
                return myAviso_Debito_Automatico;
            }
            set
            {
                myAviso_Debito_Automatico = value;
            }
        }


        /// <summary>
        /// The requested widths add up to 240. The header is 17 characters. Each of the three
        /// code/date/value groups is 24 (1+8+15), bringing the total to 89. The payer texts add 90
        /// (10+40+40) for 179, and the filler 20 for 199. The debit data adds 32 (8+3+5+1+12+1+1+1)
        /// for 231, and the closing filler adds 9.
        /// </summary>
        public override string ToString()
        {
            // The first seven fields repeat the header built by segments Q and S, so a change to
            // the common header has to be made in each of these classes.
            string Arquivo = "";

            //Código do Banco na Compensação
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);

            //Lote de Serviço
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');

            //Tipo de Registro    
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            //Nº Sequencial Registro 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');

            //Cód. Segmento Reg. Detalhe   
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);

            //Uso Exclusivo FEBRABAN/CNAB
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);

            //Código de Movimento 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            //Código do Desconto 2 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto2_Codigo).ToString("0"), 1);

            //Data do Desconto 2  
            if (myDesconto2_Data == System.DateTime.MinValue)
            {
                // Eight zeros keep the 8-character date width when discount 2 has no date.
                Arquivo += "00000000";
            }
            else
            {
                // The ddMMyyyy format gives two-digit day, two-digit month and four-digit year
                // with no separators, also 8 characters.
                Arquivo += myDesconto2_Data.ToString("ddMMyyyy");
            }

            //Valor/Percentual a ser Concedido  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDesconto2_Valor, 2, 15);

            //Código do Desconto 3 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto3_Codigo).ToString("0"), 1);

            //Data do Desconto 3  
            if (myDesconto3_Data == System.DateTime.MinValue)
            {
                // Unset discount 3 date, written as zeros of the same width.
                Arquivo += "00000000";
            }
            else
            {
                // Discount 3 date in the same ddMMyyyy format.
                Arquivo += myDesconto3_Data.ToString("ddMMyyyy");
            }

            //Valor/Percentual a ser Concedido  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDesconto3_Valor, 2, 15);

            //Código da Multa   
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString("0"), 1);

            //Data da Multa    
            if (myMulta_Data == System.DateTime.MinValue)
            {
                // Unset fine date, written as eight zeros.
                Arquivo += "00000000";
            }
            else
            {
                // Fine date in the same ddMMyyyy format.
                Arquivo += myMulta_Data.ToString("ddMMyyyy");
            }

            //Valor/Percentual a ser Aplicado  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myMulta_Valor, 2, 15);

            //Informação ao Pagador   
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10); 

            //Informação 3  
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_3, 40); 

            //Informação 4
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);

            //Uso Exclusivo FEBRABAN/CNAB 
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);

            //Código para Emissão de Aviso de Débito
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Correncia_Pagador, 8, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //Banco para Débito
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //Agência para Débito
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia, 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //Agência para Débito DV
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV, 1);

            //Conta para Débito
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente, 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            //Conta para Débito DV
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente_DV, 1);

            //DV Agência/Conta
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);

            //Aviso para Débito
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico, 1);

            //Uso Exclusivo FEBRABAN/CNAB
            Arquivo += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);


            // Accents are removed from the complete line, so the accented payer text fields are
            // covered by this single call.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(Arquivo);
        }

    }
}

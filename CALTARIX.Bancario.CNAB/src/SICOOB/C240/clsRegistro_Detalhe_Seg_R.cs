/*
 * Builds the Segment R detail line of a SICOOB CNAB 240 remittance, which holds the second and
 * third discounts, the fine (multa), messages to the payer, a payer occurrence field, and the
 * account data for automatic debit. Callers set the properties and call ToString. ToString writes
 * the shared header fields from clsControle and from the clsServico given to the constructor, then
 * each field in the order of the Layout region, whose widths add up to 240. It returns the line
 * through Textos.Remover_Acentos. Each of the three code, date and value groups writes eight zeros
 * for its date when that date is DateTime.MinValue.
 */
using CALTARIX.Std.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        /// <summary>
        /// Read by ToString for positions 9 to 17; ToString throws NullReferenceException if it is
        /// null.
        /// </summary>
        private clsServico myServico;

        #region Layout
        //001 – Posição 1 a 3   Código do SICOOB Num    003
        //002 – Posição 4 a 7   Número do Lote Num 004
        //003 – Posição 8 a 8   Nº Registro remessa Alfanum 1
        //004 – Posição 9 a 13  Nº sequencial Num 005
        //005 – Posição 14 a 14 Código de Segmento Registro detalhe Alfanum 1

        //006 – Posição 15 a 15 Filler Alfanum 1

        //007 - Posição 16 a 17 Código de movimento Num 2

        //008 - Posição 18 a 18 Código do Segundo desconto Alfanum 1

        //009 - Posição 19 a 26  Data do Segundo desconto Alfanum 8
        //010 - Posição 27 a 41  Valor ou percentual a ser concedido Num  15

        //011 - Posição 42 a 42  Código do terceiro desconto Alfanum 1

        //012 - Posição 43 a 50  Data do Terceiro desconto Alfanum 8

        //013 - Posição 51 a 65  Valor ou percentual a ser concedido Num  15

        //014 - Posição 66 a 66  Código de multa Alfanum 1

        //015 - Posição 67 a 74  Data da multa Alfanum 8

        //016 - Posição 75 a 89  Valor ou percentual a ser aplicado Num   15

        //017 - Posição 90 a 99  Informação ao Pagador Alfanum 10

        //018 - Posição 100 a 139  Informação 3 Alfanum   40

        //019 - Posição 140 a 179  Informação 4  Alfanum 40

        //020 - Posição 180 a 199  CNAB Num 20

        //021 - Posição 200 a 207  Ocorrências Pagador Num 8

        //022 - Posição 208 a 210  Código Banco débito                              Alfanum 3

        //023 - Posição 211 a 215  Agência débito                                       Num 5

        //024 - Posição 216 a 216  Dígito verificador da Agência                        Alfanum 1

        //025 - Posição 217 a 228  Número da conta corrente para débito                Num 12

        //026 - Posição 229 a 229  Dígito verificador                                  Alfanum 1

        //027 - Posição 230 a 230  Dígito verificador                                    Num 1

        //028 - Posição 231 a 231  Aviso débito automático Alfanum 1

        //029 - Posição 232 a 240  CNAB Alfanum 9
        #endregion



        #region Campos Registro
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        /// <summary>
        /// Its int value, formatted with "0", is written at position 18; the default means no
        /// second discount.
        /// </summary>
        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo { get => myDesconto2_Codigo; set => myDesconto2_Codigo = value; }

        /// <summary>
        /// Positions 19 to 26: a MinValue date is written as "00000000", and any other date as day,
        /// month and year.
        /// </summary>
        private DateTime myDesconto2_Data = DateTime.MinValue;

        public DateTime Desconto2_Data
        {
            get
            {
                return this.myDesconto2_Data;
            }
            set
            {
                this.myDesconto2_Data = value;
            }
        }

        /// <summary>
        /// Positions 27 to 41, written through Textos.Pegar_Numero_Largura_Fixa with 2 and width
        /// 15, the same call used for the third discount and the fine.
        /// </summary>
        private double myDesconto2_Valor = 0;

        public double Desconto2_Valor
        {
            get
            {
                return this.myDesconto2_Valor;
            }
            set
            {
                this.myDesconto2_Valor = value;
            }
        }

        /// <summary>
        /// The third discount repeats the second discount's pattern at positions 42, 43 to 50 and
        /// 51 to 65.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo = clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;
        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo { get => myDesconto3_Codigo; set => myDesconto3_Codigo = value; }

        private DateTime myDesconto3_Data = DateTime.MinValue;

        public DateTime Desconto3_Data
        {
            get
            {
                return this.myDesconto3_Data;
            }
            set
            {
                this.myDesconto3_Data = value;
            }
        }

        private double myDesconto3_Valor = 0;

        public double Desconto3_Valor
        {
            get
            {
                return this.myDesconto3_Valor;
            }
            set
            {
                this.myDesconto3_Valor = value;
            }
        }

        /// <summary>
        /// Defaults to Isento; its int value is written at position 66.
        /// </summary>
        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.Isento;
        public clsTipos_Enum.eCodigo_Multa Multa_Codigo { get => myMulta_Codigo; set => myMulta_Codigo = value; }

        /// <summary>
        /// Positions 67 to 74, written as zeros while it is still MinValue.
        /// </summary>
        private DateTime myMulta_Data = DateTime.MinValue;

        public DateTime Multa_Data
        {
            get
            {
                return this.myMulta_Data;
            }
            set
            {
                this.myMulta_Data = value;
            }
        }

        /// <summary>
        /// Positions 75 to 89, written the same way as the discount values.
        /// </summary>
        private double myMulta_Valor = 0;

        public double Multa_Valor
        {
            get
            {
                return this.myMulta_Valor;
            }
            set
            {
                this.myMulta_Valor = value;
            }
        }

        /// <summary>
        /// Width 10 at positions 90 to 99, with no fill character given.
        /// </summary>
        private string myInformação_Pagador = string.Empty;

        public string Informação_Pagador
        {
            get
            {
                return this.myInformação_Pagador;
            }
            set
            {
                this.myInformação_Pagador = value;
            }
        }

        /// <summary>
        /// Informacao_3 and Informacao_4 each get width 40, at positions 100 to 139 and 140 to 179.
        /// </summary>
        private string myInformacao_3 = string.Empty;

        public string Informacao_3
        {
            get
            {
                return this.myInformacao_3;
            }
            set
            {
                this.myInformacao_3 = value;
            }
        }

        private string myInformacao_4 = string.Empty;

        public string Informacao_4
        {
            get
            {
                return this.myInformacao_4;
            }
            set
            {
                this.myInformacao_4 = value;
            }
        }

        /// <summary>
        /// Has no property and is never assigned here, so it stays empty when ToString gives it
        /// width 20 at positions 180 to 199.
        /// </summary>
        private string myCNAB_1 = string.Empty;

        

        /// <summary>
        /// Positions 200 to 207, width 8 with '0' on the Esquerda side.
        /// </summary>
        private string myCodigo_Correncia_Pagador = string.Empty;

        public string Codigo_Correncia_Pagador
        {
            get
            {
                return this.myCodigo_Correncia_Pagador;
            }
            set
            {
                this.myCodigo_Correncia_Pagador = value;
            }
        }

        /// <summary>
        /// Bank code at positions 208 to 210, width 3 with '0' on the Esquerda side.
        /// </summary>
        private string myDados_Debito_Banco = string.Empty;

        public string Dados_Debito_Banco
        {
            get
            {
                return this.myDados_Debito_Banco;
            }
            set
            {
                this.myDados_Debito_Banco = value;
            }
        }

        /// <summary>
        /// Positions 211 to 215, width 5 with '0' on the Esquerda side; its check digit follows at
        /// 216.
        /// </summary>
        private string myDados_Debito_Agencia = string.Empty;

        public string Dados_Debito_Agencia
        {
            get
            {
                return this.myDados_Debito_Agencia;
            }
            set
            {
                this.myDados_Debito_Agencia = value;
            }
        }

        private string myDados_Debito_Agencia_DV = string.Empty;

        public string Dados_Debito_Agencia_DV
        {
            get
            {
                return this.myDados_Debito_Agencia_DV;
            }
            set
            {
                this.myDados_Debito_Agencia_DV = value;
            }
        }

        /// <summary>
        /// Positions 217 to 228, width 12 with '0' on the Esquerda side; its check digit follows at
        /// 229.
        /// </summary>
        private string myDados_Debito_Conta_Corrente = string.Empty;

        public string Dados_Debito_Conta_Corrente
        {
            get
            {
                return this.myDados_Debito_Conta_Corrente;
            }
            set
            {
                this.myDados_Debito_Conta_Corrente = value;
            }
        }

        private string myDados_Debito_Conta_Corrente_DV = string.Empty;

        public string Dados_Debito_Conta_Corrente_DV
        {
            get
            {
                return this.myDados_Debito_Conta_Corrente_DV;
            }
            set
            {
                this.myDados_Debito_Conta_Corrente_DV = value;
            }
        }

        /// <summary>
        /// A single character at position 230, after the agency and account check digits.
        /// </summary>
        private string myDados_Debito_DV = string.Empty;

        public string Dados_Debito_DV
        {
            get
            {
                return this.myDados_Debito_DV;
            }
            set
            {
                this.myDados_Debito_DV = value;
            }
        }

        /// <summary>
        /// A single character at position 231.
        /// </summary>
        private string myAviso_Debito_Automatico = string.Empty;

        public string Aviso_Debito_Automatico
        {
            get
            {
                return this.myAviso_Debito_Automatico;
            }
            set
            {
                this.myAviso_Debito_Automatico = value;
            }
        }

        /// <summary>
        /// Like myCNAB_1, it has no property and stays empty; ToString gives it width 9 for
        /// positions 232 to 240.
        /// </summary>
        private string myCNAB_2 = string.Empty;

        #endregion

        /// <summary>
        /// Stores the given clsServico with no null check; nothing reads it until ToString.
        /// </summary>
        public clsRegistro_Detalhe_Seg_R(clsServico myServico)
		{
            this.myServico = myServico;
        }

		#region ToString
		/// <summary>
		/// Appends each field in layout order; the positions depend on each helper returning
		/// exactly the width it is given.
		/// </summary>
		public override string ToString()
        {
            string t = "";

            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            t += Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            t += Textos.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            t += Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);

            // The code for each group is written before its date and value, so the three parts
            // stay next to each other in the line.
            t += Textos.Pegar_Texto_Largura_Fixa(((int)myDesconto2_Codigo).ToString("0"), 1);
            // MinValue stands for no date, so eight zeros are written instead of formatting year
            // 1.
            if (myDesconto2_Data == DateTime.MinValue)
                t += "00000000";
            else
                t += myDesconto2_Data.ToString("ddMMyyyy");
            t += Textos.Pegar_Numero_Largura_Fixa(myDesconto2_Valor, 2, 15);

            t += Textos.Pegar_Texto_Largura_Fixa(((int)myDesconto3_Codigo).ToString("0"), 1);
            if (myDesconto3_Data == DateTime.MinValue)
                t += "00000000";
            else
                t += myDesconto3_Data.ToString("ddMMyyyy");
            t += Textos.Pegar_Numero_Largura_Fixa(myDesconto3_Valor, 2, 15);

            t += Textos.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString("0"), 1);
            if (myMulta_Data == DateTime.MinValue)
                t += "00000000";
            else
                t += myMulta_Data.ToString("ddMMyyyy");
            t += Textos.Pegar_Numero_Largura_Fixa(myMulta_Valor, 2, 15);

            // The three message fields are given widths of 10, 40 and 40 in that order.
            t += Textos.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10);
            t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_3, 40);
            t += Textos.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);
            t += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Correncia_Pagador, 8, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The debit bank, agency and account are filled with '0' on the Esquerda side, while
            // their check digits get width 1 with no fill.
            t += Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia, 5, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente, 12, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Conta_Corrente_DV, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico, 1);

            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);
            
            // Accent removal runs once over the whole line, covering the three message fields.
            return Textos.Remover_Acentos(t);
        }
		#endregion
	}
}

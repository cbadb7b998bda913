/*
 * Builds the Segment Q detail line of a SICOOB CNAB 240 remittance, which carries the payer's
 * registration, name and address, the sacador avalista, and the correspondent bank data. As with
 * Segment P, callers set the properties and call ToString. ToString writes the clsControle fields
 * and the clsServico sequence, segment, filler and movement code first, then this record's fields
 * in the order of the Layout region, whose widths add up to 240. The finished line passes through
 * Textos.Remover_Acentos before it is returned.
 */
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SICOOB.C240
{
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        /// <summary>
        /// Read by ToString for positions 9 to 17; ToString throws NullReferenceException if it is
        /// null.
        /// </summary>
        private clsServico myServico;

        #region Layout
        //001 – Posição 1 a 3 Código do SICOOB Num 3

        //002 – Posição 4 a 7 Número do Lote Num 4

        //003 – Posição 8 a 8 Nº Registro remessa Alfanum 1

        //004 – Posição 9 a 13 Nº sequencial Num 5

        //005 – Posição 14 a 14 Código de Segmento Registro detalhe Alfanum 1

        //006 – Posição 15 a 15 Filler Alfanum 1

        //007 - Posição 16 a 17 Código de movimento Num 2

        //008 - Posição 18 a 18  Código de inscrição Num 1

        //009 - Posição 19 a 33  Número de inscrição Num 15

        //010 - Posição 34 a 73  Nome Alfanum 40

        //011 - Posição 74 a 113  Endereço Alfanum 40

        //012 - Posição 114 a 128  Bairro Alfanum 15

        //013 - Posição 129 a 133  CEP Num 5

        //014 - Posição 134 a 136  Complemento CEP Num 3

        //015 - Posição 137 a 151  Cidade Alfanum 15

        //016 - Posição 152 a 153  UF Alfanum 2

        //017 - Posição 154 a 154  Código de inscrição Sacador Avalista Num 1

        //019 - Posição 155 a 169  Número de inscrição Sacador Avalista Num 15

        //020 - Posição 170 a 209  Nome do sacador Avalista Alfanum 40

        //021 - Posição 210 a 212  Banco correspondente Num 3

        //022 - Posição 213 a 232  Nosso número no banco correspondente Alfanum 20

        //024 - Posição 233 a 240  Brancos Alfanum 8

        #endregion


        #region Campos Registro
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;
        /// <summary>
        /// It has no initializer, so it holds the enum's zero value until it is set; its int value
        /// is written at position 18.
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        { get => myPagador_Tipo_Inscricao; set => myPagador_Tipo_Inscricao = value; }

        /// <summary>
        /// Positions 19 to 33, width 15 with '0' on the Esquerda side.
        /// </summary>
        private string myPagador_Numero_Inscricao = string.Empty;

        public string Pagador_Numero_Inscricao
        {
            get
            {
                return this.myPagador_Numero_Inscricao;
            }
            set
            {
                this.myPagador_Numero_Inscricao = value;
            }
        }

        /// <summary>
        /// Name, address and bairro are given widths of 40, 40 and 15 with ' ' as the fill,
        /// covering positions 34 to 128.
        /// </summary>
        private string myPagador_Nome = string.Empty;

        public string Pagador_Nome
        {
            get
            {
                return this.myPagador_Nome;
            }
            set
            {
                this.myPagador_Nome = value;
            }
        }

        private string myPagador_Endereco = string.Empty;

        public string Pagador_Endereco
        {
            get
            {
                return this.myPagador_Endereco;
            }
            set
            {
                this.myPagador_Endereco = value;
            }
        }

        private string myPagador_Bairro = string.Empty;

        public string Pagador_Bairro
        {
            get
            {
                return this.myPagador_Bairro;
            }
            set
            {
                this.myPagador_Bairro = value;
            }
        }

        /// <summary>
        /// The first part of the CEP goes to positions 129 to 133 (width 5); Pagador_Sufixo_CEP
        /// goes to 134 to 136 (width 3).
        /// </summary>
        private string myPagador_CEP = string.Empty;

        public string Pagador_CEP
        {
            get
            {
                return this.myPagador_CEP;
            }
            set
            {
                this.myPagador_CEP = value;
            }
        }

        private string myPagador_Sufixo_CEP = string.Empty;

        public string Pagador_Sufixo_CEP
        {
            get
            {
                return this.myPagador_Sufixo_CEP;
            }
            set
            {
                this.myPagador_Sufixo_CEP = value;
            }
        }

        /// <summary>
        /// Positions 137 to 151 with a space fill; the UF that follows gets width 2 at 152 to 153.
        /// </summary>
        private string myPagador_Cidade = string.Empty;

        public string Pagador_Cidade
        {
            get
            {
                return this.myPagador_Cidade;
            }
            set
            {
                this.myPagador_Cidade = value;
            }
        }

        private string myPagador_UF = string.Empty;

        public string Pagador_UF
        {
            get
            {
                return this.myPagador_UF;
            }
            set
            {
                this.myPagador_UF = value;
            }
        }

        /// <summary>
        /// Defaults to CNPJ; its int value is written at position 154 and also decides how the
        /// number after it is written.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao { get => mySacador_Avalista_Tipo_Inscricao; set => mySacador_Avalista_Tipo_Inscricao = value; }
        

        /// <summary>
        /// Ignored when the type is NAO, because ToString then writes fifteen zeros at positions
        /// 155 to 169 whatever this holds.
        /// </summary>
        private string mySacador_Avalista_Numero_Inscricao = string.Empty;

        public string Sacador_Avalista_Numero_Inscricao
        {
            get
            {
                return this.mySacador_Avalista_Numero_Inscricao;
            }
            set
            {
                this.mySacador_Avalista_Numero_Inscricao = value;
            }
        }

        private string mySacador_Avalista_Nome = string.Empty;

        public string Sacador_Avalista_Nome
        {
            get
            {
                return this.mySacador_Avalista_Nome;
            }
            set
            {
                this.mySacador_Avalista_Nome = value;
            }
        }

        /// <summary>
        /// Positions 210 to 212, width 3, with no fill character given.
        /// </summary>
        private string myCodigo_Banco_Correspondente_Compensacao = string.Empty;

        public string Codigo_Banco_Correspondente_Compensacao
        {
            get
            {
                return this.myCodigo_Banco_Correspondente_Compensacao;
            }
            set
            {
                this.myCodigo_Banco_Correspondente_Compensacao = value;
            }
        }

        /// <summary>
        /// Positions 213 to 232, width 20 with a space fill.
        /// </summary>
        private string myNosso_Numero_Banco_Correspondente = string.Empty;

        public string Nosso_Numero_Banco_Correspondente
        {
            get
            {
                return this.myNosso_Numero_Banco_Correspondente;
            }
            set
            {
                this.myNosso_Numero_Banco_Correspondente = value;
            }
        }

        /// <summary>
        /// Starts empty and is given width 8 for positions 233 to 240.
        /// </summary>
        private string myCNAB = string.Empty;

        public string CNAB
        {
            get
            {
                return this.myCNAB;
            }
            set
            {
                this.myCNAB = value;
            }
        }
        #endregion



        /// <summary>
        /// Stores the given clsServico with no null check; ToString reads it later.
        /// </summary>
        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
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

            t += Textos.Pegar_Texto_Largura_Fixa(((int)myPagador_Tipo_Inscricao).ToString(), 1);
            t += Textos.Pegar_Texto_Largura_Fixa(myPagador_Numero_Inscricao, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            t += Textos.Pegar_Texto_Largura_Fixa(myPagador_Nome, 40, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myPagador_Endereco, 40, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myPagador_Bairro, 15, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myPagador_CEP, 5);
            t += Textos.Pegar_Texto_Largura_Fixa(myPagador_Sufixo_CEP, 3);
            t += Textos.Pegar_Texto_Largura_Fixa(myPagador_Cidade, 15, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myPagador_UF, 2);

            t += Textos.Pegar_Texto_Largura_Fixa(((int)mySacador_Avalista_Tipo_Inscricao).ToString(), 1);
            // When the type is NAO the number field is the literal fifteen zeros; any other type
            // sends the stored number filled with '0' on the Esquerda side.
            if (mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.NAO)
                t += "000000000000000";
            else
                t += Textos.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Numero_Inscricao, 15, '0', Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            t += Textos.Pegar_Texto_Largura_Fixa(mySacador_Avalista_Nome, 40, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myCodigo_Banco_Correspondente_Compensacao, 3);
            t += Textos.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 20, ' ');
            t += Textos.Pegar_Texto_Largura_Fixa(myCNAB, 8);

            // Accent removal runs once over the whole line, covering the name, address and city
            // text.
            return Textos.Remover_Acentos(t);
        }
		#endregion
	}
}

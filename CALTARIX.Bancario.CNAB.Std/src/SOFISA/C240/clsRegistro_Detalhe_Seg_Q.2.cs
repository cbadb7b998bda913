using CALTARIX.Bancario.CNAB;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240
{
    /// <summary>
    /// Builds the payer line: the same 17-column control prefix, then the payer's registration,
    /// name and address, the guarantor and the correspondent bank data. The widths add up to 240.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_Q : clsControle
    {
        #region Atributos Privados

        /// <summary>
        /// Has no initializer, so it holds the enum's zero value unless it is set. It is written as
        /// that integer in one column.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myPagador_Tipo_Inscricao;
        private string myPagador_Numero_Inscricao = string.Empty;
        private string myPagador_Nome = string.Empty;
        private string myPagador_Endereco = string.Empty;
        private string myPagador_Bairro = string.Empty;
        private string myPagador_CEP = string.Empty;
        private string myPagador_Sufixo_CEP = string.Empty;
        private string myPagador_Cidade = string.Empty;
        private string myPagador_UF = string.Empty;
        /// <summary>
        /// Defaults to CNPJ. NAO switches ToString to a zero-filled number field.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa mySacador_Avalista_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string mySacador_Avalista_Numero_Inscricao = string.Empty;
        private string mySacador_Avalista_Nome = string.Empty;
        private string myCodigo_Banco_Correspondente_Compensacao = string.Empty;
        private string myNosso_Numero_Banco_Correspondente = string.Empty;
        /// <summary>
        /// Written into eight columns at the end of the line. Empty by default, so the output is
        /// whatever fill the helper uses.
        /// </summary>
        private string myCNAB = string.Empty;
        /// <summary>
        /// Shared with the other segments of the same bill. It is not checked for null and is read
        /// only in ToString.
        /// </summary>
        private clsServico myServico;

        #endregion Atributos Privados

        #region Construtores

        /// <summary>
        /// Construtor da <see cref="clsRegistro_Detalhe_Seg_Q"/>
        /// </summary>
        /// <param name="myServico"></param>
        public clsRegistro_Detalhe_Seg_Q(clsServico myServico)
        {
            this.myServico = myServico;
        }

        #endregion Construtores

        #region Propriedades

        public clsTipos_Enum.eTipo_Inscricao_Empresa Pagador_Tipo_Inscricao
        {
            get => myPagador_Tipo_Inscricao;
            set => myPagador_Tipo_Inscricao = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o CNPJ, CPF ou CEI do Sacado.
        /// </summary>
        public string Pagador_Numero_Inscricao
        {
            get => myPagador_Numero_Inscricao;
            set => myPagador_Numero_Inscricao = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com a razão social ou o nome do sacado.
        /// </summary>
        public string Pagador_Nome
        {
            get => myPagador_Nome;
            set => myPagador_Nome = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o endereço do sacado.
        /// </summary>
        public string Pagador_Endereco
        {
            get => myPagador_Endereco;
            set => myPagador_Endereco = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o bairro do endereco do sacado.
        /// </summary>
        public string Pagador_Bairro
        {
            get => myPagador_Bairro;
            set => myPagador_Bairro = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o CEP do sacado.
        /// </summary>
        public string Pagador_CEP
        {
            get => myPagador_CEP;
            set => myPagador_CEP = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com Sufixo do CEP do sacado.
        /// </summary>
        public string Pagador_Sufixo_CEP
        {
            get => myPagador_Sufixo_CEP;
            set => myPagador_Sufixo_CEP = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com nome da cidade do sacado.
        /// </summary>
        public string Pagador_Cidade
        {
            get => myPagador_Cidade;
            set => myPagador_Cidade = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com sigla do Estado do sacado.
        /// </summary>
        public string Pagador_UF
        {
            get => myPagador_UF;
            set => myPagador_UF = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para o tipo de inscrição do Sacador Avalista
        /// Uso da Classe Enma eTipo_Inscricao_Empresa
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Sacador_Avalista_Tipo_Inscricao
        {
            get => mySacador_Avalista_Tipo_Inscricao;
            set => mySacador_Avalista_Tipo_Inscricao = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para o numero de inscrição do Sacador Avalista (CNPJ, CPF ou CEI).
        /// </summary>
        public string Sacador_Avalista_Numero_Inscricao
        {
            get => mySacador_Avalista_Numero_Inscricao;
            set => mySacador_Avalista_Numero_Inscricao = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para o nome do Sacador Avalista 
        /// </summary>
        public string Sacador_Avalista_Nome
        {
            get => mySacador_Avalista_Nome;
            set => mySacador_Avalista_Nome = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita com o número do Código do Banco Correspondente.
        /// Deve ser utilizado este campo quando a convenção do banco correspondente for 2 (dois), ou seja, quando o posicionamento cartorial for do tipo relacionamento 
		///     (série de posições prórpias de acordo o com código cartorial)
        /// </summary>
        public string Codigo_Banco_Correspondente_Compensacao
        {
            get => myCodigo_Banco_Correspondente_Compensacao;
            set => myCodigo_Banco_Correspondente_Compensacao = value;
        }

        /// <summary>
        /// Propriedade de leitura/escrita para o Nosso Número do Banco Correspondente
        /// </summary>
        public string Nosso_Numero_Banco_Correspondente
        {
            get => myNosso_Numero_Banco_Correspondente;
            set => myNosso_Numero_Banco_Correspondente = value;
        }
        public string CNAB { get => myCNAB; set => myCNAB = value; }

        #endregion Propriedades

        /// <summary>
        /// Same concatenation rule as the other segments: field order is column order, and accents
        /// are stripped last.
        /// </summary>
        public override string ToString()
        {
            string u = "";

            #region Controle

            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            u += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.myPagador_Tipo_Inscricao).ToString(), 1);
            // Filled with '0' to 15 columns on the right-hand side setting. It is not reduced to
            // digits, so punctuation in the number is written as it was given.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito);
            // Name, address, district and city are space-filled at widths 40, 40, 15 and 15.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Nome, 40, ' ');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Endereco, 40, ' ');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Bairro, 15, ' ');
            // The postcode is split across two fields of five and three columns. The caller must
            // pass the two parts separately.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_CEP, 5);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Sufixo_CEP, 3);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_Cidade, 15, ' ');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myPagador_UF, 2);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)this.mySacador_Avalista_Tipo_Inscricao).ToString(), 1);

            // When there is no guarantor, the 15-column number is forced to zeros whatever the
            // number property holds. Otherwise it is zero-filled like the payer's number.
            if (this.mySacador_Avalista_Tipo_Inscricao == clsTipos_Enum.eTipo_Inscricao_Empresa.NAO)
                u += "000000000000000";
            else
                u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.mySacador_Avalista_Numero_Inscricao, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito);

            // Written even when the type is NAO, so the name should be left empty in that case.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.mySacador_Avalista_Nome, 40, ' ');
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Banco_Correspondente_Compensacao, 3);
            // Twenty columns on the left-hand side setting, space-filled.
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myNosso_Numero_Banco_Correspondente, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerdo);
            u += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myCNAB, 8);

            #endregion Controle

            return Texto.Remover_Acentos(u);
        }

    }
}

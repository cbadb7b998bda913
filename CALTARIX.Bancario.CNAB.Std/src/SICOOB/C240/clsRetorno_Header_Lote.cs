using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Registro header de lote C240
    /// </summary>
    public class clsRetorno_Header_Lote : clsControle
    {
        /// <summary>
        /// indica o tipo de operação dentro do cnab
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        /// <summary>
        /// determina o tipo de serviço que o banco irá executar
        /// </summary>
        private string myServico_Tipo = "01";
        /// <summary>
        /// CNAB
        /// </summary>
        private string myServico_CNAB = string.Empty;
        /// <summary>
        /// determina o cnab usado
        /// </summary>
        private string myServico_Layout_Lote_Versao = "045";
        /// <summary>
        /// CNAB
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Codigo de identificação da empresa
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get { return myEmpresa_Inscricao_Tipo; } set { myEmpresa_Inscricao_Tipo = value; } }
        /// <summary>
        /// Written as the enum's integer value into the single position 018.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        /// <summary>
        /// Numero de identificação da empresa
        /// </summary>
        public string Empresa_Inscricao_Numero { get { return myEmpresa_Inscricao_Numero; } set { myEmpresa_Inscricao_Numero = value; } }
        /// <summary>
        /// Filled with '0' on the Esquerda side up to 15 positions (019-033), one position wider
        /// than the file header's field.
        /// </summary>
        private string myEmpresa_Inscricao_Numero = string.Empty;
        /// <summary>
        /// Numero do convenio com o banco
        /// </summary>
        public string Empresa_Convenio { get { return myEmpresa_Convenio; } set { myEmpresa_Convenio = value; } }
        /// <summary>
        /// Filled with spaces on the Esquerda side up to 20 positions (034-053).
        /// </summary>
        private string myEmpresa_Convenio = string.Empty;
        /// <summary>
        /// Codigo da agencia do Cliente
        /// </summary>
        public string Empresa_CC_Agencia_Codigo { get { return myEmpresa_CC_Agencia_Codigo; } set { myEmpresa_CC_Agencia_Codigo = value; } }
        /// <summary>
        /// Unlike the account number, this value is not passed through Pegar_Numeros. It is written
        /// as given, filled with '0' on the Esquerda side up to 5 positions (054-058).
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        /// <summary>
        /// Digito da agencia do Cliente
        /// </summary>
        public string Empresa_CC_Agencia_DV { get { return myEmpresa_CC_Agencia_DV; } set { myEmpresa_CC_Agencia_DV = value; } }
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        /// <summary>
        /// Numero da conta corrente do cliente
        /// </summary>
        public string Empresa_CC_Conta_Numero { get { return myEmpresa_CC_Conta_Numero; } set { myEmpresa_CC_Conta_Numero = value; } }
        /// <summary>
        /// Passed through Pegar_Numeros, then filled with '0' on the Esquerda side up to 12
        /// positions (060-071).
        /// </summary>
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        /// <summary>
        /// Digito da Conta Corrente do cliente
        /// </summary>
        public string Empresa_CC_Conta_DV { get { return myEmpresa_CC_Conta_DV; } set { myEmpresa_CC_Conta_DV = value; } }
        private string myEmpresa_CC_Conta_DV = string.Empty;
        /// <summary>
        /// Dieto Verificador da agencia Conta corrente
        /// </summary>
        public string Empresa_CC_DV { get { return myEmpresa_CC_DV; } set { myEmpresa_CC_DV = value; } }
        /// <summary>
        /// Uses the default fill, unlike the file header, which fills this check digit with '0'.
        /// </summary>
        private string myEmpresa_CC_DV = string.Empty;
        /// <summary>
        /// Nome da Empresa a que pertence o arquivo
        /// </summary>
        public string Empresa_Nome { get { return myEmpresa_Nome; } set { myEmpresa_Nome = value; } }
        private string myEmpresa_Nome = string.Empty;
        /// <summary>
        /// Campo livre do banco
        /// </summary>
        public string Informacao_1 { get { return myInformacao_1; } set { myInformacao_1 = value; } }
        /// <summary>
        /// Written into 40 positions (104-143).
        /// </summary>
        private string myInformacao_1 = string.Empty;
        /// <summary>
        /// Campo livre do banco
        /// </summary>
        public string Informacao_2 { get { return myInformacao_2; } set { myInformacao_2 = value; } }
        /// <summary>
        /// Written into 40 positions (144-183).
        /// </summary>
        private string myInformacao_2 = string.Empty;
        /// <summary>
        /// controle de numero de remessa de arquivo
        /// </summary>
        public int Controle_Cobrança_Num_Rem_Ret { get { return myControle_Cobrança_Num_Rem_Ret; } set { myControle_Cobrança_Num_Rem_Ret = value; } }
        /// <summary>
        /// Written with no decimals into 8 positions (184-191).
        /// </summary>
        private int myControle_Cobrança_Num_Rem_Ret = 0;

        public System.DateTime Controle_Cobranca_Data_Gravacao { get => myControle_Cobranca_Data_Gravacao; set => myControle_Cobranca_Data_Gravacao = value; }
        /// <summary>
        /// Written as ddMMyyyy in positions 192-199. The default is MaxValue, so an unset value
        /// goes out as "31129999".
        /// </summary>
        private System.DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;

        public System.DateTime Data_do_Credito { get { return myData_do_Credito; } set { myData_do_Credito = value; } }
        /// <summary>
        /// Written as ddMMyyyy in positions 200-207. An unset value goes out as "01010001".
        /// </summary>
        private System.DateTime myData_do_Credito = DateTime.MinValue;

        /// <summary>
        /// reservado para o banco
        /// </summary>
        private string myCNAB_02 = string.Empty;

        public clsRetorno_Header_Lote() { }

        /// <summary>
        /// Builds the 240-position batch header line. The order of the pieces is the order of the
        /// positions.
        /// </summary>
        public override string ToString()
        {
            // The widths add up to 240: 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33. The
            // operation "R", service "01" and layout "045" have no setters, so every batch header
            // carries them unchanged.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(string.Empty
                // posição 001 a 003 -> codigo do BACEN
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3)
                //  posição 004 a 007 -> Lote de serviço
                + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                //  posição 08 a 08 -> Tipo do registro
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)
                //  posição 009 a 009 -> Tipo de operação no arquivo
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1)
                //  posição 010 a 011 -> Código do serviço -> Inclusão
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2)
                //  posição 012 a 013 -> Uso exclusivo do CNAB
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2)
                //  posição 014 a 016 -> Número da versão do layout do lote
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3)
                //  posição 017 a 017 -> Campo livre CNAB
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1)
                //  posição 018 a 018 -> Tipo de inscrição da empresa
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1)
                //  posição 019 a 033 -> Numero de identificação da empresa
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                //  posição 034 a 053 -> Convenio do Banco
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                //  posição 054 a 058 -> Codigo agencia da conta de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                //  posição 059 a 059 -> Digito verificador da agencia de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1)
                //  posição 060 a 071 -> Numero da conta de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                //  posição 072 a 072 -> Digito verificador da conta de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1)
                //  posição 073 a 073 -> Digito verificador da agencia e conta de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1)
                //  posição 074 a 103 -> Nome da empresa
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ')
                //  posição 104 a 143 -> Campo livre de informação
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40)
                //  posição 144 a 183 -> Campo livre de informação
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40)
                //  posição 184 a 191 -> Controle da remessa/retorno do arquivo
                + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myControle_Cobrança_Num_Rem_Ret, 0, 8)
                //  posição 192 a 199 -> Data de gravação da remessa/retorno
                + myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy")
                //  posição 200 a 207 -> Data do crédito
                + myData_do_Credito.ToString("ddMMyyyy")
                //  posição 208 a 240 -> livre do banco
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33));
        }
    }
}

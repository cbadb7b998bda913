using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Registro header de arquivo C240
    /// </summary>
    public class clsRetorno_Header_Arquivo : clsControle
    {
        /// <summary>
        /// Controle de Nnúmero sequencial do arquivo
        /// </summary>
        private int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// Densidade do arquivo
        /// </summary>
        private int myArquivo_Desnsidade = 0;

        /// <summary>
        /// Campo 009 a 017 --> Uso exclusivo do CNAB
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Codigo de identificação da empresa
        /// </summary>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get { return myEmpresa_Inscricao_Tipo; } set { myEmpresa_Inscricao_Tipo = value; } }
        /// <summary>
        /// Written as the enum's integer value into the single position 018, so the field has room
        /// for one digit only.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        /// <summary>
        /// Numero de identificação da empresa
        /// </summary>
        public string Empresa_Inscricao_Numero { get { return myEmpresa_Inscricao_Numero; } set { myEmpresa_Inscricao_Numero = value; } }
        /// <summary>
        /// Fills 14 positions (019-032) with the default fill. The batch header uses 15 positions,
        /// zero-filled on the Esquerda side.
        /// </summary>
        private string myEmpresa_Inscricao_Numero = string.Empty;
        /// <summary>
        /// Numero do convenio com o banco
        /// </summary>
        public string Empresa_Convenio { get { return myEmpresa_Convenio; } set { myEmpresa_Convenio = value; } }
        /// <summary>
        /// Filled with spaces on the Esquerda side up to 20 positions (033-052).
        /// </summary>
        private string myEmpresa_Convenio = string.Empty;
        /// <summary>
        /// Codigo da agencia do Cliente
        /// </summary>
        public string Empresa_CC_Agencia_Codigo { get { return myEmpresa_CC_Agencia_Codigo; } set { myEmpresa_CC_Agencia_Codigo = value; } }
        /// <summary>
        /// Passed through Pegar_Numeros, then filled with '0' on the Esquerda side up to 5
        /// positions (053-057).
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
        /// positions (059-070).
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
        /// This is the only check digit in this record written with '0' as its fill, so an empty
        /// value goes out through that fill rather than the default one.
        /// </summary>
        private string myEmpresa_CC_DV = string.Empty;
        /// <summary>
        /// Nome da Empresa a que pertence o arquivo
        /// </summary>
        public string Empresa_Nome { get { return myEmpresa_Nome; } set { myEmpresa_Nome = value; } }
        private string myEmpresa_Nome = string.Empty;

        /// <summary>
        /// Nome do banco
        /// </summary>
        public string Banco_Nome { get { return myBanco_Nome; } set { myBanco_Nome = value; } }
        private string myBanco_Nome = string.Empty;
        
        /// <summary>
        /// Campo 133 a 142 ----------> Uso exclusivo do CNAB
        /// </summary>
        private string myCNAB_02 = string.Empty;
        /// <summary>
        /// Campo 143 a 143 -> Codigo de remessa 1 remessa / 2 retorno
        /// </summary>
        public int Arquivo_Codigo { get { return myArquivo_Codigo; } set { myArquivo_Codigo = value; } }
        /// <summary>
        /// Written into the single position 143 with no decimals, so only one-digit values fit. The
        /// default is 1.
        /// </summary>
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// Campo 144 a 151 -> Data de geração do arquivo
        /// </summary>
        public System.DateTime Arquivo_Data_Geracao { get { return myArquivo_Data_Geracao; } set { myArquivo_Data_Geracao = value; } }
        /// <summary>
        /// Only the date part is written, as ddMMyyyy in positions 144-151. If it is never set,
        /// DateTime.MinValue goes out as "01010001".
        /// </summary>
        private System.DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        /// <summary>
        /// Campo 152 a 157 -> Hora de geração do arquivo
        /// </summary>
        public System.DateTime Arquivo_Hora_Geracao { get { return myArquivo_Hora_Geracao; } set { myArquivo_Hora_Geracao = value; } }
        /// <summary>
        /// Only the time part is written, as HHmmss (24-hour) in positions 152-157, so the date
        /// part of this value is ignored. If it is never set, MinValue goes out as "000000".
        /// </summary>
        private System.DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        /// <summary>
        /// Campo 158 a 163 -> Numero sequencial do arquivo
        /// </summary>
        public int Arquivo_Sequencia { get { return myArquivo_Numero_Sequencial; } set { myArquivo_Numero_Sequencial = value; } }
        /// <summary>
        /// Campo 164 a 166 -> Versão do Layout 081
        /// </summary>
        public string Arquivo_Layout { get { return myArquivo_Layout; } set { myArquivo_Layout = value; } }
        /// <summary>
        /// Written into exactly 3 positions (164-166).
        /// </summary>
        private string myArquivo_Layout = "081";
        /// <summary>
        /// Campo 167 a 171 -> Densidade do Arquivo
        /// </summary>
        public int Arquivo_Desnsidade { get { return myArquivo_Desnsidade; } set { myArquivo_Desnsidade = value; } }
        /// <summary>
        /// Campo 172 a 191 -> Reservado para o banco
        /// </summary>
        public string Reservado_Banco { get { return myReservado_Banco; } set { myReservado_Banco = value; } }
        /// <summary>
        /// Written into 20 positions (172-191).
        /// </summary>
        private string myReservado_Banco = string.Empty;
        /// <summary>
        /// Campo 192 a 211 -> Reservado para a empresa
        /// </summary>
        public string Reservado_Empresa { get { return myReservado_Empresa; } set { myReservado_Empresa = value; } }
        /// <summary>
        /// Written into 20 positions (192-211).
        /// </summary>
        private string myReservado_Empresa = string.Empty;
        /// <summary>
        /// Campo 212 a 240 -> Uso exclusivo do CNAB
        /// </summary>
        private string myCNAB_03 = string.Empty;

        /// <summary>
        /// All fields start at their declared defaults, so a record that is never filled still
        /// formats to a full line.
        /// </summary>
        public clsRetorno_Header_Arquivo() { }
        /// <summary>
        /// Converte as informações do registro em uma string para salvar no arquivo
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The pieces are joined in layout order and their widths add up to exactly 240:
            // 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29. Changing any width or the
            // order shifts every later position. Remover_Acentos runs over the whole finished
            // line, so accents in names are handled once here. The reserved field at 009-017 is
            // rebuilt from an empty string on every call, whatever it held before.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(string.Empty
                // posição 001 a 003 -> codigo do BACEN
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3)
                //  posição 004 a 007 -> Lote de serviço
                + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                //  posição 08 a 08 -> Tipo do registro
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)
                //  posição 09 a 17 -> Campo reservado por cnab banco
                + (myCNAB_01 = CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9))
                //  posição 018 a 018 -> Tipo de inscrição da empresa
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1)
                //  posição 019 a 032 -> Numero de identificação da empresa
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14)
                //  posição 033 a 052 -> Convenio do Banco
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                //  posição 053 a 057 -> Codigo agencia da conta de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                //  posição 058 a 058 -> Digito verificador da agencia de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1)
                //  posição 059 a 070 -> Numero da conta de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                //  posição 071 a 071 -> Digito verificador da conta de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1)
                //  posição 072 a 072 -> Digito verificador da agencia e conta de cobrança
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0')
                //  posição 073 a 102 -> Nome da empresa
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ')
                //  posição 103 a 132 -> Nome do Banco
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ')
                //  posição 133 a 142 -> Código livre CNAB
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10)
                //  posição 143 a 143 -> Código da remessa / Retorno
                + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1)
                //  posição 144 a 151 -> Data de geração do arquivo
                + myArquivo_Data_Geracao.ToString("ddMMyyyy")
                //  posição 152 a 157 -> Hora de geração do arquivo
                + myArquivo_Hora_Geracao.ToString("HHmmss")
                //  posição 158 a 163 -> número sequencial do arquivo
                + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6)
                //  posição 164 a 166 -> Layout do arquivo
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3)
                //  posição 167 a 171 -> Densidade do arquivo
                + CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5)
                //  posição 172 a 191 -> Reservado do banco
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20)
                //  posição 192 a 211 -> Reservado da empresa
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20)
                //  posição 212 a 240 -> Codigo de livre do banco
                + CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29));
        }
    }
}

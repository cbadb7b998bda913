/*
 * Builds the fixed-width file header line from company identification, account, company and bank
 * names and file generation data. Control values come from the clsControle base. It needs no
 * clsServico and has a parameterless constructor, so it can be created before any service exists.
 * ToString writes every field in a fixed order and width and removes accents from the result.
 * Unassigned fields fall back to the defaults set on their declarations.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Unlike the detail records, it takes no service; every value it writes comes from its own
    /// fields or its base class.
    /// </summary>
    public class clsRemessa_Header_Arquivo : clsControle
    {
        #region Variáveis - Privada

        /// <summary>
        /// myCNAB_01, myCNAB_02 and myCNAB_03 have no property, so they appear only as filler.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ, so a new header writes that enum's numeric value as the inscription
        /// type.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;

        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;
        private string myCNAB_02 = string.Empty;
        /// <summary>
        /// Written as-is unless changed: file code 1, layout "081" and Arquivo_Desnsidade 0.
        /// </summary>
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// There is no zero-fill for MinValue here. An unset date and time are written as their
        /// formatted MinValue, 01010001 and 000000.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0;
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        private string myCNAB_03 = string.Empty;

        #endregion Variáveis - Privada

        #region Construtores

        public clsRemessa_Header_Arquivo()
        {
        }

        #endregion Construtores

        #region Propriedades

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }
        public string Empresa_Convenio { get => myEmpresa_Convenio; set => myEmpresa_Convenio = value; }
        public string Empresa_CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        public string Empresa_CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        public string Empresa_CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        public string Empresa_CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        public string Empresa_CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }

        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Banco_Nome { get => myBanco_Nome; set => myBanco_Nome = value; }
        public int Arquivo_Codigo { get => myArquivo_Codigo; set => myArquivo_Codigo = value; }
        public DateTime Arquivo_Data_Geracao { get => myArquivo_Data_Geracao; set => myArquivo_Data_Geracao = value; }
        public DateTime Arquivo_Hora_Geracao { get => myArquivo_Hora_Geracao; set => myArquivo_Hora_Geracao = value; }
        public int Arquivo_Sequencia { get => myArquivo_Numero_Sequencial; set => myArquivo_Numero_Sequencial = value; }
        public string Arquivo_Layout { get => myArquivo_Layout; set => myArquivo_Layout = value; }
        public int Arquivo_Desnsidade { get => myArquivo_Desnsidade; set => myArquivo_Desnsidade = value; }
        public string Reservado_Banco { get => myReservado_Banco; set => myReservado_Banco = value; }
        public string Reservado_Empresa { get => myReservado_Empresa; set => myReservado_Empresa = value; }

        #endregion Propriedades

        #region Métodos Publicos

        /// <summary>
        /// The widths requested add up to 240. The first 72 positions hold the prefix, filler,
        /// inscription, convênio and account data. The two 30-position names and a 10-position
        /// filler follow. The remaining 98 positions hold the file code, date, time, sequence,
        /// layout, density, the two reserved fields and the last filler.
        /// </summary>
        public override string ToString()
        {
            string u = "";
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // Pads an empty string to 9, saves that padding into myCNAB_01 and appends it, so
            // every call overwrites whatever that field held.
            u += myCNAB_01 =  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9);
            // The enum is written with plain ToString and no format, so only values 0 to 9 fill
            // the single position exactly.
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);
            // The convênio is padded with spaces on the side given by Direita, unlike the fields
            // before it, which use the default side.
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // The agency code and account number pass through Pegar_Numeros before being padded
            // with '0' to 5 and 12 positions.
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(CALTARIX.Funcoes.Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            // Only this check digit is padded with '0'; the agency and account check digits use
            // the default fill.
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            // The file code gets a single position, so only a one-digit value fits exactly.
            u +=  CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            u += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            u += myArquivo_Hora_Geracao.ToString("HHmmss");
            // The sequence number gets 6 positions, and the density gets 5 further down.
            u +=  CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);
            u +=  CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);
            // Accent removal runs on the whole line at the end, so accented letters in the company
            // or bank name are handled along with everything else.
            return CALTARIX.Funcoes.Texto.Remover_Acentos(u);
        }

        #endregion Métodos Publicos
    }
}

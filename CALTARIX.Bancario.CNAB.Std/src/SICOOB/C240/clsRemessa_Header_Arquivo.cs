/*
 * Builds the 240-character file header line of a SICOOB remittance. Callers fill the public
 * properties and the control code, batch and record-type values inherited from clsControle, then
 * call ToString. ToString passes each value through the Texto fixed-width helpers, joins the
 * pieces in layout order and strips accents from the whole line. The properties only store values,
 * and nothing is checked or formatted until ToString runs. Any change to a field width or to the
 * order must keep the total at 240.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    public class clsRemessa_Header_Arquivo : clsControle
    {
        /// <summary>
        /// Filler after the record type. ToString stores the 9-wide blank it writes back into this
        /// field each time it runs.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Written as the enum's integer value in one position, so its underlying numbers must stay
        /// a single digit. Defaults to CNPJ.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        /// <summary>
        /// Filled with spaces on the Direita side to 20 positions, unlike the agency and account
        /// numbers.
        /// </summary>
        private string myEmpresa_Convenio = string.Empty;
        /// <summary>
        /// Passed through Texto.Pegar_Numeros, then filled with '0' on the Esquerda side to 5
        /// positions.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        /// <summary>
        /// Passed through Texto.Pegar_Numeros, then filled with '0' on the Esquerda side to 12
        /// positions.
        /// </summary>
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        /// <summary>
        /// Written in a single position with '0' as the fill character.
        /// </summary>
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;
        /// <summary>
        /// Has no property, so ToString always writes it from its empty initial value at width 10.
        /// </summary>
        private string myCNAB_02 = string.Empty;
        /// <summary>
        /// Written as a single digit and defaults to 1.
        /// </summary>
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// ToString writes only the date part, as ddMMyyyy. Left at DateTime.MinValue, it prints as
        /// 01010001.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        /// <summary>
        /// ToString writes only the time part, as HHmmss. Left at DateTime.MinValue, it prints as
        /// 000000.
        /// </summary>
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        /// <summary>
        /// Written as a six-digit number.
        /// </summary>
        private int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// Written at width 3 and defaults to 081.
        /// </summary>
        private string myArquivo_Layout = "081";
        /// <summary>
        /// Written as a five-digit number.
        /// </summary>
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        /// <summary>
        /// Final filler, 29 positions wide, with no property.
        /// </summary>
        private string myCNAB_03 = string.Empty;
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }
        public string Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }
        public string Empresa_Convenio
        {
            get { return myEmpresa_Convenio; }
            set { myEmpresa_Convenio = value; }
        }
        public string Empresa_CC_Agencia_Codigo
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }
        public string Empresa_CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }
        public string Empresa_CC_Conta_Numero
        {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }
        public string Empresa_CC_Conta_DV
        {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }
        public string Empresa_CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }
        public string Banco_Nome
        {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }
        public int Arquivo_Codigo
        {
            get { return myArquivo_Codigo; }
            set { myArquivo_Codigo = value; }
        }
        public DateTime Arquivo_Data_Geracao
        {
            get { return myArquivo_Data_Geracao; }
            set { myArquivo_Data_Geracao = value; }
        }
        public DateTime Arquivo_Hora_Geracao
        {
            get { return myArquivo_Hora_Geracao; }
            set { myArquivo_Hora_Geracao = value; }
        }
        public int Arquivo_Sequencia
        {
            get { return myArquivo_Numero_Sequencial; }
            set { myArquivo_Numero_Sequencial = value; }
        }
        public string Arquivo_Layout
        {
            get { return myArquivo_Layout; }
            set { myArquivo_Layout = value; }
        }
        public int Arquivo_Desnsidade
        {
            get { return myArquivo_Desnsidade; }
            set { myArquivo_Desnsidade = value; }
        }
        public string Reservado_Banco
        {
            get { return myReservado_Banco; }
            set { myReservado_Banco = value; }
        }
        public string Reservado_Empresa
        {
            get { return myReservado_Empresa; }
            set { myReservado_Empresa = value; }
        }

        public clsRemessa_Header_Arquivo()
        {

        }

        /// <summary>
        /// The widths 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29 add up to 240. The
        /// two date/time formats always give 8 and 6 characters. Controle_Codigo_Sicoob,
        /// Controle_Lote and Controle_Registro come from clsControle and must be set before this
        /// call, like the local fields.
        /// </summary>
        public override string ToString()
        {
            /* Inicio - Modelo de Remessa SICOOB */
            return Texto.Remover_Acentos("" +
                 Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3)
                + Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0')
                + Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1)
                + (myCNAB_01 = Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9))
                + Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)
                + Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1)
                + Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1)
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0')
                + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ')
                + Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ')
                + Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10)
                + Texto.Pegar_Numero_Largura_Fixa(this.myArquivo_Codigo, 0, 1)
                + this.myArquivo_Data_Geracao.ToString("ddMMyyyy")
                + this.myArquivo_Hora_Geracao.ToString("HHmmss")
                + Texto.Pegar_Numero_Largura_Fixa(this.myArquivo_Numero_Sequencial, 0, 6)
                + Texto.Pegar_Texto_Largura_Fixa(this.myArquivo_Layout, 3)
                + Texto.Pegar_Numero_Largura_Fixa(this.myArquivo_Desnsidade, 0, 5)
                + Texto.Pegar_Texto_Largura_Fixa(this.myReservado_Banco, 20)
                + Texto.Pegar_Texto_Largura_Fixa(this.myReservado_Empresa, 20)
                + Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29));
            /* fim*/
        }
    }
}

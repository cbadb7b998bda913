/*
 * Turns the properties and inherited control values of a SICOOB CNAB 240 batch header into one
 * fixed-width text line. Callers fill the company, account and control fields through the
 * properties. ToString then reads those fields together with Controle_Codigo_Sicoob, Controle_Lote
 * and Controle_Registro from clsControle. It appends each piece in layout order and strips accents
 * from the finished line. Fields with no property keep their declared defaults, so every call
 * writes the same values for them.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Batch header record. ToString builds one 240-character line.
    /// </summary>
    public class clsRemessa_Header_Lote : clsControle
    {
        /// <summary>
        /// Operation "R", service "01" and the service CNAB field have no property, so every batch
        /// header writes these values.
        /// </summary>
        private string myServico_Tipo_Operacao = "R";
        private string myServico_Tipo = "01";
        private string myServico_CNAB = string.Empty;
        /// <summary>
        /// Batch layout version, separate from the file header's "081".
        /// </summary>
        private string myServico_Layout_Lote_Versao = "045";
        /// <summary>
        /// Has no property, so position 17, after the 16 columns of control and service fields,
        /// always comes from this empty default.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Its integer value is written into the single position 18, so only one-digit enum values
        /// keep the line aligned.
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
        private string myInformacao_1 = string.Empty;
        private string myInformacao_2 = string.Empty;
        /// <summary>
        /// Goes out with no decimals into 8 positions (184-191), right after the two 40-position
        /// information fields.
        /// </summary>
        private int myControle_Cobrança_Num_Rem_Ret = 0;
        /// <summary>
        /// Defaults to MaxValue, so the line carries 31129999 unless a recording date is set.
        /// </summary>
        private DateTime myControle_Cobranca_Data_Gravacao = DateTime.MaxValue;
        /// <summary>
        /// MinValue marks "no credit date"; ToString checks for it.
        /// </summary>
        private DateTime myData_do_Credito = DateTime.MinValue;
        /// <summary>
        /// Has no property, so the 33 closing positions (208-240) always come from this empty
        /// default.
        /// </summary>
        private string myCNAB_02 = string.Empty;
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
        public string Informacao_1
        {
            get { return myInformacao_1; }
            set { myInformacao_1 = value; }
        }
        public string Informacao_2
        {
            get { return myInformacao_2; }
            set { myInformacao_2 = value; }
        }
        public int Controle_Cobrança_Num_Rem_Ret
        {
            get { return myControle_Cobrança_Num_Rem_Ret; }
            set { myControle_Cobrança_Num_Rem_Ret = value; }
        }
        public DateTime Controle_Cobranca_Data_Gravacao
        {
            get { return myControle_Cobranca_Data_Gravacao; }
            set { myControle_Cobranca_Data_Gravacao = value; }
        }
        public DateTime Data_do_Credito
        {
            get { return myData_do_Credito; }
            set { myData_do_Credito = value; }
        }
        /// <summary>
        /// This is the only service field with a setter, and ToString writes it into three
        /// positions (14-16).
        /// </summary>
        public string Servico_Layout_Lote_Versao
        {
            get { return myServico_Layout_Lote_Versao; }
            set { myServico_Layout_Lote_Versao = value; }
        }

        /// <summary>
        /// Every field starts at its declared default, so a new instance formats to a full line
        /// before any property is set.
        /// </summary>
        public clsRemessa_Header_Lote()
        {

        }

        /// <summary>
        /// Each piece is padded or cut to its width and appended in layout order. Changing a width
        /// or swapping two lines moves every later position. The control values come from the base
        /// class, so set them before calling.
        /// </summary>
        public override string ToString()
        {
            string txt = "";

            /* Inicio - Modelo de Remessa SICOOB */
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            // The lot number fills positions 4-7, filled with '0'.
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo, 2);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myServico_CNAB, 2);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote_Versao, 3);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1);
            // The cast writes the enum's number rather than its name.
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            // 15 positions padded with '0', one more than the same number in the file header.
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Spaces are added on the Direita side here, while the return file header pads the
            // same convenio on the Esquerda side.
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Unlike the account number below and the file header, the agency code is not passed
            // through Texto.Pegar_Numeros here.
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            // Only what Pegar_Numeros returns is padded, so any separators in the stored account
            // number never reach positions 60-71.
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1);
            // The company name takes positions 74-103 with space fill.
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            // The two information fields take positions 104-143 and 144-183, using the default
            // fill.
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40);
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myInformacao_2, 40);
            // Eight digits.
            txt = txt + Texto.Pegar_Numero_Largura_Fixa(this.myControle_Cobrança_Num_Rem_Ret, 0, 8);
            // Only the date part is written, into positions 192-199, so the time of day in this
            // value has no effect.
            txt = txt + this.myControle_Cobranca_Data_Gravacao.ToString("ddMMyyyy");
            // In a DateTime custom format '0' is copied as a literal, so an unset credit date
            // writes 00000000 instead of 01010001.
            if (this.myData_do_Credito == DateTime.MinValue)
                txt = txt + this.myData_do_Credito.ToString("00000000");
            else
                txt = txt + this.myData_do_Credito.ToString("ddMMyyyy");

            // Closes the line at 240: 3+4+1+1+2+2+3+1+1+15+20+5+1+12+1+1+30+40+40+8+8+8+33.
            txt = txt + Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 33);

            // Accents are removed once, after the whole line is assembled.
            return Texto.Remover_Acentos(txt);
            /* fim*/
        }
    }
}

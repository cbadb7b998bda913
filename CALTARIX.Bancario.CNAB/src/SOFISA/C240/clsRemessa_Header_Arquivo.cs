/*
 * Builds the 240-character file header line for a CNAB 240 remittance. ToString chains fixed-width
 * fields: control code, batch and record type from clsControle, then the company registration type
 * and number, company and agreement codes, company and bank names, the file code, the generation
 * date and time, the sequence number, the layout, the density, and the reserved and filler spans.
 * Defaults supply CNPJ as the registration type, "BANCO SOFISA SA" as the bank name, layout "081"
 * and file code 1. The finished line goes through accent removal.
 */
using System;
using CALTARIX.Std.Funcoes;

namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    public class clsRemessa_Header_Arquivo : clsControle
    {
        /// <summary>
        /// myCNAB_01 is overwritten inside ToString each time; myCNAB_02 through myCNAB_05 have no
        /// setter, so they are always formatted from empty strings.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Codigo_Empresa = string.Empty;
        private string myEmpresa_Codigo_Convenio = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = "BANCO SOFISA SA";
        private string myCNAB_02 = string.Empty;
        private int myArquivo_Codigo = 1;
        /// <summary>
        /// The date and time start at DateTime.MinValue, and ToString formats them without checking
        /// for it, so they must be set before the header is written.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        private int myArquivo_Numero_Sequencial = 0;
        private string myArquivo_Layout = "081";
        private int myArquivo_Desnsidade = 0;
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        private string myCNAB_03 = string.Empty;
        private string myCNAB_04 = "";
        private string myCNAB_05 = string.Empty;

        public clsRemessa_Header_Arquivo()
        {
        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get => this.myEmpresa_Inscricao_Tipo;
            set => this.myEmpresa_Inscricao_Tipo = value;
        }

        public string Empresa_Inscricao_Numero
        {
            get => this.myEmpresa_Inscricao_Numero;
            set => this.myEmpresa_Inscricao_Numero = value;
        }

        public string Empresa_Codigo_Empresa
        {
            get => this.myEmpresa_Codigo_Empresa;
            set => this.myEmpresa_Codigo_Empresa = value;
        }

        public string Empresa_Codigo_Convenio
        {
            get => this.myEmpresa_Codigo_Convenio;
            set => this.myEmpresa_Codigo_Convenio = value;
        }

        public string Empresa_Nome
        {
            get => this.myEmpresa_Nome;
            set => this.myEmpresa_Nome = value;
        }

        public string Banco_Nome
        {
            get => this.myBanco_Nome;
            set => this.myBanco_Nome = value;
        }

        public int Arquivo_Codigo
        {
            get => this.myArquivo_Codigo;
            set => this.myArquivo_Codigo = value;
        }

        public DateTime Arquivo_Data_Geracao
        {
            get => this.myArquivo_Data_Geracao;
            set => this.myArquivo_Data_Geracao = value;
        }

        public DateTime Arquivo_Hora_Geracao
        {
            get => this.myArquivo_Hora_Geracao;
            set => this.myArquivo_Hora_Geracao = value;
        }

        public int Arquivo_Sequencia
        {
            get => this.myArquivo_Numero_Sequencial;
            set => this.myArquivo_Numero_Sequencial = value;
        }

        public string Arquivo_Layout
        {
            get => this.myArquivo_Layout;
            set => this.myArquivo_Layout = value;
        }

        public int Arquivo_Desnsidade
        {
            get => this.myArquivo_Desnsidade;
            set => this.myArquivo_Desnsidade = value;
        }

        public string Reservado_Banco
        {
            get => this.myReservado_Banco;
            set => this.myReservado_Banco = value;
        }

        public string Reservado_Empresa
        {
            get => this.myReservado_Empresa;
            set => this.myReservado_Empresa = value;
        }

        /// <summary>
        /// The widths passed are 3,4,1,9,1,14,20,20,30,30,10,1,8,6,6,3,5,20,20,14,3,12, which add
        /// up to 240.
        /// </summary>
        public override string ToString()
        {
            string str1 = "";
            string text1 = str1 + Textos.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            string text2 = text1 + Textos.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            string text3 = text2 + Textos.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);
            // The assignment stores the 9-character blank span in myCNAB_01 and appends the same
            // value in one step.
            string text4 = text3 + (this.myCNAB_01 = Textos.Pegar_Texto_Largura_Fixa(string.Empty, 9));
            // ToString() on the cast enum writes its numeric value with no format string, so CNPJ
            // goes out as that member's number.
            string text5 = text4 + Textos.Pegar_Texto_Largura_Fixa(((int) this.myEmpresa_Inscricao_Tipo).ToString(), 1);
            string text6 = text5 + Textos.Pegar_Texto_Largura_Fixa(this.myEmpresa_Inscricao_Numero, 14);
            char quais = ' ';
            // Only the company code and the agreement code pass Direita as the side argument,
            // along with ' ' as the fill.
            string str2 = Textos.Pegar_Texto_Largura_Fixa(this.Empresa_Codigo_Empresa, 20, quais, Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            string text7 = text6 + str2;
            quais = ' ';
            string str3 = Textos.Pegar_Texto_Largura_Fixa(this.Empresa_Codigo_Convenio, 20, quais, Textos.ePegar_Texto_Largura_Fixa_Lado.Direita);
            string text8 = text7 + str3;
            quais = ' ';
            // Special characters are removed from the company name before it is cut to 30
            // characters; the bank name is used as stored.
            string str4 = Textos.Pegar_Texto_Largura_Fixa(Textos.Remover_Caracter_Especial(this.myEmpresa_Nome), 30, quais);
            string text9 = text8 + str4;
            quais = ' ';
            string str5 = Textos.Pegar_Texto_Largura_Fixa(this.myBanco_Nome, 30, quais);
            string text10 = text9 + str5;
            string text11 = text10 + Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_02, 10);
            // The file code is converted to double and written as a 1-wide number, with 0 as the
            // second argument.
            string text12 = text11 + Textos.Pegar_Numero_Largura_Fixa((double) this.myArquivo_Codigo, 0, 1);
            // The date gives 8 digits and the time 6 digits in HHmmss form, so 14:05:09 becomes
            // 140509. The two come from separate DateTime properties.
            string str6 = this.myArquivo_Data_Geracao.ToString("ddMMyyyy");
            string text13 = text12 + str6;
            string str7 = this.myArquivo_Hora_Geracao.ToString("HHmmss");
            string text14 = text13 + str7;
            // The sequence number is written 6 wide and the density 5 wide; both are ints
            // converted to double for the numeric formatter.
            string text15 = text14 + Textos.Pegar_Numero_Largura_Fixa((double) this.myArquivo_Numero_Sequencial, 0, 6);
            // Arquivo_Layout is a string of width 3, so the default "081" fills the field exactly.
            string text16 = text15 + Textos.Pegar_Texto_Largura_Fixa(this.myArquivo_Layout, 3);
            string text17 = text16 + Textos.Pegar_Numero_Largura_Fixa((double) this.myArquivo_Desnsidade, 0, 5);
            string text18 = text17 + Textos.Pegar_Texto_Largura_Fixa(this.myReservado_Banco, 20);
            string text19 = text18 + Textos.Pegar_Texto_Largura_Fixa(this.myReservado_Empresa, 20);
            quais = ' ';
            // The last three filler spans of 14, 3 and 12 characters pass ' ' as the fill
            // explicitly.
            string text20 = text19 + Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_03, 14, quais);
            quais = ' ';
            string text21 = text20 + Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_04, 3, quais);
            quais = ' ';
            string text22 = text21 + Textos.Pegar_Texto_Largura_Fixa(this.myCNAB_05, 12, quais);
            // Accent removal is applied once to the whole header, after all fields are in place.
            return Textos.Remover_Acentos(text22);
        }
    }
}

/*
 * Builds one fixed-width text line for a judicial-deposit batch header. Public properties hold the
 * company registration, agreement, account, names, file data and reserved fields. ToString writes
 * them in a fixed order, fitting each one to its own column width with the Texto helpers. The
 * three control values at the start of the line come from the clsControle base class. Every string
 * field starts empty rather than null, and accents are stripped from the finished line, not from
 * each field.
 */
using System;
using CALTARIX.Funcoes;
using static CALTARIX.Bancario.CNAB.Std.clsTipos_Enum;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// This class is internal, so only this assembly builds these records. It inherits
    /// Controle_Codigo_BB, Controle_Lote and Controle_Registro, which ToString writes before any
    /// field of its own.
    /// </summary>
    internal class clsHeader_Lote_Deposito_Judicial : clsControle
    {
        string myCNAB_01 = string.Empty;

        /// <summary>
        /// Only the enum's integer value reaches the line, fitted to one column. CNPJ is the value
        /// until a caller sets another.
        /// </summary>
        eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = eTipo_Inscricao_Empresa.CNPJ;
        string myEmpresa_Inscricao_Numero = string.Empty;

        string myEmpresa_Convenio = string.Empty;
        string myEmpresa_Convenio_Codigo = string.Empty;
        string myEmpresa_Convenio_Reservado = string.Empty;
        string myEmpresa_Convenio_Arquivo_Teste = string.Empty;

        string myEmpresa_CC_Agencia_Codigo = string.Empty;
        string myEmpresa_CC_Agencia_DV = string.Empty;
        string myEmpresa_CC_Conta_Numero = string.Empty;
        string myEmpresa_CC_Conta_DV = string.Empty;
        string myEmpresa_CC_DV = string.Empty;

        string myEmpresa_Nome = string.Empty;
        string myBanco_Nome = string.Empty;
        string myCNAB_02 = string.Empty;

        eTipo_Arquivo myArquivo_Codigo = eTipo_Arquivo.Arquivo_Remessa;
        /// <summary>
        /// Date and time both default to DateTime.MinValue. If left unset, ToString writes the date
        /// as 01010001 and the time as 000000 under a Gregorian-calendar culture.
        /// </summary>
        DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        /// <summary>
        /// This is a separate field, and ToString formats only its hour, minute and second, so any
        /// date part it carries is ignored.
        /// </summary>
        DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        int myArquivo_Numero_Sequencial = 0;
        /// <summary>
        /// The default "000" already fills the three columns ToString gives this field.
        /// </summary>
        string myArquivo_Layout = "000";
        int myArquivo_Desnsidade = 0;

        string myReservado_Banco = string.Empty;
        string myReservado_Empresa = string.Empty;

        string myBrancos = string.Empty;

        string myIdentificacao = string.Empty;
        string myControle_Vans = string.Empty;
        string myServico = string.Empty;
        string myOcorrencia = string.Empty;

        public string CNAB_01 { get => myCNAB_01; set => myCNAB_01 = value; }

        public eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }

        public string Empresa_Convenio { get => myEmpresa_Convenio; set => myEmpresa_Convenio = value; }
        public string Empresa_Convenio_Codigo { get => myEmpresa_Convenio_Codigo; set => myEmpresa_Convenio_Codigo = value; }
        public string Empresa_Convenio_Reservado { get => myEmpresa_Convenio_Reservado; set => myEmpresa_Convenio_Reservado = value; }
        public string Empresa_Convenio_Arquivo_Teste { get => myEmpresa_Convenio_Arquivo_Teste; set => myEmpresa_Convenio_Arquivo_Teste = value; }

        public string Empresa_CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        public string Empresa_CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        public string Empresa_CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        public string Empresa_CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        /// <summary>
        /// This property is named Empresa_DV, but its backing field is myEmpresa_CC_DV. It fills
        /// the single column after the account check digit.
        /// </summary>
        public string Empresa_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }

        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Banco_Nome { get => myBanco_Nome; set => myBanco_Nome = value; }
        public string CNAB_02 { get => myCNAB_02; set => myCNAB_02 = value; }

        public eTipo_Arquivo Arquivo_Codigo { get => myArquivo_Codigo; set => myArquivo_Codigo = value; }
        public DateTime Arquivo_Data_Geracao { get => myArquivo_Data_Geracao; set => myArquivo_Data_Geracao = value; }
        public DateTime Arquivo_Hora_Geracao { get => myArquivo_Hora_Geracao; set => myArquivo_Hora_Geracao = value; }
        public int Arquivo_Numero_Sequencial { get => myArquivo_Numero_Sequencial; set => myArquivo_Numero_Sequencial = value; }
        public string Arquivo_Layout { get => myArquivo_Layout; set => myArquivo_Layout = value; }
        public int Arquivo_Desnsidade { get => myArquivo_Desnsidade; set => myArquivo_Desnsidade = value; }

        public string Reservado_Banco { get => myReservado_Banco; set => myReservado_Banco = value; }
        public string Reservado_Empresa { get => myReservado_Empresa; set => myReservado_Empresa = value; }

        public string Brancos { get => myBrancos; set => myBrancos = value; }

        public string Identificacao { get => myIdentificacao; set => myIdentificacao = value; }
        public string Controle_Vans { get => myControle_Vans; set => myControle_Vans = value; }
        public string Servico { get => myServico; set => myServico = value; }
        public string Ocorrencia { get => myOcorrencia; set => myOcorrencia = value; }

        /// <summary>
        /// Appends each field in record order and returns the line. The widths add up to 240: 3+4+1
        /// control, 9 filler, 1+14 registration, 9+4+5+2 agreement, 5+1+12+1+1 account, 30+30+10,
        /// 1+8+6+6+3+5 file data, 20+20+11, then 3+3+2+10. Resizing or reordering any call shifts
        /// every later column.
        /// </summary>
        public override string ToString()
        {
            string conteudo = "";

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.Controle_Codigo_BB, 3);

            conteudo += Texto.Pegar_Numero_Largura_Fixa(
                this.Controle_Lote, 0, 4, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.Controle_Registro, 1);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myCNAB_01, 9, ' ');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                ((int)this.myEmpresa_Inscricao_Tipo).ToString(), 1);

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Inscricao_Numero,
                14, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Convenio, 9, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Convenio_Codigo,
                4, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Convenio_Reservado,
                5, ' ');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Convenio_Arquivo_Teste,
                2, ' ');

            // The agency code and account number go through Texto.Pegar_Numeros before they are
            // fitted to 5 and 12 columns with '0'. The check digits next to them are fitted as
            // given, one column each.
            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                Texto.Pegar_Numeros(this.myEmpresa_CC_Agencia_Codigo),
                5, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_CC_Agencia_DV,
                1, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                Texto.Pegar_Numeros(this.myEmpresa_CC_Conta_Numero),
                12, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_CC_Conta_DV,
                1, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_CC_DV,
                1, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myEmpresa_Nome, 30, ' ');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myBanco_Nome, 30, ' ');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myCNAB_02, 10, ' ');

            // This uses the same integer-cast pattern as the registration type: the eTipo_Arquivo
            // value, Arquivo_Remessa by default, in one column.
            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                ((int)this.myArquivo_Codigo).ToString(), 1);

            // These two appends skip the width helpers. They stay fixed width because ddMMyyyy
            // gives 8 characters and HHmmss gives 6 for four-digit years.
            conteudo += this.myArquivo_Data_Geracao.ToString("ddMMyyyy");
            conteudo += this.myArquivo_Hora_Geracao.ToString("HHmmss");

            // The sequence number and the density are ints cast to decimal for
            // Pegar_Numero_Largura_Fixa. They use 0 decimal places, '0' fill, and 6 and 5 columns.
            conteudo += Texto.Pegar_Numero_Largura_Fixa(
                (decimal)this.myArquivo_Numero_Sequencial,
                0, 6, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(this.myArquivo_Layout,
                3, ' ');

            conteudo += Texto.Pegar_Numero_Largura_Fixa(
                (decimal)this.myArquivo_Desnsidade,
                0, 5, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myReservado_Banco, 20, ' ');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myReservado_Empresa, 20, ' ');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myBrancos, 11, ' ');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myIdentificacao, 3, ' ');

            // Identificacao above uses ' ' fill. Controle_Vans, Servico and Ocorrencia use '0', so
            // an empty value in those three columns is filled with zeros rather than blanks.
            conteudo += Texto.Pegar_Texto_Largura_Fixa(
                this.myControle_Vans, 3, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(this.myServico, 2, '0');

            conteudo += Texto.Pegar_Texto_Largura_Fixa(this.myOcorrencia, 10, '0');

            // Accents are removed from the whole line in one pass, which covers the company and
            // bank names along with every other field.
            return Texto.Remover_Acentos(conteudo);
        }
    }
}

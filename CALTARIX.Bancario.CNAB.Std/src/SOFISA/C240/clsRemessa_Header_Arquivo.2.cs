/*
 * Builds the header line of a remittance file from inherited control fields, company
 * identification, bank name, generation date and time, file sequence, layout and reserved areas.
 * The defaults supply the CNPJ registration type, the bank name, file code 1 and layout "081", and
 * the other values start empty, zero or at DateTime.MinValue. ToString writes every field in a
 * fixed order, removes special characters from the company name and accents from the whole line,
 * and also overwrites myCNAB_01 as a side effect.
 */
using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240 {
    public class clsRemessa_Header_Arquivo : clsControle {


        /// <summary>
        /// ToString overwrites this with the helper's 9-position result for an empty string; no
        /// property reads or sets it.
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
        /// Both start at DateTime.MinValue, which ToString writes as "01010001" and "000000" if
        /// they are left unset.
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


        public clsRemessa_Header_Arquivo() {

        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }
        public string Empresa_Inscricao_Numero {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }
        public string Empresa_Codigo_Empresa {
            get { return myEmpresa_Codigo_Empresa; }
            set { myEmpresa_Codigo_Empresa = value; }
        }
        public string Empresa_Codigo_Convenio {
            get { return myEmpresa_Codigo_Convenio; }
            set { myEmpresa_Codigo_Convenio = value; }
        }
        public string Empresa_Nome {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }
        public string Banco_Nome {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }
        public int Arquivo_Codigo {
            get { return myArquivo_Codigo; }
            set { myArquivo_Codigo = value; }
        }
        public DateTime Arquivo_Data_Geracao {
            get { return myArquivo_Data_Geracao; }
            set { myArquivo_Data_Geracao = value; }
        }
        public DateTime Arquivo_Hora_Geracao {
            get { return myArquivo_Hora_Geracao; }
            set { myArquivo_Hora_Geracao = value; }
        }
        public int Arquivo_Sequencia {
            get { return myArquivo_Numero_Sequencial; }
            set { myArquivo_Numero_Sequencial = value; }
        }
        public string Arquivo_Layout {
            get { return myArquivo_Layout; }
            set { myArquivo_Layout = value; }
        }
        public int Arquivo_Desnsidade {
            get { return myArquivo_Desnsidade; }
            set { myArquivo_Desnsidade = value; }
        }
        public string Reservado_Banco {
            get { return myReservado_Banco; }
            set { myReservado_Banco = value; }
        }
        public string Reservado_Empresa {
            get { return myReservado_Empresa; }
            set { myReservado_Empresa = value; }
        }


        /// <summary>
        /// The requested widths add up to 240: 3+4+1+9+1+14+20+20+30+30+10+1, then 8 and 6 from the
        /// date and time formats, then 6+3+5+20+20+14+3+12.
        /// </summary>
        public override string ToString() {
            string sLinha = ""; ;

            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo, 3);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            // The assignment stores the filler in myCNAB_01 and appends the same value, so after
            // every call the field holds the filler just written.
            sLinha += myCNAB_01 = Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9);


            // The enum's number is written with plain ToString into one position, so the chosen
            // member's value needs to be a single digit.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);
            // The company code passes the Esquerda side and the agreement code on the next line
            // passes Direita, so these two 20-position fields are filled from opposite sides.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Empresa, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Special characters are removed before the width is applied, so stripped characters
            // do not use up any of the 30 positions.
            sLinha += Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            // These custom formats set the widths without the helper: ddMMyyyy gives eight digits
            // and the 24-hour HHmmss gives six, with no AM/PM marker.
            sLinha += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            sLinha += myArquivo_Hora_Geracao.ToString("HHmmss");
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            sLinha += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 14, ' ');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_04, 3, ' ');
            sLinha += Texto.Pegar_Texto_Largura_Fixa(myCNAB_05, 12, ' ');


            // Accents are stripped from the whole line, after the company name's special
            // characters have already been removed.
            return Funcoes.Texto.Remover_Acentos(sLinha);
        }

    }
}

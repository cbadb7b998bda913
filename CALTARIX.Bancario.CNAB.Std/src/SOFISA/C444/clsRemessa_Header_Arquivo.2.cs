/*
 * Builds the header record of a remittance file as fixed-width text. ToString concatenates each
 * field fitted to its width by the Funcoes.Texto helpers and strips accents from the finished
 * line. Record type, remittance code and literal, service code and literal, and the filler have no
 * setter and keep their defaults. Company, bank, recording date and sequence number can be set.
 */
using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRemessa_Header_Arquivo
    {
        private string myCodigo_Registro = "0";
        private string myCodigo_Remessa = "1";
        private string myLiteral_Remessa = "REMESSA";
        private string myCodigo_Servico = "01";
        private string myLiteral_Servico = "COBRANCA";
        private string myEmpresa_Codigo = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Codigo = "637";
        private string myBanco_Nome = "BANCO SOFISA SA";
        /// <summary>
        /// If left at DateTime.MinValue, ToString writes 010101, the ddMMyy form of 0001-01-01.
        /// </summary>
        private DateTime myArquivo_Data_Gravacao = DateTime.MinValue;
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Written as a six-position number with zero decimals. Defaults to 1.
        /// </summary>
        private int myNumero_Sequencial = 1;

        public string Codigo_Registro
        {
            get { return myCodigo_Registro; }
            set { myCodigo_Registro = value; }
        }

        public string Empresa_Codigo
        {
            get { return myEmpresa_Codigo; }
            set { myEmpresa_Codigo = value; }
        }

        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        public string Banco_Codigo
        {
            get { return myBanco_Codigo; }
            set { myBanco_Codigo = value; }
        }

        public string Banco_Nome
        {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }

        public DateTime Arquivo_Data_Gravacao
        {
            get { return myArquivo_Data_Gravacao; }
            set { myArquivo_Data_Gravacao = value; }
        }


        public int Numero_Sequencial
        {
            get { return myNumero_Sequencial; }
            set { myNumero_Sequencial = value; }
        }


        public override string ToString()
        {
            string sRetorno = "";

            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1);
            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Remessa, 1);
            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myLiteral_Remessa, 7);
            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Servico, 2);
            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myLiteral_Servico, 15, ' ');
            // Only this field passes the Esquerda side option to the width helper.
            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Special characters are removed from the name before it is fitted to 30 positions, so
            // the width applies to the cleaned text.
            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Texto.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ');
            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Codigo, 3, '0');
            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 15, ' ');
            sRetorno += myArquivo_Data_Gravacao.ToString("ddMMyy");
            // myCNAB_01 has no setter and stays empty, so this fills 294 positions with the space
            // padding character.
            sRetorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 294, ' ');
            sRetorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            // Accent removal runs on the assembled line, so it also covers the bank name and every
            // field set through the properties.
            return Funcoes.Texto.Remover_Acentos(sRetorno);
        }
    }
}

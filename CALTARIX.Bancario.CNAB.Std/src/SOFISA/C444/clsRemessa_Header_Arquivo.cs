/*
 * Produces the file's header record as one fixed-width line. ToString sizes each field through
 * Pegar_Texto_Largura_Fixa or Pegar_Numero_Largura_Fixa, concatenates them and passes the whole
 * line through Remover_Acentos. The requested widths add up to 400 characters.
 */
using CALTARIX.Funcoes;
using System;
using static CALTARIX.Funcoes.Texto;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRemessa_Header_Arquivo
    {
        private string myCodigo_Registro = "0";
        public string Codigo_Registro
        {
            get { return myCodigo_Registro; }
            set { myCodigo_Registro = value; }
        }

        /// <summary>
        /// These four have no setters, so they always appear unchanged in the record.
        /// </summary>
        private string myCodigo_Remessa = "1";
        private string myLiteral_Remessa = "REMESSA";
        private string myCodigo_Servico = "01";
        private string myLiteral_Servico = "COBRANCA";

        private string myEmpresa_Codigo = string.Empty;
        public string Empresa_Codigo
        {
            get { return myEmpresa_Codigo; }
            set { myEmpresa_Codigo = value; }
        }

        private string myEmpresa_Nome = string.Empty;
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }

        private string myBanco_Codigo = clsBoleto.BANCO_CORRESPONDENTE_SOFISA;
        public string Banco_Codigo
        {
            get { return myBanco_Codigo; }
            set { myBanco_Codigo = value; }
        }

        private string myBanco_Nome = "BANCO SOFISA SA";
        public string Banco_Nome
        {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }

        /// <summary>
        /// Left at DateTime.MinValue, the ddMMyy field renders as 010101.
        /// </summary>
        private DateTime myArquivo_Data_Gravacao = DateTime.MinValue;
        public DateTime Arquivo_Data_Gravacao
        {
            get { return myArquivo_Data_Gravacao; }
            set { myArquivo_Data_Gravacao = value; }
        }

        /// <summary>
        /// Never assigned, so it only supplies the 294-position field requested with fill ' '.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Rendered last, via Pegar_Numero_Largura_Fixa with width argument 6.
        /// </summary>
        private int myNumero_Sequencial = 1;
        public int Numero_Sequencial
        {
            get { return myNumero_Sequencial; }
            set { myNumero_Sequencial = value; }
        }

        public override string ToString()
        {
            // Empresa_Codigo is the only field given a side argument, Esquerda. Empresa_Nome has
            // special characters removed before sizing, and Banco_Codigo alone is filled with '0'.
            return Remover_Acentos("" +
              Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1) +
              Pegar_Texto_Largura_Fixa(myCodigo_Remessa, 1) +
              Pegar_Texto_Largura_Fixa(myLiteral_Remessa, 7) +
              Pegar_Texto_Largura_Fixa(myCodigo_Servico, 2) +
              Pegar_Texto_Largura_Fixa(myLiteral_Servico, 15, ' ') +
              Pegar_Texto_Largura_Fixa(myEmpresa_Codigo, 20, ' ', ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
              Pegar_Texto_Largura_Fixa(Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ') +
              Pegar_Texto_Largura_Fixa(myBanco_Codigo, 3, '0') +
              Pegar_Texto_Largura_Fixa(myBanco_Nome, 15, ' ') +
              myArquivo_Data_Gravacao.ToString("ddMMyy") +
              Pegar_Texto_Largura_Fixa(myCNAB_01, 294, ' ') +
              Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6)
            );
        }
    }
}

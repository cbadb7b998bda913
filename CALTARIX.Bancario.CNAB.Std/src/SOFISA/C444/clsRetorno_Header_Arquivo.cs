/*
 * Models the header line of a return file and renders it back as a fixed-width line through
 * ToString. The defaults hold the layout's fixed values, such as bank code "637", "RETORNO",
 * "COBRANCA", density 1600 and "BPI". The company code and name start empty, and the recording
 * date and file sequence number start at their minimum. The widths add up to 400 positions: 1 + 1
 * + 7 + 2 + 15 + 20 + 30 + 3 + 15, then six for the date, then 5 + 3 + 5 + 6 + 275 + 6.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    public class clsRetorno_Header_Arquivo
    {
        private string myCodigo_Registro = "0";

        /// <summary>
        /// The return code, both literals and the service code have no property, so they are always
        /// written with these defaults.
        /// </summary>
        private string myCodigo_Retorno = "2";

        private string myLiteral_Retorno = "RETORNO";

        private string myCodigo_Servico = "01";

        private string myLiteral_Servico = "COBRANCA";

        private string myEmpresa_Codigo = string.Empty;

        private string myEmpresa_Nome = string.Empty;

        private string myBanco_Codigo = "637";

        private string myBanco_Nome = "BANCO SOFISA SA";

        /// <summary>
        /// With the ddMMyy format, MinValue is written as "010101", so a header whose date was
        /// never set still produces six digits.
        /// </summary>
        private DateTime myArquivo_Data_Gravacao = DateTime.MinValue;

        /// <summary>
        /// The density and its unit keep 1600 and "BPI" unless changed; the number is written into
        /// five positions.
        /// </summary>
        private int myArquivo_Densidade = 1600;

        private string myArquivo_Unidade_Densidade = "BPI";

        private int myArquivo_Numero_Sequencial = 0;

        private string myCNAB_01 = string.Empty;

        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// The header's own sequence number defaults to 1, while every other record shown here
        /// defaults to 0.
        /// </summary>
        private int myNumero_Sequencial = 1;

        public string Codigo_Registro
        {
            get
            {
                return myCodigo_Registro;
            }
            set
            {
                myCodigo_Registro = value;
            }
        }

        public string Empresa_Codigo
        {
            get
            {
                return myEmpresa_Codigo;
            }
            set
            {
                myEmpresa_Codigo = value;
            }
        }

        public string Empresa_Nome
        {
            get
            {
                return myEmpresa_Nome;
            }
            set
            {
                myEmpresa_Nome = value;
            }
        }

        public string Banco_Codigo
        {
            get
            {
                return myBanco_Codigo;
            }
            set
            {
                myBanco_Codigo = value;
            }
        }

        public string Banco_Nome
        {
            get
            {
                return myBanco_Nome;
            }
            set
            {
                myBanco_Nome = value;
            }
        }

        public DateTime Arquivo_Data_Gravacao
        {
            get
            {
                return myArquivo_Data_Gravacao;
            }
            set
            {
                myArquivo_Data_Gravacao = value;
            }
        }

        public int Arquivo_Densidade
        {
            get
            {
                return myArquivo_Densidade;
            }
            set
            {
                myArquivo_Densidade = value;
            }
        }

        public string Arquivo_Unidade_Densidade
        {
            get
            {
                return myArquivo_Unidade_Densidade;
            }
            set
            {
                myArquivo_Unidade_Densidade = value;
            }
        }

        public int Arquivo_Numero_Sequencial
        {
            get
            {
                return myArquivo_Numero_Sequencial;
            }
            set
            {
                myArquivo_Numero_Sequencial = value;
            }
        }

        public int Numero_Sequencial
        {
            get
            {
                return myNumero_Sequencial;
            }
            set
            {
                myNumero_Sequencial = value;
            }
        }

        public clsRetorno_Header_Arquivo()
        {
        }

        public override string ToString()
        {
            string xResultado = "";

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Retorno, 1);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myLiteral_Retorno, 7);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Servico, 2);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myLiteral_Servico, 15, ' ');

            // The company code is fitted to 20 positions with blanks on the Direita side. Unlike
            // the company name, it is not cleaned of special characters.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(myEmpresa_Nome), 30, ' ');

            // The bank code uses '0' as fill, so a shorter code still occupies its 3 positions
            // with digits.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Codigo, 3, '0');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 15, ' ');

            // Only the last two digits of the year are kept, so dates exactly a century apart
            // produce the same six characters.
            xResultado += myArquivo_Data_Gravacao.ToString("ddMMyy");

            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Densidade, 0, 5);

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myArquivo_Unidade_Densidade, 3, ' ');

            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 5);

            // This filler and myCNAB_02 have no property, so they are written as 6 and 275 blanks.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 6, ' ');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 275, ' ');

            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            return Funcoes.Texto.Remover_Acentos(xResultado);
        }
    }
};

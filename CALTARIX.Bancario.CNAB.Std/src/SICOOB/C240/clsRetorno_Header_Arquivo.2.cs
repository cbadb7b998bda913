/*
 * Holds the file header of a CNAB 240 return and can render it back as one fixed-width text line.
 * The class is a property bag whose setters store values without checks, and ToString is the only
 * member that combines the fields. It appends, in fixed order, the three control fields inherited
 * from clsControle, the company identification and account fields, the bank name, the file code,
 * generation date and time, sequence, layout, density and two reserved areas. The widths it
 * requests sum to 240, and the order of its lines is the record layout, so reordering them shifts
 * every later column.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
    /// <summary>
    /// Header de Arquivo de retorno de SICOOB
    /// </summary>
    public class clsRetorno_Header_Arquivo : clsControle
    {
        /// <summary>
        /// Whatever value this holds is replaced on each ToString call, which stores the 9-position
        /// padding of an empty string here and appends that same padding.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        /// <summary>
        /// Gets ou sets TipoInscricao
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get
            {
                return myEmpresa_Inscricao_Tipo;
            }

            set
            {
                myEmpresa_Inscricao_Tipo = value;
            }
        }

        /// <summary>
        /// Defaults to CNPJ; ToString writes the enum's underlying integer, not its name, in a
        /// single position.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;

        /// <summary>
        /// Gets ou sets EmpresaInscricaoNumero
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Empresa_Inscricao_Numero
        {
            get
            {
                return myEmpresa_Inscricao_Numero;
            }

            set
            {
                myEmpresa_Inscricao_Numero = value;
            }
        }

        private string myEmpresa_Inscricao_Numero = string.Empty;

        /// <summary>
        /// Codigo do convênio no banco
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Empresa_Convenio
        {
            get
            {
                return myEmpresa_Convenio;
            }

            set
            {
                myEmpresa_Convenio = value;
            }
        }

        private string myEmpresa_Convenio = string.Empty;

        /// <summary>
        /// Gets ou sets Empresa_CC_Agencia_Codigo
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Empresa_CC_Agencia_Codigo
        {
            get
            {
                return myEmpresa_CC_Agencia_Codigo;
            }

            set
            {
                myEmpresa_CC_Agencia_Codigo = value;
            }
        }

        private string myEmpresa_CC_Agencia_Codigo = string.Empty;

        /// <summary>
        /// Gets ou sets Empresa_CC_Agencia_DV
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Empresa_CC_Agencia_DV
        {
            get
            {
                return myEmpresa_CC_Agencia_DV;
            }

            set
            {
                myEmpresa_CC_Agencia_DV = value;
            }
        }

        private string myEmpresa_CC_Agencia_DV = string.Empty;

        /// <summary>
        /// Gets ou sets Empresa_CC_Conta_Numero
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Empresa_CC_Conta_Numero
        {
            get
            {
                return myEmpresa_CC_Conta_Numero;
            }

            set
            {
                myEmpresa_CC_Conta_Numero = value;
            }
        }

        private string myEmpresa_CC_Conta_Numero = string.Empty;

        /// <summary>
        /// Gets ou sets Empresa_CC_Conta_DV
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Empresa_CC_Conta_DV
        {
            get
            {
                return myEmpresa_CC_Conta_DV;
            }

            set
            {
                myEmpresa_CC_Conta_DV = value;
            }
        }

        private string myEmpresa_CC_Conta_DV = string.Empty;

        /// <summary>
        /// Gets ou sets Empresa_CC_DV
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Empresa_CC_DV
        {
            get
            {
                return myEmpresa_CC_DV;
            }

            set
            {
                myEmpresa_CC_DV = value;
            }
        }

        private string myEmpresa_CC_DV = string.Empty;

        /// <summary>
        /// Gets ou sets Empresa_Nome
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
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

        private string myEmpresa_Nome = string.Empty;

        /// <summary>
        /// Gets ou sets Banco_Nome
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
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

        private string myBanco_Nome = string.Empty;

        /// <summary>
        /// Never assigned here; ToString uses it as 10 positions of filler between the bank name
        /// and the file code.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// Codigo de retorno CNAB
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public int Arquivo_Codigo
        {
            get
            {
                return myArquivo_Codigo;
            }

            set
            {
                myArquivo_Codigo = value;
            }
        }

        /// <summary>
        /// ToString writes this in a single numeric position, so the default of 1 appears as that
        /// one digit.
        /// </summary>
        private int myArquivo_Codigo = 1;

        /// <summary>
        /// Gets ou sets Arquivo_Data_Geracao
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public DateTime Arquivo_Data_Geracao
        {
            get
            {
                return myArquivo_Data_Geracao;
            }

            set
            {
                myArquivo_Data_Geracao = value;
            }
        }

        /// <summary>
        /// MinValue is the default; rendered with "ddMMyyyy" it becomes 01010001, so an unset date
        /// still fills its 8 positions.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;

        /// <summary>
        /// Gets ou sets Arquivo_Hora_Geracao
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public DateTime Arquivo_Hora_Geracao
        {
            get
            {
                return myArquivo_Hora_Geracao;
            }

            set
            {
                myArquivo_Hora_Geracao = value;
            }
        }

        /// <summary>
        /// ToString uses only the time part; the MinValue default renders with "HHmmss" as 000000.
        /// </summary>
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;

        /// <summary>
        /// Gets ou sets Arquivo_Sequencia
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public int Arquivo_Sequencia
        {
            // The public name differs from the backing field myArquivo_Numero_Sequencial, which
            // ToString writes in 6 numeric positions.
            get
            {
                return myArquivo_Numero_Sequencial;
            }

            set
            {
                myArquivo_Numero_Sequencial = value;
            }
        }

        private int myArquivo_Numero_Sequencial = 0;

        /// <summary>
        /// Gets ou sets Arquivo_Layout
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Arquivo_Layout
        {
            get
            {
                return myArquivo_Layout;
            }

            set
            {
                myArquivo_Layout = value;
            }
        }

        /// <summary>
        /// This default layout code is written as it is in 3 positions unless the caller replaces
        /// it.
        /// </summary>
        private string myArquivo_Layout = "081";

        /// <summary>
        /// Gets ou sets Arquivo_Desnsidade
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public int Arquivo_Desnsidade
        {
            get
            {
                return myArquivo_Desnsidade;
            }

            set
            {
                myArquivo_Desnsidade = value;
            }
        }

        /// <summary>
        /// Goes out in 5 numeric positions with 0 decimal places.
        /// </summary>
        private int myArquivo_Desnsidade = 0;

        /// <summary>
        /// Gets ou sets Reservado_Banco
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Reservado_Banco
        {
            get
            {
                return myReservado_Banco;
            }

            set
            {
                myReservado_Banco = value;
            }
        }

        private string myReservado_Banco = string.Empty;

        /// <summary>
        /// Gets ou sets Reservado_Empresa
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Reservado_Empresa
        {
            get
            {
                return myReservado_Empresa;
            }

            set
            {
                myReservado_Empresa = value;
            }
        }

        private string myReservado_Empresa = string.Empty;

        /// <summary>
        /// Never assigned here; its 29 positions end the line and bring the total to 240.
        /// </summary>
        private string myCNAB_03 = string.Empty;

        /// <summary>
        /// Builds the line by appending fixed-width pieces in record order; because each requested
        /// width is fixed, the column where a field starts depends on every piece before it. The
        /// widths add up as 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+5+20+20+29 = 240.
        /// </summary>
        public override string ToString()
        {
            string u = "";
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicoob, 3);
            u += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4);
            u += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // The assignment inside the append updates myCNAB_01 as a side effect; the text
            // appended is always the padding of an empty string, never a value stored in the field
            // before.
            u += myCNAB_01 = Texto.Pegar_Texto_Largura_Fixa(string.Empty, 9);
            // Convert.ToInt32 turns the enum into its numeric value, and ToString makes that text
            // for the 1-position field.
            u += Texto.Pegar_Texto_Largura_Fixa(Convert.ToInt32(myEmpresa_Inscricao_Tipo).ToString(), 1);
            // Unlike the agency and account fields, this call passes no pad character or side, so
            // the helper's default padding fills the 14 positions.
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Pela_Direita);
            // The agency code goes through Texto.Pegar_Numeros and is then padded with '0' on the
            // Pela_Direita side to 5 positions; the account number two lines below gets the same
            // treatment at 12 positions.
            u += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Pela_Direita);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1);
            u += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Pela_Direita);
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1);
            // This single-position field is the only check digit that is given '0' explicitly as
            // its pad character.
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            u += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            u += Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ');
            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10);
            u += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Codigo, 0, 1);
            // Date and time come from two separate DateTime fields: only the date part of
            // myArquivo_Data_Geracao and only the time part of myArquivo_Hora_Geracao are printed,
            // giving 8 and 6 characters.
            u += myArquivo_Data_Geracao.ToString("ddMMyyyy");
            u += myArquivo_Hora_Geracao.ToString("HHmmss");
            u += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6);
            u += Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3);
            u += Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5);
            u += Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20);
            u += Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20);
            u += Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 29);
            // Texto.Remover_Acentos is applied to the whole line at once, after all fields are
            // joined.
            return Texto.Remover_Acentos(u);
        }
    }
}

/*
 * Builds one fixed-width text line for a batch header, with column widths that add up to 240.
 * Callers set the properties, each a plain store with no checks, along with the inherited
 * Controle_Codigo_BB, Controle_Lote and Controle_Registro. They then call ToString, which applies
 * every width, fill character and digit filter in one place and removes accents from the joined
 * result. String fields start empty, so an unset column reaches the width routines as an empty
 * string rather than null. The two DateTime fields start at DateTime.MinValue.
 */
using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// Holds the column values of one header record. Nothing is formatted until ToString is called,
    /// so properties may be set in any order and changed between calls.
    /// </summary>
    internal class clsHeader_Lote_Deposito_Judicial : clsControle
    {

		#region Declarations

		/// <summary>
		/// Written through Pegar_Numero_Largura_Fixa with width 6 and '0' fill. It starts at 0
		/// because int fields default to zero.
		/// </summary>
		private int myArquivo_Numero_Sequencial;
        /// <summary>
        /// Written with width 5 and '0' fill. It also starts at 0 when never set.
        /// </summary>
        private int myArquivo_Desnsidade;

        /// <summary>
        /// Passed to Pegar_Texto_Largura_Fixa with width 9 and a space fill.
        /// </summary>
        private string myCNAB_01 = String.Empty;
        /// <summary>
        /// The enum's integer value, not its name, is written into a 1-character column. The enum
        /// values therefore need to be single digits to match that width.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        private string myEmpresa_Inscricao_Numero = String.Empty;
        private string myEmpresa_Convenio = String.Empty;
        private string myEmpresa_Convenio_Codigo = String.Empty;
        private string myEmpresa_Convenio_Reservado = String.Empty;
        private string myEmpresa_Convenio_Arquivo_Teste = String.Empty;
        /// <summary>
        /// The agency code and the account number go through Texto.Pegar_Numeros before the width
        /// step and are sized to 5 and 12 with '0' fill. The agency DV and account DV are sized as
        /// given.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo = String.Empty;
        private string myEmpresa_CC_Agencia_DV = String.Empty;
        private string myEmpresa_CC_Conta_Numero = String.Empty;
        private string myEmpresa_CC_Conta_DV = String.Empty;
        /// <summary>
        /// Exposed through the Empresa_DV property rather than a property with its own name.
        /// Written right after the account DV in a 1-character column with '0' fill.
        /// </summary>
        private string myEmpresa_CC_DV = String.Empty;
        private string myEmpresa_Nome = String.Empty;
        private string myBanco_Nome = String.Empty;
        private string myCNAB_02 = String.Empty;
        /// <summary>
        /// Defaults to Arquivo_Remessa. Like the inscription type, its integer value fills a
        /// 1-character column.
        /// </summary>
        private clsTipos_Enum.eTipo_Arquivo myArquivo_Codigo = clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa;
        /// <summary>
        /// Only day, month and year are written, as ddMMyyyy. If left at MinValue, the column reads
        /// 01010001.
        /// </summary>
        private DateTime myArquivo_Data_Geracao = DateTime.MinValue;
        /// <summary>
        /// Only hour, minute and second are written, as 24-hour HHmmss. If left at MinValue, the
        /// column reads 000000. The date comes from the separate Arquivo_Data_Geracao field.
        /// </summary>
        private DateTime myArquivo_Hora_Geracao = DateTime.MinValue;
        /// <summary>
        /// Starts as "000", which already fills its 3-character column.
        /// </summary>
        private string myArquivo_Layout = "000";
        private string myReservado_Banco = String.Empty;
        private string myReservado_Empresa = String.Empty;
        private string myBrancos = String.Empty;
        /// <summary>
        /// The last five fields, Brancos through Ocorrencia, take 11, 3, 3, 2 and 10 columns.
        /// Brancos and Identificacao use a space fill; Controle_Vans, Servico and Ocorrencia use
        /// '0'.
        /// </summary>
        private string myIdentificacao = String.Empty;
        private string myControle_Vans = String.Empty;
        private string myServico = String.Empty;
        private string myOcorrencia = String.Empty;
        #endregion 



        public clsHeader_Lote_Deposito_Judicial()
        {
        }



        #region Propriedades

        public string CNAB_01
        {
            get
            {
                return myCNAB_01;
            }
            set
            {
                myCNAB_01 = value;
            }
        }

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

        public string Empresa_Convenio_Codigo
        {
            get
            {
                return myEmpresa_Convenio_Codigo;
            }
            set
            {
                myEmpresa_Convenio_Codigo = value;
            }
        }

        public string Empresa_Convenio_Reservado
        {
            get
            {
                return myEmpresa_Convenio_Reservado;
            }
            set
            {
                myEmpresa_Convenio_Reservado = value;
            }
        }

        public string Empresa_Convenio_Arquivo_Teste
        {
            get
            {
                return myEmpresa_Convenio_Arquivo_Teste;
            }
            set
            {
                myEmpresa_Convenio_Arquivo_Teste = value;
            }
        }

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

        /// <summary>
        /// Named Empresa_DV, but it reads and writes myEmpresa_CC_DV.
        /// </summary>
        public string Empresa_DV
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

        public string CNAB_02
        {
            get
            {
                return myCNAB_02;
            }
            set
            {
                myCNAB_02 = value;
            }
        }

        public clsTipos_Enum.eTipo_Arquivo Arquivo_Codigo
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
        /// Any time-of-day part of this value is ignored when the line is built.
        /// </summary>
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
        /// Any date part of this value is ignored; only the time of day is written.
        /// </summary>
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

        public string Brancos
        {
            get
            {
                return myBrancos;
            }
            set
            {
                myBrancos = value;
            }
        }

        public string Identificacao
        {
            get
            {
                return myIdentificacao;
            }
            set
            {
                myIdentificacao = value;
            }
        }

        public string Controle_Vans
        {
            get
            {
                return myControle_Vans;
            }
            set
            {
                myControle_Vans = value;
            }
        }

        public string Servico
        {
            get
            {
                return myServico;
            }
            set
            {
                myServico = value;
            }
        }

        public string Ocorrencia
        {
            get
            {
                return myOcorrencia;
            }
            set
            {
                myOcorrencia = value;
            }
        }


        #endregion 



        #region Metodos

        /// <summary>
        /// Joins the columns in layout order and runs Texto.Remover_Acentos once over the whole
        /// line. The widths are 3+4+1+9+1+14+9+4+5+2+5+1+12+1+1+30+30+10+1 = 143. The date and time
        /// add 8 and 6, fixed by their format strings. Then 6+3+5+20+20+11+3+3+2+10 = 83 follow,
        /// for 240 in all. Changing any width or the order shifts every later column.
        /// </summary>
        public override string ToString()
        {
            // Controle_Lote and the two int fields go through Pegar_Numero_Largura_Fixa with '0'
            // fill. Every other column except the date and time goes through
            // Pegar_Texto_Largura_Fixa, some with no fill character passed.
            return Texto.Remover_Acentos(
				Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3) +
				Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0') +
				Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1) +
				Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1) +
				Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
				Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 9, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
				Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo, 4, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
				Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado, 5, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
				Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1, '0') +
				Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
				Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1, '0') +
				Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0') +
				Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(((int)myArquivo_Codigo).ToString(), 1) +
				myArquivo_Data_Geracao.ToString("ddMMyyyy") +
				myArquivo_Hora_Geracao.ToString("HHmmss") +
				Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6, '0') +
				Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3, ' ') +
				Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5, '0') +
				Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(myBrancos, 11, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(myIdentificacao, 3, ' ') +
				Texto.Pegar_Texto_Largura_Fixa(myControle_Vans, 3, '0') +
				Texto.Pegar_Texto_Largura_Fixa(myServico, 2, '0') +
				Texto.Pegar_Texto_Largura_Fixa(myOcorrencia, 10, '0'));
		}




		#endregion 



	}
}

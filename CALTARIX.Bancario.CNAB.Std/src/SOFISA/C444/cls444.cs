/*
 * Builds the fixed-width text lines of a bank collection remittance file, and holds the parts of a
 * return file. Each record class keeps its values in private backing fields behind plain
 * properties. Its ToString fits every field to a set width with the CALTARIX text helpers, strips
 * special characters from free text and keeps only digits in document numbers, postal codes and
 * keys. Accents are then removed from the whole joined line. clsRemessa_Titulo bundles one
 * transaction, Sacador and message record, and clsRetorno_Cnab bundles a return header, its
 * transactions and trailer. Nothing here numbers lines, so callers must set each record's
 * Numero_Sequencial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALTARIX;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
	/// <summary>
	/// Message record whose type code defaults to "2". It carries five free-text lines of 69
	/// columns each, and special characters are removed from each line before it is fitted.
	/// </summary>
	public class clsRemessa_Registro_Mensagem
	{
		private string myCodigo_Registro = "2";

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

		/// <summary>
		/// Private and never reassigned, so the second column of this record is always "0".
		/// </summary>
		private string myZero = "0";
		private string myMensagem_1 = string.Empty;

		public string Mensagem_1
		{
			get
			{
				return myMensagem_1;
			}
			set
			{
				myMensagem_1 = value;
			}
		}

		private string myMensagem_2 = string.Empty;

		public string Mensagem_2
		{
			get
			{
				return myMensagem_2;
			}
			set
			{
				myMensagem_2 = value;
			}
		}

		private string myMensagem_3 = string.Empty;

		public string Mensagem_3
		{
			get
			{
				return myMensagem_3;
			}
			set
			{
				myMensagem_3 = value;
			}
		}

		private string myMensagem_4 = string.Empty;

		public string Mensagem_4
		{
			get
			{
				return myMensagem_4;
			}
			set
			{
				myMensagem_4 = value;
			}
		}

		private string myMensagem_5 = string.Empty;

		public string Mensagem_5
		{
			get
			{
				return myMensagem_5;
			}
			set
			{
				myMensagem_5 = value;
			}
		}

		/// <summary>
		/// Never assigned after construction, so ToString always writes 47 blank filler columns
		/// before the sequence number.
		/// </summary>
		private string myCNAB_01 = string.Empty;
		/// <summary>
		/// Defaults to 0. The caller must set this line's position in the file; it is written in 6
		/// columns with no decimal places.
		/// </summary>
		private int myNumero_Sequencial = 0;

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

        public clsRemessa_Registro_Mensagem()
		{
		}

		/// <summary>
		/// Fields are appended in layout order, so inserting or resizing one shifts every later
		/// column. Accent removal runs once on the joined line rather than on each field.
		/// </summary>
		public override string ToString()
		{
			return (myCodigo_Registro.Pegar_Texto_Largura_Fixa(1)
			+ myZero.Pegar_Texto_Largura_Fixa(1, '0')
			+ myMensagem_1.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(69, ' ')
			+ myMensagem_2.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(69, ' ')
			+ myMensagem_3.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(69, ' ')
			+ myMensagem_4.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(69, ' ')
			+ myMensagem_5.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(69, ' ')
			+ myCNAB_01.Pegar_Texto_Largura_Fixa(47, ' ')
			+ ((decimal)myNumero_Sequencial).Pegar_Numero_Largura_Fixa(0, 6)).Remover_Acentos();
		}
	}
}
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
	/// <summary>
	/// Sacador record, type code "5", with its own document number and address block.
	/// </summary>
	public class clsRemessa_Registro_Sacador
	{
		private string myCodigo_Registro = "5";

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

		/// <summary>
		/// Never assigned, so it always writes 120 blank columns between the record code and the
		/// document type.
		/// </summary>
		private string myCNAB_01 = string.Empty;
		/// <summary>
		/// Written as the enum's underlying number in two digits; for example, an underlying value
		/// of 2 becomes "02".
		/// </summary>
		private clsTipos_Enum.eTipo_Inscricao_Pessoa myInscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pessoa.CNPJ;

		public clsTipos_Enum.eTipo_Inscricao_Pessoa Inscricao_Tipo
		{
			get
			{
				return myInscricao_Tipo;
			}
			set
			{
				myInscricao_Tipo = value;
			}
		}

		private string myInscricao_Numero = string.Empty;

		public string Inscricao_Numero
		{
			get
			{
				return myInscricao_Numero;
			}
			set
			{
				myInscricao_Numero = value;
			}
		}

		private string myLogradouro = string.Empty;

		public string Logradouro
		{
			get
			{
				return myLogradouro;
			}
			set
			{
				myLogradouro = value;
			}
		}

		private string myBairro = string.Empty;

		public string Bairro
		{
			get
			{
				return myBairro;
			}
			set
			{
				myBairro = value;
			}
		}

		private string myCEP = string.Empty;

		public string CEP
		{
			get
			{
				return myCEP;
			}
			set
			{
				myCEP = value;
			}
		}

		private string myCidade = string.Empty;

		public string Cidade
		{
			get
			{
				return myCidade;
			}
			set
			{
				myCidade = value;
			}
		}

		private string myEstado = string.Empty;

		public string Estado
		{
			get
			{
				return myEstado;
			}
			set
			{
				myEstado = value;
			}
		}

		/// <summary>
		/// Never assigned, so it always writes 180 blank columns before the sequence number.
		/// </summary>
		private string myCNAB_02 = string.Empty;
		private int myNumero_Sequencial = 0;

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

        public clsRemessa_Registro_Sacador()
		{
		}

		/// <summary>
		/// Inscricao_Numero and CEP keep only their digits and are then filled with '0' to 14 and 8
		/// columns using the Esquerda option. For example, "12345-678" becomes "12345678". Estado
		/// is fitted to 2 columns without any cleaning.
		/// </summary>
		public override string ToString()
		{
			return (myCodigo_Registro.Pegar_Texto_Largura_Fixa(1)
			+ myCNAB_01.Pegar_Texto_Largura_Fixa(120, ' ')
			+ ((int)myInscricao_Tipo).ToString("00").Pegar_Texto_Largura_Fixa(2)
			+ myInscricao_Numero.Pegar_Numeros().Pegar_Texto_Largura_Fixa (14, '0',CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
			+ myLogradouro.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(40, ' ')
			+ myBairro.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(12, ' ')
			+ myCEP.Pegar_Numeros().Pegar_Texto_Largura_Fixa(8, '0',CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda)
			+ myCidade.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(15, ' ')
			+ myEstado.Pegar_Texto_Largura_Fixa(2, ' ')
			+ myCNAB_02.Pegar_Texto_Largura_Fixa(180, ' ')
			+ ((decimal)myNumero_Sequencial).Pegar_Numero_Largura_Fixa(0, 6)).Remover_Acentos();
		}
	}
}
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
	/// <summary>
	/// Transaction record, type code "1", holding one title's amounts, dates, instructions and
	/// Sacado data. ToString must produce exactly 444 characters.
	/// </summary>
	public class clsRemessa_Registro_Transacao
	{
		private string myCodigo_Registro = "1";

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

		/// <summary>
		/// Written first as a two-digit number, ahead of the 14-digit Inscricao_Numero.
		/// </summary>
		private clsTipos_Enum.eTipo_Inscricao_Transacao myInscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Transacao.CNPJ_Cedente;

		public clsTipos_Enum.eTipo_Inscricao_Transacao Inscricao_Tipo
		{
			get
			{
				return myInscricao_Tipo;
			}
			set
			{
				myInscricao_Tipo = value;
			}
		}

		private string myInscricao_Numero = string.Empty;

		public string Inscricao_Numero
		{
			get
			{
				return myInscricao_Numero;
			}
			set
			{
				myInscricao_Numero = value;
			}
		}

		private string myEmpresa_Codigo = string.Empty;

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

		private string myUso_Empresa = string.Empty;

		public string Uso_Empresa
		{
			get
			{
				return myUso_Empresa;
			}
			set
			{
				myUso_Empresa = value;
			}
		}

		/// <summary>
		/// Used only when Carteira is Cobranca_Expressa_Sofisa. For any other Carteira, ToString
		/// writes zeros in its place.
		/// </summary>
		private string myNosso_Numero = string.Empty;

		public string Nosso_Numero
		{
			get
			{
				return myNosso_Numero;
			}
			set
			{
				myNosso_Numero = value;
			}
		}

		private string myNosso_Numero_Banco_Correspondente = string.Empty;

		public string Nosso_Numero_Banco_Correspondente
		{
			get
			{
				return myNosso_Numero_Banco_Correspondente;
			}
			set
			{
				myNosso_Numero_Banco_Correspondente = value;
			}
		}

		/// <summary>
		/// Both fields are private and never set, so they always write 3 and 2 blank columns
		/// respectively.
		/// </summary>
		private string myCarteira_no_Correspondente = string.Empty;
		private string myUso_Banco = string.Empty;
		/// <summary>
		/// Besides its own one-column code, this value decides how many decimal places
		/// Multa_Valor_Taxa is written with.
		/// </summary>
		private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.Sem_Multa;

		public clsTipos_Enum.eCodigo_Multa Multa_Codigo
		{
			get
			{
				return myMulta_Codigo;
			}
			set
			{
				myMulta_Codigo = value;
			}
		}

		private decimal myMulta_Valor_Taxa = 0m;

		public decimal Multa_Valor_Taxa
		{
			get
			{
				return myMulta_Valor_Taxa;
			}
			set
			{
				myMulta_Valor_Taxa = value;
			}
		}

		private int myMulta_Numero_Dias = 0;

		public int Multa_Numero_Dias
		{
			get
			{
				return myMulta_Numero_Dias;
			}
			set
			{
				myMulta_Numero_Dias = value;
			}
		}

		private clsTipos_Enum.eCodigo_Carteira myCarteira = clsTipos_Enum.eCodigo_Carteira.Cobranca_Normal_Emissao_Banco;

		public clsTipos_Enum.eCodigo_Carteira Carteira
		{
			get
			{
				return myCarteira;
			}
			set
			{
				myCarteira = value;
			}
		}

		private clsTipos_Enum.eCodigo_Ocorrencia_Remessa myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia_Remessa.Remessa;

		public clsTipos_Enum.eCodigo_Ocorrencia_Remessa Codigo_Ocorrencia
		{
			get
			{
				return myCodigo_Ocorrencia;
			}
			set
			{
				myCodigo_Ocorrencia = value;
			}
		}

		private string mySeu_Numero = string.Empty;

		public string Seu_Numero
		{
			get
			{
				return mySeu_Numero;
			}
			set
			{
				mySeu_Numero = value;
			}
		}

		/// <summary>
		/// ToString formats this as ddMMyy without checking for an unset value, so
		/// DateTime.MinValue is written as "010101".
		/// </summary>
		private DateTime myVencimento = DateTime.MinValue;

		public DateTime Vencimento
		{
			get
			{
				return myVencimento;
			}
			set
			{
				myVencimento = value;
			}
		}

		private decimal myValor_Titulo = 0m;

		public decimal Valor_Titulo
		{
			get
			{
				return myValor_Titulo;
			}
			set
			{
				myValor_Titulo = value;
			}
		}

		/// <summary>
		/// Default "637", written in 3 columns with '0' fill.
		/// </summary>
		private string myBanco_Codigo = "637";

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

		private string myAgencia_Cobradora = string.Empty;

		public string Agencia_Cobradora
		{
			get
			{
				return myAgencia_Cobradora;
			}
			set
			{
				myAgencia_Cobradora = value;
			}
		}

		/// <summary>
		/// Single check column, defaulting to "0".
		/// </summary>
		private string myAgencia_Cobradora_DAC = "0";

		public string Agencia_Cobradora_DAC
		{
			get
			{
				return myAgencia_Cobradora_DAC;
			}
			set
			{
				myAgencia_Cobradora_DAC = value;
			}
		}

		private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata;

		public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
		{
			get
			{
				return myEspecie_Titulo;
			}
			set
			{
				myEspecie_Titulo = value;
			}
		}

		/// <summary>
		/// Only Nao is written as "N"; every other value is written as "A".
		/// </summary>
		private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Nao;

		public clsTipos_Enum.eIdentificacao_Titulo Aceite
		{
			get
			{
				return myAceite;
			}
			set
			{
				myAceite = value;
			}
		}

		private DateTime myData_Emissao = DateTime.MinValue;

		public DateTime Data_Emissao
		{
			get
			{
				return myData_Emissao;
			}
			set
			{
				myData_Emissao = value;
			}
		}

		private string myInstrucao_1 = "00";

		public string Instrucao_1
		{
			get
			{
				return myInstrucao_1;
			}
			set
			{
				myInstrucao_1 = value;
			}
		}

		private string myInstrucao_2 = "00";

		public string Instrucao_2
		{
			get
			{
				return myInstrucao_2;
			}
			set
			{
				myInstrucao_2 = value;
			}
		}

		private decimal myJuros_1_Dia = 0m;

		public decimal Juros_1_Dia
		{
			get
			{
				return myJuros_1_Dia;
			}
			set
			{
				myJuros_1_Dia = value;
			}
		}

		/// <summary>
		/// DateTime.MinValue means no discount date, and ToString writes it as "000000".
		/// </summary>
		private DateTime myDesconto_Ate = DateTime.MinValue;

		public DateTime Desconto_Ate
		{
			get
			{
				return myDesconto_Ate;
			}
			set
			{
				myDesconto_Ate = value;
			}
		}

		private decimal myValor_Desconto = 0m;

		public decimal Valor_Desconto
		{
			get
			{
				return myValor_Desconto;
			}
			set
			{
				myValor_Desconto = value;
			}
		}

		private decimal myValor_IOF = 0m;

		public decimal Valor_IOF
		{
			get
			{
				return myValor_IOF;
			}
			set
			{
				myValor_IOF = value;
			}
		}

		private decimal myValor_Abatimento = 0m;

		public decimal Valor_Abatimento
		{
			get
			{
				return myValor_Abatimento;
			}
			set
			{
				myValor_Abatimento = value;
			}
		}

		private clsTipos_Enum.eTipo_Inscricao_Pessoa mySacado_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pessoa.CNPJ;

		public clsTipos_Enum.eTipo_Inscricao_Pessoa Sacado_Inscricao_Tipo
		{
			get
			{
				return mySacado_Inscricao_Tipo;
			}
			set
			{
				mySacado_Inscricao_Tipo = value;
			}
		}

		private string mySacado_Inscricao_Numero = string.Empty;

		public string Sacado_Inscricao_Numero
		{
			get
			{
				return mySacado_Inscricao_Numero;
			}
			set
			{
				mySacado_Inscricao_Numero = value;
			}
		}

		private string mySacado_Nome = string.Empty;

		public string Sacado_Nome
		{
			get
			{
				return mySacado_Nome;
			}
			set
			{
				mySacado_Nome = value;
			}
		}

		/// <summary>
		/// Never assigned, so it always writes 10 blanks between Sacado_Nome and Sacado_Logradouro.
		/// </summary>
		private string myCNAB_01 = string.Empty;
		private string mySacado_Logradouro = string.Empty;

		public string Sacado_Logradouro
		{
			get
			{
				return mySacado_Logradouro;
			}
			set
			{
				mySacado_Logradouro = value;
			}
		}

		private string mySacado_Bairro = string.Empty;

		public string Sacado_Bairro
		{
			get
			{
				return mySacado_Bairro;
			}
			set
			{
				mySacado_Bairro = value;
			}
		}

		private string mySacado_CEP = string.Empty;

		public string Sacado_CEP
		{
			get
			{
				return mySacado_CEP;
			}
			set
			{
				mySacado_CEP = value;
			}
		}

		private string mySacado_Cidade = string.Empty;

		public string Sacado_Cidade
		{
			get
			{
				return mySacado_Cidade;
			}
			set
			{
				mySacado_Cidade = value;
			}
		}

		private string mySacado_Estado = string.Empty;

		public string Sacado_Estado
		{
			get
			{
				return mySacado_Estado;
			}
			set
			{
				mySacado_Estado = value;
			}
		}

		private string mySacador_Avalista = string.Empty;

		public string Sacador_Avalista
		{
			get
			{
				return mySacador_Avalista;
			}
			set
			{
				mySacador_Avalista = value;
			}
		}

		/// <summary>
		/// Never assigned, so they always write 4 and 6 blank columns before Prazo_Protesto.
		/// </summary>
		private string myCNAB_02 = string.Empty;
		private string myCNAB_03 = string.Empty;
		private int myPrazo_Protesto = 0;

		public int Prazo_Protesto
		{
			get
			{
				return myPrazo_Protesto;
			}
			set
			{
				myPrazo_Protesto = value;
			}
		}

		private clsTipos_Enum.eCodigo_Moeda myMoeda = clsTipos_Enum.eCodigo_Moeda.Moeda_Corrente_Nacional;

		public clsTipos_Enum.eCodigo_Moeda Moeda
		{
			get
			{
				return myMoeda;
			}
			set
			{
				myMoeda = value;
			}
		}

		private int myNumero_Sequencial = 0;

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

		/// <summary>
		/// Only its digits are kept, filled with '0' to 44 columns. It is the last field of the
		/// line.
		/// </summary>
		private string myChave_NFe = string.Empty;

		public string Chave_NFe
		{
			get
			{
				return myChave_NFe;
			}
			set
			{
				myChave_NFe = value;
			}
		}

        public clsRemessa_Registro_Transacao()
		{
		}

		/// <summary>
		/// Appends each field in layout order. The widths used below add up to 444, which the
		/// length check at the end enforces, so any width change must be offset elsewhere or
		/// ToString will throw.
		/// </summary>
		public override string ToString()
		{
			string c = "";

			c = c + myCodigo_Registro.Pegar_Texto_Largura_Fixa(1);
			c = c + ((int)myInscricao_Tipo).ToString("00").Pegar_Texto_Largura_Fixa(2);
			c = c + myInscricao_Numero.Pegar_Numeros().Pegar_Texto_Largura_Fixa(14, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			c = c + myEmpresa_Codigo.Pegar_Texto_Largura_Fixa(20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			c = c + myUso_Empresa.Pegar_Texto_Largura_Fixa(25, ' ');


			// The 11 Nosso_Numero columns carry digits only for this Carteira.
			if(myCarteira == clsTipos_Enum.eCodigo_Carteira.Cobranca_Expressa_Sofisa)
			{
				c = c + myNosso_Numero.Pegar_Numeros().Pegar_Texto_Largura_Fixa(11, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			}
			else
			{
				// Fitting an empty string with '0' yields eleven zeros.
				c = c + string.Empty.Pegar_Texto_Largura_Fixa(11,'0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			}

			c = c + myNosso_Numero_Banco_Correspondente.Pegar_Texto_Largura_Fixa(13, ' ');
			c = c + myCarteira_no_Correspondente.Pegar_Texto_Largura_Fixa(3, ' ');
			// The enum number is written without a format string into a single column.
			c = c + ((int)myMulta_Codigo).ToString().Pegar_Texto_Largura_Fixa(1);
			// Percentual uses 4 decimal places and any other code uses 2, both within 13 columns.
			c = c + myMulta_Valor_Taxa.Pegar_Numero_Largura_Fixa(myMulta_Codigo == clsTipos_Enum.eCodigo_Multa.Percentual ? 4 : 2, 13);
			c = c + ((decimal)myMulta_Numero_Dias).Pegar_Numero_Largura_Fixa(0, 2);
			c = c + myUso_Banco.Pegar_Texto_Largura_Fixa(2, ' ');
			c = c + ((int)myCarteira).ToString().Pegar_Texto_Largura_Fixa(1);
			c = c + ((int)myCodigo_Ocorrencia).ToString("00").Pegar_Texto_Largura_Fixa(2);
			// A null Seu_Numero is treated as empty, so the Substring below cannot fail.
			string z = mySeu_Numero ?? string.Empty;
			// Keeps at most the last 10 characters. For example, "NF0012345678" (12 characters)
			// becomes "0012345678", while "123" stays "123" and is then filled with '0' to 10
			// columns.
			z = z.Substring(Math.Max(0, z.Length - 10));
			c = c + z.Pegar_Texto_Largura_Fixa(10, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			// Due date as day, month, two-digit year; an unset value prints "010101".
			c = c + myVencimento.ToString("ddMMyy");
			c = c + myValor_Titulo.Pegar_Numero_Largura_Fixa(2, 13);
			c = c + myBanco_Codigo.Pegar_Texto_Largura_Fixa(3, '0');
			c = c + myAgencia_Cobradora.Pegar_Texto_Largura_Fixa(4, '0');
			c = c + myAgencia_Cobradora_DAC.Pegar_Texto_Largura_Fixa(1, '0');
			c = c + ((int)myEspecie_Titulo).ToString("00").Pegar_Texto_Largura_Fixa(2);

			// Both sides are cast to int, so the comparison is made on the enum numbers.
			if((int)myAceite == (int)clsTipos_Enum.eIdentificacao_Titulo.Nao)
			{
				c = c + "N";
			}
			else
			{
				c = c + "A";
			}
			
			c = c + myData_Emissao.ToString("ddMMyy");
			c = c + myInstrucao_1.Pegar_Texto_Largura_Fixa (2, '0');
			c = c + myInstrucao_2.Pegar_Texto_Largura_Fixa(2, '0');
			c = c + myJuros_1_Dia.Pegar_Numero_Largura_Fixa(2, 13);

			// The zero filler keeps the 6-column width when no discount date was set.
			if(myDesconto_Ate == DateTime.MinValue)
			{
				c = c + "000000";
			}
			else
			{
				c = c + myDesconto_Ate.ToString("ddMMyy");
			}
			c = c + myValor_Desconto.Pegar_Numero_Largura_Fixa(2, 13);
			c = c + myValor_IOF.Pegar_Numero_Largura_Fixa(2, 13);			
			c = c + myValor_Abatimento.Pegar_Numero_Largura_Fixa(2, 13);
			c = c + ((int)mySacado_Inscricao_Tipo).ToString("00").Pegar_Texto_Largura_Fixa(2);
			c = c + mySacado_Inscricao_Numero.Pegar_Numeros().Pegar_Texto_Largura_Fixa(14, '0',CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			c = c + mySacado_Nome.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(30, ' ');
			c = c + myCNAB_01.Pegar_Texto_Largura_Fixa(10, ' ');
			c = c + mySacado_Logradouro.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(40, ' ');
			c = c + mySacado_Bairro.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(12, ' ');
			c = c + mySacado_CEP.Pegar_Numeros().Pegar_Texto_Largura_Fixa(8, '0',CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			c = c + mySacado_Cidade.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(15, ' ');
			c = c + mySacado_Estado.Pegar_Texto_Largura_Fixa(2, ' ');
			c = c + mySacador_Avalista.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(30, ' ');
			c = c + myCNAB_02.Pegar_Texto_Largura_Fixa(4, ' ');
			c = c + myCNAB_03.Pegar_Texto_Largura_Fixa(6, ' ');
			// Protest term in 2 columns with no decimals. It is followed by the one-column
			// currency code and the 6-column sequence.
			c = c + ((decimal)myPrazo_Protesto).Pegar_Numero_Largura_Fixa(0, 2);
			c = c + ((int)myMoeda).ToString().Pegar_Texto_Largura_Fixa(1);
			c = c + ((decimal)myNumero_Sequencial).Pegar_Numero_Largura_Fixa(0, 6);
			c = c + myChave_NFe.Pegar_Numeros().Pegar_Texto_Largura_Fixa(44, '0',  CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

			// Runs before accent removal, so it measures the line as built. A generic Exception is
			// thrown whose message reports the actual length.
			if(c.Length != 444)
			{
				throw new Exception(string.Format("Tamanho inválido da linha: {0} caracteres", c.Length));
			}
            // Accents are stripped only after the length check has passed.
            return c.Remover_Acentos();
		}
	}
}
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
	/// <summary>
	/// Groups the three remittance records for one title. The constructor creates none of them, so
	/// each property is null until assigned, and this class writes no text itself.
	/// </summary>
	public class clsRemessa_Titulo
	{
		private clsRemessa_Registro_Transacao myRegistro_Transacao;

		public clsRemessa_Registro_Transacao Registro_Transacao
		{
			get
			{
				return myRegistro_Transacao;
			}
			set
			{
				myRegistro_Transacao = value;
			}
		}

		private clsRemessa_Registro_Sacador myRegistro_Sacador;

		public clsRemessa_Registro_Sacador Registro_Sacador
		{
			get
			{
				return myRegistro_Sacador;
			}
			set
			{
				myRegistro_Sacador = value;
			}
		}

		private clsRemessa_Registro_Mensagem myRegistro_Mensagem;

		public clsRemessa_Registro_Mensagem Registro_Mensagem
		{
			get
			{
				return myRegistro_Mensagem;
			}
			set
			{
				myRegistro_Mensagem = value;
			}
		}
        public clsRemessa_Titulo()
        {
        }
    }

}
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
	/// <summary>
	/// File trailer, type code "9". It writes 393 blank columns between the code and the sequence
	/// number, and the caller must set that number.
	/// </summary>
	public class clsRemessa_Trailer_Arquivo
	{
		private string myCodigo_Registro = "9";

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

		private string myCNAB_01 = string.Empty;
		private int myNumero_Sequencial = 0;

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

        public clsRemessa_Trailer_Arquivo()
		{
		}

		public override string ToString()
		{
			return (myCodigo_Registro.Pegar_Texto_Largura_Fixa(1) 
				+ myCNAB_01.Pegar_Texto_Largura_Fixa(393, ' ')
					+ ((decimal)myNumero_Sequencial).Pegar_Numero_Largura_Fixa(0, 6)).Remover_Acentos();
		}
	}
}
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
	/// <summary>
	/// Holds a return file as a header, a list of transactions and a trailer. The list starts
	/// empty, but its setter can replace it with any list or null. Header and trailer stay null
	/// until assigned.
	/// </summary>
	public class clsRetorno_Cnab
	{

		private clsRetorno_Header_Arquivo objHeader_Arquivo;

		public clsRetorno_Header_Arquivo Header_Arquivo
		{
			get
			{
				return objHeader_Arquivo;
			}
			set
			{
				objHeader_Arquivo = value;
			}
		}

		private List<clsRetorno_Registro_Transacao> myTransacoes = new List<clsRetorno_Registro_Transacao>();
		public List<clsRetorno_Registro_Transacao> Transacoes
		{
			get
			{
				return myTransacoes;
			}
			set
			{
				myTransacoes = value;
			}
		}
		private clsRetorno_Trailer_Arquivo objTrailer_Arquivo;

		public clsRetorno_Trailer_Arquivo Trailer_Arquivo
		{
			get
			{
				return objTrailer_Arquivo;
			}
			set
			{
				objTrailer_Arquivo = value;
			}
		}
	}
}
namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
	/// <summary>
	/// Return file header, type code "0". Unlike the remittance records, its sequence number
	/// defaults to 1.
	/// </summary>
	public class clsRetorno_Header_Arquivo
	{
		private string myCodigo_Registro = "0";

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

		/// <summary>
		/// Private with no properties, so these literal values are always written as shown.
		/// </summary>
		private string myCodigo_Retorno = "2";
		private string myLiteral_Retorno = "RETORNO";
		private string myCodigo_Servico = "01";
		private string myLiteral_Servico = "COBRANCA";
		private string myEmpresa_Codigo = string.Empty;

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

		private string myEmpresa_Nome = string.Empty;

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

		private string myBanco_Codigo = "637";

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

		private string myBanco_Nome = "BANCO SOFISA SA";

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

		private DateTime myArquivo_Data_Gravacao = DateTime.MinValue;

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

		/// <summary>
		/// Written as a number with no decimals in 5 columns, followed by the 3-column unit text.
		/// </summary>
		private int myArquivo_Densidade = 1600;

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

		private string myArquivo_Unidade_Densidade = "BPI";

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

		private string myCNAB_01 = string.Empty;
		private string myCNAB_02 = string.Empty;
		private int myArquivo_Numero_Sequencial = 0;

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

		private int myNumero_Sequencial = 1;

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

		/// <summary>
		/// Empresa_Codigo is fitted using the Direita option, and only Empresa_Nome has special
		/// characters removed. An unset Arquivo_Data_Gravacao prints as "010101". Accents are
		/// removed from the whole joined line.
		/// </summary>
		public override string ToString()
		{
			return (myCodigo_Registro.Pegar_Texto_Largura_Fixa(1)
			+ myCodigo_Retorno.Pegar_Texto_Largura_Fixa(1)
			+ myLiteral_Retorno.Pegar_Texto_Largura_Fixa(7)
			+ myCodigo_Servico.Pegar_Texto_Largura_Fixa(2)
			+ myLiteral_Servico.Pegar_Texto_Largura_Fixa(15, ' ')
			+ myEmpresa_Codigo.Pegar_Texto_Largura_Fixa(20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)
			+ myEmpresa_Nome.Remover_Caracter_Especial().Pegar_Texto_Largura_Fixa(30, ' ')
			+ myBanco_Codigo.Pegar_Texto_Largura_Fixa(3, '0')
			+ myBanco_Nome.Pegar_Texto_Largura_Fixa(15, ' ')
			+ myArquivo_Data_Gravacao.ToString("ddMMyy")
			+ ((decimal)myArquivo_Densidade).Pegar_Numero_Largura_Fixa(0, 5)
			+ myArquivo_Unidade_Densidade.Pegar_Texto_Largura_Fixa(3, ' ')
			+ ((decimal)myArquivo_Numero_Sequencial).Pegar_Numero_Largura_Fixa(0, 5)
			+ myCNAB_01.Pegar_Texto_Largura_Fixa(6, ' ')
			+ myCNAB_02.Pegar_Texto_Largura_Fixa(275, ' ')
			+ ((decimal)myNumero_Sequencial).Pegar_Numero_Largura_Fixa(0, 6)).Remover_Acentos();
		}
	}
}

/*
 * Builds one licensing tax fragment as a fixed-width string. It has the same fields and order as
 * the DPVAT fragment, plus Opcao_Retirada after Opcao_Pagamento. Properties only store values;
 * ToString joins the fields, then removes accents from the whole text. No values are validated.
 * Nothing here supplies control, lote or segment-letter columns, since the class does not derive
 * from clsControle.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{

	public class clsSegmento_N7_Licenciamento
	{

		string myReceita = String.Empty;
		int myTipo_Identificacao_Contribuinte = 0;
		int myIdentificacao_Contribuinte = 0;
		string myCodigo_Identificacao_Tributo = String.Empty;
		int myExercicio = 0;
		int myRenavan = 0;
		string myUF = String.Empty;
		int myCodigo_Municipio = 0;
		string myPlaca_Veiculo = String.Empty;
		string myOpcao_Pagamento = String.Empty;
		/// <summary>
		/// This is the only field this class adds to the DPVAT field set. It is written as a single
		/// column directly after the payment option.
		/// </summary>
		string myOpcao_Retirada = String.Empty;
		int myNovo_Renavan = 0;
		string myCNAB = String.Empty;

		public clsSegmento_N7_Licenciamento() { }

		public string Receita
		{
			get { return myReceita; }
			set { myReceita = value; }
		}

		public int Tipo_Identificacao_Contribuinte
		{
			get { return myTipo_Identificacao_Contribuinte; }
			set { myTipo_Identificacao_Contribuinte = value; }
		}

		public int Identificacao_Contribuinte
		{
			get { return myIdentificacao_Contribuinte; }
			set { myIdentificacao_Contribuinte = value; }
		}

		public string Codigo_Identificacao_Tributo
		{
			get { return myCodigo_Identificacao_Tributo; }
			set { myCodigo_Identificacao_Tributo = value; }
		}

		public int Exercicio
		{
			get { return myExercicio; }
			set { myExercicio = value; }
		}

		public int Renavan
		{
			get { return myRenavan; }
			set { myRenavan = value; }
		}

		public string UF
		{
			get { return myUF; }
			set { myUF = value; }
		}

		public int Codigo_Municipio
		{
			get { return myCodigo_Municipio; }
			set { myCodigo_Municipio = value; }
		}

		public string Placa_Veiculo
		{
			get { return myPlaca_Veiculo; }
			set { myPlaca_Veiculo = value; }
		}

		public string Opcao_Pagamento
		{
			get { return myOpcao_Pagamento; }
			set { myOpcao_Pagamento = value; }
		}

		public string Opcao_Retirada
		{
			get { return myOpcao_Retirada; }
			set { myOpcao_Retirada = value; }
		}

		public int Novo_Renavan
		{
			get { return myNovo_Renavan; }
			set { myNovo_Renavan = value; }
		}

		public string CNAB
		{
			get { return myCNAB; }
			set { myCNAB = value; }
		}

		/// <summary>
		/// Widths here are 6, 2, 14, 2, 4, 9, 2, 5, 7, 1, 1, 12 and 54, which add up to 119
		/// columns, the same total as the DPVAT fragment.
		/// </summary>
		public override string ToString()
		{
			String str = "";
			str += Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Numero_Largura_Fixa(myTipo_Identificacao_Contribuinte, 0, 2, '0');
			str += Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Tributo, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Numero_Largura_Fixa(myExercicio, 0, 4, '0');
			str += Texto.Pegar_Numero_Largura_Fixa(myRenavan, 0, 9, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(myUF, 2);
			str += Texto.Pegar_Numero_Largura_Fixa(myCodigo_Municipio, 0, 5, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(myPlaca_Veiculo, 7);
			str += Texto.Pegar_Texto_Largura_Fixa(myOpcao_Pagamento, 1);
			// The extra one-column withdrawal option is balanced by the trailing CNAB filler below
			// being 54 wide instead of 55. Widening either field without shrinking the other
			// changes the fragment's total length.
			str += Texto.Pegar_Texto_Largura_Fixa(myOpcao_Retirada, 1);
			str += Texto.Pegar_Numero_Largura_Fixa(myNovo_Renavan, 0, 12, '0');
			// The CNAB filler is space-filled on the Direita side and closes the fragment.
			str += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 54, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

			// Accents are removed from the assembled text as a whole.
			return Texto.Remover_Acentos(str);
		}

	}

}

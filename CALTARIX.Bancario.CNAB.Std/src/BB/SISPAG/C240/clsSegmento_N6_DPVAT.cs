/*
 * Builds one DPVAT tax fragment as a fixed-width string. Callers fill the properties in any order,
 * since they only store values. ToString then joins the fields left to right and strips accents
 * from the whole text. The result has no bank, lote, record-number or segment-letter columns,
 * unlike the segment classes that derive from clsControle. No value is checked or range-limited
 * before it is written.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{

	public class clsSegmento_N6_DPVAT
	{

		/// <summary>
		/// Every field starts as an empty string or zero, so an instance whose properties are never
		/// set still produces every column of the fragment.
		/// </summary>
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
		int myNovo_Renavan = 0;
		string myCNAB = String.Empty;

		public clsSegmento_N6_DPVAT() { }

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
		/// Fields go out in declaration order with widths 6, 2, 14, 2, 4, 9, 2, 5, 7, 1, 12 and 55,
		/// which add up to 119 columns. Integer values use the number helper with '0' fill and 0 as
		/// its second argument. Text values use the text helper, some with space fill on the
		/// Direita side.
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
			// UF, vehicle plate and payment option pass only a width to the text helper, so fill
			// character and side are left to that helper's defaults.
			str += Texto.Pegar_Texto_Largura_Fixa(myUF, 2);
			str += Texto.Pegar_Numero_Largura_Fixa(myCodigo_Municipio, 0, 5, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(myPlaca_Veiculo, 7);
			str += Texto.Pegar_Texto_Largura_Fixa(myOpcao_Pagamento, 1);
			str += Texto.Pegar_Numero_Largura_Fixa(myNovo_Renavan, 0, 12, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 55, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

			// Accent removal runs once over the joined string, not field by field, so it also
			// touches the numeric columns built above.
			return Texto.Remover_Acentos(str);
		}

	}

}

/*
 * Writes segment Z as one 240-column line. It holds the inherited clsControle columns, the record
 * number and segment letter, then a 64-column authentication, a 25-column bank control field, 127
 * reserved columns and 10 occurrence columns. ToString reads every value at call time and removes
 * accents from the result.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{

	public class clsSegmento_Z : clsControle
	{

		/// <summary>
		/// These fields are public as well as wrapped by properties, so callers can change them
		/// either directly or through the properties, and both routes reach the same storage.
		/// </summary>
		public const String myServico_Segmento = "Z";
		public int myServico_Registro_Lote = 1;
		public string myAutenticacao = String.Empty;
		public string myControle_Bancario = String.Empty;
		public string myReservado = String.Empty;
		public string myOcorrencias = String.Empty;

		public clsSegmento_Z() { }

		public int Servico_Registro_Lote
		{
			get { return myServico_Registro_Lote; }
			set { myServico_Registro_Lote = value; }
		}

		public String Servico_Segmento
		{
			get { return myServico_Segmento; }
		}

		public string Autenticacao
		{
			get { return myAutenticacao; }
			set { myAutenticacao = value; }
		}

		public string Controle_Bancario
		{
			get { return myControle_Bancario; }
			set { myControle_Bancario = value; }
		}

		public string Reservado
		{
			get { return myReservado; }
			set { myReservado = value; }
		}

		public string Ocorrencias
		{
			get { return myOcorrencias; }
			set { myOcorrencias = value; }
		}

		public override string ToString()
		{
			String str = "";

			str += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
			str += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
			// Only this segment passes the Esquerda side explicitly for the 5-column record
			// number; segments O and W leave the side to the helper's default.
			str += Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
			str += Texto.Pegar_Texto_Largura_Fixa(Servico_Segmento, 1);
			// The widths are 3, 4, 1, 5, 1, 64, 25, 127 and 10, which add up to 240.
			str += Texto.Pegar_Texto_Largura_Fixa(myAutenticacao, 64, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Texto_Largura_Fixa(myControle_Bancario, 25, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Texto_Largura_Fixa(myReservado, 127, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

			return Texto.Remover_Acentos(str);
		}

	}

}

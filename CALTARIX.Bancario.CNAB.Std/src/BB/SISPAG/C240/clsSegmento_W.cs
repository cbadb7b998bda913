/*
 * Writes segment W as one 240-column line. It starts with the inherited clsControle columns, then
 * the record number and segment letter. Next come a one-digit complement number, a one-column
 * selector and two 80-column free-text lines. A third block follows: the constant "01" and a
 * 50-column tax complement. The line ends with 2 reserved columns and 10 occurrence columns.
 * ToString reads all values when called and removes accents from the finished line.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{

	public class clsSegmento_W : clsControle
	{

		const String myServico_Segmento = "W";
		/// <summary>
		/// The record number defaults to 1 and is written as 5 '0'-filled columns.
		/// </summary>
		int myServico_Registro_Lote = 1;
		int myComplemento_Registro = 0;
		string myIdentifica_Infos_1_2 = String.Empty;
		string myInfo_Complementar_1 = String.Empty;
		string myInfo_Complementar_2 = String.Empty;
		/// <summary>
		/// The identifier is a constant with a read-only property, so every W line writes "01" in
		/// this position.
		/// </summary>
		const string myInfo_Complementar_3_Identificacao_Tributo = "01";
		string myInfo_Complementar_3_Complemento_Tributo = String.Empty;
		string myReservado = String.Empty;
		string myOcorrencias = String.Empty;

		public clsSegmento_W() : base() { }

		public int Servico_Numero_Registro
		{
			get { return myServico_Registro_Lote; }
			set { myServico_Registro_Lote = value; }
		}

		public String Servico_Segmento
		{
			get { return myServico_Segmento; }
		}

		public int Complemento_Registro
		{
			get { return myComplemento_Registro; }
			set { myComplemento_Registro = value; }
		}

		public string Identifica_Infos_1_2
		{
			get { return myIdentifica_Infos_1_2; }
			set { myIdentifica_Infos_1_2 = value; }
		}

		public string Info_Complementar_1
		{
			get { return myInfo_Complementar_1; }
			set { myInfo_Complementar_1 = value; }
		}

		public string Info_Complementar_2
		{
			get { return myInfo_Complementar_2; }
			set { myInfo_Complementar_2 = value; }
		}

		public string Info_Complementar_3_Identificacao_Tributo
		{
			get { return myInfo_Complementar_3_Identificacao_Tributo; }
		}

		public string Info_Complementar_3_Complemento_Tributo
		{
			get { return myInfo_Complementar_3_Complemento_Tributo; }
			set { myInfo_Complementar_3_Complemento_Tributo = value; }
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

			// The widths are 3, 4, 1, 5, 1, 1, 1, 80, 80, 2, 50, 2 and 10, which add up to 240.
			str += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3);
			str += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
			str += Texto.Pegar_Texto_Largura_Fixa(myServico_Registro_Lote.ToString(), 5, '0');
			str += Texto.Pegar_Texto_Largura_Fixa(Servico_Segmento, 1);
			// The complement number is written through the number helper over one column, with no
			// fill-character argument.
			str += Texto.Pegar_Numero_Largura_Fixa(myComplemento_Registro, 0, 1);
			str += Texto.Pegar_Texto_Largura_Fixa(myIdentifica_Infos_1_2, 1);
			// Both 80-column text blocks are space-filled on the Direita side.
			str += Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementar_1, 80, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementar_2, 80, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementar_3_Identificacao_Tributo, 2);
			// The 50-column tax complement follows the fixed "01" identifier; a segment W1
			// fragment can be supplied here as text.
			str += Texto.Pegar_Texto_Largura_Fixa(myInfo_Complementar_3_Complemento_Tributo, 50, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			// The two reserved columns come from a settable property rather than a constant, so
			// whatever the caller stores there is written.
			str += Texto.Pegar_Texto_Largura_Fixa(myReservado, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			// Ocorrencias closes the line in 10 columns.
			str += Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

			return Texto.Remover_Acentos(str);
		}

	}

}

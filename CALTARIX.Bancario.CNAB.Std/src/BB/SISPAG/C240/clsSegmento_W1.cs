/*
 * Builds one W1 tax fragment: the constant "01", a tax revenue code, contributor type and
 * identification, an FGTS identifier, and a seal with its check digit. The properties only store
 * values. ToString joins them and removes accents. Every field except Reservado is given a fixed
 * width. The class does not derive from clsControle, so no control prefix is written.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{

	public class clsSegmento_W1
	{

		/// <summary>
		/// This constant is exposed read-only, so every W1 fragment starts with "01".
		/// </summary>
		const string myIdentificador_Tributo = "01";
		/// <summary>
		/// This field has no initializer, so an unset instance holds 0, which names no member of
		/// eCodigo_Receita_Tributo.
		/// </summary>
		clsTipos_Enum.eCodigo_Receita_Tributo myCodigo_Receita_Tributo;
		string myTipo_Identificacao_Contribuinte = String.Empty;
		string myIdentificacao_Contribuinte = String.Empty;
		string myIdentificador_FGTS = String.Empty;
		string myLacre_Conectividade_Social = String.Empty;
		string myDigito_Lacre_Conectividade_Social = String.Empty;
		string myReservado = String.Empty;

		public clsSegmento_W1() { }

		public string Identificador_Tributo
		{
			get { return myIdentificador_Tributo; }
		}

		public clsTipos_Enum.eCodigo_Receita_Tributo Codigo_Receita_Tributo
		{
			get { return myCodigo_Receita_Tributo; }
			set { myCodigo_Receita_Tributo = value; }
		}

		public string Tipo_Identificacao_Contribuinte
		{
			get { return myTipo_Identificacao_Contribuinte; }
			set { myTipo_Identificacao_Contribuinte = value; }
		}

		public string Identificacao_Contribuinte
		{
			get { return myIdentificacao_Contribuinte; }
			set { myIdentificacao_Contribuinte = value; }
		}

		public string Identificador_FGTS
		{
			get { return myIdentificador_FGTS; }
			set { myIdentificador_FGTS = value; }
		}

		public string Lacre_Conectividade_Social
		{
			get { return myLacre_Conectividade_Social; }
			set { myLacre_Conectividade_Social = value; }
		}

		public string Digito_Lacre_Conectividade_Social
		{
			get { return myDigito_Lacre_Conectividade_Social; }
			set { myDigito_Lacre_Conectividade_Social = value; }
		}

		public string Reservado
		{
			get { return myReservado; }
			set { myReservado = value; }
		}

		public override string ToString()
		{
			String str = "";

			str += myIdentificador_Tributo;
			// The revenue code enum is written as its integer text, not its name. For example, CPF
			// gives "2", which is space-filled to 6 columns on the Direita side.
			str += Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Receita_Tributo).ToString(), 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			// The contributor type is stored as text here, unlike the DARJ fragment's enum, so
			// nothing limits it to the enum's values.
			str += Texto.Pegar_Texto_Largura_Fixa(myTipo_Identificacao_Contribuinte, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			// The widths after the revenue code are 2, 14, 16, 9 and 2. With the 2-character "01"
			// and the 6-column code, these fixed fields come to 51 columns.
			str += Texto.Pegar_Texto_Largura_Fixa(myIdentificacao_Contribuinte, 14, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Texto_Largura_Fixa(myIdentificador_FGTS, 16, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Texto_Largura_Fixa(myLacre_Conectividade_Social, 9, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			str += Texto.Pegar_Texto_Largura_Fixa(myDigito_Lacre_Conectividade_Social, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			// Reservado is appended exactly as given, with no width, so the fragment's total
			// length is 51 plus the length of this text.
			str += myReservado;

			return Texto.Remover_Acentos(str);
		}

	}

}

/*
 * Builds one DARJ tax fragment from contributor data, four decimal amounts and two dates. The
 * properties only store values. ToString sets every width and format and removes accents from the
 * joined result. Unlike the DPVAT and licensing fragments, the contributor type here is the
 * eTipo_Identificacao_Contribuinte enum, and money values are decimals. No control prefix is
 * written, because the class does not derive from clsControle.
 */
using CALTARIX.Funcoes;
using System;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{

	public class clsSegmento_N8_DARJ
	{

		string myReceita = String.Empty;
		/// <summary>
		/// This field has no initializer, so an instance that never sets it holds 0. No member of
		/// eTipo_Identificacao_Contribuinte has the value 0, and ToString writes that 0 as is.
		/// </summary>
		clsTipos_Enum.eTipo_Identificacao_Contribuinte myTipo_Identificacao_Contribuinte;
		int myIdentificacao_Contribuinte = 0;
		string myIE_Municipio_Declaracao = String.Empty;
		int myOrigem = 0;
		decimal myValor_Principal = 0;
		decimal myAtualizacao_Monetaria = 0;
		decimal myValor_Mora = 0;
		decimal myValor_Multa = 0;
		/// <summary>
		/// Both dates default to DateTime.MinValue, and ToString formats them without a check. Left
		/// unset, they produce 01010001 and 010001.
		/// </summary>
		DateTime myData_Vencimento = DateTime.MinValue;
		DateTime myPeriodo_Parcela = DateTime.MinValue;

		public clsSegmento_N8_DARJ() { }

		public string Receita
		{
			get { return myReceita; }
			set { myReceita = value; }
		}

		public clsTipos_Enum.eTipo_Identificacao_Contribuinte Tipo_Identificacao_Contribuinte
		{
			get { return myTipo_Identificacao_Contribuinte; }
			set { myTipo_Identificacao_Contribuinte = value; }
		}

		public int Identificacao_Contribuinte
		{
			get { return myIdentificacao_Contribuinte; }
			set { myIdentificacao_Contribuinte = value; }
		}

		public string IE_Municipio_Declaracao
		{
			get { return myIE_Municipio_Declaracao; }
			set { myIE_Municipio_Declaracao = value; }
		}

		public int Origem
		{
			get { return myOrigem; }
			set { myOrigem = value; }
		}

		public decimal Valor_Principal
		{
			get { return myValor_Principal; }
			set { myValor_Principal = value; }
		}

		public decimal Atualizacao_Monetaria
		{
			get { return myAtualizacao_Monetaria; }
			set { myAtualizacao_Monetaria = value; }
		}

		public decimal Valor_Mora
		{
			get { return myValor_Mora; }
			set { myValor_Mora = value; }
		}

		public decimal Valor_Multa
		{
			get { return myValor_Multa; }
			set { myValor_Multa = value; }
		}

		public DateTime Data_Vencimento
		{
			get { return myData_Vencimento; }
			set { myData_Vencimento = value; }
		}

		public DateTime Periodo_Parcela
		{
			get { return myPeriodo_Parcela; }
			set { myPeriodo_Parcela = value; }
		}

		public override string ToString()
		{
			String str = "";

			str += Texto.Pegar_Texto_Largura_Fixa(myReceita, 6, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			// The enum is written as its integer value, e.g. CPF becomes "02", zero-padded to two
			// columns.
			str += Texto.Pegar_Numero_Largura_Fixa((int)myTipo_Identificacao_Contribuinte, 0, 2);
			// The identification number gets 14 columns from the number helper with no
			// fill-character argument, leaving the fill to the helper's default.
			str += Texto.Pegar_Numero_Largura_Fixa(myIdentificacao_Contribuinte, 0, 14);
			// The state or municipal registration is text over 8 columns, space-filled on the
			// Direita side.
			str += Texto.Pegar_Texto_Largura_Fixa(myIE_Municipio_Declaracao, 8, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
			// Origem is converted to text and sent through the text helper with '0' fill over 16
			// columns, rather than through the number helper used for the other integers.
			str += Texto.Pegar_Texto_Largura_Fixa(myOrigem.ToString(), 16, '0');
			// Each of the four amounts takes 15 columns with '0' fill. They pass 2 as the second
			// argument, where the integer fields pass 0.
			str += Texto.Pegar_Numero_Largura_Fixa(myValor_Principal, 2, 15, '0');
			str += Texto.Pegar_Numero_Largura_Fixa(myAtualizacao_Monetaria, 2, 15, '0');
			str += Texto.Pegar_Numero_Largura_Fixa(myValor_Mora, 2, 15, '0');
			str += Texto.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 15, '0');
			// The dates bypass the width helpers and use .NET custom formats directly. ddMMyyyy
			// and MMyyyy give 8 and 6 characters for four-digit years.
			str += myData_Vencimento.ToString("ddMMyyyy");
			str += myPeriodo_Parcela.ToString("MMyyyy");

			return Texto.Remover_Acentos(str);
		}
	}

}

/*
 * Exposes three order updates as methods matching the Acao_Com_Avisos delegate, each reading its
 * inputs from this control's text edits through Valor and returning whatever Exception and warning
 * list the myPedido call produces.
 */
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Componentes;
using DevExpress.XtraEditors;
using BriveVan.Negocios.Vendas;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda
{
	public partial class uscPedido_Venda_Geral_AZ : XtraUserControl
	{
		#region Métodos
		// COM AVISOS (textEdits exclusivos deste controle)
		private delegate Exception Acao_Com_Avisos(out List<string> avisos);
		/// <summary>
		/// Reads the freight, insurance and DA editors, in that order, and passes them to
		/// Definir_Valores.
		/// </summary>
		private Exception dtx(out List<string> avisos) => myPedido.Definir_Valores(Valor(textEdit_Frete), Valor(textEdit_Seguro), Valor(textEdit_DA), out avisos);
		/// <summary>
		/// Only the discount editor is read; the literal false goes unchanged as the first
		/// argument.
		/// </summary>
		private Exception dtz(out List<string> avisos) => myPedido.Definir_Desconto_Cabecalho(false, Valor(textEdit_Desconto), out avisos);
		/// <summary>
		/// Same shape as dtx, but reads the EX_ editors and calls Definir_Valores_Moeda instead.
		/// </summary>
		private Exception dub(out List<string> avisos) => myPedido.Definir_Valores_Moeda(Valor(textEdit_EX_Frete), Valor(textEdit_EX_Seguro), Valor(textEdit_EX_DA), out avisos);

		// COM TROCA (mudanças de cabeçalho)
		private delegate Exception Acao_Troca(out Venda_Documento<Pedido_Venda_Item>.Troca_Cabecalho troca);
		#endregion
	}
}

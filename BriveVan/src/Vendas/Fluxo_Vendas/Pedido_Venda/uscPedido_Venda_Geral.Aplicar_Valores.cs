/*
 * Thin wrappers pass the header editors' values to myPedido and return the Exception it gives
 * back, along with its list of warnings. Aplicar_Valores and Aplicar_Valores_Moeda send freight,
 * insurance and the DA value, while Aplicar_Desconto sends the header discount. The three wrappers
 * share the Acao_Com_Avisos signature.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Negocios.Vendas.Pedidos;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
	public partial class uscPedido_Venda_Geral : XtraUserControl
	{
		#region Funções

		private Exception Aplicar_Valores ( out List<string> avisos ) => myPedido.Definir_Valores ( Valor ( textEdit_Frete ),
																									Valor ( textEdit_Seguro ),
																									Valor ( textEdit_DA ),
																									out avisos );

		/// <summary>
		/// The false flag and the trailing null are passed to Definir_Desconto_Cabecalho as they
		/// stand.
		/// </summary>
		private Exception Aplicar_Desconto ( out List<string> avisos ) => myPedido.Definir_Desconto_Cabecalho ( false,
																											   Valor ( textEdit_Desconto ),
																											   out avisos,
																											   null );

		private Exception Aplicar_Valores_Moeda ( out List<string> avisos ) => myPedido.Definir_Valores_Moeda ( Valor ( textEdit_EX_Frete ),
																											   Valor ( textEdit_EX_Seguro ),
																											   Valor ( textEdit_EX_DA ),
																											   out avisos );

		#endregion

		private delegate Exception Acao_Com_Avisos ( out List<string> avisos );

		/// <summary>
		/// Same pattern as Acao_Com_Avisos, but the out value is a Troca_Cabecalho rather than a
		/// warning list.
		/// </summary>
		private delegate Exception Acao_Troca ( out Negocios.Vendas.Pedidos.Pedido_Venda.Troca_Cabecalho troca );
	}
}

/*
 * Modal dialog that lists a sales order's items and moves the selected ones to another warehouse.
 * Exibir loads the order through Pedido_Venda_Almoxarifado.Carregar, builds the form, fills the
 * grid and combo with the form's Carregar, shows it modally and returns Resultado. Each grid row
 * is a Linha wrapping one item, and items with Pode_Trocar false are grayed and kept out of the
 * selection. The confirm button runs Executar_Troca, which checks the selection and the chosen
 * warehouse, asks for confirmation, calls Trocar and closes the dialog only when that succeeds.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Pedidos;
using CALTARIX.Exceptions;

using DevExpress.XtraEditors;

#endregion

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
	/// <summary>
	/// Dialogo modal que troca o almoxarifado dos itens de um pedido.
	/// </summary>
	public partial class frmPedido_Venda_Almoxarifado : XtraForm
	{
		#region Atributos

		/// <summary>
		/// Set by Carregar and passed unchanged to Trocar, so Carregar must run before the user can
		/// confirm.
		/// </summary>
		private Pedido_Venda_Almoxarifado.Pedido myPedido;
		private List<BriveVan.Objetos.clsRestricoes_Item> myAutorizacoes;
		private bool myDesfazendo_Selecao;
		/// <summary>
		/// Bound to the grid as its data source; one Linha per order item, in the order of
		/// pedido.Itens.
		/// </summary>
		private List<Linha> myLinhas = new List<Linha> ();

		#endregion

		#region Propriedades

		/// <summary>
		/// Stays null unless Trocar returns no error, so Exibir hands the caller null on cancel,
		/// failed validation or failed change.
		/// </summary>
		public Pedido_Venda_Almoxarifado.Resultado Resultado { get; private set; }

		#endregion

		#region Construtor

		public frmPedido_Venda_Almoxarifado ()
		{
			InitializeComponent ();
			Inicializar_Componentes ();

			//Bloqueia a marcacao dos itens que nao podem ser trocados: o SelectionChanged recoloca
			//para fora da selecao todo o item com Pode_Trocar = false.
			gridView_Itens.SelectionChanged += ( s, e ) =>
			{
				// UnselectRow below changes the selection from inside this handler; the flag keeps
				// those changes from re-running the loop.
				if ( myDesfazendo_Selecao )
					return;
				
				myDesfazendo_Selecao = true;
				try
				{
					foreach ( var handle in gridView_Itens.GetSelectedRows () )
					{
						var linha = gridView_Itens.GetRow ( handle ) as Linha;
						// The comparison is on a nullable result: a null row gives null, not
						// false, and is left selected; only rows whose item explicitly has
						// Pode_Trocar false are removed.
						if ( linha?.Origem.Pode_Trocar == false )
							gridView_Itens.UnselectRow ( handle );
					}
				}
				finally
				{
					myDesfazendo_Selecao = false;
				}
			};

			gridView_Itens.RowCellStyle += ( s, e ) =>
			{
				var linha = gridView_Itens.GetRow ( e.RowHandle ) as Linha;
				if ( linha?.Origem.Pode_Trocar == false )
					e.Appearance.ForeColor = System.Drawing.Color.Gray;
			};
		}

		#endregion

		#region Funções

		private void Inicializar_Componentes ()
		{
			this.CALTARIX_Ajustar_Icone ( CALTARIX.Resources.Icones_SVG.Atmos );

			// Binds the OK button to Executar_Troca; the form closes only when that method sets
			// DialogResult and calls Close.
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16 ( ExtXtraForm.eTP_Conf.Ok,
															  Executar_Troca );

			this.CALTARIX_Pegar_Botao_Confirmacao ().Text = "Alterar";

			gridView_Itens.CALTARIX_Ajustar_UI ( new ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true
			} );

			// Turned off so the column widths set in the designer hold and the grid scrolls
			// sideways instead of squeezing them.
			gridView_Itens.OptionsView.ColumnAutoWidth = false;
		}

		/// <summary>
		/// Abre o dialogo para os itens do pedido Selo informado.
		/// </summary>
		public static Pedido_Venda_Almoxarifado.Resultado Exibir ( IWin32Window owner,
																   int iSelo_ID,
																   List<BriveVan.Objetos.clsRestricoes_Item> autorizacoes )
		{
			// On a load error the message is shown and null is returned without ever creating the
			// form.
			var erro = Pedido_Venda_Almoxarifado.Carregar ( iSelo_ID, out var pedido );
			if ( erro != null )
			{
				Util.Trabalho.Descansar ();
				Util.Erros.Processar_Erro ( erro );
				return null;
			}

			using ( var form = new frmPedido_Venda_Almoxarifado () )
			{
				form.Carregar ( pedido, autorizacoes );
				Util.Trabalho.Descansar ();
				form.ShowDialog ( owner );
				return form.Resultado;
			}
		}

		private void Carregar ( Pedido_Venda_Almoxarifado.Pedido pedido,
							   List<BriveVan.Objetos.clsRestricoes_Item> autorizacoes )
		{
			myPedido = pedido;
			myAutorizacoes = autorizacoes;

			Text += " - Pedido " + pedido.Numero;
			// The label allows HTML, so the b tag renders the order number in bold; this text
			// replaces the designer's default.
			labelControl_Pedido.Text = "<b>Pedido " + pedido.Numero + "</b> - " +
									   pedido.Cliente_Codigo + " " + pedido.Cliente +
									   ". Marque os itens e escolha o novo almoxarifado. " +
									   "A reserva do saldo de cada item sai do almoxarifado atual e vai para o novo.";

			myLinhas = pedido.Itens.Select ( i => new Linha ( i ) ).ToList ();
			gridControl_Itens.DataSource = myLinhas;

			comboBoxEdit_Almoxarifado.Properties.Items.Clear ();
			comboBoxEdit_Almoxarifado.Properties.Items.AddRange ( pedido.Almoxarifados.ToArray () );
			// No warehouse starts selected, so the user must pick one; Executar_Troca refuses a
			// null SelectedItem.
			comboBoxEdit_Almoxarifado.SelectedIndex = -1;
		}

		/// <summary>
		/// Valida e faz a troca, fechando o dialogo so quando ela tem sucesso.
		/// </summary>
		private void Executar_Troca ()
		{
			// Re-checks Pode_Trocar and drops null rows, so only changeable items reach Trocar
			// even if the selection handler let one through.
			var selecionados = gridView_Itens.GetSelectedRows ()
				 .Select ( h => gridView_Itens.GetRow ( h ) as Linha )
				 .Where ( l => l?.Origem.Pode_Trocar == true )
				 .ToList ();

			if ( selecionados.Count == 0 )
			{
				Util.Mensagem.Exibir_Aviso ( "Marque ao menos um item para trocar o almoxarifado." );
				return;
			}

			var almoxarifado = comboBoxEdit_Almoxarifado.SelectedItem as Pedido_Venda_Almoxarifado.Almoxarifado;
			if ( almoxarifado == null )
			{
				Util.Mensagem.Exibir_Aviso ( "Escolha o novo almoxarifado." );
				comboBoxEdit_Almoxarifado.Focus ();
				return;
			}

			// Example: one item gives "Confirma a troca de 1 item", three give "3 itens".
			if ( Util.Mensagem.Exibir_Pergunta_Sim_Nao ( "Confirma a troca de " + selecionados.Count + " " +
														 ( selecionados.Count == 1 ? "item" : "itens" ) +
														 " para o almoxarifado " + almoxarifado.Descricao + "?" ) != DialogResult.Yes )
				return;

			try
			{
				Util.Trabalho.Iniciar ( true );

				var erro = Pedido_Venda_Almoxarifado.Trocar ( myPedido,
															 selecionados.Select ( l => l.Origem.Seli_ID ).ToList (),
															 almoxarifado.ID,
															 myAutorizacoes,
															 out var resultado );
				Util.Trabalho.Descansar ();

				if ( erro != null )
				{
					// An informative exception is shown as a long warning instead of going through
					// error processing; either way the dialog stays open for another try.
					if ( erro is MensagemInformativa_Exception )
						Util.Mensagem.Exibir_Aviso_Longo ( erro.Message );
					else
						Util.Erros.Processar_Erro ( erro );
					return;
				}

				Resultado = resultado;

				var mensagem = new StringBuilder ();
				mensagem.AppendLine ( "Almoxarifado trocado:" );
				foreach ( var trocado in resultado.Trocados )
					mensagem.AppendLine ( "Item " + trocado );

				// Warnings follow a blank line, one per line; TrimEnd then removes the trailing
				// newline left by the last AppendLine.
				if ( resultado.Avisos.Count > 0 )
					mensagem.AppendLine ().AppendLine ( string.Join ( Environment.NewLine, resultado.Avisos ) );

				Util.Mensagem.Exibir_Informacao_Longa ( mensagem.ToString ().TrimEnd () );

				DialogResult = DialogResult.OK;
				Close ();
			}
			catch ( Exception erro )
			{
				Util.Trabalho.Descansar ();
				Util.Erros.Processar_Erro ( erro );
			}
			finally
			{
				// Ends the working state begun by Iniciar on every exit, including the early
				// return after an error.
				Util.Trabalho.Descansar ();
			}
		}

		/// <summary>
		/// Uma linha da grade de itens.
		/// </summary>
		private class Linha
		{
			/// <summary>
			/// Read-only view of one item; the property names match the grid columns' FieldName
			/// values, and Item shows the item's Ordem.
			/// </summary>
			public Linha ( Pedido_Venda_Almoxarifado.Item origem )
			{
				Origem = origem;
			}

			public Pedido_Venda_Almoxarifado.Item Origem { get; }
			public int Item => Origem.Ordem;
			public string Codigo => Origem.Codigo;
			public string Descricao => Origem.Descricao;
			public string Unidade => Origem.Unidade;
			public decimal Saldo => Origem.Saldo;
			public string Almoxarifado => Origem.Almoxarifado;
			public string Impedimento => Origem.Impedimento;
		}

		#endregion
	}
}

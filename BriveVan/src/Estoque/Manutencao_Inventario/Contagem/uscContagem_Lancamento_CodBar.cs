/*
 * Enters inventory count lines for one count number, either by reading a barcode or by picking a
 * product in a search dialog. The control has two modes: the barcode group, or the data group with
 * quantity, unit and location. Ajustar_Indicador_Visual switches between them and keeps exactly
 * one group visible. A barcode read or an F3 search queries Product, and _Ler_Produto checks the
 * hit and keeps it in myProduto_Selecionado. Enter or Adicionar then runs Registrar_Contagem,
 * which saves the line and goes back to barcode mode. Inventario and Data_Base must be assigned
 * before any read, because every path dereferences myInventario.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem {
	public partial class uscContagem_Lancamento_CodBar : XtraUserControl {
		/// <summary>
		/// The count number is stored before InitializeComponent, and Inicializar_Componentes opens
		/// in waiting mode. In each key handler, Handled together with SuppressKeyPress stops Enter
		/// from reaching the editor as a normal keystroke.
		/// </summary>
		public uscContagem_Lancamento_CodBar(int iContagem_Numero) {
			myContagem_Numero = iContagem_Numero;
			InitializeComponent();
			Inicializar_Componentes();
			textEdit_CodBar.KeyDown += (s, e) => {
				if (e.KeyCode == Keys.Return) {
					e.Handled = true;
					e.SuppressKeyPress = true;
					Ler_Codigo_Barras(textEdit_CodBar.Text.Trim());
				}
			};
			textEdit_Qtde.KeyDown += (s, e) => {
				if (e.KeyCode == Keys.Return) {
					e.Handled = true;
					e.SuppressKeyPress = true;
					Registrar_Contagem();
				}
				else if (e.KeyCode == Keys.Escape) {
					e.Handled = true;
					e.SuppressKeyPress = true;
					Ajustar_Indicador_Visual(true, cntMsg_Aguardando, string.Empty, true);
				}
			};
			textEdit_Localizacao.KeyDown += (s, e) => {
				if (e.KeyCode == Keys.Return) {
					e.Handled = true;
					e.SuppressKeyPress = true;
					Registrar_Contagem();
				}
			};
			simpleButton_Lancar.Click += (s, e) => Registrar_Contagem();
			simpleButton_Voltar.Click += (s, e) => Ajustar_Indicador_Visual(true, cntMsg_Aguardando, string.Empty, true);
			simpleButton_F3.Click += (s, e) => Ler_F3();
		}

		#region "  Fields  "
		/// <summary>
		/// Set by _Ler_Produto. It is nulled before each lookup, when a product is rejected, and
		/// after a successful registration. Registrar_Contagem reads its members without a null
		/// check.
		/// </summary>
		private BriveVan.Objetos.Inventario.clsInventario myInventario;
		private BriveVan.Objetos.clsProduto myProduto_Selecionado;
		/// <summary>
		/// The int.MinValue default is always overwritten by the constructor argument.
		/// </summary>
		private int myContagem_Numero = int.MinValue;

		private const string cntMsg_Aguardando = "Aguardando Leitura ou busca manual...";
		#endregion
		#region "  Propriedades  "
		public BriveVan.Objetos.Inventario.clsInventario Inventario {
			get { return myInventario; }
			set { myInventario = value; }
		}
		/// <summary>
		/// Passed unchanged to the business layer as the count date. If it is never assigned, that
		/// value is default(DateTime).
		/// </summary>
		public DateTime Data_Base { get; set; }
		#endregion
		#region "  Métodos  "
		private void Inicializar_Componentes() {
			this.svgImageBox_Alerta.SvgImage = CALTARIX.Resources.Icones_SVG.Barcode_1;
			textEdit_Qtde.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.00##");
			Ajustar_Indicador_Visual(true, cntMsg_Aguardando, string.Empty, true);
		}
		/// <summary>
		/// Declared with new rather than override, so a call through a Control reference runs base
		/// Focus only. This version moves focus to the editor of whichever group is currently
		/// visible.
		/// </summary>
		public new void Focus() {
			base.Focus();
			if (layoutControlGroup_CodBar.Visibility == LayoutVisibility.Always)
				textEdit_CodBar.Focus();
			else if (layoutControlGroup_Dados.Visibility == LayoutVisibility.Always) {
				textEdit_Qtde.Focus();
			}
		}
		/// <summary>
		/// Each path out after CALTARIX_Trabalho_Iniciar reaches CALTARIX_Trabalho_Descansar: the
		/// empty-input return calls it directly, and the finally block covers the rest. Because a
		/// return inside try still runs finally, the connection is closed even after an error.
		/// </summary>
		private void Ler_Codigo_Barras(string sCodBar) {
			this.CALTARIX_Trabalho_Iniciar();
			sCodBar = sCodBar.Trim();
			if (sCodBar.Length == 0) {
				this.CALTARIX_Trabalho_Descansar();
				return;
			}
			// Tenta buscar o código na base de dados
			myProduto_Selecionado = null;
			CALTARIX.ConexaoSqlClient objConexao = null;
			try {
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				myInventario.Almoxarifado.Conexao = objConexao;
				StringBuilder objSQL = new StringBuilder();
				objSQL.AppendLine("SELECT prod_pkey, prod_bar__code, prod_desc");
				objSQL.AppendLine("FROM Product");
				// Single quotes are doubled so the value stays one SQL literal. For example, the
				// input AB'12 becomes WHERE prod_bar__code = 'AB''12'.
				objSQL.AppendLine("WHERE prod_bar__code = '" + sCodBar.Replace("'", "''") + "'");
				DataSet ds = objConexao.Carregar_DataSet(objSQL.ToString());
				// Returns false for not found, inactive or disposable products. In those cases the
				// barcode text is cleared by Ajustar_Indicador_Visual instead, and no event is
				// raised.
				if (_Ler_Produto(objConexao, ds)) {
					textEdit_CodBar.Text = string.Empty;
					this.CALTARIX_Codigo_Lido?.Invoke(this, new EventArgs());
				}
			}
			catch (Exception ex) {
				Util.Erros.Processar_Erro(ex);
				return;
			}
			finally {
				// Detaches the connection from Almoxarifado before closing it, so the object does
				// not keep a closed connection.
				myInventario.Almoxarifado.Conexao = null;
				if (objConexao != null && (objConexao.Estado_Conexao ==  ConnectionState.Open)) 
					objConexao.Fechar();
				this.CALTARIX_Trabalho_Descansar();
			}
		}
		private void Ler_F3() {
			BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios posBuscar = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
			BriveVan.Objetos.clsProduto objProduto;
			// Runs only when the search dialog reports a choice. The lookup then goes by
			// prod_pkey, and a null Pkey becomes an empty literal, which matches no row.
			if (posBuscar.CALTARIX_Exibir_Buscar_Produto(out objProduto)) {
				// Tenta buscar o produto informado na base de dados
				myProduto_Selecionado = null;
				CALTARIX.ConexaoSqlClient objConexao = null;
				try {
					objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					myInventario.Almoxarifado.Conexao = objConexao;
					StringBuilder objSQL = new StringBuilder();
					objSQL.AppendLine("SELECT prod_pkey, prod_bar__code, prod_desc");
					objSQL.AppendLine("FROM Product");
					objSQL.AppendLine("WHERE prod_pkey = '" + (objProduto.Pkey ?? "").Replace("'", "''") + "'");
					DataSet ds = objConexao.Carregar_DataSet(objSQL.ToString());
					if (_Ler_Produto(objConexao, ds)) {
						textEdit_CodBar.Text = string.Empty;
						this.CALTARIX_Codigo_Lido?.Invoke(this, new EventArgs());
					}
				}
				catch (Exception ex) {
					Util.Erros.Processar_Erro(ex);
					return;
				}
				finally {
					myInventario.Almoxarifado.Conexao = null;
					if (objConexao != null && (objConexao.Estado_Conexao == ConnectionState.Open)) 
						objConexao.Fechar();
					this.CALTARIX_Trabalho_Descansar();
				}
			}
		}
		/// <summary>
		/// Only the first row is used when several products share a barcode. The product is fully
		/// loaded by ID. It is accepted only if it is active and not disposable, and each rejection
		/// shows a red message and stays in barcode mode.
		/// </summary>
		private bool _Ler_Produto(CALTARIX.ConexaoSqlClient objConexao, DataSet ds) {
			myInventario.Almoxarifado.Conexao = objConexao;
			if (ds.Tables[0].Rows.Count == 0) {
				Ajustar_Indicador_Visual(false, "NÃO ENCONTRADO", "Produto não encontrado.", true);
				return false;
			}
			myProduto_Selecionado = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, objConexao);
			myProduto_Selecionado.Pkey = ds.Tables[0].Rows[0]["prod_pkey"].ToString();
			myProduto_Selecionado.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.ID);
			if (!myProduto_Selecionado.Ativo) {
				Ajustar_Indicador_Visual(false, myProduto_Selecionado.Codigo + " - " + myProduto_Selecionado.Descricao, "Produto inativo. Ative-o para poder inserir.", true);
				myProduto_Selecionado = null;
				return false;
			}
			else if (myProduto_Selecionado.Eh_Produto_Descartavel) {
				Ajustar_Indicador_Visual(false, myProduto_Selecionado.Codigo + " - " + myProduto_Selecionado.Descricao, "Produto descartável não pode ser relacionado em contagem.", true);
				myProduto_Selecionado = null;
				return false;
			}
			if (myProduto_Selecionado != null && !myProduto_Selecionado.Pkey.IsNullOrWhiteSpace()) {
				// Passing false switches to the data group and focuses quantity. Quantity is reset
				// to 0 and location is cleared for the new entry.
				Ajustar_Indicador_Visual(true, myProduto_Selecionado.Codigo ?? "", myProduto_Selecionado.Descricao, false);
				textEdit_UN.Text = myProduto_Selecionado.Unidade_Medida_ID;
				textEdit_Qtde.EditValue = 0M;
				textEdit_Localizacao.Text = string.Empty;
			}
			return true;
		}
		/// <summary>
		/// The suggested cost comes from the inventory setting: average cost from Almoxarifado,
		/// replacement cost from the product, or 0 for any other value. The business call reports
		/// failure by returning an Exception instead of throwing it.
		/// </summary>
		private void Registrar_Contagem() {
			this.CALTARIX_Trabalho_Iniciar();
			CALTARIX.ConexaoSqlClient objConexao = null;
			try {
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				myProduto_Selecionado.Conexao = objConexao;
				decimal custo;
				if (myInventario.Custo_Sugerido == BriveVan.Objetos.Inventario.clsInventario.eInventario_Custo_Sugerido.Custo_Medio) {
					myInventario.Almoxarifado.Conexao = objConexao;
					custo = myInventario.Almoxarifado.Pegar_Custo_Medio(myProduto_Selecionado);
				}
				else if (myInventario.Custo_Sugerido == BriveVan.Objetos.Inventario.clsInventario.eInventario_Custo_Sugerido.Custo_Reposicao)
					custo = myProduto_Selecionado.Pegar_Custo_Reposicao();
				else
					custo = 0;
				// A null EditValue converts to 0. Text that is not a number throws, and the catch
				// block below handles that.
				decimal qtde = Convert.ToDecimal(textEdit_Qtde.EditValue);
				BriveVan.Negocios.Estoque.Inventario.Inventario objNegocio = new BriveVan.Negocios.Estoque.Inventario.Inventario(Util.Sessao.Sessao_Atual, objConexao, myInventario);
				Exception exception = objNegocio.Registrar_Contagem(myContagem_Numero, myProduto_Selecionado, Data_Base, qtde, custo, textEdit_Localizacao.Text.Trim(), "", "", null, decimal.MinValue, decimal.MinValue);
				if (exception == null) {
					// For example, code P1, description Bolt and quantity 5 produce "P1 - Bolt |
					// Qtde: 5".
					textEdit_Ultimo.Text = string.Format("{0} - {1} | Qtde: {2}", myProduto_Selecionado.Codigo, myProduto_Selecionado.Descricao, qtde);
					myProduto_Selecionado = null;
					Ajustar_Indicador_Visual(true, cntMsg_Aguardando, string.Empty, true);
					this.CALTARIX_Item_Modificado?.Invoke(this, new EventArgs());
				}
				else {
					// On failure the data group stays visible so the entry can be corrected. A
					// MensagemInformativa_Exception is shown only in the message box. Any other
					// exception is also sent to Processar_Erro.
					this.CALTARIX_Trabalho_Descansar();
					Ajustar_Indicador_Visual(false, myProduto_Selecionado.Codigo + " - " + myProduto_Selecionado.Descricao, exception.Message, false);
					if (!(exception is CALTARIX.Exceptions.MensagemInformativa_Exception))
						Util.Erros.Processar_Erro(exception);
				}
			}
			catch (Exception ex) {
				// If an exception escapes while a transaction is still open on this connection,
				// the transaction is rolled back before the connection is closed.
				this.CALTARIX_Trabalho_Descansar();
				if (objConexao != null && objConexao.Em_Transacao)
					objConexao.Transacao_Rollback();
				Ajustar_Indicador_Visual(false, myProduto_Selecionado.Codigo + " - " + myProduto_Selecionado.Descricao, ex.Message, false);
				Util.Erros.Processar_Erro(ex);
				return;
			}
			finally {
				if (objConexao != null && (objConexao.Estado_Conexao == ConnectionState.Open)) 
					objConexao.Fechar();
				this.CALTARIX_Trabalho_Descansar();
			}


		}
		#endregion
		#region "  Eventos  "
		/// <summary>
		/// CALTARIX_Codigo_Lido fires after a product is accepted, and CALTARIX_Item_Modificado
		/// fires after a count line is saved.
		/// </summary>
		public event EventHandler<EventArgs> CALTARIX_Codigo_Lido;
		public event EventHandler<EventArgs> CALTARIX_Item_Modificado;
		#endregion

		private void Ajustar_Indicador_Visual(bool bSucesso, string sLinha_01, string sLinha_02, bool Habilitar_Barras) {
			// Produces two lines, for example "14:05:09 - NÃO ENCONTRADO" followed by "Produto não
			// encontrado.". Green text with the check icon marks success, and dark red with the
			// warning icon marks failure.
			memoEdit_Mensagem.Text = string.Format("{0:HH:mm:ss} - {1}\r\n{2}", DateTime.Now, sLinha_01, sLinha_02);
			if (bSucesso) {
				memoEdit_Mensagem.ForeColor = System.Drawing.Color.Green;
				svgImageBox_Alerta.SvgImage = svgImageCollection["actions_checkcircled"];
			}
			else {
				memoEdit_Mensagem.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
				svgImageBox_Alerta.SvgImage = svgImageCollection["highimportance"];
			}
			// The barcode text is cleared on every call, so a scan never stays behind after any
			// outcome.
			textEdit_CodBar.Text = string.Empty;

			if (Habilitar_Barras) {
				layoutControlGroup_CodBar.Visibility = LayoutVisibility.Always;
				layoutControlGroup_Dados.Visibility = LayoutVisibility.Never;
				textEdit_CodBar.Focus();
			}
			else {
				layoutControlGroup_Dados.Visibility = LayoutVisibility.Always;
				layoutControlGroup_CodBar.Visibility = LayoutVisibility.Never;
				textEdit_Qtde.Focus();
			}
			// Also ends the busy state. Callers such as Registrar_Contagem may therefore reach
			// CALTARIX_Trabalho_Descansar more than once on one path.
			this.CALTARIX_Trabalho_Descansar();
		}
	}
}

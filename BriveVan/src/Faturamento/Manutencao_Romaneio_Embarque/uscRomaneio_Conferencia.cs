/*
 * A barcode check-in screen for the shipment record whose key is in Roemb_ID, built as a
 * DevExpress user control. Carregar loads that record, sets the title from its type and fills the
 * consolidated and history grids through Atualizar_Grid. Pressing Enter in the barcode box sends
 * the text to Ler_Codigo_Barras, which picks a reader by customization; on success the box is
 * cleared and the grids are reloaded. The add/remove toggle decides whether a scan counts one unit
 * in or one unit out. The DALSALIN reader runs a chain of stored procedures on one connection,
 * stops at the first failed check and reports the result in the message panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using System.Data;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque {
	public partial class uscRomaneio_Conferencia : DevExpress.XtraEditors.XtraUserControl {
		//	--PUBLIC PROPERTIES
		public int Roemb_ID { get; set; } = int.MinValue;

		//	--PRIVATE PROPERTIES
		private Objetos.clsRomaneio_Embarque myRomaneio;
		private Objetos.clsRomaneio_Embarque.eTipo Tipo { get; set; }

		/// <summary>
		/// Zoom state applies only to the consolidated banded view. The history grid is never
		/// zoomed.
		/// </summary>
		private readonly GridZoomController _zoom = new GridZoomController();

		//	--CONSTRUCTOR
		public uscRomaneio_Conferencia() {
			// The designer controls must exist before Inicializar_Componentes styles the grids and
			// reads the toggle state.
			InitializeComponent();
			Inicializar_Componentes();

			// A scanner ends its input with a carriage return, which triggers the read. Clearing
			// the box and refreshing the grids happen only when the read succeeds; most failure
			// paths inside the reader clear the box themselves.
			textEdit_Barras.KeyPress += delegate(object s, KeyPressEventArgs e) {
				if (e.KeyChar == '\r') {
					if (Ler_Codigo_Barras(textEdit_Barras.Text)) {
						textEdit_Barras.Text = string.Empty;
						Atualizar_Grid();
					}
				}
			};

			// Both buttons share GroupIndex 0 in the designer, so they act as a pair. The one
			// handler therefore only needs to test Adicionar.
			checkButton_Adicionar.CheckedChanged += CheckButton_Adicionar_Remover_CheckedChanged;
			checkButton_Remover.CheckedChanged += CheckButton_Adicionar_Remover_CheckedChanged;
		}

		/// <summary>
		/// Focus is kept on the barcode box so that scanner keystrokes land there.
		/// </summary>
		protected override void OnEnter(EventArgs e) {
			base.OnEnter(e);
			textEdit_Barras.Focus();
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			textEdit_Barras.Focus();
		}

		/// <summary>
		/// The parameters are optional so that Inicializar_Componentes can call this without event
		/// arguments. Green means add mode and coral means remove mode.
		/// </summary>
		private void CheckButton_Adicionar_Remover_CheckedChanged(object sender = null, EventArgs e = null) {
			if (checkButton_Adicionar.Checked) {
				textEdit_Barras.BackColor = Color.LightGreen;
			} else {
				textEdit_Barras.BackColor = Color.LightCoral;
			}

			textEdit_Barras.Focus();
		}

		//	--PRIVATE METHODS
		private void Inicializar_Componentes() {
			// One attribute set is shared by both grid views: read-only, no auto filter, search
			// panel or grouping panel, and a footer so the designer's sum summaries show.
			BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gv_Atributos = new ExtGridView.GridView_Atributos() {
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = false,
				Exibir_Painel_Busca = false,
			};

			ExtGridView.CALTARIX_Ajustar_UI(bandedGridView_Consolidado, gv_Atributos);
			ExtGridView.CALTARIX_Ajustar_UI(gridView_Historico, gv_Atributos);

			// Applies the initial colour for the designer default, where Adicionar starts checked.
			this.CheckButton_Adicionar_Remover_CheckedChanged();
		}

		//	--PUBLIC METHODS

		//	--Carregar	[01]
		/// <summary>
		/// Metodo responsavel por carregar e exibir as informações do Romaneio Embarque e seus Itens
		/// </summary>
		/// <remarks>
		/// [Curso XTI025]
		/// </remarks>
		public void Carregar() {
			CALTARIX.ConexaoSqlClient objBancoDados = null;

			try {
				// A single connection serves both the record load and the grid refresh.
				// Atualizar_Grid receives it and leaves it open, so it is closed here.
				objBancoDados = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

				myRomaneio = new Objetos.clsRomaneio_Embarque(Util.Sessao.Sessao_Atual, objBancoDados);
				myRomaneio.ID = Roemb_ID;

				myRomaneio.Carregar();

				// Only Saida and Entrada set the title. Any other type keeps the designer text
				// with its literal {0} placeholder.
				if (myRomaneio.Tipo == Objetos.clsRomaneio_Embarque.eTipo.Saida) {
					layoutControlGroup_Titulo.Text = "Leitura da Etiqueta - Romaneio de SAÍDA";
					layoutControlGroup_Titulo.CaptionImageOptions.SvgImage = svgImageCollection["SAIDA"];
				}
				else if(myRomaneio.Tipo == Objetos.clsRomaneio_Embarque.eTipo.Entrada) {
					layoutControlGroup_Titulo.Text = "Leitura da Etiqueta - Romaneio de RETORNO";
					layoutControlGroup_Titulo.CaptionImageOptions.SvgImage = svgImageCollection["ENTRADA"];
				}

				Atualizar_Grid(objBancoDados);

				objBancoDados.Fechar();
			}
			catch (Exception e) {
				// The connection is closed only if it is still open, because the exception may
				// come from creating the connection.
				if (objBancoDados != null && objBancoDados.Estado_Conexao == ConnectionState.Open) objBancoDados.Fechar();
				Util.Erros.Processar_Erro(e);
			}
		}

		/// <summary>
		/// The method opens a connection only when none is passed, and objFecharConexao makes sure
		/// it closes only a connection it opened itself. The procedure's first table feeds the
		/// consolidated grid and the second feeds the history grid.
		/// </summary>
		private void Atualizar_Grid(CALTARIX.ConexaoSqlClient objConexao = null) {
			ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Consolidado);

			bool objFecharConexao = false;
			try {
				if (objConexao == null) {
					objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					objFecharConexao = true;
				}

				CALTARIX.Stored_Procedure oCMD = new CALTARIX.Stored_Procedure("sp_ALTERO_uscRomaneio_Conferencia_Atualizar_Grid");
				oCMD.Adicionar_Parametro("@roemb_id", SqlDbType.Int, Roemb_ID);
				objConexao.Carregar_Stored_Procedure(oCMD);

				gridControl_Consolidado.DataSource = oCMD.Retorno_DataSet.Tables[0];
				gridControl_Historico.DataSource = oCMD.Retorno_DataSet.Tables[1];

				textEdit_Barras.Focus();
			}
			catch (Exception e) {
				// The busy state is released here and again in finally; both calls run on an
				// error.
				ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Consolidado);
				Util.Erros.Processar_Erro(e);
			}
			finally {
				// A connection passed in by Carregar is left open for the caller to close.
				if (objFecharConexao && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
				ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Consolidado);
			}
		}

		/// <summary>
		/// Método para processar as informações lidas do Codigo de Barras
		/// </summary>
		/// <param name="sCodBar">Código de Barras</param>
		/// <returns>Retorna True se houve a leitura com sucesso.</returns>
		/// 
		//	--	[Curso XTI025]
		private bool Ler_Codigo_Barras(string sCodBar) {
			// Only the DALSALIN customization has a working reader. Any other customization goes
			// to _Ler_Codigo_Barras, which returns false, so Enter leaves the text and the grids
			// unchanged.
			if (Util.Logon.Empresa.ID_Customizacao == "DALSALIN") return DALSALIN_Ler_Codigo_Barras(sCodBar);
			else return _Ler_Codigo_Barras(sCodBar);
		}

		private bool _Ler_Codigo_Barras(string sCodBar) {
			return false;
		}

		//	--	[Curso XTI025]
		private bool DALSALIN_Ler_Codigo_Barras(string sCodBar) {
			//	--LIMPANDO CODIGO DE BARRAS (TEMP)
			sCodBar = sCodBar.Trim();

			//	--VALIDANDO COMPRIMENTO DO CODIGO DE BARRAS
			if (sCodBar.Length == 0) {
				// Whitespace-only input returns before the busy indicator starts or the database
				// is touched.
				return false;
			}

			//	--AJUSTANDO UI
			Util.Trabalho.Iniciar(true);

			//	--EXECUÇÃO DOS COMANDOS
			CALTARIX.ConexaoSqlClient oBanco = null;
			// One connection serves all five procedures, and finally closes it on every return.
			// Each exit after Util.Trabalho.Iniciar calls Descansar first.
			try {
				oBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

				// Filled from mletq_prod_fkey in the first lookup, then used for the product
				// balances and for the final write.
				string sProdPKey = string.Empty;

				//	--BUSCANDO PRODUTO
				CALTARIX.Stored_Procedure oCMD = new CALTARIX.Stored_Procedure("sp_DALSALIN_uscRomaneio_Conferencia_Ler_Codigo_Barras");
				oCMD.Adicionar_Parametro("@roemb_id", SqlDbType.Int, Roemb_ID);
				oCMD.Adicionar_Parametro("@mletq_barras", SqlDbType.VarChar, sCodBar);

				oBanco.Carregar_Stored_Procedure(oCMD);
				
				//	--VERIFICANDO SE A ETIQUETA ESTA ATIVA E SE O ITEM CONSTA NO CONSOLIDADO DE ITENS DO ROMANEIO
				if (oCMD.Retorno_DataSet.Tables[0].Rows.Count == 0) {
					// An empty first table means the label is inactive or its product is not in
					// this record. No later step runs.
					Util.Trabalho.Descansar();

					Ajustar_Indicador_Visual(false, "ERRO", "Etiqueta inativa ou item não encontrado neste romaneio.");
					textEdit_Barras.Text = string.Empty;
					textEdit_Barras.Focus();
					return false;
				}
				
				//	--ARMAZENANDO PROD_PKEY
				sProdPKey = oCMD.Retorno_DataSet.Tables[0].Rows[0]["mletq_prod_fkey"].ToString();


				//	--BUSCANDO SALDO DISPONIVEL NA ETIQUETA
				oCMD = new CALTARIX.Stored_Procedure("sp_DALSALIN_uscRomaneio_Conferencia_Checar_Saldo_Codigo_Barras");
				// The label-balance checks below run only when this procedure returns rows. An
				// empty result skips them.
				oCMD.Adicionar_Parametro("@mletq_barras", SqlDbType.VarChar, sCodBar);

				oBanco.Carregar_Stored_Procedure(oCMD);

				if (oCMD.Retorno_DataSet.Tables[0].Rows.Count > 0) {
					Util.Trabalho.Descansar();

					// These checks apply only in add mode. A Saida record accepts only a label
					// balance of exactly 1; for example, a balance of 0 is rejected with the
					// record, user and time of the earlier read, taken from the second table. An
					// Entrada record accepts only a balance of 0.
					int iSaldoEtiqueta = Convert.ToInt16(oCMD.Retorno_DataSet.Tables[0].Rows[0]["Saldo_Etiqueta"]);
					DataRow oDR = oCMD.Retorno_DataSet.Tables[1].Rows[0];

					bool bLeitura_Valida = true;

					//	-- SE ESTIVER ADICIONANDO ITEM
					if (checkButton_Adicionar.Checked) {
						//	--VALIDANDO SALDO ETIQUETA PARA ROMANEIOS DE SAÍDA
						if (myRomaneio.Tipo == Objetos.clsRomaneio_Embarque.eTipo.Saida && iSaldoEtiqueta != 1) {
							Ajustar_Indicador_Visual(false, "ERRO", string.Format("Código de barras já lido no romaneio [{0}] por [{1}] em {2:yyyy-MM-dd HH:mm:ss}", oDR["reicf_roemb_id"], oDR["cuse_desc"], Convert.ToDateTime(oDR["reicf_data"])));
							bLeitura_Valida = false;
						}

						//	--VALIDANDO SALDO ETIQUETA PARA ROMANEIOS DE RETORNO
						else if (myRomaneio.Tipo == Objetos.clsRomaneio_Embarque.eTipo.Entrada && iSaldoEtiqueta != 0) {
							Ajustar_Indicador_Visual(false, "ERRO", "Código de barras não possui saldo para retorno.");
							bLeitura_Valida = false;
						}
					}

					//	--EXIBINDO MENSAGEM SE A LEITURA NÃO FOR VALIDA
					if (!bLeitura_Valida) {
						textEdit_Barras.Text = string.Empty;
						textEdit_Barras.Focus();
						return false;
					}
				}

				//	--BUSCANDO SALDO NO ROMANEIO PARA DEVOLUÇÃO OU NO ITEM PARA CONFERENCIA
				oCMD = new CALTARIX.Stored_Procedure("sp_DALSALIN_uscRomaneio_Conferencia_Checar_Codigo_Barras");
				oCMD.Adicionar_Parametro("@roemb_id", SqlDbType.Int, Roemb_ID);
				oCMD.Adicionar_Parametro("@mletq_barras", SqlDbType.VarChar, sCodBar);

				//	--VALIDANDO RESULTADOS COM BASE NA OPERAÇÃO (CONFERIR/DEVOLVER)
				oBanco.Carregar_Stored_Procedure(oCMD);

				// Saldo_Acumulado_Etiqueta is this label's total within this record. Adding
				// requires it to be 0, and removing requires it to be non-zero. When the first
				// table is empty, neither check runs.
				if (oCMD.Retorno_DataSet.Tables[0].Rows.Count > 0) {
					DataRow oDR = oCMD.Retorno_DataSet.Tables[0].Rows[0];
					DataRow oDR_Saldo = oCMD.Retorno_DataSet.Tables[1].Rows[0];
					decimal dSaldoAcumulado = Convert.ToDecimal(oDR_Saldo["Saldo_Acumulado_Etiqueta"]);

					string sMensagem = string.Empty;

					//	-- SE ESTIVER ADICIONANDO ITEM
					if (checkButton_Adicionar.Checked) {
						if (dSaldoAcumulado != 0) sMensagem = string.Format("Código de barras já lido neste romaneio por [{0}] em {1:yyyy-MM-dd HH:mm:ss}", oDR["cuse_desc"], Convert.ToDateTime(oDR["reicf_data"]));
					}

					//	--SE ESTIVER REMOVENDO ITEM
					else {
						if (dSaldoAcumulado == 0) sMensagem = "Este código de barras não foi lido neste romaneio e por isso não pode ser devolvido";
					}

					//	--EXIBIÇÃO DAS MENSAGENS
					if (!sMensagem.IsNullOrWhiteSpace()) {
						Util.Trabalho.Descansar();

						Ajustar_Indicador_Visual(false, "ERRO", sMensagem);

						textEdit_Barras.Text = string.Empty;
						textEdit_Barras.Focus();
						return false;
					}
				}

				//	--QUANTIDADE A ADICIONAR/DEVOLVER
				int iQuantidade;
				if (checkButton_Adicionar.Checked) {
					// Each scan moves exactly one unit. The sign carries the direction through the
					// balance check and the write.
					iQuantidade = 1;
				}
				else {
					iQuantidade = -1;
				}

				//	--BUSCANDO SALDO DO PRODUTO (ACUMULADO) NO ROMANEIO
				oCMD = new CALTARIX.Stored_Procedure("sp_DALSALIN_uscRomaneio_Conferencia_Ler_Codigo_Barras_Pegar_Saldos");
				oCMD.Adicionar_Parametro("@roemb_id", SqlDbType.Int, Roemb_ID);
				oCMD.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProdPKey);

				oBanco.Carregar_Stored_Procedure(oCMD);

				//	--SOMA
				if (iQuantidade > 0) {
					// Add mode with Qtde_Pendente 0 gives 1 > 0, so the scan is rejected. Remove
					// mode with Qtde_Conferida 0 gives -1 * -1 = 1 > 0, also rejected. Unlike the
					// earlier rejections, these two leave the scanned text in the box.
					if (iQuantidade > Convert.ToInt32(oCMD.Retorno_DataSet.Tables[0].Rows[0]["Qtde_Pendente"])) {
						Util.Trabalho.Descansar();
						Ajustar_Indicador_Visual(false, "ATENÇÃO", "Não existe saldo pendente para conferência deste item.");
						return false;
					}
				}
				
				//	--SUBTRAÇÃO
				else {
					if (iQuantidade * -1 > Convert.ToInt32(oCMD.Retorno_DataSet.Tables[0].Rows[0]["Qtde_Conferida"])) {
						Util.Trabalho.Descansar();
						Ajustar_Indicador_Visual(false, "ERRO", "Este item não existe para devolução.");
						return false;
					}
				}

				//	--ARMAZENANDO ID E NOME DO ITEM
				string sBarCode = oCMD.Retorno_DataSet.Tables[0].Rows[0]["prod_bar__code"].ToString();
				string sNome = oCMD.Retorno_DataSet.Tables[0].Rows[0]["prod_desc"].ToString();

				// Records the signed quantity (+1 or -1) against the product and barcode, tagged
				// with the current session. No result set is read back.
				oCMD = new CALTARIX.Stored_Procedure("sp_DALSALIN_uscRomaneio_Conferencia_Ler_Codigo_Barras_Conferir");
				oCMD.Adicionar_Parametro("@reicf_roemb_id", SqlDbType.Int, Roemb_ID);
				oCMD.Adicionar_Parametro("@reicf_prod_fkey", SqlDbType.VarChar, sProdPKey);
				oCMD.Adicionar_Parametro("@reicf_quantidade", SqlDbType.Decimal, iQuantidade);
				oCMD.Adicionar_Parametro("@reicf_codigo_barras", SqlDbType.VarChar, sCodBar);
				oCMD.Adicionar_Parametro("@reicf_sessa", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);

				oBanco.Executar_Stored_Procedure(oCMD);

				//	--INDICANDO LEITURA BEM SUCEDIDA
				if(iQuantidade > 0) {
					// The product code and description shown here come from the balances
					// procedure, not from the scanned label.
					Ajustar_Indicador_Visual(true, "ITEM REGISTRADO", sBarCode + " | " + sNome);
				}
				else {
					Ajustar_Indicador_Visual(true, "ITEM DEVOLVIDO", sBarCode + " | " + sNome);
				}

				Util.Trabalho.Descansar();
				return true;
			}
			catch (Exception e) {
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(e);
				return false;
			}
			finally {
				if (oBanco != null && oBanco.Estado_Conexao == ConnectionState.Open) oBanco.Fechar();
			}
		}

		/// <summary>
		/// Writes a timestamped heading and a detail line. The icon keys must exist in
		/// svgImageCollection; the designer adds both of them.
		/// </summary>
		private void Ajustar_Indicador_Visual(bool bSucesso, string sLinha_01, string sLinha_02) {
			memoEdit_Mensagem.Text = $"{ DateTime.Now:HH:mm:ss} - {sLinha_01}\r\n{sLinha_02}";

			if (bSucesso) {
				memoEdit_Mensagem.ForeColor = Color.Green;
				svgImageBox_Alerta.SvgImage = svgImageCollection["actions_checkcircled"];
			}
			else {
				memoEdit_Mensagem.ForeColor = Color.FromArgb(0xC0, 0x00, 0x00);
				svgImageBox_Alerta.SvgImage = svgImageCollection["highimportance"];
			}
		}
		
		
		/// <summary>
		/// These wrappers let a host form zoom the consolidated grid without reaching the private
		/// view.
		/// </summary>
		public void ZoomIn() => _zoom.ZoomIn(bandedGridView_Consolidado);
		public void ZoomOut() => _zoom.ZoomOut(bandedGridView_Consolidado);
		public void ZoomReset() => _zoom.Reset(bandedGridView_Consolidado);
	}
}

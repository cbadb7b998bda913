/*
 * Lists the product generators as tiles and gives a host ribbon the actions that act on them: new,
 * details, test, attributes, duplicate, activate, inactivate and close. Atualizar_Grid loads the
 * generators into a DataTable, adds a decoded icon image to each row and binds the table to the
 * grid. After each load it calls Gerenciar_Ribbon, which does nothing until Criar_Ribbon has
 * stored the ribbon. Duplicate, activate and inactivate share one flow: check the permission, read
 * the focused generator on a short-lived connection, confirm with the user, then write the change
 * and its audit events in one transaction and reload the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Text;
using CALTARIX.Funcoes;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Negocios.Gerador_Produto;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Objetos;
using BriveVan.Objetos.Gerador;
using BriveVan.Objetos.Eventos;
using CALTARIX.Extensions;
using CALTARIX;
using System.Data;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{

	[ToolboxItem(false)]
	public partial class uscGerador_Configurador_Sintetico : UserControl
	{

		/// <summary>
		/// The grid is loaded from the Load event, not here, so the designer components already
		/// exist when the data is bound.
		/// </summary>
		public uscGerador_Configurador_Sintetico()
		{

			InitializeComponent();

			this.Load += async (s, e) =>
			{
				this.Atualizar_Grid();
			};

		}

		/// <summary>
		/// Starts null. Gerenciar_Ribbon returns early until Criar_Ribbon assigns it, so grid loads
		/// before then leave the buttons untouched.
		/// </summary>
		private RibbonControl myRibbonControl = null!;
		/// <summary>
		/// Set by Carregar so that Inicializar_Componentes runs only on the first call.
		/// </summary>
		private bool myCarregado = false;

		private void Inicializar_Componentes()
		{
			this.Gerenciar_Ribbon();
		}

		/// <summary>
		/// The flag is set whether or not initialization ran, so repeated calls do nothing after
		/// the first.
		/// </summary>
		public void Carregar()
		{
			if (!this.myCarregado)
			{
				this.Inicializar_Componentes();
			}

			this.myCarregado = true;
		}

		/// <summary>
		/// Pegar_Geradores returns an Exception instead of throwing. Null means success and a
		/// filled table; anything else is shown through caltarixErro.
		/// </summary>
		private void Atualizar_Grid()
		{
			Exception objErro = null!;

			DataTable objDataTable = null;
			Exception objRetorno = new Gerador(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao).Pegar_Geradores(out objDataTable, true);
			objErro = objRetorno;

			if (objErro == null)
			{

				// The column name matches the FieldName of the icon tile column, so the computed
				// image is shown on each tile. It must be added before the table is bound.
				objDataTable.Columns.Add("IconeImg", typeof(Image));
				// A single 48x48 default image is shared by every row that has no usable icon of
				// its own.
				Image objImageDefault = (Image)this.svgImageCollection["bo_workflowdefinition"].CALTARIX_GetImage(48, 48);

				foreach (DataRow objDataRow in objDataTable.Rows)
				{
					// A DBNull icon gets the default. A base64 value that fails to convert also
					// falls back to the default, so one bad icon does not stop the whole load.
					if (objDataRow["gerad_icone_base64"] == DBNull.Value)
						objDataRow["IconeImg"] = objImageDefault;
					else
					{
						try
						{
							objDataRow["IconeImg"] = Imagens.Converter_Base64_Para_Image(objDataRow["gerad_icone_base64"].ToString());
						}
						catch (Exception)
						{
							objDataRow["IconeImg"] = objImageDefault;
						}
					}
				}

				this.gridControl_Gerador.DataSource = objDataTable;

			}
			else
			{

				// On failure the control's children, the grid among them, are removed before the
				// error is processed with this control as the host.
				this.Controls.Clear();

				caltarixErro objMensagemErro = new caltarixErro();
				objMensagemErro.CALTARIX_Processar_Erro(objErro, this);

			}

			// Runs on success and on failure, so the ribbon state follows every reload.
			Gerenciar_Ribbon();

		}

		/// <summary>
		/// Details is enabled only when at least one gerad_id key is returned for the view. Both
		/// test buttons are always enabled, since Testar also works without a focused row.
		/// </summary>
		private void Gerenciar_Ribbon()
		{

			if (this.myRibbonControl == null)
				return;

			// Any exception is swallowed, so a ribbon refresh never interrupts the grid load or
			// ribbon creation that called it.
			try
			{

				List<string> objListSelecionados = this.tileView_Gerador.CALTARIX_Pegar_Chaves("gerad_id", false);

				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = objListSelecionados.Count > 0;
				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Testar_Modo_Teste", false).Enabled = true;
				this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Testar_Modo_Real", false).Enabled = true;

			}
			catch { }

		}

		#region Ribbon Config

		/// <summary>
		/// Stores the page's ribbon so later calls to Gerenciar_Ribbon can reach the buttons. It
		/// then builds five groups whose buttons call back into this control. The test buttons'
		/// names must stay equal to the names Gerenciar_Ribbon looks up, or their enabled state is
		/// no longer managed.
		/// </summary>
		public void Criar_Ribbon(RibbonPage objRibbonPage)
		{

			this.myRibbonControl = objRibbonPage.Ribbon;

			RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
			objRibbonPageGroup_Principal.Tag = "##";

			BarButtonItem objBotao_Novo = (BarButtonItem)objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
			objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

			BarButtonItem objBotao_Detalhes = (BarButtonItem)objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
			objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

			RibbonPageGroup objRibbonPageGroup_Testar = objRibbonPage.CALTARIX_Criar_Grupo("Testar Gerador", "ribbonPageGroup_Testar");
			objRibbonPageGroup_Testar.Tag = "##";

			BarButtonItem objBotao_Testar_Modo_Teste = (BarButtonItem)objRibbonPageGroup_Testar.CALTARIX_Criar_Botao("Em Modo Teste", "barButtonItem_Testar_Modo_Teste", this.svgImageCollection["weather_lightning"]);

			// Both test buttons share one icon and differ only in the mode flag: true here, false
			// for the real-mode button below.
			objBotao_Testar_Modo_Teste.ItemClick += delegate (object s, ItemClickEventArgs e)
			{
				this.Testar(true);
			};

			BarButtonItem objBotao_Testar_Modo_Real = (BarButtonItem)objRibbonPageGroup_Testar.CALTARIX_Criar_Botao("Em Modo Real", "barButtonItem_Testar_Modo_Real", this.svgImageCollection["weather_lightning"]);

			objBotao_Testar_Modo_Real.ItemClick += delegate (object s, ItemClickEventArgs e)
			{
				this.Testar(false);
			};

			RibbonPageGroup objRibbonPageGroup_Configuracao = objRibbonPage.CALTARIX_Criar_Grupo("Configuração", "ribbonPageGroup_Config");
			objRibbonPageGroup_Configuracao.Tag = "##";

			BarButtonItem objBotao_Atributos = (BarButtonItem)objRibbonPageGroup_Configuracao.CALTARIX_Criar_Botao("Atributos e Valores", "barButtonItem_Atributos", this.svgImageCollection["rulervertical"]);
			objBotao_Atributos.ItemClick += ObjBotao_Atributos_ItemClick;

			RibbonPageGroup objRibbonPageGroup_Revisao = objRibbonPage.CALTARIX_Criar_Grupo("Revisão", "ribbonPageGroup_Revisao");
			objRibbonPageGroup_Revisao.Tag = "##";

			BarButtonItem objBotao_Duplicar = (BarButtonItem)objRibbonPageGroup_Revisao.CALTARIX_Criar_Botao("Duplicar", "barButtonItem_Duplicar", this.svgImageCollection["duplicar"]);
			objBotao_Duplicar.ItemClick += ObjBotao_Duplicar_ItemClick;

			BarButtonItem objBotao_Ativar = (BarButtonItem)objRibbonPageGroup_Revisao.CALTARIX_Criar_Botao("Ativar", "barButtonItem_Ativar", this.svgImageCollection["ativar"]);
			objBotao_Ativar.ItemClick += ObjBotao_Ativar_ItemClick;

			BarButtonItem objBotao_Inativar = (BarButtonItem)objRibbonPageGroup_Revisao.CALTARIX_Criar_Botao("Inativar", "barButtonItem_Inativar", this.svgImageCollection["inativar"]);
			objBotao_Inativar.ItemClick += ObjBotao_Inativar_ItemClick;

			RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
			objRibbonPageGroup_Fechar.Tag = "##";

			BarButtonItem objBotao_Fechar = (BarButtonItem)objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
			objBotao_Fechar.ItemClick += delegate (object e, ItemClickEventArgs s)
			{
				this.ParentForm.Close();
			};

			// Sets the initial enabled state now that the buttons exist, because the grid may have
			// loaded before the ribbon was created.
			this.Gerenciar_Ribbon();

		}

		#endregion

		#region Eventos Ribbon

		/// <summary>
		/// Needs a focused tile. It opens the attributes form as a non-modal MDI child, so the grid
		/// is not reloaded afterward.
		/// </summary>
		private void ObjBotao_Atributos_ItemClick(object sender, ItemClickEventArgs e)
		{

			if (this.tileView_Gerador.FocusedRowHandle < 0)
				return;

			frmGerador_Configurador_Atributos objForm = new frmGerador_Configurador_Atributos(Convert.ToInt32(this.tileView_Gerador.GetFocusedRowCellValue("gerad_id")));
			objForm.MdiParent = Util.FormularioMDI;

			objForm.Show();

		}

		/// <summary>
		/// With no focused tile the ID stays int.MinValue and the form is still opened. For
		/// example, an empty grid calls Abrir_Pelo_Configurador(int.MinValue, true) from the
		/// test-mode button.
		/// </summary>
		private void Testar(bool bModo_Teste)
		{
			int intID = int.MinValue;

			if (this.tileView_Gerador.FocusedRowHandle >= 0)
				intID = Convert.ToInt32(this.tileView_Gerador.GetFocusedRowCellValue("gerad_id"));

			frmGerador_Produto.Abrir_Pelo_Configurador(intID, bModo_Teste);
		}

		/// <summary>
		/// Needs a focused tile and the DRTV_GERADOR_ALTERAR permission. The busy indicator covers
		/// only the form's data load, and the grid is reloaded only when the dialog returns OK.
		/// </summary>
		private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
		{

			if (this.tileView_Gerador.FocusedRowHandle < 0)
				return;

			clsRestricoes objRestricoes = new clsRestricoes();
			objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR");
			// The caller name passed to Validar is built from the type's full name plus the
			// current method name, e.g.
			// "...uscGerador_Configurador_Sintetico.ObjBotao_Detalhes_ItemClick()".
			if (!objRestricoes.Validar("", "", this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "", null))
				return;

			Util.Trabalho.Iniciar(true);

			frmGerador objForm = new frmGerador();
			objForm.ID = Convert.ToInt32(this.tileView_Gerador.GetFocusedRowCellValue("gerad_id"));
			objForm.Carregar();

			Util.Trabalho.Descansar();

			if (objForm.ShowDialog() == DialogResult.OK)
			{
				this.Atualizar_Grid();
			}

		}

		/// <summary>
		/// Unlike the other actions it needs no focused tile, only the creation permission. The
		/// grid is reloaded only when the dialog returns OK.
		/// </summary>
		private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
		{

			clsRestricoes objRestricoes = new clsRestricoes();
			objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_GERADOR_INCLUIR");
			if (!objRestricoes.Validar("", "", this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "", null))
				return;

			frmGerador objForm = new frmGerador();

			if (objForm.ShowDialog() == DialogResult.OK)
			{
				this.Atualizar_Grid();
			}

		}

		/// <summary>
		/// Returns an empty string for a null or empty list, and callers test for that to decide
		/// whether to append the notice and which icon to use. For ["p1","p2"] the result is the
		/// heading line, "- p1", "- p2", a blank line and the explanation paragraph.
		/// </summary>
		private static string Montar_Aviso_Procedures(List<string> listProcedures)
		{

			if (listProcedures == null || listProcedures.Count == 0)
				return string.Empty;

			StringBuilder objStringBuilder = new StringBuilder();
			objStringBuilder.AppendLine("ATENÇÃO: esta base tem procedures de interceptação do gerador, que não são copiadas:");

			foreach (string strProcedure in listProcedures)
			{
				objStringBuilder.AppendLine("- " + strProcedure);
			}

			objStringBuilder.AppendLine();
			objStringBuilder.Append("A cópia tem IDs novos. Procedure que escolhe o cálculo pelo ID do gerador ou lê atributo pelo ID não vale para a cópia, e o resumo e as regras de Poka-Yoke feitas nela quebram até a procedure ser revisada. Procedure que segue o gerador de origem e acha os atributos pelo apelido já funciona na cópia, mas pergunta nova que mude o cálculo também pede revisão. Confira antes de ativar a cópia.");

			return objStringBuilder.ToString();

		}

		/// <summary>
		/// Creates an inactive copy of the focused generator after two prompts, then reports the
		/// result and any interception procedures the copy does not carry.
		/// </summary>
		private void ObjBotao_Duplicar_ItemClick(object sender, ItemClickEventArgs e)
		{

			if (this.tileView_Gerador.FocusedRowHandle < 0)
				return;

			clsRestricoes objRestricoes = new clsRestricoes();
			objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_GERADOR_INCLUIR");
			if (!objRestricoes.Validar("", "", this.GetType().FullName + ".ObjBotao_Duplicar_ItemClick()", "", null))
				return;

			// The origin ID is captured before any dialog, so changing focus during the prompts
			// does not change which generator is copied.
			int intID_Origem = Convert.ToInt32(this.tileView_Gerador.GetFocusedRowCellValue("gerad_id"));

			clsGerador_Produto objGerador_Produto;
			ConexaoSqlClient objConexao = null;

			// The origin is read on its own connection, closed in finally. On failure the error is
			// shown and the method returns with nothing written.
			try
			{
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				objGerador_Produto = new clsGerador_Produto(Util.Sessao.Sessao_Atual, objConexao);
				objGerador_Produto.ID = intID_Origem;
				objGerador_Produto.Carregar();
			}
			catch (Exception objErro)
			{
				Util.Erros.Processar_Erro(objErro);
				return;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar();

				Util.Trabalho.Descansar();
			}

			CALTARIXFormularios objFormularios = new CALTARIXFormularios();

			// The suggested name is the trimmed original plus " - Revisão". Cancelling this prompt
			// or the next one ends the method before any write.
			string strNome = objGerador_Produto.Nome.Trim() + " - Revisão";
			if (!objFormularios.CALTARIX_Exibir_Janela_TextEdit("Duplicar Gerador", "Nome da cópia do gerador [" + objGerador_Produto.Nome.Trim() + "]. A cópia nasce inativa e só roda Em Modo Teste até ser ativada.", true, ref strNome, false))
				return;

			// The suggested TAG appends "R", e.g. "ABC" becomes "ABCR". The user can edit it in
			// the prompt.
			string strTAG = objGerador_Produto.TAG.Trim() + "R";
			if (!objFormularios.CALTARIX_Exibir_Janela_TextEdit("Duplicar Gerador", "TAG da cópia. Não pode repetir a de outro gerador e não muda depois de gravada.", true, ref strTAG, false))
				return;

			int intID_Novo;
			List<string> listProcedures;
			bool bRollback = false;

			try
			{

				// A second connection is opened for the write. The old one was already closed in
				// the first finally.
				Util.Trabalho.Iniciar(true);

				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				objConexao.Transacao_Begin();
				// Set only after Begin succeeds, so a failure while starting the transaction does
				// not trigger a rollback.
				bRollback = true;

				// The copy and its audit event share the transaction, so either both are stored or
				// neither is.
				intID_Novo = clsGerador_Produto.Duplicar(objConexao, intID_Origem, strNome.Trim(), strTAG.Trim(), Util.Sessao.Sessao_Atual.ID);

				Util.Seguranca.Registrar_Evento(objConexao,
					eEventos.Gerador_Duplicado,
					this.GetType().FullName + ".ObjBotao_Duplicar_ItemClick()",
					strNome.Trim(),
					Convert.ToString(intID_Novo),
					string.Format("Duplicação do gerador [{0}] ({1}) como [{2}] ({3}), inativo, para revisão.", objGerador_Produto.Nome.Trim(), intID_Origem, strNome.Trim(), intID_Novo),
					null,
					new KeyValuePair<string, string>("gerad_id_origem", Convert.ToString(intID_Origem)),
					new KeyValuePair<string, string>("gerad_id", Convert.ToString(intID_Novo)),
					new KeyValuePair<string, string>("gerad_nome", strNome.Trim()),
					new KeyValuePair<string, string>("gerad_tag", strTAG.Trim()));

				objConexao.Transacao_Commit(false);
				// Cleared right after commit, so an error raised later in the try does not try to
				// roll back committed work.
				bRollback = false;

				// Read after the commit on the same connection. If this throws, the copy remains
				// stored and the catch returns before the grid reload and the summary message.
				listProcedures = clsGerador_Produto.Pegar_Procedures_Interceptacao(objConexao);

			}
			catch (Exception objErro)
			{

				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					if (bRollback)
						objConexao.Transacao_Rollback();
				}

				Util.Erros.Processar_Erro(objErro);
				return;

			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar();

				Util.Trabalho.Descansar();
			}

			// The reload happens before the message, so the new tile is already listed while the
			// user reads it.
			this.Atualizar_Grid();

			StringBuilder objStringBuilder = new StringBuilder();
			objStringBuilder.AppendLine("O gerador [" + objGerador_Produto.Nome.Trim() + "] foi duplicado como [" + strNome.Trim() + "], inativo.");
			objStringBuilder.AppendLine();
			objStringBuilder.Append("Ajuste a cópia em Atributos e Valores e teste Em Modo Teste. Quando estiver validada, use Ativar: o sistema oferece inativar o original na mesma ação.");

			string strAvisoProcedures = Montar_Aviso_Procedures(listProcedures);

			if (!strAvisoProcedures.IsNullOrWhiteSpace())
			{
				objStringBuilder.AppendLine();
				objStringBuilder.AppendLine();
				objStringBuilder.Append(strAvisoProcedures);
			}

			// The Warning icon is used only when a procedure notice was appended; otherwise
			// Information.
			Util.Mensagem.Exibir_Mensagem_Longa(objStringBuilder.ToString(), MessageBoxButtons.OK,
				strAvisoProcedures.IsNullOrWhiteSpace() ? MessageBoxIcon.Information : MessageBoxIcon.Warning);

		}

		/// <summary>
		/// Activates the focused generator. When it was duplicated from a generator that is still
		/// active, it offers to inactivate that original in the same transaction.
		/// </summary>
		private void ObjBotao_Ativar_ItemClick(object sender, ItemClickEventArgs e)
		{

			if (this.tileView_Gerador.FocusedRowHandle < 0)
				return;

			clsRestricoes objRestricoes = new clsRestricoes();
			objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_SITUACAO");
			if (!objRestricoes.Validar("", "", this.GetType().FullName + ".ObjBotao_Ativar_ItemClick()", "", null))
				return;

			int intID = Convert.ToInt32(this.tileView_Gerador.GetFocusedRowCellValue("gerad_id"));

			clsGerador_Produto objGerador_Produto;
			clsGerador_Produto objGerador_Original = null;
			List<string> listProcedures;
			ConexaoSqlClient objConexao = null;

			try
			{
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				objGerador_Produto = new clsGerador_Produto(Util.Sessao.Sessao_Atual, objConexao);
				objGerador_Produto.ID = intID;
				objGerador_Produto.Carregar();

				// int.MinValue marks a generator that has no origin. The original is dropped when
				// Carregar returns false or when it is already inactive, so the user then gets the
				// plain yes/no prompt.
				if (objGerador_Produto.Origem_ID != int.MinValue)
				{
					objGerador_Original = new clsGerador_Produto(Util.Sessao.Sessao_Atual, objConexao);
					objGerador_Original.ID = objGerador_Produto.Origem_ID;

					if (!objGerador_Original.Carregar() || objGerador_Original.Data_Inativacao != DateTime.MinValue)
						objGerador_Original = null;
				}

				// Read before the prompt so the procedure notice can be part of the confirmation
				// text.
				listProcedures = clsGerador_Produto.Pegar_Procedures_Interceptacao(objConexao);
			}
			catch (Exception objErro)
			{
				Util.Erros.Processar_Erro(objErro);
				return;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar();

				Util.Trabalho.Descansar();
			}

			// A generator counts as active when Data_Inativacao is DateTime.MinValue, judged from
			// the data just loaded.
			if (objGerador_Produto.Data_Inativacao == DateTime.MinValue)
			{
				Util.Mensagem.Exibir_Aviso("O gerador [" + objGerador_Produto.Nome.Trim() + "] já está ativo.");
				return;
			}

			bool bInativar_Original = false;

			StringBuilder objStringBuilder = new StringBuilder();

			if (objGerador_Original != null)
			{
				objStringBuilder.AppendLine("Ativar [" + objGerador_Produto.Nome.Trim() + "] no lugar de [" + objGerador_Original.Nome.Trim() + "], de onde ele foi duplicado?");
				objStringBuilder.AppendLine();
				objStringBuilder.AppendLine("Sim: ativa [" + objGerador_Produto.Nome.Trim() + "] e inativa [" + objGerador_Original.Nome.Trim() + "] na mesma ação, e o novo assume a posição do original no assistente.");
				objStringBuilder.AppendLine("Não: ativa [" + objGerador_Produto.Nome.Trim() + "] e mantém [" + objGerador_Original.Nome.Trim() + "] ativo. Os dois aparecem na venda.");
				objStringBuilder.Append("Cancelar: nada muda.");
			}
			else
			{
				objStringBuilder.Append("Ativar o gerador [" + objGerador_Produto.Nome.Trim() + "]? Ele passa a aparecer no orçamento, no pedido e no conector, e gera produto.");
			}

			// The notice is added for any copy, that is any generator with Origem_ID set, even
			// when its original was dropped above as missing or inactive.
			string strAvisoProcedures = objGerador_Produto.Origem_ID != int.MinValue ? Montar_Aviso_Procedures(listProcedures) : string.Empty;

			if (!strAvisoProcedures.IsNullOrWhiteSpace())
			{
				objStringBuilder.AppendLine();
				objStringBuilder.AppendLine();
				objStringBuilder.Append(strAvisoProcedures);
			}

			// With an original: Cancel aborts, Yes also inactivates the original, and No activates
			// only the copy. Without one, anything but Yes aborts.
			if (objGerador_Original != null)
			{

				DialogResult objDialogResult = Util.Mensagem.Exibir_Mensagem_Longa(objStringBuilder.ToString(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (objDialogResult == DialogResult.Cancel)
					return;

				bInativar_Original = objDialogResult == DialogResult.Yes;

			}
			else
			{

				if (Util.Mensagem.Exibir_Mensagem_Longa(objStringBuilder.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

			}

			bool bRollback = false;

			try
			{

				Util.Trabalho.Iniciar(true);

				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				objConexao.Transacao_Begin();
				// As in duplication, the flag covers only the span between Begin and Commit.
				bRollback = true;

				// The original's ID is passed only when the user chose to replace it. Otherwise
				// int.MinValue tells Ativar to inactivate nothing.
				clsGerador_Produto.Ativar(objConexao, intID, bInativar_Original ? objGerador_Original.ID : int.MinValue, Util.Sessao.Sessao_Atual.ID);

				// The activation event records an empty gerad_id_inativado when nothing was
				// replaced.
				Util.Seguranca.Registrar_Evento(objConexao,
					eEventos.Gerador_Ativado,
					this.GetType().FullName + ".ObjBotao_Ativar_ItemClick()",
					objGerador_Produto.Nome.Trim(),
					Convert.ToString(intID),
					bInativar_Original ?
						string.Format("Ativação do gerador [{0}] no lugar de [{1}] ({2}), inativado na mesma ação.", objGerador_Produto.Nome.Trim(), objGerador_Original.Nome.Trim(), objGerador_Original.ID) :
						"Ativação do gerador [" + objGerador_Produto.Nome.Trim() + "].",
					null,
					new KeyValuePair<string, string>("gerad_id", Convert.ToString(intID)),
					new KeyValuePair<string, string>("gerad_id_inativado", bInativar_Original ? Convert.ToString(objGerador_Original.ID) : string.Empty));

				// The replaced original gets its own inactivation event in the same transaction,
				// pointing back to the new generator through gerad_id_substituto.
				if (bInativar_Original)
				{
					Util.Seguranca.Registrar_Evento(objConexao,
						eEventos.Gerador_Inativado,
						this.GetType().FullName + ".ObjBotao_Ativar_ItemClick()",
						objGerador_Original.Nome.Trim(),
						Convert.ToString(objGerador_Original.ID),
						string.Format("Inativação do gerador [{0}], substituído por [{1}] ({2}).", objGerador_Original.Nome.Trim(), objGerador_Produto.Nome.Trim(), intID),
						null,
						new KeyValuePair<string, string>("gerad_id", Convert.ToString(objGerador_Original.ID)),
						new KeyValuePair<string, string>("gerad_id_substituto", Convert.ToString(intID)));
				}

				objConexao.Transacao_Commit(false);
				bRollback = false;

			}
			catch (Exception objErro)
			{

				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					if (bRollback)
						objConexao.Transacao_Rollback();
				}

				Util.Erros.Processar_Erro(objErro);
				return;

			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar();

				Util.Trabalho.Descansar();
			}

			this.Atualizar_Grid();

		}

		/// <summary>
		/// Inactivates the focused generator after a check and a confirmation, writing the change
		/// and one audit event in a single transaction.
		/// </summary>
		private void ObjBotao_Inativar_ItemClick(object sender, ItemClickEventArgs e)
		{

			if (this.tileView_Gerador.FocusedRowHandle < 0)
				return;

			clsRestricoes objRestricoes = new clsRestricoes();
			objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_SITUACAO");
			if (!objRestricoes.Validar("", "", this.GetType().FullName + ".ObjBotao_Inativar_ItemClick()", "", null))
				return;

			int intID = Convert.ToInt32(this.tileView_Gerador.GetFocusedRowCellValue("gerad_id"));

			clsGerador_Produto objGerador_Produto;
			ConexaoSqlClient objConexao = null;

			try
			{
				Util.Trabalho.Iniciar(true);
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				objGerador_Produto = new clsGerador_Produto(Util.Sessao.Sessao_Atual, objConexao);
				objGerador_Produto.ID = intID;
				objGerador_Produto.Carregar();
			}
			catch (Exception objErro)
			{
				Util.Erros.Processar_Erro(objErro);
				return;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar();

				Util.Trabalho.Descansar();
			}

			// The check uses the data just loaded. A non-MinValue Data_Inativacao means the
			// generator is already inactive, and the user is only warned.
			if (objGerador_Produto.Data_Inativacao != DateTime.MinValue)
			{
				Util.Mensagem.Exibir_Aviso("O gerador [" + objGerador_Produto.Nome.Trim() + "] já está inativo.");
				return;
			}

			if (Util.Mensagem.Exibir_Mensagem_Longa("Inativar o gerador [" + objGerador_Produto.Nome.Trim() + "]?\r\n\r\nEle deixa de aparecer no orçamento, no pedido e no conector e só roda Em Modo Teste pelo Configurador. Os produtos já gerados por ele continuam como estão.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			bool bRollback = false;

			try
			{

				Util.Trabalho.Iniciar(true);

				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				objConexao.Transacao_Begin();
				bRollback = true;

				// The status change and its audit event commit together. Any failure after Begin
				// rolls both back before the error is shown.
				clsGerador_Produto.Inativar(objConexao, intID, Util.Sessao.Sessao_Atual.ID);

				Util.Seguranca.Registrar_Evento(objConexao,
					eEventos.Gerador_Inativado,
					this.GetType().FullName + ".ObjBotao_Inativar_ItemClick()",
					objGerador_Produto.Nome.Trim(),
					Convert.ToString(intID),
					"Inativação do gerador [" + objGerador_Produto.Nome.Trim() + "].",
					null,
					new KeyValuePair<string, string>("gerad_id", Convert.ToString(intID)));

				objConexao.Transacao_Commit(false);
				bRollback = false;

			}
			catch (Exception objErro)
			{

				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					if (bRollback)
						objConexao.Transacao_Rollback();
				}

				Util.Erros.Processar_Erro(objErro);
				return;

			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
					objConexao.Fechar();

				Util.Trabalho.Descansar();
			}

			// Reached only after a successful commit, so the tiles reflect the new status.
			this.Atualizar_Grid();

		}

		#endregion

	}

}

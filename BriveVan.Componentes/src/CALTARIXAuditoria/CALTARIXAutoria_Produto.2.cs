/*
 * Adds an audit submenu to a DevExpress ribbon group for one product, with one button per audit
 * group loaded from the database, and shows and records each group's audit state.
 * CALTARIX_Criar_Botoes_Auditoria must run first: it stores the ribbon group, builds the buttons
 * and sets the enabled flag that every other public method checks. After Produto is set,
 * CALTARIX_Carregar fills in the captions and icons, and CALTARIX_Limpar resets them.
 * CALTARIX_Auditar compares before and after data and opens a dialog for the affected groups.
 * Clicking a group button asks for confirmation, checks the user's permission, audits the group
 * and reloads the state.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.IO;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Componentes.CALTARIXAuditoria
{
	public class CALTARIXAutoria_Produto : Component
	{
		private const string cntBarSubItem_Auditar_Caption = "Auditoria";

		private DevExpress.XtraBars.Ribbon.RibbonPageGroup myRibbonPageGroup_Auditoria = null;

		private DevExpress.XtraBars.BarSubItem myBarSubItem_Auditar = null;

		/// <summary>
		/// The "Sim" images mark an audited state and the "Nao" images mark any other state. The
		/// first pair is used on the submenu and the "Item" pair on each group button.
		/// </summary>
		private SvgImage mySvgImage_Auditato_Sim = CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_locked;

		private SvgImage mySvgImage_Auditato_Nao = CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_locked_1;

		private SvgImage mySvgImage_Auditato_Item_Sim = CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_flag_1;

		private SvgImage mySvgImage_Auditato_Item_Nao = CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_flag;

		/// <summary>
		/// Buttons created for the audit groups, each tagged with its group id as a string.
		/// Pegar_Botao searches this list to map result rows back to buttons.
		/// </summary>
		private List<BarButtonItem> myBotoes = new List<BarButtonItem>();

		public clsProduto Produto { get; set; } = null;


		/// <summary>
		/// Sum of the per-group indicators from the last CALTARIX_Carregar. Zero means every group
		/// is audited, a negative sum means revocations and a positive sum is shown as an error.
		/// </summary>
		public int Indicador_Auditoria { get; internal set; } = 0;

		public bool CALTARIX_Auditoria_Habilitada => myCALTARIX_Auditoria_Habilitada;

		/// <summary>
		/// Set to true only in CALTARIX_Criar_Botoes_Auditoria when at least one audit group
		/// exists. Nothing in this class sets it back to false.
		/// </summary>
		private bool myCALTARIX_Auditoria_Habilitada = false;

		private IContainer components = null;

		public CALTARIXAutoria_Produto()
		{
			InitializeComponent();
		}

		public CALTARIXAutoria_Produto(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Opens its own connection from the logon connection string and closes it after the
		/// buttons are built.
		/// </summary>
		public void CALTARIX_Criar_Botoes_Auditoria(DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Auditoria)
		{
			ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
			CALTARIX_Criar_Botoes_Auditoria(objConexao, ribbonPageGroup_Auditoria);
			objConexao.Fechar();
		}

		/// <summary>
		/// Each group row yields a button named barButtonItem_Auditoria_{grapr_id}, captioned with
		/// grapr_nome. The id is stored in Tag so that the click handler and Pegar_Botao can
		/// recover it.
		/// </summary>
		public void CALTARIX_Criar_Botoes_Auditoria(ConexaoSqlClient objConexao, DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Auditoria)
		{
			myRibbonPageGroup_Auditoria = ribbonPageGroup_Auditoria;
			DataSet dsGrupos_Auditoria = clsGrupo_Auditoria_Produto.Carregar_Todos(objConexao);
			if (dsGrupos_Auditoria.Tables[0].Rows.Count > 0)
			{
				myRibbonPageGroup_Auditoria.Visible = true;
				myCALTARIX_Auditoria_Habilitada = true;
				myBarSubItem_Auditar = myRibbonPageGroup_Auditoria.CALTARIX_Criar_BarSubItem("Auditoria", "barSubItem_Auditoria", mySvgImage_Auditato_Nao);
				foreach (DataRow dtrGrupo_Auditoria in dsGrupos_Auditoria.Tables[0].Rows)
				{
					BarButtonItem objBotao_Item_Auditoria = myRibbonPageGroup_Auditoria.CALTARIX_Criar_Botao(dtrGrupo_Auditoria["grapr_nome"].ToString(), $"barButtonItem_Auditoria_{dtrGrupo_Auditoria["grapr_id"]}", mySvgImage_Auditato_Item_Nao);
					objBotao_Item_Auditoria.Tag = dtrGrupo_Auditoria["grapr_id"].ToString();
					objBotao_Item_Auditoria.ItemClick += ObjBotao_Item_Auditoria_ItemClick;
					myBotoes.Add(objBotao_Item_Auditoria);
					myBarSubItem_Auditar.AddItem(objBotao_Item_Auditoria);
				}
				// The submenu stays disabled until CALTARIX_Carregar has filled in the state for a
				// product.
				myBarSubItem_Auditar.Enabled = false;
			}
			else
			{
				// With no audit groups, the ribbon group is hidden and the flag stays false, so
				// loading and auditing do nothing.
				myRibbonPageGroup_Auditoria.Visible = false;
			}
		}

		/// <summary>
		/// Restores the neutral caption and icon and disables the submenu, for example when no
		/// product is selected. Does nothing if the buttons were never built.
		/// </summary>
		public void CALTARIX_Limpar()
		{
			if (!(myBarSubItem_Auditar == null))
			{
				myBarSubItem_Auditar.Caption = "Auditoria";
				myBarSubItem_Auditar.ImageOptions.SvgImage = mySvgImage_Auditato_Nao;
				myBarSubItem_Auditar.Enabled = false;
			}
		}

		public void CALTARIX_Carregar()
		{
			ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
			CALTARIX_Carregar(objConexao);
			objConexao.Fechar();
		}

		/// <summary>
		/// Precondition: Produto must be set, because its Pkey is passed to the stored procedure as
		/// a Char parameter.
		/// </summary>
		public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
		{
			// Relies on the ribbon group stored by CALTARIX_Criar_Botoes_Auditoria. When no audit
			// groups exist, the group stays hidden on every load.
			if (!myCALTARIX_Auditoria_Habilitada)
			{
				myRibbonPageGroup_Auditoria.Visible = false;
				return;
			}
			Stored_Procedure objSP = new Stored_Procedure("sp_CALTARIXAutoria_Produto_CALTARIX_Carregar");
			objSP.Adicionar_Parametro("@praud_prod_fkey", SqlDbType.Char, Produto.Pkey);
			objConexao.Carregar_Stored_Procedure(objSP);
			// Reset before summing so that repeated loads don't accumulate earlier totals.
			Indicador_Auditoria = 0;
			foreach (DataRow dtrLinha in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				int nIndicador = Convert.ToInt32(dtrLinha["Auditoria"]);
				Indicador_Auditoria += nIndicador;
				// Rows whose group has no button still count toward the total but change no
				// caption.
				BarButtonItem objBotao = Pegar_Botao(dtrLinha["grapr_id"].ToString());
				if (objBotao != null)
				{
					string sCaption = string.Empty;
					if (nIndicador == 0)
					{
						// A Data_Auditoria of 1900-01-01 is treated as "no date" and shown as
						// <N/A> instead of a formatted timestamp.
						if (Convert.ToDateTime(dtrLinha["Data_Auditoria"]) != Convert.ToDateTime("1900-01-01"))
						{
							sCaption = $"{dtrLinha["grapr_nome"].ToString().ToUpper()}: Auditado Em {Convert.ToDateTime(dtrLinha["Data_Auditoria"]).ToString("dd/MM/yyyy HH:mm")} | {dtrLinha["Auditado_Por"]}";
						}
						else
						{
							sCaption = $"{dtrLinha["grapr_nome"].ToString().ToUpper()}: Auditado Em <N/A> | {dtrLinha["Auditado_Por"]}";
						}
						objBotao.ImageOptions.SvgImage = mySvgImage_Auditato_Item_Sim;
					}
					else if (nIndicador < 0)
					{
						// A negative indicator is shown in parentheses after the uppercased group
						// name, together with the revocation date and user.
						sCaption = $"{dtrLinha["grapr_nome"].ToString().ToUpper()} ({nIndicador}): Revogado Em {Convert.ToDateTime(dtrLinha["Data_Auditoria"]).ToString("dd/MM/yyyy HH:mm")} | {dtrLinha["Auditado_Por"]}";
						objBotao.ImageOptions.SvgImage = mySvgImage_Auditato_Item_Nao;
					}
					else
					{
						sCaption = dtrLinha["grapr_nome"].ToString().ToUpper() + ": ERRO - ESTADO INDETERMINADO";
						objBotao.ImageOptions.SvgImage = mySvgImage_Auditato_Item_Nao;
					}
					objBotao.Caption = sCaption;
				}
			}
			// Example: group indicators 0, -1 and -2 sum to -3, which gives the caption
			// "Auditoria" and "(-3)" on the next line with the not-audited icon. If all are 0, the
			// caption shows (OK) with the audited icon.
			if (Indicador_Auditoria < 0)
			{
				myBarSubItem_Auditar.Caption = $"{"Auditoria"}\r\n({Indicador_Auditoria})";
				myBarSubItem_Auditar.ImageOptions.SvgImage = mySvgImage_Auditato_Nao;
			}
			else if (Indicador_Auditoria == 0)
			{
				myBarSubItem_Auditar.Caption = "Auditoria\r\n(OK)";
				myBarSubItem_Auditar.ImageOptions.SvgImage = mySvgImage_Auditato_Sim;
			}
			else if (Indicador_Auditoria > 0)
			{
				myBarSubItem_Auditar.Caption = $"{"Auditoria"}\r\nERRO ({Indicador_Auditoria})";
				myBarSubItem_Auditar.ImageOptions.SvgImage = mySvgImage_Auditato_Nao;
			}
			myBarSubItem_Auditar.Enabled = true;
		}

		public void CALTARIX_Auditar(DataSet dsAntes, DataSet dsDepois)
		{
			ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
			CALTARIX_Auditar(objConexao, dsAntes, dsDepois);
			objConexao.Fechar();
		}

		public void CALTARIX_Auditar(ConexaoSqlClient objConexao, DataSet dsAntes, DataSet dsDepois)
		{
			if (!myCALTARIX_Auditoria_Habilitada)
			{
				return;
			}
			DataSet dsAlteracoes;
			string sFields = string.Empty;
			if (dsAntes == null || dsDepois == null)
			{
				DataTable dtbTabela_Criacao = new DataTable();
				dtbTabela_Criacao.Columns.Add(new DataColumn("Campo", typeof(string)));
				dtbTabela_Criacao.Columns.Add(new DataColumn("Antes", typeof(string)));
				dtbTabela_Criacao.Columns.Add(new DataColumn("Depois", typeof(string)));
				DataRow dtrLinha2 = dtbTabela_Criacao.NewRow();
				dtrLinha2["Campo"] = "<NOVO CADASTRO>";
				dtrLinha2["Antes"] = "N/A";
				dtrLinha2["Depois"] = "N/A";
				dtbTabela_Criacao.Rows.Add(dtrLinha2);
				dsAlteracoes = new DataSet();
				dsAlteracoes.Tables.Add(dtbTabela_Criacao);
			}
			else
			{
				dsAlteracoes = dsAntes.CALTARIX_Pegar_Diferencas_Entre_Dois_DataRows(dsDepois);
				if (dsAlteracoes.Tables[0].Rows.Count > 0)
				{
					foreach (DataRow dtrLinha in dsAlteracoes.Tables[0].Rows)
					{
						sFields = $"{sFields}'{dtrLinha["Campo"]}',";
					}
					// Removes the trailing comma. For example, changed fields Nome and Preco give
					// 'Nome','Preco'.
					sFields = sFields.Substring(0, sFields.Length - 1);
				}
				else
				{
					return;
				}
			}
			Stored_Procedure objSP = new Stored_Procedure("sp_CALTARIXAutoria_Produto_Auditar");
			objSP.Adicionar_Parametro("@Fields", SqlDbType.VarChar, sFields);
			objConexao.Carregar_Stored_Procedure(objSP);
			// The procedure's rows are the groups affected by the change. The dialog opens only
			// when at least one such group is returned, and it receives the changes, the groups
			// and the current product.
			if (objSP.Retorno_DataSet.Tables[0].Rows.Count != 0)
			{
				frmAuditoria_Produto frm = new frmAuditoria_Produto();
				frm.Alteracoes = dsAlteracoes;
				frm.Grupos = objSP.Retorno_DataSet;
				frm.Produto = Produto;
				frm.Carregar();
				GlobalUtil.Trabalho.Descansar();
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Linear search by Tag. Returns the first match, or null when no button has that id.
		/// </summary>
		private BarButtonItem Pegar_Botao(string sID)
		{
			BarButtonItem objBotao_Auditoria_Retorno = null;
			foreach (BarButtonItem objBotao_Auditoria in myBotoes)
			{
				if (objBotao_Auditoria.Tag.ToString() == sID)
				{
					objBotao_Auditoria_Retorno = objBotao_Auditoria;
					break;
				}
			}
			return objBotao_Auditoria_Retorno;
		}

		private void ObjBotao_Item_Auditoria_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Only the group id is carried here. The session-bound instance is built in
			// CALTARIX_Processar_Auditoria.
			clsGrupo_Auditoria_Produto objGrupo_Auditoria_Produto = new clsGrupo_Auditoria_Produto((clsSessao)null)
			{
				ID = e.Item.Tag.ToString()
			};
			CALTARIX_Processar_Auditoria(objGrupo_Auditoria_Produto);
		}

		/// <summary>
		/// Any answer other than No goes ahead. In both branches the connection is closed and the
		/// busy state is ended.
		/// </summary>
		private void CALTARIX_Processar_Auditoria(clsGrupo_Auditoria_Produto objGrupo_Auditoria_Produto)
		{
			if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Você confirma a auditoria do grupo selecionado? Caso o grupo já se encontre auditado, você assumirá como último auditor.") != GlobalUtil.Mensagem.WindowsDialogResult.No)
			{
				GlobalUtil.Trabalho.Iniciar(true);
				ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				clsGrupo_Auditoria_Produto objGrupo_Auditoria_Produto2 = new clsGrupo_Auditoria_Produto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
				objGrupo_Auditoria_Produto2.ID = objGrupo_Auditoria_Produto.ID;
				if (!objGrupo_Auditoria_Produto2.Eh_Usuario_Autorizado(GlobalUtil.Sessao.Sessao_Atual.Usuario))
				{
					objConexao.Fechar();
					GlobalUtil.Trabalho.Descansar();
					GlobalUtil.Mensagem.Exibir_Aviso("Acesso Negado. Seu usuário não está habilitado para auditar o grupo selecionado.");
				}
				else
				{
					// After the audit is recorded, CALTARIX_Carregar opens a fresh connection to
					// refresh every button caption and the submenu total.
					objGrupo_Auditoria_Produto2.Auditar(Produto);
					objConexao.Fechar();
					CALTARIX_Carregar();
					GlobalUtil.Trabalho.Descansar();
				}
			}
		}

		/// <summary>
		/// Disposes the designer container only when called from Dispose, not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}

/*
 * Runs the stock movement summary screen, where a side menu swaps three user controls (filter,
 * monthly summary, analytic detail) in and out of the main panel. Each menu element carries its
 * control in Tag, and the shared click handler loads whatever control is attached. The screen
 * opens on the filter panel with the menu disabled. Processar validates the filter, runs one
 * stored procedure, sends its first table to the monthly summary and its second to the analytic
 * control, and then enables navigation. Each panel switch first removes ribbon groups tagged "##"
 * so that the new panel can add its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CALTARIX;

using CALTARIX.Winforms;

using BriveVan.Objetos;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;

using DevExpress.Utils;

namespace BriveVan.Estoque.Resumo_Movimento {
	public partial class frmResumo_Movimento_Estoque : RibbonForm {

		/// <summary>
		/// These controls are created with the form, so the filter keeps its selections between
		/// runs. The analytic control is reused on every run, while Processar attaches a new
		/// monthly control each time.
		/// </summary>
		private uscResumo_Movimento_Filtro myUscResumo_Movimento_Filtro = new uscResumo_Movimento_Filtro();
		private uscResumo_Movimento_Resumo_Mensal myUscResumo_Movimento_Resumo_Mensal = new uscResumo_Movimento_Resumo_Mensal();
		private uscResumo_Movimento_Analitico myUscResumo_Movimento_Analitico = new uscResumo_Movimento_Analitico();

		public frmResumo_Movimento_Estoque() {
			InitializeComponent();
		}

		/// <summary>
		/// The handlers are attached before Inicializar_Componentes because it calls the click
		/// handler directly to show the filter panel.
		/// </summary>
		private void frmResumo_Movimento_Estoque_Load(object sender, EventArgs e) {
			accordionControlElement_Filtros.Click += AccordionControlElement_Click;
			accordionControlElement_Resumo_Mensal.Click += AccordionControlElement_Click;
			accordionControlElement_Analitico.Click += AccordionControlElement_Click;
			barButtonItem_Processar.ItemClick += BarButtonItem_Processar_ItemClick;
			Inicializar_Componentes();
		}

		private void BarButtonItem_Processar_ItemClick(object sender, ItemClickEventArgs e) {
			Processar();
		}

		private void AccordionControlElement_Click(object sender, EventArgs e) {
			// The title joins the parent group's text and the item's text, for example "Parâmetros
			// - Filtros". The sender must be an element nested under a group, or the OwnerElement
			// cast fails.
			string sTitulo = ((AccordionControlElement)((AccordionControlElement)sender).OwnerElement).Text + " - " + ((AccordionControlElement)sender).Text;
			Carregar_Painel_Consulta(sTitulo, ((AccordionControlElement)sender).Tag as Control);
		}

		private void Inicializar_Componentes() {
			// The image indexes set below refer to these shared collections.
			ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            barButtonItem_Processar.Caption = "Processar\nConsulta";
			barButtonItem_Processar.ImageIndex = 126;
			barButtonItem_Processar.LargeImageIndex = 126;
            accordionControlElement_Filtros.Tag = myUscResumo_Movimento_Filtro;
            accordionControlElement_Resumo_Mensal.Tag = myUscResumo_Movimento_Resumo_Mensal;
            // The result panels stay disabled until a query returns data.
            accordionControlElement_Resumo_Mensal.Enabled = false;
            accordionControlElement_Analitico.Tag = myUscResumo_Movimento_Analitico;
            accordionControlElement_Analitico.Enabled = false;
            // Selects and loads the filter panel, then locks the menu so no result panel can be
            // opened before processing.
            accordionControl_Menu.SelectElement(accordionControlElement_Filtros);
			AccordionControlElement_Click(accordionControlElement_Filtros, null);
			accordionControl_Menu.Enabled = false;
		}

		private void Carregar_Painel_Consulta(string sTitulo, Control objControle) {
			// Removes the groups added by the previous panel before the new one adds its own.
			Limpar_Ribbon(ribbonPage_Principal);
			groupControl_Main.Text = sTitulo;
			panelControl_Main.Controls.Clear();
			panelControl_Main.Controls.Add(objControle);
			// Processar is enabled only while the filter panel is shown. Both result panels build
			// their own ribbon groups on the principal page.
			barButtonItem_Processar.Enabled = false;
			if (objControle is uscResumo_Movimento_Filtro) {
				barButtonItem_Processar.Enabled = true;
			}
            else if (objControle is uscResumo_Movimento_Resumo_Mensal) {
                ((uscResumo_Movimento_Resumo_Mensal)objControle).Criar_RibbonPage(ribbonPage_Principal);
            }
            else if (objControle is uscResumo_Movimento_Analitico) {
                ((uscResumo_Movimento_Analitico)objControle).Criar_RibbonPage(ribbonPage_Principal);
            }
			Util.FormularioMDI.Atualizar_Merge(ribbon_Principal);
			Util.FormularioMDI.Selecionar_RibbonPage(ribbonPage_Principal);
			// Resets the cursors on the menu, the loaded control and the filter, whichever panel
			// is shown.
			accordionControl_Menu.UseWaitCursor = false;
			accordionControl_Menu.Cursor = Cursors.Arrow;
			objControle.UseWaitCursor = false;
			objControle.Cursor = Cursors.Arrow;
			myUscResumo_Movimento_Filtro.UseWaitCursor = false;
			myUscResumo_Movimento_Filtro.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Groups whose Tag is the string "##" count as panel-owned. Their bar items are removed
		/// from the ribbon's Items, and the groups are collected here and removed in a second loop
		/// so the Groups collection is not changed while being enumerated. Groups with no tag, such
		/// as ribbonPageGroup1, stay.
		/// </summary>
		private void Limpar_Ribbon(RibbonPage ribbonPage) {
			RibbonPageGroupCollection oRibbonPageGroupCollection = ribbonPage.Groups;
			List<RibbonPageGroup> oListRibbonPageGroup = new List<RibbonPageGroup>();
			foreach (RibbonPageGroup oRibbonPageGroup in oRibbonPageGroupCollection) {
				if (oRibbonPageGroup.Tag != null) {
					if (oRibbonPageGroup.Tag.ToString() == "##") {
						RibbonPageGroupItemLinkCollection oLinkCollection = oRibbonPageGroup.ItemLinks;
						for (int i = 0; i < oLinkCollection.Count; i++) {
							BarItem oBarItem = oLinkCollection[i].Item;
							ribbonPage.Ribbon.Items.Remove(oBarItem);
						}
						oListRibbonPageGroup.Add(oRibbonPageGroup);
					}
				}
			}
			foreach (RibbonPageGroup oRibbonPageGroup in oListRibbonPageGroup) {
				ribbonPage.Groups.Remove(oRibbonPageGroup);
			}
		}

		private void Processar() {
			// Validation runs before the wait state starts, so a rejected filter changes nothing.
			if (!Validar())
				return;
			Util.Trabalho.Iniciar(true);
            // This local hides the field of the same name. Only the element's Tag points at the
            // new instance, so the click handler loads this one.
            uscResumo_Movimento_Resumo_Mensal myUscResumo_Movimento_Resumo_Mensal = new uscResumo_Movimento_Resumo_Mensal();
            accordionControlElement_Resumo_Mensal.Tag = myUscResumo_Movimento_Resumo_Mensal;
            DataSet dsDados = Pegar_DataSet();
			// A null means Pegar_DataSet already reported an error, so the menu and panels stay as
			// they were.
			if (dsDados != null) {
                // The periods are copied before Atualizar_Grid runs.
                myUscResumo_Movimento_Resumo_Mensal.Periodo_Inicio = myUscResumo_Movimento_Filtro.Periodo_Inicio;
                myUscResumo_Movimento_Resumo_Mensal.Periodo_Fim = myUscResumo_Movimento_Filtro.Periodo_Fim;
                myUscResumo_Movimento_Resumo_Mensal.Atualizar_Grid(dsDados.Tables[0]);
                myUscResumo_Movimento_Analitico.Atualizar_Grid(dsDados.Tables[1]);
                accordionControlElement_Resumo_Mensal.Enabled = true;
                accordionControlElement_Analitico.Enabled = true;
                // Shows the monthly panel and its ribbon group at once, then marks it selected in
                // the menu.
                AccordionControlElement_Click(accordionControlElement_Resumo_Mensal, null);
				accordionControl_Menu.SelectElement(accordionControlElement_Resumo_Mensal);
				accordionControl_Menu.Enabled = true;
			}
			// Ends the wait state started above on both the success path and the null path.
			Util.Trabalho.Descansar();
			accordionControl_Menu.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Each key is quoted and followed by a comma, then the last comma is cut, so keys 3 and 7
		/// become "'3','7'". An empty list would make Substring(0, -1) throw, which the count
		/// checks in Validar prevent. Any exception is handed to Processar_Erro and the method
		/// returns null.
		/// </summary>
		private DataSet Pegar_DataSet() {
			ConexaoSqlClient oConexaoSqlClient = null;
			try {
				oConexaoSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure oStored_Procedure = new Stored_Procedure("sp_uscResumo_Movimento_Resumo_Mensal_Atualizar_Grid_V2");
                string sIdS_Almx = string.Empty;
				foreach (clsAlmoxarifado oClsAlmoxarifado in myUscResumo_Movimento_Filtro.Almoxarifados) {
					sIdS_Almx += "'" + oClsAlmoxarifado.Pkey + "',";
				}
				sIdS_Almx = sIdS_Almx.Substring(0, sIdS_Almx.Length - 1);
				string sIdS_Tipo = string.Empty;
				foreach (BriveVan.Objetos.clsTipo_Movimento oTipo_Movimento in myUscResumo_Movimento_Filtro.Tipos_Movimento) {
					sIdS_Tipo += "'" + oTipo_Movimento.Pkey + "',";
				}
				sIdS_Tipo = sIdS_Tipo.Substring(0, sIdS_Tipo.Length - 1);
				oStored_Procedure.Adicionar_Parametro("@Almx_Pkey_IN", SqlDbType.VarChar, sIdS_Almx, false);
				oStored_Procedure.Adicionar_Parametro("@Moty_Pkey_IN", SqlDbType.VarChar, sIdS_Tipo, false);
                oStored_Procedure.Adicionar_Parametro("@Periodo_Inicio", SqlDbType.Int, myUscResumo_Movimento_Filtro.Periodo_Inicio, false);
                oStored_Procedure.Adicionar_Parametro("@Periodo_Fim", SqlDbType.Int, myUscResumo_Movimento_Filtro.Periodo_Fim, false);
				oStored_Procedure.Adicionar_Parametro("@Incluir_Itens_Sem_Movimento", SqlDbType.Bit, myUscResumo_Movimento_Filtro.Inserir_Produtos_Nao_Movimentados, false);
				oStored_Procedure.Adicionar_Parametro("@Apenas_OP_Vinculada_PV", SqlDbType.Bit, myUscResumo_Movimento_Filtro.Apenas_OP_Vinculada_PV, false);
				oConexaoSqlClient.Carregar_Stored_Procedure(oStored_Procedure);
				return (oStored_Procedure.Retorno_DataSet);
			}
			catch (Exception erro) {
				Util.Erros.Processar_Erro(erro, null);
				return null;
			}
			finally {
				// The connection is closed only if it got as far as opening.
				if (oConexaoSqlClient != null && oConexaoSqlClient.Estado_Conexao == System.Data.ConnectionState.Open)
					oConexaoSqlClient.Fechar();
			}
		}

		/// <summary>
		/// The checks run in order, so only the first missing selection is reported.
		/// </summary>
		private bool Validar() {
			if (myUscResumo_Movimento_Filtro.Almoxarifados.Count == 0) {
				Util.Mensagem.Exibir_Aviso("Selecione ao menos um almoxarifado.");
				return false;
			}
			if (myUscResumo_Movimento_Filtro.Tipos_Movimento.Count == 0) {
				Util.Mensagem.Exibir_Aviso("Selecione ao menos um tipo de movimento.");
				return false;
			}
			return true;
		}
	}
}

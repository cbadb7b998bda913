/*
 * Runs the KPI window, where a navigation menu switches between a filter panel and an MTBF/MTTR
 * results panel. On load it wires the menu's selection event and the filter panel's process event,
 * then builds the menu with a parameters group and a results group and opens on the filters.
 * Whenever a panel is selected it adds its own items to the one shared ribbon page. Processing
 * stores the chosen date range, loads the summary panel, enables its menu entry and switches to
 * it, all inside a busy indicator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using CALTARIXLib;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.KPI {
	public class frmKPI : RibbonForm {
		private RibbonControl ribbon;
		private RibbonPage ribbonPage_Principal;
		private RibbonStatusBar ribbonStatusBar;
		private BriveVan._Componentes.uscMenu_Navegacao uscMenu_Navegacao_KPI;

		// --

		private DateTime myData_Inicial = DateTime.MinValue;
		private DateTime myData_Final = DateTime.MinValue;

		// --

		private uscKPI_Parametros myKPI_Parametros = new uscKPI_Parametros();
		private uscKPI_Sintetico myKPI_Sintetico = new uscKPI_Sintetico();

		// --

		private IContainer components = null;

		// --

		public frmKPI() {
			InitializeComponent();
		}

		// -- Eventos

		private void frmOEE_Load(object sender, EventArgs e) {
			uscMenu_Navegacao_KPI.CALTARIX_Selecionar += UscMenu_Navegacao_OEE_CALTARIX_Selecionar;
			myKPI_Parametros.CALTARIX_Processar += Processar_Consultas;

			Inicializar_Componentes();
		}

		private void UscMenu_Navegacao_OEE_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e) {
			// Only the filter panel is reloaded on each selection; the summary panel keeps
			// whatever Processar_Consultas last loaded into it.
			if (e.Controle is uscKPI_Parametros) {
				((uscKPI_Parametros)e.Controle).Criar_RibbonPage(ribbonPage_Principal);
				((uscKPI_Parametros)e.Controle).Carregar();
			} else if (e.Controle is uscKPI_Sintetico) {
				((uscKPI_Sintetico)e.Controle).Criar_RibbonPage(ribbonPage_Principal);
			}
		}

		private void Processar_Consultas(object sender, uscKPI_Parametros_EventArgs e) {
			Util.Trabalho.Iniciar(true);

			myData_Inicial = e.Data_Inicial;
			myData_Final = e.Data_Final;

			Control myControl = null;

			// A Consulta_Processada of Todas or Sintetico loads the summary; any other value
			// leaves myControl null, so no menu item is selected, though the busy indicator is
			// still stopped.
			if (e.Consulta_Processada == uscKPI_Parametros_EventArgs.eConsultas_Processadas.Todas || e.Consulta_Processada == uscKPI_Parametros_EventArgs.eConsultas_Processadas.Sintetico) {
				Util.Trabalho.Atualizar_Aviso("Carregando - Indicadores MTBF e MTTR", true);
				myKPI_Sintetico.Carregar(myData_Inicial, myData_Final);
				// The results entry is enabled here, after data exists for it, while the filters
				// entry is enabled from the start.
				uscMenu_Navegacao_KPI.CALTARIX_Habilitar(myKPI_Sintetico, true);
				// Keeps the first panel loaded as the one to show.
				if (myControl == null) myControl = myKPI_Sintetico;
			}

			if (myControl != null) uscMenu_Navegacao_KPI.CALTARIX_Selecionar_Item(myControl);

			Util.Trabalho.Descansar();
		}

		//-- Funções

		private void Inicializar_Componentes() {
			// BeginUpdate and EndUpdate bracket all group and item additions so the menu is filled
			// as one batch.
			uscMenu_Navegacao_KPI.CALTARIX_BeginUpdate();

			uscMenu_Navegacao_KPI.CALTARIX_Adicionar_Grupo("Parâmetros", CALTARIX.Resources.Icones_16.Configuracoes);
			uscMenu_Navegacao_KPI.CALTARIX_Adicionar_Item("Filtros", myKPI_Parametros, true);

			uscMenu_Navegacao_KPI.CALTARIX_Adicionar_Grupo("Resultados");

			uscMenu_Navegacao_KPI.CALTARIX_Adicionar_Item("MTBF e MTTR", myKPI_Sintetico);

			uscMenu_Navegacao_KPI.CALTARIX_EndUpdate();

			uscMenu_Navegacao_KPI.CALTARIX_Selecionar_Item(myKPI_Parametros);

			ribbonStatusBar.Visible = false;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ribbon = new RibbonControl();
			ribbonPage_Principal = new RibbonPage();
			ribbonStatusBar = new RibbonStatusBar();
			uscMenu_Navegacao_KPI = new BriveVan._Componentes.uscMenu_Navegacao();
			((ISupportInitialize)ribbon).BeginInit();
			SuspendLayout();

			// ribbon
			ribbon.ExpandCollapseItem.Id = 0;
			ribbon.Items.AddRange(new BarItem[] { ribbon.ExpandCollapseItem });
			ribbon.Location = new Point(0, 0);
			ribbon.MaxItemId = 1;
			ribbon.Name = "ribbon";
			ribbon.Pages.AddRange(new RibbonPage[] { ribbonPage_Principal });
			ribbon.Size = new Size(929, 143);
			ribbon.StatusBar = ribbonStatusBar;

			// ribbonPage_Principal
			ribbonPage_Principal.Name = "ribbonPage_Principal";
			ribbonPage_Principal.Text = "Principal";

			// ribbonStatusBar
			ribbonStatusBar.Location = new Point(0, 449);
			ribbonStatusBar.Name = "ribbonStatusBar";
			ribbonStatusBar.Ribbon = ribbon;
			ribbonStatusBar.Size = new Size(929, 31);

			// uscMenu_Navegacao_KPI
			uscMenu_Navegacao_KPI.Dock = DockStyle.Fill;
			uscMenu_Navegacao_KPI.Location = new Point(0, 143);
			uscMenu_Navegacao_KPI.Name = "uscMenu_Navegacao_KPI";
			uscMenu_Navegacao_KPI.Size = new Size(929, 306);
			uscMenu_Navegacao_KPI.TabIndex = 2;

			// frmKPI
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(929, 480);
			Controls.Add(uscMenu_Navegacao_KPI);
			Controls.Add(ribbonStatusBar);
			Controls.Add(ribbon);
			Name = "frmKPI";
			Ribbon = ribbon;
			StatusBar = ribbonStatusBar;
			Text = "KPI";
			Load += frmOEE_Load;

			((ISupportInitialize)ribbon).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

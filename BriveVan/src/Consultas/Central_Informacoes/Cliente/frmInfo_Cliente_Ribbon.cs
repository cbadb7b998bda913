/*
 * Shows one client's information panel under a ribbon, and reloads it when another client is
 * picked in the client filter at the top. The constructor copies only the client ID, builds the
 * controls, then calls Inicializar_Componentes, which does the first Carregar_Cliente and adds the
 * ribbon's close group. Carregar_Cliente reloads the shared myCliente, checks access, and replaces
 * the panel's content with a freshly loaded uscInfo_Cliente. The filter's unload and load events,
 * subscribed after that first load, clear the panel or trigger another Carregar_Cliente.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using static BriveVan.Util;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;


namespace BriveVan.Consultas.Central_Informacoes.Cliente;

public class frmInfo_Cliente_Ribbon : RibbonForm
{
	private IContainer components;
	private RibbonControl ribbon;
	private RibbonPage ribbonPage_Principal;
	private RibbonStatusBar ribbonStatusBar;
	private PanelControl panelControl1;
	private XtraUserControl xtraUserControl_Main;
	private LabelControl labelControl1;
	private CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente_Persistencia_Single;
	private BriveVan.Componentes.CALTARIXWiki.CALTARIXWiki caltarixWiki;
	private clsCliente myCliente = new clsCliente(Sessao.Sessao_Atual);
	public frmInfo_Cliente_Ribbon(clsCliente cliente)
	{
		// Set before InitializeComponent and Inicializar_Componentes, because the first
		// Carregar_Cliente reads this ID.
		myCliente.ID = cliente.ID;
		InitializeComponent();
		Inicializar_Componentes();
		caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += delegate
		{
			xtraUserControl_Main.Controls.Clear();
		};
		caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += delegate
		{
			// The filter's chosen ID replaces the current one, so the reload below shows the newly
			// picked client.
			myCliente.ID = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID;
			Carregar_Cliente();
		};
	}

	private void Inicializar_Componentes()
	{
		caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.TabStop = false;
		caltarixWiki.CALTARIX_Artigo_ID = "EEBE9511";
		caltarixWiki.CALTARIX_Criar_Botao(ribbon);
		Carregar_Cliente();
		Criar_Ribbon();
	}

	/// <summary>
	/// Any connection passed in is reused and left open. When none is passed, one is created here
	/// and closed in finally.
	/// </summary>
	private void Carregar_Cliente(ConexaoSqlClient objConexao = null)
	{
		xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
		bool bFechar_Conexao = false;
		try
		{
			if (objConexao == null)
			{
				objConexao = new ConexaoSqlClient(Logon.String_Conexao);
				// Records that this method owns the connection, so finally closes only a
				// connection created here.
				bFechar_Conexao = true;
			}
			myCliente.Conexao = objConexao;
			myCliente.Carregar();
			Text = "CLIENTE: " + myCliente.Codigo;
			// The filter is seeded only when it holds no client, so reloads started by the filter
			// keep its own selection.
			if (caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null)
			{
				caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = myCliente;
			}
			bool bAcesso_Permitido = uscInfo_Cliente.CALTARIX_Acesso_Permitido(myCliente, this);
			// Cleared before the access result is used, so a denied client leaves the panel empty
			// rather than showing the previous client.
			xtraUserControl_Main.Controls.Clear();
			if (bAcesso_Permitido)
			{
				uscInfo_Cliente objInfo = new uscInfo_Cliente(myCliente);
				objInfo.Dock = DockStyle.Fill;
				// The child control loads through the same connection before finally can close it.
				objInfo.Carregar(objConexao);
				xtraUserControl_Main.Controls.Add(objInfo);
			}
		}
		catch (Exception exception)
		{
			Trabalho.Descansar();
			new caltarixErro().CALTARIX_Processar_Erro(exception, this);
		}
		finally
		{
			if (bFechar_Conexao)
			{
				// Closed only when it is still open.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
			xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
		}
	}

	public void Criar_Ribbon()
	{
		// Adds a "Fechar" group whose close button closes this form.
		RibbonPageGroup ribbonPageGroup_Fechar = ribbonPage_Principal.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
		ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += delegate
		{
			Close();
		};
	}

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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(frmInfo_Cliente_Ribbon));
		ribbon = new RibbonControl();
		ribbonPage_Principal = new RibbonPage();
		ribbonStatusBar = new RibbonStatusBar();
		panelControl1 = new PanelControl();
		caltarixFiltro_Cliente_Persistencia_Single = new CALTARIXFiltro_Cliente_Persistencia_Single();
		labelControl1 = new LabelControl();
		xtraUserControl_Main = new XtraUserControl();
		caltarixWiki = new BriveVan.Componentes.CALTARIXWiki.CALTARIXWiki(components);
		((ISupportInitialize)ribbon).BeginInit();
		((ISupportInitialize)panelControl1).BeginInit();
		panelControl1.SuspendLayout();
		SuspendLayout();
		// 
		// ribbon
		// 
		ribbon.ExpandCollapseItem.Id = 0;
		ribbon.Items.AddRange(new BarItem[] { ribbon.ExpandCollapseItem });
		resources.ApplyResources(ribbon, "ribbon");
		ribbon.MaxItemId = 2;
		ribbon.Name = "ribbon";
		ribbon.Pages.AddRange(new RibbonPage[] { ribbonPage_Principal });
		ribbon.StatusBar = ribbonStatusBar;
		// 
		// ribbonPage_Principal
		// 
		ribbonPage_Principal.Name = "ribbonPage_Principal";
		resources.ApplyResources(ribbonPage_Principal, "ribbonPage_Principal");
		// 
		// ribbonStatusBar
		// 
		resources.ApplyResources(ribbonStatusBar, "ribbonStatusBar");
		ribbonStatusBar.Name = "ribbonStatusBar";
		ribbonStatusBar.Ribbon = ribbon;
		// 
		// panelControl1
		// 
		panelControl1.Controls.Add(caltarixFiltro_Cliente_Persistencia_Single);
		panelControl1.Controls.Add(labelControl1);
		resources.ApplyResources(panelControl1, "panelControl1");
		panelControl1.Name = "panelControl1";
		// 
		// caltarixFiltro_Cliente_Persistencia_Single
		// 
		caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = null;
		resources.ApplyResources(caltarixFiltro_Cliente_Persistencia_Single, "caltarixFiltro_Cliente_Persistencia_Single");
		caltarixFiltro_Cliente_Persistencia_Single.Name = "caltarixFiltro_Cliente_Persistencia_Single";
		// 
		// labelControl1
		// 
		labelControl1.Appearance.Font = (Font)resources.GetObject("labelControl1.Appearance.Font");
		labelControl1.Appearance.Options.UseFont = true;
		labelControl1.Appearance.Options.UseTextOptions = true;
		labelControl1.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
		resources.ApplyResources(labelControl1, "labelControl1");
		labelControl1.Name = "labelControl1";
		// 
		// xtraUserControl_Main
		// 
		resources.ApplyResources(xtraUserControl_Main, "xtraUserControl_Main");
		xtraUserControl_Main.Name = "xtraUserControl_Main";
		// 
		// caltarixWiki
		// 
		caltarixWiki.CALTARIX_Artigo_ID = null;
		// 
		// frmInfo_Cliente_Ribbon
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(xtraUserControl_Main);
		Controls.Add(panelControl1);
		Controls.Add(ribbon);
		Controls.Add(ribbonStatusBar);
		Name = "frmInfo_Cliente_Ribbon";
		Ribbon = ribbon;
		StatusBar = ribbonStatusBar;
		((ISupportInitialize)ribbon).EndInit();
		((ISupportInitialize)panelControl1).EndInit();
		panelControl1.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}

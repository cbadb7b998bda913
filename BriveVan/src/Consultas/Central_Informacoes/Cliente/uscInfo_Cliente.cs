/*
 * Builds a client's information view: a header, a context bar and a navigation menu whose entries
 * are detail controls and BI query viewers. CALTARIX_Acesso_Permitido is a static check the caller
 * runs before creating the control. Carregar then loads the header and context through the given
 * connection, attaches the menu and context handlers, fills the menu and selects the summary
 * entry. Selecting an entry shows or hides the context bar. After the entry is rendered, a BI
 * viewer loads its query and a context-aware control receives the current context.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas._SQLQuery;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using static BriveVan.Util;
using DevExpress.Utils;
using DevExpress.XtraEditors;


namespace BriveVan.Consultas.Central_Informacoes.Cliente;

public class uscInfo_Cliente : XtraUserControl
{
	private IContainer components;
	private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
	private uscInfo_Cliente_Cabecalho uscCabecalho;
	private uscInfo_Contexto uscContexto;
	private SvgImageCollection svgImageCollection;
	/// <summary>
	/// A separate client object holding only the caller's ID. The header and every detail control
	/// are built from it.
	/// </summary>
	private clsCliente myCliente = new clsCliente(Sessao.Sessao_Atual);
	public uscInfo_Cliente(clsCliente cliente)
	{
		myCliente.ID = cliente.ID;
		InitializeComponent();
	}

	/// <summary>
	/// Returns true when the seller restriction rule lets this client's central open. Otherwise it
	/// stops the busy indicator, shows the warning with objDono as owner and returns false.
	/// bPelo_Documento is passed straight to the rule.
	/// </summary>
	public static bool CALTARIX_Acesso_Permitido(clsCliente cliente, Control objDono, bool bPelo_Documento = false)
	{
		if (BriveVan.Negocios.Vendas.Restricao_Vendedor.Abre_Central_Cliente(cliente, bPelo_Documento))
		{
			return true;
		}
		Trabalho.Descansar();
		Mensagem.Exibir_Aviso("As configurações atuais não permitem o acesso a esta central para clientes que não pertencem à sua carteira.", objDono);
		return false;
	}

	/// <summary>
	/// The connection serves the header, the context bar and the parameter count query for each BI
	/// entry, so it must be usable for the whole call.
	/// </summary>
	public void Carregar(ConexaoSqlClient objConexao)
	{
		uscCabecalho.Carregar(objConexao, myCliente);
		uscContexto.CALTARIX_Carregar(objConexao);
		// When the context changes, it is reapplied to whichever control the menu currently shows.
		uscContexto.CALTARIX_Contexto_Alterado += delegate
		{
			uscContexto.CALTARIX_Aplicar_Em(caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado, true);
		};
		caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
		caltarixMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar;
		// Items are added between BeginUpdate and EndUpdate, and selection happens only after
		// EndUpdate.
		caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
		caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(Mensagens_Telas.uscInfo_Cliente___Grupo_Geral, null);
		// Kept in a variable so it can be selected as the opening entry once the menu is built.
		uscInfo_Cliente_Resumo objResumo = new uscInfo_Cliente_Resumo(myCliente);
		caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.uscInfo_Cliente___Item_Resumos, objResumo, svgImageCollection["bo_mydetails"].CALTARIX_GetImage(24, 24));
		caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(Mensagens_Telas.uscInfo_Cliente___Grupo_Analises, null);
		uscInfo_Cliente_Orcamentos_Periodo objOrcamentos = new uscInfo_Cliente_Orcamentos_Periodo(myCliente);
		caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.uscInfo_Cliente___Item_Orcamentos_Periodo, objOrcamentos, svgImageCollection["list"].CALTARIX_GetImage(24, 24));
		uscInfo_Cliente_Pedidos_Periodo objPedidos = new uscInfo_Cliente_Pedidos_Periodo(myCliente);
		caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.uscInfo_Cliente___Item_Pedidos_Periodo, objPedidos, svgImageCollection["list"].CALTARIX_GetImage(24, 24));
		uscInfo_Cliente_Notas_Periodo objNotas = new uscInfo_Cliente_Notas_Periodo(myCliente);
		caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.uscInfo_Cliente___Item_Notas_Periodo, objNotas, svgImageCollection["list"].CALTARIX_GetImage(24, 24));
		uscInfo_Cliente_Produtos_Comprados objProdutos = new uscInfo_Cliente_Produtos_Comprados(myCliente);
		caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.uscInfo_Cliente___Item_Produtos_Comprados, objProdutos, svgImageCollection["product"].CALTARIX_GetImage(24, 24));
		uscInfo_Cliente_Titulos objTitulos = new uscInfo_Cliente_Titulos(myCliente);
		caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(Mensagens_Telas.uscInfo_Cliente___Item_Titulos_Receber_Aberto, objTitulos, svgImageCollection["paymentunpaid"].CALTARIX_GetImage(24, 24));
		caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(Mensagens_Telas.uscInfo_Cliente___Grupo_Consultas_BI, null);
		// Each row gives the query ID, the display name and an Acesso count for one BI entry.
		foreach (DataRow row in SQLQuery_Util.Pegar_Consultas("AAAAAAAA-AAAA-AAAA-AAAA-000000000006").Tables[0].Rows)
		{
			uscInfo_BI_Viewer objViewer = new uscInfo_BI_Viewer(row["sqlqr_id"].ToString(), myCliente);
			objViewer.Dock = DockStyle.Fill;
			// The date filter is enabled only when exactly two parameter rows match. A query with
			// both @Data_Inicial and @Data_Final counts 2 and gets it. One with only @Data_Inicial
			// counts 1 and does not. Single quotes in the ID are doubled before it goes into the
			// SQL literal.
			if (Convert.ToInt32(objConexao.Pegar_Campo($"SELECT COUNT(0) FROM SQL_Qry_Parametros WHERE (sqlpr_formula = '@Data_Inicial' OR sqlpr_formula = '@Data_Final') AND sqlpr_sqlqr_id = '{row["sqlqr_id"].ToString().Replace("'", "''")}'")) == 2)
			{
				objViewer.Permitir_Filtro_Data = true;
			}
			else
			{
				objViewer.Permitir_Filtro_Data = false;
			}
			// The third argument is true only when Acesso is greater than zero.
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(row["sqlqr_nome"].ToString(), objViewer, Convert.ToInt32(row["Acesso"]) > 0, "", svgImageCollection["list"].CALTARIX_GetImage(24, 24));
		}
		caltarixMenu_Navegacao.CALTARIX_EndUpdate();
		caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(objResumo);
		caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
		caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
	}

	private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
	{
		Alreraizar_Barra_Contexto(e.Controle);
	}

	/// <summary>
	/// The bar is visible only for controls implementing IInfo_Contexto. For other controls it is
	/// hidden and its period and branch flags keep their previous values.
	/// </summary>
	private void Alreraizar_Barra_Contexto(Control objControle)
	{
		IInfo_Contexto objContexto = objControle as IInfo_Contexto;
		uscContexto.Visible = objContexto != null;
		if (objContexto != null)
		{
			uscContexto.CALTARIX_Habilitar_Periodo = objContexto.CALTARIX_Usa_Periodo;
			uscContexto.CALTARIX_Habilitar_Filial = objContexto.CALTARIX_Usa_Filial;
		}
	}

	/// <summary>
	/// A BI viewer runs Carregar each time this event fires for it. Other context-aware controls
	/// get the current period and branch applied instead.
	/// </summary>
	private void CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
	{
		if (e.Controle is uscInfo_BI_Viewer)
		{
			((uscInfo_BI_Viewer)e.Controle).Carregar();
		}
		else if (e.Controle is IInfo_Contexto)
		{
			uscContexto.CALTARIX_Aplicar_Em(e.Controle, true);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Sets up the child controls and the SVG images. The keys added here are the ones Carregar
	/// looks up for menu icons.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(uscInfo_Cliente));
		caltarixMenu_Navegacao = new CALTARIXMenu_Navegacao();
		uscCabecalho = new uscInfo_Cliente_Cabecalho();
		uscContexto = new uscInfo_Contexto();
		svgImageCollection = new SvgImageCollection(components);
		((ISupportInitialize)svgImageCollection).BeginInit();
		SuspendLayout();
		// 
		// caltarixMenu_Navegacao
		// 
		resources.ApplyResources(caltarixMenu_Navegacao, "caltarixMenu_Navegacao");
		caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
		// 
		// uscCabecalho
		// 
		resources.ApplyResources(uscCabecalho, "uscCabecalho");
		uscCabecalho.Name = "uscCabecalho";
		// 
		// uscContexto
		// 
		uscContexto.CALTARIX_Habilitar_Filial = true;
		uscContexto.CALTARIX_Habilitar_Periodo = true;
		resources.ApplyResources(uscContexto, "uscContexto");
		uscContexto.Name = "uscContexto";
		// 
		// svgImageCollection
		// 
		svgImageCollection.Add("bo_mydetails", "image://svgimages/business objects/bo_mydetails.svg");
		svgImageCollection.Add("list", "image://svgimages/snap/list.svg");
		svgImageCollection.Add("paymentunpaid", "image://svgimages/outlook inspired/paymentunpaid.svg");
		svgImageCollection.Add("product", "image://svgimages/business objects/bo_product.svg");
		// 
		// uscInfo_Cliente
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(caltarixMenu_Navegacao);
		Controls.Add(uscContexto);
		Controls.Add(uscCabecalho);
		Name = "uscInfo_Cliente";
		((ISupportInitialize)svgImageCollection).EndInit();
		ResumeLayout(false);
	}
}
